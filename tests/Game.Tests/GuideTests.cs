using System;
using System.Linq;
using System.IO;
using Servers;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The feature guides and the basic tutorial replayed from the settings.</summary>
    [Collection("game")]
    public class GuideTests
    {
        const int Welcome = (int)telnorix.proto.msg.GuideType.GT_WELCOME;
        readonly GameSession game;

        public GuideTests(GameSession game) { this.game = game; game.BackToHall(); }

        Account Me { get { return TestServers.Host.Accounts.ByKey[game.Account]; } }

        void OpenSettings()
        {
            Assert.True(game.Click("HallUI/Set"));
            game.RunUntil(() => Me.GuideSchedule[Welcome] == Singleton<MainPlayer>.Instance.Guide_schedule[Welcome], 5);
            game.Run(0.5f);
            Assert.True(game.IsOpen("SystemSettingsUI"));
        }

        void CloseSettings()
        {
            Assert.True(game.Click("SystemSettingsUI/Tite/CloseBtn"));
            game.Run(0.5f);
            Assert.False(game.IsOpen("SystemSettingsUI"));
        }

        static ShadeUI Shade { get { return Singleton<UISystem>.Instance.ShadeUI._ui; } }

        /// <summary>
        /// A player who has not seen the welcome guide: each visit to the settings sends the step reached,
        /// the server names the next, and the shade shows it — the greeting, the settings button, then the
        /// tutorial button; after the third step the settings open without a guide request.
        /// </summary>
        [Fact]
        public void TheWelcomeGuideGoesOneStepAtEachVisitToTheSettingsAndEndsAtTheTutorialButton()
        {
            uint server, client = Singleton<MainPlayer>.Instance.Guide_schedule[Welcome];
            lock (TestServers.Host.Sync)
            {
                server = Me.GuideSchedule[Welcome];
                Me.GuideSchedule[Welcome] = 0;
            }
            Singleton<MainPlayer>.Instance.Guide_schedule[Welcome] = 0;
            try
            {
                OpenSettings();
                Assert.Equal(1u, Me.GuideSchedule[Welcome]);
                Assert.Equal(1u, Singleton<MainPlayer>.Instance.Guide_schedule[Welcome]);
                Assert.True(game.IsOpen("ShadeUI"));
                Assert.StartsWith("尊敬的主人，欢迎来到大富翁的世界", game.Label("ShadeUI/Tips/Label"));
                CloseSettings();

                OpenSettings();
                Assert.Equal(2u, Me.GuideSchedule[Welcome]);
                Assert.True(Shade.SetShade.activeSelf);
                CloseSettings();

                OpenSettings();
                Assert.Equal(3u, Me.GuideSchedule[Welcome]);
                Assert.Equal(3u, Singleton<MainPlayer>.Instance.Guide_schedule[Welcome]);
                Assert.False(Shade.SetShade.activeSelf);
                Assert.True(Shade.Newgameguid.activeSelf);
                CloseSettings();

                OpenSettings();
                Assert.Equal(3u, Me.GuideSchedule[Welcome]);
                CloseSettings();
            }
            finally
            {
                lock (TestServers.Host.Sync) Me.GuideSchedule[Welcome] = server;
                Singleton<MainPlayer>.Instance.Guide_schedule[Welcome] = client;
                // the last step's shade stays over the hall until the tutorial is played (which ends only
                // at the tutorial's end): log out and sign in again to the bare hall
                game.BackToHall();
            }
        }
    }

    /// <summary>The item-card guide, in the game of the collection.</summary>
    [Collection("game")]
    public class ItemGuideTests
    {
        const int Item = (int)telnorix.proto.msg.GuideType.GT_ITEM;
        const string Root = "PropUI/PropUI/";
        readonly GameSession game;

        public ItemGuideTests(GameSession game) { this.game = game; game.BackToHall(); }

        Account Me { get { return TestServers.Host.Accounts.ByKey[game.Account]; } }

        uint Step { get { return Singleton<MainPlayer>.Instance.Guide_schedule[Item]; } }

        void Do(string path, uint step)
        {
            Assert.True(game.Click(path));
            Assert.True(game.RunUntil(() => Step == step, 5), "at step " + Step + " after " + path);
            game.Run(0.5f);
        }

        string Cell(ulong uuid)
        {
            int index = Singleton<MainPlayer>.Instance.propsInBag.FindIndex(p => p.uniqueID == uuid);
            return Root + "AllItems/UIStrech/Girl/Row" + (index / 4 + 1) + "/item" + (index % 4 + 1);
        }

        /// <summary>
        /// A player new to the item cards who takes the draw box's confirm at the gift step and the equip
        /// button at the choice step: each is done once and the guide goes on past it (the box and the
        /// equip button are not shown again); the gift pays the draw, whose first card, fed the four
        /// others, reaches the level 5 that the last tip names, and the guide ends in the hall.
        /// </summary>
        [Fact]
        public void TheItemGuideDrawsEquipsAndStrengthensOnceAndEndsInTheHall()
        {
            uint server, client = Step;
            lock (TestServers.Host.Sync)
            {
                server = Me.GuideSchedule[Item];
                Me.GuideSchedule[Item] = 0;
            }
            Singleton<MainPlayer>.Instance.Guide_schedule[Item] = 0;
            try
            {
                Do("HallUI/Showcase/Button/Prop", 1);
                Do("ShadeUI/Tips/BG", 2);
                game.Click(Root + "SwitchPanel/GetCard");
                game.Run(1);
                Do(Root + "CardTypePanel/GetPropCardItem1", 3);
                int gold = Me.Gold, cards = Me.Cards.Count;
                Do(Root + "CardTypePanel/GetPropCardItem1", 4);
                Assert.Equal("赠送您5000金币，以用于抽奖的花费！", game.Label("ShadeUI/Tips/Label"));
                Do("MessageTwochooseUI/Confirm", 6);
                Assert.False(game.IsOpen("MessageTwochooseUI"));
                ulong[] drawn = Me.Cards.Skip(cards).Select(c => c.uuid).ToArray();
                Assert.Equal(5, drawn.Length);
                Assert.Equal(gold, Me.Gold);

                Do("ShadeUI/Tips/BG", 7);
                Do(Root + "SwitchPanel/Prop", 8);
                int index = Singleton<MainPlayer>.Instance.propsInBag.FindIndex(p => !p.GetIsEquiped());
                game.Click(Root + "AllItems/UIStrech/Girl/Row" + (index / 4 + 1) + "/item" + (index % 4 + 1));
                game.Run(0.5f);
                Do(Root + "Prop/ShowToEquip/Button_Equip", 10);
                Assert.Null(UnityEngine.Host.Find(GameSession.Panel + Root + "Prop/ShowToEquip"));
                Assert.Equal("恭喜您已经学会了装备道具，下面我们来强化道具！", game.Label("ShadeUI/Tips/Label"));

                Do("ShadeUI/Tips/BG", 11);
                Do(Root + "SwitchPanel/Strengthen", 12);
                Do("ShadeUI/Tips/BG", 13);
                Do(Cell(drawn[0]), 14);
                Do("ShadeUI/Tips/BG", 15);
                for (int i = 1; i < 4; i++) game.Click(Cell(drawn[i]));
                Do(Cell(drawn[4]), 16);
                Do(Root + "StrengthenPanel/PropUI/Equippeditem/StrengthProp/Button_Strengthen", 17);
                Assert.StartsWith("道具道具被成功强化到了5级", game.Label("ShadeUI/Tips/Label"));
                Assert.Equal(5, Me.Cards.Single(c => drawn.Contains(c.uuid)).level);
                Do("ShadeUI/Tips/BG", 18);
                Assert.Equal(18u, Me.GuideSchedule[Item]);
                Assert.True(game.IsOpen("HallUI"));
                Assert.False(game.IsOpen("PropUI"));
            }
            finally
            {
                lock (TestServers.Host.Sync) Me.GuideSchedule[Item] = server;
                Singleton<MainPlayer>.Instance.Guide_schedule[Item] = client;
                game.BackToHall();
            }
        }
    }

    /// <summary>The tutorial board can only be left at its end, so each level runs in a Player of its own.</summary>
    public class TutorialTests
    {
        const string SignIn = "wait 7\nclick P/LogoUI/EnterBox\nwait 5\nclick P/LoginUI/ChooseModelUI/EnterGame\nwait 5\n";
        // The basic tutorial's tips up to its first roll. A tap that waits for the server's next step leaves it six
        // seconds (here and below): the client reads one message every two frames, so another test's board
        // settlement (25 mails at once) holds the step back by up to four.
        const string FirstRoll = "click P/GameUI/NewGuide/NewGuideTips1/bg\nclick P/GameUI/NewGuide/NewGuideTips1/bg\nwait 1\nclick P/GameUI/NewGuide/NewGuide/bg\nwait 6\n" +
            "click P/GameUI/NewGuide/NewGuide1Tips1/bg\nwait 1\nclick P/GameUI/NewGuide/NewGuide/bg\nwait 6\n" +
            "click P/GameUI/RollButton/GuidePressedTip/NextButton\npress P/GameUI/RollButton/Roll 0.35\nwait 14\n";

        static string[] Run(string script)
        {
            return StartTests.RunPlayer("tutor" + Guid.NewGuid().ToString("N").Substring(0, 8), Directory.CreateTempSubdirectory("player").FullName, SignIn + script + "screen\nquit\n");
        }

        [Fact]
        public void TheBasicTutorialFromTheSettingsOpensTheScriptedBoardAndGoesPastItsFirstRoll()
        {
            string[] screens = Run("click P/HallUI/Set\nwait 1\nclick P/SystemSettingsUI/NewbieGuide\nwait 6\nscreen\n" + FirstRoll);
            string screen = screens[screens.Length - 2];
            Assert.StartsWith("GameState", screen);
            // The client's scripted cash (2,000,000 against the rival's 100,000) on the tutorial's fixed map ...
            Assert.Contains("GameUI/PlayerMsg/PlayerMsg1/Msg/Cash: 200万", screen);
            Assert.Contains("GameUI/PlayerMsg/PlayerMsg3/Playername: AFU", screen);
            Assert.Contains("GameUI/PlayerMsg/PlayerMsg3/Msg/Cash: 10万", screen);
            // ... and the first step, which the server named in answer to the level guide request.
            Assert.Contains("GameUI/NewGuide/NewGuideTips1/Content: [ff0000]自己[-]的信息永远显示在[ff0000]右下角[-]。", screen);
            // Once the tip has shown how the bar fills and is closed, the button held for a third of the
            // bar throws the 6 the step wants: the pawn reaches
            // the city of cell 7 (深圳 on map 1), whose purchase the next step offers.
            screen = screens[screens.Length - 1];
            Assert.Contains("GameUI/DiceNum/DiceNum(Clone): 6", screen);
            Assert.Contains("GameUI/CityTips/OccupyBuild/CityName: 深圳", screen);
        }

        [Fact]
        public void TheSecondTutorialLevelStartsFromThePveList()
        {
            string[] screens = Run("click P/HallUI/Friends/Button/EnterPveGame\nwait 2\nclick P/PVEUI/ChooseMap/MapMode/NewbieGuideBtn\nwait 1\n" +
                "click P/PVEUI/NewbieGuideDiffculty/NewbieGuideitem/UIGrid/NewbieGuideLVItem(Clone)#2\nwait 4\n");
            string screen = screens[screens.Length - 1];
            Assert.StartsWith("GameState", screen);
            // the later levels give the rival the same 2,000,000 as the player
            Assert.Contains("GameUI/PlayerMsg/PlayerMsg3/Playername: AFU", screen);
            Assert.Contains("GameUI/PlayerMsg/PlayerMsg3/Msg/Cash: 200万", screen);
        }

        /// <summary>
        /// A new player's first level from the settings, played to its win: the settlement shows the level's
        /// XML/LevelGuide reward, which the account gets, and the next level is the one opened; played from the
        /// tutorial list, it pays what its settlement shows, and the list marks it passed.
        /// </summary>
        [Fact]
        public void TheFirstTutorialLevelsPlayedToTheirWinsPayTheirSettlementsAndOpenTheNext()
        {
            string account = "tutor" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string[] screens = StartTests.RunPlayer(account, Directory.CreateTempSubdirectory("player").FullName, SignIn +
                "screen\nclick P/HallUI/Set\nwait 1\nclick P/SystemSettingsUI/NewbieGuide\nwait 8\n" + FirstRoll +
                // build on 深圳, roll the 4 to the rival's city, take it over and raise a landmark that the rival's 10 lands on
                "click P/GameUI/CityTips/OccupyBuild/Sure\nwait 3\nclick P/GameUI/NewGuide/NewGuideTips2/bg\nwait 6\nclick P/GameUI/NewGuide/NewGuide/bg\nwait 6\n" +
                "press P/GameUI/RollButton/Roll 0.12\nwait 12\nclick P/GameUI/CityTips/ForceOccupy/Sure\nwait 3\nclick P/GameUI/NewGuide/NewGuide/bg\nwait 6\n" +
                "click P/GameUI/CityTips/LandMark/Sure\nwait 10\nclick P/GameUI/NewGuide/NewGuide/bg\nwait 1\nclick P/GameUI/SettleMent/WinEffShade\nwait 1\nscreen\n" +
                "click P/GameUI/SettleMent/SettleMentGuide/Sure\nwait 5\nscreen\n" +
                // level 2 from the list: a roll of 11 that the roll skill's tips follow, then the 6, 4 and 7 that buy three colours
                "click P/PVEUI/ChooseMap/MapMode/NewbieGuideBtn\nwait 1\nclick P/PVEUI/NewbieGuideDiffculty/NewbieGuideitem/UIGrid/NewbieGuideLVItem(Clone)#2\nwait 8\n" +
                "click P/GameUI/NewGuide/NewGuideTip3/bg\nwait 1\nclick P/GameUI/NewGuide/NewGuideTip4/bg\nwait 6\npress P/GameUI/RollButton/Roll 0.35\nwait 12\n" +
                "click P/GameUI/NewGuide/NewGuideRollSkillTips1/bg\nwait 1\nclick P/GameUI/NewGuide/NewGuideRollSkillTips2/bg\nwait 1\nclick P/GameUI/NewGuide/NewGuideRollSkillTips3/bg\nwait 1\n" +
                "press P/GameUI/RollButton/Roll 0.35\nwait 12\nclick P/GameUI/CityTips/OccupyBuild/Sure\nwait 4\nclick P/GameUI/NewGuide/NewGuide2Step12_1/bg\nwait 6\n" +
                "click P/GameUI/NewGuide/NewGuide/bg\nwait 3\npress P/GameUI/RollButton/Roll 0.12\nwait 12\nclick P/GameUI/CityTips/OccupyBuild/Sure\nwait 8\n" +
                "click P/GameUI/NewGuide/NewGuide/bg\nwait 3\npress P/GameUI/RollButton/Roll 0.5\nwait 12\nclick P/GameUI/CityTips/OccupyBuild/Sure\nwait 10\nscreen\n" +
                "click P/GameUI/SettleMent/SettleMentGuide/Sure\nwait 5\nclick P/PVEUI/ChooseMap/MapMode/NewbieGuideBtn\nwait 1\nscreen\nquit\n");
            Account a = TestServers.Host.Accounts.ByKey[account];
            Assert.StartsWith("HallState", screens[0]);
            Assert.Contains("Goldnumber: " + (a.Gold - 1000 - 3000).ToString("N0"), screens[0]);
            Assert.Contains("Diamondnumber: " + (a.Diamond - 5 - 5), screens[0]);
            // level 1's row: 1000 gold (factor 1) and 10 honour, the rival losing as much
            Assert.Contains("GameUI/SettleMent/SettleMentGuide/Player1/Gold: 1000", screens[1]);
            Assert.Contains("GameUI/SettleMent/SettleMentGuide/Player1/Honour: 10", screens[1]);
            Assert.Contains("GameUI/SettleMent/SettleMentGuide/Player2/Gold: -1000", screens[1]);
            // its confirm leaves the board with the reward in the top bar
            Assert.StartsWith("PVEChooseLevelState", screens[2]);
            Assert.Contains("Goldnumber: " + (a.Gold - 3000).ToString("N0"), screens[2]);
            Assert.Contains("Diamondnumber: " + (a.Diamond - 5), screens[2]);
            // level 2, the one opened, shows 1000 gold and 10 honour X3 and pays both so; the list
            // no longer shows its 5 diamonds, as it does not level 1's
            Assert.Contains("GameUI/SettleMent/SettleMentGuide/Player1/Gold: 1000", screens[3]);
            Assert.Contains("GameUI/SettleMent/SettleMentGuide/Player1/Honour: 10", screens[3]);
            Assert.Contains("GameUI/SettleMent/SettleMentGuide/Player1/HonourFactor/FactorNum: X3", screens[3]);
            Assert.Equal(10 + 30, a.Honour);
            Assert.Equal(15u, a.GuideSchedule[(int)telnorix.proto.msg.GuideType.GT_GAMEPLAY_REPEAT]);
            Assert.Equal(3, screens[4].Split("/_awardNumberLB: 5").Length - 1);
        }
    }
}
