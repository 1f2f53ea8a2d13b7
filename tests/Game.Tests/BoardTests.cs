using System;
using System.Linq;
using Servers;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The board game (jobs.md §2, §3.L) as a user plays it: from the hall into a room, started as
    /// host (the server plays the free seat), the order card, rolls, landings and the end of the
    /// match. The server's timers run in real time, so the match is stepped at real time.
    /// </summary>
    [Collection("game")]
    public class BoardTests
    {
        readonly GameSession game;

        public BoardTests(GameSession game) { this.game = game; }

        Account Me { get { return TestServers.Host.Accounts.ByKey[game.Account]; } }

        Match MyMatch { get { return Me.Match; } }

        Seat MySeat { get { return MyMatch.SeatOf(Me.Id); } }

        /// <summary>Steps frames at real time until the condition holds or the time is up.</summary>
        bool WaitFor(Func<bool> condition, float seconds)
        {
            for (float t = 0; t < seconds; t += 0.2f)
            {
                if (condition()) return true;
                game.Player.Run(0.2f, true);
            }
            return condition();
        }

        bool Active(string path)
        {
            GameObject go = Host.Find(GameSession.Panel + path);
            return go != null && go.activeInHierarchy;
        }

        /// <summary>Hall → mode select → a level → "个人好友作战" → room → start; then the order card.</summary>
        void EnterMatch()
        {
            Assert.True(game.Click("HallUI/Friends/Button/Enter"));
            game.Run(2);
            Assert.Equal("ChooseGameTypeState", game.State);
            Assert.True(game.Click("ChooseGameTypeUI/GameDiffculty/LevelPanel/Normal"));
            Assert.True(game.Click("ChooseGameTypeUI/GameDiffculty/LevelPanel/ChooseGametype/IndividualGame"));
            Assert.True(WaitFor(() => game.IsOpen("RoomUI"), 5));
            Assert.True(game.Click("RoomUI/Button/Begin"));
            Assert.True(WaitFor(() => game.State == "GameState" && game.IsOpen("GameUI") && Active("GameUI/OrderCard/1"), 15));
            Assert.True(game.Click("GameUI/OrderCard/1"));
            Assert.True(WaitFor(() => MyMatch.Turns.Count == MyMatch.Seats.Count && MyMatch.Active != null, 15));
        }

        bool MyTurnToRoll()
        {
            return MyMatch != null && MyMatch.Active == MySeat && MyMatch.Waiting == "roll" && Active("GameUI/RollButton");
        }

        void Roll()
        {
            GameObject roll = Host.Find(GameSession.Panel + "GameUI/RollButton/Roll");
            roll.SendMessage("OnPress", true);
            game.Player.Run(0.3f, true);
            roll.SendMessage("OnPress", false);
        }

        [Fact(Skip = "after the result the client stays in GameState until the server returns it to its room (a room ActionNotify replayed by ChangeHallsceneOver); the servers stand-in does not send that yet, so the shared game would be left in the match")]
        public void AMatchFromTheRoomRollsMovesBuysALandAndEndsWithTheResult()
        {
            Host.Exceptions.Clear();
            EnterMatch();
            // two seats: this player and the one the server plays, with the level's starting cash
            Assert.Equal(2, MyMatch.Seats.Count);
            Assert.True(MySeat.Cash > 0);

            // job 87: on this player's turn the roll panel opens; holding and releasing the button rolls,
            // the pawn moves and the landing prompts what the cell offers (job 89: a free city to buy)
            Land city = null;
            for (int turn = 0; turn < 6 && city == null; turn++)
            {
                Assert.True(WaitFor(MyTurnToRoll, 40));
                int before = MySeat.Pos;
                Roll();
                Assert.True(WaitFor(() => MyMatch.Active != MySeat || MyMatch.Waiting == "act", 20));
                Land land = MyMatch.LandAt(MySeat.Pos);
                Assert.NotEqual(before, MySeat.Pos);
                if (land.Type == 2 && MyMatch.Lands.ContainsKey(land.Id) == false && WaitFor(() => Active("GameUI/CityTips/OccupyBuild"), 10))
                {
                    city = land;
                }
                else if (Active("GameUI/RevenueTips/RevenueTips")) game.Click("GameUI/RevenueTips/RevenueTips/Sure");
                else if (Active("GameUI/ParkTips/OccupyPark")) game.Click("GameUI/ParkTips/OccupyPark/Cancel");
                else if (Active("GameUI/CityTips/OccupyBuild")) game.Click("GameUI/CityTips/OccupyBuild/Cancel");
                else if (Active("GameUI/CityTips/LandMark")) game.Click("GameUI/CityTips/LandMark/Cancel");
            }
            Assert.NotNull(city);
            int cash = MySeat.Cash;
            Assert.Equal(city.Name, game.Label("GameUI/CityTips/OccupyBuild/CityName"));
            // the plot alone: its price from the map data is what the dialog asks and what the server takes
            UIToggle occupy = Host.Find(GameSession.Panel + "GameUI/CityTips/OccupyBuild/Toggles/Occupy").GetComponent<UIToggle>();
            if (!occupy.value) game.Click("GameUI/CityTips/OccupyBuild/Toggles/Occupy");
            foreach (string b in new[] { "Building1", "Building2", "Building3" })
            {
                if (Host.Find(GameSession.Panel + "GameUI/CityTips/OccupyBuild/Toggles/" + b).GetComponent<UIToggle>().value) game.Click("GameUI/CityTips/OccupyBuild/Toggles/" + b);
            }
            Assert.Equal(Singleton<UISystem>.Instance.GameUI.GetMoneyStr(city.Price[0]), game.Label("GameUI/CityTips/OccupyBuild/Sure/Price"));
            Assert.True(game.Click("GameUI/CityTips/OccupyBuild/Sure"));
            Assert.True(WaitFor(() => MyMatch.Lands.ContainsKey(city.Id), 10));
            Assert.Equal(MySeat, MyMatch.Lands[city.Id].Owner);
            Assert.Equal(cash - city.Price[0], MySeat.Cash);
            Assert.True(WaitFor(() => Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Me.Id).GamePlayerData.GetCash() == MySeat.Cash, 5));
            Assert.False(Active("GameUI/CityTips/OccupyBuild"));

            // job 107: the match is made to end with this bout; the result shows, and confirming it leaves the match
            Match match = MyMatch;
            match.MaxBout = match.Bout;
            Assert.True(WaitFor(() => match.Over && Singleton<GameModule>.Instance.GGameRule.notifyGameResult != null, 40));
            Assert.True(WaitFor(() => Active("GameUI/SettleMent/SettleMentSingle/Sure"), 10));
            Assert.True(game.Click("GameUI/SettleMent/SettleMentSingle/Sure"));
            if (WaitFor(() => Active("GameUI/SettleMent/PropStrength/Cancel"), 2)) game.Click("GameUI/SettleMent/PropStrength/Cancel");
            WaitFor(() => game.State == "ChooseGameTypeState", 6);
            Assert.Equal("ChooseGameTypeState", game.State + " " + string.Join(",", Singleton<UISystem>.Instance.OpeningUI));
            Assert.True(game.Click("ChooseGameTypeUI/Back1"));
            Assert.True(WaitFor(() => game.State == "HallState" && game.IsOpen("HallUI"), 5));
            Assert.Empty(Host.Exceptions);
        }
    }
}
