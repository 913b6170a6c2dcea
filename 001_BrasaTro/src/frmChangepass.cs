/*
 * Dialog that changes the logged-in user's password. It checks the old password against sysUser
 * through the shared AppStart.DataResp object, then writes the MD5Key.GetKeyPass value of the new
 * one for the id in AppStart.sLoginId. On any failed check the OK handler sets DialogResult to
 * None, which keeps the modal dialog open despite BN_OK's OK result. Enter moves focus from the
 * old password field to the new one, then to the confirmation field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;

namespace BrasaTro
{
	/// <summary>
	/// 更改登录密码
	/// </summary>
	public class frmChangepass : System.Windows.Forms.Form
	{
		private DevComponents.DotNetBar.Controls.TextBoxX t_pass_new;
		private DevComponents.DotNetBar.Controls.TextBoxX t_pass_newRepeat;
		private DevComponents.DotNetBar.LabelX labelX3;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.ButtonX BN_Cancel;
		private DevComponents.DotNetBar.ButtonX BN_OK;
		private DevComponents.DotNetBar.Controls.TextBoxX t_pass_old;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX6;
		// 必需的设计器变量。
		private System.ComponentModel.IContainer components = null;
	
		public frmChangepass()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		private void BN_OK_Click(object sender, System.EventArgs e)
		{
			
			// Exact, case-sensitive comparison; the old password has not been checked yet.
			if(t_pass_newRepeat.Text!=t_pass_new.Text)
			{

				MessageBox.Show("新密码不一致,请检查!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
				t_pass_newRepeat.Focus();
				this.DialogResult=DialogResult.None;
			}
			else
			{
				DataSet dsUser=new DataSet();

                DataOdbc dsFROMAS = AppStart.DataResp;

				// Passes only when exactly one row matches the id, with single quotes doubled, and
				// the converted old password; zero, several rows or an error code go to the else
				// branch.
				if(dsFROMAS.Readdata("select * from sysUser where user_id='"+(AppStart.sLoginId ?? "").Replace("'", "''")+"' and user_password='"+MD5Key.GetKeyPass(t_pass_old.Text)+"'",ref dsUser)==1)
				{
					// ODBC binds ? placeholders by position, so parameters must be added password
					// first, then id; the @ names play no part in binding.
					OdbcCommand Cmd=AppStart.DataResp .odbcconnection.CreateCommand();
					Cmd.Parameters.Clear();
                    Cmd.CommandText = "update sysUser set user_password=? where user_id=?";
                    Cmd.Parameters.AddWithValue("@user_password", MD5Key.GetKeyPass(t_pass_new.Text));
                    Cmd.Parameters.AddWithValue("@user_id", (object)AppStart.sLoginId ?? DBNull.Value);
					// One updated row counts as success and is logged. Exceptions here are not
					// caught and leave the click handler.
					if(Cmd.ExecuteNonQuery()==1)
					{
                        Dataapps.add_worklog("", AppStart.sLoginId + "修改登录密码");
					}
					else
					{
                        MessageBox.Show("更改失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.DialogResult=DialogResult.None;
					}

				}
				else
				{
                    MessageBox.Show("原密码错误,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
					t_pass_old.Focus();
					this.DialogResult=DialogResult.None;
				}
				

			}

		
		}

		/// <summary>
		/// BN_Cancel's DialogResult of Cancel already closes the modal form.
		/// </summary>
		private void BN_Cancel_Click(object sender, System.EventArgs e)
		{
		
		}

		private void t_pass_old_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys .Return )
				t_pass_new.Focus();
		}

		private void t_pass_new_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys .Return )
			t_pass_newRepeat.Focus();
		}

		private void BN_Help_Click(object sender, System.EventArgs e)
		{
            AppStart.showhelp("更改密码");
		}

		private void frmChangepass_Load(object sender, System.EventArgs e)
		{
			this.AcceptButton=this.BN_OK ;
			this.CancelButton=this.BN_Cancel ;
		}

		/// <summary>
		/// In OEM mode the button does nothing; otherwise it opens the help page and ignores a
		/// failed launch.
		/// </summary>
		private void BN_help_Click_1(object sender, EventArgs e)
		{
            if (AppStart.is_oem)
            {
            }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start("http://help.example/help/thread-116-1-1.aspx");
                }
                catch
                { }
            }
		}


        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.t_pass_newRepeat = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.t_pass_new = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.t_pass_old = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // t_pass_newRepeat
            // 
            // 
            // 
            // 
            this.t_pass_newRepeat.Border.Class = "TextBoxBorder";
            this.t_pass_newRepeat.Location = new System.Drawing.Point(97, 120);
            this.t_pass_newRepeat.MaxLength = 10;
            this.t_pass_newRepeat.Name = "t_pass_newRepeat";
            this.t_pass_newRepeat.PasswordChar = '*';
            this.t_pass_newRepeat.Size = new System.Drawing.Size(236, 21);
            this.t_pass_newRepeat.TabIndex = 5;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(18, 120);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(73, 23);
            this.labelX3.TabIndex = 4;
            this.labelX3.Text = "确认新密码";
            // 
            // t_pass_new
            // 
            // 
            // 
            // 
            this.t_pass_new.Border.Class = "TextBoxBorder";
            this.t_pass_new.Location = new System.Drawing.Point(97, 88);
            this.t_pass_new.MaxLength = 10;
            this.t_pass_new.Name = "t_pass_new";
            this.t_pass_new.PasswordChar = '*';
            this.t_pass_new.Size = new System.Drawing.Size(236, 21);
            this.t_pass_new.TabIndex = 3;
            this.t_pass_new.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_pass_new_KeyDown);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(18, 88);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(55, 23);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "新密码";
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(299, 173);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 54;
            this.BN_Cancel.Text = "取消";
            this.BN_Cancel.Click += new System.EventHandler(this.BN_Cancel_Click);
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(217, 173);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 53;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // t_pass_old
            // 
            // 
            // 
            // 
            this.t_pass_old.Location = new System.Drawing.Point(97, 30);
            this.t_pass_old.MaxLength = 10;
            this.t_pass_old.Name = "t_pass_old";
            this.t_pass_old.PasswordChar = '*';
            this.t_pass_old.Size = new System.Drawing.Size(236, 21);
            this.t_pass_old.TabIndex = 7;
            this.t_pass_old.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_pass_old_KeyDown);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(18, 30);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(55, 23);
            this.labelX1.TabIndex = 6;
            this.labelX1.Text = "原密码";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX5.Location = new System.Drawing.Point(18, 64);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(302, 16);
            this.labelX5.TabIndex = 9;
            this.labelX5.Text = "输入新密码";
            // 
            // groupPanel2
            // 
            // 
            // 
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.Controls.Add(this.labelX6);
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Controls.Add(this.t_pass_old);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.t_pass_new);
            this.groupPanel2.Controls.Add(this.t_pass_newRepeat);
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(5, 8);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(370, 158);
            // 
            // 
            // 
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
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
            this.groupPanel2.TabIndex = 56;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX6.Location = new System.Drawing.Point(18, 8);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(302, 16);
            this.labelX6.TabIndex = 0;
            this.labelX6.Text = "输入原密码";
            // 
            // frmChangepass
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(383, 205);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangepass";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "更改登录密码";
            this.Load += new System.EventHandler(this.frmChangepass_Load);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
