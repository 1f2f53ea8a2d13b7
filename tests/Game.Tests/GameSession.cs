using System;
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
            // game time runs faster than real time here: the server's real-time heartbeats would come too
            // seldom for the client's heartbeat check (Boot.CheckHeartBeatMsg), so none are sent
            host.HeartbeatSeconds = 0;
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
            RunUntil(() => State == "LogoState", 60);
            Run(2);
            Click("LogoUI/EnterBox");
            RunUntil(() => IsOpen("LoginUI"), 30);
            Run(1);
            Click("LoginUI/ChooseModelUI/EnterGame");
            RunUntil(() => IsOpen("HallUI"), 30);
            Run(3);
        }

        /// <summary>Steps frames until the condition holds, at most this much game time (replies also take real time).</summary>
        public bool RunUntil(Func<bool> done, float seconds)
        {
            for (float t = 0; t < seconds && !done(); t += 0.1f)
            {
                Run(0.1f);
            }
            return done();
        }

        public void Run(float seconds) { Player.Run(seconds); }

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
