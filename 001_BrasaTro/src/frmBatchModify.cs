/*
 * A batch-edit dialog for room records: each checkbox marks one field to change, and the paired
 * combo or date picker holds the new value, exposed through public fields. Combos get a leading
 * blank entry, and date pickers start blank by using a one-space custom format. The shared is_init
 * flag stops the ValueChanged handlers from switching a picker back to yyyy-MM-dd while code is
 * blanking it. BN_OK_Click validates and asks for confirmation, and setting DialogResult to None
 * keeps the dialog open instead of returning OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// frmBatchModify 的摘要说明。
    /// </summary>
    public class frmBatchModify : System.Windows.Forms.Form
    {
		public DevComponents.DotNetBar.Controls.ComboBoxEx house_usage;
		public DevComponents.DotNetBar.Controls.ComboBoxEx user_status;
		private DevComponents.DotNetBar.ButtonX BN_Cancel;
		private DevComponents.DotNetBar.ButtonX BN_OK;
        /// <summary>
        /// True while code sets picker values, so the ValueChanged handlers return without
        /// reformatting; it must be false again before the user edits.
        /// </summary>
        private bool is_init = false;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
		public DevComponents.DotNetBar.Controls.ComboBoxEx user_floor;
        public DevComponents.DotNetBar.Controls.ComboBoxEx house_dyh;
        public DateTimePicker FEE_KSDATE;
        private DevComponents.DotNetBar.ButtonX BN_clr_fee_ksdate;
        /// <summary>
        /// By position, checkBox2 pairs with user_floor, 3 with user_status, 4 with house_usage, 1
        /// with wglx_id, 5 with house_dyh, 6 with FEE_KSDATE, 10 with fee_jfdate and 11 with
        /// fee_zxdate.
        /// </summary>
        public CheckBox checkBox6;
        public CheckBox checkBox5;
        public CheckBox checkBox4;
        public CheckBox checkBox3;
        public CheckBox checkBox2;
        private DevComponents.DotNetBar.ButtonX BN_clr_fee_zxdate;
        public CheckBox checkBox11;
        public DateTimePicker fee_zxdate;
        private DevComponents.DotNetBar.ButtonX BN_clr_fee_jfdate;
        public CheckBox checkBox10;
        public DateTimePicker fee_jfdate;
        public CheckBox checkBox1;
        public DevComponents.DotNetBar.Controls.ComboBoxEx wglx_id;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmBatchModify()
		{
            // Set before InitializeComponent so the Value assignments below, which raise
            // ValueChanged, leave the pickers blank.
            is_init = true;
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            ListFloor();
            Listwglx();
            ListStatus();

            // Nine unit entries after a blank one, with the blank selected; this combo is not
            // DropDownList, so free text can also be typed.
            this.house_dyh.Items.Clear();
            this.house_dyh.Items.Add("");
            this.house_dyh.Items.Add("1单元");
            this.house_dyh.Items.Add("2单元");
            this.house_dyh.Items.Add("3单元");
            this.house_dyh.Items.Add("4单元");
            this.house_dyh.Items.Add("5单元");
            this.house_dyh.Items.Add("6单元");
            this.house_dyh.Items.Add("7单元");
            this.house_dyh.Items.Add("8单元");
            this.house_dyh.Items.Add("9单元");
            this.house_dyh.SelectedIndex = 0;

            //入住开始日期
            this.FEE_KSDATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            // A one-space custom format makes the picker show nothing, since it cannot hold a null
            // value.
            this.FEE_KSDATE.CustomFormat = " ";
            // FromOADate(0) gives 1899-12-30 as the placeholder value behind the blank display.
            this.FEE_KSDATE.Value = DateTime.FromOADate(0);
            this.FEE_KSDATE.Text = string.Empty;
            //交房日期
            this.fee_jfdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fee_jfdate.CustomFormat = " ";
            this.fee_jfdate.Value = DateTime.FromOADate(0);
            this.fee_jfdate.Text = string.Empty;
            //装修截至日期
            this.fee_zxdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fee_zxdate.CustomFormat = " ";
            this.fee_zxdate.Value = DateTime.FromOADate(0);
            this.fee_zxdate.Text = string.Empty;

            // Cleared last so later user picks switch the format to yyyy-MM-dd.
            is_init = false;
		}

        private void Listwglx()
        {
            // A blank first entry gives a no-choice item before AppStart.setsyslbcs is called with
            // the category key and the combo.
            this.house_usage.Items.Clear();
            this.house_usage.Items.Add("");
            AppStart.setsyslbcs("house_usage", ref this.house_usage);

            this.wglx_id.Items.Clear();
            wglx_id.Items.Add("");
            AppStart.setsyslbcs("wglx_id", ref this.wglx_id);
        }

        private void ListStatus()
        {
            this.user_status.Items.Clear();
            this.user_status.Items.Add("");
            AppStart.setsyslbcs("user_status", ref this.user_status);
        }

        /// <summary>
        /// Gives 90 items: a blank, floors 1 to 80, then B1 to B9.
        /// </summary>
        private void ListFloor()
        {
            this.user_floor.Items.Clear();
            this.user_floor.Items.Add("");
            for (int i = 1; i <= 80; i++)
            {
                this.user_floor.Items.Add(i.ToString());
            }

            this.user_floor.Items.Add("B1");
            this.user_floor.Items.Add("B2");
            this.user_floor.Items.Add("B3");
            this.user_floor.Items.Add("B4");
            this.user_floor.Items.Add("B5");
            this.user_floor.Items.Add("B6");
            this.user_floor.Items.Add("B7");
            this.user_floor.Items.Add("B8");
            this.user_floor.Items.Add("B9");
        }

        //日期选择框控件设置
        public void setdate_value(System.Windows.Forms.DateTimePicker dtpc, string svalue)
        {
            // Guards the Value assignment below so ValueChanged does not override the custom
            // format chosen here.
            is_init = true;
            // An empty or whitespace-only svalue blanks the picker, and anything else is converted
            // by Basicfs.getdatetime and shown as yyyy-MM-dd.
            if (svalue.Trim() == "")
            {
                dtpc.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                dtpc.CustomFormat = " ";
                dtpc.Value = DateTime.FromOADate(0);
                dtpc.Text = string.Empty;
            }
            else
            {
                dtpc.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
                dtpc.CustomFormat = "yyyy-MM-dd";
                dtpc.Value = Basicfs.getdatetime(svalue);
            }
            // Resets the flag itself, so callers that also set it get it cleared here first.
            is_init = false;
        }

        /// <summary>
        /// BN_OK carries DialogResult.OK, so the dialog closes with OK unless this handler sets
        /// DialogResult to None.
        /// </summary>
        private void BN_OK_Click(object sender, System.EventArgs e)
        {
            // Counts ticked checkboxes; checking order matters only because the floor check can
            // return early.
            int c = 0;
            if (this.checkBox1.Checked) c++;
            if (this.checkBox2.Checked)
            {
                if (this.user_floor.Text == "")
                {
                    this.user_floor.Focus();
                    MessageBox.Show("请输入楼层数!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                try
                {
                    // Only parses to validate, so B1 to B9 from the floor list fail here and show
                    // the floor error.
                    int.Parse(this.user_floor.Text);
                }
                catch
                {
                    this.user_floor.Focus();
                    MessageBox.Show("楼层数填写错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
                }
                c++;
            }
            if (this.checkBox3.Checked) c++;
            if (this.checkBox4.Checked) c++;
            if (this.checkBox5.Checked) c++;
            if (this.checkBox6.Checked) c++;
            if (this.checkBox10.Checked) c++;
            if (this.checkBox11.Checked) c++;
            // With nothing ticked, for example all eight boxes clear and c = 0, the dialog stays
            // open.
            if (c < 1)
            {
                MessageBox.Show("请选择或填写要修改的项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else
            {
                // Button2 (Cancel) is the default, and choosing Cancel keeps the dialog open
                // without applying anything.
                if (MessageBox.Show("请注意,即将修改选中行的房间信息,确认吗?", "提示",
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                }
            }
        }

        private void frmBatchModify_Load(object sender, EventArgs e)
        {
            // Enter triggers BN_OK_Click, and Esc closes with Cancel.
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        private void FEE_KSDATE_ValueChanged(object sender, EventArgs e)
        {
            // Any real change made by the user reveals the date by switching to the visible
            // format.
            if (is_init) return;
            this.FEE_KSDATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FEE_KSDATE.CustomFormat = "yyyy-MM-dd";
        }

        private void fee_jfdate_ValueChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            fee_jfdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            fee_jfdate.CustomFormat = "yyyy-MM-dd";
        }

        private void fee_zxdate_ValueChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            fee_zxdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            fee_zxdate.CustomFormat = "yyyy-MM-dd";
        }

        private void BN_clr_fee_ksdate_Click(object sender, EventArgs e)
        {
            is_init = true;
            // Blanks the start-date picker through setdate_value with an empty string.
            setdate_value(FEE_KSDATE, "");
            is_init = false;
        }

        private void BN_clr_fee_jfdate_Click(object sender, EventArgs e)
        {
            is_init = true;
            setdate_value(fee_jfdate, "");
            is_init = false;
        }

        private void BN_clr_fee_zxdate_Click(object sender, EventArgs e)
        {
            is_init = true;
            setdate_value(fee_zxdate, "");
            is_init = false;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout, gives BN_OK DialogResult.OK and BN_Cancel DialogResult.Cancel, and
        /// wires the picker ValueChanged and button Click handlers; the pickers start in yyyy-MM-dd
        /// until the constructor blanks them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBatchModify));
            this.house_usage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.user_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.BN_clr_fee_zxdate = new DevComponents.DotNetBar.ButtonX();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.fee_zxdate = new System.Windows.Forms.DateTimePicker();
            this.BN_clr_fee_jfdate = new DevComponents.DotNetBar.ButtonX();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.fee_jfdate = new System.Windows.Forms.DateTimePicker();
            this.BN_clr_fee_ksdate = new DevComponents.DotNetBar.ButtonX();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.FEE_KSDATE = new System.Windows.Forms.DateTimePicker();
            this.house_dyh = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.user_floor = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.wglx_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // house_usage
            // 
            this.house_usage.DisplayMember = "Text";
            this.house_usage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_usage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.house_usage.FormattingEnabled = true;
            this.house_usage.Location = new System.Drawing.Point(123, 70);
            this.house_usage.Name = "house_usage";
            this.house_usage.Size = new System.Drawing.Size(200, 22);
            this.house_usage.TabIndex = 10;
            // 
            // user_status
            // 
            this.user_status.DisplayMember = "Text";
            this.user_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_status.FormattingEnabled = true;
            this.user_status.Location = new System.Drawing.Point(123, 41);
            this.user_status.Name = "user_status";
            this.user_status.Size = new System.Drawing.Size(200, 22);
            this.user_status.TabIndex = 8;
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("BN_Cancel.Image")));
            this.BN_Cancel.Location = new System.Drawing.Point(301, 262);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 12;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = ((System.Drawing.Image)(resources.GetObject("BN_OK.Image")));
            this.BN_OK.Location = new System.Drawing.Point(220, 262);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 11;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.checkBox1);
            this.groupPanel1.Controls.Add(this.wglx_id);
            this.groupPanel1.Controls.Add(this.BN_clr_fee_zxdate);
            this.groupPanel1.Controls.Add(this.checkBox11);
            this.groupPanel1.Controls.Add(this.fee_zxdate);
            this.groupPanel1.Controls.Add(this.BN_clr_fee_jfdate);
            this.groupPanel1.Controls.Add(this.checkBox10);
            this.groupPanel1.Controls.Add(this.fee_jfdate);
            this.groupPanel1.Controls.Add(this.BN_clr_fee_ksdate);
            this.groupPanel1.Controls.Add(this.checkBox6);
            this.groupPanel1.Controls.Add(this.checkBox5);
            this.groupPanel1.Controls.Add(this.checkBox4);
            this.groupPanel1.Controls.Add(this.checkBox3);
            this.groupPanel1.Controls.Add(this.checkBox2);
            this.groupPanel1.Controls.Add(this.FEE_KSDATE);
            this.groupPanel1.Controls.Add(this.house_dyh);
            this.groupPanel1.Controls.Add(this.house_usage);
            this.groupPanel1.Controls.Add(this.user_status);
            this.groupPanel1.Controls.Add(this.user_floor);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(7, 9);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(370, 247);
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
            this.groupPanel1.TabIndex = 10;
            // 
            // BN_clr_fee_zxdate
            // 
            this.BN_clr_fee_zxdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_clr_fee_zxdate.Location = new System.Drawing.Point(303, 213);
            this.BN_clr_fee_zxdate.Name = "BN_clr_fee_zxdate";
            this.BN_clr_fee_zxdate.Size = new System.Drawing.Size(20, 22);
            this.BN_clr_fee_zxdate.TabIndex = 143;
            this.BN_clr_fee_zxdate.Text = "清";
            this.BN_clr_fee_zxdate.Click += new System.EventHandler(this.BN_clr_fee_zxdate_Click);
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.BackColor = System.Drawing.Color.Transparent;
            this.checkBox11.Location = new System.Drawing.Point(19, 216);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(72, 16);
            this.checkBox11.TabIndex = 142;
            this.checkBox11.Text = "装修日期";
            this.checkBox11.UseVisualStyleBackColor = false;
            // 
            // fee_zxdate
            // 
            this.fee_zxdate.CustomFormat = "yyyy-MM-dd";
            this.fee_zxdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fee_zxdate.Location = new System.Drawing.Point(123, 213);
            this.fee_zxdate.Name = "fee_zxdate";
            this.fee_zxdate.Size = new System.Drawing.Size(174, 21);
            this.fee_zxdate.TabIndex = 141;
            this.fee_zxdate.ValueChanged += new System.EventHandler(this.fee_zxdate_ValueChanged);
            // 
            // BN_clr_fee_jfdate
            // 
            this.BN_clr_fee_jfdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_clr_fee_jfdate.Location = new System.Drawing.Point(303, 186);
            this.BN_clr_fee_jfdate.Name = "BN_clr_fee_jfdate";
            this.BN_clr_fee_jfdate.Size = new System.Drawing.Size(20, 22);
            this.BN_clr_fee_jfdate.TabIndex = 140;
            this.BN_clr_fee_jfdate.Text = "清";
            this.BN_clr_fee_jfdate.Click += new System.EventHandler(this.BN_clr_fee_jfdate_Click);
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.BackColor = System.Drawing.Color.Transparent;
            this.checkBox10.Location = new System.Drawing.Point(19, 189);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(72, 16);
            this.checkBox10.TabIndex = 139;
            this.checkBox10.Text = "交房日期";
            this.checkBox10.UseVisualStyleBackColor = false;
            // 
            // fee_jfdate
            // 
            this.fee_jfdate.CustomFormat = "yyyy-MM-dd";
            this.fee_jfdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fee_jfdate.Location = new System.Drawing.Point(123, 186);
            this.fee_jfdate.Name = "fee_jfdate";
            this.fee_jfdate.Size = new System.Drawing.Size(174, 21);
            this.fee_jfdate.TabIndex = 138;
            this.fee_jfdate.ValueChanged += new System.EventHandler(this.fee_jfdate_ValueChanged);
            // 
            // BN_clr_fee_ksdate
            // 
            this.BN_clr_fee_ksdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_clr_fee_ksdate.Location = new System.Drawing.Point(303, 158);
            this.BN_clr_fee_ksdate.Name = "BN_clr_fee_ksdate";
            this.BN_clr_fee_ksdate.Size = new System.Drawing.Size(20, 22);
            this.BN_clr_fee_ksdate.TabIndex = 137;
            this.BN_clr_fee_ksdate.Text = "清";
            this.BN_clr_fee_ksdate.Click += new System.EventHandler(this.BN_clr_fee_ksdate_Click);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.BackColor = System.Drawing.Color.Transparent;
            this.checkBox6.Location = new System.Drawing.Point(19, 161);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(96, 16);
            this.checkBox6.TabIndex = 25;
            this.checkBox6.Text = "入住开始日期";
            this.checkBox6.UseVisualStyleBackColor = false;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.BackColor = System.Drawing.Color.Transparent;
            this.checkBox5.Location = new System.Drawing.Point(19, 133);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(60, 16);
            this.checkBox5.TabIndex = 24;
            this.checkBox5.Text = "单元号";
            this.checkBox5.UseVisualStyleBackColor = false;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.BackColor = System.Drawing.Color.Transparent;
            this.checkBox4.Location = new System.Drawing.Point(19, 74);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(72, 16);
            this.checkBox4.TabIndex = 23;
            this.checkBox4.Text = "房间类型";
            this.checkBox4.UseVisualStyleBackColor = false;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.BackColor = System.Drawing.Color.Transparent;
            this.checkBox3.Location = new System.Drawing.Point(19, 44);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(72, 16);
            this.checkBox3.TabIndex = 22;
            this.checkBox3.Text = "房间状态";
            this.checkBox3.UseVisualStyleBackColor = false;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.BackColor = System.Drawing.Color.Transparent;
            this.checkBox2.Location = new System.Drawing.Point(19, 14);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(48, 16);
            this.checkBox2.TabIndex = 21;
            this.checkBox2.Text = "楼层";
            this.checkBox2.UseVisualStyleBackColor = false;
            // 
            // FEE_KSDATE
            // 
            this.FEE_KSDATE.CustomFormat = "yyyy-MM-dd";
            this.FEE_KSDATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FEE_KSDATE.Location = new System.Drawing.Point(123, 158);
            this.FEE_KSDATE.Name = "FEE_KSDATE";
            this.FEE_KSDATE.Size = new System.Drawing.Size(174, 21);
            this.FEE_KSDATE.TabIndex = 19;
            this.FEE_KSDATE.ValueChanged += new System.EventHandler(this.FEE_KSDATE_ValueChanged);
            // 
            // house_dyh
            // 
            this.house_dyh.DisplayMember = "Text";
            this.house_dyh.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_dyh.FormattingEnabled = true;
            this.house_dyh.Location = new System.Drawing.Point(123, 129);
            this.house_dyh.Name = "house_dyh";
            this.house_dyh.Size = new System.Drawing.Size(200, 22);
            this.house_dyh.TabIndex = 17;
            // 
            // user_floor
            // 
            this.user_floor.DisplayMember = "Text";
            this.user_floor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_floor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user_floor.FormattingEnabled = true;
            this.user_floor.Location = new System.Drawing.Point(123, 12);
            this.user_floor.Name = "user_floor";
            this.user_floor.Size = new System.Drawing.Size(200, 22);
            this.user_floor.TabIndex = 4;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.Transparent;
            this.checkBox1.Location = new System.Drawing.Point(19, 103);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(72, 16);
            this.checkBox1.TabIndex = 145;
            this.checkBox1.Text = "客户类型";
            this.checkBox1.UseVisualStyleBackColor = false;
            // 
            // wglx_id
            // 
            this.wglx_id.DisplayMember = "Text";
            this.wglx_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.wglx_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wglx_id.FormattingEnabled = true;
            this.wglx_id.Location = new System.Drawing.Point(123, 99);
            this.wglx_id.Name = "wglx_id";
            this.wglx_id.Size = new System.Drawing.Size(200, 22);
            this.wglx_id.TabIndex = 144;
            // 
            // frmBatchModify
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(388, 288);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBatchModify";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量修改";
            this.Load += new System.EventHandler(this.frmBatchModify_Load);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
