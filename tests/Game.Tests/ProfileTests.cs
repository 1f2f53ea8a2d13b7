/*
 * Tests in the shared game collection that change this account's record on the test servers, sign
 * out and back in so the client loads the change, and check what the hall, the wardrobe, the world
 * board and the photo screens show. Each test takes a snapshot of what it changes, such as the
 * equipped cards or the worn wardrobe items, and puts it back in a finally block. It then signs in
 * again so the next test's client matches the server. Server-side changes are made under
 * TestServers.Host.Sync, and client-side values are read through the game's singletons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Servers;
using telnorix.proto.msg;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// My item cards and another player's profile seen from the hall, the head photo, and what the
    /// server tells a player at sign-in: a match still running, fashion items run out.
    /// </summary>
    [Collection("game")]
    public class ProfileTests
    {
        /// <summary>
        /// The session shared by the whole collection. Its tests run one after another on the same
        /// game and account, so anything a test leaves behind is seen by the next.
        /// </summary>
        readonly GameSession game;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts from the bare hall even
        /// after an earlier test stopped midway.
        /// </summary>
        public ProfileTests(GameSession game) { this.game = game; game.BackToHall(); }

        /// <summary>
        /// The servers' own record of the signed-in account, looked up by key on each use. The
        /// tests change it only inside TestServers.Host.Sync, because the servers answer from their
        /// own threads.
        /// </summary>
        Account Me { get { return TestServers.Host.Accounts.ByKey[game.Account]; } }

        /// <summary>
        /// The client's copy of the player. Comparing it with Me shows whether a server message has
        /// reached the client.
        /// </summary>
        MainPlayer Player { get { return Singleton<MainPlayer>.Instance; } }

        /// <summary>
        /// Waits in real time, with a 10-second default that is shorter than the session's 60.
        /// Callers that need longer, such as the hall after sign-in, pass their own limit.
        /// </summary>
        bool RunUntil(Func<bool> done, float seconds = 10)
        {
            return game.RunUntil(done, seconds);
        }

        /// <summary>Logs out from the settings and signs in again, as a user does, back to the hall.</summary>
        void SignInAgain()
        {
            // Log-out and sign-in is how the server-side changes reach the client. It stops after
            // the enter box, and BackInTheHall waits for the hall. Unlike BackToHall it closes no
            // notices, so a test can still see a screen shown at sign-in, such as EquipDueUI.
            game.Click("HallUI/Set");
            game.Run(1);
            game.Click("SystemSettingsUI/ChangeAccount");
            game.Run(0.5f);
            game.Click("MessageBoxUI/ConfirmBtn");
            Assert.True(RunUntil(() => game.State == "LogoState"));
            // Two seconds of game time for the logo screen to fill its bar before the enter box
            // answers.
            game.Run(2);
            game.Click("LogoUI/EnterBox");
        }

        void BackInTheHall()
        {
            // Both the screen and the state must be the hall's, within 30 s. The extra second lets
            // the hall's first replies arrive before a test reads labels.
            Assert.True(RunUntil(() => game.IsOpen("HallUI") && game.State == "HallState", 30));
            game.Run(1);
        }

        /// <summary>A card the server holds for me, equipped, with its item row's skills.</summary>
        Item Card(uint id, int level)
        {
            // The card is only added to the server's record by the caller. The client sees it
            // after the next sign-in. NewUuid keeps it apart from the cards already held.
            Item card = new Item();
            card.uuid = TestServers.Host.Accounts.NewUuid();
            card.id = id;
            card.level = level;
            card.is_equipon = 1;
            // Takes the item row's columns named skill…_id that are not "0", in key order, and
            // makes each one a level-1 skill with state 1. Keys sort as text, so skill1_id comes
            // before skill2_id.
            uint[] skills = TestServers.Host.Data.Items[(int)id].Where(c => c.Key.StartsWith("skill") && c.Key.EndsWith("_id") && c.Value != "0")
                .OrderBy(c => c.Key).Select(c => uint.Parse(c.Value)).ToArray();
            for (int i = 0; i < skills.Length; i++)
            {
                ItemSkill s = new ItemSkill();
                s.id = skills[i];
                s.level = 1;
                s.state = 1;
                card.skill_list.Add(s);
            }
            return card;
        }

        [Fact]
        public void MyEquippedCardsOpenInTheHallWithTheirSkillsAndBrowseRound()
        {
            // The level 2 card is expected in the first showcase slot ("Lv.2" on item1). The level
            // 1 card comes second.
            Item three = Card(10004, 2), one = Card(10001, 1);
            List<Item> worn;
            lock (TestServers.Host.Sync)
            {
                // Unwearing every card already worn leaves the two new cards as the only equipped
                // ones, which the count of 2 below needs. The list keeps them for the restore.
                worn = Me.Cards.FindAll(c => c.is_equipon == 1);
                foreach (Item c in worn) c.is_equipon = 0;
                Me.Cards.Add(three);
                Me.Cards.Add(one);
            }
            try
            {
                SignInAgain();
                BackInTheHall();
                Assert.Equal(2, Player.propsEquiped.Count);
                Assert.Equal("Lv.2", game.Label("HallUI/Showcase/InfoPage/Prop/item1/propicon/Lv"));

                game.Click("HallUI/Showcase/InfoPage/Prop/item1");
                game.Run(0.5f);
                Assert.Equal("逃脱大师", game.Label("HallUI/ShowToEquip/name"));
                Assert.Equal("Lv.2", game.Label("HallUI/ShowToEquip/LV"));
                Assert.True(Host.Find(GameSession.Panel + "HallUI/ShowToEquip/property") != null);
                Assert.True(Host.Find(GameSession.Panel + "HallUI/ShowToEquip/Toggle/skillthree") != null);
                // Choosing a skill tab replaces the property page with the skill description, so
                // the property node is gone.
                game.Click("HallUI/ShowToEquip/Toggle/skillone");
                Assert.Equal("Lv.1", game.Label("HallUI/ShowToEquip/StrengthSkill/Showskilldescribed/currentlvtonextlv/currentlv"));
                Assert.Equal("过路费减免2%", game.Label("HallUI/ShowToEquip/StrengthSkill/Showskilldescribed/currentlvtonextlv/currentlvproperty"));
                Assert.Null(Host.Find(GameSession.Panel + "HallUI/ShowToEquip/property"));
                game.Click("HallUI/ShowToEquip/Toggle/skillthree");
                Assert.Equal("好牌概率提升2%", game.Label("HallUI/ShowToEquip/StrengthSkill/Showskilldescribed/currentlvtonextlv/currentlvproperty"));

                // Right from the last wraps to the first; left from the first to the last, back on the property page.
                game.Click("HallUI/ShowToEquip/Right");
                // With two cards, Right from the level 2 card shows the level 1 card. That card's
                // row gives it no second skill toggle.
                Assert.Equal("Lv.1", game.Label("HallUI/ShowToEquip/LV"));
                Assert.True(Host.Find(GameSession.Panel + "HallUI/ShowToEquip/property") != null);
                Assert.Null(Host.Find(GameSession.Panel + "HallUI/ShowToEquip/Toggle/skilltwo"));
                game.Click("HallUI/ShowToEquip/Right");
                Assert.Equal("逃脱大师", game.Label("HallUI/ShowToEquip/name"));
                // Left from the first card wraps back to the second, the level 1 card.
                game.Click("HallUI/ShowToEquip/Left");
                Assert.Equal("Lv.1", game.Label("HallUI/ShowToEquip/LV"));

                // Closing the card view brings back the board list.
                game.Click("HallUI/ShowToEquip/Close");
                game.Run(0.5f);
                Assert.Null(Host.Find(GameSession.Panel + "HallUI/ShowToEquip"));
                Assert.True(Host.Find(GameSession.Panel + "HallUI/Items") != null);
            }
            finally
            {
                // The cards as they were, on the server and, signed in again, on the client.
                lock (TestServers.Host.Sync)
                {
                    // Removed by reference, the same objects added in the setup.
                    Me.Cards.Remove(three);
                    Me.Cards.Remove(one);
                    foreach (Item c in worn) c.is_equipon = 1;
                }
                // Signing in again loads the restored cards into the client.
                SignInAgain();
                BackInTheHall();
            }
        }

        /// <summary>
        /// The text of the hint currently held by HintManager. Tests poll it to tell when a reply
        /// has been handled.
        /// </summary>
        string Hint { get { return MonoSingleton<HintManager>.Instance.GetHintStr(); } }

        /// <summary>The wardrobe cell showing this entry of the chest list.</summary>
        GameObject ChestCell(int index)
        {
            // The chest grid has four cells per row. For example, index 5 gives row 5/4+1 = 2 and
            // cell 5%4+1 = 2, so the path is "items2/item2".
            return Singleton<UISystem>.Instance.FashionUI._ui.FashionMyChestItemsGril.transform.FindChild("items" + (index / 4 + 1) + "/item" + (index % 4 + 1)).gameObject;
        }

        void PushGold(int gold)
        {
            // Only the client's gold changes. The server's Me.Gold stays as it is, so the test can
            // later compare it with the price paid.
            UpdateGold g = new UpdateGold();
            g.gold = gold;
            lock (TestServers.Host.Sync)
            {
                Me.Plat.Send(MessageIDManager.UpdateGoldID, g);
            }
            // Waits until the client has handled the pushed amount, so the next click sees it.
            Assert.True(RunUntil(() => Player.GoldNumber == gold));
        }

        [Fact]
        public void AnItemRunOutIsToldAtSignInAndRenewedFromTheWardrobeForItsMallPrice()
        {
            // A rented mall item of my gender that ran out a minute ago, not worn.
            Item rented = new Item();
            lock (TestServers.Host.Sync)
            {
                // The first avatar row of this account's gender with Part "4" that the wardrobe
                // does not hold yet. The renewed copy can then be found by id with Single.
                KeyValuePair<int, Dictionary<string, string>> row = TestServers.Host.Data.AvatarRows
                    .First(r => r.Value["Gender"] == Me.Gender.ToString() && r.Value["Part"] == "4" && !Me.Wardrobe.Exists(w => w.id == r.Key));
                rented.uuid = TestServers.Host.Accounts.NewUuid();
                rented.id = (uint)row.Key;
                // Thirty days in seconds (2,592,000). The deadline one minute in the past makes
                // the item run out. is_equipon stays at its default, so the item is not worn.
                rented.dur_time = 30 * 24 * 3600;
                Me.Wardrobe.Add(rented);
                Me.Deadlines[rented.uuid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60;
            }
            SignInAgain();
            BackInTheHall();
            Assert.True(RunUntil(() => game.IsOpen("EquipDueUI")));
            Assert.Equal("您有1件装扮已过期！", game.Label("EquipDueUI/InfoText"));
            // The client shows no time left on the run-out item.
            Assert.Equal(0, Player.MyAvtar.Find(i => i.uuid == rented.uuid).remain_time);
            Assert.Equal(1, Singleton<FashionModule>.Instance.OutDateCount);
            avatarPriceInfo told = Singleton<FashionModule>.Instance.OutDataAvatarPrices[rented.id];
            Assert.Equal(1u, told.type);
            // The renewal price is the mall money times the discount percent, cut to an int. For
            // example, 1000 at 85 gives 850.
            int price = (int)(told.money * told.discount / 100);

            // "去商店": the wardrobe, where the run-out item asks to be renewed.
            game.Click("EquipDueUI/GotoStoreBtn");
            game.Run(1);
            Assert.False(game.IsOpen("EquipDueUI"));
            Assert.False(game.IsOpen("HallUI"));
            Assert.True(game.IsOpen("FashionUI"));
            MyChestModule chest = Singleton<MyChestModule>.Instance;
            // The cell's OnClick handler is called on the object itself, found through the rented
            // uuid's place in the chest list.
            GameObject cell = ChestCell(chest.ChestAvatarsList.FindIndex(a => a.Uuid == rented.uuid));
            cell.SendMessage("OnClick");
            game.Run(0.5f);
            string ask = string.Format("是否花费{0}金币续费时装？", price);
            Assert.Equal(ask, game.Label("MessageTwochooseUI/Info"));

            // Too little gold: the client refuses and asks nothing of the server.
            int gold = Me.Gold;
            // One gold short of the price. The last assertion of this block shows the wardrobe
            // still holding the item, so the server was not asked. PushGold(gold) then gives the
            // client the server's amount back.
            PushGold(price - 1);
            game.Click("MessageTwochooseUI/Confirm");
            game.Run(1);
            Assert.Equal("金币不足！", Hint);
            Assert.Contains(Me.Wardrobe, i => i.uuid == rented.uuid);
            PushGold(gold);

            // Renewed: a new item of the same avatar, rented for 30 days, for the mall price.
            cell.SendMessage("OnClick");
            game.Run(0.5f);
            game.Click("MessageTwochooseUI/Confirm");
            Assert.True(RunUntil(() => Hint == "续费成功"));
            Assert.DoesNotContain(Me.Wardrobe, i => i.uuid == rented.uuid);
            // Renewal makes a new item with a new uuid but the same avatar id. The check above
            // shows the old uuid is gone.
            Item renewed = Me.Wardrobe.Single(i => i.id == rented.id);
            // The deadline must be 30 days ahead, minus at most 60 seconds for the time between
            // the server setting it and this check.
            Assert.InRange(Me.Deadlines[renewed.uuid] - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), 30 * 24 * 3600 - 60, 30 * 24 * 3600);
            Assert.Equal(gold - price, Me.Gold);
            Assert.True(RunUntil(() => Player.GoldNumber == Me.Gold));
            MyChestAvatar shown = chest.ChestAvatarsList.Single(a => a.AvatarID == rented.id);
            Assert.Equal(renewed.uuid, shown.Uuid);
            // 720 hours, the 30 days as the chest shows them.
            Assert.Equal(30 * 24, shown.SurplusTime);
            Assert.Equal(0, Singleton<FashionModule>.Instance.OutDateCount);

            game.Click("FashionUI/FashionUIPage/Back");
            game.Run(1);
            Assert.False(game.IsOpen("FashionUI"));
            Assert.True(game.IsOpen("HallUI"));
        }

        /// <summary>An avatar of my gender not held, with this attribute, rented to me for a day.</summary>
        Item RentedWith(string attribute)
        {
            Item item = new Item();
            item.id = (uint)TestServers.Host.Data.AvatarRows.First(r => GameData.Int(r.Value, "Gender") == Me.Gender
                && GameData.Int(r.Value, attribute) > 0 && !Me.Wardrobe.Exists(w => w.id == r.Key)).Key;
            item.uuid = TestServers.Host.Accounts.NewUuid();
            item.dur_time = 24 * 3600;
            Me.Wardrobe.Add(item);
            Me.Deadlines[item.uuid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + item.dur_time;
            return item;
        }

        /// <summary>
        /// A whole-number column of the item's avatar row, such as Part or build_discount.
        /// </summary>
        int Att(Item item, string attribute) { return GameData.Int(TestServers.Host.Data.AvatarRows[(int)item.id], attribute); }

        [Fact]
        public void ASavedOutfitShowsItsAttributesAtOnceAndAWornItemRunOutNoLongerCounts()
        {
            // Worn: a rented hair that adds honour; held, not worn: a body that gives a build discount.
            Item hair, body;
            List<Item> worn;
            lock (TestServers.Host.Sync)
            {
                // The snapshot that the finally block restores, item for item.
                worn = Me.Wardrobe.FindAll(i => i.is_equipon == 1);
                hair = RentedWith("increase_honor");
                body = RentedWith("build_discount");
                // The hair becomes the only worn item of its part, so its honour is counted in the
                // totals read below.
                foreach (Item i in worn) if (Att(i, "Part") == Att(hair, "Part")) i.is_equipon = 0;
                hair.is_equipon = 1;
            }
            try
            {
                SignInAgain();
                BackInTheHall();
                game.Click("HallUI/Showcase/Button/Fashion");
                game.Run(1);
                // The property sheet's honour and build-discount totals, read before anything
                // changes.
                string honourLabel = "FashionUI/FashionUIPage/PropertySheet/item7/Number1", buildLabel = "FashionUI/FashionUIPage/PropertySheet/item4/Number1";
                int honour = int.Parse(game.Label(honourLabel)), build = int.Parse(game.Label(buildLabel));
                int oldBody;
                lock (TestServers.Host.Sync)
                {
                    // The build discount that the worn items of the body's part give now. Wearing
                    // the body replaces them. For example, a total of 10, an old body of 3 and a
                    // new body of 5 should show 12.
                    oldBody = Me.Wardrobe.Where(i => i.is_equipon == 1 && Att(i, "Part") == Att(body, "Part")).Sum(i => Att(i, "build_discount"));
                    // the hair's rental runs out while I play
                    Me.Deadlines[hair.uuid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 1;
                }

                MyChestModule chest = Singleton<MyChestModule>.Instance;
                ChestCell(chest.ChestAvatarsList.FindIndex(a => a.Uuid == body.uuid)).SendMessage("OnClick");
                // Saving the outfit sends it to the server. The assertions after the save show the
                // run-out hair no longer counted in the honour total.
                game.Click("FashionUI/FashionUIPage/Closet/Button/Pay");
                Assert.True(RunUntil(() => Hint == "保存成功！"));
                Assert.Equal(1, body.is_equipon);
                // Polled, since the totals change only when the save's reply arrives.
                Assert.True(RunUntil(() => game.Label(buildLabel) == (build - oldBody + Att(body, "build_discount")).ToString()));
                Assert.Equal((honour - Att(hair, "increase_honor")).ToString(), game.Label(honourLabel));

                game.Click("FashionUI/FashionUIPage/Back");
                game.Run(1);
                Assert.True(game.IsOpen("HallUI"));
            }
            finally
            {
                lock (TestServers.Host.Sync)
                {
                    Me.Wardrobe.Remove(hair);
                    Me.Wardrobe.Remove(body);
                    // Exactly the items worn before the test are worn again.
                    foreach (Item i in Me.Wardrobe) i.is_equipon = worn.Contains(i) ? 1 : 0;
                }
                // BackToHall leaves any screen still open after a failed step. SignInAgain then
                // makes the client load the restored wardrobe.
                game.BackToHall();
                SignInAgain();
                BackInTheHall();
            }
        }

        [Fact]
        public void AWornItemRunOutAtSignInGivesItsPartTheDefaultBack()
        {
            // Worn: a rented hair that ran out a minute ago; held for good: my gender's default hair.
            uint def = (uint)(Me.Gender == GlobalConst.GENDER_MALE ? GlobalConst.DEFAULT_MALEHAIR : GlobalConst.DEFAULT_FEMALEHAIR);
            int part = GameData.Int(TestServers.Host.Data.AvatarRows[(int)def], "Part");
            Item hair = new Item();
            List<Item> worn;
            lock (TestServers.Host.Sync)
            {
                worn = Me.Wardrobe.FindAll(i => i.is_equipon == 1);
                foreach (Item i in worn) if (Att(i, "Part") == part) i.is_equipon = 0;
                hair.uuid = TestServers.Host.Accounts.NewUuid();
                // Any other avatar row of the same part, with no gender check. It is worn, rented
                // for one hour, and ran out a minute ago.
                hair.id = (uint)TestServers.Host.Data.AvatarRows.First(r => GameData.Int(r.Value, "Part") == part && r.Key != def).Key;
                hair.dur_time = 3600;
                hair.is_equipon = 1;
                Me.Wardrobe.Add(hair);
                Me.Deadlines[hair.uuid] = DateTimeOffset.UtcNow.ToUnixTimeSeconds() - 60;
            }
            try
            {
                SignInAgain();
                BackInTheHall();
                Assert.True(RunUntil(() => game.IsOpen("EquipDueUI")));
                // After sign-in, the client's worn list holds the default hair for that part.
                Assert.True(RunUntil(() => Singleton<MyChestModule>.Instance.EquipOnList.Exists(a => a.AvatarID == def)));
            }
            finally
            {
                lock (TestServers.Host.Sync)
                {
                    Me.Wardrobe.Remove(hair);
                    foreach (Item i in Me.Wardrobe) i.is_equipon = worn.Contains(i) ? 1 : 0;
                }
                game.BackToHall();
                SignInAgain();
                BackInTheHall();
            }
        }

        /// <summary>The rows (paths under the panel) of a board whose name label reads this name.</summary>
        List<string> Rows(string board, string name)
        {
            // For example, a name label at Panel + "HallUI/Items/WorldItems/x/mNameLB" gives the
            // row path "HallUI/Items/WorldItems/x", without the panel prefix or the label's
            // suffix.
            return game.Player.Labels()
                .Where(l => l.Key.StartsWith(GameSession.Panel + board + "/") && l.Key.EndsWith("/mNameLB") && l.Value == name)
                .Select(l => l.Key.Substring(GameSession.Panel.Length, l.Key.Length - GameSession.Panel.Length - "/mNameLB".Length))
                .ToList();
        }

        [Fact]
        public void ARowOfTheWorldBoardOpensThatPlayersProfileAndTheirPhotoEnlarged()
        {
            Account other;
            lock (TestServers.Host.Sync)
            {
                // A second account with its own key, built on the server only. Created is set so
                // it counts as a made player. Gender 0 matches the woman's default photo checked
                // below.
                other = TestServers.Host.Accounts.Create(game.Account + "-" + Guid.NewGuid().ToString("N").Substring(0, 6), "pw");
                other.Created = true;
                other.Name = TestServers.Host.Accounts.RandomName();
                other.Gender = 0;
                other.Level = 7;
                other.Signature = "hello " + other.Name;
                // Card sets is_equipon, so this level 3 card is the one her profile shows in its
                // first item slot.
                other.Cards.Add(Card(10003, 3));
                // first on the world board by honour or by charm
                other.Honour = other.Charm = TestServers.Host.Accounts.ById.Values.Max(a => Math.Max(a.Honour, a.Charm)) + 1000;
            }
            // The sign-in notice, when still open, drops the profile reply: closed by its own background.
            game.Run(1);
            if (game.IsOpen("NoticeUI"))
            {
                game.Click("NoticeUI/BackGroundBox");
                game.Run(0.5f);
            }
            // The world board afresh (a rank tab does nothing when its board is already shown).
            game.Click("HallUI/Friends/Toggle/Friend");
            game.Run(0.5f);
            game.Click("HallUI/Friends/Toggle/World");
            // Exactly one row with her random name, so clicking it opens her profile and no other.
            Assert.True(RunUntil(() => Rows("HallUI/Items/WorldItems", other.Name).Count == 1));
            string row = Rows("HallUI/Items/WorldItems", other.Name).Single();

            game.Click(row);
            string details = "HallUI/HallFriendDetailsUI(Clone)/HallFriendDetails/";
            bool shown = RunUntil(() => game.Label(details + "InfoPage/message/Name") == other.Name);
            Assert.True(shown);
            Assert.Equal(other.Id.ToString(), game.Label(details + "InfoPage/ID/ID"));
            Assert.Equal("Lv.7", game.Label(details + "InfoPage/message/Level/Lv"));
            Assert.Equal(other.Signature, game.Label(details + "InfoPage/state"));
            Assert.Equal("Lv.3", game.Label(details + "InfoPage/Prop/item1/propicon/Lv"));
            // While her profile is open, my own info page is not shown.
            Assert.Null(Host.Find(GameSession.Panel + "HallUI/Showcase/InfoPage"));

            // The row's photo (the default picture of her gender: she has none), once shown, enlarged; its background closes it.
            Assert.True(RunUntil(() => Host.Find(GameSession.Panel + row).GetComponent<RankItem>().mHeadTex.mainTexture != null));
            game.Click(row + "/mHeadTexBG");
            game.Run(0.5f);
            Assert.True(game.IsOpen("HeadPortraitsUI"));
            // The enlarged texture must be the same object as the default woman's picture.
            Assert.Same(MonoSingleton<UpLoadFileManager>.Instance.mWomanPic, Singleton<UISystem>.Instance.HeadPortraitsUI._ui.HeadTexUITexture.mainTexture);
            game.Click("HeadPortraitsUI/BG");
            game.Run(0.5f);
            Assert.False(game.IsOpen("HeadPortraitsUI"));

            // On the friend board, my own row closes the profile: my info page is back.
            game.Click("HallUI/Friends/Toggle/Friend");
            game.Run(0.5f);
            Assert.True(game.Click("HallUI/Friends/MySelf"));
            game.Run(0.5f);
            // The profile's name label is no longer active once my own row is clicked.
            Assert.Null(game.Label(details + "InfoPage/message/Name"));
            Assert.Equal(Me.Name, game.Label("HallUI/Showcase/InfoPage/message/Name"));
        }

        [Fact]
        public void APictureCutInTheGalleryIsUploadedAndBecomesMyHeadPhoto()
        {
            // A 12x9 PNG picked in the gallery and cropped.
            byte[] png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A, 0, 0, 0, 13, 0x49, 0x48, 0x44, 0x52, 0, 0, 0, 12, 0, 0, 0, 9, 8, 6, 0, 0, 0, 0x3A, 0x99, 0x7C, 0x2B };
            // A file name unique to this run in the temp folder, deleted in the finally block.
            string picture = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "pick-" + Guid.NewGuid().ToString("N") + ".png");
            System.IO.File.WriteAllBytes(picture, png);
            // the client names the photo by the MD5 of the file it saved, as CommonFunction.GetFileMD5 writes it
            string md5 = BitConverter.ToString(System.Security.Cryptography.MD5.HashData(png));
            // The file handed back by the gallery pick when the icon is clicked. It is set back to
            // null in the finally block.
            AndroidSDK.Picture = picture;
            try
            {
                game.Click("HallUI/Set");
                game.Run(1);
                game.Click("SystemSettingsUI/PersonalInfo");
                game.Run(0.5f);
                Assert.True(game.IsOpen("PersonalInfoSettingUI"));
                // as a user looks at the screen before picking a picture in the gallery, the photo requests of the hall
                // and of this screen's opening are answered first (a late one would show the default photo over the new one)
                game.Player.Run(2, true);
                game.Click("PersonalInfoSettingUI/Icon/IconTex");
                // The server's record takes the new photo's name once the upload has been handled.
                // That name is the MD5 as BitConverter writes it, two uppercase hex digits per
                // byte joined by hyphens.
                Assert.True(RunUntil(() => Me.Icon == md5));
                Assert.Equal(md5, Player.Icon);
                Texture shown = Host.Find(GameSession.Panel + "PersonalInfoSettingUI/Icon/IconTex").GetComponent<UITexture>().mainTexture;
                // The texture shown has the file's own size, 12 by 9.
                Assert.Equal(12, shown.width);
                Assert.Equal(9, shown.height);
                Assert.Equal(12, Singleton<UISystem>.Instance.HallUI._ui.IconUITexture.mainTexture.width);

                // The servers keep the upload where other players' clients download it.
                using (System.Net.Http.HttpClient http = new System.Net.Http.HttpClient())
                {
                    // The upload's folder is the id modulo 1000 plus 1. For example, id 123456
                    // gives ".../upload/457/123456.png".
                    byte[] kept = http.GetByteArrayAsync(string.Format("http://127.0.0.1:{0}/uploadFile/upload/{1}/{2}.png", TestServers.Host.HttpPort, Me.Id % 1000 + 1, Me.Id)).Result;
                    Assert.Equal(png, kept);
                }

                game.Click("PersonalInfoSettingUI/Tite/CloseBtn");
                game.Run(0.5f);
                game.Click("SystemSettingsUI/Tite/CloseBtn");
                game.Run(0.5f);
                Assert.False(game.IsOpen("SystemSettingsUI"));
            }
            finally
            {
                // The picture path and the temp file are cleared even when an assertion fails.
                AndroidSDK.Picture = null;
                System.IO.File.Delete(picture);
            }
        }
    }
}
