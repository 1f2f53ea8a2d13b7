/*
 * Walks the PVE level select by clicking its buttons and compares what it shows with
 * PVEDataManager's tables, the guide config and the test server's Account. Every test enters from
 * the hall with EnterPve and returns with BackToHall, so the shared session ends where the next
 * test expects it. Tests that need a particular server state change Me inside the server's Sync
 * lock and restore it afterwards. StartFirstLevel plays into level 101, and the last two tests
 * follow a level through play or to its settlement.
 */
using System.Linq;
using Servers;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The PVE level select, a won level's reward boxes and the tutorial list of the guide.</summary>
    [Collection("game")]
    public class PveTests
    {
        const string Pve = "PVEUI/";
        readonly GameSession game;

        public PveTests(GameSession game) { this.game = game; game.BackToHall(); }

        /// <summary>
        /// The test server's record for the logged-in player.
        /// </summary>
        Account Me { get { return TestServers.Host.Accounts.ByKey[game.Account]; } }

        /// <summary>Hall → PVE select (a PVE guide step may show over it).</summary>
        void EnterPve()
        {
            Assert.True(game.Click("HallUI/Friends/Button/EnterPveGame"));
            game.Run(2);
            Assert.Equal("PVEChooseLevelState", game.State);
            Assert.True(game.IsOpen("PVEUI"));
        }

        /// <summary>Back to the hall with the select's back button.</summary>
        void BackToHall()
        {
            Assert.True(game.Click(Pve + "BackBtn"));
            game.Run(2);
            Assert.Equal("HallState", game.State);
            Assert.False(game.IsOpen("PVEUI"));
        }

        /// <summary>
        /// Level cards are the children of the Tollgateitem container, in table order, so index 0
        /// is the dungeon's first level.
        /// </summary>
        static GameObject Level(int index)
        {
            return Host.Find(GameSession.Panel + Pve + "ChooseDiffculty/Tollgateitem").transform.GetChild(index).gameObject;
        }

        static string StartButtonSprite()
        {
            return Host.Find(GameSession.Panel + Pve + "BeginGameBtn/tweenTarget").GetComponent<UISprite>().spriteName;
        }

        static bool StartButtonShown()
        {
            // Transform.FindChild reaches the button even while it is inactive, so its activeSelf
            // can be read in both states.
            return Host.Find(GameSession.Panel + "PVEUI").transform.FindChild("BeginGameBtn").gameObject.activeSelf;
        }

        [Fact]
        public void EachModeShowsTheFirstDungeonOfTheTablesAndTheHelpOpensAndCloses()
        {
            EnterPve();
            foreach (DungeonTypeEnum mode in new[] { DungeonTypeEnum.Normal, DungeonTypeEnum.Elite, DungeonTypeEnum.Activity })
            {
                // The normal mode's button is named Easy; the others use the enum name, for
                // example EliteModeBtn.
                Assert.True(game.Click(Pve + "ChooseMap/MapMode/" + (mode == DungeonTypeEnum.Normal ? "Easy" : mode.ToString()) + "ModeBtn"));
                game.Run(1);
                DungeonData dungeon = Singleton<PVEDataManager>.Instance.GetDefaultDungeon(mode);
                Assert.Equal(dungeon.name, game.Label(Pve + "ChooseMap/MapTite/MapName"));
                // Level names are collected from every cloned level card's name label and must
                // match the table's level list in order.
                string[] levels = game.Player.Labels().Where(l => l.Key.EndsWith("Tollgateitem(Clone)/mTollgateName")).Select(l => l.Value).ToArray();
                Assert.Equal(Singleton<PVEDataManager>.Instance.GetLevelListByDungeonID(dungeon.id).Select(l => l.name), levels);
            }
            // Normal mode is selected again so the select is left in its default mode.
            Assert.True(game.Click(Pve + "ChooseMap/MapMode/EasyModeBtn"));
            game.Run(1);

            Assert.True(game.Click(Pve + "HelpBtn"));
            game.Run(1);
            Assert.True(game.IsOpen("PVEHelp"));
            Assert.True(game.Click("PVEHelp/CloseBtn"));
            game.Run(1);
            Assert.False(game.IsOpen("PVEHelp"));
            BackToHall();
        }

        [Fact]
        public void ALevelIsPlayableOnlyWhenItsEarlierLevelIsPassed()
        {
            EnterPve();
            LevelData first = Level(0).GetComponent<PveItem>().Data;
            LevelData second = Level(1).GetComponent<PveItem>().Data;
            // pre_id 0 marks a level with no prerequisite, and the second level requires the
            // first.
            Assert.Equal(0, first.pre_id);
            Assert.Equal(first.id, second.pre_id);
            // The first level must not be cleared yet, or the second would already be unlocked.
            Assert.DoesNotContain((uint)first.id, Singleton<MainPlayer>.Instance.mClearanceList);

            // SendMessage calls the card's OnClick handler directly, selecting the level without a
            // tap.
            Level(1).SendMessage("OnClick");
            game.Run(0.2f);
            // A locked level gets the grey start button and no stamina cost label.
            Assert.Equal("buttonlowgrey", StartButtonSprite());
            Assert.Null(game.Label(Pve + "BeginGameBtn/decHP"));

            Level(0).SendMessage("OnClick");
            game.Run(0.2f);
            Assert.Equal("buttonlowgreen", StartButtonSprite());
            // An open level shows its HP cost as a negative number next to the button.
            Assert.Equal("-" + first.GetCostByType(CostTypeEnum.HP), game.Label(Pve + "BeginGameBtn/decHP"));
            BackToHall();
        }

        [Fact]
        public void ALockedLevelsStartButtonTakesNoTap()
        {
            EnterPve();
            Assert.True(game.Click(Pve + "ChooseDiffculty/Tollgateitem/Tollgateitem(Clone)#2"));
            game.Run(0.2f);
            int hp = Me.Hp;
            // The click is refused before reaching the button, and Answer gives the reason.
            Assert.False(game.Click(Pve + "BeginGameBtn"));
            Assert.Equal("refused: its collider is disabled", game.Player.Answer);
            game.Run(1);
            Assert.Equal("PVEChooseLevelState", game.State);
            // Unchanged HP on the server shows that no level was started.
            Assert.Equal(hp, Me.Hp);
            BackToHall();
        }

        [Fact]
        public void StartingALevelWithoutTheStaminaItCostsShowsTheServersHintAndStaysOnTheSelect()
        {
            EnterPve();
            Level(0).SendMessage("OnClick");
            game.Run(0.2f);
            int hp;
            // HP is changed under the server's Sync lock, so the change does not race the server's
            // own handling of the account.
            lock (TestServers.Host.Sync)
            {
                hp = Me.Hp;
                Me.Hp = 0;
            }
            try
            {
                Assert.True(game.Click(Pve + "BeginGameBtn"));
                game.Run(1);
                Assert.Equal("体力不足", MonoSingleton<HintManager>.Instance.GetHintStr());
                Assert.Equal("PVEChooseLevelState", game.State);
                Assert.Equal(0, Me.Hp);
            }
            finally
            {
                // The saved HP is restored even if an assert failed.
                lock (TestServers.Host.Sync) Me.Hp = hp;
            }
            BackToHall();
        }

        [Fact]
        public void TheTutorialListShowsTheFiveTutorialLevelsAndTheNormalModeComesBack()
        {
            EnterPve();
            Assert.True(game.Click(Pve + "ChooseMap/MapMode/NewbieGuideBtn"));
            game.Run(1);
            Assert.Equal("新手教学", game.Label(Pve + "ChooseMap/MapTite/MapName"));
            Transform grid = Host.Find(GameSession.Panel + Pve + "NewbieGuideDiffculty/NewbieGuideitem/UIGrid").transform;
            Assert.True(grid.gameObject.activeInHierarchy);
            // The tutorial grid holds one entry per level in the guide config.
            Assert.Equal(MonoSingleton<Boot>.Instance.LevelGuideConfigData.levelGuideList.Count, grid.childCount);
            // The tutorial list has no start button; switching back to normal mode must bring it
            // back.
            Assert.False(StartButtonShown());

            Assert.True(game.Click(Pve + "ChooseMap/MapMode/EasyModeBtn"));
            game.Run(1);
            Assert.Equal(Singleton<PVEDataManager>.Instance.GetDefaultDungeon(DungeonTypeEnum.Normal).name, game.Label(Pve + "ChooseMap/MapTite/MapName"));
            Assert.True(StartButtonShown());
            BackToHall();
        }

        static bool OrderCard()
        {
            GameObject card = Host.Find(GameSession.Panel + "GameUI/OrderCard/1");
            // A card missing or hidden in the hierarchy counts as not shown.
            return card != null && card.activeInHierarchy;
        }

        /// <summary>Level 101 started from the select, its order card taken.</summary>
        void StartFirstLevel()
        {
            EnterPve();
            Level(0).SendMessage("OnClick");
            game.Run(0.2f);
            Assert.True(game.Click(Pve + "BeginGameBtn"));
            // Loading ends in GameState with GameUI open and either the order card shown or the
            // pass conditions already received. The wait gives up after a limit of 60 and reports
            // the state it reached.
            Assert.True(game.RunUntil(() => game.State == "GameState" && game.IsOpen("GameUI") && (OrderCard() || Singleton<GameModule>.Instance.GGameRule.levelPassCondition != null), 60), game.State);
            if (OrderCard()) game.Click("GameUI/OrderCard/1");
        }

        [Fact]
        public void ALevelShowsItsPassConditionsDuringPlay()
        {
            // level 101 names two conditions; during play the server tells how each stands and the panel lists them
            StartFirstLevel();
            Assert.True(game.RunUntil(() => Singleton<GameModule>.Instance.GGameRule.levelPassCondition != null, 30));
            Assert.True(game.Click("GameUI/PVE/PVEPassConditionsButton"));
            game.Run(0.5f);
            GameUI ui = Singleton<UISystem>.Instance.GameUI._ui;
            Assert.True(ui.PVEPassConditionsObj.activeInHierarchy);
            Assert.Equal(new[] { "拥有地产3个", "资产达到250万" }, ui.PVEPassConditionItems.Where(i => i.gameObject.activeSelf).Select(i => i.conditionlabel.text).ToArray());
            // At the start of play none of the listed conditions is marked finished.
            Assert.All(ui.PVEPassConditionItems.Where(i => i.gameObject.activeSelf), i => Assert.False(i.isFinish));
            Assert.True(game.Click("GameUI/PVE/PVEPassConditions/CloseButton"));
            // the level is left by its quit button
            Assert.True(game.Click("GameUI/SingleModeQuit/SingleModeQuitButton"));
            Assert.True(game.Click("GameUI/SingleModeQuit/SingleModeQuitChooseTips/Yes"));
            Assert.True(game.RunUntil(() => game.State == "PVEChooseLevelState", 20), game.State);
            BackToHall();
        }

        [Fact]
        public void AWonLevelsSettlementOffersThreeBoxesOfWhichTheRandomPickOpensOne()
        {
            // the level ends after this turn with this player (played by the server) the richest
            Host.Exceptions.Clear();
            MainPlayer player = Singleton<MainPlayer>.Instance;
            // Bag cards and avatars are counted together, because the prize may be either.
            int held = player.propsInBag.Count + player.MyAvtar.Count;
            StartFirstLevel();
            Assert.True(game.RunUntil(() => Me.Match != null && Me.Match.Active != null, 30));
            lock (TestServers.Host.Sync)
            {
                // With MaxBout 0 and this seat holding the most cash, the level ends after the
                // current turn, and the player is the winner.
                Me.Match.MaxBout = 0;
                Me.Match.SeatOf(Me.Id).Cash = 100000000;
            }
            Assert.True(game.Click("GameUI/PlayerMsg/PlayerMsg1/PlayerIcon"));
            // The player's info panel is opened and auto play is turned on, so the rest of the
            // level runs without clicks.
            Assert.True(game.Click("GameUI/SeeInformation/Showcase11/PlayerMessage/SetAuto"));
            // the conditions as they ended, then the settlement
            Assert.True(game.RunUntil(() => Singleton<GameModule>.Instance.GGameRule.notifyLevelGameResult != null && Host.Find(GameSession.Panel + "GameUI/PVE/PVEPassConditions/CloseButton") != null, 60));
            Assert.True(game.Click("GameUI/PVE/PVEPassConditions/CloseButton"));
            Assert.True(game.Click("GameUI/SettleMent/PVESettlement/PVESettlementSureButton"));
            game.Run(0.5f);
            Assert.True(game.Click("GameUI/PVE/PVEPassAwards/RandomButton"));
            // the picked box shakes open and its item fades in; then the close button shows
            AwardItem opened = Singleton<UISystem>.Instance.GameUI._ui.PVEAwardItems.Single(i => i.selected);
            // The box counts as open once its item texture is more than half visible and the close
            // button exists.
            Assert.True(game.RunUntil(() => opened.item_Tex.color.a > 0.5f && Host.Find(GameSession.Panel + "GameUI/PVE/PVEPassAwards/CloseButton") != null, 6));
            Assert.True(game.Click("GameUI/PVE/PVEPassAwards/CloseButton"));
            Assert.True(game.RunUntil(() => game.State == "PVEChooseLevelState", 20), game.State);
            BackToHall();
            // The host's exception list was cleared at the start, so any entry here was raised
            // during this level.
            Assert.Empty(Host.Exceptions);
            // the card or avatar won comes to the bag or the wardrobe
            Assert.Equal(held + 1, player.propsInBag.Count + player.MyAvtar.Count);
        }
    }
}
