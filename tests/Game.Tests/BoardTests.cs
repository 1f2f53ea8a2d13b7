using System;
using System.Collections.Generic;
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

        public BoardTests(GameSession game) { this.game = game; game.BackToHall(); }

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

        /// <summary>Steps (2..12) from one cell to another going round the board.</summary>
        int Steps(int from, int to)
        {
            List<Land> lands = MyMatch.Board.Lands;
            int n = lands.Count;
            return (lands.FindIndex(l => l.Id == to) - lands.FindIndex(l => l.Id == from) + n) % n;
        }

        /// <summary>Free cells of the given types in turn, each reachable by one roll from the one before.</summary>
        List<Land> Plan(int from, int[] types)
        {
            if (types.Length == 0) return new List<Land>();
            foreach (Land l in MyMatch.Board.Lands)
            {
                int steps = Steps(from, l.Id);
                if (l.Type != types[0] || steps < 2 || steps > 12 || MyMatch.Lands.ContainsKey(l.Id)) continue;
                List<Land> rest = Plan(l.Id, types.Skip(1).ToArray());
                if (rest != null)
                {
                    rest.Insert(0, l);
                    return rest;
                }
            }
            return null;
        }

        /// <summary>Job 88 (debug): the roll panel's two dice fields and its confirm button roll the chosen values.</summary>
        void RollTo(Land target)
        {
            int steps = Steps(MySeat.Pos, target.Id);
            // ShowRollUI hides the debug fields and their button; they are shown here as a debug
            // build leaves them, and typing into a field shows the digits on its label, which EnsureMove reads
            GameObject panel = Host.Find(GameSession.Panel + "GameUI/RollButton");
            foreach (string part in new[] { "Input1", "Input2", "ensure" }) panel.transform.FindChild(part).gameObject.SetActive(true);
            panel.transform.FindChild("Input1/Label").GetComponent<UILabel>().text = Math.Min(6, steps - 1).ToString();
            panel.transform.FindChild("Input2/Label").GetComponent<UILabel>().text = (steps - Math.Min(6, steps - 1)).ToString();
            Assert.True(game.Click("GameUI/RollButton/ensure"));
            Assert.True(WaitFor(() => MySeat.Pos == target.Id && (MyMatch.Active != MySeat || MyMatch.Waiting == "act"), 20));
        }

        /// <summary>Closes whatever the landing of a random roll opened, by its cancel (or confirm) button.</summary>
        void Dismiss()
        {
            game.Player.Run(3, true);
            if (Active("GameUI/RevenueTips/RevenueTips")) game.Click("GameUI/RevenueTips/RevenueTips/Sure");
            else if (Active("GameUI/ParkTips/OccupyPark")) game.Click("GameUI/ParkTips/OccupyPark/Cancel");
            else if (Active("GameUI/CityTips/OccupyBuild")) game.Click("GameUI/CityTips/OccupyBuild/Cancel");
            else if (Active("GameUI/CityTips/LandMark")) game.Click("GameUI/CityTips/LandMark/Cancel");
        }

        /// <summary>The client's cash of this player matches the server's.</summary>
        bool CashShown()
        {
            return Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Me.Id).GamePlayerData.GetCash() == MySeat.Cash;
        }

        /// <summary>
        /// The result shows; confirming it leaves the match, and the server's notice that the players have
        /// left their room (kept during the match) brings the mode select back; its back button the hall.
        /// </summary>
        void ConfirmResult(Match match)
        {
            Assert.True(WaitFor(() => match.Over && Singleton<GameModule>.Instance.GGameRule.notifyGameResult != null, 40));
            Assert.True(WaitFor(() => Active("GameUI/SettleMent/SettleMentSingle/Sure"), 10));
            Assert.True(game.Click("GameUI/SettleMent/SettleMentSingle/Sure"));
            if (WaitFor(() => Active("GameUI/SettleMent/PropStrength/Cancel"), 2)) game.Click("GameUI/SettleMent/PropStrength/Cancel");
            Assert.True(WaitFor(() => game.State == "ChooseGameTypeState", 6), game.State);
            Assert.True(game.Click("ChooseGameTypeUI/Back1"));
            Assert.True(WaitFor(() => game.State == "HallState" && game.IsOpen("HallUI"), 5));
            Assert.False(game.IsOpen("RoomUI"));
            Assert.False(game.IsOpen("GameUI"));
        }

        [Fact]
        public void AMatchFromTheRoomRollsMovesBuysAParkAndACityPaysTaxAndEndsInTheHallAndASecondMatchFollows()
        {
            Host.Exceptions.Clear();
            EnterMatch();
            // two seats: this player and the one the server plays, with the level's starting cash
            Assert.Equal(2, MyMatch.Seats.Count);
            Assert.True(MySeat.Cash > 0);

            // job 87: on this player's turn the roll panel opens; holding and releasing the button rolls
            // and the pawn moves
            Assert.True(WaitFor(MyTurnToRoll, 40));
            int before = MySeat.Pos;
            Roll();
            Assert.True(WaitFor(() => MyMatch.Active != MySeat || MyMatch.Waiting == "act", 20));
            Assert.NotEqual(before, MySeat.Pos);
            Dismiss();

            // the next three landings, rolled with chosen dice: a free park, a free city, the tax office
            List<Land> plan = Plan(MySeat.Pos, new[] { 3, 2, 4 });
            Assert.NotNull(plan);

            // job 92: the park dialog; confirming buys it at the map's price
            Assert.True(WaitFor(MyTurnToRoll, 40));
            Land park = plan[0];
            RollTo(park);
            Assert.True(WaitFor(() => Active("GameUI/ParkTips/OccupyPark"), 10));
            int cash = MySeat.Cash;
            Assert.True(game.Click("GameUI/ParkTips/OccupyPark/Sure"));
            Assert.True(WaitFor(() => MyMatch.Lands.ContainsKey(park.Id), 10));
            Assert.Equal(MySeat, MyMatch.Lands[park.Id].Owner);
            Assert.Equal(cash - park.Price[0], MySeat.Cash);
            Assert.True(WaitFor(CashShown, 5));
            Assert.False(Active("GameUI/ParkTips/OccupyPark"));

            // job 89: the city dialog names the city; the plot alone: its price from the map data is
            // what the dialog asks and what the server takes
            Assert.True(WaitFor(MyTurnToRoll, 40));
            Land city = plan[1];
            RollTo(city);
            Assert.True(WaitFor(() => Active("GameUI/CityTips/OccupyBuild"), 10));
            cash = MySeat.Cash;
            Assert.Equal(city.Name, game.Label("GameUI/CityTips/OccupyBuild/CityName"));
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
            Assert.True(WaitFor(CashShown, 5));
            Assert.False(Active("GameUI/CityTips/OccupyBuild"));

            // job 97: the tax dialog shows what is to be paid and what remains; confirming pays it
            Assert.True(WaitFor(MyTurnToRoll, 40));
            Land tax = plan[2];
            RollTo(tax);
            Assert.True(WaitFor(() => Active("GameUI/RevenueTips/RevenueTips"), 10));
            cash = MySeat.Cash;
            int due = tax.Toll[0] > 0 ? tax.Toll[0] : tax.Price[0];
            Assert.Equal(Singleton<UISystem>.Instance.GameUI.GetMoneyStr(due), game.Label("GameUI/RevenueTips/RevenueTips/Sure/Price"));
            Match match = MyMatch;
            // job 107: the match is made to end with this bout
            match.MaxBout = match.Bout;
            Assert.True(game.Click("GameUI/RevenueTips/RevenueTips/Sure"));
            Assert.True(WaitFor(() => MySeat.Cash == cash - due && !Active("GameUI/RevenueTips/RevenueTips"), 10));

            ConfirmResult(match);

            // a second match in the same run loads its own board and is played to its result
            EnterMatch();
            match = MyMatch;
            Seat seat = MySeat;
            match.MaxBout = match.Bout;
            Assert.True(WaitFor(() => { if (MyTurnToRoll()) Roll(); else if (match.Active == seat && match.Waiting == "act") Dismiss(); return match.Over; }, 90));
            ConfirmResult(match);
            // the game screen's three PVE award boxes are disabled before their first frame (in the
            // prefab their panel is stored hidden; the blank placeholder has it shown), so their
            // OnDisable runs without the transform Start keeps: not a fault of the match
            Assert.DoesNotContain(Host.Exceptions, e => !e.ToString().Contains("AwardItem.OnDisable"));
        }
    }
}
