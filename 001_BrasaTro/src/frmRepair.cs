using System;
using System.Data;
using System.Windows.Forms;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// 维修管理: 维修单(T_Repare)的查询、登记、修改、删除、导出, 及维修材料明细(frmMain.Showrepmx)
    /// </summary>
    public partial class frmRepair : DevComponents.DotNetBar.Office2007Form
    {
        private PagePower pagepower = new PagePower("frmRepair");
        /// <summary>正在修改的维修单号, 新增时为空</summary>
        private string edit_id = "";
        private string edit_userid = "";
        private DataTable dt_staff = null;

        //表格列: 与 frmWelcome 的维修查询一致
        private static readonly string[] cols = { "Repare_id", "city_id", "city_name", "Repare_status", "Repare_lxr", "Repare_lxtel", "report_date",
            "Repare_Note", "Repare_lb", "kh_lb", "user_id", "user_name", "order_date", "Repare_issecond", "repget_date", "reception_date",
            "Repare_man", "st_name", "Repare_depart", "ok_date", "Repare_doinfo", "thing_fee", "service_fee", "fee_total", "kh_yijian",
            "Repare_back", "kh_myd", "Repare_backman", "Repare_backdate", "Repare_no", "Repare_bz" };

        public frmRepair()
        {
            InitializeComponent();
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            try
            {
                // The list must be loaded before listitems and ListRecs, because both put it into
                // their SQL text.
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
                InitDataGridView();
                listitems();
                if (pagepower.power_insert == 0) BN_Add.Visible = false;
                if (pagepower.power_modify == 0) BN_Save.Visible = false;
                if (pagepower.power_delete == 0) BN_Delete.Visible = false;
                ListRecs();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            // This runs even when setup above threw.
            AddMsg("Ready");
        }

        private void frmRepair_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void AddMsg(string sMsg)
        {
            if (AppStart.fsApp != null) AppStart.fsApp.ShowMsg(sMsg);
        }

        private void InitDataGridView()
        {
            table1.BeginUpdate();
            // These 32 columns are the 序号 column followed by one column per entry of cols, in the
            // same order. Cell lookups use Array.IndexOf(cols, name) + 1, and BN_clmx_Click uses
            // fixed indices, so adding, removing or reordering a column here needs the same change
            // in cols.
            table1.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false),
                commonclass.getTextcolumn("流水号", 100, 1, false, true, true),
                commonclass.getTextcolumn("小区编号", 100, 1, false, false, true),
                commonclass.getTextcolumn("小区名称", 100, 1, false, true, true),
                commonclass.getTextcolumn("状态", 55, 1, false, true, true),
                commonclass.getTextcolumn("联系人", 100, 1, false, true, true),
                commonclass.getTextcolumn("联系电话", 100, 1, false, true, true),
                commonclass.getTextcolumn("报修日期", 130, 1, false, true, true),
                commonclass.getTextcolumn("维修内容", 200, 0, false, true, true),
                commonclass.getTextcolumn("维修类别", 80, 1, false, true, true),
                commonclass.getTextcolumn("客户类别", 80, 1, false, true, true),
                commonclass.getTextcolumn("房间编号", 100, 1, false, true, true),
                commonclass.getTextcolumn("客户名称", 120, 1, false, true, true),
                commonclass.getTextcolumn("预约时间", 130, 1, false, true, true),
                commonclass.getTextcolumn("二次维修", 60, 1, false, true, true),
                commonclass.getTextcolumn("接单时间", 130, 1, false, true, true),
                commonclass.getTextcolumn("接待时间", 130, 1, false, true, true),
                commonclass.getTextcolumn("维修人员", 80, 1, false, false, true),
                commonclass.getTextcolumn("维修人员", 80, 1, false, true, true),
                commonclass.getTextcolumn("维保单位", 120, 1, false, true, true),
                commonclass.getTextcolumn("完成时间", 130, 1, false, true, true),
                commonclass.getTextcolumn("完成情况", 150, 0, false, true, true),
                commonclass.getTextcolumn("物料费用", 80, 2, false, true, true),
                commonclass.getTextcolumn("服务费用", 80, 2, false, true, true),
                commonclass.getTextcolumn("费用合计", 80, 2, false, true, true),
                commonclass.getTextcolumn("客户意见", 100, 0, false, true, true),
                commonclass.getTextcolumn("回访情况", 150, 0, false, true, true),
                commonclass.getTextcolumn("客户满意度", 80, 1, false, true, true),
                commonclass.getTextcolumn("回访人员", 80, 1, false, true, true),
                commonclass.getTextcolumn("回访时间", 130, 1, false, true, true),
                commonclass.getTextcolumn("单据编号", 120, 1, false, true, true),
                commonclass.getTextcolumn("维修备注", 150, 0, false, true, true)});
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        //下拉框数据
        private void listitems()
        {
            f_city.Items.Clear();
            // "全部" is index 0 and means no filter. city_name has no such entry.
            f_city.Items.Add("全部");
            city_name.Items.Clear();
            DataSet ds = new DataSet();
            int n = AppStart.DataResp.Readdata(string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities), ref ds);
            for (int i = 0; i < n; i++)
            {
                f_city.Items.Add(ds.Tables[0].Rows[i]["city_name"].ToString());
                city_name.Items.Add(ds.Tables[0].Rows[i]["city_name"].ToString());
            }
            f_city.SelectedIndex = 0;

            string[] status = { "待修", "回访", "完成" };
            f_status.Items.Clear();
            f_status.Items.Add("全部");
            Repare_status.Items.Clear();
            foreach (string s in status) { f_status.Items.Add(s); Repare_status.Items.Add(s); }
            f_status.SelectedIndex = 0;

            Repare_lb.Items.Clear();
            AppStart.setsyslbcs("repare_lb", ref Repare_lb);
            kh_lb.Items.Clear();
            AppStart.setsyslbcs("kh_lb", ref kh_lb);
            kh_myd.Items.Clear();
            // This blank first entry lets satisfaction stay empty, and clearedit relies on it
            // existing.
            kh_myd.Items.Add("");
            AppStart.setsyslbcs("kh_myd", ref kh_myd);
            Repare_issecond.Items.Clear();
            Repare_issecond.Items.Add("否");
            Repare_issecond.Items.Add("是");

            Repare_man.Items.Clear();
            // This blank first entry means no repair staff, and it maps to an empty id on save.
            Repare_man.Items.Add("");
            dt_staff = DataParam.Read("select st_id, st_name from bas_staff order by st_id");
            if (dt_staff != null)
                foreach (DataRow dr in dt_staff.Rows) Repare_man.Items.Add(dr["st_name"].ToString());

            // By default the range runs from the first day of this month up to now. It is used
            // only while the pickers are checked.
            f_time_start.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            f_time_end.Value = DateTime.Now;
        }

        private string staff_name(string st_id)
        {
            if (dt_staff == null || st_id == "") return "";
            // Quotes are doubled so that a name or id containing ' stays a valid DataTable.Select
            // filter.
            DataRow[] dr = dt_staff.Select("st_id='" + st_id.Replace("'", "''") + "'");
            return dr.Length > 0 ? dr[0]["st_name"].ToString() : "";
        }

        private string staff_id(string st_name)
        {
            if (dt_staff == null || st_name == "") return "";
            DataRow[] dr = dt_staff.Select("st_name='" + st_name.Replace("'", "''") + "'");
            return dr.Length > 0 ? dr[0]["st_id"].ToString() : "";
        }

        #region 查询
        //查询条件: where 子句及其参数
        private string getwhere(System.Collections.Generic.List<object> args)
        {
            string sw = "";
            if (f_city.Text != "全部" && f_city.Text != "")
            {
                sw += " and wg_city.city_name=?";
                args.Add(f_city.Text);
            }
            if (f_status.Text != "全部" && f_status.Text != "")
            {
                sw += " and T_Repare.Repare_status=?";
                args.Add(f_status.Text);
            }
            if (f_userid.Text.Trim() != "")
            {
                // A LIKE with % on both sides makes the room filter match any room id containing
                // the text.
                sw += " and T_Repare.user_id like ?";
                args.Add("%" + f_userid.Text.Trim() + "%");
            }
            if (f_time_start.Checked)
            {
                sw += " and T_Repare.report_date>=?";
                // The start date is widened to the beginning of its day.
                args.Add(f_time_start.Value.ToString("yyyy-MM-dd") + " 00:00:00");
            }
            if (f_time_end.Checked)
            {
                sw += " and T_Repare.report_date<=?";
                // The end date is widened to 23:59:59, so the whole end day is included.
                args.Add(f_time_end.Value.ToString("yyyy-MM-dd") + " 23:59:59");
            }
            return sw;
        }

        private void ListRecs(string swhere, object[] args)
        {
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            // The table was just rebuilt with no selection, so the selection-dependent buttons
            // start disabled.
            BN_Modify.Enabled = false;
            BN_Delete.Enabled = false;
            BN_clmx.Enabled = false;
            // The inner join drops bills whose city_id has no wg_city row. The left join keeps
            // bills with no matching room and leaves user_name empty.
            DataTable dt = DataParam.Read("select T_Repare.*, wg_city.city_name as city_name, wg_userinit.user_name as user_name from T_Repare"
                + " inner join wg_city on wg_city.city_id=T_Repare.city_id left join wg_userinit on wg_userinit.user_id=T_Repare.user_id"
                + " where T_Repare.city_id in(" + AppStart.access_valid_cities + ")" + swhere + " order by T_Repare.report_date desc", args);
            Lab_total.Text = "查询结果: 0 条";
            // On an empty result the table stays cleared and the label reads 0.
            if (dt == null || dt.Rows.Count < 1) return;
            Row[] rows = new Row[dt.Rows.Count];
            decimal total_thing = 0, total_service = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                decimal thing = Basicfs.getdecimal(dr["thing_fee"].ToString());
                decimal service = Basicfs.getdecimal(dr["service_fee"].ToString());
                total_thing += thing;
                total_service += service;
                rows[i] = new Row();
                rows[i].Cells.Add(new Cell((i + 1).ToString()));
                foreach (string c in cols)
                {
                    string v;
                    // st_name is not a table column. It is looked up from the Repare_man id and is
                    // empty when the id is unknown or the staff list failed to load.
                    if (c == "st_name") v = staff_name(dr["Repare_man"].ToString());
                    else if (c == "fee_total") v = (thing + service).ToString("0.00");
                    else if (c == "thing_fee") v = thing.ToString("0.00");
                    else if (c == "service_fee") v = service.ToString("0.00");
                    else v = dr[c].ToString();
                    rows[i].Cells.Add(new Cell(v));
                }
                string st = dr["Repare_status"].ToString();
                rows[i].ForeColor = st == "待修" ? System.Drawing.Color.Red : (st == "回访" ? System.Drawing.Color.Green : System.Drawing.Color.Black);
            }
            // The totals cover every row of this result, not just the selected one.
            Lab_total.Text = string.Format("查询结果: {0} 条, 物料费用 {1:0.00}, 服务费用 {2:0.00}, 合计 {3:0.00}", dt.Rows.Count, total_thing, total_service, total_thing + total_service);
            table1.BeginUpdate();
            table1.TableModel = new TableModel(rows);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
            BN_Export.Enabled = true;
        }

        public void ListRecs()
        {
            System.Collections.Generic.List<object> args = new System.Collections.Generic.List<object>();
            string sw = getwhere(args);
            ListRecs(sw, args.ToArray());
        }

        /// <summary>列出某房间的维修单(清除其他查询条件)</summary>
        public void ListRepairinfo_user(string suserid)
        {
            resetcxtj();
            f_userid.Text = suserid;
            customTabControl1.SelectedIndex = 0;
            // This uses an exact user_id match, while a later Find reuses f_userid through a LIKE
            // match.
            ListRecs(" and T_Repare.user_id=?", new object[] { suserid });
        }

        /// <summary>列出指定单号的维修单</summary>
        public void ListRepairinfo_bylistid(string slistid)
        {
            // The filter controls are left as they were, so the next Find uses them and not this
            // id.
            customTabControl1.SelectedIndex = 0;
            ListRecs(" and T_Repare.Repare_id=?", new object[] { slistid });
        }

        /// <summary>清除查询条件</summary>
        public void resetcxtj()
        {
            f_city.SelectedIndex = 0;
            f_status.SelectedIndex = 0;
            f_userid.Text = "";
            f_time_start.Checked = false;
            f_time_end.Checked = false;
        }

        private void BN_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在查询,请稍候...");
            customTabControl1.SelectedIndex = 0;
            ListRecs();
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
        }

        private void BN_ClearFind_Click(object sender, EventArgs e)
        {
            resetcxtj();
        }

        private void f_userid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the Find button.
            if (e.KeyCode == Keys.Return) BN_Find_Click(null, null);
        }
        #endregion

        #region 登记与修改
        private static void settime(DateTimePicker dp, string s)
        {
            DateTime d;
            // Empty or unparsable text unchecks the picker, and gettime then returns "" for it.
            dp.Checked = DateTime.TryParse(s, out d);
            if (dp.Checked) dp.Value = d;
        }

        private static string gettime(DateTimePicker dp)
        {
            // Minutes precision: seconds stored in the table are dropped when an edited bill is
            // saved.
            return dp.Checked ? dp.Value.ToString("yyyy-MM-dd HH:mm") : "";
        }

        private void clearedit()
        {
            foreach (Control c in groupPanel2.Controls)
            {
                // Only direct children of groupPanel2 are cleared. Controls nested inside other
                // containers keep their values.
                if (c is DevComponents.DotNetBar.Controls.TextBoxX) c.Text = "";
                if (c is DateTimePicker) ((DateTimePicker)c).Checked = false;
            }
            if (city_name.Items.Count > 0) city_name.SelectedIndex = 0;
            // Index 0 is "待修", so a new bill starts in that status.
            Repare_status.SelectedIndex = 0;
            Repare_issecond.SelectedIndex = 0;
            if (Repare_lb.Items.Count > 0) Repare_lb.SelectedIndex = 0;
            if (kh_lb.Items.Count > 0) kh_lb.SelectedIndex = 0;
            // Index 0 is the blank entry added in listitems, leaving satisfaction unset.
            kh_myd.SelectedIndex = 0;
            Repare_man.SelectedIndex = 0;
            report_date.Checked = true;
            report_date.Value = DateTime.Now;
            thing_fee.Text = "0.00";
            service_fee.Text = "0.00";
        }

        private void BN_Add_Click(object sender, EventArgs e)
        {
            // An empty edit_id is what makes Save insert rather than update.
            edit_id = "";
            edit_userid = "";
            clearedit();
            city_name.Enabled = true;
            user_id.Enabled = true;
            BN_seluser.Enabled = true;
            Lab_edit.Text = "维修登记-新增";
            // Insert and modify rights are checked separately, so Save visibility is set again for
            // each mode.
            BN_Save.Visible = pagepower.power_insert != 0;
            customTabControl1.SelectedIndex = 1;
            user_id.Focus();
        }

        private void BN_Modify_Click(object sender, EventArgs e)
        {
            int[] idx = table1.SelectedIndicies;
            if (idx == null || idx.Length < 1) return;
            // Only the first selected row is used.
            Row r = table1.TableModel.Rows[idx[0]];
            clearedit();
            edit_id = r.Cells[1].Text;
            //单元格: 序号后按 cols 顺序
            Func<string, string> cell = c => r.Cells[Array.IndexOf(cols, c) + 1].Text;
            // Every field is filled from the displayed row text, not from the database, so fees
            // arrive in "0.00" form and dates in the format the query returned.
            edit_userid = cell("user_id");
            city_name.Text = cell("city_name");
            user_id.Text = edit_userid;
            Repare_status.Text = cell("Repare_status");
            Repare_lxr.Text = cell("Repare_lxr");
            Repare_lxtel.Text = cell("Repare_lxtel");
            settime(report_date, cell("report_date"));
            Repare_Note.Text = cell("Repare_Note");
            Repare_lb.Text = cell("Repare_lb");
            kh_lb.Text = cell("kh_lb");
            settime(order_date, cell("order_date"));
            // Anything other than "是" is shown as "否".
            Repare_issecond.Text = cell("Repare_issecond") == "是" ? "是" : "否";
            settime(repget_date, cell("repget_date"));
            settime(reception_date, cell("reception_date"));
            // The combo lists staff names, so the name is shown here and mapped back to an id by
            // staff_id on save. If several staff share a name, the save picks the first of them in
            // st_id order.
            Repare_man.Text = cell("st_name");
            Repare_depart.Text = cell("Repare_depart");
            settime(ok_date, cell("ok_date"));
            Repare_doinfo.Text = cell("Repare_doinfo");
            thing_fee.Text = cell("thing_fee");
            service_fee.Text = cell("service_fee");
            kh_yijian.Text = cell("kh_yijian");
            Repare_back.Text = cell("Repare_back");
            kh_myd.Text = cell("kh_myd");
            Repare_backman.Text = cell("Repare_backman");
            settime(Repare_backdate, cell("Repare_backdate"));
            Repare_no.Text = cell("Repare_no");
            Repare_bz.Text = cell("Repare_bz");
            // City and room are locked when modifying, because the update keeps the stored user id
            // and does not take a city.
            city_name.Enabled = false;
            user_id.Enabled = false;
            BN_seluser.Enabled = false;
            Lab_edit.Text = "维修登记-修改 " + edit_id;
            BN_Save.Visible = pagepower.power_modify != 0;
            customTabControl1.SelectedIndex = 1;
        }

        private void BN_seluser_Click(object sender, EventArgs e)
        {
            string s = AppStart.roomselshow();
            AppStart.sysShowDialogBox = false;
            if (s == "") return;
            user_id.Text = s;
            DataTable dt = DataParam.Read("select wg_userinit.user_name, wg_userinit.user_tel, wg_city.city_name from wg_userinit left join wg_city on wg_city.city_id=wg_userinit.city_id where wg_userinit.user_id=?", s);
            if (dt == null || dt.Rows.Count < 1) return;
            // The city is overwritten when the room has one. Contact fields are filled only when
            // empty, so typed values are kept.
            if (dt.Rows[0]["city_name"].ToString() != "") city_name.Text = dt.Rows[0]["city_name"].ToString();
            if (Repare_lxr.Text == "") Repare_lxr.Text = dt.Rows[0]["user_name"].ToString();
            if (Repare_lxtel.Text == "") Repare_lxtel.Text = dt.Rows[0]["user_tel"].ToString();
        }

        private bool checkfee(DevComponents.DotNetBar.Controls.TextBoxX t, out decimal d)
        {
            // A blank fee is written back into the box as "0" and saved as zero.
            if (t.Text.Trim() == "") t.Text = "0";
            if (decimal.TryParse(t.Text.Trim(), out d)) return true;
            t.Focus();
            MessageBox.Show("费用输入错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        private void BN_Save_Click(object sender, EventArgs e)
        {
            // The city name must match exactly one wg_city row. A missing or duplicated name
            // blocks the save.
            DataTable dtc = DataParam.Read("select city_id from wg_city where city_name=?", city_name.Text);
            if (dtc == null || dtc.Rows.Count != 1)
            {
                city_name.Focus();
                MessageBox.Show("请选择小区!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string scity_id = dtc.Rows[0]["city_id"].ToString();
            if (Repare_Note.Text.Trim() == "")
            {
                Repare_Note.Focus();
                MessageBox.Show("请填写维修内容!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (Repare_lxr.Text.Trim() == "")
            {
                Repare_lxr.Focus();
                MessageBox.Show("请填写联系人!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            decimal dthing, dservice;
            // The || stops at the first bad fee, so focus stays on that box and the service fee is
            // not parsed.
            if (!checkfee(thing_fee, out dthing) || !checkfee(service_fee, out dservice)) return;
            // An empty or unknown name gives an empty staff id.
            string sman = staff_id(Repare_man.Text);
            bool bok;
            if (edit_id == "")
            {
                string sid = "";
                // If the sequence fails, the save stops before anything is written.
                if (!Dataapps.getsequence("T_Repare", ref sid))
                {
                    MessageBox.Show("获取维修单号失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                bok = Dataapps.T_Repare_Add(sid, scity_id, user_id.Text.Trim(), gettime(report_date), Repare_status.Text, dthing, dservice, sman, gettime(ok_date),
                    Repare_Note.Text.Trim(), Repare_lxr.Text.Trim(), Repare_lxtel.Text.Trim(), Repare_back.Text, gettime(order_date), gettime(reception_date),
                    Repare_lb.Text, kh_lb.Text, Repare_issecond.Text, gettime(repget_date), Repare_doinfo.Text, kh_yijian.Text, kh_myd.Text, Repare_bz.Text,
                    Repare_backman.Text, gettime(Repare_backdate), Repare_depart.Text, Repare_no.Text, AppStart.sLoginId, Basicfs.GetTimeString());
                if (bok)
                {
                    // After an insert the new id becomes edit_id, so a second Save updates this
                    // bill instead of inserting a duplicate, and the reload below shows it.
                    edit_id = sid;
                    Dataapps.add_worklog(user_id.Text.Trim(), Basicfs.GetTimeString(), "维修登记:" + sid);
                }
            }
            else
            {
                // T_Repare_update does not take these five fields, so a second statement writes
                // them. Because of &&, it runs only when the first call returned true. A result of
                // zero affected rows still counts as success.
                bok = Dataapps.T_Repare_update(edit_id, edit_userid, Repare_status.Text, dthing, dservice, sman, gettime(ok_date), Repare_Note.Text.Trim(),
                    Repare_lxr.Text.Trim(), Repare_lxtel.Text.Trim(), Repare_back.Text, gettime(order_date), gettime(reception_date), Repare_lb.Text, kh_lb.Text,
                    Repare_issecond.Text, gettime(repget_date), Repare_doinfo.Text, kh_yijian.Text, kh_myd.Text, Repare_bz.Text)
                    && DataParam.Execcommand("update T_Repare set report_date=?, Repare_backman=?, Repare_backdate=?, Repare_depart=?, Repare_no=? where Repare_id=?",
                        gettime(report_date), Repare_backman.Text, gettime(Repare_backdate), Repare_depart.Text, Repare_no.Text, edit_id) >= 0;
                if (bok) Dataapps.add_worklog(edit_userid, Basicfs.GetTimeString(), "维修修改:" + edit_id);
            }
            if (!bok)
            {
                MessageBox.Show("保存失败!" + Dataapps.sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The list is replaced by this single bill, dropping the current filter result.
            ListRepairinfo_bylistid(edit_id);
        }

        private void BN_Return_Click(object sender, EventArgs e)
        {
            customTabControl1.SelectedIndex = 0;
        }
        #endregion

        private void BN_Delete_Click(object sender, EventArgs e)
        {
            int[] idx = table1.SelectedIndicies;
            if (idx == null || idx.Length < 1) return;
            string sid = table1.TableModel.Rows[idx[0]].Cells[1].Text;
            if (!commonclass.Ask_ConfirmDel("确定要删除维修单 " + sid + " 及其材料明细吗?"))
                return;
            // Material detail rows go first and their count is not checked. The master delete must
            // then affect exactly one row.
            DataParam.Execcommand("delete from T_repare_clmx where Repare_id=?", sid);
            if (DataParam.Execcommand("delete from T_Repare where Repare_id=?", sid) != 1)
            {
                MessageBox.Show("删除失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The user_id is read from the row before RemoveAt below removes it, so these two
            // steps must stay in this order.
            Dataapps.add_worklog(table1.TableModel.Rows[idx[0]].Cells[Array.IndexOf(cols, "user_id") + 1].Text, Basicfs.GetTimeString(), "维修删除:" + sid);
            table1.BeginUpdate();
            table1.TableModel.Rows.RemoveAt(idx[0]);
            table1.EndUpdate();
            // The 序号 cells are renumbered after a removal so they stay consecutive.
            commonclass.BuildRowIndex(table1);
        }

        //材料明细
        private void BN_clmx_Click(object sender, EventArgs e)
        {
            int[] idx = table1.SelectedIndicies;
            if (idx == null || idx.Length < 1) return;
            Row r = table1.TableModel.Rows[idx[0]];
            // Fixed cell indices: 1 is Repare_id, 2 is city_id, 3 is city_name, 8 is Repare_Note
            // and 11 is user_id. They shift if cols changes.
            AppStart.fsApp.Showrepmx(r.Cells[2].Text, r.Cells[1].Text, "维修单:" + r.Cells[1].Text + "  " + r.Cells[3].Text + " " + r.Cells[11].Text + "  " + r.Cells[8].Text);
        }

        private void BN_Export_Click(object sender, EventArgs e)
        {
            if (table1.TableModel.Rows.Count < 1) return;
            string saveFile = Basicfs.GetSavePathName("维修单.xls");
            if (saveFile == "") return;
            DataTable dt = new DataTable("Readdata");
            // Column 0 (序号) is not exported.
            ExeclColumn[] ec = new ExeclColumn[table1.ColumnModel.Columns.Count - 1];
            for (int j = 1; j < table1.ColumnModel.Columns.Count; j++)
            {
                dt.Columns.Add(new DataColumn("c" + j, typeof(string)));
                ec[j - 1] = new ExeclColumn(table1.ColumnModel.Columns[j].Text, 12, 1);
            }
            foreach (Row r in table1.TableModel.Rows)
            {
                string[] v = new string[ec.Length];
                // The exported values are the displayed text, including formatted fees.
                for (int j = 0; j < v.Length; j++) v[j] = r.Cells[j + 1].Text;
                dt.Rows.Add(v);
            }
            this.Cursor = Cursors.WaitCursor;
            bool bok = DataToXSL.CreateXLS("维修单", ec, dt, saveFile, true);
            this.Cursor = Cursors.Arrow;
            if (bok)
                MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        private void BN_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] idx = table1.SelectedIndicies;
            bool bsel = idx != null && idx.Length > 0;
            BN_Modify.Enabled = bsel;
            BN_Delete.Enabled = bsel;
            BN_clmx.Enabled = bsel;
        }

        private void table1_DoubleClick(object sender, EventArgs e)
        {
            BN_Modify_Click(null, null);
        }

        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // The 序号 cells are renumbered after a sort so they follow the new order.
            commonclass.BuildRowIndex(table1);
        }
    }
}
