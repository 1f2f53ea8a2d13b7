/*
 * Drives the game client through its friend page, room chat and hall rank boards, and checks both
 * what the client shows and what the server host in TestServers.Host records. Each test sets up
 * players or friendships directly in the host's accounts under Host.Sync. It then clicks, types
 * and drags through game, runs frames, and reads labels by their paths under GameSession.Panel.
 * The constructor returns the shared session to the hall, and most tests also end in the hall,
 * because the next test in the "game" collection reuses the same client. Rows and Names turn label
 * paths into row paths and name lists for later clicks and assertions.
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
    /// <summary>Friends (FriendUI), chat in the room (ChatUI) and the hall's rank boards, with other players made in the servers stand-in's state.</summary>
    [Collection("game")]
    public class SocialTests
    {
        /// <summary>
        /// Path prefix of the friend page. AddGrid is the grid that the add and nearby tabs fill
        /// with other players, and MyGrid is the one the friend tab fills.
        /// </summary>
        const string Friends = "FriendUI/FriendUI/";
        const string AddGrid = Friends + "Items/AddFriendItem/Stretch/Girl";
        const string MyGrid = Friends + "Items/FriendItem/Stretch/Girl";
        /// <summary>
        /// One session is shared by the xUnit collection, and tests in one collection run one after
        /// another, so whatever one test leaves behind is seen by the next.
        /// </summary>
        readonly GameSession game;

        /// <summary>
        /// Going back to the hall first gives every test the same starting screen, whatever the
        /// previous test left open.
        /// </summary>
        public SocialTests(GameSession game) { this.game = game; game.BackToHall(); }

        static ServerHost Host { get { return TestServers.Host; } }

        /// <summary>
        /// The signed-in player's account on the server, looked up by the session's account key.
        /// </summary>
        Account Me { get { return Host.Accounts.ByKey[game.Account]; } }

        /// <summary>
        /// Current hint text from HintManager, compared right after the step that should raise it.
        /// </summary>
        string Hint { get { return MonoSingleton<HintManager>.Instance.GetHintStr(); } }

        /// <summary>Another player with a character, made in the servers stand-in's state.</summary>
        Account Player(uint gender, int honour = 0, int charm = 0)
        {
            // Builds the account under Host.Sync, so no other code holding that lock sees it
            // half-filled. The key is the session's account, a dash and six hex digits of a new
            // GUID, so each call makes a distinct player tied to this session.
            lock (Host.Sync)
            {
                Account a = Host.Accounts.Create(game.Account + "-" + Guid.NewGuid().ToString("N").Substring(0, 6), "pw");
                a.Created = true;
                a.Name = Host.Accounts.RandomName();
                a.Gender = gender;
                a.Honour = honour;
                a.Charm = charm;
                return a;
            }
        }

        void BeFriends(Account other)
        {
            lock (Host.Sync)
            {
                // Both sides list each other on the server and no client request is made here; the
                // friend page shows the pair once it asks the server.
                Me.Friends.Add(other.Id);
                other.Friends.Add(Me.Id);
            }
        }

        bool IsFriend(Account other)
        {
            lock (Host.Sync)
            {
                // Reads the server's record rather than the client's, so assertions see what the
                // server accepted.
                return Me.Friends.Contains(other.Id);
            }
        }

        /// <summary>The rows (paths under the panel) of a list whose name label reads this name.</summary>
        List<string> Rows(string grid, string name, string nameLabel = "FriendName")
        {
            // Keeps labels under this grid whose path ends in the name label and whose text equals
            // name, then cuts GameSession.Panel off the front and "/"+nameLabel off the back. For
            // a label at Panel + grid + "/r/FriendName" the result is grid + "/r", a path that
            // game.Click takes directly once "/Addfriend" or "/Delete" is appended. A name shown
            // twice gives two rows, which Assert.Single catches.
            string suffix = "/" + nameLabel;
            return game.Player.Labels()
                .Where(l => l.Key.StartsWith(GameSession.Panel + grid + "/") && l.Key.EndsWith(suffix) && l.Value == name)
                .Select(l => l.Key.Substring(GameSession.Panel.Length, l.Key.Length - GameSession.Panel.Length - suffix.Length))
                .ToList();
        }

        /// <summary>The names in a list, top to bottom.</summary>
        List<string> Names(string grid, string nameLabel)
        {
            // Unlike Rows, this keeps the label texts rather than the paths, in the order Labels
            // yields them, so IndexOf on the result compares places on a board.
            return game.Player.Labels()
                .Where(l => l.Key.StartsWith(GameSession.Panel + grid + "/") && l.Key.EndsWith("/" + nameLabel))
                .Select(l => l.Value)
                .ToList();
        }

        void OpenFriends()
        {
            // Asserting Click's result stops the test at the button itself when it cannot be
            // clicked.
            Assert.True(game.Click("HallUI/Showcase/Button/Friend"));
            game.Run(1);
            Assert.True(game.IsOpen("FriendUI"));
        }

        void Tab(string tab)
        {
            // Click's result is not checked here; callers check the tab's effect through the rows
            // or through Friendtype.
            game.Click(Friends + "Toggle/" + tab);
            game.Run(1);
        }

        void BackToHall()
        {
            // Leaving the page must close FriendUI and show HallUI, which later steps and the next
            // test's constructor rely on.
            game.Click(Friends + "Back");
            game.Run(1);
            Assert.False(game.IsOpen("FriendUI"));
            Assert.True(game.IsOpen("HallUI"));
        }

        void Search(string text)
        {
            // Types into the search input and presses the search button; callers read the answer
            // afterwards from the hint, a message box or the rows.
            game.Type(Friends + "Search/Input", text);
            game.Click(Friends + "Search/search");
            game.Run(1);
        }

        /// <summary>
        /// A friend made on the server before the page opens must appear both in MyGrid and in
        /// FriendModule.ShowMyfriend, matched by account id.
        /// </summary>
        [Fact]
        public void MyFriendsTabListsTheFriendsTheServerKeeps()
        {
            Account friend = Player(1);
            BeFriends(friend);

            OpenFriends();
            Assert.Single(Rows(MyGrid, friend.Name));
            Assert.Contains(FriendModule.Instance.ShowMyfriend, b => b.accid == friend.Id);

            // a tap on the tab already open keeps its paging: a drag to the list's end asks again and shows a new friend
            Tab("MyFriend");
            // This friend is added only after the first page has loaded, so it can appear only
            // through the new request that the drag sends.
            Account later = Player(0);
            BeFriends(later);
            Assert.True(game.Player.Drag(GameSession.Panel + Friends + "Items/FriendItem", true));
            game.Run(1);
            Assert.Single(Rows(MyGrid, later.Name));

            BackToHall();
            // Friendtype goes back to Null when the page closes.
            Assert.Equal(FriendModule.FriendType.Null, FriendModule.Instance.Friendtype);
        }

        /// <summary>
        /// Two fresh players, one of gender 1 and one of gender 0, both show on the add tab before
        /// any filter is applied.
        /// </summary>
        [Fact]
        public void PlatformPlayersAreFilteredByGenderAndAddedAsFriends()
        {
            Account boy = Player(1);
            Account girl = Player(0);
            OpenFriends();
            Tab("AddFriend");
            Assert.Single(Rows(AddGrid, boy.Name));
            Assert.Single(Rows(AddGrid, girl.Name));

            // all → male → female → all, rebuilt from the list already received
            game.Click(Friends + "Button/ChangeSex");
            game.Run(0.5f);
            // After the first ChangeSex click only the gender 1 player stays. The second click
            // keeps only gender 0, and the third shows both again.
            Assert.Single(Rows(AddGrid, boy.Name));
            Assert.Empty(Rows(AddGrid, girl.Name));
            game.Click(Friends + "Button/ChangeSex");
            game.Run(0.5f);
            Assert.Empty(Rows(AddGrid, boy.Name));
            Assert.Single(Rows(AddGrid, girl.Name));
            game.Click(Friends + "Button/ChangeSex");
            game.Run(0.5f);
            Assert.Single(Rows(AddGrid, boy.Name));
            Assert.Single(Rows(AddGrid, girl.Name));

            // Row path of the gender 1 player; the same path is clicked again below to check the
            // marked row.
            string row = Rows(AddGrid, boy.Name)[0];
            game.Click(row + "/Addfriend");
            game.Run(1);
            // One click changes four things: the client's hint, the server's friend list, the
            // client's MyFriends, and the nearby list, which drops the player.
            Assert.Equal("添加好友成功", Hint);
            Assert.True(IsFriend(boy));
            Assert.Contains(MainPlayer.Instance.MyFriends, b => b.accid == boy.Id);
            Assert.DoesNotContain(FriendModule.Instance.friendNearBy, b => b.accid == boy.Id);
            // The add button's background becomes buttonTJHY03, which marks the row as added.
            Assert.Equal("buttonTJHY03", Host_Sprite(row + "/Addfriend/Background"));
            // the other side, who hasn't added me, gets a friend request by mail
            Assert.DoesNotContain(Me.Id, boy.Friends);
            // The server mails the other side a FRIEND_MAIL with me as sender, since so far the
            // friendship runs one way.
            Assert.Contains(boy.Mail, m => m.Type == MailType.Type.FRIEND_MAIL && m.SenderId == Me.Id);

            // the row marked as added sends nothing more
            int friends = MainPlayer.Instance.MyFriends.Count;
            game.Click(row + "/Addfriend");
            game.Run(1);
            // An unchanged MyFriends count shows that the second click on the marked button added
            // nothing.
            Assert.Equal(friends, MainPlayer.Instance.MyFriends.Count);

            BackToHall();
        }

        /// <summary>
        /// Reads the spriteName of the UISprite on the object at this path under GameSession.Panel,
        /// which tells button states apart.
        /// </summary>
        string Host_Sprite(string path)
        {
            return UnityEngine.Host.Find(GameSession.Panel + path).GetComponent<UISprite>().spriteName;
        }

        /// <summary>
        /// The nearby tab sets Friendtype to FriendNearby and fills the same AddGrid that the add
        /// tab uses.
        /// </summary>
        [Fact]
        public void NearbyTabListsOtherPlayers()
        {
            Account other = Player(0);
            OpenFriends();
            Tab("FriendNearby");
            Assert.Equal(FriendModule.FriendType.FriendNearby, FriendModule.Instance.Friendtype);
            Assert.Single(Rows(AddGrid, other.Name));
            BackToHall();
        }

        /// <summary>
        /// Search answers depend on the open tab: the friend tab finds only friends, while the add
        /// tab finds other players and reports a friend separately.
        /// </summary>
        [Fact]
        public void SearchByIdAnswersPerTab()
        {
            Account friend = Player(1);
            Account stranger = Player(0);
            BeFriends(friend);
            OpenFriends();

            // not a number: the code's own message box
            Search("abc");
            // Non-numeric input is refused in the client with a message box, which must be
            // confirmed before the next search.
            Assert.True(game.IsOpen("MessageBoxUI"));
            Assert.Equal("搜索输入不合法", game.Label("MessageBoxUI/Info"));
            game.Click("MessageBoxUI/ConfirmBtn");
            game.Run(0.5f);
            Assert.False(game.IsOpen("MessageBoxUI"));

            // my friends tab: a stranger is not found there, a friend is shown
            Search(stranger.Id.ToString());
            // A stranger's id on the friend tab gives the not-found hint, while a friend's id
            // shows that friend's row in MyGrid.
            Assert.Equal("未查到此ID", Hint);
            Search(friend.Id.ToString());
            Assert.NotEmpty(Rows(MyGrid, friend.Name));

            // add tab: a stranger is shown, a friend is already one, an unknown id is not found
            Tab("AddFriend");
            Search(stranger.Id.ToString());
            Assert.NotEmpty(Rows(AddGrid, stranger.Name));
            Search(friend.Id.ToString());
            Assert.Equal("对方已是您的好友！", Hint);
            Search("4000000000");
            Assert.Equal("未查到此ID", Hint);

            BackToHall();
        }

        /// <summary>
        /// The friend is added through the add tab, so the client's lists come from its own request
        /// rather than only from server state.
        /// </summary>
        [Fact]
        public void DeletingAFriendAsksFirstAndRemovesTheRow()
        {
            Account friend = Player(0);
            OpenFriends();
            Tab("AddFriend");
            game.Click(Rows(AddGrid, friend.Name).Single() + "/Addfriend");
            game.Run(1);
            Tab("MyFriend");
            string row = Rows(MyGrid, friend.Name).Single();

            // Delete first opens MessageTwochooseUI naming the friend, and only Confirm sends the
            // removal.
            game.Click(row + "/Delete");
            game.Run(0.5f);
            Assert.True(game.IsOpen("MessageTwochooseUI"));
            Assert.Contains(friend.Name, game.Label("MessageTwochooseUI/Info"));
            game.Click("MessageTwochooseUI/Confirm");
            game.Run(1);

            Assert.False(game.IsOpen("MessageTwochooseUI"));
            // Once confirmed, the server drops the friendship, the row leaves MyGrid and
            // ShowMyfriend loses the id.
            Assert.False(IsFriend(friend));
            Assert.Empty(Rows(MyGrid, friend.Name));
            Assert.DoesNotContain(FriendModule.Instance.ShowMyfriend, b => b.accid == friend.Id);
            BackToHall();
        }

        /// <summary>
        /// Enters a room through the hall's Enter button, Normal difficulty and the individual
        /// game. It then works through ChatUI: input rules, phrases and smileys, sending, the
        /// record, a text with overlapping markers, and clearing on leaving the room.
        /// </summary>
        [Fact]
        public void RoomChatSendsTextPhrasesAndSmileysAndKeepsTheRecord()
        {
            game.Click("HallUI/Friends/Button/Enter");
            game.Run(1);
            game.Click("ChooseGameTypeUI/GameDiffculty/LevelPanel/Normal");
            game.Run(0.5f);
            game.Click("ChooseGameTypeUI/GameDiffculty/LevelPanel/ChooseGametype/IndividualGame");
            game.Run(2);
            Assert.True(game.IsOpen("RoomUI"));

            game.Click("RoomUI/Button/Chat");
            game.Run(1);
            Assert.True(game.IsOpen("ChatUI"));

            // the rules of the input
            game.Click("ChatUI/Button/SendMsg");
            // An empty input is refused with a hint and nothing is sent.
            Assert.Equal("发送内容不能为空！", Hint);
            // Thirty-one characters are already too many for the client, which refuses them with
            // the length hint.
            game.Type("ChatUI/Button/Input", new string('长', 31));
            game.Click("ChatUI/Button/SendMsg");
            Assert.Equal("字数太多，请修改后重新发送。（最多35字）", Hint);
            // CleanButton empties the input; ChatUI_Input maps a null value to an empty string, so
            // the comparison holds either way.
            game.Click("ChatUI/Button/CleanButton");
            Assert.Equal(string.Empty, ChatUI_Input());

            // a common phrase and a smiley go into the input
            game.Click("ChatUI/Items/CommonLanguageItems/Stretch/Girl/items1");
            // The tapped common phrase fills the input, and the smiley then appends a "*#img="
            // marker after that text.
            string phrase = ChatUI_Input();
            Assert.False(string.IsNullOrEmpty(phrase));
            game.Click("ChatUI/Items/ExpressionItems/Stretch/Girl/items0");
            Assert.StartsWith(phrase + "*#img=", ChatUI_Input());
            string sent = ChatUI_Input();

            // sent, broadcast back to the room: the chat page closes, the room's chat box shows it
            game.Click("ChatUI/Button/SendMsg");
            game.Run(1);
            Assert.False(game.IsOpen("ChatUI"));
            // The newest message carries the sender's name followed by " : ", and the input text
            // exactly, marker included.
            ChatMoudle.ChatMessage last = ChatMoudle.Instance.MsgList.Last();
            Assert.Equal(Me.Name + " : ", last.name);
            Assert.Equal(sent, last.info);
            // The room's chat label reads just the phrase, so the smiley marker is not shown there
            // as text.
            Assert.Contains(game.Player.Labels(), l => l.Key == GameSession.Panel + "RoomUI/Button/Chat/Text/Msg" && l.Value == phrase);

            // opening the chat again shows the record
            game.Click("RoomUI/Button/Chat");
            game.Run(1);
            Assert.Contains(game.Player.Labels(), l => l.Key.StartsWith(GameSession.Panel + "ChatUI/Items/MsgRecordsItems/") && l.Value == phrase);

            // a closing marker that overlaps the opening one is sent and shown as plain text
            UnityEngine.Host.Exceptions.Clear();
            game.Type("ChatUI/Button/Input", "*#*x");
            game.Click("ChatUI/Button/SendMsg");
            game.Run(1);
            Assert.Equal("*#*x", ChatMoudle.Instance.MsgList.Last().info);
            Assert.Empty(UnityEngine.Host.Exceptions);
            // Opening and closing the chat again draws the record, which now holds "*#*x".
            game.Click("RoomUI/Button/Chat");
            game.Run(1);
            game.Click("ChatUI/Button/CloseButton");
            game.Run(0.5f);
            Assert.False(game.IsOpen("ChatUI"));

            // leaving the room clears the record
            game.Click("RoomUI/Back");
            game.Run(1);
            // RoomUI's Back leaves the room and empties MsgList; Back1 then returns from
            // ChooseGameTypeUI to HallState.
            Assert.Empty(ChatMoudle.Instance.MsgList);
            game.Click("ChooseGameTypeUI/Back1");
            game.Run(1);
            Assert.Equal("HallState", game.State);
            Assert.True(game.IsOpen("HallUI"));
        }

        /// <summary>
        /// Custom phrases are kept on the server in Me.Phrases. One is added through ChatUI, sent
        /// in a room and deleted, with the server checked after each step.
        /// </summary>
        [Fact]
        public void ACustomPhraseIsAddedSentInTheRoomAndDeleted()
        {
            const string Row = "ChatUI/Items/CustomItems/Stretch/Girl/item";
            game.Click("HallUI/Friends/Button/Enter");
            game.Run(1);
            game.Click("ChooseGameTypeUI/GameDiffculty/LevelPanel/Normal");
            game.Run(0.5f);
            game.Click("ChooseGameTypeUI/GameDiffculty/LevelPanel/ChooseGametype/IndividualGame");
            game.RunUntil(() => game.IsOpen("RoomUI"), 10);
            game.Click("RoomUI/Button/Chat");
            game.Run(1);
            game.Click("ChatUI/Toggle/Custom");
            // A random four-hex-digit suffix makes the phrase unique, so the lookups by text below
            // cannot match an older phrase.
            string phrase = "自定义" + Guid.NewGuid().ToString("N").Substring(0, 4);
            // The next empty row is numbered one past the phrases already stored, so with two
            // stored, row 3 is used. The range check stops the test when four or more are already
            // stored.
            int row = Me.Phrases.Count + 1;
            Assert.InRange(row, 1, 4);

            // an empty row's add button opens the add page; the phrase comes back from the server onto the row
            Assert.Null(UnityEngine.Host.Find(GameSession.Panel + "ChatUI/AddCustomItem"));
            game.Click(Row + row + "/AddButton");
            Assert.NotNull(UnityEngine.Host.Find(GameSession.Panel + "ChatUI/AddCustomItem"));
            game.Type("ChatUI/AddCustomItem/Input", phrase);
            game.Click("ChatUI/AddCustomItem/EnterButton");
            // Waits until the row's Text label shows the phrase, which follows the server's
            // answer; the server's list must then end with the phrase.
            game.RunUntil(() => game.Label(Row + row + "/Text") == phrase, 10);
            Assert.Equal(phrase, Me.Phrases.Last().phrase);

            // the row puts it in the input, and it is sent to the room
            game.Click(Row + row);
            Assert.Equal(phrase, ChatUI_Input());
            game.Click("ChatUI/Button/SendMsg");
            // Waits for the message to come back from the room; the count check keeps Last from
            // running on an empty list.
            game.RunUntil(() => ChatMoudle.Instance.MsgList.Count > 0 && ChatMoudle.Instance.MsgList.Last().info == phrase, 10);
            Assert.Equal(phrase, ChatMoudle.Instance.MsgList.Last().info);

            // its delete button asks on the delete page, and the server drops it
            game.Click("RoomUI/Button/Chat");
            game.Run(1);
            game.Click(Row + row + "/DeleteButton");
            Assert.NotNull(UnityEngine.Host.Find(GameSession.Panel + "ChatUI/DeleteCustomItem"));
            game.Click("ChatUI/DeleteCustomItem/EnterButton");
            // The row's Text label disappearing marks the server's delete answer, after which the
            // phrase is gone from Me.Phrases.
            game.RunUntil(() => game.Label(Row + row + "/Text") == null, 10);
            Assert.DoesNotContain(Me.Phrases, p => p.phrase == phrase);
            game.Click("ChatUI/Button/CloseButton");
            game.Run(0.5f);
            game.Click("RoomUI/Back");
            game.Run(1);
            game.Click("ChooseGameTypeUI/Back1");
            game.Run(1);
            Assert.True(game.IsOpen("HallUI"));
        }

        string ChatUI_Input()
        {
            // Reads InputLabel.value directly from ChatUI's _ui, mapping null to an empty string.
            return UISystem.Instance.ChatUI._ui.InputLabel.value ?? string.Empty;
        }

        /// <summary>
        /// Grids holding the friend and world rank boards in the hall; each row has an mNameLB name
        /// label.
        /// </summary>
        const string FriendBoard = "HallUI/Items/FriendItems/Stretch/Girl";
        const string WorldBoard = "HallUI/Items/WorldItems/Stretch/Girl";

        /// <summary>Shows a board afresh: the rank tabs do nothing when their board is already shown.</summary>
        void Board(string tab)
        {
            // Clicks the other tab first and then the wanted one, so the wanted board is rebuilt.
            // For "World" it clicks Friend then World; for any other tab it clicks World then that
            // tab.
            game.Click("HallUI/Friends/Toggle/" + (tab == "World" ? "Friend" : "World"));
            game.Run(0.5f);
            game.Click("HallUI/Friends/Toggle/" + tab);
            game.Run(1);
        }

        /// <summary>
        /// Two new friends with mirrored values, 900 honour with 1 charm and 1 honour with 900
        /// charm, so their order on the friend board shows which value it sorts by.
        /// </summary>
        [Fact]
        public void FriendBoardSortsByHonourOrCharm()
        {
            Account honest = Player(1, honour: 900, charm: 1);
            Account charming = Player(0, honour: 1, charm: 900);
            OpenFriends();
            Tab("AddFriend");
            // Both are added through the client so they reach the client's friend list, where the
            // friend board is expected to show them.
            game.Click(Rows(AddGrid, honest.Name).Single() + "/Addfriend");
            game.Run(1);
            game.Click(Rows(AddGrid, charming.Name).Single() + "/Addfriend");
            game.Run(1);
            BackToHall();

            Board("Friend");
            List<string> names = Names(FriendBoard, "mNameLB");
            // When the charming player is above, the board is on charm, and the Honor button
            // switches it to honour.
            if (names.IndexOf(charming.Name) < names.IndexOf(honest.Name))
            {
                // the board was left on charm
                game.Click("HallUI/Friends/Button/Honor");
                game.Run(0.5f);
                names = Names(FriendBoard, "mNameLB");
            }
            // IndexOf returns -1 for a missing name, so the >= 0 check keeps a missing player from
            // passing the order test.
            Assert.True(names.IndexOf(honest.Name) >= 0 && names.IndexOf(honest.Name) < names.IndexOf(charming.Name));

            // The Honor button toggles the sort, so a second press puts the board on charm and the
            // 900-charm player now leads.
            game.Click("HallUI/Friends/Button/Honor");
            game.Run(0.5f);
            names = Names(FriendBoard, "mNameLB");
            Assert.True(names.IndexOf(charming.Name) >= 0 && names.IndexOf(charming.Name) < names.IndexOf(honest.Name));
        }

        [Fact]
        public void WorldBoardAsksTheServerAndShowsTheRankedValues()
        {
            int top;
            lock (Host.Sync)
            {
                // A value 1000 above every account's best honour or charm (1900 when the best is
                // 900), so the two new players lead the world board on honour and on charm.
                top = Host.Accounts.ById.Values.Max(a => Math.Max(a.Honour, a.Charm)) + 1000;
            }
            Account honest = Player(1, honour: top, charm: 0);
            Account charming = Player(0, honour: 0, charm: top);
            // she wears a card whose skill is at level 2
            Item card = new Item();
            ItemSkill skill = new ItemSkill();
            skill.id = 101;
            skill.level = 2;
            skill.state = 1;
            card.skill_list.Add(skill);
            card.id = 10001;
            card.level = 1;
            card.is_equipon = 1;
            // The card is added to the server's list under the lock. Its is_equipon of 1 and its
            // level 2 skill are what the profile's fighting power and skill tab show below.
            lock (Host.Sync) charming.Cards.Add(card);

            Board("World");
            // buttonM_ML01 on the Honor button marks the charm sort, so one click puts the board
            // on honour before the first row is read.
            string honourSprite = Host_Sprite("HallUI/Friends/Button/Honor/Background");
            if (honourSprite == "buttonM_ML01")
            {
                game.Click("HallUI/Friends/Button/Honor");
                game.Run(1);
            }
            List<string> names = Names(WorldBoard, "mNameLB");
            Assert.Equal(honest.Name, names.First());
            string row = Rows(WorldBoard, honest.Name, "mNameLB").First();
            // The honour label in the leader's row shows top exactly.
            Assert.Equal(top.ToString(), game.Label(row + "/mHonourLB"));

            // charm: asked again
            game.Click("HallUI/Friends/Button/Honor");
            game.Run(1);
            // After the switch the world board is led by the charming player, and her mCharmLB
            // shows top.
            Assert.Equal(charming.Name, Names(WorldBoard, "mNameLB").First());
            row = Rows(WorldBoard, charming.Name, "mNameLB").First();
            Assert.Equal(top.ToString(), game.Label(row + "/mCharmLB"));

            // her profile's fighting power is her hall's (the attributes summed, 100 a skill level), her card's skill tab its skill
            game.Click(row);
            const string details = "HallUI/HallFriendDetailsUI(Clone)/HallFriendDetails/";
            Assert.True(game.RunUntil(() => game.Label(details + "InfoPage/message/Name") == charming.Name, 10));
            game.Click(details + "InfoPage/Button");
            // Sums the seven Number1 labels of item1 to item7. The fighting number must equal that
            // sum plus 200, which is 100 for each of her card skill's 2 levels.
            int attributes = Enumerable.Range(1, 7).Sum(i => int.Parse(game.Label(details + "AttributePage/Property/item" + i + "/Number1")));
            Assert.Equal((attributes + 200).ToString(), game.Label(details + "fightingnum"));
            game.Click(details + "AttributePage/Button");
            game.Click(details + "InfoPage/Prop/item1");
            game.Run(0.5f);
            // Opening her worn card in ShowToEquip and then its skillone tab shows the skill's
            // level as Lv.2, with the description for that level.
            game.Click("HallUI/ShowToEquip/Toggle/skillone");
            Assert.Equal("Lv.2", game.Label("HallUI/ShowToEquip/StrengthSkill/Showskilldescribed/currentlvtonextlv/currentlv"));
            Assert.Equal("过路费减免4%", game.Label("HallUI/ShowToEquip/StrengthSkill/Showskilldescribed/currentlvtonextlv/currentlvproperty"));
            game.Click("HallUI/ShowToEquip/Close");
            game.Run(0.5f);
            // my own row on the friend board closes the profile
            Board("Friend");
            game.Click("HallUI/Friends/MySelf");
            game.Run(0.5f);
            // Label gives null once the profile is no longer shown.
            Assert.Null(game.Label(details + "InfoPage/message/Name"));
        }

        /// <summary>
        /// With the server's ScoreBoard switch off, the recharge board shows its not-open tip and
        /// no rows, yet its reward page still opens. Turning the switch on and signing in again
        /// makes the client show the board, ranked by Score.
        /// </summary>
        [Fact]
        public void ScoreBoardIsClosedWhileTheServerSwitchIsOffAndItsRewardPageStillOpensAndTheSwitchOpensIt()
        {
            Assert.False(MainPlayer.Instance.IsShowIntegra);
            Board("Recharge");
            Assert.Equal("此活动暂未开放\n\n具体开放时间敬请关注公告!", game.Label("HallUI/Friends/NointegraTips/NointegraTipsLabel"));
            Assert.Empty(Names("HallUI/Items/RechargeItems/Stretch/Girl", "mNameLB"));

            // The Girl button on the recharge board opens scoreDetial, whose tip is
            // RankDetialConfigData.tips2 and whose grid holds rank labels.
            game.Click("HallUI/Friends/Button/Girl");
            game.Run(0.5f);
            Assert.True(UnityEngine.Host.Find(GameSession.Panel + "HallUI/scoreDetial").activeSelf);
            Assert.Equal(Boot.Instance.RankDetialConfigData.tips2, game.Label("HallUI/scoreDetial/TipsLabel"));
            Assert.Contains(game.Player.Labels(), l => l.Key.StartsWith(GameSession.Panel + "HallUI/scoreDetial/RankDetialGrid/") && l.Key.EndsWith("/rankLable"));
            game.Click("HallUI/scoreDetial/CloseBtn");
            game.Run(0.5f);

            Board("Friend");
            // The not-open tip is hidden again once the friend board is shown.
            Assert.False(UnityEngine.Host.Find(GameSession.Panel + "HallUI/Friends/NointegraTips", true).activeSelf);

            // the servers' setting opens it from the next sign-in (the settings' log-out and in again); it ranks by recharge points
            Account payer = Player(1);
            // A score 100 above every account's, so the payer leads the recharge board.
            lock (Host.Sync) payer.Score = Host.Accounts.ById.Values.Max(a => a.Score) + 100;
            // The finally block switches this off even when an assertion fails, so later tests
            // start with it off.
            Host.ScoreBoard = true;
            try
            {
                Singleton<UISystem>.Instance.ShowGameUI("SystemSettingsUI");
                game.BackToHall();
                // After the new sign-in the client's IsShowIntegra must be true.
                Assert.True(MainPlayer.Instance.IsShowIntegra);
                Board("Recharge");
                Assert.Equal(payer.Name, Names("HallUI/Items/RechargeItems/Stretch/Girl", "mNameLB").First());
                // The payer's row shows its Score in mIntegralLB.
                Assert.Equal(payer.Score.ToString(), game.Label(Rows("HallUI/Items/RechargeItems/Stretch/Girl", payer.Name, "mNameLB")[0] + "/mIntegralLB"));
                Board("Friend");
            }
            finally
            {
                Host.ScoreBoard = false;
            }
        }

        /// <summary>
        /// The reward page follows the board on show. From the friend board it shows tips1 and the
        /// friend tables, and its world charm tab switches the hall board to world sorted by charm.
        /// </summary>
        [Fact]
        public void RankRewardTablesFollowTheBoardAndSort()
        {
            Board("Friend");
            game.Click("HallUI/Friends/Button/Girl");
            game.Run(0.5f);
            Assert.Equal(Boot.Instance.RankDetialConfigData.tips1, game.Label("HallUI/rankDetial/TipsLabel"));
            // The friend honour and charm award tables must have rows between them, or the friend
            // grid check below would have nothing to find.
            int friendRows = Boot.Instance.RankDetialConfigData.friendHonourRankAward.Count + Boot.Instance.RankDetialConfigData.friendCharmRankAward.Count;
            Assert.True(friendRows > 0);
            Assert.Contains(game.Player.Labels(), l => l.Key.StartsWith(GameSession.Panel + "HallUI/rankDetial/RankDetialGrid/friend"));

            // the world charm tab switches the board to world, sorted by charm
            game.Click("HallUI/rankDetial/Toggle/worldC");
            game.Run(1);
            // The worldC grid has one child for each entry of worldCharmRankAward.
            Assert.Equal(Boot.Instance.RankDetialConfigData.worldCharmRankAward.Count,
                UnityEngine.Host.Find(GameSession.Panel + "HallUI/rankDetial/RankDetialGrid/worldC/Stretch/Girl").transform.childCount);
            Assert.Equal("buttonM_ML01", Host_Sprite("HallUI/Friends/Button/Honor/Background"));

            game.Click("HallUI/rankDetial/CloseBtn");
            game.Run(0.5f);
            // After the page closes, the Honor button flips the board back to honour, whose sprite
            // is buttonM_RY01.
            game.Click("HallUI/Friends/Button/Honor");
            game.Run(1);
            Assert.Equal("buttonM_RY01", Host_Sprite("HallUI/Friends/Button/Honor/Background"));
            Assert.True(game.IsOpen("HallUI"));
        }
    }
}
