/*
 * Bridges init and payment to the current Unity activity and returns payment results to
 * mPayCallBack. This manager has no login methods. Instance finds or creates the single component
 * under Boot, and getAndroidClass must fill jo before any native call.
 */
using UnityEngine;

public class MMSDKManager : SDKBase
{
    private static MMSDKManager m_Instance = null;
    public static MMSDKManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                // Looks for a component already in the scene before it creates one under the Boot
                // object.
                m_Instance = FindObjectOfType(typeof(MMSDKManager)) as MMSDKManager;
                if (m_Instance == null)
                {
                    m_Instance = new GameObject(typeof(MMSDKManager).ToString(), typeof(MMSDKManager)).GetComponent<MMSDKManager>() as MMSDKManager;
                    m_Instance.transform.parent = GameObject.Find("Boot").transform;
                }
            }
            return m_Instance;
        }
    }
    public override void Initialize()
    {
        base.Initialize();
    }
    /// <summary>
    /// Accepts an init result from the native side and does nothing with it.
    /// </summary>
    public void initCallback(string str)
    { }
    public override void initSDK()
    {
        getAndroidClass();
        object[] param = { gameObject.name };
        // Sends this object's name so that native code can target its callback methods.
        jo.Call("initSDK", param);
    }

    public override void getAndroidClass()
    {
        if (jo == null)
        {
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }

    public override void startPay(object[] param)
    {
        getAndroidClass();
        jo.Call("startPay", param);
    }
   
    public override void payCallback(string result)
    {
        Debug.Log("getOrderCallBack:" + result);
        if (mPayCallBack != null)
        {
            mPayCallBack(result);
        }
    }
 

    public override void SetUserInfo(string username, string userid, string token, string cdkey)
    {
        mUserName = username;
        mUserId = userid;
        mToken = token;
        mCDKey = cdkey;
    }
}
