using System;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 名称输入(岗位类型、小区名称): 调用者给出标题、标签、原名称和最大长度, 读取 t_input.Text
    /// </summary>
    public partial class frmzwlx : Form
    {
        private int input_maxlen = 20;

        public frmzwlx(string s_Title, string s_Desp, string s_value, int input_maxlen_temp)
        {
            InitializeComponent();
            this.Text = s_Title;
            labelX1.Text = s_Desp;
            t_input.Text = s_value;
            input_maxlen = input_maxlen_temp;
            t_input.MaxLength = input_maxlen;
        }

        private void frmzwlx_Load(object sender, EventArgs e)
        {
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            // Written back trimmed so the caller reads it without surrounding spaces;
            // whitespace-only input counts as empty.
            t_input.Text = t_input.Text.Trim();
            if (t_input.Text == "")
            {
                t_input.Focus();
                MessageBox.Show("请输入" + labelX1.Text + "!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // BN_OK carries DialogResult.OK, so without resetting to None the dialog would
                // close on invalid input.
                this.DialogResult = DialogResult.None;
                return;
            }
            // MaxLength does not cut text set from code, so a longer original value is caught
            // here.
            if (t_input.Text.Length > input_maxlen)
            {
                t_input.Focus();
                MessageBox.Show(string.Format("{0}不能超过{1}个字!", labelX1.Text, input_maxlen), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
        }
    }
}
