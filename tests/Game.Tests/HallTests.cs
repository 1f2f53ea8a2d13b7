/*
 * Drives the hall and its settings screens by clicking the game's own buttons on a shared
 * GameSession. It then checks each result on both sides: the client's Singleton<MainPlayer> and
 * its labels, and the test server's Account for the signed-in player. xUnit builds a fresh
 * instance for every test, and the constructor's BackToHall first returns the shared session to
 * the hall. Accounts are created and pushes sent under TestServers.Host.Sync, and the tests then
 * advance game time with Run or RunUntil until the client shows the change. Tests that change
 * sound settings or currencies set them back before they end.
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
    /// <summary>The hall, the profile, the top bar and the settings screen, from the hall's own buttons.</summary>
    [Collection("game")]
    public class HallTests
    {
        /// <summary>
        /// Path of the text label inside a spawned hint, below GameSession.Panel; Hints matches
        /// every label at this path, so several hints shown at once are all returned.
        /// </summary>
        const string Hint = "HintUI/GameHint/HintObjItem(Clone)/mText";
        readonly GameSession game;

        public HallTests(GameSession game) { this.game = game; game.BackToHall(); }

        /// <summary>
        /// Looks up the server's Account for this session's account key on every use, so each
        /// assertion reads the server record as it is at that moment.
        /// </summary>
        Account Me { get { return TestServers.Host.Accounts.ByKey[game.Account]; } }

        /// <summary>Every hint line shown now.</summary>
        List<string> Hints()
        {
            return game.Player.Labels().Where(l => l.Key == GameSession.Panel + Hint).Select(l => l.Value).ToList();
        }

        /// <summary>What the server pushes by itself (a GM tool, a match result): sent on the player's platform connection.</summary>
        void Push<T>(uint id, T msg)
        {
            // Sent under the host's lock, the same lock taken where the tests create accounts, so
            // the push does not overlap other work done under Host.Sync.
            lock (TestServers.Host.Sync)
            {
                Me.Plat.Send(id, msg);
            }
        }

        bool RunUntil(Func<bool> done, float seconds = 10)
        {
            // Advances the game until done returns true or the given seconds pass; every caller
            // wraps it in Assert.True, so false means the wait ran out.
            return game.RunUntil(done, seconds);
        }

        static string NewName()
        {
            // "N" followed by the first four hex digits of a new GUID, five characters in all
            // (e.g. "N3fa8"), which stays within the five-character limit the rename test checks;
            // repeats between calls are unlikely.
            return "N" + Guid.NewGuid().ToString("N").Substring(0, 4);
        }

        void OpenSettings()
        {
            // The player has been through the welcome guide that the settings button steps through,
            // as the server and the client both record, so the screen opens without its shade.
            Me.GuideSchedule[6] = GlobalConst.WELCOMESTEP;
            Singleton<MainPlayer>.Instance.Guide_schedule[6] = GlobalConst.WELCOMESTEP;
            game.Click("HallUI/Set");
            game.Run(1);
            Assert.True(game.IsOpen("SystemSettingsUI"));
        }

        void CloseSettings()
        {
            game.Click("SystemSettingsUI/Tite/CloseBtn");
            game.Run(0.5f);
            Assert.False(game.IsOpen("SystemSettingsUI"));
        }

        [Fact]
        public void TheHallShowsMyProfileAndSwitchesToTheAttributePageAndBack()
        {
            Account me = Me;
            Assert.Equal(me.Name, game.Label("HallUI/Showcase/InfoPage/message/Name"));
            Assert.Equal(me.Id.ToString(), game.Label("HallUI/Showcase/InfoPage/ID/ID"));
            // The level shown comes from the client's MainPlayer, not from the server record, with
            // a "Lv." prefix.
            Assert.Equal("Lv." + Singleton<MainPlayer>.Instance.RoleLevel, game.Label("HallUI/Showcase/InfoPage/message/Level/Lv"));

            game.Click("HallUI/Showcase/InfoPage/Button");
            game.Run(0.5f);
            // The button swaps the pages: afterwards the attribute page is found and the info page
            // is not, so only one of the two exists.
            Assert.True(Host.Find(GameSession.Panel + "HallUI/Showcase/AttributePage") != null);
            Assert.Null(Host.Find(GameSession.Panel + "HallUI/Showcase/InfoPage"));
            // The first property number is escape_prob formatted with plain ToString, so it must
            // match the client's final properties exactly.
            Assert.Equal(Singleton<MainPlayer>.Instance.MainPlayerfinalProperties.escape_prob.ToString(), game.Label("HallUI/Showcase/AttributePage/PropertyPanel/Property/item1/Number1"));

            game.Click("HallUI/Showcase/AttributePage/Button");
            game.Run(0.5f);
            // The attribute page's own button swaps back, and the info page shows the name again.
            Assert.Null(Host.Find(GameSession.Panel + "HallUI/Showcase/AttributePage"));
            Assert.Equal(me.Name, game.Label("HallUI/Showcase/InfoPage/message/Name"));
        }

        [Fact]
        public void ANewNicknameCostsOneHundredDiamondsAndShowsInTheHall()
        {
            OpenSettings();
            game.Click("SystemSettingsUI/PersonalInfo");
            game.Run(0.5f);
            Assert.True(game.IsOpen("PersonalInfoSettingUI"));
            // The input starts out filled with the current name from the server record.
            Assert.Equal(Me.Name, game.Label("PersonalInfoSettingUI/Name/Input/Label"));

            // Longer than five characters: refused before anything is asked.
            game.Type("PersonalInfoSettingUI/Name/Input", "Toolong");
            game.Click("PersonalInfoSettingUI/EnterBtn");
            game.Run(0.5f);
            // "Toolong" has seven characters, so the client shows the too-long hint and opens no
            // confirmation box; no diamonds are at stake.
            Assert.Contains("名字过长，请重新修改", Hints());
            Assert.False(game.IsOpen("MessageBoxUI"));

            // A name another player carries: the server's 150.
            string taken = NewName();
            // A second account, created under the host's lock, carries the taken name so that the
            // server sees the clash.
            lock (TestServers.Host.Sync)
            {
                Account other = TestServers.Host.Accounts.Create("other" + taken, "pw");
                other.Name = taken;
                other.Created = true;
            }
            // The balance before the attempt; a refused rename must leave it unchanged.
            int diamonds = Me.Diamond;
            game.Type("PersonalInfoSettingUI/Name/Input", taken);
            game.Click("PersonalInfoSettingUI/EnterBtn");
            game.Run(0.5f);
            // Before any request is sent, the client asks the player to confirm a price of 100
            // diamonds, with the 100 inside an NGUI color tag.
            Assert.Equal("确定花费[ff0000]100[-]个钻石修改昵称吗？", game.Label("MessageBoxUI/Info"));
            // Confirming reaches the server only when the balance is above 100. At 100 or fewer,
            // this block and the loop below are both skipped, and the test goes straight to the
            // not-enough-diamonds case.
            if (diamonds > 100)
            {
                game.Click("MessageBoxUI/ConfirmBtn");
                // The server refuses the taken name, and the client shows the invalid-name hint.
                Assert.True(RunUntil(() => Hints().Contains("名字不合法！")));
                Assert.Equal(diamonds, Me.Diamond);
                // The player is not charged, and the rename screen stays open for another try.
                Assert.True(game.IsOpen("PersonalInfoSettingUI"));

                // A free name: charged, and the hall and the top bar follow the server's pushes.
                string name = NewName();
                game.Type("PersonalInfoSettingUI/Name/Input", name);
                game.Click("PersonalInfoSettingUI/EnterBtn");
                game.Run(0.5f);
                game.Click("MessageBoxUI/ConfirmBtn");
                // Waits for both conditions at once, because either one can hold before the other.
                Assert.True(RunUntil(() => !game.IsOpen("PersonalInfoSettingUI") && game.Label("HallUI/Showcase/InfoPage/message/Name") == name));
                Assert.Contains("修改成功", Hints());
                Assert.Equal(name, Me.Name);
                // The charge is exactly 100.
                Assert.Equal(diamonds - 100, Me.Diamond);
                Assert.Equal(name, game.Label("HallUI/Showcase/InfoPage/message/Name"));
                // The top bar formats diamonds with N0 grouping, e.g. 1234 shows as "1,234" under
                // an English culture.
                Assert.Equal(Me.Diamond.ToString("N0"), game.Label("RoleMessageUI/RoleMessageUI/Diamond/Diamondnumber"));
                // Reopens the rename screen, which both the loop below and the store case expect
                // to be open.
                game.Click("SystemSettingsUI/PersonalInfo");
                game.Run(0.5f);
            }

            // Keep renaming until 100 diamonds or fewer are left: then the client refuses and offers the store.
            while (Singleton<MainPlayer>.Instance.DiamondNumber > 100)
            {
                // Each pass spends 100 from the client's count. For example, 350 goes to 250, then
                // 150, then 50: three renames, after which the loop stops.
                game.Type("PersonalInfoSettingUI/Name/Input", NewName());
                game.Click("PersonalInfoSettingUI/EnterBtn");
                game.Run(0.5f);
                game.Click("MessageBoxUI/ConfirmBtn");
                // The wait is only for the screen to close, which happens on success, so a refusal
                // here would end in a timeout.
                Assert.True(RunUntil(() => !game.IsOpen("PersonalInfoSettingUI")));
                game.Click("SystemSettingsUI/PersonalInfo");
                game.Run(0.5f);
            }
            // The current name, kept to check that the refused rename leaves the server record
            // unchanged.
            string before = Me.Name;
            game.Type("PersonalInfoSettingUI/Name/Input", NewName());
            game.Click("PersonalInfoSettingUI/EnterBtn");
            game.Run(0.5f);
            game.Click("MessageBoxUI/ConfirmBtn");
            game.Run(1);
            // With 100 or fewer diamonds the client answers on its own: the box says there are not
            // enough diamonds, and its confirm button offers the store.
            Assert.Equal("钻石不足！", game.Label("MessageBoxUI/ItemObj/ItemInfo"));
            Assert.Equal("前往商店", game.Label("MessageBoxUI/ConfirmBtn/ConfirmBtnInfo"));
            Assert.Equal(before, Me.Name);
            // Closed with the close button rather than confirm, so the store does not open.
            game.Click("MessageBoxUI/CloseBtn");
            game.Run(0.5f);
            Assert.False(game.IsOpen("MessageBoxUI"));

            game.Click("PersonalInfoSettingUI/Tite/CloseBtn");
            game.Run(0.5f);
            Assert.False(game.IsOpen("PersonalInfoSettingUI"));
            CloseSettings();
        }

        [Fact]
        public void ASignatureChosenFromTheListIsSavedWithoutChangingTheName()
        {
            OpenSettings();
            game.Click("SystemSettingsUI/PersonalInfo");
            game.Run(0.5f);
            // The name and the balance are kept to show that changing the signature neither
            // renames the player nor charges diamonds.
            string name = Me.Name;
            int diamonds = Me.Diamond;

            // Unchanged: nothing is sent, the screen says so and closes.
            game.Click("PersonalInfoSettingUI/EnterBtn");
            Assert.True(RunUntil(() => !game.IsOpen("PersonalInfoSettingUI")));
            Assert.Contains("修改成功", Hints());

            game.Click("SystemSettingsUI/PersonalInfo");
            game.Run(0.5f);
            game.Click("PersonalInfoSettingUI/State/statelabel");
            game.Run(0.5f);
            // Tapping the state label opens the list of preset options.
            Assert.NotNull(Host.Find(GameSession.Panel + "PersonalInfoSettingUI/StateOptions"));
            // the six preset texts; the one picked is the first that is not the signature already
            string[] options = Enumerable.Range(2, 6).Select(i => game.Label("PersonalInfoSettingUI/StateOptions/Item" + i + "/Option" + i)).ToArray();
            // The options sit at Item2 through Item7, the six indices that Range(2, 6) yields, and
            // each must have a label.
            Assert.All(options, Assert.NotNull);
            // FindIndex counts from zero while item numbers start at 2. For example, if Item2
            // already holds the signature, FindIndex gives 1 and pick is 3.
            int pick = Array.FindIndex(options, o => o != Me.Signature) + 2;
            string state = options[pick - 2];
            game.Click("PersonalInfoSettingUI/StateOptions/Item" + pick + "/Option" + pick);
            game.Run(0.5f);
            // Picking an option closes the list.
            Assert.Null(Host.Find(GameSession.Panel + "PersonalInfoSettingUI/StateOptions"));
            game.Click("PersonalInfoSettingUI/EnterBtn");
            // Waits until the screen has closed and the hall shows the new signature.
            Assert.True(RunUntil(() => !game.IsOpen("PersonalInfoSettingUI") && game.Label("HallUI/Showcase/InfoPage/state") == state));
            // No payment prompt appears: unlike a new name, a new signature has no price.
            Assert.False(game.IsOpen("MessageBoxUI"));
            Assert.Equal(state, Me.Signature);
            Assert.Equal(name, Me.Name);
            Assert.Equal(diamonds, Me.Diamond);
            Assert.Equal(state, Singleton<MainPlayer>.Instance.signature);
            Assert.Equal(state, game.Label("HallUI/Showcase/InfoPage/state"));
            CloseSettings();
        }

        [Fact]
        public void FeedbackIsSentWhileTheServerGrantsTimesAndRefusedLocallyAfterwards()
        {
            OpenSettings();
            game.Click("SystemSettingsUI/FeedBack");
            game.Run(0.5f);
            // The limit line shows the client's remaining count out of 3.
            Assert.Equal(string.Format("当日限制次数{0}/3", Singleton<MainPlayer>.Instance.FeedBackCount), game.Label("SystemSettingsUI/FeedBackPage/LimitTips"));
            game.Type("SystemSettingsUI/FeedBackPage/Input", "the dice are slow");
            // "the dice are slow" has 17 characters, so the counter reads 17 out of 150.
            Assert.Equal("17/150", game.Label("SystemSettingsUI/FeedBackPage/WordsCount"));

            int sent = 0;
            // The loop runs while the client believes sends remain, and each pass compares against
            // the server's own count, read just before sending.
            while (Singleton<MainPlayer>.Instance.FeedBackCount > 0)
            {
                int left = Me.FeedbackLeft;
                game.Click("SystemSettingsUI/FeedBackPage/SendBtn");
                sent++;
                // If the server still grants a send, both counts drop by one together (e.g. 2 to
                // 1). If the server has none left while the client still shows some, it refuses
                // and the loop ends.
                if (left > 0)
                {
                    Assert.True(RunUntil(() => Singleton<MainPlayer>.Instance.FeedBackCount == left - 1 && Hints().Contains("发送成功")));
                    Assert.Contains("发送成功", Hints());
                    Assert.Equal(left - 1, Me.FeedbackLeft);
                    Assert.Equal(Me.FeedbackLeft, Singleton<MainPlayer>.Instance.FeedBackCount);
                    Assert.Equal(string.Format("当日限制次数{0}/3", Me.FeedbackLeft), game.Label("SystemSettingsUI/FeedBackPage/LimitTips"));
                }
                else
                {
                    Assert.True(RunUntil(() => Hints().Contains("意见反馈次数已用完")));
                    break;
                }
                // At most three sends, matching the daily limit of 3 shown on screen.
                Assert.True(sent <= 3);
            }
            // Used up: the client sends nothing more.
            game.Run(3);
            int before = Me.FeedbackLeft;
            game.Click("SystemSettingsUI/FeedBackPage/SendBtn");
            game.Run(1);
            Assert.Contains("意见反馈次数已用完", Hints());
            // The server's count is unchanged, so the client refused without sending anything.
            Assert.Equal(before, Me.FeedbackLeft);

            game.Click("SystemSettingsUI/FeedBackPage/Title/CloseBtn");
            game.Run(0.5f);
            // The feedback page closes on its own, before the settings screen is closed.
            Assert.Null(Host.Find(GameSession.Panel + "SystemSettingsUI/FeedBackPage"));
            CloseSettings();
        }

        [Fact]
        public void MusicAndSoundTogglesAndTheVolumeSliderTakeEffectAndAreShownOnReopening()
        {
            OpenSettings();
            // The original music flag and volume, restored at the end because the next test shares
            // this session.
            bool music = PlaySoundManager.GetMusicIsOpen();
            float volume = PlaySoundManager.GetPlayerSoundVolume();
            // The checkmark exists only while music is on.
            Assert.Equal(music, Host.Find(GameSession.Panel + "SystemSettingsUI/SetMusic/OpenMusic/OpenMusicCheckmark") != null);

            // Music must be on for the slider step below to change the volume.
            if (!music)
            {
                game.Click("SystemSettingsUI/SetMusic/OpenMusic");
            }
            // Music on: the slider sets the volume.
            Host.Find(GameSession.Panel + "SystemSettingsUI/SetSoundValue").GetComponent<UISlider>().value = 0.25f;
            // Setting the slider's value directly takes effect with no Run, so its change reaches
            // PlaySoundManager at once.
            Assert.Equal(0.25f, PlaySoundManager.GetPlayerSoundVolume());
            // Music off: the checkmark goes and the slider no longer changes the volume.
            game.Click("SystemSettingsUI/SetMusic/OpenMusic");
            Assert.False(PlaySoundManager.GetMusicIsOpen());
            Assert.Null(Host.Find(GameSession.Panel + "SystemSettingsUI/SetMusic/OpenMusic/OpenMusicCheckmark"));
            Host.Find(GameSession.Panel + "SystemSettingsUI/SetSoundValue").GetComponent<UISlider>().value = 0.75f;
            // With music off the slider moves, but the volume stays at 0.25.
            Assert.Equal(0.25f, PlaySoundManager.GetPlayerSoundVolume());

            // Sound is all or nothing.
            float sound = NGUITools.soundVolume;
            game.Click("SystemSettingsUI/SetSound/OpenSound");
            // A click switches between silent and full: for example, 0.6 becomes 0 and 0 becomes
            // 1.
            Assert.Equal(sound > 0f ? 0f : 1f, NGUITools.soundVolume);
            // The checkmark follows whether any sound is on.
            Assert.Equal(NGUITools.soundVolume > 0f, Host.Find(GameSession.Panel + "SystemSettingsUI/SetSound/OpenSound/OpenSoundCheckmark") != null);

            // Reopened, the screen shows the saved state.
            CloseSettings();
            OpenSettings();
            Assert.Null(Host.Find(GameSession.Panel + "SystemSettingsUI/SetMusic/OpenMusic/OpenMusicCheckmark"));
            // After reopening, the slider shows the saved 0.25, not the 0.75 it was last moved to
            // while music was off.
            Assert.Equal(0.25f, Host.Find(GameSession.Panel + "SystemSettingsUI/SetSoundValue").GetComponent<UISlider>().value);

            // Back as it was.
            game.Click("SystemSettingsUI/SetMusic/OpenMusic");
            // The volume is restored while music is on, because with music off the slider would
            // not change it.
            Host.Find(GameSession.Panel + "SystemSettingsUI/SetSoundValue").GetComponent<UISlider>().value = volume;
            if (!music)
            {
                game.Click("SystemSettingsUI/SetMusic/OpenMusic");
            }
            if (NGUITools.soundVolume != sound)
            {
                game.Click("SystemSettingsUI/SetSound/OpenSound");
            }
            // Both original values must be back before the screen is closed.
            Assert.Equal(music, PlaySoundManager.GetMusicIsOpen());
            Assert.Equal(volume, PlaySoundManager.GetPlayerSoundVolume());
            CloseSettings();
        }

        [Fact]
        public void AGmNoticeScrollsAlongTheTopBarAndTheNextOneFollowsIt()
        {
            // The container whose children are the scrolling notice labels; the tests below read
            // their order and positions.
            Transform box = Host.Find(GameSession.Panel + "RoleMessageUI/RoleMessageUI/Announcement/Panel/AnnouncementInfo").transform;
            string notice = "GM " + NewName();
            SystemNotice n = new SystemNotice();
            n.content = notice;
            // pushed while the mailbox hides the top bar: shown again, the bar starts the queued notice
            game.Click("HallUI/Friends/MySelf/mGiftBtn");
            game.Run(0.5f);
            // Pushed while the mailbox is open, one second before it closes.
            Push(MessageIDManager.SystemNoticeID, n);
            game.Run(1);
            game.Click("NewEmailUI/TaskAndMail/MyEmail/CloseButton");
            // The index of the child whose text is the notice, or -1 if there is none; it is
            // computed again on each use, so each use sees the box as it is then.
            Func<int> at = () => Enumerable.Range(0, box.childCount).FirstOrDefault(i => box.GetChild(i).GetComponent<UILabel>().text == notice, -1);
            // Waits up to 60 seconds, since the notice may be queued behind notices already
            // scrolling.
            Assert.True(RunUntil(() => at() >= 0, 60));
            Transform item = box.GetChild(at());
            float x = item.localPosition.x;
            game.Run(1);
            // After one second its x has dropped, so the label is moving left.
            Assert.True(item.localPosition.x < x);
            // past the start mark, the next one (the latest hint, no notice being queued) starts behind it
            Assert.True(RunUntil(() => box.childCount > at() + 1, 60));
            // The next child starts further right than the notice, behind it.
            Assert.True(box.GetChild(at() + 1).localPosition.x > item.localPosition.x);
        }

        [Fact]
        public void ALevelPushOpensTheLevelUpPopupAndCurrencyPushesUpdateTheTopBar()
        {
            MainPlayer player = Singleton<MainPlayer>.Instance;
            int level = player.RoleLevel;
            UpdateExpLevel exp = new UpdateExpLevel();
            exp.level = level;
            // Same level with one more point of exp: the client applies it without opening the
            // level-up popup.
            exp.exp = player.Exp + 1;
            Push(MessageIDManager.UpdateExpLevelID, exp);
            Assert.True(RunUntil(() => player.Exp == exp.exp));
            Assert.False(game.IsOpen("LevelUpUI"));

            exp = new UpdateExpLevel();
            // One level higher opens the popup.
            exp.level = level + 1;
            exp.exp = 0;
            Push(MessageIDManager.UpdateExpLevelID, exp);
            Assert.True(RunUntil(() => game.IsOpen("LevelUpUI")));
            // For example, from level 5 the text is "LV5 →[dcd83a] LV6[-]", with the new level
            // inside an NGUI color tag.
            Assert.Equal(string.Format("LV{0} →[dcd83a] LV{1}[-]", level, level + 1), game.Label("LevelUpUI/LevelUp"));
            // The hall's level label follows the push as well.
            Assert.Equal("Lv." + (level + 1), game.Label("HallUI/Showcase/InfoPage/message/Level/Lv"));
            game.Click("LevelUpUI/Background/ColliderBox");
            game.Run(0.5f);
            Assert.False(game.IsOpen("LevelUpUI"));

            // Gold in grouped digits, in "W" (ten thousands) from 999999 on; diamonds; HP over the five clovers.
            int gold = player.GoldNumber, diamond = player.DiamondNumber, hp = player.Hp;
            UpdateGold g = new UpdateGold();
            g.gold = 12345;
            Push(MessageIDManager.UpdateGoldID, g);
            Assert.True(RunUntil(() => player.GoldNumber == 12345));
            // 12345 shows as "12,345".
            Assert.Equal("12,345", game.Label("RoleMessageUI/RoleMessageUI/Gold/Goldnumber"));
            g = new UpdateGold();
            g.gold = 1234567;
            Push(MessageIDManager.UpdateGoldID, g);
            UpdateDiamond d = new UpdateDiamond();
            d.diamond = 55;
            Push(MessageIDManager.UpdateDiamondID, d);
            UpdateHp h = new UpdateHp();
            h.hp = 103;
            Push(MessageIDManager.UpdateHpID, h);
            // The three pushes are sent back to back; waiting only for the last one, hp, relies on
            // the client handling them in order.
            Assert.True(RunUntil(() => player.Hp == 103));
            // 1234567 / 10000 = 123.4567, shown as "123 W" with the fraction dropped.
            Assert.Equal("123 W", game.Label("RoleMessageUI/RoleMessageUI/Gold/Goldnumber"));
            Assert.Equal("55", game.Label("RoleMessageUI/RoleMessageUI/Diamond/Diamondnumber"));
            // 103 shows as "+ 98", which is 103 − 5: the HP beyond the five clovers.
            Assert.Equal("+ 98", game.Label("RoleMessageUI/RoleMessageUI/PhysicalStrength/HpNumber"));

            // The server's own values back.
            g = new UpdateGold();
            // Gold and diamonds go back to the server record's values, and hp goes back to the
            // client value saved above.
            g.gold = Me.Gold;
            Push(MessageIDManager.UpdateGoldID, g);
            d = new UpdateDiamond();
            d.diamond = Me.Diamond;
            Push(MessageIDManager.UpdateDiamondID, d);
            h = new UpdateHp();
            h.hp = hp;
            Push(MessageIDManager.UpdateHpID, h);
            Assert.True(RunUntil(() => player.Hp == hp));
            // Client and server agree again.
            Assert.Equal(Me.Gold, player.GoldNumber);
            Assert.Equal(Me.Diamond, player.DiamondNumber);
        }
        [Fact]
        public void LoggingOutFromTheSettingsGoesBackToTheLogoScreenAndSigningInAgainReturnsToTheHall()
        {
            string name = Me.Name;
            OpenSettings();
            game.Click("SystemSettingsUI/ChangeAccount");
            game.Run(0.5f);
            // Logging out first asks for confirmation.
            Assert.Equal("确认注销此次登陆？", game.Label("MessageBoxUI/Info"));
            game.Click("MessageBoxUI/ConfirmBtn");
            // Confirming leaves the hall for the logo state.
            Assert.True(RunUntil(() => game.State == "LogoState"));
            Assert.True(game.IsOpen("LogoUI"));
            Assert.False(game.IsOpen("HallUI"));
            // The server now marks the account as offline.
            Assert.False(Me.Online);

            // Two seconds on the logo screen before tapping it.
            game.Run(2);
            game.Click("LogoUI/EnterBox");
            // Allows up to 30 seconds for the full sign-in back to the hall.
            Assert.True(RunUntil(() => game.IsOpen("HallUI"), 30));
            game.Run(1);
            Assert.Equal("HallState", game.State);
            // Signing in again does not leave the login screen open.
            Assert.False(game.IsOpen("LoginUI"));
            Assert.True(Me.Online);
            // It is the same account: the hall shows the name from before the logout.
            Assert.Equal(name, game.Label("HallUI/Showcase/InfoPage/message/Name"));
        }
    }
}
