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
            Click("NoticeUI/CloseButton");
            RunUntil(() => !IsOpen("PictureNoticeUI") || UnityEngine.Host.Find(Panel + "PictureNoticeUI/Close").activeSelf, 10);
            Click("PictureNoticeUI/Close");
            Run(0.5f);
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
