/*
 * Polls a hardware key on a timer, raises an event when the key is lost or comes back, and holds
 * server licence data parsed from a fixed-layout string. Start runs a thread that only creates a
 * System.Timers.Timer. Each tick stops the timer, runs checkrock and restarts it, so checks never
 * overlap. checkrock compares the result of et299.check_key with key_status and
 * AppStart.sysRegstatus, and it raises OnRockCheckChanged only when the state changes.
 * socketsrvinfo splits a status string into fields by character offset, and getinfo prints them
 * back one per line.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Data.SqlClient;

namespace BrasaTro
{
    public delegate void RockCheckChanged(object sender, RockCheckEventArgs e);


    /// <summary>
    /// 加密锁监控类
    /// </summary>
    public class RockeyMonitor
    {
        /// <summary>
        /// Interval between checks in seconds; it is multiplied by 1000 for the timer, so the
        /// default of 20 gives 20000 ms.
        /// </summary>
        private int timeseconds = 20;//连续验证时间
        System.Timers.Timer timer = null;//计时器 
        System.Threading.Thread thMain = null;//处理线程
        /// <summary>
        /// Filled in through the ref parameter of et299.check_key on each check; the about form
        /// reads its fields directly, and after a recovery its s_write_depart feeds
        /// AppStart.setRegInfo.
        /// </summary>
        public usbdogclass dogclass = new usbdogclass();
        /// <summary>
        /// Starts true, so a first successful check raises nothing; only a failure followed by a
        /// success produces a MsgType 1 event.
        /// </summary>
        public bool key_status = true;//当前状态

        public event RockCheckChanged OnRockCheckChanged;

        public RockeyMonitor(int nSeconds)
        {
            timeseconds = nSeconds;
        }

        public RockeyMonitor()
        {
        }

        /// <summary>
        /// Changing the value while running updates the live timer at once; before Start there is
        /// no timer, so the value is simply used when StartProc creates one.
        /// </summary>
        public int timeSeconds
        {
            get { return timeseconds; }
            set 
            {
                timeseconds = value;
                if (timer != null) timer.Interval = timeseconds * 1000;
            }
        }

        /// <summary>
        /// The thread ends as soon as StartProc returns, while the timer it created keeps firing on
        /// thread pool threads.
        /// </summary>
        public void Start()
        {
            thMain = new Thread(new ThreadStart(StartProc));
            thMain.Start();
        }

        public void Stop()
        {
            // Any exception here is swallowed, such as one from calling Stop before Start while
            // thMain and timer are still null.
            try
            {
                thMain.Abort();
                timer.Stop();
                timer.Dispose();
            }
            catch
            { }
        }

        /// <summary>
        /// 启动验证计时器
        /// </summary>
        private void StartProc()
        {
            // No check runs at start; the first one comes a full interval after Start.
            timer = new System.Timers.Timer(timeseconds * 1000);
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            timer.Start();
        }

        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Stopping first keeps the timer from firing again while checkrock runs, which can
            // take over five seconds because of waittime; restarting afterwards begins a fresh
            // interval.
            timer.Stop();
            checkrock();
            timer.Start();
        }

        /// <summary>
        /// 验证加密锁
        /// </summary>
        private void checkrock()
        {
            RockCheckEventArgs ex;
            // The event is raised only while AppStart.sysRegstatus is still true, and this branch
            // clears it, so a key that stays missing across many ticks reports MsgType 0 just
            // once.
            if (!et299.check_key( ref dogclass))
            {
                key_status = false;
                if (AppStart.sysRegstatus)
                {
                    AppStart.sysRegstatus = false;
                    ex = new RockCheckEventArgs();
                    ex.MsgType = 0;
                    if (OnRockCheckChanged != null) OnRockCheckChanged(this, ex);
                    // Because the timer is stopped during checkrock, the next check comes no
                    // sooner than this pause plus one interval.
                    waittime(5000);
                }
            }
            else
            {
                // Acts only on the first good check after a failure: it restores both flags,
                // passes the department text to AppStart.setRegInfo and raises MsgType 1.
                if (!key_status)
                {
                    key_status = true;
                    AppStart.sysRegstatus = true;
                    AppStart.setRegInfo(Basicfs.getstringbypos(dogclass.s_write_depart, 0));
                    ex = new RockCheckEventArgs();
                    ex.MsgType = 1;
                    if (OnRockCheckChanged != null) OnRockCheckChanged(this, ex);
                    waittime(5000);
                }
            }
        }

        //条件隔离
        private void waittime(int iseconds)
        {
            // The argument is in milliseconds: 5000 loops until more than 5000 ms have passed,
            // pumping the message queue with Application.DoEvents and sleeping 10 ms between
            // passes.
            DateTime t21 = System.DateTime.Now;
            while (true)
            {
                Application.DoEvents();
                if ((DateTime.Now - t21).TotalMilliseconds > iseconds)
                {
                    return;
                }
                System.Threading.Thread.Sleep(10);
            }
            
        }
    }

    //返回事件
    public class RockCheckEventArgs : EventArgs
    {
        private string msg = "";
        public int msgtype = 0;//消息类型：0--失败；1--成功
        public RockCheckEventArgs(string message)
        { this.msg = message; }

        public RockCheckEventArgs()
        { }

        /// <summary>
        /// checkrock never sets this, so listeners get an empty string unless the message
        /// constructor was used.
        /// </summary>
        public string sMsg { 
            get { return msg; }
            set { msg = value; }
        }

        public int MsgType
        {
            get { return msgtype; }
            set { msgtype = value; }
        }
    }

    public class socketsrvinfo
    {
        public string server_starttime = "";//启动时间
        public string server_clientmaxnum = "";//最大连接数
        public string server_clientcurrentnum="";//当前连接数
        public string server_teststatus = "00";//系统是否测试，00：正常，11：测试
        public string server_dogstatus = "00";//系统是否已授权，00：正常
        public string server_testleftdays = "31";//剩余天数
        public string server_authdate = "";//授权日期
        public string server_outrangedate = "00000000";//超出日期
        public string server_dogid = "";//加密狗
        public string server_dogdept = "";
        public string server_otherinfo = "0000000000000000";
        public srv_dog_info srv_info = new srv_dog_info();

        public socketsrvinfo() { }

        /// <summary>
        /// Fields are read at fixed offsets, and the first three characters are skipped. A string
        /// of 84 characters or fewer is the short form: it has no key status, extra info or
        /// department, so server_dogstatus is forced to "00" and characters 23 to 24 are ignored.
        /// </summary>
        public void setinfo(string sinfo)
        {
            // Input that is null or too short throws inside the try and is ignored; fields
            // assigned before the failing Substring keep their new values and the rest keep their
            // old ones.
            try
            {
                if (sinfo.Length <= 84)
                {
                    server_dogstatus = "00";
                    server_starttime = sinfo.Substring(3, 14);
                    server_clientmaxnum = sinfo.Substring(17, 2);
                    server_clientcurrentnum = sinfo.Substring(19, 2);
                    server_teststatus = sinfo.Substring(21, 2);
                    server_testleftdays = sinfo.Substring(25, 2);
                    server_authdate = sinfo.Substring(27, 8);
                    server_outrangedate = sinfo.Substring(35, 8);
                    server_dogid = sinfo.Substring(43, 20);
                }
                else
                {
                    server_starttime = sinfo.Substring(3, 14);
                    server_clientmaxnum = sinfo.Substring(17, 2);
                    server_clientcurrentnum = sinfo.Substring(19, 2);
                    server_teststatus = sinfo.Substring(21, 2);
                    server_dogstatus = sinfo.Substring(23, 2);
                    server_testleftdays = sinfo.Substring(25, 2);
                    server_authdate = sinfo.Substring(27, 8);
                    server_outrangedate = sinfo.Substring(35, 8);
                    server_dogid = sinfo.Substring(43, 20);
                    server_otherinfo = sinfo.Substring(63, 16);
                    // The department starts at 79 and leaves off the last five characters: a
                    // 100-character string gives characters 79 to 94. Basicfs.GetBytes turns them
                    // into bytes, which are then read as UTF-16.
                    server_dogdept = sinfo.Substring(79, sinfo.Length - 84);
                    byte[] srcbytes = Basicfs.GetBytes(server_dogdept);
                    server_dogdept = System.Text.Encoding.Unicode.GetString(srcbytes);
                    // The 16-character extra info is handed to srv_info, whose limits the about
                    // form displays.
                    srv_info.init_srv_dog_info(server_otherinfo);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Builds one name:value line per field, each ending in CRLF.
        /// </summary>
        public string getinfo()
        {
            string strResult = "";
            strResult += string.Format("server_starttime:{0}\r\n", server_starttime);
            strResult += string.Format("server_clientmaxnum:{0}\r\n", server_clientmaxnum);
            strResult += string.Format("server_clientcurrentnum:{0}\r\n", server_clientcurrentnum);
            strResult += string.Format("server_teststatus:{0}\r\n", server_teststatus);
            strResult += string.Format("server_dogstatus:{0}\r\n", server_dogstatus);
            strResult += string.Format("server_testleftdays:{0}\r\n", server_testleftdays);
            strResult += string.Format("server_authdate:{0}\r\n", server_authdate);
            strResult += string.Format("server_dogid:{0}\r\n", server_dogid);
            strResult += string.Format("server_otherinfo:{0}\r\n", server_otherinfo);
            strResult += string.Format("server_dogdept:{0}\r\n", server_dogdept);
            return strResult;
        }
    }

    public class rec_zwlx
    {
        public string zwlx_id = "";
        public string zwlx_name = "";

        public rec_zwlx()
        { }
    }
}
