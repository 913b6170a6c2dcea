using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using XPTable.Models;
using XPTable.Renderers;

namespace BrasaTro
{
    /// <summary>
    /// 短信记录: 发送队列和已发送的短信(wg_smshis), 按手机号码、内容、状态和创建时间查询, 导出, 删除
    /// </summary>
    public partial class frmSmshis : DevComponents.DotNetBar.Office2007Form
    {
        public frmSmshis()
        {
            InitializeComponent();
            table1.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false),
                commonclass.getTextcolumn("编号", 110, 1, false, true, true),
                commonclass.getTextcolumn("手机号码", 100, 1, false, true, true),
                commonclass.getTextcolumn("房间编号", 90, 1, false, true, true),
                commonclass.getTextcolumn("短信内容", 320, 0, false, true, true),
                commonclass.getTextcolumn("创建时间", 140, 1, false, true, true),
                commonclass.getTextcolumn("发送时间", 140, 1, false, true, true),
                commonclass.getTextcolumn("状态", 60, 1, false, true, true),
                commonclass.getTextcolumn("操作员", 80, 1, false, true, true) });
            table1.HeaderRenderer = new GradientHeaderRenderer();
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            sms_status.Items.AddRange(new object[] { "", "待发送", "已发送", "发送失败" });
            sms_status.SelectedIndex = 0;
            DateTime dNow = DateTime.Now;
            // The default range runs from the first day of the current month to today.
            t_time_start.Value = new DateTime(dNow.Year, dNow.Month, 1);
            t_time_end.Value = dNow;
        }

        private void frmSmshis_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        private void tsb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // sms_status: "0" 待发送, "1" 已发送, "2" 发送失败 (taskserver)
        private static string statustext(string s)
        {
            // Any value other than "1" or "2", including empty, is shown as 待发送.
            return s == "1" ? "已发送" : s == "2" ? "发送失败" : "待发送";
        }

        private void tsb_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The table is cleared first, so a failed query leaves it empty rather than showing
            // old rows.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            string sSql = "select * from wg_smshis where sms_createtime>=? and sms_createtime<=? ";
            List<object> args = new List<object>();
            // The start date is widened to 00:00:00 and the end date to 23:59:59, so choosing the
            // same day for both covers that whole day.
            args.Add(t_time_start.Value.ToString("yyyy-MM-dd") + " 00:00:00");
            args.Add(t_time_end.Value.ToString("yyyy-MM-dd") + " 23:59:59");
            if (t_mobile.Text != "") { sSql += "and sms_distinctid like ? "; args.Add("%" + t_mobile.Text + "%"); }
            if (t_note.Text != "") { sSql += "and sms_note like ? "; args.Add("%" + t_note.Text + "%"); }
            // The combo item order defines the status code: index 1 gives "0", 2 gives "1", 3
            // gives "2". Index 0, the blank item, adds no status filter. Reordering the items
            // changes which records match.
            if (sms_status.SelectedIndex > 0) { sSql += "and sms_status=? "; args.Add((sms_status.SelectedIndex - 1).ToString()); }
            DataSet ds = new DataSet();
            int n = DataParam.Readdata(sSql + "order by sms_createtime desc", ref ds, args.ToArray());
            if (n < 0)
            {
                AddMsg("查询失败!" + AppStart.DataResp.sMsg);
            }
            else
            {
                // The array is sized from the count Readdata returns, and rows are read from
                // ds.Tables[0] by that count.
                Row[] trs = new Row[n];
                for (int i = 0; i < n; i++)
                {
                    DataRow dr = ds.Tables[0].Rows[i];
                    trs[i] = new Row();
                    trs[i].Cells.Add(new Cell((i + 1).ToString()));
                    trs[i].Cells.Add(new Cell(dr["sms_id"].ToString()));
                    trs[i].Cells.Add(new Cell(dr["sms_distinctid"].ToString()));
                    trs[i].Cells.Add(new Cell(dr["user_id"].ToString()));
                    trs[i].Cells.Add(new Cell(dr["sms_note"].ToString()));
                    trs[i].Cells.Add(new Cell(dr["sms_createtime"].ToString()));
                    trs[i].Cells.Add(new Cell(dr["sms_sendtime"].ToString()));
                    trs[i].Cells.Add(new Cell(statustext(dr["sms_status"].ToString())));
                    trs[i].Cells.Add(new Cell(dr["sms_loginid"].ToString()));
                    if (dr["sms_status"].ToString() == "2") trs[i].ForeColor = System.Drawing.Color.Red;
                }
                table1.BeginUpdate();
                table1.TableModel = new TableModel(trs);
                table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                table1.EndUpdate();
                AddMsg(string.Format("共{0}条短信记录", n));
            }
            this.Cursor = Cursors.Arrow;
        }

        //删除选中的短信记录
        private void tsb_Delete_Click(object sender, EventArgs e)
        {
            int[] indexs = table1.SelectedIndicies;
            if (indexs == null || indexs.Length < 1)
            {
                MessageBox.Show("请选择要删除的短信记录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!commonclass.Ask_ConfirmDel(string.Format("您确认删除选中的{0}条短信记录吗?", indexs.Length)))
                return;
            int ndel = 0;
            // Walks the selection from its end so that, with indexes in ascending order, RemoveAt
            // never shifts a row that is still to be deleted.
            for (int i = indexs.Length - 1; i >= 0; i--)
            {
                // Cells[1] holds sms_id. A row stays in the table unless exactly one record was
                // deleted, so ndel counts only confirmed deletions.
                if (DataParam.Execcommand("delete from wg_smshis where sms_id=?", table1.TableModel.Rows[indexs[i]].Cells[1].Text) == 1)
                {
                    table1.TableModel.Rows.RemoveAt(indexs[i]);
                    ndel++;
                }
            }
            // Renumbers 序号 because removing rows leaves gaps in it.
            commonclass.BuildRowIndex(table1);
            AddMsg(string.Format("已删除{0}条短信记录", ndel));
        }

        //排序后重建序号
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Sorting reorders the rows, so 序号 is rebuilt to run 1..n again.
            commonclass.BuildRowIndex(table1);
        }

        private void tsb_Export_Click(object sender, EventArgs e)
        {
            if (table1.TableModel == null || table1.TableModel.Rows.Count < 1)
                return;
            string sFilePath = Basicfs.GetSavePathName("短信记录" + DateTime.Now.ToString("yyyyMMdd") + ".xls");
            // An empty path ends the export without writing a file.
            if (sFilePath == "")
                return;
            DataTable dt = new DataTable("smshis");
            // Column 0 (序号) is left out of the export, so both the sheet columns and dt have one
            // entry fewer, and table column c maps to index c - 1.
            ExeclColumn[] ec = new ExeclColumn[table1.ColumnModel.Columns.Count - 1];
            for (int c = 1; c < table1.ColumnModel.Columns.Count; c++)
            {
                dt.Columns.Add("c" + c, typeof(string));
                // Integer division, so the 320-wide 短信内容 column gives 45.
                ec[c - 1] = new ExeclColumn(table1.ColumnModel.Columns[c].Text, table1.ColumnModel.Columns[c].Width / 7, 0);
            }
            foreach (Row r in table1.TableModel.Rows)
            {
                DataRow dr = dt.NewRow();
                for (int c = 1; c < table1.ColumnModel.Columns.Count; c++) dr[c - 1] = r.Cells[c].Text;
                dt.Rows.Add(dr);
            }
            if (DataToXSL.CreateXLS("短信记录", ec, dt, sFilePath, true))
                MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
