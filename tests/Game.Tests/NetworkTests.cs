/*
 * Checks that the client's TNetWork connection reassembles a frame that arrives in pieces and
 * hands the whole message to the handler registered with NetWorkModule. The test starts a loopback
 * listener and connects the client to it. The client sends a message, and the accepted peer reads
 * that frame back and echoes it in three writes. The game loop is pumped between the writes, so
 * the client reads each piece before the next one arrives.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using ProtoBuf;
using telnorix.proto.msg;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one at a time and get the same GameSession fixture, so
    /// each constructor first returns the shared client to the hall.
    /// </summary>
    [Collection("game")]
    public class NetworkTests
    {
        readonly GameSession game;

        public NetworkTests(GameSession game) { this.game = game; game.BackToHall(); }

        [Fact]
        public void AMessageSplitOverSeveralReadsArrivesWholeAtItsRegisteredHandler()
        {
            // The handler is registered under this id and removed again in the finally block.
            const uint id = 0xFFF01;
            // Port 0 lets the operating system pick a free port, which is read back from
            // LocalEndpoint for the connect.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            TNetWork net = new TNetWork();
            net.ConnectToServer("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            ChangeCharnameRequest received = null;
            uint receivedAccount = 0;
            // The callback only records what it gets; the asserts after the last write check it.
            Singleton<NetWorkModule>.Instance.Register(id, (type, ms, accountid, length) =>
            {
                received = Serializer.Deserialize<ChangeCharnameRequest>(ms);
                receivedAccount = accountid;
            });
            try
            {
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    // The 3000-character remark makes the serialized body longer than 3000 bytes,
                    // so offset 1500 falls inside the body.
                    ChangeCharnameRequest sent = new ChangeCharnameRequest { accid = 42, charname = "名字", remark = new string('x', 3000) };
                    // The header read back carries id as MessageID and 7 as AccountID, so the
                    // fourth argument becomes the account in the frame.
                    net.SendMsg(0, sent, id, 7);

                    // The peer sends the frame back in three pieces, a frame apart each.
                    NetworkStream stream = peer.GetStream();
                    byte[] header = new byte[MessageHeader.HeaderLength];
                    ReadAll(stream, header);
                    // The parsed Length sizes the body read, so exactly one frame is taken off the
                    // stream.
                    MessageHeader h = net.SplitHeader(header);
                    Assert.Equal(id, h.MessageID);
                    Assert.Equal(7u, h.AccountID);
                    byte[] body = new byte[h.Length];
                    ReadAll(stream, body);
                    stream.Write(header, 0, 10);
                    // Each Run pumps the game loop so the client reads whatever has arrived so
                    // far.
                    game.Run(0.2f);
                    stream.Write(header, 10, header.Length - 10);
                    stream.Write(body, 0, 1500);
                    game.Run(0.2f);
                    // With the full header and only 1500 body bytes delivered, the handler must
                    // not have fired yet.
                    Assert.Null(received);
                    stream.Write(body, 1500, body.Length - 1500);
                    game.Run(0.2f);

                    Assert.NotNull(received);
                    Assert.Equal(7u, receivedAccount);
                    Assert.Equal(sent.accid, received.accid);
                    Assert.Equal(sent.charname, received.charname);
                    Assert.Equal(sent.remark, received.remark);
                }
            }
            finally
            {
                // The handler and connection are removed even when an assert fails, so later tests
                // never reach this closure.
                Singleton<NetWorkModule>.Instance.Dispatcher.Remove(id);
                net.Closed();
                listener.Stop();
            }
        }

        /// <summary>
        /// Stream.Read may return fewer bytes than asked for, so the loop repeats until the buffer
        /// is full.
        /// </summary>
        static void ReadAll(Stream stream, byte[] buffer)
        {
            for (int read = 0; read < buffer.Length; )
                read += stream.Read(buffer, read, buffer.Length - read);
        }
    }
}
