using System;
using System.Data;
using System.Windows.Forms;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// 权限管理: 账号(sysUser, sysUserRole, wg_logincity; 维护窗口 frmloginwh)、组(sysRole; 维护窗口 frmrolewh)
    /// 及组的页面权限(sysPower: 查看 iPower、添加、修改、删除), 下次登录时由 frmMain.ListPower/PagePower 读取
    /// </summary>
    public partial class frmSyspower : DevComponents.DotNetBar.Office2007Form
    {
        private PagePower pagepower = new PagePower("frmSyspower");

        /// <summary>可授权的页面: frmMain.ListPower 与各窗口 PagePower 检查的页面编号及其功能名称</summary>
        private static readonly string[,] pages = {
            {"frmBuilding", "楼宇管理"},
            {"frmFeehis", "已收管理"},
            {"frmFeehiscx", "已收查询"},
            {"frmFeeszhz", "收支汇总"},
            {"frmFeeMonth", "收入汇总"},
            {"frmysyetj", "预收余额统计"},
            {"frmFeeUser", "未收查询"},
            {"frmcuifei_sms", "费用通知单"},
            {"frmfeechongzhang", "坏账处理"},
            {"frmfeechongzhanghis", "坏账查询"},
            {"frmFeeWindow", "客户缴费"},
            {"frmdrawback", "退款管理"},
            {"frmtousu", "投诉建议"},
            {"frmsendsmsnew", "发送短信"},
            {"frmsendmsg", "发送消息"},
            {"frmsendmsghis", "我的消息"},
            {"frmCity", "小区管理"},
            {"frmSyspower", "权限管理"},
            {"frmSysinit", "系统初始化"},
            {"frmUser", "房间客户"},
            {"frmUserWGlx", "客户类型"},
            {"frmFeeItem", "收费项目"},
            {"frmSystem", "系统设置"},
            {"frmFeeBack", "收费撤销"},
            {"frmFeeBackResp", "撤销查询"},
            {"frmPREFee", "押金(预收款)"},
            {"frmRepair", "维修管理"},
            {"frmWorklog", "操作日志"},
            {"frmSysdb", "数据库维护"},
            {"frmSmshis", "短信记录"},
            {"frmUserset", "表计设置"},
            {"frmCarport", "车位管理"},
            {"frmkaidan", "开单管理"},
            {"frmmetertype", "表计类型"},
            {"frmfeecs", "收费参数"},
            {"frmFeeFormat", "通知单格式"},
            {"frmfpset", "票据设置"},
            {"frmzqsfstatus", "周期费用状态"},
            {"frmsmscs", "短信参数"},
            {"frmyuangong", "员工管理"},
            {"frmysgl", "应收管理"},
            {"frmcblr", "抄表录入"},
            {"frmsftj_ysws", "收费率统计"},
            {"frmsysbl", "基础参数"},
            {"frmyscx", "应收查询"},
            {"frmrmstatus", "房间状态统计"},
            {"frmbatchfee", "批量收费"},
            {"frmysdk", "预收抵扣"},
            {"frmysdr", "已收导入"},
            {"frmysdqtx", "应收到期提醒"},
            {"frmswtxsfdq", "费用到期提醒"},
            {"frmswtxkhht", "客户合同到期"},
            {"frmswtxcwdq", "车位合同到期"},
            {"frmswtxsz", "提醒设置"},
            {"frmsftj_sfxm", "收费项目统计"}
        };

        /// <summary>新账号的初始密码(登录窗口提示的默认密码)</summary>
        private const string default_pass = "666666";

        public frmSyspower()
        {
            InitializeComponent();
            // The form is sized to the working area before Load maximizes it.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            InitDataGridView();
            // A right set to 0 hides the button. Saving permissions counts as a modify right, so
            // Save is hidden along with Modify. The double-click handlers check BN_Modify.Visible.
            if (pagepower.power_insert == 0) BN_Add.Visible = false;
            if (pagepower.power_modify == 0) { BN_Modify.Visible = false; BN_Save.Visible = false; }
            if (pagepower.power_delete == 0) BN_Delete.Visible = false;
            ListLogins();
            ListRoles();
        }

        private void frmSyspower_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void AddMsg(string sMsg)
        {
            if (AppStart.fsApp != null) AppStart.fsApp.ShowMsg(sMsg);
        }

        private static void settable(XPTable.Models.Table t, Column[] cols)
        {
            t.BeginUpdate();
            t.ColumnModel = new ColumnModel(cols);
            t.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            t.TableModel = new TableModel();
            t.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            t.FullRowSelect = true;
            t.NoItemsText = "";
            t.EndUpdate();
        }

        private void InitDataGridView()
        {
            settable(table1, new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false, "", 0),
                commonclass.getTextcolumn("账号", 100, 1, false, true, true, "user_id", 1),
                commonclass.getTextcolumn("姓名", 100, 1, false, true, true, "user_name", 2),
                commonclass.getTextcolumn("角色", 100, 1, false, true, true, "role_name", 3),
                commonclass.getTextcolumn("状态", 60, 1, false, true, true, "user_status", 4),
                commonclass.getTextcolumn("手机", 100, 1, false, true, true, "user_mobilephone", 5),
                commonclass.getTextcolumn("电话", 100, 1, false, true, true, "user_officephone", 6),
                commonclass.getTextcolumn("邮箱", 120, 1, false, true, true, "user_email", 7),
                commonclass.getTextcolumn("QQ号", 90, 1, false, true, true, "user_postcode", 8),
                commonclass.getTextcolumn("地址", 150, 0, false, true, true, "user_addr", 9),
                commonclass.getTextcolumn("备注", 150, 0, false, true, true, "user_note", 10),
                commonclass.getTextcolumn("管辖小区", 200, 0, false, true, true, "citys", 11)});
            settable(table2, new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false, "", 0),
                commonclass.getTextcolumn("编号", 60, 1, false, true, true, "Role_ID", 1),
                commonclass.getTextcolumn("名称", 120, 1, false, true, true, "Role_Name", 2),
                commonclass.getTextcolumn("备注", 150, 0, false, true, true, "Role_Note", 3)});
            settable(table3, new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false, "", 0),
                commonclass.getTextcolumn("页面", 120, 1, false, false, false, "page_id", 1),
                commonclass.getTextcolumn("功能", 140, 0, false, true, false, "page_name", 2),
                commonclass.getCheckBoxColumn("使用", 50, 1, true, true, false, "ipower", 3),
                commonclass.getCheckBoxColumn("添加", 50, 1, true, true, false, "insertpower", 4),
                commonclass.getCheckBoxColumn("修改", 50, 1, true, true, false, "modifypower", 5),
                commonclass.getCheckBoxColumn("删除", 50, 1, true, true, false, "deletepower", 6)});
        }

        #region 账号
        public void ListLogins()
        {
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            DataTable dt = DataParam.Read("select sysUser.*, sysRole.Role_Name as role_name from sysUser left join sysUserRole on sysUserRole.user_id=sysUser.user_id left join sysRole on sysRole.Role_ID=sysUserRole.role_id order by sysUser.user_id");
            if (dt == null || dt.Rows.Count < 1) return;
            // A failed city query does not stop the listing; the 管辖小区 column is just left empty.
            DataTable dtc = DataParam.Read("select wg_logincity.user_id, wg_city.city_name from wg_logincity, wg_city where wg_city.city_id=wg_logincity.city_id order by wg_logincity.city_id");
            Row[] rows = new Row[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                string citys = "";
                // Single quotes are doubled so an id containing one still forms a valid
                // DataTable.Select string literal. For example, O'K becomes 'O''K'.
                if (dtc != null)
                    foreach (DataRow dc in dtc.Select("user_id='" + dr["user_id"].ToString().Replace("'", "''") + "'"))
                        citys += (citys == "" ? "" : ",") + dc["city_name"].ToString();
                rows[i] = new Row();
                rows[i].Cells.Add(new Cell((i + 1).ToString()));
                rows[i].Cells.Add(new Cell(dr["user_id"].ToString()));
                rows[i].Cells.Add(new Cell(dr["user_name"].ToString()));
                rows[i].Cells.Add(new Cell(dr["role_name"].ToString()));
                rows[i].Cells.Add(new Cell(dr["user_status"].ToString() == "1" ? "正常" : "停用"));
                rows[i].Cells.Add(new Cell(dr["user_mobilephone"].ToString()));
                rows[i].Cells.Add(new Cell(dr["user_officephone"].ToString()));
                rows[i].Cells.Add(new Cell(dr["user_email"].ToString()));
                rows[i].Cells.Add(new Cell(dr["user_postcode"].ToString()));
                rows[i].Cells.Add(new Cell(dr["user_addr"].ToString()));
                rows[i].Cells.Add(new Cell(dr["user_note"].ToString()));
                rows[i].Cells.Add(new Cell(citys));
                if (dr["user_status"].ToString() != "1") rows[i].ForeColor = System.Drawing.Color.Red;
            }
            table1.BeginUpdate();
            table1.TableModel = new TableModel(rows);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
        }

        private static string get_roleid(string srole_name)
        {
            DataTable dt = DataParam.Read("select Role_ID from sysRole where Role_Name=?", srole_name);
            // The role name must match exactly one sysRole row. No match or a duplicate name
            // returns "", and callers then skip every write.
            if (dt == null || dt.Rows.Count != 1) return "";
            return dt.Rows[0]["Role_ID"].ToString();
        }

        //保存账号的角色与管辖小区
        private static bool save_login_links(string suser_id, string srole_id, string citys_list)
        {
            // Links are replaced by delete-then-insert. A delete that removes zero rows still
            // counts as success, so the same path serves a brand-new account. Each step is its own
            // command, and the first failure returns false with the earlier steps left applied.
            if (DataParam.Execcommand("delete from sysUserRole where user_id=?", suser_id) < 0) return false;
            if (DataParam.Execcommand("insert into sysUserRole(user_id, role_id) values(?, ?)", suser_id, srole_id) != 1) return false;
            if (DataParam.Execcommand("delete from wg_logincity where user_id=?", suser_id) < 0) return false;
            // The guard is needed because Split on "" yields one empty element, which would be
            // inserted as a city id. An empty list leaves the account with no city rows.
            if (citys_list != "")
                foreach (string c in citys_list.Split(','))
                    if (DataParam.Execcommand("insert into wg_logincity(user_id, city_id) values(?, ?)", suser_id, c) != 1) return false;
            return true;
        }

        private void add_login()
        {
            frmloginwh f = new frmloginwh();
            f.Text = "账号维护-添加";
            AppStart.sysShowDialogBox = true;
            // Rejected input re-shows the same dialog with its values kept. sysShowDialogBox is
            // reset on both exit paths.
            while (true)
            {
                if (f.ShowDialog() != DialogResult.OK) { AppStart.sysShowDialogBox = false; return; }
                DataTable dt = DataParam.Read("select user_id from sysUser where user_id=?", f.user_id.Text.Trim());
                if (dt != null && dt.Rows.Count > 0)
                {
                    MessageBox.Show("该账号已经存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                break;
            }
            AppStart.sysShowDialogBox = false;
            string suser_id = f.user_id.Text.Trim();
            string srole_id = get_roleid(f.role_id.Text);
            // The "" check short-circuits, so no sysUser row is written when the role cannot be
            // resolved. The password is stored as MD5Key.GetKeyPass of default_pass. 正常 maps to 1
            // and anything else maps to 0.
            bool bok = srole_id != "" && DataParam.Execcommand("insert into sysUser(user_id, user_name, user_password, user_status, user_officephone, user_mobilephone, user_email, user_postcode, user_addr, user_note) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                suser_id, f.user_name.Text.Trim(), MD5Key.GetKeyPass(default_pass), f.user_status.Text == "正常" ? 1 : 0, f.user_officephone.Text, f.user_mobilephone.Text,
                f.user_email.Text, f.user_postcode.Text, f.user_addr.Text, f.user_note.Text) == 1;
            // Links are saved only after the account row was inserted exactly once.
            bok = bok && save_login_links(suser_id, srole_id, f.citys_list);
            if (!bok)
            {
                MessageBox.Show("添加失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog("", Basicfs.GetTimeString(), "添加账号:" + suser_id);
            ListLogins();
            MessageBox.Show("添加成功,初始密码为" + default_pass + "!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void modify_login()
        {
            int[] idx = table1.SelectedIndicies;
            if (idx == null || idx.Length < 1) return;
            // Only the first selected row is edited.
            Row r = table1.TableModel.Rows[idx[0]];
            string suser_id = r.Cells[1].Text;
            frmloginwh f = new frmloginwh();
            f.Text = "账号维护-修改";
            f.user_id.Text = suser_id;
            // user_id is the key of the update and of the link rows, so it cannot be edited.
            f.user_id.Enabled = false;
            f.user_name.Text = r.Cells[2].Text;
            // role_id receives the role name shown in the table, which get_roleid maps back to an
            // id. user_status receives the display text 正常 or 停用.
            f.role_id.Text = r.Cells[3].Text;
            f.user_status.Text = r.Cells[4].Text;
            f.user_mobilephone.Text = r.Cells[5].Text;
            f.user_officephone.Text = r.Cells[6].Text;
            f.user_email.Text = r.Cells[7].Text;
            f.user_postcode.Text = r.Cells[8].Text;
            f.user_addr.Text = r.Cells[9].Text;
            f.user_note.Text = r.Cells[10].Text;
            // Cell 11 holds comma-joined city names built by ListLogins, not city ids.
            f.setcitys(r.Cells[11].Text);
            AppStart.sysShowDialogBox = true;
            while (true)
            {
                if (f.ShowDialog() != DialogResult.OK) { AppStart.sysShowDialogBox = false; return; }
                //系统管理员账号不能停用
                if (suser_id.ToLower() == "admin" && f.user_status.Text != "正常")
                {
                    MessageBox.Show("系统管理员账号admin不能停用!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                break;
            }
            AppStart.sysShowDialogBox = false;
            string srole_id = get_roleid(f.role_id.Text);
            bool bok = srole_id != "" && DataParam.Execcommand("update sysUser set user_name=?, user_status=?, user_officephone=?, user_mobilephone=?, user_email=?, user_postcode=?, user_addr=?, user_note=? where user_id=?",
                f.user_name.Text.Trim(), f.user_status.Text == "正常" ? 1 : 0, f.user_officephone.Text, f.user_mobilephone.Text, f.user_email.Text,
                f.user_postcode.Text, f.user_addr.Text, f.user_note.Text, suser_id) >= 1;
            bok = bok && save_login_links(suser_id, srole_id, f.citys_list);
            if (!bok)
            {
                MessageBox.Show("修改失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog("", Basicfs.GetTimeString(), "修改账号:" + suser_id);
            ListLogins();
        }

        private void delete_login()
        {
            int[] idx = table1.SelectedIndicies;
            if (idx == null || idx.Length < 1) return;
            string suser_id = table1.TableModel.Rows[idx[0]].Cells[1].Text;
            // Both the admin check and the current-login check compare lower-cased ids.
            if (suser_id.ToLower() == "admin")
            {
                MessageBox.Show("系统管理员账号admin不能删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (suser_id.ToLower() == AppStart.sLoginId.ToLower())
            {
                MessageBox.Show("不能删除当前登录的账号!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!commonclass.Ask_ConfirmDel("确定要删除账号 " + suser_id + " 吗?"))
                return;
            // Link rows go first and their results are ignored. Only the sysUser delete, which
            // must affect exactly one row, decides success.
            DataParam.Execcommand("delete from sysUserRole where user_id=?", suser_id);
            DataParam.Execcommand("delete from wg_logincity where user_id=?", suser_id);
            if (DataParam.Execcommand("delete from sysUser where user_id=?", suser_id) != 1)
            {
                MessageBox.Show("删除失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog("", Basicfs.GetTimeString(), "删除账号:" + suser_id);
            ListLogins();
        }
        #endregion

        #region 组及权限
        public void ListRoles()
        {
            commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");
            // Clearing table3 and the label means no permissions stay on screen for a role that is
            // no longer selected. BN_Save relies on an empty table3 meaning no role.
            commonclass.ResetTable(table3, commonclass.TableRowDefaultHeight, "");
            Lab_role.Text = "组权限:";
            DataTable dt = DataParam.Read("select * from sysRole order by Role_ID");
            if (dt == null || dt.Rows.Count < 1) return;
            Row[] rows = new Row[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                rows[i] = new Row();
                rows[i].Cells.Add(new Cell((i + 1).ToString()));
                rows[i].Cells.Add(new Cell(dt.Rows[i]["Role_ID"].ToString()));
                rows[i].Cells.Add(new Cell(dt.Rows[i]["Role_Name"].ToString()));
                rows[i].Cells.Add(new Cell(dt.Rows[i]["Role_Note"].ToString()));
            }
            table2.BeginUpdate();
            table2.TableModel = new TableModel(rows);
            table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table2.EndUpdate();
        }

        private string selected_roleid()
        {
            int[] idx = table2.SelectedIndicies;
            if (idx == null || idx.Length < 1) return "";
            return table2.TableModel.Rows[idx[0]].Cells[1].Text;
        }

        //列出组的页面权限
        public void ListPowers(string srole_id)
        {
            // One row is built per entry of pages, whether or not sysPower has a row for it; pages
            // with no row show all boxes unticked. Page ids stored in sysPower but absent from
            // pages are not shown, and BN_Save drops them for this role.
            DataTable dt = DataParam.Read("select * from sysPower where Role_id=?", srole_id);
            Row[] rows = new Row[pages.GetLength(0)];
            for (int i = 0; i < rows.Length; i++)
            {
                // The page ids in pages contain no quotes, so they go into the filter unescaped.
                // Only the value "1" counts as granted.
                DataRow[] dr = dt == null ? new DataRow[0] : dt.Select("page_id='" + pages[i, 0] + "'");
                rows[i] = new Row();
                rows[i].Cells.Add(new Cell((i + 1).ToString()));
                rows[i].Cells.Add(new Cell(pages[i, 0]));
                rows[i].Cells.Add(new Cell(pages[i, 1]));
                string[] cols = { "ipower", "insertpower", "modifypower", "deletepower" };
                foreach (string c in cols)
                    rows[i].Cells.Add(new Cell("", dr.Length > 0 && dr[0][c].ToString() == "1"));
            }
            table3.BeginUpdate();
            table3.TableModel = new TableModel(rows);
            table3.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table3.EndUpdate();
        }

        private void table2_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            string srole_id = selected_roleid();
            if (srole_id == "") return;
            int[] idx = table2.SelectedIndicies;
            // idx is non-empty here because selected_roleid already returned an id.
            Lab_role.Text = "组权限: " + table2.TableModel.Rows[idx[0]].Cells[2].Text;
            ListPowers(srole_id);
        }

        //保存组权限
        private void BN_Save_Click(object sender, EventArgs e)
        {
            string srole_id = selected_roleid();
            // table3 is empty until a role is selected, because ListRoles clears it.
            if (srole_id == "" || table3.TableModel.Rows.Count < 1)
            {
                MessageBox.Show("请先选择组!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // All of the role's rows are deleted, then only rows with at least one box ticked are
            // re-inserted, so a page with no row means no access. The loop stops at the first
            // insert that does not affect exactly one row.
            bool bok = DataParam.Execcommand("delete from sysPower where Role_id=?", srole_id) >= 0;
            for (int i = 0; bok && i < table3.TableModel.Rows.Count; i++)
            {
                Row r = table3.TableModel.Rows[i];
                if (!r.Cells[3].Checked && !r.Cells[4].Checked && !r.Cells[5].Checked && !r.Cells[6].Checked) continue;
                bok = DataParam.Execcommand("insert into sysPower(role_id, page_id, ipower, insertpower, modifypower, deletepower) values(?, ?, ?, ?, ?, ?)",
                    srole_id, r.Cells[1].Text, r.Cells[3].Checked ? 1 : 0, r.Cells[4].Checked ? 1 : 0, r.Cells[5].Checked ? 1 : 0, r.Cells[6].Checked ? 1 : 0) == 1;
            }
            // The cursor is restored before any message box appears.
            this.Cursor = Cursors.Arrow;
            if (!bok)
            {
                MessageBox.Show("保存失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog("", Basicfs.GetTimeString(), "修改组权限:" + srole_id);
            // The permissions are read at login, so the change applies only after signing in
            // again.
            MessageBox.Show("保存成功,重新登录后生效!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void add_role()
        {
            frmrolewh f = new frmrolewh();
            AppStart.sysShowDialogBox = true;
            while (true)
            {
                if (f.ShowDialog() != DialogResult.OK) { AppStart.sysShowDialogBox = false; return; }
                // Both the role id and the role name must be unique.
                DataTable dt = DataParam.Read("select Role_ID from sysRole where Role_ID=? or Role_Name=?", f.t_Role_ID.Text.Trim(), f.t_Role_Name.Text.Trim());
                if (dt != null && dt.Rows.Count > 0)
                {
                    MessageBox.Show("组编号或名称已经存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                break;
            }
            AppStart.sysShowDialogBox = false;
            if (DataParam.Execcommand("insert into sysRole(Role_ID, Role_Name, Role_Note) values(?, ?, ?)", f.t_Role_ID.Text.Trim(), f.t_Role_Name.Text.Trim(), f.t_Role_Note.Text) != 1)
            {
                MessageBox.Show("添加失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog("", Basicfs.GetTimeString(), "添加组:" + f.t_Role_ID.Text.Trim());
            ListRoles();
        }

        private void modify_role()
        {
            int[] idx = table2.SelectedIndicies;
            if (idx == null || idx.Length < 1) return;
            Row r = table2.TableModel.Rows[idx[0]];
            string srole_id = r.Cells[1].Text;
            frmrolewh f = new frmrolewh();
            f.t_Role_ID.Text = srole_id;
            f.t_Role_ID.Enabled = false;
            f.t_Role_Name.Text = r.Cells[2].Text;
            f.t_Role_Note.Text = r.Cells[3].Text;
            AppStart.sysShowDialogBox = true;
            while (true)
            {
                if (f.ShowDialog() != DialogResult.OK) { AppStart.sysShowDialogBox = false; return; }
                // The name check excludes the role's own row, so keeping the current name passes.
                DataTable dt = DataParam.Read("select Role_ID from sysRole where Role_ID<>? and Role_Name=?", srole_id, f.t_Role_Name.Text.Trim());
                if (dt != null && dt.Rows.Count > 0)
                {
                    MessageBox.Show("组名称已经存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    continue;
                }
                break;
            }
            AppStart.sysShowDialogBox = false;
            if (DataParam.Execcommand("update sysRole set Role_Name=?, Role_Note=? where Role_ID=?", f.t_Role_Name.Text.Trim(), f.t_Role_Note.Text, srole_id) < 1)
            {
                MessageBox.Show("修改失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ListRoles();
            // The account list shows role names, so it is reloaded after a rename.
            ListLogins();
        }

        private void delete_role()
        {
            string srole_id = selected_roleid();
            if (srole_id == "") return;
            // A role that still has accounts is refused. sysPower rows are removed before the
            // sysRole row, and only the sysRole delete decides success.
            DataTable dt = DataParam.Read("select user_id from sysUserRole where role_id=?", srole_id);
            if (dt != null && dt.Rows.Count > 0)
            {
                MessageBox.Show("该组下还有账号,不能删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!commonclass.Ask_ConfirmDel("确定要删除组 " + srole_id + " 及其权限吗?"))
                return;
            DataParam.Execcommand("delete from sysPower where Role_id=?", srole_id);
            if (DataParam.Execcommand("delete from sysRole where Role_ID=?", srole_id) != 1)
            {
                MessageBox.Show("删除失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Dataapps.add_worklog("", Basicfs.GetTimeString(), "删除组:" + srole_id);
            ListRoles();
        }
        #endregion

        #region 工具栏
        private void BN_Find_Click(object sender, EventArgs e)
        {
            ListLogins();
            ListRoles();
        }

        private void BN_Add_Click(object sender, EventArgs e)
        {
            // Tab 0 is the account tab; any other tab acts on roles.
            if (customTabControl1.SelectedIndex == 0) add_login(); else add_role();
        }

        private void BN_Modify_Click(object sender, EventArgs e)
        {
            if (customTabControl1.SelectedIndex == 0) modify_login(); else modify_role();
        }

        private void BN_Delete_Click(object sender, EventArgs e)
        {
            if (customTabControl1.SelectedIndex == 0) delete_login(); else delete_role();
        }

        private void BN_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void customTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Enabled limits Save to the group tab. Visible was already set from the modify right.
            BN_Save.Enabled = customTabControl1.SelectedIndex == 1;
        }

        private void table1_DoubleClick(object sender, EventArgs e)
        {
            if (BN_Modify.Visible) modify_login();
        }

        private void table2_DoubleClick(object sender, EventArgs e)
        {
            if (BN_Modify.Visible) modify_role();
        }

        private void table_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Sorting reorders rows, so the 序号 column is renumbered.
            commonclass.BuildRowIndex((XPTable.Models.Table)sender);
        }
        #endregion
    }
}
