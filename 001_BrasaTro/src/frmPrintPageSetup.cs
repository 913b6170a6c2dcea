using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 打印设置: 编辑一个报表格式的打印参数(PrintSetupClass),确定后由调用者从 fspclass 读回并保存
    /// </summary>
    public partial class frmPrintPageSetup : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// 打印参数(确定后为修改后的值)
        /// </summary>
        public PrintSetupClass fspclass;

        public frmPrintPageSetup(PrintSetupClass psc)
        {
            InitializeComponent();
            fspclass = psc;
        }

        private void frmPrintPageSetup_Load(object sender, EventArgs e)
        {
            t_title.Text = fspclass.Title;
            foreach (string prin in PrinterSettings.InstalledPrinters)
            {
                c_printer.Items.Add(prin);
            }
            // IndexOf gives -1 when the saved printer is not installed, so the next line falls
            // back to the first printer. With no printers installed, the selection stays at -1.
            c_printer.SelectedIndex = c_printer.Items.IndexOf(fspclass.Printer);
            if (c_printer.SelectedIndex < 0 && c_printer.Items.Count > 0) c_printer.SelectedIndex = 0;
            // An explicit call is needed because changing the selection does not fire the handler
            // when it stays at -1, which is the case with no printers.
            loadpaper();
            c_orientation.SelectedIndex = fspclass.PaperOrientation == 0 ? 0 : 1;
            t_margin_top.Text = fspclass.Margin_Top.ToString();
            t_margin_bottom.Text = fspclass.Margin_Bottom.ToString();
            t_margin_left.Text = fspclass.Margin_Left.ToString();
            t_margin_right.Text = fspclass.Margin_Right.ToString();
            // 调用者可禁止更改纸张与打印方向
            c_papersize.Enabled = fspclass.IsPageSize;
            c_orientation.Enabled = fspclass.IsPaperOrientation;
        }

        //所选打印机的纸张与纸源
        private void loadpaper()
        {
            c_papersize.Items.Clear();
            c_papersource.Items.Clear();
            if (c_printer.SelectedIndex >= 0)
            {
                PrinterSettings ps = new PrinterSettings();
                ps.PrinterName = c_printer.Text;
                foreach (PaperSize piz in ps.PaperSizes)
                {
                    // Names are de-duplicated because both lists are matched by name, not by
                    // PaperSize or PaperSource object.
                    if (!c_papersize.Items.Contains(piz.PaperName)) c_papersize.Items.Add(piz.PaperName);
                }
                foreach (PaperSource pso in ps.PaperSources)
                {
                    if (!c_papersource.Items.Contains(pso.SourceName)) c_papersource.Items.Add(pso.SourceName);
                }
            }
            // 自定义纸型(如票据纸)不在打印机的纸张中时也保留
            if (fspclass.PaperName != "" && !c_papersize.Items.Contains(fspclass.PaperName)) c_papersize.Items.Add(fspclass.PaperName);
            // IndexOf gives -1 when the name is not in the list, which leaves no paper size
            // selected.
            c_papersize.SelectedIndex = c_papersize.Items.IndexOf(fspclass.PaperName);
            c_papersource.SelectedIndex = c_papersource.Items.IndexOf(fspclass.Paper_Sources);
            if (c_papersource.SelectedIndex < 0 && c_papersource.Items.Count > 0) c_papersource.SelectedIndex = 0;
        }

        private void c_printer_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadpaper();
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            int top, bottom, left, right;
            if (!int.TryParse(t_margin_top.Text.Trim(), out top) || !int.TryParse(t_margin_bottom.Text.Trim(), out bottom)
                || !int.TryParse(t_margin_left.Text.Trim(), out left) || !int.TryParse(t_margin_right.Text.Trim(), out right)
                || top < 0 || bottom < 0 || left < 0 || right < 0)
            {
                MessageBox.Show("边距请输入整数(毫米)!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // BN_OK carries DialogResult.OK, so without this reset the dialog would close on
                // bad margins. Zero margins are accepted.
                this.DialogResult = DialogResult.None;
                return;
            }
            fspclass.Title = t_title.Text.Trim();
            fspclass.Printer = c_printer.Text;
            // An empty paper selection keeps the previous PaperName.
            if (c_papersize.Text != "") fspclass.PaperName = c_papersize.Text;
            fspclass.Paper_Sources = c_papersource.Text;
            fspclass.PaperOrientation = c_orientation.SelectedIndex == 1 ? 1 : 0;
            fspclass.Margin_Top = top;
            fspclass.Margin_Bottom = bottom;
            fspclass.Margin_Left = left;
            fspclass.Margin_Right = right;
            this.DialogResult = DialogResult.OK;
        }
    }
}
