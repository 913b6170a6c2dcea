namespace BrasaTro
{
    partial class frmloginwh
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
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.user_postcode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.label3 = new System.Windows.Forms.Label();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.user_mobilephone = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.user_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.user_email = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.user_addr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.user_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.role_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.user_officephone = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.user_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.table3 = new XPTable.Models.Table();
            this.customTabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table3)).BeginInit();
            this.SuspendLayout();
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Cancel.Location = new System.Drawing.Point(348, 225);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 103;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(264, 225);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 102;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabPage3);
            this.customTabControl1.Controls.Add(this.tabPage4);
            this.customTabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(127, 157, 185);
            this.customTabControl1.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.customTabControl1.DisplayStyleProvider.FocusTrack = true;
            this.customTabControl1.DisplayStyleProvider.HotTrack = true;
            this.customTabControl1.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.customTabControl1.DisplayStyleProvider.Opacity = 1F;
            this.customTabControl1.DisplayStyleProvider.Overlap = 0;
            this.customTabControl1.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
            this.customTabControl1.DisplayStyleProvider.Radius = 2;
            this.customTabControl1.DisplayStyleProvider.ShowTabCloser = false;
            this.customTabControl1.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.customTabControl1.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.customTabControl1.HotTrack = true;
            this.customTabControl1.ItemSize = new System.Drawing.Size(100, 22);
            this.customTabControl1.Location = new System.Drawing.Point(6, 7);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(419, 213);
            this.customTabControl1.TabIndex = 105;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.labelX10);
            this.tabPage3.Controls.Add(this.user_postcode);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.labelX7);
            this.tabPage3.Controls.Add(this.labelX13);
            this.tabPage3.Controls.Add(this.labelX6);
            this.tabPage3.Controls.Add(this.labelX1);
            this.tabPage3.Controls.Add(this.user_mobilephone);
            this.tabPage3.Controls.Add(this.user_name);
            this.tabPage3.Controls.Add(this.user_email);
            this.tabPage3.Controls.Add(this.user_addr);
            this.tabPage3.Controls.Add(this.labelX8);
            this.tabPage3.Controls.Add(this.user_id);
            this.tabPage3.Controls.Add(this.labelX12);
            this.tabPage3.Controls.Add(this.labelX9);
            this.tabPage3.Controls.Add(this.user_note);
            this.tabPage3.Controls.Add(this.labelX11);
            this.tabPage3.Controls.Add(this.labelX19);
            this.tabPage3.Controls.Add(this.role_id);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Controls.Add(this.user_officephone);
            this.tabPage3.Controls.Add(this.user_status);
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Location = new System.Drawing.Point(4, 27);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(411, 182);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "基本信息";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(230, 51);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 94;
            this.label4.Text = "*";
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(17, 17);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(34, 20);
            this.labelX10.TabIndex = 49;
            this.labelX10.Text = "账号";
            // 
            // user_postcode
            // 
            this.user_postcode.Border.Class = "TextBoxBorder";
            this.user_postcode.Location = new System.Drawing.Point(246, 114);
            this.user_postcode.Name = "user_postcode";
            this.user_postcode.Size = new System.Drawing.Size(144, 21);
            this.user_postcode.TabIndex = 84;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(229, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 93;
            this.label3.Text = "*";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(17, 115);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(34, 20);
            this.labelX7.TabIndex = 85;
            this.labelX7.Text = "手机";
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(17, 49);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(34, 20);
            this.labelX13.TabIndex = 51;
            this.labelX13.Text = "姓名";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(195, 115);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(34, 20);
            this.labelX6.TabIndex = 83;
            this.labelX6.Text = "QQ号";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(195, 14);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(34, 23);
            this.labelX1.TabIndex = 91;
            this.labelX1.Text = "角色";
            // 
            // user_mobilephone
            // 
            this.user_mobilephone.Border.Class = "TextBoxBorder";
            this.user_mobilephone.Location = new System.Drawing.Point(73, 114);
            this.user_mobilephone.MaxLength = 20;
            this.user_mobilephone.Name = "user_mobilephone";
            this.user_mobilephone.Size = new System.Drawing.Size(116, 21);
            this.user_mobilephone.TabIndex = 86;
            // 
            // user_name
            // 
            this.user_name.Border.Class = "TextBoxBorder";
            this.user_name.Location = new System.Drawing.Point(73, 49);
            this.user_name.Name = "user_name";
            this.user_name.Size = new System.Drawing.Size(116, 21);
            this.user_name.TabIndex = 52;
            // 
            // user_email
            // 
            this.user_email.Border.Class = "TextBoxBorder";
            this.user_email.Location = new System.Drawing.Point(73, 81);
            this.user_email.MaxLength = 20;
            this.user_email.Name = "user_email";
            this.user_email.Size = new System.Drawing.Size(116, 21);
            this.user_email.TabIndex = 82;
            // 
            // user_addr
            // 
            this.user_addr.Border.Class = "TextBoxBorder";
            this.user_addr.Location = new System.Drawing.Point(74, 147);
            this.user_addr.Name = "user_addr";
            this.user_addr.Size = new System.Drawing.Size(116, 21);
            this.user_addr.TabIndex = 56;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(195, 148);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(34, 20);
            this.labelX8.TabIndex = 87;
            this.labelX8.Text = "备注";
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(73, 17);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(116, 21);
            this.user_id.TabIndex = 50;
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(17, 82);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(34, 20);
            this.labelX12.TabIndex = 81;
            this.labelX12.Text = "邮箱";
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(17, 148);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(34, 20);
            this.labelX9.TabIndex = 55;
            this.labelX9.Text = "地址";
            // 
            // user_note
            // 
            this.user_note.Border.Class = "TextBoxBorder";
            this.user_note.Location = new System.Drawing.Point(246, 147);
            this.user_note.Name = "user_note";
            this.user_note.Size = new System.Drawing.Size(144, 22);
            this.user_note.TabIndex = 88;
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(195, 81);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(34, 20);
            this.labelX11.TabIndex = 53;
            this.labelX11.Text = "电话";
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.Location = new System.Drawing.Point(194, 46);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(34, 23);
            this.labelX19.TabIndex = 79;
            this.labelX19.Text = "状态";
            // 
            // role_id
            // 
            this.role_id.DisplayMember = "Text";
            this.role_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.role_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.role_id.FormattingEnabled = true;
            this.role_id.Location = new System.Drawing.Point(246, 15);
            this.role_id.Name = "role_id";
            this.role_id.Size = new System.Drawing.Size(144, 22);
            this.role_id.TabIndex = 92;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(52, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 89;
            this.label1.Text = "*";
            // 
            // user_officephone
            // 
            this.user_officephone.Border.Class = "TextBoxBorder";
            this.user_officephone.Location = new System.Drawing.Point(246, 81);
            this.user_officephone.Name = "user_officephone";
            this.user_officephone.Size = new System.Drawing.Size(144, 21);
            this.user_officephone.TabIndex = 54;
            // 
            // user_status
            // 
            this.user_status.DisplayMember = "Text";
            this.user_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user_status.FormattingEnabled = true;
            this.user_status.Location = new System.Drawing.Point(246, 49);
            this.user_status.Name = "user_status";
            this.user_status.Size = new System.Drawing.Size(144, 22);
            this.user_status.TabIndex = 80;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(52, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 90;
            this.label2.Text = "*";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.table3);
            this.tabPage4.Location = new System.Drawing.Point(4, 27);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(411, 182);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "管辖小区";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // table3
            // 
            this.table3.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.table3.GridLines = XPTable.Models.GridLines.Both;
            this.table3.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table3.Location = new System.Drawing.Point(6, 6);
            this.table3.Name = "table3";
            this.table3.Size = new System.Drawing.Size(399, 174);
            this.table3.TabIndex = 74;
            this.table3.Text = "table3";
            this.table3.EndSort += new XPTable.Events.ColumnEventHandler(this.table3_EndSort);
            // 
            // frmloginwh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 254);
            this.Controls.Add(this.customTabControl1);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmloginwh";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账号维护";
            this.Load += new System.EventHandler(this.frmloginwh_Load);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table3)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX7;
        public DevComponents.DotNetBar.Controls.TextBoxX user_id;
        public DevComponents.DotNetBar.Controls.TextBoxX user_name;
        public DevComponents.DotNetBar.Controls.TextBoxX user_addr;
        public DevComponents.DotNetBar.Controls.TextBoxX user_officephone;
        public DevComponents.DotNetBar.Controls.ComboBoxEx user_status;
        public DevComponents.DotNetBar.Controls.TextBoxX user_postcode;
        public DevComponents.DotNetBar.Controls.TextBoxX user_email;
        public DevComponents.DotNetBar.Controls.TextBoxX user_note;
        public DevComponents.DotNetBar.Controls.TextBoxX user_mobilephone;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.ComboBoxEx role_id;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private XPTable.Models.Table table3;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
    }
}
