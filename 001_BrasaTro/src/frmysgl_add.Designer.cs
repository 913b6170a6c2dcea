namespace BrasaTro
{
    partial class frmysgl_add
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
            this.BN_confirm = new DevComponents.DotNetBar.ButtonX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_Load = new DevComponents.DotNetBar.ButtonX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.Lab_StepPrice = new DevComponents.DotNetBar.LabelX();
            this.fee_no = new DevComponents.DotNetBar.Controls.ComboBoxEx();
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
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.lrmode_endtime = new System.Windows.Forms.DateTimePicker();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.lr_mode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.BN_confirm);
            this.groupPanel2.Controls.Add(this.labelX10);
            this.groupPanel2.Controls.Add(this.t_fee_note);
            this.groupPanel2.Controls.Add(this.BN_Load);
            this.groupPanel2.Controls.Add(this.user_id);
            this.groupPanel2.Controls.Add(this.Lab_StepPrice);
            this.groupPanel2.Controls.Add(this.fee_no);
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
            this.groupPanel2.Location = new System.Drawing.Point(7, 79);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(487, 212);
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
            this.groupPanel2.TabIndex = 114;
            // 
            // BN_confirm
            // 
            this.BN_confirm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_confirm.Image = global::BrasaTro.Properties.Resources.arrow_down;
            this.BN_confirm.Location = new System.Drawing.Point(248, 43);
            this.BN_confirm.Name = "BN_confirm";
            this.BN_confirm.Size = new System.Drawing.Size(25, 22);
            this.BN_confirm.TabIndex = 82;
            this.BN_confirm.Click += new System.EventHandler(this.BN_confirm_Click);
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(32, 178);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(60, 21);
            this.labelX10.TabIndex = 81;
            this.labelX10.Text = "备注:";
            // 
            // t_fee_note
            // 
            this.t_fee_note.Border.Class = "TextBoxBorder";
            this.t_fee_note.Location = new System.Drawing.Point(98, 179);
            this.t_fee_note.Name = "t_fee_note";
            this.t_fee_note.Size = new System.Drawing.Size(146, 21);
            this.t_fee_note.TabIndex = 80;
            // 
            // BN_Load
            // 
            this.BN_Load.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Load.Image = global::BrasaTro.Properties.Resources.usersel;
            this.BN_Load.Location = new System.Drawing.Point(278, 43);
            this.BN_Load.Name = "BN_Load";
            this.BN_Load.Size = new System.Drawing.Size(25, 22);
            this.BN_Load.TabIndex = 78;
            this.BN_Load.Click += new System.EventHandler(this.BN_Load_Click);
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(98, 43);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(146, 21);
            this.user_id.TabIndex = 77;
            this.user_id.WatermarkText = "输入房间编号按回车键!";
            this.user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_KeyDown);
            // 
            // Lab_StepPrice
            // 
            this.Lab_StepPrice.BackColor = System.Drawing.Color.Transparent;
            this.Lab_StepPrice.ForeColor = System.Drawing.Color.Red;
            this.Lab_StepPrice.Location = new System.Drawing.Point(326, 129);
            this.Lab_StepPrice.Name = "Lab_StepPrice";
            this.Lab_StepPrice.Size = new System.Drawing.Size(127, 20);
            this.Lab_StepPrice.TabIndex = 69;
            this.Lab_StepPrice.Text = "阶梯定价";
            this.Lab_StepPrice.Visible = false;
            // 
            // fee_no
            // 
            this.fee_no.DisplayMember = "Text";
            this.fee_no.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_no.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_no.FormattingEnabled = true;
            this.fee_no.Location = new System.Drawing.Point(98, 11);
            this.fee_no.Name = "fee_no";
            this.fee_no.Size = new System.Drawing.Size(146, 22);
            this.fee_no.TabIndex = 31;
            this.fee_no.SelectedIndexChanged += new System.EventHandler(this.fee_no_SelectedIndexChanged);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(32, 153);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(60, 21);
            this.labelX5.TabIndex = 68;
            this.labelX5.Text = "倍率:";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(32, 11);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 21);
            this.labelX2.TabIndex = 7;
            this.labelX2.Text = "收费项目:";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(32, 43);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "房间编号:";
            // 
            // t_end_time
            // 
            this.t_end_time.CustomFormat = "yyyy-MM-dd";
            this.t_end_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_end_time.Location = new System.Drawing.Point(326, 74);
            this.t_end_time.Name = "t_end_time";
            this.t_end_time.Size = new System.Drawing.Size(127, 21);
            this.t_end_time.TabIndex = 18;
            this.t_end_time.ValueChanged += new System.EventHandler(this.t_end_time_ValueChanged);
            // 
            // t_fee_bl
            // 
            this.t_fee_bl.Border.Class = "TextBoxBorder";
            this.t_fee_bl.Location = new System.Drawing.Point(98, 154);
            this.t_fee_bl.Name = "t_fee_bl";
            this.t_fee_bl.Size = new System.Drawing.Size(146, 21);
            this.t_fee_bl.TabIndex = 67;
            this.t_fee_bl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_fee_bl_KeyDown);
            this.t_fee_bl.TextChanged += new System.EventHandler(this.t_fee_bl_TextChanged);
            // 
            // t_start_time
            // 
            this.t_start_time.CustomFormat = "yyyy-MM-dd";
            this.t_start_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_start_time.Location = new System.Drawing.Point(98, 74);
            this.t_start_time.Name = "t_start_time";
            this.t_start_time.Size = new System.Drawing.Size(146, 21);
            this.t_start_time.TabIndex = 17;
            this.t_start_time.ValueChanged += new System.EventHandler(this.t_start_time_ValueChanged);
            // 
            // labelX21
            // 
            this.labelX21.BackColor = System.Drawing.Color.Transparent;
            this.labelX21.Location = new System.Drawing.Point(254, 153);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(65, 21);
            this.labelX21.TabIndex = 66;
            this.labelX21.Text = "金额:";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(254, 75);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(65, 21);
            this.labelX7.TabIndex = 16;
            this.labelX7.Text = "截止日期:";
            // 
            // t_fee_total
            // 
            this.t_fee_total.Border.Class = "TextBoxBorder";
            this.t_fee_total.Location = new System.Drawing.Point(326, 154);
            this.t_fee_total.Name = "t_fee_total";
            this.t_fee_total.Size = new System.Drawing.Size(127, 21);
            this.t_fee_total.TabIndex = 59;
            this.t_fee_total.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_fee_total_KeyDown);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(32, 75);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 21);
            this.labelX3.TabIndex = 9;
            this.labelX3.Text = "起始日期:";
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(254, 128);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(65, 21);
            this.labelX18.TabIndex = 65;
            this.labelX18.Text = "单价:";
            // 
            // t_fee_price
            // 
            this.t_fee_price.Border.Class = "TextBoxBorder";
            this.t_fee_price.Location = new System.Drawing.Point(326, 128);
            this.t_fee_price.Name = "t_fee_price";
            this.t_fee_price.Size = new System.Drawing.Size(127, 21);
            this.t_fee_price.TabIndex = 58;
            this.t_fee_price.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_fee_price_KeyDown);
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(32, 128);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(60, 21);
            this.labelX16.TabIndex = 64;
            this.labelX16.Text = "数量:";
            // 
            // t_fee_num
            // 
            this.t_fee_num.Border.Class = "TextBoxBorder";
            this.t_fee_num.Location = new System.Drawing.Point(98, 128);
            this.t_fee_num.Name = "t_fee_num";
            this.t_fee_num.Size = new System.Drawing.Size(146, 21);
            this.t_fee_num.TabIndex = 57;
            this.t_fee_num.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_fee_num_KeyDown);
            this.t_fee_num.TextChanged += new System.EventHandler(this.t_fee_num_TextChanged);
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.Location = new System.Drawing.Point(254, 103);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(65, 21);
            this.labelX14.TabIndex = 63;
            this.labelX14.Text = "止度:";
            // 
            // t_this_num
            // 
            this.t_this_num.Border.Class = "TextBoxBorder";
            this.t_this_num.Location = new System.Drawing.Point(326, 102);
            this.t_this_num.Name = "t_this_num";
            this.t_this_num.Size = new System.Drawing.Size(127, 21);
            this.t_this_num.TabIndex = 61;
            this.t_this_num.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_this_num_KeyDown);
            this.t_this_num.TextChanged += new System.EventHandler(this.t_this_num_TextChanged);
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(32, 103);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(60, 21);
            this.labelX11.TabIndex = 62;
            this.labelX11.Text = "起度:";
            // 
            // t_last_num
            // 
            this.t_last_num.Border.Class = "TextBoxBorder";
            this.t_last_num.Location = new System.Drawing.Point(98, 102);
            this.t_last_num.Name = "t_last_num";
            this.t_last_num.Size = new System.Drawing.Size(146, 21);
            this.t_last_num.TabIndex = 60;
            this.t_last_num.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_last_num_KeyDown);
            this.t_last_num.TextChanged += new System.EventHandler(this.t_last_num_TextChanged);
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(419, 297);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 112;
            this.BN_Cancel.Text = "关闭";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(338, 297);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 111;
            this.BN_OK.Text = "保存";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX8);
            this.groupPanel1.Controls.Add(this.lrmode_endtime);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.lr_mode);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(7, 6);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(487, 67);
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
            this.groupPanel1.TabIndex = 110;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX8.Location = new System.Drawing.Point(32, 7);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(83, 16);
            this.labelX8.TabIndex = 67;
            this.labelX8.Text = "选择录入模式";
            // 
            // lrmode_endtime
            // 
            this.lrmode_endtime.CustomFormat = "yyyy-MM-dd";
            this.lrmode_endtime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.lrmode_endtime.Location = new System.Drawing.Point(351, 34);
            this.lrmode_endtime.Name = "lrmode_endtime";
            this.lrmode_endtime.Size = new System.Drawing.Size(103, 21);
            this.lrmode_endtime.TabIndex = 34;
            this.lrmode_endtime.ValueChanged += new System.EventHandler(this.lrmode_endtime_ValueChanged);
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(261, 34);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(85, 21);
            this.labelX6.TabIndex = 33;
            this.labelX6.Text = "录入截止日期:";
            // 
            // lr_mode
            // 
            this.lr_mode.DisplayMember = "Text";
            this.lr_mode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lr_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lr_mode.FormattingEnabled = true;
            this.lr_mode.Location = new System.Drawing.Point(98, 33);
            this.lr_mode.Name = "lr_mode";
            this.lr_mode.Size = new System.Drawing.Size(155, 22);
            this.lr_mode.TabIndex = 32;
            this.lr_mode.SelectedIndexChanged += new System.EventHandler(this.lr_mode_SelectedIndexChanged);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(34, 34);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 21);
            this.labelX4.TabIndex = 1;
            this.labelX4.Text = "录入模式:";
            // 
            // frmysgl_add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 329);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmysgl_add";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "应收记录-添加";
            this.Load += new System.EventHandler(this.frmysgl_add_Load);
            this.Activated += new System.EventHandler(this.frmysgl_add_Activated);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX Lab_StepPrice;
        private DevComponents.DotNetBar.LabelX labelX5;
        public DevComponents.DotNetBar.Controls.TextBoxX t_fee_bl;
        private DevComponents.DotNetBar.LabelX labelX21;
        public DevComponents.DotNetBar.Controls.TextBoxX t_fee_total;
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
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        public DevComponents.DotNetBar.Controls.TextBoxX user_id;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fee_no;
        public System.Windows.Forms.DateTimePicker t_end_time;
        public System.Windows.Forms.DateTimePicker t_start_time;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX4;
        public System.Windows.Forms.DateTimePicker lrmode_endtime;
        private DevComponents.DotNetBar.LabelX labelX6;
        public DevComponents.DotNetBar.Controls.ComboBoxEx lr_mode;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.ButtonX BN_Load;
        private DevComponents.DotNetBar.LabelX labelX10;
        public DevComponents.DotNetBar.Controls.TextBoxX t_fee_note;
        private DevComponents.DotNetBar.ButtonX BN_confirm;
    }
}
