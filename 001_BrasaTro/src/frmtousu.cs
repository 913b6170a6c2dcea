/*
 * Lists, adds, edits and deletes complaint records from the wg_tousu table in a grid, filtered by
 * date range, handling status and complaint method from the left-hand query panel. The constructor
 * loads the cities the user may access, builds the 24 grid columns, fills the filter lists,
 * applies PagePower permissions and runs a first query through ListRecs. The add and modify
 * handlers open a frmtsadd dialog, write the row with a hand-built SQL string, and on success
 * patch the grid in place instead of reloading it. Grid cell positions are shared by ListRecs, the
 * add, modify and delete handlers, and the column model, so all of them must change together.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using XPTable.Models;


namespace BrasaTro
{
    public partial class frmtousu : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Permission flags for this form, keyed by the form name; a zero in power_delete,
        /// power_insert or power_modify hides the matching actions in the constructor, and
        /// power_modify is checked again when the edit dialog opens.
        /// </summary>
        PagePower pagepower = new PagePower("frmtousu");

        /// <summary>
        /// Any failure during setup is shown in a message box and the form still opens, possibly
        /// with empty filter lists or an empty grid.
        /// </summary>
        public frmtousu()
        {
            InitializeComponent();

            //调整主窗口风格
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            DateTime thedate;

            // Any failure while setting up is shown, and the form still opens, possibly with
            // empty lists or an empty grid.
            try
            {
                // Must run before ListRecs, because getquerystring inserts this value directly
                // into an in(...) clause; the result is kept on AppStart, so other forms see the
                // same value.
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();

                //初始化数据网格
                InitDataGridView();

                //下拉框数据初始化
                thedate = System.DateTime.Now;
                // The "yyyy-MM" text gives the year at characters 0 to 3 and the month at
                // characters 5 and 6, which are parsed back to build day 1 of the current month.
                string syear = thedate.ToString("yyyy-MM");
                // The default range runs from the first day of the current month up to now; both
                // pickers have check boxes, and only a checked picker adds a date condition to the
                // query.
                t_feetime_start.Value = new DateTime(int.Parse(syear.Substring(0, 4)), int.Parse(syear.Substring(5, 2)), 1);
                t_feetime_end.Value = System.DateTime.Now;
                // Each filter list starts with "全部" (all) at index 0, and AppStart.setsyslbcs
                // appends the configured values after it; getquerystring skips the filter whenever
                // the text is still "全部".
                ts_status.Items.Clear();
                ts_status.Items.Add("全部");
                AppStart.setsyslbcs("ts_status", ref ts_status);
                // Selecting index 0 makes the first query unfiltered by status.
                ts_status.SelectedIndex = 0;

                ts_fs.Items.Clear();
                ts_fs.Items.Add("全部");
                AppStart.setsyslbcs("ts_fs", ref ts_fs);
                ts_fs.SelectedIndex = 0;

                //权限初始化
                if (pagepower.power_delete == 0)
                {
                    // Each zero permission hides both the toolbar button and the matching context
                    // menu item, so the two entry points stay consistent.
                    BN_delete.Visible = false;
                    cmi_delete.Visible = false;
                }
                if (pagepower.power_insert == 0)
                {
                    BN_add.Visible = false;
                    cmi_add.Visible = false;
                }
                if (pagepower.power_modify == 0)
                {
                    BN_modify.Visible = false;
                    cmi_modify.Visible = false;
                }
                // Loads the initial list with the default filters; an exception here lands in the
                // catch below.
                ListRecs();
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; construction continues and the status line
                // is still set to Ready.
                MessageBox.Show(ex.Message);
            }

            AddMsg("Ready");
        }

        /// <summary>
        /// The constructor already sizes the form to the screen's working area; maximizing here on
        /// Load also puts the window into the maximized state.
        /// </summary>
        private void frmtousu_Load(object sender, EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }
        //
        // 功  能: 加入信息
        // 参  数: 信息
        //
        private void AddMsg(string sMsg)
        {
            // Routes the text to the application's shared status display through AppStart.fsApp.
            AppStart.fsApp.ShowMsg(sMsg);
        }

        //
        // 功  能: SQL字符串转义
        //
        private static string sqlstr(string s)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example O'Neil becomes O''Neil; null becomes an empty string.
            return s == null ? "" : s.Replace("'", "''");
        }

        //
        //关闭
        //
        private void tsb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //
        // 功  能: 初始化数据网格
        //
        private void InitDataGridView()
        {
            // BeginUpdate and EndUpdate bracket the rebuild so the table repaints once after the
            // column model and table model are replaced.
            this.table1.BeginUpdate();
            // Column order fixes the cell positions used everywhere else: 0 is the row number, 1
            // the check box read by delete, 2 and 3 city id and name, 4 status, 5 the record key
            // ts_id, and 6 to 23 the remaining fields; the last argument of each call matches that
            // position.
            this.table1.ColumnModel = new XPTable.Models.ColumnModel(new Column[]{commonclass.getTextcolumn("序号", 40, 1, false, true, false, "", 0),
                       commonclass.getCheckBoxColumn("选择", 40, 1, true, true, true, "", 1),
				       commonclass.getTextcolumn("小区编码", 100, 1, false, false,true, "city_id", 2),
				       commonclass.getTextcolumn("小区名称", 100, 1, false, false,true, "city_name", 3),
                       commonclass.getTextcolumn("处理状态", 100, 1, false, true,true, "ts_status", 4),
                       commonclass.getTextcolumn("投诉编码", 100, 1, false, false,true, "ts_id", 5),
                       commonclass.getTextcolumn("投诉日期", 80, 1, false, true,true, "ts_rq", 6),
                       commonclass.getTextcolumn("接待人员", 100, 1, false, true,true, "ts_jdr", 7),
                       commonclass.getTextcolumn("投诉方式", 80, 1, false, true,true, "ts_fs", 8),
                       commonclass.getTextcolumn("投诉类型", 80, 1, false, true,true, "ts_lx", 9),
                       commonclass.getTextcolumn("投诉人", 100, 1, false, true,true, "ts_ren", 10),
                       commonclass.getTextcolumn("投诉单号", 80, 1, false, true,true, "ts_docid", 11),
                       commonclass.getTextcolumn("联系电话", 100, 1, false, true,true, "ts_tel", 12),
                       commonclass.getTextcolumn("投诉部门", 100, 1, false, true,true, "ts_depart", 13),
                       commonclass.getTextcolumn("投诉地址", 100, 1, false, true,true, "ts_addr", 14),
                       commonclass.getTextcolumn("投诉内容", 250, 0, false, true,true, "ts_memo", 15),
                       commonclass.getTextcolumn("处理日期", 80, 1, false, true,true, "ts_dorq", 16),
                       commonclass.getTextcolumn("处理人员", 80, 1, false, true,true, "ts_doren", 17),
                       commonclass.getTextcolumn("满意度", 60, 1, false, true,true, "ts_doresp", 18),
                       commonclass.getTextcolumn("处理结果", 120, 0, false, true,true, "ts_doresult", 19),
                       commonclass.getTextcolumn("整改意见", 120, 0, false, true,true, "ts_doidea", 20),
                       commonclass.getTextcolumn("处理备注", 200, 0, false, true,true, "ts_donote", 21),
                       commonclass.getTextcolumn("录单人员", 100, 1, false, true,true, "ts_slogin", 22),
				       commonclass.getTextcolumn("录单时间", 140, 1, false, true,true, "ts_stime", 23)});

            this.table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            // Starts with an empty table model so handlers that add rows to table1.TableModel find
            // a model even before any query returns rows.
            this.table1.TableModel = new TableModel();
            this.table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight_big;
            this.table1.FullRowSelect = true;
            // An empty grid shows no placeholder text.
            this.table1.NoItemsText = "";
            this.table1.EndUpdate();
        }
        // 
        // 功  能:用查询条件生成查询语句
        // 返回值：string
        // 
        private string getquerystring()
        {
            // Selects every column ListRecs reads, joining wg_city for city_name, and returns the
            // statement without an order by so ListRecs can append one.
            string strcmd = "";
            strcmd += "select ";
            strcmd += "wg_tousu.city_id as city_id, ";
            strcmd += "wg_city.city_name as city_name, ";
            strcmd += "wg_tousu.ts_id as ts_id, ";
            strcmd += "wg_tousu.ts_rq as ts_rq, ";
            strcmd += "wg_tousu.ts_jdr as ts_jdr, ";
            strcmd += "wg_tousu.ts_fs as ts_fs, ";
            strcmd += "wg_tousu.ts_lx as ts_lx, ";
            strcmd += "wg_tousu.ts_ren as ts_ren, ";
            strcmd += "wg_tousu.ts_docid as ts_docid, ";
            strcmd += "wg_tousu.ts_tel as ts_tel, ";
            strcmd += "wg_tousu.ts_depart as ts_depart, ";
            strcmd += "wg_tousu.ts_addr as ts_addr, ";
            strcmd += "wg_tousu.ts_memo as ts_memo, ";
            strcmd += "wg_tousu.ts_status as ts_status, ";
            strcmd += "wg_tousu.ts_dorq as ts_dorq, ";
            strcmd += "wg_tousu.ts_doren as ts_doren, ";
            strcmd += "wg_tousu.ts_doresp as ts_doresp, ";
            strcmd += "wg_tousu.ts_doresult as ts_doresult, ";
            strcmd += "wg_tousu.ts_doidea as ts_doidea, ";
            strcmd += "wg_tousu.ts_donote as ts_donote, ";
            strcmd += "wg_tousu.ts_slogin as ts_slogin, ";
            strcmd += "wg_tousu.ts_stime as ts_stime ";
            strcmd += "from wg_tousu, wg_city where wg_city.city_id=wg_tousu.city_id ";
            // Limits results to the cities loaded into AppStart.access_valid_cities at
            // construction.
            strcmd += "and wg_tousu.city_id in(" + AppStart.access_valid_cities + ") ";

            // Uses the first 10 characters of the Basicfs.GetTimeString result as the bound; both
            // bounds are inclusive, and an unchecked picker adds no condition.
            if (t_feetime_start.Checked)
                strcmd += " and wg_tousu.ts_rq>='" + Basicfs.GetTimeString(t_feetime_start.Value).Substring(0, 10) + "' ";
            if (t_feetime_end.Checked)
                strcmd += " and wg_tousu.ts_rq<='" + Basicfs.GetTimeString(t_feetime_end.Value).Substring(0, 10) + "' ";
            // Filters by exact text unless "全部" is selected; the text goes through sqlstr before
            // it is quoted.
            if (ts_status.Text != "全部")
                strcmd += " and wg_tousu.ts_status='" + sqlstr(ts_status.Text) + "' ";
            if (ts_fs.Text != "全部")
                strcmd += " and wg_tousu.ts_fs='" + sqlstr(ts_fs.Text) + "' ";
            return strcmd;
        }

        /// <summary>
        /// Returns an empty string, so it adds nothing to the query ListRecs builds.
        /// </summary>
        private string getwherestring()
        {
            string strcmd = "";
            return strcmd;
        }
        //
        // 功  能:列出所有记录
        // 参  数:无
        // 
        private void ListRecs()
        {

            DataSet DS = new DataSet();
            // Readdata fills DS and returns the row count; the newest records come first because
            // the order is by ts_stime descending.
            int row_num = AppStart.DataResp.Readdata(getquerystring() + getwherestring() + " order by wg_tousu.ts_stime desc", ref DS);

            // With no rows the grid is left as it is; BN_Find_Click resets the table before
            // calling, and at construction the model is still the empty one from InitDataGridView.
            if (row_num < 1)
            {
            }
            else
            {
                //循环显示数据
                XPTable.Models.Row[] rows = new XPTable.Models.Row[row_num];
                // Builds all rows first and swaps in a new TableModel once, rather than adding
                // rows to the live grid one at a time.
                for (int i = 0; i < row_num; i++)
                {
                    rows[i] = new XPTable.Models.Row();
                    // Cell 0 holds a 1-based row number, so the third record gets "3".
                    rows[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                    // Cell 1 is the unchecked selection box that the delete handler and
                    // CellCheckChanged read.
                    rows[i].Cells.Add(new XPTable.Models.Cell("", false));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["city_id"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["city_name"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_status"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_id"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_rq"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_jdr"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_fs"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_lx"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_ren"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_docid"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_tel"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_depart"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_addr"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_memo"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_dorq"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_doren"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_doresp"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_doresult"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_doidea"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_donote"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_slogin"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(DS.Tables[0].Rows[i]["ts_stime"].ToString()));
                    // A row is black only when its status is "已处理" (processed) or "已审核"
                    // (reviewed), and red for any other status, including empty; the add and
                    // modify handlers apply the same rule.
                    if (DS.Tables[0].Rows[i]["ts_status"].ToString() == "已处理" || DS.Tables[0].Rows[i]["ts_status"].ToString() == "已审核")
                    {
                        rows[i].ForeColor = Color.Black;
                    }
                    else
                    {
                        rows[i].ForeColor = Color.Red;
                    }
                }

                table1.BeginUpdate();
                // Replacing the model drops any previous rows, selection and check marks.
                table1.TableModel = new TableModel(rows);
                this.table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight_big;
                table1.EndUpdate();
            }
        }

        //
        //查询
        //
        private void BN_Find_Click(object sender, EventArgs e)
        {
            // Find, modify and delete are disabled during the query; only Find is re-enabled at
            // the end, and modify and delete come back through the selection and check-box
            // handlers.
            this.Cursor = Cursors.WaitCursor;
            BN_Find.Enabled = false;
            BN_modify.Enabled = false;
            BN_delete.Enabled = false;

            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();

            // Clears the grid before ListRecs, so a query with no results leaves it empty instead
            // of showing stale rows.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight_big, "");

            //列出所有记录
            ListRecs();

            AddMsg("Ready");

            //恢复界面元素
            BN_Find.Enabled = true;
            // Restores the cursor and hides the wait display that AppStart.ShowWait opened above.
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
        }

        //
        //添加资料
        //
        private void BN_add_Click(object sender, EventArgs e)
        {
            // Adding takes five steps in order: dialog, server time, sequence number, city lookup,
            // then insert; each failing step restores the cursor and wait display before
            // returning.
            this.Cursor = Cursors.WaitCursor;
            frmtsadd myfrmtsadd = new frmtsadd();

            // New records default to the "未处理" (unprocessed) status, which the user can change in
            // the dialog.
            myfrmtsadd.ts_status.Text = "未处理";

            // AppStart.sysShowDialogBox is raised while a modal dialog is open and lowered on both
            // the cancel and the accept path.
            AppStart.sysShowDialogBox = true;
            if (myfrmtsadd.ShowDialog() == DialogResult.Cancel)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;

            AppStart.ShowWait();
            AddMsg("添加数据,请稍候...");

            //获得服务器时间
            System.DateTime server_time = System.DateTime.Now;
            // The stored entry time ts_stime comes from the database server's clock, not the local
            // clock, which only serves as the initial value.
            if (Dataapps.getserver_time(AppStart.DataResp, ref server_time) == false)
            {
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                MessageBox.Show("获取服务器时钟失败,数据库异常!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //获得流水号
            string sequence_no = "";
            // Obtains the new record's ts_id from Dataapps.getsequence for wg_tousu.
            if (Dataapps.getsequence("wg_tousu", ref sequence_no) == false)
            {
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                MessageBox.Show("流水号获得失败,数据库异常!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //获取小区编码
            string the_city_id = "";
            DataSet mydataset = new DataSet();
            // The dialog supplies a city name, and the id is looked up by that name; the count
            // must be exactly 1, so a missing name or a name shared by several cities both stop
            // the add.
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + sqlstr(myfrmtsadd.city_name.Text) + "'", ref mydataset) == 1)
            {
                the_city_id = mydataset.Tables[0].Rows[0]["city_id"].ToString();
            }
            else
            {
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                MessageBox.Show("所选小区不存在或被删除,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //插入数据库
            string strcmd = "";

            // Column order in this list must match the order of the values appended below; ts_dolx
            // is stored even though the grid has no column for it.
            strcmd += "insert into wg_tousu(ts_id, city_id, ts_rq, ts_jdr, ts_fs, ts_lx, ts_ren, ts_docid, ts_tel, ts_depart, ts_addr, ts_memo, ts_status, ts_dorq, ts_doren, ts_dolx, ts_doresp, ts_doresult, ts_doidea, ts_donote, ts_slogin, ts_stime) values(";
             strcmd += "'"+sqlstr(sequence_no)+"', ";
            strcmd += "'" + sqlstr(the_city_id) + "', ";
            strcmd += "'" + myfrmtsadd.ts_rq.Value.ToString("yyyy-MM-dd") + "', ";
            strcmd += "'" + sqlstr(myfrmtsadd.ts_jdr.Text) + "', ";
            strcmd += "'" + sqlstr(myfrmtsadd.ts_fs.Text) + "', ";
            strcmd += "'" + sqlstr(myfrmtsadd.ts_lx.Text) + "', ";
            strcmd += "'" + sqlstr(myfrmtsadd.ts_ren.Text) + "', ";
            strcmd += "'" + sqlstr(myfrmtsadd.ts_docid.Text) + "', ";
            strcmd += "'" + sqlstr(myfrmtsadd.ts_tel.Text) + "', ";
            strcmd += "'" + sqlstr(myfrmtsadd.ts_depart.Text) + "', ";
            strcmd += "'" + sqlstr(myfrmtsadd.ts_addr.Text) + "', ";
            strcmd += "'" + sqlstr(myfrmtsadd.ts_memo.Text) + "', ";
            strcmd += "'" + sqlstr(myfrmtsadd.ts_status.Text) + "', ";
            // The handling date is stored only for processed or reviewed records; any other status
            // stores an empty ts_dorq.
            if (myfrmtsadd.ts_status.Text == "已处理" || myfrmtsadd.ts_status.Text == "已审核")
            {
                strcmd += "'" + myfrmtsadd.ts_dorq.Value.ToString("yyyy-MM-dd") + "', ";
            }
            else
            {
                strcmd += "'', ";
            }
            strcmd += "'" + sqlstr(myfrmtsadd.ts_doren.Text) + "', ";
            strcmd += "'" + sqlstr(myfrmtsadd.ts_dolx.Text) + "', ";
            strcmd += "'" + sqlstr(myfrmtsadd.ts_doresp.Text) + "', ";
            strcmd += "'" + sqlstr(myfrmtsadd.ts_doresult.Text) + "', ";
            strcmd += "'" + sqlstr(myfrmtsadd.ts_doidea.Text) + "', ";
            strcmd += "'" + sqlstr(myfrmtsadd.ts_donote.Text) + "', ";
            strcmd += "'" + sqlstr(AppStart.sLoginId) + "', ";
            strcmd += "'" + Basicfs.GetTimeString(server_time) + "') ";

            bool yes = false;
            // Exactly one affected row counts as success; any other count falls through to the
            // failure message.
            if (AppStart.DataResp.Execcommand(strcmd) == 1)
            {
                table1.BeginUpdate();
                // The values follow the grid's column order; the row number and check box are left
                // empty and filled by BuildRowIndex below.
                XPTable.Models.Row row = new XPTable.Models.Row(new string[] {
                    "",
                    "",
				    the_city_id,
					myfrmtsadd.city_name.Text,
                    myfrmtsadd.ts_status.Text,
                    sequence_no,
                    myfrmtsadd.ts_rq.Value.ToString("yyyy-MM-dd"),
                    myfrmtsadd.ts_jdr.Text,
					myfrmtsadd.ts_fs.Text,
					myfrmtsadd.ts_lx.Text,
					myfrmtsadd.ts_ren.Text,
					myfrmtsadd.ts_docid.Text,
					myfrmtsadd.ts_tel.Text,
					myfrmtsadd.ts_depart.Text,
					myfrmtsadd.ts_addr.Text,
				    myfrmtsadd.ts_memo.Text,
                    myfrmtsadd.ts_status.Text=="已处理" || myfrmtsadd.ts_status.Text =="已审核"?myfrmtsadd.ts_dorq.Value.ToString("yyyy-MM-dd"):"",
                    myfrmtsadd.ts_doren.Text,
                    myfrmtsadd.ts_doresp.Text,
                    myfrmtsadd.ts_doresult.Text,
                    myfrmtsadd.ts_doidea.Text,
                    myfrmtsadd.ts_donote.Text,
                    AppStart.sLoginId,
				    Basicfs.GetTimeString(server_time)});
                if (myfrmtsadd.ts_status.Text == "已处理" || myfrmtsadd.ts_status.Text == "已审核")
                {
                    row.ForeColor = Color.Black;
                }
                else
                {
                    row.ForeColor = Color.Red;
                }
                // The new row is appended at the bottom, even though a fresh query lists the
                // newest first, and is scrolled into view.
                table1.TableModel.Rows.Add(row);
                this.table1.EnsureVisible(table1.TableModel.Rows.Count - 1, 0);
                table1.EndUpdate();

                // Renumbers cell 0 for all rows, so the appended row gets the next number.
                commonclass.BuildRowIndex(table1);

                yes = true;
            }

            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
            // The failure message includes the data layer's last message from
            // AppStart.DataResp.sMsg.
            if (!yes)
            {
                MessageBox.Show("添加失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //
        //修改资料
        //
        private void BN_modify_Click(object sender, EventArgs e)
        {
            // Works on the first selected row only; with no selection it returns without opening
            // the dialog.
            int[] indicies = table1.SelectedIndicies;
            if (indicies == null)
            {
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                return;
            }
            else if (indicies.Length < 1)
            {
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                return;
            }
            this.Cursor = Cursors.WaitCursor;

            frmtsadd myfrmtsadd = new frmtsadd();
            
            // Double-click reaches this handler even when BN_modify is hidden, so without modify
            // permission the dialog opens with its BN_OK button hidden.
            if (pagepower.power_modify == 0)
                myfrmtsadd.BN_OK.Visible = false;

            // Cell 5 holds ts_id, which identifies the record in the update's where clause and in
            // the ts_dolx lookup.
            string old_ts_id = table1.TableModel.Rows[indicies[0]].Cells[5].Text;

            // The dialog is filled from grid cells 3 to 21, so its contents reflect what the grid
            // shows rather than a fresh database read.
            myfrmtsadd.city_name.Text = table1.TableModel.Rows[indicies[0]].Cells[3].Text;
            myfrmtsadd.ts_status.Text = table1.TableModel.Rows[indicies[0]].Cells[4].Text;
            myfrmtsadd.ts_rq.Text = table1.TableModel.Rows[indicies[0]].Cells[6].Text;
            myfrmtsadd.ts_jdr.Text = table1.TableModel.Rows[indicies[0]].Cells[7].Text;
            myfrmtsadd.ts_fs.Text = table1.TableModel.Rows[indicies[0]].Cells[8].Text;
            myfrmtsadd.ts_lx.Text = table1.TableModel.Rows[indicies[0]].Cells[9].Text;
            myfrmtsadd.ts_ren.Text = table1.TableModel.Rows[indicies[0]].Cells[10].Text;
            myfrmtsadd.ts_docid.Text = table1.TableModel.Rows[indicies[0]].Cells[11].Text;
            myfrmtsadd.ts_tel.Text = table1.TableModel.Rows[indicies[0]].Cells[12].Text;
            myfrmtsadd.ts_depart.Text = table1.TableModel.Rows[indicies[0]].Cells[13].Text;
            myfrmtsadd.ts_addr.Text = table1.TableModel.Rows[indicies[0]].Cells[14].Text;
            myfrmtsadd.ts_memo.Text = table1.TableModel.Rows[indicies[0]].Cells[15].Text;
            myfrmtsadd.ts_dorq.Text = table1.TableModel.Rows[indicies[0]].Cells[16].Text;
            myfrmtsadd.ts_doren.Text = table1.TableModel.Rows[indicies[0]].Cells[17].Text;
            myfrmtsadd.ts_doresp.Text = table1.TableModel.Rows[indicies[0]].Cells[18].Text;
            myfrmtsadd.ts_doresult.Text = table1.TableModel.Rows[indicies[0]].Cells[19].Text;
            myfrmtsadd.ts_doidea.Text = table1.TableModel.Rows[indicies[0]].Cells[20].Text;
            myfrmtsadd.ts_donote.Text = table1.TableModel.Rows[indicies[0]].Cells[21].Text;
            // ts_dolx has no grid column, so it is read from the database by ts_id; if the read
            // does not return exactly one row the field keeps the dialog's default.
            DataSet dolxset = new DataSet();
            if (AppStart.DataResp.Readdata("select ts_dolx from wg_tousu where ts_id='" + sqlstr(old_ts_id) + "'", ref dolxset) == 1)
                myfrmtsadd.ts_dolx.Text = dolxset.Tables[0].Rows[0]["ts_dolx"].ToString();

            // Raised while the modal dialog is open and lowered on both exit paths below.
            AppStart.sysShowDialogBox = true;
            if (myfrmtsadd.ShowDialog() == DialogResult.Cancel)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;

            //获取小区编码
            string the_city_id = "";
            DataSet mydataset = new DataSet();
            // Same exact-one-match city lookup as in the add handler; zero or several matches
            // abort the update.
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + sqlstr(myfrmtsadd.city_name.Text) + "'", ref mydataset) == 1)
            {
                the_city_id = mydataset.Tables[0].Rows[0]["city_id"].ToString();
            }
            else
            {
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("所选小区不存在或被删除,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string strcmd = "";
            strcmd += "update wg_tousu set ";
            strcmd += "city_id='" + sqlstr(the_city_id) + "',";
            strcmd += "ts_rq='" + myfrmtsadd.ts_rq.Value.ToString("yyyy-MM-dd") + "',";
            strcmd += "ts_jdr='" + sqlstr(myfrmtsadd.ts_jdr.Text) + "',";
            strcmd += "ts_fs='" + sqlstr(myfrmtsadd.ts_fs.Text) + "',";
            strcmd += "ts_lx='" + sqlstr(myfrmtsadd.ts_lx.Text) + "',";
            strcmd += "ts_ren='" + sqlstr(myfrmtsadd.ts_ren.Text) + "',";
            strcmd += "ts_docid='" + sqlstr(myfrmtsadd.ts_docid.Text) + "',";
            strcmd += "ts_tel='" + sqlstr(myfrmtsadd.ts_tel.Text) + "',";
            strcmd += "ts_depart='" + sqlstr(myfrmtsadd.ts_depart.Text) + "',";
            strcmd += "ts_addr='" + sqlstr(myfrmtsadd.ts_addr.Text) + "',";
            strcmd += "ts_memo='" + sqlstr(myfrmtsadd.ts_memo.Text) + "',";
            strcmd += "ts_status='" + sqlstr(myfrmtsadd.ts_status.Text) + "',";
            // Processed or reviewed records keep the dialog's handling date; any other status
            // clears ts_dorq, and the grid cell below follows the same rule.
            if (myfrmtsadd.ts_status.Text == "已处理" || myfrmtsadd.ts_status.Text == "已审核")
            {
                strcmd += "ts_dorq='" + myfrmtsadd.ts_dorq.Value.ToString("yyyy-MM-dd") + "',";
            }
            else
            {
                strcmd += "ts_dorq='',";
            }
            strcmd += "ts_doren='" + sqlstr(myfrmtsadd.ts_doren.Text) + "',";
            strcmd += "ts_dolx='" + sqlstr(myfrmtsadd.ts_dolx.Text) + "',";
            strcmd += "ts_doresp='" + sqlstr(myfrmtsadd.ts_doresp.Text) + "',";
            strcmd += "ts_doresult='" + sqlstr(myfrmtsadd.ts_doresult.Text) + "',";
            strcmd += "ts_doidea='" + sqlstr(myfrmtsadd.ts_doidea.Text) + "',";
            strcmd += "ts_donote='" + sqlstr(myfrmtsadd.ts_donote.Text) + "' ";
            // The key comes from the row read before the dialog opened, and ts_id itself is never
            // changed; ts_slogin and ts_stime are left untouched.
            strcmd += "where ts_id='" + sqlstr(old_ts_id) + "'";

            bool yes = false;
            if (AppStart.DataResp.Execcommand(strcmd) == 1)
            {
                yes = true;
                
                // Updates the selected row's cells in place instead of re-querying; cells 5, 22
                // and 23 keep their values, matching the columns the update leaves alone.
                table1.TableModel.Rows[indicies[0]].Cells[2].Text = the_city_id;
                table1.TableModel.Rows[indicies[0]].Cells[3].Text = myfrmtsadd.city_name.Text;
                table1.TableModel.Rows[indicies[0]].Cells[4].Text = myfrmtsadd.ts_status.Text;
                table1.TableModel.Rows[indicies[0]].Cells[6].Text = myfrmtsadd.ts_rq.Value.ToString("yyyy-MM-dd");
                table1.TableModel.Rows[indicies[0]].Cells[7].Text = myfrmtsadd.ts_jdr.Text;
                table1.TableModel.Rows[indicies[0]].Cells[8].Text = myfrmtsadd.ts_fs.Text;
                table1.TableModel.Rows[indicies[0]].Cells[9].Text = myfrmtsadd.ts_lx.Text;
                table1.TableModel.Rows[indicies[0]].Cells[10].Text = myfrmtsadd.ts_ren.Text;
                table1.TableModel.Rows[indicies[0]].Cells[11].Text = myfrmtsadd.ts_docid.Text;
                table1.TableModel.Rows[indicies[0]].Cells[12].Text = myfrmtsadd.ts_tel.Text;
                table1.TableModel.Rows[indicies[0]].Cells[13].Text = myfrmtsadd.ts_depart.Text;
                table1.TableModel.Rows[indicies[0]].Cells[14].Text = myfrmtsadd.ts_addr.Text;
                table1.TableModel.Rows[indicies[0]].Cells[15].Text = myfrmtsadd.ts_memo.Text;
                // Recolors the row by the new status using the same black and red rule as
                // ListRecs.
                if (myfrmtsadd.ts_status.Text == "已处理" || myfrmtsadd.ts_status.Text == "已审核")
                {
                    table1.TableModel.Rows[indicies[0]].Cells[16].Text = myfrmtsadd.ts_dorq.Value.ToString("yyyy-MM-dd");
                    table1.TableModel.Rows[indicies[0]].ForeColor = Color.Black;
                }
                else
                {
                    table1.TableModel.Rows[indicies[0]].Cells[16].Text = "";
                    table1.TableModel.Rows[indicies[0]].ForeColor = Color.Red;
                }
                table1.TableModel.Rows[indicies[0]].Cells[17].Text = myfrmtsadd.ts_doren.Text;
                table1.TableModel.Rows[indicies[0]].Cells[18].Text = myfrmtsadd.ts_doresp.Text;
                table1.TableModel.Rows[indicies[0]].Cells[19].Text = myfrmtsadd.ts_doresult.Text;
                table1.TableModel.Rows[indicies[0]].Cells[20].Text = myfrmtsadd.ts_doidea.Text;
                table1.TableModel.Rows[indicies[0]].Cells[21].Text = myfrmtsadd.ts_donote.Text;
            }

            // The failure message is shown after the cursor is restored; unlike add, this path
            // never opens the wait display.
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            if (!yes)
            {
                MessageBox.Show("修改失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        //
        //删除资料
        //
        private void BN_delete_Click(object sender, EventArgs e)
        {
            // Deletion works on rows whose check box in column 1 is ticked, not on the highlighted
            // selection.
            if (commonclass.IsHasSelected(table1, 1) == false)
            {
                MessageBox.Show("请选择要删除的行!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The question defaults to Cancel (Button2), so pressing Enter keeps the records.
            if (MessageBox.Show("确定要删除选择的行吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                return;

            // Modify and delete stay disabled after a successful delete until selection or
            // check-box changes enable them again.
            BN_delete.Enabled = false;
            BN_modify.Enabled = false;
            cmi_delete.Enabled = false;
            cmi_modify.Enabled = false;
            AppStart.ShowWait();
            AddMsg("删除中,请稍候...");

            //删除选中行
            bool yes = false;
            string ids = "";

            // Collects the ts_id of each ticked row as a quoted, comma-separated list, for example
            // two ticked rows with ids A and B give 'A','B'.
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                if (table1.TableModel.Rows[i].Cells[1].Checked)
                {
                    if (ids == "")
                    {
                        ids = ids + "'" + sqlstr(table1.TableModel.Rows[i].Cells[5].Text) + "'";
                    }
                    else
                    {
                        ids = ids + ",'" + sqlstr(table1.TableModel.Rows[i].Cells[5].Text) + "'";
                    }
                }
            }

            //执行删除命令
            if (AppStart.DataResp.Execcommand(string.Format("delete from wg_tousu where ts_id in({0})", ids)) > 0)
            {
                // Any positive affected count counts as success, even if it is lower than the
                // number of ticked rows.
                yes = true;
            }

            if (yes)
            {
                // Rows are removed only after the database delete succeeds, and each one is
                // rechecked by its tick mark.
                int rows = table1.TableModel.Rows.Count;
                for (int i = 0; i < rows; i++)
                {
                    // Processes pending window messages between removals so the UI keeps
                    // repainting during long deletes.
                    System.Windows.Forms.Application.DoEvents();
                    // Walks from the last row to the first, so removing a row never shifts the
                    // index of a row still to be visited; with 5 rows, i from 0 to 4 gives indices
                    // 4 down to 0.
                    int index = rows - 1 - i;
                    if (table1.TableModel.Rows[index].Cells[1].Checked)
                    {
                        table1.BeginUpdate();
                        table1.TableModel.Rows.RemoveAt(index);
                        table1.EndUpdate();

                    }
                }
            }

            AppStart.HideWait();
            AddMsg("Ready");

            // On failure only the delete actions are re-enabled, since the tick marks are still
            // set; modify waits for the next selection change.
            if (!yes)
            {
                BN_delete.Enabled = true;
                cmi_delete.Enabled = true;
                MessageBox.Show("删除失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("删除成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }


        }


        /// <summary>
        /// Double-click reuses the modify path, including its no-selection early return and its
        /// permission check on BN_OK.
        /// </summary>
        private void table1_DoubleClick(object sender, EventArgs e)
        {
            BN_modify_Click(null, null);
        }

        /// <summary>
        /// Modify is enabled exactly when at least one row is selected, for both the toolbar button
        /// and the context menu item.
        /// </summary>
        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] indicies = table1.SelectedIndicies;
            if (indicies == null)
            {
                AddMsg("Ready");
                this.BN_modify.Enabled = false;
                this.cmi_modify.Enabled = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            else if (indicies.Length < 1)
            {
                AddMsg("Ready");
                this.BN_modify.Enabled = false;
                this.cmi_modify.Enabled = false;
                this.Cursor = Cursors.Arrow;
                return;
            }

            AddMsg("Ready");
            this.BN_modify.Enabled = true;
            this.cmi_modify.Enabled = true;
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Sorting reorders the rows, so the numbers in cell 0 are rebuilt to match the new order.
        /// </summary>
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            commonclass.BuildRowIndex(table1);
        }

        /// <summary>
        /// Delete is enabled while any row's check box in column 1 is ticked, judged by
        /// commonclass.IsHasSelected after every check change.
        /// </summary>
        private void table1_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
        {
            if (commonclass.IsHasSelected(table1, 1) == false)
            {
                BN_delete.Enabled = false;
                cmi_delete.Enabled = false;
            }
            else
            {
                BN_delete.Enabled = true;
                cmi_delete.Enabled = true;
            }
        }

        /// <summary>
        /// When AppStart.is_oem is true the help action does nothing.
        /// </summary>
        private void BN_Help_Click(object sender, EventArgs e)
        {
            if (AppStart.is_oem == true)
                return;
            try
            {
                // Opens the help page with the system's default handler; any failure is swallowed,
                // so nothing is shown to the user.
                System.Diagnostics.Process.Start("http://www.vendor.example/help/rcgl/thread-100-1-1.aspx");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Each context menu item calls its toolbar handler with null arguments, which those
        /// handlers never read.
        /// </summary>
        private void cmi_Find_Click(object sender, EventArgs e)
        {
            BN_Find_Click(null, null);
        }

        private void cmi_add_Click(object sender, EventArgs e)
        {
            BN_add_Click(null, null);
        }

        private void cmi_modify_Click(object sender, EventArgs e)
        {
            BN_modify_Click(null, null);
        }

        private void cmi_delete_Click(object sender, EventArgs e)
        {
            BN_delete_Click(null, null);
        }





    }
}
