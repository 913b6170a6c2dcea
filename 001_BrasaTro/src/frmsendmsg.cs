using System;
using System.Data.Odbc;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 发送内部消息: 与修改消息(frmsendsmsxg)相同的输入界面, 确定后保存消息(syssms)和每个接收人(syssmslist)
    /// </summary>
    public class frmsendmsg : frmsendsmsxg
    {
        private DevComponents.DotNetBar.ButtonX BN_selectlogin;

        public frmsendmsg()
        {
            this.Text = "发送消息";
            this.FormClosing += new FormClosingEventHandler(this.frmsendmsg_FormClosing);
            // 消息按登录账号接收(frmsendmsghis 读 rev_userid=登录账号), 接收人从登录账号中选择(frmsms_sellogin),
            // 在修改窗口的选择按钮(选同事)位置放选择账号的按钮
            Control bn = this.Controls.Find("BN_select", true)[0];
            // Find searches nested controls, and [0] throws if the base form has no BN_select. The
            // old button is hidden rather than removed, and the new one copies its location, size
            // and tab index to take its place.
            bn.Visible = false;
            this.BN_selectlogin = new DevComponents.DotNetBar.ButtonX();
            this.BN_selectlogin.AccessibleRole = AccessibleRole.PushButton;
            this.BN_selectlogin.Location = bn.Location;
            this.BN_selectlogin.Name = "BN_selectlogin";
            this.BN_selectlogin.Size = bn.Size;
            this.BN_selectlogin.TabIndex = bn.TabIndex;
            this.BN_selectlogin.Text = "选择>>";
            this.BN_selectlogin.Click += new EventHandler(this.BN_selectlogin_Click);
            // Adding to the same parent keeps the copied Location relative to the same container.
            bn.Parent.Controls.Add(this.BN_selectlogin);
        }

        private void BN_selectlogin_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            BN_selectlogin.Enabled = false;
            frmsms_sellogin fLogin = new frmsms_sellogin();
            fLogin.select_type = "id";
            if (fLogin.ShowDialog() == DialogResult.OK)
                this.rev_userid.Text = fLogin.s_resp_id;
            this.sms_note.Focus();
            this.Cursor = Cursors.Arrow;
            BN_selectlogin.Enabled = true;
        }

        /// <summary>
        /// frmsendsmsxg's OK handler has checked the input when the dialog closes with OK; the
        /// message and its recipients are then stored in one transaction.
        /// </summary>
        private void frmsendmsg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing fires on every close; only an OK close writes to the database.
            if (this.DialogResult != DialogResult.OK)
                return;
            string sms_id = "";
            string stime = "";
            string serr = AppStart.SysdbErrMsg;
            // The id and server time are fetched before the transaction. If either fails, nothing
            // is written and the default error text is shown.
            if (Dataapps.getsequence("syssms", ref sms_id) && Dataapps.getserver_time(AppStart.DataResp, "yyyy-MM-dd HH:mm:ss", ref stime))
            {
                OdbcTransaction tran = null;
                try
                {
                    tran = AppStart.DataResp.odbcconnection.BeginTransaction();
                    OdbcCommand cmd = new OdbcCommand("insert into syssms(sms_id, sms_degree, sms_note, sms_slogin, sms_startdate, sms_stime) values(?, ?, ?, ?, ?, ?)", AppStart.DataResp.odbcconnection, tran);
                    cmd.Parameters.AddWithValue("sms_id", sms_id);
                    cmd.Parameters.AddWithValue("sms_degree", this.sms_degree.Text);
                    cmd.Parameters.AddWithValue("sms_note", this.sms_note.Text);
                    cmd.Parameters.AddWithValue("sms_slogin", AppStart.sLoginId);
                    cmd.Parameters.AddWithValue("sms_startdate", this.sms_startdate.Value.ToString("yyyy-MM-dd"));
                    cmd.Parameters.AddWithValue("sms_stime", stime);
                    cmd.ExecuteNonQuery();
                    // Blank receiver entries are skipped. Duplicates are not removed, so each one
                    // gets its own row.
                    foreach (string rev_userid in rev_userid_array)
                    {
                        if (rev_userid.Trim() == "")
                            continue;
                        cmd = new OdbcCommand("insert into syssmslist(sms_id, rev_userid, read_status) values(?, ?, ?)", AppStart.DataResp.odbcconnection, tran);
                        cmd.Parameters.AddWithValue("sms_id", sms_id);
                        cmd.Parameters.AddWithValue("rev_userid", rev_userid.Trim());
                        cmd.Parameters.AddWithValue("read_status", "未阅读");
                        cmd.ExecuteNonQuery();
                    }
                    // The commit comes only after every receiver row, so a failure on any row also
                    // rolls back the syssms row.
                    tran.Commit();
                    Dataapps.add_worklog("", Basicfs.GetTimeString(), "发送消息:" + sms_id);
                    MessageBox.Show("发送消息成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // e.Cancel stays false, so the dialog closes with OK.
                    return;
                }
                catch (Exception ex)
                {
                    if (tran != null)
                        tran.Rollback();
                    serr = ex.Message;
                }
            }
            MessageBox.Show("发送消息失败:" + serr, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Clearing DialogResult and cancelling the close keeps the input on screen so sending
            // can be retried.
            this.DialogResult = DialogResult.None;
            e.Cancel = true;
        }
    }
}
