/*
 * Drives the client's store, fashion shop, privilege code and chips channel entry. Each purchase
 * is checked both on the client (MainPlayer, FashionModule, MyChestModule) and in the server's
 * account in TestServers.Host. Tests open screens by clicking paths, pick store cells by the item
 * name in their StoreItem data, and wait for server answers with the local RunUntil, which steps
 * frames until a condition holds. Several tests put changed balances, levels or month card back
 * before they end, because the next test in the "game" collection uses the same session and
 * account.
 */
using System.Collections.Generic;
using Servers;
using telnorix.proto.msg;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("game")]
    public class StoreTests
    {
        readonly GameSession game;

        /// <summary>
        /// Each test starts from the hall.
        /// </summary>
        public StoreTests(GameSession game) { this.game = game; game.BackToHall(); }

        /// <summary>
        /// The session's account on the server, found by its key.
        /// </summary>
        Account Me { get { return TestServers.Host.Accounts.ByKey[game.Account]; } }

        /// <summary>
        /// The store's control object: its _ui toggles tell which tab is on, and its per-tab lists
        /// hold the cells.
        /// </summary>
        StoreUIControl Store { get { return Singleton<UISystem>.Instance.StoreUI; } }

        string Hint { get { return MonoSingleton<HintManager>.Instance.GetHintStr(); } }

        /// <summary>Clicks the store cell of this tab's list that shows the named row.</summary>
        void ClickItem(List<GameObject> cells, string name)
        {
            // Matches the name against each cell's StoreItem data, so the name must be on that
            // tab's list. SendMessage("OnClick") calls the cell's click handler as a tap would,
            // and the run after it lets the confirm box open.
            GameObject cell = cells.Find(c => c.GetComponent<StoreItem>().data.ItemName == name);
            cell.SendMessage("OnClick");
            game.Run(0.5f);
        }

        /// <summary>Runs frames at the phone's pace until the server's answer has come, at most a few seconds.</summary>
        void RunUntil(System.Func<bool> done)
        {
            // Runs at most 50 steps of 0.1, 5 in all. It returns quietly if done never holds,
            // leaving the assertions that follow to fail.
            for (int i = 0; i < 50 && !done(); i++) game.Player.Run(0.1f, true);
        }

        void Close()
        {
            // StoreUI must close on its back button.
            game.Click("StoreUI/BackBtn");
            game.Run(1);
            Assert.False(game.IsOpen("StoreUI"));
        }

        /// <summary>
        /// Each way into the store picks its tab: the hall's Store button opens the diamond tab and
        /// the gold Add button the gold tab. The HP tab lists exactly two items, in this order.
        /// </summary>
        [Fact]
        public void TheStoreOpensOnTheTabOfTheButtonThatOpenedIt()
        {
            // Clearing Host.Exceptions makes the final empty check see only exceptions raised
            // during this test.
            Host.Exceptions.Clear();
            game.Click("HallUI/Showcase/Button/Store");
            game.Run(1);
            Assert.True(game.IsOpen("StoreUI"));
            Assert.True(Store._ui.DiamondTabUIToggle.value);
            Assert.Contains(Store.DiamonditemObjList, c => c.GetComponent<StoreItem>().data.ItemName == "月卡");
            game.Click("StoreUI/Tabs/HPTab");
            Assert.True(Store._ui.HPTabUIToggle.value);
            Assert.Equal(new[] { "5点体力", "12点体力" }, Store.HPitemObjList.ConvertAll(c => c.GetComponent<StoreItem>().data.ItemName));
            Close();

            game.Click("RoleMessageUI/RoleMessageUI/Gold/Add");
            game.Run(1);
            Assert.True(Store._ui.GoldTabUIToggle.value);
            // The first gold cell's NeedGold shows 10, the same 10 diamonds that the 10000-gold
            // purchase takes in the next test.
            Assert.Equal("10", game.Label("StoreUI/Draggable/GoldUIGrid/StoreItem(Clone)/NeedGold"));
            Close();
            // the back button's handler runs to its end with the fashion screen not open
            Assert.Empty(Host.Exceptions);
        }

        /// <summary>
        /// Tracks the totals across three diamond purchases and one bean exchange. The gold item
        /// costs 10 diamonds; after HP and the skill book diamonds are down 40. The exchange takes
        /// 100 chips and brings diamonds back to 30 below the start, so it gives 10.
        /// </summary>
        [Fact]
        public void DiamondsBuyGoldHpAndSkillBooksAndBeansExchangeForDiamonds()
        {
            Account me = Me;
            int gold = me.Gold, diamond = me.Diamond, hp = me.Hp, cards = me.Cards.Count, books;
            // TryGetValue leaves books at 0 when the account has no entry for 20001 yet, so books
            // + 1 also holds for a first book.
            me.Specials.TryGetValue(20001, out books);
            uint chips = me.Chips;
            game.Click("RoleMessageUI/RoleMessageUI/Gold/Add");
            game.Run(1);

            ClickItem(Store.GolditemObjList, "1万金币");
            Assert.Equal("您确定要购买1万金币吗？", game.Label("MessageBoxUI/Info"));
            game.Click("MessageBoxUI/ConfirmBtn");
            // Waits until the client's gold and diamond totals reach the expected values, then
            // checks that the server account and the diamond label agree.
            RunUntil(() => Singleton<MainPlayer>.Instance.GoldNumber == gold + 10000 && Singleton<MainPlayer>.Instance.DiamondNumber == diamond - 10);
            Assert.Equal("购买成功", Hint);
            Assert.Equal(gold + 10000, me.Gold);
            Assert.Equal(diamond - 10, me.Diamond);
            Assert.Equal(me.Gold, Singleton<MainPlayer>.Instance.GoldNumber);
            Assert.Equal(me.Diamond.ToString(), game.Label("RoleMessageUI/RoleMessageUI/Diamond/Diamondnumber"));

            game.Click("StoreUI/Tabs/HPTab");
            ClickItem(Store.HPitemObjList, "5点体力");
            game.Click("MessageBoxUI/ConfirmBtn");
            // HP is checked on the server account only.
            RunUntil(() => me.Hp == hp + 5);
            Assert.Equal(hp + 5, me.Hp);

            game.Click("StoreUI/Tabs/SkillBookTab");
            ClickItem(Store.SkillitemObjList, "技能书");
            game.Click("MessageBoxUI/ConfirmBtn");
            // Waits until the client's special items hold 20001 with one more than before and
            // diamonds are 40 below the start.
            RunUntil(() => Singleton<MainPlayer>.Instance.DiamondNumber == diamond - 40 && Singleton<MainPlayer>.Instance.MySpecialProp.ContainsKey(20001)
                && Singleton<MainPlayer>.Instance.MySpecialProp[20001].num == books + 1);
            // a skill book is a special item, not a card in the bag
            Assert.Equal(cards, me.Cards.Count);
            Assert.Equal(books + 1, me.Specials[20001]);
            Assert.Equal(books + 1, (int)Singleton<MainPlayer>.Instance.MySpecialProp[20001].num);
            Assert.Equal(diamond - 40, me.Diamond);

            game.Click("StoreUI/Tabs/beanTab");
            ClickItem(Store.BeanitemObjList, "彩豆换钻石");
            Assert.Equal("彩豆兑换", game.Label("MessageBoxUI/Title/Titlelb"));
            game.Click("MessageBoxUI/ConfirmBtn");
            // Waits on the client's chips, then compares the server's uint Chips with the client's
            // int count through a cast.
            RunUntil(() => Singleton<MainPlayer>.Instance.ChipsNumber == chips - 100);
            Assert.Equal("购买成功", Hint);
            Assert.Equal(chips - 100, me.Chips);
            Assert.Equal(diamond - 30, me.Diamond);
            Assert.Equal((int)me.Chips, Singleton<MainPlayer>.Instance.ChipsNumber);
            Close();
        }

        /// <summary>
        /// The client checks its own balance before sending. With 9 diamonds the gold item is
        /// refused, with 99 chips the bean exchange is refused, and the server's gold and diamonds
        /// stay unchanged.
        /// </summary>
        [Fact]
        public void TheClientRefusesWhatItsBalanceCannotPayAndSendsNothing()
        {
            Account me = Me;
            MainPlayer player = Singleton<MainPlayer>.Instance;
            int diamond = player.DiamondNumber, chips = player.ChipsNumber, gold = me.Gold;
            game.Click("RoleMessageUI/RoleMessageUI/Gold/Add");
            game.Run(1);
            // Only the client's count is lowered, to one below the 10 the gold item costs. The
            // server keeps its real balance, so an unchanged me.Gold shows that no request reached
            // it.
            player.DiamondNumber = 9;
            ClickItem(Store.GolditemObjList, "1万金币");
            game.Click("MessageBoxUI/ConfirmBtn");
            game.Run(1);
            Assert.Equal("钻石不足！", Hint);
            Assert.Equal(gold, me.Gold);
            // Restores the client's diamonds so later steps and tests see the real value.
            player.DiamondNumber = diamond;

            game.Click("StoreUI/Tabs/beanTab");
            // 99 chips is one short of the 100 that the exchange takes.
            player.ChipsNumber = 99;
            ClickItem(Store.BeanitemObjList, "彩豆换钻石");
            game.Click("MessageBoxUI/ConfirmBtn");
            game.Run(1);
            Assert.Equal("彩豆不足！", Hint);
            Assert.Equal(diamond, me.Diamond);
            player.ChipsNumber = chips;
            Close();
        }

        /// <summary>
        /// A diamond pack priced in money asks the server for an order while WaitUI is up. Payment
        /// comes back unpaid, so diamonds change on neither side.
        /// </summary>
        [Fact]
        public void RealMoneyGetsAnOrderAndTheUnpaidBillingGrantsNothing()
        {
            Account me = Me;
            int diamond = me.Diamond;
            MainPlayer player = Singleton<MainPlayer>.Instance;
            game.Click("RoleMessageUI/RoleMessageUI/Diamond/Add");
            game.Run(1);
            ClickItem(Store.DiamonditemObjList, "60钻石");
            game.Click("MessageBoxUI/ConfirmBtn");
            Assert.True(game.IsOpen("WaitUI"));
            RunUntil(() => !game.IsOpen("WaitUI"));
            // the order number came back, the SDK was asked to pay and answered unpaid ("0000")
            Assert.False(game.IsOpen("WaitUI"));
            // The store keeps the chosen item's ItemID after the order round.
            Assert.Equal(8, Store.storeData.ItemID);
            Assert.Equal(diamond, me.Diamond);
            Assert.Equal(diamond, player.DiamondNumber);

            // the month card cannot be bought again while three or more days of it remain
            MonthCardInfomation card = new MonthCardInfomation();
            card.possess = 1;
            // The deadline is five days, 432000 seconds, after Boot.mTime, so the month card is
            // refused in the client before any confirm box opens.
            card.deadline = Boot.mTime + 5 * 24 * 3600;
            player.UpdateMonthCardInfo(card);
            ClickItem(Store.DiamonditemObjList, "月卡");
            Assert.Equal("您已在月卡优惠当中，无需再购买", Hint);
            Assert.False(game.IsOpen("MessageBoxUI"));
            // An empty MonthCardInfomation takes the card off again for later tests.
            player.UpdateMonthCardInfo(new MonthCardInfomation());
            Close();
        }

        /// <summary>
        /// The client refuses a code that is not twelve characters long; a twelve-character code
        /// goes to the server, which answers that it is wrong.
        /// </summary>
        [Fact]
        public void APrivilegeCodeMustHaveTwelveCharactersAndTheServerJudgesIt()
        {
            // past the welcome guide that the settings button steps through (server and client record it)
            Me.GuideSchedule[6] = GlobalConst.WELCOMESTEP;
            Singleton<MainPlayer>.Instance.Guide_schedule[6] = GlobalConst.WELCOMESTEP;
            // With the guide step recorded on both sides, the Set button opens SystemSettingsUI.
            game.Click("HallUI/Set");
            game.Run(1);
            Assert.True(game.IsOpen("SystemSettingsUI"));
            game.Click("SystemSettingsUI/PrivilegeCode");
            // "SHORT" has five characters, so the length hint comes without any server request.
            game.Type("SystemSettingsUI/PrivilegeCodeInputBox/PrivilegeCodeInput", "SHORT");
            game.Click("SystemSettingsUI/PrivilegeCodeInputBox/Sure");
            game.Run(1);
            Assert.Equal("长度不合法，请重新输入！", Hint);

            game.Type("SystemSettingsUI/PrivilegeCodeInputBox/PrivilegeCodeInput", "ABCDEFGHJKLM");
            game.Click("SystemSettingsUI/PrivilegeCodeInputBox/Sure");
            // Waits until the server's answer replaces the length hint.
            RunUntil(() => Hint != "长度不合法，请重新输入！");
            Assert.Equal("特权码输入错误！请重新输入", Hint);
            game.Click("SystemSettingsUI/PrivilegeCodeInputBox/Close");
            game.Click("SystemSettingsUI/Tite/CloseBtn");
            game.Run(1);
            Assert.False(game.IsOpen("SystemSettingsUI"));
        }
        /// <summary>
        /// The hall's Fashion button swaps HallUI for FashionUI. The Clothing tab asks for the shop
        /// shelf, which fits on page 1 and is paid entirely in gold.
        /// </summary>
        [Fact]
        public void TheWardrobeOpensFromTheHallAndTheShopShelfLoadsItsFirstPage()
        {
            game.Click("HallUI/Showcase/Button/Fashion");
            game.Run(1);
            Assert.True(game.IsOpen("FashionUI"));
            Assert.False(game.IsOpen("HallUI"));
            FashionModule fashion = Singleton<FashionModule>.Instance;
            game.Click("FashionUI/FashionUIPage/Closet/Toggle/Clothing");
            // Waits for the server's shelf to fill MyClothingAvatar; Buyenum records which tab it
            // was asked for.
            RunUntil(() => fashion.MyClothingAvatar.Count > 0);
            Assert.Equal(FashionModule.BuyEnum.Clothing, fashion.Buyenum);
            // the stand-in's shelf holds fewer than a page of 16, so the page number stays on the first
            Assert.InRange(fashion.MyClothingAvatar.Count, 1, 15);
            Assert.Equal(1, fashion.Page1);
            Assert.All(fashion.MyClothingAvatar, a => Assert.Equal(ShopAvatar.Paystyle.Gold, a.paystyle));
            game.Click("FashionUI/FashionUIPage/Back");
            game.Run(1);
            Assert.False(game.IsOpen("FashionUI"));
            Assert.True(game.IsOpen("HallUI"));
        }

        /// <summary>
        /// Sets level 3 and 40 chips on both server and client so the chips channel entry lacks
        /// chips. The offer names 60 more chips for 6 diamonds; once confirmed, chips reach 40 + 60
        /// = 100 and diamonds fall by 6.
        /// </summary>
        [Fact]
        public void TooFewChipsForAChipsChannelOffersTheMissingChipsForDiamondsAndThenEntersTheRoom()
        {
            Account me = Me;
            MainPlayer player = Singleton<MainPlayer>.Instance;
            // Both levels are saved here and put back at the end.
            int level = player.RoleLevel, serverLevel;
            lock (TestServers.Host.Sync)
            {
                serverLevel = me.Level;
                me.Level = 3;
                me.Chips = 40;
            }
            player.RoleLevel = 3;
            player.ChipsNumber = 40;
            int diamond = me.Diamond;
            game.Click("HallUI/Friends/Button/Enter");
            game.RunUntil(() => game.State == "ChooseGameTypeState", 15);
            // each card is its own channel: the middle chips channel needs level 5, the primary one level 3
            game.Click("ChooseGameTypeUI/GameDiffculty/LevelPanel/Hard1");
            // The client refuses Hard1 by level at once, while Hard is allowed at level 3.
            Assert.Equal("该模式等级需要达到5级！", Hint);
            game.Click("ChooseGameTypeUI/GameDiffculty/LevelPanel/Hard");
            game.Run(0.5f);
            game.Click("ChooseGameTypeUI/GameDiffculty/LevelPanel/ChooseGametype/IndividualGame");
            RunUntil(() => game.IsOpen("MessageTwochooseUI"));
            Assert.Equal("[FF0000]今日免费赠送次数已用完[-]\n\n您还需要60彩豆才能在该频道游戏，是否花费6钻石购买？", game.Label("MessageTwochooseUI/Info"));
            // The state stays ChooseGameTypeState while the offer is open.
            Assert.Equal("ChooseGameTypeState", game.State);

            game.Click("MessageTwochooseUI/Confirm");
            game.RunUntil(() => game.State == "RoomState" && game.IsOpen("RoomUI"), 15);
            Assert.Equal(100u, me.Chips);
            Assert.Equal(diamond - 6, me.Diamond);
            Assert.Equal(100, player.ChipsNumber);
            // The server places the room in the primary chips channel.
            Assert.Equal(GameDifficulty.GD_CHIPS_PRIMARY, me.Room.Difficulty);

            // the confirmed offer's countdown is over: it cancels no dialog opened after it
            game.Click("RoomUI/Button/Card");
            game.Run(11);
            Assert.True(game.IsOpen("MessageTwochooseUI"));
            game.Click("MessageTwochooseUI/Cancel");

            game.Click("RoomUI/Back");
            game.RunUntil(() => game.State == "ChooseGameTypeState", 15);
            game.Click("ChooseGameTypeUI/Back1");
            game.RunUntil(() => game.State == "HallState", 15);
            Assert.True(game.IsOpen("HallUI"));
            // Puts the server and client levels back; chips and diamonds are left as this test
            // made them.
            lock (TestServers.Host.Sync) me.Level = serverLevel;
            player.RoleLevel = level;
        }

        /// <summary>The cell of a grid that shows entry index (0-based) of its list: four cells a row.</summary>
        static GameObject Cell(UIGrid grid, int index)
        {
            // Four cells per row: entry 5 is items2/item2, and entry 0 is items1/item1.
            return grid.transform.FindChild("items" + (index / 4 + 1) + "/item" + (index % 4 + 1)).gameObject;
        }

        /// <summary>
        /// Tries on two clothing items of one part, buys the second, wears it and saves. Along the
        /// way it checks the grid, the totals, a refused buy with too little gold, the server's
        /// wardrobe and gold, and the tidy order.
        /// </summary>
        [Fact]
        public void ShopItemsAreTriedOnOneAPartTotalledBoughtThenWornAndSaved()
        {
            UnityEngine.Host.Exceptions.Clear();
            Account me = Me;
            FashionModule fashion = Singleton<FashionModule>.Instance;
            MyChestModule chest = Singleton<MyChestModule>.Instance;
            game.Click("HallUI/Showcase/Button/Fashion");
            game.Run(1);
            game.Click("FashionUI/FashionUIPage/Closet/Toggle/Clothing");
            RunUntil(() => fashion.MyClothingAvatar.Count > 1);
            List<ShopAvatar> shelf = fashion.MyClothingAvatar;
            // the shelf also sells what the character was made with: the item bought is one not yet held
            int other = shelf.FindIndex(1, a => a.Part == shelf[0].Part && !me.Wardrobe.Exists(i => i.id == a.AvatarID));
            Assert.True(other > 0);

            // the shelf shows on the grid's cells: price and rental days of each item
            FashionUI ui = Singleton<UISystem>.Instance.FashionUI._ui;
            // Each grid cell's pay/Money label shows Price, and its Label shows _time followed by
            // the day mark.
            for (int i = 0; i < shelf.Count; i++)
            {
                Transform cell = Cell(ui.FashionClothingItemsGril, i).transform;
                Assert.Equal(shelf[i].Price.ToString(), cell.FindChild("pay/Money").GetComponent<UILabel>().text);
                Assert.Equal(shelf[i]._time + "天", cell.FindChild("Label").GetComponent<UILabel>().text);
            }

            // trying on a second item of the same part replaces the first in the list and the totals
            Cell(ui.FashionClothingItemsGril, 0).SendMessage("OnClick");
            // NeedBuyAvatar holds one item per part. Choosing the second replaces the first,
            // clears shelf[0].IsChoose and sets NeedGoldNumber to the second item's PayNO.
            Assert.Equal(new[] { shelf[0] }, fashion.NeedBuyAvatar.ToArray());
            Cell(ui.FashionClothingItemsGril, other).SendMessage("OnClick");
            Assert.Equal(new[] { shelf[other] }, fashion.NeedBuyAvatar.ToArray());
            Assert.False(shelf[0].IsChoose);
            Assert.Equal(shelf[other].PayNO, fashion.NeedGoldNumber);
            Assert.Equal(shelf[other].PayNO.ToString(), game.Label("FashionUI/FashionUIPage/Closet/NeedPay/Gold/Number"));

            // too little gold: the client refuses and offers the store
            MainPlayer player = Singleton<MainPlayer>.Instance;
            int gold = me.Gold;
            // One gold short of PayNO makes the client refuse; gold is restored after the message
            // box closes.
            player.GoldNumber = shelf[other].PayNO - 1;
            game.Click("FashionUI/FashionUIPage/Closet/Button/Buy");
            Assert.Equal("金币不足！", game.Label("MessageBoxUI/ItemObj/ItemInfo"));
            game.Click("MessageBoxUI/CloseBtn");
            player.GoldNumber = gold;

            // the shopping list, then buying it
            game.Click("FashionUI/FashionUIPage/Closet/Button/Buy");
            // The buy page counts one item and totals its PayNO.
            Assert.Equal("1件", game.Label("FashionUI/BuyAvatar/Total"));
            Assert.Equal(shelf[other].PayNO.ToString(), game.Label("FashionUI/BuyAvatar/form/Goldpay"));
            uint bought = (uint)shelf[other].AvatarID;
            game.Click("FashionUI/BuyAvatar/Button/Buy");
            // Waits for the bought item to appear in the chest list. It then checks that the
            // server took PayNO gold and added the item to the wardrobe, and that the client's
            // gold matches.
            RunUntil(() => chest.ChestAvatarsList.Exists(a => a.AvatarID == bought));
            Assert.Equal(gold - shelf[other].PayNO, me.Gold);
            Assert.Contains(me.Wardrobe, i => i.id == bought);
            Assert.Equal(me.Gold, Singleton<MainPlayer>.Instance.GoldNumber);
            Assert.True(Singleton<UISystem>.Instance.FashionUI._ui.BuySucceed.activeSelf);

            // to the wardrobe: wear the new item and save
            game.Click("FashionUI/BuySucceed/Button/ReturnChest");
            game.Run(0.5f);
            // The new item's cell in the chest grid is found from its index in ChestAvatarsList.
            int index = chest.ChestAvatarsList.FindIndex(a => a.AvatarID == bought);
            Cell(ui.FashionMyChestItemsGril, index).SendMessage("OnClick");
            game.Click("FashionUI/FashionUIPage/Closet/Button/Pay");
            RunUntil(() => Hint == "保存成功！");
            Assert.Equal("保存成功！", Hint);
            Item worn = me.Wardrobe.Find(i => i.id == bought);
            // Saving marks the worn item on the server with is_equipon = 1.
            Assert.Equal(1, worn.is_equipon);

            // tidying sorts the wardrobe by part, then by remaining time
            game.Click("FashionUI/FashionUIPage/Closet/Button/Neaten");
            List<MyChestAvatar> sorted = chest.ChestAvatarsList;
            // Only the part order is checked: each entry's Part is no smaller than the one before
            // it.
            for (int i = 1; i < sorted.Count; i++) Assert.True(sorted[i - 1].Part <= sorted[i].Part);
            Assert.Empty(UnityEngine.Host.Exceptions);

            game.Click("FashionUI/FashionUIPage/Back");
            game.Run(1);
            Assert.False(game.IsOpen("FashionUI"));
            Assert.True(game.IsOpen("HallUI"));
        }

        /// <summary>
        /// Gold is set to 20000 on both sides so two items can be paid for. One decorate item and
        /// one other item are bought together, and both reach the server's wardrobe.
        /// </summary>
        [Fact]
        public void TheDecorateAndOtherTabsListTryOnAndBuyTheirOwnParts()
        {
            Account me = Me;
            FashionModule fashion = Singleton<FashionModule>.Instance;
            lock (TestServers.Host.Sync) me.Gold = Singleton<MainPlayer>.Instance.GoldNumber = 20000;
            game.Click("HallUI/Showcase/Button/Fashion");
            game.Run(1);
            FashionUI ui = Singleton<UISystem>.Instance.FashionUI._ui;
            // decorate: hats, wings and glasses; the session's boy has more than a page of 16, the drag at its end brings the rest
            game.Click("FashionUI/FashionUIPage/Closet/Toggle/Decorate");
            RunUntil(() => fashion.MyDecorateAvatar.Count > 0);
            // Dragging to the list's end must load more, so the count goes past the first 16.
            Assert.True(game.Player.Drag(GameSession.Panel + "FashionUI/Items/FashionDecorateItems", true));
            RunUntil(() => fashion.MyDecorateAvatar.Count > 16);
            Assert.All(fashion.MyDecorateAvatar, a => Assert.Contains(a.Part, new[] { 11, 12, 15 }));
            Cell(ui.FashionDecorateItemsGril, 0).SendMessage("OnClick");
            // other: backgrounds and dice
            game.Click("FashionUI/FashionUIPage/Closet/Toggle/Other");
            RunUntil(() => fashion.MyOtherAvatar.Count > 0);
            Assert.All(fashion.MyOtherAvatar, a => Assert.Contains(a.Part, new[] { 13, 16 }));
            Assert.Equal(fashion.MyOtherAvatar[0].Price.ToString(), Cell(ui.FashionOtherItemsGril, 0).transform.FindChild("pay/Money").GetComponent<UILabel>().text);
            Cell(ui.FashionOtherItemsGril, 0).SendMessage("OnClick");

            // the clothing tab's cell of the same number, chosen and taken off again, leaves the list
            game.Click("FashionUI/FashionUIPage/Closet/Toggle/Clothing");
            RunUntil(() => fashion.MyClothingAvatar.Count > 0);
            // Clicking clothing cell 0 twice puts it on and takes it off again, so only the
            // decorate and other items stay in NeedBuyAvatar, in the order chosen.
            Cell(ui.FashionClothingItemsGril, 0).SendMessage("OnClick");
            Cell(ui.FashionClothingItemsGril, 0).SendMessage("OnClick");
            // both tried on, totalled and bought: they come to the wardrobe
            ShopAvatar[] picked = { fashion.MyDecorateAvatar[0], fashion.MyOtherAvatar[0] };
            Assert.Equal(picked, fashion.NeedBuyAvatar.ToArray());
            // The total is the sum of the two PayNO values, and the server's gold must drop from
            // 20000 by that amount.
            int price = picked[0].PayNO + picked[1].PayNO;
            Assert.Equal(price.ToString(), game.Label("FashionUI/FashionUIPage/Closet/NeedPay/Gold/Number"));
            game.Click("FashionUI/FashionUIPage/Closet/Button/Buy");
            Assert.Equal("2件", game.Label("FashionUI/BuyAvatar/Total"));
            game.Click("FashionUI/BuyAvatar/Button/Buy");
            RunUntil(() => Singleton<MyChestModule>.Instance.ChestAvatarsList.Exists(a => a.AvatarID == picked[1].AvatarID));
            Assert.Equal(20000 - price, me.Gold);
            Assert.All(picked, p => Assert.Contains(me.Wardrobe, i => i.id == p.AvatarID));

            // a second purchase in the same visit lists only the new choice
            game.Click("FashionUI/BuySucceed/Button/ContinueShopping");
            Cell(ui.FashionClothingItemsGril, 0).SendMessage("OnClick");
            game.Click("FashionUI/FashionUIPage/Closet/Button/Buy");
            game.Run(0.5f);
            // After ContinueShopping, the buy page shows one row for the new clothing choice, not
            // the two items bought before.
            Assert.Equal(1, ui.BuyList.transform.childCount);
            game.Click("FashionUI/BuyAvatar/Button/Close");
            game.Click("FashionUI/FashionUIPage/Back");
            game.Run(1);
            Assert.True(game.IsOpen("HallUI"));
        }
    }
}
