/*
 * Wraps a physical serial port and a virtual port, each with the per-port framing state that
 * Program uses to group incoming bytes into messages. That state is isNewFrame, dt (the time of
 * the last receive event), revcount (the byte count seen at that event) and a one-shot flush
 * timer. LocalPort tries to open its port as soon as it is built.
 */
using System;
using System.IO.Ports;
using VSPortLib;

namespace BrirorenVComService
{
    /// <summary>
    /// 本地串口，构造时打开
    /// </summary>
    class LocalPort
    {
        public SerialPort port;
        public string LocalPortName;
        public bool isNewFrame = true;
        public DateTime dt;
        public int revcount = 0;
        public System.Timers.Timer timer;

        public LocalPort(SerialPort sp)
        {
            port = sp;
            LocalPortName = sp.PortName;
            // Open failures are swallowed, so the only sign of failure is SerialPort.IsOpen
            // staying false, which LSPOpen checks right after construction.
            try
            {
                port.Open();
            }
            catch (Exception)
            {
            }
        }

        public void Close()
        {
            // The timer stays null until the first partial frame arms one, so it is closed only
            // when present.
            if (timer != null)
                timer.Close();
            port.Close();
        }
    }

    /// <summary>
    /// 虚拟串口
    /// </summary>
    class VirtualPort
    {
        public string PortName;
        public VSPortAx port;
        public bool isNewFrame = true;
        public DateTime dt;
        public int revcount = 0;
        public System.Timers.Timer timer;

        public VirtualPort(string name, VSPortAx vsp)
        {
            PortName = name;
            port = vsp;
        }
    }
}
