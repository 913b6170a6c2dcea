using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 事务提醒进程 (due-date reminder engine), started once after the first login
    /// (frmMain.start_swtx). It writes the SYSSERVERLOGS reminder rows (CORP_ID '000001') that the
    /// four reminder screens list and keeps the today/week/month counters the welcome page shows:
    ///   LOG_CID 80 ysdqtx   应收费用到期  unpaid receivables (wg_feerecs) by their due date;
    ///   LOG_CID 83 sfdqtx   费用到期提醒  periodic room fees (wg_feermmx) by the paid-up-to date;
    ///   LOG_CID 81 khhtdqtx 客户合同到期  customer contracts (wg_userinit.fee_jsdate);
    ///   LOG_CID 82 cwhtdqtx 车位合同到期  parking contracts (t_carport.time_end).
    /// A row is kept for each item whose due date is at most the kind's day limit ahead (sysconfig
    /// sysswtxysdq/sysswtxsfdq/sysswtxkhhtdq/sysswtxcwhtdq, set in frmswtxsz) or already past;
    /// LOG_KEY1 is the due date, LOG_KEY2 the days left (negative when past), LOG_KEY3 '0' not
    /// expired / '1' expired. The counters count the rows not expired of the login's estates: due
    /// today, within 7 days (本周) and within a month (本月); each includes the shorter ones.
    /// addmsgkey queues a room whose receivables, payments or contracts changed. Everything runs
    /// on a UI-thread timer, so the engine shares AppStart.DataResp and the welcome page safely;
    /// onswtxHandlerMsg carries the key of a kind whose counters changed.
    /// </summary>
    public class swtxHandler
    {
        public int num_ysdqtx_today = 0;
        public int num_ysdqtx_week = 0;
        public int num_ysdqtx_month = 0;
        public int num_khhtdq_today = 0;
        public int num_khhtdq_week = 0;
        public int num_khhtdq_month = 0;
        public int num_cwhtdq_today = 0;
        public int num_cwhtdq_week = 0;
        public int num_cwhtdq_month = 0;
        public int num_sfdq_today = 0;
        public int num_sfdq_week = 0;
        public int num_sfdq_month = 0;

        public event swtxHandlerMsgDelegate onswtxHandlerMsg;

        private const string CORP_ID = "000001";
        // The four kinds: welcome-page key, LOG_CID, sysconfig day-limit key.
        private static readonly string[] kinds = { "ysdqtx", "sfdqtx", "khhtdqtx", "cwhtdqtx" };
        private static readonly string[] cids = { "80", "83", "81", "82" };
        private static readonly string[] limitkeys = { "sysswtxysdq", "sysswtxsfdq", "sysswtxkhhtdq", "sysswtxcwhtdq" };
        private const int DefaultLimit = 30;
        // Limits and the date are looked at every CheckSeconds; all rows are rebuilt every
        // RebuildMinutes, as contracts change without a room being queued.
        private const int CheckSeconds = 5;
        private const int RebuildMinutes = 10;

        private Timer timer = null;
        private bool busy = false;
        private bool first = true;
        private readonly List<string[]> pending = new List<string[]>();
        private int[] limits = null;
        private DateTime today = DateTime.MinValue;
        private DateTime lastcheck = DateTime.MinValue;
        private DateTime lastrebuild = DateTime.MinValue;

        public swtxHandler()
        {
        }

        public void start()
        {
            if (timer != null) return;
            timer = new Timer();
            timer.Interval = 1000;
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

        /// <summary>Queues a room for all four kinds.</summary>
        public void addmsgkey(string suser_id)
        {
            addmsgkey("", suser_id, "");
        }

        /// <summary>Queues a room for one kind (its welcome-page key; "" for all).</summary>
        public void addmsgkey(string suser_id, string smslb)
        {
            addmsgkey("", suser_id, smslb);
        }

        /// <summary>Queues a room of an estate for one kind (its key; "" for all).</summary>
        public void addmsgkey(string scity_id, string suser_id, string smslb)
        {
            suser_id = suser_id.Trim();
            if (suser_id == "") return;
            lock (pending)
            {
                foreach (string[] p in pending)
                    if (p[0] == scity_id && p[1] == suser_id && p[2] == smslb) return;
                pending.Add(new string[] { scity_id, suser_id, smslb });
            }
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Message pumps inside the work (and in the welcome page's update) may tick again.
            if (busy) return;
            busy = true;
            try
            {
                work();
            }
            catch
            {
                // A failed pass is tried again on the next tick; the engine keeps running.
            }
            finally
            {
                busy = false;
            }
        }

        private void work()
        {
            bool[] rebuilt = new bool[kinds.Length];
            bool[] changed = new bool[kinds.Length];
            DateTime now = DateTime.Now;
            if (first || (now - lastcheck).TotalSeconds >= CheckSeconds)
            {
                lastcheck = now;
                int[] newlimits = readlimits();
                if (limits == null) limits = (int[])newlimits.Clone();
                bool rebuild = first || now.Date != today || (now - lastrebuild).TotalMinutes >= RebuildMinutes;
                today = now.Date;
                for (int k = 0; k < kinds.Length; k++)
                {
                    if (!rebuild && newlimits[k] == limits[k]) continue;
                    refresh(k, "", "", newlimits[k]);
                    limits[k] = newlimits[k];
                    rebuilt[k] = changed[k] = true;
                }
                if (rebuild) lastrebuild = now;
            }
            string[][] rooms;
            lock (pending)
            {
                rooms = pending.ToArray();
                pending.Clear();
            }
            for (int i = 0; i < rooms.Length; i++)
            {
                string[] p = rooms[i];
                try
                {
                    for (int k = 0; k < kinds.Length; k++)
                    {
                        if (rebuilt[k] || (p[2] != "" && p[2] != kinds[k])) continue;
                        refresh(k, p[0], p[1], limits[k]);
                        changed[k] = true;
                    }
                }
                catch
                {
                    // The rooms not done yet wait for the next tick.
                    for (int j = i; j < rooms.Length; j++) addmsgkey(rooms[j][0], rooms[j][1], rooms[j][2]);
                    throw;
                }
            }
            for (int k = 0; k < kinds.Length; k++)
            {
                if (!changed[k]) continue;
                if (recount(k) || first) raise(kinds[k]);
            }
            first = false;
        }

        private void raise(string skey)
        {
            if (onswtxHandlerMsg != null) onswtxHandlerMsg(this, new swtxHandler_eventargs(skey));
        }

        private int[] readlimits()
        {
            int[] l = new int[limitkeys.Length];
            for (int k = 0; k < limitkeys.Length; k++)
            {
                string v = "";
                l[k] = Dataapps.sys_key_read(limitkeys[k], ref v) && v.Trim() != "" ? Basicfs.getint(v.Trim()) : DefaultLimit;
            }
            return l;
        }

        /// <summary>
        /// Rewrites the rows of kind k, of one room (suser_id) or of all rooms (""), for a day
        /// limit. It runs in one transaction, so clients sharing the database never double a row.
        /// </summary>
        private void refresh(int k, string scity_id, string suser_id, int limit)
        {
            DataOdbc db = AppStart.DataResp;
            lock (db)
            {
                if (!db.CreateDataSource()) throw new Exception(db.sMsg);
                OdbcTransaction tx = db.odbcconnection.BeginTransaction();
                try
                {
                    rewrite(k, scity_id, suser_id, limit, tx);
                    tx.Commit();
                }
                catch
                {
                    try { tx.Rollback(); } catch { }
                    throw;
                }
            }
        }

        private static int exec(OdbcTransaction tx, string ssql, object[] args)
        {
            OdbcCommand cmd = new OdbcCommand(ssql, tx.Connection, tx);
            foreach (object o in args) cmd.Parameters.AddWithValue("?", o ?? "");
            return cmd.ExecuteNonQuery();
        }

        private void rewrite(int k, string scity_id, string suser_id, int limit, OdbcTransaction tx)
        {
            string sdel = "delete from SYSSERVERLOGS where CORP_ID=? and LOG_CID=?";
            List<object> args = new List<object>(new object[] { CORP_ID, cids[k] });
            if (suser_id != "")
            {
                sdel += " and RM_ID=?";
                args.Add(suser_id);
            }
            if (scity_id != "")
            {
                sdel += " and GARD_ID=?";
                args.Add(scity_id);
            }
            exec(tx, sdel, args.ToArray());

            string ssel;
            if (kinds[k] == "ysdqtx")
                ssel = "select wg_userinit.city_id as city_id, wg_feerecs.user_id as user_id, wg_feerecs.fs_id as fs_id, wg_feerecs.fee_no as fee_no, "
                    + "wg_feerecs.fee_name as fee_name, wg_feerecs.end_time as end_time, wg_feerecs.fee_end as fee_end, wg_feerecs.fee_total as fee_total "
                    + "from wg_feerecs, wg_userinit where wg_feerecs.user_id=wg_userinit.user_id and wg_feerecs.rec_status in('1', '2') "
                    + "and wg_feerecs.fee_no in(select fee_no from wg_feeitem where fee_type in('普通费用', '附属建筑费用'))";
            else if (kinds[k] == "sfdqtx")
                ssel = "select wg_userinit.city_id as city_id, wg_feermmx.user_id as user_id, wg_feermmx.fee_no as fee_no, wg_feermmx.fee_name as fee_name, "
                    + "wg_feermmx.fee_ksdate as fee_ksdate, wg_feermmx.fee_jsdate as fee_jsdate, wg_feermmx.fee_lastsfdate as fee_lastsfdate, "
                    + "wg_feermmx.fee_price as fee_price, wg_feermmx.fee_area as fee_area "
                    + "from wg_feermmx, wg_userinit where wg_feermmx.user_id=wg_userinit.user_id and wg_feermmx.fstatus='1' "
                    + "and wg_feermmx.fee_no in(select fee_no from wg_feeitem where fee_type in('普通费用', '附属建筑费用'))";
            else if (kinds[k] == "khhtdqtx")
                ssel = "select city_id, user_id, fee_ksdate, fee_jsdate from wg_userinit where fee_jsdate<>''";
            else
                ssel = "select city_id, user_id, carpos_id, fsjz_id, car_no, user_name_used, user_tel_used, time_start, time_end "
                    + "from t_carport where time_end<>''";
            List<object> sargs = new List<object>();
            string stable = kinds[k] == "ysdqtx" ? "wg_feerecs." : kinds[k] == "sfdqtx" ? "wg_feermmx." : "";
            string scitytable = kinds[k] == "ysdqtx" || kinds[k] == "sfdqtx" ? "wg_userinit." : "";
            if (suser_id != "")
            {
                ssel += " and " + stable + "user_id=?";
                sargs.Add(suser_id);
            }
            if (scity_id != "")
            {
                ssel += " and " + scitytable + "city_id=?";
                sargs.Add(scity_id);
            }
            OdbcCommand sel = new OdbcCommand(ssel, tx.Connection, tx);
            foreach (object o in sargs) sel.Parameters.AddWithValue("?", o);
            DataSet ds = new DataSet();
            new OdbcDataAdapter(sel).Fill(ds);
            int n = ds.Tables[0].Rows.Count;
            string stime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            for (int i = 0; i < n; i++)
            {
                DataRow r = ds.Tables[0].Rows[i];
                string[] keys = new string[11];
                string sdue, smsg;
                if (kinds[k] == "ysdqtx")
                {
                    // Due on the late-fee start date (fee_end); without one, at the end of the
                    // billed period.
                    sdue = r["fee_end"].ToString().Trim() != "" ? r["fee_end"].ToString() : r["end_time"].ToString();
                    keys[4] = r["fs_id"].ToString();
                    keys[5] = r["fee_no"].ToString();
                    keys[6] = r["fee_name"].ToString();
                    keys[7] = r["end_time"].ToString();
                    keys[8] = Basicfs.getdecimal(r["fee_total"].ToString()).ToString("0.00");
                    smsg = r["user_id"] + " " + keys[6] + " 应收 " + keys[8];
                }
                else if (kinds[k] == "sfdqtx")
                {
                    // Due when the paid-up-to date runs out; never paid: from its start date. A
                    // fee paid up to its end date is no longer due.
                    sdue = r["fee_lastsfdate"].ToString().Trim() != "" ? r["fee_lastsfdate"].ToString() : r["fee_ksdate"].ToString();
                    DateTime dend, ddue;
                    if (parseday(r["fee_jsdate"].ToString(), out dend) && parseday(sdue, out ddue) && ddue >= dend) continue;
                    decimal area = Basicfs.getdecimal(r["fee_area"].ToString());
                    decimal amt = Basicfs.getdecimal(r["fee_price"].ToString()) * (area > 0 ? area : 1);
                    keys[4] = r["fee_no"].ToString();
                    keys[5] = r["fee_name"].ToString();
                    keys[6] = shortday(sdue);
                    keys[7] = r["fee_jsdate"].ToString();
                    keys[8] = amt.ToString("0.00");
                    smsg = r["user_id"] + " " + keys[5] + " 费用到期";
                }
                else if (kinds[k] == "khhtdqtx")
                {
                    sdue = r["fee_jsdate"].ToString();
                    keys[4] = r["fee_ksdate"].ToString();
                    keys[5] = r["fee_jsdate"].ToString();
                    smsg = r["user_id"] + " 客户合同到期";
                }
                else
                {
                    sdue = r["time_end"].ToString();
                    keys[4] = r["carpos_id"].ToString();
                    keys[5] = r["time_start"].ToString();
                    keys[6] = r["time_end"].ToString();
                    keys[7] = r["user_name_used"].ToString();
                    keys[8] = r["user_tel_used"].ToString();
                    keys[9] = r["car_no"].ToString();
                    keys[10] = r["fsjz_id"].ToString();
                    smsg = keys[4] + " 车位合同到期";
                }
                DateTime due;
                if (!parseday(sdue, out due)) continue;
                int days = (int)(due - today).TotalDays;
                if (days > limit) continue;
                keys[1] = due.ToString("yyyy-MM-dd");
                keys[2] = days.ToString();
                keys[3] = days < 0 ? "1" : "0";
                smsg += " " + keys[1];
                object[] iargs = new object[17];
                iargs[0] = CORP_ID;
                iargs[1] = Guid.NewGuid().ToString("N");
                iargs[2] = r["city_id"].ToString();
                iargs[3] = r["user_id"].ToString();
                iargs[4] = cids[k];
                for (int j = 1; j <= 10; j++) iargs[4 + j] = keys[j] ?? "";
                iargs[15] = smsg.Length > 200 ? smsg.Substring(0, 200) : smsg;
                iargs[16] = stime;
                exec(tx, "insert into SYSSERVERLOGS (CORP_ID, LOG_ID, GARD_ID, RM_ID, LOG_CID, LOG_KEY1, LOG_KEY2, LOG_KEY3, LOG_KEY4, "
                    + "LOG_KEY5, LOG_KEY6, LOG_KEY7, LOG_KEY8, LOG_KEY9, LOG_KEY10, LOG_MSG, LOG_TIME) values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", iargs);
            }
        }

        /// <summary>
        /// Counts kind k's rows not expired of the login's estates; true when a counter changed.
        /// </summary>
        private bool recount(int k)
        {
            DataSet ds = new DataSet();
            int n = DataParam.Readdata("select LOG_KEY2 from SYSSERVERLOGS where CORP_ID=? and LOG_CID=? and LOG_KEY3='0' "
                + "and GARD_ID in(select city_id from wg_logincity where user_id=?)", ref ds, CORP_ID, cids[k], AppStart.sLoginId);
            if (n < 0) return false;
            int monthdays = (int)(today.AddMonths(1) - today).TotalDays;
            int c0 = 0, c7 = 0, c30 = 0;
            for (int i = 0; i < n; i++)
            {
                int d = Basicfs.getint(ds.Tables[0].Rows[i][0].ToString());
                if (d < 0) continue;
                if (d == 0) c0++;
                if (d < 7) c7++;
                if (d < monthdays) c30++;
            }
            bool changed;
            switch (kinds[k])
            {
                case "ysdqtx":
                    changed = num_ysdqtx_today != c0 || num_ysdqtx_week != c7 || num_ysdqtx_month != c30;
                    num_ysdqtx_today = c0; num_ysdqtx_week = c7; num_ysdqtx_month = c30;
                    break;
                case "sfdqtx":
                    changed = num_sfdq_today != c0 || num_sfdq_week != c7 || num_sfdq_month != c30;
                    num_sfdq_today = c0; num_sfdq_week = c7; num_sfdq_month = c30;
                    break;
                case "khhtdqtx":
                    changed = num_khhtdq_today != c0 || num_khhtdq_week != c7 || num_khhtdq_month != c30;
                    num_khhtdq_today = c0; num_khhtdq_week = c7; num_khhtdq_month = c30;
                    break;
                default:
                    changed = num_cwhtdq_today != c0 || num_cwhtdq_week != c7 || num_cwhtdq_month != c30;
                    num_cwhtdq_today = c0; num_cwhtdq_week = c7; num_cwhtdq_month = c30;
                    break;
            }
            return changed;
        }

        /// <summary>A yyyy-MM-dd date (a time after it is ignored); false when there is none.</summary>
        private static bool parseday(string s, out DateTime d)
        {
            d = DateTime.MinValue;
            s = s.Trim();
            if (s.Length < 10) return false;
            int y, m, dd;
            if (!int.TryParse(s.Substring(0, 4), out y) || !int.TryParse(s.Substring(5, 2), out m) || !int.TryParse(s.Substring(8, 2), out dd)) return false;
            try
            {
                d = new DateTime(y, m, dd);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static string shortday(string s)
        {
            DateTime d;
            return parseday(s, out d) ? d.ToString("yyyy-MM-dd") : s;
        }
    }

    /// <summary>
    /// One reminder notice: msgtype is the key of the kind whose counters changed.
    /// </summary>
    public class swtxHandler_eventargs : EventArgs
    {
        private string smsgtype = "";

        public swtxHandler_eventargs()
        {
        }

        public swtxHandler_eventargs(string msgtype)
        {
            smsgtype = msgtype;
        }

        public string msgtype
        {
            get { return smsgtype; }
            set { smsgtype = value; }
        }
    }
}
