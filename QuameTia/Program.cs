/*
 * Runs a console bridge between local OPC servers and a cloud service reached over TCP, with a UDP
 * endpoint that sends status text to a local process and accepts a stop request from it. Main
 * starts the UDP server and a five-second timer that reports local OPC servers. It then blocks in
 * the TCP loop, which connects, signs in with credentials from the activation data and reconnects
 * when the link drops. Each cloud command is parsed, run on its own thread and answered through
 * SendToCloud, which sends only while the client is connected and signed in. Open, Close, Send and
 * the reconnect loop share opcServerDictionary and take turns on it through one AutoResetEvent,
 * while OPC data changes flow back to the cloud through the two callbacks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BriviDex;
using System.Threading;
using OPCAutomation;
using UDPServer;
using TCPClient;
using System.Net;
using JsonParse;
using System.Timers;


namespace QuameTia
{
    class Program
    {
        /// <summary>
        /// Open OPC connections keyed by the port value of the open command; an entry is added only
        /// after a successful Connect and removed only by a successful Close.
        /// </summary>
        private static Dictionary<String, OPCHelper> opcServerDictionary = new Dictionary<string, OPCHelper>();
        /// <summary>
        /// Starts signalled, so the first WaitOne passes; the WaitOne/Set pairs around each use of
        /// opcServerDictionary make this event act as a lock that admits one thread and then
        /// resets.
        /// </summary>
        private static AutoResetEvent openEvent = new AutoResetEvent(true);          //打开锁
        /// <summary>
        /// Same object as openEvent, so Close waits for Open, Send and the reconnect loop rather
        /// than having a lock of its own.
        /// </summary>
        private static AutoResetEvent closeEvent = openEvent;                         //关闭锁，与打开锁为同一把锁
        private static TCPClient.TCPClient m_TCPClient;                          //TCP客户端

        private static UDPServer.UDPServer m_socketServer;
        private static LogHelper log = new LogHelper("QuameTia");              //日志记录
        /// <summary>
        /// Set true only by Login on a successful cloud reply and cleared on reconnect or a failed
        /// login; every cloud send except SignIn checks it together with ClientStart.
        /// </summary>
        private static bool isSign = false;                                         //是否已登录
        private static FileHelper fileHelper = new FileHelper();                    //激活文件
        

        /// <summary>
        /// Parser for text from the cloud, a different instance from jsonParseProcess, so the two
        /// inputs are parsed independently.
        /// </summary>
        private static JsonParse<JsonResponse> jsonParse = new JsonParse<JsonResponse>();

        private static bool isExecV = false;
        public delegate void ExecVDelegate(JsonResponse role);

        private static JsonParse<JsonResponse> jsonParseProcess = new JsonParse<JsonResponse>();

        static void Main(string[] args)
        {
            //启动udpserver,方便本机通讯
            UDPServer_Start();

            // The timer fires on pool threads, so list reports go on alongside the blocking TCP
            // loop below.
            TimerStart();

            //启动TCPclient,并进行登录
            TCPClient_Start();

            // Reached only when TCPClient_Start returns: when activation data is missing or wrong,
            // or the cloud host cannot be resolved; otherwise its loop never ends.
            System.Threading.Thread.Sleep(1000);            
            printf("程序即将退出！");
            SendToProcess("QuameTia程序即将退出！");
            // The pause gives the UDP notice time to go out before Exit ends the process.
            System.Threading.Thread.Sleep(1000);
            Environment.Exit(0);
        }

        /// <summary>
        /// 启动定时器，定时发送本地服务器列表
        /// </summary>
        private static void TimerStart()
        {
            // 5000 ms interval with AutoReset true, so GetLocalServer runs every five seconds
            // until the process exits.
            System.Timers.Timer aTimer = new System.Timers.Timer(5000);
            aTimer.Elapsed += new ElapsedEventHandler(GetLocalServer);
            aTimer.AutoReset = true;
            aTimer.Enabled = true;
            aTimer.Start();
        }

        /// <summary>
        /// 启动TCPClinet，进行连接,并进行登录
        /// </summary>
        private static void TCPClient_Start()
        {
            // A null ShareData is reported as not activated and a missing ShareFile entry as a bad
            // activation file; the entry supplies the cloud host, port, PcID and PcKey.
            fileHelper.ShareFileExists();
            if (fileHelper.ShareData != null)
            {
                if (fileHelper.ShareData.ContainsKey("ShareFile"))
                {
                    JsonData sharetmp = fileHelper.ShareData["ShareFile"];

                    IPAddress[] hostIPList=null;
                    try
                    {
                        // CloudIP may be a host name; a failed lookup ends startup, which returns
                        // to Main and exits.
                        hostIPList = Dns.GetHostAddresses(sharetmp.CloudIP);
                    }
                    catch (Exception ex)
                    {
                        printf("解析域名失败，请检查网络！");
                        SendToProcess("解析域名(" + sharetmp.CloudIP + ")失败:" + ex.Message);
                        return;
                    }

                    //启动云端连接
                    m_TCPClient = new TCPClient.TCPClient(hostIPList[0].ToString(), sharetmp.CloudTransmitPort);
                    // Each received block raises Alarm, which ReceivedDataHandler parses and
                    // dispatches.
                    m_TCPClient.Alarm += ReceivedDataHandler;
                    m_TCPClient.Start();
                    // Gives Start a second to connect before the loop first checks ClientStart.
                    Thread.Sleep(1000);

                    bool isConnect = false;
                    isSign = false;
                    // Supervisor loop, one pass every three seconds: restart a dropped connection,
                    // otherwise sign in until Login confirms, and after a reconnect resume the OPC
                    // helpers.
                    while (true)
                    {
                        // A drop also follows Login closing the client after a rejected sign-in,
                        // so the retry uses a fresh connection.
                        if (m_TCPClient.ClientStart == false)
                        {
                            m_TCPClient.Start();
                            isSign = false;
                            isExecV = false;
                            printf("QuameTia正在重连云端服务器！！！");
                            SendToProcess("QuameTia正在重连云端服务器！！！");

                            // Marks that helpers were stopped, so the branch below restarts them
                            // once the new session is signed in.
                            isConnect = true;
                            // Running helpers are stopped under the dictionary lock but kept in
                            // the dictionary, so they can be resumed after the reconnect.
                            openEvent.WaitOne();
                            foreach (String key in opcServerDictionary.Keys)
                            {
                                if (opcServerDictionary[key].isStart)
                                    opcServerDictionary[key].Stop();
                            }
                            openEvent.Set();
                        }
                        else
                        {
                            // SignIn is repeated on each pass until the cloud's login reply
                            // reaches Login and sets isSign.
                            if (isSign == false)
                                SignIn(sharetmp.PcID, sharetmp.PcKey);
                            else
                            {
                                // isConnect starts false, so this restore runs only after a
                                // reconnect, not on the first sign-in.
                                if (isConnect)
                                {
                                    isConnect = false;
                                    openEvent.WaitOne();
                                    foreach (String key in opcServerDictionary.Keys)
                                    {
                                        // The cloud is told each port is still open, in the same
                                        // text Open uses for an already open port, and each
                                        // stopped helper is started again.
                                        JsonResponse jr = new JsonResponse("open", key, false, "Open " + key + " Ok. Already Open\r\n");
                                        SendToCloudDelegate SendToCloudHandler = new SendToCloudDelegate(SendToCloud);
                                        SendToCloudHandler(jr.cmd, jr.port, jr.err, jr.data);
                                        if (opcServerDictionary[key].isStart == false)
                                            opcServerDictionary[key].Start();
                                    }
                                    openEvent.Set();
                                }
                            }
                        }

                        System.Threading.Thread.Sleep(3000);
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

        /// <summary>
        /// 收到云端的数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void ReceivedDataHandler(Object sender, EventArgs e)
        {
            // sender carries the received bytes; they are decoded as ASCII, so any byte above 127
            // becomes '?'.
            var state = (TCPClient.BufferData)sender;
            //把数据压进队列
            try
            {
                jsonParse.JsonPush(Encoding.ASCII.GetString(state.Data));
                IList<JsonResponse> response = jsonParse.JsonPop();
                if (response.Count == 0)
                    return;
                else
                {
                    foreach (JsonResponse data in response)
                    {
                        // Each command runs on its own thread, so commands may finish in any
                        // order; those that touch the dictionary are ordered only by its lock.
                        Thread thread;
                        thread = new Thread(ExecOpcCmd);
                        thread.Start(data);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// 发送登录验证信息
        /// </summary>
        /// <param name="PcID"></param>
        /// <param name="PcKey"></param>
        private static void SignIn(String PcID, String PcKey)
        {          

            // Builds {"cmd":"login","args":{"pcid":...,"key":...}} by concatenation; it skips the
            // isSign check because the reply to this message is what sets isSign.
            StringBuilder json = new StringBuilder();
            json.Append("{\"cmd\":\"login\",\"args\":{\"pcid\":\"");
            json.Append(PcID);
            json.Append("\",\"key\":\"");
            json.Append(PcKey);
            json.Append("\"}}");
            if (m_TCPClient.ClientStart)
            {
                m_TCPClient.SendToServer(json.ToString());
            }
        }

        private delegate void SendToCloudDelegate(String cmd, string port, Boolean? err, String data);

        private static void SendToCloud(String cmd, string port, Boolean? err, String data)
        {
            JsonResponse jresponse = new JsonResponse(cmd, port, err, data);
            // DefaultValueHandling.Ignore leaves out properties whose value equals their type's
            // default, such as null.
            Newtonsoft.Json.JsonSerializerSettings jsetting = new Newtonsoft.Json.JsonSerializerSettings();
            //设置序列化时为空的属性是否加入序列化字符串
            jsetting.DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore;

            // Replies are dropped, not queued, while disconnected or not signed in.
            if ((m_TCPClient.ClientStart == true) && (isSign == true))
            {                
                m_TCPClient.SendToServer(Newtonsoft.Json.JsonConvert.SerializeObject(jresponse, Newtonsoft.Json.Formatting.Indented, jsetting));
                // The five-second server list is sent but kept out of the console and log.
                if (jresponse.cmd != "list")
                    printf(Newtonsoft.Json.JsonConvert.SerializeObject(jresponse, Newtonsoft.Json.Formatting.Indented, jsetting));
            }
        }

        private static void ExecOpcCmd(object data)
        {
            // Runs on the thread ReceivedDataHandler starts for this command.
            JsonResponse response = (JsonResponse)data;
            JsonResponse resData = null;

            // For list and unknown commands resData stays null and no reply goes out; login only
            // updates session state through Login.
            switch (response.cmd)
            {
                case "open":
                    resData = Open(response);
                    break;
                case "close":
                    resData = Close(response);
                    break;
                case "list":
                    break;
                case "send":
                    resData = Send(response);
                    break;
                case "subscription":
                    resData = ActivateItem(response);
                    break;
                case "login":
                    Login(response);
                    break;

            }
            
            // Replies for open, close and the other listed commands are also echoed to the local
            // process as their data text, such as "Open P ok.UpdateRate:3000".
            if (resData != null)
            {            
                SendToCloudDelegate SendToCloudHandler = new SendToCloudDelegate(SendToCloud);
                SendToCloudHandler(resData.cmd, resData.port, resData.err, resData.data);

                if ((resData.cmd == "create") || (resData.cmd == "delete") || (resData.cmd == "open") || (resData.cmd == "close") || (resData.cmd == "list"))
                {
                    SendToProcess(resData.data);
                }
            }
        }

        /// <summary>
        /// udpserver启动，方便本地通讯
        /// </summary>
        private static void UDPServer_Start()
        {
            // The listening port and the ClientPort are fixed here; a failed start is not acted
            // on.
            m_socketServer = new UDPServer.UDPServer(13942);
            m_socketServer.ClientPort = 13940;
            m_socketServer.Alarm += new UDPServer.UDPServer.AlarmEventHandler(UDPReceivedDataHandler);
            m_socketServer.Start();
            if (m_socketServer.ServerStart)
            {
            }
        }

        /// <summary>
        /// 收到本地的数据
        /// 与local process进程对应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void UDPReceivedDataHandler(Object sender, EventArgs e)
        {
            // Local messages are decoded as UTF-16 (Encoding.Unicode), unlike the ASCII used for
            // the cloud, and parsed by jsonParseProcess.
            var state = (UDPServer.BufferData)sender;
            //把数据压进队列
            try
            {
                jsonParseProcess.JsonPush(Encoding.Unicode.GetString(state.Data));
                IList<JsonResponse> response = jsonParseProcess.JsonPop();
                if (response.Count == 0)
                    return;
                else
                {
                    foreach (JsonResponse data in response)
                    {
                        // Only exit with port QuameTia is acted on; every other command from the
                        // local process is ignored.
                        switch (data.cmd)
                        {
                            case "exit":
                                //退出私有进程QuameTia
                                if (data.port == "QuameTia")
                                {
                                    ExitProcess();
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                printf(ex.Message);
            }
        }

        /// <summary>
        /// 退出进程
        /// </summary>
        private static void ExitProcess()
        {
            // Each helper is disposed in its own try, so one failure does not stop the rest; the
            // dictionary is not cleared because the process ends right after.
            foreach (String key in opcServerDictionary.Keys)
            {
                try
                {
                    opcServerDictionary[key].Dispose();
                }
                catch
                { }
            }
            

            SendToProcess("QuameTia服务关闭！");
            // Gives the UDP notice time to leave before Exit.
            Thread.Sleep(1000);
            Environment.Exit(0);
        }

        /// <summary>
        /// 发送信息到本机进程
        /// </summary>
        /// <param name="msg"></param>
        private static void SendToProcess(String msg)
        {
            // Always addressed to the loopback address; the port is left to the UDP server.
            m_socketServer.SendToClient(IPAddress.Parse("127.0.0.1"), msg);
        }

        /// <summary>
        /// 获取本地服务器列表，并发送至云服务器，固定每5秒发送一次
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void GetLocalServer(object sender, ElapsedEventArgs e)
        {
            // jr.data starts as an empty string that the loop appends to; port stays null.
            JsonResponse jr = new JsonResponse("list", null, false, "");
            OPCServer KepServer;
            string localHost = Dns.GetHostName();
            try
            {
                // A fresh OPC Automation server object is used only for enumeration; GetOPCServers
                // returns the names of the OPC servers registered on this host as an Array.
                KepServer = new OPCServerClass();
                Object servers = KepServer.GetOPCServers(localHost);

                foreach (String server in (Array)servers)
                {
                
                    // For servers A and B the loop gives "A,B," and TrimEnd below leaves "A,B"; an
                    // error part way keeps the names gathered so far.
                    jr.data = jr.data + server + ",";
                }
            }
            catch (Exception ex)
            {
                printf("枚举本地OPC服务器出错：" + ex.Message);
            }

            if (jr.data != null)
            {
                jr.data = jr.data.TrimEnd(',');
            }
            else
                jr.data = "";

            if ((m_TCPClient.ClientStart == true) && (isSign == true))
            {
                SendToCloudDelegate SendToCloudHandler = new SendToCloudDelegate(SendToCloud);
                SendToCloudHandler(jr.cmd, jr.port, jr.err, jr.data);
            }
        }

        private static JsonResponse Open(JsonResponse response)
        {
            // Takes the dictionary lock; both return paths below Set it again.
            openEvent.WaitOne();
            if (opcServerDictionary.ContainsKey(response.port))
            {
                response.err = false;
                response.data = "Open " + response.port + " Ok. Already Open\r\n";
                openEvent.Set();
                return response;
            }

            // The update rate defaults to 3000; data that parses as an integer overrides it, so
            // "1000" gives 1000 while "abc" keeps 3000.
            int updRate = 3000;
            if ((response.data != "") && (response.data != null))
            {
                try
                {
                    updRate = Convert.ToInt32(response.data);
                }
                catch
                { }
            }
            
            OPCHelper helper = new OPCHelper("localhost", response.port, updRate);
            // Both callbacks are attached here and removed again by Close.
            helper.dataChangeCallback += new OPCHelper.AlarmEventHandler(opcGroup_DataChangeCallback);
            helper.addItemsCallback += new OPCHelper.AlarmEventHandler(AddItemsCallback);
            // Connect errors are swallowed, so Connected alone decides success.
            try
            {
                helper.Connect();
            }
            catch
            { }
            if (helper.Connected)
            {
                response.err = false;
                response.data = "Open " + response.port + " ok.UpdateRate:" + updRate.ToString();

                // Add cannot meet a duplicate key here, because the lock has been held since the
                // ContainsKey check.
                opcServerDictionary.Add(response.port, helper);
            }
            else
            {
                response.err = true;
                response.data = "Open " + response.port + " error.";

                
                // A failed helper is disposed and not stored, so a later open of the same port
                // starts over.
                helper.Dispose();
               
            }

            openEvent.Set();
            return response;
        }

        private static JsonResponse Close(JsonResponse response)
        {
            closeEvent.WaitOne();
            String port = response.port;
            // Closing a port that is not open is reported as success.
            if (!opcServerDictionary.ContainsKey(port))
            {
                response.err = false;
                response.data = "close " + response.port + " Ok. Already close\r\n";
                closeEvent.Set();
                return response;
            }

            foreach (String key in opcServerDictionary.Keys)
            {
                if (key == port)
                {
                    try               
                    {
                        // A new delegate over the same static method compares equal to the one
                        // added in Open, so -= removes it.
                        opcServerDictionary[key].dataChangeCallback -= new OPCHelper.AlarmEventHandler(opcGroup_DataChangeCallback);
                        opcServerDictionary[key].addItemsCallback -= new OPCHelper.AlarmEventHandler(AddItemsCallback);
                        opcServerDictionary[key].Dispose();
                        // Success is judged by Connected after Dispose; a helper still connected
                        // stays in the dictionary and the reply reports an error.
                        if (!opcServerDictionary[key].Connected)
                        {
                            response.err = false;
                            response.data = "close " + response.port + " ok.";

                            opcServerDictionary[key] = null;
                            GC.Collect();

                            opcServerDictionary.Remove(key);
                        }
                        else
                        {
                            response.err = true;
                            response.data = "close " + response.port + " error.";
                        }
                        // The break must follow Remove: continuing a foreach after changing a
                        // Dictionary throws InvalidOperationException.
                        break;
                    }
                    catch
                    {
                        // If unhooking or Dispose throws, the entry is kept and the reply reports
                        // an error.
                        response.err = true;
                        response.data = "close " + response.port + " error.";
                    }
                }
            }
            closeEvent.Set();
            return response;
        }

        static JsonResponse Send(JsonResponse response)
        {
            // Writes the request's datas to the matching helper under the lock; err is true only
            // when the port is not open, whatever AsyncWrite does.
            String port = response.port;
            openEvent.WaitOne();
            foreach (String key in opcServerDictionary.Keys)
            {
                if (key == port)
                {
                    opcServerDictionary[key].AsyncWrite(response.datas);
                    break;
                }
            }
            // 端口未打开时没有写入
            response.err = !opcServerDictionary.ContainsKey(port);
            openEvent.Set();
            response.datas.Clear();
            return response;
        }

        static JsonResponse ActivateItem(JsonResponse response)
        {
            // Any exception returns null, so ExecOpcCmd sends no reply.
            try
            { 
                String port = response.port;              
                foreach (String key in opcServerDictionary.Keys)
                {
                    if (key == port)
                    {                    
                        // A null data counts as empty; the requested names are split on commas and
                        // passed to SetItemActivate.
                        string arr = opcServerDictionary[key].SetItemActivate((response.data ?? "").Split(','));
                        // && binds tighter than ||, so success means a returned string as long as
                        // data, or no string for an empty request; for data "A,B", any result of
                        // length 3 passes, otherwise err is set and data becomes the result.
                        if((arr != null) && (arr.Length == response.data.Length) || ((arr == null)&&((response.data == null)||(response.data ==""))))
                        {
                            response.err = false;
                        }
                        else
                        {
                            response.err = true;
                            response.data = arr;
                        }
                        break;
                    }
                }
                // If the port is not open, the request goes back unchanged, its err included.
                return response;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// opc的订阅数据异步返回
        /// </summary>
        /// <param name="sender">ItemID</param>
        /// <param name="data">订阅的数据</param>
        /// <param name="e"></param>
        private static void opcGroup_DataChangeCallback(object sender, object data, EventArgs e)
        {
            // sender is the port, and data maps server handles to items.
            String port = (String)sender;       //设备端口号
            Dictionary<int, DataItem> dataItem = (Dictionary<int,DataItem>)data;
            StringBuilder json = new StringBuilder();
            // Builds {"cmd":"receive","port":"P","data":{"Tag1":{"Value":5,"TimeStamp":"t"}}};
            // item ID and value pass through JsonConvert.ToString, while port and timestamp are
            // inserted as they stand.
            json.Append("{\"cmd\":\"receive\",\"port\":\""+ port +"\",\"data\":{");
            bool isOk = false;
            foreach (int serverHandle in dataItem.Keys)
            {
                // Inactive items are left out; when none is active, nothing is sent.
                if (dataItem[serverHandle].Activated)
                {
                    json.Append(Newtonsoft.Json.JsonConvert.ToString(dataItem[serverHandle].ItemID) + ":{");
                    json.Append("\"Value\":" + Newtonsoft.Json.JsonConvert.ToString(dataItem[serverHandle].Value) + "," );
                    json.Append("\"TimeStamp\":\"" + dataItem[serverHandle].TimeStamp + "\"");
                    json.Append("},");
                    isOk = true;
                }
            }
            if (isOk)
            {
                // Drops the comma after the last item before closing both objects.
                json.Remove(json.Length - 1, 1);
                json.Append("}}");
                if ((m_TCPClient.ClientStart == true) && (isSign == true))
                {
                    m_TCPClient.SendToServer(json.ToString());
                }
            }
        }

        private static void AddItemsCallback(object sender, object data, EventArgs e)
        {
            String port = (String)sender;       //设备端口号
            Dictionary<int, DataItem> dataItem = (Dictionary<int, DataItem>)data;
            StringBuilder json = new StringBuilder();
            // Reports the helper's item IDs as one comma-separated string, such as "data":"A,B".
            json.Append("{\"cmd\":\"itemList\",\"port\":\"" + port + "\",\"data\":\"");
            bool isOk = false;
            foreach (int serverHandle in dataItem.Keys)
            {
                string itemID = Newtonsoft.Json.JsonConvert.ToString(dataItem[serverHandle].ItemID);
                // JsonConvert.ToString returns the ID quoted and escaped; taking Length-2
                // characters from index 1 keeps the escaped text without the quotes, so Tag1 gives
                // Tag1.
                json.Append(itemID, 1, itemID.Length - 2);
                json.Append(",");
                isOk = true;
            }
            // With no items, data is sent as an empty string.
            if (isOk)
                json.Remove(json.Length - 1, 1);

            json.Append("\"}");
            if ((m_TCPClient.ClientStart == true) && (isSign == true))
            {
                m_TCPClient.SendToServer(json.ToString());
            }
        }

        /// <summary>
        /// 登录处理
        /// </summary>
        /// <param name="dr"></param>
        public static void Login(JsonResponse dr)
        {
            // Handles the cloud's reply to SignIn; err false opens the session, so replies and
            // data start flowing.
            if (dr.err == false)
            {
                printf("QuameTia登录成功！");
                SendToProcess("QuameTia启动并登录验证成功！" + dr.data);
                isSign = true;
                return;
            }
            else
            {
                printf(dr.data);
                isSign = false;
                printf("登录验证失败，即将关闭此连接并重新连接验证！");
                SendToProcess(dr.data + " 登录验证失败，即将关闭此连接并重新连接验证！");
                // The supervisor loop restarts the client when it sees ClientStart false, then
                // signs in again.
                m_TCPClient.Close();
                return;
            }
        }

        /// <summary>
        /// 打印日志
        /// </summary>
        /// <param name="s"></param>
        private static void printf(String s)
        {
            // Writes to the console and log only; status for the local process goes through
            // SendToProcess.
            Console.WriteLine(s);
            log.SaveLog(s);
        }
    }
}
