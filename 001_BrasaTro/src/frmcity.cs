using System;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 小区管理: 列出操作员可访问的小区 (wg_city), 添加/修改小区名称, 删除没有楼宇的小区.
    /// 新建的小区同时授权给当前登录账号 (wg_logincity), 否则它不在可访问小区列表中.
    /// </summary>
    public partial class frmcity : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Rights are looked up under "frmCity". A power value of 0 hides the button and makes the
        /// handler return.
        /// </summary>
        private PagePower pagepower = new PagePower("frmCity");

        public frmcity()
        {
            InitializeComponent();
            // The form is sized to the screen's working area here and maximized in Load.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            InitDataGridView();
            ListRecs();
            setpower();
            AddMsg("Ready");
        }

        private void frmcity_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void setpower()
        {
            // Hiding is not enough, so each handler checks the power again. Double-click calls
            // BN_Modify_Click directly.
            if (pagepower.power_delete == 0) this.tsb_Delete.Visible = false;
            if (pagepower.power_insert == 0) this.tsb_Add.Visible = false;
            if (pagepower.power_modify == 0) this.BN_Modify.Visible = false;
        }

        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        private void InitDataGridView()
        {
            table1.BeginUpdate();
            // Column order is relied on elsewhere: Cells[2] is the city id and Cells[3] the name.
            // Column 0 holds the 1-based row number.
            table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
                commonclass.getTextcolumn("序号", 40, XPTable.Models.ColumnAlignment.Center, false, true, false),
                commonclass.getTextcolumn("记录状态", 40, XPTable.Models.ColumnAlignment.Center, false, false, false),
                commonclass.getTextcolumn("小区编码", 100, XPTable.Models.ColumnAlignment.Center, false, true, true),
                commonclass.getTextcolumn("小区名称", 200, XPTable.Models.ColumnAlignment.Center, false, true, true),
                commonclass.getTextcolumn("楼宇数", 80, XPTable.Models.ColumnAlignment.Right, false, true, true),
                commonclass.getTextcolumn("房间数", 80, XPTable.Models.ColumnAlignment.Right, false, true, true)});
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new XPTable.Models.TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        private int ListRecs()
        {
            // Re-read so that a city just added, and granted through wg_logincity, appears in the
            // list.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            string sSql = "select city_id, city_name, "
                + "(select count(*) from wg_building where wg_building.city_id=wg_city.city_id) as build_count, "
                + "(select count(*) from wg_userinit where wg_userinit.city_id=wg_city.city_id) as room_count "
                + "from wg_city where city_id in(" + AppStart.access_valid_cities + ") order by city_id";
            DataSet ds = new DataSet();
            int n = AppStart.DataResp.Readdata(sSql, ref ds);
            // A negative count from Readdata is treated as no rows.
            XPTable.Models.Row[] rows = new XPTable.Models.Row[n < 0 ? 0 : n];
            for (int i = 0; i < n; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                rows[i] = new XPTable.Models.Row(new string[] { (i + 1).ToString(), "0",
                    dr["city_id"].ToString(), dr["city_name"].ToString(),
                    dr["build_count"].ToString(), dr["room_count"].ToString() });
            }
            table1.BeginUpdate();
            table1.TableModel = new XPTable.Models.TableModel(rows);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
            // A new TableModel drops the selection, so the row buttons are disabled until a row is
            // picked again.
            tsb_Delete.Enabled = false;
            BN_Modify.Enabled = false;
            return n;
        }

        /// <summary>
        /// Searches all of wg_city, not only accessible cities. On modify, the city's own row is
        /// excluded.
        /// </summary>
        private bool name_exists(string sname, string sexcept_id)
        {
            DataSet ds = new DataSet();
            return DataParam.Readdata("select * from wg_city where city_name=? and city_id<>?", ref ds, sname, sexcept_id) > 0;
        }

        /// <summary>
        /// Returns 1 on success, 0 if no sequence number was obtained (nothing written), and -1 on
        /// a connection or insert failure. scity_id is set before connecting.
        /// </summary>
        private int city_add(string scity_name, ref string scity_id, ref string s_err_msg)
        {
            string s_sequence = "";
            if (!Dataapps.getsequence_short("wg_city", ref s_sequence))
            {
                s_err_msg = "获得序列号失败,请检查网络或服务器是否正常";
                return 0;
            }
            scity_id = s_sequence;
            if (!AppStart.DataResp.CreateDataSource())
            {
                s_err_msg = "数据库连接失败,请检查!";
                return -1;
            }
            System.Data.Odbc.OdbcCommand cmd = AppStart.DataResp.odbcconnection.CreateCommand();
            // Both inserts share one transaction, so an exception from either rolls back the city
            // row too.
            System.Data.Odbc.OdbcTransaction tran = AppStart.DataResp.odbcconnection.BeginTransaction();
            cmd.Transaction = tran;
            try
            {
                cmd.CommandText = "insert into wg_city(city_id, city_name) values(?,?)";
                cmd.Parameters.AddWithValue("@city_id", scity_id);
                cmd.Parameters.AddWithValue("@city_name", scity_name);
                if (cmd.ExecuteNonQuery() < 1)
                {
                    tran.Rollback();
                    s_err_msg = "添加小区失败!";
                    return -1;
                }
                //本账号可访问新小区
                cmd.Parameters.Clear();
                cmd.CommandText = "insert into wg_logincity(user_id, city_id) values(?,?)";
                cmd.Parameters.AddWithValue("@user_id", AppStart.sLoginId);
                cmd.Parameters.AddWithValue("@city_id", scity_id);
                cmd.ExecuteNonQuery();
                tran.Commit();
            }
            catch (Exception ex)
            {
                s_err_msg = "添加小区失败," + ex.Message;
                tran.Rollback();
                return -1;
            }
            return 1;
        }

        private void tsb_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在查询,请稍候...");
            ListRecs();
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
        }

        private void tsb_Add_Click(object sender, EventArgs e)
        {
            if (pagepower.power_insert == 0) return;
            frmzwlx frm = new frmzwlx("添加小区", "小区名称", "", 50);
            AppStart.sysShowDialogBox = true;
            DialogResult dr = frm.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;
            string sname = frm.t_input.Text;
            if (name_exists(sname, ""))
            {
                MessageBox.Show("已存在名称为<" + sname + ">的小区,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string scity_id = "", serr = "";
            this.Cursor = Cursors.WaitCursor;
            int ret = city_add(sname, ref scity_id, ref serr);
            this.Cursor = Cursors.Arrow;
            if (ret != 1)
            {
                MessageBox.Show(serr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog("", "添加小区:" + sname);
            ListRecs();
            AddMsg("添加小区成功!");
        }

        private void BN_Modify_Click(object sender, EventArgs e)
        {
            if (pagepower.power_modify == 0) return;
            int[] sel = table1.SelectedIndicies;
            if (sel == null || sel.Length < 1) return;
            XPTable.Models.Row row = table1.TableModel.Rows[sel[0]];
            string scity_id = row.Cells[2].Text;
            frmzwlx frm = new frmzwlx("修改小区", "小区名称", row.Cells[3].Text, 50);
            AppStart.sysShowDialogBox = true;
            DialogResult dr = frm.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;
            string sname = frm.t_input.Text;
            // An unchanged name writes nothing and shows no message.
            if (sname == row.Cells[3].Text) return;
            if (name_exists(sname, scity_id))
            {
                MessageBox.Show("已存在名称为<" + sname + ">的小区,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The update must affect exactly one row. Any other count is reported as a failure.
            if (DataParam.Execcommand("update wg_city set city_name=? where city_id=?", sname, scity_id) != 1)
            {
                MessageBox.Show("修改失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The cell is updated in place rather than reloading, so row order is kept.
            row.Cells[3].Text = sname;
            AddMsg("修改成功!");
        }

        private void tsb_Delete_Click(object sender, EventArgs e)
        {
            if (pagepower.power_delete == 0) return;
            int[] sel = table1.SelectedIndicies;
            if (sel == null || sel.Length < 1) return;
            string scity_id = table1.TableModel.Rows[sel[0]].Cells[2].Text;
            string sname = table1.TableModel.Rows[sel[0]].Cells[3].Text;
            DataSet ds = new DataSet();
            // A city is only deletable while no building refers to it.
            if (DataParam.Readdata("select * from wg_building where city_id=?", ref ds, scity_id) > 0)
            {
                MessageBox.Show("小区<" + sname + ">已存在楼宇,不能删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!commonclass.Ask_ConfirmDel("删除小区<" + sname + ">,确认吗?")) return;
            if (DataParam.Execcommand("delete from wg_city where city_id=?", scity_id) != 1)
            {
                MessageBox.Show("删除失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Access grants are removed only after the city row itself was deleted.
            DataParam.Execcommand("delete from wg_logincity where city_id=?", scity_id);
            Dataapps.add_worklog("", "删除小区:" + sname);
            table1.BeginUpdate();
            table1.TableModel.Rows.RemoveAt(sel[0]);
            table1.EndUpdate();
            // Renumber the row-number column after removing a row.
            commonclass.BuildRowIndex(table1);
            tsb_Delete.Enabled = false;
            BN_Modify.Enabled = false;
            AddMsg("删除成功!");
        }

        private void tsb_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] sel = table1.SelectedIndicies;
            bool b = sel != null && sel.Length > 0;
            tsb_Delete.Enabled = b;
            BN_Modify.Enabled = b;
            if (b) AddMsg("小区名称:" + table1.TableModel.Rows[sel[0]].Cells[3].Text);
        }

        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Sorting reorders rows, so renumber to keep 1..n in display order.
            commonclass.BuildRowIndex(table1);
        }

        private void table1_DoubleClick(object sender, EventArgs e)
        {
            // Double-click goes through the same rights check and flow as the Modify button.
            BN_Modify_Click(null, null);
        }
    }
}
