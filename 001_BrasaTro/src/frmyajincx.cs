/*
 * Lists, for each room in the user's accessible communities that matches the search fields, the
 * sums of its fee-class '02' history records: status '0' (in), status '1' (out), and their sum
 * (balance). The constructor fills the filter combo boxes and the table columns. BN_Find_Click
 * resets the table, calls ListRecs to add one row per room, and then appends a red total row. That
 * total row is held in RwAdd_hz. The sort handlers remove it before a sort and re-append it
 * afterwards, so it always stays last. The detail dialog and the export both read the rows
 * currently shown in table1.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
using XPTable.Models;
using XPTable.Events;
using System.Diagnostics;


namespace BrasaTro
{
    /// <summary>
    /// 表简单查询浏览窗体
    /// </summary>
    public partial class frmyajincx : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Total row built by rebuildrows_hz. The same object is re-appended after every sort, and
        /// its red ForeColor is how the selection and detail handlers recognise it.
        /// </summary>
        XPTable.Models.Row RwAdd_hz = null;


        /// <summary>
        /// 构造函数
        /// </summary>
        public frmyajincx()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Sizes the form to the working area of its screen; frmyajincx_Load then maximizes it
            // as well.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;


            //取合法小区
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();


            // access_valid_cities must be loaded first, because these loaders splice it directly
            // into SQL IN lists. ListStatus also restores the saved zero_status choice before any
            // search runs.
            BulidbuildingTrees();
            Listhouse_usage();
            ListStatus();

            // Columns are defined once here; BN_Find_Click only clears rows through
            // commonclass.ResetTable.
            InitDataGridView(table1);
        }

        /// <summary>
        /// 设置窗体
        /// </summary>
        private void frmyajincx_Load(object sender, EventArgs e)
        {
            // Runs after the constructor, so it overrides the width and height set there.
            this.WindowState = FormWindowState.Maximized;
        }


        /// <summary>
        /// 关闭窗体
        /// </summary>
        private void BN_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// 生成楼宇树和小区树
        /// </summary>
        private void BulidbuildingTrees()
        {
            // The leading empty item in each combo means "no filter"; getswherestring skips a
            // field whose Text is "".
            city_id.Items.Clear();
            user_building.Items.Clear();
            city_id.Items.Add("");
            user_building.Items.Add("");
            DataSet oDataSetRoot = new DataSet();
            string sReadData = "";
            // access_valid_cities is inserted as raw SQL list text, not quoted, so it must already
            // be a valid IN list.
            sReadData = "select * from wg_city where city_id in(" + AppStart.access_valid_cities + ") order by city_id";
            int iReadCount = AppStart.DataResp.Readdata(sReadData, ref oDataSetRoot);
            // With no accessible cities, both combos keep only their blank item.
            if (iReadCount < 1) return;

            for (int i = 0; i < iReadCount; i++)
            {
                string sCityId = oDataSetRoot.Tables[0].Rows[i]["city_id"].ToString();
                DataSet oSetBuildings = new DataSet();
                // Cities without any building rows are skipped, so a city appears in the list only
                // if it has at least one building.
                if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sCityId.Replace("'", "''") + "'", ref oSetBuildings) < 1)
                {
                    continue;
                }

                // Building names from all listed cities are added to one flat list; choosing a
                // city later narrows it in city_id_SelectedIndexChanged.
                city_id.Items.Add(oDataSetRoot.Tables[0].Rows[i]["city_name"].ToString());
                for (int j = 0; j < oSetBuildings.Tables[0].Rows.Count; j++)
                {
                    user_building.Items.Add(oSetBuildings.Tables[0].Rows[j]["wb_name"].ToString());
                }
            }
        }




        /// <summary>
        /// 列出所有楼宇
        /// </summary>
        private void ListBuilding()
        {
            // Unlike BulidbuildingTrees, this lists every building in wg_building with no
            // city-access filter, ordered by wb_id.
            user_building.Items.Clear();
            user_building.Items.Add("");
            DataSet oDataSet = new DataSet();
            int iReadCount = AppStart.DataResp.Readdata("select * from wg_building order by wb_id", ref oDataSet);
            if (iReadCount < 1) return;
            for (int iCount = 0; iCount < iReadCount; iCount++)
            {
                string wblddm = oDataSet.Tables[0].Rows[iCount]["wb_name"].ToString();
                user_building.Items.Add(wblddm);
            }
        }

        /// <summary>
        /// 列出所有房间类型
        /// </summary>
        private void Listhouse_usage()
        {
            house_usage.Items.Clear();
            house_usage.Items.Add("");
            // setsyslbcs appends the configured options after the blank item; the ref combo is
            // filled in place.
            AppStart.setsyslbcs("house_usage", ref house_usage);
        }


        /// <summary>
        /// 列出所有状态
        /// </summary>
        private void ListStatus()
        {
            user_status.Items.Clear();
            user_status.Items.Add("");
            AppStart.setsyslbcs("user_status", ref user_status);

            //状态
            string s = "0";
            // The zero-balance choice saved by BN_Find_Click is read back per login id, defaulting
            // to "0". int.Parse expects the stored text to be 0 or 1, matching the two items added
            // below.
            AppStart.get_user_key(AppStart.sLoginId, "frmyajincx_zerostatus", ref s);
            zero_status.Items.Clear();
            zero_status.Items.Add("显示");
            zero_status.Items.Add("不显示");
            // Index 0 shows all rooms; index 1 makes ListRecs skip rooms whose balance is zero or
            // below.
            zero_status.SelectedIndex = int.Parse(s);

        }


        /// <summary>
        /// 显示状态栏信息
        /// </summary>
        private void AddMsg(string sMsg)
        {
            // Routes status text to the main application window's message area.
            AppStart.fsApp.ShowMsg(sMsg);
        }


        /// <summary>
        /// 选择小区事件
        /// </summary>
        private void city_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            string city_name = city_id.Text;
            string sqlstr = "select ";
            sqlstr += "wg_building.wb_name as wb_name, ";
            sqlstr += "wg_building.wb_note as wb_note, ";
            sqlstr += "wg_building.wb_id as wb_id, ";
            sqlstr += "wg_city.city_name as city_name ";
            sqlstr += "from wg_city, wg_building ";
            sqlstr += "where wg_city.city_id=wg_building.city_id ";
            // A blank city restores every building in the accessible cities. A named city limits
            // the list to buildings joined to that city name.
            if (city_name == "")
            {
                sqlstr = sqlstr + "and wg_city.city_id in(" + AppStart.access_valid_cities + ") ";
            }
            else
            {
                sqlstr = sqlstr + "and wg_city.city_name='" + city_name.Replace("'", "''") + "'";
            }
            DataSet oDataSet = new DataSet();
            int iReadCount = AppStart.DataResp.Readdata(sqlstr, ref oDataSet);
            if (iReadCount < 1)
            {
                // On an empty result the list is cleared without re-adding the blank item, so the
                // building filter stays empty until the city changes.
                user_building.Items.Clear();
            }
            else
            {
                user_building.Items.Clear();
                user_building.Items.Add("");
                for (int iCount = 0; iCount < iReadCount; iCount++)
                {
                    user_building.Items.Add(oDataSet.Tables[0].Rows[iCount]["wb_name"].ToString());
                }
            }
        }

        /// <summary>
        /// 取查询条件
        /// </summary>
        /// <returns></returns>
        private string getswherestring()
        {
            // Each clause begins with " and " so the result can be appended directly after
            // ListRecs' existing where clause. Single quotes are doubled to keep typed text inside
            // the SQL string literals.
            string sSelectedResult = "";

            // Room number and community must match exactly. The other conditions below are substring
            // matches.
            if (user_id.Text != "")
                sSelectedResult = sSelectedResult + " and wg_userinit.user_id='" + user_id.Text.Replace("'", "''") + "' ";

            // For example, a status of "A" also matches stored values such as "AB", because of the
            // surrounding % wildcards.
            if (user_status.Text != "")
                sSelectedResult = sSelectedResult + " and wg_userinit.user_status like '%" + user_status.Text.ToString().Replace("'", "''") + "%' ";

            if (city_id.Text != "")
                sSelectedResult = sSelectedResult + " and wg_city.city_name='" + city_id.Text.Replace("'", "''") + "' ";

            if (user_building.Text != "")
                sSelectedResult = sSelectedResult + " and wg_building.wb_name like '%" + user_building.Text.Replace("'", "''") + "%' ";

            if (house_usage.Text != "")
                sSelectedResult = sSelectedResult + " and wg_userinit.house_usage like '%" + house_usage.Text.Replace("'", "''") + "%' ";

            // Returns "" when every field is blank, which leaves only the city-access and join
            // conditions in effect.
            return sSelectedResult;
        }



        /// <summary>
        /// 回车事件
        /// </summary>
        private void user_id_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the room-number box runs the same search as the toolbar button, including
            // its Enabled guard.
            if (e.KeyCode == Keys.Enter)
            {
                //直接调用查询
                BN_Find_Click(null, null);
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void BN_Find_Click(object sender, EventArgs e)
        {
            // The button is disabled while a search runs, so this guard also blocks a second
            // search started by Enter during Application.DoEvents in ListRecs.
            if (!BN_Find.Enabled) return;
            this.Cursor = Cursors.WaitCursor;

            //查询按钮失效
            BN_Find.Enabled = false;
            // Detail and export stay disabled until a non-empty result exists; the selection
            // handler re-enables detail.
            BN_showmx.Enabled = false;
            BN_Export.Enabled = false;

            // Clears all rows, including any previous total row, so the totals are recomputed from
            // scratch.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");

            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();

            // Saves the zero-balance choice per login so ListStatus restores it next time the form
            // opens.
            AppStart.set_user_key(AppStart.sLoginId, "frmyajincx_zerostatus", zero_status.SelectedIndex.ToString());

            ListRecs();

            if (table1.TableModel != null)
            {
                if (table1.TableModel.Rows.Count >= 1)
                {
                    // The total is computed before it is added, so it does not sum itself. It is
                    // only built when at least one data row exists, which the sort handlers rely
                    // on when they remove and re-add the last row.
                    rebuildrows_hz();
                    addrows_hz();

                    BN_Export.Enabled = true;
                }
            }

            //查询按钮使用
            BN_Find.Enabled = true;

            // BN_Find is re-enabled even when no rows were found, but export stays disabled in
            // that case.
            AddMsg("Ready");

            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();

        }


        /// <summary>
        /// 列出记录到表1
        /// </summary>
        private void ListRecs()
        {
            //取有押金记录的房间
            string user_ids = "";
            // Only when a room number is typed, the room list is further limited to rooms that
            // appear in any fee-class '02' history record. The user_id filter from getswherestring
            // still applies as well.
            if (user_id.Text != "")
            {
                DataSet oSetYe = new DataSet();
                if (AppStart.DataResp.Readdata("select distinct user_id from wg_feerecs_his where fee_classid='02'", ref oSetYe) > 0)
                {
                    for (int i = 0; i < oSetYe.Tables[0].Rows.Count; i++)
                    {
                        // Builds a comma-separated list of quoted ids, for example 'A1','B2', for
                        // the IN clause below.
                        if (user_ids == "")
                        {
                            user_ids += "'" + oSetYe.Tables[0].Rows[i]["user_id"].ToString().Replace("'", "''") + "'";
                        }
                        else
                        {
                            user_ids += ",'" + oSetYe.Tables[0].Rows[i]["user_id"].ToString().Replace("'", "''") + "'";
                        }
                    }
                }
            }

            string sqlstr = "select ";
            sqlstr += "wg_userinit.RM_SRVID as RM_SRVID,";
            sqlstr += "wg_userinit.user_id as user_id,";
            sqlstr += "wg_userinit.user_name as user_name,";
            sqlstr += "wg_userinit.user_tel as user_tel,";
            sqlstr += "wg_userinit.user_address as user_address,";
            sqlstr += "wg_userinit.user_status as user_status,";
            sqlstr += "wg_userinit.wglx_id as wglx_id,";
            sqlstr += "wg_userinit.city_id as city_id,";
            sqlstr += "wg_userinit.build_id as build_id,";
            sqlstr += "wg_city.city_name as city_name,";
            sqlstr += "wg_building.wb_name as wb_name,";
            sqlstr += "wg_userinit.floor_id as floor_id,";
            sqlstr += "wg_userinit.house_id as house_id,";
            sqlstr += "wg_userinit.build_area as build_area,";
            sqlstr += "wg_userinit.in_area as in_area,";
            sqlstr += "wg_userinit.user_note as user_note,";
            sqlstr += "wg_userinit.user_mobile as user_mobile,";
            sqlstr += "wg_userinit.user_identifyid as user_identifyid,";
            sqlstr += "wg_userinit.user_bankid as user_bankid,";
            sqlstr += "wg_userinit.user_qq as user_qq,";
            sqlstr += "wg_userinit.user_email as user_email,";
            sqlstr += "wg_userinit.user_depart as user_depart ";
            sqlstr += "from wg_userinit, wg_city, wg_building ";
            sqlstr += "where wg_city.city_id=wg_userinit.city_id and wg_userinit.build_id=wg_building.wb_id ";
            sqlstr = sqlstr + "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            // An empty id list adds no condition, so every matching room is queried.
            if (user_ids != "") sqlstr = sqlstr + "and wg_userinit.user_id in(" + user_ids + ") ";

            DataSet oDataSet1 = new DataSet();
            // Rows come back in user_listid order; that order is kept unless the user sorts a
            // column.
            int iReadCount = AppStart.DataResp.Readdata(sqlstr + getswherestring() + " order by wg_userinit.user_listid", ref oDataSet1);
            if (iReadCount < 1)
            {
                return;
            }

            // Percent step per room. For example, with 40 rooms, dec = 100 / 40 = 2.5, so room 10
            // reports position 25. The last room reports 97 because pos is computed from iCount
            // before the room is processed.
            decimal dec = ((decimal)10000 / (decimal)100) / (decimal)iReadCount;
            int pos = 0;
            AppStart.ShowWaitMsg("");
            for (int iCount = 0; iCount < iReadCount; iCount++)
            {
                // Keeps the window and progress display repainting during the per-room queries,
                // since the loop runs on the UI thread.
                Application.DoEvents();
                //进度条赋值
                pos = (int)(dec * iCount);

                string user_id = oDataSet1.Tables[0].Rows[iCount]["user_id"].ToString();

                string RM_SRVID = oDataSet1.Tables[0].Rows[iCount]["RM_SRVID"].ToString();

                decimal dec_fee_in = (decimal)0.00;
                decimal dec_fee_out = (decimal)0.00;
                decimal dec_fee_left = (decimal)0.00;

                DataSet oSetHis = new DataSet();
                // Both sums are single-row aggregate queries. Any other row count skips the room
                // but still advances the progress position.
                if (AppStart.DataResp.Readdata(
                    "select sum(fee_ss) as fee_ss_sum from wg_feerecs_his where fee_classid='02' and fee_status='0' and user_id='" + user_id.Replace("'", "''") + "'", ref oSetHis) != 1)
                {
                    AppStart.ShowWaitPos(pos);
                    continue;
                }

                // getdecimal converts the aggregate text. A SUM over no matching records gives
                // NULL, which becomes an empty string here.
                dec_fee_in = Basicfs.getdecimal(oSetHis.Tables[0].Rows[0][0].ToString());


                oSetHis.Reset();
                if (AppStart.DataResp.Readdata(
                    "select sum(fee_ss) as fee_ss_sum from wg_feerecs_his where fee_classid='02' and fee_status='1' and user_id='" + user_id.Replace("'", "''") + "'", ref oSetHis) != 1)
                {
                    AppStart.ShowWaitPos(pos);
                    continue;
                }

                dec_fee_out = Basicfs.getdecimal(oSetHis.Tables[0].Rows[0][0].ToString());
                // Rooms with no non-zero in or out total are omitted entirely, even when zero
                // balances are set to be shown.
                if (dec_fee_in == (decimal)0.00 && dec_fee_out == (decimal)0.00)
                {
                    continue;
                }

                // The balance adds the two sums rather than subtracting them. For example, 500 and
                // -200 give 300.
                dec_fee_left = dec_fee_in + dec_fee_out;

                // Only applies when "不显示" (index 1) is chosen; zero and negative balances are then
                // hidden.
                if (zero_status.SelectedIndex == 1 && dec_fee_left <= (decimal)0.00)
                {
                    continue;
                }

                // Cell order must match the eight columns from InitDataGridView. rebuildrows_hz
                // and getprinttable3 read cells 5 to 7 as these decimal amounts.
                table1.BeginUpdate();
                XPTable.Models.Row oRowAdd = new XPTable.Models.Row();
                // Left blank here; BuildRowIndex fills the sequence numbers once all rows are
                // added.
                oRowAdd.Cells.Add(new XPTable.Models.Cell(""));//序号
                oRowAdd.Cells.Add(new XPTable.Models.Cell(user_id));
                oRowAdd.Cells.Add(new XPTable.Models.Cell(oDataSet1.Tables[0].Rows[iCount]["user_name"].ToString()));
                oRowAdd.Cells.Add(new XPTable.Models.Cell(oDataSet1.Tables[0].Rows[iCount]["user_tel"].ToString()));
                oRowAdd.Cells.Add(new XPTable.Models.Cell(oDataSet1.Tables[0].Rows[iCount]["user_mobile"].ToString()));

                oRowAdd.Cells.Add(new XPTable.Models.Cell(dec_fee_in));
                oRowAdd.Cells.Add(new XPTable.Models.Cell(dec_fee_out));
                oRowAdd.Cells.Add(new XPTable.Models.Cell(dec_fee_left));

                table1.TableModel.Rows.Add(oRowAdd);
                table1.EndUpdate();
                AppStart.ShowWaitPos(pos);
            }
            //编序
            commonclass.BuildRowIndex(table1);
        }

        /// <summary>
        /// 重建合计行,并不增加行
        /// </summary>
        private void rebuildrows_hz()
        {
            // Builds a new eight-cell total row: a blank index cell, a label, and three blank text
            // cells, followed by the three sums in columns 5, 6 and 7.
            RwAdd_hz = new XPTable.Models.Row();
            decimal[] dec_values = new decimal[3];

            for (int k = 0; k < dec_values.Length; k++)
            {
                dec_values[k] = (decimal)0.00;
            }

            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell("合计:"));
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(""));

            for (int iCount = 0; iCount < table1.TableModel.Rows.Count; iCount++)
            {
                for (int iSumCount = 0; iSumCount < dec_values.Length; iSumCount++)
                {
                    // Parses each amount back from Data.ToString(). This works only because
                    // ListRecs stored decimals in these cells and this row is not yet in the
                    // table.
                    dec_values[iSumCount] += decimal.Parse(table1.TableModel.Rows[iCount].Cells[5+iSumCount].Data.ToString());
                }
            }
            for(int iSumCount=0;iSumCount<dec_values.Length;iSumCount++)
            {
                RwAdd_hz.Cells.Add(new XPTable.Models.Cell(dec_values[iSumCount]));
            }

            // The red colour marks this row as the total for table1_SelectionChanged and
            // BN_showmx_Click.
            RwAdd_hz.ForeColor = Color.Red;
        }


        /// <summary>
        /// Appends the current RwAdd_hz at the end. It must be called after rebuildrows_hz has set
        /// it.
        /// </summary>
        private void addrows_hz()
        {
            table1.BeginUpdate();
            table1.TableModel.Rows.Add(RwAdd_hz);
            table1.EndUpdate();
        }

        /// <summary>
        /// Takes the total row off before sorting so it is not sorted among the data rows. This
        /// assumes the last row is the total row, which BN_Find_Click and table1_EndSort keep true
        /// whenever rows exist.
        /// </summary>
        private void table1_BeginSort(object sender, ColumnEventArgs e)
        {
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;

            table1.BeginUpdate();
            table1.TableModel.Rows.RemoveAt(table1.TableModel.Rows.Count - 1);
            table1.EndUpdate();
        }

        private void table1_EndSort(object sender, ColumnEventArgs e)
        {
            // If the table is empty after the removal, for example when the only row was the
            // total, nothing is re-added.
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;

            this.Cursor = Cursors.WaitCursor;

            //重新写序号
            commonclass.BuildRowIndex(table1);
            // Re-appends the same total row object; the sums are not recomputed because sorting
            // does not change the amounts.
            addrows_hz();


            this.Cursor = Cursors.Arrow;
        }


        /// <summary>
        /// 初始化Table
        /// </summary>
        /// <param name="selectTable"></param>
        private void InitDataGridView(Table selectTable)
        {
            // Column order here defines the cell indexes used throughout: 0 index, 1 room id, 2 to
            // 4 text, 5 to 7 amounts.
            selectTable.BeginUpdate();

            //设置列模式
            selectTable.ColumnModel = new ColumnModel(new XPTable.Models.Column[] {
                commonclass.getTextcolumn("序号",40,ColumnAlignment.Center,false,true,false,"",0),
                commonclass.getTextcolumn("房间编号",AppStart.getwidthconfig("frmuser_userid_colwidth",100),ColumnAlignment.Center,false,true,true,"user_id",1),
                commonclass.getTextcolumn("客户名称",AppStart.getwidthconfig("frmuser_username_colwidth",150),ColumnAlignment.Center,false,true,true,"user_name",2),
                commonclass.getTextcolumn("联系电话",150,ColumnAlignment.Center,false,true,true,"user_tel",3),
                commonclass.getTextcolumn("联系手机",150,ColumnAlignment.Center,false,true,true,"user_mobile",4),
                commonclass.getNumbercolumn("收入",80,ColumnAlignment.Right,false,true,true,"fee_intotal",5),
                commonclass.getNumbercolumn("支出",80,ColumnAlignment.Right,false,true,true,"fee_outtotal",6),
                commonclass.getNumbercolumn("余额",80,ColumnAlignment.Right,false,true,true,"fee_lefttotal",7)
             });


            // Replacing TableModel below also drops any rows, so this method only suits initial
            // setup.
            selectTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();

            //初始化行
            selectTable.TableModel = new XPTable.Models.TableModel();
            selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;

            //初始化表的全行选模式
            selectTable.FullRowSelect = true;

            //当datatable无数据的时候显示的文本
            selectTable.NoItemsText = "";
            selectTable.EndUpdate();
        }


        /// <summary>
        /// 导出报表
        /// </summary>
        private void BN_Export_Click(object sender, EventArgs e)
        {
            string BackPathName;
            // An empty path means the save dialog was cancelled, and the export stops before any
            // state changes.
            BackPathName = Basicfs.GetSavePathName("押金余额统计报表.xls");
            if (BackPathName == "") return;


            this.Cursor = Cursors.WaitCursor;
            //导出按钮失效
            BN_Export.Enabled = false;

            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();

            // The eight Excel columns line up one-to-one with the eight DataTable columns built by
            // getprinttable3.
            bool result = DataToXSL.CreateXLS("押金余额统计报表",
                                    new ExeclColumn[] {
                                    new ExeclColumn("序号",5,1),
                                    new ExeclColumn("房间编号",10,1),
                                    new ExeclColumn("客户名称",20,1),
                                    new ExeclColumn("联系电话",15,1),
                                    new ExeclColumn("联系手机",15,1),
                                    new ExeclColumn("收入",15,2),
                                    new ExeclColumn("支出",15,2),
                                    new ExeclColumn("余额",15,2)},
                                    getprinttable3(),
                                    BackPathName,
                                    true);


            // Export is re-enabled whether or not CreateXLS succeeded.
            AppStart.HideWait();
            BN_Export.Enabled = true;
            this.Cursor = Cursors.Arrow;

            if (result == true)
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
        /// 从网格生成导出表
        /// </summary>
        /// <returns></returns>
        private DataTable getprinttable3()
        {
            //构建表结构
            DataTable oDataTable = new DataTable("Readdata");                             //构建数据表
            // Every column is typed as string, so the amounts are exported as their ToString text.
            oDataTable.Columns.Add(new DataColumn("sRowIndex", Type.GetType("System.String")));     //添加列索引
            oDataTable.Columns.Add(new DataColumn("user_id", Type.GetType("System.String")));     //添加列索引
            oDataTable.Columns.Add(new DataColumn("cust_name", Type.GetType("System.String")));       //添加列名
            oDataTable.Columns.Add(new DataColumn("cust_tel", Type.GetType("System.String")));
            oDataTable.Columns.Add(new DataColumn("cust_mobile", Type.GetType("System.String")));
            oDataTable.Columns.Add(new DataColumn("fee_in", Type.GetType("System.String")));
            oDataTable.Columns.Add(new DataColumn("fee_out", Type.GetType("System.String")));
            oDataTable.Columns.Add(new DataColumn("fee_left", Type.GetType("System.String")));


            // Exports the rows in their current on-screen order, including the red total row at
            // the end.
            for (int iCount = 0; iCount < table1.TableModel.Rows.Count; iCount++)
            {
                oDataTable.Rows.Add(new Object[] { 
                    table1.TableModel.Rows[iCount].Cells[0].Text,
                    table1.TableModel.Rows[iCount].Cells[1].Text,
                    table1.TableModel.Rows[iCount].Cells[2].Text,
                    table1.TableModel.Rows[iCount].Cells[3].Text,
                    table1.TableModel.Rows[iCount].Cells[4].Text,
                    table1.TableModel.Rows[iCount].Cells[5].Data.ToString(),
                    table1.TableModel.Rows[iCount].Cells[6].Data.ToString(),
                    table1.TableModel.Rows[iCount].Cells[7].Data.ToString()});
            }

            return oDataTable;
        }

        /// <summary>
        /// The selection has no immediate effect; ListRecs reads it on the next search.
        /// </summary>
        private void zero_status_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// 查明细
        /// </summary>
        private void BN_showmx_Click(object sender, EventArgs e)
        {
            // Only the first selected row is used, even when several are selected.
            int[] Indices = table1.SelectedIndicies;
            if (Indices == null) return;
            if (Indices.Length < 1) return;

            // The total row has no room id, so it opens no detail.
            if (table1.TableModel.Rows[Indices[0]].ForeColor == Color.Red) return;

            // Cell 1 holds the room id written by ListRecs.
            string sUserId = table1.TableModel.Rows[Indices[0]].Cells[1].Text;

            this.Cursor = Cursors.WaitCursor;
            // The flag is set only while the modal detail dialog is open and is cleared after
            // ShowDialog returns.
            AppStart.sysShowDialogBox = true;
            frmyajinmx myfrm = new frmyajinmx();
            myfrm.Text = "押金明细";
            myfrm.user_id = sUserId;
            // Passes the same fee class, '02', that ListRecs sums, so the detail lists the records
            // behind the totals.
            myfrm.fee_lb = "02";
            myfrm.loaddata();
            myfrm.ShowDialog();
            this.Cursor = Cursors.Arrow;
            AppStart.sysShowDialogBox = false;

        }

        /// <summary>
        /// 选择改变
        /// </summary>
        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            // Keeps the detail button in step with the selection: it is enabled only for a single
            // chosen data row, not for an empty selection or the red total row.
            int[] Indices = table1.SelectedIndicies;
            if (Indices == null)
            {
                BN_showmx.Enabled = false;
                return;
            }
            if (Indices.Length < 1)
            {
                BN_showmx.Enabled = false;
                return;
            }

            if (table1.TableModel.Rows[Indices[0]].ForeColor == Color.Red)
            {
                BN_showmx.Enabled = false;
                return;
            }
            BN_showmx.Enabled = true;
        }

        private void table1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking runs the same checks as the detail button, so it does nothing for
            // the total row or an empty selection.
            this.Cursor = Cursors.WaitCursor;
            BN_showmx_Click(null, null);
        }

        private void BN_Help_Click(object sender, EventArgs e)
        {
            // Help is skipped entirely when is_oem is set.
            if (AppStart.is_oem)
            {
                return;
            }
            try
            {
                // Any failure to start the browser is caught and ignored, so help never raises an
                // error to the user.
                System.Diagnostics.Process.Start("http://www.vendor.example/help/sfxt_tjcx/thread-257-1-1.aspx");
            }
            catch
            {
                return;
            }
        }

    }
}
