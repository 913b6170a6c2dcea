using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Web;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using XPTable.Models;
using System.Management;
using System.Data.SqlClient;


namespace BrasaTro
{
    public partial class frmFeeWindow : DevComponents.DotNetBar.Office2007Form
    {

        #region << 成员变量 >>



        #endregion

        #region << 事件处理 >>


        #endregion

        #region 组件生成代码

        /// <summary>
        /// 设计器支持需要的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFeeWindow));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Close = new DevComponents.DotNetBar.ButtonItem();
            this.P_Main = new System.Windows.Forms.Panel();
            this.P_Find = new DevComponents.DotNetBar.PanelEx();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.BN_Find = new DevComponents.DotNetBar.ButtonX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            this.user_id_select = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.tree_room = new System.Windows.Forms.TreeView();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.BN_freshysmx = new DevComponents.DotNetBar.ButtonItem();
            this.BN_clear = new DevComponents.DotNetBar.ButtonItem();
            this.BN_select = new DevComponents.DotNetBar.ButtonItem();
            this.BN_unselect = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_FeeApply = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ysdk_pk = new DevComponents.DotNetBar.ButtonItem();
            this.BN_yajin_add = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz_feeyouhui = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz_kz = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz_pricetz = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz_feeznj = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz_feepart = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz_feenote = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz_modify = new DevComponents.DotNetBar.ButtonItem();
            this.BN_print = new DevComponents.DotNetBar.ButtonItem();
            this.BN_setup = new DevComponents.DotNetBar.ButtonItem();
            this.table2 = new XPTable.Models.Table();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmi_yajin_add = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmi_ystz_feeyouhui = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_ystz_kz = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_ystz_pricetz = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_ystz_feeznj = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_ystz_feepart = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_ystz_feenote = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_ystz_modify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmi_Find = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_select = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_selectfeeno = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_unselect = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_unselectfeeno = new System.Windows.Forms.ToolStripMenuItem();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lab_ysamount = new System.Windows.Forms.Label();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.endtime_select = new System.Windows.Forms.DateTimePicker();
            this.cbx_sfeeyc = new System.Windows.Forms.CheckBox();
            this.t_fee_shishou = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_thiszero = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_znj = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.t_fee_yingshoutotal = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_youhui = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_laster = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lab_lasterdesp = new DevComponents.DotNetBar.LabelX();
            this.t_fee_lastzero = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_receieved = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.t_payment = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.t_fee_yingshou = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.Lab_UserInfo = new DevComponents.DotNetBar.LabelX();
            this.sliderItem1 = new DevComponents.DotNetBar.SliderItem();
            this.collapsibleSplitter1 = new BrasaTro.CollapsibleSplitter();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.P_Main.SuspendLayout();
            this.P_Find.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.tabControlPanel2.SuspendLayout();
            this.groupPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupPanel3.SuspendLayout();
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
            this.tsb_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(1029, 27);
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
            this.BN_Help.Image = global::BrasaTro.Properties.Resources.win_help;
            this.BN_Help.ImagePaddingHorizontal = 8;
            this.BN_Help.Name = "BN_Help";
            this.BN_Help.Text = "帮助";
            this.BN_Help.Click += new System.EventHandler(this.BN_Help_Click);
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
            this.P_Main.Controls.Add(this.collapsibleSplitter1);
            this.P_Main.Controls.Add(this.groupPanel5);
            this.P_Main.Controls.Add(this.P_Find);
            this.P_Main.Location = new System.Drawing.Point(5, 30);
            this.P_Main.Name = "P_Main";
            this.P_Main.Size = new System.Drawing.Size(1023, 520);
            this.P_Main.TabIndex = 46;
            // 
            // P_Find
            // 
            this.P_Find.CanvasColor = System.Drawing.SystemColors.Control;
            this.P_Find.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.P_Find.Controls.Add(this.treeView1);
            this.P_Find.Controls.Add(this.labelX3);
            this.P_Find.Controls.Add(this.tabControl1);
            this.P_Find.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Find.Location = new System.Drawing.Point(0, 0);
            this.P_Find.Name = "P_Find";
            this.P_Find.Size = new System.Drawing.Size(207, 520);
            this.P_Find.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.P_Find.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.P_Find.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.P_Find.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.P_Find.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.P_Find.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.P_Find.Style.GradientAngle = 90;
            this.P_Find.TabIndex = 63;
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView1.CheckBoxes = true;
            this.treeView1.Location = new System.Drawing.Point(7, 271);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(193, 243);
            this.treeView1.TabIndex = 111;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // labelX3
            // 
            this.labelX3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX3.Location = new System.Drawing.Point(7, 249);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(54, 16);
            this.labelX3.TabIndex = 110;
            this.labelX3.Text = "收费项目";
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
            this.tabControl1.Location = new System.Drawing.Point(7, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(193, 238);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
            this.tabControl1.TabIndex = 111;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.BN_Find);
            this.tabControlPanel1.Controls.Add(this.labelX24);
            this.tabControlPanel1.Controls.Add(this.labelX1);
            this.tabControlPanel1.Controls.Add(this.table1);
            this.tabControlPanel1.Controls.Add(this.user_id_select);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(193, 213);
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // BN_Find
            // 
            this.BN_Find.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find.Location = new System.Drawing.Point(162, 10);
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Size = new System.Drawing.Size(25, 22);
            this.BN_Find.TabIndex = 93;
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
            // 
            // labelX24
            // 
            this.labelX24.BackColor = System.Drawing.Color.Transparent;
            this.labelX24.Location = new System.Drawing.Point(6, 11);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(48, 20);
            this.labelX24.TabIndex = 92;
            this.labelX24.Text = "关键字:";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX1.Location = new System.Drawing.Point(6, 43);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(54, 16);
            this.labelX1.TabIndex = 78;
            this.labelX1.Text = "选择客户";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.table1.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table1.Location = new System.Drawing.Point(5, 65);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(182, 142);
            this.table1.TabIndex = 6;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            // 
            // 
            // 
            this.user_id_select.Border.Class = "TextBoxBorder";
            this.user_id_select.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.user_id_select.Location = new System.Drawing.Point(60, 10);
            this.user_id_select.Name = "user_id_select";
            this.user_id_select.Size = new System.Drawing.Size(96, 22);
            this.user_id_select.TabIndex = 86;
            this.user_id_select.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.user_id_select.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_select_KeyDown);
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "房间查询";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.labelX7);
            this.tabControlPanel2.Controls.Add(this.tree_room);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(193, 213);
            // 
            // 
            // 
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.ForeColor = System.Drawing.Color.Blue;
            this.labelX7.Location = new System.Drawing.Point(4, 5);
            this.labelX7.Name = "labelX7";
            this.labelX7.SingleLineColor = System.Drawing.Color.Blue;
            this.labelX7.Size = new System.Drawing.Size(156, 16);
            this.labelX7.TabIndex = 52;
            this.labelX7.Text = "点击楼宇展开显示房间";
            // 
            // tree_room
            // 
            this.tree_room.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tree_room.Location = new System.Drawing.Point(4, 26);
            this.tree_room.Name = "tree_room";
            this.tree_room.Size = new System.Drawing.Size(185, 182);
            this.tree_room.TabIndex = 0;
            this.tree_room.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_room_AfterSelect);
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "房间导航";
            // 
            // groupPanel5
            // 
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.tabControl2);
            this.groupPanel5.Controls.Add(this.groupPanel3);
            this.groupPanel5.Controls.Add(this.Lab_UserInfo);
            this.groupPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel5.Location = new System.Drawing.Point(207, 0);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(816, 520);
            // 
            // 
            // 
            this.groupPanel5.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel5.TabIndex = 62;
            this.groupPanel5.DrawTitleBox = false;
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.tabControl2.CanReorderTabs = true;
            this.tabControl2.Controls.Add(this.tabControlPanel3);
            this.tabControl2.Location = new System.Drawing.Point(12, 197);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl2.SelectedTabIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(796, 316);
            this.tabControl2.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
            this.tabControl2.TabIndex = 135;
            this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl2.Tabs.Add(this.tabItem3);
            this.tabControl2.Text = "tabControl2";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.bar1);
            this.tabControlPanel3.Controls.Add(this.table2);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(796, 291);
            // 
            // 
            // 
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 2;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
            this.bar1.AccessibleName = "DotNetBar Bar";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockLine = 1;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_freshysmx,
            this.BN_clear,
            this.BN_select,
            this.BN_unselect,
            this.tsb_FeeApply,
            this.BN_ysdk_pk,
            this.BN_yajin_add,
            this.BN_ystz,
            this.BN_print,
            this.BN_setup});
            this.bar1.Location = new System.Drawing.Point(1, 1);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(794, 27);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 45;
            this.bar1.TabStop = false;
            this.bar1.Text = "工具栏";
            // 
            // BN_freshysmx
            // 
            this.BN_freshysmx.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_freshysmx.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_freshysmx.ImagePaddingHorizontal = 8;
            this.BN_freshysmx.Name = "BN_freshysmx";
            this.BN_freshysmx.Text = "刷新";
            this.BN_freshysmx.Click += new System.EventHandler(this.BN_freshysmx_Click);
            // 
            // BN_clear
            // 
            this.BN_clear.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_clear.Image = global::BrasaTro.Properties.Resources.trash_16;
            this.BN_clear.ImagePaddingHorizontal = 8;
            this.BN_clear.Name = "BN_clear";
            this.BN_clear.Text = "清空";
            this.BN_clear.Click += new System.EventHandler(this.BN_clear_Click);
            // 
            // BN_select
            // 
            this.BN_select.BeginGroup = true;
            this.BN_select.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_select.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_select.ImagePaddingHorizontal = 8;
            this.BN_select.Name = "BN_select";
            this.BN_select.Text = "全选";
            this.BN_select.Click += new System.EventHandler(this.BN_select_Click);
            // 
            // BN_unselect
            // 
            this.BN_unselect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_unselect.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_unselect.ImagePaddingHorizontal = 8;
            this.BN_unselect.Name = "BN_unselect";
            this.BN_unselect.Text = "反选";
            this.BN_unselect.Click += new System.EventHandler(this.BN_unselect_Click);
            // 
            // tsb_FeeApply
            // 
            this.tsb_FeeApply.BeginGroup = true;
            this.tsb_FeeApply.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_FeeApply.Enabled = false;
            this.tsb_FeeApply.GlobalName = "bForward";
            this.tsb_FeeApply.Image = global::BrasaTro.Properties.Resources.wgfee;
            this.tsb_FeeApply.ImagePaddingHorizontal = 8;
            this.tsb_FeeApply.Name = "tsb_FeeApply";
            this.tsb_FeeApply.Text = "费用收取";
            this.tsb_FeeApply.Click += new System.EventHandler(this.tsb_FeeApply_Click);
            // 
            // BN_ysdk_pk
            // 
            this.BN_ysdk_pk.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_ysdk_pk.Image = global::BrasaTro.Properties.Resources.wgfee;
            this.BN_ysdk_pk.ImagePaddingHorizontal = 8;
            this.BN_ysdk_pk.Name = "BN_ysdk_pk";
            this.BN_ysdk_pk.Text = "预收抵扣";
            this.BN_ysdk_pk.Click += new System.EventHandler(this.BN_ysdk_pk_Click);
            // 
            // BN_yajin_add
            // 
            this.BN_yajin_add.BeginGroup = true;
            this.BN_yajin_add.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_yajin_add.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.BN_yajin_add.ImagePaddingHorizontal = 8;
            this.BN_yajin_add.Name = "BN_yajin_add";
            this.BN_yajin_add.Text = "添加费用";
            this.BN_yajin_add.Click += new System.EventHandler(this.BN_yajin_add_Click);
            // 
            // BN_ystz
            // 
            this.BN_ystz.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_ystz.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.BN_ystz.ImagePaddingHorizontal = 8;
            this.BN_ystz.Name = "BN_ystz";
            this.BN_ystz.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_ystz_feeyouhui,
            this.BN_ystz_kz,
            this.BN_ystz_pricetz,
            this.BN_ystz_feeznj,
            this.BN_ystz_feepart,
            this.BN_ystz_feenote,
            this.BN_ystz_modify});
            this.BN_ystz.Text = "应收调整";
            // 
            // BN_ystz_feeyouhui
            // 
            this.BN_ystz_feeyouhui.ImagePaddingHorizontal = 8;
            this.BN_ystz_feeyouhui.Name = "BN_ystz_feeyouhui";
            this.BN_ystz_feeyouhui.Text = "优惠";
            this.BN_ystz_feeyouhui.Click += new System.EventHandler(this.BN_ystz_feeyouhui_Click);
            // 
            // BN_ystz_kz
            // 
            this.BN_ystz_kz.ImagePaddingHorizontal = 8;
            this.BN_ystz_kz.Name = "BN_ystz_kz";
            this.BN_ystz_kz.Text = "折扣";
            this.BN_ystz_kz.Click += new System.EventHandler(this.BN_ystz_kz_Click);
            // 
            // BN_ystz_pricetz
            // 
            this.BN_ystz_pricetz.ImagePaddingHorizontal = 8;
            this.BN_ystz_pricetz.Name = "BN_ystz_pricetz";
            this.BN_ystz_pricetz.Text = "调价";
            this.BN_ystz_pricetz.Click += new System.EventHandler(this.BN_ystz_pricetz_Click);
            // 
            // BN_ystz_feeznj
            // 
            this.BN_ystz_feeznj.ImagePaddingHorizontal = 8;
            this.BN_ystz_feeznj.Name = "BN_ystz_feeznj";
            this.BN_ystz_feeznj.Text = "滞纳金";
            this.BN_ystz_feeznj.Click += new System.EventHandler(this.BN_ystz_feeznj_Click);
            // 
            // BN_ystz_feepart
            // 
            this.BN_ystz_feepart.ImagePaddingHorizontal = 8;
            this.BN_ystz_feepart.Name = "BN_ystz_feepart";
            this.BN_ystz_feepart.Text = "分期收款";
            this.BN_ystz_feepart.Click += new System.EventHandler(this.BN_ystz_feepart_Click);
            // 
            // BN_ystz_feenote
            // 
            this.BN_ystz_feenote.ImagePaddingHorizontal = 8;
            this.BN_ystz_feenote.Name = "BN_ystz_feenote";
            this.BN_ystz_feenote.Text = "备注";
            this.BN_ystz_feenote.Click += new System.EventHandler(this.BN_ystz_feenote_Click);
            // 
            // BN_ystz_modify
            // 
            this.BN_ystz_modify.ImagePaddingHorizontal = 8;
            this.BN_ystz_modify.Name = "BN_ystz_modify";
            this.BN_ystz_modify.Text = "编辑";
            this.BN_ystz_modify.Click += new System.EventHandler(this.BN_ystz_modify_Click);
            // 
            // BN_print
            // 
            this.BN_print.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_print.Image = global::BrasaTro.Properties.Resources.rec_print2;
            this.BN_print.ImagePaddingHorizontal = 8;
            this.BN_print.Name = "BN_print";
            this.BN_print.Text = "打印";
            this.BN_print.Click += new System.EventHandler(this.BN_print_Click);
            // 
            // BN_setup
            // 
            this.BN_setup.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_setup.Image = global::BrasaTro.Properties.Resources.sys_useradvance;
            this.BN_setup.ImagePaddingHorizontal = 8;
            this.BN_setup.Name = "BN_setup";
            this.BN_setup.Text = "设置";
            this.BN_setup.Click += new System.EventHandler(this.BN_setup_Click);
            // 
            // table2
            // 
            this.table2.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.table2.ContextMenuStrip = this.contextMenuStrip1;
            this.table2.GridLines = XPTable.Models.GridLines.Both;
            this.table2.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.table2.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table2.Location = new System.Drawing.Point(5, 33);
            this.table2.Name = "table2";
            this.table2.Size = new System.Drawing.Size(786, 252);
            this.table2.TabIndex = 9;
            this.table2.Text = "table2";
            this.table2.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.table2_CellCheckChanged);
            this.table2.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table2_SelectionChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmi_yajin_add,
            this.toolStripMenuItem2,
            this.cmi_ystz_feeyouhui,
            this.cmi_ystz_kz,
            this.cmi_ystz_pricetz,
            this.cmi_ystz_feeznj,
            this.cmi_ystz_feepart,
            this.cmi_ystz_feenote,
            this.cmi_ystz_modify,
            this.toolStripMenuItem1,
            this.cmi_Find,
            this.cmi_select,
            this.cmi_selectfeeno,
            this.cmi_unselect,
            this.cmi_unselectfeeno});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 302);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cmi_yajin_add
            // 
            this.cmi_yajin_add.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.cmi_yajin_add.Name = "cmi_yajin_add";
            this.cmi_yajin_add.Size = new System.Drawing.Size(124, 22);
            this.cmi_yajin_add.Text = "添加费用";
            this.cmi_yajin_add.Click += new System.EventHandler(this.cmi_yajin_add_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(121, 6);
            // 
            // cmi_ystz_feeyouhui
            // 
            this.cmi_ystz_feeyouhui.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.cmi_ystz_feeyouhui.Name = "cmi_ystz_feeyouhui";
            this.cmi_ystz_feeyouhui.Size = new System.Drawing.Size(124, 22);
            this.cmi_ystz_feeyouhui.Text = "优惠";
            this.cmi_ystz_feeyouhui.Click += new System.EventHandler(this.cmi_ystz_feeyouhui_Click);
            // 
            // cmi_ystz_kz
            // 
            this.cmi_ystz_kz.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.cmi_ystz_kz.Name = "cmi_ystz_kz";
            this.cmi_ystz_kz.Size = new System.Drawing.Size(124, 22);
            this.cmi_ystz_kz.Text = "折扣";
            this.cmi_ystz_kz.Click += new System.EventHandler(this.cmi_ystz_kz_Click);
            // 
            // cmi_ystz_pricetz
            // 
            this.cmi_ystz_pricetz.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.cmi_ystz_pricetz.Name = "cmi_ystz_pricetz";
            this.cmi_ystz_pricetz.Size = new System.Drawing.Size(124, 22);
            this.cmi_ystz_pricetz.Text = "调价";
            this.cmi_ystz_pricetz.Click += new System.EventHandler(this.cmi_ystz_pricetz_Click);
            // 
            // cmi_ystz_feeznj
            // 
            this.cmi_ystz_feeznj.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.cmi_ystz_feeznj.Name = "cmi_ystz_feeznj";
            this.cmi_ystz_feeznj.Size = new System.Drawing.Size(124, 22);
            this.cmi_ystz_feeznj.Text = "滞纳金";
            this.cmi_ystz_feeznj.Click += new System.EventHandler(this.cmi_ystz_feeznj_Click);
            // 
            // cmi_ystz_feepart
            // 
            this.cmi_ystz_feepart.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.cmi_ystz_feepart.Name = "cmi_ystz_feepart";
            this.cmi_ystz_feepart.Size = new System.Drawing.Size(124, 22);
            this.cmi_ystz_feepart.Text = "分期收款";
            this.cmi_ystz_feepart.Click += new System.EventHandler(this.cmi_ystz_feepart_Click);
            // 
            // cmi_ystz_feenote
            // 
            this.cmi_ystz_feenote.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.cmi_ystz_feenote.Name = "cmi_ystz_feenote";
            this.cmi_ystz_feenote.Size = new System.Drawing.Size(124, 22);
            this.cmi_ystz_feenote.Text = "备注";
            this.cmi_ystz_feenote.Click += new System.EventHandler(this.cmi_ystz_feenote_Click);
            // 
            // cmi_ystz_modify
            // 
            this.cmi_ystz_modify.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.cmi_ystz_modify.Name = "cmi_ystz_modify";
            this.cmi_ystz_modify.Size = new System.Drawing.Size(124, 22);
            this.cmi_ystz_modify.Text = "编辑";
            this.cmi_ystz_modify.Click += new System.EventHandler(this.cmi_ystz_modify_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(121, 6);
            // 
            // cmi_Find
            // 
            this.cmi_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.cmi_Find.Name = "cmi_Find";
            this.cmi_Find.Size = new System.Drawing.Size(124, 22);
            this.cmi_Find.Text = "刷新所有";
            this.cmi_Find.Click += new System.EventHandler(this.cmi_Find_Click);
            // 
            // cmi_select
            // 
            this.cmi_select.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.cmi_select.Name = "cmi_select";
            this.cmi_select.Size = new System.Drawing.Size(124, 22);
            this.cmi_select.Text = "全选所有";
            this.cmi_select.Click += new System.EventHandler(this.cmi_select_Click);
            // 
            // cmi_selectfeeno
            // 
            this.cmi_selectfeeno.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.cmi_selectfeeno.Name = "cmi_selectfeeno";
            this.cmi_selectfeeno.Size = new System.Drawing.Size(124, 22);
            this.cmi_selectfeeno.Text = "全选此类";
            this.cmi_selectfeeno.Click += new System.EventHandler(this.cmi_selectfeeno_Click);
            // 
            // cmi_unselect
            // 
            this.cmi_unselect.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.cmi_unselect.Name = "cmi_unselect";
            this.cmi_unselect.Size = new System.Drawing.Size(124, 22);
            this.cmi_unselect.Text = "反选所有";
            this.cmi_unselect.Click += new System.EventHandler(this.cmi_unselect_Click);
            // 
            // cmi_unselectfeeno
            // 
            this.cmi_unselectfeeno.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.cmi_unselectfeeno.Name = "cmi_unselectfeeno";
            this.cmi_unselectfeeno.Size = new System.Drawing.Size(124, 22);
            this.cmi_unselectfeeno.Text = "反选此类";
            this.cmi_unselectfeeno.Click += new System.EventHandler(this.cmi_unselectfeeno_Click);
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "应收明细";
            // 
            // groupPanel3
            // 
            this.groupPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel3.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.lab_ysamount);
            this.groupPanel3.Controls.Add(this.labelX18);
            this.groupPanel3.Controls.Add(this.endtime_select);
            this.groupPanel3.Controls.Add(this.cbx_sfeeyc);
            this.groupPanel3.Controls.Add(this.labelX9);
            this.groupPanel3.Controls.Add(this.t_fee_shishou);
            this.groupPanel3.Controls.Add(this.labelX4);
            this.groupPanel3.Controls.Add(this.t_fee_thiszero);
            this.groupPanel3.Controls.Add(this.labelX13);
            this.groupPanel3.Controls.Add(this.t_fee_znj);
            this.groupPanel3.Controls.Add(this.t_fee_yingshoutotal);
            this.groupPanel3.Controls.Add(this.labelX12);
            this.groupPanel3.Controls.Add(this.labelX5);
            this.groupPanel3.Controls.Add(this.t_fee_note);
            this.groupPanel3.Controls.Add(this.labelX16);
            this.groupPanel3.Controls.Add(this.t_fee_youhui);
            this.groupPanel3.Controls.Add(this.labelX8);
            this.groupPanel3.Controls.Add(this.t_fee_laster);
            this.groupPanel3.Controls.Add(this.lab_lasterdesp);
            this.groupPanel3.Controls.Add(this.t_fee_lastzero);
            this.groupPanel3.Controls.Add(this.labelX2);
            this.groupPanel3.Controls.Add(this.t_fee_receieved);
            this.groupPanel3.Controls.Add(this.labelX17);
            this.groupPanel3.Controls.Add(this.t_payment);
            this.groupPanel3.Controls.Add(this.t_fee_yingshou);
            this.groupPanel3.Controls.Add(this.labelX11);
            this.groupPanel3.Controls.Add(this.labelX14);
            this.groupPanel3.DrawTitleBox = false;
            this.groupPanel3.Location = new System.Drawing.Point(12, 40);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(796, 151);
            // 
            // 
            // 
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.TabIndex = 64;
            // 
            // lab_ysamount
            // 
            this.lab_ysamount.AutoSize = true;
            this.lab_ysamount.BackColor = System.Drawing.Color.Transparent;
            this.lab_ysamount.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ysamount.ForeColor = System.Drawing.Color.Red;
            this.lab_ysamount.Location = new System.Drawing.Point(279, 8);
            this.lab_ysamount.Name = "lab_ysamount";
            this.lab_ysamount.Size = new System.Drawing.Size(44, 16);
            this.lab_ysamount.TabIndex = 140;
            this.lab_ysamount.Text = "0.00";
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(197, 8);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(76, 20);
            this.labelX9.TabIndex = 139;
            this.labelX9.Text = "预收款余额:";
            this.labelX9.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(9, 8);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(60, 20);
            this.labelX18.TabIndex = 137;
            this.labelX18.Text = "截止日期:";
            this.labelX18.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // endtime_select
            // 
            this.endtime_select.Checked = false;
            this.endtime_select.CustomFormat = "yyyy-MM-dd";
            this.endtime_select.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endtime_select.Location = new System.Drawing.Point(73, 6);
            this.endtime_select.Name = "endtime_select";
            this.endtime_select.ShowCheckBox = true;
            this.endtime_select.Size = new System.Drawing.Size(118, 21);
            this.endtime_select.TabIndex = 138;
            // 
            // cbx_sfeeyc
            // 
            this.cbx_sfeeyc.AutoSize = true;
            this.cbx_sfeeyc.Location = new System.Drawing.Point(195, 114);
            this.cbx_sfeeyc.Name = "cbx_sfeeyc";
            this.cbx_sfeeyc.Size = new System.Drawing.Size(72, 16);
            this.cbx_sfeeyc.TabIndex = 136;
            this.cbx_sfeeyc.Text = "启用预存";
            this.cbx_sfeeyc.UseVisualStyleBackColor = true;
            this.cbx_sfeeyc.CheckedChanged += new System.EventHandler(this.cbx_sfeeyc_CheckedChanged);
            // 
            // 
            // 
            this.t_fee_shishou.Border.Class = "TextBoxBorder";
            this.t_fee_shishou.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.t_fee_shishou.ForeColor = System.Drawing.Color.Blue;
            this.t_fee_shishou.Location = new System.Drawing.Point(74, 69);
            this.t_fee_shishou.MaxLength = 20;
            this.t_fee_shishou.Name = "t_fee_shishou";
            this.t_fee_shishou.Size = new System.Drawing.Size(117, 30);
            this.t_fee_shishou.TabIndex = 134;
            this.t_fee_shishou.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_shishou.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_shishou_KeyPress_1);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(9, 77);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(61, 15);
            this.labelX4.TabIndex = 135;
            this.labelX4.Text = "本次实收:";
            // 
            // 
            // 
            this.t_fee_thiszero.Border.Class = "TextBoxBorder";
            this.t_fee_thiszero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_fee_thiszero.ForeColor = System.Drawing.Color.Red;
            this.t_fee_thiszero.Location = new System.Drawing.Point(719, 36);
            this.t_fee_thiszero.MaxLength = 20;
            this.t_fee_thiszero.Name = "t_fee_thiszero";
            this.t_fee_thiszero.Size = new System.Drawing.Size(56, 25);
            this.t_fee_thiszero.TabIndex = 131;
            this.t_fee_thiszero.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_thiszero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_thiszero_KeyPress_1);
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(656, 41);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(60, 15);
            this.labelX13.TabIndex = 132;
            this.labelX13.Text = "本次结余:";
            // 
            // 
            // 
            this.t_fee_znj.Border.Class = "TextBoxBorder";
            this.t_fee_znj.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.t_fee_znj.ForeColor = System.Drawing.Color.Black;
            this.t_fee_znj.Location = new System.Drawing.Point(449, 36);
            this.t_fee_znj.MaxLength = 20;
            this.t_fee_znj.Name = "t_fee_znj";
            this.t_fee_znj.Size = new System.Drawing.Size(56, 25);
            this.t_fee_znj.TabIndex = 130;
            this.t_fee_znj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_znj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_znj_KeyPress);
            // 
            // 
            // 
            this.t_fee_yingshoutotal.Border.Class = "TextBoxBorder";
            this.t_fee_yingshoutotal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_fee_yingshoutotal.ForeColor = System.Drawing.Color.Red;
            this.t_fee_yingshoutotal.Location = new System.Drawing.Point(572, 36);
            this.t_fee_yingshoutotal.MaxLength = 20;
            this.t_fee_yingshoutotal.Name = "t_fee_yingshoutotal";
            this.t_fee_yingshoutotal.Size = new System.Drawing.Size(79, 25);
            this.t_fee_yingshoutotal.TabIndex = 128;
            this.t_fee_yingshoutotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_yingshoutotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_shishou_KeyPress);
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(510, 41);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(60, 15);
            this.labelX12.TabIndex = 129;
            this.labelX12.Text = "应收合计:";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(396, 41);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(50, 15);
            this.labelX5.TabIndex = 127;
            this.labelX5.Text = "滞纳金:";
            // 
            // 
            // 
            this.t_fee_note.Border.Class = "TextBoxBorder";
            this.t_fee_note.Enabled = false;
            this.t_fee_note.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_fee_note.ForeColor = System.Drawing.Color.Black;
            this.t_fee_note.Location = new System.Drawing.Point(441, 69);
            this.t_fee_note.MaxLength = 20;
            this.t_fee_note.Name = "t_fee_note";
            this.t_fee_note.Size = new System.Drawing.Size(210, 30);
            this.t_fee_note.TabIndex = 78;
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(377, 77);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(61, 15);
            this.labelX16.TabIndex = 77;
            this.labelX16.Text = "收款备注:";
            // 
            // 
            // 
            this.t_fee_youhui.Border.Class = "TextBoxBorder";
            this.t_fee_youhui.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.t_fee_youhui.ForeColor = System.Drawing.Color.Black;
            this.t_fee_youhui.Location = new System.Drawing.Point(336, 36);
            this.t_fee_youhui.MaxLength = 20;
            this.t_fee_youhui.Name = "t_fee_youhui";
            this.t_fee_youhui.Size = new System.Drawing.Size(56, 25);
            this.t_fee_youhui.TabIndex = 75;
            this.t_fee_youhui.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_youhui.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_youhui_KeyPress);
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(270, 41);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(60, 15);
            this.labelX8.TabIndex = 76;
            this.labelX8.Text = "优惠金额:";
            // 
            // 
            // 
            this.t_fee_laster.Border.Class = "TextBoxBorder";
            this.t_fee_laster.Enabled = false;
            this.t_fee_laster.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_fee_laster.ForeColor = System.Drawing.Color.Red;
            this.t_fee_laster.Location = new System.Drawing.Point(341, 108);
            this.t_fee_laster.MaxLength = 20;
            this.t_fee_laster.Name = "t_fee_laster";
            this.t_fee_laster.Size = new System.Drawing.Size(111, 30);
            this.t_fee_laster.TabIndex = 69;
            this.t_fee_laster.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_laster.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_zero_KeyPress);
            // 
            // lab_lasterdesp
            // 
            this.lab_lasterdesp.BackColor = System.Drawing.Color.Transparent;
            this.lab_lasterdesp.Location = new System.Drawing.Point(274, 117);
            this.lab_lasterdesp.Name = "lab_lasterdesp";
            this.lab_lasterdesp.Size = new System.Drawing.Size(61, 15);
            this.lab_lasterdesp.TabIndex = 58;
            this.lab_lasterdesp.Text = "找零金额:";
            // 
            // 
            // 
            this.t_fee_lastzero.Border.Class = "TextBoxBorder";
            this.t_fee_lastzero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.t_fee_lastzero.ForeColor = System.Drawing.Color.Black;
            this.t_fee_lastzero.Location = new System.Drawing.Point(73, 36);
            this.t_fee_lastzero.Name = "t_fee_lastzero";
            this.t_fee_lastzero.Size = new System.Drawing.Size(56, 25);
            this.t_fee_lastzero.TabIndex = 69;
            this.t_fee_lastzero.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_lastzero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_LastZero_KeyPress);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(195, 77);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(61, 15);
            this.labelX2.TabIndex = 68;
            this.labelX2.Text = "收款方式:";
            // 
            // 
            // 
            this.t_fee_receieved.Border.Class = "TextBoxBorder";
            this.t_fee_receieved.Enabled = false;
            this.t_fee_receieved.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.t_fee_receieved.ForeColor = System.Drawing.Color.Red;
            this.t_fee_receieved.Location = new System.Drawing.Point(74, 108);
            this.t_fee_receieved.MaxLength = 20;
            this.t_fee_receieved.Name = "t_fee_receieved";
            this.t_fee_receieved.Size = new System.Drawing.Size(117, 30);
            this.t_fee_receieved.TabIndex = 7;
            this.t_fee_receieved.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_receieved.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_fee_Totalps_KeyDown);
            this.t_fee_receieved.TextChanged += new System.EventHandler(this.t_fee_receieved_TextChanged);
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(9, 117);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(61, 15);
            this.labelX17.TabIndex = 50;
            this.labelX17.Text = "交款金额:";
            // 
            // 
            // 
            this.t_payment.DisplayMember = "Text";
            this.t_payment.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_payment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_payment.Enabled = false;
            this.t_payment.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_payment.FormattingEnabled = true;
            this.t_payment.ItemHeight = 22;
            this.t_payment.Location = new System.Drawing.Point(262, 71);
            this.t_payment.Name = "t_payment";
            this.t_payment.Size = new System.Drawing.Size(111, 28);
            this.t_payment.TabIndex = 67;
            // 
            // 
            // 
            this.t_fee_yingshou.Border.Class = "TextBoxBorder";
            this.t_fee_yingshou.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.t_fee_yingshou.ForeColor = System.Drawing.Color.Black;
            this.t_fee_yingshou.Location = new System.Drawing.Point(197, 36);
            this.t_fee_yingshou.Name = "t_fee_yingshou";
            this.t_fee_yingshou.Size = new System.Drawing.Size(70, 25);
            this.t_fee_yingshou.TabIndex = 67;
            this.t_fee_yingshou.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_yingshou.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_total_KeyPress);
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(9, 41);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(60, 15);
            this.labelX11.TabIndex = 48;
            this.labelX11.Text = "上次结余:";
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.Location = new System.Drawing.Point(132, 41);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(60, 15);
            this.labelX14.TabIndex = 50;
            this.labelX14.Text = "应收金额:";
            // 
            // Lab_UserInfo
            // 
            this.Lab_UserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_UserInfo.BackColor = System.Drawing.Color.Transparent;
            this.Lab_UserInfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_UserInfo.ForeColor = System.Drawing.Color.OrangeRed;
            this.Lab_UserInfo.Location = new System.Drawing.Point(12, 6);
            this.Lab_UserInfo.Name = "Lab_UserInfo";
            this.Lab_UserInfo.SingleLineColor = System.Drawing.Color.Transparent;
            this.Lab_UserInfo.Size = new System.Drawing.Size(625, 28);
            this.Lab_UserInfo.TabIndex = 63;
            this.Lab_UserInfo.Text = "房间编号:未选择";
            // 
            // sliderItem1
            // 
            this.sliderItem1.Name = "sliderItem1";
            this.sliderItem1.Text = "sliderItem1";
            this.sliderItem1.Value = 0;
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.P_Find;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(207, 0);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 520);
            this.collapsibleSplitter1.TabIndex = 64;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = BrasaTro.VisualStyles.DoubleDots;
            // 
            // frmFeeWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1029, 556);
            this.Controls.Add(this.P_Main);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFeeWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户缴费管理";
            this.Load += new System.EventHandler(this.frmFeeWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.P_Main.ResumeLayout(false);
            this.P_Find.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.tabControlPanel2.ResumeLayout(false);
            this.groupPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.ResumeLayout(false);

        }




        #endregion


    }
}
