/*
 * A dialog for batch-editing receivable records: the user ticks the fields to change, enters new
 * values and confirms, and the OK handler keeps the dialog open until the input passes its checks.
 * The chosen fields and values stay in the public controls, and is_autocalc holds the
 * auto-calculate choice, which is also saved per login through AppStart.set_user_key. Date pickers
 * show "empty" through a blank custom format " ". The is_init flag keeps their ValueChanged
 * handlers from switching that format back to yyyy-MM-dd while code changes the value. fee_style
 * and is_initcontrol are public, so the code showing the dialog can set them before the radio
 * handlers run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using Microsoft.Win32;
using DevComponents.DotNetBar;


namespace BrasaTro
{
	/// <summary>
	/// frmysgl_batchxg 的摘要说明。
	/// </summary>
    public class frmysgl_batchxg : System.Windows.Forms.Form
	{
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        /// <summary>
        /// Its DialogResult is OK, so a click closes the dialog unless BN_OK_Click resets
        /// DialogResult to None.
        /// </summary>
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        public DevComponents.DotNetBar.Controls.TextBoxX t_feebl;
        public System.Windows.Forms.CheckBox cbx_feebl;
        public System.Windows.Forms.CheckBox cbx_endtime;
        public System.Windows.Forms.CheckBox cbx_starttime;
        public System.Windows.Forms.DateTimePicker t_endtime;
        public System.Windows.Forms.DateTimePicker t_starttime;
        public DevComponents.DotNetBar.Controls.TextBoxX t_feeprice;
        public System.Windows.Forms.CheckBox cbx_feeprice;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton rb_no;
        public System.Windows.Forms.RadioButton rb_yes;
        /// <summary>
        /// Compared only in set_status against "02" to "05"; while it stays empty, set_status
        /// changes nothing.
        /// </summary>
        public string fee_style = "";
        public DateTimePicker t_feeendtime;
        public CheckBox cbx_feeendtime;
        private Label label1;
        /// <summary>
        /// Written only in BN_OK_Click, from rb_yes.Checked.
        /// </summary>
        public bool is_autocalc = false;
        /// <summary>
        /// While true, both radio CheckedChanged handlers return at once, so setting the radios
        /// from code neither calls set_status nor saves the user key.
        /// </summary>
        public bool is_initcontrol = false;
        private ButtonX BN_clr_fee_startdate;
        private ButtonX BN_clr_fee_enddate;
        private ButtonX BN_clr_fee_sfenddate;
        /// <summary>
        /// True while code changes a date picker; the ValueChanged handlers return early, so the
        /// blank " " format survives the change.
        /// </summary>
        private bool is_init = false;

        public DevComponents.DotNetBar.Controls.TextBoxX t_feetotal;
        public System.Windows.Forms.CheckBox cbx_feetotal;
        public DevComponents.DotNetBar.Controls.TextBoxX t_feenum;
        public System.Windows.Forms.CheckBox cbx_feenum;

		public frmysgl_batchxg()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            // Assigning Value raises ValueChanged; without is_init the handler would restore
            // yyyy-MM-dd and show the OLE zero date (1899-12-30) instead of a blank.
            is_init = true;
            t_starttime.Format = DateTimePickerFormat.Custom;
            t_starttime.CustomFormat = " ";
            t_starttime.Value = DateTime.FromOADate(0);
            t_starttime.Text = "";
            t_endtime.Format = DateTimePickerFormat.Custom;
            t_endtime.CustomFormat = " ";
            t_endtime.Value = DateTime.FromOADate(0);
            t_endtime.Text = "";
            t_feeendtime.Format = DateTimePickerFormat.Custom;
            t_feeendtime.CustomFormat = " ";
            t_feeendtime.Value = DateTime.FromOADate(0);
            t_feeendtime.Text = "";
            is_init = false;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.t_feetotal = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbx_feetotal = new System.Windows.Forms.CheckBox();
            this.t_feenum = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbx_feenum = new System.Windows.Forms.CheckBox();
            this.BN_clr_fee_startdate = new DevComponents.DotNetBar.ButtonX();
            this.BN_clr_fee_enddate = new DevComponents.DotNetBar.ButtonX();
            this.BN_clr_fee_sfenddate = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new System.Windows.Forms.Label();
            this.t_feeendtime = new System.Windows.Forms.DateTimePicker();
            this.cbx_feeendtime = new System.Windows.Forms.CheckBox();
            this.cbx_starttime = new System.Windows.Forms.CheckBox();
            this.t_feeprice = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.t_endtime = new System.Windows.Forms.DateTimePicker();
            this.cbx_endtime = new System.Windows.Forms.CheckBox();
            this.cbx_feeprice = new System.Windows.Forms.CheckBox();
            this.t_starttime = new System.Windows.Forms.DateTimePicker();
            this.cbx_feebl = new System.Windows.Forms.CheckBox();
            this.t_feebl = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb_no = new System.Windows.Forms.RadioButton();
            this.rb_yes = new System.Windows.Forms.RadioButton();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            // 
            // 
            // 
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
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.groupBox2);
            this.groupPanel1.Controls.Add(this.groupBox1);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(9, 6);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(396, 270);
            this.groupPanel1.TabIndex = 119;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.t_feetotal);
            this.groupBox2.Controls.Add(this.cbx_feetotal);
            this.groupBox2.Controls.Add(this.t_feenum);
            this.groupBox2.Controls.Add(this.cbx_feenum);
            this.groupBox2.Controls.Add(this.BN_clr_fee_startdate);
            this.groupBox2.Controls.Add(this.BN_clr_fee_enddate);
            this.groupBox2.Controls.Add(this.BN_clr_fee_sfenddate);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.t_feeendtime);
            this.groupBox2.Controls.Add(this.cbx_feeendtime);
            this.groupBox2.Controls.Add(this.cbx_starttime);
            this.groupBox2.Controls.Add(this.t_feeprice);
            this.groupBox2.Controls.Add(this.t_endtime);
            this.groupBox2.Controls.Add(this.cbx_endtime);
            this.groupBox2.Controls.Add(this.cbx_feeprice);
            this.groupBox2.Controls.Add(this.t_starttime);
            this.groupBox2.Controls.Add(this.cbx_feebl);
            this.groupBox2.Controls.Add(this.t_feebl);
            this.groupBox2.Location = new System.Drawing.Point(8, 56);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(380, 200);
            this.groupBox2.TabIndex = 100;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "修改项目";
            // 
            // t_feetotal
            // 
            // 
            // 
            // 
            this.t_feetotal.Border.Class = "TextBoxBorder";
            this.t_feetotal.Enabled = false;
            this.t_feetotal.Location = new System.Drawing.Point(130, 142);
            this.t_feetotal.Name = "t_feetotal";
            this.t_feetotal.Size = new System.Drawing.Size(145, 21);
            this.t_feetotal.TabIndex = 144;
            // 
            // cbx_feetotal
            // 
            this.cbx_feetotal.AutoSize = true;
            this.cbx_feetotal.BackColor = System.Drawing.Color.Transparent;
            this.cbx_feetotal.Enabled = false;
            this.cbx_feetotal.Location = new System.Drawing.Point(17, 143);
            this.cbx_feetotal.Name = "cbx_feetotal";
            this.cbx_feetotal.Size = new System.Drawing.Size(48, 16);
            this.cbx_feetotal.TabIndex = 143;
            this.cbx_feetotal.Text = "金额";
            this.cbx_feetotal.UseVisualStyleBackColor = false;
            // 
            // t_feenum
            // 
            // 
            // 
            // 
            this.t_feenum.Border.Class = "TextBoxBorder";
            this.t_feenum.Enabled = false;
            this.t_feenum.Location = new System.Drawing.Point(130, 117);
            this.t_feenum.Name = "t_feenum";
            this.t_feenum.Size = new System.Drawing.Size(145, 21);
            this.t_feenum.TabIndex = 142;
            // 
            // cbx_feenum
            // 
            this.cbx_feenum.AutoSize = true;
            this.cbx_feenum.BackColor = System.Drawing.Color.Transparent;
            this.cbx_feenum.Enabled = false;
            this.cbx_feenum.Location = new System.Drawing.Point(17, 118);
            this.cbx_feenum.Name = "cbx_feenum";
            this.cbx_feenum.Size = new System.Drawing.Size(48, 16);
            this.cbx_feenum.TabIndex = 141;
            this.cbx_feenum.Text = "数量";
            this.cbx_feenum.UseVisualStyleBackColor = false;
            // 
            // BN_clr_fee_startdate
            // 
            this.BN_clr_fee_startdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_clr_fee_startdate.Location = new System.Drawing.Point(255, 13);
            this.BN_clr_fee_startdate.Name = "BN_clr_fee_startdate";
            this.BN_clr_fee_startdate.Size = new System.Drawing.Size(20, 22);
            this.BN_clr_fee_startdate.TabIndex = 140;
            this.BN_clr_fee_startdate.Text = "清";
            this.BN_clr_fee_startdate.Click += new System.EventHandler(this.BN_clr_fee_startdate_Click);
            // 
            // BN_clr_fee_enddate
            // 
            this.BN_clr_fee_enddate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_clr_fee_enddate.Location = new System.Drawing.Point(255, 41);
            this.BN_clr_fee_enddate.Name = "BN_clr_fee_enddate";
            this.BN_clr_fee_enddate.Size = new System.Drawing.Size(20, 22);
            this.BN_clr_fee_enddate.TabIndex = 139;
            this.BN_clr_fee_enddate.Text = "清";
            this.BN_clr_fee_enddate.Click += new System.EventHandler(this.BN_clr_fee_enddate_Click);
            // 
            // BN_clr_fee_sfenddate
            // 
            this.BN_clr_fee_sfenddate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_clr_fee_sfenddate.Location = new System.Drawing.Point(255, 168);
            this.BN_clr_fee_sfenddate.Name = "BN_clr_fee_sfenddate";
            this.BN_clr_fee_sfenddate.Size = new System.Drawing.Size(20, 22);
            this.BN_clr_fee_sfenddate.TabIndex = 138;
            this.BN_clr_fee_sfenddate.Text = "清";
            this.BN_clr_fee_sfenddate.Click += new System.EventHandler(this.BN_clr_fee_sfenddate_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(281, 175);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 101;
            this.label1.Text = "逾期将计滞纳金";
            // 
            // t_feeendtime
            // 
            this.t_feeendtime.CustomFormat = "yyyy-MM-dd";
            this.t_feeendtime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_feeendtime.Location = new System.Drawing.Point(130, 169);
            this.t_feeendtime.Name = "t_feeendtime";
            this.t_feeendtime.Size = new System.Drawing.Size(119, 21);
            this.t_feeendtime.TabIndex = 99;
            this.t_feeendtime.ValueChanged += new System.EventHandler(this.t_feeendtime_ValueChanged);
            // 
            // cbx_feeendtime
            // 
            this.cbx_feeendtime.AutoSize = true;
            this.cbx_feeendtime.BackColor = System.Drawing.Color.Transparent;
            this.cbx_feeendtime.Location = new System.Drawing.Point(17, 171);
            this.cbx_feeendtime.Name = "cbx_feeendtime";
            this.cbx_feeendtime.Size = new System.Drawing.Size(108, 16);
            this.cbx_feeendtime.TabIndex = 100;
            this.cbx_feeendtime.Text = "滞纳金开始日期";
            this.cbx_feeendtime.UseVisualStyleBackColor = false;
            // 
            // cbx_starttime
            // 
            this.cbx_starttime.AutoSize = true;
            this.cbx_starttime.BackColor = System.Drawing.Color.Transparent;
            this.cbx_starttime.Enabled = false;
            this.cbx_starttime.Location = new System.Drawing.Point(17, 16);
            this.cbx_starttime.Name = "cbx_starttime";
            this.cbx_starttime.Size = new System.Drawing.Size(96, 16);
            this.cbx_starttime.TabIndex = 89;
            this.cbx_starttime.Text = "计费起始日期";
            this.cbx_starttime.UseVisualStyleBackColor = false;
            // 
            // t_feeprice
            // 
            // 
            // 
            // 
            this.t_feeprice.Border.Class = "TextBoxBorder";
            this.t_feeprice.Enabled = false;
            this.t_feeprice.Location = new System.Drawing.Point(130, 92);
            this.t_feeprice.Name = "t_feeprice";
            this.t_feeprice.Size = new System.Drawing.Size(145, 21);
            this.t_feeprice.TabIndex = 98;
            // 
            // t_endtime
            // 
            this.t_endtime.CustomFormat = "yyyy-MM-dd";
            this.t_endtime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_endtime.Location = new System.Drawing.Point(130, 42);
            this.t_endtime.Name = "t_endtime";
            this.t_endtime.Size = new System.Drawing.Size(119, 21);
            this.t_endtime.TabIndex = 88;
            this.t_endtime.ValueChanged += new System.EventHandler(this.t_endtime_ValueChanged);
            // 
            // cbx_endtime
            // 
            this.cbx_endtime.AutoSize = true;
            this.cbx_endtime.BackColor = System.Drawing.Color.Transparent;
            this.cbx_endtime.Enabled = false;
            this.cbx_endtime.Location = new System.Drawing.Point(17, 44);
            this.cbx_endtime.Name = "cbx_endtime";
            this.cbx_endtime.Size = new System.Drawing.Size(96, 16);
            this.cbx_endtime.TabIndex = 90;
            this.cbx_endtime.Text = "计费截止日期";
            this.cbx_endtime.UseVisualStyleBackColor = false;
            // 
            // cbx_feeprice
            // 
            this.cbx_feeprice.AutoSize = true;
            this.cbx_feeprice.BackColor = System.Drawing.Color.Transparent;
            this.cbx_feeprice.Enabled = false;
            this.cbx_feeprice.Location = new System.Drawing.Point(17, 93);
            this.cbx_feeprice.Name = "cbx_feeprice";
            this.cbx_feeprice.Size = new System.Drawing.Size(48, 16);
            this.cbx_feeprice.TabIndex = 97;
            this.cbx_feeprice.Text = "价格";
            this.cbx_feeprice.UseVisualStyleBackColor = false;
            // 
            // t_starttime
            // 
            this.t_starttime.CustomFormat = "yyyy-MM-dd";
            this.t_starttime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_starttime.Location = new System.Drawing.Point(130, 14);
            this.t_starttime.Name = "t_starttime";
            this.t_starttime.Size = new System.Drawing.Size(119, 21);
            this.t_starttime.TabIndex = 87;
            this.t_starttime.ValueChanged += new System.EventHandler(this.t_starttime_ValueChanged);
            // 
            // cbx_feebl
            // 
            this.cbx_feebl.AutoSize = true;
            this.cbx_feebl.BackColor = System.Drawing.Color.Transparent;
            this.cbx_feebl.Enabled = false;
            this.cbx_feebl.Location = new System.Drawing.Point(17, 69);
            this.cbx_feebl.Name = "cbx_feebl";
            this.cbx_feebl.Size = new System.Drawing.Size(48, 16);
            this.cbx_feebl.TabIndex = 95;
            this.cbx_feebl.Text = "倍率";
            this.cbx_feebl.UseVisualStyleBackColor = false;
            // 
            // t_feebl
            // 
            // 
            // 
            // 
            this.t_feebl.Border.Class = "TextBoxBorder";
            this.t_feebl.Enabled = false;
            this.t_feebl.Location = new System.Drawing.Point(130, 68);
            this.t_feebl.Name = "t_feebl";
            this.t_feebl.Size = new System.Drawing.Size(145, 21);
            this.t_feebl.TabIndex = 96;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.rb_no);
            this.groupBox1.Controls.Add(this.rb_yes);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(380, 45);
            this.groupBox1.TabIndex = 99;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "自动计算金额";
            // 
            // rb_no
            // 
            this.rb_no.AutoSize = true;
            this.rb_no.Location = new System.Drawing.Point(92, 19);
            this.rb_no.Name = "rb_no";
            this.rb_no.Size = new System.Drawing.Size(35, 16);
            this.rb_no.TabIndex = 1;
            this.rb_no.Text = "否";
            this.rb_no.UseVisualStyleBackColor = true;
            this.rb_no.CheckedChanged += new System.EventHandler(this.rb_no_CheckedChanged);
            // 
            // rb_yes
            // 
            this.rb_yes.AutoSize = true;
            this.rb_yes.Location = new System.Drawing.Point(17, 19);
            this.rb_yes.Name = "rb_yes";
            this.rb_yes.Size = new System.Drawing.Size(35, 16);
            this.rb_yes.TabIndex = 0;
            this.rb_yes.TabStop = true;
            this.rb_yes.Text = "是";
            this.rb_yes.UseVisualStyleBackColor = true;
            this.rb_yes.CheckedChanged += new System.EventHandler(this.rb_yes_CheckedChanged);
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(329, 282);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 121;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(248, 282);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 120;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // frmysgl_batchxg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 311);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmysgl_batchxg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量修改应收记录";
            this.Load += new System.EventHandler(this.frmysgl_batchxg_Load);
            this.Activated += new System.EventHandler(this.frmysgl_batchxg_Activated);
            this.groupPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Enter triggers BN_OK (and its validation), and Esc triggers BN_Cancel.
		/// </summary>
		private void frmysgl_batchxg_Load(object sender, System.EventArgs e)
		{
			this.AcceptButton = this.BN_OK;
			this.CancelButton = this.BN_Cancel;
		}
        /// <summary>
        /// Shows a picker as blank when svalue is empty or whitespace; otherwise switches to
        /// yyyy-MM-dd and sets Value from Basicfs.getdatetime. It clears is_init on exit, even when
        /// the caller had set it.
        /// </summary>
        public void setdate_value(DateTimePicker dtpc, string svalue)
        {
            is_init = true; 
            if (svalue.Trim() == "")
            {
                dtpc.Format = DateTimePickerFormat.Custom;
                dtpc.CustomFormat = " ";
                dtpc.Value = DateTime.FromOADate(0);
                dtpc.Text = "";
            }
            else
            {
                dtpc.Format = DateTimePickerFormat.Custom;
                dtpc.CustomFormat = "yyyy-MM-dd";
                dtpc.Value = Basicfs.getdatetime(svalue);
            }
            is_init = false;
        }
        /// <summary>
        /// Each failed check sets DialogResult to None and returns, which cancels the close that
        /// BN_OK's DialogResult would cause. The checks run in order: at least one item, then rate,
        /// price, quantity, amount, then the date order, then a final confirmation.
        /// </summary>
        private void BN_OK_Click(object sender, System.EventArgs e)
        {
            if (this.rb_yes.Checked)
            {
                is_autocalc = true;
                // The auto-calculate choice is saved before any check, so it stays saved even when
                // validation then keeps the dialog open.
                AppStart.set_user_key(AppStart.sLoginId, "frmysgl_batchxg_isautocalc", "1");
            }
            else
            {
                is_autocalc = false;
                AppStart.set_user_key(AppStart.sLoginId, "frmysgl_batchxg_isautocalc", "0");
            }
            // Counts all seven checkboxes; with none ticked there is nothing to change.
            int c = 0;
            if (cbx_starttime.Checked) c++;
            if (cbx_endtime.Checked) c++;
            if (cbx_feebl.Checked) c++;
            if (cbx_feeprice.Checked) c++;
            if (cbx_feenum.Checked) c++;
            if (cbx_feetotal.Checked) c++;
            if (cbx_feeendtime.Checked) c++;
            if (c < 1)
            {
                MessageBox.Show("您至少需要选择一个修改项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = DialogResult.None;
                return;
            }
            // An empty box and an unparsable one get different messages. " " is not empty but
            // fails decimal.Parse, so it reaches the second message; "1.5" passes.
            if (this.cbx_feebl.Checked)
            {
                if (this.t_feebl.Text == "")
                {
                    t_feebl.Focus();
                    MessageBox.Show("您选择了修改倍率,请输入内容!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
                    return;
                }
                try
                {
                    // The parsed value is discarded; this only tests that the text parses as a
                    // decimal in the current culture.
                    decimal.Parse(t_feebl.Text);
                }
                catch
                {
                    t_feebl.Focus();
                    MessageBox.Show("您选择了修改倍率,倍率内容错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            if (this.cbx_feeprice.Checked)
            {
                if (this.t_feeprice.Text == "")
                {
                    t_feeprice.Focus();
                    MessageBox.Show("您选择了修改价格,请输入内容!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
                    return;
                }
                try
                {
                    decimal.Parse(t_feeprice.Text);
                }
                catch
                {
                    t_feeprice.Focus();
                    MessageBox.Show("您选择了修改价格,价格内容错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            if (this.cbx_feenum.Checked)
            {
                if (this.t_feenum.Text == "")
                {
                    t_feenum.Focus();
                    MessageBox.Show("您选择了修改数量,请输入内容!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
                    return;
                }
                try
                {
                    decimal.Parse(t_feenum.Text);
                }
                catch
                {
                    t_feenum.Focus();
                    MessageBox.Show("您选择了修改数量,数量内容错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            if (this.cbx_feetotal.Checked)
            {
                if (this.t_feetotal.Text == "")
                {
                    t_feetotal.Focus();
                    MessageBox.Show("您选择了修改金额,请输入内容!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
                    return;
                }
                try
                {
                    decimal.Parse(t_feetotal.Text);
                }
                catch
                {
                    t_feetotal.Focus();
                    MessageBox.Show("您选择了修改金额,金额内容错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
            // The dates are compared only when both are ticked; equal dates pass, because only
            // start > end is rejected.
            if (cbx_starttime.Checked && cbx_endtime.Checked)
            {
                if (t_starttime.Value > t_endtime.Value)
                {
                    MessageBox.Show("截止日期应大于起始日期!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            // Choosing Cancel here leaves the dialog open with the user's input intact.
            if (MessageBox.Show("您确认要批量修改所选项目吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
            {
                this.DialogResult = DialogResult.None;
                return;
            }
        }

        /// <summary>
        /// In a GroupBox, checking rb_no unchecks rb_yes, which raises this handler with
        /// rb_yes.Checked false. So switching either way saves "1" or "0", and set_status runs once
        /// per radio.
        /// </summary>
        private void rb_yes_CheckedChanged(object sender, EventArgs e)
        {
            if (is_initcontrol) return;
            set_status();
            if (this.rb_yes.Checked)
            {
                AppStart.set_user_key(AppStart.sLoginId, "frmysgl_batchxg_isautocalc", "1");
            }
            else
            {
                AppStart.set_user_key(AppStart.sLoginId, "frmysgl_batchxg_isautocalc", "0");
            }
        }

        /// <summary>
        /// Saves no key; the matching rb_yes event from the same switch does that.
        /// </summary>
        private void rb_no_CheckedChanged(object sender, EventArgs e)
        {
            if (is_initcontrol) return;
            set_status();
        }
        /// <summary>
        /// For "02", "03" and "04" nothing changes. For "05" the rate box is cleared and enabled
        /// and its checkbox unticked but enabled, so the user must tick it again. Any other value
        /// leaves the controls as the designer set them.
        /// </summary>
        public void set_status()
        {
            if (fee_style == "02" || fee_style == "03" || fee_style == "04")
            {
            }
            else if (fee_style == "05")
            {
                t_feebl.Text = "";
                t_feebl.Enabled = true;
                cbx_feebl.Checked = false;
                cbx_feebl.Enabled = true;
            }
        }

        /// <summary>
        /// Focus goes back to the rate box each time the form is activated, not only on first show.
        /// </summary>
        private void frmysgl_batchxg_Activated(object sender, EventArgs e)
        {
            t_feebl.Focus();
        }

        /// <summary>
        /// A user-picked date ends the blank display by restoring the visible format; the is_init
        /// guard skips this for changes made by code.
        /// </summary>
        private void t_starttime_ValueChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            t_starttime.Format = DateTimePickerFormat.Custom;
            t_starttime.CustomFormat = "yyyy-MM-dd";
        }

        private void t_endtime_ValueChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            t_endtime.Format = DateTimePickerFormat.Custom;
            t_endtime.CustomFormat = "yyyy-MM-dd";
        }

        private void t_feeendtime_ValueChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            t_feeendtime.Format = DateTimePickerFormat.Custom;
            t_feeendtime.CustomFormat = "yyyy-MM-dd";
        }

        /// <summary>
        /// The "清" buttons blank a picker through setdate_value with an empty string. setdate_value
        /// also sets and clears is_init itself, so the flag is false afterwards either way.
        /// </summary>
        private void BN_clr_fee_startdate_Click(object sender, EventArgs e)
        {
            is_init = true; 
            setdate_value(t_starttime, "");
            is_init = false;
        }

        private void BN_clr_fee_enddate_Click(object sender, EventArgs e)
        {
            is_init = true; 
            setdate_value(t_endtime, "");
            is_init = false;
        }

        private void BN_clr_fee_sfenddate_Click(object sender, EventArgs e)
        {
            is_init = true; 
            setdate_value(t_feeendtime, "");
            is_init = false;
        }
	}
}
