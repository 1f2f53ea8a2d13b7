/*
 * Provides two helpers that work outside the in-process game. RawClient is a second socket client:
 * it signs in through the login server and then the platform server, and queues every message it
 * receives. PlayerProcess runs the Player program as a child process, driven by text commands on
 * stdin and read back through the screens it prints. SessionTests use the shared GameSession to
 * cover a lost connection and the quit prompt. SessionPlayerTests need their own processes,
 * because confirming quit ends the process, a second sign-in needs a separate client, and the
 * update check runs before the hall against a second ServerHost whose asset folder is a copied and
 * edited one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using ProtoBuf;
using Servers;
using telnorix.proto.msg;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// A second player beside the game: a plain client speaking TNetWork's wire (the project's
    /// MessageHeader and message classes) to the servers stand-in, signed in as the game signs in —
    /// QuestCDKey on the login server, then EnterServer on the platform server it names.
    /// </summary>
    public sealed class RawClient : IDisposable
    {
        /// <summary>
        /// Serializes sends, so each header gets its own sequence number and two frames never
        /// interleave on the socket.
        /// </summary>
        readonly object _sync = new object();
        /// <summary>
        /// Messages as (id, body) pairs in arrival order; ReadLoop appends them and Wait removes
        /// them, both under a lock on the list itself.
        /// </summary>
        readonly List<KeyValuePair<uint, byte[]>> _received = new List<KeyValuePair<uint, byte[]>>();
        TcpClient _plat;
        uint _seq;
        public Account Account;
        public EnterPlatResp Entered;
        /// <summary>
        /// Set once ReadLoop stops, which is how the tests see the server drop this client.
        /// </summary>
        public bool Closed;

        /// <summary>A player with a character, made in the servers stand-in's state.</summary>
        public static Account NewAccount(string key)
        {
            ServerHost host = TestServers.Host;
            lock (host.Sync)
            {
                // A unique name built from the key, a dash and six hex characters, so accounts
                // from repeated runs never clash.
                string name = key + "-" + Guid.NewGuid().ToString("N").Substring(0, 6);
                // the platform login sends the cdkey as account and password
                Account a = host.Accounts.Create(name, name);
                a.Created = true;
                a.Name = host.Accounts.RandomName();
                a.Gender = 1;
                return a;
            }
        }

        /// <summary>Signs in as this account; force as the client's "force login" sends it.</summary>
        public static RawClient SignIn(Account account, uint force = 0)
        {
            RawClient c = new RawClient();
            c.Account = account;
            QuestCDKeyResp login;
            using (TcpClient l = new TcpClient(ServerHost.Address, TestServers.Host.LoginPort))
            {
                QuestCDKey q = new QuestCDKey();
                q.cdkey = account.Key;
                q.password = account.Password;
                // The login handshake is sent with header type 1; the login socket is closed after
                // the one reply.
                Write(l.GetStream(), MessageIDManager.LoginHandshakeRequestID, q, 1);
                // Read skips any other messages until the login response arrives.
                login = Serializer.Deserialize<QuestCDKeyResp>(new MemoryStream(Read(l.GetStream(), MessageIDManager.LoginHandshakeResonpseID)));
            }
            Assert.Equal(0, login.result);
            // The platform connection goes to the address and port named in the login reply.
            c._plat = new TcpClient(login.plat_ip, (int)login.plat_port);
            // The reader starts before EnterServer is sent, so the reply is already queued when
            // Wait looks for it.
            new Thread(c.ReadLoop) { IsBackground = true }.Start();
            EnterServer e = new EnterServer();
            e.acc_id = login.acc_id;
            e.session_id = login.session_id;
            e.login_index = login.login_index;
            // A nonzero force is what lets a second sign-in take over an account that is already
            // online.
            e.force_in = force;
            c.Send(MessageIDManager.EnterServerID, e);
            // Wait throws after 15 s if the platform never answers.
            c.Entered = c.Wait<EnterPlatResp>(MessageIDManager.EnterPlatResponseID);
            return c;
        }

        public void Send<T>(uint id, T msg)
        {
            // The header type is the sequence number shifted left by four: the first send carries
            // 16, the second 32.
            lock (_sync) Write(_plat.GetStream(), id, msg, ++_seq << 4);
        }

        /// <summary>The first message of this id received and not yet taken, waiting up to 15 s.</summary>
        public T Wait<T>(uint id, Func<T, bool> match = null)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < 15)
            {
                lock (_received)
                {
                    // Scans in arrival order, so the oldest matching message is returned; messages
                    // that do not match stay queued for later Waits.
                    for (int i = 0; i < _received.Count; i++)
                    {
                        if (_received[i].Key != id) continue;
                        // Each candidate is deserialized on every pass, because the match filter
                        // needs the typed message.
                        T msg = Serializer.Deserialize<T>(new MemoryStream(_received[i].Value));
                        if (match != null && !match(msg)) continue;
                        _received.RemoveAt(i);
                        return msg;
                    }
                }
                // The sleep happens outside the lock, so ReadLoop can keep adding messages.
                Thread.Sleep(10);
            }
            throw new TimeoutException("no message 0x" + id.ToString("X"));
        }

        void ReadLoop()
        {
            try
            {
                NetworkStream s = _plat.GetStream();
                // Every frame is a header of fixed length followed by a body whose length the
                // header gives.
                byte[] header = new byte[MessageHeader.HeaderLength];
                while (ReadAll(s, header))
                {
                    MessageHeader h = new MessageHeader();
                    byte[] body = new byte[h.GetLengthFromBytes(header)];
                    // A body cut short by a closed stream ends the loop, and the partial frame is
                    // dropped.
                    if (!ReadAll(s, body)) break;
                    lock (_received) _received.Add(new KeyValuePair<uint, byte[]>(h.GetMsgIDFromBytes(header), body));
                }
            }
            catch (Exception)
            {
            }
            // Reached on a clean close and on a socket error alike, since the exception is
            // swallowed.
            Closed = true;
        }

        static void Write<T>(Stream s, uint id, T msg, uint type)
        {
            MemoryStream body = new MemoryStream();
            Serializer.Serialize(body, msg);
            MessageHeader h = new MessageHeader();
            h.MessageID = id;
            // The header's length is that of the serialized body, which is written straight after
            // it.
            h.Length = (uint)body.Length;
            h.Type = type;
            s.Write(h.ToByteArray(), 0, MessageHeader.HeaderLength);
            s.Write(body.ToArray(), 0, (int)body.Length);
        }

        static byte[] Read(Stream s, uint id)
        {
            byte[] header = new byte[MessageHeader.HeaderLength];
            while (ReadAll(s, header))
            {
                MessageHeader h = new MessageHeader();
                byte[] body = new byte[h.GetLengthFromBytes(header)];
                ReadAll(s, body);
                // Frames with another id are read in full and discarded, so the stream stays
                // aligned on headers.
                if (h.GetMsgIDFromBytes(header) == id) return body;
            }
            // The stream ended before the wanted message arrived.
            throw new IOException("closed");
        }

        static bool ReadAll(Stream s, byte[] buffer)
        {
            for (int read = 0; read < buffer.Length; )
            {
                // A stream read can return fewer bytes than asked for, so the loop repeats until
                // the buffer is full; a zero or negative count means the stream ended.
                int n = s.Read(buffer, read, buffer.Length - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        public void Dispose()
        {
            // Closing the socket also ends ReadLoop, which then sets Closed.
            _plat.Close();
        }
    }

    /// <summary>The Player program run as a subprocess, fed commands while it runs; what it prints is kept.</summary>
    public sealed class PlayerProcess : IDisposable
    {
        /// <summary>
        /// Prefix that Do puts in place of "P/", so "click P/LogoUI/EnterBox" names the full widget
        /// path.
        /// </summary>
        public const string P = "UIsystem/Camera/Anchor/Panel/";
        readonly Process _process;
        readonly StringBuilder _out = new StringBuilder();
        readonly StringBuilder _err = new StringBuilder();

        public PlayerProcess(string account, int httpPort)
        {
            // A fresh temporary folder per process, used both as working directory and as
            // persistent data path, so no saved data from earlier runs is seen.
            string dataDir = Directory.CreateTempSubdirectory("player").FullName;
            ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = dataDir,
            };
            info.Environment["GAME_ACCOUNT"] = account;
            info.Environment["UNITY_PERSISTENT_DATA_PATH"] = dataDir;
            info.Environment["UNITY_LOG"] = "1";
            // The Player's HTTP traffic goes through this port, so its update check reaches
            // whichever host the test passes in.
            info.Environment["http_proxy"] = "http://127.0.0.1:" + httpPort;
            _process = Process.Start(info);
            // Output handlers are attached before BeginOutputReadLine, so no line is lost; stdout
            // feeds ScreenWith and stderr feeds Log.
            _process.OutputDataReceived += (s, e) => { lock (_out) _out.AppendLine(e.Data); };
            _process.ErrorDataReceived += (s, e) => { lock (_err) _err.AppendLine(e.Data); };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
        }

        public void Do(string commands)
        {
            // Several commands can be sent in one string, each ending in a newline.
            _process.StandardInput.Write(commands.Replace("P/", P));
            _process.StandardInput.Flush();
        }

        /// <summary>Asks for the screen until it holds this text (at most 40 s); returns the last screen printed.</summary>
        public string ScreenWith(string text)
        {
            Stopwatch clock = Stopwatch.StartNew();
            string screen = string.Empty;
            while (clock.Elapsed.TotalSeconds < 40 && !_process.HasExited)
            {
                int start;
                // Only output printed after this point counts, so an older screen cannot satisfy
                // the search.
                lock (_out) start = _out.Length;
                Do("screen\n");
                // Half a second gives the Player time to print the screen it was asked for.
                Thread.Sleep(500);
                lock (_out) screen = _out.ToString(start, _out.Length - start);
                if (screen.Contains(text)) return screen;
            }
            // On timeout or exit the last screen is returned anyway, and the caller's
            // Assert.Contains fails with it.
            return screen;
        }

        /// <summary>True when the Player has exited within this time; its output is then read to the end.</summary>
        public bool Exited(int ms)
        {
            // The wait with a timeout decides the result; the wait without one then also waits for
            // the redirected output to be fully read.
            if (!_process.WaitForExit(ms)) return false;
            _process.WaitForExit();
            return true;
        }

        public string Log { get { lock (_err) return _err.ToString(); } }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                // Asks the Player to quit and closes its input; it is killed only if it has not
                // exited after 20 s.
                try { Do("quit\n"); _process.StandardInput.Close(); } catch (IOException) { }
                if (!_process.WaitForExit(20000)) _process.Kill();
            }
            _process.Dispose();
        }
    }

    /// <summary>The session: a second sign-in of an account online, recovery after a drop or a long pause, quitting, the update check.</summary>
    [Collection("game")]
    public class SessionTests
    {
        readonly GameSession game;

        public SessionTests(GameSession game) { this.game = game; game.BackToHall(); }

        /// <summary>
        /// Looked up on each access, so it follows the account's current connection.
        /// </summary>
        Account Me { get { return TestServers.Host.Accounts.ByKey[game.Account]; } }

        /// <summary>The off-net box's retry replays the sign-in and brings the game back to the hall.</summary>
        void RetryToHall()
        {
            Assert.True(game.IsOpen("MessageBoxUI"));
            Assert.Equal("建议确认网络\n正常后重试", game.Label("MessageBoxUI/Info"));
            // The current connection object is kept; a different one after the retry proves the
            // client signed in again.
            Connection before = Me.Plat;
            game.Click("MessageBoxUI/ConfirmBtn");
            // The retry must bring the client back to the hall, online, on a new connection,
            // within 30 s.
            Assert.True(game.RunUntil(() => game.State == "HallState" && game.IsOpen("HallUI") && Me.Online && Me.Plat != before, 30));
            Assert.False(game.IsOpen("MessageBoxUI"));
            game.Run(1);
        }

        [Fact]
        public void ALongBackgroundPauseOpensTheOffNetBoxAndRetrySignsInAgain()
        {
            Assert.True(game.RunUntil(() => game.State == "HallState", 15));
            // a short pause is nothing
            UnityEngine.Host.Pause(true);
            UnityEngine.Host.Pause(false);
            game.Run(0.5f);
            Assert.False(game.IsOpen("MessageBoxUI"));

            // 30 s in the background (the clock the code reads is the wall clock: the pause began that long ago)
            UnityEngine.Host.Pause(true);
            // Moving the start of the pause back by 30 s makes the resume see a 30 s absence.
            TNetWork.LoseFocuseStartTime = DateTime.Now.AddSeconds(-30);
            UnityEngine.Host.Pause(false);
            game.Run(0.5f);
            RetryToHall();
        }

        [Fact]
        public void TheServerClosingTheConnectionEndsInTheOffNetBoxAfterThreeMissedHeartbeatsAndRetrySignsInAgain()
        {
            Assert.True(game.RunUntil(() => game.State == "HallState", 15));
            // The server side closes the connection, and the server marks the account offline at
            // once.
            lock (TestServers.Host.Sync) Me.Plat.Close();
            Assert.False(Me.Online);
            // heartbeats stop: three 8 s windows of game time
            game.Run(20);
            Assert.False(game.IsOpen("MessageBoxUI"));
            // The box must appear within 15 s more, once the third heartbeat is missed.
            Assert.True(game.RunUntil(() => game.IsOpen("MessageBoxUI"), 15));
            RetryToHall();
        }

        [Fact]
        public void TheBackKeyAsksBeforeQuittingAndCancelStaysInTheHall()
        {
            Assert.True(game.RunUntil(() => game.State == "HallState", 15));
            // The Escape key is the back key, which asks before quitting.
            game.Player.Key("Escape");
            game.Run(0.5f);
            Assert.True(game.IsOpen("MessageTwochooseUI"));
            Assert.Equal("确定要退出游戏吗？", game.Label("MessageTwochooseUI/Info"));
            game.Click("MessageTwochooseUI/Cancel");
            game.Run(0.5f);
            Assert.False(game.IsOpen("MessageTwochooseUI"));
            Assert.Equal("HallState", game.State);
            Assert.True(game.IsOpen("HallUI"));
            // Cancelling keeps the connection, so the server still has the account online.
            Assert.True(Me.Online);
        }
    }

    /// <summary>The same in the Player program, where confirming may end the process.</summary>
    public class SessionPlayerTests
    {
        [Fact]
        public void QuitConfirmedEndsThePlayerAndItsConnection()
        {
            // A fresh account, so nothing else is signed in as it.
            Account a = RawClient.NewAccount("quit");
            using (PlayerProcess player = new PlayerProcess(a.Key, TestServers.Host.HttpPort))
            {
                // The command script waits and then clicks the logo's enter box, which signs in
                // and goes on to the hall.
                player.Do("wait 7\nclick P/LogoUI/EnterBox\n");
                Assert.Contains("state: HallState", player.ScreenWith("state: HallState"));
                player.Do("key Escape\nwait 1\n");
                Assert.Contains("MessageTwochooseUI/Info: 确定要退出游戏吗？", player.ScreenWith("确定要退出游戏吗"));
                player.Do("click P/MessageTwochooseUI/Confirm\n");
                // Confirming quit ends the Player process itself.
                Assert.True(player.Exited(20000));
                Stopwatch clock = Stopwatch.StartNew();
                while (a.Online && clock.Elapsed.TotalSeconds < 10) Thread.Sleep(50);
                Assert.False(a.Online);
            }
        }

        [Fact]
        public void ASecondSignInOfAnAccountOnlineAsksToForceItCancelGoesBackAndForceTakesOver()
        {
            Account a = RawClient.NewAccount("twice");
            // The first client keeps the account online while the Player signs in a second time.
            using (RawClient first = RawClient.SignIn(a))
            using (PlayerProcess player = new PlayerProcess(a.Key, TestServers.Host.HttpPort))
            {
                Assert.Equal(0, first.Entered.result);
                player.Do("wait 7\nclick P/LogoUI/EnterBox\n");
                // A second sign-in of an account that is online brings up the force-login
                // question.
                Assert.Contains("MessageTwochooseUI/Info: 用户已在线，是否强制登录？", player.ScreenWith("用户已在线"));

                player.Do("click P/MessageTwochooseUI/Cancel\nwait 2\n");
                string back = player.ScreenWith("state: LogoState");
                Assert.Contains("state: LogoState", back);
                Assert.DoesNotContain("MessageTwochooseUI", back);
                // Cancelling goes back to the logo screen and leaves the first connection open.
                Assert.False(first.Closed);

                player.Do("click P/LogoUI/EnterBox\n");
                Assert.Contains("用户已在线", player.ScreenWith("用户已在线"));
                // Confirming forces the sign-in: the Player reaches the hall showing the account's
                // name.
                player.Do("click P/MessageTwochooseUI/Confirm\n");
                string hall = player.ScreenWith("state: HallState");
                Assert.Contains("state: HallState", hall);
                Assert.Contains("HallUI/Showcase/InfoPage/message/Name: " + a.Name, hall);
                Stopwatch clock = Stopwatch.StartNew();
                while (!first.Closed && clock.Elapsed.TotalSeconds < 10) Thread.Sleep(50);
                Assert.True(first.Closed);
                Assert.True(a.Online);
            }
        }

        /// <summary>A second servers stand-in whose asset folder is a copy of the shipped one, changed by the test.</summary>
        static ServerHost UpdateServer(out string updateDir)
        {
            // Update and Resources sit side by side under one temporary root, as copies of the
            // running host's folders.
            string root = Directory.CreateTempSubdirectory("assets").FullName;
            updateDir = Path.Combine(root, "Update");
            CopyDir(TestServers.Host.UpdateDir, updateDir);
            CopyDir(TestServers.Host.ResourcesDir, Path.Combine(root, "Resources"));
            // The new host is only built here; each test edits its files first and then calls
            // Start.
            return new ServerHost(0, 0, 0, 0, updateDir);
        }

        static void CopyDir(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                // Each file keeps its path relative to the source folder, and missing subfolders
                // are created.
                string target = Path.Combine(to, Path.GetRelativePath(from, f));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(f, target);
            }
        }

        static string AssetList(string updateDir)
        {
            // The first asset list found anywhere under the update folder; the test fails with an
            // exception if there is none.
            return Directory.GetFiles(updateDir, "Android_360AssetsList.xml", SearchOption.AllDirectories)[0];
        }

        [Fact]
        public void ANewerVersionOnTheServerAsksToDownloadItAndTheButtonOpensTheLinkAndQuits()
        {
            string updateDir;
            using (ServerHost host = UpdateServer(out updateDir))
            {
                string list = AssetList(updateDir);
                // Raising the Version attribute from 5 to 6 makes the server's list newer than the
                // Player's, which triggers the download prompt.
                File.WriteAllText(list, File.ReadAllText(list).Replace("Version=\"5\"", "Version=\"6\""));
                host.Start();
                // The account name only needs to be unique, since the update check runs before any
                // sign-in.
                using (PlayerProcess player = new PlayerProcess("update" + Guid.NewGuid().ToString("N").Substring(0, 8), host.HttpPort))
                {
                    string box = player.ScreenWith("请下载新版本");
                    Assert.Contains("state: CheckUpdateState", box);
                    Assert.Contains("MessageBoxUI/Info: 为了您更好的体验游戏,请下载最新版本!", box);
                    player.Do("click P/MessageBoxUI/ConfirmBtn\n");
                    Assert.True(player.Exited(20000));
                    // Confirming opens the download link, which the Player writes to its log, and
                    // then exits.
                    Assert.Contains("OpenURL http://203.0.113.10:8080/assetbundle_a/Android/game.apk", player.Log);
                }
            }
        }

        [Fact]
        public void AFailedUpdateCheckOffersARetryThatChecksAgain()
        {
            string updateDir;
            using (ServerHost host = UpdateServer(out updateDir))
            {
                string list = AssetList(updateDir);
                string kept = list + ".kept";
                // With the asset list moved away, the update check fails.
                File.Move(list, kept);
                host.Start();
                using (PlayerProcess player = new PlayerProcess("retry" + Guid.NewGuid().ToString("N").Substring(0, 8), host.HttpPort))
                {
                    string box = player.ScreenWith("更新检测失败");
                    Assert.Contains("state: CheckUpdateState", box);
                    Assert.Contains("MessageBoxUI/Info: 更新检测失败，请检测网络重新连接!", box);
                    // still failing: the box comes again
                    player.Do("click P/MessageBoxUI/ConfirmBtn\nwait 2\n");
                    // A retry while the list is still missing shows the same failure box again.
                    Assert.Contains("更新检测失败", player.ScreenWith("更新检测失败"));
                    // the list is back: the retry goes on to the splash screen
                    File.Move(kept, list);
                    player.Do("click P/MessageBoxUI/ConfirmBtn\n");
                    string logo = player.ScreenWith("state: LogoState");
                    Assert.Contains("state: LogoState", logo);
                    Assert.DoesNotContain("更新检测失败", logo);
                }
            }
        }
    }
}
