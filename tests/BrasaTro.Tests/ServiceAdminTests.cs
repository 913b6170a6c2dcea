using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using BrasaTro;
using brasatroup;
using Xunit;

namespace BrasaTro.Tests
{
    /// <summary>Complaints, repairs and their materials, accounts/roles/permissions, settings,
    /// backup and restore, initialisation, the work log, help and the upload to the web platform,
    /// through the forms as the program opens them.</summary>
    public class ServiceAdminTests
    {
        /// <summary>
        /// Without Static, Get here reaches only instance fields.
        /// </summary>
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
        static void SelectRow(XPTable.Models.Table t, int r) =>
            typeof(XPTable.Models.Row).GetField("Selected", All).SetValue(t.TableModel.Rows[r], true);

        static void Restore(string file, string text)
        {
            // Null means no ini existed before the test, so the file is removed.
            if (text == null) File.Delete(file); else File.WriteAllText(file, text);
        }

        /// <summary>The program reads its ini beside Application.StartupPath (the test host's folder here):
        /// point it at a scratch copy of the shipped ini, copied to the test folder by the build.</summary>
        static void UseScratchIni()
        {
            // Already pointing at an existing temp copy: keep it, so changes made by earlier tests
            // in this process stay in effect.
            string target = Path.Combine(Application.StartupPath, AppStart.SysConfig.Replace('\\', '/'));
            if (File.Exists(target) && Path.GetFullPath(target).StartsWith(Path.GetTempPath())) return;
            string dir = Path.Combine(Path.GetTempPath(), "brasatro_s_ini");
            Directory.CreateDirectory(dir);
            string ini = Path.Combine(dir, "BrasaTro.ini");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BrasaTro.ini"), ini, true);
            // The trailing slash makes StartupPath the base folder; without it, MakeRelativeUri
            // drops its last segment. The result looks like
            // "../../Temp/brasatro_s_ini/BrasaTro.ini".
            string rel = new Uri(Application.StartupPath.TrimEnd('/') + "/").MakeRelativeUri(new Uri(ini)).OriginalString;
            // MakeRelativeUri escapes spaces and non-ASCII characters; they are unescaped back to
            // a plain path.
            AppStart.SysConfig = Uri.UnescapeDataString(rel);
        }

        static void Init()
        {
            UseScratchIni();
            if (AppStart.DataResp == null)
                AppStart.DataResp = new DataOdbc("BrasaTro", "brasatro", Encryptclass.Encrypt("brasatro"));
            Assert.True(AppStart.DataResp.CreateDataSource(), AppStart.DataResp.sMsg);
            AppStart.sLoginId = "admin";
            AppStart.sRoleId = "01";
            if (AppStart.fsApp == null) AppStart.fsApp = new frmMain();
        }

        static T OpenMdi<T>(string handler) where T : Form
        {
            foreach (var f in AppStart.fsApp.MdiChildren.OfType<T>()) f.Close();
            Call(AppStart.fsApp, handler);
            return AppStart.fsApp.MdiChildren.OfType<T>().Single();
        }

        [Fact]
        public void ComplaintIsAddedThroughTheComplaintForm()
        {
            Init();
            // Cleared first so exactly one row exists even after earlier runs.
            Exec("delete from wg_tousu where ts_ren='投诉人S'");
            var f = OpenMdi<frmtousu>("BN_tousu_Click");
            TestUi.Run(() => Call(f, "BN_add_Click"), d =>
            {
                var t = (frmtsadd)d;
                t.ts_ren.Text = "投诉人S";
                t.ts_memo.Text = "楼道灯不亮";
                t.BN_OK.PerformClick();
            });
            var dt = Read("select ts_status, ts_memo, city_id from wg_tousu where ts_ren='投诉人S'");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("楼道灯不亮", dt.Rows[0]["ts_memo"]);
            Assert.Equal("未处理", dt.Rows[0]["ts_status"]);
        }

        [Fact]
        public void EditingAComplaintKeepsItsHandlingType()
        {
            Init();
            Exec("delete from wg_tousu where ts_ren='投诉人S2'");
            var f = OpenMdi<frmtousu>("BN_tousu_Click");
            try
            {
                TestUi.Run(() => Call(f, "BN_add_Click"), d =>
                {
                    var t = (frmtsadd)d;
                    t.ts_ren.Text = "投诉人S2";
                    t.ts_memo.Text = "电梯异响";
                    t.ts_dolx.Text = "上门处理";
                    t.BN_OK.PerformClick();
                });
                var table = Get<XPTable.Models.Table>(f, "table1");
                // Column 10 holds the complainant.
                SelectRow(table, Enumerable.Range(0, table.TableModel.Rows.Count).Single(i => table.TableModel.Rows[i].Cells[10].Text == "投诉人S2"));
                TestUi.Run(() => Call(f, "BN_modify_Click"), d =>
                {
                    var t = (frmtsadd)d;
                    t.ts_memo.Text = "电梯异响已登记";
                    t.BN_OK.PerformClick();
                });
                var dt = Read("select ts_memo, ts_dolx from wg_tousu where ts_ren='投诉人S2'");
                Assert.Equal("电梯异响已登记", dt.Rows[0]["ts_memo"]);
                // The edit changes only the memo; the handling type set at creation must survive
                // it.
                Assert.Equal("上门处理", dt.Rows[0]["ts_dolx"]);
            }
            finally { f.Close(); Exec("delete from wg_tousu where ts_ren='投诉人S2'"); }
        }

        [Fact]
        public void RepairOrderIsSavedListedAndGetsMaterials()
        {
            Init();
            Exec("delete from T_repare_clmx where cl_name='水龙头S'");
            Exec("delete from T_Repare where Repare_lxr='报修人S'");
            var f = OpenMdi<frmRepair>("BN_Repair_Click");
            // Repairs are edited on the form itself, not in a dialog.
            Call(f, "BN_Add_Click");
            f.Repare_lxr.Text = "报修人S";
            f.Repare_Note.Text = "厨房漏水";
            f.thing_fee.Text = "12.5";
            TestUi.Run(() => Call(f, "BN_Save_Click"));
            var dt = Read("select Repare_id, Repare_status, thing_fee from T_Repare where Repare_lxr='报修人S'");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("待修", dt.Rows[0]["Repare_status"]);
            string id = dt.Rows[0]["Repare_id"].ToString();

            // Narrows the list to this id, so exactly one row is expected.
            AppStart.fsApp.ShowRepairWindowById(id, "无权限");
            Assert.Equal(1, f.table1.TableModel.Rows.Count);
            Assert.Equal(id, f.table1.TableModel.Rows[0].Cells[1].Text);

            SelectRow(f.table1, 0);
            Call(f, "BN_Modify_Click");
            f.Repare_status.Text = "回访";
            TestUi.Run(() => Call(f, "BN_Save_Click"));
            Assert.Equal("回访", Read("select Repare_status from T_Repare where Repare_id='" + id + "'").Rows[0][0]);

            SelectRow(f.table1, 0);
            Call(f, "BN_clmx_Click");
            var mx = AppStart.fsApp.MdiChildren.OfType<frmrepairclmx>().Single();
            TestUi.Run(() => Call(mx, "BN_Add_Click"), d =>
            {
                var a = (frmrepairclmxadd)d;
                a.cl_name.Text = "水龙头S";
                a.cl_price.Text = "20";
                a.cl_num.Text = "2";
                Click(a, "BN_OK");
            });
            var cl = Read("select cl_total from T_repare_clmx where Repare_id='" + id + "'");
            Assert.Equal(1, cl.Rows.Count);
            // 20 × 2 = 40.
            Assert.Equal(40m, Convert.ToDecimal(cl.Rows[0]["cl_total"]));
            mx.Close();
        }

        /// <summary>Deleting one of two material lines with the same name leaves the other.</summary>
        [Fact]
        public void DeletingAMaterialLineLeavesItsNamesake()
        {
            Init();
            Exec("delete from T_repare_clmx where Repare_id='RS9'");
            // Same name, different totals (10 and 20), so the remaining row shows which one was
            // deleted.
            Exec("insert into T_repare_clmx(city_id,Repare_id,user_id,cl_name,cl_guige,cl_price,cl_num,cl_total,cl_note) values('01','RS9','','水管S','',10,1,10,'')");
            Exec("insert into T_repare_clmx(city_id,Repare_id,user_id,cl_name,cl_guige,cl_price,cl_num,cl_total,cl_note) values('01','RS9','','水管S','',20,1,20,'')");
            AppStart.fsApp.Showrepmx("01", "RS9", "");
            var mx = AppStart.fsApp.MdiChildren.OfType<frmrepairclmx>().Single();
            int row = Enumerable.Range(0, 2).Single(i => Get<XPTable.Models.Table>(mx, "table1").TableModel.Rows[i].Cells[6].Text == "10.00");
            SelectRow(Get<XPTable.Models.Table>(mx, "table1"), row);
            TestUi.Messages.Clear();
            TestUi.Run(() => Call(mx, "BN_Delete_Click"));
            Assert.DoesNotContain("材料明细删除失败!", TestUi.Messages);
            var left = Read("select cl_total from T_repare_clmx where Repare_id='RS9'");
            Assert.Equal(1, left.Rows.Count);
            Assert.Equal(20m, Convert.ToDecimal(left.Rows[0]["cl_total"]));
            mx.Close();
            Exec("delete from T_repare_clmx where Repare_id='RS9'");
        }

        /// <summary>A new role gets only the complaints page; an account in it sees 投诉建议 enabled
        /// and 维修管理 disabled at its login (ListPower).</summary>
        [Fact]
        public void RoleWithoutAPageLosesThatButtonAtTheNextLogin()
        {
            Init();
            Exec("delete from sysUserRole where user_id='s_user'");
            Exec("delete from wg_logincity where user_id='s_user'");
            Exec("delete from sysUser where user_id='s_user'");
            Exec("delete from sysPower where role_id='S9'");
            Exec("delete from sysRole where role_id='S9'");
            var f = OpenMdi<frmSyspower>("BN_Syspower_Click");

            // Tab 1 lists roles; tab 0 lists accounts.
            f.customTabControl1.SelectedIndex = 1;
            TestUi.Run(() => Call(f, "BN_Add_Click"), d =>
            {
                var r = (frmrolewh)d;
                r.t_Role_ID.Text = "S9";
                r.t_Role_Name.Text = "客服组S";
                Click(r, "BN_OK");
            });
            int row = Enumerable.Range(0, f.table2.TableModel.Rows.Count).Single(i => f.table2.TableModel.Rows[i].Cells[1].Text == "S9");
            SelectRow(f.table2, row);
            // Loads the role's pages into table3: column 1 is the form name, column 3 the
            // permission box.
            f.ListPowers("S9");
            foreach (XPTable.Models.Row p in f.table3.TableModel.Rows)
                if (p.Cells[1].Text == "frmtousu") p.Cells[3].Checked = true;
            TestUi.Run(() => Call(f, "BN_Save_Click"));

            f.customTabControl1.SelectedIndex = 0;
            TestUi.Run(() => Call(f, "BN_Add_Click"), d =>
            {
                var l = (frmloginwh)d;
                l.user_id.Text = "s_user";
                l.user_name.Text = "客服S";
                l.role_id.Text = "客服组S";
                Click(l, "BN_OK");
            });
            Assert.Equal("S9", Read("select role_id from sysUserRole where user_id='s_user'").Rows[0][0]);

            // Reapplies button permissions as at login. Admin is restored afterwards so later
            // tests find every button enabled.
            AppStart.fsApp.ListPower("s_user");
            Assert.True(Get<DevComponents.DotNetBar.ButtonItem>(AppStart.fsApp, "BN_tousu").Enabled);
            Assert.False(Get<DevComponents.DotNetBar.ButtonItem>(AppStart.fsApp, "BN_Repair").Enabled);
            AppStart.fsApp.ListPower("admin");
        }

        [Fact]
        public void AdministratorAccountCannotBeRemoved()
        {
            Init();
            var f = OpenMdi<frmSyspower>("BN_Syspower_Click");
            int row = Enumerable.Range(0, f.table1.TableModel.Rows.Count).Single(i => f.table1.TableModel.Rows[i].Cells[1].Text == "admin");
            SelectRow(f.table1, row);
            TestUi.Run(() => Call(f, "BN_Delete_Click"));
            Assert.Contains("admin不能删除", TestUi.LastMessage);
            Assert.Equal(1, Read("select * from sysUser where user_id='admin'").Rows.Count);
        }

        [Fact]
        public void SettingsAreSavedToTheIniAndSysconfig()
        {
            Init();
            string ini = Path.Combine(Application.StartupPath, AppStart.SysConfig);
            string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
            string tranlate = "";
            // The database value is kept so the finally block can put it back. When there was
            // none, "分" is used as the in-memory value.
            Dataapps.sys_key_read("sysFeeTranlate", ref tranlate);
            try
            {
                var f = new frmSystem();
                f.t_corptel.Text = "0755-1234";
                f.c_autobackupdb.Checked = false;
                f.c_feetranlate.Text = "角";
                TestUi.Run(() => Call(f, "BN_OK_Click"));
                Assert.Equal("0755-1234", AppStart.loadini("system", "corptel"));
                string s = "";
                Assert.True(Dataapps.sys_key_read("sysFeeTranlate", ref s));
                Assert.Equal("角", s);
                Assert.Equal("角", AppStart.sysFeeTranlate);
            }
            finally { Restore(ini, saved); Dataapps.sys_key_set("sysFeeTranlate", tranlate); AppStart.sysFeeTranlate = tranlate != "" ? tranlate : "分"; }
        }

        /// <summary>A backup taken through 数据库维护 restores the data it was taken from.</summary>
        [Fact]
        public void BackupFileRestoresTheDataItWasTakenFrom()
        {
            Init();
            string ini = Path.Combine(Application.StartupPath, AppStart.SysConfig);
            string saved = File.Exists(ini) ? File.ReadAllText(ini) : null;
            string dir = Path.Combine(Path.GetTempPath(), "brasatro_s_backup");
            try
            {
                // Points backups at a temp folder through the scratch ini; the ini is restored in
                // finally.
                AppStart.setini("system", "backupdir", dir);
                Exec("delete from wg_tousu where ts_id='SBK1'");
                Exec("insert into wg_tousu(ts_id, city_id, ts_ren, ts_memo) values('SBK1','01','备份前','原内容')");
                var f = OpenMdi<frmSysdb>("BN_Sysdb_Click");
                TestUi.Run(() => Call(f, "BN_Backup_Click"));
                Assert.Contains("备份成功", TestUi.LastMessage);
                // Newest backup first; File_Id breaks ties on sTime.
                var rec = Read("select File_Loc from DbBackup order by sTime desc, File_Id desc");
                string file = rec.Rows[0][0].ToString();
                Assert.True(File.Exists(file), file);

                // Changed after the backup, so only a real restore brings back 原内容.
                Exec("update wg_tousu set ts_memo='改后' where ts_id='SBK1'");
                // Reload so the grid includes the backup just taken.
                f.ListRecs();
                var t = Get<XPTable.Models.Table>(f, "table1");
                // Column 2 holds the backup file path.
                int row = Enumerable.Range(0, t.TableModel.Rows.Count).First(i => t.TableModel.Rows[i].Cells[2].Text == file);
                SelectRow(t, row);
                TestUi.Run(() => Call(f, "BN_Restore_Click"));
                Assert.Contains("恢复成功", TestUi.LastMessage);
                Assert.Equal("原内容", Read("select ts_memo from wg_tousu where ts_id='SBK1'").Rows[0][0]);
            }
            finally { Restore(ini, saved); }
        }

        [Fact]
        public void InitialisationByRoomClearsThatRoomsData()
        {
            Init();
            Exec("delete from wg_tousu where ts_id='SIN1'");
            Exec("delete from T_Repare where Repare_id='SIN1'");
            Exec("insert into T_Repare(Repare_id, user_id, city_id, Repare_status) values('SIN1','s_room9','01','待修')");
            TestUi.Run(() => Call(AppStart.fsApp, "BN_Sysinit_Click"), d =>
            {
                var s = (frmSysinit)d;
                // Tab 1 initialises by room.
                s.customTabControl1.SelectedIndex = 1;
                s.t_userid.Text = "s_room9";
                Click(s, "BN_OK");
            });
            Assert.Contains("初始化完成", TestUi.LastMessage);
            Assert.Equal(0, Read("select * from T_Repare where Repare_id='SIN1'").Rows.Count);
        }

        [Fact]
        public void WorkLogIsQueriedAndSelectedRowsDeleted()
        {
            Init();
            Exec("delete from T_worklog where s_note like '日志S%'");
            Dataapps.add_worklog("s_room1", Basicfs.GetTimeString(), "日志S一");
            Dataapps.add_worklog("s_room1", Basicfs.GetTimeString(), "日志S二");
            var f = OpenMdi<frmWorklog>("BN_Worklog_Click");
            Get<TextBox>(f, "t_note").Text = "日志S";
            Call(f, "tsb_Find_Click");
            var t = Get<XPTable.Models.Table>(f, "table1");
            Assert.Equal(2, t.TableModel.Rows.Count);
            // Unticks one row while the other stays ticked, so exactly one log entry is deleted.
            t.TableModel.Rows[1].Cells[1].Checked = false;
            TestUi.Run(() => Call(f, "BN_Del_selected_Click"));
            Assert.Equal(1, Read("select * from T_worklog where s_note like '日志S%'").Rows.Count);
        }

        [Fact]
        public void HelpShowsTheTopicsTheProgramNames()
        {
            Init();
            var f = OpenMdi<frmhelp>("BN_Help_Click");
            var list = Get<ListBox>(f, "list_topics");
            Assert.Contains("客户缴费管理", list.Items.Cast<object>().Select(o => o.ToString()));
            list.SelectedItem = "更改密码";
            Assert.Contains("新密码", Get<RichTextBox>(f, "t_content").Text);
        }

        [Fact]
        public void ComplaintsAreUploadedToTheWebPlatform()
        {
            Init();
            Exec("delete from wg_tousu where ts_id='SUP1'");
            Exec("insert into wg_tousu(ts_id, city_id, ts_rq, ts_ren, ts_memo, ts_status) values('SUP1','01','2026-01-02','上传人S','电梯异响','未处理')");
            var f = OpenMdi<frmuptoweb>("BN_uptoweb_Click");
            // Ticks only the tousu row and unticks every other.
            foreach (XPTable.Models.Row r in f.table1.TableModel.Rows) r.Cells[1].Checked = r.Cells[2].Text == "tousu";
            TestUi.Run(() => Call(f, "BN_Upload_Click"));
            Assert.Contains("上传完成", TestUi.LastMessage);
            // Reads back what the platform stored, so its address in t_weburl must be reachable.
            string kept = new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(f.t_weburl.Text.TrimEnd('/') + "/data/tousu");
            Assert.Contains("电梯异响", kept);
        }
    }
}
