namespace BrasaTro
{
    partial class frmfpshenhe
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
            this.t_fph_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.t_user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.t_user_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.t_pay_time = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.t_payment = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_total_ss = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.t_pay_man = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.t_fph_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lab_shenhe = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            this.BN_shenhe = new DevComponents.DotNetBar.ButtonX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.t_fph_id);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.t_user_id);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.t_user_name);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.t_pay_time);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.t_payment);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.t_fee_total_ss);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.t_pay_man);
            this.groupPanel1.Controls.Add(this.labelX8);
            this.groupPanel1.Controls.Add(this.t_fph_note);
            this.groupPanel1.Location = new System.Drawing.Point(7, 7);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(620, 122);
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
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 0;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(9, 10);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(70, 20);
            this.labelX1.TabIndex = 20;
            this.labelX1.Text = "流水号:";
            // 
            // t_fph_id
            // 
            this.t_fph_id.Border.Class = "TextBoxBorder";
            this.t_fph_id.ReadOnly = true;
            this.t_fph_id.Location = new System.Drawing.Point(84, 8);
            this.t_fph_id.Name = "t_fph_id";
            this.t_fph_id.Size = new System.Drawing.Size(200, 21);
            this.t_fph_id.TabIndex = 0;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(309, 10);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(70, 20);
            this.labelX2.TabIndex = 21;
            this.labelX2.Text = "房间编号:";
            // 
            // t_user_id
            // 
            this.t_user_id.Border.Class = "TextBoxBorder";
            this.t_user_id.ReadOnly = true;
            this.t_user_id.Location = new System.Drawing.Point(384, 8);
            this.t_user_id.Name = "t_user_id";
            this.t_user_id.Size = new System.Drawing.Size(200, 21);
            this.t_user_id.TabIndex = 1;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(9, 38);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(70, 20);
            this.labelX3.TabIndex = 22;
            this.labelX3.Text = "客户名称:";
            // 
            // t_user_name
            // 
            this.t_user_name.Border.Class = "TextBoxBorder";
            this.t_user_name.ReadOnly = true;
            this.t_user_name.Location = new System.Drawing.Point(84, 36);
            this.t_user_name.Name = "t_user_name";
            this.t_user_name.Size = new System.Drawing.Size(200, 21);
            this.t_user_name.TabIndex = 2;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(309, 38);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(70, 20);
            this.labelX4.TabIndex = 23;
            this.labelX4.Text = "收款时间:";
            // 
            // t_pay_time
            // 
            this.t_pay_time.Border.Class = "TextBoxBorder";
            this.t_pay_time.ReadOnly = true;
            this.t_pay_time.Location = new System.Drawing.Point(384, 36);
            this.t_pay_time.Name = "t_pay_time";
            this.t_pay_time.Size = new System.Drawing.Size(200, 21);
            this.t_pay_time.TabIndex = 3;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(9, 66);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(70, 20);
            this.labelX5.TabIndex = 24;
            this.labelX5.Text = "收款方式:";
            // 
            // t_payment
            // 
            this.t_payment.Border.Class = "TextBoxBorder";
            this.t_payment.ReadOnly = true;
            this.t_payment.Location = new System.Drawing.Point(84, 64);
            this.t_payment.Name = "t_payment";
            this.t_payment.Size = new System.Drawing.Size(200, 21);
            this.t_payment.TabIndex = 4;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(309, 66);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(70, 20);
            this.labelX6.TabIndex = 25;
            this.labelX6.Text = "实收金额:";
            // 
            // t_fee_total_ss
            // 
            this.t_fee_total_ss.Border.Class = "TextBoxBorder";
            this.t_fee_total_ss.ReadOnly = true;
            this.t_fee_total_ss.Location = new System.Drawing.Point(384, 64);
            this.t_fee_total_ss.Name = "t_fee_total_ss";
            this.t_fee_total_ss.Size = new System.Drawing.Size(200, 21);
            this.t_fee_total_ss.TabIndex = 5;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(9, 94);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(70, 20);
            this.labelX7.TabIndex = 26;
            this.labelX7.Text = "收款人:";
            // 
            // t_pay_man
            // 
            this.t_pay_man.Border.Class = "TextBoxBorder";
            this.t_pay_man.ReadOnly = true;
            this.t_pay_man.Location = new System.Drawing.Point(84, 92);
            this.t_pay_man.Name = "t_pay_man";
            this.t_pay_man.Size = new System.Drawing.Size(200, 21);
            this.t_pay_man.TabIndex = 6;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(309, 94);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(70, 20);
            this.labelX8.TabIndex = 27;
            this.labelX8.Text = "收款备注:";
            // 
            // t_fph_note
            // 
            this.t_fph_note.Border.Class = "TextBoxBorder";
            this.t_fph_note.ReadOnly = true;
            this.t_fph_note.Location = new System.Drawing.Point(384, 92);
            this.t_fph_note.Name = "t_fph_note";
            this.t_fph_note.Size = new System.Drawing.Size(200, 21);
            this.t_fph_note.TabIndex = 7;
            // 
            // lab_shenhe
            // 
            this.lab_shenhe.BackColor = System.Drawing.Color.Transparent;
            this.lab_shenhe.ForeColor = System.Drawing.Color.Red;
            this.lab_shenhe.Location = new System.Drawing.Point(9, 135);
            this.lab_shenhe.Name = "lab_shenhe";
            this.lab_shenhe.Size = new System.Drawing.Size(400, 20);
            this.lab_shenhe.TabIndex = 30;
            this.lab_shenhe.Text = "未审核";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.Location = new System.Drawing.Point(7, 158);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(620, 200);
            this.table1.TabIndex = 31;
            this.table1.Text = "table1";
            // 
            // BN_shenhe
            // 
            this.BN_shenhe.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_shenhe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BN_shenhe.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_shenhe.Image = global::BrasaTro.Properties.Resources.verify_ok;
            this.BN_shenhe.Location = new System.Drawing.Point(466, 366);
            this.BN_shenhe.Name = "BN_shenhe";
            this.BN_shenhe.Size = new System.Drawing.Size(75, 25);
            this.BN_shenhe.TabIndex = 32;
            this.BN_shenhe.Text = "审核";
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Cancel.Location = new System.Drawing.Point(552, 366);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 25);
            this.BN_Cancel.TabIndex = 33;
            this.BN_Cancel.Text = "关闭";
            // 
            // frmfpshenhe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(634, 400);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_shenhe);
            this.Controls.Add(this.table1);
            this.Controls.Add(this.lab_shenhe);
            this.Controls.Add(this.groupPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmfpshenhe";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "票据审阅";
            this.Load += new System.EventHandler(this.frmfpshenhe_Load);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fph_id;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX t_user_id;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.TextBoxX t_user_name;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX t_pay_time;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX t_payment;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fee_total_ss;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.Controls.TextBoxX t_pay_man;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fph_note;
        private DevComponents.DotNetBar.LabelX lab_shenhe;
        private XPTable.Models.Table table1;
        public DevComponents.DotNetBar.ButtonX BN_shenhe;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
    }
}
