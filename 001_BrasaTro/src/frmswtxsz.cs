using System;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 提醒设置: the day limits of the four due-date reminders (sysconfig sysswtxysdq,
    /// sysswtxsfdq, sysswtxkhhtdq, sysswtxcwhtdq). An item is reminded when its due date is at
    /// most that many days ahead. frmMain.BN_swtxsz_Click writes the four boxes back after the
    /// dialog closes; the reminder engine (swtxHandler) reads them and rebuilds its lists.
    /// </summary>
    public partial class frmswtxsz : DevComponents.DotNetBar.Office2007Form
    {
        private string[] loaded = new string[4];

        public frmswtxsz()
        {
            InitializeComponent();
        }

        private TextBox[] boxes()
        {
            return new TextBox[] { t_ysdq_maxdays, t_sfdq_maxdays, t_khht_maxdays, t_cwht_maxdays };
        }

        private void frmswtxsz_Load(object sender, EventArgs e)
        {
            string[] keys = { "sysswtxysdq", "sysswtxsfdq", "sysswtxkhhtdq", "sysswtxcwhtdq" };
            TextBox[] t = boxes();
            for (int i = 0; i < keys.Length; i++)
            {
                string v = "";
                Dataapps.sys_key_read(keys[i], ref v);
                loaded[i] = v;
                t[i].Text = v;
            }
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            foreach (TextBox t in boxes())
            {
                int n;
                if (!int.TryParse(t.Text.Trim(), out n) || n < 0)
                {
                    t.Focus();
                    MessageBox.Show("请输入提醒天数(整数)", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;
                }
                t.Text = n.ToString();
            }
        }

        private void frmswtxsz_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The caller saves the boxes however the dialog closes, so a cancel puts back the
            // values read at opening.
            if (this.DialogResult == DialogResult.OK) return;
            TextBox[] t = boxes();
            for (int i = 0; i < t.Length; i++) t[i].Text = loaded[i];
        }
    }
}
