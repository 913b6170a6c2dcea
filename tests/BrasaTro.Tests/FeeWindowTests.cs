using System;
using System.Data;
using System.IO;
using System.Text;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrasaTro;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace BrasaTro.Tests
{
    /// <summary>The fee window (collect, discount ceiling, late fee, prepayment offset), batch
    /// collection, prepayment offsets and a room's arrears lines, through the forms as the program opens them.
    /// Room nt101 owes two lines (100.00 + 50.00) of item NT01; its prepaid balance is set per test.</summary>
    public class FeeWindowTests
    {
        /// <summary>
        /// NonPublic is needed because the tests reach the forms' private designer fields and event
        /// handlers by name.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Handlers are invoked as (sender, EventArgs) with a null sender, so a handler that reads
        /// its sender cannot be driven this way.
        /// </summary>
        static void Call(object o, string name) =>
            o.GetType().GetMethod(name, All).Invoke(o, new object[] { null, EventArgs.Empty });
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        static int Exec(string sql) => AppStart.DataResp.Execcommand(sql);
        static DataTable Read(string sql)
        {
            var ds = new DataSet();
            AppStart.DataResp.Readdata(sql, ref ds);
            return ds.Tables[0];
        }

        static void Init()
        {
            // The connection is static and shared by every test class, so it is built once;
            // CreateDataSource is still asserted each time so a dead database fails with its own
            // message.
            if (AppStart.DataResp == null)
                AppStart.DataResp = new DataOdbc("BrasaTro", "brasatro", Encryptclass.Encrypt("brasatro"));
            Assert.True(AppStart.DataResp.CreateDataSource(), AppStart.DataResp.sMsg);
            AppStart.sLoginId = "admin";
            AppStart.sRoleId = "01";
            // One frmMain is kept for the whole run as the MDI parent of every window opened here.
            if (AppStart.fsApp == null) AppStart.fsApp = new frmMain();
        }

        /// <summary>Room nt101 with two open lines of NT01 (one ending ten days ago), late-fee rate 0.001/day,
        /// a 预收款 item and a prepaid balance.</summary>
        static void Seed(decimal prepaid, string youhuiCeiling = "0")
        {
            Init();
            // Removes every room prefixed nt from each table a collection writes to, so reruns and
            // earlier failures leave nothing behind.
            foreach (var t in new[] { "wg_feerecs", "wg_feerecs_his", "wg_feefph", "wg_feermmx", "wg_userinit", "wg_feeyscx", "wg_smshis" })
                Exec("delete from " + t + " where user_id like 'nt%'");
            Exec("delete from wg_feeitem where fee_no like 'NT%'");
            Exec("delete from wg_building where wb_id='nt1'");
            Exec("insert into wg_building(wb_id,city_id,wb_name) values('nt1','01','N栋')");
            Exec("insert into wg_userinit(user_id,user_name,city_id,build_id,user_listid,rm_srvid,tryzero,build_area,user_mobile) " +
                 "values('nt101','张收费','01','nt1','nt101','1',0,100,'13800000000')");
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs,fee_dotsize,fee_znjbl) " +
                 "values('NT01','物业费N',100,'01','普通费用','周期性','分',0.001)");
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs) values('NT09','预收款N',0,'04','预收款','临时性')");
            Exec("insert into wg_feermmx(user_id,fee_no,fee_name,fee_type,fee_style,fee_sffs,fee_price,fstatus,fee_znjbl,fee_dotsize) " +
                 "values('nt101','NT01','物业费N','普通费用','01','周期性',100,'1',0.001,'分')");
            // An end date ten days back makes ntR1 exactly ten days overdue for the late-fee test.
            string end1 = DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd");
            Exec("insert into wg_feerecs(fs_id,fee_no,fee_name,user_id,start_time,end_time,fee_num,fee_price,fee_bl,fee_total,rec_status,fee_type,fee_style,fee_sffs,last_num,this_num) " +
                 "values('ntR1','NT01','物业费N','nt101','2026-01-01','" + end1 + "',1,100,1,100,'1','普通费用','01','周期性',0,0)");
            Exec("insert into wg_feerecs(fs_id,fee_no,fee_name,user_id,start_time,end_time,fee_num,fee_price,fee_bl,fee_total,rec_status,fee_type,fee_style,fee_sffs,last_num,this_num) " +
                 "values('ntR2','NT01','物业费N','nt101','2025-12-01','2025-12-31',1,50,1,50,'1','普通费用','01','周期性',0,0)");
            // The balance is seeded as a paid 预收款 history row of class '03'; Dataapps.getprefee
            // reflects it, as the prepayment tests check.
            if (prepaid > 0)
                Exec("insert into wg_feerecs_his(fs_id,fee_no,fee_name,user_id,fee_total,fee_ss,fee_classid,rec_status,fph_id,fee_type) " +
                     "values('ntP1','NT09','预收款N','nt101'," + prepaid + "," + prepaid + ",'03','3','ntYC','预收款')");
            // Tests that raise the discount ceiling set it back to '0' in their finally block.
            Exec("update sysconfig set key_value='" + youhuiCeiling + "' where key_id='sysFeeyouhui'");
        }

        /// <summary>As frmWelcome opens it: frmMain.ShowFeeWindow lists the room's receivables.</summary>
        static frmFeeWindow OpenFeeWindow()
        {
            AppStart.fsApp.ShowFeeWindow("nt101", "无权限");
            // Single throws if a fee window from another test is still open, which is why every
            // test closes its window in finally.
            var f = AppStart.fsApp.MdiChildren.OfType<frmFeeWindow>().Single();
            f.ListFeeinfo_user("nt101");
            return f;
        }

        /// <summary>
        /// Writing the private field marks the row selected without calling the property setter, so
        /// no selection events run.
        /// </summary>
        static void SelectRow(XPTable.Models.Table t, int r) =>
            typeof(XPTable.Models.Row).GetField("Selected", All).SetValue(t.TableModel.Rows[r], true);

        [Fact]
        public void CollectFeeMovesTheLinesToHistoryUnderOneReceipt()
        {
            Seed(0);
            // Turns on the confirmation SMS for this test only; finally turns it off so other
            // collections queue no message.
            AppStart.set_user_key("admin", "frmfeewindow_issendsms", "1");
            var f = OpenFeeWindow();
            try
            {
                Assert.Equal(2, Get<XPTable.Models.Table>(f, "table2").TableModel.Rows.Count);
                Assert.Equal("150.00", Get<TextBoxX>(f, "t_fee_shishou").Text);
                Get<CheckBox>(f, "cbx_sfeeyc").Checked = false;   // change is handed back, not kept as prepayment
                // 200 received against 150.00 due leaves 50.00 change.
                Get<TextBoxX>(f, "t_fee_receieved").Text = "200";
                // change = received - due
                Assert.Equal("50.00", Get<TextBoxX>(f, "t_fee_laster").Text);
                TestUi.Messages.Clear();
                // TestUi.Run records the message boxes the handler shows instead of blocking on
                // them.
                TestUi.Run(() => Call(f, "tsb_FeeApply_Click"));
                Assert.Contains(TestUi.Messages, m => m.Contains("本次收款成功"));

                Assert.Equal(0, Read("select * from wg_feerecs where user_id='nt101'").Rows.Count);
                // Class '03' rows are prepayment records, excluded so only the two paid lines are
                // counted.
                DataTable his = Read("select * from wg_feerecs_his where user_id='nt101' and fee_classid<>'03'");
                Assert.Equal(2, his.Rows.Count);
                string fph = his.Rows[0]["fph_id"].ToString();
                Assert.StartsWith("SF", fph);
                // Both lines carry the same receipt id: one collection makes one receipt.
                Assert.Equal(fph, his.Rows[1]["fph_id"].ToString());
                DataTable fp = Read("select * from wg_feefph where fph_id='" + fph + "'");
                Assert.Equal(150m, Convert.ToDecimal(fp.Rows[0]["fee_total_ss"]));
                // the window's setting 收款后发送收款确认短信 queues a message to the room's mobile
                DataTable sms = Read("select * from wg_smshis where user_id='nt101'");
                // The message is addressed through sms_distinctid, which holds the room's mobile.
                Assert.Equal("13800000000", sms.Rows[0]["sms_distinctid"].ToString());
                Assert.Contains(fph, sms.Rows[0]["sms_note"].ToString());
            }
            finally { f.Close(); AppStart.set_user_key("admin", "frmfeewindow_issendsms", "0"); }
        }

        [Fact]
        public void DiscountOverTheCeilingIsRefused()
        {
            Seed(0, "20");
            var f = OpenFeeWindow();
            try
            {
                var youhui = Get<TextBoxX>(f, "t_fee_youhui");
                var press = f.GetType().GetMethod("t_fee_youhui_KeyPress", All);
                // 30 is over the ceiling of 20, so it is refused and the total stays 150.00.
                youhui.Text = "30";
                TestUi.Messages.Clear();
                // Enter in the discount box applies the discount.
                TestUi.Run(() => press.Invoke(f, new object[] { youhui, new KeyPressEventArgs('\r') }));
                Assert.Contains("超过优惠额度", TestUi.LastMessage);
                Assert.Equal("150.00", Get<TextBoxX>(f, "t_fee_shishou").Text);
                // 10 is within the ceiling: 150.00 - 10 = 140.00.
                youhui.Text = "10";
                press.Invoke(f, new object[] { youhui, new KeyPressEventArgs('\r') });
                Assert.Equal("140.00", Get<TextBoxX>(f, "t_fee_shishou").Text);
            }
            finally { f.Close(); Exec("update sysconfig set key_value='0' where key_id='sysFeeyouhui'"); }
        }

        [Fact]
        public void LateFeeComesFromTheItemRateAndTheDaysOverdue()
        {
            Seed(0);
            var f = OpenFeeWindow();
            try
            {
                var t2 = Get<XPTable.Models.Table>(f, "table2");
                // Row order is not fixed, so ntR1 is found by its fs_id in cell 2.
                int r = Enumerable.Range(0, 2).Single(i => t2.TableModel.Rows[i].Cells[2].Text == "ntR1");
                SelectRow(t2, r);
                string shown = "";
                // The second delegate gets the modal dialog, reads what it computed and accepts
                // it.
                TestUi.Run(() => Call(f, "BN_ystz_feeznj_Click"), d =>
                {
                    var z = (frmfeewinznj)d;
                    shown = z.t_znj_days.Text + "|" + z.t_znj_value.Text;
                    z.DialogResult = DialogResult.OK;
                });
                // 0.001 a day x 100.00 x 10 days
                Assert.Equal("10|1.00", shown);
                Assert.Equal("1.00", t2.TableModel.Rows[r].Cells[17].Text);
                // 150.00 owed plus 1.00 late fee.
                Assert.Equal("151.00", Get<TextBoxX>(f, "t_fee_shishou").Text);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void InstalmentPaysPartAndLeavesTheRestOpen()
        {
            Seed(0);
            var f = OpenFeeWindow();
            try
            {
                var t2 = Get<XPTable.Models.Table>(f, "table2");
                int r = Enumerable.Range(0, 2).Single(i => t2.TableModel.Rows[i].Cells[2].Text == "ntR1");
                SelectRow(t2, r);
                TestUi.Run(() => Call(f, "BN_ystz_feepart_Click"), d =>
                {
                    var p = (frmfeepartins)d;
                    // Paying 30 of ntR1's 100.00 leaves 70.00 open (cell 15), and the amount due
                    // becomes 30 + 50 = 80.00.
                    p.t_shijiao.Text = "30";
                    p.DialogResult = DialogResult.OK;
                });
                Assert.Equal("70.00", t2.TableModel.Rows[r].Cells[15].Text);
                Assert.Equal("80.00", Get<TextBoxX>(f, "t_fee_shishou").Text);
                Get<TextBoxX>(f, "t_fee_receieved").Text = "80";
                TestUi.Run(() => Call(f, "tsb_FeeApply_Click"));
                DataTable open = Read("select * from wg_feerecs where user_id='nt101'");
                Assert.Equal(1, open.Rows.Count);
                Assert.Equal(70m, Convert.ToDecimal(open.Rows[0]["fee_total"]));
                // The paid part is written to history keyed to the line it came from through
                // fee_partmainkey.
                DataTable paid = Read("select * from wg_feerecs_his where user_id='nt101' and fee_partmainkey='ntR1'");
                Assert.Equal(30m, Convert.ToDecimal(paid.Rows[0]["fee_total"]));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void PrepaymentOffsetNeverTakesTheBalanceBelowZero()
        {
            Seed(30);
            var f = OpenFeeWindow();
            try
            {
                Assert.Equal("30.00", Get<Label>(f, "lab_ysamount").Text);
                string capped = "";
                TestUi.Run(() => Call(f, "BN_ysdk_pk_Click"), d =>
                {
                    var c = (frmfeeconfirm)d;
                    // Asks for 100 against a balance of 30; the box caps the entry at the balance.
                    c.t_fee_ysdk.Text = "100";
                    capped = c.t_fee_ysdk.Text;
                    // 30 offset + 120 received covers the 150.00 due.
                    c.t_receieved.Text = "120";
                    Call(c, "BN_OK_Click");
                    c.DialogResult = DialogResult.OK;
                });
                Assert.Equal("30.00", capped);
                Assert.Equal(0m, Dataapps.getprefee("nt101"));
                Assert.Equal(0, Read("select * from wg_feerecs where user_id='nt101'").Rows.Count);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void BatchCollectionPaysTheCheckedRooms()
        {
            Seed(0);
            // Opened as an MDI child of the main window, as the menu opens it.
            var f = new frmbatchfee { MdiParent = AppStart.fsApp };
            f.Show();
            try
            {
                Get<TextBoxX>(f, "user_id").Text = "nt101";
                TestUi.Run(() => Call(f, "BN_Find_Click"));
                var t = Get<XPTable.Models.Table>(f, "table1");
                Assert.Equal(1, t.TableModel.Rows.Count);
                // Cell 10 holds the room's total owing, 100 + 50.
                Assert.Equal(150m, Convert.ToDecimal(t.TableModel.Rows[0].Cells[10].Data));
                // Cell 1 is the row's check box; only checked rooms are collected.
                t.TableModel.Rows[0].Cells[1].Checked = true;
                TestUi.Run(() => Call(f, "BN_plsf_Click"), d => ((frmbacthsfxx)d).DialogResult = DialogResult.OK);
                Assert.Equal(0, Read("select * from wg_feerecs where user_id='nt101'").Rows.Count);
                // The batch makes one receipt per room.
                Assert.Equal(1, Read("select * from wg_feefph where user_id='nt101'").Rows.Count);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void OffsetArrearsAgainstPrepayment()
        {
            Seed(200);
            var f = new frmysdk { MdiParent = AppStart.fsApp };
            f.Show();
            try
            {
                TestUi.Run(() => Call(f, "tsb_Find_Click"));
                var t = Get<XPTable.Models.Table>(f, "table1");
                // The list is not limited to the seeded room, so nt101's row is looked up by its
                // room id in cell 2.
                int r = Enumerable.Range(0, t.TableModel.Rows.Count).Single(i => t.TableModel.Rows[i].Cells[2].Text == "nt101");
                t.TableModel.Rows[r].Cells[1].Checked = true;
                TestUi.Run(() => Call(f, "BN_dikou_Click"));
                Assert.Equal(0, Read("select * from wg_feerecs where user_id='nt101'").Rows.Count);
                // 200 prepaid - 150 of arrears = 50 left.
                Assert.Equal(50m, Dataapps.getprefee("nt101"));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void ImportPaidRecordsWritesHistoryAndReportsBadLines()
        {
            Seed(0);
            var f = new frmysdr { MdiParent = AppStart.fsApp };
            f.Show();
            // A unique temp name keeps repeated or parallel runs from sharing the file.
            string path = Path.Combine(Path.GetTempPath(), "brasatro-ysdr-" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                // the template's 18 columns, tab separated (a text save of 已收记录导入模板.xls)
                string good = string.Join("\t", new[] { "nt101", "物业费N", "2025-11-01", "2025-11-30", "0", "0", "1", "1", "80", "80", "0", "0", "80", "现金", "导入", "2025-11-30 10:00:00", "admin", "DR001" });
                // Seed deletes every nt% room except the one it re-inserts, so nt999 is an unknown
                // room.
                string bad = good.Replace("nt101", "nt999");
                var read = f.GetType().GetMethod("read_txtcsv", All);
                File.WriteAllLines(path, new[] { "房间编号", bad }, Encoding.UTF8);
                read.Invoke(f, new object[] { path, "" });
                Assert.Contains("房间编号不存在", Get<DataTable>(f, "dtShowMsg").Rows[0][2].ToString());

                // Clears the bad file's messages so the next check sees only the good file's.
                Get<DataTable>(f, "dtShowMsg").Rows.Clear();
                File.WriteAllLines(path, new[] { "房间编号", good }, Encoding.UTF8);
                // The header line is not counted: one record is read.
                Assert.Equal(1, (int)read.Invoke(f, new object[] { path, "" }));
                DataTable msgs = Get<DataTable>(f, "dtShowMsg");
                // On failure the first message is shown as the reason.
                Assert.True(msgs.Rows.Count == 0, msgs.Rows.Count > 0 ? msgs.Rows[0][2].ToString() : "");
                TestUi.Run(() => Call(f, "BN_SAVE_JQ_Click"));
                Assert.Contains("保存成功", TestUi.LastMessage);
                DataTable his = Read("select * from wg_feerecs_his where user_id='nt101'");
                Assert.Equal(1, his.Rows.Count);
                Assert.Equal(80m, Convert.ToDecimal(his.Rows[0]["fee_total"]));
                Assert.Equal(1, Read("select * from wg_feefph where fph_id='" + his.Rows[0]["fph_id"] + "'").Rows.Count);
            }
            finally { File.Delete(path); f.Close(); }
        }

        [Fact]
        public void ArrearsLinesDialogListsARoomsLines()
        {
            var list = new DataTable();
            foreach (var c in new[] { "RM_ID", "FEE_NAME", "START_TIME", "END_TIME", "FEE_NUM", "FEE_PRICE", "FEE_BL", "FEE_TOTAL", "FEE_ZNJ", "FEE_YOUHUI", "FEE_SS", "FEE_NOTE" })
                list.Columns.Add(c);
            // The total sums FEE_SS over the listed lines: 101.00 + 50.00 = 151.00.
            list.Rows.Add("nt101", "物业费N", "2026-01-01", "2026-01-31", "1", "100", "1", "100", "1.00", "0", "101.00", "");
            list.Rows.Add("nt101", "水费N", "2026-01-01", "2026-01-31", "10", "5", "1", "50", "0", "0", "50.00", "");
            var f = new frmcuifeifeemx();
            // All lines go in as the first argument and the 水费N subset as the second, filling
            // table1 and table2.
            f.loaddata(list.Select(), list.Select("FEE_NAME='水费N'"));
            Assert.Equal(2, Get<XPTable.Models.Table>(f, "table1").TableModel.Rows.Count);
            Assert.Equal(1, Get<XPTable.Models.Table>(f, "table2").TableModel.Rows.Count);
            Assert.Equal("应收合计:151.00元", Get<DevComponents.DotNetBar.LabelX>(f, "lab_total").Text);
            // The form is never shown, so it is disposed here rather than closed.
            f.Dispose();
        }
    }
}
