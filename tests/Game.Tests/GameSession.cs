using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Servers;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The servers stand-in, once for the whole test run: login on the port of the shipped server list.</summary>
    public static class TestServers
    {
        static readonly Lazy<ServerHost> s_Host = new Lazy<ServerHost>(() =>
        {
            XmlDocument list = new XmlDocument();
            list.Load(Path.Combine(AppContext.BaseDirectory, "Assets/Resources/XML/ServerData.xml"));
            ServerHost host = new ServerHost(int.Parse(list.SelectSingleNode("//EndPoint").InnerText), 0, 0, 0);
            // Run steps game time many times faster than real time, and the client counts a missed
            // heartbeat for every 8 s of game time: beat often enough that it never misses three.
            host.HeartbeatSeconds = 0.2;
            host.Start();
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + host.HttpPort);
            return host;
        });

        public static ServerHost Host { get { return s_Host.Value; } }
    }

    /// <summary>
    /// One game in this process, started as the Player starts it, signed in with a new account and
    /// brought to the hall. The tests of the "game" collection share it and run one after another;
    /// each leaves the game in the hall.
    /// </summary>
    public sealed class GameSession
    {
        public const string Panel = "UIsystem/Camera/Anchor/Panel/";
        public readonly GamePlayer Player = new GamePlayer();
        public readonly string Account = "session" + Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>What the first frame showed: the state and whether HealthyUI was open.</summary>
        public readonly string FirstState;
        public readonly bool HealthyOpenAtStart;
        /// <summary>The screens open in the bare hall (the hall, the top bar and the hall's model).</summary>
        readonly string[] _hallScreens;

        public GameSession()
        {
            ServerHost host = TestServers.Host;
            Application.persistentDataPath = Directory.CreateTempSubdirectory("game").FullName;
            Environment.SetEnvironmentVariable("GAME_ACCOUNT", Account);
            Player.Start();
            FirstState = Boot.Instance.StateMachine.CurrentState().GetType().Name;
            HealthyOpenAtStart = Singleton<UISystem>.Instance.UIIsOpen("HealthyUI");
            // The enter box answers once the logo's bar has filled and shown its tip.
            RunUntil(() => UnityEngine.Host.Find(Panel + "LogoUI/Label") != null);
            Click("LogoUI/EnterBox");
            RunUntil(() => !string.IsNullOrEmpty(Label("LoginUI/ChooseModelUI/Inputname/label")));
            Click("LoginUI/ChooseModelUI/EnterGame");
            RunUntil(() => State == "HallState");
            // The hall's first visit shows the system notice once the guide list has come, over the
            // picture notice opened at start (its close button shows 2 s after the picture): a user
            // closes both before anything else, so the tests start from the bare hall.
            RunUntil(() => IsOpen("NoticeUI"), 10);
            CloseNotices();
            _hallScreens = Singleton<UISystem>.Instance.OpeningUI.ToArray();
        }

        /// <summary>
        /// Closes the notices the hall shows on entry, as a user does: the system notice, the box that
        /// tells the day's sign-in award (shown when the notice closes on the day's first entry), and the
        /// picture notice of the start.
        /// </summary>
        void CloseNotices()
        {
            if (IsOpen("NoticeUI"))
            {
                Click("NoticeUI/CloseButton");
                Run(0.5f);
                if (IsOpen("MessageBoxUI")) Click("MessageBoxUI/ConfirmBtn");
            }
            if (IsOpen("PictureNoticeUI"))
            {
                RunUntil(() => UnityEngine.Host.Find(Panel + "PictureNoticeUI/Close").activeSelf, 10);
                Click("PictureNoticeUI/Close");
            }
            Run(0.5f);
        }

        /// <summary>Whether the game shows the bare hall: the hall state with only the hall's own screens open.</summary>
        public bool InHall
        {
            get
            {
                return State == "HallState" && Singleton<UISystem>.Instance.OpeningUI.Count == _hallScreens.Length
                    && _hallScreens.All(IsOpen);
            }
        }

        /// <summary>
        /// Brings the game back to the bare hall when an earlier test left it elsewhere (a test that fails
        /// midway leaves its screen open), as a user would: the settings' log-out, confirmed, and signing in
        /// again from the logo screen; a dropped connection is first brought back by the off-net box's retry.
        /// Does nothing when the game is already in the bare hall. Each test class's constructor calls it.
        /// </summary>
        public void BackToHall()
        {
            if (InHall) return;
            if (IsOpen("MessageBoxUI") && Label("MessageBoxUI/Info") == "建议确认网络\n正常后重试")
            {
                Click("MessageBoxUI/ConfirmBtn");
                RunUntil(() => State == "HallState" && IsOpen("HallUI") && !IsOpen("MessageBoxUI"), 30);
                Run(1);
                if (InHall) return;
            }
            // the settings as the hall's button opens them, over whatever screen is open
            if (!IsOpen("SystemSettingsUI") && !Click("HallUI/Set")) Singleton<UISystem>.Instance.ShowGameUI("SystemSettingsUI");
            Run(0.5f);
            Click("SystemSettingsUI/ChangeAccount");
            Run(0.5f);
            Click("MessageBoxUI/ConfirmBtn");
            if (!RunUntil(() => State == "LogoState" && IsOpen("LogoUI"), 15))
                throw new InvalidOperationException("log-out did not reach the logo screen:\n" + Player.Screen());
            RunUntil(() => UnityEngine.Host.Find(Panel + "LogoUI/Label") != null, 10);
            Click("LogoUI/EnterBox");
            RunUntil(() => State == "HallState" && IsOpen("HallUI"), 30);
            Run(1);
            CloseNotices();
            if (!InHall) throw new InvalidOperationException("signing in again did not reach the bare hall:\n" + Player.Screen());
        }

        /// <summary>Runs frames until done holds, for at most this much real time (replies take real time).</summary>
        public bool RunUntil(Func<bool> done, float seconds = 60)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > seconds) return false;
                Run(0.1f);
            }
            return true;
        }

        /// <summary>
        /// Runs frames for this much game time as the Player does, but with a pause of a few
        /// milliseconds after each frame: the servers answer from their own threads, which a loaded
        /// machine may not schedule within the 1 ms the Player waits.
        /// </summary>
        public void Run(float seconds)
        {
            for (float t = 0; t < seconds; t += GamePlayer.FrameTime)
            {
                UnityEngine.Host.Step(GamePlayer.FrameTime);
                System.Threading.Thread.Sleep(3);
            }
        }

        public bool Click(string path) { return Player.Click(Panel + path); }

        public bool Type(string path, string text) { return Player.Type(Panel + path, text); }

        /// <summary>The text of the active label at this path under the panel, or null.</summary>
        public string Label(string path)
        {
            return Player.Labels().Where(l => l.Key == Panel + path).Select(l => l.Value).FirstOrDefault();
        }

        public bool IsOpen(string screen) { return Singleton<UISystem>.Instance.UIIsOpen(screen); }

        public string State { get { return Boot.Instance.StateMachine.CurrentState().GetType().Name; } }
    }

    [CollectionDefinition("game")]
    public class GameCollection : ICollectionFixture<GameSession> { }
}
