/*
 * Event data that carries a received text message and a tcpclientstatus value. It starts with an
 * empty message and the closed status until the sender sets them.
 */
using System;

namespace BrasaTro
{
    /// <summary>
    /// TCPIP收到的字符
    /// </summary>
    public class ReaderSocketEventArgs : System.EventArgs 
    { 
        private string msg="";
        public string  sMsg
        {
            get {return msg ;}
            set{msg=value;}
        }
        private tcpclientstatus eventlx=tcpclientstatus.closed;
        public tcpclientstatus  EventLx
        {
            get { return eventlx ; }
            set { eventlx = value; }
        }
    }
}
