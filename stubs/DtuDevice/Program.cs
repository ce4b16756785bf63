// Stand-in for the DTU modem (not part of the product): the device that P200Config configures over
// its serial line. It runs on the far end of a socat pty pair, e.g.
//   socat pty,raw,echo=0,link=/dev/ttyUSB0 pty,raw,echo=0,link=/tmp/dtu &
//   mono DtuDevice.exe /tmp/dtu [password]
// It starts in transparent mode; "+++" enters config mode ("OK", or "please input password" when a
// password is set, then the password gives "OK" or "PassWord ERROR"); "ATO" leaves it. In config
// mode every command of the table below gets "OK"/"ERROR" and its value is kept in memory under its
// dump key, and "AT+MDPSET?" dumps all keys as "KEY:value" lines (LoRa keys first, at the lines the
// tool's LoRa parser reads). A command ends at CR/LF or after a short idle gap. Replies go out in
// one write; only the dump echoes its command as its first line, the tool's parsers read it so.
// Other files extend the table in their partial method, one line a command, e.g.
//   Commands["AT+MDSVWAIT="] = a => SetN("SERVER#_WAIT", a, "s");
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace DtuDevice
{
    partial class Program
    {
        // dump key -> value, in dump order
        static readonly List<string> Order = new List<string>();
        static readonly Dictionary<string, string> Settings = new Dictionary<string, string>();
        // command prefix -> handler(text after the prefix) returning the reply
        static readonly Dictionary<string, Func<string, string>> Commands = new Dictionary<string, Func<string, string>>();
        static readonly BlockingCollection<int> input = new BlockingCollection<int>();
        static Stream port;
        static bool configMode, awaitingPassword;
        static string Password = "";
        const string OK = "OK\r\n", ERROR = "ERROR\r\n";

        static partial void SettingsCommands();
        static partial void UpgradeCommands();

        static int Main(string[] args)
        {
            string link = args.Length > 0 ? args[0] : "/tmp/dtu";
            if (args.Length > 1) Password = args[1];
            foreach (string kv in new[] {
                "WORK_MODE:1", "TX_ADDR:1", "RX_ADDR:2", "SF_FLAG:7", "BW_FLAG:7", "SEND_POWER:20dBm", "WAKEUP_TIME:1000ms",
                "HEART_PACK1:heart1", "HEART_PACK2:heart2", "HEART1_WAIT:30s", "HEART2_WAIT:30s",
                "SERVER1_WAIT:60s", "SERVER2_WAIT:60s", "LOGIN_PACK1:login1", "LOGIN_PACK2:login2",
                "TCP_IP1:127.0.0.1,5001", "TCP_IP2:127.0.0.1,5002", "COM1_PACK:115200,8,NONE,1", "COM2_PACK:115200,8,NONE,1",
                "TCP_MODE:1", "GPS_MODE:GNRMC", "GPS_WAIT:10s", "GPS_TRANS:TURN OFF", "GPS_FLAG:where", "RESTART_FLAG:reboot",
                "GPRS_APN:cmnet", "RTC_TIM:2026-01-01 00:00:00", "PPI1_EN:0", "PPI2_EN:1", "INTERNET_MODE:DHCP", "IP:0.0.0.0", "SUBNET_MASK:0.0.0.0",
                "GATEWAY:0.0.0.0", "WIFI_SSID:dtu-net", "WIFI_PWD:12345678" })
                Set(kv.Substring(0, kv.IndexOf(':')), kv.Substring(kv.IndexOf(':') + 1));

            Commands["ATO"] = a => { configMode = false; return OK; };
            Commands["AT+MDPSET?"] = a => "AT+MDPSET?\r\n" + string.Concat(Order.Select(k => k + ":" + Settings[k] + "\r\n")) + OK;
            Commands["AT+MDPACK="] = a => SetN("HEART_PACK#", a);
            Commands["AT+MDLOGIN="] = a => SetN("LOGIN_PACK#", a);
            Commands["AT+MDCFG="] = a => Range(Arg(a), 1, 60) ? SetN("HEART#_WAIT", a, "s") : ERROR;
            Commands["AT+MDSETIP="] = a => Arg(a).Split(',').Length == 2 ? SetN("TCP_IP#", a) : ERROR;
            Commands["AT+MDAPN="] = a => a.StartsWith("1,") ? Set("GPRS_APN", a.Substring(2)) : ERROR;
            Commands["AT+MDCIPR="] = a => Arg(a).Split(',').Length == 4 ? SetN("COM#_PACK", a) : ERROR;
            Commands["AT+MDTCPMODE="] = a => Range(a, 1, 4) ? Set("TCP_MODE", a) : ERROR;
            Commands["AT+MDGPS="] = a => a.StartsWith("1,") ? Set("GPS_MODE", a.Substring(2)) : ERROR;
            Commands["AT+MDPGPS="] = a => a.StartsWith("1,") && Range(a.Substring(2), 1, 3600) ? Set("GPS_WAIT", a.Substring(2) + "s") : ERROR;
            Commands["AT+MDSAPBR="] = a => a.StartsWith("1,") ? Set("GPS_FLAG", a.Substring(2)) : ERROR;
            Commands["AT+MDGTRANS="] = a => Range(a, 1, 6) ? Set("GPS_TRANS", new[] { "COM1", "COM2", "GPRS_TCP1", "GPRS_TCP2", "GPRS_TCP1&TCP2", "TURN OFF" }[int.Parse(a) - 1]) : ERROR;
            SettingsCommands();
            UpgradeCommands();

            // one stream a direction: Mono's FileStream mixes up its buffer when one thread reads while another writes
            port = new FileStream(link, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            var line_in = new FileStream(link, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            var reader = new Thread(() =>
            {
                byte[] buf = new byte[4096];
                int n;
                try { while ((n = line_in.Read(buf, 0, buf.Length)) > 0) for (int i = 0; i < n; i++) input.Add(buf[i]); }
                catch (IOException) { }
                input.CompleteAdding();
            }) { IsBackground = true };
            reader.Start();
            Console.WriteLine("DTU device on " + link + (Password != "" ? " (password set)" : ""));
            if (bootImage != null) Bootloader();   // --boot: as after a power-cycle (Bootloader.cs)

            var line = new StringBuilder();
            while (!input.IsCompleted)
            {
                int b = ReadByte(line.Length == 0 ? Timeout.Infinite : 50);
                if (b >= 0 && b != '\r' && b != '\n') { line.Append((char)b); continue; }
                if (line.Length == 0) continue;
                string cmd = line.ToString();
                line.Clear();
                string reply = Handle(cmd);
                Console.WriteLine("<< " + cmd + (reply == null ? "" : "   >> " + reply.Replace("\r\n", "|")));
                if (reply != null) Write(Encoding.ASCII.GetBytes(reply));
            }
            return 0;
        }

        static string Handle(string cmd)
        {
            if (cmd == "+++")
            {
                awaitingPassword = Password != "";
                configMode = !awaitingPassword;
                return awaitingPassword ? "please input password\r\n" : OK;
            }
            if (awaitingPassword)
            {
                if (cmd != Password) return "PassWord ERROR\r\n";
                awaitingPassword = false;
                configMode = true;
                return OK;
            }
            if (!configMode) return null;   // transparent mode: user data, no reply
            string key = Commands.Keys.Where(k => cmd.StartsWith(k)).OrderByDescending(k => k.Length).FirstOrDefault();
            return key == null ? ERROR : Commands[key](cmd.Substring(key.Length));
        }

        /// <summary>Next byte from the line, or -1 after timeoutMs without one (or when the line is gone).</summary>
        static int ReadByte(int timeoutMs)
        {
            int b;
            try { return input.TryTake(out b, timeoutMs) ? b : -1; }
            catch (InvalidOperationException) { return -1; }
        }

        static void Write(byte[] data)
        {
            lock (port) { port.Write(data, 0, data.Length); port.Flush(); }
        }

        static string Set(string key, string value)
        {
            if (!Settings.ContainsKey(key)) Order.Add(key);
            Settings[key] = value;
            return OK;
        }

        /// <summary>"n,value" with channel n 1 or 2: stores value+suffix under key with '#' replaced by n.</summary>
        static string SetN(string key, string a, string suffix = "")
        {
            int c = a.IndexOf(',');
            if (c < 0 || (a.Substring(0, c) != "1" && a.Substring(0, c) != "2")) return ERROR;
            return Set(key.Replace("#", a.Substring(0, c)), a.Substring(c + 1) + suffix);
        }

        /// <summary>The value after "n,".</summary>
        static string Arg(string a)
        {
            return a.Substring(a.IndexOf(',') + 1);
        }

        static bool Range(string s, int min, int max)
        {
            int v;
            return int.TryParse(s, out v) && v >= min && v <= max;
        }
    }
}
