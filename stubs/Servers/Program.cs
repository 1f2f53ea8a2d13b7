// Stand-in for the game's servers: the console program. Ports come from the arguments
// (login plat game http) or from SERVERS_LOGIN_PORT, SERVERS_PLAT_PORT, SERVERS_GAME_PORT,
// SERVERS_HTTP_PORT; the asset folder from SERVERS_UPDATE_DIR; the server notice from SERVERS_NOTICE;
// the GM notice from SERVERS_GM_NOTICE; SERVERS_SCORE_BOARD=1 opens the score board; the mall's
// rental length from SERVERS_RENT_SECONDS; the boards settle every SERVERS_SETTLE_SECONDS (default weekly);
// dice and chance cards to draw first from SERVERS_DICE and SERVERS_CHANCE.
using System;
using System.Threading;

namespace Servers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int login = Port(args, 0, "SERVERS_LOGIN_PORT", 9301);
            int plat = Port(args, 1, "SERVERS_PLAT_PORT", 9302);
            int game = Port(args, 2, "SERVERS_GAME_PORT", 9303);
            int http = Port(args, 3, "SERVERS_HTTP_PORT", 9380);
            using (ServerHost host = new ServerHost(login, plat, game, http, Environment.GetEnvironmentVariable("SERVERS_UPDATE_DIR")))
            {
                host.Notice = Environment.GetEnvironmentVariable("SERVERS_NOTICE") ?? string.Empty;
                host.GmNotice = Environment.GetEnvironmentVariable("SERVERS_GM_NOTICE") ?? string.Empty;
                host.ScoreBoard = Environment.GetEnvironmentVariable("SERVERS_SCORE_BOARD") == "1";
                long rent;
                if (long.TryParse(Environment.GetEnvironmentVariable("SERVERS_RENT_SECONDS"), out rent)) host.RentSeconds = rent;
                double settle;
                if (double.TryParse(Environment.GetEnvironmentVariable("SERVERS_SETTLE_SECONDS"), out settle)) host.SettleSeconds = settle;
                host.SetDice(Environment.GetEnvironmentVariable("SERVERS_DICE"), Environment.GetEnvironmentVariable("SERVERS_CHANCE"));
                host.Start();
                Console.WriteLine("login " + host.LoginPort + ", platform " + host.PlatPort + ", game " + host.GamePort
                    + " on " + ServerHost.Address + "; http on " + host.HttpPort + " (set http_proxy=http://" + ServerHost.Address + ":" + host.HttpPort + ")");
                Console.WriteLine("assets from " + host.UpdateDir + "; Ctrl+C stops");
                ManualResetEvent stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }

        private static int Port(string[] args, int index, string env, int fallback)
        {
            string text = args.Length > index ? args[index] : Environment.GetEnvironmentVariable(env);
            int port;
            return int.TryParse(text, out port) ? port : fallback;
        }
    }
}
