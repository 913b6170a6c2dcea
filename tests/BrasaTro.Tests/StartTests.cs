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
    /// <summary>The login box, ListPower, the password change and the room picker, through the
    /// forms as the program shows them. A test account (ftest, role F9) keeps the seeded admin as it is.</summary>
    public class StartTests
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// Looks only at the runtime type, not at base classes.
        /// </summary>
        static T Get<T>(object o, string name) => (T)o.GetType().GetField(name, All).GetValue(o);
        /// <summary>
        /// Reads Enabled by reflection on the frmMain field named by button.
        /// </summary>
        static bool On(string button)
        {
            object b = AppStart.fsApp.GetType().GetField(button, All).GetValue(AppStart.fsApp);
            return (bool)b.GetType().GetProperty("Enabled").GetValue(b);
        }
        static int Exec(string sql) => AppStart.DataResp.Execcommand(sql);
        static DataTable Read(string sql)
        {
            var ds = new DataSet();
            AppStart.DataResp.Readdata(sql, ref ds);
            return ds.Tables[0];
        }

        /// <summary>The ini is read beside Application.StartupPath: point it at a scratch copy of the shipped one.</summary>
        static void UseScratchIni()
        {
            // SysConfig is relative to StartupPath and may use backslashes. If the target already
            // lies under the temp directory, an earlier test has redirected it.
            string target = Path.Combine(Application.StartupPath, AppStart.SysConfig.Replace('\\', '/'));
            if (File.Exists(target) && Path.GetFullPath(target).StartsWith(Path.GetTempPath())) return;
            string dir = Path.Combine(Path.GetTempPath(), "brasatro_f_ini");
            Directory.CreateDirectory(dir);
            string ini = Path.Combine(dir, "BrasaTro.ini");
            // Overwritten each time so values written by a previous run, such as DefaultUserId,
            // start from the shipped file.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BrasaTro.ini"), ini, true);
            // The trailing slash makes MakeRelativeUri treat StartupPath as a directory.
            // Unescaping keeps spaces from staying as %20.
            string rel = new Uri(Application.StartupPath.TrimEnd('/') + "/").MakeRelativeUri(new Uri(ini)).OriginalString;
            AppStart.SysConfig = Uri.UnescapeDataString(rel);
        }

        /// <summary>Test account ftest (password "f1234") in role F9, which may open only frmBuilding.</summary>
        static void Init()
        {
            UseScratchIni();
            if (AppStart.DataResp == null)
                AppStart.DataResp = new DataOdbc("BrasaTro", "brasatro", Encryptclass.Encrypt("brasatro"));
            Assert.True(AppStart.DataResp.CreateDataSource(), AppStart.DataResp.sMsg);
            AppStart.sysIsFirstRun = false;   // starts no background checks in the test host
            if (AppStart.fsApp == null) AppStart.fsApp = new frmMain();
            // Deleted before inserting so repeated runs leave exactly one ftest.
            Exec("delete from sysuser where user_id='ftest'");
            Exec("delete from sysuserrole where user_id='ftest'");
            Exec("delete from syspower where role_id='F9'");
            // Stored as the MD5Key hash of the password.
            Exec("insert into sysuser(user_id, user_name, user_password, user_status) values('ftest', '测试F', '" + MD5Key.GetKeyPass("f1234") + "', 1)");
            Exec("insert into sysuserrole(user_id, role_id) values('ftest', 'F9')");
            Exec("insert into syspower(role_id, page_id, ipower) values('F9', 'frmBuilding', 1)");
        }

        /// <summary>Shows the login box modally as AppStart does and answers it with act.</summary>
        static void ShowLogin(Action<frmSysLogin> act)
        {
            AppStart.IsPassChecked = false;
            AppStart.sLoginId = "";
            var f = new frmSysLogin();
            // act is posted with BeginInvoke so it runs inside the dialog's own message loop,
            // after ShowDialog has started.
            TestUi.Run(() => f.ShowDialog(), d => d.BeginInvoke(new Action(() => act((frmSysLogin)d))));
            AppStart.IsPassChecked = true;
            f.Dispose();
        }

        [Fact]
        public void RightPasswordLogsInAndWrongOneIsCountedWithTheMessage()
        {
            Init();
            int errors = -1;
            string msg = "";
            ShowLogin(f =>
            {
                f.t_UserId.Text = "ftest";
                f.t_Pass.Text = "wrong";
                Get<Button>(f, "BN_OK").PerformClick();
                errors = Get<int>(f, "errortimes");
                msg = TestUi.LastMessage;
                Assert.True(f.Visible);
                f.t_Pass.Text = "f1234";
                Get<Button>(f, "BN_OK").PerformClick();
            });
            Assert.Equal(1, errors);
            Assert.Equal("密码错误,请重新输入!", msg);
            Assert.True(AppStart.IsPassChecked);
            Assert.Equal("ftest", AppStart.sLoginId);
            Assert.Equal("F9", AppStart.sRoleId);
            Assert.True(On("BN_Building"));
            // The login writes the user id into the scratch ini, not the shipped one.
            Assert.Equal("ftest", AppStart.loadini("system", "DefaultUserId"));
            // Other tests expect admin in role 01.
            AppStart.sLoginId = "admin"; AppStart.sRoleId = "01";
        }

        [Fact]
        public void ListPowerEnablesOnlyTheRolesButtons()
        {
            Init();
            // Returns the number of pages the role may open: 1 for F9. BN_ChangePass stays enabled
            // without a grant.
            Assert.Equal(1, AppStart.fsApp.ListPower("ftest"));
            Assert.True(On("BN_Building"));
            Assert.False(On("BN_Feehis"));
            Assert.True(On("BN_ChangePass"));

            int pages = Read("select * from syspower where role_id='01'").Rows.Count;
            Assert.Equal(pages, AppStart.fsApp.ListPower("admin"));
            Assert.True(On("BN_Building"));
            Assert.True(On("BN_Feehis"));
        }

        [Fact]
        public void ChangePassStoresTheNewPassword()
        {
            Init();
            AppStart.sLoginId = "ftest";
            var f = new frmChangepass();
            TestUi.Run(() => f.ShowDialog(), d =>
            {
                Get<TextBox>(d, "t_pass_old").Text = "f1234";
                Get<TextBox>(d, "t_pass_new").Text = "f5678";
                Get<TextBox>(d, "t_pass_newRepeat").Text = "f5678";
                Get<Button>(d, "BN_OK").PerformClick();
            });
            Assert.Equal(MD5Key.GetKeyPass("f5678"), Read("select user_password from sysuser where user_id='ftest'").Rows[0][0]);
            // Puts the password back for the other tests.
            Exec("update sysuser set user_password='" + MD5Key.GetKeyPass("f1234") + "' where user_id='ftest'");
            AppStart.sLoginId = "admin";
        }

        [Fact]
        public void RoomPickerReturnsThePickedRoom()
        {
            Init();
            AppStart.sLoginId = "admin";
            Exec("delete from wg_userinit where user_id='fr101'");
            Exec("delete from wg_building where wb_id='fr1'");
            Exec("insert into wg_building(wb_id,city_id,wb_name) values('fr1','01','F栋')");
            Exec("insert into wg_userinit(user_id,user_name,city_id,build_id,user_listid,rm_srvid,tryzero,build_area) values('fr101','钱选房','01','fr1','fr101','1',0,90)");
            string picked = null;
            string got = null;
            TestUi.Run(() => got = AppStart.roomselshow(), d =>
            {
                var tree = Get<TreeView>(d, "tree_room");
                foreach (TreeNode b in tree.Nodes.Cast<TreeNode>().SelectMany(c => c.Nodes.Cast<TreeNode>()))
                {
                    tree.SelectedNode = b;   // a building loads its rooms when selected
                    if (b.Nodes.Count == 0) continue;
                    tree.SelectedNode = b.Nodes[0];
                    // The room id is the part of the node text before the first '|'.
                    picked = b.Nodes[0].Text.Split('|')[0];
                    break;
                }
                Get<Button>(d, "BN_OK").PerformClick();
            });
            AppStart.sysShowDialogBox = false;
            Assert.NotNull(picked);
            Assert.Equal(picked, got);
            Assert.Equal(1, Read("select * from wg_userinit where user_id='" + picked + "'").Rows.Count);
        }
    }
}
