/*
 * Holds only the constants, the purchase callback delegate and the order, account and receipt
 * fields; no method uses them yet.
 */
using UnityEngine;

public class IOSSDKManager : MonoSingleton<IOSSDKManager>
{
    private const string LASTRECEIPT = "lastreceipt";
    private const string LASTID = "lastid";
    private const string DAIMOND = "daimond_";
    public delegate void SDKCallBack(string str);
    public SDKCallBack mPuchaseCallBack;

    private string _orderNum = string.Empty;
    private string _accName = string.Empty;
    private string _accID = string.Empty;
    private string _receipt = string.Empty;
}
