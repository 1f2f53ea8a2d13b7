/*
 * Runs the in-game setup once a game scene has finished loading. Enter attaches OnChangeSceneEnd
 * to the SceneManager ChangeOver event, and Exit detaches it and clears GameModule.isInGame. The
 * handler branches on the loaded scene's name. The two normal game scenes build the game from
 * reconnect data or from scratch, then report loading done. The five guide scenes force
 * stand-alone mode on map 1 with fixed cash and a set guide step. Most of the shared state lives
 * on the GameModule singleton, which these steps fill in before the UI and players are set up.
 */
using UnityEngine;
using telnorix.proto.msg;

namespace Assets.Script.Common.StateMachine
{
    public class GameState : State
    {
        public GameState()
        {
        }

        public static string StateName
        {
            get
            {
                // The state's key is the class name, here "GameState". Other code passes this key
                // to StateMachine.ChangeState, as SchedulePlatformState does with
                // HealthyGameState.StateName.
                return typeof(GameState).Name;
            }
        }

        public override void Create()
        {
        }

        public override void Destory()
        {
        }

        public override void Enter()
        {
            // The handler is added on every Enter and removed only in Exit. If Enter runs twice
            // without an Exit, each scene change would run the setup twice.
            MonoSingleton<SceneManager>.Instance.ChangeOver += OnChangeSceneEnd;
        }
        //进入游戏初始化
        private void OnChangeSceneEnd(string str)
        {
            // The handler receives the name of the scene that just loaded. The checks below are
            // separate ifs, not else-ifs. A name that matches none of them still reaches the
            // isInGame flag and the idle animations at the end.
            CommonFunction.DebugLog("Enter " + str+"Scene", LogType.Log);
            if (str == "GameScene1")
            {
                Singleton<GameModule>.Instance.IsGuide = false;
                // On reconnect, the map is taken from the server's reconnect data (scene_id) and
                // set before InitGame. In a fresh game, CurrentMap keeps whatever value was set
                // before the scene load.
                if (Singleton<GameModule>.Instance.IsReconnect)
                    Singleton<GameModule>.Instance.CurrentMap = Singleton<GameModule>.Instance.ReconnectData.scene_id;
                Singleton<GameModule>.Instance.InitGame();
                Singleton<UISystem>.Instance.ShowGameUI("GameUI");
                //游戏逻辑初始化
                if (Singleton<GameModule>.Instance.IsReconnect)
                {
                    // A reconnect restores players from ReconnectData, while a fresh game creates
                    // them with InitPlayer. Either way, PlayerLoadEnd is sent only after the
                    // players exist.
                    Singleton<GameModule>.Instance.GGameRule.InitReconnect(Singleton<GameModule>.Instance.ReconnectData);
                }
                else
                {
                    Singleton<GameModule>.Instance.GGameRule.InitPlayer();
                }
                Singleton<GameModule>.Instance.GNetWork.PlayerLoadEnd();
                // Starting cash comes from the rule object's own initPlayerCash value. It is
                // applied after the load-end notice.
                Singleton<GameModule>.Instance.GGameRule.InitPlayerCash(Singleton<GameModule>.Instance.GGameRule.initPlayerCash);
            }

            // GameScene2 runs exactly the same sequence as GameScene1.
            if (str == "GameScene2")
            {
                Singleton<GameModule>.Instance.IsGuide = false;
                if (Singleton<GameModule>.Instance.IsReconnect)
                    Singleton<GameModule>.Instance.CurrentMap = Singleton<GameModule>.Instance.ReconnectData.scene_id;
                Singleton<GameModule>.Instance.InitGame();
                Singleton<UISystem>.Instance.ShowGameUI("GameUI");
                //游戏逻辑初始化
                if (Singleton<GameModule>.Instance.IsReconnect)
                {
                    Singleton<GameModule>.Instance.GGameRule.InitReconnect(Singleton<GameModule>.Instance.ReconnectData);
                }
                else
                {
                    Singleton<GameModule>.Instance.GGameRule.InitPlayer();
                }
                Singleton<GameModule>.Instance.GNetWork.PlayerLoadEnd();
                Singleton<GameModule>.Instance.GGameRule.InitPlayerCash(Singleton<GameModule>.Instance.GGameRule.initPlayerCash);
            }

            if (str == "NewGuideGameScene1")//引导关第一关
            {
                // Every guide level ignores reconnect data. Each one forces stand-alone mode, map
                // "map_1_1" with ID 1, DiscountNum 10000 and IsGuide true.
                Singleton<ChooseGameTypeModule>.Instance.MainGameModel = GameModel.GM_STAND_ALONE;
                Singleton<GameModule>.Instance.CurrentMap = "map_1_1";
                Singleton<GameModule>.Instance.DiscountNum = 10000;
                Singleton<GameModule>.Instance.IsGuide = true;
                Singleton<GameModule>.Instance.CurrentMapID = 1;

                // The map config stores RollSpeed in hundredths. For example, a config value of
                // 150 gives a RollSpeed of 1.5f.
                MapInfo _mapInfo = Singleton<PVEDataManager>.Instance.LandConfigData.GetMapInfoByID(Singleton<GameModule>.Instance.CurrentMapID);
                Singleton<GameModule>.Instance.RollSpeed = _mapInfo.mMapdata.RollSpeed / 100f;
                Singleton<GameModule>.Instance.InitGame();
                // Guide cell prices are set after InitGame and before the UI opens.
                Singleton<GameModule>.Instance.GGameRule.InitGameGuideCeilPrice();
                Singleton<UISystem>.Instance.ShowGameUI("GameUI");
                // Guide player info is set before InitPlayer, so the players are built from it.
                Singleton<GameModule>.Instance.GGameRule.SetGuidePlayerInfo();
                Singleton<GameModule>.Instance.GGameRule.InitPlayer();
                // Level 1 passes 2000000 and 100000 here. Levels 2 to 5 pass 2000000 for both
                // values.
                Singleton<GameModule>.Instance.GGameRule.SerGuidePlayerCash(2000000,100000);
                // Level 1 resets both guide step counters to 0 and sends the client step to the
                // server. Later levels instead set a starting step and show that step's guide UI
                // directly.
                Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep = 0;
                Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep = 0;
                Singleton<LoadingModule>.Instance.NewGuidenetWork.SendLevelGuideRequest(Singleton<LoadingModule>.Instance.NewGuidenetWork.ClientGuideStep);
                Singleton<UISystem>.Instance.GameUI.ShowPlayerUpIcon();
            }

            if (str == "NewGuideGameScene2")//第二关
            {
                Singleton<ChooseGameTypeModule>.Instance.MainGameModel = GameModel.GM_STAND_ALONE;
                Singleton<GameModule>.Instance.CurrentMap = "map_1_1";
                Singleton<GameModule>.Instance.DiscountNum = 10000;
                Singleton<GameModule>.Instance.IsGuide = true;
                Singleton<GameModule>.Instance.CurrentMapID = 1;

                MapInfo _mapInfo = Singleton<PVEDataManager>.Instance.LandConfigData.GetMapInfoByID(Singleton<GameModule>.Instance.CurrentMapID);
                Singleton<GameModule>.Instance.RollSpeed = _mapInfo.mMapdata.RollSpeed / 100f;
                Singleton<GameModule>.Instance.InitGame();
                Singleton<GameModule>.Instance.GGameRule.InitGameGuideCeilPrice();
                Singleton<UISystem>.Instance.ShowGameUI("GameUI");
                Singleton<GameModule>.Instance.GGameRule.SetGuidePlayerInfo();
                Singleton<GameModule>.Instance.GGameRule.InitPlayer();
                Singleton<GameModule>.Instance.GGameRule.SerGuidePlayerCash(2000000, 2000000);
                Singleton<UISystem>.Instance.GameUI.ShowPlayerUpIcon();
                // Level 2 starts at guide step 11, showing the UI for that step without a server
                // request.
                Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep = 11;
                Singleton<UISystem>.Instance.GameUI.ShowGuideUIByStep(Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep);
            }

            if (str == "NewGuideGameScene3")//第三关
            {
                Singleton<ChooseGameTypeModule>.Instance.MainGameModel = GameModel.GM_STAND_ALONE;
                Singleton<GameModule>.Instance.CurrentMap = "map_1_1";
                Singleton<GameModule>.Instance.DiscountNum = 10000;
                Singleton<GameModule>.Instance.IsGuide = true;
                Singleton<GameModule>.Instance.CurrentMapID = 1;

                MapInfo _mapInfo = Singleton<PVEDataManager>.Instance.LandConfigData.GetMapInfoByID(Singleton<GameModule>.Instance.CurrentMapID);
                Singleton<GameModule>.Instance.RollSpeed = _mapInfo.mMapdata.RollSpeed / 100f;
                Singleton<GameModule>.Instance.InitGame();
                Singleton<GameModule>.Instance.GGameRule.InitGameGuideCeilPrice();
                Singleton<UISystem>.Instance.ShowGameUI("GameUI");
                Singleton<GameModule>.Instance.GGameRule.SetGuidePlayerInfo();
                Singleton<GameModule>.Instance.GGameRule.InitPlayer();
                Singleton<GameModule>.Instance.GGameRule.SerGuidePlayerCash(2000000, 2000000);
                Singleton<UISystem>.Instance.GameUI.ShowPlayerUpIcon();
                // Level 3 starts at guide step 16.
                Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep = 16;
                Singleton<UISystem>.Instance.GameUI.ShowGuideUIByStep(Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep);
            }

            if (str == "NewGuideGameScene4")//第四关
            {
                Singleton<ChooseGameTypeModule>.Instance.MainGameModel = GameModel.GM_STAND_ALONE;
                Singleton<GameModule>.Instance.CurrentMap = "map_1_1";
                Singleton<GameModule>.Instance.DiscountNum = 10000;
                Singleton<GameModule>.Instance.IsGuide = true;
                Singleton<GameModule>.Instance.CurrentMapID = 1;

                MapInfo _mapInfo = Singleton<PVEDataManager>.Instance.LandConfigData.GetMapInfoByID(Singleton<GameModule>.Instance.CurrentMapID);
                Singleton<GameModule>.Instance.RollSpeed = _mapInfo.mMapdata.RollSpeed / 100f;
                Singleton<GameModule>.Instance.InitGame();
                Singleton<GameModule>.Instance.GGameRule.InitGameGuideCeilPrice();
                Singleton<UISystem>.Instance.ShowGameUI("GameUI");
                Singleton<GameModule>.Instance.GGameRule.SetGuidePlayerInfo();
                Singleton<GameModule>.Instance.GGameRule.InitPlayer();
                Singleton<GameModule>.Instance.GGameRule.SerGuidePlayerCash(2000000, 2000000);
                Singleton<UISystem>.Instance.GameUI.ShowPlayerUpIcon();
                // Level 4 starts at guide step 21.
                Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep = 21;
                Singleton<UISystem>.Instance.GameUI.ShowGuideUIByStep(Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep);
            }
            //第五关
            if (str == "NewGuideGameScene5")
            {
                Singleton<ChooseGameTypeModule>.Instance.MainGameModel = GameModel.GM_STAND_ALONE;
                Singleton<GameModule>.Instance.CurrentMap = "map_1_1";
                Singleton<GameModule>.Instance.DiscountNum = 10000;
                Singleton<GameModule>.Instance.IsGuide = true;
                Singleton<GameModule>.Instance.CurrentMapID = 1;

                MapInfo _mapInfo = Singleton<PVEDataManager>.Instance.LandConfigData.GetMapInfoByID(Singleton<GameModule>.Instance.CurrentMapID);
                Singleton<GameModule>.Instance.RollSpeed = _mapInfo.mMapdata.RollSpeed / 100f;
                Singleton<GameModule>.Instance.InitGame();
                Singleton<GameModule>.Instance.GGameRule.InitGameGuideCeilPrice();
                // Level 5 sets OlympicFactor to 2 after InitGame. It also uses SetGuidePlayerInfo1
                // instead of SetGuidePlayerInfo, and starts at guide step 26.
                Singleton<GameModule>.Instance.OlympicFactor = 2;
                Singleton<UISystem>.Instance.ShowGameUI("GameUI");
                Singleton<GameModule>.Instance.GGameRule.SetGuidePlayerInfo1();
                Singleton<GameModule>.Instance.GGameRule.InitPlayer();
                Singleton<GameModule>.Instance.GGameRule.SerGuidePlayerCash(2000000, 2000000);
                Singleton<UISystem>.Instance.GameUI.ShowPlayerUpIcon();
                Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep = 26;
                Singleton<UISystem>.Instance.GameUI.ShowGuideUIByStep(Singleton<LoadingModule>.Instance.NewGuidenetWork.GameGuideStep);
            }
            
            // This is reached for every scene name, including ones that no branch handled.
            Singleton<GameModule>.Instance.isInGame =true;
            // Each player in AllPlayers plays both the body idle and the info idle animation.
            foreach (PlayerController player in Singleton<GameModule>.Instance.GGameRule.AllPlayers)
            {
                player.PlayIdleAnimation();
                player.InfoPlayIdleAnimation();
            }
        }

        public override void Update()
        {
        }

        public override void Exit()
        {
            // After Exit, scene changes no longer reach this state, and isInGame reads false.
            MonoSingleton<SceneManager>.Instance.ChangeOver -= OnChangeSceneEnd;
            Singleton<GameModule>.Instance.isInGame = false;
        }
    }
}
