/*
 * Bridges the game to an Android SDK through the current Unity activity. It keeps the same
 * singleton, init, login, pay and user-info handling as MiSDKManager and adds account switching, a
 * game center call, a balance query and extended-data submission. Each request method first calls
 * getAndroidClass to get the cached activity object, then invokes a Java method on it by name.
 * Login and pay results come back through loginCallback and payCallback, which pass them on to
 * delegates held in SDKBase when those are set.
 */
using System;
using System.Xml.Serialization;
using UnityEngine;

public class OppoSDKManager : SDKBase 
{
	//-----------------------------------------------------------------------------
	// Constructor.
	//-----------------------------------------------------------------------------
	
	public OppoSDKManager() : base() 
	{
	}

    //-----------------------------------------------------------------------------
    // Static parameters.
    //-----------------------------------------------------------------------------

    static private OppoSDKManager m_Instance = null;
    static public OppoSDKManager Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = FindObjectOfType(typeof(OppoSDKManager)) as OppoSDKManager ;
                if (m_Instance == null)
                {
                    m_Instance = new GameObject(typeof(OppoSDKManager).ToString(), typeof (OppoSDKManager)).GetComponent<OppoSDKManager >();
                    // Requires a scene object named Boot; GameObject.Find returns null otherwise
                    // and reading its transform throws.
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
	//-----------------------------------------------------
	// SDK 方法
	//-----------------------------------------------------
    public override void initSDK()
	{
		Debug.Log("UNITY_ANDROID");
		getAndroidClass();
		// The string array becomes the object[] params argument by array covariance, so Java
		// receives one String argument, this object's name.
		jo.Call("initSDK", new string[]{this.gameObject.name});
	}
    public override void getAndroidClass()
    {
        // Only the first call builds the AndroidJavaClass and reads currentActivity; later calls
        // reuse jo and leave jc as first set.
        if (jo == null)
        {
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }

	//调用Android的登陆
	public override void startLogin()
	{	
		AuthorizeCode = string.Empty;
		getAndroidClass();
		jo.Call("doLogin");
	}
	
	public override void switchAccount()
	{	
		// Like startLogin, it drops the previous authorization code before the Java side switches
		// accounts, so the old account's code is not kept.
		AuthorizeCode = string.Empty;
		getAndroidClass();
		jo.Call("switchAccount");
	}
	
	//显示游戏中心
	public override void showGameCenter()
	{
		getAndroidClass();
		jo.Call("SDK_doShowGameCenter");
	}
	
	public override void getUserBalance()
	{
		getAndroidClass();
		jo.Call("SDK_doGetUserBalance");
	}
	
	public override void addExtendData(String json)
	{
		getAndroidClass();
		// The JSON text is passed unchanged as the single argument of the Java method.
		jo.Call("SDK_doExtendInfoSubmit", json);
	}
	
	
	//游戏退出
	public override void doQuite()
	{
	}
	//-----------------------------------------------------
	// 请求支付
	//-----------------------------------------------------
    //startPay param ---"type": "item", "parameter":"第二个参数为调起支付sdk类型"，"productsDesc":商品描述
    public override void startPay(object[] param)
    {
		getAndroidClass();
		// Each element of param becomes a separate argument of the Java startPay call, so its
		// count, order and types must match that method.
		jo.Call("startPay",param);
    }
	
	//-----------------------------------------------------
	// 回调方法
	//-----------------------------------------------------
	public override void loginCallback(string result)
	{
		// With no delegate registered, the result string is dropped without logging, unlike in
		// payCallback.
		if(mLoginCallBack!=null)
		{
			mLoginCallBack(result);
		}
	}
	
	public override void onShowGameCenterCallback(string result)
	{
	}
	
	public override void onGetUserBalanceCallback(string result)
	{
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
        // mUserName keeps its value; only the other three fields are cleared.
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
