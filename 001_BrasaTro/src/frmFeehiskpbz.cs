using System;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 开票备注: the invoice details of one receipt (opened by frmFeehis.BN_kpbz_Click, which fills
    /// the fields, and on OK reads them back and writes wg_feefph).
    /// </summary>
    public partial class frmFeehiskpbz : DevComponents.DotNetBar.Office2007Form
    {
        public frmFeehiskpbz()
        {
            InitializeComponent();
        }

        private void frmFeehiskpbz_Load(object sender, EventArgs e)
        {
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        /// <summary>
        /// The amount is written into the SQL as a number, so it must be one (empty counts as 0).
        /// </summary>
        private void BN_OK_Click(object sender, EventArgs e)
        {
            decimal d;
            if (fph_fpamount.Text.Trim() != "" && !decimal.TryParse(fph_fpamount.Text.Trim(), out d))
            {
                fph_fpamount.Focus();
                MessageBox.Show("开票金额必须是数字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
