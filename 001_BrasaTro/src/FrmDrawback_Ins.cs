/*
 * A refund-entry dialog that collects a room, customer name, refund item, amount, reason, voucher
 * number, handler, payment method, date range and meter readings, then checks the required fields
 * when OK is pressed. The constructor builds the controls, restores the per-login print preference
 * and fills the payment, fee-item and operator lists from the database. The shared is_init flag
 * makes the date pickers' ValueChanged handlers return early while code sets a picker itself, so a
 * picker cleared to blank stays blank. The input controls are public, so their values stay
 * readable after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace BrasaTro
{
	/// <summary>
	/// frmdrawback_ins 的摘要说明。
	/// </summary>
	public class frmdrawback_ins : System.Windows.Forms.Form
	{
		private DevComponents.DotNetBar.ButtonX BN_Cancel;
		private DevComponents.DotNetBar.ButtonX BN_OK;
		private System.Windows.Forms.GroupBox groupBox1;
		public System.Windows.Forms.TextBox user_id;
		private System.Windows.Forms.Label label5;
		public System.Windows.Forms.ComboBox fee_no;
		private System.Windows.Forms.Label label4;
		public System.Windows.Forms.TextBox feeback_note;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.TextBox fee_total;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.ComboBox t_payment;
		private System.Windows.Forms.Label label7;
		public System.Windows.Forms.ComboBox fee_man;
		private System.Windows.Forms.Label label6;
		public System.Windows.Forms.TextBox fee_pzid;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.CheckBox cbx_IsPrint;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label10;
		private DevComponents.DotNetBar.ButtonX BN_seluserid;
		public System.Windows.Forms.TextBox fee_price;
		private System.Windows.Forms.Label label16;
		public System.Windows.Forms.TextBox fee_bl;
		private System.Windows.Forms.Label label15;
		public System.Windows.Forms.TextBox fee_num;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private DevComponents.DotNetBar.ButtonX BN_clr_endtime;
		public System.Windows.Forms.DateTimePicker end_time;
		private DevComponents.DotNetBar.ButtonX BN_clr_starttime;
		public System.Windows.Forms.DateTimePicker start_time;
		public System.Windows.Forms.TextBox this_num;
		private System.Windows.Forms.Label label18;
		public System.Windows.Forms.TextBox last_num;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label19;
		public System.Windows.Forms.TextBox user_name;
		private System.Windows.Forms.Label label20;
        /// <summary>
        /// True while code is setting control values; both ValueChanged handlers return at once
        /// when it is set.
        /// </summary>
        public bool is_init = false;
		private System.ComponentModel.IContainer components = null;

		public frmdrawback_ins()
		{
			is_init=true;
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
			is_init=false;
			
			// Any stored value other than "0" checks the box. Going from unchecked to checked
			// raises CheckedChanged, which writes the same key back.
			string sisprint="0";
			AppStart.get_user_key(AppStart.sLoginId,"frmdrawback_ins_isprint",ref sisprint);
			if (sisprint == "0")
			{
				cbx_IsPrint.Checked=false;
			}else{
				cbx_IsPrint.Checked=true;
			}
            // These lists are filled after InitializeComponent, because the combo boxes must exist
            // first.
            ListPayment();
			Listfee_no();
			Listfeeman();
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

		private void InitializeComponent()
		{
			this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
			this.BN_OK = new DevComponents.DotNetBar.ButtonX();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.this_num = new System.Windows.Forms.TextBox();
			this.label18 = new System.Windows.Forms.Label();
			this.last_num = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.fee_price = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.fee_bl = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.fee_num = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.BN_clr_endtime = new DevComponents.DotNetBar.ButtonX();
			this.end_time = new System.Windows.Forms.DateTimePicker();
			this.BN_clr_starttime = new DevComponents.DotNetBar.ButtonX();
			this.start_time = new System.Windows.Forms.DateTimePicker();
			this.BN_seluserid = new DevComponents.DotNetBar.ButtonX();
			this.label11 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.cbx_IsPrint = new System.Windows.Forms.CheckBox();
			this.t_payment = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.fee_no = new System.Windows.Forms.ComboBox();
			this.fee_man = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.fee_pzid = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.user_id = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.feeback_note = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.fee_total = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.user_name = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// BN_Cancel
			// 
			this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
			this.BN_Cancel.Location = new System.Drawing.Point(378, 298);
			this.BN_Cancel.Name = "BN_Cancel";
			this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
			this.BN_Cancel.TabIndex = 20;
			this.BN_Cancel.Text = "取消";
			// 
			// BN_OK
			// 
			this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
			this.BN_OK.Location = new System.Drawing.Point(297, 298);
			this.BN_OK.Name = "BN_OK";
			this.BN_OK.Size = new System.Drawing.Size(75, 23);
			this.BN_OK.TabIndex = 19;
			this.BN_OK.Text = "确定";
			this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label19);
			this.groupBox1.Controls.Add(this.user_name);
			this.groupBox1.Controls.Add(this.label20);
			this.groupBox1.Controls.Add(this.this_num);
			this.groupBox1.Controls.Add(this.label18);
			this.groupBox1.Controls.Add(this.last_num);
			this.groupBox1.Controls.Add(this.label17);
			this.groupBox1.Controls.Add(this.fee_price);
			this.groupBox1.Controls.Add(this.label16);
			this.groupBox1.Controls.Add(this.fee_bl);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.fee_num);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.BN_clr_endtime);
			this.groupBox1.Controls.Add(this.end_time);
			this.groupBox1.Controls.Add(this.BN_clr_starttime);
			this.groupBox1.Controls.Add(this.start_time);
			this.groupBox1.Controls.Add(this.BN_seluserid);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.cbx_IsPrint);
			this.groupBox1.Controls.Add(this.t_payment);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.fee_no);
			this.groupBox1.Controls.Add(this.fee_man);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.fee_pzid);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.user_id);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.feeback_note);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.fee_total);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(7, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(448, 289);
			this.groupBox1.TabIndex = 18;
			this.groupBox1.TabStop = false;
			// 
			// this_num
			// 
			this.this_num.Location = new System.Drawing.Point(306, 148);
			this.this_num.Name = "this_num";
			this.this_num.Size = new System.Drawing.Size(103, 21);
			this.this_num.TabIndex = 157;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(245, 151);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(29, 12);
			this.label18.TabIndex = 156;
			this.label18.Text = "止数";
			// 
			// last_num
			// 
			this.last_num.Location = new System.Drawing.Point(306, 119);
			this.last_num.Name = "last_num";
			this.last_num.Size = new System.Drawing.Size(103, 21);
			this.last_num.TabIndex = 155;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(245, 122);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(29, 12);
			this.label17.TabIndex = 154;
			this.label17.Text = "起数";
			// 
			// fee_price
			// 
			this.fee_price.Location = new System.Drawing.Point(306, 233);
			this.fee_price.Name = "fee_price";
			this.fee_price.Size = new System.Drawing.Size(103, 21);
			this.fee_price.TabIndex = 153;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(245, 237);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(29, 12);
			this.label16.TabIndex = 152;
			this.label16.Text = "价格";
			// 
			// fee_bl
			// 
			this.fee_bl.Location = new System.Drawing.Point(306, 205);
			this.fee_bl.Name = "fee_bl";
			this.fee_bl.Size = new System.Drawing.Size(103, 21);
			this.fee_bl.TabIndex = 151;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(245, 209);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(29, 12);
			this.label15.TabIndex = 150;
			this.label15.Text = "倍率";
			// 
			// fee_num
			// 
			this.fee_num.Location = new System.Drawing.Point(306, 178);
			this.fee_num.Name = "fee_num";
			this.fee_num.Size = new System.Drawing.Size(103, 21);
			this.fee_num.TabIndex = 149;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(245, 182);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(29, 12);
			this.label14.TabIndex = 148;
			this.label14.Text = "数量";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(245, 92);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(53, 12);
			this.label13.TabIndex = 147;
			this.label13.Text = "结束日期";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(245, 62);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(53, 12);
			this.label12.TabIndex = 146;
			this.label12.Text = "开始日期";
			// 
			// BN_clr_endtime
			// 
			this.BN_clr_endtime.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BN_clr_endtime.Location = new System.Drawing.Point(401, 86);
			this.BN_clr_endtime.Name = "BN_clr_endtime";
			this.BN_clr_endtime.Size = new System.Drawing.Size(20, 22);
			this.BN_clr_endtime.TabIndex = 145;
			this.BN_clr_endtime.Text = "清";
			this.BN_clr_endtime.Click += new System.EventHandler(this.BN_clr_endtime_Click);
			// 
			// end_time
			// 
			this.end_time.CustomFormat = "yyyy-MM-dd";
			this.end_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.end_time.Location = new System.Drawing.Point(306, 87);
			this.end_time.Name = "end_time";
			this.end_time.Size = new System.Drawing.Size(89, 21);
			this.end_time.TabIndex = 144;
			this.end_time.ValueChanged += new System.EventHandler(this.end_time_ValueChanged);
			// 
			// BN_clr_starttime
			// 
			this.BN_clr_starttime.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BN_clr_starttime.Location = new System.Drawing.Point(401, 57);
			this.BN_clr_starttime.Name = "BN_clr_starttime";
			this.BN_clr_starttime.Size = new System.Drawing.Size(20, 22);
			this.BN_clr_starttime.TabIndex = 142;
			this.BN_clr_starttime.Text = "清";
			this.BN_clr_starttime.Click += new System.EventHandler(this.BN_clr_starttime_Click);
			// 
			// start_time
			// 
			this.start_time.CustomFormat = "yyyy-MM-dd";
			this.start_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.start_time.Location = new System.Drawing.Point(306, 58);
			this.start_time.Name = "start_time";
			this.start_time.Size = new System.Drawing.Size(89, 21);
			this.start_time.TabIndex = 141;
			this.start_time.ValueChanged += new System.EventHandler(this.start_time_ValueChanged);
			// 
			// BN_seluserid
			// 
			this.BN_seluserid.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BN_seluserid.Image = global::BrasaTro.Properties.Resources.usersel;
			this.BN_seluserid.Location = new System.Drawing.Point(213, 20);
			this.BN_seluserid.Name = "BN_seluserid";
			this.BN_seluserid.Size = new System.Drawing.Size(25, 22);
			this.BN_seluserid.TabIndex = 136;
			this.BN_seluserid.Click += new System.EventHandler(this.BN_seluserid_Click);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.ForeColor = System.Drawing.Color.Red;
			this.label11.Location = new System.Drawing.Point(77, 143);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(11, 12);
			this.label11.TabIndex = 22;
			this.label11.Text = "*";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.ForeColor = System.Drawing.Color.Red;
			this.label9.Location = new System.Drawing.Point(77, 114);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(11, 12);
			this.label9.TabIndex = 21;
			this.label9.Text = "*";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.ForeColor = System.Drawing.Color.Red;
			this.label8.Location = new System.Drawing.Point(77, 83);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(11, 12);
			this.label8.TabIndex = 20;
			this.label8.Text = "*";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.ForeColor = System.Drawing.Color.Red;
			this.label10.Location = new System.Drawing.Point(77, 25);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(11, 12);
			this.label10.TabIndex = 19;
			this.label10.Text = "*";
			// 
			// cbx_IsPrint
			// 
			this.cbx_IsPrint.AutoSize = true;
			this.cbx_IsPrint.Location = new System.Drawing.Point(100, 263);
			this.cbx_IsPrint.Name = "cbx_IsPrint";
			this.cbx_IsPrint.Size = new System.Drawing.Size(96, 16);
			this.cbx_IsPrint.TabIndex = 16;
			this.cbx_IsPrint.Text = "打印退款单据";
			this.cbx_IsPrint.UseVisualStyleBackColor = true;
			this.cbx_IsPrint.CheckedChanged += new System.EventHandler(this.cbx_IsPrint_CheckedChanged);
			// 
			// t_payment
			// 
			this.t_payment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.t_payment.FormattingEnabled = true;
			this.t_payment.Location = new System.Drawing.Point(100, 233);
			this.t_payment.Name = "t_payment";
			this.t_payment.Size = new System.Drawing.Size(110, 20);
			this.t_payment.TabIndex = 15;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(18, 234);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(53, 12);
			this.label7.TabIndex = 14;
			this.label7.Text = "退款方式";
			// 
			// fee_no
			// 
			this.fee_no.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fee_no.FormattingEnabled = true;
			this.fee_no.Location = new System.Drawing.Point(100, 79);
			this.fee_no.Name = "fee_no";
			this.fee_no.Size = new System.Drawing.Size(110, 20);
			this.fee_no.TabIndex = 7;
			// 
			// fee_man
			// 
			this.fee_man.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fee_man.FormattingEnabled = true;
			this.fee_man.Location = new System.Drawing.Point(100, 203);
			this.fee_man.Name = "fee_man";
			this.fee_man.Size = new System.Drawing.Size(110, 20);
			this.fee_man.TabIndex = 13;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(18, 204);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(41, 12);
			this.label6.TabIndex = 12;
			this.label6.Text = "经手人";
			// 
			// fee_pzid
			// 
			this.fee_pzid.Location = new System.Drawing.Point(100, 172);
			this.fee_pzid.Name = "fee_pzid";
			this.fee_pzid.Size = new System.Drawing.Size(110, 21);
			this.fee_pzid.TabIndex = 11;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 174);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(41, 12);
			this.label1.TabIndex = 10;
			this.label1.Text = "凭证号";
			// 
			// user_id
			// 
			this.user_id.Enabled = false;
			this.user_id.Location = new System.Drawing.Point(100, 21);
			this.user_id.Name = "user_id";
			this.user_id.Size = new System.Drawing.Size(110, 21);
			this.user_id.TabIndex = 9;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(18, 84);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 12);
			this.label5.TabIndex = 8;
			this.label5.Text = "退款项目";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(18, 26);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "房间编号";
			// 
			// feeback_note
			// 
			this.feeback_note.Location = new System.Drawing.Point(100, 141);
			this.feeback_note.Name = "feeback_note";
			this.feeback_note.Size = new System.Drawing.Size(110, 21);
			this.feeback_note.TabIndex = 5;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(18, 144);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "退款原因";
			// 
			// fee_total
			// 
			this.fee_total.Location = new System.Drawing.Point(100, 110);
			this.fee_total.Name = "fee_total";
			this.fee_total.Size = new System.Drawing.Size(110, 21);
			this.fee_total.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(18, 114);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "金额";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.ForeColor = System.Drawing.Color.Red;
			this.label19.Location = new System.Drawing.Point(77, 54);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(11, 12);
			this.label19.TabIndex = 160;
			this.label19.Text = "*";
			// 
			// user_name
			// 
			this.user_name.Enabled = false;
			this.user_name.Location = new System.Drawing.Point(100, 50);
			this.user_name.Name = "user_name";
			this.user_name.Size = new System.Drawing.Size(110, 21);
			this.user_name.TabIndex = 159;
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(18, 55);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(53, 12);
			this.label20.TabIndex = 158;
			this.label20.Text = "客户名称";
			// 
			// frmdrawback_ins
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(461, 329);
			this.Controls.Add(this.BN_Cancel);
			this.Controls.Add(this.BN_OK);
			this.Controls.Add(this.groupBox1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmdrawback_ins";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "退款";
			this.Load += new System.EventHandler(this.frmdrawback_ins_Load);
			this.Activated += new System.EventHandler(this.frmdrawback_ins_Activated);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

		private void frmdrawback_ins_Load(object sender, System.EventArgs e)
		{
			// Focus goes to the room field if it is empty, then to the amount if that is empty,
			// and otherwise to the reason. Activated repeats this each time the form becomes
			// active.
			if (user_id.Text== "")
			{
				user_id.Focus();
			}else if (fee_total.Text== "")
			{
				fee_total.Focus();
			}else{
				feeback_note.Focus();
				}
		}
		
		public void setdate_value(System.Windows.Forms.DateTimePicker dtpc,string svalue)
		{
			is_init=true;
			// A blank or whitespace value blanks the picker. The single-space custom format shows
			// no text, and the value is set to the OLE Automation base date, FromOADate(0), which
			// is 30 Dec 1899.
			if (svalue.Trim()=="")
			{
				dtpc.Format=DateTimePickerFormat.Custom;
				dtpc.CustomFormat=" ";
				dtpc.Value=DateTime.FromOADate(0);
				dtpc.Text = string.Empty;
			}else{
				// A non-empty string brings back the visible yyyy-MM-dd format, and
				// Basicfs.getdatetime parses the string into the value.
				dtpc.Format=DateTimePickerFormat.Custom;
				dtpc.CustomFormat="yyyy-MM-dd"; 
				dtpc.Value=Basicfs.getdatetime(svalue);
			}
			is_init=false;
		}


        //绑定支付方式=========
        private void ListPayment()
        {
            t_payment.Items.Clear();
            AppStart.setsyslbcs("payment", ref t_payment);
            t_payment.SelectedIndex = 0;            
        }
		//绑定费用类型=========
		private void Listfee_no()
		{
			fee_no.Items.Clear();
			// The blank first entry lets the item stay unchosen, and BN_OK_Click rejects an empty
			// fee_no. If no rows come back, the method returns with only this entry in the list.
			fee_no.Items.Add("");
			DataSet DrRes=new DataSet();
			// Only items whose fee_type is '普通费用' are listed, in fee_no order, and each is shown
			// by its fee_name column.
			string StrProID = "select * from wg_feeitem where fee_type='普通费用' order by fee_no";
			int irec=AppStart.DataResp.Readdata(StrProID,ref DrRes);
			if (irec < 1) 
			{
				return;
			}
			for(int i=0; i < irec; i++)
			{
				fee_no.Items.Add(DrRes.Tables[0].Rows[i]["fee_name"].ToString());
			}
			// Index 0 is the blank entry, so the user must pick an item on purpose.
			fee_no.SelectedIndex = 0;
		}
		//绑定操作员=========
		private void Listfeeman()
		{
			fee_man.Items.Clear();
			// No selection is set here, so the operator list starts empty, and the OK checks do
			// not require it.
			fee_man.Items.Add("");
			DataSet DrRes=new DataSet();
			string StrProID = "select * from sysuser order by user_id";
			int irec=AppStart.DataResp.Readdata(StrProID,ref DrRes);
			if (irec < 1) return;
			for(int i=0; i < irec; i++)
			{
				fee_man.Items.Add(DrRes.Tables[0].Rows[i]["user_id"].ToString());
			}
		}

		private void cbx_IsPrint_CheckedChanged(object sender, System.EventArgs e)
		{
			if (cbx_IsPrint.Checked)
			{			
				// The choice is stored under the current login, so the next dialog built for that
				// login restores it.
				AppStart.set_user_key(AppStart.sLoginId,"frmdrawback_ins_isprint","1");
			}else{
				AppStart.set_user_key(AppStart.sLoginId,"frmdrawback_ins_isprint","0");
			}
		}

		private void frmdrawback_ins_Activated(object sender, System.EventArgs e)
		{
			if (user_id.Text== "")
			{
				user_id.Focus();
			}else if (fee_total.Text== "")
			{
				fee_total.Focus();
			}
			else
			{
				feeback_note.Focus();
			}

		}

		private void BN_OK_Click(object sender, System.EventArgs e)
		{
			// Checks run in order and stop at the first failure. Setting DialogResult to None
			// keeps the dialog open, overriding the OK button's DialogResult.OK. For the amount,
			// "-5" is rejected while "0" passes. When every check passes, the dialog closes with
			// OK.
			if (user_id.Text=="")
			{
				user_id.Focus();
				MessageBox.Show("请输入房间编号!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				DialogResult =DialogResult.None;
				return;
			}else if (fee_no.Text== "")
			{
				fee_no.Focus();
				MessageBox.Show("请选择费用项目!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				DialogResult =DialogResult.None;
				return;
			}else if (fee_total.Text== "")
			{
				fee_total.Focus();
				MessageBox.Show("请输入退款金额!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				DialogResult =DialogResult.None;
				return;
			}else if (Basicfs.getdecimal(fee_total.Text) <0)
			{
				fee_total.Focus();
				MessageBox.Show("请填写有效的退款金额!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				DialogResult =DialogResult.None;
				return;
			}else if (feeback_note.Text== "")
			{		feeback_note.Focus();
				MessageBox.Show("请填写退款原因!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				DialogResult =DialogResult.None;
				return;
			}
			
			
		}

		//选取房间
		private void BN_seluserid_Click(object sender, System.EventArgs e)
		{
			this.Cursor=Cursors.WaitCursor;
            string s = AppStart.roomselshow();
			AppStart.sysShowDialogBox=false;
			// An empty string from the room selector means nothing was chosen, and the room and
			// name fields are left unchanged.
			if (s !="")
			{
				user_id.Text=s;
                // The customer name is looked up from the chosen room id.
                user_name.Text = Dataapps.get_username(AppStart.DataResp, s);

			}			
			this.Cursor=Cursors.Arrow;
		}
		//清除开始日期
		private void BN_clr_starttime_Click(object sender, System.EventArgs e)
		{
			is_init=true;
			setdate_value(start_time,"");
			is_init=false;
		}
		//清除结束日期
		private void BN_clr_endtime_Click(object sender, System.EventArgs e)
		{
			is_init=true;
			setdate_value(end_time,"");
			is_init=false;		
		}

		private void start_time_ValueChanged(object sender, System.EventArgs e)
		{
			// When the user picks a date on a blanked picker, this restores the visible yyyy-MM-dd
			// format.
			if(is_init)return;
			start_time.Format=DateTimePickerFormat.Custom;
			start_time.CustomFormat="yyyy-MM-dd";
		}

		private void end_time_ValueChanged(object sender, System.EventArgs e)
		{
			if(is_init)return;
			end_time.Format=DateTimePickerFormat.Custom;
			end_time.CustomFormat="yyyy-MM-dd";
		}
	}
}
