namespace BrasaTro
{
    partial class frmsetadd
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
            this.user_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.ps_setid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.ps_guige = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.ps_lc = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ps_classid = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ps_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.ps_read = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.ps_bl = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.ps_product = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.ps_addr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.user_id);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.ps_setid);
            this.groupPanel1.Controls.Add(this.labelX27);
            this.groupPanel1.Controls.Add(this.ps_guige);
            this.groupPanel1.Controls.Add(this.labelX22);
            this.groupPanel1.Controls.Add(this.ps_lc);
            this.groupPanel1.Controls.Add(this.ps_classid);
            this.groupPanel1.Controls.Add(this.ps_note);
            this.groupPanel1.Controls.Add(this.labelX20);
            this.groupPanel1.Controls.Add(this.labelX17);
            this.groupPanel1.Controls.Add(this.ps_read);
            this.groupPanel1.Controls.Add(this.labelX19);
            this.groupPanel1.Controls.Add(this.labelX15);
            this.groupPanel1.Controls.Add(this.ps_bl);
            this.groupPanel1.Controls.Add(this.labelX16);
            this.groupPanel1.Controls.Add(this.ps_product);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.ps_addr);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(6, 6);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(494, 221);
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
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 51;
            // 
            // user_id
            // 
            this.user_id.DisplayMember = "Text";
            this.user_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_id.FormattingEnabled = true;
            this.user_id.Location = new System.Drawing.Point(94, 20);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(122, 22);
            this.user_id.TabIndex = 0;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(13, 22);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(76, 20);
            this.labelX2.TabIndex = 38;
            this.labelX2.Text = "房间编号:";
            // 
            // ps_setid
            // 
            this.ps_setid.Border.Class = "TextBoxBorder";
            this.ps_setid.Location = new System.Drawing.Point(311, 133);
            this.ps_setid.MaxLength = 20;
            this.ps_setid.Name = "ps_setid";
            this.ps_setid.Size = new System.Drawing.Size(166, 21);
            this.ps_setid.TabIndex = 7;
            // 
            // labelX27
            // 
            this.labelX27.BackColor = System.Drawing.Color.Transparent;
            this.labelX27.Location = new System.Drawing.Point(227, 134);
            this.labelX27.Name = "labelX27";
            this.labelX27.Size = new System.Drawing.Size(76, 20);
            this.labelX27.TabIndex = 36;
            this.labelX27.Text = "表号:";
            // 
            // ps_guige
            // 
            this.ps_guige.Border.Class = "TextBoxBorder";
            this.ps_guige.Location = new System.Drawing.Point(94, 133);
            this.ps_guige.MaxLength = 100;
            this.ps_guige.Name = "ps_guige";
            this.ps_guige.Size = new System.Drawing.Size(122, 21);
            this.ps_guige.TabIndex = 6;
            // 
            // labelX22
            // 
            this.labelX22.BackColor = System.Drawing.Color.Transparent;
            this.labelX22.Location = new System.Drawing.Point(14, 134);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(76, 20);
            this.labelX22.TabIndex = 34;
            this.labelX22.Text = "规格型号:";
            // 
            // ps_lc
            // 
            this.ps_lc.DisplayMember = "Text";
            this.ps_lc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ps_lc.FormattingEnabled = true;
            this.ps_lc.Location = new System.Drawing.Point(311, 95);
            this.ps_lc.Name = "ps_lc";
            this.ps_lc.Size = new System.Drawing.Size(166, 22);
            this.ps_lc.TabIndex = 5;
            // 
            // ps_classid
            // 
            this.ps_classid.DisplayMember = "Text";
            this.ps_classid.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ps_classid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ps_classid.FormattingEnabled = true;
            this.ps_classid.Location = new System.Drawing.Point(311, 20);
            this.ps_classid.Name = "ps_classid";
            this.ps_classid.Size = new System.Drawing.Size(166, 22);
            this.ps_classid.TabIndex = 1;
            // 
            // ps_note
            // 
            this.ps_note.Border.Class = "TextBoxBorder";
            this.ps_note.Location = new System.Drawing.Point(311, 171);
            this.ps_note.MaxLength = 100;
            this.ps_note.Name = "ps_note";
            this.ps_note.Size = new System.Drawing.Size(166, 21);
            this.ps_note.TabIndex = 9;
            // 
            // labelX20
            // 
            this.labelX20.BackColor = System.Drawing.Color.Transparent;
            this.labelX20.Location = new System.Drawing.Point(227, 172);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(76, 20);
            this.labelX20.TabIndex = 29;
            this.labelX20.Text = "备注:";
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(227, 22);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(76, 20);
            this.labelX17.TabIndex = 27;
            this.labelX17.Text = "表计类型:";
            // 
            // ps_read
            // 
            this.ps_read.Border.Class = "TextBoxBorder";
            this.ps_read.Location = new System.Drawing.Point(94, 96);
            this.ps_read.MaxLength = 100;
            this.ps_read.Name = "ps_read";
            this.ps_read.Size = new System.Drawing.Size(122, 21);
            this.ps_read.TabIndex = 4;
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.Location = new System.Drawing.Point(14, 97);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(76, 20);
            this.labelX19.TabIndex = 23;
            this.labelX19.Text = "初始读数:";
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.Location = new System.Drawing.Point(227, 97);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(76, 20);
            this.labelX15.TabIndex = 19;
            this.labelX15.Text = "量程:";
            // 
            // ps_bl
            // 
            this.ps_bl.Border.Class = "TextBoxBorder";
            this.ps_bl.Location = new System.Drawing.Point(94, 57);
            this.ps_bl.MaxLength = 100;
            this.ps_bl.Name = "ps_bl";
            this.ps_bl.Size = new System.Drawing.Size(122, 21);
            this.ps_bl.TabIndex = 2;
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(14, 58);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(76, 20);
            this.labelX16.TabIndex = 17;
            this.labelX16.Text = "倍率:";
            // 
            // ps_product
            // 
            this.ps_product.Border.Class = "TextBoxBorder";
            this.ps_product.Location = new System.Drawing.Point(94, 171);
            this.ps_product.MaxLength = 10;
            this.ps_product.Name = "ps_product";
            this.ps_product.Size = new System.Drawing.Size(122, 21);
            this.ps_product.TabIndex = 8;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(14, 172);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(76, 20);
            this.labelX1.TabIndex = 15;
            this.labelX1.Text = "生产厂家:";
            // 
            // ps_addr
            // 
            this.ps_addr.Border.Class = "TextBoxBorder";
            this.ps_addr.Location = new System.Drawing.Point(311, 57);
            this.ps_addr.MaxLength = 100;
            this.ps_addr.Name = "ps_addr";
            this.ps_addr.Size = new System.Drawing.Size(166, 21);
            this.ps_addr.TabIndex = 3;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(227, 58);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(76, 20);
            this.labelX5.TabIndex = 8;
            this.labelX5.Text = "安装位置:";
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(423, 235);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 53;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(342, 235);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 52;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // frmsetadd
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(506, 272);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmsetadd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "表计修改";
            this.Load += new System.EventHandler(this.frmsetadd_Load);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX27;
        private DevComponents.DotNetBar.LabelX labelX22;
        public DevComponents.DotNetBar.Controls.ComboBoxEx ps_lc;
        public DevComponents.DotNetBar.Controls.ComboBoxEx ps_classid;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX5;
        public DevComponents.DotNetBar.Controls.ComboBoxEx user_id;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.Controls.TextBoxX ps_setid;
        public DevComponents.DotNetBar.Controls.TextBoxX ps_guige;
        public DevComponents.DotNetBar.Controls.TextBoxX ps_note;
        public DevComponents.DotNetBar.Controls.TextBoxX ps_read;
        public DevComponents.DotNetBar.Controls.TextBoxX ps_bl;
        public DevComponents.DotNetBar.Controls.TextBoxX ps_product;
        public DevComponents.DotNetBar.Controls.TextBoxX ps_addr;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
    }
}
