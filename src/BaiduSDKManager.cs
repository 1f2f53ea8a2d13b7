/*
 * Connects the game to a native Android SDK. Requests go to the current Unity activity through a
 * cached Java object, and results come back as strings to the callback methods, which pass them to
 * handlers stored in SDKBase. Instance finds or creates the one component, and every entry point
 * calls getAndroidClass before it uses jo.
 */
using UnityEngine;


public class BaiduSDKManager : SDKBase
{
    private static BaiduSDKManager m_Instance = null;
    public static BaiduSDKManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                // Reuses a component already in the scene before it creates one. A new object is
                // placed under the Boot object, so that object must exist.
                m_Instance = FindObjectOfType(typeof(BaiduSDKManager)) as BaiduSDKManager;
                if (m_Instance == null)
                {
                    m_Instance = new GameObject(typeof(BaiduSDKManager).ToString(), typeof(BaiduSDKManager)).GetComponent<BaiduSDKManager>() as BaiduSDKManager;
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
        // Passing this object's name lets the native side reach the callback methods below by
        // object name.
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
        // Clears the code from any earlier login before a new one starts.
        AuthorizeCode = string.Empty;
        getAndroidClass();
        jo.Call("doLogin");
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

    public override void onShowGameCenterCallback(string result)
    {
        // The result text is ignored. Every call here sends a logout request from this object.
        Singleton<LoadingModule>.Instance.SendLogoutReq(gameObject);
    }

    public override void payCallback(string result)
	{
		Debug.Log("getOrderCallBack:" + result);
		if (mPayCallBack != null)
		{
			mPayCallBack(result);
		}
	}


    public override void ResetUserInfo()
    {
        // mUserName is kept; only the id, token and cdkey are cleared.
        mUserId = string.Empty;
        mToken = string.Empty;
        mCDKey = string.Empty;
    }

    public override void SetUserInfo(string username, string userid, string token, string cdkey)
	{
		mUserName = username;
		mUserId = userid;
		mToken = token;
        mCDKey = cdkey;
    }

  }
