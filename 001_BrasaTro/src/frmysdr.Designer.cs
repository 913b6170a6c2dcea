namespace BrasaTro
{
    partial class frmysdr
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmysdr));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_close = new DevComponents.DotNetBar.ButtonItem();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.BN_Import_JQ = new DevComponents.DotNetBar.ButtonX();
            this.BN_DELETE_JQ = new DevComponents.DotNetBar.ButtonX();
            this.BN_SAVE_JQ = new DevComponents.DotNetBar.ButtonX();
            this.BN_SELECTALL_JQ = new DevComponents.DotNetBar.ButtonX();
            this.BN_CLEAR_JQ = new DevComponents.DotNetBar.ButtonX();
            this.BN_UNSELECTALL_JQ = new DevComponents.DotNetBar.ButtonX();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar3.DockLine = 1;
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_Help,
            this.tsb_close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(765, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 45;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_Help
            // 
            this.BN_Help.BeginGroup = true;
            this.BN_Help.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Help.Image = ((System.Drawing.Image)(resources.GetObject("BN_Help.Image")));
            this.BN_Help.ImagePaddingHorizontal = 8;
            this.BN_Help.Name = "BN_Help";
            this.BN_Help.Text = "帮助";
            this.BN_Help.Click += new System.EventHandler(this.BN_Help_Click);
            // 
            // tsb_close
            // 
            this.tsb_close.BeginGroup = true;
            this.tsb_close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_close.GlobalName = "bPrint";
            this.tsb_close.Image = ((System.Drawing.Image)(resources.GetObject("tsb_close.Image")));
            this.tsb_close.ImagePaddingHorizontal = 8;
            this.tsb_close.Name = "tsb_close";
            this.tsb_close.Text = "关闭";
            this.tsb_close.Click += new System.EventHandler(this.tsb_close_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX25);
            this.groupPanel1.Controls.Add(this.linkLabel1);
            this.groupPanel1.Controls.Add(this.BN_Import_JQ);
            this.groupPanel1.Controls.Add(this.BN_DELETE_JQ);
            this.groupPanel1.Controls.Add(this.BN_SAVE_JQ);
            this.groupPanel1.Controls.Add(this.BN_SELECTALL_JQ);
            this.groupPanel1.Controls.Add(this.BN_CLEAR_JQ);
            this.groupPanel1.Controls.Add(this.BN_UNSELECTALL_JQ);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(5, 32);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(753, 66);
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
            this.groupPanel1.TabIndex = 106;
            // 
            // labelX25
            // 
            this.labelX25.BackColor = System.Drawing.Color.Transparent;
            this.labelX25.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX25.Location = new System.Drawing.Point(15, 9);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(60, 16);
            this.labelX25.TabIndex = 106;
            this.labelX25.Text = "操作选项";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Location = new System.Drawing.Point(110, 9);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(95, 12);
            this.linkLabel1.TabIndex = 105;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "下载模版文件>>>";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // BN_Import_JQ
            // 
            this.BN_Import_JQ.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Import_JQ.Image = global::BrasaTro.Properties.Resources.arrow_down;
            this.BN_Import_JQ.Location = new System.Drawing.Point(18, 32);
            this.BN_Import_JQ.Name = "BN_Import_JQ";
            this.BN_Import_JQ.Size = new System.Drawing.Size(107, 23);
            this.BN_Import_JQ.TabIndex = 103;
            this.BN_Import_JQ.Text = "导入兼容文件";
            this.BN_Import_JQ.Click += new System.EventHandler(this.BN_Import_JQ_Click);
            // 
            // BN_DELETE_JQ
            // 
            this.BN_DELETE_JQ.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_DELETE_JQ.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_DELETE_JQ.Enabled = false;
            this.BN_DELETE_JQ.Image = ((System.Drawing.Image)(resources.GetObject("BN_DELETE_JQ.Image")));
            this.BN_DELETE_JQ.Location = new System.Drawing.Point(200, 32);
            this.BN_DELETE_JQ.Name = "BN_DELETE_JQ";
            this.BN_DELETE_JQ.Size = new System.Drawing.Size(62, 23);
            this.BN_DELETE_JQ.TabIndex = 104;
            this.BN_DELETE_JQ.Text = "删除";
            this.BN_DELETE_JQ.Click += new System.EventHandler(this.BN_DELETE_JQ_Click);
            // 
            // BN_SAVE_JQ
            // 
            this.BN_SAVE_JQ.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_SAVE_JQ.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_SAVE_JQ.Enabled = false;
            this.BN_SAVE_JQ.Image = global::BrasaTro.Properties.Resources.rec_save;
            this.BN_SAVE_JQ.Location = new System.Drawing.Point(130, 32);
            this.BN_SAVE_JQ.Name = "BN_SAVE_JQ";
            this.BN_SAVE_JQ.Size = new System.Drawing.Size(62, 23);
            this.BN_SAVE_JQ.TabIndex = 99;
            this.BN_SAVE_JQ.Text = "保存";
            this.BN_SAVE_JQ.Click += new System.EventHandler(this.BN_SAVE_JQ_Click);
            // 
            // BN_SELECTALL_JQ
            // 
            this.BN_SELECTALL_JQ.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_SELECTALL_JQ.Enabled = false;
            this.BN_SELECTALL_JQ.Image = ((System.Drawing.Image)(resources.GetObject("BN_SELECTALL_JQ.Image")));
            this.BN_SELECTALL_JQ.Location = new System.Drawing.Point(340, 32);
            this.BN_SELECTALL_JQ.Name = "BN_SELECTALL_JQ";
            this.BN_SELECTALL_JQ.Size = new System.Drawing.Size(62, 23);
            this.BN_SELECTALL_JQ.TabIndex = 100;
            this.BN_SELECTALL_JQ.Text = "全选";
            this.BN_SELECTALL_JQ.Click += new System.EventHandler(this.BN_SELECTALL_JQ_Click);
            // 
            // BN_CLEAR_JQ
            // 
            this.BN_CLEAR_JQ.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_CLEAR_JQ.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_CLEAR_JQ.Enabled = false;
            this.BN_CLEAR_JQ.Image = ((System.Drawing.Image)(resources.GetObject("BN_CLEAR_JQ.Image")));
            this.BN_CLEAR_JQ.Location = new System.Drawing.Point(270, 32);
            this.BN_CLEAR_JQ.Name = "BN_CLEAR_JQ";
            this.BN_CLEAR_JQ.Size = new System.Drawing.Size(62, 23);
            this.BN_CLEAR_JQ.TabIndex = 102;
            this.BN_CLEAR_JQ.Text = "清空";
            this.BN_CLEAR_JQ.Click += new System.EventHandler(this.BN_CLEAR_JQ_Click);
            // 
            // BN_UNSELECTALL_JQ
            // 
            this.BN_UNSELECTALL_JQ.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_UNSELECTALL_JQ.Enabled = false;
            this.BN_UNSELECTALL_JQ.Image = ((System.Drawing.Image)(resources.GetObject("BN_UNSELECTALL_JQ.Image")));
            this.BN_UNSELECTALL_JQ.Location = new System.Drawing.Point(410, 32);
            this.BN_UNSELECTALL_JQ.Name = "BN_UNSELECTALL_JQ";
            this.BN_UNSELECTALL_JQ.Size = new System.Drawing.Size(62, 23);
            this.BN_UNSELECTALL_JQ.TabIndex = 101;
            this.BN_UNSELECTALL_JQ.Text = "反选";
            this.BN_UNSELECTALL_JQ.Click += new System.EventHandler(this.BN_UNSELECTALL_JQ_Click);
            // 
            // customTabControl1
            // 
            this.customTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customTabControl1.Controls.Add(this.tabPage1);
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
            this.customTabControl1.Location = new System.Drawing.Point(5, 104);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(753, 256);
            this.customTabControl1.TabIndex = 108;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(745, 229);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "已收记录列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.Location = new System.Drawing.Point(6, 7);
            this.table1.Name = "table1";
            this.table1.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
            this.table1.Size = new System.Drawing.Size(733, 215);
            this.table1.TabIndex = 97;
            this.table1.Text = "table3";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(9, 366);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(745, 49);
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
            this.groupPanel2.TabIndex = 109;
            // 
            // labelX5
            // 
            this.labelX5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(13, 7);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(716, 32);
            this.labelX5.TabIndex = 2;
            this.labelX5.Text = "操作步骤:1.下载模板 2.在模板中填写已收费记录 3.把填写好的表格文件另存为unicode文本 4.导入unicode文本文件 5.保存";
            this.labelX5.WordWrap = true;
            // 
            // frmysdr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(765, 427);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.customTabControl1);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmysdr";
            this.Text = "已收导入管理";
            this.Load += new System.EventHandler(this.frmysdr_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem tsb_close;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX25;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private DevComponents.DotNetBar.ButtonX BN_Import_JQ;
        private DevComponents.DotNetBar.ButtonX BN_DELETE_JQ;
        private DevComponents.DotNetBar.ButtonX BN_SAVE_JQ;
        private DevComponents.DotNetBar.ButtonX BN_SELECTALL_JQ;
        private DevComponents.DotNetBar.ButtonX BN_CLEAR_JQ;
        private DevComponents.DotNetBar.ButtonX BN_UNSELECTALL_JQ;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX5;
    }
}
