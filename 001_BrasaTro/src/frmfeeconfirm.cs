/*
 * Runs a payment confirmation dialog in which the user enters a prepaid-balance deduction and the
 * amount tendered, and the form derives the change due. The is_init and isedit flags let handlers
 * write to other boxes without setting off the TextChanged and CheckedChanged handlers again. The
 * deposit checkbox is saved per login through AppStart user keys. On OK, the results are copied
 * into the public d_resp_* fields.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace BrasaTro
{
    public partial class frmfeeconfirm : Form
    {
        public frmfeeconfirm()
        {
            InitializeComponent();
            // The flag stops CheckedChanged, fired by the assignments below, from writing the same
            // setting straight back to the user key.
            is_init = true;           
                string sckd = "0";
                AppStart.get_user_key(AppStart.sLoginId, "frmfeeconfirm_cbx_sfeeyc", ref sckd);
                if (sckd == "0")
                {
                    cbx_sfeeyc.Checked = false;
                    lab_lasterdesp.Text = "找零";
                }
                else
                {
                    cbx_sfeeyc.Checked = true;
                    lab_lasterdesp.Text = "预存";
                }
            
            is_init = false; 
        }

        private void frmfeeconfirm_Load(object sender, EventArgs e)
        {
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        /// <summary>
        /// Marking every keystroke handled makes this box display-only; the three KeyPress handlers
        /// below do the same.
        /// </summary>
        private void t_fee_laster_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void frmfeeconfirm_Activated(object sender, EventArgs e)
        {
            // Selecting the text first means the user's first keystroke replaces the tendered
            // amount instead of adding to it.
            t_receieved.SelectAll();
            t_receieved.Focus();
        }

        private void t_userid_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void t_ysamount_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void t_fee_shishou_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void cbx_sfeeyc_CheckedChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            if (cbx_sfeeyc.Checked)
            {
                lab_lasterdesp.Text = "预存";
                AppStart.set_user_key(AppStart.sLoginId, "frmfeeconfirm_cbx_sfeeyc", "1");
            }
            else
            {
                lab_lasterdesp.Text = "找零";
                AppStart.set_user_key(AppStart.sLoginId, "frmfeeconfirm_cbx_sfeeyc", "0");
            }
        }

        /// <summary>
        /// Caps the deduction at d_ysdkmax and prefills the tendered amount with the remainder;
        /// with 100 due, a max of 50 and 80 typed, the box resets to 50.00 and tendered becomes
        /// 50.00.
        /// </summary>
        private void t_fee_ysdk_TextChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            if (isedit) return;
            isedit = true; 
            t_receieved.Text = "";
            decimal ysdk = Basicfs.getdecimal(t_fee_ysdk.Text);
            if (ysdk > d_ysdkmax)
            {
                // This write fires TextChanged again, but isedit makes that call return at once.
                t_fee_ysdk.Text  = d_ysdkmax.ToString("0.00");
                ysdk = d_ysdkmax;
            }
            // This keeps t_receieved_TextChanged from recomputing while tendered and change are
            // set here.
            is_init = true;
            t_receieved.Text = (Basicfs.getdecimal(t_fee_shishou.Text) - ysdk).ToString("0.00");
            t_fee_laster.Text = "0.00";
            is_init = false;
            isedit = false; 
        }

        private void t_receieved_TextChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            if (isedit) return;
            isedit = true; 
            decimal ysdk = Basicfs.getdecimal(t_fee_ysdk.Text);
            decimal fee_shishou =Basicfs.getdecimal(t_fee_shishou.Text);
            decimal receieved = Basicfs.getdecimal(t_receieved.Text);
            // With 100 due, 30 deducted and 50 tendered, the result is -20, so change is blanked
            // and OK is disabled; 80 tendered gives 10.00.
            decimal fee_laster = receieved + ysdk - fee_shishou;
            if (fee_laster >= new decimal(0, 0, 0, false, 2))
            {
                t_fee_laster.Text = fee_laster.ToString("0.00");
                BN_OK.Enabled = true; 
            }
            else
            {
                t_fee_laster.Text = "";
                BN_OK.Enabled = false; 
            }
            isedit = false; 
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            
            d_resp_ysdk = Basicfs.getdecimal(t_fee_ysdk.Text);
            // When deposit is checked, the surplus is stored as a deposit and the full tendered
            // amount is kept. Otherwise, the change is taken off the tendered amount, so 80
            // tendered with 10 change records 70.
            if (cbx_sfeeyc.Checked)
            {
                d_resp_ysyc = Basicfs.getdecimal(t_fee_laster.Text);
                d_resp_receieved = Basicfs.getdecimal(t_receieved.Text);
            }
            else
            {
                d_resp_ysyc = new decimal(0, 0, 0, false, 2);
                d_resp_receieved = Basicfs.getdecimal(t_receieved.Text) - Basicfs.getdecimal(t_fee_laster.Text);
            }                            
        }      

    }
}
