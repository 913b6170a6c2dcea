namespace BrasaTro
{
    partial class frmSplash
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lab_title = new DevComponents.DotNetBar.LabelX();
            this.lab_info = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // lab_title
            // 
            this.lab_title.BackColor = System.Drawing.Color.Transparent;
            this.lab_title.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Bold);
            this.lab_title.ForeColor = System.Drawing.Color.White;
            this.lab_title.Location = new System.Drawing.Point(30, 90);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(420, 40);
            this.lab_title.TabIndex = 0;
            this.lab_title.Text = "拓扑物业管理系统";
            this.lab_title.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lab_info
            // 
            this.lab_info.BackColor = System.Drawing.Color.Transparent;
            this.lab_info.ForeColor = System.Drawing.Color.White;
            this.lab_info.Location = new System.Drawing.Point(30, 240);
            this.lab_info.Name = "lab_info";
            this.lab_info.Size = new System.Drawing.Size(420, 23);
            this.lab_info.TabIndex = 1;
            this.lab_info.Text = "系统正在启动,请稍候...";
            this.lab_info.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // frmSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.BackgroundImage = global::BrasaTro.Properties.Resources.BRASATROSPLASH;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(480, 280);
            this.Controls.Add(this.lab_title);
            this.Controls.Add(this.lab_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSplash";
            this.ResumeLayout(false);
        }

        #endregion

        private DevComponents.DotNetBar.LabelX lab_title;
        private DevComponents.DotNetBar.LabelX lab_info;
    }
}
