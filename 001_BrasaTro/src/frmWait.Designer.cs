namespace BrasaTro
{
    partial class frmWait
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
            this.loadingCircle1 = new BrasaTro.LoadingCircle();
            this.lab_msg = new DevComponents.DotNetBar.LabelX();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = true;
            this.loadingCircle1.BackColor = System.Drawing.Color.Transparent;
            this.loadingCircle1.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle1.InnerCircleRadius = 8;
            this.loadingCircle1.Location = new System.Drawing.Point(12, 14);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 10;
            this.loadingCircle1.OuterCircleRadius = 10;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.Size = new System.Drawing.Size(40, 40);
            this.loadingCircle1.SpokeThickness = 4;
            this.loadingCircle1.StylePreset = BrasaTro.LoadingCircle.StylePresets.Firefox;
            this.loadingCircle1.TabIndex = 0;
            this.loadingCircle1.Text = "loadingCircle1";
            // 
            // lab_msg
            // 
            this.lab_msg.BackColor = System.Drawing.Color.Transparent;
            this.lab_msg.Location = new System.Drawing.Point(60, 14);
            this.lab_msg.Name = "lab_msg";
            this.lab_msg.Size = new System.Drawing.Size(220, 23);
            this.lab_msg.TabIndex = 1;
            this.lab_msg.Text = "正在处理,请稍候...";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(60, 42);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(220, 12);
            this.progressBar1.TabIndex = 2;
            // 
            // frmWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(296, 68);
            this.ControlBox = false;
            this.Controls.Add(this.loadingCircle1);
            this.Controls.Add(this.lab_msg);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmWait";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "请稍候";
            this.TopMost = true;
            this.ResumeLayout(false);
        }

        #endregion

        private BrasaTro.LoadingCircle loadingCircle1;
        private DevComponents.DotNetBar.LabelX lab_msg;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
