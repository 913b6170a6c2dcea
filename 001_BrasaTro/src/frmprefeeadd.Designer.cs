namespace BrasaTro
{
    partial class frmprefeeadd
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
            this.fee_date = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.BN_seluserid = new DevComponents.DotNetBar.ButtonX();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbx_IsPrint = new System.Windows.Forms.CheckBox();
            this.t_payment = new System.Windows.Forms.ComboBox();
            this.lab_feepayment = new System.Windows.Forms.Label();
            this.pft_id = new System.Windows.Forms.ComboBox();
            this.fee_man = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.fee_pzid = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.user_id = new System.Windows.Forms.TextBox();
            this.lab_feename = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.fee_desp = new System.Windows.Forms.TextBox();
            this.lab_feedesp = new System.Windows.Forms.Label();
            this.fee_amount = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.label5 = new System.Windows.Forms.Label();
            this.user_name = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.user_name);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.fee_date);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.BN_seluserid);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.cbx_IsPrint);
            this.groupBox1.Controls.Add(this.t_payment);
            this.groupBox1.Controls.Add(this.lab_feepayment);
            this.groupBox1.Controls.Add(this.pft_id);
            this.groupBox1.Controls.Add(this.fee_man);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.fee_pzid);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.user_id);
            this.groupBox1.Controls.Add(this.lab_feename);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.fee_desp);
            this.groupBox1.Controls.Add(this.lab_feedesp);
            this.groupBox1.Controls.Add(this.fee_amount);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(341, 313);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // fee_date
            // 
            this.fee_date.CustomFormat = "yyyy-MM-dd";
            this.fee_date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fee_date.Location = new System.Drawing.Point(114, 200);
            this.fee_date.Name = "fee_date";
            this.fee_date.Size = new System.Drawing.Size(183, 21);
            this.fee_date.TabIndex = 138;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 202);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 137;
            this.label3.Text = "收(支)款日期";
            // 
            // BN_seluserid
            // 
            this.BN_seluserid.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_seluserid.Image = global::BrasaTro.Properties.Resources.usersel;
            this.BN_seluserid.Location = new System.Drawing.Point(300, 20);
            this.BN_seluserid.Name = "BN_seluserid";
            this.BN_seluserid.Size = new System.Drawing.Size(25, 22);
            this.BN_seluserid.TabIndex = 136;
            this.BN_seluserid.Click += new System.EventHandler(this.BN_seluserid_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(96, 140);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 22;
            this.label11.Text = "*";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(96, 111);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(11, 12);
            this.label9.TabIndex = 21;
            this.label9.Text = "*";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(96, 79);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 12);
            this.label8.TabIndex = 20;
            this.label8.Text = "*";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Red;
            this.label10.Location = new System.Drawing.Point(96, 26);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(11, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "*";
            // 
            // cbx_IsPrint
            // 
            this.cbx_IsPrint.AutoSize = true;
            this.cbx_IsPrint.Location = new System.Drawing.Point(100, 287);
            this.cbx_IsPrint.Name = "cbx_IsPrint";
            this.cbx_IsPrint.Size = new System.Drawing.Size(72, 16);
            this.cbx_IsPrint.TabIndex = 16;
            this.cbx_IsPrint.Text = "打印单据";
            this.cbx_IsPrint.UseVisualStyleBackColor = true;
            this.cbx_IsPrint.CheckedChanged += new System.EventHandler(this.cbx_IsPrint_CheckedChanged);
            // 
            // t_payment
            // 
            this.t_payment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_payment.FormattingEnabled = true;
            this.t_payment.Location = new System.Drawing.Point(114, 259);
            this.t_payment.Name = "t_payment";
            this.t_payment.Size = new System.Drawing.Size(183, 20);
            this.t_payment.TabIndex = 15;
            // 
            // lab_feepayment
            // 
            this.lab_feepayment.AutoSize = true;
            this.lab_feepayment.Location = new System.Drawing.Point(18, 260);
            this.lab_feepayment.Name = "lab_feepayment";
            this.lab_feepayment.Size = new System.Drawing.Size(53, 12);
            this.lab_feepayment.TabIndex = 14;
            this.lab_feepayment.Text = "退款方式";
            // 
            // pft_id
            // 
            this.pft_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pft_id.FormattingEnabled = true;
            this.pft_id.Location = new System.Drawing.Point(114, 76);
            this.pft_id.Name = "pft_id";
            this.pft_id.Size = new System.Drawing.Size(183, 20);
            this.pft_id.TabIndex = 7;
            this.pft_id.SelectedIndexChanged += new System.EventHandler(this.pft_id_SelectedIndexChanged);
            // 
            // fee_man
            // 
            this.fee_man.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_man.FormattingEnabled = true;
            this.fee_man.Location = new System.Drawing.Point(114, 229);
            this.fee_man.Name = "fee_man";
            this.fee_man.Size = new System.Drawing.Size(183, 20);
            this.fee_man.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(18, 230);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 12;
            this.label6.Text = "经手人";
            // 
            // fee_pzid
            // 
            this.fee_pzid.Location = new System.Drawing.Point(114, 169);
            this.fee_pzid.Name = "fee_pzid";
            this.fee_pzid.Size = new System.Drawing.Size(183, 21);
            this.fee_pzid.TabIndex = 11;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 171);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "凭证号";
            // 
            // user_id
            // 
            this.user_id.Enabled = false;
            this.user_id.Location = new System.Drawing.Point(114, 21);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(183, 21);
            this.user_id.TabIndex = 9;
            // 
            // lab_feename
            // 
            this.lab_feename.AutoSize = true;
            this.lab_feename.Location = new System.Drawing.Point(18, 81);
            this.lab_feename.Name = "lab_feename";
            this.lab_feename.Size = new System.Drawing.Size(77, 12);
            this.lab_feename.TabIndex = 8;
            this.lab_feename.Text = "收(支)款项目";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(18, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "房间编号";
            // 
            // fee_desp
            // 
            this.fee_desp.Location = new System.Drawing.Point(114, 138);
            this.fee_desp.Name = "fee_desp";
            this.fee_desp.Size = new System.Drawing.Size(183, 21);
            this.fee_desp.TabIndex = 5;
            // 
            // lab_feedesp
            // 
            this.lab_feedesp.AutoSize = true;
            this.lab_feedesp.Location = new System.Drawing.Point(18, 141);
            this.lab_feedesp.Name = "lab_feedesp";
            this.lab_feedesp.Size = new System.Drawing.Size(77, 12);
            this.lab_feedesp.TabIndex = 4;
            this.lab_feedesp.Text = "收(支)款事由";
            // 
            // fee_amount
            // 
            this.fee_amount.Location = new System.Drawing.Point(114, 107);
            this.fee_amount.Name = "fee_amount";
            this.fee_amount.Size = new System.Drawing.Size(183, 21);
            this.fee_amount.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "金额";
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(273, 322);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 23;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(192, 322);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 22;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(96, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 141;
            this.label5.Text = "*";
            // 
            // user_name
            // 
            this.user_name.Enabled = false;
            this.user_name.Location = new System.Drawing.Point(114, 48);
            this.user_name.Name = "user_name";
            this.user_name.Size = new System.Drawing.Size(183, 21);
            this.user_name.TabIndex = 140;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 139;
            this.label7.Text = "客户名称";
            // 
            // frmprefeeadd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(365, 350);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmprefeeadd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "押金(预收款)";
            this.Load += new System.EventHandler(this.frmprefeeadd_Load);
            this.Activated += new System.EventHandler(this.frmprefeeadd_Activated);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.ButtonX BN_seluserid;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.CheckBox cbx_IsPrint;
        public System.Windows.Forms.ComboBox t_payment;
        public System.Windows.Forms.ComboBox pft_id;
        public System.Windows.Forms.ComboBox fee_man;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox fee_pzid;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox user_id;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox fee_desp;
        public System.Windows.Forms.TextBox fee_amount;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label lab_feename;
        public System.Windows.Forms.Label lab_feepayment;
        public System.Windows.Forms.Label lab_feedesp;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.DateTimePicker fee_date;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox user_name;
        private System.Windows.Forms.Label label7;
    }
}
