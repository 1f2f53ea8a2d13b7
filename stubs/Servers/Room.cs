// Stand-in for the game's servers: rooms on the platform server — matching, ready/start/leave,
// invitations — and the hand-over to the game server when the room master starts.
using System;
using System.Collections.Generic;
using telnorix.proto.msg;

namespace Servers
{
    public sealed class Room
    {
        public uint Id;
        public GameModel Model;
        public GameDifficulty Difficulty;
        public GameType Type;
        public string SceneId = string.Empty;
        /// <summary>Seat 1..4 → account (null = free); seat 0 unused.</summary>
        public readonly Account[] Seats = new Account[5];
        public readonly bool[] Ready = new bool[5];
        public readonly bool[] Closed = new bool[5];
        public Account Master;
        /// <summary>The PVE level of a stand-alone game (0 = none) and the cash its start info gives.</summary>
        public int Level;
        public int InitCash;

        public int PosOf(Account a)
        {
            for (int i = 1; i <= 4; i++)
            {
                if (Seats[i] == a) return i;
            }
            return 0;
        }

        public List<Account> Members()
        {
            List<Account> list = new List<Account>();
            for (int i = 1; i <= 4; i++)
            {
                if (Seats[i] != null) list.Add(Seats[i]);
            }
            return list;
        }

        public List<Account> Humans()
        {
            return Members().FindAll(a => !a.Bot);
        }

        public bool Team { get { return Type == GameType.GT_INSTANT_TEAM || Type == GameType.GT_FRIEND_TEAM; } }
    }

    internal sealed partial class GameServer
    {
        private readonly List<Room> _rooms = new List<Room>();
        private uint _nextRoomId = 1;

        private void RegisterRoom()
        {
            Handlers.On<GameMatchReq>(MessageIDManager.GameMatchReqID, (c, m) => OnGameMatch(c, m, null));
            Handlers.On<RoomAction>(MessageIDManager.RoomActionID, OnRoomAction);
            Handlers.On<InviteFriends>(MessageIDManager.InviteFriendsID, OnInvite);
            Handlers.On<AnswerInvitation>(MessageIDManager.AnswerInvitationID, OnAnswerInvitation);
            Handlers.On<StandAloneGame>(MessageIDManager.StandAloneGameID, OnStandAloneGame);
            Handlers.On<VerifyGameResult>(MessageIDManager.VerifyGameResultID, (c, m) => { });
            Handlers.On<KeepHonour>(MessageIDManager.KeepHonourID, OnKeepHonour);
        }

        /// <summary>A loser's honour kept for gold: the match's gold price and the honour lost, by account.</summary>
        private readonly Dictionary<Account, int[]> _keep = new Dictionary<Account, int[]>();

        /// <summary>OK with the gold pays it and gives the honour back (result 1); otherwise nothing changes (0).</summary>
        private void OnKeepHonour(Connection c, KeepHonour req)
        {
            Account a = Me(c);
            int[] keep;
            KeepHonourResp resp = new KeepHonourResp();
            if (_keep.TryGetValue(a, out keep) && req.option == KeepHonour.ChooseResult.OK && a.Gold >= keep[0])
            {
                a.Gold -= keep[0];
                a.Honour += keep[1];
                resp.result = 1;
                SendMoney(a);
            }
            _keep.Remove(a);
            c.Send(MessageIDManager.KeepHonourRespID, resp);
        }

        /// <summary>
        /// A PVE level by the client's PVE tables: it must exist (617) with its earlier level passed (612)
        /// and its HP cost ("type:amount", type 1 = HP) paid (613); then the player and the NPCs of the
        /// level's start info play it as a match on the level's map.
        /// </summary>
        private void OnStandAloneGame(Connection c, StandAloneGame req)
        {
            Account a = Me(c);
            Dictionary<string, string> level = _host.Data.PveLevels.Find(r => GameData.Int(r, "id") == req.level_id);
            Dictionary<string, string> start = level == null ? null : _host.Data.PveStarts.Find(r => GameData.Int(r, "id") == GameData.Int(level, "init_info_id"));
            int hp = 0;
            foreach (string cost in level == null ? new string[0] : GameData.Str(level, "cost").Split(';'))
            {
                string[] kv = cost.Split(':');
                if (kv.Length == 2 && kv[0] == "1") hp += int.Parse(kv[1]);
            }
            EnterStandAloneGameResp resp = new EnterStandAloneGameResp();
            if (level == null || start == null) resp.result = 617;
            else if (GameData.Int(level, "pre_id") != 0 && !a.Clearance.Contains((uint)GameData.Int(level, "pre_id"))) resp.result = 612;
            else if (a.Hp < hp) resp.result = 613;
            if (resp.result != 0)
            {
                c.Send(MessageIDManager.EnterStandAloneGameRespID, resp);
                return;
            }
            if (a.Room != null)
            {
                LeaveRoom(a, ActionType.AT_LEAVE);
            }
            a.Hp -= hp;
            UpdateHp uhp = new UpdateHp();
            uhp.hp = a.Hp;
            c.Send(MessageIDManager.UpdateHpID, uhp);
            Room room = new Room();
            room.Id = _nextRoomId++;
            room.Model = GameModel.GM_STAND_ALONE;
            room.Level = (int)req.level_id;
            room.SceneId = GameData.Str(level, "map");
            room.InitCash = int.Parse(GameData.Str(start, "init_money").Split(';')[0]);
            room.Master = a;
            string[] ids = GameData.Str(start, "accids").Split(';');
            for (int i = 0; i < ids.Length && i < 4; i++)
            {
                Dictionary<string, string> npc = _host.Data.PveNpcs.Find(r => GameData.Str(r, "accid") == ids[i]);
                Account seat = a;
                if (npc != null)
                {
                    seat = new Account();
                    seat.Id = (uint)GameData.Int(npc, "accid");
                    seat.Bot = true;
                    seat.Created = true;
                    seat.Name = GameData.Str(npc, "charname");
                    seat.Signature = GameData.Str(npc, "signature");
                    seat.Level = GameData.Int(npc, "level");
                    seat.Gender = (uint)GameData.Int(npc, "gender");
                    foreach (string id in GameData.Str(npc, "avatar").Split(','))
                    {
                        Item look = new Item();
                        look.uuid = _accounts.NewUuid();
                        look.id = uint.Parse(id);
                        look.is_equipon = 1;
                        seat.Wardrobe.Add(look);
                    }
                }
                room.Seats[i + 1] = seat;
            }
            a.Room = room;
            _rooms.Add(room);
            StartMatch(room);
        }

        /// <summary>
        /// The end of a PVE level: the winner passes it and gets the level's drop — its gold and diamonds
        /// and one of its items or avatars (the player's gender) at random; the passed levels are pushed.
        /// </summary>
        private void LevelResult(Match g, Seat winner, bool byBankrupt)
        {
            Dictionary<string, string> level = _host.Data.PveLevels.Find(r => GameData.Int(r, "id") == g.Room.Level);
            Dictionary<string, string> drop = level == null ? null : _host.Data.PveDrops.Find(r => GameData.Int(r, "id") == GameData.Int(level, "drop_id"));
            foreach (Account a in g.Humans())
            {
                NotifyLevelGameResult r = new NotifyLevelGameResult();
                r.level_id = g.Room.Level;
                r.winner = (int)winner.A.Id;
                r.wintype = (uint)(byBankrupt ? NotifyGameResult.WinType.BANKRUPT : NotifyGameResult.WinType.MORE_TREASURE);
                r.result = winner.A == a ? 1 : 2;
                if (r.result == 1 && drop != null)
                {
                    r.gold_reward = GameData.Int(drop, "gold");
                    a.Gold += r.gold_reward;
                    a.Diamond += GameData.Int(drop, "diamond");
                    List<DropItemInfo> items = new List<DropItemInfo>();
                    foreach (string column in new[] { "item", a.Gender == 1 ? "male_avatar" : "female_avatar" })
                    {
                        string[] kv = GameData.Str(drop, column).Split(':');
                        if (kv.Length < 2) continue;
                        DropItemInfo d = new DropItemInfo();
                        d.id = uint.Parse(kv[0]);
                        d.num = uint.Parse(kv[1]);
                        d.type = column == "item" ? 3u : a.Gender == 1 ? 4u : 5u;
                        items.Add(d);
                    }
                    if (items.Count > 0)
                    {
                        r.drop_item = items[_accounts.Rng.Next(items.Count)];
                        // given and pushed as the task awards are
                        if (r.drop_item.type == 3) GiveCards(a, r.drop_item.id, 1);
                        else GiveAvatar(a, r.drop_item.id);
                    }
                }
                if (r.result == 1 && !a.Clearance.Contains((uint)g.Room.Level))
                {
                    a.Clearance.Add((uint)g.Room.Level);
                }
                if (a.Game != null) a.Game.Send(MessageIDManager.NotifyLevelGameResultID, r);
                a.Match = null;
                SendMoney(a);
                SyncClearanceInfo sync = new SyncClearanceInfo();
                sync.clearance_list.AddRange(a.Clearance);
                if (a.Plat != null) a.Plat.Send(MessageIDManager.SyncClearanceInfoID, sync);
            }
        }

        /// <summary>The entry terms of the client's EnterGame table for a difficulty; 0 = met.</summary>
        private int EntryCheck(Account a, GameDifficulty difficulty)
        {
            Dictionary<string, string> row = _host.Data.EnterGame.Find(r => GameData.Int(r, "difficulty") == (int)difficulty);
            if (row == null) return 0;
            if (a.Hp < GameData.Int(row, "need_hp")) return 807;
            if (a.Level < GameData.Int(row, "need_level")) return 813;
            if (a.Gold < GameData.Int(row, "need_gold")) return 803;
            if (a.Diamond < GameData.Int(row, "need_diamond")) return 804;
            if (a.Chips < GameData.Int(row, "need_chips")) return 814;
            return 0;
        }

        /// <summary>Joins an open room of the same kind (other than the one just left), or opens a new one with the player as master.</summary>
        private void OnGameMatch(Connection c, GameMatchReq req, Room left)
        {
            Account a = Me(c);
            GameMatchResp resp = new GameMatchResp();
            resp.acc_id = a.Id;
            resp.difficulty = req.difficulty;
            resp.type = req.type;
            resp.result = EntryCheck(a, req.difficulty);
            if (resp.result == 814)
            {
                // too few chips for the channel: the client is offered the missing chips for diamonds
                PromptPlayerBuyChips prompt = new PromptPlayerBuyChips();
                prompt.chips = (uint)GameData.Int(_host.Data.EnterGame.Find(r => GameData.Int(r, "difficulty") == (int)req.difficulty), "need_chips") - a.Chips;
                prompt.diamond = (int)(prompt.chips + 9) / 10;
                c.Send(MessageIDManager.PromptPlayerBuyChipsID, prompt);
                return;
            }
            if (resp.result != 0)
            {
                c.Send(MessageIDManager.GameMatchRespID, resp);
                return;
            }
            if (a.Room != null)
            {
                LeaveRoom(a, ActionType.AT_LEAVE);
            }
            Room room = null;
            if (req.type == GameType.GT_INSTANT_SINGLE || req.type == GameType.GT_INSTANT_TEAM)
            {
                room = _rooms.Find(r => r != left && r.Difficulty == req.difficulty && r.Type == req.type && r.SceneId == req.scene_id && FreeSeat(r) > 0);
            }
            if (room == null)
            {
                room = new Room();
                room.Id = _nextRoomId++;
                room.Model = req.model;
                room.Difficulty = req.difficulty;
                room.Type = req.type;
                room.SceneId = req.scene_id ?? string.Empty;
                room.Master = a;
                _rooms.Add(room);
            }
            Seat(room, a);
            resp.server_id = room.Id;
            FillRoom(room, resp.others_info);
            RoomPosInfo(room, resp.room_pos_info);
            c.Send(MessageIDManager.GameMatchRespID, resp);
        }

        /// <summary>One flag a seat, in seat order: 1 open, 0 closed.</summary>
        private static void RoomPosInfo(Room room, List<uint> flags)
        {
            for (int i = 1; i <= 4; i++)
            {
                flags.Add(room.Closed[i] ? 0u : 1u);
            }
        }

        private static int FreeSeat(Room r)
        {
            for (int i = 1; i <= 4; i++)
            {
                if (r.Seats[i] == null && !r.Closed[i]) return i;
            }
            return 0;
        }

        private void Seat(Room room, Account a)
        {
            int pos = FreeSeat(room);
            room.Seats[pos] = a;
            room.Ready[pos] = false;
            a.Room = room;
            // Whether the master can start goes first: the match reply and the roommate notice redraw
            // the seats, and with them the start button, from what the client knows by then.
            SendRoomState(room, a, ActionType.AT_CANCEL);
            RoommateInfoNotify n = new RoommateInfoNotify();
            n.acc_id = a.Id;
            n.info = OthersInfo(room, a);
            foreach (Account m in room.Humans())
            {
                if (m != a && m.Plat != null) m.Plat.Send(MessageIDManager.RoommateInfoNotifyID, n);
            }
        }

        private void FillRoom(Room room, List<CharInfoForOthers> list)
        {
            foreach (Account m in room.Members())
            {
                list.Add(OthersInfo(room, m));
            }
        }

        private CharInfoForOthers OthersInfo(Room room, Account a)
        {
            CharInfoForOthers o = new CharInfoForOthers();
            int pos = room.PosOf(a);
            o.acc_id = a.Id;
            o.char_name = a.Name;
            o.level = a.Level;
            o.gender = a.Gender;
            o.charm = (uint)a.Charm;
            o.honour = a.Honour;
            o.icon = a.Icon;
            o.room_pos = (uint)pos;
            if (room.Master == a) o.is_room_master = 1;
            if (room.Ready[pos]) o.is_room_ready = 1;
            o.b_info = new CharInfoForOthers.OthersBaseInfo();
            o.b_info.props_final = PropsOf(a);
            o.b_info.card_equipped = Inventory(a.Cards.FindAll(i => i.is_equipon == 1), a.Slots);
            o.b_info.avatar_equipped = Inventory(a.Wardrobe.FindAll(i => i.is_equipon == 1), 0);
            return o;
        }

        /// <summary>The master may start once every other human in the room is ready.</summary>
        private static bool CanStart(Room room)
        {
            for (int i = 1; i <= 4; i++)
            {
                if (room.Seats[i] != null && room.Seats[i] != room.Master && !room.Ready[i]) return false;
            }
            return true;
        }

        /// <summary>Tells every human of the room what happened at a seat, with whether the master can start.</summary>
        private void SendRoomState(Room room, Account who, ActionType type, uint oldPos = 0)
        {
            ActionNotify n = new ActionNotify();
            n.acc_id = who.Id;
            n.type = type;
            n.pos = (uint)Math.Max(room.PosOf(who), 0);
            n.old_pos = oldPos;
            if (CanStart(room)) n.can_start = 1;
            foreach (Account m in room.Humans())
            {
                if (m.Plat != null) m.Plat.Send(MessageIDManager.ActionNotifyID, n);
            }
        }

        private void OnRoomAction(Connection c, RoomAction req)
        {
            Account a = Me(c);
            Room room = a.Room;
            if (room == null)
            {
                ActionNotify n = new ActionNotify();
                n.acc_id = a.Id;
                n.type = req.type;
                n.result = 302;
                c.Send(MessageIDManager.ActionNotifyID, n);
                return;
            }
            int pos = room.PosOf(a);
            switch (req.type)
            {
                case ActionType.AT_READY:
                case ActionType.AT_CANCEL:
                    int check = req.type == ActionType.AT_READY ? EntryCheck(a, room.Difficulty) : 0;
                    if (check != 0)
                    {
                        ActionNotify n = new ActionNotify();
                        n.acc_id = a.Id;
                        n.type = req.type;
                        n.result = check;
                        c.Send(MessageIDManager.ActionNotifyID, n);
                        return;
                    }
                    room.Ready[pos] = req.type == ActionType.AT_READY;
                    SendRoomState(room, a, req.type);
                    break;
                case ActionType.AT_LEAVE:
                case ActionType.AT_EXIT:
                    LeaveRoom(a, req.type);
                    break;
                case ActionType.AT_CHANGE_ROOM:
                    LeaveRoom(a, req.type);
                    GameMatchReq again = new GameMatchReq();
                    again.model = room.Model;
                    again.difficulty = room.Difficulty;
                    again.type = room.Type;
                    again.scene_id = room.SceneId;
                    OnGameMatch(c, again, room);
                    break;
                case ActionType.AT_KICK:
                    Account kicked = req.pos >= 1 && req.pos <= 4 ? room.Seats[req.pos] : null;
                    if (room.Master == a && kicked != null && kicked != a)
                    {
                        LeaveRoom(kicked, ActionType.AT_KICK);
                    }
                    break;
                case ActionType.AT_CLOSE:
                case ActionType.AT_OPEN:
                    if (room.Master == a && req.pos >= 1 && req.pos <= 4 && room.Seats[req.pos] == null)
                    {
                        room.Closed[req.pos] = req.type == ActionType.AT_CLOSE;
                        ActionNotify n = new ActionNotify();
                        n.acc_id = a.Id;
                        n.type = req.type;
                        n.pos = req.pos;
                        if (CanStart(room)) n.can_start = 1;
                        foreach (Account m in room.Humans())
                        {
                            if (m.Plat != null) m.Plat.Send(MessageIDManager.ActionNotifyID, n);
                        }
                    }
                    break;
                case ActionType.AT_CHANGE_POS:
                    if (req.pos >= 1 && req.pos <= 4 && room.Seats[req.pos] == null && !room.Closed[req.pos])
                    {
                        room.Seats[pos] = null;
                        room.Seats[req.pos] = a;
                        room.Ready[req.pos] = room.Ready[pos];
                        room.Ready[pos] = false;
                        SendRoomState(room, a, req.type, (uint)pos);
                    }
                    break;
                case ActionType.AT_START:
                    if (room.Master == a && CanStart(room))
                    {
                        StartMatch(room);
                    }
                    break;
            }
        }

        /// <summary>Takes a player out of the room; a new master is the next seat when the master goes; an empty room closes.</summary>
        private void LeaveRoom(Account a, ActionType type)
        {
            Room room = a.Room;
            if (room == null) return;
            int pos = room.PosOf(a);
            ActionNotify n = new ActionNotify();
            n.acc_id = a.Id;
            n.type = type;
            n.pos = (uint)pos;
            List<Account> told = room.Humans();
            room.Seats[pos] = null;
            room.Ready[pos] = false;
            a.Room = null;
            if (room.Humans().Count == 0)
            {
                _rooms.Remove(room);
            }
            else if (room.Master == a)
            {
                room.Master = room.Humans()[0];
                room.Ready[room.PosOf(room.Master)] = false;
            }
            if (CanStart(room)) n.can_start = 1;
            foreach (Account m in told)
            {
                if (m.Plat != null) m.Plat.Send(MessageIDManager.ActionNotifyID, n);
            }
        }

        /// <summary>The price of a chance card drawn in the room, as the client's room screen names it.</summary>
        private const int RoomDrawPrice = 500;

        /// <summary>A chance card for the next match: a random row of the room card table for 500 gold; it replaces the card held.</summary>
        private void ExtractInRoom(Connection c, Account a)
        {
            ExtractItemInRoomResponse r = new ExtractItemInRoomResponse();
            if (a.Gold < RoomDrawPrice)
            {
                r.result = 803;
            }
            else if (_host.Data.RoomCardIds.Count > 0)
            {
                a.Gold -= RoomDrawPrice;
                a.RoomCard = _host.Data.RoomCardIds[_accounts.Rng.Next(_host.Data.RoomCardIds.Count)];
                r.item_id = (uint)a.RoomCard;
                SendMoney(a);
            }
            c.Send(MessageIDManager.ExtractItemInRoomResponseID, r);
        }

        private void OnInvite(Connection c, InviteFriends req)
        {
            Account a = Me(c);
            Account f = _accounts.Get(req.friend_id);
            if (a.Room == null || f == null || f.Plat == null)
            {
                return;
            }
            BeenInvited b = new BeenInvited();
            b.inviter_name = a.Name;
            b.inviter_id = a.Id;
            b.inviter_gender = a.Gender;
            b.game_difficulty = (uint)a.Room.Difficulty;
            b.room_id = a.Room.Id;
            f.Plat.Send(MessageIDManager.BeenInvitedID, b);
        }

        private void OnAnswerInvitation(Connection c, AnswerInvitation req)
        {
            Account a = Me(c);
            if (req.result != 1)
            {
                return;
            }
            AnswerInvitationResp resp = new AnswerInvitationResp();
            Room room = _rooms.Find(r => r.Id == req.room_id);
            if (room == null)
            {
                resp.result = 304;
            }
            else if (FreeSeat(room) == 0)
            {
                resp.result = 305;
            }
            else
            {
                resp.result = EntryCheck(a, room.Difficulty);
            }
            c.Send(MessageIDManager.AnswerInvitationRespID, resp);
            if (resp.result != 0)
            {
                return;
            }
            if (a.Room != null)
            {
                LeaveRoom(a, ActionType.AT_LEAVE);
            }
            Seat(room, a);
            GameMatchResp join = new GameMatchResp();
            join.acc_id = a.Id;
            join.difficulty = room.Difficulty;
            join.type = room.Type;
            join.server_id = room.Id;
            FillRoom(room, join.others_info);
            RoomPosInfo(room, join.room_pos_info);
            c.Send(MessageIDManager.GameMatchRespID, join);
        }
    }
}
