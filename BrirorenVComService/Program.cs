/*
 * Runs a console service that links serial ports to a cloud server over TCP and reports text
 * messages to a local process over UDP on the loopback address. Main starts the UDP side, makes
 * sure the virtual-port COM component is registered and resets the virtual bus. It then starts a
 * 5-second status report and blocks in TCPClient_Start, which keeps the cloud connection alive and
 * logs in with the ID and key from PcIDKey.dat. Each cloud command runs on its own thread through
 * ExecVComCmd: it can create, delete and write virtual ports or open, close, list and send to
 * physical ports, and a JSON reply goes back. Bytes arriving on either kind of port are grouped
 * into frames by inter-character timing, a size cap or a 10 ms one-shot timer, then forwarded
 * hex-encoded. The static collections below are shared by these threads and timers without
 * locking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO;
using VSPortLib;
using System.IO.Ports;
using System.Diagnostics;
using System.Net.Sockets;
using System.Net;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Management;
using Newtonsoft.Json;
using TCPClient;
using JsonParse;
using BriviDex;
using UDPServer;

namespace BrirorenVComService
{
    partial class Program
    {
        /// <summary>
        /// Virtual ports keyed by port name; delete, write, read, send and both exit paths look
        /// names up here.
        /// </summary>
        private static Dictionary<string, VSPortAx> vsps = new Dictionary<string, VSPortAx>();
        /// <summary>
        /// Names of virtual ports that ExitProcess deletes; VSPDelete removes a name here together
        /// with its vsps entry.
        /// </summary>
        private static List<String> PortNamelist = new List<String>();
        private static List<String> PortNamelistback = new List<String>();
        private static Dictionary<string, bool> ComCS = new Dictionary<string, bool>();
        /// <summary>
        /// Open physical ports keyed by the name the cloud requested. An entry is added only after
        /// the port opened successfully, and LSPOpen treats an existing key as already open.
        /// </summary>
        private static Dictionary<string, LocalPort> localportList = new Dictionary<string, LocalPort>();
        /// <summary>
        /// Framing state for virtual ports; onRxChar, StatusTimer and VSPTimeOut walk it, and
        /// VSPDelete drops the matching entry.
        /// </summary>
        private static List<VirtualPort> virtualPortList = new List<VirtualPort>();
        private static System.Collections.Generic.List<string> strCom = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Both data files are located next to the executable, while CheckVSPortDll looks for its
        /// DLLs in the current working directory.
        /// </summary>
        private static string FilePath = AppDomain.CurrentDomain.BaseDirectory + "\\para.dat";
        private static Dictionary<string, IniPara> Tags = new Dictionary<string, IniPara>();
        private static Dictionary<string, IniPara> tmpDict = null;
        private static string ShareFilePath = AppDomain.CurrentDomain.BaseDirectory + "\\PcIDKey.dat";
        /// <summary>
        /// Filled by ShareFileExists; null when the activation file is missing or does not parse.
        /// </summary>
        private static Dictionary<string, BrirorenVComService.JsonData> ShareData = null;
        private static System.Threading.AutoResetEvent jsonEvent = new System.Threading.AutoResetEvent(true);
        private static System.Threading.AutoResetEvent vspCreateEvent = new System.Threading.AutoResetEvent(true);
        private static LogHelper log = new LogHelper("BrirorenVComService");
        private static TCPClient.TCPClient m_TCPClient;
        /// <summary>
        /// True only after the cloud answers a login with err false. SendToCloud and StatusTimer
        /// send nothing while it is false, and TCPClient_Start clears it on every reconnect.
        /// </summary>
        private static bool isSign = false;
        /// <summary>
        /// Kept apart from jsonParseProcess, so cloud traffic and local UDP traffic never pass
        /// through the same parser instance.
        /// </summary>
        private static JsonParse<JsonResponse> jsonParse = new JsonParse<JsonResponse>();

        public delegate void ExecVDelegate(JsonResponse role);
        private delegate void SendToCloudDelegate(string cmd, string port, bool? err, String data);
        private delegate void VSPReceiveDelegate(VirtualPort virtualPort);
        private delegate void LSPReceiveDelegate(LocalPort localPort);

        private static UDPServer.UDPServer m_socketServer;
        private static JsonParse<JsonResponse> jsonParseProcess = new JsonParse<JsonResponse>();

        private static byte[] clientResult = new byte[1024];
        private static MemoryStream fileStream = new MemoryStream();
        private static StreamWriter outerstr = new StreamWriter(fileStream);
        private static StreamReader inerstr = new StreamReader(fileStream, true);
        private static int streamPosition = 0;

        /// <summary>
        /// The order of steps matters. The UDP server must exist before anything calls
        /// SendToProcess, and the COM component must be registered before the first VSPortAx is
        /// created. TCPClient_Start loops forever once activated, so the exit lines below run only
        /// when activation, the activation file or the DNS lookup fails.
        /// </summary>
        static void Main(string[] args)
        {
            UDPServer_Start();
            CheckVSPortDll();
            VSPortAx vsp = new VSPortAx();
            // A fresh VSPortAx calls ResetBus before any port is used; the exit command repeats
            // this before quitting.
            vsp.ResetBus();
            Thread.Sleep(500);

            // Status reports run every 5 seconds on a timer thread, independent of the connection
            // loop, and are dropped while the client is not connected and logged in.
            System.Timers.Timer tmr = new System.Timers.Timer(5000);
            tmr.Elapsed += new System.Timers.ElapsedEventHandler(StatusTimer);
            tmr.AutoReset = true;
            tmr.Enabled = true;
            tmr.Start();

            TCPClient_Start();
            Thread.Sleep(1000);

            // Reached only when TCPClient_Start returns. The one-second pause lets the UDP notice
            // go out before the process ends with code 0.
            printf("程序即将退出！");
            SendToProcess("BrirorenVComService程序即将退出！");
            Thread.Sleep(1000);
            Environment.Exit(0);
        }

        private static void StatusTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Builds the status JSON by hand, one object per virtual port with its open state,
            // buffered input count, line settings and the opening process, e.g.
            // {"cmd":"status","result":{"COM5":{"IsOpened":true,"InCount":0,...}}}.
            StringBuilder sb = new StringBuilder();
            sb.Append("{\"cmd\":\"status\",\"result\":{");
            bool flag = false;
            // ToArray takes a snapshot, so a port added or removed by a command thread does not
            // break this enumeration.
            foreach (VirtualPort vp in virtualPortList.ToArray())
            {
                sb.Append("\"" + vp.PortName + "\":{");
                sb.Append("\"IsOpened\":" + vp.port.IsOpened.ToString().ToLower() + ",");
                sb.Append("\"InCount\":" + vp.port.InCount.ToString() + ",");
                sb.Append("\"Baudrate\":" + vp.port.Baudrate.ToString() + ",");
                sb.Append("\"Parity\":" + vp.port.Parity.ToString() + ",");
                sb.Append("\"Databits\":" + vp.port.Databits.ToString() + ",");
                sb.Append("\"Stopbits\":" + vp.port.StopBits.ToString() + ",");
                sb.Append("\"PortOpenAppId\":" + vp.port.PortOpenAppId.ToString() + ",");
                // Backslashes in the path are doubled to form a valid JSON string. Every other
                // value is written as a bare number or true/false.
                sb.Append("\"PortOpenAppPath\":\"" + vp.port.PortOpenAppPath.Replace("\\", "\\\\") + "\"");
                sb.Append("},");
                flag = true;
            }
            // Drops the comma after the last port; with no ports the result is
            // {"cmd":"status","result":{}}.
            if(flag)
                sb.Remove(sb.Length - 1, 1);
            sb.Append("}}");
            if (m_TCPClient.ClientStart && isSign)
                m_TCPClient.SendToServer(sb.ToString());//设备侧发送状态上报
        }

        private static void TCPClient_Start()
        {
            // Returns only on failure: no activation file, no "ShareFile" entry, or a failed DNS
            // lookup. Otherwise it polls the connection every 3 seconds and never returns.
            ShareFileExists();
            if (ShareData != null)
            {
                if (ShareData.ContainsKey("ShareFile"))
                {
                    JsonData jd = ShareData["ShareFile"];
                    System.Net.IPAddress[] address = null;

                    try
                    {
                        // CloudIP may be a host name; only the first resolved address is used.
                        address = Dns.GetHostAddresses(jd.CloudIP);
                    }
                    catch (Exception ex)
                    {
                        printf("解析域名失败，请检查网络！");
                        SendToProcess("解析域名(" + jd.CloudIP + ")失败:" + ex.Message);
                        return;
                    }

                    m_TCPClient = new TCPClient.TCPClient(address[0].ToString(), jd.CloudControlPort);
                    // Cloud data goes to ReceivedDataHandler, which also delivers the login reply
                    // that eventually sets isSign.
                    m_TCPClient.Alarm += new TCPClient.TCPClient.AlarmEventHandler(ReceivedDataHandler);
                    m_TCPClient.Start();
                    Thread.Sleep(2000);

                    bool isReconnect = false;

                    while (true)
                    {
                        // On disconnect the client is restarted and isSign cleared, so the next
                        // pass with a live connection logs in again.
                        if (!m_TCPClient.ClientStart)
                        {
                            m_TCPClient.Close();
                            m_TCPClient.Start();
                            isSign = false;
                            printf("BrirorenVComService正在重连云端服务器！！！");
                            SendToProcess("BrirorenVComService正在重连云端服务器！！！");
                            isReconnect = true;
                        }
                        else
                        {
                            if (!isSign)    //签到
                            {
                               
                                // The login is resent on every 3-second pass until LSPLogin
                                // receives a successful reply.
                                SignIn(jd.PcID, jd.PcKey);
                                
                            }
                            else
                            {
                                // isReconnect starts false, so only a login after a reconnect
                                // re-announces ports. Every physical port still held in
                                // localportList is reported with the same "already open" message
                                // LSPOpen gives for a repeated open.
                                if (isReconnect)    //登录成功后释放并发送local端口号(防止重启后占用)
                                {
                                    isReconnect = false;
                                    foreach (string lp in localportList.Keys)
                                    {
                                        JsonResponse jd1 = new JsonResponse("open", lp, false, "Open " + lp + " Ok. Already Open\r\n");
                                        SendToCloudDelegate sendToCloudDelegate = new SendToCloudDelegate(SendToCloud);
                                        // Invoking the delegate directly runs SendToCloud
                                        // synchronously on this thread.
                                        sendToCloudDelegate(jd1.cmd, jd1.port, jd1.err, jd1.data);
                                    }
                                }
                            }
                        }
                        Thread.Sleep(3000);
                    }
                }
                else
                {
                    printf("激活文件有误！！！");
                    SendToProcess("激活文件有误！！！");
                }
            }
            else
            {
                printf("产品未激活！！！");
                SendToProcess("产品未激活！！！");
            }
        }

        public static void ReceivedDataHandler(object sender, EventArgs e)
        {
            // The received bytes arrive through the sender argument as TCPClient.BufferData; the
            // EventArgs is not used.
            TCPClient.BufferData ea = (TCPClient.BufferData)sender;

            try
            {
                // Cloud traffic is decoded as ASCII, whereas the local UDP channel uses UTF-16.
                jsonParse.JsonPush(Encoding.ASCII.GetString(ea.Data));
                IList<JsonResponse> dataList = jsonParse.JsonPop();
                // An empty result means no command is ready to dispatch yet.
                if (dataList.Count == 0)
                {
                    return;
                }

                foreach (JsonResponse dr in dataList)
                {
                    // Each command gets its own thread, so commands can overlap and finish in any
                    // order while touching the shared port collections.
                    Thread thread = new Thread(ExecVComCmd);
                    thread.Start(dr);
                }
            }
            catch (Exception)
            {
            }
        }

        private static void SendToCloud(string cmd, string port, bool? err, String data)
        {
            JsonResponse rs = new JsonResponse(cmd, port, err, data);
            var jSetting = new Newtonsoft.Json.JsonSerializerSettings();
            // Ignore leaves out null fields, so a read message becomes just cmd, port and data,
            // e.g. {"cmd":"read","port":"COM5","data":"0102"}. Messages are silently dropped when
            // the client is not connected or not logged in.
            jSetting.DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore;
            if (m_TCPClient.ClientStart && isSign)
            {
                m_TCPClient.SendToServer(Newtonsoft.Json.JsonConvert.SerializeObject(rs, Newtonsoft.Json.Formatting.Indented, jSetting));
                // The same indented JSON is echoed to the console and the log.
                printf(Newtonsoft.Json.JsonConvert.SerializeObject(rs, Newtonsoft.Json.Formatting.Indented, jSetting));
            }
        }

        private static void SignIn(String PcID, String PcKey)
        {
            StringBuilder sb = new StringBuilder();
            // Sends {"cmd":"login","args":{"pcid":...,"key":...}} with the values placed between
            // quotes as given. It does not check isSign, because the reply to this message is what
            // sets it.
            sb.Append("{\"cmd\":\"login\",\"args\":{\"pcid\":\"");
            sb.Append(PcID);
            sb.Append("\",\"key\":\"");
            sb.Append(PcKey);
            sb.Append("\"}}");
            if (m_TCPClient.ClientStart)
            {
                m_TCPClient.SendToServer(sb.ToString());//设备侧发送登录验证"{"cmd":"login","args":{"pcid":"123","key":"123"}}"
            }

        }

        private static void ExecVComCmd(object data)
        {
            // Runs on one thread per command. Show, hide, login and exit produce no reply here,
            // other known commands return a JsonResponse that is sent to the cloud, and unknown
            // commands are ignored.
            JsonResponse jd = (JsonResponse)data;
            JsonResponse cmdresult = null;
            switch (jd.cmd)
            {
                case "create":
                    cmdresult = VSPCreate(jd);
                    break;
                case "delete":
                    cmdresult = VSPDelete(jd);
                    break;
                case "write":
                    cmdresult = VSPWrite(jd);
                    break;
                case "open":
                    cmdresult = LSPOpen(jd);
                    break;
                case "close":
                    cmdresult = LSPClose(jd);
                    break;
                case "list":
                    cmdresult = LSPList(jd);
                    break;
                case "send":
                    cmdresult = LSPSend(jd);
                    break;
                case "show":
                    Windows.WindowShow(Console.Title);
                    break;
                case "hide":
                    Windows.WindowHide(Console.Title);
                    break;
                case "exit":
                    // The exit command deletes every virtual port, resets the bus, closes the
                    // cloud connection and ends the process with code 0, without any reply.
                    foreach (KeyValuePair<string, VSPortAx> kvp in vsps)
                    {
                        kvp.Value.Delete();
                    }

                    VSPortAx vsp = new VSPortAx();
                    vsp.ResetBus();
                    m_TCPClient.Close();
                    Environment.Exit(0);
                    break;
                case "login":
                    LSPLogin(jd);
                    break;
                default:
                    break;
            }
            if (cmdresult != null)
            {
                SendToCloudDelegate sendToCloudDelegate = new SendToCloudDelegate(SendToCloud);
                sendToCloudDelegate(cmdresult.cmd, cmdresult.port, cmdresult.err, cmdresult.data);
                // Port lifecycle results are also forwarded as text to the local process; write
                // and send results are not.
                if ((cmdresult.cmd == "create") || (cmdresult.cmd == "delete") || (cmdresult.cmd == "open") || (cmdresult.cmd == "close") || cmdresult.cmd == "list")
                {
                    SendToProcess(cmdresult.data);
                }

            }
        }

        private static void UDPServer_Start()
        {
            // The server is built with 13941 and ClientPort is set to 13940 before Start;
            // SendToProcess depends on this object existing.
            m_socketServer = new UDPServer.UDPServer(13941);
            m_socketServer.ClientPort = 13940;
            m_socketServer.Alarm += new UDPServer.UDPServer.AlarmEventHandler(UDPReceivedDataHandler);
            m_socketServer.Start();
            if (m_socketServer.ServerStart)
            {
            }
            
        }
        public static void UDPReceivedDataHandler(object sender, EventArgs e)
        {
            UDPServer.BufferData ea = (UDPServer.BufferData)sender;

            try
            {
                // Local messages are decoded as UTF-16 (Encoding.Unicode), unlike the ASCII cloud
                // channel.
                jsonParseProcess.JsonPush(Encoding.Unicode.GetString(ea.Data));
                IList<JsonResponse> dataList = jsonParseProcess.JsonPop();
                if (dataList.Count == 0)
                {
                    return;
                }

                foreach (JsonResponse dr in dataList)
                {
                    // Only an exit command whose port field equals the service name ends the
                    // process; every other local command is ignored.
                    switch (dr.cmd)
                    {
                        case "exit":
                            //退出操作
                            if (dr.port == "BrirorenVComService")
                                ExitProcess();
                            break;
                        default:
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                printf(ex.Message);
            }
            
        }

        private static void SendToProcess(string msg)
        {
            // Local notices are only ever sent to the loopback address.
            m_socketServer.SendToClient(IPAddress.Parse("127.0.0.1"), msg);
        }

        private static void CheckVSPortDll()
        {
            // Registration runs only when this class ID is missing under HKEY_CLASSES_ROOT\CLSID.
            // The DLL must match the process bitness: VSPort64.dll when pointers are 8 bytes,
            // VSPort.dll when they are 4.
            RegistryKey vsport = Registry.ClassesRoot.OpenSubKey(@"CLSID\{E0947E75-CDA3-445F-A577-14A3D40EFCAB}\");
            if (vsport == null)
            {
                string vspdll;
                if (IntPtr.Size == 8)
                {
                    printf("Register VSPort64.dll");
                    vspdll = System.Environment.CurrentDirectory + "\\VSPort64.dll";
                }
                else if (IntPtr.Size == 4)
                {
                    printf("Register VSPort.dll");
                    vspdll = System.Environment.CurrentDirectory + "\\VSPort.dll";
                }
                else
                {
                    vspdll = "";
                    printf("IntPtr Size Error");
                    Environment.Exit(3);//退出码3，由守护进程进行处理
                }
                if (File.Exists(vspdll))
                {
                    Process process = new Process();
                    process.StartInfo.FileName = "regsvr32.exe";
                    // regsvr32 runs silently (/s) and hands the quoted /i string to the DLL's
                    // install entry point.
                    process.StartInfo.Arguments = "/s /i:\"Example Licensee Ltd.#LICENSE-KEY-PLACEHOLDER\" \"" + vspdll + "\"";
                    OperatingSystem os = Environment.OSVersion;
                    // On Windows NT version 6 and later the RunAs verb requests elevation for the
                    // registration.
                    if ((os.Platform == PlatformID.Win32NT) &&
                        (os.Version.Major >= 6))
                        process.StartInfo.Verb = "RunAs";
                    process.Start();
                    process.WaitForExit();
                    // A non-zero regsvr32 exit code is only logged; startup continues either way.
                    if (process.ExitCode == 0)
                    {
                        printf("Register Success.");
                    }
                    else
                    {
                        printf("Register Failed " + process.ExitCode.ToString());
                    }
                }
                else
                {
                    printf("VSPort.dll文件不存在，注册失败");
                    Thread.Sleep(1000);
                    Environment.Exit(3);//退出码3，由守护进程进行处理
                }
            }
        }

        /// <summary>
        /// 刷新串口列表
        /// </summary>
        private static void RefreshSerialPorts()
        {
            // Replaces the contents of strCom with the current system port names.
            string[] str = SerialPort.GetPortNames();
            strCom.Clear();
            foreach (string s in str)
            {
                strCom.Add(s);
            }
        }

        private static void FileExists()
        {
            // tmpDict keeps its earlier value when para.dat is missing, and becomes null when
            // reading or parsing fails.
            if (File.Exists(FilePath))
            {
                try
                {
                    string json = File.ReadAllText(FilePath);
                    tmpDict = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, IniPara>>(json);
                }
                catch (Exception ex)
                {
                    printf(ex.ToString());
                    tmpDict = null;
                }

            }
        }

        private static void ShareFileExists()
        {
            // Unlike FileExists, this sets ShareData to null when the file is missing as well as
            // on a read or parse error.
            if (File.Exists(ShareFilePath))
            {
                try
                {
                    string json = File.ReadAllText(ShareFilePath);//读取文件
                    ShareData = Newtonsoft.Json.JsonConvert.DeserializeObject<Dictionary<string, JsonData>>(json);//JSON格式化
                }
                catch (Exception ex)
                {
                    printf(ex.ToString());
                    ShareData = null;
                }
            }
            else
            {
                ShareData = null;
            }
        }

        public static void onRxChar(int count)
        {
            // count is not used; every virtual port is polled through VSPRead, which does nothing
            // for a port whose input buffer is empty.
            foreach (VirtualPort vp in virtualPortList.ToArray())
            {
                VSPReceiveDelegate vSPReceiveDelegate = new VSPReceiveDelegate(VSPRead);
                vSPReceiveDelegate(vp);
            }
        }

        private static void ReceiveFromDevice(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on the SerialPort event thread. The sender is matched by name to its LocalPort,
            // whose key is the port name passed to SerialPort in LSPOpen.
            SerialPort sp = (SerialPort)sender;
            foreach (string name in localportList.Keys.ToArray())
            {
                if (sp.PortName == name)
                {
                    LSPReceiveDelegate lSPReceiveDelegate = new LSPReceiveDelegate(LSPReceive);
                    lSPReceiveDelegate(localportList[name]);
                }
            }
        }

        public static JsonResponse VSPDelete(JsonResponse dr)
        {
            string port = dr.port;
            // Only ports in vsps are handled. The bookkeeping is cleared only after Delete returns
            // true, so a failed delete leaves the port listed and replies with err true.
            if (vsps.ContainsKey(port))
            {
                VSPortAx vp = vsps[port];
                bool ok = vp.Delete();
                if (ok)
                {
                    vsps.Remove(port);
                    PortNamelist.Remove(port);
                    ComCS.Remove(port);
                    JsonResponse rs = new JsonResponse("delete", port, false, "Delete " + port + " OK.");
                    try
                    {
                        foreach(VirtualPort temp in virtualPortList)
                        {
                            if (temp.PortName == port)
                            {
                                // The break right after Remove is required, because continuing a
                                // foreach over a list that was just changed throws.
                                virtualPortList.Remove(temp);
                                break;
                            }
                        }
                    }
                    catch (Exception err)
                    {
                        printf(err.Message);
                    }
                   
                    return rs;
                }
                else
                {
                    JsonResponse rs = new JsonResponse("delete", port, true, "Delete " + port + " Error.");
                    return rs;
                }
            }
            else
            {
                JsonResponse rs = new JsonResponse("delete", port, true, "Delete " + port + " Error. Non-existent ");
                return rs;
            }
        }

        public static JsonResponse VSPWrite(JsonResponse dr)
        {
            // The reply echoes the hex data. err is true for an unknown port, or when decoding or
            // writing throws, e.g. on non-hex characters.
            string port = dr.port;
            JsonResponse rs;
            if (vsps.ContainsKey(port))
            {
                try
                {
                    VSPortAx vp = vsps[port];

                    byte[] SendData = HexStrToBytes(dr.data);
                    vp.WriteArray(SendData);
                    rs = new JsonResponse("write", port, false, dr.data);
                }
                catch
                {
                    rs = new JsonResponse("write", port, true, dr.data);
                }
            }
            else
            {
                rs = new JsonResponse("write", port, true, dr.data);
            }
            return rs;
        }

        public static void VSPRead(VirtualPort vp)
        {
            try
            {
                // An unknown name makes this lookup throw, which the outer catch prints.
                VSPortAx vsp = vsps[vp.PortName];

                if (vsp.InCount > 0)
                {
                    byte[] readdata;

                    // SbitTime is the duration of one character in microseconds, counting 10 bits
                    // per character without parity and 11 with it. At 9600 baud without parity it
                    // is 1000000 / 960 = 1041 after integer division.
                    int SbitTime = 0;
                    if (vsp.Parity == 0)
                        SbitTime = 1000000 / (vsp.Baudrate / 10);
                    else
                        SbitTime = 1000000 / (vsp.Baudrate / 11);

                    TimeSpan ts;
                    int x = 0;
                    try
                    {
                        int currentcount = vsp.InCount;
                        // At the start of a frame dt is reset to now, so the first event measures
                        // an interval near zero and normally falls through to arming the timer.
                        if (vp.isNewFrame)
                            vp.dt = DateTime.Now;

                        DateTime dt1 = DateTime.Now;
                        ts = dt1 - vp.dt;
                        vp.dt = dt1;
                        x = currentcount - vp.revcount;
                        vp.revcount = currentcount;
                        // TimeSpan ticks are 100 ns, so SbitTime * 10 converts microseconds to
                        // ticks. The buffer is flushed when the gap since the previous event
                        // exceeds the time for the x new bytes plus three characters: 5 new bytes
                        // at 9600 baud allow (5 + 3) * 1041 * 10 = 83280 ticks, about 8.3 ms.
                        if (ts.Ticks > (x + 3) * SbitTime * 10)
                        {
                            readdata = vsp.ReadArray(vsp.InCount) as byte[];
                            vp.revcount = 0;
                            SendToCloudDelegate sendToCloudDelegate = new SendToCloudDelegate(SendToCloud);
                            // Virtual port data goes out with cmd "read" and err null, so err is
                            // left out of the JSON.
                            sendToCloudDelegate("read", vp.PortName, null, ByteToHexStr(readdata));
                            vp.isNewFrame = true;
                        }
                        else if (vp.revcount > 4096)
                        {
                            // Once more than 4096 bytes are pending the buffer is flushed
                            // regardless of timing, which caps message size.
                            readdata = vsp.ReadArray(vsp.InCount) as byte[];
                            vp.revcount = 0;
                            SendToCloudDelegate sendToCloudDelegate = new SendToCloudDelegate(SendToCloud);
                            sendToCloudDelegate("read", vp.PortName, null, ByteToHexStr(readdata));
                            vp.isNewFrame = true;
                        }
                        else
                        {
                            // The frame stays open. Any earlier timer is replaced by a one-shot 10
                            // ms timer, so VSPTimeOut fires only if no further event arrives
                            // within 10 ms.
                            vp.isNewFrame = false;

                            try
                            {
                                // On the first partial frame the timer is still null, and the
                                // exception from Stop is swallowed by the empty catch.
                                vp.timer.Stop();
                                vp.timer.Close();
                            }
                            catch
                            {

                            }
                            vp.timer = new System.Timers.Timer(10);
                            vp.timer.Elapsed += new System.Timers.ElapsedEventHandler(VSPTimeOut);
                            vp.timer.AutoReset = false;    //设置是执行一次（false）还是一直执行(true)；  
                            vp.timer.Enabled = true;    //是否执行System.Timers.Timer.Elapsed事件;  
                            vp.timer.Start();
                        }
                    }
                    catch
                    {
                        // Any exception while reading or sending is reported as the port having
                        // closed.
                        printf(vp.PortName + "closed!");
                        SendToProcess(vp.PortName + "closed!");
                    }
                }
            }
            catch (Exception e)
            {
                printf(e.Message);
            }
        }

        public static void VSPTimeOut(Object source, System.Timers.ElapsedEventArgs e)
        {
            // The port is found by comparing each virtual port's current timer with the one that
            // fired. A replaced timer that still fires matches no port and does nothing.
            var currentTimer = (System.Timers.Timer)source;
            foreach (VirtualPort vp in virtualPortList.ToArray())
            {
                if (vp.timer == currentTimer)
                {
                    VSPortAx vsp = vsps[vp.PortName];
                    if (vsp.InCount > 0)
                    {
                        // Whatever is buffered is flushed as one message, and the next event
                        // starts a new frame.
                        byte[] data = vsp.ReadArray(vsp.InCount) as byte[];
                        vp.revcount = 0;
                        SendToCloudDelegate sendToCloudDelegate = new SendToCloudDelegate(SendToCloud);
                        sendToCloudDelegate("read", vp.PortName, null, ByteToHexStr(data));
                        vp.isNewFrame = true;
                    }
                }
            }
        }


        public static JsonResponse LSPOpen(JsonResponse dr)
        {
            string port = dr.port;
            string localport = Hardware.GetLocalPort();
            JsonResponse rs;
            // A port already in localportList is reported as opened again, with its settings left
            // unchanged.
            if (localportList.ContainsKey(port))
            {
                rs = new JsonResponse("open", port, false, "Open " + port + " Ok. Already Open\r\n");
                System.Console.Write("open " + port + " Ok. Already Open\r\n");
                return rs;
            }
            else
            {
                if (localport != null)
                {

                    // The name is tested as a substring of the comma-joined list from
                    // GetLocalPort. A name not found there is rejected as a virtual port.
                    if (localport.Contains(port))
                    {
                        SerialPort localcom = new SerialPort(port);
                        localcom.BaudRate = (int)dr.baud;
                        localcom.DataBits = Convert.ToInt32(dr.databits);
                        // stopbits is cast to the StopBits enum, e.g. 1 gives One, 2 gives Two and
                        // 3 gives OnePointFive. Parity is parsed by member name such as "None" or
                        // "Even".
                        localcom.StopBits = (StopBits)Convert.ToInt32(dr.stopbits);
                        localcom.Parity = (Parity)System.Enum.Parse(typeof(Parity), dr.parity);
                        // A write blocks at most 500 ms; after that Write throws and LSPSend
                        // replies with err true.
                        localcom.WriteTimeout = 500;//写入等待超时时间
                        // Building LocalPort tries the open; if it failed, IsOpen is false and the
                        // port is never registered.
                        LocalPort lp = new LocalPort(localcom);
                        if (localcom.IsOpen == false)
                        {
                            rs = new JsonResponse("open", port, true, "Open " + port + " Error.\r\n");
                            System.Console.Write("open " + port + " Error.\r\n");
                            return rs;
                        }

                        // The receive handler is attached only after a successful open and before
                        // the port becomes visible in localportList.
                        lp.port.DataReceived += new SerialDataReceivedEventHandler(ReceiveFromDevice);//注册接收数据的委托
                        lp.LocalPortName = port;
                        localportList.Add(port, lp);
                        rs = new JsonResponse("open", port, false, "Open " + port + " Ok.\r\n");
                        System.Console.Write("open " + port + " Ok.\r\n");
                    }
                    else
                    {
                        rs = new JsonResponse("open", port, true, "Open " + port + " Error, Virtual Serial Port.\r\n");
                    }

                }
                else
                {
                    rs = new JsonResponse("open", port, true, "Open " + port + " Error.\r\n");
                    System.Console.Write("open " + port + " Error.\r\n");
                }
                return rs;
            }
        }

        public static JsonResponse LSPClose(JsonResponse dr)
        {
            string port = dr.port;
            JsonResponse rs = null;
            // The entry is removed only if the port reports closed after Close. Otherwise the
            // reply carries err true and the entry stays.
            foreach (string name in localportList.Keys)
            {
                if (name == port)
                {
                    try
                    {
                        localportList[name].Close();
                    }
                    catch (Exception e)
                    {
                        System.Console.Write(e.InnerException);
                    }

                    if (localportList[name].port.IsOpen == false)
                    {
                        ComCS.Remove(port);
                        rs = new JsonResponse("close", port, false, "Close " + port + " Ok.\r\n");

                        localportList.Remove(name);
                        // break is needed because localportList was just changed inside the
                        // foreach over its keys.
                        break;
                    }
                    else
                    {
                        rs = new JsonResponse("close", port, true, "Close " + port + " Error.\r\n");
                        break;
                    }
                }
            }
            if (rs == null)
            {
                // No tracked port had that name.
                rs = new JsonResponse("close", port, true, "Close " + port + " Error. No find\r\n");
            }
            return rs;
        }

        public static JsonResponse LSPList(JsonResponse dr)
        {
            // data is the comma-joined list of system port names, or null when there are none, in
            // which case the serialized reply contains only cmd.
            JsonResponse rs = new JsonResponse("list", null, null, Hardware.GetLocalPort());
            return rs;
        }

        public static JsonResponse LSPSend(JsonResponse dr)
        {
            string port = dr.port;
            bool f = false;
            JsonResponse rs = null;
            // A virtual port is refused here with err true; virtual ports are written through the
            // write command.
            if (vsps.ContainsKey(port))
            {
                rs = new JsonResponse("send", port, true, dr.data);
                return rs;
            }

            foreach (string name in localportList.Keys)
            {
                // A tracked port that is open gets the decoded bytes. Any decoding failure, write
                // failure or 500 ms write timeout yields err true.
                if (localportList[name].port.IsOpen)
                {
                    if (name == port)
                    {
                        f = true;
                        try
                        {
                            byte[] SendData = HexStrToBytes(dr.data);
                            localportList[name].port.Write(SendData, 0, SendData.Length);
                            rs = new JsonResponse("send", port, false, dr.data);
                            return rs;
                        }
                        catch
                        {
                            rs = new JsonResponse("send", port, true, dr.data);
                            return rs;
                        }
                    }
                }
                else
                {
                    // A tracked port found closed is closed and removed through LSPClose, and that
                    // close result goes to the cloud at once. The send itself then fails with err
                    // true.
                    if (name == port)
                    {
                        rs = LSPClose(dr);
                        if (rs != null)
                        {
                            SendToCloudDelegate sendToCloudDelegate = new SendToCloudDelegate(SendToCloud);
                            sendToCloudDelegate(rs.cmd, rs.port, rs.err, rs.data);
                        }
                        rs = new JsonResponse("send", port, true, dr.data);
                        return rs;
                    }
                }
            }
            if (f == false)
            {
                rs = new JsonResponse("send", port, true, dr.data);
            }
            return rs;
        }

        public static void LSPReceive(LocalPort localPort)
        {
            // Uses the same framing as VSPRead, but reads from the SerialPort, caps a frame at
            // 2048 bytes and sends cmd "receive".
            try
            {
                SerialPort NP = localPort.port;
                // currentcount is sampled before the timing check, but a flush reads BytesToRead
                // again, so bytes that arrived in between go out in the same message.
                int currentcount = NP.BytesToRead;
                TimeSpan ts;
                int SbitTime = 0;
                if (NP.Parity == Parity.None)
                    SbitTime = 1000000 / (NP.BaudRate / 10);
                else
                    SbitTime = 1000000 / (NP.BaudRate / 11);
                int x = 0;
                try
                {
                    if (localPort.isNewFrame)
                        localPort.dt = DateTime.Now;
                    DateTime dt1 = DateTime.Now;
                    ts = dt1 - localPort.dt;
                    localPort.dt = dt1;
                    x = currentcount - localPort.revcount;
                    localPort.revcount = currentcount;

                    if (ts.Ticks > (x + 3) * SbitTime * 10)
                    {
                        byte[] data = new byte[NP.BytesToRead];
                        NP.Read(data, 0, data.Length);
                        localPort.revcount = 0;
                        SendToCloudDelegate sendToCloudDelegate = new SendToCloudDelegate(SendToCloud);
                        sendToCloudDelegate("receive", NP.PortName, null, ByteToHexStr(data));

                        localPort.isNewFrame = true;
                    }
                    else if (localPort.revcount > 2048)
                    {
                        byte[] data = new byte[NP.BytesToRead];
                        NP.Read(data, 0, data.Length);
                        localPort.revcount = 0;
                        SendToCloudDelegate sendToCloudDelegate = new SendToCloudDelegate(SendToCloud);
                        sendToCloudDelegate("receive", NP.PortName, null, ByteToHexStr(data));

                        localPort.isNewFrame = true;
                    }
                    else
                    {
                        localPort.isNewFrame = false;
                        try
                        {
                            localPort.timer.Stop();
                            localPort.timer.Close();
                        }
                        catch
                        {

                        }
                        // Replaces any earlier timer, so LSPTimeOut flushes only after 10 ms
                        // without a further receive event.
                        localPort.timer = new System.Timers.Timer(10);
                        localPort.timer.Elapsed += new System.Timers.ElapsedEventHandler(LSPTimeOut);
                        localPort.timer.AutoReset = false;    //设置是执行一次（false）还是一直执行(true)；  
                        localPort.timer.Enabled = true;    //是否执行System.Timers.Timer.Elapsed事件;  
                        localPort.timer.Start();
                    }
                }
                catch
                {
                    printf(NP.PortName + "closed!");
                    SendToProcess(NP.PortName + "closed!");
                }
            }
            catch(Exception e)
            {
                printf(e.Message);
            }
        }

        public static void LSPTimeOut(Object source, System.Timers.ElapsedEventArgs e)
        {
            var currentTimer = (System.Timers.Timer)source;
            // Runs on a timer thread. It walks a snapshot of the keys, matches the port by timer
            // identity and sends under the port's LocalPortName.
            foreach (string NP in localportList.Keys.ToArray())
            {
                if (localportList[NP].timer == currentTimer)
                {
                    if (localportList[NP].port.BytesToRead > 0)
                    {
                        
                        byte[] data = new byte[localportList[NP].port.BytesToRead];
                        localportList[NP].port.Read(data, 0, data.Length);
                        localportList[NP].revcount = 0;
                        SendToCloudDelegate sendToCloudDelegate = new SendToCloudDelegate(SendToCloud);
                        sendToCloudDelegate("receive", localportList[NP].LocalPortName, null, ByteToHexStr(data));
                        localportList[NP].isNewFrame = true;
                    }
                }
            }
        }

        public static void LSPLogin(JsonResponse dr)
        {
            // Handles the cloud's reply to SignIn. err false marks the session as logged in. err
            // true or a missing err closes the connection, after which the TCPClient_Start loop
            // restarts the client and logs in again.
            if (dr.err == false)
            {
                printf("BrirorenVComService登录成功！");
                SendToProcess("BrirorenVComService启动并登录验证成功！");
                isSign = true;
            }
            else
            {
                printf(dr.data);
                isSign = false;
                printf("登录验证失败，即将关闭此连接并重新连接验证！");
                SendToProcess(dr.data + " 登录验证失败，即将关闭此连接并重新连接验证！");
                m_TCPClient.Close();
            }

        }

        public static string ByteToHexStr(byte[] bytes)
        {
            // Writes two uppercase hex digits per byte, e.g. {0x01, 0xAF} gives "01AF"; null or
            // empty input gives "".
            string returnStr = "";
            if (bytes != null)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    returnStr += bytes[i].ToString("X2");
                }
            }
            return returnStr;
        }


        private static byte[] HexStrToBytes(string hexString)
        {
            // Odd-length input gets a "0" inserted before its last character: "ABC" becomes
            // "AB0C", giving {0xAB, 0x0C}. Non-hex characters make Convert.ToByte throw, and the
            // callers turn that into err true.
            if (hexString.Length % 2 != 0)
                hexString = hexString.Insert(hexString.Length - 1, "0");
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            return returnBytes;
        }

        private static void ExitProcess()
        {
            // Deletes every virtual port named in PortNamelist, then tells the local process and
            // waits one second so the notice can go out before exiting with code 0.
            foreach (string s in PortNamelist)
            {
                VSPortAx vp = vsps[s];
                vp.Delete();
            }
            SendToProcess("BrirorenVComService服务关闭！");
            Thread.Sleep(1000);
            Environment.Exit(0);
        }

        private static void printf(string s)
        {
            // Every message goes both to the console and to the service log.
            Console.WriteLine(s);
            log.SaveLog(s);
        }

    }
}
