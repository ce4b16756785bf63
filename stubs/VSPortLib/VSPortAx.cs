// Stand-in for the VSPort ActiveX virtual serial port driver (VSPortLib.VSPortAx); not part of the product.
// A port is a Linux pseudo-terminal: its application side is linked as /dev/<PortName>, bytes another
// program writes there wait for ReadArray and raise OnRxChar, WriteArray sends bytes to that program,
// and the settings are read from that side's termios. Only the members the service calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace VSPortLib
{
    public delegate void VSPortAxOnRxCharEventHandler(int Count);

    public class VSPortAx
    {
        static readonly List<VSPortAx> bus = new List<VSPortAx>();
        static readonly int[] speeds = { 0, 50, 75, 110, 134, 150, 200, 300, 600, 1200, 1800, 2400, 4800, 9600, 19200, 38400 };
        static readonly int[] highSpeeds = { 57600, 115200, 230400, 460800, 500000, 576000, 921600, 1000000, 1152000, 1500000, 2000000, 2500000, 3000000, 3500000, 4000000 };

        int master = -1, slave = -1;
        string link, slavePath;
        readonly List<byte> received = new List<byte>();
        Thread reader;
        volatile bool closing;

        public event VSPortAxOnRxCharEventHandler OnRxChar;

        public bool CreatePort(string name)
        {
            if (master >= 0) return false;
            int m = posix_openpt(O_RDWR | O_NOCTTY);
            var path = new byte[128];
            if (m < 0) return false;
            if (grantpt(m) != 0 || unlockpt(m) != 0 || ptsname_r(m, path, (IntPtr)path.Length) != 0)
            {
                close(m);
                return false;
            }
            string pts = Encoding.ASCII.GetString(path, 0, Array.IndexOf(path, (byte)0));
            int s = open(pts, O_RDWR | O_NOCTTY);
            // raw 8N1 line as a serial port starts; the symlink fails when the name is taken
            var tio = new byte[TermiosSize];
            if (s < 0 || tcgetattr(s, tio) != 0 || symlink(pts, "/dev/" + name) != 0)
            {
                if (s >= 0) close(s);
                close(m);
                return false;
            }
            cfmakeraw(tio);
            tcsetattr(s, 0, tio);
            master = m; slave = s; slavePath = pts; link = "/dev/" + name;
            closing = false;
            reader = new Thread(Read) { IsBackground = true };
            reader.Start();
            lock (bus) bus.Add(this);
            return true;
        }

        public bool Delete()
        {
            if (master < 0) return false;
            closing = true;
            reader.Join();
            unlink(link);
            close(slave);
            close(master);
            master = slave = -1;
            lock (received) received.Clear();
            lock (bus) bus.Remove(this);
            return true;
        }

        public bool ResetBus()
        {
            VSPortAx[] all;
            lock (bus) all = bus.ToArray();
            foreach (VSPortAx p in all) p.Delete();
            return true;
        }

        public int InCount
        {
            get { lock (received) return received.Count; }
        }

        public object ReadArray(int count)
        {
            lock (received)
            {
                count = Math.Max(0, Math.Min(count, received.Count));
                byte[] data = received.GetRange(0, count).ToArray();
                received.RemoveRange(0, count);
                return data;
            }
        }

        public bool WriteArray(object data)
        {
            byte[] bytes = (byte[])data;
            return master >= 0 && (long)write(master, bytes, (IntPtr)bytes.Length) == bytes.Length;
        }

        public int Baudrate
        {
            get
            {
                int code = (int)cfgetospeed(Termios());
                if (code < speeds.Length) return speeds[code];
                code -= 0x1001;
                return code >= 0 && code < highSpeeds.Length ? highSpeeds[code] : 0;
            }
        }

        /// <summary>0 none, 1 odd, 2 even</summary>
        public int Parity
        {
            get
            {
                uint cflag = BitConverter.ToUInt32(Termios(), 8);
                return (cflag & PARENB) == 0 ? 0 : (cflag & PARODD) != 0 ? 1 : 2;
            }
        }

        public int Databits
        {
            get { return 5 + (int)((BitConverter.ToUInt32(Termios(), 8) & CSIZE) >> 4); }
        }

        public int StopBits
        {
            get { return (BitConverter.ToUInt32(Termios(), 8) & CSTOPB) != 0 ? 2 : 1; }
        }

        /// <summary>Whether a program other than the driver holds the application side open.</summary>
        public bool IsOpened
        {
            get { return PortOpenAppId != 0; }
        }

        public int PortOpenAppId
        {
            get { return Opener(); }
        }

        public string PortOpenAppPath
        {
            get
            {
                int pid = Opener();
                return pid == 0 ? "" : ReadLink("/proc/" + pid + "/exe") ?? "";
            }
        }

        byte[] Termios()
        {
            var tio = new byte[TermiosSize];
            if (slave >= 0) tcgetattr(slave, tio);
            return tio;
        }

        // the first process (and not this driver's own descriptor) that has the application side open
        int Opener()
        {
            if (slave < 0) return 0;
            int self = getpid();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                int pid;
                if (!int.TryParse(Path.GetFileName(dir), out pid)) continue;
                string[] fds;
                try { fds = Directory.GetFiles(dir + "/fd"); }
                catch (Exception) { continue; }
                foreach (string fd in fds)
                {
                    if (pid == self && Path.GetFileName(fd) == slave.ToString()) continue;
                    if (ReadLink(fd) == slavePath) return pid;
                }
            }
            return 0;
        }

        void Read()
        {
            var buf = new byte[4096];
            var pfd = new PollFd { fd = master, events = POLLIN };
            while (!closing)
            {
                if (poll(ref pfd, (UIntPtr)1, 100) <= 0) continue;
                int n = (int)read(master, buf, (IntPtr)buf.Length);
                if (n <= 0) { Thread.Sleep(10); continue; }
                lock (received) received.AddRange(new ArraySegment<byte>(buf, 0, n));
                VSPortAxOnRxCharEventHandler handler = OnRxChar;
                if (handler != null) handler(n);
            }
        }

        static string ReadLink(string path)
        {
            var buf = new byte[512];
            int n = (int)readlink(path, buf, (IntPtr)buf.Length);
            return n < 0 ? null : Encoding.UTF8.GetString(buf, 0, n);
        }

        const int O_RDWR = 2, O_NOCTTY = 0x100, TermiosSize = 64;
        const short POLLIN = 1;
        const uint CSIZE = 0x30, CSTOPB = 0x40, PARENB = 0x100, PARODD = 0x200;

        [StructLayout(LayoutKind.Sequential)]
        struct PollFd { public int fd; public short events; public short revents; }

        [DllImport("libc")] static extern int posix_openpt(int flags);
        [DllImport("libc")] static extern int grantpt(int fd);
        [DllImport("libc")] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern int ptsname_r(int fd, byte[] buf, IntPtr len);
        [DllImport("libc")] static extern int open(string path, int flags);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc")] static extern int poll(ref PollFd fds, UIntPtr nfds, int timeout);
        [DllImport("libc")] static extern int symlink(string target, string linkpath);
        [DllImport("libc")] static extern int unlink(string path);
        [DllImport("libc")] static extern IntPtr readlink(string path, byte[] buf, IntPtr size);
        [DllImport("libc")] static extern int getpid();
        [DllImport("libc")] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc")] static extern uint cfgetospeed(byte[] termios);
    }
}
