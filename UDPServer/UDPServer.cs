/*
 * Runs a UDP endpoint that receives datagrams asynchronously and sends text or bytes to single
 * addresses or broadcast targets. Start binds the socket, starts background handler threads when a
 * handler is set, and posts the first receive. Each receive callback copies the datagram into a
 * BufferData, posts the next receive, queues the data and raises Alarm. The handler threads drain
 * the shared queue under its lock and pass each item to the IDataHandler. ThreadDataHandlerNum and
 * IRceivedDataHandler must be set before Start, which reads them once; Stop closes the socket and
 * clears serverStart, which ends the handler loops.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Threading;
using System.Text;

namespace UDPServer
{
    #region 数据接收回调--用于拓展接收到数据的处理策略
    /// <summary>
    /// 数据处理接口
    /// 用于设置端口接收到的数据的处理方式
    /// 使用接口实现继承，达到动态配置数据处理的策略方式
    /// </summary>
    public interface IDataHandler
    {
        /// <summary>
        /// Runs on a handler thread while that thread holds the queue lock, so the receive callback
        /// cannot enqueue until it returns.
        /// </summary>
        void ReceivedDataHandler(BufferData buffer);
    }
    #endregion

    public class UDPServer
    {
        #region 成员变量
        /// <summary>
        /// 发送端使用的套接字
        /// </summary>
        private Socket server = null;
        /// <summary>
        /// Set by Start to the last IPv4 address the host name resolves to; null until Start runs.
        /// </summary>
        private IPAddress localIp = null;
        /// <summary>
        /// Target of both Broadcast overloads; Start first derives the .255 address of localIp's
        /// last octet, then replaces it with the loopback address.
        /// </summary>
        private string brodcastIp = null;

        /// <summary>
        /// 服务端启动标志
        /// </summary>
        private bool serverStart = false;
        /// <summary>
        /// 用于接收数据
        /// </summary>
        private int serverPort = 20000;
        /// <summary>
        /// 用于发送数据
        /// </summary>
        private int clientPort = 20001;

        /// <summary>
        /// One receive buffer reused by every posted receive, sized to the socket's
        /// ReceiveBufferSize; the reuse holds because only one receive is outstanding at a time.
        /// </summary>
        private byte[] tempReceiveData = null;
        /// <summary>
        /// Overwritten by EndReceiveFrom with the sender of the latest datagram; starts as Any:0 so
        /// BeginReceiveFrom gets an IPv4 endpoint.
        /// </summary>
        private EndPoint tempRemotePoint = null;

        /// <summary>
        /// Hand-off between the receive callback, which enqueues, and the handler threads, which
        /// dequeue; every access locks the queue itself.
        /// </summary>
        private Queue<BufferData> receivedBuffer = null;
        private int threadDataHandlerNum = 1;//数据处理线程数量
        private Thread[] threadDataHandler = null;//用于数据处理线程
        /// <summary>
        /// When null, Start creates no handler threads and the callback queues nothing.
        /// </summary>
        private IDataHandler iRceivedDataHandler = null;
        /// <summary>
        /// 对象操作互斥
        /// </summary>
        private Mutex m_ServerMutex = null;
        #endregion

        #region 属性
        public bool ServerStart
        {
            get { return this.serverStart; }
        }
        /// <summary>
        /// 设置数据处理线程数
        /// </summary>
        public int ThreadDataHandlerNum
        {
            // Only read by Start, so a change afterwards does not alter the thread count.
            set { threadDataHandlerNum = value; }
        }
        /// <summary>
        /// 设置数据处理回调函数
        /// </summary>
        public IDataHandler IRceivedDataHandler
        {
            set { iRceivedDataHandler = value; }
        }
        /// <summary>
        /// 客户端监听端口
        /// <para>可设置，默认 20001</para>
        /// </summary>
        public int ClientPort
        {
            set
            {
                // Zero and negative values are ignored and keep the previous port, e.g. 0 leaves
                // 20001.
                if (value < 1) return;
                clientPort = value;
            }
        }
        /// <summary>
        /// 获取本机IP
        /// </summary>
        public IPAddress LocalIp
        {
            get { return localIp; }
        }
        #endregion

        #region 属性事件定义 [开发时不可能知道在什么情况下使用什么样的事件处理程序，这时把属性用事件来定义。虽然定义了事件，但如果没有用户注册该事件，事件处理程序也不会起作用，既节省了内存]
        // (属性) + 事件
        public event AlarmEventHandler Alarm;// 事件声明
        public delegate void AlarmEventHandler(object sender, EventArgs e);//委托定义形式
        #endregion

        /// <summary>
        /// Only stores the receive port and creates the queue; no socket exists until Start.
        /// </summary>
        public UDPServer(int port)
        {
            serverPort = port;
            tempRemotePoint = new IPEndPoint(IPAddress.Any, 0);
            receivedBuffer = new Queue<BufferData>();
        }

        #region 公共方法
        /// <summary>
        /// 开启服务端
        /// <para>指定端口接收端的数据</para>
        /// </summary>
        public void Start()
        {
            // Repeated calls while started do nothing.
            if (serverStart) return;
            server = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);//Udp报文方式

            //为缓冲区开辟一个大小
            tempReceiveData = new byte[server.ReceiveBufferSize];
            // Each IPv4 result overwrites ipEnd and localIp, so the last one wins; ipEnd is
            // rebuilt below anyway.
            IPAddress[] arrIp = Dns.GetHostAddresses(Dns.GetHostName());
            IPEndPoint ipEnd = null;
            foreach (IPAddress ip in arrIp)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    ipEnd = new IPEndPoint(ip, serverPort);
                    this.localIp = ip;
                }
            }

            //计算广播地址
            string strLocalIp = localIp.ToString();
            int index = strLocalIp.LastIndexOf('.');
            strLocalIp = strLocalIp.Substring(0, index + 1);
            brodcastIp = strLocalIp + "255";
            brodcastIp = "127.0.0.1";//不属于子网IP

            ipEnd = new IPEndPoint(IPAddress.Parse("127.0.0.1"), serverPort);
            server.Bind(ipEnd);
            // Set before the threads start and the first receive is posted, because both check it
            // and would otherwise exit at once.
            serverStart = true;

            // The array is always allocated, but threads are created only when a handler was set.
            threadDataHandler = new Thread[threadDataHandlerNum];
            for (int i = 0; iRceivedDataHandler != null && i < threadDataHandlerNum; i++)
            {
                threadDataHandler[i] = new Thread(HandlerReceivedData) { IsBackground = true };
                threadDataHandler[i].Start();
            }

            AsyncBeginReceive();
        }
        /// <summary>
        /// 关闭端口
        /// </summary>
        public void Stop()
        {
            try
            {
                // When Start never ran, server is null and this throws; the empty catch absorbs
                // it, so Stop then does nothing.
                server.Close();
                serverStart = false;
                server = null;
                if (m_ServerMutex != null) { m_ServerMutex.Close(); }
            }
            catch { }
        }
        /// <summary>
        /// 向指定IP地址发送消息
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="data"></param>
        public void SendToClient(IPAddress ip, string data)
        {
            if (!serverStart) return;
            try
            {
                // Broadcast permission is enabled before every send, so one path serves unicast
                // and broadcast targets.
                server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
                AsyncBeginSend(ip, data);
            }
            catch { }
        }
        /// <summary>
        /// 向指定IP地址发送消息
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="data"></param>
        public void SendToClient(string ip, string data)
        {
            // IPAddress.Parse throws on a malformed string, and nothing in this overload catches
            // it.
            SendToClient(IPAddress.Parse(ip), data);
        }
        /// <summary>
        /// 向指定地址发送消息
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="data"></param>
        public void SendToClient(string ip, int port, byte[] data)
        {
            if (!serverStart) return;
            server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
            AsyncBeginSend(ip, port, data);
        }
        /// <summary>
        /// 在局域网广播消息
        /// </summary>
        /// <param name="data"></param>
        public void Broadcast(string data)
        {
            // Goes through the string path, so UTF-16 bytes reach clientPort at brodcastIp.
            SendToClient(brodcastIp, data);
        }
        /// <summary>
        /// 在局域网广播消息:端口，待发送的数据
        /// </summary>
        /// <param name="port"></param>
        /// <param name="data"></param>
        public void Broadcast(byte[] data, int port)
        {
            SendToClient(brodcastIp, port, data);
        }
        /// <summary>
        /// 多播发送可以使消息发送到组播地址的每个端点，不仅限于本网，也不区分网段
        /// </summary>
        /// <param name="data"></param>
        public void Multicast(string data)
        {
            if (!serverStart) return;
            server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
            AsyncBeginSend(IPAddress.Broadcast, data);
        }
        /// <summary>
        /// 多播发送可以使消息发送到组播地址的每个端点，不仅限于本网，也不区分网段
        /// </summary>
        /// <param name="data"></param>
        public void Multicast(byte[] data, int port)
        {
            if (!serverStart) return;
            server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, true);
            AsyncBeginSend(IPAddress.Broadcast.ToString(), port, data);
        }
        #endregion

        #region 异步操作
        /// <summary>
        /// 异步方法：开始异步地接收数据
        /// </summary>
        private void AsyncBeginReceive()
        {
            try
            {
                if (!serverStart) return;
                // Apart from this method's own retry, only the receive callback posts the next
                // receive, keeping a single receive outstanding.
                server.BeginReceiveFrom(tempReceiveData, 0, server.ReceiveBufferSize, SocketFlags.None, ref tempRemotePoint, new AsyncCallback(AsyncReceiveCallback), this);
            }
            catch (SocketException)
            {
                // e.g. the reset an unreachable port reports for an earlier send: it fails this
                // post only, so receiving goes on with a new one.
                AsyncBeginReceive();
            }
            catch { }
        }

        /// <summary>
        /// 异步方法的回调方法
        /// </summary>
        /// <param name="iar"></param>
        private void AsyncReceiveCallback(IAsyncResult iar)
        {
            try
            {
                iar.AsyncWaitHandle.Close();//调用完Close之后，任何对WaitOne()的调用都将抛出异常。
                // After Stop, any completed datagram is dropped and no further receive is posted,
                // which ends the receive chain.
                if (!serverStart) return;


                int len = server.EndReceiveFrom(iar, ref tempRemotePoint);
                // Copies only the len received bytes, e.g. a 12-byte datagram yields a 12-byte
                // array though the shared buffer is ReceiveBufferSize long.
                byte[] buffer = new byte[len];
                Array.Copy(tempReceiveData, buffer, len);

                BufferData data = new BufferData(tempRemotePoint, buffer);
                // Posted only now: the next receive reuses tempReceiveData and tempRemotePoint.
                AsyncBeginReceive();
                // Without a handler nothing is queued, since no thread would drain it.
                if (iRceivedDataHandler != null) lock (receivedBuffer) receivedBuffer.Enqueue(data);

                // Raised on the socket's callback thread with the BufferData passed as sender.
                Alarm(data, new EventArgs());//触发事件
            }
            catch (SocketException)
            {
                // EndReceiveFrom failed (e.g. an unreachable port's reset): go on with the next datagram.
                AsyncBeginReceive();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 异步发送，向指定的端口发送信息
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="data"></param>
        private void AsyncBeginSend(IPAddress ip, string data)
        {
            try
            {
                // Encoding.Unicode is UTF-16 little-endian, so "hi" becomes 4 bytes; receivers
                // must decode the same way.
                byte[] buffer = Encoding.Unicode.GetBytes(data);
                // String payloads always go to clientPort; only the byte[] overloads choose a
                // port.
                EndPoint remotePoint = new IPEndPoint(ip, clientPort);
                server.BeginSendTo(buffer, 0, buffer.Length, SocketFlags.None, remotePoint, new AsyncCallback(AsyncSendCallback), this);
            }
            catch { }
        }
        /// <summary>
        /// 异步发送，向指定的端口发送信息
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="data"></param>
        private void AsyncBeginSend(string ip, int port, byte[] data)
        {
            try
            {
                // A malformed address or out-of-range port throws inside the try, and the send is
                // silently dropped.
                EndPoint remotePoint = new IPEndPoint(IPAddress.Parse(ip), port);
                server.BeginSendTo(data, 0, data.Length, SocketFlags.None, remotePoint, new AsyncCallback(AsyncSendCallback), this);
            }
            catch { }
        }

        /// <summary>
        /// 发送数据的完成回调
        /// </summary>
        /// <param name="iar"></param>
        private void AsyncSendCallback(IAsyncResult iar)
        {
            try
            {
                // Completes the send; errors such as a closed socket are swallowed.
                server.EndSendTo(iar);
                iar.AsyncWaitHandle.Close();//调用完Close之后，任何对WaitOne()的调用都将抛出异常。
            }
            catch { }
        }

        #endregion

        #region 处理接收的数据
        /// <summary>
        /// 处理接收数据
        /// </summary>
        private void HandlerReceivedData()
        {
            while (serverStart)
            {
                lock (receivedBuffer)
                {
                    // Leaving the lock block via continue releases the lock, and the loop retries
                    // at once without the 100 ms sleep.
                    if (receivedBuffer.Count == 0) continue;
                    BufferData buffer = receivedBuffer.Dequeue();//当前消息
                    // The handler runs inside the lock, so handlers on different threads never run
                    // concurrently.
                    if (iRceivedDataHandler != null) iRceivedDataHandler.ReceivedDataHandler(buffer);
                }
                // The wait after each handled item caps every thread at about ten items per
                // second.
                Thread.Sleep(100);
            }
        }
        #endregion
    }
}
