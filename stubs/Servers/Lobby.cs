// Stand-in for the game's servers: the platform server's lobby requests — item cards, shop,
// fashion mall, friends, chat and mail — answered from the account state and the client's tables.
using System;
using System.Collections.Generic;
using telnorix.proto.msg;

namespace Servers
{
    internal sealed partial class GameServer
    {
        private void RegisterLobby()
        {
            // item cards
            Handlers.On<InstallItemRequest>(MessageIDManager.InstallItemRequestID, (c, m) => OnEquipCard(c, m.uuid, 1));
            Handlers.On<UninstallItemRequest>(MessageIDManager.UninstallItemRequestID, (c, m) => OnEquipCard(c, m.uuid, 0));
            Handlers.On<IntensifyItemRequest>(MessageIDManager.IntensifyItemRequestID, OnIntensify);
            Handlers.On<ExtractItemRequest>(0x806, (c, m) => OnExtract(c, m, false));
            Handlers.On<GetExtractItemInfoRequest>(MessageIDManager.GetExtractItemInfoRequestID, OnExtractInfo);
            Handlers.On<ItemSoltsUnlockRequest>(MessageIDManager.ItemSoltsUnlockRequestID, OnUnlockSlots);
            Handlers.On<IntensifyItemSkillRequest>(MessageIDManager.IntensityItemSkillRequestID, OnIntensifySkill);
            // shop and fashion
            Handlers.On<OtherBuyRequest>(MessageIDManager.OtherBuyRequestID, OnStoreBuy);
            Handlers.On<SLLOrderNumRequest>(MessageIDManager.SLLOrderNumRequestID, OnOrderNum);
            Handlers.On<PlayerBuyChipsReq>(MessageIDManager.PlayerBuyChipsID, OnBuyChips);
            Handlers.On<GetMallCommodityListRequest>(MessageIDManager.GetMallCommodityListRequestID, OnMallList);
            Handlers.On<BuyCommodityRequest>(MessageIDManager.BuyCommodityRequestID, OnMallBuy);
            Handlers.On<LoadAvatarRequest>(MessageIDManager.LoadAvatarRequestID, OnWear);
            Handlers.On<AvatarRenewReq>(MessageIDManager.AvatarRenewReqID, OnRenew);
            // friends
            Handlers.On<GetFriendListRequest>(MessageIDManager.GetFriendListRequestID, OnFriendList);
            Handlers.On<AddFriendRequest>(MessageIDManager.AddFriendRequestID, OnAddFriend);
            Handlers.On<DelFriendRequest>(MessageIDManager.DelFriendRequestID, OnDelFriend);
            Handlers.On<GetSingleFriendInfoRequest>(MessageIDManager.GetSingleFriendInfoRequestID, OnFriendInfo);
            Handlers.On<SearchFriendRequest>(MessageIDManager.SearchFriendRequestID, OnSearchFriend);
            Handlers.On<GetPlatPlayerListRequest>(MessageIDManager.GetPlatPlayerListRequestID, (c, m) => SendPlayers(c, MessageIDManager.GetPlatPlayerListResponseID));
            Handlers.On<NeighborRequest>(MessageIDManager.NeighborRequestID, (c, m) => SendPlayers(c, MessageIDManager.NeighborResponseID));
            // chat
            Handlers.On<AddChatPhraseRequest>(MessageIDManager.AddChatPhraseRequestID, OnAddPhrase);
            Handlers.On<DeleteChatPhraseRequest>(MessageIDManager.DeleteChatPhraseRequestID, OnDeletePhrase);
            Handlers.On<ChatRequest>(MessageIDManager.ChatRequestID, OnChat);
            // mail
            Handlers.On<SendMailRequest>(MessageIDManager.SendMailRequestID, OnSendMail);
            Handlers.On<MailListRequest>(MessageIDManager.MailListRequestID, OnMailList);
            Handlers.On<FetchMailAttachmentRequest>(MessageIDManager.FetchMailAttachmentRequestID, OnFetchMail);
            Handlers.On<DeleteMailRequest>(MessageIDManager.DeleteMailRequestID, OnDeleteMail);
            Handlers.On<MailAllReadRequest>(MessageIDManager.MailAllReadRequestID, (c, m) => { foreach (MailEntry e in Me(c).Mail) if (MailKindOf(e.Type) == m.mail_kind) e.Status = 0; SendMailCount(Me(c)); });
            Handlers.On<MailClearReq>(MessageIDManager.MailClearReqID, (c, m) => { Me(c).Mail.RemoveAll(e => MailKindOf(e.Type) == m.mail_kind); SendMailCount(Me(c)); });
            Handlers.On<ChatRecordListRequest>(MessageIDManager.ChatRecordListRequestID, OnChatRecordList);
            Handlers.On<MallFlowerReq>(MessageIDManager.MallFlowerReqID, OnBuyFlowers);
        }

        #region item cards
        private Item FindCard(Account a, ulong uuid)
        {
            return a.Cards.Find(i => i.uuid == uuid);
        }

        private void SendItemInfo(Account a)
        {
            SendItemInfo info = new SendItemInfo();
            info.item_info = Inventory(a.Cards, a.Slots);
            info.item_info.special_list.AddRange(SpecialList(a));
            a.Plat.Send(MessageIDManager.SendItemInfoID, info);
        }

        private static List<SpecialItem> SpecialList(Account a)
        {
            List<SpecialItem> list = new List<SpecialItem>();
            foreach (KeyValuePair<uint, int> s in a.Specials)
            {
                if (s.Value > 0)
                {
                    SpecialItem e = new SpecialItem();
                    e.id = s.Key;
                    e.num = s.Value;
                    list.Add(e);
                }
            }
            return list;
        }

        /// <summary>Pushes the special items (skill books) the player holds.</summary>
        private void SendSpecials(Account a)
        {
            UpdateSpecialItem u = new UpdateSpecialItem();
            u.special_list.AddRange(SpecialList(a));
            a.Plat.Send(MessageIDManager.UpdateSpecialItemID, u);
        }

        private void OnEquipCard(Connection c, ulong uuid, int on)
        {
            Account a = Me(c);
            Item card = FindCard(a, uuid);
            int equipped = a.Cards.FindAll(i => i.is_equipon == 1).Count;
            int result = 0;
            if (card == null)
            {
                result = 1;
            }
            else if (on == 1 && equipped >= a.Slots)
            {
                result = 801;
            }
            else
            {
                card.is_equipon = on;
                SendProps(a);
            }
            if (on == 1)
            {
                InstallItemResponse r = new InstallItemResponse();
                r.result = result;
                r.uuid = uuid;
                c.Send(MessageIDManager.InstallItemResponseID, r);
            }
            else
            {
                UninstallItemResponse r = new UninstallItemResponse();
                r.result = result;
                r.uuid = uuid;
                c.Send(MessageIDManager.UninstallItemResponseID, r);
            }
        }

        /// <summary>A column of XML/ItemExp at a card level, e.g. "quality3" (exp to the next level) or "quality3_total".</summary>
        private int ItemExp(int level, int quality, string suffix)
        {
            Dictionary<string, string> row = _host.Data.ItemExp.Find(r => GameData.Int(r, "cur_level") == level);
            return row == null ? 0 : GameData.Int(row, "quality" + quality + suffix);
        }

        private Dictionary<string, string> ItemRow(uint id)
        {
            Dictionary<string, string> row;
            return _host.Data.Items.TryGetValue((int)id, out row) ? row : new Dictionary<string, string>();
        }

        /// <summary>
        /// Feeding cards to a card, by the rules the client's strengthen screen shows: an exp card gives
        /// its fixed exp, another card 80% (level 1) or 75% of its exp; the fee is 18 gold per level of
        /// each fed card, or a fifth of that in diamonds for type 2; the exp raises the level by the
        /// item exp table up to the card's max level.
        /// </summary>
        private void OnIntensify(Connection c, IntensifyItemRequest req)
        {
            Account a = Me(c);
            Item card = FindCard(a, req.intensify_uuid);
            IntensifyItemResponse r = new IntensifyItemResponse();
            r.intensify_uuid = req.intensify_uuid;
            List<Item> fed = a.Cards.FindAll(i => i != card && i.is_equipon != 1 && req.consume_uuid_list.Contains(i.uuid));
            int exp = 0;
            int levels = 0;
            foreach (Item f in fed)
            {
                exp += FedExp(f);
                levels += Math.Max(1, f.level);
            }
            int gold = levels * GlobalConst.STRENGTHNEEDGOLD;
            int diamond = (int)(gold * GlobalConst.STRENGTHNEEDDIANMOND);
            if (card == null || fed.Count == 0)
            {
                r.result = 1;
            }
            else if (!Pay(a, req.type == 2 ? 2 : 1, req.type == 2 ? diamond : gold))
            {
                r.result = req.type == 2 ? 804 : 803;
            }
            else
            {
                Raise(card, exp);
                foreach (Item f in fed)
                {
                    a.Cards.Remove(f);
                    r.consume_uuid_list.Add(f.uuid);
                }
                foreach (ItemSkill skill in card.skill_list)
                {
                    skill.state = card.level >= SkillUnlockLevel(skill.id) ? 1 : 0;
                }
                r.level = (uint)card.level;
                r.exp = (uint)card.exp;
                r.multiple = 1;
                SendMoney(a);
                SendProps(a);
                CountForTasks(a, "item_upgrade_reach");
            }
            c.Send(MessageIDManager.IntensifyItemResponseID, r);
        }

        /// <summary>The exp a fed card gives: an exp card its fixed exp, another card 80% (level 1) or 75% of its exp.</summary>
        private int FedExp(Item f)
        {
            if (f.id == GlobalConst.LITTLEEXPPROPID)
            {
                return GlobalConst.LITTLESTRENGTHGETEXP;
            }
            if (f.id == GlobalConst.LARGEEXPPROPID)
            {
                return GlobalConst.LARGESTRENGTHGETEXP;
            }
            float rate = f.level <= 1 ? GlobalConst.LEVELONESTRENGTHGETEXP : GlobalConst.STRENGTHGETEXP;
            return (int)((ItemExp(f.level, GameData.Int(ItemRow(f.id), "item_quanlity"), "_total") + f.exp) * rate);
        }

        /// <summary>Adds exp to a card and raises its level by the item exp table up to the card's max level.</summary>
        private void Raise(Item card, int exp)
        {
            Dictionary<string, string> row = ItemRow(card.id);
            int quality = GameData.Int(row, "item_quanlity");
            int max = GameData.Int(row, "item_maxlevel");
            card.exp += exp;
            int need = ItemExp(card.level, quality, string.Empty);
            while (card.level < max && need > 0 && card.exp >= need)
            {
                card.exp -= need;
                card.level++;
                need = ItemExp(card.level, quality, string.Empty);
            }
        }

        /// <summary>
        /// The item guide's draw of count items: a card, then count - 1 of a card that its strengthen consumes,
        /// the first pair of the item table's cards (a skill book can't be fed) where count - 1 fed at level 1
        /// raise the first to the level that the guide's step-17 tip names ("强化到了5级"); null when none does.
        /// </summary>
        private List<uint> GuideCards(int count)
        {
            List<int> cards = _host.Data.ItemIds.FindAll(id => GameData.Int(ItemRow((uint)id), "skill1_id") != 0);
            foreach (int main in cards)
            {
                foreach (int fed in cards)
                {
                    Item card = new Item();
                    card.id = (uint)main;
                    card.level = 1;
                    Item f = new Item();
                    f.id = (uint)fed;
                    f.level = 1;
                    Raise(card, (count - 1) * FedExp(f));
                    if (card.level == 5)
                    {
                        return new List<uint> { card.id, f.id };
                    }
                }
            }
            return null;
        }

        private Dictionary<string, string> SkillRow(uint skillId, uint level)
        {
            return _host.Data.ItemSkills.Find(r => GameData.Int(r, "skill_id") == (int)skillId && GameData.Int(r, "cur_level") == (int)level);
        }

        private int SkillUnlockLevel(uint skillId)
        {
            Dictionary<string, string> row = SkillRow(skillId, 1);
            return row == null ? 1 : GameData.Int(row, "unlock_level");
        }

        /// <summary>A new card at this level (1 unless named) with the skills its item row names.</summary>
        private Item NewCard(uint id, int level = 1)
        {
            Item card = new Item();
            card.uuid = _accounts.NewUuid();
            card.id = id;
            card.level = Math.Max(1, level);
            Dictionary<string, string> row = ItemRow(id);
            foreach (string column in new[] { "skill1_id", "skill2_id", "skill3_id" })
            {
                if (GameData.Int(row, column) != 0)
                {
                    ItemSkill skill = new ItemSkill();
                    skill.id = (uint)GameData.Int(row, column);
                    skill.level = 1;
                    skill.state = card.level >= SkillUnlockLevel(skill.id) ? 1 : 0;
                    card.skill_list.Add(skill);
                }
            }
            return card;
        }

        /// <summary>Raises a card's skill one level for the gold and skill books the skill table asks.</summary>
        private void OnIntensifySkill(Connection c, IntensifyItemSkillRequest req)
        {
            Account a = Me(c);
            Item card = FindCard(a, req.item_uuid);
            ItemSkill skill = card == null ? null : card.skill_list.Find(s => s.id == req.skill_id);
            IntensifyItemSkillResponse r = new IntensifyItemSkillResponse();
            r.item_uuid = req.item_uuid;
            r.skill_id = req.skill_id;
            Dictionary<string, string> row = skill == null ? null : SkillRow(skill.id, skill.level);
            int books;
            if (row == null || SkillRow(skill.id, skill.level + 1) == null || skill.level >= card.level)
            {
                r.result = 808;
            }
            else if (!a.Specials.TryGetValue((uint)GameData.Int(row, "strength_itemid"), out books) || books < GameData.Int(row, "strength_itemnum"))
            {
                r.result = 809;
            }
            else if (!Pay(a, 1, GameData.Int(row, "strength_gold")))
            {
                r.result = 803;
            }
            else
            {
                a.Specials[(uint)GameData.Int(row, "strength_itemid")] = books - GameData.Int(row, "strength_itemnum");
                skill.level++;
                r.skill_level = skill.level;
                SendMoney(a);
                SendSpecials(a);
            }
            c.Send(MessageIDManager.IntensityItemSkillResponseID, r);
        }

        private int FreeDrawsLeft(Account a, Dictionary<string, string> row)
        {
            int used;
            a.FreeDrawsUsed.TryGetValue((uint)GameData.Int(row, "type"), out used);
            return Math.Max(0, GameData.Int(row, "free_times") - used);
        }

        /// <summary>
        /// A draw from the client's extract table: free while that type's free draws remain, else its
        /// price; each item is a random row of the item table. Cards go to the bag (pushed as AddItem),
        /// skill books to the special items (pushed as UpdateSpecialItem). The item guide's draw (guide)
        /// is the one its box offers, at the price, and gives the cards of GuideCards.
        /// </summary>
        private void OnExtract(Connection c, ExtractItemRequest req, bool guide)
        {
            Account a = Me(c);
            if (req.extracttype == 5)
            {
                ExtractInRoom(c, a);
                return;
            }
            Dictionary<string, string> row = _host.Data.Extract.Find(r => GameData.Int(r, "type") == (int)req.extracttype) ?? (_host.Data.Extract.Count > 0 ? _host.Data.Extract[0] : new Dictionary<string, string>());
            int result = 0;
            List<uint> ids = guide ? GuideCards(Math.Max(1, GameData.Int(row, "item_num"))) : null;
            if (!guide && FreeDrawsLeft(a, row) > 0)
            {
                int used;
                a.FreeDrawsUsed.TryGetValue((uint)GameData.Int(row, "type"), out used);
                a.FreeDrawsUsed[(uint)GameData.Int(row, "type")] = used + 1;
            }
            else if (!Pay(a, GameData.Int(row, "money_type"), GameData.Int(row, "money_data")))
            {
                result = GameData.Int(row, "money_type") == 2 ? 804 : 803;
            }
            List<Item> drawn = new List<Item>();
            AddItem added = new AddItem();
            bool books = false;
            if (result == 0 && _host.Data.ItemIds.Count > 0)
            {
                int n = Math.Max(1, GameData.Int(row, "item_num"));
                for (int i = 0; i < n; i++)
                {
                    Item card = NewCard(ids != null ? ids[Math.Min(i, 1)] : (uint)_host.Data.ItemIds[_accounts.Rng.Next(_host.Data.ItemIds.Count)]);
                    drawn.Add(card);
                    if (card.skill_list.Count == 0)
                    {
                        int held;
                        a.Specials.TryGetValue(card.id, out held);
                        a.Specials[card.id] = held + 1;
                        books = true;
                        continue;
                    }
                    a.Cards.Add(card);
                    AddItem.NewItem e = new AddItem.NewItem();
                    e.uuid = card.uuid;
                    e.item_id = card.id;
                    added.itemlist.Add(e);
                }
                SendMoney(a);
            }
            if (req.extracttype == 5)
            {
                ExtractItemInRoomResponse r = new ExtractItemInRoomResponse();
                r.result = result;
                if (drawn.Count > 0)
                {
                    r.item_id = drawn[0].id;
                }
                c.Send(MessageIDManager.ExtractItemInRoomResponseID, r);
                return;
            }
            if (added.itemlist.Count > 0)
            {
                c.Send(MessageIDManager.AddItemID, added);
            }
            if (books)
            {
                SendSpecials(a);
            }
            ExtractItemResponse resp = new ExtractItemResponse();
            resp.result = result;
            resp.type = req.extracttype;
            foreach (Item card in drawn)
            {
                ExtractItemResponse.ExtractItem e = new ExtractItemResponse.ExtractItem();
                e.uuid = card.uuid;
                e.item_id = card.id;
                resp.itemlist.Add(e);
            }
            c.Send(MessageIDManager.ExtractItemResponseID, resp);
        }

        /// <summary>Each draw type's free draws left (is_free: the type has free draws at all), at full price (discount 100 percent).</summary>
        private void OnExtractInfo(Connection c, GetExtractItemInfoRequest req)
        {
            GetExtractItemInfoResponse resp = new GetExtractItemInfoResponse();
            foreach (Dictionary<string, string> row in _host.Data.Extract)
            {
                ExtractItemInfo e = new ExtractItemInfo();
                e.type = (uint)GameData.Int(row, "type");
                e.times = FreeDrawsLeft(Me(c), row);
                if (GameData.Int(row, "free_times") > 0)
                {
                    e.is_free = 1;
                }
                e.discount = 100;
                resp.extract_info.Add(e);
            }
            c.Send(MessageIDManager.GetExtractItemInfoResponseID, resp);
        }

        /// <summary>Opens slot number req.number, the one after the open slots, for the diamonds the client names for it.</summary>
        private void OnUnlockSlots(Connection c, ItemSoltsUnlockRequest req)
        {
            Account a = Me(c);
            ItemSoltsUnlockResponse resp = new ItemSoltsUnlockResponse();
            if (req.number != a.Slots + 1 || req.number > GlobalConst.EQUIPPROPMAXNO)
            {
                resp.result = 806;
            }
            else if (!Pay(a, 2, GlobalConst.UNLOCKFIRSTPROPDIAMOND))
            {
                resp.result = 804;
            }
            else
            {
                a.Slots = req.number;
                SendMoney(a);
            }
            resp.slots_num = a.Slots;
            c.Send(MessageIDManager.ItemSoltsUnlockResponseID, resp);
        }

        /// <summary>Takes a price in gold (money type 1) or diamonds (2); false when the player has too little.</summary>
        private static bool Pay(Account a, int moneyType, int price)
        {
            if (moneyType == 2)
            {
                if (a.Diamond < price) return false;
                a.Diamond -= price;
                return true;
            }
            if (a.Gold < price) return false;
            a.Gold -= price;
            return true;
        }
        #endregion

        #region shop and fashion
        /// <summary>Buys a row of the client's store table at the price the row names and adds what it gives.</summary>
        private void OnStoreBuy(Connection c, OtherBuyRequest req)
        {
            Account a = Me(c);
            OtherBuyResponse resp = new OtherBuyResponse();
            Dictionary<string, string> row;
            if (!_host.Data.Store.TryGetValue((int)req.id, out row))
            {
                resp.result = 500;
            }
            else
            {
                int gold = GameData.Int(row, "item_need_gold");
                int diamond = GameData.Int(row, "item_need_diamond");
                int bean = GameData.Int(row, "item_need_bean");
                if (a.Gold < gold)
                {
                    resp.result = 803;
                }
                else if (a.Diamond < diamond)
                {
                    resp.result = 804;
                }
                else if (a.Chips < bean)
                {
                    resp.result = 814;
                }
                else if (gold == 0 && diamond == 0 && bean == 0)
                {
                    // bought with real money: that goes through the payment SDK, not this request
                    resp.result = 501;
                }
                else
                {
                    a.Gold += GameData.Int(row, "item_add_gold") - gold;
                    a.Diamond += GameData.Int(row, "item_add_diamond") - diamond;
                    a.Chips -= (uint)bean;
                    a.Hp += GameData.Int(row, "item_add_hp");
                    // item_items "type:id:number;…": type 3 is an item; one without skills (a skill book) is a special item
                    foreach (string entry in GameData.Str(row, "item_items").Split(';'))
                    {
                        string[] f = entry.Split(':');
                        for (int i = 0; f.Length >= 3 && f[0].Trim() == "3" && i < int.Parse(f[2]); i++)
                        {
                            Item card = NewCard(uint.Parse(f[1]));
                            if (card.skill_list.Count == 0)
                            {
                                int held;
                                a.Specials.TryGetValue(card.id, out held);
                                a.Specials[card.id] = held + 1;
                                continue;
                            }
                            a.Cards.Add(card);
                        }
                    }
                }
            }
            c.Send(MessageIDManager.OtherBuyResponseID, resp);
            if (resp.result == 0)
            {
                SendMoney(a);
                UpdateChips chips = new UpdateChips();
                chips.chips = (int)a.Chips;
                chips.reason = UpdateChips.UpdateChipsReason.BUY;
                c.Send(MessageIDManager.UpdateChipsID, chips);
                SendItemInfo(a);
                UpdateHp hp = new UpdateHp();
                hp.hp = a.Hp;
                c.Send(MessageIDManager.UpdateHpID, hp);
            }
        }

        /// <summary>Chips bought with diamonds at the store table's rate of 10 chips a diamond.</summary>
        private void OnBuyChips(Connection c, PlayerBuyChipsReq req)
        {
            Account a = Me(c);
            PlayerBuyChipsResp resp = new PlayerBuyChipsResp();
            int diamond = (int)(req.chips + 9) / 10;
            if (a.Diamond < diamond)
            {
                resp.result = 804;
            }
            else
            {
                a.Diamond -= diamond;
                a.Chips += req.chips;
                SendMoney(a);
                UpdateChips chips = new UpdateChips();
                chips.chips = (int)a.Chips;
                chips.reason = UpdateChips.UpdateChipsReason.BUY;
                c.Send(MessageIDManager.UpdateChipsID, chips);
            }
            c.Send(MessageIDManager.PlayerBuyChipsRespID, resp);
        }

        /// <summary>An order number for a payment through the SDK; the payment itself stays unpaid.</summary>
        private void OnOrderNum(Connection c, SLLOrderNumRequest req)
        {
            SLLOrderNumResponse resp = new SLLOrderNumResponse();
            resp.order_num = Me(c).Id + "-" + req.commodity_id + "-" + DateTime.UtcNow.Ticks;
            c.Send(MessageIDManager.SLLOrderNumResponseID, resp);
        }

        /// <summary>The mall shelf: the avatars of the client's avatar table for the player's gender, by the client's tabs (type 2 clothing: parts 1-4, 3 decorate: 11, 12 and 15, 4 other: 13 and 16).</summary>
        private List<int> MallShelf(Account a, uint type)
        {
            List<int> shelf = new List<int>();
            foreach (KeyValuePair<int, Dictionary<string, string>> e in _host.Data.AvatarRows)
            {
                int part = GameData.Int(e.Value, "Part");
                int t = part >= 1 && part <= 4 ? 2 : part == 11 || part == 12 || part == 15 ? 3 : part == 13 || part == 16 ? 4 : 0;
                if (t == type && GameData.Int(e.Value, "Gender") == (int)a.Gender)
                {
                    shelf.Add(e.Key);
                }
            }
            shelf.Sort();
            return shelf;
        }

        /// <summary>Mall price: a stand-in price list, 500 gold per part number.</summary>
        private int MallPrice(int avatarId)
        {
            Dictionary<string, string> row;
            _host.Data.AvatarRows.TryGetValue(avatarId, out row);
            return 500 * Math.Max(1, row == null ? 1 : GameData.Int(row, "Part"));
        }

        private void OnMallList(Connection c, GetMallCommodityListRequest req)
        {
            List<int> shelf = MallShelf(Me(c), req.type);
            GetMallCommodityListResponse resp = new GetMallCommodityListResponse();
            resp.type = req.type;
            int per = req.p_number == 0 ? 16 : (int)req.p_number;
            for (int i = (int)Math.Max(0, req.page - 1) * per; i < shelf.Count && resp.c_list.Count < per; i++)
            {
                GetMallCommodityListResponse.Commodity e = new GetMallCommodityListResponse.Commodity();
                e.id = shelf[i];
                e.name = GameData.Str(_host.Data.AvatarRows[shelf[i]], "PrefabName");
                e.price = MallPrice(shelf[i]);
                e.price_type = 1;
                e.discount = 100;
                e.deadline = (int)Math.Max(1, _host.RentSeconds / (24 * 3600));
                resp.c_list.Add(e);
            }
            c.Send(MessageIDManager.GetMallCommodityListResponseID, resp);
        }

        private void OnMallBuy(Connection c, BuyCommodityRequest req)
        {
            Account a = Me(c);
            BuyCommodityResponse resp = new BuyCommodityResponse();
            int total = 0;
            foreach (BuyMallCommodityList e in req.c_list)
            {
                if (!_host.Data.AvatarRows.ContainsKey(e.commodity_id))
                {
                    resp.result = 500;
                }
                total += MallPrice(e.commodity_id) * (int)Math.Max(1, e.commodity_number);
            }
            if (resp.result == 0 && a.Gold < total)
            {
                resp.result = 501;
            }
            if (resp.result == 0)
            {
                a.Gold -= total;
                foreach (BuyMallCommodityList e in req.c_list)
                {
                    resp.result_list.Add(Rent(a, (uint)e.commodity_id));
                    CountForTasks(a, "avatar_buy");
                }
                SendMoney(a);
            }
            c.Send(MessageIDManager.BuyCommodityResponseID, resp);
        }

        /// <summary>A new wardrobe item of this avatar, rented from now for these seconds (0: the host's rental length).</summary>
        private Item Rent(Account a, uint avatarId, long seconds = 0)
        {
            Item item = new Item();
            item.uuid = _accounts.NewUuid();
            item.id = avatarId;
            item.dur_time = (uint)(seconds > 0 ? seconds : _host.RentSeconds);
            item.remain_time = (int)item.dur_time;
            a.Wardrobe.Add(item);
            a.Deadlines[item.uuid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + item.dur_time;
            return item;
        }

        /// <summary>Sets each rented item's remaining seconds from its deadline; returns the ones run out.</summary>
        private List<Item> RunOut(Account a)
        {
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            List<Item> expired = new List<Item>();
            foreach (Item item in a.Wardrobe)
            {
                long deadline;
                if (a.Deadlines.TryGetValue(item.uuid, out deadline))
                {
                    item.remain_time = (int)Math.Max(0, deadline - now);
                    if (item.remain_time == 0)
                    {
                        expired.Add(item);
                    }
                }
            }
            return expired;
        }

        /// <summary>Tells a player signing in which items have run out, with the price to rent each again.</summary>
        private void SendEquipDue(Account a, List<Item> expired)
        {
            EquipDueNotice n = new EquipDueNotice();
            n.due_count = (uint)expired.Count;
            n.first_send = 1;
            foreach (Item item in expired)
            {
                AvatarInfo info = new AvatarInfo();
                info.ava_uuid = item.uuid;
                info.ava_id = item.id;
                info.ava_price = new avatarPriceInfo();
                info.ava_price.type = 1;
                info.ava_price.money = (uint)MallPrice((int)item.id);
                info.ava_price.discount = 100;
                n.avatar_list.Add(info);
            }
            a.Plat.Send(MessageIDManager.EquipDueNoticeID, n);
        }

        /// <summary>
        /// Renews run-out items at the mall price: each becomes a new item (pushed as AddAvatar) rented
        /// for the rental length; the reply names the old one, and lists the new one to wear if the old was worn.
        /// </summary>
        private void OnRenew(Connection c, AvatarRenewReq req)
        {
            Account a = Me(c);
            RunOut(a);
            AvatarRenewResp resp = new AvatarRenewResp();
            List<Item> old = new List<Item>();
            int total = 0;
            foreach (AvatarInfo info in req.avatar_list)
            {
                Item item = a.Wardrobe.Find(i => i.uuid == info.ava_uuid);
                if (item == null || !a.Deadlines.ContainsKey(item.uuid) || item.remain_time > 0)
                {
                    resp.result = 1;
                }
                else
                {
                    old.Add(item);
                    total += MallPrice((int)item.id);
                }
            }
            if (resp.result == 0 && a.Gold < total)
            {
                resp.result = 803;
            }
            if (resp.result != 0)
            {
                c.Send(MessageIDManager.AvatarRenewRespID, resp);
                return;
            }
            a.Gold -= total;
            AddAvatar added = new AddAvatar();
            foreach (Item item in old)
            {
                a.Wardrobe.Remove(item);
                a.Deadlines.Remove(item.uuid);
                Item renewed = Rent(a, item.id);
                added.itemlist.Add(renewed);
                AvatarInfo info = new AvatarInfo();
                info.ava_uuid = item.uuid;
                info.ava_id = item.id;
                resp.avatar_list.Add(info);
                if (item.is_equipon == 1)
                {
                    resp.load_list.Add(renewed);
                }
            }
            SendMoney(a);
            c.Send(MessageIDManager.AddAvatarID, added);
            c.Send(MessageIDManager.AvatarRenewRespID, resp);
        }

        /// <summary>Wears the listed wardrobe items; each takes off what was worn on the same part.</summary>
        private void OnWear(Connection c, LoadAvatarRequest req)
        {
            Account a = Me(c);
            LoadAvatarResponse resp = new LoadAvatarResponse();
            foreach (ulong uuid in req.ava_uuid_list)
            {
                Item item = a.Wardrobe.Find(i => i.uuid == uuid);
                AvatarInfo info = new AvatarInfo();
                info.ava_uuid = uuid;
                if (item == null)
                {
                    info.result = 1;
                    resp.avatar_list.Add(info);
                    continue;
                }
                int part = PartOf(item.id);
                foreach (Item worn in a.Wardrobe)
                {
                    if (worn.is_equipon == 1 && PartOf(worn.id) == part)
                    {
                        worn.is_equipon = 0;
                    }
                }
                item.is_equipon = 1;
                info.ava_id = item.id;
                resp.avatar_list.Add(info);
            }
            c.Send(MessageIDManager.LoadAvatarResponseID, resp);
            SendProps(a);
        }

        private int PartOf(uint avatarId)
        {
            Dictionary<string, string> row;
            return _host.Data.AvatarRows.TryGetValue((int)avatarId, out row) ? GameData.Int(row, "Part") : -1;
        }
        #endregion

        #region friends and chat
        private void OnFriendList(Connection c, GetFriendListRequest req)
        {
            GetFriendListResponse resp = new GetFriendListResponse();
            resp.friends = new GetFriendListResponse.FriendList();
            foreach (uint id in Me(c).Friends)
            {
                resp.friends.b_infos.Add(BaseInfoOf(_accounts.Get(id)));
            }
            c.Send(MessageIDManager.GetFriendListResponseID, resp);
        }

        private void OnAddFriend(Connection c, AddFriendRequest req)
        {
            Account a = Me(c);
            Account f = _accounts.Get(req.accid);
            AddFriendResponse resp = new AddFriendResponse();
            resp.mail_id = req.mail_id;
            if (f == null || f == a || !f.Created)
            {
                resp.result = 1;
            }
            else if (a.Friends.Contains(f.Id))
            {
                resp.result = 512;
            }
            else if (a.Friends.Count >= 50)
            {
                resp.result = 513;
            }
            else
            {
                a.Friends.Add(f.Id);
                // one who hasn't added me back gets a request by mail; accepting it adds me, and we are both friends
                if (!f.Friends.Contains(a.Id))
                {
                    f.Mail.Add(NewMail(a, MailType.Type.FRIEND_MAIL, a.Name + "请求加您为好友", string.Empty, 0));
                    MailCame(f);
                }
            }
            resp.b_info = BaseInfoOf(f);
            c.Send(MessageIDManager.AddFriendResponseID, resp);
        }

        private void OnDelFriend(Connection c, DelFriendRequest req)
        {
            DelFriendResponse resp = new DelFriendResponse();
            resp.accid = req.accid;
            if (!Me(c).Friends.Remove(req.accid))
            {
                resp.result = 1;
            }
            c.Send(MessageIDManager.DelFriendResponseID, resp);
        }

        private void OnFriendInfo(Connection c, GetSingleFriendInfoRequest req)
        {
            Account f = _accounts.Get(req.accid);
            GetSingleFriendInfoResponse resp = new GetSingleFriendInfoResponse();
            if (f == null)
            {
                resp.result = 1;
            }
            else
            {
                resp.friendinfo = FriendOf(f);
            }
            c.Send(MessageIDManager.GetSingleFriendInfoResponseID, resp);
        }

        /// <summary>Type 2 searches my friends, type 1 all players (512: already my friend).</summary>
        private void OnSearchFriend(Connection c, SearchFriendRequest req)
        {
            Account f = _accounts.Get(req.accid);
            SearchFriendResponse resp = new SearchFriendResponse();
            resp.rType = req.type;
            bool friend = f != null && Me(c).Friends.Contains(f.Id);
            if (f == null || !f.Created || (req.type == 2 && !friend))
            {
                resp.result = 1;
            }
            else if (req.type == 1 && friend)
            {
                resp.result = 512;
            }
            else
            {
                resp.list = BaseInfoOf(f);
            }
            c.Send(MessageIDManager.SearchFriendResponseID, resp);
        }

        /// <summary>The other players of the platform (the seats the server plays are none of them).</summary>
        private void SendPlayers(Connection c, uint replyId)
        {
            List<BaseInfo> list = new List<BaseInfo>();
            foreach (Account a in _accounts.ById.Values)
            {
                if (a != Me(c) && a.Created && !a.Bot)
                {
                    list.Add(BaseInfoOf(a));
                }
            }
            if (replyId == MessageIDManager.NeighborResponseID)
            {
                NeighborResponse r = new NeighborResponse();
                r.list.AddRange(list);
                c.Send(replyId, r);
            }
            else
            {
                GetPlatPlayerListResponse r = new GetPlatPlayerListResponse();
                r.list.AddRange(list);
                c.Send(replyId, r);
            }
        }

        private void OnAddPhrase(Connection c, AddChatPhraseRequest req)
        {
            AddChatPhraseResponse resp = new AddChatPhraseResponse();
            if (string.IsNullOrEmpty(req.phrase))
            {
                resp.result = 812;
            }
            else
            {
                Phrase p = new Phrase();
                p.uuid = _nextPhraseId++;
                p.phrase = req.phrase;
                Me(c).Phrases.Add(p);
                resp.phrase = p;
            }
            c.Send(MessageIDManager.AddChatPhraseResponseID, resp);
        }

        private void OnDeletePhrase(Connection c, DeleteChatPhraseRequest req)
        {
            DeleteChatPhraseResponse resp = new DeleteChatPhraseResponse();
            resp.uuid = req.uuid;
            if (Me(c).Phrases.RemoveAll(p => p.uuid == req.uuid) == 0)
            {
                resp.result = 1;
            }
            c.Send(MessageIDManager.DeleteChatPhraseResponseID, resp);
        }

        /// <summary>Chat goes to the players of the sender's match (type 2) or room (type 1).</summary>
        private void OnChat(Connection c, ChatRequest req)
        {
            Account a = Me(c);
            ChatResponse resp = new ChatResponse();
            if (string.IsNullOrEmpty(req.phrase))
            {
                resp.result = 812;
                c.Send(MessageIDManager.ChatResponseID, resp);
                return;
            }
            c.Send(MessageIDManager.ChatResponseID, resp);
            ChatBroadcast b = new ChatBroadcast();
            b.accid = a.Id;
            b.phrase = req.phrase;
            List<Account> to = new List<Account>();
            if (a.Match != null && !a.Match.Over)
            {
                b.type = 2;
                to.AddRange(a.Match.Humans());
            }
            else if (a.Room != null)
            {
                b.type = 1;
                to.AddRange(a.Room.Humans());
            }
            else
            {
                to.Add(a);
            }
            foreach (Account r in to)
            {
                if (r.Plat != null)
                {
                    r.Plat.Send(MessageIDManager.ChatBroadcastID, b);
                }
            }
        }
        #endregion

        #region mail
        private const int MailPage = 10;
        private const int MaxMailBody = 52;
        private const long HpGiveSeconds = 24 * 3600;

        private void OnSendMail(Connection c, SendMailRequest req)
        {
            Account a = Me(c);
            Account to = _accounts.Get(req.receiver_id);
            uint stuff = req.attachment == null ? 0 : req.attachment.stuff_count;
            SendMailResponse resp = new SendMailResponse();
            resp.type = req.type;
            MailEntry replied = req.type == MailType.Type.REPLY_MAIL ? a.Mail.Find(e => e.Id == req.mail_id) : null;
            long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            long sent;
            if (to == null || !to.Created)
            {
                resp.result = 901;
            }
            else if (string.IsNullOrEmpty(req.body) && (req.type == MailType.Type.FLOWER_MAIL || req.type == MailType.Type.REPLY_MAIL))
            {
                resp.result = 904;
            }
            else if (req.body != null && req.body.Length > MaxMailBody)
            {
                resp.result = 905;
            }
            else if (req.type == MailType.Type.REPLY_MAIL && (replied == null || replied.Thread == null))
            {
                resp.result = 902;
            }
            else if (req.type == MailType.Type.FLOWER_MAIL && stuff > a.Flowers)
            {
                resp.result = 900;
            }
            else if (req.type == MailType.Type.HP_MAIL && a.HpSent.TryGetValue(to.Id, out sent) && now - sent < HpGiveSeconds)
            {
                resp.result = 915;
            }
            if (resp.result != 0)
            {
                c.Send(MessageIDManager.SendMailResponseID, resp);
                return;
            }
            MailEntry m = NewMail(a, req.type, req.title, req.body, stuff);
            if (req.type == MailType.Type.FLOWER_MAIL)
            {
                a.Flowers -= stuff;
                to.Charm += (int)stuff;
                if (to.Plat != null)
                {
                    UpdateCharm charm = new UpdateCharm();
                    charm.charm = to.Charm;
                    to.Plat.Send(MessageIDManager.UpdateCharmID, charm);
                }
                m.Thread = new MailThread();
                m.Thread.FlowerSender = a.Id;
                m.Thread.Flowers = stuff;
                m.Thread.Records.Add(Record(a, req.body, stuff));
                UpdateViableFlowerCount f = new UpdateViableFlowerCount();
                f.viable_flower_count = a.Flowers;
                c.Send(MessageIDManager.UpdateViableFlowerCountID, f);
                CountForTasks(a, "sendout_flower_reach");
            }
            else if (req.type == MailType.Type.REPLY_MAIL)
            {
                replied.Thread.Records.Add(Record(a, req.body, 0));
                // the other side's mail of this conversation comes back unread, or a new one is made
                MailEntry theirs = to.Mail.Find(e => e.Thread == replied.Thread);
                if (theirs != null)
                {
                    theirs.Status = 1;
                    m = null;
                }
                else
                {
                    m.Thread = replied.Thread;
                }
            }
            else if (req.type == MailType.Type.HP_MAIL)
            {
                a.HpSent[to.Id] = now;
                UpdateHpTime t = new UpdateHpTime();
                t.acc_id = to.Id;
                t.hp_sentdate = now + HpGiveSeconds;
                c.Send(MessageIDManager.UpdateHpTimeID, t);
            }
            if (m != null)
            {
                to.Mail.Add(m);
            }
            c.Send(MessageIDManager.SendMailResponseID, resp);
            MailCame(to);
        }

        /// <summary>A new unread mail from this sender (null: the system).</summary>
        private MailEntry NewMail(Account from, MailType.Type type, string title, string body, uint stuff)
        {
            MailEntry m = new MailEntry();
            m.Id = _accounts.NewUuid();
            m.SenderId = from == null ? 0 : from.Id;
            m.SenderName = from == null ? string.Empty : from.Name;
            m.Type = type;
            m.Title = title ?? string.Empty;
            m.Body = body ?? string.Empty;
            m.Stuff = stuff;
            m.Date = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            return m;
        }

        private static ChatRecord Record(Account from, string text, uint flowers)
        {
            ChatRecord r = new ChatRecord();
            r.acc_id = from.Id;
            r.charname = from.Name;
            r.gender = (int)from.Gender;
            r.icon = from.Icon;
            r.chat_info = text;
            r.stuff_count = (int)flowers;
            r.sentdate = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            return r;
        }

        /// <summary>Tells the player (when signed in) that mail has come, and the number unread.</summary>
        private void MailCame(Account a)
        {
            if (a.Plat != null)
            {
                a.Plat.SendEmpty(MessageIDManager.RecvMailNoticeID);
            }
            SendMailCount(a);
        }

        /// <summary>Pushes the number of unread mails to the player.</summary>
        private void SendMailCount(Account a)
        {
            if (a.Plat == null)
            {
                return;
            }
            MailCountNotice n = new MailCountNotice();
            n.count = (uint)a.Mail.FindAll(e => e.Status == 1).Count;
            a.Plat.Send(MessageIDManager.MailCountNoticeID, n);
        }

        /// <summary>One page of the asked kind: the first page, or the page after the last one sent.</summary>
        private void OnMailList(Connection c, MailListRequest req)
        {
            Account a = Me(c);
            if (req.ask_count == 1)
            {
                a.MailCursor = 0;
            }
            MailListResponse resp = new MailListResponse();
            foreach (MailEntry m in a.Mail)
            {
                if (MailKindOf(m.Type) != req.mail_kind || m.Id <= a.MailCursor)
                {
                    continue;
                }
                Account from = _accounts.Get(m.SenderId);
                MailInfo info = new MailInfo();
                info.mail_id = m.Id;
                info.sender_info = new MailInfo.SenderInfo();
                info.sender_info.sender_id = m.SenderId;
                info.sender_info.charname = m.SenderName;
                if (from != null)
                {
                    info.sender_info.gender = (int)from.Gender;
                    info.sender_info.icon = from.Icon;
                }
                info.sentdate = m.Date;
                info.status = m.Status;
                info.title = m.Title;
                info.type = m.Type;
                info.body = m.Body;
                info.attachment = new Attachment();
                info.attachment.stuff_count = m.Stuff;
                info.attachment.items.AddRange(m.Items);
                resp.mail_list.Add(info);
                if (resp.mail_list.Count == MailPage)
                {
                    break;
                }
            }
            if (resp.mail_list.Count > 0)
            {
                a.MailCursor = resp.mail_list[resp.mail_list.Count - 1].mail_id;
            }
            resp.mail_count = resp.mail_list.Count;
            c.Send(MessageIDManager.MailListResponseID, resp);
        }

        private static MailType.MailKind MailKindOf(MailType.Type type)
        {
            switch (type)
            {
                case MailType.Type.REPLY_MAIL:
                case MailType.Type.FLOWER_MAIL:
                    return MailType.MailKind.CHAT;
                case MailType.Type.FRIEND_MAIL:
                    return MailType.MailKind.FRIEND;
                case MailType.Type.HP_MAIL:
                    return MailType.MailKind.HP;
                default:
                    return MailType.MailKind.SYSTEM;
            }
        }

        /// <summary>Reading a mail: a conversation is marked read; any other mail gives its attachment and is gone.</summary>
        private void OnFetchMail(Connection c, FetchMailAttachmentRequest req)
        {
            Account a = Me(c);
            MailEntry m = a.Mail.Find(e => e.Id == req.mail_id);
            FetchMailAttachmentResponse resp = new FetchMailAttachmentResponse();
            resp.mail_id = req.mail_id;
            if (m == null)
            {
                resp.result = 910;
                c.Send(MessageIDManager.FetchMailAttachmentResponseID, resp);
                return;
            }
            resp.type = m.Type;
            m.Status = 0;
            if (m.Thread == null)
            {
                a.Mail.Remove(m);
            }
            switch (m.Type)
            {
                case MailType.Type.HP_MAIL:
                    a.Hp += (int)m.Stuff;
                    UpdateHp hp = new UpdateHp();
                    hp.hp = a.Hp;
                    c.Send(MessageIDManager.UpdateHpID, hp);
                    break;
                case MailType.Type.SYSTEM_GOLD_MAIL:
                    a.Gold += (int)m.Stuff;
                    SendMoney(a);
                    break;
                case MailType.Type.SYSTEM_DIAMOND_MAIL:
                    a.Diamond += (int)m.Stuff;
                    SendMoney(a);
                    break;
                case MailType.Type.SYSTEM_CHIP_MAIL:
                    a.Chips += m.Stuff;
                    UpdateChips chips = new UpdateChips();
                    chips.chips = (int)a.Chips;
                    c.Send(MessageIDManager.UpdateChipsID, chips);
                    break;
                case MailType.Type.SYSTEM_CARD_MAIL:
                    // pushed with their level (AddItem would show the table's level)
                    a.Cards.AddRange(m.Items);
                    OperateLevelItem cards = new OperateLevelItem();
                    cards.type = OperateLevelItem.OperateType.ADD_ITEM;
                    cards.item.AddRange(m.Items);
                    c.Send(MessageIDManager.OperateLevelItemID, cards);
                    break;
                case MailType.Type.SYSTEM_AVATAR_MAIL:
                    AddAvatar avatars = new AddAvatar();
                    foreach (Item item in m.Items)
                    {
                        avatars.itemlist.Add(Rent(a, item.id, item.dur_time));
                    }
                    c.Send(MessageIDManager.AddAvatarID, avatars);
                    break;
            }
            c.Send(MessageIDManager.FetchMailAttachmentResponseID, resp);
            SendMailCount(a);
        }

        private void OnDeleteMail(Connection c, DeleteMailRequest req)
        {
            DeleteMailResponse resp = new DeleteMailResponse();
            foreach (ulong id in req.mail_id_list)
            {
                if (Me(c).Mail.RemoveAll(e => e.Id == id) > 0)
                {
                    resp.mail_id_list.Add(id);
                }
            }
            c.Send(MessageIDManager.DeleteMailResponseID, resp);
            SendMailCount(Me(c));
        }

        private void OnChatRecordList(Connection c, ChatRecordListRequest req)
        {
            Account a = Me(c);
            MailEntry m = a.Mail.Find(e => e.Id == req.mail_id);
            ChatRecordListResponse resp = new ChatRecordListResponse();
            if (m == null)
            {
                resp.result = 910;
            }
            else if (m.Thread == null)
            {
                resp.result = 913;
            }
            else
            {
                resp.reply_name = m.SenderName;
                resp.flower_sender_info = new ChatRecordListResponse.FlowerSenderInfo();
                resp.flower_sender_info.acc_id = m.Thread.FlowerSender;
                resp.flower_sender_info.flowerNum = (int)m.Thread.Flowers;
                resp.chat_record_list.AddRange(m.Thread.Records);
            }
            c.Send(MessageIDManager.ChatRecordListResponseID, resp);
        }

        /// <summary>Flowers at one diamond each.</summary>
        private void OnBuyFlowers(Connection c, MallFlowerReq req)
        {
            Account a = Me(c);
            MallFlowerResp resp = new MallFlowerResp();
            if (a.Diamond < req.flower_num)
            {
                resp.result = 804;
            }
            else
            {
                a.Diamond -= (int)req.flower_num;
                a.Flowers += req.flower_num;
                SendMoney(a);
                UpdateViableFlowerCount f = new UpdateViableFlowerCount();
                f.viable_flower_count = a.Flowers;
                c.Send(MessageIDManager.UpdateViableFlowerCountID, f);
            }
            c.Send(MessageIDManager.MallFlowerRespID, resp);
        }
        #endregion
    }
}
