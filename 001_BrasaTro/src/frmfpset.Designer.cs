namespace BrasaTro
{
    partial class frmfpset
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_help = new DevComponents.DotNetBar.ButtonX();
            this.BN_openreportdesign = new DevComponents.DotNetBar.ButtonX();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.CBDateRangeIsPrint = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SaleRepIsPrint = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SaleRepTitle = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.SaleRepWidth = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SaleRepHeight = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.BN_deletemo = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            this.BN_res_mo = new DevComponents.DotNetBar.ButtonX();
            this.BN_savemo = new DevComponents.DotNetBar.ButtonX();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.t_pt_tf = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.t_ysk_tf = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.t_ysk_sf = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.t_yajin_tf = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.t_yajin_sf = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.t_tzd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(315, 257);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 10;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(396, 257);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 11;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_help
            // 
            this.BN_help.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_help.Image = global::BrasaTro.Properties.Resources.win_help;
            this.BN_help.Location = new System.Drawing.Point(7, 257);
            this.BN_help.Name = "BN_help";
            this.BN_help.Size = new System.Drawing.Size(75, 23);
            this.BN_help.TabIndex = 86;
            this.BN_help.Text = "帮助";
            this.BN_help.Click += new System.EventHandler(this.BN_help_Click_1);
            // 
            // BN_openreportdesign
            // 
            this.BN_openreportdesign.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_openreportdesign.Image = global::BrasaTro.Properties.Resources.sys_backup;
            this.BN_openreportdesign.Location = new System.Drawing.Point(98, 257);
            this.BN_openreportdesign.Name = "BN_openreportdesign";
            this.BN_openreportdesign.Size = new System.Drawing.Size(122, 23);
            this.BN_openreportdesign.TabIndex = 88;
            this.BN_openreportdesign.Text = "打开报表设计器";
            this.BN_openreportdesign.Click += new System.EventHandler(this.BN_openreportdesign_Click);
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.Controls.Add(this.tabPage2);
            this.customTabControl1.Controls.Add(this.tabPage3);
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
            this.customTabControl1.ItemSize = new System.Drawing.Size(58, 20);
            this.customTabControl1.Location = new System.Drawing.Point(7, 6);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(464, 245);
            this.customTabControl1.TabIndex = 87;
            this.customTabControl1.SelectedIndexChanged += new System.EventHandler(this.customTabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.CBDateRangeIsPrint);
            this.tabPage1.Controls.Add(this.SaleRepIsPrint);
            this.tabPage1.Controls.Add(this.SaleRepTitle);
            this.tabPage1.Controls.Add(this.labelX6);
            this.tabPage1.Controls.Add(this.labelX3);
            this.tabPage1.Controls.Add(this.SaleRepWidth);
            this.tabPage1.Controls.Add(this.SaleRepHeight);
            this.tabPage1.Controls.Add(this.labelX4);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(456, 216);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "票据设置";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // CBDateRangeIsPrint
            // 
            this.CBDateRangeIsPrint.BackColor = System.Drawing.Color.Transparent;
            this.CBDateRangeIsPrint.Location = new System.Drawing.Point(180, 23);
            this.CBDateRangeIsPrint.Name = "CBDateRangeIsPrint";
            this.CBDateRangeIsPrint.Size = new System.Drawing.Size(251, 23);
            this.CBDateRangeIsPrint.TabIndex = 22;
            this.CBDateRangeIsPrint.Text = "抄表类项目打印计费起始和结束日期";
            this.CBDateRangeIsPrint.CheckedChanged += new System.EventHandler(this.CBDateRangeIsPrint_CheckedChanged);
            // 
            // SaleRepIsPrint
            // 
            this.SaleRepIsPrint.BackColor = System.Drawing.Color.Transparent;
            this.SaleRepIsPrint.Location = new System.Drawing.Point(15, 23);
            this.SaleRepIsPrint.Name = "SaleRepIsPrint";
            this.SaleRepIsPrint.Size = new System.Drawing.Size(147, 23);
            this.SaleRepIsPrint.TabIndex = 13;
            this.SaleRepIsPrint.Text = "收费时自动打印票据";
            this.SaleRepIsPrint.CheckedChanged += new System.EventHandler(this.SaleRepIsPrint_CheckedChanged);
            // 
            // SaleRepTitle
            // 
            this.SaleRepTitle.Border.Class = "TextBoxBorder";
            this.SaleRepTitle.Location = new System.Drawing.Point(102, 80);
            this.SaleRepTitle.Name = "SaleRepTitle";
            this.SaleRepTitle.Size = new System.Drawing.Size(329, 21);
            this.SaleRepTitle.TabIndex = 17;
            this.SaleRepTitle.Text = "收费单据单位";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(18, 172);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(80, 16);
            this.labelX6.TabIndex = 16;
            this.labelX6.Text = "票据高度(mm)";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(18, 83);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(80, 16);
            this.labelX3.TabIndex = 14;
            this.labelX3.Text = "收款票据标题";
            // 
            // SaleRepWidth
            // 
            this.SaleRepWidth.Border.Class = "TextBoxBorder";
            this.SaleRepWidth.Location = new System.Drawing.Point(102, 131);
            this.SaleRepWidth.Name = "SaleRepWidth";
            this.SaleRepWidth.Size = new System.Drawing.Size(329, 21);
            this.SaleRepWidth.TabIndex = 18;
            this.SaleRepWidth.Text = "185";
            // 
            // SaleRepHeight
            // 
            this.SaleRepHeight.Border.Class = "TextBoxBorder";
            this.SaleRepHeight.Location = new System.Drawing.Point(102, 169);
            this.SaleRepHeight.Name = "SaleRepHeight";
            this.SaleRepHeight.Size = new System.Drawing.Size(329, 21);
            this.SaleRepHeight.TabIndex = 19;
            this.SaleRepHeight.Text = "100";
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(18, 134);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(80, 16);
            this.labelX4.TabIndex = 15;
            this.labelX4.Text = "票据长度(mm)";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.BN_deletemo);
            this.tabPage2.Controls.Add(this.labelX2);
            this.tabPage2.Controls.Add(this.table1);
            this.tabPage2.Controls.Add(this.BN_res_mo);
            this.tabPage2.Controls.Add(this.BN_savemo);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(456, 216);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "打印方案";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // BN_deletemo
            // 
            this.BN_deletemo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_deletemo.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_deletemo.Location = new System.Drawing.Point(350, 187);
            this.BN_deletemo.Name = "BN_deletemo";
            this.BN_deletemo.Size = new System.Drawing.Size(100, 23);
            this.BN_deletemo.TabIndex = 91;
            this.BN_deletemo.Text = "删除方案";
            this.BN_deletemo.Click += new System.EventHandler(this.BN_deletemo_Click);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(6, 8);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(80, 16);
            this.labelX2.TabIndex = 90;
            this.labelX2.Text = "方案列表";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table1.Location = new System.Drawing.Point(6, 27);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(444, 154);
            this.table1.TabIndex = 89;
            this.table1.Text = "table1";
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            // 
            // BN_res_mo
            // 
            this.BN_res_mo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_res_mo.Image = global::BrasaTro.Properties.Resources.arrow_down;
            this.BN_res_mo.Location = new System.Drawing.Point(178, 187);
            this.BN_res_mo.Name = "BN_res_mo";
            this.BN_res_mo.Size = new System.Drawing.Size(166, 23);
            this.BN_res_mo.TabIndex = 88;
            this.BN_res_mo.Text = "从存档方案恢复到本机";
            this.BN_res_mo.Click += new System.EventHandler(this.BN_res_mo_Click);
            // 
            // BN_savemo
            // 
            this.BN_savemo.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_savemo.Image = global::BrasaTro.Properties.Resources.rec_save;
            this.BN_savemo.Location = new System.Drawing.Point(6, 187);
            this.BN_savemo.Name = "BN_savemo";
            this.BN_savemo.Size = new System.Drawing.Size(166, 23);
            this.BN_savemo.TabIndex = 87;
            this.BN_savemo.Text = "保存本机打印设置为方案";
            this.BN_savemo.Click += new System.EventHandler(this.BN_savemo_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.t_tzd);
            this.tabPage3.Controls.Add(this.labelX10);
            this.tabPage3.Controls.Add(this.t_pt_tf);
            this.tabPage3.Controls.Add(this.labelX9);
            this.tabPage3.Controls.Add(this.t_ysk_tf);
            this.tabPage3.Controls.Add(this.labelX8);
            this.tabPage3.Controls.Add(this.t_ysk_sf);
            this.tabPage3.Controls.Add(this.labelX7);
            this.tabPage3.Controls.Add(this.t_yajin_tf);
            this.tabPage3.Controls.Add(this.labelX5);
            this.tabPage3.Controls.Add(this.t_yajin_sf);
            this.tabPage3.Controls.Add(this.labelX1);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(456, 216);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "其它标题";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // t_pt_tf
            // 
            this.t_pt_tf.Border.Class = "TextBoxBorder";
            this.t_pt_tf.Location = new System.Drawing.Point(126, 183);
            this.t_pt_tf.Name = "t_pt_tf";
            this.t_pt_tf.Size = new System.Drawing.Size(306, 21);
            this.t_pt_tf.TabIndex = 27;
            this.t_pt_tf.Text = "收费单据单位";
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(19, 186);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(101, 16);
            this.labelX9.TabIndex = 26;
            this.labelX9.Text = "普通退款标题";
            // 
            // t_ysk_tf
            // 
            this.t_ysk_tf.Border.Class = "TextBoxBorder";
            this.t_ysk_tf.Location = new System.Drawing.Point(126, 149);
            this.t_ysk_tf.Name = "t_ysk_tf";
            this.t_ysk_tf.Size = new System.Drawing.Size(306, 21);
            this.t_ysk_tf.TabIndex = 25;
            this.t_ysk_tf.Text = "收费单据单位";
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(19, 152);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(101, 16);
            this.labelX8.TabIndex = 24;
            this.labelX8.Text = "预收款退款标题";
            // 
            // t_ysk_sf
            // 
            this.t_ysk_sf.Border.Class = "TextBoxBorder";
            this.t_ysk_sf.Location = new System.Drawing.Point(126, 115);
            this.t_ysk_sf.Name = "t_ysk_sf";
            this.t_ysk_sf.Size = new System.Drawing.Size(306, 21);
            this.t_ysk_sf.TabIndex = 23;
            this.t_ysk_sf.Text = "收费单据单位";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(19, 118);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(101, 16);
            this.labelX7.TabIndex = 22;
            this.labelX7.Text = "预收款收款标题";
            // 
            // t_yajin_tf
            // 
            this.t_yajin_tf.Border.Class = "TextBoxBorder";
            this.t_yajin_tf.Location = new System.Drawing.Point(126, 81);
            this.t_yajin_tf.Name = "t_yajin_tf";
            this.t_yajin_tf.Size = new System.Drawing.Size(306, 21);
            this.t_yajin_tf.TabIndex = 21;
            this.t_yajin_tf.Text = "收费单据单位";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(19, 84);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(101, 16);
            this.labelX5.TabIndex = 20;
            this.labelX5.Text = "押金退款标题";
            // 
            // t_yajin_sf
            // 
            this.t_yajin_sf.Border.Class = "TextBoxBorder";
            this.t_yajin_sf.Location = new System.Drawing.Point(126, 47);
            this.t_yajin_sf.Name = "t_yajin_sf";
            this.t_yajin_sf.Size = new System.Drawing.Size(306, 21);
            this.t_yajin_sf.TabIndex = 19;
            this.t_yajin_sf.Text = "收费单据单位";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(19, 50);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(101, 16);
            this.labelX1.TabIndex = 18;
            this.labelX1.Text = "押金收款标题";
            // 
            // t_tzd
            // 
            this.t_tzd.Border.Class = "TextBoxBorder";
            this.t_tzd.Location = new System.Drawing.Point(126, 14);
            this.t_tzd.Name = "t_tzd";
            this.t_tzd.Size = new System.Drawing.Size(306, 21);
            this.t_tzd.TabIndex = 29;
            this.t_tzd.Text = "通知单抬头";
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(19, 17);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(101, 16);
            this.labelX10.TabIndex = 28;
            this.labelX10.Text = "缴费通知单标题";
            // 
            // frmfpset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(479, 289);
            this.Controls.Add(this.BN_openreportdesign);
            this.Controls.Add(this.customTabControl1);
            this.Controls.Add(this.BN_help);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmfpset";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "票据设置";
            this.Load += new System.EventHandler(this.frmfpset_Load);
            this.Activated += new System.EventHandler(this.frmfpset_Activated);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.Controls.TextBoxX SaleRepTitle;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.TextBoxX SaleRepWidth;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX SaleRepHeight;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.CheckBoxX SaleRepIsPrint;
        private DevComponents.DotNetBar.ButtonX BN_help;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DevComponents.DotNetBar.ButtonX BN_res_mo;
        private DevComponents.DotNetBar.ButtonX BN_savemo;
        private DevComponents.DotNetBar.LabelX labelX2;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.ButtonX BN_deletemo;
        private DevComponents.DotNetBar.Controls.CheckBoxX CBDateRangeIsPrint;
        private DevComponents.DotNetBar.ButtonX BN_openreportdesign;
        private System.Windows.Forms.TabPage tabPage3;
        private DevComponents.DotNetBar.Controls.TextBoxX t_pt_tf;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.TextBoxX t_ysk_tf;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.TextBoxX t_ysk_sf;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX t_yajin_tf;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX t_yajin_sf;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX t_tzd;
        private DevComponents.DotNetBar.LabelX labelX10;
    }
}
