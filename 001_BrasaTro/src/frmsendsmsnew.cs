/*
 * A dialog that queues one text message for each phone number typed into it. The constructor reads
 * the message route and default signature from the sysconfig table, and writes default rows for
 * any key that is missing. The pick buttons fill the number box from other dialogs, and the
 * template button fills the content box. Sending checks every number, adds the signature when the
 * text lacks one, and stores one SMSRec per number. It then calls AppStart.fsApp.start_check, so
 * the actual sending happens outside this form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Diagnostics;

namespace BrasaTro
{
	/// <summary>
	/// SMS发送窗口
	/// </summary>
	public class frmsendsmsnew : Form
	{
		#region 变量定义
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX Lab_route;
        private DevComponents.DotNetBar.ButtonX BN_modelxz;
        private DevComponents.DotNetBar.LabelX Lab_smssize;
        public DevComponents.DotNetBar.Controls.TextBoxX t_mobileid;
        public DevComponents.DotNetBar.LabelX Lab_classid;
        private DevComponents.DotNetBar.LabelX Lab_content1_desp;
        public DevComponents.DotNetBar.Controls.TextBoxX t_content;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_select;
        private DevComponents.DotNetBar.ButtonItem BN_select_yz;
        private DevComponents.DotNetBar.ButtonItem BN_select_partner;
        private DevComponents.DotNetBar.ButtonX BN_sendmsg;
        private DevComponents.DotNetBar.ButtonX BN_help;
        /// <summary>
        /// 默认信息签名
        /// </summary>
        private string sys_sms_signature = "";
        public string sms_classid = "";
        /// <summary>
        /// Holds the text of the last template picked in BN_modelxz_Click, which is also copied
        /// into t_content.
        /// </summary>
        public string smsdefaultformat = "";
        /// <summary>
        /// 发送手机号码
        /// </summary>
        public string[] s_mobile_array = null;
		#endregion
		#region 窗体设计
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmsendsmsnew));
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.BN_select = new DevComponents.DotNetBar.ButtonX();
            this.BN_select_yz = new DevComponents.DotNetBar.ButtonItem();
            this.BN_select_partner = new DevComponents.DotNetBar.ButtonItem();
            this.Lab_route = new DevComponents.DotNetBar.LabelX();
            this.BN_modelxz = new DevComponents.DotNetBar.ButtonX();
            this.Lab_smssize = new DevComponents.DotNetBar.LabelX();
            this.t_mobileid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.Lab_classid = new DevComponents.DotNetBar.LabelX();
            this.Lab_content1_desp = new DevComponents.DotNetBar.LabelX();
            this.t_content = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_sendmsg = new DevComponents.DotNetBar.ButtonX();
            this.BN_help = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.BN_select);
            this.groupPanel2.Controls.Add(this.Lab_route);
            this.groupPanel2.Controls.Add(this.BN_modelxz);
            this.groupPanel2.Controls.Add(this.Lab_smssize);
            this.groupPanel2.Controls.Add(this.t_mobileid);
            this.groupPanel2.Controls.Add(this.Lab_classid);
            this.groupPanel2.Controls.Add(this.Lab_content1_desp);
            this.groupPanel2.Controls.Add(this.t_content);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(7, 7);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(455, 297);
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 73;
            // 
            // BN_select
            // 
            this.BN_select.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_select.Location = new System.Drawing.Point(379, 11);
            this.BN_select.Name = "BN_select";
            this.BN_select.Size = new System.Drawing.Size(65, 23);
            this.BN_select.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_select_yz,
            this.BN_select_partner});
            this.BN_select.TabIndex = 75;
            this.BN_select.Text = "选择>>";
            // 
            // BN_select_yz
            // 
            this.BN_select_yz.GlobalItem = false;
            this.BN_select_yz.ImagePaddingHorizontal = 8;
            this.BN_select_yz.Name = "BN_select_yz";
            this.BN_select_yz.Text = "客户";
            this.BN_select_yz.Click += new System.EventHandler(this.BN_select_yz_Click);
            // 
            // BN_select_partner
            // 
            this.BN_select_partner.GlobalItem = false;
            this.BN_select_partner.ImagePaddingHorizontal = 8;
            this.BN_select_partner.Name = "BN_select_partner";
            this.BN_select_partner.Text = "同事";
            this.BN_select_partner.Click += new System.EventHandler(this.BN_select_partner_Click);
            // 
            // Lab_route
            // 
            this.Lab_route.BackColor = System.Drawing.Color.Transparent;
            this.Lab_route.ForeColor = System.Drawing.Color.Blue;
            this.Lab_route.Location = new System.Drawing.Point(10, 268);
            this.Lab_route.Name = "Lab_route";
            this.Lab_route.Size = new System.Drawing.Size(65, 16);
            this.Lab_route.TabIndex = 73;
            this.Lab_route.Text = "短信猫";
            // 
            // BN_modelxz
            // 
            this.BN_modelxz.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_modelxz.Location = new System.Drawing.Point(10, 70);
            this.BN_modelxz.Name = "BN_modelxz";
            this.BN_modelxz.Size = new System.Drawing.Size(65, 23);
            this.BN_modelxz.TabIndex = 71;
            this.BN_modelxz.Text = "模版>>";
            this.BN_modelxz.Click += new System.EventHandler(this.BN_modelxz_Click);
            // 
            // Lab_smssize
            // 
            this.Lab_smssize.BackColor = System.Drawing.Color.Transparent;
            this.Lab_smssize.ForeColor = System.Drawing.Color.Red;
            this.Lab_smssize.Location = new System.Drawing.Point(81, 268);
            this.Lab_smssize.Name = "Lab_smssize";
            this.Lab_smssize.Size = new System.Drawing.Size(363, 16);
            this.Lab_smssize.TabIndex = 63;
            this.Lab_smssize.Text = "当前字符数: 0 计费条数: 1    [允许最大字数140]";
            // 
            // t_mobileid
            // 
            this.t_mobileid.Border.Class = "TextBoxBorder";
            this.t_mobileid.Location = new System.Drawing.Point(81, 11);
            this.t_mobileid.MaxLength = 9999;
            this.t_mobileid.Name = "t_mobileid";
            this.t_mobileid.Size = new System.Drawing.Size(292, 21);
            this.t_mobileid.TabIndex = 62;
            this.t_mobileid.WatermarkText = "请输入手机号码,多号码用逗号隔开";
            // 
            // Lab_classid
            // 
            this.Lab_classid.BackColor = System.Drawing.Color.Transparent;
            this.Lab_classid.Location = new System.Drawing.Point(10, 12);
            this.Lab_classid.Name = "Lab_classid";
            this.Lab_classid.Size = new System.Drawing.Size(65, 23);
            this.Lab_classid.TabIndex = 41;
            this.Lab_classid.Text = "手机号码:";
            // 
            // Lab_content1_desp
            // 
            this.Lab_content1_desp.BackColor = System.Drawing.Color.Transparent;
            this.Lab_content1_desp.Location = new System.Drawing.Point(10, 41);
            this.Lab_content1_desp.Name = "Lab_content1_desp";
            this.Lab_content1_desp.Size = new System.Drawing.Size(65, 23);
            this.Lab_content1_desp.TabIndex = 6;
            this.Lab_content1_desp.Text = "短信内容:";
            // 
            // t_content
            // 
            this.t_content.Border.Class = "TextBoxBorder";
            this.t_content.Location = new System.Drawing.Point(81, 41);
            this.t_content.MaxLength = 1000;
            this.t_content.Multiline = true;
            this.t_content.Name = "t_content";
            this.t_content.Size = new System.Drawing.Size(363, 219);
            this.t_content.TabIndex = 7;
            this.t_content.TextChanged += new System.EventHandler(this.t_content_TextChanged);
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Cancel.Location = new System.Drawing.Point(387, 310);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 75;
            this.BN_Cancel.Text = "关闭";
            // 
            // BN_sendmsg
            // 
            this.BN_sendmsg.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_sendmsg.Image = global::BrasaTro.Properties.Resources.arrow_down;
            this.BN_sendmsg.Location = new System.Drawing.Point(306, 310);
            this.BN_sendmsg.Name = "BN_sendmsg";
            this.BN_sendmsg.Size = new System.Drawing.Size(75, 23);
            this.BN_sendmsg.TabIndex = 77;
            this.BN_sendmsg.Text = "发送";
            this.BN_sendmsg.Click += new System.EventHandler(this.BN_sendmsg_Click);
            // 
            // BN_help
            // 
            this.BN_help.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_help.Image = global::BrasaTro.Properties.Resources.win_help;
            this.BN_help.Location = new System.Drawing.Point(7, 310);
            this.BN_help.Name = "BN_help";
            this.BN_help.Size = new System.Drawing.Size(75, 23);
            this.BN_help.TabIndex = 78;
            this.BN_help.Text = "帮助";
            this.BN_help.Click += new System.EventHandler(this.BN_help_Click);
            // 
            // frmsendsmsnew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(471, 343);
            this.Controls.Add(this.BN_help);
            this.Controls.Add(this.BN_sendmsg);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.groupPanel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmsendsmsnew";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发送短信";
            this.Load += new System.EventHandler(this.frmsendsmsnew_Load);
            this.Activated += new System.EventHandler(this.frmsendsmsnew_Activated);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every value below starts at its built-in default and is replaced only when sysconfig
        /// holds exactly one row for that key. If the try block throws, the catch ignores it, so
        /// Lab_route keeps its designer text and sys_sms_signature stays empty.
        /// </summary>
        public frmsendsmsnew() {
            InitializeComponent();
            try {
                string s_routeid = "0";
                string s_comid = "COM1";
                string s_center = "物业公司";
                string s_uid = "";
                string s_pw = "";
                string s_center_id = "";
                DataSet sysds = new DataSet();
                // Readdata returning zero or less means no sysconfig rows matched; the else branch
                // then writes all six defaults.
                if (AppStart.DataResp.Readdata("select * from sysconfig where key_id in('sms_routeid', 'sms_comid', 'sms_centerid', 'sms_signature', 'sms_userid', 'sms_userpass')", ref sysds) > 0) {
                    bool b_found = false;

                    DataRow[] foundrows = sysds.Tables[0].Select("key_id='sms_routeid'");
                    if (foundrows != null) {
                        // A key with two or more rows counts the same as a missing key, so b_found
                        // stays false and sys_key_add is called for it again.
                        if (foundrows.Length == 1) {
                            s_routeid = foundrows[0]["key_value"].ToString();
                            b_found = true;
                        }
                    }
                    if (!b_found) {
                        Dataapps.sys_key_add("sms_routeid", "0", "短信通道");
                    }

                    b_found = false;
                    DataRow[] foundrows1 = sysds.Tables[0].Select("key_id='sms_comid'");
                    if (foundrows1 != null) {
                        if (foundrows1.Length == 1) {
                            s_comid = foundrows1[0]["key_value"].ToString();
                            b_found = true;
                        }
                    }
                    if (!b_found) {
                        Dataapps.sys_key_add("sms_comid", "COM1", "短信猫串口");
                    }

                    b_found = false;
                    DataRow[] foundrows2 = sysds.Tables[0].Select("key_id='sms_centerid'");
                    if (foundrows2 != null) {
                        if (foundrows2.Length == 1) {
                            s_center_id = foundrows2[0]["key_value"].ToString();
                            b_found = true;
                        }
                    }
                    if (!b_found) {
                        Dataapps.sys_key_add("sms_centerid", "", "短信中心号码");
                    }

                    b_found = false;
                    DataRow[] foundrows3 = sysds.Tables[0].Select("key_id='sms_signature'");
                    if (foundrows3 != null) {
                        if (foundrows3.Length == 1) {
                            s_center = foundrows3[0]["key_value"].ToString();
                            b_found = true;
                        }
                    }
                    if (!b_found) {
                        Dataapps.sys_key_add("sms_signature", "物业公司", "默认短信签名");
                    }

                    b_found = false;
                    DataRow[] foundrows4 = sysds.Tables[0].Select("key_id='sms_userid'");
                    if (foundrows4 != null) {
                        if (foundrows4.Length == 1) {
                            s_uid = foundrows4[0]["key_value"].ToString();
                            b_found = true;
                        }
                    }
                    if (!b_found) {
                        Dataapps.sys_key_add("sms_userid", "smstest", "网络短信账号");
                    }

                    b_found = false;
                    DataRow[] foundrows5 = sysds.Tables[0].Select("key_id='sms_userpass'");
                    if (foundrows5 != null) {
                        if (foundrows5.Length == 1) {
                            s_pw = foundrows5[0]["key_value"].ToString();
                            b_found = true;
                        }
                    }
                    if (!b_found) {
                        Dataapps.sys_key_add("sms_userpass", "smstest", "网络短信密码");
                    }
                }
                else {
                    Dataapps.sys_key_add("sms_routeid", "0", "短信通道");
                    Dataapps.sys_key_add("sms_signature", "物业公司", "默认短信签名");
                    Dataapps.sys_key_add("sms_comid", "COM1", "短信猫串口");
                    Dataapps.sys_key_add("sms_centerid", "", "短信中心号码");
                    Dataapps.sys_key_add("sms_userid", "smstest", "网络短信账号");
                    Dataapps.sys_key_add("sms_userpass", "smstest", "网络短信密码");
                }

                // Only the route value "0" selects the network label; any other stored value,
                // including an empty one, shows the modem label.
                if(s_routeid == "0") {
                    Lab_route.Text = "网络短信";
                }
                else {
                    Lab_route.Text = "短信猫";
                }
                // The signature is the only sysconfig value kept on the form; BN_sendmsg_Click
                // appends it to messages that lack one.
                sys_sms_signature = s_center;
            }
            catch {
            }
        }
        private void frmsendsmsnew_Load(object sender, EventArgs e) {
            // Escape now triggers BN_Cancel, whose DialogResult of Cancel closes the form.
            this.CancelButton = BN_Cancel;
        }

        private void BN_select_yz_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            // The menu item stays disabled while the picker is open and is re-enabled on both the
            // cancel path and the accept path.
            BN_select_yz.Enabled = false;
            frmsms_seluser frmsms_seluser1 = new frmsms_seluser();
            if (frmsms_seluser1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) {
                this.Cursor = Cursors.Arrow;
                BN_select_yz.Enabled = true;
                return;
            }
            // The picked numbers replace whatever was already in the box rather than being added
            // to it.
            t_mobileid.Text = frmsms_seluser1.s_resp_mobile;
            t_content.Focus();
            this.Cursor = Cursors.Arrow;
            BN_select_yz.Enabled = true;
        }

        private void BN_select_partner_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            BN_select_partner.Enabled = false;
            frmsms_selpartner frmsms_selpartner1 = new frmsms_selpartner();
            frmsms_selpartner1.select_type = "mobile";
            if (frmsms_selpartner1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) {
                this.Cursor = Cursors.Arrow;
                BN_select_partner.Enabled = true;
                return;
            }
            t_mobileid.Text = frmsms_selpartner1.s_resp_mobile;
            t_content.Focus();
            this.Cursor = Cursors.Arrow;
            BN_select_partner.Enabled = true;
        }

        private void BN_modelxz_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            frmmodelxz frmmodelxz1 = new frmmodelxz();
            // The quoted list is handed to ListRecs before the dialog is shown, so the picker
            // opens already loaded.
            frmmodelxz1.ListRecs("'2','3','4','5'");
            if (frmmodelxz1.ShowDialog() == System.Windows.Forms.DialogResult.Cancel) {
                this.Cursor = Cursors.Arrow;
            }
            else {
                smsdefaultformat = frmmodelxz1.s_selected_model;
                // Setting the text also raises t_content_TextChanged, and the next two lines then
                // refresh the count label a second time.
                t_content.Text = smsdefaultformat;
                int smslen = getsmslen();
                Lab_smssize.Text = string.Format("当前字数: {0} 计费条数: {1}    [允许最大字符数: 140]", smslen, sms_kill_num(smslen));
                this.Cursor = Cursors.Arrow;
            }
        }
		/// <summary>
		/// 得到短信长度
		/// </summary>
		/// <returns>int</returns>
        private int getsmslen() {
            // The count is the number of UTF-16 characters as typed, before trimming and before
            // the signature is added.
            if (t_content.Text == "") {
                return 0;
            }
            else {
                return t_content.Text.Length;
            }
        }
        /// <summary>
		/// 发送短信
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void BN_sendmsg_Click(object sender, EventArgs e) {
            if (t_mobileid.Text == "") {
                MessageBox.Show("请填写手机号码!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Resetting DialogResult to None keeps the form open when it is shown modally, so
                // the user can correct the input.
                DialogResult = DialogResult.None;
                t_mobileid.Focus();
                return;
            }
            s_mobile_array = t_mobileid.Text.Split(',');
            if (s_mobile_array == null) {
                MessageBox.Show("请填写手机号码!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DialogResult = DialogResult.None;
                t_mobileid.Focus();
                return;
            }
            if (s_mobile_array.Length < 1) {
                MessageBox.Show("请填写手机号码!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DialogResult = DialogResult.None;
                t_mobileid.Focus();
                return;
            }
            // Each comma-separated item must pass checkcode on its own. In "13800000000,
            // 13900000000" the second item is " 13900000000", which has 12 characters and fails,
            // and a trailing comma yields an empty item that also fails.
            for (int i = 0; i < s_mobile_array.Length; i++) {
                if (!checkcode(s_mobile_array[i])) {
                    MessageBox.Show("号码中有错误项目,请更正后再操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    DialogResult = DialogResult.None;
                    t_mobileid.Focus();
                    return;
                }
            }

            if (t_content.Text == "") {
                MessageBox.Show("请填写短信内容!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DialogResult = DialogResult.None;
                t_content.Focus();
                return;
            }
            else {
                string s_content = t_content.Text.Trim();
                // The content is trimmed first, and the signature is appended only when
                // Basicfs.check_sms_issignature reports none.
                if (!Basicfs.check_sms_issignature(s_content)) {
                    s_content += "【" + sys_sms_signature + "】";
                }
                if (MessageBox.Show("即将发送短信,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) {
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                else {
                    BN_sendmsg.Enabled = false;
                    int i_true = 0;
                    int i_false = 0;
                    // Each number gets its own SMSRec with the same text, the current login id and
                    // status "0".
                    for (int i = 0; i < s_mobile_array.Length; i++) {
                        SMSRec smsrec1 = new SMSRec();
                        smsrec1.sms_id = "";
                        smsrec1.sms_classid = "";
                        smsrec1.sms_distinctid = s_mobile_array[i];
                        smsrec1.sms_loginid = AppStart.sLoginId;
                        smsrec1.sms_note = s_content;
                        smsrec1.sms_createtime = Basicfs.GetTimeString();
                        smsrec1.sms_sendtime = "";
                        smsrec1.user_id = "";
                        smsrec1.route_id = "";
                        smsrec1.sms_status = "0";
                        smsrec1.sms_creator = AppStart.fsApp.taskcheck.s_sms_creator;
                        // The first failed SMSRec_Add stops the loop, so i_false never exceeds 1
                        // and later numbers are neither stored nor counted. With three numbers and
                        // a failure on the second, i_true is 1, i_false is 1 and the third is
                        // skipped.
                        if (!Dataapps.SMSRec_Add(smsrec1)) {
                            i_false++;
                            break;
                        }
                        i_true++;
                    }
                    if (i_true > 0) {
                        // Only the number box is cleared after a success; the message text stays
                        // for another send.
                        t_mobileid.Text = "";
                        // start_check runs once after the batch and only when at least one record
                        // was stored.
                        AppStart.fsApp.start_check();
                        this.Cursor = Cursors.Arrow;
                        BN_sendmsg.Enabled = true;
                        if (i_false > 0) {
                            MessageBox.Show(string.Format("提交短信成功数:{0},失败数:{1}!", i_true, i_false), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else {
                            MessageBox.Show("提交短信成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else {
                        this.Cursor = Cursors.Arrow;
                        BN_sendmsg.Enabled = true;
                        MessageBox.Show("短信提交失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        private void t_content_TextChanged(object sender, EventArgs e) {
            int smslen = getsmslen();
            Lab_smssize.Text = string.Format("当前字数: {0} 计费条数: {1}    [允许最大字数: 140]", smslen, sms_kill_num(smslen));
        }
        private void frmsendsmsnew_Activated(object sender, EventArgs e) {
            // Focus returns to the content box each time the form is activated, not just the first
            // time.
            t_content.Focus();
        }
		/// <summary>
		/// 校验手机号码
		/// </summary>
		/// <returns>bool</returns>
        private bool checkcode(string s_mobile) {
            // A number must have exactly 11 characters and pass Basicfs.isnumber, so spaces, plus
            // signs or dashes make it fail.
            if (s_mobile.Length != 11) {
                return false;
            }
            if (!Basicfs.isnumber(s_mobile)) {
                return false;
            }
            return true;
        }
		/// <summary>
		/// 计算计费条数
		/// </summary>
		/// <returns>int</returns>
        private int sms_kill_num(int smslen) {
            // The billing count comes from length alone. A length of 0 gives 0, 1 to 69 gives 1,
            // and anything from 70 up gives 2, so both 140 and 300 give 2.
            if (smslen == 0) {
                return 0;
            }
            if (smslen < 70) {
                return 1;
            }
            return 2;
        }

        private void BN_help_Click(object sender, EventArgs e) {
            // When AppStart.is_oem is set the help button does nothing.
            if (AppStart.is_oem) {
                return;
            }
            else {
                try {
                    // The help page opens in the default browser through the shell, and any
                    // exception from the launch is ignored.
                    Process.Start("http://www.helpdesk.example/help/rcgl/thread-99-1-1.aspx");
                }
                catch {
                }
            }
        }
		#endregion
        }
        }
