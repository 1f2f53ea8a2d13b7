/*
 * Drives the game client's mailbox through its UI against the in-process server host, checking
 * that mail placed in my server-side mailbox shows up tab by tab and can be read, claimed, replied
 * to, accepted or deleted, with each action changing the server account. Helpers seed accounts and
 * mail under TestServers.Host.Sync, open the mailbox from the hall's friend board, switch tabs and
 * tap rows. Every test clears my mailbox first and ends back at HallUI, because the tests share
 * the one GameSession of the "game" collection. The flower and stamina tests add a fresh friend
 * through the friend screen.
 */
using System.Collections.Generic;
using System.Linq;
using Servers;
using telnorix.proto.msg;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The mailbox (NewEmailUI, as GlobalConst.UseNewEmailUI selects) with mail other players sent.</summary>
    [Collection("game")]
    public class MailTests
    {
        /// <summary>
        /// The prefix under which the tab toggles, the row list, the detail pages and the buttons
        /// live; game.Click and game.Label take these paths.
        /// </summary>
        const string Box = "NewEmailUI/TaskAndMail/";
        readonly GameSession game;

        /// <summary>
        /// xUnit builds a new instance per test, so returning to the hall here gives each test the
        /// same starting screen whatever the last one left open.
        /// </summary>
        public MailTests(GameSession game) { this.game = game; game.BackToHall(); }

        /// <summary>
        /// Looked up again on every access, so assertions read the server account's current values
        /// rather than an earlier copy.
        /// </summary>
        Account Me { get { return TestServers.Host.Accounts.ByKey[game.Account]; } }

        /// <summary>Another player, made in the servers stand-in's state.</summary>
        Account Sender(string name)
        {
            // Find-or-create under the host lock, so repeated calls with one name give the same
            // account across tests; any setup that adds friends must therefore check before
            // adding.
            lock (TestServers.Host.Sync)
            {
                Account a = TestServers.Host.Accounts.FindByName(name);
                if (a == null)
                {
                    // Prefixing the key with my session's account keeps it apart from other keys;
                    // only Name is what the client shows.
                    a = TestServers.Host.Accounts.Create(game.Account + name, "pw");
                    a.Created = true;
                    a.Name = name;
                }
                return a;
            }
        }

        /// <summary>A mail in my server-side mailbox, as the server holds a mail that was sent to me.</summary>
        MailEntry Receive(Account from, MailType.Type type, uint stuff, string body = "")
        {
            // The entry only goes into the server's list; the client sees it once it fetches the
            // mailbox, which is why tests call this before Open.
            lock (TestServers.Host.Sync)
            {
                MailEntry m = new MailEntry();
                m.Id = TestServers.Host.Accounts.NewUuid();
                // A null sender makes a system mail with sender id 0 and a fixed sender name. A
                // flower mail dereferences the sender, so it needs one.
                m.SenderId = from == null ? 0 : from.Id;
                m.SenderName = from == null ? "系统" : from.Name;
                m.Type = type;
                m.Body = body;
                m.Stuff = stuff;
                // A flower mail also carries a thread whose first record is the sender's message
                // and flower count; a reply appends to this same thread object, which the flower
                // test uses to find the reply.
                if (type == MailType.Type.FLOWER_MAIL)
                {
                    m.Thread = new MailThread();
                    m.Thread.FlowerSender = from.Id;
                    m.Thread.Flowers = stuff;
                    ChatRecord r = new ChatRecord();
                    r.acc_id = from.Id;
                    r.charname = from.Name;
                    r.chat_info = body;
                    r.stuff_count = (int)stuff;
                    m.Thread.Records.Add(r);
                }
                // Appended at the end, so mails come in the order Receive was called; the delete
                // test expects its rows in that order.
                Me.Mail.Add(m);
                return m;
            }
        }

        void Clear()
        {
            // Only my own mailbox is emptied. Senders keep their mail from earlier tests, so tests
            // pick out sent mail by type or by thread, not by count.
            lock (TestServers.Host.Sync) Me.Mail.Clear();
        }

        static NewEmailUIControl Mailbox { get { return Singleton<UISystem>.Instance.EmailUI; } }

        /// <summary>
        /// Each row object's EmailUIItem gives the MailInfo it shows; the order is EmailListObj's
        /// order.
        /// </summary>
        List<MailInfo> Rows { get { return Mailbox.EmailListObj.Select(o => o.GetComponent<EmailUIItem>().mEmailData).ToList(); } }

        GameObject Row(ulong id)
        {
            GameObject row = Mailbox.EmailListObj.FirstOrDefault(o => o.GetComponent<EmailUIItem>().mEmailData.mail_id == id);
            // On a miss, the message lists the row ids, mailKind, the system-mail id count, the
            // open UIs, any message box text, the server's mail ids and types, and host
            // exceptions, so a missing client row can be told apart from a mail the server never
            // had.
            Assert.True(row != null, "no row for mail " + id + "; rows " + string.Join(",", Rows.Select(r => r.mail_id)) + " kind " + Mailbox.mailKind + " sys " + Singleton<TaskAndMailMoudle>.Instance.SystemMailInfoIdList.Count + " open " + string.Join(" ", Singleton<UISystem>.Instance.OpeningUI) + " box " + string.Join("/", game.Player.Labels().Where(l => l.Key.Contains("MessageBoxUI")).Select(l => l.Value)) + " server " + string.Join(",", Me.Mail.Select(m => m.Id + ":" + m.Type)) + "; " + string.Join("\n", Host.Exceptions));
            return row;
        }

        void Open()
        {
            // my row's gift button answers once the friend board has come; till then a user taps again
            game.Click("HallUI/Friends/Toggle/Friend");
            // My row's gift button is clicked again until a click succeeds and the mailbox is
            // open, within the limit of 10. The second after that lets the server's list reply
            // fill the rows.
            Assert.True(game.RunUntil(() => game.Click("HallUI/Friends/MySelf/mGiftBtn") && game.IsOpen("NewEmailUI"), 10));
            game.Run(1);
        }

        void Tab(string tab)
        {
            // The one-second run gives the tab's list request time to be answered before rows are
            // read.
            game.Click(Box + "Toggle/" + tab);
            game.Run(1);
        }

        void Close()
        {
            // Close also checks that HallUI is showing, which the next test's constructor and Open
            // depend on.
            game.Click(Box + "MyEmail/CloseButton");
            game.Run(0.5f);
            Assert.False(game.IsOpen("NewEmailUI"));
            Assert.True(game.IsOpen("HallUI"));
        }

        /// <summary>
        /// Sends OnClick straight to an object, for controls reached through components, such as a
        /// row or its buttons, rather than by path.
        /// </summary>
        static void Tap(GameObject go) { go.SendMessage("OnClick"); }

        [Fact]
        public void TheMailboxShowsTheMailTheServerSentTabByTabAndLoadsTheNextPageOnDrag()
        {
            Clear();
            Account pal = Sender("Lanmei");
            MailEntry flower = Receive(pal, MailType.Type.FLOWER_MAIL, 2, "你好");
            // Twelve system mails are more than one page of 10, so the system tab needs a second
            // page.
            for (int i = 0; i < 12; i++) Receive(null, MailType.Type.SYSTEM_GOLD_MAIL, 10, "奖励" + i);

            // the chat tab opens first; the rows come from the server's reply (registered by TaskAndMailMoudle)
            Open();
            Assert.Equal(new[] { flower.Id }, Rows.Select(r => r.mail_id));
            Assert.Equal("Lanmei", Rows[0].sender_info.charname);
            // The chat tab's badge counts the one flower mail.
            Assert.Equal("1", game.Label(Box + "Toggle/Mail/Notice/Amount"));

            // the system tab: a page of 10, then dragging to the end loads the remaining 2
            Tab("SystemMail");
            Assert.Equal(10, Rows.Count);
            Assert.All(Rows, r => Assert.Equal(MailType.Type.SYSTEM_GOLD_MAIL, r.type));
            Assert.True(game.Player.Drag(GameSession.Panel + Box + "Items/EmailItems", true));
            game.Run(1);
            Assert.Equal(12, Rows.Count);
            // Twelve distinct ids show the drag appended the two remaining mails instead of
            // repeating the first page.
            Assert.Equal(12, Rows.Select(r => r.mail_id).Distinct().Count());
            // The system tab's badge counts all 12 mails, not only the 10 on the first page.
            Assert.Equal("12", game.Label(Box + "Toggle/SystemMail/Notice/Amount"));

            // an empty tab shows no rows
            Tab("GetHP");
            Assert.Empty(Rows);
            Close();
        }

        [Fact]
        public void ReadingASystemMailGivesItsGoldAndAnHpMailItsStamina()
        {
            Clear();
            MailEntry gold = Receive(null, MailType.Type.SYSTEM_GOLD_MAIL, 300, "活动奖励");
            MailEntry hp = Receive(Sender("Lanmei"), MailType.Type.HP_MAIL, 1);
            // Balances are taken before opening, so the later deltas measure only the claims.
            int goldBefore = Me.Gold, hpBefore = Me.Hp;
            Open();

            Tab("SystemMail");
            Tap(Row(gold.Id));
            game.Run(0.5f);
            Assert.Equal("活动奖励", game.Label(Box + "SystemMailDetails/DescLabel"));
            game.Click(Box + "SystemMailDetails/GetAwardButton");
            game.Run(1);
            Assert.Equal(goldBefore + 300, Me.Gold);
            // Gold is checked on the server account and on the client's MainPlayer, so the claim
            // has to update both.
            Assert.Equal(goldBefore + 300, Singleton<MainPlayer>.Instance.GoldNumber);
            Assert.Empty(Rows);
            // Claiming also removes the mail from the server, not just the row.
            Assert.DoesNotContain(Me.Mail, m => m.Id == gold.Id);
            Assert.Equal("获得奖励", game.Label(Box + "GetRewardsPage/TaskDesc"));
            game.Click(Box + "GetRewardsPage/EnterButton");

            Tab("GetHP");
            // An HP mail is claimed through its row's HPMsg control, with no detail page.
            Tap(Row(hp.Id).GetComponent<EmailUIItem>().HPMsg);
            game.Run(1);
            Assert.Equal(hpBefore + 1, Me.Hp);
            Assert.Empty(Rows);
            game.Click(Box + "GetRewardsPage/EnterButton");
            Close();
        }

        [Fact]
        public void AFlowerMailOpensTheConversationAndAReplyGoesBackToTheSender()
        {
            Clear();
            Account pal = Sender("Lanmei");
            MailEntry flower = Receive(pal, MailType.Type.FLOWER_MAIL, 5, "送你花");
            Open();

            Tap(Row(flower.Id));
            game.Run(1);
            Assert.Equal("收到鲜花5朵", MonoSingleton<HintManager>.Instance.GetHintStr());
            Assert.Equal("Lanmei", game.Label(Box + "ReadFlowerMail/MailNameLabel"));
            Assert.Equal("x5", game.Label(Box + "ReadFlowerMail/ToggleItems/FlowerIcon/Num"));
            Assert.Equal("收到礼物", game.Label(Box + "ReadFlowerMail/ToggleItems/FlowerIcon/Label"));
            // The test expects reading to leave the server mail's Status at 0.
            Assert.Equal(0u, flower.Status);

            // the body must be 1 to 52 characters
            game.Click(Box + "ReadFlowerMail/SendMsgEnter");
            Assert.Equal("邮件不能为空！", MonoSingleton<HintManager>.Instance.GetHintStr());
            // 53 characters are over the limit; this is refused before any request, so the thread
            // still holds only the sender's record.
            game.Type(Box + "ReadFlowerMail/Input", new string('好', 53));
            game.Click(Box + "ReadFlowerMail/SendMsgEnter");
            Assert.Equal("邮件字数不得超过50字！！", MonoSingleton<HintManager>.Instance.GetHintStr());
            game.Run(0.5f);
            Assert.Single(flower.Thread.Records);

            game.Type(Box + "ReadFlowerMail/Input", "谢谢");
            game.Click(Box + "ReadFlowerMail/SendMsgEnter");
            game.Run(1);
            Assert.Equal("发送成功", MonoSingleton<HintManager>.Instance.GetHintStr());
            Assert.False(Mailbox._ui.ReadFlowerMailUI.activeSelf);
            Assert.Equal(new[] { "送你花", "谢谢" }, flower.Thread.Records.Select(r => r.chat_info));
            // The reply lands in the sender's mailbox sharing the flower mail's thread, as a
            // REPLY_MAIL with my id as sender.
            MailEntry reply = pal.Mail.Single(m => m.Thread == flower.Thread);
            Assert.Equal(MailType.Type.REPLY_MAIL, reply.Type);
            Assert.Equal(Me.Id, reply.SenderId);
            Close();
        }

        /// <summary>A player who added me sent a request; accepting it adds them back, and a request from one who is already my friend says so.</summary>
        [Fact]
        public void AcceptingAFriendRequestMailMakesUsFriendsAndRemovesTheMail()
        {
            Clear();
            Account pal = Sender("Qiuning"), old = Sender("Zhiyun");
            lock (TestServers.Host.Sync)
            {
                if (!pal.Friends.Contains(Me.Id)) pal.Friends.Add(Me.Id);
                Me.Friends.Remove(pal.Id);
                if (!Me.Friends.Contains(old.Id)) Me.Friends.Add(old.Id);
            }
            MailEntry request = Receive(pal, MailType.Type.FRIEND_MAIL, 0);
            MailEntry again = Receive(old, MailType.Type.FRIEND_MAIL, 0);
            // Counted now so the request from an existing friend can be shown to give only a hint
            // and no host exception.
            int errors = Host.Exceptions.Count;
            Open();

            Tab("FriendRequest");
            Tap(Row(request.Id).GetComponent<EmailUIItem>().FriendMsg);
            game.Run(1.5f);
            Assert.Contains(pal.Id, Me.Friends);
            Assert.Contains(Me.Id, pal.Friends);
            // Accepting sends no mail back to the requester.
            Assert.DoesNotContain(pal.Mail, m => m.SenderId == Me.Id);
            Tap(Row(again.Id).GetComponent<EmailUIItem>().FriendMsg);
            game.Run(1.5f);
            Assert.Equal("对方已是您的好友！", MonoSingleton<HintManager>.Instance.GetHintStr());
            Assert.Equal(errors, Host.Exceptions.Count);
            Assert.Empty(Rows);
            // Both requests are gone from the rows and from the server mailbox.
            Assert.Empty(Me.Mail);
            Close();
        }

        /// <summary>The boards are settled and each reward comes as a system mail whose award lands on the account.</summary>
        [Fact]
        public void SettlingTheBoardsMailsEachRankItsRewardAndTheAwardIsTaken()
        {
            Clear();
            int honour = Me.Honour;
            // first on the world honour board, whose first place also gives an outfit
            lock (TestServers.Host.Sync) Me.Honour = TestServers.Host.Accounts.ById.Values.Max(a => a.Honour) + 1;
            TestServers.Host.SettleBoards();
            lock (TestServers.Host.Sync) Me.Honour = honour;
            // Settling mails each reward to me; the test takes the first mail of each reward type.
            MailEntry diamonds = Me.Mail.First(m => m.Type == MailType.Type.SYSTEM_DIAMOND_MAIL);
            MailEntry card = Me.Mail.First(m => m.Type == MailType.Type.SYSTEM_CARD_MAIL);
            MailEntry outfit = Me.Mail.First(m => m.Type == MailType.Type.SYSTEM_AVATAR_MAIL);
            // Besides the diamond, card and outfit mails, settling also sends a gold mail for the
            // friend honour board and a system HP mail with sender 0.
            Assert.Contains(Me.Mail, m => m.Type == MailType.Type.SYSTEM_GOLD_MAIL && m.Body.StartsWith("好友荣誉榜第"));
            Assert.Contains(Me.Mail, m => m.Type == MailType.Type.HP_MAIL && m.SenderId == 0);
            int before = Me.Diamond;
            Open();
            Tab("SystemMail");
            Tap(Row(diamonds.Id));
            game.Run(0.5f);
            Assert.Equal(diamonds.Body, game.Label(Box + "SystemMailDetails/DescLabel"));
            game.Click(Box + "SystemMailDetails/GetAwardButton");
            game.Run(1);
            // The diamond mail's Stuff is the number of diamonds claimed.
            Assert.Equal(before + (int)diamonds.Stuff, Me.Diamond);
            Assert.Equal(Me.Diamond, Singleton<MainPlayer>.Instance.DiamondNumber);
            game.Click(Box + "GetRewardsPage/EnterButton");

            // the card goes into the card bag, the outfit into the wardrobe for the row's 7 days
            foreach (MailEntry m in new[] { card, outfit })
            {
                Tap(Row(m.Id));
                game.Run(0.5f);
                game.Click(Box + "SystemMailDetails/GetAwardButton");
                game.Run(1);
                Assert.Equal("获得奖励", game.Label(Box + "GetRewardsPage/TaskDesc"));
                game.Click(Box + "GetRewardsPage/EnterButton");
            }
            // The card is matched by the uuid in the mail's first item on both the server account
            // and the client's bag.
            Assert.Contains(Me.Cards, c => c.uuid == card.Items[0].uuid && c.id == 10001);
            Assert.Contains(Singleton<MainPlayer>.Instance.propsInBag, p => p.uniqueID == card.Items[0].uuid);
            // 7 * 24 * 3600 is 604800 seconds; exactly one wardrobe item with the outfit's id may
            // carry that duration.
            Item worn = Me.Wardrobe.Single(w => w.id == outfit.Items[0].id && w.dur_time == 7 * 24 * 3600);
            Assert.Contains(Singleton<MyChestModule>.Instance.ChestAvatarsList, c => c.Uuid == worn.uuid);
            Close();
            // Settling also left the gold and HP mails, so the mailbox is emptied again.
            Clear();
        }

        [Fact]
        public void DeletingOneMailAllOfATabOrMarkingAllReadReachesTheServer()
        {
            Clear();
            MailEntry a = Receive(null, MailType.Type.SYSTEM_NOTICE_MAIL, 0, "公告一");
            MailEntry b = Receive(null, MailType.Type.SYSTEM_NOTICE_MAIL, 0, "公告二");
            MailEntry c = Receive(null, MailType.Type.SYSTEM_NOTICE_MAIL, 0, "公告三");
            // An HP mail sits on another tab to show that tab-wide actions leave other tabs alone.
            MailEntry hp = Receive(Sender("Lanmei"), MailType.Type.HP_MAIL, 1);
            Open();
            Tab("SystemMail");

            // one mail: the row's delete button asks first
            Tap(Row(a.Id).GetComponent<EmailUIItem>().DeleteButton.gameObject);
            game.Run(0.5f);
            Assert.True(game.IsOpen("MessageBoxUI"));
            game.Click("MessageBoxUI/ConfirmBtn");
            game.Run(1);
            Assert.Equal(new[] { b.Id, c.Id }, Rows.Select(r => r.mail_id));
            Assert.DoesNotContain(a, Me.Mail);

            // mark all read: the rows go, the server keeps the mails as read
            game.Click(Box + "MyEmail/ClearEmail");
            game.Run(1);
            Assert.Empty(Rows);
            Assert.Equal(0u, b.Status);
            Assert.Equal(1u, hp.Status);
            Tab("SystemMail");
            Assert.Equal(2, Rows.Count);

            // delete all of the tab, after confirming; the HP tab keeps its mail
            game.Click(Box + "MyEmail/DelEmail");
            game.Run(0.5f);
            Assert.True(game.IsOpen("MessageTwochooseUI"));
            game.Click("MessageTwochooseUI/Confirm");
            game.Run(1);
            Assert.Empty(Rows);
            Assert.Equal(new[] { hp }, Me.Mail);
            Close();
        }
        /// <summary>
        /// The text of the most recent hint.
        /// </summary>
        string Hint { get { return MonoSingleton<HintManager>.Instance.GetHintStr(); } }

        /// <summary>The row (path under the panel) of a list whose name label reads this name.</summary>
        string RowOf(string grid, string name, string nameLabel)
        {
            // Keeps label keys under Panel plus grid that end in "/" plus nameLabel and read the
            // name, then cuts off Panel and the suffix. A key Panel + "grid/Item3/FriendName"
            // gives "grid/Item3". Single fails when no row or several rows carry the name.
            string suffix = "/" + nameLabel;
            return game.Player.Labels().Where(l => l.Key.StartsWith(GameSession.Panel + grid + "/") && l.Key.EndsWith(suffix) && l.Value == name)
                .Select(l => l.Key.Substring(GameSession.Panel.Length, l.Key.Length - GameSession.Panel.Length - suffix.Length)).Single();
        }

        /// <summary>A new player, made my friend with the friend screen's add button (the screen stays open).</summary>
        Account AddFriend()
        {
            Account pal;
            // A random name makes the new player's row the only one with that name; Sender takes
            // the same lock again, which Monitor allows on one thread.
            lock (TestServers.Host.Sync) pal = Sender(TestServers.Host.Accounts.RandomName());
            Assert.True(game.Click("HallUI/Showcase/Button/Friend"));
            game.Run(1);
            game.Click("FriendUI/FriendUI/Toggle/AddFriend");
            game.Run(1);
            // The row's Addfriend button sends the request; the server is then checked for the new
            // friend on my side.
            game.Click(RowOf("FriendUI/FriendUI/Items/AddFriendItem/Stretch/Girl", pal.Name, "FriendName") + "/Addfriend");
            game.Run(1);
            Assert.Contains(pal.Id, Me.Friends);
            return pal;
        }

        /// <summary>A player's row of a hall board (the rows all carry one name, so it is found by its data).</summary>
        RankItem BoardRow(string board, Account player)
        {
            // Hall board rows carry one label name, so the row is found by its player data's
            // accid, skipping inactive children that hold no shown row.
            Transform grid = Host.Find(GameSession.Panel + board).transform;
            return Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).GetComponent<RankItem>())
                .Single(r => r.gameObject.activeSelf && r.mPlayerData != null && r.mPlayerData.accid == player.Id);
        }

        void FriendsBackToHall()
        {
            game.Click("FriendUI/FriendUI/Back");
            game.Run(1);
            Assert.False(game.IsOpen("FriendUI"));
            Assert.True(game.IsOpen("HallUI"));
        }

        [Fact]
        public void FlowersBoughtWithDiamondsGoToAFriendWithTheMessage()
        {
            // the send-flower guide counts as done
            lock (TestServers.Host.Sync) Me.GuideSchedule[4] = GlobalConst.SENDFLOWERSTEP;
            Singleton<MainPlayer>.Instance.Guide_schedule[4] = GlobalConst.SENDFLOWERSTEP;
            Account pal = AddFriend();
            game.Click("FriendUI/FriendUI/Toggle/MyFriend");
            game.Run(1);
            game.Click(RowOf("FriendUI/FriendUI/Items/FriendItem/Stretch/Girl", pal.Name, "FriendName") + "/Email");
            game.Run(1);
            Assert.True(game.IsOpen("NewEmailUI"));
            const string page = "NewEmailUI/NewSendMailPage/";
            int diamonds = Me.Diamond;
            uint flowers = Me.Flowers;
            Assert.Equal("剩余数量：" + flowers, game.Label(page + "SendPage/FlowerNum"));
            Assert.False(string.IsNullOrEmpty(game.Label(page + "SendPage/Input/label")));

            // one diamond a flower, checked before asking
            game.Click(page + "SendPage/BtnOpenBuyPage");
            // At one diamond a flower, one more flower than my diamonds is refused by the client
            // before asking, so the balance stays.
            game.Type(page + "BuyPage/NumInputItem/Input", (diamonds + 1).ToString());
            game.Click(page + "BuyPage/BtnBuy");
            game.Run(1);
            Assert.Equal("钻石不足！", Hint);
            Assert.Equal(diamonds, Me.Diamond);
            game.Type(page + "BuyPage/NumInputItem/Input", "0");
            // The input is reset to 0, so three adds give 3 flowers and the cost label reads 3.
            for (int i = 0; i < 3; i++) game.Click(page + "BuyPage/NumInputItem/BtnAdd");
            Assert.Equal("3", game.Label(page + "BuyPage/DiamondNum"));
            game.Click(page + "BuyPage/BtnBuy");
            game.Run(1);
            Assert.Equal("购买成功", Hint);
            Assert.Equal(diamonds - 3, Me.Diamond);
            Assert.Equal(flowers + 3, Me.Flowers);
            Assert.Equal("剩余数量：" + (flowers + 3), game.Label(page + "SendPage/FlowerNum"));

            // two of them with my message
            game.Click(page + "SendPage/NumInputItem/BtnAdd");
            game.Click(page + "SendPage/NumInputItem/BtnAdd");
            game.Type(page + "SendPage/Input", "送你两朵花");
            game.Click(page + "SendPage/SendMsgEnter");
            game.Run(1);
            Assert.Equal("发送成功", Hint);
            Assert.False(game.IsOpen("NewEmailUI"));
            Assert.Equal(flowers + 1, Me.Flowers);
            // Adding the friend already left them a FRIEND_MAIL, so that type is excluded.
            MailEntry sent = pal.Mail.Single(m => m.Type != MailType.Type.FRIEND_MAIL);
            Assert.Equal(MailType.Type.FLOWER_MAIL, sent.Type);
            Assert.Equal(2u, sent.Stuff);
            Assert.Equal("送你两朵花", sent.Body);
            Assert.Equal(Me.Id, sent.SenderId);
            FriendsBackToHall();
        }

        [Fact]
        public void StaminaGivenFromTheHallFriendBoardReachesTheFriendAndWaitsForTheNextTime()
        {
            Account pal = AddFriend();
            FriendsBackToHall();
            // Switching to World and back rebuilds the friend board so it includes the new friend.
            game.Click("HallUI/Friends/Toggle/World");
            game.Run(0.5f);
            game.Click("HallUI/Friends/Toggle/Friend");
            game.Run(1);
            const string board = "HallUI/Items/FriendItems/Stretch/Girl";
            Tap(BoardRow(board, pal).mGiveawayHPOBJ);
            game.Run(1);
            MailEntry sent = pal.Mail.Single(m => m.Type != MailType.Type.FRIEND_MAIL);
            Assert.Equal(MailType.Type.HP_MAIL, sent.Type);
            Assert.Equal(1u, sent.Stuff);
            Assert.True(Me.HpSent.ContainsKey(pal.Id));
            // the friend's entry learns when stamina can be given again
            Assert.Equal(Me.HpSent[pal.Id] + 24 * 3600, (long)Singleton<MainPlayer>.Instance.MyFriends.Single(f => f.accid == pal.Id).hp_sentdate);

            // rebuilt, the board shows the countdown in place of the gift button
            game.Click("HallUI/Friends/Toggle/World");
            game.Run(0.5f);
            game.Click("HallUI/Friends/Toggle/Friend");
            game.Run(1);
            Assert.False(BoardRow(board, pal).mGiveawayHPOBJ.activeSelf);
            // its countdown runs at one second a second over the switches
            long left = BoardRow(board, pal)._second;
            game.Run(3);
            Assert.InRange(left - BoardRow(board, pal)._second, 2, 4);

            // and after signing in again (the settings' log-out and in), the sign-in's friend list tells it
            Singleton<UISystem>.Instance.ShowGameUI("SystemSettingsUI");
            game.BackToHall();
            game.Click("HallUI/Friends/Toggle/World");
            game.Run(0.5f);
            game.Click("HallUI/Friends/Toggle/Friend");
            game.Run(1);
            // After signing in again, the friend list from sign-in still keeps the gift button
            // hidden.
            Assert.False(BoardRow(board, pal).mGiveawayHPOBJ.activeSelf);
        }
    }
}
