using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrasaTro;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace BrasaTro.Tests
{
    /// <summary>Paid receipts (query, manage: edit, invoice note, audit, reprint, detail lines),
    /// on payments made through the fee window. Room pt101 pays its two lines (100.00 + 50.00) of item
    /// PT01 in cash; room pt102 keeps its 80.00 line unpaid.</summary>
    public class PaidRecordsTests
    {
        /// <summary>
        /// Unlike MetersTests, Static is not included, so these helpers reach instance members
        /// only.
        /// </summary>
        internal const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// The handler is found by name alone, so a name with overloads makes GetMethod throw
        /// AmbiguousMatchException.
        /// </summary>
        internal static void Call(object o, string name) =>
            o.GetType().GetMethod(name, All).Invoke(o, new object[] { null, EventArgs.Empty });
        internal static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        internal static int Exec(string sql) => AppStart.DataResp.Execcommand(sql);
        internal static DataTable Read(string sql)
        {
            var ds = new DataSet();
            AppStart.DataResp.Readdata(sql, ref ds);
            return ds.Tables[0];
        }
        /// <summary>
        /// Writes the row's own Selected field, so no property setter or table event runs.
        /// </summary>
        internal static void SelectRow(XPTable.Models.Table t, int r) =>
            typeof(XPTable.Models.Row).GetField("Selected", All).SetValue(t.TableModel.Rows[r], true);

        static void Init()
        {
            if (AppStart.DataResp == null)
                AppStart.DataResp = new DataOdbc("BrasaTro", "brasatro", Encryptclass.Encrypt("brasatro"));
            Assert.True(AppStart.DataResp.CreateDataSource(), AppStart.DataResp.sMsg);
            AppStart.sLoginId = "admin";
            AppStart.sRoleId = "01";
            if (AppStart.fsApp == null) AppStart.fsApp = new frmMain();
        }

        /// <summary>
        /// A quantity of 1 and a ratio of 1 make the amount both price and total; rec_status '1'
        /// marks an unpaid line. The amount is written into the SQL with the current culture.
        /// </summary>
        static void AddLine(string fs, string room, decimal amount, string start, string end) =>
            Exec("insert into wg_feerecs(fs_id,fee_no,fee_name,user_id,start_time,end_time,fee_num,fee_price,fee_bl,fee_total,rec_status,fee_type,fee_style,fee_sffs,last_num,this_num) " +
                 "values('" + fs + "','PT01','物业费P','" + room + "','" + start + "','" + end + "',1," + amount + ",1," + amount + ",'1','普通费用','01','周期性',0,0)");

        internal const string City = "已收测试小区";

        /// <summary>Rooms pt101 and pt102 in building pt1 of compound p1 (已收测试小区); pt101's two
        /// lines are paid through the fee window with the given payment method.</summary>
        internal static void Seed(string payment = "现金")
        {
            Init();
            // This class has no Dispose, so the pt data stays after a test and is removed here at
            // the start of the next seed.
            foreach (var t in new[] { "wg_feerecs", "wg_feerecs_his", "wg_feefph", "wg_feermmx", "wg_userinit" })
                Exec("delete from " + t + " where user_id like 'pt%'");
            Exec("delete from wg_feeitem where fee_no like 'PT%'");
            Exec("delete from wg_building where wb_id='pt1'");
            Exec("delete from wg_city where city_id='p1'");
            Exec("delete from wg_logincity where city_id='p1'");
            Exec("insert into wg_city(city_id,city_name) values('p1','" + City + "')");
            Exec("insert into wg_logincity(user_id,city_id) values('admin','p1')");
            Exec("insert into wg_building(wb_id,city_id,wb_name) values('pt1','p1','P栋')");
            foreach (var r in new[] { "pt101", "pt102" })
            {
                Exec("insert into wg_userinit(user_id,user_name,city_id,build_id,user_listid,rm_srvid,tryzero,build_area,user_status,house_usage) " +
                     "values('" + r + "','" + (r == "pt101" ? "李已收" : "王未收") + "','p1','pt1','" + r + "','1',0,100,'" + (r == "pt101" ? "已入住" : "空置") + "','住宅')");
                Exec("insert into wg_feermmx(user_id,fee_no,fee_name,fee_type,fee_style,fee_sffs,fee_price,fstatus,fee_dotsize,fee_zq,fee_zqdw) " +
                     "values('" + r + "','PT01','物业费P','普通费用','01','周期性',100,'1','分',1,'月')");
            }
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs,fee_dotsize) values('PT01','物业费P',100,'01','普通费用','周期性','分')");
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs) values('PT08','押金P',0,'04','押金','临时性')");
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs) values('PT09','预收款P',0,'04','预收款','临时性')");
            // Lines run from day 01 to 28, so every month, February included, has the end day.
            string m = DateTime.Today.ToString("yyyy-MM"), m1 = DateTime.Today.AddMonths(-1).ToString("yyyy-MM");
            AddLine("ptR1", "pt101", 100, m + "-01", m + "-28");
            AddLine("ptR2", "pt101", 50, m1 + "-01", m1 + "-28");
            AddLine("ptR3", "pt102", 80, m + "-01", m + "-28");
            // 150 is exactly the two lines, 100 + 50, so both are paid.
            Pay("pt101", 150, payment);
        }

        /// <summary>Pays all of a room's lines in the fee window, as frmWelcome opens it.</summary>
        internal static void Pay(string room, decimal amount, string payment)
        {
            // Opens the fee window the way frmWelcome does.
            AppStart.fsApp.ShowFeeWindow(room, "无权限");
            var f = AppStart.fsApp.MdiChildren.OfType<frmFeeWindow>().Single();
            try
            {
                f.ListFeeinfo_user(room);
                f.t_payment.Text = payment;
                Get<TextBoxX>(f, "t_fee_receieved").Text = amount.ToString();
                TestUi.Run(() => Call(f, "tsb_FeeApply_Click"));
                // After the payment the room has no unpaid lines left.
                Assert.Equal(0, Read("select * from wg_feerecs where user_id='" + room + "'").Rows.Count);
            }
            finally { f.Close(); }
        }

        static frmFeehis Find(int mode, string room)
        {
            // Earlier windows are closed so that Single finds the new one.
            foreach (Form old in AppStart.fsApp.MdiChildren.OfType<frmFeehis>().ToList()) old.Close();
            AppStart.fsApp.ShowFeeHis_ysgl(mode);
            var f = AppStart.fsApp.MdiChildren.OfType<frmFeehis>().Single();
            // Set before the find, so only this room's receipts are listed.
            Get<TextBoxX>(f, "user_id").Text = room;
            TestUi.Run(() => Call(f, "tsb_Find_Click"));
            return f;
        }

        [Fact]
        public void QueryListsTheRoomsReceiptWithATotalsRow()
        {
            Seed();
            foreach (Form old in AppStart.fsApp.MdiChildren.OfType<frmFeehis>().ToList()) old.Close();
            AppStart.fsApp.ShowFeeHis("pt101", "无权限");
            var f = AppStart.fsApp.MdiChildren.OfType<frmFeehis>().Single();
            try
            {
                // ShowFeeHis opens mode 0, the read-only query; Find opens ShowFeeHis_ysgl with
                // the mode it is given.
                Assert.Equal(0, f.sys_czmode);
                var t = Get<XPTable.Models.Table>(f, "table1");
                // One receipt and the totals row.
                Assert.Equal(2, t.TableModel.Rows.Count);
                Assert.Equal("pt101", t.TableModel.Rows[0].Cells[4].Text);
                Assert.Equal("现金", t.TableModel.Rows[0].Cells[18].Text);
                // 150 = 100 + 50.
                Assert.Equal(150m, (decimal)t.TableModel.Rows[0].Cells[9].Data);
                Assert.Equal("合计:", t.TableModel.Rows[1].Cells[2].Text);
                Assert.Equal(150m, (decimal)t.TableModel.Rows[1].Cells[9].Data);
                // read only: no edit, invoice note, audit or reprint
                Assert.False(Get<DevComponents.DotNetBar.ButtonItem>(f, "BN_fphxg").Visible);
                Assert.False(Get<DevComponents.DotNetBar.ButtonItem>(f, "tsb_Printfp").Visible);
                QueriesTests.Export(f, "BN_Export_Click");
            }
            finally { f.Close(); }
        }

        [Fact]
        public void ManageEditsPaymentInvoiceNoteAndAudit()
        {
            Seed();
            var f = Find(1, "pt101");
            try
            {
                var t = Get<XPTable.Models.Table>(f, "table1");
                // Cell 2 holds the receipt id used to read wg_feefph.
                string fph = t.TableModel.Rows[0].Cells[2].Text;
                SelectRow(t, 0);

                TestUi.Run(() => Call(f, "BN_fphxg_Click"), d =>
                {
                    var x = (frmfeehisxg)d;
                    Assert.Equal("pt101", x.user_id.Text);
                    x.t_payment.Text = "银行转账";
                    x.fph_note.Text = "改为转账";
                    // Setting the result closes the dialog as if it were confirmed.
                    x.DialogResult = DialogResult.OK;
                });
                DataTable fp = Read("select * from wg_feefph where fph_id='" + fph + "'");
                Assert.Equal("银行转账", fp.Rows[0]["payment"].ToString());
                Assert.Equal("改为转账", fp.Rows[0]["fph_note"].ToString());
                Assert.Equal("银行转账", t.TableModel.Rows[0].Cells[18].Text);

                TestUi.Run(() => Call(f, "BN_kpbz_Click"), d =>
                {
                    var k = (frmFeehiskpbz)d;
                    k.fph_fpstatus.Checked = true;
                    k.fph_fptitle.Text = "某公司";
                    k.fph_fpamount.Text = "150";
                    k.fph_fpno.Text = "FP001";
                    k.DialogResult = DialogResult.OK;
                });
                fp = Read("select * from wg_feefph where fph_id='" + fph + "'");
                Assert.Equal("1", fp.Rows[0]["fph_fpstatus"].ToString());
                Assert.Equal("FP001", fp.Rows[0]["fph_fpno"].ToString());
                Assert.Equal(150m, Convert.ToDecimal(fp.Rows[0]["fph_fpamount"]));

                int lines = -1;
                TestUi.Run(() => Call(f, "table1_DoubleClick"), d =>
                {
                    var s = (frmfpshenhe)d;
                    lines = Get<XPTable.Models.Table>(s, "table1").TableModel.Rows.Count;
                    s.DialogResult = DialogResult.OK;
                });
                Assert.Equal(2, lines);
                // Confirming the audit dialog marks the receipt audited ('1').
                Assert.Equal("1", Read("select * from wg_feefph where fph_id='" + fph + "'").Rows[0]["fph_shenhe_status"].ToString());
                // Cell 22 shows the audit state.
                Assert.True(t.TableModel.Rows[0].Cells[22].Checked);

                // an audited receipt keeps its invoice details
                TestUi.Messages.Clear();
                TestUi.Run(() => Call(f, "BN_kpbz_Click"));
                Assert.Contains("已审核", TestUi.LastMessage);

                // Cancelling the audit resets it to '0'.
                TestUi.Run(() => Call(f, "cmi_cancelshenhe_Click"));
                Assert.Equal("0", Read("select * from wg_feefph where fph_id='" + fph + "'").Rows[0]["fph_shenhe_status"].ToString());
            }
            finally { f.Close(); }
        }

        [Fact]
        public void InvoiceAmountMustBeANumberAndPaymentIsRequired()
        {
            Seed();
            var f = Find(1, "pt101");
            try
            {
                SelectRow(Get<XPTable.Models.Table>(f, "table1"), 0);
                TestUi.Messages.Clear();
                DialogResult kept = DialogResult.OK;
                TestUi.Run(() => Call(f, "BN_kpbz_Click"), d =>
                {
                    var k = (frmFeehiskpbz)d;
                    // after this tick, so the timer can close the refusal's message box
                    k.BeginInvoke(new Action(() =>
                    {
                        k.fph_fpamount.Text = "abc";
                        k.DialogResult = DialogResult.OK;
                        Call(k, "BN_OK_Click");
                        // None means BN_OK_Click refused the input and kept the dialog open; it is
                        // then cancelled so the run can return.
                        kept = k.DialogResult;
                        k.DialogResult = DialogResult.Cancel;
                    }));
                });
                Assert.Equal(DialogResult.None, kept);
                Assert.Contains("开票金额必须是数字", TestUi.LastMessage);
                TestUi.Run(() => Call(f, "BN_fphxg_Click"), d =>
                {
                    var x = (frmfeehisxg)d;
                    x.BeginInvoke(new Action(() =>
                    {
                        x.t_payment.Text = "";
                        x.DialogResult = DialogResult.OK;
                        Call(x, "BN_OK_Click");
                        kept = x.DialogResult;
                        x.DialogResult = DialogResult.Cancel;
                    }));
                });
                Assert.Equal(DialogResult.None, kept);
                Assert.Contains("请选择收款方式", TestUi.LastMessage);
                // Both refusals left the receipt's payment method as it was paid.
                Assert.Equal("现金", Read("select payment from wg_feefph where user_id='pt101'").Rows[0][0].ToString());
            }
            finally { f.Close(); }
        }

        [Fact]
        public void DetailTabListsThePaidLinesAndTheirTotal()
        {
            Seed();
            foreach (Form old in AppStart.fsApp.MdiChildren.OfType<frmFeehis>().ToList()) old.Close();
            AppStart.fsApp.ShowFeeHis_ysgl(1);
            var f = AppStart.fsApp.MdiChildren.OfType<frmFeehis>().Single();
            try
            {
                Get<TextBoxX>(f, "user_id").Text = "pt101";
                Get<TabControl>(f, "customTabControl1").SelectedIndex = 1;
                TestUi.Run(() => Call(f, "tsb_Find_Click"));
                var t3 = Get<XPTable.Models.Table>(f, "table3");
                // The two paid lines and a totals row.
                Assert.Equal(3, t3.TableModel.Rows.Count);
                Assert.Equal("物业费P", t3.TableModel.Rows[0].Cells[6].Text);
                Assert.Equal("1", t3.TableModel.Rows[2].Cells[1].Text);
                // 100 + 50.
                Assert.Equal("150.00", t3.TableModel.Rows[2].Cells[18].Text);
                DataTable x = (DataTable)f.GetType().GetMethod("getprinttable2", All).Invoke(f, null);
                // The print table has 17 columns; column 15 carries the amount, 150.00 on the
                // totals row.
                Assert.Equal(17, x.Columns.Count);
                Assert.Equal("150.00", x.Rows[2][15].ToString());
                QueriesTests.Export(f, "BN_ExportMX_Click");
            }
            finally { f.Close(); }
        }
    }
}
