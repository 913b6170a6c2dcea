/*
 * Lists each room's outstanding charges for the checked fee items, computed up to an optional
 * cut-off date, beside the room's advance-payment balance, and settles checked rooms in bulk out
 * of that balance. The constructor fills the community/building tree and the fee-item tree, builds
 * the grid columns and creates the working tables. loaduser, started from the Find button or a
 * tree selection, refills feedtlist, feedtmx and userdtlist through Dataapps and renders one grid
 * row per room. BN_dikou_Click walks the checked rows and calls ysdk for each one. ysdk turns that
 * room's feedtmx rows into paid history records and writes the matching expense and receipt
 * records in a single ODBC transaction. The grid cells are read back by fixed index, so the column
 * order set in InitDataGridView and the cell order used in loaduser must stay in step.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using DevComponents.DotNetBar;
using XPTable.Models;
using DevComponents.DotNetBar.Controls;

namespace BrasaTro
{
	/// <summary>
	/// 预收抵扣管理
	/// </summary>
	public class frmysdk : DevComponents.DotNetBar.Office2007Form
	{
		#region 窗体变量定义
        /// <summary>
        /// Designer container, released in Dispose; tabItem2 is created against it so that it is
        /// disposed along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components=null;
        private Bar bar3;
        private ButtonItem BN_Find;
        private ButtonItem BN_dikou;
        private ButtonItem BN_Help;
        private ButtonItem tsb_Close;
        /// <summary>
        /// One row per fee item, added by BulidFeeItemTrees in fee_no order. colkey holds the
        /// fee_no and colname the display name. The rows decide which extra per-item numeric
        /// columns InitDataGridView appends and which fee_nomx_ cells loaduser fills, so both must
        /// walk this table in the same order. colvalue is reset to "0.00" at the start of each
        /// query and then accumulates the total for each item across all listed rooms.
        /// </summary>
        private System.Data.DataTable dtcoltable_list = null;//显示列数据表
        /// <summary>
        /// Summary charge rows per room and fee item, rebuilt by every loaduser call through
        /// Dataapps.GET_FEEMX_ZQX_YS and GET_FEEMX_LSX_YS. loaduser sums FEE_TOTAL, FEE_ZNJ and
        /// FEE_SS from it and takes the date span from START_TIME and END_TIME. The detail dialog
        /// gets a room's rows from it. All values are stored as text.
        /// </summary>
        private System.Data.DataTable feedtlist;//当前缴费列表
        /// <summary>
        /// Detail charge rows that ysdk posts as paid history. An empty FS_ID marks a row that has
        /// no existing receivable record, and ysdk gives such a row a new sequence number; a
        /// non-empty FS_ID names a receivable that ysdk deletes after copying it. The table is only
        /// valid for the rooms of the last query, because loaduser clears it first.
        /// </summary>
        private System.Data.DataTable feedtmx;//当前缴费列表
        /// <summary>
        /// Rooms from the last query that gained at least one feedtmx row. Only these rooms get a
        /// grid row.
        /// </summary>
        private System.Data.DataTable userdtlist;//房间数据表
        /// <summary>
        /// Room id taken from the selected room node. A building or community selection resets it
        /// to empty.
        /// </summary>
        private string s_selected_rmid = "";
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Result grid. Cell 1 is the selection checkbox; BN_dikou_Click reads the amounts from
        /// cells 11, 12, 13, 16 and 17.
        /// </summary>
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.LabelX labelX17;
        /// <summary>
        /// Charge cut-off date. Its value is used only while its checkbox is ticked; otherwise an
        /// empty string is passed on and no cut-off applies.
        /// </summary>
        private System.Windows.Forms.DateTimePicker t_feetime_end;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        /// <summary>
        /// Location tree: level 0 is a community, level 1 a building, and level 2 a room. Room
        /// nodes are added only when their building is first selected.
        /// </summary>
        private System.Windows.Forms.TreeView tree_room;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.LabelX labelX7;
        /// <summary>
        /// Fee-item tree with checkboxes: a single root with one child per fee item. The checked
        /// children decide which fee numbers a query covers.
        /// </summary>
        private System.Windows.Forms.TreeView treeView2;
        private System.Windows.Forms.Panel panel1;
        private CollapsibleSplitter collapsibleSplitter1;
        private System.Windows.Forms.Panel panel2;
        private ButtonItem BN_select;
        private ButtonItem BN_unselect;
        /// <summary>
        /// Data-source selector. The constructor fills it and then locks it. loaduser reads only
        /// its SelectedIndex.
        /// </summary>
        private ComboBoxEx datasrc;
        private LabelX labelX4;
        private ButtonItem BN_showmx;
        #endregion
        /// <summary>
        /// Standard dispose: the designer container is released only on an explicit dispose, and
        /// the base form then releases its own handles.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
				if (components != null)
                {
					components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 窗体初始化
        /// <summary>
        /// Builds the layout and wires the handlers: toolbar buttons to their click methods,
        /// tree_room to AfterSelect, treeView2 to AfterCheck, and table1 to sort, checkbox,
        /// selection and double-click events. BN_showmx starts disabled and is switched on only by
        /// a grid selection. The cut-off picker shows a checkbox and starts unchecked until Load
        /// ticks it. The data-source combo is a drop-down list, so only its own items can be
        /// selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmysdk));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_select = new DevComponents.DotNetBar.ButtonItem();
            this.BN_unselect = new DevComponents.DotNetBar.ButtonItem();
            this.BN_dikou = new DevComponents.DotNetBar.ButtonItem();
            this.BN_showmx = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Close = new DevComponents.DotNetBar.ButtonItem();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.datasrc = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.tree_room = new System.Windows.Forms.TreeView();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.t_feetime_end = new System.Windows.Forms.DateTimePicker();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            this.collapsibleSplitter1 = new CollapsibleSplitter();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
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
            this.BN_showmx,
            this.BN_select,
            this.BN_unselect,
            this.BN_dikou,
            this.BN_Help,
            this.tsb_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(864, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 48;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_Find
            // 
            this.BN_Find.BeginGroup = true;
            this.BN_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Find.GlobalName = "bBack";
            this.BN_Find.Image = ((System.Drawing.Image)(global::BrasaTro.Properties.Resources.rec_find));
            this.BN_Find.ImagePaddingHorizontal = 8;
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Text = "查询";
            this.BN_Find.Click += new System.EventHandler(this.tsb_Find_Click);
            // 
            // BN_select
            // 
            this.BN_select.BeginGroup = true;
            this.BN_select.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_select.Image = ((System.Drawing.Image)(global::BrasaTro.Properties.Resources.rec_selectall));
            this.BN_select.ImagePaddingHorizontal = 8;
            this.BN_select.Name = "BN_select";
            this.BN_select.Text = "全选";
            this.BN_select.Click += new System.EventHandler(this.BN_select_Click);
            // 
            // BN_unselect
            // 
            this.BN_unselect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_unselect.Image = ((System.Drawing.Image)(global::BrasaTro.Properties.Resources.rec_unselectall));
            this.BN_unselect.ImagePaddingHorizontal = 8;
            this.BN_unselect.Name = "BN_unselect";
            this.BN_unselect.Text = "反选";
            this.BN_unselect.Click += new System.EventHandler(this.BN_unselect_Click);
            // 
            // BN_dikou
            // 
            this.BN_dikou.BeginGroup = true;
            this.BN_dikou.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_dikou.GlobalName = "bForward";
            this.BN_dikou.Image = ((System.Drawing.Image)(global::BrasaTro.Properties.Resources.wgfee));
            this.BN_dikou.ImagePaddingHorizontal = 8;
            this.BN_dikou.Name = "BN_dikou";
            this.BN_dikou.Text = "批量抵扣";
            this.BN_dikou.Click += new System.EventHandler(this.BN_dikou_Click);
            // 
            // BN_showmx
            // 
            this.BN_showmx.BeginGroup = true;
            this.BN_showmx.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_showmx.Enabled = false;
            this.BN_showmx.Image = ((System.Drawing.Image)(global::BrasaTro.Properties.Resources.sys_useradvance));
            this.BN_showmx.ImagePaddingHorizontal = 8;
            this.BN_showmx.Name = "BN_showmx";
            this.BN_showmx.Text = "费用明细";
            this.BN_showmx.Click += new System.EventHandler(this.BN_showmx_Click);
            // 
            // BN_Help
            // 
            this.BN_Help.BeginGroup = true;
            this.BN_Help.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Help.Image = ((System.Drawing.Image)(global::BrasaTro.Properties.Resources.win_help));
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
            this.tsb_Close.Image = ((System.Drawing.Image)(global::BrasaTro.Properties.Resources.win_close));
            this.tsb_Close.ImagePaddingHorizontal = 8;
            this.tsb_Close.Name = "tsb_Close";
            this.tsb_Close.Text = "关闭";
            this.tsb_Close.Click += new System.EventHandler(this.tsb_Close_Click);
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
            this.groupPanel1.Size = new System.Drawing.Size(205, 479);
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
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Location = new System.Drawing.Point(5, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(195, 408);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2010Backstage;
            this.tabControl1.TabIndex = 112;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.datasrc);
            this.tabControlPanel2.Controls.Add(this.labelX4);
            this.tabControlPanel2.Controls.Add(this.tree_room);
            this.tabControlPanel2.Controls.Add(this.labelX17);
            this.tabControlPanel2.Controls.Add(this.t_feetime_end);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(195, 383);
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
            // datasrc
            // 
            this.datasrc.DisplayMember = "Text";
            this.datasrc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.datasrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.datasrc.FormattingEnabled = true;
            this.datasrc.Location = new System.Drawing.Point(63, 32);
            this.datasrc.Name = "datasrc";
            this.datasrc.Size = new System.Drawing.Size(127, 22);
            this.datasrc.TabIndex = 116;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(5, 33);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(54, 20);
            this.labelX4.TabIndex = 115;
            this.labelX4.Text = "数据来源";
            // 
            // tree_room
            // 
            this.tree_room.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tree_room.Location = new System.Drawing.Point(4, 60);
            this.tree_room.Name = "tree_room";
            this.tree_room.Size = new System.Drawing.Size(186, 318);
            this.tree_room.TabIndex = 0;
            this.tree_room.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_room_AfterSelect);
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(5, 7);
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
            this.t_feetime_end.Location = new System.Drawing.Point(63, 5);
            this.t_feetime_end.Name = "t_feetime_end";
            this.t_feetime_end.ShowCheckBox = true;
            this.t_feetime_end.Size = new System.Drawing.Size(127, 21);
            this.t_feetime_end.TabIndex = 106;
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "查询条件";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(5, 418);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(54, 18);
            this.labelX7.TabIndex = 108;
            this.labelX7.Text = "收费项目";
            // 
            // treeView2
            // 
            this.treeView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView2.CheckBoxes = true;
            this.treeView2.Location = new System.Drawing.Point(6, 440);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(192, 32);
            this.treeView2.TabIndex = 107;
            this.treeView2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterCheck);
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
            this.panel1.Size = new System.Drawing.Size(862, 479);
            this.panel1.TabIndex = 66;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.customTabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(213, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(649, 479);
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
            this.customTabControl1.Size = new System.Drawing.Size(646, 476);
            this.customTabControl1.TabIndex = 65;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(638, 447);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "房间列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.table1.Location = new System.Drawing.Point(5, 6);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(627, 435);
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
            this.collapsibleSplitter1.Location = new System.Drawing.Point(205, 0);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 479);
            this.collapsibleSplitter1.TabIndex = 47;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = VisualStyles.DoubleDots;
            // 
            // frmysdk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 509);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmysdk";
            this.Text = "预收抵扣管理";
            this.Load += new System.EventHandler(this.frmysdk_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Setup runs in a fixed order. The controls must exist first. The column list table needs
        /// its schema before BulidFeeItemTrees adds rows to it and InitDataGridView reads it. The
        /// accessible-city list must be set before the community tree query embeds it. buildtables
        /// must run before any query, because loaduser clears the tables it creates.
        /// </summary>
        public frmysdk()
		{
            InitializeComponent();

            // Sizes the form to the working area of the screen it is on. frmysdk_Load then
            // maximizes it.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;

            
            // Five text columns. BulidFeeItemTrees supplies only the first four values per row, so
            // colvalue stays empty until loaduser sets it to "0.00".
            dtcoltable_list = new System.Data.DataTable();
            dtcoltable_list.Columns.Add(new System.Data.DataColumn("colkey", System.Type.GetType("System.String")));
            dtcoltable_list.Columns.Add(new System.Data.DataColumn("colname", System.Type.GetType("System.String")));
            dtcoltable_list.Columns.Add(new System.Data.DataColumn("colwidth", System.Type.GetType("System.String")));
            dtcoltable_list.Columns.Add(new System.Data.DataColumn("colpos", System.Type.GetType("System.String")));
            dtcoltable_list.Columns.Add(new System.Data.DataColumn("colvalue", System.Type.GetType("System.String")));
            
            // The empty catch discards any exception. Once a step throws, every step after it in
            // this block is skipped, and the fields those steps set keep their earlier values.
            try
            {
                
                // Comma list of community ids that is pasted into SQL IN clauses by the tree
                // loader and by loaduser.
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();

                //加载小区小区信息
                this.loadtree_rmfee_default();

                //加载收费项目树
                this.BulidFeeItemTrees();

                //加载列头
                this.InitDataGridView();

                string sFTrunSheetNo = "";
                string sFbankSheetNo = "";

                //构造预收流水事件支出对应的自动化事件id
                this.buildtables();
                // Runs after buildtables. Its two ref outputs stay local to the constructor.
                Dataapps.autocreatefeeno_yushou(ref sFTrunSheetNo, ref sFbankSheetNo);

                //数据来源
                string sDatasrc = "1";
                // Reads the per-user key "frmcuifei_datasrc" into sDatasrc, with "1" kept as the
                // value when nothing is stored.
                AppStart.get_user_key(AppStart.sLoginId, "frmcuifei_datasrc", ref sDatasrc);
                // The item order fixes the meaning of the index: 0 is manual entry and 1 is
                // automatic generation. loaduser sets config.isauto to "0" only for index 0.
                this.datasrc.Items.Clear();
                this.datasrc.Items.Add("手工录入");
                this.datasrc.Items.Add("自动生成");
                // The system setting alone picks the entry: "0" selects index 0, and any other
                // value, including an empty one, selects index 1.
                if (AppStart.sysFeedatasrc == "0")//手工录入
                {
                    this.datasrc.SelectedIndex = 0;
                }
                else
                {
                    this.datasrc.SelectedIndex = 1;
                }
                // Locked so the operator cannot override the system choice for this form.
                this.datasrc.Enabled = false;
            }
            catch
            {
            }

        }
        
        
        #region 抵扣运算
        //构造收费计算用的数据表
        private void buildtables()
        {
            //构造收费专用表
            feedtlist = new System.Data.DataTable();
            // Every column is text, so loaduser and ysdk parse amounts with decimal.Parse. A blank
            // or non-numeric amount there throws during summing or posting. The column names must
            // match the ones Dataapps writes and that the readers look up by name.
            feedtlist.Columns.Add("listid", typeof(string));
            feedtlist.Columns.Add("RM_ID", typeof(string));
            feedtlist.Columns.Add("FS_ID", typeof(string));
            feedtlist.Columns.Add("LR_STATUS", typeof(string));
            feedtlist.Columns.Add("REC_CLASS", typeof(string));

            feedtlist.Columns.Add("FEE_NO", typeof(string));
            feedtlist.Columns.Add("FEE_NAME", typeof(string));
            feedtlist.Columns.Add("START_TIME", typeof(string));
            feedtlist.Columns.Add("END_TIME", typeof(string));
            feedtlist.Columns.Add("LAST_NUM", typeof(string));
            feedtlist.Columns.Add("THIS_NUM", typeof(string));
            feedtlist.Columns.Add("FEE_NUM", typeof(string));
            feedtlist.Columns.Add("FEE_BL", typeof(string));
            feedtlist.Columns.Add("FEE_PRICE", typeof(string));
            feedtlist.Columns.Add("FEE_TOTAL", typeof(string));
            feedtlist.Columns.Add("FEE_ZNJ", typeof(string));
            feedtlist.Columns.Add("FEE_YOUHUI", typeof(string));//优惠余额抵扣金额
            feedtlist.Columns.Add("FEE_YOUHUI_DJSTATUS", typeof(string));//优惠余额抵扣状态1可用,0不可用
            feedtlist.Columns.Add("FEE_PARTSTATUS", typeof(string));
            feedtlist.Columns.Add("FEE_PARTAMOUNT", typeof(string));
            feedtlist.Columns.Add("FEE_SS", typeof(string));
            feedtlist.Columns.Add("FEE_NOTE", typeof(string));
            feedtlist.Columns.Add("FEE_ZNJSDATE", typeof(string));
            
            // Same schema as feedtlist. ysdk reads FS_ID, FEE_NO, FEE_NAME, the times, LAST_NUM,
            // THIS_NUM, FEE_NUM, FEE_PRICE, FEE_BL, FEE_TOTAL and FEE_ZNJ from it by name.
            feedtmx = new System.Data.DataTable();
            feedtmx.Columns.Add("listid", typeof(string));
            feedtmx.Columns.Add("RM_ID", typeof(string));
            feedtmx.Columns.Add("FS_ID", typeof(string));
            feedtmx.Columns.Add("LR_STATUS", typeof(string));
            feedtmx.Columns.Add("REC_CLASS", typeof(string));

            feedtmx.Columns.Add("FEE_NO", typeof(string));
            feedtmx.Columns.Add("FEE_NAME", typeof(string));
            feedtmx.Columns.Add("START_TIME", typeof(string));
            feedtmx.Columns.Add("END_TIME", typeof(string));
            feedtmx.Columns.Add("LAST_NUM", typeof(string));
            feedtmx.Columns.Add("THIS_NUM", typeof(string));
            feedtmx.Columns.Add("FEE_NUM", typeof(string));
            feedtmx.Columns.Add("FEE_BL", typeof(string));
            feedtmx.Columns.Add("FEE_PRICE", typeof(string));
            feedtmx.Columns.Add("FEE_TOTAL", typeof(string));
            feedtmx.Columns.Add("FEE_ZNJ", typeof(string));
            feedtmx.Columns.Add("FEE_YOUHUI", typeof(string));//优惠余额抵扣金额
            feedtmx.Columns.Add("FEE_YOUHUI_DJSTATUS", typeof(string));//优惠余额抵扣状态1可用,0不可用
            feedtmx.Columns.Add("FEE_PARTSTATUS", typeof(string));
            feedtmx.Columns.Add("FEE_PARTAMOUNT", typeof(string));
            feedtmx.Columns.Add("FEE_SS", typeof(string));
            feedtmx.Columns.Add("FEE_NOTE", typeof(string));
            feedtmx.Columns.Add("FEE_ZNJSDATE", typeof(string));//滞纳金截止日期

            // Column names here are upper case, but loaduser also reads "user_id" in lower case.
            // That works because DataRow lookup by name falls back to a case-insensitive match
            // when only one column fits.
            userdtlist = new System.Data.DataTable();
            userdtlist.Columns.Add("USER_ID", typeof(string));
            userdtlist.Columns.Add("USER_NAME", typeof(string));
            userdtlist.Columns.Add("USER_TEL", typeof(string));
            userdtlist.Columns.Add("USER_MOBILE", typeof(string));
            userdtlist.Columns.Add("USER_LISTID", typeof(string));
            userdtlist.Columns.Add("USER_ADDRESS", typeof(string));
            userdtlist.Columns.Add("USER_BANKID", typeof(string));
        }
        //读取收费项目编号---new
        private void getfeeitem_new(ref string sResp)
        {
            // Appends the fee numbers of the checked child items to sResp, separated by commas.
            // Nothing is appended when the tree is empty, the root is unchecked or the root has no
            // children; loaduser treats an empty result as "stop". Each name is turned into a
            // number by getfeeno, which returns "" unless exactly one item has that name, so an
            // entry can be empty. Example: children A and C checked with numbers F01 and F03 gives
            // "F01,F03".
            if (treeView2.Nodes.Count < 1) return;
            System.Windows.Forms.TreeNode trNode = treeView2.Nodes[0];
            if (!trNode.Checked) return;
            if (trNode.Nodes.Count == 0) return;
            // The first pass only counts the checked children, to choose between the single-item
            // and multi-item branches below.
            int select_cou = 0;
            int i = 0;
            for (i = 0; i < trNode.Nodes.Count; i++)
            {
                if (trNode.Nodes[i].Checked)
                {
                    select_cou++;
                }
            }

            // Exactly one child is checked: the loop stops at the first checked child. The result
            // is the same as the general branch would give.
            if (select_cou == 1)
            {
                for (i = 0; i < trNode.Nodes.Count; i++)
                {
                    if (trNode.Nodes[i].Checked)
                    {
                        if (sResp == "")
                        {
                            sResp = sResp + getfeeno(trNode.Nodes[i].Text);
                        }
                        else
                        {
                            sResp = sResp + "," + getfeeno(trNode.Nodes[i].Text);
                        }
                        break;
                    }
                }

            }
            else
            {
                // Zero or several checked children: every checked child is appended in tree order,
                // which is also fee_no order.
                for (i = 0; i < trNode.Nodes.Count; i++)
                {
                    if (trNode.Nodes[i].Checked)
                    {
                        if (sResp == "")
                        {
                            sResp = sResp + getfeeno(trNode.Nodes[i].Text);
                        }
                        else
                        {
                            sResp = sResp + "," + getfeeno(trNode.Nodes[i].Text);
                        }
                    }
                }
            }

        }

        //加载房间情况------new
        private void loaduser(string sQueryWhere)
        {
            
            // Selection indexes from the old rows would be stale, so the detail button waits for a
            // new selection.
            this.BN_showmx.Enabled = false;
            // All three work tables are emptied before anything else. Without this, ysdk and the
            // detail dialog would mix rows from an earlier query with the new ones.
            feedtlist.Rows.Clear();
            feedtmx.Rows.Clear();
            userdtlist.Rows.Clear();


            // Re-read on every query so the room filter follows the current access list.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
                       
            System.Data.DataSet UserRoomInfoDS = new System.Data.DataSet();
            string sSql = "select ";
            sSql = sSql + "wg_userinit.user_id as user_id, ";
            sSql = sSql + "wg_userinit.user_name as user_name, ";
            sSql = sSql + "wg_userinit.user_listid as user_listid, ";
            sSql = sSql + "wg_userinit.user_address as user_address, ";
            sSql = sSql + "wg_userinit.user_bankid as user_bankid, ";
            sSql = sSql + "wg_userinit.user_tel as user_tel, ";
            sSql = sSql + "wg_userinit.build_area as build_area, ";
            sSql = sSql + "wg_userinit.in_area as in_area, ";
            sSql = sSql + "wg_userinit.people_num as people_num, ";
            sSql = sSql + "wg_userinit.floor_id as floor_id, ";
            sSql = sSql + "wg_userinit.user_mobile as user_mobile ";
            // Base room query, limited to the accessible communities. sQueryWhere is appended
            // after it and must start with " and ". An empty string lists every accessible room.
            sSql = sSql + "from wg_userinit where wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            
            // Readdata returns the row count. With no rooms the method returns before touching the
            // grid, which the caller has already cleared.
            int result = AppStart.DataResp.Readdata(sSql + sQueryWhere + " order by wg_userinit.user_listid", ref UserRoomInfoDS);
            if (result < 1) return;
           
            string sFeeItemList = "";
            // The checked fee numbers become a quoted SQL list, e.g. "F01,F02" becomes
            // 'F01','F02'. With nothing checked the method returns and no rooms are listed.
            this.getfeeitem_new(ref sFeeItemList);
            string sFeeItemList_forsql = "";
            if (sFeeItemList != "")
            {
                string[] okok = sFeeItemList.Split(new char[] { ',' });
                for (int i = 0; i < okok.Length; i++)
                {
                    if (sFeeItemList_forsql == "")
                    {
                        sFeeItemList_forsql = sFeeItemList_forsql + "'" + sqltext(okok[i]) + "'";
                    }
                    else
                    {
                        sFeeItemList_forsql = sFeeItemList_forsql + ",'" + sqltext(okok[i]) + "'";
                    }
                }
            }
            else { return; }
            
            #region 加载基础数据

            #region 加载收费项目
            System.Data.DataSet FeeItemDS = new System.Data.DataSet();
            // All fee items in fee_no order. This order sets the order of the parts in the summary
            // text columns. If the table is empty, nothing is listed.
            if (AppStart.DataResp.Readdata("select * from wg_feeitem order by fee_no", ref FeeItemDS) < 1) return;
            #endregion

            #region 取滞纳金参数
            // Late-fee setting read from the system keys, "0" when unset, and handed to Dataapps
            // inside config.
            string sysFeeshsfee = "0";
            Dataapps.sys_key_read("sysFeeshsfee", ref sysFeeshsfee);

            //小数位
            int fee_dotsize_sources = 2;
            //小数位修正系统参数
            autocreatefeerecconfig config = new autocreatefeerecconfig();
            config.sysFeeshsfee = sysFeeshsfee;
            // Manual-entry mode sets isauto to "0". Otherwise isauto keeps the default of
            // autocreatefeerecconfig.
            if (datasrc.SelectedIndex == 0)
                config.isauto = "0";

            #endregion

            string sbegindate = "";
            // Despite the variable name, this carries the cut-off picker value as yyyy-MM-dd, or
            // "" when the picker is unticked.
            if (this.t_feetime_end.Checked) sbegindate = this.t_feetime_end.Value.ToString("yyyy-MM-dd");

            // Always passed to Dataapps as an empty string here.
            string sendmon = "";

            #endregion

            #region 处理每个房间
            // One pass per room. DoEvents keeps the window painting during long runs, so clicks
            // can still be handled in the middle of the loop.
            for (int i = 0; i < result; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                // Room attributes needed for charge calculation. Basicfs.getdecimal converts the
                // area and head-count text.
                roomitem roomindoex = new roomitem();
                roomindoex.RM_ID = UserRoomInfoDS.Tables[0].Rows[i]["user_id"].ToString();
                roomindoex.AREA_BULID = Basicfs.getdecimal(UserRoomInfoDS.Tables[0].Rows[i]["build_area"].ToString());
                roomindoex.AREA_TAONEI = Basicfs.getdecimal(UserRoomInfoDS.Tables[0].Rows[i]["in_area"].ToString());
                roomindoex.FLOOR_ID = UserRoomInfoDS.Tables[0].Rows[i]["floor_id"].ToString();
                roomindoex.PEOPLE_NUM = Basicfs.getdecimal(UserRoomInfoDS.Tables[0].Rows[i]["people_num"].ToString());

                //查找周期性费用
                int outfeedtmx_rows_add_before = feedtmx.Rows.Count;
                System.Data.DataSet feemmyong_dataset = new System.Data.DataSet();
                string ssql_feermmx = "";
                // Periodic charge definitions for this room: wg_feermmx rows with fstatus '1'
                // whose FEE_NO is among the checked items.
                ssql_feermmx = "select * from wg_feermmx where user_id='" + sqltext(roomindoex.RM_ID) + "' and fstatus='1' and FEE_NO in(" + sFeeItemList_forsql + ")";
                int res_feermmx = AppStart.DataResp.Readdata(ssql_feermmx, ref feemmyong_dataset);
                if (res_feermmx > 0)
                {
                    for (int j = 0; j < res_feermmx; j++)
                    {
                        // Copies the definition row field by field into the rmfeeitem that
                        // Dataapps expects.
                        rmfeeitem currfeemmx = new rmfeeitem();
                        currfeemmx.FEE_NO = feemmyong_dataset.Tables[0].Rows[j]["FEE_NO"].ToString();
                        currfeemmx.FEE_NAME = feemmyong_dataset.Tables[0].Rows[j]["FEE_NAME"].ToString();
                        currfeemmx.FEE_TYPE = feemmyong_dataset.Tables[0].Rows[j]["FEE_TYPE"].ToString();
                        currfeemmx.FEE_STYLE = feemmyong_dataset.Tables[0].Rows[j]["FEE_STYLE"].ToString();
                        currfeemmx.FEE_SFFS = feemmyong_dataset.Tables[0].Rows[j]["FEE_SFFS"].ToString();
                        currfeemmx.FEE_PRICE = Basicfs.getdecimal(feemmyong_dataset.Tables[0].Rows[j]["FEE_PRICE"].ToString());
                        currfeemmx.FEE_STATUS = feemmyong_dataset.Tables[0].Rows[j]["fstatus"].ToString();
                        currfeemmx.FEE_CALGS = feemmyong_dataset.Tables[0].Rows[j]["FEE_CALGS"].ToString();
                        currfeemmx.FEE_ZQ = feemmyong_dataset.Tables[0].Rows[j]["FEE_ZQ"].ToString();
                        currfeemmx.FEE_ZQDW = feemmyong_dataset.Tables[0].Rows[j]["FEE_ZQDW"].ToString();
                        currfeemmx.FEE_KSDATE = feemmyong_dataset.Tables[0].Rows[j]["FEE_KSDATE"].ToString();
                        currfeemmx.FEE_JSDATE = feemmyong_dataset.Tables[0].Rows[j]["FEE_JSDATE"].ToString();
                        currfeemmx.FEE_LASTSFDATE = feemmyong_dataset.Tables[0].Rows[j]["FEE_LASTSFDATE"].ToString();
                        currfeemmx.FEE_SFZQ = feemmyong_dataset.Tables[0].Rows[j]["FEE_SFZQ"].ToString();
                        currfeemmx.FEE_LASTSFFPHID = feemmyong_dataset.Tables[0].Rows[j]["FEE_LASTSFFPHID"].ToString();
                        currfeemmx.FEE_NOTE = feemmyong_dataset.Tables[0].Rows[j]["feermmx_note"].ToString();
                        currfeemmx.FEE_ZNJBL = Basicfs.getdecimal(feemmyong_dataset.Tables[0].Rows[j]["FEE_ZNJBL"].ToString());
                        currfeemmx.FEE_AREA = Basicfs.getdecimal(feemmyong_dataset.Tables[0].Rows[j]["FEE_AREA"].ToString());

                        
                        // Maps the rounding unit text to decimal places: "元" gives 0, "角" gives 1,
                        // and "分" or anything else gives 2. config is one object shared by every
                        // item and room, so it is overwritten per item. The temporary and one-time
                        // calls below use whatever value was assigned last, which may come from an
                        // earlier item or room.
                        currfeemmx.FEE_DOTSIZE = feemmyong_dataset.Tables[0].Rows[j]["FEE_DOTSIZE"].ToString();
                        if (currfeemmx.FEE_DOTSIZE == "元")
                        {
                            fee_dotsize_sources = 0;
                        }
                        else if (currfeemmx.FEE_DOTSIZE == "角")
                        {
                            fee_dotsize_sources = 1;
                        }
                        else if (currfeemmx.FEE_DOTSIZE == "分")
                        {
                            fee_dotsize_sources = 2;
                        }
                        else
                        {
                            fee_dotsize_sources = 2;//默认
                        }
                        config.CORP_FEEDOTSIZE = fee_dotsize_sources;

                        // Appends this item's summary rows to feedtlist and its detail rows to
                        // feedtmx.
                        Dataapps.GET_FEEMX_ZQX_YS(config, roomindoex, currfeemmx, sendmon, sbegindate, ref feedtlist, ref feedtmx);

                    }

                }

                //查找临时、一次性费用
                string sSqlz = "select distinct FEE_NO from wg_feeitem where FEE_SFFS in('临时性', '一次性') and FEE_TYPE in('普通费用', '押金') and FEE_NO in(" + sFeeItemList_forsql + ")";
                // Temporary and one-time items of type "普通费用" or "押金" among the checked fee
                // numbers. The query does not depend on the room, so every room gets the same item
                // list; Dataapps decides per room whether anything is due.
                System.Data.DataSet dsfeewgitems = new System.Data.DataSet();
                if (AppStart.DataResp.Readdata(sSqlz, ref dsfeewgitems) > 0)
                {
                    for (int j = 0; j < dsfeewgitems.Tables[0].Rows.Count; j++)
                    {
                        // Column 0 of the distinct query is FEE_NO.
                        Dataapps.GET_FEEMX_LSX_YS(config, roomindoex, dsfeewgitems.Tables[0].Rows[j][0].ToString(), sendmon, sbegindate, ref feedtlist, ref feedtmx);
                    }
                }

                #region 增加房间到收费房间队列
                // A room is kept only if this pass added rows to feedtmx. New feedtlist rows alone
                // do not count.
                if (outfeedtmx_rows_add_before == feedtmx.Rows.Count)
                {
                    
                }
                else
                {
                    // Copies the contact fields from the room query into the kept-room table.
                    System.Data.DataRow dr = userdtlist.NewRow();//建立dr行,用于填充缴费情况
                    dr["USER_ID"] = UserRoomInfoDS.Tables[0].Rows[i]["user_id"].ToString();
                    dr["USER_NAME"] = UserRoomInfoDS.Tables[0].Rows[i]["user_name"].ToString();
                    dr["USER_TEL"] = UserRoomInfoDS.Tables[0].Rows[i]["user_tel"].ToString();
                    dr["USER_MOBILE"] = UserRoomInfoDS.Tables[0].Rows[i]["user_mobile"].ToString();
                    dr["USER_ADDRESS"] = UserRoomInfoDS.Tables[0].Rows[i]["user_address"].ToString();
                    dr["USER_LISTID"] = UserRoomInfoDS.Tables[0].Rows[i]["user_listid"].ToString();
                    dr["USER_BANKID"] = UserRoomInfoDS.Tables[0].Rows[i]["user_bankid"].ToString();
                    userdtlist.Rows.Add(dr);//增加到现房间列
                    userdtlist.AcceptChanges();
                }
                #endregion
            }
            #endregion


            // No room has charges due, so the grid stays as the caller cleared it.
            if (userdtlist.Rows.Count < 1) return;
            // Intermediate per-room table. Its fee_nomx_<fee_no> columns come from
            // dtcoltable_list, so their names depend on the fee numbers.
            System.Data.DataTable RespTable = new System.Data.DataTable("userTable");
            RespTable.Columns.Add("user_listid", typeof(string));
            RespTable.Columns.Add("user_id", typeof(string));
            RespTable.Columns.Add("user_name", typeof(string));
            RespTable.Columns.Add("user_address", typeof(string));
            RespTable.Columns.Add("user_bankid", typeof(string));
            RespTable.Columns.Add("user_mobile", typeof(string));
            RespTable.Columns.Add("fee_start", typeof(string));
            RespTable.Columns.Add("fee_end", typeof(string));
            RespTable.Columns.Add("fee_total", typeof(string));
            RespTable.Columns.Add("fee_znj", typeof(string));
            RespTable.Columns.Add("fee_yshz", typeof(string));
            RespTable.Columns.Add("fee_mx", typeof(string));
            RespTable.Columns.Add("fee_mx_date", typeof(string));
            RespTable.Columns.Add("fee_ysye", typeof(string));
            RespTable.Columns.Add("fee_ysye_dkleft", typeof(string));
            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int i = 0; i < dtcoltable_list.Rows.Count; i++)
                {
                    RespTable.Columns.Add("fee_nomx_" + dtcoltable_list.Rows[i]["colkey"].ToString(), typeof(string));
                    // Resets the per-item totals before they are accumulated across rooms.
                    dtcoltable_list.Rows[i]["colvalue"] = "0.00";
                }
            }

            #region 显示到界面
            // Second pass over the kept rooms: builds the totals and summary text for each room.
            for (int i = 0; i < userdtlist.Rows.Count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                string userid = userdtlist.Rows[i]["user_id"].ToString();
                string fee_mx_nodate = "";
                string fee_mx_date = "";
                decimal fee_amount = 0.00M;
                decimal fee_znj = 0.00M;
                decimal fee_yjmdis = 0.00M;
                
                // Walks every fee item, not only the checked ones. Items with no feedtlist rows
                // for this room are skipped.
                for (int j = 0; j < FeeItemDS.Tables[0].Rows.Count; j++)
                {
                    string sFeeno = FeeItemDS.Tables[0].Rows[j]["fee_no"].ToString();
                    string sFeestyle = FeeItemDS.Tables[0].Rows[j]["fee_style"].ToString();
                    string sFeename = FeeItemDS.Tables[0].Rows[j]["fee_name"].ToString();

                    System.Data.DataRow[] drsfees = feedtlist.Select("FEE_NO='" + sqltext(sFeeno) + "' and RM_ID='" + sqltext(userid) + "'");
                    if (drsfees == null) continue;
                    if (drsfees.Length < 1) continue;
                    //确定该费用编号在历史流水中存在
                    decimal feeitemsubtotal_amount = 0.00M;
                    decimal feeitemsubtotal_zlajm = 0.00M;
                    decimal feeitemsubtotal_yjmdis = 0.00M;
                    // Sums the room's rows for this item. Example: FEE_TOTAL values "120.00" and
                    // "80.50" add up to 200.50. decimal.Parse uses the current culture and rejects
                    // blanks.
                    for (int k = 0; k < drsfees.Length; k++)
                    {
                        feeitemsubtotal_amount = feeitemsubtotal_amount + decimal.Parse(drsfees[k]["FEE_TOTAL"].ToString());
                        feeitemsubtotal_zlajm = feeitemsubtotal_zlajm + decimal.Parse(drsfees[k]["FEE_ZNJ"].ToString());
                        feeitemsubtotal_yjmdis = feeitemsubtotal_yjmdis + decimal.Parse(drsfees[k]["FEE_SS"].ToString());
                    }

                    // Both style branches produce the same text. Each part is Name:起S止E￥total,
                    // where S is the START_TIME of the first matching row and E the END_TIME of
                    // the last, in feedtlist insertion order. Parts after the first get a leading
                    // ";".
                    if (fee_mx_date == "")
                    {
                        if (sFeestyle == "01")//计费费用明细
                        {
                            fee_mx_date = fee_mx_date + string.Format("{0}:起{1}止{2}￥{3}", sFeename, drsfees[0]["START_TIME"].ToString(), drsfees[drsfees.Length - 1]["END_TIME"].ToString(), feeitemsubtotal_amount);
                        }
                        else//非计费费用
                        {
                            fee_mx_date = fee_mx_date + string.Format("{0}:起{1}止{2}￥{3}", sFeename, drsfees[0]["START_TIME"].ToString(), drsfees[drsfees.Length - 1]["END_TIME"].ToString(), feeitemsubtotal_amount);
                        }
                    }
                    else
                    {
                        if (sFeestyle == "01")//计费费用明细
                        {
                            fee_mx_date = fee_mx_date + string.Format(";{0}:起{1}止{2}￥{3}", sFeename, drsfees[0]["START_TIME"].ToString(), drsfees[drsfees.Length - 1]["END_TIME"].ToString(), feeitemsubtotal_amount);
                        }
                        else//非计费费用
                        {
                            fee_mx_date = fee_mx_date + string.Format(";{0}:起{1}止{2}￥{3}", sFeename, drsfees[0]["START_TIME"].ToString(), drsfees[drsfees.Length - 1]["END_TIME"].ToString(), feeitemsubtotal_amount);
                        }
                    }
                    // Date-free summary. Example: items A and B with totals 200.50 and 30.00 give
                    // "A￥200.50;B￥30.00".
                    if (fee_mx_nodate == "")
                    {
                        fee_mx_nodate = fee_mx_nodate + string.Format("{0}￥{1}", sFeename, feeitemsubtotal_amount);
                    }
                    else
                    {
                        fee_mx_nodate = fee_mx_nodate + string.Format(";{0}￥{1}", sFeename, feeitemsubtotal_amount);
                    }
                    // Room totals: charges, late fees, and the FEE_SS sum that is shown as the
                    // receivable total and used against the balance.
                    fee_amount = fee_amount + feeitemsubtotal_amount;
                    fee_znj = fee_znj + feeitemsubtotal_zlajm;
                    fee_yjmdis = fee_yjmdis + feeitemsubtotal_yjmdis;
                }

                // Balance left after settling. Example: balance 500.00 and FEE_SS sum 320.50 leave
                // 179.50; a balance of 100.00 against 150.00 leaves -50.00. When the balance
                // itself is 0 or below, the column shows "0.00" instead.
                decimal prefeeaccount = Dataapps.getprefee(userdtlist.Rows[i]["user_id"].ToString());
                decimal prefeeaccountleft = prefeeaccount - fee_yjmdis;

                string scx_feestart = "";
                string scx_feeend = "";

                // Earliest START_TIME and latest END_TIME across all of the room's rows, compared
                // as dates through Basicfs.getdatetime. Empty values are ignored.
                System.Data.DataRow[] ds_feedtlists = feedtlist.Select("RM_ID='" + sqltext(userid) + "'");
                if (ds_feedtlists != null)
                {
                    if (ds_feedtlists.Length > 0)
                    {
                        for (int j = 0; j < ds_feedtlists.Length; j++)
                        {
                            if (ds_feedtlists[j]["START_TIME"].ToString() != "")
                            {
                                if (scx_feestart == "")
                                {
                                    scx_feestart = ds_feedtlists[j]["START_TIME"].ToString();
                                }
                                else
                                {
                                    if (Basicfs.getdatetime(scx_feestart) > Basicfs.getdatetime(ds_feedtlists[j]["START_TIME"].ToString()))
                                    {
                                        scx_feestart = ds_feedtlists[j]["START_TIME"].ToString();
                                    }
                                }
                            }
                            if (ds_feedtlists[j]["END_TIME"].ToString() != "")
                            {
                                if (scx_feeend == "")
                                {
                                    scx_feeend = ds_feedtlists[j]["END_TIME"].ToString();
                                }
                                else
                                {
                                    if (Basicfs.getdatetime(scx_feeend) < Basicfs.getdatetime(ds_feedtlists[j]["END_TIME"].ToString()))
                                    {
                                        scx_feeend = ds_feedtlists[j]["END_TIME"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }

                // fee_yshz receives the FEE_SS sum and fee_ysye the raw balance. BN_dikou_Click
                // later reads both back from grid cells 13 and 16.
                System.Data.DataRow dr = RespTable.NewRow();
                dr["user_listid"] = userdtlist.Rows[i]["USER_LISTID"].ToString();
                dr["user_id"] = userdtlist.Rows[i]["USER_ID"].ToString();
                dr["user_name"] = userdtlist.Rows[i]["USER_NAME"].ToString();
                dr["user_address"] = userdtlist.Rows[i]["USER_ADDRESS"].ToString();
                dr["user_mobile"] = userdtlist.Rows[i]["USER_MOBILE"].ToString();
                dr["user_bankid"] = userdtlist.Rows[i]["USER_BANKID"].ToString();
                dr["fee_start"] = scx_feestart;
                dr["fee_end"] = scx_feeend;
                dr["fee_total"] = fee_amount.ToString("0.00");//应收金额
                dr["fee_znj"] = fee_znj.ToString("0.00");//滞纳金
                dr["fee_yshz"] = fee_yjmdis.ToString("0.00");//应收合计
                dr["fee_mx"] = fee_mx_nodate;//应收明细
                dr["fee_mx_date"] = fee_mx_date;
                dr["fee_ysye"] = prefeeaccount.ToString("0.00");
                if (prefeeaccount > 0.00M)
                {
                    dr["fee_ysye_dkleft"] = prefeeaccountleft.ToString("0.00");
                }
                else
                {
                    dr["fee_ysye_dkleft"] = "0.00";
                }
                // Per-item subtotals use Basicfs.getdecimal instead of decimal.Parse. Each
                // subtotal is also added to that item's colvalue, giving a running total over all
                // rooms.
                if (dtcoltable_list.Rows.Count > 0)
                {
                    //各收费项目小计
                    for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                    {
                        decimal feeitemsubtotal_amount = 0.00M;
                        System.Data.DataRow[] drsfees = feedtlist.Select("fee_no='" + sqltext(dtcoltable_list.Rows[j]["colkey"].ToString()) + "' and RM_ID='" + sqltext(userid) + "'");
                        if (drsfees != null)
                        {
                            if (drsfees.Length > 0)
                            {
                                for (int k = 0; k < drsfees.Length; k++)
                                {
                                    feeitemsubtotal_amount = feeitemsubtotal_amount + Basicfs.getdecimal(drsfees[k]["fee_total"].ToString());
                                }
                            }
                        }
                        dtcoltable_list.Rows[j]["colvalue"] = (Basicfs.getdecimal(dtcoltable_list.Rows[j]["colvalue"].ToString()) + feeitemsubtotal_amount).ToString("0.00");
                        dr["fee_nomx_" + dtcoltable_list.Rows[j]["colkey"].ToString()] = feeitemsubtotal_amount.ToString("0.00");
                    }
                }
                RespTable.Rows.Add(dr);
            }
            #endregion

            // The cell order must match the columns from InitDataGridView: 0 index, 1 checkbox, 2
            // room id, 3 name, 4 address, 5 mobile, 6 bank id, 7 start, 8 end, 9 and 10 blank, 11
            // charges, 12 late fee, 13 receivable total, 14 and 15 summaries, 16 balance, 17
            // balance after, then one cell per item.
            XPTable.Models.Row[] rows = new XPTable.Models.Row[RespTable.Rows.Count];
            for (int i = 0; i < RespTable.Rows.Count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                rows[i] = new XPTable.Models.Row();
                rows[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                // Selection column. Only its Checked state is read later, by checkTosum and
                // BN_dikou_Click.
                rows[i].Cells.Add(new XPTable.Models.Cell("0"));
                rows[i].Cells.Add(new XPTable.Models.Cell(RespTable.Rows[i]["user_id"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(RespTable.Rows[i]["user_name"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(RespTable.Rows[i]["user_address"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(RespTable.Rows[i]["user_mobile"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(RespTable.Rows[i]["user_bankid"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(RespTable.Rows[i]["fee_start"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(RespTable.Rows[i]["fee_end"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(""));
                rows[i].Cells.Add(new XPTable.Models.Cell(""));
                // Amounts are stored as decimals so that BN_dikou_Click can read them back through
                // Cell.Data.
                rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(RespTable.Rows[i]["fee_total"].ToString())));
                rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(RespTable.Rows[i]["fee_znj"].ToString())));
                rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(RespTable.Rows[i]["fee_yshz"].ToString())));
                rows[i].Cells.Add(new XPTable.Models.Cell(RespTable.Rows[i]["fee_mx"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(RespTable.Rows[i]["fee_mx_date"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(RespTable.Rows[i]["fee_ysye"].ToString())));
                rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(RespTable.Rows[i]["fee_ysye_dkleft"].ToString())));
                if (dtcoltable_list.Rows.Count > 0)
                {
                    //各收费项目小计
                    for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                    {
                        rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(RespTable.Rows[i]["fee_nomx_" + dtcoltable_list.Rows[j]["colkey"].ToString()].ToString())));
                    }
                }
            }

            // Replaces the whole model inside BeginUpdate/EndUpdate so the grid repaints once.
            table1.BeginUpdate();
            this.table1.TableModel = new XPTable.Models.TableModel(rows);
            this.table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
        }
        #endregion

        #region 窗体状态变化
        private void frmysdk_Load(object sender, System.EventArgs e)
        {
            // Opens maximized regardless of the size the constructor set.
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            // Defaults the cut-off to the last day of the current month: the first of the month,
            // plus one month, minus one day. In a 30-day month this gives day 30. The checkbox is
            // ticked so the date is used.
            this.t_feetime_end.Text = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
            this.t_feetime_end.Checked = true;
        }
        #endregion

        #region 按钮事件

        private void tsb_Close_Click(object sender, System.EventArgs e)
        {
            this.Close();   //关闭窗体
        }


        #endregion

        #region 窗体运算公共函数

        private void AddMsg(string sMsg)
        {
            // Forwards status text to the main application window.
            AppStart.fsApp.ShowMsg(sMsg);
        }
        //装载收费项目
        private void BulidFeeItemTrees()
        {
            // Clears the column list and the tree together, so that row i of dtcoltable_list and
            // child i of the root describe the same fee item.
            dtcoltable_list.Rows.Clear();
            treeView2.Nodes.Clear();
            System.Windows.Forms.TreeNode trNodeall = new System.Windows.Forms.TreeNode();
            trNodeall.Text = "全部";
            trNodeall.Checked = true;
            System.Data.DataSet dsFees = new System.Data.DataSet();
            // Only items of type "普通费用" or "附属建筑费用" appear, in fee_no order. All start checked,
            // which lets the first Find cover every item.
            int result = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_type in('普通费用', '附属建筑费用') order by fee_no", ref dsFees);
            // With no items the root is renamed and gets no children, so getfeeitem_new returns
            // nothing and every query stops before listing rooms.
            if (result < 1)
            {
                trNodeall.Text = "无收费项目";
                treeView2.Nodes.Add(trNodeall);
            }
            else
            {
                // The root is added to the tree only after the loop. An exception inside the loop
                // is swallowed and leaves the tree empty while dtcoltable_list keeps the rows
                // already added.
                try
                {
                    for (int i = 0; i < result; i++)
                    {
                        System.Windows.Forms.TreeNode trNode = new System.Windows.Forms.TreeNode();
                        trNode.Text = dsFees.Tables[0].Rows[i]["fee_name"].ToString();
                        trNode.Checked = true;
                        trNodeall.Nodes.Add(trNode);

                        //增加查询显示列表
                        dtcoltable_list.Rows.Add(new string[] { dsFees.Tables[0].Rows[i]["fee_no"].ToString(), dsFees.Tables[0].Rows[i]["fee_name"].ToString(), "100", i.ToString() });

                    }
                    treeView2.Nodes.Add(trNodeall);
                    trNodeall.ExpandAll();
                }
                catch
                {
                }

            }
        }
        //加载小区树---new
        private void loadtree_rmfee_default()
        {
            // Level 0 nodes are communities and level 1 nodes are their buildings. The tree stores
            // display names only, so ids are looked up again by name when a node is selected.
            this.tree_room.Nodes.Clear();

            System.Data.DataSet dscity = new System.Data.DataSet();
            string ssql = "";
            ssql = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);

            int resultcity = AppStart.DataResp.Readdata(ssql, ref dscity);
            // A community with no buildings is left out. If none remain, a single placeholder node
            // is shown instead.
            if (resultcity < 1)
            {
                System.Windows.Forms.TreeNode trNodedel1 = new System.Windows.Forms.TreeNode();
                trNodedel1.Text = "无小区信息";
                trNodedel1.ImageIndex = 0;
                this.tree_room.Nodes.Add(trNodedel1);
            }
            else
            {
                for (int i = 0; i < resultcity; i++)
                {
                    string scityid = dscity.Tables[0].Rows[i]["city_id"].ToString();

                    System.Data.DataSet dsbuilds = new System.Data.DataSet();
                    int resultbuilds = AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqltext(scityid) + "'", ref dsbuilds);
                    if (resultbuilds < 1)
                    {
                        continue;
                    }

                    System.Windows.Forms.TreeNode trNode1 = new System.Windows.Forms.TreeNode();
                    trNode1.Text = dscity.Tables[0].Rows[i]["city_name"].ToString();
                    trNode1.ImageIndex = 0;
                    this.tree_room.Nodes.Add(trNode1);

                    for (int j = 0; j < dsbuilds.Tables[0].Rows.Count; j++)
                    {
                        System.Windows.Forms.TreeNode trNode2 = new System.Windows.Forms.TreeNode();
                        trNode2.Text = dsbuilds.Tables[0].Rows[j]["wb_name"].ToString();
                        trNode2.ImageIndex = 1;
                        trNode1.Nodes.Add(trNode2);
                    }
                }

                if (this.tree_room.Nodes.Count == 0)
                {
                    System.Windows.Forms.TreeNode trNodedel1 = new System.Windows.Forms.TreeNode();
                    trNodedel1.Text = "无楼宇信息";
                    trNodedel1.ImageIndex = 0;
                    this.tree_room.Nodes.Add(trNodedel1);
                }
                else
                {
                    // Only the first community is expanded.
                    this.tree_room.Nodes[0].ExpandAll();
                }
            }

        }
        //获得小区编号
        private string getcity_id(string scity_name)
        {

            // Maps a community name back to its id. With duplicate names the first row returned
            // wins; an unknown name gives "".
            System.Data.DataSet dscityinfo = new System.Data.DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + scity_name.Replace("'", "''") + "'", ref dscityinfo) > 0)
            {
                return dscityinfo.Tables[0].Rows[0]["city_id"].ToString();
            }
            else
            {
                return "";
            }
        }
        //获得楼宇编号
        private string getcitybuild_id(string scity_id, string sbuild_name)
        {
            // Same lookup for a building within a community. "" is returned when either name does
            // not match.
            System.Data.DataSet dscityinfo = new System.Data.DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + scity_id.Replace("'", "''") + "' and wb_name='" + sbuild_name.Replace("'", "''") + "'", ref dscityinfo) > 0)
            {
                return dscityinfo.Tables[0].Rows[0]["wb_id"].ToString();
            }
            else
            {
                return "";
            }
        }
        //加载房号层
        private void loadtreeroom_rooms(System.Windows.Forms.TreeNode trnode, string scity_id, string swb_id)
        {
            // Adds the room nodes under a building. The text always starts with user_id, because
            // tree_room_AfterSelect splits it on '|' and takes the first part. RM_SRVID "0" or any
            // unlisted value gives id or id||address; "1" gives id|name and then |address; "2"
            // gives id|bankid and then |address. Example: "A101||Main" splits into A101, an empty
            // part and Main.
            System.Data.DataSet dsrooms = new System.Data.DataSet();
            int resultrooms = AppStart.DataResp.Readdata("select * from wg_userinit where city_id='" + sqltext(scity_id) + "' and build_id='" + sqltext(swb_id) + "' order by user_listid", ref dsrooms);
            if (resultrooms < 1) return;
            for (int i = 0; i < resultrooms; i++)
            {
                System.Windows.Forms.TreeNode trNode = new System.Windows.Forms.TreeNode();
                string sRm_sysid = dsrooms.Tables[0].Rows[i]["RM_SRVID"].ToString();
                if (sRm_sysid == "0")
                {
                    trNode.Text = dsrooms.Tables[0].Rows[i]["user_id"].ToString();
                    if (dsrooms.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        trNode.Text = dsrooms.Tables[0].Rows[i]["user_id"].ToString() + "||" + dsrooms.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                else if (sRm_sysid == "1")
                {
                    trNode.Text = dsrooms.Tables[0].Rows[i]["user_id"].ToString() + "|" + dsrooms.Tables[0].Rows[i]["user_name"].ToString();
                    if (dsrooms.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        trNode.Text = trNode.Text + "|" + dsrooms.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                else if (sRm_sysid == "2")
                {
                    trNode.Text = dsrooms.Tables[0].Rows[i]["user_id"].ToString() + "|" + dsrooms.Tables[0].Rows[i]["user_bankid"].ToString();
                    if (dsrooms.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        trNode.Text = trNode.Text + "|" + dsrooms.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                else
                {
                    trNode.Text = dsrooms.Tables[0].Rows[i]["user_id"].ToString();
                    if (dsrooms.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        trNode.Text = trNode.Text + "||" + dsrooms.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                trnode.Nodes.Add(trNode);
            }
        }
        #endregion

        #region 窗体按钮事件

        //查询
        private void tsb_Find_Click(object sender, System.EventArgs e)
        {
            // Find queries every accessible room. Settlement is disabled until checkTosum sees a
            // checked row again.
            this.BN_Find.Enabled = false;
            this.BN_dikou.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();
            // Clears the grid first, so a query that stops early leaves it empty instead of
            // showing old rows.
            commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");
            this.loaduser("");
            this.BN_Find.Enabled = true;
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
        }

        //帮助
        private void BN_Help_Click(object sender, System.EventArgs e)
        {
            // In OEM mode the button does nothing. Otherwise the help page is opened with the
            // default handler, and any failure to launch is ignored.
            if (AppStart.is_oem)
            {
            }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start("http://www.help.example/help/sfgl/thread-192-1-1.aspx");
                }
                catch
                {
                }
            }
        }

        private void tree_room_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // The selected room id is cleared first and set again only by a room selection.
            System.Windows.Forms.TreeNode trNode = e.Node;
            s_selected_rmid = "";
            if (trNode == null) return;
            // Building level: ids are resolved from the parent and node names. Rooms are loaded
            // into the tree on first use, and the query is limited to that building.
            if (trNode.Level == 1)//楼宇信息
            {
                this.Cursor = Cursors.WaitCursor;
                
                this.BN_Find.Enabled = false;
                AddMsg("正在查询,请稍候...");
                AppStart.ShowWait();
                commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");

                //小区信息
                string scity_id = getcity_id(trNode.Parent.Text);
                //楼宇信息
                string swb_id = getcitybuild_id(scity_id, trNode.Text);
                //增加房间树
                bool bisaddroom = false;
                // A building that already has child nodes is not reloaded, so rooms added later
                // appear only after the form is reopened.
                if (trNode.Nodes.Count > 0)
                {
                    bisaddroom = true;
                }
                if (!bisaddroom)
                {
                    if (scity_id != "" && swb_id != "")
                    {
                        this.loadtreeroom_rooms(trNode, scity_id, swb_id);
                    }
                }

                string sWhere = "";
                sWhere = sWhere + " and wg_userinit.city_id='" + sqltext(scity_id) + "'";
                sWhere = sWhere + " and wg_userinit.build_id='" + sqltext(swb_id) + "'";
                this.loaduser(sWhere);
                AppStart.HideWait();
            }
            else if (trNode.Level == 2)//房间
            {
                this.Cursor = Cursors.WaitCursor;
                string[] okok = trNode.Text.Split(new char[] { '|' });

                
                this.BN_Find.Enabled = false;
                AddMsg("正在查询,请稍候...");
                AppStart.ShowWait();
                commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");

                string sWhere = "";
                sWhere = sWhere + " and wg_userinit.user_id='" + sqltext(okok[0]) + "'";
                this.loaduser(sWhere);
                s_selected_rmid = okok[0];
            }
            else if (trNode.Level == 0)//小区级
            {
                
                this.Cursor = Cursors.WaitCursor;

                this.BN_Find.Enabled = false;
                AddMsg("正在查询,请稍候...");
                AppStart.ShowWait();
               
                commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");

                

                string sWhere = "";
                sWhere = sWhere + " and wg_userinit.city_id='" + sqltext(getcity_id(trNode.Text)) + "'";

                this.loaduser(sWhere);
                s_selected_rmid = "";
                
            }



            // Shared tail for every level. It also runs for the building branch, which has already
            // hidden the wait window.
            AddMsg("Ready");
            this.BN_Find.Enabled = true;
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        //创建列表项
        private void InitDataGridView()
        {
            // Defines the grid columns. The fixed part has 18 columns, cells 0 to 17; the per-item
            // columns follow in dtcoltable_list order, with widths from Basicfs.getfeenocollength.
            // Column index matters: BN_dikou_Click reads cells 11, 12, 13, 16 and 17, and the
            // selection code reads cell 1.
            this.table1.BeginUpdate();
            System.Collections.Generic.List<XPTable.Models.Column> col = new System.Collections.Generic.List<XPTable.Models.Column>();
            col.Add(commonclass.getTextcolumn("序号", 40, 1, false, true, false, "rowindex", 0));
            col.Add(commonclass.getCheckBoxColumn("选择", 40, 1, true, true, true, "rowselect", 1));

            // The room id and name widths come from saved settings, falling back to 100 and 180.
            col.Add(commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth", 100), 1, false, true, true, "user_id", 2));
            col.Add(commonclass.getTextcolumn("客户名称", AppStart.getwidthconfig("frmuser_username_colwidth", 180), 1, false, true, true, "user_name", 3));
            col.Add(commonclass.getTextcolumn("地址", 140, 1, false, false, true, "user_address", 4));
            col.Add(commonclass.getTextcolumn("手机号码", 90, 1, false, false, true, "user_mobile", 5));
            col.Add(commonclass.getTextcolumn("银行账号", 90, 1, false, false, true, "user_bankid", 6));
            col.Add(commonclass.getTextcolumn("计费起始日期", 100, 1, false, true, true, "start_time", 7));
            col.Add(commonclass.getTextcolumn("计费截止日期", 100, 1, false, true, true, "end_time", 8));
            col.Add(commonclass.getTextcolumn("滞纳金起始日期", 110, 1, false, false, true, "fee_end", 9));
            col.Add(commonclass.getTextcolumn("逾期天数", 80, 1, false, false, true, "fee_overdays", 10));
            col.Add(commonclass.getNumbercolumn("应收金额", 80, 2, false, true, true, "fee_total", 11));
            col.Add(commonclass.getNumbercolumn("滞纳金", 60, 2, false, true, true, "fee_znj", 1));
            col.Add(commonclass.getNumbercolumn("应收合计", 80, 2, false, true, true, "fee_yshz", 13));
            col.Add(commonclass.getTextcolumn("应收明细", 300, 0, false, false, true, "fee_mx", 14));
            col.Add(commonclass.getTextcolumn("应收明细带日期", 500, 0, false, false, true, "fee_mx_date", 15));
            col.Add(commonclass.getNumbercolumn("预收余额", 80, 2, false, true, true, "prefee_total", 16));
            col.Add(commonclass.getNumbercolumn("抵扣后余额", 80, 2, false, true, true, "prefee_total_dkleft", 17));
            
            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int i = 0; i < dtcoltable_list.Rows.Count; i++)
                {
                    col.Add(commonclass.getNumbercolumn(dtcoltable_list.Rows[i]["colname"].ToString(), Basicfs.getfeenocollength(dtcoltable_list.Rows[i]["colname"].ToString()), 2, false, true, true, "fee_totals", 4));
                }
            }

            XPTable.Models.Column[] cols = col.ToArray();
            this.table1.ColumnModel = new XPTable.Models.ColumnModel(cols);
            this.table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            // Starts with an empty model so the grid has a model before the first query.
            this.table1.TableModel = new XPTable.Models.TableModel();
            this.table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            this.table1.FullRowSelect = true;
            this.table1.NoItemsText = "";
            table1.EndUpdate();
        }

        #region 预收抵扣
        //加载预存查询
        private void loadcx(string sGARD_ID, string sBUILD_ID, string sRM_ID)
        {
            // Builds rows from getyscxdata, in this order: index, checkbox, room id, name, start,
            // end, charges, late fee, reduction, total due, balance, balance after, detail ids. An
            // empty filter keeps every room that has both arrears and a positive balance.
            commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");
            //查询
            string sEND_TIME = "";
            if (this.t_feetime_end.Checked) sEND_TIME = this.t_feetime_end.Value.ToString("yyyy-MM-dd");

            string sFilTer = "";
            
            //收费项目
            string[] sFEE_NO = getfeenokk();
            //读取收费项目资料
            System.Data.DataSet dsfeeitembase = new System.Data.DataSet();
            AppStart.DataResp.Readdata("select * from wg_feeitem", ref dsfeeitembase);

            #region 构建查询表架构
            System.Data.DataTable RespTable = new System.Data.DataTable("RespTable");
            RespTable.Columns.Add("listid", typeof(string));
            RespTable.Columns.Add("GARD_ID", typeof(string));
            RespTable.Columns.Add("RM_ID", typeof(string));
            RespTable.Columns.Add("CUST_NAME", typeof(string));
            RespTable.Columns.Add("YS_AMOUNT", typeof(string));
            RespTable.Columns.Add("START_TIME", typeof(string));
            RespTable.Columns.Add("END_TIME", typeof(string));
            RespTable.Columns.Add("FEE_TOTAL", typeof(string));
            RespTable.Columns.Add("FEE_ZNJ", typeof(string));
            RespTable.Columns.Add("FEE_TOTALSUB", typeof(string));
            RespTable.Columns.Add("FEE_HZ", typeof(string));
            RespTable.Columns.Add("FEE_MX", typeof(string));
            RespTable.Columns.Add("FEE_MX_KEYS", typeof(string));
            RespTable.Columns.Add("FEE_MX_STATUS", typeof(string));
            RespTable.Columns.Add("FEE_LEFT", typeof(string));
            #endregion

            this.getyscxdata(AppStart.DataResp, sGARD_ID, sBUILD_ID, sRM_ID, sFEE_NO, sEND_TIME, sFilTer, ref RespTable);

            if (RespTable.Rows.Count < 1) return;

            XPTable.Models.Row[] rows = new XPTable.Models.Row[RespTable.Rows.Count];
            for (int i = 0; i < RespTable.Rows.Count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                rows[i] = new XPTable.Models.Row();
                rows[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell("", false));
                rows[i].Cells.Add(new XPTable.Models.Cell(RespTable.Rows[i]["RM_ID"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(RespTable.Rows[i]["CUST_NAME"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(RespTable.Rows[i]["START_TIME"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(RespTable.Rows[i]["END_TIME"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(RespTable.Rows[i]["FEE_TOTAL"].ToString())));
                rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(RespTable.Rows[i]["FEE_ZNJ"].ToString())));
                rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(RespTable.Rows[i]["FEE_TOTALSUB"].ToString())));
                rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(RespTable.Rows[i]["FEE_HZ"].ToString())));
                rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(RespTable.Rows[i]["YS_AMOUNT"].ToString())));
                rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(RespTable.Rows[i]["FEE_LEFT"].ToString())));
                rows[i].Cells.Add(new XPTable.Models.Cell(RespTable.Rows[i]["FEE_MX"].ToString()));
                // A room whose balance cannot cover the total due gets a disabled, read-only
                // checkbox. BN_select_Click and BN_unselect_Click skip such cells.
                if (Basicfs.getdecimal(RespTable.Rows[i]["FEE_LEFT"].ToString()) < 0.00M)
                {
                    rows[i].Cells[1].Enabled = false;
                    rows[i].Cells[1].Editable = false;
                }
            }

            this.table1.BeginUpdate();
            this.table1.TableModel = new XPTable.Models.TableModel(rows);
            this.table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            this.table1.EndUpdate();
        }
        //读收费项目--串
        private string[] getfeenokk()
        {
            // Same checks as getfeeitem_new, but returns the fee numbers as an array, or null when
            // the tree is empty, the root is unchecked or there are no items.
            if (treeView2.Nodes.Count < 1) return null;
            System.Windows.Forms.TreeNode trNode = treeView2.Nodes[0];
            if (!trNode.Checked) return null;
            if (trNode.Nodes.Count == 0) return null;
            int select_cou = 0;
            int i = 0;
            for (i = 0; i < trNode.Nodes.Count; i++)
            {
                if (trNode.Nodes[i].Checked)
                {
                    select_cou++;
                }
            }

            if (select_cou == 1)
            {
                for (i = 0; i < trNode.Nodes.Count; i++)
                {
                    if (trNode.Nodes[i].Checked)
                    {
                        return new string[] { getfeeno(trNode.Nodes[i].Text) };
                    }
                }
                return null;
            }
            else
            {
                // Builds "a,b," and drops the trailing comma before splitting. Example: F01 and
                // F03 checked give { "F01", "F03" }.
                string strre = "";
                for (i = 0; i < trNode.Nodes.Count; i++)
                {
                    if (trNode.Nodes[i].Checked)
                        strre += string.Format("{0},", getfeeno(trNode.Nodes[i].Text));
                }

                strre = strre.Remove(strre.Length - 1);
                return strre.Split(',');
            }

        }
        //读收费项目--原来
        private string getfeeno(string sfee_name)
        {
            // Exactly one item must have this name; no match or a duplicate name both give "".
            System.Data.DataSet dsfeeinfo = new System.Data.DataSet();
            if (AppStart.DataResp.Readdata("select fee_no from wg_feeitem where fee_name='" + sfee_name.Replace("'", "''") + "'", ref dsfeeinfo) == 1)
            {
                return dsfeeinfo.Tables[0].Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        //字符串常量中的单引号转义
        private static string sqltext(string s)
        {
            // Doubles single quotes so a value can sit inside a quoted literal. The same rule
            // applies to SQL text and to DataTable.Select filters. Example: O'Neil becomes
            // O''Neil. null becomes "".
            return s == null ? "" : s.Replace("'", "''");
        }

        #region new

        private void getyscxdata(DataOdbc dsk, string sGARD_ID, string sBUILD_ID, string sRM_ID, string[] sFEE_NO, string sEND_TIME, string query_FILTER, ref System.Data.DataTable RespTable)
        {
            // Quoted IN-list of the requested fee numbers.
            string sInFeeidList = "";
            for (int i = 0; i < sFEE_NO.Length; i++)
            {
                if (sInFeeidList == "")
                {
                    sInFeeidList = sInFeeidList + "'" + sqltext(sFEE_NO[i]) + "'";
                }
                else
                {
                    sInFeeidList = sInFeeidList + ",'" + sqltext(sFEE_NO[i]) + "'";
                }
            }

            System.Data.DataSet dsrooms_hj = new System.Data.DataSet();
            string sSql = "";
            // Rooms that have at least one history record with fee_classid "03", the class ysdk
            // writes for advance-payment records. Optionally limited to one room.
            sSql = "select distinct user_id from wg_feerecs_his where fee_classid='" + "03" + "'";
            
            if (sRM_ID != "") sSql = sSql + " and user_id='" + sqltext(sRM_ID) + "'";
            int result_rooms_hj = dsk.Readdata(sSql, ref dsrooms_hj);
            if (result_rooms_hj < 1) return;

            System.Data.DataSet dsrooms = new System.Data.DataSet();
            int rooms = 0;
            sSql = "select user_id from wg_userinit";
            string sWhere = "";

            // With no community id given, the room list is limited to the accessible communities.
            if (sGARD_ID == "")
            {
                if (sWhere == "")
                {
                    sWhere = sWhere + " where city_id in(" + AppStart.access_valid_cities + ")";
                }
                else
                {
                    sWhere = sWhere + " and city_id='" + sqltext(sGARD_ID) + "'";
                }
            }
            if (sBUILD_ID != "")
            {
                if (sWhere == "")
                {
                    sWhere = sWhere + " where build_id='" + sqltext(sBUILD_ID) + "'";
                }
                else
                {
                    sWhere = sWhere + " and build_id='" + sqltext(sBUILD_ID) + "'";
                }
            }
            if (sRM_ID != "")
            {
                if (sWhere == "")
                {
                    sWhere = sWhere + " where user_id='" + sqltext(sRM_ID) + "'";
                }
                else
                {
                    sWhere = sWhere + " and user_id='" + sqltext(sRM_ID) + "'";
                }
            }

            rooms = dsk.Readdata(sSql + sWhere + " order by user_listid", ref dsrooms);


            string sRmidsForSql = "";
            string sRmified = "";

            // Keeps rooms, in user_listid order, that appear in the distinct history list.
            // Distinct means a match has exactly one row. sRmified is the plain comma list that
            // drives the loop below.
            for (int i = 0; i < rooms; i++)
            {
                string sRM_ID_tmp = dsrooms.Tables[0].Rows[i]["user_id"].ToString();
                System.Data.DataRow[] findrows = dsrooms_hj.Tables[0].Select("user_id='" + sqltext(sRM_ID_tmp) + "'");
                if (findrows != null)
                {
                    if (findrows.Length == 1)
                    {
                        if (sRmidsForSql == "")
                        {
                            sRmidsForSql = sRmidsForSql + "'" + sqltext(sRM_ID_tmp) + "'";
                            sRmified = sRmified + sRM_ID_tmp;
                        }
                        else
                        {
                            sRmidsForSql = sRmidsForSql + ",'" + sqltext(sRM_ID_tmp) + "'";
                            sRmified = sRmified + "," + sRM_ID_tmp;
                        }
                    }
                }
            }


            //筛选出周期性费用收费项目编号列表
            string sZqxFeenoList = "";
            string sFeeNoLeft = "";
            System.Data.DataSet sFeeitemInfo = new System.Data.DataSet();
            // Splits the requested items into periodic ("周期性") and all others. getqfinfo applies
            // the cut-off date only to the periodic ones.
            int iFeeitemLeft = dsk.Readdata("select * from wg_feeitem where fee_no in(" + sInFeeidList + ")", ref sFeeitemInfo);
            for (int i = 0; i < iFeeitemLeft; i++)
            {
                if (sFeeitemInfo.Tables[0].Rows[i]["fee_sffs"].ToString() == "周期性")//周期性收费方式
                {
                    if (sZqxFeenoList == "")
                    {
                        sZqxFeenoList = sZqxFeenoList + "'" + sqltext(sFeeitemInfo.Tables[0].Rows[i]["FEE_NO"].ToString()) + "'";
                    }
                    else
                    {
                        sZqxFeenoList = sZqxFeenoList + ",'" + sqltext(sFeeitemInfo.Tables[0].Rows[i]["FEE_NO"].ToString()) + "'";
                    }
                }
                else
                {
                    if (sFeeNoLeft == "")
                    {
                        sFeeNoLeft = sFeeNoLeft + "'" + sqltext(sFeeitemInfo.Tables[0].Rows[i]["FEE_NO"].ToString()) + "'";
                    }
                    else
                    {
                        sFeeNoLeft = sFeeNoLeft + ",'" + sqltext(sFeeitemInfo.Tables[0].Rows[i]["FEE_NO"].ToString()) + "'";
                    }
                }
            }

            // No room qualifies, so RespTable stays empty.
            if (sRmified == "") return;

            string[] okok = sRmified.Split(new char[] { ',' });
            // Progress step per room. Example: 8 rooms give 12.5, so the room at index 3 shows 37.
            decimal iprogv = 100.00M / okok.Length;
            AppStart.ShowWaitMsg("");
            for (int ii = 0; ii < okok.Length; ii++)
            {
                System.Windows.Forms.Application.DoEvents();
                int iprogs = (int)(iprogv * ii);
                AppStart.ShowWaitPos(iprogs);

                string user_id_c = okok[ii];
                decimal out_qftotal = 0.00M;
                string out_qfmx = "";
                decimal out_znjtotal = 0.00M;
                decimal out_subjmtotal = 0.00M;
                decimal out_ystotal = 0.00M;
                string out_qfstarttime = "";
                string out_qfendtime = "";

                getqfinfo(dsk, System.DateTime.Now, user_id_c, sEND_TIME, sFeeitemInfo, sZqxFeenoList, sFeeNoLeft, out out_qftotal, out out_qfmx, out out_znjtotal, out out_subjmtotal, out out_ystotal, out out_qfstarttime, out out_qfendtime);

                // Rooms with no arrears or no positive balance are skipped. Filter "0" keeps only
                // rooms whose balance covers the arrears; "1" keeps only rooms whose balance does
                // not exceed them.
                if (out_qftotal <= 0.00M) continue;//无欠费信息
                if (out_ystotal <= 0.00M) continue;//无预收余额
                
                if (query_FILTER == "")
                {
                }
                else if (query_FILTER == "0")
                {
                    if (out_ystotal < out_qftotal) continue;
                }
                else if (query_FILTER == "1")
                {
                    if (out_ystotal > out_qftotal) continue;
                }

                System.Data.DataRow dr = RespTable.NewRow();
                dr["listid"] = Guid.NewGuid().ToString();
                dr["GARD_ID"] = sGARD_ID;
                dr["RM_ID"] = user_id_c;
                dr["CUST_NAME"] = Dataapps.get_username(AppStart.DataResp, user_id_c);
                dr["YS_AMOUNT"] = out_ystotal.ToString("0.00");
                dr["START_TIME"] = out_qfstarttime;
                dr["END_TIME"] = out_qfendtime;
                dr["FEE_TOTAL"] = out_qftotal.ToString("0.00");
                dr["FEE_ZNJ"] = out_znjtotal.ToString("0.00");
                dr["FEE_TOTALSUB"] = out_subjmtotal.ToString("0.00");
                // Total due is arrears plus late fee minus reduction, and FEE_LEFT is the balance
                // minus that. Example: 300.00 plus 12.50 minus 0 is 312.50; against a balance of
                // 500.00 this leaves 187.50.
                dr["FEE_HZ"] = (out_qftotal + out_znjtotal - out_subjmtotal).ToString("0.00");
                dr["FEE_MX"] = out_qfmx;
                dr["FEE_MX_KEYS"] = out_qfmx;
                dr["FEE_MX_STATUS"] = "0";
                dr["FEE_LEFT"] = (out_ystotal - (out_qftotal + out_znjtotal - out_subjmtotal)).ToString("0.00");
                RespTable.Rows.Add(dr);
                RespTable.AcceptChanges();
            }


        }
        private void getqfinfo(DataOdbc dsk, System.DateTime server_time, string sRM_ID, string sEND_TIME, System.Data.DataSet dsfeeitembas, string s_ins_feeno_zqx, string s_ins_feeno_qt, out decimal qftotal, out string qfmx, out decimal znjtotal, out decimal subjmtotal, out decimal ystotal, out string qfstarttime, out string qfendtime)
        {
            // All outputs are set first, so the early return below still leaves valid zero values.
            qftotal = 0.00M;
            qfmx = "";
            znjtotal = 0.00M;
            subjmtotal = 0.00M;
            ystotal = 0.00M;
            qfstarttime = "";
            qfendtime = "";

            string sSql = "";
            string feermLubIdList = "";
            System.Data.DataSet dsfeersids = new System.Data.DataSet();
            // Unpaid periodic receivables (REC_STATUS 1 or 2) whose END_TIME is on or before the
            // cut-off. The comparison is on strings, which orders yyyy-MM-dd values correctly.
            // qfmx collects the FS_IDs joined by '*'; feermLubIdList collects the same ids as a
            // quoted SQL list.
            if (s_ins_feeno_zqx != "")
            {
                sSql = "select FS_ID from wg_feerecs where user_id='" + sqltext(sRM_ID) + "' and FEE_NO in(" + s_ins_feeno_zqx + ") and REC_STATUS in('1', '2') ";
                if (sEND_TIME != "") sSql = sSql + " and END_TIME <= '" + sqltext(sEND_TIME) + "'";
                int tmpcount = dsk.Readdata(sSql, ref dsfeersids);
                if (tmpcount > 0)
                {
                    for (int j = 0; j < tmpcount; j++)
                    {
                        if (qfmx == "")
                        {
                            qfmx = qfmx + dsfeersids.Tables[0].Rows[j]["FS_ID"].ToString();
                        }
                        else
                        {
                            qfmx = qfmx + "*" + dsfeersids.Tables[0].Rows[j]["FS_ID"].ToString();
                        }
                        if (feermLubIdList == "")
                        {
                            feermLubIdList = feermLubIdList + "'" + sqltext(dsfeersids.Tables[0].Rows[j]["FS_ID"].ToString()) + "'";
                        }
                        else
                        {
                            feermLubIdList = feermLubIdList + ",'" + sqltext(dsfeersids.Tables[0].Rows[j]["FS_ID"].ToString()) + "'";
                        }
                    }
                }
            }
            // Reset empties the DataSet so the next Readdata fills a fresh Tables[0] instead of
            // adding to the previous result.
            dsfeersids.Reset();
            // Unpaid non-periodic receivables, with no date limit.
            if (s_ins_feeno_qt != "")
            {
                sSql = "select FS_ID from wg_feerecs where user_id='" + sqltext(sRM_ID) + "' and FEE_NO in(" + s_ins_feeno_qt + ") and REC_STATUS in('1', '2') ";
                int tmpcount = dsk.Readdata(sSql, ref dsfeersids);
                if (tmpcount > 0)
                {
                    for (int j = 0; j < tmpcount; j++)
                    {
                        if (qfmx == "")
                        {
                            qfmx = qfmx + dsfeersids.Tables[0].Rows[j]["FS_ID"].ToString();
                        }
                        else
                        {
                            qfmx = qfmx + "*" + dsfeersids.Tables[0].Rows[j]["FS_ID"].ToString();
                        }
                        if (feermLubIdList == "")
                        {
                            feermLubIdList = feermLubIdList + "'" + sqltext(dsfeersids.Tables[0].Rows[j]["FS_ID"].ToString()) + "'";
                        }
                        else
                        {
                            feermLubIdList = feermLubIdList + ",'" + sqltext(dsfeersids.Tables[0].Rows[j]["FS_ID"].ToString()) + "'";
                        }
                    }
                }
            }
            dsfeersids.Reset();

            //读取历史
            sSql = "select * from wg_feerecs where user_id='" + sqltext(sRM_ID) + "' and FS_ID in(" + feermLubIdList + ") and REC_STATUS in('1', '2') ";
            // Full rows for the collected ids. With none found, the outputs keep their zero
            // values, including the balance.
            int fecount = dsk.Readdata(sSql, ref dsfeersids);
            if (fecount < 1) return;
            System.Data.DataSet dsfeermcontext = new System.Data.DataSet();
            // The room's charge definitions, used below to look up per-room late-fee rates.
            int rcount = dsk.Readdata("select * from wg_feermmx where user_id='" + sqltext(sRM_ID) + "'", ref dsfeermcontext);

            for (int j = 0; j < fecount; j++)
            {
                string sFee_no = dsfeersids.Tables[0].Rows[j]["FEE_NO"].ToString();
                string sFs_id = dsfeersids.Tables[0].Rows[j]["FS_ID"].ToString();
                decimal fFee_total = Basicfs.getdecimal(dsfeersids.Tables[0].Rows[j]["FEE_TOTAL"].ToString());
                decimal sFee_znj = 0.00M;

                string sST = dsfeersids.Tables[0].Rows[j]["START_TIME"].ToString();
                string sET = dsfeersids.Tables[0].Rows[j]["END_TIME"].ToString();

                // Tracks the earliest start and latest end across the receivables, ignoring empty
                // values.
                if (sST != "")
                {
                    if (qfstarttime == "")
                    {
                        qfstarttime = sST;
                    }
                    else
                    {
                        if (Basicfs.getdatetime(sST) < Basicfs.getdatetime(qfstarttime))
                        {
                            qfstarttime = sST;
                        }
                    }
                }
                if (sET != "")
                {
                    if (qfendtime == "")
                    {
                        qfendtime = sET;
                    }
                    else
                    {
                        if (Basicfs.getdatetime(sET) > Basicfs.getdatetime(qfendtime))
                        {
                            qfendtime = sET;
                        }
                    }
                }

                decimal sFee_zjm = 0.00M;

                string sEnd = dsfeersids.Tables[0].Rows[j]["fee_end"].ToString();
                // A late fee is charged only when fee_end is set. Temporary items take the rate
                // from the item itself. Other items take it from the room's definition, but only
                // when exactly one matches. A failed lookup leaves the rate at 0.
                if (sEnd != "")
                {
                    decimal sfsnum;
                    sfsnum = 0.00M;
                    try
                    {
                        System.Data.DataRow[] dr_fs = dsfeeitembas.Tables[0].Select("fee_no='" + sqltext(sFee_no) + "'");
                        if (dr_fs != null)
                        {
                            if (dr_fs.Length == 1)
                            {
                                if (dr_fs[0]["fee_sffs"].ToString() == "临时性")//临时性收费方式
                                {
                                    sfsnum = Basicfs.getdecimal(dr_fs[0]["fee_znjbl"].ToString());
                                }
                                else
                                {
                                    //周期性或是一次性
                                    if (rcount > 0)
                                    {
                                        System.Data.DataRow[] deRows = dsfeermcontext.Tables[0].Select("fee_no='" + sqltext(sFee_no) + "' and user_id='" + sqltext(sRM_ID) + "'");
                                        if (deRows != null)
                                        {
                                            if (deRows.Length == 1)
                                            {
                                                sfsnum = Basicfs.getdecimal(deRows[0]["fee_znjbl"].ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                    catch { }

                    // fee_end must hold digits at positions 0-3, 5-6 and 8-9, as in yyyy-MM-dd.
                    // Anything else throws out of this method, because this parse is outside the
                    // try.
                    System.DateTime dtEnd = new System.DateTime(int.Parse(sEnd.Substring(0, 4)), int.Parse(sEnd.Substring(5, 2)), int.Parse(sEnd.Substring(8, 2)));

                    System.TimeSpan delta = server_time - dtEnd;
                    // Late fee = rate × amount × whole days since fee_end, rounded to two places
                    // through the string format. Example: 0.003 × 200 × 10 days = 6.00. A fee_end
                    // in the future gives a negative number of days and so a negative fee.
                    sFee_zjm = decimal.Parse((sfsnum * fFee_total * delta.Days).ToString("0.00"));

                }


                

                qftotal = qftotal + fFee_total;
                znjtotal = znjtotal + sFee_zjm;
                // sFee_znj stays 0 in this method, so subjmtotal comes back as 0.
                subjmtotal = subjmtotal + sFee_znj;

            }

            // The balance is read once per room after the loop, through Dataapps.getprefee.
            ystotal = Dataapps.getprefee(sRM_ID);
        }
        #endregion

        //带选择的项目自动变化
        private void treeView2_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Only mouse clicks are handled. Checked values set inside this handler raise
            // AfterCheck again with a non-mouse action, which returns here at once and stops the
            // cascade from recursing.
            if (e.Action != System.Windows.Forms.TreeViewAction.ByMouse) return;//只响应鼠标事件

            
            System.Windows.Forms.TreeNode trNode = e.Node;
            int level = trNode.Level;
            // Ticking or clearing the root copies its state to every item.
            if (level == 0)//统一设定
            {
                
                if (trNode.Nodes.Count > 0)
                {

                    for (int i = 0; i < trNode.Nodes.Count; i++)
                    {
                        if (trNode.Checked)
                        {
                            trNode.Nodes[i].Checked = true;
                        }
                        else
                        {
                            trNode.Nodes[i].Checked = false;
                        }
                    }
                }
            }
            else if (level == 1)//单个
            {
                // Keeps the root ticked while at least one item is ticked. Clearing the last item
                // clears the root, and then getfeeitem_new returns nothing and queries stop early.
                System.Windows.Forms.TreeNode OwnFatherNode = trNode.Parent;
                int select_cou = 0;
                for (int i = 0; i < OwnFatherNode.Nodes.Count; i++)
                {
                    if (OwnFatherNode.Nodes[i].Checked)
                    {
                        select_cou++;
                    }
                }
                if (select_cou == 0)
                {
                    OwnFatherNode.Checked = false;
                }
                else
                {
                    OwnFatherNode.Checked = true;
                }
            }
        }

        #endregion

        #region 副本复杂
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Sorting reorders rows, so the index column is renumbered to match the new order.
            commonclass.BuildRowIndex(table1);
        }
        #endregion

        #region 抵扣
        //计算表格中已选项   
        private int checkTosum()
        {
            // Counts ticked selection cells and enables Settle only when at least one is ticked.
            // An empty or missing model counts as 0.
            if (this.table1.TableModel == null) 
            {
                this.BN_dikou.Enabled = false;
                return 0;
            }
            if (this.table1.TableModel.Rows.Count < 1)
            {
                this.BN_dikou.Enabled = false;
                return 0;
            }

            int iallcount = 0;
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                if (this.table1.TableModel.Rows[i].Cells[1].Checked)
                {
                    iallcount++;
                }
            }
            if (iallcount > 0)
            {
                this.BN_dikou.Enabled = true;
            }
            else
            {
                this.BN_dikou.Enabled = false;
            }
            return iallcount;

        }

        //单元格状态发生改变
        private void table1_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
        {
            // Keeps the Settle button in step with every checkbox change.
            checkTosum();
        }
        //批量抵扣
        private void BN_dikou_Click(object sender, System.EventArgs e)
        {
            // Settles the ticked rooms. Preconditions are checked in order: a tick, confirmation
            // (Cancel is the default button), an item of type "预收款", a non-empty item table and
            // the server time. Each failure restores the buttons and cursor before returning.
            if (checkTosum() < 1)
            {
                System.Windows.Forms.MessageBox.Show("请选择要抵扣的房间!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }
            if (System.Windows.Forms.MessageBox.Show("请注意,即将执行所选房间的抵扣操作,确认吗?", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            //锁定按钮
            this.BN_dikou.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在抵扣,请稍候...");
            AppStart.ShowWaitMsg("正在抵扣,请稍候...");
            //读取预收款的项目编号
            System.Data.DataSet dyushoufeeDs = new System.Data.DataSet();
            // The first item of type "预收款" supplies the number, name and class of the
            // advance-payment expense record that ysdk writes.
            if (AppStart.DataResp.Readdata("select top 1 * from wg_feeitem where fee_type='预收款' ", ref dyushoufeeDs) != 1)
            {
                this.BN_dikou.Enabled = true;
                AddMsg("抵扣错误!");
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
                System.Windows.Forms.MessageBox.Show("预收款项目不存在!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }
            #region 取收费参数配置
            System.Data.DataSet feeitemDs = new System.Data.DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_feeitem", ref feeitemDs) < 1)
            {
                this.BN_dikou.Enabled = true;
                AddMsg("抵扣错误!");
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
                System.Windows.Forms.MessageBox.Show("基础收费项目不存在!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }

            #endregion

            //取服务器时间
            System.DateTime server_time = System.DateTime.Now;
            // Server time stamps every record of this run and is passed to ysdk.
            if (!Dataapps.getserver_time(AppStart.DataResp, ref server_time))
            {
                this.BN_dikou.Enabled = true;
                AddMsg("抵扣错误!");
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
                System.Windows.Forms.MessageBox.Show("获取系统时间失败!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
                return;
            }

            // Rooms settled in this run, kept once each for the notification loop at the end.
            System.Data.DataTable dealedRmidLis = new System.Data.DataTable();
            dealedRmidLis.Columns.Add("user_id", typeof(string));

            //开始处理
            int allrows = this.table1.TableModel.Rows.Count;
            int dealpos = 0;
            // Progress step per ticked row. The count is at least 1 here because of the first
            // check.
            decimal iprogv = 100.00M / this.checkTosum();
            this.BN_Find.Enabled = false;
            for (int i = 0; i < allrows; i++)
            {
                System.Windows.Forms.Application.DoEvents();

                // Rows are walked from the bottom. Removing row i_c then shifts only rows already
                // visited. Example: with 5 rows the order is 4, 3, 2, 1, 0.
                int i_c = allrows - 1 - i;
                if (!this.table1.TableModel.Rows[i_c].Cells[1].Checked) continue;
                string user_id = this.table1.TableModel.Rows[i_c].Cells[2].Text;
                string user_name = this.table1.TableModel.Rows[i_c].Cells[3].Text;

                // Cell 16 holds the balance and cell 17 the balance after settling. A row with no
                // positive balance, or whose balance would go negative, is removed from the grid
                // without posting anything.
                decimal mod_ysdk_ye = Basicfs.getdecimal(this.table1.TableModel.Rows[i_c].Cells[16].Data.ToString());
                decimal mod_ysdk_kyye= Basicfs.getdecimal(this.table1.TableModel.Rows[i_c].Cells[17].Data.ToString());
                if (mod_ysdk_ye > 0)
                {
                    if (mod_ysdk_kyye < 0)
                    {
                        this.table1.BeginUpdate();
                        this.table1.TableModel.Rows.RemoveAt(i_c);
                        this.table1.EndUpdate();

                        dealpos++;
                        AppStart.ShowWaitPos((int)((iprogv) * dealpos));
                        continue; //预收余额不足
                    }
                }
                else   
                {

                    this.table1.BeginUpdate();
                    this.table1.TableModel.Rows.RemoveAt(i_c);
                    this.table1.EndUpdate();

                    dealpos++;
                    AppStart.ShowWaitPos((int)((iprogv) * dealpos));
                    continue; //预收余额不足
                }

                System.Data.DataSet dsfeecont = new System.Data.DataSet();
                // The room must exist exactly once. Otherwise the row is skipped and stays in the
                // grid, still ticked.
                if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqltext(user_id) + "'", ref dsfeecont) != 1)
                {
                    continue;
                }
                // Carried into the receipt header as both the previous and the current value.
                decimal user_tyje = Basicfs.getdecimal(dsfeecont.Tables[0].Rows[0]["tryzero"].ToString());



                dealpos++;
                AppStart.ShowWaitPos((int)((iprogv) * dealpos));

                string seroorinfo = "";
                // Passes the grid amounts: cell 11 charges, 12 late fee, 13 receivable total and
                // 16 balance. ysdk rereads the detail rows from feedtmx, so the grid must come
                // from the current query.
                bool b_rt = ysdk(
                    server_time,
                    feeitemDs,
                    dyushoufeeDs,
                    user_id,
                    user_name,
                    user_tyje,
                    Basicfs.getdecimal(this.table1.TableModel.Rows[i_c].Cells[11].Data.ToString()),
                    Basicfs.getdecimal(this.table1.TableModel.Rows[i_c].Cells[12].Data.ToString()),
                    Basicfs.getdecimal(this.table1.TableModel.Rows[i_c].Cells[13].Data.ToString()),
                    Basicfs.getdecimal(this.table1.TableModel.Rows[i_c].Cells[16].Data.ToString()),
                    out seroorinfo
                    );
                // Only a successful posting removes the row and queues the room for notification.
                // A failed row stays in place.
                if (b_rt)
                {
                    //正常
                    this.table1.BeginUpdate();
                    this.table1.TableModel.Rows.RemoveAt(i_c);
                    this.table1.EndUpdate();
                    System.Data.DataRow[] drs = dealedRmidLis.Select("user_id='" + sqltext(user_id) + "'");
                    bool haveexisting = false;
                    if (drs != null)
                    {
                        if (drs.Length >= 1)
                        {
                            haveexisting = true;
                        }
                    }
                    if (!haveexisting)
                    {
                        System.Data.DataRow drnew = dealedRmidLis.NewRow();
                        drnew["user_id"] = user_id;
                        dealedRmidLis.Rows.Add(drnew);
                        dealedRmidLis.AcceptChanges();
                    }
                }
            }

            // After posting, each settled room is passed once to addmsg_swtx.
            if (dealedRmidLis.Rows.Count > 0)
            {
                for (int i = 0; i < dealedRmidLis.Rows.Count; i++)
                {
                    System.Windows.Forms.Application.DoEvents();

                    //短信监听处理
                    AppStart.fsApp.addmsg_swtx(dealedRmidLis.Rows[i]["user_id"].ToString());
                }
            }

            // Final state: Settle is disabled, the remaining rows are renumbered, and checkTosum
            // re-enables Settle if ticked rows are left.
            AppStart.ShowWaitPos(100);
            this.BN_Find.Enabled = true;
            this.BN_dikou.Enabled = false;
            commonclass.BuildRowIndex(this.table1);

            checkTosum();
            AddMsg("抵扣完成!");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }
        private bool ysdk(System.DateTime server_time, System.Data.DataSet dsfeenoinfo_all, System.Data.DataSet dsfeenoinfo2, string suserid, string susername, decimal userzero, decimal dfeetotal, decimal dznjtotal, decimal dhztotal, decimal dystotal, out string smsg)
        {
            //读取用户房间费用明细
            System.Data.DataRow[] mxrows = feedtmx.Select("RM_ID='" + sqltext(suserid) + "'");
            if (mxrows == null)
            {
                smsg = "未找到未收记录";
                return false;
            }
            if (mxrows.Length < 1)
            {
                smsg = "未找到未收记录";
                return false;
            }
            //确定是否有需要新生成的流水号
            int iMxAddCount = 0;
            // One new history id is needed for each detail row without an FS_ID. All of them are
            // fetched before the transaction starts.
            for (int i = 0; i < mxrows.Length; i++)
            {
                if (mxrows[i]["FS_ID"].ToString() == "")
                {
                    iMxAddCount++;
                }
            }

            #region 构建费用明细新序列号
            string[] feeids = null;
            if (iMxAddCount > 0)
            {
                feeids = new string[iMxAddCount];
                for (int i = 0; i < iMxAddCount; i++)
                {
                    if (!Dataapps.getsequence("wg_feerecs_his", 14, ref feeids[i]))
                    {
                        smsg = "收费流水号获取失败";
                        return false;
                    }
                }
            }
            #endregion

            // A single timestamp is shared by all records of this settlement.
            string sOpertime = Basicfs.GetTimeString(server_time);

            //构造收据头
            string ispay_rcid = "";
            string ispay_rcid_zf = "";
            long ispayrcid = 0;
            long ispayrcid_zf = 0;
            // Two receipt numbers are fetched. ispay_rcid is stored with a "YS" prefix for the
            // advance-payment expense. ispay_rcid_zf is stored with an "SF" prefix for the charges
            // paid. The expense receipt points to the charge receipt through pay_ysdkfphid.
            if (!PrintReport.Get_fph_id(ref ispay_rcid, ref ispayrcid))
            {
                smsg = "构造收费序列号失败";
                return false;
            }
            if (!PrintReport.Get_fph_id(ref ispay_rcid_zf, ref ispayrcid_zf))
            {
                smsg = "构造收费序列号失败";
                return false;
            }
            // Expense record for the advance-payment item: the amount is dhztotal as price and its
            // negative as total. Example: 312.50 gives fee_total -312.50.
            FeeRec Fee_th = new FeeRec();//建立预收支出流水
            Feefplist Fee_th_list = new Feefplist();//建立预收支出发票流水
            Fee_th.fph_id = ispay_rcid;
            Fee_th_list.fph_id = ispay_rcid;

            string sfs_id = "";
            if (!Dataapps.getsequence("wg_feerecs", 14, ref sfs_id))
            {
                smsg = "收费流水号获取失败";
                return false;
            }
            Fee_th.fs_id = sfs_id;
            Fee_th.user_id = suserid;
            Fee_th.fee_no = dsfeenoinfo2.Tables[0].Rows[0]["fee_no"].ToString();//项目编号
            Fee_th.fee_name = dsfeenoinfo2.Tables[0].Rows[0]["fee_name"].ToString();//项目名称
            Fee_th.fee_style = dsfeenoinfo2.Tables[0].Rows[0]["fee_style"].ToString();
            Fee_th.fee_type = dsfeenoinfo2.Tables[0].Rows[0]["fee_type"].ToString();
            Fee_th.fee_sffs = dsfeenoinfo2.Tables[0].Rows[0]["fee_sffs"].ToString();
            Fee_th.fee_price = dhztotal;//单价
            Fee_th.wglx_id = "";
            Fee_th.fee_zllater = 0.00M;//应收滞纳金
            Fee_th.fee_num = 0.00M;//数量
            Fee_th.create_time = sOpertime;
            Fee_th.create_man = AppStart.sLoginId;
            Fee_th.pay_time = sOpertime;//缴费时间
            Fee_th.pay_man = AppStart.sLoginId;
            Fee_th.change_status = "0";
            Fee_th.rec_status = "3";//记录状态:1,2未收费；3已收费
            Fee_th.fee_status = "1";
            Fee_th.fee_total = -1.00M * dhztotal;
            Fee_th.fee_ss = -1.00M * dhztotal;
            Fee_th.last_num = 0.00M;
            Fee_th.this_num = 0.00M;
            Fee_th.fee_bl = 1.00M;
            // The class follows the item type: "押金" gives "02" and "预收款" gives "03". The insert
            // below writes "03" regardless.
            if (dsfeenoinfo2.Tables[0].Rows[0]["fee_type"].ToString() == "押金")
            {
                Fee_th.fee_classid = "02";
            }
            else if (dsfeenoinfo2.Tables[0].Rows[0]["fee_type"].ToString() == "预收款")
            {
                Fee_th.fee_classid = "03";
            }

            Fee_th_list.fee_status = "1";
            Fee_th_list.fee_total = -1.00M * dhztotal;
            Fee_th_list.fee_total_ss = -1.00M * dhztotal;
            if (dsfeenoinfo2.Tables[0].Rows[0]["fee_type"].ToString() == "押金")
            {
                Fee_th_list.fee_classid = "02";
            }
            else if (dsfeenoinfo2.Tables[0].Rows[0]["fee_type"].ToString() == "预收款")
            {
                Fee_th_list.fee_classid = "03";
            }
            Fee_th_list.user_id = suserid;
            Fee_th_list.user_name = susername;
            Fee_th_list.fee_desp = "预收抵扣支出";
            Fee_th_list.fee_man = AppStart.sLoginId;
            Fee_th_list.fee_youhui = 0.00M;
            Fee_th_list.fee_zllater = 0.00M;
            Fee_th_list.fph_shenhe_status = "0";
            Fee_th_list.last_tryzero = 0.00M;
            Fee_th_list.this_tryzero = 0.00M;

            // Every record written in this settlement uses the payment method from
            // AppStart.sysYsdkskfs.
            Fee_th_list.payment = AppStart.sysYsdkskfs;
            Fee_th.payment = Fee_th_list.payment;
            Fee_th_list.pay_man = AppStart.sLoginId;
            Fee_th_list.pay_time = sOpertime;
            Fee_th_list.print_fpid = "";
            Fee_th_list.pay_isysdk = "1";
            Fee_th_list.pay_ysdkfphid = "SF" + ispay_rcid_zf;
            //转存流水
            OdbcCommand dbrc_0 = AppStart.DataResp.odbcconnection.CreateCommand();
            // All inserts and deletes share one transaction, so a room's settlement is committed
            // or rolled back as a whole.
            OdbcTransaction odbcTransaction_0 = AppStart.DataResp.odbcconnection.BeginTransaction();
            dbrc_0.Connection = AppStart.DataResp.odbcconnection;
            dbrc_0.Transaction = odbcTransaction_0;
            try
            {
                dbrc_0.Parameters.Clear();

                int feeids_index = 0;
                // Each detail row keeps its existing FS_ID (fee_ishand "1") or takes the next
                // pre-fetched id (fee_ishand "0"). feeids_index moves only for empty FS_IDs, so it
                // uses exactly the ids counted earlier.
                for (int i = 0; i < mxrows.Length; i++)
                {
                    FeeRec oyeafteefee = new FeeRec();
                    string ssfs_id = mxrows[i]["FS_ID"].ToString();
                    if (ssfs_id == "")
                    {
                        ssfs_id = feeids[feeids_index];
                        feeids_index++;
                        oyeafteefee.fee_ishand = "0";
                    }
                    else
                    {
                        oyeafteefee.fee_ishand = "1";
                    }

                    string sFee_Style = "";
                    string sFee_Type = "";
                    // Style and type come from the item table when exactly one item matches;
                    // otherwise they are left blank.
                    System.Data.DataRow[] dr_fee_styles = dsfeenoinfo_all.Tables[0].Select("FEE_NO='" + sqltext(mxrows[i]["FEE_NO"].ToString()) + "'");
                    if (dr_fee_styles != null)
                    {
                        if (dr_fee_styles.Length == 1)
                        {
                            sFee_Style = dr_fee_styles[0]["FEE_STYLE"].ToString();
                            sFee_Type = dr_fee_styles[0]["FEE_TYPE"].ToString();
                        }
                    }
                    oyeafteefee.fs_id = ssfs_id;
                    oyeafteefee.create_man = AppStart.sLoginId;
                    oyeafteefee.create_time = sOpertime;
                    oyeafteefee.end_time = mxrows[i]["END_TIME"].ToString();
                    oyeafteefee.fee_name = mxrows[i]["FEE_NAME"].ToString();
                    oyeafteefee.fee_no = mxrows[i]["FEE_NO"].ToString();
                    // Amounts are parsed with decimal.Parse. Blank text throws, and the outer
                    // catch then rolls back the whole settlement.
                    oyeafteefee.fee_num = decimal.Parse(mxrows[i]["FEE_NUM"].ToString());
                    oyeafteefee.fee_price = decimal.Parse(mxrows[i]["FEE_PRICE"].ToString());
                    oyeafteefee.fee_style = sFee_Style;
                    oyeafteefee.fee_bl = decimal.Parse(mxrows[i]["FEE_BL"].ToString());
                    oyeafteefee.fee_total = decimal.Parse(mxrows[i]["FEE_TOTAL"].ToString());
                    oyeafteefee.fee_type = sFee_Type;
                    oyeafteefee.fph_id = ispay_rcid_zf;
                    oyeafteefee.last_num =decimal.Parse(mxrows[i]["LAST_NUM"].ToString());
                    oyeafteefee.pay_man = AppStart.sLoginId;
                    oyeafteefee.pay_time = sOpertime;
                    oyeafteefee.rec_status = "3";
                    oyeafteefee.rp_id = "";
                    oyeafteefee.start_time = mxrows[i]["START_TIME"].ToString();
                    oyeafteefee.this_num = decimal.Parse(mxrows[i]["THIS_NUM"].ToString());
                    oyeafteefee.user_id = suserid;
                    oyeafteefee.verify_man = "";
                    oyeafteefee.verify_time = "";
                    oyeafteefee.wglx_id = "";
                    oyeafteefee.payment = AppStart.sysYsdkskfs;
                    oyeafteefee.fee_start = "";
                    oyeafteefee.fee_end = "";
                    oyeafteefee.ps_id = "";
                    oyeafteefee.read_date = "";
                    oyeafteefee.change_status = "";
                    oyeafteefee.fee_youhui = 0.00M;
                    oyeafteefee.fee_zllater = decimal.Parse(mxrows[i]["FEE_ZNJ"].ToString());
                    // Amount paid = charge + late fee − discount (0 here). Example: 200.00 + 6.00
                    // = 206.00.
                    oyeafteefee.fee_ss = oyeafteefee.fee_total + oyeafteefee.fee_zllater - oyeafteefee.fee_youhui;
                    oyeafteefee.fee_note = "";


                    dbrc_0.Parameters.Clear();
                    // Writes the detail row as paid (rec_status "3") under the "SF" receipt, with
                    // class "01" and fee_status "0".
                    dbrc_0.CommandText = "insert into wg_feerecs_his(fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, create_man, verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status, fee_classid, fee_status, fee_note, fee_youhui, fee_ss, fee_ishand) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    dbrc_0.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = oyeafteefee.fs_id;
                    dbrc_0.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = oyeafteefee.rp_id;
                    dbrc_0.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = oyeafteefee.fee_no;
                    dbrc_0.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = oyeafteefee.fee_name;
                    dbrc_0.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = oyeafteefee.user_id;
                    dbrc_0.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = oyeafteefee.wglx_id;
                    dbrc_0.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = oyeafteefee.start_time;
                    dbrc_0.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = oyeafteefee.end_time;
                    dbrc_0.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = oyeafteefee.last_num;
                    dbrc_0.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = oyeafteefee.this_num;
                    dbrc_0.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = oyeafteefee.fee_price;
                    dbrc_0.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = oyeafteefee.fee_num;
                    dbrc_0.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = oyeafteefee.fee_bl;
                    dbrc_0.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = oyeafteefee.fee_total;
                    dbrc_0.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = oyeafteefee.create_time;
                    dbrc_0.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = oyeafteefee.create_man;
                    dbrc_0.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = oyeafteefee.verify_time;
                    dbrc_0.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = oyeafteefee.verify_man;
                    dbrc_0.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = oyeafteefee.pay_time;
                    dbrc_0.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = oyeafteefee.pay_man;
                    dbrc_0.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = oyeafteefee.fee_style;
                    dbrc_0.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = oyeafteefee.fee_type;
                    dbrc_0.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = oyeafteefee.rec_status;
                    dbrc_0.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF" + oyeafteefee.fph_id;
                    dbrc_0.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = oyeafteefee.payment;
                    dbrc_0.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = oyeafteefee.fee_start;
                    dbrc_0.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = oyeafteefee.fee_end;
                    dbrc_0.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = oyeafteefee.fee_zllater;
                    dbrc_0.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = oyeafteefee.ps_id;
                    dbrc_0.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = oyeafteefee.read_date;
                    dbrc_0.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = oyeafteefee.change_status;
                    dbrc_0.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                    dbrc_0.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                    dbrc_0.Parameters.Add("@fee_note", OdbcType.VarChar, 50, "@fee_note").Value = oyeafteefee.fee_note;
                    dbrc_0.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = oyeafteefee.fee_youhui;
                    dbrc_0.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value = oyeafteefee.fee_ss;
                    dbrc_0.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = oyeafteefee.fee_ishand;
                    // Zero affected rows counts as failure and rolls everything back.
                    if (dbrc_0.ExecuteNonQuery() < 1)
                    {
                        smsg = "转存应收流水失败";
                        odbcTransaction_0.Rollback();
                        return false;
                    }

                    // The original receivable is deleted only after it has been copied. Generated
                    // rows have no stored receivable to delete.
                    if (mxrows[i]["FS_ID"].ToString() != "")
                    {
                        dbrc_0.Parameters.Clear();
                        dbrc_0.CommandText = "delete from wg_feerecs where fs_id=?";
                        dbrc_0.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = mxrows[i]["FS_ID"].ToString();
                        if (dbrc_0.ExecuteNonQuery() < 1)
                        {
                            smsg = "删除应收流水失败";
                            odbcTransaction_0.Rollback();
                            return false;
                        }
                    }

                   
                }



                //预收支出流水
                dbrc_0.Parameters.Clear();
                // Writes the negative advance-payment expense under the "YS" receipt, with class
                // "03", fee_status "1" and fee_ishand "0".
                dbrc_0.CommandText = "insert into wg_feerecs_his(fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, create_man, verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status, fee_classid, fee_status, fee_ss, fee_sffs, fee_ishand, user_name) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                dbrc_0.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = Fee_th.fs_id;
                dbrc_0.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = Fee_th.rp_id;
                dbrc_0.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = Fee_th.fee_no;
                dbrc_0.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = Fee_th.fee_name;
                dbrc_0.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = Fee_th.user_id;
                dbrc_0.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = Fee_th.wglx_id;
                dbrc_0.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = Fee_th.start_time;
                dbrc_0.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = Fee_th.end_time;
                dbrc_0.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = Fee_th.last_num;
                dbrc_0.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = Fee_th.this_num;
                dbrc_0.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = Fee_th.fee_price;
                dbrc_0.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = Fee_th.fee_num;
                dbrc_0.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = Fee_th.fee_bl;
                dbrc_0.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = Fee_th.fee_total;
                dbrc_0.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = Fee_th.create_time;
                dbrc_0.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = Fee_th.create_man;
                dbrc_0.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = Fee_th.verify_time;
                dbrc_0.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = Fee_th.verify_man;
                dbrc_0.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = Fee_th.pay_time;
                dbrc_0.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = Fee_th.pay_man;
                dbrc_0.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = Fee_th.fee_style;
                dbrc_0.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = Fee_th.fee_type;
                dbrc_0.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = Fee_th.rec_status;
                dbrc_0.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value =  "YS"+Fee_th.fph_id;
                dbrc_0.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = Fee_th.payment;
                dbrc_0.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = Fee_th.fee_start;
                dbrc_0.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = Fee_th.fee_end;
                dbrc_0.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = Fee_th.fee_zllater;
                dbrc_0.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = Fee_th.ps_id;
                dbrc_0.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = Fee_th.read_date;
                dbrc_0.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = Fee_th.change_status;
                dbrc_0.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "03";
                dbrc_0.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "1";
                dbrc_0.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value = Fee_th.fee_ss;

                dbrc_0.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = Fee_th.fee_sffs;
                dbrc_0.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "0";
                dbrc_0.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = susername;
                if (dbrc_0.ExecuteNonQuery() < 1)
                {
                    smsg = "添加预存抵扣明细失败";
                    odbcTransaction_0.Rollback();
                    return false;
                }

                //添加预存收支明细队列
                dbrc_0.Parameters.Clear();
                // Movement record with a new Guid id, the positive amount dhztotal, an empty
                // community id, and a link to the "SF" receipt.
                dbrc_0.CommandText = "insert into wg_feeyscx(yscx_id, city_id, user_id, yscx_total, fph_id, yscx_time, yscx_man, yscx_lb, yscx_note) values(?, ?, ?, ?, ?, ?, ?, ?, ?)";
                dbrc_0.Parameters.Add("@yscx_id", OdbcType.VarChar, 50, "@yscx_id").Value = System.Guid.NewGuid().ToString();
                dbrc_0.Parameters.Add("@city_id", OdbcType.VarChar, 20, "@city_id").Value = "";
                dbrc_0.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = suserid;
                dbrc_0.Parameters.Add("@yscx_total", OdbcType.Decimal, 0, "@yscx_total").Value = dhztotal;
                dbrc_0.Parameters.Add("@fph_id", OdbcType.VarChar, 20, "@fph_id").Value = "SF"+ispay_rcid_zf;
                dbrc_0.Parameters.Add("@yscx_time", OdbcType.VarChar, 20, "@yscx_time").Value = sOpertime;
                dbrc_0.Parameters.Add("@yscx_man", OdbcType.VarChar, 20, "@yscx_man").Value = AppStart.sLoginId;
                dbrc_0.Parameters.Add("@yscx_lb", OdbcType.VarChar, 20, "@yscx_lb").Value = "收款预收抵扣";
                dbrc_0.Parameters.Add("@yscx_note", OdbcType.VarChar, 50, "@yscx_note").Value = "";
                if (dbrc_0.ExecuteNonQuery() < 1)
                {
                    smsg = "添加抵扣流水wg_feeyscx失败";
                    odbcTransaction_0.Rollback();
                    return false;
                }



                //预收支出
                dbrc_0.Parameters.Clear();
                // Receipt header for the expense under "YS". pay_isysdk "1" and pay_ysdkfphid mark
                // it as an advance-payment settlement tied to the charge receipt.
                dbrc_0.CommandText = "insert into wg_feefph(fph_id,user_id,pay_man,pay_time,last_tryzero,this_tryzero,fee_total,fee_total_ss,print_fpid,payment,fee_youhui,fee_zllater,fee_classid,fee_desp,fee_status,fee_man,fph_shenhe_status,fph_shenhe_time,fph_shenhe_man,fph_note,user_name,pay_isysdk,pay_ysdkfphid) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                dbrc_0.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YS" + Fee_th_list.fph_id;
                dbrc_0.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = Fee_th_list.user_id;
                dbrc_0.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = Fee_th_list.pay_man;
                dbrc_0.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = Fee_th_list.pay_time;
                dbrc_0.Parameters.Add("@last_tryzero", OdbcType.Decimal, 0, "@last_tryzero").Value = Fee_th_list.last_tryzero;
                dbrc_0.Parameters.Add("@this_tryzero", OdbcType.Decimal, 0, "@this_tryzero").Value = Fee_th_list.this_tryzero;
                dbrc_0.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = Fee_th_list.fee_total;
                dbrc_0.Parameters.Add("@fee_total_ss", OdbcType.Decimal, 0, "@fee_total_ss").Value = Fee_th_list.fee_total_ss;
                dbrc_0.Parameters.Add("@print_fpid", OdbcType.VarChar, 20, "@print_fpid").Value = Fee_th_list.print_fpid;
                dbrc_0.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = Fee_th_list.payment;
                dbrc_0.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = Fee_th_list.fee_youhui;
                dbrc_0.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = Fee_th_list.fee_zllater;
                dbrc_0.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = Fee_th_list.fee_classid;
                dbrc_0.Parameters.Add("@fee_desp", OdbcType.VarChar, 100, "@fee_desp").Value = Fee_th_list.fee_desp;
                dbrc_0.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = Fee_th_list.fee_status;
                dbrc_0.Parameters.Add("@fee_man", OdbcType.VarChar, 20, "@fee_man").Value = Fee_th_list.fee_man;
                dbrc_0.Parameters.Add("@fph_shenhe_status", OdbcType.VarChar, 20, "@fph_shenhe_status").Value = Fee_th_list.fph_shenhe_status;
                dbrc_0.Parameters.Add("@fph_shenhe_time", OdbcType.VarChar, 20, "@fph_shenhe_time").Value = Fee_th_list.fph_shenhe_time;
                dbrc_0.Parameters.Add("@fph_shenhe_man", OdbcType.VarChar, 20, "@fph_shenhe_man").Value = Fee_th_list.fph_shenhe_man;
                dbrc_0.Parameters.Add("@fph_note", OdbcType.VarChar, 500, "@fph_note").Value = Fee_th_list.fph_note;
                dbrc_0.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = susername;
                dbrc_0.Parameters.Add("@pay_isysdk", OdbcType.VarChar, 20, "@pay_isysdk").Value = Fee_th_list.pay_isysdk;
                dbrc_0.Parameters.Add("@pay_ysdkfphid", OdbcType.VarChar, 20, "@pay_ysdkfphid").Value = Fee_th_list.pay_ysdkfphid;
                if (dbrc_0.ExecuteNonQuery() < 1)
                {
                    smsg = "添加抵扣流水wg_feefph失败";
                    odbcTransaction_0.Rollback();
                    return false;
                }



                //生成本次收费情况
                dbrc_0.Parameters.Clear();
                // Receipt header for the charges under "SF": fee_total is the charges and
                // fee_total_ss the charges plus late fee, e.g. 300.00 + 12.50 = 312.50. The
                // expense uses dhztotal instead, so both receipts agree only when the grid's
                // FEE_SS sum equals charges plus late fee.
                dbrc_0.CommandText = "insert into wg_feefph(fph_id,user_id,pay_man,pay_time,last_tryzero,this_tryzero,fee_total,fee_total_ss,print_fpid,payment,fee_youhui,fee_zllater,fee_classid,fee_desp,fee_status,fee_man,fph_note,pay_isysdk,pay_ysdkfphid,user_name) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                dbrc_0.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF" + ispay_rcid_zf;
                dbrc_0.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = suserid;
                dbrc_0.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = AppStart.sLoginId;
                dbrc_0.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = sOpertime;
                dbrc_0.Parameters.Add("@last_tryzero", OdbcType.Decimal, 0, "@last_tryzero").Value = userzero;
                dbrc_0.Parameters.Add("@this_tryzero", OdbcType.Decimal, 0, "@this_tryzero").Value = userzero;
                dbrc_0.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = dfeetotal;
                dbrc_0.Parameters.Add("@fee_total_ss", OdbcType.Decimal, 0, "@fee_total_ss").Value = dfeetotal + dznjtotal;
                dbrc_0.Parameters.Add("@print_fpid", OdbcType.VarChar, 20, "@print_fpid").Value = "";
                dbrc_0.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = AppStart.sysYsdkskfs;
                dbrc_0.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = 0.00M;
                dbrc_0.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = dznjtotal;
                dbrc_0.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                dbrc_0.Parameters.Add("@fee_desp", OdbcType.VarChar, 100, "@fee_desp").Value = "";
                dbrc_0.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                dbrc_0.Parameters.Add("@fee_man", OdbcType.VarChar, 20, "@fee_man").Value = AppStart.sLoginId;
                dbrc_0.Parameters.Add("@fph_note", OdbcType.VarChar, 100, "@fph_note").Value = "";
                dbrc_0.Parameters.Add("@pay_isysdk", OdbcType.VarChar, 20, "@pay_isysdk").Value = "0";
                dbrc_0.Parameters.Add("@pay_ysdkfphid", OdbcType.VarChar, 20, "@pay_ysdkfphid").Value = "";
                dbrc_0.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = susername;
                if (dbrc_0.ExecuteNonQuery() < 1)
                {
                    smsg = "添加本次收费流水失败";
                    odbcTransaction_0.Rollback();
                    return false;
                }


                // Commits only after every insert and delete has reported at least one affected
                // row.
                odbcTransaction_0.Commit();//提交修改
            }
            catch (System.Exception ex)
            {
                smsg = "操作失败!" + ex.Message;
                odbcTransaction_0.Rollback();
                return false;
            }

            smsg = "";
            return true;
        }
        //全选
        private void BN_select_Click(object sender, EventArgs e)
        {
            // Ticks every enabled selection cell. Disabled cells are rooms whose balance cannot
            // cover the total due. The wait window appears only above 1000 rows.
            if (this.table1.TableModel == null) return;
            if (this.table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            if (this.table1.TableModel.Rows.Count > 1000)
            {
                AddMsg("全选中,请稍候...");
                AppStart.ShowWait();
            }
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                if (this.table1.TableModel.Rows[i].Cells[1].Enabled)
                {
                    this.table1.TableModel.Rows[i].Cells[1].Checked = true;
                }
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }
        //反选
        private void BN_unselect_Click(object sender, EventArgs e)
        {
            // Clears the tick on every enabled selection cell; it does not invert the current
            // state.
            if (this.table1.TableModel == null) return;
            if (this.table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            if (this.table1.TableModel.Rows.Count > 1000)
            {
                AddMsg("反选中,请稍候...");
                AppStart.ShowWait();
            }
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                if (this.table1.TableModel.Rows[i].Cells[1].Enabled)
                {
                    this.table1.TableModel.Rows[i].Cells[1].Checked = false;
                }
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }
        //查看费用明细
        private void BN_showmx_Click(object sender, EventArgs e)
        {
            // Opens the detail dialog for the first selected row, using the id in cell 2 and the
            // name in cell 3. Select returns arrays, never null, so the dialog opens even when
            // they are empty. sysShowDialogBox is true while the modal dialog is up.
            int[] rows = this.table1.SelectedIndicies;
            if (rows == null) return;
            if (rows.Length < 1) return;
            this.Cursor = Cursors.WaitCursor;

            string sRmUid = this.table1.TableModel.Rows[rows[0]].Cells[2].Text;
            string sRmid = this.table1.TableModel.Rows[rows[0]].Cells[3].Text;

            System.Data.DataRow[] dr = feedtlist.Select("RM_ID='" + sqltext(sRmUid) + "'");//明细
            System.Data.DataRow[] dr1 = feedtmx.Select("RM_ID='" + sqltext(sRmUid) + "'");//明细
            if (dr == null || dr1 == null)
            {
                this.Cursor = Cursors.Arrow;
            }
            else
            {
                AppStart.sysShowDialogBox = true;
                frmcuifeifeemx mxf = new frmcuifeifeemx();
                mxf.Text = "费用明细-" + sRmUid + "-" + sRmid;
                mxf.loaddata(dr, dr1);
                mxf.ShowDialog();
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
            }


        }
        //费用明细 
        private void table1_DoubleClick(object sender, EventArgs e)
        {
            // Sets the wait cursor, then reuses the button handler with the current selection.
            this.Cursor = Cursors.WaitCursor;
            BN_showmx_Click(null, null);
        }

        #endregion

        
        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            // The detail button is enabled only while at least one row is selected.
            int[] sels = this.table1.SelectedIndicies;
            if (sels == null)
            {
                this.BN_showmx.Enabled = false;
            }
            else if (sels.Length < 1)
            {
                this.BN_showmx.Enabled = false;
            }
            else
                this.BN_showmx.Enabled = true;
        }
        #endregion 
       
        
    }
}
