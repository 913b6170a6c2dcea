using System;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 催费短信: 按费用通知模版(T_tongzhi class 1)生成一个房间的欠费短信, 编辑后提交到短信发送队列(wg_smshis)
    /// </summary>
    public partial class frmcuifei_sendsms : Form
    {
        public string user_id = "";
        public string user_name = "";
        public string user_mobile = "";
        public string time_start = "";
        public string time_end = "";
        public string fee_total = "";
        public string fee_mx = "";
        public string fee_mx_date = "";
        /// <summary>
        /// 短信模版内容, 其中的变量在 setdefaultsms 中替换
        /// </summary>
        public string smsdefaultformat = "";

        public frmcuifei_sendsms()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 用房间的欠费替换模版中的变量({户号}{户名}{欠费金额}{欠费起始日期}{应收明细}...)
        /// </summary>
        public static string getsmstext(string sformat, string suser_id, string suser_name, string stime_start, string stime_end, string sfee_total, string sfee_mx, string sfee_mx_date)
        {
            // Each pair of aliases maps to the same value, and tokens not listed stay as written.
            // The replacements run in sequence, so a token inside an earlier inserted value is
            // replaced as well. {今天} is today's local date as yyyy-MM-dd.
            return sformat.Replace("{今天}", DateTime.Now.ToString("yyyy-MM-dd"))
                .Replace("{户号}", suser_id).Replace("{房间编号}", suser_id)
                .Replace("{户名}", suser_name).Replace("{客户名称}", suser_name)
                .Replace("{欠费金额}", sfee_total).Replace("{应收金额}", sfee_total)
                .Replace("{欠费起始日期}", stime_start).Replace("{应收起始日期}", stime_start)
                .Replace("{欠费截止日期}", stime_end).Replace("{应收截止日期}", stime_end)
                .Replace("{应收明细带日期}", sfee_mx_date).Replace("{应收明细}", sfee_mx);
        }

        /// <summary>
        /// 提交一条短信到发送队列, 无签名时加上系统的默认签名
        /// </summary>
        public static bool addsms(string smobile, string scontent, string suser_id)
        {
            string ssign = "";
            // The signature is added as 【signature】 only when the key reads, is non-empty and the
            // text is not already signed. For example, "请缴费" with signature S becomes "请缴费【S】".
            if (Dataapps.sys_key_read("sms_signature", ref ssign) && ssign != "" && !Basicfs.check_sms_issignature(scontent))
                scontent += "【" + ssign + "】";
            SMSRec rec = new SMSRec();
            rec.sms_distinctid = smobile;
            rec.sms_loginid = AppStart.sLoginId;
            rec.sms_note = scontent;
            rec.sms_createtime = Basicfs.GetTimeString();
            rec.user_id = suser_id;
            rec.sms_status = "0";
            // The creator falls back to the machine name when no taskcheck exists.
            rec.sms_creator = AppStart.fsApp.taskcheck != null ? AppStart.fsApp.taskcheck.s_sms_creator : Environment.MachineName;
            return Dataapps.SMSRec_Add(rec);
        }

        public void setdefaultsms()
        {
            t_user.Text = user_id + "  " + user_name;
            t_mobile.Text = user_mobile;
            t_content.Text = getsmstext(smsdefaultformat, user_id, user_name, time_start, time_end, fee_total, fee_mx, fee_mx_date);
        }

        private void t_content_TextChanged(object sender, EventArgs e)
        {
            // This counts the untrimmed text and leaves out any signature addsms appends, so the
            // length actually sent can differ.
            Lab_smssize.Text = string.Format("当前字数: {0}", t_content.Text.Length);
        }

        private void BN_modelxz_Click(object sender, EventArgs e)
        {
            frmmodelxz frmmodelxz1 = new frmmodelxz();
            frmmodelxz1.ListRecs("'1'");
            if (frmmodelxz1.ShowDialog() == DialogResult.OK)
            {
                // Picking a template rebuilds the text from the fields and discards manual edits
                // to both the content and the mobile.
                smsdefaultformat = frmmodelxz1.s_selected_model;
                setdefaultsms();
            }
        }

        private void BN_send_Click(object sender, EventArgs e)
        {
            // The number must be exactly 11 digits, the same rule the batch send applies.
            if (t_mobile.Text.Length != 11 || !Basicfs.isnumber(t_mobile.Text))
            {
                MessageBox.Show("请填写正确的手机号码!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // BN_send carries DialogResult.OK, so each rejection resets it to None to keep the
                // dialog open.
                this.DialogResult = DialogResult.None;
                t_mobile.Focus();
                return;
            }
            if (t_content.Text.Trim() == "")
            {
                MessageBox.Show("请填写短信内容!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = DialogResult.None;
                t_content.Focus();
                return;
            }
            if (!addsms(t_mobile.Text, t_content.Text.Trim(), user_id))
            {
                MessageBox.Show("提交短信失败!" + Dataapps.sErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            // This is reached only after the record was added, and the dialog then closes with OK.
            AppStart.fsApp.start_check();
            MessageBox.Show("提交短信成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
