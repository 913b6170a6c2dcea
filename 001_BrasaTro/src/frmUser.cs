using System;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 房间客户资料: 小区/楼宇树, 房间列表 (wg_userinit) 与所选房间的收费项目 (wg_feermmx).
    /// 添加/修改用 frmUseradd, 批量新增用 frmBatchAdd, 批量修改用 frmBatchModify,
    /// 房间收费项目用 frmfeermmx_add / frmfeermmx_batchadd / frmfeermmx_xg, 导入由
    /// frmMain.ShowUserImport 打开 frmUserFromExcel. 新增房间受授权房间数限制.
    /// </summary>
    public partial class frmUser : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// True only while the constructor runs. tv_city_AfterSelect returns early in that time, so
        /// tree events during setup do not start a query; the constructor calls ListRecs itself.
        /// </summary>
        private bool isinit = false;
        private PagePower pagepower = new PagePower("frmUser");
        private DataSet dsfee_style = new DataSet();
        /// <summary>
        /// s_where holds one "?" for each entry in s_where_args, and the two are always replaced
        /// together. An empty s_where with no args means all accessible cities.
        /// </summary>
        private string s_where = "";           //当前树节点的条件
        private object[] s_where_args = new object[0];

        //房间列表的列
        private const int C_USERID = 2, C_NAME = 4, C_CITY = 5;
        //一个房间及其小区、楼宇名称
        private const string S_ROOMSQL = "select wg_userinit.*, wg_city.city_name as city_name, wg_building.wb_name as wb_name from wg_userinit left join wg_city on wg_userinit.city_id=wg_city.city_id left join wg_building on wg_userinit.build_id=wg_building.wb_id where wg_userinit.user_id=?";

        public frmUser()
        {
            // The order matters here. access_valid_cities must be loaded before build_tree and
            // ListRecs, because both put it into their SQL. The columns must exist before ListRecs
            // fills rows.
            isinit = true;
            InitializeComponent();
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            // Read once for the life of the form. style_name and style_no translate fee_style
            // codes and names against this copy.
            AppStart.DataResp.Readdata("select * from wg_feestyle", ref dsfee_style);
            InitDataGridView();
            build_tree();
            ListRecs();
            // setpower only hides buttons. Enabled state comes from set_buttons, which ListRecs
            // has already called, so the two do not overlap.
            setpower();
            isinit = false;
            AddMsg("Ready");
        }

        private void frmUser_Load(object sender, EventArgs e)
        {
            // The constructor sizes the form to the screen's working area; maximizing happens here
            // at load.
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// A zero permission hides the matching buttons. Each click handler checks the same
        /// permission again before acting.
        /// </summary>
        private void setpower()
        {
            if (pagepower.power_delete == 0)
            {
                tsb_Delete.Visible = false;
                BN_feedel.Visible = false;
            }
            if (pagepower.power_insert == 0)
            {
                tsb_Add.Visible = false;
                BN_BatchAdd.Visible = false;
                BN_Import.Visible = false;
                BN_feeadd.Visible = false;
                BN_feebatchadd.Visible = false;
            }
            if (pagepower.power_modify == 0)
            {
                BN_Modify.Visible = false;
                BN_BatchModify.Visible = false;
                BN_feexg.Visible = false;
            }
        }

        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        #region 表格
        private void InitDataGridView()
        {
            XPTable.Models.ColumnAlignment C = XPTable.Models.ColumnAlignment.Center;
            XPTable.Models.ColumnAlignment R = XPTable.Models.ColumnAlignment.Right;
            XPTable.Models.ColumnAlignment L = XPTable.Models.ColumnAlignment.Left;
            table1.BeginUpdate();
            // Several other places rely on this column order: room_cells, the C_ constants, the
            // export column list and the "from 2" refresh in BN_Modify_Click. Columns 23 and 24
            // hold the city and building codes.
            table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
                commonclass.getTextcolumn("序号", 40, C, false, true, false),
                commonclass.getTextcolumn("记录状态", 40, C, false, false, false),
                commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth", 90), C, false, true, true),
                commonclass.getTextcolumn("顺序号", 60, C, false, true, true),
                commonclass.getTextcolumn("客户名称", 100, C, false, true, true),
                commonclass.getTextcolumn("小区", 100, C, false, true, true),
                commonclass.getTextcolumn("楼宇", 90, C, false, true, true),
                commonclass.getTextcolumn("单元号", 60, C, false, true, true),
                commonclass.getTextcolumn("楼层", 40, C, false, true, true),
                commonclass.getTextcolumn("建筑面积", 70, R, false, true, true),
                commonclass.getTextcolumn("套内面积", 70, R, false, true, true),
                commonclass.getTextcolumn("房间状态", 70, C, false, true, true),
                commonclass.getTextcolumn("房间类型", 70, C, false, true, true),
                commonclass.getTextcolumn("户型", 70, C, false, true, true),
                commonclass.getTextcolumn("客户类型", 70, C, false, true, true),
                commonclass.getTextcolumn("收费对象", 60, C, false, true, true),
                commonclass.getTextcolumn("联系电话", 90, C, false, true, true),
                commonclass.getTextcolumn("手机号码", 90, C, false, true, true),
                commonclass.getTextcolumn("身份证号", 130, C, false, true, true),
                commonclass.getTextcolumn("交房日期", 80, C, false, true, true),
                commonclass.getTextcolumn("入住起始日期", 80, C, false, true, true),
                commonclass.getTextcolumn("合同结束日期", 80, C, false, true, true),
                commonclass.getTextcolumn("备注", 150, L, false, true, true),
                commonclass.getTextcolumn("小区编码", 60, C, false, false, true),
                commonclass.getTextcolumn("楼宇编码", 60, C, false, false, true)});
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new XPTable.Models.TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.MultiSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();

            table2.BeginUpdate();
            // BN_feexg_Click and BN_feedel_Click read cell 2 as the fee number and cell 3 as the
            // fee name.
            table2.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
                commonclass.getTextcolumn("序号", 40, C, false, true, false),
                commonclass.getTextcolumn("记录状态", 40, C, false, false, false),
                commonclass.getTextcolumn("项目编号", 70, C, false, true, true),
                commonclass.getTextcolumn("项目名称", 120, C, false, true, true),
                commonclass.getTextcolumn("计费类型", 80, C, false, true, true),
                commonclass.getTextcolumn("计费方式", 80, C, false, true, true),
                commonclass.getTextcolumn("价格", 80, R, false, true, true),
                commonclass.getTextcolumn("计费面积", 70, R, false, true, true),
                commonclass.getTextcolumn("收费方式", 70, C, false, true, true),
                commonclass.getTextcolumn("周期数", 50, C, false, true, true),
                commonclass.getTextcolumn("周期单位", 60, C, false, true, true),
                commonclass.getTextcolumn("收费起始日期", 90, C, false, true, true),
                commonclass.getTextcolumn("收费结束日期", 90, C, false, true, true),
                commonclass.getTextcolumn("最后收费日期", 90, C, false, true, true),
                commonclass.getTextcolumn("是否收费", 60, C, false, true, true),
                commonclass.getTextcolumn("计算公式", 180, L, false, true, true),
                commonclass.getTextcolumn("备注", 150, L, false, true, true)});
            table2.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table2.TableModel = new XPTable.Models.TableModel();
            table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table2.FullRowSelect = true;
            table2.NoItemsText = "";
            table2.EndUpdate();
        }

        /// <summary>
        /// 所有小区 - 小区 - 楼宇, 节点 Tag 放编码
        /// </summary>
        private void build_tree()
        {
            // The tree has three levels: 0 is the root, 1 a city whose Tag is city_id, and 2 a
            // building whose Tag is wb_id. tv_city_AfterSelect and tree_selection branch on these
            // levels.
            tv_city.Nodes.Clear();
            TreeNode root = new TreeNode("所有小区");
            DataSet ds = new DataSet();
            int n = AppStart.DataResp.Readdata("select * from wg_city where city_id in(" + AppStart.access_valid_cities + ") order by city_id", ref ds);
            for (int i = 0; i < n; i++)
            {
                string scity_id = ds.Tables[0].Rows[i]["city_id"].ToString();
                TreeNode tc = new TreeNode(ds.Tables[0].Rows[i]["city_name"].ToString());
                tc.Tag = scity_id;
                DataSet ds1 = new DataSet();
                int m = DataParam.Readdata("select * from wg_building where city_id=? order by wb_id", ref ds1, scity_id);
                for (int j = 0; j < m; j++)
                {
                    TreeNode tb = new TreeNode(ds1.Tables[0].Rows[j]["wb_name"].ToString());
                    tb.Tag = ds1.Tables[0].Rows[j]["wb_id"].ToString();
                    tc.Nodes.Add(tb);
                }
                root.Nodes.Add(tc);
            }
            tv_city.Nodes.Add(root);
            root.Expand();
        }

        /// <summary>
        /// An unknown code is shown unchanged. For example, "3" is displayed as "3".
        /// </summary>
        private static string srvid_name(string s)
        {
            if (s == "0") return "无";
            if (s == "1") return "业主";
            if (s == "2") return "租户";
            return s;
        }

        /// <summary>
        /// Any text other than "无" or "租户", including an empty one, is saved as "1". So an unknown
        /// code read through srvid_name, such as "3", comes back as "1".
        /// </summary>
        private static string srvid_value(string s)
        {
            if (s == "无") return "0";
            if (s == "租户") return "2";
            return "1";
        }

        /// <summary>
        /// 按树节点条件与查询框列出房间
        /// </summary>
        private int ListRecs()
        {
            string sSql = "select wg_userinit.*, wg_city.city_name as city_name, wg_building.wb_name as wb_name "
                + "from wg_userinit left join wg_city on wg_userinit.city_id=wg_city.city_id "
                + "left join wg_building on wg_userinit.build_id=wg_building.wb_id "
                + "where wg_userinit.city_id in(" + AppStart.access_valid_cities + ") " + s_where;
            // Arguments must follow the order of the "?" marks: the tree condition's values first,
            // then the four search patterns added below.
            System.Collections.Generic.List<object> args = new System.Collections.Generic.List<object>(s_where_args);
            string sq = t_query.Text.Trim();
            if (sq != "")
            {
                sSql += " and (wg_userinit.user_id like ? or wg_userinit.user_name like ? or wg_userinit.user_tel like ? or wg_userinit.user_mobile like ?)";
                // The same pattern fills all four placeholders. For example, query "12" matches
                // "%12%" anywhere in the room number, name, phone or mobile. A "%" or "_" typed by
                // the user acts as a LIKE wildcard.
                for (int k = 0; k < 4; k++) args.Add("%" + sq + "%");
            }
            sSql += " order by wg_userinit.city_id, wg_userinit.build_id, wg_userinit.user_id";
            DataSet ds = new DataSet();
            int n = DataParam.Readdata(sSql, ref ds, args.ToArray());
            // A negative count gives an empty table, and the loop below does not run.
            XPTable.Models.Row[] rows = new XPTable.Models.Row[n < 0 ? 0 : n];
            for (int i = 0; i < n; i++)
            {
                rows[i] = new XPTable.Models.Row(room_cells(i + 1, ds.Tables[0].Rows[i]));
            }
            table1.BeginUpdate();
            table1.TableModel = new XPTable.Models.TableModel(rows);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
            // The room list was replaced, so any fee list shown for the old selection is cleared.
            commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");
            set_buttons();
            AddMsg(string.Format("共{0}户", n < 0 ? 0 : n));
            return n;
        }

        private string[] room_cells(int index, DataRow dr)
        {
            // The order must match table1's columns. Cell 1 is always "0". Areas are shown with
            // two decimals, so 85.5 becomes "85.50".
            return new string[] { index.ToString(), "0", dr["user_id"].ToString(), dr["user_listid"].ToString(), dr["user_name"].ToString(),
                dr["city_name"].ToString(), dr["wb_name"].ToString(), dr["house_dyh"].ToString(), dr["floor_id"].ToString(),
                Basicfs.getdecimal(dr["build_area"].ToString()).ToString("0.00"), Basicfs.getdecimal(dr["in_area"].ToString()).ToString("0.00"),
                dr["user_status"].ToString(), dr["house_usage"].ToString(), dr["house_id"].ToString(), dr["wglx_id"].ToString(),
                srvid_name(dr["RM_SRVID"].ToString()), dr["user_tel"].ToString(), dr["user_mobile"].ToString(), dr["user_identifyid"].ToString(),
                dr["fee_jfdate"].ToString(), dr["fee_ksdate"].ToString(), dr["fee_jsdate"].ToString(), dr["user_note"].ToString(),
                dr["city_id"].ToString(), dr["build_id"].ToString() };
        }

        private string style_name(string sno)
        {
            // Without the fee style table, or when no row matches, the input comes back unchanged.
            // Quotes are doubled because the value sits inside a DataTable.Select string literal.
            // If names repeat, the first match wins.
            if (dsfee_style.Tables.Count < 1) return sno;
            DataRow[] dr = dsfee_style.Tables[0].Select("fee_style_no='" + sno.Replace("'", "''") + "'");
            return dr.Length > 0 ? dr[0]["fee_style_name"].ToString() : sno;
        }

        private string style_no(string sname)
        {
            if (dsfee_style.Tables.Count < 1) return sname;
            DataRow[] dr = dsfee_style.Tables[0].Select("fee_style_name='" + sname.Replace("'", "''") + "'");
            return dr.Length > 0 ? dr[0]["fee_style_no"].ToString() : sname;
        }

        /// <summary>
        /// 所选房间的收费项目
        /// </summary>
        private void ListFeeItems(string suser_id)
        {
            DataSet ds = new DataSet();
            int n = DataParam.Readdata("select * from wg_feermmx where user_id=? order by fee_no", ref ds, suser_id);
            XPTable.Models.Row[] rows = new XPTable.Models.Row[n < 0 ? 0 : n];
            for (int i = 0; i < n; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                rows[i] = new XPTable.Models.Row(new string[] { (i + 1).ToString(), "0", dr["fee_no"].ToString(), dr["fee_name"].ToString(),
                    dr["fee_type"].ToString(), style_name(dr["fee_style"].ToString()), Basicfs.getdecimal(dr["fee_price"].ToString()).ToString("0.0000"),
                    Basicfs.getdecimal(dr["fee_area"].ToString()).ToString("0.00"), dr["fee_sffs"].ToString(), dr["fee_zq"].ToString(), dr["fee_zqdw"].ToString(),
                    dr["fee_ksdate"].ToString(), dr["fee_jsdate"].ToString(), dr["fee_lastsfdate"].ToString(),
                    dr["fstatus"].ToString() == "1" ? "是" : "否", dr["fee_calgs"].ToString(), dr["feermmx_note"].ToString() });
            }
            table2.BeginUpdate();
            table2.TableModel = new XPTable.Models.TableModel(rows);
            table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table2.EndUpdate();
        }

        private int[] selected_rows(XPTable.Models.Table t)
        {
            // A null selection becomes an empty array, so callers can always test Length.
            int[] sel = t.SelectedIndicies;
            return sel ?? new int[0];
        }

        private void set_buttons()
        {
            // Editing a room needs exactly one selected row. Delete, batch modify and adding fee
            // items work on any number of rows. Editing or deleting a fee item needs one room and
            // at least one fee row.
            int n1 = selected_rows(table1).Length;
            int n2 = selected_rows(table2).Length;
            BN_Modify.Enabled = n1 == 1;
            tsb_Delete.Enabled = n1 > 0;
            BN_BatchModify.Enabled = n1 > 0;
            BN_feeadd.Enabled = n1 > 0;
            BN_feexg.Enabled = n1 == 1 && n2 > 0;
            BN_feedel.Enabled = n1 == 1 && n2 > 0;
        }
        #endregion

        #region 规则
        private int get_user_totals()
        {
            DataSet ds = new DataSet();
            // This counts every row in wg_userinit, not just accessible cities. If the read does
            // not return exactly one row, the total counts as 0.
            if (AppStart.DataResp.Readdata("select count(*) from wg_userinit", ref ds) == 1)
                return Basicfs.getint(ds.Tables[0].Rows[0][0].ToString());
            return 0;
        }

        /// <summary>
        /// 授权房间数: 与导入房间资料相同的规则 (网络版按授权或未授权的最大房间数,
        /// 单机版未注册时按未授权的最大房间数). 超过时返回 true 与提示.
        /// </summary>
        private bool check_user_isoverload(int iNewSave, ref string sMsg)
        {
            // iNewSave is the number of rooms about to be added. The limit is exceeded only when
            // the total is strictly greater. For example, 95 existing rooms plus 5 against a
            // maximum of 100 passes, but plus 6 fails. sMsg is set only when true is returned.
            int itotal = iNewSave + get_user_totals();
            if (!AppStart.IsASA)
            {
                if (AppStart.dogsocketstatus == SysDogSocketStatus.HasDogOK)
                {
                    if (itotal > AppStart.srvinfo.srv_info.room_max)
                    {
                        sMsg = "网络版房间数不能超过最大授权许可数" + AppStart.srvinfo.srv_info.room_max.ToString();
                        return true;
                    }
                    return false;
                }
                if (itotal > AppStart.room_max_nodog)
                {
                    sMsg = "网络版未授权状态下房间数不能超过最大许可数" + AppStart.room_max_nodog.ToString();
                    return true;
                }
                return false;
            }
            // A registered stand-alone install has no room limit.
            if (AppStart.sysRegstatus) return false;
            if (itotal > AppStart.room_max_nodog)
            {
                sMsg = "单机版未授权状态下房间数不能超过最大许可数" + AppStart.room_max_nodog.ToString();
                return true;
            }
            return false;
        }

        private string get_cityid(string scity_name)
        {
            DataSet ds = new DataSet();
            // Returns "" when the name is unknown or the city is outside access_valid_cities. With
            // duplicate names, the first row read is used.
            if (DataParam.Readdata("select * from wg_city where city_name=? and city_id in(" + AppStart.access_valid_cities + ")", ref ds, scity_name) < 1) return "";
            return ds.Tables[0].Rows[0]["city_id"].ToString();
        }

        private string get_buildid(string scity_id, string swb_name)
        {
            DataSet ds = new DataSet();
            // With a city id, the building must belong to that city. Without one, the first
            // building by wb_id with that name in any accessible city is used. Returns "" when
            // none is found.
            if (scity_id != "")
            {
                if (DataParam.Readdata("select * from wg_building where city_id=? and wb_name=?", ref ds, scity_id, swb_name) < 1) return "";
            }
            else if (DataParam.Readdata("select * from wg_building where wb_name=? and city_id in(" + AppStart.access_valid_cities + ") order by wb_id", ref ds, swb_name) < 1) return "";
            return ds.Tables[0].Rows[0]["wb_id"].ToString();
        }

        private static string picker_value(DateTimePicker dtp)
        {
            // A Custom-format picker with a blank CustomFormat counts as "no date" and gives "".
            // Otherwise the value is formatted as yyyy-MM-dd.
            if (dtp.Format == DateTimePickerFormat.Custom && dtp.CustomFormat.Trim() == "") return "";
            return dtp.Value.ToString("yyyy-MM-dd");
        }
        #endregion

        #region 房间
        private void tsb_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();
            ListRecs();
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        private void t_query_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) tsb_Find_Click(null, null);
        }

        private void tv_city_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (isinit) return;
            TreeNode tn = e.Node;
            if (tn == null) return;
            // Level 0, the root, clears the filter.
            if (tn.Level == 1)
            {
                s_where = " and wg_userinit.city_id=?";
                s_where_args = new object[] { tn.Tag.ToString() };
            }
            else if (tn.Level == 2)
            {
                s_where = " and wg_userinit.build_id=?";
                s_where_args = new object[] { tn.Tag.ToString() };
            }
            else
            {
                s_where = "";
                s_where_args = new object[0];
            }
            tsb_Find_Click(null, null);
        }

        /// <summary>
        /// 树上选中的小区名与楼宇名
        /// </summary>
        private void tree_selection(ref string scity_name, ref string swb_name)
        {
            // The refs are left unchanged when nothing or the root is selected, so callers pass in
            // "". A city node sets only the city name.
            TreeNode tn = tv_city.SelectedNode;
            if (tn == null) return;
            if (tn.Level == 1) scity_name = tn.Text;
            if (tn.Level == 2)
            {
                scity_name = tn.Parent.Text;
                swb_name = tn.Text;
            }
        }

        private UserRec read_dialog(frmUseradd frm, string scity_id, string sbuild_id)
        {
            // tryzero is not set here. BN_Modify_Click copies it from the stored row, and
            // BN_BatchAdd_Click sets its own value.
            UserRec rec = new UserRec();
            rec.user_id = frm.user_id.Text.Trim();
            rec.user_listid = frm.user_listid.Text;
            rec.user_name = frm.user_name.Text;
            rec.user_address = frm.user_address.Text;
            rec.user_tel = frm.user_tel.Text;
            rec.user_note = frm.user_note.Text;
            rec.user_status = frm.user_status.Text;
            rec.city_id = scity_id;
            rec.build_id = sbuild_id;
            rec.floor_id = frm.user_floor.Text;
            rec.house_id = frm.house_id.Text;
            rec.wglx_id = frm.wglx_id.Text;
            rec.user_mobile = frm.user_mobile.Text;
            rec.user_identifyid = frm.user_identifyid.Text;
            rec.user_bankid = frm.user_bankid.Text;
            rec.user_qq = frm.user_qq.Text;
            rec.user_email = frm.user_email.Text;
            rec.user_depart = frm.user_depart.Text;
            rec.family_name = frm.family_name.Text;
            rec.family_sex = frm.family_sex.Text;
            rec.family_indentifyid = frm.family_indentifyid.Text;
            rec.family_tel = frm.family_tel.Text;
            rec.family_addr = frm.family_addr.Text;
            rec.family_note = frm.family_note.Text;
            rec.house_usage = frm.house_usage.Text;
            // Areas are normalized to two decimals before saving, matching how they are displayed.
            rec.build_area = Basicfs.getdecimal(frm.build_area.Text).ToString("0.00");
            rec.in_area = Basicfs.getdecimal(frm.in_area.Text).ToString("0.00");
            rec.house_dyh = frm.house_dyh.Text;
            rec.fee_ksdate = picker_value(frm.FEE_KSDATE);
            rec.fee_jsdate = picker_value(frm.FEE_JSDATE);
            rec.fee_jfdate = picker_value(frm.fee_jfdate);
            rec.fee_zxdate = picker_value(frm.fee_zxdate);
            rec.RM_SRVID = srvid_value(frm.RM_SRVID.Text);
            rec.people_num = frm.people_num.Text;
            return rec;
        }

        private void tsb_Add_Click(object sender, EventArgs e)
        {
            if (pagepower.power_insert == 0) return;
            string sMsg = "";
            // The limit is checked for one new room before the dialog opens, so an over-limit user
            // never fills in the form.
            if (check_user_isoverload(1, ref sMsg))
            {
                MessageBox.Show(sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            frmUseradd frm = new frmUseradd();
            frm.isadd = true;
            string scity_name = "", swb_name = "";
            tree_selection(ref scity_name, ref swb_name);
            if (scity_name != "") frm.city_id.Text = scity_name;
            if (swb_name != "") frm.user_building.Text = swb_name;
            // Dates start blank; picker_value turns a blank picker into "".
            frm.setdate_value(frm.FEE_KSDATE, "");
            frm.setdate_value(frm.FEE_JSDATE, "");
            frm.setdate_value(frm.fee_jfdate, "");
            frm.setdate_value(frm.fee_zxdate, "");
            AppStart.sysShowDialogBox = true;
            DialogResult dr = frm.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;

            // The dialog returns names, which are resolved back to codes here. The new room is
            // refused if either name does not resolve within the accessible cities.
            string scity_id = get_cityid(frm.city_id.Text);
            string sbuild_id = get_buildid(scity_id, frm.user_building.Text);
            if (scity_id == "" || sbuild_id == "")
            {
                MessageBox.Show("小区或楼宇不存在,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            UserRec rec = read_dialog(frm, scity_id, sbuild_id);
            this.Cursor = Cursors.WaitCursor;
            if (!Dataapps.wginit_add(rec))
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("添加房间失败!" + Dataapps.sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog(rec.user_id, "添加房间客户资料");
            ListRecs();
            this.Cursor = Cursors.Arrow;
            AddMsg("添加房间<" + rec.user_id + ">成功!");
        }

        private void BN_Modify_Click(object sender, EventArgs e)
        {
            if (pagepower.power_modify == 0) return;
            int[] sel = selected_rows(table1);
            if (sel.Length != 1) return;
            // Only the room number is taken from the grid; every other field is re-read from the
            // database.
            string suser_id = table1.TableModel.Rows[sel[0]].Cells[C_USERID].Text;
            DataSet ds = new DataSet();
            // The room may have been deleted since the list was loaded.
            if (DataParam.Readdata(S_ROOMSQL, ref ds, suser_id) != 1)
            {
                MessageBox.Show("房间<" + suser_id + ">不存在,请重新查询!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataRow r = ds.Tables[0].Rows[0];
            frmUseradd frm = new frmUseradd();
            frm.isadd = false;
            frm.Text = "房间客户-修改";
            frm.city_id.Text = r["city_name"].ToString();
            frm.user_building.Text = r["wb_name"].ToString();
            frm.user_id.Text = suser_id;
            // The room number is the key and cannot be changed here. rec.user_id is also forced
            // back to suser_id below.
            frm.user_id.Enabled = false;
            frm.user_listid.Text = r["user_listid"].ToString();
            frm.user_name.Text = r["user_name"].ToString();
            frm.user_address.Text = r["user_address"].ToString();
            frm.user_tel.Text = r["user_tel"].ToString();
            frm.user_note.Text = r["user_note"].ToString();
            frm.user_status.Text = r["user_status"].ToString();
            frm.user_floor.Text = r["floor_id"].ToString();
            frm.house_id.Text = r["house_id"].ToString();
            frm.wglx_id.Text = r["wglx_id"].ToString();
            frm.user_mobile.Text = r["user_mobile"].ToString();
            frm.user_identifyid.Text = r["user_identifyid"].ToString();
            frm.user_bankid.Text = r["user_bankid"].ToString();
            frm.user_qq.Text = r["user_qq"].ToString();
            frm.user_email.Text = r["user_email"].ToString();
            frm.user_depart.Text = r["user_depart"].ToString();
            frm.family_name.Text = r["family_name"].ToString();
            frm.family_sex.Text = r["family_sex"].ToString();
            frm.family_indentifyid.Text = r["family_indentifyid"].ToString();
            frm.family_tel.Text = r["family_tel"].ToString();
            frm.family_addr.Text = r["family_addr"].ToString();
            frm.family_note.Text = r["family_note"].ToString();
            frm.house_usage.Text = r["house_usage"].ToString();
            frm.build_area.Text = Basicfs.getdecimal(r["build_area"].ToString()).ToString("0.00");
            frm.in_area.Text = Basicfs.getdecimal(r["in_area"].ToString()).ToString("0.00");
            frm.house_dyh.Text = r["house_dyh"].ToString();
            frm.setdate_value(frm.FEE_KSDATE, r["fee_ksdate"].ToString());
            frm.setdate_value(frm.FEE_JSDATE, r["fee_jsdate"].ToString());
            frm.setdate_value(frm.fee_jfdate, r["fee_jfdate"].ToString());
            frm.setdate_value(frm.fee_zxdate, r["fee_zxdate"].ToString());
            frm.RM_SRVID.Text = srvid_name(r["RM_SRVID"].ToString());
            frm.people_num.Text = r["people_num"].ToString();
            AppStart.sysShowDialogBox = true;
            DialogResult dres = frm.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dres != DialogResult.OK) return;

            string scity_id = get_cityid(frm.city_id.Text);
            string sbuild_id = get_buildid(scity_id, frm.user_building.Text);
            if (scity_id == "" || sbuild_id == "")
            {
                MessageBox.Show("小区或楼宇不存在,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            UserRec rec = read_dialog(frm, scity_id, sbuild_id);
            rec.user_id = suser_id;
            // The dialog has no tryzero field, so the stored value is kept.
            rec.tryzero = Basicfs.getdecimal(r["tryzero"].ToString());
            if (!Dataapps.wgUser_Modify(rec))
            {
                MessageBox.Show("修改房间失败!" + Dataapps.sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog(suser_id, "修改房间客户资料");
            DataSet ds2 = new DataSet();
            // Only this row is refreshed, keeping the list and its selection. Cells 0 and 1, the
            // row number and record status, are left as they are.
            if (DataParam.Readdata(S_ROOMSQL, ref ds2, suser_id) == 1)
            {
                string[] cells = room_cells(sel[0] + 1, ds2.Tables[0].Rows[0]);
                table1.BeginUpdate();
                for (int k = 2; k < cells.Length; k++) table1.TableModel.Rows[sel[0]].Cells[k].Text = cells[k];
                table1.EndUpdate();
            }
            AddMsg("修改房间<" + suser_id + ">成功!");
        }

        private void tsb_Delete_Click(object sender, EventArgs e)
        {
            if (pagepower.power_delete == 0) return;
            int[] sel = selected_rows(table1);
            if (sel.Length < 1) return;
            string sfirst = table1.TableModel.Rows[sel[0]].Cells[C_USERID].Text;
            string sask = sel.Length == 1 ? string.Format("删除房间<{0}>及其收费资料,确认吗?", sfirst)
                                          : string.Format("删除选中的{0}个房间及其收费资料,确认吗?", sel.Length);
            if (!commonclass.Ask_ConfirmDel(sask)) return;
            this.Cursor = Cursors.WaitCursor;
            int ok = 0;
            // Walking the selection from its end means each RemoveAt, with indices in ascending
            // order, leaves the lower indices still to be visited pointing at the same rows.
            for (int k = sel.Length - 1; k >= 0; k--)
            {
                string suser_id = table1.TableModel.Rows[sel[k]].Cells[C_USERID].Text;
                // A room that fails to delete keeps its row in the grid and is counted as failed
                // below.
                if (!Dataapps.wginit_Delete(suser_id)) continue;
                Dataapps.add_worklog(suser_id, "删除房间客户资料");
                table1.TableModel.Rows.RemoveAt(sel[k]);
                ok++;
            }
            // Row numbers in column 0 are rebuilt after the removals. The fee list belonged to a
            // room that may now be gone.
            commonclass.BuildRowIndex(table1);
            commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");
            set_buttons();
            this.Cursor = Cursors.Arrow;
            if (ok < sel.Length)
                MessageBox.Show(string.Format("删除失败{0}户!", sel.Length - ok) + Dataapps.sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            AddMsg(string.Format("删除{0}户", ok));
        }

        /// <summary>
        /// 按规则生成的房间编号: 0 助记符1位楼层1位房号, 1 助记符2位楼层2位房号, 2 助记符-楼层-房号
        /// </summary>
        public static string batch_roomno(int irule, string sshort, string sfloor, int iroom)
        {
            // Rule 0 gives "A", "3", 5 -> "A35", and rule 2 gives "A-3-5". Rule 1 passes floor and
            // room through fsLen(2, "0", ...). Any other irule, including -1 when nothing is
            // chosen, falls through to the rule 0 form.
            if (irule == 1) return sshort + Basicfs.fsLen(2, "0", sfloor) + Basicfs.fsLen(2, "0", iroom.ToString());
            if (irule == 2) return sshort + "-" + sfloor + "-" + iroom.ToString();
            return sshort + sfloor + iroom.ToString();
        }

        private void BN_BatchAdd_Click(object sender, EventArgs e)
        {
            if (pagepower.power_insert == 0) return;
            frmBatchAdd frm = new frmBatchAdd();
            string scity_name = "", swb_name = "";
            tree_selection(ref scity_name, ref swb_name);
            if (swb_name != "") frm.user_building.Text = swb_name;
            AppStart.sysShowDialogBox = true;
            DialogResult dr = frm.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;

            // The tree's city narrows the building lookup only while the dialog still shows the
            // building taken from the tree. If the user typed another building, it is looked up
            // across all accessible cities.
            string scity_id = scity_name != "" && swb_name == frm.user_building.Text ? get_cityid(scity_name) : "";
            string sbuild_id = get_buildid(scity_id, frm.user_building.Text);
            DataSet dsb = new DataSet();
            if (sbuild_id == "" || DataParam.Readdata("select * from wg_building where wb_id=?", ref dsb, sbuild_id) != 1)
            {
                MessageBox.Show("楼宇不存在,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The city is taken from the building row, so every new room's city matches its
            // building.
            scity_id = dsb.Tables[0].Rows[0]["city_id"].ToString();

            System.Collections.Generic.List<string> floors = new System.Collections.Generic.List<string>();
            if (frm.radioButton2.Checked)
            {
                // With radioButton2, user_floor is a floor count and every floor from 1 to it is
                // generated, so "3" gives floors 1, 2 and 3. Otherwise only that one floor is
                // used.
                int nfloor = int.Parse(frm.user_floor.Text);
                for (int f = 1; f <= nfloor; f++) floors.Add(f.ToString());
            }
            else floors.Add(frm.user_floor.Text);

            string sMsg = "";
            // All planned rooms are counted, including ones skipped later because their number
            // already exists. For example, 6 floors of 4 rooms checks 24.
            if (check_user_isoverload(floors.Count * frm.iTotal, ref sMsg))
            {
                MessageBox.Show(sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            AppStart.ShowWait();
            int ok = 0, exists = 0, fail = 0;
            foreach (string sfloor in floors)
            {
                for (int r = 1; r <= frm.iTotal; r++)
                {
                    // Lets the form and the wait window repaint during a long loop.
                    Application.DoEvents();
                    UserRec rec = new UserRec();
                    rec.user_id = batch_roomno(frm.dyh_ruler.SelectedIndex, frm.t_building_short.Text.Trim(), sfloor, r);
                    DataSet ds = new DataSet();
                    // An existing room number is never overwritten; it is only counted.
                    if (DataParam.Readdata("select user_id from wg_userinit where user_id=?", ref ds, rec.user_id) > 0)
                    {
                        exists++;
                        continue;
                    }
                    rec.user_listid = rec.user_id;
                    rec.city_id = scity_id;
                    rec.build_id = sbuild_id;
                    // The stored floor_id goes through fsLen(2, "0", ...), as in batch modify,
                    // while rules 0 and 2 build the room number from the floor as entered.
                    rec.floor_id = Basicfs.fsLen(2, "0", sfloor);
                    rec.user_status = frm.user_status.Text;
                    rec.wglx_id = frm.wglx_id.Text;
                    // "0" is shown as "无" by srvid_name.
                    rec.RM_SRVID = "0";
                    // Zero with a scale of 2, that is 0.00.
                    rec.tryzero = new decimal(0, 0, 0, false, 2);
                    if (Dataapps.wginit_add(rec)) ok++;
                    else fail++;
                }
            }
            AppStart.HideWait();
            Dataapps.add_worklog("", string.Format("批量新增房间:{0}户", ok));
            ListRecs();
            this.Cursor = Cursors.Arrow;
            string sres = string.Format("成功新增{0}户", ok);
            if (exists > 0) sres += string.Format(",房间编号已存在{0}户", exists);
            if (fail > 0) sres += string.Format(",失败{0}户", fail);
            MessageBox.Show(sres + "!", "提示", MessageBoxButtons.OK, fail > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Asterisk);
            AddMsg(sres);
        }

        private void BN_BatchModify_Click(object sender, EventArgs e)
        {
            if (pagepower.power_modify == 0) return;
            int[] sel = selected_rows(table1);
            if (sel.Length < 1) return;
            frmBatchModify frm = new frmBatchModify();
            AppStart.sysShowDialogBox = true;
            DialogResult dr = frm.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;

            string sset = "";
            System.Collections.Generic.List<object> args = new System.Collections.Generic.List<object>();
            if (frm.checkBox1.Checked) { sset += ",wglx_id=?"; args.Add(frm.wglx_id.Text); }
            if (frm.checkBox2.Checked) { sset += ",floor_id=?"; args.Add(Basicfs.fsLen(2, "0", frm.user_floor.Text)); }
            if (frm.checkBox3.Checked) { sset += ",user_status=?"; args.Add(frm.user_status.Text); }
            if (frm.checkBox4.Checked) { sset += ",house_usage=?"; args.Add(frm.house_usage.Text); }
            if (frm.checkBox5.Checked) { sset += ",house_dyh=?"; args.Add(frm.house_dyh.Text); }
            if (frm.checkBox6.Checked) { sset += ",fee_ksdate=?"; args.Add(picker_value(frm.FEE_KSDATE)); }
            if (frm.checkBox10.Checked) { sset += ",fee_jfdate=?"; args.Add(picker_value(frm.fee_jfdate)); }
            if (frm.checkBox11.Checked) { sset += ",fee_zxdate=?"; args.Add(picker_value(frm.fee_zxdate)); }
            // With no box checked, nothing is updated and no log is written.
            if (sset == "") return;
            // Each field part starts with a comma, and Substring(1) drops the first one. For
            // example, ",wglx_id=?,floor_id=?" becomes "wglx_id=?,floor_id=?".
            string ssql = "update wg_userinit set " + sset.Substring(1) + " where user_id=?";
            this.Cursor = Cursors.WaitCursor;
            int ok = 0;
            foreach (int i in sel)
            {
                string suser_id = table1.TableModel.Rows[i].Cells[C_USERID].Text;
                // A fresh copy per room keeps args holding only the field values, so user_id
                // always fills the last "?".
                System.Collections.Generic.List<object> a = new System.Collections.Generic.List<object>(args);
                a.Add(suser_id);
                // A room counts as modified only when exactly one row was updated.
                if (DataParam.Execcommand(ssql, a.ToArray()) == 1) ok++;
            }
            Dataapps.add_worklog("", string.Format("批量修改房间:{0}户", ok));
            ListRecs();
            this.Cursor = Cursors.Arrow;
            MessageBox.Show(string.Format("成功修改{0}户!", ok), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void BN_Import_Click(object sender, EventArgs e)
        {
            if (pagepower.power_insert == 0) return;
            AppStart.fsApp.ShowUserImport();
        }

        private void BN_Export_Click(object sender, EventArgs e)
        {
            if (table1.TableModel == null || table1.TableModel.Rows.Count < 1)
            {
                MessageBox.Show("请先查询数据后再导出!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            string saveFile = Basicfs.GetSavePathName("房间客户资料.xls");
            if (saveFile == "") return;
            // Exports visible columns 2 to 22, leaving out the row number, the record status and
            // the two code columns.
            int[] cols = new int[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22 };
            DataTable dt = new DataTable("Readdata");
            ExeclColumn[] ec = new ExeclColumn[cols.Length];
            for (int k = 0; k < cols.Length; k++)
            {
                dt.Columns.Add(new DataColumn("c" + k, typeof(string)));
                ec[k] = new ExeclColumn(table1.ColumnModel.Columns[cols[k]].Text, 12, 1);
            }
            foreach (XPTable.Models.Row row in table1.TableModel.Rows)
            {
                string[] v = new string[cols.Length];
                for (int k = 0; k < cols.Length; k++) v[k] = row.Cells[cols[k]].Text;
                dt.Rows.Add(v);
            }
            this.Cursor = Cursors.WaitCursor;
            bool bok = DataToXSL.CreateXLS("房间客户资料", ec, dt, saveFile, true);
            this.Cursor = Cursors.Arrow;
            if (bok) MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }
        #endregion

        #region 房间收费项目
        /// <summary>
        /// 把收费项目 (wg_feeitem) 加到房间; 房间已有该项目时跳过. 返回新增条数.
        /// </summary>
        private int feermmx_add(string suser_id, string sfee_no)
        {
            DataSet ds = new DataSet();
            // Returns 0 without inserting when the room already has this fee item, or when the
            // item is not found exactly once in wg_feeitem.
            if (DataParam.Readdata("select * from wg_feermmx where user_id=? and fee_no=?", ref ds, suser_id, sfee_no) > 0) return 0;
            DataSet dsi = new DataSet();
            if (DataParam.Readdata("select * from wg_feeitem where fee_no=?", ref dsi, sfee_no) != 1) return 0;
            DataRow fi = dsi.Tables[0].Rows[0];
            DataSet dsu = new DataSet();
            decimal farea = 0;
            string sks = "";
            // If the room is not found, the fee area is 0 and the start date is empty.
            if (DataParam.Readdata("select * from wg_userinit where user_id=?", ref dsu, suser_id) == 1)
            {
                farea = Basicfs.getdecimal(dsu.Tables[0].Rows[0]["build_area"].ToString());
                sks = dsu.Tables[0].Rows[0]["fee_ksdate"].ToString();
            }
            // The fee area comes from the room's building area and the start date from the room's
            // fee_ksdate. fee_zq is stored as a number, and the same text also goes into fee_sfzq.
            // The end date, last charge fields and note start empty, fstatus starts at '1',
            // wfs_stepstatus at '0' and fee_printindex at '00'.
            return DataParam.Execcommand("insert into wg_feermmx(user_id, fee_no, fee_name, fee_type, fee_style, fee_price, fee_calgs, ml_id, fee_sffs, fee_zq, fee_zqdw, fee_sfzq, fee_area, fee_ksdate, fee_jsdate, fee_lastsfdate, fee_lastsffphid, fstatus, wfs_stepstatus, feermmx_note, fee_znjbl, fee_dotsize, fee_printindex) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,'','','','1','0','',?,?,'00')",
                suser_id, sfee_no, fi["fee_name"].ToString(), fi["fee_type"].ToString(), fi["fee_style"].ToString(), Basicfs.getdecimal(fi["fee_price"].ToString()),
                fi["fee_calgs"].ToString(), fi["ml_id"].ToString(), fi["fee_sffs"].ToString(), Basicfs.getint(fi["fee_zq"].ToString()), fi["fee_zqdw"].ToString(),
                fi["fee_zq"].ToString(), farea, sks, Basicfs.getdecimal(fi["fee_znjbl"].ToString()), fi["fee_dotsize"].ToString()) == 1 ? 1 : 0;
        }

        private void refresh_fee()
        {
            int[] sel = selected_rows(table1);
            if (sel.Length == 1) ListFeeItems(table1.TableModel.Rows[sel[0]].Cells[C_USERID].Text);
            else commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");
            set_buttons();
        }

        private void BN_feeadd_Click(object sender, EventArgs e)
        {
            if (pagepower.power_insert == 0) return;
            int[] sel = selected_rows(table1);
            if (sel.Length < 1) return;
            string sids = "";
            // The selected room numbers, joined with commas, are passed to the dialog.
            foreach (int i in sel) sids += (sids == "" ? "" : ",") + table1.TableModel.Rows[i].Cells[C_USERID].Text;
            frmfeermmx_add frm = new frmfeermmx_add(sids);
            AppStart.sysShowDialogBox = true;
            DialogResult dr = frm.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;
            DataSet ds = new DataSet();
            // Re-reading the chosen numbers from wg_feeitem means only items that exist are added.
            int n = AppStart.DataResp.Readdata("select fee_no from wg_feeitem where fee_no in(" + frm.s_select_feenos + ")", ref ds);
            int ok = 0;
            this.Cursor = Cursors.WaitCursor;
            // Every selected room gets every chosen item. ok counts the rows actually inserted, so
            // 3 rooms × 2 items with one already present gives 5.
            foreach (int i in sel)
                for (int k = 0; k < n; k++)
                    ok += feermmx_add(table1.TableModel.Rows[i].Cells[C_USERID].Text, ds.Tables[0].Rows[k]["fee_no"].ToString());
            this.Cursor = Cursors.Arrow;
            refresh_fee();
            AddMsg(string.Format("添加房间收费项目{0}条", ok));
        }

        private void BN_feebatchadd_Click(object sender, EventArgs e)
        {
            if (pagepower.power_insert == 0) return;
            frmfeermmx_batchadd frm = new frmfeermmx_batchadd();
            AppStart.sysShowDialogBox = true;
            DialogResult dr = frm.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;
            DataSet ds = new DataSet();
            int n;
            // A blank building means every room in the chosen city.
            if (frm.s_selected_wb_id != "")
                n = DataParam.Readdata("select user_id from wg_userinit where city_id=? and build_id=?", ref ds, frm.s_selected_city_id, frm.s_selected_wb_id);
            else
                n = DataParam.Readdata("select user_id from wg_userinit where city_id=?", ref ds, frm.s_selected_city_id);
            this.Cursor = Cursors.WaitCursor;
            AppStart.ShowWait();
            int ok = 0;
            for (int i = 0; i < n; i++)
            {
                Application.DoEvents();
                // One fee item per room, so ok is the number of rooms that received it; rooms that
                // already had it add 0.
                ok += feermmx_add(ds.Tables[0].Rows[i]["user_id"].ToString(), frm.s_select_fee_no);
            }
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
            refresh_fee();
            MessageBox.Show(string.Format("成功添加{0}个房间的收费项目!", ok), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void BN_feexg_Click(object sender, EventArgs e)
        {
            if (pagepower.power_modify == 0) return;
            int[] sel = selected_rows(table1);
            int[] sel2 = selected_rows(table2);
            if (sel.Length != 1 || sel2.Length < 1) return;
            string suser_id = table1.TableModel.Rows[sel[0]].Cells[C_USERID].Text;
            // Only the first selected fee row is edited.
            string sfee_no = table2.TableModel.Rows[sel2[0]].Cells[2].Text;
            DataSet ds = new DataSet();
            if (DataParam.Readdata("select * from wg_feermmx where user_id=? and fee_no=?", ref ds, suser_id, sfee_no) < 1) return;
            DataRow r = ds.Tables[0].Rows[0];
            frmfeermmx_xg frm = new frmfeermmx_xg();
            frm.city_id.Text = table1.TableModel.Rows[sel[0]].Cells[C_CITY].Text;
            frm.city_id.Enabled = false;
            frm.user_id.Text = suser_id;
            frm.user_id.Enabled = false;
            frm.fee_name.Text = r["fee_name"].ToString();
            frm.feetype.Text = r["fee_type"].ToString();
            frm.feestyle.Text = style_name(r["fee_style"].ToString());
            frm.fee_price.Text = Basicfs.getdecimal(r["fee_price"].ToString()).ToString("0.0000");
            frm.fee_sffs.Text = r["fee_sffs"].ToString();
            // A stored period of "0" is shown blank.
            frm.fee_zq.Text = r["fee_zq"].ToString() == "0" ? "" : r["fee_zq"].ToString();
            frm.fee_zqdw.Text = r["fee_zqdw"].ToString();
            frm.fee_sfzq.Text = r["fee_sfzq"].ToString();
            frm.ml_id.Text = r["ml_id"].ToString();
            frm.t_printindex.Text = r["fee_printindex"].ToString();
            frm.fee_calgs.Text = r["fee_calgs"].ToString();
            frm.FEE_AREA.Text = Basicfs.getdecimal(r["fee_area"].ToString()).ToString("0.00");
            frm.fee_znjbl.Text = r["fee_znjbl"].ToString();
            frm.fee_dotsize.Text = r["fee_dotsize"].ToString();
            frm.fstatus.Text = r["fstatus"].ToString() == "1" ? "是" : "否";
            frm.wfs_stepstatus.Text = r["wfs_stepstatus"].ToString() == "1" ? "是" : "否";
            // wfs_stepstatus can be changed only when the stored fee_style is "01".
            frm.wfs_stepstatus.Enabled = r["fee_style"].ToString() == "01";
            frm.feermmx_note.Text = r["feermmx_note"].ToString();
            frm.setdate_value(frm.fee_ksdate, r["fee_ksdate"].ToString());
            frm.setdate_value(frm.fee_jsdate, r["fee_jsdate"].ToString());
            AppStart.sysShowDialogBox = true;
            DialogResult dr = frm.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;
            // The style is shown by name and saved back as its code through style_no. "是" or "否"
            // are stored as "1" or "0".
            if (DataParam.Execcommand("update wg_feermmx set fee_name=?, fee_type=?, fee_style=?, fee_price=?, fee_sffs=?, fee_zq=?, fee_zqdw=?, fee_sfzq=?, ml_id=?, fee_printindex=?, fee_calgs=?, fee_area=?, fee_znjbl=?, fee_dotsize=?, fstatus=?, wfs_stepstatus=?, feermmx_note=?, fee_ksdate=?, fee_jsdate=? where user_id=? and fee_no=?",
                frm.fee_name.Text, frm.feetype.Text, style_no(frm.feestyle.Text), Basicfs.getdecimal(frm.fee_price.Text), frm.fee_sffs.Text, Basicfs.getint(frm.fee_zq.Text),
                frm.fee_zqdw.Text, frm.fee_sfzq.Text, frm.ml_id.Text, frm.t_printindex.Text, frm.fee_calgs.Text, Basicfs.getdecimal(frm.FEE_AREA.Text),
                Basicfs.getdecimal(frm.fee_znjbl.Text), frm.fee_dotsize.Text, frm.fstatus.Text == "是" ? "1" : "0", frm.wfs_stepstatus.Text == "是" ? "1" : "0",
                frm.feermmx_note.Text, picker_value(frm.fee_ksdate), picker_value(frm.fee_jsdate), suser_id, sfee_no) < 1)
            {
                MessageBox.Show("修改房间收费项目失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog(suser_id, "修改房间收费项目:" + frm.fee_name.Text);
            refresh_fee();
            AddMsg("修改成功!");
        }

        private void BN_feedel_Click(object sender, EventArgs e)
        {
            if (pagepower.power_delete == 0) return;
            int[] sel = selected_rows(table1);
            int[] sel2 = selected_rows(table2);
            if (sel.Length != 1 || sel2.Length < 1) return;
            string suser_id = table1.TableModel.Rows[sel[0]].Cells[C_USERID].Text;
            // Only the first selected fee row is deleted.
            string sfee_no = table2.TableModel.Rows[sel2[0]].Cells[2].Text;
            string sfee_name = table2.TableModel.Rows[sel2[0]].Cells[3].Text;
            if (!commonclass.Ask_ConfirmDel(string.Format("删除房间<{0}>的收费项目<{1}>,确认吗?", suser_id, sfee_name))) return;
            if (DataParam.Execcommand("delete from wg_feermmx where user_id=? and fee_no=?", suser_id, sfee_no) < 1)
            {
                MessageBox.Show("删除失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog(suser_id, "删除房间收费项目:" + sfee_name);
            refresh_fee();
            AddMsg("删除成功!");
        }
        #endregion

        private void tsb_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            // Fee items are listed only when exactly one room is selected; otherwise the fee list
            // is cleared.
            refresh_fee();
            int[] sel = selected_rows(table1);
            if (sel.Length == 1)
                AddMsg("房间编号:" + table1.TableModel.Rows[sel[0]].Cells[C_USERID].Text + " " + table1.TableModel.Rows[sel[0]].Cells[C_NAME].Text);
        }

        private void table2_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            set_buttons();
        }

        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // After a sort, the row numbers in column 0 are rebuilt to follow the new order.
            commonclass.BuildRowIndex(table1);
        }

        private void table2_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            commonclass.BuildRowIndex(table2);
        }

        private void table1_DoubleClick(object sender, EventArgs e)
        {
            BN_Modify_Click(null, null);
        }

        private void table2_DoubleClick(object sender, EventArgs e)
        {
            BN_feexg_Click(null, null);
        }
    }
}
