using System;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 阶梯价格添加/修改: 阶梯级别, 起始量, 截止量, 单价, 备注. 调用者在确定后读取各字段的 Text.
    /// </summary>
    public partial class frmstepprice_add : Form
    {
        public frmstepprice_add(string sTitle, bool isAdd)
        {
            InitializeComponent();
            this.Text = sTitle;
            step_id.Items.Clear();
            // Step levels are limited to 1 through 10.
            for (int i = 1; i <= 10; i++)
            {
                step_id.Items.Add(i.ToString());
            }
            // In modify mode no index is chosen; the caller sets step_id.Text afterwards.
            if (isAdd) step_id.SelectedIndex = 0;
            ws_minp.Text = "0";
            ws_maxp.Text = "0";
            ws_price.Text = "0.00";
        }

        private void frmstepprice_add_Load(object sender, EventArgs e)
        {
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        private bool check_number(TextBox t, string sname)
        {
            decimal d;
            if (decimal.TryParse(t.Text.Trim(), out d))
            {
                t.Text = t.Text.Trim();
                return true;
            }
            t.Focus();
            MessageBox.Show(sname + "填写错误,应为数字!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Clearing DialogResult cancels the close that BN_OK's DialogResult.OK would trigger,
            // so the dialog stays open for correction.
            this.DialogResult = DialogResult.None;
            return false;
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            int istep;
            if (!int.TryParse(step_id.Text.Trim(), out istep) || istep < 1)
            {
                step_id.Focus();
                MessageBox.Show("请选择阶梯级别!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            if (!check_number(ws_minp, "起始量")) return;
            if (!check_number(ws_maxp, "截止量")) return;
            if (!check_number(ws_price, "单价")) return;
            // All three fields passed check_number, so Parse cannot throw here. Equal bounds are
            // rejected too, e.g. 10 to 10.
            if (decimal.Parse(ws_maxp.Text) <= decimal.Parse(ws_minp.Text))
            {
                ws_maxp.Focus();
                MessageBox.Show("截止量应大于起始量!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
        }
    }
}
