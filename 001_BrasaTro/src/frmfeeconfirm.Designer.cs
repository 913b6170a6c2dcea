namespace BrasaTro
{
    partial class frmfeeconfirm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public bool is_init = false;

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
        public decimal d_ysdkmax = new decimal(0, 0, 0, false, 2);
        bool isedit = false;
        public decimal d_resp_receieved = new decimal(0, 0, 0, false, 2);
        public decimal d_resp_ysdk = new decimal(0, 0, 0, false, 2);
        public decimal d_resp_ysyc = new decimal(0, 0, 0, false, 2);

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbx_sfeeyc = new System.Windows.Forms.CheckBox();
            this.t_fee_laster = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lab_lasterdesp = new DevComponents.DotNetBar.LabelX();
            this.t_fee_ysdk = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_shishou = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.t_receieved = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.t_ysamount = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.t_userid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.cbx_sfeeyc);
            this.groupPanel2.Controls.Add(this.t_fee_laster);
            this.groupPanel2.Controls.Add(this.lab_lasterdesp);
            this.groupPanel2.Controls.Add(this.t_fee_ysdk);
            this.groupPanel2.Controls.Add(this.labelX7);
            this.groupPanel2.Controls.Add(this.t_fee_shishou);
            this.groupPanel2.Controls.Add(this.t_receieved);
            this.groupPanel2.Controls.Add(this.labelX4);
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.Controls.Add(this.t_ysamount);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.t_userid);
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(5, 5);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(353, 258);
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
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 123;
            // 
            // cbx_sfeeyc
            // 
            this.cbx_sfeeyc.AutoSize = true;
            this.cbx_sfeeyc.BackColor = System.Drawing.Color.Transparent;
            this.cbx_sfeeyc.Location = new System.Drawing.Point(16, 214);
            this.cbx_sfeeyc.Name = "cbx_sfeeyc";
            this.cbx_sfeeyc.Size = new System.Drawing.Size(72, 16);
            this.cbx_sfeeyc.TabIndex = 139;
            this.cbx_sfeeyc.Text = "启用预存";
            this.cbx_sfeeyc.UseVisualStyleBackColor = false;
            this.cbx_sfeeyc.CheckedChanged += new System.EventHandler(this.cbx_sfeeyc_CheckedChanged);
            // 
            // t_fee_laster
            // 
            this.t_fee_laster.Border.Class = "TextBoxBorder";
            this.t_fee_laster.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_fee_laster.ForeColor = System.Drawing.Color.Red;
            this.t_fee_laster.Location = new System.Drawing.Point(130, 208);
            this.t_fee_laster.MaxLength = 20;
            this.t_fee_laster.Name = "t_fee_laster";
            this.t_fee_laster.Size = new System.Drawing.Size(206, 30);
            this.t_fee_laster.TabIndex = 138;
            this.t_fee_laster.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_laster_KeyPress);
            // 
            // lab_lasterdesp
            // 
            this.lab_lasterdesp.BackColor = System.Drawing.Color.Transparent;
            this.lab_lasterdesp.Location = new System.Drawing.Point(92, 217);
            this.lab_lasterdesp.Name = "lab_lasterdesp";
            this.lab_lasterdesp.Size = new System.Drawing.Size(35, 15);
            this.lab_lasterdesp.TabIndex = 137;
            this.lab_lasterdesp.Text = "找零:";
            // 
            // t_fee_ysdk
            // 
            this.t_fee_ysdk.Border.Class = "TextBoxBorder";
            this.t_fee_ysdk.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.t_fee_ysdk.ForeColor = System.Drawing.Color.Fuchsia;
            this.t_fee_ysdk.Location = new System.Drawing.Point(130, 129);
            this.t_fee_ysdk.Name = "t_fee_ysdk";
            this.t_fee_ysdk.Size = new System.Drawing.Size(206, 30);
            this.t_fee_ysdk.TabIndex = 93;
            this.t_fee_ysdk.TextChanged += new System.EventHandler(this.t_fee_ysdk_TextChanged);
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(16, 131);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(92, 21);
            this.labelX7.TabIndex = 92;
            this.labelX7.Text = "预收抵扣金额:";
            // 
            // t_fee_shishou
            // 
            this.t_fee_shishou.Border.Class = "TextBoxBorder";
            this.t_fee_shishou.Enabled = false;
            this.t_fee_shishou.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.t_fee_shishou.ForeColor = System.Drawing.Color.Blue;
            this.t_fee_shishou.Location = new System.Drawing.Point(130, 91);
            this.t_fee_shishou.Name = "t_fee_shishou";
            this.t_fee_shishou.Size = new System.Drawing.Size(206, 30);
            this.t_fee_shishou.TabIndex = 91;
            this.t_fee_shishou.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_shishou_KeyPress);
            // 
            // t_receieved
            // 
            this.t_receieved.Border.Class = "TextBoxBorder";
            this.t_receieved.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.t_receieved.ForeColor = System.Drawing.Color.Red;
            this.t_receieved.Location = new System.Drawing.Point(130, 167);
            this.t_receieved.Name = "t_receieved";
            this.t_receieved.Size = new System.Drawing.Size(206, 30);
            this.t_receieved.TabIndex = 86;
            this.t_receieved.TextChanged += new System.EventHandler(this.t_receieved_TextChanged);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(16, 173);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 21);
            this.labelX4.TabIndex = 85;
            this.labelX4.Text = "交款金额:";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(16, 91);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 21);
            this.labelX3.TabIndex = 83;
            this.labelX3.Text = "应收合计:";
            // 
            // t_ysamount
            // 
            this.t_ysamount.Border.Class = "TextBoxBorder";
            this.t_ysamount.Enabled = false;
            this.t_ysamount.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold);
            this.t_ysamount.Location = new System.Drawing.Point(130, 53);
            this.t_ysamount.Name = "t_ysamount";
            this.t_ysamount.Size = new System.Drawing.Size(206, 30);
            this.t_ysamount.TabIndex = 82;
            this.t_ysamount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_ysamount_KeyPress);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(16, 57);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(72, 21);
            this.labelX2.TabIndex = 81;
            this.labelX2.Text = "预收款余额:";
            // 
            // t_userid
            // 
            this.t_userid.Border.Class = "TextBoxBorder";
            this.t_userid.Enabled = false;
            this.t_userid.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_userid.Location = new System.Drawing.Point(130, 14);
            this.t_userid.Name = "t_userid";
            this.t_userid.Size = new System.Drawing.Size(206, 30);
            this.t_userid.TabIndex = 77;
            this.t_userid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_userid_KeyPress);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(16, 21);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 21);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "房间编号:";
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(283, 272);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 122;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(202, 272);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 121;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // frmfeeconfirm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 305);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmfeeconfirm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收款确认";
            this.Load += new System.EventHandler(this.frmfeeconfirm_Load);
            this.Activated += new System.EventHandler(this.frmfeeconfirm_Activated);
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        public DevComponents.DotNetBar.Controls.TextBoxX t_userid;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        public DevComponents.DotNetBar.Controls.TextBoxX t_receieved;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        public DevComponents.DotNetBar.Controls.TextBoxX t_ysamount;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.Controls.TextBoxX t_fee_shishou;
        public DevComponents.DotNetBar.Controls.TextBoxX t_fee_ysdk;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX lab_lasterdesp;
        private System.Windows.Forms.CheckBox cbx_sfeeyc;
        public DevComponents.DotNetBar.Controls.TextBoxX t_fee_laster;

    }
}
