using System;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 变量输入: one value for a lookup list (frmsysbl); the caller reads t_value.Text after OK
    /// and ignores an empty value.
    /// </summary>
    public partial class frmrandins : Form
    {
        public frmrandins(string s_Title, string s_Desp, string s_Label, string s_value)
        {
            InitializeComponent();
            this.Text = s_Title;
            Lab_desp.Text = s_Desp;
            labelX1.Text = s_Label;
            t_value.Text = s_value;
        }

        private void frmrandins_Load(object sender, EventArgs e)
        {
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            t_value.Text = t_value.Text.Trim();
        }
    }
}
