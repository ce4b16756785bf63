/*
 * Data holder passed from the client's receive path to its subscribers: the socket a chunk came
 * from, that chunk's bytes, an endpoint slot and a creation timestamp. Each property reads and
 * writes its field directly.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace TCPClient
{
    public class BufferData   //对传输数据的数据结构
    {
        public Socket workSocket = null;
        byte[] data = null;
        EndPoint remoteEndPoint = null;
        DateTime timeFlag;

        public Socket WorkSocket
        {
            set { workSocket = value; }
            get { return workSocket; }
        }

        public byte[] Data
        {
            set { data = value; }
            get { return data; }
        }

        public EndPoint RemoteEndPoint
        {
            set { remoteEndPoint = value; }
            get { return remoteEndPoint; }
        }

        public DateTime TimeFlag
        {
            set { timeFlag = value; }
            get { return timeFlag; }
        }

        /// <summary>
        /// TimeFlag is stamped here at creation. TCPClient builds this object when it posts a
        /// receive, so the stamp is when the read was requested, not when the bytes arrived.
        /// </summary>
        public BufferData(Socket sk, byte[] data)
        {
            workSocket = sk;
            this.timeFlag = DateTime.Now;
            this.data = data;      
        }
    }
}
