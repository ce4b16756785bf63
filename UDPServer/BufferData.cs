/*
 * Holds one received datagram: payload bytes, sender endpoint and local time stamp, all set once
 * by the constructor and exposed read-only.
 */
using System;
using System.Net;

namespace UDPServer
{
    public class BufferData
    {
        private byte[] data;

        public byte[] Data
        {
            get
            {
                return this.data;
            }
        }

        private EndPoint remoteEndPoint;

        public EndPoint RemoteEndPoint
        {
            get
            {
                return this.remoteEndPoint;
            }
        }

        private DateTime timeFlag;

        public DateTime TimeFlag
        {
            get
            {
                return this.timeFlag;
            }
        }

        public BufferData(EndPoint ip, byte[] data)
        {
            this.remoteEndPoint = ip;
            // Taken at construction, when the receive callback wraps the datagram, not when a
            // handler later dequeues it.
            this.timeFlag = DateTime.Now;
            this.data = data;
        }
    }
}
