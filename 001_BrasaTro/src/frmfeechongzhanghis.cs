/*
 * Shows a searchable list of bad-debt fee records in an XPTable grid. The constructor first loads
 * the caller's permitted community list into AppStart.access_valid_cities, because both the
 * community combo and the main query put that value inside an SQL in(...) list; it then builds the
 * grid columns and fills the filter controls. A search, started by the Find button or by Enter in
 * a text box, clears the grid, turns the filter controls into a string of " and ..." clauses, and
 * loads one row per joined record. After loading, a red total row is appended. Column positions 0,
 * 17 and 18 are shared by the loader, the totalling code and the sort handlers, so the column list
 * and the cell order must stay in step.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using XPTable.Models;
using XPTable.Renderers;
namespace BrasaTro
{
    public partial class frmfeechongzhanghis : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Last grand total of column 17, set by CalcTotal and reused by table1_EndSort to rebuild
        /// the total row after a sort without summing again.
        /// </summary>
        decimal fee_total = 0.00m;
        /// <summary>
        /// Any exception in the setup steps ends the remaining ones without a message, and the form
        /// still opens with whatever was filled so far.
        /// </summary>
        public frmfeechongzhanghis()
        {
            InitializeComponent();
            // Sizes the form to the working area of its screen; frmfeechongzhanghis_Load then also
            // maximizes it.
            this.Width = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
            this.Height = System.Windows.Forms.Screen.GetWorkingArea(this).Height;
            try
            {
                // Must run before BulidbuildingTrees and any search, since both splice this value
                // directly into "in(...)" clauses.
                AppStart.access_valid_cities=Dataapps.get_access_valid_cities();             
                // The columns are created here, before any rows, so that ListFeeRecs_bad can later
                // replace only the TableModel.
                InitDataGridView3();//初始化表格  
                BulidbuildingTrees();//小区、楼宇列表
                BulidFeeItemTrees();//收费项目树结构
                Listhouse_usage();//房间类型
                ListStatus();//用户状态
                DateTime dNow = System.DateTime.Now;
                dNow= dNow.AddMonths(-1);
                string sWkDate = dNow.ToString("yyyy-MM");//上月 
                // Formatting as "yyyy-MM" and reparsing gives the first day of the previous month.
                // AddMonths also crosses the year boundary, so a date in January yields December 1
                // of the year before. Both pickers start unchecked in the designer, so these dates
                // filter the search only once the user ticks a box.
                t_feetime_start.Value = new DateTime(int.Parse(sWkDate.Substring(0, 4)), int.Parse(sWkDate.Substring(5, 2)), 1);
                t_feetime_end.Value=System.DateTime.Now;
            }
            catch
            {
            }
            // Runs even when the setup failed, so the status bar always ends on "Ready".
            AddMsg("Ready");
        }
        /// <summary>
        /// Escapes a value for a quoted SQL literal by doubling single quotes, so O'Neil becomes
        /// O''Neil; null becomes an empty string.
        /// </summary>
        private static string SqlText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }
        private void frmfeechongzhanghis_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }
        private void tsb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Fills two flat lists: community names and all their building names together. The
        /// building list is not filtered by the chosen community, and the same building name can
        /// appear more than once.
        /// </summary>
        private void BulidbuildingTrees()//楼栋树结构
        {
            city_id.Items.Clear();
            user_building.Items.Clear();
            // The leading blank item lets the user pick "no filter", because
            // getswherestring_mx_bad skips empty Text.
            city_id.Items.Add("");
            user_building.Items.Add("");
            DataSet dsCity = new DataSet();
            string query = "";
            query = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int iReturn = AppStart.DataResp.Readdata(query, ref dsCity);
            // Readdata's return value is used as the row count; zero or less leaves only the blank
            // items.
            if (iReturn < 1)
                return;
            for (int i = 0; i < iReturn; i++)
            {
                string sid = dsCity.Tables[0].Rows[i]["city_id"].ToString();
                DataSet dsBuilding = new DataSet();
                // A community without any buildings is skipped and so never appears in city_id.
                if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + SqlText(sid) + "'", ref dsBuilding) < 1)
                    continue;                
                city_id.Items.Add(dsCity.Tables[0].Rows[i]["city_name"].ToString());
                for (int j = 0; j < dsBuilding.Tables[0].Rows.Count; j++)
                {
                    user_building.Items.Add(dsBuilding.Tables[0].Rows[j]["wb_name"].ToString());
                }
            }
        }
        private void ListBuilding()
        {
            user_building.Items.Clear();
            user_building.Items.Add("");
            DataSet ds = new DataSet();
            int iReturn = AppStart.DataResp.Readdata("select * from wg_building order by wb_id", ref ds);
            if (iReturn < 1)
                return;
            for (int i = 0; i < iReturn; i++)
            {
                string strid = ds.Tables[0].Rows[i]["wb_name"].ToString();
                user_building.Items.Add(strid);
            }
        }
        /// <summary>
        /// The blank first item stands for "any type"; AppStart.setsyslbcs appends the entries
        /// stored under the house_usage key.
        /// </summary>
        private void Listhouse_usage()//房间类型
        {
            house_usage_select.Items.Clear();
            house_usage_select.Items.Add("");
            AppStart.setsyslbcs("house_usage",ref house_usage_select);
        }
        /// <summary>
        /// Same pattern as Listhouse_usage, for the user_status key, with failures ignored.
        /// </summary>
        private void ListStatus()
        {
            try
            {
                user_status.Items.Clear();
                user_status.Items.Add("");
                AppStart.setsyslbcs("user_status", ref user_status);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds a two-level check tree: one root and one child per fee item in fee_no order.
        /// Everything starts checked, so a first search filters on the full list of fee numbers.
        /// </summary>
        private void BulidFeeItemTrees()
        {
            treeView2.Nodes.Clear();
            TreeNode tm = new TreeNode();
            tm.Text = "全部";
            tm.Checked = true;
            DataSet ds = new DataSet();
            int iReturn = AppStart.DataResp.Readdata("select * from wg_feeitem order by fee_no", ref ds);
            // With no fee items the root keeps no children, and getfeeitem_bad then adds no fee
            // condition.
            if (iReturn < 1)
            {
                tm.Text = "无收费项目";
                treeView2.Nodes.Add(tm);
                return;
            }
            try
            {
                // The root is added to the tree only after every child is built, so a failure
                // while reading a row leaves the tree empty.
                for (int i = 0; i < iReturn; i++)
                {
                    TreeNode t = new TreeNode();
                    t.Text = ds.Tables[0].Rows[i]["fee_name"].ToString();
                    t.Checked = true;                    tm.Nodes.Add(t);
                }
                treeView2.Nodes.Add(tm);
                tm.ExpandAll();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Forwards status text to the main application's message area.
        /// </summary>
        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }
        /// <summary>
        /// Column order here sets the cell positions that ListFeeRecs_bad fills: 0 is the serial
        /// number, 17 the amount, 18 the record type, and 19 to 27 the fee and bad-debt details.
        /// CalcTotal, the total rows and table1_BeginSort index cells by these positions.
        /// </summary>
        private void InitDataGridView3()
        {
            table1.BeginUpdate();
            CheckBoxColumn c0 = new CheckBoxColumn();
            c0.Text = "选择";
            c0.Alignment = ColumnAlignment.Center;
            c0.Editable = true;
            c0.DrawText = false;
            c0.Width = 40;
            // Hidden columns still take a cell index, so they keep the later positions fixed even
            // though the user never sees them.
            c0.Visible = false;
            TextColumn c1x = new TextColumn();
            c1x.Text = "序号";
            c1x.Alignment = ColumnAlignment.Center;
            c1x.Editable = false;
            c1x.Width = 40;
            TextColumn c1 = new TextColumn();
            c1.Text = "报表号";
            c1.Alignment = ColumnAlignment.Center;
            c1.Editable = false;
            c1.Width = 100;
            c1.Visible=false;
            TextColumn c2 = new TextColumn();
            c2.Text = "房间编号";
            c2.Alignment = ColumnAlignment.Center;
            c2.Editable = false;
            c2.Width = 100;
            TextColumn c3 = new TextColumn();
            c3.Text = "客户名称";
            c3.Editable = false;
            c3.Width = 120;
            c3.Visible = false;
            TextColumn c4 = new TextColumn();
            c4.Text = "地址";
            c4.Editable = false;
            c4.Width = 140;
            c4.Visible = false;
            TextColumn c5 = new TextColumn();
            c5.Text = "费用编码";
            c5.Editable = false;
            c5.Width = 80;
            c5.Visible = false;
            c5.Alignment = ColumnAlignment.Center;
            TextColumn c6 = new TextColumn();
            c6.Text = "收费项目";
            c6.Editable = false;
            c6.Alignment = ColumnAlignment.Left;
            c6.Width = 150;
            TextColumn c7 = new TextColumn();
            c7.Text = "计费方式";
            c7.Editable = false;
            c7.Alignment = ColumnAlignment.Center;
            c7.Width = 80;
            c7.Visible = false;
            TextColumn c8 = new TextColumn();
            c8.Text = "记录状态";
            c8.Editable = false;
            c8.Width = 80;
            c8.Alignment = ColumnAlignment.Center;
            c8.Visible = false;
            TextColumn c9 = new TextColumn();
            c9.Text = "计费起始";
            c9.Editable = false;
            c9.Alignment = ColumnAlignment.Center;
            c9.Width = 80;
            c9.Sortable = false;
            TextColumn c10 = new TextColumn();
            c10.Text = "计费结束";
            c10.Editable = false;
            c10.Alignment = ColumnAlignment.Center;
            c10.Width = 80;
            c10.Sortable = false;
            TextColumn c11 = new TextColumn();
            c11.Text = "起度";
            c11.Editable = false;
            c11.Alignment = ColumnAlignment.Right;
            c11.Width = 80;
            c11.Visible = false;
            TextColumn c12 = new TextColumn();
            c12.Text = "止度";
            c12.Editable = false;
            c12.Alignment = ColumnAlignment.Right;
            c12.Width = 80;
            c12.Visible = false;
            TextColumn c13 = new TextColumn();
            c13.Text = "单价";
            c13.Editable = false;
            c13.Alignment =ColumnAlignment.Right;
            c13.Width = 80;
            c13.Visible = false;
            TextColumn c14 = new TextColumn();
            c14.Text = "倍率";
            c14.Editable = false;
            c14.Alignment = ColumnAlignment.Right;
            c14.Width = 80;
            c14.Visible = false;
            TextColumn c15 = new TextColumn();
            c15.Text = "数量";
            c15.Editable = false;
            c15.Alignment = ColumnAlignment.Right;
            c15.Width = 80;
            c15.Visible = false;
            TextColumn c16 = new TextColumn();
            c16.Text = "金额";
            c16.Editable = false;
            c16.Alignment = ColumnAlignment.Right;
            c16.Width = 80;
            TextColumn c17 = new TextColumn();
            c17.Text = "记录类型";
            c17.Editable = false;
            c17.Alignment = ColumnAlignment.Center;
            c17.Width = 80;
            c17.Visible = false;            
            // The trailing numbers 19 to 27 equal the positions at which ListFeeRecs_bad adds
            // these values to each row.
            table1.ColumnModel = new ColumnModel(new Column[] {
                c1x,c0,c1, c2, c3,c4,c5,c6, c7,c8, c9,c10,c11,c12,c13,c14,c15,c16,c17,      
                commonclass.getTextcolumn("收费流水号",140,1,false,false,true,"fs_id",19),
                commonclass.getTextcolumn("收费结束日",80,1,false,false,true,"fee_end",20),
                commonclass.getTextcolumn("欠费天数",60,1,false,false,true,"fee_days",21),
                commonclass.getTextcolumn("滞纳金",60,2,false,false,true,"fee_zlj",22),
                commonclass.getTextcolumn("坏账流水号",60,1,false,false,true,"bad_id",23),
                commonclass.getTextcolumn("坏账产生原因",150,0,false,true,true,"bad_result",24),
                commonclass.getTextcolumn("坏账备注",100,0,false,true,true,"bad_note",25),
                commonclass.getTextcolumn("坏账操作人员",100,1,false,true,true,"slogin",26),
                commonclass.getTextcolumn("坏账操作时间",130,1,false,true,true,"stime",27)    });
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new TableModel();
            // A fresh empty TableModel lets the sort handlers and CalcTotal find a non-null model
            // before the first search.
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }     
        /// <summary>
        /// Runs one joined query for bad-debt fee records, builds all rows in memory, swaps them in
        /// as a new TableModel and then appends the total row. sQueryWhere must be empty or begin
        /// with " and", as getswherestring_mx_bad produces. Any exception ends the load with no
        /// message.
        /// </summary>
        private void ListFeeRecs_bad(string sQueryWhere)
        {
            try
            {
                string sql = "select ";
                sql += "wg_fee_bad.bad_result as bad_result,";
                sql += "wg_fee_bad.bad_note as bad_note,";
                sql += "wg_fee_bad.slogin as slogin,";
                sql += "wg_fee_bad.stime as stime,";
                sql += "wg_feerecs_bad.bad_id as bad_id,";
                sql += "wg_userinit.wglx_id as wglx_id,";
                sql += "wg_userinit.user_name as user_name,";//客户名称
                sql += "wg_userinit.user_address as user_address,";//地址
                sql += "wg_feerecs_bad.fs_id as fs_id,";
                sql += "wg_feerecs_bad.rp_id as rp_id,";
                sql += "wg_feerecs_bad.user_id as user_id,";
                sql += "wg_feerecs_bad.fee_no as fee_no,";
                sql += "wg_feerecs_bad.fee_name as fee_name,";
                sql += "wg_feerecs_bad.start_time as start_time,";
                sql += "wg_feerecs_bad.end_time as end_time,";
                sql += "wg_feerecs_bad.fee_start as fee_start,";
                sql += "wg_feerecs_bad.fee_end as fee_end,";
                sql += "wg_feerecs_bad.fee_style as fee_style,";
                sql += "wg_feerecs_bad.rec_status as rec_status,";
                sql += "wg_feerecs_bad.last_num as last_num,";
                sql += "wg_feerecs_bad.this_num as this_num,";
                sql += "wg_feerecs_bad.fee_num as fee_num,";
                sql += "wg_feerecs_bad.fee_bl as fee_bl,";
                sql += "wg_feerecs_bad.fee_price as fee_price,";
                sql += "wg_feerecs_bad.fee_total as fee_total ";
                // The joins are inner joins written in the where clause, so a record whose user,
                // community, building or bad-debt header row is missing is left out.
                sql += "from wg_feerecs_bad, wg_userinit, wg_city, wg_building, wg_fee_bad ";
                sql += "where wg_city.city_id=wg_userinit.city_id and wg_userinit.user_id=wg_feerecs_bad.user_id and wg_userinit.build_id=wg_building.wb_id and wg_fee_bad.bad_id=wg_feerecs_bad.bad_id ";
                // Limits results to communities the user may access, independent of the filter
                // controls.
                sql += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
                // Rows are ordered by room, then fee number, then billing start, which is also the
                // order of the serial numbers.
                sql += sQueryWhere + " order by wg_feerecs_bad.user_id,wg_feerecs_bad.fee_no,wg_feerecs_bad.start_time";
                DataSet ds = new DataSet();
                int iReturn = AppStart.DataResp.Readdata(sql, ref ds);
                // Zero rows puts a "no bad-debt items" text in the empty grid, together with any
                // message from the data layer.
                if (iReturn < 1)
                {
                    commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "无坏账项目!" + AppStart.DataResp.sMsg);
                    this.AddMsg("无应收费项目!");
                    return;
                }
                //解析数据集
                DateTime curdate = System.DateTime.Now;           
                // Overdue days are measured against the database server's clock, not the local
                // one; if that clock cannot be read, nothing is shown.
                if (!Dataapps.getserver_time(AppStart.DataResp, ref curdate))
                {
                    this.AddMsg("获取服务器时钟失败,数据库异常!");
                    return;
                }
                this.table1.Enabled = true;
                Row[] rows = new Row[iReturn];
                decimal total = 0.00m;
                for (int i = 0; i < iReturn; i++)
                {
                    // Lets the window repaint during long loads. BN_Find_Click disables its button
                    // first, so a click or Enter that arrives here cannot start a second search.
                    Application.DoEvents();
                    rows[i] = new Row();
                    // The serial number is 1-based and is rewritten after every sort by
                    // table1_EndSort.
                    rows[i].Cells.Add(new Cell((i + 1).ToString()));
                    // Empty, non-checked cell for the hidden selection column.
                    rows[i].Cells.Add(new Cell("", false));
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
                    string fee_s = ds.Tables[0].Rows[i]["fee_total"].ToString();
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_total"].ToString()));
                    rows[i].Cells.Add(new Cell("0"));//0为正常记录，1为删除记录，2为合计行
                    // decimal.Parse throws on an empty or non-numeric amount, which aborts the
                    // whole load through the outer catch.
                    decimal tesr = decimal.Parse(ds.Tables[0].Rows[i]["fee_total"].ToString());
                    total += tesr;
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fs_id"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_end"].ToString()));
                    DateTime fee_start = Basicfs.getdatetime(ds.Tables[0].Rows[i]["fee_start"].ToString());
                    DateTime fee_end = Basicfs.getdatetime(ds.Tables[0].Rows[i]["fee_end"].ToString());
                    DateTime start_time = Basicfs.getdatetime(ds.Tables[0].Rows[i]["start_time"].ToString());
                    DateTime end_time = Basicfs.getdatetime(ds.Tables[0].Rows[i]["end_time"].ToString());
                    // Takes the first ten characters of the server time string, parses them back
                    // as a date at midnight and subtracts fee_end.
                    TimeSpan ts1 = Basicfs.getdatetime(Basicfs.GetTimeString(curdate).Substring(0, 10)) - fee_end;
                    // The int cast drops the fraction toward zero: 45.75 days gives 45 and -0.5
                    // gives 0; a fee_end after today gives a negative count.
                    int Days = (int)ts1.TotalDays;
                    rows[i].Cells.Add(new Cell(Days.ToString()));
                    // Late fee is always shown as 0.00; nothing here computes it.
                    rows[i].Cells.Add(new Cell("0.00"));

                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["bad_id"].ToString()));//坏账流水号
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["bad_result"].ToString()));//坏账产生原因
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["bad_note"].ToString()));//坏账备注
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["slogin"].ToString()));//坏账操作人员
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["stime"].ToString()));//坏账操作时间
                }
                // Replacing the whole model in one update is faster than adding rows one by one to
                // the live table.
                table1.BeginUpdate();
                table1.TableModel = new TableModel(rows);
                table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                table1.EndUpdate();
                // The total row is appended only after the new model is in place, since CalcTotal
                // reads table1.TableModel.
                CalcTotal();//合计
            }
            catch
            {
            }
            return;
        }
        /// <summary>
        /// Sums column 17 over the data rows and appends a red total row marked "2" in column 18.
        /// </summary>
        private void CalcTotal()
        {
            if (this.table1.TableModel == null)
                return;
            if (table1.TableModel.Rows.Count < 1)
                return;
            try
            {
                // The total is reset first, so calling this again never adds to an older total.
                fee_total = 0.00m;
                for (int i = 0; i < table1.TableModel.Rows.Count; i++)
                {
                    // Only type "0" and "1" rows count, so an existing total row marked "2" is
                    // never added into the sum.
                    if (table1.TableModel.Rows[i].Cells[18].Text == "0" || table1.TableModel.Rows[i].Cells[18].Text == "1")
                    {
                        fee_total = fee_total + decimal.Parse(table1.TableModel.Rows[i].Cells[17].Text);
                    }
                }
                // The sum goes through commonclass.getFeeTranlate with the "分" unit before it is
                // stored and shown.
                fee_total = commonclass.getFeeTranlate("分", fee_total);
                table1.BeginUpdate();
                // The array has 28 entries, one per column: "合计:" sits in column 11, the total in
                // 17 and the marker "2" in 18.
                Row totalRow = new Row(new string[] {"", "", "", "", "", "", "", "", "", "", "", "合计:", "", "", "", "", "",
                                                                      fee_total.ToString("0.00"), "2", "","","","","","","","",""});
                totalRow.ForeColor = Color.Red;
                table1.TableModel.Rows.Add(totalRow);
                table1.EndUpdate();
            }     
            catch
            {
            }
        }
        /// <summary>
        /// Each non-empty control adds one " and ..." clause. Room number and community must match
        /// exactly; the text fields, status, building and house type use like '%text%'. The
        /// fee-item clause is appended last.
        /// </summary>
        private string getswherestring_mx_bad()//查询条件
        {
            string queryString = "";          
            // An exact match on room number, so a partial number finds nothing.
            if (user_id.Text != "") queryString = queryString + " and wg_userinit.user_id='" + SqlText(user_id.Text) + "' ";//房间编码
            if (user_name.Text != "") queryString = queryString + " and wg_userinit.user_name like '%" + SqlText(user_name.Text) + "%' ";//住户名称
            if (user_address.Text != "") queryString = queryString + " and wg_userinit.user_address like '%" + SqlText(user_address.Text) + "%' ";//地址           
            // Dates are cut to the first ten characters of Basicfs.GetTimeString, which drops the
            // time so only the picked day is compared.
            if (t_feetime_start.Checked) queryString = queryString + " and wg_feerecs_bad.start_time>='" + Basicfs.GetTimeString(t_feetime_start.Value).Substring(0, 10) + "' ";
            // Unlike the start picker, this bound is checked against the record's end_time, so a
            // record must both start and end inside the chosen range.
            if (t_feetime_end.Checked) queryString = queryString + " and wg_feerecs_bad.end_time<='" + Basicfs.GetTimeString(t_feetime_end.Value).Substring(0, 10) + "' ";
            if (user_tel.Text != "") queryString = queryString + " and wg_userinit.user_tel like '%" + SqlText(user_tel.Text) + "%' ";
            if (user_status.Text != "") queryString = queryString + " and wg_userinit.user_status like '%" + SqlText(user_status.Text) + "%' ";
            // The community is matched by its exact name. The building is matched by name with
            // like, so one name that contains another also matches the longer one.
            if (city_id.Text != "") queryString = queryString + " and wg_city.city_name='" + SqlText(city_id.Text) + "' ";//小区
            if (user_building.Text != "") queryString = queryString + " and wg_building.wb_name like '%" + SqlText(user_building.Text) + "%' ";//楼栋
            if (house_usage_select.Text != "") queryString = queryString + " and wg_userinit.house_usage like '%"+SqlText(house_usage_select.Text)+"%' ";//房间类型            
            // Fee item filtering is delegated because it depends on the check tree state.
            queryString += getfeeitem_bad();//收费项目
            return queryString;
        } 
        /// <summary>
        /// Returns an empty string, meaning no fee filter, when the tree is empty, the root is
        /// unchecked, the root has no children, or no child is checked. A fully checked tree still
        /// yields an in-list of every item.
        /// </summary>
        private string getfeeitem_bad()
        {
            if (treeView2.Nodes.Count < 1)
                return "";
            TreeNode pnd = treeView2.Nodes[0];
            // An unchecked root disables the fee filter even when some children are still checked,
            // which keyboard toggling can leave behind.
            if (!pnd.Checked)
                return "";
            if (pnd.Nodes.Count == 0)
                return "";            
            string queryString = "";
            int iChkNo = 0;
            // First pass only counts checked children, to decide between an equality test and an
            // in-list.
            for (int i = 0; i < pnd.Nodes.Count; i++)
            {
                if (pnd.Nodes[i].Checked)//当前项被选中
                {
                    iChkNo++;
                }
            }
            if (iChkNo == 0)
                return "";
            // A single checked item is matched on its exact fee number. Several are matched with
            // an in-list of exact fee numbers.
            if (iChkNo == 1)
            {
                for (int i = 0; i < pnd.Nodes.Count; i++)
                {
                    if (pnd.Nodes[i].Checked)//当前项被选中
                    {
                        queryString = queryString + " and wg_feerecs_bad.fee_no=\'" + SqlText(getfeeno(pnd.Nodes[i].Text)) + "\' ";
                        break;
                    }
                }
            }
            else
            {
                string str = "";
                for (int i = 0; i < pnd.Nodes.Count; i++)
                {
                    if (pnd.Nodes[i].Checked)//当前项被选中
                        str += String.Format("\'{0}\',", SqlText(getfeeno(pnd.Nodes[i].Text)));
                }
                // Drops the trailing comma, so "'a','b'," becomes "'a','b'"; the count of at least
                // two guarantees the string is not empty here.
                str = str.Remove(str.Length - 1);
                queryString = queryString + " and wg_feerecs_bad.fee_no in (" + str + ") ";
            }
            return queryString;
        }
        /// <summary>
        /// Finds the fee number by exact fee name with one query per call, so a search with many
        /// checked items runs one query for each.
        /// </summary>
        string getfeeno(string sfee_name)
        {
            DataSet ds = new DataSet();
            // A name that matches no row or several rows yields an empty fee number.
            if (AppStart.DataResp.Readdata("select fee_no from wg_feeitem where fee_name='" + SqlText(sfee_name) + "'", ref ds) != 1)
            {
                return "";
            }
            else
            {
                return ds.Tables[0].Rows[0][0].ToString();
            }
        }
        /// <summary>
        /// The Enabled check and the disabling around the search stop a second run while the first
        /// is still active, including one that starts while DoEvents runs during the load.
        /// </summary>
        private void BN_Find_Click(object sender, EventArgs e)
        {
            if (!BN_Find.Enabled) return;
            this.Cursor = Cursors.WaitCursor;
            BN_Find.Enabled = false;
            this.AddMsg("查询数据,请稍候...");
            AppStart.ShowWait();
            //清空数据表
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            // The grid was emptied just above, so a failed or empty query never leaves the
            // previous results showing.
            ListFeeRecs_bad(this.getswherestring_mx_bad());
            this.AddMsg("Ready");
            AppStart.HideWait();
            BN_Find.Enabled = true;
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Enter in this box runs the same search as the Find button; the handler does not use its
        /// arguments, so passing null is fine.
        /// </summary>
        private void user_id_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                BN_Find_Click(null, null);
        }
        private void user_name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                BN_Find_Click(null, null);
        }
        private void user_tel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                BN_Find_Click(null, null);
        }
        private void user_address_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                BN_Find_Click(null, null);
        }
        /// <summary>
        /// Keeps root and children consistent: checking the root sets every child the same way, and
        /// a child change checks the root while any child is checked and unchecks it when none is.
        /// </summary>
        private void treeView2_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Only mouse clicks are handled; setting Checked in code raises AfterCheck with
            // TreeViewAction.Unknown, so the changes made below do not trigger this handler again.
            if (e.Action == TreeViewAction.ByMouse)
            {
                TreeNode pnd = e.Node;
                int level = pnd.Level;
                if (level == 0)
                {
                    if (pnd.Nodes.Count > 0)
                    {
                        // Each child copies the root's new state.
                        for (int i = 0; i < pnd.Nodes.Count; i++)
                        {
                            if (pnd.Checked)
                            {
                                pnd.Nodes[i].Checked = true;
                            }
                            else
                            {
                                pnd.Nodes[i].Checked = false;
                            }
                        }
                    }
                }
                else if (level == 1)
                {
                    // Counts the siblings that are checked after this click, including the node
                    // just clicked.
                    TreeNode fnd = pnd.Parent;
                    int cnt = 0;
                    for (int i = 0; i < fnd.Nodes.Count; i++)
                    {
                        if (fnd.Nodes[i].Checked)
                        {
                            cnt++;
                        }
                    }
                    // With no child checked, the root is unchecked, which makes getfeeitem_bad add
                    // no fee condition.
                    if (cnt == 0)
                    {
                        fnd.Checked = false;
                    }
                    else
                    {
                        fnd.Checked = true;
                    }
                }
            }
        }
        //排序之后重新给序号赋值
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // table1_BeginSort has removed the total row, so the loop numbers only data rows in
            // their new order, and the total row is appended after it.
            if (this.table1.TableModel == null)
                return;
            if (this.table1.TableModel.Rows.Count < 1)
                return;
            this.Cursor = Cursors.WaitCursor;
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                table1.TableModel.Rows[i].Cells[0].Text = (i + 1).ToString();
            }
            table1.BeginUpdate();
            // Rebuilt from the stored fee_total rather than summed again; it uses plain ToString
            // instead of the "0.00" format used by CalcTotal.
            Row totalRow = new Row(new string[] { "", "", "", "", "", "", "", "", "", "", "", "合计:", "", "", "", "", "",
                                                                     fee_total.ToString(), "2","", "", "", "", "", "","","",""});          
            totalRow.ForeColor = Color.Red;
            table1.TableModel.Rows.Add(totalRow);
            table1.EndUpdate();
            this.Cursor = Cursors.Arrow;
        }
        //排序前删除合计行
        private void table1_BeginSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Removes the first row marked "2" in column 18 before sorting, so the total row is
            // not sorted in among the data.
            if (this.table1.TableModel == null)
                return;
            if (table1.TableModel.Rows.Count < 1)
                return;            
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                if (table1.TableModel.Rows[i].Cells[18].Text == "2")
                {
                    table1.BeginUpdate();
                    table1.TableModel.Rows.RemoveAt(i);
                    table1.EndUpdate();
                    // Stops after the first match, since CalcTotal and table1_EndSort add at most
                    // one total row at a time.
                    return;
                }
            }
        }

        /// <summary>
        /// When AppStart.is_oem is set the button does nothing; otherwise it opens a fixed help
        /// page in the default browser.
        /// </summary>
        private void BN_Help_Click(object sender, EventArgs e)
        {
            if (AppStart.is_oem)
            { }
            else
            {
                try
                {
                    // Any failure to launch the browser is ignored.
                    System.Diagnostics.Process.Start("http://help.example/help/thread-95-1-1.aspx");
                }
                catch
                { }
            }
        }

    }
}
