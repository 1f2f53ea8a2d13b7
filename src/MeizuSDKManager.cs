/*
 * Sends init, login, account switch and payment requests to the current Unity activity and returns
 * results to handlers in SDKBase. Instance finds or creates the single component under Boot. The
 * activity is fetched once into jo, and each request calls getAndroidClass first.
 */
using UnityEngine;

public class MeizuSDKManager : SDKBase
{
    private static MeizuSDKManager m_Instance = null;
    public static MeizuSDKManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                // Reuses a component already in the scene; otherwise a new GameObject is created
                // and placed under the object named Boot.
                m_Instance = FindObjectOfType(typeof(MeizuSDKManager)) as MeizuSDKManager;
                if (m_Instance == null)
                {
                    m_Instance = new GameObject(typeof(MeizuSDKManager).ToString(), typeof(MeizuSDKManager)).GetComponent<MeizuSDKManager>() as MeizuSDKManager;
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
    public override void initSDK()
    {
        getAndroidClass();
        object[] param = { gameObject.name };
        // The name is what native code uses to reach loginCallback and payCallback.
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

    public override void startLogin()
    {
        // Clears the previous authorization code before the login request goes out.
        AuthorizeCode = string.Empty;
        getAndroidClass();
        jo.Call("doLogin");
    }

    public override void switchAccount()
    {
        getAndroidClass();
        jo.Call("switchAccount");
    }

    public override void startPay(object[] param)
    {
        getAndroidClass();
        jo.Call("startPay", param);
    }

    public override void loginCallback(string result)
    {
        if (mLoginCallBack != null)
        {
            mLoginCallBack(result);
        }
    }

    public override void payCallback(string result)
    {
        Debug.Log("getOrderCallBack:" + result);
        if (mPayCallBack != null)
        {
            mPayCallBack(result);
        }
    }
}
