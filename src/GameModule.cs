/*
 * Keeps one game session's shared state in a singleton: the network, map and rule objects, player
 * lists, UI callback delegates, and flags that decide where the player goes after a game.
 * Initialize builds only the network layer, and InitGame builds the map and rules. Uninitialize
 * tears all three down, so InitGame must have run first. Disconnect and logout both run ClearData,
 * then either load HallScene and switch to the logo state when loading ends, or defer that switch
 * through the Scheduler when already in the hall. QuitGame loads HallScene, and
 * ChangeHallsceneOver then picks the next state.
 */
using System;
using System.Collections.Generic;
using Assets.Script.Common;
using telnorix.proto.config;
using telnorix.proto.msg;
using UnityEngine;

public class GameModule : Singleton<GameModule>
{   
    /// <summary>
    /// These callback hooks are plain public delegate fields, so assigning one with = replaces any
    /// handler already stored; use += to add another.
    /// </summary>
    public delegate void BeginGameHandle(int n);
    public BeginGameHandle BeginGame;

    public delegate void ShowActivePlayerCurrPosHandle(uint playerid);
    public ShowActivePlayerCurrPosHandle ShowActivePlayerCurrPos;

    public delegate void CloseActivePlayerCurrPosHandle();
    public CloseActivePlayerCurrPosHandle CloseActivePlayerCurrPos;

    public delegate void ShowActivePlayerTarPosHandle(int ceilid, uint playerid);
    public ShowActivePlayerTarPosHandle ShowActivePlayerTarPos;

    public delegate void CloseActivePlayerTarPosHandle();
    public CloseActivePlayerTarPosHandle CloseActivePlayerTarPos;

    public delegate void ShowActivePlayerRecPosHandle(int ceilid, uint playerid);
    public ShowActivePlayerRecPosHandle ShowActivePlayerRecPos;

    public delegate void CloseActivePlayerRecPosHandle();
    public CloseActivePlayerRecPosHandle CloseActivePlayerRecPos;
    
    public delegate void ShowCeilTipsHandle(int ceilid, string content, bool isSelfDes, float desTime);

    public delegate void CloseCeilTipsHandle(GameObject go);
    public CloseCeilTipsHandle CloseCeilTips;

    public Camera GameSceneCamera;

    public List<GameMemberInfo> GamePlayersData = new List<GameMemberInfo>();    

    public int DiscountNum = 100;
  
    public float RollSpeed;                                                 
    
    public bool IsGuide = false;
    /// <summary>
    /// DoWhenOffNet and LogoutAndLoginAnother read this flag to decide whether game state and
    /// render textures must be torn down before leaving.
    /// </summary>
    public bool isInGame = false;   // 判断游戏初始化的标记 如果玩家已经在进入游戏了，点击按钮终止退出游戏过程，所以要有判断游戏状态的变量
    public GameNetWork GNetWork;
    public Map GMap;
    public GameRule GGameRule;

    public int OlympicFactor = 0;
    public bool IsReconnect = false;
    public EnterGameResp ReconnectData = null;

    public bool IsChooseingCity = false;

    /// <summary>
    /// Both lists are cleared in InitGame and in Uninitialize, so each game starts with no players
    /// held in prison or at the airport.
    /// </summary>
    public List<PlayerController> PrisonPlayers = new List<PlayerController>();
    public List<PlayerController> AirportPlayers = new List<PlayerController>();

    public int CurrentLevel = 10001;
    public int CurrentDungeon = 1001;
    public int CurrentMode = 1;

    public string CurrentMap;
    public int CurrentMapID;

    /// <summary>
    /// When true, ChangeHallsceneOver skips the stand-alone, multiplayer and pending room-notify
    /// branches and routes to the prop and strengthen screens instead; GotoStrength and
    /// QuitGameGuide reset it to false.
    /// </summary>
    public bool IsToStrenth = false;

    /// <summary>
    /// Creates only the network layer; the map and rules come later from InitGame.
    /// </summary>
    public void Initialize()
    {
        GNetWork = new GameNetWork();
        GNetWork.Initialize();
    }

    /// <summary>
    /// GameObject.Find returns null when no active object is named GameSceneCamera, and
    /// GetComponent would then throw, so this must run after the game scene is loaded.
    /// </summary>
    public void InitGame()
    {           
        GMap = new Map();
        GMap.Initialize();

        GGameRule = new GameRule();
        GGameRule.Initialize();

        GameSceneCamera = GameObject.Find("GameSceneCamera").GetComponent<Camera>();
              
        PrisonPlayers.Clear();
        AirportPlayers.Clear();
    }

    /// <summary>
    /// GMap and GGameRule are created only in InitGame, so calling this before InitGame throws on
    /// the null map.
    /// </summary>
    public void Uninitialize()
    {
        AirportPlayers.Clear();
        PrisonPlayers.Clear();

        GMap.Uninitialize();
        GNetWork.Uninitialize();
        GGameRule.Uninitialize();

        Singleton<UISystem>.Instance.GameUI.Uninitialize();
    }

    /// <summary>
    /// Acts only for the local player. It takes that player's MyCardID, looks the card up in the
    /// chance card config to get its ItemID, and shows that item in a tip addressed to the local
    /// account.
    /// </summary>
    public void ShowMyChanceCardTip(PromptPlayerOpt prompPlayerOpt)
    {
        if (Singleton<GameModule>.Instance.GGameRule.IsLocalPlayer(prompPlayerOpt.player_id))
        {
            Singleton<UISystem>.Instance.GameUI.ShowChanceTips(Singleton<MainPlayer>.Instance.AccountID, MonoSingleton<Boot>.Instance.ChanceCardConfigData.GetItemCardData(GGameRule.GetPlayerByID(prompPlayerOpt.player_id).GamePlayerData.MyCardID).ItemID, 2);
        }
    }

    /// <summary>
    /// Handles a lost connection. It hides the off-net UI flag and resets all modules through
    /// ClearData. After that, the end state is the logo state followed by DisconnectionLogin on
    /// either path.
    /// </summary>
    public void DoWhenOffNet(GameObject go)
    {
        Singleton<NetWorkModule>.Instance.IsShowOffNetUI = false;
        ClearData();
        // Outside the hall, game state is torn down only when the player is in a game and not in
        // the Boot scene. HallScene is then loaded, and ChangeSceneToLogoOver runs once the load
        // finishes.
        if (MonoSingleton<SceneManager>.Instance.NowSceneName != "HallScene")
        {
            if (MonoSingleton<SceneManager>.Instance.NowSceneName != "Boot" && isInGame)
            {
                MonoSingleton<RenderTextureManager>.Instance.Uninitialize();
                Uninitialize();
            }
            MonoSingleton<SceneManager>.Instance.ChangeScene("HallScene", ChangeSceneToLogoOver);
        }
        else
        {
            // Already in the hall, so no scene load is needed: the model UI, guide progress and
            // avatar choice are reset, and the logo switch is deferred through Scheduler.AddFrame.
            MonoSingleton<Boot>.Instance.NativeUserControl.ModelPlayer.ModelUI.Uninitialize();
            Singleton<MainPlayer>.Instance.Guide_schedule.Clear();
            Singleton<FashionModule>.Instance.RestAllAvatarChoose(); 
            Scheduler.Instance.AddFrame(2, false, OnFrameToLogoState);   
        }
    }

    /// <summary>
    /// The Scheduler frame callback; its body matches ChangeSceneToLogoOver, which serves the
    /// scene-load path instead.
    /// </summary>
    public void OnFrameToLogoState()
    {
        MonoSingleton<Boot>.Instance.GetFSM().ChangeState(Assets.Script.Common.StateMachine.LogoState.StateName);
        Singleton<LoginModule>.Instance.DisconnectionLogin();
    }

    /// <summary>
    /// The scene-change callback; the scene name passed in is ignored.
    /// </summary>
    public void ChangeSceneToLogoOver(string scenename)
    {
        MonoSingleton<Boot>.Instance.GetFSM().ChangeState(Assets.Script.Common.StateMachine.LogoState.StateName);
        Singleton<LoginModule>.Instance.DisconnectionLogin();
    }

    /// <summary>
    /// Resets the client-side modules to a logged-out state. Setting both focus-loss times to the
    /// same instant makes the gap between them zero. The heartbeat flag is turned off, and both
    /// room master timers are removed from the Scheduler so they stop firing.
    /// </summary>
    public void ClearData()
    {
        TNetWork.LoseFocuseEndTime = System.DateTime.Now;
        TNetWork.LoseFocuseStartTime = System.DateTime.Now;

        Singleton<UISystem>.Instance.DelAllUI();
        Singleton<FashionModule>.Instance.Buyenum = FashionModule.BuyEnum.Null;
        Singleton<FriendModule>.Instance.Friendtype = FriendModule.FriendType.Null;
        Singleton<FriendModule>.Instance.ShowMyfriend.Clear();
        Singleton<FriendModule>.Instance.friendNearBy.Clear();
        Singleton<FriendModule>.Instance.ShowMyfriendId.Clear();
        Singleton<FriendModule>.Instance.myfrienditem.Clear();
        Singleton<MyChestModule>.Instance.ClearMyChestAllList();
        Singleton<FashionModule>.Instance.ClearFashionAllList();
        Singleton<PropModule>.Instance.ClearAllPropList();
        Singleton<FriendModule>.Instance.ClearAllFriend();
        Singleton<RoomModule>.Instance.ClearAlllMess();
        Singleton<ChooseGameTypeModule>.Instance.RestAll();
        Singleton<ChatMoudle>.Instance.ClearAllMsgList();
        MonoSingleton<Boot>.Instance.IsOpenHeartBeatMsg = false;
        Scheduler.Instance.RemoveTimer(Singleton<RoomModule>.Instance.OnTimerMaster1);
        Scheduler.Instance.RemoveTimer(Singleton<RoomModule>.Instance.OnTimerMaster);
    }

    /// <summary>
    /// Follows the same flow as DoWhenOffNet, with two differences: it leaves IsShowOffNetUI
    /// untouched, and its callbacks only change to the logo state without calling
    /// DisconnectionLogin.
    /// </summary>
    public void LogoutAndLoginAnother(GameObject go)
    {
        ClearData();
        if (MonoSingleton<SceneManager>.Instance.NowSceneName != "HallScene")
        {
            if (MonoSingleton<SceneManager>.Instance.NowSceneName != "Boot" && isInGame)
            {
                MonoSingleton<RenderTextureManager>.Instance.Uninitialize();
                Uninitialize();
            }
            MonoSingleton<SceneManager>.Instance.ChangeScene("HallScene", ToLogoOver);
        }
        else
        {
            MonoSingleton<Boot>.Instance.NativeUserControl.ModelPlayer.ModelUI.Uninitialize();
            Singleton<MainPlayer>.Instance.Guide_schedule.Clear();
            Singleton<FashionModule>.Instance.RestAllAvatarChoose();
            Scheduler.Instance.AddFrame(2, false, ToLogoState);
        }
    }

    public void ToLogoState()
    {
        MonoSingleton<Boot>.Instance.GetFSM().ChangeState(Assets.Script.Common.StateMachine.LogoState.StateName);
    }

    public void ToLogoOver(string scenename)
    {
        MonoSingleton<Boot>.Instance.GetFSM().ChangeState(Assets.Script.Common.StateMachine.LogoState.StateName);
    }

    /// <summary>
    /// Only ENABLE_AUTO shows the auto-play UI; any other type cancels it for that player.
    /// </summary>
    public void SetAuto(SyncPlayerSetAuto syncPlayerSetAuto)
    {
        if (syncPlayerSetAuto.type == PlayerSetAutoType.ENABLE_AUTO)
        {
            Singleton<UISystem>.Instance.GameUI.SetAutoUI(syncPlayerSetAuto.player_id);
        }
        else
        {
            Singleton<UISystem>.Instance.GameUI.CancelAutoUI(syncPlayerSetAuto.player_id);
        }
    }

    /// <summary>
    /// 玩家在游戏界面点击退出游戏，处理退出游戏的逻辑
    /// </summary>
    public void QuitGame()
    {
        // Clear rendertexture for model
        MonoSingleton<RenderTextureManager>.Instance.Uninitialize();
        // Teardown runs before the scene change: the game UI is removed, the game connection is
        // closed, and the role panel and background are restored.
        Singleton<UISystem>.Instance.DelGameUI("GameUI");
        Singleton<NetWorkModule>.Instance.GameNetWork.Closed();
        Singleton<UISystem>.Instance.ShowGameUI("RoleMessageUI");
        Singleton<UISystem>.Instance.UISystemBG.SetActive(true);
        // PropInRoom can be null when no prop was chosen, so its id is reset only when it exists.
        if (Singleton<MainPlayer>.Instance.PropInRoom != null)
        {
            Singleton<MainPlayer>.Instance.PropInRoom.id = 0;
        }

        // Session objects are released here; ChangeHallsceneOver runs only after HallScene has
        // finished loading.
        Uninitialize();
        MonoSingleton<SceneManager>.Instance.ChangeScene("HallScene", ChangeHallsceneOver);               

    }

    /// <summary>
    /// Picks what follows a return to the hall. The guide case returns early. The other checks are
    /// separate ifs rather than else-ifs, so a stand-alone return without IsToStrenth both changes
    /// state and replays any pending room notify.
    /// </summary>
    public void ChangeHallsceneOver(string current)
    {
        if (IsGuide == true)
        {
            IsGuide = false;
            // Slot 9 of Guide_schedule holds the PVE guide step, so that index must exist whenever
            // IsGuide is true.
            if (Singleton<MainPlayer>.Instance.Guide_schedule[9] == (uint)GuideStep.GUIDE_PLAY_PVE)
            {
                if (!Singleton<MainPlayer>.Instance.IsLevelGuidePass(LevelGuideType.BASE_GAME_RULE))
                {
                    Singleton<UISystem>.Instance.ShadeUI.PveNewguid((int)Singleton<MainPlayer>.Instance.Guide_schedule[9]);
                }
                else
                {
                    Singleton<PropModule>.Instance.Propnetwork.OnDoNormalGuideRequest(GuideType.GT_PVE, Singleton<MainPlayer>.Instance.Guide_schedule[9]);
                }
            }
            MonoSingleton<Boot>.Instance.StateMachine.ChangeState(Assets.Script.Common.StateMachine.PVEChooseLevelState.StateName);
            return;
        }
        // Stand-alone games always go back to level selection, and the mid-way quit flag is
        // cleared so it cannot affect the next game.
        if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == GameModel.GM_STAND_ALONE && !IsToStrenth)
        {
            MonoSingleton<Boot>.Instance.StateMachine.ChangeState(Assets.Script.Common.StateMachine.PVEChooseLevelState.StateName);
            GGameRule.IsQuitMidWay = false;
        }

        // Multiplayer games change state only after a mid-way quit; a finished match stays in the
        // current state.
        if (Singleton<ChooseGameTypeModule>.Instance.MainGameModel == GameModel.GM_MULTIPLAYER && !IsToStrenth)
        {
            if(GGameRule.IsQuitMidWay)
            {
                MonoSingleton<Boot>.Instance.StateMachine.ChangeState(Assets.Script.Common.StateMachine.ChooseGameTypeState.StateName);
                GGameRule.IsQuitMidWay = false;
            }
        }

        // A room action notify that arrived during the game is replayed now and then set to null,
        // so it is handled only once.
        if (Singleton<RoomModule>.Instance.Roomnetwork._actionNotify != null && !IsToStrenth)
        {
            Singleton<RoomModule>.Instance.ActionNotify(Singleton<RoomModule>.Instance.Roomnetwork._actionNotify);
            Singleton<RoomModule>.Instance._countdowntime = 0;
            Singleton<RoomModule>.Instance.Roomnetwork._actionNotify = null;
        }

        if (IsToStrenth)
        {
            // Slot 3 of Guide_schedule is the strengthen guide step. Below GUIDE_STRENGTH2, the
            // prop guide tips are shown instead of going straight to strengthening.
            if (Singleton<MainPlayer>.Instance.Guide_schedule[3] < (uint)GuideStep.GUIDE_STRENGTH2)
            {
                if (Singleton<UISystem>.Instance.OpeningUI.Contains("ChooseGameTypeUI"))
                {
                    Singleton<UISystem>.Instance.CloseGameUI("ChooseGameTypeUI");
                }
                Singleton<UISystem>.Instance.ShowGameUI("PropUI");
                Singleton<UISystem>.Instance.ShowGameUI("ShadeUI");
                Singleton<UISystem>.Instance.ShadeUI.ShowTips("为了您更好的游戏，请跟我了解完道具的基本玩法吧！");
            }
            else
            {
                GotoStrength();
            }
        }
    }

    /// <summary>
    /// Drops any pending room notify and moves to the hall state only when it is not already
    /// current, so that state is not entered twice. It then opens the prop UI on the strengthen
    /// view and clears IsToStrenth.
    /// </summary>
    public void GotoStrength()
    {
        Singleton<RoomModule>.Instance.Roomnetwork._actionNotify = null;
        if (MonoSingleton<Boot>.Instance.StateMachine.CurrentState() != MonoSingleton<Boot>.Instance.GetFSM().FindState(Assets.Script.Common.StateMachine.HallState.StateName))
        {
            MonoSingleton<Boot>.Instance.StateMachine.ChangeState(Assets.Script.Common.StateMachine.HallState.StateName);
        }
        Singleton<UISystem>.Instance.CloseAllUIBUTTWO();
        Singleton<UISystem>.Instance.ShowGameUI("PropUI");
        Singleton<UISystem>.Instance.PropUI.AutoRefreshRowOfBag();
        Singleton<UISystem>.Instance.PropUI.GoToStrengthen(Singleton<UISystem>.Instance.PropUI._ui.ShowToEquip);

        SetRoomPosAllOpen();
        IsToStrenth = false;
        // If the strengthen guide is still unfinished, the prop guide resumes from the step stored
        // in slot 3.
        if (Singleton<MainPlayer>.Instance.Guide_schedule[3] < (uint)GuideStep.GUIDE_STRENGTH2)
        {
            Singleton<UISystem>.Instance.ShadeUI.PropNewguid((int)Singleton<MainPlayer>.Instance.Guide_schedule[3]);
        }
    }

    /// <summary>
    /// Sets every entry of RoomPosMessage to 1; an empty list is left as is.
    /// </summary>
    public void SetRoomPosAllOpen()
    {
        int _len = Singleton<MainPlayer>.Instance.RoomPosMessage.Count;
        for (int i = 0; i < _len; ++i)
        {
            Singleton<MainPlayer>.Instance.RoomPosMessage[i] = 1;
        }
    }

    /// <summary>
    /// Clears the guide state before QuitGame runs, which performs the scene change. Forcing
    /// GM_STAND_ALONE and clearing IsToStrenth make ChangeHallsceneOver take the stand-alone branch
    /// to level selection, unless IsGuide is set.
    /// </summary>
    public void QuitGameGuide(int guidestep)
    {
        // Clear rendertexture for model
        MonoSingleton<RenderTextureManager>.Instance.Uninitialize();
        Singleton<UISystem>.Instance.DelGameUI("GameUI");
        Singleton<NetWorkModule>.Instance.GameNetWork.Closed();
        Singleton<UISystem>.Instance.ShowGameUI("RoleMessageUI");
        Singleton<UISystem>.Instance.UISystemBG.SetActive(true);
        if (Singleton<MainPlayer>.Instance.PropInRoom != null)
        {
            Singleton<MainPlayer>.Instance.PropInRoom.id = 0;
        }
        Uninitialize();
        Singleton<ChooseGameTypeModule>.Instance.MainGameModel = GameModel.GM_STAND_ALONE;
        Singleton<GameModule>.Instance.IsToStrenth = false;
        Singleton<GameModule>.Instance.QuitGame();
    }

}
