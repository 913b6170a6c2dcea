using System;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 收费撤销: confirms the reversal of one payment (room, payment number and amount filled in by
    /// frmFeeBack) and takes its reason, which frmFeeBack stores as wg_feeback.back_note.
    /// </summary>
    public partial class frmfeeback_select : Form
    {
        public frmfeeback_select()
        {
            InitializeComponent();
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (this.feeback_note.Text.Trim() == "")
            {
                this.feeback_note.Focus();
                MessageBox.Show("请输入撤销原因", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // BN_OK carries DialogResult.OK; None keeps the dialog open.
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
