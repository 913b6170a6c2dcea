using System;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 通知单格式: the notice and SMS templates of T_tongzhi, edited with frmmodelxg. class_id is
    /// the template's class, the position in frmmodelxg's class list ('0' the arrears notice
    /// print layout, '1' the arrears SMS, ...); frmcuifei_sms prints with the enabled
    /// (tz_status='1') template of class '0' and frmmodelxz lets the SMS screens pick one.
    /// </summary>
    public partial class frmFeeFormat : DevComponents.DotNetBar.Office2007Form
    {
        private PagePower pagepower = new PagePower("frmFeeFormat");

        public frmFeeFormat()
        {
            InitializeComponent();
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            InitDataGridView();
            ListRecs();
            setpower();
        }

        private void setpower()
        {
            // The modify permission also governs enabling and disabling, and double-click editing
            // checks it too.
            if (pagepower.power_insert == 0)
                BN_Add.Visible = false;
            if (pagepower.power_delete == 0)
                BN_Delete.Visible = false;
            if (pagepower.power_modify == 0)
            {
                BN_Modify.Visible = false;
                BN_Enable.Visible = false;
                BN_Disable.Visible = false;
            }
        }

        private void frmFeeFormat_Load(object sender, EventArgs e)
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
                commonclass.getTextcolumn("编号", 60, HorizontalAlignment.Center, false, true, true, "tz_id", 1),
                commonclass.getTextcolumn("类别", 120, HorizontalAlignment.Center, false, true, true, "class_name", 2),
                commonclass.getTextcolumn("标题", 120, HorizontalAlignment.Left, false, true, true, "tz_title", 3),
                commonclass.getTextcolumn("内容", 360, HorizontalAlignment.Left, false, true, false, "tz_content_1", 4),
                commonclass.getTextcolumn("结束语", 160, HorizontalAlignment.Left, false, true, false, "tz_content_2", 5),
                commonclass.getTextcolumn("启用状态", 60, HorizontalAlignment.Center, false, true, true, "tz_status", 6),
                commonclass.getTextcolumn("备注", 120, HorizontalAlignment.Left, false, true, false, "tz_note", 7),
                commonclass.getTextcolumn("类别代码", 60, HorizontalAlignment.Center, false, false, false, "class_id", 8)
            });
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new XPTable.Models.TableModel();
            // ListRecs and its ResetTable call use the same row height of 60. Keep all three in
            // step.
            table1.TableModel.RowHeight = 60;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        // The template classes in frmmodelxg's order: class_id is the position in this list.
        private static readonly string[] classnames = { "费用通知打印模版", "费用通知手机短信", "收款确认手机短信",
            "通知公告手机短信", "生日祝福手机短信", "节日祝福手机短信", "报修通知手机短信", "维修确认手机短信", "其它类型" };

        /// <summary>
        /// An empty or out-of-range class_id shows as 其它类型. The empty check keeps a blank value
        /// from showing as the first class, whatever getint returns for it. For example, "3" shows
        /// 通知公告手机短信 and "12" shows 其它类型.
        /// </summary>
        private static string get_class_text(string s_id)
        {
            int i = Basicfs.getint(s_id);
            if (s_id != "" && i >= 0 && i < classnames.Length)
                return classnames[i];
            return "其它类型";
        }

        private int ListRecs()
        {
            // Rebuilding the grid clears the selection, so the buttons that need a row stay
            // disabled until one is chosen again. An empty or failed read leaves the grid empty
            // and returns 0.
            commonclass.ResetTable(table1, 60, "");
            BN_Modify.Enabled = false;
            BN_Delete.Enabled = false;
            BN_Enable.Enabled = false;
            BN_Disable.Enabled = false;
            DataSet ds = new DataSet();
            int n = AppStart.DataResp.Readdata("select * from T_tongzhi order by class_id, tz_id", ref ds);
            if (n < 1) return 0;
            XPTable.Models.Row[] rows = new XPTable.Models.Row[n];
            for (int i = 0; i < n; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                // The cell positions must follow the column model. Modify, delete and the status
                // buttons read tz_id from cell 1, the status text from cell 6 and class_id from
                // cell 8.
                rows[i] = new XPTable.Models.Row(new string[] { (i + 1).ToString(), dr["tz_id"].ToString(),
                    get_class_text(dr["class_id"].ToString()), dr["tz_title"].ToString(), dr["tz_content_1"].ToString(),
                    dr["tz_content_2"].ToString(), dr["tz_status"].ToString() == "1" ? "启用" : "停用", dr["tz_note"].ToString(),
                    dr["class_id"].ToString() });
            }
            table1.BeginUpdate();
            table1.TableModel = new XPTable.Models.TableModel(rows);
            table1.TableModel.RowHeight = 60;
            table1.EndUpdate();
            return n;
        }

        private void BN_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ListRecs();
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
        }

        private void BN_Add_Click(object sender, EventArgs e)
        {
            // The flag is true only while the dialog is open; both the OK path and the cancel path
            // reset it.
            AppStart.sysShowDialogBox = true;
            frmmodelxg frm = new frmmodelxg();
            frm.Text = "模版-添加";
            if (frm.ShowDialog() != DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                return;
            }
            AppStart.sysShowDialogBox = false;
            string seq = "";
            if (!Dataapps.getsequence_short("T_tongzhi", ref seq))
            {
                MessageBox.Show("获得序列号失败,请检查网络或服务器是否正常", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // class_id is stored as the combo index, so frmmodelxg's class list and classnames
            // must keep the same order. A new template always starts enabled.
            if (DataParam.Execcommand("insert into T_tongzhi(tz_id, class_id, tz_title, tz_content_1, tz_content_2, tz_status, tz_note) values(?,?,?,?,?,?,?)",
                seq, frm.class_id.SelectedIndex.ToString(), frm.tz_title.Text, frm.tz_content_1.Text, frm.tz_content_2.Text, "1", frm.tz_note.Text) != 1)
            {
                MessageBox.Show("添加失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ListRecs();
            AddMsg("添加成功!");
        }

        private void BN_Modify_Click(object sender, EventArgs e)
        {
            int[] sel = table1.SelectedIndicies;
            if (sel == null || sel.Length < 1) return;
            XPTable.Models.Row r = table1.TableModel.Rows[sel[0]];
            AppStart.sysShowDialogBox = true;
            frmmodelxg frm = new frmmodelxg();
            int iclass = Basicfs.getint(r.Cells[8].Text);
            // A class outside the combo's range leaves the combo at its initial selection.
            if (iclass >= 0 && iclass < frm.class_id.Items.Count) frm.class_id.SelectedIndex = iclass;
            frm.tz_title.Text = r.Cells[3].Text;
            frm.tz_content_1.Text = r.Cells[4].Text;
            frm.tz_content_2.Text = r.Cells[5].Text;
            frm.tz_note.Text = r.Cells[7].Text;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                return;
            }
            AppStart.sysShowDialogBox = false;
            // Only a negative result counts as failure here, so an update that matched no row
            // still refreshes the grid. Add and delete instead require exactly one affected row.
            if (DataParam.Execcommand("update T_tongzhi set class_id=?, tz_title=?, tz_content_1=?, tz_content_2=?, tz_note=? where tz_id=?",
                frm.class_id.SelectedIndex.ToString(), frm.tz_title.Text, frm.tz_content_1.Text, frm.tz_content_2.Text, frm.tz_note.Text, r.Cells[1].Text) < 0)
            {
                MessageBox.Show("修改失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The row is updated in place without a reload. It keeps its position even if its
            // class changed; 查询 lists the rows in class order again.
            r.Cells[2].Text = get_class_text(frm.class_id.SelectedIndex.ToString());
            r.Cells[3].Text = frm.tz_title.Text;
            r.Cells[4].Text = frm.tz_content_1.Text;
            r.Cells[5].Text = frm.tz_content_2.Text;
            r.Cells[7].Text = frm.tz_note.Text;
            r.Cells[8].Text = frm.class_id.SelectedIndex.ToString();
            AddMsg("修改成功!");
        }

        private void BN_Delete_Click(object sender, EventArgs e)
        {
            int[] sel = table1.SelectedIndicies;
            if (sel == null || sel.Length < 1) return;
            if (!commonclass.Ask_ConfirmDel("您的确要删除模版<" + table1.TableModel.Rows[sel[0]].Cells[3].Text + ">吗?"))
                return;
            if (DataParam.Execcommand("delete from T_tongzhi where tz_id=?", table1.TableModel.Rows[sel[0]].Cells[1].Text) != 1)
            {
                MessageBox.Show("删除失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            table1.BeginUpdate();
            table1.TableModel.Rows.RemoveAt(sel[0]);
            table1.EndUpdate();
            // Renumbers 序号 after the removal. With no row selected, every button that needs one is
            // disabled.
            commonclass.BuildRowIndex(table1);
            BN_Modify.Enabled = false;
            BN_Delete.Enabled = false;
            BN_Enable.Enabled = false;
            BN_Disable.Enabled = false;
            AddMsg("删除成功!");
        }

        /// <summary>
        /// Sets the selected template's tz_status; the screens that use a template take the
        /// enabled ones.
        /// </summary>
        private void set_status(string sstatus)
        {
            int[] sel = table1.SelectedIndicies;
            if (sel == null || sel.Length < 1) return;
            XPTable.Models.Row r = table1.TableModel.Rows[sel[0]];
            if (DataParam.Execcommand("update T_tongzhi set tz_status=? where tz_id=?", sstatus, r.Cells[1].Text) < 0)
            {
                MessageBox.Show("设置失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            r.Cells[6].Text = sstatus == "1" ? "启用" : "停用";
            // After a change, only the opposite action is offered.
            BN_Enable.Enabled = sstatus != "1";
            BN_Disable.Enabled = sstatus == "1";
        }

        private void BN_Enable_Click(object sender, EventArgs e)
        {
            set_status("1");
        }

        private void BN_Disable_Click(object sender, EventArgs e)
        {
            set_status("0");
        }

        private void BN_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] sel = table1.SelectedIndicies;
            bool bsel = sel != null && sel.Length > 0;
            BN_Modify.Enabled = bsel;
            BN_Delete.Enabled = bsel;
            // The buttons are decided by the shown text, so set_status and ListRecs must both
            // write exactly 启用 for an enabled template.
            BN_Enable.Enabled = bsel && table1.TableModel.Rows[sel[0]].Cells[6].Text != "启用";
            BN_Disable.Enabled = bsel && table1.TableModel.Rows[sel[0]].Cells[6].Text == "启用";
        }

        private void table1_DoubleClick(object sender, EventArgs e)
        {
            if (pagepower.power_modify == 0) return;
            BN_Modify_Click(null, null);
        }

        private void frmFeeFormat_FormClosed(object sender, FormClosedEventArgs e)
        {
            AddMsg("Ready");
        }
    }
}
