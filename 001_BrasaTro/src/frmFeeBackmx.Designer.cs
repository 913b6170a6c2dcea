namespace BrasaTro
{
    partial class frmFeeBackmx
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.table1 = new XPTable.Models.Table();
            this.P_Bottom = new DevComponents.DotNetBar.PanelEx();
            this.lab_total = new DevComponents.DotNetBar.LabelX();
            this.BN_Close = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.P_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Solid;
            this.table1.Location = new System.Drawing.Point(0, 0);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(960, 326);
            this.table1.TabIndex = 0;
            this.table1.Text = "table1";
            // 
            // P_Bottom
            // 
            this.P_Bottom.CanvasColor = System.Drawing.SystemColors.Control;
            this.P_Bottom.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.P_Bottom.Controls.Add(this.lab_total);
            this.P_Bottom.Controls.Add(this.BN_Close);
            this.P_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.P_Bottom.Location = new System.Drawing.Point(0, 326);
            this.P_Bottom.Name = "P_Bottom";
            this.P_Bottom.Size = new System.Drawing.Size(960, 36);
            this.P_Bottom.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.P_Bottom.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.P_Bottom.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.P_Bottom.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.P_Bottom.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.P_Bottom.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.P_Bottom.Style.GradientAngle = 90;
            this.P_Bottom.TabIndex = 1;
            // 
            // lab_total
            // 
            this.lab_total.BackColor = System.Drawing.Color.Transparent;
            this.lab_total.ForeColor = System.Drawing.Color.Blue;
            this.lab_total.Location = new System.Drawing.Point(8, 8);
            this.lab_total.Name = "lab_total";
            this.lab_total.Size = new System.Drawing.Size(600, 20);
            this.lab_total.TabIndex = 0;
            // 
            // BN_Close
            // 
            this.BN_Close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BN_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Close.Image = BrasaTro.Properties.Resources.win_close;
            this.BN_Close.Location = new System.Drawing.Point(876, 6);
            this.BN_Close.Name = "BN_Close";
            this.BN_Close.Size = new System.Drawing.Size(75, 23);
            this.BN_Close.TabIndex = 1;
            this.BN_Close.Text = "关闭";
            // 
            // frmFeeBackmx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Close;
            this.ClientSize = new System.Drawing.Size(960, 362);
            this.Controls.Add(this.table1);
            this.Controls.Add(this.P_Bottom);
            this.MinimizeBox = false;
            this.Name = "frmFeeBackmx";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "费用明细";
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.P_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.PanelEx P_Bottom;
        private DevComponents.DotNetBar.LabelX lab_total;
        private DevComponents.DotNetBar.ButtonX BN_Close;
    }
}
