/*
 * Sends init, login and payment requests to the current Unity activity and passes each string
 * result to the login or pay handler stored in SDKBase. Instance finds or creates the one
 * component under the Boot object. getAndroidClass fills jo once and every request calls it first,
 * so the methods may run in any order.
 */
using UnityEngine;

public class LenovoSDKManager : SDKBase
{
    private static LenovoSDKManager m_Instance = null;
    public static LenovoSDKManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                // Looks for an existing component first; a new GameObject is created only if none
                // is found and is then placed under Boot.
                m_Instance = FindObjectOfType(typeof(LenovoSDKManager)) as LenovoSDKManager;
                if (m_Instance == null)
                {
					m_Instance = new GameObject(typeof(LenovoSDKManager).ToString(), typeof(LenovoSDKManager)).GetComponent<LenovoSDKManager>() as LenovoSDKManager;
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
        Debug.Log("UNITY_ANDROID");
        getAndroidClass();
        object[] param = { gameObject.name };
        // Gives the native side this object's name so that it can send results back to the
        // callback methods.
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
        // Clears the previous code so a stale value is not read during the new login.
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
        // With no handler set, the result is dropped.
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


    public override void ResetUserInfo()
    {
        // Leaves mUserName as it is.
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
