using System;
using System.Collections.Generic;
using System.Linq;
using Servers;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The board game as a user plays it: from the hall into a room, started as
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

        /// <summary>This player's panel on the board.</summary>
        string MyPanel { get { return "GameUI/PlayerMsg/PlayerMsg" + Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Me.Id).GamePlayerData.GameUIPosition; } }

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

        /// <summary>Hall → mode select → a level → "个人好友作战" (or the team game) → room → start; then the order card, unless it is left to take.</summary>
        void EnterMatch(string type = "IndividualGame", bool takeCard = true)
        {
            // dice or cards an earlier test queued and did not use
            TestServers.Host.Dice.Clear();
            TestServers.Host.Chances.Clear();
            Assert.True(game.Click("HallUI/Friends/Button/Enter"));
            game.Run(2);
            Assert.Equal("ChooseGameTypeState", game.State);
            Assert.True(game.Click("ChooseGameTypeUI/GameDiffculty/LevelPanel/Normal"));
            Assert.True(game.Click("ChooseGameTypeUI/GameDiffculty/LevelPanel/ChooseGametype/" + type));
            Assert.True(WaitFor(() => game.IsOpen("RoomUI"), 5));
            // a lone host's start button, once the room has drawn it
            game.Run(1);
            Assert.True(game.Click("RoomUI/Button/Begin"));
            Assert.True(WaitFor(() => game.State == "GameState" && game.IsOpen("GameUI") && Active("GameUI/OrderCard/1"), 15));
            if (!takeCard) return;
            Assert.True(game.Click("GameUI/OrderCard/1"));
            Assert.True(WaitFor(() => MyMatch.Turns.Count == MyMatch.Seats.Count && MyMatch.Active != null, 15));
        }

        bool MyTurnToRoll()
        {
            return MyMatch != null && MyMatch.Active == MySeat && MyMatch.Waiting == "roll" && Active("GameUI/RollButton");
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

        /// <summary>The roll panel's two dice fields and its confirm button roll the chosen values.</summary>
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

        /// <summary>Rolls with the roll button, the servers' dice set to bring this player to the target, and waits for the landing.</summary>
        void RollDiceTo(Land target)
        {
            Assert.True(WaitFor(MyTurnToRoll, 60));
            int steps = Steps(MySeat.Pos, target.Id);
            Assert.InRange(steps, 2, 12);
            TestServers.Host.Dice.Enqueue(new[] { Math.Min(6, steps - 1), steps - Math.Min(6, steps - 1) });
            Assert.True(game.Player.Press(GameSession.Panel + "GameUI/RollButton/Roll", 0.3f, true));
            Assert.True(WaitFor(() => MySeat.Pos == target.Id && MyMatch.Waiting != "move", 20));
        }

        Land Cell(int type)
        {
            return MyMatch.Board.Lands.First(l => l.Type == type);
        }

        T Action<T>(int cell) where T : class
        {
            return Singleton<GameModule>.Instance.GMap.GetCeil(cell).Action as T;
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

        [Fact]
        public void AMatchFromTheRoomRollsMovesBuysAParkAndACityPaysTaxAndEndsInTheHall()
        {
            Host.Exceptions.Clear();
            int fighting = int.Parse(game.Label("HallUI/Showcase/fightingnum"));
            EnterMatch();
            // two seats: this player and the one the server plays, with the level's starting cash
            Assert.Equal(2, MyMatch.Seats.Count);
            Assert.True(MySeat.Cash > 0);

            // on this player's turn the roll panel opens; holding and releasing the button rolls
            // and the pawn moves
            Assert.True(WaitFor(MyTurnToRoll, 40));
            int before = MySeat.Pos;
            // the servers' dice setting: a park four cells on
            TestServers.Host.Dice.Enqueue(new[] { 2, 2 });
            Assert.True(game.Player.Press(GameSession.Panel + "GameUI/RollButton/Roll", 0.3f, true));
            Assert.True(WaitFor(() => MyMatch.Active != MySeat || MyMatch.Waiting == "act", 20));
            Assert.NotEqual(before, MySeat.Pos);
            Dismiss();

            // a touch on a city's cell shows its introduction
            Land town = MyMatch.Board.Lands.First(l => l.Type == 2);
            Assert.True(game.Player.Touch("Ceils/" + town.Id));
            game.Player.Run(0.5f, true);
            Assert.Equal(town.Name, game.Label("GameUI/CeilIntroduce/CityIntroduce/CityName"));

            // the next three landings, rolled with chosen dice: a free park, a free city, the tax office,
            // each planned on this player's turn (the server's seat buys what it lands on)
            // the park dialog; confirming buys it at the map's price
            Assert.True(WaitFor(MyTurnToRoll, 40));
            Land park = Plan(MySeat.Pos, new[] { 3, 2, 4 })[0];
            RollTo(park);
            Assert.True(WaitFor(() => Active("GameUI/ParkTips/OccupyPark"), 10));
            int cash = MySeat.Cash;
            Assert.True(game.Click("GameUI/ParkTips/OccupyPark/Sure"));
            Assert.True(WaitFor(() => MyMatch.Lands.ContainsKey(park.Id), 10));
            Assert.Equal(MySeat, MyMatch.Lands[park.Id].Owner);
            Assert.Equal(cash - park.Price[0], MySeat.Cash);
            Assert.True(WaitFor(CashShown, 5));
            Assert.False(Active("GameUI/ParkTips/OccupyPark"));
            // the change counted on its own panel, the player's panel is back with the new cash
            string panel = MyPanel;
            Assert.True(WaitFor(() => Active(panel + "/Msg") && !Active(panel + "/MoneyChange") && game.Label(panel + "/Msg/Cash") == CommonFunction.CutNumber(MySeat.Cash), 10));

            // the city dialog names the city; the plot alone: its price from the map data is
            // what the dialog asks and what the server takes
            Assert.True(WaitFor(MyTurnToRoll, 40));
            Land city = Plan(MySeat.Pos, new[] { 2, 4 })[0];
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

            // the tax dialog shows what is to be paid and what remains; confirming pays it
            Assert.True(WaitFor(MyTurnToRoll, 40));
            Land tax = Plan(MySeat.Pos, new[] { 4 })[0];
            RollTo(tax);
            Assert.True(WaitFor(() => Active("GameUI/RevenueTips/RevenueTips"), 10));
            cash = MySeat.Cash;
            int due = tax.Toll[0] > 0 ? tax.Toll[0] : tax.Price[0];
            Assert.Equal(Singleton<UISystem>.Instance.GameUI.GetMoneyStr(due), game.Label("GameUI/RevenueTips/RevenueTips/Sure/Price"));
            Match match = MyMatch;
            // the match is made to end with this bout; its exp (put just short of
            // the next level) raises the level, and its honour is pushed
            int level;
            lock (TestServers.Host.Sync)
            {
                level = Me.Level;
                Me.Exp = Boot.Instance.RoleLevelData.GetRoleLevelData(level + 1).TotalExp - 1;
            }
            match.MaxBout = match.Bout;
            Assert.True(game.Click("GameUI/RevenueTips/RevenueTips/Sure"));
            Assert.True(WaitFor(() => MySeat.Cash == cash - due && !Active("GameUI/RevenueTips/RevenueTips"), 10));

            // the result shows; confirming it leaves the match, and the server's notice that the
            // players have left their room (kept during the match) brings the mode select back
            LeaveMatch(match, level);
            // the hall's fighting power rises by the seven gains that the popup named
            Func<RoleLevelData, int> sum = r => r.escape_prob + r.discount_special_fee + r.goodcards_prob + r.build_discount + r.roll_precision + r.buy_discount + r.increase_honor;
            RoleLevelConfig roles = Boot.Instance.RoleLevelData;
            Assert.Equal(fighting + sum(roles.GetRoleLevelData(level + 1)) - sum(roles.GetRoleLevelData(level)), int.Parse(game.Label("HallUI/Showcase/fightingnum")));
        }

        /// <summary>
        /// The result of a match that ends with this bout, confirmed (a loser declines to keep the honour), and back
        /// to the hall; with a level, the level-up popup that the result's exp opened is checked and closed.
        /// </summary>
        void LeaveMatch(Match match, int level = 0)
        {
            Assert.True(WaitFor(() => match.Over && Singleton<GameModule>.Instance.GGameRule.notifyGameResult != null, 60));
            Assert.True(WaitFor(() => Active("GameUI/SettleMent/SettleMentSingle/Sure"), 10));
            if (level > 0)
            {
                Assert.True(game.IsOpen("LevelUpUI"));
                Assert.Equal(level + 1, Singleton<MainPlayer>.Instance.RoleLevel);
                Assert.Equal("LV" + level + " →[dcd83a] LV" + (level + 1) + "[-]", game.Label("LevelUpUI/LevelUp"));
                Assert.Equal(Me.Honour, Singleton<MainPlayer>.Instance.Honour);
                Assert.True(game.Click("LevelUpUI/Background/ColliderBox"));
            }
            if (Active("GameUI/SettleMent/KeepHonour")) game.Click("GameUI/SettleMent/KeepHonour/No");
            Assert.True(game.Click("GameUI/SettleMent/SettleMentSingle/Sure"));
            if (WaitFor(() => Active("GameUI/SettleMent/PropStrength/Cancel"), 2)) game.Click("GameUI/SettleMent/PropStrength/Cancel");
            Assert.True(WaitFor(() => game.State == "ChooseGameTypeState", 6), game.State);
            Assert.True(game.Click("ChooseGameTypeUI/Back1"));
            Assert.True(WaitFor(() => game.State == "HallState" && game.IsOpen("HallUI"), 5));
            Assert.False(game.IsOpen("RoomUI"));
            Assert.False(game.IsOpen("GameUI"));
            Assert.Empty(Host.Exceptions);
        }

        /// <summary>
        /// The account signs in elsewhere, so this game's heartbeats go unanswered; the off-net box's retry
        /// changes the scene before it signs in again, the sign-in asks to force it, and confirmed it is back on the board.
        /// </summary>
        void DropAndRetry()
        {
            using (RawClient other = RawClient.SignIn(Me, 1))
            {
                game.Run(25);
                Assert.True(WaitFor(() => game.Label("MessageBoxUI/Info") == "建议确认网络\n正常后重试", 15));
                Assert.True(game.Click("MessageBoxUI/ConfirmBtn"));
                Assert.True(WaitFor(() => game.Label("MessageTwochooseUI/Info") == "用户已在线，是否强制登录？", 15));
                Assert.True(game.Click("MessageTwochooseUI/Confirm"));
                Assert.True(WaitFor(() => game.State == "GameState" && game.IsOpen("GameUI") && other.Closed, 20));
            }
            Assert.Empty(Host.Exceptions);
        }

        [Fact]
        public void ADropInAMatchRetriedAsksToForceTheSignInAndConfirmedGoesBackToTheBoard()
        {
            Host.Exceptions.Clear();
            // a drop before this player took an order card: the cards come back, the one the server's seat took refused,
            // and a free one starts the first turn
            EnterMatch(takeCard: false);
            Match match = MyMatch;
            Seat rival = match.Seats.First(s => s != MySeat);
            Assert.True(WaitFor(() => rival.Card != 0, 10));
            DropAndRetry();
            Assert.True(WaitFor(() => Active("GameUI/OrderCard/" + (3 - rival.Card)), 10));
            Assert.False(game.Click("GameUI/OrderCard/" + rival.Card));
            Assert.True(game.Click("GameUI/OrderCard/" + (3 - rival.Card)));
            Assert.True(WaitFor(() => match.Active != null, 15));
            // a drop on this player's own turn to roll: the roll panel comes back, and a press rolls and moves the pawn
            Assert.True(WaitFor(MyTurnToRoll, 60));
            DropAndRetry();
            match.MaxBout = match.Bout;
            RollDiceTo(Plan(MySeat.Pos, new[] { 3 })[0]);
            Assert.True(WaitFor(() => Active("GameUI/ParkTips/OccupyPark"), 10));
            Assert.True(game.Click("GameUI/ParkTips/OccupyPark/Cancel"));
            LeaveMatch(match);
        }

        [Fact]
        public void TheOlympicsTheMiniGameAFlightAndABuildFromTheStartSquare()
        {
            Host.Exceptions.Clear();
            EnterMatch();
            // a free city before the Olympics, bought as a plot
            Land olympics = Cell(7);
            Assert.True(WaitFor(MyTurnToRoll, 60));
            Land city = MyMatch.Board.Lands.First(l => l.Type == 2 && !MyMatch.Lands.ContainsKey(l.Id) && Steps(MySeat.Pos, l.Id) >= 2 && Steps(l.Id, olympics.Id) >= 2 && Steps(l.Id, olympics.Id) < Steps(MySeat.Pos, olympics.Id));
            RollDiceTo(city);
            Assert.True(WaitFor(() => Active("GameUI/CityTips/OccupyBuild"), 10));
            foreach (string b in new[] { "Building1", "Building2", "Building3" })
            {
                if (Host.Find(GameSession.Panel + "GameUI/CityTips/OccupyBuild/Toggles/" + b).GetComponent<UIToggle>().value) game.Click("GameUI/CityTips/OccupyBuild/Toggles/" + b);
            }
            Assert.True(game.Click("GameUI/CityTips/OccupyBuild/Sure"));
            Assert.True(WaitFor(() => MyMatch.Lands.ContainsKey(city.Id), 10));

            // the city's introduction signs it; every player sees the mark on it
            Assert.True(game.Player.Touch("Ceils/" + city.Id));
            game.Player.Run(0.5f, true);
            Assert.True(game.Click("GameUI/CeilIntroduce/CityIntroduce/SignCity"));
            PlayerController me = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Me.Id);
            Assert.True(WaitFor(() => me.RecommendPosArrow != null, 5));
            Assert.Equal(Singleton<GameModule>.Instance.GMap.GetCeil(city.Id).CeilCenter, me.RecommendPosArrow.GetComponent<UIFollowTarget>().target);

            // on the Olympics the player touches an own city: its toll doubles on both sides
            RollDiceTo(olympics);
            Assert.True(WaitFor(() => Active("GameUI/OlympicTips"), 10));
            Assert.Equal("举办奥运会的城市获得2倍过路费", game.Label("GameUI/OlympicTips/Factor"));
            Assert.True(game.Player.Touch("Ceils/" + city.Id));
            Assert.True(WaitFor(() => MyMatch.Lands[city.Id].Factor == 2 && Action<CityAction>(city.Id).Factor == 2, 10));
            Assert.Equal(2 * city.Toll[0], Action<CityAction>(city.Id).GetCityToll());

            // the coin game at the smallest stake: one toss, then stopped or lost
            Land mini = MyMatch.Board.Lands.First(l => l.Type == 8 && Steps(olympics.Id, l.Id) <= 12);
            RollDiceTo(mini);
            Assert.True(WaitFor(() => Active("GameUI/GameTips"), 10));
            int cash = MySeat.Cash, stake = (int)(MyMatch.InitCash * 0.05);
            Assert.True(game.Click("GameUI/GameTips/Stakes/Stake1"));
            Assert.True(WaitFor(() => MyMatch.Stake == 1, 5));
            Assert.True(game.Click("GameUI/GameTips/FaceUp"));
            Assert.True(WaitFor(() => MySeat.Cash != cash, 5));
            if (WaitFor(() => MyMatch.Wins == 1 && Host.Find(GameSession.Panel + "GameUI/GameTips/Stop").GetComponent<BoxCollider>().enabled, 5)) game.Click("GameUI/GameTips/Stop");
            Assert.True(WaitFor(() => !Active("GameUI/GameTips") && MyMatch.Waiting != "mini", 15));
            Assert.Equal(cash - stake + (MyMatch.Wins == 1 ? 2 * stake : 0), MySeat.Cash);
            Assert.True(WaitFor(CashShown, 5));

            // the airport; next turn the flight is cancelled (the turn ends for nothing), the turn after it is offered
            // again: the player touches the start square and flies there for the ticket
            Land airport = Cell(5), start = Cell(1);
            RollDiceTo(airport);
            Assert.True(WaitFor(() => MyMatch.Active == MySeat && MyMatch.Waiting == "fly" && Active("GameUI/AirPortTips/AirportTips"), 60));
            cash = MySeat.Cash;
            Assert.True(game.Click("GameUI/AirPortTips/AirportTips/Cancel"));
            Assert.True(WaitFor(() => MyMatch.Active != MySeat && MySeat.Cash == cash && !Active("GameUI/AirPortTips/AirportTips"), 10));
            Assert.True(WaitFor(() => MyMatch.Active == MySeat && MyMatch.Waiting == "fly" && Active("GameUI/AirPortTips/AirportTips"), 60));
            cash = MySeat.Cash;
            Assert.True(game.Player.Touch("Ceils/" + start.Id));
            Assert.True(WaitFor(() => MySeat.Pos == start.Id && MyMatch.Waiting == "act", 20));
            Assert.Equal(cash - MyMatch.InitCash / 40, MySeat.Cash);

            // the start square offers a build in an own city: touched, its first building is bought at the map's price
            Assert.True(WaitFor(() => Active("GameUI/StartTips/OnStartTips"), 10));
            Assert.True(game.Player.Touch("Ceils/" + city.Id));
            Assert.True(WaitFor(() => Active("GameUI/CityTips/OccupyBuild"), 10));
            foreach (string b in new[] { "Building2", "Building3" })
            {
                if (Host.Find(GameSession.Panel + "GameUI/CityTips/OccupyBuild/Toggles/" + b).GetComponent<UIToggle>().value) game.Click("GameUI/CityTips/OccupyBuild/Toggles/" + b);
            }
            cash = MySeat.Cash;
            Assert.True(game.Click("GameUI/CityTips/OccupyBuild/Sure"));
            Assert.True(WaitFor(() => MyMatch.Lands[city.Id].Levels.Contains(1), 10));
            Assert.Equal(cash - city.Price[1], MySeat.Cash);
            Assert.True(WaitFor(() => CashShown() && Action<CityAction>(city.Id).IsBuild[1], 5));

            // on the Olympics again the player cancels: the turn ends, the city keeps them
            RollDiceTo(olympics);
            Assert.True(WaitFor(() => Active("GameUI/OlympicTips"), 10));
            // the match ends with this bout (set before the turn ends, which may begin the next bout)
            Match match = MyMatch;
            match.MaxBout = match.Bout;
            Assert.True(game.Click("GameUI/OlympicTips/Cancel"));
            Assert.True(WaitFor(() => (match.Over || match.Active != MySeat) && !Active("GameUI/OlympicTips"), 10));
            Assert.Equal(2, match.Lands[city.Id].Factor);
            LeaveMatch(match);
        }

        [Fact]
        public void ChanceCardsAnEscapeByCardALoanAndTheHonourKeptForGold()
        {
            Host.Exceptions.Clear();
            lock (TestServers.Host.Sync) Me.Honour = 100;
            EnterMatch();
            Seat rival = MyMatch.Seats.First(o => o != MySeat);
            List<Land> chances = MyMatch.Board.Lands.Where(l => l.Type == 9).ToList();

            // the rob card: confirmed, then the rival's portrait chosen: a tenth of its cash changes hands on both sides
            TestServers.Host.Chances.Enqueue(30011);
            Assert.True(WaitFor(MyTurnToRoll, 60));
            RollDiceTo(chances.First(l => Steps(MySeat.Pos, l.Id) >= 2));
            Assert.True(WaitFor(() => Active("GameUI/ChanceTips/Card/NormalButton"), 10));
            Assert.Equal("打劫", game.Label("GameUI/ChanceTips/Card/CardName"));
            Assert.True(game.Click("GameUI/ChanceTips/Card/NormalButton/Sure"));
            Assert.True(WaitFor(() => ChanceAction.isRob, 10));
            int mine = MySeat.Cash, theirs = rival.Cash;
            int pos = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(rival.A.Id).GamePlayerData.GameUIPosition;
            Assert.True(game.Click("GameUI/PlayerMsg/PlayerMsg" + pos + "/PlayerIcon"));
            Assert.True(WaitFor(() => MySeat.Cash == mine + theirs / 10 && rival.Cash == theirs - theirs / 10, 10));
            Assert.True(WaitFor(() => CashShown() && Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(rival.A.Id).GamePlayerData.GetCash() == rival.Cash, 5));

            // a prop card drawn on the next chance cell is kept: the escape card
            TestServers.Host.Chances.Enqueue(30038);
            Land second = chances.First(l => Steps(MySeat.Pos, l.Id) >= 2 && Steps(MySeat.Pos, l.Id) <= 12);
            RollDiceTo(second);
            Assert.True(WaitFor(() => Active("GameUI/ChanceTips/Card/GetPropCardButton"), 10));
            Assert.True(game.Click("GameUI/ChanceTips/Card/GetPropCardButton/EquipCard"));
            Assert.True(WaitFor(() => MySeat.Chance == 30038 && Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Me.Id).GamePlayerData.MyCardID == 30038, 10));

            // in prison the card's escape is offered and taken: the card is spent and the pawn moves on, to the tax office
            Land prison = Cell(6), tax = Cell(4);
            RollDiceTo(prison);
            Assert.True(WaitFor(() => MyMatch.Active == MySeat && Active("GameUI/PrisonTips/PrisonControl"), 60));
            int steps = Steps(prison.Id, tax.Id);
            TestServers.Host.Dice.Enqueue(new[] { steps / 2, steps - steps / 2 });
            Assert.True(game.Click("GameUI/PrisonTips/PrisonControl/EscapeCard"));
            Assert.True(WaitFor(() => MySeat.Pos == tax.Id && MyMatch.Waiting == "act" && !MySeat.Jailed, 20));
            Assert.Equal(0, MySeat.Chance);
            Assert.Equal(0, Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Me.Id).GamePlayerData.MyCardID);

            // short of cash for the tax (the server's cash for this player lowered), the player takes the double loan
            // offered: twice the cash lacking for a fiftieth of it in gold; the tax is then paid
            Assert.True(WaitFor(() => Active("GameUI/RevenueTips/RevenueTips"), 10));
            int due = tax.Price[0], gold = Me.Gold;
            lock (TestServers.Host.Sync) MySeat.Cash = due / 4;
            Match match = MyMatch;
            match.MaxBout = match.Bout;
            Assert.True(game.Click("GameUI/RevenueTips/RevenueTips/Sure"));
            Assert.True(WaitFor(() => Active("GameUI/BankruptTips/BankruptTips"), 10));
            Assert.True(game.Click("GameUI/BankruptTips/BankruptTips/DK"));
            // the loan box shows the gold the chosen loan costs on its button
            int lack = due - due / 4;
            Assert.True(WaitFor(() => game.Label("GameUI/BankruptTips/Loan/Sure/Price") == Singleton<UISystem>.Instance.GameUI.GetMoneyStr(lack / 100), 10));
            Assert.True(game.Click("GameUI/BankruptTips/Loan/Toggle/Loan_Double"));
            Assert.Equal(Singleton<UISystem>.Instance.GameUI.GetMoneyStr(2 * (lack / 100)), game.Label("GameUI/BankruptTips/Loan/Sure/Price"));
            Assert.True(game.Click("GameUI/BankruptTips/Loan/Sure"));
            Assert.True(WaitFor(() => Me.Gold == gold - 2 * (lack / 100) && MySeat.Cash == lack, 10));
            Assert.True(WaitFor(CashShown, 5));

            // the match ends lost; the box offers to keep the honour for the winnings in gold, and keeping it pays them
            Assert.True(WaitFor(() => Active("GameUI/SettleMent/KeepHonour"), 60));
            int prize = Singleton<GameModule>.Instance.GGameRule.notifyGameResult.result.First(r => r.accid == Me.Id).honour_gold;
            Assert.Equal(string.Format("是否花费{0}金币保持荣誉不变？", prize), game.Label("GameUI/SettleMent/KeepHonour/Info"));
            Assert.True(Me.Honour < 100);
            gold = Me.Gold;
            Assert.True(game.Click("GameUI/SettleMent/KeepHonour/Yes"));
            Assert.True(WaitFor(() => Me.Honour == 100 && Me.Gold == gold - prize, 10));
            LeaveMatch(match);
        }

        /// <summary>Lands on a chance cell with the given card drawn, confirms it and waits for the event's panel.</summary>
        void DrawChance(int card, Land cell, string panel)
        {
            TestServers.Host.Chances.Enqueue(card);
            RollDiceTo(cell);
            Assert.True(WaitFor(() => Active("GameUI/ChanceTips/Card/NormalButton"), 10));
            Assert.True(game.Click("GameUI/ChanceTips/Card/NormalButton/Sure"));
            Assert.True(WaitFor(() => Active("GameUI/ChanceTips/" + panel), 10));
        }

        [Fact]
        public void ChanceEventsChosenOnTheBoardAnExchangeAnEarthquakeARootAndADonation()
        {
            Host.Exceptions.Clear();
            EnterMatch();
            Seat rival = MyMatch.Seats.First(o => o != MySeat);
            List<Land> lands = MyMatch.Board.Lands;
            GameRule rule = Singleton<GameModule>.Instance.GGameRule;
            PlayerController me = rule.GetPlayerByID(Me.Id), them = rule.GetPlayerByID(rival.A.Id);
            // the rival, played by the server, is steered by the servers' dice onto free cells in turn, which it buys
            int[] route = { 5, 7, 9, 11, 13 };
            int next = 0;
            Action rivalOn = () => { int n = Steps(rival.Pos, lands[route[next++]].Id); TestServers.Host.Dice.Enqueue(new[] { n / 2, n - n / 2 }); };
            Func<bool> assetsShown = () => me.GamePlayerData.GetTotalAssets() == MyMatch.Treasure(MySeat) && them.GamePlayerData.GetTotalAssets() == MyMatch.Treasure(rival);
            if (MyMatch.Active == rival) rivalOn();
            // a city bought with all the levels its dialog offers
            RollDiceTo(lands[2]);
            Assert.True(WaitFor(() => Active("GameUI/CityTips/OccupyBuild"), 10));
            Assert.True(game.Click("GameUI/CityTips/OccupyBuild/Sure"));
            Assert.True(WaitFor(() => MyMatch.Lands.ContainsKey(lands[2].Id), 10));
            rivalOn();

            // the exchange: an own city touched, then the rival's: their owners swap on both sides
            Land mine = lands[2], theirs = lands[5];
            DrawChance(30007, lands[12], "ExchangeCity");
            Assert.True(game.Player.Touch("Ceils/" + mine.Id));
            game.Player.Run(0.5f, true);
            Assert.True(game.Player.Touch("Ceils/" + theirs.Id));
            Assert.True(WaitFor(() => MyMatch.Lands[mine.Id].Owner == rival && MyMatch.Lands[theirs.Id].Owner == MySeat, 10));
            rivalOn();
            Assert.True(WaitFor(() => Action<CityAction>(mine.Id).GetOwner() == them && Action<CityAction>(theirs.Id).GetOwner() == me && assetsShown(), 5));
            RollDiceTo(lands[17]);
            rivalOn();
            Dismiss();

            // the earthquake on the city given to the rival: its top building falls on both sides, and the rival's assets with it
            DrawChance(30004, lands[28], "EarthQuake");
            LandOwner quaked = MyMatch.Lands[mine.Id];
            Assert.Equal(new[] { 0, 1, 2, 3 }, quaked.Levels.OrderBy(l => l).ToArray());
            Assert.True(game.Player.Touch("Ceils/" + mine.Id));
            Assert.True(WaitFor(() => quaked.Levels.Count == 3, 10));
            rivalOn();
            Assert.True(WaitFor(() => Enumerable.Range(0, 5).All(l => Action<CityAction>(mine.Id).IsBuild[l] == quaked.Levels.Contains(l)) && assetsShown(), 5));

            // the root: the rival's portrait chosen; both sides are told, and the rival stays where it is on its next turn
            DrawChance(30010, lands[3], "Root");
            int pos = rival.Pos;
            Assert.True(game.Click("GameUI/PlayerMsg/PlayerMsg" + them.GamePlayerData.GameUIPosition + "/PlayerIcon"));
            Assert.True(WaitFor(() => game.Player.Labels().Contains(new KeyValuePair<string, string>(GameSession.Panel + "GameUI/PlayerTips/PlayerTips(Clone)/TipsContent", "此间乐，不思蜀")), 10));
            Assert.True(WaitFor(() => MyTurnToRoll() && !rival.Rooted, 30));
            Assert.Equal(pos, rival.Pos);

            // the donation: an own city touched, then the rival's portrait: the city is the rival's on both sides
            DrawChance(30006, lands[12], "DonateCity");
            Assert.True(game.Player.Touch("Ceils/" + theirs.Id));
            Assert.True(WaitFor(() => ChanceAction.isDonate, 5));
            Match match = MyMatch;
            match.MaxBout = match.Bout;
            Assert.True(game.Click("GameUI/PlayerMsg/PlayerMsg" + them.GamePlayerData.GameUIPosition + "/PlayerIcon"));
            Assert.True(WaitFor(() => match.Lands[theirs.Id].Owner == rival && Action<CityAction>(theirs.Id).GetOwner() == them && assetsShown(), 10));
            LeaveMatch(match);
        }

        [Fact]
        public void ALandmarkACityTakenFromTheRivalAndALandSoldForTheTax()
        {
            Host.Exceptions.Clear();
            EnterMatch();
            Seat rival = MyMatch.Seats.First(o => o != MySeat);
            List<Land> lands = MyMatch.Board.Lands;
            Land home = lands[2], prey = lands[10], tax = Cell(4);
            GameUIControl ui = Singleton<UISystem>.Instance.GameUI;
            // the rival's first roll brings it onto a city, which it buys
            lock (TestServers.Host.Sync) if (MyMatch.Active == rival && MyMatch.Waiting == "roll") TestServers.Host.Dice.Enqueue(new[] { 4, 6 });
            RollDiceTo(home);
            if (rival.Pos == lands[0].Id) TestServers.Host.Dice.Enqueue(new[] { 4, 6 });
            Assert.True(WaitFor(() => Active("GameUI/CityTips/OccupyBuild"), 10));
            Assert.True(game.Click("GameUI/CityTips/OccupyBuild/Sure"));
            Assert.True(WaitFor(() => MyMatch.Lands.ContainsKey(home.Id) && MyMatch.Lands[home.Id].Levels.Count == 4, 10));

            // on the rival's city, after its toll, the dialog asks twice what the plot cost and shows the toll; confirmed, the city and the money change hands
            Assert.True(WaitFor(() => MyMatch.Lands.ContainsKey(prey.Id) && MyMatch.Lands[prey.Id].Owner == rival, 60));
            RollDiceTo(prey);
            Assert.True(WaitFor(() => Active("GameUI/CityTips/ForceOccupy"), 10));
            Assert.Equal(ui.GetMoneyStr(2 * prey.Price[0]), game.Label("GameUI/CityTips/ForceOccupy/Sure/Price"));
            Assert.Equal(ui.GetMoneyStr(prey.Toll[0]), game.Label("GameUI/CityTips/ForceOccupy/RoadToll/Price"));
            int mine = MySeat.Cash, theirs = rival.Cash;
            Assert.True(game.Click("GameUI/CityTips/ForceOccupy/Sure"));
            PlayerController me = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(Me.Id), them = Singleton<GameModule>.Instance.GGameRule.GetPlayerByID(rival.A.Id);
            Assert.True(WaitFor(() => MyMatch.Lands[prey.Id].Owner == MySeat && Action<CityAction>(prey.Id).GetOwner() == me, 10));
            Assert.Equal(mine - 2 * prey.Price[0], MySeat.Cash);
            Assert.Equal(theirs + 2 * prey.Price[0], rival.Cash);
            Assert.True(WaitFor(() => CashShown() && them.GamePlayerData.GetCash() == rival.Cash, 5));

            // short of cash for the tax (the server's cash lowered), the player sells that city, touched on the board: its price pays the tax
            RollDiceTo(tax);
            Assert.True(WaitFor(() => Active("GameUI/RevenueTips/RevenueTips"), 10));
            int due = tax.Price[0];
            lock (TestServers.Host.Sync) MySeat.Cash = due - 1;
            Assert.True(game.Click("GameUI/RevenueTips/RevenueTips/Sure"));
            Assert.True(WaitFor(() => Active("GameUI/BankruptTips/BankruptTips"), 10));
            Assert.True(game.Click("GameUI/BankruptTips/BankruptTips/BMFC"));
            Assert.True(WaitFor(() => Active("GameUI/BankruptTips/BankruptTips/Sure"), 10));
            Assert.True(game.Player.Touch("Ceils/" + prey.Id));
            Assert.True(WaitFor(() => Host.Find(GameSession.Panel + "GameUI/BankruptTips/BankruptTips/Sure").GetComponent<BoxCollider>().enabled, 5));
            Assert.True(game.Click("GameUI/BankruptTips/BankruptTips/Sure"));
            Assert.True(WaitFor(() => !MyMatch.Lands.ContainsKey(prey.Id) && MySeat.Cash == prey.Price[0] - 1, 10));
            Assert.True(WaitFor(() => CashShown() && Action<CityAction>(prey.Id).GetOwner() == null, 5));

            // back on the city with its three buildings, the landmark is offered at the map's price and built
            RollDiceTo(home);
            Assert.True(WaitFor(() => Active("GameUI/CityTips/LandMark"), 10));
            Assert.Equal(ui.GetMoneyStr(home.Price[4]), game.Label("GameUI/CityTips/LandMark/Sure/Price"));
            int cash = MySeat.Cash;
            Match match = MyMatch;
            match.MaxBout = match.Bout;
            Assert.True(game.Click("GameUI/CityTips/LandMark/Sure"));
            Assert.True(WaitFor(() => match.Lands[home.Id].Levels.Contains(4) && Action<CityAction>(home.Id).IsBuild[4], 10));
            Assert.Equal(cash - home.Price[4], MySeat.Cash);
            LeaveMatch(match);
        }

        [Fact]
        public void ABankruptcyInATeamMatchAndTheQuitAfterItsPenaltyIsShownAndTaken()
        {
            Host.Exceptions.Clear();
            lock (TestServers.Host.Sync) Me.Honour = 100;
            EnterMatch("TeamGame");
            Seat seat = MySeat;
            Assert.Equal(4, MyMatch.Seats.Count);

            // a fine drawn on a chance cell, more than the cash (the server's lowered): the player goes bankrupt, as all see
            TestServers.Host.Chances.Enqueue(30002);
            RollDiceTo(Cell(9));
            Assert.True(WaitFor(() => Active("GameUI/ChanceTips/Card/NormalButton"), 10));
            lock (TestServers.Host.Sync) seat.Cash = 5000;
            Assert.True(game.Click("GameUI/ChanceTips/Card/NormalButton/Sure"));
            Assert.True(WaitFor(() => Active("GameUI/BankruptTips/BankruptTips"), 10));
            Assert.True(game.Click("GameUI/BankruptTips/BankruptTips/PC"));
            Assert.True(WaitFor(() => seat.Bankrupt && game.Label("GameUI/OthersBankrupt/lb") == string.Format(ConstString.PLAYERBANKRUPT, Me.Name), 10));

            // quitting shows first what it costs (the honour a lost match takes, a hundredth of the table's 2000 winnings); confirmed, back to the mode select
            Assert.True(game.Click("GameUI/BankruptTips/BankruptQuitGame/Quit"));
            Assert.True(WaitFor(() => game.Label("GameUI/BankruptQuitTips/Grid/Honor/HonorLabel") == "-20", 10));
            Assert.True(game.Click("GameUI/BankruptQuitTips/Yes"));
            Assert.True(WaitFor(() => game.State == "ChooseGameTypeState" && seat.Left, 10));
            Assert.True(game.Click("ChooseGameTypeUI/Back1"));
            Assert.True(WaitFor(() => game.State == "HallState", 5));
            // ...and takes it, though only the server's seats play on
            Assert.True(WaitFor(() => Singleton<MainPlayer>.Instance.Honour == 80, 5));
            Assert.Empty(Host.Exceptions);
        }
    }
}
