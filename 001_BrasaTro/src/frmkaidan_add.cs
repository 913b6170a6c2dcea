/*
 * Presents a dialog for the options of a recurring charge: a room number, a fee item, a start
 * date, a quantity from 1 to 12, a unit, a discount and a remark. The constructor fills the
 * drop-down lists once the designer controls exist. The controls are public, and get_zk turns the
 * chosen discount text into a price multiplier.
 */
using System;
using System.Windows.Forms;

namespace BrasaTro
{
    public partial class frmkaidan_add : Form
    {
        public frmkaidan_add()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it fills the combo boxes that
            // InitializeComponent creates.
            inititems();
        }

        private void frmkaidan_add_Load(object sender, EventArgs e)
        {
            this.AcceptButton = this.BN_OK;
            this.CancelButton = BN_Cancel;
        }

        /// <summary>
        /// Quantity and discount start on their first entry. The unit list gets no selection, so
        /// its text stays empty until the user picks one.
        /// </summary>
        public void inititems()
        {
            t_fee_zq.Items.Clear();
            for (int i = 1; i < 13; i++)
            {
                t_fee_zq.Items.Add(i.ToString());

            }
            t_fee_zq.SelectedIndex = 0;
            t_fee_zqdw.Items.Add("月");
            t_fee_zqdw.Items.Add("季度");
            t_fee_zqdw.Items.Add("半年");
            t_fee_zqdw.Items.Add("年");
            t_fee_zqdw.Items.Add("日");

            t_fee_zk.Items.Add("不打折");
            t_fee_zk.Items.Add("95折");
            t_fee_zk.Items.Add("9折");
            t_fee_zk.Items.Add("85折");
            t_fee_zk.Items.Add("8折");
            t_fee_zk.Items.Add("75折");
            t_fee_zk.Items.Add("7折");
            t_fee_zk.Items.Add("65折");
            t_fee_zk.Items.Add("6折");
            t_fee_zk.Items.Add("55折");
            t_fee_zk.Items.Add("5折");
            t_fee_zk.SelectedIndex = 0;
        }

        /// <summary>
        /// The discount entries mean a percentage of the full price: "85折" returns 0.85 and "不打折"
        /// returns 1.00. Any other text falls back to 1.00, which means no discount.
        /// </summary>
        public decimal get_zk()
        {
            string str_zk = t_fee_zk.Text;
            if (str_zk == "不打折")
            {
                return 1.00M;
            }
            else if (str_zk == "95折")
            {
                return 0.95M;
            }
            else if (str_zk == "9折")
            {
                return 0.90M;
            }
            else if (str_zk == "85折")
            {
                return 0.85M;
            }
            else if (str_zk == "8折")
            {
                return 0.80M;
            }
            else if (str_zk == "75折")
            {
                return 0.75M;
            }
            else if (str_zk == "7折")
            {
                return 0.70M;
            }
            else if (str_zk == "65折")
            {
                return 0.65M;
            }
            else if (str_zk == "6折")
            {
                return 0.60M;
            }
            else if (str_zk == "55折")
            {
                return 0.55M;
            }
            else if (str_zk == "5折")
            {
                return 0.50M;
            }
            return 1.00M;
        }

        private void frmkaidan_add_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so the cursor returns to the remark box each time the
            // dialog regains focus.
            t_fee_bz.Focus();
        }

        /// <summary>
        /// Closing needs no code here, because the button's DialogResult of OK closes the dialog.
        /// </summary>
        private void BN_OK_Click(object sender, EventArgs e)
        {
        }
    }
}
