using System;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 修改收款信息: the customer name, payment method and note of one receipt (opened by
    /// frmFeehis.BN_fphxg_Click, which fills the fields and on OK writes them to wg_feefph).
    /// </summary>
    public partial class frmfeehisxg : DevComponents.DotNetBar.Office2007Form
    {
        public frmfeehisxg()
        {
            InitializeComponent();
            // The payment methods of the lookup list; the caller then puts the receipt's own in.
            t_payment.Items.Clear();
            AppStart.setsyslbcs("payment", ref t_payment);
        }

        private void frmfeehisxg_Load(object sender, EventArgs e)
        {
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (t_payment.Text.Trim() == "")
            {
                t_payment.Focus();
                MessageBox.Show("请选择收款方式!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
