namespace BrasaTro
{
    partial class frmysgl
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_select = new DevComponents.DotNetBar.ButtonItem();
            this.BN_unselect = new DevComponents.DotNetBar.ButtonItem();
            this.BN_add = new DevComponents.DotNetBar.ButtonItem();
            this.BN_batchadd = new DevComponents.DotNetBar.ButtonItem();
            this.BN_xg = new DevComponents.DotNetBar.ButtonItem();
            this.BN_batchxg = new DevComponents.DotNetBar.ButtonItem();
            this.BN_batchformat = new DevComponents.DotNetBar.ButtonItem();
            this.BN_delete = new DevComponents.DotNetBar.ButtonItem();
            this.BN_sh = new DevComponents.DotNetBar.ButtonItem();
            this.BN_shback = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ins = new DevComponents.DotNetBar.ButtonItem();
            this.BN_view = new DevComponents.DotNetBar.ButtonItem();
            this.BN_help = new DevComponents.DotNetBar.ButtonItem();
            this.BN_close = new DevComponents.DotNetBar.ButtonItem();
            this.BN_batchadd_zqx = new DevComponents.DotNetBar.ButtonItem();
            this.BN_batchadd_lsx = new DevComponents.DotNetBar.ButtonItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.Lab_content1_desp = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            this.collapsibleSplitter1 = new CollapsibleSplitter();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.t_feetime_start = new System.Windows.Forms.DateTimePicker();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.t_feetime_end = new System.Windows.Forms.DateTimePicker();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.t_create_time = new System.Windows.Forms.DateTimePicker();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.select_sh_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.tree_room = new System.Windows.Forms.TreeView();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmi_add = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_batchadd = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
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
            this.BN_find,
            this.BN_select,
            this.BN_unselect,
            this.BN_add,
            this.BN_batchadd,
            this.BN_xg,
            this.BN_batchxg,
            this.BN_batchformat,
            this.BN_delete,
            this.BN_sh,
            this.BN_shback,
            this.BN_ins,
            this.BN_view,
            this.BN_help,
            this.BN_close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(1000, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 48;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_find
            // 
            this.BN_find.BeginGroup = true;
            this.BN_find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_find.ImagePaddingHorizontal = 8;
            this.BN_find.Name = "BN_find";
            this.BN_find.Text = "查询";
            this.BN_find.Click += new System.EventHandler(this.BN_find_Click);
            // 
            // BN_select
            // 
            this.BN_select.BeginGroup = true;
            this.BN_select.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_select.Enabled = false;
            this.BN_select.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_select.ImagePaddingHorizontal = 8;
            this.BN_select.Name = "BN_select";
            this.BN_select.Text = "全选";
            this.BN_select.Click += new System.EventHandler(this.BN_select_Click);
            // 
            // BN_unselect
            // 
            this.BN_unselect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_unselect.Enabled = false;
            this.BN_unselect.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_unselect.ImagePaddingHorizontal = 8;
            this.BN_unselect.Name = "BN_unselect";
            this.BN_unselect.Text = "反选";
            this.BN_unselect.Click += new System.EventHandler(this.BN_unselect_Click);
            // 
            // BN_add
            // 
            this.BN_add.BeginGroup = true;
            this.BN_add.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_add.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.BN_add.ImagePaddingHorizontal = 8;
            this.BN_add.Name = "BN_add";
            this.BN_add.Text = "添加";
            this.BN_add.Click += new System.EventHandler(this.BN_add_Click);
            // 
            // BN_batchadd
            // 
            this.BN_batchadd.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_batchadd.Image = global::BrasaTro.Properties.Resources.batch_add;
            this.BN_batchadd.ImagePaddingHorizontal = 8;
            this.BN_batchadd.Name = "BN_batchadd";
            this.BN_batchadd.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_batchadd_zqx,
            this.BN_batchadd_lsx});
            this.BN_batchadd.Text = "批量生成";
            this.BN_batchadd.Click += new System.EventHandler(this.BN_batchadd_Click);
            // 
            // BN_xg
            // 
            this.BN_xg.BeginGroup = true;
            this.BN_xg.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_xg.Enabled = false;
            this.BN_xg.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.BN_xg.ImagePaddingHorizontal = 8;
            this.BN_xg.Name = "BN_xg";
            this.BN_xg.Text = "修改";
            this.BN_xg.Click += new System.EventHandler(this.BN_xg_Click);
            // 
            // BN_batchxg
            // 
            this.BN_batchxg.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_batchxg.Enabled = false;
            this.BN_batchxg.Image = global::BrasaTro.Properties.Resources.batch_modify;
            this.BN_batchxg.ImagePaddingHorizontal = 8;
            this.BN_batchxg.Name = "BN_batchxg";
            this.BN_batchxg.Text = "批量修改";
            this.BN_batchxg.Click += new System.EventHandler(this.BN_batchxg_Click);
            // 
            // BN_batchformat
            // 
            this.BN_batchformat.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_batchformat.Enabled = false;
            this.BN_batchformat.Image = global::BrasaTro.Properties.Resources.Money_Calculator_32x32;
            this.BN_batchformat.ImagePaddingHorizontal = 8;
            this.BN_batchformat.Name = "BN_batchformat";
            this.BN_batchformat.Text = "金额格式化";
            this.BN_batchformat.Click += new System.EventHandler(this.BN_batchformat_Click);
            // 
            // BN_delete
            // 
            this.BN_delete.BeginGroup = true;
            this.BN_delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_delete.Enabled = false;
            this.BN_delete.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.BN_delete.ImagePaddingHorizontal = 8;
            this.BN_delete.Name = "BN_delete";
            this.BN_delete.Text = "删除";
            this.BN_delete.Click += new System.EventHandler(this.BN_delete_Click);
            // 
            // BN_sh
            // 
            this.BN_sh.BeginGroup = true;
            this.BN_sh.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_sh.Enabled = false;
            this.BN_sh.Image = global::BrasaTro.Properties.Resources.verify_ok;
            this.BN_sh.ImagePaddingHorizontal = 8;
            this.BN_sh.Name = "BN_sh";
            this.BN_sh.Text = "审核";
            this.BN_sh.Click += new System.EventHandler(this.BN_sh_Click);
            // 
            // BN_shback
            // 
            this.BN_shback.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_shback.Enabled = false;
            this.BN_shback.Image = global::BrasaTro.Properties.Resources.verify_cancel;
            this.BN_shback.ImagePaddingHorizontal = 8;
            this.BN_shback.Name = "BN_shback";
            this.BN_shback.Text = "取消审核";
            this.BN_shback.Click += new System.EventHandler(this.BN_shback_Click);
            // 
            // BN_ins
            // 
            this.BN_ins.BeginGroup = true;
            this.BN_ins.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_ins.Image = global::BrasaTro.Properties.Resources.application_up_24x24;
            this.BN_ins.ImagePaddingHorizontal = 8;
            this.BN_ins.Name = "BN_ins";
            this.BN_ins.Text = "导入";
            this.BN_ins.Click += new System.EventHandler(this.BN_ins_Click);
            // 
            // BN_view
            // 
            this.BN_view.BeginGroup = true;
            this.BN_view.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_view.Image = global::BrasaTro.Properties.Resources.sys_useradvance;
            this.BN_view.ImagePaddingHorizontal = 8;
            this.BN_view.Name = "BN_view";
            this.BN_view.Text = "显示";
            this.BN_view.Click += new System.EventHandler(this.BN_view_Click);
            // 
            // BN_help
            // 
            this.BN_help.BeginGroup = true;
            this.BN_help.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_help.Image = global::BrasaTro.Properties.Resources.win_help;
            this.BN_help.ImagePaddingHorizontal = 8;
            this.BN_help.Name = "BN_help";
            this.BN_help.Text = "帮助";
            this.BN_help.Click += new System.EventHandler(this.BN_help_Click);
            // 
            // BN_close
            // 
            this.BN_close.BeginGroup = true;
            this.BN_close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_close.ImagePaddingHorizontal = 8;
            this.BN_close.Name = "BN_close";
            this.BN_close.Text = "关闭";
            this.BN_close.Click += new System.EventHandler(this.BN_close_Click);
            // 
            // BN_batchadd_zqx
            // 
            this.BN_batchadd_zqx.ImagePaddingHorizontal = 8;
            this.BN_batchadd_zqx.Name = "BN_batchadd_zqx";
            this.BN_batchadd_zqx.Text = "周期性费用";
            this.BN_batchadd_zqx.Click += new System.EventHandler(this.BN_batchadd_zqx_Click);
            // 
            // BN_batchadd_lsx
            // 
            this.BN_batchadd_lsx.ImagePaddingHorizontal = 8;
            this.BN_batchadd_lsx.Name = "BN_batchadd_lsx";
            this.BN_batchadd_lsx.Text = "临时性费用";
            this.BN_batchadd_lsx.Click += new System.EventHandler(this.BN_batchadd_lsx_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.collapsibleSplitter1);
            this.panel1.Controls.Add(this.groupPanel1);
            this.panel1.Location = new System.Drawing.Point(2, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(996, 570);
            this.panel1.TabIndex = 66;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.customTabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(223, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(773, 570);
            this.panel2.TabIndex = 48;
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
            this.customTabControl1.ItemSize = new System.Drawing.Size(120, 20);
            this.customTabControl1.Location = new System.Drawing.Point(0, 0);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(770, 567);
            this.customTabControl1.TabIndex = 65;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.Lab_content1_desp);
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(762, 538);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "应收记录";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // Lab_content1_desp
            // 
            this.Lab_content1_desp.BackColor = System.Drawing.Color.Transparent;
            this.Lab_content1_desp.ForeColor = System.Drawing.Color.Blue;
            this.Lab_content1_desp.Location = new System.Drawing.Point(7, 5);
            this.Lab_content1_desp.Name = "Lab_content1_desp";
            this.Lab_content1_desp.Size = new System.Drawing.Size(400, 18);
            this.Lab_content1_desp.TabIndex = 49;
            this.Lab_content1_desp.Text = "双击一行修改应收记录,勾选后可批量修改、删除、审核";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.table1.Location = new System.Drawing.Point(5, 26);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(751, 506);
            this.table1.TabIndex = 48;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.table1_CellCheckChanged);
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.groupPanel1;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(215, 0);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 570);
            this.collapsibleSplitter1.TabIndex = 47;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = VisualStyles.DoubleDots;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.tabControl1);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.treeView2);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(215, 570);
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
            this.groupPanel1.TabIndex = 46;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Location = new System.Drawing.Point(5, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(203, 410);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2010Backstage;
            this.tabControl1.TabIndex = 112;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.labelX1);
            this.tabControlPanel1.Controls.Add(this.user_id);
            this.tabControlPanel1.Controls.Add(this.labelX18);
            this.tabControlPanel1.Controls.Add(this.t_feetime_start);
            this.tabControlPanel1.Controls.Add(this.labelX17);
            this.tabControlPanel1.Controls.Add(this.t_feetime_end);
            this.tabControlPanel1.Controls.Add(this.labelX4);
            this.tabControlPanel1.Controls.Add(this.t_create_time);
            this.tabControlPanel1.Controls.Add(this.labelX3);
            this.tabControlPanel1.Controls.Add(this.select_sh_status);
            this.tabControlPanel1.Controls.Add(this.labelX2);
            this.tabControlPanel1.Controls.Add(this.treeView1);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(203, 385);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(234)))), ((int)(((byte)(238)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(112)))), ((int)(((byte)(116)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(5, 7);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(54, 20);
            this.labelX1.TabIndex = 100;
            this.labelX1.Text = "房间编号";
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(63, 6);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(133, 21);
            this.user_id.TabIndex = 101;
            this.user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_KeyDown);
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(5, 33);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(54, 20);
            this.labelX18.TabIndex = 102;
            this.labelX18.Text = "计费起始";
            // 
            // t_feetime_start
            // 
            this.t_feetime_start.Checked = false;
            this.t_feetime_start.CustomFormat = "yyyy-MM-dd";
            this.t_feetime_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_feetime_start.Location = new System.Drawing.Point(63, 32);
            this.t_feetime_start.Name = "t_feetime_start";
            this.t_feetime_start.ShowCheckBox = true;
            this.t_feetime_start.Size = new System.Drawing.Size(133, 21);
            this.t_feetime_start.TabIndex = 103;
            this.t_feetime_start.ValueChanged += new System.EventHandler(this.t_feetime_start_ValueChanged);
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(5, 59);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(54, 20);
            this.labelX17.TabIndex = 104;
            this.labelX17.Text = "计费截止";
            // 
            // t_feetime_end
            // 
            this.t_feetime_end.Checked = false;
            this.t_feetime_end.CustomFormat = "yyyy-MM-dd";
            this.t_feetime_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_feetime_end.Location = new System.Drawing.Point(63, 58);
            this.t_feetime_end.Name = "t_feetime_end";
            this.t_feetime_end.ShowCheckBox = true;
            this.t_feetime_end.Size = new System.Drawing.Size(133, 21);
            this.t_feetime_end.TabIndex = 105;
            this.t_feetime_end.ValueChanged += new System.EventHandler(this.t_feetime_end_ValueChanged);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(5, 85);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(54, 20);
            this.labelX4.TabIndex = 106;
            this.labelX4.Text = "录入日期";
            // 
            // t_create_time
            // 
            this.t_create_time.Checked = false;
            this.t_create_time.CustomFormat = "yyyy-MM-dd";
            this.t_create_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_create_time.Location = new System.Drawing.Point(63, 84);
            this.t_create_time.Name = "t_create_time";
            this.t_create_time.ShowCheckBox = true;
            this.t_create_time.Size = new System.Drawing.Size(133, 21);
            this.t_create_time.TabIndex = 107;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(5, 111);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(54, 20);
            this.labelX3.TabIndex = 108;
            this.labelX3.Text = "审核状态";
            // 
            // select_sh_status
            // 
            this.select_sh_status.DisplayMember = "Text";
            this.select_sh_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.select_sh_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.select_sh_status.FormattingEnabled = true;
            this.select_sh_status.Location = new System.Drawing.Point(63, 110);
            this.select_sh_status.Name = "select_sh_status";
            this.select_sh_status.Size = new System.Drawing.Size(133, 22);
            this.select_sh_status.TabIndex = 109;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(5, 138);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(120, 20);
            this.labelX2.TabIndex = 110;
            this.labelX2.Text = "小区楼宇";
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.CheckBoxes = true;
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(5, 160);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(191, 218);
            this.treeView1.TabIndex = 111;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "查询条件";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.labelX5);
            this.tabControlPanel2.Controls.Add(this.tree_room);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(203, 385);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(234)))), ((int)(((byte)(238)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(112)))), ((int)(((byte)(116)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.ForeColor = System.Drawing.Color.Blue;
            this.labelX5.Location = new System.Drawing.Point(4, 5);
            this.labelX5.Name = "labelX5";
            this.labelX5.SingleLineColor = System.Drawing.Color.Blue;
            this.labelX5.Size = new System.Drawing.Size(190, 16);
            this.labelX5.TabIndex = 52;
            this.labelX5.Text = "点击楼宇展开显示房间,右键添加";
            // 
            // tree_room
            // 
            this.tree_room.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tree_room.ContextMenuStrip = this.contextMenuStrip1;
            this.tree_room.HideSelection = false;
            this.tree_room.Location = new System.Drawing.Point(4, 26);
            this.tree_room.Name = "tree_room";
            this.tree_room.Size = new System.Drawing.Size(192, 352);
            this.tree_room.TabIndex = 0;
            this.tree_room.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_room_AfterSelect);
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "房间导航";
            // 
            // labelX7
            // 
            this.labelX7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(5, 418);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(54, 18);
            this.labelX7.TabIndex = 113;
            this.labelX7.Text = "收费项目";
            // 
            // treeView2
            // 
            this.treeView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView2.CheckBoxes = true;
            this.treeView2.HideSelection = false;
            this.treeView2.Location = new System.Drawing.Point(5, 440);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(203, 124);
            this.treeView2.TabIndex = 114;
            this.treeView2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterCheck);
            this.treeView2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterSelect);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmi_add,
            this.cmi_batchadd});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 48);
            // 
            // cmi_add
            // 
            this.cmi_add.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.cmi_add.Name = "cmi_add";
            this.cmi_add.Size = new System.Drawing.Size(152, 22);
            this.cmi_add.Text = "添加应收";
            this.cmi_add.Click += new System.EventHandler(this.cmi_add_Click);
            // 
            // cmi_batchadd
            // 
            this.cmi_batchadd.Image = global::BrasaTro.Properties.Resources.batch_add;
            this.cmi_batchadd.Name = "cmi_batchadd";
            this.cmi_batchadd.Size = new System.Drawing.Size(152, 22);
            this.cmi_batchadd.Text = "批量生成";
            this.cmi_batchadd.Click += new System.EventHandler(this.cmi_batchadd_Click);
            // 
            // frmysgl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bar3);
            this.Name = "frmysgl";
            this.Text = "应收管理";
            this.Load += new System.EventHandler(this.frmysgl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
