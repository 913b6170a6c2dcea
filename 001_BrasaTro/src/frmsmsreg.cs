/*
 * Drives a dialog that registers, edits or views an account's company details through the
 * garmevik.topsms web service, in a mode fixed at construction. The caller sets sms_loginid and
 * sms_loginpass before the form loads. In modes 1 and 2, Load calls load_reginfo, and its
 * completion handler fills the text boxes. In modes 0 and 1, the OK button sends the fields
 * asynchronously. Each path disables the inputs and shows the loading circle before the call, and
 * its Completed handler restores the controls and reports the result in a message box.
 */
using System;
using System.Windows.Forms;

namespace BrasaTro
{
    public partial class frmsmsreg : Form
    {
        /// <summary>
        /// Mode value: 0 registers a new account, 1 edits an existing one, 2 views it read-only;
        /// other values leave the OK button as the designer set it.
        /// </summary>
        private int czmode = 0;
        /// <summary>
        /// Credentials of the existing account, used by the fetch and the update calls; they must
        /// be set before Load runs in modes 1 and 2.
        /// </summary>
        public string sms_loginid = "";
        public string sms_loginpass = "";
        public frmsmsreg(int czmode_init)
        {
            InitializeComponent();
            czmode = czmode_init;
            if (czmode == 0)
            {
                BN_ok.Text = "注册";
                BN_ok.Visible = true;
            }
            else if (czmode == 1)
            {
                BN_ok.Text = "修改";
                BN_ok.Visible = true;
            }
            else if (czmode == 2)
            {
                BN_ok.Text = "查看";
                // In view mode the OK button is hidden but still moved 20 px left of BN_close,
                // e.g. from X 299 to 279.
                BN_ok.Left = BN_close.Location.X - 20;
                BN_ok.Visible = false;
            }
            // The designer starts loadingCircle1 active and visible, so it is hidden until a call
            // is in flight.
            showwait(false);
        }

        private void frmsmsreg_Load(object sender, EventArgs e)
        {
            // Only edit and view modes need existing data; register mode opens with empty fields.
            if (czmode == 1 || czmode == 2)
            {
                load_reginfo();
            }
        }

        private void showwait(bool isvisible)
        {
            loadingCircle1.Visible = isvisible;
        }

        private void BN_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BN_ok_Click(object sender, EventArgs e)
        {
            // Only an empty login id is rejected; the other fields are sent as typed, even when
            // blank.
            if (SMS_LOGINID.Text == "")
            {
                MessageBox.Show("请填写登录账号!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SMS_LOGINID.Focus();
                return;
            }
            // Disabling both buttons and the group box blocks a second submit and closing the form
            // while the async call is pending; each completion handler re-enables them.
            this.Cursor = Cursors.WaitCursor;
            BN_ok.Enabled = false;
            BN_close.Enabled = false;
            groupBox1.Enabled = false;
            // Lets the form repaint its disabled state and wait cursor before the service call
            // starts.
            this.waitmoment();
            showwait(true);
            if (czmode == 0)
            {
                garmevik.topsms smswebsrv = new BrasaTro.garmevik.topsms();
                smswebsrv.sms_regCompleted += new garmevik.sms_regCompletedEventHandler(smswebsrv_sms_regCompleted);
                try
                {
                    smswebsrv.sms_regAsync(SMS_LOGINID.Text, CORP_NAME.Text, CORP_ADDR.Text, CORP_MAN.Text, CORP_TEL.Text, CORP_LXRTEL.Text, CORP_EMAIL.Text, CORP_NOTE.Text);
                }
                catch
                {
                }
            }
            else if (czmode == 1)
            {
                garmevik.topsms smswebsrv = new BrasaTro.garmevik.topsms();
                smswebsrv.sms_updregCompleted += new garmevik.sms_updregCompletedEventHandler(smswebsrv_sms_updregCompleted);
                try
                {
                    // The update sends the stored sms_loginid, not the text box; after loading,
                    // that box shows the same value and is disabled.
                    smswebsrv.sms_updregAsync(sms_loginid, sms_loginpass, CORP_NAME.Text, CORP_ADDR.Text, CORP_MAN.Text, CORP_TEL.Text, CORP_LXRTEL.Text, CORP_EMAIL.Text, CORP_NOTE.Text);
                }
                catch
                {
                }
            }
        }

        void smswebsrv_sms_updregCompleted(object sender, garmevik.sms_updregCompletedEventArgs e)
        {
            showwait(false);
            try
            {
                if (e.Error != null)
                {
                    BN_ok.Enabled = true;
                    BN_close.Enabled = true;
                    groupBox1.Enabled = true;
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("修改错误!" + e.Error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A respcode of "1" is the success case; any other code shows respmsg as an error,
                // and an empty respmsg shows nothing.
                XMLResp resp = new XMLResp(e.Result);
                if (resp.respcode == "1")
                {
                    BN_ok.Enabled = true;
                    BN_close.Enabled = true;
                    groupBox1.Enabled = true;
                    this.Cursor = Cursors.Arrow;
                    if (resp.respmsg != "") MessageBox.Show(resp.respmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    BN_ok.Enabled = true;
                    BN_close.Enabled = true;
                    groupBox1.Enabled = true;
                    this.Cursor = Cursors.Arrow;
                    if (resp.respmsg != "") MessageBox.Show(resp.respmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                BN_ok.Enabled = true;
                BN_close.Enabled = true;
                groupBox1.Enabled = true;
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("修改错误!" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ends the register call. On success it leaves OK and the fields disabled so the same
        /// details can't be sent twice; only Cancel stays usable.
        /// </summary>
        void smswebsrv_sms_regCompleted(object sender, garmevik.sms_regCompletedEventArgs e)
        {
            showwait(false);
            try
            {
                if (e.Error != null)
                {
                    BN_ok.Enabled = true;
                    BN_close.Enabled = true;
                    groupBox1.Enabled = true;
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("注册错误!" + e.Error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                XMLResp resp = new XMLResp(e.Result);
                if (resp.respcode == "1")
                {
                    showwait(false);
                    BN_ok.Enabled = false;
                    BN_close.Enabled = true;
                    groupBox1.Enabled = false;
                    this.Cursor = Cursors.Arrow;
                    try
                    {
                        // Stores the entered login id and a fixed password in smsdk.ini, in the
                        // application's startup folder; a failure to write is ignored, so the
                        // success path still continues.
                        Ini MyIni = new Ini(Application.StartupPath + @"\smsdk.ini");
                        MyIni.IniWriteValue("topsms", "userid", SMS_LOGINID.Text);
                        MyIni.IniWriteValue("topsms", "userpass", "666666");
                    }
                    catch { }
                    // Static flag set only after a successful register; it is not set on error.
                    AppStart.smsloginregstatus = true;
                    if (resp.respmsg != "") MessageBox.Show(resp.respmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    showwait(false);
                    BN_ok.Enabled = true;
                    BN_close.Enabled = true;
                    groupBox1.Enabled = true;
                    this.Cursor = Cursors.Arrow;
                    if (resp.respmsg != "") MessageBox.Show(resp.respmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                showwait(false);
                BN_ok.Enabled = true;
                BN_close.Enabled = true;
                groupBox1.Enabled = true;
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("注册错误!" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Locks the form and starts the fetch of the stored details. The result arrives in
        /// smswebsrv_sms_getreginfoCompleted.
        /// </summary>
        private void load_reginfo()
        {
            BN_ok.Enabled = false;
            BN_close.Enabled = false;
            groupBox1.Enabled = false;
            showwait(true);
            garmevik.topsms smswebsrv = new BrasaTro.garmevik.topsms();
            // Only this fetch sets a 10000 ms timeout; the register and update calls keep the
            // proxy's default.
            smswebsrv.Timeout = 10000;
            smswebsrv.sms_getreginfoCompleted += new garmevik.sms_getreginfoCompletedEventHandler(smswebsrv_sms_getreginfoCompleted);
            try
            {
                smswebsrv.sms_getreginfoAsync(sms_loginid, sms_loginpass);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the form from the fetched record, then unlocks it for editing or leaves it
        /// read-only, depending on czmode.
        /// </summary>
        void smswebsrv_sms_getreginfoCompleted(object sender, garmevik.sms_getreginfoCompletedEventArgs e)
        {
            showwait(false);
            try
            {
                if (e.Error != null)
                {
                    BN_ok.Enabled = true;
                    BN_close.Enabled = true;
                    groupBox1.Enabled = true;
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("获得注册信息错误!" + e.Error.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                XMLResp resp = new XMLResp(e.Result);
                if (resp.respcode == "1")
                {
                    // Reads the first row of the first table in the response by column name; a
                    // missing table, row or column throws and lands in the catch below, which
                    // re-enables the form.
                    CORP_NAME.Text = resp.ds.Tables[0].Rows[0]["CORP_NAME"].ToString();
                    CORP_ADDR.Text = resp.ds.Tables[0].Rows[0]["CORP_ADDR"].ToString();
                    CORP_TEL.Text = resp.ds.Tables[0].Rows[0]["CORP_TEL"].ToString();
                    CORP_MAN.Text = resp.ds.Tables[0].Rows[0]["CORP_MAN"].ToString();
                    CORP_LXRTEL.Text = resp.ds.Tables[0].Rows[0]["CORP_LXRTEL"].ToString();
                    CORP_EMAIL.Text = resp.ds.Tables[0].Rows[0]["CORP_EMAIL"].ToString();
                    CORP_NOTE.Text = resp.ds.Tables[0].Rows[0]["CORP_NOTE"].ToString();
                    showwait(false);
                    // Edit mode opens the fields for changes; view mode keeps them and OK
                    // disabled. Both modes show and lock the login id.
                    if (czmode == 1)
                    {
                        BN_ok.Enabled = true;
                        BN_close.Enabled = true;
                        groupBox1.Enabled = true;
                        SMS_LOGINID.Text = sms_loginid;
                        SMS_LOGINID.Enabled = false;
                    }
                    else if (czmode == 2)
                    {
                        BN_ok.Enabled = false;
                        BN_close.Enabled = true;
                        groupBox1.Enabled = false;
                        SMS_LOGINID.Text = sms_loginid;
                        SMS_LOGINID.Enabled = false;
                    }

                    this.Cursor = Cursors.Arrow;
                }
                else
                {
                    showwait(false);
                    BN_ok.Enabled = true;
                    BN_close.Enabled = true;
                    groupBox1.Enabled = true;
                    this.Cursor = Cursors.Arrow;
                    if (resp.respmsg != "") MessageBox.Show(resp.respmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                showwait(false);
                BN_ok.Enabled = true;
                BN_close.Enabled = true;
                groupBox1.Enabled = true;
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("获得注册信息错误!" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Busy-waits for just over 100 ms while pumping window messages, so pending paints and
        /// clicks are handled.
        /// </summary>
        private void waitmoment()
        {
            DateTime dps = System.DateTime.Now;
            while (true)
            {
                System.Windows.Forms.Application.DoEvents();
                // Each pass pumps messages and sleeps 10 ms, so about ten passes run before
                // elapsed time passes 100 ms and the loop exits.
                if (((System.DateTime.Now.Subtract(dps)).TotalMilliseconds) > 100) break;
                System.Threading.Thread.Sleep(10);
            }
        }

    }
}
