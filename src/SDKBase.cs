/*
 * Base class for Android SDK bridges. Calls go to Java methods on the current Unity activity, and
 * Java answers by calling loginCallback or payCallback on this object, which forward the result to
 * delegates set by the game. getAndroidClass fetches the activity lazily, so every call path runs
 * it before using jo. initSDK passes the GameObject name so the Java side has the object to send
 * its callbacks to. Most other members are empty virtual hooks that subclasses override.
 */
using UnityEngine;

/// <summary>
/// 平台SDK管理的基类。各平台的XXSDKManager重写自己用到的方法；这里是安卓SDK的通用做法：
/// 通过UnityPlayer.currentActivity调用Java，Java再用UnitySendMessage回调本对象的loginCallback、payCallback。
/// </summary>
public class SDKBase : MonoBehaviour
{
    public delegate void SDKCallBack(string str);

    public AndroidJavaObject jo;
    public AndroidJavaClass jc;
    /// <summary>
    /// 登录得到的授权码，开始登录时清空
    /// </summary>
    public string AuthorizeCode = string.Empty;
    public SDKCallBack mLoginCallBack;
    public SDKCallBack mPayCallBack;
    public SDKCallBack AntiAddictionCallBack;
    public string mUserName = string.Empty;
    public string mUserId = string.Empty;
    public string mToken = string.Empty;
    public string mCDKey = string.Empty;
    /// <summary>
    /// 防沉迷状态 1防沉迷 0不防沉迷
    /// </summary>
    public uint AdultCode;

    public SDKBase()
    {
    }

    public virtual void Initialize()
    {
        initSDK();
    }

    public virtual void initSDK()
    {
        getAndroidClass();
        object[] param = { gameObject.name };
        // The object's current name is what the Java side is given as the target for its
        // callbacks.
        jo.Call("initSDK", param);
    }

    public virtual void getAndroidClass()
    {
        // The activity is fetched once, and later calls reuse the cached jo.
        if (jo == null)
        {
            jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }

    public virtual void startLogin()
    {
        // Cleared before the request so a code from an earlier login is not read as the result of
        // this one.
        AuthorizeCode = string.Empty;
        getAndroidClass();
        jo.Call("doLogin");
    }

    public virtual void switchAccount()
    {
        getAndroidClass();
        jo.Call("switchAccount");
    }

    public virtual void startPay(object[] param)
    {
        getAndroidClass();
        jo.Call("startPay", param);
    }

    public virtual void loginCallback(string result)
    {
        // The delegates are optional; while one is null, the result from Java is dropped.
        if (mLoginCallBack != null)
        {
            mLoginCallBack(result);
        }
    }

    public virtual void payCallback(string result)
    {
        if (mPayCallBack != null)
        {
            mPayCallBack(result);
        }
    }

    public virtual void onShowGameCenterCallback(string result)
    {
    }

    public virtual void onGetUserBalanceCallback(string result)
    {
    }

    public virtual void showGameCenter()
    {
    }

    public virtual void getUserBalance()
    {
    }

    public virtual void addExtendData(string json)
    {
    }

    public virtual void doQuite()
    {
    }

    /// <summary>
    /// 防沉迷查询，结果经AntiAddictionCallBack返回（本项目不需要防沉迷：GlobalConst.NEEDANTIADDICION）
    /// </summary>
    public virtual void doAntiAddictionQuery(string userid, string accessToken)
    {
    }

    public virtual void ResetUserInfo()
    {
        // mUserName is left as it was, unlike the other three fields.
        mUserId = string.Empty;
        mToken = string.Empty;
        mCDKey = string.Empty;
    }

    public virtual void SetUserInfo(string username, string userid, string token, string cdkey)
    {
        // All four fields are overwritten as given, with no null or empty checks.
        mUserName = username;
        mUserId = userid;
        mToken = token;
        mCDKey = cdkey;
    }
}
