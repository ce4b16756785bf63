using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using HarmonyLib;
using Newtonsoft.Json.Linq;
using Xunit;

namespace VComServiceTests;

public class BrirorenVComServiceStartTests
{
    [Fact]
    public void Start_passes_driver_check_and_stops_at_activation()
    {
        // the README's install step of the VSPort stand-in; removed again only if this test made it
        string root = "/etc/mono/registry/ClassesRoot";
        // The first of the three nested directories that does not exist yet is the outermost one
        // this test creates, so deleting it recursively removes exactly what was added. For
        // example, if ClassesRoot exists but clsid does not, made is root + "/clsid", and the
        // finally block removes clsid together with the key below it. If all three already exist,
        // made is null and nothing is deleted.
        string made = new[] { root, root + "/clsid", root + "/clsid/{e0947e75-cda3-445f-a577-14a3d40efcab}" }.FirstOrDefault(d => !Directory.Exists(d));
        Directory.CreateDirectory(root + "/clsid/{e0947e75-cda3-445f-a577-14a3d40efcab}");
        // The trailing slash is made certain so that the file names can be appended straight after
        // it.
        string dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
        try
        {
            var psi = new ProcessStartInfo("mono", "\"" + dir + "SerialHost.exe\" \"" + dir + "BrirorenVComService.exe\"")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, StandardOutputEncoding = Encoding.UTF8 };
            // MONO_IOMAP=all has Mono map Windows-style paths (backslashes and letter case) onto
            // the Linux file system. LANG is set so that the child writes UTF-8, which matches
            // StandardOutputEncoding and lets the non-ASCII expected text compare equal.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            psi.EnvironmentVariables["LANG"] = "C.UTF-8";
            using (var p = Process.Start(psi))
            {
                // Standard output is read to its end before waiting, so that a full pipe cannot
                // block the child while the test waits for it to exit.
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(30000));
                Assert.True(p.ExitCode == 0, output + p.StandardError.ReadToEnd());
                // The run must end at the activation check and print that message, and it must not
                // print anything naming VSPort.dll, which shows that the driver check passed.
                Assert.Contains("产品未激活", output);
                Assert.DoesNotContain("VSPort.dll", output);
            }
            // Stopping at activation must leave no key file behind in the program folder.
            Assert.False(File.Exists(dir + "PcIDKey.dat"));
        }
        finally
        {
            if (made != null) Directory.Delete(made, true);
        }
    }
}

/// <summary>
/// Everything behind the activation check, in this process: what Main does before the check (UDP
/// server, status timer), then a TCPClient to a loopback listener standing in for the cloud.
/// Environment.Exit in the program is recorded instead of ending the test run.
/// </summary>
public class VComFixture : IDisposable
{
    /// <summary>
    /// These flags find static members whatever their visibility, so private members of Program can
    /// be reached by reflection.
    /// </summary>
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
    /// <summary>
    /// This queue is static and shared by every test in the run. Each rerouted Environment.Exit
    /// call adds its exit code here, and a test that expects an exit takes the code with a timeout.
    /// </summary>
    public static readonly BlockingCollection<int> Exits = new BlockingCollection<int>();
    /// <summary>
    /// The type is resolved by its assembly-qualified name, so BrirorenVComService.exe must be
    /// loadable from the test's directory; otherwise P is null and the constructor fails.
    /// </summary>
    public readonly Type P = Type.GetType("BrirorenVComService.Program, BrirorenVComService");
    readonly Harmony harmony = new Harmony("tests.vcom");
    readonly System.Timers.Timer status = new System.Timers.Timer(5000);

    public VComFixture()
    {
        SerialHost.SerialPatches.Apply();
        // The same transpiler is used for both methods. It swaps every call to Environment.Exit
        // for a call to Exited, so an exit command records its code instead of ending the test
        // host.
        var noExit = new HarmonyMethod(typeof(VComFixture).GetMethod(nameof(NoExit), Any));
        harmony.Patch(P.GetMethod("ExecVComCmd", Any), transpiler: noExit);
        harmony.Patch(P.GetMethod("ExitProcess", Any), transpiler: noExit);
        // The UDP server runs once for the whole fixture. The UDP exit test sends its datagrams to
        // it on port 13941.
        P.GetMethod("UDPServer_Start", Any).Invoke(null, null);
        // StatusTimer is bound as an Elapsed handler, so it must take the (object,
        // ElapsedEventArgs) signature. The timer starts only when a link is made, and it fires
        // every 5000 ms, which is why the status test waits up to 7000 ms.
        status.Elapsed += (System.Timers.ElapsedEventHandler)Delegate.CreateDelegate(typeof(System.Timers.ElapsedEventHandler), P.GetMethod("StatusTimer", Any));
    }

    static IEnumerable<CodeInstruction> NoExit(IEnumerable<CodeInstruction> instructions)
    {
        foreach (var c in instructions)
        {
            // Exited takes the same single int as Environment.Exit, so only the operand is changed
            // and the argument already on the stack is used as before.
            if (c.Calls(typeof(Environment).GetMethod("Exit"))) c.operand = typeof(VComFixture).GetMethod(nameof(Exited));
            yield return c;
        }
    }

    public static void Exited(int code) { Exits.Add(code); }

    /// <summary>
    /// This reads a static field of Program by name, for example isSign or m_socketServer.
    /// </summary>
    public object Get(string name) { return P.GetField(name, Any).GetValue(null); }

    public Cloud Link() { var c = new Cloud(this); status.Start(); return c; }

    /// <summary>
    /// Sends a successful login reply and then polls isSign every 50 ms for up to 5 seconds before
    /// asserting that it is set.
    /// </summary>
    public Cloud SignedIn()
    {
        var cloud = Link();
        cloud.Send("{\"cmd\":\"login\",\"err\":false}");
        for (int i = 0; i < 100 && !(bool)Get("isSign"); i++) Thread.Sleep(50);
        Assert.True((bool)Get("isSign"));
        return cloud;
    }

    /// <summary>
    /// Teardown order: the status timer is stopped first so that nothing is sent to a closed link.
    /// ResetBus deletes every virtual port that VSPortAx instances in this process still hold,
    /// which also removes their /dev links. Last, the UDP server is stopped.
    /// </summary>
    public void Dispose()
    {
        status.Dispose();
        harmony.UnpatchAll("tests.vcom");
        new VSPortLib.VSPortAx().ResetBus();
        ((UDPServer.UDPServer)Get("m_socketServer")).Stop();
    }
}

/// <summary>The cloud's side of one link: sends commands, collects the program's JSON messages.</summary>
public class Cloud : IDisposable
{
    /// <summary>
    /// This is the accepted socket, the cloud's end of the link. Program holds the other end
    /// through its TCPClient.
    /// </summary>
    readonly TcpClient server;
    readonly BlockingCollection<JObject> got = new BlockingCollection<JObject>();

    public Cloud(VComFixture fx)
    {
        // Port 0 lets the system pick a free loopback port, which is then read back from
        // LocalEndpoint.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var client = new TCPClient.TCPClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
        // Text that the cloud sends reaches Program through its ReceivedDataHandler, bound here as
        // the client's Alarm handler.
        client.Alarm += (TCPClient.TCPClient.AlarmEventHandler)Delegate.CreateDelegate(typeof(TCPClient.TCPClient.AlarmEventHandler), fx.P.GetMethod("ReceivedDataHandler"));
        // Installing the client into m_TCPClient makes the program send its replies over this
        // link. Resetting isSign makes every new link start out not signed in, even after an
        // earlier test signed in.
        fx.P.GetField("m_TCPClient", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, client);
        fx.P.GetField("isSign", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
        client.Start();
        // AcceptTcpClient blocks until client.Start connects. Only this one connection is
        // accepted, and then the listener is closed.
        server = listener.AcceptTcpClient();
        listener.Stop();
        // This waits up to 2 seconds for the client to report that it has started, so that the
        // first Send is not lost.
        for (int i = 0; i < 100 && !client.ClientStart; i++) Thread.Sleep(20);
        new Thread(() =>
        {
            try
            {
                // With SupportMultipleContent the reader accepts JSON objects sent back to back
                // with no separator. Each Read stops at the start of an object, and JObject.Load
                // consumes that object whole. When the program closes the link, or reading fails,
                // CompleteAdding marks the end of the stream for Closed.
                var reader = new Newtonsoft.Json.JsonTextReader(new StreamReader(server.GetStream())) { SupportMultipleContent = true };
                while (reader.Read()) got.Add(JObject.Load(reader));
            }
            catch (Exception) { }
            got.CompleteAdding();
        }) { IsBackground = true }.Start();
    }

    public void Send(string json)
    {
        // The text is sent as ASCII with no delimiter, so it must stay within ASCII; the program
        // has to split the objects itself.
        byte[] b = Encoding.ASCII.GetBytes(json);
        server.GetStream().Write(b, 0, b.Length);
    }

    public void Send(string cmd, string port, string data = null)
    {
        // A null port or data becomes a JSON null value rather than being left out of the object.
        Send(new JObject { ["cmd"] = cmd, ["port"] = port, ["data"] = data }.ToString());
    }

    /// <summary>The next message with this cmd (and port), others skipped; null after the timeout.</summary>
    public JObject Expect(string cmd, string port = null, int ms = 5000)
    {
        // Messages that do not match are taken and thrown away, so a later Expect cannot see them.
        // The wait is whatever remains until the deadline, clamped at 0, because TryTake waits
        // forever on -1 and throws on any other negative value.
        var until = DateTime.Now.AddMilliseconds(ms);
        JObject m;
        while (got.TryTake(out m, Math.Max(0, (int)(until - DateTime.Now).TotalMilliseconds)))
            if ((string)m["cmd"] == cmd && (port == null || (string)m["port"] == port)) return m;
        return null;
    }

    /// <summary>
    /// IsCompleted becomes true only when adding has been completed and the queue is empty. Pending
    /// messages are therefore drained in 100 ms steps until the reader thread has seen the link
    /// close, or until the deadline.
    /// </summary>
    public bool Closed(int ms = 5000)
    {
        var until = DateTime.Now.AddMilliseconds(ms);
        while (!got.IsCompleted && DateTime.Now < until) got.TryTake(out _, 100);
        return got.IsCompleted;
    }

    public void Dispose() { server.Close(); }
}

/// <summary>
/// One VComFixture is shared by all tests of this class, so the program's static state, the UDP
/// server and Exits all carry over from test to test. Each test therefore makes its own link and
/// uses its own port names.
/// </summary>
public class BrirorenVComServiceTests : IClassFixture<VComFixture>
{
    readonly VComFixture fx;
    public BrirorenVComServiceTests(VComFixture fx) { this.fx = fx; }

    /// <summary>
    /// The virtual port exists exactly while its /dev symlink does.
    /// </summary>
    static bool Linked(string name) { return Directory.GetFileSystemEntries("/dev", name).Length > 0; }

    static void Reply(JObject r, bool err, string data = null)
    {
        Assert.NotNull(r);
        Assert.Equal(err, (bool)r["err"]);
        if (data != null) Assert.Equal(data, (string)r["data"]);
    }

    [Fact]
    public void Login_signs_in_and_a_refused_login_closes_the_link()
    {
        using (var cloud = fx.Link())
        {
            cloud.Send("list", null);
            // Within the 1-second wait, a list request sent before login gets no answer.
            Assert.Null(cloud.Expect("list", null, 1000));   // nothing goes to the cloud before sign-in
            cloud.Send("{\"cmd\":\"login\",\"err\":false}");
            // The pause gives ReceivedDataHandler time to handle the login and set isSign before
            // list is sent.
            Thread.Sleep(300);
            cloud.Send("list", null);
            Assert.NotNull(cloud.Expect("list"));
        }
        using (var cloud = fx.Link())
        {
            cloud.Send("{\"cmd\":\"login\",\"err\":true,\"data\":\"bad key\"}");
            // A refused login must make the program close the link from its side.
            Assert.True(cloud.Closed());
            Assert.False((bool)fx.Get("isSign"));
        }
    }

    [Fact]
    public void Virtual_port_create_write_read_status_delete()
    {
        using (var cloud = fx.SignedIn())
        {
            cloud.Send("create", "COM58");
            Reply(cloud.Expect("create"), false, "Create COM58 OK.");
            cloud.Send("create", "COM58");
            // Creating a port that already exists must fail.
            Reply(cloud.Expect("create"), true);
            // The application opens the port with 19200 baud, even parity, 7 data bits and 2 stop
            // bits. The status check below expects only the speed and the stop bits back.
            using (var app = new SerialPort("/dev/COM58", 19200, Parity.Even, 7, StopBits.Two) { ReadTimeout = 3000 })
            {
                app.Open();
                // The data is hex text. "48690A" becomes the bytes 0x48, 0x69, 0x0A on the
                // application side.
                cloud.Send("write", "COM58", "48690A");
                Reply(cloud.Expect("write"), false);
                var buf = new byte[3];
                // Read may return fewer bytes than requested, so the loop reads until all 3 bytes
                // have arrived or the read times out.
                for (int n = 0; n < 3;) n += app.Read(buf, n, 3 - n);
                Assert.Equal(new byte[] { 0x48, 0x69, 0x0A }, buf);
                // No COM99 was created, so the write is refused.
                cloud.Send("write", "COM99", "00");
                Reply(cloud.Expect("write"), true);

                app.Write(new byte[] { 1, 2, 0xFF }, 0, 3);
                // Bytes the application writes come back to the cloud as an uppercase hex read
                // message. For example, 1, 2, 0xFF becomes "0102FF".
                Assert.Equal("0102FF", (string)cloud.Expect("read", "COM58")["data"]);

                var port = cloud.Expect("status", null, 7000)["result"]["COM58"];
                Assert.True((bool)port["IsOpened"]);
                // The SerialPort in this test process holds the application side open, so this
                // process's id is the opener. The driver's own descriptor is not counted.
                Assert.Equal(Process.GetCurrentProcess().Id, (int)port["PortOpenAppId"]);
                Assert.Equal(new[] { 19200, 2 }, new[] { (int)port["Baudrate"], (int)port["Stopbits"] });   // a Linux pty keeps 8 bits, no parity
            }
            cloud.Send("delete", "COM58");
            Reply(cloud.Expect("delete"), false, "Delete COM58 OK.");
            Assert.False(Linked("COM58"));
            cloud.Send("delete", "COM58");
            Reply(cloud.Expect("delete"), true);
        }
    }

    [Fact]
    public void Local_port_list_open_send_receive_close()
    {
        // socat joins two ptys. /dev/ttyUSB5 is the local port the program lists and opens, and
        // /tmp/vcom008-dev is the device end that this test reads and writes.
        var socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=/dev/ttyUSB5 pty,raw,echo=0,link=/tmp/vcom008-dev") { UseShellExecute = false });
        try
        {
            // Waits up to 5 seconds for socat to create both links.
            for (int i = 0; i < 100 && !(File.Exists("/dev/ttyUSB5") && File.Exists("/tmp/vcom008-dev")); i++) Thread.Sleep(50);
            using (var cloud = fx.SignedIn())
            using (var device = new SerialPort("/tmp/vcom008-dev", 9600) { ReadTimeout = 3000 })
            {
                cloud.Send("list", null);
                Assert.Contains("/dev/ttyUSB5", (string)cloud.Expect("list")["data"]);
                cloud.Send("open", "/dev/ttyUSB6");   // not a local port
                Reply(cloud.Expect("open"), true);
                cloud.Send("{\"cmd\":\"open\",\"port\":\"/dev/ttyUSB5\",\"baud\":9600,\"databits\":8,\"stopbits\":1,\"parity\":\"None\"}");
                // The local-port replies end in "\r\n", unlike the virtual-port replies.
                Reply(cloud.Expect("open"), false, "Open /dev/ttyUSB5 Ok.\r\n");

                device.Open();
                cloud.Send("send", "/dev/ttyUSB5", "414243");
                Reply(cloud.Expect("send"), false);
                var buf = new byte[3];
                for (int n = 0; n < 3;) n += device.Read(buf, n, 3 - n);
                Assert.Equal("ABC", Encoding.ASCII.GetString(buf));
                cloud.Send("send", "/dev/ttyUSB5", "410");   // an odd count: the last digit is a byte of its own
                Reply(cloud.Expect("send"), false);
                for (int n = 0; n < 2;) n += device.Read(buf, n, 2 - n);
                Assert.Equal(new byte[] { 0x41, 0x00 }, buf.Take(2));

                device.Write(new byte[] { 0x10, 0x20 }, 0, 2);
                string received = "";
                // Received bytes may arrive split across several receive messages, so their data
                // is joined until 4 hex digits have come in or a wait times out.
                for (JObject r; received.Length < 4 && (r = cloud.Expect("receive", "/dev/ttyUSB5")) != null;) received += (string)r["data"];
                Assert.Equal("1020", received);

                cloud.Send("close", "/dev/ttyUSB5");
                Reply(cloud.Expect("close"), false, "Close /dev/ttyUSB5 Ok.\r\n");
                cloud.Send("close", "/dev/ttyUSB5");
                // Closing a port that is already closed is reported as an error.
                Reply(cloud.Expect("close"), true);
            }
        }
        finally
        {
            socat.Kill();
            socat.WaitForExit(5000);
            // The links are removed even if socat has already done so, since File.Delete does
            // nothing for a file that is missing.
            File.Delete("/dev/ttyUSB5");
            File.Delete("/tmp/vcom008-dev");
        }
    }

    [Fact]
    public void Show_and_hide_leave_the_service_running()
    {
        using (var cloud = fx.SignedIn())
        {
            cloud.Send("hide", null);
            Thread.Sleep(300);
            // Neither hide nor show may end the process or the link; list must still be answered
            // afterwards.
            cloud.Send("show", null);
            Thread.Sleep(300);
            cloud.Send("list", null);
            Assert.NotNull(cloud.Expect("list"));
        }
    }

    [Fact]
    public void Cloud_exit_deletes_the_ports_closes_the_link_and_exits()
    {
        using (var cloud = fx.SignedIn())
        {
            cloud.Send("create", "COM59");
            Reply(cloud.Expect("create"), false);
            cloud.Send("exit", null);
            // The exit is recorded through the rerouted Environment.Exit, and it must carry code
            // 0.
            Assert.True(VComFixture.Exits.TryTake(out int code, 5000));
            Assert.Equal(0, code);
            Assert.True(cloud.Closed());
            Assert.False(Linked("COM59"));
        }
    }

    [Fact]
    public void Udp_exit_for_this_service_deletes_the_ports_and_exits()
    {
        using (var cloud = fx.SignedIn())
        using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
        {
            cloud.Send("create", "COM60");
            Reply(cloud.Expect("create"), false);
            // UDP commands are sent as UTF-16LE text. A port value that names a different service
            // must be ignored, so no exit may be recorded within 1.5 seconds.
            byte[] other = Encoding.Unicode.GetBytes("{\"cmd\":\"exit\",\"port\":\"QuameTia\"}");
            udp.Send(other, other.Length, "127.0.0.1", 13941);
            Assert.False(VComFixture.Exits.TryTake(out _, 1500));
            byte[] exit = Encoding.Unicode.GetBytes("{\"cmd\":\"exit\",\"port\":\"BrirorenVComService\"}");
            udp.Send(exit, exit.Length, "127.0.0.1", 13941);
            Assert.True(VComFixture.Exits.TryTake(out int code, 5000));
            Assert.Equal(0, code);
            Assert.False(Linked("COM60"));
        }
    }
}
