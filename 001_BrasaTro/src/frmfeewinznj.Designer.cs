namespace BrasaTro
{
    partial class frmfeewinznj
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
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.t_znj_feetotal = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.t_znj_price = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.BN_clr_znjstartdate = new DevComponents.DotNetBar.ButtonX();
            this.t_znj_days = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.t_znj_startdate = new System.Windows.Forms.DateTimePicker();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.t_znj_value = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.t_znjins = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(233, 210);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 17;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(152, 210);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 16;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.Controls.Add(this.tabPage2);
            this.customTabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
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
            this.customTabControl1.ItemSize = new System.Drawing.Size(58, 20);
            this.customTabControl1.Location = new System.Drawing.Point(3, 4);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(309, 204);
            this.customTabControl1.TabIndex = 18;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.t_znj_feetotal);
            this.tabPage1.Controls.Add(this.labelX2);
            this.tabPage1.Controls.Add(this.labelX6);
            this.tabPage1.Controls.Add(this.labelX3);
            this.tabPage1.Controls.Add(this.dateTimePicker1);
            this.tabPage1.Controls.Add(this.t_znj_price);
            this.tabPage1.Controls.Add(this.labelX1);
            this.tabPage1.Controls.Add(this.labelX4);
            this.tabPage1.Controls.Add(this.BN_clr_znjstartdate);
            this.tabPage1.Controls.Add(this.t_znj_days);
            this.tabPage1.Controls.Add(this.t_znj_startdate);
            this.tabPage1.Controls.Add(this.labelX5);
            this.tabPage1.Controls.Add(this.t_znj_value);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(301, 175);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "自动计算";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // t_znj_feetotal
            // 
            this.t_znj_feetotal.Border.Class = "TextBoxBorder";
            this.t_znj_feetotal.Location = new System.Drawing.Point(99, 92);
            this.t_znj_feetotal.MaxLength = 50;
            this.t_znj_feetotal.Name = "t_znj_feetotal";
            this.t_znj_feetotal.Size = new System.Drawing.Size(168, 21);
            this.t_znj_feetotal.TabIndex = 142;
            this.t_znj_feetotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_znj_feetotal_KeyPress);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(18, 15);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 16);
            this.labelX2.TabIndex = 4;
            this.labelX2.Text = "起收日期:";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(18, 94);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(60, 16);
            this.labelX6.TabIndex = 143;
            this.labelX6.Text = "金额:";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(18, 67);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(72, 16);
            this.labelX3.TabIndex = 6;
            this.labelX3.Text = "滞纳金单价:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(99, 39);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(168, 21);
            this.dateTimePicker1.TabIndex = 141;
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            // 
            // t_znj_price
            // 
            this.t_znj_price.Border.Class = "TextBoxBorder";
            this.t_znj_price.Location = new System.Drawing.Point(99, 66);
            this.t_znj_price.MaxLength = 50;
            this.t_znj_price.Name = "t_znj_price";
            this.t_znj_price.Size = new System.Drawing.Size(168, 21);
            this.t_znj_price.TabIndex = 5;
            this.t_znj_price.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_znj_price_KeyPress);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(18, 42);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 16);
            this.labelX1.TabIndex = 140;
            this.labelX1.Text = "截止日期:";
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(18, 119);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 16);
            this.labelX4.TabIndex = 8;
            this.labelX4.Text = "天数:";
            // 
            // BN_clr_znjstartdate
            // 
            this.BN_clr_znjstartdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_clr_znjstartdate.Location = new System.Drawing.Point(271, 10);
            this.BN_clr_znjstartdate.Name = "BN_clr_znjstartdate";
            this.BN_clr_znjstartdate.Size = new System.Drawing.Size(20, 22);
            this.BN_clr_znjstartdate.TabIndex = 139;
            this.BN_clr_znjstartdate.Text = "清";
            this.BN_clr_znjstartdate.Click += new System.EventHandler(this.BN_clr_znjstartdate_Click);
            // 
            // t_znj_days
            // 
            this.t_znj_days.Border.Class = "TextBoxBorder";
            this.t_znj_days.Location = new System.Drawing.Point(99, 117);
            this.t_znj_days.MaxLength = 50;
            this.t_znj_days.Name = "t_znj_days";
            this.t_znj_days.Size = new System.Drawing.Size(168, 21);
            this.t_znj_days.TabIndex = 7;
            this.t_znj_days.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_znj_days_KeyPress);
            // 
            // t_znj_startdate
            // 
            this.t_znj_startdate.CustomFormat = "yyyy-MM-dd";
            this.t_znj_startdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_znj_startdate.Location = new System.Drawing.Point(99, 12);
            this.t_znj_startdate.Name = "t_znj_startdate";
            this.t_znj_startdate.Size = new System.Drawing.Size(168, 21);
            this.t_znj_startdate.TabIndex = 138;
            this.t_znj_startdate.ValueChanged += new System.EventHandler(this.t_znj_startdate_ValueChanged);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(18, 145);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(60, 16);
            this.labelX5.TabIndex = 10;
            this.labelX5.Text = "滞纳金:";
            // 
            // t_znj_value
            // 
            this.t_znj_value.Border.Class = "TextBoxBorder";
            this.t_znj_value.Location = new System.Drawing.Point(99, 143);
            this.t_znj_value.MaxLength = 50;
            this.t_znj_value.Name = "t_znj_value";
            this.t_znj_value.Size = new System.Drawing.Size(168, 21);
            this.t_znj_value.TabIndex = 9;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.labelX7);
            this.tabPage2.Controls.Add(this.t_znjins);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(301, 175);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "输入值";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(28, 68);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(50, 16);
            this.labelX7.TabIndex = 12;
            this.labelX7.Text = "滞纳金:";
            // 
            // t_znjins
            // 
            this.t_znjins.Border.Class = "TextBoxBorder";
            this.t_znjins.Location = new System.Drawing.Point(84, 64);
            this.t_znjins.MaxLength = 50;
            this.t_znjins.Name = "t_znjins";
            this.t_znjins.Size = new System.Drawing.Size(173, 21);
            this.t_znjins.TabIndex = 11;
            // 
            // frmfeewinznj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(316, 239);
            this.Controls.Add(this.customTabControl1);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmfeewinznj";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "滞纳金";
            this.Load += new System.EventHandler(this.frmfeewinznj_Load);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.Controls.TextBoxX t_znj_value;
        private DevComponents.DotNetBar.LabelX labelX5;
        public DevComponents.DotNetBar.Controls.TextBoxX t_znj_days;
        private DevComponents.DotNetBar.LabelX labelX4;
        public DevComponents.DotNetBar.Controls.TextBoxX t_znj_price;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.ButtonX BN_clr_znjstartdate;
        public System.Windows.Forms.DateTimePicker t_znj_startdate;
        public System.Windows.Forms.DateTimePicker dateTimePicker1;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.TextBoxX t_znj_feetotal;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DevComponents.DotNetBar.LabelX labelX7;
        public DevComponents.DotNetBar.Controls.TextBoxX t_znjins;
        public System.Windows.Forms.CustomTabControl customTabControl1;

    }
}
