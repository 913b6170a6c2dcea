namespace BrasaTro
{
    partial class frmsendsmsxg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmsendsmsxg));
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.sms_startdate = new System.Windows.Forms.DateTimePicker();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.sms_degree = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.BN_select = new DevComponents.DotNetBar.ButtonX();
            this.Lab_smssize = new DevComponents.DotNetBar.LabelX();
            this.rev_userid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.Lab_classid = new DevComponents.DotNetBar.LabelX();
            this.Lab_content1_desp = new DevComponents.DotNetBar.LabelX();
            this.sms_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.sms_startdate);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.sms_degree);
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Controls.Add(this.BN_select);
            this.groupPanel2.Controls.Add(this.Lab_smssize);
            this.groupPanel2.Controls.Add(this.rev_userid);
            this.groupPanel2.Controls.Add(this.Lab_classid);
            this.groupPanel2.Controls.Add(this.Lab_content1_desp);
            this.groupPanel2.Controls.Add(this.sms_note);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(8, 10);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(455, 297);
            // 
            // 
            // 
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 77;
            // 
            // sms_startdate
            // 
            this.sms_startdate.CustomFormat = "yyyy-MM-dd";
            this.sms_startdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.sms_startdate.Location = new System.Drawing.Point(298, 41);
            this.sms_startdate.Name = "sms_startdate";
            this.sms_startdate.Size = new System.Drawing.Size(146, 21);
            this.sms_startdate.TabIndex = 79;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(212, 40);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(90, 23);
            this.labelX2.TabIndex = 78;
            this.labelX2.Text = "开始提醒日期:";
            // 
            // sms_degree
            // 
            this.sms_degree.DisplayMember = "Text";
            this.sms_degree.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.sms_degree.FormattingEnabled = true;
            this.sms_degree.Location = new System.Drawing.Point(81, 40);
            this.sms_degree.Name = "sms_degree";
            this.sms_degree.Size = new System.Drawing.Size(123, 22);
            this.sms_degree.TabIndex = 77;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(10, 40);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(65, 23);
            this.labelX1.TabIndex = 76;
            this.labelX1.Text = "消息级别:";
            // 
            // BN_select
            // 
            this.BN_select.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_select.Location = new System.Drawing.Point(379, 11);
            this.BN_select.Name = "BN_select";
            this.BN_select.Size = new System.Drawing.Size(65, 23);
            this.BN_select.TabIndex = 75;
            this.BN_select.Text = "选择>>";
            this.BN_select.Click += new System.EventHandler(this.BN_select_Click);
            // 
            // Lab_smssize
            // 
            this.Lab_smssize.BackColor = System.Drawing.Color.Transparent;
            this.Lab_smssize.ForeColor = System.Drawing.Color.Red;
            this.Lab_smssize.Location = new System.Drawing.Point(81, 268);
            this.Lab_smssize.Name = "Lab_smssize";
            this.Lab_smssize.Size = new System.Drawing.Size(363, 16);
            this.Lab_smssize.TabIndex = 63;
            this.Lab_smssize.Text = "当前字数:0    [允许最大字数500]";
            // 
            // rev_userid
            // 
            // 
            // 
            // 
            this.rev_userid.Border.Class = "TextBoxBorder";
            this.rev_userid.Location = new System.Drawing.Point(81, 11);
            this.rev_userid.MaxLength = 9999;
            this.rev_userid.Name = "rev_userid";
            this.rev_userid.Size = new System.Drawing.Size(292, 21);
            this.rev_userid.TabIndex = 62;
            // 
            // Lab_classid
            // 
            this.Lab_classid.BackColor = System.Drawing.Color.Transparent;
            this.Lab_classid.Location = new System.Drawing.Point(10, 12);
            this.Lab_classid.Name = "Lab_classid";
            this.Lab_classid.Size = new System.Drawing.Size(65, 23);
            this.Lab_classid.TabIndex = 41;
            this.Lab_classid.Text = "接收人员:";
            // 
            // Lab_content1_desp
            // 
            this.Lab_content1_desp.BackColor = System.Drawing.Color.Transparent;
            this.Lab_content1_desp.Location = new System.Drawing.Point(10, 70);
            this.Lab_content1_desp.Name = "Lab_content1_desp";
            this.Lab_content1_desp.Size = new System.Drawing.Size(65, 23);
            this.Lab_content1_desp.TabIndex = 6;
            this.Lab_content1_desp.Text = "消息内容:";
            // 
            // sms_note
            // 
            // 
            // 
            // 
            this.sms_note.Border.Class = "TextBoxBorder";
            this.sms_note.Location = new System.Drawing.Point(81, 72);
            this.sms_note.MaxLength = 1000;
            this.sms_note.Multiline = true;
            this.sms_note.Name = "sms_note";
            this.sms_note.Size = new System.Drawing.Size(363, 188);
            this.sms_note.TabIndex = 7;
            this.sms_note.TextChanged += new System.EventHandler(this.sms_note_TextChanged);
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Cancel.Location = new System.Drawing.Point(388, 313);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 79;
            this.BN_Cancel.Text = "关闭";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.arrow_down;
            this.BN_OK.Location = new System.Drawing.Point(307, 313);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 78;
            this.BN_OK.Text = "发布";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // frmsendsmsxg
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(471, 346);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmsendsmsxg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "发布消息";
            this.Load += new System.EventHandler(this.frmsendsmsxg_Load);
            this.Activated += new System.EventHandler(this.frmsendsmsxg_Activated);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion       

        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        public System.Windows.Forms.DateTimePicker sms_startdate;
        public DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.Controls.ComboBoxEx sms_degree;
        public DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX BN_select;
        private DevComponents.DotNetBar.LabelX Lab_smssize;
        public DevComponents.DotNetBar.Controls.TextBoxX rev_userid;
        public DevComponents.DotNetBar.LabelX Lab_classid;
        private DevComponents.DotNetBar.LabelX Lab_content1_desp;
        public DevComponents.DotNetBar.Controls.TextBoxX sms_note;
    }
}
