namespace BrasaTro
{
    partial class frmysxg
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
            this.end_time = new System.Windows.Forms.DateTimePicker();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.fee_znj = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.fee_ys = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.start_time = new System.Windows.Forms.DateTimePicker();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.fee_youhui = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.fee_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.fee_bz = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.t_yshz = new System.Windows.Forms.TextBox();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.end_time);
            this.groupPanel2.Controls.Add(this.labelX8);
            this.groupPanel2.Controls.Add(this.fee_znj);
            this.groupPanel2.Controls.Add(this.labelX7);
            this.groupPanel2.Controls.Add(this.fee_ys);
            this.groupPanel2.Controls.Add(this.labelX6);
            this.groupPanel2.Controls.Add(this.start_time);
            this.groupPanel2.Controls.Add(this.labelX4);
            this.groupPanel2.Controls.Add(this.fee_youhui);
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.Controls.Add(this.fee_name);
            this.groupPanel2.Controls.Add(this.user_id);
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Controls.Add(this.fee_bz);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(7, 7);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(243, 223);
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
            this.groupPanel2.TabIndex = 126;
            // 
            // end_time
            // 
            this.end_time.CustomFormat = "yyyy-MM-dd";
            this.end_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.end_time.Location = new System.Drawing.Point(79, 84);
            this.end_time.Name = "end_time";
            this.end_time.Size = new System.Drawing.Size(146, 21);
            this.end_time.TabIndex = 4;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(13, 85);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(60, 16);
            this.labelX8.TabIndex = 145;
            this.labelX8.Text = "截止日期:";
            // 
            // fee_znj
            // 
            this.fee_znj.Border.Class = "TextBoxBorder";
            this.fee_znj.Location = new System.Drawing.Point(79, 134);
            this.fee_znj.Name = "fee_znj";
            this.fee_znj.Size = new System.Drawing.Size(146, 21);
            this.fee_znj.TabIndex = 6;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(13, 132);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(60, 21);
            this.labelX7.TabIndex = 143;
            this.labelX7.Text = "滞纳金:";
            // 
            // fee_ys
            // 
            this.fee_ys.Border.Class = "TextBoxBorder";
            this.fee_ys.Location = new System.Drawing.Point(79, 109);
            this.fee_ys.Name = "fee_ys";
            this.fee_ys.Size = new System.Drawing.Size(146, 21);
            this.fee_ys.TabIndex = 5;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(13, 106);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(60, 21);
            this.labelX6.TabIndex = 141;
            this.labelX6.Text = "应收金额:";
            // 
            // start_time
            // 
            this.start_time.CustomFormat = "yyyy-MM-dd";
            this.start_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.start_time.Location = new System.Drawing.Point(79, 59);
            this.start_time.Name = "start_time";
            this.start_time.Size = new System.Drawing.Size(146, 21);
            this.start_time.TabIndex = 2;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(13, 64);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 16);
            this.labelX4.TabIndex = 139;
            this.labelX4.Text = "起始日期:";
            // 
            // fee_youhui
            // 
            this.fee_youhui.Border.Class = "TextBoxBorder";
            this.fee_youhui.Location = new System.Drawing.Point(79, 159);
            this.fee_youhui.Name = "fee_youhui";
            this.fee_youhui.Size = new System.Drawing.Size(146, 21);
            this.fee_youhui.TabIndex = 7;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(13, 158);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 21);
            this.labelX3.TabIndex = 82;
            this.labelX3.Text = "优惠金额:";
            // 
            // fee_name
            // 
            this.fee_name.Border.Class = "TextBoxBorder";
            this.fee_name.Enabled = false;
            this.fee_name.Location = new System.Drawing.Point(79, 34);
            this.fee_name.Name = "fee_name";
            this.fee_name.Size = new System.Drawing.Size(146, 21);
            this.fee_name.TabIndex = 1;
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Enabled = false;
            this.user_id.Location = new System.Drawing.Point(79, 9);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(146, 21);
            this.user_id.TabIndex = 0;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(13, 184);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(60, 21);
            this.labelX5.TabIndex = 68;
            this.labelX5.Text = "备注:";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(13, 38);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 21);
            this.labelX2.TabIndex = 7;
            this.labelX2.Text = "收费项目:";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(13, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "房间编号:";
            // 
            // fee_bz
            // 
            this.fee_bz.Border.Class = "TextBoxBorder";
            this.fee_bz.Location = new System.Drawing.Point(79, 184);
            this.fee_bz.Name = "fee_bz";
            this.fee_bz.Size = new System.Drawing.Size(146, 21);
            this.fee_bz.TabIndex = 8;
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(175, 236);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 125;
            this.BN_Cancel.Text = "关闭";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(94, 236);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 124;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // t_yshz
            // 
            this.t_yshz.Location = new System.Drawing.Point(7, 236);
            this.t_yshz.Name = "t_yshz";
            this.t_yshz.Size = new System.Drawing.Size(48, 21);
            this.t_yshz.TabIndex = 127;
            this.t_yshz.Visible = false;
            // 
            // frmysxg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 266);
            this.Controls.Add(this.t_yshz);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmysxg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "编辑";
            this.Load += new System.EventHandler(this.frmysxg_Load);
            this.Activated += new System.EventHandler(this.frmysxg_Activated);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        public System.Windows.Forms.DateTimePicker end_time;
        private DevComponents.DotNetBar.LabelX labelX8;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_znj;
        private DevComponents.DotNetBar.LabelX labelX7;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_ys;
        private DevComponents.DotNetBar.LabelX labelX6;
        public System.Windows.Forms.DateTimePicker start_time;
        private DevComponents.DotNetBar.LabelX labelX4;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_youhui;
        private DevComponents.DotNetBar.LabelX labelX3;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_name;
        public DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_bz;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        public System.Windows.Forms.TextBox t_yshz;
    }
}
