/*
 * Shows the history of fee receipts. Rows come from wg_feefph joined to wg_userinit, wg_building
 * and wg_city, and each row gets one extra amount column per fee item. The constructor first loads
 * the fee-item list dtcoltable_list and fills the filter dropdowns. It then sets default date
 * ranges and hides buttons according to the mode and the operator's PagePower. ListFeeRecs joins
 * GetDefaultQueryString, getswherestring and getorderstring into a single query and builds one
 * grid row per receipt. For each receipt it calls getfphmxdata to total that receipt's detail
 * lines by fee item. getprinttable later reads the grid cells back by fixed index, so the cell
 * order built in ListFeeRecs and the print mapping must change together.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DevComponents.Editors;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using XPTable.Models;
using XPTable.Renderers;

namespace BrasaTro
{
    public partial class frmFeehis : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Mode passed to the constructor. 0 hides the audit, invoice and print buttons and uses
        /// the "frmFeehiscx" permission key. Only 1 makes setpower apply the modify and delete
        /// permission checks.
        /// </summary>
        public int sys_czmode = 0;
        /// <summary>
        /// Assigned in the constructor before setpower reads its power_modify and power_delete
        /// flags.
        /// </summary>
        PagePower pagepower = null;

        DataTable dtcoltable = null;
        /// <summary>
        /// Holds one row per fee item: colkey is fee_no, colname is fee_name, colwidth is always
        /// "100" and colpos is the zero-based position. Its row count sets how many extra amount
        /// cells each grid row gets and how many extra print columns exist.
        /// </summary>
        DataTable dtcoltable_list = null;

        decimal fee_payed_totals = 0.00m;//发票实缴金额
        decimal fee_zllater_totals = 0.00m;//欠费账龄总和
        decimal fee_ss_totals = 0.00m;//实缴总金额
        decimal fee_youhui_totals = 0.00m;//优惠金额



        Row RwAdd_feehislisthz = null;
        public frmFeehis(int czmode)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            sys_czmode = czmode;      

            // Any exception in the setup below is swallowed so the form still opens, and the mode
            // and permission handling after the catch still runs. The access-city list is read
            // first because BulidbuildingTrees and GetDefaultQueryString splice it into their
            // in(...) clauses.
            try
            {
                //获取当前操作员拥有权限的小区有效代碼
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();

                // Every column is typed as string, and initfeeitemtables fills only the first four
                // per row.
                dtcoltable_list = new DataTable();
                dtcoltable_list.Columns.Add(new DataColumn("colkey", System.Type.GetType("System.String")));
                dtcoltable_list.Columns.Add(new DataColumn("colname", System.Type.GetType("System.String")));
                dtcoltable_list.Columns.Add(new DataColumn("colwidth", System.Type.GetType("System.String")));
                dtcoltable_list.Columns.Add(new DataColumn("colpos", System.Type.GetType("System.String")));
                dtcoltable_list.Columns.Add(new DataColumn("colvalue", System.Type.GetType("System.String")));

                // Must run after the columns exist and before any ListFeeRecs call, because both
                // the grid detail cells and the print columns are sized from this table.
                initfeeitemtables();

                //设置查询栏表格属性                
                InitDataGridView();
                InitDataGridView3();

                //绑定小区与楼宇树型结构
                BulidbuildingTrees();

                //列表房屋性质状态清单
                ListStatus();

                //列表操作员
                ListLogins();

                //列表支付方式
                ListPayment();

                //列举费用项目
                ListFeeNo();

                tsb_Printfp.Enabled = false;
                //
                this.Width = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
                // The form is sized to the working area of its screen, and frmFeehis_Load then
                // maximizes it anyway.
                this.Height = System.Windows.Forms.Screen.GetWorkingArea(this).Height;

                string syear_current, syear_last;
                // The yyyy-MM string is split by position: characters 0–3 give the year and 5–6
                // the month, so the start picker becomes day 1 of the current month and the end
                // picker becomes now.
                syear_current = DateTime.Now.ToString("yyyy-MM");
                t_time_start.Value = new DateTime(Int32.Parse(syear_current.Substring(0, 4)), Int32.Parse(syear_current.Substring(5, 2)), 1);
                t_time_end.Value = DateTime.Now;

                //账单日期
                syear_last = DateTime.Now.AddMonths(-1).ToString("yyyy-MM");
                // AddMonths(-1) before formatting makes January roll back to December of the
                // previous year. Both bill-date start pickers begin on day 1 of the previous
                // month.
                t_feetime_start_ks.Value = new DateTime(Int32.Parse(syear_last.Substring(0, 4)), Int32.Parse(syear_last.Substring(5, 2)), 1);
                t_feetime_start_js.Value = new DateTime(Int32.Parse(syear_last.Substring(0, 4)), Int32.Parse(syear_last.Substring(5, 2)), 1);
                t_feetime_end_ks.Value = DateTime.Now;
                t_feetime_end_js.Value = DateTime.Now;

                // All four bill-date pickers start unchecked.
                t_feetime_start_ks.Checked = false;
                t_feetime_end_ks.Checked = false;
                t_feetime_start_js.Checked = false;
                t_feetime_end_js.Checked = false;

                // The audit, invoice and print actions begin disabled in both modes.
                tsb_Printfp.Enabled = false;
                BN_feehis_shxx.Enabled = false;
                BN_kpbz.Enabled = false;

                cmi_kpbz.Enabled = false;
                cmi_okshenhe.Enabled = false;
                cmi_cancelshenhe.Enabled = false;

                cmi_PrintFP_Print.Enabled = false;
                cmi_PrintFP_PrintPreview.Enabled = false;

            }
            catch
            {

            }

            // Mode 0 also takes the read-only permission key. Every other value uses "frmFeehis",
            // but only 1 is treated specially in setpower.
            if (czmode == 0)
            {
                BN_feehis_shxx.Visible = false;
                BN_kpbz.Visible = false;
                BN_fphxg.Visible = false;
                tsb_Printfp.Visible = false;

                pagepower = new PagePower("frmFeehiscx");
            }
            else
            {
                pagepower = new PagePower("frmFeehis");
            }

            // Depends on pagepower having been assigned in the branch just above.
            setpower();//设置操作员权限
            AddMsg("Ready");
        }
        //操作员权限
        private void setpower()
        {
            // Only mode 1 applies permissions: power_modify 0 hides BN_kpbz and BN_fphxg, and
            // power_delete 0 hides BN_feehis_shxx. In mode 0 those buttons are already hidden by
            // the constructor.
            if (sys_czmode == 1)
            {
                if (pagepower.power_modify == 0)
                {
                    this.BN_kpbz.Visible = false;
                    this.BN_fphxg.Visible = false;
                }

                if (pagepower.power_delete == 0)
                {
                    this.BN_feehis_shxx.Visible = false;
                }
            }

        }

        private void frmFeehis_Load(object sender, EventArgs e)
        {

            // Maximizing here, on Load, overrides the working-area size set in the constructor.
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        }

        //支付方式
        private void ListPayment()
        {
            t_payment.Items.Clear();
            // An empty first item means "no filter", because getswherestring skips any control
            // whose Text is "".
            t_payment.Items.Add("");

            // Items for the "payment" category are appended by AppStart.setsyslbcs after the blank
            // entry.
            AppStart.setsyslbcs("payment", ref t_payment);
            t_payment.SelectedIndex = 0;


            // These labels must match exactly the text tests in getswherestring, which map them to
            // fee_classid 01, 02 and 03, and the reverse mapping in ListFeeRecs.
            fee_classid_select.Items.Clear();
            fee_classid_select.Items.Add("");
            fee_classid_select.Items.Add("普通费用");
            fee_classid_select.Items.Add("押金");
            fee_classid_select.Items.Add("预收款");
            fee_classid_select.SelectedIndex = 0;

            // getswherestring maps 收入 to fee_status '0' and 支出 to '1'.
            t_fee_status.Items.Clear();
            t_fee_status.Items.Add("");
            t_fee_status.Items.Add("收入");
            t_fee_status.Items.Add("支出");
            t_fee_status.SelectedIndex = 0;

            // The unit filter is applied with like '%…%', so choosing "1单元" also matches any
            // house_dyh that contains it, such as "11单元".
            house_dyh.Items.Clear();
            house_dyh.Items.Add("");
            house_dyh.Items.Add("1单元");
            house_dyh.Items.Add("2单元");
            house_dyh.Items.Add("3单元");
            house_dyh.Items.Add("4单元");
            house_dyh.Items.Add("5单元");
            house_dyh.Items.Add("6单元");
            house_dyh.Items.Add("7单元");
            house_dyh.Items.Add("8单元");
            house_dyh.Items.Add("9单元");
            house_dyh.SelectedIndex = 0;
        }
        //小区与楼宇
        private void BulidbuildingTrees()
        {
            

            //小区
            city_id.Items.Clear();
            // Only the blank item is added to the building list here; ListBuilding fills it
            // separately.
            user_building.Items.Clear();
            
            city_id.Items.Add("");
            user_building.Items.Add("");
            
            DataSet mds = new DataSet();
            string ssql = "";
            // Only cities in the operator's access list are offered.
            ssql = string.Format("select * from wg_city where city_id in({0}) order by city_id",AppStart.access_valid_cities);
            // Readdata returns the number of rows read, and a result below 1 leaves only the blank
            // item.
            int mrc = AppStart.DataResp.Readdata(ssql, ref mds);//读取
            if (mrc < 1)
            {
                
            }
            else
            {
                for (int i = 0; i < mrc; i++)
                {
                    string effectcityid = mds.Tables[0].Rows[i]["city_id"].ToString();

                    // Only names are listed. getcity_id later turns the chosen name back into an
                    // id by querying, and it takes the first matching row.
                    city_id.Items.Add(mds.Tables[0].Rows[i]["city_name"].ToString());
                }
            }
            
        }

        private void initfeeitemtables()
        {
            // Clearing first means a repeated call rebuilds the list instead of appending
            // duplicates.
            dtcoltable_list.Rows.Clear();

            DataSet dres = new DataSet();
            // Ordering by fee_no fixes the order of the detail columns in both the grid and the
            // print table.
            int rec = AppStart.DataResp.Readdata("select * from wg_feeitem order by fee_no", ref dres);
            if (rec < 1) return;

            try
            {
                for (int i = 0; i < rec; i++)
                {
                    // Only four values are given, so colvalue stays empty. colpos is the loop
                    // index, so the first fee item gets "0". The catch below can leave a partly
                    // filled list.
                    dtcoltable_list.Rows.Add(new string[] { dres.Tables[0].Rows[i]["fee_no"].ToString(), dres.Tables[0].Rows[i]["fee_name"].ToString(), "100", i.ToString() });
                }
            }
            catch
            {
            }

        }

        //楼宇
        private void ListBuilding()
        {
            // Loads every building ordered by wb_id, by name only, with no city or access filter.
            user_building.Items.Clear();
            user_building.Items.Add("");

            DataSet mds = new DataSet();
            int mrc = AppStart.DataResp.Readdata("select * from wg_building order by wb_id", ref mds);//读取
            if (mrc < 1) return;

            for (int i = 0; i < mrc; i++)
            {
                string sname = mds.Tables[0].Rows[i]["wb_name"].ToString();

                user_building.Items.Add(sname);
            }

        }


        //操作员
        private void ListLogins()
        {
            //Logins
            slogin.Items.Clear();
            // Operator ids fill slogin, and getswherestring matches the chosen one against pay_man
            // with like.
            slogin.Items.Add("");

            DataSet mds = new DataSet();
            int mrc = AppStart.DataResp.Readdata("select * from sysuser order by user_id", ref mds);//读取
            if (mrc < 1) return;

            for (int i = 0; i < mrc; i++)
            {
                string sname = mds.Tables[0].Rows[i]["user_id"].ToString();

                slogin.Items.Add(sname);
            }

        }

        //清单列表
        //房屋性质,用户状态,物管类型,户型状态
        private void ListStatus()
        {
            //清空状态框
            user_status.Items.Clear();

            // Each category list gets a blank "no filter" entry before its values from
            // AppStart.setsyslbcs.
            user_status.Items.Add("");
            AppStart.setsyslbcs("user_status", ref user_status);

            //house_usage_select
            this.house_usage_select.Items.Clear();
            this.house_usage_select.Items.Add("");
            AppStart.setsyslbcs("house_usage", ref house_usage_select);

            //wglx_id
            this.wglx_id.Items.Clear();
            this.wglx_id.Items.Add("");
            AppStart.setsyslbcs("wglx_id", ref wglx_id);

            //t_shenhe_status
            t_shenhe_status.Items.Clear();
            // These labels are compared by exact text in getswherestring to build the
            // fph_shenhe_status clause.
            t_shenhe_status.Items.Add("");
            t_shenhe_status.Items.Add("已审核");
            t_shenhe_status.Items.Add("未审核");

            //t_fpstatus
            t_fpstatus.Items.Clear();
            // Compared by exact text in getswherestring to build the fph_fpstatus clause.
            t_fpstatus.Items.Add("");
            t_fpstatus.Items.Add("已开票");
            t_fpstatus.Items.Add("未开票");
        }

        //列出所有收费项目清单
        private void ListFeeNo()
        {
            t_Fee_no.Items.Clear();
            // Index 0 is the all-items entry instead of a blank, and it is selected again whether
            // or not fee items were found.
            t_Fee_no.Items.Add("所有项目");

            DataSet mds = new DataSet();
            int mrc = AppStart.DataResp.Readdata("select * from wg_feeitem order by fee_no", ref mds);
            if (mrc < 1)
            {
                this.t_Fee_no.SelectedIndex = 0;
                return;
            }

            for (int i = 0; i < mrc; i++)
            {
                // Pumps pending UI messages on each item so the window stays responsive while the
                // list fills.
                Application.DoEvents();
                string sname = mds.Tables[0].Rows[i]["fee_name"].ToString();

                t_Fee_no.Items.Add(sname);
            }

            this.t_Fee_no.SelectedIndex = 0;
        }


        //清空表格
        private void ResetTable(XPTable.Models.Table selectTable)
        {
            // Resets the given table to the default row height and then calls EndUpdate on it.
            commonclass.ResetTable(selectTable, commonclass.TableRowDefaultHeight, "");
            selectTable.EndUpdate();
        }

        //SQL文本中的单引号转义
        private static string SqlText(string svalue)
        {
            // Doubles each single quote so text can sit inside a quoted SQL literal. For example,
            // O'Neil becomes O''Neil, and null becomes "".
            if (svalue == null) return "";
            return svalue.Replace("'", "''");
        }

        //返回到基本SQL查询语句
        private string GetDefaultQueryString()
        {
            //普通物业费清单,注意读取表的别名区分
            string sqlstr = "select ";
            sqlstr += "wg_userinit.user_id as user_id, ";//1
            sqlstr += "wg_userinit.user_address as user_address, ";//3
            // The user record's name is aliased as user_name_temp so that ListFeeRecs can fall
            // back to it when the receipt's own user_name is empty.
            sqlstr += "wg_userinit.user_name as user_name_temp, ";//
            sqlstr += "wg_feefph.user_name as user_name, ";//2
            sqlstr += "wg_feefph.payment as payment, ";//15            
            sqlstr += "wg_feefph.fph_id as fph_id, ";//2

            sqlstr += "wg_feefph.pay_man as pay_man, ";//14
            sqlstr += "wg_feefph.pay_time as pay_time, ";//15
            sqlstr += "wg_feefph.fee_total as fee_total, ";//6
            sqlstr += "wg_feefph.last_tryzero as last_tryzero, ";//10
            sqlstr += "wg_feefph.this_tryzero as this_tryzero, ";//11
            sqlstr += "wg_feefph.fee_man as fee_man, ";//12
            sqlstr += "wg_feefph.fee_status as fee_status, ";//12
            sqlstr += "wg_feefph.fee_total_ss as fee_total_ss, ";//7
            sqlstr += "wg_feefph.fee_zllater as fee_zllater, ";//8
            sqlstr += "wg_feefph.fee_youhui as fee_youhui, ";//9

            sqlstr += "wg_feefph.fee_yskye as fee_yskye, ";//13
            sqlstr += "wg_feefph.fee_yctotal as fee_yctotal, ";//15
            sqlstr += "wg_feefph.fee_dktotal as fee_dktotal, ";//15
            sqlstr += "wg_feefph.fph_note as fph_note, ";//28

            sqlstr += "wg_feefph.fph_shenhe_status as fph_shenhe_status, ";//20
            sqlstr += "wg_feefph.fph_shenhe_time as fph_shenhe_time, ";//20
            sqlstr += "wg_feefph.fph_shenhe_man as fph_shenhe_man, ";//20

            sqlstr += "wg_feefph.fph_fpstatus as fph_fpstatus, ";//20
            sqlstr += "wg_feefph.fph_fptitle as fph_fptitle, ";//20
            sqlstr += "wg_feefph.fph_fpamount as fph_fpamount, ";//20

            sqlstr += "wg_feefph.fph_fpnote as fph_fpnote, ";//20             
            sqlstr += "wg_feefph.pay_isysdk as pay_isysdk, ";//20
            sqlstr += "wg_feefph.pay_ysdkfphid as pay_ysdkfphid, ";//20
            sqlstr += "wg_feefph.fph_fpno as fph_fpno, ";//20

            sqlstr += "wg_feefph.fee_classid as fee_classid, ";//20
            sqlstr += "wg_feefph.print_fpid as print_fpid ";//20            
            // The comma joins are inner joins, so a receipt appears only if its user, that user's
            // building and city all exist.
            sqlstr += "from wg_userinit, wg_feefph, wg_building, wg_city where wg_userinit.city_id = wg_city.city_id and wg_userinit.user_id = wg_feefph.user_id and wg_userinit.build_id=wg_building.wb_id ";

            // The text ends with a space and no trailing "and", so the fragments from
            // getswherestring and getorderstring can be appended directly.
            sqlstr = sqlstr + "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";//权限

            return sqlstr;
        }


        //通过小区名称获得小区编号
        private string getcity_id(string scity_name)
        {
            DataSet dsdd = new DataSet();
            // The name is quoted through SqlText. The result is "" when no city matches.
            int rec = AppStart.DataResp.Readdata("select * from wg_city where city_name='" + SqlText(scity_name) + "'", ref dsdd);
            if (rec > 0)
            {
                return dsdd.Tables[0].Rows[0]["city_id"].ToString(); ;
            }
            else
            {
                return "";
            }
        }

        //通过小区名称获得楼宇编号
        private string getcitybuild_id(string scity_id, string sbuild_name)
        {
            DataSet dsdd = new DataSet();
            // The building is looked up within the given city, so buildings with the same name in
            // different cities resolve to their own wb_id. The result is "" when nothing matches.
            int rec = AppStart.DataResp.Readdata("select * from wg_building where city_id='" + SqlText(scity_id) + "' and wb_name='" + SqlText(sbuild_name) + "'", ref dsdd);
            if (rec > 0)
            {
                return dsdd.Tables[0].Rows[0]["wb_id"].ToString();
            }
            else
            {
                return "";
            }
        }


        //Where语句
        private string getswherestring()
        {
            // Each filled control adds one "and" clause. When every control is blank the result is
            // "", and the base query then lists all receipts in permitted cities.
            string sDefaultQueryString = "";

            // Text fields use like '%…%', so typing "12" matches any id that contains 12.
            if (this.user_id.Text != "") sDefaultQueryString = sDefaultQueryString + " and wg_userinit.user_id like '%" + SqlText(this.user_id.Text) + "%' ";

            if (this.user_name.Text != "") sDefaultQueryString = sDefaultQueryString + " and wg_userinit.user_name like '%" + SqlText(this.user_name.Text) + "%' ";

            if (this.t_fph.Text != "") sDefaultQueryString = sDefaultQueryString + " and wg_feefph.fph_id like '%" + SqlText(this.t_fph.Text) + "%' ";

            if (this.slogin.Text != "") sDefaultQueryString = sDefaultQueryString + " and wg_feefph.pay_man like '%" + SqlText(this.slogin.Text) + "%' ";

            if (this.t_payment.Text != "") sDefaultQueryString = sDefaultQueryString + " and wg_feefph.payment like '%" + SqlText(this.t_payment.Text) + "%' ";

            if (this.t_time_start.Checked)
            {
                // Only the first 10 characters of the formatted time are kept as the date. Padding
                // the start with 00:00:00 and the end with 23:59:59 makes the whole end day count.
                sDefaultQueryString = sDefaultQueryString + " and wg_feefph.pay_time>='" + Basicfs.GetTimeString(t_time_start.Value).Substring(0, 10) + " 00:00:00' ";
            }
            if (this.t_time_end.Checked)
            {
                sDefaultQueryString = sDefaultQueryString + " and wg_feefph.pay_time<='" + Basicfs.GetTimeString(t_time_end.Value).Substring(0, 10) + " 23:59:59' ";
            }

            if (this.house_dyh.Text != "")
            {
                sDefaultQueryString += " and wg_userinit.house_dyh like '%" + SqlText(this.house_dyh.Text) + "%' ";
            }

            if (this.house_usage_select.Text != "")
            {
                // Category filters use exact equality, unlike the text fields above.
                sDefaultQueryString = sDefaultQueryString + " and wg_userinit.house_usage='" + SqlText(this.house_usage_select.Text) + "' ";
            }

            if (this.wglx_id.Text != "")
            {
                sDefaultQueryString = sDefaultQueryString + " and wg_userinit.wglx_id='" + SqlText(this.wglx_id.Text) + "' ";
            }

            if (this.user_status.Text != "")
            {
                sDefaultQueryString = sDefaultQueryString + " and wg_userinit.user_status='" + SqlText(this.user_status.Text) + "' ";
            }


            // The building filter is applied only when a city is chosen, because the building id
            // is looked up within that city's id.
            if (this.city_id.Text != "")
            {
                string city_id = getcity_id(this.city_id.Text);
                sDefaultQueryString = sDefaultQueryString + " and wg_userinit.city_id='" + SqlText(city_id) + "' ";

                if (this.user_building.Text != "")
                {
                    string wb_id = getcitybuild_id(city_id, this.user_building.Text);
                    sDefaultQueryString = sDefaultQueryString + " and wg_userinit.build_id='" + SqlText(wb_id) + "' ";
                }
            }

            if (this.t_shenhe_status.Text != "")
            {
                if (this.t_shenhe_status.Text == "已审核")
                {
                    // This fragment has no leading space and relies on the text before it ending
                    // in one, as every fragment here and the base query do. Under standard SQL, <>
                    // '1' also leaves out rows whose status is NULL.
                    sDefaultQueryString += "and wg_feefph.fph_shenhe_status='1' ";
                }
                else if (this.t_shenhe_status.Text == "未审核")
                {
                    sDefaultQueryString += "and wg_feefph.fph_shenhe_status<>'1' ";
                }
            }

            if (this.t_fpstatus.Text != "")
            {

                if (this.t_fpstatus.Text == "已开票")
                {
                    sDefaultQueryString += "and wg_feefph.fph_fpstatus='1' ";
                }
                else if (this.t_fpstatus.Text == "未开票")
                {
                    sDefaultQueryString += "and wg_feefph.fph_fpstatus<>'1' ";
                }
            }

            if (this.t_fee_status.Text != "")
            {

                if (this.t_fee_status.Text == "收入")
                {
                    // The income and expense labels map to the same '0' and '1' codes that
                    // ListFeeRecs turns back into labels.
                    sDefaultQueryString += "and wg_feefph.fee_status='0' ";
                }
                else if (this.t_fee_status.Text == "支出")
                {
                    sDefaultQueryString += "and wg_feefph.fee_status='1' ";
                }

            }

            if (this.fee_classid_select.Text != "")
            {
                if (this.fee_classid_select.Text == "普通费用")
                {
                    // Class labels map to codes 01, 02 and 03, which ListFeeRecs turns back into
                    // the same labels.
                    sDefaultQueryString += "and wg_feefph.fee_classid='01' ";
                }
                else if (this.fee_classid_select.Text == "押金")
                {
                    sDefaultQueryString += "and wg_feefph.fee_classid='02' ";
                }
                else if (this.fee_classid_select.Text == "预收款")
                {
                    sDefaultQueryString += "and wg_feefph.fee_classid='03' ";
                }
            }

            return sDefaultQueryString;
        }
        //排序
        private string getorderstring()
        {
            string sDefaultQueryString = "";
            //默认
            sDefaultQueryString = " order by wg_feefph.pay_time desc, wg_feefph.fph_id asc";
            return sDefaultQueryString;
        }

        //获得打印数据
        private DataTable getprinttable()
        {
            // Builds 17 fixed string columns, s0 to s16, followed by one column per fee item named
            // fee_nomx_ plus its fee_no.
            DataTable vtable = new DataTable("Readdata");

            //基本17列+费用项目清单列
            vtable.Columns.Add(new DataColumn("s0", System.Type.GetType("System.String")));//序号
            vtable.Columns.Add(new DataColumn("s1", System.Type.GetType("System.String")));//流水号
            vtable.Columns.Add(new DataColumn("s2", System.Type.GetType("System.String")));//收费类别
            vtable.Columns.Add(new DataColumn("s3", System.Type.GetType("System.String")));//房间编号
            vtable.Columns.Add(new DataColumn("s4", System.Type.GetType("System.String")));//客户名称
            vtable.Columns.Add(new DataColumn("s5", System.Type.GetType("System.String")));//应收金额
            vtable.Columns.Add(new DataColumn("s6", System.Type.GetType("System.String")));//滞纳金
            vtable.Columns.Add(new DataColumn("s7", System.Type.GetType("System.String")));//优惠金额
            vtable.Columns.Add(new DataColumn("s8", System.Type.GetType("System.String")));//实收金额
            vtable.Columns.Add(new DataColumn("s9", System.Type.GetType("System.String")));//预存金额
            vtable.Columns.Add(new DataColumn("s10", System.Type.GetType("System.String")));//抵扣金额
            vtable.Columns.Add(new DataColumn("s11", System.Type.GetType("System.String")));//上次结余
            vtable.Columns.Add(new DataColumn("s12", System.Type.GetType("System.String")));//本次结余
            vtable.Columns.Add(new DataColumn("s13", System.Type.GetType("System.String")));//收款方式
            vtable.Columns.Add(new DataColumn("s14", System.Type.GetType("System.String")));//收款备注
            vtable.Columns.Add(new DataColumn("s15", System.Type.GetType("System.String")));//收款人
            vtable.Columns.Add(new DataColumn("s16", System.Type.GetType("System.String")));//收款时间


            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int uii = 0; uii < dtcoltable_list.Rows.Count; uii++)
                {
                    // Column names come from colkey, so two fee items with the same fee_no would
                    // produce clashing column names.
                    vtable.Columns.Add("fee_nomx_" + dtcoltable_list.Rows[uii]["colkey"].ToString(), typeof(string));
                }
            }

            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                // The row array is sized to 17 plus the fee-item count; for example, 5 fee items
                // gives 22 values.
                string[] vstr = new string[17 + dtcoltable_list.Rows.Count];

                // Grid cells map to print columns: cell 0 is the sequence number, cells 2–5 are
                // receipt, class, user id and name, and cell 1 (the selection checkbox) is
                // skipped.
                vstr[0] = this.table1.TableModel.Rows[i].Cells[0].Text;
                vstr[1] = this.table1.TableModel.Rows[i].Cells[2].Text;
                vstr[2] = this.table1.TableModel.Rows[i].Cells[3].Text;
                vstr[3] = this.table1.TableModel.Rows[i].Cells[4].Text;
                vstr[4] = this.table1.TableModel.Rows[i].Cells[5].Text;

                // The amount cells 6–13 are read through Data, the value the cell was built with,
                // not through Text. Cell 14 is not printed.
                vstr[5] = this.table1.TableModel.Rows[i].Cells[6].Data.ToString();
                vstr[6] = this.table1.TableModel.Rows[i].Cells[7].Data.ToString();
                vstr[7] = this.table1.TableModel.Rows[i].Cells[8].Data.ToString();
                vstr[8] = this.table1.TableModel.Rows[i].Cells[9].Data.ToString();
                vstr[9] = this.table1.TableModel.Rows[i].Cells[10].Data.ToString();
                vstr[10] = this.table1.TableModel.Rows[i].Cells[11].Data.ToString();
                vstr[11] = this.table1.TableModel.Rows[i].Cells[12].Data.ToString();
                vstr[12] = this.table1.TableModel.Rows[i].Cells[13].Data.ToString();
                // Cells 18–21 hold payment method, note, payer and pay time, as built in
                // ListFeeRecs.
                vstr[13] = this.table1.TableModel.Rows[i].Cells[18].Text;
                vstr[14] = this.table1.TableModel.Rows[i].Cells[19].Text;
                vstr[15] = this.table1.TableModel.Rows[i].Cells[20].Text;
                vstr[16] = this.table1.TableModel.Rows[i].Cells[21].Text;

                if (dtcoltable_list.Rows.Count > 0)
                {
                    for (int uii = 0; uii < dtcoltable_list.Rows.Count; uii++)
                    {
                        // Fee-item amounts start at cell 31, because ListFeeRecs adds exactly 31
                        // cells before the detail amounts.
                        vstr[17 + uii] = this.table1.TableModel.Rows[i].Cells[31 + uii].Data.ToString();
                    }
                }

                vtable.Rows.Add(vstr);
            }
            return vtable;
        }

        //列表
        private void ListFeeRecs()
        {
            try
            {
                DataSet dscheck = new DataSet();
                // Base query, filters and ordering are joined into a single SQL statement.
                int rec = AppStart.DataResp.Readdata(GetDefaultQueryString() + getswherestring() + getorderstring(), ref dscheck);

                // When nothing matches, the grid is cleared and the method returns early.
                if (rec < 1)
                {
                    ResetTable(this.table1);
                    AddMsg("Ready");
                    this.Cursor = System.Windows.Forms.Cursors.Arrow;
                    
                    return;
                }

                this.table1.Enabled = true;

                // Every row is built first and then installed as one new TableModel, so the grid
                // is replaced rather than appended to.
                Row[] rows = new Row[rec];
                for (int i = 0; i < rec; i++)
                {
                    // Pumps UI messages on each record, because each row can trigger further
                    // database reads and writes.
                    System.Windows.Forms.Application.DoEvents();
                    //判断实名是否为空，如果为空则更新
                    string sfph_id = dscheck.Tables[0].Rows[i]["fph_id"].ToString();
                    string scur_username = dscheck.Tables[0].Rows[i]["user_name"].ToString();
                    string stemp_username = dscheck.Tables[0].Rows[i]["user_name_temp"].ToString();
                    // An empty name on the receipt is filled from the user record and written
                    // back, so later loads read the stored name directly.
                    if (scur_username == "")
                    {
                        AppStart.DataResp.Execcommand("update wg_feefph set user_name='" + SqlText(stemp_username) + "' where fph_id='" + SqlText(sfph_id) + "'");
                        scur_username = stemp_username;
                    }

                    rows[i] = new Row();

                    rows[i].Cells.Add(new Cell((i + 1).ToString()));//1序号
                    // Unchecked selection checkbox in cell 1.
                    rows[i].Cells.Add(new Cell("", false));//2选择
                    rows[i].Cells.Add(new Cell(dscheck.Tables[0].Rows[i]["fph_id"].ToString()));//3收款单号
                    string s_fee_classid = dscheck.Tables[0].Rows[i]["fee_classid"].ToString();
                    // Class codes 01, 02 and 03 become labels, and any other code shows an empty
                    // cell.
                    if (s_fee_classid == "01")
                    {
                        rows[i].Cells.Add(new Cell("普通费用"));
                    }
                    else if (s_fee_classid == "02")
                    {
                        rows[i].Cells.Add(new Cell("押金"));
                    }
                    else if (s_fee_classid == "03")
                    {
                        rows[i].Cells.Add(new Cell("预收款"));
                    }
                    else
                    {
                        rows[i].Cells.Add(new Cell(""));
                    }

                    rows[i].Cells.Add(new Cell(dscheck.Tables[0].Rows[i]["user_id"].ToString()));//5客户编号
                    rows[i].Cells.Add(new Cell(scur_username));//6客户姓名

                    //收款金额
                    rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dscheck.Tables[0].Rows[i]["fee_total"].ToString())));//7账单金额

                    rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dscheck.Tables[0].Rows[i]["fee_zllater"].ToString())));//8账单金额
                    rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dscheck.Tables[0].Rows[i]["fee_youhui"].ToString())));//9账单金额

                    rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dscheck.Tables[0].Rows[i]["fee_total_ss"].ToString())));//10实收
                    rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dscheck.Tables[0].Rows[i]["fee_yctotal"].ToString())));//11预存累计
                    rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dscheck.Tables[0].Rows[i]["fee_dktotal"].ToString())));//12抵扣累计

                    rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dscheck.Tables[0].Rows[i]["last_tryzero"].ToString())));//13期初欠费
                    rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dscheck.Tables[0].Rows[i]["this_tryzero"].ToString())));//14本期欠费
                    rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dscheck.Tables[0].Rows[i]["fee_yskye"].ToString())));//15期末余额                    
                    rows[i].Cells.Add(new Cell(dscheck.Tables[0].Rows[i]["fee_man"].ToString()));////16收款操作员

                    string scfee_status = dscheck.Tables[0].Rows[i]["fee_status"].ToString();
                    // The raw status code stays in cell 16 and its label goes in cell 17. Any code
                    // other than "1" is labelled 收入.
                    rows[i].Cells.Add(new Cell(scfee_status));////17收款状态
                    if (scfee_status == "0")
                    {
                        rows[i].Cells.Add(new Cell("收入"));////17收款状态
                    }
                    else if (scfee_status == "1")
                    {
                        rows[i].Cells.Add(new Cell("支出"));////17收款状态
                        // Expense rows are drawn in red.
                        rows[i].ForeColor = Color.Red;
                    }
                    else
                    {
                        rows[i].Cells.Add(new Cell("收入"));////17收款状态
                    }

                    rows[i].Cells.Add(new Cell(dscheck.Tables[0].Rows[i]["payment"].ToString()));//18
                    rows[i].Cells.Add(new Cell(dscheck.Tables[0].Rows[i]["fph_note"].ToString()));//19
                    rows[i].Cells.Add(new Cell(dscheck.Tables[0].Rows[i]["pay_man"].ToString()));//20收款人
                    rows[i].Cells.Add(new Cell(dscheck.Tables[0].Rows[i]["pay_time"].ToString()));//21收款时间
                    // The audit checkbox in cell 22 is checked only when fph_shenhe_status is "1".
                    if (dscheck.Tables[0].Rows[i]["fph_shenhe_status"].ToString() == "1")
                    {
                        rows[i].Cells.Add(new Cell("", true));//22审核状态
                    }
                    else
                    {
                        rows[i].Cells.Add(new Cell("", false));//22审核状态
                    }
                    rows[i].Cells.Add(new Cell(dscheck.Tables[0].Rows[i]["fph_shenhe_man"].ToString()));//23审核人
                    rows[i].Cells.Add(new Cell(dscheck.Tables[0].Rows[i]["fph_shenhe_time"].ToString()));//24审核时间

                    // The raw invoice status stays in cell 25, and cell 26 holds a checkbox that
                    // is checked only for "1".
                    rows[i].Cells.Add(new Cell(dscheck.Tables[0].Rows[i]["fph_fpstatus"].ToString()));//9开票状态
                    if (dscheck.Tables[0].Rows[i]["fph_fpstatus"].ToString() == "1")
                    {
                        rows[i].Cells.Add(new Cell("", true));//9开票状态
                    }
                    else
                    {
                        rows[i].Cells.Add(new Cell("", false));//9开票状态
                    }
                    rows[i].Cells.Add(new Cell(dscheck.Tables[0].Rows[i]["fph_fptitle"].ToString()));//10开票抬头
                    // Invoice amount goes in cell 28, and cells 27, 29 and 30 hold title, invoice
                    // number and note, making 31 cells before the fee details.
                    rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dscheck.Tables[0].Rows[i]["fph_fpamount"].ToString())));//11开票金额
                    rows[i].Cells.Add(new Cell(dscheck.Tables[0].Rows[i]["fph_fpno"].ToString()));//12发票编号
                    rows[i].Cells.Add(new Cell(dscheck.Tables[0].Rows[i]["fph_fpnote"].ToString()));//13审核备注

                    //加入费用明细项目                    
                    if (dtcoltable_list.Rows.Count > 0)
                    {
                        // One decimal per fee item, starting at zero. getfphmxdata fills them in
                        // dtcoltable_list order, and they become cells 31 onward.
                        decimal[] mycol_decdata = new decimal[dtcoltable_list.Rows.Count];

                        getfphmxdata(dscheck.Tables[0].Rows[i]["fph_id"].ToString(), ref mycol_decdata);

                        for (int uii = 0; uii < dtcoltable_list.Rows.Count; uii++)
                        {
                            rows[i].Cells.Add(new Cell(mycol_decdata[uii]));//费用列明细项目
                        }
                    }

                    if (dscheck.Tables[0].Rows[i]["pay_isysdk"].ToString() == "")
                    {
                        // An empty pay_isysdk is written back as '0' while the list is loading.
                        AppStart.DataResp.Execcommand(string.Format("update wg_feefph set pay_isysdk='0' where fph_id='{0}'", SqlText(dscheck.Tables[0].Rows[i]["fph_id"].ToString())));
                    }

                }

                this.table1.BeginUpdate();
                // Replacing the model between BeginUpdate and EndUpdate redraws the grid once.
                this.table1.TableModel = new XPTable.Models.TableModel(rows);
                this.table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                this.table1.EndUpdate();

                BN_Export.Enabled = true;
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                AddMsg("Ready");
            }
            catch
            {
                // Any exception during loading clears the grid instead of leaving it half filled.
                ResetTable(this.table1);
                AddMsg("Ready");
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                
            }
        }

        //费用明细项目
        private void getfphmxdata(string sfphid, ref decimal[] dec_data)
        {
            DataSet dres = new DataSet();
            int rec = 0;
            // Reads the receipt's detail lines up to five times and stops at the first read that
            // returns rows. Reset clears the previous attempt's tables before each read.
            for (int i = 0; i < 5; i++)
            {
                dres.Reset();
                rec = AppStart.DataResp.Readdata("select * from wg_feerecs_his where fph_id='" + SqlText(sfphid) + "'", ref dres);
                if (rec >= 1)
                    break;
            }
            // When no detail lines are found, dec_data keeps its zeros.
            if (rec < 1) return;

            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int i = 0; i < dtcoltable_list.Rows.Count; i++)
                {
                    string scfee_no = dtcoltable_list.Rows[i]["colkey"].ToString();
                    decimal sddshj = 0.00m;
                    // Selects the detail lines for this fee item and adds up their fee_total
                    // values. For example, two lines of 30.00 and 20.00 with the same fee_no give
                    // 50.00.
                    DataRow[] druu = dres.Tables[0].Select("fee_no='" + SqlText(scfee_no) + "'");
                    if (druu != null)
                    {
                        if (druu.Length >= 0)
                        {
                            for (int uu = 0; uu < druu.Length; uu++)
                            {
                                sddshj += Basicfs.getdecimal(druu[uu]["fee_total"].ToString());
                            }
                        }
                    }

                    // Slot i matches dtcoltable_list row i, so the totals follow the fee_no order
                    // used for the grid columns.
                    dec_data[i] = sddshj;

                }

            }
        }


        //刷新状态
        private void AddMsg(string sMsg)
        {
            // Passes the status text on to the main application's message display.
            AppStart.fsApp.ShowMsg(sMsg);
        }

        public void WaitMsg()
        {
            // Pumps messages with 50 ms sleeps between checks, and exits once the Milliseconds
            // component of the elapsed TimeSpan exceeds 300.
            System.DateTime mstardatetime = System.DateTime.Now;
            while (true)
            {
                Application.DoEvents();
                if ((System.DateTime.Now - mstardatetime).Milliseconds > 300)
                    break;
                System.Threading.Thread.Sleep(50);
            }
        }
    }


}
