/*
 * Shows a modal dialog where the user picks a unit (yuan, jiao or fen) for rounding amounts, then
 * asks for confirmation. The choice stays readable through the public combo box after the dialog
 * closes with OK.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using BrasaTro.Properties;

namespace BrasaTro
{
	public class frmfeetotalformat : Form
	{
		private IContainer components = null;

		private ButtonX BN_Cancel;

		private ButtonX BN_OK;

		private GroupPanel groupPanel1;

		private LabelX labelX8;

		private LabelX labelX16;

		public ComboBoxEx t_sysFeeTranlate;

		public frmfeetotalformat()
		{
			InitializeComponent();
			t_sysFeeTranlate.Items.Clear();
			t_sysFeeTranlate.Items.Add("元");
			t_sysFeeTranlate.Items.Add("角");
			t_sysFeeTranlate.Items.Add("分");
			// The default selection is fen, so the combo box starts out non-empty.
			t_sysFeeTranlate.Text = "分";
		}

		private void frmfeetotalformat_Load(object sender, EventArgs e)
		{
			// Enter triggers the OK button and Esc triggers the Cancel button.
			AcceptButton = BN_OK;
			CancelButton = BN_Cancel;
		}

		private void BN_OK_Click(object sender, EventArgs e)
		{
			if (t_sysFeeTranlate.Text == "")
			{
				MessageBox.Show("请选择格式化的单位", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				// BN_OK closes the form with DialogResult.OK, so setting None here keeps the
				// dialog open.
				base.DialogResult = DialogResult.None;
			}
			else if (MessageBox.Show("确认把所选记录金额格式化为< " + t_sysFeeTranlate.Text + " >吗,确认继续?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
			{
				// Declining the confirmation keeps the dialog open so the user can reselect.
				base.DialogResult = DialogResult.None;
			}
		}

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
			BN_Cancel = new ButtonX();
			BN_OK = new ButtonX();
			groupPanel1 = new GroupPanel();
			labelX8 = new LabelX();
			t_sysFeeTranlate = new ComboBoxEx();
			labelX16 = new LabelX();
			groupPanel1.SuspendLayout();
			SuspendLayout();
			BN_Cancel.AccessibleRole = AccessibleRole.PushButton;
			BN_Cancel.DialogResult = DialogResult.Cancel;
			BN_Cancel.Image = Resources.rec_unselectall;
			BN_Cancel.Location = new Point(329, 221);
			BN_Cancel.Name = "BN_Cancel";
			BN_Cancel.Size = new Size(75, 23);
			BN_Cancel.TabIndex = 18;
			BN_Cancel.Text = "取消";
			BN_OK.AccessibleRole = AccessibleRole.PushButton;
			BN_OK.DialogResult = DialogResult.OK;
			BN_OK.Image = Resources.rec_selectall;
			BN_OK.Location = new Point(248, 221);
			BN_OK.Name = "BN_OK";
			BN_OK.Size = new Size(75, 23);
			BN_OK.TabIndex = 17;
			BN_OK.Text = "确定";
			BN_OK.Click += BN_OK_Click;
			groupPanel1.CanvasColor = SystemColors.Control;
			groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			groupPanel1.Controls.Add(labelX8);
			groupPanel1.Controls.Add(t_sysFeeTranlate);
			groupPanel1.Controls.Add(labelX16);
			groupPanel1.DrawTitleBox = false;
			groupPanel1.Location = new Point(5, 6);
			groupPanel1.Name = "groupPanel1";
			groupPanel1.Size = new Size(399, 209);
			groupPanel1.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
			groupPanel1.Style.BackColorGradientAngle = 90;
			groupPanel1.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
			groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
			groupPanel1.Style.BorderBottomWidth = 1;
			groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
			groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
			groupPanel1.Style.BorderLeftWidth = 1;
			groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
			groupPanel1.Style.BorderRightWidth = 1;
			groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
			groupPanel1.Style.BorderTopWidth = 1;
			groupPanel1.Style.CornerDiameter = 4;
			groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
			groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
			groupPanel1.TabIndex = 16;
			labelX8.BackColor = Color.Transparent;
			labelX8.ForeColor = Color.Red;
			labelX8.Location = new Point(24, 18);
			labelX8.Name = "labelX8";
			labelX8.SingleLineColor = Color.Red;
			labelX8.Size = new Size(343, 34);
			labelX8.TabIndex = 68;
			labelX8.Text = "提示:可以将每笔应收金额格式化成元,角,分,本方法不可逆,请慎重使用";
			labelX8.WordWrap = true;
			t_sysFeeTranlate.DisplayMember = "Text";
			t_sysFeeTranlate.DrawMode = DrawMode.OwnerDrawFixed;
			t_sysFeeTranlate.DropDownStyle = ComboBoxStyle.DropDownList;
			t_sysFeeTranlate.FormattingEnabled = true;
			t_sysFeeTranlate.Location = new Point(167, 66);
			t_sysFeeTranlate.Name = "t_sysFeeTranlate";
			t_sysFeeTranlate.Size = new Size(150, 22);
			t_sysFeeTranlate.Style = eDotNetBarStyle.Office2003;
			t_sysFeeTranlate.TabIndex = 66;
			labelX16.BackColor = Color.Transparent;
			labelX16.Location = new Point(22, 71);
			labelX16.Name = "labelX16";
			labelX16.Size = new Size(139, 16);
			labelX16.TabIndex = 65;
			labelX16.Text = "格式化金额四舍五入到";
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(411, 253);
			base.Controls.Add(BN_Cancel);
			base.Controls.Add(BN_OK);
			base.Controls.Add(groupPanel1);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frmfeetotalformat";
			ShowIcon = false;
			ShowInTaskbar = false;
			SizeGripStyle = SizeGripStyle.Hide;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "金额格式化";
			base.Load += frmfeetotalformat_Load;
			groupPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
