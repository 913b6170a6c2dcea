namespace BrasaTro
{
    partial class frmysgl_xg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.fee_no = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.cbx_ishand = new System.Windows.Forms.CheckBox();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.Lab_StepPrice = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.t_end_time = new System.Windows.Forms.DateTimePicker();
            this.t_fee_bl = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.t_start_time = new System.Windows.Forms.DateTimePicker();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_total = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_price = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_num = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.t_this_num = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.t_last_num = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.labelX4);
            this.groupPanel2.Controls.Add(this.t_fee_note);
            this.groupPanel2.Controls.Add(this.fee_no);
            this.groupPanel2.Controls.Add(this.cbx_ishand);
            this.groupPanel2.Controls.Add(this.user_id);
            this.groupPanel2.Controls.Add(this.Lab_StepPrice);
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Controls.Add(this.t_end_time);
            this.groupPanel2.Controls.Add(this.t_fee_bl);
            this.groupPanel2.Controls.Add(this.t_start_time);
            this.groupPanel2.Controls.Add(this.labelX21);
            this.groupPanel2.Controls.Add(this.labelX7);
            this.groupPanel2.Controls.Add(this.t_fee_total);
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.Controls.Add(this.labelX18);
            this.groupPanel2.Controls.Add(this.t_fee_price);
            this.groupPanel2.Controls.Add(this.labelX16);
            this.groupPanel2.Controls.Add(this.t_fee_num);
            this.groupPanel2.Controls.Add(this.labelX14);
            this.groupPanel2.Controls.Add(this.t_this_num);
            this.groupPanel2.Controls.Add(this.labelX11);
            this.groupPanel2.Controls.Add(this.t_last_num);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(9, 7);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(487, 220);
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
            this.groupPanel2.TabIndex = 117;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(32, 185);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 21);
            this.labelX4.TabIndex = 121;
            this.labelX4.Text = "备注:";
            // 
            // t_fee_note
            // 
            this.t_fee_note.Border.Class = "TextBoxBorder";
            this.t_fee_note.Location = new System.Drawing.Point(98, 186);
            this.t_fee_note.Name = "t_fee_note";
            this.t_fee_note.Size = new System.Drawing.Size(146, 21);
            this.t_fee_note.TabIndex = 120;
            // 
            // fee_no
            // 
            this.fee_no.Border.Class = "TextBoxBorder";
            this.fee_no.Location = new System.Drawing.Point(98, 12);
            this.fee_no.Name = "fee_no";
            this.fee_no.Size = new System.Drawing.Size(146, 21);
            this.fee_no.TabIndex = 119;
            // 
            // cbx_ishand
            // 
            this.cbx_ishand.AutoSize = true;
            this.cbx_ishand.BackColor = System.Drawing.Color.Transparent;
            this.cbx_ishand.Location = new System.Drawing.Point(326, 13);
            this.cbx_ishand.Name = "cbx_ishand";
            this.cbx_ishand.Size = new System.Drawing.Size(72, 16);
            this.cbx_ishand.TabIndex = 118;
            this.cbx_ishand.Text = "手工修改";
            this.cbx_ishand.UseVisualStyleBackColor = false;
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(98, 45);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(146, 21);
            this.user_id.TabIndex = 77;
            // 
            // Lab_StepPrice
            // 
            this.Lab_StepPrice.BackColor = System.Drawing.Color.Transparent;
            this.Lab_StepPrice.ForeColor = System.Drawing.Color.Red;
            this.Lab_StepPrice.Location = new System.Drawing.Point(326, 133);
            this.Lab_StepPrice.Name = "Lab_StepPrice";
            this.Lab_StepPrice.Size = new System.Drawing.Size(127, 20);
            this.Lab_StepPrice.TabIndex = 69;
            this.Lab_StepPrice.Text = "阶梯定价";
            this.Lab_StepPrice.Visible = false;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(32, 158);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(60, 21);
            this.labelX5.TabIndex = 68;
            this.labelX5.Text = "倍率:";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(32, 13);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 21);
            this.labelX2.TabIndex = 7;
            this.labelX2.Text = "收费项目:";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(32, 45);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "房间编号:";
            // 
            // t_end_time
            // 
            this.t_end_time.CustomFormat = "yyyy-MM-dd";
            this.t_end_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_end_time.Location = new System.Drawing.Point(326, 76);
            this.t_end_time.Name = "t_end_time";
            this.t_end_time.Size = new System.Drawing.Size(127, 21);
            this.t_end_time.TabIndex = 18;
            this.t_end_time.ValueChanged += new System.EventHandler(this.t_end_time_ValueChanged);
            // 
            // t_fee_bl
            // 
            this.t_fee_bl.Border.Class = "TextBoxBorder";
            this.t_fee_bl.Location = new System.Drawing.Point(98, 159);
            this.t_fee_bl.Name = "t_fee_bl";
            this.t_fee_bl.Size = new System.Drawing.Size(146, 21);
            this.t_fee_bl.TabIndex = 67;
            this.t_fee_bl.TextChanged += new System.EventHandler(this.t_fee_bl_TextChanged);
            // 
            // t_start_time
            // 
            this.t_start_time.CustomFormat = "yyyy-MM-dd";
            this.t_start_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_start_time.Location = new System.Drawing.Point(98, 76);
            this.t_start_time.Name = "t_start_time";
            this.t_start_time.Size = new System.Drawing.Size(146, 21);
            this.t_start_time.TabIndex = 17;
            this.t_start_time.ValueChanged += new System.EventHandler(this.t_start_time_ValueChanged);
            // 
            // labelX21
            // 
            this.labelX21.BackColor = System.Drawing.Color.Transparent;
            this.labelX21.Location = new System.Drawing.Point(254, 158);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(65, 21);
            this.labelX21.TabIndex = 66;
            this.labelX21.Text = "金额:";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(254, 77);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(65, 21);
            this.labelX7.TabIndex = 16;
            this.labelX7.Text = "截止日期:";
            // 
            // t_fee_total
            // 
            this.t_fee_total.Border.Class = "TextBoxBorder";
            this.t_fee_total.Location = new System.Drawing.Point(326, 159);
            this.t_fee_total.Name = "t_fee_total";
            this.t_fee_total.Size = new System.Drawing.Size(127, 21);
            this.t_fee_total.TabIndex = 59;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(32, 77);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 21);
            this.labelX3.TabIndex = 9;
            this.labelX3.Text = "起始日期:";
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(254, 132);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(65, 21);
            this.labelX18.TabIndex = 65;
            this.labelX18.Text = "单价:";
            // 
            // t_fee_price
            // 
            this.t_fee_price.Border.Class = "TextBoxBorder";
            this.t_fee_price.Location = new System.Drawing.Point(326, 132);
            this.t_fee_price.Name = "t_fee_price";
            this.t_fee_price.Size = new System.Drawing.Size(127, 21);
            this.t_fee_price.TabIndex = 58;
            this.t_fee_price.TextChanged += new System.EventHandler(this.t_fee_price_TextChanged);
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(32, 132);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(60, 21);
            this.labelX16.TabIndex = 64;
            this.labelX16.Text = "数量:";
            // 
            // t_fee_num
            // 
            this.t_fee_num.Border.Class = "TextBoxBorder";
            this.t_fee_num.Location = new System.Drawing.Point(98, 132);
            this.t_fee_num.Name = "t_fee_num";
            this.t_fee_num.Size = new System.Drawing.Size(146, 21);
            this.t_fee_num.TabIndex = 57;
            this.t_fee_num.TextChanged += new System.EventHandler(this.t_fee_num_TextChanged);
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.Location = new System.Drawing.Point(254, 106);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(65, 21);
            this.labelX14.TabIndex = 63;
            this.labelX14.Text = "止度:";
            // 
            // t_this_num
            // 
            this.t_this_num.Border.Class = "TextBoxBorder";
            this.t_this_num.Location = new System.Drawing.Point(326, 105);
            this.t_this_num.Name = "t_this_num";
            this.t_this_num.Size = new System.Drawing.Size(127, 21);
            this.t_this_num.TabIndex = 61;
            this.t_this_num.TextChanged += new System.EventHandler(this.t_this_num_TextChanged);
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(32, 106);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(60, 21);
            this.labelX11.TabIndex = 62;
            this.labelX11.Text = "起度:";
            // 
            // t_last_num
            // 
            this.t_last_num.Border.Class = "TextBoxBorder";
            this.t_last_num.Location = new System.Drawing.Point(98, 105);
            this.t_last_num.Name = "t_last_num";
            this.t_last_num.Size = new System.Drawing.Size(146, 21);
            this.t_last_num.TabIndex = 60;
            this.t_last_num.TextChanged += new System.EventHandler(this.t_last_num_TextChanged);
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(421, 235);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 116;
            this.BN_Cancel.Text = "关闭";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(340, 235);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 115;
            this.BN_OK.Text = "保存";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // frmysgl_xg
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(504, 265);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmysgl_xg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "应收记录-修改";
            this.Load += new System.EventHandler(this.frmysgl_xg_Load);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        public DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.LabelX Lab_StepPrice;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        public System.Windows.Forms.DateTimePicker t_end_time;
        public DevComponents.DotNetBar.Controls.TextBoxX t_fee_bl;
        public System.Windows.Forms.DateTimePicker t_start_time;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.LabelX labelX7;
        public DevComponents.DotNetBar.Controls.TextBoxX t_fee_total;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX18;
        public DevComponents.DotNetBar.Controls.TextBoxX t_fee_price;
        private DevComponents.DotNetBar.LabelX labelX16;
        public DevComponents.DotNetBar.Controls.TextBoxX t_fee_num;
        private DevComponents.DotNetBar.LabelX labelX14;
        public DevComponents.DotNetBar.Controls.TextBoxX t_this_num;
        private DevComponents.DotNetBar.LabelX labelX11;
        public DevComponents.DotNetBar.Controls.TextBoxX t_last_num;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private System.Windows.Forms.CheckBox cbx_ishand;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_no;
        private DevComponents.DotNetBar.LabelX labelX4;
        public DevComponents.DotNetBar.Controls.TextBoxX t_fee_note;
    }
}
