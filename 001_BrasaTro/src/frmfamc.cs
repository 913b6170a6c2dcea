using System;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 方案名称: the name under which frmfpset archives this machine's print layouts
    /// (sysPrintso.so_name); the caller reads t_name.Text after OK.
    /// </summary>
    public partial class frmfamc : Form
    {
        public frmfamc()
        {
            InitializeComponent();
        }

        private void frmfamc_Load(object sender, EventArgs e)
        {
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            t_name.Text = t_name.Text.Trim();
            if (t_name.Text == "")
            {
                t_name.Focus();
                MessageBox.Show("请输入方案名称!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
