using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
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
        readonly object _sync = new object();
        readonly List<KeyValuePair<uint, byte[]>> _received = new List<KeyValuePair<uint, byte[]>>();
        TcpClient _plat;
        uint _seq;
        public Account Account;
        public EnterPlatResp Entered;
        public bool Closed;

        /// <summary>A player with a character, made in the servers stand-in's state.</summary>
        public static Account NewAccount(string key)
        {
            ServerHost host = TestServers.Host;
            lock (host.Sync)
            {
                Account a = host.Accounts.Create(key + "-" + Guid.NewGuid().ToString("N").Substring(0, 6), string.Empty);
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
                Write(l.GetStream(), MessageIDManager.LoginHandshakeRequestID, q, 1);
                login = Serializer.Deserialize<QuestCDKeyResp>(new MemoryStream(Read(l.GetStream(), MessageIDManager.LoginHandshakeResonpseID)));
            }
            Assert.Equal(0, login.result);
            c._plat = new TcpClient(login.plat_ip, (int)login.plat_port);
            new Thread(c.ReadLoop) { IsBackground = true }.Start();
            EnterServer e = new EnterServer();
            e.acc_id = login.acc_id;
            e.session_id = login.session_id;
            e.login_index = login.login_index;
            e.force_in = force;
            c.Send(MessageIDManager.EnterServerID, e);
            c.Entered = c.Wait<EnterPlatResp>(MessageIDManager.EnterPlatResponseID);
            return c;
        }

        public void Send<T>(uint id, T msg)
        {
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
                    for (int i = 0; i < _received.Count; i++)
                    {
                        if (_received[i].Key != id) continue;
                        T msg = Serializer.Deserialize<T>(new MemoryStream(_received[i].Value));
                        if (match != null && !match(msg)) continue;
                        _received.RemoveAt(i);
                        return msg;
                    }
                }
                Thread.Sleep(10);
            }
            throw new TimeoutException("no message 0x" + id.ToString("X"));
        }

        void ReadLoop()
        {
            try
            {
                NetworkStream s = _plat.GetStream();
                byte[] header = new byte[MessageHeader.HeaderLength];
                while (ReadAll(s, header))
                {
                    MessageHeader h = new MessageHeader();
                    byte[] body = new byte[h.GetLengthFromBytes(header)];
                    if (!ReadAll(s, body)) break;
                    lock (_received) _received.Add(new KeyValuePair<uint, byte[]>(h.GetMsgIDFromBytes(header), body));
                }
            }
            catch (Exception)
            {
            }
            Closed = true;
        }

        static void Write<T>(Stream s, uint id, T msg, uint type)
        {
            MemoryStream body = new MemoryStream();
            Serializer.Serialize(body, msg);
            MessageHeader h = new MessageHeader();
            h.MessageID = id;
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
                if (h.GetMsgIDFromBytes(header) == id) return body;
            }
            throw new IOException("closed");
        }

        static bool ReadAll(Stream s, byte[] buffer)
        {
            for (int read = 0; read < buffer.Length; )
            {
                int n = s.Read(buffer, read, buffer.Length - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        public void Dispose()
        {
            _plat.Close();
        }
    }
}
