using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace QuameTiaTests;

/// <summary>
/// Behind the activation check: the test's own loopback listener stands in for the cloud. A
/// TCPClient to it is set as QuameTia's m_TCPClient with the program's ReceivedDataHandler hooked,
/// as TCPClient_Start does; SendToProcess goes to a UDPServer on free ports.
/// </summary>
sealed class Cloud : IDisposable
{
    public static readonly Type Program = Type.GetType("QuameTia.Program, QuameTia", true);
    readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
    readonly TcpClient peer;
    public readonly JsonTextReader Reader;
    public readonly TCPClient.TCPClient Client;

    public Cloud(bool login = true)
    {
        if (Get("m_socketServer") == null)
        {
            var udp = new UDPServer.UDPServer(FreePort()) { ClientPort = FreePort() };
            udp.Start();
            Set("m_socketServer", udp);
        }
        listener.Start();
        Client = new TCPClient.TCPClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        Client.Alarm += (TCPClient.TCPClient.AlarmEventHandler)Delegate.CreateDelegate(typeof(TCPClient.TCPClient.AlarmEventHandler), Program.GetMethod("ReceivedDataHandler"));
        Set("m_TCPClient", Client);
        Client.Start();
        peer = listener.AcceptTcpClient();
        peer.ReceiveTimeout = 8000;
        Until(() => Client.ClientStart);
        Reader = new JsonTextReader(new StreamReader(peer.GetStream(), Encoding.ASCII)) { SupportMultipleContent = true };
        if (login)
        {
            Send("{\"cmd\":\"login\",\"err\":false,\"data\":\"ok\"}");
            Until(() => (bool)Get("isSign"));
        }
    }

    public void Send(string json)
    {
        byte[] bytes = Encoding.ASCII.GetBytes(json);
        peer.GetStream().Write(bytes, 0, bytes.Length);
    }

    /// <summary>The next message with this cmd (and matching the condition), skipping others.</summary>
    public JObject Next(string cmd, Func<JObject, bool> condition = null)
    {
        while (Reader.Read())
        {
            JObject message = JObject.Load(Reader);
            if ((string)message["cmd"] == cmd && (condition == null || condition(message)))
                return message;
        }
        throw new EndOfStreamException("link closed before " + cmd);
    }

    /// <summary>Sends a command for a port and returns its reply.</summary>
    public JObject Command(string cmd, string port, string data)
    {
        Send(new JObject { ["cmd"] = cmd, ["port"] = port, ["data"] = data }.ToString(Formatting.None));
        return Next(cmd);
    }

    public static object Get(string field)
    {
        return Program.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
    }

    static void Set(string field, object value)
    {
        Program.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);
    }

    public static void Until(Func<bool> condition)
    {
        for (int i = 0; i < 250 && !condition(); i++) Thread.Sleep(20);
    }

    static int FreePort()
    {
        using (var u = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0))) return ((IPEndPoint)u.Client.LocalEndPoint).Port;
    }

    /// <summary>Closes the OPC servers a test left open, as ExitProcess does, so the next test starts clean.</summary>
    public void Dispose()
    {
        var open = (System.Collections.IDictionary)Get("opcServerDictionary");
        foreach (object helper in open.Values)
            helper.GetType().GetMethod("Dispose").Invoke(helper, null);
        open.Clear();
        Set("isSign", false);
        Client.Close();
        peer.Close();
        listener.Stop();
    }
}
