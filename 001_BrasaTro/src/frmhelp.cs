using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 帮助: 左侧列出程序各处 AppStart.showhelp 所指的帮助主题, 右侧显示所选主题(程序目录 Help\主题.txt)
    /// </summary>
    public partial class frmhelp : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Each name is also the file name Help\&lt;name&gt;.txt and the key that frmhelp(string)
        /// looks up.
        /// </summary>
        private static readonly string[] topics = { "系统简介", "业主管理", "客户缴费管理", "收费账册管理", "报表及票据打印", "更改密码" };

        public frmhelp()
        {
            InitializeComponent();
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            list_topics.Items.Clear();
            foreach (string s in topics) list_topics.Items.Add(s);
            list_topics.SelectedIndex = 0;
        }

        /// <summary>打开时显示指定主题(AppStart.showhelp)</summary>
        public frmhelp(string stopic) : this()
        {
            // An unknown topic leaves the first topic selected.
            if (list_topics.Items.Contains(stopic)) list_topics.SelectedItem = stopic;
        }

        private void frmhelp_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void list_topics_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This skips the pass with index -1 that happens when the selection is cleared.
            if (list_topics.SelectedIndex < 0) return;
            string stopic = list_topics.SelectedItem.ToString();
            string sfile = Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help"), stopic + ".txt");
            // The file is read as UTF-8. A missing file shows a placeholder instead of an error.
            if (File.Exists(sfile))
                t_content.Text = File.ReadAllText(sfile, Encoding.UTF8);
            else
                t_content.Text = stopic + "\n\n暂无该主题的帮助内容。";
        }

        private void BN_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
