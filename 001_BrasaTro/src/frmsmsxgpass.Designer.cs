namespace BrasaTro
{
    partial class frmsmsxgpass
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
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.t_pass_newrep = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.t_pass_new = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.t_pass_old = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupBox7.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox7
            // 
            this.groupBox7.BackColor = System.Drawing.Color.Transparent;
            this.groupBox7.Controls.Add(this.t_pass_newrep);
            this.groupBox7.Controls.Add(this.labelX1);
            this.groupBox7.Controls.Add(this.t_pass_new);
            this.groupBox7.Controls.Add(this.t_pass_old);
            this.groupBox7.Controls.Add(this.labelX11);
            this.groupBox7.Controls.Add(this.labelX9);
            this.groupBox7.Location = new System.Drawing.Point(10, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(300, 123);
            this.groupBox7.TabIndex = 62;
            this.groupBox7.TabStop = false;
            // 
            // t_pass_newrep
            // 
            this.t_pass_newrep.Border.Class = "TextBoxBorder";
            this.t_pass_newrep.Location = new System.Drawing.Point(99, 84);
            this.t_pass_newrep.Name = "t_pass_newrep";
            this.t_pass_newrep.Size = new System.Drawing.Size(154, 21);
            this.t_pass_newrep.TabIndex = 64;
            this.t_pass_newrep.PasswordChar = '*';
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(16, 89);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(72, 16);
            this.labelX1.TabIndex = 63;
            this.labelX1.Text = "确认新密码";
            // 
            // t_pass_new
            // 
            this.t_pass_new.Border.Class = "TextBoxBorder";
            this.t_pass_new.Location = new System.Drawing.Point(99, 53);
            this.t_pass_new.Name = "t_pass_new";
            this.t_pass_new.Size = new System.Drawing.Size(154, 21);
            this.t_pass_new.TabIndex = 60;
            this.t_pass_new.PasswordChar = '*';
            // 
            // t_pass_old
            // 
            this.t_pass_old.Border.Class = "TextBoxBorder";
            this.t_pass_old.Location = new System.Drawing.Point(99, 21);
            this.t_pass_old.Name = "t_pass_old";
            this.t_pass_old.Size = new System.Drawing.Size(154, 21);
            this.t_pass_old.TabIndex = 59;
            this.t_pass_old.PasswordChar = '*';
            // 
            // labelX11
            // 
            this.labelX11.Location = new System.Drawing.Point(16, 57);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(72, 16);
            this.labelX11.TabIndex = 58;
            this.labelX11.Text = "新密码";
            // 
            // labelX9
            // 
            this.labelX9.Location = new System.Drawing.Point(16, 25);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(72, 16);
            this.labelX9.TabIndex = 8;
            this.labelX9.Text = "原密码:";
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(236, 139);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 76;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(155, 139);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 75;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // frmsmsxgpass
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(329, 174);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupBox7);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmsmsxgpass";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "网络短信密码修改";
            this.Activated += new System.EventHandler(this.frmsmsxgpass_Activated);
            this.Load += new System.EventHandler(this.frmsmsxgpass_Load);
            this.groupBox7.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox7;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.TextBoxX t_pass_new;
        public DevComponents.DotNetBar.Controls.TextBoxX t_pass_old;
        public DevComponents.DotNetBar.Controls.TextBoxX t_pass_newrep;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
    }
}
