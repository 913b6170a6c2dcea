using System;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 阶梯计费设置: the step price table (wg_stepsz) of one meter-read fee item, opened from
    /// frmFeeItem's BN_stepsz through frmMain.Showstepsz. Readings are billed by
    /// Basicfs.get_steptotal over these rows in step_id order.
    /// </summary>
    public partial class frmstepsz : DevComponents.DotNetBar.Office2007Form
    {
        private string s_fee_no = "";
        private string s_fee_name = "";

        private PagePower pagepower = new PagePower("frmFeeItem");

        public frmstepsz()
        {
            InitializeComponent();
            // The window starts at the working-area size, and Load maximizes it.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            InitDataGridView();
            // The step table is part of the fee item's settings, so it follows its modify right.
            if (pagepower.power_modify == 0)
            {
                BN_Add.Visible = false;
                BN_Modify.Visible = false;
                BN_Delete.Visible = false;
            }
        }

        private void frmstepsz_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        private void InitDataGridView()
        {
            table1.BeginUpdate();
            table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
                commonclass.getTextcolumn("序号", 40, HorizontalAlignment.Right, false, true, false, "", 0),
                commonclass.getTextcolumn("项目编号", 80, HorizontalAlignment.Center, false, true, true, "fee_no", 1),
                commonclass.getTextcolumn("阶梯级别", 80, HorizontalAlignment.Right, false, true, true, "step_id", 2),
                commonclass.getTextcolumn("最小值", 80, HorizontalAlignment.Right, false, true, true, "ws_minp", 3),
                commonclass.getTextcolumn("最大值", 80, HorizontalAlignment.Right, false, true, true, "ws_maxp", 4),
                commonclass.getTextcolumn("价格", 80, HorizontalAlignment.Right, false, true, true, "ws_price", 5),
                commonclass.getTextcolumn("备注", 200, HorizontalAlignment.Left, false, true, true, "ws_note", 6)
            });
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new XPTable.Models.TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight_big;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        /// <summary>
        /// Shows the steps of fee item sfee_no (named sfee_name); frmMain calls it again when the
        /// open window is asked for another item.
        /// </summary>
        public void loadresc(string sfee_no, string sfee_name)
        {
            s_fee_no = sfee_no;
            s_fee_name = sfee_name;
            this.Text = "阶梯计费设置-" + sfee_name;
            tabPage1.Text = "[" + sfee_no + "]" + sfee_name + "-阶梯价格";
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight_big, "");
            // The reset drops any selection, so row actions stay off until a new row is picked.
            BN_Modify.Enabled = false;
            BN_Delete.Enabled = false;

            DataSet ds = new DataSet();
            // Rows come in step_id order, the same order used for billing. With none found, the
            // table stays empty from the reset above.
            int n = DataParam.Readdata("select * from wg_stepsz where fee_no=? order by step_id", ref ds, sfee_no);
            if (n < 1) return;
            XPTable.Models.Row[] rows = new XPTable.Models.Row[n];
            for (int i = 0; i < n; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                // The first cell is the 1-based display position, not a stored column.
                rows[i] = new XPTable.Models.Row(new string[] { (i + 1).ToString(), dr["fee_no"].ToString(), dr["step_id"].ToString(),
                    dr["ws_minp"].ToString(), dr["ws_maxp"].ToString(), dr["ws_price"].ToString(), dr["ws_note"].ToString() });
            }
            table1.BeginUpdate();
            table1.TableModel = new XPTable.Models.TableModel(rows);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight_big;
            table1.EndUpdate();
        }

        private void BN_Add_Click(object sender, EventArgs e)
        {
            // Nothing can be added until loadresc has set a fee item.
            if (s_fee_no == "") return;
            frmstepprice_add frm = new frmstepprice_add("阶梯计费-添加", true);
            if (frm.ShowDialog() != DialogResult.OK) return;
            stepszrec rec = new stepszrec();
            rec.fee_no = s_fee_no;
            rec.step_id = frm.step_id.Text;
            rec.ws_minp = frm.ws_minp.Text;
            rec.ws_maxp = frm.ws_maxp.Text;
            rec.ws_price = frm.ws_price.Text;
            rec.ws_note = frm.ws_note.Text;

            DataSet ds = new DataSet();
            // A level may exist only once per fee item, since modify and delete address rows by
            // fee_no and step_id.
            if (DataParam.Readdata("select * from wg_stepsz where fee_no=? and step_id=?", ref ds, rec.fee_no, rec.step_id) > 0)
            {
                MessageBox.Show("阶梯级别" + rec.step_id + "已存在,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Numeric fields are stored through Basicfs.getdecimal while the note is stored as
            // typed. Anything other than exactly one inserted row counts as failure.
            if (DataParam.Execcommand("insert into wg_stepsz(fee_no, step_id, ws_minp, ws_maxp, ws_price, ws_note) values(?,?,?,?,?,?)",
                rec.fee_no, rec.step_id, Basicfs.getdecimal(rec.ws_minp), Basicfs.getdecimal(rec.ws_maxp), Basicfs.getdecimal(rec.ws_price), rec.ws_note) != 1)
            {
                MessageBox.Show("添加失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The whole table is reloaded so the new level appears in step_id order.
            loadresc(s_fee_no, s_fee_name);
            AddMsg("添加成功!");
        }

        private void BN_Modify_Click(object sender, EventArgs e)
        {
            int[] rows = table1.SelectedIndicies;
            // Only the first selected row is edited.
            if (rows == null || rows.Length < 1) return;
            XPTable.Models.Row r = table1.TableModel.Rows[rows[0]];
            frmstepprice_add frm = new frmstepprice_add("阶梯计费-修改", false);
            frm.step_id.Text = r.Cells[2].Text;
            frm.ws_minp.Text = r.Cells[3].Text;
            frm.ws_maxp.Text = r.Cells[4].Text;
            frm.ws_price.Text = r.Cells[5].Text;
            frm.ws_note.Text = r.Cells[6].Text;
            // step_id is part of the update key, so it cannot be changed here; to change a level,
            // delete it and add it again.
            frm.step_id.Enabled = false;
            if (frm.ShowDialog() != DialogResult.OK) return;
            // The key is the row's original step_id cell, which matches the dialog's value because
            // step_id was disabled.
            if (DataParam.Execcommand("update wg_stepsz set ws_minp=?, ws_maxp=?, ws_price=?, ws_note=? where fee_no=? and step_id=?",
                Basicfs.getdecimal(frm.ws_minp.Text), Basicfs.getdecimal(frm.ws_maxp.Text), Basicfs.getdecimal(frm.ws_price.Text), frm.ws_note.Text,
                s_fee_no, r.Cells[2].Text) < 0)
            {
                MessageBox.Show("修改失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The grid row is updated in place rather than reloaded; its position stays valid
            // because step_id cannot change.
            r.Cells[3].Text = frm.ws_minp.Text;
            r.Cells[4].Text = frm.ws_maxp.Text;
            r.Cells[5].Text = frm.ws_price.Text;
            r.Cells[6].Text = frm.ws_note.Text;
            AddMsg("修改成功!");
        }

        private void BN_Delete_Click(object sender, EventArgs e)
        {
            int[] rows = table1.SelectedIndicies;
            if (rows == null || rows.Length < 1) return;
            if (MessageBox.Show("您的确要删除本行吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            // Exactly one row must be removed for the delete to count as done.
            if (DataParam.Execcommand("delete from wg_stepsz where fee_no=? and step_id=?", s_fee_no, table1.TableModel.Rows[rows[0]].Cells[2].Text) != 1)
            {
                MessageBox.Show("删除失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            table1.BeginUpdate();
            table1.TableModel.Rows.RemoveAt(rows[0]);
            table1.EndUpdate();
            // Removing a row leaves a gap in the position numbers, so the index column is rebuilt.
            commonclass.BuildRowIndex(table1);
            // No row is selected after the removal, so the row actions are turned off.
            BN_Modify.Enabled = false;
            BN_Delete.Enabled = false;
            AddMsg("删除成功!");
        }

        private void BN_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] rows = table1.SelectedIndicies;
            bool bsel = rows != null && rows.Length > 0;
            BN_Modify.Enabled = bsel;
            BN_Delete.Enabled = bsel;
        }

        private void table1_DoubleClick(object sender, EventArgs e)
        {
            // Double-click bypasses the hidden buttons, so it checks the modify right itself.
            if (pagepower.power_modify == 0) return;
            BN_Modify_Click(null, null);
        }

        private void table1_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key bypasses the hidden buttons, so it checks the modify right itself.
            if (e.KeyCode == Keys.Delete && pagepower.power_modify == 1)
                BN_Delete_Click(null, null);
        }

        private void frmstepsz_FormClosed(object sender, FormClosedEventArgs e)
        {
            AddMsg("Ready");
        }
    }
}
