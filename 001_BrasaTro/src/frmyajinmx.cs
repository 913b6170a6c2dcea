using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// 押金明细 / 预收款明细: every receipt line of one room in one fee class (fee_lb "02" deposit,
    /// "03" prepayment) from wg_feerecs_his, with the balance the parent screens (frmyajincx,
    /// frmysyetj) show: received plus refunded, refunds being stored negative.
    /// </summary>
    public partial class frmyajinmx : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// user_id and fee_lb must be set before loaddata is called, since both go straight into
        /// the query filter.
        /// </summary>
        public string user_id = "";
        public string fee_lb = "";

        public frmyajinmx()
        {
            InitializeComponent();
            table1.BeginUpdate();
            table1.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false),
                commonclass.getTextcolumn("流水号", 110, 1, false, true, true),
                commonclass.getTextcolumn("收支状态", 60, 1, false, true, true),
                commonclass.getTextcolumn("收费项目", 100, 1, false, true, true),
                commonclass.getNumbercolumn("金额", 80, 2, false, true, true, "fee_ss", 4),
                commonclass.getTextcolumn("收款方式", 80, 1, false, true, true),
                commonclass.getTextcolumn("收款人", 70, 1, false, true, true),
                commonclass.getTextcolumn("收款时间", 130, 1, false, true, true),
                commonclass.getTextcolumn("备注", 150, 1, false, true, true) });
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            table1.FullRowSelect = true;
            table1.EndUpdate();
        }

        public void loaddata()
        {
            decimal dec_in = 0.00m, dec_out = 0.00m;
            // Rows are ordered by pay time and then serial number, so the 序号 column follows
            // payment order. Both filter values are passed as parameters rather than spliced in.
            DataTable dt = DataParam.Read("select * from wg_feerecs_his where fee_classid=? and user_id=? order by pay_time, fph_id", fee_lb, user_id);
            table1.BeginUpdate();
            table1.TableModel.Rows.Clear();
            // With no result the table stays empty and all three totals show 0.00.
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow r = dt.Rows[i];
                    decimal dss = Basicfs.getdecimal(r["fee_ss"].ToString());
                    // Only fee_status "1" counts as an outflow; any other value, including empty,
                    // is counted as income.
                    bool bout = r["fee_status"].ToString() == "1";
                    // Both sums keep the stored sign, so the balance is their plain sum: income
                    // 500.00 and an outflow stored as -200.00 give 300.00.
                    if (bout) dec_out += dss; else dec_in += dss;
                    Row row = new Row();
                    row.Cells.Add(new Cell((i + 1).ToString()));
                    row.Cells.Add(new Cell(r["fph_id"].ToString()));
                    row.Cells.Add(new Cell(bout ? "支出" : "收入"));
                    row.Cells.Add(new Cell(r["fee_name"].ToString()));
                    row.Cells.Add(new Cell(dss));
                    row.Cells.Add(new Cell(r["payment"].ToString()));
                    row.Cells.Add(new Cell(r["pay_man"].ToString()));
                    row.Cells.Add(new Cell(r["pay_time"].ToString()));
                    row.Cells.Add(new Cell(r["fee_note"].ToString()));
                    if (bout) row.ForeColor = Color.Blue;
                    table1.TableModel.Rows.Add(row);
                }
            }
            table1.EndUpdate();
            lab_total.Text = string.Format("房间编号:{0}  收入:{1}  支出:{2}  余额:{3}", user_id,
                dec_in.ToString("0.00"), dec_out.ToString("0.00"), (dec_in + dec_out).ToString("0.00"));
        }

        private void frmyajinmx_Load(object sender, EventArgs e)
        {
            this.CancelButton = BN_Close;
        }
    }
}
