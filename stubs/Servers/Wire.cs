// Stand-in for the game's servers: one TCP connection in the framing of TNetWork — a 16-byte
// MessageHeader (MessageID, AccountID, Length of the body, Type) followed by a protobuf-net body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;

namespace Servers
{
    /// <summary>A client connection; every message read is handed to the owner with its id and body.</summary>
    public sealed class Connection
    {
        private readonly Socket _socket;
        private readonly object _sendLock = new object();
        private readonly Action<Connection, uint, byte[]> _onMessage;
        private readonly Action<Connection> _onClosed;
        private uint _seq;

        /// <summary>Which listener accepted it: "Login", "Plat" or "Game".</summary>
        public readonly string Kind;
        public Account Account;
        public bool IsOpen = true;

        public Connection(Socket socket, string kind, Action<Connection, uint, byte[]> onMessage, Action<Connection> onClosed)
        {
            _socket = socket;
            _socket.NoDelay = true;
            Kind = kind;
            _onMessage = onMessage;
            _onClosed = onClosed;
            Thread reader = new Thread(ReadLoop);
            reader.IsBackground = true;
            reader.Name = kind + " connection";
            reader.Start();
        }

        private void ReadLoop()
        {
            try
            {
                byte[] header = new byte[MessageHeader.HeaderLength];
                while (ReadExactly(header))
                {
                    MessageHeader h = new MessageHeader();
                    uint id = h.GetMsgIDFromBytes(header);
                    uint length = h.GetLengthFromBytes(header);
                    byte[] body = new byte[length];
                    if (!ReadExactly(body))
                    {
                        break;
                    }
                    _onMessage(this, id, body);
                }
            }
            catch (Exception e)
            {
                if (IsOpen)
                {
                    Console.Error.WriteLine(Kind + " connection: " + e.Message);
                }
            }
            Close();
        }

        private bool ReadExactly(byte[] buffer)
        {
            int done = 0;
            while (done < buffer.Length)
            {
                int n = _socket.Receive(buffer, done, buffer.Length - done, SocketFlags.None);
                if (n <= 0)
                {
                    return false;
                }
                done += n;
            }
            return true;
        }

        /// <summary>Sends one message; Type carries a sequence number as the client's does.</summary>
        public void Send<T>(uint msgid, T msg)
        {
            if (!IsOpen)
            {
                return;
            }
            MemoryStream ms = new MemoryStream();
            Serializer.NonGeneric.Serialize(ms, msg);
            SendBody(msgid, ms.ToArray());
        }

        /// <summary>Sends a message with an empty body (the client reads none of its fields).</summary>
        public void SendEmpty(uint msgid)
        {
            SendBody(msgid, new byte[0]);
        }

        private void SendBody(uint msgid, byte[] body)
        {
            if (!IsOpen)
            {
                return;
            }
            bool failed = false;
            lock (_sendLock)
            {
                MessageHeader h = new MessageHeader();
                h.MessageID = msgid;
                h.AccountID = Account == null ? 0 : Account.Id;
                h.Length = (uint)body.Length;
                h.Type = ++_seq << 4;
                byte[] frame = new byte[MessageHeader.HeaderLength + body.Length];
                Array.Copy(h.ToByteArray(), 0, frame, 0, MessageHeader.HeaderLength);
                Array.Copy(body, 0, frame, MessageHeader.HeaderLength, body.Length);
                try
                {
                    _socket.Send(frame);
                }
                catch (Exception)
                {
                    failed = true;
                }
            }
            if (failed)
            {
                Close();
            }
        }

        public void Close()
        {
            if (!IsOpen)
            {
                return;
            }
            IsOpen = false;
            try { _socket.Shutdown(SocketShutdown.Both); } catch (Exception) { }
            _socket.Close();
            _onClosed(this);
        }
    }

    /// <summary>Accepts connections on a loopback port and hands them to a message table.</summary>
    public sealed class Listener
    {
        private readonly TcpListener _listener;
        private readonly string _kind;
        private readonly Dictionary<uint, Action<Connection, byte[]>> _handlers;
        private readonly object _sync;
        private readonly Action<Connection> _onClosed;
        private readonly List<Connection> _connections = new List<Connection>();

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public Listener(string kind, int port, Dictionary<uint, Action<Connection, byte[]>> handlers, object sync, Action<Connection> onClosed)
        {
            _kind = kind;
            _handlers = handlers;
            _sync = sync;
            _onClosed = onClosed;
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            _listener.Start();
            Thread accept = new Thread(AcceptLoop);
            accept.IsBackground = true;
            accept.Name = _kind + " listener";
            accept.Start();
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    Socket s = _listener.AcceptSocket();
                    lock (_connections)
                    {
                        _connections.Add(new Connection(s, _kind, OnMessage, OnClosed));
                    }
                }
            }
            catch (SocketException)
            {
                // the listener was stopped
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void OnMessage(Connection c, uint id, byte[] body)
        {
            Action<Connection, byte[]> handler;
            lock (_sync)
            {
                if (!_handlers.TryGetValue(id, out handler))
                {
                    Console.WriteLine(_kind + ": no handler for message 0x" + id.ToString("X"));
                    return;
                }
                try
                {
                    handler(c, body);
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(_kind + ": message 0x" + id.ToString("X") + ": " + e);
                }
            }
        }

        private void OnClosed(Connection c)
        {
            lock (_connections)
            {
                _connections.Remove(c);
            }
            lock (_sync)
            {
                _onClosed(c);
            }
        }

        public void Stop()
        {
            _listener.Stop();
            List<Connection> all;
            lock (_connections)
            {
                all = new List<Connection>(_connections);
            }
            foreach (Connection c in all)
            {
                c.Close();
            }
        }
    }

    /// <summary>Helpers to fill a message table with typed handlers.</summary>
    public static class Wire
    {
        public static void On<T>(this Dictionary<uint, Action<Connection, byte[]>> table, uint id, Action<Connection, T> handler)
        {
            table[id] = (c, body) => handler(c, Serializer.Deserialize<T>(new MemoryStream(body)));
        }
    }
}
