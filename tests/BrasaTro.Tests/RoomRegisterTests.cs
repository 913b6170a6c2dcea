using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrasaTro;
using Xunit;

namespace BrasaTro.Tests
{
    /// <summary>Compounds, buildings, rooms and their fee items, the room import, customer types
    /// with their fee parameters and step prices, garages and parking spaces, staff, through the forms as
    /// the program opens them. Test data lives in compound J1 (J花园) and ids starting with J.</summary>
    public class RoomRegisterTests
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;

        static void Call(object o, string name) =>
            o.GetType().GetMethod(name, All).Invoke(o, new object[] { null, EventArgs.Empty });
        static void CallSel(object o, string name) =>
            o.GetType().GetMethod(name, All).Invoke(o, new object[] { null, null });
        static object Invoke(object o, string name, params object[] args) => o.GetType().GetMethod(name, All).Invoke(o, args);
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        static void Click(Form f, string button) => Get<Button>(f, button).PerformClick();
        /// <summary>Runs a dialog step after the closing timer's tick, so message boxes it opens get closed.</summary>
        static void Later(Form d, Action a) => d.BeginInvoke(a);
        static int Exec(string sql) => AppStart.DataResp.Execcommand(sql);
        static DataTable Read(string sql)
        {
            var ds = new DataSet();
            AppStart.DataResp.Readdata(sql, ref ds);
            return ds.Tables[0];
        }
        static string One(string sql) { var t = Read(sql); return t.Rows.Count == 0 ? null : t.Rows[0][0].ToString(); }
        static void SelectRow(XPTable.Models.Table t, int r) =>
            typeof(XPTable.Models.Row).GetField("Selected", All).SetValue(t.TableModel.Rows[r], true);
        static int RowOf(XPTable.Models.Table t, int col, string text) =>
            Enumerable.Range(0, t.TableModel.Rows.Count).Single(i => t.TableModel.Rows[i].Cells[col].Text == text);

        /// <summary>Compound J1 with building JB1 (J1栋), accessible to admin; no J rooms, items or types.</summary>
        static void Init()
        {
            if (AppStart.DataResp == null)
                AppStart.DataResp = new DataOdbc("BrasaTro", "brasatro", Encryptclass.Encrypt("brasatro"));
            Assert.True(AppStart.DataResp.CreateDataSource(), AppStart.DataResp.sMsg);
            AppStart.sLoginId = "admin";
            AppStart.sRoleId = "01";
            if (AppStart.fsApp == null) AppStart.fsApp = new frmMain();
            foreach (var t in new[] { "wg_feermmx", "wg_userinit", "wg_feerecs", "wg_feerecs_his", "T_carport" })
                Exec("delete from " + t + " where user_id like 'J%' or user_id like 'JB%'");
            Exec("delete from T_carport where carpos_id like 'J%'");
            Exec("delete from T_fsjzclass where fsjz_name like 'J%'");
            Exec("delete from wglx_feeno where fee_no like 'J%' or wglx_id in(select wglx_id from wg_wglx where wglx_name like 'J%')");
            Exec("delete from wg_stepprice where fee_no like 'J%'");
            Exec("delete from wg_wglx where wglx_name like 'J%'");
            Exec("delete from wg_feeitem where fee_no like 'J%'");
            Exec("delete from wg_building where city_id='J1' or wb_name like 'J%'");
            Exec("delete from wg_logincity where city_id in(select city_id from wg_city where city_name like 'J%')");
            Exec("delete from wg_city where city_name like 'J%'");
            Exec("insert into wg_city(city_id,city_name) values('J1','J花园')");
            Exec("insert into wg_logincity(user_id,city_id) values('admin','J1')");
            Exec("insert into wg_building(wb_id,city_id,wb_name,wb_note) values('JB1','J1','J1栋','')");
        }

        static T OpenMdi<T>(string handler) where T : Form
        {
            foreach (var f in AppStart.fsApp.MdiChildren.OfType<T>()) f.Close();
            Call(AppStart.fsApp, handler);
            return AppStart.fsApp.MdiChildren.OfType<T>().Single();
        }

        static void AddRoom(frmUser f, string id)
        {
            TestUi.Run(() => Call(f, "tsb_Add_Click"), d =>
            {
                var a = (frmUseradd)d;
                a.city_id.Text = "J花园";
                a.user_building.Text = "J1栋";
                a.user_id.Text = id;
                a.build_area.Text = "88.5";
                a.RM_SRVID.Text = "业主";
                a.user_name.Text = "J张三";
                a.user_floor.Text = "03";
                Later(a, () => { Click(a, "BN_OK"); if (a.DialogResult == DialogResult.None) Click(a, "BN_Cancel"); });
            });
        }

        [Fact]
        public void CompoundIsAddedAndNotDeletedWhileItHasBuildings()
        {
            Init();
            var f = OpenMdi<frmcity>("BN_City_Click");
            try
            {
                TestUi.Run(() => Call(f, "tsb_Add_Click"), d => { ((frmzwlx)d).t_input.Text = "J新小区"; Click(d, "BN_OK"); });
                string id = One("select city_id from wg_city where city_name='J新小区'");
                Assert.NotNull(id);
                Assert.Equal("1", One("select count(*) from wg_logincity where user_id='admin' and city_id='" + id + "'"));

                var t = Get<XPTable.Models.Table>(f, "table1");
                SelectRow(t, RowOf(t, 2, "J1"));
                TestUi.Messages.Clear();
                TestUi.Run(() => Call(f, "tsb_Delete_Click"));
                Assert.Contains("不能删除", TestUi.LastMessage);
                Assert.Equal("1", One("select count(*) from wg_city where city_id='J1'"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void BuildingIsAddedAndNotDeletedWhileItHasRooms()
        {
            Init();
            var f = OpenMdi<frmBuild>("BN_Building_Click");
            try
            {
                TestUi.Run(() => Call(f, "tsb_Add_Click"), d =>
                {
                    var b = (frmbuildadd)d;
                    b.city_name.Text = "J花园";
                    b.wb_name.Text = "J2栋";
                    Click(b, "BN_OK");
                });
                Assert.Equal("J1", One("select city_id from wg_building where wb_name='J2栋'"));

                Exec("insert into wg_userinit(user_id,city_id,build_id,rm_srvid) values('J901','J1','JB1','0')");
                Call(f, "tsb_Find_Click");
                var t = Get<XPTable.Models.Table>(f, "table1");
                SelectRow(t, RowOf(t, 4, "JB1"));
                TestUi.Messages.Clear();
                TestUi.Run(() => Call(f, "tsb_Delete_Click"));
                Assert.Contains("业主资料已存在该楼宇,不能删除!", TestUi.Messages);
                Assert.Equal("1", One("select count(*) from wg_building where wb_id='JB1'"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void RoomIsAddedModifiedAndADuplicateNumberRefused()
        {
            Init();
            var f = OpenMdi<frmUser>("BN_User_Click");
            try
            {
                TestUi.Messages.Clear();
                AddRoom(f, "J101");
                DataTable r = Read("select * from wg_userinit where user_id='J101'");
                Assert.True(1 == r.Rows.Count, string.Join("|", TestUi.Messages));
                Assert.Equal("JB1", r.Rows[0]["build_id"].ToString());
                Assert.Equal("1", r.Rows[0]["rm_srvid"].ToString());
                Assert.Equal("88.50", r.Rows[0]["build_area"].ToString());

                TestUi.Messages.Clear();
                AddRoom(f, "J101");
                Assert.Contains("该房间编号已经存在!", TestUi.Messages);
                Assert.Equal("1", One("select count(*) from wg_userinit where user_id='J101'"));

                var t = Get<XPTable.Models.Table>(f, "table1");
                SelectRow(t, RowOf(t, 2, "J101"));
                TestUi.Run(() => Call(f, "BN_Modify_Click"), d =>
                {
                    var a = (frmUseradd)d;
                    Assert.Equal("J张三", a.user_name.Text);
                    a.user_name.Text = "J李四";
                    a.RM_SRVID.Text = "租户";
                    Click(a, "BN_OK");
                });
                Assert.Equal("J李四", One("select user_name from wg_userinit where user_id='J101'"));
                Assert.Equal("2", One("select rm_srvid from wg_userinit where user_id='J101'"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void BatchAddCreatesTheRuleRoomNumbersAndBatchModifyChangesThem()
        {
            Init();
            Exec("insert into wg_wglx(wglx_id,wglx_name,city_id) values('JW1','J住宅','J1')");
            var f = OpenMdi<frmUser>("BN_User_Click");
            try
            {
                TestUi.Run(() => Call(f, "BN_BatchAdd_Click"), d =>
                {
                    var b = d as frmBatchAdd;
                    Assert.True(b != null, d.GetType().FullName + " " + d.Text);
                    b.user_building.Text = "J1栋";
                    b.t_building_short.Text = "JA";
                    b.radioButton2.Checked = true;
                    b.user_floor.Text = "2";
                    b.house_total.Value = 2;
                    b.user_status.Text = "入住";
                    b.wglx_id.Text = "J住宅";
                    b.dyh_ruler.SelectedIndex = 1;
                    Click(b, "BN_OK");
                });
                DataTable r = Read("select user_id, floor_id, build_id from wg_userinit where user_id like 'JA%' order by user_id");
                Assert.Equal(new[] { "JA0101", "JA0102", "JA0201", "JA0202" }, r.Rows.Cast<DataRow>().Select(x => x[0].ToString()).ToArray());
                Assert.Equal("02", r.Rows[3]["floor_id"].ToString());
                Assert.Equal("JA-1-2", frmUser.batch_roomno(2, "JA", "1", 2));
                Assert.Equal("JA12", frmUser.batch_roomno(0, "JA", "1", 2));

                var t = Get<XPTable.Models.Table>(f, "table1");
                SelectRow(t, RowOf(t, 2, "JA0101"));
                SelectRow(t, RowOf(t, 2, "JA0202"));
                TestUi.Run(() => Call(f, "BN_BatchModify_Click"), d =>
                {
                    var m = (frmBatchModify)d;
                    m.checkBox3.Checked = true;
                    m.user_status.Text = "空置";
                    Later(m, () => Click(m, "BN_OK"));
                });
                Assert.Equal("2", One("select count(*) from wg_userinit where user_id like 'JA%' and user_status='空置'"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void AddingRoomsBeyondTheUnlicensedLimitIsRefused()
        {
            Init();
            int have = int.Parse(One("select count(*) from wg_userinit"));
            for (int i = have; i < AppStart.room_max_nodog; i++)
                Exec("insert into wg_userinit(user_id,city_id,build_id,rm_srvid) values('JL" + i.ToString("000") + "','J1','JB1','0')");
            var f = OpenMdi<frmUser>("BN_User_Click");
            try
            {
                TestUi.Messages.Clear();
                TestUi.Run(() => Call(f, "tsb_Add_Click"), d => d.Close());
                Assert.Contains("不能超过最大许可数" + AppStart.room_max_nodog, TestUi.LastMessage);
                Assert.Equal(AppStart.room_max_nodog.ToString(), One("select count(*) from wg_userinit"));
            }
            finally
            {
                f.Close();
                Exec("delete from wg_userinit where user_id like 'JL%'");
            }
        }

        [Fact]
        public void RoomFeeItemIsAddedAndModified()
        {
            Init();
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs,fee_zq,fee_zqdw,fee_dotsize) values('J01','J物业费',1.5,'01','普通费用','周期性','1','月','分')");
            Exec("insert into wg_userinit(user_id,city_id,build_id,rm_srvid,build_area) values('J201','J1','JB1','1','90')");
            var f = OpenMdi<frmUser>("BN_User_Click");
            try
            {
                var t = Get<XPTable.Models.Table>(f, "table1");
                SelectRow(t, RowOf(t, 2, "J201"));
                CallSel(f, "table1_SelectionChanged");
                TestUi.Run(() => Call(f, "BN_feeadd_Click"), d =>
                {
                    var g = Get<XPTable.Models.Table>(d, "table1");
                    g.TableModel.Rows[RowOf(g, 3, "J01")].Cells[2].Checked = true;
                    Click(d, "BN_OK");
                });
                DataTable r = Read("select * from wg_feermmx where user_id='J201' and fee_no='J01'");
                Assert.Equal(1, r.Rows.Count);
                Assert.Equal(90m, Convert.ToDecimal(r.Rows[0]["fee_area"]));
                Assert.Equal("1", r.Rows[0]["fstatus"].ToString());

                var t2 = Get<XPTable.Models.Table>(f, "table2");
                SelectRow(t2, RowOf(t2, 2, "J01"));
                bool stepOpen = false;
                TestUi.Run(() => Call(f, "BN_feexg_Click"), d =>
                {
                    var x = (frmfeermmx_xg)d;
                    x.fee_price.Text = "2.5";
                    stepOpen = x.wfs_stepstatus.Enabled;     // a metered item's step pricing can be switched on
                    x.wfs_stepstatus.Text = "是";
                    Click(x, "BN_OK");
                });
                Assert.Equal(2.5m, Convert.ToDecimal(One("select fee_price from wg_feermmx where user_id='J201' and fee_no='J01'")));
                Assert.True(stepOpen);
                Assert.Equal("1", One("select wfs_stepstatus from wg_feermmx where user_id='J201' and fee_no='J01'"));
            }
            finally { f.Close(); }
        }

        /// <summary>批量添加 offers only the buildings of the compound it shows, so a building picked there
        /// is found in that compound.</summary>
        [Fact]
        public void BatchAddListsTheShownCompoundsBuildingsOnly()
        {
            Init();
            Exec("insert into wg_building(wb_id,city_id,wb_name,wb_note) values('JB0','01','J0栋','')");
            try
            {
                using (var d = new frmfeermmx_batchadd())
                {
                    var shown = Read("select wb_name from wg_building b, wg_city c where b.city_id=c.city_id and c.city_name='" + d.city_id.Text + "'")
                        .Rows.Cast<DataRow>().Select(r => r[0].ToString());
                    Assert.Equal(shown.OrderBy(s => s), d.build_id.Items.Cast<object>().Select(o => o.ToString()).Where(s => s != "").OrderBy(s => s));
                }
            }
            finally { Exec("delete from wg_building where wb_id='JB0'"); }
        }

        static string[] ImportRow(string id) => new[] { "1", id, "J王五", "66", "60", "0571-1", "13900000000", "J住宅", "330100", "2026-01-01", "2026-01-02", "2026-01-03", "2027-01-03", "否", "入住", "住宅", "05", "1单元", "J" };

        static void SaveImport(frmUserFromExcel f)
        {
            var tree = Get<DropDownTreeView>(f, "t_select_buildid");
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "J1栋");
            TestUi.Run(() => Call(f, "BN_Save_Click"));
        }

        [Fact]
        public void RoomsAreImportedFromATxtFile()
        {
            Init();
            string file = Path.Combine(Path.GetTempPath(), "j_rooms.txt");
            File.WriteAllLines(file, new[] { "header", string.Join("\t", ImportRow("J301")) }, System.Text.Encoding.Default);
            AppStart.fsApp.ShowUserImport();
            var f = AppStart.fsApp.MdiChildren.OfType<frmUserFromExcel>().Single();
            try
            {
                string err = "";
                Assert.Equal(1, (int)Invoke(f, "read_txtcsv", file, err));
                SaveImport(f);
                DataTable r = Read("select * from wg_userinit where user_id='J301'");
                Assert.Equal(1, r.Rows.Count);
                Assert.Equal("JB1", r.Rows[0]["build_id"].ToString());
                Assert.Equal("05", r.Rows[0]["floor_id"].ToString());
            }
            finally { f.Close(); }
        }

        [Fact]
        public void RoomsAreImportedFromAnXlsFile()
        {
            Init();
            string file = Path.Combine(Path.GetTempPath(), "j_rooms.xls");
            AppStart.fsApp.ShowUserImport();
            var f = AppStart.fsApp.MdiChildren.OfType<frmUserFromExcel>().Single();
            try
            {
                var dt = (DataTable)Invoke(f, "getprinttable2");
                dt.Rows.Clear();
                dt.Rows.Add(ImportRow("J302"));
                dt.Rows.Add(ImportRow("J303"));
                dt.Rows[1][13] = "是";                  // 租赁状态 是: the tenant pays
                var cols = dt.Columns.Cast<DataColumn>().Select(c => new ExeclColumn(c.ColumnName, 10, 1)).ToArray();
                Assert.True(DataToXSL.CreateXLS_notitle(cols, dt, file, true));
                string err = "";
                Assert.True((int)Invoke(f, "read_default", file, err) >= 1);
                SaveImport(f);
                Assert.Equal("J王五", One("select user_name from wg_userinit where user_id='J302'"));
                Assert.Equal("1", One("select rm_srvid from wg_userinit where user_id='J302'"));
                Assert.Equal("2", One("select rm_srvid from wg_userinit where user_id='J303'"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void CustomerTypeIsAddedWithItsFeeParametersAndStepPrices()
        {
            Init();
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs,fee_zq,fee_zqdw) values('J01','J物业费',1.5,'01','普通费用','周期性','1','月')");
            var f = OpenMdi<frmUserWGlx>("BN_UserWGlx_Click");
            try
            {
                TestUi.Run(() => Call(f, "tsb_Add_Click"), d =>
                {
                    var a = (frmuserwglxadd)d;
                    a.city_id.Text = "J花园";
                    a.t_wglx_name.Text = "J商户";
                    Click(a, "BN_OK");
                });
                string wglx = One("select wglx_id from wg_wglx where wglx_name='J商户'");
                Assert.NotNull(wglx);
                Assert.Equal("1", One("select count(*) from wglx_feeno where wglx_id='" + wglx + "' and fee_no='J01'"));

                var t1 = Get<XPTable.Models.Table>(f, "table1");
                SelectRow(t1, RowOf(t1, 2, wglx));
                CallSel(f, "table1_SelectionChanged");
                var t2 = Get<XPTable.Models.Table>(f, "table2");
                SelectRow(t2, RowOf(t2, 2, "J01"));
                TestUi.Run(() => Call(f, "BN_feexg_Click"), d =>
                {
                    var x = (frmwglxfeexg)d;
                    x.fee_price.Text = "3.5";
                    x.t_printindex.Text = "01";
                    Click(x, "BN_OK");
                });
                Assert.Equal(3.5m, Convert.ToDecimal(One("select fee_price from wglx_feeno where wglx_id='" + wglx + "' and fee_no='J01'")));

                SelectRow(t2, RowOf(t2, 2, "J01"));
                Call(f, "BN_stepprice_Click");
                var s = AppStart.fsApp.MdiChildren.OfType<frmstepprice>().Single();
                try
                {
                    TestUi.Run(() => Call(s, "BN_Add_Click"), d =>
                    {
                        var p = (frmstepprice_add)d;
                        p.step_id.Text = "1";
                        p.ws_minp.Text = "0";
                        p.ws_maxp.Text = "100";
                        p.ws_price.Text = "1.2";
                        Click(p, "BN_OK");
                    });
                    Assert.Equal(1.2m, Convert.ToDecimal(One("select ws_price from wg_stepprice where wglx_id='" + wglx + "' and fee_no='J01'")));
                }
                finally { s.Close(); }
            }
            finally { f.Close(); }
        }

        [Fact]
        public void GarageAndParkingSpaceAreRegisteredAndRented()
        {
            Init();
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs) values('J05','J车位费',80,'01','普通费用','周期性')");
            Exec("insert into wg_userinit(user_id,user_name,city_id,build_id,rm_srvid) values('J401','J赵六','J1','JB1','1')");
            var f = OpenMdi<frmCarport>("BN_carport_Click");
            try
            {
                TestUi.Run(() => Call(f, "BN_fsjzadd_Click"), d =>
                {
                    var g = (frmfsjzadd)d;
                    g.city_id.Text = "J花园";
                    g.fsjz_name.Text = "J车库";
                    g.fee_no.Text = "J车位费";
                    Click(g, "BN_OK");
                    if (g.DialogResult == DialogResult.None) Click(g, "BN_Cancel");
                });
                Assert.Equal("J05", One("select fee_no from T_fsjzclass where fsjz_name='J车库'"));

                TestUi.Run(() => Call(f, "tsb_Add_Click"), d =>
                {
                    var tree = Get<DropDownTreeView>(d, "fsjz_id");
                    tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == "J车库");
                    var c = (frmCarport_Add)d;
                    c.carpos_id.Text = "JC01";
                    c.carpos_price.Text = "80";
                    c.build_area.Text = "12.5";
                    Click(c, "BN_OK");
                });
                DataTable r = Read("select * from T_carport where carpos_id='JC01'");
                Assert.Equal(1, r.Rows.Count);
                Assert.Equal("J05", r.Rows[0]["fee_no"].ToString());
                Assert.Equal(12.5m, Convert.ToDecimal(r.Rows[0]["build_area"]));

                var t = Get<XPTable.Models.Table>(f, "table1");
                SelectRow(t, RowOf(t, 2, "JC01"));
                TestUi.Run(() => Call(f, "BN_rent_Click"), d =>
                {
                    d.GetType().GetField("select_user_id", All).SetValue(d, "J401");
                    d.DialogResult = DialogResult.OK;
                });
                Assert.Equal("J401", One("select user_id from T_carport where carpos_id='JC01'"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void PositionAndStaffAreAddedEditedAndListedByStatus()
        {
            Init();
            Exec("delete from bas_staff where st_name like 'J%'");
            Exec("delete from bas_zwlx where zwlx_name like 'J%'");
            var f = OpenMdi<frmyuangong>("BN_staff_Click");
            try
            {
                TestUi.Run(() => Call(f, "BN_Add_ZWLX_Click"), d => { ((frmzwlx)d).t_input.Text = "J保安部"; Click(d, "BN_OK"); });
                string zid = One("select zwlx_id from bas_zwlx where zwlx_name='J保安部'");
                Assert.NotNull(zid);
                TestUi.Run(() => Call(f, "BN_Add_STAFF_Click"), d =>
                {
                    var s = (frmbasstaff)d;
                    s.zwlx_id.Text = "J保安部";
                    s.st_name.Text = "J员工";
                    s.st_sex.Text = "男";
                    s.st_startworktime.Text = "2026-01-05";
                    Click(s, "BN_OK");
                });
                Assert.Equal(zid, One("select zwlx_id from bas_staff where st_name='J员工'"));

                // An edit keeps the stored attendance password and can mark the staff departed,
                // whom the list then leaves out when it opens on 在职.
                Exec("update bas_staff set st_kqpass='1234' where st_name='J员工'");
                var t = Get<XPTable.Models.Table>(f, "table7");
                SelectRow(t, RowOf(t, 4, "J员工"));
                TestUi.Run(() => Call(f, "BN_Modify_STAFF_Click"), d => { ((frmbasstaff)d).st_status.Text = "离职"; Click(d, "BN_OK"); });
                Assert.Equal("1234", One("select st_kqpass from bas_staff where st_name='J员工'"));
                Assert.Equal("离职", One("select st_status from bas_staff where st_name='J员工'"));
                f = OpenMdi<frmyuangong>("BN_staff_Click");
                t = Get<XPTable.Models.Table>(f, "table7");
                Assert.DoesNotContain(t.TableModel.Rows, r => r.Cells[4].Text == "J员工");
            }
            finally { f.Close(); }
        }
    }
}
