namespace BrasaTro
{
    partial class frmfeeback_select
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
            this.feeback_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.feeback_xx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.fee_ss = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.fph_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.feeback_note);
            this.groupBox1.Controls.Add(this.labelX5);
            this.groupBox1.Controls.Add(this.feeback_xx);
            this.groupBox1.Controls.Add(this.labelX4);
            this.groupBox1.Controls.Add(this.fee_ss);
            this.groupBox1.Controls.Add(this.labelX3);
            this.groupBox1.Controls.Add(this.fph_id);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.user_id);
            this.groupBox1.Controls.Add(this.labelX1);
            this.groupBox1.Location = new System.Drawing.Point(10, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 190);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(16, 25);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(72, 16);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "房间编号";
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(94, 21);
            this.user_id.Name = "user_id";
            this.user_id.ReadOnly = true;
            this.user_id.Size = new System.Drawing.Size(230, 21);
            this.user_id.TabIndex = 2;
            this.user_id.TabStop = false;
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(16, 53);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(72, 16);
            this.labelX2.TabIndex = 3;
            this.labelX2.Text = "流水号";
            // 
            // fph_id
            // 
            this.fph_id.Border.Class = "TextBoxBorder";
            this.fph_id.Location = new System.Drawing.Point(94, 49);
            this.fph_id.Name = "fph_id";
            this.fph_id.ReadOnly = true;
            this.fph_id.Size = new System.Drawing.Size(230, 21);
            this.fph_id.TabIndex = 4;
            this.fph_id.TabStop = false;
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(16, 81);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(72, 16);
            this.labelX3.TabIndex = 5;
            this.labelX3.Text = "金额";
            // 
            // fee_ss
            // 
            this.fee_ss.Border.Class = "TextBoxBorder";
            this.fee_ss.ForeColor = System.Drawing.Color.Red;
            this.fee_ss.Location = new System.Drawing.Point(94, 77);
            this.fee_ss.Name = "fee_ss";
            this.fee_ss.ReadOnly = true;
            this.fee_ss.Size = new System.Drawing.Size(230, 21);
            this.fee_ss.TabIndex = 6;
            this.fee_ss.TabStop = false;
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(16, 109);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(72, 16);
            this.labelX4.TabIndex = 7;
            this.labelX4.Text = "撤销方式";
            // 
            // feeback_xx
            // 
            this.feeback_xx.DisplayMember = "Text";
            this.feeback_xx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.feeback_xx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.feeback_xx.FormattingEnabled = true;
            this.feeback_xx.Items.AddRange(new object[] {
            "撤销流水,费用退回应收"});
            this.feeback_xx.Location = new System.Drawing.Point(94, 105);
            this.feeback_xx.Name = "feeback_xx";
            this.feeback_xx.Size = new System.Drawing.Size(230, 22);
            this.feeback_xx.TabIndex = 8;
            // 
            // labelX5
            // 
            this.labelX5.Location = new System.Drawing.Point(16, 137);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(72, 16);
            this.labelX5.TabIndex = 9;
            this.labelX5.Text = "撤销原因";
            // 
            // feeback_note
            // 
            this.feeback_note.Border.Class = "TextBoxBorder";
            this.feeback_note.Location = new System.Drawing.Point(94, 133);
            this.feeback_note.MaxLength = 50;
            this.feeback_note.Multiline = true;
            this.feeback_note.Name = "feeback_note";
            this.feeback_note.Size = new System.Drawing.Size(230, 44);
            this.feeback_note.TabIndex = 0;
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(275, 206);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 11;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(194, 206);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 10;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // frmfeeback_select
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(362, 240);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmfeeback_select";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收费撤销";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        public DevComponents.DotNetBar.Controls.TextBoxX user_id;
        public DevComponents.DotNetBar.Controls.TextBoxX fph_id;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_ss;
        public DevComponents.DotNetBar.Controls.ComboBoxEx feeback_xx;
        public DevComponents.DotNetBar.Controls.TextBoxX feeback_note;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
    }
}
