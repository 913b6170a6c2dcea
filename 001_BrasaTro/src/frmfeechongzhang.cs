/*
 * Lets a user move fee receivable records between the live receivables table (wg_feerecs) and the
 * bad-debt tables (wg_feerecs_bad, with a header row in wg_fee_bad), in either direction. A filter
 * panel on the left is shared by two tabs: the first tab lists receivables and writes them off,
 * and the second lists written-off records and restores them. On each tab, Find builds a WHERE
 * fragment from the filter controls and the fee-item tree and loads the matching rows into that
 * tab's grid. Ticking rows enables the action button. The action re-reads the ticked fs_id values
 * from the database, then copies and deletes them inside one ODBC transaction, and afterwards
 * drops the moved rows from the grid. Every query is limited to AppStart.access_valid_cities,
 * which the constructor loads before anything else runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using XPTable.Renderers;
using XPTable.Models;
using System.Resources;

namespace BrasaTro
{
	/// <summary>
	/// 坏账处理
	/// </summary>
	public class frmfeechongzhang : DevComponents.DotNetBar.Office2007Form
	{
		/// <summary>
		/// Outer container placed below the toolbar. It holds the filter panel, the splitter and
		/// the tab area.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Holds the two tabs. triggerfind checks which tab is selected to decide which Find
		/// handler to run.
		/// </summary>
		private System.Windows.Forms.CustomTabControl customTabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		/// <summary>
		/// Receivables grid on the first tab. Cell 1 is the tick box and cell 19 holds fs_id, which
		/// BN_do_ftb_Click uses as the key of each record it moves.
		/// </summary>
		private XPTable.Models.Table table2;
		/// <summary>
		/// Collapses groupPanel1, the filter panel, so the tab area can use the full width.
		/// </summary>
		private CollapsibleSplitter collapsibleSplitter1;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
		private DevComponents.DotNetBar.LabelX labelX7;
		/// <summary>
		/// Fee-item filter tree. The root node is "all" and each child is one fee_name. getfeeitem
		/// and getfeeitem_bad read it.
		/// </summary>
		private System.Windows.Forms.TreeView treeView2;
		/// <summary>
		/// The end-date filter. Its checkbox starts unticked, so the where-builders ignore it until
		/// the user ticks it.
		/// </summary>
		private System.Windows.Forms.DateTimePicker t_feetime_end;
		/// <summary>
		/// The start-date filter. Like the end date, it only joins the query while its checkbox is
		/// ticked.
		/// </summary>
		private System.Windows.Forms.DateTimePicker t_feetime_start;
		private DevComponents.DotNetBar.LabelX labelX17;
		private DevComponents.DotNetBar.LabelX labelX18;
		private DevComponents.DotNetBar.LabelX labelX11;
		/// <summary>
		/// Despite its name, this combo holds city names, not ids. The where-builders compare its
		/// Text against wg_city.city_name.
		/// </summary>
		private DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
		private DevComponents.DotNetBar.Controls.ComboBoxEx house_usage_select;
		private DevComponents.DotNetBar.LabelX labelX35;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.LabelX labelX6;
		/// <summary>
		/// Lists buildings from every accessible city in one flat list. Choosing a city does not
		/// narrow this list.
		/// </summary>
		private DevComponents.DotNetBar.Controls.ComboBoxEx user_building;
		private DevComponents.DotNetBar.LabelX labelX19;
		private DevComponents.DotNetBar.Controls.ComboBoxEx user_status;
		private DevComponents.DotNetBar.Controls.TextBoxX user_address;
		private DevComponents.DotNetBar.LabelX labelX4;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.Controls.TextBoxX user_tel;
		private DevComponents.DotNetBar.LabelX labelX3;
		private DevComponents.DotNetBar.Controls.TextBoxX user_id;
		private DevComponents.DotNetBar.Controls.TextBoxX user_name;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.Bar bar3;
		/// <summary>
		/// Dispose releases this container only when it is non-null. InitializeComponent here never
		/// assigns it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.ButtonItem BN_Help;
		private DevComponents.DotNetBar.ButtonItem tsb_Close;
		/// <summary>
		/// Write-off button for the first tab. It starts disabled, and table2_CellCheckChanged
		/// turns it on while at least one row is ticked.
		/// </summary>
		private DevComponents.DotNetBar.ButtonX BN_do_ftb;
		private DevComponents.DotNetBar.ButtonX BN_unselect_ftb;
		private DevComponents.DotNetBar.ButtonX BN_select_ftb;
		private DevComponents.DotNetBar.ButtonX BN_Find_ftb;
		private DevComponents.DotNetBar.ButtonItem buttonItem1;
		private System.Windows.Forms.TabPage tabPage2;
		/// <summary>
		/// Restore button for the second tab. It is enabled and disabled by table1_CellCheckChanged
		/// in the same way as BN_do_ftb.
		/// </summary>
		private DevComponents.DotNetBar.ButtonX BN_do_btf;
		private DevComponents.DotNetBar.ButtonX BN_unselect_btf;
		private DevComponents.DotNetBar.ButtonX BN_select_btf;
		private DevComponents.DotNetBar.ButtonX BN_Find_btf;
		/// <summary>
		/// Bad-debt grid on the second tab. It uses the same cell positions 0–22 as table2, plus
		/// bad-debt columns at 23–27.
		/// </summary>
		private XPTable.Models.Table table1;

		/// <summary>
		/// Standard dispose pattern. Managed components are released only on an explicit dispose,
		/// and the base form is always disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// Designer layout. The toolbar is docked on top, panel1 is split into the filter group on
		/// the left and the tab control filling the rest, and each tab has Find, select all, clear
		/// and action buttons above its grid. Only the two Find buttons start enabled. Both date
		/// pickers show a checkbox and start unchecked. Events are wired here for the grids (sort
		/// and tick changes), the tree (AfterCheck), four text boxes (Enter key) and the toolbar
		/// buttons.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmfeechongzhang));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.BN_do_ftb = new DevComponents.DotNetBar.ButtonX();
            this.BN_unselect_ftb = new DevComponents.DotNetBar.ButtonX();
            this.BN_select_ftb = new DevComponents.DotNetBar.ButtonX();
            this.BN_Find_ftb = new DevComponents.DotNetBar.ButtonX();
            this.table2 = new XPTable.Models.Table();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.BN_do_btf = new DevComponents.DotNetBar.ButtonX();
            this.BN_unselect_btf = new DevComponents.DotNetBar.ButtonX();
            this.BN_select_btf = new DevComponents.DotNetBar.ButtonX();
            this.BN_Find_btf = new DevComponents.DotNetBar.ButtonX();
            this.table1 = new XPTable.Models.Table();
            this.collapsibleSplitter1 = new CollapsibleSplitter();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.t_feetime_end = new System.Windows.Forms.DateTimePicker();
            this.t_feetime_start = new System.Windows.Forms.DateTimePicker();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.house_usage_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX35 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.user_building = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.user_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.user_address = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.user_tel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.user_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Close = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.collapsibleSplitter1);
            this.panel1.Controls.Add(this.groupPanel1);
            this.panel1.Location = new System.Drawing.Point(5, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(798, 430);
            this.panel1.TabIndex = 67;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.customTabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(178, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(620, 430);
            this.panel2.TabIndex = 48;
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.Controls.Add(this.tabPage2);
            this.customTabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((System.Byte)(132)), ((System.Byte)(130)), ((System.Byte)(132)));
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
            this.customTabControl1.ItemSize = new System.Drawing.Size(108, 20);
            this.customTabControl1.Location = new System.Drawing.Point(0, 0);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(620, 430);
            this.customTabControl1.TabIndex = 65;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.BN_do_ftb);
            this.tabPage1.Controls.Add(this.BN_unselect_ftb);
            this.tabPage1.Controls.Add(this.BN_select_ftb);
            this.tabPage1.Controls.Add(this.BN_Find_ftb);
            this.tabPage1.Controls.Add(this.table2);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(612, 401);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "应收费项目->坏账";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // BN_do_ftb
            // 
            this.BN_do_ftb.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_do_ftb.Enabled = false;
            this.BN_do_ftb.Image = global::BrasaTro.Properties.Resources.verify_cancel;
            this.BN_do_ftb.Location = new System.Drawing.Point(252, 10);
            this.BN_do_ftb.Name = "BN_do_ftb";
            this.BN_do_ftb.Size = new System.Drawing.Size(89, 23);
            this.BN_do_ftb.TabIndex = 82;
            this.BN_do_ftb.Text = "处理坏账";
            this.BN_do_ftb.Click += new System.EventHandler(this.BN_do_ftb_Click);
            // 
            // BN_unselect_ftb
            // 
            this.BN_unselect_ftb.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_unselect_ftb.Enabled = false;
            this.BN_unselect_ftb.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_unselect_ftb.Location = new System.Drawing.Point(171, 10);
            this.BN_unselect_ftb.Name = "BN_unselect_ftb";
            this.BN_unselect_ftb.Size = new System.Drawing.Size(75, 23);
            this.BN_unselect_ftb.TabIndex = 81;
            this.BN_unselect_ftb.Text = "反选";
            this.BN_unselect_ftb.Click += new System.EventHandler(this.BN_unselect_ftb_Click);
            // 
            // BN_select_ftb
            // 
            this.BN_select_ftb.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_select_ftb.Enabled = false;
            this.BN_select_ftb.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_select_ftb.Location = new System.Drawing.Point(90, 10);
            this.BN_select_ftb.Name = "BN_select_ftb";
            this.BN_select_ftb.Size = new System.Drawing.Size(75, 23);
            this.BN_select_ftb.TabIndex = 80;
            this.BN_select_ftb.Text = "全选";
            this.BN_select_ftb.Click += new System.EventHandler(this.BN_select_ftb_Click);
            // 
            // BN_Find_ftb
            // 
            this.BN_Find_ftb.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Find_ftb.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find_ftb.Location = new System.Drawing.Point(9, 10);
            this.BN_Find_ftb.Name = "BN_Find_ftb";
            this.BN_Find_ftb.Size = new System.Drawing.Size(75, 23);
            this.BN_Find_ftb.TabIndex = 79;
            this.BN_Find_ftb.Text = "查询";
            this.BN_Find_ftb.Click += new System.EventHandler(this.BN_Find_ftb_Click);
            // 
            // table2
            // 
            this.table2.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table2.GridLines = XPTable.Models.GridLines.Both;
            this.table2.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table2.Location = new System.Drawing.Point(9, 43);
            this.table2.Name = "table2";
            this.table2.Size = new System.Drawing.Size(597, 350);
            this.table2.TabIndex = 48;
            this.table2.Text = "table1";
            this.table2.EndSort += new XPTable.Events.ColumnEventHandler(this.table2_EndSort);
            this.table2.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.table2_CellCheckChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.BN_do_btf);
            this.tabPage2.Controls.Add(this.BN_unselect_btf);
            this.tabPage2.Controls.Add(this.BN_select_btf);
            this.tabPage2.Controls.Add(this.BN_Find_btf);
            this.tabPage2.Controls.Add(this.table1);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(612, 401);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "坏账恢复->应收费项目";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // BN_do_btf
            // 
            this.BN_do_btf.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_do_btf.Enabled = false;
            this.BN_do_btf.Image = global::BrasaTro.Properties.Resources.verify_cancel;
            this.BN_do_btf.Location = new System.Drawing.Point(252, 10);
            this.BN_do_btf.Name = "BN_do_btf";
            this.BN_do_btf.Size = new System.Drawing.Size(89, 23);
            this.BN_do_btf.TabIndex = 86;
            this.BN_do_btf.Text = "恢复坏账";
            this.BN_do_btf.Click += new System.EventHandler(this.BN_do_btf_Click);
            // 
            // BN_unselect_btf
            // 
            this.BN_unselect_btf.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_unselect_btf.Enabled = false;
            this.BN_unselect_btf.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_unselect_btf.Location = new System.Drawing.Point(171, 10);
            this.BN_unselect_btf.Name = "BN_unselect_btf";
            this.BN_unselect_btf.Size = new System.Drawing.Size(75, 23);
            this.BN_unselect_btf.TabIndex = 85;
            this.BN_unselect_btf.Text = "反选";
            this.BN_unselect_btf.Click += new System.EventHandler(this.BN_unselect_btf_Click);
            // 
            // BN_select_btf
            // 
            this.BN_select_btf.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_select_btf.Enabled = false;
            this.BN_select_btf.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_select_btf.Location = new System.Drawing.Point(90, 10);
            this.BN_select_btf.Name = "BN_select_btf";
            this.BN_select_btf.Size = new System.Drawing.Size(75, 23);
            this.BN_select_btf.TabIndex = 84;
            this.BN_select_btf.Text = "全选";
            this.BN_select_btf.Click += new System.EventHandler(this.BN_select_btf_Click);
            // 
            // BN_Find_btf
            // 
            this.BN_Find_btf.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Find_btf.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find_btf.Location = new System.Drawing.Point(9, 10);
            this.BN_Find_btf.Name = "BN_Find_btf";
            this.BN_Find_btf.Size = new System.Drawing.Size(75, 23);
            this.BN_Find_btf.TabIndex = 83;
            this.BN_Find_btf.Text = "查询";
            this.BN_Find_btf.Click += new System.EventHandler(this.BN_Find_btf_Click);
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.Location = new System.Drawing.Point(9, 43);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(597, 352);
            this.table1.TabIndex = 49;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.table1_CellCheckChanged);
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.groupPanel1;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(170, 0);
            this.collapsibleSplitter1.MinExtra = 190;
            this.collapsibleSplitter1.MinSize = 190;
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 430);
            this.collapsibleSplitter1.TabIndex = 47;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = VisualStyles.DoubleDots;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.treeView2);
            this.groupPanel1.Controls.Add(this.t_feetime_end);
            this.groupPanel1.Controls.Add(this.t_feetime_start);
            this.groupPanel1.Controls.Add(this.labelX17);
            this.groupPanel1.Controls.Add(this.labelX18);
            this.groupPanel1.Controls.Add(this.labelX11);
            this.groupPanel1.Controls.Add(this.city_id);
            this.groupPanel1.Controls.Add(this.house_usage_select);
            this.groupPanel1.Controls.Add(this.labelX35);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.user_building);
            this.groupPanel1.Controls.Add(this.labelX19);
            this.groupPanel1.Controls.Add(this.user_status);
            this.groupPanel1.Controls.Add(this.user_address);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.user_tel);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.user_id);
            this.groupPanel1.Controls.Add(this.user_name);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(170, 430);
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
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(7, 293);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(60, 20);
            this.labelX7.TabIndex = 108;
            this.labelX7.Text = "收费项目";
            // 
            // treeView2
            // 
            this.treeView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView2.CheckBoxes = true;
            this.treeView2.Location = new System.Drawing.Point(8, 319);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(154, 98);
            this.treeView2.TabIndex = 107;
            this.treeView2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterCheck);
            // 
            // t_feetime_end
            // 
            this.t_feetime_end.Checked = false;
            this.t_feetime_end.CustomFormat = "yyyy-MM-dd";
            this.t_feetime_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_feetime_end.Location = new System.Drawing.Point(62, 105);
            this.t_feetime_end.Name = "t_feetime_end";
            this.t_feetime_end.ShowCheckBox = true;
            this.t_feetime_end.Size = new System.Drawing.Size(100, 21);
            this.t_feetime_end.TabIndex = 106;
            // 
            // t_feetime_start
            // 
            this.t_feetime_start.Checked = false;
            this.t_feetime_start.CustomFormat = "yyyy-MM-dd";
            this.t_feetime_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_feetime_start.Location = new System.Drawing.Point(62, 79);
            this.t_feetime_start.Name = "t_feetime_start";
            this.t_feetime_start.ShowCheckBox = true;
            this.t_feetime_start.Size = new System.Drawing.Size(100, 21);
            this.t_feetime_start.TabIndex = 105;
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(7, 104);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(54, 20);
            this.labelX17.TabIndex = 104;
            this.labelX17.Text = "计费截止";
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(7, 78);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(54, 20);
            this.labelX18.TabIndex = 103;
            this.labelX18.Text = "计费起始";
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(7, 235);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(54, 20);
            this.labelX11.TabIndex = 90;
            this.labelX11.Text = "小区";
            // 
            // city_id
            // 
            this.city_id.DisplayMember = "Text";
            this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.city_id.FormattingEnabled = true;
            this.city_id.Location = new System.Drawing.Point(62, 238);
            this.city_id.Name = "city_id";
            this.city_id.Size = new System.Drawing.Size(100, 22);
            this.city_id.TabIndex = 91;
            // 
            // house_usage_select
            // 
            this.house_usage_select.DisplayMember = "Text";
            this.house_usage_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_usage_select.FormattingEnabled = true;
            this.house_usage_select.Location = new System.Drawing.Point(62, 209);
            this.house_usage_select.Name = "house_usage_select";
            this.house_usage_select.Size = new System.Drawing.Size(100, 22);
            this.house_usage_select.TabIndex = 88;
            // 
            // labelX35
            // 
            this.labelX35.BackColor = System.Drawing.Color.Transparent;
            this.labelX35.Location = new System.Drawing.Point(7, 208);
            this.labelX35.Name = "labelX35";
            this.labelX35.Size = new System.Drawing.Size(54, 20);
            this.labelX35.TabIndex = 89;
            this.labelX35.Text = "房间类型";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.labelX5.ForeColor = System.Drawing.Color.Tomato;
            this.labelX5.Location = new System.Drawing.Point(5, 5);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(61, 17);
            this.labelX5.TabIndex = 46;
            this.labelX5.Text = "查询条件";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(7, 261);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(54, 20);
            this.labelX6.TabIndex = 57;
            this.labelX6.Text = "楼宇";
            // 
            // user_building
            // 
            this.user_building.DisplayMember = "Text";
            this.user_building.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_building.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user_building.FormattingEnabled = true;
            this.user_building.Location = new System.Drawing.Point(62, 265);
            this.user_building.Name = "user_building";
            this.user_building.Size = new System.Drawing.Size(100, 22);
            this.user_building.TabIndex = 60;
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.Location = new System.Drawing.Point(7, 52);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(54, 20);
            this.labelX19.TabIndex = 53;
            this.labelX19.Text = "房间状态";
            // 
            // user_status
            // 
            this.user_status.DisplayMember = "Text";
            this.user_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_status.FormattingEnabled = true;
            this.user_status.Location = new System.Drawing.Point(62, 52);
            this.user_status.Name = "user_status";
            this.user_status.Size = new System.Drawing.Size(100, 22);
            this.user_status.TabIndex = 54;
            // 
            // user_address
            // 
            this.user_address.Border.Class = "TextBoxBorder";
            this.user_address.Location = new System.Drawing.Point(62, 183);
            this.user_address.Name = "user_address";
            this.user_address.Size = new System.Drawing.Size(100, 21);
            this.user_address.TabIndex = 52;
            this.user_address.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_address_KeyDown);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(7, 182);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(54, 20);
            this.labelX4.TabIndex = 51;
            this.labelX4.Text = "住址";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(7, 26);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(54, 20);
            this.labelX1.TabIndex = 45;
            this.labelX1.Text = "房间编号";
            // 
            // user_tel
            // 
            this.user_tel.Border.Class = "TextBoxBorder";
            this.user_tel.Location = new System.Drawing.Point(62, 157);
            this.user_tel.Name = "user_tel";
            this.user_tel.Size = new System.Drawing.Size(100, 21);
            this.user_tel.TabIndex = 50;
            this.user_tel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_tel_KeyDown);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(7, 156);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(54, 20);
            this.labelX3.TabIndex = 49;
            this.labelX3.Text = "电话";
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(62, 26);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(100, 21);
            this.user_id.TabIndex = 46;
            this.user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_KeyDown);
            // 
            // user_name
            // 
            this.user_name.Border.Class = "TextBoxBorder";
            this.user_name.Location = new System.Drawing.Point(62, 131);
            this.user_name.Name = "user_name";
            this.user_name.Size = new System.Drawing.Size(100, 21);
            this.user_name.TabIndex = 48;
            this.user_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_name_KeyDown);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(7, 130);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(54, 20);
            this.labelX2.TabIndex = 47;
            this.labelX2.Text = "客户名称";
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
            this.BN_Help,
            this.tsb_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(805, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 68;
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
            // buttonItem1
            // 
            this.buttonItem1.BeginGroup = true;
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.Enabled = false;
            this.buttonItem1.Image = global::BrasaTro.Properties.Resources.verify_cancel;
            this.buttonItem1.ImagePaddingHorizontal = 8;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "处理坏账";
            // 
            // frmfeechongzhang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 466);
            this.Controls.Add(this.bar3);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmfeechongzhang";
            this.Text = "坏账处理";
            this.Load += new System.EventHandler(this.frmfeechongzhang_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table2)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.ResumeLayout(false);
        }
		#endregion

        /// <summary>
        /// Builds the form, sizes it to the screen's working area, fills the lookup lists, sets up
        /// both grids' columns and sets default dates.
        /// </summary>
        public frmfeechongzhang()
		{
			InitializeComponent();
            // Sizes the window to the working area of the screen that shows the form. The Load
            // handler later maximizes it anyway.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;

            try
            {
                // This must run first. BulidbuildingTrees and both listing queries paste this
                // value directly into an "in(...)" clause.
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();

                // Column models are set up before any query, so the first Find has a layout to
                // fill.
                InitDataGridView2();
                InitDataGridView3();

                BulidbuildingTrees();               //小区列表
                BulidFeeItemTrees();				//加载收费项目
                Listhouse_usage();                  //房间类型列表
                ListStatus();

                // Takes the month before the current one as "yyyy-MM". For example, run in
                // January, AddMonths(-1) moves back to December of the previous year, and the year
                // is read from chars 0–3 and the month from chars 5–6.
                string timenow = DateTime.Now.AddMonths(-1).ToString("yyyy-MM");
                // The default start is the first day of that previous month. The picker stays
                // unchecked, so this value only filters once the user ticks the box.
                t_feetime_start.Value = new DateTime(int.Parse(timenow.Substring(0, 4)), int.Parse(timenow.Substring(5, 2)), 1);
                t_feetime_end.Value = DateTime.Now;
            }
            catch { };

			AddMsg("Ready");
		}

        /// <summary>
        /// Maximizes the form once it is loaded, which overrides the working-area size set in the
        /// constructor.
        /// </summary>
        private void frmfeechongzhang_Load(object sender, System.EventArgs e)
		{
			this.WindowState=FormWindowState.Maximized;
		}

		#region 常用方法
        /// <summary>
        /// Toolbar Close button. It closes only this form.
        /// </summary>
        private void tsb_Close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

        /// <summary>
        /// Fills the city and building combos from the cities in access_valid_cities, ordered by
        /// city_id.
        /// </summary>
        private void BulidbuildingTrees() 
        {
            city_id.Items.Clear();
            user_building.Items.Clear();
            // Each combo gets a blank first entry. The where-builders skip a filter whose Text is
            // empty, so the blank entry means "no filter".
            city_id.Items.Add("");
            user_building.Items.Add("");

            DataSet TreeData_City = new DataSet();
            string sSql = "";
            sSql = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            // Readdata's return value is used as the row count of table 0. A value below 1 leaves
            // both combos with only the blank entry.
            int rtn = AppStart.DataResp.Readdata(sSql, ref TreeData_City);
            if (rtn < 1)
            {
            }
            else
            {
                for (int i = 0; i < rtn; i++)
                {
                    string cityid = TreeData_City.Tables[0].Rows[i]["city_id"].ToString();
                    DataSet TreeData_building = new DataSet();
                    // A city with no buildings is left out of the city combo entirely. A city is
                    // added only when this building query returns at least one row.
                    if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + cityid + "'", ref TreeData_building) < 1) { }
                    else
                    {
                        city_id.Items.Add(TreeData_City.Tables[0].Rows[i]["city_name"].ToString());
                        // The city's buildings are appended to one shared list, so building names
                        // from different cities sit side by side with no city prefix.
                        for (int j = 0; j < TreeData_building.Tables[0].Rows.Count; j++)
                        {
                            user_building.Items.Add(TreeData_building.Tables[0].Rows[j]["wb_name"].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 楼宇列表
        /// </summary>
        private void ListBuilding()
        {
            user_building.Items.Clear();
            user_building.Items.Add("");

            DataSet ds = new DataSet();
            int rtn = AppStart.DataResp.Readdata("select * from wg_building order by wb_id", ref ds);
            // No rows, or a failed read, leaves the combo with only the blank entry.
            if (rtn < 1)
            {
                return;
            }
            for (int i = 0; i < rtn; i++)
            {
                string wb_name = ds.Tables[0].Rows[i]["wb_name"].ToString();
                user_building.Items.Add(wb_name);
            }

        }

        /// <summary>
        /// 房间类型列表
        /// </summary>
        private void Listhouse_usage()
        {
            this.house_usage_select.Items.Clear();
            this.house_usage_select.Items.Add("");
            AppStart.setsyslbcs("house_usage", ref this.house_usage_select);
        }

        /// <summary>
        /// 用户状态列表
        /// </summary>
        private void ListStatus()
        {
            // Same pattern as Listhouse_usage, but for the "user_status" key. Any exception while
            // filling is swallowed.
            try
            {
                this.user_status.Items.Clear();
                this.user_status.Items.Add("");
                AppStart.setsyslbcs("user_status", ref this.user_status);
            }
            catch { }
        }

		/// <summary>
		/// 加载收费项目
		/// </summary>
        private void BulidFeeItemTrees()
		{
			// Rebuilds the fee-item tree. There is one checked root with one checked child per
			// wg_feeitem row, in fee_no order, so by default every item is ticked.
			this.treeView2.Nodes.Clear();
			TreeNode tn_feeitem = new TreeNode();
			tn_feeitem.Text = "全部";
            tn_feeitem.Checked = true;
			DataSet dsTree = new DataSet();
			int rtn;
			rtn = AppStart.DataResp.Readdata("select * from wg_feeitem order by fee_no",ref dsTree);
			if (rtn<1)
			{
				// With no fee items, the root carries a notice and has no children. getfeeitem
				// then returns "", so no fee filter is applied.
				tn_feeitem.Text = "无收费项目";
                treeView2.Nodes.Add(tn_feeitem);
			}
			else
			{
				try
				{
					for (int i = 0; i<rtn ; i++)
					{
						TreeNode tn = new TreeNode();
						// Only the display name is stored. getfeeno later maps the name back to
						// fee_no, so two items sharing a fee_name cannot be told apart.
						tn.Text = dsTree.Tables[0].Rows[i]["fee_name"].ToString();
                        tn.Checked = true;
						tn_feeitem.Nodes.Add(tn);
					}
                    treeView2.Nodes.Add(tn_feeitem);
                    // Expands the root so every item's checkbox is visible right away.
                    tn_feeitem.ExpandAll();
				}
				catch{}
			}
		}

		/// <summary>
		/// Forwards status text to the main application form's message area.
		/// </summary>
		private void AddMsg(string sMsg)
		{
			AppStart.fsApp.ShowMsg(sMsg);
		}

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string sqlstr(string s)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal. For
            // example, a'b becomes a''b, and null becomes the empty string.
            return s == null ? "" : s.Replace("'", "''");
        }

		#endregion

		#region 应收

		/// <summary>
		/// Defines the receivables grid columns. The array order below fixes each cell index, and
		/// ListFeeRecs must add cells in exactly this order.
		/// </summary>
		private void InitDataGridView2()
		{
			table2.BeginUpdate();

			// The tick-box column. It is placed second in the column array, so it is cell 1 in
			// every row, and the select, clear, check and action code all read Cells[1].
			XPTable.Models.CheckBoxColumn cId2 = new XPTable.Models.CheckBoxColumn();
			cId2.Text = "选择";
			cId2.Alignment = ColumnAlignment.Center;
			cId2.Editable = true;
			cId2.DrawText = false;
			cId2.Width = 40;

			XPTable.Models.TextColumn cRowNo2 = new XPTable.Models.TextColumn();
			cRowNo2.Text = "序号";
			cRowNo2.Alignment = ColumnAlignment.Center;
			cRowNo2.Editable = false;
			cRowNo2.Width = 40;

			// Hidden column at cell 2 that receives rp_id.
			XPTable.Models.TextColumn cfph2 = new XPTable.Models.TextColumn();
			cfph2.Text = "报表号";
			cfph2.Alignment = ColumnAlignment.Center;
			cfph2.Editable = false;
			cfph2.Width = 100;
			cfph2.Visible = false;

            XPTable.Models.TextColumn con2 = new XPTable.Models.TextColumn();
            con2.Text = "房间编号";
            con2.Alignment = ColumnAlignment.Center;
            con2.Editable = false;
            // Width comes from a saved setting, with 100 as the fallback. The user-name, fee-code
            // and fee-name columns below follow the same pattern.
            con2.Width = AppStart.getwidthconfig("frmuser_userid_colwidth", 100);

            XPTable.Models.TextColumn coh2 = new XPTable.Models.TextColumn();
            coh2.Text = "客户名称";
            coh2.Editable = false;
            coh2.Width = AppStart.getwidthconfig("frmuser_username_colwidth", 180);
            coh2.Visible = false;

            XPTable.Models.TextColumn coi2 = new XPTable.Models.TextColumn();
            coi2.Text = "地址";
            coi2.Editable = false;
            coi2.Width = 140;
            coi2.Visible = false;

			XPTable.Models.TextColumn cg2 = new XPTable.Models.TextColumn();
			cg2.Text = "费用编码";
			cg2.Editable = false;
            cg2.Width = AppStart.getwidthconfig("frmfeeitem_feeno_colwidth", 80);
			cg2.Visible = false;
			cg2.Alignment = ColumnAlignment.Center;

			XPTable.Models.TextColumn cc2 = new XPTable.Models.TextColumn();
			cc2.Text = "收费项目";
			cc2.Editable = false;
			cc2.Alignment = ColumnAlignment.Center;
            cc2.Width = AppStart.getwidthconfig("frmfeeitem_feename_colwidth", 160);

			XPTable.Models.TextColumn ca1 = new XPTable.Models.TextColumn();
			ca1.Text = "计费方式";
			ca1.Editable = false;
			ca1.Alignment = ColumnAlignment.Center;
			ca1.Width = 80;
			ca1.Visible = false;

			XPTable.Models.TextColumn cl = new XPTable.Models.TextColumn();
			cl.Text = "记录状态";
			cl.Editable = false;
			cl.Width = 80;
			cl.Alignment = ColumnAlignment.Center;
			cl.Visible = false;

			XPTable.Models.TextColumn cd = new XPTable.Models.TextColumn();
			cd.Text = "计费起始";
			cd.Editable = false;
			cd.Alignment = ColumnAlignment.Center;
			cd.Width = 80;
			cd.Sortable=false;

			XPTable.Models.TextColumn ce = new XPTable.Models.TextColumn();
			ce.Text = "计费结束";
			ce.Editable = false;
			ce.Alignment = ColumnAlignment.Center;
			ce.Width = 80;
			ce.Sortable=false;

			XPTable.Models.TextColumn cf = new XPTable.Models.TextColumn();
			cf.Text = "起度";
			cf.Editable = false;
			cf.Alignment = ColumnAlignment.Right;
			cf.Width = 80;

			XPTable.Models.TextColumn ch = new XPTable.Models.TextColumn();
			ch.Text = "止度";
			ch.Editable = false;
			ch.Alignment = ColumnAlignment.Right;
			ch.Width = 80;

			XPTable.Models.TextColumn ci = new XPTable.Models.TextColumn();
			ci.Text = "单价";
			ci.Editable = false;
			ci.Alignment = ColumnAlignment.Right;
			ci.Width = 80;

			XPTable.Models.TextColumn cj = new XPTable.Models.TextColumn();
			cj.Text = "倍率";
			cj.Editable = false;
			cj.Alignment = ColumnAlignment.Right;
			cj.Width = 80;

			XPTable.Models.TextColumn ck = new XPTable.Models.TextColumn();
			ck.Text = "数量";
			ck.Editable = false;
			ck.Alignment = ColumnAlignment.Right;
			ck.Width = 80;

			XPTable.Models.TextColumn cm = new XPTable.Models.TextColumn();
			cm.Text = "金额";
			cm.Editable = false;
			cm.Alignment = ColumnAlignment.Right;
			cm.Width = 80;

			XPTable.Models.TextColumn cn = new XPTable.Models.TextColumn();
			cn.Text = "记录类型";
			cn.Editable = false;
			cn.Alignment = ColumnAlignment.Center;
			cn.Width = 80;
			cn.Visible = false;

             // fs_id lands at cell 19, which BN_do_ftb_Click reads to build the list of records to
             // move.
             XPTable.Models.Column colfs_id = commonclass.getTextcolumn("收费流水号", 140, 1, false, false, true, "fs_id", 19);

             XPTable.Models.Column colfee_end = commonclass.getTextcolumn("收费结束日", 80, 1, false, false, true, "fee_end", 20);

             // Cell 21 holds the overdue day count that ListFeeRecs computes from fee_end.
             XPTable.Models.Column coldays = commonclass.getTextcolumn("欠费天数", 60, 1, false, false, true, "fee_days", 21);

             XPTable.Models.Column colzlj = commonclass.getTextcolumn("滞纳金", 60, 2, false, false, true, "fee_zlj", 22);

            // Order here gives row number 0, tick 1, rp_id 2, user_id 3, name 4, address 5, fee_no
            // 6, fee_name 7, style 8, status 9, start 10, end 11, readings 12–13, price 14, rate
            // 15, quantity 16, amount 17, type 18, then 19–22.
            XPTable.Models.ColumnModel cs2 = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] 
            {cRowNo2,cId2,cfph2,con2,coh2,coi2,cg2,cc2,ca1,cl,cd,ce,cf,ch,ci,cj,ck,cm,cn,
             colfs_id,colfee_end,coldays,colzlj});
			table2.ColumnModel = cs2;
			table2.HeaderRenderer  = new  XPTable.Renderers.GradientHeaderRenderer();

			table2.TableModel = new XPTable.Models.TableModel();
			// Row height comes from a shared default. ListFeeRecs sets it again because it
			// replaces the TableModel.
			table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;

			table2.FullRowSelect = true;
			// Shows nothing in an empty grid. commonclass.ResetTable supplies the "no items" text
			// after a query instead.
			table2.NoItemsText	  = "";
			table2.EndUpdate();

		}

		/// <summary>
		/// 查询条件语句-明细
		/// </summary>
		/// <returns></returns>
		private string getswherestring_mx()
		{
			// Builds the receivables filter as a chain of " and ..." clauses, or "" when no filter
			// is set. The caller appends it directly after its own WHERE conditions. Room id,
			// status, city, building and room type must match exactly. Name, address and phone
			// match when the column contains the text. Every text value goes through sqlstr.
			string swheremx = "";
			//房间编号
			if (user_id.Text != "")
				swheremx = swheremx + " and wg_userinit.user_id='" + sqlstr(user_id.Text) + "' ";

			//客户名称
			if (user_name.Text != "")
				swheremx = swheremx + " and wg_userinit.user_name like '%" + sqlstr(user_name.Text) + "%' ";

			//客户地址
			if (user_address.Text != "")
				swheremx = swheremx + " and wg_userinit.user_address like '%" + sqlstr(user_address.Text) + "%' ";

			//计费时间
			if (t_feetime_start.Checked)
				swheremx = swheremx + " and wg_feerecs.start_time>='" + Basicfs.GetTimeString(t_feetime_start.Value).Substring(0, 10) + "' ";
			// Only the first ten characters of Basicfs.GetTimeString are used, and they are
			// compared as strings. A record must start on or after the start date and end on or
			// before the end date.
			if (t_feetime_end.Checked)
				swheremx = swheremx + " and wg_feerecs.end_time<='" + Basicfs.GetTimeString(t_feetime_end.Value).Substring(0, 10) + "' ";

			//电话
			if (user_tel.Text != "")
				swheremx = swheremx + " and wg_userinit.user_tel like '%" + sqlstr(user_tel.Text) + "%' ";
			//状态
			if (this.user_status.Text != "")
				swheremx = swheremx + " and wg_userinit.user_status = '" + sqlstr(this.user_status.Text) + "' ";

			//小区
			if (this.city_id.Text != "")
				swheremx = swheremx + " and wg_city.city_name = '" + sqlstr(this.city_id.Text) + "' ";

			//楼宇
			if (this.user_building.Text != "")
				swheremx = swheremx + " and wg_building.wb_name = '" + sqlstr(this.user_building.Text) + "' ";

			//房间类型
            if (this.house_usage_select.Text != "")
				swheremx = swheremx + " and wg_userinit.house_usage = '" + sqlstr(this.house_usage_select.Text) + "' ";

			//收费项目
			swheremx += this.getfeeitem();
			// Fee-item conditions from the tree are always appended last, and they may be empty.
			return swheremx;
		}

		//根据收费项目名称查找收费项目代码
		private string getfeeno(string sfee_name)
		{
			// Looks up the fee_no for a fee name shown in the tree.
			DataSet ds = new DataSet();
			int rtn = AppStart.DataResp.Readdata("select fee_no from wg_feeitem where fee_name='" + sqlstr(sfee_name) + "'",ref ds);
			// A fee_no is returned only when exactly one item has this name. Zero matches or
			// duplicate names both yield "", which then becomes fee_no='' in the filter.
			if ( rtn ==1 )
			{
				return ds.Tables[0].Rows[0][0].ToString();
			}
			else
			{
				return "";
			}
		}

        //处理收费项目树选择的查询条件
        private string getfeeitem()
        {
            // Each early return means "no fee-item condition": no tree, root unticked, root
            // without children, or no child ticked. In every one of these cases all fee items are
            // listed.
            if (this.treeView2.Nodes.Count < 1) return "";
            TreeNode tnfeeitem = this.treeView2.Nodes[0];
            if (!tnfeeitem.Checked) return "";
            if (tnfeeitem.Nodes.Count == 0) return "";

            string sfee_item = "";

            //判断选择的节点数
            int ifeecount = 0;
            for (int i = 0; i < tnfeeitem.Nodes.Count; i++)
            {
                if (tnfeeitem.Nodes[i].Checked)
                {
                    ifeecount++;
                }
            }
            // With nothing ticked, no condition is added. treeView2_AfterCheck also unticks the
            // root when the last child is cleared.
            if (ifeecount == 0) return "";
            // A single ticked item is matched on its exact fee_no. Two or more are matched
            // with an exact IN list.
            if (ifeecount == 1)
            {
                for (int i = 0; i < tnfeeitem.Nodes.Count; i++)
                {
                    if (tnfeeitem.Nodes[i].Checked)
                    {
                        sfee_item = sfee_item + " and wg_feerecs.fee_no='" + getfeeno(tnfeeitem.Nodes[i].Text) + "' ";
                        break;
                    }
                }
            }
            else
            {
                string strfeenos = "";
                for (int i = 0; i < tnfeeitem.Nodes.Count; i++)
                {
                    if (tnfeeitem.Nodes[i].Checked)
                        strfeenos += string.Format("'{0}',", getfeeno(tnfeeitem.Nodes[i].Text));
                }
                // At least two items are ticked at this point, so the string is never empty and
                // Remove only drops the trailing comma. For example, fee_nos A1 and B2 give
                // "'A1','B2',", which becomes "'A1','B2'".
                strfeenos = strfeenos.Remove(strfeenos.Length - 1);
                sfee_item = sfee_item + " and wg_feerecs.fee_no in (" + strfeenos + ") ";
            }
            return sfee_item;
        }

		/// <summary>
		/// 列应收
		/// </summary>
		/// <param name="sQueryWhere"></param>
		private void ListFeeRecs(string sQueryWhere)
		{
			// Loads receivables that match the filter into table2. Any exception, such as a
			// non-numeric fee_total, ends the method silently and leaves the grid as the caller
			// reset it.
			try
			{
				string sSql = "select ";
				sSql += "wg_userinit.wglx_id as wglx_id,";
				sSql += "wg_userinit.user_name as user_name,";
				sSql += "wg_userinit.user_address as user_address,";
				sSql += "wg_feerecs.fs_id as fs_id,";
				sSql += "wg_feerecs.rp_id as rp_id,";
				sSql += "wg_feerecs.user_id as user_id,";
				sSql += "wg_feerecs.fee_no as fee_no,";
				sSql += "wg_feerecs.fee_name as fee_name,";
				sSql += "wg_feerecs.start_time as start_time,";
				sSql += "wg_feerecs.end_time as end_time,";
				sSql += "wg_feerecs.fee_start as fee_start,";
				sSql += "wg_feerecs.fee_end as fee_end,";
				sSql += "wg_feerecs.fee_style as fee_style,";
				sSql += "wg_feerecs.rec_status as rec_status,";
				sSql += "wg_feerecs.last_num as last_num,";
				sSql += "wg_feerecs.this_num as this_num,";
				sSql += "wg_feerecs.fee_num as fee_num,";
				sSql += "wg_feerecs.fee_bl as fee_bl,";
				sSql += "wg_feerecs.fee_price as fee_price,";
				sSql += "wg_feerecs.fee_total as fee_total ";
				// An inner join through wg_userinit to city and building, so a record whose user,
				// city or building row is missing never appears.
				sSql += "from wg_feerecs, wg_userinit, wg_city, wg_building ";
				sSql += "where wg_city.city_id=wg_userinit.city_id and wg_userinit.user_id=wg_feerecs.user_id and wg_userinit.build_id=wg_building.wb_id ";
                // Only receivables with status '0', '1' or '2' are listed. BN_do_ftb_Click
                // re-checks the same set before it moves anything.
                sSql += "and wg_feerecs.rec_status in('0', '1', '2') ";
                sSql += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
				// The caller's fragment begins with " and", so it chains onto the fixed
				// conditions. Rows come back ordered by user, fee item and start time.
				sSql = sSql + sQueryWhere + " order by wg_feerecs.user_id,wg_feerecs.fee_no,wg_feerecs.start_time";

				DataSet dsrun = new DataSet();
				int i = AppStart.DataResp.Readdata(sSql,ref dsrun);
				// No rows, or a failed read, clears the grid with a notice and leaves the select
				// buttons disabled.
				if (i <1)
				{
					commonclass.ResetTable(table2,commonclass.TableRowDefaultHeight,"无应收费项目!");
					AddMsg("无应收费项目!");
					return ;
				}
				//获取服务器时间
				DateTime currentTime = DateTime.Now;
				// Overdue days are measured from the database server's clock, not the local PC. If
				// the clock cannot be read, the method stops without filling the grid.
				if (!Dataapps.getserver_time(AppStart.DataResp, ref currentTime))
				{
					AddMsg("获取服务器时钟失败,数据库异常!");
					return;
				}

				table2.Enabled = true;

				XPTable.Models.Row[] rows = new XPTable.Models.Row[i];
				decimal dclong = 0.00M;
				for(int j = 0;j < i;j++)
				{
					// Keeps the window responsive on large results. The Find button is disabled by
					// the caller, so it cannot be re-entered during this loop.
					Application.DoEvents();
					rows[j] = new XPTable.Models.Row();
					rows[j].Cells.Add(new Cell((j+1).ToString()));
					// An unticked checkbox cell at index 1, matching the tick column.
					rows[j].Cells.Add(new Cell("", false));
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["rp_id"].ToString()));
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["user_id"].ToString()));
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["user_name"].ToString()));
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["user_address"].ToString()));
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_no"].ToString()));
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_name"].ToString()));
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_style"].ToString()));
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["rec_status"].ToString()));
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["start_time"].ToString()));
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["end_time"].ToString()));
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["last_num"].ToString()));
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["this_num"].ToString()));
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_price"].ToString()));
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_bl"].ToString()));
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_num"].ToString()));
					string dFeeTotal = dsrun.Tables[0].Rows[j]["fee_total"].ToString();
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_total"].ToString()));
					// Cell 18 (record type) is always written as "0" here.
					rows[j].Cells.Add(new Cell("0"));
					// A fee_total that is not a number throws here, which ends the whole listing
					// through the catch below.
					decimal dTotalFee = Decimal.Parse(dsrun.Tables[0].Rows[j]["fee_total"].ToString());
					dclong = dclong + dTotalFee;

					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fs_id"].ToString())); //收费流水号
					rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_end"].ToString())); //收费结束日
					//计算欠费天数
					DateTime dtf_start = Basicfs.getdatetime(dsrun.Tables[0].Rows[j]["fee_start"].ToString());
					DateTime dtf_end = Basicfs.getdatetime(dsrun.Tables[0].Rows[j]["fee_end"].ToString());
					DateTime dt_start = Basicfs.getdatetime(dsrun.Tables[0].Rows[j]["start_time"].ToString());
					DateTime dt_end = Basicfs.getdatetime(dsrun.Tables[0].Rows[j]["end_time"].ToString());

					// Days overdue equal the server's date, cut to its first ten characters and
					// parsed back, minus fee_end. For example, a fee_end 30 days before the server
					// date gives 30, and a future fee_end gives a negative number. The cast drops
					// any fractional day.
					TimeSpan ts = Basicfs.getdatetime(Basicfs.GetTimeString(currentTime).Substring(0, 10)) - dtf_end;
					int ifdays = (int)ts.TotalDays; //欠费天数
                    
					rows[j].Cells.Add(new Cell(ifdays.ToString()));
					// Cell 22 (late fee) is always shown as 0.00. This grid does not calculate it.
					rows[j].Cells.Add(new Cell("0.00"));
				}

				table2.BeginUpdate();
				// The whole model is replaced at once inside Begin/EndUpdate, so the grid redraws
				// once rather than once per row.
				table2.TableModel = new XPTable.Models.TableModel(rows);
				table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
				table2.EndUpdate();
                // Select and clear become available only after a successful fill. The action
                // button stays off, because every new row starts unticked.
                BN_select_ftb.Enabled = true;
                BN_unselect_ftb.Enabled = true;
			}
			catch
			{
				return ;
			}
		}

        //联动按钮的方法-可处理坏账
        private void table2_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
        {
            // Enables write-off exactly while at least one row in table2 has its column-1 box
            // ticked.
            if (!commonclass.IsHasSelected(this.table2, 1))
            {
                BN_do_ftb.Enabled = false;
            }
            else
            {
                BN_do_ftb.Enabled = true;
            }
        }

        //查询应收记录
		private void BN_Find_ftb_Click(object sender, System.EventArgs e)
		{
			// Runs a receivables search. Every button on the tab is disabled first, because
			// ListFeeRecs pumps messages with DoEvents and a second click could otherwise start
			// another query.
			this.Cursor = Cursors.WaitCursor;
            BN_Find_ftb.Enabled = false;
            BN_do_ftb.Enabled = false;
            BN_select_ftb.Enabled = false;
            BN_unselect_ftb.Enabled = false;
			AddMsg("查询数据,请稍候...");
			AppStart.ShowWait();

			// Clears the grid before loading, so a failed or empty query leaves it empty rather
			// than showing stale rows.
			commonclass.ResetTable(table2,commonclass.TableRowDefaultHeight,"");

			ListFeeRecs(getswherestring_mx());

			AddMsg("Ready");
			AppStart.HideWait();
            // Only Find is re-enabled here. ListFeeRecs turns on select and clear itself when it
            // loads rows.
            BN_Find_ftb.Enabled = true;
			this.Cursor = Cursors.Arrow;
		}

        /// <summary>
        /// 处理坏账的应收记录-移至坏账区
        /// </summary>
        //全选
        private void BN_select_ftb_Click(object sender, System.EventArgs e)
        {
            // Ticks every row in table2. It does nothing when no model or no rows exist.
            if (table2.TableModel == null) return;
            if (table2.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            // The wait dialog appears only for more than 100 rows. HideWait is still called
            // afterwards in every case.
            if (table2.TableModel.Rows.Count > 100)
            {
                AddMsg("全选中,请稍候...");
                AppStart.ShowWait();
            }
            for (int i = 0; i < table2.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                table2.TableModel.Rows[i].Cells[1].Checked = true;
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        //反选
        private void BN_unselect_ftb_Click(object sender, System.EventArgs e)
        {
            // Clears every tick in table2, the mirror of BN_select_ftb_Click. The same 100-row
            // threshold decides whether the wait dialog appears.
            if (table2.TableModel == null) return;
            if (table2.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            if (table2.TableModel.Rows.Count > 100)
            {
                AddMsg("反选中,请稍候...");
                AppStart.ShowWait();
            }
            for (int i = 0; i < table2.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                table2.TableModel.Rows[i].Cells[1].Checked = false;
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// 处理坏账-把选择的应收费项目移至坏账区
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_do_ftb_Click(object sender, System.EventArgs e)
        {
            // Writes off the ticked receivables. It collects a reason, confirms, re-validates
            // against the database, then in one transaction inserts a wg_fee_bad header and, for
            // each record, copies it to wg_feerecs_bad and deletes it from wg_feerecs.
            if (!commonclass.IsHasSelected(this.table2, 1))
            {
                MessageBox.Show("请选择要处理的应收费项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            #region 填写坏账原因备注
            this.Cursor = Cursors.WaitCursor;
            // The flag is raised only while the reason dialog is open, and it is cleared on both
            // the cancel and continue paths.
            AppStart.sysShowDialogBox = true;
            frmczcs fsz = new frmczcs();
            // fsz stays in scope after closing, because its t_result and t_note text are read
            // later for the header insert.
            if (fsz.ShowDialog() == DialogResult.Cancel)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;
            #endregion

            // Cancelling the confirmation returns before anything is disabled or sent to the
            // database.
            if (MessageBox.Show("请注意,即将把选择的应收费项目移至坏账区,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
            {
                this.Cursor = Cursors.Arrow;
                return;
            }

            BN_do_ftb.Enabled = false;
            table2.Enabled = false;
            AddMsg("正在处理,请稍候...");
            AppStart.ShowWait();

            //操作数据库
            DataSet ds = new DataSet();
            string CheckFSIDs = "";
            int count = 0;
            // Builds a quoted list of fs_id values from cell 19 of every ticked row. For example,
            // ticked rows with fs_id X1 and X2 give "'X1','X2'". count records how many rows were
            // ticked.
            for (int i = 0; i < table2.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                if (table2.TableModel.Rows[i].Cells[1].Checked)
                {
                    if (CheckFSIDs == "")
                    {
                        CheckFSIDs = CheckFSIDs + "'" + table2.TableModel.Rows[i].Cells[19].Text + "'";//以表格里的第19列为坏账处理的条件-收费流水号
                    }
                    else
                    {
                        CheckFSIDs = CheckFSIDs + ",'" + table2.TableModel.Rows[i].Cells[19].Text + "'";
                    }
                    count++;
                }
            }
            // The number of matching rows still in status 0, 1 or 2 must equal the number ticked.
            // A difference means a record was removed or changed since listing, so nothing is
            // moved.
            if (!(AppStart.DataResp.Readdata("select * from wg_feerecs where fs_id in(" + CheckFSIDs + ") and rec_status in('0', '1', '2')", ref ds) == count))
            {
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                MessageBox.Show("您选择的应收费项目被删除或已收费,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //获取服务器时间
            DateTime currentTime = DateTime.Now;
            // The server time is stamped into the header's stime column, so every record in one
            // write-off shares it.
            if (!Dataapps.getserver_time(AppStart.DataResp, ref currentTime))
            {
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                MessageBox.Show("获取服务器时钟失败,数据库异常!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //获取流水号
            string badid = "";
            // A new bad_id from the "wg_fee_bad" sequence groups every record moved in this
            // operation under a single header row.
            if (!Dataapps.getsequence("wg_fee_bad", ref badid))
            {
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                MessageBox.Show("流水号获得失败,数据库异常!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //提交数据
            bool blok = false;
            string sErr = "";
            System.Data.Odbc.OdbcTransaction myTran = null;
            try
            {
                System.Data.Odbc.OdbcCommand oCmd = new System.Data.Odbc.OdbcCommand();
                // The header insert, every copy and every delete share this one transaction, so a
                // failure in any step undoes all of them.
                myTran = AppStart.DataResp.odbcconnection.BeginTransaction();
                oCmd.Connection = AppStart.DataResp.odbcconnection;
                oCmd.Transaction = myTran;

                #region 坏账处理
                // Set when a statement affects no rows. It stops the loop and skips the commit
                // after that step has already rolled back.
                bool bfeebad = false;

                //插入坏账表-必须配合客户端的坏账字典
                oCmd.Parameters.Clear();
                // ODBC binds '?' markers by position. The order of the AddWithValue calls must
                // match the column list, and the "@" names are only labels.
                oCmd.CommandText = "insert into wg_fee_bad(bad_id, bad_result, bad_note, stime, slogin) values(?, ?, ?, ?, ?)";
                oCmd.Parameters.AddWithValue("@bad_id", badid);
                oCmd.Parameters.AddWithValue("@bad_result", fsz.t_result.Text);
                oCmd.Parameters.AddWithValue("@bad_note", fsz.t_note.Text);
                oCmd.Parameters.AddWithValue("@stime", Basicfs.GetTimeString(currentTime));
                oCmd.Parameters.AddWithValue("@slogin", AppStart.sLoginId);
                if (oCmd.ExecuteNonQuery() < 1)
                {
                    myTran.Rollback();
                    bfeebad = true;
                }
                //插入坏账收费表
                if (!bfeebad)
                {
                    // The rows copied come from ds, the fresh database read, not from the grid
                    // cells. Their values are therefore the current ones.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        //插入
                        FeeRec frec = new FeeRec();
                        frec.fs_id = ds.Tables[0].Rows[i]["fs_id"].ToString();
                        frec.create_man = ds.Tables[0].Rows[i]["create_man"].ToString();
                        frec.create_time = ds.Tables[0].Rows[i]["create_time"].ToString();
                        frec.end_time = ds.Tables[0].Rows[i]["end_time"].ToString();
                        frec.fee_name = ds.Tables[0].Rows[i]["fee_name"].ToString();
                        frec.fee_no = ds.Tables[0].Rows[i]["fee_no"].ToString();
                        // Each decimal.Parse throws on a non-numeric value, and the exception goes
                        // to the catch below, which rolls back.
                        frec.fee_num = decimal.Parse(ds.Tables[0].Rows[i]["fee_num"].ToString());
                        frec.fee_price = decimal.Parse(ds.Tables[0].Rows[i]["fee_price"].ToString());
                        frec.fee_style = ds.Tables[0].Rows[i]["fee_style"].ToString();
                        frec.fee_bl = decimal.Parse(ds.Tables[0].Rows[i]["fee_bl"].ToString());
                        frec.fee_total = decimal.Parse(ds.Tables[0].Rows[i]["fee_total"].ToString());
                        frec.fee_type = ds.Tables[0].Rows[i]["fee_type"].ToString();
                        frec.fph_id = ds.Tables[0].Rows[i]["fph_id"].ToString();
                        frec.last_num = decimal.Parse(ds.Tables[0].Rows[i]["last_num"].ToString());
                        frec.pay_man = ds.Tables[0].Rows[i]["pay_man"].ToString();
                        frec.pay_time = ds.Tables[0].Rows[i]["pay_time"].ToString();
                        frec.rec_status = ds.Tables[0].Rows[i]["rec_status"].ToString();
                        frec.rp_id = ds.Tables[0].Rows[i]["rp_id"].ToString();
                        frec.start_time = ds.Tables[0].Rows[i]["start_time"].ToString();
                        frec.this_num = decimal.Parse(ds.Tables[0].Rows[i]["this_num"].ToString());
                        frec.user_id = ds.Tables[0].Rows[i]["user_id"].ToString();
                        frec.verify_man = ds.Tables[0].Rows[i]["verify_man"].ToString();
                        frec.verify_time = ds.Tables[0].Rows[i]["verify_time"].ToString();
                        frec.wglx_id = ds.Tables[0].Rows[i]["wglx_id"].ToString();
                        frec.payment = ds.Tables[0].Rows[i]["payment"].ToString();
                        frec.fee_start = ds.Tables[0].Rows[i]["fee_start"].ToString();
                        frec.fee_end = ds.Tables[0].Rows[i]["fee_end"].ToString();
                        frec.fee_zllater = decimal.Parse(ds.Tables[0].Rows[i]["fee_zllater"].ToString());
                        frec.ps_id = ds.Tables[0].Rows[i]["ps_id"].ToString();
                        frec.read_date = ds.Tables[0].Rows[i]["read_date"].ToString();
                        frec.change_status = ds.Tables[0].Rows[i]["change_status"].ToString();
                        frec.fee_style = ds.Tables[0].Rows[i]["fee_style"].ToString();
                        oCmd.Parameters.Clear();
                        oCmd.CommandText = "insert into wg_feerecs_bad(bad_id, fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, create_man, verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                        // There are 32 positional parameters in the same order as the 32 columns
                        // of the insert. Adding, removing or reordering one means changing both
                        // lists together.
                        oCmd.Parameters.Add("@bad_id", System.Data.Odbc.OdbcType.VarChar, 20, "@bad_id").Value = badid;
                        oCmd.Parameters.Add("@fs_id", System.Data.Odbc.OdbcType.VarChar, 20, "@fs_id").Value = frec.fs_id;
                        oCmd.Parameters.Add("@rp_id", System.Data.Odbc.OdbcType.VarChar, 20, "@rp_id").Value = frec.rp_id;
                        oCmd.Parameters.Add("@fee_no", System.Data.Odbc.OdbcType.VarChar, 20, "@fee_no").Value = frec.fee_no;
                        oCmd.Parameters.Add("@fee_name", System.Data.Odbc.OdbcType.VarChar, 50, "@fee_name").Value = frec.fee_name;
                        oCmd.Parameters.Add("@user_id", System.Data.Odbc.OdbcType.VarChar, 20, "@user_id").Value = frec.user_id;
                        oCmd.Parameters.Add("@wglx_id", System.Data.Odbc.OdbcType.VarChar, 20, "@wglx_id").Value = frec.wglx_id;
                        oCmd.Parameters.Add("@start_time", System.Data.Odbc.OdbcType.VarChar, 20, "@start_time").Value = frec.start_time;
                        oCmd.Parameters.Add("@end_time", System.Data.Odbc.OdbcType.VarChar, 20, "@end_time").Value = frec.end_time;
                        oCmd.Parameters.Add("@last_num", System.Data.Odbc.OdbcType.Decimal, 0, "@last_num").Value = frec.last_num;
                        oCmd.Parameters.Add("@this_num", System.Data.Odbc.OdbcType.Decimal, 0, "@this_num").Value = frec.this_num;
                        oCmd.Parameters.Add("@fee_price", System.Data.Odbc.OdbcType.Decimal, 0, "@fee_price").Value = frec.fee_price;
                        oCmd.Parameters.Add("@fee_num", System.Data.Odbc.OdbcType.Decimal, 0, "@fee_num").Value = frec.fee_num;
                        oCmd.Parameters.Add("@fee_bl", System.Data.Odbc.OdbcType.Decimal, 0, "@fee_bl").Value = frec.fee_bl;
                        oCmd.Parameters.Add("@fee_total", System.Data.Odbc.OdbcType.Decimal, 0, "@fee_total").Value = frec.fee_total;
                        oCmd.Parameters.Add("@create_time", System.Data.Odbc.OdbcType.VarChar, 20, "@create_time").Value = frec.create_time;
                        oCmd.Parameters.Add("@create_man", System.Data.Odbc.OdbcType.VarChar, 20, "@create_man").Value = frec.create_man;
                        oCmd.Parameters.Add("@verify_time", System.Data.Odbc.OdbcType.VarChar, 20, "@verify_time").Value = frec.verify_time;
                        oCmd.Parameters.Add("@verify_man", System.Data.Odbc.OdbcType.VarChar, 20, "@verify_man").Value = frec.verify_man;
                        oCmd.Parameters.Add("@pay_time", System.Data.Odbc.OdbcType.VarChar, 20, "@pay_time").Value = frec.pay_time;
                        oCmd.Parameters.Add("@pay_man", System.Data.Odbc.OdbcType.VarChar, 20, "@pay_man").Value = frec.pay_man;
                        oCmd.Parameters.Add("@fee_style", System.Data.Odbc.OdbcType.VarChar, 20, "@fee_style").Value = frec.fee_style;
                        oCmd.Parameters.Add("@fee_type", System.Data.Odbc.OdbcType.VarChar, 20, "@fee_type").Value = frec.fee_type;
                        oCmd.Parameters.Add("@rec_status", System.Data.Odbc.OdbcType.VarChar, 20, "@rec_status").Value = frec.rec_status;
                        oCmd.Parameters.Add("@fph_id", System.Data.Odbc.OdbcType.VarChar, 50, "@fph_id").Value = frec.fph_id;
                        oCmd.Parameters.Add("@payment", System.Data.Odbc.OdbcType.VarChar, 20, "@payment").Value = frec.payment;
                        oCmd.Parameters.Add("@fee_start", System.Data.Odbc.OdbcType.VarChar, 20, "@fee_start").Value = frec.fee_start;
                        oCmd.Parameters.Add("@fee_end", System.Data.Odbc.OdbcType.VarChar, 20, "@fee_end").Value = frec.fee_end;
                        oCmd.Parameters.Add("@fee_zllater", System.Data.Odbc.OdbcType.Decimal, 0, "@fee_zllater").Value = frec.fee_zllater;
                        oCmd.Parameters.Add("@ps_id", System.Data.Odbc.OdbcType.VarChar, 20, "@ps_id").Value = frec.ps_id;
                        oCmd.Parameters.Add("@read_date", System.Data.Odbc.OdbcType.VarChar, 20, "@read_date").Value = frec.read_date;
                        oCmd.Parameters.Add("@change_status", System.Data.Odbc.OdbcType.VarChar, 2, "@change_status").Value = frec.change_status;

                        // An insert that affects no rows rolls back the whole operation and leaves
                        // the loop before the matching delete runs.
                        if (oCmd.ExecuteNonQuery() < 1)
                        {
                            myTran.Rollback();
                            bfeebad = true;
                            break;
                        }
                        //删除
                        oCmd.Parameters.Clear();
                        // Deleting by fs_id after the copy is what makes this a move. If the
                        // source row is already gone, zero rows are affected and everything rolls
                        // back.
                        oCmd.CommandText = "delete from wg_feerecs where fs_id=?";
                        oCmd.Parameters.AddWithValue("@fs_id", frec.fs_id);
                        if (oCmd.ExecuteNonQuery() < 1)
                        {
                            myTran.Rollback();
                            bfeebad = true;
                            break;
                        }
                    }
                }
                #endregion

                // A commit happens only when the header and every copy/delete pair succeeded. blok
                // then tells the UI code to drop the moved rows from the grid.
                if (!bfeebad)
                {
                    myTran.Commit();
                    blok = true;
                }
            }
            catch (Exception ex)
            {
                // An exception leaves blok false, so the grid keeps every row and the message is
                // shown to the user. The open transaction is rolled back on this path.
                sErr = ex.Message;
                // The catch may also run after an explicit rollback inside the loop, so its own
                // rollback is wrapped and any error from it is ignored.
                if (myTran != null)
                {
                    try { myTran.Rollback(); } catch { }
                }
            }

            //移出所选记录
            if (blok)
            {
                //循环判断是否选择,选择的话就删除之
                int rowcount = this.table2.TableModel.Rows.Count;
                // Walks the rows from last to first so RemoveAt never shifts a row not yet
                // visited. For example, with 5 rows and rows 1 and 3 ticked, the visits are 4, 3
                // (removed), 2, 1 (removed), 0.
                for (int i = 0; i < rowcount; i++)
                {
                    Application.DoEvents();
                    int rindex = rowcount - 1 - i;
                    if (table2.TableModel.Rows[rindex].Cells[1].Checked)
                    {
                        this.table2.BeginUpdate();
                        this.table2.TableModel.Rows.RemoveAt(rindex);
                        this.table2.EndUpdate();
                    }
                }
            }

            AddMsg("Ready");
            // After removals, no ticked rows normally remain, so the write-off button goes off. On
            // failure the ticks are kept and the button stays on.
            if (commonclass.IsHasSelected(this.table2, 1))
            {
                BN_do_ftb.Enabled = true;
            }
            else
            {
                BN_do_ftb.Enabled = false;
            }

            if (this.table2.TableModel.Rows.Count > 0)
            {
                BN_select_ftb.Enabled = true;
                BN_unselect_ftb.Enabled = true;
                // The same helper runs after every sort, so the row numbers follow the remaining
                // rows.
                commonclass.BuildRowIndex(this.table2);
            }
            else
            {
                BN_select_ftb.Enabled = false;
                BN_unselect_ftb.Enabled = false;
            }

            AppStart.HideWait();
            this.table2.Enabled = true;
            this.Cursor = Cursors.Arrow;

            // The outcome dialog appears last, after the cursor and grid are restored. A failure
            // shows the exception text, if there was one.
            if (blok)
            {
                MessageBox.Show("操作成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("操作失败!" + sErr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
		#endregion

		/**************************************************************************************/
		/**************************************************************************************/
		#region 坏账
		//表格设置
		private void InitDataGridView3()
		{
			// Defines the bad-debt grid. It has the same layout as table2 for cells 0–22, so the
			// shared Cells[1] and Cells[19] logic works, plus bad-debt columns at 23–27.
			table1.BeginUpdate();

			XPTable.Models.CheckBoxColumn cId2 = new XPTable.Models.CheckBoxColumn();
			cId2.Text = "选择";
			cId2.Alignment = ColumnAlignment.Center;
			cId2.Editable = true;
			cId2.DrawText = false;
			cId2.Width = 40;

			XPTable.Models.TextColumn cRowNo2 = new XPTable.Models.TextColumn();
			cRowNo2.Text = "序号";
			cRowNo2.Alignment = ColumnAlignment.Center;
			cRowNo2.Editable = false;
			cRowNo2.Width = 40;

			XPTable.Models.TextColumn cfph2 = new XPTable.Models.TextColumn();
			cfph2.Text = "报表号";
			cfph2.Alignment = ColumnAlignment.Center;
			cfph2.Editable = false;
			cfph2.Width = 100;
			cfph2.Visible = false;

            XPTable.Models.TextColumn con2 = new XPTable.Models.TextColumn();
            con2.Text = "房间编号";
            con2.Alignment = ColumnAlignment.Center;
            con2.Editable = false;
            con2.Width = AppStart.getwidthconfig("frmuser_user_id_colwidth", 100);

            XPTable.Models.TextColumn coh2 = new XPTable.Models.TextColumn();
            coh2.Text = "客户名称";
            coh2.Editable = false;
            coh2.Width = AppStart.getwidthconfig("frmuser_username_colwidth", 180);
            coh2.Visible = false;

            XPTable.Models.TextColumn coi2 = new XPTable.Models.TextColumn();
            coi2.Text = "地址";
            coi2.Editable = false;
            coi2.Width = 140;
            coi2.Visible = false;

			XPTable.Models.TextColumn cg2 = new XPTable.Models.TextColumn();
			cg2.Text = "费用编码";
			cg2.Editable = false;
            cg2.Width = AppStart.getwidthconfig("frmfeeitem_feeno_colwidth", 80);
			cg2.Visible = false;
			cg2.Alignment = ColumnAlignment.Center;

			XPTable.Models.TextColumn cc2 = new XPTable.Models.TextColumn();
			cc2.Text = "收费项目";
			cc2.Editable = false;
			cc2.Alignment = ColumnAlignment.Center;
            cc2.Width = AppStart.getwidthconfig("frmfeeitem_feename_colwidth", 160);

			XPTable.Models.TextColumn ca1 = new XPTable.Models.TextColumn();
			ca1.Text = "计费方式";
			ca1.Editable = false;
			ca1.Alignment = ColumnAlignment.Center;
			ca1.Width = 80;
			ca1.Visible = false;

			XPTable.Models.TextColumn cl = new XPTable.Models.TextColumn();
			cl.Text = "记录状态";
			cl.Editable = false;
			cl.Width = 80;
			cl.Alignment = ColumnAlignment.Center;
			cl.Visible = false;

			XPTable.Models.TextColumn cd = new XPTable.Models.TextColumn();
			cd.Text = "计费起始";
			cd.Editable = false;
			cd.Alignment = ColumnAlignment.Center;
			cd.Width = 80;
			cd.Sortable=false;

			XPTable.Models.TextColumn ce = new XPTable.Models.TextColumn();
			ce.Text = "计费结束";
			ce.Editable = false;
			ce.Alignment = ColumnAlignment.Center;
			ce.Width = 80;
			ce.Sortable=false;

			XPTable.Models.TextColumn cf = new XPTable.Models.TextColumn();
			cf.Text = "起度";
			cf.Editable = false;
			cf.Alignment = ColumnAlignment.Right;
			cf.Width = 80;
            // Unlike table2, the meter-reading, price, rate and quantity columns (cells 12–16) are
            // hidden on this tab.
            cf.Visible = false;

			XPTable.Models.TextColumn ch = new XPTable.Models.TextColumn();
			ch.Text = "止度";
			ch.Editable = false;
			ch.Alignment = ColumnAlignment.Right;
			ch.Width = 80;
            ch.Visible = false;

			XPTable.Models.TextColumn ci = new XPTable.Models.TextColumn();
			ci.Text = "单价";
			ci.Editable = false;
			ci.Alignment = ColumnAlignment.Right;
			ci.Width = 80;
            ci.Visible = false;

			XPTable.Models.TextColumn cj = new XPTable.Models.TextColumn();
			cj.Text = "倍率";
			cj.Editable = false;
			cj.Alignment = ColumnAlignment.Right;
			cj.Width = 80;
            cj.Visible = false;

			XPTable.Models.TextColumn ck = new XPTable.Models.TextColumn();
			ck.Text = "数量";
			ck.Editable = false;
			ck.Alignment = ColumnAlignment.Right;
			ck.Width = 80;
            ck.Visible = false;

			XPTable.Models.TextColumn cm = new XPTable.Models.TextColumn();
			cm.Text = "金额";
			cm.Editable = false;
			cm.Alignment = ColumnAlignment.Right;
			cm.Width = 80;

			XPTable.Models.TextColumn cn = new XPTable.Models.TextColumn();
			cn.Text = "记录类型";
			cn.Editable = false;
			cn.Alignment = ColumnAlignment.Center;
			cn.Width = 80;
			cn.Visible = false;

            XPTable.Models.Column colfs_id = commonclass.getTextcolumn("收费流水号", 140, 1, false, false, true, "fs_id", 19);

            XPTable.Models.Column colfee_end = commonclass.getTextcolumn("收费结束日", 80, 1, false, false, true, "fee_end", 20);

            XPTable.Models.Column coldays = commonclass.getTextcolumn("欠费天数", 60, 1, false, false, true, "fee_days", 21);

            XPTable.Models.Column colzlj = commonclass.getTextcolumn("滞纳金", 60, 2, false, false, true, "fee_zlj", 22);

            // The next five columns occupy cells 23–27 in array order: bad_id, reason, note,
            // operator and time. ListFeeRecs_bad adds cells in that same order.
            XPTable.Models.Column colbad_id = commonclass.getTextcolumn("坏账流水号", 60, 1, false, false, true, "bad_id", 23);

            XPTable.Models.Column colbad_resource = commonclass.getTextcolumn("坏账产生原因", 150, 0, false, true, true, "bad_result", 24);

            XPTable.Models.Column colbad_note = commonclass.getTextcolumn("坏账备注", 100, 0, false, true, true, "bad_note", 27);

            XPTable.Models.Column colbad_login = commonclass.getTextcolumn("坏账操作人员", 100, 1, false, true, true, "slogin", 25);

            XPTable.Models.Column colbad_time = commonclass.getTextcolumn("坏账操作时间", 130, 1, false, true, true, "stime", 26);

            XPTable.Models.ColumnModel cs2 = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] 
            {cRowNo2,cId2,cfph2,con2,coh2,coi2,cg2,cc2,ca1,cl,cd,ce,cf,ch,ci,cj,ck,cm,cn,
             colfs_id,colfee_end,coldays,colzlj,colbad_id,colbad_resource,colbad_note,colbad_login,colbad_time});
			table1.ColumnModel = cs2;
			table1.HeaderRenderer  = new  XPTable.Renderers.GradientHeaderRenderer(); 

			table1.TableModel = new XPTable.Models.TableModel();
			table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;

			table1.FullRowSelect = true;
			table1.NoItemsText	  = "";
			table1.EndUpdate();
		}

        /// <summary>
        /// 列坏账
        /// </summary>
        /// <param name="sQueryWhere"></param>
        private void ListFeeRecs_bad(string sQueryWhere)
        {
            // Loads written-off records into table1. Each record is joined to its wg_fee_bad
            // header to show the reason, note, operator and time.
            try
            {
                string sSql = "select ";
                sSql += "wg_fee_bad.bad_result as bad_result,";
                sSql += "wg_fee_bad.bad_note as bad_note,";
                sSql += "wg_fee_bad.slogin as slogin,";
                sSql += "wg_fee_bad.stime as stime,";
                sSql += "wg_feerecs_bad.bad_id as bad_id,";
                sSql += "wg_userinit.wglx_id as wglx_id,";
                sSql += "wg_userinit.user_name as user_name,";
                sSql += "wg_userinit.user_address as user_address,";
                sSql += "wg_feerecs_bad.fs_id as fs_id,";
                sSql += "wg_feerecs_bad.rp_id as rp_id,";
                sSql += "wg_feerecs_bad.user_id as user_id,";
                sSql += "wg_feerecs_bad.fee_no as fee_no,";
                sSql += "wg_feerecs_bad.fee_name as fee_name,";
                sSql += "wg_feerecs_bad.start_time as start_time,";
                sSql += "wg_feerecs_bad.end_time as end_time,";
                sSql += "wg_feerecs_bad.fee_start as fee_start,";
                sSql += "wg_feerecs_bad.fee_end as fee_end,";
                sSql += "wg_feerecs_bad.fee_style as fee_style,";
                sSql += "wg_feerecs_bad.rec_status as rec_status,";
                sSql += "wg_feerecs_bad.last_num as last_num,";
                sSql += "wg_feerecs_bad.this_num as this_num,";
                sSql += "wg_feerecs_bad.fee_num as fee_num,";
                sSql += "wg_feerecs_bad.fee_bl as fee_bl,";
                sSql += "wg_feerecs_bad.fee_price as fee_price,";
                sSql += "wg_feerecs_bad.fee_total as fee_total ";
                sSql += "from wg_feerecs_bad, wg_userinit, wg_city, wg_building, wg_fee_bad ";
                // The header join on bad_id means a record without a header row is not listed.
                // Unlike the receivables query, there is no rec_status condition here.
                sSql += "where wg_city.city_id=wg_userinit.city_id and wg_userinit.user_id=wg_feerecs_bad.user_id and wg_userinit.build_id=wg_building.wb_id and wg_fee_bad.bad_id=wg_feerecs_bad.bad_id ";
                sSql += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
                // The fragment must use wg_feerecs_bad for the date and fee conditions.
                // getswherestring_mx_bad supplies that form.
                sSql = sSql + sQueryWhere + " order by wg_feerecs_bad.user_id,wg_feerecs_bad.fee_no,wg_feerecs_bad.start_time";

                DataSet dsrun = new DataSet();
                int i = AppStart.DataResp.Readdata(sSql, ref dsrun);
                if (i < 1)
                {
                    // The empty-grid notice includes DataResp.sMsg, so a read error's text is
                    // visible to the user.
                    commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "无坏账项目!"+AppStart.DataResp.sMsg);
                    AddMsg("无应收费项目!");
                    return;
                }
                //获取服务器时间
                DateTime currentTime = DateTime.Now;
                // The server clock drives the overdue-days cell here too. A failed read leaves the
                // grid empty.
                if (!Dataapps.getserver_time(AppStart.DataResp, ref currentTime))
                {
                    AddMsg("获取服务器时钟失败,数据库异常!");
                    return;
                }

                table1.Enabled = true;

                XPTable.Models.Row[] rows = new XPTable.Models.Row[i];
                decimal dclong = 0.00M;
                for (int j = 0; j < i; j++)
                {
                    Application.DoEvents();
                    rows[j] = new XPTable.Models.Row();
                    rows[j].Cells.Add(new Cell((j + 1).ToString()));
                    rows[j].Cells.Add(new Cell("", false));
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["rp_id"].ToString()));
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["user_id"].ToString()));
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["user_name"].ToString()));
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["user_address"].ToString()));
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_no"].ToString()));
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_name"].ToString()));
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_style"].ToString()));
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["rec_status"].ToString()));
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["start_time"].ToString()));
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["end_time"].ToString()));
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["last_num"].ToString()));
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["this_num"].ToString()));
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_price"].ToString()));
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_bl"].ToString()));
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_num"].ToString()));
                    string dFeeTotal = dsrun.Tables[0].Rows[j]["fee_total"].ToString();
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_total"].ToString()));
                    rows[j].Cells.Add(new Cell("0"));
                    decimal dTotalFee = Decimal.Parse(dsrun.Tables[0].Rows[j]["fee_total"].ToString());
                    dclong = dclong + dTotalFee;

                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fs_id"].ToString())); //收费流水号
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["fee_end"].ToString())); //收费结束日
                    //计算欠费天数
                    DateTime dtf_start = Basicfs.getdatetime(dsrun.Tables[0].Rows[j]["fee_start"].ToString());
                    DateTime dtf_end = Basicfs.getdatetime(dsrun.Tables[0].Rows[j]["fee_end"].ToString());
                    DateTime dt_start = Basicfs.getdatetime(dsrun.Tables[0].Rows[j]["start_time"].ToString());
                    DateTime dt_end = Basicfs.getdatetime(dsrun.Tables[0].Rows[j]["end_time"].ToString());

                    // Same calculation as the receivables tab: the server date minus fee_end, in
                    // whole days.
                    TimeSpan ts = Basicfs.getdatetime(Basicfs.GetTimeString(currentTime).Substring(0, 10)) - dtf_end;
                    int ifdays = (int)ts.TotalDays; //欠费天数

                    rows[j].Cells.Add(new Cell(ifdays.ToString()));
                    rows[j].Cells.Add(new Cell("0.00"));
                    // Cells 23–27 are filled in the same order as the bad-debt columns defined in
                    // InitDataGridView3.
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["bad_id"].ToString())); //坏账流水号
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["bad_result"].ToString())); //坏账原因
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["bad_note"].ToString())); //坏账备注
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["slogin"].ToString())); //坏账操作人员
                    rows[j].Cells.Add(new Cell(dsrun.Tables[0].Rows[j]["stime"].ToString())); //坏账处理时间
                }

                table1.BeginUpdate();
                table1.TableModel = new XPTable.Models.TableModel(rows);
                table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                table1.EndUpdate();
                // Select and clear become available only after rows are loaded. The restore button
                // waits for a tick.
                BN_select_btf.Enabled = true;
                BN_unselect_btf.Enabled = true;
            }
            catch
            {
                return;
            }
        }

        /// <summary>
        /// 查询条件语句-坏账客户明细
        /// </summary>
        /// <returns></returns>
        private string getswherestring_mx_bad()
        {
            // Same filters as getswherestring_mx, but the date and fee-item conditions refer to
            // wg_feerecs_bad, the table that ListFeeRecs_bad queries.
            string swheremx = "";
            //房间编号
            if (user_id.Text != "")
                swheremx = swheremx + " and wg_userinit.user_id='" + sqlstr(user_id.Text) + "' ";

            //客户名称
            if (user_name.Text != "")
                swheremx = swheremx + " and wg_userinit.user_name like '%" + sqlstr(user_name.Text) + "%' ";

            //客户地址
            if (user_address.Text != "")
                swheremx = swheremx + " and wg_userinit.user_address like '%" + sqlstr(user_address.Text) + "%' ";

            //计费时间
            if (t_feetime_start.Checked)
                swheremx = swheremx + " and wg_feerecs_bad.start_time>='" + Basicfs.GetTimeString(t_feetime_start.Value).Substring(0, 10) + "' ";
            if (t_feetime_end.Checked)
                swheremx = swheremx + " and wg_feerecs_bad.end_time<='" + Basicfs.GetTimeString(t_feetime_end.Value).Substring(0, 10) + "' ";

            //电话
            if (user_tel.Text != "")
                swheremx = swheremx + " and wg_userinit.user_tel like '%" + sqlstr(user_tel.Text) + "%' ";
            //状态
            if (this.user_status.Text != "")
                swheremx = swheremx + " and wg_userinit.user_status = '" + sqlstr(this.user_status.Text) + "' ";

            //小区
            if (this.city_id.Text != "")
                swheremx = swheremx + " and wg_city.city_name = '" + sqlstr(this.city_id.Text) + "' ";

            //楼宇
            if (this.user_building.Text != "")
                swheremx = swheremx + " and wg_building.wb_name = '" + sqlstr(this.user_building.Text) + "' ";

            //房间类型
            if (this.house_usage_select.Text != "")
                swheremx = swheremx + " and wg_userinit.house_usage = '" + sqlstr(this.house_usage_select.Text) + "' ";

            //收费项目
            swheremx += this.getfeeitem_bad();
            return swheremx;

        }

        //坏账中处理收费项目树选择的查询条件
        private string getfeeitem_bad()
        {
            // The same rules as getfeeitem: no tree, an unticked root, no children or no ticked
            // child add no condition.
            if (this.treeView2.Nodes.Count < 1) return "";
            TreeNode tnfeeitem = this.treeView2.Nodes[0];
            if (!tnfeeitem.Checked) return "";
            if (tnfeeitem.Nodes.Count == 0) return "";

            string sfee_item = "";

            //判断选择的节点数
            int ifeecount = 0;
            for (int i = 0; i < tnfeeitem.Nodes.Count; i++)
            {
                if (tnfeeitem.Nodes[i].Checked)
                {
                    ifeecount++;
                }
            }
            if (ifeecount == 0) return "";
            if (ifeecount == 1)
            {
                for (int i = 0; i < tnfeeitem.Nodes.Count; i++)
                {
                    if (tnfeeitem.Nodes[i].Checked)
                    {
                        sfee_item = sfee_item + " and wg_feerecs_bad.fee_no='" + getfeeno(tnfeeitem.Nodes[i].Text) + "' ";
                        break;
                    }
                }
            }
            else
            {
                string strfeenos = "";
                for (int i = 0; i < tnfeeitem.Nodes.Count; i++)
                {
                    if (tnfeeitem.Nodes[i].Checked)
                        strfeenos += string.Format("'{0}',", getfeeno(tnfeeitem.Nodes[i].Text));
                }
                // Two or more items are ticked here, so trimming the trailing comma is always
                // possible.
                strfeenos = strfeenos.Remove(strfeenos.Length - 1);
                sfee_item = sfee_item + " and wg_feerecs_bad.fee_no in (" + strfeenos + ") ";
            }
            return sfee_item;
        }

		//查询按钮-坏账
		private void BN_Find_btf_Click(object sender, System.EventArgs e)
		{
			// Runs a bad-debt search. It disables the tab's buttons for the same re-entry reason
			// as BN_Find_ftb_Click.
			this.Cursor = Cursors.WaitCursor;
            BN_Find_btf.Enabled = false;
            BN_do_btf.Enabled = false;
            BN_select_btf.Enabled = false;
            BN_unselect_btf.Enabled = false;
			AddMsg("查询数据,请稍候...");
			AppStart.ShowWait();

            commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");

            ListFeeRecs_bad(getswherestring_mx_bad());

			AddMsg("Ready");
			AppStart.HideWait();
            BN_Find_btf.Enabled = true;
			this.Cursor = Cursors.Arrow;
		}

        /// <summary>
        /// 处理坏账的坏账记录-移至应收区
        /// </summary>
        //全选
        private void BN_select_btf_Click(object sender, System.EventArgs e)
        {
            // Ticks every row in table1. The wait dialog is only shown above 100 rows.
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            if (table1.TableModel.Rows.Count > 100)
            {
                AddMsg("全选中,请稍候...");
                AppStart.ShowWait();
            }
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                table1.TableModel.Rows[i].Cells[1].Checked = true;
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        //反选
        private void BN_unselect_btf_Click(object sender, System.EventArgs e)
        {
            // Clears every tick in table1, the mirror of BN_select_btf_Click.
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            if (table1.TableModel.Rows.Count > 100)
            {
                AddMsg("反选中,请稍候...");
                AppStart.ShowWait();
            }
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                table1.TableModel.Rows[i].Cells[1].Checked = false;
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        //处理坏账恢复
        private void BN_do_btf_Click(object sender, System.EventArgs e)
        {
            // Restores the ticked bad-debt records to receivables. Each record is copied back into
            // wg_feerecs and deleted from wg_feerecs_bad in one transaction. Afterwards, headers
            // with no remaining records are removed.
            if (!commonclass.IsHasSelected(this.table1, 1))
            {
                MessageBox.Show("请选择要处理的坏账项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Cancelling returns before anything is disabled. Unlike write-off, no reason dialog
            // is shown.
            if (MessageBox.Show("请注意,即将把选择的坏账项目移至应收区,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel) return;

            table1.Enabled = false;
            BN_do_btf.Enabled = false;
            AddMsg("正在处理,请稍候...");
            AppStart.ShowWait();

            //操作数据库
            DataSet ds = new DataSet();
            // Builds the quoted fs_id list from cell 19 of each ticked row, the same way as
            // BN_do_ftb_Click.
            string CheckFSIDs = "";
            int count = 0;
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                if (table1.TableModel.Rows[i].Cells[1].Checked)
                {
                    if (CheckFSIDs == "")
                    {
                        CheckFSIDs = CheckFSIDs + "'" + table1.TableModel.Rows[i].Cells[19].Text + "'";//以表格里的第19列为坏账处理的条件-收费流水号
                    }
                    else
                    {
                        CheckFSIDs = CheckFSIDs + ",'" + table1.TableModel.Rows[i].Cells[19].Text + "'";
                    }
                    count++;
                }
            }
            // Every ticked fs_id must still exist in wg_feerecs_bad. Any difference in count
            // aborts before the transaction starts.
            if (!(AppStart.DataResp.Readdata("select * from wg_feerecs_bad where fs_id in(" + CheckFSIDs + ")", ref ds) == count))
            {
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                MessageBox.Show("您选择的坏账项目不存在,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //判断是否要删除坏账主表的记录-判读选择的坏账流水号
            DataSet ds2 = new DataSet();
            // The distinct header ids are read before the deletes. Once the records are gone, the
            // header they belonged to could no longer be found.
            int ic_bad = AppStart.DataResp.Readdata("select distinct(bad_id) from wg_feerecs_bad where fs_id in(" + CheckFSIDs + ")", ref ds2);

            //提交数据
            bool blok = false;
            string sErr = "";
            System.Data.Odbc.OdbcTransaction myTran = null;
            try
            {
                System.Data.Odbc.OdbcCommand oCmd = new System.Data.Odbc.OdbcCommand();
                myTran = AppStart.DataResp.odbcconnection.BeginTransaction();
                oCmd.Connection = AppStart.DataResp.odbcconnection;
                oCmd.Transaction = myTran;

                #region 坏账恢复
                bool bfeebad = false;
                // Copies each record back from the fresh database read in ds, not from the grid.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    //插入
                    FeeRec frec = new FeeRec();
                    frec.fs_id = ds.Tables[0].Rows[i]["fs_id"].ToString();
                    frec.create_man = ds.Tables[0].Rows[i]["create_man"].ToString();
                    frec.create_time = ds.Tables[0].Rows[i]["create_time"].ToString();
                    frec.end_time = ds.Tables[0].Rows[i]["end_time"].ToString();
                    frec.fee_name = ds.Tables[0].Rows[i]["fee_name"].ToString();
                    frec.fee_no = ds.Tables[0].Rows[i]["fee_no"].ToString();
                    frec.fee_num = decimal.Parse(ds.Tables[0].Rows[i]["fee_num"].ToString());
                    frec.fee_price = decimal.Parse(ds.Tables[0].Rows[i]["fee_price"].ToString());
                    frec.fee_style = ds.Tables[0].Rows[i]["fee_style"].ToString();
                    frec.fee_bl = decimal.Parse(ds.Tables[0].Rows[i]["fee_bl"].ToString());
                    frec.fee_total = decimal.Parse(ds.Tables[0].Rows[i]["fee_total"].ToString());
                    frec.fee_type = ds.Tables[0].Rows[i]["fee_type"].ToString();
                    frec.fph_id = ds.Tables[0].Rows[i]["fph_id"].ToString();
                    frec.last_num = decimal.Parse(ds.Tables[0].Rows[i]["last_num"].ToString());
                    frec.pay_man = ds.Tables[0].Rows[i]["pay_man"].ToString();
                    frec.pay_time = ds.Tables[0].Rows[i]["pay_time"].ToString();
                    frec.rec_status = ds.Tables[0].Rows[i]["rec_status"].ToString();
                    frec.rp_id = ds.Tables[0].Rows[i]["rp_id"].ToString();
                    frec.start_time = ds.Tables[0].Rows[i]["start_time"].ToString();
                    frec.this_num = decimal.Parse(ds.Tables[0].Rows[i]["this_num"].ToString());
                    frec.user_id = ds.Tables[0].Rows[i]["user_id"].ToString();
                    frec.verify_man = ds.Tables[0].Rows[i]["verify_man"].ToString();
                    frec.verify_time = ds.Tables[0].Rows[i]["verify_time"].ToString();
                    frec.wglx_id = ds.Tables[0].Rows[i]["wglx_id"].ToString();
                    frec.payment = ds.Tables[0].Rows[i]["payment"].ToString();
                    frec.fee_start = ds.Tables[0].Rows[i]["fee_start"].ToString();
                    frec.fee_end = ds.Tables[0].Rows[i]["fee_end"].ToString();
                    frec.fee_zllater = decimal.Parse(ds.Tables[0].Rows[i]["fee_zllater"].ToString());
                    frec.ps_id = ds.Tables[0].Rows[i]["ps_id"].ToString();
                    frec.read_date = ds.Tables[0].Rows[i]["read_date"].ToString();
                    frec.change_status = ds.Tables[0].Rows[i]["change_status"].ToString();
                    //插入
                    oCmd.Parameters.Clear();
                    // Goes back into wg_feerecs with an explicit verify_status column. There are
                    // 32 positional parameters, whose order must match this column list.
                    oCmd.CommandText = "insert into wg_feerecs(fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, create_man, verify_status, verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    oCmd.Parameters.Add("@fs_id", System.Data.Odbc.OdbcType.VarChar, 20, "@fs_id").Value = frec.fs_id;
                    oCmd.Parameters.Add("@rp_id", System.Data.Odbc.OdbcType.VarChar, 20, "@rp_id").Value = frec.rp_id;
                    oCmd.Parameters.Add("@fee_no", System.Data.Odbc.OdbcType.VarChar, 20, "@fee_no").Value = frec.fee_no;
                    oCmd.Parameters.Add("@fee_name", System.Data.Odbc.OdbcType.VarChar, 50, "@fee_name").Value = frec.fee_name;
                    oCmd.Parameters.Add("@user_id", System.Data.Odbc.OdbcType.VarChar, 20, "@user_id").Value = frec.user_id;
                    oCmd.Parameters.Add("@wglx_id", System.Data.Odbc.OdbcType.VarChar, 20, "@wglx_id").Value = frec.wglx_id;
                    oCmd.Parameters.Add("@start_time", System.Data.Odbc.OdbcType.VarChar, 20, "@start_time").Value = frec.start_time;
                    oCmd.Parameters.Add("@end_time", System.Data.Odbc.OdbcType.VarChar, 20, "@end_time").Value = frec.end_time;
                    oCmd.Parameters.Add("@last_num", System.Data.Odbc.OdbcType.Decimal, 0, "@last_num").Value = frec.last_num;
                    oCmd.Parameters.Add("@this_num", System.Data.Odbc.OdbcType.Decimal, 0, "@this_num").Value = frec.this_num;
                    oCmd.Parameters.Add("@fee_price", System.Data.Odbc.OdbcType.Decimal, 0, "@fee_price").Value = frec.fee_price;
                    oCmd.Parameters.Add("@fee_num", System.Data.Odbc.OdbcType.Decimal, 0, "@fee_num").Value = frec.fee_num;
                    oCmd.Parameters.Add("@fee_bl", System.Data.Odbc.OdbcType.Decimal, 0, "@fee_bl").Value = frec.fee_bl;
                    oCmd.Parameters.Add("@fee_total", System.Data.Odbc.OdbcType.Decimal, 0, "@fee_total").Value = frec.fee_total;
                    oCmd.Parameters.Add("@create_time", System.Data.Odbc.OdbcType.VarChar, 20, "@create_time").Value = frec.create_time;
                    oCmd.Parameters.Add("@create_man", System.Data.Odbc.OdbcType.VarChar, 20, "@create_man").Value = frec.create_man;
                    // Restored records are written with verify_status "0" rather than a copied
                    // value.
                    oCmd.Parameters.Add("@verify_status", System.Data.Odbc.OdbcType.VarChar, 20, "@verify_status").Value = "0";
                    oCmd.Parameters.Add("@verify_time", System.Data.Odbc.OdbcType.VarChar, 20, "@verify_time").Value = frec.verify_time;
                    oCmd.Parameters.Add("@verify_man", System.Data.Odbc.OdbcType.VarChar, 20, "@verify_man").Value = frec.verify_man;
                    oCmd.Parameters.Add("@pay_time", System.Data.Odbc.OdbcType.VarChar, 20, "@pay_time").Value = frec.pay_time;
                    oCmd.Parameters.Add("@pay_man", System.Data.Odbc.OdbcType.VarChar, 20, "@pay_man").Value = frec.pay_man;
                    oCmd.Parameters.Add("@fee_style", System.Data.Odbc.OdbcType.VarChar, 20, "@fee_style").Value = frec.fee_style;
                    oCmd.Parameters.Add("@fee_type", System.Data.Odbc.OdbcType.VarChar, 20, "@fee_type").Value = frec.fee_type;
                    oCmd.Parameters.Add("@rec_status", System.Data.Odbc.OdbcType.VarChar, 20, "@rec_status").Value = frec.rec_status;
                    oCmd.Parameters.Add("@fph_id", System.Data.Odbc.OdbcType.VarChar, 50, "@fph_id").Value = frec.fph_id;
                    oCmd.Parameters.Add("@payment", System.Data.Odbc.OdbcType.VarChar, 20, "@payment").Value = frec.payment;
                    oCmd.Parameters.Add("@fee_start", System.Data.Odbc.OdbcType.VarChar, 20, "@fee_start").Value = frec.fee_start;
                    oCmd.Parameters.Add("@fee_end", System.Data.Odbc.OdbcType.VarChar, 20, "@fee_end").Value = frec.fee_end;
                    // The late-fee field is reset to zero on restore instead of copying the stored
                    // fee_zllater.
                    oCmd.Parameters.Add("@fee_zllater", System.Data.Odbc.OdbcType.Decimal, 0, "@fee_zllater").Value = 0.00M;
                    oCmd.Parameters.Add("@ps_id", System.Data.Odbc.OdbcType.VarChar, 20, "@ps_id").Value = frec.ps_id;
                    oCmd.Parameters.Add("@read_date", System.Data.Odbc.OdbcType.VarChar, 20, "@read_date").Value = frec.read_date;
                    oCmd.Parameters.Add("@change_status", System.Data.Odbc.OdbcType.VarChar, 2, "@change_status").Value = frec.change_status;
                    // Zero affected rows rolls back the whole restore and stops the loop.
                    if (oCmd.ExecuteNonQuery() < 1)
                    {
                        myTran.Rollback();
                        bfeebad = true;
                        break;
                    }
                    //删除坏账记录
                    oCmd.Parameters.Clear();
                    // Removing the bad-debt copy completes the move back. A missing row rolls back
                    // everything.
                    oCmd.CommandText = "delete from wg_feerecs_bad where fs_id=?";
                    oCmd.Parameters.AddWithValue("@fs_id", frec.fs_id);
                    if (oCmd.ExecuteNonQuery() < 1)
                    {
                        myTran.Rollback();
                        bfeebad = true;
                        break;
                    }
                }
                #endregion

                // A commit happens only when every insert/delete pair succeeded. blok then drives
                // the grid cleanup.
                if (!bfeebad)
                {
                    myTran.Commit();
                    blok = true;
                }
            }
            catch (Exception ex)
            {
                sErr = ex.Message;
                if (myTran != null)
                {
                    try { myTran.Rollback(); } catch { }
                }
            }

            //删除坏账主表记录
            if (ic_bad > 0)
            {
                // Runs whether or not the transaction committed. After a rollback the records are
                // still present, so their headers are found and kept.
                for (int i = 0; i < ic_bad; i++)
                {
                    //清理wg_fee_bad
                    DataSet ds_bad = new DataSet();
                    // "top 1" limits the result to at most one row, so ibl is 1 when any record
                    // with this bad_id remains. For example, for a header with three records,
                    // restoring two keeps the header and restoring all three removes it.
                    int ibl = AppStart.DataResp.Readdata("select top 1 * from wg_feerecs_bad where bad_id='" + ds2.Tables[0].Rows[i]["bad_id"].ToString() + "'", ref ds_bad);
                    if (ibl != 1)
                    {
                        //没有找到则删除坏账主表记录
                        AppStart.DataResp.Execcommand("delete from wg_fee_bad where bad_id='" + ds2.Tables[0].Rows[i]["bad_id"].ToString() + "'");
                    }
                }
            }

            //移出所选记录
            if (blok)
            {
                //循环判断是否选择,选择的话就删除之
                int rowcount = this.table1.TableModel.Rows.Count;
                // Removes the ticked rows from last to first so each RemoveAt leaves the unvisited
                // indexes unchanged.
                for (int i = 0; i < rowcount; i++)
                {
                    Application.DoEvents();
                    int rindex = rowcount - 1 - i;
                    if (table1.TableModel.Rows[rindex].Cells[1].Checked)
                    {
                        this.table1.BeginUpdate();
                        this.table1.TableModel.Rows.RemoveAt(rindex);
                        this.table1.EndUpdate();
                    }
                }
            }

            AddMsg("Ready");
            // Re-evaluates the restore button from the ticks that remain after removal.
            if (commonclass.IsHasSelected(this.table1, 1))
            {
                BN_do_btf.Enabled = true;
            }
            else
            {
                BN_do_btf.Enabled = false;
            }

            if (this.table1.TableModel.Rows.Count > 0)
            {
                BN_select_btf.Enabled = true;
                BN_unselect_btf.Enabled = true;
                // Renumbers table1 after removals, using the same helper its EndSort handler
                // calls.
                commonclass.BuildRowIndex(this.table1);
            }
            else
            {
                BN_select_btf.Enabled = false;
                BN_unselect_btf.Enabled = false;
            }

            AppStart.HideWait();
            this.table1.Enabled = true;
            this.Cursor = Cursors.Arrow;

            if (blok)
            {
                MessageBox.Show("操作成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("操作失败!" + sErr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //选择的时候需要联动按钮
        private void table1_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
        {
            // Enables restore exactly while at least one row in table1 has its column-1 box
            // ticked.
            if (!commonclass.IsHasSelected(this.table1, 1))
            {
                BN_do_btf.Enabled = false;
            }
            else
            {
                BN_do_btf.Enabled = true;
            }
        }

		#endregion

		/// <summary>
		/// After the user sorts table2, the shared helper runs again so row numbering follows the
		/// new order.
		/// </summary>
		private void table2_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
		{
			commonclass.BuildRowIndex(table2);
		}

		/// <summary>
		/// Same as table2_EndSort, for the bad-debt grid.
		/// </summary>
		private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
		{
			commonclass.BuildRowIndex(table1);
		}

		/// <summary>
		/// Keeps the root and its children consistent. Ticking or unticking the root applies to
		/// every child, and a child change leaves the root ticked if at least one child is ticked.
		/// </summary>
		private void treeView2_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Only mouse clicks are handled. Setting Checked in code raises AfterCheck with
			// TreeViewAction.Unknown, so the changes made below do not trigger this handler again.
			if (e.Action == TreeViewAction.ByMouse)
			{
				TreeNode tn = e.Node;
				int ilevel = tn.Level;
				if (ilevel == 0)
				{
					if (tn.Nodes.Count>0)
					{
						for (int i=0 ; i<tn.Nodes.Count ; i++)
						{
							if (tn.Checked)
							{
								tn.Nodes[i].Checked=true;
							}
							else
							{
								tn.Nodes[i].Checked=false;
							}
						}
					}
				}
				else if (ilevel == 1)
				{
					TreeNode tnp = tn.Parent;
					int ichk = 0;
					for (int i=0 ; i<tnp.Nodes.Count ; i++)
					{
						if (tnp.Nodes[i].Checked) 
						{
							ichk ++;
						}
					}
					// For example, unticking the last ticked child unticks the root, and
					// getfeeitem then returns "" and applies no fee condition.
					if (ichk==0)
					{
						tnp.Checked=false;
					}
					else
					{
						tnp.Checked=true; 
					}

				}
			}
		}

        /// <summary>
        /// Runs the search for whichever tab is showing. The handlers ignore their sender and event
        /// arguments, so passing null is accepted.
        /// </summary>
        private void triggerfind()
        {
            if (customTabControl1.SelectedTab == tabPage1)
            {
                BN_Find_ftb_Click(null, null);
            }
            else
            {
                BN_Find_btf_Click(null, null);
            }
        }

        /// <summary>
        /// Enter in the room-id box runs the current tab's search. Only the four text filters have
        /// this shortcut; the combos and date pickers do not.
        /// </summary>
        private void user_id_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                triggerfind();
        }

        /// <summary>
        /// Enter in the name box runs the current tab's search.
        /// </summary>
        private void user_name_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                triggerfind();
        }

        /// <summary>
        /// Enter in the phone box runs the current tab's search.
        /// </summary>
        private void user_tel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                triggerfind();
        }

        /// <summary>
        /// Enter in the address box runs the current tab's search.
        /// </summary>
        private void user_address_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                triggerfind();
        }

        /// <summary>
        /// 打开系统帮助文件
        /// </summary>
        private void BN_Help_Click(object sender, EventArgs e)
        {
            // Does nothing when AppStart.is_oem is set. Otherwise it opens the help page with the
            // system's default handler and ignores any failure to launch it.
            if (AppStart.is_oem) return;
            try
            {
                System.Diagnostics.Process.Start("http://www.pmsvendor.example/help/sfgl/thread-91-1-1.aspx");//坏账处理
            }
            catch { };
        }
	}
}
