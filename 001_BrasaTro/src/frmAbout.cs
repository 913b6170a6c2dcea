/*
 * Shows a read-only about box whose text is built in the constructor from the system title,
 * release date, version and licence details. The title comes from the system section of the config
 * file when that file exists. The licence lines depend on the edition. The network edition reads
 * them from AppStart.srvinfo when the server reports a working key. The standalone edition reads
 * them from the key monitor's dogclass when both the registration flag and key_status hold;
 * otherwise the unit shows as none. Every line goes through AddMsgList, and a click or key press
 * on the form closes it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace BrasaTro
{
	/// <summary>
	/// frmAbout 的摘要说明。
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private DevComponents.DotNetBar.ButtonX BN_OK;
		public DevComponents.DotNetBar.Controls.TextBoxX t_Msg;
		private DevComponents.DotNetBar.ButtonX BN_help;
		private System.ComponentModel.IContainer components = null;
        //当前的文本框行数
        public int MsgRows = 0;

		public frmAbout()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            // Fallback title, used only when the config file is missing; otherwise the ini value
            // replaces it.
            string systitle = "拓扑物业管理系统";
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\"+AppStart.SysConfig))
            {
                Ini ini = new Ini(System.Windows.Forms.Application.StartupPath + "\\"+AppStart.SysConfig);
                systitle = ini.IniReadValue("system", "systemtitle");
            }
            if (!AppStart.IsASA)//网络版
            {
                if (AppStart.dogsocketstatus == SysDogSocketStatus.HasDogOK)
                {
                                       
                    AddMsgList(string.Format("系统名称:{0}",systitle));
                    // Empty entries add blank lines that space out the fields.
                    AddMsgList("");
                    AddMsgList(string.Format("发布日期:{0}",AppStart.syspubdate));
                    AddMsgList("");
                    AddMsgList(string.Format("系统版本:网络版 v{0}", AppStart.sysVerInfo));
                    AddMsgList("");
                    AddMsgList(string.Format("授权单位:{0}",AppStart.srvinfo.server_dogdept,0));
                    AddMsgList("");
                    AddMsgList(string.Format("授权日期:{0}",AppStart.srvinfo.server_authdate,1));
                    AddMsgList("");
                    // With sysGetusbkey equal to "01", the first eight characters of the key
                    // number are dropped, so a 20-character id from setinfo shows as 12.
                    if (AppStart.sysGetusbkey == "01")
                    {
                        AddMsgList(string.Format("加密锁号:{0}", AppStart.srvinfo.server_dogid.Substring(8)));
                    }
                    else
                    {
                        AddMsgList(string.Format("加密锁号:{0}", AppStart.srvinfo.server_dogid));
                    }
                    AddMsgList("");
                    // The garden, client and room limits come from srv_info, as parsed out of
                    // server_otherinfo in setinfo.
                    AddMsgList(string.Format("小区数:{0}", AppStart.srvinfo.srv_info.garden_max.ToString()));
                    AddMsgList("");
                    AddMsgList(string.Format("客户数:{0}", AppStart.srvinfo.srv_info.client_max.ToString()));
                    AddMsgList("");
                    AddMsgList(string.Format("房间数:{0}", AppStart.srvinfo.srv_info.room_max.ToString()));
                    
                }
                else
                {
                    AddMsgList(string.Format("系统名称:{0}", systitle));
                    AddMsgList("");
                    AddMsgList(string.Format("发布日期:{0}",AppStart.syspubdate));
                    AddMsgList("");
                    AddMsgList(string.Format("系统版本:网络版 v{0}", AppStart.sysVerInfo));
                    AddMsgList("");
                    AddMsgList(string.Format("授权单位:{0}", "无"));
                }
            }
            else
            {
                // Both flags must hold, and a failed check in RockeyMonitor clears both, so after
                // the key is pulled out this box shows the unlicensed text the next time it opens.
                if (AppStart.sysRegstatus && AppStart.fsApp.rockcheck.key_status)
                {
                    
                    AddMsgList(string.Format("系统名称:{0}", systitle));
                    AddMsgList("");
                    AddMsgList(string.Format("发布日期:{0}", AppStart.syspubdate));
                    AddMsgList("");
                    AddMsgList(string.Format("系统版本:单机版 v{0}", AppStart.sysVerInfo));
                    AddMsgList("");
                    // These values come straight from the dogclass that et299.check_key last
                    // filled in the key monitor.
                    AddMsgList(string.Format("授权单位:{0}", AppStart.fsApp.rockcheck.dogclass.s_write_depart, 0));
                    AddMsgList("");
                    AddMsgList(string.Format("授权日期:{0}", AppStart.fsApp.rockcheck.dogclass.s_writedate, 1));
                    AddMsgList("");
                    AddMsgList(string.Format("加密锁号:{0}", AppStart.fsApp.rockcheck.dogclass.sn_id));
                                                
                }
                else
                {
                    AddMsgList(string.Format("系统名称:{0}", systitle));
                    AddMsgList("");
                    AddMsgList(string.Format("发布日期:{0}", AppStart.syspubdate));
                    AddMsgList("");
                    AddMsgList(string.Format("授权单位:{0}", "无"));
                }

            }
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
        private void InitializeComponent()
        {
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.t_Msg = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_help = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(367, 243);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 8;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // t_Msg
            // 
            this.t_Msg.Border.Class = "TextBoxBorder";
            this.t_Msg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_Msg.Location = new System.Drawing.Point(7, 6);
            this.t_Msg.MaxLength = 1000;
            this.t_Msg.Multiline = true;
            this.t_Msg.Name = "t_Msg";
            this.t_Msg.ReadOnly = true;
            this.t_Msg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.t_Msg.Size = new System.Drawing.Size(435, 231);
            this.t_Msg.TabIndex = 3;
            // 
            // BN_help
            // 
            this.BN_help.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_help.Image = global::BrasaTro.Properties.Resources.win_help;
            this.BN_help.Location = new System.Drawing.Point(286, 243);
            this.BN_help.Name = "BN_help";
            this.BN_help.Size = new System.Drawing.Size(75, 23);
            this.BN_help.TabIndex = 80;
            this.BN_help.Text = "帮助";
            this.BN_help.Click += new System.EventHandler(this.BN_help_Click);
            // 
            // frmAbout
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 273);
            this.Controls.Add(this.BN_help);
            this.Controls.Add(this.t_Msg);
            this.Controls.Add(this.BN_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "关于系统";
            this.Click += new System.EventHandler(this.frmAbout_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAbout_KeyDown);
            this.Load += new System.EventHandler(this.frmAbout_Load);
            this.ResumeLayout(false);

        }
		/// <summary>
		/// A click on the form's own surface, outside its controls, closes it.
		/// </summary>
		private void frmAbout_Click(object sender, System.EventArgs e)
		{
            this.Close();
		}

		/// <summary>
		/// Any key closes the form, whichever key it is.
		/// </summary>
		private void frmAbout_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
            this.Close();
		}

		private void frmAbout_Load(object sender, System.EventArgs e)
		{
		
		}
        

        /// <summary>
        /// Appends one line plus CRLF and scrolls to it. After 201 lines have been added the box is
        /// emptied, so the 202nd call starts over with a single line. Any failure is silently
        /// ignored.
        /// </summary>
        public void AddMsgList(string msg)
        {
            try
            {
                if (MsgRows > 200)
                {
                    this.t_Msg.Text = "";
                    MsgRows = 0;
                }
                this.t_Msg.AppendText(msg + "\r\n");
                this.t_Msg.ScrollToCaret();
                MsgRows++;
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Nothing runs here: the button's DialogResult of OK closes a form shown with ShowDialog,
        /// and it is also the AcceptButton, so Enter does the same.
        /// </summary>
        private void BN_OK_Click(object sender, EventArgs e)
        {
            
        }

        private void BN_help_Click(object sender, EventArgs e)
        {
            // Builds with is_oem set get no help action; otherwise the help page opens through the
            // shell's default handler, and a failure to launch is ignored.
            if (AppStart.is_oem)
            { }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start("http://www.pms-vendor.example/help/brasatro_xtwh/thread-114-1-1.aspx");
                }
                catch
                { }
            }
        }

	
	

 
	}
}
