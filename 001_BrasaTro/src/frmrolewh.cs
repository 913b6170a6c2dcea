/*
 * A dialog with three public text boxes that outside code reads. Pressing OK closes it with
 * DialogResult.OK only when the first two boxes are non-empty. If either is empty, the click
 * handler shows a warning and keeps the form open.
 */
namespace BrasaTro
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BrasaTro.Properties;

    public class frmrolewh : Form
    {
        private ButtonX BN_Cancel;
        private ButtonX BN_OK;
        private IContainer components = null;
        private GroupPanel groupPanel1;
        private Label label1;
        private Label label2;
        private LabelX labelX1;
        private LabelX labelX4;
        private LabelX labelX5;
        /// <summary>
        /// These are public, so code outside the form can fill them before display and read them
        /// after it closes.
        /// </summary>
        public TextBoxX t_Role_ID;
        public TextBoxX t_Role_Name;
        public TextBoxX t_Role_Note;

        public frmrolewh()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// BN_OK has DialogResult.OK. Resetting DialogResult to None here cancels the close. Only
        /// the first empty box is reported. Text made only of spaces still passes, because the
        /// check compares with an empty string.
        /// </summary>
        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (this.t_Role_ID.Text == "")
            {
                MessageBox.Show("组编号不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.t_Role_ID.Focus();
                base.DialogResult = DialogResult.None;
            }
            else if (this.t_Role_Name.Text == "")
            {
                MessageBox.Show("组名称不能为空", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.t_Role_Name.Focus();
                base.DialogResult = DialogResult.None;
            }
        }

        private void frmrolewh_Load(object sender, EventArgs e)
        {
            // Enter therefore runs the OK check, and Esc closes the form with DialogResult.Cancel.
            base.AcceptButton = this.BN_OK;
            base.CancelButton = this.BN_Cancel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupPanel1 = new GroupPanel();
            this.label2 = new Label();
            this.label1 = new Label();
            this.t_Role_ID = new TextBoxX();
            this.labelX1 = new LabelX();
            this.t_Role_Note = new TextBoxX();
            this.labelX5 = new LabelX();
            this.t_Role_Name = new TextBoxX();
            this.labelX4 = new LabelX();
            this.BN_Cancel = new ButtonX();
            this.BN_OK = new ButtonX();
            this.groupPanel1.SuspendLayout();
            base.SuspendLayout();
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.label2);
            this.groupPanel1.Controls.Add(this.label1);
            this.groupPanel1.Controls.Add(this.t_Role_ID);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.t_Role_Note);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.t_Role_Name);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new Point(6, 6);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(0x128, 0x71);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackColor2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackColor;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 0x33;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(0x30, 0x31);
            this.label2.Name = "label2";
            this.label2.Size = new Size(11, 12);
            this.label2.TabIndex = 0x5b;
            this.label2.Text = "*";
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.Red;
            this.label1.Location = new Point(0x30, 0x11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(11, 12);
            this.label1.TabIndex = 90;
            this.label1.Text = "*";
            this.t_Role_ID.Border.Class = "TextBoxBorder";
            this.t_Role_ID.Location = new Point(0x44, 13);
            this.t_Role_ID.MaxLength = 50;
            this.t_Role_ID.Name = "t_Role_ID";
            this.t_Role_ID.Size = new Size(0xd3, 0x15);
            this.t_Role_ID.TabIndex = 0;
            this.labelX1.BackColor = Color.Transparent;
            this.labelX1.Location = new Point(14, 15);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(0x24, 20);
            this.labelX1.TabIndex = 15;
            this.labelX1.Text = "编号";
            this.t_Role_Note.Border.Class = "TextBoxBorder";
            this.t_Role_Note.Location = new Point(0x44, 0x4b);
            this.t_Role_Note.MaxLength = 200;
            this.t_Role_Note.Name = "t_Role_Note";
            this.t_Role_Note.Size = new Size(0xd3, 0x15);
            this.t_Role_Note.TabIndex = 2;
            this.labelX5.BackColor = Color.Transparent;
            this.labelX5.Location = new Point(14, 0x4b);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new Size(0x24, 20);
            this.labelX5.TabIndex = 8;
            this.labelX5.Text = "备注";
            this.t_Role_Name.Border.Class = "TextBoxBorder";
            this.t_Role_Name.Location = new Point(0x44, 0x2c);
            this.t_Role_Name.MaxLength = 50;
            this.t_Role_Name.Name = "t_Role_Name";
            this.t_Role_Name.Size = new Size(0xd3, 0x15);
            this.t_Role_Name.TabIndex = 1;
            this.labelX4.BackColor = Color.Transparent;
            this.labelX4.Location = new Point(14, 0x2f);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new Size(0x24, 20);
            this.labelX4.TabIndex = 2;
            this.labelX4.Text = "名称";
            this.BN_Cancel.AccessibleRole = AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = DialogResult.Cancel;
            this.BN_Cancel.Image = Resources.win_close;
            this.BN_Cancel.Location = new Point(0xe4, 0x7e);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new Size(0x4b, 0x17);
            this.BN_Cancel.TabIndex = 100;
            this.BN_Cancel.Text = "取消";
            this.BN_OK.AccessibleRole = AccessibleRole.PushButton;
            this.BN_OK.DialogResult = DialogResult.OK;
            this.BN_OK.Image = Resources.rec_selectall;
            this.BN_OK.Location = new Point(0x90, 0x7e);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new Size(0x4b, 0x17);
            this.BN_OK.TabIndex = 0x63;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new EventHandler(this.BN_OK_Click);
            base.AcceptButton = this.BN_OK;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.BN_Cancel;
            base.ClientSize = new Size(0x139, 0x9b);
            base.Controls.Add(this.BN_Cancel);
            base.Controls.Add(this.BN_OK);
            base.Controls.Add(this.groupPanel1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmrolewh";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            base.SizeGripStyle = SizeGripStyle.Hide;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "组维护";
            base.Load += new EventHandler(this.frmrolewh_Load);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
