using System;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 客户类型管理: 小区的客户类型 (wg_wglx) 与每个类型的收费项目参数 (wglx_feeno).
    /// 添加/修改类型用 frmuserwglxadd, 修改收费项目参数用 frmwglxfeexg, 阶梯价格由
    /// frmMain.ShowStepPrice 打开 frmstepprice.
    /// </summary>
    public partial class frmUserWGlx : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Set while the constructor runs, so tv_city_AfterSelect ignores the selection events
        /// raised while the tree is being built.
        /// </summary>
        private bool isinit = false;
        private PagePower pagepower = new PagePower("frmUserWGlx");
        private DataSet dsfee_style = new DataSet();

        public frmUserWGlx()
        {
            // This is set before InitializeComponent so that events raised while controls are
            // created are also ignored. It is cleared once the first list has been loaded.
            isinit = true;
            InitializeComponent();
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            // Refreshed here, before build_city and ListRecs, because both splice this value raw
            // into an IN(...) list.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            // Fee styles are loaded once for the life of the form. If the query leaves no table,
            // style_name and style_no both return their input unchanged.
            AppStart.DataResp.Readdata("select * from wg_feestyle", ref dsfee_style);
            InitDataGridView();
            build_city();
            // The first load covers every accessible city and selects nothing.
            ListRecs("", "");
            setpower();
            isinit = false;
            AddMsg("Ready");
        }

        private void frmUserWGlx_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void setpower()
        {
            // Hiding buttons is only part of the gate. The add, modify, delete and fee-edit
            // handlers also check pagepower, so the double-click paths still respect these rights.
            if (pagepower.power_delete == 0) this.tsb_Delete.Visible = false;
            if (pagepower.power_insert == 0) this.tsb_Add.Visible = false;
            if (pagepower.power_modify == 0)
            {
                this.BN_Modify.Visible = false;
                this.BN_feexg.Visible = false;
            }
        }

        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        private void InitDataGridView()
        {
            XPTable.Models.ColumnAlignment C = XPTable.Models.ColumnAlignment.Center;
            table1.BeginUpdate();
            // Cell indexes used elsewhere follow this column order: 2 is wglx_id, 3 the type name,
            // 4 city_id, 5 the city name and 6 the note.
            table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
                commonclass.getTextcolumn("序号", 40, C, false, true, false),
                commonclass.getTextcolumn("记录状态", 40, C, false, false, false),
                commonclass.getTextcolumn("类型编码", 100, C, false, true, true),
                commonclass.getTextcolumn("客户类型", 160, C, false, true, true),
                commonclass.getTextcolumn("小区编码", 80, C, false, false, true),
                commonclass.getTextcolumn("所在小区", 140, C, false, true, true),
                commonclass.getTextcolumn("备注", 250, XPTable.Models.ColumnAlignment.Left, false, true, true)});
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new XPTable.Models.TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();

            table2.BeginUpdate();
            // The handlers read the fee number from cell 2 and the fee name from cell 3 of this
            // table.
            table2.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
                commonclass.getTextcolumn("序号", 40, C, false, true, false),
                commonclass.getTextcolumn("记录状态", 40, C, false, false, false),
                commonclass.getTextcolumn("项目编号", 70, C, false, true, true),
                commonclass.getTextcolumn("项目名称", 120, C, false, true, true),
                commonclass.getTextcolumn("计费类型", 90, C, false, true, true),
                commonclass.getTextcolumn("计费方式", 90, C, false, true, true),
                commonclass.getTextcolumn("价格", 80, XPTable.Models.ColumnAlignment.Right, false, true, true),
                commonclass.getTextcolumn("收费方式", 70, C, false, true, true),
                commonclass.getTextcolumn("周期数", 60, C, false, true, true),
                commonclass.getTextcolumn("周期单位", 60, C, false, true, true),
                commonclass.getTextcolumn("表计类型", 70, C, false, true, true),
                commonclass.getTextcolumn("计算公式", 200, C, false, true, true),
                commonclass.getTextcolumn("打印次序", 60, C, false, true, true),
                commonclass.getTextcolumn("是否收费", 60, C, false, true, true),
                commonclass.getTextcolumn("阶梯计费", 60, C, false, true, true)});
            table2.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table2.TableModel = new XPTable.Models.TableModel();
            table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table2.FullRowSelect = true;
            table2.NoItemsText = "";
            table2.EndUpdate();
        }

        private void build_city()
        {
            tv_city.Nodes.Clear();
            TreeNode root = new TreeNode("所有小区");
            DataSet ds = new DataSet();
            // Readdata's result is used as the row count. When nothing is returned, the root is
            // added with no children.
            int n = AppStart.DataResp.Readdata("select * from wg_city where city_id in(" + AppStart.access_valid_cities + ") order by city_id", ref ds);
            for (int i = 0; i < n; i++)
            {
                TreeNode tn = new TreeNode(ds.Tables[0].Rows[i]["city_name"].ToString());
                // Only city nodes carry a Tag. The root has none, and current_cityid never reads a
                // tag at level 0.
                tn.Tag = ds.Tables[0].Rows[i]["city_id"].ToString();
                root.Nodes.Add(tn);
            }
            tv_city.Nodes.Add(root);
            root.ExpandAll();
        }

        private string style_name(string sno)
        {
            if (dsfee_style.Tables.Count < 1) return sno;
            // Quotes are doubled for the DataTable.Select filter. An unknown style number is shown
            // as the raw number.
            DataRow[] dr = dsfee_style.Tables[0].Select("fee_style_no='" + sno.Replace("'", "''") + "'");
            return dr.Length > 0 ? dr[0]["fee_style_name"].ToString() : sno;
        }

        /// <summary>
        /// This is the reverse of style_name. If two styles share a name, the first matching row
        /// wins, and an unknown name is passed through unchanged.
        /// </summary>
        private string style_no(string sname)
        {
            if (dsfee_style.Tables.Count < 1) return sname;
            DataRow[] dr = dsfee_style.Tables[0].Select("fee_style_name='" + sname.Replace("'", "''") + "'");
            return dr.Length > 0 ? dr[0]["fee_style_no"].ToString() : sname;
        }

        private static string yesno(string s)
        {
            // Only the exact text "1" shows 是. Empty, null-derived or any other value shows 否.
            return s == "1" ? "是" : "否";
        }

        /// <summary>
        /// 列出客户类型; scity_id 非空时只列该小区的, 最后选中 sselect_id 所在行.
        /// </summary>
        private int ListRecs(string scity_id, string sselect_id)
        {
            // Types with a null or empty city_id are listed along with the accessible cities
            // whenever no city filter is given.
            string sSql = "select wg_wglx.wglx_id as wglx_id, wg_wglx.wglx_name as wglx_name, wg_wglx.wglx_note as wglx_note, "
                + "wg_wglx.city_id as city_id, wg_city.city_name as city_name from wg_wglx left join wg_city on wg_wglx.city_id=wg_city.city_id "
                + "where (wg_wglx.city_id in(" + AppStart.access_valid_cities + ") or wg_wglx.city_id is null or wg_wglx.city_id='')";
            DataSet ds = new DataSet();
            int n;
            // With a city filter, the extra AND keeps only that city's types, so types without a
            // city drop out.
            if (scity_id != "")
                n = DataParam.Readdata(sSql + " and wg_wglx.city_id=? order by wg_wglx.wglx_id", ref ds, scity_id);
            else
                n = AppStart.DataResp.Readdata(sSql + " order by wg_wglx.wglx_id", ref ds);
            // A negative count from Readdata gives an empty array instead of throwing.
            XPTable.Models.Row[] rows = new XPTable.Models.Row[n < 0 ? 0 : n];
            int isel = -1;
            for (int i = 0; i < n; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                rows[i] = new XPTable.Models.Row(new string[] { (i + 1).ToString(), "0", dr["wglx_id"].ToString(), dr["wglx_name"].ToString(),
                    dr["city_id"].ToString(), dr["city_name"].ToString(), dr["wglx_note"].ToString() });
                // If no id matches, isel stays -1 and nothing is scrolled into view.
                if (dr["wglx_id"].ToString() == sselect_id) isel = i;
            }
            table1.BeginUpdate();
            table1.TableModel = new XPTable.Models.TableModel(rows);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
            // A new table model has no selection, so the fee table is cleared and the buttons are
            // re-evaluated.
            commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");
            set_buttons();
            if (isel >= 0) table1.EnsureVisible(isel, 0);
            return n;
        }

        private void ListFeeItems(string swglx_id)
        {
            DataSet ds = new DataSet();
            // Rows are ordered by print index and then fee number, which is the order the serial
            // column counts.
            int n = DataParam.Readdata("select * from wglx_feeno where wglx_id=? order by fee_printindex, fee_no", ref ds, swglx_id);
            XPTable.Models.Row[] rows = new XPTable.Models.Row[n < 0 ? 0 : n];
            for (int i = 0; i < n; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                rows[i] = new XPTable.Models.Row(new string[] { (i + 1).ToString(), "0", dr["fee_no"].ToString(), dr["fee_name"].ToString(),
                    dr["fee_type"].ToString(), style_name(dr["fee_style"].ToString()), Basicfs.getdecimal(dr["fee_price"].ToString()).ToString("0.0000"),
                    dr["fee_sffs"].ToString(), dr["fee_zq"].ToString(), dr["fee_zqdw"].ToString(), dr["ml_id"].ToString(),
                    dr["fee_calgs"].ToString(), dr["fee_printindex"].ToString(), yesno(dr["fstatus"].ToString()), yesno(dr["wfs_stepstatus"].ToString()) });
            }
            table2.BeginUpdate();
            table2.TableModel = new XPTable.Models.TableModel(rows);
            table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table2.EndUpdate();
        }

        private int selected_row(XPTable.Models.Table t)
        {
            // Only the first selected index counts. The result is -1 when nothing is selected.
            int[] sel = t.SelectedIndicies;
            if (sel == null || sel.Length < 1) return -1;
            return sel[0];
        }

        private void set_buttons()
        {
            bool b1 = selected_row(table1) >= 0;
            // Fee editing and step prices need a selected type and a selected fee item.
            bool b2 = b1 && selected_row(table2) >= 0;
            BN_Modify.Enabled = b1;
            tsb_Delete.Enabled = b1;
            BN_feexg.Enabled = b2;
            BN_stepprice.Enabled = b2;
        }

        private string current_cityid()
        {
            TreeNode tn = tv_city.SelectedNode;
            // Anything other than a city node, such as the root or no selection, yields "".
            // ListRecs treats "" as all cities.
            if (tn == null || tn.Level != 1) return "";
            return tn.Tag.ToString();
        }

        private void tsb_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在查询,请稍候...");
            ListRecs(current_cityid(), "");
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
        }

        private void tv_city_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Skipped during construction. The constructor calls ListRecs itself.
            if (isinit) return;
            ListRecs(current_cityid(), "");
        }

        private void tsb_Add_Click(object sender, EventArgs e)
        {
            if (pagepower.power_insert == 0) return;
            frmuserwglxadd frm = new frmuserwglxadd("客户类型-添加", true);
            TreeNode tn = tv_city.SelectedNode;
            // The dialog is given the city name (node Text). The chosen id comes back through
            // s_select_cityid.
            if (tn != null && tn.Level == 1) frm.city_id.Text = tn.Text;
            AppStart.sysShowDialogBox = true;
            DialogResult dr = frm.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;
            this.Cursor = Cursors.WaitCursor;
            string swglx_id = "";
            if (!Dataapps.wglx_add(ref swglx_id, frm.t_wglx_name.Text, frm.t_wglx_note.Text, frm.s_select_cityid))
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("添加客户类型失败!" + Dataapps.sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog("", "添加客户类型:" + frm.t_wglx_name.Text);
            // The list is reloaded with the new id so the new row is scrolled into view. It
            // appears only if it matches the current city filter.
            ListRecs(current_cityid(), swglx_id);
            this.Cursor = Cursors.Arrow;
            AddMsg("添加客户类型成功!");
        }

        private void BN_Modify_Click(object sender, EventArgs e)
        {
            if (pagepower.power_modify == 0) return;
            int i = selected_row(table1);
            if (i < 0) return;
            XPTable.Models.Row row = table1.TableModel.Rows[i];
            frmuserwglxadd frm = new frmuserwglxadd("客户类型-修改", false);
            // The dialog is filled from grid cells, not from a fresh read, so it shows what was
            // last listed.
            frm.city_id.Text = row.Cells[5].Text;
            frm.t_wglx_name.Text = row.Cells[3].Text;
            frm.t_wglx_note.Text = row.Cells[6].Text;
            AppStart.sysShowDialogBox = true;
            DialogResult dr = frm.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;
            DataSet ds = new DataSet();
            // The name must be unique across all types, excluding the row being edited. The check
            // covers every city.
            if (DataParam.Readdata("select * from wg_wglx where wglx_name=? and wglx_id<>?", ref ds, frm.t_wglx_name.Text, row.Cells[2].Text) > 0)
            {
                MessageBox.Show("该客户类型已经存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!Dataapps.wglx_Modify(row.Cells[2].Text, frm.t_wglx_name.Text, frm.t_wglx_note.Text))
            {
                MessageBox.Show("修改客户类型失败!" + Dataapps.sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The row is patched in place. Only the name and note change, and the city cells are
            // left as they were.
            row.Cells[3].Text = frm.t_wglx_name.Text;
            row.Cells[6].Text = frm.t_wglx_note.Text;
            AddMsg("修改成功!");
        }

        private void tsb_Delete_Click(object sender, EventArgs e)
        {
            if (pagepower.power_delete == 0) return;
            int i = selected_row(table1);
            if (i < 0) return;
            string swglx_id = table1.TableModel.Rows[i].Cells[2].Text;
            string sname = table1.TableModel.Rows[i].Cells[3].Text;
            DataSet ds = new DataSet();
            // Rooms are matched on both the id and the name of the type, so a room referencing
            // either one blocks the delete.
            if (DataParam.Readdata("select * from wg_userinit where wglx_id=? or wglx_id=?", ref ds, swglx_id, sname) > 0)
            {
                MessageBox.Show("已存在客户类型为<" + sname + ">的房间,不能删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!commonclass.Ask_ConfirmDel("删除客户类型<" + sname + ">及其收费项目参数,确认吗?")) return;
            if (!Dataapps.wglx_Delete(swglx_id))
            {
                MessageBox.Show("删除失败!" + Dataapps.sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Step prices are removed only after wglx_Delete has succeeded. The result of this
            // statement is not checked.
            DataParam.Execcommand("delete from wg_stepprice where wglx_id=?", swglx_id);
            Dataapps.add_worklog("", "删除客户类型:" + sname);
            table1.BeginUpdate();
            // The row is removed directly instead of reloading the list. BuildRowIndex then
            // renumbers the serial column.
            table1.TableModel.Rows.RemoveAt(i);
            table1.EndUpdate();
            commonclass.BuildRowIndex(table1);
            commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");
            set_buttons();
            AddMsg("删除成功!");
        }

        private void BN_feexg_Click(object sender, EventArgs e)
        {
            if (pagepower.power_modify == 0) return;
            int i1 = selected_row(table1), i2 = selected_row(table2);
            if (i1 < 0 || i2 < 0) return;
            XPTable.Models.Row r1 = table1.TableModel.Rows[i1];
            string swglx_id = r1.Cells[2].Text;
            string sfee_no = table2.TableModel.Rows[i2].Cells[2].Text;
            DataSet ds = new DataSet();
            // Exactly one matching fee row is required. Otherwise the method returns without a
            // message.
            if (DataParam.Readdata("select * from wglx_feeno where wglx_id=? and fee_no=?", ref ds, swglx_id, sfee_no) != 1) return;
            DataRow dr = ds.Tables[0].Rows[0];
            DataSet dsitem = new DataSet();
            // Only the late-fee ratio and the decimal size come from wg_feeitem. With no row,
            // those two fields keep the dialog's defaults.
            DataParam.Readdata("select * from wg_feeitem where fee_no=?", ref dsitem, sfee_no);

            frmwglxfeexg frm = new frmwglxfeexg();
            frm.city_id.Text = r1.Cells[5].Text;
            // City and type are shown for context and are locked, because this dialog edits one
            // fee item of a fixed type.
            frm.city_id.Enabled = false;
            frm.wglx_name.Text = r1.Cells[3].Text;
            frm.wglx_name.Enabled = false;
            frm.fee_name.Text = dr["fee_name"].ToString();
            frm.feetype.Text = dr["fee_type"].ToString();
            frm.feestyle.Text = style_name(dr["fee_style"].ToString());
            frm.fee_price.Text = Basicfs.getdecimal(dr["fee_price"].ToString()).ToString("0.0000");
            frm.fee_sffs.Text = dr["fee_sffs"].ToString();
            frm.fee_zq.Text = dr["fee_zq"].ToString();
            frm.fee_zqdw.Text = dr["fee_zqdw"].ToString();
            frm.ml_id.Text = dr["ml_id"].ToString();
            frm.t_printindex.Text = dr["fee_printindex"].ToString();
            frm.fee_calgs.Text = dr["fee_calgs"].ToString();
            if (dsitem.Tables.Count > 0 && dsitem.Tables[0].Rows.Count > 0)
            {
                frm.fee_znjbl.Text = dsitem.Tables[0].Rows[0]["fee_znjbl"].ToString();
                frm.fee_dotsize.Text = dsitem.Tables[0].Rows[0]["fee_dotsize"].ToString();
            }
            AppStart.sysShowDialogBox = true;
            DialogResult res = frm.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (res != DialogResult.OK) return;

            // fstatus and wfs_stepstatus are passed back as they were read, so this dialog leaves
            // them unchanged. The style name is mapped back to its number.
            if (!Dataapps.wglxfeeno_Modify(swglx_id, sfee_no, frm.fee_name.Text, Basicfs.getdecimal(frm.fee_price.Text), dr["fstatus"].ToString(),
                style_no(frm.feestyle.Text), frm.t_printindex.Text, frm.fee_calgs.Text, frm.ml_id.Text, dr["wfs_stepstatus"].ToString(), frm.feetype.Text))
            {
                MessageBox.Show("修改收费项目参数失败!" + Dataapps.sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // These three columns are written by a separate statement after wglxfeeno_Modify. Its
            // result is not checked.
            DataParam.Execcommand("update wglx_feeno set fee_sffs=?, fee_zq=?, fee_zqdw=? where wglx_id=? and fee_no=?",
                frm.fee_sffs.Text, frm.fee_zq.Text, frm.fee_zqdw.Text, swglx_id, sfee_no);
            // Reloading drops the fee-table selection, so set_buttons disables the fee buttons
            // again.
            ListFeeItems(swglx_id);
            set_buttons();
            AddMsg("修改成功!");
        }

        private void BN_stepprice_Click(object sender, EventArgs e)
        {
            // No power check here. The button is enabled only when set_buttons sees both a type
            // and a fee item selected.
            int i1 = selected_row(table1), i2 = selected_row(table2);
            if (i1 < 0 || i2 < 0) return;
            AppStart.fsApp.ShowStepPrice(table1.TableModel.Rows[i1].Cells[2].Text, table1.TableModel.Rows[i1].Cells[3].Text,
                table2.TableModel.Rows[i2].Cells[2].Text, table2.TableModel.Rows[i2].Cells[3].Text);
        }

        private void tsb_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int i = selected_row(table1);
            if (i >= 0)
            {
                ListFeeItems(table1.TableModel.Rows[i].Cells[2].Text);
                AddMsg("客户类型:" + table1.TableModel.Rows[i].Cells[3].Text);
            }
            else
                commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");
            set_buttons();
        }

        private void table2_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            set_buttons();
        }

        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Sorting reorders rows, so the serial column is rebuilt to count from 1 again.
            commonclass.BuildRowIndex(table1);
        }

        private void table2_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            commonclass.BuildRowIndex(table2);
        }

        private void table1_DoubleClick(object sender, EventArgs e)
        {
            // Double-click goes through the button handler, so the same power and selection checks
            // apply.
            BN_Modify_Click(null, null);
        }

        private void table2_DoubleClick(object sender, EventArgs e)
        {
            BN_feexg_Click(null, null);
        }
    }
}
