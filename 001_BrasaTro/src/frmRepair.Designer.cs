namespace BrasaTro
{
    partial class frmRepair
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
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ClearFind = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Add = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Modify = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.BN_clmx = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Export = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Close = new DevComponents.DotNetBar.ButtonItem();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.f_city = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.f_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.f_userid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.f_time_start = new System.Windows.Forms.DateTimePicker();
            this.f_time_end = new System.Windows.Forms.DateTimePicker();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.Lab_total = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            this.Lab_edit = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.city_name = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_seluser = new DevComponents.DotNetBar.ButtonX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.Repare_no = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.Repare_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.Repare_lxr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.Repare_lxtel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.Repare_lb = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.kh_lb = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.report_date = new System.Windows.Forms.DateTimePicker();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.order_date = new System.Windows.Forms.DateTimePicker();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.repget_date = new System.Windows.Forms.DateTimePicker();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.reception_date = new System.Windows.Forms.DateTimePicker();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.Repare_man = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX23 = new DevComponents.DotNetBar.LabelX();
            this.Repare_depart = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.Repare_issecond = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.ok_date = new System.Windows.Forms.DateTimePicker();
            this.labelX26 = new DevComponents.DotNetBar.LabelX();
            this.thing_fee = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.service_fee = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX28 = new DevComponents.DotNetBar.LabelX();
            this.kh_myd = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX29 = new DevComponents.DotNetBar.LabelX();
            this.Repare_backman = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX30 = new DevComponents.DotNetBar.LabelX();
            this.Repare_backdate = new System.Windows.Forms.DateTimePicker();
            this.labelX31 = new DevComponents.DotNetBar.LabelX();
            this.Repare_Note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX32 = new DevComponents.DotNetBar.LabelX();
            this.Repare_doinfo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX33 = new DevComponents.DotNetBar.LabelX();
            this.kh_yijian = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX34 = new DevComponents.DotNetBar.LabelX();
            this.Repare_back = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX35 = new DevComponents.DotNetBar.LabelX();
            this.Repare_bz = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_Save = new DevComponents.DotNetBar.ButtonX();
            this.BN_Return = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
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
            this.BN_Find,
            this.BN_ClearFind,
            this.BN_Add,
            this.BN_Modify,
            this.BN_Delete,
            this.BN_clmx,
            this.BN_Export,
            this.BN_Close});
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(900, 25);
            this.bar3.TabIndex = 0;
            // 
            // BN_Find
            // 
            this.BN_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find.ImagePaddingHorizontal = 8;
            this.BN_Find.BeginGroup = true;
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Text = "查询";
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
            // 
            // BN_ClearFind
            // 
            this.BN_ClearFind.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_ClearFind.Image = global::BrasaTro.Properties.Resources.rec_clear;
            this.BN_ClearFind.ImagePaddingHorizontal = 8;
            this.BN_ClearFind.Name = "BN_ClearFind";
            this.BN_ClearFind.Text = "清除条件";
            this.BN_ClearFind.Click += new System.EventHandler(this.BN_ClearFind_Click);
            // 
            // BN_Add
            // 
            this.BN_Add.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Add.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.BN_Add.ImagePaddingHorizontal = 8;
            this.BN_Add.BeginGroup = true;
            this.BN_Add.Name = "BN_Add";
            this.BN_Add.Text = "添加";
            this.BN_Add.Click += new System.EventHandler(this.BN_Add_Click);
            // 
            // BN_Modify
            // 
            this.BN_Modify.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Modify.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.BN_Modify.ImagePaddingHorizontal = 8;
            this.BN_Modify.Enabled = false;
            this.BN_Modify.Name = "BN_Modify";
            this.BN_Modify.Text = "修改";
            this.BN_Modify.Click += new System.EventHandler(this.BN_Modify_Click);
            // 
            // BN_Delete
            // 
            this.BN_Delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Delete.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.BN_Delete.ImagePaddingHorizontal = 8;
            this.BN_Delete.Enabled = false;
            this.BN_Delete.Name = "BN_Delete";
            this.BN_Delete.Text = "删除";
            this.BN_Delete.Click += new System.EventHandler(this.BN_Delete_Click);
            // 
            // BN_clmx
            // 
            this.BN_clmx.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_clmx.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_clmx.ImagePaddingHorizontal = 8;
            this.BN_clmx.BeginGroup = true;
            this.BN_clmx.Enabled = false;
            this.BN_clmx.Name = "BN_clmx";
            this.BN_clmx.Text = "材料明细";
            this.BN_clmx.Click += new System.EventHandler(this.BN_clmx_Click);
            // 
            // BN_Export
            // 
            this.BN_Export.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Export.Image = global::BrasaTro.Properties.Resources.rec_export;
            this.BN_Export.ImagePaddingHorizontal = 8;
            this.BN_Export.BeginGroup = true;
            this.BN_Export.Enabled = false;
            this.BN_Export.Name = "BN_Export";
            this.BN_Export.Text = "导出";
            this.BN_Export.Click += new System.EventHandler(this.BN_Export_Click);
            // 
            // BN_Close
            // 
            this.BN_Close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Close.ImagePaddingHorizontal = 8;
            this.BN_Close.BeginGroup = true;
            this.BN_Close.Name = "BN_Close";
            this.BN_Close.Text = "关闭";
            this.BN_Close.Click += new System.EventHandler(this.BN_Close_Click);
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
            this.customTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Location = new System.Drawing.Point(5, 30);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.Size = new System.Drawing.Size(890, 500);
            this.customTabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Controls.Add(this.groupPanel1);
            this.tabPage1.Controls.Add(this.Lab_total);
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(882, 469);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "维修单列表";
            // 
            // tabPage2
            // 
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Controls.Add(this.Lab_edit);
            this.tabPage2.Controls.Add(this.groupPanel2);
            this.tabPage2.Controls.Add(this.BN_Save);
            this.tabPage2.Controls.Add(this.BN_Return);
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(882, 469);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "维修登记";
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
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
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.f_city);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.f_status);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.f_userid);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.f_time_start);
            this.groupPanel1.Controls.Add(this.f_time_end);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.Location = new System.Drawing.Point(3, 3);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(876, 45);
            this.groupPanel1.TabIndex = 0;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(6, 10);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(40, 21);
            this.labelX1.Text = "小区:";
            // 
            // f_city
            // 
            this.f_city.DisplayMember = "Text";
            this.f_city.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_city.FormattingEnabled = true;
            this.f_city.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_city.Location = new System.Drawing.Point(48, 10);
            this.f_city.Name = "f_city";
            this.f_city.Size = new System.Drawing.Size(120, 22);
            this.f_city.TabIndex = 0;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(178, 10);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(40, 21);
            this.labelX2.Text = "状态:";
            // 
            // f_status
            // 
            this.f_status.DisplayMember = "Text";
            this.f_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.f_status.FormattingEnabled = true;
            this.f_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.f_status.Location = new System.Drawing.Point(220, 10);
            this.f_status.Name = "f_status";
            this.f_status.Size = new System.Drawing.Size(80, 22);
            this.f_status.TabIndex = 1;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(310, 10);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 21);
            this.labelX3.Text = "房间编号:";
            // 
            // f_userid
            // 
            this.f_userid.Border.Class = "TextBoxBorder";
            this.f_userid.MaxLength = 20;
            this.f_userid.Location = new System.Drawing.Point(372, 10);
            this.f_userid.Name = "f_userid";
            this.f_userid.Size = new System.Drawing.Size(100, 21);
            this.f_userid.TabIndex = 2;
            this.f_userid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.f_userid_KeyDown);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(482, 10);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 21);
            this.labelX4.Text = "报修日期:";
            // 
            // f_time_start
            // 
            this.f_time_start.CustomFormat = "yyyy-MM-dd";
            this.f_time_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.f_time_start.ShowCheckBox = true;
            this.f_time_start.Location = new System.Drawing.Point(544, 10);
            this.f_time_start.Name = "f_time_start";
            this.f_time_start.Size = new System.Drawing.Size(125, 21);
            this.f_time_start.TabIndex = 3;
            // 
            // f_time_end
            // 
            this.f_time_end.CustomFormat = "yyyy-MM-dd";
            this.f_time_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.f_time_end.ShowCheckBox = true;
            this.f_time_end.Location = new System.Drawing.Point(684, 10);
            this.f_time_end.Name = "f_time_end";
            this.f_time_end.Size = new System.Drawing.Size(125, 21);
            this.f_time_end.TabIndex = 4;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(670, 10);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(14, 21);
            this.labelX5.Text = "至";
            // 
            // Lab_total
            // 
            this.Lab_total.BackColor = System.Drawing.Color.Transparent;
            this.Lab_total.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.Lab_total.ForeColor = System.Drawing.Color.Tomato;
            this.Lab_total.Location = new System.Drawing.Point(6, 52);
            this.Lab_total.Name = "Lab_total";
            this.Lab_total.Size = new System.Drawing.Size(700, 19);
            this.Lab_total.Text = "查询结果:";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.Location = new System.Drawing.Point(3, 74);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(876, 392);
            this.table1.TabIndex = 1;
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            // 
            // Lab_edit
            // 
            this.Lab_edit.BackColor = System.Drawing.Color.Transparent;
            this.Lab_edit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.Lab_edit.ForeColor = System.Drawing.Color.Tomato;
            this.Lab_edit.Location = new System.Drawing.Point(6, 6);
            this.Lab_edit.Name = "Lab_edit";
            this.Lab_edit.Size = new System.Drawing.Size(400, 19);
            this.Lab_edit.Text = "维修登记";
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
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
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Controls.Add(this.labelX10);
            this.groupPanel2.Controls.Add(this.city_name);
            this.groupPanel2.Controls.Add(this.labelX11);
            this.groupPanel2.Controls.Add(this.user_id);
            this.groupPanel2.Controls.Add(this.BN_seluser);
            this.groupPanel2.Controls.Add(this.labelX12);
            this.groupPanel2.Controls.Add(this.Repare_no);
            this.groupPanel2.Controls.Add(this.labelX13);
            this.groupPanel2.Controls.Add(this.Repare_status);
            this.groupPanel2.Controls.Add(this.labelX14);
            this.groupPanel2.Controls.Add(this.Repare_lxr);
            this.groupPanel2.Controls.Add(this.labelX15);
            this.groupPanel2.Controls.Add(this.Repare_lxtel);
            this.groupPanel2.Controls.Add(this.labelX16);
            this.groupPanel2.Controls.Add(this.Repare_lb);
            this.groupPanel2.Controls.Add(this.labelX17);
            this.groupPanel2.Controls.Add(this.kh_lb);
            this.groupPanel2.Controls.Add(this.labelX18);
            this.groupPanel2.Controls.Add(this.report_date);
            this.groupPanel2.Controls.Add(this.labelX19);
            this.groupPanel2.Controls.Add(this.order_date);
            this.groupPanel2.Controls.Add(this.labelX20);
            this.groupPanel2.Controls.Add(this.repget_date);
            this.groupPanel2.Controls.Add(this.labelX21);
            this.groupPanel2.Controls.Add(this.reception_date);
            this.groupPanel2.Controls.Add(this.labelX22);
            this.groupPanel2.Controls.Add(this.Repare_man);
            this.groupPanel2.Controls.Add(this.labelX23);
            this.groupPanel2.Controls.Add(this.Repare_depart);
            this.groupPanel2.Controls.Add(this.labelX24);
            this.groupPanel2.Controls.Add(this.Repare_issecond);
            this.groupPanel2.Controls.Add(this.labelX25);
            this.groupPanel2.Controls.Add(this.ok_date);
            this.groupPanel2.Controls.Add(this.labelX26);
            this.groupPanel2.Controls.Add(this.thing_fee);
            this.groupPanel2.Controls.Add(this.labelX27);
            this.groupPanel2.Controls.Add(this.service_fee);
            this.groupPanel2.Controls.Add(this.labelX28);
            this.groupPanel2.Controls.Add(this.kh_myd);
            this.groupPanel2.Controls.Add(this.labelX29);
            this.groupPanel2.Controls.Add(this.Repare_backman);
            this.groupPanel2.Controls.Add(this.labelX30);
            this.groupPanel2.Controls.Add(this.Repare_backdate);
            this.groupPanel2.Controls.Add(this.labelX31);
            this.groupPanel2.Controls.Add(this.Repare_Note);
            this.groupPanel2.Controls.Add(this.labelX32);
            this.groupPanel2.Controls.Add(this.Repare_doinfo);
            this.groupPanel2.Controls.Add(this.labelX33);
            this.groupPanel2.Controls.Add(this.kh_yijian);
            this.groupPanel2.Controls.Add(this.labelX34);
            this.groupPanel2.Controls.Add(this.Repare_back);
            this.groupPanel2.Controls.Add(this.labelX35);
            this.groupPanel2.Controls.Add(this.Repare_bz);
            this.groupPanel2.Location = new System.Drawing.Point(3, 28);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(876, 400);
            this.groupPanel2.TabIndex = 0;
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(8, 10);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(62, 21);
            this.labelX10.Text = "所在小区:";
            // 
            // city_name
            // 
            this.city_name.DisplayMember = "Text";
            this.city_name.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.city_name.FormattingEnabled = true;
            this.city_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.city_name.Location = new System.Drawing.Point(72, 10);
            this.city_name.Name = "city_name";
            this.city_name.Size = new System.Drawing.Size(140, 22);
            this.city_name.TabIndex = 0;
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(223, 10);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(62, 21);
            this.labelX11.Text = "房间编号:";
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.MaxLength = 20;
            this.user_id.Location = new System.Drawing.Point(287, 10);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(86, 21);
            this.user_id.TabIndex = 1;
            // 
            // BN_seluser
            // 
            this.BN_seluser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_seluser.Location = new System.Drawing.Point(377, 9);
            this.BN_seluser.Name = "BN_seluser";
            this.BN_seluser.Size = new System.Drawing.Size(50, 23);
            this.BN_seluser.TabIndex = 99;
            this.BN_seluser.Text = "选择";
            this.BN_seluser.Click += new System.EventHandler(this.BN_seluser_Click);
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(438, 10);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(62, 21);
            this.labelX12.Text = "单据编号:";
            // 
            // Repare_no
            // 
            this.Repare_no.Border.Class = "TextBoxBorder";
            this.Repare_no.MaxLength = 20;
            this.Repare_no.Location = new System.Drawing.Point(502, 10);
            this.Repare_no.Name = "Repare_no";
            this.Repare_no.Size = new System.Drawing.Size(140, 21);
            this.Repare_no.TabIndex = 2;
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(653, 10);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(62, 21);
            this.labelX13.Text = "维修状态:";
            // 
            // Repare_status
            // 
            this.Repare_status.DisplayMember = "Text";
            this.Repare_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Repare_status.FormattingEnabled = true;
            this.Repare_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Repare_status.Location = new System.Drawing.Point(717, 10);
            this.Repare_status.Name = "Repare_status";
            this.Repare_status.Size = new System.Drawing.Size(140, 22);
            this.Repare_status.TabIndex = 3;
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.Location = new System.Drawing.Point(8, 42);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(62, 21);
            this.labelX14.Text = "联系人:";
            // 
            // Repare_lxr
            // 
            this.Repare_lxr.Border.Class = "TextBoxBorder";
            this.Repare_lxr.MaxLength = 20;
            this.Repare_lxr.Location = new System.Drawing.Point(72, 42);
            this.Repare_lxr.Name = "Repare_lxr";
            this.Repare_lxr.Size = new System.Drawing.Size(140, 21);
            this.Repare_lxr.TabIndex = 4;
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.Location = new System.Drawing.Point(223, 42);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(62, 21);
            this.labelX15.Text = "联系电话:";
            // 
            // Repare_lxtel
            // 
            this.Repare_lxtel.Border.Class = "TextBoxBorder";
            this.Repare_lxtel.MaxLength = 20;
            this.Repare_lxtel.Location = new System.Drawing.Point(287, 42);
            this.Repare_lxtel.Name = "Repare_lxtel";
            this.Repare_lxtel.Size = new System.Drawing.Size(140, 21);
            this.Repare_lxtel.TabIndex = 5;
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(438, 42);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(62, 21);
            this.labelX16.Text = "维修类别:";
            // 
            // Repare_lb
            // 
            this.Repare_lb.DisplayMember = "Text";
            this.Repare_lb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Repare_lb.FormattingEnabled = true;
            this.Repare_lb.Location = new System.Drawing.Point(502, 42);
            this.Repare_lb.Name = "Repare_lb";
            this.Repare_lb.Size = new System.Drawing.Size(140, 22);
            this.Repare_lb.TabIndex = 6;
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(653, 42);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(62, 21);
            this.labelX17.Text = "客户类别:";
            // 
            // kh_lb
            // 
            this.kh_lb.DisplayMember = "Text";
            this.kh_lb.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.kh_lb.FormattingEnabled = true;
            this.kh_lb.Location = new System.Drawing.Point(717, 42);
            this.kh_lb.Name = "kh_lb";
            this.kh_lb.Size = new System.Drawing.Size(140, 22);
            this.kh_lb.TabIndex = 7;
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(8, 74);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(62, 21);
            this.labelX18.Text = "报修日期:";
            // 
            // report_date
            // 
            this.report_date.CustomFormat = "yyyy-MM-dd HH:mm";
            this.report_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.report_date.ShowCheckBox = true;
            this.report_date.Location = new System.Drawing.Point(72, 74);
            this.report_date.Name = "report_date";
            this.report_date.Size = new System.Drawing.Size(140, 21);
            this.report_date.TabIndex = 8;
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.Location = new System.Drawing.Point(223, 74);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(62, 21);
            this.labelX19.Text = "预约时间:";
            // 
            // order_date
            // 
            this.order_date.CustomFormat = "yyyy-MM-dd HH:mm";
            this.order_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.order_date.ShowCheckBox = true;
            this.order_date.Location = new System.Drawing.Point(287, 74);
            this.order_date.Name = "order_date";
            this.order_date.Size = new System.Drawing.Size(140, 21);
            this.order_date.TabIndex = 9;
            // 
            // labelX20
            // 
            this.labelX20.BackColor = System.Drawing.Color.Transparent;
            this.labelX20.Location = new System.Drawing.Point(438, 74);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(62, 21);
            this.labelX20.Text = "接单时间:";
            // 
            // repget_date
            // 
            this.repget_date.CustomFormat = "yyyy-MM-dd HH:mm";
            this.repget_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.repget_date.ShowCheckBox = true;
            this.repget_date.Location = new System.Drawing.Point(502, 74);
            this.repget_date.Name = "repget_date";
            this.repget_date.Size = new System.Drawing.Size(140, 21);
            this.repget_date.TabIndex = 10;
            // 
            // labelX21
            // 
            this.labelX21.BackColor = System.Drawing.Color.Transparent;
            this.labelX21.Location = new System.Drawing.Point(653, 74);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(62, 21);
            this.labelX21.Text = "接待时间:";
            // 
            // reception_date
            // 
            this.reception_date.CustomFormat = "yyyy-MM-dd HH:mm";
            this.reception_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.reception_date.ShowCheckBox = true;
            this.reception_date.Location = new System.Drawing.Point(717, 74);
            this.reception_date.Name = "reception_date";
            this.reception_date.Size = new System.Drawing.Size(140, 21);
            this.reception_date.TabIndex = 11;
            // 
            // labelX22
            // 
            this.labelX22.BackColor = System.Drawing.Color.Transparent;
            this.labelX22.Location = new System.Drawing.Point(8, 106);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(62, 21);
            this.labelX22.Text = "维修人员:";
            // 
            // Repare_man
            // 
            this.Repare_man.DisplayMember = "Text";
            this.Repare_man.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Repare_man.FormattingEnabled = true;
            this.Repare_man.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Repare_man.Location = new System.Drawing.Point(72, 106);
            this.Repare_man.Name = "Repare_man";
            this.Repare_man.Size = new System.Drawing.Size(140, 22);
            this.Repare_man.TabIndex = 12;
            // 
            // labelX23
            // 
            this.labelX23.BackColor = System.Drawing.Color.Transparent;
            this.labelX23.Location = new System.Drawing.Point(223, 106);
            this.labelX23.Name = "labelX23";
            this.labelX23.Size = new System.Drawing.Size(62, 21);
            this.labelX23.Text = "维保单位:";
            // 
            // Repare_depart
            // 
            this.Repare_depart.Border.Class = "TextBoxBorder";
            this.Repare_depart.MaxLength = 20;
            this.Repare_depart.Location = new System.Drawing.Point(287, 106);
            this.Repare_depart.Name = "Repare_depart";
            this.Repare_depart.Size = new System.Drawing.Size(140, 21);
            this.Repare_depart.TabIndex = 13;
            // 
            // labelX24
            // 
            this.labelX24.BackColor = System.Drawing.Color.Transparent;
            this.labelX24.Location = new System.Drawing.Point(438, 106);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(62, 21);
            this.labelX24.Text = "二次维修:";
            // 
            // Repare_issecond
            // 
            this.Repare_issecond.DisplayMember = "Text";
            this.Repare_issecond.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.Repare_issecond.FormattingEnabled = true;
            this.Repare_issecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Repare_issecond.Location = new System.Drawing.Point(502, 106);
            this.Repare_issecond.Name = "Repare_issecond";
            this.Repare_issecond.Size = new System.Drawing.Size(140, 22);
            this.Repare_issecond.TabIndex = 14;
            // 
            // labelX25
            // 
            this.labelX25.BackColor = System.Drawing.Color.Transparent;
            this.labelX25.Location = new System.Drawing.Point(653, 106);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(62, 21);
            this.labelX25.Text = "完成时间:";
            // 
            // ok_date
            // 
            this.ok_date.CustomFormat = "yyyy-MM-dd HH:mm";
            this.ok_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ok_date.ShowCheckBox = true;
            this.ok_date.Location = new System.Drawing.Point(717, 106);
            this.ok_date.Name = "ok_date";
            this.ok_date.Size = new System.Drawing.Size(140, 21);
            this.ok_date.TabIndex = 15;
            // 
            // labelX26
            // 
            this.labelX26.BackColor = System.Drawing.Color.Transparent;
            this.labelX26.Location = new System.Drawing.Point(8, 138);
            this.labelX26.Name = "labelX26";
            this.labelX26.Size = new System.Drawing.Size(62, 21);
            this.labelX26.Text = "物料费用:";
            // 
            // thing_fee
            // 
            this.thing_fee.Border.Class = "TextBoxBorder";
            this.thing_fee.MaxLength = 20;
            this.thing_fee.Location = new System.Drawing.Point(72, 138);
            this.thing_fee.Name = "thing_fee";
            this.thing_fee.Size = new System.Drawing.Size(140, 21);
            this.thing_fee.TabIndex = 16;
            // 
            // labelX27
            // 
            this.labelX27.BackColor = System.Drawing.Color.Transparent;
            this.labelX27.Location = new System.Drawing.Point(223, 138);
            this.labelX27.Name = "labelX27";
            this.labelX27.Size = new System.Drawing.Size(62, 21);
            this.labelX27.Text = "服务费用:";
            // 
            // service_fee
            // 
            this.service_fee.Border.Class = "TextBoxBorder";
            this.service_fee.MaxLength = 20;
            this.service_fee.Location = new System.Drawing.Point(287, 138);
            this.service_fee.Name = "service_fee";
            this.service_fee.Size = new System.Drawing.Size(140, 21);
            this.service_fee.TabIndex = 17;
            // 
            // labelX28
            // 
            this.labelX28.BackColor = System.Drawing.Color.Transparent;
            this.labelX28.Location = new System.Drawing.Point(438, 138);
            this.labelX28.Name = "labelX28";
            this.labelX28.Size = new System.Drawing.Size(62, 21);
            this.labelX28.Text = "满意度:";
            // 
            // kh_myd
            // 
            this.kh_myd.DisplayMember = "Text";
            this.kh_myd.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.kh_myd.FormattingEnabled = true;
            this.kh_myd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.kh_myd.Location = new System.Drawing.Point(502, 138);
            this.kh_myd.Name = "kh_myd";
            this.kh_myd.Size = new System.Drawing.Size(140, 22);
            this.kh_myd.TabIndex = 18;
            // 
            // labelX29
            // 
            this.labelX29.BackColor = System.Drawing.Color.Transparent;
            this.labelX29.Location = new System.Drawing.Point(653, 138);
            this.labelX29.Name = "labelX29";
            this.labelX29.Size = new System.Drawing.Size(62, 21);
            this.labelX29.Text = "回访人员:";
            // 
            // Repare_backman
            // 
            this.Repare_backman.Border.Class = "TextBoxBorder";
            this.Repare_backman.MaxLength = 20;
            this.Repare_backman.Location = new System.Drawing.Point(717, 138);
            this.Repare_backman.Name = "Repare_backman";
            this.Repare_backman.Size = new System.Drawing.Size(140, 21);
            this.Repare_backman.TabIndex = 19;
            // 
            // labelX30
            // 
            this.labelX30.BackColor = System.Drawing.Color.Transparent;
            this.labelX30.Location = new System.Drawing.Point(8, 170);
            this.labelX30.Name = "labelX30";
            this.labelX30.Size = new System.Drawing.Size(62, 21);
            this.labelX30.Text = "回访时间:";
            // 
            // Repare_backdate
            // 
            this.Repare_backdate.CustomFormat = "yyyy-MM-dd HH:mm";
            this.Repare_backdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Repare_backdate.ShowCheckBox = true;
            this.Repare_backdate.Location = new System.Drawing.Point(72, 170);
            this.Repare_backdate.Name = "Repare_backdate";
            this.Repare_backdate.Size = new System.Drawing.Size(140, 21);
            this.Repare_backdate.TabIndex = 20;
            // 
            // labelX31
            // 
            this.labelX31.BackColor = System.Drawing.Color.Transparent;
            this.labelX31.Location = new System.Drawing.Point(8, 202);
            this.labelX31.Name = "labelX31";
            this.labelX31.Size = new System.Drawing.Size(62, 21);
            this.labelX31.Text = "维修内容:";
            // 
            // Repare_Note
            // 
            this.Repare_Note.Border.Class = "TextBoxBorder";
            this.Repare_Note.MaxLength = 50;
            this.Repare_Note.Location = new System.Drawing.Point(72, 202);
            this.Repare_Note.Name = "Repare_Note";
            this.Repare_Note.Size = new System.Drawing.Size(780, 21);
            this.Repare_Note.TabIndex = 21;
            // 
            // labelX32
            // 
            this.labelX32.BackColor = System.Drawing.Color.Transparent;
            this.labelX32.Location = new System.Drawing.Point(8, 234);
            this.labelX32.Name = "labelX32";
            this.labelX32.Size = new System.Drawing.Size(62, 21);
            this.labelX32.Text = "完成情况:";
            // 
            // Repare_doinfo
            // 
            this.Repare_doinfo.Border.Class = "TextBoxBorder";
            this.Repare_doinfo.MaxLength = 100;
            this.Repare_doinfo.Location = new System.Drawing.Point(72, 234);
            this.Repare_doinfo.Name = "Repare_doinfo";
            this.Repare_doinfo.Size = new System.Drawing.Size(780, 21);
            this.Repare_doinfo.TabIndex = 22;
            // 
            // labelX33
            // 
            this.labelX33.BackColor = System.Drawing.Color.Transparent;
            this.labelX33.Location = new System.Drawing.Point(8, 266);
            this.labelX33.Name = "labelX33";
            this.labelX33.Size = new System.Drawing.Size(62, 21);
            this.labelX33.Text = "客户意见:";
            // 
            // kh_yijian
            // 
            this.kh_yijian.Border.Class = "TextBoxBorder";
            this.kh_yijian.MaxLength = 100;
            this.kh_yijian.Location = new System.Drawing.Point(72, 266);
            this.kh_yijian.Name = "kh_yijian";
            this.kh_yijian.Size = new System.Drawing.Size(780, 21);
            this.kh_yijian.TabIndex = 23;
            // 
            // labelX34
            // 
            this.labelX34.BackColor = System.Drawing.Color.Transparent;
            this.labelX34.Location = new System.Drawing.Point(8, 298);
            this.labelX34.Name = "labelX34";
            this.labelX34.Size = new System.Drawing.Size(62, 21);
            this.labelX34.Text = "回访情况:";
            // 
            // Repare_back
            // 
            this.Repare_back.Border.Class = "TextBoxBorder";
            this.Repare_back.MaxLength = 50;
            this.Repare_back.Location = new System.Drawing.Point(72, 298);
            this.Repare_back.Name = "Repare_back";
            this.Repare_back.Size = new System.Drawing.Size(780, 21);
            this.Repare_back.TabIndex = 24;
            // 
            // labelX35
            // 
            this.labelX35.BackColor = System.Drawing.Color.Transparent;
            this.labelX35.Location = new System.Drawing.Point(8, 330);
            this.labelX35.Name = "labelX35";
            this.labelX35.Size = new System.Drawing.Size(62, 21);
            this.labelX35.Text = "维修备注:";
            // 
            // Repare_bz
            // 
            this.Repare_bz.Border.Class = "TextBoxBorder";
            this.Repare_bz.MaxLength = 100;
            this.Repare_bz.Location = new System.Drawing.Point(72, 330);
            this.Repare_bz.Name = "Repare_bz";
            this.Repare_bz.Size = new System.Drawing.Size(780, 21);
            this.Repare_bz.TabIndex = 25;
            // 
            // BN_Save
            // 
            this.BN_Save.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Save.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_Save.Location = new System.Drawing.Point(700, 435);
            this.BN_Save.Name = "BN_Save";
            this.BN_Save.Size = new System.Drawing.Size(75, 23);
            this.BN_Save.TabIndex = 1;
            this.BN_Save.Text = "保存";
            this.BN_Save.Click += new System.EventHandler(this.BN_Save_Click);
            // 
            // BN_Return
            // 
            this.BN_Return.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Return.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Return.Location = new System.Drawing.Point(785, 435);
            this.BN_Return.Name = "BN_Return";
            this.BN_Return.Size = new System.Drawing.Size(75, 23);
            this.BN_Return.TabIndex = 2;
            this.BN_Return.Text = "返回";
            this.BN_Return.Click += new System.EventHandler(this.BN_Return_Click);
            // 
            // frmRepair
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 535);
            this.Controls.Add(this.customTabControl1);
            this.Controls.Add(this.bar3);
            this.Name = "frmRepair";
            this.Text = "维修管理";
            this.Load += new System.EventHandler(this.frmRepair_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Find;
        private DevComponents.DotNetBar.ButtonItem BN_ClearFind;
        public DevComponents.DotNetBar.ButtonItem BN_Add;
        public DevComponents.DotNetBar.ButtonItem BN_Modify;
        public DevComponents.DotNetBar.ButtonItem BN_Delete;
        private DevComponents.DotNetBar.ButtonItem BN_clmx;
        private DevComponents.DotNetBar.ButtonItem BN_Export;
        private DevComponents.DotNetBar.ButtonItem BN_Close;
        public System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.ComboBoxEx f_city;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.Controls.ComboBoxEx f_status;
        private DevComponents.DotNetBar.LabelX labelX3;
        public DevComponents.DotNetBar.Controls.TextBoxX f_userid;
        private DevComponents.DotNetBar.LabelX labelX4;
        public System.Windows.Forms.DateTimePicker f_time_start;
        public System.Windows.Forms.DateTimePicker f_time_end;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX Lab_total;
        public XPTable.Models.Table table1;
        private DevComponents.DotNetBar.LabelX Lab_edit;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX10;
        public DevComponents.DotNetBar.Controls.ComboBoxEx city_name;
        private DevComponents.DotNetBar.LabelX labelX11;
        public DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.ButtonX BN_seluser;
        private DevComponents.DotNetBar.LabelX labelX12;
        public DevComponents.DotNetBar.Controls.TextBoxX Repare_no;
        private DevComponents.DotNetBar.LabelX labelX13;
        public DevComponents.DotNetBar.Controls.ComboBoxEx Repare_status;
        private DevComponents.DotNetBar.LabelX labelX14;
        public DevComponents.DotNetBar.Controls.TextBoxX Repare_lxr;
        private DevComponents.DotNetBar.LabelX labelX15;
        public DevComponents.DotNetBar.Controls.TextBoxX Repare_lxtel;
        private DevComponents.DotNetBar.LabelX labelX16;
        public DevComponents.DotNetBar.Controls.ComboBoxEx Repare_lb;
        private DevComponents.DotNetBar.LabelX labelX17;
        public DevComponents.DotNetBar.Controls.ComboBoxEx kh_lb;
        private DevComponents.DotNetBar.LabelX labelX18;
        public System.Windows.Forms.DateTimePicker report_date;
        private DevComponents.DotNetBar.LabelX labelX19;
        public System.Windows.Forms.DateTimePicker order_date;
        private DevComponents.DotNetBar.LabelX labelX20;
        public System.Windows.Forms.DateTimePicker repget_date;
        private DevComponents.DotNetBar.LabelX labelX21;
        public System.Windows.Forms.DateTimePicker reception_date;
        private DevComponents.DotNetBar.LabelX labelX22;
        public DevComponents.DotNetBar.Controls.ComboBoxEx Repare_man;
        private DevComponents.DotNetBar.LabelX labelX23;
        public DevComponents.DotNetBar.Controls.TextBoxX Repare_depart;
        private DevComponents.DotNetBar.LabelX labelX24;
        public DevComponents.DotNetBar.Controls.ComboBoxEx Repare_issecond;
        private DevComponents.DotNetBar.LabelX labelX25;
        public System.Windows.Forms.DateTimePicker ok_date;
        private DevComponents.DotNetBar.LabelX labelX26;
        public DevComponents.DotNetBar.Controls.TextBoxX thing_fee;
        private DevComponents.DotNetBar.LabelX labelX27;
        public DevComponents.DotNetBar.Controls.TextBoxX service_fee;
        private DevComponents.DotNetBar.LabelX labelX28;
        public DevComponents.DotNetBar.Controls.ComboBoxEx kh_myd;
        private DevComponents.DotNetBar.LabelX labelX29;
        public DevComponents.DotNetBar.Controls.TextBoxX Repare_backman;
        private DevComponents.DotNetBar.LabelX labelX30;
        public System.Windows.Forms.DateTimePicker Repare_backdate;
        private DevComponents.DotNetBar.LabelX labelX31;
        public DevComponents.DotNetBar.Controls.TextBoxX Repare_Note;
        private DevComponents.DotNetBar.LabelX labelX32;
        public DevComponents.DotNetBar.Controls.TextBoxX Repare_doinfo;
        private DevComponents.DotNetBar.LabelX labelX33;
        public DevComponents.DotNetBar.Controls.TextBoxX kh_yijian;
        private DevComponents.DotNetBar.LabelX labelX34;
        public DevComponents.DotNetBar.Controls.TextBoxX Repare_back;
        private DevComponents.DotNetBar.LabelX labelX35;
        public DevComponents.DotNetBar.Controls.TextBoxX Repare_bz;
        public DevComponents.DotNetBar.ButtonX BN_Save;
        private DevComponents.DotNetBar.ButtonX BN_Return;
    }
}
