/*
 * Builds and runs queries that list fee-expiry reminder records for rooms, joining SYSSERVERLOGS
 * rows with wg_city and wg_userinit, and shows them in an XPTable grid that can be exported to a
 * spreadsheet. The constructor loads the accessible city list into AppStart.access_valid_cities
 * first, because the combo boxes, the city/building tree and the base query all format that list
 * into their SQL. A search starts from the toolbar, the Enter key in the room box or a selection
 * in the room tree. GetDefaultQueryString supplies the fixed joins, getwhere and getfeeitem append
 * " and ..." clauses, and ListDefaultRecs adds the ordering and fills the grid. Column positions
 * set in InitDataGridView must match the cell order written by ListDefaultRecs and the cell
 * indices read by getprinttable_mx.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using TOPReport;
using BrasaTro.Properties;
using DevComponents.DotNetBar;

namespace BrasaTro
{
    public partial class frmswtxsfdq : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Find;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem tsb_close;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private BrasaTro.CollapsibleSplitter collapsibleSplitter1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.TreeView treeView2;
        private DevComponents.DotNetBar.TabControl tabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private System.Windows.Forms.TreeView treeView1;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.ComboBoxEx user_building;
        private DevComponents.DotNetBar.Controls.ComboBoxEx house_usage_select;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.Controls.ComboBoxEx wglx_id_select;
        private DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private BrasaTro.CollapsibleSplitter collapsibleSplitter2;
        private System.Windows.Forms.CustomTabControl customTabControl2;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Result grid; its TableModel is replaced on every successful query and is read back cell
        /// by cell when exporting.
        /// </summary>
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.ButtonItem BN_Export;
        /// <summary>
        /// Expiry-state filter; its two items map to SYSSERVERLOGS.LOG_KEY3 values in getwhere.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx is_guoqi;
        private DevComponents.DotNetBar.LabelX labelX3;
      
        /// <summary>
        /// The setup order matters: access_valid_cities must be filled before the two building
        /// loaders run, since both format it straight into an IN clause. If any step throws, the
        /// empty catch skips every later step, so the window can open with the grid columns or the
        /// expiry items missing.
        /// </summary>
        public frmswtxsfdq()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
          
            try
            {
              AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
              Listhouse_usage();
              BulidFeeItemTrees();
              this.Width = Screen.GetWorkingArea(this).Width;
              this.Height = Screen.GetWorkingArea(this).Height;
              BulidbuildingTrees();
              BulidbuildingTreesA();
              InitDataGridView(table1);
              is_guoqi.Items.Add("未过期");
              is_guoqi.Items.Add("已过期");

              // Selecting index 0 makes the default search add LOG_KEY3='0'; the filter is never
              // empty, because the list has no blank entry.
              is_guoqi.SelectedIndex = 0;


            }
            catch
            {
         
            }

          

            AddMsg("Ready");
        }
        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string sqlsafe(string svalue)
        {
            if (svalue == null)
                return "";
            return svalue.Replace("'", "''");
        }
        /// <summary>
        /// Builds a one-level checkbox tree: a root node with one checked child per fee item,
        /// ordered by fee_no. getfeeitem reads only this root and its direct children.
        /// </summary>
        private void BulidFeeItemTrees()
        {

            treeView2.Nodes.Clear();
            TreeNode tn = new TreeNode();
            tn.Text = "全部";
            tn.Checked = true;
            DataSet ds = new DataSet();
            int ret = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_type in('普通费用', '附属建筑费用') order by fee_no", ref ds);
            // With no fee rows, the root is relabelled and has no children, which makes getfeeitem
            // return no fee clause.
            if (ret < 1)
            {
                tn.Text = "无收费项目";
                treeView2.Nodes.Add(tn);
            }
            else
            {
                try
                {
                    // The loop bound is the Readdata return value, so it relies on that value
                    // being the number of rows in Tables[0].
                    for (int i = 0; i < ret; i++)
                    {
                        TreeNode ctn = new TreeNode();
                        ctn.Text = ds.Tables[0].Rows[i]["fee_name"].ToString();
                        ctn.Checked = true;
                        tn.Nodes.Add(ctn);
                    }
                    treeView2.Nodes.Add(tn);
                    tn.ExpandAll();
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// Fills the city and building drop-downs, each headed by a blank item meaning "no filter".
        /// Cities without buildings are left out of the list. The building list holds buildings
        /// from every listed city, so getwhere resolves a building by city id plus name rather than
        /// by name alone.
        /// </summary>
        private void BulidbuildingTrees()
        {

            city_id.Items.Clear();
            user_building.Items.Clear();
            city_id.Items.Add("");
            user_building.Items.Add("");
            DataSet ds = new DataSet();
            string sql_cmd = "";
            sql_cmd = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int ret = AppStart.DataResp.Readdata(sql_cmd, ref ds);
            if (ret < 1) return;
            for (int i = 0; i < ret; i++)
            {
                string cur_city_id = ds.Tables[0].Rows[i]["city_id"].ToString();
                DataSet ds2 = new DataSet();
                // A city is listed only if this lookup returns at least one building; otherwise
                // the loop moves on to the next city.
                if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlsafe(cur_city_id) + "'", ref ds2) < 1)
                {
                    continue;
                }
                city_id.Items.Add(ds.Tables[0].Rows[i]["city_name"].ToString());
                for (int j = 0; j < ds2.Tables[0].Rows.Count; j++)
                {
                    user_building.Items.Add(ds2.Tables[0].Rows[j]["wb_name"].ToString());
                }
            }
        }
        /// <summary>
        /// Refills the building drop-down with every building ordered by wb_id, again with a
        /// leading blank item, and ignores the city and access lists.
        /// </summary>
        private void ListBuilding()
        { 
            user_building.Items.Clear();
            user_building.Items.Add("");
            DataSet ds = new DataSet();
            int ret = AppStart.DataResp.Readdata("select * from wg_building order by wb_id",
                                                  ref ds);

            if (ret < 1)
                return;
            for (int i = 0; i < ret; i++)
            {
                string temp = ds.Tables[0].Rows[i]["wb_name"].ToString();

                user_building.Items.Add(temp);
            }
        }
        /// <summary>
        /// The leading blank item in each list means "no filter", because getwhere skips any combo
        /// whose Text is empty. AppStart.setsyslbcs fills the remaining items from the named
        /// category.
        /// </summary>
        private void Listhouse_usage()
        {
            house_usage_select.Items.Clear();

            house_usage_select.Items.Add("");
            AppStart.setsyslbcs("house_usage", ref house_usage_select);

            wglx_id_select.Items.Clear();
            wglx_id_select.Items.Add("");
            AppStart.setsyslbcs("wglx_id", ref wglx_id_select);
        }           

        /// <summary>
        /// Routes status text to the application-wide message area, not to this form.
        /// </summary>
        private void AddMsg(string sMsg)
			{
				AppStart.fsApp.ShowMsg(sMsg);			
			}

        /// <summary>
        /// Export stays disabled until ListDefaultRecs has filled the grid with at least one row.
        /// </summary>
        private void frmysdqtx_Load(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;

            BN_Export.Enabled = false;
        }

        private void tsb_close_Click(object sender, System.EventArgs e)
        {
                this.Close();
        }
        /// <summary>
        /// Builds the navigation tree with cities at level 0 and their buildings at level 1. Rooms
        /// are added to a building later, at level 2, by loadtreeroom_rooms on its first selection.
        /// treeView1_AfterSelect relies on these levels to decide what to query.
        /// </summary>
        private void BulidbuildingTreesA()
        {

            treeView1.Nodes.Clear();
            DataSet ds = new DataSet();
            string sql_cmd = "";
            sql_cmd = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int ret = AppStart.DataResp.Readdata(sql_cmd, ref ds);
            // No city rows: a single level-0 placeholder is shown, which AfterSelect ignores
            // because it acts only on levels 1 and 2.
            if (ret < 1)
            {
                TreeNode ctn = new TreeNode();
                ctn.Text = "无小区信息";
                ctn.ImageIndex = 0;
                treeView1.Nodes.Add(ctn);
                return;
            }
            try
            {
                for (int i = 0; i < ret; i++)
                {
                    string cur_city_id = ds.Tables[0].Rows[i]["city_id"].ToString();
                    DataSet ds2 = new DataSet();
                    if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlsafe(cur_city_id) + "'", ref ds2) < 1)
                    {
                        continue;
                    }
                    TreeNode tn = new TreeNode();
                    tn.Text = ds.Tables[0].Rows[i]["city_name"].ToString();
                    tn.Checked = true;
                    tn.ImageIndex = 0;
                    treeView1.Nodes.Add(tn);
                    for (int j = 0; j < ds2.Tables[0].Rows.Count; j++)
                    {
                        TreeNode ctn = new TreeNode();
                        ctn.Text = ds2.Tables[0].Rows[j]["wb_name"].ToString();
                        ctn.Checked = true;
                        ctn.ImageIndex = 1;
                        tn.Nodes.Add(ctn);
                    }
                    tn.ExpandAll();
                }
            }
            catch
            {

            }
            // Cities existed but none had a building, so nothing was added; a level-0 placeholder
            // is shown instead.
            if (treeView1.Nodes.Count == 0)
            {
                TreeNode ctn = new TreeNode();
                ctn.Text = "无楼宇信息";
                ctn.ImageIndex = 0;
                treeView1.Nodes.Add(ctn);
                return;
            }
         }

        /// <summary>
        /// The Enabled check stops a second search from starting while one is running, since
        /// Application.DoEvents inside ListDefaultRecs lets clicks and Enter keypresses be
        /// processed mid-query.
        /// </summary>
        private void BN_Find_Click(object sender, System.EventArgs e)
        {
            if (!BN_Find.Enabled) return;
            this.Cursor = Cursors.WaitCursor;
            BN_Find.Enabled = false;
            // Export is turned off here and turned back on only by ListDefaultRecs when rows come
            // back, so an empty or failed search leaves it off.
            BN_Export.Enabled = false;
            tabPage2.Text = "费用到期列表";
                           
            commonclass.ResetTable(this.table1,commonclass.TableRowDefaultHeight,"");
           
            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();
            // The base query ends in its own WHERE conditions, and every fragment from getwhere
            // starts with " and", so plain concatenation forms valid SQL.
            ListDefaultRecs(table1, GetDefaultQueryString() + getwhere());
            BN_Find.Enabled = true;

            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Runs a search with whatever filters are currently set, as if the Find button were
        /// clicked.
        /// </summary>
        public void load_defaultdata()
        {
            BN_Find_Click(null, null);
        }
        /// <summary>
        /// Appends the ORDER BY to the caller's query, turns each result row into a grid row and
        /// swaps in a new TableModel in one update. On no rows or any exception, it resets the grid
        /// and restores the tab title and cursor. Export is enabled only on success.
        /// </summary>
        private void ListDefaultRecs(XPTable.Models.Table selectTable, string sfilter)
        {
            try
            {
                DataSet ds = new DataSet();
                // Callers pass a WHERE-complete query without ordering; rows are sorted by
                // LOG_KEY2, then by user_listid.
                int ret = AppStart.DataResp.Readdata(sfilter + " order by SYSSERVERLOGS.LOG_KEY2 asc, wg_userinit.user_listid", ref ds);
                if (ret < 1)
                {
                    tabPage2.Text = "费用到期列表";
                    commonclass.ResetTable(selectTable, commonclass.TableRowDefaultHeight, "");
                     AddMsg("Ready");
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                selectTable.Enabled = true;
                // The array is sized from the Readdata return value, so a return value larger than
                // the real row count would fail on indexing and fall into the catch.
                XPTable.Models.Row[] r = new XPTable.Models.Row[ret];
                for (int i = 0; i < ret; i++)
                {
                    Application.DoEvents();
                    r[i] = new XPTable.Models.Row();
                    // Cell 0 is a 1-based running number and cell 1 the checkbox column's initial
                    // value; the cells that follow must stay in the same order as the columns
                    // defined in InitDataGridView.
                    r[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                    r[i].Cells.Add(new XPTable.Models.Cell("0"));
                    r[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["RM_ID"].ToString()));
                    r[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["user_name"].ToString()));
                    r[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["user_mobile"].ToString()));
                    r[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["user_tel"].ToString()));
                    r[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["LOG_KEY4"].ToString()));
                    r[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["LOG_KEY5"].ToString()));
                    r[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["LOG_KEY6"].ToString()));
                    r[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["LOG_KEY7"].ToString()));
                    r[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["LOG_KEY2"].ToString()));
                    r[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["LOG_KEY8"].ToString()));
                    
                    r[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["LOG_TIME"].ToString()));


                }
                // The new model replaces the old one wholesale, so the previous rows and any sort
                // order are discarded.
                selectTable.BeginUpdate();
                selectTable.TableModel = new XPTable.Models.TableModel(r);
                selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                selectTable.EndUpdate();

                BN_Export.Enabled = true;
                // The row count is appended to the tab title, e.g. 25 rows gives "费用到期列表:25".
                tabPage2.Text = "费用到期列表:" + ret.ToString();
                this.Cursor = Cursors.Arrow;
                AddMsg("Ready");
            }
            catch
            {
                tabPage2.Text = "费用到期列表";
                commonclass.ResetTable(selectTable, commonclass.TableRowDefaultHeight, "");
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
            }
        }
        /// <summary>
        /// Builds the shared SELECT with implicit joins: the reminder row's GARD_ID and RM_ID must
        /// match a customer's city_id and user_id, and the city must match both. It fixes CORP_ID
        /// and LOG_CID to constant codes and restricts rows to accessible cities. The result ends
        /// with a trailing space and has no ORDER BY, so callers add " and ..." clauses before
        /// ListDefaultRecs adds the ordering.
        /// </summary>
        private string GetDefaultQueryString()
        {
            string sqlstr = "";
            sqlstr += "select ";
            sqlstr += "wg_userinit.user_listid as user_listid,";
            sqlstr += "wg_userinit.user_name as user_name,";
            sqlstr += "wg_userinit.user_tel as user_tel,";
            sqlstr += "wg_userinit.user_mobile as user_mobile,";
            sqlstr += "SYSSERVERLOGS.CORP_ID as CORP_ID,";
            sqlstr += "SYSSERVERLOGS.LOG_ID as LOG_ID,";
            sqlstr += "SYSSERVERLOGS.GARD_ID as GARD_ID,";
            sqlstr += "SYSSERVERLOGS.RM_ID as RM_ID,";
            sqlstr += "SYSSERVERLOGS.LOG_CID as LOG_CID,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY1 as LOG_KEY1,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY2 as LOG_KEY2,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY3 as LOG_KEY3,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY4 as LOG_KEY4,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY5 as LOG_KEY5,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY6 as LOG_KEY6,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY7 as LOG_KEY7,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY8 as LOG_KEY8,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY9 as LOG_KEY9,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY10 as LOG_KEY10,";
            sqlstr += "SYSSERVERLOGS.LOG_MSG as LOG_MSG,";
            sqlstr += "SYSSERVERLOGS.LOG_TIME as LOG_TIME,";
            sqlstr += "wg_city.city_name as city_name ";
            sqlstr += "from SYSSERVERLOGS, wg_city, wg_userinit ";
            sqlstr += "where SYSSERVERLOGS.GARD_ID=wg_city.city_id ";
            sqlstr += "and SYSSERVERLOGS.GARD_ID=wg_userinit.city_id and SYSSERVERLOGS.RM_ID=wg_userinit.user_id ";
            sqlstr += "and wg_city.city_id=wg_userinit.city_id ";
            sqlstr += "and SYSSERVERLOGS.CORP_ID='000001' ";
            sqlstr += "and SYSSERVERLOGS.LOG_CID='83' ";
            sqlstr += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            return sqlstr;
        }
        /// <summary>
        /// Collects the sidebar filters into " and ..." clauses; empty inputs add nothing.
        /// </summary>
        private string getwhere()
        {
            string filter = "";
           
          
            // The room id is upper-cased before matching RM_ID, so typing a101 searches for A101.
            if (user_id.Text != "")
                filter += " and SYSSERVERLOGS.RM_ID='"+sqlsafe(user_id.Text.ToUpper())+"' ";

            filter += this.getfeeitem();
            if (house_usage_select.Text != "")
            {
                filter += " and wg_userinit.house_usage='" + sqlsafe(house_usage_select.Text) + "' ";
            }
            if (wglx_id_select.Text != "")
            {
                filter += " and wg_userinit.wglx_id='" + sqlsafe(wglx_id_select.Text) + "' ";
            }
            // The building filter applies only when a city is chosen, since the building id is
            // looked up by city id plus building name. A city name with no match gives an empty
            // id, and the clause then compares with ''.
            if (city_id.Text != "")
            {
                string cityid = this.getcity_id(city_id.Text);
                filter += " and wg_userinit.city_id='"+sqlsafe(cityid)+"' ";
                if (user_building.Text != "")
                {
                    string buildid = this.getcitybuild_id(cityid, user_building.Text);
                    filter += " and wg_userinit.build_id='"+sqlsafe(buildid)+"' ";

                }
            }
            if (is_guoqi.Text == "未过期")
            {
                filter += " and SYSSERVERLOGS.LOG_KEY3='0'";

            }
            else if (is_guoqi.Text == "已过期")
            {
                filter += " and SYSSERVERLOGS.LOG_KEY3='1'";
            }

            return filter;
        }
        /// <summary>
        /// Turns the checked fee items into a LOG_KEY4 clause. No clause is added when the tree is
        /// empty, the root is unchecked, the root has no children or no child is checked, so in
        /// each of those cases all fee items are shown. One checked item gives an equality test,
        /// and several give an IN list. Each checked name costs one getfeeno query.
        /// </summary>
        private string getfeeitem()
        {
            if (treeView2.Nodes.Count < 1)
                return "";
            TreeNode tn = treeView2.Nodes[0];
            if (!tn.Checked)
                return "";
            if (tn.Nodes.Count == 0)
                return "";
            string filterstr = "";
            int b = 0;
            int i = 0;
            for (; i < tn.Nodes.Count; i++)
            {
                if (tn.Nodes[i].Checked)
                {
                    b++;
                }
            }
            // This branch is a fallback: treeView2_AfterCheck keeps the root unchecked whenever no
            // child is checked, so the earlier root check normally returns first.
            if (b == 0)
                return "";
            if (b == 1)
            {
                i = 0;
                for (; i < tn.Nodes.Count; i++)
                {
                    if (tn.Nodes[i].Checked)
                    {
                        filterstr = filterstr + " and SYSSERVERLOGS.LOG_KEY4 = '" + sqlsafe(this.getfeeno(tn.Nodes[i].Text)) + "' ";
                        break;
                    }
                }
            }
            else
            {
                string tempstr = "";
                i = 0;
                for (; i < tn.Nodes.Count; i++)
                {
                    if (tn.Nodes[i].Checked)
                        tempstr += string.Format("'{0}',", sqlsafe(this.getfeeno(tn.Nodes[i].Text)));
                }
                // Drops the trailing comma, e.g. "'A1','B2'," becomes "'A1','B2'" before it goes
                // into the IN list.
                tempstr = tempstr.Remove(tempstr.Length - 1);
                filterstr = filterstr + " and SYSSERVERLOGS.LOG_KEY4 in (" + tempstr + ") ";
            }
            return filterstr;
        }
        /// <summary>
        /// Returns the city_id of the first city whose name matches, or "" when none matches.
        /// </summary>
        private string getcity_id(string scity_name)
        {
          DataSet ds=new DataSet();
          if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" +
                                         sqlsafe(scity_name) + "'", ref ds) > 0)
          {
              return ds.Tables[0].Rows[0]["city_id"].ToString();
          }
          else
          {
              return "";
          }
        }
        /// <summary>
        /// Returns the wb_id of the first building in the given city with that name, or "" when
        /// none matches.
        /// </summary>
        private string getcitybuild_id(string scity_id,string sbuild_name)
        {
            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" +
                 sqlsafe(scity_id) + "' and wb_name='"+sqlsafe(sbuild_name)+"'", ref ds) > 0)
            {
                return ds.Tables[0].Rows[0]["wb_id"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Requires exactly one match: an unknown or duplicated fee name yields "", which then
        /// becomes a '' entry in the fee filter.
        /// </summary>
        private string getfeeno(string sfee_name)
        {
            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select fee_no from wg_feeitem where fee_name='" +
                 sqlsafe(sfee_name) + "'", ref ds) == 1)
            {
                return ds.Tables[0].Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Sorting reorders rows, so commonclass.BuildRowIndex is called on the grid after each
        /// sort.
        /// </summary>
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            commonclass.BuildRowIndex(table1);
        }

        /// <summary>
        /// Enter in the room-id box runs the same search as the Find button.
        /// </summary>
        private void user_id_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BN_Find_Click(null, null);
            }
        }

        /// <summary>
        /// Selecting a building (level 1) the first time only loads its rooms into the tree.
        /// Selecting it again queries all of that building's rooms. Selecting a room (level 2)
        /// queries that room alone. Both query paths apply the fee-item filter but none of the
        /// other sidebar filters, including the expiry state.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode tn = e.Node;
            if (tn == null)
                return;
            if (tn.Level == 1)  //楼宇
            {
                // The node stores only display names, so the ids are looked up again from the
                // parent city name and the building name.
                string cur_city_id = this.getcity_id(tn.Parent.Text);
                string cur_wb_id = this.getcitybuild_id(cur_city_id, tn.Text);

                bool haschild = false;
                if (tn.Nodes.Count > 0)
                {
                    haschild = true;
                }
                if (!haschild)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The rooms are loaded only when both ids resolved; if the building has no
                    // rooms, the node stays childless and the next selection tries the load again.
                    if (cur_city_id != "" && cur_wb_id != "")
                    {
                        loadtreeroom_rooms(tn, cur_city_id, cur_wb_id);
                    }
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                    tabPage2.Text = "费用到期列表";
                    DataSet ds = new DataSet();
                    // If the building has no customer rows, no query is run: the grid keeps its
                    // previous contents and only the tab title is reset.
                    if (AppStart.DataResp.Readdata("select * from wg_userinit where city_id='" + sqlsafe(cur_city_id) + "' and build_id='" + sqlsafe(cur_wb_id) + "' order by user_listid", ref ds) > 0)
                    {

                        // Builds a comma-separated list of quoted room ids for an IN clause, e.g.
                        // "'A101','A102'".
                        string havetaskransid = "";
                        for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                        {
                            if (havetaskransid == "")
                            {
                                havetaskransid = havetaskransid + "'" + sqlsafe(ds.Tables[0].Rows[i]["user_id"].ToString()) + "'";

                            }
                            else
                            {
                                havetaskransid = havetaskransid + ",'" + sqlsafe(ds.Tables[0].Rows[i]["user_id"].ToString()) + "'";
                            }
                        }
                        this.Cursor = Cursors.WaitCursor;
                        BN_Find.Enabled = false;
                        BN_Export.Enabled = false;

                        AddMsg("正在查询,请稍候...");

                        commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");

                        string filter = "";
                        filter = " and SYSSERVERLOGS.RM_ID in(" + havetaskransid + ")";
                        filter += this.getfeeitem();
                        ListDefaultRecs(table1, GetDefaultQueryString() + filter);
                    }
                    AddMsg("Ready");
                    BN_Find.Enabled = true;
                    this.Cursor = Cursors.Arrow;
                }

            }
            else if (tn.Level == 2)
            {
                this.Cursor = Cursors.WaitCursor;
                tabPage2.Text = "费用到期列表";
               
                // Every room-node format begins with the user_id before the first '|', so sss[0]
                // is the room id, e.g. "A101|Zhang" and "A101||addr" both give "A101".
                string[] sss = tn.Text.Split('|');
                this.Cursor = Cursors.WaitCursor;
                BN_Find.Enabled = false;
                BN_Export.Enabled = false;

                AddMsg("正在查询,请稍候...");

              
                commonclass.ResetTable(this.table1,commonclass.TableRowDefaultHeight,"");
                
                string filter = "";
                filter = " and SYSSERVERLOGS.RM_ID='" + sqlsafe(sss[0]) + "'";
                filter += this.getfeeitem();

                ListDefaultRecs(table1, GetDefaultQueryString() + filter);

                AddMsg("Ready");
                BN_Find.Enabled = true;
                this.Cursor = Cursors.Arrow;
            }
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Adds one child node per customer in the building, ordered by user_listid. For RM_SRVID
        /// "1" or "2" the label is id|name, followed by |address when an address is present. For
        /// any other value it is the id, followed by ||address when present. The empty middle field
        /// keeps the address in the third '|'-separated slot in both formats.
        /// </summary>
        private void loadtreeroom_rooms(TreeNode trnode, string scity_id, string swb_id)
        {
            DataSet ds = new DataSet();
            int ret = AppStart.DataResp.Readdata("select * from wg_userinit where city_id='" + sqlsafe(scity_id) + "' and build_id='" + sqlsafe(swb_id) + "' order by user_listid", ref ds);
            if (ret < 1) return;
            for (int i = 0; i < ret; i++)
            {
                TreeNode tn = new TreeNode();
                string rm_srvid = ds.Tables[0].Rows[i]["RM_SRVID"].ToString();
                if (rm_srvid == "0")
                {
                    tn.Text = ds.Tables[0].Rows[i]["user_id"].ToString();
                    if (ds.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        tn.Text = ds.Tables[0].Rows[i]["user_id"].ToString() + "||" + ds.Tables[0].Rows[i]["user_address"].ToString();
                    }

                }
                else if (rm_srvid == "1" || rm_srvid == "2")
                {
                    tn.Text = ds.Tables[0].Rows[i]["user_id"].ToString() + "|" + ds.Tables[0].Rows[i]["user_name"].ToString();
                    if (ds.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        tn.Text = tn.Text + "|" + ds.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                else 
                {
                    tn.Text = ds.Tables[0].Rows[i]["user_id"].ToString();
                    if (ds.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        tn.Text = tn.Text + "||" + ds.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }

                trnode.Nodes.Add(tn);
            }
        }

        private void BN_Export_Click(object sender, EventArgs e)
        {
            // Basicfs.GetSavePathName returns an empty string when the dialog is cancelled, and
            // the export then stops here.
            string fName = Basicfs.GetSavePathName("费用到期统计.xls");
            if (fName == "") return;                                       //取消导出
            this.Cursor = Cursors.WaitCursor;
            BN_Export.Enabled = false;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();

            // The ten headers must line up with the ten columns built by getprinttable_mx, in the
            // same order.
            bool ret = DataToXSL.CreateXLS_notitle(
                                   new ExeclColumn[]{
                                    new ExeclColumn("序号",10,1), 
                                    new ExeclColumn("房间编号",15,1), 
                                    new ExeclColumn("客户名称",20,1),
                                    new ExeclColumn("手机",15,1),
                                    new ExeclColumn("联系电话",15,1),
                                    new ExeclColumn("收费项目名称",20,1), 
                                    new ExeclColumn("到期日期",15,1), 
                                    new ExeclColumn("计费截止日期",15,1), 
                                    new ExeclColumn("剩余(过期)天数",15,1), 
                                    new ExeclColumn("到期金额",15,2)
                                   }
                                   , this.getprinttable_mx(), fName, true);
            AppStart.HideWait();
            BN_Export.Enabled = true;
            this.Cursor = Cursors.Arrow;
            if (ret)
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
        /// <summary>
        /// Copies the rows the grid currently shows, in their on-screen order, into a ten-column
        /// string table for export. Cell 1 (checkbox), cell 6 (fee code) and cell 12 (reminder
        /// time) are left out.
        /// </summary>
        private System.Data.DataTable getprinttable_mx()
        {
            DataTable tempTable = new DataTable("Readdata");
            tempTable.Columns.Add(new DataColumn("s0", Type.GetType("System.String")));
            tempTable.Columns.Add(new DataColumn("s1", Type.GetType("System.String")));
            tempTable.Columns.Add(new DataColumn("s2", Type.GetType("System.String")));
            tempTable.Columns.Add(new DataColumn("s3", Type.GetType("System.String")));
            tempTable.Columns.Add(new DataColumn("s4", Type.GetType("System.String")));
            tempTable.Columns.Add(new DataColumn("s5", Type.GetType("System.String")));
            tempTable.Columns.Add(new DataColumn("s6", Type.GetType("System.String")));
            tempTable.Columns.Add(new DataColumn("s7", Type.GetType("System.String")));
            tempTable.Columns.Add(new DataColumn("s8", Type.GetType("System.String")));
            tempTable.Columns.Add(new DataColumn("s9", Type.GetType("System.String")));
            // One array is reused for every row; each Rows.Add call makes a new DataRow from its
            // current values.
            string[] myStringArr = new string[10];
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                myStringArr[0] = this.table1.TableModel.Rows[i].Cells[0].Text;
                myStringArr[1] = this.table1.TableModel.Rows[i].Cells[2].Text;
                myStringArr[2] = this.table1.TableModel.Rows[i].Cells[3].Text;
                myStringArr[3] = this.table1.TableModel.Rows[i].Cells[4].Text;
                myStringArr[4] = this.table1.TableModel.Rows[i].Cells[5].Text;
                myStringArr[5] = this.table1.TableModel.Rows[i].Cells[7].Text;
                myStringArr[6] = this.table1.TableModel.Rows[i].Cells[8].Text;
                myStringArr[7] = this.table1.TableModel.Rows[i].Cells[9].Text;
                myStringArr[8] = this.table1.TableModel.Rows[i].Cells[10].Text;
                myStringArr[9] = this.table1.TableModel.Rows[i].Cells[11].Text;
                tempTable.Rows.Add(myStringArr);
            }
            return tempTable;
        }
       
        /// <summary>
        /// Defines the 13 grid columns; their positions fix the cell indices that ListDefaultRecs
        /// writes and getprinttable_mx reads. Three widths come from AppStart.getwidthconfig with
        /// the given defaults.
        /// </summary>
        private void InitDataGridView(XPTable.Models.Table selectTable)
        {

            selectTable.BeginUpdate();

            selectTable.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
                   commonclass.getTextcolumn("序号",40,1,false,true,false,"",0),
                   commonclass.getCheckBoxColumn("选择",40,1,true,false,false,"",1),
                   commonclass.getTextcolumn("房间编号",AppStart.getwidthconfig("frmuser_userid_colwidth",100),1,false,true,true,"user_id",2),
                   commonclass.getTextcolumn("客户名称",AppStart.getwidthconfig("frmuser_username_colwidth",180),1,false,true,true,"ps_id",3),
                   commonclass.getTextcolumn("手机",120,1,false,true,true,"ps_price",4),
                   commonclass.getTextcolumn("联系电话",120,1,false,true,true,"ps_price",5),
                                     
                   commonclass.getTextcolumn("收费项目代码",120,1,false,false,true,"ps_bl",6),
                   commonclass.getTextcolumn("收费项目名称",AppStart.getwidthconfig("frmfeeitem_feename_colwidth",160),1,false,true,true,"ps_lc",7),
                   commonclass.getTextcolumn("到期日期",80,1,false,true,true,"ps_name",8),
                   commonclass.getTextcolumn("计费截止日期",100,1,false,true,true,"ps_classid",10),
                   commonclass.getTextcolumn("剩余(过期)天数",100,1,false,true,true,"ps_addr",9),
       
                   commonclass.getTextcolumn("到期金额",80,2,false,true,true,"ps_status",11),
                   commonclass.getTextcolumn("提醒时间",140,1,false,false,true,"ps_read",12)
                   });

            // Starts the grid with an empty model, so getprinttable_mx sees zero rows before the
            // first query.
            selectTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            selectTable.TableModel = new XPTable.Models.TableModel();
            selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;

            selectTable.FullRowSelect = true;
            selectTable.NoItemsText = "";
            selectTable.EndUpdate();
        }

        private void BN_Help_Click(object sender, EventArgs e)
        {
            // Help does nothing when AppStart.is_oem is set; otherwise a failure to start the
            // browser is ignored.
            if (AppStart.is_oem) return;
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example/help/topsfxt_swtx/thread-349-1-1.aspx");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps the fee tree consistent after mouse clicks only. Checked changes made in code
        /// raise AfterCheck with a non-mouse action, so the updates below do not start this handler
        /// again.
        /// </summary>
        private void treeView2_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)
            {
                TreeNode tn = e.Node;
                int i = tn.Level;
                // Root click: every child copies the root's new state, so one click selects or
                // clears all fee items.
                if (i == 0)
                {
                    if (tn.Nodes.Count > 0)
                    {
                        for (int j = 0; j < tn.Nodes.Count; j++)
                        {
                            if (tn.Checked)
                            {
                                tn.Nodes[j].Checked = true;
                            }
                            else
                            {
                                tn.Nodes[j].Checked = false;
                            }
                        }
                    }
                }
                else if (i == 1)
                {
                    TreeNode ptn = tn.Parent;
                    int num = 0;
                    for (int j = 0; j < ptn.Nodes.Count; j++)
                    {
                        if (ptn.Nodes[j].Checked)
                        {
                            num++;
                        }
                    }
                    // Child click: the root is checked when at least one child is checked, e.g.
                    // clearing the last checked child unchecks the root, and getfeeitem then adds
                    // no fee filter.
                    if (num == 0)
                    {
                        ptn.Checked = false;
                    }
                    else
                    {
                        ptn.Checked = true;
                    }
                }
            }
        }
    }
}
