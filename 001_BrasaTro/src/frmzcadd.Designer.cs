namespace BrasaTro
{
    partial class frmzcadd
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.t_select_year = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.rpc_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.rp_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.rp_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.dt_fee_end = new System.Windows.Forms.DateTimePicker();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.dt_fee_start = new System.Windows.Forms.DateTimePicker();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.dt_FeeTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.dt_FeeTimeStart = new System.Windows.Forms.DateTimePicker();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.BN_Help = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelX9);
            this.groupBox1.Controls.Add(this.t_select_year);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.rpc_id);
            this.groupBox1.Controls.Add(this.rp_note);
            this.groupBox1.Controls.Add(this.labelX1);
            this.groupBox1.Controls.Add(this.rp_name);
            this.groupBox1.Controls.Add(this.labelX8);
            this.groupBox1.Controls.Add(this.labelX7);
            this.groupBox1.Controls.Add(this.labelX22);
            this.groupBox1.Controls.Add(this.city_id);
            this.groupBox1.Controls.Add(this.dt_fee_end);
            this.groupBox1.Controls.Add(this.labelX6);
            this.groupBox1.Controls.Add(this.dt_fee_start);
            this.groupBox1.Controls.Add(this.labelX5);
            this.groupBox1.Controls.Add(this.dt_FeeTimeEnd);
            this.groupBox1.Controls.Add(this.labelX3);
            this.groupBox1.Controls.Add(this.dt_FeeTimeStart);
            this.groupBox1.Controls.Add(this.labelX4);
            this.groupBox1.Location = new System.Drawing.Point(5, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(400, 204);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(229, 44);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(61, 23);
            this.labelX9.TabIndex = 106;
            this.labelX9.Text = "所在年份:";
            // 
            // t_select_year
            // 
            this.t_select_year.DisplayMember = "Text";
            this.t_select_year.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_select_year.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_select_year.FormattingEnabled = true;
            this.t_select_year.Location = new System.Drawing.Point(295, 45);
            this.t_select_year.Name = "t_select_year";
            this.t_select_year.Size = new System.Drawing.Size(90, 22);
            this.t_select_year.TabIndex = 105;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(17, 44);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(61, 23);
            this.labelX2.TabIndex = 104;
            this.labelX2.Text = "所在类别:";
            // 
            // rpc_id
            // 
            this.rpc_id.DisplayMember = "Text";
            this.rpc_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.rpc_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rpc_id.FormattingEnabled = true;
            this.rpc_id.Location = new System.Drawing.Point(110, 44);
            this.rpc_id.Name = "rpc_id";
            this.rpc_id.Size = new System.Drawing.Size(112, 22);
            this.rpc_id.TabIndex = 103;
            // 
            // rp_note
            // 
            this.rp_note.Border.Class = "TextBoxBorder";
            this.rp_note.Location = new System.Drawing.Point(110, 97);
            this.rp_note.Name = "rp_note";
            this.rp_note.Size = new System.Drawing.Size(275, 21);
            this.rp_note.TabIndex = 2;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(17, 97);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(61, 23);
            this.labelX1.TabIndex = 102;
            this.labelX1.Text = "备注信息:";
            // 
            // rp_name
            // 
            this.rp_name.Border.Class = "TextBoxBorder";
            this.rp_name.Location = new System.Drawing.Point(110, 72);
            this.rp_name.Name = "rp_name";
            this.rp_name.Size = new System.Drawing.Size(275, 21);
            this.rp_name.TabIndex = 1;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(17, 73);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(61, 23);
            this.labelX8.TabIndex = 100;
            this.labelX8.Text = "账册名称:";
            // 
            // labelX7
            // 
            this.labelX7.ForeColor = System.Drawing.Color.Tomato;
            this.labelX7.Location = new System.Drawing.Point(17, 177);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(194, 21);
            this.labelX7.TabIndex = 23;
            this.labelX7.Text = "超过收费结束日期可收取滞纳金";
            // 
            // labelX22
            // 
            this.labelX22.BackColor = System.Drawing.Color.Transparent;
            this.labelX22.Location = new System.Drawing.Point(17, 16);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(61, 23);
            this.labelX22.TabIndex = 98;
            this.labelX22.Text = "所在小区:";
            // 
            // city_id
            // 
            this.city_id.DisplayMember = "Text";
            this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.city_id.FormattingEnabled = true;
            this.city_id.Location = new System.Drawing.Point(110, 16);
            this.city_id.Name = "city_id";
            this.city_id.Size = new System.Drawing.Size(275, 22);
            this.city_id.TabIndex = 0;
            this.city_id.SelectedIndexChanged += new System.EventHandler(this.city_id_SelectedIndexChanged);
            // 
            // dt_fee_end
            // 
            this.dt_fee_end.CustomFormat = "yyyy-MM-dd";
            this.dt_fee_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_fee_end.Location = new System.Drawing.Point(295, 151);
            this.dt_fee_end.Name = "dt_fee_end";
            this.dt_fee_end.Size = new System.Drawing.Size(90, 21);
            this.dt_fee_end.TabIndex = 6;
            // 
            // labelX6
            // 
            this.labelX6.Location = new System.Drawing.Point(206, 152);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(89, 21);
            this.labelX6.TabIndex = 20;
            this.labelX6.Text = "收费结束日期:";
            // 
            // dt_fee_start
            // 
            this.dt_fee_start.CustomFormat = "yyyy-MM-dd";
            this.dt_fee_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_fee_start.Location = new System.Drawing.Point(110, 151);
            this.dt_fee_start.Name = "dt_fee_start";
            this.dt_fee_start.Size = new System.Drawing.Size(90, 21);
            this.dt_fee_start.TabIndex = 5;
            // 
            // labelX5
            // 
            this.labelX5.Location = new System.Drawing.Point(17, 152);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(86, 21);
            this.labelX5.TabIndex = 18;
            this.labelX5.Text = "收费开始日期:";
            // 
            // dt_FeeTimeEnd
            // 
            this.dt_FeeTimeEnd.CustomFormat = "yyyy-MM-dd";
            this.dt_FeeTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_FeeTimeEnd.Location = new System.Drawing.Point(295, 124);
            this.dt_FeeTimeEnd.Name = "dt_FeeTimeEnd";
            this.dt_FeeTimeEnd.Size = new System.Drawing.Size(90, 21);
            this.dt_FeeTimeEnd.TabIndex = 4;
            this.dt_FeeTimeEnd.ValueChanged += new System.EventHandler(this.dt_FeeTimeEnd_ValueChanged);
            // 
            // labelX3
            // 
            this.labelX3.Location = new System.Drawing.Point(206, 125);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(89, 21);
            this.labelX3.TabIndex = 14;
            this.labelX3.Text = "计费截止日期:";
            // 
            // dt_FeeTimeStart
            // 
            this.dt_FeeTimeStart.CustomFormat = "yyyy-MM-dd";
            this.dt_FeeTimeStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dt_FeeTimeStart.Location = new System.Drawing.Point(110, 124);
            this.dt_FeeTimeStart.Name = "dt_FeeTimeStart";
            this.dt_FeeTimeStart.Size = new System.Drawing.Size(90, 21);
            this.dt_FeeTimeStart.TabIndex = 3;
            // 
            // labelX4
            // 
            this.labelX4.Location = new System.Drawing.Point(17, 125);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(86, 21);
            this.labelX4.TabIndex = 11;
            this.labelX4.Text = "计费起始日期:";
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Location = new System.Drawing.Point(248, 213);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 49;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Location = new System.Drawing.Point(167, 213);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 48;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // BN_Help
            // 
            this.BN_Help.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Help.Location = new System.Drawing.Point(330, 213);
            this.BN_Help.Name = "BN_Help";
            this.BN_Help.Size = new System.Drawing.Size(75, 23);
            this.BN_Help.TabIndex = 50;
            this.BN_Help.Text = "帮助";
            this.BN_Help.Click += new System.EventHandler(this.BN_Help_Click);
            // 
            // frmzcadd
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(411, 243);
            this.Controls.Add(this.BN_Help);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmzcadd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加账册";
            this.Load += new System.EventHandler(this.frmzcadd_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.DateTimePicker dt_FeeTimeEnd;
        private DevComponents.DotNetBar.LabelX labelX3;
        public System.Windows.Forms.DateTimePicker dt_FeeTimeStart;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.ButtonX BN_Help;
        public System.Windows.Forms.DateTimePicker dt_fee_start;
        private DevComponents.DotNetBar.LabelX labelX5;
        public System.Windows.Forms.DateTimePicker dt_fee_end;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX22;
        public DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
        private DevComponents.DotNetBar.LabelX labelX8;
        public DevComponents.DotNetBar.Controls.TextBoxX rp_name;
        public DevComponents.DotNetBar.Controls.TextBoxX rp_note;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.Controls.ComboBoxEx rpc_id;
        private DevComponents.DotNetBar.LabelX labelX9;
        public DevComponents.DotNetBar.Controls.ComboBoxEx t_select_year;
    }
}
