namespace BrasaTro
{
    partial class frmkaidan_add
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
            this.fee_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.t_fee_zk = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.t_fee_zq = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.t_fee_zqdw = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_bz = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.t_start_time = new System.Windows.Forms.DateTimePicker();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.fee_name);
            this.groupPanel2.Controls.Add(this.t_fee_zk);
            this.groupPanel2.Controls.Add(this.t_fee_zq);
            this.groupPanel2.Controls.Add(this.t_fee_zqdw);
            this.groupPanel2.Controls.Add(this.user_id);
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Controls.Add(this.t_fee_bz);
            this.groupPanel2.Controls.Add(this.t_start_time);
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.Controls.Add(this.labelX16);
            this.groupPanel2.Controls.Add(this.labelX14);
            this.groupPanel2.Controls.Add(this.labelX11);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(7, 7);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(280, 216);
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
            this.groupPanel2.TabIndex = 120;
            // 
            // fee_name
            // 
            this.fee_name.Border.Class = "TextBoxBorder";
            this.fee_name.Location = new System.Drawing.Point(95, 41);
            this.fee_name.Name = "fee_name";
            this.fee_name.Size = new System.Drawing.Size(146, 21);
            this.fee_name.TabIndex = 81;
            // 
            // t_fee_zk
            // 
            this.t_fee_zk.DisplayMember = "Text";
            this.t_fee_zk.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_fee_zk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_fee_zk.FormattingEnabled = true;
            this.t_fee_zk.Location = new System.Drawing.Point(95, 152);
            this.t_fee_zk.Name = "t_fee_zk";
            this.t_fee_zk.Size = new System.Drawing.Size(146, 22);
            this.t_fee_zk.TabIndex = 80;
            // 
            // t_fee_zq
            // 
            this.t_fee_zq.DisplayMember = "Text";
            this.t_fee_zq.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_fee_zq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_fee_zq.FormattingEnabled = true;
            this.t_fee_zq.Location = new System.Drawing.Point(95, 96);
            this.t_fee_zq.Name = "t_fee_zq";
            this.t_fee_zq.Size = new System.Drawing.Size(146, 22);
            this.t_fee_zq.TabIndex = 79;
            // 
            // t_fee_zqdw
            // 
            this.t_fee_zqdw.DisplayMember = "Text";
            this.t_fee_zqdw.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_fee_zqdw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_fee_zqdw.FormattingEnabled = true;
            this.t_fee_zqdw.Location = new System.Drawing.Point(95, 124);
            this.t_fee_zqdw.Name = "t_fee_zqdw";
            this.t_fee_zqdw.Size = new System.Drawing.Size(146, 22);
            this.t_fee_zqdw.TabIndex = 78;
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(95, 13);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(146, 21);
            this.user_id.TabIndex = 77;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(29, 183);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(60, 21);
            this.labelX5.TabIndex = 68;
            this.labelX5.Text = "备注信息:";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(29, 43);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 21);
            this.labelX2.TabIndex = 7;
            this.labelX2.Text = "收费项目:";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(29, 15);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "房间编号:";
            // 
            // t_fee_bz
            // 
            this.t_fee_bz.Border.Class = "TextBoxBorder";
            this.t_fee_bz.Location = new System.Drawing.Point(95, 180);
            this.t_fee_bz.Name = "t_fee_bz";
            this.t_fee_bz.Size = new System.Drawing.Size(146, 21);
            this.t_fee_bz.TabIndex = 67;
            // 
            // t_start_time
            // 
            this.t_start_time.CustomFormat = "yyyy-MM-dd";
            this.t_start_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_start_time.Location = new System.Drawing.Point(95, 69);
            this.t_start_time.Name = "t_start_time";
            this.t_start_time.Size = new System.Drawing.Size(146, 21);
            this.t_start_time.TabIndex = 17;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(29, 71);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 21);
            this.labelX3.TabIndex = 9;
            this.labelX3.Text = "起始日期:";
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(29, 127);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(60, 21);
            this.labelX16.TabIndex = 64;
            this.labelX16.Text = "数量单位:";
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.Location = new System.Drawing.Point(29, 155);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(60, 21);
            this.labelX14.TabIndex = 63;
            this.labelX14.Text = "打折比例:";
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(29, 99);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(60, 21);
            this.labelX11.TabIndex = 62;
            this.labelX11.Text = "收取数量:";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(130, 231);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 118;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(211, 231);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 119;
            this.BN_Cancel.Text = "关闭";
            // 
            // frmkaidan_add
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(300, 262);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmkaidan_add";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "开单选项-周期性";
            this.Load += new System.EventHandler(this.frmkaidan_add_Load);
            this.Activated += new System.EventHandler(this.frmkaidan_add_Activated);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        public DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.TextBoxX t_fee_bz;
        public System.Windows.Forms.DateTimePicker t_start_time;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        public DevComponents.DotNetBar.Controls.ComboBoxEx t_fee_zqdw;
        public DevComponents.DotNetBar.Controls.ComboBoxEx t_fee_zk;
        public DevComponents.DotNetBar.Controls.ComboBoxEx t_fee_zq;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_name;
    }
}
