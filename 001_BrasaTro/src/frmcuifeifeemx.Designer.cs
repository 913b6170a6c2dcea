namespace BrasaTro
{
    partial class frmcuifeifeemx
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
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.table2 = new XPTable.Models.Table();
            this.lab_total = new DevComponents.DotNetBar.LabelX();
            this.BN_Close = new DevComponents.DotNetBar.ButtonX();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).BeginInit();
            this.SuspendLayout();
            // 
            // customTabControl1
            // 
            this.customTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.Controls.Add(this.tabPage2);
            this.customTabControl1.HotTrack = true;
            this.customTabControl1.Location = new System.Drawing.Point(7, 7);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(770, 360);
            this.customTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(762, 333);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "应收汇总";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.Location = new System.Drawing.Point(3, 3);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(756, 327);
            this.table1.TabIndex = 0;
            this.table1.Text = "table1";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.table2);
            this.tabPage2.Location = new System.Drawing.Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(762, 333);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "应收明细";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // table2
            // 
            this.table2.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table2.GridLines = XPTable.Models.GridLines.Both;
            this.table2.Location = new System.Drawing.Point(3, 3);
            this.table2.Name = "table2";
            this.table2.Size = new System.Drawing.Size(756, 327);
            this.table2.TabIndex = 0;
            this.table2.Text = "table2";
            // 
            // lab_total
            // 
            this.lab_total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_total.ForeColor = System.Drawing.Color.Red;
            this.lab_total.Location = new System.Drawing.Point(11, 378);
            this.lab_total.Name = "lab_total";
            this.lab_total.Size = new System.Drawing.Size(300, 20);
            this.lab_total.TabIndex = 1;
            this.lab_total.Text = "应收合计:";
            // 
            // BN_Close
            // 
            this.BN_Close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BN_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Close.Location = new System.Drawing.Point(697, 375);
            this.BN_Close.Name = "BN_Close";
            this.BN_Close.Size = new System.Drawing.Size(80, 25);
            this.BN_Close.TabIndex = 2;
            this.BN_Close.Text = "关闭";
            this.BN_Close.Click += new System.EventHandler(this.BN_Close_Click);
            // 
            // frmcuifeifeemx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 410);
            this.Controls.Add(this.BN_Close);
            this.Controls.Add(this.lab_total);
            this.Controls.Add(this.customTabControl1);
            this.MinimizeBox = false;
            this.Name = "frmcuifeifeemx";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "费用明细";
            this.Load += new System.EventHandler(this.frmcuifeifeemx_Load);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private XPTable.Models.Table table1;
        private XPTable.Models.Table table2;
        private DevComponents.DotNetBar.LabelX lab_total;
        private DevComponents.DotNetBar.ButtonX BN_Close;
    }
}
