/*
 * Shows a dialog of per-user fee-window defaults. The constructor builds the controls, fills five
 * drop-down lists with fixed choices and preselects each one from the value AppStart.get_user_key
 * returns for the login id and a per-setting key. Two yes/no lists map a stored "0" to 否 and any
 * other text to 是, while the other three use the stored number as the item index. OK and Cancel
 * close the form through their DialogResult values, and the combo boxes are public fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Sql;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using DevComponents.DotNetBar.Controls;
namespace BrasaTro
{
    /// <summary>
    /// 收费系统相关参数缺省设置
    /// </summary>
    public class frmfeewindowscs : Form
    {
        private CustomTabControl customTabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private ButtonX BN_Cancel;
        private ButtonX BN_OK;
        public ComboBoxEx t_ysmxviewmode;
        private LabelX labelX9;
        public ComboBoxEx t_isview_cbqzs;
        private LabelX labelX1;
        public ComboBoxEx t_Issendsms;
        private LabelX labelX3;
        public ComboBoxEx t_IsPrint;
        private LabelX labelX2;
        public ComboBoxEx t_ysmode;
        private LabelX labelX4;

        /// <summary>
        /// Holds designer components and is disposed together with the form in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.BN_Cancel = new ButtonX();
            this.BN_OK = new ButtonX();
            this.customTabControl1 = new CustomTabControl();
            this.tabPage1 = new TabPage();
            this.t_ysmode = new ComboBoxEx();
            this.labelX4 = new LabelX();
            this.t_Issendsms = new ComboBoxEx();
            this.labelX3 = new LabelX();
            this.t_IsPrint = new ComboBoxEx();
            this.labelX2 = new LabelX();
            this.t_ysmxviewmode = new ComboBoxEx();
            this.labelX9 = new LabelX();
            this.tabPage2 = new TabPage();
            this.t_isview_cbqzs = new ComboBoxEx();
            this.labelX1 = new LabelX();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = DialogResult.Cancel;
            this.BN_Cancel.Image = BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new Point(293, 206);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new Size(75, 23);
            this.BN_Cancel.TabIndex = 56;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = AccessibleRole.PushButton;
            this.BN_OK.DialogResult = DialogResult.OK;
            this.BN_OK.Image = BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new Point(211, 206);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new Size(75, 23);
            this.BN_OK.TabIndex = 55;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new EventHandler(this.BN_OK_Click);
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.Controls.Add(this.tabPage2);
            this.customTabControl1.DisplayStyleProvider.BorderColor = SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorHot = SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = Color.FromArgb(127, 157, 185);
            this.customTabControl1.DisplayStyleProvider.CloserColor = Color.DarkGray;
            this.customTabControl1.DisplayStyleProvider.FocusTrack = true;
            this.customTabControl1.DisplayStyleProvider.HotTrack = true;
            this.customTabControl1.DisplayStyleProvider.ImageAlign = ContentAlignment.MiddleLeft;
            this.customTabControl1.DisplayStyleProvider.Opacity = 1f;
            this.customTabControl1.DisplayStyleProvider.Overlap = 0;
            this.customTabControl1.DisplayStyleProvider.Padding = new Point(6, 3);
            this.customTabControl1.DisplayStyleProvider.Radius = 2;
            this.customTabControl1.DisplayStyleProvider.ShowTabCloser = false;
            this.customTabControl1.DisplayStyleProvider.TextColor = SystemColors.ControlText;
            this.customTabControl1.DisplayStyleProvider.TextColorDisabled = SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.TextColorSelected = SystemColors.ControlText;
            this.customTabControl1.HotTrack = true;
            this.customTabControl1.ItemSize = new Size(60, 25);
            this.customTabControl1.Location = new Point(3, 5);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new Size(365, 195);
            this.customTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.t_ysmode);
            this.tabPage1.Controls.Add(this.labelX4);
            this.tabPage1.Controls.Add(this.t_Issendsms);
            this.tabPage1.Controls.Add(this.labelX3);
            this.tabPage1.Controls.Add(this.t_IsPrint);
            this.tabPage1.Controls.Add(this.labelX2);
            this.tabPage1.Controls.Add(this.t_ysmxviewmode);
            this.tabPage1.Controls.Add(this.labelX9);
            this.tabPage1.Location = new Point(4, 30);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(357, 161);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本参数";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // t_ysmode
            // 
            this.t_ysmode.DisplayMember = "Text";
            this.t_ysmode.DrawMode = DrawMode.OwnerDrawFixed;
            this.t_ysmode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_ysmode.FormattingEnabled = true;
            this.t_ysmode.Location = new Point(171, 49);
            this.t_ysmode.Name = "t_ysmode";
            this.t_ysmode.Size = new Size(108, 22);
            this.t_ysmode.TabIndex = 147;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = Color.Transparent;
            this.labelX4.Location = new Point(18, 51);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new Size(136, 20);
            this.labelX4.TabIndex = 146;
            this.labelX4.Text = "自动列出应收截止日期";
            // 
            // t_Issendsms
            // 
            this.t_Issendsms.DisplayMember = "Text";
            this.t_Issendsms.DrawMode = DrawMode.OwnerDrawFixed;
            this.t_Issendsms.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_Issendsms.FormattingEnabled = true;
            this.t_Issendsms.Location = new Point(171, 124);
            this.t_Issendsms.Name = "t_Issendsms";
            this.t_Issendsms.Size = new Size(108, 22);
            this.t_Issendsms.TabIndex = 145;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = Color.Transparent;
            this.labelX3.Location = new Point(18, 125);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new Size(147, 20);
            this.labelX3.TabIndex = 144;
            this.labelX3.Text = "收款后发送收款确认短信";
            // 
            // t_IsPrint
            // 
            this.t_IsPrint.DisplayMember = "Text";
            this.t_IsPrint.DrawMode = DrawMode.OwnerDrawFixed;
            this.t_IsPrint.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_IsPrint.FormattingEnabled = true;
            this.t_IsPrint.Location = new Point(171, 85);
            this.t_IsPrint.Name = "t_IsPrint";
            this.t_IsPrint.Size = new Size(108, 22);
            this.t_IsPrint.TabIndex = 143;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = Color.Transparent;
            this.labelX2.Location = new Point(18, 86);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(147, 20);
            this.labelX2.TabIndex = 142;
            this.labelX2.Text = "收款后自动打印收款收据";
            // 
            // t_ysmxviewmode
            // 
            this.t_ysmxviewmode.DisplayMember = "Text";
            this.t_ysmxviewmode.DrawMode = DrawMode.OwnerDrawFixed;
            this.t_ysmxviewmode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_ysmxviewmode.FormattingEnabled = true;
            this.t_ysmxviewmode.Location = new Point(171, 11);
            this.t_ysmxviewmode.Name = "t_ysmxviewmode";
            this.t_ysmxviewmode.Size = new Size(108, 22);
            this.t_ysmxviewmode.TabIndex = 141;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = Color.Transparent;
            this.labelX9.Location = new Point(18, 13);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new Size(136, 20);
            this.labelX9.TabIndex = 140;
            this.labelX9.Text = "自动列出应收显示模式";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.t_isview_cbqzs);
            this.tabPage2.Controls.Add(this.labelX1);
            this.tabPage2.Location = new Point(4, 30);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(357, 161);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "显示参数";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // t_isview_cbqzs
            // 
            this.t_isview_cbqzs.DisplayMember = "Text";
            this.t_isview_cbqzs.DrawMode = DrawMode.OwnerDrawFixed;
            this.t_isview_cbqzs.DropDownStyle = ComboBoxStyle.DropDownList;
            this.t_isview_cbqzs.FormattingEnabled = true;
            this.t_isview_cbqzs.Location = new Point(175, 60);
            this.t_isview_cbqzs.Name = "t_isview_cbqzs";
            this.t_isview_cbqzs.Size = new Size(103, 22);
            this.t_isview_cbqzs.TabIndex = 143;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = Color.Transparent;
            this.labelX1.Location = new Point(20, 62);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(149, 20);
            this.labelX1.TabIndex = 142;
            this.labelX1.Text = "抄表起、止数列开关状态";
            // 
            // frmfeewindowscs
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(374, 235);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.customTabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmfeewindowscs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "收费参数设置";
            this.Load += new EventHandler(this.frmfeewindowscs_Load);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public frmfeewindowscs()
        {
            InitializeComponent();

            t_IsPrint.Items.Add("否");
            t_IsPrint.Items.Add("是");
            // Seeded with "0", so if the lookup leaves it unchanged the box shows 否.
            string cc = "0";
            AppStart.get_user_key(AppStart.sLoginId, "frmfeewindow_isprintfp", ref cc);
            if (cc == "0")
            {
                t_IsPrint.Text = "否";
            }
            else
            {
                t_IsPrint.Text = "是";
            }
            
            t_Issendsms.Items.Add("否");
            t_Issendsms.Items.Add("是");
            // Reset before the next lookup so the print setting cannot carry over into the SMS
            // setting.
            cc = "0";
            AppStart.get_user_key(AppStart.sLoginId, "frmfeewindow_issendsms", ref cc);
            if (cc == "0")
            {
                t_Issendsms.Text = "否";
            }
            else
            {
                t_Issendsms.Text = "是";
            }

            t_ysmxviewmode.Items.Add("明细");
            t_ysmxviewmode.Items.Add("汇总");
            string tt = "0";
            AppStart.get_user_key(AppStart.sLoginId, "frmfeewindow_ysmxviewmode", ref tt);
            // An out-of-range index makes the SelectedIndex setter throw; the exception is
            // swallowed and the box keeps no selection. For example, a stored "2" for this
            // two-item list leaves it empty.
            try
            {
                t_ysmxviewmode.SelectedIndex = Basicfs.getint(tt);
            }
            catch
            {
 
            }

            t_isview_cbqzs.Items.Add("隐藏");
            t_isview_cbqzs.Items.Add("显示");
            tt = "0";
            AppStart.get_user_key(AppStart.sLoginId, "frmfeewindow_isviewcbqzs", ref tt);
            try
            {
                t_isview_cbqzs.SelectedIndex = Basicfs.getint(tt);
            }
            catch
            {

            }

            // Item order fixes the stored index: 0 下一期, 1 本月末, 2 上月末, 3 下月末.
            t_ysmode.Items.Add("下一期");
            t_ysmode.Items.Add("本月末");
            t_ysmode.Items.Add("上月末");
            t_ysmode.Items.Add("下月末");
            tt = "0";
            AppStart.get_user_key(AppStart.sLoginId, "frmfeewindow_ysmode", ref tt);
            try
            {
                t_ysmode.SelectedIndex = Basicfs.getint(tt);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Empty, because all setup runs in the constructor.
        /// </summary>
        private void frmfeewindowscs_Load(object sender, EventArgs e)
        {
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
        }
    }
}
