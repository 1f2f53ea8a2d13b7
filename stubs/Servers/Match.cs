// Stand-in for the game's servers: the game server's match loop, played plainly — order cards,
// turns, a roll of two random dice, a move that many cells round the board of the client's map
// data, a landing that prompts what its cell offers (buy a city or park, pay a toll or a tax),
// money moved by the prices and tolls of the map data; seats without a client are played the
// same plain way by the server.
using System;
using System.Collections.Generic;
using System.Linq;
using telnorix.proto.msg;

namespace Servers
{
    public sealed class Seat
    {
        public Account A;
        public int SeatNo;
        /// <summary>The seat in the room the match was started from.</summary>
        public int RoomPos;
        public int Team;
        public int Cash;
        public int Pos;
        public int Card;
        public int Order;
        public bool Loaded;
        public bool Bankrupt;
        public bool Left;
        /// <summary>The honour that leaving after bankruptcy cost has been taken; the result takes none again.</summary>
        public bool Paid;
        /// <summary>Auto-play on: the server plays the seat as it plays an empty one.</summary>
        public bool Auto;
        public bool Jailed;
        public bool InAirport;
        /// <summary>The chance card held (0 none); the seat stays put next turn (rooted).</summary>
        public int Chance;
        public bool Rooted;
    }

    public sealed class LandOwner
    {
        public Seat Owner;
        public readonly List<int> Levels = new List<int>();
        /// <summary>The toll's multiplier (the Olympics).</summary>
        public int Factor = 1;
        /// <summary>Bouts left of a power cut (no toll) or a sandstorm (70 percent of it).</summary>
        public int Outage;
        public int Storm;
    }

    public sealed class Match
    {
        public Room Room;
        public Board Board;
        public readonly List<Seat> Seats = new List<Seat>();
        public readonly Dictionary<int, LandOwner> Lands = new Dictionary<int, LandOwner>();
        public readonly Dictionary<int, int> CardOrder = new Dictionary<int, int>();
        public List<Seat> Turns = new List<Seat>();
        public Seat Active;
        public int Bout = 1;
        public int MaxBout = 20;
        public int InitCash;
        public bool Started;
        public bool Over;
        /// <summary>What the active seat is expected to do next: "roll", "move", "act", "".</summary>
        public string Waiting = string.Empty;
        /// <summary>Bumped at every step so that a timer of an earlier step does nothing.</summary>
        public int Step;
        /// <summary>A payment the active seat is short of cash for: to whom, how much, why, and what follows it.</summary>
        public Seat DueTo;
        public int Due;
        public NotifyPlayerMoneyChange.ChangeReason DueReason;
        public Action DueThen;
        /// <summary>The own city the start square's offer builds in; the city holding the Olympics.</summary>
        public int BuildAt;
        public int Olympic;
        /// <summary>The mini-game: the stake chosen (1-3) and the rounds won.</summary>
        public int Stake;
        public int Wins;
        /// <summary>The chance card drawn on this turn; a payment waiting for the answer to a card's use.</summary>
        public int Event;
        public Action<bool> CardThen;

        public List<Account> Humans()
        {
            List<Account> list = new List<Account>();
            foreach (Seat s in Seats)
            {
                if (!s.A.Bot) list.Add(s.A);
            }
            return list;
        }

        public Seat SeatOf(uint accid)
        {
            return Seats.Find(s => s.A.Id == accid);
        }

        public Land LandAt(int id)
        {
            return Board.Lands.Find(l => l.Id == id);
        }

        public int Treasure(Seat s)
        {
            int t = s.Cash;
            foreach (KeyValuePair<int, LandOwner> e in Lands)
            {
                if (e.Value.Owner == s)
                {
                    foreach (int lv in e.Value.Levels) t += LandAt(e.Key).Price[lv];
                }
            }
            return t;
        }
    }

    internal sealed partial class GameServer
    {
        private const double Pause = 1.5;

        private void RegisterMatch()
        {
            Handlers.On<PlayerLoadEnd>(MessageIDManager.PlayerLoadEndID, OnLoadEnd);
            Handlers.On<PlayerChooseOrder>(MessageIDManager.PlayerChooseOrderID, (c, m) => ChooseCard(Me(c).Match, Me(c).Match.SeatOf(Me(c).Id), m.card_id));
            Handlers.On<PlayerRoll>(MessageIDManager.PlayerRollID, (c, m) => { Match g = Me(c).Match; if (g != null && g.Active == g.SeatOf(Me(c).Id) && g.Waiting == "roll") Roll(g, m.roll_type == PlayerRoll.PlayerRollType.ROLL_GM ? m.roll_value1 : 0, m.roll_type == PlayerRoll.PlayerRollType.ROLL_GM ? m.roll_value2 : 0); });
            Handlers.On<PlayerMoveToDest>(MessageIDManager.PlayerMoveToDestID, OnMoveToDest);
            Handlers.On<PlayerOperateLand>(MessageIDManager.PlayerOperateLandID, OnOperateLand);
            Handlers.On<PlayerDisplayEnd>(MessageIDManager.PlayerDisplayEndID, OnDisplayEnd);
            Handlers.On<PlayerFinishTurn>(MessageIDManager.PlayerFinishTurnID, (c, m) => { Match g = Me(c).Match; if (g != null && g.Active == g.SeatOf(Me(c).Id) && g.Waiting == "act") EndTurn(g); });
            Handlers.On<PlayerSetAuto>(MessageIDManager.PlayerSetAutoID, OnSetAuto);
            Handlers.On<PlayerLeaveGame>(MessageIDManager.PlayerLeaveGameID, OnLeaveGame);
            Handlers.On<PlayerJailBreakOpt>(MessageIDManager.PlayerJailBreakOptID, OnJailBreakOpt);
            Handlers.On<PlayerStepsToCashStrapped>(MessageIDManager.PlayerStepsToCashStrappedID, OnCashStrapped);
            Handlers.On<PlayerSellLands>(MessageIDManager.PlayerSellLandsID, OnSellLands);
            Handlers.On<PlayerLeaveGameDeductReq>(MessageIDManager.PlayerLeaveGameDeductReqID, OnDeductReq);
            Handlers.On<PlayerFlyTo>(MessageIDManager.PlayerFlyToID, OnFlyTo);
            Handlers.On<PlayerCancelOpt>(MessageIDManager.PlayerCancelOptID, OnCancelOpt);
            Handlers.On<PlayerLoan>(MessageIDManager.PlayerLoanID, OnLoan);
            Handlers.On<PlayerOptMiniGame>(MessageIDManager.PlayerOptMiniGameID, OnMiniGame);
            Handlers.On<PlayerEquipCard>(MessageIDManager.PlayerEquipCardID, OnEquipCard);
            Handlers.On<PlayerUseCardOpt>(MessageIDManager.PlayerUseCardOptID, (c, m) => { Match g = Me(c).Match; if (g != null && g.Active == g.SeatOf(Me(c).Id) && g.Waiting == "card") { g.Waiting = "act"; g.CardThen(m.opt == PlayerUseCardOpt.UseCardOpt.USE_CARD); } });
            Handlers.On<PlayerExchangeLand>(MessageIDManager.PlayerExchangeLandID, OnExchangeLand);
            Handlers.On<PlayerRootOther>(MessageIDManager.PlayerRootOtherID, (c, m) => RootOrRob(Me(c), m.victim_id, true));
            Handlers.On<PlayerRobOther>(MessageIDManager.PlayerRobOtherID, (c, m) => RootOrRob(Me(c), m.victim_id, false));
            Handlers.On<PlayerSignLand>(MessageIDManager.PlayerSignLandID, (c, m) => { Match g = Me(c).Match; if (g == null) return; SyncPlayerSignLand sync = new SyncPlayerSignLand(); sync.player_id = Me(c).Id; sync.land_id = m.land_id; ToAll(g, MessageIDManager.SyncPlayerSignLandID, sync); });
        }

        private void ToAll(Match g, uint id, object msg)
        {
            foreach (Seat s in g.Seats)
            {
                if (!s.A.Bot && !s.Left && s.A.Game != null)
                {
                    s.A.Game.Send(id, msg);
                }
            }
        }

        /// <summary>Runs an action after a delay unless the match has moved on meanwhile.</summary>
        private void After(Match g, double seconds, Action action)
        {
            int step = g.Step;
            _host.Later(seconds * _host.MatchWaitScale, () => { if (!g.Over && g.Step == step) action(); });
        }

        #region start
        /// <summary>Fills the free seats with server-played seats (to 2, or 4 for teams) and sends the humans to the game server.</summary>
        private void StartMatch(Room room)
        {
            Match g = new Match();
            g.Room = room;
            g.Board = PickBoard(room.SceneId);
            if (g.Board == null)
            {
                Console.Error.WriteLine("no map with a GameScene1/2 resource in the asset folder");
                return;
            }
            Dictionary<string, string> terms = room.Level != 0 ? null : _host.Data.EnterGame.Find(r => GameData.Int(r, "difficulty") == (int)room.Difficulty);
            g.InitCash = terms == null ? room.InitCash : GameData.Int(terms, "gold_init");
            if (g.InitCash <= 0) g.InitCash = 10 * g.Board.Lands.ConvertAll(l => l.Price[0]).Find(p => p > 0);
            int want = room.Team ? 4 : Math.Max(2, room.Members().Count);
            for (int pos = 1; pos <= 4 && room.Members().Count < want; pos++)
            {
                if (room.Seats[pos] == null)
                {
                    room.Seats[pos] = NewBot();
                }
            }
            int start = g.Board.Lands.Find(l => l.Type == 1) != null ? g.Board.Lands.Find(l => l.Type == 1).Id : g.Board.Lands[0].Id;
            for (int pos = 1; pos <= 4; pos++)
            {
                Account a = room.Seats[pos];
                if (a == null) continue;
                Seat s = new Seat();
                s.A = a;
                s.SeatNo = g.Seats.Count + 1;
                s.RoomPos = pos;
                s.Team = room.Team ? (pos % 2 == 1 ? 1 : 2) : s.SeatNo;
                s.Cash = g.InitCash;
                s.Pos = start;
                s.Loaded = a.Bot;
                g.Seats.Add(s);
                a.Match = g;
                a.Room = null;
                room.Seats[pos] = null;
            }
            _rooms.Remove(room);
            foreach (Account a in g.Humans())
            {
                if (terms != null && GameData.Int(terms, "need_hp") > 0)
                {
                    a.Hp -= GameData.Int(terms, "need_hp");
                    UpdateHp hp = new UpdateHp();
                    hp.hp = a.Hp;
                    a.Plat.Send(MessageIDManager.UpdateHpID, hp);
                }
                StartGameNotify n = new StartGameNotify();
                n.game_srv_ip = ServerHost.Address;
                n.game_srv_port = (uint)_host.GamePort;
                a.Plat.Send(MessageIDManager.StartGameNotifyID, n);
            }
        }

        /// <summary>The map the room asked for when it is a board scene, else the first board map of the asset list.</summary>
        private Board PickBoard(string sceneId)
        {
            int id;
            Board b;
            if (int.TryParse(sceneId, out id) && _host.Data.Maps.TryGetValue(id, out b) && IsBoard(b))
            {
                return b;
            }
            foreach (Board m in _host.Data.Maps.Values)
            {
                if (IsBoard(m)) return m;
            }
            return null;
        }

        private static bool IsBoard(Board b)
        {
            return (b.Resource == "GameScene1" || b.Resource == "GameScene2") && b.Lands.Count > 0;
        }

        private Account NewBot()
        {
            Account bot = _accounts.Create("bot:" + Guid.NewGuid().ToString("N"), string.Empty);
            bot.Bot = true;
            bot.Created = true;
            bot.Name = _accounts.RandomName();
            bot.Gender = (uint)_accounts.Rng.Next(2);
            List<int> looks = bot.Gender == 1 ? _host.Data.BoyAvatars : _host.Data.GirlAvatars;
            int half = looks.Count / 2;
            foreach (int id in half > 0 ? new[] { looks[_accounts.Rng.Next(half)], looks[half + _accounts.Rng.Next(looks.Count - half)] } : new int[0])
            {
                Item item = new Item();
                item.uuid = _accounts.NewUuid();
                item.id = (uint)id;
                item.is_equipon = 1;
                bot.Wardrobe.Add(item);
            }
            return bot;
        }

        /// <summary>EnterServer on the game connection: the match as it stands.</summary>
        private void EnterGame(Connection c, Account a, EnterServer req)
        {
            EnterGameResp resp = new EnterGameResp();
            if (a == null || a.Match == null || a.Match.Over || a.LoginIndex != req.login_index)
            {
                resp.result = 1;
                c.Send(MessageIDManager.EnterGameRespID, resp);
                return;
            }
            Match g = a.Match;
            a.Game = c;
            c.Account = a;
            resp.scene_id = g.Board.Id.ToString();
            resp.level_id = g.Room.Level;
            resp.max_bout = g.MaxBout;
            resp.max_time = g.MaxBout * 60;
            resp.remain_time = (g.MaxBout - g.Bout + 1) * 60;
            resp.bout = g.Bout;
            resp.model = g.Room.Model;
            resp.difficulty = g.Room.Difficulty;
            resp.type = g.Room.Type;
            resp.default_init_cash = g.InitCash;
            // whose turn it is, by its order card, which the client's order map turns into the active player
            if (g.Active != null) resp.playing_order = g.Active.Order;
            if (g.Started)
            {
                resp.is_reconnect = 1;
            }
            foreach (Seat s in g.Seats)
            {
                EnterGameResp.PlayerInfo p = new EnterGameResp.PlayerInfo();
                p.accid = s.A.Id;
                p.cash = s.Cash;
                p.treasure = g.Treasure(s);
                p.pos = s.Pos;
                p.bout = g.Bout;
                if (s.Bankrupt) p.bankrupt = 1;
                GameMemberInfo mi = new GameMemberInfo();
                mi.accid = s.A.Id;
                mi.charname = s.A.Name;
                mi.gender = s.A.Gender;
                mi.level = s.A.Level;
                mi.icon = s.A.Icon;
                mi.seat = s.SeatNo;
                mi.team_id = s.Team;
                mi.honour = s.A.Honour;
                mi.charm = s.A.Charm;
                mi.signature = s.A.Signature;
                mi.avatar = Inventory(s.A.Wardrobe.FindAll(i => i.is_equipon == 1), 0);
                mi.cardset = Inventory(s.A.Cards.FindAll(i => i.is_equipon == 1), s.A.Slots);
                mi.props = PropsOf(s.A);
                p.member_info = mi;
                resp.players.Add(p);
                if (s.Order > 0)
                {
                    EnterGameResp.Order o = new EnterGameResp.Order();
                    o.order_id = s.Order;
                    o.player_id = s.A.Id;
                    resp.orders.Add(o);
                }
            }
            foreach (KeyValuePair<int, LandOwner> e in g.Lands)
            {
                EnterGameResp.LandState l = new EnterGameResp.LandState();
                l.land_id = e.Key;
                l.owner = e.Value.Owner.A.Id;
                l.cities.AddRange(e.Value.Levels);
                resp.lands.Add(l);
            }
            c.Send(MessageIDManager.EnterGameRespID, resp);
        }

        private void OnLoadEnd(Connection c, PlayerLoadEnd req)
        {
            Match g = Me(c).Match;
            if (g == null) return;
            Seat me = g.SeatOf(Me(c).Id);
            me.Loaded = true;
            if (g.Started)
            {
                Rejoin(g, me, c);
                return;
            }
            if (g.Seats.Exists(s => !s.Loaded && !s.Left)) return;
            g.Started = true;
            InitPlayerCash cash = new InitPlayerCash();
            cash.default_init_cash = g.InitCash;
            foreach (Seat s in g.Seats)
            {
                InitPlayerCash.PlayerCash pc = new InitPlayerCash.PlayerCash();
                pc.player_id = s.A.Id;
                pc.cash = s.Cash;
                pc.treasure = g.Treasure(s);
                cash.initcash.Add(pc);
            }
            ToAll(g, MessageIDManager.InitPlayerCashID, cash);
            // the chance card drawn in the room is held from the start
            foreach (Seat s in g.Seats)
            {
                if (s.A.RoomCard == 0) continue;
                Equip(g, s, s.A.RoomCard);
                s.A.RoomCard = 0;
            }
            // the order cards: a random order behind cards 1..n
            List<int> orders = new List<int>();
            for (int i = 1; i <= g.Seats.Count; i++) orders.Insert(_accounts.Rng.Next(orders.Count + 1), i);
            for (int card = 1; card <= g.Seats.Count; card++) g.CardOrder[card] = orders[card - 1];
            foreach (Account a in g.Humans()) if (a.Game != null) a.Game.SendEmpty(MessageIDManager.NotifyChooseOrderStartID);
            After(g, 3, () => { foreach (Seat s in g.Seats) if (s.A.Bot || s.Left) ChooseCard(g, s, 0); });
        }

        /// <summary>A seat loaded again into a started match is told what the match waits on from it:
        /// the order cards (those taken shown taken) while it holds none, its turn while that waits for a roll;
        /// any other step of its turn is played on as for a seat set to auto.</summary>
        private void Rejoin(Match g, Seat s, Connection c)
        {
            if (s.Card == 0)
            {
                c.SendEmpty(MessageIDManager.NotifyChooseOrderStartID);
                foreach (Seat o in g.Seats) if (o.Card != 0) c.Send(MessageIDManager.SyncPlayerChooseOrderID, CardTaken(o));
                return;
            }
            if (g.Active != s || Served(s)) return;
            if (g.Waiting == "roll") c.Send(MessageIDManager.NotifyStartTurnID, TurnStart(g, s));
            else Resume(g);
        }

        /// <summary>A seat takes an order card (0 = any free card); when all have one the order is told and the first turn starts.</summary>
        private void ChooseCard(Match g, Seat s, int card)
        {
            if (g == null || s == null || s.Card != 0 || g.CardOrder.Count == 0) return;
            if (card == 0)
            {
                for (card = 1; g.Seats.Exists(o => o.Card == card); card++) { }
            }
            if (!g.CardOrder.ContainsKey(card) || g.Seats.Exists(o => o.Card == card))
            {
                if (s.A.Game != null) s.A.Game.SendEmpty(0x331);
                return;
            }
            s.Card = card;
            s.Order = g.CardOrder[card];
            ToAll(g, MessageIDManager.SyncPlayerChooseOrderID, CardTaken(s));
            if (g.Seats.Exists(o => o.Card == 0)) return;
            g.Turns = new List<Seat>(g.Seats);
            g.Turns.Sort((x, y) => x.Order.CompareTo(y.Order));
            NotifyChooseOrderResult result = new NotifyChooseOrderResult();
            result.card_id = g.Turns[0].Card;
            result.first_player = (int)g.Turns[0].A.Id;
            foreach (Seat o in g.Turns)
            {
                NotifyChooseOrderResult.Order e = new NotifyChooseOrderResult.Order();
                e.player_id = o.A.Id;
                e.order_id = o.Order;
                result.orders.Add(e);
            }
            ToAll(g, MessageIDManager.NotifyChooseOrderResultID, result);
            g.Step++;
            After(g, 4, () => StartTurn(g, g.Turns[0]));
        }

        /// <summary>The notice that a seat took its order card.</summary>
        private static SyncPlayerChooseOrder CardTaken(Seat s)
        {
            SyncPlayerChooseOrder sync = new SyncPlayerChooseOrder();
            sync.player_id = s.A.Id;
            sync.card_id = s.Card;
            return sync;
        }
        #endregion

        #region turns
        private void StartTurn(Match g, Seat s)
        {
            if (g.Room.Level != 0 && PassConditions(g)) return;
            g.Step++;
            g.BuildAt = 0;
            g.Event = 0;
            g.Active = s;
            g.Waiting = "roll";
            ToAll(g, MessageIDManager.NotifyStartTurnID, TurnStart(g, s));
            if (s.Rooted)
            {
                // a rooted seat stays where it is for this turn (the client reports it there, or ends the turn in prison or the airport)
                s.Rooted = false;
                SyncPlayerRooted free = new SyncPlayerRooted();
                free.victim_id = s.A.Id;
                free.state = SyncPlayerRooted.RootedState.RS_INVALID;
                ToAll(g, MessageIDManager.SyncPlayerRootedID, free);
                g.Waiting = s.Jailed || s.InAirport ? "act" : "move";
                if (Served(s)) After(g, 2, () => EndTurn(g));
                return;
            }
            if (s.Jailed)
            {
                g.Waiting = "jail";
                if (Served(s))
                {
                    After(g, 2, () => JailBreak(g, JailBreakType.JB_ROLL));
                    return;
                }
                PromptPlayerOpt p = new PromptPlayerOpt();
                p.opt = PromptPlayerOpt.PromptOpt.CHOOSE_JAIL_BREAK;
                p.player_id = s.A.Id;
                p.land_id = s.Pos;
                p.discount = 10000;
                ToAll(g, MessageIDManager.PrompPlayerOptID, p);
                return;
            }
            if (s.InAirport && !Served(s))
            {
                // each turn in the airport: a flight anywhere for the ticket (the client offers no roll there), none when short of it
                g.Waiting = "fly";
                if (s.Cash < Ticket(g))
                {
                    ShortOfCash(g, s);
                    return;
                }
                Prompt(g, s, PromptPlayerOpt.PromptOpt.FLY_TO, s.Pos, Ticket(g));
                return;
            }
            s.InAirport = false;
            if (Served(s))
            {
                After(g, 2, () => Roll(g));
            }
        }

        /// <summary>The notice that a seat's turn starts.</summary>
        private static NotifyStartTurn TurnStart(Match g, Seat s)
        {
            NotifyStartTurn n = new NotifyStartTurn();
            n.player_id = s.A.Id;
            n.bout = (uint)g.Bout;
            n.remain_time = (uint)((g.MaxBout - g.Bout + 1) * 60);
            n.type = s.Rooted ? NotifyStartTurn.StartTurnType.ROOTED : NotifyStartTurn.StartTurnType.NORMAL;
            return n;
        }

        /// <summary>A PVE level's pass conditions ("type:number;…" of its row) as the player stands: told to the player;
        /// all met passes the level.</summary>
        private bool PassConditions(Match g)
        {
            Dictionary<string, string> level = _host.Data.PveLevels.Find(r => GameData.Int(r, "id") == g.Room.Level);
            Seat me = g.Seats.Find(o => !o.A.Bot);
            UpdateLevelPassCondition u = new UpdateLevelPassCondition();
            foreach (string kv in level == null || me == null ? new string[0] : GameData.Str(level, "pass_condition").Split(';'))
            {
                string[] c = kv.Split(':');
                int type = int.Parse(c[0]), n = int.Parse(c[1]);
                if (type < 2) continue;
                List<LandOwner> mine = g.Lands.Values.Where(o => o.Owner == me).ToList();
                int have = type == 2 ? g.Treasure(me) : type == 3 ? me.Cash : type == 4 ? mine.Count : type == 5 ? mine.Count(o => o.Levels.Contains(4)) : type == 6 ? (g.Seats.TrueForAll(o => o == me || o.Bankrupt) ? n : 0) : 0;
                UpdateLevelPassCondition.LevelPassCondition lc = new UpdateLevelPassCondition.LevelPassCondition();
                lc.condition = type;
                lc.pass = have >= n ? 1u : 0u;
                u.conds.Add(lc);
            }
            if (u.conds.Count == 0) return false;
            ToAll(g, MessageIDManager.UpdateLevelPassConditionID, u);
            if (!u.conds.TrueForAll(c => c.pass == 1)) return false;
            g.Over = true;
            g.Step++;
            LevelResult(g, me, false);
            return true;
        }

        /// <summary>A payment a held card may lessen: the player is asked (a seat the server plays uses it); 30035 and 30036 waive it, 30037 halves it.</summary>
        private void WithCard(Match g, Seat s, Land land, int due, int[] cards, Action<int> pay)
        {
            if (due <= 0 || !cards.Contains(s.Chance))
            {
                pay(due);
                return;
            }
            g.CardThen = use =>
            {
                int card = s.Chance;
                if (use) UseCard(g, s, land.Id);
                pay(!use ? due : card == 30037 ? due / 2 : 0);
            };
            if (Served(s))
            {
                g.CardThen(true);
                return;
            }
            g.Step++;
            g.Waiting = "card";
            Prompt(g, s, PromptPlayerOpt.PromptOpt.USE_CARD, land.Id, due);
        }

        /// <summary>The held card is used (told to all) and gone.</summary>
        private void UseCard(Match g, Seat s, int landId)
        {
            SyncPlayerUseCard u = new SyncPlayerUseCard();
            u.player_id = s.A.Id;
            u.item_id = s.Chance;
            u.land_id = landId;
            ToAll(g, MessageIDManager.SyncPlayerUseCardID, u);
            s.Chance = 0;
        }

        /// <summary>A prop card drawn on a chance cell is kept (in place of the one held); the client ends the turn.</summary>
        private void OnEquipCard(Connection c, PlayerEquipCard req)
        {
            Match g = Me(c).Match;
            if (g == null || g.Active != g.SeatOf(Me(c).Id) || g.Waiting != "act" || g.Event == 0 || _host.Data.ChanceCards[g.Event] < 15) return;
            Equip(g, g.Active, g.Event);
            g.Event = 0;
        }

        private void Equip(Match g, Seat s, int card)
        {
            s.Chance = card;
            SyncPlayerEquipCard e = new SyncPlayerEquipCard();
            e.player_id = s.A.Id;
            e.item_id = card;
            ToAll(g, MessageIDManager.SyncPlayerEquipCardID, e);
        }

        /// <summary>A chance card confirmed: a bonus or a fine of 1万, three cells on, or the choice its event prompts.</summary>
        private void ChanceEvent(Match g, Seat s, int type)
        {
            g.Step++;
            if (type == 1)
            {
                s.Cash += 10000;
                Money(g, null, s, 10000, NotifyPlayerMoneyChange.ChangeReason.RELIEF);
                After(g, Pause, () => EndTurn(g));
            }
            else if (type == 2)
            {
                Pay(g, s, null, 10000, NotifyPlayerMoneyChange.ChangeReason.PAY_TAX);
            }
            else if (type == 3)
            {
                Move(g, s, 1, 2, 0);
            }
            else if (type >= 4 && type <= 11)
            {
                Prompt(g, s, new[] { PromptPlayerOpt.PromptOpt.EARTHQUAKE, PromptPlayerOpt.PromptOpt.AUCTION, PromptPlayerOpt.PromptOpt.DONATION_CITY, PromptPlayerOpt.PromptOpt.EXCHANGE_CITY,
                    PromptPlayerOpt.PromptOpt.POWER_OUTAGES, PromptPlayerOpt.PromptOpt.SANDSTORM, PromptPlayerOpt.PromptOpt.ROOT, PromptPlayerOpt.PromptOpt.ROB }[type - 4], s.Pos);
            }
            else
            {
                After(g, Pause, () => EndTurn(g));
            }
        }

        /// <summary>The city a chance event was played on: an earthquake takes its top building, an auction sells it to the bank
        /// for what its buildings cost, a donation gives it to the recipient, a power cut or sandstorm lasts five bouts.</summary>
        private void ChanceLand(Match g, Seat s, LandOptType type, int landId, LandOwner owner, uint recipient)
        {
            int ev = _host.Data.ChanceCards[g.Event];
            bool mine = owner.Owner == s;
            Seat to = g.SeatOf(recipient);
            if (g.LandAt(landId).Type != 2 || !(type == LandOptType.EARTHQUAKE && ev == 4 && !mine || type == LandOptType.AUCTION && ev == 5 && mine
                || type == LandOptType.DONATE_CITY && ev == 6 && mine && to != null && to.Team != s.Team || type == LandOptType.POWER_OUTAGES && ev == 8 && !mine || type == LandOptType.SANDSTORM && ev == 9 && !mine)) return;
            g.Step++;
            g.Event = 0;
            SyncLandsState sync = new SyncLandsState();
            SyncLandsState.UpdateLand u = new SyncLandsState.UpdateLand();
            u.id = landId;
            u.owner = s.A.Id;
            u.coefficient = owner.Factor;
            sync.lands.Add(u);
            if (type == LandOptType.EARTHQUAKE)
            {
                u.state = SyncLandsState.UpdateLand.LandState.EARTHQUAKE;
                if (!owner.Levels.Contains(4) && owner.Levels.Max() > 0) owner.Levels.Remove(owner.Levels.Max());
            }
            else if (type == LandOptType.AUCTION)
            {
                u.state = SyncLandsState.UpdateLand.LandState.AUCTION;
                int value = Asset(g, landId, owner);
                g.Lands.Remove(landId);
                ToAll(g, MessageIDManager.SyncLandStateID, sync);
                s.Cash += value;
                Money(g, null, s, value, NotifyPlayerMoneyChange.ChangeReason.AUCTION);
                After(g, Pause + 1, () => EndTurn(g));
                return;
            }
            else if (type == LandOptType.DONATE_CITY)
            {
                u.state = SyncLandsState.UpdateLand.LandState.DONATED;
                u.owner = to.A.Id;
                u.donator = s.A.Id;
                owner.Owner = to;
            }
            else
            {
                u.state = type == LandOptType.POWER_OUTAGES ? SyncLandsState.UpdateLand.LandState.POWER_OUTAGES : SyncLandsState.UpdateLand.LandState.SANDSTORM;
                u.remain_bout = 5;
                if (type == LandOptType.POWER_OUTAGES) owner.Outage = 5; else owner.Storm = 5;
            }
            ToAll(g, MessageIDManager.SyncLandStateID, sync);
            Treasures(g, s, owner.Owner);
            if (type == LandOptType.DONATE_CITY) After(g, Pause + 1, () => EndTurn(g));
        }

        /// <summary>The exchange card: an own city for a rival's; the client ends the turn.</summary>
        private void OnExchangeLand(Connection c, PlayerExchangeLand req)
        {
            Match g = Me(c).Match;
            LandOwner mine, theirs;
            if (g == null || g.Active != g.SeatOf(Me(c).Id) || g.Waiting != "act" || g.Event == 0 || _host.Data.ChanceCards[g.Event] != 7
                || !g.Lands.TryGetValue(req.myland, out mine) || !g.Lands.TryGetValue(req.enemyland, out theirs) || mine.Owner != g.Active || theirs.Owner.Team == g.Active.Team) return;
            g.Step++;
            g.Event = 0;
            Seat other = theirs.Owner;
            mine.Owner = other;
            theirs.Owner = g.Active;
            SyncLandsState sync = new SyncLandsState();
            SyncLandsState.UpdateLand u = new SyncLandsState.UpdateLand();
            u.id = req.myland;
            u.state = SyncLandsState.UpdateLand.LandState.EXCHANGED;
            u.owner = other.A.Id;
            u.exchanged_id = req.enemyland;
            u.exchanged_owner = g.Active.A.Id;
            sync.lands.Add(u);
            ToAll(g, MessageIDManager.SyncLandStateID, sync);
            Treasures(g, g.Active, other);
        }

        /// <summary>The root card keeps a rival where it is for its next turn; the rob card takes a tenth of its cash. A rival holding the
        /// protection card (30036) uses it and is spared. The client of the player ends the turn.</summary>
        private void RootOrRob(Account a, uint victimId, bool root)
        {
            Match g = a.Match;
            Seat v = g == null ? null : g.SeatOf(victimId);
            if (v == null || g.Active != g.SeatOf(a.Id) || g.Waiting != "act" || g.Event == 0 || _host.Data.ChanceCards[g.Event] != (root ? 10 : 11) || v.Team == g.Active.Team || v.Bankrupt) return;
            g.Step++;
            g.Event = 0;
            if (v.Chance == 30036)
            {
                UseCard(g, v, v.Pos);
                After(g, Pause, () => EndTurn(g));
                return;
            }
            if (root)
            {
                v.Rooted = true;
                SyncPlayerRooted r = new SyncPlayerRooted();
                r.victim_id = v.A.Id;
                r.attacker_id = a.Id;
                r.state = SyncPlayerRooted.RootedState.RS_VALID;
                ToAll(g, MessageIDManager.SyncPlayerRootedID, r);
                return;
            }
            int take = v.Cash / 10;
            v.Cash -= take;
            g.Active.Cash += take;
            Money(g, v, g.Active, take, NotifyPlayerMoneyChange.ChangeReason.ROB);
        }

        /// <summary>At each new bout the power cuts and sandstorms wear off by one; their end is told.</summary>
        private void Weather(Match g)
        {
            SyncLandsState sync = new SyncLandsState();
            foreach (KeyValuePair<int, LandOwner> e in g.Lands)
            {
                if (e.Value.Outage == 0 && e.Value.Storm == 0) continue;
                bool outage = e.Value.Outage > 0;
                int left = outage ? --e.Value.Outage : --e.Value.Storm;
                SyncLandsState.UpdateLand u = new SyncLandsState.UpdateLand();
                u.id = e.Key;
                u.state = outage ? SyncLandsState.UpdateLand.LandState.POWER_OUTAGES : SyncLandsState.UpdateLand.LandState.SANDSTORM;
                u.remain_bout = left;
                u.coefficient = e.Value.Factor;
                sync.lands.Add(u);
            }
            if (sync.lands.Count > 0) ToAll(g, MessageIDManager.SyncLandStateID, sync);
        }

        /// <summary>A prompt to every player about the given seat and land.</summary>
        private PromptPlayerOpt Prompt(Match g, Seat s, PromptPlayerOpt.PromptOpt opt, int landId, int cash = 0, IEnumerable<int> levels = null, int coeff = 0)
        {
            PromptPlayerOpt p = new PromptPlayerOpt();
            p.opt = opt;
            p.player_id = s.A.Id;
            p.land_id = landId;
            p.list_cash = cash;
            p.strike_cash = cash;
            p.discount = 10000;
            p.olympic_coeff = coeff;
            if (levels != null) p.land_lvs.AddRange(levels);
            ToAll(g, MessageIDManager.PrompPlayerOptID, p);
            return p;
        }

        /// <summary>The mini-game's stakes as the client shows them: 5, 10 or 15 percent of the starting cash.</summary>
        private static int StakeCash(Match g, int stake)
        {
            return (int)(g.InitCash * new[] { 0.05, 0.1, 0.15 }[stake - 1]);
        }

        /// <summary>The coin game: a stake before the first toss; each toss called right doubles the pot, for three tosses at most;
        /// a wrong call loses the stake, a stop (or the third win) pays the pot.</summary>
        private void OnMiniGame(Connection c, PlayerOptMiniGame req)
        {
            Match g = Me(c).Match;
            if (g == null || g.Active != g.SeatOf(Me(c).Id) || g.Waiting != "mini") return;
            Seat s = g.Active;
            SyncPlayerOptMiniGame sync = new SyncPlayerOptMiniGame();
            sync.opt = req.opt;
            sync.player_id = s.A.Id;
            sync.opt_value = req.opt_value;
            if (req.opt == PlayerOptMiniGame.MiniGameOptType.CHOOSE_GAMEBLE)
            {
                if (g.Wins > 0 || req.opt_value < 1 || req.opt_value > 3 || StakeCash(g, req.opt_value) > s.Cash) return;
                g.Stake = req.opt_value;
                ToAll(g, MessageIDManager.SyncPlayerOptMiniGameID, sync);
                return;
            }
            int stake = StakeCash(g, g.Stake);
            if (req.opt == PlayerOptMiniGame.MiniGameOptType.STOP_GAME)
            {
                if (g.Wins > 0) EndMiniGame(g, s, true);
                return;
            }
            g.Step++;
            if (g.Wins == 0)
            {
                s.Cash -= stake;
                Money(g, s, null, stake, NotifyPlayerMoneyChange.ChangeReason.MINIGAME_ENTRANCE_FEE);
            }
            bool win = _accounts.Rng.Next(1, 3) == req.opt_value;
            if (win) g.Wins++;
            sync.result = win ? SyncPlayerOptMiniGame.GameResult.WIN : SyncPlayerOptMiniGame.GameResult.LOSE;
            sync.times = g.Wins + (win ? 0 : 1);
            ToAll(g, MessageIDManager.SyncPlayerOptMiniGameID, sync);
            if (!win || g.Wins == 3) After(g, 3, () => EndMiniGame(g, s, win));
        }

        private void EndMiniGame(Match g, Seat s, bool win)
        {
            g.Step++;
            int stake = StakeCash(g, g.Stake);
            int pot = win ? stake << g.Wins : 0;
            SyncPlayerOptMiniGame stop = new SyncPlayerOptMiniGame();
            stop.opt = PlayerOptMiniGame.MiniGameOptType.STOP_GAME;
            stop.player_id = s.A.Id;
            stop.result = win ? SyncPlayerOptMiniGame.GameResult.WIN : SyncPlayerOptMiniGame.GameResult.LOSE;
            stop.times = g.Wins;
            stop.income = pot - stake;
            if (pot > 0)
            {
                s.Cash += pot;
                Money(g, null, s, pot, NotifyPlayerMoneyChange.ChangeReason.MINIGAME_REWARD);
            }
            ToAll(g, MessageIDManager.SyncPlayerOptMiniGameID, stop);
            // the client ends the turn when its game box closes
            g.Waiting = "act";
        }

        /// <summary>The airport's ticket as the client prices it: a fortieth of the starting cash.</summary>
        private static int Ticket(Match g)
        {
            return (int)(g.InitCash * 0.025f);
        }

        private void OnFlyTo(Connection c, PlayerFlyTo req)
        {
            Match g = Me(c).Match;
            if (g == null || g.Active != g.SeatOf(Me(c).Id) || g.Waiting != "fly" || g.LandAt(req.land_id) == null || g.LandAt(req.land_id).Type == 6) return;
            Seat s = g.Active;
            g.Step++;
            s.InAirport = false;
            s.Cash -= Ticket(g);
            Money(g, s, null, Ticket(g), NotifyPlayerMoneyChange.ChangeReason.FLY_TO);
            s.Pos = req.land_id;
            NotifyPlayerMoveTo move = new NotifyPlayerMoveTo();
            move.player_id = s.A.Id;
            move.bout = g.Bout;
            move.land_id = s.Pos;
            move.type = NotifyPlayerMoveTo.MoveType.FLY;
            ToAll(g, MessageIDManager.NotifyPlayerMoveToID, move);
            g.Waiting = "move";
        }

        /// <summary>A flight or an Olympics given up: told to all; the turn ends (the client ends it after the Olympics); a seat stays in the airport.</summary>
        private void OnCancelOpt(Connection c, PlayerCancelOpt req)
        {
            Match g = Me(c).Match;
            if (g == null || g.Active != g.SeatOf(Me(c).Id) || (g.Waiting != "fly" && g.Waiting != "act")) return;
            SyncPlayerCancelOpt sync = new SyncPlayerCancelOpt();
            sync.player_id = g.Active.A.Id;
            sync.opt = req.opt;
            ToAll(g, MessageIDManager.SyncPlayerCancelOptID, sync);
            g.Waiting = "act";
            if (req.opt == CancelOpt.CL_FLY_TO) After(g, Pause, () => EndTurn(g));
        }

        /// <summary>Two random dice (or the two values of a debug roll); the seat goes that many cells on, collecting the start cell's money when it passes it.</summary>
        private void Roll(Match g, int gm1 = 0, int gm2 = 0)
        {
            Seat s = g.Active;
            g.Step++;
            int[] d = gm1 > 0 && gm2 > 0 ? new[] { gm1, gm2 } : Dice();
            Move(g, s, d[0], d[1], SyncPlayerRollResult.RollResultType.NORMAL_ROLL);
        }

        /// <summary>The seat goes the dice's sum on (as told by the roll of the given kind) and the server waits for its arrival.</summary>
        private void Move(Match g, Seat s, int d1, int d2, SyncPlayerRollResult.RollResultType type)
        {
            int index = g.Board.Lands.FindIndex(l => l.Id == s.Pos);
            bool passedStart = false;
            for (int i = 0; i < d1 + d2; i++)
            {
                index = (index + 1) % g.Board.Lands.Count;
                if (g.Board.Lands[index].Type == 1) passedStart = true;
            }
            s.Pos = g.Board.Lands[index].Id;
            if (passedStart && Math.Max(g.Board.Lands.Find(l => l.Type == 1).Price[0], g.Board.Lands.Find(l => l.Type == 1).Toll[0]) > 0)
            {
                Land start = g.Board.Lands.Find(l => l.Type == 1);
                int bonus = Math.Max(start.Price[0], start.Toll[0]);
                s.Cash += bonus;
                Money(g, null, s, bonus, NotifyPlayerMoneyChange.ChangeReason.START);
            }
            NotifyPlayerMoveTo move = new NotifyPlayerMoveTo();
            move.player_id = s.A.Id;
            move.bout = g.Bout;
            move.land_id = s.Pos;
            move.type = type == 0 ? NotifyPlayerMoveTo.MoveType.EVENT : NotifyPlayerMoveTo.MoveType.NORAMAL;
            ToAll(g, MessageIDManager.NotifyPlayerMoveToID, move);
            SyncPlayerRollResult roll = new SyncPlayerRollResult();
            roll.player_id = s.A.Id;
            roll.roll_value1 = d1;
            roll.roll_value2 = d2;
            roll.type = type;
            if (type != 0) ToAll(g, MessageIDManager.SyncPlayerRollResultID, roll);
            g.Waiting = "move";
            if (Served(s))
            {
                // nobody reports this seat's arrival unless the client plays stand-alone; allow the walk's time
                After(g, 3 + 0.4 * (d1 + d2), () => Arrive(g));
            }
        }

        private void OnMoveToDest(Connection c, PlayerMoveToDest req)
        {
            Match g = Me(c).Match;
            if (g != null && g.Active != null && g.Active.A.Id == req.player_id && g.Waiting == "move")
            {
                Arrive(g);
            }
        }

        /// <summary>What the cell offers: a free city or park to buy, the owner's further levels, a toll to the owner, a tax.</summary>
        private void Arrive(Match g)
        {
            Seat s = g.Active;
            g.Step++;
            g.Waiting = "act";
            Land land = g.LandAt(s.Pos);
            LandOwner owner;
            g.Lands.TryGetValue(land.Id, out owner);
            if (land.Type == 2 || land.Type == 3)
            {
                if (owner != null && owner.Owner != s)
                {
                    int toll = owner.Outage > 0 ? 0 : owner.Storm > 0 ? Toll(land, owner) * 7 / 10 : Toll(land, owner);
                    WithCard(g, s, land, toll, new[] { 30035, 30036, 30037 }, due => Pay(g, s, owner.Owner, due, NotifyPlayerMoneyChange.ChangeReason.PAY_TOLL, () => OfferPreempt(g, s, land, owner)));
                    return;
                }
                List<int> levels = Levels(land, owner);
                if (levels.Count == 0)
                {
                    After(g, Pause, () => EndTurn(g));
                    return;
                }
                if (Served(s))
                {
                    After(g, Pause, () => Buy(g, s, land, new List<int> { levels[0] }));
                    return;
                }
                Prompt(g, s, land.Type == 3 ? PromptPlayerOpt.PromptOpt.BUY_PARK : PromptPlayerOpt.PromptOpt.BUY_LAND, land.Id, 0, levels);
                return;
            }
            if (land.Type == 9 && !Served(s) && _host.Data.ChanceCards.Count > 0)
            {
                // a chance card at random: shown to all, done when the player confirms it (or keeps a prop card)
                List<int> cards = _host.Data.ChanceCards.Keys.ToList();
                int want = _host.Chances.Count > 0 ? _host.Chances.Dequeue() : 0;
                g.Event = cards.Contains(want) ? want : cards[_accounts.Rng.Next(cards.Count)];
                NotifyPlayerTriggerEvent e = new NotifyPlayerTriggerEvent();
                e.player_id = s.A.Id;
                e.event_id = _host.Data.ChanceCards[g.Event];
                e.land_id = land.Id;
                e.item_id = g.Event;
                ToAll(g, MessageIDManager.NotifyPlayerTriggerEventID, e);
                return;
            }
            if (land.Type == 8 && !Served(s) && s.Cash >= StakeCash(g, 1))
            {
                g.Waiting = "mini";
                g.Stake = s.Cash >= StakeCash(g, 2) ? 2 : 1;
                g.Wins = 0;
                NotifyPlayerStartMiniGame m = new NotifyPlayerStartMiniGame();
                m.player_id = s.A.Id;
                m.game_id = 1;
                m.gameble_id = g.Stake;
                m.times = 1;
                ToAll(g, MessageIDManager.NotifyPlayerStartMiniGameID, m);
                return;
            }
            if (!Served(s) && (land.Type == 1 || land.Type == 5 || (land.Type == 7 && g.Lands.Values.Any(o => o.Owner.Team == s.Team))))
            {
                // the start offers a build in an own city, the airport a flight next turn, the Olympics a city to hold them in
                s.InAirport = land.Type == 5;
                Prompt(g, s, land.Type == 1 ? PromptPlayerOpt.PromptOpt.ENTER_START : land.Type == 5 ? PromptPlayerOpt.PromptOpt.ENTER_AIRPORT : PromptPlayerOpt.PromptOpt.HOLD_OLYMPIC, land.Id, 0, null, 2);
                return;
            }
            if (land.Type == 4)
            {
                int tax = land.Toll[0] > 0 ? land.Toll[0] : land.Price[0];
                if (Served(s))
                {
                    Pay(g, s, null, tax, NotifyPlayerMoneyChange.ChangeReason.PAY_TAX);
                    return;
                }
                PromptPlayerOpt p = new PromptPlayerOpt();
                p.opt = PromptPlayerOpt.PromptOpt.PAY_TAX;
                p.player_id = s.A.Id;
                p.land_id = land.Id;
                p.list_cash = tax;
                p.strike_cash = tax;
                p.discount = 10000;
                ToAll(g, MessageIDManager.PrompPlayerOptID, p);
                return;
            }
            if (land.Type == 6)
            {
                // the prison: held until a later turn breaks out; the client ends this turn after its tip
                s.Jailed = true;
                if (Served(s))
                {
                    After(g, Pause, () => EndTurn(g));
                    return;
                }
                PromptPlayerOpt p = new PromptPlayerOpt();
                p.opt = PromptPlayerOpt.PromptOpt.ENTER_PRISON;
                p.player_id = s.A.Id;
                p.land_id = land.Id;
                p.discount = 10000;
                ToAll(g, MessageIDManager.PrompPlayerOptID, p);
                return;
            }
            After(g, Pause, () => EndTurn(g));
        }

        /// <summary>The next dice of the SERVERS_DICE setting, else two random dice.</summary>
        private int[] Dice()
        {
            return _host.Dice.Count > 0 ? _host.Dice.Dequeue() : new[] { _accounts.Rng.Next(1, 7), _accounts.Rng.Next(1, 7) };
        }

        private bool Served(Seat s)
        {
            return s.A.Bot || s.Left || s.Auto;
        }

        /// <summary>The levels a land offers its owner (or anyone while free): the plot and buildings, then the landmark; a park once.</summary>
        private static List<int> Levels(Land land, LandOwner owner)
        {
            List<int> levels = new List<int>();
            if (land.Type == 3)
            {
                if (owner == null) levels.Add(0);
            }
            else if (owner == null)
            {
                levels.AddRange(new[] { 0, 1, 2, 3 });
            }
            else if (owner.Levels.Count < 4)
            {
                for (int lv = 1; lv <= 3; lv++) if (!owner.Levels.Contains(lv)) levels.Add(lv);
            }
            else if (!owner.Levels.Contains(4))
            {
                levels.Add(4);
            }
            return levels;
        }

        /// <summary>The toll as the client shows it: a city's tolls of each built level, a park's first-level toll, times the land's factor.</summary>
        private static int Toll(Land land, LandOwner owner)
        {
            int toll = land.Type == 3 ? land.Toll[1] : 0;
            if (land.Type == 2) foreach (int lv in owner.Levels) toll += land.Toll[Math.Min(4, lv)];
            return toll * owner.Factor;
        }

        /// <summary>What the buildings of a land cost at the map's prices.</summary>
        private static int Asset(Match g, int landId, LandOwner owner)
        {
            int sum = 0;
            foreach (int lv in owner.Levels) sum += g.LandAt(landId).Price[Math.Min(4, lv)];
            return sum;
        }

        /// <summary>After a toll, a player who can afford it is offered the owner's city (not a landmark) at twice what its buildings cost.</summary>
        private void OfferPreempt(Match g, Seat s, Land land, LandOwner owner)
        {
            int price = 2 * Asset(g, land.Id, owner);
            if (s.Bankrupt || Served(s) || land.Type != 2 || owner.Levels.Contains(4) || owner.Owner == s || price > s.Cash)
            {
                EndTurn(g);
                return;
            }
            g.Step++;
            PromptPlayerOpt p = new PromptPlayerOpt();
            p.opt = PromptPlayerOpt.PromptOpt.PREEMPT_LAND;
            p.player_id = s.A.Id;
            p.land_id = land.Id;
            p.list_cash = price;
            p.strike_cash = price;
            p.discount = 10000;
            ToAll(g, MessageIDManager.PrompPlayerOptID, p);
        }

        /// <summary>Tells all that the seat is short of cash; its turn ends after the pause.</summary>
        private void ShortOfCash(Match g, Seat s)
        {
            NotifyShowTips tip = new NotifyShowTips();
            tip.tips = NotifyShowTips.ShowTips.LACK_OF_CASH;
            tip.player_id = s.A.Id;
            ToAll(g, MessageIDManager.NotifyShowTipsID, tip);
            After(g, Pause, () => EndTurn(g));
        }

        /// <summary>The active seat takes the city it stands on from its owner, paying the owner the price it was offered.</summary>
        private void Preempt(Match g, Seat s, Land land)
        {
            LandOwner owner;
            if (!g.Lands.TryGetValue(land.Id, out owner) || owner.Owner == s) return;
            g.Step++;
            int price = 2 * Asset(g, land.Id, owner);
            if (price > s.Cash)
            {
                ShortOfCash(g, s);
                return;
            }
            Seat before = owner.Owner;
            s.Cash -= price;
            before.Cash += price;
            owner.Owner = s;
            SyncLandsState sync = new SyncLandsState();
            SyncLandsState.UpdateLand u = new SyncLandsState.UpdateLand();
            u.id = land.Id;
            u.state = SyncLandsState.UpdateLand.LandState.PREEMPT;
            u.owner = s.A.Id;
            u.coefficient = 1;
            u.level.AddRange(owner.Levels);
            sync.lands.Add(u);
            ToAll(g, MessageIDManager.SyncLandStateID, sync);
            Money(g, s, before, price, NotifyPlayerMoneyChange.ChangeReason.BUY_LAND);
            // the client reports the end of the takeover display (PlayerDisplayEnd PREEMPT)
            After(g, Pause + 5, () => EndTurn(g));
        }

        /// <summary>A held seat breaks out: by the prison's price (a tenth of the starting cash, as the client shows it) or by a roll that must be a double.</summary>
        private void JailBreak(Match g, JailBreakType opt)
        {
            Seat s = g.Active;
            int price = g.InitCash / 10;
            if ((opt == JailBreakType.JB_CARD && s.Chance != 30038) || (opt == JailBreakType.JB_CASH && s.Cash < price)) return;
            if (opt == JailBreakType.JB_CARD) UseCard(g, s, s.Pos);
            g.Step++;
            int[] d = Dice();
            int d1 = d[0], d2 = d[1];
            if (opt == JailBreakType.JB_CASH)
            {
                s.Cash -= price;
                Money(g, s, null, price, NotifyPlayerMoneyChange.ChangeReason.JAIL_BREAK);
            }
            else if (d1 != d2 && opt == JailBreakType.JB_ROLL)
            {
                SyncPlayerRollResult roll = new SyncPlayerRollResult();
                roll.player_id = s.A.Id;
                roll.roll_value1 = d1;
                roll.roll_value2 = d2;
                roll.type = SyncPlayerRollResult.RollResultType.JAIL_ROLL;
                ToAll(g, MessageIDManager.SyncPlayerRollResultID, roll);
                NotifyShowTips tip = new NotifyShowTips();
                tip.tips = NotifyShowTips.ShowTips.JAIL_BREAK_FAIL;
                tip.player_id = s.A.Id;
                ToAll(g, MessageIDManager.NotifyShowTipsID, tip);
                // the client ends the turn after its tip
                g.Waiting = "act";
                if (Served(s)) After(g, Pause, () => EndTurn(g));
                return;
            }
            s.Jailed = false;
            Move(g, s, d1, d2, opt == JailBreakType.JB_CASH ? SyncPlayerRollResult.RollResultType.JAIL_MONEY : opt == JailBreakType.JB_CARD ? SyncPlayerRollResult.RollResultType.JAIL_CARD : SyncPlayerRollResult.RollResultType.JAIL_ROLL);
            NotifyPlayerJailBreak b = new NotifyPlayerJailBreak();
            b.player_id = s.A.Id;
            b.opt = opt;
            ToAll(g, MessageIDManager.NotifyPlayerJailBreakID, b);
        }

        private void OnJailBreakOpt(Connection c, PlayerJailBreakOpt req)
        {
            Match g = Me(c).Match;
            if (g == null || g.Active != g.SeatOf(Me(c).Id) || g.Waiting != "jail") return;
            JailBreak(g, req.opt);
        }

        private void OnOperateLand(Connection c, PlayerOperateLand req)
        {
            Match g = Me(c).Match;
            if (g == null || g.Active != g.SeatOf(Me(c).Id) || g.Waiting != "act") return;
            if (req.type == LandOptType.PREEMPT && g.LandAt(req.land_id) != null && req.land_id == g.Active.Pos)
            {
                Preempt(g, g.Active, g.LandAt(req.land_id));
                return;
            }
            LandOwner own;
            if (req.type == LandOptType.HOLD_OLYMPIC && g.Lands.TryGetValue(req.land_id, out own) && own.Owner.Team == g.Active.Team && g.LandAt(g.Active.Pos).Type == 7)
            {
                HoldOlympic(g, req.land_id, own);
                return;
            }
            if (req.type != LandOptType.BUY && req.type != LandOptType.PREEMPT)
            {
                if (g.Lands.TryGetValue(req.land_id, out own) && g.Event != 0) ChanceLand(g, g.Active, req.type, req.land_id, own, req.recipient);
                return;
            }
            if (req.type != LandOptType.BUY) return;
            Land land = g.LandAt(req.land_id);
            List<int> levels = new List<int>(req.land_level);
            if (land != null && land.Type == 3 && levels.Count == 0) levels.Add(0);
            if (land == null || (land.Id != g.Active.Pos && land.Id != g.BuildAt)) return;
            Buy(g, g.Active, land, levels);
        }

        /// <summary>Buys the given levels at the map's prices when the seat has the cash, then ends the turn.</summary>
        private void Buy(Match g, Seat s, Land land, List<int> levels)
        {
            g.Step++;
            int cost = 0;
            foreach (int lv in levels) cost += land.Price[Math.Max(0, Math.Min(4, lv))];
            if (cost > s.Cash || levels.Count == 0)
            {
                ShortOfCash(g, s);
                return;
            }
            LandOwner owner;
            bool first = !g.Lands.TryGetValue(land.Id, out owner);
            if (first)
            {
                owner = new LandOwner();
                owner.Owner = s;
                g.Lands[land.Id] = owner;
            }
            owner.Levels.AddRange(levels);
            s.Cash -= cost;
            SyncLandsState sync = new SyncLandsState();
            SyncLandsState.UpdateLand u = new SyncLandsState.UpdateLand();
            u.id = land.Id;
            u.state = SyncLandsState.UpdateLand.LandState.BOUGHT;
            u.owner = s.A.Id;
            u.coefficient = 1;
            if (land.Type == 3) u.level.Add(1); else u.level.AddRange(levels);
            sync.lands.Add(u);
            ToAll(g, MessageIDManager.SyncLandStateID, sync);
            Money(g, s, null, cost, first ? NotifyPlayerMoneyChange.ChangeReason.BUY_LAND : NotifyPlayerMoneyChange.ChangeReason.LEVEL_UP_LAND);
            After(g, Pause + 1, () => EndTurn(g));
        }

        /// <summary>The Olympics move to the chosen city: its toll is raised by the factor, the city that held them before goes back to 1.</summary>
        private void HoldOlympic(Match g, int landId, LandOwner owner)
        {
            g.Step++;
            SyncLandsState sync = new SyncLandsState();
            LandOwner before;
            if (g.Olympic != 0 && g.Olympic != landId && g.Lands.TryGetValue(g.Olympic, out before))
            {
                before.Factor = 1;
                SyncLandsState.UpdateLand off = new SyncLandsState.UpdateLand();
                off.id = g.Olympic;
                off.state = SyncLandsState.UpdateLand.LandState.CANCEL_OLYMPIC;
                off.owner = before.Owner.A.Id;
                off.coefficient = 1;
                sync.lands.Add(off);
            }
            g.Olympic = landId;
            owner.Factor = 2;
            SyncLandsState.UpdateLand u = new SyncLandsState.UpdateLand();
            u.id = landId;
            u.state = SyncLandsState.UpdateLand.LandState.HOLD_OLYMPIC;
            u.owner = owner.Owner.A.Id;
            u.coefficient = owner.Factor;
            sync.lands.Add(u);
            ToAll(g, MessageIDManager.SyncLandStateID, sync);
            After(g, Pause + 1, () => EndTurn(g));
        }

        private void OnDisplayEnd(Connection c, PlayerDisplayEnd req)
        {
            Match g = Me(c).Match;
            if (g == null || g.Active != g.SeatOf(Me(c).Id) || g.Waiting != "act") return;
            LandOwner own;
            if (req.type == PlayerDisplayEnd.DisplayType.START && g.LandAt(g.Active.Pos).Type == 1 && g.Lands.TryGetValue(req.land_id, out own) && own.Owner.Team == g.Active.Team && g.LandAt(req.land_id).Type == 2 && Levels(g.LandAt(req.land_id), own).Count > 0)
            {
                g.BuildAt = req.land_id;
                Prompt(g, g.Active, PromptPlayerOpt.PromptOpt.BUY_LAND, req.land_id, 0, Levels(g.LandAt(req.land_id), own));
                return;
            }
            if (req.type == PlayerDisplayEnd.DisplayType.PREEMPT) EndTurn(g);
            if (req.type == PlayerDisplayEnd.DisplayType.EVENT && g.Event != 0) ChanceEvent(g, g.Active, _host.Data.ChanceCards[g.Event]);
            if (req.type != PlayerDisplayEnd.DisplayType.TAX) return;
            Land land = g.LandAt(g.Active.Pos);
            WithCard(g, g.Active, land, land.Toll[0] > 0 ? land.Toll[0] : land.Price[0], new[] { 30036, 30037 }, due => Pay(g, g.Active, null, due, NotifyPlayerMoneyChange.ChangeReason.PAY_TAX));
        }

        /// <summary>A seat pays another seat (or the bank), then the turn goes on (by default it ends). A player short of cash is asked
        /// to sell lands or go bankrupt; a seat the server plays pays what is left and goes bankrupt.</summary>
        private void Pay(Match g, Seat payer, Seat payee, int amount, NotifyPlayerMoneyChange.ChangeReason reason, Action then = null)
        {
            g.Step++;
            if (then == null) then = () => EndTurn(g);
            if (amount > payer.Cash && !Served(payer))
            {
                g.DueTo = payee;
                g.Due = amount;
                g.DueReason = reason;
                g.DueThen = then;
                PromptPlayerOpt p = new PromptPlayerOpt();
                p.opt = PromptPlayerOpt.PromptOpt.CASH_STRAPPED;
                p.player_id = payer.A.Id;
                p.land_id = payer.Pos;
                p.list_cash = amount;
                p.strike_cash = amount;
                p.discount = 10000;
                // a loan of the cash lacking (or twice it) for a hundredth of it in the account's gold
                int lack = amount - payer.Cash;
                p.loan_cash = (uint)lack;
                p.loan_value = (uint)LoanGold(lack);
                p.loan_type = payer.A.Gold >= p.loan_value ? LoanType.GOLD_LOAN : LoanType.CANNOT_LOAN;
                p.double_loan_cash = (uint)(2 * lack);
                p.double_loan_value = 2 * p.loan_value;
                p.double_loan_type = payer.A.Gold >= p.double_loan_value ? LoanType.GOLD_LOAN : LoanType.CANNOT_LOAN;
                g.Waiting = "cash";
                ToAll(g, MessageIDManager.PrompPlayerOptID, p);
                return;
            }
            int paid = Math.Min(amount, payer.Cash);
            payer.Cash -= paid;
            if (payee != null) payee.Cash += paid;
            Money(g, payer, payee, paid, reason);
            if (paid < amount)
            {
                Bankrupt(g, payer);
                After(g, Pause + 1, () => EndTurn(g));
                return;
            }
            After(g, Pause + 1, then);
        }

        private void Bankrupt(Match g, Seat s)
        {
            s.Bankrupt = true;
            // its lands go back to the bank, as all are told
            SyncLandsState sync = new SyncLandsState();
            foreach (KeyValuePair<int, LandOwner> e in g.Lands.Where(o => o.Value.Owner == s).ToList())
            {
                g.Lands.Remove(e.Key);
                SyncLandsState.UpdateLand u = new SyncLandsState.UpdateLand();
                u.id = e.Key;
                u.state = SyncLandsState.UpdateLand.LandState.SOLD;
                u.owner = s.A.Id;
                sync.lands.Add(u);
            }
            if (sync.lands.Count > 0) ToAll(g, MessageIDManager.SyncLandStateID, sync);
            NotifyPlayerBankrupt b = new NotifyPlayerBankrupt();
            b.player_id = s.A.Id;
            ToAll(g, MessageIDManager.NotifyPlayerBankruptID, b);
        }

        /// <summary>The step a player short of cash takes: sell lands (the client picks them), go bankrupt, or back to the choice.</summary>
        private void OnCashStrapped(Connection c, PlayerStepsToCashStrapped req)
        {
            Match g = Me(c).Match;
            if (g == null || g.Active != g.SeatOf(Me(c).Id) || g.Waiting != "cash") return;
            Seat s = g.Active;
            if (req.step == StepsToCashStrapped.REQUEST_BANKRUPT)
            {
                g.Waiting = "act";
                g.Step++;
                int paid = s.Cash;
                s.Cash = 0;
                if (g.DueTo != null) g.DueTo.Cash += paid;
                Money(g, s, g.DueTo, paid, g.DueReason);
                Bankrupt(g, s);
                After(g, Pause + 1, () => EndTurn(g));
                return;
            }
            if (req.step == StepsToCashStrapped.REQUEST_SELL_LAND || req.step == StepsToCashStrapped.REQUEST_LOAN)
            {
                SyncPlayerStepsToCashStrapped sync = new SyncPlayerStepsToCashStrapped();
                sync.player_id = s.A.Id;
                sync.lack_cash = g.Due - s.Cash;
                sync.step = req.step;
                ToAll(g, MessageIDManager.SyncPlayerStepsToCashStrappedID, sync);
                return;
            }
            if (req.step == StepsToCashStrapped.REQUEST_CANCEL)
            {
                g.Waiting = "act";
                Pay(g, s, g.DueTo, g.Due, g.DueReason, g.DueThen);
            }
        }

        /// <summary>What a loan of the cash lacking costs in gold: a hundredth of it, at least 1.</summary>
        private static int LoanGold(int lack)
        {
            return Math.Max(1, lack / 100);
        }

        /// <summary>A loan as offered: the gold is taken from the account, the cash given in the match; then the payment is made.</summary>
        private void OnLoan(Connection c, PlayerLoan req)
        {
            Match g = Me(c).Match;
            if (g == null || g.Active != g.SeatOf(Me(c).Id) || g.Waiting != "cash" || req.loan_type != LoanType.GOLD_LOAN) return;
            Seat s = g.Active;
            int lack = g.Due - s.Cash;
            int value = LoanGold(lack);
            int cost = (int)req.loan_value;
            int cash = cost == 2 * value ? 2 * lack : lack;
            if (cost != value && cost != 2 * value || s.A.Gold < cost) return;
            s.A.Gold -= cost;
            SendMoney(s.A);
            s.Cash += cash;
            Money(g, null, s, cash, NotifyPlayerMoneyChange.ChangeReason.LOAN);
            g.Waiting = "act";
            Pay(g, s, g.DueTo, g.Due, g.DueReason, g.DueThen);
        }

        /// <summary>What leaving after bankruptcy costs: the honour a lost match takes.</summary>
        private void OnDeductReq(Connection c, PlayerLeaveGameDeductReq req)
        {
            Match g = Me(c).Match;
            PlayerLeaveGameDeductResp resp = new PlayerLeaveGameDeductResp();
            if (g != null) resp.honour = LostHonour(g, Me(c));
            c.Send(MessageIDManager.PlayerLeaveGameDeductRespID, resp);
        }

        /// <summary>The honour a lost match takes: a hundredth of the winnings, no more than the account has.</summary>
        private int LostHonour(Match g, Account a)
        {
            return -Math.Min(a.Honour, Stake(g) / 100);
        }

        /// <summary>The winnings of the client's table for the match's difficulty.</summary>
        private int Stake(Match g)
        {
            Dictionary<string, string> row = _host.Data.Winnings.Find(r => GameData.Int(r, "difficulty") == (int)g.Room.Difficulty);
            return row == null ? 0 : GameData.Int(row, "get");
        }

        /// <summary>The lands a player short of cash sells go back to the bank for what their buildings cost; then the payment is made.</summary>
        private void OnSellLands(Connection c, PlayerSellLands req)
        {
            Match g = Me(c).Match;
            if (g == null || g.Active != g.SeatOf(Me(c).Id) || g.Waiting != "cash") return;
            Seat s = g.Active;
            SyncLandsState sync = new SyncLandsState();
            int value = 0;
            foreach (int id in req.sell_lands)
            {
                LandOwner owner;
                if (!g.Lands.TryGetValue(id, out owner) || owner.Owner != s) continue;
                value += Asset(g, id, owner);
                g.Lands.Remove(id);
                SyncLandsState.UpdateLand u = new SyncLandsState.UpdateLand();
                u.id = id;
                u.state = SyncLandsState.UpdateLand.LandState.SOLD;
                u.owner = s.A.Id;
                sync.lands.Add(u);
            }
            s.Cash += value;
            ToAll(g, MessageIDManager.SyncLandStateID, sync);
            Money(g, null, s, value, NotifyPlayerMoneyChange.ChangeReason.SELL_LAND);
            g.Waiting = "act";
            Pay(g, s, g.DueTo, g.Due, g.DueReason, g.DueThen);
        }

        private void Money(Match g, Seat payer, Seat payee, int amount, NotifyPlayerMoneyChange.ChangeReason reason)
        {
            NotifyPlayerMoneyChange m = new NotifyPlayerMoneyChange();
            m.change_cash = amount;
            m.reason = reason;
            if (payer != null)
            {
                m.payer = payer.A.Id;
                m.payer_cash = payer.Cash;
            }
            if (payee != null)
            {
                m.payee = payee.A.Id;
                m.payee_cash = payee.Cash;
            }
            ToAll(g, MessageIDManager.NotifyPlayerMoneyChangeID, m);
            Treasures(g, payer, payee);
        }

        private void Treasures(Match g, params Seat[] seats)
        {
            foreach (Seat s in seats)
            {
                if (s == null) continue;
                NotifyPlayerTreasure t = new NotifyPlayerTreasure();
                t.player_id = s.A.Id;
                t.treasure = g.Treasure(s);
                ToAll(g, MessageIDManager.NotifyPlayerTreasureID, t);
            }
        }

        /// <summary>The next seat in order that is still in; past the last seat a new bout begins; the match ends after the last bout or with one seat (team) left.</summary>
        private void EndTurn(Match g)
        {
            g.Step++;
            g.Waiting = string.Empty;
            List<Seat> live = g.Turns.FindAll(s => !s.Bankrupt);
            bool oneLeft = live.ConvertAll(s => s.Team).TrueForAll(t => t == live[0].Team);
            int i = g.Turns.IndexOf(g.Active);
            Seat next = null;
            for (int n = 1; n <= g.Turns.Count && next == null; n++)
            {
                if (i + n == g.Turns.Count)
                {
                    g.Bout++;
                    Weather(g);
                }
                Seat cand = g.Turns[(i + n) % g.Turns.Count];
                if (!cand.Bankrupt) next = cand;
            }
            if (oneLeft || next == null || g.Bout > g.MaxBout)
            {
                Finish(g, oneLeft);
                return;
            }
            StartTurn(g, next);
        }

        /// <summary>The richest seat (or team) wins and gets the winnings of the client's table for the difficulty.</summary>
        private void Finish(Match g, bool byBankrupt)
        {
            g.Over = true;
            g.Step++;
            List<Seat> ranked = new List<Seat>(g.Seats);
            ranked.Sort((x, y) => (y.Bankrupt ? -1 : g.Treasure(y)).CompareTo(x.Bankrupt ? -1 : g.Treasure(x)));
            int winTeam = ranked[0].Team;
            if (g.Room.Level != 0)
            {
                LevelResult(g, ranked[0], byBankrupt);
                return;
            }
            int prize = Stake(g);
            NotifyGameResult result = new NotifyGameResult();
            result.wintype = byBankrupt ? NotifyGameResult.WinType.BANKRUPT : NotifyGameResult.WinType.MORE_TREASURE;
            for (int i = 0; i < ranked.Count; i++)
            {
                Seat s = ranked[i];
                NotifyGameResult.MemberResult r = new NotifyGameResult.MemberResult();
                r.accid = s.A.Id;
                r.rank = i + 1;
                // the rewards as they are: multipliers of 100 percent
                r.gold_coeff = 100;
                r.honour_coeff = 100;
                if (s.Team == winTeam)
                {
                    r.res = NotifyGameResult.MemberResult.GameResult.WIN;
                    r.gold = prize;
                    s.A.Gold += prize;
                    r.honour = prize / 100;
                }
                else
                {
                    // a loser's honour goes down by a hundredth of the winnings; the winnings in gold keep it
                    r.res = NotifyGameResult.MemberResult.GameResult.LOSE;
                    r.honour = s.Paid ? 0 : LostHonour(g, s.A);
                    if (!s.A.Bot && r.honour < 0)
                    {
                        r.honour_gold = prize;
                        _keep[s.A] = new[] { prize, -r.honour };
                    }
                }
                Gain(s.A, 25 * (ranked.Count - i), r.honour);
                result.result.Add(r);
            }
            ToAll(g, MessageIDManager.NotifyGameResultID, result);
            foreach (Seat s in g.Seats)
            {
                if (s.A.Bot) continue;
                s.A.Match = null;
                SendMoney(s.A);
                CountForTasks(s.A, "game_round");
                if (s.Left || s.A.Plat == null) continue;
                // the room was given up when the match started: each player is told it has left it
                // (the client keeps this notice during the match and acts on it back in the hall)
                ActionNotify n = new ActionNotify();
                n.acc_id = s.A.Id;
                n.type = ActionType.AT_EXIT;
                n.pos = (uint)s.RoomPos;
                s.A.Plat.Send(MessageIDManager.ActionNotifyID, n);
            }
        }
        #endregion

        private void OnSetAuto(Connection c, PlayerSetAuto req)
        {
            Match g = Me(c).Match;
            if (g == null) return;
            SyncPlayerSetAuto sync = new SyncPlayerSetAuto();
            sync.player_id = Me(c).Id;
            sync.type = req.type;
            ToAll(g, MessageIDManager.SyncPlayerSetAutoId, sync);
            Seat s = g.SeatOf(Me(c).Id);
            s.Auto = req.type == PlayerSetAutoType.ENABLE_AUTO;
            // a seat set to auto on its turn is played on from where it stands
            if (s.Auto && g.Active == s) Resume(g);
        }

        /// <summary>The server takes over the active seat where it stands.</summary>
        private void Resume(Match g)
        {
            if (g.Waiting == "roll") Roll(g);
            else if (g.Waiting == "jail") JailBreak(g, JailBreakType.JB_ROLL);
            else if (g.Waiting == "act") EndTurn(g);
            else if (g.Waiting == "cash") { g.Waiting = "act"; Pay(g, g.Active, g.DueTo, g.Due, g.DueReason, g.DueThen); }
            else if (g.Waiting == "move") After(g, 1, () => Arrive(g));
            else if (g.Waiting == "fly" || g.Waiting == "mini") EndTurn(g);
            else if (g.Waiting == "card") { g.Waiting = "act"; g.CardThen(true); }
        }

        /// <summary>A player who leaves keeps the seat, which the server then plays.</summary>
        private void OnLeaveGame(Connection c, PlayerLeaveGame req)
        {
            Account a = Me(c);
            Match g = a.Match;
            if (g == null) return;
            Seat s = g.SeatOf(a.Id);
            s.Left = true;
            a.Match = null;
            // the quit after bankruptcy costs what its box quoted
            if (s.Bankrupt && !s.Paid)
            {
                s.Paid = true;
                Gain(a, 0, LostHonour(g, a));
            }
            if (g.Active == s) Resume(g);
            if (g.Seats.TrueForAll(o => o.A.Bot || o.Left))
            {
                g.Over = true;
            }
        }
    }
}
