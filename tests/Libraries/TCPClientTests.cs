/*
 * Tests the TCPClient class against a loopback TcpListener on a port the system picks. One test
 * runs a whole session: a send before connecting, connecting, sending, receiving through both the
 * Alarm event and the IDataHandler, and closing twice. The other test checks that the client
 * notices when the server drops the link. Received data reach the test thread through blocking
 * collections filled on other threads, so every wait has a timeout and cannot hang.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

public class TCPClientTests
{
    /// <summary>
    /// Records each buffer the client hands over. The BlockingCollection lets the test thread wait,
    /// with a timeout, for a call made on another thread.
    /// </summary>
    class Handler : TCPClient.IDataHandler
    {
        public readonly BlockingCollection<TCPClient.BufferData> Got = new BlockingCollection<TCPClient.BufferData>();
        public void ReceivedDataHandler(TCPClient.BufferData buffer) { Got.Add(buffer); }
    }

    [Fact]
    public void Connects_sends_receives_and_closes()
    {
        // Port 0 lets the system choose a free port, which is read back from LocalEndpoint, so no
        // fixed port can clash.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        var client = new TCPClient.TCPClient("127.0.0.1", port);
        var alarms = new BlockingCollection<object>();
        var handler = new Handler();
        client.Alarm += (s, e) => alarms.Add(s);
        client.IRceivedDataHandler = handler;

        client.SendToServer("dropped");            // not connected yet: nothing is sent
        client.Start();
        using (var server = listener.AcceptTcpClient())
        {
            // AcceptTcpClient returning does not mean ClientStart is already set, so it is polled
            // for up to 50 × 20 ms = 1 s. The loop does not fail by itself; the following asserts
            // do.
            for (int i = 0; i < 50 && !client.ClientStart; i++) Thread.Sleep(20);
            client.SendToServer("hello");
            var stream = server.GetStream();
            var buf = new byte[64];
            int n = stream.Read(buf, 0, buf.Length);
            Assert.Equal("hello", Encoding.ASCII.GetString(buf, 0, n));

            stream.Write(new byte[] { 1, 2, 3 }, 0, 3);
            // The sender of Alarm must be the BufferData itself, and the handler must get that
            // same object (Assert.Same), not a copy.
            Assert.True(alarms.TryTake(out object sender, 5000));
            var data = Assert.IsType<TCPClient.BufferData>(sender);
            Assert.Equal(new byte[] { 1, 2, 3 }, data.Data);
            Assert.True(handler.Got.TryTake(out var handed, 5000));
            Assert.Same(data, handed);

            // The second Close on a closed client must not throw.
            client.Close();
            client.Close();
            Assert.False(client.ClientStart);
            // Read returning 0 on the server side shows that the client shut its end of the
            // connection.
            Assert.Equal(0, stream.Read(buf, 0, buf.Length));
        }
        listener.Stop();
    }

    [Fact]
    public void Server_closing_the_link_ends_the_client()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var client = new TCPClient.TCPClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        client.Start();
        using (var server = listener.AcceptTcpClient())
        {
            for (int i = 0; i < 50 && !client.ClientStart; i++) Thread.Sleep(20);
            Assert.True(client.ClientStart);
            server.Close();
            // After the server closes, ClientStart must turn false within about 1 s.
            for (int i = 0; i < 50 && client.ClientStart; i++) Thread.Sleep(20);
            Assert.False(client.ClientStart);       // the programs' timers reconnect on this
        }
        listener.Stop();
    }
}
