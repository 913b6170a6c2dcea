using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrasaTro;
using Xunit;

namespace BrasaTro.Tests
{
    /// <summary>The meters of the rooms (frmUserset from BN_BJSet: list, add, modify, batch add,
    /// delete, meter change and its history) and the meter readings (frmcblr from BN_cblr: room by
    /// room, by sheet, query), through the forms as the program opens them. Test data: compound L1
    /// (L花园), building LB1 (L1栋), rooms L101-L103, meter types L水表/L电表, fee items L01/L02.</summary>
    public class MetersTests : IDisposable
    {
        /// <summary>
        /// Static is included, so the same helpers also reach static members.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;

        /// <summary>
        /// Asking for the (object, EventArgs) signature picks the event handler even when the form
        /// has other overloads of the name. The sender is passed as null, so a handler that reads
        /// its sender cannot be driven this way.
        /// </summary>
        static void Call(object o, string name) =>
            o.GetType().GetMethod(name, All, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(o, new object[] { null, EventArgs.Empty });
        /// <summary>
        /// Throws NullReferenceException when the form has no field of that name, so a renamed
        /// designer field fails the test at once.
        /// </summary>
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        static void Set(object o, string name, string text) => Get<Control>(o, name).Text = text;
        static int Exec(string sql) => AppStart.DataResp.Execcommand(sql);
        static DataTable Read(string sql)
        {
            var ds = new DataSet();
            AppStart.DataResp.Readdata(sql, ref ds);
            // Only the first table is used; if the read adds no table, this line throws.
            return ds.Tables[0];
        }
        /// <summary>
        /// An empty result gives null rather than an exception, so a missing row can be asserted
        /// on.
        /// </summary>
        static string One(string sql) { var t = Read(sql); return t.Rows.Count == 0 ? null : t.Rows[0][0].ToString(); }
        /// <summary>
        /// Convert.ToDecimal of a null string is 0, so a missing row reads as 0 instead of failing.
        /// </summary>
        static decimal Dec(string sql) => Convert.ToDecimal(One(sql));

        static void Init()
        {
            // The connection and the main window are made once and shared by every test in the
            // process.
            if (AppStart.DataResp == null)
                AppStart.DataResp = new DataOdbc("BrasaTro", "brasatro", Encryptclass.Encrypt("brasatro"));
            Assert.True(AppStart.DataResp.CreateDataSource(), AppStart.DataResp.sMsg);
            AppStart.sLoginId = "admin";
            AppStart.sRoleId = "01";
            if (AppStart.fsApp == null) AppStart.fsApp = new frmMain();
        }

        /// <summary>
        /// xUnit makes a new instance for each test and disposes it afterwards, so the L data is
        /// removed after every test. The guard skips clean-up when no test ever connected.
        /// </summary>
        public void Dispose()
        {
            if (AppStart.DataResp != null) Clean();
        }

        static void Clean()
        {
            // This must run before wg_pubset is emptied below, because it finds the change rows
            // through their meters. Run afterwards, the subquery would match nothing and the
            // history rows would stay.
            Exec("delete from wg_pubsetChange where ps_id in(select ps_id from wg_pubset where user_id like 'L1%')");
            // 'L1%' covers the rooms L101 to L103.
            foreach (var t in new[] { "wg_feerecs", "wg_feerecs_his", "wg_feermmx", "wg_pubset", "wg_userinit" })
                Exec("delete from " + t + " where user_id like 'L1%'");
            Exec("delete from wg_building where city_id='L1'");
            Exec("delete from wg_logincity where city_id='L1'");
            Exec("delete from wg_city where city_id='L1'");
            Exec("delete from wglx_feeno where wglx_id='LWGLX1'");
            Exec("delete from wg_wglx where wglx_id='LWGLX1'");
            Exec("delete from wg_stepsz where fee_no in('L01','L02')");
            Exec("delete from wg_feeitem where fee_no in('L01','L02')");
            Exec("delete from wg_meterlx where ml_id in('L水表','L电表')");
        }

        /// <summary>Compound, building, three rooms with the two metered fee items; a water meter
        /// (ratio 2, range 9999, read 100) in L101 and one (ratio 1, read 0) in L102.</summary>
        static void Seed()
        {
            Init();
            // Leftovers of a test that stopped before Dispose are cleared first, so the inserts
            // below start from no L1 data.
            Clean();
            Exec("insert into wg_city(city_id,city_name) values('L1','L花园')");
            Exec("insert into wg_logincity(city_id,user_id) values('L1','admin')");
            Exec("insert into wg_building(wb_id,city_id,wb_name) values('LB1','L1','L1栋')");
            Exec("insert into wg_meterlx(ml_id,ml_lc,ml_status) values('L水表','9999','1'),('L电表','99999','1')");
            Exec("insert into wg_wglx(wglx_id,wglx_name,wglx_note,city_id) values('LWGLX1','L住户','','L1')");
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,ml_id,fee_sffs,fee_zq,fee_zqdw,fee_dotsize) values" +
                 "('L01','L水费',2.5,'01','普通费用','L水表','周期性','1','月','分'),('L02','L电费',0.6,'01','普通费用','L电表','周期性','1','月','分')");
            Exec("insert into wglx_feeno(wglx_id,fee_no,fee_name,fee_style,fee_type,fee_price,fstatus,fee_printindex,ml_id,fee_sffs,fee_zq,fee_zqdw) values" +
                 "('LWGLX1','L01','L水费','01','普通费用',2.5,'1','01','L水表','周期性','1','月'),('LWGLX1','L02','L电费','01','普通费用',0.6,'1','02','L电表','周期性','1','月')");
            Exec("insert into wg_userinit(user_id,user_name,city_id,build_id,wglx_id,user_listid,rm_srvid,build_area,tryzero,prefee_total) values" +
                 "('L101','李一','L1','LB1','LWGLX1','L101','1',90,0,0),('L102','李二','L1','LB1','LWGLX1','L102','1',90,0,0),('L103','李三','L1','LB1','LWGLX1','L103','1',90,0,0)");
            // The cross join gives each of the three rooms both fee items: 6 rows, none stepped
            // ('0') until a test sets wfs_stepstatus.
            Exec("insert into wg_feermmx(user_id,fee_no,fee_name,fee_price,fee_style,fee_type,ml_id,fee_sffs,fee_zq,fee_zqdw,fee_dotsize,wfs_stepstatus,fstatus) " +
                 "select u.user_id,f.fee_no,f.fee_name,f.fee_price,f.fee_style,f.fee_type,f.ml_id,f.fee_sffs,1,'月','分','0','1' from wg_userinit u, wg_feeitem f where u.city_id='L1' and f.fee_no in('L01','L02')");
            // L103 is left without a meter; the batch add and the meter-without-readings tests
            // rely on that. LPS101's ratio 2 and reading 100 give the worked numbers in the
            // reading tests.
            Exec("insert into wg_pubset(ps_id,ps_classid,ps_name,ps_addr,ps_bl,ps_lc,ps_price,ps_product,ps_read,ps_status,ps_guige,ps_setid,ps_note,ps_bz,user_id,ps_lastread,ps_thisread,city_id) values" +
                 "('LPS101','L水表','L水表','','2','9999','0','','100','0','','S101','','1','L101','100','100','L1')," +
                 "('LPS102','L水表','L水表','','1','9999','0','','0','0','','S102','','1','L102','0','0','L1')");
        }

        static T OpenMdi<T>(string handler) where T : Form
        {
            // Any instance left from an earlier test is closed, so Single below finds exactly the
            // one just opened.
            foreach (var f in AppStart.fsApp.MdiChildren.OfType<T>()) f.Close();
            Call(AppStart.fsApp, handler);
            var form = AppStart.fsApp.MdiChildren.OfType<T>().Single();
            // frmMain is not shown in the tests, so its MDI child is not either: run its Load as showing would
            form.GetType().GetMethod(typeof(T).Name + "_Load", All).Invoke(form, new object[] { form, EventArgs.Empty });
            return form;
        }

        /// <summary>Answers the dialogs act opens: a form with BN_OK gets fill, then OK is clicked (a
        /// dialog that stays open is counted and cancelled); a file dialog gets the next of files.</summary>
        static int Dialogs(Action act, Action<Form> fill, params string[] files)
        {
            // refused counts OK clicks that left the dialog open; nfile indexes the next file
            // name.
            int refused = 0, nfile = 0;
            TestUi.Messages.Clear();
            // BeginInvoke delays the answer until the dialog's own message loop runs, so its Load
            // has filled the controls before fill sets them.
            TestUi.Run(act, d => d.BeginInvoke(new Action(() =>
            {
                var ok = d.GetType().GetField("BN_OK", All);
                // Common file dialogs have no BN_OK field. They are answered by typing the name
                // into the editable combo box and clicking Save or Open.
                if (ok == null)
                {
                    // Each file dialog takes the next name; more file dialogs than names throws
                    // IndexOutOfRangeException.
                    d.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = files[nfile++];
                    d.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    return;
                }
                fill?.Invoke(d);
                ((Button)ok.GetValue(d)).PerformClick();
                // A dialog still without a result after OK has refused its input. It is cancelled
                // so its modal loop returns and act can finish.
                if (d.DialogResult == DialogResult.None) { refused++; d.DialogResult = DialogResult.Cancel; }
            })));
            return refused;
        }

        static XPTable.Models.Table Table(Form f, string name = "table1") => Get<XPTable.Models.Table>(f, name);
        /// <summary>
        /// The table's non-public SelectRow is called with both further flags false.
        /// </summary>
        static void SelectRow(XPTable.Models.Table t, int r) =>
            t.GetType().GetMethod("SelectRow", All).Invoke(t, new object[] { r, false, false });
        static TreeNode Node(TreeView tv, string text) => Find(tv.Nodes, text);
        /// <summary>
        /// Searches depth first in tree order; the first node with exactly that text wins, and null
        /// is returned when there is none.
        /// </summary>
        static TreeNode Find(TreeNodeCollection nodes, string text) =>
            nodes.Cast<TreeNode>().Select(n => n.Text == text ? n : Find(n.Nodes, text)).FirstOrDefault(n => n != null);
        static void Pick(frmUserset f, string text)
        {
            var tv = Get<TreeView>(f, "treeView1");
            // The handler is invoked directly with ByMouse, so picking the same node twice runs it
            // twice.
            f.GetType().GetMethod("treeView1_AfterSelect", All).Invoke(f, new object[] { tv, new TreeViewEventArgs(Node(tv, text), TreeViewAction.ByMouse) });
        }
        static string[] Col(XPTable.Models.Table t, int c) =>
            t.TableModel.Rows.Cast<XPTable.Models.Row>().Select(r => r.Cells[c].Text).ToArray();

        [Fact]
        public void MetersAreListedByBuildingRoomAndMeterClass()
        {
            Seed();
            var f = OpenMdi<frmUserset>("BN_BJSet_Click");
            try
            {
                Pick(f, "L1栋");                           // first selection loads the rooms
                Assert.Equal(3, Node(Get<TreeView>(f, "treeView1"), "L1栋").Nodes.Count);
                Pick(f, "L1栋");                           // then the building's meters
                Assert.Equal(new[] { "L101", "L102" }, Col(Table(f), 2));
                Pick(f, "L102|李二");
                Assert.Equal(new[] { "LPS102" }, Col(Table(f), 3));
                // With the only seeded meter class unchecked, no meter of L101 to L103 can match.
                Node(Get<TreeView>(f, "treeView2"), "L水表").Checked = false;   // meter class filter
                Set(f, "user_listid_start", "L101");
                Set(f, "user_listid_end", "L103");
                Call(f, "tsb_Find_Click");
                Assert.Empty(Col(Table(f), 2));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void AddingAMeterAllowsOneMeterPerTypePerRoom()
        {
            Seed();
            var f = OpenMdi<frmUserset>("BN_BJSet_Click");
            try
            {
                Pick(f, "L1栋"); Pick(f, "L101|李一");
                Action<Form> fill(string cls) => d =>
                {
                    Assert.Equal("L101", Get<Control>(d, "user_id").Text);   // the room chosen in the tree
                    Set(d, "ps_classid", cls); Set(d, "ps_bl", "3"); Set(d, "ps_read", "50");
                };
                // L101 already has an L水表, so OK is refused once, with a message saying it exists.
                Assert.Equal(1, Dialogs(() => Call(f, "tsb_Add_Click"), fill("L水表")));
                Assert.Contains("已经存在", TestUi.Messages.First());
                Assert.Equal(0, Dialogs(() => Call(f, "tsb_Add_Click"), fill("L电表")));
                var m = Read("select ps_bl, ps_read, ps_thisread from wg_pubset where user_id='L101' and ps_classid='L电表'");
                Assert.Equal(1, m.Rows.Count);
                Assert.Equal("3", m.Rows[0]["ps_bl"].ToString());
                Assert.Equal("50", m.Rows[0]["ps_thisread"].ToString());
                // The room now lists its water meter and the new electricity meter.
                Assert.Equal(2, Table(f).TableModel.Rows.Count);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void ModifyingAMeterSavesTheDialogsValues()
        {
            Seed();
            var f = OpenMdi<frmUserset>("BN_BJSet_Click");
            try
            {
                Pick(f, "L1栋"); Pick(f, "L102|李二");
                SelectRow(Table(f), 0);
                Dialogs(() => Call(f, "tsb_Modify_Click"), d => { Set(d, "ps_bl", "5"); Set(d, "ps_setid", "S102B"); });
                Assert.Equal("5", One("select ps_bl from wg_pubset where ps_id='LPS102'"));
                Assert.Equal("S102B", One("select ps_setid from wg_pubset where ps_id='LPS102'"));
                // Cell 8 is the ratio column.
                Assert.Equal("5", Table(f).TableModel.Rows[0].Cells[8].Text);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void BatchAddGivesEveryRoomOfTheBuildingOneMeterOfTheType()
        {
            Seed();
            var f = OpenMdi<frmUserset>("BN_BJSet_Click");
            try
            {
                Dialogs(() => Call(f, "BN_BatchAdd_Click"), d =>
                {
                    Set(d, "city_id", "L花园"); Set(d, "build_id", "L1栋"); Set(d, "ps_classid", "L水表");
                });
                Assert.Contains("成功添加1条", TestUi.LastMessage);    // only L103 had no water meter
                Assert.Equal(new[] { "L103" }, Col(Table(f), 2));
                Assert.Equal("1", One("select count(*) from wg_pubset where user_id='L103' and ps_classid='L水表'"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void BatchAddOffersOnlyTheShownCompoundsBuildings()
        {
            Seed();
            // This building belongs to compound '01', the one the dialog shows first. L1栋 belongs
            // to L1, so it must not be offered.
            Exec("insert into wg_building(wb_id,city_id,wb_name) values('LB9','01','L9栋')");
            var d = new frmsetbatchadd();
            try
            {
                Assert.Equal("默认小区", Get<Control>(d, "city_id").Text);   // '01' sorts first
                var items = Get<ComboBox>(d, "build_id").Items.Cast<object>().Select(o => o.ToString()).ToArray();
                Assert.Contains("L9栋", items);
                Assert.DoesNotContain("L1栋", items);
            }
            finally { d.Dispose(); Exec("delete from wg_building where wb_id='LB9'"); }
        }

        [Fact]
        public void OnlyAnUnusedMeterIsDeleted()
        {
            Seed();
            // A fee record uses LPS101, so of the two checked meters only LPS102 may be deleted.
            Exec("insert into wg_feerecs(fs_id,fee_no,user_id,ps_id,rec_status,last_num,this_num,fee_num) values('LFR1','L01','L101','LPS101','1',0,1,1)");
            var f = OpenMdi<frmUserset>("BN_BJSet_Click");
            try
            {
                Pick(f, "L1栋"); Pick(f, "L1栋");
                foreach (XPTable.Models.Row r in Table(f).TableModel.Rows) r.Cells[1].Checked = true;
                TestUi.Messages.Clear();
                TestUi.Run(() => Call(f, "tsb_Delete_Click"));
                Assert.Contains("删除成功1行", TestUi.LastMessage);
                Assert.Equal("LPS101", One("select ps_id from wg_pubset where user_id like 'L1%'"));
                Assert.Equal(new[] { "L101" }, Col(Table(f), 2));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void MeterChangeChargesTheLastUsageOrRollsOverAndShowsInTheHistory()
        {
            Seed();
            // A verified record ending 2026-11-30; the charge made by the change starts the next
            // day, 2026-12-01.
            Exec("insert into wg_feerecs(fs_id,fee_no,fee_name,fee_style,fee_type,user_id,ps_id,rec_status,start_time,end_time,create_time,last_num,this_num,fee_num) " +
                 "values('LFR2','L01','L水费','01','普通费用','L101','LPS101','2','2026-11-01','2026-11-30','2026-11-30 10:00:00',50,100,50)");
            var f = OpenMdi<frmUserset>("BN_BJSet_Click");
            try
            {
                Pick(f, "L1栋"); Pick(f, "L101|李一");
                SelectRow(Table(f), 0);
                var change = Get<DevComponents.DotNetBar.ButtonItem>(f, "BN_ChangeSet");
                // The change button is usable only once a row is selected.
                Assert.True(change.Visible && change.Enabled);
                Action<string, string> changeTo = (zd, newRead) =>
                    Dialogs(() => typeof(DevComponents.DotNetBar.BaseItem).GetMethod("RaiseClick", All).Invoke(change, null), d =>
                    {
                        Set(d, "psr_zd", zd); Set(d, "t_new_bd", newRead);
                    });
                // The set id typed on the main form becomes the new meter's ps_setid.
                Set(f, "ps_setid", "S101N");
                changeTo("140", "9990");                    // the reading went up from the last 100
                Assert.Equal("换表成功!", TestUi.LastMessage);
                // (140 - 100) at 2.5 with the ratio 2 = 200.00
                var r = Read("select fee_num, fee_total, last_num, this_num, start_time from wg_feerecs where ps_id='LPS101' and fs_id<>'LFR2'");
                // 140 - 100 = 40.
                Assert.Equal(40m, Convert.ToDecimal(r.Rows[0]["fee_num"]));
                Assert.Equal(200m, Convert.ToDecimal(r.Rows[0]["fee_total"]));
                // The last reading, 100, is the start of the charge.
                Assert.Equal(100m, Convert.ToDecimal(r.Rows[0]["last_num"]));
                Assert.Equal("2026-12-01", r.Rows[0]["start_time"].ToString());
                var c = Read("select psc_qd, psc_zd, psc_num, psc_total, psc_newread from wg_pubsetChange where ps_id='LPS101'");
                Assert.Equal(new[] { 100m, 140m, 40m, 200m, 9990m }, c.Rows[0].ItemArray.Select(Convert.ToDecimal).ToArray());
                Assert.Equal("S101N", One("select ps_setid from wg_pubset where ps_id='LPS101'"));

                Exec("update wg_feerecs set rec_status='2' where ps_id='LPS101'");   // the change's record is verified
                Set(f, "ps_setid", "S101M");
                // The old meter's end, 10, is below its start, 9990, which was the new reading of
                // the first change. So the user is asked about rolling over, and TestUi answers.
                changeTo("10", "0");
                Assert.Equal("旧表止数小于起数,是否作翻零处理?", TestUi.Messages.First());
                Assert.Equal("换表成功!", TestUi.LastMessage);
                // rolled over: 10 + 9999 - 9990 + 0.01 = 19.01, at 2.5 with the ratio 2 = 95.05
                r = Read("select fee_num, fee_total from wg_feerecs where ps_id='LPS101' and this_num=10");
                Assert.Equal(19.01m, Convert.ToDecimal(r.Rows[0]["fee_num"]));
                Assert.Equal(95.05m, Convert.ToDecimal(r.Rows[0]["fee_total"]));
                // The new meter starts at the new reading, 0.
                Assert.Equal("0", One("select ps_thisread from wg_pubset where ps_id='LPS101'"));

                Set(f, "user_id_change", "L101");
                Call(f, "BN_Find_ChangeHis_Click");
                var h = Table(f, "table6").TableModel.Rows;
                // One history row per change.
                Assert.Equal(2, h.Count);
                Assert.Equal("LPS101", h[0].Cells[3].Text);
                Assert.Equal("已处理", h[0].Cells[13].Text);
            }
            finally { f.Close(); }
        }

        static frmcblr OpenCblr(string room)
        {
            var f = OpenMdi<frmcblr>("BN_cblr_Click");
            Get<ComboBox>(f, "cblr_mode").SelectedIndex = 1;          // 按止数
            Get<ComboBox>(f, "t_ps_classid").Text = "L水表";
            var id = Get<TextBox>(f, "t_userid");
            id.Text = room;
            // Return in the room box looks the room up and fills in its start reading.
            TestUi.Run(() => f.GetType().GetMethod("t_userid_KeyDown", All).Invoke(f, new object[] { id, new KeyEventArgs(Keys.Return) }));
            return f;
        }

        static void Reading(frmcblr f, string value)
        {
            Set(f, "t_feenum", value);
            // Cleared so that Messages and LastMessage refer only to this save.
            TestUi.Messages.Clear();
            TestUi.Run(() => Call(f, "BN_lslr_Click"));
        }

        [Fact]
        public void ARoomsReadingIsSavedAsAReceivableWithTheMetersRatio()
        {
            Seed();
            var f = OpenCblr("L101");
            try
            {
                Assert.Equal("100.00", Get<TextBox>(f, "lab_readstart").Text);   // the meter's reading
                Reading(f, "130");
                var r = Read("select last_num, this_num, fee_num, fee_price, fee_total, ps_id, rec_status from wg_feerecs where user_id='L101'");
                Assert.Equal(1, r.Rows.Count);
                Assert.Equal(100m, Convert.ToDecimal(r.Rows[0]["last_num"]));
                Assert.Equal(30m, Convert.ToDecimal(r.Rows[0]["fee_num"]));
                Assert.Equal(150m, Convert.ToDecimal(r.Rows[0]["fee_total"]));   // 30 x 2.5 x ratio 2
                Assert.Equal("LPS101", r.Rows[0]["ps_id"].ToString());
                Assert.Equal("130", One("select ps_thisread from wg_pubset where ps_id='LPS101'"));
                Assert.Equal("L102", Get<TextBox>(f, "t_userid").Text);          // the next room is offered
            }
            finally { f.Close(); }
        }

        [Fact]
        public void AReadingBelowTheLastIsRefused()
        {
            Seed();
            var f = OpenCblr("L101");
            try
            {
                Reading(f, "90");
                Assert.Equal("止数应大于起数,请重新输入!", TestUi.LastMessage);
                // A refused reading leaves no receivable.
                Assert.Equal("0", One("select count(*) from wg_feerecs where user_id='L101'"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void StepPricesApplyToTheUsage()
        {
            Seed();
            // Only L102's water item is stepped; every other room keeps the flat price of 2.5.
            Exec("update wg_feermmx set wfs_stepstatus='1' where user_id='L102' and fee_no='L01'");
            // Steps: 0 to 10 at 1, 10 to 100 at 3.
            Exec("insert into wg_stepsz(fee_no,step_id,ws_minp,ws_maxp,ws_price) values('L01','1',0,10,1),('L01','2',10,100,3)");
            var f = OpenCblr("L102");
            try
            {
                Reading(f, "30");
                Assert.Equal(70m, Dec("select fee_total from wg_feerecs where user_id='L102'"));   // 10 x 1 + 20 x 3
            }
            finally { f.Close(); }
        }

        [Fact]
        public void StepPricesApplyToTheUsageTimesTheMetersRatio()
        {
            Seed();
            Exec("update wg_feermmx set wfs_stepstatus='1' where user_id='L101' and fee_no='L01'");
            Exec("insert into wg_stepsz(fee_no,step_id,ws_minp,ws_maxp,ws_price) values('L01','1',0,10,1),('L01','2',10,100,3)");
            var f = OpenCblr("L101");
            try
            {
                Reading(f, "130");
                Assert.Equal(160m, Dec("select fee_total from wg_feerecs where user_id='L101'"));   // 30 x ratio 2 = 60: 10 x 1 + 50 x 3
            }
            finally { f.Close(); }
        }

        /// <summary>修改 (frmysgl_xg) of a stepped reading reprices it on the usage times the meter's
        /// ratio, as the reading itself was priced.</summary>
        [Fact]
        public void AModifiedStepPricedReadingIsRepricedOnTheUsageTimesTheMetersRatio()
        {
            Seed();
            Exec("update wg_feermmx set wfs_stepstatus='1' where user_id='L101' and fee_no='L01'");
            Exec("insert into wg_stepsz(fee_no,step_id,ws_minp,ws_maxp,ws_price) values('L01','1',0,10,1),('L01','2',10,100,3)");
            var f = OpenCblr("L101");
            try { Reading(f, "130"); }
            finally { f.Close(); }
            Exec("update wg_feerecs set start_time='2020-01-01' where user_id='L101'");   // the first reading has none
            using (var x = new frmysgl_xg())
            {
                string msg = "";
                // loadfeerec reports a failure through msg, which becomes the assertion message.
                Assert.True(x.loadfeerec(One("select fs_id from wg_feerecs where user_id='L101'"), ref msg), msg);
                Set(x, "t_this_num", "140");
                TestUi.Run(() => Call(x, "BN_OK_Click"));
            }
            Assert.Equal(220m, Dec("select fee_total from wg_feerecs where user_id='L101'"));   // 40 x ratio 2 = 80: 10 x 1 + 70 x 3
        }

        [Fact]
        public void TheSheetIsExportedFilledInImportedAndSaved()
        {
            Seed();
            Exec("insert into wg_feerecs(fs_id,fee_no,user_id,ps_id,rec_status,end_time,last_num,this_num,fee_num) values('LFR3','L01','L101','LPS101','1','2026-11-30',100,130,30)");
            // Unique names in the temp folder keep runs from reading each other's files; both
            // files are deleted in finally.
            string sheet = Path.Combine(Path.GetTempPath(), "brasatro-l-" + Guid.NewGuid().ToString("N") + ".xls");
            string filled = Path.Combine(Path.GetTempPath(), "brasatro-l-" + Guid.NewGuid().ToString("N") + ".xls");
            var f = OpenMdi<frmcblr>("BN_cblr_Click");
            try
            {
                Dialogs(() => Call(f, "BN_cbd_out_Click"), d =>
                {
                    Set(d, "city_id", "L花园"); Set(d, "build_id", "L1栋"); Set(d, "ps_classid", "L水表");
                }, sheet);
                Assert.Equal("导出成功!", TestUi.LastMessage);
                var rows = new org.in2bits.MyXls.XlsDocument(sheet).Workbook.Worksheets["Sheet1"].Rows;
                // Rows and columns are 1-based; a missing cell reads as "".
                Func<int, int, string> cell = (r, c) => rows[(ushort)r].GetCell((ushort)c)?.Value?.ToString() ?? "";
                Assert.Equal("L101", cell(2, 2));
                Assert.Equal("S101", cell(2, 5));
                Assert.Equal("130.00", cell(2, 8));                 // the last reading is the start
                Assert.Equal("L102", cell(3, 2));

                Assert.Equal("", cell(4, 2));                       // then 10 blank rows (13 in all)
                // the reader's sheet: the exported rows with this reading and usage filled in
                var doc = new org.in2bits.MyXls.XlsDocument();
                var ws = doc.Workbook.Worksheets.Add("Sheet1");
                // Index 0 is never used: rows 2 and 3 take entries 1 and 2. L101 (start 130) gets
                // 150 with usage 20, and L102 (start 0) gets 40 with usage 40.
                string[] fill9 = { "", "150", "40" }, fill10 = { "", "20", "40" };
                // The whole 13 × 10 export is copied, so the import sees the same layout, with
                // columns 9 and 10 filled for the two room rows.
                for (int r = 1; r <= 13; r++)
                    for (int c = 1; c <= 10; c++)
                        ws.Cells.Add(r, c, c == 9 && r > 1 && r < 4 ? fill9[r - 1] : c == 10 && r > 1 && r < 4 ? fill10[r - 1] : cell(r, c));
                // true overwrites the file.
                doc.Save(filled, true);

                Dialogs(() => Call(f, "BN_cbd_in_Click"), null, filled);
                Assert.Equal(2, Table(f, "table3").TableModel.Rows.Count);

                // The save asks for confirmation in a message box. OkBoxes answers it, while
                // Dialogs answers the date dialog.
                OkBoxes(() => Dialogs(() => Call(f, "BN_cbd_save_Click"),
                    d => Get<DateTimePicker>(d, "t_cbdate").Value = new DateTime(2026, 12, 31)));
                // LFR3 is the seeded reading, so only the two saved ones are counted, ordered L101
                // then L102.
                var rec = Read("select user_id, last_num, this_num, fee_num, fee_total, end_time from wg_feerecs where fs_id<>'LFR3' and user_id like 'L1%' order by user_id");
                Assert.Equal(2, rec.Rows.Count);
                Assert.Equal(40m, Convert.ToDecimal(rec.Rows[0]["fee_num"]));     // usage 20 x ratio 2
                Assert.Equal(100m, Convert.ToDecimal(rec.Rows[0]["fee_total"]));  // 40 x 2.5
                Assert.Equal(150m, Convert.ToDecimal(rec.Rows[0]["this_num"]));
                Assert.Equal("2026-12-31", rec.Rows[0]["end_time"].ToString());
                Assert.Equal(100m, Convert.ToDecimal(rec.Rows[1]["fee_total"]));  // 40 x 2.5 x 1
            }
            finally { f.Close(); File.Delete(sheet); File.Delete(filled); }
        }

        [Fact]
        public void ReadingsAreQueriedAndExported()
        {
            Seed();
            // An existing reading for the query to find.
            Exec("insert into wg_feerecs(fs_id,fee_no,user_id,ps_id,rec_status,create_time,create_man,last_num,this_num,fee_num) values('LFR4','L01','L101','LPS101','1','2026-12-01 09:00:00','admin',100,130,30)");
            string file = Path.Combine(Path.GetTempPath(), "brasatro-l-" + Guid.NewGuid().ToString("N") + ".xls");
            var f = OpenMdi<frmcblr>("BN_cblr_Click");
            try
            {
                Set(f, "query_userid", "L101");
                TestUi.Run(() => Call(f, "BN_cbcx_Click"));
                var rows = Table(f, "table2").TableModel.Rows;
                Assert.Equal("L101", rows[0].Cells[1].Text);
                Dialogs(() => Call(f, "BN_Export3_Click"), null, file);
                Assert.Contains("成功", TestUi.LastMessage);
                Assert.True(new FileInfo(file).Length > 0);
            }
            finally { f.Close(); File.Delete(file); }
        }

        [Fact]
        public void AReadingRefusedOnAMeterWithoutReadingsLeavesTheNextRoomsReadingSaved()
        {
            Seed();
            // a meter as 重建水表 adds it: no last or current reading
            Exec("insert into wg_pubset(ps_id,ps_classid,ps_name,ps_bl,ps_lc,ps_read,ps_status,ps_bz,user_id,city_id) values('LPS103','L水表','L水表','1','9999','0.00','0','1','L103','L1')");
            string msg = "";
            var bad = new FeeRec { user_id = "L103", fee_no = "L01", fee_name = "L水费", fee_style = "01", ml_id = "L水表", this_num = 5, fee_num = 5, fee_price = 2.5m, fee_total = 12.5m };
            Assert.False(Dataapps.ProcFeeRecs(ref bad, ref msg));
            var good = new FeeRec { user_id = "L102", fee_no = "L01", fee_name = "L水费", fee_style = "01", ml_id = "L水表", this_num = 8, fee_num = 8, fee_price = 2.5m, fee_total = 20m };
            // The refusal above must not stop the next room: L102's reading is saved and its meter
            // moves to 8.
            Assert.True(Dataapps.ProcFeeRecs(ref good, ref msg));
            Assert.Equal(20m, Dec("select fee_total from wg_feerecs where user_id='L102'"));
            Assert.Equal("8", One("select ps_thisread from wg_pubset where ps_id='LPS102'"));
        }

        /// <summary>Answers every message box act opens with OK (the sheet's save asks "!= OK").</summary>
        static void OkBoxes(Action act)
        {
            // A Windows Forms timer ticks on the UI thread, so it fires inside the modal loop of
            // the box that act opens.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the list first, because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form m in Application.OpenForms.Cast<Form>().ToList())
                    if (m.Visible && m.Modal && m.GetType().FullName.Contains("MessageBox")) { m.DialogResult = DialogResult.OK; m.Close(); }
            };
            timer.Start();
            // Stopped and disposed in finally, so it cannot answer boxes opened by later tests.
            try { act(); } finally { timer.Stop(); timer.Dispose(); }
        }
    }
}
