/*
 * Lists receivable-due reminder rows from SYSSERVERLOGS, joined to rooms (wg_userinit) and cities
 * (wg_city) and limited to the user's accessible cities. The constructor fills the filter combos,
 * the fee-item check tree and the city/building tree once. The Find button, Enter in the room box,
 * or a selection in the building tree builds a SELECT from GetDefaultQueryString plus a where
 * fragment, and ListSetRecs turns the result into rows of table1. The cell order written by
 * ListSetRecs matches the columns declared in InitDataGridView, and getprinttable_mx reads cells
 * back by that index when exporting to an .xls file. Values taken from controls or query results
 * pass through safesql before being spliced into SQL.
 */
using System;
using System.Drawing;
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;// 用于 SOAP
using System.Xml;                    // 用于 XmlDocument
using System.IO;                     // 用于 FileStream;
using System.Windows.Forms;
using System.Configuration;          // 用于 ConfigurationSettings
using System.Text.RegularExpressions;// 用于 Regex
using System.Management;

using smsdk;

using TOPReport;
using System.Net.Sockets;
using org.in2bits.MyXls;
namespace BrasaTro
{
    /// <summary>
    /// 应收到期统计
    /// </summary>
    public class frmysdqtx : DevComponents.DotNetBar.Office2007Form
	{
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Find;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem tsb_close;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private CollapsibleSplitter collapsibleSplitter1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX7;
        /// <summary>
        /// Check tree of fee items: one root with one child per fee name; getfeeitem turns the
        /// checked children into a LOG_KEY5 filter.
        /// </summary>
        private System.Windows.Forms.TreeView treeView2;
        private DevComponents.DotNetBar.TabControl tabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        /// <summary>
        /// Two-level city/building tree; room nodes are added under a building the first time it is
        /// selected.
        /// </summary>
        private System.Windows.Forms.TreeView treeView1;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.LabelX labelX6;
        /// <summary>
        /// Holds city names, not ids; getwhere maps the chosen name back to city_id through
        /// getcity_id.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
        private DevComponents.DotNetBar.LabelX labelX9;
        /// <summary>
        /// Holds building names from every listed city; getcitybuild_id resolves a name only within
        /// the selected city.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx user_building;
        private DevComponents.DotNetBar.Controls.ComboBoxEx house_usage_select;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.Controls.ComboBoxEx wglx_id_select;
        private DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private CollapsibleSplitter collapsibleSplitter2;
        private System.Windows.Forms.CustomTabControl customTabControl2;
        private System.Windows.Forms.TabPage tabPage2;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.ButtonItem BN_Export;
        private DevComponents.DotNetBar.LabelX labelX3;
        /// <summary>
        /// Expiry choice; its text selects the LOG_KEY3 value that getwhere adds to the query.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx is_guoqi;
        

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmysdqtx));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Export = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_close = new DevComponents.DotNetBar.ButtonItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.customTabControl2 = new System.Windows.Forms.CustomTabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            this.collapsibleSplitter2 = new BrasaTro.CollapsibleSplitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.is_guoqi = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.user_building = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.house_usage_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.wglx_id_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.collapsibleSplitter1 = new BrasaTro.CollapsibleSplitter();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.treeView2 = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.panel1.SuspendLayout();
            this.customTabControl2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar3.DockLine = 1;
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_Find,
            this.BN_Export,
            this.BN_Help,
            this.tsb_close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(770, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar3.TabIndex = 53;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_Find
            // 
            this.BN_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Find.GlobalName = "bBack";
            this.BN_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find.ImagePaddingHorizontal = 8;
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Text = "查询";
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
            // 
            // BN_Export
            // 
            this.BN_Export.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Export.Enabled = false;
            this.BN_Export.Image = global::BrasaTro.Properties.Resources.rec_export;
            this.BN_Export.ImagePaddingHorizontal = 8;
            this.BN_Export.Name = "BN_Export";
            this.BN_Export.Text = "导出";
            this.BN_Export.Click += new System.EventHandler(this.BN_Export_Click);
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
            this.tsb_close.GlobalName = "bPrint";
            this.tsb_close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.tsb_close.ImagePaddingHorizontal = 8;
            this.tsb_close.Name = "tsb_close";
            this.tsb_close.Text = "关闭";
            this.tsb_close.Click += new System.EventHandler(this.tsb_close_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.customTabControl2);
            this.panel1.Controls.Add(this.collapsibleSplitter2);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(1, 33);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(772, 429);
            this.panel1.TabIndex = 54;
            // 
            // customTabControl2
            // 
            this.customTabControl2.Controls.Add(this.tabPage2);
            // 
            // 
            // 
            this.customTabControl2.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl2.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl2.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.customTabControl2.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.customTabControl2.DisplayStyleProvider.FocusTrack = true;
            this.customTabControl2.DisplayStyleProvider.HotTrack = true;
            this.customTabControl2.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.customTabControl2.DisplayStyleProvider.Opacity = 1F;
            this.customTabControl2.DisplayStyleProvider.Overlap = 0;
            this.customTabControl2.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
            this.customTabControl2.DisplayStyleProvider.Radius = 2;
            this.customTabControl2.DisplayStyleProvider.ShowTabCloser = false;
            this.customTabControl2.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.customTabControl2.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.customTabControl2.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.customTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customTabControl2.HotTrack = true;
            this.customTabControl2.ItemSize = new System.Drawing.Size(100, 20);
            this.customTabControl2.Location = new System.Drawing.Point(182, 0);
            this.customTabControl2.Name = "customTabControl2";
            this.customTabControl2.SelectedIndex = 0;
            this.customTabControl2.Size = new System.Drawing.Size(590, 429);
            this.customTabControl2.TabIndex = 55;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.table1);
            this.tabPage2.ImageIndex = 0;
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(582, 400);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "应收到期列表";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = ((XPTable.Models.GridLines)((XPTable.Models.GridLines.Columns | XPTable.Models.GridLines.Rows)));
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Solid;
            this.table1.Location = new System.Drawing.Point(6, 6);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(570, 388);
            this.table1.TabIndex = 48;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            // 
            // collapsibleSplitter2
            // 
            this.collapsibleSplitter2.AnimationDelay = 20;
            this.collapsibleSplitter2.AnimationStep = 20;
            this.collapsibleSplitter2.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter2.ControlToHide = this.panel2;
            this.collapsibleSplitter2.ExpandParentForm = false;
            this.collapsibleSplitter2.Location = new System.Drawing.Point(174, 0);
            this.collapsibleSplitter2.Name = "collapsibleSplitter2";
            this.collapsibleSplitter2.Size = new System.Drawing.Size(8, 429);
            this.collapsibleSplitter2.TabIndex = 1;
            this.collapsibleSplitter2.TabStop = false;
            this.collapsibleSplitter2.UseAnimations = false;
            this.collapsibleSplitter2.VisualStyle = BrasaTro.VisualStyles.Mozilla;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl2);
            this.panel2.Controls.Add(this.collapsibleSplitter1);
            this.panel2.Controls.Add(this.groupPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(174, 429);
            this.panel2.TabIndex = 0;
            // 
            // tabControl2
            // 
            this.tabControl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.tabControl2.CanReorderTabs = true;
            this.tabControl2.Controls.Add(this.tabControlPanel3);
            this.tabControl2.Controls.Add(this.tabControlPanel2);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl2.SelectedTabIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(174, 204);
            this.tabControl2.Style = DevComponents.DotNetBar.eTabStripStyle.Metro;
            this.tabControl2.TabIndex = 119;
            this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl2.Tabs.Add(this.tabItem1);
            this.tabControl2.Tabs.Add(this.tabItem3);
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.is_guoqi);
            this.tabControlPanel3.Controls.Add(this.labelX3);
            this.tabControlPanel3.Controls.Add(this.labelX6);
            this.tabControlPanel3.Controls.Add(this.city_id);
            this.tabControlPanel3.Controls.Add(this.labelX9);
            this.tabControlPanel3.Controls.Add(this.user_building);
            this.tabControlPanel3.Controls.Add(this.house_usage_select);
            this.tabControlPanel3.Controls.Add(this.labelX8);
            this.tabControlPanel3.Controls.Add(this.labelX12);
            this.tabControlPanel3.Controls.Add(this.wglx_id_select);
            this.tabControlPanel3.Controls.Add(this.user_id);
            this.tabControlPanel3.Controls.Add(this.labelX4);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(174, 179);
            // 
            // 
            // 
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 2;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // is_guoqi
            // 
            this.is_guoqi.DisplayMember = "Text";
            this.is_guoqi.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.is_guoqi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.is_guoqi.FormattingEnabled = true;
            this.is_guoqi.Location = new System.Drawing.Point(77, 145);
            this.is_guoqi.Name = "is_guoqi";
            this.is_guoqi.Size = new System.Drawing.Size(92, 22);
            this.is_guoqi.TabIndex = 147;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(5, 147);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(57, 20);
            this.labelX3.TabIndex = 146;
            this.labelX3.Text = "是否过期";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(5, 92);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(66, 20);
            this.labelX6.TabIndex = 144;
            this.labelX6.Text = "所在小区";
            // 
            // city_id
            // 
            this.city_id.DisplayMember = "Text";
            this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.city_id.FormattingEnabled = true;
            this.city_id.Location = new System.Drawing.Point(77, 90);
            this.city_id.Name = "city_id";
            this.city_id.Size = new System.Drawing.Size(92, 22);
            this.city_id.TabIndex = 145;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(5, 118);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(66, 20);
            this.labelX9.TabIndex = 142;
            this.labelX9.Text = "所在楼宇";
            // 
            // user_building
            // 
            this.user_building.DisplayMember = "Text";
            this.user_building.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_building.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user_building.FormattingEnabled = true;
            this.user_building.Location = new System.Drawing.Point(77, 117);
            this.user_building.Name = "user_building";
            this.user_building.Size = new System.Drawing.Size(92, 22);
            this.user_building.TabIndex = 143;
            // 
            // house_usage_select
            // 
            this.house_usage_select.DisplayMember = "Text";
            this.house_usage_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_usage_select.FormattingEnabled = true;
            this.house_usage_select.Location = new System.Drawing.Point(77, 61);
            this.house_usage_select.Name = "house_usage_select";
            this.house_usage_select.Size = new System.Drawing.Size(92, 22);
            this.house_usage_select.TabIndex = 138;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(5, 63);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(66, 20);
            this.labelX8.TabIndex = 139;
            this.labelX8.Text = "房间类型";
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(5, 37);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(66, 20);
            this.labelX12.TabIndex = 137;
            this.labelX12.Text = "客户类型";
            // 
            // wglx_id_select
            // 
            this.wglx_id_select.DisplayMember = "Text";
            this.wglx_id_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.wglx_id_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wglx_id_select.FormattingEnabled = true;
            this.wglx_id_select.Location = new System.Drawing.Point(77, 34);
            this.wglx_id_select.Name = "wglx_id_select";
            this.wglx_id_select.Size = new System.Drawing.Size(92, 22);
            this.wglx_id_select.TabIndex = 135;
            // 
            // user_id
            // 
            // 
            // 
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(77, 6);
            this.user_id.MaxLength = 100;
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(92, 21);
            this.user_id.TabIndex = 3;
            this.user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_KeyDown);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(5, 8);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(66, 20);
            this.labelX4.TabIndex = 2;
            this.labelX4.Text = "房间编号";
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "查询条件";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.treeView1);
            this.tabControlPanel2.Controls.Add(this.labelX5);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(174, 187);
            // 
            // 
            // 
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Top | DevComponents.DotNetBar.eBorderSide.Left) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 3;
            this.tabControlPanel2.TabItem = this.tabItem1;
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.Location = new System.Drawing.Point(5, 26);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(164, 156);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.ForeColor = System.Drawing.Color.Blue;
            this.labelX5.Location = new System.Drawing.Point(3, 6);
            this.labelX5.Name = "labelX5";
            this.labelX5.SingleLineColor = System.Drawing.Color.Blue;
            this.labelX5.Size = new System.Drawing.Size(156, 16);
            this.labelX5.TabIndex = 51;
            this.labelX5.Text = "点击楼宇展开显示房间";
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel2;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "房间导航";
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = null;
            this.collapsibleSplitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(0, 204);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(174, 8);
            this.collapsibleSplitter1.TabIndex = 118;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = BrasaTro.VisualStyles.Mozilla;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.treeView2);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(0, 212);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(174, 217);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 117;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(3, 4);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(54, 18);
            this.labelX7.TabIndex = 109;
            this.labelX7.Text = "收费项目";
            // 
            // treeView2
            // 
            this.treeView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView2.CheckBoxes = true;
            this.treeView2.Location = new System.Drawing.Point(4, 27);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(162, 181);
            this.treeView2.TabIndex = 108;
            this.treeView2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterCheck);
            // 
            // frmysdqtx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 460);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmysdqtx";
            this.Text = "应收到期提醒";
            this.Load += new System.EventHandler(this.frmysdqtx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.customTabControl2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.tabControlPanel2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Container created in InitializeComponent for the tab items; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Setup order matters: the designer controls must exist before the loaders fill them, and
		/// the grid columns must exist before any query fills rows.
		/// </summary>
		public frmysdqtx()
		{
			InitializeComponent();
			
			#region 首次打开窗体要加载的数据
			// access_valid_cities is fetched first because the city queries and
			// GetDefaultQueryString splice it straight into an in(...) list, so it must already be
			// a ready-made SQL value list. If any later step throws, the remaining steps are
			// skipped and the form still opens.
			try
			{				
				//取用户所涉及的地区,用于在小树上，查询历史的数据，减少不必要的查询范围(只在窗体首次打开时产生)
				AppStart.access_valid_cities=Dataapps.get_access_valid_cities();

                Listhouse_usage();//加载小区过滤条件
                BulidFeeItemTrees();

                // Sizes the form to the screen's working area; Load later maximizes it as well.
                this.Width = Screen.GetWorkingArea(this).Width;
                this.Height = Screen.GetWorkingArea(this).Height;
                //造小树
                BulidbuildingTrees();
                //2012-7-25 先列出客户的相关信息
                BulidbuildingTreesA();//太耗时了
                // Must run before any query, because ListSetRecs writes cells by position into
                // these columns.
                InitDataGridView(this.table1);
                //2010-11-27 增加按前按后到期的区分
                is_guoqi.Items.Add("未过期");
                is_guoqi.Items.Add("已过期");
                is_guoqi.SelectedIndex = 0;
			}
			catch
			{}
			#endregion

			// Outside the try, so the status bar returns to Ready even when loading failed part
			// way.
			AddMsg("Ready");
		}
        //收费项目目录树
        private void BulidFeeItemTrees()
        {
            #region 2012-8-2 收费项目 目录树
            // Builds one checked root with a checked child per fee name of the two fee types,
            // ordered by fee_no. getfeeitem reads only this root and its direct children, and
            // getfeeno maps each checked name back to its fee_no.
            this.treeView2.Nodes.Clear();
            TreeNode pActivNode2 = new TreeNode();
            pActivNode2.Text = "全部";
            pActivNode2.Checked = true;
            DataSet fsDts = new DataSet();
            // The count returned by Readdata is used as the row count of Tables[0] in the loop
            // below.
            int records = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_type in('普通费用', '附属建筑费用') order by fee_no", ref fsDts);
            if (records < 1)
            {
                // With no fee items the renamed root is still added, checked and childless, so
                // getfeeitem adds no fee filter.
                pActivNode2.Text = "无收费项目";
                this.treeView2.Nodes.Add(pActivNode2);
            }
            else
            {
                // If reading a row throws, the root is never attached and the tree stays empty,
                // which also means no fee filter.
                try
                {
                    for (int i = 0; i < records; i++)
                    {
                        TreeNode tn = new TreeNode();
                        tn.Text = fsDts.Tables[0].Rows[i]["fee_name"].ToString();
                        tn.Checked = true;
                        pActivNode2.Nodes.Add(tn);
                    }
                    this.treeView2.Nodes.Add(pActivNode2);
                    pActivNode2.ExpandAll();
                }
                catch
                {
                }
            }
            #endregion
        }
        //楼宇树
        private void BulidbuildingTrees()
		{
            // The leading empty item in both combos stands for "no filter" in getwhere.
            city_id.Items.Clear();
            user_building.Items.Clear();
            city_id.Items.Add("");
            user_building.Items.Add("");
            DataSet fsDts = new DataSet();
            string sqlstr = "";
                sqlstr = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int records = AppStart.DataResp.Readdata(sqlstr, ref fsDts);
            if (records < 1)
            {
            }
            else
            {
                for (int i = 0; i < records; i++)
                {
                    string city_id = fsDts.Tables[0].Rows[i]["city_id"].ToString();
                    DataSet DtsBuilding = new DataSet();
                    // Cities without buildings are skipped, so the city list holds only cities
                    // with at least one building. Buildings of all listed cities go into one list,
                    // so a name can appear twice when two cities use it.
                    if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + safesql(city_id) + "'", ref DtsBuilding) < 1)
                        continue;
                    this.city_id.Items.Add(fsDts.Tables[0].Rows[i]["city_name"].ToString());
                    for (int n = 0; n < DtsBuilding.Tables[0].Rows.Count; n++)
                    {
                        this.user_building.Items.Add(DtsBuilding.Tables[0].Rows[n]["wb_name"].ToString());
                    }
                }
            }
		}

        private void ListBuilding()
        {
            // Reloads the building combo with every building ordered by wb_id, without the
            // city-access restriction used by BulidbuildingTrees.
            this.user_building.Items.Clear();
            this.user_building.Items.Add("");
            DataSet fsDts = new DataSet();
            int records = AppStart.DataResp.Readdata("select * from wg_building order by wb_id", ref fsDts);
            if (records < 1)
                return;
            for (int i = 0; i < records; i++)
            {
                string sName = fsDts.Tables[0].Rows[i]["wb_name"].ToString();
                this.user_building.Items.Add(sName);
            }
        }
        //--关键查询条件
        private void Listhouse_usage()
        {
            // Each combo starts with an empty "no filter" item, and AppStart.setsyslbcs appends
            // the entries for the given key. The house-usage combo is not a drop-down list, so
            // typed text also reaches getwhere through Text.
            house_usage_select.Items.Clear();
            house_usage_select.Items.Add("");
            AppStart.setsyslbcs("house_usage", ref house_usage_select);

            wglx_id_select.Items.Clear();
            wglx_id_select.Items.Add("");
            AppStart.setsyslbcs("wglx_id", ref wglx_id_select);

        }
		
		#region 私有过程

		private void AddMsg(string sMsg)
		{
			// Forwards the text to the main application's status display.
			AppStart.fsApp.ShowMsg(sMsg);
		}

        //单引号转义，用于拼接到SQL中的值
        private static string safesql(string svalue)
        {
            // Doubling each single quote keeps the value inside its '...' literal; for example a'b
            // becomes a''b. Null maps to "" so callers can pass any field value.
            if (svalue == null) return "";
            return svalue.Replace("'", "''");
        }

        private void frmysdqtx_Load(object sender, System.EventArgs e)
        {
            // Export starts disabled and is enabled only after ListSetRecs has loaded rows.
            this.WindowState = FormWindowState.Maximized;
            #region 列表页
            this.BN_Export.Enabled = false;
            #endregion
        }

        private void tsb_close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        //2012-7-25 客户信息树
        private void BulidbuildingTreesA()
        {
            // Builds city nodes (level 0) with their buildings as children (level 1). Room nodes
            // (level 2) are added later by loadtreeroom_rooms when a building is selected.
            treeView1.Nodes.Clear();
            DataSet fsDts = new DataSet();
            string sqlstr = "";

            sqlstr = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int records = AppStart.DataResp.Readdata(sqlstr, ref fsDts);
            // A placeholder city node is a level-0 node, which treeView1_AfterSelect ignores.
            if (records < 1)
            {
                TreeNode pActivNode = new TreeNode();
                pActivNode.Text = "无小区信息";
                pActivNode.ImageIndex = 0;
                this.treeView1.Nodes.Add(pActivNode);
                return;
            }
            try
            {
                for (int i = 0; i < records; i++)
                {
                    string city_id = fsDts.Tables[0].Rows[i]["city_id"].ToString();
                    DataSet DtsBuilding = new DataSet();
                    // Cities with no buildings get no node, matching the city combo built in
                    // BulidbuildingTrees.
                    if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + safesql(city_id) + "'", ref DtsBuilding) < 1)
                        continue;
                    TreeNode pActivNode = new TreeNode();
                    pActivNode.Text = fsDts.Tables[0].Rows[i]["city_name"].ToString();
                    pActivNode.Checked = true;
                    pActivNode.ImageIndex = 0;
                    this.treeView1.Nodes.Add(pActivNode);

                    for (int n = 0; n < DtsBuilding.Tables[0].Rows.Count; n++)
                    {
                        TreeNode tn = new TreeNode();
                        tn.Text = DtsBuilding.Tables[0].Rows[n]["wb_name"].ToString();
                        tn.Checked = true;
                        tn.ImageIndex = 1;
                        pActivNode.Nodes.Add(tn);
                    }
                    pActivNode.ExpandAll();
                }
            }
            catch
            {
            }
            // Covers the case where every city was skipped or an exception stopped the loop before
            // any node was added.
            if (this.treeView1.Nodes.Count == 0)
            {
                TreeNode pActivNode = new TreeNode();
                pActivNode.Text = "无楼宇信息";
                pActivNode.ImageIndex = 0;
                this.treeView1.Nodes.Add(pActivNode);
            }
        }

        //查询后显示的数据
        private void BN_Find_Click(object sender, System.EventArgs e)
        {
            // Find and Export stay disabled while the query runs. ListSetRecs enables Export again
            // only when rows were found, and Find is re-enabled here in every case.
            this.Cursor = Cursors.WaitCursor;

            #region 列表页
            this.BN_Find.Enabled = false;
            this.BN_Export.Enabled = false;
            this.tabPage2.Text = "应收到期列表";
            commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");
            #endregion

            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();
            // The full query is the fixed join from GetDefaultQueryString followed by the " and
            // ..." clauses built from the current filter controls.
            this.ListSetRecs(table1, this.GetDefaultQueryString() + getwhere());
            this.BN_Find.Enabled = true;
            AddMsg("Ready");
            AppStart.HideWait();

            this.Cursor = Cursors.Arrow;
        }

        //2012-7-26 进入首页自动启动查询
        public void load_defaultdata()
        {
            // Public entry for running the default query; passing nulls works because the handler
            // never reads sender or e.
            BN_Find_Click(null, null);
        }

        //根据当前的条件过滤
        private void ListSetRecs(XPTable.Models.Table selectTable, string sfilter)
        {
            // sfilter must be a complete SELECT ending in where clauses and without its own order
            // by, because the sort order is appended here: LOG_KEY2 ascending, then user_listid.
            try
            {
                DataSet fsDts = new DataSet();
                int records = AppStart.DataResp.Readdata(sfilter + " order by SYSSERVERLOGS.LOG_KEY2 asc, wg_userinit.user_listid", ref fsDts);
                if (records < 1)
                {
                    #region
                    this.tabPage2.Text = "应收到期列表";
                    commonclass.ResetTable(selectTable, commonclass.TableRowDefaultHeight, "");
                    AddMsg("Ready");
                    // No rows: the table is cleared and Export stays disabled.
                    this.Cursor = Cursors.Arrow; return;
                    #endregion
                }
                selectTable.Enabled = true;
                XPTable.Models.Row[] rows = new XPTable.Models.Row[records];
                for (int i = 0; i < records; i++)
                {
                    // Pumps pending window messages once per row so the form keeps repainting
                    // during long loads.
                    Application.DoEvents();
                    #region
                    rows[i] = new XPTable.Models.Row();
                    // Cells follow the column order set in InitDataGridView: 0 is the 1-based
                    // sequence, 1 the checkbox (always "0"), then RM_ID, name, mobile, phone,
                    // LOG_KEY5, LOG_KEY6, LOG_KEY1, LOG_KEY2, LOG_KEY7, LOG_KEY8 and LOG_TIME at
                    // 12. For example, the third result row gets "3" in cell 0.
                    rows[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell("0"));
                    rows[i].Cells.Add(new XPTable.Models.Cell(fsDts.Tables[0].Rows[i]["RM_ID"].ToString()));//2011-5-17 统计需要显示 RM_ID
                    rows[i].Cells.Add(new XPTable.Models.Cell(fsDts.Tables[0].Rows[i]["user_name"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(fsDts.Tables[0].Rows[i]["user_mobile"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(fsDts.Tables[0].Rows[i]["user_tel"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(fsDts.Tables[0].Rows[i]["LOG_KEY5"].ToString()));//2011-5-17 统计需要显示 fee_no
                    rows[i].Cells.Add(new XPTable.Models.Cell(fsDts.Tables[0].Rows[i]["LOG_KEY6"].ToString()));//2011-5-17 统计需要显示 fee_name
                    rows[i].Cells.Add(new XPTable.Models.Cell(fsDts.Tables[0].Rows[i]["LOG_KEY1"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(fsDts.Tables[0].Rows[i]["LOG_KEY2"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(fsDts.Tables[0].Rows[i]["LOG_KEY7"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(fsDts.Tables[0].Rows[i]["LOG_KEY8"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(fsDts.Tables[0].Rows[i]["LOG_TIME"].ToString()));
                    #endregion
                }
                // The whole model is replaced between BeginUpdate and EndUpdate, so the table
                // redraws once instead of once per row.
                selectTable.BeginUpdate(); selectTable.TableModel = new XPTable.Models.TableModel(rows); selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight; selectTable.EndUpdate();
                BN_Export.Enabled = true;
                // The tab title carries the row count; for 25 rows it reads 应收到期列表:25.
                this.tabPage2.Text = "应收到期列表:" + records.ToString();
                this.Cursor = Cursors.Arrow;
                AddMsg("Ready");
            }
            catch
            {
                // Any failure while reading or building rows leaves an empty table, the plain
                // title and Export disabled.
                this.tabPage2.Text = "应收到期列表";
                commonclass.ResetTable(selectTable, commonclass.TableRowDefaultHeight, "");
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
            }
        }

        //查询的基础(在列表中显示的信息也在此定义)
        private string GetDefaultQueryString()
        {
            // Joins the three tables on city id and on room id (RM_ID = user_id) with implicit
            // joins.
            string strs = "";
            strs += "select ";
            strs += "wg_userinit.user_listid as user_listid,";
            strs += "wg_userinit.user_name as user_name,";
            strs += "wg_userinit.user_tel as user_tel,";
            strs += "wg_userinit.user_mobile as user_mobile,";
            strs += "SYSSERVERLOGS.CORP_ID as CORP_ID,";
            strs += "SYSSERVERLOGS.LOG_ID as LOG_ID,";
            strs += "SYSSERVERLOGS.GARD_ID as GARD_ID,";
            strs += "SYSSERVERLOGS.RM_ID as RM_ID,";
            strs += "SYSSERVERLOGS.LOG_CID as LOG_CID,";
            strs += "SYSSERVERLOGS.LOG_KEY1 as LOG_KEY1,";
            strs += "SYSSERVERLOGS.LOG_KEY2 as LOG_KEY2,";
            strs += "SYSSERVERLOGS.LOG_KEY3 as LOG_KEY3,";
            strs += "SYSSERVERLOGS.LOG_KEY4 as LOG_KEY4,";
            strs += "SYSSERVERLOGS.LOG_KEY5 as LOG_KEY5,";
            strs += "SYSSERVERLOGS.LOG_KEY6 as LOG_KEY6,";
            strs += "SYSSERVERLOGS.LOG_KEY7 as LOG_KEY7,";
            strs += "SYSSERVERLOGS.LOG_KEY8 as LOG_KEY8,";
            strs += "SYSSERVERLOGS.LOG_KEY9 as LOG_KEY9,";
            strs += "SYSSERVERLOGS.LOG_KEY10 as LOG_KEY10,";
            strs += "SYSSERVERLOGS.LOG_MSG as LOG_MSG,";
            strs += "SYSSERVERLOGS.LOG_TIME as LOG_TIME,";
            strs += "wg_city.city_name as city_name ";

            strs += "from SYSSERVERLOGS, wg_city, wg_userinit ";
            strs += "where SYSSERVERLOGS.GARD_ID=wg_city.city_id ";
            strs += "and SYSSERVERLOGS.GARD_ID=wg_userinit.city_id and SYSSERVERLOGS.RM_ID=wg_userinit.user_id ";
            strs += "and wg_city.city_id=wg_userinit.city_id ";

            // These fixed CORP_ID and LOG_CID values limit SYSSERVERLOGS to one kind of entry;
            // both are compared as strings.
            strs += "and SYSSERVERLOGS.CORP_ID='000001' ";//老系统顺带过滤属于SYSSERVERLOGS
            strs += "and SYSSERVERLOGS.LOG_CID='80' ";
            // Limits results to the cities loaded in the constructor; the value is inserted as it
            // stands.
            strs += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";//加速

            // The string ends in a where condition followed by a space, so each " and ..."
            // fragment can be appended directly.
            return strs;
        }

        //分析查询条件
        private string getwhere()
        {
            // Every clause begins with " and" so fragments can be chained after
            // GetDefaultQueryString in any number. The room number is upper-cased before it is
            // compared with RM_ID, and the fee-item fragment comes from getfeeitem.
            string str = "";
            //2012-8-7 解决double点击树型的用户代码参与查询问题
            if (user_id.Text != "") str += " and SYSSERVERLOGS.RM_ID='" + safesql(user_id.Text.ToUpper()) + "' ";

            //2012-8-7 解决查询时，收费项目的过滤问题
            str += getfeeitem();

            if (house_usage_select.Text != "")
            {
                str += " and wg_userinit.house_usage='" + safesql(house_usage_select.Text) + "' ";
            }
            if (this.wglx_id_select.Text != "")
            {
                str += " and wg_userinit.wglx_id='" + safesql(wglx_id_select.Text) + "' ";
            }
            // A building is filtered only inside a chosen city, because getcitybuild_id needs the
            // city id. If the city name has no match, getcity_id returns "" and the clause
            // compares city_id with ''.
            if (this.city_id.Text != "")
            {
                string city_id = getcity_id(this.city_id.Text);
                str += " and wg_userinit.city_id='" + safesql(city_id) + "' ";
                if (user_building.Text != "")
                {
                    string build_id = getcitybuild_id(city_id, user_building.Text);
                    str += " and wg_userinit.build_id='" + safesql(build_id) + "' ";
                }
            }
            // With any text other than these two, no expiry clause is added.
            if (this.is_guoqi.Text == "未过期")
            {
                str += " and SYSSERVERLOGS.LOG_KEY3='0'";//0未过期，1过期
            }
            else if (this.is_guoqi.Text == "已过期")
            {
                str += " and SYSSERVERLOGS.LOG_KEY3='1'";
            }
            return str;
        }

        //按选中的收费项目过滤
        private string getfeeitem()
        {
            // Returns "" (no fee restriction) when the tree is empty, the root is unchecked, the
            // root has no children, or no child is checked. Otherwise each checked child is mapped
            // to its fee_no through getfeeno.
            if (treeView2.Nodes.Count < 1) return "";
            TreeNode rootNode = treeView2.Nodes[0];
            if (!rootNode.Checked) return "";

            if (rootNode.Nodes.Count == 0) return "";
            string fsQueryStr = "";

            int records = 0;
            for (int i = 0; i < rootNode.Nodes.Count; i++)
            {
                if (rootNode.Nodes[i].Checked)
                {
                    records++;
                }
            }
            if (records == 0) return "";
            // One checked item produces an equality test, for example " and SYSSERVERLOGS.LOG_KEY5
            // = 'A01' ".
            if (records == 1)
            {
                for (int i = 0; i < rootNode.Nodes.Count; i++)
                {
                    if (rootNode.Nodes[i].Checked)
                    {
                        fsQueryStr += " and SYSSERVERLOGS.LOG_KEY5 = '" + safesql(getfeeno(rootNode.Nodes[i].Text)) + "' ";
                        break;
                    }
                }
            }
            else
            {
                // Two or more checked items: with fee numbers A01 and A03 the loop builds
                // "'A01','A03',", and the trailing comma is removed below.
                string nos = "";
                for (int i = 0; i < rootNode.Nodes.Count; i++)
                {
                    if (rootNode.Nodes[i].Checked)
                        nos += string.Format("'{0}',", safesql(getfeeno(rootNode.Nodes[i].Text)));
                }
                // Safe to trim, because this branch runs only when at least two children are
                // checked, so nos is never empty.
                nos = nos.Remove(nos.Length - 1);
                fsQueryStr += " and SYSSERVERLOGS.LOG_KEY5 in (" + nos + ") ";
            }
            return fsQueryStr;
        }
        //通过小区名称反取小区代码
        private string getcity_id(string scity_name)
        {
            // Returns the id of the first city with this exact name, or "" when none matches.
            DataSet fsDts = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + safesql(scity_name) + "'", ref fsDts) > 0)
            {
                return fsDts.Tables[0].Rows[0]["city_id"].ToString();
            }
            else
            {
                return "";
            }
        }
        //通过楼宇进行反取 wb_id
        private string getcitybuild_id(string scity_id, string sbuild_name)
        {
            // Looks the building name up only within the given city, since the same name can exist
            // in several cities; returns the first wb_id, or "" when none matches.
            DataSet fsDts = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + safesql(scity_id) + "' and wb_name='" + safesql(sbuild_name) + "'", ref fsDts) > 0)
            {
                return fsDts.Tables[0].Rows[0]["wb_id"].ToString();
            }
            else
            {
                return "";
            }
        }

        //通过 FEE_NAME 反取 FEE_NO 2012-8-7 解决查询时，收费项目的过滤问题
        private string getfeeno(string sfee_name)
        {
            // Accepts only exactly one matching row. Zero or several matches give "", so the fee
            // filter then compares LOG_KEY5 with ''.
            DataSet fsDts = new DataSet();
            if (AppStart.DataResp.Readdata("select fee_no from wg_feeitem where fee_name='" + safesql(sfee_name) + "'", ref fsDts) == 1)
            {
                return fsDts.Tables[0].Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Runs after each column sort and passes the re-sorted table to
            // commonclass.BuildRowIndex; cell 0 otherwise keeps the i+1 value from query order.
            commonclass.BuildRowIndex(table1);
        }

        private void user_id_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the room number box runs the same query as the Find button.
            if (e.KeyCode == Keys.Return)
            {
                BN_Find_Click(null, null);
            }
        }

        //小区树 选择
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only building nodes (level 1) and room nodes (level 2) trigger work; selecting a
            // city node just resets the cursor at the end.
            TreeNode curTreeNode = e.Node;
            if (curTreeNode == null) return;
            //复选框
            if (curTreeNode.Level == 1)//最后一级
            {
                // Ids are recovered from display names: the parent's text is the city name and the
                // node's text is the building name.
                string scity_id = getcity_id(curTreeNode.Parent.Text);
                string swb_id = getcitybuild_id(scity_id, curTreeNode.Text);
                bool newnode = false;
                // A building without children has not had its rooms loaded yet. The first
                // selection only adds room nodes and runs no query; later selections list the
                // reminders for every room of that building.
                if (curTreeNode.Nodes.Count > 0)
                {
                    newnode = true;
                }
                if (newnode == false)
                { 
                    //生成新的子项
                    this.Cursor = Cursors.WaitCursor;
                    // Rooms are loaded only when both names resolved to ids.
                    if (scity_id != "" && swb_id != "")
                    {
                        loadtreeroom_rooms(curTreeNode, scity_id, swb_id);
                    }
                }
                else//列出这些房间的信息
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.tabPage2.Text = " 应收到期列表";
                    DataSet fsDts = new DataSet();
                    // Builds a quoted, comma-separated list of every room id in the building, e.g.
                    // 'A101','A102'.
                    if (AppStart.DataResp.Readdata("select * from wg_userinit where city_id='" + safesql(scity_id) + "' and build_id='" + safesql(swb_id) + "' order by user_listid", ref fsDts) > 0)
                    {
                        string sql = "";
                        for (int i = 0; i < fsDts.Tables[0].Rows.Count; i++)
                        {
                            if (sql == "")
                            {
                                sql = sql + "'" + safesql(fsDts.Tables[0].Rows[i]["user_id"].ToString()) + "'";
                            }
                            else
                            {
                                sql = sql + ",'" + safesql(fsDts.Tables[0].Rows[i]["user_id"].ToString()) + "'";
                            }
                        }
                        this.Cursor = Cursors.WaitCursor;
                        #region 列表页
                        this.BN_Find.Enabled = false;
                        this.BN_Export.Enabled = false;
                        AddMsg("正在查询,请稍候...");
                        commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");
                        #endregion
                        string where_1 = "";
                        // This path applies only the room list and the fee-item filter; the combo
                        // filters and the expiry choice from getwhere are not included.
                        where_1 = " and SYSSERVERLOGS.RM_ID in(" + sql + ")";
                        where_1 += getfeeitem();//2012-8-7 解决查询时，收费项目的过滤问题
                        ListSetRecs(table1, GetDefaultQueryString() + where_1);
                    }
                    // Reached even when the building has no rooms; in that case the table keeps
                    // its previous contents.
                    AddMsg("Ready");
                    this.BN_Find.Enabled = true;
                    this.Cursor = Cursors.Arrow;
                }
            }
            else if (curTreeNode.Level == 2)//最后一级 树的名称中前一部分
            {
                this.Cursor = Cursors.WaitCursor;
                this.tabPage2.Text = " 应收到期列表";
                // Room node text always begins with the user_id before the first '|', in every
                // format loadtreeroom_rooms writes; for example "A101|name|address" or
                // "A101||address" both give s[0] = "A101".
                string[] s = curTreeNode.Text.Split(new Char[] { '|' });
                this.Cursor = Cursors.WaitCursor;
                #region 列表页
                this.BN_Find.Enabled = false;
                this.BN_Export.Enabled = false;
                AddMsg("正在查询,请稍候...");
                commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");
                #endregion
                string where_1 = "";
                // Like the building path, only the room id and the fee-item filter are applied
                // here.
                where_1 = " and SYSSERVERLOGS.RM_ID='" + safesql(s[0]) + "'";
                where_1 += getfeeitem();//2012-8-7 解决查询时，收费项目的过滤问题
                ListSetRecs(table1, GetDefaultQueryString() + where_1);

                AddMsg("Ready");
                this.BN_Find.Enabled = true;
                this.Cursor = Cursors.Arrow;
            }
            // Restores the cursor on every path, including city-node selections.
            this.Cursor = Cursors.Arrow;
        }

        //生成新的子项
        private void loadtreeroom_rooms(TreeNode trnode, string scity_id, string swb_id)
        {
            // Adds one child per room of the building, ordered by user_listid; with no rooms the
            // building stays childless and the next selection tries to load again.
            DataSet fsDts = new DataSet();
            int records = AppStart.DataResp.Readdata("select * from wg_userinit where city_id='" + safesql(scity_id) + "' and build_id='" + safesql(swb_id) + "' order by user_listid", ref fsDts);
            if (records < 1) return;

            for (int i = 0; i < records; i++)
            {
                TreeNode tn = new TreeNode();
                string wglx_id = fsDts.Tables[0].Rows[i]["RM_SRVID"].ToString();
                // The node text depends on RM_SRVID: "1" or "2" give user_id|user_name, other
                // values give user_id alone. A non-empty user_address is appended with "|" in the
                // first case and with "||" in the others.
                if (wglx_id == "0")//不收费房间
                {
                    tn.Text = fsDts.Tables[0].Rows[i]["user_id"].ToString();
                    if (fsDts.Tables[0].Rows[i]["user_address"].ToString() != "")//身份证信息拆到卡地址中
                    {
                        tn.Text = fsDts.Tables[0].Rows[i]["user_id"].ToString() + "||" + fsDts.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                else if (wglx_id == "1" || wglx_id == "2")//住宅用户、商务公寓
                {
                    tn.Text = fsDts.Tables[0].Rows[i]["user_id"].ToString() + "|" + fsDts.Tables[0].Rows[i]["user_name"].ToString();
                    if (fsDts.Tables[0].Rows[i]["user_address"].ToString() != "")//身份证信息拆到卡地址中
                    {
                        tn.Text = tn.Text + "|" + fsDts.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                else
                {
                    tn.Text = fsDts.Tables[0].Rows[i]["user_id"].ToString();
                    if (fsDts.Tables[0].Rows[i]["user_address"].ToString() != "")//身份证信息拆到卡地址中
                    {
                        tn.Text = tn.Text + "||" + fsDts.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                trnode.Nodes.Add(tn);
            }
        }

        //导出EXCEL
        private void BN_Export_Click(object sender, System.EventArgs e)
        {
            // An empty path returns before any state changes.
            string file_name_value = Basicfs.GetSavePathName("应收到期统计.xls");
            if (file_name_value == "")
                return;
            this.Cursor = Cursors.WaitCursor;
            BN_Export.Enabled = false;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();
            ExeclColumn[] headers = new ExeclColumn[]{
                new ExeclColumn("序号",10,1),
                new ExeclColumn("房间编号",15,1),
                new ExeclColumn("客户名称",20,1),
                new ExeclColumn("手机",15,1),
                new ExeclColumn("联系电话",15,1),
                new ExeclColumn("收费项目名称",20,1),
                new ExeclColumn("到期日期",15,1),
                new ExeclColumn("剩余(过期)天数",15,1),
                new ExeclColumn("计费截止日期",15,1),
                new ExeclColumn("到期金额",15,2)
            };
            // Exports whatever table1 currently shows, in its current row order, not a fresh
            // query.
            bool rst = DataToXSL.CreateXLS_notitle(headers, getprinttable_mx(), file_name_value, true);
            AppStart.HideWait();
            // Export is re-enabled whether or not the file was written.
            BN_Export.Enabled = true;
            this.Cursor = Cursors.Arrow;
            if (rst)
            {
                AddMsg("导出成功!");
                MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                AddMsg("导出失败!");
                MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //打印用的DataTable
        private System.Data.DataTable getprinttable_mx()
        {
            // Ten string columns s0 to s9, one per export header in the same order; the header
            // count and these columns must stay in step.
            System.Data.DataTable dt_readdata = new System.Data.DataTable("Readdata");
            dt_readdata.Columns.Add(new System.Data.DataColumn("s0", System.Type.GetType("System.String")));
            dt_readdata.Columns.Add(new System.Data.DataColumn("s1", System.Type.GetType("System.String")));
            dt_readdata.Columns.Add(new System.Data.DataColumn("s2", System.Type.GetType("System.String")));
            dt_readdata.Columns.Add(new System.Data.DataColumn("s3", System.Type.GetType("System.String")));
            dt_readdata.Columns.Add(new System.Data.DataColumn("s4", System.Type.GetType("System.String")));
            dt_readdata.Columns.Add(new System.Data.DataColumn("s5", System.Type.GetType("System.String")));
            dt_readdata.Columns.Add(new System.Data.DataColumn("s6", System.Type.GetType("System.String")));
            dt_readdata.Columns.Add(new System.Data.DataColumn("s7", System.Type.GetType("System.String")));
            dt_readdata.Columns.Add(new System.Data.DataColumn("s8", System.Type.GetType("System.String")));
            dt_readdata.Columns.Add(new System.Data.DataColumn("s9", System.Type.GetType("System.String")));

            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                // Picks cells 0, 2, 3, 4, 5, 7, 8, 9, 10 and 11. It skips the checkbox (1), the
                // fee code (6) and the reminder time (12), relying on the cell order written by
                // ListSetRecs.
                string[] rec = new string[]{
                table1.TableModel.Rows[i].Cells[0].Text//序号
                ,table1.TableModel.Rows[i].Cells[2].Text//房间编号
                ,table1.TableModel.Rows[i].Cells[3].Text//客户名称
                ,table1.TableModel.Rows[i].Cells[4].Text//手机
                ,table1.TableModel.Rows[i].Cells[5].Text//联系电话
                ,table1.TableModel.Rows[i].Cells[7].Text//收费项目名称
                ,table1.TableModel.Rows[i].Cells[8].Text//到期日期
                ,table1.TableModel.Rows[i].Cells[9].Text//剩余(过期)天数
                ,table1.TableModel.Rows[i].Cells[10].Text//计费截止日期
                ,table1.TableModel.Rows[i].Cells[11].Text//到期金额
                };
                dt_readdata.Rows.Add(rec);
            }

            return dt_readdata;
        }

        //初始化列
        private void InitDataGridView(XPTable.Models.Table selectTable)
        {
            // Declares thirteen columns; the last argument of each runs 0 to 12 and matches the
            // cell index written by ListSetRecs. Three widths come from AppStart.getwidthconfig,
            // with defaults of 100, 180 and 160.
            selectTable.BeginUpdate();/* 开始数据模型的初始化 */
            selectTable.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] { 
                commonclass.getTextcolumn("序号",40,1,false,true,false,"",0)
                , commonclass.getCheckBoxColumn("选择",40,1,true,false,false,"",1)//创建一个布尔型列
                , commonclass.getTextcolumn("房间编号",AppStart.getwidthconfig("frmuser_userid_colwidth",100),1,false,true,true,"user_id",2)
                , commonclass.getTextcolumn("客户名称",AppStart.getwidthconfig("frmuser_username_colwidth",180),1,false,true,true,"ps_id",3)
                , commonclass.getTextcolumn("手机",120,1,false,true,true,"ps_price",4)
                , commonclass.getTextcolumn("联系电话",120,1,false,true,true,"ps_price",5)
                , commonclass.getTextcolumn("收费项目代码",120,1,false,false,true,"ps_bl",6)
                , commonclass.getTextcolumn("收费项目名称",AppStart.getwidthconfig("frmfeeitem_feename_colwidth",160),1,false,true,true,"ps_lc",7)
                , commonclass.getTextcolumn("到期日期",80,1,false,true,true,"ps_name",8)
                , commonclass.getTextcolumn("剩余(过期)天数",100,1,false,true,true,"ps_addr",9)
                , commonclass.getTextcolumn("计费截止日期",100,1,false,true,true,"ps_classid",10)
                , commonclass.getTextcolumn("到期金额",80,2,false,true,true,"ps_status",11)
                , commonclass.getTextcolumn("提醒时间",140,1,false,false,true,"ps_read",12)
		    });
            selectTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer(); //渐缓头
            // Starts with an empty model so the table shows no rows until the first query.
            selectTable.TableModel = new XPTable.Models.TableModel();
            selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            selectTable.FullRowSelect = true;
            selectTable.NoItemsText = "";
            selectTable.EndUpdate();            /* 完成数据模型的初始化 */
        }

        //帮助文件
        private void BN_Help_Click(object sender, EventArgs e)
        {
            // Returns at once when AppStart.is_oem is set; otherwise it opens the help page
            // through the shell, and any error from the launch is ignored.
            if (AppStart.is_oem)
            {
                return;
            }
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example/help/topsfxt_swtx/thread-348-1-1.aspx");
            }
            catch
            {
            }
        }

        private void treeView2_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Reacts only to mouse clicks. Checked values set in code raise AfterCheck with
            // TreeViewAction.Unknown, so the cascading below does not trigger itself again.
            if (e.Action == TreeViewAction.ByMouse)
            {
                TreeNode node = e.Node;
                int idx = node.Level;
                if (idx == 0)//父选择 即第一级
                {
                    // The root's new state is copied to every child, so checking "全部" checks all
                    // fee items and unchecking it clears them all.
                    if (node.Nodes.Count > 0)
                    {
                        for (int i = 0; i < node.Nodes.Count; i++)
                        {
                            if (node.Checked)
                            {
                                node.Nodes[i].Checked = true;
                            }
                            else
                            {
                                node.Nodes[i].Checked = false;
                            }
                        }
                    }
                }
                else if (idx == 1)
                {
                    // Keeps the root checked exactly when at least one child is checked. For
                    // example, with three items, unchecking two leaves the root checked, and
                    // unchecking the third unchecks it, so getfeeitem then adds no fee filter.
                    TreeNode parentNode = node.Parent;
                    int iTN = 0;
                    for (int i = 0; i < parentNode.Nodes.Count; i++)
                    {
                        if (parentNode.Nodes[i].Checked)
                        {
                            iTN += 1;
                        }
                    }
                    if (iTN == 0)  //子选择                    
                    {
                        //父
                        parentNode.Checked = false;
                    }
                    else
                    {
                        parentNode.Checked = true;
                    }
                }
            }
        }

        #endregion
    }
}
