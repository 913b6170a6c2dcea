using System;
using System.Data;
using System.Windows.Forms;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// 费用明细: the lines of one receipt (rows of wg_feerecs_his, or of wg_feerecs_back for an
    /// undone one) handed over by loaddata, with their totals.
    /// </summary>
    public partial class frmFeeBackmx : Form
    {
        public frmFeeBackmx()
        {
            InitializeComponent();
            InitDataGridView();
        }

        private void InitDataGridView()
        {
            table1.BeginUpdate();
            table1.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false),
                commonclass.getTextcolumn("项目编号", 60, 1, false, true, true),
                commonclass.getTextcolumn("收费项目", 100, 0, false, true, true),
                commonclass.getTextcolumn("起始日期", 80, 1, false, true, true),
                commonclass.getTextcolumn("截止日期", 80, 1, false, true, true),
                commonclass.getTextcolumn("起数", 60, 2, false, true, true),
                commonclass.getTextcolumn("止数", 60, 2, false, true, true),
                commonclass.getTextcolumn("数量", 60, 2, false, true, true),
                commonclass.getTextcolumn("单价", 60, 2, false, true, true),
                commonclass.getTextcolumn("倍率", 50, 2, false, true, true),
                commonclass.getTextcolumn("应收金额", 70, 2, false, true, true),
                commonclass.getTextcolumn("优惠金额", 70, 2, false, true, true),
                commonclass.getTextcolumn("滞纳金", 60, 2, false, true, true),
                commonclass.getTextcolumn("实收金额", 70, 2, false, true, true),
                commonclass.getTextcolumn("备注", 100, 0, false, true, true) });
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            table1.FullRowSelect = true;
            table1.EndUpdate();
        }

        /// <summary>
        /// Every amount column goes through here, so amounts always show exactly two decimals. For
        /// example, 12.5 shows as 12.50.
        /// </summary>
        private static string money(DataRow dr, string scol)
        {
            return Basicfs.getdecimal(dr[scol].ToString()).ToString("0.00");
        }

        /// <summary>Shows the given lines, one row each, and their totals below the grid.</summary>
        public void loaddata(DataRow[] drs)
        {
            // The totals add the unrounded values, not the two-decimal text in the cells, so they
            // can differ from adding up the grid by eye. For example, three lines of 1.004 each
            // show 1.00, yet the total shows 3.01.
            decimal ftotal = 0.00M, fyouhui = 0.00M, fzlj = 0.00M, fss = 0.00M;
            // An empty array gives an empty grid and a footer of 共0项 with every total at 0.00.
            Row[] rows = new Row[drs.Length];
            for (int i = 0; i < drs.Length; i++)
            {
                DataRow dr = drs[i];
                rows[i] = new Row();
                rows[i].Cells.Add(new Cell((i + 1).ToString()));
                rows[i].Cells.Add(new Cell(dr["fee_no"].ToString()));
                rows[i].Cells.Add(new Cell(dr["fee_name"].ToString()));
                rows[i].Cells.Add(new Cell(dr["start_time"].ToString()));
                rows[i].Cells.Add(new Cell(dr["end_time"].ToString()));
                // "0.##" drops trailing zeros, so a reading of 12.50 shows as 12.5 and 3.00 shows
                // as 3.
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dr["last_num"].ToString()).ToString("0.##")));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dr["this_num"].ToString()).ToString("0.##")));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dr["fee_num"].ToString()).ToString("0.##")));
                // The price keeps at least two and at most four decimals. For example, 1.2 shows
                // as 1.20.
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dr["fee_price"].ToString()).ToString("0.00##")));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(dr["fee_bl"].ToString()).ToString("0.##")));
                rows[i].Cells.Add(new Cell(money(dr, "fee_total")));
                rows[i].Cells.Add(new Cell(money(dr, "fee_youhui")));
                rows[i].Cells.Add(new Cell(money(dr, "fee_zllater")));
                rows[i].Cells.Add(new Cell(money(dr, "fee_ss")));
                rows[i].Cells.Add(new Cell(dr["fee_note"].ToString()));
                ftotal += Basicfs.getdecimal(dr["fee_total"].ToString());
                fyouhui += Basicfs.getdecimal(dr["fee_youhui"].ToString());
                fzlj += Basicfs.getdecimal(dr["fee_zllater"].ToString());
                fss += Basicfs.getdecimal(dr["fee_ss"].ToString());
            }
            table1.BeginUpdate();
            // A new model replaces the old one, so rows from an earlier call never remain.
            table1.TableModel = new TableModel(rows);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
            lab_total.Text = string.Format("共{0}项  应收金额:{1}  优惠金额:{2}  滞纳金:{3}  实收金额:{4}",
                drs.Length, ftotal.ToString("0.00"), fyouhui.ToString("0.00"), fzlj.ToString("0.00"), fss.ToString("0.00"));
        }
    }
}
