// Stand-in for the game's servers: the platform server (sign-in completion, character creation,
// hall, items, shop, fashion, friends, chat, mail, tasks, ranks, settings, rooms) and the game
// server entry; the match itself is in Match.cs. Each reply is computed from the request and the
// account state.
using System;
using System.Collections.Generic;
using telnorix.proto.msg;

namespace Servers
{
    internal sealed partial class GameServer
    {
        /// <summary>
        /// Keyed by message id, each handler takes the connection the message came on and the
        /// message's bytes. The constructor fills it, and one request type can sit under two ids,
        /// as the role-info requests do.
        /// </summary>
        public readonly Dictionary<uint, Action<Connection, byte[]>> Handlers = new Dictionary<uint, Action<Connection, byte[]>>();
        private readonly ServerHost _host;
        private readonly AccountStore _accounts;
        /// <summary>
        /// The diamonds OnChargeCharInfo takes for a non-empty new name; a change of signature
        /// alone costs nothing.
        /// </summary>
        private const int RenamePrice = 100;
        private ulong _nextPhraseId = 1;
        /// <summary>
        /// Connections whose heartbeat loop is running. StartHeartbeat adds a connection before its
        /// first Beat, so a second call for the same connection starts no second loop, and Beat
        /// removes it once the connection is no longer open.
        /// </summary>
        private readonly HashSet<Connection> _beating = new HashSet<Connection>();

        public GameServer(ServerHost host)
        {
            // The account store is read from the host once, here, so the host's Accounts must be
            // set before this constructor runs.
            _host = host;
            _accounts = host.Accounts;
            // sign-in and player data
            Handlers.On<EnterServer>(MessageIDManager.EnterServerID, OnEnterServer);
            // A fresh name is drawn for each request and is not stored; only OnEnterServer keeps
            // an offered name on the account.
            Handlers.On<CharNameReq>(MessageIDManager.CharNameReqID, (c, m) => { CharNameResp r = new CharNameResp(); r.name = _accounts.RandomName(); c.Send(MessageIDManager.CharNameRespID, r); });
            Handlers.On<ModifyCharInfo>(MessageIDManager.ModifyCharInfoID, OnModifyCharInfo);
            // This only detaches the platform connection from the account (see Leave); no reply is
            // sent, and the connection keeps its Account.
            Handlers.On<CancelLogin>(MessageIDManager.CancelLoginID, (c, m) => Leave(c));
            Handlers.On<Logout>(MessageIDManager.LogoutID, OnLogout);
            // These four messages get no reply and change nothing; they are registered so that
            // each has a handler.
            Handlers.On<Heartbeat>(MessageIDManager.HeartbeatID, (c, m) => { });
            Handlers.On<MyLocation>(MessageIDManager.MyLocationID, (c, m) => { });
            Handlers.On<SetPlayerIsAdult>(MessageIDManager.SetPlayerIsAdultID, (c, m) => { });
            Handlers.On<HeartbeatAction>(MessageIDManager.OpenOrCloseHearBeat, (c, m) => { });
            Handlers.On<PrivilegeCodeRequest>(MessageIDManager.PrivilegeCodeRequestID, OnPrivilegeCode);
            Handlers.On<ChargeCharInfoDataReq>(MessageIDManager.ChargeCharInfoDataReqID, OnChargeCharInfo);
            Handlers.On<SuggestionFeedbackRequest>(MessageIDManager.SuggestionFeedbackRequestID, OnFeedback);
            Handlers.On<SetHeadPicture>(MessageIDManager.SetHeadPictureID, (c, m) => { });
            // The icon is set only once the connection is tied to an account, and nothing is sent
            // back.
            Handlers.On<SetMd5IconReq>(0x88C, (c, m) => { if (c.Account != null) c.Account.Icon = m.icon; });
            // hall and guides
            Handlers.On<LevelGuideListRequest>(MessageIDManager.LevelGuideListRequestID, OnLevelGuideList);
            Handlers.On<DoNormalGuideRequest>(MessageIDManager.DoNormalGuideRequestID, OnNormalGuide);
            Handlers.On<DoLevelGuideRequest>(MessageIDManager.DoLevelGuideRequestID, OnLevelGuide);
            // the guided item steps do what the plain request does, then the guide goes on past the step
            // that shows their button (the draw's confirm at 5, the equip button at 9), also when sent from the step before it
            Handlers.On<DoExtractItemRequest>(MessageIDManager.DoExtractItemRequestID, (c, m) => { ExtractItemRequest r = new ExtractItemRequest(); r.extracttype = m.extracttype; OnExtract(c, r, true); GuideStep(c, GuideType.GT_ITEM, Math.Max(m.scene_schedule, 5)); });
            // The card with the given uuid is equipped through OnEquipCard with 1. As with the
            // draw, Math.Max makes the next step at least 10, so a request sent from step 8
            // records 10.
            Handlers.On<DoInstallItemGuideRequest>(MessageIDManager.DoInstallItemGuideRequestID, (c, m) => { OnEquipCard(c, m.uuid, 1); GuideStep(c, GuideType.GT_ITEM, Math.Max(m.scene_schedule, 9)); });
            // Unlike the two guided steps above, the intensify steps record the step the client
            // sent plus one, with no floor.
            Handlers.On<DoIntensifyItemGuideRequest>(MessageIDManager.DoIntensifyItemGuideRequestID, (c, m) => { IntensifyItemRequest r = new IntensifyItemRequest(); r.intensify_uuid = m.intensify_uuid; r.consume_uuid_list.AddRange(m.consume_uuid_list); OnIntensify(c, r); GuideStep(c, GuideType.GT_ITEM, m.scene_schedule); });
            Handlers.On<DoIntensifyItemSkillGuideRequest>(MessageIDManager.DoIntensifyItemSkillGuideRequestID, (c, m) => { IntensifyItemSkillRequest r = new IntensifyItemSkillRequest(); r.item_uuid = m.item_uuid; r.skill_id = m.skill_id; OnIntensifySkill(c, r); GuideStep(c, GuideType.GT_SKILL_INTENSIVE, m.scene_schedule); });
            Handlers.On<ItemInfoNotifyRequest>(MessageIDManager.ItemInfoNotifyRequestID, OnItemInfoNotify);
            Handlers.On<ClientFetchRankRequest>(MessageIDManager.ClientFetchRankRequestID, OnFetchRank);
            // Both ids take the same request type and give the same reply body; only the reply id
            // differs.
            Handlers.On<GetRankSingleRoleInfoRequest>(MessageIDManager.GetRankSingleRoleInfoRequestID, (c, m) => SendRoleInfo(c, m.accid, MessageIDManager.GetRankSingleRoleInfoResponseID));
            Handlers.On<GetRankSingleRoleInfoRequest>(MessageIDManager.GetSingleNeighborRequestID, (c, m) => SendRoleInfo(c, m.accid, MessageIDManager.GetSingleNeighborResponseID));
            Handlers.On<TaskInfoReq>(MessageIDManager.TaskInfoReqID, OnTaskInfo);
            Handlers.On<GetTaskAward>(MessageIDManager.GetTaskAwardID, OnTaskAward);
            RegisterLobby();
            RegisterRoom();
            RegisterMatch();
        }

        /// <summary>
        /// This is null until sign-in binds an account to the connection. Most handlers below
        /// dereference it directly, so they expect a signed-in connection.
        /// </summary>
        private Account Me(Connection c)
        {
            return c.Account;
        }

        /// <summary>
        /// An account can hold two connections, Plat and Game, and only the one that closed is
        /// cleared. Losing the platform connection takes the account out of its room with AT_EXIT,
        /// unless a match is running, in which case Room is left as it is.
        /// </summary>
        public void OnClosed(Connection c)
        {
            Account a = c.Account;
            if (a == null)
            {
                return;
            }
            if (a.Plat == c)
            {
                a.Plat = null;
                if (a.Room != null && a.Match == null)
                {
                    LeaveRoom(a, ActionType.AT_EXIT);
                }
            }
            if (a.Game == c)
            {
                a.Game = null;
            }
        }

        /// <summary>
        /// a.Plat is cleared only when c is the account's current platform connection, so an older,
        /// replaced connection can't unset the new one. c.Account itself stays set.
        /// </summary>
        private void Leave(Connection c)
        {
            if (c.Account != null && c.Account.Plat == c)
            {
                c.Account.Plat = null;
            }
        }

        #region sign-in
        /// <summary>
        /// Game-kind connections go to EnterGame, and every other connection is taken as a platform
        /// sign-in. That path checks the account against the session and the login index, refuses a
        /// second connection unless force_in is set, binds the account to c, and then sends the
        /// player, the items and the pushes that follow, in a fixed order.
        /// </summary>
        private void OnEnterServer(Connection c, EnterServer req)
        {
            Account a = _accounts.Get(req.acc_id);
            if (c.Kind == "Game")
            {
                EnterGame(c, a, req);
                return;
            }
            EnterPlatResp resp = new EnterPlatResp();
            resp.acc_id = req.acc_id;
            // An unknown account, or a session or login index that does not match what the account
            // holds, gets 107, and c stays unbound.
            if (a == null || a.Session != (uint)req.session_id || a.LoginIndex != req.login_index)
            {
                resp.result = 107;
                c.Send(MessageIDManager.EnterPlatResponseID, resp);
                return;
            }
            // When the account is already online on another connection and force_in is not set,
            // the reply is 108 and the existing connection is kept.
            if (a.Online && a.Plat != c && req.force_in == 0)
            {
                resp.result = 108;
                c.Send(MessageIDManager.EnterPlatResponseID, resp);
                return;
            }
            if (a.Online && a.Plat != c)
            {
                // The old connection loses its account before Close. If OnClosed then runs for it,
                // it returns at once, instead of clearing the a.Plat set just below or taking the
                // account out of its room.
                a.Plat.Account = null;
                a.Plat.Close();
            }
            a.Plat = c;
            c.Account = a;
            // An account whose character is not yet created gets the freshman flag and an offered
            // name. The name is drawn once and reused on later sign-ins until the character is
            // made.
            if (!a.Created)
            {
                resp.freshman = 1;
                if (a.OfferedName == string.Empty)
                {
                    a.OfferedName = _accounts.RandomName();
                }
                resp.original_name = a.OfferedName;
            }
            // While a match is running, the reply carries in_game together with this host's game
            // address and port.
            if (a.Match != null && !a.Match.Over)
            {
                resp.in_game = 1;
                resp.game_ip = ServerHost.Address;
                resp.game_port = (uint)_host.GamePort;
            }
            // The run-out items are worked out before the player is filled in, and they are kept
            // for the due notice that is sent last.
            List<Item> expired = RunOut(a);
            FillPlayer(a, resp);
            // the cards come first: the hall the enter response opens shows the equipped ones
            if (a.Created)
            {
                SendItemInfo(a);
            }
            c.Send(MessageIDManager.EnterPlatResponseID, resp);
            // Task counts, the heartbeat, the notice and the run-out notice go only to created
            // accounts. A new player gets the heartbeat and the notice from OnModifyCharInfo once
            // the character exists.
            if (a.Created)
            {
                SendUnclaimed(a);
                StartHeartbeat(c);
                SendGmNotice(a);
                if (expired.Count > 0)
                {
                    SendEquipDue(a, expired);
                }
            }
        }

        /// <summary>
        /// Creates or remakes the character. The trimmed name must have 1 to 16 characters and
        /// belong to no other account, or the reply is 150 and nothing changes; for example "  abc
        /// " becomes "abc". Me(c) is used without a check, so c must already be signed in.
        /// </summary>
        private void OnModifyCharInfo(Connection c, ModifyCharInfo req)
        {
            Account a = Me(c);
            ModifyCharInfoResp resp = new ModifyCharInfoResp();
            string name = (req.name ?? string.Empty).Trim();
            Account other = _accounts.FindByName(name);
            if (name.Length == 0 || name.Length > 16 || (other != null && other != a))
            {
                resp.result = 150;
                c.Send(MessageIDManager.ModifyCharInfoRespID, resp);
                return;
            }
            a.Name = name;
            a.Gender = req.gender;
            a.Created = true;
            // The wardrobe is rebuilt from scratch, so a repeated request drops earlier avatars
            // and issues new uuids. The chosen avatars are equipped.
            a.Wardrobe.Clear();
            foreach (uint id in req.avatar_id)
            {
                Item item = new Item();
                item.uuid = _accounts.NewUuid();
                item.id = id;
                item.is_equipon = 1;
                a.Wardrobe.Add(item);
            }
            // the gender's default hair and body (the client's GlobalConst), held for good: the client puts them back on a part whose piece runs out
            foreach (int id in a.Gender == GlobalConst.GENDER_MALE ? new[] { GlobalConst.DEFAULT_MALEHAIR, GlobalConst.DEFAULT_MALEBODY } : new[] { GlobalConst.DEFAULT_FEMALEHAIR, GlobalConst.DEFAULT_FEMALEBODY })
            {
                // The default pieces are added without is_equipon, so they stay unequipped and add
                // no attributes in PropsOf.
                Item item = new Item();
                item.uuid = _accounts.NewUuid();
                item.id = (uint)id;
                a.Wardrobe.Add(item);
            }
            // FillPlayer writes into a throwaway EnterPlatResp, so this reply carries the same
            // player fields and attribute sets that the enter response would.
            EnterPlatResp player = new EnterPlatResp();
            FillPlayer(a, player);
            resp.acc_id = a.Id;
            resp.char_info = player.char_info;
            resp.props_native = player.props_native;
            resp.props_avatar = player.props_avatar;
            resp.props_item = player.props_item;
            resp.props_final = player.props_final;
            c.Send(MessageIDManager.ModifyCharInfoRespID, resp);
            // After the reply come the items, the heartbeat and the notice, which OnEnterServer
            // gives created accounts at sign-in.
            SendItemInfo(a);
            StartHeartbeat(c);
            SendGmNotice(a);
        }

        private void SendGmNotice(Account a)
        {
            // Nothing is sent for an empty notice. a.Plat is used directly, so this runs only
            // where the platform connection has just been set.
            if (_host.GmNotice.Length > 0)
            {
                SystemNotice n = new SystemNotice();
                n.content = _host.GmNotice;
                a.Plat.Send(MessageIDManager.SystemNoticeID, n);
            }
        }

        private void OnLogout(Connection c, Logout req)
        {
            // The reply goes out first, with 112 when c is not the account's platform connection;
            // in that case Leave then changes nothing.
            LogoutResp resp = new LogoutResp();
            if (Me(c) == null || Me(c).Plat != c)
            {
                resp.result = 112;
            }
            c.Send(MessageIDManager.LogoutRespID, resp);
            Leave(c);
        }

        /// <summary>Sends a heartbeat with the server time every few seconds while the connection is open.</summary>
        private void StartHeartbeat(Connection c)
        {
            // A HeartbeatSeconds of zero or less turns the heartbeat off. HashSet.Add returns
            // false for a connection that is already beating, so each connection gets one loop.
            if (_host.HeartbeatSeconds > 0 && _beating.Add(c))
            {
                Beat(c);
            }
        }

        private void Beat(Connection c)
        {
            // Each beat schedules the next through _host.Later. The loop ends at the first tick
            // after the connection closes, and that tick also removes it from _beating.
            if (!c.IsOpen)
            {
                _beating.Remove(c);
                return;
            }
            Heartbeat h = new Heartbeat();
            // Unix time in whole seconds, cut to 32 bits.
            h.server_time = (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            c.Send(MessageIDManager.HeartbeatID, h);
            _host.Later(_host.HeartbeatSeconds, () => Beat(c));
        }

        /// <summary>The whole player as EnterPlatResp carries it.</summary>
        private void FillPlayer(Account a, EnterPlatResp resp)
        {
            // Builds the char info, the extra info, the friends and the four attribute sets from
            // the account. Friends are read from the store by id, and an id that gives null still
            // gets an entry, because BaseInfoOf then returns an empty record.
            CharInfo ci = new CharInfo();
            ci.charname = a.Name;
            ci.charid = a.Id;
            ci.accid = a.Id;
            ci.accname = a.Key;
            ci.gender = a.Gender;
            ci.level = a.Level;
            ci.exp = a.Exp;
            ci.gold = a.Gold;
            ci.diamond = a.Diamond;
            ci.honour = a.Honour;
            ci.charm = a.Charm;
            ci.hp = a.Hp;
            ci.icon = a.Icon;
            ci.valid = 1;
            CharExtraInfo ex = new CharExtraInfo();
            ex.guide_schedule.AddRange(a.GuideSchedule);
            ex.level_guide.AddRange(a.LevelGuides);
            ex.clearance_list.AddRange(a.Clearance);
            // The wardrobe and the card set report the same slot count, a.Slots.
            ex.b_wardrobe = Inventory(a.Wardrobe, a.Slots);
            ex.b_cardset = Inventory(a.Cards, a.Slots);
            ex.b_phraseset = new ChatPhrase();
            ex.b_phraseset.phrase_list.AddRange(a.Phrases);
            ex.b_phraseset.phrase_num = (uint)a.Phrases.Count;
            ex.item_inroom = new ItemInRoom();
            ex.item_inroom.id = a.RoomCard;
            ex.signature = a.Signature;
            ex.viable_flower_count = a.Flowers;
            // modify_status is set to 1 only once the character is created; otherwise it keeps its
            // default.
            if (a.Created)
            {
                ex.modify_status = 1;
            }
            ex.month_card = new MonthCardInfo();
            ex.top_up_info = new TopUpInfo();
            ex.chips = a.Chips;
            // The score board switch comes from the host: 1 when it is on, 0 when it is off.
            ex.score_switch = _host.ScoreBoard ? 1u : 0u;
            ci.b_info = ex;
            ci.b_friends = new FriendData();
            ci.b_friends.friends = new FriendData.FriendList();
            foreach (uint id in a.Friends)
            {
                FriendData.FriendInfo fi = new FriendData.FriendInfo();
                fi.b_info = BaseInfoOf(_accounts.Get(id));
                long sent;
                // Only friends who have been given stamina get a date; the others keep the
                // default.
                if (a.HpSent.TryGetValue(id, out sent))
                {
                    // when stamina can be given again, as the give's reply tells it
                    fi.b_info.hp_sentdate = sent + HpGiveSeconds;
                }
                ci.b_friends.friends.infos.Add(fi);
            }
            resp.char_info = ci;
            // The native attributes are sent empty. The avatar and item sets each cover one side,
            // and the final set sums both plus the level row.
            resp.props_native = new Properties();
            resp.props_avatar = PropsOf(a, true, false);
            resp.props_item = PropsOf(a, false, true);
            resp.props_final = PropsOf(a);
        }

        private static ItemInventory Inventory(List<Item> items, uint slots)
        {
            // Both inventories take the given list's items and the shared slot count.
            ItemInventory inv = new ItemInventory();
            inv.item.AddRange(items);
            inv.slots_num = slots;
            return inv;
        }

        /// <summary>
        /// The attributes of the equipped avatars not run out (the client's avatar table) and cards (XML/item's
        /// non-zero attributes, each grown by XML/itemGrow at the card's level and quality), summed; the final
        /// ones add the level's XML/role row.
        /// </summary>
        private Properties PropsOf(Account a, bool avatars = true, bool cards = true)
        {
            Properties p = new Properties();
            // The level row is matched on a.Level and is added only to the full set; a level with
            // no row adds nothing. Run-out items are worked out again on each call.
            Dictionary<string, string> level = _host.Data.Roles.Find(r => GameData.Int(r, "level") == a.Level);
            if (avatars && cards && level != null)
            {
                AddProps(p, n => GameData.Int(level, n));
            }
            List<Item> runOut = RunOut(a);
            foreach (Item item in a.Wardrobe)
            {
                Dictionary<string, string> row;
                // An equipped avatar counts only if it has not run out and has a row in
                // AvatarRows.
                if (avatars && item.is_equipon == 1 && !runOut.Contains(item) && _host.Data.AvatarRows.TryGetValue((int)item.id, out row))
                {
                    AddProps(p, n => GameData.Int(row, n));
                }
            }
            // With cards false the predicate rejects every card, so the loop body never runs.
            foreach (Item card in a.Cards.FindAll(i => cards && i.is_equipon == 1))
            {
                Dictionary<string, string> row = ItemRow(card.id);
                Dictionary<string, string> grow = _host.Data.ItemGrows.Find(r => GameData.Int(r, "next_level") == card.level);
                // The grow row is the one whose next_level equals the card's level. Its column
                // "quality" plus the card's item_quanlity gives the bonus, and when there is no
                // grow row the bonus is 0.
                int add = grow == null ? 0 : GameData.Int(grow, "quality" + GameData.Int(row, "item_quanlity"));
                // The bonus goes only onto attributes that the card's row sets. A row with
                // buy_discount 5 and roll_precision 0, at a bonus of 2, gives buy_discount 7 and
                // leaves roll_precision at 0.
                AddProps(p, n => GameData.Int(row, n) == 0 ? 0 : GameData.Int(row, n) + add);
            }
            return p;
        }

        private static void AddProps(Properties p, Func<string, int> v)
        {
            // For each of the seven attribute names, what v returns is summed into p; any other
            // column of a row is ignored.
            p.build_discount += (uint)v("build_discount");
            p.buy_discount += (uint)v("buy_discount");
            p.discount_special_fee += (uint)v("discount_special_fee");
            p.escape_prob += (uint)v("escape_prob");
            p.goodcards_prob += (uint)v("goodcards_prob");
            p.increase_honor += (uint)v("increase_honor");
            p.roll_precision += (uint)v("roll_precision");
        }

        /// <summary>Pushes the attributes after the equipped cards or avatars changed.</summary>
        private void SendProps(Account a)
        {
            // Only the final and avatar sets are sent. a.Plat must be set, which Gain checks
            // before calling this.
            UpdatePlayerProperties u = new UpdatePlayerProperties();
            u.final = PropsOf(a);
            u.avatar = PropsOf(a, true, false);
            a.Plat.Send(MessageIDManager.UpdatePlayerPropertiesID, u);
        }

        private BaseInfo BaseInfoOf(Account a)
        {
            // A null account gives an empty BaseInfo, so callers such as FillPlayer need no null
            // check. online is set only for an online account.
            BaseInfo b = new BaseInfo();
            if (a == null)
            {
                return b;
            }
            b.accid = a.Id;
            b.charname = a.Name;
            b.gender = (int)a.Gender;
            b.level = a.Level;
            b.charm = a.Charm;
            b.honour = a.Honour;
            b.diamond = a.Diamond;
            b.hp = a.Hp;
            b.icon = a.Icon;
            b.signature = a.Signature;
            if (a.Online)
            {
                b.online = 1;
            }
            return b;
        }

        private Friend FriendOf(Account a)
        {
            // The full attributes, plus every equipped card (its id, level, exp and skills) and
            // every equipped wardrobe item. Unlike PropsOf, run-out avatars are not left out of
            // f_avatar.
            Friend f = new Friend();
            f.b_info = BaseInfoOf(a);
            f.f_prop = PropsOf(a);
            f.item_slots_num = a.Slots;
            foreach (Item card in a.Cards)
            {
                if (card.is_equipon == 1)
                {
                    Friend.ItemIDList e = new Friend.ItemIDList();
                    e.id = card.id;
                    e.level = (int)card.level;
                    e.exp = card.exp;
                    e.skill_list.AddRange(card.skill_list);
                    f.f_item.Add(e);
                }
            }
            foreach (Item item in a.Wardrobe)
            {
                if (item.is_equipon == 1)
                {
                    f.f_avatar.Add(item);
                }
            }
            return f;
        }
        #endregion

        #region settings, guides, ranks, tasks
        private void OnPrivilegeCode(Connection c, PrivilegeCodeRequest req)
        {
            // the stand-in hands out no privilege codes, so every code is unknown
            PrivilegeCodeResponse resp = new PrivilegeCodeResponse();
            // A null or empty code gets 821 and any other code gets 820; the account is never
            // changed.
            resp.result = string.IsNullOrEmpty(req.code) ? 821 : 820;
            c.Send(MessageIDManager.PrivilegeCodeResponseID, resp);
        }

        /// <summary>An empty name or signature leaves that field as it is; a new name costs 100 diamonds.</summary>
        private void OnChargeCharInfo(Connection c, ChargeCharInfoDataReq req)
        {
            Account a = Me(c);
            ChargeCharInfoDataResp resp = new ChargeCharInfoDataResp();
            string name = (req.char_name ?? string.Empty).Trim();
            string signature = req.signature ?? string.Empty;
            Account other = _accounts.FindByName(name);
            // A name over 16 characters, or one held by another account, fails the whole request
            // with 150, so the signature sent with it is not saved either.
            if (name.Length > 16 || (other != null && other != a))
            {
                resp.result = 150;
            }
            else if (name.Length > 0 && a.Diamond < RenamePrice)
            {
                resp.result = 804;
            }
            else
            {
                if (name.Length > 0)
                {
                    // With 150 diamonds a rename leaves 50. The name push and the money push go
                    // out before the reply.
                    a.Diamond -= RenamePrice;
                    a.Name = name;
                    resp.char_name = name;
                    UpdateCharname n = new UpdateCharname();
                    n.charname = name;
                    c.Send(MessageIDManager.UpdateCharnameID, n);
                    SendMoney(a);
                }
                // Each changed field is pushed on its own as well as being put in the reply.
                if (signature.Length > 0)
                {
                    a.Signature = signature;
                    resp.signature = signature;
                    UpdateSignature s = new UpdateSignature();
                    s.signature = signature;
                    c.Send(MessageIDManager.UpdateSignatureID, s);
                }
            }
            c.Send(MessageIDManager.ChargeCharInfoDataRespID, resp);
        }

        private void OnFeedback(Connection c, SuggestionFeedbackRequest req)
        {
            // Each accepted feedback uses up one of FeedbackLeft, and its text is only written to
            // the console. At zero or below, the reply is 825 and nothing is written. The count
            // left is sent either way.
            Account a = Me(c);
            SuggestionFeedbackResponse resp = new SuggestionFeedbackResponse();
            if (a.FeedbackLeft <= 0)
            {
                resp.result = 825;
            }
            else
            {
                a.FeedbackLeft--;
                Console.WriteLine("feedback from " + a.Name + ": " + req.content);
            }
            resp.residue_times = (uint)a.FeedbackLeft;
            c.Send(MessageIDManager.SuggestionFeedbackResponseID, resp);
        }

        private void OnLevelGuideList(Connection c, LevelGuideListRequest req)
        {
            // Here new_pass is the opened level, not a level just passed. The sign-in notice
            // follows the list.
            SendLevelGuides(c, Opened(Me(c)));
            SendSignIn(c, Me(c));
        }

        /// <summary>The pass flags, and new_pass: the level whose settlement (and reward) the client shows at its end.</summary>
        private void SendLevelGuides(Connection c, LevelGuideType newPass)
        {
            LevelGuideListResp resp = new LevelGuideListResp();
            resp.info.AddRange(Me(c).LevelGuides);
            resp.new_pass = newPass;
            c.Send(MessageIDManager.LevelGuideListRespID, resp);
        }

        /// <summary>The step at which each tutorial level (LevelGuideType 1..5) is won; the client starts each later level at the step after the one before.</summary>
        private static readonly uint[] LevelGuideEnds = { 10, 15, 20, 25, 36 };

        /// <summary>The level a step is in.</summary>
        private static LevelGuideType LevelOf(uint step)
        {
            // Counts the winning steps below the step and adds one, capped at 5: step 10 gives 1,
            // step 11 gives 2, step 36 gives 5, and step 40 still gives 5.
            return (LevelGuideType)Math.Min(5, Array.FindAll(LevelGuideEnds, e => e < step).Length + 1);
        }

        /// <summary>The level opened: the one after the last level passed in turn (whose winning step the tutorial's guide slot keeps), none after the fifth.</summary>
        private static LevelGuideType Opened(Account a)
        {
            // The GT_GAMEPLAY_REPEAT slot holds the last winning step: 0 gives LevelOf(1) = 1, 15
            // gives LevelOf(16) = 3, and 36 or more gives MAX_LEVEL_GUIDE.
            return a.GuideSchedule[(int)GuideType.GT_GAMEPLAY_REPEAT] >= LevelGuideEnds[4] ? LevelGuideType.MAX_LEVEL_GUIDE : LevelOf(a.GuideSchedule[(int)GuideType.GT_GAMEPLAY_REPEAT] + 1);
        }

        /// <summary>Names the step after the one the client reached and records it as the client does (a guide is done once its last step is recorded).</summary>
        private void OnNormalGuide(Connection c, DoNormalGuideRequest req)
        {
            // the item guide's step 4 gives the gold its draw costs ("赠送您5000金币")
            if (req.type == GuideType.GT_ITEM && req.scene_schedule == 3 && Me(c).GuideSchedule[(int)GuideType.GT_ITEM] == 3)
            {
                // The gold is money_data of the first Extract row of type 1, or of an empty row if
                // there is none. Both checks above must hold, so the gold comes once: after it the
                // recorded step is 4, and a repeated request fails the test.
                Me(c).Gold += GameData.Int(_host.Data.Extract.Find(r => GameData.Int(r, "type") == 1) ?? new Dictionary<string, string>(), "money_data");
                SendMoney(Me(c));
            }
            // A restart records step 0, so the slot then holds 1.
            GuideStep(c, req.type, req.restart == 1 ? 0 : req.scene_schedule);
        }

        private void GuideStep(Connection c, GuideType type, uint step)
        {
            // Stores step + 1 in the guide type's slot when the type indexes GuideSchedule, and
            // replies with the same next step either way; step 5, for example, stores and sends 6.
            Account a = Me(c);
            int slot = (int)type;
            if (slot >= 0 && slot < a.GuideSchedule.Count)
            {
                a.GuideSchedule[slot] = step + 1;
            }
            DoGuideResponse resp = new DoGuideResponse();
            resp.type = type;
            resp.next_schedule = (int)step + 1;
            c.Send(MessageIDManager.DoGuideResponseID, resp);
        }

        /// <summary>
        /// Names the next step and the level it is in (the replay from the settings sends no type). The
        /// opened level's winning step passes it, opens the next and pays its XML/LevelGuide row (the honour
        /// times the level's factor, as its settlement shows it); the list sent again names it, so that the
        /// client shows its settlement.
        /// </summary>
        private void OnLevelGuide(Connection c, DoLevelGuideRequest req)
        {
            // Me(c) is used unchecked, so c must be signed in.
            Account a = Me(c);
            uint next = req.scene_schedule + 1;
            DoLevelGuideResponse resp = new DoLevelGuideResponse();
            // The reply names the level of the next step: scene_schedule 12 gives next step 13, in
            // level 2.
            resp.type = LevelOf(next);
            resp.next_schedule = (int)next;
            c.Send(MessageIDManager.DoLevelGuideResponseID, resp);
            // Only the winning step of the level still open pays. scene_schedule 9 gives next step
            // 10, the end of level 1, and pays if level 1 is open. Replaying a level already
            // passed fails the Opened test, so each level pays once, and any other step stops
            // after the reply.
            if (next != LevelGuideEnds[(int)resp.type - 1] || resp.type != Opened(a))
            {
                return;
            }
            a.LevelGuides[(int)resp.type - 1] = 1;
            // Recording the winning step moves Opened on to the next level, or to MAX_LEVEL_GUIDE
            // after step 36.
            a.GuideSchedule[(int)GuideType.GT_GAMEPLAY_REPEAT] = next;
            Dictionary<string, string> row = _host.Data.LevelGuides.Find(r => GameData.Int(r, "type") == (int)resp.type);
            if (row != null)
            {
                a.Gold += GameData.Int(row, "gold_reward");
                a.Diamond += GameData.Int(row, "diamond_reward");
                // Only honour is given, with no exp, and Gain pushes gold, diamonds and honour
                // together. A level with no row changes nothing but the flags.
                Gain(a, 0, GameData.Int(row, "honour_reward") * new GameUIControl().GetFactorByType(resp.type));
            }
            SendLevelGuides(c, resp.type);
        }

        private void OnItemInfoNotify(Connection c, ItemInfoNotifyRequest req)
        {
            // The number is the sum of free draws left across every Extract row.
            ItemInfoNotifyResponse resp = new ItemInfoNotifyResponse();
            foreach (Dictionary<string, string> row in _host.Data.Extract)
            {
                resp.num += (uint)FreeDrawsLeft(Me(c), row);
            }
            c.Send(MessageIDManager.ItemInfoNotifyResponseID, resp);
        }

        /// <summary>Ranks every created account by the asked value, ten to a page; a row carries the values it is ranked by.</summary>
        private void OnFetchRank(Connection c, ClientFetchRankRequest req)
        {
            // The friend board takes the player and the player's friends; every other board takes
            // all created accounts. Me(c) must be signed in.
            List<Account> list = new List<Account>();
            foreach (Account a in _accounts.ById.Values)
            {
                if (a.Created && (req.rtype != RankType.RankFriend || a == Me(c) || Me(c).Friends.Contains(a.Id)))
                {
                    list.Add(a);
                }
            }
            // The value is charm, honour or score according to the board; any other type, the
            // friend board included, ranks by gold.
            Func<Account, int> key = a => req.rtype == RankType.RANKWORLD_CHARM ? a.Charm : req.rtype == RankType.RANKWORLD_HONOUR ? a.Honour : req.rtype == RankType.RANKWORLD_SCORE ? a.Score : a.Gold;
            // Highest first. List.Sort is not stable, so accounts with equal values may come in
            // any order.
            list.Sort((x, y) => key(y).CompareTo(key(x)));
            ClientFetchRankResponse resp = new ClientFetchRankResponse();
            resp.rtype = req.rtype;
            // Page 0 is read as page 1. maxpage rounds up and is at least 1, so 23 accounts give 3
            // pages and page 3 shows ranks 21 to 23, while a page past the end returns no rows.
            uint page = Math.Max(1, req.pageid);
            resp.pageid = page;
            resp.maxpage = (uint)Math.Max(1, (list.Count + 9) / 10);
            for (int i = (int)(page - 1) * 10; i < list.Count && i < page * 10; i++)
            {
                RankCharDetail d = new RankCharDetail();
                d.currank = (uint)(i + 1);
                d.baseInfo = BaseInfoOf(list[i]);
                d.baseInfo.rank_honour = (uint)list[i].Honour;
                d.baseInfo.rank_charm = (uint)list[i].Charm;
                // The score field is filled only on the score board.
                if (req.rtype == RankType.RANKWORLD_SCORE)
                {
                    d.baseInfo.score = (uint)key(list[i]);
                }
                d.native = PropsOf(list[i]);
                d.b_wardrobe.AddRange(list[i].Wardrobe.FindAll(w => w.is_equipon == 1));
                d.b_cardset.AddRange(list[i].Cards.FindAll(w => w.is_equipon == 1));
                resp.chardetaillist.Add(d);
            }
            c.Send(MessageIDManager.ClientFetchRankResponseID, resp);
        }

        /// <summary>
        /// Settles the boards of XML/RankAwardClient (rankType 1 world honour, 2 world charm, 3 and 4 the
        /// same among one's friends, 5 score): each account gets its rank's gold, diamonds and stamina by
        /// system mail, and each card (get_cardID_n, num, level) and avatar of its gender (get_avatarID_n,
        /// num, days) by card and avatar mail.
        /// </summary>
        internal void Settle()
        {
            // Each created account that is not a bot gets up to five boards' rewards, each reward
            // as its own mail. The board name indexed by type - 1 opens the mail text.
            string[] boards = { "世界荣誉榜", "世界魅力榜", "好友荣誉榜", "好友魅力榜", "积分榜" };
            foreach (Account a in _accounts.ById.Values)
            {
                if (!a.Created || a.Bot)
                {
                    continue;
                }
                for (int type = 1; type <= 5; type++)
                {
                    // Odd types 1 and 3 rank by honour, even types 2 and 4 by charm, and type 5 by
                    // score.
                    Func<Account, int> key = x => type == 5 ? x.Score : type % 2 == 1 ? x.Honour : x.Charm;
                    int rank = 1;
                    foreach (Account o in _accounts.ById.Values)
                    {
                        // The rank is one plus the created, non-bot accounts ahead of this one:
                        // those with a higher value, or with the same value and a smaller Id. Ties
                        // thus never share a rank, so honour 50 against 80 and an equal 50 of
                        // lower Id gives rank 3. Boards 3 and 4 count only the account's friends.
                        if (o != a && o.Created && !o.Bot && (type < 3 || type == 5 || a.Friends.Contains(o.Id)) && (key(o) > key(a) || (key(o) == key(a) && o.Id < a.Id)))
                        {
                            rank++;
                        }
                    }
                    // A rank that no row covers gets no reward.
                    Dictionary<string, string> row = _host.Data.RankAwards.Find(r => GameData.Int(r, "rankType") == type && InRange(GameData.Str(r, "rank"), rank));
                    string body = boards[type - 1] + "第" + rank + "名的奖励";
                    if (row != null && GameData.Int(row, "get_gold") > 0)
                    {
                        SystemMail(a, MailType.Type.SYSTEM_GOLD_MAIL, body, (uint)GameData.Int(row, "get_gold"));
                    }
                    if (row != null && GameData.Int(row, "get_diamond") > 0)
                    {
                        SystemMail(a, MailType.Type.SYSTEM_DIAMOND_MAIL, body, (uint)GameData.Int(row, "get_diamond"));
                    }
                    if (row != null && GameData.Int(row, "get_hp") > 0)
                    {
                        SystemMail(a, MailType.Type.HP_MAIL, body, (uint)GameData.Int(row, "get_hp"));
                    }
                    // Each row has two reward slots, n = 1 and 2, and each slot sends its own card
                    // mail and its own avatar mail.
                    for (int n = 1; row != null && n <= 2; n++)
                    {
                        List<Item> cards = new List<Item>(), avatars = new List<Item>();
                        // A card id of 0 or less skips the slot; otherwise the slot gives
                        // get_cardNum_n cards at get_cardLevel_n.
                        for (int i = 0; GameData.Int(row, "get_cardID_" + n) > 0 && i < GameData.Int(row, "get_cardNum_" + n); i++)
                        {
                            cards.Add(NewCard((uint)GameData.Int(row, "get_cardID_" + n), GameData.Int(row, "get_cardLevel_" + n)));
                        }
                        // "male id;female id": the one of the account's gender
                        foreach (string id in GameData.Str(row, "get_avatarID_" + n).Split(';'))
                        {
                            // Ids that are not numbers, that have no avatar row, or whose row
                            // Gender differs from the account's gender are skipped.
                            Dictionary<string, string> avatar;
                            int avatarId;
                            if (!int.TryParse(id, out avatarId) || !_host.Data.AvatarRows.TryGetValue(avatarId, out avatar) || GameData.Int(avatar, "Gender") != a.Gender)
                            {
                                continue;
                            }
                            for (int i = 0; i < GameData.Int(row, "get_avatarNum_" + n); i++)
                            {
                                Item item = new Item();
                                item.id = (uint)avatarId;
                                // Days are turned into seconds, so 7 days gives 604800. These
                                // items get no uuid here.
                                item.dur_time = (uint)(GameData.Int(row, "get_avatarDate_" + n) * 24 * 3600);
                                avatars.Add(item);
                            }
                        }
                        if (cards.Count > 0)
                        {
                            SystemMail(a, MailType.Type.SYSTEM_CARD_MAIL, body, (uint)cards.Count, cards);
                        }
                        if (avatars.Count > 0)
                        {
                            SystemMail(a, MailType.Type.SYSTEM_AVATAR_MAIL, body, (uint)avatars.Count, avatars);
                        }
                    }
                }
            }
        }

        /// <summary>Whether a rank is in a range such as "1" or "2-10".</summary>
        private static bool InRange(string range, int rank)
        {
            // Splits on '-': "1" gives 1 to 1 and "2-10" gives 2 to 10, so rank 5 is in "2-10". A
            // part that is not a number makes the range match nothing.
            string[] ends = range.Split('-');
            int low, high;
            return int.TryParse(ends[0], out low) && int.TryParse(ends[ends.Length - 1], out high) && rank >= low && rank <= high;
        }

        private void SystemMail(Account a, MailType.Type type, string body, uint stuff, List<Item> items = null)
        {
            // Each mail has the rank-award title and the system sender. stuff is the amount or the
            // item count, items default to none, and MailCame then tells the account about the
            // mail.
            MailEntry m = NewMail(null, type, "排行榜奖励", body, stuff);
            m.SenderName = "系统";
            m.Items.AddRange(items ?? new List<Item>());
            a.Mail.Add(m);
            MailCame(a);
        }

        private void SendRoleInfo(Connection c, uint accid, uint replyId)
        {
            // An account the store does not find gives result 1 and no role info. The reply goes
            // under the id the caller passes.
            Account a = _accounts.Get(accid);
            GetRankSingleRoleInfoResponse resp = new GetRankSingleRoleInfoResponse();
            if (a == null)
            {
                resp.result = 1;
            }
            else
            {
                resp.roleinfo = FriendOf(a);
            }
            c.Send(replyId, resp);
        }

        /// <summary>
        /// Task states as TaskData.state carries them.
        /// </summary>
        private const uint TaskInProgress = 2;
        private const uint TaskFinished = 3;

        /// <summary>Counts something the account did for the tasks whose row names it as condition, and tells it the tasks left to claim.</summary>
        internal void CountForTasks(Account a, string cond)
        {
            // NewDay runs first, so a count on a new day goes into a cleared daily table. Both the
            // lifetime count and the day's count grow by one; the first count of a condition sets
            // both to 1.
            NewDay(a);
            int n;
            a.Counts.TryGetValue(cond, out n);
            a.Counts[cond] = n + 1;
            a.CountsToday.TryGetValue(cond, out n);
            a.CountsToday[cond] = n + 1;
            SendUnclaimed(a);
        }

        /// <summary>Daily counts and daily awards start again each day.</summary>
        private static void NewDay(Account a)
        {
            // Compares with DateTime.Today, the local date. Clearing DailyTasksDone lets daily
            // tasks be awarded again.
            if (a.Today != DateTime.Today)
            {
                a.Today = DateTime.Today;
                a.CountsToday.Clear();
                a.DailyTasksDone.Clear();
            }
        }

        /// <summary>A task as the account stands on it: the count of its condition against the need; null once awarded.</summary>
        private static TaskData TaskOf(Account a, uint type, Dictionary<string, string> row)
        {
            // Type 2 reads the lifetime counts and TasksDone; any other type reads the day's
            // counts and DailyTasksDone.
            TaskData t = new TaskData();
            t.id = (uint)GameData.Int(row, "id");
            t.ttype = type;
            if ((type == 2 ? a.TasksDone : a.DailyTasksDone).Contains(t.id))
            {
                return null;
            }
            string cond;
            row.TryGetValue("cond", out cond);
            int curt;
            // level_reach measures the level instead of a count, and a row with no cond reads the
            // count under the empty key.
            if (cond == "level_reach")
            {
                curt = a.Level;
            }
            else
            {
                (type == 2 ? a.Counts : a.CountsToday).TryGetValue(cond ?? string.Empty, out curt);
            }
            t.cond_need = (uint)GameData.Int(row, "cond_need");
            // The count is capped at the need, so a need of 5 with 7 done shows 5 of 5 and is
            // finished; a need of 0 is finished at once.
            t.cond_curt = (uint)Math.Min(curt, (int)t.cond_need);
            t.state = t.cond_curt >= t.cond_need ? TaskFinished : TaskInProgress;
            return t;
        }

        private List<TaskData> TasksOf(Account a, uint type)
        {
            // Awarded rows are dropped. NewDay runs first so that yesterday's daily awards don't
            // hide today's tasks.
            NewDay(a);
            List<TaskData> tasks = new List<TaskData>();
            foreach (Dictionary<string, string> row in _host.Data.Tasks(type))
            {
                TaskData t = TaskOf(a, type, row);
                if (t != null)
                {
                    tasks.Add(t);
                }
            }
            return tasks;
        }

        private uint Unclaimed(Account a, uint type)
        {
            // Finished tasks not yet awarded.
            return (uint)TasksOf(a, type).FindAll(t => t.state == TaskFinished).Count;
        }

        private void SendUnclaimed(Account a)
        {
            // The count sent is main plus daily unclaimed. Nothing is sent to an account without a
            // platform connection.
            if (a.Plat == null)
            {
                return;
            }
            UnclaimedTaskNumNotify n = new UnclaimedTaskNumNotify();
            n.acc_id = a.Id;
            n.num = Unclaimed(a, 2) + Unclaimed(a, 3);
            a.Plat.Send(MessageIDManager.UnclaimedTaskNumNotifyID, n);
        }

        /// <summary>The task list of the asked type (2 main, 3 daily; awarded tasks are left out) and the tasks left to claim by type.</summary>
        private void OnTaskInfo(Connection c, TaskInfoReq req)
        {
            Account a = Me(c);
            TaskInfoResp resp = new TaskInfoResp();
            resp.acc_id = a.Id;
            resp.type = req.type;
            // Any type other than 2 or 3 gets an empty list, but the reply still carries both
            // unclaimed counts.
            if (req.type == 2 || req.type == 3)
            {
                resp.task_list.AddRange(TasksOf(a, req.type));
            }
            foreach (uint type in new uint[] { 2, 3 })
            {
                UnclaimedInfo u = new UnclaimedInfo();
                u.type = type;
                u.num = Unclaimed(a, type);
                resp.unclaimed_list.Add(u);
            }
            c.Send(MessageIDManager.TaskInfoRespID, resp);
        }

        /// <summary>A finished task's award, once: the award ids of its row with their counts.</summary>
        private void OnTaskAward(Connection c, GetTaskAward req)
        {
            Account a = Me(c);
            GetTaskAwardResult resp = new GetTaskAwardResult();
            resp.acc_id = a.Id;
            resp.id = req.id;
            // The result stays 1 unless a finished task with that id is found. The id is looked up
            // in both tables, and a task is marked done before its awards are paid.
            resp.result = 1;
            foreach (uint type in new uint[] { 2, 3 })
            {
                Dictionary<string, string> row = _host.Data.Tasks(type).Find(r => GameData.Int(r, "id") == (int)req.id);
                TaskData t = row == null ? null : TaskOf(a, type, row);
                // An id that is finished in both tables is awarded in both, and type then ends as
                // 3.
                if (t != null && t.state == TaskFinished)
                {
                    (type == 2 ? a.TasksDone : a.DailyTasksDone).Add(req.id);
                    resp.result = 0;
                    resp.type = type;
                    Award(a, row, "1");
                    Award(a, row, "2");
                }
            }
            c.Send(MessageIDManager.GetTaskAwardResultID, resp);
            SendUnclaimed(a);
        }

        /// <summary>One award slot of a task row (award_id: 1 exp, 2 gold, 3 diamonds, 4 HP, 5 flowers, 6/11 a card, 7 an avatar by gender, 10 chips).</summary>
        private void Award(Account a, Dictionary<string, string> row, string slot)
        {
            int num = GameData.Int(row, "award_goods_num" + slot);
            // The goods id column depends on gender: 0 reads the female column and any other
            // gender reads the male one.
            uint goods = (uint)GameData.Int(row, (a.Gender == 0 ? "award_female_goods_id" : "award_male_goods_id") + slot);
            // Cases 4, 5 and 10 send on this connection directly, so a.Plat must be set for them.
            Connection c = a.Plat;
            // An award id not listed here gives nothing.
            switch (GameData.Int(row, "award_id" + slot))
            {
                case 1:
                    // Exp goes through Gain, which may also raise the level.
                    Gain(a, num, 0);
                    break;
                case 2:
                    a.Gold += num;
                    SendMoney(a);
                    break;
                case 3:
                    a.Diamond += num;
                    SendMoney(a);
                    break;
                case 4:
                    a.Hp += num;
                    UpdateHp hp = new UpdateHp();
                    hp.hp = a.Hp;
                    c.Send(MessageIDManager.UpdateHpID, hp);
                    break;
                case 5:
                    a.Flowers += (uint)num;
                    UpdateViableFlowerCount f = new UpdateViableFlowerCount();
                    f.viable_flower_count = a.Flowers;
                    c.Send(MessageIDManager.UpdateViableFlowerCountID, f);
                    break;
                case 6:
                case 11:
                    GiveCards(a, goods, num);
                    break;
                case 7:
                    GiveAvatar(a, goods);
                    break;
                case 10:
                    a.Chips += (uint)num;
                    UpdateChips chips = new UpdateChips();
                    chips.chips = (int)a.Chips;
                    c.Send(MessageIDManager.UpdateChipsID, chips);
                    break;
            }
        }

        /// <summary>New cards of this id (level 1, with their skills), pushed to a player online.</summary>
        private void GiveCards(Account a, uint id, int num)
        {
            // Each card is added to the account even when the player is offline. With num 0 or
            // less, an empty AddItem is still sent to an online player.
            AddItem cards = new AddItem();
            for (int i = 0; i < num; i++)
            {
                Item card = NewCard(id);
                a.Cards.Add(card);
                AddItem.NewItem e = new AddItem.NewItem();
                e.uuid = card.uuid;
                e.item_id = card.id;
                cards.itemlist.Add(e);
            }
            if (a.Plat != null) a.Plat.Send(MessageIDManager.AddItemID, cards);
        }

        /// <summary>An avatar of this id, held for good, pushed to a player online.</summary>
        private void GiveAvatar(Account a, uint id)
        {
            AddAvatar avatar = new AddAvatar();
            // No dur_time is set on the item.
            Item item = new Item();
            item.uuid = _accounts.NewUuid();
            item.id = id;
            a.Wardrobe.Add(item);
            avatar.itemlist.Add(item);
            if (a.Plat != null) a.Plat.Send(MessageIDManager.AddAvatarID, avatar);
        }

        /// <summary>
        /// The monthly sign-in, told as the player comes to the hall: the first time on a day signs
        /// that day (first_sign 1) and gives the day's award of the sign table (nor_award_type1:
        /// 1 gold, 2 chips, 3 diamonds).
        /// </summary>
        private void SendSignIn(Connection c, Account a)
        {
            TaskSignNotify n = new TaskSignNotify();
            n.acc_id = a.Id;
            DateTime today = DateTime.Today;
            // A second call on the same day signs nothing, gives no award, and sends first_sign 0
            // with the same count.
            if (a.SignedOn != today)
            {
                // A new month restarts the count before this sign, so for a player who last signed
                // on a month's last day, the next day's sign counts as 1.
                if (a.SignedOn.Year != today.Year || a.SignedOn.Month != today.Month)
                {
                    a.SignTimes = 0;
                }
                a.SignedOn = today;
                a.SignTimes++;
                n.first_sign = 1;
                // The table of type 4 is the sign table. The row is the one whose sign_times
                // equals the count, and when no row matches there is no award.
                Dictionary<string, string> row = _host.Data.Tasks(4).Find(r => GameData.Int(r, "sign_times") == (int)a.SignTimes);
                int num = row == null ? 0 : GameData.Int(row, "nor_award_goods_num1");
                switch (row == null ? 0 : GameData.Int(row, "nor_award_type1"))
                {
                    case 1:
                        a.Gold += num;
                        SendMoney(a);
                        break;
                    case 2:
                        a.Chips += (uint)num;
                        UpdateChips chips = new UpdateChips();
                        chips.chips = (int)a.Chips;
                        c.Send(MessageIDManager.UpdateChipsID, chips);
                        break;
                    case 3:
                        a.Diamond += num;
                        SendMoney(a);
                        break;
                }
            }
            n.sign_times = a.SignTimes;
            c.Send(MessageIDManager.TaskSignNotifyID, n);
        }
        #endregion

        /// <summary>
        /// Adds exp and honour and pushes them: the level is the highest of XML/role whose total_exp the
        /// exp reaches, and each level reached gives its row's award (2 gold, 3 diamonds) and increase_hp;
        /// a new level pushes the attributes that its row raises, before the level that opens the popup.
        /// </summary>
        internal void Gain(Account a, int exp, int honour)
        {
            int was = a.Level;
            // Exp and honour are added even for an offline account; only the pushes need a.Plat.
            a.Exp += exp;
            a.Honour += honour;
            foreach (Dictionary<string, string> row in _host.Data.Roles)
            {
                // Rows are scanned in order, and each row reached whose level is above the current
                // one is paid. From level 1 with 90 exp, against rows for level 2 at 100 and level
                // 3 at 200, gaining 30 gives level 2 and its award only, while gaining 150 gives
                // both.
                if (a.Exp >= GameData.Int(row, "total_exp") && GameData.Int(row, "level") > a.Level)
                {
                    a.Level = GameData.Int(row, "level");
                    a.Gold += GameData.Int(row, "award_id") == 2 ? GameData.Int(row, "award_goods_num") : 0;
                    a.Diamond += GameData.Int(row, "award_id") == 3 ? GameData.Int(row, "award_goods_num") : 0;
                    a.Hp += GameData.Int(row, "increase_hp");
                }
            }
            if (a.Plat == null)
            {
                return;
            }
            // Money and stamina are pushed on every call and the attributes only on a level
            // change; exp and level come next, and honour last.
            SendMoney(a);
            UpdateHp hp = new UpdateHp();
            hp.hp = a.Hp;
            a.Plat.Send(MessageIDManager.UpdateHpID, hp);
            if (a.Level != was)
            {
                SendProps(a);
            }
            UpdateExpLevel e = new UpdateExpLevel();
            e.exp = a.Exp;
            e.level = a.Level;
            a.Plat.Send(MessageIDManager.UpdateExpLevelID, e);
            UpdateHonour h = new UpdateHonour();
            h.honour = a.Honour;
            a.Plat.Send(MessageIDManager.UpdateHonourID, h);
        }

        /// <summary>Pushes the current gold and diamonds to the player.</summary>
        private void SendMoney(Account a)
        {
            // Does nothing for an account without a platform connection.
            if (a.Plat == null)
            {
                return;
            }
            UpdateGold g = new UpdateGold();
            g.gold = a.Gold;
            a.Plat.Send(MessageIDManager.UpdateGoldID, g);
            UpdateDiamond d = new UpdateDiamond();
            d.diamond = a.Diamond;
            a.Plat.Send(MessageIDManager.UpdateDiamondID, d);
        }
    }
}
