namespace BrasaTro
{
    partial class frmysgl_batchadd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.BN_Load = new DevComponents.DotNetBar.ButtonX();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_zq = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.t_fee_zqdw = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.t_endtime = new System.Windows.Forms.DateTimePicker();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.datamode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.label4 = new System.Windows.Forms.Label();
            this.build_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.label2 = new System.Windows.Forms.Label();
            this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.fee_no = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.lrmode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.BN_help = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.BN_Load);
            this.groupPanel1.Controls.Add(this.customTabControl1);
            this.groupPanel1.Controls.Add(this.datamode);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.label4);
            this.groupPanel1.Controls.Add(this.build_id);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.label2);
            this.groupPanel1.Controls.Add(this.city_id);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.user_id);
            this.groupPanel1.Controls.Add(this.fee_no);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.lrmode);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(9, 9);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(396, 272);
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
            this.groupPanel1.TabIndex = 111;
            // 
            // BN_Load
            // 
            this.BN_Load.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Load.Image = BrasaTro.Properties.Resources.usersel;
            this.BN_Load.Location = new System.Drawing.Point(242, 131);
            this.BN_Load.Name = "BN_Load";
            this.BN_Load.Size = new System.Drawing.Size(25, 22);
            this.BN_Load.TabIndex = 97;
            this.BN_Load.Click += new System.EventHandler(this.BN_Load_Click);
            // 
            // customTabControl1
            // 
            // 
            // 
            // 
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.Controls.Add(this.tabPage2);
            this.customTabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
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
            this.customTabControl1.ItemSize = new System.Drawing.Size(70, 20);
            this.customTabControl1.Location = new System.Drawing.Point(19, 159);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(362, 100);
            this.customTabControl1.TabIndex = 96;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelX11);
            this.tabPage1.Controls.Add(this.labelX16);
            this.tabPage1.Controls.Add(this.t_fee_zq);
            this.tabPage1.Controls.Add(this.t_fee_zqdw);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(354, 71);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "按收取数量";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(14, 11);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(60, 21);
            this.labelX11.TabIndex = 90;
            this.labelX11.Text = "收取数量:";
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(14, 38);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(60, 21);
            this.labelX16.TabIndex = 91;
            this.labelX16.Text = "数量单位:";
            // 
            // t_fee_zq
            // 
            this.t_fee_zq.DisplayMember = "Text";
            this.t_fee_zq.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_fee_zq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_fee_zq.FormattingEnabled = true;
            this.t_fee_zq.Location = new System.Drawing.Point(77, 9);
            this.t_fee_zq.Name = "t_fee_zq";
            this.t_fee_zq.Size = new System.Drawing.Size(154, 22);
            this.t_fee_zq.TabIndex = 93;
            // 
            // t_fee_zqdw
            // 
            this.t_fee_zqdw.DisplayMember = "Text";
            this.t_fee_zqdw.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_fee_zqdw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_fee_zqdw.FormattingEnabled = true;
            this.t_fee_zqdw.Location = new System.Drawing.Point(77, 38);
            this.t_fee_zqdw.Name = "t_fee_zqdw";
            this.t_fee_zqdw.Size = new System.Drawing.Size(154, 22);
            this.t_fee_zqdw.TabIndex = 92;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.t_endtime);
            this.tabPage2.Controls.Add(this.labelX7);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(354, 71);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "按截止日期";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // t_endtime
            // 
            this.t_endtime.CustomFormat = "yyyy-MM-dd";
            this.t_endtime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_endtime.Location = new System.Drawing.Point(76, 23);
            this.t_endtime.Name = "t_endtime";
            this.t_endtime.Size = new System.Drawing.Size(154, 21);
            this.t_endtime.TabIndex = 95;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(12, 23);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(60, 21);
            this.labelX7.TabIndex = 94;
            this.labelX7.Text = "截止日期:";
            // 
            // datamode
            // 
            this.datamode.DisplayMember = "Text";
            this.datamode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.datamode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.datamode.FormattingEnabled = true;
            this.datamode.Location = new System.Drawing.Point(310, 11);
            this.datamode.Name = "datamode";
            this.datamode.Size = new System.Drawing.Size(71, 22);
            this.datamode.TabIndex = 95;
            this.datamode.SelectedIndexChanged += new System.EventHandler(this.datamode_SelectedIndexChanged);
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(243, 15);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(60, 21);
            this.labelX6.TabIndex = 94;
            this.labelX6.Text = "数据模式:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(277, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 89;
            this.label4.Text = "不选为所有楼宇";
            // 
            // build_id
            // 
            this.build_id.DisplayMember = "Text";
            this.build_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.build_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.build_id.FormattingEnabled = true;
            this.build_id.Location = new System.Drawing.Point(83, 72);
            this.build_id.Name = "build_id";
            this.build_id.Size = new System.Drawing.Size(154, 22);
            this.build_id.TabIndex = 88;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(19, 75);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(60, 21);
            this.labelX5.TabIndex = 87;
            this.labelX5.Text = "楼宇:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(277, 136);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 85;
            this.label2.Text = "不填为所有房间";
            // 
            // city_id
            // 
            this.city_id.DisplayMember = "Text";
            this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.city_id.FormattingEnabled = true;
            this.city_id.Location = new System.Drawing.Point(83, 41);
            this.city_id.Name = "city_id";
            this.city_id.Size = new System.Drawing.Size(154, 22);
            this.city_id.TabIndex = 83;
            this.city_id.SelectedIndexChanged += new System.EventHandler(this.city_id_SelectedIndexChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(19, 44);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 21);
            this.labelX3.TabIndex = 82;
            this.labelX3.Text = "小区:";
            // 
            // user_id
            // 
            // 
            // 
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(83, 130);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(154, 21);
            this.user_id.TabIndex = 81;
            // 
            // fee_no
            // 
            this.fee_no.DisplayMember = "Text";
            this.fee_no.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_no.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_no.FormattingEnabled = true;
            this.fee_no.Location = new System.Drawing.Point(83, 101);
            this.fee_no.Name = "fee_no";
            this.fee_no.Size = new System.Drawing.Size(154, 22);
            this.fee_no.TabIndex = 80;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(19, 103);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 21);
            this.labelX2.TabIndex = 79;
            this.labelX2.Text = "收费项目:";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(19, 131);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 21);
            this.labelX1.TabIndex = 78;
            this.labelX1.Text = "房间编号:";
            // 
            // lrmode
            // 
            this.lrmode.DisplayMember = "Text";
            this.lrmode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lrmode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lrmode.FormattingEnabled = true;
            this.lrmode.Location = new System.Drawing.Point(83, 11);
            this.lrmode.Name = "lrmode";
            this.lrmode.Size = new System.Drawing.Size(154, 22);
            this.lrmode.TabIndex = 32;
            this.lrmode.SelectedIndexChanged += new System.EventHandler(this.lrmode_SelectedIndexChanged);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(19, 15);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 21);
            this.labelX4.TabIndex = 1;
            this.labelX4.Text = "生成模式:";
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(329, 287);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 118;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(248, 287);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 117;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // BN_help
            // 
            this.BN_help.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_help.Image = BrasaTro.Properties.Resources.win_help;
            this.BN_help.Location = new System.Drawing.Point(167, 287);
            this.BN_help.Name = "BN_help";
            this.BN_help.Size = new System.Drawing.Size(75, 23);
            this.BN_help.TabIndex = 119;
            this.BN_help.Text = "帮助";
            this.BN_help.Click += new System.EventHandler(this.BN_help_Click);
            // 
            // frmysgl_batchadd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(414, 316);
            this.Controls.Add(this.BN_help);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmysgl_batchadd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量添加应收记录(周期性)";
            this.Load += new System.EventHandler(this.frmysgl_batchadd_Load);
            this.Activated += new System.EventHandler(this.frmysgl_batchadd_Activated);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        public DevComponents.DotNetBar.Controls.ComboBoxEx lrmode;
        private DevComponents.DotNetBar.LabelX labelX4;
        public DevComponents.DotNetBar.Controls.TextBoxX user_id;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fee_no;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.Label label2;
        public DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private System.Windows.Forms.Label label4;
        public DevComponents.DotNetBar.Controls.ComboBoxEx build_id;
        private DevComponents.DotNetBar.LabelX labelX5;
        public DevComponents.DotNetBar.Controls.ComboBoxEx t_fee_zq;
        public DevComponents.DotNetBar.Controls.ComboBoxEx t_fee_zqdw;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX11;
        public DevComponents.DotNetBar.Controls.ComboBoxEx datamode;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.ButtonX BN_help;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.DateTimePicker t_endtime;
        private DevComponents.DotNetBar.ButtonX BN_Load;
    }
}
