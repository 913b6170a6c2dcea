using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 启动画面窗口
    /// </summary>
    public partial class frmSplash : Form
    {
        public frmSplash()
        {
            InitializeComponent();
            string stitle = AppStart.loadini("system", "systemtitle");
            // An empty setting keeps the designer title.
            if (stitle != "") lab_title.Text = stitle;
        }
    }
}
