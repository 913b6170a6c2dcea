using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// 开单管理: bills a room. The room's periodic items (wg_feermmx) are billed through
    /// frmkaidan_add, one-off and temporary items (wg_feeitem) through frmkaidan_addycx; the lines
    /// gather in table1 and 保存开单 writes them as receivables (wg_feerecs) through
    /// Dataapps.ProcFeeRecs.
    /// </summary>
    public partial class frmkaidan : DevComponents.DotNetBar.Office2007Form
    {
        private PagePower pagepower = new PagePower("frmkaidan");
        private DataSet dsuser = new DataSet();
        private string suserid = "";

        public frmkaidan()
        {
            InitializeComponent();
            InitDataGridView();
            // Without insert power, neither adding nor saving is offered.
            if (pagepower.power_insert == 0)
            {
                BN_add.Visible = false;
                BN_save.Visible = false;
            }
        }

        private void frmkaidan_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        /// <summary>
        /// Column order: 0 序号, 1 选择, 2 房间编号, 3 项目编码, 4 收费项目, 5 计费起始日期,
        /// 6 计费截止日期, 7 数量, 8 倍率, 9 价格, 10 金额, 11 备注.
        /// </summary>
        private void InitDataGridView()
        {
            table1.BeginUpdate();
            XPTable.Models.CheckBoxColumn checkCol = new XPTable.Models.CheckBoxColumn();
            checkCol.Text = "选择";
            checkCol.Alignment = XPTable.Models.ColumnAlignment.Center;
            checkCol.Editable = true;
            checkCol.DrawText = false;
            checkCol.Width = 35;
            checkCol.Sortable = false;
            table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]{
                commonclass.getTextcolumn("序号", 35, 1, false, true, false),
                checkCol,
                commonclass.getTextcolumn("房间编号", 100, 1, false, true, true),
                commonclass.getTextcolumn("项目编码", 70, 1, false, true, true),
                commonclass.getTextcolumn("收费项目", 120, 0, false, true, true),
                commonclass.getTextcolumn("计费起始日期", 100, 1, false, true, true),
                commonclass.getTextcolumn("计费截止日期", 100, 1, false, true, true),
                commonclass.getTextcolumn("数量", 70, 2, false, true, true),
                commonclass.getTextcolumn("倍率", 60, 2, false, true, true),
                commonclass.getTextcolumn("价格", 70, 2, false, true, true),
                commonclass.getTextcolumn("金额", 80, 2, false, true, true),
                commonclass.getTextcolumn("备注", 160, 0, false, true, true)
            });
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new XPTable.Models.TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        #region 房间
        private void BN_seluser_Click(object sender, EventArgs e)
        {
            string sid = AppStart.roomselshow();
            // The flag is cleared even when no room was picked.
            AppStart.sysShowDialogBox = false;
            if (sid == "") return;
            user_id.Text = sid;
            loadroom();
        }

        private void user_id_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                loadroom();
            }
        }

        /// <summary>
        /// Reads the room named in user_id and lists its billable items: 周期性 (the room's active
        /// periodic settings) and 临时性 (one-off and temporary fee items), as frmfeemxadd does.
        /// </summary>
        private void loadroom()
        {
            suserid = "";
            Lab_userinfo.Text = "";
            treeView1.Nodes.Clear();
            dsuser.Reset();
            // Ids are compared trimmed and upper-cased; the stored id is written back to the box.
            string sid = user_id.Text.Trim().ToUpper();
            if (sid == "") return;
            // The room must match exactly one row; zero or several are both refused.
            if (DataParam.Readdata("select * from wg_userinit where user_id=?", ref dsuser, sid) != 1)
            {
                MessageBox.Show("房间编号不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            suserid = dsuser.Tables[0].Rows[0]["user_id"].ToString();
            user_id.Text = suserid;
            Lab_userinfo.Text = string.Format("客户:{0}\n地址:{1}\n建筑面积:{2}",
                dsuser.Tables[0].Rows[0]["user_name"], dsuser.Tables[0].Rows[0]["user_address"], dsuser.Tables[0].Rows[0]["build_area"]);

            TreeNode ndzqx = new TreeNode("周期性");
            DataSet ds = new DataSet();
            // Only active settings (fstatus 1) whose style is not 01 are listed.
            if (DataParam.Readdata("select * from wg_feermmx where user_id=? and FEE_STYLE<>'01' and fstatus='1' order by fee_no", ref ds, suserid) > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                    ndzqx.Nodes.Add(dr["fee_name"].ToString());
            }
            treeView1.Nodes.Add(ndzqx);
            TreeNode ndlsx = new TreeNode("临时性");
            ds = new DataSet();
            if (DataParam.Readdata("select * from wg_feeitem where fee_sffs in('临时性', '一次性') and fee_type in('普通费用', '押金') order by fee_no", ref ds) > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                    ndlsx.Nodes.Add(dr["fee_name"].ToString());
            }
            treeView1.Nodes.Add(ndlsx);
            treeView1.ExpandAll();
        }
        #endregion

        #region 开单录入
        private void treeView1_DoubleClick(object sender, EventArgs e)
        {
            // Level 1 nodes are the fee items; level 0 are the 周期性 and 临时性 groups.
            if (treeView1.SelectedNode != null && treeView1.SelectedNode.Level == 1)
                BN_add_Click(null, null);
        }

        private void BN_add_Click(object sender, EventArgs e)
        {
            if (suserid == "")
            {
                MessageBox.Show("请先输入或选择房间!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            TreeNode nd = treeView1.SelectedNode;
            if (nd == null || nd.Level != 1)
            {
                MessageBox.Show("请在收费项目中选择要开单的项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // The flag is held for the whole add and cleared again once the dialog is closed.
            AppStart.sysShowDialogBox = true;
            // The branch is chosen by the group's caption, so the caption and this check must
            // match.
            if (nd.Parent.Text == "周期性")
                kaidan_zqx(nd.Text);
            else
                kaidan_lsx(nd.Text);
            AppStart.sysShowDialogBox = false;
            // Totals are refreshed even when the dialog was cancelled.
            sumtotal();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// The day after the latest end date billed for this room and item: in the history
        /// (wg_feerecs_his), the receivables (wg_feerecs) and the lines not yet saved here. "" when
        /// none.
        /// </summary>
        private string getnextstart(string sfee_no)
        {
            DateTime dtmax = DateTime.MinValue;
            foreach (string stable in new string[] { "wg_feerecs_his", "wg_feerecs" })
            {
                DataSet ds = new DataSet();
                if (DataParam.Readdata("select max(end_time) from " + stable + " where user_id=? and fee_no=?", ref ds, suserid, sfee_no) == 1)
                {
                    string s = ds.Tables[0].Rows[0][0].ToString();
                    // max() over no rows yields an empty value, which is skipped.
                    if (s != "" && Basicfs.getdatetime(s) > dtmax) dtmax = Basicfs.getdatetime(s);
                }
            }
            foreach (Row row in table1.TableModel.Rows)
            {
                // Lines still waiting in table1 count as billed, so adding the same item twice in
                // a row continues after the first line instead of overlapping it.
                if (row.Cells[2].Text == suserid && row.Cells[3].Text == sfee_no && Basicfs.getdatetime(row.Cells[6].Text) > dtmax)
                    dtmax = Basicfs.getdatetime(row.Cells[6].Text);
            }
            // MinValue is left only when nothing was found anywhere.
            if (dtmax == DateTime.MinValue) return "";
            return dtmax.AddDays(1).ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// 周期性: frmkaidan_add takes the start date, the number of units and the discount; the
        /// periods come from Dataapps.GET_FEEMX_ZQX_YS as in frmysgl.addfeemxrows, each amount
        /// then discounted and rounded to the item's money unit.
        /// </summary>
        private void kaidan_zqx(string sfee_name)
        {
            DataSet dsnx = new DataSet();
            // Only the first matching setting (lowest fee_no) is billed when several share this
            // name.
            if (DataParam.Readdata("select * from wg_feermmx where user_id=? and fee_name=? and FEE_STYLE<>'01' and fstatus='1' order by fee_no", ref dsnx, suserid, sfee_name) < 1)
            {
                return;
            }
            DataRow drnx = dsnx.Tables[0].Rows[0];
            rmfeeitem item = new rmfeeitem();
            item.FEE_NO = drnx["FEE_NO"].ToString();
            item.FEE_NAME = drnx["FEE_NAME"].ToString();
            item.FEE_TYPE = drnx["FEE_TYPE"].ToString();
            item.FEE_STYLE = drnx["FEE_STYLE"].ToString();
            item.FEE_SFFS = drnx["FEE_SFFS"].ToString();
            item.FEE_PRICE = Basicfs.getdecimal(drnx["FEE_PRICE"].ToString());
            item.FEE_STATUS = drnx["fstatus"].ToString();
            item.FEE_CALGS = drnx["FEE_CALGS"].ToString();
            item.FEE_ZQ = drnx["FEE_ZQ"].ToString();
            item.FEE_ZQDW = drnx["FEE_ZQDW"].ToString();
            item.FEE_KSDATE = drnx["FEE_KSDATE"].ToString();
            item.FEE_JSDATE = drnx["FEE_JSDATE"].ToString();
            item.FEE_SFZQ = drnx["FEE_SFZQ"].ToString();
            item.FEE_NOTE = drnx["feermmx_note"].ToString();
            item.FEE_DOTSIZE = drnx["FEE_DOTSIZE"].ToString();
            item.FEE_ZNJBL = Basicfs.getdecimal(drnx["FEE_ZNJBL"].ToString());

            // The start is the later of the day after the last billed period and the item's start
            // date; when either is known the date is fixed.
            string sstart = getnextstart(item.FEE_NO);
            // The item's own start date wins when it is later than the next unbilled day, or when
            // nothing has been billed yet.
            if (item.FEE_KSDATE != "" && (sstart == "" || Basicfs.getdatetime(item.FEE_KSDATE) > Basicfs.getdatetime(sstart)))
                sstart = Basicfs.getdatetime(item.FEE_KSDATE).ToString("yyyy-MM-dd");
            // Starting after the item's end date means it is already billed through that date.
            if (sstart != "" && item.FEE_JSDATE != "" && Basicfs.getdatetime(sstart) > Basicfs.getdatetime(item.FEE_JSDATE))
            {
                MessageBox.Show(item.FEE_NAME + "已开单至收费截止日期" + item.FEE_JSDATE + "!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            frmkaidan_add f = new frmkaidan_add();
            f.user_id.Text = suserid;
            f.fee_name.Text = item.FEE_NAME;
            if (sstart != "")
            {
                f.t_start_time.Value = Basicfs.getdatetime(sstart);
                // A known start is locked so consecutive bills stay contiguous; the user may only
                // pick the start when the item has neither history nor a start date.
                f.t_start_time.Enabled = false;
            }
            string szq = item.FEE_ZQ;
            // A FEE_SFZQ of 1 or more replaces FEE_ZQ as the default count, but only if the
            // dialog's list offers that value.
            if (item.FEE_SFZQ != "" && Basicfs.getint(item.FEE_SFZQ) >= 1) szq = item.FEE_SFZQ;
            if (f.t_fee_zq.Items.Contains(szq)) f.t_fee_zq.Text = szq;
            f.t_fee_zqdw.Text = item.FEE_ZQDW;
            // An unknown period unit falls back to the dialog's first unit.
            if (f.t_fee_zqdw.SelectedIndex < 0) f.t_fee_zqdw.SelectedIndex = 0;
            if (f.ShowDialog() != DialogResult.OK) return;

            string szks = f.t_start_time.Value.ToString("yyyy-MM-dd");
            int nzq = Basicfs.getint(f.t_fee_zq.Text);
            string szdw = f.t_fee_zqdw.Text;
            DateTime dtks = Basicfs.getdatetime(szks);
            DateTime dtjs;
            // Any unit other than 月, 季度, 半年 or 年 counts nzq as days.
            if (szdw == "月") dtjs = dtks.AddMonths(nzq);
            else if (szdw == "季度") dtjs = dtks.AddMonths(nzq * 3);
            else if (szdw == "半年") dtjs = dtks.AddMonths(nzq * 6);
            else if (szdw == "年") dtjs = dtks.AddMonths(nzq * 12);
            else dtjs = dtks.AddDays(nzq);
            // The period ends the day before the next period would start. For example, a start on
            // the 15th with 1 月 ends on the 14th of the next month, and 2 季度 adds 6 months before
            // stepping back one day.
            string szjs = dtjs.AddDays(-1).ToString("yyyy-MM-dd");
            item.FEE_KSDATE = szks;

            autocreatefeerecconfig config = new autocreatefeerecconfig();
            string sysFeeshsfee = "0";
            Dataapps.sys_key_read("sysFeeshsfee", ref sysFeeshsfee);
            config.sysFeeshsfee = sysFeeshsfee;
            config.cxmode = "1";
            config.CORP_FEEDOTSIZE = commonclass.getdotsize(item.FEE_DOTSIZE);
            DataRow dru = dsuser.Tables[0].Rows[0];
            roomitem room = Dataapps.getroomitem(dru);

            DataTable dtlist = newfeetable();
            DataTable dtmx = newfeetable();
            // Only dtmx is read afterwards; dtlist is filled but not used here.
            Dataapps.GET_FEEMX_ZQX_YS(config, room, item, "", szjs, ref dtlist, ref dtmx);

            decimal zk = f.get_zk();
            string snote = f.t_fee_bz.Text;
            // The discount text is put in front of the note only when the discount is not 1.00.
            if (zk != 1.00M) snote = (f.t_fee_zk.Text + " " + snote).Trim();
            int n = 0;
            foreach (DataRow dr in dtmx.Rows)
            {
                // Only rows with an empty FS_ID become lines; the others in dtmx are skipped.
                if (dr["FS_ID"].ToString() != "") continue;
                // The discount is applied before rounding to the item's money unit, so a 100.00
                // period at 0.95 is rounded from 95.00, not discounted after rounding.
                decimal total = commonclass.getFeeTranlate(item.FEE_DOTSIZE, Basicfs.getdecimal(dr["FEE_TOTAL"].ToString()) * zk);
                addline(dr["FEE_NO"].ToString(), dr["FEE_NAME"].ToString(), dr["START_TIME"].ToString(), dr["END_TIME"].ToString(),
                    Basicfs.getdecimal(dr["FEE_NUM"].ToString()), Basicfs.getdecimal(dr["FEE_BL"].ToString()),
                    Basicfs.getdecimal(dr["FEE_PRICE"].ToString()), total, snote);
                n++;
            }
            if (n == 0)
            {
                MessageBox.Show("所选期间没有需要开单的费用!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// 一次性,临时性: the price comes from the fee item and the quantity from its style (02 building
        /// area, 03 inner area, 04 one, 05 the formula as price), as in frmfeemxadd; the user may change
        /// them in frmkaidan_addycx.
        /// </summary>
        private void kaidan_lsx(string sfee_name)
        {
            DataSet ds = new DataSet();
            // As with 周期性, only the first fee item with this name is used.
            if (DataParam.Readdata("select * from wg_feeitem where fee_name=? order by fee_no", ref ds, sfee_name) < 1)
            {
                return;
            }
            DataRow dr = ds.Tables[0].Rows[0];
            DataRow dru = dsuser.Tables[0].Rows[0];
            string sstyle = dr["fee_style"].ToString();
            decimal price = Basicfs.getformatprice(Basicfs.getdecimal(dr["fee_price"].ToString()));
            // Quantity defaults to one; style 05 keeps quantity one and takes its price from the
            // formula.
            decimal num = 1.00M;
            if (sstyle == "02") num = Basicfs.getdecimal(dru["build_area"].ToString());
            else if (sstyle == "03") num = Basicfs.getdecimal(dru["in_area"].ToString());
            else if (sstyle == "05")
                price = commonclass.cal_bycalgs(Basicfs.getdecimal(dru["build_area"].ToString()), Basicfs.getdecimal(dru["in_area"].ToString()), 0.00M,
                    Basicfs.getdecimal(dru["people_num"].ToString()), Basicfs.getint(dru["floor_id"].ToString()), dr["fee_calgs"].ToString(), price);

            frmkaidan_addycx f = new frmkaidan_addycx();
            // isinit stays true while the fields are prefilled and is cleared before the dialog is
            // shown.
            f.isinit = true;
            // The item's money unit replaces the dialog's own only when one is set.
            if (dr["fee_dotsize"].ToString() != "") f.swork_feedotsize = dr["fee_dotsize"].ToString();
            f.user_id.Text = suserid;
            f.fee_name.Text = dr["fee_name"].ToString();
            f.t_fee_price.Text = price.ToString("0.0000");
            f.t_fee_num.Text = num.ToString("0.00");
            // The total is prefilled as price × quantity rounded to the money unit; for example,
            // 2.5000 × 120.00 gives 300.00 before rounding.
            f.t_fee_total.Text = commonclass.getFeeTranlate(f.swork_feedotsize, price * num).ToString("0.00");
            f.isinit = false;
            if (f.ShowDialog() != DialogResult.OK) return;

            addline(dr["fee_no"].ToString(), dr["fee_name"].ToString(), f.fee_date.Value.ToString("yyyy-MM-dd"), f.fee_date_end.Value.ToString("yyyy-MM-dd"),
                Basicfs.getdecimal(f.t_fee_num.Text), 1.00M, Basicfs.getdecimal(f.t_fee_price.Text), Basicfs.getdecimal(f.t_fee_total.Text), f.t_fee_bz.Text);
        }

        /// <summary>
        /// All columns are strings; values are read back through ToString and the Basicfs parsers.
        /// </summary>
        private static DataTable newfeetable()
        {
            DataTable dt = new DataTable();
            foreach (string s in new string[] { "listid", "RM_ID", "FS_ID", "LR_STATUS", "REC_CLASS", "FEE_NO", "FEE_NAME", "START_TIME", "END_TIME",
                "LAST_NUM", "THIS_NUM", "FEE_NUM", "FEE_BL", "FEE_PRICE", "FEE_TOTAL", "FEE_ZNJ", "FEE_YOUHUI", "FEE_YOUHUI_DJSTATUS",
                "FEE_PARTSTATUS", "FEE_PARTAMOUNT", "FEE_SS", "FEE_NOTE", "FEE_ZNJSDATE", "PAY_MAN", "PAY_TIME", "FPH_ID" })
                dt.Columns.Add(s, typeof(string));
            return dt;
        }

        private void addline(string sfee_no, string sfee_name, string sstart, string send, decimal num, decimal bl, decimal price, decimal total, string snote)
        {
            Row row = new Row();
            // Sequence numbers are count + 1 at insert; BuildRowIndex renumbers after removals.
            row.Cells.Add(new Cell((table1.TableModel.Rows.Count + 1).ToString()));
            row.Cells.Add(new Cell("", false));
            row.Cells.Add(new Cell(suserid));
            row.Cells.Add(new Cell(sfee_no));
            row.Cells.Add(new Cell(sfee_name));
            row.Cells.Add(new Cell(sstart));
            row.Cells.Add(new Cell(send));
            row.Cells.Add(new Cell(num.ToString("0.00")));
            row.Cells.Add(new Cell(bl.ToString("0.00")));
            row.Cells.Add(new Cell(Basicfs.getformatprice(price).ToString()));
            row.Cells.Add(new Cell(total.ToString("0.00")));
            row.Cells.Add(new Cell(snote));
            table1.BeginUpdate();
            table1.TableModel.Rows.Add(row);
            table1.EndUpdate();
        }

        private void sumtotal()
        {
            decimal total = 0.00M;
            foreach (Row row in table1.TableModel.Rows)
                total += Basicfs.getdecimal(row.Cells[10].Text);
            Lab_content1_desp.Text = string.Format("开单明细共{0}条,合计金额:{1}", table1.TableModel.Rows.Count, total.ToString("0.00"));
            // Save and delete are available only while there are lines.
            BN_save.Enabled = table1.TableModel.Rows.Count > 0;
            BN_delete.Enabled = table1.TableModel.Rows.Count > 0;
        }
        #endregion

        #region 删除,保存
        /// <summary>
        /// Removes the checked lines, or the selected line when none is checked; nothing is saved yet.
        /// </summary>
        private void BN_delete_Click(object sender, EventArgs e)
        {
            // Checked boxes take precedence; the selection is used only when no box is checked.
            bool bchecked = commonclass.IsHasSelected(table1, 1);
            int[] sel = table1.SelectedIndicies;
            table1.BeginUpdate();
            // Rows are walked backwards so removing one does not shift the rows not yet checked.
            for (int i = table1.TableModel.Rows.Count - 1; i >= 0; i--)
            {
                if (bchecked ? table1.TableModel.Rows[i].Cells[1].Checked : (sel != null && Array.IndexOf(sel, i) >= 0))
                    table1.TableModel.Rows.RemoveAt(i);
            }
            table1.EndUpdate();
            commonclass.BuildRowIndex(table1);
            sumtotal();
        }

        /// <summary>
        /// 保存开单: each line becomes one receivable through Dataapps.ProcFeeRecs; saved lines leave
        /// the list, a line that fails stays with its message.
        /// </summary>
        private void BN_save_Click(object sender, EventArgs e)
        {
            if (table1.TableModel.Rows.Count < 1) return;
            // When getdogstatus is false, saving is refused once getusedrooms exceeds
            // AppStart.room_max_nodog.
            if (!commonclass.getdogstatus())
            {
                if (commonclass.getusedrooms() > AppStart.room_max_nodog)
                {
                    MessageBox.Show(string.Format("您的房间数超过最大许可数{0}!", AppStart.room_max_nodog), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            if (MessageBox.Show("确定保存开单吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            string cur_time = "";
            // Server time is read once, so every line in this save shares the same create_time.
            if (!Dataapps.getserver_time(AppStart.DataResp, ref cur_time))
            {
                MessageBox.Show("数据库异常,获取时钟失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            DataSet dsfi = new DataSet();
            // Fee items are read once for the whole save rather than per line.
            DataParam.Readdata("select * from wg_feeitem", ref dsfi);
            int nok = 0;
            string serr = "";
            System.Collections.Generic.List<string> rooms = new System.Collections.Generic.List<string>();
            // Rows are removed in place, so i advances only when a line fails; after RemoveAt the
            // next line has moved down to index i. Failed lines stay in the list for another try.
            for (int i = 0; i < table1.TableModel.Rows.Count; )
            {
                Row row = table1.TableModel.Rows[i];
                FeeRec rec = new FeeRec();
                rec.user_id = row.Cells[2].Text;
                rec.fee_no = row.Cells[3].Text;
                rec.fee_name = row.Cells[4].Text;
                if (dsfi.Tables.Count > 0)
                {
                    // Single quotes are doubled for the DataTable.Select filter expression.
                    DataRow[] drs = dsfi.Tables[0].Select("fee_no='" + rec.fee_no.Replace("'", "''") + "'");
                    // Type, style and sffs are filled only for a single exact match; otherwise
                    // they keep FeeRec's defaults.
                    if (drs.Length == 1)
                    {
                        rec.fee_type = drs[0]["fee_type"].ToString();
                        rec.fee_style = drs[0]["fee_style"].ToString();
                        rec.fee_sffs = drs[0]["fee_sffs"].ToString();
                    }
                }
                rec.start_time = row.Cells[5].Text;
                rec.end_time = row.Cells[6].Text;
                rec.fee_num = Basicfs.getdecimal(row.Cells[7].Text);
                rec.fee_bl = Basicfs.getdecimal(row.Cells[8].Text);
                rec.fee_price = Basicfs.getdecimal(row.Cells[9].Text);
                rec.fee_total = Basicfs.getdecimal(row.Cells[10].Text);
                rec.fee_note = row.Cells[11].Text;
                // Every line is saved with change_status 0, rec_status 1 and fee_ishand 1.
                rec.change_status = "0";
                rec.rec_status = "1";
                rec.fee_ishand = "1";
                rec.create_man = AppStart.sLoginId;
                rec.create_time = cur_time;
                string errstr = "";
                if (Dataapps.ProcFeeRecs(ref rec, ref errstr))
                {
                    nok++;
                    // Each room is collected once and announced after the loop.
                    if (!rooms.Contains(rec.user_id)) rooms.Add(rec.user_id);
                    table1.TableModel.Rows.RemoveAt(i);
                }
                else
                {
                    serr += rec.user_id + " " + rec.fee_name + ":" + errstr + "\n";
                    i++;
                }
            }
            commonclass.BuildRowIndex(table1);
            sumtotal();
            foreach (string s in rooms) AppStart.fsApp.addmsg_swtx(s);
            this.Cursor = Cursors.Arrow;
            AddMsg(string.Format("开单完成,共{0}条", nok));
            if (serr != "")
                MessageBox.Show(string.Format("开单成功{0}条,以下未成功:\n{1}", nok, serr), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            else
                MessageBox.Show(string.Format("开单成功{0}条!", nok), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        private void BN_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
