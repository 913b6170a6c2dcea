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
    /// <summary>The SMS account (frmsmscs, frmsmsreg, frmsmsxgpass) against the local SMS service,
    /// sending (frmsendsmsnew), history (frmSmshis), arrears notices (frmcuifei_sms and its two send screens),
    /// internal messages (frmsendmsg, frmsendmsghis) and the queue sent by taskserver.
    /// Rows: room rs101 (mobile 139000000xx), template rt01, accounts rt..., messages with "RT" in them; removed after.</summary>
    public class SmsTests
    {
        /// <summary>
        /// Instance members of any visibility, so private click handlers and designer fields can be
        /// reached.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Invokes a handler with (null, EventArgs.Empty), the sender and args a click handler
        /// takes. The walk up the base types is needed because GetMethod does not return private
        /// methods declared on a base class. A name found on no type ends in a
        /// NullReferenceException once the walk passes object.
        /// </summary>
        static void Call(object o, string name)
        {
            Type t = o.GetType();
            while (t.GetMethod(name, All) == null) t = t.BaseType;
            t.GetMethod(name, All).Invoke(o, new object[] { null, EventArgs.Empty });
        }
        /// <summary>
        /// Same base-type walk for fields. It throws MissingFieldException when no type in the
        /// chain declares the name.
        /// </summary>
        static T Get<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(name, All);
                if (fi != null) return (T)fi.GetValue(o);
            }
            throw new MissingFieldException(name);
        }
        static int Exec(string sql) => AppStart.DataResp.Execcommand(sql);
        static DataTable Read(string sql)
        {
            var ds = new DataSet();
            AppStart.DataResp.Readdata(sql, ref ds);
            return ds.Tables[0];
        }
        /// <summary>
        /// Time of day to the millisecond, 9 digits: 14:05:09.123 gives "140509123". It repeats
        /// across days and within one millisecond.
        /// </summary>
        static string Uniq() => DateTime.Now.ToString("HHmmssfff");

        static void Init()
        {
            // The connection is static and created once for all tests. CreateDataSource is still
            // checked on each run, with sMsg as the failure text.
            if (AppStart.DataResp == null)
                AppStart.DataResp = new DataOdbc("BrasaTro", "brasatro", Encryptclass.Encrypt("brasatro"));
            Assert.True(AppStart.DataResp.CreateDataSource(), AppStart.DataResp.sMsg);
            AppStart.sLoginId = "admin";
            AppStart.sRoleId = "01";
            // The main form and its taskserver are created once and kept, because later tests call
            // frmMain handlers and look up its MDI children.
            if (AppStart.fsApp == null) AppStart.fsApp = new frmMain();
            if (AppStart.fsApp.taskcheck == null) AppStart.fsApp.taskcheck = new taskserver();
        }

        static void CleanSms()
        {
            // Clears every row for the 139000000xx test numbers or with RTest in the note. It runs
            // before and after, so leftovers from an aborted run cannot change the row counts.
            Exec("delete from wg_smshis where sms_distinctid like '139000000%' or sms_note like '%RTest%'");
        }

        /// <summary>Registers a new account on the SMS service through frmsmsreg and makes it the web channel's account.</summary>
        static string RegisterAccount()
        {
            string lid = "rt" + Uniq();
            var reg = new frmsmsreg(0);
            reg.Show();
            Get<TextBox>(reg, "SMS_LOGINID").Text = lid;
            // Registration finishes asynchronously and signals through smsloginregstatus, so the
            // flag is cleared before the click.
            AppStart.smsloginregstatus = false;
            TestUi.Run(() =>
            {
                Call(reg, "BN_ok_Click");
                DateTime t0 = DateTime.Now;
                // Pumps messages so the completion can run on this thread. It polls every 20 ms
                // and gives up after 15 s, and the assert below then fails.
                while (!AppStart.smsloginregstatus && (DateTime.Now - t0).TotalSeconds < 15)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            });
            reg.Close();
            Assert.True(AppStart.smsloginregstatus, "registration did not complete");
            // Cleared again so the next registration starts from false.
            AppStart.smsloginregstatus = false;
            return lid;
        }

        static int Balance(string lid, string pass)
        {
            // Sets the static credentials on sms_topsms, which any later call through it then
            // uses. A negative result is read by the tests as refused credentials.
            smsdk.sms_topsms.s_user_id = lid;
            smsdk.sms_topsms.s_user_pass = pass;
            string err = "";
            return smsdk.sms_topsms.get_msmleft_linkws(ref err);
        }

        [Fact]
        public void AccountIsRegisteredItsBalanceShownAndItsPasswordChanged()
        {
            Init();
            TestUi.Messages.Clear();
            string lid = RegisterAccount();
            Assert.Contains(TestUi.Messages, m => m.Contains("注册成功") && m.Contains(lid));

            // as BN_smscs opens it
            var f = new frmsmscs();
            try
            {
                Get<TextBoxX>(f, "t_sms_userid").Text = lid;
                // The tests take 666666 as the password a newly registered account starts with.
                Get<TextBoxX>(f, "t_sms_userpass").Text = "666666";
                TestUi.Run(() => Call(f, "BN_SMS_QUERY_Click"));
                Assert.Contains("当前账号可发送短信剩余", TestUi.LastMessage);
                // The handler opens frmsmsxgpass modally. The callback fills both fields and ends
                // the dialog with OK.
                TestUi.Run(() => Call(f, "BN_SMS_XGPASS_Click"), d =>
                {
                    var p = (frmsmsxgpass)d;
                    p.t_pass_new.Text = "654321";
                    p.t_pass_newrep.Text = "654321";
                    p.DialogResult = DialogResult.OK;
                });
                Assert.Equal("修改成功!", TestUi.LastMessage);
                Assert.Equal("654321", Get<TextBoxX>(f, "t_sms_userpass").Text);
                Assert.True(Balance(lid, "654321") > 0);
                Assert.True(Balance(lid, "666666") < 0);   // the old password no longer works
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void SendSmsWithTemplateQueuesOneMessagePerNumber()
        {
            Init();
            CleanSms();
            // Removed first so a row left by an aborted run does not clash with the insert.
            Exec("delete from T_tongzhi where tz_id='rt02'");
            Exec("insert into T_tongzhi(tz_id,class_id,tz_title,tz_content_1,tz_status) values('rt02','2','RT','RTest water off tomorrow','1')");
            var f = new frmsendsmsnew();
            try
            {
                f.Show();
                TestUi.Run(() => Call(f, "BN_modelxz_Click"), d =>
                {
                    var m = (frmmodelxz)d;
                    var t = Get<XPTable.Models.Table>(m, "table1");
                    // Single fails if the template text appears in more than one picker row, for
                    // example a leftover one. Cells[4] holds the content.
                    int r = Enumerable.Range(0, t.TableModel.Rows.Count).Single(i => t.TableModel.Rows[i].Cells[4].Text == "RTest water off tomorrow");
                    // Sets the row's Selected field directly instead of selecting it with the
                    // mouse.
                    typeof(XPTable.Models.Row).GetField("Selected", All).SetValue(t.TableModel.Rows[r], true);
                    Call(m, "BN_OK_Click");
                    // OK ends the picker's modal loop.
                    m.DialogResult = DialogResult.OK;
                });
                Assert.Equal("RTest water off tomorrow", f.t_content.Text);
                f.t_mobileid.Text = "13900000011,13900000012";
                TestUi.Messages.Clear();
                TestUi.Run(() => Call(f, "BN_sendmsg_Click"));
                Assert.Equal("提交短信成功!", TestUi.LastMessage);
                DataTable q = Read("select * from wg_smshis where sms_distinctid in('13900000011','13900000012')");
                Assert.Equal(2, q.Rows.Count);
                // Each stored note is the text followed by a suffix opened with 【, so only the
                // prefix is compared.
                Assert.All(q.Rows.Cast<DataRow>(), r => Assert.StartsWith("RTest water off tomorrow【", r["sms_note"].ToString()));
            }
            finally { f.Close(); CleanSms(); Exec("delete from T_tongzhi where tz_id='rt02'"); }
        }

        [Fact]
        public void ResidentPickerGivesATenantsMobile()
        {
            Init();
            Exec("delete from wg_userinit where user_id='rs201'");
            Exec("delete from wg_building where wb_id='rs2'");
            Exec("insert into wg_building(wb_id,city_id,wb_name) values('rs2','01','R2栋')");
            Exec("insert into wg_userinit(user_id,user_name,city_id,build_id,user_listid,rm_srvid,tryzero,build_area,user_mobile,user_qq) values('rs201','钱租户','01','rs2','rs201','2',0,60,'13900000051','88880051')");
            var f = new frmsendsmsnew();
            try
            {
                TestUi.Run(() => Call(f, "BN_select_yz_Click"), d =>
                {
                    Get<TextBoxX>(d, "t_userid").Text = "rs201";
                    Call(d, "BN_Find_Click");
                    Get<DevComponents.DotNetBar.ButtonX>(d, "BN_select").PerformClick();
                    // If BN_select leaves the picker open, Cancel ends the modal loop so the test
                    // cannot hang. The assertion below then fails.
                    if (d.DialogResult == DialogResult.None) d.DialogResult = DialogResult.Cancel;
                });
                Assert.Equal("13900000051", f.t_mobileid.Text);
            }
            finally { f.Dispose(); Exec("delete from wg_userinit where user_id='rs201'"); Exec("delete from wg_building where wb_id='rs2'"); }
        }

        [Fact]
        public void EmptyMessageOrNoRecipientIsRefused()
        {
            Init();
            CleanSms();
            var f = new frmsendsmsnew();
            var m = new frmsendmsg();
            try
            {
                f.Show();
                f.t_content.Text = "RTest";
                TestUi.Run(() => Call(f, "BN_sendmsg_Click"));
                Assert.Equal("请填写手机号码!", TestUi.LastMessage);
                f.t_mobileid.Text = "13900000013";
                f.t_content.Text = "";
                TestUi.Run(() => Call(f, "BN_sendmsg_Click"));
                Assert.Equal("请填写短信内容!", TestUi.LastMessage);
                // Neither refused send may leave a queued row.
                Assert.Equal(0, Read("select * from wg_smshis where sms_distinctid='13900000013'").Rows.Count);

                m.Show();
                m.sms_note.Text = "RTest";
                TestUi.Run(() => Call(m, "BN_OK_Click"));
                Assert.Equal("请填写接收人!", TestUi.LastMessage);
                m.rev_userid.Text = "admin";
                m.sms_note.Text = "";
                TestUi.Run(() => Call(m, "BN_OK_Click"));
                Assert.Equal("请填写消息内容!", TestUi.LastMessage);
                // A refused send keeps the dialog open.
                Assert.Equal(DialogResult.None, m.DialogResult);
            }
            finally { f.Close(); m.Dispose(); }
        }

        [Fact]
        public void LongMessageIsCountedAsSeveral()
        {
            Init();
            var f = new frmsendsmsnew();
            try
            {
                // 69 characters counts as one billed message, 150 as two.
                f.t_content.Text = new string('a', 69);
                Assert.Contains("计费条数: 1", Get<DevComponents.DotNetBar.LabelX>(f, "Lab_smssize").Text);
                f.t_content.Text = new string('a', 150);
                Assert.Contains("当前字数: 150 计费条数: 2", Get<DevComponents.DotNetBar.LabelX>(f, "Lab_smssize").Text);
            }
            finally { f.Dispose(); }
        }

        [Fact]
        public void TaskserverSendsTheQueueMarksItAndTheBalanceFallsByTheCount()
        {
            Init();
            CleanSms();
            string lid = RegisterAccount();
            // Keeps the three system keys so the finally block can restore them after the channel
            // is pointed at the new account.
            string[] keep = { "", "", "" };
            Dataapps.sys_key_read("sms_routeid", ref keep[0]);
            Dataapps.sys_key_read("sms_userid", ref keep[1]);
            Dataapps.sys_key_read("sms_userpass", ref keep[2]);
            try
            {
                // The sent rows are expected to carry this route id.
                Dataapps.sys_key_set("sms_routeid", "0");
                Dataapps.sys_key_set("sms_userid", lid);
                Dataapps.sys_key_set("sms_userpass", "666666");
                int before = Balance(lid, "666666");
                Assert.True(frmcuifei_sendsms.addsms("13900000021", "RTest short", "rs101"));
                Assert.True(frmcuifei_sendsms.addsms("13900000022", "RTest long " + new string('x', 140), "rs101"));
                DataTable q = Read("select * from wg_smshis where sms_distinctid in('13900000021','13900000022')");
                // Queued rows carry status 0 until taskserver sends them.
                Assert.All(q.Rows.Cast<DataRow>(), r => Assert.Equal("0", r["sms_status"].ToString()));
                int parts = q.Rows.Cast<DataRow>().Sum(r =>
                {
                    int n = r["sms_note"].ToString().Length;
                    // Up to 70 characters is one part. Longer notes count 67-character parts
                    // rounded up: 151 characters gives 217/67 = 3.
                    return n <= 70 ? 1 : (n + 66) / 67;
                });
                // The short note gives 1 part, so at least 4 means the long one counted at least
                // 3.
                Assert.True(parts >= 4);   // the long one goes as several

                var t = new taskserver();
                // isrun is set true on a fresh instance, then send_queue is invoked once directly.
                typeof(taskserver).GetField("isrun", All).SetValue(t, true);
                typeof(taskserver).GetMethod("send_queue", All).Invoke(t, null);

                q = Read("select * from wg_smshis where sms_distinctid in('13900000021','13900000022')");
                Assert.All(q.Rows.Cast<DataRow>(), r =>
                {
                    Assert.Equal("1", r["sms_status"].ToString());
                    Assert.Equal("0", r["route_id"].ToString());
                    Assert.NotEqual("", r["sms_sendtime"].ToString());
                });
                // The balance must fall by exactly the counted parts, so the account must see no
                // other traffic. That is why a freshly registered account is used.
                Assert.Equal(before - parts, Balance(lid, "666666"));
            }
            finally
            {
                // Restored even when an assertion failed.
                Dataapps.sys_key_set("sms_routeid", keep[0]);
                Dataapps.sys_key_set("sms_userid", keep[1]);
                Dataapps.sys_key_set("sms_userpass", keep[2]);
                CleanSms();
            }
        }

        [Fact]
        public void HistoryListsAndDeletesMessages()
        {
            Init();
            CleanSms();
            Assert.True(frmcuifei_sendsms.addsms("13900000031", "RTest history", "rs101"));
            // The handler opens frmSmshis as an MDI child. Single fails if one is already open.
            Call(AppStart.fsApp, "BN_SMSHis_Click");
            var f = AppStart.fsApp.MdiChildren.OfType<frmSmshis>().Single();
            try
            {
                Get<TextBoxX>(f, "t_mobile").Text = "13900000031";
                Call(f, "tsb_Find_Click");
                var t = Get<XPTable.Models.Table>(f, "table1");
                Assert.Equal(1, t.TableModel.Rows.Count);
                // Cells[4] holds the note and Cells[3] the room id.
                Assert.StartsWith("RTest history", t.TableModel.Rows[0].Cells[4].Text);
                Assert.Equal("rs101", t.TableModel.Rows[0].Cells[3].Text);
                typeof(XPTable.Models.Row).GetField("Selected", All).SetValue(t.TableModel.Rows[0], true);
                TestUi.Run(() => Call(f, "tsb_Delete_Click"));
                Assert.Equal(0, Read("select * from wg_smshis where sms_distinctid='13900000031'").Rows.Count);
            }
            finally { f.Close(); CleanSms(); }
        }

        static void SeedArrears()
        {
            // Removes every rs/RS leftover first so the inserts below do not clash. Room rs101
            // then owes one 88 fee record.
            Exec("delete from wg_feerecs where user_id like 'rs%'");
            Exec("delete from wg_feermmx where user_id like 'rs%'");
            Exec("delete from wg_userinit where user_id like 'rs%'");
            Exec("delete from wg_feeitem where fee_no like 'RS%'");
            Exec("delete from wg_building where wb_id='rs1'");
            Exec("delete from T_tongzhi where tz_id='rt01'");
            Exec("insert into wg_building(wb_id,city_id,wb_name) values('rs1','01','R栋')");
            Exec("insert into wg_userinit(user_id,user_name,city_id,build_id,user_listid,rm_srvid,tryzero,build_area,user_mobile) values('rs101','赵短信','01','rs1','rs101','1',0,100,'13900000041')");
            Exec("insert into wg_feeitem(fee_no,fee_name,fee_price,fee_style,fee_type,fee_sffs,fee_dotsize) values('RS01','物业费R',88,'01','普通费用','周期性','分')");
            Exec("insert into wg_feermmx(user_id,fee_no,fee_name,fee_type,fee_style,fee_sffs,fee_price,fstatus,fee_dotsize) values('rs101','RS01','物业费R','普通费用','01','周期性',88,'1','分')");
            Exec("insert into wg_feerecs(fs_id,fee_no,fee_name,user_id,start_time,end_time,fee_num,fee_price,fee_bl,fee_total,rec_status,fee_type,fee_style,fee_sffs,last_num,this_num) " +
                 "values('rsR1','RS01','物业费R','rs101','2026-11-01','2026-11-30',1,88,1,88,'1','普通费用','01','周期性',0,0)");
            // The placeholders are filled per room, so for rs101 the notice reads "RTest
            // 赵短信(rs101)欠费88.00元".
            Exec("insert into T_tongzhi(tz_id,class_id,tz_title,tz_content_1,tz_status) values('rt01','1','RT催费','RTest {户名}({户号})欠费{欠费金额}元','1')");
        }

        static void CleanArrears()
        {
            Exec("delete from wg_feerecs where user_id like 'rs%'");
            Exec("delete from wg_feermmx where user_id like 'rs%'");
            Exec("delete from wg_userinit where user_id like 'rs%'");
            Exec("delete from wg_feeitem where fee_no like 'RS%'");
            Exec("delete from wg_building where wb_id='rs1'");
            Exec("delete from T_tongzhi where tz_id='rt01'");
            CleanSms();
        }

        [Fact]
        public void ArrearsNoticeGoesToOneRoomAndToAllTicked()
        {
            Init();
            SeedArrears();
            // Stores rt01 as this user's template for frmcuifei_sendsmsall. The finally block
            // resets it to "".
            AppStart.set_user_key(AppStart.sLoginId, "frmcuifei_sendsmsall_moban", "rt01");
            Call(AppStart.fsApp, "BN_cuifei_Click");
            var f = AppStart.fsApp.MdiChildren.OfType<frmcuifei_sms>().Single();
            try
            {
                Get<TextBoxX>(f, "user_id").Text = "rs101";
                Call(f, "BN_Find_Click");
                var t = Get<XPTable.Models.Table>(f, "table1");
                Assert.Equal(1, t.TableModel.Rows.Count);
                typeof(XPTable.Models.Row).GetField("Selected", All).SetValue(t.TableModel.Rows[0], true);

                string shown = "";
                TestUi.Run(() => Call(f, "BN_sendsms_Click"), d =>
                {
                    var s = (frmcuifei_sendsms)d;
                    shown = Get<TextBoxX>(s, "t_content").Text;
                    Get<DevComponents.DotNetBar.ButtonX>(s, "BN_send").PerformClick();
                });
                Assert.Equal("RTest 赵短信(rs101)欠费88.00元", shown);
                DataTable q = Read("select * from wg_smshis where sms_distinctid='13900000041'");
                Assert.Equal(1, q.Rows.Count);
                Assert.Equal("rs101", q.Rows[0]["user_id"].ToString());

                // The select-all screen takes the rows whose Cells[1] box is ticked, here exactly
                // one.
                t.TableModel.Rows[0].Cells[1].Checked = true;
                Call(f, "BN_sendsms_selectall_Click");
                var all = AppStart.fsApp.MdiChildren.OfType<frmcuifei_sendsmsall>().Single();
                try
                {
                    Assert.Equal(1, Get<XPTable.Models.Table>(all, "table1").TableModel.Rows.Count);
                    TestUi.Messages.Clear();
                    TestUi.Run(() => Call(all, "BN_sendsms_Click"));
                    Assert.Contains("提交短信成功数:1", TestUi.LastMessage);
                    // One row from the single send plus one from the bulk send.
                    Assert.Equal(2, Read("select * from wg_smshis where sms_distinctid='13900000041'").Rows.Count);
                }
                finally { all.Close(); }
            }
            finally { f.Close(); AppStart.set_user_key(AppStart.sLoginId, "frmcuifei_sendsmsall_moban", ""); CleanArrears(); }
        }

        [Fact]
        public void InternalMessageIsSentReadMarkedAndDeleted()
        {
            Init();
            // Recipient rows go first, because the subquery finds them through the syssms ids
            // deleted next.
            Exec("delete from syssmslist where sms_id in(select sms_id from syssms where sms_note like 'RTest%')");
            Exec("delete from syssms where sms_note like 'RTest%'");
            // A unique note lets the lookup by text find exactly one message.
            string note = "RTest msg " + Uniq();
            var m = new frmsendmsg();
            TestUi.Run(() => m.ShowDialog(), d =>
            {
                m.rev_userid.Text = "admin";
                m.sms_note.Text = note;
                Get<DevComponents.DotNetBar.ButtonX>(m, "BN_OK").PerformClick();
            });
            Assert.Equal("发送消息成功!", TestUi.LastMessage);
            DataTable s = Read("select * from syssms where sms_note='" + note + "'");
            Assert.Equal(1, s.Rows.Count);
            string id = s.Rows[0]["sms_id"].ToString();
            Assert.Equal("未阅读", Read("select * from syssmslist where sms_id='" + id + "' and rev_userid='admin'").Rows[0]["read_status"].ToString());

            Call(AppStart.fsApp, "BN_sendmsg_his_Click");
            var h = AppStart.fsApp.MdiChildren.OfType<frmsendmsghis>().Single();
            try
            {
                Call(h, "BN_Findmsg_Click");
                var t1 = Get<XPTable.Models.Table>(h, "table1");
                // The message is found by its id in Cells[2]. The ticked Cells[1] box is what the
                // button acts on.
                int r = Enumerable.Range(0, t1.TableModel.Rows.Count).Single(i => t1.TableModel.Rows[i].Cells[2].Text == id);
                t1.TableModel.Rows[r].Cells[1].Checked = true;
                TestUi.Run(() => Call(h, "BN_read_bz_Click"));
                Assert.Equal("已阅读", Read("select * from syssmslist where sms_id='" + id + "'").Rows[0]["read_status"].ToString());

                Call(h, "BN_FindMyMsg_Click");
                var t2 = Get<XPTable.Models.Table>(h, "table2");
                r = Enumerable.Range(0, t2.TableModel.Rows.Count).Single(i => t2.TableModel.Rows[i].Cells[2].Text == id);
                t2.TableModel.Rows[r].Cells[1].Checked = true;
                // Deleting from the user's own list removes both the message and its recipient
                // rows.
                TestUi.Run(() => Call(h, "BN_DelMyMsg_Click"));
                Assert.Equal(0, Read("select * from syssms where sms_id='" + id + "'").Rows.Count);
                Assert.Equal(0, Read("select * from syssmslist where sms_id='" + id + "'").Rows.Count);
            }
            finally { h.Close(); }
        }
    }
}
