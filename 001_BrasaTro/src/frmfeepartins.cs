/*
 * Shows a read-only total in t_feetotal and splits it between two editable boxes, t_shijiao and
 * t_huanjiao, whose parts always add up to that total. Typing a value into either box writes the
 * total minus that value into the other box. The Enter and Leave handlers record which box has
 * focus. Each TextChanged handler checks those flags, so the change it makes to the other box does
 * not trigger a recalculation back. Callers can set is_init to fill the boxes without any
 * recalculation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Printing;
using DevComponents.DotNetBar;
using TOPReport;

namespace BrasaTro
{
    public class frmfeepartins : Form
    {
        /// <summary>
        /// While true, both TextChanged handlers return at once, so code filling the three boxes
        /// can set their text without the boxes rewriting each other.
        /// </summary>
        public bool is_init = false;
        /// <summary>
        /// Set by the Enter handlers and cleared by the Leave handlers. At most one of this flag
        /// and shijiao_status is true at any time.
        /// </summary>
        private bool huanjiao_status = false;
        private bool shijiao_status = false;
        private IContainer components = null;
        private ButtonX BN_Cancel;
        private ButtonX BN_OK;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        public DevComponents.DotNetBar.Controls.TextBoxX t_feetotal;
        private DevComponents.DotNetBar.LabelX labelX6;
        public DevComponents.DotNetBar.Controls.TextBoxX t_shijiao;
        private DevComponents.DotNetBar.LabelX labelX5;
        public DevComponents.DotNetBar.Controls.TextBoxX t_huanjiao;
        private DevComponents.DotNetBar.LabelX labelX4;
        

        public frmfeepartins()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes the Enter key click BN_OK and the Esc key click BN_Cancel. Both buttons carry a
        /// DialogResult, so either one closes the dialog with that result.
        /// </summary>
        private void frmfeepartins_Load(object sender, EventArgs e)
        {
            this.AcceptButton = this.BN_OK;
            this.CancelButton = this.BN_Cancel;
        }

        /// <summary>
        /// Derives t_shijiao from t_huanjiao. It returns while t_shijiao has focus, so the value
        /// t_shijiao_TextChanged writes here does not loop back.
        /// </summary>
        private void t_huanjiao_TextChanged(object sender, EventArgs e)
        {
            if (is_init)
            {
                return;
            }
            if (shijiao_status)
                return;

            decimal fee = Basicfs.getdecimal(this.t_feetotal.Text);
            decimal huanjiao = Basicfs.getdecimal(this.t_huanjiao.Text);

            // With a total of 100.00, entering 30 gives t_shijiao "70.00". Entering 0, a value
            // below 0, or 100 or more copies the total text into t_shijiao and resets t_huanjiao
            // to "0.00".
            if (huanjiao > 0.00m)
            {
                if (huanjiao < fee)
                {
                    this.t_shijiao.Text = (fee - huanjiao).ToString("0.00");
                }
                else
                {
                    this.t_shijiao.Text = this.t_feetotal.Text;
                    this.t_huanjiao.Text = "0.00";
                }
            }
            else
            {
                this.t_shijiao.Text = this.t_feetotal.Text;
                this.t_huanjiao.Text = "0.00";
            }
        }

        /// <summary>
        /// Mirror of t_huanjiao_TextChanged: derives t_huanjiao from t_shijiao, and skips while
        /// t_huanjiao has focus.
        /// </summary>
        private void t_shijiao_TextChanged(object sender, EventArgs e)
        {
            if (is_init)
            {
                return;
            }

            if (huanjiao_status)
                return;

            decimal fee = Basicfs.getdecimal(this.t_feetotal.Text);
            decimal shijiao = Basicfs.getdecimal(this.t_shijiao.Text);

            // With a total of 100.00, entering 40 gives t_huanjiao "60.00". Entering 0, a value
            // below 0, or 100 or more puts the total back into t_shijiao and "0.00" into
            // t_huanjiao.
            if (shijiao > 0.00m)
            {
                if (shijiao < fee)
                {
                    this.t_huanjiao.Text = (fee - shijiao).ToString("0.00");
                }
                else
                {
                    this.t_shijiao.Text = this.t_feetotal.Text;
                    this.t_huanjiao.Text = "0.00";
                }
            }
            else
            {
                this.t_shijiao.Text = this.t_feetotal.Text;
                this.t_huanjiao.Text = "0.00";
            }
        }

        private void t_huanjiao_Enter(object sender, EventArgs e)
        {
            huanjiao_status = true;
            shijiao_status = false;
        }

        /// <summary>
        /// Clearing both flags means any text change made while neither box has focus runs both
        /// handlers.
        /// </summary>
        private void t_huanjiao_Leave(object sender, EventArgs e)
        {
            huanjiao_status = false;
            shijiao_status = false;
        }

        private void t_shijiao_Enter(object sender, EventArgs e)
        {
            huanjiao_status = false;
            shijiao_status = true;
        }

        private void t_shijiao_Leave(object sender, EventArgs e)
        {
            huanjiao_status = false;
            shijiao_status = false;
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {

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
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.t_feetotal = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.t_shijiao = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.t_huanjiao = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(218, 130);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 20;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(137, 130);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 19;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.t_feetotal);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.t_shijiao);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.t_huanjiao);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(8, 6);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(283, 118);
            // 
            // 
            // 
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBackground;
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
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 18;
            // 
            // t_feetotal
            // 
            // 
            // 
            // 
            this.t_feetotal.Border.Class = "TextBoxBorder";
            this.t_feetotal.Location = new System.Drawing.Point(86, 13);
            this.t_feetotal.MaxLength = 50;
            this.t_feetotal.Name = "t_feetotal";
            this.t_feetotal.ReadOnly = true;
            this.t_feetotal.Size = new System.Drawing.Size(168, 21);
            this.t_feetotal.TabIndex = 10;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX6.Location = new System.Drawing.Point(18, 15);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(62, 16);
            this.labelX6.TabIndex = 143;
            this.labelX6.Text = "应收金额:";
            // 
            // t_shijiao
            // 
            // 
            // 
            // 
            this.t_shijiao.Border.Class = "TextBoxBorder";
            this.t_shijiao.Location = new System.Drawing.Point(86, 49);
            this.t_shijiao.MaxLength = 50;
            this.t_shijiao.Name = "t_shijiao";
            this.t_shijiao.Size = new System.Drawing.Size(168, 21);
            this.t_shijiao.TabIndex = 1;
            this.t_shijiao.Leave += new System.EventHandler(this.t_shijiao_Leave);
            this.t_shijiao.Enter += new System.EventHandler(this.t_shijiao_Enter);
            this.t_shijiao.TextChanged += new System.EventHandler(this.t_shijiao_TextChanged);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX5.Location = new System.Drawing.Point(18, 52);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(62, 16);
            this.labelX5.TabIndex = 10;
            this.labelX5.Text = "实缴金额:";
            // 
            // t_huanjiao
            // 
            // 
            // 
            // 
            this.t_huanjiao.Border.Class = "TextBoxBorder";
            this.t_huanjiao.Location = new System.Drawing.Point(86, 82);
            this.t_huanjiao.MaxLength = 50;
            this.t_huanjiao.Name = "t_huanjiao";
            this.t_huanjiao.Size = new System.Drawing.Size(168, 21);
            this.t_huanjiao.TabIndex = 2;
            this.t_huanjiao.Leave += new System.EventHandler(this.t_huanjiao_Leave);
            this.t_huanjiao.Enter += new System.EventHandler(this.t_huanjiao_Enter);
            this.t_huanjiao.TextChanged += new System.EventHandler(this.t_huanjiao_TextChanged);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX4.Location = new System.Drawing.Point(18, 84);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(62, 16);
            this.labelX4.TabIndex = 8;
            this.labelX4.Text = "缓缴金额:";
            // 
            // frmfeepartins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 159);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmfeepartins";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "分期收款";
            this.Load += new System.EventHandler(this.frmfeepartins_Load);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
