/*
 * Edits the SMS settings: the send route, the modem serial port, the service-centre number, the
 * default signature, and the account id and password for network SMS. The constructor reads these
 * six keys from the sysconfig table into the controls and inserts a default row for any key not
 * found exactly once. OK writes all six back with Dataapps.sys_key_set. The account buttons copy
 * the current id and password into the static smsdk.sms_topsms fields before each remote call, or
 * open registration dialogs. A one-second timer started by registration later reloads the id and
 * password from smsdk.ini.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace BrasaTro
{
	/// <summary>
	/// ( 短信参数设置 ) 的摘要说明。
	/// </summary>
	public class frmsmscs : System.Windows.Forms.Form
	{
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX BN_SMS_QUERY;
        private DevComponents.DotNetBar.Controls.TextBoxX t_sms_userpass;
        private DevComponents.DotNetBar.Controls.TextBoxX t_sms_userid;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX9;
        /// <summary>
        /// The selected index of this list is the stored sms_routeid value: 0 for the first entry
        /// added in the constructor, 1 for the second.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx t_routeid;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.ButtonX BN_SMS_XGPASS;


		/// <summary>
		/// Owns timer1, so Dispose releases the timer with this container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmsmscs()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // Fixed port list COM1 to COM8; the stored sms_comid value is shown later through
            // Text, after the list is filled.
            t_sms_comid.Items.Clear();
            t_sms_comid.Items.Add("COM1");
            t_sms_comid.Items.Add("COM2");
            t_sms_comid.Items.Add("COM3");
            t_sms_comid.Items.Add("COM4");
            t_sms_comid.Items.Add("COM5");
            t_sms_comid.Items.Add("COM6");
            t_sms_comid.Items.Add("COM7");
            t_sms_comid.Items.Add("COM8");
            t_sms_comid.SelectedIndex = 0;
            t_routeid.Items.Clear();
            t_routeid.Items.Add("网络短信");
            t_routeid.Items.Add("短信猫");
            t_routeid.SelectedIndex = 0;
  
            try
            {
                // Local defaults r1 to r6 stay in effect for any key whose row is missing or
                // duplicated, and also if the query throws.
                string r1 = "0"; //网络短信

                string r2 = "COM1";
                string r3 = "物业公司";
                string r4 = "";//短信中心
                string r5 = ""; //账号
                string r6 = ""; //密码

                System.Data.DataSet mydata = new DataSet();
                // One query fetches all six keys; a result of zero or less sends control to the
                // else branch, which inserts all six defaults.
                if (AppStart.DataResp.Readdata("select * from sysconfig where key_id in('sms_routeid', 'sms_comid', 'sms_centerid', 'sms_signature', 'sms_userid', 'sms_userpass')", ref mydata) > 0)
                {
                    bool isadd = false;

                    // Each key is used only when exactly one row matches; zero or several matches
                    // leave isadd false, so a default row is added for that key.
                    System.Data.DataRow[] dr4 = mydata.Tables[0].Select("key_id='sms_routeid'"); //短信通道
                    if (dr4 != null)
                    {
                        if (dr4.Length == 1)
                        {
                            r1 = dr4[0]["key_value"].ToString();
                            isadd = true;
                        }
                    }
                    if (!isadd) { Dataapps.sys_key_add("sms_routeid", "0", "短信通道"); }


                    isadd = false;
                    System.Data.DataRow[] dr5 = mydata.Tables[0].Select("key_id='sms_comid'"); //短信猫串口
                    if (dr5 != null)
                    {
                        if (dr5.Length == 1)
                        {
                            r2 = dr5[0]["key_value"].ToString();
                            isadd = true;
                        }
                    }
                    if (!isadd) { Dataapps.sys_key_add("sms_comid", "COM1", "短信猫串口"); }



                    isadd = false;
                    System.Data.DataRow[] dr8 = mydata.Tables[0].Select("key_id='sms_centerid'"); //短信中心号码
                    if (dr8 != null)
                    {
                        if (dr8.Length == 1)
                        {
                            r4 = dr8[0]["key_value"].ToString();
                            isadd = true;
                        }
                    }
                    if (!isadd) { Dataapps.sys_key_add("sms_centerid", "", "短信中心号码"); }




                    isadd = false;
                    System.Data.DataRow[] dr1 = mydata.Tables[0].Select("key_id='sms_signature'"); //默认短信签名
                    if (dr1 != null)
                    {
                        if (dr1.Length == 1)
                        {
                            r3= dr1[0]["key_value"].ToString();
                            isadd = true;
                        }
                    }
                    if (!isadd) { Dataapps.sys_key_add("sms_signature", "物业公司", "默认短信签名"); }

                    isadd = false;
                    System.Data.DataRow[] dr10 = mydata.Tables[0].Select("key_id='sms_userid'"); //账号
                    if (dr10 != null)
                    {
                        if (dr10.Length == 1)
                        {
                            r5= dr10[0]["key_value"].ToString();
                            isadd = true;
                        }
                    }
                    // The default inserted here differs from r5, so on the open that creates the
                    // row the box still shows the empty r5.
                    if (!isadd) { Dataapps.sys_key_add("sms_userid", "smstest", "网络短信账号"); }

                    isadd = false;
                    System.Data.DataRow[] dr12 = mydata.Tables[0].Select("key_id='sms_userpass'"); //密码
                    if (dr12 != null)
                    {
                        if (dr12.Length == 1)
                        {
                            r6= dr12[0]["key_value"].ToString();
                            isadd = true;
                        }
                    }
                    if (!isadd) { Dataapps.sys_key_add("sms_userpass", "CHANGE_ME", "网络短信密码"); }

                }
                else
                {
                    Dataapps.sys_key_add("sms_routeid", "0", "短信通道");
                    Dataapps.sys_key_add("sms_signature", "物业公司", "默认短信签名");
                    Dataapps.sys_key_add("sms_comid", "COM1", "短信猫串口");
                    Dataapps.sys_key_add("sms_centerid", "", "短信中心号码");
                    Dataapps.sys_key_add("sms_userid", "smstest", "网络短信账号");
                    Dataapps.sys_key_add("sms_userpass", "CHANGE_ME", "网络短信密码");


                }

                t_sms_comid.Text = r2;

                // The stored route string is turned into an int and used directly as the list
                // index, so it must be 0 or 1 to match the two entries.
                t_routeid.SelectedIndex = Basicfs.getint(r1);
                t_sms_userid.Text = r5;
                t_sms_userpass.Text = r6;

                t_sms_signature.Text = r3;
                t_sms_centerid.Text = r4;

            }
            catch
            {

            }
        }

        private void frmsmscs_Load(object sender, System.EventArgs e)
        {
            // Enter triggers BN_OK and Esc triggers BN_Cancel; both buttons also set DialogResult,
            // so either one closes the form.
            AcceptButton = BN_OK;
            CancelButton = BN_Cancel;
        }
        private void BN_SMS_QUERY_Click(object sender, System.EventArgs e)
        {
            BN_SMS_QUERY.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            this.AddMsg("正在查询,请稍候...");

            string sErrMsg = "";
            // The remote call reads its credentials from these static fields, so the text box
            // values must be copied in first.
            smsdk.sms_topsms.s_user_id = t_sms_userid.Text;
            smsdk.sms_topsms.s_user_pass = t_sms_userpass.Text;

            // A negative return means failure, with the reason in sErrMsg; otherwise the return is
            // the number of messages the account can still send.
            int iret = smsdk.sms_topsms.get_msmleft_linkws(ref sErrMsg);
            // The button and cursor are restored before the result is checked, so both outcomes
            // leave the form usable.
            BN_SMS_QUERY.Enabled = true;
            this.AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            if (iret < 0)
            {
                MessageBox.Show("查询失败!" + sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            MessageBox.Show(string.Format("当前账号可发送短信剩余{0}条!",iret), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }


        private void BN_OK_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.AddMsg("正在查询,请稍候...");

                // The route is saved as its list index, which is the format the constructor
                // expects when it reads it back.
                Dataapps.sys_key_set("sms_routeid", t_routeid.SelectedIndex.ToString());
                Dataapps.sys_key_set("sms_signature", t_sms_signature.Text);
                Dataapps.sys_key_set("sms_comid", t_sms_comid.Text);
                Dataapps.sys_key_set("sms_centerid", t_sms_centerid.Text);
                Dataapps.sys_key_set("sms_userid", t_sms_userid.Text);
                Dataapps.sys_key_set("sms_userpass", t_sms_userpass.Text);

                this.AddMsg("Ready");

            }
            catch
            {
            }

         
        }
        private void AddMsg(string sMsg)
        {
            // Status text is routed to the application's shared window through AppStart.fsApp.
            AppStart.fsApp.ShowMsg(sMsg);
        }

        /// <summary>
        /// Sets the wait cursor, then pumps window messages every 50 ms until the millisecond part
        /// of the elapsed time passes 300.
        /// </summary>
        public void WaitMsg()
        {
            Cursor = Cursors.WaitCursor;

            DateTime dtStart = System.DateTime.Now;
            while (true)
            {
                System.Windows.Forms.Application.DoEvents();
                TimeSpan ts = System.DateTime.Now - dtStart;
                if (ts.Milliseconds > 300) break;
                System.Threading.Thread.Sleep(50);
            }
  

        }

        private void frmsmscs_Activated(object sender, System.EventArgs e)
        {

            // Runs on every activation, including when the form regains focus after a child dialog
            // closes.
            t_sms_userid.Focus();
        }

        private void BN_SMS_XGPASS_Click(object sender, System.EventArgs e)
        {
            frmsmsxgpass smsxgpaess = new frmsmsxgpass();

            // The old-password field is prefilled from the current box, and that same value is
            // sent as the old password below.
            smsxgpaess.t_pass_old.Text= t_sms_userpass.Text;

            if (smsxgpaess.ShowDialog() != DialogResult.OK) return;

            if (System.Windows.Forms.MessageBox.Show("确认要修改密码吗?", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }

         
            BN_SMS_XGPASS.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            this.AddMsg("正在修改密码,请稍候...");

            smsdk.sms_topsms.s_user_id = t_sms_userid.Text;
            smsdk.sms_topsms.s_user_pass = t_sms_userpass.Text;

            // Only a return of 1 counts as success; any other value falls through to the failure
            // message.
            int iret = smsdk.sms_topsms.password_xg(smsdk.sms_topsms.s_user_pass, smsxgpaess.t_pass_new.Text);

            BN_SMS_XGPASS.Enabled = true;
            this.AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            if (iret ==1)
            {
                // On success the new password goes into the static field and the text box, but
                // reaches sysconfig only when OK is pressed.
                smsdk.sms_topsms.s_user_pass = smsxgpaess.t_pass_new.Text;
                t_sms_userpass.Text= smsxgpaess.t_pass_new.Text;
                MessageBox.Show("修改成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            MessageBox.Show("修改失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);


        }

        private void BN_help_Click(object sender, System.EventArgs e)
        {
            // With AppStart.is_oem set, the help button does nothing.
            if (AppStart.is_oem)
            {
                return;
            }

            try
            {
                // Any failure to launch the browser is ignored.
                System.Diagnostics.Process.Start("http://www.pms-vendor.example/help/thread-107-1-1.aspx");

            }
            catch
            {
            }
        }

        private void BN_reg_Click(object sender, System.EventArgs e)
        {
            // The timer is started before the modal dialog opens; a WinForms timer still ticks
            // while ShowDialog runs, so new credentials can be picked up during or after
            // registration.
            timer1.Start();
            this.Cursor = Cursors.WaitCursor;
            // Mode 0 is used for a new registration, while BN_updreg uses mode 1 and passes the
            // current credentials.
            frmsmsreg ff = new frmsmsreg(0);
            ff.Text = "注册新账号";
            ff.ShowDialog();
            this.Cursor = Cursors.Arrow;


        }

        private void BN_updreg_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            frmsmsreg ff = new frmsmsreg(1);
            ff.Text = "修改注册资料";
            ff.sms_loginid = t_sms_userid.Text;
            ff.sms_loginpass = t_sms_userpass.Text;
            ff.ShowDialog();
            this.Cursor = Cursors.Arrow;

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Polls once per second and does nothing until AppStart.smsloginregstatus becomes
            // true.
            if (AppStart.smsloginregstatus == false)
            {
                return;
            }
        

            try
            {
                // Reads userid and userpass from the topsms section of smsdk.ini in the startup
                // folder; these values go only into the text boxes until OK saves them.
                Ini ini = new Ini(Application.StartupPath + "\\smsdk.ini");

                t_sms_userid.Text= ini.IniReadValue("topsms", "userid");
                t_sms_userpass.Text = ini.IniReadValue("topsms", "userpass");
            }
            catch { }

            // The timer stops and the flag is cleared even when reading the ini file fails, so
            // each registration triggers at most one reload.
            timer1.Stop();
            AppStart.smsloginregstatus = false;

        }

        /// <summary>
        /// This button is hidden in the designer, so its handler runs only if something makes the
        /// button visible.
        /// </summary>
        private void BN_smscz_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://sms.pms-vendor.example");
            }
            catch
            {
            }
        }

        private DevComponents.DotNetBar.ButtonX BN_help;

        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// A drop-down list, so only COM1 to COM8 can be chosen; the value is saved from Text.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx t_sms_comid;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.TabPage tabPage2;
        private DevComponents.DotNetBar.ButtonX BN_reg;
        private DevComponents.DotNetBar.ButtonX BN_updreg;
        /// <summary>
        /// Runs at a 1000 ms interval; BN_reg starts it and timer1_Tick stops it.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.ButtonX BN_smscz;
        private System.Windows.Forms.TabPage tabPage3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX t_sms_signature;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX t_sms_centerid;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only managed components are released here; the base class disposes the child
            // controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.BN_help = new DevComponents.DotNetBar.ButtonX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.t_sms_signature = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.t_routeid = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.BN_smscz = new DevComponents.DotNetBar.ButtonX();
            this.BN_updreg = new DevComponents.DotNetBar.ButtonX();
            this.BN_reg = new DevComponents.DotNetBar.ButtonX();
            this.BN_SMS_XGPASS = new DevComponents.DotNetBar.ButtonX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.BN_SMS_QUERY = new DevComponents.DotNetBar.ButtonX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.t_sms_userpass = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.t_sms_userid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.t_sms_centerid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.t_sms_comid = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.customTabControl1);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(9, 7);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(463, 274);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 17;
            // 
            // BN_help
            // 
            this.BN_help.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_help.Image = global::BrasaTro.Properties.Resources.win_help;
            this.BN_help.Location = new System.Drawing.Point(9, 288);
            this.BN_help.Name = "BN_help";
            this.BN_help.Size = new System.Drawing.Size(75, 23);
            this.BN_help.TabIndex = 79;
            this.BN_help.Text = "帮助";
            this.BN_help.Click += new System.EventHandler(this.BN_help_Click);
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(396, 288);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 19;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(315, 288);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 18;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabPage3);
            this.customTabControl1.Controls.Add(this.tabPage2);
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.customTabControl1.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.customTabControl1.DisplayStyleProvider.FocusTrack = true;
            this.customTabControl1.DisplayStyleProvider.HotTrack = true;
            this.customTabControl1.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.customTabControl1.DisplayStyleProvider.Opacity = 1F;
            this.customTabControl1.DisplayStyleProvider.Overlap = 0;
            this.customTabControl1.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
            this.customTabControl1.DisplayStyleProvider.Radius = 2;
            this.customTabControl1.DisplayStyleProvider.ShowTabCloser = false;
            this.customTabControl1.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.customTabControl1.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.customTabControl1.HotTrack = true;
            this.customTabControl1.ItemSize = new System.Drawing.Size(60, 20);
            this.customTabControl1.Location = new System.Drawing.Point(6, 4);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(445, 258);
            this.customTabControl1.TabIndex = 62;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.labelX2);
            this.tabPage3.Controls.Add(this.t_sms_signature);
            this.tabPage3.Controls.Add(this.t_routeid);
            this.tabPage3.Controls.Add(this.labelX5);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(437, 229);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "短信通道";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(88, 106);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(62, 16);
            this.labelX2.TabIndex = 61;
            this.labelX2.Text = "默认签名";
            // 
            // t_sms_signature
            // 
            this.t_sms_signature.Border.Class = "TextBoxBorder";
            this.t_sms_signature.Location = new System.Drawing.Point(166, 104);
            this.t_sms_signature.Name = "t_sms_signature";
            this.t_sms_signature.Size = new System.Drawing.Size(149, 21);
            this.t_sms_signature.TabIndex = 62;
            // 
            // t_routeid
            // 
            this.t_routeid.DisplayMember = "Text";
            this.t_routeid.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_routeid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_routeid.FormattingEnabled = true;
            this.t_routeid.Location = new System.Drawing.Point(166, 68);
            this.t_routeid.Name = "t_routeid";
            this.t_routeid.Size = new System.Drawing.Size(149, 22);
            this.t_routeid.TabIndex = 57;
            // 
            // labelX5
            // 
            this.labelX5.Location = new System.Drawing.Point(88, 71);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(72, 16);
            this.labelX5.TabIndex = 8;
            this.labelX5.Text = "短信通道";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.BN_smscz);
            this.tabPage2.Controls.Add(this.BN_updreg);
            this.tabPage2.Controls.Add(this.BN_reg);
            this.tabPage2.Controls.Add(this.BN_SMS_XGPASS);
            this.tabPage2.Controls.Add(this.labelX9);
            this.tabPage2.Controls.Add(this.BN_SMS_QUERY);
            this.tabPage2.Controls.Add(this.labelX11);
            this.tabPage2.Controls.Add(this.t_sms_userpass);
            this.tabPage2.Controls.Add(this.t_sms_userid);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(437, 229);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "网络短信";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // BN_smscz
            // 
            this.BN_smscz.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_smscz.Location = new System.Drawing.Point(205, 27);
            this.BN_smscz.Name = "BN_smscz";
            this.BN_smscz.Size = new System.Drawing.Size(81, 23);
            this.BN_smscz.TabIndex = 65;
            this.BN_smscz.Text = "账号充值";
            this.BN_smscz.Visible = false;
            this.BN_smscz.Click += new System.EventHandler(this.BN_smscz_Click);
            // 
            // BN_updreg
            // 
            this.BN_updreg.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_updreg.Location = new System.Drawing.Point(118, 27);
            this.BN_updreg.Name = "BN_updreg";
            this.BN_updreg.Size = new System.Drawing.Size(81, 23);
            this.BN_updreg.TabIndex = 64;
            this.BN_updreg.Text = "修改账号档案";
            this.BN_updreg.Click += new System.EventHandler(this.BN_updreg_Click);
            // 
            // BN_reg
            // 
            this.BN_reg.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_reg.Location = new System.Drawing.Point(43, 27);
            this.BN_reg.Name = "BN_reg";
            this.BN_reg.Size = new System.Drawing.Size(69, 23);
            this.BN_reg.TabIndex = 63;
            this.BN_reg.Text = "注册账号";
            this.BN_reg.Click += new System.EventHandler(this.BN_reg_Click);
            // 
            // BN_SMS_XGPASS
            // 
            this.BN_SMS_XGPASS.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_SMS_XGPASS.Location = new System.Drawing.Point(314, 111);
            this.BN_SMS_XGPASS.Name = "BN_SMS_XGPASS";
            this.BN_SMS_XGPASS.Size = new System.Drawing.Size(81, 23);
            this.BN_SMS_XGPASS.TabIndex = 62;
            this.BN_SMS_XGPASS.Text = "修改密码";
            this.BN_SMS_XGPASS.Click += new System.EventHandler(this.BN_SMS_XGPASS_Click);
            // 
            // labelX9
            // 
            this.labelX9.Location = new System.Drawing.Point(43, 82);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(52, 16);
            this.labelX9.TabIndex = 8;
            this.labelX9.Text = "账号";
            // 
            // BN_SMS_QUERY
            // 
            this.BN_SMS_QUERY.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_SMS_QUERY.Location = new System.Drawing.Point(314, 79);
            this.BN_SMS_QUERY.Name = "BN_SMS_QUERY";
            this.BN_SMS_QUERY.Size = new System.Drawing.Size(81, 23);
            this.BN_SMS_QUERY.TabIndex = 61;
            this.BN_SMS_QUERY.Text = "查询剩余数";
            this.BN_SMS_QUERY.Click += new System.EventHandler(this.BN_SMS_QUERY_Click);
            // 
            // labelX11
            // 
            this.labelX11.Location = new System.Drawing.Point(43, 116);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(52, 16);
            this.labelX11.TabIndex = 58;
            this.labelX11.Text = "密码";
            // 
            // t_sms_userpass
            // 
            this.t_sms_userpass.Border.Class = "TextBoxBorder";
            this.t_sms_userpass.Location = new System.Drawing.Point(102, 111);
            this.t_sms_userpass.Name = "t_sms_userpass";
            this.t_sms_userpass.Size = new System.Drawing.Size(202, 21);
            this.t_sms_userpass.TabIndex = 60;
            this.t_sms_userpass.PasswordChar = '*';
            // 
            // t_sms_userid
            // 
            this.t_sms_userid.Border.Class = "TextBoxBorder";
            this.t_sms_userid.Location = new System.Drawing.Point(102, 80);
            this.t_sms_userid.Name = "t_sms_userid";
            this.t_sms_userid.Size = new System.Drawing.Size(202, 21);
            this.t_sms_userid.TabIndex = 59;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelX3);
            this.tabPage1.Controls.Add(this.t_sms_centerid);
            this.tabPage1.Controls.Add(this.t_sms_comid);
            this.tabPage1.Controls.Add(this.labelX1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(437, 229);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "短信猫";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(88, 106);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(81, 16);
            this.labelX3.TabIndex = 63;
            this.labelX3.Text = "短信中心号码";
            // 
            // t_sms_centerid
            // 
            this.t_sms_centerid.Border.Class = "TextBoxBorder";
            this.t_sms_centerid.Location = new System.Drawing.Point(175, 104);
            this.t_sms_centerid.Name = "t_sms_centerid";
            this.t_sms_centerid.Size = new System.Drawing.Size(140, 21);
            this.t_sms_centerid.TabIndex = 64;
            // 
            // t_sms_comid
            // 
            this.t_sms_comid.DisplayMember = "Text";
            this.t_sms_comid.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_sms_comid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_sms_comid.FormattingEnabled = true;
            this.t_sms_comid.Location = new System.Drawing.Point(175, 68);
            this.t_sms_comid.Name = "t_sms_comid";
            this.t_sms_comid.Size = new System.Drawing.Size(140, 22);
            this.t_sms_comid.TabIndex = 59;
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(88, 71);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(81, 16);
            this.labelX1.TabIndex = 58;
            this.labelX1.Text = "短信猫串口";
            // 
            // frmsmscs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.BN_help);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmsmscs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "短信参数";
            this.Load += new System.EventHandler(this.frmsmscs_Load);
            this.Activated += new System.EventHandler(this.frmsmscs_Activated);
            this.groupPanel1.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
