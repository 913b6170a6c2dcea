using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrasaTro;
using Xunit;

namespace BrasaTro.Tests
{
    /// <summary>Fee items, step prices, fee parameters, print schemes, lookup lists, notice
    /// templates and meter types, through the forms as the program opens them.</summary>
    public class FeeSetupTests
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Handlers get a null sender, so this works only for handlers that do not use it.
        /// </summary>
        static void Call(object o, string name) =>
            o.GetType().GetMethod(name, All).Invoke(o, new object[] { null, EventArgs.Empty });
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        static void Click(Form f, string button) => Get<Button>(f, button).PerformClick();
        // Dialog work runs after the test timer's tick, so message boxes it opens get closed too.
        static Action<Form> Later(Action<Form> a) => d => d.BeginInvoke(new Action(() => a(d)));
        /// <summary>
        /// An item not in the list gives IndexOf -1, which clears the selection rather than
        /// throwing.
        /// </summary>
        static void Pick(ComboBox c, string item) => c.SelectedIndex = c.Items.IndexOf(item);
        static int Exec(string sql) => AppStart.DataResp.Execcommand(sql);
        static DataTable Read(string sql)
        {
            var ds = new DataSet();
            AppStart.DataResp.Readdata(sql, ref ds);
            return ds.Tables[0];
        }
        /// <summary>
        /// First throws when no row matches, failing the test at the lookup rather than later.
        /// </summary>
        static void SelectRow(XPTable.Models.Table t, Func<XPTable.Models.Row, bool> which)
        {
            var r = t.TableModel.Rows.Cast<XPTable.Models.Row>().First(which);
            typeof(XPTable.Models.Row).GetField("Selected", All).SetValue(r, true);
        }

        // The MDI children of a main window that is never shown have no handles, so a tree's
        // AfterSelect is raised by hand.
        static void Select(Form f, TreeNode n) =>
            f.GetType().GetMethod("treeView1_AfterSelect", All).Invoke(f, new object[] { null, new TreeViewEventArgs(n) });

        /// <summary>
        /// The database, login and main window are static and shared by all tests, so each is
        /// created only once.
        /// </summary>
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
        /// Earlier instances are closed first so Single finds the one this handler opens.
        /// </summary>
        static T OpenMdi<T>(string handler) where T : Form
        {
            foreach (var f in AppStart.fsApp.MdiChildren.OfType<T>()) f.Close();
            Call(AppStart.fsApp, handler);
            return AppStart.fsApp.MdiChildren.OfType<T>().Single();
        }

        /// <summary>
        /// Rows that refer to the fee number are deleted before the item row itself. Deleting a
        /// number that is absent does nothing, so this runs both before and after a test to clear
        /// leftovers.
        /// </summary>
        static void DropItem(string fee_no)
        {
            Exec("delete from wg_feerecs where fee_no='" + fee_no + "'");
            Exec("delete from wg_stepsz where fee_no='" + fee_no + "'");
            Exec("delete from wglx_feeno where fee_no='" + fee_no + "'");
            Exec("delete from wg_feeitem where fee_no='" + fee_no + "'");
        }

        /// <summary>
        /// Fills every field the dialog requires so that only the value under test can make OK
        /// refuse. The price is always 2.5.
        /// </summary>
        static Action<Form> FeeItemDialog(string no, string name, string type, string style)
        {
            return Later(d =>
            {
                var w = (frmfeeitemwh)d;
                w.fee_no.Text = no;
                w.fee_name.Text = name;
                w.fee_price.Text = "2.5";
                Pick(w.feetype, type);
                Pick(w.feestyle, style);
                Pick(w.fee_sffs, "临时性");
                Pick(w.fee_dotsize, "分");
                Click(w, "BN_OK");
                // A DialogResult still None after OK means the dialog refused the input. Cancel
                // closes it so TestUi.Run returns, and the test fails on its asserts instead of
                // hanging.
                if (w.DialogResult == DialogResult.None) Click(w, "BN_Cancel");
            });
        }

        [Fact]
        public void FeeItemIsAddedThroughItsDialog()
        {
            Init();
            DropItem("K901");
            var f = OpenMdi<frmFeeItem>("BN_FeeItem_Click");
            TestUi.Run(() => Call(f, "tsb_Add_Click"), FeeItemDialog("K901", "清洁费K", "普通费用", "建筑面积计费"));
            var dt = Read("select fee_name, fee_style, fee_sffs, fee_price from wg_feeitem where fee_no='K901'");
            Assert.Equal(1, dt.Rows.Count);
            // The style "建筑面积计费" is stored as "02".
            Assert.Equal("02", dt.Rows[0]["fee_style"]);
            Assert.Equal(2.5m, Convert.ToDecimal(dt.Rows[0]["fee_price"]));
            // Cells[2] of the list holds the fee number.
            Assert.Contains(Get<XPTable.Models.Table>(f, "table1").TableModel.Rows.Cast<XPTable.Models.Row>(), r => r.Cells[2].Text == "K901");
            f.Close();
            DropItem("K901");
        }

        [Fact]
        public void FeeItemInUseIsNotDeletedAndAnUnusedOneIs()
        {
            Init();
            DropItem("K902");
            DropItem("K903");
            Exec("insert into wg_feeitem(fee_no, fee_name, fee_price, fee_style, fee_type, fee_sffs, fee_dotsize) values('K902', '在用K', 1, '04', '普通费用', '临时性', '分')");
            Exec("insert into wg_feeitem(fee_no, fee_name, fee_price, fee_style, fee_type, fee_sffs, fee_dotsize) values('K903', '未用K', 1, '04', '普通费用', '临时性', '分')");
            // A fee record referring to K902 is what makes it in use.
            Exec("insert into wg_feerecs(fs_id, fee_no) values('K902FS', 'K902')");
            var f = OpenMdi<frmFeeItem>("BN_FeeItem_Click");
            var t = Get<XPTable.Models.Table>(f, "table1");

            SelectRow(t, r => r.Cells[2].Text == "K902");
            TestUi.Run(() => Call(f, "tsb_Delete_Click"));
            Assert.Equal("项目已使用,不能删除!", TestUi.LastMessage);
            Assert.Equal(1, Read("select * from wg_feeitem where fee_no='K902'").Rows.Count);

            // SelectRow never clears a mark, so the list is reloaded first. Otherwise K902 would
            // still be marked along with K903.
            Call(f, "tsb_Find_Click");
            SelectRow(t, r => r.Cells[2].Text == "K903");
            TestUi.Run(() => Call(f, "tsb_Delete_Click"));
            Assert.Equal(0, Read("select * from wg_feeitem where fee_no='K903'").Rows.Count);
            f.Close();
            DropItem("K902");
        }

        [Fact]
        public void SecondPrepaymentItemIsRefused()
        {
            Init();
            DropItem("K904");
            DropItem("K905");
            // Set here because FeeParametersAreSavedAndReadBack changes this flag.
            AppStart.sysYskxmsl = true;
            // K905 is inserted only when no prepayment item exists, so the test works whichever
            // the database holds. Dropping K905 at the end is a no-op if it was never inserted.
            if (Read("select * from wg_feeitem where fee_type='预收款'").Rows.Count == 0)
                Exec("insert into wg_feeitem(fee_no, fee_name, fee_price, fee_style, fee_type, fee_sffs, fee_dotsize) values('K905', '预收款K', 0, '04', '预收款', '临时性', '分')");
            var f = OpenMdi<frmFeeItem>("BN_FeeItem_Click");
            TestUi.Run(() => Call(f, "tsb_Add_Click"), FeeItemDialog("K904", "预收款K2", "预收款", "建筑面积计费"));
            Assert.Equal("预收款项目已存在,系统只允许存在一个类别为预收款的收费项目!", TestUi.LastMessage);
            Assert.Equal(0, Read("select * from wg_feeitem where fee_no='K904'").Rows.Count);
            f.Close();
            DropItem("K905");
        }

        [Fact]
        public void EmptyItemNumberKeepsTheDialogOpen()
        {
            Init();
            var w = new frmfeeitemwh();
            bool stillOpen = false;
            TestUi.Run(() => w.ShowDialog(), Later(d =>
            {
                Click(d, "BN_OK");
                // Read after the warning has closed: a refused OK keeps the dialog shown.
                stillOpen = d.Visible;
                Click(d, "BN_Cancel");
            }));
            Assert.Equal("请输入项目编号!", TestUi.LastMessage);
            Assert.True(stillOpen);
            Assert.Equal(DialogResult.Cancel, w.DialogResult);
        }

        [Fact]
        public void StepPriceTableIsSetUpAndAppliedToAUsage()
        {
            Init();
            DropItem("K906");
            Exec("insert into wg_feeitem(fee_no, fee_name, fee_price, fee_style, fee_type, fee_sffs, fee_dotsize) values('K906', '水费K', 2, '01', '普通费用', '周期性', '分')");
            // Showstepsz opens another window, so older ones are closed for Single.
            foreach (var old in AppStart.fsApp.MdiChildren.OfType<frmstepsz>()) old.Close();
            AppStart.fsApp.Showstepsz("K906", "水费K");
            var f = AppStart.fsApp.MdiChildren.OfType<frmstepsz>().Single();
            Assert.Equal("阶梯计费设置-水费K", f.Text);
            // Each entry is step id, lower bound, upper bound and price.
            foreach (var s in new[] { new[] { "1", "0", "10", "2" }, new[] { "2", "10", "100", "3" } })
            {
                TestUi.Run(() => Call(f, "BN_Add_Click"), Later(d =>
                {
                    var a = (frmstepprice_add)d;
                    a.step_id.Text = s[0];
                    a.ws_minp.Text = s[1];
                    a.ws_maxp.Text = s[2];
                    a.ws_price.Text = s[3];
                    Click(a, "BN_OK");
                }));
            }
            Assert.Equal(2, Get<XPTable.Models.Table>(f, "table1").TableModel.Rows.Count);
            var ds = new DataSet();
            AppStart.DataResp.Readdata("select * from wg_stepsz where fee_no='K906'", ref ds);
            Assert.Equal(2, ds.Tables[0].Rows.Count);
            // 15 units: 10 at 2.00 and 5 at 3.00.
            Assert.Equal(35.00m, brasatroup.Basicfs.get_steptotal(15m, ds));
            f.Close();
            DropItem("K906");
        }

        [Fact]
        public void FeeParametersAreSavedAndReadBack()
        {
            Init();
            TestUi.Run(() => Call(AppStart.fsApp, "BN_feecs_Click"), Later(d =>
            {
                Get<TextBox>(d, "t_sysFeeyouhui").Text = "15";
                // "否" is stored as "0", as read back below.
                Pick(Get<ComboBox>(d, "t_yskxmsl"), "否");
                Click(d, "BN_OK");
            }));
            string v = "";
            Assert.True(Dataapps.sys_key_read("sysFeeyouhui", ref v));
            Assert.Equal("15", v);
            Assert.True(Dataapps.sys_key_read("sysYskxmsl", ref v));
            Assert.Equal("0", v);
            Assert.False(AppStart.sysYskxmsl);
            string shown = "";
            TestUi.Run(() => Call(AppStart.fsApp, "BN_feecs_Click"), Later(d =>
            {
                shown = Get<TextBox>(d, "t_sysFeeyouhui").Text;
                // Setting "是" again leaves AppStart.sysYskxmsl true for the other tests.
                Pick(Get<ComboBox>(d, "t_yskxmsl"), "是");
                Click(d, "BN_OK");
            }));
            Assert.Equal("15", shown);
            Assert.True(AppStart.sysYskxmsl);
        }

        [Fact]
        public void PrintSchemeIsSavedUnderTheNameGiven()
        {
            Init();
            Exec("delete from sysPrintsomx where so_name='方案K'");
            Exec("delete from sysPrintso where so_name='方案K'");
            // The layouts are archived from the Report folder beside Application.StartupPath (the
            // test host's folder here): give it a copy of the program's for the test.
            string rep = System.IO.Path.Combine(Application.StartupPath, "Report");
            // The folder is created, and later removed, only when it was missing, so an existing
            // Report folder is left as it is.
            bool made = !System.IO.Directory.Exists(rep);
            if (made)
            {
                System.IO.Directory.CreateDirectory(rep);
                foreach (var x in System.IO.Directory.GetFiles(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report")))
                    System.IO.File.Copy(x, System.IO.Path.Combine(rep, System.IO.Path.GetFileName(x)));
            }
            try
            {
                // The same action is given to every dialog this opens, the name prompt and the
                // scheme window, and tells them apart by type.
                TestUi.Run(() => Call(AppStart.fsApp, "BN_fpcs_Click"), Later(d =>
                {
                    if (d is frmfamc n)
                    {
                        n.t_name.Text = "方案K";
                        Click(n, "BN_OK");
                    }
                    else if (d is frmfpset)
                    {
                        // HideWait runs even if the save throws, so a wait window is not left up.
                        // Cancel closes the dialog so TestUi.Run can return.
                        try { Call(d, "BN_savemo_Click"); }
                        finally { AppStart.HideWait(); Click(d, "BN_Cancel"); }
                    }
                }));
            }
            finally
            {
                // The folder is removed before the asserts, so a failing assert does not leave it
                // behind.
                if (made) System.IO.Directory.Delete(rep, true);
            }
            Assert.Equal("方案保存成功!", TestUi.LastMessage);
            Assert.Equal(1, Read("select * from sysPrintso where so_name='方案K'").Rows.Count);
            var files = Read("select file_name from sysPrintsomx where so_name='方案K'");
            Assert.Contains(files.Rows.Cast<DataRow>(), r => r["file_name"].ToString() == "TOPRep.xml");
            Exec("delete from sysPrintsomx where so_name='方案K'");
            Exec("delete from sysPrintso where so_name='方案K'");
        }

        [Fact]
        public void LookupValueMovedUpKeepsItsOrderAfterReload()
        {
            Init();
            Exec("delete from sysblcs where blcs_value in ('微信K')");
            var f = OpenMdi<frmsysbl>("BN_blcs_Click");
            var tree = Get<TreeView>(f, "treeView1");
            // The lookup name sits one level below the roots; Single fails if it is missing or
            // repeated.
            var node = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).Single(n => n.Text == "收款方式");
            Select(f, node);
            var t = Get<XPTable.Models.Table>(f, "table1");
            int before = t.TableModel.Rows.Count;
            TestUi.Run(() => Call(f, "BN_add_Click"), Later(d =>
            {
                ((frmrandins)d).t_value.Text = "微信K";
                Click(d, "BN_OK");
            }));
            Assert.Equal(before + 1, t.TableModel.Rows.Count);
            SelectRow(t, r => r.Cells[3].Text == "微信K");
            // The new value was appended last, so one move up puts it one place earlier.
            Call(f, "BN_moveup_Click");

            // Leaving the node and coming back reloads the table from the database, so the order
            // checked is the stored one.
            Select(f, tree.Nodes[0]);
            Select(f, node);
            var values = t.TableModel.Rows.Cast<XPTable.Models.Row>().Select(r => r.Cells[3].Text).ToList();
            // Worked example: with 4 rows before, the new value lands at index 4, and one move up
            // puts it at 3.
            Assert.Equal(before - 1, values.IndexOf("微信K"));
            f.Close();
            Exec("delete from sysblcs where blcs_value in ('微信K')");
        }

        [Fact]
        public void NoticeTemplateIsAddedAndDisabled()
        {
            Init();
            Exec("delete from T_tongzhi where tz_title='欠费短信K'");
            var f = OpenMdi<frmFeeFormat>("BN_FeeFormat_Click");
            TestUi.Run(() => Call(f, "BN_Add_Click"), Later(d =>
            {
                var m = (frmmodelxg)d;
                // Index 1 is stored as class_id "1", and a new template starts with status "1".
                m.class_id.SelectedIndex = 1;
                m.tz_title.Text = "欠费短信K";
                m.tz_content_1.Text = "{户号}欠费{欠费金额}元";
                Click(m, "BN_OK");
            }));
            var dt = Read("select tz_id, class_id, tz_status from T_tongzhi where tz_title='欠费短信K'");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("1", dt.Rows[0]["class_id"]);
            Assert.Equal("1", dt.Rows[0]["tz_status"]);

            SelectRow(Get<XPTable.Models.Table>(f, "table1"), r => r.Cells[3].Text == "欠费短信K");
            // Disabling sets the status to "0".
            Call(f, "BN_Disable_Click");
            Assert.Equal("0", Read("select tz_status from T_tongzhi where tz_title='欠费短信K'").Rows[0][0]);
            f.Close();
            Exec("delete from T_tongzhi where tz_title='欠费短信K'");
        }

        [Fact]
        public void MeterTypeIsAddedAndNotDeletedWhileAFeeItemUsesIt()
        {
            Init();
            DropItem("K907");
            Exec("delete from wg_meterlx where ml_id='水表K'");
            TestUi.Run(() => Call(AppStart.fsApp, "BN_metertypeset_Click"), Later(d =>
            {
                if (d is frmshortinput s)
                {
                    s.t_input.Text = "水表K";
                    s.t_lc.Text = "9999";
                    Click(s, "BN_OK");
                }
                else if (d is frmmetertype)
                {
                    // This opens frmshortinput, which the same action fills above.
                    Call(d, "BN_Add_meterlx_Click");
                    // The fee item is inserted after the type exists, so the delete that follows
                    // finds it in use.
                    Exec("insert into wg_feeitem(fee_no, fee_name, fee_price, fee_style, fee_type, fee_sffs, fee_dotsize, ml_id) values('K907', '水费K7', 2, '01', '普通费用', '周期性', '分', '水表K')");
                    SelectRow(Get<XPTable.Models.Table>(d, "table1"), r => r.Cells[1].Text == "水表K");
                    Call(d, "BN_Del_meterlx_Click");
                    // OK closes the meter type window so TestUi.Run returns.
                    Click(d, "BN_OK");
                }
            }));
            Assert.Equal("表计类型已被列入抄表收费项目,不能删除!", TestUi.LastMessage);
            Assert.Equal(1, Read("select * from wg_meterlx where ml_id='水表K'").Rows.Count);
            // The fee item that refers to the meter type goes before the type.
            DropItem("K907");
            Exec("delete from wg_meterlx where ml_id='水表K'");
        }
    }
}
