namespace BrasaTro
{
    partial class frmsmsreg
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.CORP_NOTE = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.CORP_EMAIL = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.CORP_LXRTEL = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.CORP_MAN = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.CORP_TEL = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.CORP_ADDR = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CORP_NAME = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SMS_LOGINID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BN_close = new DevComponents.DotNetBar.ButtonX();
            this.BN_ok = new DevComponents.DotNetBar.ButtonX();
            this.loadingCircle1 = new LoadingCircle();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.CORP_NOTE);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.CORP_EMAIL);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.CORP_LXRTEL);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.CORP_MAN);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.CORP_TEL);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.CORP_ADDR);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.CORP_NAME);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.SMS_LOGINID);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(7, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(367, 240);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(68, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(11, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "*";
            // 
            // CORP_NOTE
            // 
            this.CORP_NOTE.Location = new System.Drawing.Point(83, 205);
            this.CORP_NOTE.Name = "CORP_NOTE";
            this.CORP_NOTE.Size = new System.Drawing.Size(270, 21);
            this.CORP_NOTE.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 208);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "备注";
            // 
            // CORP_EMAIL
            // 
            this.CORP_EMAIL.Location = new System.Drawing.Point(83, 178);
            this.CORP_EMAIL.Name = "CORP_EMAIL";
            this.CORP_EMAIL.Size = new System.Drawing.Size(270, 21);
            this.CORP_EMAIL.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 181);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "电子邮箱";
            // 
            // CORP_LXRTEL
            // 
            this.CORP_LXRTEL.Location = new System.Drawing.Point(83, 151);
            this.CORP_LXRTEL.Name = "CORP_LXRTEL";
            this.CORP_LXRTEL.Size = new System.Drawing.Size(270, 21);
            this.CORP_LXRTEL.TabIndex = 11;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 154);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "联系电话";
            // 
            // CORP_MAN
            // 
            this.CORP_MAN.Location = new System.Drawing.Point(83, 124);
            this.CORP_MAN.Name = "CORP_MAN";
            this.CORP_MAN.Size = new System.Drawing.Size(270, 21);
            this.CORP_MAN.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 127);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "联系人";
            // 
            // CORP_TEL
            // 
            this.CORP_TEL.Location = new System.Drawing.Point(83, 97);
            this.CORP_TEL.Name = "CORP_TEL";
            this.CORP_TEL.Size = new System.Drawing.Size(270, 21);
            this.CORP_TEL.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "电话";
            // 
            // CORP_ADDR
            // 
            this.CORP_ADDR.Location = new System.Drawing.Point(83, 70);
            this.CORP_ADDR.Name = "CORP_ADDR";
            this.CORP_ADDR.Size = new System.Drawing.Size(270, 21);
            this.CORP_ADDR.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "公司地址";
            // 
            // CORP_NAME
            // 
            this.CORP_NAME.Location = new System.Drawing.Point(83, 43);
            this.CORP_NAME.Name = "CORP_NAME";
            this.CORP_NAME.Size = new System.Drawing.Size(270, 21);
            this.CORP_NAME.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "公司名称";
            // 
            // SMS_LOGINID
            // 
            this.SMS_LOGINID.Location = new System.Drawing.Point(83, 16);
            this.SMS_LOGINID.Name = "SMS_LOGINID";
            this.SMS_LOGINID.Size = new System.Drawing.Size(270, 21);
            this.SMS_LOGINID.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "登录账号";
            // 
            // BN_close
            // 
            this.BN_close.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_close.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_close.Location = new System.Drawing.Point(299, 251);
            this.BN_close.Name = "BN_close";
            this.BN_close.Size = new System.Drawing.Size(75, 23);
            this.BN_close.TabIndex = 78;
            this.BN_close.Text = "取消";
            this.BN_close.Click += new System.EventHandler(this.BN_close_Click);
            // 
            // BN_ok
            // 
            this.BN_ok.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_ok.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_ok.Location = new System.Drawing.Point(218, 251);
            this.BN_ok.Name = "BN_ok";
            this.BN_ok.Size = new System.Drawing.Size(75, 23);
            this.BN_ok.TabIndex = 77;
            this.BN_ok.Text = "确定";
            this.BN_ok.Click += new System.EventHandler(this.BN_ok_Click);
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = true;
            this.loadingCircle1.BackColor = System.Drawing.Color.Transparent;
            this.loadingCircle1.Color = System.Drawing.Color.DarkOrange;
            this.loadingCircle1.InnerCircleRadius = 6;
            this.loadingCircle1.Location = new System.Drawing.Point(162, 251);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 9;
            this.loadingCircle1.OuterCircleRadius = 7;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.Size = new System.Drawing.Size(23, 23);
            this.loadingCircle1.SpokeThickness = 4;
            this.loadingCircle1.StylePreset = LoadingCircle.StylePresets.Firefox;
            this.loadingCircle1.TabIndex = 79;
            this.loadingCircle1.Text = "loadingCircle1";
            // 
            // frmsmsreg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 284);
            this.Controls.Add(this.loadingCircle1);
            this.Controls.Add(this.BN_close);
            this.Controls.Add(this.BN_ok);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmsmsreg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "账号注册";
            this.Load += new System.EventHandler(this.frmsmsreg_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox CORP_NOTE;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox CORP_EMAIL;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox CORP_LXRTEL;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox CORP_MAN;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox CORP_TEL;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox CORP_ADDR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox CORP_NAME;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox SMS_LOGINID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private DevComponents.DotNetBar.ButtonX BN_close;
        private DevComponents.DotNetBar.ButtonX BN_ok;
        private LoadingCircle loadingCircle1;
    }
}
