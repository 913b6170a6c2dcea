using System;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 坏账处理: the reason (wg_fee_bad.bad_result) and note (bad_note) that frmfeechongzhang
    /// writes for the items it moves to the bad-debt area; it reads t_result and t_note back.
    /// </summary>
    public partial class frmczcs : Form
    {
        public frmczcs()
        {
            InitializeComponent();
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (this.t_result.Text.Trim() == "")
            {
                this.t_result.Focus();
                MessageBox.Show("请输入坏账原因", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // BN_OK carries DialogResult.OK; None keeps the dialog open.
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
