/*
 * Wraps one IPv4 TCP client socket and drives it through the asynchronous Begin/End pattern. A
 * connect call starts BeginConnect, and ConnectCallBack raises OnConnected. The caller then calls
 * ReceiveData once, and ReceiveCallback keeps re-arming itself until the peer closes or an error
 * occurs. SendData and SendCallback report each finished send through OnReadySend. Every callback
 * writes into one shared sockArgs object, whose connection and session fields are filled in by the
 * caller. CloseSocket is the common exit: it raises OnConnectClose and then clears the session and
 * counter fields, so later events see the cleared values.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace BrasaTro
{

	/*---------------------------------------------------------
	 * P2P握手的物件
	 * ---------------------------------------------------------*/
	public class P2PSock
	{
        #region 变数和属性

        // System.Net.Sockets.Socket
        private AddressFamily addressFamily;
        /// <summary>
        /// The address family, socket type and protocol passed to the constructor are stored here,
        /// but each connect method builds its own IPv4 stream TCP socket instead.
        /// </summary>
        private SocketType socketType;
        private ProtocolType protocolType;
        /// <summary>
        /// This field is reassigned by every connect call, so a reference read before connecting
        /// points to a socket that is then replaced.
        /// </summary>
        public Socket Soc;

        // 事件
        private ConnectDelegate connectHandler;
        /// <summary>
        /// Each event below adds or removes handlers on one of these private multicast delegates,
        /// and the raising code checks each delegate for null before invoking it.
        /// </summary>
        private DisconnectDelegate disconnectHandler;
        private SendDelegate sendHandler;
        private ReceiveDelegate receiveHandler;
        private CloseDelegate closeHandler;
        private SockErrDelegate sockErrHandler;
        private MessageDelegate messageHandler;

        /// <summary>
        /// The accessors only combine and remove delegates, so subscribing the same handler twice
        /// makes it run twice per event.
        /// </summary>
        public event ConnectDelegate OnConnected
        {
            add
            {
                connectHandler += value;
            }
            remove
            {
                connectHandler -= value;
            }
        }
        public event DisconnectDelegate OnDisconnected
        {
            add
            {
                disconnectHandler += value;
            }
            remove
            {
                disconnectHandler -= value;
            }
        }
        public event SendDelegate OnReadySend
        {
            add
            {
                sendHandler += value;
            }
            remove
            {
                sendHandler -= value;
            }
        }
        public event ReceiveDelegate OnReadyReceive
        {
            add
            {
                receiveHandler += value;
            }
            remove
            {
                receiveHandler -= value;
            }
        }
        public event CloseDelegate OnConnectClose
        {
            add
            {
                closeHandler += value;
            }
            remove
            {
                closeHandler -= value;
            }
        }
        public event SockErrDelegate OnSocketError
        {
            add
            {
                sockErrHandler += value;
            }
            remove
            {
                sockErrHandler -= value;
            }
        }
        public event MessageDelegate OnSockMessage
        {
            add
            {
                messageHandler += value;
            }
            remove
            {
                messageHandler -= value;
            }
        }

        /// <summary>
        /// Connect, send, receive, close and error events all overwrite and pass this single
        /// instance, so a handler that keeps the reference sees later events change its fields.
        /// </summary>
        public P2PSockEventArgs sockArgs = new P2PSockEventArgs("");

        private bool databaseloginstatus = false;
        /// <summary>
        /// This flag is never read here; CloseSocket resets it to false on both its normal path and
        /// its error path.
        /// </summary>
        public bool DatabaseLoginStatus
        {
            get
            {
                return this.databaseloginstatus;
            }
            set
            {
                this.databaseloginstatus = value;
            }
        }

        //连接编号
        private long index;
        /// <summary>
        /// The caller assigns this value, and it is copied into the event arguments so handlers can
        /// tell connections apart.
        /// </summary>
        public long Index
        {
            get
            {
                return this.index;
            }
            set
            {
                this.index = value;
            }
        }
        //连接IP
        private string ip;
        //连接端口
        private int port;
        ////客户端名称
        private string no = "";
        //登录时间
        private DateTime logintime;
        //最后资料传送时间
        private DateTime lastdataarrtime;
        public StringBuilder response = new StringBuilder();
        //接受资料
        private int datalen;
        //Packet 累计
        private ulong rcounts = 0;

        /// <summary>
        /// The sent count is increased only in SendCallback, after EndSend succeeds, and
        /// CloseSocket sets it back to zero.
        /// </summary>
        private ulong scounts = 0;

        //接收缓冲区
        private byte[] ReceByte;
        //发送缓冲区
        private byte[] SendByte;
        //自订颜色种类
        private string customstyle = "0";
        //序号
        private byte[] serialno = new byte[6];
        //是否通过验证
        private bool userpassport = false;

        /// <summary>
        /// ReceiveCallback replaces this array on each read with a new one sized to the bytes
        /// received, and CloseSocket sets it to null.
        /// </summary>
        public byte[] DataBuffer
        {
            get
            {
                return this.ReceByte;
            }
            set
            {
                this.ReceByte = value;
            }
        }
        /// <summary>
        /// Both SendData overloads leave the last outgoing payload here until the next send.
        /// </summary>
        public byte[] SendBuffer
        {
            get
            {
                return this.SendByte;
            }
            set
            {
                this.SendByte = value;
            }
        }
        public string IPString
        {
            get
            {
                return this.ip + ":" + this.port.ToString();
            }
        }
        public string Ip
        {
            get
            {
                return this.ip;
            }
            set
            {
                this.ip = value;
            }
        }
        public int Port
        {
            get
            {
                return this.port;
            }
            set
            {
                this.port = value;
            }
        }
        public DateTime LoginTime
        {
            get
            {
                return logintime;
            }
            set
            {
                this.logintime = value;
            }
        }
        /// <summary>
        /// CloseSocket resets this to "", so OnDisconnected, when raised from CloseServer, carries
        /// an empty value.
        /// </summary>
        public string No
        {
            get
            {
                return this.no;
            }
            set
            {
                this.no = value;
            }
        }
        public string CustomStyle
        {
            get
            {
                return this.customstyle;
            }
            set
            {
                this.customstyle = value;
            }
        }
        public DateTime LastDataArrTime
        {
            get
            {
                return this.lastdataarrtime;
            }
            set
            {
                this.lastdataarrtime = value;
            }
        }
        public int DataLen
        {
            get
            {
                return this.datalen;
            }
            set
            {
                this.datalen = value;
            }
        }

        public ulong rCounts
        {
            get
            {
                return rcounts;
            }
            set
            {
                this.rcounts = value;
            }
        }
        /// <summary>
        /// Like rCounts, this counter is never reset except by CloseSocket.
        /// </summary>
        public ulong sCounts
        {
            get
            {
                return scounts;
            }
            set
            {
                this.scounts = value;
            }
        }

        // 序号
        public byte[] SerialNo
        {
            // The field starts as a six-byte array, but CloseSocket sets it to null, so code
            // reading it after a close must allow for null.
            get
            {
                return serialno;
            }
            set
            {
                serialno = value;
            }
        }
        // 是否通过验证
        public bool UserPassport
        {
            // Only CloseSocket writes this field in the code here, and it always clears it to
            // false.
            get
            {
                return userpassport;
            }
            set
            {
                userpassport = value;
            }
        }
        
        // 用户名
        private string sname = "";
        public string sName
        {
            get
            {
                return sname;
            }
            set
            {
                this.sname = value;
            }
        }

        // 组合编码
        private string setNo = "";
        /// <summary>
        /// CloseSocket resets this to "" together with the other session fields.
        /// </summary>
        public string SetNo
        {
            get
            {
                return setNo;
            }
            set
            {
                this.setNo = value;
            }
        }

        // 是否已经授权
        private bool isAuthorized = false;
        /// <summary>
        /// CloseSocket resets this to false on both of its paths.
        /// </summary>
        public bool IsAuthorized
        {
            get
            {
                return isAuthorized;
            }
            set
            {
                this.isAuthorized = value;
            }
        }

        #endregion

        #region 初始化-接受传入的参数
        /// <summary>
        /// The socket built here is replaced by the one each connect method creates, so the
        /// constructor mainly stores the given parameters.
        /// </summary>
        public P2PSock(AddressFamily addressFamily, SocketType socketType, ProtocolType protocolType)
        {
            Soc = new Socket(addressFamily, socketType, protocolType);
            this.addressFamily = addressFamily;
            this.socketType = socketType;
            this.protocolType = protocolType;
        }
        #endregion


        /// <summary>
        /// 连接到服务器
        /// </summary>
        /// <param name="ipaddress"></param>
        /// <param name="port"></param>
        public void ConnectServer(string ipaddress, int port)
        {
            // A bad address string, or an out-of-range port, makes IPAddress.Parse or the
            // IPEndPoint constructor throw. The error arrives as an OnSockMessage text, and no
            // connect event is raised.
            try
            {
                // Create the endpoint we are going to connect to
                IPEndPoint ep = new IPEndPoint(IPAddress.Parse(ipaddress), port);

                // Create a socket handle
                Soc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // Connect the socket to the server
                Soc.BeginConnect(ep, new AsyncCallback(ConnectCallBack), Soc);
            }
            catch (Exception e)
            {
                RaiseMessageEvent("连接服务器错误:" + e.ToString());
            }
        }


        /// <summary>
        /// 连接到服务器 指静绑定本地RC130终端的IP地址和端口号
        /// </summary>
        /// <param name="localipaddress"></param>
        /// <param name="localport"></param>
        /// <param name="ipaddress"></param>
        /// <param name="port"></param>
        public void ConnectServer(string localipaddress, int localport, string ipaddress, int port)
        {
            // The local and remote endpoints are both parsed before the socket is created, so a
            // parse failure in either leaves the existing Soc untouched.
            try
            {
                // Create the endpoint we are going to connect to
                IPEndPoint ep = new IPEndPoint(IPAddress.Parse(ipaddress), port);

                // Create a socket handle
                Soc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                //绑定本地RC130终端的IP地址和端口号
                IPEndPoint bindepEp = new IPEndPoint(IPAddress.Parse(localipaddress), localport);
                // Bind must happen before BeginConnect. Binding a fixed local port fails if that
                // port is still in use, and the failure is reported through OnSockMessage.
                Soc.Bind(bindepEp);


                // Connect the socket to the server
                Soc.BeginConnect(ep, new AsyncCallback(ConnectCallBack), Soc);
            }
            catch (Exception e)
            {
                RaiseMessageEvent("连接服务器错误:" + e.ToString());
            }
        }


        /// <summary>
        /// 通过域名方式连接服务器
        /// </summary>
        /// <param name="ipaddress"></param>
        /// <param name="port"></param>
        public void ConnectServerByHostName(string ipaddress, int port)
        {
            // Dns.GetHostEntry blocks the calling thread until name resolution finishes, unlike
            // the connect itself, which is asynchronous.
            try
            {
                // Create the endpoint we are going to connect to
                IPAddress[] addrs = Dns.GetHostEntry(ipaddress).AddressList;
                // Only the first IPv4 address in the list is used. If the name resolves only to
                // IPv6 addresses, Find returns null.
                IPAddress addr = Array.Find(addrs, a => a.AddressFamily == AddressFamily.InterNetwork);
                // A null address makes this constructor throw, and the exception is reported
                // through OnSockMessage.
                IPEndPoint ep = new IPEndPoint(addr, port);

                // Create a socket handle
                Soc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                // Connect the socket to the server
                Soc.BeginConnect(ep, new AsyncCallback(ConnectCallBack), Soc);
            }
            catch (Exception e)
            {
                RaiseMessageEvent("连接服务器错误:" + e.ToString());
            }
        }

        /// <summary>
        /// 连接请求的回呼
        /// </summary>
        /// <param name="ar"></param>
        private void ConnectCallBack(IAsyncResult ar)
        {
            // The callback runs on a thread-pool thread, so the events raised here do not run on
            // the thread that called ConnectServer.
            try
            {
                // Retrieve our SocketHandle object:
                Socket sock = (Socket)ar.AsyncState;

                // End the connection request:
                sock.EndConnect(ar);

                // See if we are connected:
                if (sock.Connected)
                {
                   
                    // Ip, Port, No and the other values come from the properties that the caller
                    // assigned. The connect methods never copy their own ipaddress and port
                    // parameters into them.
                    sockArgs.SockMsg = "连接到服务器...";
                    sockArgs.Ip = Ip;
                    sockArgs.Port = Port;
                    sockArgs.No = No;
                    sockArgs.Index = Index;
                    sockArgs.SerialNo = SerialNo;
                   
                   
                    if (connectHandler != null)
                    {
                        connectHandler(this, sockArgs);
                    }
                }
                else
                {
                    // EndConnect throws when the connection fails, so this branch runs only if it
                    // returns without error while Connected is false.
                    if (disconnectHandler != null)
                    {
                        disconnectHandler(this, sockArgs);
                    }
                }
            }
            catch (Exception e)
            {
                RaiseMessageEvent("连接服务器错误:" + e.ToString());
                // A failed connect reports through OnSockMessage and not through OnDisconnected.
                // CloseSocket then closes the socket and resets the session state without raising
                // OnConnectClose.
                CloseSocket();
            }
        }



        /// <summary>
        /// 关闭服务器
        /// </summary> 
        public void CloseServer()
        {
            // CloseSocket resets the session first. That order means OnConnectClose sees the old
            // No and SerialNo, while OnDisconnected, raised below, gets "" and null.
            try
            {
                CloseSocket();

                // These writes replace the close message that CloseSocket just put in the shared
                // sockArgs.
                sockArgs.SockMsg = "关闭服务器";
                sockArgs.Ip = Ip;
                sockArgs.Port = Port;
                sockArgs.No = No;
                sockArgs.Index = Index;
                sockArgs.SerialNo = SerialNo;
                if (disconnectHandler != null)
                {
                    disconnectHandler(this, sockArgs);
                }
            }
            catch (Exception we)
            {
                RaiseMessageEvent(we.ToString());
                CloseSocket();
            }
        }



        #region 发送资料
        /// <summary>
        /// 发送资料
        /// </summary>
        /// <param name="data"></param>
        public void SendData(string data)
        {
            // Receiving is not started here, and the send is independent of any pending receive.
            try
            {
                // Encoding.Default depends on the platform: on .NET Framework it is the system
                // ANSI code page, and on .NET Core and later it is UTF-8. The byte count therefore
                // depends on both the text and the runtime.
                byte[] bs = Encoding.Default.GetBytes(data);
                this.SendByte = bs;

                this.SendBuffer = new byte[bs.Length];
                this.SendBuffer = bs;

                // Send the data to the connected server
                Soc.BeginSend(bs, 0, bs.Length, SocketFlags.None, new AsyncCallback(SendCallback), Soc);
            }
            catch
            {
                CloseSocket();
            }

        }

        /// <summary>
        /// 发送资料
        /// </summary>
        /// <param name="data"></param>
        public void SendData(byte[] data)
        {
            // When data is null, reading data.Length throws. Like any BeginSend failure, that
            // closes the socket through CloseSocket without raising OnSockMessage.
            try
            {
                this.SendByte = data;

                this.SendBuffer = new byte[data.Length];
                this.SendBuffer = data;

                // Send the data to the connected server
                Soc.BeginSend(data, 0, data.Length, SocketFlags.None, new AsyncCallback(SendCallback), Soc);
            }
            catch
            {
                CloseSocket();
            }

        }

        /// <summary>
        /// A failure in EndSend closes the whole connection, so one failed send ends the session.
        /// </summary>
        private void SendCallback(IAsyncResult ar)
        {
            try
            {
                // Retrieve the SocketHandle object stored in our callback's AsyncState.
                Socket sock = (Socket)ar.AsyncState;
                int bytesSent = sock.EndSend(ar);
                // This counts completed BeginSend operations, not bytes sent.
                scounts++;

                if (sendHandler != null)
                {
                    sockArgs.Ip = Ip;
                    sockArgs.Port = Port;
                    sockArgs.No = No;
                    sockArgs.Index = Index;
                    sockArgs.LoginTime = LoginTime;
                    sockArgs.LastATime = LastDataArrTime;
                    // PacketTotal and gCount both carry the receive count, while sCount carries
                    // the send count.
                    sockArgs.PacketTotal = rCounts;
                    sockArgs.DataLen = DataLen;
                    sockArgs.SerialNo = SerialNo;
                    sockArgs.sCount = scounts;
                    sockArgs.gCount = rcounts;
                    sendHandler(this, sockArgs);
                }
            }
            catch
            {
                CloseSocket();
            }
        }

        #endregion

        #region 接受资料
        /// <summary>
        /// 接受资料
        /// </summary>
        public void ReceiveData()
        {
            // This must be called once, after OnConnected. ReceiveCallback re-arms the receive
            // from then on, so a second call would leave two reads pending at the same time.
            try
            {
                // Create an instance of our internal StateObject class, to
                // save our socket handle and whatever data we recieve to.
                StateObject myState = new StateObject();

                // Save our socket in our StateObject.
                myState.workSocket = Soc;

                // Start an asyncronous receive on the socket, passing it our
                // internal class StateObject that has a standard byte()
                // buffer ReadOnly In it, to recieve our data...
                Soc.BeginReceive(myState.buffer, 0, StateObject.BufferSize, SocketFlags.None, new AsyncCallback(ReceiveCallback), myState);
            }
            catch
            {
                CloseSocket();
            }
        }

        /// <summary>
        /// TCP does not keep message boundaries, so one callback may hold part of an application
        /// message or several messages. rCounts therefore counts reads, not messages.
        /// </summary>
        private void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                // Retrieve our StateObject.
                StateObject myState = (StateObject)ar.AsyncState;

                // Retreive our Socket, so we can call functions on it...
                Socket mySocket = myState.workSocket;

                // Find out how many bytes we recieved...
                int bytesRead = mySocket.EndReceive(ar);

                // A zero-byte read means the peer has shut down its sending side, and the else
                // branch closes the socket.
                if (bytesRead > 0)
                {
                    //取得接收到的资料长度
                    this.datalen = bytesRead;

                    //最后资料更新时间
                    lastdataarrtime = System.DateTime.Now;
                    //接收缓冲
                    this.ReceByte = new byte[bytesRead];
                    // The bytes are copied out because myState.buffer is reused by the next
                    // BeginReceive. Only the first bytesRead bytes are valid; the rest of the
                    // buffer holds old data.
                    for (int i = 0; i < bytesRead; i++)
                        this.ReceByte[i] = myState.buffer[i];

 


                    //统计接收数量
                    rcounts++;
                    //触发事件
                    sockArgs.SockMsg = mySocket.RemoteEndPoint.ToString() + "接收到新信息";
                    // Each of these comes from a property; DataLen and LastATime were set just
                    // above for this read.
                    sockArgs.Ip = Ip;
                    sockArgs.Port = Port;
                    sockArgs.No = No;
                    sockArgs.Index = Index;
                    sockArgs.LoginTime = LoginTime;
                    sockArgs.LastATime = LastDataArrTime;
                    sockArgs.PacketTotal = rCounts;
                    sockArgs.DataLen = DataLen;
                    sockArgs.SerialNo = SerialNo;
                    sockArgs.sCount = scounts;
                    sockArgs.gCount = rcounts;
                    // The next BeginReceive is issued only after the handlers return. DataBuffer
                    // therefore stays stable while they run, and a slow handler delays the next
                    // read.
                    if (receiveHandler != null)
                    {
                        receiveHandler(this, sockArgs);
                    }

                    // We are receiving more data, call BeginReceive once more
                    // and wait for our callback!
                    mySocket.BeginReceive(myState.buffer, 0, StateObject.BufferSize, SocketFlags.None, new AsyncCallback(ReceiveCallback), myState);
                }
                else
                {
                    //关闭Socket
                    CloseSocket();
                }
            }
            catch
            {
                // Any exception, including one thrown by a receive handler, ends the receive loop
                // and closes the connection.
                CloseSocket();
            }
        }
        #endregion

        #region 关闭Socket连接
        /// <summary>
        /// CloseSocket is called from every failure path in the class and from CloseServer, so it
        /// can run more than once for the same socket. Both of its paths reset the same session
        /// fields.
        /// </summary>
        public void CloseSocket()
        {
            try
            {
                // These locals hide the ip and port fields within this method, so the assignments
                // below do not change IPString.
                string ip = "";
                int port = 0;
                // Both reads dereference Soc.RemoteEndPoint before the null check below, so a null
                // or never-connected socket throws here and jumps straight to the catch, which
                // closes it. In that case no shutdown runs and OnConnectClose is not raised. The
                // locals ip and port are never read afterwards; the event arguments take the Ip
                // and Port properties instead.
                ip = IPAddress.Parse(((IPEndPoint)Soc.RemoteEndPoint).Address.ToString()).ToString();
                port = ((IPEndPoint)Soc.RemoteEndPoint).Port;

                // Once the endpoint reads above have succeeded, Soc is already known to be
                // non-null.
                if (Soc != null)
                {
                    // Shutdown runs only while Connected is true; Close runs in every case.
                    if (Soc.Connected)
                    {
                        Soc.Shutdown(SocketShutdown.Both);
                    }
                    Soc.Close();
                }

                // The event is raised before the reset below, so handlers can still read the
                // session's No, SerialNo and counters.
                if (closeHandler != null)
                {
                    sockArgs.SockMsg = "连接已经关闭...";
                    sockArgs.Ip = Ip;
                    sockArgs.Port = Port;
                    sockArgs.No = No;
                    sockArgs.Index = Index;
                    sockArgs.SerialNo = SerialNo;
                    closeHandler(this, sockArgs);
                }

              
                // Index, Ip, Port, LoginTime, LastDataArrTime and CustomStyle are not reset, so
                // they carry over to a reconnect until the caller changes them.
                this.No = "";
                this.sName = "";
                this.DataBuffer = null;
                this.DataLen = 0;
                this.rCounts = 0;
                this.sCounts = 0;
                this.SerialNo = null;
                this.UserPassport = false;
                this.SetNo = "";
                this.DatabaseLoginStatus = false;
                this.IsAuthorized = false;
            }
            catch
            {
                // The inner try absorbs errors from Close, so the resets below always run,
                // including when a close handler has thrown.
                try { if (Soc != null) Soc.Close(); } catch { }
                this.No = "";
                this.DataBuffer = null;
                this.DataLen = 0;
                this.rCounts = 0;
                this.sCounts = 0;
                this.SerialNo = null;
                this.UserPassport = false;
                this.sName = "";
                this.SetNo = "";
                this.DatabaseLoginStatus = false;
                this.IsAuthorized = false;
            }
        }
        #endregion


        #region 事件处理

        /// <summary>
        /// It fills the shared sockArgs with a fixed message and the connection fields, then raises
        /// OnSocketError.
        /// </summary>
        private void RaiseSockErrEvent(string errMsg)
        {
            sockArgs.SockMsg = "Socket异常";
            sockArgs.Ip = Ip;
            sockArgs.Port = Port;
            sockArgs.No = No;
            sockArgs.Index = Index;
            sockArgs.SerialNo = SerialNo;

            if (sockErrHandler != null)
            {
                sockErrHandler(this, sockArgs);
            }
        }

        /// <summary>
        /// The message event gets its own new argument object, so its text does not overwrite the
        /// shared sockArgs. It carries Msg, Ip, Port, No and Index.
        /// </summary>
        private void RaiseMessageEvent(string Msg)
        {
            P2PSockEventArgs e = new P2PSockEventArgs("");
            e.SockMsg = Msg;
            e.Ip = Ip;
            e.Port = Port;
            e.No = No;
            e.Index = Index;
            sockArgs.SerialNo = SerialNo;
            if (messageHandler != null)
            {
                messageHandler(this,e );
            }
        }

        #endregion
	};
}
