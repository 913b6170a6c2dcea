using System;
using System.Globalization;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 维修材料明细-添加: 材料名称、规格、单价、数量、金额(单价×数量)、备注, 由 frmrepairclmx 读回
    /// </summary>
    public partial class frmrepairclmxadd : Form
    {
        public frmrepairclmxadd()
        {
            InitializeComponent();
        }

        private void frmrepairclmxadd_Load(object sender, EventArgs e)
        {
            this.AcceptButton = this.BN_OK;
            this.CancelButton = this.BN_Cancel;
        }

        //单价或数量改变时重算金额
        private void cl_price_TextChanged(object sender, EventArgs e)
        {
            decimal price, num;
            // Runs for edits to both price and quantity. Both must parse or cl_total keeps its
            // last or hand-typed value. Example: 12.5 and 3 give "37.50".
            if (decimal.TryParse(cl_price.Text.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out price)
                && decimal.TryParse(cl_num.Text.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out num))
                cl_total.Text = (price * num).ToString("0.00");
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            // d is used only to test parsing; nothing is stored here.
            decimal d;
            if (cl_name.Text.Trim() == "")
            {
                cl_name.Focus();
                MessageBox.Show("请输入材料名称!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // BN_OK carries DialogResult OK, so resetting it to None here keeps the dialog
                // open after an error.
                this.DialogResult = DialogResult.None;
                return;
            }
            if (!decimal.TryParse(cl_price.Text.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out d))
            {
                cl_price.Focus();
                MessageBox.Show("单价输入错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            if (!decimal.TryParse(cl_num.Text.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out d))
            {
                cl_num.Focus();
                MessageBox.Show("数量输入错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            // cl_total stays editable, so a typed amount only has to parse; it is never compared
            // with price × quantity.
            if (!decimal.TryParse(cl_total.Text.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out d))
            {
                cl_total.Focus();
                MessageBox.Show("金额输入错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
        }
    }
}
