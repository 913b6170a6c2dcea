/*
 * An edit dialog for one fee entry whose input controls are public. BN_OK_Click checks the
 * receivable, late-fee and discount amounts. On any error it shows a message and sets DialogResult
 * to None, so the form stays open. A valid entry writes the net total into the hidden t_yshz box
 * and lets the OK button's result close the form.
 */
using System;
using System.Windows.Forms;

namespace BrasaTro
{
    public partial class frmysxg : Form
    {
        /// <summary>
        /// Holds the last net amount computed. It is assigned before the negative check, so a
        /// rejected value can remain here.
        /// </summary>
        decimal fee_yshz = 0.00m;

        public frmysxg()
        {
            InitializeComponent();
        }

        private void frmysxg_Load(object sender, EventArgs e)
        {
            // Enter triggers BN_OK and Esc triggers BN_Cancel, whose Cancel result closes the
            // form.
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            // The amounts used in the range checks come from Basicfs.getdecimal. The decimal.Parse
            // calls that follow only test the text and discard their result, so text that does not
            // parse is rejected before any range check.
            decimal dz_ys = Basicfs.getdecimal(fee_ys.Text);
            decimal dz_youhui = Basicfs.getdecimal(fee_youhui.Text);
            decimal dz_znj = Basicfs.getdecimal(fee_znj.Text);
            try
            {
                decimal.Parse(fee_ys.Text);
            }
            catch
            {
                MessageBox.Show("应收金额输入无效,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return ;
            }
            try
            {
                decimal.Parse(fee_znj.Text);
            }
            catch
            {
                MessageBox.Show("滞纳金输入无效,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            try
            {
                decimal.Parse(fee_youhui.Text);
            }
            catch
            {
                MessageBox.Show("优惠金额输入无效,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            
            
            // The receivable must be above zero, while the late fee and discount may be zero but
            // not negative.
            if (dz_ys <= 0.00m)
            {
                MessageBox.Show("应收金额输入无效,应大于零,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return ;
            }
            

            if (dz_znj < 0.00m)
            {
                MessageBox.Show("滞纳金输入无效,不能为负数,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            if (dz_youhui < 0.00m)
            {
                MessageBox.Show("优惠金额输入无效,不能为负数,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            // Net equals receivable plus late fee minus discount; for example, 100 + 5 - 20 gives
            // 85.00. A case such as 100 + 0 - 120 is rejected.
            fee_yshz = dz_ys + dz_znj - dz_youhui;
            if (fee_yshz < 0.00m)
            {
                MessageBox.Show("输入的金额无效,应收+滞纳金-实收为负数,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            // The net amount is stored with two decimals, after which the OK DialogResult closes
            // the form.
            t_yshz.Text = fee_yshz.ToString("0.00");
            

        }

        private void frmysxg_Activated(object sender, EventArgs e)
        {
            // Each time the form is activated, focus moves to the remark box.
            this.fee_bz.Focus();
        }
    }
}
