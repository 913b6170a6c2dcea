/*
 * A WinForms report window lists periodic fee items per room, together with how many periods or
 * days each one is unpaid up to a chosen cutoff date. The constructor fills the filter controls
 * (city, building, status, usage, billing target, sort order and a fee-item tree) from database
 * lookups and restores the user's saved sort choice. BN_Find_Click turns those filters into SQL
 * and reads the matching wg_feermmx/wg_userinit rows. It works out the arrears for each row, sorts
 * the rows through a DataView and loads them into the XPTable grid, whose 12 columns
 * InitDataGridView must define in the same order. BN_Export_Click copies the grid into a
 * ten-column table and writes a spreadsheet. BN_rebuild_Click rewrites each fee item's last paid
 * date from the newest row in its payment history.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using DevComponents.DotNetBar;
using XPTable.Models;
using XPTable.Renderers;
using XPTable.Events;
using System.Drawing.Printing;
using System.Drawing;

namespace BrasaTro
{
    /// <summary>
    /// Form that filters, computes and shows unpaid periods for periodic fee items, and can export
    /// them or refresh last-paid dates.
    /// </summary>
    public class frmzqsfstatus : System.Windows.Forms.Form
    {
        /// <summary>
        /// True while the constructor fills the controls, so that setting sort_key.SelectedIndex in
        /// code does not start a query through sort_key_SelectedIndexChanged.
        /// </summary>
        private bool isinit = false;
        private Bar bar3;
        private ButtonItem BN_Find;
        private ButtonItem BN_Export;
        private ButtonItem BN_Help;
        private ButtonItem BN_Close;
        private Panel panel1;
        private Panel panel2;
        private CustomTabControl customTabControl1;
        private TabPage tabPage1;
        private Table table1;
        private CollapsibleSplitter collapsibleSplitter1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx RM_SRVID_select;
        private LabelX labelX43;
        public DevComponents.DotNetBar.Controls.ComboBoxEx user_status_select;
        private LabelX labelX3;
        private LabelX labelX7;
        private TreeView treeView2;
        private LabelX labelX11;
        private DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
        private DevComponents.DotNetBar.Controls.ComboBoxEx house_usage_select;
        private LabelX labelX35;
        private LabelX labelX5;
        private LabelX labelX6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx user_building;
        private LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.Controls.ComboBoxEx sort_key;
        private LabelX labelX2;
        private LabelX labelX4;
        private DateTimePicker endtime_select;
        private ButtonItem BN_rebuild;
        /// <summary>
        /// Designer container; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public frmzqsfstatus()
        {
            InitializeComponent();
            // The form is sized to the screen's working area here, and frmzqsfstatus_Load also
            // maximizes it.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            // Raised before any combo box is filled, so SelectedIndexChanged handlers that check
            // isinit ignore these programmatic changes.
            isinit = true;
            try
            {
                // The accessible city list is stored on AppStart and inserted verbatim into the
                // IN(...) lists of BulidbuildingTrees and BN_Find_Click, so it must be loaded
                // before either of them runs.
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
                BulidFeeItemTrees();
                RM_SRVID_select.Items.Clear();
                // The blank first entry means "no filter": BN_Find_Click adds an RM_SRVID
                // condition only for the two named choices, none (0) or customer (1, 2).
                RM_SRVID_select.Items.Add("");
                RM_SRVID_select.Items.Add("无");
                RM_SRVID_select.Items.Add("客户");
                RM_SRVID_select.SelectedIndex = 0;
                user_status_select.Items.Clear();
                // Index 0 stays blank for the same reason, and the status options are appended
                // after it.
                user_status_select.Items.Add("");
                AppStart.setsyslbcs("user_status", ref user_status_select);
                house_usage_select.Items.Clear();
                house_usage_select.Items.Add("");
                AppStart.setsyslbcs("house_usage", ref house_usage_select);
                BulidbuildingTrees();
                // The order of these five entries is significant, because BN_Find_Click maps
                // SelectedIndex 0 to 4 to fixed sort expressions.
                sort_key.Items.Clear();
                sort_key.Items.Add("房间顺序升序");
                sort_key.Items.Add("欠费周期升序");
                sort_key.Items.Add("欠费周期降序");
                sort_key.Items.Add("缴费截止升序");
                sort_key.Items.Add("缴费截止降序");
                sort_key.SelectedIndex = 0;
                string ssortkey = "0";
                // Reads the sort index that BN_Find_Click saved for this login. The default "0" is
                // kept when nothing is stored.
                AppStart.get_user_key(AppStart.sLoginId, "frmzqsfstatus_sort_key", ref ssortkey);
                try
                {
                    // If the stored text is not a valid index, the exception is swallowed and the
                    // earlier selection of index 0 stays.
                    sort_key.SelectedIndex = Basicfs.getint(ssortkey);
                }
                catch
                {
                }
                // Columns are defined inside the outer try, so if an earlier lookup throws, the
                // grid is left without a column model.
                InitDataGridView();
            }
            catch
            {
            }
            // Cleared only after all controls are filled. Any exception above is swallowed, so the
            // flag is always reset and the form still opens.
            isinit = false;
            AddMsg("Ready");
        }
        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }
        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal. Null becomes
        /// an empty string, so callers never get null back.
        /// </summary>
        private static string sqlsafe(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
        /// <summary>
        /// Fills only the city list. The building list keeps just its blank entry until
        /// city_id_SelectedIndexChanged loads the buildings of the chosen city.
        /// </summary>
        private void BulidbuildingTrees()
        {
            city_id.Items.Clear();
            user_building.Items.Clear();
            city_id.Items.Add("");
            user_building.Items.Add("");
            DataSet ds = new DataSet();
            string sSql = "";
            sSql = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int nRet = 0;
            nRet = AppStart.DataResp.Readdata(sSql, ref ds);
            // With no accessible cities, only the blank entries remain, and the city and building
            // filters can add no conditions.
            if (nRet < 1)
            {
                return;
            }
            // The loop trusts Readdata's return value as the row count of Tables[0].
            for (int i = 0; i < nRet; i++)
            {
                city_id.Items.Add(ds.Tables[0].Rows[i]["city_name"].ToString());
            }
        }
        /// <summary>
        /// Builds a two-level tree: one root whose children are the fee names of periodic items of
        /// the listed types and styles, all checked by default.
        /// </summary>
        private void BulidFeeItemTrees()
        {
            treeView2.Nodes.Clear();
            TreeNode dForm = new TreeNode();
            dForm.Text = "全部";
            dForm.Checked = true;
            DataSet ds = new DataSet();
            int nRet = 0;
            nRet = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_type in('普通费用', '附属建筑费用') and fee_sffs='周期性' and fee_style in('02', '03', '04', '05') order by fee_no", ref ds);
            // With no matching items, the root gets a "no fee items" label and no children, so
            // getfeeitem_new yields nothing and a search stops before querying.
            if (nRet < 1)
            {
                dForm.Text = "无收费项目";
                treeView2.Nodes.Add(dForm);
                return;
            }
            try
            {
                for (int i = 0; i < nRet; i++)
                {
                    TreeNode dNode = new TreeNode();
                    dNode.Text = ds.Tables[0].Rows[i]["fee_name"].ToString();
                    dNode.Checked = true;
                    dForm.Nodes.Add(dNode);
                }
                treeView2.Nodes.Add(dForm);
                // Nodes are added before expanding, because ExpandAll only affects nodes already
                // in the tree.
                dForm.ExpandAll();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Reloads the building list whenever the city changes, using the city id looked up by the
        /// displayed name.
        /// </summary>
        private void city_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing the blank city also resets the buildings to the single blank entry, so no
            // stale building can be applied without a city.
            if (city_id.Text == "")
            {
                user_building.Items.Clear();
                user_building.Items.Add("");
                return;
            }
            string sscity_id = getcity_id(city_id.Text);
            DataSet ds = new DataSet();
            int nRet = AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlsafe(sscity_id) + "'", ref ds);
            // If the city has no buildings, the method returns before clearing, so the previous
            // building list stays as it was.
            if (nRet < 1)
            {
                return;
            }
            user_building.Items.Clear();
            user_building.Items.Add("");
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                user_building.Items.Add(ds.Tables[0].Rows[i]["wb_name"].ToString());
            }
        }
        /// <summary>
        /// Maps a city name to its id through the first matching row. An empty string is returned
        /// when nothing matches.
        /// </summary>
        private string getcity_id(string scity_name)
        {
            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + sqlsafe(scity_name) + "'", ref ds) > 0)
            {
                return ds.Tables[0].Rows[0]["city_id"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Looks up a building id by city id and building name together, so that same-named
        /// buildings in different cities stay apart. An empty string is returned when nothing
        /// matches.
        /// </summary>
        private string getcitybuild_id(string scity_id, string sbuild_name)
        {
            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlsafe(scity_id) + "' and wb_name='" + sqlsafe(sbuild_name) + "'", ref ds) > 0)
            {
                return ds.Tables[0].Rows[0]["wb_id"].ToString();
            }
            else
            {
                return "";
            }
        }
        private void frmzqsfstatus_Load(object sender, System.EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            // Sets the cutoff to the last day of the current month: the first of this month plus
            // one month minus one day. For a date on the 14th of a 30-day month, this gives the
            // 30th.
            endtime_select.Text = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
        }
        private void BN_Close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Keeps the parent and child check boxes in step, but only for mouse clicks. Checked
        /// values set here raise AfterCheck again with a non-mouse action, so the handler does not
        /// recurse.
        /// </summary>
        private void treeView2_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)
            {
                TreeNode node = e.Node;
                int level = node.Level;
                // Checking or unchecking the root copies that state to every fee item under it.
                if (level == 0)
                {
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
                else if (level == 1)
                {
                    // After a child changes, the root is checked when at least one child is
                    // checked and unchecked when none is. Example: unchecking the last of three
                    // checked children unchecks the root.
                    TreeNode parentnode = node.Parent;
                    int nNums = 0;
                    for (int k = 0; k < parentnode.Nodes.Count; k++)
                    {
                        if (parentnode.Nodes[k].Checked)
                        {
                            nNums++;
                        }
                    }
                    if (nNums == 0)
                    {
                        parentnode.Checked = false;
                    }
                    else
                    {
                        parentnode.Checked = true;
                    }
                }
            }
        }
        private void BN_Help_Click(object sender, EventArgs e)
        {
            // Does nothing when the OEM flag is set; otherwise a failure to launch the help page
            // is ignored.
            if (AppStart.is_oem)
            {
                return;
            }
            try
            {
                System.Diagnostics.Process.Start("http://help.example/help/thread-260-1-1.aspx");
            }
            catch
            {
            }
        }
        private void sort_key_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During construction, a change of sort order must not start a search. After that,
            // every change re-runs the query so the new order applies at once.
            if (isinit) return;
            BN_Find_Click(null, null);
        }
        /// <summary>
        /// Returns the fee_no for a fee name only when exactly one row matches. Zero or several
        /// matches give an empty string.
        /// </summary>
        private string getfeeno(string sfee_name)
        {
            DataSet ds = new DataSet();
            int nCount = AppStart.DataResp.Readdata("select fee_no from wg_feeitem where fee_name='" + sqlsafe(sfee_name) + "'", ref ds);
            if (nCount == 1)
            {
                return ds.Tables[0].Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Appends to sResp the fee_no of each checked child, comma separated. Nothing is added
        /// when the tree is empty, the root is unchecked or the root has no children.
        /// </summary>
        private void getfeeitem_new(ref string sResp)
        {
            if (treeView2.Nodes.Count < 1) return;
            TreeNode dNode = treeView2.Nodes[0];
            if (!dNode.Checked) return;
            if (dNode.Nodes.Count == 0) return;
            int nCheckedNums = 0;
            for (int i = 0; i < dNode.Nodes.Count; i++)
            {
                if (dNode.Nodes[i].Checked)
                {
                    nCheckedNums++;
                }
            }
            // Both branches build the same comma list; the single-check branch merely stops after
            // the first checked child.
            if (nCheckedNums == 1)
            {
                for (int i = 0; i < dNode.Nodes.Count; i++)
                {
                    if (dNode.Nodes[i].Checked)
                    {
                        if (sResp == "")
                        {
                            sResp = sResp + getfeeno(dNode.Nodes[i].Text);
                        }
                        else
                        {
                            sResp = sResp + "," + getfeeno(dNode.Nodes[i].Text);
                        }
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < dNode.Nodes.Count; i++)
                {
                    if (dNode.Nodes[i].Checked)
                    {
                        if (sResp == "")
                        {
                            sResp = sResp + getfeeno(dNode.Nodes[i].Text);
                        }
                        else
                        {
                            sResp = sResp + "," + getfeeno(dNode.Nodes[i].Text);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs the search: collect the fee numbers, build the WHERE conditions, read the rows,
        /// compute FEE_QFQS (unpaid periods) for each row, sort, and rebuild the grid. Every exit
        /// path re-enables BN_Find, restores the cursor and hides the wait display.
        /// </summary>
        private void BN_Find_Click(object sender, System.EventArgs e)
        {
            // The disabled button doubles as a busy flag. DoEvents in the row loop lets clicks,
            // Enter in user_id or sort changes arrive during a search, and this check turns them
            // away.
            if (!BN_Find.Enabled) return;
            this.Cursor = Cursors.WaitCursor;
            BN_Find.Enabled = false;
            BN_Export.Enabled = false;
            // The grid is cleared first, so an early return leaves it empty and BN_Export stays
            // disabled.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            string sFeeItem = "";
            getfeeitem_new(ref sFeeItem);
            // With no fee item checked, nothing is queried.
            if (sFeeItem == "")
            {
                BN_Find.Enabled = true;
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                return;
            }
            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();
            // The sort index is saved before querying, so the constructor restores it the next
            // time the form opens.
            AppStart.set_user_key(AppStart.sLoginId, "frmzqsfstatus_sort_key", sort_key.SelectedIndex.ToString());
            // Refreshed on each search, because the query below restricts rows to these cities.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            string sSql = "";
            // Each filter appends " and ..." text, which is later concatenated after the base
            // query's own WHERE conditions.
            if (user_id.Text != "") sSql = sSql + " and wg_userinit.user_id = '" + sqlsafe(user_id.Text) + "' ";
            if (house_usage_select.Text != "")
            {
                sSql = sSql + " and wg_userinit.house_usage='" + sqlsafe(house_usage_select.Text) + "' ";
            }
            if (user_status_select.Text != "")
            {
                sSql = sSql + " and wg_userinit.user_status='" + sqlsafe(user_status_select.Text) + "' ";
            }
            if (RM_SRVID_select.Text != "")
            {
                if (RM_SRVID_select.Text == "无")
                {
                    sSql += " and wg_userinit.RM_SRVID='0' ";
                }
                else if (RM_SRVID_select.Text == "客户")
                {
                    sSql += " and wg_userinit.RM_SRVID in('1', '2') ";
                }
            }
            // The building filter applies only together with a city, because building ids are
            // looked up per city and the building list exists only after a city is chosen.
            if (city_id.Text != "")
            {
                string scity_id = getcity_id(city_id.Text);
                sSql = sSql + " and wg_userinit.city_id='" + sqlsafe(scity_id) + "' ";
                if (user_building.Text != "")
                {
                    string sbuild_id = getcitybuild_id(scity_id, user_building.Text);
                    sSql = sSql + " and wg_userinit.build_id='" + sqlsafe(sbuild_id) + "' ";
                }
            }
            if (sFeeItem != "")
            {
                string sresult = "";
                // Each fee_no is quoted separately, so "F1,F2" becomes 'F1','F2' inside IN(...).
                string[] sarray = sFeeItem.Split(',');
                for (int i = 0; i < sarray.Length; i++)
                {
                    if (sresult == "")
                    {
                        sresult = sresult + "'" + sqlsafe(sarray[i]) + "'";
                    }
                    else
                    {
                        sresult = sresult + ",'" + sqlsafe(sarray[i]) + "'";
                    }
                }
                sSql = sSql + " and wg_feermmx.fee_no in(" + sresult + ") ";
            }
            string sTemp = "";
            sTemp += "select ";
            sTemp += "wg_userinit.user_name as user_name,";
            sTemp += "wg_userinit.user_tel as user_tel,";
            sTemp += "wg_userinit.user_address as user_address,";
            sTemp += "wg_userinit.user_status as user_status,";
            sTemp += "wg_userinit.user_mobile as user_mobile,";
            sTemp += "wg_userinit.user_listid as user_listid,";
            sTemp += "wg_feermmx.user_id as user_id, ";
            sTemp += "wg_feermmx.fee_no as fee_no, ";
            sTemp += "wg_feermmx.fee_type as fee_type, ";
            sTemp += "wg_feermmx.fee_name as fee_name, ";
            sTemp += "wg_feermmx.fee_style as fee_style, ";
            sTemp += "wg_feermmx.fee_price as fee_price, ";
            sTemp += "wg_feermmx.fee_sffs as fee_sffs, ";
            sTemp += "wg_feermmx.fee_zq as fee_zq, ";
            sTemp += "wg_feermmx.fee_zqdw as fee_zqdw, ";
            sTemp += "wg_feermmx.fee_ksdate as fee_ksdate, ";
            sTemp += "wg_feermmx.fee_jsdate as fee_jsdate, ";
            sTemp += "wg_feermmx.fee_sfzq as fee_sfzq, ";
            sTemp += "wg_feermmx.FEE_LASTSFDATE as FEE_LASTSFDATE, ";
            sTemp += "wg_feermmx.feermmx_note as feermmx_note ";
            // Joins fee items to rooms on user_id, limited to accessible cities and to fee rows
            // whose fstatus is '1'.
            sTemp += "from wg_feermmx, wg_userinit where wg_feermmx.user_id=wg_userinit.user_id ";
            sTemp = sTemp + "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            sTemp += "and wg_feermmx.fstatus='1' ";
            DataSet ds = new DataSet();
            int nRet = AppStart.DataResp.Readdata(sTemp + sSql, ref ds);
            // No matching rows: the empty grid stays and BN_Export stays disabled.
            if (nRet < 1)
            {
                BN_Find.Enabled = true;
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                return;
            }
            // A staging table gives a DataView to sort on. FEE_QFQS is typed Decimal so that the
            // arrears sorts compare numbers rather than text.
            DataTable queryresptable = new DataTable("RespTable");
            queryresptable.Columns.Add("RM_LISTID", System.Type.GetType("System.String"));
            queryresptable.Columns.Add("RM_ID", System.Type.GetType("System.String"));
            queryresptable.Columns.Add("CUST_NAME", System.Type.GetType("System.String"));
            queryresptable.Columns.Add("CUST_MOBILE", System.Type.GetType("System.String"));
            queryresptable.Columns.Add("FEE_NO", System.Type.GetType("System.String"));
            queryresptable.Columns.Add("FEE_NAME", System.Type.GetType("System.String"));
            queryresptable.Columns.Add("FEE_SFZQ", System.Type.GetType("System.String"));
            queryresptable.Columns.Add("FEE_KSDATE", System.Type.GetType("System.String"));
            queryresptable.Columns.Add("FEE_LASTSFDATE", System.Type.GetType("System.String"));
            queryresptable.Columns.Add("FEE_QFQS", System.Type.GetType("System.Decimal"));
            queryresptable.Columns.Add("FEE_JSDATE", System.Type.GetType("System.String"));

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow dRow = queryresptable.NewRow();
                dRow["RM_LISTID"] = ds.Tables[0].Rows[i]["user_listid"].ToString();
                dRow["RM_ID"] = ds.Tables[0].Rows[i]["user_id"].ToString();
                dRow["CUST_NAME"] = ds.Tables[0].Rows[i]["user_name"].ToString();
                dRow["CUST_MOBILE"] = ds.Tables[0].Rows[i]["user_mobile"].ToString();
                dRow["FEE_NO"] = ds.Tables[0].Rows[i]["fee_no"].ToString();
                dRow["FEE_NAME"] = ds.Tables[0].Rows[i]["fee_name"].ToString();
                dRow["FEE_SFZQ"] = ds.Tables[0].Rows[i]["fee_sfzq"].ToString();
                dRow["FEE_KSDATE"] = ds.Tables[0].Rows[i]["fee_ksdate"].ToString();
                string s_FEE_LASTSFDATE = ds.Tables[0].Rows[i]["FEE_LASTSFDATE"].ToString();
                string s_FEE_KSDATE = ds.Tables[0].Rows[i]["fee_ksdate"].ToString();
                dRow["FEE_LASTSFDATE"] = ds.Tables[0].Rows[i]["FEE_LASTSFDATE"].ToString();
                // Only the date part of the cutoff picker is kept, by formatting it to yyyy-MM-dd
                // and parsing it back.
                DateTime dt_query = Basicfs.getdatetime(endtime_select.Value.ToString("yyyy-MM-dd"));
                // Arrears are counted from a base date: the fee start date, or the day after the
                // last paid date, whichever is later when both exist. The count is zero when
                // neither date exists or when the cutoff is not after the base.
                if (s_FEE_LASTSFDATE == "")
                {
                    if (s_FEE_KSDATE == "")
                    {
                        dRow["FEE_QFQS"] = 0.00M;
                    }
                    else
                    {
                        DateTime dt_FEE_KSDATE = Basicfs.getdatetime(s_FEE_KSDATE);
                        // For a month cycle unit the count comes from Basicfs.getmonthnums. For
                        // any other unit it is an inclusive day count.
                        if (ds.Tables[0].Rows[i]["FEE_ZQDW"].ToString() == "月")
                        {
                            if (dt_query > dt_FEE_KSDATE)
                            {
                                dRow["FEE_QFQS"] = Basicfs.getmonthnums(dt_FEE_KSDATE, dt_query);
                            }
                            else
                            {
                                dRow["FEE_QFQS"] = 0.00M;
                            }
                        }
                        else
                        {
                            TimeSpan ts = dt_query - dt_FEE_KSDATE;
                            if (dt_query > dt_FEE_KSDATE)
                            {
                                decimal dm = 0.00M;
                                // The +1 makes both end days count: a start on the 1st with a
                                // cutoff on the 10th gives 9 days of difference, plus 1, which is
                                // 10.
                                dm = Convert.ToDecimal(ts.TotalDays + 1);
                                dRow["FEE_QFQS"] = Basicfs.getdecimal(dm.ToString("0.00"));
                            }
                            else
                            {
                                dRow["FEE_QFQS"] = 0.00M;
                            }
                        }
                    }
                }
                else
                {
                    // Payment covers the last paid day itself, so arrears begin the next day. Paid
                    // through the 10th with a cutoff on the 20th gives 9 + 1 = 10 days.
                    DateTime dt_FEE_LASTSFDATE = Basicfs.getdatetime(s_FEE_LASTSFDATE).AddDays(1);
                    if (ds.Tables[0].Rows[i]["FEE_ZQDW"].ToString() == "月")
                    {
                        if (s_FEE_KSDATE == "")
                        {
                            if (dt_query > dt_FEE_LASTSFDATE)
                            {
                                dRow["FEE_QFQS"] = Basicfs.getmonthnums(dt_FEE_LASTSFDATE, dt_query);
                            }
                            else
                            {
                                dRow["FEE_QFQS"] = 0.00M;
                            }
                        }
                        else
                        {
                            DateTime dt_FEE_KSDATE = Basicfs.getdatetime(s_FEE_KSDATE);
                            // A start date later than the day after the last payment takes
                            // precedence, so days before the fee began are not counted.
                            if (dt_FEE_KSDATE > dt_FEE_LASTSFDATE)
                            {
                                if (dt_query > dt_FEE_KSDATE)
                                {
                                    dRow["FEE_QFQS"] = Basicfs.getmonthnums(dt_FEE_KSDATE, dt_query);
                                }
                                else
                                {
                                    dRow["FEE_QFQS"] = 0.00M;
                                }
                            }
                            else
                            {
                                if (dt_query > dt_FEE_LASTSFDATE)
                                {
                                    dRow["FEE_QFQS"] = Basicfs.getmonthnums(dt_FEE_LASTSFDATE, dt_query);
                                }
                                else
                                {
                                    dRow["FEE_QFQS"] = 0.00M;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (s_FEE_KSDATE == "")
                        {
                            if (dt_query > dt_FEE_LASTSFDATE)
                            {
                                TimeSpan ts = dt_query - dt_FEE_LASTSFDATE;
                                decimal dm = 0.00M;
                                // This branch casts to int, which drops any fraction of a day
                                // before the value is stored.
                                dm = (int)(ts.TotalDays + 1);
                                dRow["FEE_QFQS"] = Basicfs.getdecimal(dm.ToString("0.00"));
                            }
                            else
                            {
                                dRow["FEE_QFQS"] = 0.00M;
                            }
                        }
                        else
                        {
                            DateTime dt_FEE_KSDATE = Basicfs.getdatetime(s_FEE_KSDATE);
                            if (dt_FEE_KSDATE > dt_FEE_LASTSFDATE)
                            {
                                TimeSpan ts = dt_query - dt_FEE_KSDATE;
                                if (dt_query > dt_FEE_KSDATE)
                                {
                                    decimal dm = 0.00M;
                                    dm = Convert.ToDecimal(ts.TotalDays + 1);
                                    dRow["FEE_QFQS"] = Basicfs.getdecimal(dm.ToString("0.00"));
                                }
                                else
                                {
                                    dRow["FEE_QFQS"] = 0.00M;
                                }
                            }
                            else
                            {
                                if (dt_query > dt_FEE_LASTSFDATE)
                                {
                                    TimeSpan ts = dt_query - dt_FEE_LASTSFDATE;
                                    decimal dm = 0.00M;
                                    dm = Convert.ToDecimal(ts.TotalDays + 1);
                                    dRow["FEE_QFQS"] = Basicfs.getdecimal(dm.ToString("0.00"));
                                }
                                else
                                {
                                    dRow["FEE_QFQS"] = 0.00M;
                                }
                            }
                        }
                    }
                }
                // The cycle end date is shown as stored and plays no part in the arrears count.
                dRow["FEE_JSDATE"] = ds.Tables[0].Rows[i]["FEE_JSDATE"].ToString();

                queryresptable.Rows.Add(dRow);
                // Commits each added row as unchanged.
                queryresptable.AcceptChanges();
            }
            DataView sortqueryview = queryresptable.DefaultView;
            // Indexes map to the sort_key entries in the order the constructor added them, and any
            // other index falls back to room order. FEE_LASTSFDATE is a string column, so the two
            // date sorts compare text.
            if (sort_key.SelectedIndex == 0)
            {
                sortqueryview.Sort = "RM_LISTID asc";
            }
            else if (sort_key.SelectedIndex == 1)
            {
                sortqueryview.Sort = "FEE_QFQS asc";
            }
            else if (sort_key.SelectedIndex == 2)
            {
                sortqueryview.Sort = "FEE_QFQS desc";
            }
            else if (sort_key.SelectedIndex == 3)
            {
                sortqueryview.Sort = "FEE_LASTSFDATE asc";
            }
            else if (sort_key.SelectedIndex == 4)
            {
                sortqueryview.Sort = "FEE_LASTSFDATE desc";
            }
            else
            {
                sortqueryview.Sort = "RM_LISTID asc";
            }
            // ToTable copies the rows in the view's sort order, so index i below walks the sorted
            // sequence and i + 1 is the row number shown.
            DataTable sortqueryviewTable = sortqueryview.ToTable();
            // Each row gets exactly 12 cells, in the same order as the 12 columns in
            // InitDataGridView; getprinttable reads them back by position.
            Row[] rows = new Row[sortqueryviewTable.Rows.Count];
            for (int i = 0; i < sortqueryviewTable.Rows.Count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                rows[i] = new Row();
                rows[i].Cells.Add(new Cell((i + 1).ToString()));
                // Cell 1 is the unchecked selection box for the check box column.
                rows[i].Cells.Add(new Cell("", true));
                rows[i].Cells.Add(new Cell(sortqueryviewTable.Rows[i]["RM_ID"].ToString()));
                rows[i].Cells.Add(new Cell(sortqueryviewTable.Rows[i]["CUST_NAME"].ToString()));
                rows[i].Cells.Add(new Cell(sortqueryviewTable.Rows[i]["CUST_MOBILE"].ToString()));
                rows[i].Cells.Add(new Cell(sortqueryviewTable.Rows[i]["FEE_NO"].ToString()));
                rows[i].Cells.Add(new Cell(sortqueryviewTable.Rows[i]["FEE_NAME"].ToString()));
                // The arrears cell (index 10) is built from a decimal value, which is why
                // getprinttable reads its Data rather than its Text.
                rows[i].Cells.Add(new Cell(sortqueryviewTable.Rows[i]["FEE_SFZQ"].ToString()));
                //收费开始日期
                rows[i].Cells.Add(new Cell(sortqueryviewTable.Rows[i]["FEE_KSDATE"].ToString()));
                //缴费截止日期
                rows[i].Cells.Add(new Cell(sortqueryviewTable.Rows[i]["FEE_LASTSFDATE"].ToString()));
                //欠费期数
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(sortqueryviewTable.Rows[i]["FEE_QFQS"].ToString())));
                //周期结束
                rows[i].Cells.Add(new Cell(sortqueryviewTable.Rows[i]["FEE_JSDATE"].ToString()));
            }
            // The new model is swapped in inside BeginUpdate/EndUpdate, so the grid redraws once
            // with all rows. The row height is set again because a new TableModel is created here.
            table1.BeginUpdate();
            table1.TableModel = new TableModel(rows);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
            // Export is enabled only after a search has filled the grid.
            BN_Export.Enabled = true;
            BN_Find.Enabled = true;
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
        }
        /// <summary>
        /// Defines the grid's 12 columns once, at construction. Their positions must match the cell
        /// order in BN_Find_Click and the indexes read in getprinttable.
        /// </summary>
        private void InitDataGridView()
        {
            // Prepare the columns
            table1.BeginUpdate();
            // Column index 5 holds fee_no and index 6 holds the fee name. getprinttable skips
            // index 5 and the check box column at index 1.
            Column[] cols = new Column[12];
            //行头
            cols[0] = commonclass.getTextcolumn("序号", 55, 1, false, true, false, "rowindex", 0);
            cols[1] = commonclass.getCheckBoxColumn("选择", 40, 1, true, false, true, "rowselect", 2);
            cols[2] = commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth", 100), 1, false, true, true, "user_id", 5);
            cols[3] = commonclass.getTextcolumn("客户名称", AppStart.getwidthconfig("frmuser_username_colwidth", 180), 1, false, true, true, "user_name", 6);
            cols[4] = commonclass.getTextcolumn("手机号码", 90, 1, false, true, true, "user_mobile", 3);
            cols[5] = commonclass.getTextcolumn("收费项目", 120, 1, false, false, true, "fee_no", 3);
            cols[6] = commonclass.getTextcolumn("收费项目", 120, 1, false, true, true, "fee_no", 3);
            cols[7] = commonclass.getTextcolumn("收费周期数", 80, 1, false, true, true, "end_time", 4);
            cols[8] = commonclass.getTextcolumn("收费开始日期", 100, 1, false, true, true, "fee_end", 4);
            cols[9] = commonclass.getTextcolumn("缴费截止日期", 100, 1, false, true, true, "fee_overdays", 3);
            cols[10] = commonclass.getNumbercolumn("欠费期数", 100, 1, false, true, true, "fee_overdays", 3);
            cols[11] = commonclass.getTextcolumn("收费结束日期", 100, 1, false, true, true, "fee_overdays", 3);
            this.table1.ColumnModel = new ColumnModel(cols);
            // An empty TableModel is set here so that RowHeight can be assigned before any search
            // runs.
            this.table1.HeaderRenderer = new GradientHeaderRenderer();
            this.table1.TableModel = new TableModel();
            //默认行高
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            //整个行都被选中
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }
        /// <summary>
        /// Copies the grid into a ten-column string table, k1 to k10, for export. It takes cells 0,
        /// 2, 3, 4 and 6 to 11, in the same order as the ExeclColumn headers in BN_Export_Click.
        /// </summary>
        private DataTable getprinttable()
        {
            DataTable tempDt = new DataTable("Readdata");
            tempDt.Columns.Add(new System.Data.DataColumn("k1", System.Type.GetType("System.String")));
            tempDt.Columns.Add(new System.Data.DataColumn("k2", System.Type.GetType("System.String")));
            tempDt.Columns.Add(new System.Data.DataColumn("k3", System.Type.GetType("System.String")));
            tempDt.Columns.Add(new System.Data.DataColumn("k4", System.Type.GetType("System.String")));
            tempDt.Columns.Add(new System.Data.DataColumn("k5", System.Type.GetType("System.String")));
            tempDt.Columns.Add(new System.Data.DataColumn("k6", System.Type.GetType("System.String")));
            tempDt.Columns.Add(new System.Data.DataColumn("k7", System.Type.GetType("System.String")));
            tempDt.Columns.Add(new System.Data.DataColumn("k8", System.Type.GetType("System.String")));
            tempDt.Columns.Add(new System.Data.DataColumn("k9", System.Type.GetType("System.String")));
            tempDt.Columns.Add(new System.Data.DataColumn("k10", System.Type.GetType("System.String")));

            // Reads whatever rows the grid holds now, so a header-click sort in the grid is
            // reflected in the export order.
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                // DoEvents keeps the window responsive during long exports; BN_Export is already
                // disabled by the caller.
                System.Windows.Forms.Application.DoEvents();
                tempDt.Rows.Add(new string[] { 
                    table1.TableModel.Rows[i].Cells[0].Text, 
                    table1.TableModel.Rows[i].Cells[2].Text, 
                    table1.TableModel.Rows[i].Cells[3].Text, 
                    table1.TableModel.Rows[i].Cells[4].Text, 
                    table1.TableModel.Rows[i].Cells[6].Text, 
                    table1.TableModel.Rows[i].Cells[7].Text, 
                    table1.TableModel.Rows[i].Cells[8].Text, 
                    table1.TableModel.Rows[i].Cells[9].Text, 
                    table1.TableModel.Rows[i].Cells[10].Data.ToString(), 
                    table1.TableModel.Rows[i].Cells[11].Text 
                });
            }
            return tempDt;
        }
        /// <summary>
        /// Pressing Enter in the room number box runs the same search as the Find button.
        /// </summary>
        private void user_id_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BN_Find_Click(null, null);
            }
        }
        private void BN_Export_Click(object sender, System.EventArgs e)
        {
            // An empty path ends the export before any state is changed.
            string save_path = Basicfs.GetSavePathName("房间周期收费状况统计表.xls");
            if (save_path == "") return;
            this.Cursor = Cursors.WaitCursor;
            BN_Export.Enabled = false;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();
            // Passes ten column headers with widths for a spreadsheet built from getprinttable;
            // the headers must stay in the same order as the k1 to k10 values.
            bool bFlag = DataToXSL.CreateXLS("房间周期收费状况统计表", new ExeclColumn[]{
                                new ExeclColumn("序号",10,1),
                                new ExeclColumn("房间编号",15,1),
                                new ExeclColumn("客户名称",20,1),
                                new ExeclColumn("手机号",15,1),
                                new ExeclColumn("收费项目",20,1),
                                new ExeclColumn("收费周期数",15,1),
                                new ExeclColumn("收费开始日期",15,1),
                                new ExeclColumn("缴费截止日期",15,1),
                                new ExeclColumn("欠费期数",15,1),
                                new ExeclColumn("收费结束日期",15,1)
                                }, getprinttable(), save_path, true);
            AppStart.HideWait();
            BN_Export.Enabled = true;
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            // The result flag decides between a success and a failure message; the buttons and
            // cursor are already restored either way.
            if (bFlag)
            {
                AddMsg("导出成功!");
                System.Windows.Forms.MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                AddMsg("导出失败!");
                System.Windows.Forms.MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// After the grid sorts by a column header, the row index column is renumbered so it reads
        /// 1, 2, 3 in display order.
        /// </summary>
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            commonclass.BuildRowIndex(table1);
        }
        /// <summary>
        /// Rebuilds FEE_LASTSFDATE and FEE_LASTSFFPHID for every fee item from its newest payment
        /// history row, using FEE_LASTSFDATEUPBZ as a per-row done flag.
        /// </summary>
        private void BN_rebuild_Click(object sender, System.EventArgs e)
        {
            // The second button, Cancel, is the default, so pressing Enter does not start the bulk
            // update.
            if (System.Windows.Forms.MessageBox.Show("请注意,即将更新房间收费设置项目参数,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) return;
            this.Cursor = Cursors.WaitCursor;
            BN_rebuild.Enabled = false;
            AddMsg("正在更新,请稍候...");
            AppStart.ShowWait();
            // Passes the table, the flag column name, an ALTER statement that adds it with default
            // '1', and an update that sets it to '0'.
            AppStart.up_sysdb_cols("wg_feermmx", "FEE_LASTSFDATEUPBZ", "alter table wg_feermmx add FEE_LASTSFDATEUPBZ varchar(20) null default '1'", "update wg_feermmx set FEE_LASTSFDATEUPBZ='0'");
            // Every flag is set to '0' so the select below returns all fee rows, whether or not
            // the column was just added.
            AppStart.DataResp.Execcommand("update wg_feermmx set FEE_LASTSFDATEUPBZ='0'");
            DataSet ds = new DataSet();
            int nRows = AppStart.DataResp.Readdata("select * from wg_feermmx where FEE_LASTSFDATEUPBZ='0'", ref ds);
            if (nRows < 1)
            {
                BN_rebuild.Enabled = true;
                AddMsg("Ready");
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
                System.Windows.Forms.MessageBox.Show("无房间收费项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Progress step per row: with 400 rows each step is 0.25, so after 3 rows the cast
            // gives position 0 and after 4 rows position 1.
            decimal wb_nums = 100.00M / nRows;
            int wb_value = 0;
            AppStart.ShowWaitMsg("正在更新,请稍候...");
            for (int i = 0; i < nRows; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                string suser_id = ds.Tables[0].Rows[i]["user_id"].ToString();
                string sfee_no = ds.Tables[0].Rows[i]["fee_no"].ToString();
                DataSet ds_fph = new DataSet();
                // Fetches one history row for this room and fee, the one with the latest end_time,
                // which becomes the new last paid date.
                int nRow1 = AppStart.DataResp.Readdata("select top 1 * from wg_feerecs_his where user_id='" + sqlsafe(suser_id) + "' and fee_no='" + sqlsafe(sfee_no) + "' order by end_time desc", ref ds_fph);
                // With no payment history, only the flag is set to '1', and the existing
                // FEE_LASTSFDATE stays as it is.
                if (nRow1 == 0)
                {
                    AppStart.DataResp.Execcommand("update wg_feermmx set FEE_LASTSFDATEUPBZ='1' where user_id='" + sqlsafe(suser_id) + "' and fee_no='" + sqlsafe(sfee_no) + "'");
                    wb_value++;
                    AppStart.ShowWaitPos((int)(wb_nums * wb_value));
                    continue;
                }
                string fph_id = ds_fph.Tables[0].Rows[0]["fph_id"].ToString();
                string fee_end = ds_fph.Tables[0].Rows[0]["end_time"].ToString();
                // The update is keyed on user_id and fee_no, so every wg_feermmx row with that
                // pair gets the same last paid date and receipt id.
                AppStart.DataResp.Execcommand("update wg_feermmx set FEE_LASTSFDATEUPBZ='1', FEE_LASTSFDATE='" + sqlsafe(fee_end) + "', FEE_LASTSFFPHID='" + sqlsafe(fph_id) + "' where user_id='" + sqlsafe(suser_id) + "' and fee_no='" + sqlsafe(sfee_no) + "'");
                wb_value++;
                AppStart.ShowWaitPos((int)(wb_nums * wb_value));
            }
            // Forces the bar to 100 because the truncating cast can leave the last computed
            // position short of it.
            AppStart.ShowWaitPos(100);
            BN_rebuild.Enabled = true;
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            System.Windows.Forms.MessageBox.Show("更新完成!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose and only when the container
            // exists, then lets the base form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmzqsfstatus));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Export = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Close = new DevComponents.DotNetBar.ButtonItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.endtime_select = new System.Windows.Forms.DateTimePicker();
            this.sort_key = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.RM_SRVID_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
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
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_rebuild = new DevComponents.DotNetBar.ButtonItem();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            this.collapsibleSplitter1 = new CollapsibleSplitter();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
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
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_Find,
            this.BN_rebuild,
            this.BN_Export,
            this.BN_Help,
            this.BN_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(836, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 47;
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
            this.BN_Find.Text = "查找";
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
            // 
            // BN_Export
            // 
            this.BN_Export.BeginGroup = true;
            this.BN_Export.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Export.Enabled = false;
            this.BN_Export.GlobalName = "bForward";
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
            // BN_Close
            // 
            this.BN_Close.BeginGroup = true;
            this.BN_Close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Close.GlobalName = "bPrint";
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
            this.panel1.Size = new System.Drawing.Size(829, 446);
            this.panel1.TabIndex = 67;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.customTabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(188, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(641, 446);
            this.panel2.TabIndex = 48;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.endtime_select);
            this.groupPanel1.Controls.Add(this.sort_key);
            this.groupPanel1.Controls.Add(this.RM_SRVID_select);
            this.groupPanel1.Controls.Add(this.labelX2);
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
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.user_id);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(180, 446);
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
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(6, 233);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(54, 20);
            this.labelX4.TabIndex = 114;
            this.labelX4.Text = "截止日期";
            // 
            // endtime_select
            // 
            this.endtime_select.Checked = false;
            this.endtime_select.CustomFormat = "yyyy-MM-dd";
            this.endtime_select.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endtime_select.Location = new System.Drawing.Point(62, 232);
            this.endtime_select.Name = "endtime_select";
            this.endtime_select.Size = new System.Drawing.Size(108, 21);
            this.endtime_select.TabIndex = 113;
            // 
            // sort_key
            // 
            this.sort_key.DisplayMember = "Text";
            this.sort_key.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.sort_key.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sort_key.FormattingEnabled = true;
            this.sort_key.Location = new System.Drawing.Point(62, 204);
            this.sort_key.Name = "sort_key";
            this.sort_key.Size = new System.Drawing.Size(108, 22);
            this.sort_key.TabIndex = 92;
            this.sort_key.SelectedIndexChanged += new System.EventHandler(this.sort_key_SelectedIndexChanged);
            // 
            // RM_SRVID_select
            // 
            this.RM_SRVID_select.DisplayMember = "Text";
            this.RM_SRVID_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.RM_SRVID_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RM_SRVID_select.FormattingEnabled = true;
            this.RM_SRVID_select.Location = new System.Drawing.Point(62, 173);
            this.RM_SRVID_select.Name = "RM_SRVID_select";
            this.RM_SRVID_select.Size = new System.Drawing.Size(108, 22);
            this.RM_SRVID_select.TabIndex = 111;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(6, 205);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(54, 20);
            this.labelX2.TabIndex = 91;
            this.labelX2.Text = "排序:";
            // 
            // labelX43
            // 
            this.labelX43.BackColor = System.Drawing.Color.Transparent;
            this.labelX43.Location = new System.Drawing.Point(6, 172);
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
            this.user_status_select.Location = new System.Drawing.Point(62, 112);
            this.user_status_select.Name = "user_status_select";
            this.user_status_select.Size = new System.Drawing.Size(108, 22);
            this.user_status_select.TabIndex = 109;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(6, 116);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(54, 20);
            this.labelX3.TabIndex = 110;
            this.labelX3.Text = "房间状态";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(6, 265);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(54, 17);
            this.labelX7.TabIndex = 108;
            this.labelX7.Text = "收费项目";
            // 
            // treeView2
            // 
            this.treeView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView2.CheckBoxes = true;
            this.treeView2.Location = new System.Drawing.Point(6, 288);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(164, 151);
            this.treeView2.TabIndex = 107;
            this.treeView2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterCheck);
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(6, 28);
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
            this.city_id.Location = new System.Drawing.Point(62, 25);
            this.city_id.Name = "city_id";
            this.city_id.Size = new System.Drawing.Size(108, 22);
            this.city_id.TabIndex = 91;
            this.city_id.SelectedIndexChanged += new System.EventHandler(this.city_id_SelectedIndexChanged);
            // 
            // house_usage_select
            // 
            this.house_usage_select.DisplayMember = "Text";
            this.house_usage_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_usage_select.FormattingEnabled = true;
            this.house_usage_select.Location = new System.Drawing.Point(62, 142);
            this.house_usage_select.Name = "house_usage_select";
            this.house_usage_select.Size = new System.Drawing.Size(108, 22);
            this.house_usage_select.TabIndex = 88;
            // 
            // labelX35
            // 
            this.labelX35.BackColor = System.Drawing.Color.Transparent;
            this.labelX35.Location = new System.Drawing.Point(6, 143);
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
            this.labelX6.Location = new System.Drawing.Point(6, 56);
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
            this.user_building.Location = new System.Drawing.Point(62, 55);
            this.user_building.Name = "user_building";
            this.user_building.Size = new System.Drawing.Size(108, 22);
            this.user_building.TabIndex = 60;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(6, 87);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(54, 20);
            this.labelX1.TabIndex = 45;
            this.labelX1.Text = "房间编号";
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(62, 85);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(108, 21);
            this.user_id.TabIndex = 46;
            this.user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_KeyDown);
            // 
            // BN_rebuild
            // 
            this.BN_rebuild.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_rebuild.Image = global::BrasaTro.Properties.Resources.sys_restore;
            this.BN_rebuild.ImagePaddingHorizontal = 8;
            this.BN_rebuild.Name = "BN_rebuild";
            this.BN_rebuild.Text = "更新";
            this.BN_rebuild.Click += new System.EventHandler(this.BN_rebuild_Click);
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
            this.customTabControl1.Size = new System.Drawing.Size(641, 446);
            this.customTabControl1.TabIndex = 65;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(633, 417);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "周期收费项目列表";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dashed;
            this.table1.Location = new System.Drawing.Point(9, 6);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(616, 403);
            this.table1.TabIndex = 48;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.groupPanel1;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(180, 0);
            this.collapsibleSplitter1.MinExtra = 190;
            this.collapsibleSplitter1.MinSize = 190;
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 446);
            this.collapsibleSplitter1.TabIndex = 47;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = VisualStyles.DoubleDots;
            // 
            // frmzqsfstatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 482);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmzqsfstatus";
            this.Text = "周期费用状态";
            this.Load += new System.EventHandler(this.frmzqsfstatus_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
