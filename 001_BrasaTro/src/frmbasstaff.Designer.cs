namespace BrasaTro
{
    partial class frmbasstaff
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
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.zwlx_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.st_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.st_workid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.st_sex = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.st_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.st_startworktime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.st_workendtime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.st_basfee = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.st_xs = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.st_identitycard = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.st_birthday = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.st_tel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.st_mobile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.st_qq = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.st_email = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.st_addrhome = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.st_addrnow = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.st_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.t_gwid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(499, 329);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 201;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(418, 329);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 200;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.zwlx_id);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.st_name);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.st_workid);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.st_sex);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.st_status);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.st_startworktime);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.st_workendtime);
            this.groupPanel1.Controls.Add(this.labelX8);
            this.groupPanel1.Controls.Add(this.st_basfee);
            this.groupPanel1.Controls.Add(this.labelX9);
            this.groupPanel1.Controls.Add(this.st_xs);
            this.groupPanel1.Controls.Add(this.labelX10);
            this.groupPanel1.Controls.Add(this.st_identitycard);
            this.groupPanel1.Controls.Add(this.labelX11);
            this.groupPanel1.Controls.Add(this.st_birthday);
            this.groupPanel1.Controls.Add(this.labelX12);
            this.groupPanel1.Controls.Add(this.st_tel);
            this.groupPanel1.Controls.Add(this.labelX13);
            this.groupPanel1.Controls.Add(this.st_mobile);
            this.groupPanel1.Controls.Add(this.labelX14);
            this.groupPanel1.Controls.Add(this.st_qq);
            this.groupPanel1.Controls.Add(this.labelX15);
            this.groupPanel1.Controls.Add(this.st_email);
            this.groupPanel1.Controls.Add(this.labelX16);
            this.groupPanel1.Controls.Add(this.st_addrhome);
            this.groupPanel1.Controls.Add(this.labelX17);
            this.groupPanel1.Controls.Add(this.st_addrnow);
            this.groupPanel1.Controls.Add(this.labelX18);
            this.groupPanel1.Controls.Add(this.st_note);
            this.groupPanel1.Controls.Add(this.labelX19);
            this.groupPanel1.Controls.Add(this.t_gwid);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(7, 9);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(576, 312);
            this.groupPanel1.TabIndex = 0;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(10, 12);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(75, 23);
            this.labelX1.TabIndex = 100;
            this.labelX1.Text = "岗位[部门]:";
            // 
            // zwlx_id
            // 
            this.zwlx_id.DisplayMember = "Text";
            this.zwlx_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.zwlx_id.FormattingEnabled = true;
            this.zwlx_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zwlx_id.Location = new System.Drawing.Point(90, 13);
            this.zwlx_id.Name = "zwlx_id";
            this.zwlx_id.Size = new System.Drawing.Size(170, 21);
            this.zwlx_id.TabIndex = 0;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(10, 44);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(75, 23);
            this.labelX2.TabIndex = 101;
            this.labelX2.Text = "员工姓名:";
            // 
            // st_name
            // 
            this.st_name.Border.Class = "TextBoxBorder";
            this.st_name.Location = new System.Drawing.Point(90, 45);
            this.st_name.Name = "st_name";
            this.st_name.Size = new System.Drawing.Size(170, 21);
            this.st_name.TabIndex = 1;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(10, 76);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(75, 23);
            this.labelX3.TabIndex = 102;
            this.labelX3.Text = "工号:";
            // 
            // st_workid
            // 
            this.st_workid.Border.Class = "TextBoxBorder";
            this.st_workid.Location = new System.Drawing.Point(90, 77);
            this.st_workid.Name = "st_workid";
            this.st_workid.Size = new System.Drawing.Size(170, 21);
            this.st_workid.TabIndex = 2;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(10, 108);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(75, 23);
            this.labelX4.TabIndex = 103;
            this.labelX4.Text = "性别:";
            // 
            // st_sex
            // 
            this.st_sex.DisplayMember = "Text";
            this.st_sex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.st_sex.FormattingEnabled = true;
            this.st_sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.st_sex.Location = new System.Drawing.Point(90, 109);
            this.st_sex.Name = "st_sex";
            this.st_sex.Size = new System.Drawing.Size(170, 21);
            this.st_sex.TabIndex = 3;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(10, 140);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(75, 23);
            this.labelX5.TabIndex = 104;
            this.labelX5.Text = "状态:";
            // 
            // st_status
            // 
            this.st_status.DisplayMember = "Text";
            this.st_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.st_status.FormattingEnabled = true;
            this.st_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.st_status.Location = new System.Drawing.Point(90, 141);
            this.st_status.Name = "st_status";
            this.st_status.Size = new System.Drawing.Size(170, 21);
            this.st_status.TabIndex = 4;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(10, 172);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(75, 23);
            this.labelX6.TabIndex = 105;
            this.labelX6.Text = "工作时间:";
            // 
            // st_startworktime
            // 
            this.st_startworktime.Border.Class = "TextBoxBorder";
            this.st_startworktime.Location = new System.Drawing.Point(90, 173);
            this.st_startworktime.Name = "st_startworktime";
            this.st_startworktime.Size = new System.Drawing.Size(170, 21);
            this.st_startworktime.TabIndex = 5;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(10, 204);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(75, 23);
            this.labelX7.TabIndex = 106;
            this.labelX7.Text = "离职时间:";
            // 
            // st_workendtime
            // 
            this.st_workendtime.Border.Class = "TextBoxBorder";
            this.st_workendtime.Location = new System.Drawing.Point(90, 205);
            this.st_workendtime.Name = "st_workendtime";
            this.st_workendtime.Size = new System.Drawing.Size(170, 21);
            this.st_workendtime.TabIndex = 6;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(10, 236);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(75, 23);
            this.labelX8.TabIndex = 107;
            this.labelX8.Text = "基本工资:";
            // 
            // st_basfee
            // 
            this.st_basfee.Border.Class = "TextBoxBorder";
            this.st_basfee.Location = new System.Drawing.Point(90, 237);
            this.st_basfee.Name = "st_basfee";
            this.st_basfee.Size = new System.Drawing.Size(170, 21);
            this.st_basfee.TabIndex = 7;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(10, 268);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(75, 23);
            this.labelX9.TabIndex = 108;
            this.labelX9.Text = "工资系数:";
            // 
            // st_xs
            // 
            this.st_xs.Border.Class = "TextBoxBorder";
            this.st_xs.Location = new System.Drawing.Point(90, 269);
            this.st_xs.Name = "st_xs";
            this.st_xs.Size = new System.Drawing.Size(170, 21);
            this.st_xs.TabIndex = 8;
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(300, 12);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(75, 23);
            this.labelX10.TabIndex = 109;
            this.labelX10.Text = "身份证号:";
            // 
            // st_identitycard
            // 
            this.st_identitycard.Border.Class = "TextBoxBorder";
            this.st_identitycard.Location = new System.Drawing.Point(380, 13);
            this.st_identitycard.Name = "st_identitycard";
            this.st_identitycard.Size = new System.Drawing.Size(170, 21);
            this.st_identitycard.TabIndex = 9;
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(300, 44);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(75, 23);
            this.labelX11.TabIndex = 110;
            this.labelX11.Text = "生日:";
            // 
            // st_birthday
            // 
            this.st_birthday.Border.Class = "TextBoxBorder";
            this.st_birthday.Location = new System.Drawing.Point(380, 45);
            this.st_birthday.Name = "st_birthday";
            this.st_birthday.Size = new System.Drawing.Size(170, 21);
            this.st_birthday.TabIndex = 10;
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(300, 76);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(75, 23);
            this.labelX12.TabIndex = 111;
            this.labelX12.Text = "联系电话:";
            // 
            // st_tel
            // 
            this.st_tel.Border.Class = "TextBoxBorder";
            this.st_tel.Location = new System.Drawing.Point(380, 77);
            this.st_tel.Name = "st_tel";
            this.st_tel.Size = new System.Drawing.Size(170, 21);
            this.st_tel.TabIndex = 11;
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(300, 108);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(75, 23);
            this.labelX13.TabIndex = 112;
            this.labelX13.Text = "手机:";
            // 
            // st_mobile
            // 
            this.st_mobile.Border.Class = "TextBoxBorder";
            this.st_mobile.Location = new System.Drawing.Point(380, 109);
            this.st_mobile.Name = "st_mobile";
            this.st_mobile.Size = new System.Drawing.Size(170, 21);
            this.st_mobile.TabIndex = 12;
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.Location = new System.Drawing.Point(300, 140);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(75, 23);
            this.labelX14.TabIndex = 113;
            this.labelX14.Text = "QQ号码:";
            // 
            // st_qq
            // 
            this.st_qq.Border.Class = "TextBoxBorder";
            this.st_qq.Location = new System.Drawing.Point(380, 141);
            this.st_qq.Name = "st_qq";
            this.st_qq.Size = new System.Drawing.Size(170, 21);
            this.st_qq.TabIndex = 13;
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.Location = new System.Drawing.Point(300, 172);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(75, 23);
            this.labelX15.TabIndex = 114;
            this.labelX15.Text = "电子邮箱:";
            // 
            // st_email
            // 
            this.st_email.Border.Class = "TextBoxBorder";
            this.st_email.Location = new System.Drawing.Point(380, 173);
            this.st_email.Name = "st_email";
            this.st_email.Size = new System.Drawing.Size(170, 21);
            this.st_email.TabIndex = 14;
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(300, 204);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(75, 23);
            this.labelX16.TabIndex = 115;
            this.labelX16.Text = "家庭地址:";
            // 
            // st_addrhome
            // 
            this.st_addrhome.Border.Class = "TextBoxBorder";
            this.st_addrhome.Location = new System.Drawing.Point(380, 205);
            this.st_addrhome.Name = "st_addrhome";
            this.st_addrhome.Size = new System.Drawing.Size(170, 21);
            this.st_addrhome.TabIndex = 15;
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(300, 236);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(75, 23);
            this.labelX17.TabIndex = 116;
            this.labelX17.Text = "暂住地址:";
            // 
            // st_addrnow
            // 
            this.st_addrnow.Border.Class = "TextBoxBorder";
            this.st_addrnow.Location = new System.Drawing.Point(380, 237);
            this.st_addrnow.Name = "st_addrnow";
            this.st_addrnow.Size = new System.Drawing.Size(170, 21);
            this.st_addrnow.TabIndex = 16;
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(300, 268);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(75, 23);
            this.labelX18.TabIndex = 117;
            this.labelX18.Text = "备注:";
            // 
            // st_note
            // 
            this.st_note.Border.Class = "TextBoxBorder";
            this.st_note.Location = new System.Drawing.Point(380, 269);
            this.st_note.Name = "st_note";
            this.st_note.Size = new System.Drawing.Size(170, 21);
            this.st_note.TabIndex = 17;
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.Location = new System.Drawing.Point(10, 300);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(75, 23);
            this.labelX19.TabIndex = 118;
            this.labelX19.Text = "岗位编码:";
            this.labelX19.Visible = false;
            // 
            // t_gwid
            // 
            this.t_gwid.Border.Class = "TextBoxBorder";
            this.t_gwid.Location = new System.Drawing.Point(90, 301);
            this.t_gwid.Name = "t_gwid";
            this.t_gwid.Size = new System.Drawing.Size(170, 21);
            this.t_gwid.TabIndex = 18;
            this.t_gwid.Visible = false;
            // 
            // frmbasstaff
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(590, 360);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmbasstaff";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "员工资料";
            this.Load += new System.EventHandler(this.frmbasstaff_Load);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.ComboBoxEx zwlx_id;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.Controls.TextBoxX st_name;
        private DevComponents.DotNetBar.LabelX labelX3;
        public DevComponents.DotNetBar.Controls.TextBoxX st_workid;
        private DevComponents.DotNetBar.LabelX labelX4;
        public DevComponents.DotNetBar.Controls.ComboBoxEx st_sex;
        private DevComponents.DotNetBar.LabelX labelX5;
        public DevComponents.DotNetBar.Controls.ComboBoxEx st_status;
        private DevComponents.DotNetBar.LabelX labelX6;
        public DevComponents.DotNetBar.Controls.TextBoxX st_startworktime;
        private DevComponents.DotNetBar.LabelX labelX7;
        public DevComponents.DotNetBar.Controls.TextBoxX st_workendtime;
        private DevComponents.DotNetBar.LabelX labelX8;
        public DevComponents.DotNetBar.Controls.TextBoxX st_basfee;
        private DevComponents.DotNetBar.LabelX labelX9;
        public DevComponents.DotNetBar.Controls.TextBoxX st_xs;
        private DevComponents.DotNetBar.LabelX labelX10;
        public DevComponents.DotNetBar.Controls.TextBoxX st_identitycard;
        private DevComponents.DotNetBar.LabelX labelX11;
        public DevComponents.DotNetBar.Controls.TextBoxX st_birthday;
        private DevComponents.DotNetBar.LabelX labelX12;
        public DevComponents.DotNetBar.Controls.TextBoxX st_tel;
        private DevComponents.DotNetBar.LabelX labelX13;
        public DevComponents.DotNetBar.Controls.TextBoxX st_mobile;
        private DevComponents.DotNetBar.LabelX labelX14;
        public DevComponents.DotNetBar.Controls.TextBoxX st_qq;
        private DevComponents.DotNetBar.LabelX labelX15;
        public DevComponents.DotNetBar.Controls.TextBoxX st_email;
        private DevComponents.DotNetBar.LabelX labelX16;
        public DevComponents.DotNetBar.Controls.TextBoxX st_addrhome;
        private DevComponents.DotNetBar.LabelX labelX17;
        public DevComponents.DotNetBar.Controls.TextBoxX st_addrnow;
        private DevComponents.DotNetBar.LabelX labelX18;
        public DevComponents.DotNetBar.Controls.TextBoxX st_note;
        private DevComponents.DotNetBar.LabelX labelX19;
        public DevComponents.DotNetBar.Controls.TextBoxX t_gwid;
    }
}
