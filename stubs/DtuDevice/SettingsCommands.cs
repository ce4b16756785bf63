// Stand-in for the DTU modem (not part of the product): its answers to the settings commands of
// P200Config's tabs 服务器设置, 时间设置, 密码设置, 路由设置, 网络设置, LORA配置, 其它指令 and the PPI lists.
// Each value is kept under the dump key the tool reads back; the device clock runs on from the
// last AT+MDRTC=1,<time> (from the RTC_TIM it starts with), and RTC_TIM in the dump is its last reading.
using System;
using System.Globalization;

namespace DtuDevice
{
    partial class Program
    {
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        static TimeSpan clock;

        static partial void SettingsCommands()
        {
            clock = DateTime.ParseExact(Settings["RTC_TIM"], TimeFormat, CultureInfo.InvariantCulture) - DateTime.Now;
            Commands["AT+MDSVWAIT="] = a => Range(Arg(a), 1, 65535) ? SetN("SERVER#_WAIT", a, "s") : ERROR;
            Commands["AT+MDRTC="] = a => { DateTime t; if (!a.StartsWith("1,") || !DateTime.TryParseExact(a.Substring(2), TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out t)) return ERROR; clock = t - DateTime.Now; return Set("RTC_TIM", a.Substring(2)); };
            Commands["AT+MDRTC?"] = a => { Set("RTC_TIM", (DateTime.Now + clock).ToString(TimeFormat, CultureInfo.InvariantCulture)); return "RTC_TIM:" + Settings["RTC_TIM"] + "\r\n" + OK; };
            Commands["AT+MDPWD="] = a => a == "0" ? SetPassword("") : a.StartsWith("1,") && a.Length - 2 >= 5 && a.Length - 2 <= 12 ? SetPassword(a.Substring(2)) : ERROR;
            Commands["AT+MDWFSSID="] = a => a.StartsWith("1,") ? Set("WIFI_SSID", a.Substring(2)) : ERROR;
            Commands["AT+MDWFPWD="] = a => a.StartsWith("1,") ? Set("WIFI_PWD", a.Substring(2)) : ERROR;
            Commands["AT+MDIPCFG="] = a => SetIp(a.Split(','));
            Commands["AT+MDWORKM="] = a => a.StartsWith("1,") && Range(Arg(a), 1, 2) ? Set("WORK_MODE", Arg(a)) : ERROR;
            Commands["AT+MDTXADDR="] = a => a.StartsWith("1,") && Range(Arg(a), 1, 9999) ? Set("TX_ADDR", Arg(a)) : ERROR;
            Commands["AT+MDRXADDR="] = a => a.StartsWith("1,") && Range(Arg(a), 1, 9999) ? Set("RX_ADDR", Arg(a)) : ERROR;
            Commands["AT+MDSPFA="] = a => a.StartsWith("1,") && Range(Arg(a), 7, 12) ? Set("SF_FLAG", Arg(a)) : ERROR;
            Commands["AT+MDSGBW="] = a => a.StartsWith("1,") && Range(Arg(a), 0, 9) ? Set("BW_FLAG", Arg(a)) : ERROR;
            Commands["AT+MDPOWR="] = a => a.StartsWith("1,") && Range(Arg(a), 5, 20) ? Set("SEND_POWER", Arg(a) + "dBm") : ERROR;
            Commands["AT+MDWAKETI="] = a => a.StartsWith("1,") && Range(Arg(a), 250, 1500) ? Set("WAKEUP_TIME", Arg(a) + "ms") : ERROR;
            Commands["AT+MDRESTART="] = a => a.StartsWith("1,") ? Set("RESTART_FLAG", a.Substring(2)) : ERROR;
            Commands["AT+MDPPI="] = a => Range(Arg(a), 0, 1) ? SetN("PPI#_EN", a) : ERROR;
        }

        static string SetPassword(string password)
        {
            Password = password;
            return OK;
        }

        /// <summary>"1,ip,mask,gateway": all 0.0.0.0 switches to DHCP, otherwise to that static address.</summary>
        static string SetIp(string[] a)
        {
            if (a.Length != 4 || a[0] != "1") return ERROR;
            Set("INTERNET_MODE", a[1] == "0.0.0.0" ? "DHCP" : "STATIC");
            Set("IP", a[1]);
            Set("SUBNET_MASK", a[2]);
            return Set("GATEWAY", a[3]);
        }
    }
}
