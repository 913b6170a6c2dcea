namespace BrasaTro
{
    partial class frmcuifei_sendsms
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
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.t_user = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.t_mobile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.t_content = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.Lab_smssize = new DevComponents.DotNetBar.LabelX();
            this.BN_modelxz = new DevComponents.DotNetBar.ButtonX();
            this.BN_send = new DevComponents.DotNetBar.ButtonX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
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
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.t_user);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.t_mobile);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.t_content);
            this.groupPanel1.Controls.Add(this.Lab_smssize);
            this.groupPanel1.Location = new System.Drawing.Point(6, 8);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(420, 250);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(10, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(65, 20);
            this.labelX1.Text = "房间:";
            // 
            // t_user
            // 
            this.t_user.BackColor = System.Drawing.Color.Transparent;
            this.t_user.Location = new System.Drawing.Point(80, 12);
            this.t_user.Name = "t_user";
            this.t_user.Size = new System.Drawing.Size(320, 20);
            this.t_user.Text = "";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(10, 42);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(65, 20);
            this.labelX2.Text = "手机号码:";
            // 
            // t_mobile
            // 
            this.t_mobile.Location = new System.Drawing.Point(80, 42);
            this.t_mobile.Name = "t_mobile";
            this.t_mobile.Size = new System.Drawing.Size(160, 21);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(10, 72);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(65, 20);
            this.labelX3.Text = "短信内容:";
            // 
            // t_content
            // 
            this.t_content.Multiline = true;
            this.t_content.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.t_content.Location = new System.Drawing.Point(80, 72);
            this.t_content.Name = "t_content";
            this.t_content.Size = new System.Drawing.Size(320, 130);
            this.t_content.TextChanged += new System.EventHandler(this.t_content_TextChanged);
            // 
            // Lab_smssize
            // 
            this.Lab_smssize.BackColor = System.Drawing.Color.Transparent;
            this.Lab_smssize.Location = new System.Drawing.Point(80, 208);
            this.Lab_smssize.Name = "Lab_smssize";
            this.Lab_smssize.Size = new System.Drawing.Size(320, 20);
            this.Lab_smssize.Text = "当前字数: 0";
            // 
            // BN_modelxz
            // 
            this.BN_modelxz.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_modelxz.Image = global::BrasaTro.Properties.Resources.sms_send;
            this.BN_modelxz.Location = new System.Drawing.Point(6, 264);
            this.BN_modelxz.Name = "BN_modelxz";
            this.BN_modelxz.Size = new System.Drawing.Size(75, 23);
            this.BN_modelxz.Text = "选择模版";
            this.BN_modelxz.Click += new System.EventHandler(this.BN_modelxz_Click);
            // 
            // BN_send
            // 
            this.BN_send.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_send.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_send.Image = global::BrasaTro.Properties.Resources.send_sms;
            this.BN_send.Location = new System.Drawing.Point(270, 264);
            this.BN_send.Name = "BN_send";
            this.BN_send.Size = new System.Drawing.Size(75, 23);
            this.BN_send.Text = "发送";
            this.BN_send.Click += new System.EventHandler(this.BN_send_Click);
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(351, 264);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.Text = "取消";
            // 
            // frmcuifei_sendsms
            // 
            this.AcceptButton = this.BN_send;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(432, 294);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.BN_modelxz);
            this.Controls.Add(this.BN_send);
            this.Controls.Add(this.BN_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmcuifei_sendsms";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发送催费短信";
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX t_user;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX t_mobile;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX t_content;
        private DevComponents.DotNetBar.LabelX Lab_smssize;
        private DevComponents.DotNetBar.ButtonX BN_modelxz;
        private DevComponents.DotNetBar.ButtonX BN_send;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
    }
}
