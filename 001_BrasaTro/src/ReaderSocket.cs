/*
 * Keeps a TCP client connection to a server and turns the server's encrypted replies into
 * application-wide lock and registration state held in AppStart. StartSocket makes one connection
 * attempt and starts a ten-second timer that tries again whenever ConnectStatus is false. When
 * P2PSock reports a connection, the class starts receiving, raises OnReaderSocketChanged and sends
 * a REP request from getsendtosrvinfo. Building that request also stores the random hex key that
 * alaysizebs passes to Encryptclass.Decrypt for every incoming message. Each received buffer is
 * dispatched on its first three characters: RES and KUP update the lock state and registration
 * text, OFF locks the system, and HLP gets an RSP reply.
 */
using System.Data;
using System.Text;
using System.Security;
using System.Windows.Forms; 
using System.IO;
using System.Net.Sockets;

namespace BrasaTro
{
    #region ReaderSocket
    public class ReaderSocket
    {
        /// <summary>
        /// Socket自定义事件：指示Socket连接状态变化
        /// </summary>
        public event ReaderSocketChangedDelegate OnReaderSocketChanged;

        /// <summary>
        /// 客户端的Socket类
        /// </summary>
        private P2PSock ClientSocket;

        /// <summary>
        /// 连接状态变量，表示是否已与服务器连接，缺省为未连接
        /// </summary>
        private bool connectStatus = false;

        /// <summary>
        /// Socket地址变量
        /// </summary>
        private string sIp = "127.0.0.1";
        /// <summary>
        /// Socket端口变量
        /// </summary>
        private int iPort = 2008;

        /// <summary>
        /// Filled by setinfo from each RES, OFF or KUP message and then published as
        /// AppStart.srvinfo; the same instance is reused for every message.
        /// </summary>
        public socketsrvinfo srvinfo = new socketsrvinfo();
        /// <summary>
        /// Becomes true after the first tcplong_connect call made from alaysizebs, so that call
        /// passes false as its second argument and every later one passes true.
        /// </summary>
        private bool IsFirstAuthrized = false;

        /// <summary>
        /// 尝试重新连接服务器定时器
        /// </summary>
        private System.Timers.Timer timerToConnectServer = new System.Timers.Timer(10 * 1000);
        /// <summary>
        /// Hex form of the 8 random bytes drawn in getsendtosrvinfo; it is replaced on every
        /// successful connection and used as the decryption key for all replies that follow.
        /// </summary>
        private string s_random_key = "";

        public ReaderSocket()
        {
        }
        public ReaderSocket(string sserIp, int iserPort)
        {
            sIp = sserIp;
            iPort = iserPort;
        }

        /// <summary>
        /// 连接状态指示
        /// </summary>
        public bool ConnectStatus
        {
            get { return connectStatus; }
            set { connectStatus = value; }
        }

        public string Ip
        {
            get { return sIp; }
            set { sIp = value; }
        }

        public int Port
        {
            get { return iPort; }
            set { iPort = value; }
        }

        /// <summary>
        /// 连接服务器
        /// </summary>
        public void ConnectServer()
        {
            // connectStatus only becomes true later, in the OnConnected callback, so a call made
            // before that callback still builds a new P2PSock.
            if (connectStatus) return;
            // Any exception from creating the socket or connecting is swallowed; once StartSocket
            // has started the timer, its next tick tries again.
            try
            {
                // A new P2PSock is built for each attempt, and its four events are wired before
                // connecting so the connect callbacks reach this class.
                ClientSocket = new P2PSock(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                ClientSocket.OnConnectClose += new CloseDelegate(ServerSocket_OnConnectClose);
                ClientSocket.OnConnected += new ConnectDelegate(ServerSocket_OnConnected);
                ClientSocket.OnDisconnected += new DisconnectDelegate(ServerSocket_OnDisconnected);
                ClientSocket.OnReadyReceive += new ReceiveDelegate(ServerSocket_OnReadyReceive);
                // basfunc.IsHostName decides whether sIp goes through name resolution or is used
                // directly as an address.
                if (basfunc.IsHostName(sIp))
                {
                    ClientSocket.ConnectServerByHostName(sIp, iPort);
                }
                else
                {
                    ClientSocket.ConnectServer(sIp, iPort);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 断开服务器连接
        /// </summary>
        public void DisconnectServer()
        {
            // Does nothing unless connected; connectStatus is cleared by the OnConnectClose
            // callback, not here.
            if (!connectStatus) return;
            ClientSocket.CloseSocket();
        }

        /// <summary>
        /// 已经连接到服务器事件处理
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件的参数</param>
        private void ServerSocket_OnConnected(object sender, P2PSockEventArgs e)
        {
            //开始准备接收数据
            ClientSocket.ReceiveData();
            // The flag is set and listeners are notified before the REP request is sent, so a send
            // failure, which is swallowed below, still leaves the connection counted as up.
            connectStatus = true;
            ReaderSocketEventArgs esocket = new ReaderSocketEventArgs();
            esocket.EventLx = tcpclientstatus.connected;
            if (OnReaderSocketChanged != null)
                OnReaderSocketChanged(null, esocket);

            try
            {
                // Building the request also replaces s_random_key, so replies to this connection
                // are decrypted with the new key.
                ClientSocket.SendData(getsendtosrvinfo());
            }
            catch
            {
            }
        }

        /// <summary>
        /// 连接关闭事件处理
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件的参数</param>
        private void ServerSocket_OnConnectClose(object sender, P2PSockEventArgs e)
        {
            // Clearing the flag lets the retry timer reconnect; the application is then locked and
            // the outage reported through tcplong_close.
            connectStatus = false;
            ReaderSocketEventArgs esocket = new ReaderSocketEventArgs();
            esocket.EventLx = tcpclientstatus.closed;
            if (OnReaderSocketChanged != null)
                OnReaderSocketChanged(null, esocket);
            AppStart.sysIsLock = true;
            AppStart.dogsocketstatus = SysDogSocketStatus.NoDogPullout;
            AppStart.fsApp.tcplong_close("服务器连接中断");
        }

        /// <summary>
        /// 意外关闭连接处理
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="e">事件的参数</param>
        private void ServerSocket_OnDisconnected(object sender, P2PSockEventArgs e)
        {
            // Unlike OnConnectClose, this handler leaves connectStatus and OnReaderSocketChanged
            // untouched and only locks the application.
            AppStart.sysIsLock = true;
            AppStart.dogsocketstatus = SysDogSocketStatus.NoDogPullout;
            AppStart.fsApp.tcplong_close("服务器连接中断");
        }

        /// <summary>
        /// 接收数据处理
        /// </summary>
        /// <param name="sender">触发事件的对象</param>
        /// <param name="Args">事件的参数</param>
        private void ServerSocket_OnReadyReceive(object sender, P2PSockEventArgs Args)
        {
            ReaderSocketEventArgs esocket = new ReaderSocketEventArgs();
            // The buffer is taken before listeners are notified and is then handed to alaysizebs
            // for decoding.
            byte[] buf = ClientSocket.DataBuffer;
            esocket.EventLx = tcpclientstatus.dataup;
            if (OnReaderSocketChanged != null)
                OnReaderSocketChanged(null, esocket);
            alaysizebs(buf);
        }

        private void alaysizebs(byte[] bs)
        {
            string sTmp = System.Text.Encoding.ASCII.GetString(bs);

            // An empty decode ends processing; any other text is decrypted with the key sent in
            // the latest REP request.
            if (sTmp == "") return;
            sTmp = Encryptclass.Decrypt(sTmp, s_random_key);

            // RES: test status 00 or 01 unlocks in the NoDogInTest state; 02 with dog status 01
            // unlocks as registered; 02 with any other dog status locks and exits. Any other test
            // status changes only srvinfo.
            if (sTmp.Substring(0, 3) == "RES") // 检查是允许新连接还是有现成连接
            {
                srvinfo.setinfo(sTmp);
                AppStart.srvinfo = srvinfo;
                if (srvinfo.server_teststatus == "00" || srvinfo.server_teststatus == "01")
                {
                    AppStart.sysIsLock = false;
                    AppStart.dogsocketstatus = SysDogSocketStatus.NoDogInTest;
                    AppStart.fsApp.setRegInfo("未授权-最大允许房间数" + AppStart.room_max_nodog.ToString()+"户");
                }
                else if (srvinfo.server_teststatus == "02")
                {
                    if (srvinfo.server_dogstatus == "01")
                    {
                        AppStart.sysIsLock = false;
                        AppStart.dogsocketstatus = SysDogSocketStatus.HasDogOK;
                        AppStart.sysRegstatus = true;
                        AppStart.fsApp.setRegInfo("授权单位:"+srvinfo.server_dogdept);
                        // Only the first connect notification passes false; later ones pass true.
                        if (!IsFirstAuthrized)
                        {
                            AppStart.fsApp.tcplong_connect("加密狗插入!", false);
                            IsFirstAuthrized = true;
                        }
                        else
                        {
                            AppStart.fsApp.tcplong_connect("加密狗插入!", true);
                        }
                    }
                    else
                    {
                        AppStart.sysIsLock = true;
                        AppStart.dogsocketstatus = SysDogSocketStatus.NoDogPullout;
                        // The splash screen is closed before the modal message box, and
                        // Application.Exit then ends the application.
                        Splasher.Close();
                        MessageBox.Show("加密狗被拔出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        Application.Exit();
                    }
                }
            }
            else if (sTmp.Substring(0, 3) == "OFF")
            {
                // OFF locks the system without looking at any status field.
                srvinfo.setinfo(sTmp); 
                AppStart.srvinfo = srvinfo;
                AppStart.sysIsLock = true;
                AppStart.dogsocketstatus = SysDogSocketStatus.NoDogPullout;
                AppStart.fsApp.tcplong_close("加密狗拔出");
            }

            else if (sTmp.Substring(0, 3) == "KUP") //心跳
            {
                // KUP repeats the RES handling, except that test status 00 or 01 here also sends a
                // tcplong_connect notification.
                srvinfo.setinfo(sTmp); 
                AppStart.srvinfo = srvinfo;
                if (srvinfo.server_teststatus == "00" || srvinfo.server_teststatus == "01")
                {
                    AppStart.sysIsLock = false;
                    AppStart.dogsocketstatus = SysDogSocketStatus.NoDogInTest;
                    AppStart.fsApp.setRegInfo("未授权-最大允许房间数" + AppStart.room_max_nodog.ToString() + "户");
                    if (!IsFirstAuthrized)
                    {
                        AppStart.fsApp.tcplong_connect("加密狗插入!", false);
                        IsFirstAuthrized = true;
                    }
                    else
                    {
                        AppStart.fsApp.tcplong_connect("加密狗插入!", true);
                    }
                }
                else if (srvinfo.server_teststatus == "02")
                {
                    if (srvinfo.server_dogstatus == "01")
                    {
                        AppStart.sysIsLock = false;
                        AppStart.dogsocketstatus = SysDogSocketStatus.HasDogOK;
                        AppStart.sysRegstatus = true;
                        AppStart.fsApp.setRegInfo("授权单位:" + srvinfo.server_dogdept);
                        if (!IsFirstAuthrized)
                        {
                            AppStart.fsApp.tcplong_connect("加密狗插入!", false);
                            IsFirstAuthrized = true;
                        }
                        else
                        {
                            AppStart.fsApp.tcplong_connect("加密狗插入!", true);
                        }
                    }
                    else
                    {
                        AppStart.sysIsLock = true;
                        AppStart.dogsocketstatus = SysDogSocketStatus.NoDogPullout;
                        Splasher.Close();
                        MessageBox.Show("加密狗被拔出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        Application.Exit();
                    }
                }
            }
            else if (sTmp.Substring(0, 3) == "HLP")
            {
                // HLP is answered with RSP01, then the hex CRC16 of those five ASCII bytes and a
                // trailing asterisk, all encrypted with the one-argument Encrypt.
                string stmp;
                stmp = "";
                stmp += "RSP";
                stmp += "01";
                byte[] bsuserTmp1 = System.Text.Encoding.ASCII.GetBytes(stmp);
                byte[] bc = socketappbas.CRC16_C(bsuserTmp1);
                stmp += Basicfs.ToHexString(bc);
                stmp += "*";
                ClientSocket.SendData(Encryptclass.Encrypt(stmp));
            }
        }

        /// <summary>
        /// 启动连接
        /// </summary>
        public void StartSocket()
        {
            // Makes one attempt at once and leaves every later attempt to the timer.
            ConnectServer();
            timerToConnectServer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            timerToConnectServer.Start();
        }
        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopping the timer while the attempt runs keeps a slow ConnectServer from
            // overlapping the next tick; the timer is restarted whether the attempt succeeded or
            // not.
            timerToConnectServer.Stop();
            if (!connectStatus)
            {
                ConnectServer();
            }
            timerToConnectServer.Start();
        }

        /// <summary>
        /// 停止socket通信
        /// </summary>
        public void StopSocket()
        {
            // The timer is stopped first so it cannot start a new connection after the socket is
            // closed.
            if (timerToConnectServer != null)
                timerToConnectServer.Stop();
            CloseSocket();
        }

        /// <summary>
        /// 关闭socket连接
        /// </summary>
        public void CloseSocket()
        {
            if (!connectStatus) return;
            ClientSocket.CloseSocket();
        }
        private string getsendtosrvinfo()
        {
            // Builds REP, 02, the MAC address and the hex form of 8 random bytes, appends a CRC16
            // and an asterisk, and encrypts the whole string.
            byte[] b = new byte[8];
            System.Security.Cryptography.RNGCryptoServiceProvider rd = new System.Security.Cryptography.RNGCryptoServiceProvider();
            rd.GetBytes(b);
            string stmp;
            stmp = "";
            stmp += "REP";
            stmp += "02";
            stmp += socketappbas.GetNetCardMacAddress();
            s_random_key = Basicfs.ToHexString(b);
            stmp +=s_random_key;

            // The CRC covers everything before it, including the key, but not the trailing
            // asterisk.
            byte[] bsuserTmp1 = System.Text.Encoding.ASCII.GetBytes(stmp);
            byte[] bc = socketappbas.CRC16_C(bsuserTmp1);
            stmp += Basicfs.ToHexString(bc);
            stmp += "*";
            return Encryptclass.Encrypt(stmp);
        }
    }
    #endregion ReaderSocket

}
