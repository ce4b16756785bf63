/*
 * Tests UDPServer on loopback with UdpClient peers. The first test checks that a datagram reaches
 * both Alarm and the handler with its sender, that each send overload reaches the peer, and that
 * nothing is delivered after Stop. The second test sends 200 datagrams from two peers in quick
 * succession. It checks that each raised BufferData keeps its own bytes together with its own
 * sender.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

public class UDPServerTests
{
    class Handler : UDPServer.IDataHandler
    {
        public readonly BlockingCollection<UDPServer.BufferData> Got = new BlockingCollection<UDPServer.BufferData>();
        public void ReceivedDataHandler(UDPServer.BufferData buffer) { Got.Add(buffer); }
    }

    /// <summary>
    /// Binds port 0 to learn a free port and releases it on dispose, so the server can bind that
    /// port right after.
    /// </summary>
    static int FreePort()
    {
        using (var u = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0))) return ((IPEndPoint)u.Client.LocalEndPoint).Port;
    }

    /// <summary>
    /// Blocks until a datagram arrives, or throws SocketException once the socket's ReceiveTimeout
    /// passes; the check after Stop relies on that exception.
    /// </summary>
    static byte[] Receive(UdpClient peer)
    {
        IPEndPoint from = null;
        return peer.Receive(ref from);
    }

    [Fact]
    public void Receives_datagrams_to_alarm_and_handler_and_sends_to_loopback()
    {
        using (var peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        {
            peer.Client.ReceiveTimeout = 5000;
            int peerPort = ((IPEndPoint)peer.Client.LocalEndPoint).Port;
            int port = FreePort();
            // ClientPort is set to the peer's port, so the overloads that take no port
            // (SendToClient with a string, Broadcast with a string) are expected to reach the
            // peer.
            var server = new UDPServer.UDPServer(port) { ClientPort = peerPort };
            var handler = new Handler();
            var alarms = new BlockingCollection<object>();
            server.IRceivedDataHandler = handler;
            server.Alarm += (s, e) => alarms.Add(s);
            server.Start();
            try
            {
                peer.Send(new byte[] { 9, 8, 7 }, 3, new IPEndPoint(IPAddress.Loopback, port));
                Assert.True(alarms.TryTake(out object sender, 5000));
                var data = Assert.IsType<UDPServer.BufferData>(sender);
                Assert.Equal(new byte[] { 9, 8, 7 }, data.Data);
                // RemoteEndPoint must carry the sending peer's port.
                Assert.Equal(peerPort, ((IPEndPoint)data.RemoteEndPoint).Port);
                Assert.True(handler.Got.TryTake(out var handed, 5000));
                Assert.Same(data, handed);

                server.SendToClient("127.0.0.1", "hi");
                // The string overloads are expected to encode text as UTF-16 little-endian. For
                // example, "hi" arrives as the 4 bytes 68 00 69 00.
                Assert.Equal(Encoding.Unicode.GetBytes("hi"), Receive(peer));
                server.SendToClient("127.0.0.1", peerPort, new byte[] { 5 });
                Assert.Equal(new byte[] { 5 }, Receive(peer));
                // Broadcast is expected to reach the loopback peer on ClientPort as well.
                server.Broadcast("b");
                Assert.Equal(Encoding.Unicode.GetBytes("b"), Receive(peer));
                server.Broadcast(new byte[] { 6 }, peerPort);
                Assert.Equal(new byte[] { 6 }, Receive(peer));
            }
            finally { server.Stop(); }
            Assert.False(server.ServerStart);
            // After Stop, SendToClient must not throw and must deliver nothing. The short 300 ms
            // timeout turns the missing datagram into a SocketException.
            server.SendToClient("127.0.0.1", "after stop");
            peer.Client.ReceiveTimeout = 300;
            Assert.Throws<SocketException>(() => Receive(peer));
        }
    }

    [Fact]
    public void Datagrams_in_quick_succession_keep_their_own_bytes_and_sender()
    {
        using (var a = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        using (var b = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        {
            int port = FreePort();
            var server = new UDPServer.UDPServer(port);
            var got = new BlockingCollection<UDPServer.BufferData>();
            server.Alarm += (s, e) => got.Add((UDPServer.BufferData)s);
            server.Start();
            try
            {
                var sent = new System.Collections.Generic.List<string>();
                // Sends alternate between a and b. Each text is the sender's port, a colon and 1
                // to 50 copies of one letter; for i = 27 that is 'b' repeated 28 times.
                for (int i = 0; i < 200; i++)
                {
                    var peer = i % 2 == 0 ? a : b;
                    string text = ((IPEndPoint)peer.Client.LocalEndPoint).Port + ":" + new string((char)('a' + i % 26), 1 + i % 50);
                    sent.Add(text);
                    // text.Length equals the byte count because the text is ASCII.
                    peer.Send(Encoding.ASCII.GetBytes(text), text.Length, new IPEndPoint(IPAddress.Loopback, port));
                }
                var received = new System.Collections.Generic.List<string>();
                for (int i = 0; i < 200; i++)
                {
                    // Arrival order is not checked. Each datagram's port prefix must match its own
                    // RemoteEndPoint, so bytes paired with another datagram's sender fail here.
                    Assert.True(got.TryTake(out var d, 5000), "datagram " + i + " not raised");
                    string text = Encoding.ASCII.GetString(d.Data);
                    Assert.StartsWith(((IPEndPoint)d.RemoteEndPoint).Port + ":", text);
                    received.Add(text);
                }
                // Both lists are sorted, so the comparison checks that the same set of texts
                // arrived, each exactly once, in any order.
                sent.Sort(); received.Sort();
                Assert.Equal(sent, received);
            }
            finally { server.Stop(); }
        }
    }
}
