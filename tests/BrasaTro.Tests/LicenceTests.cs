using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrasaTro;
using Xunit;

namespace BrasaTro.Tests
{
    /// <summary>The licence stays in force. The database holds no licence record, the dongle
    /// stand-in finds no dongle and the licence-server stand-in (services.sh, 127.0.0.1:13434 of the
    /// ini's [AppServer]) refuses: the program runs in its own unlicensed mode of room_max_nodog rooms.
    /// No key and no licence row is made here.</summary>
    public class LicenceTests
    {
        /// <summary>
        /// Static is included so Field can also read static members.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
        const string Unlicensed = "未授权-最大允许房间数50户";

        static void Init()
        {
            if (AppStart.DataResp == null)
                AppStart.DataResp = new DataOdbc("BrasaTro", "brasatro", Encryptclass.Encrypt("brasatro"));
            Assert.True(AppStart.DataResp.CreateDataSource(), AppStart.DataResp.sMsg);
            AppStart.sLoginId = "admin";
            AppStart.sRoleId = "01";
            if (AppStart.fsApp == null) AppStart.fsApp = new frmMain();
        }

        /// <summary>The program reads its ini beside Application.StartupPath (the test host's folder here):
        /// unless a test already pointed it at a copy, point it at the shipped ini the build copies here.</summary>
        static void UseShippedIni()
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BrasaTro.ini");
            // The trailing slash makes StartupPath count as a folder; without it MakeRelativeUri
            // drops its last segment.
            string rel = new Uri(Application.StartupPath.TrimEnd('/') + "/").MakeRelativeUri(new Uri(ini)).OriginalString;
            // Unescaping turns the URI's percent escapes back into a file path.
            AppStart.SysConfig = Uri.UnescapeDataString(rel);
        }

        static object Field(object o, string name) => o.GetType().GetField(name, All).GetValue(o);

        [Fact]
        public void WithoutALicenceRecordTheLicenceCheckReportsMsgTypeZeroAndTheRoomLimit()
        {
            Init();
            var ds = new DataSet();
            // Readdata returns the number of rows read, so 0 means no licence record.
            Assert.Equal(0, AppStart.DataResp.Readdata("select * from sysconfig where key_id='server_startkey'", ref ds));
            var info = new socketsrvinfo();
            string serverTime = "";
            dbsqbas.getsqinfo(AppStart.DataResp, ref info, ref serverTime);
            Assert.Equal("00", info.server_dogstatus);
            Assert.Equal("00", info.server_teststatus);

            // the network edition's check, as frmMain_Load starts it
            Assert.False(AppStart.IsASA);
            int msgType = -1;
            AppStart.fsApp.setRegInfo("");
            AppStart.fsApp.start_sqcheck();
            try
            {
                AppStart.fsApp.sqcheck.onxfHandlerMsg += (s, a) => msgType = a.MsgType;
                var label = (DevComponents.DotNetBar.LabelItem)Field(AppStart.fsApp, "Lab_sysRegInfo");
                // Waits up to ten seconds for the check's first message, pumping window messages
                // meanwhile; a timeout leaves msgType at -1 and fails the next assert.
                for (DateTime end = DateTime.Now.AddSeconds(10); msgType < 0 && DateTime.Now < end; Thread.Sleep(20))
                    Application.DoEvents();
                Assert.Equal(0, msgType);
                Assert.Equal(Unlicensed, label.Text);
                Assert.Equal(SysDogSocketStatus.NoDogInTest, AppStart.dogsocketstatus);
                Assert.False(AppStart.sysIsLock);
                Assert.False(AppStart.sysRegstatus);
            }
            finally { AppStart.fsApp.sqcheck.stop(); }

            using (var about = new frmAbout())
            {
                Assert.Contains("授权单位:无", about.t_Msg.Text);
                Assert.DoesNotContain("加密锁号", about.t_Msg.Text);
            }
        }

        [Fact]
        public void TheRoomImportRefusesOneRoomMoreThanTheUnlicensedLimit()
        {
            Init();
            // Set here so the result does not depend on which licence test ran first.
            AppStart.dogsocketstatus = SysDogSocketStatus.NoDogInTest;
            using (var f = new frmUserFromExcel())
            {
                var table = (XPTable.Models.Table)Field(f, "table1");
                MethodInfo check = typeof(frmUserFromExcel).GetMethod("check_user_isoverload", All);
                var ds = new DataSet();
                // count(*) gives one row.
                Assert.Equal(1, AppStart.DataResp.Readdata("select count(*) from wg_userinit", ref ds));
                int rooms = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                // Fills the grid with n empty rows and returns the argument array; reflection
                // writes the method's ref message back into its one slot.
                Func<int, object[]> withRows = n =>
                {
                    table.TableModel.Rows.Clear();
                    for (int i = 0; i < n; i++) table.TableModel.Rows.Add(new XPTable.Models.Row());
                    return new object[] { "" };
                };
                // Only when the database holds no more than the limit can exactly-at-the-limit be
                // built: with a limit of 50 and 10 rooms, 40 rows pass.
                if (rooms <= AppStart.room_max_nodog)
                {
                    object[] atLimit = withRows(AppStart.room_max_nodog - rooms);
                    Assert.False((bool)check.Invoke(f, atLimit));
                    Assert.Equal("", atLimit[0]);
                }
                // One row over the limit is refused; Math.Max keeps the count from going negative
                // when the database already holds more.
                object[] over = withRows(Math.Max(0, AppStart.room_max_nodog - rooms + 1));
                Assert.True((bool)check.Invoke(f, over));
                Assert.Equal("网络版未授权状态下房间数不能超过最大许可数50", over[0]);
            }
        }

        [Fact]
        public void TheDongleCheckFindsNoDongle()
        {
            var dog = new usbdogclass();
            Assert.False(et299.check_key(ref dog));
            // the dongle monitor as frmMain.start_rockcheck runs it, once a second here
            bool before = AppStart.sysRegstatus;
            Assert.False(before);
            var monitor = new RockeyMonitor(1);
            int events = 0;
            monitor.OnRockCheckChanged += (s, e) => events++;
            monitor.Start();
            try
            {
                // Waits at most five seconds for the monitor to report no key.
                for (DateTime end = DateTime.Now.AddSeconds(5); monitor.key_status && DateTime.Now < end; Thread.Sleep(50)) { }
                Assert.False(monitor.key_status);
                Assert.Equal(0, events);
                Assert.False(AppStart.sysRegstatus);
            }
            finally { monitor.Stop(); }
        }

        [Fact]
        public void TheLicenceServerAnswersWithoutALicence()
        {
            // [AppServer] of BrasaTro.ini: 127.0.0.1:13434, where services.sh runs stubs/licserver
            UseShippedIni();
            var info = new socketsrvinfo();
            Assert.Equal(1, socketappbas.getserver_regdata_times(ref info));
            Assert.Equal("00", info.server_teststatus);
            Assert.Equal("00", info.server_dogstatus);
            Assert.NotEqual("02", info.server_teststatus);
        }
    }
}
