// Stand-in for the game's servers: the host that runs the login, platform and game connections
// (TCP on loopback) and the HTTP side; tests start it in-process, Program starts it as a console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Servers
{
    public sealed class ServerHost : IDisposable
    {
        public const string Address = "127.0.0.1";

        public readonly object Sync = new object();
        public readonly AccountStore Accounts = new AccountStore();
        public readonly GameData Data;
        public readonly string UpdateDir;
        public readonly string ResourcesDir;

        /// <summary>Text of the server notice; empty means the servers are open.</summary>
        public string Notice = string.Empty;
        /// <summary>Text of the GM notice sent to each account at sign-in; empty sends none.</summary>
        public string GmNotice = string.Empty;
        /// <summary>Whether the score board is open (the player's score_switch).</summary>
        public bool ScoreBoard;
        /// <summary>How long a mall item is rented, in seconds.</summary>
        public long RentSeconds = 30 * 24 * 3600;
        /// <summary>Seconds between settlements of the boards; 0 settles as their tip says, each Monday at midnight.</summary>
        public double SettleSeconds;
        /// <summary>Seconds between heartbeats on the platform connection; 0 sends none.</summary>
        public double HeartbeatSeconds = 5;
        /// <summary>Dice the matches roll in order before random ones (SERVERS_DICE "3+4,1+1").</summary>
        public readonly Queue<int[]> Dice = new Queue<int[]>();
        /// <summary>Chance cards the chance cells draw in order before random ones (SERVERS_CHANCE "30004,30008").</summary>
        public readonly Queue<int> Chances = new Queue<int>();
        /// <summary>Scales the match's waits (tests shorten them).</summary>
        public double MatchWaitScale = 1;

        private readonly Listener _login;
        private readonly Listener _plat;
        private readonly Listener _game;
        private readonly HttpServer _http;
        private readonly List<Timer> _timers = new List<Timer>();
        private bool _disposed;

        internal readonly LoginServer LoginServer;
        internal readonly GameServer GameServer;

        public int LoginPort { get { return _login.Port; } }
        public int PlatPort { get { return _plat.Port; } }
        public int GamePort { get { return _game.Port; } }
        public int HttpPort { get { return _http.Port; } }

        /// <param name="updateDir">the asset folder (src/Assets/Update); found from the working or program folder when null</param>
        public ServerHost(int loginPort = 9301, int platPort = 9302, int gamePort = 9303, int httpPort = 9380, string updateDir = null)
        {
            UpdateDir = updateDir ?? FindFolder(Path.Combine("src", "Assets", "Update"));
            ResourcesDir = Path.Combine(Path.GetDirectoryName(UpdateDir.TrimEnd(Path.DirectorySeparatorChar)), "Resources");
            Data = new GameData(UpdateDir, ResourcesDir);
            LoginServer = new LoginServer(this);
            GameServer = new GameServer(this);
            _login = new Listener("Login", loginPort, LoginServer.Handlers, Sync, c => { });
            _plat = new Listener("Plat", platPort, GameServer.Handlers, Sync, GameServer.OnClosed);
            _game = new Listener("Game", gamePort, GameServer.Handlers, Sync, GameServer.OnClosed);
            _http = new HttpServer(this, httpPort);
        }

        public void SetDice(string text, string chances = null)
        {
            foreach (string id in (chances ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)) Chances.Enqueue(int.Parse(id));
            foreach (string pair in (text ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] d = pair.Split('+');
                Dice.Enqueue(new[] { int.Parse(d[0]), int.Parse(d[1]) });
            }
        }

        public void Start()
        {
            _login.Start();
            _plat.Start();
            _game.Start();
            _http.Start();
            ScheduleSettle();
        }

        /// <summary>Settles the boards now: each account is mailed the reward of its rank on each board.</summary>
        public void SettleBoards()
        {
            lock (Sync)
            {
                GameServer.Settle();
            }
        }

        private void ScheduleSettle()
        {
            DateTime now = DateTime.Now;
            double monday = (now.Date.AddDays(((int)DayOfWeek.Monday - (int)now.DayOfWeek + 6) % 7 + 1) - now).TotalSeconds;
            Later(SettleSeconds > 0 ? SettleSeconds : monday, () => { GameServer.Settle(); ScheduleSettle(); });
        }

        /// <summary>Runs an action under the state lock after a delay.</summary>
        public void Later(double seconds, Action action)
        {
            Timer t = null;
            t = new Timer(_ =>
            {
                lock (Sync)
                {
                    _timers.Remove(t);
                    if (_disposed)
                    {
                        return;
                    }
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        Console.Error.WriteLine("timer: " + e);
                    }
                }
            });
            lock (Sync)
            {
                _timers.Add(t);
            }
            t.Change((int)(seconds * 1000), Timeout.Infinite);
        }

        public void Dispose()
        {
            lock (Sync)
            {
                if (_disposed)
                {
                    return;
                }
                _disposed = true;
                foreach (Timer t in _timers)
                {
                    t.Dispose();
                }
                _timers.Clear();
            }
            _http.Stop();
            _login.Stop();
            _plat.Stop();
            _game.Stop();
        }

        private static string FindFolder(string relative)
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            {
                string dir = start;
                while (dir != null)
                {
                    string candidate = Path.Combine(dir, relative);
                    if (Directory.Exists(candidate))
                    {
                        return candidate;
                    }
                    dir = Path.GetDirectoryName(dir);
                }
            }
            return Path.Combine(Directory.GetCurrentDirectory(), relative);
        }
    }
}
