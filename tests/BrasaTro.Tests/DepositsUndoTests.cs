using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrasaTro;
using org.in2bits.MyXls;
using Xunit;

namespace BrasaTro.Tests
{
    /// <summary>Deposits and prepayments, undoing a payment, the undone-payment query, refunds
    /// and bad debts, through the forms as frmMain opens them. Room ot101 (张押金) with items OT01
    /// (普通费用), OT02 押金O and OT03 预收款O.</summary>
    public class DepositsUndoTests
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static void Call(object o, string name) =>
            o.GetType().GetMethod(name, All).Invoke(o, new object[] { null, EventArgs.Empty });
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        static void Click(Form f, string button) => Get<Button>(f, button).PerformClick();
        static int Exec(string sql) => AppStart.DataResp.Execcommand(sql);
        static DataTable Read(string sql)
        {
            var ds = new DataSet();
            AppStart.DataResp.Readdata(sql, ref ds);
            return ds.Tables[0];
        }
        /// <summary>Acts on a modal dialog after the closing timer's tick returns, so message boxes the
        /// action opens are closed too.</summary>
        static Action<Form> Later(Action<Form> act) => d => d.BeginInvoke((Action)(() => act(d)));
        static void SelectRow(XPTable.Models.Table t, int r) =>
            typeof(XPTable.Models.Row).GetField("Selected", All).SetValue(t.TableModel.Rows[r], true);

        static void Seed()
        {
            if (AppStart.DataResp == null)
                AppStart.DataResp = new DataOdbc("BrasaTro", "brasatro", Encryptclass.Encrypt("brasatro"));
            Assert.True(AppStart.DataResp.CreateDataSource(), AppStart.DataResp.sMsg);
            AppStart.sLoginId = "admin";
            AppStart.sRoleId = "01";
            if (AppStart.fsApp == null) AppStart.fsApp = new frmMain();
            Exec("delete from wg_fee_bad where bad_id in(select bad_id from wg_feerecs_bad where user_id like 'ot%')");
            foreach (var t in new[] { "wg_feerecs", "wg_feerecs_his", "wg_feefph", "wg_feeback", "wg_feerecs_back", "wg_feerecs_bad", "wg_userinit", "T_prefee" })
                Exec("delete from " + t + " where user_id like 'ot%'");
            Exec("delete from wg_feeitem where fee_no like 'OT%'");
            Exec("delete from wg_prefeetype where pft_id like 'OT%'");
            Exec("delete from wg_building where wb_id='ot1'");
            Exec("insert into wg_building(wb_id,city_id,wb_name) values('ot1','01','O栋')");
            Exec("insert into wg_userinit(user_id,user_name,city_id,build_id,user_listid,rm_srvid,tryzero,build_area) values('ot101','张押金','01','ot1','ot101','1',0,80)");
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs) values('OT01','物业费O',100,'01','普通费用','周期性')");
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs) values('OT02','押金O',500,'01','押金','临时性')");
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs) values('OT03','预收款O',0,'04','预收款','临时性')");
        }

        /// <summary>A paid receipt of OT01 lines (amounts) for ot101, as the fee window books one.</summary>
        static void SeedPaid(string fph, params decimal[] amounts)
        {
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Exec("insert into wg_feefph(fph_id,user_id,user_name,pay_man,pay_time,fee_total,fee_total_ss,fee_classid,fee_status,fph_shenhe_status,pay_isysdk,last_tryzero,this_tryzero,fee_desp) " +
                 "values('" + fph + "','ot101','张押金','admin','" + now + "'," + amounts.Sum() + "," + amounts.Sum() + ",'01','0','0','0',0,0,'物业费')");
            for (int i = 0; i < amounts.Length; i++)
                Exec("insert into wg_feerecs_his(fs_id,fee_no,fee_name,user_id,user_name,start_time,end_time,fee_num,fee_price,fee_bl,fee_total,fee_ss,rec_status,fee_type,fee_style,fee_sffs,fee_classid,fee_status,fee_ishand,fph_id,pay_man,pay_time,last_num,this_num) " +
                     "values('" + fph + "L" + i + "','OT01','物业费O','ot101','张押金','2026-0" + (i + 1) + "-01','2026-0" + (i + 1) + "-28',1," + amounts[i] + ",1," + amounts[i] + "," + amounts[i] + ",'3','普通费用','01','周期性','01','0','1','" + fph + "','admin','" + now + "',0,0)");
        }

        static T OpenMdi<T>(string handler) where T : Form
        {
            foreach (var f in AppStart.fsApp.MdiChildren.OfType<T>()) f.Close();
            Call(AppStart.fsApp, handler);
            return AppStart.fsApp.MdiChildren.OfType<T>().Single();
        }

        /// <summary>frmPREFee's 收款/退款 through frmprefeeadd.</summary>
        static void PreFee(frmPREFee f, string handler, string amount, string desp)
        {
            TestUi.Run(() => Call(f, handler), Later(d =>
            {
                var a = (frmprefeeadd)d;
                a.user_id.Text = "ot101";
                a.user_name.Text = "张押金";
                a.pft_id.SelectedItem = "押金O";
                a.fee_amount.Text = amount;
                a.fee_desp.Text = desp;
                a.cbx_IsPrint.Checked = false;
                Click(a, "BN_OK");
            }));
        }

        /// <summary>收款 and 退款 through frmprefeeadd, 删除 of the receipt, then the room's list as the
        /// welcome page's 押金(预收款) button opens it.</summary>
        [Fact]
        public void DepositIsReceivedRefundedAndDeleted()
        {
            Seed();
            var f = OpenMdi<frmPREFee>("BN_PREFee_Click");
            PreFee(f, "BN_feeinys_Click", "300", "装修押金");
            PreFee(f, "BN_feeoutys_Click", "100", "退部分押金");
            var his = Read("select fee_total, fee_status, fph_id from wg_feerecs_his where user_id='ot101' and fee_classid='02' order by fee_total desc");
            Assert.Equal(2, his.Rows.Count);
            Assert.Equal(300m, Convert.ToDecimal(his.Rows[0]["fee_total"]));
            Assert.Equal(-100m, Convert.ToDecimal(his.Rows[1]["fee_total"]));
            Assert.Equal("1", his.Rows[1]["fee_status"].ToString());
            string fph = his.Rows[0]["fph_id"].ToString();
            Assert.StartsWith("YJ", fph);
            Assert.Equal(300m, Convert.ToDecimal(Read("select fee_total_ss from wg_feefph where fph_id='" + fph + "'").Rows[0][0]));

            var t = Get<XPTable.Models.Table>(f, "table2");
            int r = Enumerable.Range(0, t.TableModel.Rows.Count).First(i => t.TableModel.Rows[i].Cells[2].Text == fph);
            SelectRow(t, r);
            TestUi.Run(() => Call(f, "BN_Delete_Click"));
            Assert.Equal(0, Read("select * from wg_feefph where fph_id='" + fph + "'").Rows.Count);
            Assert.Equal(1, Read("select * from wg_feerecs_his where user_id='ot101' and fee_classid='02'").Rows.Count);
            f.Close();

            // as the welcome page opens it for a room: the room's remaining refund row and the total row
            AppStart.fsApp.ShowPreFeeWindow("ot101", "无权限");
            f = AppStart.fsApp.MdiChildren.OfType<frmPREFee>().Single();
            t = Get<XPTable.Models.Table>(f, "table2");
            Assert.Equal(2, t.TableModel.Rows.Count);
            Assert.Equal(-100m, (decimal)t.TableModel.Rows[0].Cells[12].Data);
            f.Close();
        }

        /// <summary>A deposit keeps the payment method picked in frmprefeeadd (its first, 现金), so the
        /// query by payment method lists it.</summary>
        [Fact]
        public void ADepositIsFoundByItsPaymentMethod()
        {
            Seed();
            var f = OpenMdi<frmPREFee>("BN_PREFee_Click");
            PreFee(f, "BN_feeinys_Click", "200", "装修押金");
            string fph = Read("select fph_id from wg_feerecs_his where user_id='ot101'").Rows[0][0].ToString();
            f.user_id.Text = "ot101";
            Get<ComboBox>(f, "t_payment").SelectedItem = "现金";
            TestUi.Run(() => Call(f, "tsb_Find_Click"));
            var t = Get<XPTable.Models.Table>(f, "table2");
            Assert.Contains(t.TableModel.Rows.Cast<XPTable.Models.Row>(), r => r.Cells[2].Text == fph);
            f.Close();
        }

        [Fact]
        public void OldVersionDepositsAreUpgraded()
        {
            Seed();
            Exec("insert into wg_prefeetype(pft_id,pft_name) values('OTP1','旧押金O')");
            Exec("insert into T_prefee(prefee_id,user_id,fee_date,fee_amount,fee_status,fee_desp,fee_man,pft_id) values('OTX1','ot101','2020-05-01',200,0,'旧押金','admin','OTP1')");
            var f = OpenMdi<frmPREFee>("BN_PREFee_Click");
            TestUi.Run(() => Call(f, "BN_update_Click"), Later(d =>
            {
                Get<ComboBox>(d, "pft_id").SelectedItem = "旧押金O";
                Get<ComboBox>(d, "fee_no").SelectedItem = "押金O";
                Click(d, "BN_update");
                d.Close();
            }));
            Assert.Contains(TestUi.Messages, m => m.Contains("成功转化1条记录"));
            var his = Read("select fee_total, pay_time from wg_feerecs_his where user_id='ot101' and fee_classid='02'");
            Assert.Equal(200m, Convert.ToDecimal(his.Rows[0]["fee_total"]));
            Assert.StartsWith("2020-05-01", his.Rows[0]["pay_time"].ToString());
            Assert.Equal(0, Read("select * from T_prefee where prefee_id='OTX1'").Rows.Count);
            f.Close();
        }

        [Fact]
        public void DepositsAreImportedFromAnXlsFile()
        {
            Seed();
            string path = Path.Combine(Path.GetTempPath(), "o_import.xls");
            var doc = new XlsDocument();
            var sheet = doc.Workbook.Worksheets.Add("Sheet1");
            string[][] rows = {
                new[] { "房间编号", "收款事由(备注)", "金额", "收款方式", "凭证号", "收费日期", "经手人", "备注信息" },
                new[] { "ot101", "押金", "150", "现金", "PZ1", "2026-03-01", "admin", "" },
                new[] { "ot999", "押金", "80", "现金", "PZ2", "2026-03-01", "admin", "" },
                new[] { "", "", "", "", "", "", "", "" } };
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < 8; c++) sheet.Cells.Add(r + 1, c + 1, rows[r][c]);
            doc.Save(path, true);

            foreach (var x in AppStart.fsApp.MdiChildren.OfType<frminportysfromexcel>()) x.Close();
            Call(OpenMdi<frmPREFee>("BN_PREFee_Click"), "BN_import_Click");
            var f = AppStart.fsApp.MdiChildren.OfType<frminportysfromexcel>().Single();
            object[] args = { path, "" };
            Assert.Equal(2, (int)f.GetType().GetMethod("read_default", All).Invoke(f, args));
            Get<ComboBox>(f, "fee_no").SelectedItem = "押金O";
            TestUi.Run(() => Call(f, "BN_save_Click"));
            var his = Read("select fee_total, fee_classid, payment from wg_feerecs_his where user_id='ot101'");
            Assert.Equal(150m, Convert.ToDecimal(his.Rows[0]["fee_total"]));
            Assert.Equal("02", his.Rows[0]["fee_classid"].ToString());
            Assert.Equal("现金", his.Rows[0]["payment"].ToString());
            // the unknown room stays in the grid, marked
            var t = Get<XPTable.Models.Table>(f, "table1");
            Assert.Equal("房间编号不存在", t.TableModel.Rows.Cast<XPTable.Models.Row>().Single().Cells[10].Text);
            f.Close();
            File.Delete(path);
        }

        /// <summary>A .csv file, which the import's file filter offers, is read comma-separated.</summary>
        [Fact]
        public void DepositsAreReadFromACsvFile()
        {
            Seed();
            string path = Path.Combine(Path.GetTempPath(), "o_import.csv");
            File.WriteAllLines(path, new[] { "房间编号,收款事由(备注),金额,收款方式,凭证号,收费日期,经手人,备注信息",
                                             "ot101,押金,150,现金,PZ1,2026-03-01,admin," });
            foreach (var x in AppStart.fsApp.MdiChildren.OfType<frminportysfromexcel>()) x.Close();
            Call(OpenMdi<frmPREFee>("BN_PREFee_Click"), "BN_import_Click");
            var f = AppStart.fsApp.MdiChildren.OfType<frminportysfromexcel>().Single();
            object[] args = { path, "" };
            Assert.Equal(1, (int)f.GetType().GetMethod("read_txtcsv", All).Invoke(f, args));
            var row = Get<XPTable.Models.Table>(f, "table1").TableModel.Rows[0];
            Assert.Equal("ot101", row.Cells[2].Text);
            Assert.Equal("150.00", row.Cells[4].Text);
            f.Close();
            File.Delete(path);
        }

        /// <summary>The receipt's lines in frmFeeBackmx; the reason is required; the undone lines are
        /// back in wg_feerecs with their amounts, and 撤销查询 lists the undone receipt.</summary>
        [Fact]
        public void UndoingAPaymentReturnsItsLinesToTheReceivables()
        {
            Seed();
            SeedPaid("SFOT000001", 100m, 50m);
            var f = OpenMdi<frmFeeBack>("BN_FeeBack_Click");
            f.user_id.Text = "ot101";
            Call(f, "tsb_Find_Click");
            var t = Get<XPTable.Models.Table>(f, "table1");
            Assert.Equal(1, t.TableModel.Rows.Count);
            SelectRow(t, 0);
            int mxRows = -1;
            TestUi.Run(() => Call(f, "BN_showmx_Click"), d => { mxRows = Get<XPTable.Models.Table>(d, "table1").TableModel.Rows.Count; d.Close(); });
            Assert.Equal(2, mxRows);

            TestUi.Messages.Clear();
            string shown = "";
            TestUi.Run(() => Call(f, "tsb_FeeBack_Click"), Later(d =>
            {
                var s = (frmfeeback_select)d;
                shown = s.fph_id.Text + "/" + s.fee_ss.Text;
                Click(s, "BN_OK");                      // no reason: refused, stays open
                s.feeback_note.Text = "收错房间";
                Click(s, "BN_OK");
            }));
            Assert.Equal("SFOT000001/150.00", shown);
            Assert.Contains("请输入撤销原因", TestUi.Messages);
            Assert.Contains("撤销成功!", TestUi.Messages);
            var recs = Read("select fee_total, fph_id, rec_status from wg_feerecs where user_id='ot101' order by fee_total desc");
            Assert.Equal(new[] { 100m, 50m }, recs.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["fee_total"])));
            Assert.All(recs.Rows.Cast<DataRow>(), r => Assert.Equal("", r["fph_id"].ToString()));
            Assert.Equal(0, Read("select * from wg_feefph where fph_id='SFOT000001'").Rows.Count);
            Assert.Equal(0, Read("select * from wg_feerecs_his where fph_id='SFOT000001'").Rows.Count);
            Assert.Equal(0m, Convert.ToDecimal(Read("select fee_zllater from wg_feeback where fph_id='SFOT000001'").Rows[0][0]));
            f.Close();

            var q = OpenMdi<frmFeeBackResp>("BN_FeeBackResp_Click");
            Get<TextBox>(q, "user_id").Text = "ot101";
            Call(q, "tsb_Find_Click");
            var qt = Get<XPTable.Models.Table>(q, "table1");
            Assert.Equal(1, qt.TableModel.Rows.Count);
            Assert.Equal("SFOT000001", qt.TableModel.Rows[0].Cells[1].Text);
            Assert.Equal("150.00", qt.TableModel.Rows[0].Cells[7].Text);
            Assert.Equal("收错房间", qt.TableModel.Rows[0].Cells[14].Text);
            SelectRow(qt, 0);
            mxRows = -1;
            TestUi.Run(() => Call(q, "BN_showmx_Click"), d => { mxRows = Get<XPTable.Models.Table>(d, "table1").TableModel.Rows.Count; d.Close(); });
            Assert.Equal(2, mxRows);
            q.Close();
        }

        /// <summary>A refund of a paid line through frmdrawback_ins: a negative amount is refused, then
        /// 50 is booked as an expense receipt. (The slips load Report\*.xml from the program's folder,
        /// which the test host is not: printing is tried from ./start.sh.)</summary>
        [Fact]
        public void RefundIsBookedAsAnExpense()
        {
            Seed();
            SeedPaid("SFOT000002", 120m);
            var f = OpenMdi<frmdrawback>("BN_Fee_drawback_Click");
            f.user_id.Text = "ot101";
            Call(f, "tsb_Find_Click");
            var t = Get<XPTable.Models.Table>(f, "table1");
            SelectRow(t, Enumerable.Range(0, t.TableModel.Rows.Count).First(i => t.TableModel.Rows[i].Cells[3].Text == "ot101"));
            TestUi.Messages.Clear();
            string item = "";
            TestUi.Run(() => Call(f, "BN_drawback_Click"), Later(d =>
            {
                var r = (frmdrawback_ins)d;
                item = r.fee_no.Text;
                r.feeback_note.Text = "多收退还";
                r.fee_total.Text = "-5";
                Click(r, "BN_OK");                      // refused, stays open
                r.fee_total.Text = "50";
                r.start_time.Value = new DateTime(2026, 11, 1);
                r.end_time.Value = new DateTime(2026, 11, 30);
                r.cbx_IsPrint.Checked = false;
                Click(r, "BN_OK");
            }));
            Assert.Equal("物业费O", item);
            Assert.Contains("请填写有效的退款金额!", TestUi.Messages);
            Assert.Contains("退款成功!", TestUi.Messages);
            var his = Read("select fee_total, fee_status, rec_status, fph_id, start_time, end_time from wg_feerecs_his where user_id='ot101' and fee_total<0");
            Assert.Equal(-50m, Convert.ToDecimal(his.Rows[0]["fee_total"]));
            Assert.Equal("1", his.Rows[0]["fee_status"].ToString());
            Assert.Equal("3", his.Rows[0]["rec_status"].ToString());
            Assert.Equal("2026-11-01/2026-11-30", his.Rows[0]["start_time"] + "/" + his.Rows[0]["end_time"]);
            Assert.Equal(-50m, Convert.ToDecimal(Read("select fee_total_ss from wg_feefph where fph_id='" + his.Rows[0]["fph_id"] + "'").Rows[0][0]));
            f.Close();
        }

        /// <summary>A line written off with its reason (frmczcs) leaves the arrears, shows in 坏账查询,
        /// and comes back with its amount on restore.</summary>
        [Fact]
        public void BadDebtIsWrittenOffQueriedAndRestored()
        {
            Seed();
            Exec("insert into wg_feerecs(fs_id,fee_no,fee_name,user_id,start_time,end_time,fee_num,fee_price,fee_bl,fee_total,rec_status,fee_type,fee_style,fee_sffs,fee_classid,last_num,this_num) " +
                 "values('otR1','OT01','物业费O','ot101','2025-01-01','2025-01-31',1,100,1,100,'1','普通费用','01','周期性','01',0,0)");
            var f = OpenMdi<frmfeechongzhang>("BN_FeeChongZhang_Click");
            Get<TextBox>(f, "user_id").Text = "ot101";
            Call(f, "BN_Find_ftb_Click");
            var t2 = Get<XPTable.Models.Table>(f, "table2");
            t2.TableModel.Rows.Cast<XPTable.Models.Row>().Single(r => r.Cells[19].Text == "otR1").Cells[1].Checked = true;
            TestUi.Run(() => Call(f, "BN_do_ftb_Click"), Later(d =>
            {
                var c = (frmczcs)d;
                c.t_result.Text = "客户失联";
                c.t_note.Text = "三年未缴";
                Click(c, "BN_OK");
            }));
            Assert.Equal(0, Read("select * from wg_feerecs where fs_id='otR1'").Rows.Count);
            var bad = Read("select b.bad_result, b.bad_note, r.fee_total from wg_feerecs_bad r, wg_fee_bad b where r.bad_id=b.bad_id and r.fs_id='otR1'");
            Assert.Equal("客户失联", bad.Rows[0]["bad_result"]);
            Assert.Equal(100m, Convert.ToDecimal(bad.Rows[0]["fee_total"]));

            var h = OpenMdi<frmfeechongzhanghis>("BN_FeeChongZhang_His_Click");
            Get<TextBox>(h, "user_id").Text = "ot101";
            Call(h, "BN_Find_Click");
            var ht = Get<XPTable.Models.Table>(h, "table1");
            Assert.Equal("客户失联", ht.TableModel.Rows[0].Cells[24].Text);
            // 全部 left ticked with no item ticked (the keyboard does not untick it): no fee filter
            var tv = Get<TreeView>(h, "treeView2");
            tv.Nodes[0].Checked = true;
            foreach (TreeNode n in tv.Nodes[0].Nodes) n.Checked = false;
            Call(h, "BN_Find_Click");
            Assert.Equal("otR1", ht.TableModel.Rows[0].Cells[19].Text);
            h.Close();

            Call(f, "BN_Find_btf_Click");
            var t1 = Get<XPTable.Models.Table>(f, "table1");
            t1.TableModel.Rows.Cast<XPTable.Models.Row>().Single(r => r.Cells[19].Text == "otR1").Cells[1].Checked = true;
            TestUi.Run(() => Call(f, "BN_do_btf_Click"));
            Assert.Equal(100m, Convert.ToDecimal(Read("select fee_total from wg_feerecs where fs_id='otR1'").Rows[0][0]));
            Assert.Equal(0, Read("select * from wg_feerecs_bad where fs_id='otR1'").Rows.Count);
            f.Close();
        }
    }
}
