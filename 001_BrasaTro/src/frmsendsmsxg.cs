/*
 * A publishing dialog that collects recipients, a message level, a start-reminder date and a
 * message body, then checks them when the publish button is clicked. Recipients come from typing
 * or from the picker dialog. The body's byte count drives both the counter label and the 500
 * limit. BN_OK carries DialogResult.OK, so the dialog closes with OK unless a failed check resets
 * DialogResult to None. Afterwards, callers can read rev_userid_array and the public controls.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace BrasaTro
{
    public partial class frmsendsmsxg : Form
    {
        /// <summary>
        /// Stays null until publish is clicked. It is then filled from the recipient text split on
        /// commas.
        /// </summary>
        public string[] rev_userid_array = null;        

        public frmsendsmsxg()
        {
            InitializeComponent();

            sms_degree.Items.Clear();
            sms_degree.Items.Add("一般");
            sms_degree.Items.Add("重要");
            sms_degree.Items.Add("紧急");            
            // Starts on the first of the three levels, so SelectedIndex is always 0 to 2 unless
            // changed elsewhere.
            this.sms_degree.SelectedIndex = 0;
        }

        private void frmsendsmsxg_Load(object sender, EventArgs e)
        {
        }              
        private void BN_select_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            BN_select.Enabled = false;

            frmsms_selpartner fPoint = new frmsms_selpartner();

            fPoint.select_type = "id";
            if (fPoint.ShowDialog() == DialogResult.Cancel)
            {
                this.Cursor = Cursors.Arrow;
                BN_select.Enabled = true;
                return;
            }
            // The picker's result is copied only when the picker was not cancelled.
            this.rev_userid.Text = fPoint.s_resp_id;
            this.sms_note.Focus();

            this.Cursor = Cursors.Arrow;
            BN_select.Enabled = true;
           

        }
      
        /// <summary>
        /// Counts bytes of the text under Encoding.Default, not characters, so one character can
        /// count as more than one. The 500 check in BN_OK_Click uses this same count.
        /// </summary>
        private decimal getsmslen()
        {
            if (this.sms_note.Text == "")
                return 0;

            byte[] bStr = System.Text.Encoding.Default.GetBytes(this.sms_note.Text);
            return bStr.Length;
        }

        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        private void frmsendsmsxg_Activated(object sender, EventArgs e)
        {
            this.sms_note.Focus();
        }

        private void sms_note_TextChanged(object sender, EventArgs e)
        {            
            this.Lab_smssize.Text = string.Format("当前字符数: {0}    [允许最大字符数: 500]", getsmslen());            
        }
        /// <summary>
        /// Does the same refresh as the TextChanged handler. It is public so other code can update
        /// the counter on demand.
        /// </summary>
        public void callen()
        {
            this.Lab_smssize.Text = string.Format("当前字符数: {0}    [允许最大字符数: 500]", getsmslen());      
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (this.rev_userid.Text == "")
            {
                MessageBox.Show("请填写接收人!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Cancels the close that BN_OK's DialogResult.OK would otherwise trigger, keeping
                // the dialog open for correction.
                this.DialogResult = DialogResult.None;
                this.rev_userid.Focus();
            }           
            else
            {
                // Empty entries are kept, so "a,,b" yields three items, the middle one "".
                rev_userid_array = this.rev_userid.Text.Split(',');
                if (rev_userid_array == null)
                {                    
                    MessageBox.Show("请填写接收人!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    this.rev_userid.Focus();
                    return;
                }
                if (rev_userid_array.Length < 1)
                {
                    MessageBox.Show("请填写接收人!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    this.rev_userid.Focus();
                    return;
                }

               

                // The body is checked only after the recipients pass. An empty body is reported
                // before any length check.
                if (this.sms_note.Text=="")
                {
                    MessageBox.Show("请填写消息内容!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    this.sms_note.Focus();
                }
                else if (this.getsmslen() > 500)
                {
                    MessageBox.Show("消息超过允许的长度!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    this.sms_note.Focus();
                }
                
               
            }
        }
    }
}
