/*
 * Sends login, account switch and payment requests to the current Unity activity over JNI, and
 * passes the returned strings to the handlers stored in SDKBase. Instance finds or creates the
 * single component under the Boot object. getAndroidClass caches the activity on first use and
 * every request runs it first.
 */
using UnityEngine;

public class HTCSDKManager : SDKBase
{
    private static HTCSDKManager m_Instance = null;
    public static HTCSDKManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = FindObjectOfType(typeof(HTCSDKManager)) as HTCSDKManager;
                if (m_Instance == null)
                {
                    // Runs only when no component is in the scene. The new object is placed under
                    // Boot, so Boot must exist.
                    m_Instance = new GameObject(typeof(HTCSDKManager).ToString(), typeof(HTCSDKManager)).GetComponent<HTCSDKManager>() as HTCSDKManager;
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
        // The object name lets native code target loginCallback and payCallback.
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
        // Clears any earlier authorization code before the login request.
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
        Debug.Log("Android_HTC pay in");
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
