using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace BrasaTro
{
    /// <summary>
    /// 系统启动类: 程序入口、全局变量(登录用户、数据库连接、系统参数、授权状态)及公用函数
    /// </summary>
    public static class AppStart
    {
        #region 全局变量
        /// <summary>配置文件名(位于程序目录)</summary>
        public static string SysConfig = "BrasaTro.ini";
        public static DataOdbc DataResp = null;
        public static frmMain fsApp = null;
        public static frmSysLogin fsLogin = null;
        public static string sLoginId = "";
        public static string sRoleId = "";
        public static string access_valid_cities = "''";

        /// <summary>true=单机版(加密锁), false=网络版(授权服务器); 配置文件 [system] isasa</summary>
        public static bool IsASA = false;
        public static bool IsPassChecked = false;
        public static bool isSystemExit = false;
        public static bool is_oem = false;
        public static bool is_showsplash = true;
        public static bool sysShowDialogBox = false;
        public static bool sysIsLock = false;
        public static bool sysIsFirstRun = true;
        public static bool sysRegstatus = false;
        public static bool sysReset = false;
        public static bool sysTimerToReset = false;
        /// <summary>无操作自动注销的分钟数, 0 不注销; 配置文件 [system] timetoreset</summary>
        public static int sysTimerToResetMinuter = 0;
        public static bool smsloginregstatus = false;

        public static SysDogSocketStatus dogsocketstatus = SysDogSocketStatus.NoDogNoTest;
        public static socketsrvinfo srvinfo = new socketsrvinfo();
        /// <summary>未授权时允许的最大房间数</summary>
        public const int room_max_nodog = 50;
        /// <summary>网络版授权方式: "01"=与授权服务器保持长连接; 配置文件 [system] getusbkey</summary>
        public static string sysGetusbkey = "00";
        public static string sysVerInfo = "3.0";
        public static string syspubdate = "2015-06-01";
        public static string SysdbErrMsg = "数据库访问异常,请检查数据源设置!";

        //系统参数(sysconfig)
        public static string sysAutoBackupdb = "否";
        public static string sysFeedatasrc = "1";
        public static string sysYsdkskfs = "";
        public static bool sysYskxmsl = true;
        public static bool sysFeezeroStatus = false;
        public static bool sysFeezeroStatusXg = false;
        public static bool sysFeeshsfee = false;
        public static string sysFeeTranlate = "分";
        #endregion

        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This has to run before the first window is created, which is why it comes ahead of
            // the splash.
            Application.SetCompatibleTextRenderingDefault(false);
            // The filter is added before any window exists, so input on the splash and login
            // windows also resets the idle time.
            Application.AddMessageFilter(new InputFilter());
            // Exceptions on the UI thread are shown in a message box, and the program keeps
            // running.
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

            string sdsn = "BrasaTro", suid = "", spwd = "";
            string sini = Application.StartupPath + "\\" + SysConfig;
            if (File.Exists(sini))
            {
                Ini ini = new Ini(sini);
                // Only the exact value "1" selects the standalone version. A missing key means the
                // network version.
                IsASA = ini.IniReadValue("system", "isasa") == "1";
                // Any value other than "0" keeps the splash on, and that includes a missing key.
                is_showsplash = ini.IniReadValue("system", "showsplash") != "0";
                // An empty value keeps the default "00".
                if (ini.IniReadValue("system", "getusbkey") != "") sysGetusbkey = ini.IniReadValue("system", "getusbkey");
                // A missing or non-numeric value makes TryParse write 0, which turns the automatic
                // logout off.
                int.TryParse(ini.IniReadValue("system", "timetoreset"), out sysTimerToResetMinuter);
                // Without a dsn key, or without the file, the DSN "BrasaTro" is used with an empty
                // user and password.
                if (ini.IniReadValue("SQLServer", "dsn") != "") sdsn = ini.IniReadValue("SQLServer", "dsn");
                suid = ini.IniReadValue("SQLServer", "uid");
                spwd = ini.IniReadValue("SQLServer", "pwd");
            }

            if (is_showsplash) Splasher.Show(typeof(frmSplash));

            //数据库连接
            DataResp = new DataOdbc(sdsn, suid, spwd);
            if (!DataResp.CreateDataSource())
            {
                // The splash is closed before the message box. Returning here ends the program
                // before any setting is read from the database.
                if (is_showsplash) Splasher.Close();
                MessageBox.Show(SysdbErrMsg + "\n" + DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The system parameters live in the database, so they are read only after the
            // connection has opened.
            loadsyskeys();

            //授权信息
            if (!IsASA)
            {
                string server_time = "";
                // Only the network version reads the authorization info into srvinfo. The server
                // time it returns is not kept.
                dbsqbas.getsqinfo(DataResp, ref srvinfo, ref server_time);
            }

            // The main form is created before setRegInfo is called, because setRegInfoA drops the
            // message while fsApp is null.
            fsApp = new frmMain();
            if (IsASA) setRegInfo("");
            fsLogin = new frmSysLogin();
            fsLogin.ShowDialog();
            // The main window runs only when isSystemExit is still false after the login dialog
            // closes. Otherwise Main returns and the program ends.
            if (isSystemExit) return;
            Application.Run(fsApp);
        }

        /// <summary>
        /// 读取系统参数
        /// </summary>
        private static void loadsyskeys()
        {
            // A default is replaced only when the read returns true. For sysFeedatasrc,
            // sysFeeTranlate and sysAutoBackupdb an empty value also keeps the default; for
            // sysYsdkskfs an empty value is stored.
            string s = "";
            if (Dataapps.sys_key_read("sysFeedatasrc", ref s) && s != "") sysFeedatasrc = s;
            s = "";
            if (Dataapps.sys_key_read("sysYsdkskfs", ref s)) sysYsdkskfs = s;
            s = "1";
            // Only the value "0" turns this flag off.
            if (Dataapps.sys_key_read("sysYskxmsl", ref s)) sysYskxmsl = s != "0";
            s = "";
            if (Dataapps.sys_key_read("sysFeezeroStatus", ref s)) sysFeezeroStatus = s == "1";
            s = "";
            if (Dataapps.sys_key_read("sysFeezeroStatusXg", ref s)) sysFeezeroStatusXg = s == "1";
            s = "";
            if (Dataapps.sys_key_read("sysFeeshsfee", ref s)) sysFeeshsfee = s == "1";
            s = "";
            if (Dataapps.sys_key_read("sysFeeTranlate", ref s) && s != "") sysFeeTranlate = s;
            s = "";
            if (Dataapps.sys_key_read("sysAutoBackupdb", ref s) && s != "") sysAutoBackupdb = s;
        }

        #region 等待窗口
        private static frmWait fswait = null;

        public static void ShowWait()
        {
            // A wait window the user has closed is disposed, so a new one is made.
            if (fswait == null || fswait.IsDisposed) fswait = new frmWait();
            fswait.SetPos(0);
            fswait.SetMsg("正在处理,请稍候...");
            if (!fswait.Visible) fswait.Show();
            fswait.Refresh();
        }

        public static void ShowWaitMsg(string sMsg)
        {
            // When the window is not showing, ShowWait first resets the bar to 0 and restores the
            // default text. An empty sMsg keeps the current text.
            if (fswait == null || fswait.IsDisposed || !fswait.Visible) ShowWait();
            if (sMsg != "") fswait.SetMsg(sMsg);
            fswait.Refresh();
        }

        /// <summary>进度 0-100</summary>
        public static void ShowWaitPos(int ipos)
        {
            if (fswait == null || fswait.IsDisposed || !fswait.Visible) ShowWait();
            fswait.SetPos(ipos);
            fswait.Refresh();
        }

        public static void HideWait()
        {
            if (fswait != null && !fswait.IsDisposed && fswait.Visible) fswait.Hide();
        }
        #endregion

        /// <summary>
        /// 从系统基础参数(sysblcs)中取一类值加入下拉框
        /// </summary>
        public static void setsyslbcs(string sblcs_key, ref ComboBoxEx cb)
        {
            // A ref argument must have the exact declared type, so the ComboBoxEx is passed
            // through a ComboBox variable.
            ComboBox c = cb;
            setsyslbcs(sblcs_key, ref c);
        }

        public static void setsyslbcs(string sblcs_key, ref ComboBox cb)
        {
            DataTable dt = DataParam.Read("select blcs_value from sysblcs where blcs_key=? order by blcs_index", sblcs_key);
            if (dt == null) return;
            // Values are appended to what the list already holds. A failed read leaves the list
            // unchanged.
            foreach (DataRow dr in dt.Rows)
            {
                cb.Items.Add(dr["blcs_value"].ToString());
            }
        }

        /// <summary>
        /// 列宽设置(按登录用户保存)
        /// </summary>
        public static int getwidthconfig(string skey, int idefault)
        {
            string svalue = "";
            int iwidth;
            // A stored width that is missing, non-numeric, zero or negative falls back to
            // idefault.
            if (get_user_key(sLoginId, skey, ref svalue) && int.TryParse(svalue, out iwidth) && iwidth > 0) return iwidth;
            return idefault;
        }

        /// <summary>
        /// 读用户参数: 存于 sysconfig, key_id 为 "用户_参数名", key_note 为用户
        /// </summary>
        public static bool get_user_key(string suser_id, string skey, ref string svalue)
        {
            // For user "u1" and key "w", the row looked up is key_id "u1_w". A failed read and a
            // missing row both return false and leave svalue as it was.
            DataTable dt = DataParam.Read("select key_value from sysconfig where key_id=?", suser_id + "_" + skey);
            if (dt == null || dt.Rows.Count < 1) return false;
            svalue = dt.Rows[0]["key_value"].ToString();
            return true;
        }

        /// <summary>
        /// 写用户参数
        /// </summary>
        public static void set_user_key(string suser_id, string skey, string svalue)
        {
            string skey_id = suser_id + "_" + skey;
            // The update runs first. When it changes no row, a new row is inserted with the user
            // as key_note. A null value is stored as "".
            if (DataParam.Execcommand("update sysconfig set key_value=? where key_id=?", svalue ?? "", skey_id) < 1)
                DataParam.Execcommand("insert into sysconfig(key_id, key_value, key_note) values(?, ?, ?)", skey_id, svalue ?? "", suser_id);
        }

        /// <summary>
        /// 升级数据库: 表中没有该字段时执行增加字段及初始化语句
        /// </summary>
        public static void up_sysdb_cols(string stable, string scol, string salter, string supdate)
        {
            DataSet ds = new DataSet();
            // "where 1=0" returns no rows, only the column list that the check below needs.
            if (DataResp.Readdata("select * from " + stable + " where 1=0", ref ds) < 0 || ds.Tables.Count < 1) return;
            if (ds.Tables[0].Columns.Contains(scol)) return;
            // When the alter fails, the initializing statement is skipped. An empty supdate means
            // there is nothing to initialize.
            if (DataResp.Execcommand(salter) < 0) return;
            if (supdate != "") DataResp.Execcommand(supdate);
        }

        /// <summary>
        /// 选择客户, 返回客户编号, 取消时返回空
        /// </summary>
        public static string roomselshow()
        {
            sysShowDialogBox = true;
            frmroomsel f = new frmroomsel();
            if (f.ShowDialog() == DialogResult.OK) return f.select_user_id;
            return "";
        }

        /// <summary>
        /// 打开帮助窗口(frmhelp)中的主题
        /// </summary>
        public static void showhelp(string stopic)
        {
            // OEM builds open no help window.
            if (is_oem) return;
            using (frmhelp f = new frmhelp(stopic))
            {
                f.ShowDialog();
            }
        }

        #region 配置文件
        public static string loadini(string ssection, string skey)
        {
            // Without the file, every key reads as "".
            if (!File.Exists(Application.StartupPath + "\\" + SysConfig)) return "";
            Ini ini = new Ini(Application.StartupPath + "\\" + SysConfig);
            return ini.IniReadValue(ssection, skey);
        }

        public static void setini(string ssection, string skey, string svalue)
        {
            Ini ini = new Ini(Application.StartupPath + "\\" + SysConfig);
            ini.IniWriteValue(ssection, skey, svalue);
        }
        #endregion

        #region 注册信息
        /// <summary>
        /// 单机版: 显示授权单位, 未注册时显示最大允许房间数
        /// </summary>
        public static void setRegInfo(string sdept)
        {
            // sdept is shown only when registered. Otherwise the limit is shown, e.g.
            // "未授权-最大允许房间数50户".
            if (sysRegstatus)
                setRegInfoA("授权单位:" + sdept);
            else
                setRegInfoA("未授权-最大允许房间数" + room_max_nodog.ToString() + "户");
        }

        /// <summary>
        /// 在状态栏显示注册(锁定)信息
        /// </summary>
        public static void setRegInfoA(string sMsg)
        {
            if (fsApp == null || fsApp.IsDisposed) return;
            // From another thread, the text is posted to the UI thread with BeginInvoke, which
            // returns without waiting for it to show.
            if (fsApp.InvokeRequired)
                fsApp.BeginInvoke(new Action<string>(fsApp.setRegInfo), sMsg);
            else
                fsApp.setRegInfo(sMsg);
        }
        #endregion

        #region 空闲时间
        /// <summary>
        /// Idle time counts from the class's first use until the first key or mouse input.
        /// </summary>
        private static int lastinput_tick = Environment.TickCount;

        /// <summary>
        /// 距最后一次键盘或鼠标操作的毫秒数
        /// </summary>
        public static long GetLastInputTime()
        {
            // TickCount is signed and wraps around. The int subtraction wraps with it, and the
            // uint cast turns the result into elapsed time. For example, a last input at
            // 2147483637 and a current tick of -2147483643 give 16 ms, not a negative number. This
            // holds for idle spans up to about 49.7 days.
            return (uint)(Environment.TickCount - lastinput_tick);
        }

        /// <summary>
        /// 记录程序窗口收到的键盘和鼠标操作
        /// </summary>
        private class InputFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                //WM_KEYDOWN..WM_SYSKEYUP, WM_MOUSEMOVE..WM_MOUSEWHEEL
                if ((m.Msg >= 0x0100 && m.Msg <= 0x0105) || (m.Msg >= 0x0200 && m.Msg <= 0x020A))
                    lastinput_tick = Environment.TickCount;
                // Returning false lets every message go on to its window; the filter only records
                // the time.
                return false;
            }
        }
        #endregion
    }
}
