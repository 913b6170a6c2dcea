/*
 * Collects a name and a numeric meter range in a small modal dialog. The parameterised constructor
 * sets the title, the prompt label and the initial name, but the range box always starts empty.
 * Clicking OK closes the dialog with DialogResult.OK unless BN_OK_Click finds a problem and resets
 * DialogResult to None, which keeps the dialog open for correction.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using System.Drawing.Printing;

#endregion

namespace BrasaTro
{
	/// <summary>
	/// 名称及量程输入
	/// </summary>
	public class frmshortinput : System.Windows.Forms.Form
	{
		#region 成员变量
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox t_input;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox t_lc;
		private System.ComponentModel.IContainer components = null;
		private string s_input_desp="";
		/// <summary>
		/// Defaults to 20 and is replaced by the constructor argument.
		/// </summary>
		private int input_maxlen = 20;
		private DevComponents.DotNetBar.ButtonX BN_Cancel;
		private DevComponents.DotNetBar.ButtonX BN_OK;
		#endregion

		#region 构造函数
		public frmshortinput()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// The title, label and input text are assigned after InitializeComponent, because it sets
		/// designer defaults ("frmshortinput", "label1") that would otherwise overwrite them.
		/// </summary>
		public frmshortinput(string s_Title,string s_Desp,string s_value,int input_maxlen_temp)
		{
			s_input_desp = s_Desp;
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			this.Text = s_Title;
			label1.Text = s_Desp;
			t_input.Text = s_value;
			input_maxlen = input_maxlen_temp;
		}
		#endregion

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmshortinput));
            this.label1 = new System.Windows.Forms.Label();
            this.t_input = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.t_lc = new System.Windows.Forms.TextBox();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // t_input
            // 
            this.t_input.Location = new System.Drawing.Point(73, 23);
            this.t_input.Name = "t_input";
            this.t_input.Size = new System.Drawing.Size(163, 21);
            this.t_input.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.t_lc);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.t_input);
            this.groupBox1.Location = new System.Drawing.Point(8, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(249, 93);
            this.groupBox1.TabIndex = 51;
            this.groupBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "表计量程";
            // 
            // t_lc
            // 
            this.t_lc.Location = new System.Drawing.Point(73, 56);
            this.t_lc.Name = "t_lc";
            this.t_lc.Size = new System.Drawing.Size(163, 21);
            this.t_lc.TabIndex = 3;
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(180, 100);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 53;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(99, 100);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 52;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // frmshortinput
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(264, 132);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmshortinput";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmshortinput";
            this.Load += new System.EventHandler(this.frmshortinput_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion


		#region 事件处理程序
		private void frmshortinput_Load(object sender, System.EventArgs e)
		{
			//
			// 设置对话框Esc和Enter的特性
			//
			AcceptButton = BN_OK;
			CancelButton = BN_Cancel;
		}

		#region 确定
		/// <summary>
		/// Checks run as an else-if chain: an empty name is reported first, then an empty range,
		/// and only a non-empty range is parsed, so one message appears per click. For example,
		/// "abc" in t_lc fails decimal.Parse and keeps the dialog open, while "100.5" passes. The
		/// name is checked only for being non-empty.
		/// </summary>
		private void BN_OK_Click(object sender, System.EventArgs e)
		{
			if(t_input.Text=="")
			{
				t_input.Focus();
				MessageBox.Show("请输入名称!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
				DialogResult=DialogResult.None;
			}
            else if (t_lc.Text == "")
            {
                t_lc.Focus();
                MessageBox.Show("请输入量程!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
            }
            else
            {
                try
                {
                    decimal.Parse(this.t_lc.Text);
                }
                catch
                {
                    this.t_lc.Focus();
                    MessageBox.Show("量程格式错误,应为数字,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                }
            }
		}
		#endregion
		#endregion
	}
}
