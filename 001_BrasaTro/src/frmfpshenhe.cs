using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// 票据审阅: one receipt (wg_feefph) with its fee lines (wg_feerecs_his), opened by frmFeehis
    /// (double-click, 审核票据信息). BN_shenhe closes it with OK, which the caller takes as the
    /// review; in view-only mode the caller hides BN_shenhe.
    /// </summary>
    public partial class frmfpshenhe : DevComponents.DotNetBar.Office2007Form
    {
        public frmfpshenhe()
        {
            InitializeComponent();
            table1.BeginUpdate();
            // The column order must match the order of the values in each Row built in loaddata:
            // 11 columns, starting with 序号.
            table1.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false),
                commonclass.getTextcolumn("收费项目", 110, 1, false, true, true),
                commonclass.getTextcolumn("计费起始", 80, 1, false, true, true),
                commonclass.getTextcolumn("计费结束", 80, 1, false, true, true),
                commonclass.getTextcolumn("数量", 60, 2, false, true, true),
                commonclass.getTextcolumn("单价", 60, 2, false, true, true),
                commonclass.getTextcolumn("应收金额", 70, 2, false, true, true),
                commonclass.getTextcolumn("滞纳金", 60, 2, false, true, true),
                commonclass.getTextcolumn("优惠金额", 60, 2, false, true, true),
                commonclass.getTextcolumn("实收金额", 70, 2, false, true, true),
                commonclass.getTextcolumn("备注", 120, 1, false, true, true) });
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            table1.FullRowSelect = true;
            table1.EndUpdate();
        }

        /// <summary>
        /// Shows receipt fph_id of room user_id; false (after a message) when it is not there.
        /// user_name is shown when the receipt itself has no name.
        /// </summary>
        public bool loaddata(string user_id, string fph_id, string user_name)
        {
            // Both fph_id and user_id must match, so a receipt number that belongs to another room
            // is reported as missing.
            DataTable dt = DataParam.Read("select * from wg_feefph where fph_id=? and user_id=?", fph_id, user_id);
            // Zero rows or more than one row counts as missing. The form is left unfilled and the
            // caller gets false.
            if (dt == null || dt.Rows.Count != 1)
            {
                MessageBox.Show("系统错误,单据不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            DataRow dr = dt.Rows[0];
            t_fph_id.Text = fph_id;
            t_user_id.Text = user_id;
            // A DBNull user_name also gives "", so a null name on the receipt falls back to the
            // caller's user_name.
            t_user_name.Text = dr["user_name"].ToString() != "" ? dr["user_name"].ToString() : user_name;
            t_pay_time.Text = dr["pay_time"].ToString();
            t_payment.Text = dr["payment"].ToString();
            t_pay_man.Text = dr["pay_man"].ToString();
            // Amounts are shown with two decimals, e.g. 12.5 shows as "12.50".
            t_fee_total_ss.Text = Basicfs.getdecimal(dr["fee_total_ss"].ToString()).ToString("0.00");
            t_fph_note.Text = dr["fph_note"].ToString();
            // Only the status "1" counts as reviewed. Any other value, including empty, shows 未审核
            // and leaves BN_shenhe as it was.
            if (dr["fph_shenhe_status"].ToString() == "1")
            {
                // A reviewed receipt shows who reviewed it and cannot be reviewed again.
                lab_shenhe.Text = "已审核: " + dr["fph_shenhe_man"].ToString() + " " + dr["fph_shenhe_time"].ToString();
                BN_shenhe.Enabled = false;
            }
            else
            {
                lab_shenhe.Text = "未审核";
            }

            // Lines are matched by fph_id alone and sorted by fee_no and then start_time. 序号
            // numbers them from 1 in that order.
            DataTable dtmx = DataParam.Read("select * from wg_feerecs_his where fph_id=? order by fee_no, start_time", fph_id);
            table1.BeginUpdate();
            // Clearing first makes a repeated call replace the rows instead of appending to them.
            table1.TableModel.Rows.Clear();
            // A null detail table leaves the grid empty, but the method still returns true.
            if (dtmx != null)
            {
                for (int i = 0; i < dtmx.Rows.Count; i++)
                {
                    DataRow r = dtmx.Rows[i];
                    table1.TableModel.Rows.Add(new Row(new string[] {
                        (i + 1).ToString(),
                        r["fee_name"].ToString(),
                        r["start_time"].ToString(),
                        r["end_time"].ToString(),
                        Basicfs.getdecimal(r["fee_num"].ToString()).ToString("0.00"),
                        Basicfs.getdecimal(r["fee_price"].ToString()).ToString("0.00"),
                        Basicfs.getdecimal(r["fee_total"].ToString()).ToString("0.00"),
                        Basicfs.getdecimal(r["fee_zllater"].ToString()).ToString("0.00"),
                        Basicfs.getdecimal(r["fee_youhui"].ToString()).ToString("0.00"),
                        Basicfs.getdecimal(r["fee_ss"].ToString()).ToString("0.00"),
                        r["fee_note"].ToString() }));
                }
            }
            table1.EndUpdate();
            return true;
        }

        private void frmfpshenhe_Load(object sender, EventArgs e)
        {
            // Esc acts as BN_Cancel.
            this.CancelButton = BN_Cancel;
        }
    }
}
