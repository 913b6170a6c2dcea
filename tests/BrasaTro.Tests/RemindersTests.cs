using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrasaTro;
using Xunit;

namespace BrasaTro.Tests
{
    /// <summary>The due-date reminders (事务提醒) as the program runs them: the engine
    /// frmMain.start_swtx starts, the welcome page's counts, the four lists and 提醒设置. Room qt101
    /// (estate qtc, the only one of login qtuser, so the counts are those of this data) has an unpaid receivable of 物业费Q falling due in three days, its periodic fee
    /// 物业费Q paid up to five days ahead, a contract ending in ten days and carport QTC1 whose
    /// contract ends tomorrow.</summary>
    public class RemindersTests
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Needs a handler with exactly the (object, EventArgs) signature; otherwise GetMethod
        /// returns null and Invoke throws. The sender is always null.
        /// </summary>
        static void Call(object o, string name) =>
            o.GetType().GetMethod(name, All, null, new[] { typeof(object), typeof(EventArgs) }, null).Invoke(o, new object[] { null, EventArgs.Empty });
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        static int Exec(string sql) => AppStart.DataResp.Execcommand(sql);
        static DataTable Read(string sql)
        {
            var ds = new DataSet();
            AppStart.DataResp.Readdata(sql, ref ds);
            return ds.Tables[0];
        }
        /// <summary>
        /// Dates are relative to today, so the seed gives the same day counts whenever it runs; the
        /// format matches LOG_KEY1.
        /// </summary>
        static string Day(int d) => DateTime.Today.AddDays(d).ToString("yyyy-MM-dd");
        static DataTable Logs(string cid) =>
            Read("select * from SYSSERVERLOGS where CORP_ID='000001' and LOG_CID='" + cid + "' and RM_ID='qt101'");

        static void Seed()
        {
            if (AppStart.DataResp == null)
                AppStart.DataResp = new DataOdbc("BrasaTro", "brasatro", Encryptclass.Encrypt("brasatro"));
            Assert.True(AppStart.DataResp.CreateDataSource(), AppStart.DataResp.sMsg);
            AppStart.sLoginId = "qtuser";
            AppStart.sRoleId = "01";
            if (AppStart.fsApp == null) AppStart.fsApp = new frmMain();
            // With a 30-day limit the receivable due in three days is listed;
            // ChangedLimitChangesTheCount lowers it to 2.
            Dataapps.sys_key_set("sysswtxysdq", "30");
            // Rows of qt101 from an earlier run are removed so that each kind holds exactly one
            // entry.
            foreach (var t in new[] { "wg_feerecs", "wg_feerecs_his", "wg_feefph", "wg_feermmx", "wg_userinit", "t_carport" })
                Exec("delete from " + t + " where user_id='qt101'");
            Exec("delete from wg_feeitem where fee_no='QT01'");
            Exec("delete from wg_city where city_id='qtc'");
            Exec("insert into wg_city(city_id,city_name) values('qtc','提醒小区')");
            Exec("delete from wg_logincity where user_id='qtuser'");
            Exec("insert into wg_logincity(user_id,city_id) values('qtuser','qtc')");
            Exec("delete from sysuserrole where user_id='qtuser'");
            Exec("insert into sysuserrole(user_id,role_id) values('qtuser','01')");
            Exec("delete from wg_building where wb_id='qt1'");
            Exec("insert into wg_building(wb_id,city_id,wb_name) values('qt1','qtc','Q栋')");
            // fee_jsdate ten days ahead gives the contract list's 10 days.
            Exec("insert into wg_userinit(user_id,user_name,city_id,build_id,user_listid,rm_srvid,tryzero,build_area,in_area,fee_ksdate,fee_jsdate) " +
                 "values('qt101','李提醒','qtc','qt1','qt101','1',0,100,80,'" + Day(-355) + "','" + Day(10) + "')");
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs,fee_dotsize,fee_calgs) values('QT01','物业费Q',2,'02','普通费用','周期性','分','')");
            // fee_lastsfdate five days ahead is the date the fee list shows.
            Exec("insert into wg_feermmx(user_id,fee_no,fee_name,fee_type,fee_style,fee_sffs,fee_price,fee_area,fstatus,fee_zq,fee_zqdw,fee_ksdate,fee_lastsfdate) values" +
                 "('qt101','QT01','物业费Q','普通费用','02','周期性',2,100,'1',1,'月','" + Day(-60) + "','" + Day(5) + "')");
            // end_time is three days ahead, which gives the engine's LOG_KEY2 of "3"; fee_num 100
            // × fee_price 2 × fee_bl 1 = fee_total 200.
            Exec("insert into wg_feerecs(fs_id,fee_no,fee_name,user_id,start_time,end_time,fee_end,fee_num,fee_price,fee_bl,fee_total,rec_status,verify_status,fee_type,fee_style,fee_sffs) " +
                 "values('qtR1','QT01','物业费Q','qt101','" + Day(-27) + "','" + Day(3) + "','" + Day(3) + "',100,2,1,200,'1','0','普通费用','02','周期性')");
            // time_end is tomorrow, so the carport list shows 1 day left.
            Exec("insert into t_carport(carpos_id,city_id,fsjz_id,car_no,user_id,user_name_used,user_tel_used,time_start,time_end) " +
                 "values('QTC1','qtc','','粤B12345','qt101','李提醒','13800000000','" + Day(-364) + "','" + Day(1) + "')");
            // The engine's rows of an earlier test go first, so the wait below sees this test's pass.
            Exec("delete from SYSSERVERLOGS where CORP_ID='000001' and RM_ID='qt101'");
            // The engine lives on the shared main form, so it is started once per process; later
            // tests reuse it and its running counts.
            if (AppStart.fsApp.swtxHandlerProc == null) AppStart.fsApp.start_swtx();
            AppStart.fsApp.addmsg_swtx("qt101");
            // Only kinds 80 and 82 are awaited here; a test that reads kinds 81 or 83 must wait
            // for them itself.
            Wait(() => Logs("80").Rows.Count == 1 && Logs("82").Rows.Count == 1);
        }

        /// <summary>Pumps messages (the engine runs on the UI thread's timer) until cond holds.</summary>
        static void Wait(Func<bool> cond, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!cond() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }
            // cond is checked once more after the timeout, so a state reached during the last
            // sleep still passes.
            Assert.True(cond(), "the reminder engine did not catch up");
        }

        /// <summary>qtuser's not-expired rows of a kind due within [0, days).</summary>
        static int Due(string cid, int days) =>
            Read("select LOG_KEY2 from SYSSERVERLOGS where CORP_ID='000001' and LOG_CID='" + cid + "' and LOG_KEY3='0' and GARD_ID in(select city_id from wg_logincity where user_id='qtuser')")
                .Rows.Cast<DataRow>().Count(r => int.Parse(r[0].ToString()) >= 0 && int.Parse(r[0].ToString()) < days);

        /// <summary>
        /// Earlier copies are closed first so that Single() sees only the window this handler
        /// opens; it throws if none or more than one opens.
        /// </summary>
        static T OpenMdi<T>(string handler) where T : Form
        {
            foreach (var f in AppStart.fsApp.MdiChildren.OfType<T>()) f.Close();
            Call(AppStart.fsApp, handler);
            return AppStart.fsApp.MdiChildren.OfType<T>().Single();
        }

        static XPTable.Models.Table Query(Form f, string room)
        {
            Get<TextBox>(f, "user_id").Text = room;
            Call(f, "BN_Find_Click");
            return Get<XPTable.Models.Table>(f, "table1");
        }

        /// <summary>
        /// An open welcome page is reused, so its figures may date from an earlier pass;
        /// swtx_key_update refreshes the row before it is read.
        /// </summary>
        static frmWelcome Welcome()
        {
            var w = AppStart.fsApp.MdiChildren.OfType<frmWelcome>().FirstOrDefault();
            if (w == null) { w = new frmWelcome(); w.MdiParent = AppStart.fsApp; w.Show(); }
            return w;
        }

        [Fact]
        public void ReceivableDueInThreeDaysIsCountedThisWeekAndListed()
        {
            Seed();
            var w = Welcome();
            var h = AppStart.fsApp.swtxHandlerProc;
            Assert.Equal("3", Logs("80").Rows[0]["LOG_KEY2"].ToString());
            Assert.Equal(Day(3), Logs("80").Rows[0]["LOG_KEY1"].ToString());
            Assert.Equal(Due("80", 7), h.num_ysdqtx_week);
            // Anything due within the week also falls within the month.
            Assert.True(h.num_ysdqtx_week >= 1 && h.num_ysdqtx_month >= h.num_ysdqtx_week);
            w.swtx_key_update("ysdqtx");
            var row = Get<XPTable.Models.Table>(w, "t_rzdqtx").TableModel.Rows.Cast<XPTable.Models.Row>().Single(r => r.Cells[1].Text == "ysdqtx");
            Assert.Equal(h.num_ysdqtx_week.ToString(), row.Cells[4].Text);

            var f = OpenMdi<frmysdqtx>("BN_ysdqtx_Click");
            try
            {
                var t = Query(f, "qt101");
                Assert.Equal(1, t.TableModel.Rows.Count);
                Assert.Equal("物业费Q", t.TableModel.Rows[0].Cells[7].Text);
                Assert.Equal("3", t.TableModel.Rows[0].Cells[9].Text);
                Assert.Equal("200.00", t.TableModel.Rows[0].Cells[11].Text);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void ListingWithEveryFeeItemUncheckedByKeyboardAppliesNoFeeFilter()
        {
            Seed();
            var f = OpenMdi<frmysdqtx>("BN_ysdqtx_Click");
            try
            {
                // Unchecked other than by mouse (as the space key does), so the root 全部 stays checked.
                foreach (TreeNode n in Get<TreeView>(f, "treeView2").Nodes[0].Nodes) n.Checked = false;
                // One row shows that no fee item filter was applied.
                Assert.Equal(1, Query(f, "qt101").TableModel.Rows.Count);
                Assert.True(Get<DevComponents.DotNetBar.ButtonItem>(f, "BN_Find").Enabled);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void DoubleClickOnTheWelcomeCountOpensTheList()
        {
            Seed();
            var w = Welcome();
            // Closed first so that Single() below sees the window the double-click opens.
            foreach (var f in AppStart.fsApp.MdiChildren.OfType<frmswtxkhht>()) f.Close();
            var t = Get<XPTable.Models.Table>(w, "t_rzdqtx");
            int idx = t.TableModel.Rows.Cast<XPTable.Models.Row>().ToList().FindIndex(r => r.Cells[1].Text == "khhtdqtx");
            // The double-click handler acts on the selected row; the khhtdqtx row is marked
            // without a mouse click.
            typeof(XPTable.Models.Row).GetField("Selected", All).SetValue(t.TableModel.Rows[idx], true);
            TestUi.Run(() => Call(w, "t_rzdqtx_DoubleClick"));
            var k = AppStart.fsApp.MdiChildren.OfType<frmswtxkhht>().Single();
            k.Close();
        }

        [Fact]
        public void ChangedLimitChangesTheCount()
        {
            Seed();
            var h = AppStart.fsApp.swtxHandlerProc;
            try
            {
                TestUi.Run(() => Call(AppStart.fsApp, "BN_swtxsz_Click"), d =>
                {
                    Assert.Equal("30", ((frmswtxsz)d).t_ysdq_maxdays.Text);
                    ((frmswtxsz)d).t_ysdq_maxdays.Text = "2";
                    Get<Button>(d, "BN_OK").PerformClick();
                });
                string v = "";
                Dataapps.sys_key_read("sysswtxysdq", ref v);
                Assert.Equal("2", v);
                // Due in three days: beyond the new limit, so neither listed nor counted.
                Wait(() => Logs("80").Rows.Count == 0 && h.num_ysdqtx_week == Due("80", 7));
            }
            finally { Dataapps.sys_key_set("sysswtxysdq", "30"); }
            // Back at 30 days, the receivable is listed and counted again.
            Wait(() => Logs("80").Rows.Count == 1 && h.num_ysdqtx_week == Due("80", 7));
        }

        [Fact]
        public void PaymentRemovesTheReminder()
        {
            Seed();
            var h = AppStart.fsApp.swtxHandlerProc;
            Assert.Equal(Due("80", 7), h.num_ysdqtx_week);
            // Collected in the fee window as the welcome page opens it; it hands the room to the engine.
            AppStart.fsApp.ShowFeeWindow("qt101", "无权限");
            var f = AppStart.fsApp.MdiChildren.OfType<frmFeeWindow>().Single();
            try
            {
                f.ListFeeinfo_user("qt101");
                // 200 is the receivable's full fee_total.
                Get<TextBox>(f, "t_fee_receieved").Text = "200";
                TestUi.Run(() => Call(f, "tsb_FeeApply_Click"));
            }
            finally { f.Close(); }
            Assert.Equal(0, Read("select * from wg_feerecs where user_id='qt101'").Rows.Count);
            Wait(() => Logs("80").Rows.Count == 0 && h.num_ysdqtx_week == Due("80", 7));
        }

        [Fact]
        public void FeeAndContractListsShowTheRoom()
        {
            Seed();
            var h = AppStart.fsApp.swtxHandlerProc;
            // Seed waited only for kinds 80 and 82.
            Wait(() => Logs("83").Rows.Count == 1 && Logs("81").Rows.Count == 1);
            Assert.Equal(Due("82", 7), h.num_cwhtdq_week);

            var s = OpenMdi<frmswtxsfdq>("BN_sfdqtx_Click");
            try
            {
                var t = Query(s, "qt101");
                Assert.Equal(1, t.TableModel.Rows.Count);
                Assert.Equal(Day(5), t.TableModel.Rows[0].Cells[8].Text);
                Assert.Equal("200.00", t.TableModel.Rows[0].Cells[11].Text);
            }
            finally { s.Close(); }

            var k = OpenMdi<frmswtxkhht>("BN_khht_Click");
            try
            {
                var t = Query(k, "qt101");
                Assert.Equal(1, t.TableModel.Rows.Count);
                Assert.Equal("10", t.TableModel.Rows[0].Cells[8].Text);
            }
            finally { k.Close(); }

            var c = OpenMdi<frmswtxcwdq>("BN_cwht_Click");
            try
            {
                var t = Query(c, "qt101");
                Assert.Equal(1, t.TableModel.Rows.Count);
                Assert.Equal("QTC1", t.TableModel.Rows[0].Cells[2].Text);
                Assert.Equal("粤B12345", t.TableModel.Rows[0].Cells[9].Text);
                Assert.Equal("1", t.TableModel.Rows[0].Cells[12].Text);
            }
            finally { c.Close(); }
        }
    }
}
