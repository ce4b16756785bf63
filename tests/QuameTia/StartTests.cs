/*
 * Runs QuameTia.exe under mono as a separate process and talks to it over loopback UDP. A socket
 * bound to 13940 collects what the program sends from port 13942. Await polls until an exact
 * message arrives or eight seconds pass. One test checks that the program sends its start-up
 * message and exits with code 0, and the other sends it an exit command.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Xunit;

namespace QuameTiaTests;

/// <summary>QuameTia.exe run as the README starts it: UDP 13942 in, messages to 127.0.0.1:13940.</summary>
public class StartTests
{
    static Process Start()
    {
        // The path is quoted so a base directory with spaces stays one argument, and stdout is
        // read as UTF-8 to compare the Chinese message.
        var psi = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuameTia.exe") + "\"")
        { UseShellExecute = false, RedirectStandardOutput = true, StandardOutputEncoding = Encoding.UTF8 };
        // MONO_IOMAP set to all makes mono tolerate case and separator differences in paths, and
        // LANG sets the console to UTF-8.
        psi.EnvironmentVariables["MONO_IOMAP"] = "all";
        psi.EnvironmentVariables["LANG"] = "C.UTF-8";
        return Process.Start(psi);
    }

    static UdpClient Listen13940()
    {
        var local = new UdpClient();
        // ReuseAddress lets each test bind 13940 again while an earlier socket lingers.
        local.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
        local.Client.Bind(new IPEndPoint(IPAddress.Loopback, 13940));
        // The 200 ms timeout makes Receive throw regularly, so the loop can poll again and check
        // the clock.
        local.Client.ReceiveTimeout = 200;
        return local;
    }

    /// <summary>Messages to 13940 until the expected one comes from 13942, sending each poll first.</summary>
    static bool Await(UdpClient local, string expected, Action poll)
    {
        var watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < 8000)
        {
            poll?.Invoke();
            try
            {
                IPEndPoint from = null;
                byte[] got = local.Receive(ref from);
                // Messages are UTF-16, and anything from another port or with other text is
                // ignored.
                if (from.Port == 13942 && Encoding.Unicode.GetString(got) == expected) return true;
            }
            catch (SocketException) { }
        }
        return false;
    }

    [Fact]
    public void Start_binds_13942_reports_not_activated_and_exits()
    {
        using (var local = Listen13940())
        using (var program = Start())
        {
            try
            {
                Assert.True(Await(local, "产品未激活！！！", null));
                Assert.True(program.WaitForExit(10000));
                Assert.Equal(0, program.ExitCode);
                Assert.Contains("产品未激活！！！", program.StandardOutput.ReadToEnd());
            }
            finally { if (!program.HasExited) program.Kill(); }
        }
    }

    [Fact]
    public void Udp_exit_for_QuameTia_closes_the_service()
    {
        // The command is encoded as UTF-16, like the program's own messages.
        byte[] exit = Encoding.Unicode.GetBytes("{\"cmd\":\"exit\",\"port\":\"QuameTia\"}");
        using (var local = Listen13940())
        using (var sender = new UdpClient())
        using (var program = Start())
        {
            try
            {
                // Resending exit on every poll covers the time before the program has bound 13942,
                // and its closing message ends the wait.
                Assert.True(Await(local, "QuameTia服务关闭！", () => sender.Send(exit, exit.Length, "127.0.0.1", 13942)));
                Assert.True(program.WaitForExit(5000));
            }
            finally { if (!program.HasExited) program.Kill(); }
        }
    }
}
