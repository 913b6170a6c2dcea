/*
 * Builds an outstanding-fee inquiry screen for rooms and their customers. A query click runs
 * loaduser, which filters rooms from wg_userinit and asks Dataapps to generate receivable rows for
 * the fee items ticked in the tree into the shared tables feedtlist and feedtmx. It then fills the
 * per-customer grid table1, and showwsfeelist and showwsfeemx copy those rows into table3 and
 * table2. Each grid gets a red total row kept in a field, so the sort handlers can lift it off
 * before sorting and put it back after. dtcoltable_list, filled once from the fee items, fixes the
 * extra per-item columns that the grid, totals and export all index into.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// Load runs after the constructor and overwrites its date defaults, so the pickers open on the
    /// current month with both date filters switched off.
    /// </summary>
    public class frmFeeUser : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem tsb_Find;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem tsb_Close;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.ButtonItem BN_Export;
        private DevComponents.DotNetBar.ButtonItem tsb_select;
        private DevComponents.DotNetBar.ButtonItem tsb_unselect;
        private CustomTabControl customTabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private XPTable.Models.Table table2;
        private ImageList imageList1;
        private Panel panel1;
        /// <summary>
        /// One row per fee item, in the same order as the children of the fee-item tree: colkey
        /// holds fee_no, colname fee_name, colwidth "100", colpos the index, and colvalue a running
        /// total kept as a "0.00" string. InitDataGridView, loaduser, the print tables and the
        /// Excel export all read its row count and assume that table1 column 15 + i belongs to row
        /// i. The list therefore must not change after the grid is built.
        /// </summary>
        private DataTable dtcoltable_list = null;
        /// <summary>
        /// Grand total accumulated only by ListRec, which resets it at the start of every run.
        /// </summary>
        private Decimal wholeTotal = 0.00M;
        /// <summary>
        /// Sum of the checked outstanding amounts written by CalcTotal, and set back to zero when
        /// ListFeeRecs finds no records.
        /// </summary>
        private Decimal fee_qian_totals = 0.00M;
        private Panel panel2;
        private CollapsibleSplitter collapsibleSplitter1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX7;
        private TreeView treeView2;
        private DateTimePicker t_feetime_end;
        private DateTimePicker t_feetime_start;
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
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx RM_SRVID_select;
        private DevComponents.DotNetBar.LabelX labelX27;
        private DevComponents.DotNetBar.Controls.ComboBoxEx wglx_id_select;
        private DevComponents.DotNetBar.Controls.ComboBoxEx datasrc;
        private DevComponents.DotNetBar.LabelX labelX4;
        private TabPage tabPage3;
        private XPTable.Models.Table table3;
        private DevComponents.DotNetBar.ButtonItem BN_ExportA;
        private DevComponents.DotNetBar.ButtonItem BN_ExportB;
        private DevComponents.DotNetBar.ButtonItem BN_ExportC;
        /// <summary>
        /// Receivable rows per fee item and period, which Dataapps.GET_FEEMX_ZQX_YS and
        /// GET_FEEMX_LSX_YS append by ref. loaduser aggregates them per customer and showwsfeelist
        /// shows them in table3. The table is created once in buildtables and only cleared between
        /// queries.
        /// </summary>
        DataTable feedtlist = null;
        /// <summary>
        /// Detail rows from the same generator calls. loaduser compares this table's row count
        /// before and after each room to decide whether the room owes anything, and showwsfeemx
        /// shows the rows in table2.
        /// </summary>
        DataTable feedtmx = null;
        /// <summary>
        /// Rooms that produced at least one detail row in the current query, in
        /// wg_userinit.user_listid order; this drives the per-customer pass in loaduser.
        /// </summary>
        DataTable userdtlist = null;
        /// <summary>
        /// Total rows for table1, table3 and table2 respectively. They are kept after being built
        /// so the EndSort handlers can append the same objects again without recomputing them.
        /// </summary>
        Row RwAdd_userhz = null;
        Row RwAdd_listhz = null;
        Row RwAdd_mxhz = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The setup order matters. The city access list must be set before BulidbuildingTrees puts
        /// it into its IN clause. dtcoltable_list must exist before BulidFeeItemTrees fills it and
        /// before InitDataGridView sizes table1 from it. An exception at any step is caught, and
        /// the steps after it do not run.
        /// </summary>
        public frmFeeUser()
        {
            InitializeComponent();
            try
            {
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
                dtcoltable_list = new DataTable();
                dtcoltable_list.Columns.Add(new System.Data.DataColumn("colkey", System.Type.GetType("System.String")));
                dtcoltable_list.Columns.Add(new System.Data.DataColumn("colname", System.Type.GetType("System.String")));
                dtcoltable_list.Columns.Add(new System.Data.DataColumn("colwidth", System.Type.GetType("System.String")));
                dtcoltable_list.Columns.Add(new System.Data.DataColumn("colpos", System.Type.GetType("System.String")));
                dtcoltable_list.Columns.Add(new System.Data.DataColumn("colvalue", System.Type.GetType("System.String")));
                Listhouse_usage();
                BulidFeeItemTrees();
                // Sizes the form to the working area of the screen it is on; Load then maximizes
                // it anyway.
                this.Width = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
                this.Height = System.Windows.Forms.Screen.GetWorkingArea(this).Height;
                string sTime;
                DateTime ST = DateTime.Now;
                // Starts on day 1 of the previous month. AddMonths(-1) handles the year change,
                // "yyyy-MM" yields year and month, and the day is forced to 1, so a run in January
                // starts on the first of December of the year before.
                ST = ST.AddMonths(-1);
                sTime = ST.ToString("yyyy-MM");
                t_feetime_start.Value = new DateTime(Int32.Parse(sTime.Substring(0, 4)), Int32.Parse(sTime.Substring(5, 2)), 1);
                t_feetime_end.Value = DateTime.Now;
                // Must come after BulidFeeItemTrees, because table1 gets 15 +
                // dtcoltable_list.Rows.Count columns.
                InitDataGridView();
                InitDataGridView2();
                BulidbuildingTrees();
                // Creates the three work tables that loaduser clears on every query.
                buildtables();
            }
            catch { }
            // "Ready" is shown in the main window even when the setup above stopped early.
            AddMsg("Ready");
        }

        private void frmFeeUser_Load(object sender, System.EventArgs e)
        {
            // Runs after the constructor, so the values below replace the constructor's: the start
            // date becomes day 1 of the current month instead of the previous one.
            this.WindowState = FormWindowState.Maximized;
            string sTime;
            DateTime ST = DateTime.Now;
            sTime = ST.ToString("yyyy-MM");
            t_feetime_start.Value = new DateTime(Int32.Parse(sTime.Substring(0, 4)), Int32.Parse(sTime.Substring(5, 2)), 1);
            // The end date becomes the last day of the current month: day 1, plus one month, minus
            // one day, so a 31-day month gives day 31 and a 30-day month gives day 30. Setting
            // Text makes the picker parse the yyyy-MM-dd string.
            t_feetime_end.Text = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
            // Both pickers show a checkbox, and unchecked means off. loaduser then applies no
            // start bound and uses its own month-end default for the end bound.
            t_feetime_start.Checked = false;
            t_feetime_end.Checked = false;
            // Export stays disabled until a query finds rows.
            BN_Export.Enabled = false;
        }

        /// <summary>
        /// Builds the fee-item tree and dtcoltable_list in one pass from wg_feeitem rows of the two
        /// listed fee types, ordered by fee_no, so tree child i and list row i describe the same
        /// item. The loop runs res times, treating Readdata's return value as the row count of
        /// Tables[0].
        /// </summary>
        private void BulidFeeItemTrees()
        {
            dtcoltable_list.Rows.Clear();
            treeView2.Nodes.Clear();
            TreeNode baseNode = new TreeNode();
            // The root "全部" (all) and every child start checked, so by default every fee item is
            // included.
            baseNode.Text = "全部";
            baseNode.Checked = true;
            DataSet tmpds = new DataSet();
            int res = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_type in('普通费用', '附属建筑费用') order by fee_no", ref tmpds);
            // With no fee items the root is renamed and has no children. getfeeitem_new then
            // yields nothing, so loaduser stops before generating anything, and table1 keeps only
            // its 15 fixed columns.
            if (res < 1)
            {
                baseNode.Text = "无收费项目";
                treeView2.Nodes.Add(baseNode);
                return;
            }
            try
            {
                for (int i = 0; i < res; i++)
                {
                    TreeNode tNode1 = new TreeNode();
                    tNode1.Text = tmpds.Tables[0].Rows[i]["fee_name"].ToString();
                    tNode1.Checked = true;
                    baseNode.Nodes.Add(tNode1);
                    // Only four values are given, so colvalue stays null until loaduser or ListRec
                    // sets it to "0.00".
                    dtcoltable_list.Rows.Add(new string[] { tmpds.Tables[0].Rows[i]["fee_no"].ToString(), tmpds.Tables[0].Rows[i]["fee_name"].ToString(), "100", i.ToString() });
                }
                treeView2.Nodes.Add(baseNode);
                baseNode.ExpandAll();
            }
            catch
            {
            }
        }

        private void tsb_Close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the help page through the shell unless AppStart.is_oem is set; a failed launch is
        /// ignored.
        /// </summary>
        private void BN_Help_Click(object sender, EventArgs e)
        {
            if (AppStart.is_oem) return;
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example/help/thread-87-1-1.aspx");
            }
            catch { }
        }

        /// <summary>
        /// Fills the city and building combos for the cities the login may access. A blank first
        /// item means "no filter" in every query builder. A city is listed only when it has at
        /// least one building, and the building combo holds the buildings of all listed cities
        /// until a city is picked.
        /// </summary>
        private void BulidbuildingTrees()
        {
            city_id.Items.Clear();
            user_building.Items.Clear();
            city_id.Items.Add("");
            user_building.Items.Add("");
            DataSet dscity = new DataSet();
            string sSql = "";
            // access_valid_cities is inserted unchanged into the IN list, so it must already be a
            // valid SQL value list; loaduser and ListFeeRecs use it the same way.
            sSql = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int res = AppStart.DataResp.Readdata(sSql, ref dscity);
            if (res < 1) return;
            for (int i = 0; i < res; i++)
            {
                string CITY_ID = dscity.Tables[0].Rows[i]["city_id"].ToString();
                DataSet tmpds = new DataSet();
                if (AppStart.DataResp.Readdata(
                    "select * from wg_building where city_id='" + CITY_ID + "'", ref tmpds) < 1)
                {
                    continue;
                }
                city_id.Items.Add(dscity.Tables[0].Rows[i]["city_name"].ToString());
                for (int j = 0; j < tmpds.Tables[0].Rows.Count; j++)
                {
                    user_building.Items.Add(tmpds.Tables[0].Rows[j]["wb_name"].ToString());
                }
            }
        }

        //查找小区
        private void ListBuilding()
        {
            // Lists every building ordered by wb_id after a blank entry, with no city restriction.
            user_building.Items.Clear();
            user_building.Items.Add("");
            DataSet tmpds = new DataSet();
            int res = AppStart.DataResp.Readdata("select * from wg_building order by wb_id", ref tmpds);
            if (res < 1) return;
            for (int i = 0; i < res; i++)
            {
                string wb_name = tmpds.Tables[0].Rows[i]["wb_name"].ToString();
                user_building.Items.Add(wb_name);
            }

        }

        /// <summary>
        /// Fills the filter combos. Each gets a blank first item, which the query builders read as
        /// "no filter". The remaining status, house-usage and type items come from
        /// AppStart.setsyslbcs under the key named in each call.
        /// </summary>
        private void Listhouse_usage()
        {
            user_status.Items.Clear();
            user_status.Items.Add("");

            AppStart.setsyslbcs("user_status", ref user_status);
            house_usage_select.Items.Clear();
            house_usage_select.Items.Add("");
            AppStart.setsyslbcs("house_usage", ref house_usage_select);

            wglx_id_select.Items.Clear();
            wglx_id_select.Items.Add("");
            AppStart.setsyslbcs("wglx_id", ref wglx_id_select);

            RM_SRVID_select.Items.Clear();
            RM_SRVID_select.Items.Add("");
            // The query builders map "无" (none) and "客户" (customer) to RM_SRVID codes; in loaduser
            // a blank choice behaves like "客户".
            RM_SRVID_select.Items.Add("无");
            RM_SRVID_select.Items.Add("客户");
            RM_SRVID_select.SelectedIndex = 0;
            string sVarValue = "1";
            // Reads the value saved for this login under the same key that tsb_Find_Click writes
            // with datasrc's index.
            AppStart.get_user_key(AppStart.sLoginId, "frmfeeuser_datasrc", ref sVarValue);
            datasrc.Items.Clear();
            datasrc.Items.Add("手工录入");
            datasrc.Items.Add("自动生成");
            if (AppStart.sysFeedatasrc == "0") datasrc.SelectedIndex = 0; else datasrc.SelectedIndex = 1;
            datasrc.Enabled = false;
        }

        private void AddMsg(string sMsg)
        {
            // Routes status text to the main window's message area.
            AppStart.fsApp.ShowMsg(sMsg);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal: O'Hara
        /// becomes O''Hara. Null becomes "", which callers then place as an empty literal.
        /// </summary>
        private static string getsqlstring(string sValue)
        {
            if (sValue == null) return "";
            return sValue.Replace("'", "''");
        }


        /// <summary>
        /// Builds table1's columns at fixed indices: 0 row number, 1 checkbox, 2–9 text, 10–14
        /// money (due, late fee, total due, prepaid balance, balance after offset), and 15 onward
        /// one per dtcoltable_list row. loaduser writes cells in exactly this order, rebuildsumrows
        /// sums every column from 10, and getprinttable_hz reads 10–14 and 15 + j. Reordering
        /// breaks all three.
        /// </summary>
        private void InitDataGridView()
        {
            table1.BeginUpdate();

            Column[] cols = new Column[15 + dtcoltable_list.Rows.Count];
            cols[0] = commonclass.getTextcolumn("序号", 40, 1, false, true, false, "rowindex", 0);
            cols[1] = commonclass.getCheckBoxColumn("选择", 40, 1, true, false, true, "rowselect", 2);
            // The widths of the room and customer columns come from saved settings, with 100 and
            // 180 as defaults.
            cols[2] = commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth", 100), 1, false, true, true, "user_id", 5);
            cols[3] = commonclass.getTextcolumn("客户名称", AppStart.getwidthconfig("frmuser_username_colwidth", 180), 1, false, true, true, "user_name", 6);
            cols[4] = commonclass.getTextcolumn("地址", 140, 1, false, false, true, "user_address", 3);
            cols[5] = commonclass.getTextcolumn("手机号码", 90, 1, false, true, true, "user_mobile", 3);
            cols[6] = commonclass.getTextcolumn("计费起始日期", 100, 1, false, true, true, "start_time", 3);
            cols[7] = commonclass.getTextcolumn("计费截止日期", 100, 1, false, true, true, "end_time", 4);
            cols[8] = commonclass.getTextcolumn("滞纳金起始日期", 110, 1, false, false, true, "fee_end", 4);
            cols[9] = commonclass.getTextcolumn("逾期天数", 80, 1, false, false, true, "fee_overdays", 3);
            cols[10] = commonclass.getNumbercolumn("应收金额", 80, 2, false, true, true, "fee_total", 9);
            cols[11] = commonclass.getNumbercolumn("滞纳金", 60, 2, false, true, true, "fee_znj", 9);
            cols[12] = commonclass.getNumbercolumn("应收合计", 80, 2, false, true, true, "fee_yshz", 9);
            cols[13] = commonclass.getNumbercolumn("预收余额", 80, 2, false, false, true, "prefee_total", 12);
            cols[14] = commonclass.getNumbercolumn("抵扣后余额", 80, 2, false, false, true, "prefee_total_dkleft", 13);

            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int i = 0; i < dtcoltable_list.Rows.Count; i++)
                {
                    // Each fee-item column's heading is the fee name, and its width comes from
                    // Basicfs.getfeenocollength for that name.
                    cols[15 + i] =
                        commonclass.getNumbercolumn(dtcoltable_list.Rows[i]["colname"].ToString(), Basicfs.getfeenocollength(dtcoltable_list.Rows[i]["colname"].ToString()), 2, false, true, true, "fee_totals", 4);
                }
            }
            // Setting the ColumnModel and a fresh empty TableModel inside BeginUpdate/EndUpdate
            // makes the grid repaint once.
            table1.ColumnModel = new ColumnModel(cols);
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        /// <summary>
        /// Gives table2 (detail) and table3 (list) the same 14 columns, so showwsfeemx and
        /// showwsfeelist fill them in one cell order: 0 row number, 1 room, 2 fee item, 3–4 dates,
        /// 5–6 meter readings, 7–9 quantity, price, multiplier, 10–12 due, late fee, total due, 13
        /// note. The total rows sum columns 10–12, and the export tables read these positions.
        /// </summary>
        private void InitDataGridView2()
        {
            // The fee-item column width is one saved setting shared by both tables. table3's room
            // column is fixed at 120, while table2's uses the saved room width.
            int fee_iname_colwidths = AppStart.getwidthconfig("frmfeeitem_feename_colwidth", 160);

            table2.BeginUpdate();
            table2.ColumnModel = new ColumnModel(new Column[] {
                            commonclass.getTextcolumn("序号",40,1,false,true,false),
                            commonclass.getTextcolumn("房间编号",AppStart.getwidthconfig("frmuser_userid_colwidth",100),1,false,true,true),
                            commonclass.getTextcolumn("收费项目",fee_iname_colwidths,1,false,true,true),
                            commonclass.getTextcolumn("起始日期",80,1,false,true,true),
                            commonclass.getTextcolumn("截止日期",80,1,false,true,true),
                            commonclass.getTextcolumn("起数",80,2,false,false,true),
                            commonclass.getTextcolumn("止数",80,2,false,false,true),
                            commonclass.getNumbercolumn("数量",80,2,false,true,true,"",9),
                            commonclass.getNumbercolumn("单价",80,2,false,true,true,"",9),
                            commonclass.getNumbercolumn("倍率",80,2,false,true,true,"",9),
                            commonclass.getNumbercolumn("应收金额",80,2,false,true,true,"",9),
                            commonclass.getNumbercolumn("滞纳金",80,2,false,true,true,"",9),
                            commonclass.getNumbercolumn("应收合计",80,2,false,true,true,"",9),
                            commonclass.getTextcolumn("备注",120,0,false,true,true)});
            table2.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table2.TableModel = new TableModel();
            table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table2.FullRowSelect = true;
            table2.NoItemsText = "";
            table2.EndUpdate();

            table3.BeginUpdate();
            table3.ColumnModel = new ColumnModel(new Column[] {
                            commonclass.getTextcolumn("序号",40,1,false,true,false),
                            commonclass.getTextcolumn("房间编号",120,1,false,true,true),
                            commonclass.getTextcolumn("收费项目",fee_iname_colwidths,1,false,true,true),
                            commonclass.getTextcolumn("起始日期",80,1,false,true,true),
                            commonclass.getTextcolumn("截止日期",80,1,false,true,true),
                            commonclass.getTextcolumn("起数",80,2,false,false,true),
                            commonclass.getTextcolumn("止数",80,2,false,false,true),
                            commonclass.getNumbercolumn("数量",80,2,false,true,true,"",9),
                            commonclass.getNumbercolumn("单价",80,2,false,true,true,"",9),
                            commonclass.getNumbercolumn("倍率",80,2,false,true,true,"",9),
                            commonclass.getNumbercolumn("应收金额",80,2,false,true,true,"",9),
                            commonclass.getNumbercolumn("滞纳金",80,2,false,true,true,"",9),
                            commonclass.getNumbercolumn("应收合计",80,2,false,true,true,"",9),
                            commonclass.getTextcolumn("备注",120,0,false,true,true)});
            table3.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table3.TableModel = new TableModel();
            table3.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table3.FullRowSelect = true;
            table3.NoItemsText = "";
            table3.EndUpdate();
        }

        /// <summary>
        /// 获取默认查询串
        /// </summary>
        private string GetDefaultQueryString()
        {
            // Base SELECT joining customers to wg_feefph rows, buildings and houses. The join
            // conditions are already in the WHERE clause, so filters can be appended starting with
            // " and ".
            string sQueryString = "select ";
            sQueryString += "wg_userinit.user_id as user_id, ";
            sQueryString += "wg_userinit.user_name as user_name, ";
            sQueryString += "wg_userinit.user_address as user_address, ";
            sQueryString += "wg_userinit.user_mobile as user_mobile, ";
            sQueryString += "wg_feefph.fph_id as fph_id, ";
            sQueryString += "wg_feefph.pay_man as pay_man, ";
            sQueryString += "wg_feefph.pay_time as pay_time, ";
            sQueryString += "wg_feefph.fee_total as fee_total, ";
            sQueryString += "wg_feefph.fee_total_ss as fee_total_ss, ";
            sQueryString += "wg_feefph.print_fpid as print_fpid ";
            sQueryString += "from wg_userinit, wg_feefph, wg_building,wg_house" +
                        " where wg_userinit.user_id = wg_feefph.user_id and wg_userinit.build_id=wg_building.wb_id and wg_house.house_id=wg_userinit.house_id  ";
            return sQueryString;
        }

        /// <summary>
        /// 获取查询串
        /// </summary>
        private string getswherestring()
        {
            // Builds LIKE filters that wrap the text in % on both sides, so any part of a value
            // matches: "12" matches "A12" and "120". Each clause starts with " and " so it can
            // follow a WHERE that already has conditions.
            string sw = "";
            if (user_id.Text != "")
                sw += " and wg_userinit.user_id like '%" + getsqlstring(user_id.Text) + "%' ";
            if (user_name.Text != "")
                sw += " and wg_userinit.user_name like '%" + getsqlstring(user_name.Text) + "%' ";
            if (user_status.Text != "")
                sw += " and wg_userinit.user_status like '%" + getsqlstring(user_status.Text) + "%' ";
            if (user_building.Text != "")
                sw += " and wg_building.wb_name like '%" + getsqlstring(user_building.Text) + "%' ";
            if (house_usage_select.Text != "")
                sw += " and wg_userinit.house_usage like '%" + getsqlstring(house_usage_select.Text) + "%' ";

            return sw;
        }
        /// <summary>
        /// 分页查询排序字串
        /// </summary>
        private string getorderstring()
        {
            // Orders by user and then fph_id, so each customer's rows stay together.
            string so = "";
            so = " order by wg_feefph.user_id,wg_feefph.fph_id";
            return so;
        }

        private void tsb_Find_Click(object sender, System.EventArgs e)
        {
            // The enabled check and the disabling of tsb_Find stop a second run from starting
            // while Application.DoEvents in the loops lets clicks and Enter keys through. Each
            // rebuildsumrows variant sums its grid before the total row is appended, so a total
            // never counts itself. The detail and list grids are filled only after loaduser has
            // built the tables they copy.
            if (!tsb_Find.Enabled) return;
            this.Cursor = Cursors.WaitCursor;
            tsb_Find.Enabled = false;
            BN_Export.Enabled = false;
            AddMsg("正在统计,请稍候...");
            AppStart.ShowWait();
            // Clears all three grids first, so an empty result leaves no old rows behind.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");
            commonclass.ResetTable(table3, commonclass.TableRowDefaultHeight, "");
            // Remembers the datasrc index for this login under the key that Listhouse_usage reads.
            AppStart.set_user_key(AppStart.sLoginId, "frmfeeuser_datasrc", datasrc.SelectedIndex.ToString());
            loaduser();
            // feedtlist is empty when loaduser stopped early or generated nothing. The grids then
            // stay empty and export stays disabled.
            if (feedtlist.Rows.Count > 0)
            {
                rebuildsumrows();
                addhz_userlist();
                showwsfeemx();
                rebuildsumrows_mx();
                addhz_mx();
                showwsfeelist();
                rebuildsumrows_list();
                addhz_list();
                BN_Export.Enabled = true;
            }
            tsb_Find.Enabled = true;
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
        }

        private void showwsfeemx()
        {
            // Copies feedtmx into table2 in the cell order set by InitDataGridView2. Cells 5 and 6
            // are left empty, and 7 and 8 pass through Basicfs.getformatprice. Cells 9–12 are
            // stored as decimals, because rebuildsumrows_mx parses the Data of cells 10–12. The
            // row array is built first and swapped in as a new TableModel, so the grid repaints
            // once.
            Row[] rows = new Row[feedtmx.Rows.Count]; //创建一个Rows行对象
            for (int i = 0; i < feedtmx.Rows.Count; i++)
            {
                // Keeps the window responsive on large results; this is also why tsb_Find_Click
                // blocks re-entry.
                Application.DoEvents();
                rows[i] = new Row();
                rows[i].Cells.Add(new Cell((i + 1).ToString()));
                rows[i].Cells.Add(new Cell(feedtmx.Rows[i]["RM_ID"].ToString()));
                rows[i].Cells.Add(new Cell(feedtmx.Rows[i]["FEE_NAME"].ToString()));
                rows[i].Cells.Add(new Cell(feedtmx.Rows[i]["START_TIME"].ToString()));
                rows[i].Cells.Add(new Cell(feedtmx.Rows[i]["END_TIME"].ToString()));
                rows[i].Cells.Add(new Cell(""));
                rows[i].Cells.Add(new Cell(""));
                rows[i].Cells.Add(new Cell(Basicfs.getformatprice(Basicfs.getdecimal(feedtmx.Rows[i]["FEE_NUM"].ToString()))));
                rows[i].Cells.Add(new Cell(Basicfs.getformatprice(Basicfs.getdecimal(feedtmx.Rows[i]["FEE_PRICE"].ToString()))));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(feedtmx.Rows[i]["FEE_BL"].ToString())));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(feedtmx.Rows[i]["FEE_TOTAL"].ToString())));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(feedtmx.Rows[i]["FEE_ZNJ"].ToString())));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(feedtmx.Rows[i]["FEE_SS"].ToString())));
                rows[i].Cells.Add(new Cell(feedtmx.Rows[i]["FEE_NOTE"].ToString()));
            }
            table2.BeginUpdate();
            table2.TableModel = new TableModel(rows);
            table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table2.EndUpdate();
        }

        private void showwsfeelist()
        {
            // Uses the same mapping as showwsfeemx, but copies feedtlist into table3, whose totals
            // rebuildsumrows_list reads.
            Row[] rows = new Row[feedtlist.Rows.Count]; //创建一个Rows行对象
            for (int i = 0; i < feedtlist.Rows.Count; i++)
            {
                Application.DoEvents();
                rows[i] = new Row();
                rows[i].Cells.Add(new Cell((i + 1).ToString()));
                rows[i].Cells.Add(new Cell(feedtlist.Rows[i]["RM_ID"].ToString()));
                rows[i].Cells.Add(new Cell(feedtlist.Rows[i]["FEE_NAME"].ToString()));
                rows[i].Cells.Add(new Cell(feedtlist.Rows[i]["START_TIME"].ToString()));
                rows[i].Cells.Add(new Cell(feedtlist.Rows[i]["END_TIME"].ToString()));
                rows[i].Cells.Add(new Cell(""));
                rows[i].Cells.Add(new Cell(""));
                rows[i].Cells.Add(new Cell(Basicfs.getformatprice(Basicfs.getdecimal(feedtlist.Rows[i]["FEE_NUM"].ToString()))));
                rows[i].Cells.Add(new Cell(Basicfs.getformatprice(Basicfs.getdecimal(feedtlist.Rows[i]["FEE_PRICE"].ToString()))));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(feedtlist.Rows[i]["FEE_BL"].ToString())));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(feedtlist.Rows[i]["FEE_TOTAL"].ToString())));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(feedtlist.Rows[i]["FEE_ZNJ"].ToString())));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(feedtlist.Rows[i]["FEE_SS"].ToString())));
                rows[i].Cells.Add(new Cell(feedtlist.Rows[i]["FEE_NOTE"].ToString()));
            }
            table3.BeginUpdate();
            table3.TableModel = new TableModel(rows);
            table3.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table3.EndUpdate();
        }

        /// <summary>
        /// 根据城市名获取城市编码
        /// </summary>
        private string getcity_id(string scity_name)
        {
            // Looks the city up by exact name and returns the city_id of the first matching row,
            // or "" when none matches.
            DataSet tmpds = new DataSet();
            if (AppStart.DataResp.Readdata(
                    "select * from wg_city where city_name='" + getsqlstring(scity_name) + "'", ref tmpds) > 0)
            {
                return tmpds.Tables[0].Rows[0]["city_id"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 根据城市编码和楼宇名称获取楼宇ID
        /// </summary>
        private string getcitybuild_id(string scity_id, string sbuild_name)
        {
            // Returns the wb_id of the first building with this name inside the given city, or ""
            // when none matches. Because the lookup is scoped to one city, equal building names in
            // different cities do not clash.
            DataSet tmpds = new DataSet();
            if (AppStart.DataResp.Readdata(
                    "select * from wg_building where city_id='" + getsqlstring(scity_id) + "' and wb_name='" + getsqlstring(sbuild_name) + "'", ref tmpds) > 0)
            {
                return tmpds.Tables[0].Rows[0]["wb_id"].ToString();
            }
            else
            {
                return "";
            }
        }

        //列出欠费记录
        private int ListRec()
        {
            // Lists arrears from stored wg_feerecs rows with rec_status '1' or '2' instead of
            // generated ones. It loads the user ids that have such rows and the filtered
            // customers, then reads each user's open rows, sums fee_total, fills dtuser and the
            // per-item columns, and writes table1 with a red total row. It returns the customer
            // row count, or 0 on no data or any exception.
            try
            {
                DateTime serverTime = DateTime.Now;
                // Falls back to the local clock when the server time cannot be read.
                if (!Dataapps.getserver_time(AppStart.DataResp, ref serverTime))
                    serverTime = DateTime.Now;
                // SS is the fee_no condition without a table prefix, appended to the per-user
                // query on wg_feerecs alone.
                string SS = getfeeitem_short();
                wholeTotal = 0.00M;
                string sQueryString;
                sQueryString = "select distinct(user_id) from wg_feerecs where rec_status in('1', '2')";
                DataSet USERLISTDS = new DataSet();
                int RESUSERLIST = AppStart.DataResp.Readdata(sQueryString, ref USERLISTDS);
                if (RESUSERLIST < 1) return 0;
                sQueryString = "select ";
                sQueryString += "wg_userinit.user_id as user_id,";
                sQueryString += "wg_userinit.user_name as user_name,";
                sQueryString += "wg_userinit.user_tel as user_tel,";
                sQueryString += "wg_userinit.user_address as user_address,";
                sQueryString += "wg_userinit.user_status as user_status,";
                sQueryString += "wg_userinit.wglx_id as wglx_id,";
                sQueryString += "wg_userinit.city_id as city_id,";
                sQueryString += "wg_userinit.build_id as build_id,";
                sQueryString += "wg_city.city_name as city_name,";
                sQueryString += "wg_building.wb_name as wb_name,";
                sQueryString += "wg_userinit.floor_id as floor_id,";
                sQueryString += "wg_userinit.house_id as house_id,";
                sQueryString += "wg_userinit.user_note as user_note,";
                sQueryString += "wg_userinit.user_mobile as user_mobile,";
                sQueryString += "wg_userinit.user_identifyid as user_identifyid,";
                sQueryString += "wg_userinit.user_bankid as user_bankid,";
                sQueryString += "wg_userinit.user_qq as user_qq,";
                sQueryString += "wg_userinit.RM_SRVID as RM_SRVID,";
                sQueryString += "wg_userinit.user_email as user_email,";
                sQueryString += "wg_userinit.user_depart as user_depart,";
                sQueryString += "wg_userinit.family_name as family_name,";
                sQueryString += "wg_userinit.family_sex as family_sex,";
                sQueryString += "wg_userinit.family_indentifyid as family_indentifyid,";
                sQueryString += "wg_userinit.family_tel as family_tel,";
                sQueryString += "wg_userinit.family_addr as family_addr,";
                sQueryString += "wg_userinit.family_note as family_note,";
                sQueryString += "wg_userinit.house_usage as house_usage,";
                sQueryString += "wg_userinit.tryzero as tryzero";
                sQueryString += " from wg_userinit,wg_building,wg_city ";
                sQueryString += " where wg_city.city_id=wg_userinit.city_id and wg_userinit.build_id=wg_building.wb_id ";
                sQueryString += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
                if (user_id.Text != "")
                    sQueryString += " and wg_userinit.user_id like '%" + getsqlstring(user_id.Text) + "%' ";
                if (user_name.Text != "")
                    sQueryString += " and wg_userinit.user_name like '%" + getsqlstring(user_name.Text) + "%' ";
                if (house_usage_select.Text != "")
                {
                    sQueryString += " and wg_userinit.house_usage='" + getsqlstring(house_usage_select.Text) + "' ";
                }
                if (wglx_id_select.Text != "")
                {
                    sQueryString += " and wg_userinit.wglx_id='" + getsqlstring(wglx_id_select.Text) + "' ";
                }
                if (user_status.Text != "")
                {
                    sQueryString += " and wg_userinit.user_status='" + getsqlstring(user_status.Text) + "' ";
                }
                if (RM_SRVID_select.Text != "")
                {
                    if (RM_SRVID_select.Text == "无")
                    {
                        sQueryString += " and wg_userinit.RM_SRVID='0' ";
                    }
                    else if (RM_SRVID_select.Text == "客户")
                    {
                        sQueryString += " and wg_userinit.RM_SRVID='1' ";
                    }
                }
                if (city_id.Text != "")
                {
                    string sCityid = getcity_id(city_id.Text);
                    sQueryString += " and wg_userinit.city_id='" + sCityid + "' ";
                    if (user_building.Text != "")
                    {
                        string sBuilid = getcitybuild_id(sCityid, user_building.Text);
                        sQueryString += " and wg_userinit.build_id='" + sBuilid + "' ";
                    }
                }
                DataSet dsUserList = new DataSet();
                int resUserList = AppStart.DataResp.Readdata(sQueryString + " order by wg_userinit.user_listid", ref dsUserList);
                if (resUserList < 1) return 0;
                DataTable dtuser = new DataTable("userTable");
                dtuser.Columns.Add("user_id", typeof(string));
                dtuser.Columns.Add("user_name", typeof(string));
                dtuser.Columns.Add("user_address", typeof(string));
                dtuser.Columns.Add("fee_lasttime", typeof(string));
                dtuser.Columns.Add("fee_days", typeof(string));
                dtuser.Columns.Add("fee_total", typeof(string));
                if (dtcoltable_list.Rows.Count > 0)
                {
                    for (int i = 0; i < dtcoltable_list.Rows.Count; i++)
                    {
                        dtuser.Columns.Add("fee_nomx_" + dtcoltable_list.Rows[i]["colkey"].ToString(), typeof(string));
                        dtcoltable_list.Rows[i]["colvalue"] = "0.00";
                    }
                }
                Decimal total_count = 0.00M;
                // Progress step per user: with 400 user ids each step is 0.25, so user 200 shows
                // position 50. RESUSERLIST cannot be zero here because of the early return above.
                Decimal thejdtotals = 100.00M / RESUSERLIST;
                AppStart.ShowWaitMsg("");

                for (int iii = 0; iii < RESUSERLIST; iii++)
                {
                    Application.DoEvents();
                    int iWaitPos = (int)(thejdtotals * iii);
                    AppStart.ShowWaitPos(iWaitPos);
                    total_count = 0.00M;
                    string UsserId = USERLISTDS.Tables[0].Rows[iii]["user_id"].ToString();
                    // Matches the user against the customer list already loaded with all filters.
                    // Users with open rows but outside the filters produce no match and are
                    // skipped.
                    DataRow[] dlrs = dsUserList.Tables[0].Select("user_id='" + UsserId + "'");
                    if (dlrs == null) { }
                    else
                    {
                        if (dlrs.Length < 1) continue;
                        string sRmSrvid = dlrs[0]["RM_SRVID"].ToString();
                        string sUserName = dlrs[0]["user_name"].ToString();
                        string sUserAddr = dlrs[0]["user_address"].ToString();
                        string sUserMobile = dlrs[0]["user_mobile"].ToString();
                        string sUserSYType = dlrs[0]["wglx_id"].ToString();
                        bool bOverFee = false;
                        decimal znj_day_fee = 0.000M;
                        DataSet sysfeeitem = new DataSet();
                        string sZhsbTime = "";
                        int zhsb_Overdays = 0;
                        DataSet feetable = new DataSet();
                        // Reads this user's open records, limited by the date bounds when their
                        // pickers are checked and by the ticked fee items.
                        string sQueryString1 = "select * from wg_feerecs where user_id='" + getsqlstring(UsserId) + "' and rec_status in('1', '2') ";
                        if (t_feetime_start.Checked) sQueryString1 += " and start_time>='" + Basicfs.GetTimeString(t_feetime_start.Value).Substring(0, 10) + "' ";
                        if (t_feetime_end.Checked) sQueryString1 += " and end_time<='" + Basicfs.GetTimeString(t_feetime_end.Value).Substring(0, 10) + "' ";
                        if (SS != "") sQueryString1 += SS;
                        int resWholeRecord = AppStart.DataResp.Readdata(sQueryString1 + " order by fee_end", ref feetable);
                        if (resWholeRecord < 1) continue;
                        Decimal fee_total3 = 0.00M;
                        Decimal fee_total1 = 0.00M;
                        for (int wholecc = 0; wholecc < resWholeRecord; wholecc++)
                        {
                            // Decimal.Parse throws on an empty or non-numeric fee_total, which
                            // ends the whole method through the catch.
                            Decimal one_fee_total = Decimal.Parse(feetable.Tables[0].Rows[wholecc]["fee_total"].ToString());
                            total_count += one_fee_total;
                            // bOverFee stays false for every user in this method, so fee_total3
                            // stays 0 and the customer total is the plain sum of fee_total.
                            if (bOverFee)
                            {
                                fee_total1 = Decimal.Parse((znj_day_fee * one_fee_total * zhsb_Overdays).ToString("0.00"));
                                fee_total3 += fee_total1;
                            }
                        }
                        // Adds each customer's total to wholeTotal, which the total row shows.
                        wholeTotal += total_count + fee_total3;
                        DataRow rrr = dtuser.NewRow();
                        rrr["user_id"] = UsserId;
                        rrr["user_name"] = sUserName;
                        rrr["user_address"] = sUserAddr;
                        rrr["fee_lasttime"] = sZhsbTime;
                        rrr["fee_days"] = zhsb_Overdays.ToString();
                        rrr["fee_total"] = (total_count + fee_total3).ToString("0.00");
                        if (dtcoltable_list.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtcoltable_list.Rows.Count; i++)
                            {
                                Decimal thisfeetotal = 0.00M;
                                // Sums this user's rows for each fee-item column. colvalue carries
                                // the running sum across users for the total row: two users owing
                                // 30.00 and 12.50 on one item leave "42.50".
                                DataRow[] thisfees = feetable.Tables[0].Select("fee_no='" + dtcoltable_list.Rows[i]["colkey"].ToString() + "'");
                                if (thisfees != null)
                                {
                                    if (thisfees.Length > 0)
                                    {
                                        for (int j = 0; j < thisfees.Length; j++)
                                        {
                                            thisfeetotal += Basicfs.getdecimal(thisfees[j]["fee_total"].ToString());
                                        }
                                    }
                                }
                                dtcoltable_list.Rows[i]["colvalue"] = (Basicfs.getdecimal(dtcoltable_list.Rows[i]["colvalue"].ToString()) + thisfeetotal).ToString("0.00");
                                rrr["fee_nomx_" + dtcoltable_list.Rows[i]["colkey"].ToString()] = thisfeetotal.ToString("0.00");
                            }
                        }
                        dtuser.Rows.Add(rrr);
                    }
                }
                if (dtuser.Rows.Count < 1) return 0;
                resUserList = dtuser.Rows.Count;
                // Allocates one slot more than there are customers, to hold the total row.
                Row[] rows = new Row[resUserList + 1]; //创建一个Rows行对象
                for (int i = 0; i < dtuser.Rows.Count; i++)
                {
                    Application.DoEvents();
                    rows[i] = new Row();
                    rows[i].Cells.Add(new Cell((i + 1).ToString()));
                    // Cell 1 is "0" on customer rows and "1" on the total row; getprinttable uses
                    // this flag to blank the name on the total row.
                    rows[i].Cells.Add(new Cell("0"));
                    rows[i].Cells.Add(new Cell(dtuser.Rows[i]["user_id"].ToString()));
                    rows[i].Cells.Add(new Cell(dtuser.Rows[i]["user_name"].ToString()));
                    rows[i].Cells.Add(new Cell(dtuser.Rows[i]["user_address"].ToString()));
                    rows[i].Cells.Add(new Cell(dtuser.Rows[i]["fee_lasttime"].ToString()));
                    rows[i].Cells.Add(new Cell(dtuser.Rows[i]["fee_days"].ToString()));
                    rows[i].Cells.Add(new Cell(dtuser.Rows[i]["fee_total"].ToString()));
                    if (dtcoltable_list.Rows.Count > 0)
                    {
                        for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                        {
                            rows[i].Cells.Add(new Cell(dtuser.Rows[i]["fee_nomx_" + dtcoltable_list.Rows[j]["colkey"].ToString()].ToString()));
                        }
                    }
                }
                rows[resUserList] = new Row();
                rows[resUserList].Cells.Add(new Cell(""));
                rows[resUserList].Cells.Add(new Cell("1"));
                rows[resUserList].Cells.Add(new Cell(""));
                rows[resUserList].Cells.Add(new Cell(""));
                rows[resUserList].Cells.Add(new Cell(""));
                rows[resUserList].Cells.Add(new Cell(""));
                rows[resUserList].Cells.Add(new Cell("合计"));
                rows[resUserList].Cells.Add(new Cell(wholeTotal.ToString("0.00")));
                if (dtcoltable_list.Rows.Count > 0)
                {
                    for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                    {
                        rows[resUserList].Cells.Add(new Cell(dtcoltable_list.Rows[j]["colvalue"].ToString()));
                    }
                }
                rows[resUserList].ForeColor = Color.Tomato;
                table1.BeginUpdate();
                table1.TableModel = new TableModel(rows);
                table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                table1.EndUpdate();
                return resUserList;
            }
            catch
            {
                return 0;
            }
        }

        private void user_id_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in the room-number box runs the query like the Find button. The null sender
            // and args are never read by tsb_Find_Click.
            if (e.KeyCode == Keys.Return) this.tsb_Find_Click(null, null);
        }

        private void user_name_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in the customer-name box runs the same query.
            if (e.KeyCode == Keys.Return) this.tsb_Find_Click(null, null);
        }

        private void user_tel_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.tsb_Find_Click(null, null);
        }

        private void user_address_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.tsb_Find_Click(null, null);
        }

        private void user_building_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.tsb_Find_Click(null, null);
        }

        private void user_floor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.tsb_Find_Click(null, null);
        }

        private void user_house_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.tsb_Find_Click(null, null);
        }

        private void t_overdays_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.tsb_Find_Click(null, null);
        }

        private void BN_ClearTable_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Empties table1 with a fixed row height of 20.
            commonclass.ResetTable(table1, 20, "");
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
        }

        private void frmFeeUser_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Resets the main window's status text when the form closes.
            AddMsg("Ready");
        }

        //获得打印的内容
        private DataTable getprinttable()
        {
            // Turns table1 into report data for FeeUserRep.xml with these columns: row number,
            // room (cell 2), name (cell 3, only on rows whose cell 1 is "0"), cells 5–7, then cell
            // 8 + j for each fee item. These positions follow ListRec's layout, where cells 5–7
            // hold the last fee time, the day count and the total, and the fee-item cells start at
            // 8.
            DataTable Readdata = new DataTable("Readdata");
            Readdata.Columns.Add(new System.Data.DataColumn("RowIndex", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("user_id", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("user_name", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_lasttime", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_days", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_total", System.Type.GetType("System.String")));
            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                {
                    Readdata.Columns.Add("fee_nomx_" + dtcoltable_list.Rows[j]["colkey"].ToString(), typeof(string));
                }
            }
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                string sxh = table1.TableModel.Rows[i].Cells[0].Text;
                string sfh = table1.TableModel.Rows[i].Cells[2].Text;
                string saddr = "";
                if (table1.TableModel.Rows[i].Cells[1].Text == "0")
                    saddr = table1.TableModel.Rows[i].Cells[3].Text;
                string s1 = table1.TableModel.Rows[i].Cells[5].Text;
                string s2 = table1.TableModel.Rows[i].Cells[6].Text;
                string s3 = table1.TableModel.Rows[i].Cells[7].Text;
                string[] dd = new string[6 + dtcoltable_list.Rows.Count];
                dd[0] = sxh;
                dd[1] = sfh;
                dd[2] = saddr;
                dd[3] = s1;
                dd[4] = s2;
                dd[5] = s3;
                if (dtcoltable_list.Rows.Count > 0)
                {
                    for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                    {
                        dd[6 + j] = table1.TableModel.Rows[i].Cells[8 + j].Text;
                    }
                }
                Readdata.Rows.Add(dd);
            }
            return Readdata;
        }
        
        private void BN_PrintPreview_Click(object sender, System.EventArgs e)
        {
            // Checks in turn that a printer is available, that the layout file exists and that
            // table1 has rows. It then loads the title and printer name from the same XML and
            // passes getprinttable's data plus the TitleName and PrintTime parameters. The cursor
            // is reset before each early return.
            if (!printerclass.checkprinter()) return;
            this.Cursor = Cursors.WaitCursor;
            if (!File.Exists(Application.StartupPath + "\\Report\\FeeUserRep.xml"))
            {
                this.Cursor = Cursors.Arrow; MessageBox.Show("系统错误,用户欠费统计报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (table1.TableModel == null)
            {
                this.Cursor = Cursors.Arrow; MessageBox.Show("请先执行数据查询后再打印!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (table1.TableModel.Rows.Count < 1)
            {
                this.Cursor = Cursors.Arrow; MessageBox.Show("请先执行数据查询后再打印!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            TOPReport.DaPrintDocument pdm = new TOPReport.DaPrintDocument();
            PrintSetupClass psc = new PrintSetupClass();
            psc.xmlFile = Application.StartupPath + "\\Report\\FeeUserRep.xml";
            psc.loadcfg();
            pdm.DocumentName = psc.Title;
            pdm.PrinterSettings.PrinterName = psc.Printer;
            pdm.AddData(getprinttable());
            pdm.setXML(Application.StartupPath + "\\Report\\FeeUserRep.xml");
            Hashtable ht = new Hashtable();
            string sTitleName = psc.Title;
            // An empty saved title falls back to the default report title.
            if (sTitleName == "") sTitleName = "用户欠费统计报表";
            ht.Add("TitleName", sTitleName);
            ht.Add("PrintTime", System.DateTime.Now.ToString("yyyy年MM月dd日"));
            pdm.SetParameters(ht);
            PrintPreviewDialog ppd = new PrintPreviewDialog();
            try
            {
                ppd.Document = pdm;
                ppd.PrintPreviewControl.Zoom = 1D;
                ppd.WindowState = FormWindowState.Maximized;
                // Opens the preview dialog through the main window, and reports any failure in a
                // message box.
                AppStart.fsApp.openPrintForm(ppd);
                AddMsg(sTitleName + "-预览");
            }
            catch (Exception exp)
            {
                MessageBox.Show("打印异常!" + exp.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_PrintSetup_Click(object sender, System.EventArgs e)
        {
            if (!printerclass.checkprinter()) return;
            this.Cursor = Cursors.WaitCursor;
            // Opens page setup on the same XML with the orientation and paper-size options turned
            // off. Settings are saved only on OK, and an empty title is replaced by the default
            // one first.
            PrintSetupClass psc = new PrintSetupClass();
            psc.xmlFile = Application.StartupPath + "\\Report\\FeeUserRep.xml";
            psc.loadcfg();
            psc.IsPaperOrientation = false;//禁止横向打印选项
            psc.IsPageSize = false;//禁止打印纸选项
            frmPrintPageSetup frmPrints = new frmPrintPageSetup(psc);
            if (frmPrints.ShowDialog() == DialogResult.OK)
            {
                if (frmPrints.fspclass.Title == "") frmPrints.fspclass.Title = "用户欠费统计报表";
                frmPrints.fspclass.savecfg();
            }
            this.Cursor = Cursors.Arrow;
        }

        //获得打印的内容
        private DataTable getprinttable_hz()
        {
            // Turns table1, as filled by loaduser, into data for the customer summary export. Cell
            // 0 maps to the row number, cell 2 to the room, cell 3 to the name, and cells 6–7 to
            // the billing dates. Money cells 10–14 and fee-item cells 15 + j are read through
            // Data, which loaduser and rebuildsumrows set as decimals. Its 10 + items columns
            // match BN_ExportA_Click's headings, and the total row exports with "合计:" as its room.
            DataTable Readdata = new DataTable("Readdata");
            Readdata.Columns.Add(new System.Data.DataColumn("RowIndex", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("user_id", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("user_name", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("start_time", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("end_time", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_total", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_znj", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_yshz", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_ysye", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_ysye_dkleft", System.Type.GetType("System.String")));
            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                {
                    Readdata.Columns.Add("fee_nomx_" + dtcoltable_list.Rows[j]["colkey"].ToString(), typeof(string));
                }
            }
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                string[] dd = new string[10 + dtcoltable_list.Rows.Count];
                dd[0] = table1.TableModel.Rows[i].Cells[0].Text;
                dd[1] = table1.TableModel.Rows[i].Cells[2].Text;
                dd[2] = table1.TableModel.Rows[i].Cells[3].Text;
                dd[3] = table1.TableModel.Rows[i].Cells[6].Text;
                dd[4] = table1.TableModel.Rows[i].Cells[7].Text;
                dd[5] = table1.TableModel.Rows[i].Cells[10].Data.ToString();
                dd[6] = table1.TableModel.Rows[i].Cells[11].Data.ToString();
                dd[7] = table1.TableModel.Rows[i].Cells[12].Data.ToString();
                dd[8] = table1.TableModel.Rows[i].Cells[13].Data.ToString();
                dd[9] = table1.TableModel.Rows[i].Cells[14].Data.ToString();
                if (dtcoltable_list.Rows.Count > 0)
                {
                    for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                    {
                        dd[10 + j] = table1.TableModel.Rows[i].Cells[15 + j].Data.ToString();
                    }
                }
                Readdata.Rows.Add(dd);
            }
            return Readdata;
        }

        private void table1_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
        {
        }

        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
        }

        private void tsb_select_Click(object sender, EventArgs e)
        {
            // Ticks the checkbox in cell 1 on every row with a non-empty cell 2 and clears it on
            // rows with an empty cell 2. The wait window appears only above 1000 rows, but
            // HideWait is called either way. Both selection buttons are hidden in
            // InitializeComponent.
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
                if (table1.TableModel.Rows[i].Cells[2].Text == "")
                {
                    table1.TableModel.Rows[i].Cells[1].Checked = false;
                    continue;
                }
                table1.TableModel.Rows[i].Cells[1].Checked = true;
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        private void tsb_unselect_Click(object sender, EventArgs e)
        {
            // Clears the checkbox in cell 1 of every row, including the total row.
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

        //列出欠费记录
        private int ListFeeRecs(string sQueryWhere)
        {
            // Lists stored open fee records for the accessible cities plus the caller's
            // conditions, ordered by user, fee item and start date, into table2 in its own 24-cell
            // layout. In that layout cell 1 is a checkbox, 17 fee_total, 18 a "0" flag, 19 fs_id,
            // 20 fee_end, 21 overdue days, 22 late fee "0.00" and 23 note. CalcTotal reads cells
            // 1, 17 and 18. The method returns the row count, or 0 on no rows, no server time or
            // any exception.
            try
            {

                string sQueryString = "select ";
                sQueryString += "wg_userinit.wglx_id as wglx_id,";
                sQueryString += "wg_userinit.user_name as user_name,";
                sQueryString += "wg_userinit.user_address as user_address,";
                sQueryString += "wg_feerecs.fs_id as fs_id,";
                sQueryString += "wg_feerecs.rp_id as rp_id,";
                sQueryString += "wg_feerecs.user_id as user_id,";
                sQueryString += "wg_feerecs.fee_no as fee_no,";
                sQueryString += "wg_feerecs.fee_note as fee_note,";
                sQueryString += "wg_feerecs.fee_name as fee_name,";
                sQueryString += "wg_feerecs.start_time as start_time,";
                sQueryString += "wg_feerecs.end_time as end_time,";
                sQueryString += "wg_feerecs.fee_start as fee_start,";
                sQueryString += "wg_feerecs.fee_end as fee_end,";
                sQueryString += "wg_feerecs.fee_style as fee_style,";
                sQueryString += "wg_feerecs.rec_status as rec_status,";
                sQueryString += "wg_feerecs.last_num as last_num,";
                sQueryString += "wg_feerecs.this_num as this_num,";
                sQueryString += "wg_feerecs.fee_num as fee_num,";
                sQueryString += "wg_feerecs.fee_bl as fee_bl,";
                sQueryString += "wg_feerecs.fee_price as fee_price,";
                sQueryString += "wg_feerecs.fee_total as fee_total ";
                sQueryString += "from wg_feerecs, wg_userinit, wg_city, wg_building ";
                sQueryString += "where wg_city.city_id=wg_userinit.city_id and wg_userinit.user_id=wg_feerecs.user_id and wg_userinit.build_id=wg_building.wb_id ";
                sQueryString += "and wg_feerecs.rec_status in('1', '2') ";
                sQueryString += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
                // sQueryWhere is appended as given, so each of its clauses must start with " and
                // ", as getswherestring_mx's output does.
                sQueryString += sQueryWhere + " order by wg_feerecs.user_id,wg_feerecs.fee_no,wg_feerecs.start_time";
                DataSet ds = new DataSet();
                int res = AppStart.DataResp.Readdata(sQueryString, ref ds);
                if (res < 1)
                {
                    fee_qian_totals = 0.00M;
                    commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");
                    AddMsg("Ready");
                    return 0;
                }
                DateTime serverTime = DateTime.Now;
                // Overdue days need the server clock, so without it the method stops and returns
                // 0.
                if (!Dataapps.getserver_time(AppStart.DataResp, ref serverTime)) //获取服务器的当前时钟
                {
                    AddMsg("获取服务器时钟失败,数据库异常!");
                    return 0;
                }
                table2.Enabled = true;
                Row[] rows = new Row[res]; //创建一个Rows行对象
                Decimal qian_wholeTotal = 0.00M;
                for (int i = 0; i < res; i++)
                {
                    Application.DoEvents();
                    rows[i] = new Row();
                    rows[i].Cells.Add(new Cell((i + 1).ToString()));
                    rows[i].Cells.Add(new Cell("", true));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["rp_id"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["user_id"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["user_name"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["user_address"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_no"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_name"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_style"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["rec_status"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["start_time"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["end_time"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["last_num"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["this_num"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_price"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_bl"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_num"].ToString()));
                    string mm = ds.Tables[0].Rows[i]["fee_total"].ToString();
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_total"].ToString()));
                    rows[i].Cells.Add(new Cell("0"));
                    // Decimal.Parse throws on an empty or non-numeric fee_total, and the catch
                    // then returns 0.
                    Decimal fee_total = Decimal.Parse(ds.Tables[0].Rows[i]["fee_total"].ToString());
                    qian_wholeTotal += fee_total;
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fs_id"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_end"].ToString()));
                    DateTime dtfeeStart = Basicfs.getdatetime(ds.Tables[0].Rows[i]["fee_start"].ToString());
                    DateTime dtfeeEnd = Basicfs.getdatetime(ds.Tables[0].Rows[i]["fee_end"].ToString());
                    DateTime beginTime = Basicfs.getdatetime(ds.Tables[0].Rows[i]["start_time"].ToString());
                    DateTime endTime = Basicfs.getdatetime(ds.Tables[0].Rows[i]["end_time"].ToString());
                    // Overdue days are the server date minus fee_end, truncated toward zero. The
                    // time part is dropped by keeping the first ten characters of GetTimeString's
                    // text. A fee_end ten days back gives 10; a fee_end in the future gives a
                    // negative number.
                    TimeSpan ColsetTimespans = Basicfs.getdatetime(Basicfs.GetTimeString(serverTime).Substring(0, 10)) - dtfeeEnd;
                    int overdays = (int)ColsetTimespans.TotalDays;
                    rows[i].Cells.Add(new Cell(overdays.ToString()));
                    rows[i].Cells.Add(new Cell("0.00"));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_note"].ToString()));

                }
                table2.BeginUpdate();
                table2.TableModel = new TableModel(rows);
                table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                table2.EndUpdate();
                return res;
            }
            catch
            {
                return 0;
            }
        }

        //计算合计值
        private void CalcTotal()
        {
            // Sums cell 17 of the checked rows whose cell 18 is "0" or "1", then appends a red
            // total row with "2" in cell 18 so a later pass does not add the old total again. The
            // sum is also stored in fee_qian_totals. Checked rows of 20.00 and 15.50 plus an
            // unchecked 9.00 give 35.50. If a cell 17 fails to parse, the method stops without
            // adding a row.
            if (table2.TableModel == null) return;
            if (table2.TableModel.Rows.Count < 1)
            {
                return;
            }
            try
            {
                Decimal wholeTotals = 0.00M;
                for (int i = 0; i < table2.TableModel.Rows.Count; i++)
                {
                    if (table2.TableModel.Rows[i].Cells[18].Text == "0")
                    {
                        if (table2.TableModel.Rows[i].Cells[1].Checked)
                        {
                            wholeTotals +=
                                Decimal.Parse(table2.TableModel.Rows[i].Cells[17].Text);
                        }
                    }
                    if (table2.TableModel.Rows[i].Cells[18].Text == "1")
                    {
                        if (table2.TableModel.Rows[i].Cells[1].Checked)
                        {
                            wholeTotals +=
                                Decimal.Parse(table2.TableModel.Rows[i].Cells[17].Text);
                        }
                    }
                }
                table2.BeginUpdate();
                Row AddRow = new Row(new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "合计:", wholeTotals.ToString("0.00"), "2", "", "", "", "", "" });
                fee_qian_totals = wholeTotals;
                AddRow.ForeColor = Color.Red;
                table2.TableModel.Rows.Add(AddRow);
                table2.EndUpdate();
            }
            catch { }
        }

        private string getswherestring_mx()
        {
            // Builds the extra conditions for ListFeeRecs: an exact room number, a partial
            // customer name, date bounds on wg_feerecs when their pickers are checked, exact
            // matches for the combo filters, city and building resolved from names to ids, and the
            // ticked fee items qualified with wg_feerecs. Every clause starts with " and ".
            string sw = "";
            if (user_id.Text != "")
                sw += " and wg_userinit.user_id='" + getsqlstring(user_id.Text) + "' ";
            if (user_name.Text != "")
                sw += " and wg_userinit.user_name like '%" + getsqlstring(user_name.Text) + "%' ";
            if (t_feetime_start.Checked)
                sw += " and wg_feerecs.start_time>='" + Basicfs.GetTimeString(t_feetime_start.Value).Substring(0, 10) + "' ";
            if (t_feetime_end.Checked)
                sw += " and wg_feerecs.end_time<='" + Basicfs.GetTimeString(t_feetime_end.Value).Substring(0, 10) + "' ";
            if (house_usage_select.Text != "")
            {
                sw += " and wg_userinit.house_usage='" + getsqlstring(house_usage_select.Text) + "' ";
            }
            if (wglx_id_select.Text != "")
            {
                sw += " and wg_userinit.wglx_id='" + getsqlstring(wglx_id_select.Text) + "' ";
            }
            if (user_status.Text != "")
            {
                sw += " and wg_userinit.user_status='" + getsqlstring(user_status.Text) + "' ";
            }
            // Here "无" maps to RM_SRVID '0' and "客户" to '1', whereas loaduser maps "客户" to '1' or
            // '2'.
            if (RM_SRVID_select.Text != "")
            {
                if (RM_SRVID_select.Text == "无")
                {
                    sw += " and wg_userinit.RM_SRVID='0' ";
                }
                else if (RM_SRVID_select.Text == "客户")
                {
                    sw += " and wg_userinit.RM_SRVID='1' ";
                }
            }
            if (city_id.Text != "")
            {
                string sCityid = getcity_id(city_id.Text);
                sw += " and wg_userinit.city_id='" + sCityid + "' ";
                if (user_building.Text != "")
                {
                    string sBuilid = getcitybuild_id(sCityid, user_building.Text);
                    sw += " and wg_userinit.build_id='" + sBuilid + "' ";
                }
            }
            sw += getfeeitem();
            return sw;
        }

        private string getfeeno(string sfee_name)
        {
            // Looks up fee_no by exact fee name. The value is returned only when exactly one row
            // matches; no match or several matches give "".
            DataSet fphds = new DataSet();

            if (AppStart.DataResp.Readdata(
                    "select fee_no from wg_feeitem where fee_name='" + getsqlstring(sfee_name) + "'", ref fphds) == 1)
                return fphds.Tables[0].Rows[0][0].ToString();
            else
                return "";
        }

        private void city_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reloads the building combo for the chosen city. A blank city leaves only the blank
            // building entry. When no buildings come back for the city, the method returns before
            // clearing, so the previous list stays.
            if (city_id.Text == "")
            {
                user_building.Items.Clear();
                user_building.Items.Add("");
                return;
            }
            string sCityid = getcity_id(city_id.Text);
            DataSet dscity = new DataSet();
            if (AppStart.DataResp.Readdata(
                    "select * from wg_building where city_id='" + sCityid + "'", ref dscity) < 1) return;
            user_building.Items.Clear();
            user_building.Items.Add("");
            for (int i = 0; i < dscity.Tables[0].Rows.Count; i++)
            {
                user_building.Items.Add(dscity.Tables[0].Rows[i]["wb_name"].ToString());
            }
        }

        private void treeView2_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Keeps the two-level tree consistent. Only mouse clicks are handled: the Checked
            // assignments below raise AfterCheck again with a non-mouse action, and skipping those
            // stops the cascade from recursing. Ticking the root sets every child to match.
            // Ticking a child checks the root when at least one child is checked and unchecks it
            // when none is.
            if (e.Action == TreeViewAction.ByMouse)
            {
                TreeNode parentNode = e.Node;
                int thislevels = parentNode.Level;
                if (thislevels == 0)
                {
                    if (parentNode.Nodes.Count > 0)
                    {
                        for (int i = 0; i < parentNode.Nodes.Count; i++)
                        {
                            if (parentNode.Checked)
                            {
                                parentNode.Nodes[i].Checked = true;
                            }
                            else
                            {
                                parentNode.Nodes[i].Checked = false;
                            }
                        }
                    }
                }
                else if (thislevels == 1)
                {
                    TreeNode ParentNodes = parentNode.Parent;
                    int nothis = 0;
                    for (int i = 0; i < ParentNodes.Nodes.Count; i++)
                    {
                        if (ParentNodes.Nodes[i].Checked)
                        {
                            nothis = nothis + 1;
                        }
                    }
                    if (nothis == 0)
                    {
                        ParentNodes.Checked = false;
                    }
                    else
                    {
                        ParentNodes.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// 获得统计口径中的收费项目
        /// </summary>
        private string getfeeitem_short()
        {
            // Turns the ticked fee items into a fee_no condition without a table prefix. An
            // unchecked root, a root with no children or no ticked child gives "", which means no
            // fee-item condition at all. One ticked item gives " and fee_no='x' "; items x and y
            // give " and fee_no in ('x','y') ". Names go through getfeeno, so a name that does not
            // map to exactly one fee_no contributes ''.
            if (treeView2.Nodes.Count < 1) return "";
            TreeNode tn = treeView2.Nodes[0];
            if (!tn.Checked) return "";
            if (tn.Nodes.Count == 0) return "";
            string sResp = "";
            int iCount = 0;
            for (int i = 0; i < tn.Nodes.Count; i++)//在结点集合中进行循环
            {
                if (tn.Nodes[i].Checked)
                {
                    iCount++;
                }
            }
            if (iCount == 0) return "";
            if (iCount == 1)
            {
                for (int i = 0; i < tn.Nodes.Count; i++)//在结点集合中进行循环
                {
                    if (tn.Nodes[i].Checked)
                    {
                        sResp = sResp + " and fee_no='" + getfeeno(tn.Nodes[i].Text) + "' ";
                        break;
                    }
                }
            }
            else
            {
                string sTxt = "";
                for (int i = 0; i < tn.Nodes.Count; i++)//在结点集合中进行循环
                {
                    if (tn.Nodes[i].Checked)
                        sTxt += string.Format("'{0}',", getfeeno(tn.Nodes[i].Text));
                }
                // Drops the trailing comma left by the loop: "'x','y'," becomes "'x','y'".
                sTxt = sTxt.Remove(sTxt.Length - 1);
                sResp = sResp + " and fee_no in (" + sTxt + ") ";
            }
            return sResp;
        }

        /// <summary>
        /// 获得统计口径中的收费项目
        /// </summary>
        private string getfeeitem()
        {
            // Follows the same rules as getfeeitem_short, but qualifies the column as
            // wg_feerecs.fee_no for the joined query that getswherestring_mx feeds.
            if (treeView2.Nodes.Count < 1) return "";
            TreeNode tn = treeView2.Nodes[0];
            if (!tn.Checked) return "";
            if (tn.Nodes.Count == 0) return "";
            string sResp = "";
            int iCount = 0;
            for (int i = 0; i < tn.Nodes.Count; i++)//在结点集合中进行循环
            {
                if (tn.Nodes[i].Checked)
                {
                    iCount++;
                }
            }
            if (iCount == 0) return "";
            if (iCount == 1)
            {
                for (int i = 0; i < tn.Nodes.Count; i++)//在结点集合中进行循环
                {
                    if (tn.Nodes[i].Checked)
                    {
                        sResp = sResp + " and wg_feerecs.fee_no='" + getfeeno(tn.Nodes[i].Text) + "' ";
                        break;
                    }
                }
            }
            else
            {
                string sTxt = "";
                for (int i = 0; i < tn.Nodes.Count; i++)//在结点集合中进行循环
                {
                    if (tn.Nodes[i].Checked)
                        sTxt += string.Format("'{0}',", getfeeno(tn.Nodes[i].Text));
                }
                sTxt = sTxt.Remove(sTxt.Length - 1);
                sResp = sResp + " and wg_feerecs.fee_no in (" + sTxt + ") ";
            }
            return sResp;
        }

        /// <summary>
        /// 获得统计口径中的收费项目
        /// </summary>
        private void getfeeitem_new(ref string sResp)
        {
            // Appends the fee_no of every ticked item to sResp as an unquoted comma-separated
            // list, adding a comma only when sResp already has content: starting from "" with x
            // and y ticked, it becomes "x,y". With the root unchecked it adds nothing and loaduser
            // stops, so here an unchecked root means no fee items rather than all of them.
            if (treeView2.Nodes.Count < 1) return;
            TreeNode tn = treeView2.Nodes[0];
            if (!tn.Checked) return;
            if (tn.Nodes.Count == 0) return;
            int iCount = 0;
            for (int i = 0; i < tn.Nodes.Count; i++)//在结点集合中进行循环
            {
                if (tn.Nodes[i].Checked)
                {
                    iCount++;
                }
            }
            // The one-item branch stops at the first ticked node; both branches produce the same
            // text.
            if (iCount == 1)
            {
                for (int i = 0; i < tn.Nodes.Count; i++)//在结点集合中进行循环
                {
                    if (tn.Nodes[i].Checked)
                    {
                        if (sResp == "")
                        {
                            sResp = sResp + getfeeno(tn.Nodes[i].Text);
                        }
                        else
                        {
                            sResp = sResp + "," + getfeeno(tn.Nodes[i].Text);
                        }
                        break;
                    }
                }
            }
            else
            {
                for (int i = 0; i < tn.Nodes.Count; i++)//在结点集合中进行循环
                {
                    if (tn.Nodes[i].Checked)
                    {
                        if (sResp == "")
                        {
                            sResp = sResp + getfeeno(tn.Nodes[i].Text);
                        }
                        else
                        {
                            sResp = sResp + "," + getfeeno(tn.Nodes[i].Text);
                        }
                    }
                }
            }
        }

        //建立临时表
        private void buildtables()
        {
            // Creates the three work tables once, with every column a string; amounts are parsed
            // only when summed. feedtlist and feedtmx share columns in a different order, which
            // does not matter because every read is by name. Upper-case names are also read in
            // lower case elsewhere, which works because DataColumnCollection name lookup falls
            // back to a case-insensitive match.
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

            userdtlist = new DataTable();
            userdtlist.Columns.Add("USER_ID", typeof(string));
            userdtlist.Columns.Add("USER_NAME", typeof(string));
            userdtlist.Columns.Add("USER_TEL", typeof(string));
            userdtlist.Columns.Add("USER_MOBILE", typeof(string));
            userdtlist.Columns.Add("USER_LISTID", typeof(string));
            userdtlist.Columns.Add("USER_ADDRESS", typeof(string));
        }
        
        private void loaduser()
        {
            // Main query. Phase one picks rooms from wg_userinit and, for each room, has Dataapps
            // append receivable rows for the ticked fee items to feedtlist and feedtmx; rooms that
            // add detail rows go into userdtlist. Phase two folds each such room's feedtlist rows
            // into one table1 row with totals, billing span, prepaid balance and per-item amounts,
            // in InitDataGridView's cell order. An early return leaves the grids as tsb_Find_Click
            // cleared them.
            feedtlist.Rows.Clear();
            feedtmx.Rows.Clear();
            userdtlist.Rows.Clear();

            // Refreshes the city access list on every query, so changed access rights apply
            // without reopening the form.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();//获取有权限的城市集
            string sQueryString1 = "";
            // Matches the room number exactly here, unlike the LIKE filter in getswherestring.
            if (user_id.Text != "")
                sQueryString1 += " and wg_userinit.user_id = '" + getsqlstring(user_id.Text) + "' ";
            if (house_usage_select.Text != "")
            {
                sQueryString1 += " and wg_userinit.house_usage='" + getsqlstring(house_usage_select.Text) + "' ";
            }
            if (wglx_id_select.Text != "")
            {
                sQueryString1 += " and wg_userinit.wglx_id='" + getsqlstring(wglx_id_select.Text) + "' ";
            }
            if (user_status.Text != "")
            {
                sQueryString1 += " and wg_userinit.user_status='" + getsqlstring(user_status.Text) + "' ";
            }
            if (RM_SRVID_select.Text != "")
            {
                if (RM_SRVID_select.Text == "无")
                {
                    sQueryString1 += " and wg_userinit.RM_SRVID='0' ";
                }
                else if (RM_SRVID_select.Text == "客户")
                {
                    // "客户" and a blank choice both limit rooms to RM_SRVID '1' or '2'; only "无"
                    // selects '0'.
                    sQueryString1 += " and wg_userinit.RM_SRVID in('1', '2') ";
                }
            }
            else
            {
                sQueryString1 += " and wg_userinit.RM_SRVID in('1', '2') ";
            }
            if (city_id.Text != "")
            {
                // Resolves city and building from their names to ids. A building filter needs a
                // city, because the building is only looked up inside it.
                string sCityid = getcity_id(city_id.Text);
                sQueryString1 += " and wg_userinit.city_id='" + sCityid + "' ";
                if (user_building.Text != "")
                {
                    string sBuilid = getcitybuild_id(sCityid, user_building.Text);
                    sQueryString1 += " and wg_userinit.build_id='" + sBuilid + "' ";
                }
            }
            DataSet DS = new DataSet();
            string sQueryStringA = "select ";
            sQueryStringA += "wg_userinit.user_id as user_id, ";
            sQueryStringA += "wg_userinit.user_name as user_name, ";
            sQueryStringA += "wg_userinit.user_listid as user_listid, ";
            sQueryStringA += "wg_userinit.user_address as user_address, ";
            sQueryStringA += "wg_userinit.user_tel as user_tel, ";
            sQueryStringA += "wg_userinit.build_area as build_area, ";
            sQueryStringA += "wg_userinit.in_area as in_area, ";
            sQueryStringA += "wg_userinit.people_num as people_num, ";
            sQueryStringA += "wg_userinit.floor_id as floor_id, ";
            sQueryStringA += "wg_userinit.user_mobile as user_mobile ";
            sQueryStringA += "from wg_userinit where wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            int RES = AppStart.DataResp.Readdata(sQueryStringA + sQueryString1 + " order by wg_userinit.user_listid", ref DS);
            if (RES < 1)
            {
                return;
            }
            string sFeeitems = "";
            // With x and y ticked, sFeeitems becomes "x,y" and sFeeNosString becomes "'x','y'",
            // ready for the IN lists below.
            getfeeitem_new(ref sFeeitems);
            string sFeeNosString = "";
            if (sFeeitems != "")
            {
                string[] sa = sFeeitems.Split(',');
                for (int i = 0; i < sa.Length; i++)
                {
                    if (sFeeNosString == "")
                    {
                        sFeeNosString = sFeeNosString + "'" + sa[i] + "'";
                    }
                    else
                    {
                        sFeeNosString = sFeeNosString + ",'" + sa[i] + "'";
                    }
                }
            }
            else
            {
                // Returns early when nothing is ticked, since there is nothing to compute.
                return;
            }
            //输出费用项集
            DataSet FEEITEMS_DT = new DataSet();
            // Loads all fee items ordered by fee_no; phase two uses them to list each customer's
            // items in a fixed order.
            if (AppStart.DataResp.Readdata(
                "select * from wg_feeitem order by fee_no", ref FEEITEMS_DT) < 1) return;
            string shsflag = "0";
            // shsflag starts as "0" and is passed on in wvvv after Dataapps.sys_key_read has had
            // the chance to replace it.
            Dataapps.sys_key_read("sysFeeshsfee", ref shsflag);
            int CORP_FEEDOTSIZE = 2;
            autocreatefeerecconfig wvvv = new autocreatefeerecconfig();
            wvvv.sysFeeshsfee = shsflag;//完成参数设置
            wvvv.CORP_FEEDOTSIZE = CORP_FEEDOTSIZE;//完成参数设置
            // Manual entry (index 0) sets isauto to "0"; otherwise isauto keeps the value a new
            // autocreatefeerecconfig has.
            if (datasrc.SelectedIndex==0) wvvv.isauto = "0";//手工处理
            string sEtime = "";
            string sStime = "";
            if (t_feetime_end.Checked)
            {
                sEtime = t_feetime_end.Value.ToString("yyyy-MM-dd");
            }
            // Without a checked end picker, the end bound is the last day of the current month,
            // computed as in the Load handler. Without a checked start picker, sStime stays "" and
            // is passed on empty.
            if (sEtime == "")
            {
                sEtime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
            }

            if (t_feetime_start.Checked)
            {
                sStime = t_feetime_start.Value.ToString("yyyy-MM-dd");
            }
            for (int i = 0; i < RES; i++)
            {
                Application.DoEvents();
                roomitem mf = new roomitem();
                mf.RM_ID = DS.Tables[0].Rows[i]["user_id"].ToString();
                mf.AREA_BULID = Basicfs.getdecimal(DS.Tables[0].Rows[i]["build_area"].ToString());
                mf.AREA_TAONEI = Basicfs.getdecimal(DS.Tables[0].Rows[i]["in_area"].ToString());
                mf.FLOOR_ID = DS.Tables[0].Rows[i]["floor_id"].ToString();
                mf.PEOPLE_NUM = Basicfs.getdecimal(DS.Tables[0].Rows[i]["people_num"].ToString());
                // Snapshots feedtmx's size before this room; comparing it after both generators
                // decides whether the room owes anything.
                int hadc = feedtmx.Rows.Count;
                //计算周期性费用
                DataSet hisfeeitems = new DataSet();
                string six = "";
                // Selects the periodic items assigned to this room in wg_feermmx with fstatus '1',
                // limited to the ticked fee items.
                six = "select * from wg_feermmx where user_id='" + getsqlstring(mf.RM_ID) + "' and fstatus='1' and FEE_NO in(" + sFeeNosString + ")";
                int hisres = AppStart.DataResp.Readdata(six, ref hisfeeitems);
                if (hisres > 0)
                {
                    for (int j = 0; j < hisres; j++)
                    {
                        rmfeeitem xia = new rmfeeitem();
                        xia.FEE_NO = hisfeeitems.Tables[0].Rows[j]["FEE_NO"].ToString();
                        xia.FEE_NAME = hisfeeitems.Tables[0].Rows[j]["FEE_NAME"].ToString();
                        xia.FEE_TYPE = hisfeeitems.Tables[0].Rows[j]["FEE_TYPE"].ToString();
                        xia.FEE_STYLE = hisfeeitems.Tables[0].Rows[j]["FEE_STYLE"].ToString();
                        xia.FEE_SFFS = hisfeeitems.Tables[0].Rows[j]["FEE_SFFS"].ToString();
                        xia.FEE_PRICE = Basicfs.getdecimal(hisfeeitems.Tables[0].Rows[j]["FEE_PRICE"].ToString());
                        xia.FEE_STATUS = hisfeeitems.Tables[0].Rows[j]["fstatus"].ToString();
                        xia.FEE_CALGS = hisfeeitems.Tables[0].Rows[j]["FEE_CALGS"].ToString();
                        xia.FEE_ZQ = hisfeeitems.Tables[0].Rows[j]["FEE_ZQ"].ToString();
                        xia.FEE_ZQDW = hisfeeitems.Tables[0].Rows[j]["FEE_ZQDW"].ToString();
                        xia.FEE_KSDATE = hisfeeitems.Tables[0].Rows[j]["FEE_KSDATE"].ToString();
                        xia.FEE_JSDATE = hisfeeitems.Tables[0].Rows[j]["FEE_JSDATE"].ToString();
                        xia.FEE_LASTSFDATE = hisfeeitems.Tables[0].Rows[j]["FEE_LASTSFDATE"].ToString();
                        xia.FEE_SFZQ = hisfeeitems.Tables[0].Rows[j]["FEE_SFZQ"].ToString();
                        xia.FEE_LASTSFFPHID = hisfeeitems.Tables[0].Rows[j]["FEE_LASTSFFPHID"].ToString();
                        xia.FEE_NOTE = hisfeeitems.Tables[0].Rows[j]["feermmx_note"].ToString();
                        xia.FEE_ZNJBL = Basicfs.getdecimal(hisfeeitems.Tables[0].Rows[j]["FEE_ZNJBL"].ToString());
                        xia.FEE_AREA = Basicfs.getdecimal(hisfeeitems.Tables[0].Rows[j]["FEE_AREA"].ToString());
                        xia.FEE_DOTSIZE = hisfeeitems.Tables[0].Rows[j]["FEE_DOTSIZE"].ToString();
                        // The decimal places come from the item's unit: 元 gives 0, 角 gives 1, and
                        // 分 or anything else gives 2. wvvv is one object shared by all calls, so
                        // the precision is set right before each call to carry the current item's
                        // value.
                        if (xia.FEE_DOTSIZE == "元") { CORP_FEEDOTSIZE = 0; }
                        else if (xia.FEE_DOTSIZE == "角") { CORP_FEEDOTSIZE = 1; }
                        else if (xia.FEE_DOTSIZE == "分") { CORP_FEEDOTSIZE = 2; }
                        else { CORP_FEEDOTSIZE = 2; }
                        wvvv.CORP_FEEDOTSIZE = CORP_FEEDOTSIZE;//完成参数设置
                        Dataapps.GET_FEEMX_ZQX_YS(wvvv,mf, xia,sStime,sEtime, ref feedtlist, ref feedtmx);
                    }
                }
                //计算临时性费用
                six = "select distinct FEE_NO from wg_feeitem where FEE_SFFS in('临时性', '一次性') and FEE_TYPE in('普通费用', '押金') and FEE_NO in(" + sFeeNosString + ")";
                DataSet hislsxfeeitems = new DataSet();
                if (AppStart.DataResp.Readdata(six, ref hislsxfeeitems) > 0)
                {
                    for (int j = 0; j < hislsxfeeitems.Tables[0].Rows.Count; j++)
                    {
                        Dataapps.GET_FEEMX_LSX_YS(wvvv,mf, hislsxfeeitems.Tables[0].Rows[j][0].ToString(), sStime, sEtime, ref feedtlist, ref feedtmx);
                    }
                }
                // No new detail row means the room owes nothing for the period, so it is left out.
                if (hadc == feedtmx.Rows.Count) continue;
                DataRow dll = userdtlist.NewRow();
                dll["USER_ID"] = DS.Tables[0].Rows[i]["user_id"].ToString();
                dll["USER_NAME"] = DS.Tables[0].Rows[i]["user_name"].ToString();
                dll["USER_TEL"] = DS.Tables[0].Rows[i]["user_tel"].ToString();
                dll["USER_MOBILE"] = DS.Tables[0].Rows[i]["user_mobile"].ToString();
                dll["USER_ADDRESS"] = DS.Tables[0].Rows[i]["user_address"].ToString();
                dll["USER_LISTID"] = DS.Tables[0].Rows[i]["user_listid"].ToString();
                userdtlist.Rows.Add(dll);
                userdtlist.AcceptChanges();
            }
            if (userdtlist.Rows.Count < 1) return;
            DataTable dtuser = new DataTable("userTable");
            dtuser.Columns.Add("user_listid", typeof(string));
            dtuser.Columns.Add("user_id", typeof(string));
            dtuser.Columns.Add("user_name", typeof(string));
            dtuser.Columns.Add("user_address", typeof(string));
            dtuser.Columns.Add("user_mobile", typeof(string));
            dtuser.Columns.Add("fee_start", typeof(string));
            dtuser.Columns.Add("fee_end", typeof(string));
            dtuser.Columns.Add("fee_total", typeof(string));
            dtuser.Columns.Add("fee_znj", typeof(string));
            dtuser.Columns.Add("fee_yshz", typeof(string));
            dtuser.Columns.Add("fee_mx", typeof(string));
            dtuser.Columns.Add("fee_mx_date", typeof(string));
            dtuser.Columns.Add("fee_ysye", typeof(string));
            dtuser.Columns.Add("fee_ysye_dkleft", typeof(string));
            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int i = 0; i < dtcoltable_list.Rows.Count; i++)
                {
                    dtuser.Columns.Add("fee_nomx_" + dtcoltable_list.Rows[i]["colkey"].ToString(), typeof(string));
                    dtcoltable_list.Rows[i]["colvalue"] = "0.00";
                }
            }
            for (int i = 0; i < userdtlist.Rows.Count; i++)
            {
                Application.DoEvents();
                string sUserId = userdtlist.Rows[i]["user_id"].ToString();
                string sFeeDetail = "";
                string sFeeDate = "";
                Decimal fee_total = 0.00M;
                Decimal fee_totalznj = 0.00M;
                Decimal fee_totalss = 0.00M;
                // Walks the fee items in fee_no order and, for each item this customer has rows
                // for, sums FEE_TOTAL, FEE_ZNJ and FEE_SS. Decimal.Parse throws on an empty or
                // non-numeric amount, and nothing in this method catches it.
                for (int j = 0; j < FEEITEMS_DT.Tables[0].Rows.Count; j++)
                {
                    string sFeeno = FEEITEMS_DT.Tables[0].Rows[j]["fee_no"].ToString();
                    string sFeestyle = FEEITEMS_DT.Tables[0].Rows[j]["fee_style"].ToString();
                    string sFeename = FEEITEMS_DT.Tables[0].Rows[j]["fee_name"].ToString();
                    DataRow[] rrg = feedtlist.Select("FEE_NO='" + sFeeno + "' and RM_ID='" + sUserId + "'");
                    if (rrg == null)
                    {
                    }
                    else
                    {
                        if (rrg.Length < 1) continue;
                        Decimal fee_totals1 = 0.00M;
                        Decimal fee_totals2 = 0.00M;
                        Decimal fee_totals3 = 0.00M;
                        for (int t = 0; t < rrg.Length; t++)
                        {
                            fee_totals1 += Decimal.Parse(rrg[t]["FEE_TOTAL"].ToString());
                            fee_totals2 += Decimal.Parse(rrg[t]["FEE_ZNJ"].ToString());
                            fee_totals3 += Decimal.Parse(rrg[t]["FEE_SS"].ToString());
                        }
                        if (sFeeDate == "")
                        {
                            if (sFeestyle == "01")
                            {
                                // Each piece reads "name:起start止end￥total", and pieces are joined
                                // by ';'. The start comes from the first matched row and the end
                                // from the last, in Select's order. The "01" branch builds the
                                // same text as the other one.
                                sFeeDate = sFeeDate + string.Format("{0}:起{1}止{2}￥{3}", sFeename, rrg[0]["START_TIME"].ToString(), rrg[rrg.Length - 1]["END_TIME"].ToString(), fee_totals1);
                            }
                            else
                            {
                                sFeeDate = sFeeDate + string.Format("{0}:起{1}止{2}￥{3}", sFeename, rrg[0]["START_TIME"].ToString(), rrg[rrg.Length - 1]["END_TIME"].ToString(), fee_totals1);
                            }
                        }
                        else
                        {
                            if (sFeestyle == "01")
                            {
                                sFeeDate = sFeeDate + string.Format(";{0}:起{1}止{2}￥{3}", sFeename, rrg[0]["START_TIME"].ToString(), rrg[rrg.Length - 1]["END_TIME"].ToString(), fee_totals1);
                            }
                            else
                            {
                                sFeeDate = sFeeDate + string.Format(";{0}:起{1}止{2}￥{3}", sFeename, rrg[0]["START_TIME"].ToString(), rrg[rrg.Length - 1]["END_TIME"].ToString(), fee_totals1);
                            }
                        }
                        if (sFeeDetail == "")
                        {
                            // Each piece reads "name￥total", and pieces are joined by ';'.
                            sFeeDetail += string.Format("{0}￥{1}", sFeename, fee_totals1);
                        }
                        else
                        {
                            sFeeDetail += string.Format(";{0}￥{1}", sFeename, fee_totals1);
                        }
                        fee_total += fee_totals1;
                        fee_totalznj += fee_totals2;
                        fee_totalss += fee_totals3;
                    }
                }
                // Fetches the customer's prepaid balance; the balance after offset subtracts the
                // total due. 500.00 prepaid and 320.00 due leave 180.00, and 200.00 prepaid leaves
                // -120.00. A prepaid balance of zero or less shows "0.00" instead of the
                // difference.
                Decimal preTotals = Dataapps.getprefee(userdtlist.Rows[i]["user_id"].ToString());
                Decimal preTotals_dkleft = preTotals - fee_totalss;

                //获得计费起始止期
                string dd_kstime = "";
                string dd_jstime = "";
                // The billing span is the earliest START_TIME and the latest END_TIME across all
                // the customer's rows, skipping empty values and comparing through
                // Basicfs.getdatetime.
                DataRow[] rrdate = feedtlist.Select("RM_ID='" + sUserId + "'");
                if (rrdate != null)
                {
                    if (rrdate.Length > 0)
                    {
                        for (int t = 0; t < rrdate.Length; t++)
                        {
                            if (rrdate[t]["START_TIME"].ToString() != "")
                            {
                                if (dd_kstime == "")
                                {
                                    dd_kstime = rrdate[t]["START_TIME"].ToString();
                                }
                                else
                                {
                                    if (Basicfs.getdatetime(dd_kstime) > Basicfs.getdatetime(rrdate[t]["START_TIME"].ToString()))
                                    {
                                        dd_kstime = rrdate[t]["START_TIME"].ToString();
                                    }
                                }
                            }
                            if (rrdate[t]["END_TIME"].ToString() != "")
                            {
                                if (dd_jstime == "")
                                {
                                    dd_jstime = rrdate[t]["END_TIME"].ToString();
                                }
                                else
                                {
                                    if (Basicfs.getdatetime(dd_jstime) < Basicfs.getdatetime(rrdate[t]["END_TIME"].ToString()))
                                    {
                                        dd_jstime = rrdate[t]["END_TIME"].ToString();
                                    }
                                }
                            }
                        }
                    }
                }

                DataRow rrr = dtuser.NewRow();
                rrr["user_listid"] = userdtlist.Rows[i]["USER_LISTID"].ToString();
                rrr["user_id"] = userdtlist.Rows[i]["USER_ID"].ToString();
                rrr["user_name"] = userdtlist.Rows[i]["USER_NAME"].ToString();
                rrr["user_address"] = userdtlist.Rows[i]["USER_ADDRESS"].ToString();
                rrr["user_mobile"] = userdtlist.Rows[i]["USER_MOBILE"].ToString();
                rrr["fee_start"] = dd_kstime;
                rrr["fee_end"] = dd_jstime;
                rrr["fee_total"] = fee_total.ToString("0.00");
                rrr["fee_znj"] = fee_totalznj.ToString("0.00");
                rrr["fee_yshz"] = fee_totalss.ToString("0.00");
                rrr["fee_mx"] = sFeeDetail;
                rrr["fee_mx_date"] = sFeeDate;
                rrr["fee_ysye"] = preTotals.ToString("0.00");
                if (preTotals > 0.00M)
                {
                    rrr["fee_ysye_dkleft"] = preTotals_dkleft.ToString("0.00");
                }
                else
                {
                    rrr["fee_ysye_dkleft"] = "0.00";
                }
                if (dtcoltable_list.Rows.Count > 0)
                {
                    for (int k = 0; k < dtcoltable_list.Rows.Count; k++)
                    {
                        Decimal thisfeetotal = 0.00M;
                        // Computes this customer's amount for each fee-item column; colvalue keeps
                        // the running total across customers.
                        DataRow[] thisfees = feedtlist.Select("fee_no='" + dtcoltable_list.Rows[k]["colkey"].ToString() + "' and RM_ID='" + sUserId + "'");
                        if (thisfees != null)
                        {
                            if (thisfees.Length > 0)
                            {
                                for (int j = 0; j < thisfees.Length; j++)
                                {
                                    thisfeetotal += Basicfs.getdecimal(thisfees[j]["fee_total"].ToString());
                                }
                            }
                        }
                        dtcoltable_list.Rows[k]["colvalue"] = (Basicfs.getdecimal(dtcoltable_list.Rows[k]["colvalue"].ToString()) + thisfeetotal).ToString("0.00");
                        rrr["fee_nomx_" + dtcoltable_list.Rows[k]["colkey"].ToString()] = thisfeetotal.ToString("0.00");
                    }
                }
                dtuser.Rows.Add(rrr);
            }
            Row[] rows = new Row[dtuser.Rows.Count]; //创建一个Rows行对象
            for (int i = 0; i < dtuser.Rows.Count; i++)
            {
                Application.DoEvents();
                rows[i] = new Row();
                rows[i].Cells.Add(new Cell((i + 1).ToString()));
                rows[i].Cells.Add(new Cell("0"));
                rows[i].Cells.Add(new Cell(dtuser.Rows[i]["user_id"].ToString()));
                rows[i].Cells.Add(new Cell(dtuser.Rows[i]["user_name"].ToString()));
                rows[i].Cells.Add(new Cell(dtuser.Rows[i]["user_address"].ToString()));
                rows[i].Cells.Add(new Cell(dtuser.Rows[i]["user_mobile"].ToString()));
                rows[i].Cells.Add(new Cell(dtuser.Rows[i]["fee_start"].ToString()));
                rows[i].Cells.Add(new Cell(dtuser.Rows[i]["fee_end"].ToString()));
                // Cells 8 and 9 (late-fee start date and overdue days) stay empty. Cells 10 onward
                // are decimals, because rebuildsumrows and getprinttable_hz read their Data.
                rows[i].Cells.Add(new Cell(""));
                rows[i].Cells.Add(new Cell(""));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dtuser.Rows[i]["fee_total"].ToString())));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dtuser.Rows[i]["fee_znj"].ToString())));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dtuser.Rows[i]["fee_yshz"].ToString())));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dtuser.Rows[i]["fee_ysye"].ToString())));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dtuser.Rows[i]["fee_ysye_dkleft"].ToString())));
                if (dtcoltable_list.Rows.Count > 0)
                {
                    for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                    {
                        rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dtuser.Rows[i]["fee_nomx_" + dtcoltable_list.Rows[j]["colkey"].ToString()].ToString())));
                    }
                }
            }
            table1.BeginUpdate();
            table1.TableModel = new TableModel(rows);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
        }

        private DataTable getprinttable2()
        {
            // Reads table3 into 14 string columns for BN_ExportB_Click, taking cells 8, 9 and 7 in
            // that order so the export shows price, multiplier and quantity. Numeric cells are
            // read through Data and text cells through Text. If any read throws, the row is
            // rebuilt with cells 7–9 read one at a time and set to "" where they fail; cells 10–12
            // are read again without that guard.
            DataTable Readdata = new DataTable("Readdata");
            Readdata.Columns.Add(new System.Data.DataColumn("sRowIndex", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("user_id", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_name", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("start_time", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("end_time", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("last_num", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("this_num", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_price", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_bl", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_num", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_total", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_znj", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_ss", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_note", System.Type.GetType("System.String")));
            for (int i = 0; i < table3.TableModel.Rows.Count; i++)
            {
                try
                {
                    Readdata.Rows.Add(new string[] {
                                    table3.TableModel.Rows[i].Cells[0].Text,
                                    table3.TableModel.Rows[i].Cells[1].Text,
                                    table3.TableModel.Rows[i].Cells[2].Text,
                                    table3.TableModel.Rows[i].Cells[3].Text,
                                    table3.TableModel.Rows[i].Cells[4].Text,
                                    table3.TableModel.Rows[i].Cells[5].Text,
                                    table3.TableModel.Rows[i].Cells[6].Text,
                                    table3.TableModel.Rows[i].Cells[8].Data.ToString(),
                                    table3.TableModel.Rows[i].Cells[9].Data.ToString(),
                                    table3.TableModel.Rows[i].Cells[7].Data.ToString(),
                                    table3.TableModel.Rows[i].Cells[10].Data.ToString(),
                                    table3.TableModel.Rows[i].Cells[11].Data.ToString(),
                                    table3.TableModel.Rows[i].Cells[12].Data.ToString(),
                                    table3.TableModel.Rows[i].Cells[13].Text});
                }
                catch
                {
                    string q1 = "";
                    string q2 = "";
                    string q3 = "";
                    try
                    {
                        q1 = table3.TableModel.Rows[i].Cells[7].Data.ToString();
                    }
                    catch { }
                    try
                    {
                        q2 = table3.TableModel.Rows[i].Cells[8].Data.ToString();
                    }
                    catch { }
                    try
                    {
                        q3 = table3.TableModel.Rows[i].Cells[9].Data.ToString();
                    }
                    catch { }
                    Readdata.Rows.Add(new string[] {
                                    table3.TableModel.Rows[i].Cells[0].Text,
                                    table3.TableModel.Rows[i].Cells[1].Text,
                                    table3.TableModel.Rows[i].Cells[2].Text,
                                    table3.TableModel.Rows[i].Cells[3].Text,
                                    table3.TableModel.Rows[i].Cells[4].Text,
                                    table3.TableModel.Rows[i].Cells[5].Text,
                                    table3.TableModel.Rows[i].Cells[6].Text,
                                    q2,
                                    q3,
                                    q1,
                                    table3.TableModel.Rows[i].Cells[10].Data.ToString(),
                                    table3.TableModel.Rows[i].Cells[11].Data.ToString(),
                                    table3.TableModel.Rows[i].Cells[12].Data.ToString(),
                                    table3.TableModel.Rows[i].Cells[13].Text});
                }
            }
            return Readdata;
        }
        private DataTable getprinttable3()
        {
            // Works like getprinttable2, but reads table2 for BN_ExportC_Click.
            DataTable Readdata = new DataTable("Readdata");
            Readdata.Columns.Add(new System.Data.DataColumn("sRowIndex", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("user_id", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_name", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("start_time", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("end_time", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("last_num", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("this_num", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_price", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_bl", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_num", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_total", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_znj", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_ss", System.Type.GetType("System.String")));
            Readdata.Columns.Add(new System.Data.DataColumn("fee_note", System.Type.GetType("System.String")));
            for (int i = 0; i < table2.TableModel.Rows.Count; i++)
            {
                try
                {
                    Readdata.Rows.Add(new string[] {
                                    table2.TableModel.Rows[i].Cells[0].Text,
                                    table2.TableModel.Rows[i].Cells[1].Text,
                                    table2.TableModel.Rows[i].Cells[2].Text,
                                    table2.TableModel.Rows[i].Cells[3].Text,
                                    table2.TableModel.Rows[i].Cells[4].Text,
                                    table2.TableModel.Rows[i].Cells[5].Text,
                                    table2.TableModel.Rows[i].Cells[6].Text,
                                    table2.TableModel.Rows[i].Cells[8].Data.ToString(),
                                    table2.TableModel.Rows[i].Cells[9].Data.ToString(),
                                    table2.TableModel.Rows[i].Cells[7].Data.ToString(),
                                    table2.TableModel.Rows[i].Cells[10].Data.ToString(),
                                    table2.TableModel.Rows[i].Cells[11].Data.ToString(),
                                    table2.TableModel.Rows[i].Cells[12].Data.ToString(),
                                    table2.TableModel.Rows[i].Cells[13].Text});
                }
                catch
                {
                    string q1 = "";
                    string q2 = "";
                    string q3 = "";
                    try
                    {
                        q1 = table2.TableModel.Rows[i].Cells[7].Data.ToString();
                    }
                    catch { }
                    try
                    {
                        q2 = table2.TableModel.Rows[i].Cells[8].Data.ToString();
                    }
                    catch { }
                    try
                    {
                        q3 = table2.TableModel.Rows[i].Cells[9].Data.ToString();
                    }
                    catch { }
                    Readdata.Rows.Add(new string[] {
                                    table2.TableModel.Rows[i].Cells[0].Text,
                                    table2.TableModel.Rows[i].Cells[1].Text,
                                    table2.TableModel.Rows[i].Cells[2].Text,
                                    table2.TableModel.Rows[i].Cells[3].Text,
                                    table2.TableModel.Rows[i].Cells[4].Text,
                                    table2.TableModel.Rows[i].Cells[5].Text,
                                    table2.TableModel.Rows[i].Cells[6].Text,
                                    q2,
                                    q3,
                                    q1,
                                    table2.TableModel.Rows[i].Cells[10].Data.ToString(),
                                    table2.TableModel.Rows[i].Cells[11].Data.ToString(),
                                    table2.TableModel.Rows[i].Cells[12].Data.ToString(),
                                    table2.TableModel.Rows[i].Cells[13].Text});
                }
            }
            return Readdata;
        }

        private void rebuildsumrows()
        {
            // Builds table1's total row from the rows currently in the grid, so it must run before
            // addhz_userlist appends it. It keeps ColumnCount − 10 sums, one per column from 10
            // on: with 3 fee items there are 18 columns and 8 sums. Cells 0–9 are text, with "合计:"
            // in cell 2. Two customers due 100.00 and 50.50 give 150.50 in cell 10.
            RwAdd_userhz = new Row();
            int colc = table1.ColumnCount;
            Decimal[] mmx = new Decimal[colc - 10];
            for (int i = 0; i < mmx.Length; i++)
            {
                mmx[i] = 0.00M;
            }
            RwAdd_userhz.Cells.Add(new Cell(""));
            RwAdd_userhz.Cells.Add(new Cell(""));
            RwAdd_userhz.Cells.Add(new Cell("合计:"));
            RwAdd_userhz.Cells.Add(new Cell(""));
            RwAdd_userhz.Cells.Add(new Cell(""));
            RwAdd_userhz.Cells.Add(new Cell(""));
            RwAdd_userhz.Cells.Add(new Cell(""));
            RwAdd_userhz.Cells.Add(new Cell(""));
            RwAdd_userhz.Cells.Add(new Cell(""));
            RwAdd_userhz.Cells.Add(new Cell(""));
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                for (int j = 0; j < mmx.Length; j++)
                {
                    mmx[j] += Decimal.Parse(table1.TableModel.Rows[i].Cells[10 + j].Data.ToString());
                }
            }
            for (int k = 0; k < mmx.Length; k++)
            {
                RwAdd_userhz.Cells.Add(new Cell(mmx[k]));
            }
            RwAdd_userhz.ForeColor = Color.Red;
        }
        private void addhz_userlist()
        {
            // Appends the cached total row; the EndSort handler reuses the same object.
            table1.BeginUpdate();
            table1.TableModel.Rows.Add(RwAdd_userhz);
            table1.EndUpdate();
        }

        private void rebuildsumrows_list()
        {
            // Builds table3's total row: it sums cells 10–12 (due, late fee, total due), puts
            // "合计:" in cell 1, and ends with an empty note cell so the row has the grid's 14
            // cells.
            RwAdd_listhz = new Row();
            Decimal[] mmx = new Decimal[3];
            for (int i = 0; i < mmx.Length; i++)
            {
                mmx[i] = 0.00M;
            }
            RwAdd_listhz.Cells.Add(new Cell(""));
            RwAdd_listhz.Cells.Add(new Cell("合计:"));
            RwAdd_listhz.Cells.Add(new Cell(""));
            RwAdd_listhz.Cells.Add(new Cell(""));
            RwAdd_listhz.Cells.Add(new Cell(""));
            RwAdd_listhz.Cells.Add(new Cell(""));
            RwAdd_listhz.Cells.Add(new Cell(""));
            RwAdd_listhz.Cells.Add(new Cell(""));
            RwAdd_listhz.Cells.Add(new Cell(""));
            RwAdd_listhz.Cells.Add(new Cell(""));
            for (int i = 0; i < table3.TableModel.Rows.Count; i++)
            {
                for (int j = 0; j < mmx.Length; j++)
                {
                    mmx[j] += Decimal.Parse(table3.TableModel.Rows[i].Cells[10 + j].Data.ToString());
                }
            }
            for (int k = 0; k < mmx.Length; k++)
            {
                RwAdd_listhz.Cells.Add(new Cell(mmx[k]));
            }
            RwAdd_listhz.Cells.Add(new Cell(""));
            RwAdd_listhz.ForeColor = Color.Red;
        }
        private void addhz_list()
        {
            table3.BeginUpdate();
            table3.TableModel.Rows.Add(RwAdd_listhz);
            table3.EndUpdate();
        }

        private void rebuildsumrows_mx()
        {
            // Builds table2's total row in the same way, from cells 10–12 of the detail grid.
            RwAdd_mxhz = new Row();
            Decimal[] mmx = new Decimal[3];
            for (int i = 0; i < mmx.Length; i++)
            {
                mmx[i] = 0.00M;
            }
            RwAdd_mxhz.Cells.Add(new Cell(""));
            RwAdd_mxhz.Cells.Add(new Cell("合计:"));
            RwAdd_mxhz.Cells.Add(new Cell(""));
            RwAdd_mxhz.Cells.Add(new Cell(""));
            RwAdd_mxhz.Cells.Add(new Cell(""));
            RwAdd_mxhz.Cells.Add(new Cell(""));
            RwAdd_mxhz.Cells.Add(new Cell(""));
            RwAdd_mxhz.Cells.Add(new Cell(""));
            RwAdd_mxhz.Cells.Add(new Cell(""));
            RwAdd_mxhz.Cells.Add(new Cell(""));
            for (int i = 0; i < table2.TableModel.Rows.Count; i++)
            {
                for (int j = 0; j < mmx.Length; j++)
                {
                    mmx[j] += Decimal.Parse(table2.TableModel.Rows[i].Cells[10 + j].Data.ToString());
                }
            }
            for (int k = 0; k < mmx.Length; k++)
            {
                RwAdd_mxhz.Cells.Add(new Cell(mmx[k]));
            }
            RwAdd_mxhz.Cells.Add(new Cell(""));
            RwAdd_mxhz.ForeColor = Color.Red;
        }
        private void addhz_mx()
        {
            table2.BeginUpdate();
            table2.TableModel.Rows.Add(RwAdd_mxhz);
            table2.EndUpdate();
        }

        private void datasrc_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void table1_BeginSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Removes the last row before sorting; after a query that row is the total row, so it
            // is not sorted in among the data.
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;
            table1.BeginUpdate();
            table1.TableModel.Rows.RemoveAt(table1.TableModel.Rows.Count - 1);
            table1.EndUpdate();
        }

        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // After sorting, renumbers the rows through commonclass.BuildRowIndex and puts the
            // cached total row back at the end.
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            commonclass.BuildRowIndex(table1);
            addhz_userlist();
            this.Cursor = Cursors.Arrow;
        }

        private void table3_BeginSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Lifts table3's last row, its total row after a query, off before sorting.
            if (table3.TableModel == null) return;
            if (table3.TableModel.Rows.Count < 1) return;
            table3.BeginUpdate();
            table3.TableModel.Rows.RemoveAt(table3.TableModel.Rows.Count - 1);
            table3.EndUpdate();
        }

        private void table3_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Renumbers table3 and re-appends its cached total row.
            if (table3.TableModel == null) return;
            if (table3.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            commonclass.BuildRowIndex(table3);
            addhz_list();
            this.Cursor = Cursors.Arrow;
        }

        private void table2_BeginSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Lifts table2's last row, its total row after a query, off before sorting.
            if (table2.TableModel == null) return;
            if (table2.TableModel.Rows.Count < 1) return;
            table2.BeginUpdate();
            table2.TableModel.Rows.RemoveAt(table2.TableModel.Rows.Count - 1);
            table2.EndUpdate();
        }

        private void table2_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Renumbers table2 and re-appends its cached total row.
            if (table2.TableModel == null) return;
            if (table2.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            commonclass.BuildRowIndex(table2);
            addhz_mx();
            this.Cursor = Cursors.Arrow;
        }

        private void BN_ExportA_Click(object sender, EventArgs e)
        {
            // Exports table1 to an .xls file the user chooses; an empty path from
            // Basicfs.GetSavePathName ends the method. The heading array has 10 fixed entries plus
            // one per fee item, matching getprinttable_hz's columns. The button stays disabled
            // while the file is written, and the outcome is shown in the status bar and a message
            // box.
            string sFilePath = Basicfs.GetSavePathName("客户未收汇总表.xls");
            if (sFilePath == "") return;
            this.Cursor = Cursors.WaitCursor;
            BN_ExportA.Enabled = false; AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();
            ExeclColumn[] ec = new ExeclColumn[10 + dtcoltable_list.Rows.Count];
            ec[0] = new ExeclColumn("序号", 10, 1);
            ec[1] = new ExeclColumn("房间编号", 15, 1);
            ec[2] = new ExeclColumn("客户名称", 20, 1);
            ec[3] = new ExeclColumn("计费起始日期", 15, 1);
            ec[4] = new ExeclColumn("计费截止日期", 15, 1);
            ec[5] = new ExeclColumn("应收金额", 15, 2);
            ec[6] = new ExeclColumn("滞纳金", 15, 2);
            ec[7] = new ExeclColumn("应收合计", 15, 2);
            ec[8] = new ExeclColumn("预收款余额", 15, 2);
            ec[9] = new ExeclColumn("抵扣后余额", 15, 2);
            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                {
                    ec[10 + j] = new ExeclColumn(dtcoltable_list.Rows[j]["colname"].ToString(), 15, 2);
                }
            }
            bool strresult = DataToXSL.CreateXLS("客户未收汇总表", ec, getprinttable_hz(), sFilePath, true);
            AppStart.HideWait(); BN_ExportA.Enabled = true; this.Cursor = Cursors.Arrow;
            if (strresult)
            {
                AddMsg("导出成功!"); MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                AddMsg("导出失败!"); MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BN_ExportB_Click(object sender, EventArgs e)
        {
            // Exports table3 through getprinttable2. The 14 headings follow that table's column
            // order, with price, multiplier and quantity in sequence.
            string sFilePath = Basicfs.GetSavePathName("未收费用统计报表.xls");
            if (sFilePath == "") return;
            this.Cursor = Cursors.WaitCursor;
            BN_ExportB.Enabled = false; AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();
            ExeclColumn[] ec = new ExeclColumn[14]{
                new ExeclColumn("序号",5,1),
                new ExeclColumn("房间编号",10,1),
                new ExeclColumn("收费项目",20,1),
                new ExeclColumn("起始日期",15,1),
                new ExeclColumn("截止日期",15,1),
                new ExeclColumn("起度",15,2),
                new ExeclColumn("止度",15,2),
                new ExeclColumn("价格",15,2),
                new ExeclColumn("倍率",15,2),
                new ExeclColumn("数量",15,2),
                new ExeclColumn("应收金额",15,2),
                new ExeclColumn("滞纳金",15,2),
                new ExeclColumn("应收合计",15,2),
                new ExeclColumn("备注",15,0)};
            bool strresult = DataToXSL.CreateXLS("未收费用统计报表", ec, getprinttable2(), sFilePath, true);
            AppStart.HideWait(); BN_ExportB.Enabled = true; this.Cursor = Cursors.Arrow;
            if (strresult)
            {
                AddMsg("导出成功!"); MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                AddMsg("导出失败!"); MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BN_ExportC_Click(object sender, EventArgs e)
        {
            // Exports table2 through getprinttable3, with the same headings as BN_ExportB_Click.
            string sFilePath = Basicfs.GetSavePathName("未收费用明细报表.xls");
            if (sFilePath == "") return;
            this.Cursor = Cursors.WaitCursor;
            BN_ExportC.Enabled = false; AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();
            ExeclColumn[] ec = new ExeclColumn[14]{
                new ExeclColumn("序号",5,1),
                new ExeclColumn("房间编号",10,1),
                new ExeclColumn("收费项目",20,1),
                new ExeclColumn("起始日期",15,1),
                new ExeclColumn("截止日期",15,1),
                new ExeclColumn("起度",15,2),
                new ExeclColumn("止度",15,2),
                new ExeclColumn("价格",15,2),
                new ExeclColumn("倍率",15,2),
                new ExeclColumn("数量",15,2),
                new ExeclColumn("应收金额",15,2),
                new ExeclColumn("滞纳金",15,2),
                new ExeclColumn("应收合计",15,2),
                new ExeclColumn("备注",15,0)};
            bool strresult = DataToXSL.CreateXLS("未收费用明细报表", ec, getprinttable3(), sFilePath, true);
            AppStart.HideWait(); BN_ExportC.Enabled = true; this.Cursor = Cursors.Arrow;
            if (strresult)
            {
                AddMsg("导出成功!"); MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                AddMsg("导出失败!"); MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BN_Export_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when called through Dispose(), then lets the base
            // form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. Only user_id and user_name have KeyDown handlers, and
        /// all three grids have their BeginSort and EndSort handlers wired. The select and unselect
        /// buttons are hidden, and Export starts disabled with its three sub-items. The date
        /// pickers show checkboxes, so Checked works as the filter switch. The tab order is table1,
        /// table3, then table2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFeeUser));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.tsb_Find = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_select = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_unselect = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Export = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ExportA = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ExportB = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ExportC = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Close = new DevComponents.DotNetBar.ButtonItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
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
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.table3 = new XPTable.Models.Table();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.table2 = new XPTable.Models.Table();
            this.collapsibleSplitter1 = new CollapsibleSplitter();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table3)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).BeginInit();
            this.SuspendLayout();
            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar3.DockLine = 1;
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003SingleDot;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsb_Find,
            this.tsb_select,
            this.tsb_unselect,
            this.BN_Export,
            this.BN_Help,
            this.tsb_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(772, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 47;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // tsb_Find
            // 
            this.tsb_Find.BeginGroup = true;
            this.tsb_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Find.GlobalName = "bBack";
            this.tsb_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.tsb_Find.ImagePaddingHorizontal = 8;
            this.tsb_Find.Name = "tsb_Find";
            this.tsb_Find.Text = "查询";
            this.tsb_Find.Click += new System.EventHandler(this.tsb_Find_Click);
            // 
            // tsb_select
            // 
            this.tsb_select.BeginGroup = true;
            this.tsb_select.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_select.GlobalName = "bForward";
            this.tsb_select.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.tsb_select.ImagePaddingHorizontal = 8;
            this.tsb_select.Name = "tsb_select";
            this.tsb_select.Text = "全选";
            this.tsb_select.Visible = false;
            this.tsb_select.Click += new System.EventHandler(this.tsb_select_Click);
            // 
            // tsb_unselect
            // 
            this.tsb_unselect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_unselect.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.tsb_unselect.ImagePaddingHorizontal = 8;
            this.tsb_unselect.Name = "tsb_unselect";
            this.tsb_unselect.Text = "反选";
            this.tsb_unselect.Visible = false;
            this.tsb_unselect.Click += new System.EventHandler(this.tsb_unselect_Click);
            // 
            // BN_Export
            // 
            this.BN_Export.BeginGroup = true;
            this.BN_Export.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Export.Enabled = false;
            this.BN_Export.Image = global::BrasaTro.Properties.Resources.rec_export;
            this.BN_Export.ImagePaddingHorizontal = 8;
            this.BN_Export.Name = "BN_Export";
            this.BN_Export.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_ExportA,
            this.BN_ExportB,
            this.BN_ExportC});
            this.BN_Export.Text = "导出";
            this.BN_Export.Click += new System.EventHandler(this.BN_Export_Click);
            // 
            // BN_ExportA
            // 
            this.BN_ExportA.ImagePaddingHorizontal = 8;
            this.BN_ExportA.Name = "BN_ExportA";
            this.BN_ExportA.Text = "客户未收列表";
            this.BN_ExportA.Click += new System.EventHandler(this.BN_ExportA_Click);
            // 
            // BN_ExportB
            // 
            this.BN_ExportB.ImagePaddingHorizontal = 8;
            this.BN_ExportB.Name = "BN_ExportB";
            this.BN_ExportB.Text = "未收费用列表";
            this.BN_ExportB.Click += new System.EventHandler(this.BN_ExportB_Click);
            // 
            // BN_ExportC
            // 
            this.BN_ExportC.ImagePaddingHorizontal = 8;
            this.BN_ExportC.Name = "BN_ExportC";
            this.BN_ExportC.Text = "未收费用明细";
            this.BN_ExportC.Click += new System.EventHandler(this.BN_ExportC_Click);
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
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "report.png");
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
            this.panel1.Size = new System.Drawing.Size(765, 411);
            this.panel1.TabIndex = 49;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.customTabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(178, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(587, 411);
            this.panel2.TabIndex = 49;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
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
            this.groupPanel1.Size = new System.Drawing.Size(170, 411);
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
            this.groupPanel1.TabIndex = 47;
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
            this.labelX7.Location = new System.Drawing.Point(5, 323);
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
            this.treeView2.Location = new System.Drawing.Point(5, 348);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(157, 55);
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
            this.labelX17.Location = new System.Drawing.Point(5, 295);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(54, 20);
            this.labelX17.TabIndex = 104;
            this.labelX17.Text = "计费截止";
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(5, 268);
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
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.Controls.Add(this.tabPage3);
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
            this.customTabControl1.Size = new System.Drawing.Size(587, 411);
            this.customTabControl1.TabIndex = 48;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(579, 380);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "客户未收列表";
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
            this.table1.Size = new System.Drawing.Size(569, 369);
            this.table1.TabIndex = 47;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.BeginSort += new XPTable.Events.ColumnEventHandler(this.table1_BeginSort);
            this.table1.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.table1_CellCheckChanged);
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.table3);
            this.tabPage3.ImageIndex = 0;
            this.tabPage3.Location = new System.Drawing.Point(4, 27);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(579, 380);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "未收费用列表";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // table3
            // 
            this.table3.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table3.GridLines = XPTable.Models.GridLines.Both;
            this.table3.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table3.Location = new System.Drawing.Point(5, 5);
            this.table3.Name = "table3";
            this.table3.Size = new System.Drawing.Size(568, 369);
            this.table3.TabIndex = 97;
            this.table3.Text = "table3";
            this.table3.EndSort += new XPTable.Events.ColumnEventHandler(this.table3_EndSort);
            this.table3.BeginSort += new XPTable.Events.ColumnEventHandler(this.table3_BeginSort);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.table2);
            this.tabPage2.ImageIndex = 0;
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(579, 380);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "未收费用明细";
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
            this.table2.Size = new System.Drawing.Size(568, 369);
            this.table2.TabIndex = 96;
            this.table2.Text = "table2";
            this.table2.EndSort += new XPTable.Events.ColumnEventHandler(this.table2_EndSort);
            this.table2.BeginSort += new XPTable.Events.ColumnEventHandler(this.table2_BeginSort);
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
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 411);
            this.collapsibleSplitter1.TabIndex = 48;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = VisualStyles.XP;
            // 
            // frmFeeUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 447);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFeeUser";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "未收查询";
            this.Load += new System.EventHandler(this.frmFeeUser_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFeeUser_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table3)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
