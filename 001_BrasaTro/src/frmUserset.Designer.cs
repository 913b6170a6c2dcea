namespace BrasaTro
{
    partial class frmUserset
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
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.tsb_Find = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Add = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Modify = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.BN_BatchAdd = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ChangeSet = new DevComponents.DotNetBar.ButtonItem();
            this.BN_selectall = new DevComponents.DotNetBar.ButtonItem();
            this.BN_unselectall = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_close = new DevComponents.DotNetBar.ButtonItem();
            this.panel_query = new System.Windows.Forms.Panel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.user_listid_start = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.user_listid_end = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.ps_setid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ep_table1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.table1 = new XPTable.Models.Table();
            this.collapsibleSplitter1 = new CollapsibleSplitter();
            this.panel_left = new System.Windows.Forms.Panel();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.BN_Find_ChangeHis = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help_ChangeHis = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Close_ChangeHis = new DevComponents.DotNetBar.ButtonItem();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.user_id_change = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.slogin = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.t_time_start = new System.Windows.Forms.DateTimePicker();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.t_time_end = new System.Windows.Forms.DateTimePicker();
            this.table6 = new XPTable.Models.Table();
            this.customTabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table6)).BeginInit();
            this.panel_query.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel_left.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabPage2);
            this.customTabControl1.Controls.Add(this.tabPage6);
            this.customTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customTabControl1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.customTabControl1.Location = new System.Drawing.Point(0, 0);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(1000, 600);
            this.customTabControl1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel1);
            this.tabPage2.Controls.Add(this.panel_query);
            this.tabPage2.Controls.Add(this.bar1);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(992, 574);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = " 表计列表";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
            this.bar1.AccessibleName = "DotNetBar Bar";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockLine = 1;
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsb_Find,
            this.tsb_Add,
            this.tsb_Modify,
            this.tsb_Delete,
            this.BN_BatchAdd,
            this.BN_ChangeSet,
            this.BN_selectall,
            this.BN_unselectall,
            this.BN_Help,
            this.tsb_close});
            this.bar1.Location = new System.Drawing.Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(992, 27);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 46;
            this.bar1.TabStop = false;
            this.bar1.Text = "工具栏";
            // 
            // tsb_Find
            // 
            this.tsb_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.tsb_Find.ImagePaddingHorizontal = 8;
            this.tsb_Find.Name = "tsb_Find";
            this.tsb_Find.Text = "查询";
            this.tsb_Find.Click += new System.EventHandler(this.tsb_Find_Click);
            // 
            // tsb_Add
            // 
            this.tsb_Add.BeginGroup = true;
            this.tsb_Add.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Add.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.tsb_Add.ImagePaddingHorizontal = 8;
            this.tsb_Add.Name = "tsb_Add";
            this.tsb_Add.Text = "添加";
            this.tsb_Add.Click += new System.EventHandler(this.tsb_Add_Click);
            // 
            // tsb_Modify
            // 
            this.tsb_Modify.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Modify.Enabled = false;
            this.tsb_Modify.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.tsb_Modify.ImagePaddingHorizontal = 8;
            this.tsb_Modify.Name = "tsb_Modify";
            this.tsb_Modify.Text = "修改";
            this.tsb_Modify.Click += new System.EventHandler(this.tsb_Modify_Click);
            // 
            // tsb_Delete
            // 
            this.tsb_Delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Delete.Enabled = false;
            this.tsb_Delete.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.tsb_Delete.ImagePaddingHorizontal = 8;
            this.tsb_Delete.Name = "tsb_Delete";
            this.tsb_Delete.Text = "删除";
            this.tsb_Delete.Click += new System.EventHandler(this.tsb_Delete_Click);
            // 
            // BN_BatchAdd
            // 
            this.BN_BatchAdd.BeginGroup = true;
            this.BN_BatchAdd.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_BatchAdd.Image = global::BrasaTro.Properties.Resources.batch_add;
            this.BN_BatchAdd.ImagePaddingHorizontal = 8;
            this.BN_BatchAdd.Name = "BN_BatchAdd";
            this.BN_BatchAdd.Text = "批量添加";
            this.BN_BatchAdd.Click += new System.EventHandler(this.BN_BatchAdd_Click);
            // 
            // BN_ChangeSet
            // 
            this.BN_ChangeSet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_ChangeSet.Enabled = false;
            this.BN_ChangeSet.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.BN_ChangeSet.ImagePaddingHorizontal = 8;
            this.BN_ChangeSet.Name = "BN_ChangeSet";
            this.BN_ChangeSet.Text = "换表";
            this.BN_ChangeSet.Click += new System.EventHandler(this.BN_ChangeSet_Click);
            // 
            // BN_selectall
            // 
            this.BN_selectall.BeginGroup = true;
            this.BN_selectall.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_selectall.ImagePaddingHorizontal = 8;
            this.BN_selectall.Name = "BN_selectall";
            this.BN_selectall.Text = "全选";
            this.BN_selectall.Click += new System.EventHandler(this.BN_selectall_Click);
            // 
            // BN_unselectall
            // 
            this.BN_unselectall.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_unselectall.ImagePaddingHorizontal = 8;
            this.BN_unselectall.Name = "BN_unselectall";
            this.BN_unselectall.Text = "全不选";
            this.BN_unselectall.Click += new System.EventHandler(this.BN_unselectall_Click);
            // 
            // BN_Help
            // 
            this.BN_Help.BeginGroup = true;
            this.BN_Help.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Help.Image = global::BrasaTro.Properties.Resources.win_help;
            this.BN_Help.ImagePaddingHorizontal = 8;
            this.BN_Help.Name = "BN_Help";
            this.BN_Help.Text = "帮助";
            this.BN_Help.Click += new System.EventHandler(this.BN_Help_Click);
            // 
            // tsb_close
            // 
            this.tsb_close.BeginGroup = true;
            this.tsb_close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.tsb_close.ImagePaddingHorizontal = 8;
            this.tsb_close.Name = "tsb_close";
            this.tsb_close.Text = "关闭";
            this.tsb_close.Click += new System.EventHandler(this.tsb_close_Click);
            // 
            // panel_query
            // 
            this.panel_query.Controls.Add(this.ps_setid);
            this.panel_query.Controls.Add(this.labelX3);
            this.panel_query.Controls.Add(this.user_listid_end);
            this.panel_query.Controls.Add(this.labelX2);
            this.panel_query.Controls.Add(this.user_listid_start);
            this.panel_query.Controls.Add(this.labelX1);
            this.panel_query.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_query.Name = "panel_query";
            this.panel_query.Size = new System.Drawing.Size(992, 30);
            this.panel_query.TabIndex = 47;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(8, 4);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(70, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "房间序号从:";
            // 
            // user_listid_start
            // 
            this.user_listid_start.Border.Class = "TextBoxBorder";
            this.user_listid_start.Location = new System.Drawing.Point(80, 5);
            this.user_listid_start.Name = "user_listid_start";
            this.user_listid_start.Size = new System.Drawing.Size(100, 21);
            this.user_listid_start.TabIndex = 1;
            this.user_listid_start.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_listid_start_KeyDown);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(186, 4);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(20, 23);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "至";
            // 
            // user_listid_end
            // 
            this.user_listid_end.Border.Class = "TextBoxBorder";
            this.user_listid_end.Location = new System.Drawing.Point(208, 5);
            this.user_listid_end.Name = "user_listid_end";
            this.user_listid_end.Size = new System.Drawing.Size(100, 21);
            this.user_listid_end.TabIndex = 3;
            this.user_listid_end.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_listid_end_KeyDown);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(330, 4);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(70, 23);
            this.labelX3.TabIndex = 4;
            this.labelX3.Text = "新表资产号:";
            // 
            // ps_setid
            // 
            this.ps_setid.Border.Class = "TextBoxBorder";
            this.ps_setid.Location = new System.Drawing.Point(400, 5);
            this.ps_setid.Name = "ps_setid";
            this.ps_setid.Size = new System.Drawing.Size(120, 21);
            this.ps_setid.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ep_table1);
            this.panel1.Controls.Add(this.collapsibleSplitter1);
            this.panel1.Controls.Add(this.panel_left);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 50;
            // 
            // panel_left
            // 
            this.panel_left.Controls.Add(this.expandablePanel1);
            this.panel_left.Controls.Add(this.splitter1);
            this.panel_left.Controls.Add(this.expandablePanel2);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.Name = "panel_left";
            this.panel_left.Size = new System.Drawing.Size(200, 500);
            this.panel_left.TabIndex = 174;
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel1.Controls.Add(this.treeView1);
            this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandablePanel1.ExpandButtonVisible = false;
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(200, 330);
            this.expandablePanel1.TabIndex = 0;
            this.expandablePanel1.TitleText = "选择小区楼宇";
            // 
            // treeView1
            // 
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.Name = "treeView1";
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(200, 4);
            this.splitter1.TabStop = false;
            // 
            // expandablePanel2
            // 
            this.expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel2.Controls.Add(this.treeView2);
            this.expandablePanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.expandablePanel2.ExpandButtonVisible = false;
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.Size = new System.Drawing.Size(200, 170);
            this.expandablePanel2.TabIndex = 2;
            this.expandablePanel2.TitleText = "表计类别";
            // 
            // treeView2
            // 
            this.treeView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView2.CheckBoxes = true;
            this.treeView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeView2.Name = "treeView2";
            this.treeView2.TabIndex = 3;
            this.treeView2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterCheck);
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.panel_left;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(200, 0);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 500);
            this.collapsibleSplitter1.TabIndex = 175;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = VisualStyles.DoubleDots;
            // 
            // ep_table1
            // 
            this.ep_table1.CanvasColor = System.Drawing.SystemColors.Control;
            this.ep_table1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ep_table1.Controls.Add(this.table1);
            this.ep_table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ep_table1.ExpandButtonVisible = false;
            this.ep_table1.Name = "ep_table1";
            this.ep_table1.TabIndex = 1;
            this.ep_table1.TitleText = "  房间表计";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.table1.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table1.Name = "table1";
            this.table1.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
            this.table1.TabIndex = 0;
            this.table1.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.table1_CellCheckChanged);
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            this.table1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.table1_KeyDown);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.table6);
            this.tabPage6.Controls.Add(this.groupPanel1);
            this.tabPage6.Controls.Add(this.bar2);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(992, 574);
            this.tabPage6.TabIndex = 1;
            this.tabPage6.Text = " 换表记录";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // bar2
            // 
            this.bar2.AccessibleDescription = "DotNetBar Bar (bar2)";
            this.bar2.AccessibleName = "DotNetBar Bar";
            this.bar2.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar2.DockLine = 1;
            this.bar2.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_Find_ChangeHis,
            this.BN_Help_ChangeHis,
            this.BN_Close_ChangeHis});
            this.bar2.Location = new System.Drawing.Point(0, 0);
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(992, 27);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar2.TabIndex = 0;
            this.bar2.TabStop = false;
            this.bar2.Text = "工具栏";
            // 
            // BN_Find_ChangeHis
            // 
            this.BN_Find_ChangeHis.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Find_ChangeHis.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find_ChangeHis.ImagePaddingHorizontal = 8;
            this.BN_Find_ChangeHis.Name = "BN_Find_ChangeHis";
            this.BN_Find_ChangeHis.Text = "查询";
            this.BN_Find_ChangeHis.Click += new System.EventHandler(this.BN_Find_ChangeHis_Click);
            // 
            // BN_Help_ChangeHis
            // 
            this.BN_Help_ChangeHis.BeginGroup = true;
            this.BN_Help_ChangeHis.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Help_ChangeHis.Image = global::BrasaTro.Properties.Resources.win_help;
            this.BN_Help_ChangeHis.ImagePaddingHorizontal = 8;
            this.BN_Help_ChangeHis.Name = "BN_Help_ChangeHis";
            this.BN_Help_ChangeHis.Text = "帮助";
            this.BN_Help_ChangeHis.Click += new System.EventHandler(this.BN_Help_ChangeHis_Click);
            // 
            // BN_Close_ChangeHis
            // 
            this.BN_Close_ChangeHis.BeginGroup = true;
            this.BN_Close_ChangeHis.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Close_ChangeHis.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Close_ChangeHis.ImagePaddingHorizontal = 8;
            this.BN_Close_ChangeHis.Name = "BN_Close_ChangeHis";
            this.BN_Close_ChangeHis.Text = "关闭";
            this.BN_Close_ChangeHis.Click += new System.EventHandler(this.BN_Close_ChangeHis_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.t_time_end);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.t_time_start);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.slogin);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.user_id_change);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(992, 40);
            this.groupPanel1.TabIndex = 1;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(8, 8);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 23);
            this.labelX4.TabIndex = 0;
            this.labelX4.Text = "房间编号:";
            // 
            // user_id_change
            // 
            this.user_id_change.Border.Class = "TextBoxBorder";
            this.user_id_change.Location = new System.Drawing.Point(70, 9);
            this.user_id_change.Name = "user_id_change";
            this.user_id_change.Size = new System.Drawing.Size(110, 21);
            this.user_id_change.TabIndex = 1;
            this.user_id_change.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_change_KeyDown);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(196, 8);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(60, 23);
            this.labelX5.TabIndex = 2;
            this.labelX5.Text = "操作人员:";
            // 
            // slogin
            // 
            this.slogin.Border.Class = "TextBoxBorder";
            this.slogin.Location = new System.Drawing.Point(258, 9);
            this.slogin.Name = "slogin";
            this.slogin.Size = new System.Drawing.Size(100, 21);
            this.slogin.TabIndex = 3;
            this.slogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.slogin_KeyDown);
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(374, 8);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(60, 23);
            this.labelX6.TabIndex = 4;
            this.labelX6.Text = "操作时间:";
            // 
            // t_time_start
            // 
            this.t_time_start.CustomFormat = "yyyy-MM-dd";
            this.t_time_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_time_start.Location = new System.Drawing.Point(436, 9);
            this.t_time_start.Name = "t_time_start";
            this.t_time_start.ShowCheckBox = true;
            this.t_time_start.Size = new System.Drawing.Size(120, 21);
            this.t_time_start.TabIndex = 5;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(560, 8);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(20, 23);
            this.labelX7.TabIndex = 6;
            this.labelX7.Text = "至";
            // 
            // t_time_end
            // 
            this.t_time_end.CustomFormat = "yyyy-MM-dd";
            this.t_time_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_time_end.Location = new System.Drawing.Point(582, 9);
            this.t_time_end.Name = "t_time_end";
            this.t_time_end.ShowCheckBox = true;
            this.t_time_end.Size = new System.Drawing.Size(120, 21);
            this.t_time_end.TabIndex = 7;
            // 
            // table6
            // 
            this.table6.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.table6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table6.GridLines = XPTable.Models.GridLines.Both;
            this.table6.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.table6.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table6.Name = "table6";
            this.table6.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
            this.table6.TabIndex = 2;
            this.table6.EndSort += new XPTable.Events.ColumnEventHandler(this.table6_EndSort);
            // 
            // frmUserset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.customTabControl1);
            this.Name = "frmUserset";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "表计设置";
            this.Load += new System.EventHandler(this.frmUserset_Load);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table6)).EndInit();
            this.panel_query.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel_left.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage6;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem tsb_Find;
        private DevComponents.DotNetBar.ButtonItem tsb_Add;
        private DevComponents.DotNetBar.ButtonItem tsb_Modify;
        private DevComponents.DotNetBar.ButtonItem tsb_Delete;
        private DevComponents.DotNetBar.ButtonItem BN_BatchAdd;
        private DevComponents.DotNetBar.ButtonItem BN_ChangeSet;
        private DevComponents.DotNetBar.ButtonItem BN_selectall;
        private DevComponents.DotNetBar.ButtonItem BN_unselectall;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem tsb_close;
        private System.Windows.Forms.Panel panel_query;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX user_listid_start;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX user_listid_end;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX ps_setid;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ExpandablePanel ep_table1;
        private XPTable.Models.Table table1;
        private CollapsibleSplitter collapsibleSplitter1;
        private System.Windows.Forms.Panel panel_left;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Splitter splitter1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
        private System.Windows.Forms.TreeView treeView2;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem BN_Find_ChangeHis;
        private DevComponents.DotNetBar.ButtonItem BN_Help_ChangeHis;
        private DevComponents.DotNetBar.ButtonItem BN_Close_ChangeHis;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX user_id_change;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX slogin;
        private DevComponents.DotNetBar.LabelX labelX6;
        private System.Windows.Forms.DateTimePicker t_time_start;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.DateTimePicker t_time_end;
        private XPTable.Models.Table table6;
    }
}
