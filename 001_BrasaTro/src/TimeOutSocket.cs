using System;
using System.Net;
using System.Net.Sockets;

namespace BrasaTro
{
    /// <summary>
    /// A TCP connect that gives up after a time limit (socketappbas.getserver_regdata).
    /// </summary>
    public class TimeOutSocket
    {
        /// <summary>
        /// Connects to remoteEndPoint within timeoutMSec milliseconds and returns the connected
        /// client; throws a TimeoutException when the time runs out, or the connect's own error.
        /// </summary>
        public static TcpClient Connect(IPEndPoint remoteEndPoint, int timeoutMSec)
        {
            TcpClient client = new TcpClient(remoteEndPoint.AddressFamily);
            IAsyncResult ar = client.BeginConnect(remoteEndPoint.Address, remoteEndPoint.Port, null, null);
            if (!ar.AsyncWaitHandle.WaitOne(timeoutMSec, false))
            {
                client.Close();
                throw new TimeoutException("TimeOut Exception");
            }
            try
            {
                client.EndConnect(ar);
            }
            catch
            {
                client.Close();
                throw;
            }
            return client;
        }
    }

    /// <summary>
    /// State of one asynchronous receive of P2PSock: the socket and its 4096-byte buffer.
    /// </summary>
    public class StateObject
    {
        public const int BufferSize = 4096;
        public Socket workSocket = null;
        public byte[] buffer = new byte[BufferSize];
    }
}
