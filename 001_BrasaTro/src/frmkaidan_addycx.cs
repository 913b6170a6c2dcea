/*
 * Dialog for entering a one-off or temporary charge. Room and fee item are shown read-only, and
 * the user sets start and end dates, price, quantity, amount and a remark. Editing price or
 * quantity recomputes the amount through commonclass.getFeeTranlate with swork_feedotsize. The
 * price handler skips this while isinit is true. BN_OK carries DialogResult.OK, so BN_OK_Click
 * resets the result to None to keep the dialog open when the amount is missing, non-numeric or not
 * positive.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace BrasaTro
{
	public class frmkaidan_addycx : System.Windows.Forms.Form
	{
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
		public DevComponents.DotNetBar.Controls.TextBoxX fee_name;
		public DevComponents.DotNetBar.Controls.TextBoxX user_id;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.LabelX labelX1;
		public DevComponents.DotNetBar.Controls.TextBoxX t_fee_bz;
		private DevComponents.DotNetBar.ButtonX BN_Cancel;
		private DevComponents.DotNetBar.ButtonX BN_OK;
		public DevComponents.DotNetBar.Controls.TextBoxX t_fee_total;
		private DevComponents.DotNetBar.LabelX labelX3;
		public System.Windows.Forms.DateTimePicker fee_date;
		private DevComponents.DotNetBar.LabelX labelX4;
		public DevComponents.DotNetBar.Controls.TextBoxX t_fee_num;
		private DevComponents.DotNetBar.LabelX labelX7;
		public DevComponents.DotNetBar.Controls.TextBoxX t_fee_price;
		private DevComponents.DotNetBar.LabelX labelX6;
		public System.Windows.Forms.DateTimePicker fee_date_end;
		private DevComponents.DotNetBar.LabelX labelX8;
        /// <summary>
        /// While true, the price handler returns at once, so code filling the fields can set a
        /// price without the amount being overwritten. The quantity handler does not check this
        /// flag.
        /// </summary>
        public bool isinit = false;
        public string swork_feedotsize = "分";   //计费是以分还是角为最小计算单位，默认是分
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        public frmkaidan_addycx()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

        /// <summary>
        /// Enter triggers BN_OK and Esc triggers BN_Cancel.
        /// </summary>
        private void frmkaidan_addycx_Load(object sender, EventArgs e)
        {
            //设置确定按钮
            this.AcceptButton = this.BN_OK;
            //设置关闭按钮
            this.CancelButton = this.BN_Cancel; 
        }

        /// <summary>
        /// Focus moves to the amount box on every activation, not only the first showing.
        /// </summary>
        private void frmkaidan_addycx_Activated(object sender, EventArgs e)
        {
            this.t_fee_total.Focus();
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            // An empty box is caught here. The parse below would also reject it, and both paths
            // show the same message.
            if (this.t_fee_total.Text == "")
            {
                MessageBox.Show("请填写金额!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            
            }
            decimal total;
            // Rejects text that decimal.TryParse cannot read, as well as zero and negatives, such
            // as "abc", "0" or "-5". Any positive value keeps the OK result, and the dialog
            // closes.
            if (!decimal.TryParse(this.t_fee_total.Text, out total) || total <= 0)
            {
                MessageBox.Show("请填写金额!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;

            }
        }

        private void t_fee_price_TextChanged(object sender, EventArgs e)
        {
            if (this.isinit) return;
            decimal price = Basicfs.getdecimal(this.t_fee_price.Text);     //选择收费项目自动带出当前价格
            // A price of zero or less resets both boxes. Setting t_fee_price.Text here raises this
            // handler again.
            if (price <= 0)
            {
                this.t_fee_price.Text = "0.0000";
                this.t_fee_total.Text = "0.00";
            }
            else
            {
                decimal num = Basicfs.getdecimal(this.t_fee_num.Text);                  //数量，默认是1
                // For example, quantity 3 and price 2.5 give 7.5, which getFeeTranlate adjusts for
                // the unit in swork_feedotsize before it is shown with two decimals.
                decimal sum = num * price;
                //金额取整
                sum = commonclass.getFeeTranlate(this.swork_feedotsize, sum);
                this.t_fee_total.Text = sum.ToString("0.00");
            }
        }

        private void t_fee_num_TextChanged(object sender, EventArgs e)
        {
            // Same recalculation as the price handler, raised from the quantity box.
            decimal price = Basicfs.getdecimal(this.t_fee_price.Text);     //选择收费项目自动带出当前价格
            if (price <= 0)
            {
                this.t_fee_price.Text = "0.0000";
                this.t_fee_total.Text = "0.00";
            }
            else
            {
                decimal num = Basicfs.getdecimal(this.t_fee_num.Text);                  //数量，默认是1
                decimal sum = num * price;
                //金额取整
                sum = commonclass.getFeeTranlate(this.swork_feedotsize, sum);
                this.t_fee_total.Text = sum.ToString("0.00");
            }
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
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.fee_date_end = new System.Windows.Forms.DateTimePicker();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_num = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_price = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.fee_date = new System.Windows.Forms.DateTimePicker();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_total = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.fee_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_bz = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.fee_date_end);
            this.groupPanel2.Controls.Add(this.labelX8);
            this.groupPanel2.Controls.Add(this.t_fee_num);
            this.groupPanel2.Controls.Add(this.labelX7);
            this.groupPanel2.Controls.Add(this.t_fee_price);
            this.groupPanel2.Controls.Add(this.labelX6);
            this.groupPanel2.Controls.Add(this.fee_date);
            this.groupPanel2.Controls.Add(this.labelX4);
            this.groupPanel2.Controls.Add(this.t_fee_total);
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.Controls.Add(this.fee_name);
            this.groupPanel2.Controls.Add(this.user_id);
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Controls.Add(this.t_fee_bz);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(6, 7);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(280, 213);
            // 
            // 
            // 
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
            this.groupPanel2.TabIndex = 123;
            // 
            // fee_date_end
            // 
            this.fee_date_end.CustomFormat = "yyyy-MM-dd";
            this.fee_date_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fee_date_end.Location = new System.Drawing.Point(95, 84);
            this.fee_date_end.Name = "fee_date_end";
            this.fee_date_end.Size = new System.Drawing.Size(146, 21);
            this.fee_date_end.TabIndex = 146;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(29, 85);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(60, 16);
            this.labelX8.TabIndex = 145;
            this.labelX8.Text = "截止日期:";
            // 
            // t_fee_num
            // 
            // 
            // 
            // 
            this.t_fee_num.Border.Class = "TextBoxBorder";
            this.t_fee_num.Location = new System.Drawing.Point(95, 134);
            this.t_fee_num.Name = "t_fee_num";
            this.t_fee_num.Size = new System.Drawing.Size(146, 21);
            this.t_fee_num.TabIndex = 144;
            this.t_fee_num.TextChanged += new System.EventHandler(this.t_fee_num_TextChanged);
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(29, 132);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(60, 21);
            this.labelX7.TabIndex = 143;
            this.labelX7.Text = "数量:";
            // 
            // t_fee_price
            // 
            // 
            // 
            // 
            this.t_fee_price.Border.Class = "TextBoxBorder";
            this.t_fee_price.Location = new System.Drawing.Point(95, 109);
            this.t_fee_price.Name = "t_fee_price";
            this.t_fee_price.Size = new System.Drawing.Size(146, 21);
            this.t_fee_price.TabIndex = 142;
            this.t_fee_price.TextChanged += new System.EventHandler(this.t_fee_price_TextChanged);
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(29, 106);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(60, 21);
            this.labelX6.TabIndex = 141;
            this.labelX6.Text = "价格:";
            // 
            // fee_date
            // 
            this.fee_date.CustomFormat = "yyyy-MM-dd";
            this.fee_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fee_date.Location = new System.Drawing.Point(95, 59);
            this.fee_date.Name = "fee_date";
            this.fee_date.Size = new System.Drawing.Size(146, 21);
            this.fee_date.TabIndex = 140;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(29, 64);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 16);
            this.labelX4.TabIndex = 139;
            this.labelX4.Text = "起始日期:";
            // 
            // t_fee_total
            // 
            // 
            // 
            // 
            this.t_fee_total.Border.Class = "TextBoxBorder";
            this.t_fee_total.Location = new System.Drawing.Point(95, 159);
            this.t_fee_total.Name = "t_fee_total";
            this.t_fee_total.Size = new System.Drawing.Size(146, 21);
            this.t_fee_total.TabIndex = 83;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(29, 158);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 21);
            this.labelX3.TabIndex = 82;
            this.labelX3.Text = "金额:";
            // 
            // fee_name
            // 
            // 
            // 
            // 
            this.fee_name.Border.Class = "TextBoxBorder";
            this.fee_name.Enabled = false;
            this.fee_name.Location = new System.Drawing.Point(95, 34);
            this.fee_name.Name = "fee_name";
            this.fee_name.Size = new System.Drawing.Size(146, 21);
            this.fee_name.TabIndex = 81;
            // 
            // user_id
            // 
            // 
            // 
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Enabled = false;
            this.user_id.Location = new System.Drawing.Point(95, 9);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(146, 21);
            this.user_id.TabIndex = 77;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(29, 184);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(60, 21);
            this.labelX5.TabIndex = 68;
            this.labelX5.Text = "备注:";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(29, 38);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 21);
            this.labelX2.TabIndex = 7;
            this.labelX2.Text = "收费项目:";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(29, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "房间编号:";
            // 
            // t_fee_bz
            // 
            // 
            // 
            // 
            this.t_fee_bz.Border.Class = "TextBoxBorder";
            this.t_fee_bz.Location = new System.Drawing.Point(95, 184);
            this.t_fee_bz.Name = "t_fee_bz";
            this.t_fee_bz.Size = new System.Drawing.Size(146, 21);
            this.t_fee_bz.TabIndex = 67;
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(212, 226);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 122;
            this.BN_Cancel.Text = "关闭";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(131, 226);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 121;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // frmkaidan_addycx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 255);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmkaidan_addycx";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "开单录入-一次性,临时性";
            this.Load += new System.EventHandler(this.frmkaidan_addycx_Load);
            this.Activated += new System.EventHandler(this.frmkaidan_addycx_Activated);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
