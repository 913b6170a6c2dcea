/*
 * Event data for one socket connection: remote endpoint, a message, counters, timestamps and a
 * six-byte serial buffer. Each property is a plain get/set over its backing field with no checks,
 * so a consumer can overwrite any value. getkey joins the endpoint into a single string.
 */
using System;

namespace BrasaTro
{
    public class P2PSockEventArgs : EventArgs
    {
        private string msg;
        private double bytesend;
        private string ip;
        private Int32 port;

        private Int64 index;

        private DateTime lastAtime;
        private DateTime logintime;
        private UInt64 packetTotal;
        private Int32 dataLen;      //数据长度
        private string no;

        public DateTime LastATime
        {
            get { return lastAtime; }
            set { lastAtime = value; }
        }
        public DateTime LoginTime
        {
            get { return logintime; }
            set { logintime = value; }
        }
        public UInt64 PacketTotal
        {
            get { return packetTotal; }
            set { packetTotal = value; }
        }
   
        public Int32 DataLen
        {
            get { return dataLen; }
            set { dataLen = value; }
        }

        /// <summary>
        /// Starts as a zeroed six-byte array, but the SerialNo setter swaps in whatever array it is
        /// given, so that length is not enforced.
        /// </summary>
        private byte[] serialno = new byte[6];   //设备ID

        /// <summary>
        /// sCount and gCount are public fields starting at zero, changed directly rather than
        /// through properties.
        /// </summary>
        public UInt64 sCount = 0;
        public UInt64 gCount = 0;

        /// <summary>
        /// Only the message is set here; other strings stay null, numbers zero and the DateTime
        /// fields DateTime.MinValue.
        /// </summary>
        public P2PSockEventArgs(string msg)
        {
            this.msg = msg;
        }
        public P2PSockEventArgs()
        {

        }

        public string Ip
        {
            get
            {
                return ip;
            }
            set
            {
                ip = value;
            }
        }

        public Int32 Port
        {
            get
            {
                return port;
            }
            set
            {
                port = value;
            }
        }

        public string SockMsg
        {
            get
            {
                return msg;
            }
            set
            {
                msg = value;
            }
        }

        public double ByteSend
        {
            get
            {
                return bytesend;
            }
            set
            {
                bytesend = value;
            }
        }

        public Int64 Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }

        public string No
        {
            get
            {
                return no;
            }
            set
            {
                no = value;
            }
        }

        public byte[] SerialNo
        {
            get
            {
                return serialno;
            }
            set
            {
                serialno = value;
            }
        }
        /// <summary>
        /// Builds "ip,port", e.g. Ip "host" with Port 80 gives "host,80"; a null Ip yields ",80".
        /// </summary>
        public string getkey()
        {

            return ip+","+port;
        }
    }
}
