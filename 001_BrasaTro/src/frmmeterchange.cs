/*
 * Shows a modal meter-change dialog where the user enters the old meter's start and end readings,
 * the new meter's reading, a change date and a remark. The input controls are public fields. BN_OK
 * carries DialogResult.OK, so BN_OK_Click keeps the dialog open only by resetting DialogResult to
 * None when a value is bad.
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
	/// 换表
	/// </summary>
	public class frmmeterchange : System.Windows.Forms.Form 
	{
		#region 成员变量
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
		private System.ComponentModel.IContainer components = null;
		public string s_selected_rpid = "";
		public string s_fee_end = "";
		public string s_fee_start = "";
		public string s_end_time = "";
		#endregion
		private DevComponents.DotNetBar.ButtonX BN_Cancel;
		private DevComponents.DotNetBar.ButtonX BN_OK;
		public System.Windows.Forms.DateTimePicker t_change_date;
		private DevComponents.DotNetBar.LabelX labelX7;
		private DevComponents.DotNetBar.LabelX labelX6;
		public DevComponents.DotNetBar.Controls.TextBoxX t_new_bd;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.LabelX labelX4;
		private DevComponents.DotNetBar.LabelX labelX3;
		public DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
		public DevComponents.DotNetBar.LabelX Lab_setMsg;
		private DevComponents.DotNetBar.LabelX labelX1;
		public DevComponents.DotNetBar.Controls.TextBoxX psr_qd;
		private DevComponents.DotNetBar.LabelX labelX2;
		public DevComponents.DotNetBar.Controls.TextBoxX psr_zd;
		#region 构造参数
		/// <summary>
		/// Besides building the controls, this refreshes the shared AppStart.access_valid_cities
		/// with the result of Dataapps.get_access_valid_cities each time a dialog is created.
		/// </summary>
		public frmmeterchange()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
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
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.Lab_setMsg = new DevComponents.DotNetBar.LabelX();
            this.t_change_date = new System.Windows.Forms.DateTimePicker();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.t_new_bd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.psr_qd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.psr_zd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.Lab_setMsg);
            this.groupPanel2.Controls.Add(this.t_change_date);
            this.groupPanel2.Controls.Add(this.labelX7);
            this.groupPanel2.Controls.Add(this.labelX6);
            this.groupPanel2.Controls.Add(this.t_new_bd);
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.Controls.Add(this.labelX4);
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.Controls.Add(this.textBoxX1);
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Controls.Add(this.psr_qd);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.psr_zd);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(5, 7);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(393, 188);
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
            this.groupPanel2.TabIndex = 68;
            // 
            // Lab_setMsg
            // 
            this.Lab_setMsg.BackColor = System.Drawing.Color.Transparent;
            this.Lab_setMsg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_setMsg.ForeColor = System.Drawing.Color.Tomato;
            this.Lab_setMsg.Location = new System.Drawing.Point(22, 9);
            this.Lab_setMsg.Name = "Lab_setMsg";
            this.Lab_setMsg.Size = new System.Drawing.Size(347, 17);
            this.Lab_setMsg.TabIndex = 47;
            this.Lab_setMsg.Text = "计量设备信息";
            // 
            // t_change_date
            // 
            this.t_change_date.CustomFormat = "yyyy-MM-dd";
            this.t_change_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_change_date.Location = new System.Drawing.Point(274, 120);
            this.t_change_date.Name = "t_change_date";
            this.t_change_date.Size = new System.Drawing.Size(95, 21);
            this.t_change_date.TabIndex = 44;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(209, 122);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(60, 18);
            this.labelX7.TabIndex = 43;
            this.labelX7.Text = "换表日期";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(22, 122);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(60, 18);
            this.labelX6.TabIndex = 41;
            this.labelX6.Text = "新表读数";
            // 
            // t_new_bd
            // 
            this.t_new_bd.Location = new System.Drawing.Point(89, 120);
            this.t_new_bd.MaxLength = 20;
            this.t_new_bd.Name = "t_new_bd";
            this.t_new_bd.Size = new System.Drawing.Size(112, 21);
            this.t_new_bd.TabIndex = 40;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX5.Location = new System.Drawing.Point(22, 93);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(179, 18);
            this.labelX5.TabIndex = 39;
            this.labelX5.Text = "新表信息";
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX4.Location = new System.Drawing.Point(22, 33);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(179, 18);
            this.labelX4.TabIndex = 38;
            this.labelX4.Text = "原表止数";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(22, 151);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 18);
            this.labelX3.TabIndex = 36;
            this.labelX3.Text = "备注";
            // 
            // textBoxX1
            // 
            this.textBoxX1.Location = new System.Drawing.Point(89, 149);
            this.textBoxX1.MaxLength = 20;
            this.textBoxX1.Multiline = true;
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.Size = new System.Drawing.Size(280, 23);
            this.textBoxX1.TabIndex = 35;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(22, 57);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 18);
            this.labelX1.TabIndex = 6;
            this.labelX1.Text = "起数";
            // 
            // psr_qd
            // 
            this.psr_qd.Location = new System.Drawing.Point(89, 54);
            this.psr_qd.MaxLength = 20;
            this.psr_qd.Name = "psr_qd";
            this.psr_qd.Size = new System.Drawing.Size(112, 21);
            this.psr_qd.TabIndex = 1;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(209, 57);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 18);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "止数";
            // 
            // psr_zd
            // 
            this.psr_zd.Border.Class = "TextBoxBorder";
            this.psr_zd.Location = new System.Drawing.Point(273, 54);
            this.psr_zd.MaxLength = 20;
            this.psr_zd.Name = "psr_zd";
            this.psr_zd.Size = new System.Drawing.Size(96, 21);
            this.psr_zd.TabIndex = 2;
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(320, 201);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 65;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(238, 201);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.PulseSpeed = 7;
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 67;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // frmmeterchange
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(404, 236);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmmeterchange";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "换表";
            this.Load += new System.EventHandler(this.frmmeterchange_Load);
            this.Activated += new System.EventHandler(this.frmmeterchange_Activated);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion


		#region 事件处理程序
		/// <summary>
		/// Reassigns the same Enter and Esc buttons that InitializeComponent already set, so Enter
		/// triggers BN_OK and Esc closes with Cancel.
		/// </summary>
		private void frmmeterchange_Load(object sender, System.EventArgs e)
		{
			//
			// 设置对话框Esc和Enter的特性
			//
			AcceptButton = BN_OK;
			CancelButton = BN_Cancel;       
		}

		#region 确定
		/// <summary>
		/// The dialog closes after this handler unless it sets DialogResult to None. Each check
		/// below does that and stops at the first bad field, so only one message appears per click.
		/// </summary>
		private void BN_OK_Click(object sender, System.EventArgs e)
		{
            try
            {
                // Only parsability is checked and the value is discarded. Empty text or text such
                // as "12a" throws and lands in the catch, and parsing follows the current culture.
                decimal.Parse(this.psr_qd.Text);
            }
            catch
            {
                this.psr_qd.Focus();
                MessageBox.Show("起数格式错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            try
            {
                decimal.Parse(this.psr_zd.Text);
            }
            catch
            {
                this.psr_zd.Focus();
                MessageBox.Show("止数格式错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            try
            {
                decimal.Parse(this.t_new_bd.Text);
            }
            catch
            {
                MessageBox.Show("新表起数格式错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                DialogResult = DialogResult.None;
                return;
            }
            // No return follows because this is the last check. The picker shows its date as
            // yyyy-MM-dd.
            if (this.t_change_date.Text == "")
            {
                MessageBox.Show("换表日期不能为空!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                DialogResult = DialogResult.None;
            }
            
		}
		#endregion

		/// <summary>
		/// Runs on every activation, not just the first, so returning to the dialog puts the cursor
		/// back in the end-reading box.
		/// </summary>
		private void frmmeterchange_Activated(object sender, System.EventArgs e)
		{
            this.psr_zd.Focus();	
		}
		#endregion

	}
}
