namespace BrasaTro
{
    partial class frmFeeBackResp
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
            this.components = new System.ComponentModel.Container();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.tsb_Find = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Close = new DevComponents.DotNetBar.ButtonItem();
            this.P_Main = new System.Windows.Forms.Panel();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.collapsibleSplitter1 = new BrasaTro.CollapsibleSplitter();
            this.P_Find = new DevComponents.DotNetBar.PanelEx();
            this.house_usage_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.t_time_end = new System.Windows.Forms.DateTimePicker();
            this.t_time_start = new System.Windows.Forms.DateTimePicker();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.slogin = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.t_fph = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.user_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.user_address = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.user_tel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.user_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.cmi_showmx = new System.Windows.Forms.ToolStripMenuItem();
            this.BN_showmx = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.P_Main.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.P_Find.SuspendLayout();
            this.SuspendLayout();
            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar3.DockLine = 1;
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsb_Find,
            this.BN_showmx,
            this.tsb_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(701, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bar3.TabIndex = 46;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // tsb_Find
            // 
            this.tsb_Find.BeginGroup = true;
            this.tsb_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Find.GlobalName = "bBack";
            this.tsb_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.tsb_Find.ImagePaddingHorizontal = 8;
            this.tsb_Find.Name = "tsb_Find";
            this.tsb_Find.Text = "查询";
            this.tsb_Find.Click += new System.EventHandler(this.tsb_Find_Click);
            // 
            // tsb_Close
            // 
            this.tsb_Close.BeginGroup = true;
            this.tsb_Close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Close.GlobalName = "bPrint";
            this.tsb_Close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.tsb_Close.ImagePaddingHorizontal = 8;
            this.tsb_Close.Name = "tsb_Close";
            this.tsb_Close.Text = "关闭";
            this.tsb_Close.Click += new System.EventHandler(this.tsb_Close_Click);
            // 
            // P_Main
            // 
            this.P_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.P_Main.Controls.Add(this.customTabControl1);
            this.P_Main.Controls.Add(this.collapsibleSplitter1);
            this.P_Main.Controls.Add(this.P_Find);
            this.P_Main.Location = new System.Drawing.Point(5, 30);
            this.P_Main.Name = "P_Main";
            this.P_Main.Size = new System.Drawing.Size(694, 369);
            this.P_Main.TabIndex = 47;
            // 
            // customTabControl1
            // 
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
            this.customTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customTabControl1.HotTrack = true;
            this.customTabControl1.ItemSize = new System.Drawing.Size(150, 20);
            this.customTabControl1.Location = new System.Drawing.Point(178, 0);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(516, 369);
            this.customTabControl1.TabIndex = 66;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(508, 340);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "撤销列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.ContextMenuStrip = this.contextMenuStrip1;
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Solid;
            this.table1.Location = new System.Drawing.Point(6, 6);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(496, 328);
            this.table1.TabIndex = 9;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            this.table1.DoubleClick += new System.EventHandler(this.BN_showmx_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmi_showmx});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 70);
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.P_Find;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(170, 0);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 369);
            this.collapsibleSplitter1.TabIndex = 65;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = BrasaTro.VisualStyles.DoubleDots;
            // 
            // P_Find
            // 
            this.P_Find.CanvasColor = System.Drawing.SystemColors.Control;
            this.P_Find.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.P_Find.Controls.Add(this.house_usage_select);
            this.P_Find.Controls.Add(this.labelX6);
            this.P_Find.Controls.Add(this.t_time_end);
            this.P_Find.Controls.Add(this.t_time_start);
            this.P_Find.Controls.Add(this.labelX5);
            this.P_Find.Controls.Add(this.labelX2);
            this.P_Find.Controls.Add(this.slogin);
            this.P_Find.Controls.Add(this.labelX9);
            this.P_Find.Controls.Add(this.t_fph);
            this.P_Find.Controls.Add(this.labelX12);
            this.P_Find.Controls.Add(this.labelX1);
            this.P_Find.Controls.Add(this.labelX3);
            this.P_Find.Controls.Add(this.user_status);
            this.P_Find.Controls.Add(this.user_address);
            this.P_Find.Controls.Add(this.labelX4);
            this.P_Find.Controls.Add(this.user_tel);
            this.P_Find.Controls.Add(this.labelX7);
            this.P_Find.Controls.Add(this.user_name);
            this.P_Find.Controls.Add(this.labelX8);
            this.P_Find.Controls.Add(this.labelX24);
            this.P_Find.Controls.Add(this.user_id);
            this.P_Find.Controls.Add(this.labelX25);
            this.P_Find.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Find.Location = new System.Drawing.Point(0, 0);
            this.P_Find.Name = "P_Find";
            this.P_Find.Size = new System.Drawing.Size(170, 369);
            this.P_Find.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.P_Find.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.P_Find.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.P_Find.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.P_Find.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.P_Find.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.P_Find.Style.GradientAngle = 90;
            this.P_Find.TabIndex = 64;
            // 
            // house_usage_select
            // 
            this.house_usage_select.DisplayMember = "Text";
            this.house_usage_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_usage_select.FormattingEnabled = true;
            this.house_usage_select.Location = new System.Drawing.Point(62, 162);
            this.house_usage_select.Name = "house_usage_select";
            this.house_usage_select.Size = new System.Drawing.Size(100, 22);
            this.house_usage_select.TabIndex = 91;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(6, 164);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(54, 20);
            this.labelX6.TabIndex = 92;
            this.labelX6.Text = "房间类型";
            // 
            // t_time_end
            // 
            this.t_time_end.CustomFormat = "yyyy-MM-dd";
            this.t_time_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_time_end.Location = new System.Drawing.Point(62, 312);
            this.t_time_end.Name = "t_time_end";
            this.t_time_end.ShowCheckBox = true;
            this.t_time_end.Size = new System.Drawing.Size(100, 21);
            this.t_time_end.TabIndex = 90;
            // 
            // t_time_start
            // 
            this.t_time_start.CustomFormat = "yyyy-MM-dd";
            this.t_time_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_time_start.Location = new System.Drawing.Point(62, 284);
            this.t_time_start.Name = "t_time_start";
            this.t_time_start.ShowCheckBox = true;
            this.t_time_start.Size = new System.Drawing.Size(100, 21);
            this.t_time_start.TabIndex = 89;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(6, 312);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(54, 20);
            this.labelX5.TabIndex = 85;
            this.labelX5.Text = "撤销结束";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(6, 284);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(54, 20);
            this.labelX2.TabIndex = 83;
            this.labelX2.Text = "撤销起始";
            // 
            // slogin
            // 
            this.slogin.DisplayMember = "Text";
            this.slogin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.slogin.FormattingEnabled = true;
            this.slogin.Location = new System.Drawing.Point(62, 252);
            this.slogin.Name = "slogin";
            this.slogin.Size = new System.Drawing.Size(100, 22);
            this.slogin.TabIndex = 7;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(6, 255);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(54, 20);
            this.labelX9.TabIndex = 81;
            this.labelX9.Text = "撤销人员";
            // 
            // t_fph
            // 
            this.t_fph.Border.Class = "TextBoxBorder";
            this.t_fph.Location = new System.Drawing.Point(62, 224);
            this.t_fph.MaxLength = 20;
            this.t_fph.Name = "t_fph";
            this.t_fph.Size = new System.Drawing.Size(100, 21);
            this.t_fph.TabIndex = 6;
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(6, 226);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(54, 20);
            this.labelX12.TabIndex = 79;
            this.labelX12.Text = "流水号";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX1.Location = new System.Drawing.Point(6, 199);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(54, 16);
            this.labelX1.TabIndex = 78;
            this.labelX1.Text = "其它条件";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(6, 135);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(54, 20);
            this.labelX3.TabIndex = 66;
            this.labelX3.Text = "房间状态";
            // 
            // user_status
            // 
            this.user_status.DisplayMember = "Text";
            this.user_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_status.FormattingEnabled = true;
            this.user_status.Location = new System.Drawing.Point(62, 132);
            this.user_status.Name = "user_status";
            this.user_status.Size = new System.Drawing.Size(100, 22);
            this.user_status.TabIndex = 4;
            // 
            // user_address
            // 
            this.user_address.Border.Class = "TextBoxBorder";
            this.user_address.Location = new System.Drawing.Point(62, 106);
            this.user_address.Name = "user_address";
            this.user_address.Size = new System.Drawing.Size(100, 21);
            this.user_address.TabIndex = 3;
            this.user_address.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_address_KeyDown);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(6, 108);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(54, 20);
            this.labelX4.TabIndex = 64;
            this.labelX4.Text = "地址";
            // 
            // user_tel
            // 
            this.user_tel.Border.Class = "TextBoxBorder";
            this.user_tel.Location = new System.Drawing.Point(62, 80);
            this.user_tel.Name = "user_tel";
            this.user_tel.Size = new System.Drawing.Size(100, 21);
            this.user_tel.TabIndex = 2;
            this.user_tel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_tel_KeyDown);
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(6, 82);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(54, 20);
            this.labelX7.TabIndex = 62;
            this.labelX7.Text = "联系电话";
            // 
            // user_name
            // 
            this.user_name.Border.Class = "TextBoxBorder";
            this.user_name.Location = new System.Drawing.Point(62, 54);
            this.user_name.Name = "user_name";
            this.user_name.Size = new System.Drawing.Size(100, 21);
            this.user_name.TabIndex = 1;
            this.user_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_name_KeyDown);
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(6, 55);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(54, 20);
            this.labelX8.TabIndex = 60;
            this.labelX8.Text = "客户名称";
            // 
            // labelX24
            // 
            this.labelX24.BackColor = System.Drawing.Color.Transparent;
            this.labelX24.Location = new System.Drawing.Point(6, 28);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(54, 20);
            this.labelX24.TabIndex = 58;
            this.labelX24.Text = "房间编号";
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(62, 28);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(100, 21);
            this.user_id.TabIndex = 0;
            this.user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_KeyDown);
            // 
            // labelX25
            // 
            this.labelX25.BackColor = System.Drawing.Color.Transparent;
            this.labelX25.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX25.Location = new System.Drawing.Point(5, 5);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(54, 16);
            this.labelX25.TabIndex = 57;
            this.labelX25.Text = "基本条件";
            // 
            // cmi_showmx
            // 
            this.cmi_showmx.Enabled = false;
            this.cmi_showmx.Image = global::BrasaTro.Properties.Resources.sys_useradvance;
            this.cmi_showmx.Name = "cmi_showmx";
            this.cmi_showmx.Size = new System.Drawing.Size(152, 22);
            this.cmi_showmx.Text = "明细";
            this.cmi_showmx.Click += new System.EventHandler(this.cmi_showmx_Click);
            // 
            // BN_showmx
            // 
            this.BN_showmx.BeginGroup = true;
            this.BN_showmx.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_showmx.Enabled = false;
            this.BN_showmx.Image = global::BrasaTro.Properties.Resources.sys_useradvance;
            this.BN_showmx.ImagePaddingHorizontal = 8;
            this.BN_showmx.Name = "BN_showmx";
            this.BN_showmx.Text = "费用明细";
            this.BN_showmx.Click += new System.EventHandler(this.BN_showmx_Click);
            // 
            // frmFeeBackResp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 405);
            this.Controls.Add(this.P_Main);
            this.Controls.Add(this.bar3);
            this.Name = "frmFeeBackResp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收费撤销查询";
            this.Load += new System.EventHandler(this.frmFeeBackResp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.P_Main.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.P_Find.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem tsb_Find;
        private DevComponents.DotNetBar.ButtonItem BN_showmx;
        private DevComponents.DotNetBar.ButtonItem tsb_Close;
        private System.Windows.Forms.Panel P_Main;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private XPTable.Models.Table table1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmi_showmx;
        private CollapsibleSplitter collapsibleSplitter1;
        private DevComponents.DotNetBar.PanelEx P_Find;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.LabelX labelX24;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.Controls.TextBoxX user_name;
        private DevComponents.DotNetBar.Controls.TextBoxX user_tel;
        private DevComponents.DotNetBar.Controls.TextBoxX user_address;
        private DevComponents.DotNetBar.Controls.ComboBoxEx user_status;
        private DevComponents.DotNetBar.Controls.ComboBoxEx house_usage_select;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fph;
        private DevComponents.DotNetBar.Controls.ComboBoxEx slogin;
        private System.Windows.Forms.DateTimePicker t_time_start;
        private System.Windows.Forms.DateTimePicker t_time_end;
    }
}
