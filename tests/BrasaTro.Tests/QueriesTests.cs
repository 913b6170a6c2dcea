using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Xunit;
using brasatroup;
using static BrasaTro.Tests.PaidRecordsTests;

namespace BrasaTro.Tests
{
    /// <summary>Arrears, receivable against paid, income summaries, collection rate, prepayment
    /// and deposit balances, periodic-fee and room status, each opened by its ribbon button and filtered
    /// to the test compound (PaidRecordsTests.Seed: pt101 paid 150.00 in cash, pt102 owes 80.00).</summary>
    public class QueriesTests
    {
        /// <summary>Opens a screen by its frmMain ribbon handler, filters it to the test compound and
        /// runs its query handler.</summary>
        static Form Open(string ribbon, string find)
        {
            // Sets the fee data source back to 1 before the screen is built, so every screen here
            // starts from the same setting.
            AppStart.sysFeedatasrc = "1";   // 自动生成, as loaded at start; the fee-parameter test may have changed it
            foreach (Form c in AppStart.fsApp.MdiChildren) if (!(c is frmWelcome)) c.Close();   // a fresh screen, built with the settings above
            var before = AppStart.fsApp.MdiChildren.ToList();
            TestUi.Run(() => Call(AppStart.fsApp, ribbon));
            // A screen that the handler brings to the front instead of creating is not in the
            // difference, so the active child stands in for it.
            Form f = AppStart.fsApp.MdiChildren.Except(before).LastOrDefault() ?? AppStart.fsApp.ActiveMdiChild;
            ((ComboBox)f.GetType().GetField("city_id", All).GetValue(f)).Text = City;
            // Clears earlier messages so that the Export checks on LastMessage see only what this
            // screen reported.
            TestUi.Messages.Clear();
            TestUi.Run(() => Call(f, find));
            return f;
        }

        static XPTable.Models.RowCollection Rows(Form f, string table = "table1") =>
            Get<XPTable.Models.Table>(f, table).TableModel.Rows;

        static XPTable.Models.Row Row(Form f, int col, string key, string table = "table1") =>
            Rows(f, table).Cast<XPTable.Models.Row>().Single(r => r.Cells[col].Text == key);

        /// <summary>
        /// Some cells hold only a decimal in Data and leave Text empty, so the value is formatted
        /// to two places, as in 80 → "80.00".
        /// </summary>
        static string Text(XPTable.Models.Cell c) => c.Text ?? (c.Data is decimal d ? d.ToString("0.00") : c.Data?.ToString());

        /// <summary>Runs an export handler, answering the save dialog with a new file, which check
        /// may read before it is deleted.</summary>
        internal static string Export(Form f, string handler, Action<string> check = null)
        {
            // Each export gets a new file name, so the length check can only pass on a file this
            // export wrote.
            string path = Path.Combine(Path.GetTempPath(), "brasatro-p-" + Guid.NewGuid().ToString("N") + ".xls");
            TestUi.Messages.Clear();
            TestUi.Run(() => Call(f, handler), d =>
            {
                // The file-type box also ends in .xls, so the box starting with "Excel" is skipped
                // to reach the file-name box.
                d.Controls.OfType<ComboBox>().First(c => c.Text.EndsWith(".xls") && !c.Text.StartsWith("Excel")).Text = path;
                d.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            Assert.Contains("导出成功", TestUi.LastMessage);
            Assert.True(new FileInfo(path).Length > 0);
            check?.Invoke(path);
            File.Delete(path);
            return path;
        }

        [Fact]
        public void ArrearsListsTheUnpaidRoomAndExportsThreeLists()
        {
            Seed();
            Exec("update wg_feerecs set fee_num=2,fee_price=40 where fs_id='ptR3'");   // 2 × 40 × 1 = 80
            var f = Open("BN_FeeUser_Click", "tsb_Find_Click");
            try
            {
                Assert.Equal(2, Rows(f).Count); // pt102 and the totals row
                Assert.Equal("80.00", Text(Row(f, 2, "pt102").Cells[10]));
                Assert.Equal("pt102", Rows(f, "table2")[0].Cells[1].Text);
                Export(f, "BN_ExportA_Click");
                foreach (var h in new[] { "BN_ExportB_Click", "BN_ExportC_Click" })
                    Export(f, h, path =>
                    {
                        // row 2 the headers, row 3 pt102's line: each value under its own header
                        var rows = new org.in2bits.MyXls.XlsDocument(path).Workbook.Worksheets["Readdata"].Rows;
                        // Each header is looked up by name across columns 1 to 14, so the check
                        // does not depend on the column order.
                        foreach (var (head, v) in new[] { ("数量", 2m), ("价格", 40m), ("倍率", 1m) })
                            Assert.Equal(v, decimal.Parse(rows[3].GetCell((ushort)Enumerable.Range(1, 14).First(c => rows[2].GetCell((ushort)c).Value.ToString() == head)).Value.ToString()));
                    });
            }
            finally { f.Close(); }
        }

        [Fact]
        public void ReceivableAgainstPaidPerRoom()
        {
            Seed();
            var f = Open("BN_yscx_Click", "BN_Find_Click");
            try
            {
                var paid = Row(f, 1, "pt101");
                Assert.Equal("150.00", Text(paid.Cells[4]));   // receivable
                Assert.Equal("0.00", Text(paid.Cells[5]));     // unpaid
                Assert.Equal("150.00", Text(paid.Cells[8]));   // paid
                Assert.Equal("80.00", Text(Row(f, 1, "pt102").Cells[5]));
                Export(f, "BN_export_list_Click");
                Export(f, "BN_export_mx_Click");
            }
            finally { f.Close(); }
        }

        [Fact]
        public void IncomeSummaryByFeeItem()
        {
            Seed();
            var f = Open("BN_FeeMonth_Click", "tsb_Find_Click");
            try
            {
                Assert.Equal("150.00", Row(f, 2, "物业费P", "table2").Cells[6].Text);
                Assert.Equal("150.00", Row(f, 2, "合计:", "table2").Cells[6].Text);
                Export(f, "BN_Export_Click");
            }
            finally { f.Close(); }
        }

        /// <summary>A compound whose name holds the chosen one's (已收测试小区二期) is left out of the
        /// chosen compound's income summary.</summary>
        [Fact]
        public void IncomeSummaryLeavesOutACompoundWhoseNameHoldsTheChosenOne()
        {
            Seed();
            // The second compound's name begins with the test compound's name, so a match on part
            // of the name would add pt201's 40.00 and show 190.00 instead of 150.00.
            Exec("insert into wg_city(city_id,city_name) values('p2','" + City + "二期')");
            Exec("insert into wg_logincity(user_id,city_id) values('admin','p2')");
            Exec("insert into wg_building(wb_id,city_id,wb_name) values('pt2','p2','P2栋')");
            Exec("insert into wg_userinit(user_id,user_name,city_id,build_id,user_listid) values('pt201','赵二期','p2','pt2','pt201')");
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Exec("insert into wg_feefph(fph_id,user_id,pay_man,pay_time,fee_total,fee_total_ss,fee_classid,fee_status,fph_shenhe_status) values('SFPT2','pt201','admin','" + now + "',40,40,'01','0','0')");
            Exec("insert into wg_feerecs_his(fs_id,fee_no,fee_name,user_id,fee_total,fee_ss,fee_zllater,fee_youhui,rec_status,fee_type,fee_classid,fph_id,pay_man,pay_time) " +
                 "values('ptR9','PT01','物业费P','pt201',40,40,0,0,'3','普通费用','01','SFPT2','admin','" + now + "')");
            var f = Open("BN_FeeMonth_Click", "tsb_Find_Click");
            try
            {
                Assert.Equal("150.00", Row(f, 2, "物业费P", "table2").Cells[6].Text);
            }
            finally
            {
                f.Close();
                // The second compound and its receipt are removed even when the assert fails, so
                // later tests see only the seeded compound.
                foreach (var t in new[] { "wg_city", "wg_logincity", "wg_building", "wg_userinit" }) Exec("delete from " + t + " where city_id='p2'");
                foreach (var t in new[] { "wg_feefph", "wg_feerecs_his" }) Exec("delete from " + t + " where user_id='pt201'");
            }
        }

        [Fact]
        public void IncomeAndExpenseSummaryTotalsByPaymentMethod()
        {
            Seed();
            // Paying pt102 by a second method gives two payment-method rows, 150.00 + 80.00 =
            // 230.00 in all.
            Pay("pt102", 80, "银行转账");
            TestUi.Run(() => Call(AppStart.fsApp, "BN_sftj_szhz_Click"));
            var f = AppStart.fsApp.MdiChildren.OfType<frmFeeszhz>().Single();
            try
            {
                Get<ComboBoxEx>(f, "city_id").Text = City;
                Get<ComboBoxEx>(f, "t_hzfs").Text = "按收款方式";
                TestUi.Run(() => Call(f, "BN_Find_Click"));
                Assert.Equal("150.00", Row(f, 2, "现金").Cells[3].Text);
                Assert.Equal("80.00", Row(f, 2, "银行转账").Cells[3].Text);
                Assert.Equal("230.00", Row(f, 2, "合计:").Cells[5].Text);
                Export(f, "BN_Export_Click");
                // another compound has none of these receipts
                Get<ComboBoxEx>(f, "city_id").Text = "默认小区";
                Get<ComboBoxEx>(f, "t_hzfs").Text = "按收费项目";
                TestUi.Run(() => Call(f, "BN_Find_Click"));
                Assert.DoesNotContain(Rows(f).Cast<XPTable.Models.Row>(), r => r.Cells[2].Text == "物业费P");
                // nor does a period after today
                Get<ComboBoxEx>(f, "city_id").Text = City;
                // A period that starts tomorrow holds no receipts, so the screen shows no rows at
                // all, not even a totals row.
                Get<DateTimePicker>(f, "t_time_start").Value = DateTime.Today.AddDays(1);
                TestUi.Run(() => Call(f, "BN_Find_Click"));
                Assert.Equal(0, Rows(f).Count);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void CollectionRateIsPaidOverReceivable()
        {
            Seed();
            // the screen lists its items (and 所有项目) only when one of style 02-05 exists
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs,fee_zq,fee_zqdw) values('PT02','电梯费P',10,'02','普通费用','周期性','1','月')");
            var f = Open("BN_sftj_ysws_Click", "BN_Find_Click");
            try
            {
                // Room rate 1 of 2 = 50.00; amount rate 150.00 / 230.00 = 65.217…, shown as 65.22.
                var r = Row(f, 2, "物业费P");
                // receivable 2 rooms 230.00, paid 1 room 150.00, unpaid 1 room 80.00
                Assert.Equal(new[] { "2", "230.00", "1", "150.00", "1", "80.00", "50.00", "65.22" },
                    Enumerable.Range(3, 8).Select(i => r.Cells[i].Text).ToArray());
                Export(f, "BN_Export_Click");
            }
            finally { f.Close(); }
        }

        /// <summary>A prepayment or deposit taken in frmPREFee's receipt dialog.</summary>
        static void TakeIn(string room, string item, string amount)
        {
            var pf = new frmPREFee { MdiParent = AppStart.fsApp };
            pf.Show();
            try
            {
                TestUi.Run(() => Call(pf, "BN_feeinys_Click"), d =>
                {
                    var a = (frmprefeeadd)d;
                    a.user_id.Text = room;
                    a.user_name.Text = "李已收";
                    a.pft_id.Text = item;
                    a.fee_amount.Text = amount;
                    a.t_payment.Text = "现金";
                    // Printing is switched off, so taking the money needs no receipt printout.
                    a.cbx_IsPrint.Checked = false;
                    // Setting OK closes the modal dialog, and the handler then saves what was
                    // typed.
                    a.DialogResult = DialogResult.OK;
                });
            }
            finally { pf.Close(); }
        }

        [Fact]
        public void PrepaymentAndDepositBalancesWithTheirMovements()
        {
            Seed();
            TakeIn("pt101", "预收款P", "200");
            TakeIn("pt101", "押金P", "500");
            foreach (var (ribbon, expect) in new[] { ("BN_ysyehz_Click", "200.00"), ("BN_yajinhz_Click", "500.00") })
            {
                var f = Open(ribbon, "BN_Find_Click");
                try
                {
                    var r = Row(f, 1, "pt101");
                    Assert.Equal(expect, Text(r.Cells[7]));   // balance
                    // Selected is set through reflection on every row, so BN_showmx acts on pt101
                    // alone.
                    Rows(f).Cast<XPTable.Models.Row>().ToList().ForEach(x => x.GetType().GetField("Selected", All).SetValue(x, false));
                    r.GetType().GetField("Selected", All).SetValue(r, true);
                    string total = "";
                    TestUi.Run(() => Call(f, "BN_showmx_Click"), d =>
                    {
                        var mx = (frmyajinmx)d;
                        // Each item was taken in once, so there is exactly one movement.
                        Assert.Equal(1, Get<XPTable.Models.Table>(mx, "table1").TableModel.Rows.Count);
                        total = Get<DevComponents.DotNetBar.LabelX>(mx, "lab_total").Text;
                        mx.Close();
                    });
                    Assert.EndsWith("余额:" + expect, total);
                    Export(f, "BN_Export_Click");
                }
                finally { f.Close(); }
            }
        }

        [Fact]
        public void PeriodicFeeStatusCountsThePeriodsOwed()
        {
            Seed();
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs,fee_zq,fee_zqdw) values('PT02','电梯费P',10,'02','普通费用','周期性','1','月')");
            Exec("insert into wg_feermmx(user_id,fee_no,fee_name,fee_type,fee_style,fee_sffs,fee_price,fstatus,fee_zq,fee_zqdw,fee_ksdate) " +
                 "values('pt102','PT02','电梯费P','普通费用','02','周期性',10,'1',1,'月','" + DateTime.Today.AddMonths(-3).ToString("yyyy-MM-dd") + "')");
            var f = Open("BN_zqsfstatus_Click", "BN_Find_Click");
            try
            {
                var r = Row(f, 2, "pt102");
                Assert.Equal("电梯费P", r.Cells[6].Text);
                // The start is three months before today, so about 3 periods are owed; the range
                // also accepts a count that is not a whole number.
                Assert.InRange(Basicfs.getdecimal(Text(r.Cells[10])), 2.9m, 3.1m);
                Export(f, "BN_Export_Click");
            }
            finally { f.Close(); }
        }

        [Fact]
        public void RoomStatusCountsAndShares()
        {
            Seed();
            var f = Open("BN_rmztcx_Click", "BN_Find_Click");
            try
            {
                Assert.Equal(2, Rows(f).Count);
                // The count is kept as a decimal in Data, not as text.
                Assert.Equal(1m, (decimal)Row(f, 1, "已入住").Cells[2].Data);
                // One of the two rooms is vacant: 1 / 2 = 50.00.
                Assert.Equal("50.00", Text(Row(f, 1, "空置").Cells[3]));
                Export(f, "BN_Export_Click");
            }
            finally { f.Close(); }
        }
    }
}
