namespace BrasaTro
{
    partial class frmyajinmx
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
            this.lab_total = new DevComponents.DotNetBar.LabelX();
            this.BN_Close = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.SuspendLayout();
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.Location = new System.Drawing.Point(7, 7);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(770, 360);
            this.table1.TabIndex = 0;
            this.table1.Text = "table1";
            // 
            // lab_total
            // 
            this.lab_total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_total.BackColor = System.Drawing.Color.Transparent;
            this.lab_total.ForeColor = System.Drawing.Color.Red;
            this.lab_total.Location = new System.Drawing.Point(9, 378);
            this.lab_total.Name = "lab_total";
            this.lab_total.Size = new System.Drawing.Size(600, 20);
            this.lab_total.TabIndex = 1;
            this.lab_total.Text = "余额:";
            // 
            // BN_Close
            // 
            this.BN_Close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BN_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Close.Location = new System.Drawing.Point(697, 375);
            this.BN_Close.Name = "BN_Close";
            this.BN_Close.Size = new System.Drawing.Size(80, 25);
            this.BN_Close.TabIndex = 2;
            this.BN_Close.Text = "关闭";
            // 
            // frmyajinmx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Close;
            this.ClientSize = new System.Drawing.Size(784, 410);
            this.Controls.Add(this.BN_Close);
            this.Controls.Add(this.lab_total);
            this.Controls.Add(this.table1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmyajinmx";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "押金明细";
            this.Load += new System.EventHandler(this.frmyajinmx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);
        }

        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.LabelX lab_total;
        private DevComponents.DotNetBar.ButtonX BN_Close;
    }
}
