/*
 * Drives the real game client through the room screens and checks, after each click, both the
 * client's singletons and the server-side account state. Every test starts in the hall, because
 * the constructor calls BackToHall. It enters a room through EnterRoom or EnterRoomAndWait and
 * ends with LeaveToHall, so the session shared across the "game" collection is back in the hall
 * for the next test. Server state is read through Server under TestServers.Host.Sync, because
 * server threads change it concurrently. Until pumps game frames while it polls, so client and
 * servers move forward together. Second players are RawClient connections built by GuestJoins and
 * InvitingMaster.
 */
using Servers;
using telnorix.proto.msg;
using Xunit;

namespace Game.Tests
{
    /// <summary>Room and matching: from the hall into a room and back, through the room screen's own buttons.</summary>
    [Collection("game")]
    public class RoomTests
    {
        /// <summary>
        /// Prefix of a seat's widgets; a seat number from 1 to 4 is appended, so Seats +
        /// "2/Rolename" is the name label of the second seat.
        /// </summary>
        const string Seats = "RoomUI/Roles/Role";
        /// <summary>
        /// One session shared by every class in the "game" collection; those tests run one after
        /// another against it, so each one has to leave it in the hall.
        /// </summary>
        readonly GameSession game;

        /// <summary>
        /// Whatever the previous test left open, the shared session starts each test from the hall.
        /// </summary>
        public RoomTests(GameSession game) { this.game = game; game.BackToHall(); }

        /// <summary>
        /// Looked up by the session's key on every access, so it always names the current
        /// server-side account; reading its fields outside the Sync lock races the server threads.
        /// </summary>
        Account Me { get { return TestServers.Host.Accounts.ByKey[game.Account]; } }

        T Server<T>(System.Func<Account, T> read)
        {
            // Holding Sync for the whole reader means a read that spans several fields, such as
            // a.Room.PosOf(a), sees one consistent server state; the reader must not wait on the
            // game, because the game cannot advance while the lock is held here.
            lock (TestServers.Host.Sync) return read(Me);
        }

        /// <summary>Steps frames until the condition holds (the servers answer from other threads; a loaded machine is slow), at most 15 s of real time.</summary>
        bool Until(System.Func<bool> done)
        {
            // The clock is wall time, not game time, so a slow machine still gets its full 15 s.
            System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
            while (!done())
            {
                // Returns false instead of throwing, so every caller wraps the call in Assert.True
                // to turn a timeout into a failed assertion.
                if (clock.Elapsed.TotalSeconds > 15) return false;
                game.Run(GamePlayer.FrameTime);
                // The short sleep gives server threads a slice of time between frames, so replies
                // can arrive while the game keeps stepping.
                System.Threading.Thread.Sleep(3);
            }
            // Once the condition holds, 0.2 s more game time lets UI changes that follow the same
            // message settle before the caller asserts on them.
            game.Run(0.2f);
            return true;
        }

        /// <summary>Hall → mode select → the first channel card → individual friend game.</summary>
        void EnterRoom()
        {
            // Only the hall is checked here; the method does not wait for a room, so the stamina
            // test can use it to see a refused match.
            Assert.True(Until(() => game.State == "HallState"));
            Assert.True(game.Click("HallUI/Friends/Button/Enter"));
            Assert.True(Until(() => game.State == "ChooseGameTypeState"));
            // Half a second after Normal lets the mode panel open before the IndividualGame button
            // inside it is clicked.
            game.Click("ChooseGameTypeUI/GameDiffculty/LevelPanel/Normal");
            game.Run(0.5f);
            game.Click("ChooseGameTypeUI/GameDiffculty/LevelPanel/ChooseGametype/IndividualGame");
        }

        void EnterRoomAndWait()
        {
            EnterRoom();
            // The room counts as ready only when the client is in RoomState, the server has seated
            // the account, and the client shows a name in the seat the server chose; the two
            // server reads take the lock separately, and Until keeps retrying until everything
            // agrees.
            Assert.True(Until(() => game.State == "RoomState" && Server(a => a.Room) != null && game.Label(Seats + Server(a => a.Room.PosOf(a)) + "/Rolename") != null));
        }

        /// <summary>The room's back button, then the mode select's back button.</summary>
        void LeaveToHall()
        {
            // Leaving takes two backs: the room returns to the mode select, and that screen's
            // Back1 returns to the hall.
            game.Click("RoomUI/Back");
            Assert.True(Until(() => game.State == "ChooseGameTypeState"));
            game.Click("ChooseGameTypeUI/Back1");
            Assert.True(Until(() => game.State == "HallState"));
            Assert.True(game.IsOpen("HallUI"));
        }

        [Fact]
        public void MatchedIntoANewRoomAsMasterThenLeavingGoesBackThroughTheModeSelect()
        {
            EnterRoomAndWait();
            Assert.Equal("RoomState", game.State);
            Assert.True(game.IsOpen("RoomUI"));
            Assert.NotNull(Server(a => a.Room));
            Assert.Same(Me, Server(a => a.Room.Master));
            Assert.Equal(GameType.GT_FRIEND_SINGLE, Server(a => a.Room.Type));
            // A freshly matched room puts its master in seat 1.
            Assert.Equal(Server(a => a.Name), game.Label(Seats + "1/Rolename"));
            Assert.Equal("房  主", game.Label(Seats + "1/Tips/prepare"));
            Assert.Equal("开   始", game.Label("RoomUI/Button/Begin/Label"));
            // RoomPosMessage holds one entry per seat, and 1 marks an open seat (closing seat 3
            // later sets its entry to 0), so a new room reads 1, 1, 1, 1.
            Assert.Equal(new[] { 1, 1, 1, 1 }, Singleton<MainPlayer>.Instance.RoomPosMessage.ToArray());

            LeaveToHall();
            // The server clears Room only once the client has gone through the room's back button.
            Assert.Null(Server(a => a.Room));
        }

        [Fact]
        public void AMatchTheServerRefusesForLackOfStaminaShowsItsBoxAndOkGoesToTheHall()
        {
            // Stamina is saved and restored in finally, so later tests on the same account can
            // still be matched.
            int hp = Server(a => a.Hp);
            // With Hp at 0 the server refuses the match request.
            lock (TestServers.Host.Sync) Me.Hp = 0;
            try
            {
                EnterRoom();
                Assert.True(Until(() => game.IsOpen("MessageBoxUI")));
                // On refusal the client stays on the mode select with the message box, and the
                // server creates no room.
                Assert.Equal("ChooseGameTypeState", game.State);
                Assert.Null(Server(a => a.Room));
                game.Click("MessageBoxUI/ConfirmBtn");
                Assert.True(Until(() => game.State == "HallState"));
                Assert.False(game.IsOpen("MessageBoxUI"));
            }
            finally
            {
                lock (TestServers.Host.Sync) Me.Hp = hp;
            }
        }

        [Fact]
        public void QuickChangeSeatsThePlayerInAnotherRoom()
        {
            EnterRoomAndWait();
            // The first room's id is kept so the change can be seen on the server side.
            uint first = Server(a => a.Room.Id);
            // This player's entry in the client's seat list; once the list is replaced for the new
            // room, this entry no longer being in it shows the client has followed.
            CharInfoForOthers shown = Singleton<RoomModule>.Instance.RoomAllRoleMessage.Find(r => r.acc_id == Server(a => a.Id));
            game.Click("RoomUI/Button/ChangeRoom");
            // the server seats us at once; the client has followed when it shows the new room's seats
            Assert.True(Until(() => Server(a => a.Room != null && a.Room.Id != first) && !Singleton<RoomModule>.Instance.RoomAllRoleMessage.Contains(shown)
                && game.Label(Seats + "1/Rolename") != null));
            Assert.Equal("RoomState", game.State);
            // In the new room the player again sits in seat 1.
            Assert.Equal(Server(a => a.Name), game.Label(Seats + "1/Rolename"));
            LeaveToHall();
        }

        [Fact]
        public void TheMasterClosesAndReopensAnEmptySeatAndMovesToAnother()
        {
            EnterRoomAndWait();
            game.Click(Seats + "3/Close");
            // Seats are numbered from 1 but RoomPosMessage from 0, so seat 3 is entry 2; the
            // server's Closed is indexed by the seat number itself.
            Assert.True(Until(() => Singleton<MainPlayer>.Instance.RoomPosMessage[2] == 0));
            Assert.True(Server(a => a.Room.Closed[3]));

            // Clicking the background of a closed seat opens it again, and its entry returns to 1.
            game.Click(Seats + "3/background1");
            Assert.True(Until(() => Singleton<MainPlayer>.Instance.RoomPosMessage[2] == 1));
            Assert.False(Server(a => a.Room.Closed[3]));

            // Clicking an empty open seat moves the master there, so seat 1 is left empty.
            game.Click(Seats + "2/background1");
            Assert.True(Until(() => Singleton<MainPlayer>.Instance.RoomPosition == 2));
            Assert.Equal(2, Server(a => a.Room.PosOf(a)));
            Assert.Equal(2, Singleton<MainPlayer>.Instance.RoomPosition);
            Assert.Equal(Server(a => a.Name), game.Label(Seats + "2/Rolename"));
            Assert.Null(game.Label(Seats + "1/Rolename"));
            LeaveToHall();
        }

        [Fact]
        public void AChanceCardCosts500GoldAndARedrawWithTooLittleGoldIsRefusedHere()
        {
            // Gold before any draw, used to check every later amount on both sides.
            int gold = Server(a => a.Gold);
            EnterRoomAndWait();
            game.Click("RoomUI/Button/Card");
            game.Run(0.5f);
            Assert.True(game.IsOpen("MessageTwochooseUI"));
            game.Click("MessageTwochooseUI/Confirm");
            // The draw is done when the card name shows and the client's gold has dropped by
            // exactly 500.
            Assert.True(Until(() => game.Label("RoomUI/CardTip/Cardname") != null && Singleton<MainPlayer>.Instance.GoldNumber == gold - 500));
            Assert.Equal(gold - 500, Server(a => a.Gold));
            Assert.Equal((long)(gold - 500), (long)Singleton<MainPlayer>.Instance.GoldNumber);
            // The server's drawn card must be the client's PropInRoom, and its configured
            // item_name must be the label shown.
            int card = Server(a => a.RoomCard);
            Assert.Equal(card, Singleton<MainPlayer>.Instance.PropInRoom.id);
            Assert.Equal(Boot.Instance.RandomCardConfigData.GetDate(card).item_name, game.Label("RoomUI/CardTip/Cardname"));

            // leave 700: one redraw brings the client to 200, the next is refused before any request
            lock (TestServers.Host.Sync) Me.Gold = 700;
            // With 700 gold, one redraw costs 500 and leaves 200 on both server and client.
            game.Click("RoomUI/CardTip/Cardagain");
            Assert.True(Until(() => Singleton<MainPlayer>.Instance.GoldNumber == 200));
            Assert.Equal(200, Server(a => a.Gold));
            // One second lets the first redraw finish before the second click.
            game.Run(1);
            game.Click("RoomUI/CardTip/Cardagain");
            game.Run(1);
            // With 200 gold a 500 redraw is refused in the client: the hint shows and the server's
            // gold stays at 200, because no request was sent.
            Assert.Equal("金币不足！", MonoSingleton<HintManager>.Instance.GetHintStr());
            Assert.Equal(200, Server(a => a.Gold));

            // one more draw brings the gold back to where it was, on both sides
            lock (TestServers.Host.Sync) Me.Gold = gold + 500;
            // The client's own count is set too, since the client checks it before sending; one
            // draw then takes gold + 500 down to gold.
            Singleton<MainPlayer>.Instance.GoldNumber = gold + 500;
            game.Click("RoomUI/CardTip/Cardagain");
            Assert.True(Until(() => Server(a => a.Gold) == gold && Singleton<MainPlayer>.Instance.GoldNumber == gold));
            // Confirm closes the card tip so the back button can leave the room.
            game.Click("RoomUI/CardTip/Confirm");
            game.Run(0.5f);
            LeaveToHall();
        }

        [Fact]
        public void InvitingWithNoFriendsShowsTheNoFriendTip()
        {
            // The friend list is copied, emptied for the test, and put back in finally, so other
            // tests keep their friends.
            uint[] friends = Server(a => a.Friends.ToArray());
            lock (TestServers.Host.Sync) Me.Friends.Clear();
            try
            {
                EnterRoomAndWait();
                game.Click(Seats + "2/InviteFriend");
                // The tips panel opens with its no-friend part showing when the account has no
                // friends.
                Assert.True(Until(() => UnityEngine.Host.Find(GameSession.Panel + "RoomUI/InviteFriendTips", true).activeSelf));
                Assert.True(UnityEngine.Host.Find(GameSession.Panel + "RoomUI/InviteFriendTips/NoFriendTips", true).activeInHierarchy);
                // Clicking the panel's background closes it again.
                game.Click("RoomUI/InviteFriendTips/background1");
                game.Run(0.5f);
                Assert.False(UnityEngine.Host.Find(GameSession.Panel + "RoomUI/InviteFriendTips", true).activeSelf);
                LeaveToHall();
            }
            finally
            {
                lock (TestServers.Host.Sync) Me.Friends.AddRange(friends);
            }
        }

        /// <summary>The game's room, joined by a second player who answers as if invited (the servers stand-in seats whoever answers for an open room).</summary>
        RawClient GuestJoins()
        {
            // A fresh account whose key starts with the game's account key, signed in as its own
            // client.
            RawClient guest = RawClient.SignIn(RawClient.NewAccount(game.Account));
            AnswerInvitation answer = new AnswerInvitation();
            // Result 1 answers the invitation as accepted, for the room this game's player is in.
            answer.result = 1;
            answer.acc_id = Me.Id;
            answer.room_id = Server(a => a.Room.Id);
            guest.Send(MessageIDManager.AnswerInvitationID, answer);
            // A zero result means the server seated the guest.
            Assert.Equal(0, guest.Wait<AnswerInvitationResp>(MessageIDManager.AnswerInvitationRespID).result);
            // The guest takes seat 2, the first open seat after the master.
            Assert.True(Until(() => game.Label(Seats + "2/Rolename") == guest.Account.Name));
            return guest;
        }

        [Fact]
        public void TheMasterCanStartOnlyWhenTheGuestIsReadyAndSeesTheGuestsProfileAddsAFriendAndKicksTheGuest()
        {
            EnterRoomAndWait();
            using (RawClient guest = GuestJoins())
            {
                // The room object is kept, because after the kick the guest's account no longer
                // leads to it.
                Room room = Server(a => a.Room);
                // the guest is not ready: the master's start sends nothing, the room stays
                Assert.False(Singleton<RoomModule>.Instance.Canstar);
                game.Click("RoomUI/Button/Begin");
                game.Run(1.5f);
                Assert.Equal("RoomState", game.State);
                // No match on the server shows the start was not sent.
                Assert.Null(Server(a => a.Match));

                RoomAction ready = new RoomAction();
                ready.type = ActionType.AT_READY;
                // pos 2 is the guest's own seat.
                ready.pos = 2;
                guest.Send(MessageIDManager.RoomActionID, ready);
                Assert.True(Until(() => Singleton<RoomModule>.Instance.Canstar));
                Assert.True(Server(a => a.Room.Ready[2]));
                // GetMessage(2) is the client's entry for seat 2; 1 means ready and 0 means not
                // ready.
                Assert.Equal(1u, Singleton<RoomModule>.Instance.GetMessage(2).is_room_ready);

                RoomAction cancel = new RoomAction();
                cancel.type = ActionType.AT_CANCEL;
                cancel.pos = 2;
                guest.Send(MessageIDManager.RoomActionID, cancel);
                Assert.True(Until(() => !Singleton<RoomModule>.Instance.Canstar));
                Assert.Equal(0u, Singleton<RoomModule>.Instance.GetMessage(2).is_room_ready);

                // the guest's seat shows the guest's profile; add as friend asks, then the server makes them friends
                game.Click(Seats + "2/background1");
                game.Run(0.5f);
                Assert.True(UnityEngine.Host.Find(GameSession.Panel + "RoomUI/SeeInformation", true).activeSelf);
                game.Click("RoomUI/SeeInformation/Showcase11/PlayerMessage/Button");
                game.Run(0.5f);
                Assert.True(game.IsOpen("MessageTwochooseUI"));
                game.Click("MessageTwochooseUI/Confirm");
                // The add-friend request goes through the confirm dialog; the server records the
                // friendship, and the client's MyFriends then lists the guest.
                Assert.True(Until(() => Server(a => a.Friends.Contains(guest.Account.Id))));
                Assert.Contains(Singleton<MainPlayer>.Instance.MyFriends, f => f.accid == guest.Account.Id);
                game.Click("RoomUI/SeeInformation/background1");
                game.Run(0.5f);
                Assert.False(UnityEngine.Host.Find(GameSession.Panel + "RoomUI/SeeInformation", true).activeSelf);

                // the master kicks the guest: the guest is told and the seat empties on both sides
                game.Click(Seats + "2/Close");
                // The guest's queue is searched for the kick notice only, leaving other notices
                // queued.
                ActionNotify kicked = guest.Wait<ActionNotify>(MessageIDManager.ActionNotifyID, n => n.type == ActionType.AT_KICK);
                Assert.Equal(guest.Account.Id, kicked.acc_id);
                Assert.True(Until(() => game.Label(Seats + "2/Rolename") == null));
                // The kicked guest's server account has no room.
                Assert.Null(TestServers.Host.Accounts.Get(guest.Account.Id).Room);
                // After the kick, the master is the only human left in the room.
                Assert.Single(room.Humans());
            }
            // The guest's connection is closed by the using block before the master leaves.
            LeaveToHall();
        }

        /// <summary>
        /// Path prefix of the invitation popup's widgets.
        /// </summary>
        const string Invite = "InviteedTips/inviteedTips/";

        /// <summary>Another player opens a friend room and invites the game's player; the popup shows in the hall.</summary>
        RawClient InvitingMaster()
        {
            RawClient master = RawClient.SignIn(RawClient.NewAccount(game.Account));
            GameMatchReq match = new GameMatchReq();
            // A multiplayer, gold-difficulty friend match, which the server answers with 0 and a
            // new room that this client masters.
            match.model = GameModel.GM_MULTIPLAYER;
            match.difficulty = GameDifficulty.GD_GOLD;
            match.type = GameType.GT_FRIEND_SINGLE;
            master.Send(MessageIDManager.GameMatchReqID, match);
            Assert.Equal(0, master.Wait<GameMatchResp>(MessageIDManager.GameMatchRespID).result);
            InviteFriends invite = new InviteFriends();
            // The invitation goes to the game's player by account id.
            invite.friend_id = Me.Id;
            master.Send(MessageIDManager.InviteFriendsID, invite);
            // The popup is up once it shows the inviting master's name.
            Assert.True(Until(() => game.Label(Invite + "RoleName") == master.Account.Name));
            return master;
        }

        [Fact]
        public void AnInvitationIsRefusedOrAcceptedAndTheGuestGetsReadyCancelsAndIsKicked()
        {
            // Invitations are shown in the hall, so the test waits to be there first.
            Assert.True(Until(() => game.State == "HallState"));
            using (RawClient master = InvitingMaster())
            {
                // refused: the popup closes and the player stays in the hall
                game.Click(Invite + "Refuse");
                game.Run(0.5f);
                // Refusing removes the popup object, so the lookup finds nothing.
                Assert.Null(UnityEngine.Host.Find(GameSession.Panel + "InviteedTips"));
                Assert.Equal("HallState", game.State);
                Assert.Null(Server(a => a.Room));

                // invited again and accepted: the player sits in the master's room as a guest
                InviteFriends again = new InviteFriends();
                again.friend_id = Me.Id;
                master.Send(MessageIDManager.InviteFriendsID, again);
                Assert.True(Until(() => game.Label(Invite + "RoleName") == master.Account.Name));
                game.Click(Invite + "Comfirm");
                // Accepting seats the game's player in seat 2 of the master's room.
                Assert.True(Until(() => game.State == "RoomState" && game.Label(Seats + "2/Rolename") != null));
                // The game's player and the master share the same server room object.
                Assert.Same(TestServers.Host.Accounts.Get(master.Account.Id).Room, Server(a => a.Room));
                Assert.Equal(2, Server(a => a.Room.PosOf(a)));
                Assert.False(Singleton<MainPlayer>.Instance.IsRoomMaster);
                Assert.Equal(master.Account.Name, game.Label(Seats + "1/Rolename"));
                Assert.Equal(Server(a => a.Name), game.Label(Seats + "2/Rolename"));

                // the guest's button readies and cancels; the master is told whether it may start
                game.Click("RoomUI/Button/Begin");
                Assert.True(Until(() => Singleton<MainPlayer>.Instance.is_ready));
                Assert.True(Server(a => a.Room.Ready[2]));
                // When the guest is ready, the master's ready notice carries can_start 1.
                Assert.Equal(1u, master.Wait<ActionNotify>(MessageIDManager.ActionNotifyID, n => n.type == ActionType.AT_READY).can_start);
                // a ready guest can't leave
                game.Click("RoomUI/Back");
                game.Run(1);
                Assert.Equal("RoomState", game.State);
                // Another second passes before Begin is clicked again to cancel.
                game.Run(1);
                game.Click("RoomUI/Button/Begin");
                Assert.True(Until(() => !Singleton<MainPlayer>.Instance.is_ready));
                Assert.False(Server(a => a.Room.Ready[2]));
                // The cancel notice is filtered by this player's id and must carry can_start 0.
                Assert.Equal(0u, master.Wait<ActionNotify>(MessageIDManager.ActionNotifyID, n => n.type == ActionType.AT_CANCEL && n.acc_id == Me.Id).can_start);

                // the master kicks the guest: back to the select of the last mode played (an
                // invitation doesn't change it; after a PVE level it is the PVE select)
                bool pve = Singleton<ChooseGameTypeModule>.Instance.MainGameModel == GameModel.GM_STAND_ALONE;
                RoomAction kick = new RoomAction();
                kick.type = ActionType.AT_KICK;
                kick.pos = 2;
                master.Send(MessageIDManager.RoomActionID, kick);
                Assert.True(Until(() => game.State == (pve ? "PVEChooseLevelState" : "ChooseGameTypeState")));
                Assert.Null(Server(a => a.Room));
                Assert.False(game.IsOpen("RoomUI"));
                game.Click(pve ? "PVEUI/BackBtn" : "ChooseGameTypeUI/Back1");
                Assert.True(Until(() => game.State == "HallState"));
                Assert.True(game.IsOpen("HallUI"));

                // an invitation to a room that is gone meanwhile: the server's 304 shows as the code's hint
                master.Send(MessageIDManager.InviteFriendsID, again);
                Assert.True(Until(() => game.Label(Invite + "RoleName") == master.Account.Name));
                RoomAction leave = new RoomAction();
                leave.type = ActionType.AT_LEAVE;
                // The master leaves from seat 1; with nobody left, the room is gone before the
                // invitation is answered.
                leave.pos = 1;
                master.Send(MessageIDManager.RoomActionID, leave);
                Assert.True(Until(() => TestServers.Host.Accounts.Get(master.Account.Id).Room == null));
                game.Click(Invite + "Comfirm");
                // Accepting an invitation to a room that no longer exists shows the hint for the
                // server's code 304, and the player stays in the hall.
                Assert.True(Until(() => MonoSingleton<HintManager>.Instance.GetHintStr() == "未被邀请"));
                Assert.Equal("HallState", game.State);
            }
        }
    }
}
