using Servers;
using telnorix.proto.msg;
using Xunit;

namespace Game.Tests
{
    /// <summary>Room and matching (jobs 75-84): from the hall into a room and back, through the room screen's own buttons.</summary>
    [Collection("game")]
    public class RoomTests
    {
        const string Seats = "RoomUI/Roles/Role";
        readonly GameSession game;

        public RoomTests(GameSession game) { this.game = game; }

        Account Me { get { return TestServers.Host.Accounts.ByKey[game.Account]; } }

        T Server<T>(System.Func<Account, T> read)
        {
            lock (TestServers.Host.Sync) return read(Me);
        }

        /// <summary>Steps frames until the condition holds (the servers answer from other threads; a loaded machine is slow), at most 15 s of real time.</summary>
        bool Until(System.Func<bool> done)
        {
            System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > 15) return false;
                game.Run(GamePlayer.FrameTime);
                System.Threading.Thread.Sleep(3);
            }
            game.Run(0.2f);
            return true;
        }

        /// <summary>Hall → mode select → the first channel card → individual friend game.</summary>
        void EnterRoom()
        {
            Assert.True(Until(() => game.State == "HallState"));
            Assert.True(game.Click("HallUI/Friends/Button/Enter"));
            Assert.True(Until(() => game.State == "ChooseGameTypeState"));
            game.Click("ChooseGameTypeUI/GameDiffculty/LevelPanel/Normal");
            game.Run(0.5f);
            game.Click("ChooseGameTypeUI/GameDiffculty/LevelPanel/ChooseGametype/IndividualGame");
        }

        void EnterRoomAndWait()
        {
            EnterRoom();
            Assert.True(Until(() => game.State == "RoomState" && Server(a => a.Room) != null && game.Label(Seats + Server(a => a.Room.PosOf(a)) + "/Rolename") != null));
        }

        /// <summary>The room's back button, then the mode select's back button.</summary>
        void LeaveToHall()
        {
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
            Assert.Equal(Server(a => a.Name), game.Label(Seats + "1/Rolename"));
            Assert.Equal("房  主", game.Label(Seats + "1/Tips/prepare"));
            Assert.Equal("开   始", game.Label("RoomUI/Button/Begin/Label"));
            Assert.Equal(new[] { 1, 1, 1, 1 }, Singleton<MainPlayer>.Instance.RoomPosMessage.ToArray());

            LeaveToHall();
            Assert.Null(Server(a => a.Room));
        }

        [Fact]
        public void AMatchTheServerRefusesForLackOfStaminaShowsItsBoxAndOkGoesToTheHall()
        {
            int hp = Server(a => a.Hp);
            lock (TestServers.Host.Sync) Me.Hp = 0;
            try
            {
                EnterRoom();
                Assert.True(Until(() => game.IsOpen("MessageBoxUI")));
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
            uint first = Server(a => a.Room.Id);
            CharInfoForOthers shown = Singleton<RoomModule>.Instance.RoomAllRoleMessage.Find(r => r.acc_id == Server(a => a.Id));
            game.Click("RoomUI/Button/ChangeRoom");
            // the server seats us at once; the client has followed when it shows the new room's seats
            Assert.True(Until(() => Server(a => a.Room != null && a.Room.Id != first) && !Singleton<RoomModule>.Instance.RoomAllRoleMessage.Contains(shown)
                && game.Label(Seats + "1/Rolename") != null));
            Assert.Equal("RoomState", game.State);
            Assert.Equal(Server(a => a.Name), game.Label(Seats + "1/Rolename"));
            LeaveToHall();
        }

        [Fact]
        public void TheMasterClosesAndReopensAnEmptySeatAndMovesToAnother()
        {
            EnterRoomAndWait();
            game.Click(Seats + "3/Close");
            Assert.True(Until(() => Singleton<MainPlayer>.Instance.RoomPosMessage[2] == 0));
            Assert.True(Server(a => a.Room.Closed[3]));

            game.Click(Seats + "3/background1");
            Assert.True(Until(() => Singleton<MainPlayer>.Instance.RoomPosMessage[2] == 1));
            Assert.False(Server(a => a.Room.Closed[3]));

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
            int gold = Server(a => a.Gold);
            EnterRoomAndWait();
            game.Click("RoomUI/Button/Card");
            game.Run(0.5f);
            Assert.True(game.IsOpen("MessageTwochooseUI"));
            game.Click("MessageTwochooseUI/Confirm");
            Assert.True(Until(() => game.Label("RoomUI/CardTip/Cardname") != null && Singleton<MainPlayer>.Instance.GoldNumber == gold - 500));
            Assert.Equal(gold - 500, Server(a => a.Gold));
            Assert.Equal((long)(gold - 500), (long)Singleton<MainPlayer>.Instance.GoldNumber);
            int card = Server(a => a.RoomCard);
            Assert.Equal(card, Singleton<MainPlayer>.Instance.PropInRoom.id);
            Assert.Equal(Boot.Instance.RandomCardConfigData.GetDate(card).item_name, game.Label("RoomUI/CardTip/Cardname"));

            // leave 700: one redraw brings the client to 200, the next is refused before any request
            lock (TestServers.Host.Sync) Me.Gold = 700;
            game.Click("RoomUI/CardTip/Cardagain");
            Assert.True(Until(() => Singleton<MainPlayer>.Instance.GoldNumber == 200));
            Assert.Equal(200, Server(a => a.Gold));
            game.Run(1);
            game.Click("RoomUI/CardTip/Cardagain");
            game.Run(1);
            Assert.Equal("金币不足！", MonoSingleton<HintManager>.Instance.GetHintStr());
            Assert.Equal(200, Server(a => a.Gold));

            // one more draw brings the gold back to where it was, on both sides
            lock (TestServers.Host.Sync) Me.Gold = gold + 500;
            Singleton<MainPlayer>.Instance.GoldNumber = gold + 500;
            game.Click("RoomUI/CardTip/Cardagain");
            Assert.True(Until(() => Server(a => a.Gold) == gold && Singleton<MainPlayer>.Instance.GoldNumber == gold));
            game.Click("RoomUI/CardTip/Confirm");
            game.Run(0.5f);
            LeaveToHall();
        }

        [Fact]
        public void InvitingWithNoFriendsShowsTheNoFriendTip()
        {
            uint[] friends = Server(a => a.Friends.ToArray());
            lock (TestServers.Host.Sync) Me.Friends.Clear();
            try
            {
                EnterRoomAndWait();
                game.Click(Seats + "2/InviteFriend");
                Assert.True(Until(() => UnityEngine.Host.Find(GameSession.Panel + "RoomUI/InviteFriendTips", true).activeSelf));
                Assert.True(UnityEngine.Host.Find(GameSession.Panel + "RoomUI/InviteFriendTips/NoFriendTips", true).activeInHierarchy);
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
    }
}
