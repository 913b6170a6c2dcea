/*
 * Works out a late fee (滞纳金) in a dialog with two tabs: the first multiplies unit price, amount
 * and whole days from the start date to the cutoff date, and the second takes a fee typed in by
 * hand. The is_init flag lets code change the date pickers without starting a recalculation.
 * fee_dotsize is passed to commonclass.getFeeTranlate to convert the computed fee.
 */
using System;
using System.Windows.Forms;

namespace BrasaTro
{
    public partial class frmfeewinznj : Form
    {
        /// <summary>
        /// While true, both date ValueChanged handlers return at once, so date changes made in code
        /// do not call calznj.
        /// </summary>
        bool is_init = false;
        public string fee_dotsize = "分";//币种 分 或 厘
        public frmfeewinznj()
        {
            // InitializeComponent sets the picker formats, which can raise ValueChanged before the
            // form is ready.
            is_init = true;
            InitializeComponent();
            is_init = false;
        }

        private void frmfeewinznj_Load(object sender, EventArgs e)
        {
            this.AcceptButton = this.BN_OK;
            this.CancelButton = this.BN_Cancel;
        }

        //设置日期
        public void setdate_value(DateTimePicker dtpc, string svalue)
        {
            // Blanking uses a one-space CustomFormat so the picker shows no date; calznj then
            // reads empty text and gives 0 days.
            this.is_init = true;
            if (svalue.Trim() == "")
            {
                dtpc.Format = DateTimePickerFormat.Custom;
                dtpc.CustomFormat = " ";
                dtpc.Value = DateTime.FromOADate(0);//窗体显示后 才会改变 value 
                dtpc.Text = string.Empty;
            }
            else
            {
                dtpc.Format = DateTimePickerFormat.Custom;
                dtpc.CustomFormat = "yyyy-MM-dd";
                dtpc.Value = Basicfs.getdatetime(svalue);
            }
            this.is_init = false;
        }

        private void BN_clr_znjstartdate_Click(object sender, EventArgs e)
        {
            this.is_init = true;
            // setdate_value sets is_init back to false before returning, which does not matter
            // here because text changes on the boxes do not call calznj.
            setdate_value(this.t_znj_startdate, "");
            this.t_znj_days.Text = "";
            this.t_znj_value.Text = "";
            this.is_init = false;
        }

        private void t_znj_startdate_ValueChanged(object sender, EventArgs e)
        {
            if (this.is_init) return;
            // A picker blanked by setdate_value still has the " " format, so this restores the
            // visible date after the user picks one.
            this.t_znj_startdate.Format = DateTimePickerFormat.Custom;
            this.t_znj_startdate.CustomFormat = "yyyy-MM-dd";
            calznj();
        }

        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            if (this.is_init) return;
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
            calznj();
        }

        //计算滞纳金
        public void calznj()
        {
            try
            {
                string fee_startdate = this.t_znj_startdate.Text.Trim();
                if (fee_startdate == "")
                {
                    this.t_znj_days.Text = "0";
                    this.t_znj_value.Text = "0";
                    return;
                }
                DateTime print_date1 = Basicfs.getdatetime(fee_startdate);
                // A start date on or after the cutoff gives zero days and a zero fee, never a
                // negative value.
                if (print_date1 >= this.dateTimePicker1.Value)
                {
                    this.t_znj_days.Text = "0";
                    this.t_znj_value.Text = "0";
                    return;
                }
                int lte = 0;
                decimal dt = 0.00M;
                // The cast drops partial days, so 10.7 days becomes 10.
                lte = (int)(this.dateTimePicker1.Value - print_date1).TotalDays;
                this.t_znj_days.Text = lte.ToString();

                // For example, price 0.05 × amount 200 × 10 days = 100.00. The product is rounded
                // to two places before the currency conversion.
                dt = decimal.Parse((Basicfs.getdecimal(this.t_znj_price.Text) *
                       Basicfs.getdecimal(this.t_znj_feetotal.Text) * lte).ToString("0.00"));
                //币种转换
                dt = commonclass.getFeeTranlate(fee_dotsize, dt);

                this.t_znj_value.Text = dt.ToString("0.00");

            }
            catch
            {
                // Any parse or conversion failure resets both outputs to zero.
                this.t_znj_days.Text = "0";
                this.t_znj_value.Text = "0";
            }
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            // Only the manual tab (index 1) is checked; the automatic tab closes with OK
            // unchecked.
            if (customTabControl1.SelectedIndex == 1)
            {
                if (this.t_znjins.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("请输入滞纳金值!", "提示",
           System.Windows.Forms.MessageBoxButtons.OK,
           System.Windows.Forms.MessageBoxIcon.Hand);

                    // BN_OK has DialogResult.OK set, so this reset is what keeps the dialog open
                    // after the warning.
                    this.DialogResult = DialogResult.None;
                    return;
                }

                if (Basicfs.getdecimal(this.t_znjins.Text) < 0)
                {
                    System.Windows.Forms.MessageBox.Show("请输入有效的滞纳金值!", "提示",
           System.Windows.Forms.MessageBoxButtons.OK,
           System.Windows.Forms.MessageBoxIcon.Hand);

                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
        }

        private void t_znj_price_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every typed character is thrown away, so these boxes only show values set in code.
            e.Handled = true;
        }

        private void t_znj_days_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void t_znj_feetotal_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
    }
}
