/*
 * Modal login dialog for the application. The constructor fills the user box with the id saved in
 * the INI file and lists active sysUser ids. OK looks up the entered id, then checks the password.
 * If both match and the user has a role, it publishes the login on AppStart, loads the user's
 * powers and starts background services on the first run only. The form refuses to close until
 * AppStart.IsPassChecked is true. Successful login and Cancel are the two handlers here that set
 * that flag.
 */
using System;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace BrasaTro
{
    public class frmSysLogin : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// One shared count of failed attempts, covering both unknown accounts and wrong passwords.
		/// A successful login resets it to 0.
		/// </summary>
		private int errortimes=0;
		private ButtonX BN_Cancel;
		private ButtonX BN_OK;
		public TextBoxX t_Pass;
		public ComboBoxEx t_UserId;
		private System.Windows.Forms.Label label1;

        public frmSysLogin()
        {
            InitializeComponent();

            if (File.Exists(Application.StartupPath + "\\" + AppStart.SysConfig))
            {
                Ini SysIni = new Ini(Application.StartupPath + "\\" + AppStart.SysConfig);
                this.t_UserId.Text = SysIni.IniReadValue("system", "DefaultUserId");
            }
            this.ListUser();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.t_UserId = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.t_Pass = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // t_UserId
            // 
            this.t_UserId.DisplayMember = "Text";
            this.t_UserId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_UserId.FormattingEnabled = true;
            this.t_UserId.Location = new System.Drawing.Point(186, 56);
            this.t_UserId.MaxLength = 20;
            this.t_UserId.Name = "t_UserId";
            this.t_UserId.Size = new System.Drawing.Size(107, 22);
            this.t_UserId.TabIndex = 4;
            // 
            // t_Pass
            // 
            this.t_Pass.Border.Class = "TextBoxBorder";
            this.t_Pass.Location = new System.Drawing.Point(186, 93);
            this.t_Pass.MaxLength = 20;
            this.t_Pass.Name = "t_Pass";
            this.t_Pass.PasswordChar = '*';
            this.t_Pass.Size = new System.Drawing.Size(107, 21);
            this.t_Pass.TabIndex = 0;
            this.t_Pass.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_Pass_KeyDown);
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Cancel.Location = new System.Drawing.Point(245, 132);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(62, 23);
            this.BN_Cancel.TabIndex = 3;
            this.BN_Cancel.Text = "关闭";
            this.BN_Cancel.Click += new System.EventHandler(this.BN_Cancel_Click);
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(175, 132);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(62, 23);
            this.BN_OK.TabIndex = 2;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(74, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(227, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "请输入登录用户和密码(默认密码:666666)";
            // 
            // frmSysLogin
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BrasaTro.Properties.Resources.login2;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(352, 186);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.t_UserId);
            this.Controls.Add(this.t_Pass);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSysLogin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.TopMost = true;
            this.Activated += new System.EventHandler(this.frmSysLogin_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSysLogin_FormClosing);
            this.Load += new System.EventHandler(this.frmSysLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

		/// <summary>
		/// Prepares the dialog for another login. The saved default id is reloaded and the password
		/// cleared only when the config file exists. The user list is refreshed only when
		/// AppStart.IsASA is set.
		/// </summary>
		public void ResetLogin()
		{
			if (File.Exists(Application.StartupPath + "\\" + AppStart.SysConfig))
			{
				Ini SysIni = new Ini(Application.StartupPath + "\\" + AppStart.SysConfig);
				this.t_UserId.Text = SysIni.IniReadValue("system", "DefaultUserId");
				this.t_Pass.Text = "";
			}
				
			if(AppStart.IsASA)
				this.ListUser();
		}

		/// <summary>
		/// 显示系统登录用户
		/// </summary>
        private void ListUser() 
		{
			DataSet recds=new DataSet();
			int reccount=0;

			// Readdata returns the row count. If no active user is found, the method returns
			// before clearing, so the existing items stay in the list.
			reccount=AppStart.DataResp.Readdata(@"select * from sysUser where user_status=1 order by user_id",ref recds);
			if (reccount < 1)  return ;
			t_UserId.Items.Clear();
			try 
			{
				for (int i=0; i < recds.Tables[0].Rows.Count; i++) 
				{
					t_UserId.Items.Add(recds.Tables[0].Rows[i]["user_id"].ToString());
				}
			}
			catch 
			{}
		}

        #region 事件

        private void BN_OK_Click(object sender, System.EventArgs e)
        {
            if (this.t_UserId.Text == "")
            {
                this.t_UserId.Focus();
                MessageBox.Show("请输入登录帐号!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            // Doubles single quotes so the id can sit inside a quoted SQL literal. For example,
            // O'Neil becomes O''Neil.
            string safeUserId = this.t_UserId.Text.Replace("'", "''");
            DataSet tmpds = new DataSet();
			int cc=AppStart.DataResp.Readdata("select * from sysUser where user_id='" + safeUserId + "' and user_status=1",ref tmpds);
			// The OK branch runs only when exactly one active row matches. Zero rows, or any other
			// count, goes to the "account does not exist" branch.
			if (cc == 1)
			{
				// Compares the stored user_password text with the value MD5Key.GetKeyPass returns
				// for the typed password.
				if (tmpds.Tables[0].Rows[0]["user_password"].ToString() == MD5Key.GetKeyPass(this.t_Pass.Text))
				{
					if(File.Exists(Application.StartupPath+"\\" + AppStart.SysConfig))
					{
						Ini SysIni=new Ini(Application.StartupPath + "\\" + AppStart.SysConfig);
						// Saves the id so the constructor and ResetLogin prefill it next time.
						SysIni.IniWriteValue("system","DefaultUserId",this.t_UserId.Text);
					}
					DataSet recds=new DataSet();
					int reccount=AppStart.DataResp.Readdata("select * from sysUserRole where user_id='" + safeUserId + "'",ref recds);
					if(reccount < 1)
					{
                        MessageBox.Show("帐号所在组未定义,不能登录系统!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				        AppStart.fsApp.HaltClose();
						return;
					}
					else
					{
						AppStart.sLoginId=this.t_UserId.Text;
						// Only the first sysUserRole row is used as the session's role.
						AppStart.sRoleId=recds.Tables[0].Rows[0]["Role_ID"].ToString();

						this.t_Pass.Text="";
						errortimes=0;
						AppStart.IsPassChecked=true;
						//重试ListPower，以便能得到用户的有效权限
						for(int iRetry=0;iRetry<3;iRetry++)
						{
							if(AppStart.fsApp.ListPower(AppStart.sLoginId)>0)
								break;
						}


						Dataapps.add_worklog("",Basicfs.GetTimeString(),"登录系统! v"+AppStart.sysVerInfo);

						// Starts the background services once per run, then clears the flag so a
						// later login skips them.
						if (AppStart.sysIsFirstRun)
						{
							if (AppStart.IsASA)
							{
								AppStart.fsApp.start_rockcheck();
							}
							else
							{
                                if (AppStart.sysGetusbkey == "01") AppStart.fsApp.start_tcplongsocket();
							}
							AppStart.fsApp.start_swtx();
							AppStart.sysIsFirstRun=false;
						}
						AppStart.sysTimerToReset=true;
					}
				}
				else
				{
					this.errortimes++;
					// The first and second failures show a message and keep the dialog open. The
					// third calls HaltClose.
					if(errortimes < 3)
					{
                        MessageBox.Show("密码错误,请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.t_Pass.Text="";
						this.t_Pass.Focus();
						// BN_OK has DialogResult.OK, so resetting it to None keeps the modal
						// dialog open after an error.
						this.DialogResult = DialogResult.None;						
					}
					else
					{
                        MessageBox.Show("帐号和密码错误,系统关闭!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				       AppStart.fsApp.HaltClose();
					}
				}
			}
			else
			{
				this.errortimes++;
				if(errortimes < 3)
				{
                    MessageBox.Show("帐号不存在,请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.t_Pass.Text="";
					this.t_UserId.Focus();
					this.DialogResult = DialogResult.None;						
				}
				else
				{
                    MessageBox.Show("帐号和密码错误,系统关闭!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
				    AppStart.fsApp.HaltClose();
				}
			}
        }

        private void BN_Cancel_Click(object sender, System.EventArgs e)
        {
			// The flag must be set before Close, or frmSysLogin_FormClosing would cancel the
			// close.
			AppStart.IsPassChecked=true;
			this.Close();
			AppStart.fsApp.HaltClose();
        }

        private void t_UserId_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                this.t_Pass.Focus();
        }

        private void t_Pass_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
                this.BN_OK_Click(null, null);
        }

        private void frmSysLogin_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Blocks every close attempt, including the CancelButton and Alt+F4, until a login
            // succeeds or Cancel runs.
            if(!AppStart.IsPassChecked)
				e.Cancel=true;
        }

        /// <summary>
        /// The designer label shows a default-password hint. It is replaced with a plain prompt
        /// when server_dogstatus is "01" (without ASA) or sysRegstatus is true (with ASA).
        /// </summary>
        private void frmSysLogin_Load(object sender, System.EventArgs e)
        {
			if (!AppStart.IsASA)
			{
                if (AppStart.srvinfo.server_dogstatus == "01")
                {
                    this.label1.Text = "请输入登录用户和密码";
                }
			}
			else
			{
				if(AppStart.sysRegstatus)
				{
					this.label1.Text="请输入登录用户和密码";
				}
			}
			this.t_Pass.Focus();
        }

        private void frmSysLogin_Activated(object sender, System.EventArgs e)
        {
            this.t_Pass.Focus();
        }

        #endregion

        #region 退出，启动系统时有效

        private void BN_Help_Click(object sender, EventArgs e)
        {
            AppStart.showhelp("系统简介");
        }

        /// <summary>
        /// Brings the form to the front after the base Load handling. It then closes the splash
        /// screen if one was shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.Activate();

            if (AppStart.is_showsplash)
            {
                Splasher.Close();
            }
        }

        #endregion
    }
}
