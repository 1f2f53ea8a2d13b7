/*
 * Drives the game client's task, monthly sign-in, system notice and latest activity screens
 * through one shared GameSession, and checks what they show against the in-process test server's
 * account and data tables. Each test starts in the hall, opens a screen by clicking object paths,
 * advances the game with Run so server replies arrive, and reads labels or row objects back.
 * Expected values come from TestServers.Host, and the account counters are read under Host.Sync.
 * Tests that open a screen close it again, so the hall is left open for the next test.
 */
using System.Collections.Generic;
using System.Linq;
using Servers;
using telnorix.proto.msg;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Tasks, the monthly sign-in (TaskUI), the latest activities (ActivityUI) and the system notice (NoticeUI).</summary>
    [Collection("game")]
    public class TaskTests
    {
        /// <summary>
        /// Path prefixes for the TaskUI panel and the hall's task quick menu; the child names of
        /// buttons and labels are appended to them.
        /// </summary>
        const string Task = "TaskUI/TaskAndMail/";
        const string Quick = "HallUI/Showcase/Button/TaskQuick/";
        readonly GameSession game;

        /// <summary>
        /// xUnit hands every test in the "game" collection the same session, so each test first
        /// returns to the hall, whatever screen the previous test left open.
        /// </summary>
        public TaskTests(GameSession game) { this.game = game; game.BackToHall(); }

        /// <summary>
        /// Looked up again on every use by the session's account key, so it always reflects the
        /// server's current state.
        /// </summary>
        Account Me { get { return TestServers.Host.Accounts.ByKey[game.Account]; } }

        /// <summary>The rows of the main (or daily) task list by title, in order.</summary>
        static Dictionary<string, GameObject> Rows(bool daily)
        {
            TaskUIControl ui = Singleton<UISystem>.Instance.TaskUI;
            // Keys are the row titles; ToDictionary throws on a duplicate title, so titles must be
            // unique within each list.
            return (daily ? ui.DailyTaskItemObj : ui.MajorObjectivesItemObj).ToDictionary(r => Text(r, "Title"), r => r);
        }

        /// <summary>
        /// FindChild returns null for a missing child, so a missing label makes the test throw
        /// rather than compare a wrong value.
        /// </summary>
        static string Text(GameObject row, string child) { return row.transform.FindChild(child).GetComponent<UILabel>().text; }

        /// <summary>
        /// A row counts as claimable exactly when its award button is active.
        /// </summary>
        static bool Claimable(GameObject row) { return row.transform.FindChild("GetAwardButton").gameObject.activeSelf; }

        /// <summary>The hall's task menu slides open (asking the server for the red dots), then one of its buttons opens TaskUI.</summary>
        void OpenFromMenu(string button)
        {
            // The first click opens the menu and the last one closes it again, so the hall's menu
            // is left as it was found once TaskUI is open.
            game.Click(Quick + "TaskQuickButton");
            game.Run(1);
            Assert.True(game.Click(Quick + button));
            game.Run(1);
            Assert.True(game.IsOpen("TaskUI"));
            Assert.False(game.IsOpen("HallUI"));
            game.Click(Quick + "TaskQuickButton");
            game.Run(1);
        }

        void Close()
        {
            game.Click(Task + "MyEmail/CloseButton");
            game.Run(0.5f);
            Assert.False(game.IsOpen("TaskUI"));
            Assert.True(game.IsOpen("HallUI"));
        }

        /// <summary>What the server counts for a task row's condition, as "curt/need".</summary>
        string Progress(Dictionary<string, string> row, bool daily)
        {
            // Holds the host's lock so the server cannot change the counters while they are read.
            lock (TestServers.Host.Sync)
            {
                int curt, need = GameData.Int(row, "cond_need");
                // level_reach compares the account level; any other condition looks up a counter
                // named after it, in the daily or lifetime counts, and a missing counter leaves
                // curt at 0.
                if (row["cond"] == "level_reach") curt = Me.Level;
                else (daily ? Me.CountsToday : Me.Counts).TryGetValue(row["cond"], out curt);
                // Clamped to need as the row shows it: 5 rounds against a need of 3 gives "3/3",
                // and no counter with a need of 2 gives "0/2".
                return System.Math.Min(curt, need) + "/" + need;
            }
        }

        [Fact]
        public void TheTaskMenuShowsMainAndDailyTasksWithTheProgressTheServerCounts()
        {
            OpenFromMenu("MainTask");
            Dictionary<string, GameObject> rows = Rows(false);
            // Only tasks the account has not finished are expected in the list; Tasks(2) feeds the
            // main list and Tasks(3) the daily one.
            foreach (Dictionary<string, string> task in TestServers.Host.Data.Tasks(2).Where(t => !Me.TasksDone.Contains((uint)GameData.Int(t, "id"))))
            {
                Assert.True(rows.ContainsKey(task["title"]), task["title"]);
                Assert.Equal(task["desc"], Text(rows[task["title"]], "Desc"));
                Assert.Equal(Progress(task, false), Text(rows[task["title"]], "AwardCond"));
            }

            // the daily tab asks for the daily list
            game.Click(Task + "Toggle/NapiFeladatlista");
            // Gives the daily list reply time to arrive before the rows are read.
            game.Run(1);
            rows = Rows(true);
            foreach (Dictionary<string, string> task in TestServers.Host.Data.Tasks(3).Where(t => !Me.DailyTasksDone.Contains((uint)GameData.Int(t, "id"))))
            {
                Assert.Equal(Progress(task, true), Text(rows[task["title"]], "AwardCond"));
                // A row must be claimable exactly when both halves of its progress are equal:
                // "2/2" has one distinct part, while "1/2" has two.
                Assert.Equal(Progress(task, true).Split('/').Distinct().Count() == 1, Claimable(rows[task["title"]]));
            }
            Close();

            // the daily button of the menu opens the daily list too
            OpenFromMenu("DailyTask");
            // Both key lists are sorted before comparing, so only the set of titles matters and
            // not the order the rows are shown in.
            Assert.Equal(rows.Keys.OrderBy(k => k), Rows(true).Keys.OrderBy(k => k));
            Close();
        }

        [Fact]
        public void ATaskBecomesClaimableWhenItsConditionIsReachedAndGivesItsAwardOnce()
        {
            // Single throws unless exactly one main task has the game_round condition.
            Dictionary<string, string> gameTask = TestServers.Host.Data.Tasks(2).Single(t => t["cond"] == "game_round");
            uint id = (uint)GameData.Int(gameTask, "id");
            string title = gameTask["title"];
            OpenFromMenu("MainTask");
            Assert.True(Rows(false).ContainsKey(title));
            // Before the counter is set, the row may already be claimable only if its progress
            // reads "1/1".
            Assert.Equal(Progress(gameTask, false) == "1/1", Claimable(Rows(false)[title]));

            // the server has counted a match played: the row is claimable, and sorted first
            lock (TestServers.Host.Sync) Me.Counts["game_round"] = GameData.Int(gameTask, "cond_need");
            game.Click(Task + "Toggle/MajorObjectives");
            game.Run(1);
            Assert.Equal(title, Rows(false).Keys.First());
            // The tab's notice badge must count at least this claimable task.
            Assert.True(int.Parse(game.Label(Task + "Toggle/MajorObjectives/Notice/Amount")) >= 1);
            GameObject row = Rows(false)[title];
            Assert.True(Claimable(row));

            // Gold is read before the claim so the award can be checked as a difference: with 1000
            // gold and an award_goods_num1 of 50, the account must hold 1050 afterwards.
            int gold = Me.Gold;
            // SendMessage calls the button's OnClick handler directly, as a tap would.
            row.transform.FindChild("GetAwardButton").gameObject.SendMessage("OnClick");
            game.Run(1);
            Assert.Equal(gold + GameData.Int(gameTask, "award_goods_num1"), Me.Gold);
            // The client's shown gold must match the server's value after the reply.
            Assert.Equal(Me.Gold, Singleton<MainPlayer>.Instance.GoldNumber);
            Assert.False(Rows(false).ContainsKey(title));
            Assert.Equal("获得奖励", game.Label(Task + "GetRewardsPage/TaskDesc"));
            game.Click(Task + "GetRewardsPage/EnterButton");
            Assert.False(Singleton<UISystem>.Instance.TaskUI._ui.GetRewardsPageUI.activeSelf);

            // a second claim is refused and gives nothing; the list no longer has it
            Singleton<TaskAndMailMoudle>.Instance.GetTaskAwardRequest(id);
            game.Run(1);
            Assert.Equal(gold + GameData.Int(gameTask, "award_goods_num1"), Me.Gold);
            game.Click(Task + "Toggle/MajorObjectives");
            game.Run(1);
            Assert.False(Rows(false).ContainsKey(title));
            Close();
        }

        [Fact]
        public void TheSignInPageMarksTheDaysSignedThisMonthAndShowsADaysAward()
        {
            // Relies on the account having signed in today before this test runs.
            Assert.True(Me.SignTimes >= 1);
            Assert.Equal(System.DateTime.Today, Me.SignedOn);
            OpenFromMenu("SignTask");
            Assert.Equal("本月累计签到" + Me.SignTimes + "次", game.Label(Task + "SignInAbout/Sign_times"));
            List<GameObject> days = Singleton<UISystem>.Instance.TaskUI.SignInItemObj;
            Assert.Equal(Boot.Instance.TaskSignConfigData.TaskSignsdata.Count, days.Count);
            for (int i = 0; i < days.Count; i++)
            {
                // Day rows are in order, so exactly the first SignTimes rows show the signed mark.
                Assert.Equal(i < Me.SignTimes, days[i].transform.FindChild("DoSignIn").gameObject.activeSelf);
            }

            // a day still to come shows its award
            GameObject last = days[days.Count - 1];
            last.SendMessage("OnClick");
            game.Run(0.5f);
            // Days are counted from 1, so the last row's day number equals the row count.
            TaskSign sign = Boot.Instance.TaskSignConfigData.GetTaskSignData((uint)days.Count);
            Assert.Equal(sign.Sign_award_desc, game.Label(Task + "SignInDetail/SignDesc"));
            Assert.Equal("本月第" + days.Count + "次签到即可获取", game.Label(Task + "SignInDetail/SignDay"));
            game.Click(Task + "SignInDetail/BG");
            // After the background is clicked the detail label can no longer be read, and Label
            // returns null.
            Assert.Null(game.Label(Task + "SignInDetail/SignDay"));
            Close();
        }

        [Fact]
        public void TheSystemNoticeShowsTheNoticeEntriesAndClosingItTellsTheSignInAward()
        {
            // shown once after the hall's first entry (the servers answer the guide list, then tell the sign-in);
            // the session closed that one, so it is shown again as the hall shows it
            Singleton<TaskAndMailMoudle>.Instance.ShowSystemNotice();
            game.Run(0.5f);
            // The first notice entry of Type 1 is the one the system notice shows.
            UpdateNoticeFileData notice = MonoSingleton<UpLoadNoticeFileManager>.Instance.ClintFileList.Values.First(n => n.Type == 1);
            Assert.Equal(notice.Tittle, game.Label("NoticeUI/TittleLabel"));
            // Descriptions store '@' wherever the screen breaks a line.
            Assert.Equal(notice.Description.Replace("@", "\n"), game.Label("NoticeUI/NoticeView/ContentText"));

            // The award box only follows the close when NoticeUI holds a pending sign-in event;
            // otherwise the hall comes straight back.
            bool signedNow = Singleton<UISystem>.Instance.NoticeUI.addSignInEvent != null;
            game.Click("NoticeUI/CloseButton");
            game.Run(0.5f);
            Assert.False(game.IsOpen("NoticeUI"));
            if (signedNow)
            {
                Assert.Equal("签到奖励", game.Label("MessageBoxUI/Title/Titlelb"));
                // SignTimes already counts today, so the award shown is that day's entry.
                Assert.Equal("奖励" + Boot.Instance.TaskSignConfigData.GetTaskSignData(Me.SignTimes).Sign_award_desc, game.Label("MessageBoxUI/Info"));
                game.Click("MessageBoxUI/ConfirmBtn");
                game.Run(0.5f);
            }
            Assert.False(game.IsOpen("MessageBoxUI"));
            Assert.True(game.IsOpen("HallUI"));
        }

        [Fact]
        public void LatestActivitiesListTheActivityEntriesAndJumpToTheirScreen()
        {
            Assert.True(game.Click("HallUI/Showcase/Button/LatestActivityButton"));
            game.Run(1);
            Assert.True(game.IsOpen("ActivityUI"));
            Assert.False(game.IsOpen("HallUI"));
            const string page = "ActivityUI/TaskAndMail/";
            Transform grid = Host.Find(GameSession.Panel + page + "Items/LatestActivityPage/UIGrid").transform;
            // Only active children are kept, so their count can match the Type 2 entries.
            List<GameObject> rows = Enumerable.Range(0, grid.childCount).Select(i => grid.GetChild(i).gameObject).Where(g => g.activeSelf).ToList();
            List<UpdateNoticeFileData> events = MonoSingleton<UpLoadNoticeFileManager>.Instance.ClintFileList.Values.Where(n => n.Type == 2).ToList();
            Assert.Equal(events.Count, rows.Count);

            rows[0].SendMessage("OnClick");
            game.Run(0.5f);
            // Single requires exactly one Type 2 entry whose title matches the detail page.
            UpdateNoticeFileData shown = events.Single(e => e.Tittle == game.Label(page + "EventDetails/Tittle"));
            Assert.Equal(shown.Description.Replace("@", "\n"), game.Label(page + "EventDetails/Content/Desc"));
            // The jump checked below depends on this entry pointing at the store.
            Assert.Equal("StoreUI", shown.UIName);

            // the store opens over the activities, which stay open
            game.Click(page + "EventDetails/EnterBtn");
            game.Run(1);
            Assert.True(game.IsOpen("StoreUI"));
            Assert.True(game.IsOpen("ActivityUI"));
            game.Click("StoreUI/BackBtn");
            game.Run(1);
            Assert.False(game.IsOpen("StoreUI"));

            game.Click(page + "MyEmail/CloseButton");
            game.Run(0.5f);
            Assert.False(game.IsOpen("ActivityUI"));
            Assert.True(game.IsOpen("HallUI"));
        }
    }
}
