/*
 * Asynchronous TCP client that connects to an IPv4 address and port, sends ASCII strings and
 * passes each received chunk to subscribers. Start begins the connect. ConnectCallback marks the
 * client connected and posts the first receive. Each ReceiveCallback copies the bytes, posts the
 * next receive, then raises Alarm and calls the registered IDataHandler. Every catch clears
 * clientStart, and all but Close's own catch close the socket; each then logs through printf.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Sockets;
using BriviDex;

namespace TCPClient
{
    public class TCPClient
    {
        //服务器端口默认为 11000
        private Int32 serverPort = 11000;
        private String serverIP = "127.0.0.1";
        public delegate void AlarmEventHandler(object sender, EventArgs e);

        /// <summary>
        /// Replaced by each Start and shared by Close and AsyncBeginSend.
        /// </summary>
        Socket client = null;
        LogHelper log = new LogHelper("TCPClient");
        //接收数据的数组
        byte[] tempReceiveData = null;
        //连接状态
        bool clientStart = false;

        //响应的字符串
        private static String response = String.Empty;

        //代理
        IDataHandler iRceivedDataHandler = null;

        //定义警报响应事件
        public event AlarmEventHandler Alarm; 

        /// <summary>
        /// True only after EndConnect succeeds. It is cleared on each failure path and on a
        /// zero-byte read, and it gates SendToServer.
        /// </summary>
        public bool ClientStart
        {
            get { return clientStart; }
        }

        public IDataHandler IRceivedDataHandler
        {
            set { this.iRceivedDataHandler = value; }
            get { return iRceivedDataHandler; }
        }

        //设置端口号
        public Int32 ClientPort
        {
            set
            {
                // Values below 1 are ignored and the previous port is kept. A new port takes
                // effect only at the next Start, which builds the endpoint.
                if (value >= 1)
                    serverPort = value;
            }
        }
        
        /// <summary>
        /// The port is stored without the at-least-1 check that ClientPort applies, and nothing
        /// connects until Start runs.
        /// </summary>
        public TCPClient(String ip, Int32 port)
        {
            serverIP = ip;
            serverPort = port;
        }

        public void Start()
        {
            try
            {
                // Parse accepts only a literal address, not a host name. A malformed string throws
                // before any new socket is created.
                IPAddress ipAddress = IPAddress.Parse(serverIP);

                IPEndPoint remoteEndPoint = new IPEndPoint(ipAddress, serverPort);
                //创建socket
                client = new Socket(AddressFamily.InterNetwork,
                             SocketType.Stream, ProtocolType.Tcp);
                //分配缓冲区
                tempReceiveData = new byte[client.ReceiveBufferSize];
                //连接
                client.BeginConnect(remoteEndPoint, new AsyncCallback(ConnectCallback), client);

            }
            catch (Exception e)
            {
                // Close may be reached with a socket that never connected, or with none at all.
                // Its own catch absorbs that and logs under "Close:".
                clientStart = false;
                Close();
                printf("Start:" + e.Message);
            }
        }
        //关闭
        public void Close()
        {
            try
            {
                client.Shutdown(SocketShutdown.Both);
                client.Close();
                clientStart = false;
            }
            catch (Exception e)
            {
                clientStart = false;
                printf("Close:" + e.Message);
            }
        }
        //发送数据的接口
        public void SendToServer(String data)
        {
            // While not connected, including before ConnectCallback has run, data is dropped
            // without notice.
            if (clientStart)
            {
                AsyncBeginSend(data); //发送一系列command
            }
        }
        //connectCallback方法，被client.BeginConnect异步调用
        //socket通过AsyncResult的AsyncState得到
        private void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                // Retrieve the socket from the state object.
                Socket client = (Socket)ar.AsyncState;

                // Complete the connection.
                client.EndConnect(ar);
                // The flag is set before Receive, so a failure inside Receive, which clears it,
                // leaves the client marked disconnected.
                clientStart = true;
                Receive(client); //直接调用已经封装好的receive
                printf("Socket connected to " + client.RemoteEndPoint.ToString());

            }
            catch (Exception e)
            {
                clientStart = false;
                Close();
                printf("ConnectCallback:" + e.Message);
            }
        }
        //receive数据的call方法，该方法通过Socket.BeginReceive和call方法递归组成
        //通过client.BeginReceive参数object key得到BufferData实例
        private void Receive(Socket client)
        {
            try
            {
                BufferData bufferData = new BufferData(client, null);
                //接收完一段数据后 执行receiveCallBack方法
                client.BeginReceive(tempReceiveData, 0, client.ReceiveBufferSize, 0,
                    new AsyncCallback(ReceiveCallback), bufferData);
            }
            catch (Exception e)
            {
                clientStart = false;
                Close(); //断开连接
                printf("Receive:" + e.Message);
            }
        }
        //receiveCallBack方法，被Socket.BeginReceive异步调用
        private void ReceiveCallback(IAsyncResult ar)
        {
            int bytesRead = 0;
            #region 读取数据包
            BufferData buffer = (BufferData)ar.AsyncState;
            Socket socket = buffer.workSocket;
            try
            {
                // If EndReceive throws, bytesRead stays 0 and clientStart is already false, so
                // neither branch below runs.
                bytesRead = socket.EndReceive(ar);
            }
            catch(Exception excp)
            {
                clientStart = false;
                Close();
                printf("ReceiveCallback:" + excp.Message);
            }
            // Zero bytes means the server closed the connection; no receive is posted again and no
            // event fires, and the client is closed below so that clientStart turns false.
            if (bytesRead > 0)
            {
                // The bytes are copied out of the shared buffer because the next receive, posted
                // right after, writes into the same array. For example, 5 bytes read become a
                // 5-byte Data array.
                Byte[] tempBuffDAT = new byte[bytesRead];
                Array.Copy(tempReceiveData, tempBuffDAT, bytesRead);

                buffer.Data = tempBuffDAT;
                Receive(socket);
                // Copying the event to a local means a concurrent unsubscribe cannot make it null
                // between the check and the call. The BufferData, not this client, is passed as
                // the sender.
                AlarmEventHandler alarm = Alarm;
                if (alarm != null)
                    alarm.Invoke(buffer, new EventArgs());
                // The next receive is already posted, so a slow handler can overlap the following
                // callback.
                if (iRceivedDataHandler != null)
                    iRceivedDataHandler.ReceivedDataHandler(buffer);
            }
            else if (clientStart)
            {
                clientStart = false;
                Close();
            }
            #endregion
        }

        //向Server端发送数据
        private void AsyncBeginSend(String data)
        {
            try
            {
                // Encoding.ASCII turns each non-ASCII character into '?'.
                Byte[] byteData = Encoding.ASCII.GetBytes(data);
                client.BeginSend(byteData, 0, byteData.Length, 0, new AsyncCallback(SendCallback), client);
            }
            catch (Exception e)
            {
                clientStart = false;
                Close();
                printf("AsyncBeginSend:" + e.Message);
            }
        }

        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                // Retrieve the socket from the state object.
                Socket client = (Socket)ar.AsyncState;

                // Complete sending the data to the remote device.
                client.EndSend(ar);
            }
            catch (Exception e)
            {
                clientStart = false;
                Close();
                printf("SendCallback:" + e.Message);
            }
        }

        private void printf(String s)
        {
            Console.WriteLine(s);
            log.SaveLog(serverIP + ":" + serverPort.ToString() + s);
        }

    }
}
