namespace BrasaTro
{
    partial class frmtsadd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmtsadd));
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.city_name = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.ts_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ts_donote = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.ts_doidea = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.ts_doresult = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.ts_doresp = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.ts_dolx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.ts_dorq = new System.Windows.Forms.DateTimePicker();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.ts_doren = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.ts_addr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.ts_depart = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.ts_tel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.ts_docid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.ts_ren = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.ts_lx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.ts_rq = new System.Windows.Forms.DateTimePicker();
            this.ts_fs = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.Lab_classid = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.ts_jdr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.ts_memo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.Lab_content_2 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Cancel.Location = new System.Drawing.Point(402, 412);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 13;
            this.BN_Cancel.Text = "关闭";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_save;
            this.BN_OK.Location = new System.Drawing.Point(321, 412);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 12;
            this.BN_OK.Text = "保存";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // groupPanel2
            // 
            this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.groupBox2);
            this.groupPanel2.Controls.Add(this.labelX18);
            this.groupPanel2.Controls.Add(this.city_name);
            this.groupPanel2.Controls.Add(this.labelX17);
            this.groupPanel2.Controls.Add(this.ts_status);
            this.groupPanel2.Controls.Add(this.ts_donote);
            this.groupPanel2.Controls.Add(this.labelX16);
            this.groupPanel2.Controls.Add(this.labelX14);
            this.groupPanel2.Controls.Add(this.ts_doidea);
            this.groupPanel2.Controls.Add(this.labelX15);
            this.groupPanel2.Controls.Add(this.ts_doresult);
            this.groupPanel2.Controls.Add(this.labelX12);
            this.groupPanel2.Controls.Add(this.ts_doresp);
            this.groupPanel2.Controls.Add(this.labelX13);
            this.groupPanel2.Controls.Add(this.ts_dolx);
            this.groupPanel2.Controls.Add(this.ts_dorq);
            this.groupPanel2.Controls.Add(this.labelX10);
            this.groupPanel2.Controls.Add(this.labelX11);
            this.groupPanel2.Controls.Add(this.ts_doren);
            this.groupPanel2.Controls.Add(this.groupBox1);
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.Controls.Add(this.labelX8);
            this.groupPanel2.Controls.Add(this.ts_addr);
            this.groupPanel2.Controls.Add(this.labelX9);
            this.groupPanel2.Controls.Add(this.ts_depart);
            this.groupPanel2.Controls.Add(this.labelX7);
            this.groupPanel2.Controls.Add(this.ts_tel);
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.Controls.Add(this.ts_docid);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.ts_ren);
            this.groupPanel2.Controls.Add(this.labelX6);
            this.groupPanel2.Controls.Add(this.ts_lx);
            this.groupPanel2.Controls.Add(this.labelX4);
            this.groupPanel2.Controls.Add(this.ts_rq);
            this.groupPanel2.Controls.Add(this.ts_fs);
            this.groupPanel2.Controls.Add(this.Lab_classid);
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Controls.Add(this.ts_jdr);
            this.groupPanel2.Controls.Add(this.ts_memo);
            this.groupPanel2.Controls.Add(this.Lab_content_2);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(7, 8);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(471, 399);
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
            this.groupPanel2.TabIndex = 70;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(16, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(436, 1);
            this.groupBox2.TabIndex = 96;
            this.groupBox2.TabStop = false;
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(217, 32);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(66, 23);
            this.labelX18.TabIndex = 95;
            this.labelX18.Text = "所属小区:";
            // 
            // city_name
            // 
            this.city_name.DisplayMember = "Text";
            this.city_name.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.city_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.city_name.FormattingEnabled = true;
            this.city_name.Location = new System.Drawing.Point(289, 31);
            this.city_name.Name = "city_name";
            this.city_name.Size = new System.Drawing.Size(156, 22);
            this.city_name.TabIndex = 94;
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(16, 223);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(66, 23);
            this.labelX17.TabIndex = 93;
            this.labelX17.Text = "处理状态:";
            // 
            // ts_status
            // 
            this.ts_status.DisplayMember = "Text";
            this.ts_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ts_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ts_status.FormattingEnabled = true;
            this.ts_status.Location = new System.Drawing.Point(82, 223);
            this.ts_status.Name = "ts_status";
            this.ts_status.Size = new System.Drawing.Size(123, 22);
            this.ts_status.TabIndex = 92;
            // 
            // ts_donote
            // 
            this.ts_donote.Border.Class = "TextBoxBorder";
            this.ts_donote.Location = new System.Drawing.Point(82, 332);
            this.ts_donote.MaxLength = 1000;
            this.ts_donote.Multiline = true;
            this.ts_donote.Name = "ts_donote";
            this.ts_donote.Size = new System.Drawing.Size(363, 58);
            this.ts_donote.TabIndex = 91;
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(16, 328);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(65, 23);
            this.labelX16.TabIndex = 90;
            this.labelX16.Text = "处理备注:";
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.Location = new System.Drawing.Point(217, 305);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(66, 23);
            this.labelX14.TabIndex = 88;
            this.labelX14.Text = "整改意见:";
            // 
            // ts_doidea
            // 
            this.ts_doidea.Border.Class = "TextBoxBorder";
            this.ts_doidea.Location = new System.Drawing.Point(289, 306);
            this.ts_doidea.MaxLength = 20;
            this.ts_doidea.Name = "ts_doidea";
            this.ts_doidea.Size = new System.Drawing.Size(156, 21);
            this.ts_doidea.TabIndex = 89;
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.Location = new System.Drawing.Point(16, 305);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(66, 23);
            this.labelX15.TabIndex = 86;
            this.labelX15.Text = "处理结果:";
            // 
            // ts_doresult
            // 
            this.ts_doresult.Border.Class = "TextBoxBorder";
            this.ts_doresult.Location = new System.Drawing.Point(82, 306);
            this.ts_doresult.MaxLength = 20;
            this.ts_doresult.Name = "ts_doresult";
            this.ts_doresult.Size = new System.Drawing.Size(123, 21);
            this.ts_doresult.TabIndex = 87;
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(218, 278);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(66, 23);
            this.labelX12.TabIndex = 85;
            this.labelX12.Text = "满意度:";
            // 
            // ts_doresp
            // 
            this.ts_doresp.DisplayMember = "Text";
            this.ts_doresp.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ts_doresp.FormattingEnabled = true;
            this.ts_doresp.Location = new System.Drawing.Point(289, 278);
            this.ts_doresp.Name = "ts_doresp";
            this.ts_doresp.Size = new System.Drawing.Size(156, 22);
            this.ts_doresp.TabIndex = 84;
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(16, 278);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(65, 23);
            this.labelX13.TabIndex = 83;
            this.labelX13.Text = "处理类型:";
            // 
            // ts_dolx
            // 
            this.ts_dolx.DisplayMember = "Text";
            this.ts_dolx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ts_dolx.FormattingEnabled = true;
            this.ts_dolx.Location = new System.Drawing.Point(82, 278);
            this.ts_dolx.Name = "ts_dolx";
            this.ts_dolx.Size = new System.Drawing.Size(123, 22);
            this.ts_dolx.TabIndex = 82;
            // 
            // ts_dorq
            // 
            this.ts_dorq.CustomFormat = "yyyy-MM-dd";
            this.ts_dorq.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ts_dorq.Location = new System.Drawing.Point(82, 251);
            this.ts_dorq.Name = "ts_dorq";
            this.ts_dorq.Size = new System.Drawing.Size(123, 21);
            this.ts_dorq.TabIndex = 81;
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(16, 251);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(65, 23);
            this.labelX10.TabIndex = 80;
            this.labelX10.Text = "处理日期:";
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(218, 251);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(66, 23);
            this.labelX11.TabIndex = 78;
            this.labelX11.Text = "处理人员:";
            // 
            // ts_doren
            // 
            this.ts_doren.Border.Class = "TextBoxBorder";
            this.ts_doren.Location = new System.Drawing.Point(289, 251);
            this.ts_doren.MaxLength = 20;
            this.ts_doren.Name = "ts_doren";
            this.ts_doren.Size = new System.Drawing.Size(156, 21);
            this.ts_doren.TabIndex = 79;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(14, 215);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(436, 1);
            this.groupBox1.TabIndex = 77;
            this.groupBox1.TabStop = false;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.ForeColor = System.Drawing.Color.Red;
            this.labelX5.Location = new System.Drawing.Point(16, 6);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(429, 17);
            this.labelX5.TabIndex = 76;
            this.labelX5.Text = "请填写如下投诉信息:";
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(217, 136);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(66, 23);
            this.labelX8.TabIndex = 74;
            this.labelX8.Text = "投诉地址:";
            // 
            // ts_addr
            // 
            this.ts_addr.Border.Class = "TextBoxBorder";
            this.ts_addr.Location = new System.Drawing.Point(289, 137);
            this.ts_addr.MaxLength = 20;
            this.ts_addr.Name = "ts_addr";
            this.ts_addr.Size = new System.Drawing.Size(156, 21);
            this.ts_addr.TabIndex = 75;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(16, 136);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(66, 23);
            this.labelX9.TabIndex = 72;
            this.labelX9.Text = "投诉部门:";
            // 
            // ts_depart
            // 
            this.ts_depart.Border.Class = "TextBoxBorder";
            this.ts_depart.Location = new System.Drawing.Point(82, 137);
            this.ts_depart.MaxLength = 20;
            this.ts_depart.Name = "ts_depart";
            this.ts_depart.Size = new System.Drawing.Size(123, 21);
            this.ts_depart.TabIndex = 73;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(16, 110);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(66, 23);
            this.labelX7.TabIndex = 70;
            this.labelX7.Text = "联系电话:";
            // 
            // ts_tel
            // 
            this.ts_tel.Border.Class = "TextBoxBorder";
            this.ts_tel.Location = new System.Drawing.Point(82, 111);
            this.ts_tel.MaxLength = 20;
            this.ts_tel.Name = "ts_tel";
            this.ts_tel.Size = new System.Drawing.Size(123, 21);
            this.ts_tel.TabIndex = 71;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(217, 110);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(66, 23);
            this.labelX3.TabIndex = 68;
            this.labelX3.Text = "投诉单号:";
            // 
            // ts_docid
            // 
            this.ts_docid.Border.Class = "TextBoxBorder";
            this.ts_docid.Location = new System.Drawing.Point(289, 111);
            this.ts_docid.MaxLength = 20;
            this.ts_docid.Name = "ts_docid";
            this.ts_docid.Size = new System.Drawing.Size(156, 21);
            this.ts_docid.TabIndex = 69;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(16, 84);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(66, 23);
            this.labelX2.TabIndex = 66;
            this.labelX2.Text = "投诉人:";
            // 
            // ts_ren
            // 
            this.ts_ren.Border.Class = "TextBoxBorder";
            this.ts_ren.Location = new System.Drawing.Point(82, 85);
            this.ts_ren.MaxLength = 20;
            this.ts_ren.Name = "ts_ren";
            this.ts_ren.Size = new System.Drawing.Size(123, 21);
            this.ts_ren.TabIndex = 67;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(217, 84);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(66, 23);
            this.labelX6.TabIndex = 65;
            this.labelX6.Text = "投诉类型:";
            // 
            // ts_lx
            // 
            this.ts_lx.DisplayMember = "Text";
            this.ts_lx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ts_lx.FormattingEnabled = true;
            this.ts_lx.Location = new System.Drawing.Point(289, 85);
            this.ts_lx.Name = "ts_lx";
            this.ts_lx.Size = new System.Drawing.Size(156, 22);
            this.ts_lx.TabIndex = 64;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(16, 58);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(65, 23);
            this.labelX4.TabIndex = 63;
            this.labelX4.Text = "投诉方式:";
            // 
            // ts_rq
            // 
            this.ts_rq.CustomFormat = "yyyy-MM-dd";
            this.ts_rq.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.ts_rq.Location = new System.Drawing.Point(82, 32);
            this.ts_rq.Name = "ts_rq";
            this.ts_rq.Size = new System.Drawing.Size(123, 21);
            this.ts_rq.TabIndex = 62;
            // 
            // ts_fs
            // 
            this.ts_fs.DisplayMember = "Text";
            this.ts_fs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ts_fs.FormattingEnabled = true;
            this.ts_fs.Location = new System.Drawing.Point(82, 58);
            this.ts_fs.Name = "ts_fs";
            this.ts_fs.Size = new System.Drawing.Size(123, 22);
            this.ts_fs.TabIndex = 60;
            // 
            // Lab_classid
            // 
            this.Lab_classid.BackColor = System.Drawing.Color.Transparent;
            this.Lab_classid.Location = new System.Drawing.Point(16, 32);
            this.Lab_classid.Name = "Lab_classid";
            this.Lab_classid.Size = new System.Drawing.Size(65, 23);
            this.Lab_classid.TabIndex = 41;
            this.Lab_classid.Text = "投诉日期:";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(217, 58);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(66, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "接待人员:";
            // 
            // ts_jdr
            // 
            this.ts_jdr.Border.Class = "TextBoxBorder";
            this.ts_jdr.Location = new System.Drawing.Point(289, 59);
            this.ts_jdr.MaxLength = 20;
            this.ts_jdr.Name = "ts_jdr";
            this.ts_jdr.Size = new System.Drawing.Size(156, 21);
            this.ts_jdr.TabIndex = 1;
            // 
            // ts_memo
            // 
            this.ts_memo.Border.Class = "TextBoxBorder";
            this.ts_memo.Location = new System.Drawing.Point(82, 165);
            this.ts_memo.MaxLength = 1000;
            this.ts_memo.Multiline = true;
            this.ts_memo.Name = "ts_memo";
            this.ts_memo.Size = new System.Drawing.Size(363, 44);
            this.ts_memo.TabIndex = 40;
            // 
            // Lab_content_2
            // 
            this.Lab_content_2.BackColor = System.Drawing.Color.Transparent;
            this.Lab_content_2.Location = new System.Drawing.Point(16, 161);
            this.Lab_content_2.Name = "Lab_content_2";
            this.Lab_content_2.Size = new System.Drawing.Size(65, 23);
            this.Lab_content_2.TabIndex = 10;
            this.Lab_content_2.Text = "投诉事由:";
            // 
            // frmtsadd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 441);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmtsadd";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "投诉登记";
            this.Load += new System.EventHandler(this.frmtsadd_Load);
            this.Activated += new System.EventHandler(this.frmtsadd_Activated);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        public DevComponents.DotNetBar.LabelX Lab_classid;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.TextBoxX ts_jdr;
        public DevComponents.DotNetBar.Controls.TextBoxX ts_memo;
        public DevComponents.DotNetBar.LabelX Lab_content_2;
        private DevComponents.DotNetBar.LabelX labelX8;
        public DevComponents.DotNetBar.Controls.TextBoxX ts_addr;
        private DevComponents.DotNetBar.LabelX labelX9;
        public DevComponents.DotNetBar.Controls.TextBoxX ts_depart;
        private DevComponents.DotNetBar.LabelX labelX7;
        public DevComponents.DotNetBar.Controls.TextBoxX ts_tel;
        private DevComponents.DotNetBar.LabelX labelX3;
        public DevComponents.DotNetBar.Controls.TextBoxX ts_docid;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.LabelX labelX6;
        public DevComponents.DotNetBar.LabelX labelX4;
        public DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.GroupBox groupBox1;
        public DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX11;
        public DevComponents.DotNetBar.Controls.TextBoxX ts_doren;
        public DevComponents.DotNetBar.LabelX labelX12;
        public DevComponents.DotNetBar.LabelX labelX13;
        public DevComponents.DotNetBar.Controls.TextBoxX ts_donote;
        public DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX14;
        public DevComponents.DotNetBar.Controls.TextBoxX ts_doidea;
        private DevComponents.DotNetBar.LabelX labelX15;
        public DevComponents.DotNetBar.Controls.TextBoxX ts_doresult;
        public DevComponents.DotNetBar.LabelX labelX17;
        public System.Windows.Forms.DateTimePicker ts_rq;
        public DevComponents.DotNetBar.Controls.ComboBoxEx ts_fs;
        public DevComponents.DotNetBar.Controls.ComboBoxEx ts_lx;
        public System.Windows.Forms.DateTimePicker ts_dorq;
        public DevComponents.DotNetBar.Controls.ComboBoxEx ts_doresp;
        public DevComponents.DotNetBar.Controls.ComboBoxEx ts_dolx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx ts_status;
        public DevComponents.DotNetBar.LabelX labelX18;
        public DevComponents.DotNetBar.Controls.ComboBoxEx city_name;
        private System.Windows.Forms.GroupBox groupBox2;
        public DevComponents.DotNetBar.ButtonX BN_OK;
        public DevComponents.DotNetBar.Controls.TextBoxX ts_ren;
    }
}
