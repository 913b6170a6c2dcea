/*
 * Builds a query screen for the fees owed by rooms. The constructor loads the filter lists and a
 * checkable fee-item tree with a matching column list, then lays out a per-room summary grid and a
 * detail grid. Find, or Enter in the room-number or customer-name box, runs loaduser. It selects
 * rooms from wg_userinit, lets Dataapps helpers add paid and computed unpaid fee records for each
 * room into feedtlist and feedtmx, and turns them into summary rows. The detail grid comes from
 * feedtmx, and each grid then gets a red total row that sorting removes and re-adds.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;

namespace BrasaTro
{
	/// <summary>
	/// Query results live in this form's own fields, but the constructor and loaduser overwrite the
	/// shared AppStart.access_valid_cities, which the community list and the room query insert into
	/// SQL IN clauses.
	/// </summary>
	public class frmyscx : DevComponents.DotNetBar.Office2007Form
	{
		private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Find;
		private DevComponents.DotNetBar.ButtonItem BN_Export;
		private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem BN_Close;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        /// <summary>
        /// Data-source choice: index 0 is manual entry and index 1 is automatic generation.
        /// Listhouse_usage picks the index from AppStart.sysFeedatasrc and disables the box, and
        /// loaduser sets the calculation config's isauto to "0" only for index 0.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx datasrc;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx RM_SRVID_select;
        private DevComponents.DotNetBar.LabelX labelX27;
        private DevComponents.DotNetBar.Controls.ComboBoxEx wglx_id_select;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.TreeView treeView2;
        /// <summary>
        /// Both fee-period pickers show a check box, and loaduser uses a picker's date only while
        /// it is checked. The Load handler unchecks both, so a fresh query runs with no start date
        /// and uses the last day of the current month as the end date.
        /// </summary>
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
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.Controls.ComboBoxEx user_status;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.Controls.TextBoxX user_name;
        private DevComponents.DotNetBar.LabelX labelX2;
        private System.Windows.Forms.Panel panel2;
        private CollapsibleSplitter collapsibleSplitter1;
        private CustomTabControl customTabControl1;
        private TabPage tabPage1;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Summary grid: one row per room, fixed columns 0-8 followed by one amount column per fee
        /// item in dtcoltable_list order, with a red total row kept as the last row.
        /// </summary>
        private XPTable.Models.Table table1;
        /// <summary>
        /// Payment cutoff picker: when checked, its date goes to Dataapps.GET_FEEMX_YISHOU as the
        /// last date argument, otherwise an empty string is passed.
        /// </summary>
        private DateTimePicker t_paytime_end;
        private LabelX labelX8;
        private ButtonItem BN_export_list;
        private ButtonItem BN_export_mx;
        private TabPage tabPage2;
        /// <summary>
        /// Detail grid: one row per feedtmx record in 17 columns. showfeemx, rebuildsumrows_mx and
        /// getprinttable_mx all index these cells by position, so the column order must stay in
        /// step across them.
        /// </summary>
        private XPTable.Models.Table table2;

        /// <summary>
        /// One row per fee item, in tree order: colkey holds fee_no and colname holds fee_name. Its
        /// row count sets how many extra columns the summary grid, its total row and its export
        /// have, and loaduser accumulates each item's total across rooms in colvalue.
        /// </summary>
        private DataTable dtcoltable_list=null;
        /// <summary>
        /// Receives fee records by ref from the Dataapps helpers. loaduser filters it by RM_ID and
        /// fee_no to build the per-room sums, so the helpers must fill RM_ID, FEE_NO, REC_CLASS and
        /// the amount columns.
        /// </summary>
        private DataTable feedtlist = null;
        /// <summary>
        /// Gets the same records as feedtlist, also by ref. Its only roles here are to feed the
        /// detail grid and to show, through its row count, whether a room produced any record.
        /// </summary>
        private DataTable feedtmx = null;
        /// <summary>
        /// Rooms that gained at least one detail record during the last query, in
        /// wg_userinit.user_listid order. BN_Find_Click builds totals and details only when it is
        /// not empty.
        /// </summary>
        private DataTable userdtlist = null;

        /// <summary>
        /// Total rows built after each query. The sort handlers re-add these same objects after
        /// removing the last grid row, so they must be rebuilt whenever the grid data changes.
        /// </summary>
        private XPTable.Models.Row RwAdd_userhz = null;
        private XPTable.Models.Row RwAdd_mxhz = null;

		private System.ComponentModel.IContainer components = null;

        public frmyscx()
		{
			InitializeComponent();

            // The accessible city list must be loaded before BulidbuildingTrees, which puts it
            // into its SQL IN clause.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();


            // Column schema for the fee-item list. BulidFeeItemTrees supplies only the first four
            // values per row, so colvalue stays empty until loaduser sets it to "0.00".
            dtcoltable_list = new DataTable();
            dtcoltable_list.Columns.Add(new DataColumn("colkey", System.Type.GetType("System.String")));
            dtcoltable_list.Columns.Add(new DataColumn("colname", System.Type.GetType("System.String")));
            dtcoltable_list.Columns.Add(new DataColumn("colwidth", System.Type.GetType("System.String")));
            dtcoltable_list.Columns.Add(new DataColumn("colpos", System.Type.GetType("System.String")));
            dtcoltable_list.Columns.Add(new DataColumn("colvalue", System.Type.GetType("System.String")));

            
            // The form is sized to the screen's working area. The Load handler later maximizes it
            // anyway.
            this.Width = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
            this.Height = System.Windows.Forms.Screen.GetWorkingArea(this).Height;
            this.Width = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
            this.Height = System.Windows.Forms.Screen.GetWorkingArea(this).Height;
            string sNowym;
            // Sets day 1 of the previous month from the "yyyy-MM" text of now minus one month; in
            // January AddMonths rolls back to December of the previous year. frmyscx_Load replaces
            // this value with day 1 of the current month.
            sNowym = DateTime.Now.AddMonths(-1).ToString("yyyy-MM");
            t_feetime_start.Value = new DateTime(int.Parse(sNowym.Substring(0, 4)),int.Parse(sNowym.Substring(5,2)),1);
            t_feetime_end.Value = DateTime.Now;

            // Order matters here: BulidFeeItemTrees fills dtcoltable_list, which InitDataGridView
            // reads to size table1's columns. buildtables must run before any query, because
            // loaduser clears and fills the tables it creates.
            Listhouse_usage();
            BulidFeeItemTrees();
            BulidbuildingTrees();

            InitDataGridView();
            InitDataGridView2();

            buildtables();
		}
        //窗口加载
        private void frmyscx_Load(object sender, EventArgs e)
        {
            // Runs after the constructor, so its dates win. The start picker gets day 1 of the
            // current month. The end picker gets the last day of the month, found by taking day 1,
            // adding one month and subtracting one day; a 30-day month gives day 30, and February
            // in a leap year gives day 29.
            this.WindowState = FormWindowState.Maximized;
            string sNowym;
            sNowym = DateTime.Now.ToString("yyyy-MM");
            t_feetime_start.Value = new DateTime(int.Parse(sNowym.Substring(0, 4)), int.Parse(sNowym.Substring(5, 2)), 1);
            t_feetime_end.Text = (new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1)).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
            // With both pickers unchecked, loaduser ignores these values: the start date becomes
            // empty and the end date falls back to the same last day of the current month.
            t_feetime_start.Checked = false;
            t_feetime_end.Checked = false;
            // Export stays disabled until BN_Find_Click finds at least one room with fee records.
            BN_Export.Enabled = false;
            
        }
        //关闭
        private void BN_Close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        //建立费用项目树
        private void BulidFeeItemTrees()
        {
            // The column list and the tree are cleared together so they stay in step. Child node i
            // and list row i describe the same fee item, and InitDataGridView builds one grid
            // column per list row.
            dtcoltable_list.Rows.Clear();
            this.treeView2.Nodes.Clear();

            TreeNode tn_p = new TreeNode();
            // The root starts checked, and each child is added checked, so every fee item is
            // selected until the user changes the tree.
            tn_p.Text = "全部";
            tn_p.Checked = true;

            DataSet ds = new DataSet();
            string str=string.Format("select * from wg_feeitem where fee_type in('普通费用', '附属建筑费用') order by fee_no");
            int count=AppStart.DataResp.Readdata(str,ref ds);
            // With no fee items, the root is relabelled and added with no children. getfeeitem_new
            // then yields nothing, so loaduser stops before computing any fees.
            if (count < 1)
            {
                tn_p.Text = "无收费项目";
                this.treeView2.Nodes.Add(tn_p);
                return;
            }
            try
            {
                // The count returned by Readdata is used as the row count of the first result
                // table. Rows come ordered by fee_no, and only fee types 普通费用 and 附属建筑费用 get a
                // node and a column.
                for (int i = 0; i < count; i++)
                {
                    TreeNode tn = new TreeNode();
                    tn.Text = ds.Tables[0].Rows[i]["fee_name"].ToString();
                    tn.Checked = true;
                    tn_p.Nodes.Add(tn);

                    // i is stored as colpos, so positions run 0, 1, 2 in fee_no order, matching
                    // the child node order.
                    dtcoltable_list.Rows.Add(new string[] { ds.Tables[0].Rows[i]["fee_no"].ToString(), ds.Tables[0].Rows[i]["fee_name"].ToString(),"100",i.ToString()});
                    
                }
                this.treeView2.Nodes.Add(tn_p);
                tn_p.ExpandAll();
            }
            catch
            {
            }
        }
        //建立收费区域
        private void ListBuilding()
        {
            // Fills the building combo with every building in wg_building, ordered by wb_id, after
            // a blank first entry that means no building filter. Communities and access rights
            // play no part here.
            this.user_building.Items.Clear();
            this.user_building.Items.Add("");

            DataSet ds = new DataSet();
            string str = string.Format("select * from wg_building order by wb_id");
            int count = AppStart.DataResp.Readdata(str, ref ds);
            if (count < 1)
            {
                return;
            }
            for (int i = 0; i < count; i++)
            {
                string sText = ds.Tables[0].Rows[i]["wb_name"].ToString();
                this.user_building.Items.Add(sText);
            }
        }

        //建立所有选择
        private void Listhouse_usage()
        {
            // Each filter combo starts with a blank entry, which loaduser treats as no filter.
            // AppStart.setsyslbcs then adds the stored choices for the named key.
            this.user_status.Items.Clear();
            this.user_status.Items.Add("");
            AppStart.setsyslbcs("user_status", ref user_status);

            this.house_usage_select.Items.Clear();
            this.house_usage_select.Items.Add("");
            AppStart.setsyslbcs("house_usage", ref house_usage_select);

            this.wglx_id_select.Items.Clear();
            this.wglx_id_select.Items.Add("");
            AppStart.setsyslbcs("wglx_id", ref wglx_id_select);

            // Choice mapping used by loaduser: "无" filters RM_SRVID='0', while "客户" and the
            // default blank entry both filter RM_SRVID in ('1','2').
            this.RM_SRVID_select.Items.Clear();
            this.RM_SRVID_select.Items.Add("");
            this.RM_SRVID_select.Items.Add("无");
            this.RM_SRVID_select.Items.Add("客户");
            this.RM_SRVID_select.SelectedIndex = 0;

            string sKeyvalue = "1";
            AppStart.get_user_key(AppStart.sLoginId, "frmfeeuser_datasrc", ref sKeyvalue);

            this.datasrc.Items.Clear();
            this.datasrc.Items.Add("手工录入");
            this.datasrc.Items.Add("自动生成");
            // The data-source box follows the system setting: "0" selects manual entry and any
            // other value selects automatic generation. Disabling the box stops the user from
            // changing it on this screen.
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
        //建立小区楼宇树
        private void BulidbuildingTrees()
        {
            // Fills the community combo with accessible cities that have at least one building.
            // The building combo gets the buildings of all those cities in one flat list;
            // city_id_SelectedIndexChanged narrows that list once a community is chosen.
            this.city_id.Items.Clear();
            this.user_building.Items.Clear();

            this.city_id.Items.Add("");
            this.user_building.Items.Add("");
            DataSet ds = new DataSet();
            string scitystr = "";
            // access_valid_cities is inserted as-is into the IN clause, so it must already be a
            // complete value list. The constructor refreshes it just before this call.
            scitystr = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int count = AppStart.DataResp.Readdata(scitystr, ref ds);

            //增加小区
            if (count < 1)
            {
            }
            else
            {
                for (int i = 0; i < count; i++)
                {
                    // This local string shares its name with the community combo, which is why the
                    // combo is reached through this.city_id inside the loop.
                    string city_id = ds.Tables[0].Rows[i]["city_id"].ToString();
                    DataSet ds1 = new DataSet();
                    // One extra query per city. A city with no buildings is skipped, so neither
                    // its name nor any building appears in the filters.
                    if (AppStart.DataResp.Readdata(string.Format("select * from wg_building where city_id='{0}'", city_id), ref ds1) < 1)
                    {
                        continue;
                    }
                    this.city_id.Items.Add(ds.Tables[0].Rows[i]["city_name"].ToString());
                    for (int j = 0; j < ds1.Tables[0].Rows.Count; j++)
                    {
                        this.user_building.Items.Add(ds1.Tables[0].Rows[j]["wb_name"].ToString());
                    }
                }
            }
        }

        //增加提示信息
        private void AddMsg(string sMsg)
        {
            // Forwards status text to the application's main window through
            // AppStart.fsApp.ShowMsg. The find and export handlers use it for progress and result
            // messages.
            AppStart.fsApp.ShowMsg(sMsg);
        }
        /// <summary>
        /// Maps a community name shown in city_id back to its city_id, taking the first matching
        /// row. Single quotes in the name are doubled before it goes into the SQL text, and an
        /// unknown name gives an empty string.
        /// </summary>
        private string getcity_id(string scity_name)
        {
            DataSet ds=new DataSet();
            if(AppStart.DataResp.Readdata("select * from wg_city where city_name='"+scity_name.Replace("'", "''")+"'",ref ds)>0)
            {
                return ds.Tables[0].Rows[0]["city_id"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Looks up a building's wb_id by community id and building name, so buildings with the
        /// same name in different communities resolve separately. Returns the first match, or an
        /// empty string if none matches.
        /// </summary>
        private string getcitybuild_id(string scity_id,string sbuild_name)
        {
            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + scity_id.Replace("'", "''") + "' and wb_name='" + sbuild_name.Replace("'", "''") + "'", ref ds) > 0)
            {
                return ds.Tables[0].Rows[0]["wb_id"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Returns a fee item's fee_no by name only when exactly one wg_feeitem row has that name.
        /// No match, or several, gives an empty string, which callers put into their fee lists
        /// unchanged.
        /// </summary>
        private string getfeeno(string sfee_name)
        {

            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select fee_no from wg_feeitem where fee_name='" + sfee_name.Replace("'", "''") + "'", ref ds) == 1)
            {
                return ds.Tables[0].Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Builds a SQL condition on fee_no from the checked tree children. It returns nothing when
        /// the tree is empty or the root is unchecked or childless. With exactly one checked child
        /// it returns a like '%no%' test. Otherwise it returns an in-list: children with fee
        /// numbers 001 and 003 checked give " and fee_no in ('001','003') ".
        /// </summary>
        private string getfeeitem_short()
        {
            //得到费用标准
            if (treeView2.Nodes.Count < 1) return "";
            TreeNode tn_p = this.treeView2.Nodes[0];
            if (!tn_p.Checked) return "";

            if (tn_p.Nodes.Count == 0) return "";

       
            string sResp = "";
            int its = 0;
            int i;
            for (i = 0; i < tn_p.Nodes.Count; i++)
            {
                if (tn_p.Nodes[i].Checked)
                {
                    its++;
                }
            }
            if (its == 1)
            {
                for (i = 0; i < tn_p.Nodes.Count; i++)
                {
                    if (tn_p.Nodes[i].Checked)
                    {
                        sResp = sResp + " and fee_no like '%" + getfeeno(tn_p.Nodes[i].Text) + "%' ";
                        break;
                    }
                }
            }
            else
            {
                string ss = "";
                for (i = 0; i < tn_p.Nodes.Count; i++)
                {
                    if (tn_p.Nodes[i].Checked) ss += string.Format("'{0}',", getfeeno(tn_p.Nodes[i].Text));
                }
                // Drops the comma after the last quoted number before the list is closed.
                ss = ss.Remove(ss.Length - 1);
                sResp = sResp + " and fee_no in (" + ss + ") ";
            }
            return sResp;
        }
        /// <summary>
        /// Same rules and output as getfeeitem_short, except the column is qualified as
        /// wg_feerecs.fee_no for queries that involve that table.
        /// </summary>
        private string getfeeitem()
        {
            //得到费用标准
            if (treeView2.Nodes.Count < 1) return "";
            TreeNode tn_p = this.treeView2.Nodes[0];
            if (!tn_p.Checked) return "";

            if (tn_p.Nodes.Count == 0) return "";


            string sResp = "";
            int its = 0;
            int i;
            for (i = 0; i < tn_p.Nodes.Count; i++)
            {
                if (tn_p.Nodes[i].Checked)
                {
                    its++;
                }
            }
            if (its == 1)
            {

                for (i = 0; i < tn_p.Nodes.Count; i++)
                {
                    if (tn_p.Nodes[i].Checked)
                    {
                        sResp = sResp + " and wg_feerecs.fee_no like '%" + getfeeno(tn_p.Nodes[i].Text) + "%' ";
                        break;
                    }
                }
            }
            else
            {
                string ss = "";
                for (i = 0; i < tn_p.Nodes.Count; i++)
                {
                    if (tn_p.Nodes[i].Checked) ss += string.Format("'{0}',", getfeeno(tn_p.Nodes[i].Text));
                }
                ss = ss.Remove(ss.Length - 1);
                sResp = sResp + " and wg_feerecs.fee_no in (" + ss + ") ";
            }
            return sResp;
        }
        /// <summary>
        /// Appends the fee numbers of the checked children to sResp as a comma-separated list,
        /// adding a comma first only when sResp already has text. Checked items 001 and 003 give
        /// "001,003", and a single checked item gives just its number. An unchecked or childless
        /// root leaves sResp untouched.
        /// </summary>
        private void getfeeitem_new(ref string sResp)
        {
            //得到费用标准
            if (treeView2.Nodes.Count < 1) return ;
            TreeNode tn_p = this.treeView2.Nodes[0];
            if (!tn_p.Checked) return ;

            if (tn_p.Nodes.Count == 0) return ;


            int its = 0;
            int i;
            for (i = 0; i < tn_p.Nodes.Count; i++)
            {
                if (tn_p.Nodes[i].Checked)
                {
                    its++;
                }
            }
            // Both branches produce the same format; the single-item branch only stops at the
            // first checked child.
            if (its == 1)
            {
                for (i = 0; i < tn_p.Nodes.Count; i++)
                {
                    if (tn_p.Nodes[i].Checked)
                    {
                        if (sResp == "")
                        {
                            sResp = sResp + getfeeno(tn_p.Nodes[i].Text);
                        }
                        else
                        {
                            sResp = sResp + "," + getfeeno(tn_p.Nodes[i].Text);
                        }
                        break;
                    }
                }
            }
            else
            {
                
                for (i = 0; i < tn_p.Nodes.Count; i++)
                {
                    if (tn_p.Nodes[i].Checked)
                    {
                        if (sResp == "")
                        {
                            sResp = sResp + getfeeno(tn_p.Nodes[i].Text);
                        }
                        else
                        {
                            sResp = sResp + "," + getfeeno(tn_p.Nodes[i].Text);
                        }
                    }
                }
            }
            
        }

        private void buildtables()
        {   
            // All columns are strings, and amounts are turned back into decimals with
            // Basicfs.getdecimal wherever they are summed or shown. DataTable column lookups
            // ignore case, so loaduser's filters on fee_no and fee_total match FEE_NO and
            // FEE_TOTAL here.
            feedtlist = new DataTable();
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
            feedtlist.Columns.Add("FEE_YOUHUI", typeof(string));
            feedtlist.Columns.Add("FEE_YOUHUI_DJSTATUS", typeof(string));   
            feedtlist.Columns.Add("FEE_PARTSTATUS", typeof(string));
            feedtlist.Columns.Add("FEE_PARTAMOUNT", typeof(string));
            feedtlist.Columns.Add("FEE_SS", typeof(string));
            feedtlist.Columns.Add("FEE_NOTE", typeof(string));
            feedtlist.Columns.Add("FEE_ZNJSDATE", typeof(string));
            feedtlist.Columns.Add("PAY_MAN", typeof(string));
            feedtlist.Columns.Add("PAY_TIME", typeof(string));
            feedtlist.Columns.Add("FPH_ID", typeof(string));
            
    

            // Holds the same columns as feedtlist; only the positions of LAST_NUM, THIS_NUM and
            // END_TIME differ. Columns are read by name, so the order does not affect the detail
            // grid.
            feedtmx = new DataTable();
            feedtmx.Columns.Add("listid", typeof(string));
            feedtmx.Columns.Add("RM_ID", typeof(string));
            feedtmx.Columns.Add("FS_ID", typeof(string));
            feedtmx.Columns.Add("LR_STATUS", typeof(string));
            feedtmx.Columns.Add("REC_CLASS", typeof(string));
            feedtmx.Columns.Add("FEE_NO", typeof(string));
            feedtmx.Columns.Add("FEE_NAME", typeof(string));
            feedtmx.Columns.Add("START_TIME", typeof(string));
            feedtmx.Columns.Add("LAST_NUM", typeof(string));
            feedtmx.Columns.Add("THIS_NUM", typeof(string));
            feedtmx.Columns.Add("END_TIME", typeof(string));
            feedtmx.Columns.Add("FEE_NUM", typeof(string));
            feedtmx.Columns.Add("FEE_BL", typeof(string));
            feedtmx.Columns.Add("FEE_PRICE", typeof(string));
            feedtmx.Columns.Add("FEE_TOTAL", typeof(string));
            feedtmx.Columns.Add("FEE_ZNJ", typeof(string));
            feedtmx.Columns.Add("FEE_YOUHUI", typeof(string));
            feedtmx.Columns.Add("FEE_YOUHUI_DJSTATUS", typeof(string));   
            feedtmx.Columns.Add("FEE_PARTSTATUS", typeof(string));
            feedtmx.Columns.Add("FEE_PARTAMOUNT", typeof(string));
            feedtmx.Columns.Add("FEE_SS", typeof(string));
            feedtmx.Columns.Add("FEE_NOTE", typeof(string));
            feedtmx.Columns.Add("FEE_ZNJSDATE", typeof(string));
            feedtmx.Columns.Add("PAY_MAN", typeof(string));
            feedtmx.Columns.Add("PAY_TIME", typeof(string));
            feedtmx.Columns.Add("FPH_ID", typeof(string));
            

            // Room facts kept for the summary rows. USER_LISTID and USER_ADDRESS are carried into
            // the summary table but not into the grid's columns.
            userdtlist = new DataTable();
            userdtlist.Columns.Add("USER_ID",typeof(string));//房间编号 
            userdtlist.Columns.Add("USER_NAME",typeof(string));//客户名称 
            userdtlist.Columns.Add("USER_TEL",typeof(string));//联系电话 
            userdtlist.Columns.Add("USER_MOBILE",typeof(string));//手机 
            userdtlist.Columns.Add("USER_LISTID",typeof(string));//序号
            userdtlist.Columns.Add("USER_ADDRESS", typeof(string));//楼栋
        }

        //房间应收统计列表
        private void BN_Find_Click(object sender, EventArgs e)
        {
            // Find and Export are disabled while the query runs, because loaduser calls
            // Application.DoEvents and could otherwise let the user start a second query or export
            // half-built grids.
            this.Cursor = Cursors.WaitCursor;
            BN_Find.Enabled = false;
            BN_Export.Enabled = false;
            AddMsg("正在统计,请稍候...");
            AppStart.ShowWait();

            // Both grids are emptied first, so a query that finds no rooms leaves them blank
            // rather than showing the previous result.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");


            // Saves the data-source index under this form's own user key through
            // AppStart.set_user_key.
            AppStart.set_user_key(AppStart.sLoginId, "frmyscx_datasrc", this.datasrc.SelectedIndex.ToString());
            loaduser();
            
            // Totals are built only after the grids are filled, and each total row is appended
            // after its sums are taken. rebuildsumrows therefore reads only room rows, and
            // rebuildsumrows_mx reads only detail rows.
            if (userdtlist.Rows.Count > 0)
            {
                rebuildsumrows();
                addhz_userlist();
                showfeemx();
                rebuildsumrows_mx();
                addhz_mx();
                BN_Export.Enabled = true;
            }
            BN_Find.Enabled = true;
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
        }

        /// <summary>
        /// Builds the summary total row. Columns 0-3 are text and every later column is an amount,
        /// so the array has ColumnCount-4 slots. With three fee items the grid has 12 columns,
        /// giving 8 sums: five fixed amounts plus three per-item amounts.
        /// </summary>
        private void rebuildsumrows()
        {
            RwAdd_userhz = new XPTable.Models.Row();
            int totalcolcount = table1.ColumnCount;
            decimal[] feetotalsum = new decimal[totalcolcount - 4];
            for (int i = 0; i < feetotalsum.Length; i++)
            {
                feetotalsum[i] = 0.00M;
            }

            // Four leading cells keep the total aligned with the text columns, with the label
            // "合计:" in the room-number column.
            RwAdd_userhz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_userhz.Cells.Add(new XPTable.Models.Cell("合计:"));
            RwAdd_userhz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_userhz.Cells.Add(new XPTable.Models.Cell(""));

            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                for (int j = 0; j < feetotalsum.Length; j++)
                {
                    // Cells from index 4 onward hold decimal Data, which is turned to text and
                    // back into a decimal here. Only the room rows are present at this point.
                    feetotalsum[j] += Basicfs.getdecimal(table1.TableModel.Rows[i].Cells[4 + j].Data.ToString());
                }
            }
            for (int j = 0; j < feetotalsum.Length; j++)
            {
                RwAdd_userhz.Cells.Add(new XPTable.Models.Cell(feetotalsum[j]));
            }

            RwAdd_userhz.ForeColor = System.Drawing.Color.Red;
        }

        /// <summary>
        /// Appends the prepared total as the last row. The sort handlers rely on it being last when
        /// they remove and re-add it.
        /// </summary>
        private void addhz_userlist()
        {
            table1.BeginUpdate();
            table1.TableModel.Rows.Add(RwAdd_userhz);
            table1.EndUpdate();
        }

        //加载户表
        private void loaduser()
        {
            // All three work tables are cleared, so results from an earlier query never mix with
            // this one.
            feedtlist.Rows.Clear();
            feedtmx.Rows.Clear();
            userdtlist.Rows.Clear();

            // The accessible city list is reloaded before it is placed into the room query.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();

            string wherestr = "";

            // Each non-empty filter adds an AND condition on wg_userinit, with single quotes in
            // user text doubled. The room number must match exactly, while the customer name
            // matches any name containing the typed text.
            if (this.user_id.Text != "") wherestr += " and wg_userinit.user_id = '" + this.user_id.Text.Replace("'", "''") + "' ";
            if (this.user_name.Text != "") wherestr += " and wg_userinit.user_name like '%" + this.user_name.Text.Replace("'", "''") + "%' ";
            if (this.house_usage_select.Text != "")
            {
                wherestr = wherestr + " and wg_userinit.house_usage='" + this.house_usage_select.Text.Replace("'", "''") + "' ";
            }
            if (this.wglx_id_select.Text != "")
            {
                wherestr = wherestr + " and wg_userinit.wglx_id='" + this.wglx_id_select.Text.Replace("'", "''") + "' ";
            }
            if (this.user_status.Text != "")
            {
                wherestr = wherestr + " and wg_userinit.user_status='" + this.user_status.Text.Replace("'", "''") + "' ";
            }
            // A blank customer-type filter still restricts rooms to RM_SRVID 1 or 2, the same as
            // choosing "客户". Only "无" selects RM_SRVID 0.
            if (this.RM_SRVID_select.Text != "")
            {
                if (this.RM_SRVID_select.Text == "无")
                {
                    wherestr += " and wg_userinit.RM_SRVID='0' ";
                }
                else if (this.RM_SRVID_select.Text == "客户")
                {
                    wherestr += " and wg_userinit.RM_SRVID in('1', '2') ";
                }
            }
            else
            {
                wherestr += " and wg_userinit.RM_SRVID in('1', '2') ";
            }
            // The building filter applies only when a community is chosen, since the building id
            // is resolved within that community. If the name lookup fails, the condition becomes
            // build_id='' .
            if (this.city_id.Text != "")
            {
                string city_id = getcity_id(this.city_id.Text);
                wherestr += " and wg_userinit.city_id='" + city_id.Replace("'", "''") + "' ";
                if (this.user_building.Text !="")
                {
                    string build_id = getcitybuild_id(city_id, this.user_building.Text);
                    wherestr += " and wg_userinit.build_id='" + build_id.Replace("'", "''") + "' ";
                }
            }
            DataSet dsuser = new DataSet();
            string sql = "select ";
            sql += "wg_userinit.user_id as user_id, ";
            sql += "wg_userinit.user_name as user_name, ";
            sql += "wg_userinit.user_listid as user_listid, ";
            sql += "wg_userinit.user_address as user_address, ";
            sql += "wg_userinit.user_tel as user_tel, ";
            sql += "wg_userinit.build_area as build_area, ";
            sql += "wg_userinit.people_num as people_num, ";
            sql += "wg_userinit.in_area as in_area, ";
            sql += "wg_userinit.floor_id as floor_id, ";
            sql += "wg_userinit.user_mobile as user_mobile ";
            sql += "from wg_userinit where wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            // Rooms come ordered by user_listid, and this order carries through to userdtlist and
            // the summary grid. No matching room means an early return with all work tables empty.
            int usercount = AppStart.DataResp.Readdata(sql + wherestr + " order by wg_userinit.user_listid", ref dsuser);
            if (usercount < 1) return;

            // Turns the checked fee numbers into a quoted SQL list: "001,003" becomes
            // "'001','003'". With no fee item selected, the method returns before any fee work.
            string sFeeitem = "";
            getfeeitem_new(ref sFeeitem);
            string sFeeItems = "";
            if (sFeeitem != "")
            {

                string[] tstrs = sFeeitem.Split(new char[] { ',' });
                for (int i = 0; i < tstrs.Length; i++)
                {
                    if (sFeeItems == "")
                    {
                        sFeeItems = sFeeItems + "'" + tstrs[i] + "'";
                    }
                    else
                    {
                        sFeeItems = sFeeItems + ",'" + tstrs[i] + "'";
                    }
                }
            }
            else
            {
                return;
            }
            //费用标准
            DataSet dsfee = new DataSet();
            // The query stops if wg_feeitem has no rows at all.
            if (AppStart.DataResp.Readdata("select * from wg_feeitem order by fee_no", ref dsfee) < 1) return;
            string sysFeeshsfee = "0";
            // The sysFeeshsfee setting defaults to "0" and is replaced by the stored system key
            // when one exists. It is then handed to the calculation config.
            Dataapps.sys_key_read("sysFeeshsfee", ref sysFeeshsfee);
            int CORP_FEEDOTSIZE = 2;

            autocreatefeerecconfig aturmfeeconfig = new autocreatefeerecconfig();




            //建立自动计算对象
            aturmfeeconfig.sysFeeshsfee = sysFeeshsfee;
            aturmfeeconfig.CORP_FEEDOTSIZE = CORP_FEEDOTSIZE;
            // For manual entry, isauto is set to "0". For automatic generation the config keeps
            // whatever value autocreatefeerecconfig gives it.
            if (this.datasrc.SelectedIndex == 0) aturmfeeconfig.isauto = "0";


            // The fee-period end falls back to the last day of the current month when its picker
            // is unchecked, while an unchecked start stays empty. These strings, and the payment
            // cutoff, are passed unchanged to every Dataapps call below.
            string sdEnd_time = "";//终止时间
            if (this.t_feetime_end.Checked)
            {
                sdEnd_time = this.t_feetime_end.Value.ToString("yyyy-MM-dd");
            }
            if (sdEnd_time == "")
            {
                sdEnd_time = (new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1)).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
            }
            string sdStart_time = "";//起始时间
            if (this.t_feetime_start.Checked)
            {
                sdStart_time = this.t_feetime_start.Value.ToString("yyyy-MM-dd");
            }


            string spaytime1 = "";//收费截止时间     
            if (this.t_paytime_end.Checked)
            {
                spaytime1 = this.t_paytime_end.Value.ToString("yyyy-MM-dd");
            }


            for (int i = 0; i < usercount; i++)
            {
                // DoEvents keeps the window painting during long queries, which is why
                // BN_Find_Click disables its buttons first.
                Application.DoEvents();
                roomitem roomobj = new roomitem();
                roomobj.RM_ID = dsuser.Tables[0].Rows[i]["user_id"].ToString();
                roomobj.AREA_BULID = Basicfs.getdecimal(dsuser.Tables[0].Rows[i]["build_area"].ToString());
                roomobj.AREA_TAONEI = Basicfs.getdecimal(dsuser.Tables[0].Rows[i]["in_area"].ToString());
                roomobj.FLOOR_ID = dsuser.Tables[0].Rows[i]["floor_id"].ToString();
                roomobj.PEOPLE_NUM = Basicfs.getdecimal(dsuser.Tables[0].Rows[i]["people_num"].ToString());



                //表示改房间无任何告诉费记录

                int befo_num_1 = feedtmx.Rows.Count;

                //从记录中找 
                DataSet ds_monfee = new DataSet();
                string mxsqlstr = "";
                // Reads this room's recurring fee settings from wg_feermmx, limited to the
                // selected fee numbers. Each row becomes an rmfeeitem for the calculation helpers.
                mxsqlstr = "select * from wg_feermmx where user_id='" + roomobj.RM_ID + "' and FEE_NO in(" + sFeeItems + ")";
                int feecount = AppStart.DataResp.Readdata(mxsqlstr, ref ds_monfee);
                if (feecount > 0)
                {
                    for (int j = 0; j < feecount; j++)
                    {
                        rmfeeitem obj = new rmfeeitem();
                        obj.FEE_NO = ds_monfee.Tables[0].Rows[j]["FEE_NO"].ToString();
                        obj.FEE_NAME = ds_monfee.Tables[0].Rows[j]["FEE_NAME"].ToString();
                        obj.FEE_TYPE = ds_monfee.Tables[0].Rows[j]["FEE_TYPE"].ToString();
                        obj.FEE_STYLE = ds_monfee.Tables[0].Rows[j]["FEE_STYLE"].ToString();
                        obj.FEE_SFFS = ds_monfee.Tables[0].Rows[j]["FEE_SFFS"].ToString();
                        obj.FEE_PRICE = Basicfs.getdecimal(ds_monfee.Tables[0].Rows[j]["FEE_PRICE"].ToString());
                        obj.FEE_STATUS = ds_monfee.Tables[0].Rows[j]["fstatus"].ToString();
                        obj.FEE_CALGS = ds_monfee.Tables[0].Rows[j]["FEE_CALGS"].ToString();
                        obj.FEE_ZQ = ds_monfee.Tables[0].Rows[j]["FEE_ZQ"].ToString();
                        obj.FEE_ZQDW = ds_monfee.Tables[0].Rows[j]["FEE_ZQDW"].ToString();
                        obj.FEE_KSDATE = ds_monfee.Tables[0].Rows[j]["FEE_KSDATE"].ToString();
                        obj.FEE_JSDATE = ds_monfee.Tables[0].Rows[j]["FEE_JSDATE"].ToString();
                        obj.FEE_LASTSFDATE = ds_monfee.Tables[0].Rows[j]["FEE_LASTSFDATE"].ToString();
                        obj.FEE_SFZQ = ds_monfee.Tables[0].Rows[j]["FEE_SFZQ"].ToString();
                        obj.FEE_LASTSFFPHID = ds_monfee.Tables[0].Rows[j]["FEE_LASTSFFPHID"].ToString();
                        obj.FEE_NOTE = ds_monfee.Tables[0].Rows[j]["feermmx_note"].ToString();
                        obj.FEE_ZNJBL = Basicfs.getdecimal(ds_monfee.Tables[0].Rows[j]["FEE_ZNJBL"].ToString());
                        obj.FEE_AREA = Basicfs.getdecimal(ds_monfee.Tables[0].Rows[j]["FEE_AREA"].ToString());
                        obj.FEE_DOTSIZE = ds_monfee.Tables[0].Rows[j]["FEE_DOTSIZE"].ToString();
                        // FEE_DOTSIZE sets the number of decimal places for this item: 元 gives 0,
                        // 角 gives 1, and 分 or any other text gives 2. The shared config is updated
                        // before each item's helper calls, so every item is calculated at its own
                        // precision.
                        if (obj.FEE_DOTSIZE == "元")
                        {
                            CORP_FEEDOTSIZE = 0;
                        }
                        else if (obj.FEE_DOTSIZE == "角")
                        {
                            CORP_FEEDOTSIZE = 1;
                        }
                        else if (obj.FEE_DOTSIZE == "分")
                        {
                            CORP_FEEDOTSIZE = 2;
                        }
                        else
                        {
                            CORP_FEEDOTSIZE = 2;
                        }
                        aturmfeeconfig.CORP_FEEDOTSIZE = CORP_FEEDOTSIZE;
                        //添加 周期性已收金额单据资料
                        Dataapps.GET_FEEMX_YISHOU(roomobj.RM_ID, obj.FEE_NO, sdStart_time, sdEnd_time, spaytime1, ref feedtlist, ref feedtmx);
                        //周期性未收费用记录--自动计算
                        Dataapps.GET_FEEMX_ZQX_YS(aturmfeeconfig, roomobj, obj, sdStart_time, sdEnd_time, ref feedtlist, ref feedtmx);
                    }
                }
                //一次性和临时性费用自动生成
                mxsqlstr = "select distinct FEE_NO from wg_feeitem where FEE_SFFS in('临时性', '一次性') and FEE_TYPE in('普通费用', '押金') and FEE_NO in(" + sFeeItems + ")";
                DataSet ds1 = new DataSet();
                if (AppStart.DataResp.Readdata(mxsqlstr, ref ds1) > 0)
                {
                    feecount = ds1.Tables[0].Rows.Count;
                    for (int j = 0; j < feecount; j++)
                    {
                        //添加 已收金额单据资料
                        Dataapps.GET_FEEMX_YISHOU(roomobj.RM_ID, ds1.Tables[0].Rows[j][0].ToString(), sdStart_time, sdEnd_time, spaytime1, ref feedtlist, ref feedtmx);
                        //一次性和临时性费用--自动计算
                        Dataapps.GET_FEEMX_LSX_YS(aturmfeeconfig, roomobj, ds1.Tables[0].Rows[j][0].ToString(), sdStart_time, sdEnd_time, ref feedtlist, ref feedtmx);
                    }
                }

                int befo_num_2 = feedtmx.Rows.Count;

                // A room is listed only when the fee calls above added at least one detail row for
                // it. Rooms with no matching records vanish from the results.
                if (befo_num_1 == befo_num_2)
                {
                    //该房间没费用记录  
                }
                else
                {
                    //则添加被查询到的户信息到列表中
                    DataRow rowtemp = userdtlist.NewRow();
                    rowtemp["USER_ID"] = dsuser.Tables[0].Rows[i]["user_id"].ToString();//房间编号 
                    rowtemp["USER_NAME"] = dsuser.Tables[0].Rows[i]["user_name"].ToString();//客户名称 
                    rowtemp["USER_TEL"] = dsuser.Tables[0].Rows[i]["user_tel"].ToString();//联系电话
                    rowtemp["USER_MOBILE"] = dsuser.Tables[0].Rows[i]["user_mobile"].ToString();//手机
                    rowtemp["USER_ADDRESS"] = dsuser.Tables[0].Rows[i]["user_address"].ToString();//楼栋
                    rowtemp["USER_LISTID"] = dsuser.Tables[0].Rows[i]["user_listid"].ToString();//编号
                    userdtlist.Rows.Add(rowtemp);
                    userdtlist.AcceptChanges();
                }
            }
            if (userdtlist.Rows.Count < 1)
            {
                return;
            }
            else
            {
                // Builds one summary row per listed room. Besides the fixed amounts, it has a
                // column named "fee_nomx_" plus the fee_no for each fee item, and each item's
                // running total in dtcoltable_list is reset to "0.00".
                DataTable wfdt = new DataTable("userTable");
                wfdt.Columns.Add("user_listid", typeof(string));//编号
                wfdt.Columns.Add("user_id", typeof(string));//房间编号
                wfdt.Columns.Add("user_name", typeof(string));//客户名称
                wfdt.Columns.Add("user_address", typeof(string));//楼栋
                wfdt.Columns.Add("user_mobile", typeof(string));//手机
                wfdt.Columns.Add("fee_total", typeof(string));//应收
                wfdt.Columns.Add("fee_ws", typeof(string));//未收
                wfdt.Columns.Add("fee_znj", typeof(string));//滞纳金
                wfdt.Columns.Add("fee_youhui", typeof(string));//优惠
                wfdt.Columns.Add("fee_ss", typeof(string));//实收
                if (dtcoltable_list.Rows.Count > 0)
                {
                    for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                    {
                        wfdt.Columns.Add("fee_nomx_" + dtcoltable_list.Rows[j]["colkey"].ToString(), typeof(string));
                        dtcoltable_list.Rows[j]["colvalue"] = "0.00";
                    }
                }
                for (int i = 0; i < userdtlist.Rows.Count; i++)
                {
                    Application.DoEvents();
                    string fee_nos = userdtlist.Rows[i]["user_id"].ToString();
                    decimal fee_total = 0.00M;
                    decimal fee_ws = 0.00M;
                    decimal fee_znj = 0.00M;
                    decimal fee_youhui = 0.00M;
                    decimal fee_ss = 0.00M;
                    // Sums all records of this room. fee_total includes every record. REC_CLASS
                    // "0" adds the amount to fee_ws and its late fee to fee_znj; "1" adds the late
                    // fee, discount and paid amount. For example, an unpaid 100 with late fee 5
                    // and a paid 200 with discount 10 and paid 190 give total 300, ws 100, znj 5,
                    // youhui 10, ss 190.
                    DataRow[] drs = feedtlist.Select("RM_ID='" + fee_nos + "'");
                    if (drs != null)
                    {
                        if (drs.Length > 0)
                        {
                            for (int j = 0; j < drs.Length; j++)
                            {
                                Application.DoEvents();
                                fee_total += Basicfs.getdecimal(drs[j]["FEE_TOTAL"].ToString());


                                if (drs[j]["REC_CLASS"].ToString() == "0")
                                {
                                    fee_ws += Basicfs.getdecimal(drs[j]["FEE_TOTAL"].ToString());
                                    fee_znj += Basicfs.getdecimal(drs[j]["FEE_ZNJ"].ToString());
                                }
                                else if (drs[j]["REC_CLASS"].ToString() == "1")
                                {
                                    fee_znj += Basicfs.getdecimal(drs[j]["FEE_ZNJ"].ToString());
                                    fee_youhui += Basicfs.getdecimal(drs[j]["FEE_YOUHUI"].ToString());
                                    fee_ss += Basicfs.getdecimal(drs[j]["FEE_SS"].ToString());

                                }
                            }
                        }
                    }
                    DataRow wfdr = wfdt.NewRow();
                    wfdr["user_listid"] = userdtlist.Rows[i]["USER_LISTID"].ToString(); ;
                    wfdr["user_id"] = userdtlist.Rows[i]["USER_ID"].ToString(); ;
                    wfdr["user_name"] = userdtlist.Rows[i]["USER_NAME"].ToString(); ;
                    wfdr["user_address"] = userdtlist.Rows[i]["USER_ADDRESS"].ToString(); ;
                    wfdr["user_mobile"] = userdtlist.Rows[i]["USER_MOBILE"].ToString(); ;
                    wfdr["fee_total"] = fee_total.ToString("0.00");
                    wfdr["fee_ws"] = fee_ws.ToString("0.00");
                    wfdr["fee_znj"] = fee_znj.ToString("0.00");
                    wfdr["fee_youhui"] = fee_youhui.ToString("0.00");
                    wfdr["fee_ss"] = fee_ss.ToString("0.00");
                    if (dtcoltable_list.Rows.Count > 0)
                    {
                        for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                        {
                            decimal sj_fee = 0.00M;
                            // Per fee item, sums fee_total over all of this room's records, paid
                            // or unpaid. The same amount is added to the item's colvalue, so two
                            // rooms with 50.00 and 30.00 leave colvalue at "80.00".
                            DataRow[] drs1 = feedtlist.Select("fee_no='" + dtcoltable_list.Rows[j]["colkey"].ToString() + "' and RM_ID='" + fee_nos + "'");
                            if (drs1 != null)
                            {
                                if (drs1.Length > 0)
                                {
                                    for (int m = 0; m < drs1.Length; m++)
                                    {
                                        Application.DoEvents();
                                        sj_fee += Basicfs.getdecimal(drs1[m]["fee_total"].ToString());
                                    }
                                }
                            }
                            dtcoltable_list.Rows[j]["colvalue"] = (Basicfs.getdecimal(dtcoltable_list.Rows[j]["colvalue"].ToString()) + sj_fee).ToString("0.00");
                            wfdr["fee_nomx_" + dtcoltable_list.Rows[j]["colkey"].ToString()] = sj_fee.ToString("0.00");
                        }
                    }
                    wfdt.Rows.Add(wfdr);
                }


                // Cells are added in the same order as InitDataGridView's columns: number, room
                // id, name, mobile, five amounts, then one amount per fee item. Amounts are stored
                // as decimals so sorting and the total row work on numbers.
                XPTable.Models.Row[] rows = new XPTable.Models.Row[wfdt.Rows.Count];
                for (int i = 0; i < wfdt.Rows.Count; i++)
                {
                    Application.DoEvents();
                    rows[i] = new XPTable.Models.Row();
                    rows[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(wfdt.Rows[i]["user_id"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(wfdt.Rows[i]["user_name"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(wfdt.Rows[i]["user_mobile"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(wfdt.Rows[i]["fee_total"].ToString())));
                    rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(wfdt.Rows[i]["fee_ws"].ToString())));
                    rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(wfdt.Rows[i]["fee_znj"].ToString())));
                    rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(wfdt.Rows[i]["fee_youhui"].ToString())));
                    rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(wfdt.Rows[i]["fee_ss"].ToString())));
                    if (dtcoltable_list.Rows.Count > 0)
                    {
                        for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                        {
                            rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(wfdt.Rows[i]["fee_nomx_" + dtcoltable_list.Rows[j]["colkey"].ToString()].ToString())));
                        }
                    }
                }
                table1.BeginUpdate();
                // A new TableModel replaces the emptied one in one step, and the row height is set
                // again because the model is new.
                table1.TableModel = new XPTable.Models.TableModel(rows);
                table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                table1.EndUpdate();
            }
        }

        //显示费用明细
        private void showfeemx()
        {
            // Fills the detail grid from feedtmx in record order. Each row has 17 cells, whose
            // positions must match InitDataGridView2 and the export.
            XPTable.Models.Row[] lsrows = new XPTable.Models.Row[feedtmx.Rows.Count];
            for (int j = 0; j < feedtmx.Rows.Count; j++)
            {
                Application.DoEvents();
                lsrows[j] = new XPTable.Models.Row();
                lsrows[j].Cells.Add(new XPTable.Models.Cell((j + 1).ToString()));
                // REC_CLASS "0" shows as 未收 (unpaid). Any other value shows as 已收 (paid), with the
                // row drawn in green.
                if (feedtmx.Rows[j]["REC_CLASS"].ToString() == "0")
                {
                    lsrows[j].Cells.Add(new XPTable.Models.Cell("未收"));
                }
                else
                {
                    lsrows[j].Cells.Add(new XPTable.Models.Cell("已收"));
                    lsrows[j].ForeColor = System.Drawing.Color.Green;
                }
                lsrows[j].Cells.Add(new XPTable.Models.Cell(feedtmx.Rows[j]["RM_ID"].ToString()));
                lsrows[j].Cells.Add(new XPTable.Models.Cell(feedtmx.Rows[j]["FEE_NAME"].ToString()));
                lsrows[j].Cells.Add(new XPTable.Models.Cell(feedtmx.Rows[j]["START_TIME"].ToString()));
                lsrows[j].Cells.Add(new XPTable.Models.Cell(feedtmx.Rows[j]["END_TIME"].ToString()));
                lsrows[j].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(feedtmx.Rows[j]["FEE_NUM"].ToString())));
                // The unit price is shown through Basicfs.getformatprice, while the amounts in
                // cells 9-12 stay plain decimals because rebuildsumrows_mx parses them back.
                lsrows[j].Cells.Add(new XPTable.Models.Cell(Basicfs.getformatprice(Basicfs.getdecimal(feedtmx.Rows[j]["FEE_PRICE"].ToString()))));
                lsrows[j].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(feedtmx.Rows[j]["FEE_BL"].ToString())));
                lsrows[j].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(feedtmx.Rows[j]["FEE_TOTAL"].ToString())));
                lsrows[j].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(feedtmx.Rows[j]["FEE_ZNJ"].ToString())));
                lsrows[j].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(feedtmx.Rows[j]["FEE_YOUHUI"].ToString())));
                lsrows[j].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(feedtmx.Rows[j]["FEE_SS"].ToString())));
                lsrows[j].Cells.Add(new XPTable.Models.Cell(feedtmx.Rows[j]["PAY_MAN"].ToString()));
                lsrows[j].Cells.Add(new XPTable.Models.Cell(feedtmx.Rows[j]["PAY_TIME"].ToString()));
                lsrows[j].Cells.Add(new XPTable.Models.Cell(feedtmx.Rows[j]["FPH_ID"].ToString()));
                lsrows[j].Cells.Add(new XPTable.Models.Cell(feedtmx.Rows[j]["FEE_NOTE"].ToString()));
            }

            table2.BeginUpdate();
            table2.TableModel = new XPTable.Models.TableModel(lsrows);
            table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table2.EndUpdate();
        }

        /// <summary>
        /// Takes the total row, which is always the last row, out before XPTable sorts, so it is
        /// not sorted in among the rooms. An empty or missing model means there is nothing to
        /// remove.
        /// </summary>
        private void table1_BeginSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;
            table1.BeginUpdate();
            table1.TableModel.Rows.RemoveAt(table1.TableModel.Rows.Count - 1);
            table1.EndUpdate();
        }

        /// <summary>
        /// After sorting, the row numbers are rebuilt by commonclass.BuildRowIndex, and the saved
        /// total row is appended again at the bottom.
        /// </summary>
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            commonclass.BuildRowIndex(table1);
            addhz_userlist();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Enter in the room-number box runs the same query as the Find button. BN_Find_Click does
        /// not read its sender or event arguments, so passing null is harmless.
        /// </summary>
        private void user_id_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) BN_Find_Click(null, null);
        }

        private void user_name_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) BN_Find_Click(null, null);
        }

        /// <summary>
        /// Builds the detail total row with 17 cells: nine leading cells with "合计:" under the
        /// room-number column, sums of cells 9-12 (due, late fee, discount, paid), then four
        /// blanks.
        /// </summary>
        private void rebuildsumrows_mx()
        {
            RwAdd_mxhz = new XPTable.Models.Row();
            decimal[] feetotalsum = new decimal[4];
            for (int i = 0; i < feetotalsum.Length; i++)
            {
                feetotalsum[i] = 0.00M;
            }
            RwAdd_mxhz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_mxhz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_mxhz.Cells.Add(new XPTable.Models.Cell("合计:"));
            RwAdd_mxhz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_mxhz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_mxhz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_mxhz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_mxhz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_mxhz.Cells.Add(new XPTable.Models.Cell(""));
            for (int i = 0; i < table2.TableModel.Rows.Count; i++)
            {
                for (int j = 0; j < feetotalsum.Length; j++)
                {
                    // decimal.Parse reads back the decimal Data that showfeemx stored. It runs
                    // before the total row is appended, so only detail rows are summed.
                    feetotalsum[j] += decimal.Parse(table2.TableModel.Rows[i].Cells[9 + j].Data.ToString());
                }
            }
            for (int j = 0; j < feetotalsum.Length; j++)
            {
                RwAdd_mxhz.Cells.Add(new XPTable.Models.Cell(feetotalsum[j]));
            }
            RwAdd_mxhz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_mxhz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_mxhz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_mxhz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_mxhz.ForeColor = System.Drawing.Color.Red;
        }
        /// <summary>
        /// Appends the detail total as the last row, where table2_BeginSort expects to find it.
        /// </summary>
        private void addhz_mx()
        {
            table2.BeginUpdate();
            table2.TableModel.Rows.Add(RwAdd_mxhz);
            table2.EndUpdate();
        }

        /// <summary>
        /// Same handling as table1_BeginSort: the detail total row is removed before sorting.
        /// </summary>
        private void table2_BeginSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            if (table2.TableModel == null) return;
            if (table2.TableModel.Rows.Count < 1) return;
            table2.BeginUpdate();
            table2.TableModel.Rows.RemoveAt(table2.TableModel.Rows.Count - 1);
            table2.EndUpdate();
        }

        /// <summary>
        /// Rebuilds the detail row numbers and re-adds the saved detail total after sorting.
        /// </summary>
        private void table2_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            if (table2.TableModel == null) return;
            if (table2.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            commonclass.BuildRowIndex(table2);
            addhz_mx();
            this.Cursor = Cursors.Arrow;
        }

        //房间应收统计列表列模型
        private void InitDataGridView()
        {
            // Lays out the summary grid: nine fixed columns, then one amount column per fee item,
            // captioned with the fee name.
            table1.BeginUpdate();

            // The column count must equal the cell count that loaduser and rebuildsumrows give
            // each row, 9 plus the number of fee items.
            XPTable.Models.Column[] cols = new XPTable.Models.Column[9 + dtcoltable_list.Rows.Count];
            cols[0] = commonclass.getTextcolumn("序号", 40, 1, false, true, false, "rowindex", 0);
            cols[1] = commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth", 100), 1, false, true, true, "user_id", 1);
            cols[2] = commonclass.getTextcolumn("客户名称", AppStart.getwidthconfig("frmuser_username_colwidth", 180), 1, false, true, true, "user_name", 2);
            cols[3] = commonclass.getTextcolumn("手机号码",90, 1, false, true, true,"user_mobile",3);
            cols[4] = commonclass.getNumbercolumn("应收", 90, 2, false, true, true, "fee_total",4);
            cols[5] = commonclass.getNumbercolumn("未收", 90, 2, false, true, true, "fee_ws",8);
            cols[6] = commonclass.getNumbercolumn("滞纳金", 90, 2, false, true, true, "fee_znj", 5);
            cols[7] = commonclass.getNumbercolumn("优惠", 90, 2, false, true, true, "fee_youhui",6);
            cols[8] = commonclass.getNumbercolumn("实收",90, 2, false, true, true,"fee_ss",7);
            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int i = 0; i < dtcoltable_list.Rows.Count; i++)
                {
                    // Each fee column's width comes from Basicfs.getfeenocollength applied to the
                    // fee name.
                    cols[9 + i] = commonclass.getNumbercolumn(dtcoltable_list.Rows[i]["colname"].ToString(), Basicfs.getfeenocollength(dtcoltable_list.Rows[i]["colname"].ToString()), 2, false, true, true, "fee_totals", 4);
                }
            }
            table1.ColumnModel = new XPTable.Models.ColumnModel(cols);
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new XPTable.Models.TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }
        //房间应收统计列表列明细
        private void InitDataGridView2()
        {
            // The fee-name column width is read from the user's width settings, with 160 when none
            // is stored.
            int feecolw = AppStart.getwidthconfig("frmfeeitem_feename_colwidth", 160);

            table2.BeginUpdate();
            // Seventeen columns matching the cell order in showfeemx. The four money columns at
            // indexes 9-12 are the ones summed by rebuildsumrows_mx.
            table2.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
				commonclass.getTextcolumn("序号",40, 1, false, true,false),
				commonclass.getTextcolumn("状态",50, 1, false, true,true),
				commonclass.getTextcolumn("房间编号",AppStart.getwidthconfig("frmuser_userid_colwidth",100), 1, false, true,true),
				commonclass.getTextcolumn("收费项目",feecolw, 1, false, true,true),
				commonclass.getTextcolumn("起始日期",80, 1, false, true,true),
				commonclass.getTextcolumn("截止日期",80, 1, false, true,true),
                commonclass.getNumbercolumn("数量",60, 2, false, true,true,"",6),
                commonclass.getNumbercolumn("单价",60, 2, false, true,true,"",7),
                commonclass.getNumbercolumn("倍率",60, 2, false, true,true,"",8),                
				commonclass.getNumbercolumn("应收金额",80, 2, false, true,true,"",9),
				commonclass.getNumbercolumn("滞纳金",60, 2, false, true,true,"",10),
				commonclass.getNumbercolumn("优惠金额",60, 2, false, true,true,"",11),
				commonclass.getNumbercolumn("实收金额",80, 2, false, true,true,"",12),
				commonclass.getTextcolumn("收费员",80, 1, false, true,true),
				commonclass.getTextcolumn("收费时间",130, 1, false, true,true),
				commonclass.getTextcolumn("收费流水号",100, 1, false, true,true),
				commonclass.getTextcolumn("备注",100, 0, false, true,true)});
            table2.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table2.TableModel = new XPTable.Models.TableModel();
            table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table2.FullRowSelect = true;
            table2.NoItemsText = "";
            table2.EndUpdate();
        }

        //导出房间列表
        private void BN_export_list_Click(object sender, EventArgs e)
        {
            // An empty path from the save dialog means the user cancelled, and nothing is
            // exported.
            string filename = Basicfs.GetSavePathName("房间应收统计表.xls");
            if (filename == "") return;
            this.Cursor = Cursors.WaitCursor;
            this.BN_export_list.Enabled = false;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();
            // The export columns mirror the summary grid: nine fixed headers plus one per fee
            // item, in dtcoltable_list order, matching the table built by getprinttable_hz.
            ExeclColumn[] exportCols = new ExeclColumn[9 + dtcoltable_list.Rows.Count];
            exportCols[0] = new ExeclColumn("序号", 10, 1);
            exportCols[1] = new ExeclColumn("房间编号", 15, 1);
            exportCols[2] = new ExeclColumn("客户名称", 20, 0);
            exportCols[3] = new ExeclColumn("手机号码", 15, 1);
            exportCols[4] = new ExeclColumn("应收", 15, 1);
            exportCols[5] = new ExeclColumn("未收", 15, 2);
            exportCols[6] = new ExeclColumn("滞纳金", 15, 2);
            exportCols[7] = new ExeclColumn("优惠", 15, 2);
            exportCols[8] = new ExeclColumn("实收", 15, 2);
            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int i = 0; i < dtcoltable_list.Rows.Count; i++)
                {
                    exportCols[9 + i] =  new ExeclColumn(dtcoltable_list.Rows[i]["colname"].ToString(),15,2);
                }
            }
            // The data is read from the grid as it appears on screen, including its current sort
            // order and the red total row. A false result from DataToXSL.CreateXLS is reported as
            // an export failure in the status bar and a message box.
            bool bres=DataToXSL.CreateXLS("房间应收统计表", exportCols, getprinttable_hz(), filename,true);
            AppStart.HideWait();
            this.BN_export_list.Enabled = true;
            this.Cursor = Cursors.Arrow;
            if (bres)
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
        //取打印用表
        private DataTable getprinttable_hz()
        {
            // Copies the summary grid into a string table with columns s0-s8 followed by one
            // column per fee item. Its column order must match the export headers.
            DataTable table = new DataTable("Readdata");

            System.Data.DataColumn myDataColumn;

            //0
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s0";
            table.Columns.Add(myDataColumn);

            //1
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s1";
            table.Columns.Add(myDataColumn);

            //2
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s2";
            table.Columns.Add(myDataColumn);

            //3
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s3";
            table.Columns.Add(myDataColumn);

            //4
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s4";
            table.Columns.Add(myDataColumn);

            //5
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s5";
            table.Columns.Add(myDataColumn);

            //6
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s6";
            table.Columns.Add(myDataColumn);

            //7
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s7";
            table.Columns.Add(myDataColumn);

            //8
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s8";
            table.Columns.Add(myDataColumn);

            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                {
                    table.Columns.Add("fee_nomx_" + dtcoltable_list.Rows[j]["colkey"].ToString(), typeof(string));
                }
            }


            // Every grid row is copied, including the total row at the end. Columns 0-3 take the
            // cell Text, and amount columns take their Data turned to text.
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {

                string[] widearr = new string[9 + dtcoltable_list.Rows.Count];
                widearr[0] = table1.TableModel.Rows[i].Cells[0].Text.ToString();
                widearr[1] = table1.TableModel.Rows[i].Cells[1].Text.ToString();
                widearr[2] = table1.TableModel.Rows[i].Cells[2].Text.ToString();
                widearr[3] = table1.TableModel.Rows[i].Cells[3].Text.ToString();
                widearr[4] = table1.TableModel.Rows[i].Cells[4].Data.ToString();
                widearr[5] = table1.TableModel.Rows[i].Cells[5].Data.ToString();
                widearr[6] = table1.TableModel.Rows[i].Cells[6].Data.ToString();
                widearr[7] = table1.TableModel.Rows[i].Cells[7].Data.ToString();
                widearr[8] = table1.TableModel.Rows[i].Cells[8].Data.ToString();
                if (dtcoltable_list.Rows.Count > 0)
                {
                    for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                    {
                        widearr[9 + j] = table1.TableModel.Rows[i].Cells[9 + j].Data.ToString();
                    }
                }


                table.Rows.Add(widearr);

            }

            return table;
        }
        //导出房间明细
        private void BN_export_mx_Click(object sender, EventArgs e)
        {
            // Detail export: an empty save path ends the handler, otherwise the grid is written
            // with a fixed 17-column header that matches getprinttable_mx.
            string filename = Basicfs.GetSavePathName("房间应收明细统计表.xls");
            if (filename == "") return;
            this.Cursor = Cursors.WaitCursor;
            this.BN_export_mx.Enabled = false;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();

            // Headers are listed in the same order as table2's columns, so each exported value
            // lands under the right caption.
            bool bres = DataToXSL.CreateXLS("房间应收明细统计表", new ExeclColumn[] {
                new ExeclColumn("序号",10,1),
                new ExeclColumn("状态",10,1),
                new ExeclColumn("房间编号",15,1),
                new ExeclColumn("收费项目",20,1),
                new ExeclColumn("起始日期",15,1),
                new ExeclColumn("截止日期",15,1),
                new ExeclColumn("数量",15,2),
                new ExeclColumn("单价",15,2),
                new ExeclColumn("倍率",15,2),
                new ExeclColumn("应收金额",15,2),
                new ExeclColumn("滞纳金",15,2),
                new ExeclColumn("优惠金额",15,2),
                new ExeclColumn("实收金额",15,2),
                new ExeclColumn("收费员",15,1),
                new ExeclColumn("收费时间",20,1),
                new ExeclColumn("收费流水号",15,1),
                new ExeclColumn("备注",15,1)
            }, getprinttable_mx(), filename, true);
            AppStart.HideWait();
            this.BN_export_mx.Enabled = true;
            this.Cursor = Cursors.Arrow;
            if (bres)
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
        //取打印用表
        private DataTable getprinttable_mx()
        {
            // Copies the detail grid, total row included, into a string table with columns s0-s16
            // in grid order.
            DataTable table = new DataTable("Readdata");

            System.Data.DataColumn myDataColumn;


            //0
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s0";
            table.Columns.Add(myDataColumn);

            //1
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s1";
            table.Columns.Add(myDataColumn);

            //2
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s2";
            table.Columns.Add(myDataColumn);

            //3
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s3";
            table.Columns.Add(myDataColumn);

            //4
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s4";
            table.Columns.Add(myDataColumn);

            //5
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s5";
            table.Columns.Add(myDataColumn);

            //6
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s6";
            table.Columns.Add(myDataColumn);

            //7
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s7";
            table.Columns.Add(myDataColumn);

            //8
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s8";
            table.Columns.Add(myDataColumn);

            //9
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s9";
            table.Columns.Add(myDataColumn);

            //10
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s10";
            table.Columns.Add(myDataColumn);

            //11
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s11";
            table.Columns.Add(myDataColumn);

            //12
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s12";
            table.Columns.Add(myDataColumn);

            //13
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s13";
            table.Columns.Add(myDataColumn);

            //14
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s14";
            table.Columns.Add(myDataColumn);

            //15
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s15";
            table.Columns.Add(myDataColumn);

            //16
            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "s16";
            table.Columns.Add(myDataColumn);

            for (int i = 0; i < table2.TableModel.Rows.Count; i++)
            {

                string[] widearr = new string[17];
                widearr[0] = table2.TableModel.Rows[i].Cells[0].Text.ToString();
                widearr[1] = table2.TableModel.Rows[i].Cells[1].Text.ToString();
                widearr[2] = table2.TableModel.Rows[i].Cells[2].Text.ToString();
                widearr[3] = table2.TableModel.Rows[i].Cells[3].Text.ToString();
                widearr[4] = table2.TableModel.Rows[i].Cells[4].Text.ToString();
                widearr[5] = table2.TableModel.Rows[i].Cells[5].Text.ToString();
                // For number cells 6-12, a cell whose Data is null or cannot be read becomes an
                // empty string, so the export continues.
                try
                {
                    widearr[6] = table2.TableModel.Rows[i].Cells[6].Data.ToString();
                }
                catch
                {
                    widearr[6] = "";
                }
                try
                {
                    widearr[7] = table2.TableModel.Rows[i].Cells[7].Data.ToString();
                }
                catch
                {
                    widearr[7] = "";
                }
                try
                {
                    widearr[8] = table2.TableModel.Rows[i].Cells[8].Data.ToString();
                }
                catch
                {
                    widearr[8] = "";
                }
                try
                {
                    widearr[9] = table2.TableModel.Rows[i].Cells[9].Data.ToString();
                }
                catch
                {
                    widearr[9] = "";
                }
                try
                {
                    widearr[10] = table2.TableModel.Rows[i].Cells[10].Data.ToString();
                }
                catch
                {
                    widearr[10] = "";
                }
                try
                {
                    widearr[11] = table2.TableModel.Rows[i].Cells[11].Data.ToString();
                }
                catch
                {
                    widearr[11] = "";
                }
                try
                {
                    widearr[12] = table2.TableModel.Rows[i].Cells[12].Data.ToString();
                }
                catch
                {
                    widearr[12] = "";
                }
                // Cells 13-16 (collector, payment time, serial number, note) are copied from their
                // display text.
                widearr[13] = table2.TableModel.Rows[i].Cells[13].Text.ToString();
                widearr[14] = table2.TableModel.Rows[i].Cells[14].Text.ToString();
                widearr[15] = table2.TableModel.Rows[i].Cells[15].Text.ToString();
                widearr[16] = table2.TableModel.Rows[i].Cells[16].Text.ToString();

                table.Rows.Add(widearr);

            }

            return table;
        }
        //改变方式选择
        private void datasrc_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        //帮助
        private void BN_Help_Click(object sender, System.EventArgs e)
        {
            // Does nothing when AppStart.is_oem is set. Otherwise it opens the help page with
            // Process.Start, and any failure to start the browser is ignored.
            if (AppStart.is_oem)
            {
            }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start("http://help.example/help/sfxt_tjcx/thread-258-1-1.aspx");
                }
                catch
                {

                }
            }
        }
        //选择收费项目
        private void treeView2_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            //如果事件是点鼠标引发
            if (e.Action == TreeViewAction.ByMouse)
            {
                //获得当前节点对象
                TreeNode nd = e.Node;
                //获得选中节点的级别
                int nLevel = nd.Level;
                //节点级别是0为父节点,将所有子节点状态设置成与父节点一样
                if (nLevel == 0)
                {
                    // Handles only mouse clicks. The Checked changes made here raise AfterCheck
                    // again with a non-mouse action, and the ByMouse filter stops that from
                    // cascading. A click on the root gives every child the root's state.
                    if (nd.Nodes.Count > 0)
                    {
                        for (int i = 0; i < nd.Nodes.Count; i++)
                        {
                            if (nd.Checked)
                            {
                                nd.Nodes[i].Checked = true;
                            }
                            else
                            {
                                nd.Nodes[i].Checked = false;
                            }
                        }
                    }
                }
                else if (nLevel == 1)
                {
                    //节点级别是1为子节点,按选中的子节点数设置父节点状态
                    TreeNode tp = nd.Parent;


                    // A click on a child checks the root when at least one child is checked and
                    // unchecks it when none is. With all children unchecked, getfeeitem_new yields
                    // nothing and a query shows no rooms.
                    int selectedcount = 0;
                    for (int i = 0; i < tp.Nodes.Count; i++)
                    {
                        if (tp.Nodes[i].Checked)
                        {
                            selectedcount++;
                        }
                    }
                    if (selectedcount == 0)
                    {
                        tp.Checked = false;
                    }
                    else
                    {
                        tp.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the building list in line with the chosen community. A blank community leaves only
        /// the blank building entry, replacing the flat list from BulidbuildingTrees.
        /// </summary>
        private void city_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.city_id.Text == "")
            {
                this.user_building.Items.Clear();
                this.user_building.Items.Add("");
            }
            else
            {
                // The community name is mapped back to its id before its buildings are read. If
                // the community has no buildings, the current building list is left as it was.
                string scity_id = getcity_id(this.city_id.Text);
                DataSet ds = new DataSet();
                 if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + scity_id.Replace("'", "''") + "'", ref ds)<1)
                 {
                     return;
                 }

                 // The list is rebuilt with a leading blank entry, so no building filter is
                 // selected until the user picks one.
                 this.user_building.Items.Clear();
                 this.user_building.Items.Add("");
                 for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
                 {
                     this.user_building.Items.Add(ds.Tables[0].Rows[j]["wb_name"].ToString());
                 }

            }
        }

        private void user_building_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer's component container, which holds imageList1, and then the form's
        /// own resources.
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
        /// Creates the controls and wires their events. BN_Export starts disabled, and its two
        /// sub-items carry the list and detail export handlers. Both grids connect BeginSort and
        /// EndSort so their total rows are taken out and put back around sorting.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmyscx));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Export = new DevComponents.DotNetBar.ButtonItem();
            this.BN_export_list = new DevComponents.DotNetBar.ButtonItem();
            this.BN_export_mx = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Close = new DevComponents.DotNetBar.ButtonItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.table2 = new XPTable.Models.Table();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.collapsibleSplitter1 = new CollapsibleSplitter();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.t_paytime_end = new System.Windows.Forms.DateTimePicker();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.datasrc = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.RM_SRVID_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.wglx_id_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.user_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).BeginInit();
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
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_Find,
            this.BN_Export,
            this.BN_Help,
            this.BN_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(774, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 53;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_Find
            // 
            this.BN_Find.BeginGroup = true;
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
            this.BN_Export.BeginGroup = true;
            this.BN_Export.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Export.Enabled = false;
            this.BN_Export.GlobalName = "bPrint";
            this.BN_Export.Image = global::BrasaTro.Properties.Resources.sys_backup;
            this.BN_Export.ImagePaddingHorizontal = 8;
            this.BN_Export.Name = "BN_Export";
            this.BN_Export.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_export_list,
            this.BN_export_mx});
            this.BN_Export.Text = "导出";
            // 
            // BN_export_list
            // 
            this.BN_export_list.ImagePaddingHorizontal = 8;
            this.BN_export_list.Name = "BN_export_list";
            this.BN_export_list.Text = "房间应收列表";
            this.BN_export_list.Click += new System.EventHandler(this.BN_export_list_Click);
            // 
            // BN_export_mx
            // 
            this.BN_export_mx.ImagePaddingHorizontal = 8;
            this.BN_export_mx.Name = "BN_export_mx";
            this.BN_export_mx.Text = "房间应收明细";
            this.BN_export_mx.Click += new System.EventHandler(this.BN_export_mx_Click);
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
            // BN_Close
            // 
            this.BN_Close.BeginGroup = true;
            this.BN_Close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Close.ImagePaddingHorizontal = 8;
            this.BN_Close.Name = "BN_Close";
            this.BN_Close.Text = "关闭";
            this.BN_Close.Click += new System.EventHandler(this.BN_Close_Click);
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
            this.panel1.Size = new System.Drawing.Size(767, 425);
            this.panel1.TabIndex = 54;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.customTabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(178, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(589, 425);
            this.panel2.TabIndex = 50;
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.Controls.Add(this.tabPage2);
            this.customTabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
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
            this.customTabControl1.ImageList = this.imageList1;
            this.customTabControl1.ItemSize = new System.Drawing.Size(150, 22);
            this.customTabControl1.Location = new System.Drawing.Point(0, 0);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(589, 425);
            this.customTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(581, 394);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "房间应收列表";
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
            this.table1.Location = new System.Drawing.Point(5, 5);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(571, 383);
            this.table1.TabIndex = 48;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.BeginSort += new XPTable.Events.ColumnEventHandler(this.table1_BeginSort);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.table2);
            this.tabPage2.ImageIndex = 0;
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(581, 394);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "房间应收明细";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // table2
            // 
            this.table2.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.table2.GridLines = XPTable.Models.GridLines.Both;
            this.table2.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table2.Location = new System.Drawing.Point(5, 5);
            this.table2.Name = "table2";
            this.table2.Size = new System.Drawing.Size(571, 383);
            this.table2.TabIndex = 49;
            this.table2.Text = "table2";
            this.table2.EndSort += new XPTable.Events.ColumnEventHandler(this.table2_EndSort);
            this.table2.BeginSort += new XPTable.Events.ColumnEventHandler(this.table2_BeginSort);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "report.png");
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
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 425);
            this.collapsibleSplitter1.TabIndex = 49;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = VisualStyles.XP;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.t_paytime_end);
            this.groupPanel1.Controls.Add(this.labelX8);
            this.groupPanel1.Controls.Add(this.datasrc);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.RM_SRVID_select);
            this.groupPanel1.Controls.Add(this.labelX27);
            this.groupPanel1.Controls.Add(this.wglx_id_select);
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
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.user_id);
            this.groupPanel1.Controls.Add(this.user_name);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(170, 425);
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
            this.groupPanel1.TabIndex = 48;
            // 
            // t_paytime_end
            // 
            this.t_paytime_end.Checked = false;
            this.t_paytime_end.CustomFormat = "yyyy-MM-dd";
            this.t_paytime_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_paytime_end.Location = new System.Drawing.Point(63, 317);
            this.t_paytime_end.Name = "t_paytime_end";
            this.t_paytime_end.ShowCheckBox = true;
            this.t_paytime_end.Size = new System.Drawing.Size(100, 21);
            this.t_paytime_end.TabIndex = 131;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(6, 320);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(54, 20);
            this.labelX8.TabIndex = 130;
            this.labelX8.Text = "收费截止";
            // 
            // datasrc
            // 
            this.datasrc.DisplayMember = "Text";
            this.datasrc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.datasrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.datasrc.FormattingEnabled = true;
            this.datasrc.Location = new System.Drawing.Point(62, 237);
            this.datasrc.Name = "datasrc";
            this.datasrc.Size = new System.Drawing.Size(100, 22);
            this.datasrc.TabIndex = 129;
            this.datasrc.SelectedIndexChanged += new System.EventHandler(this.datasrc_SelectedIndexChanged);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(5, 241);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(54, 20);
            this.labelX4.TabIndex = 128;
            this.labelX4.Text = "数据来源";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(5, 160);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(54, 20);
            this.labelX3.TabIndex = 127;
            this.labelX3.Text = "收费对象";
            // 
            // RM_SRVID_select
            // 
            this.RM_SRVID_select.DisplayMember = "Text";
            this.RM_SRVID_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.RM_SRVID_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RM_SRVID_select.FormattingEnabled = true;
            this.RM_SRVID_select.Location = new System.Drawing.Point(62, 156);
            this.RM_SRVID_select.Name = "RM_SRVID_select";
            this.RM_SRVID_select.Size = new System.Drawing.Size(100, 22);
            this.RM_SRVID_select.TabIndex = 126;
            // 
            // labelX27
            // 
            this.labelX27.BackColor = System.Drawing.Color.Transparent;
            this.labelX27.Location = new System.Drawing.Point(5, 133);
            this.labelX27.Name = "labelX27";
            this.labelX27.Size = new System.Drawing.Size(54, 20);
            this.labelX27.TabIndex = 125;
            this.labelX27.Text = "客户类型";
            // 
            // wglx_id_select
            // 
            this.wglx_id_select.DisplayMember = "Text";
            this.wglx_id_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.wglx_id_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wglx_id_select.FormattingEnabled = true;
            this.wglx_id_select.Location = new System.Drawing.Point(62, 129);
            this.wglx_id_select.Name = "wglx_id_select";
            this.wglx_id_select.Size = new System.Drawing.Size(100, 22);
            this.wglx_id_select.TabIndex = 124;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(5, 346);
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
            this.treeView2.Location = new System.Drawing.Point(5, 372);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(157, 46);
            this.treeView2.TabIndex = 107;
            this.treeView2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterCheck);
            // 
            // t_feetime_end
            // 
            this.t_feetime_end.Checked = false;
            this.t_feetime_end.CustomFormat = "yyyy-MM-dd";
            this.t_feetime_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_feetime_end.Location = new System.Drawing.Point(62, 290);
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
            this.t_feetime_start.Location = new System.Drawing.Point(62, 264);
            this.t_feetime_start.Name = "t_feetime_start";
            this.t_feetime_start.ShowCheckBox = true;
            this.t_feetime_start.Size = new System.Drawing.Size(100, 21);
            this.t_feetime_start.TabIndex = 105;
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(5, 293);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(54, 20);
            this.labelX17.TabIndex = 104;
            this.labelX17.Text = "计费截止";
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(5, 266);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(54, 20);
            this.labelX18.TabIndex = 103;
            this.labelX18.Text = "计费起始";
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(5, 187);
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
            this.city_id.Location = new System.Drawing.Point(62, 183);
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
            this.house_usage_select.Location = new System.Drawing.Point(62, 102);
            this.house_usage_select.Name = "house_usage_select";
            this.house_usage_select.Size = new System.Drawing.Size(100, 22);
            this.house_usage_select.TabIndex = 88;
            // 
            // labelX35
            // 
            this.labelX35.BackColor = System.Drawing.Color.Transparent;
            this.labelX35.Location = new System.Drawing.Point(5, 106);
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
            this.labelX5.Size = new System.Drawing.Size(55, 17);
            this.labelX5.TabIndex = 46;
            this.labelX5.Text = "查询条件";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(5, 214);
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
            this.user_building.Location = new System.Drawing.Point(62, 210);
            this.user_building.Name = "user_building";
            this.user_building.Size = new System.Drawing.Size(100, 22);
            this.user_building.TabIndex = 60;
            this.user_building.SelectedIndexChanged += new System.EventHandler(this.user_building_SelectedIndexChanged);
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.Location = new System.Drawing.Point(5, 79);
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
            this.user_status.Location = new System.Drawing.Point(62, 75);
            this.user_status.Name = "user_status";
            this.user_status.Size = new System.Drawing.Size(100, 22);
            this.user_status.TabIndex = 54;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(5, 25);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(54, 20);
            this.labelX1.TabIndex = 45;
            this.labelX1.Text = "房间编号";
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(62, 23);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(100, 21);
            this.user_id.TabIndex = 46;
            this.user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_KeyDown);
            // 
            // user_name
            // 
            this.user_name.Border.Class = "TextBoxBorder";
            this.user_name.Location = new System.Drawing.Point(62, 49);
            this.user_name.Name = "user_name";
            this.user_name.Size = new System.Drawing.Size(100, 21);
            this.user_name.TabIndex = 48;
            this.user_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_name_KeyDown);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(5, 52);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(54, 20);
            this.labelX2.TabIndex = 47;
            this.labelX2.Text = "客户名称";
            // 
            // frmyscx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 461);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmyscx";
            this.Text = "应收查询";
            this.Load += new System.EventHandler(this.frmyscx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table2)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
