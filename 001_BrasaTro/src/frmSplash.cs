using System.IO;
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
            if (File.Exists(Application.StartupPath + "\\" + AppStart.SysConfig))
            {
                Ini ini = new Ini(Application.StartupPath + "\\" + AppStart.SysConfig);
                string stitle = ini.IniReadValue("system", "systemtitle");
                if (stitle != "") lab_title.Text = stitle;
            }
        }
    }
}
