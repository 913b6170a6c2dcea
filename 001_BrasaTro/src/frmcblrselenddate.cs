using System;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 保存抄表单: 选择计费截止日期, frmcblr 读取 t_cbdate 作为应收的结束日期
    /// </summary>
    public partial class frmcblrselenddate : Form
    {
        public frmcblrselenddate()
        {
            InitializeComponent();
        }
    }
}
