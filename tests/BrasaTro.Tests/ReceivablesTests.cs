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
    /// <summary>Receivables (frmysgl and its dialogs, the import) and billing (frmkaidan),
    /// through the forms as the program opens them. Room mt101 (100 m², 80 m² inside) in building M栋
    /// has the periodic items 物业费M (2.00 a m² a month) and 公摊费M (formula {建筑面积}*{单价}, 单价 0.50) and is
    /// billed 物业费M for January 2026; 装修费M is a one-off item of 300.00.</summary>
    public class ReceivablesTests : IDisposable
    {
        /// <summary>
        /// NonPublic is included because the form handlers and designer fields that these tests
        /// reach are private.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// The handler is looked up by its (object, EventArgs) signature and is called with a null
        /// sender.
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
        /// Rows are ordered by start_time, so Rows[0] is the seeded January bill and later indexes
        /// follow the billed periods.
        /// </summary>
        static DataTable Recs(string fee_no) =>
            Read("select * from wg_feerecs where user_id='mt101' and fee_no='" + fee_no + "' order by start_time");

        static void Init()
        {
            // One connection is made and reused by every test, but the data source is checked each
            // time, with sMsg as the failure text.
            if (AppStart.DataResp == null)
                AppStart.DataResp = new DataOdbc("BrasaTro", "brasatro", Encryptclass.Encrypt("brasatro"));
            Assert.True(AppStart.DataResp.CreateDataSource(), AppStart.DataResp.sMsg);
            AppStart.sLoginId = "admin";
            AppStart.sRoleId = "01";
            // A single frmMain is shared as the MDI parent of every screen these tests open.
            if (AppStart.fsApp == null) AppStart.fsApp = new frmMain();
        }

        /// <summary>Leaves no rows of these tests behind for the other tests (their own city above all).</summary>
        public void Dispose()
        {
            // When no test got as far as connecting, there is nothing to clean up.
            if (AppStart.DataResp != null) Clean();
        }

        static void Clean()
        {
            // The mt prefix covers every room these tests insert, mt101 and mt201.
            foreach (var t in new[] { "wg_feerecs", "wg_feerecs_his", "wg_feermmx", "wg_userinit" })
                Exec("delete from " + t + " where user_id like 'mt%'");
            Exec("delete from wg_feeitem where fee_no like 'MT%'");
            Exec("delete from wg_building where wb_id='mt1'");
            Exec("delete from wg_city where city_id='mtc'");
            Exec("delete from wg_logincity where city_id='mtc'");
        }

        static void Seed()
        {
            Init();
            // Cleaning before inserting means a run that stopped midway cannot cause duplicate
            // keys.
            Clean();
            Exec("insert into wg_city(city_id,city_name) values('mtc','M花园')");
            Exec("insert into wg_logincity(user_id,city_id) values('admin','mtc')");
            Exec("insert into wg_building(wb_id,city_id,wb_name) values('mt1','mtc','M栋')");
            // A building area of 100 m² at 2.00 gives the 200.00 monthly bill that mtR1 holds.
            Exec("insert into wg_userinit(user_id,user_name,city_id,build_id,user_listid,rm_srvid,tryzero,build_area,in_area,floor_id,people_num) " +
                 "values('mt101','张应收','mtc','mt1','mt101','1',0,100,80,'3',2)");
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs,fee_dotsize,fee_calgs) values" +
                 "('MT01','物业费M',2,'02','普通费用','周期性','分',''),('MT05','公摊费M',0.5,'05','普通费用','周期性','分','{建筑面积}*{单价}')," +
                 "('MT09','装修费M',300,'04','普通费用','临时性','分','')");
            Exec("insert into wg_feermmx(user_id,fee_no,fee_name,fee_type,fee_style,fee_sffs,fee_price,fstatus,fee_zq,fee_zqdw,fee_ksdate,fee_dotsize,fee_calgs) values" +
                 "('mt101','MT01','物业费M','普通费用','02','周期性',2,'1','1','月','2026-01-01','分','')," +
                 "('mt101','MT05','公摊费M','普通费用','05','周期性',0.5,'1','1','月','2026-01-01','分','{建筑面积}*{单价}')");
            // January is already billed, so the next periodic start is 2026-02-01.
            Exec("insert into wg_feerecs(fs_id,fee_no,fee_name,user_id,start_time,end_time,fee_num,fee_price,fee_bl,fee_total,rec_status,verify_status,fee_type,fee_style,fee_sffs,last_num,this_num,change_status) " +
                 "values('mtR1','MT01','物业费M','mt101','2026-01-01','2026-01-31',100,2,1,200,'1','0','普通费用','02','周期性',0,0,'0')");
        }

        static T OpenMdi<T>(string handler) where T : Form
        {
            // Existing copies are closed first, so Single finds the form this handler opened.
            foreach (var f in AppStart.fsApp.MdiChildren.OfType<T>()) f.Close();
            Call(AppStart.fsApp, handler);
            return AppStart.fsApp.MdiChildren.OfType<T>().Single();
        }

        /// <summary>frmysgl listing mt101's receivables (the room box and 查询), every row checked.</summary>
        static frmysgl OpenYsgl(bool checkAll = true)
        {
            var f = OpenMdi<frmysgl>("BN_ysgl_Click");
            Get<DevComponents.DotNetBar.Controls.TextBoxX>(f, "user_id").Text = "mt101";
            Call(f, "BN_find_Click");
            if (checkAll) foreach (XPTable.Models.Row r in Table(f).TableModel.Rows) r.Cells[1].Checked = true;
            return f;
        }
        static XPTable.Models.Table Table(Form f) => Get<XPTable.Models.Table>(f, "table1");

        /// <summary>Runs a dialog's button handler after the tick that found the dialog returns (the
        /// message boxes it shows are then closed by the next ticks); OK closes it unless refused.</summary>
        static void Press(Form d, string handler, Action after = null) =>
            d.BeginInvoke(new Action(() =>
            {
                Call(d, handler);
                if (after != null) after();
                else if (d.DialogResult == DialogResult.None) d.DialogResult = DialogResult.OK;
            }));

        static TreeNode Find(TreeNodeCollection nodes, string text) =>
            nodes.Cast<TreeNode>().Select(n => n.Text == text ? n : Find(n.Nodes, text)).FirstOrDefault(n => n != null);

        [Fact]
        public void QueryListsTheRoomsReceivables()
        {
            Seed();
            var f = OpenYsgl(false);
            try
            {
                var t = Table(f);
                Assert.Equal(1, t.TableModel.Rows.Count);
                Assert.Equal("物业费M", t.TableModel.Rows[0].Cells[7].Text);
                Assert.Equal("200.00", t.TableModel.Rows[0].Cells[20].Text);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void AddThroughFeeMxAddStartsAfterTheLastBilledPeriod()
        {
            Seed();
            var f = OpenMdi<frmysgl>("BN_ysgl_Click");
            try
            {
                var tree = Get<TreeView>(f, "tree_room");
                // The building must be chosen first, because choosing it fills in the room nodes
                // that the next line picks from.
                tree.SelectedNode = Find(tree.Nodes, "M栋");          // loads the building's rooms
                tree.SelectedNode = tree.SelectedNode.Nodes[0];       // the room: lists it, chooses it
                DateTime start = DateTime.MinValue;
                TestUi.Run(() => Call(f, "BN_add_Click"), d =>
                {
                    var tv = Get<TreeView>(d, "treeView1");
                    tv.SelectedNode = Find(tv.Nodes, "物业费M");
                    start = ((frmfeemxadd)d).start_time_zqx.Value.Date;
                    ((frmfeemxadd)d).fee_sqnum_zqx.Text = "2";
                    // The dialog is closed explicitly after OK, because this dialog can stay open
                    // after saving.
                    Press(d, "BN_OK_Click", d.Close);
                });
                // The start is the day after mtR1's end of 2026-01-31.
                Assert.Equal(new DateTime(2026, 2, 1), start);
                DataTable r = Recs("MT01");
                // January plus the two new months: February and March, each 100 m² × 2.00 =
                // 200.00.
                Assert.True(r.Rows.Count == 3, r.Rows.Count + " rows; " + string.Join(" | ", TestUi.Messages));
                Assert.Equal("2026-02-01", r.Rows[1]["start_time"].ToString());
                Assert.Equal("2026-03-31", r.Rows[2]["end_time"].ToString());
                Assert.Equal(200m, Convert.ToDecimal(r.Rows[2]["fee_total"]));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void ModifyAuditAndDelete()
        {
            Seed();
            var f = OpenYsgl();
            try
            {
                // 审核: the flag is set, and an audited receivable is neither modified nor deleted.
                TestUi.Run(() => Call(f, "BN_sh_Click"));
                Assert.Equal("1", Recs("MT01").Rows[0]["verify_status"].ToString());
                // Double-click acts on the selected row, while delete acts on the checked rows.
                typeof(XPTable.Models.Row).GetField("Selected", All).SetValue(Table(f).TableModel.Rows[0], true);
                TestUi.Run(() => Call(f, "table1_DoubleClick"));
                Assert.Contains("已审核,不能修改", TestUi.LastMessage);
                Table(f).TableModel.Rows[0].Cells[1].Checked = true;
                TestUi.Run(() => Call(f, "BN_delete_Click"));
                Assert.Contains("已审核,不能删除", TestUi.LastMessage);

                // The audit is taken back before modifying, since an audited row is refused.
                TestUi.Run(() => Call(f, "BN_shback_Click"));
                Assert.Equal("0", Recs("MT01").Rows[0]["verify_status"].ToString());

                // 修改 through frmysgl_xg
                TestUi.Run(() => Call(f, "table1_DoubleClick"), d =>
                {
                    var x = (frmysgl_xg)d;
                    x.t_fee_note.Text = "改过";
                    Press(x, "BN_OK_Click");
                });
                Assert.Equal("改过", Recs("MT01").Rows[0]["fee_note"].ToString());

                // 删除
                Table(f).TableModel.Rows[0].Cells[1].Checked = true;
                TestUi.Run(() => Call(f, "BN_delete_Click"));
                Assert.Equal(0, Recs("MT01").Rows.Count);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void ModifyRefusesAManualAmountOfZero()
        {
            Seed();
            var f = OpenYsgl();
            try
            {
                typeof(XPTable.Models.Row).GetField("Selected", All).SetValue(Table(f).TableModel.Rows[0], true);
                TestUi.Run(() => Call(f, "table1_DoubleClick"), d =>
                {
                    var x = (frmysgl_xg)d;
                    // Manual mode makes the dialog take the typed total as it is, so 0 reaches the
                    // check that refuses it.
                    Get<CheckBox>(x, "cbx_ishand").Checked = true;
                    x.t_fee_total.Text = "0";
                    // After the refusal the dialog is still open, so it is closed here.
                    Press(x, "BN_OK_Click", x.Close);
                });
                Assert.Contains("金额应大于0", TestUi.LastMessage);
                Assert.Equal(200m, Convert.ToDecimal(Recs("MT01").Rows[0]["fee_total"]));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void ModifyWithAnEmptyQuantityInManualModeShowsAMessage()
        {
            Seed();
            var f = OpenYsgl();
            try
            {
                typeof(XPTable.Models.Row).GetField("Selected", All).SetValue(Table(f).TableModel.Rows[0], true);
                Exception error = null;
                TestUi.Run(() => Call(f, "table1_DoubleClick"), d =>
                {
                    var x = (frmysgl_xg)d;
                    Get<CheckBox>(x, "cbx_ishand").Checked = true;
                    x.t_fee_num.Text = "";
                    // The handler runs later through BeginInvoke inside its own try, because an
                    // exception thrown inside TestUi.Run's callback would not reach this test;
                    // Invoke wraps it in TargetInvocationException.
                    x.BeginInvoke(new Action(() =>
                    {
                        try { Call(x, "BN_OK_Click"); }
                        catch (TargetInvocationException e) { error = e.InnerException; }
                        x.Close();
                    }));
                });
                Assert.Null(error);
                Assert.Contains("输入的数值格式不正确", TestUi.LastMessage);
                // The refused edit leaves the quantity at its seeded 100.
                Assert.Equal(100m, Convert.ToDecimal(Recs("MT01").Rows[0]["fee_num"]));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void PaidReceivableIsNotListedModifiedOrDeleted()
        {
            Seed();
            // The row is moved to the history table with rec_status 3, just as a paid receivable
            // is held.
            Exec("insert into wg_feerecs_his select * from wg_feerecs where fs_id='mtR1'");
            Exec("update wg_feerecs_his set rec_status='3' where fs_id='mtR1'");
            Exec("delete from wg_feerecs where fs_id='mtR1'");
            var f = OpenYsgl();
            try
            {
                Assert.Equal(0, Table(f).TableModel.Rows.Count);
                string msg = "";
                // A receivable found only in wg_feerecs_his cannot be loaded for modification.
                Assert.False(new frmysgl_xg().loadfeerec("mtR1", ref msg));
                Assert.Equal("收费记录不存在!", msg);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void BatchAddGeneratesPeriodicReceivablesForTheBuilding()
        {
            Seed();
            var f = OpenMdi<frmysgl>("BN_ysgl_Click");
            try
            {
                TestUi.Run(() => Call(f, "BN_batchadd_zqx_Click"), d =>
                {
                    var b = (frmysgl_batchadd)d;
                    b.city_id.Text = "M花园";
                    b.build_id.Items.Add("M栋");
                    b.build_id.Text = "M栋";
                    b.fee_no.Text = "物业费M";
                    // Two periods after January: the first new row starts on 2026-02-01.
                    b.t_fee_zq.Text = "2";
                    Press(b, "BN_OK_Click");
                });
                DataTable r = Recs("MT01");
                Assert.True(r.Rows.Count > 1, TestUi.LastMessage);
                Assert.Equal("2026-02-01", r.Rows[1]["start_time"].ToString());
            }
            finally { f.Close(); }
        }

        [Fact]
        public void BatchAddWithTheBuildingClearedAfterAnEarlierOkBillsEveryBuilding()
        {
            Seed();
            // mt201 is in building mt2, not M栋, so it is billed only if the cleared building means
            // every building.
            Exec("insert into wg_userinit(user_id,user_name,city_id,build_id,user_listid,rm_srvid,tryzero,build_area,in_area,floor_id,people_num) " +
                 "values('mt201','李应收','mtc','mt2','mt201','1',0,50,40,'2',1)");
            Exec("insert into wg_feermmx(user_id,fee_no,fee_name,fee_type,fee_style,fee_sffs,fee_price,fstatus,fee_zq,fee_zqdw,fee_ksdate,fee_dotsize,fee_calgs) " +
                 "values('mt201','MT01','物业费M','普通费用','02','周期性',2,'1','1','月','2026-01-01','分','')");
            var f = OpenMdi<frmysgl>("BN_ysgl_Click");
            try
            {
                TestUi.Run(() => Call(f, "BN_batchadd_zqx_Click"), d =>
                {
                    var b = (frmysgl_batchadd)d;
                    b.city_id.Text = "M花园";
                    b.build_id.Items.Add("M栋");
                    b.build_id.Text = "M栋";
                    b.fee_no.Text = "物业费M";
                    b.t_fee_zq.Text = "2";
                    Call(b, "BN_OK_Click");   // the dialog stays open, as after a cancelled confirmation
                    b.build_id.Text = "";     // all buildings
                    Press(b, "BN_OK_Click");
                });
                // Rows for mt201 show that the second OK used the emptied building and not the one
                // from the first OK.
                Assert.True(Read("select * from wg_feerecs where user_id='mt201'").Rows.Count > 0, TestUi.LastMessage);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void BatchAddInOneRowAddsNothingWhereTheChargingEndedBeforeTheStart()
        {
            Seed();
            // charged by the day, up to 2026-01-15; billed to 2026-01-31, so the next start is 2026-02-01
            Exec("update wg_feermmx set fee_zqdw='日', fee_jsdate='2026-01-15' where user_id='mt101' and fee_no='MT01'");
            var f = OpenMdi<frmysgl>("BN_ysgl_Click");
            try
            {
                TestUi.Run(() => Call(f, "BN_batchadd_zqx_Click"), d =>
                {
                    var b = (frmysgl_batchadd)d;
                    b.lrmode.SelectedIndex = 1;                 // one row for the whole range
                    b.city_id.Text = "M花园";
                    b.build_id.Items.Add("M栋");
                    b.build_id.Text = "M栋";
                    b.fee_no.Text = "物业费M";
                    b.t_fee_zq.Text = "1";
                    Press(b, "BN_OK_Click");
                });
                // Only the seeded January row remains, because charging ended on 2026-01-15,
                // before the start of 2026-02-01.
                Assert.Equal(1, Recs("MT01").Rows.Count);
            }
            finally
            {
                f.Close();
                // The chosen mode is kept as a user setting, so it is put back to 0 for the tests
                // that follow.
                AppStart.set_user_key(AppStart.sLoginId, "frmysgl_add_lrmode", "0");
            }
        }

        [Fact]
        public void BatchAddTemporaryBillsEveryRoomOfTheBuilding()
        {
            Seed();
            var f = OpenMdi<frmysgl>("BN_ysgl_Click");
            try
            {
                TestUi.Run(() => Call(f, "BN_batchadd_lsx_Click"), d =>
                {
                    var b = (frmysgl_batchaddlsx)d;
                    b.city_id.Text = "M花园";
                    b.build_id.Text = "M栋";
                    b.fee_no.Text = "装修费M";
                    b.start_time.Value = new DateTime(2026, 3, 1);
                    b.end_time.Value = new DateTime(2026, 3, 31);
                    Press(b, "BN_OK_Click");
                });
                DataTable r = Recs("MT09");
                // One room in the building gives one row, at the item price of 300.00.
                Assert.Equal(1, r.Rows.Count);
                Assert.Equal(300m, Convert.ToDecimal(r.Rows[0]["fee_total"]));
                Assert.Equal("2026-03-01/2026-03-31", r.Rows[0]["start_time"] + "/" + r.Rows[0]["end_time"]);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void ViewShowsTheLateFeeStartColumn()
        {
            Seed();
            var f = OpenYsgl(false);
            try
            {
                TestUi.Run(() => Call(f, "BN_view_Click"), d =>
                {
                    ((frmysglview)d).cbx_znjksrq.Checked = true;
                    d.DialogResult = DialogResult.OK;
                });
                // Column 24 is the late-fee start date that cbx_znjksrq switches on.
                Assert.True(Table(f).ColumnModel.Columns[24].Visible);
                TestUi.Run(() => Call(f, "BN_view_Click"), d =>
                {
                    ((frmysglview)d).cbx_znjksrq.Checked = false;
                    d.DialogResult = DialogResult.OK;
                });
                Assert.False(Table(f).ColumnModel.Columns[24].Visible);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void BatchModifyAndAmountFormat()
        {
            Seed();
            // A total with a fraction shows the effect of formatting to 元: 200.37 becomes 200.
            Exec("update wg_feerecs set fee_total=200.37 where fs_id='mtR1'");
            var f = OpenYsgl();
            try
            {
                TestUi.Run(() => Call(f, "BN_batchformat_Click"), d =>
                {
                    ((frmfeetotalformat)d).t_sysFeeTranlate.Text = "元";
                    d.DialogResult = DialogResult.OK;
                });
                Assert.Equal(200m, Convert.ToDecimal(Recs("MT01").Rows[0]["fee_total"]));

                // OpenYsgl closes the first frmysgl, so only the new one is left for finally to
                // close.
                f = OpenYsgl();
                TestUi.Run(() => Call(f, "BN_batchxg_Click"), d =>
                {
                    var x = (frmysgl_batchxg)d;
                    x.cbx_feetotal.Checked = true;
                    x.t_feetotal.Text = "188.00";
                    d.DialogResult = DialogResult.OK;
                });
                Assert.Equal(188m, Convert.ToDecimal(Recs("MT01").Rows[0]["fee_total"]));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void BatchModifyOfTheQuantityAloneRecalculatesTheTotal()
        {
            Seed();
            // An item at 50.00 with quantity 1 and a total of 50; doubling the quantity should
            // give 100.
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs,fee_dotsize,fee_calgs) values('MT04','管理费M',50,'04','普通费用','周期性','分','')");
            Exec("insert into wg_feermmx(user_id,fee_no,fee_name,fee_type,fee_style,fee_sffs,fee_price,fstatus,fee_zq,fee_zqdw,fee_ksdate,fee_dotsize,fee_calgs) " +
                 "values('mt101','MT04','管理费M','普通费用','04','周期性',50,'1','1','月','2026-01-01','分','')");
            Exec("insert into wg_feerecs(fs_id,fee_no,fee_name,user_id,start_time,end_time,fee_num,fee_price,fee_bl,fee_total,rec_status,verify_status,fee_type,fee_style,fee_sffs,last_num,this_num,change_status) " +
                 "values('mtR4','MT04','管理费M','mt101','2026-01-01','2026-01-31',1,50,1,50,'1','0','普通费用','04','周期性',0,0,'0')");
            var f = OpenYsgl(false);
            try
            {
                // Only the MT04 row is checked, so mtR1 keeps its 200.00.
                foreach (XPTable.Models.Row r in Table(f).TableModel.Rows) r.Cells[1].Checked = r.Cells[6].Text == "MT04";
                TestUi.Run(() => Call(f, "BN_batchxg_Click"), d =>
                {
                    var x = (frmysgl_batchxg)d;
                    x.rb_yes.Checked = true;                    // 自动计算
                    x.cbx_feenum.Checked = true;
                    x.t_feenum.Text = "2";
                    Press(x, "BN_OK_Click");
                });
                DataRow r4 = Recs("MT04").Rows[0];
                Assert.Equal(2m, Convert.ToDecimal(r4["fee_num"]));
                Assert.Equal(100m, Convert.ToDecimal(r4["fee_total"]));  // one month, 2 at 50.00
            }
            finally
            {
                f.Close();
                // The auto-calculate choice is kept as a user setting and is put back to 0 for
                // other tests.
                AppStart.set_user_key(AppStart.sLoginId, "frmysgl_batchxg_isautocalc", "0");
            }
        }

        /// <summary>frmysimport as BN_ins (导入) opens it: FeeItemIn; the file is read as 导入兼容文件 reads
        /// it, then 保存 saves the checked rows as receivables of the chosen item.</summary>
        static void Import(string file, string reader)
        {
            foreach (var o in AppStart.fsApp.MdiChildren.OfType<frmysimport>()) o.Close();
            AppStart.fsApp.FeeItemIn();
            var f = AppStart.fsApp.MdiChildren.OfType<frmysimport>().Single();
            try
            {
                object[] args = { file, "" };
                // The reader returns the number of rows read; the ref message comes back through
                // args[1] and is shown on failure.
                Assert.True((int)f.GetType().GetMethod(reader, All).Invoke(f, args) >= 1, (string)args[1]);
                var fee = Get<DevComponents.DotNetBar.Controls.ComboBoxEx>(f, "fee_no");
                fee.SelectedIndex = fee.Items.IndexOf("装修费M");
                TestUi.Run(() => Call(f, "BN_SAVE_JQ_Click"));
                DataTable r = Recs("MT09");
                // The mt999 row names no room and is not saved, so only mt101's row remains.
                Assert.Equal(1, r.Rows.Count);
                Assert.Equal(300m, Convert.ToDecimal(r.Rows[0]["fee_total"]));
                Assert.Equal("2026-02-28", r.Rows[0]["end_time"].ToString());
            }
            finally { f.Close(); }
        }

        static readonly string[] ImportHead = { "房间编号", "计费起始日期", "计费截止日期", "起数", "止数", "数量", "倍率", "单价", "应收金额", "备注" };
        static readonly string[] ImportRow = { "mt101", "2026-02-01", "2026-02-28", "0", "0", "1", "1", "300", "300", "导入M" };
        static readonly string[] ImportBadRow = { "mt999", "2026-02-01", "2026-02-28", "0", "0", "1", "1", "300", "300", "无此房间" };

        [Fact]
        public void ImportReadsASmallXlsAndSavesItsReceivables()
        {
            Seed();
            // The fixed name in the temp folder is overwritten by Save's second argument on each
            // run.
            string file = Path.Combine(Path.GetTempPath(), "m_import.xls");
            var xls = new org.in2bits.MyXls.XlsDocument();
            var sheet = xls.Workbook.Worksheets.Add("Sheet1");
            string[][] rows = { ImportHead, ImportRow, ImportBadRow };
            // MyXls cells are 1-based, so the header goes in row 1 and the data starts in row 2.
            for (int r = 0; r < rows.Length; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    sheet.Cells.Add(r + 1, c + 1, rows[r][c]);
            xls.FileName = Path.GetFileName(file);
            xls.Save(Path.GetDirectoryName(file), true);
            Import(file, "read_default_jq");
        }

        [Fact]
        public void ImportReadsUnicodeText()
        {
            Seed();
            string file = Path.Combine(Path.GetTempPath(), "m_import.txt");
            File.WriteAllLines(file, new[] { ImportHead, ImportRow, ImportBadRow }.Select(r => string.Join("\t", r)),
                System.Text.Encoding.Unicode);
            Import(file, "read_txtcsv");
        }

        /// <summary>frmkaidan with room mt101 entered (Enter in the room box).</summary>
        static frmkaidan OpenKaidan()
        {
            var f = OpenMdi<frmkaidan>("BN_kaidan_Click");
            var id = Get<DevComponents.DotNetBar.Controls.TextBoxX>(f, "user_id");
            id.Text = "mt101";
            // The key handler is called directly with Enter, which loads the room into the form.
            f.GetType().GetMethod("user_id_KeyDown", All).Invoke(f, new object[] { id, new KeyEventArgs(Keys.Enter) });
            return f;
        }

        static void Bill(frmkaidan f, string item, Action<Form> dialog)
        {
            var tv = Get<TreeView>(f, "treeView1");
            tv.SelectedNode = Find(tv.Nodes, item);
            TestUi.Run(() => Call(f, "BN_add_Click"), dialog);
        }

        [Fact]
        public void KaidanBillsAPeriodicItemFromTheDayAfterTheLastBilledEnd()
        {
            Seed();
            var f = OpenKaidan();
            try
            {
                DateTime start = DateTime.MinValue;
                bool locked = true;
                Bill(f, "物业费M", d =>
                {
                    var k = (frmkaidan_add)d;
                    start = k.t_start_time.Value.Date;
                    // The start date is fixed to the day after the last billed end and cannot be
                    // edited.
                    locked = !k.t_start_time.Enabled;
                    k.t_fee_zq.Text = "2";
                    k.t_fee_zk.Text = "9折";
                    k.DialogResult = DialogResult.OK;
                });
                Assert.Equal(new DateTime(2026, 2, 1), start);
                Assert.True(locked);
                var t = Table(f);
                // Two periods give two lines, one for February and one for March.
                Assert.Equal(2, t.TableModel.Rows.Count);
                Assert.Equal("180.00", t.TableModel.Rows[0].Cells[10].Text);   // 100 m² x 2.00, 9折
                Assert.Equal("2026-03-31", t.TableModel.Rows[1].Cells[6].Text);

                TestUi.Run(() => Call(f, "BN_save_Click"));
                DataTable r = Recs("MT01");
                Assert.Equal(3, r.Rows.Count);
                Assert.Equal("2026-03-01", r.Rows[2]["start_time"].ToString());
                Assert.Equal(180m, Convert.ToDecimal(r.Rows[2]["fee_total"]));
                // Saving empties the billing table.
                Assert.Equal(0, t.TableModel.Rows.Count);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void KaidanBillsTheMonthsLeftOfALongChargeCycleAtTheMonthlyPrice()
        {
            Seed();
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs,fee_dotsize,fee_calgs) values('MT02','季收费M',2,'02','普通费用','周期性','分','')");
            Exec("insert into wg_feermmx(user_id,fee_no,fee_name,fee_type,fee_style,fee_sffs,fee_price,fstatus,fee_zq,fee_zqdw,fee_sfzq,fee_ksdate,fee_jsdate,fee_dotsize,fee_calgs) values" +
                 "('mt101','MT02','季收费M','普通费用','02','周期性',2,'1','1','月','3','2026-01-01','2026-02-28','分','')");
            var f = OpenKaidan();
            try
            {
                Bill(f, "季收费M", d => d.DialogResult = DialogResult.OK);   // one 3-month charge cycle, the item ends after 2 months
                var t = Table(f);
                Assert.Equal(1, t.TableModel.Rows.Count);
                // The line ends on the item's end date of 2026-02-28, not at the end of the
                // 3-month cycle.
                Assert.Equal("2026-02-28", t.TableModel.Rows[0].Cells[6].Text);
                Assert.Equal("400.00", t.TableModel.Rows[0].Cells[10].Text);   // 100 m² x 2.00 x 2 months
            }
            finally { f.Close(); }
        }

        [Fact]
        public void KaidanPricesAFormulaItemFromTheBuildingArea()
        {
            Seed();
            var f = OpenKaidan();
            try
            {
                Bill(f, "公摊费M", d => d.DialogResult = DialogResult.OK);
                var t = Table(f);
                Assert.Equal(1, t.TableModel.Rows.Count);
                Assert.Equal("2026-01-01", t.TableModel.Rows[0].Cells[5].Text);  // the item's start: never billed
                Assert.Equal("50.00", t.TableModel.Rows[0].Cells[10].Text);      // {建筑面积}*{单价} with 100 m² at 0.50
            }
            finally { f.Close(); }
        }

        [Fact]
        public void KaidanBillsAOneOffItemAndDropsADeletedLine()
        {
            Seed();
            var f = OpenKaidan();
            try
            {
                Bill(f, "装修费M", d =>
                {
                    var k = (frmkaidan_addycx)d;
                    // The default is quantity 1 × 300.00; a quantity of 2 gives the saved 600.00.
                    Assert.Equal("300.00", k.t_fee_total.Text);
                    k.t_fee_num.Text = "2";
                    k.t_fee_bz.Text = "两次";
                    k.DialogResult = DialogResult.OK;
                });
                Bill(f, "装修费M", d => d.DialogResult = DialogResult.OK);
                var t = Table(f);
                Assert.Equal(2, t.TableModel.Rows.Count);
                // The second, unedited line is deleted, so the line with quantity 2 and the note
                // is the one saved.
                t.TableModel.Rows[1].Cells[1].Checked = true;
                Call(f, "BN_delete_Click");
                Assert.Equal(1, t.TableModel.Rows.Count);

                TestUi.Run(() => Call(f, "BN_save_Click"));
                DataTable r = Recs("MT09");
                Assert.Equal(1, r.Rows.Count);
                Assert.Equal(600m, Convert.ToDecimal(r.Rows[0]["fee_total"]));
                Assert.Equal("两次", r.Rows[0]["fee_note"].ToString());
            }
            finally { f.Close(); }
        }
    }
}
