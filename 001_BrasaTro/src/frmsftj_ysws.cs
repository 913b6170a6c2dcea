/*
 * Builds a collection-rate report for periodic ordinary fee items, with one row per fee item,
 * limited to the communities this login may access. The constructor fills the community, fee-item
 * and data-source dropdowns, sets up the grid columns and creates three empty cache tables.
 * BN_Find_Click runs loaduser, which walks every household, pulls its active fee assignments and
 * has Dataapps helpers append charge rows to the shared feedtlist and feedtmx tables. analyse_data
 * then groups feedtmx by fee item into amounts and distinct-household counts for the grid.
 * export_toxls copies the grid's text cells into a DataTable and writes it to an .xls file.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using XPTable.Models;
using System.Management;
using System.Diagnostics;

namespace BrasaTro
{
    public partial class frmsftj_ysws : DevComponents.DotNetBar.Office2007Form
    {
        #region 变量定义
        /// <summary>
        /// The toolbar and its four buttons are declared here; InitializeComponent in the designer
        /// part creates them and wires their Click handlers.
        /// </summary>
        private DevComponents.DotNetBar.Bar bar3;
        private ButtonItem BN_Find;
        private ButtonItem BN_Export;
        private ButtonItem BN_Help;
        private ButtonItem BN_close;

        /// <summary>
        /// Holds five string columns (colkey, colname, colwidth, colpos, colvalue). For each of its
        /// rows, loaduser adds a per-fee column named from colkey and keeps a running total across
        /// households in colvalue.
        /// </summary>
        private DataTable dtcoltable_list = null;                  //显示栏目       
        private PagePower pagepower = new PagePower("frmsftj_sfxm");        //权限控制

        /// <summary>
        /// feedtlist and feedtmx are only cleared and refilled inside loaduser, through ref calls
        /// to the Dataapps fee helpers. analyse_data reads feedtmx by fee_no, so the rows it sees
        /// are those left by the most recent loaduser run.
        /// </summary>
        private System.Data.DataTable feedtlist = null;
        private System.Data.DataTable feedtmx = null;
        /// <summary>
        /// Holds one row for each household that added at least one feedtmx row in the last run.
        /// BN_Find_Click enables export only when this table is non-empty.
        /// </summary>
        private System.Data.DataTable userdtlist = null;
        #endregion

        #region 界面初始化部分
        public frmsftj_ysws()
        {
            InitializeComponent();
            try
            {
                // Sizes the form to the working area of the screen it opens on. The Load handler
                // then maximizes it anyway.
                this.Width = Screen.GetWorkingArea(this).Width;
                this.Height = Screen.GetWorkingArea(this).Height;
                // access_valid_cities is pasted directly into SQL IN (...) clauses. It is fetched
                // here for the city dropdown and fetched again in loaduser before each run.
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();

                // The column table must exist before loaduser runs, because loaduser reads its
                // Rows.Count on every pass.
                dtcoltable_list = new DataTable();
                dtcoltable_list.Columns.Add(new DataColumn("colkey", System.Type.GetType("System.String")));
                dtcoltable_list.Columns.Add(new DataColumn("colname", System.Type.GetType("System.String")));
                dtcoltable_list.Columns.Add(new DataColumn("colwidth", System.Type.GetType("System.String")));
                dtcoltable_list.Columns.Add(new DataColumn("colpos", System.Type.GetType("System.String")));
                dtcoltable_list.Columns.Add(new DataColumn("colvalue", System.Type.GetType("System.String")));

                // The order matters: the dropdowns and grid columns come first, and buildtables
                // creates the cache tables that loaduser clears at its start. The empty catch
                // swallows any failure in these steps, and AddMsg("Ready") still runs afterwards.
                ListFeeNo();
                BulidbuildingTrees();
                InitDataGridView();
                buildtables();
            }
            catch
            {
            }
            AddMsg("Ready");
        }
        private void frmsftj_ysws_Load(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Maximized;
            //缴费时间
            string sdt = DateTime.Now.ToString("yyyy-MM");
            // Builds the first day of the current month by parsing the "yyyy-MM" string:
            // characters 0–3 give the year and characters 5–6 the month.
            t_feetime_start.Value = new DateTime(Int32.Parse(sdt.Substring(0, 4)), Int32.Parse(sdt.Substring(5, 2)), 1);

            // Taking the first of this month, adding one month and then subtracting one day gives
            // this month's last day. For a 30-day month the result is day 30.
            t_feetime_end.Text = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");

            // Both pickers show the current month but start unchecked, so loaduser treats the
            // start date as empty. The end date then falls back to the month's last day, which
            // equals the value shown here.
            t_feetime_start.Checked = false;
            t_feetime_end.Checked = false;
            //键
            BN_Export.Enabled = false;
        }
        private void BulidbuildingTrees()
        {
            city_id.Items.Clear();
            // Index 0 is the catch-all entry. loaduser adds a community filter only when
            // SelectedIndex is not 0, and it turns the selected name back into an id through
            // getcity_id.
            city_id.Items.Add("所有小区");
            DataSet ds = new DataSet();
            string ssql = "";
            ssql = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            // The count Readdata returns is used as the row count. When it is below 1, only the
            // catch-all entry is listed.
            int ibuid = AppStart.DataResp.Readdata(ssql, ref ds);
            if (ibuid < 1)
            {
                city_id.SelectedIndex = 0;
                return;
            }
            for (int i = 0; i < ibuid; i++)
            {
                city_id.Items.Add(ds.Tables[0].Rows[i]["city_name"].ToString());
            }
            city_id.SelectedIndex = 0;
        }

        private void BN_Help_Click(object sender, EventArgs e)
        {
            // When AppStart.is_oem is set, the help button does nothing.
            if (AppStart.is_oem)
            {
                return;
            }
            try
            {
                // Opens the help page with the system's default handler. Any exception from
                // Process.Start, such as no registered browser, is swallowed.
                Process.Start("http://www.helpcenter.example/help/sfxt_tjcx/thread-159-1-1.aspx");
            }
            catch
            {
            }
        }
        private void BN_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        private void ListFeeNo()
        {
            t_Fee_no.Items.Clear();
            DataSet fdset = new DataSet();
            // The dropdown lists periodic ordinary items with fee_style 02–05. The query in
            // loaduser also admits style 01, so with "所有项目" selected the report can contain items
            // that this list does not show.
            int frecord = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_sffs='周期性' and fee_type='普通费用' and fee_style in('02','03','04','05') order by fee_no", ref fdset);
            if (frecord < 1)
            {
                // When no items match, the method returns before adding the "所有项目" entry or
                // filling the datasrc dropdown, so both stay empty.
                return;
            }
            t_Fee_no.Items.Add("所有项目");
            for (int i = 0; i < frecord; i++)
            {
                t_Fee_no.Items.Add(fdset.Tables[0].Rows[i]["fee_name"].ToString());
            }
            t_Fee_no.SelectedIndex = 0;

            string sKeyValue = "1";

            // Reads the per-login datasrc key that BN_Find_Click stores with set_user_key. The
            // selection below is taken from AppStart.sysFeedatasrc.
            AppStart.get_user_key(AppStart.sLoginId, "frmsftj_ysws_datasrc", ref sKeyValue);

            datasrc.Items.Clear();
            datasrc.Items.Add("手工录入");
            datasrc.Items.Add("自动生成");
            if (AppStart.sysFeedatasrc == "0")
            {
                datasrc.SelectedIndex = 0;
            }
            else
            {
                datasrc.SelectedIndex = 1;
            }
            //数据源 
            datasrc.Enabled = false;
        }
        private void AddMsg(string sMsg)
        {
            // Routes status text to the shared application object, so both progress and "Ready"
            // messages appear there.
            AppStart.fsApp.ShowMsg(sMsg);
        }
        public void WaitMsg()
        {
            // Pumps pending window messages so the UI can repaint. It returns once the millisecond
            // part of the elapsed TimeSpan passes 300, and sleeps 50 ms between checks.
            DateTime ot = DateTime.Now;
            while (true)
            {
                Application.DoEvents();
                if ((DateTime.Now - ot).Milliseconds > 300)
                {
                    return;
                }
                System.Threading.Thread.Sleep(50);
            }
        }
        private string getcity_id(string scity_name)
        {
            DataSet l_dsread = new DataSet();
            // Single quotes in the name are doubled before it goes into the SQL literal, and a
            // null name becomes an empty string. The first matching row's city_id is returned, or
            // "" when nothing matches.
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + (scity_name ?? "").Replace("'", "''") + "'", ref l_dsread) > 0)
            {
                return l_dsread.Tables[0].Rows[0]["city_id"].ToString();
            }
            else
            {
                return "";
            }
        }
        private string getfeeno(string sfee_name)
        {
            DataSet l_dsread = new DataSet();
            // Unlike getcity_id, this requires exactly one match. If two items share a name, or
            // none matches, it returns "".
            if (AppStart.DataResp.Readdata("select fee_no from wg_feeitem where fee_name='" + (sfee_name ?? "").Replace("'", "''") + "'", ref l_dsread) == 1)
            {
                return l_dsread.Tables[0].Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }

        #region 列表操作

        private void BN_Export_Click(object sender, EventArgs e)
        {
            export_toxls();
        }
        private void InitDataGridView()
        {
            table1.BeginUpdate();

            // The cell order here is the one analyse_data follows when it adds cells.
            // getprinttable2 reads cells by these indexes and skips index 1, the fee-item code.
            table1.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号",40,TextAlignment.LeftCenter,false, true,false),
                commonclass.getTextcolumn("收费项目代码",AppStart.getwidthconfig("frmfeeitem_feeno_colwidth",100),TextAlignment.LeftCenter,false, false,true),
                commonclass.getTextcolumn("收费项目",AppStart.getwidthconfig("frmfeeitem_feename_colwidth",160),TextAlignment.LeftCenter,false, true,true),
                commonclass.getTextcolumn("应收户数",90,TextAlignment.RightCenter,false,true,true),
                commonclass.getTextcolumn("应收金额",90,TextAlignment.RightCenter,false,true,true),
                commonclass.getTextcolumn("已收户数",90,TextAlignment.RightCenter,false,true,true),
                commonclass.getTextcolumn("已收金额",90,TextAlignment.RightCenter,false,true,true),
                commonclass.getTextcolumn("未收户数",90,TextAlignment.RightCenter,false,true,true),
                commonclass.getTextcolumn("未收金额",90,TextAlignment.RightCenter,false,true,true),
                commonclass.getTextcolumn("户数收费率(%)",100,TextAlignment.RightCenter,false,true,true),
                commonclass.getTextcolumn("金额收费率(%)",100,TextAlignment.RightCenter,false,true,true),
            });
            // Headers are non-clickable, so the grid keeps the order in which analyse_data added
            // the rows, which follows fee_no.
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            table1.EndUpdate();
        }
        //导出数据表到Excel表中
        private void export_toxls()
        {
            // An empty path means no file was chosen, and the export stops before touching the
            // cursor or the buttons.
            string filename = Basicfs.GetSavePathName("收费率统计报表.xls");
            if (filename == "")
            {
                return ;
            }
            this.Cursor = Cursors.WaitCursor;
            // Export stays disabled while the file is written. It is turned back on afterwards
            // whether CreateXLS succeeds or fails.
            BN_Export.Enabled = false;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();
            //导出
            bool rt = DataToXSL.CreateXLS("收费率统计报表", new ExeclColumn[] { 
                new ExeclColumn("序号", 10, 1),
                new ExeclColumn("收费项目", 20, 1),
                new ExeclColumn("应收户数", 15, 2),
                new ExeclColumn("应收金额", 15,2),
                new ExeclColumn("已收户数", 15, 2),
                new ExeclColumn("已收金额", 15,2),
                new ExeclColumn("未收户数", 15, 2),
                new ExeclColumn("未收金额", 15,2),
                new ExeclColumn("户数收费率(%)", 15,2),
                new ExeclColumn("金额收费率(%)", 15,2)
                }, getprinttable2(), filename, true);
            AppStart.HideWait();
            BN_Export.Enabled = true;
            this.Cursor = Cursors.Arrow;
            if (rt)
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
        //得到打印用的DataTable
        private DataTable getprinttable2()
        {
            // All columns are strings because the values are copied from the grid's cell text,
            // which analyse_data has already formatted, for example "0.00".
            DataTable dt = new DataTable("Sheet1");
            dt.Columns.Add(new DataColumn("index", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("fee_name", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("hs_yingshou", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("fee_yingshou", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("hs_yishou", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("fee_yishou", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("hs_weishou", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("fee_weishou", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("sf_rate_hs", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("sf_rate_total", System.Type.GetType("System.String")));
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                // Cell 1, the fee-item code, is skipped, so ten grid cells map onto the ten export
                // columns in order.
                dt.Rows.Add(new object[] {  
                    table1.TableModel.Rows[i].Cells[0].Text,
                    table1.TableModel.Rows[i].Cells[2].Text ,
                    table1.TableModel.Rows[i].Cells[3].Text,
                    table1.TableModel.Rows[i].Cells[4].Text ,
                    table1.TableModel.Rows[i].Cells[5].Text,
                    table1.TableModel.Rows[i].Cells[6].Text ,
                    table1.TableModel.Rows[i].Cells[7].Text,
                    table1.TableModel.Rows[i].Cells[8].Text ,
                    table1.TableModel.Rows[i].Cells[9].Text,
                    table1.TableModel.Rows[i].Cells[10].Text });
            }
            return dt;
        }
        /*生成缓存表结构*/
        private void buildtables()
        {
            // feedtlist and feedtmx have the same column names but END_TIME sits in a different
            // position. The Dataapps helpers receive both by ref and fill them.
            feedtlist = new System.Data.DataTable();

            feedtlist.Columns.Add("listid", typeof(System.String));
            feedtlist.Columns.Add("RM_ID", typeof(System.String));
            feedtlist.Columns.Add("FS_ID", typeof(System.String));
            feedtlist.Columns.Add("LR_STATUS", typeof(System.String));
            feedtlist.Columns.Add("REC_CLASS", typeof(System.String));
            feedtlist.Columns.Add("FEE_NO", typeof(System.String));
            feedtlist.Columns.Add("FEE_NAME", typeof(System.String));
            feedtlist.Columns.Add("START_TIME", typeof(System.String));
            feedtlist.Columns.Add("END_TIME", typeof(System.String));
            feedtlist.Columns.Add("LAST_NUM", typeof(System.String));
            feedtlist.Columns.Add("THIS_NUM", typeof(System.String));
            feedtlist.Columns.Add("FEE_NUM", typeof(System.String));
            feedtlist.Columns.Add("FEE_BL", typeof(System.String));
            feedtlist.Columns.Add("FEE_PRICE", typeof(System.String));
            feedtlist.Columns.Add("FEE_TOTAL", typeof(System.String));
            feedtlist.Columns.Add("FEE_ZNJ", typeof(System.String));
            feedtlist.Columns.Add("FEE_YOUHUI", typeof(System.String));
            feedtlist.Columns.Add("FEE_YOUHUI_DJSTATUS", typeof(System.String));
            feedtlist.Columns.Add("FEE_PARTSTATUS", typeof(System.String));
            feedtlist.Columns.Add("FEE_PARTAMOUNT", typeof(System.String));
            feedtlist.Columns.Add("FEE_SS", typeof(System.String));
            feedtlist.Columns.Add("FEE_NOTE", typeof(System.String));
            feedtlist.Columns.Add("FEE_ZNJSDATE", typeof(System.String));
            feedtlist.Columns.Add("PAY_MAN", typeof(System.String));
            feedtlist.Columns.Add("PAY_TIME", typeof(System.String));
            feedtlist.Columns.Add("FPH_ID", typeof(System.String));

            feedtmx = new System.Data.DataTable();
            feedtmx.Columns.Add("listid", typeof(System.String));
            feedtmx.Columns.Add("RM_ID", typeof(System.String));
            feedtmx.Columns.Add("FS_ID", typeof(System.String));
            feedtmx.Columns.Add("LR_STATUS", typeof(System.String));
            feedtmx.Columns.Add("REC_CLASS", typeof(System.String));
            feedtmx.Columns.Add("FEE_NO", typeof(System.String));
            feedtmx.Columns.Add("FEE_NAME", typeof(System.String));
            feedtmx.Columns.Add("START_TIME", typeof(System.String));
            feedtmx.Columns.Add("LAST_NUM", typeof(System.String));
            feedtmx.Columns.Add("THIS_NUM", typeof(System.String));
            feedtmx.Columns.Add("END_TIME", typeof(System.String));
            feedtmx.Columns.Add("FEE_NUM", typeof(System.String));
            feedtmx.Columns.Add("FEE_BL", typeof(System.String));
            feedtmx.Columns.Add("FEE_PRICE", typeof(System.String));
            feedtmx.Columns.Add("FEE_TOTAL", typeof(System.String));
            feedtmx.Columns.Add("FEE_ZNJ", typeof(System.String));
            feedtmx.Columns.Add("FEE_YOUHUI", typeof(System.String));
            feedtmx.Columns.Add("FEE_YOUHUI_DJSTATUS", typeof(System.String));
            feedtmx.Columns.Add("FEE_PARTSTATUS", typeof(System.String));
            feedtmx.Columns.Add("FEE_PARTAMOUNT", typeof(System.String));
            feedtmx.Columns.Add("FEE_SS", typeof(System.String));
            feedtmx.Columns.Add("FEE_NOTE", typeof(System.String));
            feedtmx.Columns.Add("FEE_ZNJSDATE", typeof(System.String));
            feedtmx.Columns.Add("PAY_MAN", typeof(System.String));
            feedtmx.Columns.Add("PAY_TIME", typeof(System.String));
            feedtmx.Columns.Add("FPH_ID", typeof(System.String));
            //计费户表
            userdtlist = new System.Data.DataTable();
            userdtlist.Columns.Add("USER_ID", typeof(System.String));
            userdtlist.Columns.Add("USER_NAME", typeof(System.String));
            userdtlist.Columns.Add("USER_TEL", typeof(System.String));
            userdtlist.Columns.Add("USER_MOBILE", typeof(System.String));
            userdtlist.Columns.Add("USER_LISTID", typeof(System.String));
            userdtlist.Columns.Add("USER_ADDRESS", typeof(System.String));
        }
        private void BN_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Both buttons are disabled while the run pumps messages through DoEvents, so the
            // statistics cannot be started again or exported halfway through.
            BN_Find.Enabled = false;
            BN_Export.Enabled = false;
            AddMsg("正在统计,请稍候...");
            AppStart.ShowWait();
            // Clears the grid before loaduser, because analyse_data only appends rows.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            // Saves the data-source choice under the same key that ListFeeNo reads with
            // get_user_key.
            AppStart.set_user_key(AppStart.sLoginId, "frmsftj_ysws_datasrc", datasrc.SelectedIndex.ToString());
            loaduser();
            if (userdtlist.Rows.Count > 0)
            {
                BN_Export.Enabled = true;
            }
            BN_Find.Enabled = true;
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
        }
        private void loaduser()
        {
            // All three caches are cleared first. Otherwise rows from an earlier run would count
            // again in analyse_data's fee_no totals.
            feedtlist.Rows.Clear();
            feedtmx.Rows.Clear();
            userdtlist.Rows.Clear();
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            string csql = "";
            string scity_id;
            // The community filter is applied on top of the access list, so choosing a community
            // can only narrow the result.
            if (city_id.SelectedIndex != 0)
            {
                scity_id = getcity_id(city_id.Text);
                csql = csql + " and wg_userinit.city_id='" + scity_id + "' ";
            }
            DataSet userset = new DataSet();
            string ssql = "select ";
            ssql = ssql + "wg_userinit.user_id as user_id, ";
            ssql = ssql + "wg_userinit.user_name as user_name, ";
            ssql = ssql + "wg_userinit.user_listid as user_listid, ";
            ssql = ssql + "wg_userinit.user_address as user_address, ";
            ssql = ssql + "wg_userinit.user_tel as user_tel, ";
            ssql = ssql + "wg_userinit.build_area as build_area, ";
            ssql = ssql + "wg_userinit.in_area as in_area, ";
            ssql = ssql + "wg_userinit.people_num as people_num, ";
            ssql = ssql + "wg_userinit.floor_id as floor_id, ";
            ssql = ssql + "wg_userinit.user_mobile as user_mobile ";


            // The query returns every household in the accessible communities, ordered by
            // user_listid. The rows are read by index up to the count Readdata returns.
            ssql = ssql + "from wg_userinit where wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            int ruser = AppStart.DataResp.Readdata(ssql + csql + " order by wg_userinit.user_listid", ref userset);
            if (ruser < 1)
            {
                return;
            }

            string sfeecsql = "";
            if (t_Fee_no.SelectedIndex != 0)
            {
                // The fee filter matches by name with quotes doubled. When a name is shared by
                // several items, all of them are kept.
                sfeecsql = " and fee_name='" + t_Fee_no.Text.Replace("'", "''") + "'";
            }
            DataSet dsfeeno = new DataSet();
            // No matching fee items means no report: the method returns before any household is
            // processed, and the grid stays empty.
            if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_sffs='周期性' and fee_type='普通费用' and fee_style in('01', '02','03','04','05') " + sfeecsql + " order by fee_no", ref dsfeeno) < 1)
            {
                return;
            }
            string sfeeno = "";

                // Builds a quoted, comma-separated list for SQL IN. For example, fee_no values A01
                // and A02 become 'A01','A02'. The first element gets no leading comma.
                for (int i = 0; i < dsfeeno.Tables[0].Rows.Count; i++)
                {
                    if (sfeeno == "")
                    {
                        sfeeno = sfeeno + "'" + dsfeeno.Tables[0].Rows[i]["fee_no"].ToString() + "'";
                    }
                    else
                    {
                        sfeeno = sfeeno + ",'" + dsfeeno.Tables[0].Rows[i]["fee_no"].ToString() + "'";
                    }
                }
            //先判断是否是先记录小数位数
            string sysFeeshsfee = "0";
            // The system key is read into a default of "0" and passed to the helper through ac
            // along with the dot size.
            Dataapps.sys_key_read("sysFeeshsfee", ref sysFeeshsfee);
            int nCorp_FeeDotSize = 2;
            //数据源
            autocreatefeerecconfig ac = new autocreatefeerecconfig();
            ac.sysFeeshsfee = sysFeeshsfee;
            ac.CORP_FEEDOTSIZE = nCorp_FeeDotSize;
            if (datasrc.SelectedIndex == 0)
                ac.isauto = "0"; //取消自动生成数据

            string td_end;
            String td_start;
            String pm_end;
            roomitem l_room;
            int tmpmx_index;
            DataSet l_room_feemxset;
            string l_room_feemx_sql;
            int l_room_feemx_count;
            rmfeeitem l_rmfeeitem;
            DataRow nRow;
            DataTable ptable;
            string iuser;
            decimal itotal, s_ys, s_yh, s_zn, s_ss;
            DataRow[] drsC;
            int ic;
            DataRow nRow4;
            int ij;
            decimal ciphe;
            DataRow[] drsD;
            if (t_feetime_end.Checked == true)
            {
                td_end = t_feetime_end.Value.ToString("yyyy-MM-dd");
            }
            else
            {
                td_end = "";
            }
            // An unchecked end date falls back to the current month's last day, so the upper bound
            // is never empty. The start date and the pay-time cutoff stay "" when unchecked.
            if (td_end == "")
            {
                td_end = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
            }

            if (t_feetime_start.Checked == true)
            {
                td_start = t_feetime_start.Value.ToString("yyyy-MM-dd");
            }
            else
            {
                td_start = "";
            }

            if (t_paytime_end.Checked == true)
            {
                pm_end = t_paytime_end.Value.ToString("yyyy-MM-dd");
            }
            else
            {
                pm_end = "";
            }
            for (int l_i = 0; l_i < ruser; l_i++)
            {
                // Lets the UI repaint during a possibly long loop over every household.
                Application.DoEvents();
                // roomitem carries the household's id, areas, floor and head count. Areas and head
                // count are parsed with Basicfs.getdecimal, and GET_FEEMX_ZQX_YS receives the
                // whole object.
                l_room = new roomitem();
                l_room.RM_ID = userset.Tables[0].Rows[l_i]["user_id"].ToString();
                l_room.AREA_BULID = Basicfs.getdecimal(userset.Tables[0].Rows[l_i]["build_area"].ToString());
                l_room.AREA_TAONEI = Basicfs.getdecimal(userset.Tables[0].Rows[l_i]["in_area"].ToString());
                l_room.FLOOR_ID = userset.Tables[0].Rows[l_i]["floor_id"].ToString();
                l_room.PEOPLE_NUM = Basicfs.getdecimal(userset.Tables[0].Rows[l_i]["people_num"].ToString());

                //生成反查明细记录
                tmpmx_index = feedtmx.Rows.Count;
                //1.获取住户对象的收费对象清单
                l_room_feemxset = new DataSet();
                l_room_feemx_sql = "";
                // Only assignments with fstatus '1' for the chosen fee items are read. The
                // household id has its quotes doubled before it goes into the SQL literal.
                l_room_feemx_sql = "select * from wg_feermmx where user_id='" + l_room.RM_ID.Replace("'", "''") + "' and fee_no in(" + sfeeno + ") and fstatus='1'";
                l_room_feemx_count = AppStart.DataResp.Readdata(l_room_feemx_sql, ref l_room_feemxset);
                if (l_room_feemx_count > 0)
                {
                    for (int l_j = 0; l_j < l_room_feemx_count; l_j++)
                    {
                        l_rmfeeitem = new rmfeeitem();
                        l_rmfeeitem.FEE_NO = l_room_feemxset.Tables[0].Rows[l_j]["FEE_NO"].ToString();
                        l_rmfeeitem.FEE_NAME = l_room_feemxset.Tables[0].Rows[l_j]["FEE_NAME"].ToString();
                        l_rmfeeitem.FEE_TYPE = l_room_feemxset.Tables[0].Rows[l_j]["FEE_TYPE"].ToString();
                        l_rmfeeitem.FEE_STYLE = l_room_feemxset.Tables[0].Rows[l_j]["FEE_STYLE"].ToString();
                        l_rmfeeitem.FEE_SFFS = l_room_feemxset.Tables[0].Rows[l_j]["FEE_SFFS"].ToString();
                        l_rmfeeitem.FEE_PRICE = Basicfs.getdecimal(l_room_feemxset.Tables[0].Rows[l_j]["FEE_PRICE"].ToString());
                        l_rmfeeitem.FEE_STATUS = l_room_feemxset.Tables[0].Rows[l_j]["fstatus"].ToString();
                        l_rmfeeitem.FEE_CALGS = l_room_feemxset.Tables[0].Rows[l_j]["FEE_CALGS"].ToString();
                        l_rmfeeitem.FEE_ZQ = l_room_feemxset.Tables[0].Rows[l_j]["FEE_ZQ"].ToString();
                        l_rmfeeitem.FEE_ZQDW = l_room_feemxset.Tables[0].Rows[l_j]["FEE_ZQDW"].ToString();
                        l_rmfeeitem.FEE_KSDATE = l_room_feemxset.Tables[0].Rows[l_j]["FEE_KSDATE"].ToString();
                        l_rmfeeitem.FEE_JSDATE = l_room_feemxset.Tables[0].Rows[l_j]["FEE_JSDATE"].ToString();
                        l_rmfeeitem.FEE_LASTSFDATE = l_room_feemxset.Tables[0].Rows[l_j]["FEE_LASTSFDATE"].ToString();
                        l_rmfeeitem.FEE_SFZQ = l_room_feemxset.Tables[0].Rows[l_j]["FEE_SFZQ"].ToString();
                        l_rmfeeitem.FEE_LASTSFFPHID = l_room_feemxset.Tables[0].Rows[l_j]["FEE_LASTSFFPHID"].ToString();
                        l_rmfeeitem.FEE_NOTE = l_room_feemxset.Tables[0].Rows[l_j]["feermmx_note"].ToString();
                        l_rmfeeitem.FEE_ZNJBL = Basicfs.getdecimal(l_room_feemxset.Tables[0].Rows[l_j]["FEE_ZNJBL"].ToString());
                        l_rmfeeitem.FEE_AREA = Basicfs.getdecimal(l_room_feemxset.Tables[0].Rows[l_j]["FEE_AREA"].ToString());

                        //如果有手工录入记录则只取手工录入记录
                        Dataapps.GET_FEEMX_YISHOU(l_room.RM_ID, l_rmfeeitem.FEE_NO, td_start, td_end, pm_end, ref feedtlist, ref feedtmx);
                        //先确认小数位数
                        l_rmfeeitem.FEE_DOTSIZE = l_room_feemxset.Tables[0].Rows[l_j]["FEE_DOTSIZE"].ToString();
                        // Maps the item's rounding unit to decimal places: 元 gives 0, 角 gives 1,
                        // and 分 or any other text gives 2.
                        if (l_rmfeeitem.FEE_DOTSIZE == "元")
                        {
                            nCorp_FeeDotSize = 0;
                        }
                        else if (l_rmfeeitem.FEE_DOTSIZE == "角")
                        {
                            nCorp_FeeDotSize = 1;
                        }
                        else if (l_rmfeeitem.FEE_DOTSIZE == "分")
                        {
                            nCorp_FeeDotSize = 2;
                        }
                        else
                        {
                            nCorp_FeeDotSize = 2;
                        }
                        // ac is shared across all items and households, so CORP_FEEDOTSIZE must be
                        // set right before each GET_FEEMX_ZQX_YS call, or the previous item's
                        // precision would be used.
                        ac.CORP_FEEDOTSIZE = nCorp_FeeDotSize;
                        Dataapps.GET_FEEMX_ZQX_YS(ac, l_room, l_rmfeeitem, td_start, td_end, ref feedtlist, ref feedtmx);
                    }
                }
                // Households whose assignments produced no feedtmx rows are left out of
                // userdtlist. Only feedtmx growth is checked here, not feedtlist.
                if (tmpmx_index == feedtmx.Rows.Count)
                {
                    continue;
                }
                nRow = userdtlist.NewRow();
                nRow["USER_ID"] = userset.Tables[0].Rows[l_i]["user_id"].ToString();
                nRow["USER_NAME"] = userset.Tables[0].Rows[l_i]["user_name"].ToString();
                nRow["USER_TEL"] = userset.Tables[0].Rows[l_i]["user_tel"].ToString();
                nRow["USER_MOBILE"] = userset.Tables[0].Rows[l_i]["user_mobile"].ToString();
                nRow["USER_ADDRESS"] = userset.Tables[0].Rows[l_i]["user_address"].ToString();
                nRow["USER_LISTID"] = userset.Tables[0].Rows[l_i]["user_listid"].ToString();
                userdtlist.Rows.Add(nRow);
                userdtlist.AcceptChanges();

            }
            // When no household produced rows, analyse_data is not called, and the grid keeps only
            // what ResetTable left.
            if (userdtlist.Rows.Count < 1)
            {
                return;
            }
            ptable = new DataTable("userTable");
            ptable.Columns.Add("user_listid", typeof(System.String));
            ptable.Columns.Add("user_id", typeof(System.String));
            ptable.Columns.Add("user_name", typeof(System.String));
            ptable.Columns.Add("user_address", typeof(System.String));
            ptable.Columns.Add("user_mobile", typeof(System.String));
            ptable.Columns.Add("fee_total", typeof(System.String));
            ptable.Columns.Add("fee_ws", typeof(System.String));
            ptable.Columns.Add("fee_znj", typeof(System.String));
            ptable.Columns.Add("fee_youhui", typeof(System.String));
            ptable.Columns.Add("fee_ss", typeof(System.String));
            // Each column row adds a per-fee column to ptable, and its running total restarts at
            // "0.00" before the households are summed.
            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int i = 0; i < dtcoltable_list.Rows.Count; i++)
                {
                    ptable.Columns.Add("fee_nomx_" + dtcoltable_list.Rows[i]["colkey"].ToString(), typeof(System.String));

                    dtcoltable_list.Rows[i]["colvalue"] = "0.00";
                }
            }
            for (int i = 0; i < userdtlist.Rows.Count; i++)
            {
                Application.DoEvents();
                iuser = userdtlist.Rows[i]["user_id"].ToString();
                itotal = (decimal)0.00;
                s_ys = (decimal)0.00;
                s_yh = (decimal)0.00;
                s_zn = (decimal)0.00;
                s_ss = (decimal)0.00;
                // Sums this household's feedtlist rows. Every row adds to itotal. REC_CLASS "0"
                // rows add FEE_TOTAL to s_ys, REC_CLASS "1" rows add late fee, discount and paid
                // amount, and any other class only counts toward itotal.
                drsC = feedtlist.Select("RM_ID='" + iuser + "'");
                if (drsC != null)
                {
                    if (drsC.Length > 0)
                    {
                        for (ic = 0; ic < drsC.Length; ic++)
                        {
                            Application.DoEvents();
                            itotal = itotal + Basicfs.getdecimal(drsC[ic]["FEE_TOTAL"].ToString());
                            if (drsC[ic]["REC_CLASS"].ToString() == "0")
                            {
                                s_ys = s_ys + Basicfs.getdecimal(drsC[ic]["FEE_TOTAL"].ToString());
                            }
                            else if (drsC[ic]["REC_CLASS"].ToString() == "1")
                            {
                                s_zn = s_zn + Basicfs.getdecimal(drsC[ic]["FEE_ZNJ"].ToString());
                                s_yh = s_yh + Basicfs.getdecimal(drsC[ic]["FEE_YOUHUI"].ToString());
                                s_ss = s_ss + Basicfs.getdecimal(drsC[ic]["FEE_SS"].ToString());
                            }
                        }
                    }
                }
                nRow4 = ptable.NewRow();
                nRow4["user_listid"] = userdtlist.Rows[i]["USER_LISTID"].ToString();
                nRow4["user_id"] = userdtlist.Rows[i]["USER_ID"].ToString();
                nRow4["user_name"] = userdtlist.Rows[i]["USER_NAME"].ToString();
                nRow4["user_address"] = userdtlist.Rows[i]["USER_ADDRESS"].ToString();
                nRow4["user_mobile"] = userdtlist.Rows[i]["USER_MOBILE"].ToString();
                nRow4["fee_total"] = itotal.ToString("0.00");
                nRow4["fee_ws"] = s_ys.ToString("0.00");

                nRow4["fee_znj"] = s_zn.ToString("0.00");
                nRow4["fee_youhui"] = s_yh.ToString("0.00");

                nRow4["fee_ss"] = s_ss.ToString("0.00");

                if (dtcoltable_list.Rows.Count > 0)
                {
                    for (ij = 0; ij < dtcoltable_list.Rows.Count; ij++)
                    {
                        ciphe = (decimal)0.00;
                        // Per-fee sum for this household. colvalue keeps a running total across
                        // households; for example, 12.50 then 7.50 leaves "20.00".
                        drsD = feedtlist.Select("fee_no='" + dtcoltable_list.Rows[ij]["colkey"].ToString() + "' and RM_ID='" + iuser + "'");
                        if (drsD != null)
                        {
                            if (drsD.Length > 0)
                            {
                                for (ic = 0; ic < drsD.Length; ic++)
                                {
                                    Application.DoEvents();
                                    ciphe = ciphe + Basicfs.getdecimal(drsD[ic]["fee_total"].ToString());
                                }
                            }
                        }

                        dtcoltable_list.Rows[ij]["colvalue"] = (Basicfs.getdecimal(dtcoltable_list.Rows[ij]["colvalue"].ToString()) + ciphe).ToString("0.00");
                        nRow4["fee_nomx_" + dtcoltable_list.Rows[ij]["colkey"].ToString()] = ciphe.ToString("0.00");
                    }
                }
                ptable.Rows.Add(nRow4);
            }

                // analyse_data gets the same fee-item rows that built the IN list, so the grid
                // rows follow fee_no order.
                analyse_data(dsfeeno);
        }
        /*
           * 分析处理数据
           * 
           * */
        private void analyse_data(DataSet dsfeeno)
        {
            // The three single-column tables collect distinct household ids for one fee item:
            // ydttable for all rows, sydttable for collected rows and wydttable for uncollected
            // rows. They are cleared for each item.
            DataTable ydttable = new DataTable();
            ydttable.Columns.Add("userid", typeof(string));

            DataTable sydttable = new DataTable();
            sydttable.Columns.Add("userid", typeof(string));

            DataTable wydttable = new DataTable();
            wydttable.Columns.Add("userid", typeof(string));
            // mindex numbers only the rows actually added. Items with no feedtmx rows are skipped,
            // so the numbering has no gaps.
            int mindex = 0;
            for (int q = 0; q < dsfeeno.Tables[0].Rows.Count; q++)
            {
                Application.DoEvents();
                ydttable.Rows.Clear();
                sydttable.Rows.Clear();
                wydttable.Rows.Clear();
                string sfeeno = dsfeeno.Tables[0].Rows[q]["fee_no"].ToString();
                string sfeename = dsfeeno.Tables[0].Rows[q]["fee_name"].ToString();
                decimal yhushu = (decimal)0.00;
                decimal yShouhushu = 0;
                decimal yjine = (decimal)0.00;
                decimal ySjine = 0;
                decimal wShouhushu = (decimal)0.00;
                decimal wjine = 0;
                // Selects rows for this fee item across every household, because feedtmx
                // accumulated them all during loaduser.
                DataRow[] fddr = feedtmx.Select("fee_no='" + sfeeno + "'");
                if (fddr == null)
                {
                    continue;
                }
                if (fddr.Length < 1)
                {
                    continue;
                }
                for (int p = 0; p < fddr.Length; p++)
                {
                    Application.DoEvents();
                    decimal total = Basicfs.getdecimal(fddr[p]["FEE_TOTAL"].ToString());
                    string userid = fddr[p]["RM_ID"].ToString();
                    // Every row adds to the amount due. REC_CLASS "1" counts as collected and any
                    // other value counts as uncollected, so due = collected + uncollected.
                    yjine = yjine + total;

                    if (fddr[p]["REC_CLASS"].ToString() == "1")
                    {
                        ySjine = ySjine + total;
                    }
                    else
                    {
                        wjine = wjine + total;
                    }
                    // A household is added to a set only if it is not already there. A household
                    // with both collected and uncollected rows counts once in each set, so the
                    // collected and uncollected household counts can together exceed the due
                    // count.
                    DataRow[] rdr = ydttable.Select("userid='" + userid + "'");
                    bool chk = false;
                    if (rdr != null)
                    {
                        if (rdr.Length == 1)
                        {
                            chk = true;
                        }
                    }
                    if (!chk)
                    {
                        DataRow nrow3 = ydttable.NewRow();
                        nrow3["userid"] = userid;
                        ydttable.Rows.Add(nrow3);
                        ydttable.AcceptChanges();
                    }
                    if (fddr[p]["REC_CLASS"].ToString() == "1")
                    {
                        rdr = sydttable.Select("userid='" + userid + "'");
                        chk = false;
                        if (rdr != null)
                        {
                            if (rdr.Length == 1)
                            {
                                chk = true;
                            }
                        }
                        if (!chk)
                        {
                            DataRow nrow2 = sydttable.NewRow();
                            nrow2["userid"] = userid;
                            sydttable.Rows.Add(nrow2);
                            sydttable.AcceptChanges();
                        }
                    }
                    else
                    {
                        rdr = wydttable.Select("userid='" + userid + "'");
                        chk = false;
                        if (rdr != null)
                        {
                            if (rdr.Length == 1)
                            {
                                chk = true;
                            }
                        }
                        if (!chk)
                        {
                            DataRow nrow2 = wydttable.NewRow();
                            nrow2["userid"] = userid;
                            wydttable.Rows.Add(nrow2);
                            wydttable.AcceptChanges();
                        }
                    }
                }
                yhushu = ydttable.Rows.Count;
                yShouhushu = sydttable.Rows.Count;
                wShouhushu = wydttable.Rows.Count;

                decimal l_rule, m_rule;
                l_rule = (decimal)0.00;
                m_rule = (decimal)0.00;
                try
                {
                    // Multiplying by 10000 and then 0.01 scales by 100 to give a percentage. For
                    // example, 750 collected of 1000 due gives 0.75 × 100 = 75.00. A zero amount
                    // due throws DivideByZeroException, which is caught, leaving the rate at 0.00.
                    m_rule = (ySjine / yjine) * 10000 * (decimal)0.01;
                    m_rule = decimal.Round(m_rule, 2, MidpointRounding.AwayFromZero);
                }
                catch
                {

                }
                try
                {
                    // The household rate works the same way: 3 collected households out of 4 due
                    // gives 75.00. yhushu is at least 1 here, because the item was skipped when it
                    // had no rows.
                    l_rule = yShouhushu / yhushu * 10000 * (decimal)0.01;
                    l_rule = decimal.Round(l_rule, 2, MidpointRounding.AwayFromZero);
                }
                catch
                {
                }
                mindex = mindex + 1;
                table1.BeginUpdate();
                // The cells follow the eleven grid columns in order. Counts are shown without
                // decimals and amounts and rates with two, which getprinttable2 later copies as
                // text.
                Row cr = new Row();
                cr.Cells.Add(new Cell(mindex.ToString()));
                cr.Cells.Add(new Cell(sfeeno));
                cr.Cells.Add(new Cell(sfeename));
                cr.Cells.Add(new Cell(yhushu.ToString()));
                cr.Cells.Add(new Cell(yjine.ToString("0.00")));
                cr.Cells.Add(new Cell(yShouhushu.ToString()));
                cr.Cells.Add(new Cell(ySjine.ToString("0.00")));
                cr.Cells.Add(new Cell(wShouhushu.ToString()));
                cr.Cells.Add(new Cell(wjine.ToString("0.00")));
                cr.Cells.Add(new Cell(l_rule.ToString("0.00")));
                cr.Cells.Add(new Cell(m_rule.ToString("0.00")));
                table1.TableModel.Rows.Add(cr);

                table1.EndUpdate();
            }
        }
        #endregion 

        private void datasrc_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
