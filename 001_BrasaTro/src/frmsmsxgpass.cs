/*
 * Dialog that takes an old password and a new one typed twice, keeping all three in public text
 * boxes. OK closes it only when the old and new fields are non-empty and both new entries match.
 */
using System;
using System.Windows.Forms;

namespace BrasaTro
{
    public partial class frmsmsxgpass : Form
    {
        public frmsmsxgpass()
        {
            InitializeComponent();
        }

        private void frmsmsxgpass_Load(object sender, EventArgs e)
        {
            this.AcceptButton = this.BN_OK;
            this.CancelButton = this.BN_Cancel;
        }


        /// <summary>
        /// BN_OK carries DialogResult.OK, so a click would close the form; each failed check resets
        /// DialogResult to None to keep it open. The checks run in order and only the first failure
        /// is shown, so an empty new password with a different repeat reports only the empty field.
        /// </summary>
        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (this.t_pass_old.Text == "")
            {
                this.t_pass_old.Focus();
                MessageBox.Show("请输入原密码", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
            }
            else if (this.t_pass_new.Text == "")
            {
                this.t_pass_new.Focus();
                MessageBox.Show("请输入新密码", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
            }
            else if (this.t_pass_new.Text != this.t_pass_newrep.Text)
            {
                this.t_pass_newrep.Focus();
                MessageBox.Show("请再次输入新密码", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Fires each time the form regains activation, such as after a message box closes, which
        /// can move focus here from the field a failed check focused.
        /// </summary>
        private void frmsmsxgpass_Activated(object sender, EventArgs e)
        {
            this.t_pass_new.Focus();
        }
    }
}
