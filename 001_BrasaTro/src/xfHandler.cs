using System;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 授权检查进程: reads the licence record of the database (dbsqbas.getsqinfo) when started and
    /// then every few minutes, keeps it in AppStart.srvinfo and raises onxfHandlerMsg with MsgType 1
    /// when the record holds a valid licence, 0 when it does not (the unlicensed mode). It runs on
    /// the UI thread's timer, so it shares AppStart.DataResp and the handler's controls safely.
    /// </summary>
    public class xfHandler
    {
        private const int CheckMinutes = 5;
        private Timer timer = null;

        public event xfHandlerMsgDelegate onxfHandlerMsg;

        public xfHandler()
        {
        }

        public void start()
        {
            if (timer != null) return;
            timer = new Timer();
            // The first check follows at once; the later ones every CheckMinutes.
            timer.Interval = 100;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        public void stop()
        {
            if (timer == null) return;
            timer.Stop();
            timer.Dispose();
            timer = null;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            timer.Stop();
            timer.Interval = CheckMinutes * 60 * 1000;
            check();
            if (timer != null) timer.Start();
        }

        private void check()
        {
            socketsrvinfo info = new socketsrvinfo();
            string server_time = "";
            try
            {
                dbsqbas.getsqinfo(AppStart.DataResp, ref info, ref server_time);
            }
            catch
            {
                // An unreadable record counts as no licence.
                info.server_dogstatus = "00";
                info.server_teststatus = "00";
            }
            AppStart.srvinfo = info;
            xfhandler_eventargs args = new xfhandler_eventargs();
            args.MsgType = (info.server_teststatus == "02" && info.server_dogstatus == "01") ? 1 : 0;
            if (onxfHandlerMsg != null) onxfHandlerMsg(this, args);
        }
    }

    /// <summary>
    /// Result of one licence check: MsgType 0 no licence, 1 licensed.
    /// </summary>
    public class xfhandler_eventargs : EventArgs
    {
        private int msgtype = 0;

        public xfhandler_eventargs()
        {
        }

        public int MsgType
        {
            get { return msgtype; }
            set { msgtype = value; }
        }
    }
}
