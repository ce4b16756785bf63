/*
 * Returns the machine's serial port names joined by commas, e.g. "COM1,COM3", or null when the
 * system reports none.
 */
using System.IO.Ports;

namespace BrirorenVComService
{
    class Hardware
    {
        /// <summary>
        /// 本机串口名称，逗号分隔；没有串口时返回null
        /// </summary>
        public static string GetLocalPort()
        {
            string[] names = SerialPort.GetPortNames();
            if (names.Length == 0)
                return null;
            return string.Join(",", names);
        }
    }
}
