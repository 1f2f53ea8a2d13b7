/*
 * Bootstraps the client as a persistent singleton. Start sets the frame rate and keeps the object
 * across scenes. Initialize then brings up the managers, registers the game states, builds the
 * config tables, seeds a seconds clock and enters SchedulePlatformState. Each frame, Update ticks
 * the Scheduler, the state machine, the back/menu key check and the heartbeat watchdog.
 * SendHeartBeatMsg, ReceiveHeartBeatMsg and CheckHeartBeatMsg share the heartbeat fields and force
 * the off-network UI after three silent 8-second windows. OnApplicationPause uses TNetWork's focus
 * timestamps to raise the same UI after a long stay in the background.
 */
using System.Diagnostics;
using UnityEngine;
using telnorix.proto.msg;
using Assets.Script.Common.StateMachine;
using Assets.Script.Common;
using System;

/// <summary>
/// 游戏启动模块
/// </summary>
public class Boot : MonoSingleton<Boot>
{
    // 发送心跳消息的间隔
    public const float MaxIntervalTime = 8f;
    // 心跳消息达到超时上限的次数
    public const int MaxIntervalCount = 3;
    /*******App失去焦点最大时间（秒），超过则重新登录*********/
    public const float LoseFocusTime = 24;
    /*******本地位置控制器*****/
    public CharacterControl NativeUserControl;

    // 配置数据
    public PropConfig PropConfigData;
    /// <summary>
    /// Like PropConfigData above, these config fields stay null until ReadConfig runs inside
    /// Initialize. PVEDataManager.GetIconNameByType reads PropConfigData and AvatarConfigDate, so
    /// it depends on that having happened.
    /// </summary>
    public GetCardQualityCost GetCardQualityCostDate;
    public PropConfig_attribute PropConfigAttributeData;
    public PropConfig_viceExp PropConfigViceExpData;
    public PropSkillConfig PropSkillConfigData;  //升级载例技能
    public RandomCardConfig RandomCardConfigData; //随机卡
    public AvatarConfig AvatarConfigDate;
    public SmiliesConfig SmiliesConfigDate;
    public CommonLanguageConfig CommonLanguageConfigDate;
    public ChanceCardConfig ChanceCardConfigData;
    public StoreConfig StoreConfitData;
    public ServerDataConfig ServerDataConfigData;
    public GameTipsConfig GameTipsConfigData;
    public EnterGameConfig EnterGameConfigData;

    public PVPMapConfig PVPMapConfig;               //PVP地图
    public EnterSigleGameConfig EnterSigleGameConfigData;  //ai总技能  
    public Charm_HonourConfig CharmHonourData;          //魅力值
    public RoleLevelConfig RoleLevelData;               //玩家等级
    public SendMailFlowerConfig SendFlowerData;         //赠送玫瑰
    public TaskMainConfig TaskMainConfigData;           //主线任务
    public TaskDailyConfig TaskDailyConfigData;         //每日任务
    public TaskSignConfig TaskSignConfigData;           //签到任务
    public LoginChooseavatarConfig LoginChooseavatarConfigData;  //换头像
    public SendMailMessageConfig SendMailMessageConfigData;      //邮件面板
    public RankDetialConfig RankDetialConfigData;          //排行榜
    public LevelGuideConfig LevelGuideConfigData;          //vip

    /// <summary>
    /// 状态机实例
    /// </summary>
    public Assets.Script.Common.StateMachine.StateMachine StateMachine = new Assets.Script.Common.StateMachine.StateMachine();

    /// <summary>
    /// 首次进入游戏标记
    /// </summary>
    private bool FirstInGame = true;
    /// <summary>
    /// 是否显示心跳消息
    /// </summary>
    private bool _isOpenHeartbeatMsg = false;
    /// <summary>
    /// 超时计时
    /// </summary>
    private float _currentIntervalTime = 0;
    /// <summary>
    /// 超时计次
    /// </summary>
    private int _currentIntervalCount = 0;

    /// <summary>
    /// Whole seconds since 1970-01-01 UTC, seeded once by InitializeTime. After that, TimeCount
    /// advances it each time the Scheduler fires, so it counts up rather than re-reading the system
    /// clock. Being static, it can be read without the instance.
    /// </summary>
    public static long mTime = 0;

    // 初始化游戏入口,
    private void Awake()
    {
        FirstInGame = true;
        // Both focus timestamps start at the same moment, so a resume handled before any pause
        // measures only the time since launch.
        TNetWork.LoseFocuseEndTime = System.DateTime.Now;
        TNetWork.LoseFocuseStartTime = System.DateTime.Now;
    }

    void Start()
    {
        Singleton<TalkingDataManager>.Instance.OnStart();

        // Caps rendering at 45 frames per second.
        Application.targetFrameRate = 45;

        // Keeps this object across scene loads, so its state machine, scheduler pumping and
        // heartbeat checks keep running after scene changes.
        DontDestroyOnLoad(gameObject);
        Initialize();
    }
    public void InitializeTime()
    {
        // Duration makes the span positive, and the long cast drops the fraction. For example,
        // 90.7 seconds after the epoch becomes 90.
        TimeSpan t1 = DateTime.UtcNow.Subtract(DateTime.Parse("1970-1-1")).Duration();
        mTime = (long)t1.TotalSeconds;
    }
    /// <summary>
    /// 初始化各个模块
    /// </summary>
    void Initialize()
    {
        // Managers and UI come up first. The sequence below then registers states, reads config,
        // seeds the clock and initializes modules before any state is entered.
        MonoSingleton<RenderTextureManager>.Instance.Initialize();
        Singleton<UISystem>.Instance.Initialize();
        MonoSingleton<UpdateVersionManager>.Instance.Initialize();
        MonoSingleton<HintManager>.Instance.Initialize();
        MonoSingleton<UpLoadFileManager>.Instance.Initialize();
        MonoSingleton<StoreSystem>.Instance.Initialize();
        MonoSingleton<AnnouncementManger>.Instance.Initialize();
        MonoSingleton<ScheduleSDKManager>.Instance.Initialize();
        MonoSingleton<ButtonProtector>.Instance.Initialize();
        Singleton<TalkingDataManager>.Instance.Initialize();
        //注册状态
        StateMachine.AddState<LogoState>();
        StateMachine.AddState<CheckUpdateState>();
        StateMachine.AddState<LoginState>();
        StateMachine.AddState<LoadingState>();
        StateMachine.AddState<HallState>();
        StateMachine.AddState<ChooseGameTypeState>();
        StateMachine.AddState<RoomState>();
        StateMachine.AddState<GameState>();
        StateMachine.AddState<ResultState>();
        StateMachine.AddState<SchedulePlatformState>();
        StateMachine.AddState<HealthyGameState>();
        StateMachine.AddState<ServerIsOpenState>();
        StateMachine.AddState<PVEChooseLevelState>();
        //read config
        ReadConfig();
        //获取当前时间
        InitializeTime();
        //init module
        InitModule();
        //preload UIs
        PreloadUI();
        //禁止自动睡眠
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Registers TimeCount with the Scheduler, which Update pumps every frame; each firing adds
        // one to mTime.
        Scheduler.Instance.AddTimer(1, true, TimeCount);
        // Comes last so every state it may reach is registered and the configs, clock and modules
        // are ready before the first state takes over.
        StateMachine.ChangeState(SchedulePlatformState.StateName);
    }
    public void TimeCount()
    {
        mTime++;
    }

    /// <summary>
    /// 反注册各个模块
    /// </summary>
    void Uninitialize()
    {
        //反注册状态
        StateMachine.RemoveState<ResultState>();
        // Unregisters states and shuts down the UI and version manager; it is reached from
        // OnDestory after the login and platform connections are closed.
        StateMachine.RemoveState<CheckUpdateState>();
        StateMachine.RemoveState<GameState>();
        StateMachine.RemoveState<RoomState>();
        StateMachine.RemoveState<HallState>();
        StateMachine.RemoveState<ChooseGameTypeState>();
        StateMachine.RemoveState<LoadingState>();
        StateMachine.RemoveState<LoginState>();
        StateMachine.RemoveState<LogoState>();
        StateMachine.RemoveState<HealthyGameState>();
        StateMachine.RemoveState<ServerIsOpenState>();
        //drop ui
        Singleton<UISystem>.Instance.Uninitialize();
        MonoSingleton<UpdateVersionManager>.Instance.Uninitialize();
    }


    /// <summary>
    /// Initializes the singleton game modules in sequence. Initialize calls it after ReadConfig and
    /// InitializeTime, so module setup runs with the config tables already built.
    /// </summary>
    public void InitModule()
    {
        Singleton<HallModule>.Instance.Initialize();
        Singleton<RoomModule>.Instance.Initialize();
        Singleton<MyChestModule>.Instance.Initialize();
        Singleton<TaskAndMailMoudle>.Instance.Initialize();
        Singleton<ChatMoudle>.Instance.Initialize();
        Singleton<RankMoudle>.Instance.Initialize();
        Singleton<StoreModule>.Instance.Initialize();
        Singleton<ChooseGameTypeModule>.Instance.Initialize();
        Singleton<MainPlayer>.Instance.Initialize();
        Singleton<FashionModule>.Instance.Initialize();
        Singleton<PropModule>.Instance.Initialize();
        Singleton<FriendModule>.Instance.Initialize();
        Singleton<GameModule>.Instance.Initialize();
        Singleton<RoomModule>.Instance.Initialize();
        Singleton<SettingMoudle>.Instance.Initialize();
    }

    /// <summary>
    /// 读配置文件
    /// </summary>
    public void ReadConfig()
    {
        //read config
        PropConfigData = new PropConfig();
        GetCardQualityCostDate = new GetCardQualityCost();   //根据品质获取卡牌消耗物品表
        PropConfigAttributeData = new PropConfig_attribute(); //属性参数取得
        PropConfigViceExpData = new PropConfig_viceExp();   //副将经验
        PropSkillConfigData = new PropSkillConfig();       //副将升级技能表
        RandomCardConfigData = new RandomCardConfig();     //随机抽卡
        AvatarConfigDate = new AvatarConfig();              //头像表
        SmiliesConfigDate = new SmiliesConfig();            //表情表
        CommonLanguageConfigDate = new CommonLanguageConfig();  //用语表
        ChanceCardConfigData = new ChanceCardConfig();         //机会卡
        StoreConfitData = new StoreConfig();                   //商店
        ServerDataConfigData = new ServerDataConfig();         //游戏服务器
        GameTipsConfigData = new GameTipsConfig();             //登录和商城提示
        EnterGameConfigData = new EnterGameConfig();           //进入单机内容
        PVPMapConfig = new PVPMapConfig();                     //地图
        EnterSigleGameConfigData = new EnterSigleGameConfig(); //单机技能卡牌
        CharmHonourData = new Charm_HonourConfig();            //魅力值
        RoleLevelData = new RoleLevelConfig();                 //人物等级
        SendFlowerData = new SendMailFlowerConfig();           //赠送玫瑰发送消息
        TaskMainConfigData = new TaskMainConfig();             //主线任务
        TaskDailyConfigData = new TaskDailyConfig();           //每日任务
        TaskSignConfigData = new TaskSignConfig();             //签到任务
        LoginChooseavatarConfigData = new LoginChooseavatarConfig();  //换头像
        SendMailMessageConfigData = new SendMailMessageConfig();      //邮件发送消息面板
        RankDetialConfigData = new RankDetialConfig();               //排行榜数据
        LevelGuideConfigData = new LevelGuideConfig();               //vip

    }

    /// <summary>
    /// 预加载UI
    /// </summary>
    void PreloadUI()
    {
    }

    /// <summary>
    /// 销毁
    /// </summary>
    void OnDestory()
    {
        // Connections close before Uninitialize tears down the UI and states.
        Singleton<NetWorkModule>.Instance.LoginNetWork.Closed();
        Singleton<NetWorkModule>.Instance.PlatNetWork.Closed();
        Uninitialize();
    }

    /// <summary>
    /// Unity passes true when the app goes to the background and false when it returns. This only
    /// runs while heartbeats are on, and in Logo or Login state it returns without touching the
    /// timestamps.
    /// </summary>
    public void OnApplicationPause(bool b)
    {
        if (this._isOpenHeartbeatMsg)
        {
            // 在登录状态和登录界面不检测（android第一次进入和IOS触发）
            if (this.StateMachine.CurrentState() == this.StateMachine.FindState(LogoState.StateName) || this.StateMachine.CurrentState() == this.StateMachine.FindState(LoginState.StateName))
            {
                return;
            }

            if (!b)
            {
                // On resume, the time away is end minus start, truncated to whole seconds. A
                // 30-second pause gives t = 30 ≥ 24 and shows the off-network UI; a 23.9-second
                // pause becomes 23 and does nothing.
                TNetWork.LoseFocuseEndTime = System.DateTime.Now;
                TimeSpan sp = TNetWork.LoseFocuseEndTime - TNetWork.LoseFocuseStartTime;
                int t = (int)sp.TotalSeconds;
                if (t >= LoseFocusTime)
                {
                    //退出游戏，重新登录 
                    Singleton<NetWorkModule>.Instance.ShowOffNetUI();
                }
                // Start is reset after every resume, so a later resume without a recorded pause
                // measures from now rather than from the old pause.
                TNetWork.LoseFocuseStartTime = System.DateTime.Now;
            }
            else
            {
                // Going to the background records when the absence began.
                TNetWork.LoseFocuseStartTime = System.DateTime.Now;
            }
        }
    }

    /// <summary>
    /// The Scheduler ticks first, so timers such as TimeCount run before the state machine updates;
    /// the back-key and heartbeat checks follow.
    /// </summary>
    void Update()
    {
        Scheduler.Instance.Update();
        StateMachine.Update();
        this.CheckExitGame();
        this.CheckHeartBeatMsg();
    }

    /// <summary>
    /// 监听手机退出管理
    /// </summary>
    public void CheckExitGame()
    {
        // Back/Menu handling is off while the current state is GameState. GetFSM returns the same
        // StateMachine object as the field.
        if (MonoSingleton<Boot>.Instance.StateMachine.CurrentState() != MonoSingleton<Boot>.Instance.GetFSM().FindState(GameState.StateName))
        {
            if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Menu))
            {
                // Before quitting, closes the hall's info and friend detail panels and hides the
                // task reward page if it is showing.
                if (Singleton<UISystem>.Instance.OpeningUI.Contains("HallUI"))
                {
                    Singleton<UISystem>.Instance.HallUI.OpenInfoDetails(this.gameObject);
                    Singleton<UISystem>.Instance.HallUI.DestoryFriendDetail(true);
                }
                if (Singleton<UISystem>.Instance.OpeningUI.Contains("TaskUI") && Singleton<UISystem>.Instance.TaskUI._ui.GetRewardsPageUI.activeSelf == true)
                {
                    Singleton<UISystem>.Instance.TaskUI._ui.GetRewardsPageUI.SetActive(false);
                }
                // Runs on every Back or Menu press outside GameState, whatever panels were open.
                MonoSingleton<ScheduleSDKManager>.Instance.DoQuit();
            }
        }
    }
    /// <summary>
    /// 检查心跳消息
    /// </summary>
    public void CheckHeartBeatMsg()
    {
        // While enabled, each MaxIntervalTime stretch without a reset counts one miss. If
        // SendHeartBeatMsg is called at t=0 and no reply comes, misses land at 8, 16 and 24
        // seconds. The third reaches MaxIntervalCount and shows the off-network UI.
        if (this._isOpenHeartbeatMsg)
        {
            // 检查超时时间
            if (Time.time - this._currentIntervalTime >= MaxIntervalTime)
            {
                // Restarting the window from now makes the next miss count 8 seconds later instead
                // of on every frame.
                this._currentIntervalTime = Time.time;
                this._currentIntervalCount++;
            }
            // 达到超时次数上限后，强制掉线
            if (this._currentIntervalCount >= MaxIntervalCount)
            {
                UnityEngine.Debug.LogError("breath Offnet");
                Singleton<NetWorkModule>.Instance.ShowOffNetUI();
                // Clearing the count and disarming the watchdog raises the off-network UI once. A
                // later SendHeartBeatMsg or IsOpenHeartBeatMsg assignment re-arms it.
                this._currentIntervalCount = 0;
                this._isOpenHeartbeatMsg = false;
            }
        }
    }

    /// <summary>
    /// 这是收消息后的通知回调。在外部逻辑处理返回数据
    /// </summary>
    public void ReceiveHeartBeatMsg()
    {
        // A reply resets both the window start and the miss count, so any reply that arrives
        // before the third miss prevents the disconnect.
        this._currentIntervalTime = Time.time;
        this._currentIntervalCount = 0;
    }
    /// <summary>
    /// 这是发送心跳消息的通知回调。在外部逻辑处理后发送数据
    /// </summary>
    public void SendHeartBeatMsg()
    {
        // Sending restarts the window and arms the watchdog but leaves the miss count as it is;
        // only a reply clears the count.
        this._currentIntervalTime = Time.time;
        this._isOpenHeartbeatMsg = true;
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    /// <param name="button"></param>
    public void QuitGame(GameObject button)
    {
        // Clears the stored login type and restores the system sleep setting before the process is
        // killed.
        LoginIDManager.SetLoginType(LoginType.None);
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
        Resources.UnloadUnusedAssets();
        Process.GetCurrentProcess().Kill();
    }

    /// <summary>
    /// 获取状态机
    /// </summary>
    /// <returns></returns>
    public Assets.Script.Common.StateMachine.StateMachine GetFSM()
    {
        return StateMachine;
    }

    /// <summary>
    /// 游戏退出时
    /// </summary>
    public void OnApplicationQuit()
    {
        //断开网络
        Singleton<NetWorkModule>.Instance.PlatNetWork.Closed();
        Singleton<NetWorkModule>.Instance.LoginNetWork.Closed();
        Singleton<NetWorkModule>.Instance.GameNetWork.Closed();

        // Ends the TalkingData session started in Start.
        Singleton<TalkingDataManager>.Instance.OnEnd();
    }

    public bool IsOpenHeartBeatMsg
    {
        get
        {
            return this._isOpenHeartbeatMsg;
        }
        set
        {
            // Setting the flag either way also calls ReceiveHeartBeatMsg, so enabling starts a
            // fresh window with zero misses.
            this._isOpenHeartbeatMsg = value;
            this.ReceiveHeartBeatMsg();
        }
    }

    public void OpenOrCloseHeartbeat(bool isopen)
    {
        // Only iPhone and Android builds send the request or change IsOpenHeartBeatMsg here.
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
        {
            try
            {
                // The request carries the player's account id and sets is_suspend to 1 when isopen
                // is true and 0 otherwise. It is sent through RankMoudle's network object.
                telnorix.proto.msg.HeartbeatAction heartbeatMsgRequired = new telnorix.proto.msg.HeartbeatAction();
                heartbeatMsgRequired.acc_id = Singleton<MainPlayer>.Instance.AccountID;
                if (isopen)
                {
                    heartbeatMsgRequired.is_suspend = 1;
                }
                else
                {
                    heartbeatMsgRequired.is_suspend = 0;
                }
                Singleton<RankMoudle>.Instance.mRankNetWork.SendOpenOrClosHeartbeat(heartbeatMsgRequired);
                // The local flag changes only after the send call returns. If building or sending
                // throws, the catch logs the message and the flag keeps its old value.
                MonoSingleton<Boot>.Instance.IsOpenHeartBeatMsg = isopen;
            }
            catch (Exception e)
            {
                UnityEngine.Debug.Log(e.Message);
            }
        }
    }

}
