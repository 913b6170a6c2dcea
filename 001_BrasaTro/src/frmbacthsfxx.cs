using System;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 批量收费信息: 批量收费时所有房间共用的收款方式、经手人和收款时间
    /// </summary>
    public partial class frmbacthsfxx : Form
    {
        public frmbacthsfxx()
        {
            InitializeComponent();
            t_payment.Items.Clear();
            AppStart.setsyslbcs("payment", ref t_payment);
            // With no payment types loaded, Text stays empty and OK refuses to close.
            if (t_payment.Items.Count > 0) t_payment.SelectedIndex = 0;
            fee_man.Items.Clear();
            DataSet ds = new DataSet();
            int n = AppStart.DataResp.Readdata("select * from sysuser order by user_id", ref ds);
            for (int i = 0; i < n; i++)
            {
                fee_man.Items.Add(ds.Tables[0].Rows[i]["user_id"].ToString());
            }
            // fee_man is not a drop-down list, so the login id shows even when sysuser has no such
            // row.
            fee_man.Text = AppStart.sLoginId;
            t_feetime.Value = DateTime.Now;
        }

        private void frmbacthsfxx_Load(object sender, EventArgs e)
        {
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (t_payment.Text == "")
            {
                MessageBox.Show("请选择收款方式!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                t_payment.Focus();
                // Cancel the close that BN_OK's DialogResult.OK would cause, so the user can
                // correct the choice.
                this.DialogResult = DialogResult.None;
                return;
            }
            if (fee_man.Text == "")
            {
                MessageBox.Show("请选择经手人!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                fee_man.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }
        }
    }
}
