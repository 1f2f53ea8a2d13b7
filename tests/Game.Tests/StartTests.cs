using System;
using System.Diagnostics;
using System.IO;
using Servers;
using Xunit;

namespace Game.Tests
{
    /// <summary>The Player program as a user runs it, against the servers stand-in.</summary>
    public class StartTests
    {
        const string P = "UIsystem/Camera/Anchor/Panel/";

        /// <summary>Runs the Player with these typed commands; returns the screens it printed.</summary>
        internal static string[] RunPlayer(string account, string dataDir, string script)
        {
            ServerHost host = TestServers.Host;
            ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = dataDir,
            };
            info.Environment["GAME_ACCOUNT"] = account;
            info.Environment["UNITY_PERSISTENT_DATA_PATH"] = dataDir;
            info.Environment["http_proxy"] = "http://127.0.0.1:" + host.HttpPort;
            using (Process player = Process.Start(info))
            {
                player.ErrorDataReceived += (s, e) => { };
                player.BeginErrorReadLine();
                player.StandardInput.Write(script.Replace("P/", P));
                player.StandardInput.Close();
                string output = player.StandardOutput.ReadToEnd();
                Assert.True(player.WaitForExit(120000));
                return output.Substring(output.IndexOf("state: ")).Split("state: ", StringSplitOptions.RemoveEmptyEntries);
            }
        }

        [Fact]
        public void FirstSignInCreatesTheCharacterAndTheNextStartGoesStraightToTheHall()
        {
            string account = "start" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string dataDir = Directory.CreateTempSubdirectory("player").FullName;
            string[] screens = RunPlayer(account, dataDir,
                "screen\nwait 7\nscreen\nclick P/LogoUI/EnterBox\nwait 7\nscreen\n" +
                "type P/LoginUI/ChooseModelUI/Inputname\nclick P/LoginUI/ChooseModelUI/EnterGame\nwait 1\nscreen\n" +
                "type P/LoginUI/ChooseModelUI/Inputname Alice\nclick P/LoginUI/ChooseModelUI/EnterGame\nwait 7\nscreen\nquit\n");

            Assert.Equal(5, screens.Length);
            // The play-time reminder first, then the update check has fetched the listed files.
            Assert.Contains("screens: HealthyUI", screens[0]);
            Assert.StartsWith("LogoState", screens[1]);
            Assert.True(File.Exists(Path.Combine(dataDir, "assetbundle_a/Android/XML/map_1_1.xml")));
            // Sign-in of a new account: character creation with the name the server offered.
            Servers.Account created = TestServers.Host.Accounts.ByKey[account];
            Assert.Contains("LoginUI/ChooseModelUI/Inputname/label: " + created.OfferedName, screens[2]);
            // An empty name is refused with the code's message and creation stays open.
            Assert.Contains("MessageBoxUI/Info: 用户名不能为空", screens[3]);
            Assert.Contains(" LoginUI", screens[3]);
            // The hall's top bar shows what the server sent.
            Assert.StartsWith("HallState", screens[4]);
            Assert.Contains("HallUI/Showcase/InfoPage/message/Name: Alice", screens[4]);
            Assert.Contains("Goldnumber: " + created.Gold.ToString("N0"), screens[4]);
            Assert.Contains("Diamondnumber: " + created.Diamond, screens[4]);

            string[] again = RunPlayer(account, dataDir, "wait 7\nclick P/LogoUI/EnterBox\nwait 7\nscreen\nquit\n");
            Assert.StartsWith("HallState", again[0]);
            Assert.DoesNotContain("LoginUI", again[0]);
            Assert.Contains("Name: Alice", again[0]);
        }
    }
}
