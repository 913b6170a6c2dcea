/*
 * Finds rooms whose checked fee items yield charges, shows one summary row per customer in a grid,
 * and from that grid sends SMS reminders, prints, previews or batch-prints notices, exports a
 * spreadsheet and opens fee details. The constructor fills the filters and the fee-item tree, and
 * mirrors each item into dtcoltable_list, whose row count fixes the extra per-item columns used by
 * the grid, the search and the export. BN_Find_Click runs loaduser, which has Dataapps compute
 * charges per room into feedtlist and feedtmx, totals them per customer and replaces the grid
 * model. Later actions read grid cells by fixed index and re-filter feedtlist by RM_ID, so column
 * order and cell order must stay in step.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar;
using TOPReport;
using System.Drawing.Printing;

namespace BrasaTro
{
	/// <summary>
	/// 催费通知单单据
	/// </summary>
	public class frmcuifei_sms : DevComponents.DotNetBar.Office2007Form
	{
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem tsb_Close;
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonItem BN_Find;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.DateTimePicker t_feetime_end;
        private System.Windows.Forms.DateTimePicker t_feetime_start;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
        private DevComponents.DotNetBar.Controls.ComboBoxEx house_usage_select;
        private DevComponents.DotNetBar.LabelX labelX35;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx user_building;
        private DevComponents.DotNetBar.Controls.ComboBoxEx wglx_id_select;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.Controls.TextBoxX user_name;
        private DevComponents.DotNetBar.LabelX labelX2;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.ButtonItem BN_sendsms;
        private DevComponents.DotNetBar.LabelX Lab_content1_desp;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmi_sendmsg;
        private DevComponents.DotNetBar.ButtonItem BN_printdoc;
        private ToolStripMenuItem cmi_printdoc;
        private DevComponents.DotNetBar.ButtonItem BN_print;
        private DevComponents.DotNetBar.ButtonItem BN_printview;
        private System.Windows.Forms.Panel panel1;
        private CollapsibleSplitter collapsibleSplitter1;
        private System.Windows.Forms.Panel panel2;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.TreeView treeView2;
        private DevComponents.DotNetBar.ButtonItem BN_export;
        private DevComponents.DotNetBar.ButtonItem BN_sendsms_selectall;
        private DevComponents.DotNetBar.ButtonItem BN_select;
        private DevComponents.DotNetBar.ButtonItem BN_unselect;
		public DevComponents.DotNetBar.Controls.ComboBoxEx user_status_select;
		private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx RM_SRVID_select;
        private DevComponents.DotNetBar.LabelX labelX43;
        private ToolStripMenuItem cmi_printviewdoc;
        private DevComponents.DotNetBar.ButtonItem BN_printbatch;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem cmi_printbatch;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx datasrc;
        private DevComponents.DotNetBar.ButtonItem BN_showmx;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem cmi_showmx;
        /// <summary>
        /// One row per fee item, added by BulidFeeItemTrees in fee_no order: colkey holds fee_no,
        /// colname holds fee_name, colwidth is "100" and colpos is the item's index. Its row count
        /// sets how many extra numeric columns follow the 18 fixed grid columns and the 14 fixed
        /// export columns, so it must be filled before InitDataGridView runs. loaduser resets
        /// colvalue to "0.00" and adds each customer's total for that item into it.
        /// </summary>
        private System.Data.DataTable dtcoltable_list = null;
        /// <summary>
        /// Charge rows for the latest search, appended by Dataapps.GET_FEEMX_ZQX_YS and
        /// GET_FEEMX_LSX_YS through ref parameters. Later code matches rows by RM_ID (room id) and
        /// FEE_NO. Printing, previewing, batch printing, the per-customer totals and the detail
        /// window all read from it, so it always reflects only the last search.
        /// </summary>
        private System.Data.DataTable feedtlist = null;
        /// <summary>
        /// Companion table filled by the same Dataapps calls. loaduser compares its row count
        /// before and after a room's calculation to tell whether that room got any charge, and
        /// BN_showmx_Click passes the room's rows from it to the detail window.
        /// </summary>
        private System.Data.DataTable feedtmx = null;
        /// <summary>
        /// Customers of the latest search whose calculation added feedtmx rows. loaduser builds one
        /// grid row per entry, in the order the rooms were read (by user_listid).
        /// </summary>
        private System.Data.DataTable userdtlist = null;

		public frmcuifei_sms()
		{
			InitializeComponent();
            // The column set must exist before BulidFeeItemTrees adds rows. Those rows carry only
            // four values, so colvalue stays null until loaduser sets it.
            this.dtcoltable_list = new System.Data.DataTable();
            this.dtcoltable_list.Columns.Add(new DataColumn("colkey", Type.GetType("System.String")));
            this.dtcoltable_list.Columns.Add(new DataColumn("colname", Type.GetType("System.String")));
            this.dtcoltable_list.Columns.Add(new DataColumn("colwidth", Type.GetType("System.String")));
            this.dtcoltable_list.Columns.Add(new DataColumn("colpos", Type.GetType("System.String")));
            this.dtcoltable_list.Columns.Add(new DataColumn("colvalue", Type.GetType("System.String")));

            // Sizes the form to the working area of the screen it is on; frmcuifei_sms_Load later
            // maximizes it as well.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
			// Any exception from the loading steps is caught and discarded. A failing step
			// therefore skips the steps after it in this block, while the form still opens.
			try
			{
                //绑定小区楼宇
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
                BulidbuildingTrees();
                //绑定收费项目
                BulidFeeItemTrees();
                //绑定业务状态
                Listwglx();
                //绑定时间
                DateTime timevalue = DateTime.Now;
                // Goes back one month, then rebuilds the date as day 1 from the yyyy-MM text:
                // characters 0–3 give the year and 5–6 the month. Any day of a month thus becomes
                // the first day of the previous month, and AddMonths moves January back into
                // December of the prior year. frmcuifei_sms_Load replaces these values again.
                timevalue = timevalue.AddMonths(-1);
                string sTime = timevalue.ToString("yyyy-MM");
                this.t_feetime_start.Value = new DateTime(int.Parse(sTime.Substring(0, 4)), int.Parse(sTime.Substring(5, 2)), 1);
                this.t_feetime_end.Value = DateTime.Now;
                // buildtables creates the three working tables that loaduser clears and fills.
                // InitDataGridView must come after BulidFeeItemTrees because it sizes its column
                // array from dtcoltable_list.
                this.buildtables();
                InitDataGridView();
			}
			catch
			{
			}
            AddMsg("Ready");
		}

        /// <summary>
        /// Releases the components container created by InitializeComponent (it owns the context
        /// menu) when disposing is true, then lets the base form dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It builds toolbar bar3 with a print drop-down holding print, preview
        /// and batch print, a grid context menu with the same actions, a left filter panel that
        /// collapsibleSplitter1 can hide, and table1 in the single tab. Send, print, detail and
        /// export items start disabled; table1_SelectionChanged and checkTosum turn them on later.
        /// The date pickers show check boxes, and loaduser uses a picker's date only when its box
        /// is checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmcuifei_sms));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_select = new DevComponents.DotNetBar.ButtonItem();
            this.BN_unselect = new DevComponents.DotNetBar.ButtonItem();
            this.BN_sendsms = new DevComponents.DotNetBar.ButtonItem();
            this.BN_sendsms_selectall = new DevComponents.DotNetBar.ButtonItem();
            this.BN_printdoc = new DevComponents.DotNetBar.ButtonItem();
            this.BN_print = new DevComponents.DotNetBar.ButtonItem();
            this.BN_printview = new DevComponents.DotNetBar.ButtonItem();
            this.BN_printbatch = new DevComponents.DotNetBar.ButtonItem();
            this.BN_showmx = new DevComponents.DotNetBar.ButtonItem();
            this.BN_export = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Close = new DevComponents.DotNetBar.ButtonItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmi_sendmsg = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmi_printdoc = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_printviewdoc = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_printbatch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmi_showmx = new System.Windows.Forms.ToolStripMenuItem();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.datasrc = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.t_feetime_end = new System.Windows.Forms.DateTimePicker();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.t_feetime_start = new System.Windows.Forms.DateTimePicker();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.RM_SRVID_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX43 = new DevComponents.DotNetBar.LabelX();
            this.user_status_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.house_usage_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX35 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.user_building = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.wglx_id_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.user_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.Lab_content1_desp = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            this.collapsibleSplitter1 = new CollapsibleSplitter();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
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
            this.BN_select,
            this.BN_unselect,
            this.BN_sendsms,
            this.BN_sendsms_selectall,
            this.BN_printdoc,
            this.BN_showmx,
            this.BN_export,
            this.BN_Help,
            this.tsb_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(762, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 64;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_Find
            // 
            this.BN_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find.ImagePaddingHorizontal = 8;
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Text = "查询";
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
            // 
            // BN_select
            // 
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
            // BN_sendsms
            // 
            this.BN_sendsms.BeginGroup = true;
            this.BN_sendsms.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_sendsms.Enabled = false;
            this.BN_sendsms.Image = global::BrasaTro.Properties.Resources.sys_sendsms;
            this.BN_sendsms.ImagePaddingHorizontal = 8;
            this.BN_sendsms.Name = "BN_sendsms";
            this.BN_sendsms.Text = "发送短信";
            this.BN_sendsms.Click += new System.EventHandler(this.BN_sendsms_Click);
            // 
            // BN_sendsms_selectall
            // 
            this.BN_sendsms_selectall.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_sendsms_selectall.Enabled = false;
            this.BN_sendsms_selectall.Image = global::BrasaTro.Properties.Resources.sys_sendsms;
            this.BN_sendsms_selectall.ImagePaddingHorizontal = 8;
            this.BN_sendsms_selectall.Name = "BN_sendsms_selectall";
            this.BN_sendsms_selectall.Text = "群发短信";
            this.BN_sendsms_selectall.Click += new System.EventHandler(this.BN_sendsms_selectall_Click);
            // 
            // BN_printdoc
            // 
            this.BN_printdoc.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_printdoc.Image = global::BrasaTro.Properties.Resources.rec_print2;
            this.BN_printdoc.ImagePaddingHorizontal = 8;
            this.BN_printdoc.Name = "BN_printdoc";
            this.BN_printdoc.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_print,
            this.BN_printview,
            this.BN_printbatch});
            this.BN_printdoc.Text = "打印通知单";
            // 
            // BN_print
            // 
            this.BN_print.Enabled = false;
            this.BN_print.ImagePaddingHorizontal = 8;
            this.BN_print.Name = "BN_print";
            this.BN_print.Text = "打印";
            this.BN_print.Click += new System.EventHandler(this.BN_print_Click);
            // 
            // BN_printview
            // 
            this.BN_printview.Enabled = false;
            this.BN_printview.ImagePaddingHorizontal = 8;
            this.BN_printview.Name = "BN_printview";
            this.BN_printview.Text = "打印预览";
            this.BN_printview.Click += new System.EventHandler(this.BN_printview_Click);
            // 
            // BN_printbatch
            // 
            this.BN_printbatch.Enabled = false;
            this.BN_printbatch.ImagePaddingHorizontal = 8;
            this.BN_printbatch.Name = "BN_printbatch";
            this.BN_printbatch.Text = "批量打印";
            this.BN_printbatch.Click += new System.EventHandler(this.BN_printbatch_Click);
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
            // BN_export
            // 
            this.BN_export.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_export.Enabled = false;
            this.BN_export.Image = global::BrasaTro.Properties.Resources.rec_export;
            this.BN_export.ImagePaddingHorizontal = 8;
            this.BN_export.Name = "BN_export";
            this.BN_export.Text = "导出";
            this.BN_export.Click += new System.EventHandler(this.BN_export_Click);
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
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmi_sendmsg,
            this.toolStripMenuItem1,
            this.cmi_printdoc,
            this.cmi_printviewdoc,
            this.cmi_printbatch,
            this.toolStripMenuItem2,
            this.cmi_showmx});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 126);
            // 
            // cmi_sendmsg
            // 
            this.cmi_sendmsg.Enabled = false;
            this.cmi_sendmsg.Image = global::BrasaTro.Properties.Resources.sys_sendsms;
            this.cmi_sendmsg.Name = "cmi_sendmsg";
            this.cmi_sendmsg.Size = new System.Drawing.Size(148, 22);
            this.cmi_sendmsg.Text = "发送手机短信";
            this.cmi_sendmsg.Click += new System.EventHandler(this.cmi_sendmsg_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(145, 6);
            // 
            // cmi_printdoc
            // 
            this.cmi_printdoc.Enabled = false;
            this.cmi_printdoc.Image = global::BrasaTro.Properties.Resources.rec_print2;
            this.cmi_printdoc.Name = "cmi_printdoc";
            this.cmi_printdoc.Size = new System.Drawing.Size(148, 22);
            this.cmi_printdoc.Text = "打印通知单据";
            this.cmi_printdoc.Click += new System.EventHandler(this.cmi_printdoc_Click);
            // 
            // cmi_printviewdoc
            // 
            this.cmi_printviewdoc.Enabled = false;
            this.cmi_printviewdoc.Image = global::BrasaTro.Properties.Resources.rec_print1;
            this.cmi_printviewdoc.Name = "cmi_printviewdoc";
            this.cmi_printviewdoc.Size = new System.Drawing.Size(148, 22);
            this.cmi_printviewdoc.Text = "预览通知单据";
            this.cmi_printviewdoc.Click += new System.EventHandler(this.cmi_printviewdoc_Click);
            // 
            // cmi_printbatch
            // 
            this.cmi_printbatch.Enabled = false;
            this.cmi_printbatch.Image = global::BrasaTro.Properties.Resources.rec_print2;
            this.cmi_printbatch.Name = "cmi_printbatch";
            this.cmi_printbatch.Size = new System.Drawing.Size(148, 22);
            this.cmi_printbatch.Text = "连续打印单据";
            this.cmi_printbatch.Click += new System.EventHandler(this.cmi_printbatch_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(145, 6);
            // 
            // cmi_showmx
            // 
            this.cmi_showmx.Enabled = false;
            this.cmi_showmx.Image = global::BrasaTro.Properties.Resources.sys_useradvance;
            this.cmi_showmx.Name = "cmi_showmx";
            this.cmi_showmx.Size = new System.Drawing.Size(148, 22);
            this.cmi_showmx.Text = "显示费用明细";
            this.cmi_showmx.Click += new System.EventHandler(this.cmi_showmx_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.datasrc);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.t_feetime_end);
            this.groupPanel1.Controls.Add(this.labelX17);
            this.groupPanel1.Controls.Add(this.t_feetime_start);
            this.groupPanel1.Controls.Add(this.labelX18);
            this.groupPanel1.Controls.Add(this.RM_SRVID_select);
            this.groupPanel1.Controls.Add(this.labelX43);
            this.groupPanel1.Controls.Add(this.user_status_select);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.treeView2);
            this.groupPanel1.Controls.Add(this.labelX11);
            this.groupPanel1.Controls.Add(this.city_id);
            this.groupPanel1.Controls.Add(this.house_usage_select);
            this.groupPanel1.Controls.Add(this.labelX35);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.user_building);
            this.groupPanel1.Controls.Add(this.wglx_id_select);
            this.groupPanel1.Controls.Add(this.labelX20);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.user_id);
            this.groupPanel1.Controls.Add(this.user_name);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(170, 424);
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
            // datasrc
            // 
            this.datasrc.DisplayMember = "Text";
            this.datasrc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.datasrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.datasrc.FormattingEnabled = true;
            this.datasrc.Location = new System.Drawing.Point(62, 248);
            this.datasrc.Name = "datasrc";
            this.datasrc.Size = new System.Drawing.Size(100, 22);
            this.datasrc.TabIndex = 114;
            this.datasrc.SelectedIndexChanged += new System.EventHandler(this.datasrc_SelectedIndexChanged);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(6, 249);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(54, 20);
            this.labelX4.TabIndex = 113;
            this.labelX4.Text = "数据来源";
            // 
            // t_feetime_end
            // 
            this.t_feetime_end.Checked = false;
            this.t_feetime_end.CustomFormat = "yyyy-MM-dd";
            this.t_feetime_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_feetime_end.Location = new System.Drawing.Point(62, 303);
            this.t_feetime_end.Name = "t_feetime_end";
            this.t_feetime_end.ShowCheckBox = true;
            this.t_feetime_end.Size = new System.Drawing.Size(100, 21);
            this.t_feetime_end.TabIndex = 106;
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(8, 305);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(54, 20);
            this.labelX17.TabIndex = 104;
            this.labelX17.Text = "计费截止";
            // 
            // t_feetime_start
            // 
            this.t_feetime_start.Checked = false;
            this.t_feetime_start.CustomFormat = "yyyy-MM-dd";
            this.t_feetime_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_feetime_start.Location = new System.Drawing.Point(62, 276);
            this.t_feetime_start.Name = "t_feetime_start";
            this.t_feetime_start.ShowCheckBox = true;
            this.t_feetime_start.Size = new System.Drawing.Size(100, 21);
            this.t_feetime_start.TabIndex = 105;
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(6, 277);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(54, 20);
            this.labelX18.TabIndex = 103;
            this.labelX18.Text = "计费起始";
            // 
            // RM_SRVID_select
            // 
            this.RM_SRVID_select.DisplayMember = "Text";
            this.RM_SRVID_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.RM_SRVID_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RM_SRVID_select.FormattingEnabled = true;
            this.RM_SRVID_select.Location = new System.Drawing.Point(62, 164);
            this.RM_SRVID_select.Name = "RM_SRVID_select";
            this.RM_SRVID_select.Size = new System.Drawing.Size(100, 22);
            this.RM_SRVID_select.TabIndex = 111;
            // 
            // labelX43
            // 
            this.labelX43.BackColor = System.Drawing.Color.Transparent;
            this.labelX43.Location = new System.Drawing.Point(8, 165);
            this.labelX43.Name = "labelX43";
            this.labelX43.Size = new System.Drawing.Size(54, 20);
            this.labelX43.TabIndex = 112;
            this.labelX43.Text = "收费对象";
            // 
            // user_status_select
            // 
            this.user_status_select.DisplayMember = "Text";
            this.user_status_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_status_select.FormattingEnabled = true;
            this.user_status_select.Location = new System.Drawing.Point(62, 80);
            this.user_status_select.Name = "user_status_select";
            this.user_status_select.Size = new System.Drawing.Size(100, 22);
            this.user_status_select.TabIndex = 109;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(6, 81);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(54, 20);
            this.labelX3.TabIndex = 110;
            this.labelX3.Text = "房间状态";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(8, 336);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(54, 20);
            this.labelX7.TabIndex = 108;
            this.labelX7.Text = "收费项目";
            // 
            // treeView2
            // 
            this.treeView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView2.CheckBoxes = true;
            this.treeView2.Location = new System.Drawing.Point(8, 359);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(154, 57);
            this.treeView2.TabIndex = 107;
            this.treeView2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterCheck);
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(6, 193);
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
            this.city_id.Location = new System.Drawing.Point(62, 192);
            this.city_id.Name = "city_id";
            this.city_id.Size = new System.Drawing.Size(100, 22);
            this.city_id.TabIndex = 91;
            this.city_id.SelectedIndexChanged += new System.EventHandler(this.city_id_SelectedIndexChanged);
            // 
            // house_usage_select
            // 
            this.house_usage_select.DisplayMember = "Text";
            this.house_usage_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_usage_select.FormattingEnabled = true;
            this.house_usage_select.Location = new System.Drawing.Point(62, 108);
            this.house_usage_select.Name = "house_usage_select";
            this.house_usage_select.Size = new System.Drawing.Size(100, 22);
            this.house_usage_select.TabIndex = 88;
            // 
            // labelX35
            // 
            this.labelX35.BackColor = System.Drawing.Color.Transparent;
            this.labelX35.Location = new System.Drawing.Point(6, 109);
            this.labelX35.Name = "labelX35";
            this.labelX35.Size = new System.Drawing.Size(54, 20);
            this.labelX35.TabIndex = 89;
            this.labelX35.Text = "房间类型";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX5.ForeColor = System.Drawing.Color.Tomato;
            this.labelX5.Location = new System.Drawing.Point(5, 5);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(69, 17);
            this.labelX5.TabIndex = 46;
            this.labelX5.Text = "查询条件";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(6, 221);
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
            this.user_building.Location = new System.Drawing.Point(62, 220);
            this.user_building.Name = "user_building";
            this.user_building.Size = new System.Drawing.Size(100, 22);
            this.user_building.TabIndex = 60;
            // 
            // wglx_id_select
            // 
            this.wglx_id_select.DisplayMember = "Text";
            this.wglx_id_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.wglx_id_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wglx_id_select.FormattingEnabled = true;
            this.wglx_id_select.Location = new System.Drawing.Point(62, 136);
            this.wglx_id_select.Name = "wglx_id_select";
            this.wglx_id_select.Size = new System.Drawing.Size(100, 22);
            this.wglx_id_select.TabIndex = 56;
            // 
            // labelX20
            // 
            this.labelX20.BackColor = System.Drawing.Color.Transparent;
            this.labelX20.Location = new System.Drawing.Point(6, 137);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(54, 20);
            this.labelX20.TabIndex = 55;
            this.labelX20.Text = "客户类型";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(6, 25);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(54, 20);
            this.labelX1.TabIndex = 45;
            this.labelX1.Text = "房间编号";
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
            this.user_name.Location = new System.Drawing.Point(62, 53);
            this.user_name.Name = "user_name";
            this.user_name.Size = new System.Drawing.Size(100, 21);
            this.user_name.TabIndex = 48;
            this.user_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_name_KeyDown);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(6, 53);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(54, 20);
            this.labelX2.TabIndex = 47;
            this.labelX2.Text = "客户名称";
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
            this.panel1.Size = new System.Drawing.Size(755, 424);
            this.panel1.TabIndex = 66;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.customTabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(178, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(577, 424);
            this.panel2.TabIndex = 48;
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
            this.customTabControl1.ItemSize = new System.Drawing.Size(120, 20);
            this.customTabControl1.Location = new System.Drawing.Point(0, 0);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(577, 424);
            this.customTabControl1.TabIndex = 65;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.Lab_content1_desp);
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(569, 395);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "选择客户";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // Lab_content1_desp
            // 
            this.Lab_content1_desp.BackColor = System.Drawing.Color.Transparent;
            this.Lab_content1_desp.Location = new System.Drawing.Point(9, 6);
            this.Lab_content1_desp.Name = "Lab_content1_desp";
            this.Lab_content1_desp.Size = new System.Drawing.Size(308, 20);
            this.Lab_content1_desp.TabIndex = 49;
            this.Lab_content1_desp.Text = "双击一行选择客户发送短信;选择多行客户可群发短信";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.ContextMenuStrip = this.contextMenuStrip1;
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.table1.Location = new System.Drawing.Point(9, 32);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(552, 355);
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
            this.collapsibleSplitter1.Location = new System.Drawing.Point(170, 0);
            this.collapsibleSplitter1.MinExtra = 190;
            this.collapsibleSplitter1.MinSize = 190;
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 424);
            this.collapsibleSplitter1.TabIndex = 47;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = VisualStyles.DoubleDots;
            // 
            // frmcuifei_sms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(762, 460);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmcuifei_sms";
            this.Text = "费用通知单";
            this.Load += new System.EventHandler(this.frmcuifei_sms_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmcuifei_sms_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Runs after the constructor and overrides its dates: start becomes the first day of the
        /// current month and end the last day. Both check boxes are then cleared, so a search that
        /// leaves them alone uses an empty start date and the month-end fallback in loaduser.
        /// </summary>
        private void frmcuifei_sms_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            //绑定时间
            string sTime;
            sTime = DateTime.Now.ToString("yyyy-MM");
            this.t_feetime_start.Value = new DateTime(int.Parse(sTime.Substring(0, 4)), int.Parse(sTime.Substring(5, 2)), 1);
            // Adding one month to the first day of this month and subtracting one day gives the
            // last day of this month: day 31 in a 31-day month, day 30 in a 30-day month. The text
            // uses the picker's CustomFormat pattern yyyy-MM-dd.
            this.t_feetime_end.Text = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
            this.t_feetime_start.Checked = false;
            this.t_feetime_end.Checked = false;
        }

        /// <summary>
        /// Closes the form; FormClosing then resets the status message.
        /// </summary>
        private void tsb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills the community combo with the names of cities in the current access list, after a
        /// blank first item that means no filter. It resets the building combo to one blank item;
        /// buildings appear only when city_id_SelectedIndexChanged fires. Only names are kept, so
        /// loaduser maps a chosen name back to its id through getcity_id.
        /// </summary>
        private void BulidbuildingTrees()
        {
            city_id.Items.Clear();
            user_building.Items.Clear();
            city_id.Items.Add("");
            user_building.Items.Add("");
            DataSet mDataSet = new DataSet();
            //权限有效小区
            string sSQL = "";
            sSQL = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            // Readdata returns the row count and fills the data set. A count below 1 leaves the
            // community combo with only its blank item.
            int iRecords = AppStart.DataResp.Readdata(sSQL, ref mDataSet);
            if (iRecords < 1)
            {
                return;
            }
            for (int i = 0; i < iRecords; i++)
            {
                string tmpid;
                tmpid = mDataSet.Tables[0].Rows[i]["city_id"].ToString();
                this.city_id.Items.Add(mDataSet.Tables[0].Rows[i]["city_name"].ToString());
            }
        }

        /// <summary>
        /// Fills the building combo with every building in wg_building, ordered by wb_id, after a
        /// blank first item. The chosen community is not taken into account.
        /// </summary>
        private void ListBuilding()
        {
            user_building.Items.Clear();
            user_building.Items.Add("");
            DataSet mDataSet = new DataSet();
            int iRecords = AppStart.DataResp.Readdata("select * from wg_building order by wb_id", ref mDataSet);
            if (iRecords < 1)
            {
                return;
            }
            for (int i = 0; i < iRecords; i++)
            {
                string txt = mDataSet.Tables[0].Rows[i]["wb_name"].ToString();
                user_building.Items.Add(txt);
            }
        }

        /// <summary>
        /// Fills the filter combos that loaduser turns into WHERE terms. Each list starts with a
        /// blank item meaning no filter, and AppStart.setsyslbcs appends the system category values
        /// for the given key. The charge-target combo offers blank, "无" and "客户"; loaduser maps
        /// blank and "客户" to the same condition.
        /// </summary>
        private void Listwglx()
        {
            this.RM_SRVID_select.Items.Clear();
            this.RM_SRVID_select.Items.Add("");
            this.RM_SRVID_select.Items.Add("无");
            this.RM_SRVID_select.Items.Add("客户");
            this.RM_SRVID_select.SelectedIndex = 0;
            this.wglx_id_select.Items.Clear();
            this.wglx_id_select.Items.Add("");
            AppStart.setsyslbcs("wglx_id", ref this.wglx_id_select);
			this.user_status_select.Items.Clear();
			this.user_status_select.Items.Add("");
			AppStart.setsyslbcs("user_status", ref this.user_status_select);
			this.house_usage_select.Items.Clear();
			this.house_usage_select.Items.Add("");
			AppStart.setsyslbcs("house_usage", ref this.house_usage_select);

            string tmpset = "1";
            AppStart.get_user_key(AppStart.sLoginId, "frmcuifei_datasrc", ref tmpset);
            this.datasrc.Items.Clear();
            this.datasrc.Items.Add("手工录入");
            this.datasrc.Items.Add("自动生成");
            // Index 0 (manual entry) is chosen when the system setting is "0"; any other value
            // selects index 1 (automatic generation). loaduser changes the calculation config only
            // for index 0. The combo is then disabled, so this form cannot change the setting.
            if (AppStart.sysFeedatasrc == "0")
            {
                this.datasrc.SelectedIndex = 0;
            }
            else
            {
                this.datasrc.SelectedIndex = 1;
            }
            this.datasrc.Enabled = false;
        }

        /// <summary>
        /// Rebuilds the fee-item tree as one checked root "全部" with one checked child per fee item,
        /// ordered by fee_no, and mirrors each child into dtcoltable_list in the same order.
        /// Children show only fee names, so getfeeno has to resolve them back to numbers. An
        /// exception while adding children is discarded, leaving whatever was built so far.
        /// </summary>
        private void BulidFeeItemTrees()
        {
            this.dtcoltable_list.Rows.Clear();
            this.treeView2.Nodes.Clear();
            TreeNode tmpNode = new TreeNode();
            tmpNode.Text = "全部";
            tmpNode.Checked = true;
            DataSet mDataSet = new DataSet();
            // Only items whose fee_type is 普通费用 or 附属建筑费用 become tree children. Items of other
            // types can never be checked and never reach loaduser's fee lists.
            int iRecords = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_type in('普通费用', '附属建筑费用') order by fee_no", ref mDataSet);
            // With no fee items, the root is renamed "无收费项目" and added without children.
            // getfeeitem_new then yields no fee numbers, and loaduser stops before any
            // calculation.
            if (iRecords < 1)
            {
                tmpNode.Text = "无收费项目";
                this.treeView2.Nodes.Add(tmpNode);
                return;
            }
            try
            {
                for (int i = 0; i < iRecords; i++)
                {
                    TreeNode Tmplistnode = new TreeNode();
                    Tmplistnode.Text = mDataSet.Tables[0].Rows[i]["fee_name"].ToString();
                    Tmplistnode.Checked = true;
                    tmpNode.Nodes.Add(Tmplistnode);
                    // colpos is the zero-based loop index as text, for example "0" for the first
                    // item. colwidth is fixed at "100", while InitDataGridView computes the real
                    // width from the name.
                    this.dtcoltable_list.Rows.Add(new string[] { mDataSet.Tables[0].Rows[i]["fee_no"].ToString(), mDataSet.Tables[0].Rows[i]["fee_name"].ToString(), "100", i.ToString() });
                }
                this.treeView2.Nodes.Add(tmpNode);
                // The root is added only after all children exist, then expanded so every item is
                // visible.
                tmpNode.ExpandAll();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sends status text to the main window's message area. Each long operation sets a busy
        /// message first and "Ready" at the end.
        /// </summary>
        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, and turns
        /// null into an empty string. For example, a'b becomes a''b.
        /// </summary>
        private static string sqlstr(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

        /// <summary>
        /// The Enabled check makes a second call return while a search is running. loaduser calls
        /// Application.DoEvents, so a click or an Enter key in user_id or user_name could otherwise
        /// start a nested search.
        /// </summary>
        private void BN_Find_Click(object sender, EventArgs e)
        {
            if (!BN_Find.Enabled) return;
            this.Cursor = Cursors.WaitCursor;
            this.BN_Find.Enabled = false;
            this.BN_sendsms.Enabled = false;
            this.BN_sendsms_selectall.Enabled = false;
            this.cmi_sendmsg.Enabled = false;
            this.BN_printdoc.Enabled = false;
            this.cmi_printdoc.Enabled = false;
            
            this.BN_export.Enabled = false;
            this.BN_showmx.Enabled = false;
            this.cmi_showmx.Enabled = false;

            AddMsg("正在统计,请稍候...");
            AppStart.ShowWait();
            // Empties the grid before searching, so a search that finds nothing leaves the grid
            // empty.
            commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");
            // Stores the data-source index for this login under the key "frmcuifei_datasrc".
            AppStart.set_user_key(AppStart.sLoginId, "frmcuifei_datasrc", this.datasrc.SelectedIndex.ToString());
            loaduser();
            // Only the search button is re-enabled here. Send, print, export and detail come back
            // through table1_SelectionChanged and checkTosum once rows are selected or checked.
            this.BN_Find.Enabled = true;
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
        }

        /// <summary>
        /// Maps a community name to its city_id using the first matching row of wg_city. It returns
        /// an empty string when no row matches, and loaduser still places that value into its city
        /// condition.
        /// </summary>
        private string getcity_id(string scity_name)
        {
            DataSet mDataSet = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + sqlstr(scity_name) + "'", ref mDataSet) > 0)
            {
                return mDataSet.Tables[0].Rows[0]["city_id"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Maps a building name within one community to its wb_id, matching both city_id and
        /// wb_name. It returns an empty string when nothing matches.
        /// </summary>
        private string getcitybuild_id(string scity_id, string sbuild_name)
        {
            DataSet mDataSet = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlstr(scity_id) + "' and wb_name='" + sqlstr(sbuild_name) + "'", ref mDataSet) > 0)
            {
                return mDataSet.Tables[0].Rows[0]["wb_id"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// After the user sorts a column, this rewrites cell 0 of every row as 1, 2, 3… so the
        /// serial numbers follow the new visual order.
        /// </summary>
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            if (table1.TableModel == null)
                return;
            if (table1.TableModel.Rows.Count < 1)
                return;
            this.Cursor = Cursors.WaitCursor;
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                table1.TableModel.Rows[i].Cells[0].Text = (i + 1).ToString();
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Puts the main window's status area back to "Ready" when this form closes.
        /// </summary>
        private void frmcuifei_sms_FormClosing(object sender, FormClosingEventArgs e)
        {
            AddMsg("Ready");
        }

        /// <summary>
        /// Enter in the room-number box starts the same search as the toolbar button.
        /// </summary>
        private void user_id_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) BN_Find_Click(null, null);
        }

        /// <summary>
        /// Enter in the customer-name box also starts a search.
        /// </summary>
        private void user_name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) BN_Find_Click(null, null);
        }

        private void user_tel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) BN_Find_Click(null, null);
        }

        private void user_address_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) BN_Find_Click(null, null);
        }

        /// <summary>
        /// Double-clicking a row opens the SMS dialog for the first selected row.
        /// </summary>
        private void table1_DoubleClick(object sender, EventArgs e)
        {
            BN_sendsms_Click(null, null);
        }
        private void loadsmsformat()
        {
            string tmpsql = "select top 1 * ";
            tmpsql += "from T_tongzhi where class_id='1'";
            DataSet ds = new DataSet();
            int iRecords = AppStart.DataResp.Readdata(tmpsql, ref ds);
        }
        /// <summary>
        /// Opens the single-customer SMS dialog for the first selected row. The template is the
        /// class '1' notice whose id is stored for this login under "frmcuifei_sendsmsall_moban".
        /// With no stored id, the first class '1' template is taken and its id is stored, so later
        /// calls keep using it.
        /// </summary>
        private void BN_sendsms_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.BN_sendsms.Enabled = false;
            frmcuifei_sendsms mfrmcuifei_sendsms = new frmcuifei_sendsms();
            string s_moban = "";
            AppStart.get_user_key(AppStart.sLoginId, "frmcuifei_sendsmsall_moban", ref s_moban);
            string tmpsql = "select top 1 * ";
            tmpsql += "from T_tongzhi where class_id='1' ";
            if (s_moban != "")
            {
                tmpsql = tmpsql + " and tz_id='" + sqlstr(s_moban) + "' ";
            }
            DataSet ds = new DataSet();
            int iRecords = AppStart.DataResp.Readdata(tmpsql, ref ds);
            // The template text is applied only when exactly one row comes back. If the stored id
            // matches no template, smsdefaultformat keeps the dialog's own value.
            if (iRecords == 1)
            {
                mfrmcuifei_sendsms.smsdefaultformat = ds.Tables[0].Rows[0]["tz_content_1"].ToString();
                if (s_moban == "")
                {
                    AppStart.set_user_key(AppStart.sLoginId, "frmcuifei_sendsmsall_moban", ds.Tables[0].Rows[0]["tz_id"].ToString());
                }
            }
            // The selection is checked only after the template lookup. With nothing selected, the
            // method returns with BN_sendsms still disabled until the next selection change.
            int[] intArray = table1.SelectedIndicies;
            if (intArray==null)
            {
                AddMsg("Ready");
                this.Cursor=Cursors.Arrow;
                return;
            }
            if (intArray.Length<1)
            {
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                return;
            }
            // Cell positions follow InitDataGridView: 2 is the room id, 3 the name, 5 the mobile
            // number, 7 and 8 the billing start and end, 14 the item summary and 15 the item
            // summary with dates. Cell 11, the receivable amount, holds a decimal, so it is read
            // from Data rather than Text.
            mfrmcuifei_sendsms.user_id = table1.TableModel.Rows[intArray[0]].Cells[2].Text;
            mfrmcuifei_sendsms.user_name = table1.TableModel.Rows[intArray[0]].Cells[3].Text;
            mfrmcuifei_sendsms.user_mobile = table1.TableModel.Rows[intArray[0]].Cells[5].Text;
            mfrmcuifei_sendsms.time_start = table1.TableModel.Rows[intArray[0]].Cells[7].Text;
            mfrmcuifei_sendsms.time_end = table1.TableModel.Rows[intArray[0]].Cells[8].Text;
            mfrmcuifei_sendsms.fee_total = table1.TableModel.Rows[intArray[0]].Cells[11].Data.ToString();
            mfrmcuifei_sendsms.fee_mx = table1.TableModel.Rows[intArray[0]].Cells[14].Text;
            mfrmcuifei_sendsms.fee_mx_date = table1.TableModel.Rows[intArray[0]].Cells[15].Text;
            // Called after every field is set, so the dialog can build its default text from them.
            mfrmcuifei_sendsms.setdefaultsms();
            // sysShowDialogBox stays raised only while the modal dialog is open. Both dialog
            // results restore the flag, the cursor and the button in the same way.
            AppStart.sysShowDialogBox = true;
            if (mfrmcuifei_sendsms.ShowDialog() == DialogResult.Cancel)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                this.BN_sendsms.Enabled = true;
            }
            else
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                this.BN_sendsms.Enabled = true;
            }
        }

        /// <summary>
        /// Context-menu entry for the same single-customer SMS action.
        /// </summary>
        private void cmi_sendmsg_Click(object sender, EventArgs e)
        {
            this.BN_sendsms_Click(null, null);
        }

        /// <summary>
        /// Context-menu entry for printing the notice of the first selected row.
        /// </summary>
        private void cmi_printdoc_Click(object sender, EventArgs e)
        {
            this.BN_print_Click(null, null);
        }

        /// <summary>
        /// Prints one payment notice for the first selected row. It needs a printer, the layout
        /// Report\TOPTongzhi.xml under the startup folder, an active class '0' template and a user
        /// record. It then copies the room's feedtlist rows into printdt, pads them to a page
        /// multiple, sets paper size and titles, fills placeholders in the template header and
        /// prints with DaPrintDocument.
        /// </summary>
        private void BN_print_Click(object sender, EventArgs e)
        {
            if (!printerclass.checkprinter())
            {
                MessageBox.Show("请安装打印机后再操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // With no selection, the print menu is re-enabled and nothing is printed.
            int[] intArray = table1.SelectedIndicies;
            if (intArray == null)
            {
                AddMsg("Ready");
                this.BN_printdoc.Enabled = true;
                this.Cursor = Cursors.Arrow;
                return;
            }
            if (intArray.Length<1)
            {
                AddMsg("Ready");
                this.BN_printdoc.Enabled = true;
                this.Cursor = Cursors.Arrow;
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // From here on, a return before the end leaves BN_printdoc disabled until the next
            // selection change enables it again.
            this.BN_printdoc.Enabled = false;
            string feepay_userno = table1.TableModel.Rows[intArray[0]].Cells[2].Text;
            string feepay_username = table1.TableModel.Rows[intArray[0]].Cells[3].Text;
            string fee_start = table1.TableModel.Rows[intArray[0]].Cells[7].Text;
            string fee_end = table1.TableModel.Rows[intArray[0]].Cells[8].Text;
            decimal fee_total = Basicfs.getdecimal(table1.TableModel.Rows[intArray[0]].Cells[11].Data.ToString());
            string sfeeitem = getfeeitem();
            this.Cursor = Cursors.WaitCursor;
            if (!File.Exists(Application.StartupPath + "\\Report\\TOPTongzhi.xml"))
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,费用通知单报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataSet ds = new DataSet();
            // Only the first row of the active (tz_status '1') class '0' templates is used, for
            // title, header and footer.
            if (AppStart.DataResp.Readdata("select * from T_tongzhi where class_id='0' and tz_status='1'", ref ds) < 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,费用通知单格式未定义!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The printed amount is cell 13, the FEE_SS total built by loaduser, not the
            // receivable amount in cell 11.
            decimal iyuehuan = Basicfs.getdecimal(table1.TableModel.Rows[intArray[0]].Cells[13].Data.ToString());
            UserRec muserinfo = new UserRec();
            // The user record supplies the building area printed as pt_areabuild.
            if (!Dataapps.loaduserinfo(feepay_userno, ref muserinfo))
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("房间编号不存在或异常!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            decimal ibuildarea = Basicfs.getdecimal(muserinfo.build_area);
            // The print, preview and batch paths use the same 15 string columns. fee_youhui is
            // always "0.00" on data rows and blank on padding rows.
            DataTable printdt = new DataTable("printTable");
            printdt.Columns.Add("fee_no", typeof(string));
            printdt.Columns.Add("fee_name", typeof(string));
            printdt.Columns.Add("start_time", typeof(string));
            printdt.Columns.Add("end_time", typeof(string));
            printdt.Columns.Add("fee_end", typeof(string));
            printdt.Columns.Add("last_num", typeof(string));
            printdt.Columns.Add("this_num", typeof(string));
            printdt.Columns.Add("fee_num", typeof(string));
            printdt.Columns.Add("fee_bl", typeof(string));
            printdt.Columns.Add("fee_price", typeof(string));
            printdt.Columns.Add("fee_total", typeof(string));
            printdt.Columns.Add("fee_znj", typeof(string));
            printdt.Columns.Add("fee_youhui", typeof(string));
            printdt.Columns.Add("fee_ss", typeof(string));
            printdt.Columns.Add("fee_note", typeof(string));
            // The filter text is built by placing the room id between quotes. Rows come back in
            // feedtlist order, one per charge line computed for that room.
            DataRow[] drr = this.feedtlist.Select("RM_ID='" + feepay_userno + "'");
            if (drr == null)
            {
                MessageBox.Show("无欠费信息!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // DataTable.Select returns an empty array when nothing matches, so this length test is
            // what catches a room without charge rows.
            if (drr.Length<1)
            {
                MessageBox.Show("无欠费信息!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            for (int k = 0; k < drr.Length; k++)
            {
                DataRow tmprowb = printdt.NewRow();
                tmprowb["fee_no"] = drr[k]["FEE_NO"].ToString();
                tmprowb["fee_name"] = drr[k]["FEE_NAME"].ToString();
                tmprowb["start_time"] = drr[k]["START_TIME"].ToString();
                tmprowb["end_time"] = drr[k]["END_TIME"].ToString();
                tmprowb["last_num"] = drr[k]["LAST_NUM"].ToString();
                tmprowb["this_num"] = drr[k]["THIS_NUM"].ToString();
                tmprowb["fee_num"] = drr[k]["FEE_NUM"].ToString();
                tmprowb["fee_bl"] = drr[k]["FEE_BL"].ToString();
                tmprowb["fee_price"] = drr[k]["FEE_PRICE"].ToString();
                tmprowb["fee_total"] = drr[k]["FEE_TOTAL"].ToString();
                tmprowb["fee_znj"] = drr[k]["FEE_ZNJ"].ToString();
                tmprowb["fee_youhui"] = "0.00";
                tmprowb["fee_ss"] = drr[k]["FEE_SS"].ToString();
                tmprowb["fee_note"] = drr[k]["FEE_NOTE"].ToString();
                tmprowb["fee_end"] = drr[k]["FEE_ZNJSDATE"].ToString();
                printdt.Rows.Add(tmprowb);
                printdt.AcceptChanges();
            }
            // Rows per notice page default to 5 and can be overridden by tzdmaxrows in the
            // [system] section of the config file. Any value that int.Parse rejects falls back to
            // 5.
            int iconfigmaxrows = 5;
            if (File.Exists(Application.StartupPath + "\\" + AppStart.SysConfig))
            {
                Ini fs = new Ini(Application.StartupPath + "\\" + AppStart.SysConfig);
                try
                {
                    iconfigmaxrows = int.Parse(fs.IniReadValue("system", "tzdmaxrows"));
                }
                catch
                {
                    iconfigmaxrows = 5;
                }
            }
            int itemprows = 0;
            // Blank rows top the table up to a multiple of the page size so the last page is full.
            // For example, 7 rows with size 5 give 7 % 5 = 2, so 3 blanks are added for 10 rows;
            // 10 rows get none. A configured size of 0 makes the % throw DivideByZeroException,
            // which is not caught here.
            int ideptrows = printdt.Rows.Count % iconfigmaxrows;
            if (ideptrows > 0)
            {
                itemprows = iconfigmaxrows - ideptrows;
                if (itemprows > 0)
                {
                    for (int i = 0; i < itemprows; i++)
                    {
                        DataRow tmprowa = printdt.NewRow();
                        tmprowa["fee_no"] = "";
                        tmprowa["fee_name"] = "";
                        tmprowa["start_time"] = "";
                        tmprowa["end_time"] = "";
                        tmprowa["last_num"] = "";
                        tmprowa["this_num"] = "";
                        tmprowa["fee_num"] = "";
                        tmprowa["fee_bl"] = "";
                        tmprowa["fee_price"] = "";
                        tmprowa["fee_total"] = "";
                        tmprowa["fee_znj"] = "";
                        tmprowa["fee_youhui"] = "";
                        tmprowa["fee_ss"] = "";
                        tmprowa["fee_note"] = "";
                        printdt.Rows.Add(tmprowa);
                    }
                }
            }
            // Checks PrinterSettings.InstalledPrinters directly before the paper is sized.
            if (PrinterSettings.InstalledPrinters.Count < 1)
            {
                MessageBox.Show("未安装打印机!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Paper size defaults to 185 by 93 here. Each value is read from the system keys; a
            // missing key is written back with the default and a description, so the next run
            // finds it. A stored value that is not an integer makes int.Parse throw.
            int maxwidth = 185;
            int maxheight = 93;
            string parm_SaleRepTitle = "票据标题-未设置";
            string tmpv = "";
            tmpv = "";
            if (Dataapps.sys_key_read("SaleRepWidth", ref tmpv))
            {
                maxwidth = int.Parse(tmpv);
            }
            else
            {
                Dataapps.sys_key_add("SaleRepWidth", maxwidth.ToString(), "收费票据-宽度");
            }
            tmpv = "";
            if (Dataapps.sys_key_read("SaleRepHeight", ref tmpv))
            {
                maxheight = int.Parse(tmpv);
            }
            else
            {
                Dataapps.sys_key_add("SaleRepHeight", maxheight.ToString(), "收费票据-高度");
            }
            tmpv = "";
            if (Dataapps.sys_key_read("SaleRepTitle", ref tmpv))
            {
                parm_SaleRepTitle = tmpv;
            }
            else
            {
                Dataapps.sys_key_add("SaleRepTitle", parm_SaleRepTitle, "收费票据-标题");
            }
            // Registers the paper size under the name BrasaTro_TOPRep. The print setup falls back
            // to that name when its stored paper name is empty.
            printerclass.InstallPapersize("BrasaTro_TOPRep", maxwidth, maxheight);
            string s_biaotou = ds.Tables[0].Rows[0]["tz_title"].ToString();
            string s_header = ds.Tables[0].Rows[0]["tz_content_1"].ToString();
            string s_footer = ds.Tables[0].Rows[0]["tz_content_2"].ToString();
            string s_userid = feepay_userno;
            string s_username = feepay_username;
            // The header accepts three spellings for the room id ($UserId, {房间编号}, {户号}), three
            // for the name and three for the amount; the footer handles a smaller set. Amounts use
            // "0.00", so 1234.5 becomes 1234.50.
            s_header = s_header.Replace("$UserId", s_userid);
            s_header = s_header.Replace("{房间编号}", s_userid);
            s_header = s_header.Replace("{户号}", s_userid);
            s_header = s_header.Replace("$UserName", s_username);
            s_header = s_header.Replace("{客户名称}", s_username);
            s_header = s_header.Replace("{户名}", s_username);
            s_header = s_header.Replace("$FeeTotal", iyuehuan.ToString("0.00"));
            s_header = s_header.Replace("{欠费金额}", iyuehuan.ToString("0.00"));
            s_header = s_header.Replace("{应收金额}", iyuehuan.ToString("0.00"));
            s_footer = s_footer.Replace("$UserId", s_userid);
            s_footer = s_footer.Replace("$UserName", s_username);
            s_footer = s_footer.Replace("$FeeTotal", iyuehuan.ToString("0.00"));
            s_footer = s_footer.Replace("{欠费金额}", iyuehuan.ToString("0.00"));
            s_footer = s_footer.Replace("{应收金额}", iyuehuan.ToString("0.00"));
            DaPrintDocument docPrint = new DaPrintDocument();
            // The same layout file drives both the document and its print setup.
            docPrint.setXML(Application.StartupPath + "\\Report\\TOPTongzhi.xml");
            PrintSetupClass mPrintSetup = new PrintSetupClass();
            mPrintSetup.xmlFile = Application.StartupPath + "\\Report\\TOPTongzhi.xml";
            // loadcfg reads the setup stored for the layout file, and orientation and page size
            // are switched off here. The paper name defaults to BrasaTro_TOPRep, and the
            // SaleRepTitle text is saved back with savecfg.
            mPrintSetup.loadcfg();
            mPrintSetup.IsPaperOrientation = false;
            mPrintSetup.IsPageSize = false;
            if (mPrintSetup.PaperName == "") mPrintSetup.PaperName = "BrasaTro_TOPRep";
            mPrintSetup.Title = parm_SaleRepTitle;
            mPrintSetup.savecfg();
            // After saving, the title used for the report is replaced by the RepTitle_tzd key,
            // which is created with its default text when missing. tmpv holds that default before
            // the read.
            tmpv = "缴费通知单标题";
            if (Dataapps.sys_key_read("RepTitle_tzd", ref tmpv) == false)
            {
                Dataapps.sys_key_add("RepTitle_tzd", "缴费通知单标题", "缴费通知单标题");
            }
            mPrintSetup.Title = tmpv;

            // Named parameters for the report layout: title, print date, room id, name, building
            // area, an empty serial number, the filled header, the total, and the total converted
            // by DecimalToUpper.ToUpper.
            Hashtable ht = new Hashtable();
            ht.Add("pt_title", mPrintSetup.Title);
            ht.Add("pt_printdate", DateTime.Now.ToString("yyyy-MM-dd"));
            ht.Add("pt_userid", s_userid);
            ht.Add("pt_username", s_username);
            ht.Add("pt_areabuild", ibuildarea.ToString("0.00"));
            ht.Add("pt_serialno", "");
            ht.Add("pt_header", s_header);
            ht.Add("pt_total", iyuehuan.ToString("0.00"));
            ht.Add("pt_amountbig", DecimalToUpper.ToUpper(iyuehuan));
            docPrint.SetParameters(ht);
            docPrint.AddData(printdt);
            docPrint.DocumentName = s_userid + "通知单";
            // Print errors are shown to the user. In either case the print menu and cursor are
            // restored afterwards.
            try
            {
                docPrint.Print();
                AddMsg(docPrint.DocumentName + "-打印");
            }
            catch (Exception ei)
            {
                MessageBox.Show("打印异常!" + ei.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.BN_printdoc.Enabled = true;
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Prepares the first selected row the same way as BN_print_Click, but opens the document
        /// in a maximized print preview at 100 % zoom through the main window instead of printing.
        /// Here the SaleRepTitle key is not read. The title saved by savecfg is whatever loadcfg
        /// returned, and the report title still comes from RepTitle_tzd.
        /// </summary>
        private void BN_printview_Click(object sender, EventArgs e)
        {
            if (!printerclass.checkprinter())
            {
                MessageBox.Show("请安装打印机后再操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int[] intArray = table1.SelectedIndicies;
            if (intArray == null)
            {
                AddMsg("Ready");
                this.BN_printdoc.Enabled = true;
                this.Cursor = Cursors.Arrow;
                return;
            }
            if (intArray.Length < 1)
            {
                AddMsg("Ready");
                this.BN_printdoc.Enabled = true;
                this.Cursor = Cursors.Arrow;
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            this.BN_printdoc.Enabled = false;
            string feepay_userno = table1.TableModel.Rows[intArray[0]].Cells[2].Text;
            string feepay_username = table1.TableModel.Rows[intArray[0]].Cells[3].Text;
            string fee_start = table1.TableModel.Rows[intArray[0]].Cells[7].Text;
            string fee_end = table1.TableModel.Rows[intArray[0]].Cells[8].Text;
            decimal fee_total = Basicfs.getdecimal(table1.TableModel.Rows[intArray[0]].Cells[11].Data.ToString());
            string sfeeitem = getfeeitem();
            this.Cursor = Cursors.WaitCursor;
            if (!File.Exists(Application.StartupPath + "\\Report\\TOPTongzhi.xml"))
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,费用通知单报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from T_tongzhi where class_id='0' and tz_status='1'", ref ds) < 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,费用通知单格式未定义!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // As in printing, the notice amount is the total from cell 13.
            decimal iyuehuan = Basicfs.getdecimal(table1.TableModel.Rows[intArray[0]].Cells[13].Data.ToString());
            UserRec muserinfo = new UserRec();
            if (!Dataapps.loaduserinfo(feepay_userno, ref muserinfo))
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("房间编号不存在或异常!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            decimal ibuildarea = Basicfs.getdecimal(muserinfo.build_area);
            DataTable printdt = new DataTable("printTable");
            printdt.Columns.Add("fee_no", typeof(string));
            printdt.Columns.Add("fee_name", typeof(string));
            printdt.Columns.Add("start_time", typeof(string));
            printdt.Columns.Add("end_time", typeof(string));
            printdt.Columns.Add("fee_end", typeof(string));
            printdt.Columns.Add("last_num", typeof(string));
            printdt.Columns.Add("this_num", typeof(string));
            printdt.Columns.Add("fee_num", typeof(string));
            printdt.Columns.Add("fee_bl", typeof(string));
            printdt.Columns.Add("fee_price", typeof(string));
            printdt.Columns.Add("fee_total", typeof(string));
            printdt.Columns.Add("fee_znj", typeof(string));
            printdt.Columns.Add("fee_youhui", typeof(string));
            printdt.Columns.Add("fee_ss", typeof(string));
            printdt.Columns.Add("fee_note", typeof(string));
            DataRow[] drr = this.feedtlist.Select("RM_ID='" + feepay_userno + "'");
            if (drr == null)
            {
                MessageBox.Show("无欠费信息!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (drr.Length < 1)
            {
                MessageBox.Show("无欠费信息!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            for (int k = 0; k < drr.Length; k++)
            {
                DataRow tmprowb = printdt.NewRow();
                tmprowb["fee_no"] = drr[k]["FEE_NO"].ToString();
                tmprowb["fee_name"] = drr[k]["FEE_NAME"].ToString();
                tmprowb["start_time"] = drr[k]["START_TIME"].ToString();
                tmprowb["end_time"] = drr[k]["END_TIME"].ToString();
                tmprowb["last_num"] = drr[k]["LAST_NUM"].ToString();
                tmprowb["this_num"] = drr[k]["THIS_NUM"].ToString();
                tmprowb["fee_num"] = drr[k]["FEE_NUM"].ToString();
                tmprowb["fee_bl"] = drr[k]["FEE_BL"].ToString();
                tmprowb["fee_price"] = drr[k]["FEE_PRICE"].ToString();
                tmprowb["fee_total"] = drr[k]["FEE_TOTAL"].ToString();
                tmprowb["fee_znj"] = drr[k]["FEE_ZNJ"].ToString();
                tmprowb["fee_youhui"] = "0.00";
                tmprowb["fee_ss"] = drr[k]["FEE_SS"].ToString();
                tmprowb["fee_note"] = drr[k]["FEE_NOTE"].ToString();
                tmprowb["fee_end"] = drr[k]["FEE_ZNJSDATE"].ToString();
                printdt.Rows.Add(tmprowb);
                printdt.AcceptChanges();
            }
            int iconfigmaxrows = 5;
            if (File.Exists(Application.StartupPath + "\\" + AppStart.SysConfig))
            {
                Ini fs = new Ini(Application.StartupPath + "\\" + AppStart.SysConfig);
                try
                {
                    iconfigmaxrows = int.Parse(fs.IniReadValue("system", "tzdmaxrows"));
                }
                catch
                {
                    iconfigmaxrows = 5;
                }
            }
            int itemprows = 0;
            // Uses the same padding rule as printing: with size 5, 3 rows become 5 and 5 rows stay
            // 5.
            int ideptrows = printdt.Rows.Count % iconfigmaxrows;
            if (ideptrows > 0)
            {
                itemprows = iconfigmaxrows - ideptrows;
                if (itemprows > 0)
                {
                    for (int i = 0; i < itemprows; i++)
                    {
                        DataRow tmprowa = printdt.NewRow();
                        tmprowa["fee_no"] = "";
                        tmprowa["fee_name"] = "";
                        tmprowa["start_time"] = "";
                        tmprowa["end_time"] = "";
                        tmprowa["last_num"] = "";
                        tmprowa["this_num"] = "";
                        tmprowa["fee_num"] = "";
                        tmprowa["fee_bl"] = "";
                        tmprowa["fee_price"] = "";
                        tmprowa["fee_total"] = "";
                        tmprowa["fee_znj"] = "";
                        tmprowa["fee_youhui"] = "";
                        tmprowa["fee_ss"] = "";
                        tmprowa["fee_note"] = "";
                        printdt.Rows.Add(tmprowa);
                    }
                }
            }
            if (PrinterSettings.InstalledPrinters.Count < 1)
            {
                MessageBox.Show("未安装打印机!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Paper size defaults to 185 by 93 and is read from, or written to, the same system
            // keys as printing.
            int maxwidth = 185;
            int maxheight = 93;
            string tmpv = "";
            tmpv = "";
            if (Dataapps.sys_key_read("SaleRepWidth", ref tmpv))
            {
                maxwidth = int.Parse(tmpv);
            }
            else
            {
                Dataapps.sys_key_add("SaleRepWidth", maxwidth.ToString(), "收费票据-宽度");
            }
            tmpv = "";
            if (Dataapps.sys_key_read("SaleRepHeight", ref tmpv))
            {
                maxheight = int.Parse(tmpv);
            }
            else
            {
                Dataapps.sys_key_add("SaleRepHeight", maxheight.ToString(), "收费票据-高度");
            }
            printerclass.InstallPapersize("BrasaTro_TOPRep", maxwidth, maxheight);
            string s_biaotou = ds.Tables[0].Rows[0]["tz_title"].ToString();
            string s_header = ds.Tables[0].Rows[0]["tz_content_1"].ToString();
            string s_footer = ds.Tables[0].Rows[0]["tz_content_2"].ToString();
            string s_userid = feepay_userno;
            string s_username = feepay_username;
            s_header = s_header.Replace("$UserId", s_userid);
            s_header = s_header.Replace("{房间编号}", s_userid);
            s_header = s_header.Replace("{户号}", s_userid);
            s_header = s_header.Replace("$UserName", s_username);
            s_header = s_header.Replace("{客户名称}", s_username);
            s_header = s_header.Replace("{户名}", s_username);
            s_header = s_header.Replace("$FeeTotal", iyuehuan.ToString("0.00"));
            s_header = s_header.Replace("{欠费金额}", iyuehuan.ToString("0.00"));
            s_header = s_header.Replace("{应收金额}", iyuehuan.ToString("0.00"));
            s_footer = s_footer.Replace("$UserId", s_userid);
            s_footer = s_footer.Replace("$UserName", s_username);
            s_footer = s_footer.Replace("$FeeTotal", iyuehuan.ToString("0.00"));
            s_footer = s_footer.Replace("{欠费金额}", iyuehuan.ToString("0.00"));
            s_footer = s_footer.Replace("{应收金额}", iyuehuan.ToString("0.00"));
            DaPrintDocument docPrint = new DaPrintDocument();
            docPrint.setXML(Application.StartupPath + "\\Report\\TOPTongzhi.xml");
            PrintSetupClass mPrintSetup = new PrintSetupClass();
            mPrintSetup.xmlFile = Application.StartupPath + "\\Report\\TOPTongzhi.xml";
            mPrintSetup.loadcfg();
            mPrintSetup.IsPaperOrientation = false;
            mPrintSetup.IsPageSize = false;
            if (mPrintSetup.PaperName == "") mPrintSetup.PaperName = "BrasaTro_TOPRep";
            mPrintSetup.savecfg();
            tmpv = "缴费通知单标题";
            if (Dataapps.sys_key_read("RepTitle_tzd", ref tmpv) == false)
            {
                Dataapps.sys_key_add("RepTitle_tzd", "缴费通知单标题", "缴费通知单标题");
            }
            mPrintSetup.Title = tmpv;

            Hashtable ht = new Hashtable();
            ht.Add("pt_title", mPrintSetup.Title);
            ht.Add("pt_userid", s_userid);
            ht.Add("pt_username", s_username);
            ht.Add("pt_areabuild", ibuildarea.ToString("0.00"));
            ht.Add("pt_serialno", "");
            ht.Add("pt_printdate", DateTime.Now.ToString("yyyy-MM-dd"));
            ht.Add("pt_header", s_header);
            ht.Add("pt_total", iyuehuan.ToString("0.00"));
            ht.Add("pt_amountbig", DecimalToUpper.ToUpper(iyuehuan));
            docPrint.SetParameters(ht);
            docPrint.AddData(printdt);
            docPrint.DocumentName = s_userid + "通知单";
            // The preview dialog is handed to the main window's openPrintForm. The status message
            // uses the template title tz_title.
            PrintPreviewDialog ppvw = new PrintPreviewDialog();
            try
            {
                ppvw.Document = docPrint;
                ppvw.PrintPreviewControl.Zoom = 1.0;
                ppvw.WindowState = FormWindowState.Maximized;
                AppStart.fsApp.openPrintForm(ppvw);
                AddMsg(s_biaotou + "-预览");
            }
            catch (Exception ei)
            {
                MessageBox.Show("打印异常!" + ei.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.BN_printdoc.Enabled = true;
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Keeps the fee-item tree consistent. Only mouse-driven checks are handled: setting
        /// Checked in code raises AfterCheck again with TreeViewAction.Unknown, so the changes made
        /// here do not recurse.
        /// </summary>
        private void treeView2_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)
            {
                TreeNode tmpNode = e.Node;
                int tmpint = tmpNode.Level;
                // Checking or unchecking the root copies its state to every child.
                if (tmpint == 0)
                {
                    if (tmpNode.Nodes.Count > 0)
                    {
                        for (int i = 0; i < tmpNode.Nodes.Count; i++)
                        {
                            if (tmpNode.Checked == true)
                            {
                                tmpNode.Nodes[i].Checked = true;
                            }
                            else
                            {
                                tmpNode.Nodes[i].Checked = false;
                            }
                        }
                    }
                }
                else if (tmpint == 1)
                {
                    // After a child changes, the root is checked when at least one child is
                    // checked and unchecked when none is. Unchecking the last child therefore
                    // unchecks the root, getfeeitem_new then yields no fee numbers, and a search
                    // returns nothing.
                    TreeNode tmpNode2 = tmpNode.Parent;
                    int k = 0;
                    for (int i = 0; i < tmpNode2.Nodes.Count; i++)
                    {
                        if (tmpNode2.Nodes[i].Checked == true)
                        {
                            k++;
                        }
                    }
                    if (k == 0)
                    {
                        tmpNode2.Checked = false;
                    }
                    else
                    {
                        tmpNode2.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a SQL fragment that limits wg_feerecs.fee_no to the checked fee items: an
        /// equality test for one item, an IN list for several. getfeeno resolves each fee name with
        /// one query per checked child. The result is an empty string when the tree is empty, the
        /// root is unchecked or childless, or no child is checked.
        /// </summary>
        private string getfeeitem()
        {
            if (this.treeView2.Nodes.Count < 1) return "";
            TreeNode MyTreeNode2;
            string tmpsq;
            MyTreeNode2 = this.treeView2.Nodes[0];
            if (MyTreeNode2.Checked == false) return "";
            if (MyTreeNode2.Nodes.Count == 0) return "";
            tmpsq = "";
            int chkcn = 0;
            int i = 0;
            for (i = 0; i <= MyTreeNode2.Nodes.Count - 1; i++)
            {
                if (MyTreeNode2.Nodes[i].Checked == true)
                {
                    chkcn++;
                }
            }
            if (chkcn == 0) return "";
            if (chkcn == 1)
            {
                for (i = 0; i <= MyTreeNode2.Nodes.Count - 1; i++)
                {
                    if (MyTreeNode2.Nodes[i].Checked == true)
                    {
                        tmpsq = tmpsq + " and wg_feerecs.fee_no='" + getfeeno(MyTreeNode2.Nodes[i].Text) + "' ";
                        break;
                    }
                }
            }
            else
            {
                string x = "";
                for (i = 0; i <= MyTreeNode2.Nodes.Count - 1; i++)
                {
                    if (MyTreeNode2.Nodes[i].Checked == true) x += string.Format("'{0}',", getfeeno(MyTreeNode2.Nodes[i].Text));
                }
                // Two checked items numbered 001 and 003 give '001','003', with the trailing comma
                // removed. The result is " and wg_feerecs.fee_no in ('001','003') ".
                x = x.Remove(x.Length - 1);
                tmpsq = tmpsq + " and wg_feerecs.fee_no in (" + x + ") ";
            }
            return tmpsq;
        }

        /// <summary>
        /// Works like getfeeitem but without the table prefix on fee_no. It has no early return for
        /// zero checked children: with the root checked and no child checked, the list stays empty
        /// and x.Remove(-1) throws ArgumentOutOfRangeException.
        /// </summary>
        private string getfeeitem_short()
        {
            if (this.treeView2.Nodes.Count < 1) return "";
            TreeNode MyTreeNode2;
            string tmpsq;
            MyTreeNode2 = this.treeView2.Nodes[0];
            if (MyTreeNode2.Checked == false) return "";
            if (MyTreeNode2.Nodes.Count == 0) return "";
            tmpsq = "";
            int chkcn = 0;
            int i = 0;
            for (i = 0; i <= MyTreeNode2.Nodes.Count - 1; i++)
            {
                if (MyTreeNode2.Nodes[i].Checked == true)
                {
                    chkcn++;
                }
            }
            if (chkcn == 1)
            {
                for (i = 0; i <= MyTreeNode2.Nodes.Count - 1; i++)
                {
                    if (MyTreeNode2.Nodes[i].Checked == true)
                    {
                        tmpsq = tmpsq + " and fee_no='" + getfeeno(MyTreeNode2.Nodes[i].Text) + "' ";
                        break;
                    }
                }
            }
            else
            {
                string x = "";
                for (i = 0; i <= MyTreeNode2.Nodes.Count - 1; i++)
                {
                    if (MyTreeNode2.Nodes[i].Checked == true) x += string.Format("'{0}',", getfeeno(MyTreeNode2.Nodes[i].Text));
                }
                x = x.Remove(x.Length - 1);
                tmpsq = tmpsq + " and fee_no in (" + x + ") ";
            }
            return tmpsq;
        }

        /// <summary>
        /// Resolves a fee name to its fee_no only when exactly one wg_feeitem row has that name. No
        /// match or duplicate names give an empty string, which appears as '' in the callers'
        /// lists.
        /// </summary>
        private string getfeeno(string sfee_name)
        {
            DataSet fs = new DataSet();
            if (AppStart.DataResp.Readdata("select fee_no from wg_feeitem where fee_name='" + sqlstr(sfee_name) + "'", ref fs) == 1)
            {
                return fs.Tables[0].Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Exports the checked grid rows to an .xls file; an empty path from the save dialog
        /// cancels the export. Columns are 14 fixed headers plus one per fee item, in the same
        /// order as the table getprinttable2 builds. The CreateXLS result decides between the
        /// success and failure messages.
        /// </summary>
        private void BN_export_Click(object sender, EventArgs e)
        {
            string bm = Basicfs.GetSavePathName("费用通知报表.xls");
            if (bm == "") return;
            this.Cursor = Cursors.WaitCursor;
            this.BN_export.Enabled = false;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();
            // With 3 fee items the array holds 17 headers, with the extra ones at positions 14 to
            // 16.
            ExeclColumn[] dc = new ExeclColumn[14 + this.dtcoltable_list.Rows.Count];
            dc[0] = new ExeclColumn("序号", 10, 1);
            dc[1] = new ExeclColumn("房间编号", 15, 1);
            dc[2] = new ExeclColumn("客户名称", 20, 1);
            dc[3] = new ExeclColumn("手机号码", 20, 1);
            dc[4] = new ExeclColumn("银行账号", 20, 1);
            dc[5] = new ExeclColumn("应收起始日期", 15, 1);
            dc[6] = new ExeclColumn("应收截止日期", 15, 1);
            dc[7] = new ExeclColumn("滞纳金起始日期", 15, 1);
            dc[8] = new ExeclColumn("超期天数", 15, 1);
            dc[9] = new ExeclColumn("应收金额", 15, 2);
            dc[10] = new ExeclColumn("滞纳金", 15, 2);
            dc[11] = new ExeclColumn("应收合计", 15, 2);
            dc[12] = new ExeclColumn("预收款余额", 15, 2);
            dc[13] = new ExeclColumn("抵扣后余额", 15, 2);
            if (this.dtcoltable_list.Rows.Count > 0)
            {
                for (int i = 0; i < this.dtcoltable_list.Rows.Count; i++)
                {
                    dc[14 + i] = new ExeclColumn(this.dtcoltable_list.Rows[i]["colname"].ToString(), 15, 2);
                }
            }
            bool ok = DataToXSL.CreateXLS("费用通知报表", dc, getprinttable2(), bm, true);
            AppStart.HideWait();
            this.BN_export.Enabled = true;
            this.Cursor = Cursors.Arrow;
            if (ok)
            {
                AddMsg("导出成功!");
                MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                AddMsg("导出失败!");
                MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Builds the export table from grid rows whose check box in cell 1 is set, in current grid
        /// order. Cell 4 (address) is left out; cells 16 and 17 give the prepaid balance and the
        /// balance after deduction. Numeric cells are read from Data and text cells from Text.
        /// </summary>
        private DataTable getprinttable2()
        {
            DataTable tmptable = new DataTable("Readdata");
            tmptable.Columns.Add(new DataColumn("RowIndex", Type.GetType("System.String")));
            tmptable.Columns.Add(new DataColumn("user_id", Type.GetType("System.String")));
            tmptable.Columns.Add(new DataColumn("user_name", Type.GetType("System.String")));
            tmptable.Columns.Add(new DataColumn("user_mobile", Type.GetType("System.String")));
            tmptable.Columns.Add(new DataColumn("user_bankid", Type.GetType("System.String")));
            tmptable.Columns.Add(new DataColumn("start_time", Type.GetType("System.String")));
            tmptable.Columns.Add(new DataColumn("end_time", Type.GetType("System.String")));
            tmptable.Columns.Add(new DataColumn("fee_end", Type.GetType("System.String")));
            tmptable.Columns.Add(new DataColumn("fee_days", Type.GetType("System.String")));
            tmptable.Columns.Add(new DataColumn("fee_total", Type.GetType("System.String")));
            tmptable.Columns.Add(new DataColumn("fee_znj", Type.GetType("System.String")));
            tmptable.Columns.Add(new DataColumn("fee_yshz", Type.GetType("System.String")));
            tmptable.Columns.Add(new DataColumn("fee_ysye", Type.GetType("System.String")));
            tmptable.Columns.Add(new DataColumn("fee_ysye_dkleft", Type.GetType("System.String")));
            if (this.dtcoltable_list.Rows.Count > 0)
            {
                for (int i = 0; i < this.dtcoltable_list.Rows.Count; i++)
                {
                    tmptable.Columns.Add("fee_nomx_" + this.dtcoltable_list.Rows[i]["colkey"].ToString(), typeof(string));
                }
            }
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                if (table1.TableModel.Rows[i].Cells[1].Checked == false) continue;
                string[] items = new string[14 + this.dtcoltable_list.Rows.Count];
                items[0] = table1.TableModel.Rows[i].Cells[0].Text;
                items[1] = table1.TableModel.Rows[i].Cells[2].Text;
                items[2] = table1.TableModel.Rows[i].Cells[3].Text;
                items[3] = table1.TableModel.Rows[i].Cells[5].Text;
                items[4] = table1.TableModel.Rows[i].Cells[6].Text;
                items[5] = table1.TableModel.Rows[i].Cells[7].Text;
                items[6] = table1.TableModel.Rows[i].Cells[8].Text;
                items[7] = table1.TableModel.Rows[i].Cells[9].Text;
                items[8] = table1.TableModel.Rows[i].Cells[10].Text;
                items[9] = table1.TableModel.Rows[i].Cells[11].Data.ToString();
                items[10] = table1.TableModel.Rows[i].Cells[12].Data.ToString();
                items[11] = table1.TableModel.Rows[i].Cells[13].Data.ToString();
                items[12] = table1.TableModel.Rows[i].Cells[16].Data.ToString();
                items[13] = table1.TableModel.Rows[i].Cells[17].Data.ToString();
                if (this.dtcoltable_list.Rows.Count > 0)
                {
                    for (int j= 0; j < this.dtcoltable_list.Rows.Count; j++)
                    {
                        // Item j of dtcoltable_list sits in grid cell 18 + j and export column 14
                        // + j. With 3 items, cells 18–20 map to columns 14–16.
                        items[14 + j] = table1.TableModel.Rows[i].Cells[18 + j].Data.ToString();
                    }
                }
                tmptable.Rows.Add(items);
            }
            return tmptable;
        }
        
        /// <summary>
        /// Defines the grid: 18 fixed columns, then one numeric column per dtcoltable_list row,
        /// titled with the fee name and sized by Basicfs.getfeenocollength. Room id and name widths
        /// come from saved width settings, with defaults 100 and 180. Column 1 is the check-box
        /// column read by checkTosum, export, group SMS and batch print, and loaduser must add
        /// cells in exactly this order.
        /// </summary>
        private void InitDataGridView()
        {
            table1.BeginUpdate();
            XPTable.Models.Column[] mCols = new XPTable.Models.Column[18 + this.dtcoltable_list.Rows.Count];
            mCols[0] = commonclass.getTextcolumn("序号", 40, (int)(XPTable.Models.ColumnAlignment.Center), false, true, false, "rowindex", 0);
            mCols[1] = commonclass.getCheckBoxColumn("选择", 40, (int)(XPTable.Models.ColumnAlignment.Center), true, true, true, "rowselect", 1);
            mCols[2] = commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth", 100), (int)(XPTable.Models.ColumnAlignment.Center), false, true, true, "user_id", 2);
            mCols[3] = commonclass.getTextcolumn("客户名称", AppStart.getwidthconfig("frmuser_username_colwidth", 180), (int)(XPTable.Models.ColumnAlignment.Center), false, true, true, "user_name", 3);
            mCols[4] = commonclass.getTextcolumn("地址", 140, (int)(XPTable.Models.ColumnAlignment.Center), false, false, true, "user_address", 4);
            mCols[5] = commonclass.getTextcolumn("手机号码", 90, (int)(XPTable.Models.ColumnAlignment.Center), false, true, true, "user_mobile", 5);
            mCols[6] = commonclass.getTextcolumn("银行账号", 90, (int)(XPTable.Models.ColumnAlignment.Center), false, false, true, "user_bankid", 6);
            mCols[7] = commonclass.getTextcolumn("计费起始日期", 100, (int)(XPTable.Models.ColumnAlignment.Center), false, true, true, "start_time", 7);
            mCols[8] = commonclass.getTextcolumn("计费截止日期", 100, (int)(XPTable.Models.ColumnAlignment.Center), false, true, true, "end_time", 8);
            mCols[9] = commonclass.getTextcolumn("滞纳金起始日期", 110, (int)(XPTable.Models.ColumnAlignment.Center), false, false, true, "fee_end", 9);
            mCols[10] = commonclass.getTextcolumn("逾期天数", 80, (int)(XPTable.Models.ColumnAlignment.Center), false, false, true, "fee_overdays", 10);
            mCols[11] = commonclass.getNumbercolumn("应收金额", 80, (int)(XPTable.Models.ColumnAlignment.Right), false, true, true, "fee_total", 11);
            mCols[12] = commonclass.getNumbercolumn("滞纳金", 60, (int)(XPTable.Models.ColumnAlignment.Right), false, true, true, "fee_znj", 1);
            mCols[13] = commonclass.getNumbercolumn("应收合计", 80, (int)(XPTable.Models.ColumnAlignment.Right), false, true, true, "fee_yshz", 13);
            mCols[14] = commonclass.getTextcolumn("应收明细", 300, (int)(XPTable.Models.ColumnAlignment.Left), false, false, true, "fee_mx", 14);
            mCols[15] = commonclass.getTextcolumn("应收明细带日期", 500, (int)(XPTable.Models.ColumnAlignment.Left), false, false, true, "fee_mx_date", 15);
            mCols[16] = commonclass.getNumbercolumn("预收余额", 80, (int)(XPTable.Models.ColumnAlignment.Right), false, true, true, "prefee_total", 16);
            mCols[17] = commonclass.getNumbercolumn("抵扣后余额", 80, (int)(XPTable.Models.ColumnAlignment.Right), false, true, true, "prefee_total_dkleft", 17);

            if (this.dtcoltable_list.Rows.Count > 0)
            {
                for (int i = 0; i < this.dtcoltable_list.Rows.Count; i++)
                {
                    mCols[18 + i] = commonclass.getNumbercolumn(this.dtcoltable_list.Rows[i]["colname"].ToString(), Basicfs.getfeenocollength(this.dtcoltable_list.Rows[i]["colname"].ToString()), (int)(XPTable.Models.ColumnAlignment.Right), false, true, true, "fee_totals", 4);
                }
            }
            // An empty TableModel is attached, so the handlers that read TableModel.Rows find an
            // empty collection before the first search. Full-row selection makes a click select
            // the whole row.
            table1.ColumnModel = new XPTable.Models.ColumnModel(mCols);
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new XPTable.Models.TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }
        /// <summary>
        /// Enables group SMS, export and batch print when at least one row's check box in cell 1 is
        /// set, and disables them otherwise. With no model or no rows, BN_printdoc is disabled as
        /// well. When rows exist but none is checked, BN_printdoc keeps whatever state the
        /// selection gave it.
        /// </summary>
        private void checkTosum()
        {
            if (table1.TableModel == null)
            {
                this.BN_sendsms.Enabled = false;
                this.BN_sendsms_selectall.Enabled = false;
                this.BN_printdoc.Enabled = false;
                this.BN_export.Enabled = false;
                this.BN_printbatch.Enabled = false; 
                this.cmi_printbatch.Enabled = false; 
                return;
            }
            if (table1.TableModel.Rows.Count < 1)
            {
                this.BN_sendsms.Enabled = false;
                this.BN_sendsms_selectall.Enabled = false;
                this.BN_printdoc.Enabled = false;
                this.BN_export.Enabled = false;
                this.BN_printbatch.Enabled = false; 
                this.cmi_printbatch.Enabled = false;
                return;
            }

            int i;
            int cnt = 0;
            for (i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                if (table1.TableModel.Rows[i].Cells[1].Checked)
                {
                    cnt++;
                }
            }
            if (cnt > 0)
            {
                this.BN_sendsms_selectall.Enabled = true;
                this.BN_export.Enabled = true;
                this.BN_printbatch.Enabled = true;
                this.cmi_printbatch.Enabled = true;
                this.BN_printdoc.Enabled = true;
            }
            else
            {
                this.BN_sendsms_selectall.Enabled = false;
                this.BN_export.Enabled = false;
                this.BN_printbatch.Enabled = false;
                this.cmi_printbatch.Enabled = false;
            }
        }

        /// <summary>
        /// Clears the check box of every row. Above 1000 rows a wait window and message are shown,
        /// and the DoEvents call in each pass keeps the window painting during long loops.
        /// </summary>
        private void BN_unselect_Click(object sender, EventArgs e)
        {
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            if (table1.TableModel.Rows.Count > 1000)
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

        /// <summary>
        /// Sets the check box of every row, with the same wait handling above 1000 rows.
        /// </summary>
        private void BN_select_Click(object sender, EventArgs e)
        {
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            if (table1.TableModel.Rows.Count > 1000)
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

        /// <summary>
        /// Every check-box change recounts the checked rows to update the button states.
        /// </summary>
        private void table1_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
        {
            checkTosum();
        }

        /// <summary>
        /// Collects the checked rows with a usable mobile number and opens the main window's group
        /// SMS window with them. A number counts only if it is 11 characters long, passes
        /// Basicfs.isnumber and starts with "1"; a 10-digit value or one starting with 0 is skipped
        /// without notice. Overdue days come from cell 10, which loaduser fills with an empty
        /// string.
        /// </summary>
        private void BN_sendsms_selectall_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            DataTable tmptable = new DataTable("userTable");
            tmptable.Columns.Add("user_id", typeof(string));
            tmptable.Columns.Add("user_name", typeof(string));
            tmptable.Columns.Add("user_mobile", typeof(string));
            tmptable.Columns.Add("fee_start", typeof(string));
            tmptable.Columns.Add("fee_end", typeof(string));
            tmptable.Columns.Add("fee_days", typeof(string));
            tmptable.Columns.Add("fee_total", typeof(string));
            tmptable.Columns.Add("fee_mx", typeof(string));
            tmptable.Columns.Add("fee_mx_date", typeof(string));
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                if (table1.TableModel.Rows[i].Cells[1].Checked == false) continue;
                string tmpRM_ID = table1.TableModel.Rows[i].Cells[2].Text;
                string tmpRM_name = table1.TableModel.Rows[i].Cells[3].Text;
                string tmpRM_tel2 = table1.TableModel.Rows[i].Cells[5].Text;
                if (tmpRM_tel2 == "") continue;
                if (tmpRM_tel2.Length != 11) continue;
                if (Basicfs.isnumber(tmpRM_tel2) == false) continue;
                if (tmpRM_tel2.StartsWith("1") == false) continue;
                string itime_s = table1.TableModel.Rows[i].Cells[7].Text;
                string itime_end = table1.TableModel.Rows[i].Cells[8].Text;
                string ifee_overdays = table1.TableModel.Rows[i].Cells[10].Text;
                string ifees = table1.TableModel.Rows[i].Cells[11].Data.ToString();
                string ifees_mx = table1.TableModel.Rows[i].Cells[14].Text;
                string ifees_mx_date = table1.TableModel.Rows[i].Cells[15].Text;
                tmptable.Rows.Add(new string[] { tmpRM_ID, tmpRM_name, tmpRM_tel2, itime_s, itime_end, ifee_overdays, ifees, ifees_mx, ifees_mx_date });
            }
            // Shows an error when no checked row had a valid number, including when nothing was
            // checked at all.
            if (tmptable.Rows.Count < 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("所选客户异常,手机号码不存在或无效!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            AppStart.fsApp.ShowSendSmsAllWnd("群发短信", tmptable);
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Opens the online help page through Process.Start unless the program runs as OEM. Any
        /// failure to start it is ignored.
        /// </summary>
        private void BN_Help_Click(object sender, EventArgs e)
        {
            if (AppStart.is_oem)
            {
                return;
            }
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example/help/ysfgl/thread-86-1-1.aspx");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reloads the building combo for the chosen community; a blank choice resets it to one
        /// blank item. When the community has no buildings, the method returns before clearing, so
        /// the previous community's list stays.
        /// </summary>
        private void city_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.city_id.Text == "")
            {
                user_building.Items.Clear();
                user_building.Items.Add("");
                return;
            }
            string tmpcity_id = getcity_id(this.city_id.Text);
            DataSet mDataSet = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlstr(tmpcity_id) + "'", ref mDataSet) < 1) return;
            user_building.Items.Clear();
            user_building.Items.Add("");
            for (int i = 0; i < mDataSet.Tables[0].Rows.Count; i++)
            {
                user_building.Items.Add(mDataSet.Tables[0].Rows[i]["wb_name"].ToString());
            }
        }

        /// <summary>
        /// Context-menu entry for previewing the notice of the first selected row.
        /// </summary>
        private void cmi_printviewdoc_Click(object sender, EventArgs e)
        {
            this.BN_printview_Click(null, null);
        }

        /// <summary>
        /// Prints one notice per checked row after a single confirmation. Paper size and title are
        /// read once, with a width default of 210 here, and each row repeats the per-room steps of
        /// BN_print_Click. Rows with an empty room id, no user record or no feedtlist rows are
        /// skipped, and print errors are ignored, so the closing message only reports that sending
        /// finished.
        /// </summary>
        private void BN_printbatch_Click(object sender, EventArgs e)
        {
            if (!printerclass.checkprinter())
            {
                MessageBox.Show("请安装打印机后再操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            int maxwidth = 210;
            int maxheight = 93;
            string parm_SaleRepTitle = "票据标题-未设置";
            string tmpv = "";
            tmpv = "";
            if (Dataapps.sys_key_read("SaleRepWidth", ref tmpv))
            {
                maxwidth = int.Parse(tmpv);
            }
            else
            {
                Dataapps.sys_key_add("SaleRepWidth", maxwidth.ToString(), "收费票据-宽度");
            }
            tmpv = "";
            if (Dataapps.sys_key_read("SaleRepHeight", ref tmpv))
            {
                maxheight = int.Parse(tmpv);
            }
            else
            {
                Dataapps.sys_key_add("SaleRepHeight", maxheight.ToString(), "收费票据-高度");
            }
            tmpv = "";
            if (Dataapps.sys_key_read("RepTitle_tzd", ref tmpv))
            {
                parm_SaleRepTitle = tmpv;
            }
            else
            {
                // The title comes from RepTitle_tzd; when the key is missing it is stored with
                // "票据标题-未设置" as its value.
                Dataapps.sys_key_add("RepTitle_tzd", parm_SaleRepTitle, "收费票据-标题");
            }
            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from T_tongzhi where class_id='0' and tz_status='1'", ref ds) < 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,缴费通知单格式未定义!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string sfeeitem = getfeeitem();
            printerclass.InstallPapersize("BrasaTro_TOPRep", maxwidth, maxheight);
            // Choosing Cancel stops before anything is sent to the printer.
            if (MessageBox.Show("请注意:即将开始打印通知单,请为打印机准备好纸张,按<确定>开始打印!", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel) return;
            this.Cursor = Cursors.WaitCursor;
            AddMsg("发送通知单到打印机,请稍候...");
            AppStart.ShowWait();
            // DoEvents in each pass keeps the wait window responsive during long runs.
            for (int n = 0; n < table1.TableModel.Rows.Count; n++)
            {
                Application.DoEvents();
                if (table1.TableModel.Rows[n].Cells[1].Checked == false) continue;
                string feepay_userno = table1.TableModel.Rows[n].Cells[2].Text;
                string feepay_username = table1.TableModel.Rows[n].Cells[3].Text;
                string fee_start = table1.TableModel.Rows[n].Cells[6].Text;
                string fee_end = table1.TableModel.Rows[n].Cells[7].Text;
                decimal fee_total = Basicfs.getdecimal(table1.TableModel.Rows[n].Cells[11].Data.ToString());
                if (feepay_userno == "") continue;
                decimal iyuehuan = Basicfs.getdecimal(table1.TableModel.Rows[n].Cells[13].Data.ToString());
                UserRec muserinfo = new UserRec();
                if (!Dataapps.loaduserinfo(feepay_userno, ref muserinfo)) continue;
                decimal ibuildarea = Basicfs.getdecimal(muserinfo.build_area);
                DataTable printdt = new DataTable("printTable");
                printdt.Columns.Add("fee_no", typeof(string));
                printdt.Columns.Add("fee_name", typeof(string));
                printdt.Columns.Add("start_time", typeof(string));
                printdt.Columns.Add("end_time", typeof(string));
                printdt.Columns.Add("fee_end", typeof(string));
                printdt.Columns.Add("last_num", typeof(string));
                printdt.Columns.Add("this_num", typeof(string));
                printdt.Columns.Add("fee_num", typeof(string));
                printdt.Columns.Add("fee_bl", typeof(string));
                printdt.Columns.Add("fee_price", typeof(string));
                printdt.Columns.Add("fee_total", typeof(string));
                printdt.Columns.Add("fee_znj", typeof(string));
                printdt.Columns.Add("fee_youhui", typeof(string));
                printdt.Columns.Add("fee_ss", typeof(string));
                printdt.Columns.Add("fee_note", typeof(string));
                DataRow[] drr = this.feedtlist.Select("RM_ID='" + feepay_userno + "'");
                if (drr == null) continue;
                if (drr.Length < 1) continue;
                for (int k = 0; k < drr.Length; k++)
                {
                    DataRow tmprowb = printdt.NewRow();
                    tmprowb["fee_no"] = drr[k]["FEE_NO"].ToString();
                    tmprowb["fee_name"] = drr[k]["FEE_NAME"].ToString();
                    tmprowb["start_time"] = drr[k]["START_TIME"].ToString();
                    tmprowb["end_time"] = drr[k]["END_TIME"].ToString();
                    tmprowb["last_num"] = drr[k]["LAST_NUM"].ToString();
                    tmprowb["this_num"] = drr[k]["THIS_NUM"].ToString();
                    tmprowb["fee_num"] = drr[k]["FEE_NUM"].ToString();
                    tmprowb["fee_bl"] = drr[k]["FEE_BL"].ToString();
                    tmprowb["fee_price"] = drr[k]["FEE_PRICE"].ToString();
                    tmprowb["fee_total"] = drr[k]["FEE_TOTAL"].ToString();
                    tmprowb["fee_znj"] = drr[k]["FEE_ZNJ"].ToString();
                    tmprowb["fee_youhui"] = "0.00";
                    tmprowb["fee_ss"] = drr[k]["FEE_SS"].ToString();
                    tmprowb["fee_note"] = drr[k]["FEE_NOTE"].ToString();
                    tmprowb["fee_end"] = drr[k]["FEE_ZNJSDATE"].ToString();
                    printdt.Rows.Add(tmprowb);
                    printdt.AcceptChanges();
                }
                // The page-size setting is reread for every row, and the padding rule matches
                // single printing.
                int iconfigmaxrows = 5;
                if (File.Exists(Application.StartupPath + "\\" + AppStart.SysConfig))
                {
                    Ini fs = new Ini(Application.StartupPath + "\\" + AppStart.SysConfig);
                    try
                    {
                        iconfigmaxrows = int.Parse(fs.IniReadValue("system", "tzdmaxrows"));
                    }
                    catch
                    {
                        iconfigmaxrows = 5;
                    }
                }
                int itemprows = 0;
                int ideptrows = printdt.Rows.Count % iconfigmaxrows;
                if (ideptrows > 0)
                {
                    itemprows = iconfigmaxrows - ideptrows;
                    if (itemprows > 0)
                    {
                        for (int i = 0; i < itemprows; i++)
                        {
                            DataRow tmprowa = printdt.NewRow();
                            tmprowa["fee_no"] = "";
                            tmprowa["fee_name"] = "";
                            tmprowa["start_time"] = "";
                            tmprowa["end_time"] = "";
                            tmprowa["last_num"] = "";
                            tmprowa["this_num"] = "";
                            tmprowa["fee_num"] = "";
                            tmprowa["fee_bl"] = "";
                            tmprowa["fee_price"] = "";
                            tmprowa["fee_total"] = "";
                            tmprowa["fee_znj"] = "";
                            tmprowa["fee_youhui"] = "";
                            tmprowa["fee_ss"] = "";
                            tmprowa["fee_note"] = "";
                            printdt.Rows.Add(tmprowa);
                        }
                    }
                }
                string maintitle = ds.Tables[0].Rows[0]["tz_title"].ToString();
                string s_header = ds.Tables[0].Rows[0]["tz_content_1"].ToString();
                string s_footer = ds.Tables[0].Rows[0]["tz_content_2"].ToString();
                string s_userid = feepay_userno;
                string s_username = feepay_username;
                s_header = s_header.Replace("$UserId", s_userid);
                s_header = s_header.Replace("{房间编号}", s_userid);
                s_header = s_header.Replace("{户号}", s_userid);
                s_header = s_header.Replace("$UserName", s_username);
                s_header = s_header.Replace("{客户名称}", s_username);
                s_header = s_header.Replace("{户名}", s_username);
                s_header = s_header.Replace("$FeeTotal", iyuehuan.ToString("0.00"));
                s_header = s_header.Replace("{欠费金额}", iyuehuan.ToString("0.00"));
                s_header = s_header.Replace("{应收金额}", iyuehuan.ToString("0.00"));
                s_footer = s_footer.Replace("$UserId", s_userid);
                s_footer = s_footer.Replace("$UserName", s_username);
                s_footer = s_footer.Replace("$FeeTotal", iyuehuan.ToString("0.00"));
                s_footer = s_footer.Replace("{欠费金额}", iyuehuan.ToString("0.00"));
                s_footer = s_footer.Replace("{应收金额}", iyuehuan.ToString("0.00"));
                DaPrintDocument docPrint = new DaPrintDocument();
                docPrint.setXML(Application.StartupPath + "\\Report\\TOPTongzhi.xml");
                PrintSetupClass mPrintSetup = new PrintSetupClass();
                mPrintSetup.xmlFile = Application.StartupPath + "\\Report\\TOPTongzhi.xml";
                mPrintSetup.loadcfg();
                mPrintSetup.IsPaperOrientation = false;
                mPrintSetup.IsPageSize = false;
                if (mPrintSetup.PaperName == "") mPrintSetup.PaperName = "BrasaTro_TOPRep";
                mPrintSetup.Title = parm_SaleRepTitle;
                mPrintSetup.savecfg();
                Hashtable ht = new Hashtable();
                ht.Add("pt_title", mPrintSetup.Title);
                ht.Add("pt_userid", s_userid);
                ht.Add("pt_username", s_username);
                ht.Add("pt_areabuild", ibuildarea.ToString("0.00"));
                ht.Add("pt_serialno", "");
                ht.Add("pt_printdate", DateTime.Now.ToString("yyyy-MM-dd"));
                ht.Add("pt_header", s_header);
                ht.Add("pt_total", iyuehuan.ToString("0.00"));
                ht.Add("pt_amountbig", DecimalToUpper.ToUpper(iyuehuan));
                docPrint.SetParameters(ht);
                docPrint.AddData(printdt);
                docPrint.DocumentName = s_userid + "通知单";
                // Each room's document is printed on its own, so an exception for one room does
                // not stop the rest.
                try
                {
                    docPrint.Print();
                }
                catch
                {
                }
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
            MessageBox.Show("发送完成!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Context-menu entry for batch printing the checked rows.
        /// </summary>
        private void cmi_printbatch_Click(object sender, EventArgs e)
        {
            this.BN_printbatch_Click(null, null);
        }

        /// <summary>
        /// Appends the fee numbers of checked tree children to sResp as a comma-separated list,
        /// adding a comma only when sResp already has text. loaduser passes an empty string, so
        /// checked items 001 and 003 give "001,003". Nothing is appended when the root is unchecked
        /// or has no children. The single-item and multi-item branches give the same text for the
        /// same checks.
        /// </summary>
        private void getfeeitem_new(ref string sResp)
        {
            if (this.treeView2.Nodes.Count < 1) return;
            TreeNode MyTreeNode2;
            MyTreeNode2 = this.treeView2.Nodes[0];
            if (MyTreeNode2.Checked == false) return;
            if (MyTreeNode2.Nodes.Count == 0) return;
            int chkcn = 0;
            int i = 0;
            for (i = 0; i <= MyTreeNode2.Nodes.Count - 1; i++)
            {
                if (MyTreeNode2.Nodes[i].Checked == true)
                {
                    chkcn++;
                }
            }
            if (chkcn == 1)
            {
                for (i = 0; i <= MyTreeNode2.Nodes.Count - 1; i++)
                {
                    if (MyTreeNode2.Nodes[i].Checked == true)
                    {
                        if (sResp == "")
                        {
                            sResp = sResp + getfeeno(MyTreeNode2.Nodes[i].Text);
                        }
                        else
                        {
                            sResp = sResp + "," + getfeeno(MyTreeNode2.Nodes[i].Text);
                        }
                        break;
                    }
                }
            }
            else
            {
                for (i = 0; i <= MyTreeNode2.Nodes.Count - 1; i++)
                {
                    if (MyTreeNode2.Nodes[i].Checked == true)
                    {
                        if (sResp == "")
                        {
                            sResp = sResp + getfeeno(MyTreeNode2.Nodes[i].Text);
                        }
                        else
                        {
                            sResp = sResp + "," + getfeeno(MyTreeNode2.Nodes[i].Text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the schemas of the three working tables, all with string columns. feedtlist and
        /// feedtmx share one column set because Dataapps fills both through ref parameters. Other
        /// methods read RM_ID, FEE_NO, FEE_TOTAL, FEE_ZNJ, FEE_SS, START_TIME, END_TIME and
        /// FEE_ZNJSDATE from them by name.
        /// </summary>
        private void buildtables()
        {
            this.feedtlist = new System.Data.DataTable();
            this.feedtlist.Columns.Add("listid", typeof(string));
            this.feedtlist.Columns.Add("RM_ID", typeof(string));
            this.feedtlist.Columns.Add("FS_ID", typeof(string));
            this.feedtlist.Columns.Add("LR_STATUS", typeof(string));
            this.feedtlist.Columns.Add("REC_CLASS", typeof(string));
            this.feedtlist.Columns.Add("FEE_NO", typeof(string));
            this.feedtlist.Columns.Add("FEE_NAME", typeof(string));
            this.feedtlist.Columns.Add("START_TIME", typeof(string));
            this.feedtlist.Columns.Add("END_TIME", typeof(string));
            this.feedtlist.Columns.Add("LAST_NUM", typeof(string));
            this.feedtlist.Columns.Add("THIS_NUM", typeof(string));
            this.feedtlist.Columns.Add("FEE_NUM", typeof(string));
            this.feedtlist.Columns.Add("FEE_BL", typeof(string));
            this.feedtlist.Columns.Add("FEE_PRICE", typeof(string));
            this.feedtlist.Columns.Add("FEE_TOTAL", typeof(string));
            this.feedtlist.Columns.Add("FEE_ZNJ", typeof(string));
            this.feedtlist.Columns.Add("FEE_YOUHUI", typeof(string));
            this.feedtlist.Columns.Add("FEE_YOUHUI_DJSTATUS", typeof(string));
            this.feedtlist.Columns.Add("FEE_PARTSTATUS", typeof(string));
            this.feedtlist.Columns.Add("FEE_PARTAMOUNT", typeof(string));
            this.feedtlist.Columns.Add("FEE_SS", typeof(string));
            this.feedtlist.Columns.Add("FEE_NOTE", typeof(string));
            this.feedtlist.Columns.Add("FEE_ZNJSDATE", typeof(string));
            this.feedtmx = new System.Data.DataTable();
            this.feedtmx.Columns.Add("listid", typeof(string));
            this.feedtmx.Columns.Add("RM_ID", typeof(string));
            this.feedtmx.Columns.Add("FS_ID", typeof(string));
            this.feedtmx.Columns.Add("LR_STATUS", typeof(string));
            this.feedtmx.Columns.Add("REC_CLASS", typeof(string));
            this.feedtmx.Columns.Add("FEE_NO", typeof(string));
            this.feedtmx.Columns.Add("FEE_NAME", typeof(string));
            this.feedtmx.Columns.Add("START_TIME", typeof(string));
            this.feedtmx.Columns.Add("END_TIME", typeof(string));
            this.feedtmx.Columns.Add("LAST_NUM", typeof(string));
            this.feedtmx.Columns.Add("THIS_NUM", typeof(string));
            this.feedtmx.Columns.Add("FEE_NUM", typeof(string));
            this.feedtmx.Columns.Add("FEE_BL", typeof(string));
            this.feedtmx.Columns.Add("FEE_PRICE", typeof(string));
            this.feedtmx.Columns.Add("FEE_TOTAL", typeof(string));
            this.feedtmx.Columns.Add("FEE_ZNJ", typeof(string));
            this.feedtmx.Columns.Add("FEE_YOUHUI", typeof(string));
            this.feedtmx.Columns.Add("FEE_YOUHUI_DJSTATUS", typeof(string));
            this.feedtmx.Columns.Add("FEE_PARTSTATUS", typeof(string));
            this.feedtmx.Columns.Add("FEE_PARTAMOUNT", typeof(string));
            this.feedtmx.Columns.Add("FEE_SS", typeof(string));
            this.feedtmx.Columns.Add("FEE_NOTE", typeof(string));
            this.feedtmx.Columns.Add("FEE_ZNJSDATE", typeof(string));
            
            this.userdtlist = new System.Data.DataTable();
            this.userdtlist.Columns.Add("USER_ID", typeof(string));
            this.userdtlist.Columns.Add("USER_NAME", typeof(string));
            this.userdtlist.Columns.Add("USER_TEL", typeof(string));
            this.userdtlist.Columns.Add("USER_MOBILE", typeof(string));
            this.userdtlist.Columns.Add("USER_LISTID", typeof(string));
            this.userdtlist.Columns.Add("USER_ADDRESS", typeof(string));
            this.userdtlist.Columns.Add("USER_BANKID", typeof(string));
        }
        /// <summary>
        /// Runs a search. It builds a WHERE clause from the filters and reads matching rooms within
        /// the accessible communities, then computes charges per room for the checked fee items and
        /// billing window. It keeps the rooms that got charges, totals them per customer and per
        /// fee item, and puts in a new grid model. It returns early when no room matches, no item
        /// is checked, wg_feeitem is empty or no room gets a charge.
        /// </summary>
        private void loaduser()
        {
            // Cleared first so rows from the previous search never mix into this one; the print
            // and detail paths rely on these tables matching the grid.
            this.feedtlist.Rows.Clear();
            this.feedtmx.Rows.Clear();
            this.userdtlist.Rows.Clear();
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            string sWhere = "";
            // The room id must match exactly, while the name is a substring match through LIKE
            // '%…%'. Each term starts with " and " so it chains after the community condition.
            if (this.user_id.Text != "") sWhere = sWhere + " and wg_userinit.user_id = '" + sqlstr(this.user_id.Text) + "' ";
            if (this.user_name.Text != "") sWhere = sWhere + " and wg_userinit.user_name like '%" + sqlstr(this.user_name.Text) + "%' ";
            if (this.house_usage_select.Text != "")
            {
                sWhere = sWhere + " and wg_userinit.house_usage='" + sqlstr(this.house_usage_select.Text) + "' ";
            }
            if (this.user_status_select.Text != "")
            {
                sWhere = sWhere + " and wg_userinit.user_status='" + sqlstr(this.user_status_select.Text) + "' ";
            }
            if (this.wglx_id_select.Text != "")
            {
                sWhere = sWhere + " and wg_userinit.wglx_id='" + sqlstr(this.wglx_id_select.Text) + "' ";
            }
            // "无" selects RM_SRVID '0', while both "客户" and the blank item select '1' and '2'.
            // Rooms with RM_SRVID '0' therefore appear only when "无" is chosen.
            if (this.RM_SRVID_select.Text != "")
            {
                if (this.RM_SRVID_select.Text == "无")
                {
                    sWhere += " and wg_userinit.RM_SRVID='0' ";
                }
                else if (this.RM_SRVID_select.Text == "客户")
                {
                    sWhere += " and wg_userinit.RM_SRVID in('1', '2') ";
                }
            }
            else
            {
                sWhere += " and wg_userinit.RM_SRVID in('1', '2') ";
            }
            // The building filter applies only together with a community, because looking up its
            // id needs the city id.
            if (this.city_id.Text != "")
            {
                string tmpcity_id;
                tmpcity_id = getcity_id(this.city_id.Text);
                sWhere = sWhere + " and wg_userinit.city_id='" + sqlstr(tmpcity_id) + "' ";
                if (this.user_building.Text != "")
                {
                    string tmpbuild_id;
                    tmpbuild_id = getcitybuild_id(tmpcity_id, this.user_building.Text);
                    sWhere = sWhere + " and wg_userinit.build_id='" + sqlstr(tmpbuild_id) + "' ";
                }
            }
            DataSet mDataSet = new DataSet();
            string sSQL = "select ";
            sSQL += "wg_userinit.user_id as user_id, ";
            sSQL += "wg_userinit.user_name as user_name, ";
            sSQL += "wg_userinit.user_listid as user_listid, ";
            sSQL += "wg_userinit.user_address as user_address, ";
            sSQL += "wg_userinit.user_bankid as user_bankid, ";
            sSQL += "wg_userinit.user_tel as user_tel, ";
            sSQL += "wg_userinit.build_area as build_area, ";
            sSQL += "wg_userinit.in_area as in_area, ";
            sSQL += "wg_userinit.people_num as people_num, ";
            sSQL += "wg_userinit.floor_id as floor_id, ";
            sSQL += "wg_userinit.user_mobile as user_mobile ";
            // The accessible-community list is always applied. Rooms come back ordered by
            // user_listid, which becomes the initial grid order.
            sSQL = sSQL + "from wg_userinit where wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            int rows = AppStart.DataResp.Readdata(sSQL + sWhere + " order by wg_userinit.user_listid", ref mDataSet);
            if (rows < 1)
            {
                return;
            }
            //按照选择的成本进行取数
            string tmpfee_no = "";
            // Turns "001,003" into "'001','003'" for the IN lists below. With no fee number the
            // search ends here.
            getfeeitem_new(ref tmpfee_no);
            string tmpfee_no_lst = "";
            if (tmpfee_no != "")
            {
                string[] cols = tmpfee_no.Split(',');
                for (int k = 0; k < cols.Length; k++)
                {
                    if (tmpfee_no_lst == "")
                    {
                        tmpfee_no_lst = tmpfee_no_lst + "'" + sqlstr(cols[k]) + "'";
                    }
                    else
                    {
                        tmpfee_no_lst = tmpfee_no_lst + ",'" + sqlstr(cols[k]) + "'";
                    }
                }
            }
            else
            {
                return;
            }

            DataSet dsfeeitem = new DataSet();
            // Reads all fee items in fee_no order. The per-customer totals and summary text list
            // items in this order; items left unchecked in the tree have no rows and are passed
            // over.
            if (AppStart.DataResp.Readdata("select * from wg_feeitem order by fee_no", ref dsfeeitem) < 1) return;

            // sysFeeshsfee is preset to "0" before the key is read. That value and a default of
            // two rounding places go into one config object shared by every room's calculation.
            string tmpfeeshsfee = "0";
            Dataapps.sys_key_read("sysFeeshsfee", ref tmpfeeshsfee);
            int tmpFEE_DOTSIZE = 2;
            autocreatefeerecconfig autocreatefeerecconfig1 = new autocreatefeerecconfig();
            autocreatefeerecconfig1.sysFeeshsfee = tmpfeeshsfee;
            autocreatefeerecconfig1.CORP_FEEDOTSIZE = tmpFEE_DOTSIZE;
            // Only the manual data source changes isauto, setting it to "0"; the automatic source
            // leaves the config's own value.
            if (this.datasrc.SelectedIndex == 0)
                autocreatefeerecconfig1.isauto = "0";

            string time_start = "";
            string time_end = "";

            // The end date is the checked picker's date or, when unchecked, the last day of the
            // current month. The start date stays empty unless its picker is checked.
            if (this.t_feetime_end.Checked)
                time_end = this.t_feetime_end.Value.ToString("yyyy-MM-dd");
            
            if (time_end == "")
                time_end = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
            
            time_start = "";
            if (this.t_feetime_start.Checked)
                time_start = this.t_feetime_start.Value.ToString("yyyy-MM-dd");
                
            // For each room, periodic items from wg_feermmx are calculated first, then temporary
            // and one-time items; each calculation appends to feedtlist and feedtmx. DoEvents
            // keeps the UI responsive during the loop.
            for (int i = 0; i < rows; i++)
            {
                Application.DoEvents();
                roomitem aroomitem = new roomitem();
                aroomitem.RM_ID = mDataSet.Tables[0].Rows[i]["user_id"].ToString();
                aroomitem.AREA_BULID = Basicfs.getdecimal(mDataSet.Tables[0].Rows[i]["build_area"].ToString());
                aroomitem.AREA_TAONEI = Basicfs.getdecimal(mDataSet.Tables[0].Rows[i]["in_area"].ToString());
                aroomitem.FLOOR_ID = mDataSet.Tables[0].Rows[i]["floor_id"].ToString();
                aroomitem.PEOPLE_NUM = Basicfs.getdecimal(mDataSet.Tables[0].Rows[i]["people_num"].ToString());

                //临时计费
                int virows = this.feedtmx.Rows.Count;
                // The feedtmx count saved just before this query lets the loop tell afterwards
                // whether this room produced any rows.
                DataSet dsfeermmx = new DataSet();
                string tmpsql = "";
                // Only active (fstatus '1') per-room settings whose FEE_NO is among the checked
                // items are calculated.
                tmpsql = "select * from wg_feermmx where user_id='" + sqlstr(aroomitem.RM_ID) + "' and fstatus='1' and FEE_NO in(" + tmpfee_no_lst + ")";
                int rr = AppStart.DataResp.Readdata(tmpsql, ref dsfeermmx);
                if (rr > 0)
                {
                    for (int j = 0; j < rr; j++)
                    {
                        rmfeeitem arm;
                        arm = new rmfeeitem();
                        arm.FEE_NO = dsfeermmx.Tables[0].Rows[j]["FEE_NO"].ToString();
                        arm.FEE_NAME = dsfeermmx.Tables[0].Rows[j]["FEE_NAME"].ToString();
                        arm.FEE_TYPE = dsfeermmx.Tables[0].Rows[j]["FEE_TYPE"].ToString();
                        arm.FEE_STYLE = dsfeermmx.Tables[0].Rows[j]["FEE_STYLE"].ToString();
                        arm.FEE_SFFS = dsfeermmx.Tables[0].Rows[j]["FEE_SFFS"].ToString();
                        arm.FEE_PRICE = Basicfs.getdecimal(dsfeermmx.Tables[0].Rows[j]["FEE_PRICE"].ToString());
                        arm.FEE_STATUS = dsfeermmx.Tables[0].Rows[j]["fstatus"].ToString();
                        arm.FEE_CALGS = dsfeermmx.Tables[0].Rows[j]["FEE_CALGS"].ToString();
                        arm.FEE_ZQ = dsfeermmx.Tables[0].Rows[j]["FEE_ZQ"].ToString();
                        arm.FEE_ZQDW = dsfeermmx.Tables[0].Rows[j]["FEE_ZQDW"].ToString();
                        arm.FEE_KSDATE = dsfeermmx.Tables[0].Rows[j]["FEE_KSDATE"].ToString();
                        arm.FEE_JSDATE = dsfeermmx.Tables[0].Rows[j]["FEE_JSDATE"].ToString();
                        arm.FEE_LASTSFDATE = dsfeermmx.Tables[0].Rows[j]["FEE_LASTSFDATE"].ToString();
                        arm.FEE_SFZQ = dsfeermmx.Tables[0].Rows[j]["FEE_SFZQ"].ToString();
                        arm.FEE_LASTSFFPHID = dsfeermmx.Tables[0].Rows[j]["FEE_LASTSFFPHID"].ToString();
                        arm.FEE_NOTE = dsfeermmx.Tables[0].Rows[j]["feermmx_note"].ToString();
                        arm.FEE_ZNJBL = Basicfs.getdecimal(dsfeermmx.Tables[0].Rows[j]["FEE_ZNJBL"].ToString());
                        arm.FEE_AREA = Basicfs.getdecimal(dsfeermmx.Tables[0].Rows[j]["FEE_AREA"].ToString());
                        arm.FEE_DOTSIZE = dsfeermmx.Tables[0].Rows[j]["FEE_DOTSIZE"].ToString();
                        // The rounding unit text maps to decimal places: 元 gives 0, 角 gives 1, and
                        // 分 or any other text gives 2. The shared config is updated before each
                        // call, so every item is calculated with its own rounding.
                        if (arm.FEE_DOTSIZE == "元")
                        {
                            tmpFEE_DOTSIZE = 0;
                        }
                        else if (arm.FEE_DOTSIZE == "角")
                        {
                            tmpFEE_DOTSIZE = 1;
                        }
                        else if (arm.FEE_DOTSIZE == "分")
                        {
                            tmpFEE_DOTSIZE = 2;
                        }
                        else
                        {
                            tmpFEE_DOTSIZE = 2;
                        }
                        autocreatefeerecconfig1.CORP_FEEDOTSIZE = tmpFEE_DOTSIZE;
                        
                        // Appends this item's charge rows for the room and billing window to both
                        // tables through the ref parameters.
                        Dataapps.GET_FEEMX_ZQX_YS(autocreatefeerecconfig1, aroomitem, arm, time_start, time_end, ref feedtlist, ref feedtmx);
                    }
                }
                // Selects the temporary or one-time items of type 普通费用 or 押金 among the checked
                // ones. The query does not depend on the room but runs once for every room.
                tmpsql = "select distinct FEE_NO from wg_feeitem where FEE_SFFS in('临时性', '一次性') and FEE_TYPE in('普通费用', '押金') and FEE_NO in(" + tmpfee_no_lst + ")";
                DataSet feenoset = new DataSet();
                if (AppStart.DataResp.Readdata(tmpsql, ref feenoset) > 0)
                {
                    for (int j = 0; j < feenoset.Tables[0].Rows.Count; j++)
                    {
                        Dataapps.GET_FEEMX_LSX_YS(autocreatefeerecconfig1, aroomitem, feenoset.Tables[0].Rows[j][0].ToString(), time_start, time_end, ref feedtlist, ref feedtmx);
                    }
                }
                //！ 临时计费！
                if (virows == this.feedtmx.Rows.Count)
                    continue;
                // A room whose calculations left feedtmx unchanged was skipped by the continue
                // above, so only rooms with charges reach userdtlist.
                DataRow tmprows = this.userdtlist.NewRow();
                tmprows["USER_ID"] = mDataSet.Tables[0].Rows[i]["user_id"].ToString();
                tmprows["USER_NAME"] = mDataSet.Tables[0].Rows[i]["user_name"].ToString();
                tmprows["USER_TEL"] = mDataSet.Tables[0].Rows[i]["user_tel"].ToString();
                tmprows["USER_MOBILE"] = mDataSet.Tables[0].Rows[i]["user_mobile"].ToString();
                tmprows["USER_ADDRESS"] = mDataSet.Tables[0].Rows[i]["user_address"].ToString();
                tmprows["USER_LISTID"] = mDataSet.Tables[0].Rows[i]["user_listid"].ToString();
                tmprows["USER_BANKID"] = mDataSet.Tables[0].Rows[i]["user_bankid"].ToString();
                this.userdtlist.Rows.Add(tmprows);
                this.userdtlist.AcceptChanges();
            }

            //用户计算
            if (this.userdtlist.Rows.Count < 1)
            {
                // No room produced a charge, so the grid keeps what BN_Find_Click left in it.
                return;
            }
            // bobj holds one summary row per customer, plus one fee_nomx_<fee_no> column per fee
            // item.
            DataTable bobj = new DataTable("userTable");
            bobj.Columns.Add("user_listid", typeof(string));
            bobj.Columns.Add("user_id", typeof(string));
            bobj.Columns.Add("user_name", typeof(string));
            bobj.Columns.Add("user_address", typeof(string));
            bobj.Columns.Add("user_bankid", typeof(string));
            bobj.Columns.Add("user_mobile", typeof(string));
            bobj.Columns.Add("fee_start", typeof(string));
            bobj.Columns.Add("fee_end", typeof(string));
            bobj.Columns.Add("fee_total", typeof(string));
            bobj.Columns.Add("fee_znj", typeof(string));
            bobj.Columns.Add("fee_yshz", typeof(string));
            bobj.Columns.Add("fee_mx", typeof(string));
            bobj.Columns.Add("fee_mx_date", typeof(string));
            bobj.Columns.Add("fee_ysye", typeof(string));
            bobj.Columns.Add("fee_ysye_dkleft", typeof(string));
            if (this.dtcoltable_list.Rows.Count > 0)
            {
                for (int i = 0; i < this.dtcoltable_list.Rows.Count; i++)
                {
                    bobj.Columns.Add("fee_nomx_" + this.dtcoltable_list.Rows[i]["colkey"].ToString(), typeof(string));
                    // colvalue restarts at "0.00" for each search and grows below by each
                    // customer's total for that item.
                    this.dtcoltable_list.Rows[i]["colvalue"] = "0.00";
                }
            }
            for (int i = 0; i < this.userdtlist.Rows.Count; i++)
            {
                Application.DoEvents();
                string tmpRM_ID = this.userdtlist.Rows[i]["user_id"].ToString();
                //一行数据显示
                string tmpstr_out = "";
                string tmpstr_out_sfmx = "";
                // Each sum starts at zero with scale 2, so it prints with two decimals even when
                // nothing is added. Decimal addition keeps the larger scale: 12.5 plus 3.25 gives
                // 15.75, and 0.00 plus 10 gives 10.00.
                decimal yssum = new decimal(0, 0, 0, false, 2);
                decimal znjsum = new decimal(0, 0, 0, false, 2);
                decimal hzsum = new decimal(0, 0, 0, false, 2);
                for (int j = 0; j < dsfeeitem.Tables[0].Rows.Count; j++)
                {
                    string fee_no = dsfeeitem.Tables[0].Rows[j]["fee_no"].ToString();
                    string fee_style = dsfeeitem.Tables[0].Rows[j]["fee_style"].ToString();
                    string fee_name = dsfeeitem.Tables[0].Rows[j]["fee_name"].ToString();

                    // Selects the rows for one fee item and one room. FEE_TOTAL feeds the
                    // receivable sum, FEE_ZNJ the late fee and FEE_SS the total column.
                    // decimal.Parse throws on an empty or non-numeric string in any of them.
                    DataRow[] drr = this.feedtlist.Select("FEE_NO='" + fee_no + "' and RM_ID='" + tmpRM_ID + "'");
                    if (drr == null) continue;
                    if (drr.Length < 1) continue;
                    decimal hy0 = new decimal(0, 0, 0, false, 2);
                    decimal hz = new decimal(0, 0, 0, false, 2);
                    decimal zn = new decimal(0, 0, 0, false, 2);
                    for (int k = 0; k < drr.Length; k++)
                    {
                        hy0 += decimal.Parse(drr[k]["FEE_TOTAL"].ToString());
                        zn += decimal.Parse(drr[k]["FEE_ZNJ"].ToString());
                        hz += decimal.Parse(drr[k]["FEE_SS"].ToString());
                    }
                    // Builds the dated summary as "name:起start止end￥amount", with entries joined by
                    // ";". The start comes from the first matching row and the end from the last,
                    // in feedtlist order; both fee_style branches produce the same text. Two items
                    // give, for example, "A:起S1止E1￥120.00;B:起S2止E2￥35.50".
                    if (tmpstr_out_sfmx == "")
                    {
                        if (fee_style == "01")
                        {
                            tmpstr_out_sfmx = tmpstr_out_sfmx + string.Format("{0}:起{1}止{2}￥{3}", fee_name, drr[0]["START_TIME"].ToString(), drr[drr.Length - 1]["END_TIME"].ToString(), hy0);
                        }
                        else
                        {
                            tmpstr_out_sfmx = tmpstr_out_sfmx + string.Format("{0}:起{1}止{2}￥{3}", fee_name, drr[0]["START_TIME"].ToString(), drr[drr.Length - 1]["END_TIME"].ToString(), hy0);
                        }
                    }
                    else
                    {
                        if (fee_style == "01")
                        {
                            tmpstr_out_sfmx = tmpstr_out_sfmx + string.Format(";{0}:起{1}止{2}￥{3}", fee_name, drr[0]["START_TIME"].ToString(), drr[drr.Length - 1]["END_TIME"].ToString(), hy0);
                        }
                        else
                        {
                            tmpstr_out_sfmx = tmpstr_out_sfmx + string.Format(";{0}:起{1}止{2}￥{3}", fee_name, drr[0]["START_TIME"].ToString(), drr[drr.Length - 1]["END_TIME"].ToString(), hy0);
                        }
                    }

                    // Builds the short summary without dates, for example "A￥120.00;B￥35.50".
                    if (tmpstr_out == "")
                    {
                        tmpstr_out = tmpstr_out + string.Format("{0}￥{1}", fee_name, hy0);
                    }
                    else
                    {
                        tmpstr_out = tmpstr_out + string.Format(";{0}￥{1}", fee_name, hy0);
                    }
                    yssum += hy0;
                    znjsum += zn;
                    hzsum += hz;
                }
                decimal ysye;
                // The prepaid balance comes from Dataapps.getprefee, and the balance after
                // deduction is that balance minus the FEE_SS total. 200.00 against 150.00 leaves
                // 50.00; 100.00 against 150.00 gives -50.00.
                ysye = Dataapps.getprefee(this.userdtlist.Rows[i]["user_id"].ToString());
                decimal ysye_dkleft;
                ysye_dkleft = ysye - hzsum;
                string tmpjfrq_start = "";
                string tmpjfrq_end = "";
                // Finds the earliest START_TIME and the latest END_TIME over all of the room's
                // rows, comparing them as dates through Basicfs.getdatetime. Empty values are
                // skipped; if every value is empty, the cell stays empty.
                DataRow[] uudr = this.feedtlist.Select("RM_ID='" + tmpRM_ID + "'");
                if (uudr != null)
                {
                    if (uudr.Length>0)
                    {
                        for (int uu = 0; uu < uudr.Length; uu++)
                        {
                            if (uudr[uu]["START_TIME"].ToString() != "")
                            {
                                if (tmpjfrq_start == "")
                                {
                                    tmpjfrq_start = uudr[uu]["START_TIME"].ToString();
                                }
                                else
                                {
                                    if (Basicfs.getdatetime(tmpjfrq_start) > Basicfs.getdatetime(uudr[uu]["START_TIME"].ToString()))
                                    {
                                        tmpjfrq_start = uudr[uu]["START_TIME"].ToString();
                                    }
                                }
                            }
                            if (uudr[uu]["END_TIME"].ToString() != "")
                            {
                                if (tmpjfrq_end == "")
                                {
                                    tmpjfrq_end = uudr[uu]["END_TIME"].ToString();
                                }
                                else
                                {
                                    if (Basicfs.getdatetime(tmpjfrq_end) < Basicfs.getdatetime(uudr[uu]["END_TIME"].ToString()))
                                    {
                                        tmpjfrq_end = uudr[uu]["END_TIME"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                DataRow tmprow = bobj.NewRow();
                tmprow["user_listid"] = this.userdtlist.Rows[i]["USER_LISTID"].ToString();
                tmprow["user_id"] = this.userdtlist.Rows[i]["USER_ID"].ToString();
                tmprow["user_name"] = this.userdtlist.Rows[i]["USER_NAME"].ToString();
                tmprow["user_address"] = this.userdtlist.Rows[i]["USER_ADDRESS"].ToString();
                tmprow["user_mobile"] = this.userdtlist.Rows[i]["USER_MOBILE"].ToString();
                tmprow["user_bankid"] = this.userdtlist.Rows[i]["USER_BANKID"].ToString();
                tmprow["fee_start"] = tmpjfrq_start;
                tmprow["fee_end"] = tmpjfrq_end;
                tmprow["fee_total"] = yssum.ToString("0.00");
                tmprow["fee_znj"] = znjsum.ToString("0.00");
                tmprow["fee_yshz"] = hzsum.ToString("0.00");
                tmprow["fee_mx"] = tmpstr_out;
                tmprow["fee_mx_date"] = tmpstr_out_sfmx;
                tmprow["fee_ysye"] = ysye.ToString("0.00");
                tmprow["fee_ysye_dkleft"] = ysye_dkleft.ToString("0.00");
                if (this.dtcoltable_list.Rows.Count > 0)
                {
                    for (int j = 0; j < this.dtcoltable_list.Rows.Count; j++)
                    {
                        decimal tmpje = new decimal(0, 0, 0, false, 2);
                        // The lower-case names fee_no and fee_total still find FEE_NO and
                        // FEE_TOTAL, because DataTable column lookup ignores case when no two
                        // columns differ only by case. Each item's sum goes into the customer's
                        // fee_nomx column and into the item's running colvalue.
                        DataRow[] bbb = this.feedtlist.Select("fee_no='" + this.dtcoltable_list.Rows[j]["colkey"].ToString() + "' and RM_ID='" + tmpRM_ID + "'");
                        if (bbb != null)
                        {
                            if (bbb.Length > 0)
                            {
                                for (int jj = 0; jj < bbb.Length; jj++)
                                {
                                    tmpje += Basicfs.getdecimal(bbb[jj]["fee_total"].ToString());
                                }
                            }
                        }
                        this.dtcoltable_list.Rows[j]["colvalue"] = (Basicfs.getdecimal(this.dtcoltable_list.Rows[j]["colvalue"].ToString()) + tmpje).ToString("0.00");
                        tmprow["fee_nomx_" + this.dtcoltable_list.Rows[j]["colkey"].ToString()] = tmpje.ToString("0.00");
                    }
                }
                bobj.Rows.Add(tmprow);
            }
            // Cells must be added in InitDataGridView's column order: serial, check box, id, name,
            // address, mobile, bank account, start, end, then two empty cells for late-fee start
            // and overdue days. After those come receivable, late fee, total, the two summaries,
            // prepaid balance, balance after deduction and the per-item amounts. Amount cells hold
            // decimals, so later code reads them from Data.
            XPTable.Models.Row[] rrr = new XPTable.Models.Row[bobj.Rows.Count];
            for (int i = 0; i < bobj.Rows.Count; i++)
            {
                Application.DoEvents();
                rrr[i] = new XPTable.Models.Row();
                rrr[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));

                rrr[i].Cells.Add(new XPTable.Models.Cell("0"));
                rrr[i].Cells.Add(new XPTable.Models.Cell(bobj.Rows[i]["user_id"].ToString()));
                rrr[i].Cells.Add(new XPTable.Models.Cell(bobj.Rows[i]["user_name"].ToString()));
                rrr[i].Cells.Add(new XPTable.Models.Cell(bobj.Rows[i]["user_address"].ToString()));
                rrr[i].Cells.Add(new XPTable.Models.Cell(bobj.Rows[i]["user_mobile"].ToString()));
                rrr[i].Cells.Add(new XPTable.Models.Cell(bobj.Rows[i]["user_bankid"].ToString()));
                rrr[i].Cells.Add(new XPTable.Models.Cell(bobj.Rows[i]["fee_start"].ToString()));
                rrr[i].Cells.Add(new XPTable.Models.Cell(bobj.Rows[i]["fee_end"].ToString()));
                rrr[i].Cells.Add(new XPTable.Models.Cell(""));
                rrr[i].Cells.Add(new XPTable.Models.Cell(""));
                rrr[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(bobj.Rows[i]["fee_total"].ToString())));
                rrr[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(bobj.Rows[i]["fee_znj"].ToString())));
                rrr[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(bobj.Rows[i]["fee_yshz"].ToString())));
                rrr[i].Cells.Add(new XPTable.Models.Cell(bobj.Rows[i]["fee_mx"].ToString()));
                rrr[i].Cells.Add(new XPTable.Models.Cell(bobj.Rows[i]["fee_mx_date"].ToString()));
                rrr[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(bobj.Rows[i]["fee_ysye"].ToString())));
                rrr[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(bobj.Rows[i]["fee_ysye_dkleft"].ToString())));
                if (this.dtcoltable_list.Rows.Count > 0)
                {
                    for (int j = 0; j < this.dtcoltable_list.Rows.Count; j++)
                    {
                        rrr[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(bobj.Rows[i]["fee_nomx_" + this.dtcoltable_list.Rows[j]["colkey"].ToString()].ToString())));
                    }
                }
            }
            // The whole row array goes into a new TableModel inside one BeginUpdate/EndUpdate
            // pair, using the same row height as InitDataGridView.
            table1.BeginUpdate();
            table1.TableModel = new XPTable.Models.TableModel(rrr);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
        }

        private void datasrc_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Context-menu entry for the fee detail window of the first selected row.
        /// </summary>
        private void cmi_showmx_Click(object sender, EventArgs e)
        {
            this.BN_showmx_Click(null, null);
        }

        /// <summary>
        /// Single-row actions (send, print, preview, detail) follow the selection: they are on when
        /// at least one row is selected and off otherwise. Group actions are left to checkTosum.
        /// </summary>
        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] intArray = table1.SelectedIndicies;
            if (intArray == null)
            {
                this.BN_sendsms.Enabled = false;
                this.cmi_sendmsg.Enabled = false;
                this.BN_printdoc.Enabled = false;
                this.cmi_printdoc.Enabled = false;
                this.cmi_printviewdoc.Enabled = false;
                this.BN_print.Enabled = false;
                this.BN_printview.Enabled = false;
                this.cmi_showmx.Enabled = false;
                this.BN_showmx.Enabled = false;
            }
            else if (intArray.Length < 1)
            {
                this.BN_sendsms.Enabled = false;
                this.cmi_sendmsg.Enabled = false;
                this.BN_printdoc.Enabled = false;
                this.cmi_printdoc.Enabled = false;
                this.cmi_printviewdoc.Enabled = false;
                this.BN_print.Enabled = false;
                this.BN_printview.Enabled = false;
                this.cmi_showmx.Enabled = false;
                this.BN_showmx.Enabled = false;
            }
            else
            {
                this.BN_sendsms.Enabled = true;
                this.cmi_sendmsg.Enabled = true;
                this.BN_printdoc.Enabled = true;
                this.BN_print.Enabled = true;
                this.BN_printview.Enabled = true;
                this.cmi_printdoc.Enabled = true;
                this.cmi_printviewdoc.Enabled = true;
                this.cmi_showmx.Enabled = true;
                this.BN_showmx.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the fee detail window for the first selected row with that room's feedtlist and
        /// feedtmx rows. DataTable.Select returns an empty array rather than null when nothing
        /// matches, so the window can open with no rows. sysShowDialogBox stays raised while the
        /// window is modal.
        /// </summary>
        private void BN_showmx_Click(object sender, EventArgs e)
        {
            int[] intArray = table1.SelectedIndicies;
            if (intArray == null) return;
            if (intArray.Length < 1) return;
            string user_id = table1.TableModel.Rows[intArray[0]].Cells[2].Text;
            string user_name = table1.TableModel.Rows[intArray[0]].Cells[3].Text;
            DataRow[] drr = this.feedtlist.Select("RM_ID='" + user_id + "'");
            DataRow[] drrmx = this.feedtmx.Select("RM_ID='" + user_id + "'");
            if (drr == null || drrmx == null) return;
            this.Cursor = Cursors.WaitCursor;
            AppStart.sysShowDialogBox = true;
            frmcuifeifeemx tfrmcuifeifeemx = new frmcuifeifeemx();
            tfrmcuifeifeemx.Text = "费用明细-" + user_id + "-" + user_name;
            tfrmcuifeifeemx.loaddata(drr, drrmx);
            tfrmcuifeifeemx.ShowDialog();
            AppStart.sysShowDialogBox = false;
            this.Cursor = Cursors.Arrow;
        }
	}
}
