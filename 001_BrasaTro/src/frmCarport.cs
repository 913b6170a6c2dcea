using System;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 车位管理: 小区/车库树与车位列表 (T_carport). 添加用 frmCarport_Add (车位登记),
    /// 租用登记把车位交给一个房间 (AppStart.roomselshow), 退租收回; 收取附属建筑费用时
    /// frmysgl_add 按房间与收费项目读取车位的单价、面积与起止日期.
    /// </summary>
    public partial class frmCarport : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Set while the tree is filled or rebuilt so AfterSelect does not reload the list midway.
        /// Every rebuild of tv_city is wrapped in it.
        /// </summary>
        private bool isinit = false;
        private PagePower pagepower = new PagePower("frmCarport");

        public frmCarport()
        {
            isinit = true;
            InitializeComponent();
            // Sized to the work area here; Load then maximizes the window.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            // Must run before build_tree and ListRecs, which splice this list straight into their
            // in(...) clauses.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            InitDataGridView();
            build_tree();
            ListRecs("", "");
            setpower();
            isinit = false;
            AddMsg("Ready");
        }

        private void frmCarport_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void setpower()
        {
            // Hiding buttons only changes the UI; each click handler checks the same power again
            // before acting.
            if (pagepower.power_delete == 0)
            {
                this.tsb_Delete.Visible = false;
                this.BN_fsjzdel.Visible = false;
            }
            if (pagepower.power_insert == 0)
            {
                this.tsb_Add.Visible = false;
                this.BN_fsjzadd.Visible = false;
            }
            if (pagepower.power_modify == 0)
            {
                this.BN_rent.Visible = false;
                this.BN_release.Visible = false;
            }
        }

        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        private void InitDataGridView()
        {
            XPTable.Models.ColumnAlignment C = XPTable.Models.ColumnAlignment.Center;
            XPTable.Models.ColumnAlignment R = XPTable.Models.ColumnAlignment.Right;
            table1.BeginUpdate();
            // Other methods rely on this column order. Cell 2 holds the carport id and cell 9 the
            // room id, and an empty cell 9 means the carport is free.
            table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
                commonclass.getTextcolumn("序号", 40, C, false, true, false),
                commonclass.getTextcolumn("记录状态", 40, C, false, false, false),
                commonclass.getTextcolumn("车位编号", 90, C, false, true, true),
                commonclass.getTextcolumn("所在小区", 120, C, false, true, true),
                commonclass.getTextcolumn("所属车库", 120, C, false, true, true),
                commonclass.getTextcolumn("建筑面积", 80, R, false, true, true),
                commonclass.getTextcolumn("计费单价", 80, R, false, true, true),
                commonclass.getTextcolumn("收费项目", 100, C, false, true, true),
                commonclass.getTextcolumn("状态", 60, C, false, true, true),
                commonclass.getTextcolumn("房间编号", 90, C, false, true, true),
                commonclass.getTextcolumn("客户名称", 100, C, false, true, true),
                commonclass.getTextcolumn("联系电话", 100, C, false, true, true),
                commonclass.getTextcolumn("起始日期", 90, C, false, true, true),
                commonclass.getTextcolumn("结束日期", 90, C, false, true, true)});
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new XPTable.Models.TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        /// <summary>
        /// 小区为第一层, 其下的车库 (T_fsjzclass) 为第二层; 节点 Tag 放编码.
        /// </summary>
        private void build_tree()
        {
            tv_city.Nodes.Clear();
            TreeNode root = new TreeNode("所有车库");
            DataSet ds = new DataSet();
            // City nodes (level 1) carry city_id in Tag and garage nodes (level 2) carry fsjz_id.
            // reload and BN_fsjzdel use the level to tell which one they hold.
            int n = AppStart.DataResp.Readdata("select * from wg_city where city_id in(" + AppStart.access_valid_cities + ") order by city_id", ref ds);
            for (int i = 0; i < n; i++)
            {
                string scity_id = ds.Tables[0].Rows[i]["city_id"].ToString();
                TreeNode tc = new TreeNode(ds.Tables[0].Rows[i]["city_name"].ToString());
                tc.Tag = scity_id;
                DataSet ds1 = new DataSet();
                int m = DataParam.Readdata("select * from T_fsjzclass where city_id=? order by fsjz_id", ref ds1, scity_id);
                for (int j = 0; j < m; j++)
                {
                    TreeNode tf = new TreeNode(ds1.Tables[0].Rows[j]["fsjz_name"].ToString());
                    tf.Tag = ds1.Tables[0].Rows[j]["fsjz_id"].ToString();
                    tc.Nodes.Add(tf);
                }
                root.Nodes.Add(tc);
            }
            tv_city.Nodes.Add(root);
            root.ExpandAll();
        }

        private int ListRecs(string scity_id, string sfsjz_id)
        {
            string sSql = "select T_carport.*, wg_city.city_name as city_name, T_fsjzclass.fsjz_name as fsjz_name, wg_feeitem.fee_name as fee_name "
                + "from T_carport left join wg_city on T_carport.city_id=wg_city.city_id "
                + "left join T_fsjzclass on T_carport.fsjz_id=T_fsjzclass.fsjz_id "
                + "left join wg_feeitem on T_carport.fee_no=wg_feeitem.fee_no "
                + "where T_carport.city_id in(" + AppStart.access_valid_cities + ") ";
            DataSet ds = new DataSet();
            int n;
            // A garage filter wins over a city filter; with neither, every permitted city is
            // listed.
            if (sfsjz_id != "")
                n = DataParam.Readdata(sSql + "and T_carport.fsjz_id=? order by T_carport.carpos_id", ref ds, sfsjz_id);
            else if (scity_id != "")
                n = DataParam.Readdata(sSql + "and T_carport.city_id=? order by T_carport.carpos_id", ref ds, scity_id);
            else
                n = AppStart.DataResp.Readdata(sSql + "order by T_carport.carpos_id", ref ds);
            // A negative count from Readdata gives an empty table instead of an exception.
            XPTable.Models.Row[] rows = new XPTable.Models.Row[n < 0 ? 0 : n];
            for (int i = 0; i < n; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                // The first cell is the 1-based row number. Area and price show two decimals, e.g.
                // 12.5 becomes "12.50". Any room id marks the carport as rented.
                rows[i] = new XPTable.Models.Row(new string[] { (i + 1).ToString(), "0", dr["carpos_id"].ToString(),
                    dr["city_name"].ToString(), dr["fsjz_name"].ToString(),
                    Basicfs.getdecimal(dr["build_area"].ToString()).ToString("0.00"), Basicfs.getdecimal(dr["carpos_price"].ToString()).ToString("0.00"),
                    dr["fee_name"].ToString(), dr["user_id"].ToString() == "" ? "空闲" : "已租用", dr["user_id"].ToString(),
                    dr["user_name_used"].ToString(), dr["user_tel_used"].ToString(), dr["time_start"].ToString(), dr["time_end"].ToString() });
            }
            table1.BeginUpdate();
            table1.TableModel = new XPTable.Models.TableModel(rows);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
            set_buttons();
            return n;
        }

        private void reload()
        {
            TreeNode tn = tv_city.SelectedNode;
            // Level 0 is the root "所有车库", which lists everything.
            if (tn != null && tn.Level == 1) ListRecs(tn.Tag.ToString(), "");
            else if (tn != null && tn.Level == 2) ListRecs("", tn.Tag.ToString());
            else ListRecs("", "");
        }

        private int selected_row()
        {
            int[] sel = table1.SelectedIndicies;
            if (sel == null || sel.Length < 1) return -1;
            return sel[0];
        }

        private void set_buttons()
        {
            int i = selected_row();
            tsb_Delete.Enabled = i >= 0;
            // Rent is offered only for a free carport and release only for a rented one; both read
            // cell 9.
            BN_rent.Enabled = i >= 0 && table1.TableModel.Rows[i].Cells[9].Text == "";
            BN_release.Enabled = i >= 0 && table1.TableModel.Rows[i].Cells[9].Text != "";
            // Only a garage node (level 2) can be deleted.
            BN_fsjzdel.Enabled = tv_city.SelectedNode != null && tv_city.SelectedNode.Level == 2;
        }

        private void tsb_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在查询,请稍候...");
            reload();
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
        }

        private void tv_city_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (isinit) return;
            reload();
        }

        private void BN_fsjzadd_Click(object sender, EventArgs e)
        {
            if (pagepower.power_insert == 0) return;
            frmfsjzadd frm = new frmfsjzadd();
            AppStart.sysShowDialogBox = true;
            DialogResult dr = frm.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;
            // The sequence is fetched only after the dialog returns OK, so a cancelled dialog uses
            // no number. A sequence of "12" gives the id "FSJZ12".
            string s_sequence = "";
            if (!Dataapps.getsequence_short("T_fsjzclass", ref s_sequence))
            {
                MessageBox.Show("获得序列号失败,请检查网络或服务器是否正常", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            fsjzclassRec rec = frm.recs;
            rec.fsjz_id = "FSJZ" + s_sequence;
            if (DataParam.Execcommand("insert into T_fsjzclass(fsjz_id, city_id, fsjz_name, fsjz_note, fee_no, fee_type, fee_price) values(?,?,?,?,?,?,?)",
                rec.fsjz_id, rec.city_id, rec.fsjz_name, rec.fsjz_note, rec.fee_no, rec.fee_type, rec.fee_price) != 1)
            {
                MessageBox.Show("添加车库失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog("", "添加车库:" + rec.fsjz_name);
            // The rebuild clears the tree, and isinit keeps those node changes from reloading the
            // list.
            isinit = true;
            build_tree();
            isinit = false;
            AddMsg("添加车库成功!");
        }

        private void BN_fsjzdel_Click(object sender, EventArgs e)
        {
            if (pagepower.power_delete == 0) return;
            TreeNode tn = tv_city.SelectedNode;
            if (tn == null || tn.Level != 2) return;
            string sfsjz_id = tn.Tag.ToString();
            DataSet ds = new DataSet();
            // A garage that still has carports registered under it is refused, so deleting it
            // cannot leave carports without their garage.
            if (DataParam.Readdata("select * from T_carport where fsjz_id=?", ref ds, sfsjz_id) > 0)
            {
                MessageBox.Show("车库<" + tn.Text + ">已登记车位,不能删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!commonclass.Ask_ConfirmDel("删除车库<" + tn.Text + ">,确认吗?")) return;
            // Anything other than exactly one affected row counts as a failure.
            if (DataParam.Execcommand("delete from T_fsjzclass where fsjz_id=?", sfsjz_id) != 1)
            {
                MessageBox.Show("删除失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog("", "删除车库:" + tn.Text);
            isinit = true;
            build_tree();
            isinit = false;
            // The rebuilt tree has no selection, so the full list is shown.
            ListRecs("", "");
            AddMsg("删除成功!");
        }

        private void tsb_Add_Click(object sender, EventArgs e)
        {
            if (pagepower.power_insert == 0) return;
            frmCarport_Add frm = new frmCarport_Add();
            AppStart.sysShowDialogBox = true;
            DialogResult dr = frm.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;
            decimal dprice, darea;
            // Both numbers are parsed before the database is touched; one bad value aborts the
            // insert.
            if (!decimal.TryParse(frm.carpos_price.Text, out dprice) || !decimal.TryParse(frm.build_area.Text, out darea))
            {
                MessageBox.Show("计费单价或建筑面积填写错误,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataSet ds = new DataSet();
            // Carport ids must be unique, and this read before the insert is the check.
            if (DataParam.Readdata("select * from T_carport where carpos_id=?", ref ds, frm.carpos_id.Text) > 0)
            {
                MessageBox.Show("车位编号<" + frm.carpos_id.Text + ">已经存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A new carport starts free, with status 0 and all tenant fields empty.
            if (DataParam.Execcommand("insert into T_carport(carpos_id, city_id, fsjz_id, fee_no, carpos_price, build_area, carpos_status, carpos_note, car_no, user_id, user_name_used, user_tel_used, time_start, time_end) values(?,?,?,?,?,?,0,'','','','','','','')",
                frm.carpos_id.Text, frm.s_select_cityid, frm.s_select_fsjzid, frm.s_select_feeno, dprice, darea) != 1)
            {
                MessageBox.Show("添加车位失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog("", "添加车位:" + frm.carpos_id.Text);
            reload();
            AddMsg("添加车位成功!");
        }

        private void tsb_Delete_Click(object sender, EventArgs e)
        {
            if (pagepower.power_delete == 0) return;
            int i = selected_row();
            if (i < 0) return;
            string sid = table1.TableModel.Rows[i].Cells[2].Text;
            // A rented carport must be released before it can be deleted.
            if (table1.TableModel.Rows[i].Cells[9].Text != "")
            {
                MessageBox.Show("车位<" + sid + ">已租用,请先退租!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!commonclass.Ask_ConfirmDel("删除车位<" + sid + ">,确认吗?")) return;
            if (DataParam.Execcommand("delete from T_carport where carpos_id=?", sid) != 1)
            {
                MessageBox.Show("删除失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog("", "删除车位:" + sid);
            // The row is removed locally instead of reloading. The row numbers are then rebuilt
            // and the buttons reset for the lost selection.
            table1.BeginUpdate();
            table1.TableModel.Rows.RemoveAt(i);
            table1.EndUpdate();
            commonclass.BuildRowIndex(table1);
            set_buttons();
            AddMsg("删除成功!");
        }

        private void BN_rent_Click(object sender, EventArgs e)
        {
            if (pagepower.power_modify == 0) return;
            int i = selected_row();
            if (i < 0) return;
            string sid = table1.TableModel.Rows[i].Cells[2].Text;
            // An empty id means no room was picked.
            string suser_id = AppStart.roomselshow();
            AppStart.sysShowDialogBox = false;
            if (suser_id == "") return;
            DataSet ds = new DataSet();
            // Exactly one customer record is required; otherwise the handler returns without a
            // message.
            if (DataParam.Readdata("select * from wg_userinit where user_id=?", ref ds, suser_id) != 1) return;
            DataRow dr = ds.Tables[0].Rows[0];
            // The mobile number is preferred, and the landline is used only when the mobile is
            // empty.
            string stel = dr["user_mobile"].ToString() != "" ? dr["user_mobile"].ToString() : dr["user_tel"].ToString();
            string stoday = DateTime.Now.ToString("yyyy-MM-dd");
            // Name and phone are copied into the carport at rent time. The start date is today as
            // yyyy-MM-dd, and any earlier end date is cleared.
            if (DataParam.Execcommand("update T_carport set user_id=?, user_name_used=?, user_tel_used=?, time_start=?, time_end='', carpos_status=1 where carpos_id=?",
                suser_id, dr["user_name"].ToString(), stel, stoday, sid) != 1)
            {
                MessageBox.Show("租用登记失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog("", "车位租用登记:" + sid + " " + suser_id);
            reload();
            AddMsg("租用登记成功!");
        }

        private void BN_release_Click(object sender, EventArgs e)
        {
            if (pagepower.power_modify == 0) return;
            int i = selected_row();
            if (i < 0) return;
            string sid = table1.TableModel.Rows[i].Cells[2].Text;
            if (MessageBox.Show("车位<" + sid + ">退租,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            // Only the room, end date and status are reset. The last tenant's name, phone and
            // start date stay on the row next to the new end date.
            if (DataParam.Execcommand("update T_carport set user_id='', time_end=?, carpos_status=0 where carpos_id=?", DateTime.Now.ToString("yyyy-MM-dd"), sid) != 1)
            {
                MessageBox.Show("退租失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog("", "车位退租:" + sid);
            reload();
            AddMsg("退租成功!");
        }

        private void tsb_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            set_buttons();
        }

        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Sorting reorders the rows, so the row-number column is rebuilt.
            commonclass.BuildRowIndex(table1);
        }
    }
}
