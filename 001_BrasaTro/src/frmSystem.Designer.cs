namespace BrasaTro
{
    partial class frmSystem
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
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.t_systemtitle = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.t_corptel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.t_corpqq = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.t_corpurl = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.t_weburl = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.t_timetoreset = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.c_showsplash = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.c_feetranlate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.c_feeshsfee = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.t_tzdmaxrows = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.c_autobackupdb = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.t_backupdir = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_backupdir = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // customTabControl1
            // 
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
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.Controls.Add(this.tabPage2);
            this.customTabControl1.Controls.Add(this.tabPage3);
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Location = new System.Drawing.Point(6, 7);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.Size = new System.Drawing.Size(440, 250);
            this.customTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Controls.Add(this.labelX1);
            this.tabPage1.Controls.Add(this.t_systemtitle);
            this.tabPage1.Controls.Add(this.labelX2);
            this.tabPage1.Controls.Add(this.t_corptel);
            this.tabPage1.Controls.Add(this.labelX3);
            this.tabPage1.Controls.Add(this.t_corpqq);
            this.tabPage1.Controls.Add(this.labelX4);
            this.tabPage1.Controls.Add(this.t_corpurl);
            this.tabPage1.Controls.Add(this.labelX5);
            this.tabPage1.Controls.Add(this.t_weburl);
            this.tabPage1.Controls.Add(this.labelX6);
            this.tabPage1.Controls.Add(this.t_timetoreset);
            this.tabPage1.Controls.Add(this.c_showsplash);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(432, 219);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本设置";
            // 
            // tabPage2
            // 
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Controls.Add(this.labelX7);
            this.tabPage2.Controls.Add(this.c_feetranlate);
            this.tabPage2.Controls.Add(this.labelX8);
            this.tabPage2.Controls.Add(this.c_feeshsfee);
            this.tabPage2.Controls.Add(this.labelX9);
            this.tabPage2.Controls.Add(this.t_tzdmaxrows);
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(432, 219);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "收费设置";
            // 
            // tabPage3
            // 
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Controls.Add(this.c_autobackupdb);
            this.tabPage3.Controls.Add(this.labelX10);
            this.tabPage3.Controls.Add(this.t_backupdir);
            this.tabPage3.Controls.Add(this.BN_backupdir);
            this.tabPage3.Location = new System.Drawing.Point(4, 27);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(432, 219);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "数据备份";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(15, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(85, 21);
            this.labelX1.Text = "系统名称:";
            // 
            // t_systemtitle
            // 
            this.t_systemtitle.Border.Class = "TextBoxBorder";
            this.t_systemtitle.MaxLength = 100;
            this.t_systemtitle.Location = new System.Drawing.Point(105, 12);
            this.t_systemtitle.Name = "t_systemtitle";
            this.t_systemtitle.Size = new System.Drawing.Size(300, 21);
            this.t_systemtitle.TabIndex = 0;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(15, 42);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(85, 21);
            this.labelX2.Text = "联系电话:";
            // 
            // t_corptel
            // 
            this.t_corptel.Border.Class = "TextBoxBorder";
            this.t_corptel.MaxLength = 100;
            this.t_corptel.Location = new System.Drawing.Point(105, 42);
            this.t_corptel.Name = "t_corptel";
            this.t_corptel.Size = new System.Drawing.Size(300, 21);
            this.t_corptel.TabIndex = 1;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(15, 72);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(85, 21);
            this.labelX3.Text = "联系QQ:";
            // 
            // t_corpqq
            // 
            this.t_corpqq.Border.Class = "TextBoxBorder";
            this.t_corpqq.MaxLength = 100;
            this.t_corpqq.Location = new System.Drawing.Point(105, 72);
            this.t_corpqq.Name = "t_corpqq";
            this.t_corpqq.Size = new System.Drawing.Size(300, 21);
            this.t_corpqq.TabIndex = 2;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(15, 102);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(85, 21);
            this.labelX4.Text = "公司网址:";
            // 
            // t_corpurl
            // 
            this.t_corpurl.Border.Class = "TextBoxBorder";
            this.t_corpurl.MaxLength = 100;
            this.t_corpurl.Location = new System.Drawing.Point(105, 102);
            this.t_corpurl.Name = "t_corpurl";
            this.t_corpurl.Size = new System.Drawing.Size(300, 21);
            this.t_corpurl.TabIndex = 3;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(15, 132);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(85, 21);
            this.labelX5.Text = "网页版地址:";
            // 
            // t_weburl
            // 
            this.t_weburl.Border.Class = "TextBoxBorder";
            this.t_weburl.MaxLength = 100;
            this.t_weburl.Location = new System.Drawing.Point(105, 132);
            this.t_weburl.Name = "t_weburl";
            this.t_weburl.Size = new System.Drawing.Size(300, 21);
            this.t_weburl.TabIndex = 4;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(15, 162);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(85, 21);
            this.labelX6.Text = "自动注销(分):";
            // 
            // t_timetoreset
            // 
            this.t_timetoreset.Border.Class = "TextBoxBorder";
            this.t_timetoreset.MaxLength = 4;
            this.t_timetoreset.Location = new System.Drawing.Point(105, 162);
            this.t_timetoreset.Name = "t_timetoreset";
            this.t_timetoreset.Size = new System.Drawing.Size(80, 21);
            this.t_timetoreset.TabIndex = 5;
            // 
            // c_showsplash
            // 
            this.c_showsplash.BackColor = System.Drawing.Color.Transparent;
            this.c_showsplash.Location = new System.Drawing.Point(200, 162);
            this.c_showsplash.Name = "c_showsplash";
            this.c_showsplash.Size = new System.Drawing.Size(200, 21);
            this.c_showsplash.TabIndex = 7;
            this.c_showsplash.Text = "启动时显示启动画面";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(15, 12);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(85, 21);
            this.labelX7.Text = "金额精度:";
            // 
            // c_feetranlate
            // 
            this.c_feetranlate.DisplayMember = "Text";
            this.c_feetranlate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.c_feetranlate.FormattingEnabled = true;
            this.c_feetranlate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_feetranlate.Location = new System.Drawing.Point(105, 12);
            this.c_feetranlate.Name = "c_feetranlate";
            this.c_feetranlate.Size = new System.Drawing.Size(80, 22);
            this.c_feetranlate.TabIndex = 0;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(195, 12);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(200, 21);
            this.labelX8.Text = "(收费金额保留到分、角或元)";
            // 
            // c_feeshsfee
            // 
            this.c_feeshsfee.BackColor = System.Drawing.Color.Transparent;
            this.c_feeshsfee.Location = new System.Drawing.Point(15, 45);
            this.c_feeshsfee.Name = "c_feeshsfee";
            this.c_feeshsfee.Size = new System.Drawing.Size(380, 21);
            this.c_feeshsfee.TabIndex = 1;
            this.c_feeshsfee.Text = "收费记录需审核后才计入统计";
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(15, 78);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(85, 21);
            this.labelX9.Text = "通知单行数:";
            // 
            // t_tzdmaxrows
            // 
            this.t_tzdmaxrows.Border.Class = "TextBoxBorder";
            this.t_tzdmaxrows.MaxLength = 3;
            this.t_tzdmaxrows.Location = new System.Drawing.Point(105, 78);
            this.t_tzdmaxrows.Name = "t_tzdmaxrows";
            this.t_tzdmaxrows.Size = new System.Drawing.Size(80, 21);
            this.t_tzdmaxrows.TabIndex = 2;
            // 
            // c_autobackupdb
            // 
            this.c_autobackupdb.BackColor = System.Drawing.Color.Transparent;
            this.c_autobackupdb.Location = new System.Drawing.Point(15, 12);
            this.c_autobackupdb.Name = "c_autobackupdb";
            this.c_autobackupdb.Size = new System.Drawing.Size(380, 21);
            this.c_autobackupdb.TabIndex = 0;
            this.c_autobackupdb.Text = "退出系统时自动备份数据库(单机版)";
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(15, 45);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(85, 21);
            this.labelX10.Text = "备份目录:";
            // 
            // t_backupdir
            // 
            this.t_backupdir.Border.Class = "TextBoxBorder";
            this.t_backupdir.MaxLength = 200;
            this.t_backupdir.Location = new System.Drawing.Point(105, 45);
            this.t_backupdir.Name = "t_backupdir";
            this.t_backupdir.Size = new System.Drawing.Size(240, 21);
            this.t_backupdir.TabIndex = 1;
            // 
            // BN_backupdir
            // 
            this.BN_backupdir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_backupdir.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_backupdir.Location = new System.Drawing.Point(350, 44);
            this.BN_backupdir.Name = "BN_backupdir";
            this.BN_backupdir.Size = new System.Drawing.Size(75, 23);
            this.BN_backupdir.TabIndex = 2;
            this.BN_backupdir.Text = "浏览";
            this.BN_backupdir.Click += new System.EventHandler(this.BN_backupdir_Click);
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(290, 265);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 1;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(371, 265);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 2;
            this.BN_Cancel.Text = "取消";
            // 
            // frmSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(452, 296);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.customTabControl1);
            this.Name = "frmSystem";
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.frmSystem_Load);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.TextBoxX t_systemtitle;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.Controls.TextBoxX t_corptel;
        private DevComponents.DotNetBar.LabelX labelX3;
        public DevComponents.DotNetBar.Controls.TextBoxX t_corpqq;
        private DevComponents.DotNetBar.LabelX labelX4;
        public DevComponents.DotNetBar.Controls.TextBoxX t_corpurl;
        private DevComponents.DotNetBar.LabelX labelX5;
        public DevComponents.DotNetBar.Controls.TextBoxX t_weburl;
        private DevComponents.DotNetBar.LabelX labelX6;
        public DevComponents.DotNetBar.Controls.TextBoxX t_timetoreset;
        public DevComponents.DotNetBar.Controls.CheckBoxX c_showsplash;
        private DevComponents.DotNetBar.LabelX labelX7;
        public DevComponents.DotNetBar.Controls.ComboBoxEx c_feetranlate;
        private DevComponents.DotNetBar.LabelX labelX8;
        public DevComponents.DotNetBar.Controls.CheckBoxX c_feeshsfee;
        private DevComponents.DotNetBar.LabelX labelX9;
        public DevComponents.DotNetBar.Controls.TextBoxX t_tzdmaxrows;
        public DevComponents.DotNetBar.Controls.CheckBoxX c_autobackupdb;
        private DevComponents.DotNetBar.LabelX labelX10;
        public DevComponents.DotNetBar.Controls.TextBoxX t_backupdir;
        private DevComponents.DotNetBar.ButtonX BN_backupdir;
        public DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
    }
}
