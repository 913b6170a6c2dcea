using System;
using System.Data;
using System.Windows.Forms;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// 系统初始化(仅admin): 第1页按选项清除数据, 第2页按房间编号清除, 第3页按收费票据清除.
    /// frmMain.BN_Sysinit_Click 在确定后读 customTabControl1.SelectedIndex、checkBoxX1/checkBoxX3、t_userid、sinitfph 执行.
    /// </summary>
    public partial class frmSysinit : Form
    {
        /// <summary>第3页选中的票据号, 逗号分隔</summary>
        public string sinitfph = "";

        public frmSysinit()
        {
            InitializeComponent();
            InitDataGridView();
        }

        private void frmSysinit_Load(object sender, EventArgs e)
        {
            this.AcceptButton = this.BN_OK;
            this.CancelButton = this.BN_Cancel;
        }

        private void InitDataGridView()
        {
            table1.BeginUpdate();
            table1.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false, "", 0),
                commonclass.getCheckBoxColumn("选择", 40, 1, true, true, true, "", 1),
                commonclass.getTextcolumn("票据号", 120, 1, false, true, true, "fph_id", 2),
                commonclass.getTextcolumn("收费时间", 130, 1, false, true, true, "pay_time", 3),
                commonclass.getTextcolumn("应收金额", 80, 2, false, true, true, "fee_total", 4),
                commonclass.getTextcolumn("实收金额", 80, 2, false, true, true, "fee_total_ss", 5),
                commonclass.getTextcolumn("收款人", 80, 1, false, true, true, "fee_man", 6)});
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        //选择客户
        private void BN_seluser_Click(object sender, EventArgs e)
        {
            string s = AppStart.roomselshow();
            // An empty result from the picker is treated as a cancel, and the previous room number
            // stays.
            if (s != "") t_userid.Text = s;
        }

        private void BN_selfphuser_Click(object sender, EventArgs e)
        {
            string s = AppStart.roomselshow();
            if (s == "") return;
            t_fphuser.Text = s;
            // The handler does not use its arguments, so passing nulls is enough to reload the
            // ticket list.
            BN_findfph_Click(null, null);
        }

        //列出客户的收费票据
        private void BN_findfph_Click(object sender, EventArgs e)
        {
            // The table is cleared first, so an empty room number or a failed query leaves no
            // earlier tickets that could still be ticked.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            if (t_fphuser.Text.Trim() == "") return;
            DataTable dt = DataParam.Read("select fph_id, pay_time, fee_total, fee_total_ss, fee_man from wg_feefph where user_id=? order by pay_time desc", t_fphuser.Text.Trim());
            if (dt == null)
            {
                MessageBox.Show("查询失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Row[] rows = new Row[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                rows[i] = new Row();
                rows[i].Cells.Add(new Cell((i + 1).ToString()));
                // Each ticket starts unticked. Only rows the user ticks end up in sinitfph.
                rows[i].Cells.Add(new Cell("", false));
                rows[i].Cells.Add(new Cell(dt.Rows[i]["fph_id"].ToString()));
                rows[i].Cells.Add(new Cell(dt.Rows[i]["pay_time"].ToString()));
                rows[i].Cells.Add(new Cell(dt.Rows[i]["fee_total"].ToString()));
                rows[i].Cells.Add(new Cell(dt.Rows[i]["fee_total_ss"].ToString()));
                rows[i].Cells.Add(new Cell(dt.Rows[i]["fee_man"].ToString()));
            }
            table1.BeginUpdate();
            table1.TableModel = new TableModel(rows);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
        }

        private void t_fphuser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) BN_findfph_Click(null, null);
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (customTabControl1.SelectedIndex == 0)
            {
                if (!checkBoxX1.Checked && !checkBoxX3.Checked)
                {
                    MessageBox.Show("请选择要初始化的数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Setting DialogResult back to None keeps the modal dialog open, so frmMain
                    // never acts on a first page with neither option ticked.
                    this.DialogResult = DialogResult.None;
                }
            }
            else if (customTabControl1.SelectedIndex == 1)
            {
                if (t_userid.Text.Trim() == "")
                {
                    t_userid.Focus();
                    MessageBox.Show("请输入房间编号!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;
                }
                // The trimmed id is written back because frmMain reads t_userid.Text after the
                // dialog closes.
                t_userid.Text = t_userid.Text.Trim();
            }
            else
            {
                // Rebuilt from scratch on every OK, so a retry after unticking rows does not keep
                // ticket numbers from an earlier pass.
                sinitfph = "";
                for (int i = 0; i < table1.TableModel.Rows.Count; i++)
                {
                    // Cell 1 is the 选择 check box and cell 2 is fph_id. Two ticked rows "A1" and
                    // "B2" give "A1,B2", with no trailing comma.
                    if (table1.TableModel.Rows[i].Cells[1].Checked)
                        sinitfph += (sinitfph == "" ? "" : ",") + table1.TableModel.Rows[i].Cells[2].Text;
                }
                if (sinitfph == "")
                {
                    MessageBox.Show("请选择要清除的收费票据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                }
            }
        }
    }
}
