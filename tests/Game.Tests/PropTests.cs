/*
 * Drives the item-card screen through its buttons and checks each outcome in two places: the
 * client's MainPlayer state and labels, and the test server's Account record for the same player.
 * OnScreen wraps every test, opening the screen from the hall and returning there even on failure.
 * Draw, Shown and FirstUnequippedCard supply shared setup and readings. Tests that change server
 * fields such as Gold or Slots to force a refusal restore them before leaving, because the account
 * is shared by every test in the collection.
 */
using System.Collections.Generic;
using System.Linq;
using Servers;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The item-card screen (PropUI): open, draw, equip, strengthen, skill upgrade, slot unlock.</summary>
    [Collection("game")]
    public class PropTests
    {
        const string Root = "PropUI/PropUI/";
        /// <summary>
        /// Bag cells are addressed as Row{n}/item{m}, with four items per row.
        /// </summary>
        const string Bag = Root + "AllItems/UIStrech/Girl/";
        readonly GameSession game;

        public PropTests(GameSession game) { this.game = game; game.BackToHall(); }

        /// <summary>
        /// The server-side record of the logged-in player, looked up by the session's account key.
        /// </summary>
        Account Server { get { return TestServers.Host.Accounts.ByKey[game.Account]; } }

        /// <summary>
        /// The hall's item-card button. The player has been through the item and skill guides,
        /// as the server and the client both record, so the screen opens without the guide overlay.
        /// </summary>
        void Open()
        {
            // The client keeps its own copy of the guide progress, so both copies are set before
            // the button is pressed.
            Server.GuideSchedule[3] = GlobalConst.PROPMAXSTEP;
            Server.GuideSchedule[8] = 5;
            Singleton<MainPlayer>.Instance.Guide_schedule[3] = GlobalConst.PROPMAXSTEP;
            Singleton<MainPlayer>.Instance.Guide_schedule[8] = 5;
            Assert.True(game.Click("HallUI/Showcase/Button/Prop"));
            game.Run(1);
            Assert.True(game.IsOpen("PropUI"));
        }

        /// <summary>Back to the switch panel, and from there back to the hall.</summary>
        void Close()
        {
            // A dialog left open, for example by a body that failed midway, is dismissed before
            // the Back presses.
            if (game.IsOpen("MessageBoxUI")) game.Click("MessageBoxUI/CloseBtn");
            if (game.IsOpen("MessageTwochooseUI")) game.Click("MessageTwochooseUI/Cancel");
            game.Run(0.5f);
            // Each Back leaves one level, from a sub-panel to the switch panel and from there to
            // the hall. The bound of three keeps a stuck screen from looping, and the asserts
            // below then report it.
            for (int i = 0; i < 3 && game.IsOpen("PropUI"); i++)
            {
                game.Click(Root + "Back");
                game.Run(0.5f);
            }
            Assert.False(game.IsOpen("PropUI"));
            Assert.True(game.IsOpen("HallUI"));
        }

        /// <summary>Opens the screen, does the body and goes back to the hall, also when the body fails.</summary>
        void OnScreen(System.Action body)
        {
            Open();
            try
            {
                body();
            }
            finally
            {
                Close();
            }
        }

        /// <summary>From the switch panel, draws 5 cards with the first draw tile (5 for gold) and its confirm box, and goes back.</summary>
        void Draw()
        {
            // The confirm box shows a price, and after the free draw is used it charges gold, so a
            // player without gold gets no cards here.
            game.Click(Root + "SwitchPanel/GetCard");
            game.Run(1);
            game.Click(Root + "CardTypePanel/GetPropCardItem1");
            game.Run(0.5f);
            game.Click("MessageTwochooseUI/Confirm");
            game.Run(1);
            game.Click(Root + "Back");
            game.Run(0.5f);
        }

        /// <summary>What the bag cells show: the icon and level label of each filled cell, in order.</summary>
        List<string> Shown()
        {
            List<string> shown = new List<string>();
            // Rows are read until one is missing or inactive, so only the rows the screen filled
            // are counted.
            for (int line = 1; ; line++)
            {
                GameObject row = Host.Find(GameSession.Panel + Bag + "Row" + line);
                if (row == null || !row.activeSelf) return shown;
                for (int i = 1; i <= 4; i++)
                {
                    Transform cell = row.transform.FindChild("item" + i);
                    GameObject icon = cell.FindChild("propicon").gameObject;
                    // Empty cells keep their frame but hide the icon, so only cells with an active
                    // icon are listed.
                    if (icon.activeSelf)
                        shown.Add(icon.GetComponent<UISprite>().spriteName + " " + cell.FindChild("Lv").GetComponent<UILabel>().text);
                }
            }
        }

        /// <summary>
        /// Builds the same "sprite Lv.N" strings as Shown, in the server's card order. A card with
        /// sprite S at level 2 becomes "S Lv.2", matching a cell whose Lv label reads "Lv.2".
        /// </summary>
        static List<string> Held(Account a)
        {
            return a.Cards.Select(c => Boot.Instance.PropConfigData.GetPropData((int)c.id).spritename + " Lv." + c.level).ToList();
        }

        [Fact]
        public void TheHallOpensTheItemCardScreenShowingTheCardsThePlayerHolds()
        {
            // Exceptions logged by the host are counted first, so only errors raised during this
            // test fail it.
            int errors = Host.Exceptions.Count;
            OnScreen(() =>
            {
                Assert.True(Host.Find(GameSession.Panel + Root + "SwitchPanel").activeSelf);
                // A draw is made first if the player holds nothing, so the comparison below is not
                // between two empty lists.
                if (Server.Cards.Count == 0) Draw();
                game.Click(Root + "SwitchPanel/Prop");
                game.Run(1);
                Assert.NotEmpty(Server.Cards);
                Assert.Equal(Held(Server), Shown());
                Assert.Equal(errors, Host.Exceptions.Count);
            });
        }

        [Fact]
        public void DrawingFiveCardsAddsThemToTheBagAndChargesTheDrawPriceOnceTheFreeDrawIsUsed()
        {
            OnScreen(() =>
            {
                // After this draw the first tile has no free use left, so its label and cost show
                // the paid state checked below.
                Draw(); // uses up the free draw if it is still there
                game.Click(Root + "SwitchPanel/GetCard");
                game.Run(1);
                Assert.Equal("今天免费次数已用完", game.Label(Root + "CardTypePanel/GetPropCardItem1/StateNoFree/Label"));
                Assert.Equal("5000", game.Label(Root + "CardTypePanel/GetPropCardItem1/Cost/CostNumber"));

                // Gold, server cards and client bag are recorded before the paid draw so that only
                // its effect is measured.
                int gold = Server.Gold;
                int cards = Server.Cards.Count;
                int bag = Singleton<MainPlayer>.Instance.propsInBag.Count;
                game.Click(Root + "CardTypePanel/GetPropCardItem1");
                game.Run(0.5f);
                Assert.Equal("是否花费[ff0000]5000金币[-]抽取5抽", game.Label("MessageTwochooseUI/Info"));
                game.Click("MessageTwochooseUI/Confirm");
                game.Run(1);
                Assert.Equal(gold - 5000, Server.Gold);
                // the five drawn are shown; the cards among them (not the skill books) join the bag
                List<string> names = Enumerable.Range(1, 5).Select(i => game.Label(Root + "ShowGetCardsPanel/Show5Prop/item" + i + "/name")).ToList();
                Assert.DoesNotContain(null, names);
                // The server and client counts must grow by the same number of cards.
                Assert.Equal(Server.Cards.Count - cards, Singleton<MainPlayer>.Instance.propsInBag.Count - bag);
                // The rest of the five must be skill books, which stay out of the bag: if three
                // cards were added, exactly two names are skill books.
                Assert.Equal(5 - (Server.Cards.Count - cards), names.Count(n => n == "技能书"));

                // without the gold: the server refuses and the client says so, offering the shop
                Server.Gold = 100;
                cards = Server.Cards.Count;
                game.Click(Root + "ShowGetCardsPanel/Button_GetCard");
                game.Run(1);
                game.Click(Root + "CardTypePanel/GetPropCardItem1");
                game.Run(0.5f);
                game.Click("MessageTwochooseUI/Confirm");
                game.Run(1);
                Assert.True(game.IsOpen("MessageBoxUI"));
                Assert.Equal("金币不足！", game.Label("MessageBoxUI/ItemObj/ItemInfo"));
                Assert.Equal(cards, Server.Cards.Count);
                Assert.Equal(100, Server.Gold);
                game.Click("MessageBoxUI/CloseBtn");
                game.Run(0.5f);
                Assert.False(game.IsOpen("MessageBoxUI"));
                // The real gold is put back for later tests.
                Server.Gold = gold;
            });
        }

        [Fact]
        public void EachDrawTileAsksItsOwnPriceAndCountAndTheDiamondOneDrawsForDiamonds()
        {
            OnScreen(() =>
            {
                game.Click(Root + "SwitchPanel/GetCard");
                game.Run(1);
                // the six tiles in the order of the draw table: gold 5, gold 20, diamonds 5, diamonds 20, gold 1, diamonds 1
                for (int i = 1; i <= 6; i++)
                {
                    // Extract row i-1 belongs to tile i. Each row gives the draw type, free uses,
                    // price, currency and count.
                    Dictionary<string, string> row = TestServers.Host.Data.Extract[i - 1];
                    int used;
                    // A type missing from FreeDrawsUsed leaves used at 0, so all of its free uses
                    // count as still available.
                    Server.FreeDrawsUsed.TryGetValue(uint.Parse(row["type"]), out used);
                    // The price shown is "0" while free uses remain: with free_times 1 and used 0
                    // it is "0", and once used reaches 1 it is money_data.
                    string price = used < int.Parse(row["free_times"]) ? "0" : row["money_data"];
                    game.Click(Root + "CardTypePanel/GetPropCardItem" + i);
                    game.Run(0.5f);
                    // money_type "2" prices the draw in diamonds; any other value prices it in
                    // gold.
                    Assert.Equal("是否花费[ff0000]" + price + (row["money_type"] == "2" ? "钻石" : "金币") + "[-]抽取" + row["item_num"] + "抽", game.Label("MessageTwochooseUI/Info"));
                    // Cancel closes each box without drawing, so only tile six below spends
                    // anything.
                    game.Click("MessageTwochooseUI/Cancel");
                    game.Run(0.5f);
                }
                // A single draw may give a card or raise a count in Specials, so both are summed
                // to detect the one item it adds.
                int diamond = Server.Diamond, held = Server.Cards.Count + Server.Specials.Values.Sum();
                game.Click(Root + "CardTypePanel/GetPropCardItem6");
                game.Run(0.5f);
                game.Click("MessageTwochooseUI/Confirm");
                // The draw is finished once the one-card show panel names its item; the wait gives
                // up after a limit of 10.
                game.RunUntil(() => game.Label(Root + "ShowGetCardsPanel/Show1Prop/item1/name") != null, 10);
                // Row 5 is the sixth tile, so its money_data is the diamond price charged.
                Assert.Equal(diamond - int.Parse(TestServers.Host.Data.Extract[5]["money_data"]), Server.Diamond);
                Assert.Equal(held + 1, Server.Cards.Count + Server.Specials.Values.Sum());
            });
        }

        /// <summary>The card panel (a card drawn when none is held) and its first card not equipped, with that card's cell.</summary>
        Prop FirstUnequippedCard(out string cell)
        {
            if (Server.Cards.Count == 0) Draw();
            game.Click(Root + "SwitchPanel/Prop");
            game.Run(1);
            // The bag list is in cell order, four per row: index 5 maps to Row2/item2.
            int index = Singleton<MainPlayer>.Instance.propsInBag.FindIndex(p => !p.GetIsEquiped());
            cell = Bag + "Row" + (index / 4 + 1) + "/item" + (index % 4 + 1);
            return Singleton<MainPlayer>.Instance.propsInBag[index];
        }

        [Fact]
        public void EquippingAndUnequippingACardGoesThroughTheServerAndAFullBarIsRefused()
        {
            OnScreen(() =>
            {
                string cell;
                Prop prop = FirstUnequippedCard(out cell);
                // Equipped cards fill the bar from the left, so the newly equipped card lands in
                // slot equipped + 1.
                int equipped = Singleton<MainPlayer>.Instance.propsEquiped.Count;

                game.Click(cell);
                game.Run(0.5f);
                Assert.Equal(prop.GetItemName(), game.Label(Root + "Prop/ShowToEquip/name"));
                Assert.Equal("装配", game.Label(Root + "Prop/ShowToEquip/Button_Equip/Label"));
                game.Click(Root + "Prop/ShowToEquip/Button_Equip");
                game.Run(1);
                // is_equipon on the server's copy of the card shows whether the equip reached the
                // server.
                Assert.Equal(1, Server.Cards.Find(c => c.uuid == prop.uniqueID).is_equipon);
                Assert.Equal(equipped + 1, Singleton<MainPlayer>.Instance.propsEquiped.Count);
                string slot = Root + "Prop/Equippeditem/Equipments/item" + (equipped + 1);
                Assert.Equal("Lv." + prop.GetCurLevel(), game.Label(slot + "/Lv"));

                // the slot is picked, then "下阵" takes the card off
                game.Click(slot);
                game.Run(0.5f);
                game.Click(Root + "Prop/Equippeditem/Button/Upset");
                game.Run(1);
                Assert.Equal(0, Server.Cards.Find(c => c.uuid == prop.uniqueID).is_equipon);
                Assert.Equal(equipped, Singleton<MainPlayer>.Instance.propsEquiped.Count);

                // with every open slot taken the server answers 801 and the card stays off
                uint slots = Server.Slots;
                Server.Slots = (uint)equipped;
                game.Click(cell);
                game.Run(0.5f);
                game.Click(Root + "Prop/ShowToEquip/Button_Equip");
                game.Run(1);
                Assert.Equal("装备道具达到最大限制", game.Label("MessageBoxUI/Info"));
                Assert.Equal(0, Server.Cards.Find(c => c.uuid == prop.uniqueID).is_equipon);
                // The client's own flag must also stay off after the refusal.
                Assert.False(prop.GetIsEquiped());
                // The slot count is restored before the message box is closed, so later tests see
                // the real bar.
                Server.Slots = slots;
                game.Click("MessageBoxUI/CloseBtn");
                game.Run(0.5f);
            });
        }

        /// <summary>The hall's seven attributes, from its attribute page.</summary>
        int[] HallAttributes()
        {
            game.Click("HallUI/Showcase/InfoPage/Button");
            game.Run(0.5f);
            // Each of the seven attribute rows is read from its Number1 label, and the page is
            // closed again so the hall is left as it was found.
            int[] values = Enumerable.Range(1, 7).Select(k => int.Parse(game.Label("HallUI/Showcase/AttributePage/PropertyPanel/Property/item" + k + "/Number1"))).ToArray();
            game.Click("HallUI/Showcase/AttributePage/Button");
            game.Run(0.5f);
            return values;
        }

        /// <summary>A card equipped on the card screen adds the attributes it shows there to the hall's.</summary>
        [Fact]
        public void EquippingACardAddsTheAttributesItShowsToTheHalls()
        {
            // The hall values are read before the screen opens, and card is filled inside the
            // lambda so the sums can be checked after OnScreen returns.
            int[] before = HallAttributes(), card = null;
            OnScreen(() =>
            {
                string cell;
                Prop prop = FirstUnequippedCard(out cell);
                game.Click(cell);
                game.Run(0.5f);
                // Range(2, 7) reads Label2 to Label8, the card's seven attribute values in the
                // same order as the hall's item1 to item7.
                card = Enumerable.Range(2, 7).Select(k => int.Parse(game.Label(Root + "Prop/ShowToEquip/property/Label" + k + "/Label"))).ToArray();
                game.Click(Root + "Prop/ShowToEquip/Button_Equip");
                game.Run(1);
                Assert.Equal(1, Server.Cards.Find(c => c.uuid == prop.uniqueID).is_equipon);
            });
            // A card that adds nothing would pass the sum check trivially, so at least one value
            // must be nonzero.
            Assert.NotEqual(0, card.Sum());
            // The hall values must rise pairwise: a hall value of 100 and a card value of 12 must
            // read 112.
            Assert.Equal(before.Zip(card, (h, c) => h + c), HallAttributes());
        }

        [Fact]
        public void StrengtheningFeedsTheChosenCardsToTheMainCardForTheShownFee()
        {
            OnScreen(() =>
            {
                // Up to four draws are made until two unequipped cards exist, one to strengthen
                // and one to feed it.
                for (int i = 0; i < 4 && Singleton<MainPlayer>.Instance.propsInBag.Count(p => !p.GetIsEquiped()) < 2; i++) Draw();
                game.Click(Root + "SwitchPanel/Strengthen");
                game.Run(1);
                List<Prop> bag = Singleton<MainPlayer>.Instance.propsInBag;
                int main = bag.FindIndex(p => !p.GetIsEquiped());
                // The fed card is searched for after the main card's index, so the two are never
                // the same card.
                int vice = bag.FindIndex(main + 1, p => !p.GetIsEquiped());
                Prop mainProp = bag[main];
                Prop viceProp = bag[vice];
                // The first click picks the main card and the second picks the card fed to it,
                // using the same cell mapping as FirstUnequippedCard.
                game.Click(Bag + "Row" + (main / 4 + 1) + "/item" + (main % 4 + 1));
                game.Run(0.5f);
                Assert.Equal(mainProp.GetItemName(), game.Label(Root + "StrengthenPanel/PropUI/Equippeditem/item/name"));
                game.Click(Bag + "Row" + (vice / 4 + 1) + "/item" + (vice % 4 + 1));
                game.Run(0.5f);
                // The fee is the constant times the fed card's level, with level 0 counted as 1. A
                // level-3 card costs three times STRENGTHNEEDGOLD.
                int fee = GlobalConst.STRENGTHNEEDGOLD * Mathf.Max(1, viceProp.GetCurLevel());
                Assert.Equal(fee.ToString(), Singleton<UISystem>.Instance.PropUI._ui.Gold_Cost.text);

                int gold = Server.Gold;
                game.Click(Root + "StrengthenPanel/PropUI/Equippeditem/StrengthProp/Button_Strengthen");
                game.Run(2);
                Assert.Equal(gold - fee, Server.Gold);
                telnorix.proto.msg.Item card = Server.Cards.Find(c => c.uuid == mainProp.uniqueID);
                // The fed card must be gone from both the server's cards and the client's bag.
                Assert.DoesNotContain(Server.Cards, c => c.uuid == viceProp.uniqueID);
                Assert.DoesNotContain(viceProp, Singleton<MainPlayer>.Instance.propsInBag);
                // The client's level and experience for the main card must match the server's.
                Assert.Equal(card.level, mainProp.GetCurLevel());
                Assert.Equal(card.exp, mainProp.GetCurExp());
                // The main card must have gained something: either experience or a level above 1.
                Assert.True(card.exp > 0 || card.level > 1);
                // the panel is drawn again with no card chosen, ready for the next strengthen
                Assert.Equal("0", Singleton<UISystem>.Instance.PropUI._ui.Gold_Cost.text);
            });
        }

        [Fact]
        public void ASkillCannotBeRaisedAboveTheCardsLevel()
        {
            OnScreen(() =>
            {
                if (Server.Cards.Count == 0) Draw();
                game.Click(Root + "SwitchPanel/Strengthen");
                game.Run(1);
                List<Prop> bag = Singleton<MainPlayer>.Instance.propsInBag;
                // A level-1 card with at least one skill is needed. If the bag has none, the test
                // returns without checking anything.
                int main = bag.FindIndex(p => p.GetCurLevel() == 1 && p.Skillid.Count > 0);
                if (main < 0) return;
                game.Click(Bag + "Row" + (main / 4 + 1) + "/item" + (main % 4 + 1));
                game.Run(0.5f);
                // The first skill is selected and raising it is tried. At card level 1 the raise
                // must fail and show the failure box.
                game.Click(Root + "StrengthenPanel/PropUI/Equippeditem/Toggle/skillone");
                game.Run(0.5f);
                game.Click(Root + "StrengthenPanel/PropUI/Equippeditem/StrengthSkill/Strengthenskillpayandbtn/Strengthenskill");
                game.Run(1);
                Assert.True(game.IsOpen("MessageBoxUI"));
                Assert.Equal("技能升级失败", game.Label("MessageBoxUI/Title/Titlelb"));
                game.Click("MessageBoxUI/ConfirmBtn");
                game.Run(0.5f);
                Assert.False(game.IsOpen("MessageBoxUI"));
            });
        }

        [Fact]
        public void ALockedSlotAsksForDiamondsAndTooFewAreRefusedBeforeAskingTheServer()
        {
            OnScreen(() =>
            {
                game.Click(Root + "SwitchPanel/Prop");
                game.Run(1);
                uint slots = Server.Slots;
                // Open slots are numbered 1 to Slots, so the first locked slot is Slots + 1.
                string locked = Root + "Prop/Equippeditem/Equipments/item" + (slots + 1);
                Assert.Equal("lockprop", Host.Find(GameSession.Panel + locked + "/Quality").GetComponent<UISprite>().spriteName);
                game.Click(locked);
                game.Run(0.5f);
                Assert.Equal("是否花费[ff0000]1000钻石[-]解锁道具栏？", game.Label("MessageTwochooseUI/Info"));
                // The test needs a player with fewer diamonds than the unlock price, so the
                // confirm is refused.
                Assert.True(Singleton<MainPlayer>.Instance.DiamondNumber < GlobalConst.UNLOCKFIRSTPROPDIAMOND);
                game.Click("MessageTwochooseUI/Confirm");
                game.Run(1);
                Assert.Equal("钻石不足！", MonoSingleton<HintManager>.Instance.GetHintStr());
                // After the refusal the slot count must be unchanged on the server and on the
                // client.
                Assert.Equal(slots, Server.Slots);
                Assert.Equal(slots, Singleton<MainPlayer>.Instance.EquipPropMaxNumber);
            });
        }
    }
}
