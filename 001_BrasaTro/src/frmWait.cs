using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 等待窗口: 长时间处理时显示提示信息和进度(AppStart.ShowWait/ShowWaitMsg/ShowWaitPos/HideWait)
    /// </summary>
    public partial class frmWait : Form
    {
        public frmWait()
        {
            InitializeComponent();
        }

        public void SetMsg(string sMsg)
        {
            lab_msg.Text = sMsg;
        }

        /// <summary>进度 0-100</summary>
        public void SetPos(int ipos)
        {
            // Clamp to the bar's default 0-100 range, since ProgressBar.Value throws outside
            // Minimum..Maximum; 150 shows as 100.
            if (ipos < 0) ipos = 0;
            if (ipos > 100) ipos = 100;
            progressBar1.Value = ipos;
        }
    }
}
