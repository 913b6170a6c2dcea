namespace BrasaTro
{
    partial class frmPrintPageSetup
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
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.t_title = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.c_printer = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.c_papersize = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.c_papersource = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.c_orientation = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.t_margin_top = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.t_margin_bottom = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.t_margin_left = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.t_margin_right = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.labelX1);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.labelX3);
            this.groupBox1.Controls.Add(this.labelX4);
            this.groupBox1.Controls.Add(this.labelX5);
            this.groupBox1.Controls.Add(this.t_title);
            this.groupBox1.Controls.Add(this.c_printer);
            this.groupBox1.Controls.Add(this.c_papersize);
            this.groupBox1.Controls.Add(this.c_papersource);
            this.groupBox1.Controls.Add(this.c_orientation);
            this.groupBox1.Controls.Add(this.labelX6);
            this.groupBox1.Controls.Add(this.t_margin_top);
            this.groupBox1.Controls.Add(this.labelX7);
            this.groupBox1.Controls.Add(this.t_margin_bottom);
            this.groupBox1.Controls.Add(this.labelX8);
            this.groupBox1.Controls.Add(this.t_margin_left);
            this.groupBox1.Controls.Add(this.labelX9);
            this.groupBox1.Controls.Add(this.t_margin_right);
            this.groupBox1.Location = new System.Drawing.Point(10, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(340, 236);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // labelX1
            // 
            this.labelX1.Location = new System.Drawing.Point(16, 23);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(72, 16);
            this.labelX1.TabIndex = 1;
            this.labelX1.Text = "报表标题";
            // 
            // t_title
            // 
            this.t_title.Border.Class = "TextBoxBorder";
            this.t_title.Location = new System.Drawing.Point(100, 20);
            this.t_title.Name = "t_title";
            this.t_title.Size = new System.Drawing.Size(220, 21);
            this.t_title.TabIndex = 2;
            // 
            // labelX2
            // 
            this.labelX2.Location = new System.Drawing.Point(16, 53);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(72, 16);
            this.labelX2.TabIndex = 3;
            this.labelX2.Text = "打印机";
            // 
            // c_printer
            // 
            this.c_printer.DisplayMember = "Text";
            this.c_printer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.c_printer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_printer.FormattingEnabled = true;
            this.c_printer.ItemHeight = 15;
            this.c_printer.Location = new System.Drawing.Point(100, 50);
            this.c_printer.Name = "c_printer";
            this.c_printer.Size = new System.Drawing.Size(220, 21);
            this.c_printer.TabIndex = 4;
            this.c_printer.SelectedIndexChanged += new System.EventHandler(this.c_printer_SelectedIndexChanged);
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(16, 83);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(72, 16);
            this.labelX3.TabIndex = 5;
            this.labelX3.Text = "纸张";
            // 
            // c_papersize
            // 
            this.c_papersize.DisplayMember = "Text";
            this.c_papersize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.c_papersize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_papersize.FormattingEnabled = true;
            this.c_papersize.ItemHeight = 15;
            this.c_papersize.Location = new System.Drawing.Point(100, 80);
            this.c_papersize.Name = "c_papersize";
            this.c_papersize.Size = new System.Drawing.Size(220, 21);
            this.c_papersize.TabIndex = 6;
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(16, 113);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(72, 16);
            this.labelX4.TabIndex = 7;
            this.labelX4.Text = "纸张来源";
            // 
            // c_papersource
            // 
            this.c_papersource.DisplayMember = "Text";
            this.c_papersource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.c_papersource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_papersource.FormattingEnabled = true;
            this.c_papersource.ItemHeight = 15;
            this.c_papersource.Location = new System.Drawing.Point(100, 110);
            this.c_papersource.Name = "c_papersource";
            this.c_papersource.Size = new System.Drawing.Size(220, 21);
            this.c_papersource.TabIndex = 8;
            // 
            // labelX5
            // 
            this.labelX5.Location = new System.Drawing.Point(16, 143);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(72, 16);
            this.labelX5.TabIndex = 9;
            this.labelX5.Text = "打印方向";
            // 
            // c_orientation
            // 
            this.c_orientation.DisplayMember = "Text";
            this.c_orientation.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.c_orientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.c_orientation.FormattingEnabled = true;
            this.c_orientation.ItemHeight = 15;
            this.c_orientation.Items.AddRange(new object[] {
            "纵向",
            "横向"});
            this.c_orientation.Location = new System.Drawing.Point(100, 140);
            this.c_orientation.Name = "c_orientation";
            this.c_orientation.Size = new System.Drawing.Size(220, 21);
            this.c_orientation.TabIndex = 10;
            // 
            // labelX6
            // 
            this.labelX6.Location = new System.Drawing.Point(16, 173);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(80, 16);
            this.labelX6.TabIndex = 11;
            this.labelX6.Text = "上边距(毫米)";
            // 
            // t_margin_top
            // 
            this.t_margin_top.Border.Class = "TextBoxBorder";
            this.t_margin_top.Location = new System.Drawing.Point(100, 170);
            this.t_margin_top.Name = "t_margin_top";
            this.t_margin_top.Size = new System.Drawing.Size(60, 21);
            this.t_margin_top.TabIndex = 12;
            // 
            // labelX7
            // 
            this.labelX7.Location = new System.Drawing.Point(176, 173);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(80, 16);
            this.labelX7.TabIndex = 13;
            this.labelX7.Text = "下边距(毫米)";
            // 
            // t_margin_bottom
            // 
            this.t_margin_bottom.Border.Class = "TextBoxBorder";
            this.t_margin_bottom.Location = new System.Drawing.Point(260, 170);
            this.t_margin_bottom.Name = "t_margin_bottom";
            this.t_margin_bottom.Size = new System.Drawing.Size(60, 21);
            this.t_margin_bottom.TabIndex = 14;
            // 
            // labelX8
            // 
            this.labelX8.Location = new System.Drawing.Point(16, 203);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(80, 16);
            this.labelX8.TabIndex = 15;
            this.labelX8.Text = "左边距(毫米)";
            // 
            // t_margin_left
            // 
            this.t_margin_left.Border.Class = "TextBoxBorder";
            this.t_margin_left.Location = new System.Drawing.Point(100, 200);
            this.t_margin_left.Name = "t_margin_left";
            this.t_margin_left.Size = new System.Drawing.Size(60, 21);
            this.t_margin_left.TabIndex = 16;
            // 
            // labelX9
            // 
            this.labelX9.Location = new System.Drawing.Point(176, 203);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(80, 16);
            this.labelX9.TabIndex = 17;
            this.labelX9.Text = "右边距(毫米)";
            // 
            // t_margin_right
            // 
            this.t_margin_right.Border.Class = "TextBoxBorder";
            this.t_margin_right.Location = new System.Drawing.Point(260, 200);
            this.t_margin_right.Name = "t_margin_right";
            this.t_margin_right.Size = new System.Drawing.Size(60, 21);
            this.t_margin_right.TabIndex = 18;
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Location = new System.Drawing.Point(194, 252);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 30;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Location = new System.Drawing.Point(275, 252);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 31;
            this.BN_Cancel.Text = "取消";
            // 
            // frmPrintPageSetup
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(362, 286);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrintPageSetup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印设置";
            this.Load += new System.EventHandler(this.frmPrintPageSetup_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX5;
        public DevComponents.DotNetBar.Controls.TextBoxX t_title;
        public DevComponents.DotNetBar.Controls.ComboBoxEx c_printer;
        public DevComponents.DotNetBar.Controls.ComboBoxEx c_papersize;
        public DevComponents.DotNetBar.Controls.ComboBoxEx c_papersource;
        public DevComponents.DotNetBar.Controls.ComboBoxEx c_orientation;
        private DevComponents.DotNetBar.LabelX labelX6;
        public DevComponents.DotNetBar.Controls.TextBoxX t_margin_top;
        private DevComponents.DotNetBar.LabelX labelX7;
        public DevComponents.DotNetBar.Controls.TextBoxX t_margin_bottom;
        private DevComponents.DotNetBar.LabelX labelX8;
        public DevComponents.DotNetBar.Controls.TextBoxX t_margin_left;
        private DevComponents.DotNetBar.LabelX labelX9;
        public DevComponents.DotNetBar.Controls.TextBoxX t_margin_right;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
    }
}
