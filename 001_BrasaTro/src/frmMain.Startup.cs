/*
 * Builds and runs the main MDI ribbon window. The constructor sizes the form to the screen's
 * working area and reads the optional system ini file for the title, contact line, server label
 * and OEM flag. It also applies the saved colour theme and opens the welcome child window. Load
 * maximizes the window, starts the task service and, in the network build, may start the licence
 * checker. The licence checker, task service, USB key monitor and reminder handler each report
 * back through an event handler here that updates shared AppStart state, shows a notification or
 * refreshes the welcome form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Web;
using DevComponents.DotNetBar;


namespace BrasaTro
{
    public partial class frmMain : DevComponents.DotNetBar.Office2007RibbonForm
    {
        #region 系统声音
        /// <summary>
        /// 错误通知
        /// </summary>
        private void Sound_Failed()
        {
            Beep(600, 200);
        }
        private void Sound_Success()
        {
            Beep(700, 300);
        }
        #endregion
        #region Private Variables
        private System.ComponentModel.IContainer components = null;
        #endregion

        //授权检查进程
        public xfHandler sqcheck = null;
        //系统任务检查进程
        public taskserver taskcheck = null;
        //USB加密狗检查进程
        public RockeyMonitor rockcheck = null;
        /// <summary>
        /// 0=网络版加密狗失败
        /// 1：正常
        /// </summary>
        public Int32 usbdog_status = 0;
        /// <summary>
        /// Push-message connection to the application server, created by start_tcplongsocket from
        /// the AppServer section of the system ini file.
        /// </summary>
        public ReaderSocket tcplongsocket = null;
        /// <summary>
        /// Only assigned here; nothing in these methods reads or changes it.
        /// </summary>
        private bool close_bz = false;

        public frmMain()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Sizes the form to the working area of the screen that holds it, which excludes the
            // taskbar; Load later maximizes the window anyway.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;

            // IsASA selects the stand-alone build (the title gets "单机版") rather than the network
            // build ("网络版"); the database-server label is only shown for the network build.
            if (AppStart.IsASA)
            {
                labelItem1.Visible = false;
            }
            else
            {
                labelItem1.Visible = true;
            }

            //显示在线服务
            string c_server_name = "拓扑物业管理系统";
            string c_server_tel = "";
            string c_server_qq = "";
            string c_server_url = "";
            // The ini file is optional. Without it the default title stays, all three contact
            // values stay empty so the contact label is hidden, and is_oem is left untouched.
            if (File.Exists(Application.StartupPath + "\\" + AppStart.SysConfig))
            {
                Ini dcfg = new Ini(Application.StartupPath + "\\" + AppStart.SysConfig);
                c_server_name = dcfg.IniReadValue("system", "systemtitle");
                c_server_tel = dcfg.IniReadValue("system", "corptel");
                c_server_qq = dcfg.IniReadValue("system", "corpqq");
                c_server_url = dcfg.IniReadValue("system", "corpurl");
                // Only the exact value "1" sets is_oem; nothing here ever sets it back to false.
                if ((dcfg.IniReadValue("system", "isoem")) == "1")
                {
                    AppStart.is_oem = true;
                }
                // Shows the SQL Server host from the ini file, prefixed with "服务器:", in the label
                // made visible above for the network build.
                labelItem1.Text = "服务器:" + dcfg.IniReadValue("SQLServer", "server") ;
            }
            if (AppStart.IsASA)
            {
                this.Text = c_server_name + " 单机版 v" + AppStart.sysVerInfo;
            }
            else
            {
                this.Text = c_server_name + " 网络版 v" + AppStart.sysVerInfo;
            }

            // Must run after InitializeComponent because it checks the theme buttons and sets the
            // ribbon colour table.
            LoadDefaultTheme();
            Cursor = Cursors.WaitCursor;
            //导入第一个窗口
            frmWelcome fw;
            // The welcome form is created only when ActiveWindow returns false for that name.
            // Other code here finds it among the MDI children by the name "frmWelcome".
            if (!ActiveWindow("frmWelcome"))
            {
                fw = new frmWelcome();
                fw.MdiParent = this;
                fw.Show();
                fw.Update();
            }

            //更新显示
            string sinfo="";
            // The contact line adds the URL, then the hotline, then the QQ number. A single space
            // goes before a part only when text already precedes it. For example, url "x" and tel
            // "123" with no QQ give "x 服务热线:123".
            if (c_server_url!="") sinfo+=c_server_url;
            if (c_server_tel!="")
            {
                if (sinfo=="")
                {
                    sinfo+="服务热线:"+c_server_tel;
                }
                else
                {
                    sinfo+=" 服务热线:"+c_server_tel;
                }
            }
            if (c_server_qq!="")
            {
                if (sinfo=="")
                {
                    sinfo+="QQ:"+c_server_qq;
                }
                else
                {
                    sinfo+=" QQ:"+c_server_qq;
                }
            }
            if (sinfo=="")
            {
                Lab_Time.Visible=false;
            }
            else
            {
                Lab_Time.Text=sinfo;
            }

            // The database button stays visible only in the stand-alone build.
            if (!AppStart.IsASA) BN_Sysdb.Visible = false;

            Cursor = Cursors.Arrow;
        }

        public void setusbkeystatus()
        {
        }

        /// <summary>
        /// The order is: maximize, then start the task service, then the licence checker. The
        /// checker is skipped in the stand-alone build and when sysGetusbkey is "01".
        /// </summary>
        private void frmMain_Load(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            //启动系统任务进程
            start_task();
            //授权检查进程
            if (AppStart.sysGetusbkey != "01"&&!AppStart.IsASA) start_sqcheck();

        }
        /// <summary>
        /// 启动授权检查进程
        /// </summary>
        public void start_sqcheck()
        {
            
            // A new checker is created on every call. The handler is attached before start() so
            // messages raised once it starts reach sqcheck_onxfHandlerMsg.
            sqcheck = new xfHandler();
            sqcheck.onxfHandlerMsg += new xfHandlerMsgDelegate(sqcheck_onxfHandlerMsg);
            sqcheck.start();
        }

        /// <summary>
        /// Both branches clear sysIsLock. MsgType 0 switches to unlicensed mode and shows the room
        /// limit taken from room_max_nodog. Any other MsgType marks the system as registered with a
        /// working key and shows the licensed department from srvinfo.
        /// </summary>
        private void sqcheck_onxfHandlerMsg(object sender, xfhandler_eventargs args)
        {
            if (args.MsgType == 0)
            {
                AppStart.sysIsLock = false;
                //网络版没加密锁或注册时
                AppStart.dogsocketstatus = SysDogSocketStatus.NoDogInTest;
                AppStart.fsApp.setRegInfo("未授权-最大允许房间数" + AppStart.room_max_nodog.ToString() + "户");
            }
            else
            {
                AppStart.sysIsLock = false;
                AppStart.dogsocketstatus = SysDogSocketStatus.HasDogOK;
                AppStart.sysRegstatus = true;
                AppStart.fsApp.setRegInfo("授权单位:"+AppStart.srvinfo.server_dogdept);
            }
            
        }

        /// <summary>
        /// 启动系统任务进程
        /// </summary>
        public void start_task()
        {

            // The handler is attached before Start so task messages raised after starting are
            // shown as notifications.
            taskcheck = new taskserver();
            taskcheck.ontaskmsgdelegate += new taskserverMsgDelegate(taskcheck_ontaskmsgdelegate);
            taskcheck.Start();
        }
        /// <summary>
        /// Has effect only after start_task has run (normally from Load); before that taskcheck is
        /// null and the call does nothing.
        /// </summary>
        public void start_check()
        {
            if (taskcheck != null)
                taskcheck.IsCheckPower = true;
        }

        private void taskcheck_ontaskmsgdelegate(object sender, taskserverEventArgs e)
        {
            // Each message gets its own 250×130 notification window.
            NotifyWindow nw = new NotifyWindow("系统提示", e.sMsg);
            nw.SetDimensions(250, 130);
            nw.Notify();
        }
        /// <summary>
        /// 启动USB加密狗检查进程
        /// </summary>
        /// 
        public void start_rockcheck()
        {
            // The handler is attached before Start so the first key-state change is delivered.
            rockcheck = new RockeyMonitor(3);
            rockcheck.OnRockCheckChanged += new RockCheckChanged(rockcheck_OnRockCheckChanged);
            rockcheck.Start();
        }

        /// <summary>
        /// MsgType 0 means the key was removed. The handler sets usbdog_status to 2, disables the
        /// ribbon functions, closes or resets the child windows and shows the lock notice. Any
        /// other value means a key was found: it sets usbdog_status to 3 and reloads the logged-in
        /// user's permissions.
        /// </summary>
        private void rockcheck_OnRockCheckChanged(object sender, RockCheckEventArgs e)
        {
            if (e.MsgType == 0)
            {
                Sound_Success();
                NotifyWindow nw = new NotifyWindow("系统提示", "拔去加密锁,系统功能已被锁定!");
                AppStart.fsApp.usbdog_status = 2;
                nw.SetDimensions(250, 130);
                nw.Notify();
                Resetpower();
                CloseAllForms();
                AppStart.setRegInfoA ("拔去加密锁,系统功能已被锁定!");
            }
            else
            {
                Sound_Success();
                AppStart.fsApp.usbdog_status = 3;
                NotifyWindow nw = new NotifyWindow ("系统提示", "检测到加密锁!");
                nw.SetDimensions(250, 130);
                nw.Notify();
                if (AppStart.sLoginId != "")
                {
                    // ListPower is tried at most three times, with no pause between attempts. The
                    // loop stops at the first positive return, so a third failure simply ends it.
                    for (int i = 0; i < 3; i++)
                    {
                        if (AppStart.fsApp.ListPower(AppStart.sLoginId) > 0)
                        {
                            break;
                        }
                    }
                }
                 
            }
        }
        /// <summary>
        /// 等待函数
        /// </summary>
        private void waittime(int iseconds)
        {
            // Blocks the caller while still pumping UI messages. The argument is compared with
            // TotalMilliseconds, so it is a count of milliseconds. For example, waittime(500)
            // returns on the first check after 500 ms have passed, with 10 ms sleeps between
            // checks to avoid spinning.
            DateTime dtc = System.DateTime.Now;
            while(true)
            {
                Application.DoEvents();
                if ((System.DateTime.Now - dtc).TotalMilliseconds > iseconds) return;
                Thread.Sleep(10);
            }
        }
        /// <summary>
        /// 关闭所有的子窗口
        /// </summary>
        private void CloseAllForms()
        {
            // sysReset is true only while the child windows are being closed and is cleared
            // afterwards.
            AppStart.sysReset = true;
            if (this.MdiChildren.Length > 0)
            {
                foreach (Form frmItem in this.MdiChildren)
                {
                    // The welcome form is reset rather than closed, so it stays open as the home
                    // window; every other child is closed.
                    if (frmItem.Name == "frmWelcome")
                    {
                        frmWelcome f1 = (frmWelcome)frmItem;
                        f1.ResetForms();
                    }
                    else
                    {
                        frmItem.Close();
                    }
                }
            }
            AppStart.sysReset = false;
        }
        /// <summary>
        /// 启动一个Tcp 长连接 处理网络版的信息推送
        /// </summary>
        public void start_tcplongsocket()
        {
            string ip="";
            int port=1434;
            if (File.Exists(Application.StartupPath + "\\" + AppStart.SysConfig))
            {
                Ini dcfg = new Ini(Application.StartupPath + "\\" + AppStart.SysConfig);
                ip = dcfg.IniReadValue("AppServer", "server");
                if (basfunc.IsHostName(ip))
                {
                    try
                    {
                        ip = Dns.GetHostEntry(ip).AddressList[0].ToString();
                    }
                    catch
                    {
                        ip = "127.0.0.1";
                    }


                }
                try
                {
                    // A missing or non-numeric port such as "abc" makes int.Parse throw, and the
                    // catch restores 1434.
                    port = int.Parse(dcfg.IniReadValue("AppServer", "port"));
                }
                catch
                {
                    port = 1434;
                }
            }
            else
            {
                ip = "127.0.0.1";
            }

            tcplongsocket = new ReaderSocket(ip, port);
            tcplongsocket.StartSocket();

        }
        /// <summary>
        /// 启动短信预览
        /// </summary>
        public swtxHandler swtxHandlerProc = null;
        public void start_swtx()
        {
            // Creates the reminder handler and subscribes before start(); until this runs, the
            // addmsg_swtx overloads queue nothing.
            swtxHandlerProc = new swtxHandler();
            swtxHandlerProc.onswtxHandlerMsg += new swtxHandlerMsgDelegate(swtxHandlerProc_onswtxHandlerMsg);
            swtxHandlerProc.start();
        }

        private void swtxHandlerProc_onswtxHandlerMsg(object sender, swtxHandler_eventargs args)
        {
            // lock(this) keeps two handler invocations from updating the welcome form at the same
            // time. Any exception is swallowed so a failed update does not propagate back to the
            // raising handler.
            lock (this)
            {
                try
                {
                    if (this.MdiChildren.Length > 0)
                    {
                        foreach (Form frmItem in this.MdiChildren)
                        {
                            // Only the first child named frmWelcome receives the message type; the
                            // loop stops there.
                            if (frmItem.Name == "frmWelcome")
                            {
                                frmWelcome f1 = (frmWelcome)frmItem;
                                f1.swtx_key_update(args.msgtype);
                                break;
                            }
                        }
                    }

                }
                catch
                {
                }
            }
        }
        public void addmsg_swtx(string suser_id)
        {
            // Only a string equal to "" is rejected. Otherwise the string is trimmed and split on
            // commas, and each piece is queued unchanged. For example, "1, 2" queues "1" and " 2".
            if (suser_id == "") return;
            suser_id = suser_id.Trim();
            if (swtxHandlerProc != null)
            {
                string[] sary = suser_id.Split(new Char[] { ',' });
                for (int i = 0; i < sary.Length; i++)
                {
                    Application.DoEvents();
                    swtxHandlerProc.addmsgkey(sary[i]);
                }
            }
        }

        public void addmsg_swtx(string suser_id,string smslb)
        {
            // Same splitting as the single-argument overload. smslb is passed with every id.
            if (suser_id == "") return;
            suser_id = suser_id.Trim();
            if (swtxHandlerProc != null)
            {
                string[] sary = suser_id.Split(new Char[] { ',' });
                for (int i = 0; i < sary.Length; i++)
                {
                    Application.DoEvents();
                    swtxHandlerProc.addmsgkey(sary[i],smslb);
                }
            }
        }
        public void addmsg_swtx(string scity_id, string suser_id, string smslb)
        {
            // Only suser_id is split. scity_id and smslb are passed unchanged with each id.
            if (suser_id == "") return;
            suser_id = suser_id.Trim();
            if (swtxHandlerProc != null)
            {
                string[] sary = suser_id.Split(new Char[] { ',' });
                for (int i = 0; i < sary.Length; i++)
                {
                    Application.DoEvents();
                    swtxHandlerProc.addmsgkey(scity_id,sary[i], smslb);
                }
            }
        }
        /// <summary>
        /// 显示系统信息
        /// </summary>
        public void ShowMsg(string sMsg)
        {
            labelStatus.Text = sMsg;
        }
        private void bi_Close_Click(object sender, System.EventArgs e)
        {
            // The exit flag is set before Close and Application.Exit, so code running during
            // shutdown can read it.
            AppStart.isSystemExit = true;
            this.Close();
            Application.Exit();
        }

        private void tabStrip1_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking the tab strip closes only the active MDI child and resets the status
            // text; with no child open nothing happens.
            Form frm = this.ActiveMdiChild;
            if (frm != null)
            {
                ShowMsg("Ready");
                frm.Close();
            }
        }

        private void tabStrip1_TabItemClose(object sender, DevComponents.DotNetBar.TabStripActionEventArgs e)
        {
            ShowMsg("Ready");
        }
        /// <summary>
        /// 离线时退出
        /// </summary>
        public void HaltClose()
        {
            // Same shutdown sequence as the close button, for use when the client goes offline.
            AppStart.isSystemExit = true;
            this.Close();
            Application.Exit();
        }
        #region 主题设置
        /// <summary>
        /// Base scheme that the colour overload of setTheme tints and then applies.
        /// </summary>
        private DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme m_BaseColorScheme = DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme.Blue;
        private void LoadDefaultTheme()
        {
            string sTheme = "蓝色";
            // Any stored value other than 黑色, 蓝色 or 灰色, including an empty one, falls back to 蓝色.
            // This keeps setTheme from receiving an unknown name at startup.
            sTheme = AppStart.loadini("system", "color_syswindow");
            if (sTheme=="") sTheme = "蓝色";
            if (sTheme == "黑色" || sTheme == "蓝色" || sTheme == "灰色")
            {
            }
            else
            {
                sTheme = "蓝色";
            }
            setTheme(sTheme);

            if (sTheme == "蓝色")
            {
                buttonStyleOffice2007Blue.Checked = true;
            }
            else if (sTheme == "黑色")
            {
                buttonStyleOffice2007Black.Checked = true;
            }
            else if (sTheme == "灰色")
            {
                buttonStyleOffice2007Silver.Checked = true;
            }

        }
        private void saveThemecfg(string sTheme)
        {
                AppStart.setini("system", "color_syswindow", sTheme);
        }

        /// <summary>
        /// 设置系统界面颜色
        /// </summary>
        public void setTheme(string sScheme)
        {
            // Maps the three Chinese names to DotNetBar scheme names and checks the matching
            // button. Any other string goes straight to Enum.Parse. "Blue" therefore works
            // directly, while an unknown name makes Enum.Parse throw ArgumentException.
            if (sScheme == "蓝色")
            {
                sScheme = "Blue";
                buttonStyleOffice2007Blue.Checked = true;
            }
            else if (sScheme == "黑色")
            {
                sScheme = "Black";
                buttonStyleOffice2007Black.Checked = true;
            }
            else if (sScheme == "灰色")
            {
                sScheme = "Silver";
                buttonStyleOffice2007Silver.Checked = true;
            }
            DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme eColorScheme;
            eColorScheme = (DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme)System.Enum.Parse(typeof(DevComponents.DotNetBar.Rendering.eOffice2007ColorScheme), sScheme);

            ribbonControl1.Office2007ColorTable = eColorScheme;
            this.Invalidate();
        }
        private void setTheme(System.Drawing.Color cScheme)
        {
            // Recolours the base Office 2007 table toward cScheme, then assigns the base scheme so
            // the ribbon picks up the changed table.
            RibbonPredefinedColorSchemes.ChangeOffice2007ColorTable(this, m_BaseColorScheme, cScheme);
            ribbonControl1.Office2007ColorTable = m_BaseColorScheme;
            this.Invalidate();
        }
        private void buttonStyleOffice2007Blue_Click(object sender, System.EventArgs e)
        {
            // Applies the theme and then saves it, so LoadDefaultTheme restores the same choice at
            // the next start.
            setTheme("蓝色");
            saveThemecfg("蓝色");
        }

        private void buttonStyleOffice2007Black_Click(object sender, System.EventArgs e)
        {
            setTheme("黑色");
            saveThemecfg("黑色");
        }
        private void buttonStyleOffice2007Silver_Click(object sender, System.EventArgs e)
        {
            setTheme("灰色");
            saveThemecfg("灰色");
        }
        #endregion

        /// <summary>
        /// 重置系统功能
        /// </summary>
        public void Resetpower()
        {
            // Disables every function button listed so no module can be opened while locked;
            // nothing in this method re-enables them.
            BN_Logout.Enabled = false;
            BN_ChangePass.Enabled = false;
            BN_FeeItem.Enabled = false;
            BN_City.Enabled = false;
            BN_Building.Enabled = false;
            BN_Fee_ysgl.Enabled = false;
            BN_FeeUser.Enabled = false;
            BN_FeeWindow.Enabled = false;
            BN_FeeWindow_Repeate.Enabled = false;
            BN_Fee_drawback.Enabled = false;
            BN_Syspower.Enabled = false;
            BN_Sysinit.Enabled = false;
            BN_User.Enabled = false;
            BN_UserWGlx.Enabled = false;
            BN_System.Enabled = false;
            BN_FeeBack.Enabled = false;
            BN_Fee_drawback.Enabled = false;
            BN_FeeBackResp.Enabled = false;
            BN_PREFee.Enabled = false;
            BN_Repair.Enabled = false;
            BN_Worklog.Enabled = false;
            BN_Sysdb.Enabled = false;
            BN_SMSHis.Enabled = false;
            BN_BJSet.Enabled = false;
            BN_SMS_Send.Enabled = false;
            BN_kaidan.Enabled = false;
            BN_cuifei.Enabled = false;
            BN_FeeChongZhang.Enabled=false;
            BN_FeeChongZhang_His.Enabled = false;
            BN_tousu.Enabled = false;

            BN_SMS_Send.Enabled = false;
            BN_sendmsg.Enabled = false;
            BN_sendmsg_his.Enabled = false;

            BN_metertypeset.Enabled = false;
            BN_feecs.Enabled = false;
            BN_FeeFormat.Enabled = false;
            BN_fpcs.Enabled = false;
            BN_sftj_szhz.Enabled = false;
            BN_smscs.Enabled = false;
            BN_staff.Enabled = false;
            BN_ysgl.Enabled = false;
            BN_cblr.Enabled = false;
            BN_ysyehz.Enabled = false;
            BN_carport.Enabled = false;
            BN_blcs.Enabled = false;
            BN_zqsfstatus.Enabled = false;
            BN_FeeUser.Enabled = false;
            BN_Feehis.Enabled = false;
            BN_yscx.Enabled = false;
            BN_FeeMonth.Enabled = false;
            BN_sftj_szhz.Enabled = false;
            BN_sftj_ysws.Enabled = false;
            BN_qtcx.Enabled = false;
            BN_rmztcx.Enabled = false;

            BN_plsf.Enabled = false;
            BN_khsf.Enabled = false;
            BN_ysdr.Enabled = false;
            BN_ysdqtx.Enabled = false;
            BN_sfdqtx.Enabled = false;
            BN_cwht.Enabled = false;
            BN_khht.Enabled = false;
            BN_swtxsz.Enabled = false;

            // After disabling the buttons, only the welcome child is reset; other open children
            // are left to the caller, as rockcheck_OnRockCheckChanged does by calling
            // CloseAllForms next.
            if (this.MdiChildren.Length > 0)
            {
                foreach (Form frmItem in this.MdiChildren)
                {
                    if (frmItem.Name == "frmWelcome")
                    {
                        frmWelcome f1 = (frmWelcome)frmItem;
                        f1.ResetForms();
                        break;
                    }
                }
            }
        }
    }
}
