namespace BrasaTro
{
    partial class frmSysinit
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
            this.checkBoxX1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxX3 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.t_userid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_seluser = new DevComponents.DotNetBar.ButtonX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.t_fphuser = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_selfphuser = new DevComponents.DotNetBar.ButtonX();
            this.BN_findfph = new DevComponents.DotNetBar.ButtonX();
            this.table1 = new XPTable.Models.Table();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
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
            this.customTabControl1.Size = new System.Drawing.Size(480, 280);
            this.customTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Controls.Add(this.checkBoxX1);
            this.tabPage1.Controls.Add(this.checkBoxX3);
            this.tabPage1.Controls.Add(this.labelX1);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(472, 249);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "数据初始化";
            // 
            // tabPage2
            // 
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Controls.Add(this.labelX2);
            this.tabPage2.Controls.Add(this.t_userid);
            this.tabPage2.Controls.Add(this.BN_seluser);
            this.tabPage2.Controls.Add(this.labelX3);
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(472, 249);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "按客户清除";
            // 
            // tabPage3
            // 
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Controls.Add(this.labelX4);
            this.tabPage3.Controls.Add(this.t_fphuser);
            this.tabPage3.Controls.Add(this.BN_selfphuser);
            this.tabPage3.Controls.Add(this.BN_findfph);
            this.tabPage3.Controls.Add(this.table1);
            this.tabPage3.Location = new System.Drawing.Point(4, 27);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(472, 249);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "按票据清除";
            // 
            // checkBoxX1
            // 
            this.checkBoxX1.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX1.Location = new System.Drawing.Point(20, 20);
            this.checkBoxX1.Name = "checkBoxX1";
            this.checkBoxX1.Size = new System.Drawing.Size(430, 23);
            this.checkBoxX1.TabIndex = 0;
            this.checkBoxX1.Text = "清除收费数据(应收、收费记录、票据、退款、坏账、预收款、维修、投诉)";
            // 
            // checkBoxX3
            // 
            this.checkBoxX3.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxX3.Location = new System.Drawing.Point(20, 55);
            this.checkBoxX3.Name = "checkBoxX3";
            this.checkBoxX3.Size = new System.Drawing.Size(430, 23);
            this.checkBoxX3.TabIndex = 1;
            this.checkBoxX3.Text = "清除全部业务数据(小区、楼宇、客户、收费项目、车位、日志、备份记录等)";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.ForeColor = System.Drawing.Color.Red;
            this.labelX1.Location = new System.Drawing.Point(20, 100);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(430, 21);
            this.labelX1.Text = "请注意: 初始化后数据不可恢复, 请先备份数据库!";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(20, 20);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(75, 21);
            this.labelX2.Text = "房间编号:";
            // 
            // t_userid
            // 
            this.t_userid.Border.Class = "TextBoxBorder";
            this.t_userid.MaxLength = 20;
            this.t_userid.Location = new System.Drawing.Point(100, 20);
            this.t_userid.Name = "t_userid";
            this.t_userid.Size = new System.Drawing.Size(150, 21);
            this.t_userid.TabIndex = 0;
            // 
            // BN_seluser
            // 
            this.BN_seluser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_seluser.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_seluser.Location = new System.Drawing.Point(260, 19);
            this.BN_seluser.Name = "BN_seluser";
            this.BN_seluser.Size = new System.Drawing.Size(75, 23);
            this.BN_seluser.TabIndex = 1;
            this.BN_seluser.Text = "选择";
            this.BN_seluser.Click += new System.EventHandler(this.BN_seluser_Click);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.ForeColor = System.Drawing.Color.Red;
            this.labelX3.Location = new System.Drawing.Point(20, 60);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(430, 21);
            this.labelX3.Text = "将清除该房间的应收、收费、预收款、维修、车位、短信、日志等全部数据。";
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(6, 8);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(75, 21);
            this.labelX4.Text = "房间编号:";
            // 
            // t_fphuser
            // 
            this.t_fphuser.Border.Class = "TextBoxBorder";
            this.t_fphuser.MaxLength = 20;
            this.t_fphuser.Location = new System.Drawing.Point(86, 8);
            this.t_fphuser.Name = "t_fphuser";
            this.t_fphuser.Size = new System.Drawing.Size(150, 21);
            this.t_fphuser.TabIndex = 0;
            this.t_fphuser.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_fphuser_KeyDown);
            // 
            // BN_selfphuser
            // 
            this.BN_selfphuser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_selfphuser.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_selfphuser.Location = new System.Drawing.Point(246, 7);
            this.BN_selfphuser.Name = "BN_selfphuser";
            this.BN_selfphuser.Size = new System.Drawing.Size(75, 23);
            this.BN_selfphuser.TabIndex = 1;
            this.BN_selfphuser.Text = "选择";
            this.BN_selfphuser.Click += new System.EventHandler(this.BN_selfphuser_Click);
            // 
            // BN_findfph
            // 
            this.BN_findfph.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_findfph.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_findfph.Location = new System.Drawing.Point(327, 7);
            this.BN_findfph.Name = "BN_findfph";
            this.BN_findfph.Size = new System.Drawing.Size(75, 23);
            this.BN_findfph.TabIndex = 2;
            this.BN_findfph.Text = "查询";
            this.BN_findfph.Click += new System.EventHandler(this.BN_findfph_Click);
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.Location = new System.Drawing.Point(6, 38);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(460, 205);
            this.table1.TabIndex = 3;
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(330, 295);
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
            this.BN_Cancel.Location = new System.Drawing.Point(411, 295);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 2;
            this.BN_Cancel.Text = "取消";
            // 
            // frmSysinit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ClientSize = new System.Drawing.Size(492, 326);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.customTabControl1);
            this.Name = "frmSysinit";
            this.Text = "系统初始化";
            this.Load += new System.EventHandler(this.frmSysinit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        public DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
        public DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX3;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.Controls.TextBoxX t_userid;
        private DevComponents.DotNetBar.ButtonX BN_seluser;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fphuser;
        private DevComponents.DotNetBar.ButtonX BN_selfphuser;
        private DevComponents.DotNetBar.ButtonX BN_findfph;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
    }
}
