using System;
using System.IO;
using Servers;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The feature guides (job 117) and the basic tutorial replayed from the settings (jobs 115-116).</summary>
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

    /// <summary>The tutorial board can only be left at its end, so each level runs in a Player of its own.</summary>
    public class TutorialTests
    {
        const string SignIn = "wait 7\nclick P/LogoUI/EnterBox\nwait 5\nclick P/LoginUI/ChooseModelUI/EnterGame\nwait 5\n";

        static string[] Run(string script)
        {
            return StartTests.RunPlayer("tutor" + Guid.NewGuid().ToString("N").Substring(0, 8), Directory.CreateTempSubdirectory("player").FullName, SignIn + script + "screen\nquit\n");
        }

        [Fact]
        public void TheBasicTutorialFromTheSettingsOpensTheScriptedBoardAndGoesPastItsFirstRoll()
        {
            string[] screens = Run("click P/HallUI/Set\nwait 1\nclick P/SystemSettingsUI/NewbieGuide\nwait 4\nscreen\n" +
                "click P/GameUI/NewGuide/NewGuideTips1/bg\nclick P/GameUI/NewGuide/NewGuideTips1/bg\nwait 1\nclick P/GameUI/NewGuide/NewGuide/bg\nwait 2\n" +
                "click P/GameUI/NewGuide/NewGuide1Tips1/bg\nwait 1\nclick P/GameUI/NewGuide/NewGuide/bg\nwait 3\n" +
                "click P/GameUI/RollButton/GuidePressedTip/NextButton\npress P/GameUI/RollButton/Roll 0.35\nwait 10\n");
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
    }
}
