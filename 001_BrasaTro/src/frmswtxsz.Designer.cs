namespace BrasaTro
{
    partial class frmswtxsz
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.t_ysdq_maxdays = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.t_sfdq_maxdays = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.t_khht_maxdays = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.t_cwht_maxdays = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.labelX1);
            this.groupBox1.Controls.Add(this.t_ysdq_maxdays);
            this.groupBox1.Controls.Add(this.labelX5);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.t_sfdq_maxdays);
            this.groupBox1.Controls.Add(this.labelX6);
            this.groupBox1.Controls.Add(this.labelX3);
            this.groupBox1.Controls.Add(this.t_khht_maxdays);
            this.groupBox1.Controls.Add(this.labelX7);
            this.groupBox1.Controls.Add(this.labelX4);
            this.groupBox1.Controls.Add(this.t_cwht_maxdays);
            this.groupBox1.Controls.Add(this.labelX8);
            this.groupBox1.Controls.Add(this.labelX9);
            this.groupBox1.Location = new System.Drawing.Point(10, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(300, 178);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "到期前提醒天数";
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(16, 27);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(120, 16);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "应收费用到期提醒:";
            // 
            // t_ysdq_maxdays
            // 
            this.t_ysdq_maxdays.Border.Class = "TextBoxBorder";
            this.t_ysdq_maxdays.Location = new System.Drawing.Point(140, 24);
            this.t_ysdq_maxdays.MaxLength = 5;
            this.t_ysdq_maxdays.Name = "t_ysdq_maxdays";
            this.t_ysdq_maxdays.Size = new System.Drawing.Size(80, 21);
            this.t_ysdq_maxdays.TabIndex = 1;
            // 
            // labelX5
            // 
            this.labelX5.Location = new System.Drawing.Point(226, 27);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(40, 16);
            this.labelX5.TabIndex = 2;
            this.labelX5.Text = "天内";
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(16, 58);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(120, 16);
            this.labelX2.TabIndex = 3;
            this.labelX2.Text = "费用到期提醒:";
            // 
            // t_sfdq_maxdays
            // 
            this.t_sfdq_maxdays.Border.Class = "TextBoxBorder";
            this.t_sfdq_maxdays.Location = new System.Drawing.Point(140, 55);
            this.t_sfdq_maxdays.MaxLength = 5;
            this.t_sfdq_maxdays.Name = "t_sfdq_maxdays";
            this.t_sfdq_maxdays.Size = new System.Drawing.Size(80, 21);
            this.t_sfdq_maxdays.TabIndex = 4;
            // 
            // labelX6
            // 
            this.labelX6.Location = new System.Drawing.Point(226, 58);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(40, 16);
            this.labelX6.TabIndex = 5;
            this.labelX6.Text = "天内";
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(16, 89);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(120, 16);
            this.labelX3.TabIndex = 6;
            this.labelX3.Text = "客户合同到期提醒:";
            // 
            // t_khht_maxdays
            // 
            this.t_khht_maxdays.Border.Class = "TextBoxBorder";
            this.t_khht_maxdays.Location = new System.Drawing.Point(140, 86);
            this.t_khht_maxdays.MaxLength = 5;
            this.t_khht_maxdays.Name = "t_khht_maxdays";
            this.t_khht_maxdays.Size = new System.Drawing.Size(80, 21);
            this.t_khht_maxdays.TabIndex = 7;
            // 
            // labelX7
            // 
            this.labelX7.Location = new System.Drawing.Point(226, 89);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(40, 16);
            this.labelX7.TabIndex = 8;
            this.labelX7.Text = "天内";
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(16, 120);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(120, 16);
            this.labelX4.TabIndex = 9;
            this.labelX4.Text = "车位合同到期提醒:";
            // 
            // t_cwht_maxdays
            // 
            this.t_cwht_maxdays.Border.Class = "TextBoxBorder";
            this.t_cwht_maxdays.Location = new System.Drawing.Point(140, 117);
            this.t_cwht_maxdays.MaxLength = 5;
            this.t_cwht_maxdays.Name = "t_cwht_maxdays";
            this.t_cwht_maxdays.Size = new System.Drawing.Size(80, 21);
            this.t_cwht_maxdays.TabIndex = 10;
            // 
            // labelX8
            // 
            this.labelX8.Location = new System.Drawing.Point(226, 120);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(40, 16);
            this.labelX8.TabIndex = 11;
            this.labelX8.Text = "天内";
            // 
            // labelX9
            // 
            this.labelX9.Location = new System.Drawing.Point(16, 150);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(270, 16);
            this.labelX9.TabIndex = 12;
            this.labelX9.Text = "到期日期在设定天数内或已过期的事务将被提醒";
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(236, 194);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 14;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(155, 194);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 13;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // frmswtxsz
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(322, 228);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmswtxsz";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "提醒设置";
            this.Load += new System.EventHandler(this.frmswtxsz_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmswtxsz_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.TextBoxX t_ysdq_maxdays;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.Controls.TextBoxX t_sfdq_maxdays;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX3;
        public DevComponents.DotNetBar.Controls.TextBoxX t_khht_maxdays;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX4;
        public DevComponents.DotNetBar.Controls.TextBoxX t_cwht_maxdays;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
    }
}
