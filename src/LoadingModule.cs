/*
 * Drives the login flow once the network layer has decoded a reply. A handshake reply closes the
 * login connection, opens the platform connection and asks to enter the platform. The platform
 * reply then sends the player to avatar creation, to the hall, or back into a running game. The
 * game server reply loads the map settings and the player list. Handshake and platform results
 * pass through CheckErrortype, which turns failure codes into message boxes. Initialize must run
 * before any handler, because the handlers use Loadingnetwork and NewGuidenetWork, which it
 * creates.
 */
using UnityEngine;
using System;
using telnorix.proto.msg;
using Assets.Script.Common.StateMachine;
using telnorix.proto.config;
using Assets.Script.Common;
/// <summary>
/// Singleton reached through Singleton&lt;LoadingModule&gt;.Instance. LoadingNetwork's decode
/// methods hand each decoded reply to this instance.
/// </summary>
public class LoadingModule : Singleton<LoadingModule>
{
    /// <summary>
    /// Sends requests on the platform connection and opens the game connection. It is null until
    /// Initialize runs.
    /// </summary>
    public LoadingNetwork Loadingnetwork;//数据模块

    /// <summary>
    /// Created and registered in Initialize. Its Initialize call starts the forced guide once the
    /// player reaches the hall.
    /// </summary>
    public NewGuideNetWork NewGuidenetWork;//新手指导

    /// <summary>
    /// Game server address taken from the platform reply when in_game is 1, then passed with
    /// Reconnectpoint to EnterAgain.
    /// </summary>
    public string Reconnectip=string.Empty;

    /// <summary>
    /// Set to empty in Initialize, along with ReConnectEndPoint.
    /// </summary>
    public string ReConnectIP;

    public int ReConnectEndPoint;
    public int Reconnectpoint;

    /// <summary>
    /// Keeps the handshake reply so EnterGameRsp can send the platform entry again, with direct_in
    /// set to 1, when game entry fails.
    /// </summary>
    public QuestCDKeyResp PlatServerData;

    /// <summary>
    /// Prefab loaded from Resources during the first Initialize. ShowTransition creates an instance
    /// of it.
    /// </summary>
    public GameObject TransitionUI;
    /// <summary>
    /// Set by ShowTransition so the transition object is created at most once. Nothing in this
    /// class sets it back to false.
    /// </summary>
    public bool IsTransition;
    /// <summary>
    /// Holds the same handshake reply as PlatServerData. Both are stored in LoginHandshakeResonpse.
    /// </summary>
    public QuestCDKeyResp SaveQuestCDKeyResp;
    public int tempMaxBount;
    public float tempMaxTime;
    /// <summary>
    /// 初始化
    /// </summary>
    public void Initialize()
    {
        // Clears the reconnect address, then builds new network helpers. Calling Initialize again
        // replaces both helpers and calls the guide registration again.
        ReConnectIP = string.Empty;

        ReConnectEndPoint = 0;

        Loadingnetwork = new LoadingNetwork();

        NewGuidenetWork = new NewGuideNetWork();
        NewGuidenetWork.RegisterMsg();
        // Loads the prefab only if it is not already set. The `as GameObject` cast leaves it null
        // when the resource is missing.
        if (TransitionUI == null)
        {
            TransitionUI = Resources.Load("Prefabs_UI/ItemPrefabs/Transition") as GameObject;
        }
    }

    /// <summary>
    /// 登录成功后获取平台Ip地址，然后连接平台服务器
    /// </summary>
    /// <param name="current">服务器返回的平台服务器ip端口消息</param>
    public void LoginHandshakeResonpse(QuestCDKeyResp current)
    {
        // Result 0 is success. The login connection is closed before the platform connection
        // opens. EnterServer is then sent with direct_in and force_in left at 0.
        if (current.result == 0)
        {
            SaveQuestCDKeyResp = current;
            Singleton<NetWorkModule>.Instance.LoginNetWork.Closed();
            Singleton<NetWorkModule>.Instance.PlatNetWork.ConnectToServer(current.plat_ip, (int)current.plat_port);
            PlatServerData = current;
            Loadingnetwork.EnterServerQuest(current);
        }
        // Runs for every result. CheckErrortype does nothing for 0, so a successful reply also
        // passes through harmlessly.
        CheckErrortype(current.result);
    }

    /// <summary>
    /// 登录成功后获取平台Ip地址，然后连接平台服务器(数据保存的版本)
    /// </summary>
    /// <param name="current">服务器返回的平台服务器ip端口消息</param>
    public void EnterPlatResonpse(EnterPlatResp current)
    {
        if (current.result == 0)
        {
            // freshman 0 is an existing account. If its character has modify_status 0, the avatar
            // was never set up, so it goes to avatar creation. It returns early, skipping the
            // location send and the analytics call below.
            if (current.freshman == 0)//老玩家
            {
                if (current.char_info.b_info.modify_status == 0)//人物未初始化
                {
                    ChooseAvatar(current);
                    return;
                }
                else if (current.in_game == 0)//不在游戏
                {
                    // in_game 0 path: loads the player data, closes the loading hint, switches the
                    // state machine to the hall, shows the background if hidden, then starts the
                    // guide.
                    Singleton<MainPlayer>.Instance.InitMainPlayMessage(current);
                    MonoSingleton<HintManager>.Instance.CloseLoad();
                    //创建主窗体
                    MonoSingleton<Boot>.Instance.StateMachine.ChangeState(HallState.StateName);
                    if (!Singleton<UISystem>.Instance.UISystemBG.gameObject.activeSelf)
                    {
                        Singleton<UISystem>.Instance.UISystemBG.gameObject.SetActive(true);
                    }
                    //强引导打开
                    NewGuidenetWork.Initialize();
                }
                else if (current.in_game == 1)
                {
                    //正在游戏。
                    Singleton<MainPlayer>.Instance.InitMainPlayMessage(current);
                    // in_game 1 path: the player is mid-game. The game address from the reply is
                    // kept and the game connection opened. The room network then sends the game
                    // entry request and registers its own handlers.
                    Reconnectip = current.game_ip;
                    Reconnectpoint = (int)current.game_port;
                    Loadingnetwork.EnterAgain(Reconnectip, Reconnectpoint);//游戏ip
                    Singleton<RoomModule>.Instance.Roomnetwork.SendEnterGameServer();
                    Singleton<RoomModule>.Instance.Roomnetwork.RegisterMsg();
                    Singleton<RoomModule>.Instance.Roomnetwork._actionNotify = null;
                }
                //登录成功发送经纬度
                MonoSingleton<LocationManager>.Instance.GetLocationPoint(Loadingnetwork.SendMyLocation);
            }
            else if (current.freshman == 1)//新玩家，引导
            {
                // freshman 1 goes to avatar creation. Any other freshman value reaches only the
                // analytics call below.
                ChooseAvatar(current);
            }

            //talkingdata事件统计用户数
            if (current.char_info == null)
            {
                // The account ID is turned into a string by concatenation. It is reported with
                // level 1 when the reply has no character info, otherwise with the character's
                // level.
                Singleton<TalkingDataManager>.Instance.setAcoount("" + current.acc_id + "", 1);
            }
            else
            {
                Singleton<TalkingDataManager>.Instance.setAcoount("" + current.acc_id + "", current.char_info.level);
            }
        }
        CheckErrortype(current.result);
    }

    /// <summary>
    /// 进入平台失败的消息
    /// </summary>
    /// <param name="current"></param>
    public void CheckErrortype(int current)
    {
        // 0 means success and 108 has its own branch, so only other codes open the message box.
        // For example, 110 shows the password error with no callback and clears the password
        // field.
        if (current != 0 && current != 108)
        {
            MonoSingleton<HintManager>.Instance.CloseLoad();
            Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
            switch (current)
            {
                // Codes 102 and 51 share the account check failure text, and RestLoginUI resets
                // the login form. The password field is cleared only when LoginUI, its _ui and
                // LabPassword all exist.
                case 102:
                case 51://账号验证失败
                    Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("账号密码验证失败", "登录验证", "登录验证", Singleton<UISystem>.Instance.LoginUI.RestLoginUI,
                        MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
                    if (Singleton<UISystem>.Instance.LoginUI != null)
                    {
                        if (Singleton<UISystem>.Instance.LoginUI._ui != null)
                        {
                            if (Singleton<UISystem>.Instance.LoginUI._ui.LabPassword != null)
                            {
                                Singleton<UISystem>.Instance.LoginUI._ui.LabPassword.value = string.Empty;
                            }
                        }
                    }
                    break;
                case 103://服务器未开启,请稍后再试
                    Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("服务器未开启,请稍后再试!", "登录验证", "登录验证", Singleton<UISystem>.Instance.LoginUI.RestLoginUI,
                        MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
                    break;
                case 104://服务器繁忙
                    Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("服务器繁忙", "登录验证", "登录验证", Singleton<UISystem>.Instance.LoginUI.RestLoginUI,
                        MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
                    break;
                case 105:
                case 106://服务器异常
                    Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("服务器异常", "登录验证", "登录验证", Singleton<UISystem>.Instance.LoginUI.RestLoginUI,
                        MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
                    break;
                case 107://加载账号错误
                    Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("加载账号失败", "登录验证", "登录验证", Singleton<UISystem>.Instance.LoginUI.RestLoginUI,
                        MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
                    break;
                case 109://账号为空
                    Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("账号为空", "账号注册", "登录验证", Singleton<UISystem>.Instance.LoginUI.RestLoginUI,
                        MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
                    break;
                case 110://密码错误
                    // Unlike the other cases, 110 passes an empty second title and no callback.
                    Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("密码错误", "账号注册", string.Empty, null,
                        MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
                    if (Singleton<UISystem>.Instance.LoginUI != null)
                    {
                        if (Singleton<UISystem>.Instance.LoginUI._ui != null)
                        {
                            if (Singleton<UISystem>.Instance.LoginUI._ui.LabPassword != null)
                            {
                                Singleton<UISystem>.Instance.LoginUI._ui.LabPassword.value = string.Empty;
                            }
                        }
                    }
                    break;
                case 111:
                case 150://账号已经存在
                    Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("账号已注册", "账号注册", "登录验证", Singleton<UISystem>.Instance.LoginUI.RestLoginUI,
                        MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
                    break;
                // A code with no case closes the message box that was just opened, so the player
                // sees only that the loading hint has closed.
                default:
                    Singleton<UISystem>.Instance.CloseGameUI("MessageBoxUI");
                    break;
            }
        }
        else if (current == 108)//用户已在线
        {
            // 108 means the account is already online. A two-choice box offers LoginAgain or
            // LoginCancel on the login UI.
            MonoSingleton<HintManager>.Instance.CloseLoad();
            Singleton<UISystem>.Instance.ShowGameUI("MessageTwochooseUI");
            Singleton<UISystem>.Instance.MessageTwoChooseBoxUI.SetInfo("用户已在线，是否强制登录？", Singleton<UISystem>.Instance.LoginUI.LoginAgain, Singleton<UISystem>.Instance.LoginUI.LoginCancel, null, string.Empty, true);
        }
    }

    /// <summary>
    /// 创建用户
    /// </summary>
    /// <param name="current"></param>
    public void ChooseAvatar(EnterPlatResp current)
    { 
        //talkingdata事件统计步骤事件
        Singleton<TalkingDataManager>.Instance.onEventSteps(1);
        //新用户，创建角色
        //选择角色
        Singleton<UISystem>.Instance.ShowGameUI("LoginUI");
        // Sets the gender to boy and marks this as the first gender choice before the login UI
        // switches to model selection with the name from the reply.
        Singleton<LoginModule>.Instance.MyGener = LoginModule.ChooseGener.boy;
        Singleton<LoginModule>.Instance.IsFirstChooseGender = true;
        Singleton<UISystem>.Instance.LoginUI.GotoChoosemodel(current.original_name);
        // Location is sent here as well, because existing accounts without an avatar return before
        // the send in EnterPlatResonpse.
        MonoSingleton<LocationManager>.Instance.GetLocationPoint(Loadingnetwork.SendMyLocation);
    }

    /// 获取游戏服务器返回的玩家数据
    public void EnterGameRsp(EnterGameResp current)
    {
        CommonFunction.DebugLog(" EnterGameResp current.scene_id " + current.scene_id + ";mapID = " + Singleton<GameModule>.Instance.CurrentMapID
            + ";current.model = " + current.model + ";type = " + current.type + ";current.difficulty = " + current.difficulty,LogType.Log);
        // Result 0 stores the scene and level, and copies the round and time limits into GameRule.
        if (current.result == 0)
        {
            Singleton<GameModule>.Instance.CurrentMap = current.scene_id;
            Singleton<GameModule>.Instance.CurrentLevel = current.level_id;

            GameRule.TotalRound = current.max_bout;
            GameRule.TotalTime = current.max_time;

            // scene_id arrives as a string. int.Parse throws if it is not numeric, and the map
            // lookup below needs the parsed number.
            Singleton<GameModule>.Instance.CurrentMapID = int.Parse(current.scene_id);
            MapInfo info = Singleton<PVEDataManager>.Instance.LandConfigData.GetMapInfoByID(Singleton<GameModule>.Instance.CurrentMapID);
            // With no map config, the handler returns after storing scene, level and limits. Mode,
            // roll speed and room entry are then left unchanged.
            if (info == null)
            {

                Debug.LogWarning("Cant Find the mapinfo of map  = " + Singleton<GameModule>.Instance.CurrentMapID);
                return;
            }
            Singleton<ChooseGameTypeModule>.Instance.MainGameModel = current.model;
            Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty = current.difficulty;
            Singleton<ChooseGameTypeModule>.Instance.MainGameType = current.type;

            int tempuimode = 0;
            // CurrentMode changes only when the PVP config has a mode for this scene and
            // difficulty. Otherwise the previous mode stays.
            if (MonoSingleton<Boot>.Instance.PVPMapConfig.GetMode(int.Parse(current.scene_id), current.difficulty, out tempuimode))
            {
                Singleton<GameModule>.Instance.CurrentMode = tempuimode;
            }
            // The configured roll speed is in hundredths. For example, a config value of 150 gives
            // 1.5.
            Singleton<GameModule>.Instance.RollSpeed = (float)info.mMapdata.RollSpeed / 100;
            CommonFunction.DebugLog("info.mMapdata.MapResourceName  " + info.mMapdata.MapResourceName + ";name = " + info.mMapdata.MapName, LogType.Log);
            // is_reconnect 0 means a new game: enter the map and rebuild the player list from the
            // reply.
            if (current.is_reconnect == 0)
            {
                Singleton<RoomModule>.Instance.EnterGame(info.mMapdata.MapResourceName);
                Singleton<GameModule>.Instance.GamePlayersData.Clear();
                for (int i = 0; i < current.players.Count; i++)
                {
                    Singleton<GameModule>.Instance.GamePlayersData.Add(current.players[i].member_info);
                }
            }
            else
            {
                // The reconnect path also stores the whole reply as ReconnectData and
                // reinitializes the room module before rebuilding the list.
                Singleton<RoomModule>.Instance.EnterGame(info.mMapdata.MapResourceName);
                Singleton<GameModule>.Instance.IsReconnect = true;
                Singleton<GameModule>.Instance.ReconnectData = current;
                Singleton<RoomModule>.Instance.Initialize();
                Singleton<GameModule>.Instance.GamePlayersData.Clear();
                for (int i = 0; i < current.players.Count; i++)
                {
                    // Only the entry whose accid matches the main player's account refreshes the
                    // main player's data.
                    if (current.players[i].member_info.accid == Singleton<MainPlayer>.Instance.AccountID)
                    {
                        Singleton<MainPlayer>.Instance.ReconnectInitMainPlayMessage(current.players[i].member_info);
                    }
                    Singleton<GameModule>.Instance.GamePlayersData.Add(current.players[i].member_info);
                }
            }

            // 统计战斗区系

            if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == GameModel.GM_STAND_ALONE)
            {
                //开始PVE地图
                Singleton<TalkingDataManager>.Instance.onEventPVE(current.level_id.ToString(), "begin");
            }
            else
            {
                //开始PVP地图
                string mPvePveType = string.Empty;
                // A stand-alone model was reported above as a PVE start keyed by level. Other
                // models report PVP as gold or chips with the player count, but only for friend
                // single and friend team types.
                if (Singleton<ChooseGameTypeModule>.Instance.MainGameDiffculty == GameDifficulty.GD_GOLD)
                {
                    mPvePveType = "gold";
                }
                else
                {
                    mPvePveType = "chips";//筹码
                }
                if (Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_SINGLE)
                {
                    Singleton<TalkingDataManager>.Instance.onEventPVP(mPvePveType, "single", current.players.Count);
                }
                else if (Singleton<ChooseGameTypeModule>.Instance.MainGameType == GameType.GT_FRIEND_TEAM)
                {
                    Singleton<TalkingDataManager>.Instance.onEventPVP(mPvePveType, "team", current.players.Count);
                }
            }
        }
        else//直接登录游戏服务器
        {
            // Any non-zero result sends the platform entry again from the stored handshake reply,
            // with direct_in set to 1.
            Loadingnetwork.EnterServerQuest(PlatServerData, 1);
            CommonFunction.DebugLog("Direct in plat", LogType.Warning);
        }
    }

    /// 修改人物信息
    public void ModifyCharInfoResp(ModifyCharInfoResp current)
    {
        CommonFunction.DebugLog("After creation, get avatar then enter game ",LogType.Log);
        Singleton<UISystem>.Instance.CloseGameUI("LoginUI");
        
        // Builds a platform reply from the creation result with in_game 0. InitMainPlayMessage
        // then loads the new character the same way as an existing player going to the hall.
        EnterPlatResp tempplatdata = new EnterPlatResp();
        tempplatdata.acc_id = current.acc_id;
        tempplatdata.result = (int)current.result;
        tempplatdata.char_info = current.char_info;
        tempplatdata.props_native = current.props_native;
        tempplatdata.props_avatar = current.props_avatar;
        tempplatdata.props_item = current.props_item;
        tempplatdata.props_final = current.props_final;
        tempplatdata.in_game = 0;
        Singleton<MainPlayer>.Instance.InitMainPlayMessage(tempplatdata);
        Singleton<LoginModule>.Instance.CloseModel();

        //创建主窗体
        MonoSingleton<Boot>.Instance.StateMachine.ChangeState(HallState.StateName);
        //强引导打开
        NewGuidenetWork.Initialize();
    }
    public void CharNameResp(CharNameResp current)
    {
        // Writes the name from the server into the login name input. LoginUI and its _ui must
        // already exist, since nothing here checks them.
        Singleton<UISystem>.Instance.LoginUI._ui.InputName.value = current.name;
    }
    /// <summary>
    /// 发送注销消息    
    /// </summary>
    /// <param name="go">  </param>
    public void SendLogoutReq(GameObject go)
    {
        // Sends the logout request for the current account. The reply arrives in LogoutResp.
        Loadingnetwork.SendLogoutRequest();
    }
    /// 
    /// 获取注销返回数据
    /// 
    public void LogoutResp(LogoutResp current)
    {
        // Result 0 logs out locally and sets the choose-game-type guide tips flag to true. It also
        // calls the SDK account switch when an SDK manager exists.
        if (current.result == 0)
        {
            GameObject go = null;
			Singleton<GameModule>.Instance.LogoutAndLoginAnother(go);
            if (Singleton<UISystem>.Instance.ChooseGameTypeUI.IsNewguidtips == false)
            {
                Singleton<UISystem>.Instance.ChooseGameTypeUI.IsNewguidtips = true;
            }

            //sdk
            if (MonoSingleton<ScheduleSDKManager>.Instance.mSDKManager != null)
            {
                MonoSingleton<ScheduleSDKManager>.Instance.mSDKManager.switchAccount();
            }
        }
        else if (current.result == 112)//帐号已在另一地点登录
        {
            // Result 112 means the account is logged in elsewhere. The message box gets
            // LogoutAndLoginAnother as its callback.
            Singleton<UISystem>.Instance.ShowGameUI("MessageBoxUI");
            Singleton<UISystem>.Instance.MessageBoxUI.SetInfo("帐号已在另一地点登录", "帐号异常", string.Empty, Singleton<GameModule>.Instance.LogoutAndLoginAnother, MsgBoxDisType.TEXT, MessageBoxType.None, string.Empty, null, true);
        }
    }

    /// <summary>
    /// 显示过场动画
    /// </summary>
    public void ShowTransition()
    {
        if (!IsTransition)
        {
            // The new object is placed under the UI system's parent transform.
            GameObject go = CommonFunction.InstantiateObject(TransitionUI, Singleton<UISystem>.Instance.parentTran);
            IsTransition = true;
        }
    }
}
