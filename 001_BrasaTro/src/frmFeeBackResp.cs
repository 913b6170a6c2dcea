using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using XPTable.Models;
using XPTable.Renderers;

namespace BrasaTro
{
    /// <summary>
    /// 收费撤销查询: the payments undone by frmFeeBack (wg_feeback), filtered like frmFeeBack's
    /// list but on the undo time and operator; 费用明细 shows an undone payment's lines
    /// (wg_feerecs_back) in frmFeeBackmx.
    /// </summary>
    public partial class frmFeeBackResp : DevComponents.DotNetBar.Office2007Form
    {
        public frmFeeBackResp()
        {
            try
            {
                InitializeComponent();
                // Loaded before any query because ListFeeBacks splices this list straight into the
                // "in(...)" clause of every search.
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
                InitDataGridView();
                user_status.Items.Clear();
                // A blank first item lets the user clear the filter, since ListFeeBacks skips
                // empty text.
                user_status.Items.Add("");
                AppStart.setsyslbcs("user_status", ref user_status);
                house_usage_select.Items.Clear();
                house_usage_select.Items.Add("");
                AppStart.setsyslbcs("house_usage", ref house_usage_select);
                ListLogins();
                // Sized to the screen's working area before the Load handler maximizes the form.
                this.Width = Screen.GetWorkingArea(this).Width;
                this.Height = Screen.GetWorkingArea(this).Height;
                DateTime dNow = DateTime.Now;
                // The default range runs from the first of the current month to today, e.g. the
                // 1st through the 17th when opened on the 17th.
                t_time_start.Value = new DateTime(dNow.Year, dNow.Month, 1);
                t_time_end.Value = dNow;
            }
            catch { }
        }

        private void frmFeeBackResp_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void tsb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        //列出操作人员
        private void ListLogins()
        {
            slogin.Items.Clear();
            slogin.Items.Add("");
            DataSet ds = new DataSet();
            int iCount = AppStart.DataResp.Readdata("select * from sysuser order by user_id", ref ds);
            for (int i = 0; i < iCount; i++)
                slogin.Items.Add(ds.Tables[0].Rows[i]["user_id"].ToString());
        }

        private void InitDataGridView()
        {
            table1.BeginUpdate();
            // Cell 1 is the payment number and cell 2 the room: BN_showmx_Click reads them.
            table1.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false),
                commonclass.getTextcolumn("流水号", 100, 1, false, true, true),
                commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth", 100), 1, false, true, true),
                commonclass.getTextcolumn("客户名称", AppStart.getwidthconfig("frmuser_username_colwidth", 180), 1, false, true, true),
                commonclass.getTextcolumn("地址", 150, 0, false, false, true),
                commonclass.getTextcolumn("收费人员", 80, 1, false, true, true),
                commonclass.getTextcolumn("收费时间", 140, 1, false, true, true),
                commonclass.getTextcolumn("金额", 80, 2, false, true, true),
                commonclass.getTextcolumn("收费类别", 80, 1, false, true, true),
                commonclass.getTextcolumn("收支状态", 80, 1, false, true, true),
                commonclass.getTextcolumn("摘要", 150, 0, false, true, true),
                commonclass.getTextcolumn("收款方式", 80, 1, false, true, true),
                commonclass.getTextcolumn("撤销人员", 80, 1, false, true, true),
                commonclass.getTextcolumn("撤销时间", 140, 1, false, true, true),
                commonclass.getTextcolumn("撤销原因", 200, 0, false, true, true) });
            table1.HeaderRenderer = new GradientHeaderRenderer();
            table1.TableModel = new TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        private void tsb_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            tsb_Find.Enabled = false;
            // Clearing the table drops the selection, so the detail actions stay off until
            // table1_SelectionChanged sees a new one.
            BN_showmx.Enabled = false;
            cmi_showmx.Enabled = false;
            // Cleared up front so a failed or empty search never leaves the previous results on
            // screen.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();
            ListFeeBacks();
            AppStart.HideWait();
            tsb_Find.Enabled = true;
            this.Cursor = Cursors.Arrow;
        }

        //撤销记录
        private void ListFeeBacks()
        {
            string sSql = "select wg_feeback.fph_id as fph_id, wg_feeback.user_id as user_id, wg_feeback.user_name as user_name, "
                + "wg_userinit.user_address as user_address, wg_feeback.pay_man as pay_man, wg_feeback.pay_time as pay_time, "
                + "wg_feeback.fee_total_ss as fee_total_ss, wg_feeback.fee_classid as fee_classid, wg_feeback.fee_status as fee_status, "
                + "wg_feeback.fee_desp as fee_desp, wg_feeback.payment as payment, wg_feeback.back_man as back_man, "
                + "wg_feeback.back_time as back_time, wg_feeback.back_note as back_note "
                + "from wg_feeback, wg_userinit where wg_userinit.user_id=wg_feeback.user_id "
                + "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            List<object> args = new List<object>();
            // Wrapped in % for a substring match; a % or _ typed by the user also acts as a
            // wildcard.
            if (user_id.Text != "") { sSql += "and wg_feeback.user_id like ? "; args.Add("%" + user_id.Text + "%"); }
            if (user_name.Text != "") { sSql += "and wg_feeback.user_name like ? "; args.Add("%" + user_name.Text + "%"); }
            if (user_address.Text != "") { sSql += "and wg_userinit.user_address like ? "; args.Add("%" + user_address.Text + "%"); }
            if (user_tel.Text != "") { sSql += "and wg_userinit.user_tel like ? "; args.Add("%" + user_tel.Text + "%"); }
            if (user_status.Text != "") { sSql += "and wg_userinit.user_status like ? "; args.Add("%" + user_status.Text + "%"); }
            if (house_usage_select.Text != "") { sSql += "and wg_userinit.house_usage like ? "; args.Add("%" + house_usage_select.Text + "%"); }
            if (t_fph.Text != "") { sSql += "and wg_feeback.fph_id like ? "; args.Add("%" + t_fph.Text + "%"); }
            // An exact match, unlike the other filters, because the list holds whole user ids from
            // sysuser.
            if (slogin.Text != "") { sSql += "and wg_feeback.back_man=? "; args.Add(slogin.Text); }
            // Only the date is kept, so the start is midnight of the chosen day whatever time the
            // picker shows.
            if (t_time_start.Checked) { sSql += "and wg_feeback.back_time>=? "; args.Add(t_time_start.Value.ToString("yyyy-MM-dd") + " 00:00:00"); }
            // Pushed to 23:59:59 so the whole end day is included; e.g. picking the 17th keeps
            // undos made late on the 17th.
            if (t_time_end.Checked) { sSql += "and wg_feeback.back_time<=? "; args.Add(t_time_end.Value.ToString("yyyy-MM-dd") + " 23:59:59"); }
            sSql += "order by wg_feeback.back_time desc, wg_feeback.fph_id asc";

            // Placeholders are positional, so each filter adds its SQL and its argument together
            // to keep the list in step with the "?" marks.
            DataTable dt = DataParam.Read(sSql, args.ToArray());
            // A null table means the read failed, while zero rows means nothing matched; the
            // message tells them apart.
            if (dt == null || dt.Rows.Count < 1)
            {
                AddMsg(dt == null ? "查询失败!" + AppStart.DataResp.sMsg : "无撤销记录!");
                return;
            }
            // Every row adds its amount whatever its 收支状态, so 100 收入 plus 30 支出 totals 130.
            decimal ftotal = 0.00M;
            Row[] trs = new Row[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                trs[i] = new Row();
                // The serial number reflects query order at load time.
                trs[i].Cells.Add(new Cell((i + 1).ToString()));
                trs[i].Cells.Add(new Cell(dr["fph_id"].ToString()));
                trs[i].Cells.Add(new Cell(dr["user_id"].ToString()));
                trs[i].Cells.Add(new Cell(dr["user_name"].ToString()));
                trs[i].Cells.Add(new Cell(dr["user_address"].ToString()));
                trs[i].Cells.Add(new Cell(dr["pay_man"].ToString()));
                trs[i].Cells.Add(new Cell(dr["pay_time"].ToString()));
                trs[i].Cells.Add(new Cell(Basicfs.getdecimal(dr["fee_total_ss"].ToString()).ToString("0.00")));
                string sFeeClassid = dr["fee_classid"].ToString();
                // Codes other than 01, 02 and 03, including empty, all show as 其它.
                trs[i].Cells.Add(new Cell(sFeeClassid == "01" ? "普通费用" : sFeeClassid == "02" ? "押金" : sFeeClassid == "03" ? "预收款" : "其它"));
                // Only the status "1" is shown as an expense in red; any other value counts as
                // income.
                if (dr["fee_status"].ToString() == "1")
                {
                    trs[i].Cells.Add(new Cell("支出"));
                    trs[i].ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    trs[i].Cells.Add(new Cell("收入"));
                }
                trs[i].Cells.Add(new Cell(dr["fee_desp"].ToString()));
                trs[i].Cells.Add(new Cell(dr["payment"].ToString()));
                trs[i].Cells.Add(new Cell(dr["back_man"].ToString()));
                trs[i].Cells.Add(new Cell(dr["back_time"].ToString()));
                trs[i].Cells.Add(new Cell(dr["back_note"].ToString()));
                ftotal += Basicfs.getdecimal(dr["fee_total_ss"].ToString());
            }
            table1.BeginUpdate();
            // A fresh model replaces the old rows, so the row height has to be set on it again.
            table1.TableModel = new TableModel(trs);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
            AddMsg(string.Format("共{0}笔撤销记录,金额合计:{1}", dt.Rows.Count, ftotal.ToString("0.00")));
        }

        private void user_id_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the toolbar button.
            if (e.KeyCode == Keys.Enter) tsb_Find_Click(null, null);
        }

        private void user_name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) tsb_Find_Click(null, null);
        }

        private void user_tel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) tsb_Find_Click(null, null);
        }

        private void user_address_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) tsb_Find_Click(null, null);
        }

        //排序后重建索引
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            commonclass.BuildRowIndex(table1);
        }

        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] indexs = table1.SelectedIndicies;
            bool bsel = indexs != null && indexs.Length > 0;
            BN_showmx.Enabled = bsel;
            cmi_showmx.Enabled = bsel;
        }

        //明细
        private void BN_showmx_Click(object sender, EventArgs e)
        {
            int[] indexs = table1.SelectedIndicies;
            if (indexs == null || indexs.Length < 1) return;
            // Only the first selected row is used, and cells 1 and 2 must stay the payment number
            // and room as laid out in InitDataGridView.
            string sfph_id = table1.TableModel.Rows[indexs[0]].Cells[1].Text;
            string suser_id = table1.TableModel.Rows[indexs[0]].Cells[2].Text;
            // Both keys are needed because the lines are looked up by room and payment number
            // together.
            DataTable dt = DataParam.Read("select * from wg_feerecs_back where user_id=? and fph_id=? order by fee_no asc, end_time asc", suser_id, sfph_id);
            if (dt == null || dt.Rows.Count < 1)
            {
                MessageBox.Show("该流水无费用明细!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The flag stays set only while the modal dialog is open and is cleared when
            // ShowDialog returns.
            AppStart.sysShowDialogBox = true;
            frmFeeBackmx frm = new frmFeeBackmx();
            frm.Text = "费用明细-" + suser_id;
            // Select with no filter hands over every detail row in the query's order.
            frm.loaddata(dt.Select());
            frm.ShowDialog();
            AppStart.sysShowDialogBox = false;
        }

        private void cmi_showmx_Click(object sender, EventArgs e)
        {
            // The context menu item reuses the detail button's handler.
            BN_showmx_Click(null, null);
        }
    }
}
