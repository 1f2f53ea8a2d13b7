/*
 * Runs the login flow and the character-creation preview: LoginModule holds the player's choices
 * and the two preview characters, and LoginNetwork builds protobuf requests for the login socket
 * and handles the replies. For a platform login, SendAuthorize sends a request,
 * GetPlatformUserInfo handles reply 294 and stores the SDK user info, and PlatformLogin then sends
 * a QuestCDKey request through Login. RegisterMsg must run before replies arrive, or the handlers
 * never see them. CreatModel must run before OnFrame, WearAvatar, the Rest methods or the idle
 * methods, because they all use BoyControl and GrilControl without null checks.
 */
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;
using telnorix.proto.msg;

/// <summary>
/// 登录模块
/// </summary>
public class LoginModule : Singleton<LoginModule>
{

    //进入游戏选择性别标志位  0 代表女孩  1 代表男孩
    public enum ChooseGener
    {
        /// <summary>
        /// The numeric values match the gender codes that RegisterAccountEnterGame sends: girl is 0
        /// and boy is 1.
        /// </summary>
        girl = 0,
        boy = 1
    }

    /// <summary>
    /// WearAvatar and RegisterAccountEnterGame read this value, and both treat anything other than
    /// girl as boy.
    /// </summary>
    public ChooseGener MyGener = ChooseGener.boy;

    
    /// <summary>
    /// Created lazily by Initialize, SendAuthorize and Login, so any of them can be the first call.
    /// </summary>
    public LoginNetwork lognetwork;

    /// <summary>
    /// OnFrame sets these to BoyAvatarId[0] and BoyAvatarId[4], and RegisterAccountEnterGame sends
    /// them as the equip list; WearAvatar does not update them.
    /// </summary>
    public int ChooseAvatarHead;
    public int ChooseAvatarClothing;
    //预览模式使用的动画对象
    public UnityEngine.Animation Boyanimation;
    public UnityEngine.Animation Girlanimation;
    //使用预览的模型
    public GameObject Charactergril;
    public GameObject Characterboy;

    public CharacterControl BoyControl;
    public CharacterControl GrilControl;

    //就剧摄像机生成的图片
    public RenderTexture Renderboytexture;
    //女孩图片
    public RenderTexture Rendergriltexture;
    //记录男孩和女孩的index
    public int GenderBoy;
    /// <summary>
    /// CreatModel sets GenderBoy to 1 and GenderGril to 0.
    /// </summary>
    public int GenderGril;

    //男孩衣服和头部id
    public List<int> BoyAvatarId = new List<int>();
    //女孩衣服和头部id
    public List<int> GirlAvatarId = new List<int>();

    //第一次选择性别标识符
    public bool IsFirstChooseGender = true;

    //玩机玩家动作控制所需
    private PlayerAnimationControl BoyAni1 = new PlayerAnimationControl();
    private PlayerAnimationControl GrilAni2 = new PlayerAnimationControl();

    /// <summary>
    /// Built by SetMapRewardsHint, and reset to empty when the reward data is empty or malformed.
    /// </summary>
    public string mMapRewardsHint = string.Empty;
    #region function
    /// <summary>
    /// 初始化
    /// </summary>
    public void Initialize()
    {
        if (lognetwork == null)
        {
            lognetwork = new LoginNetwork();
        }

        // Getavatar appends to the lists without clearing them, so calling Initialize again adds
        // the same ids a second time.
        Getavatar();
    }
    /// <summary>
    /// 获得男孩和女孩npc的配置表id
    /// </summary>
    public void Getavatar()
    {
        Dictionary<int, LoginChooseavatarDate> Boychoose = MonoSingleton<Boot>.Instance.LoginChooseavatarConfigData.boyLoginchooseavatarConfig;
        Dictionary<int, LoginChooseavatarDate> Grilchosse = MonoSingleton<Boot>.Instance.LoginChooseavatarConfigData.girlLoginchooseavatarConfig;

        // Reads the dictionary by key 0 to Count-1, so the config must use those exact keys; a gap
        // throws KeyNotFoundException.
        for (int i = 0; i < Boychoose.Count; i++)
        {
            BoyAvatarId.Add(Boychoose[i].avatarid);
        }

        for (int i = 0; i < Grilchosse.Count; i++)
        {
            GirlAvatarId.Add(Grilchosse[i].avatarid);
        }
    }

    /// <summary>
    /// 获得平台的token
    /// </summary>
    /// <param name="str">获得平台的token</param>
    public void SendAuthorize(string str)
    {
        if (lognetwork == null)
        {
            lognetwork = new LoginNetwork();
        }
        lognetwork.SendAuthorize(str);
    }

    public void DoAntiAddiction(string userid,string accessToken)
    {
        MonoSingleton<ScheduleSDKManager>.Instance.mSDKManager.doAntiAddictionQuery(userid,accessToken);
    }
    public void AntiAddictionCallBack(string str)
    {
        // "1" gives 0 (no anti-addiction limit), while "2" and any other string give 1. The login
        // then continues with the SDK's stored cdkey.
        uint state = 1;
        //<1成年, 2--未成年，：3--不知道>
        if (str =="1")
        {
            //防沉迷接口   1代表防沉迷 0代表不防沉迷
            state = 0;
        }
        else if (str == "2")
        {
            state = 1;
        }


        MonoSingleton<ScheduleSDKManager>.Instance.mSDKManager.AdultCode = state;

        PlatformLogin(MonoSingleton<ScheduleSDKManager>.Instance.mSDKManager.mCDKey);
    }
    #region 请求cdkey
    /// <summary>
    /// 请求cdkey
    /// </summary>
    /// <param name="IsRister">是否注册默认为0</param>
    /// <param name="IsTourist">是否是游客模式默认为0</param>
    /// <param name="password">cdkey</param>
    /// <param name="accound">账户</param>
    public void Login(int IsTourist, int IsRister, string accound, string password)
    {
        if (lognetwork == null)
        {
            lognetwork = new LoginNetwork();
        }
        lognetwork.QuestCDKey(IsTourist, IsRister, accound, password);
    }
    #endregion

    /// <summary>
    /// 返回登录界面
    /// </summary>
    /// <param name="button"></param>
    public void ReturnLogin(GameObject button)
    {
        MonoSingleton<Boot>.Instance.StateMachine.ChangeState(Assets.Script.Common.StateMachine.LoginState.StateName);
    }

    #region 角色创建
    /// <summary>
    ///创建角色
    /// </summary>
    public void CreatModel()
    {
        // Builds the boy preview first, then the girl preview. OnFrame is passed to
        // Scheduler.AddFrame once after each character is set up, which makes two registrations in
        // total.
        BoyControl = new CharacterControl();
        BoyControl.Initialize();
        BoyControl.ModelPlayer.LoadCamera(new Vector3(3.0f, 3.0f, 3.0f), UISystem.Instance.LoginUI._ui.BoyTexture, "CameraModel_boy",1);
        Renderboytexture = BoyControl.ModelPlayer.GetCharacterTexture();
        GenderBoy = 1;
        Assets.Script.Common.Scheduler.Instance.AddFrame(1, false, OnFrame);
        GrilControl = new CharacterControl();
        GrilControl.Initialize();
        GrilControl.ModelPlayer.LoadCamera(new Vector3(5.0f, 5.0f, 5.0f), UISystem.Instance.LoginUI._ui.GirlTexture, "CameraModel_girl", 0);
        Rendergriltexture = GrilControl.ModelPlayer.GetCharacterTexture();
        GenderGril = 0;
        Assets.Script.Common.Scheduler.Instance.AddFrame(1, false, OnFrame);
        //改变知心地面位置
        GameObject.Find("CameraModel_boy/ModelGameObject/male_model(Clone)/BG").transform.localPosition = new Vector3(0, 0.04f, 0);
        GameObject.Find("CameraModel_girl/ModelGameObject/female_model(Clone)/BG").transform.localPosition = new Vector3(0, 0.04f, 0);    
    }
    private void OnFrame()
    {
        UITexture Boytexturesize = UISystem.Instance.LoginUI._ui.BoyTexture;
        Boytexturesize.height = 300;
        // The texture stays 300 high and takes the screen's aspect ratio, cast down to an int; for
        // example, 1920x1080 gives 300 * 1.777… = 533.
        Boytexturesize.width = (int)(300.0f * ((float)Screen.width / (float)Screen.height));
        UITexture Girltexturesize = UISystem.Instance.LoginUI._ui.GirlTexture;
        Girltexturesize.height = 300;
        Girltexturesize.width = (int)(300.0f * ((float)Screen.width / (float)Screen.height));
        // The character models must be set on each AvaManager before any avatar is worn.
        BoyControl.AvaManager.SetCharactorModel(BoyControl.ModelPlayer.Character);
        GrilControl.AvaManager.SetCharactorModel(GrilControl.ModelPlayer.Character);
        // Requires both id lists to have at least five entries, since index 4 is used as the
        // clothing id.
        GrilControl.AvaManager.WearAvatar(BoyControl.CreatAvatarbyKey(GirlAvatarId[0]));
        GrilControl.AvaManager.WearAvatar(BoyControl.CreatAvatarbyKey(GirlAvatarId[4]));
        //默认佩戴体服 头部
        BoyControl.AvaManager.WearAvatar(BoyControl.CreatAvatarbyKey(BoyAvatarId[0]));
        BoyControl.AvaManager.WearAvatar(BoyControl.CreatAvatarbyKey(BoyAvatarId[4]));
        // Records the boy's default head and clothing ids, because the boy is the default MyGener.
        ChooseAvatarHead = BoyAvatarId[0];
        ChooseAvatarClothing = BoyAvatarId[4];
        OnNativePlayerIdle();//play Idle
    }
    /// <summary>
    /// 关闭创建角色模块
    /// </summary>
    public void CloseModel()
    {
        // Each object is looked up and null-checked before it is destroyed, so this can run even
        // if CreatModel never did. The fields still hold the destroyed references afterwards.
        GameObject GameOBJboy = GameObject.Find("CameraModel_boy");
        if (GameOBJboy != null)
        {
            UnityEngine.Object.Destroy(GameOBJboy);
        }
        if (Renderboytexture != null)
        {
            UnityEngine.Object.Destroy(Renderboytexture);
        }
        GameObject GameOBJgril = GameObject.Find("CameraModel_girl");
        if (GameOBJgril != null)
        {
            UnityEngine.Object.Destroy(GameOBJgril);
        }
        if (Rendergriltexture != null)
        {
            UnityEngine.Object.Destroy(Rendergriltexture);
        }
    }
    #endregion

    /// <summary>
    /// 玩家播放idle动画
    /// </summary>
    public void OnNativePlayerIdle()
    {
        // Plays "idle" once on each character, then passes PlayIdleAnimation to Scheduler.AddTimer
        // with a 0.2 second interval and the repeat flag set to true.
        Boyanimation = BoyControl.ModelPlayer.Character.GetComponent<UnityEngine.Animation>();
        PlayerAnimationControl BoyAni = new PlayerAnimationControl();
        BoyAni.PlayIdleAni(Boyanimation, "idle",1);
        Girlanimation = GrilControl.ModelPlayer.Character.GetComponent<UnityEngine.Animation>();
        PlayerAnimationControl GillAni = new PlayerAnimationControl();
        GillAni.PlayIdleAni(Girlanimation, "idle",0);
        Assets.Script.Common.Scheduler.Instance.AddTimer(0.2f, true, PlayIdleAnimation);
    }
    public void PlayIdleAnimation()
    {
        // Skips playback until both Animation components have been found by OnNativePlayerIdle.
        if (Boyanimation == null || Girlanimation == null)
        {
            return;
        }
        //idle01
        Singleton<AnimationManager>.Instance.PlayAnimation(Boyanimation, "idle01", true);
        Singleton<AnimationManager>.Instance.PlayAnimation(Girlanimation, "idle01", true);
    }
    public void PlayIdleAni()
    {
        if (Boyanimation == null || Girlanimation == null)
        {
            return;
        }
        Singleton<AnimationManager>.Instance.PlayAnimation(Girlanimation, "idle01", true);
        Singleton<AnimationManager>.Instance.PlayAnimation(Boyanimation, "idle01", true);
    }
    /// <summary>
    /// 佩戴服装
    /// </summary>
    /// <param name="id">服装id</param>
    public void WearAvatar(int id)
    {

        // Only the girl value routes to GrilControl.
        if (MyGener != ChooseGener.girl)
        {
            BoyControl.AvaManager.WearAvatar(BoyControl.CreatAvatarbyKey(id));
        }
        else
        {
            GrilControl.AvaManager.WearAvatar(GrilControl.CreatAvatarbyKey(id));
        }

    }
    /// <summary>
    /// 还原男孩装备
    /// </summary>
    public void RestBoyAvatar()
    {
        BoyControl.AvaManager.WearAvatar(BoyControl.CreatAvatarbyKey(BoyAvatarId[0]));
        BoyControl.AvaManager.WearAvatar(BoyControl.CreatAvatarbyKey(BoyAvatarId[4]));
    }
    /// <summary>
    /// 还原女孩装备
    /// </summary>
    public void RestGrilAvatar()
    {
        GrilControl.AvaManager.WearAvatar(GrilControl.CreatAvatarbyKey(GirlAvatarId[0]));
        GrilControl.AvaManager.WearAvatar(GrilControl.CreatAvatarbyKey(GirlAvatarId[4]));
    }

    /// <summary>
    ///更改角色信息 
    /// </summary>
    public void RegisterAccountEnterGame()
    {
        // The server receives the head id first and the clothing id second, followed by the name
        // typed into InputName.
        List<uint> equip_typeid = new List<uint>();
        equip_typeid.Add((uint)ChooseAvatarHead);
        equip_typeid.Add((uint)ChooseAvatarClothing);
        uint gener = 0;
        if (MyGener == ChooseGener.boy)
        {
            gener = 1;
        }
        else
        {
            gener = 0;
        }
        LoadingModule.Instance.Loadingnetwork.ModifyCharInfoQuest(UISystem.Instance.LoginUI._ui.InputName.value, gener, equip_typeid);
    }
    /// <summary>
    /// 用来平台登录操作的
    /// </summary>
    /// <param name="str">传入平台的cdkey</param>
    public void PlatformLogin(string str)
    {
        // The login type is stored first, so that DisconnectionLogin can repeat this path. The
        // platform cdkey serves as both account and password, and the tourist flag is 1.
        LoginIDManager.SetLoginType(LoginType.PlatformLogin);
        Login(1, 0, str, str);
    }
    /// <summary>
    /// 网络登录操作
    /// </summary>
    public void DisconnectionLogin()
    {
        // Replays whichever login was last stored, so a reconnect needs no input from the user.
        switch ((LoginType)LoginIDManager.GetLoginType())
        {
            case LoginType.QuickGame:
                // Substring throws if the device identifier is shorter than six characters.
                string password = SystemInfo.deviceUniqueIdentifier.Substring(0, 6);
                Login(1, 0, SystemInfo.deviceUniqueIdentifier, password);
                break;
            case LoginType.AccountLogin:
                Login(0, 0, LoginIDManager.GetAccount(), LoginIDManager.GetPassword());
                break;
            case LoginType.PlatformLogin:
                PlatformLogin(MonoSingleton<ScheduleSDKManager>.Instance.mSDKManager.mCDKey);
                break;

            default:
                CommonFunction.DebugLog("LoginType == None ", LogType.Log);
                break;
        }
    }

    #endregion

    public void SetMapRewardsHint(NotifyMultiRewardInfo data)
    {
        // With no rewards the hint is cleared. Likewise, any single reward with no maps, or with a
        // map name of fewer than three '_' parts, clears the whole hint.
        if (data.rewards.Count <= 0)
        {
            mMapRewardsHint = string.Empty;
            return;
        }

        string strTimerRange = string.Empty;
        string strMapName = string.Empty;
        float footCoinMax = 0f;

        // Each reward adds "start点-end点" followed by a mode name taken from the third '_' part of
        // its first map. For example, rewards 12–14 on "a_b_1" and 18–20 on "a_b_2" give
        // "12点-14点普通模式,18点-20点疯狂模式". A part other than "1" or "2" reuses the previous mode name,
        // which starts empty.
        for (int i = 0; i < data.rewards.Count; i++)
        {
            strTimerRange += string.Format("{0}点-{1}点", data.rewards[i].start_time, data.rewards[i].end_time);
            if (data.rewards[i].maps.Count <= 0)
            {
                mMapRewardsHint = string.Empty;
                return;
            }
            string mapName = data.rewards[i].maps[0];
            string[] strs = mapName.Split('_');
            if (strs.Length < 3)
            {
                mMapRewardsHint = string.Empty;
                return;
            }
            if (strs[2] == "1")
            {
                strMapName = "普通模式";
            }
            else if(strs[2] == "2")
            {
                strMapName = "疯狂模式";
            }

            if (i == data.rewards.Count - 1)
            {
                strTimerRange += strMapName;
            }
            else
            {
                strTimerRange = strTimerRange + strMapName + ",";
            }

        }

        // The multiplier comes only from the first reward: the largest of its coefficients, each
        // divided by 100. For example, 150 and 200 give 2.
        footCoinMax = data.rewards[0].coeffs.diamond_coeff/100.0f;
        float fOtherCoin = data.rewards[0].coeffs.diamond_coeff / 100.0f;
        if (fOtherCoin > footCoinMax)
            footCoinMax = fOtherCoin;
        float fHonourCoin = data.rewards[0].coeffs.honour_coeff / 100.0f;
        if (fHonourCoin > footCoinMax)
            footCoinMax = fHonourCoin;


        mMapRewardsHint = string.Format("{0}金币,荣誉{1}倍奖励!", strTimerRange, footCoinMax);

    }
        
}
public class LoginNetwork
{
    public LoginNetwork()
    {
    }
    private void LoginSocketInitialize()
    {
        // Returns early when the socket is already connected, so repeated requests reuse the
        // existing connection.
        if (Singleton<NetWorkModule>.Instance.LoginNetWork.GetSocketState() == true)
            return;

        //连接网络
        NetWorkModule.CurrentLoginIPIndex = UnityEngine.Random.Range(0, NetWorkModule.mLoginServerData.Count);
        LogInServerData LoginServerData = NetWorkModule.mLoginServerData[NetWorkModule.CurrentLoginIPIndex];
        Singleton<NetWorkModule>.Instance.LoginNetWork.ConnectToServer(LoginServerData.Ip, LoginServerData.EndPoint);
        Singleton<NetWorkModule>.Instance.ConnectLoginServerCount = 0;
    }


    #region 新发包逻辑
    /// <summary>
    /// 发包请求cdkey （主要用于注册 和游客id 登录）
    /// </summary>
    public void QuestCDKey(int tourist, int regiser, string accound, string password)
    {
        // Ensures the connection exists before the message is built and sent.
        LoginSocketInitialize();

        //版本号
        QuestCDKey mMessage = new QuestCDKey();
        // The game and resource versions are fixed at "0.1", and sdk_type is always 1.
        mMessage.game_ver = "0.1";
        //资源版本
        mMessage.res_ver = "0.1";
        //账户ID
        mMessage.cdkey = accound;
        //密码
        mMessage.password = password;
        //是否是注册
        mMessage.do_register = (uint)regiser;
        //是否是游客模式
        mMessage.tourist = (uint)tourist;
        //SDK类型(通常 sdk_type德指SDK_TYPE)
        mMessage.sdk_type = 1;

        // Message id 272 carries the cdkey request.
        Singleton<NetWorkModule>.Instance.LoginNetWork.SendMsg(0, mMessage, 272, 0);

        CommonFunction.DebugLog("联网", LogType.Log);
    }
    
    /// <summary>
    /// 发送平台cdkey
    /// </summary>
    public void SendAuthorize(string code)
    {
        LoginSocketInitialize();
        AuthorizeRequest mMessage = new AuthorizeRequest();

        mMessage.code = code;
        mMessage.sdk_type = 1;
        // Message id 293 carries the authorization request. Its reply is handled as id 294 by
        // GetPlatformUserInfo, once RegisterMsg has run.
        Singleton<NetWorkModule>.Instance.LoginNetWork.SendMsg(0, mMessage, 293, 0);
    }
    #endregion
    #region 新发包逻辑
    public void GetPlatformUserInfo(uint type, System.IO.MemoryStream msg, uint accountid, uint length)
    {
        AuthorizeResponse alertData = Serializer.Deserialize<AuthorizeResponse>(msg);
        // A result of 113 shows a hint and returns to the logo state. Every other result is
        // treated as success.
        if (alertData.result == 113)//未验证过
        {
            MonoSingleton<HintManager>.Instance.AddHintStr("登陆验证失败");
            //返回到起启动页面
            MonoSingleton<Boot>.Instance.GetFSM().ChangeState(Assets.Script.Common.StateMachine.LogoState.StateName);
            return;
        }

        // The SDK stores the user info before PlatformLogin runs, so later reconnects can reuse
        // the stored cdkey.
        MonoSingleton<ScheduleSDKManager>.Instance.mSDKManager.SetUserInfo(alertData.name,alertData.id,alertData.token,alertData.cdkey);

        LoginModule.Instance.PlatformLogin(alertData.cdkey);

    }

    /// <summary>
    /// 防沉迷状态通知
    /// </summary>
    public void CatchNotifyPlayerAddiction(uint type, System.IO.MemoryStream msg, uint accountid, uint length)
    {
        NotifyPlayerAddiction alertData = Serializer.Deserialize<NotifyPlayerAddiction>(msg);
        // States other than the two listed show no hint.
        switch (alertData.state)
        {
            case NotifyPlayerAddiction.AddictionState.MILD_ADDICTION:
                MonoSingleton<HintManager>.Instance.AddHintStr("防沉迷：游戏收益（经验，金钱）减半");
                break;
            case NotifyPlayerAddiction.AddictionState.SEVERE_ADDICTION:
                MonoSingleton<HintManager>.Instance.AddHintStr("防沉迷：游戏收益为0");
                break;
        }


    }

    public void NotifyMultiRewardInfo(uint type, System.IO.MemoryStream msg, uint accountid, uint length)
    {
        NotifyMultiRewardInfo alertData = Serializer.Deserialize<NotifyMultiRewardInfo>(msg);

        LoginModule.Instance.SetMapRewardsHint(alertData);
                

    }

    //注册相关的网络协议
    public void RegisterMsg()
    {
        // Maps ids 294, 338 and 562 to the platform-user, addiction and reward-info handlers.
        Singleton<NetWorkModule>.Instance.Register(294, GetPlatformUserInfo);
        Singleton<NetWorkModule>.Instance.Register(338, CatchNotifyPlayerAddiction);
        Singleton<NetWorkModule>.Instance.Register(562, NotifyMultiRewardInfo);
    }
    #endregion
}
