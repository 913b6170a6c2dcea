using System;
using System.Data;
using System.Windows.Forms;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// 费用明细: 一个房间的欠费(应收汇总与每期明细),由批量收费、预收抵扣、催费管理打开
    /// </summary>
    public partial class frmcuifeifeemx : Form
    {
        public frmcuifeifeemx()
        {
            InitializeComponent();
            // Both tables get the same twelve columns, so filltable can fill either one.
            InitDataGridView(table1);
            InitDataGridView(table2);
        }

        private void frmcuifeifeemx_Load(object sender, EventArgs e)
        {
            this.CancelButton = BN_Close;
        }

        private void InitDataGridView(XPTable.Models.Table tb)
        {
            tb.BeginUpdate();
            // Column order must match the order in which filltable adds cells, so adding or moving
            // a column means changing both.
            tb.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false),
                commonclass.getTextcolumn("收费项目", 100, 1, false, true, true),
                commonclass.getTextcolumn("起始日期", 80, 1, false, true, true),
                commonclass.getTextcolumn("截止日期", 80, 1, false, true, true),
                commonclass.getTextcolumn("数量", 60, 2, false, true, true),
                commonclass.getTextcolumn("单价", 60, 2, false, true, true),
                commonclass.getTextcolumn("倍率", 50, 2, false, true, true),
                commonclass.getTextcolumn("应收金额", 70, 2, false, true, true),
                commonclass.getTextcolumn("滞纳金", 60, 2, false, true, true),
                commonclass.getTextcolumn("优惠金额", 70, 2, false, true, true),
                commonclass.getTextcolumn("应收合计", 70, 2, false, true, true),
                commonclass.getTextcolumn("备注", 120, 1, false, true, true) });
            tb.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            commonclass.ResetTable(tb, commonclass.TableRowDefaultHeight, "");
            tb.FullRowSelect = true;
            tb.EndUpdate();
        }

        /// <summary>
        /// drlist: 每个收费项目一行的应收汇总; drmx: 每期一行的应收明细
        /// </summary>
        public void loaddata(DataRow[] drlist, DataRow[] drmx)
        {
            // Only the summary rows feed the label. The detail sum is discarded, so the label
            // reflects 应收汇总 alone.
            decimal dtotal = filltable(table1, drlist);
            filltable(table2, drmx);
            lab_total.Text = "应收合计:" + dtotal.ToString("0.00") + "元";
        }

        private decimal filltable(XPTable.Models.Table tb, DataRow[] drs)
        {
            decimal dsum = 0.00M;
            // A null array returns 0 and leaves tb showing whatever rows it had, while an empty
            // array clears it.
            if (drs == null) return dsum;
            Row[] rows = new Row[drs.Length];
            for (int i = 0; i < drs.Length; i++)
            {
                // FEE_SS is parsed once, so the total and the 应收合计 column use one value. The sum
                // keeps full precision, and only the cells round to two places.
                decimal dss = Basicfs.getdecimal(drs[i]["FEE_SS"].ToString());
                dsum += dss;
                rows[i] = new Row();
                // 序号 is the 1-based position in drs, not a stored key.
                rows[i].Cells.Add(new Cell((i + 1).ToString()));
                rows[i].Cells.Add(new Cell(drs[i]["FEE_NAME"].ToString()));
                rows[i].Cells.Add(new Cell(drs[i]["START_TIME"].ToString()));
                rows[i].Cells.Add(new Cell(drs[i]["END_TIME"].ToString()));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(drs[i]["FEE_NUM"].ToString()).ToString("0.00")));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(drs[i]["FEE_PRICE"].ToString()).ToString("0.0000")));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(drs[i]["FEE_BL"].ToString()).ToString("0.00")));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(drs[i]["FEE_TOTAL"].ToString()).ToString("0.00")));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(drs[i]["FEE_ZNJ"].ToString()).ToString("0.00")));
                rows[i].Cells.Add(new Cell(Basicfs.getdecimal(drs[i]["FEE_YOUHUI"].ToString()).ToString("0.00")));
                rows[i].Cells.Add(new Cell(dss.ToString("0.00")));
                rows[i].Cells.Add(new Cell(drs[i]["FEE_NOTE"].ToString()));
            }
            tb.BeginUpdate();
            // The whole model is replaced, so each call reloads rather than appends.
            tb.TableModel = new TableModel(rows);
            tb.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            tb.EndUpdate();
            return dsum;
        }

        private void BN_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
