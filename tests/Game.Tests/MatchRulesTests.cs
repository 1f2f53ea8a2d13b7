using System;
using System.Collections.Generic;
using System.Linq;
using Servers;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The rules of a match (jobs.md §2, §3.L) as a user meets them in one multiplayer match: looking at a
    /// player and asking them as a friend, auto-play on and off, prison and the escape by money, a toll
    /// paid and the city taken from its owner, and the cash shortage ending in bankruptcy and leaving the
    /// match with the penalty shown. The server's waits are shortened; its timers and the pawns' walks
    /// run in real time.
    /// </summary>
    [Collection("game")]
    public class MatchRulesTests
    {
        readonly GameSession game;

        public MatchRulesTests(GameSession game) { this.game = game; }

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
            Assert.True(WaitFor(() => MySeat.Pos == target.Id && (MyMatch.Active != MySeat || MyMatch.Waiting != "move"), 20));
        }

        /// <summary>Closes whatever the landing of a random roll opened, by its cancel (or confirm) button.</summary>
        void Dismiss()
        {
            game.Player.Run(3, true);
            if (Active("GameUI/RevenueTips/RevenueTips")) game.Click("GameUI/RevenueTips/RevenueTips/Sure");
            else if (Active("GameUI/ParkTips/OccupyPark")) game.Click("GameUI/ParkTips/OccupyPark/Cancel");
            else if (Active("GameUI/CityTips/OccupyBuild")) game.Click("GameUI/CityTips/OccupyBuild/Cancel");
            else if (Active("GameUI/CityTips/LandMark")) game.Click("GameUI/CityTips/LandMark/Cancel");
            else if (Active("GameUI/CityTips/ForceOccupy")) game.Click("GameUI/CityTips/ForceOccupy/Cancel");
        }

        /// <summary>The client's cash of this player matches the server's.</summary>
        bool CashShown()
        {
            return Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Me.Id).GamePlayerData.GetCash() == MySeat.Cash;
        }

        /// <summary>A cell 2..12 steps on that holds, or null.</summary>
        Land Reachable(Func<Land, bool> which)
        {
            return MyMatch.Board.Lands.FirstOrDefault(l => Steps(MySeat.Pos, l.Id) >= 2 && Steps(MySeat.Pos, l.Id) <= 12 && which(l));
        }

        /// <summary>A cell that offers nothing here (chance, olympics, mini-game; the airport keeps the client from rolling the next turn).</summary>
        bool Quiet(Land l)
        {
            return l.Type == 7 || l.Type == 8 || l.Type == 9;
        }

        bool BotCity(Land l)
        {
            return l.Type == 2 && MyMatch.Lands.ContainsKey(l.Id) && MyMatch.Lands[l.Id].Owner != MySeat && !MyMatch.Lands[l.Id].Levels.Contains(4);
        }

        /// <summary>On this player's turns, rolls onto quiet cells until a city of the other seat is in reach; returns it.</summary>
        Land ToBotCityInReach()
        {
            for (int turn = 0; turn < 12; turn++)
            {
                Assert.True(WaitFor(() => MyTurnToRoll() || Active("GameUI/PrisonTips/PrisonControl"), 40), MyMatch == null ? "no match" : (MyMatch.Active == MySeat) + " " + MyMatch.Waiting + " pos " + MySeat.Pos + " type " + MyMatch.LandAt(MySeat.Pos).Type + " over " + MyMatch.Over + " jailed " + MySeat.Jailed + " " + string.Join(",", game.Player.Labels().Where(l => l.Key.Contains("GameUI/") && !l.Key.Contains("PlayerMsg")).Select(l => l.Key.Substring(GameSession.Panel.Length))) + string.Join(";", Host.Exceptions.Select(e => e.Message)));
                if (Active("GameUI/PrisonTips/PrisonControl"))
                {
                    // back in prison by a random roll: out the same way
                    game.Click("GameUI/PrisonTips/PrisonControl/EscapeByMoney");
                    Assert.True(WaitFor(() => !MySeat.Jailed && MyMatch.Waiting != "move", 20));
                    Dismiss();
                    continue;
                }
                Land city = Reachable(BotCity);
                if (city != null) return city;
                RollTo(Reachable(Quiet));
                Dismiss();
            }
            return null;
        }

        [Fact]
        public void InAMatchAPlayerIsSeenAutoPlayedJailedPaysTollTakesACityGoesBankruptAndLeaves()
        {
            Host.Exceptions.Clear();
            ServerHost server = TestServers.Host;
            server.MatchWaitScale = 0.5;
            try
            {
                EnterMatch();
                Seat other = MyMatch.Seats.First(s => s != MySeat);

                // job 106: the other player's icon shows who it is; adding them as a friend asks the platform
                PlayerController them = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(other.A.Id);
                int ui = them.GamePlayerData.GameUIPosition;
                Assert.True(game.Click("GameUI/PlayerMsg/PlayerMsg" + ui + "/PlayerIcon"));
                game.Player.Run(0.5f, true);
                Assert.True(Active("GameUI/SeeInformation"));
                Assert.Equal(other.A.Name, game.Label("GameUI/SeeInformation/Showcase11/PlayerMessage/Name"));
                Assert.True(game.Click("GameUI/SeeInformation/Showcase11/PlayerMessage/AddFriend"));
                game.Player.Run(0.5f, true);
                Assert.True(Active("GameUI/SeeInformation/AddFriendTips"));
                Assert.Contains(other.A.Name, game.Label("GameUI/SeeInformation/AddFriendTips/Label"));
                Assert.True(game.Click("GameUI/SeeInformation/AddFriendTips/Confirm"));
                game.Player.Run(1, true);
                Assert.False(Active("GameUI/SeeInformation/AddFriendTips"));
                Assert.True(game.Click("GameUI/SeeInformation/Showcase11/background1"));
                game.Player.Run(0.5f, true);
                Assert.False(Active("GameUI/SeeInformation"));

                // job 104: auto-play from this player's own card: the server plays the turn; the
                // auto button turns it off again
                PlayerController me = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Me.Id);
                Assert.True(game.Click("GameUI/PlayerMsg/PlayerMsg" + me.GamePlayerData.GameUIPosition + "/PlayerIcon"));
                game.Player.Run(0.5f, true);
                Assert.True(game.Click("GameUI/SeeInformation/Showcase11/PlayerMessage/SetAuto"));
                Assert.True(WaitFor(() => MySeat.Auto && me.GamePlayerData.IsAuto && Active("GameUI/Auto"), 5));
                int bout = MyMatch.Bout;
                Assert.True(WaitFor(() => MyMatch.Active == MySeat && MyMatch.Waiting == "move", 40));
                Assert.True(game.Click("GameUI/Auto/Auto"));
                Assert.True(WaitFor(() => !MySeat.Auto && !me.GamePlayerData.IsAuto && !Active("GameUI/Auto"), 5));
                Dismiss();

                // job 93: the prison holds this player for a turn; the next turn offers the ways out,
                // and the money way pays the prison's price (a tenth of the starting cash) and moves on
                Assert.True(WaitFor(MyTurnToRoll, 40));
                Land prison = MyMatch.Board.Lands.First(l => l.Type == 6);
                while (Steps(MySeat.Pos, prison.Id) > 12 || Steps(MySeat.Pos, prison.Id) < 2)
                {
                    RollTo(Reachable(l => Quiet(l) && Steps(l.Id, prison.Id) >= 2 && Steps(MySeat.Pos, l.Id) > 1) ?? Reachable(Quiet));
                    Dismiss();
                    Assert.True(WaitFor(MyTurnToRoll, 40));
                }
                RollTo(prison);
                Assert.True(WaitFor(() => MySeat.Jailed && me.IsInPrison, 10));
                Assert.True(WaitFor(() => MyMatch.Active != MySeat, 10));
                Assert.True(WaitFor(() => Active("GameUI/PrisonTips/PrisonControl"), 40));
                Assert.False(Active("GameUI/RollButton"));
                int price = MyMatch.InitCash / 10;
                Assert.Equal(Singleton<UISystem>.Instance.GameUI.GetMoneyStr(price), game.Label("GameUI/PrisonTips/PrisonControl/EscapeByMoney/Child/TotlePrice"));
                int cash = MySeat.Cash;
                Assert.True(game.Click("GameUI/PrisonTips/PrisonControl/EscapeByMoney"));
                Assert.True(WaitFor(() => !MySeat.Jailed && !me.IsInPrison && MySeat.Pos != prison.Id, 10));
                Assert.True(WaitFor(() => MyMatch.Active != MySeat || MyMatch.Waiting != "move", 20));
                Assert.True(MySeat.Cash <= cash - price);
                Assert.False(Active("GameUI/PrisonTips/PrisonControl"));
                Dismiss();

                // job 98, 91: on a city of the other player the toll goes to its owner; then the city
                // is offered at twice what its buildings cost and taken
                Land city = ToBotCityInReach();
                Assert.NotNull(city);
                LandOwner owned = MyMatch.Lands[city.Id];
                int toll = city.Toll[owned.Levels.Max()];
                int offer = 2 * owned.Levels.Sum(lv => city.Price[lv]);
                cash = MySeat.Cash;
                int theirs = other.Cash;
                RollTo(city);
                Assert.True(WaitFor(() => Active("GameUI/CityTips/ForceOccupy"), 15));
                Assert.Equal(cash - toll, MySeat.Cash);
                Assert.Equal(theirs + toll, other.Cash);
                Assert.True(WaitFor(CashShown, 5));
                Assert.Equal(Singleton<UISystem>.Instance.GameUI.GetMoneyStr(offer), game.Label("GameUI/CityTips/ForceOccupy/Sure/Price"));
                Assert.True(game.Click("GameUI/CityTips/ForceOccupy/Sure"));
                Assert.True(WaitFor(() => MyMatch.Lands[city.Id].Owner == MySeat, 10));
                Assert.Equal(cash - toll - offer, MySeat.Cash);
                Assert.True(WaitFor(() => MyMatch.Active != MySeat, 15));
                Assert.False(Active("GameUI/CityTips/ForceOccupy"));

                // job 101: short of cash for a toll the shortage dialog opens; going bankrupt hands
                // over what is left and gives up the lands; with one seat left the match ends with
                // the result, and confirming it brings the mode select back
                city = ToBotCityInReach();
                Assert.NotNull(city);
                Match match = MyMatch;
                Seat mine = MySeat;
                // the player has spent all but a little
                mine.Cash = 1;
                RollTo(city);
                Assert.True(WaitFor(() => Active("GameUI/BankruptTips/BankruptTips"), 15));
                Assert.True(game.Click("GameUI/BankruptTips/BankruptTips/PC"));
                Assert.True(WaitFor(() => mine.Bankrupt && me.GamePlayerData.IsBankrupt, 10));
                Assert.DoesNotContain(match.Lands.Values, l => l.Owner == mine);
                Assert.False(Active("GameUI/BankruptTips/BankruptTips"));
                Assert.True(WaitFor(() => match.Over && Singleton<GameModule>.Instance.GGameRule.notifyGameResult != null, 20));
                Assert.True(WaitFor(() => Active("GameUI/SettleMent/SettleMentSingle/Sure"), 10));
                Assert.True(game.Click("GameUI/SettleMent/SettleMentSingle/Sure"));
                if (WaitFor(() => Active("GameUI/SettleMent/PropStrength/Cancel"), 2)) game.Click("GameUI/SettleMent/PropStrength/Cancel");
                Assert.True(WaitFor(() => game.State == "ChooseGameTypeState", 6), game.State);
                Assert.True(game.Click("ChooseGameTypeUI/Back1"));
                Assert.True(WaitFor(() => game.State == "HallState" && game.IsOpen("HallUI"), 5));
                Assert.False(game.IsOpen("GameUI"));
                Assert.True(!Host.Exceptions.Any(e => !e.ToString().Contains("AwardItem.OnDisable")), string.Join("\n", Host.Exceptions.Select(e => e.ToString())));
            }
            finally
            {
                server.MatchWaitScale = 1;
            }
        }
    }
}
