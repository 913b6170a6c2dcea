/*
 * Handles the prepaid-deduction payment button by filling a frmfeeconfirm dialog from this form's
 * amounts and showing it modally. AppStart.sysShowDialogBox stays true while that dialog is open.
 * If the user confirms the dialog and then a summary message, the dialog's confirmed amounts go to
 * AddFee_newver2016.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

namespace BrasaTro
{
	public partial class frmFeeWindow : DevComponents.DotNetBar.Office2007Form
	{
        private void BN_ysdk_pk_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            AppStart.sysShowDialogBox = true;
            frmfeeconfirm winch_zq_fee_confim = new frmfeeconfirm();
            // is_init stays true while the fields are filled and is cleared just before
            // ShowDialog.
            winch_zq_fee_confim.is_init = true;
            winch_zq_fee_confim.t_userid.Text = sDefaultUserId;
            winch_zq_fee_confim.t_fee_shishou.Text = t_fee_shishou.Text; 
            winch_zq_fee_confim.t_ysamount.Text = lab_ysamount.Text;
            // The proposed deduction is the smaller of lab_ysamount and t_fee_shishou: 80.00 and
            // 120.00 give 80.00.
            if (Basicfs.getdecimal(lab_ysamount.Text) > Basicfs.getdecimal(t_fee_shishou.Text))
            {
                winch_zq_fee_confim.t_fee_ysdk.Text = t_fee_shishou.Text;
            }
            else
            {
                winch_zq_fee_confim.t_fee_ysdk.Text = lab_ysamount.Text;
            }
            // Floored at zero: 120.00 - 80.00 gives 40.00, while 50.00 - 80.00 gives 0.00.
            decimal d_tmp = Basicfs.getdecimal(t_fee_shishou.Text) - Basicfs.getdecimal(lab_ysamount.Text);
            if (d_tmp < 0.00M) d_tmp = 0.00M;
            winch_zq_fee_confim.t_receieved.Text = d_tmp.ToString("0.00");
            winch_zq_fee_confim.t_fee_laster.Text = "0.00";
            winch_zq_fee_confim.t_receieved.SelectAll();
            winch_zq_fee_confim.d_ysdkmax = Basicfs.getdecimal(lab_ysamount.Text);
            winch_zq_fee_confim.is_init = false;
            // On any result other than OK, the flag and cursor are restored and nothing is saved.
            if (winch_zq_fee_confim.ShowDialog() != DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }

            AppStart.sysShowDialogBox = false;
            this.Cursor = Cursors.Arrow;

            decimal d_confim_receieved = 0.00M;
            decimal d_confim_ysdk = 0.00M;
            decimal d_confim_ysyc = 0.00M;
            
            // The saved amounts come from the dialog's d_resp_ fields, not from the text boxes
            // filled above.
            d_confim_receieved = winch_zq_fee_confim.d_resp_receieved;
            d_confim_ysdk = winch_zq_fee_confim.d_resp_ysdk;
            d_confim_ysyc = winch_zq_fee_confim.d_resp_ysyc;

            decimal fee_znj = Basicfs.getdecimal(t_fee_znj.Text);
            decimal fee_thiszero = Basicfs.getdecimal(t_fee_thiszero.Text);
            decimal fee_lastzero = Basicfs.getdecimal(t_fee_lastzero.Text);
            decimal fee_laster = 0.00M;
            decimal fee_yingshou = Basicfs.getdecimal(t_fee_yingshou.Text);
            string stmp = "";

            stmp += "房间编号:" + sDefaultUserId;
            stmp += ",本次应收" + t_fee_yingshou.Text + "元";
            if (fee_znj > 0)
            {
                stmp += ",滞纳金" + t_fee_znj.Text + "元";
            }
            if (fee_huanjiao > 0) // 缓交
            {
                stmp += ",缓交"+fee_huanjiao.ToString("0.00")+"元";
            }
            decimal _youhui = 0.00M;
            // If decimal.Parse rejects the text, the discount counts as 0.00 and is left out of
            // the summary.
            try
            {
                if (decimal.Parse(t_fee_youhui.Text) > 0)
                {
                    stmp += ",优惠" + t_fee_youhui.Text + "元";
                }
                _youhui = decimal.Parse(t_fee_youhui.Text);
            }
            catch 
            {
                _youhui = 0.00M;
            }
            stmp += ",交款" + d_confim_receieved.ToString("0.00") + "元";
            if (d_confim_ysyc > 0)
            {
                stmp += ",预存"+ d_confim_ysyc.ToString("0.00")+"元";
            }
            if (d_confim_ysdk > 0.00M)
            {
                stmp += ",抵扣"+d_confim_ysdk.ToString("0.00")+"元";
            }
            stmp += ",确认保存!";
            DialogResult dr = MessageBox.Show(stmp, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            // Cancel in the summary aborts the save; fee_laster is always passed as 0.00, and
            // fee_huanjiao appears only in the summary text.
            if (dr == DialogResult.Cancel) return;
            AddFee_newver2016(fee_yingshou, fee_lastzero, _youhui, fee_znj, t_fee_note.Text, t_payment.Text, fee_laster, d_confim_ysdk, d_confim_ysyc);
        }
    }
}
