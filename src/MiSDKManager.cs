/*
 * Bridges the game to an Android SDK through the current Unity activity. A lazily found or created
 * singleton component forwards init, login and pay requests to Java methods on that activity. The
 * loginCallback and payCallback methods hand result strings to the delegates held in SDKBase.
 * Every call into Java first runs getAndroidClass, which looks up the activity once and caches it
 * in jo. SetUserInfo fills the user identity fields and ResetUserInfo clears them.
 */
using System.Xml.Serialization;
using UnityEngine;

public class MiSDKManager : SDKBase 
{
	//-----------------------------------------------------------------------------
	// Constructor.
	//-----------------------------------------------------------------------------
	
	public MiSDKManager() : base() 
	{
	}

    //-----------------------------------------------------------------------------
    // Static parameters.
    //-----------------------------------------------------------------------------

    static private MiSDKManager m_Instance = null;
    static public MiSDKManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = FindObjectOfType(typeof(MiSDKManager)) as MiSDKManager ;
                if (m_Instance == null)
                {
                    // When the scene has no instance, a new GameObject named after the type is
                    // built with this component attached and parented under the object named Boot;
                    // that object must exist, since GameObject.Find returns null and reading its
                    // transform would throw.
                    m_Instance = new GameObject(typeof(MiSDKManager).ToString(), typeof (MiSDKManager)).GetComponent<MiSDKManager >();
                    m_Instance.transform.parent = GameObject.Find("Boot").transform;
                }
            }

            return m_Instance;
        }
    }
    //-----------------------------------------------------------------------------
    // Member functions.
    //-----------------------------------------------------------------------------
    
    public override void Initialize()
    {
        base.Initialize();
    }

    public override void initSDK()
	{
		Debug.Log("UNITY_ANDROID");
		getAndroidClass();
		// The string array converts to the object[] params argument by array covariance, so Java
		// receives a single String: this object's name.
		jo.Call("initSDK", new string[]{this.gameObject.name});
	}
    public override void getAndroidClass()
    {
        if (jo == null)
        {
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }

	//调用Android的登陆
	public override void startLogin()
	{	
		// Clears the previous authorization code before the Java login starts.
		AuthorizeCode = string.Empty;
		getAndroidClass();
		jo.Call("doLogin");
	}
	
    //startPay param ---"type": "item", "parameter":"第二个参数为调起支付sdk类型"，"productsDesc":商品描述
    public override void startPay(object[] param)
    {
		getAndroidClass();
		jo.Call("startPay",param);
    }
	
	//回调
	public override void loginCallback(string result)
	{
		if(mLoginCallBack!=null)
		{
			mLoginCallBack(result);
		}
	}
	
	public override void payCallback(string result)
	{
		Debug.Log("getOrderCallBack:"+result);
		if(mPayCallBack!=null)
		{
			mPayCallBack(result);
		}
	}
	


    //-----------------------------------------------------------------------------
    // Interface functions.
    //-----------------------------------------------------------------------------

    public override void ResetUserInfo()
    {
        // mUserName keeps its value here, while SetUserInfo sets all four fields.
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
