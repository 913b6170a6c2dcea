namespace BrasaTro
{
    partial class frmcblr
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


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmcblr));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
            this.BN_close2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.BN_close = new DevComponents.DotNetBar.ButtonItem();
            this.BN_cbcx = new DevComponents.DotNetBar.ButtonItem();
            this.BN_help3 = new DevComponents.DotNetBar.ButtonItem();
            this.BN_close3 = new DevComponents.DotNetBar.ButtonItem();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.P_work = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.BN_confirm = new DevComponents.DotNetBar.ButtonX();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.lab_readstart = new System.Windows.Forms.TextBox();
            this.BN_seluserid = new DevComponents.DotNetBar.ButtonX();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbx_nextuser = new System.Windows.Forms.CheckBox();
            this.cbx_nosrvnocb = new System.Windows.Forms.CheckBox();
            this.cblr_mode = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.loadingCircle1 = new BrasaTro.LoadingCircle();
            this.t_ps_classid = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.BN_hbcz = new System.Windows.Forms.Button();
            this.lab_username = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lab_readthis = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.Lab_tip = new System.Windows.Forms.Label();
            this.Lab_userinfo = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.t_meterno = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.BN_lslr = new System.Windows.Forms.Button();
            this.table1 = new XPTable.Models.Table();
            this.t_feenum = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.t_userid = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.BN_clrcbd = new DevComponents.DotNetBar.ButtonX();
            this.customTabControl3 = new System.Windows.Forms.CustomTabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.table3 = new XPTable.Models.Table();
            this.BN_cbd_in = new DevComponents.DotNetBar.ButtonX();
            this.BN_cbd_out = new DevComponents.DotNetBar.ButtonX();
            this.BN_cbd_save = new DevComponents.DotNetBar.ButtonX();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.customTabControl2 = new System.Windows.Forms.CustomTabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.table2 = new XPTable.Models.Table();
            this.groupPanel7 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.query_classid = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.query_userid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.query_timeend = new System.Windows.Forms.DateTimePicker();
            this.query_timestart = new System.Windows.Forms.DateTimePicker();
            this.labelX32 = new DevComponents.DotNetBar.LabelX();
            this.labelX33 = new DevComponents.DotNetBar.LabelX();
            this.query_slogin = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX34 = new DevComponents.DotNetBar.LabelX();
            this.labelX35 = new DevComponents.DotNetBar.LabelX();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.BN_Export3 = new DevComponents.DotNetBar.ButtonItem();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.P_work.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.customTabControl3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.customTabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).BeginInit();
            this.groupPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "File-List-icon16.png");
            this.imageList1.Images.SetKeyName(1, "Actions-document-find-icon16.png");
            // 
            // buttonItem9
            // 
            this.buttonItem9.BeginGroup = true;
            this.buttonItem9.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem9.Image = global::BrasaTro.Properties.Resources.win_help;
            this.buttonItem9.ImagePaddingHorizontal = 8;
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.Text = "帮助";
            this.buttonItem9.Click += new System.EventHandler(this.buttonItem9_Click);
            // 
            // BN_close2
            // 
            this.BN_close2.BeginGroup = true;
            this.BN_close2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_close2.GlobalName = "bPrint";
            this.BN_close2.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_close2.ImagePaddingHorizontal = 8;
            this.BN_close2.Name = "BN_close2";
            this.BN_close2.Text = "关闭";
            this.BN_close2.Click += new System.EventHandler(this.BN_close2_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.BeginGroup = true;
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.Image = global::BrasaTro.Properties.Resources.win_help;
            this.buttonItem1.ImagePaddingHorizontal = 8;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "帮助";
            this.buttonItem1.Click += new System.EventHandler(this.buttonItem1_Click);
            // 
            // BN_close
            // 
            this.BN_close.BeginGroup = true;
            this.BN_close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_close.GlobalName = "bPrint";
            this.BN_close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_close.ImagePaddingHorizontal = 8;
            this.BN_close.Name = "BN_close";
            this.BN_close.Text = "关闭";
            this.BN_close.Click += new System.EventHandler(this.BN_close_Click);
            // 
            // BN_cbcx
            // 
            this.BN_cbcx.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_cbcx.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_cbcx.ImagePaddingHorizontal = 8;
            this.BN_cbcx.Name = "BN_cbcx";
            this.BN_cbcx.Text = "查询";
            this.BN_cbcx.Click += new System.EventHandler(this.BN_cbcx_Click);
            // 
            // BN_help3
            // 
            this.BN_help3.BeginGroup = true;
            this.BN_help3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_help3.Image = global::BrasaTro.Properties.Resources.win_help;
            this.BN_help3.ImagePaddingHorizontal = 8;
            this.BN_help3.Name = "BN_help3";
            this.BN_help3.Text = "帮助";
            this.BN_help3.Click += new System.EventHandler(this.BN_help3_Click);
            // 
            // BN_close3
            // 
            this.BN_close3.BeginGroup = true;
            this.BN_close3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_close3.GlobalName = "bPrint";
            this.BN_close3.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_close3.ImagePaddingHorizontal = 8;
            this.BN_close3.Name = "BN_close3";
            this.BN_close3.Text = "关闭";
            this.BN_close3.Click += new System.EventHandler(this.BN_close3_Click);
            // 
            // customTabControl1
            // 
            this.customTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.Controls.Add(this.tabPage4);
            this.customTabControl1.Controls.Add(this.tabPage2);
            this.customTabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.customTabControl1.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.customTabControl1.DisplayStyleProvider.FocusTrack = true;
            this.customTabControl1.DisplayStyleProvider.HotTrack = true;
            this.customTabControl1.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.customTabControl1.DisplayStyleProvider.Opacity = 1F;
            this.customTabControl1.DisplayStyleProvider.Overlap = 0;
            this.customTabControl1.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
            this.customTabControl1.DisplayStyleProvider.Radius = 2;
            this.customTabControl1.DisplayStyleProvider.ShowTabCloser = false;
            this.customTabControl1.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.customTabControl1.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.customTabControl1.HotTrack = true;
            this.customTabControl1.ImageList = this.imageList1;
            this.customTabControl1.ItemSize = new System.Drawing.Size(100, 23);
            this.customTabControl1.Location = new System.Drawing.Point(1, 5);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(925, 555);
            this.customTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.P_work);
            this.tabPage1.Controls.Add(this.bar1);
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(917, 523);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "逐户录入";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.SizeChanged += new System.EventHandler(this.tabPage1_SizeChanged);
            // 
            // P_work
            // 
            this.P_work.CanvasColor = System.Drawing.SystemColors.Control;
            this.P_work.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.P_work.Controls.Add(this.BN_confirm);
            this.P_work.Controls.Add(this.dateTimePicker1);
            this.P_work.Controls.Add(this.label11);
            this.P_work.Controls.Add(this.lab_readstart);
            this.P_work.Controls.Add(this.BN_seluserid);
            this.P_work.Controls.Add(this.groupBox1);
            this.P_work.Controls.Add(this.cblr_mode);
            this.P_work.Controls.Add(this.label10);
            this.P_work.Controls.Add(this.loadingCircle1);
            this.P_work.Controls.Add(this.t_ps_classid);
            this.P_work.Controls.Add(this.label8);
            this.P_work.Controls.Add(this.BN_hbcz);
            this.P_work.Controls.Add(this.lab_username);
            this.P_work.Controls.Add(this.label9);
            this.P_work.Controls.Add(this.lab_readthis);
            this.P_work.Controls.Add(this.label7);
            this.P_work.Controls.Add(this.Lab_tip);
            this.P_work.Controls.Add(this.Lab_userinfo);
            this.P_work.Controls.Add(this.label2);
            this.P_work.Controls.Add(this.t_meterno);
            this.P_work.Controls.Add(this.label1);
            this.P_work.Controls.Add(this.BN_lslr);
            this.P_work.Controls.Add(this.table1);
            this.P_work.Controls.Add(this.t_feenum);
            this.P_work.Controls.Add(this.label3);
            this.P_work.Controls.Add(this.label6);
            this.P_work.Controls.Add(this.t_userid);
            this.P_work.Controls.Add(this.label4);
            this.P_work.Controls.Add(this.label5);
            this.P_work.Location = new System.Drawing.Point(18, 38);
            this.P_work.Name = "P_work";
            this.P_work.Size = new System.Drawing.Size(889, 475);
            this.P_work.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.P_work.Style.BackColorGradientAngle = 90;
            this.P_work.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.P_work.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.P_work.Style.BorderBottomWidth = 1;
            this.P_work.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.P_work.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.P_work.Style.BorderLeftWidth = 1;
            this.P_work.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.P_work.Style.BorderRightWidth = 1;
            this.P_work.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.P_work.Style.BorderTopWidth = 1;
            this.P_work.Style.CornerDiameter = 4;
            this.P_work.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.P_work.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.P_work.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.P_work.TabIndex = 70;
            // 
            // BN_confirm
            // 
            this.BN_confirm.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_confirm.Image = global::BrasaTro.Properties.Resources.arrow_down;
            this.BN_confirm.Location = new System.Drawing.Point(826, 143);
            this.BN_confirm.Name = "BN_confirm";
            this.BN_confirm.Size = new System.Drawing.Size(25, 22);
            this.BN_confirm.TabIndex = 141;
            this.BN_confirm.Click += new System.EventHandler(this.BN_confirm_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(690, 114);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(164, 21);
            this.dateTimePicker1.TabIndex = 140;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(644, 118);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 14);
            this.label11.TabIndex = 139;
            this.label11.Text = "日期";
            // 
            // lab_readstart
            // 
            this.lab_readstart.Enabled = false;
            this.lab_readstart.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_readstart.Location = new System.Drawing.Point(690, 205);
            this.lab_readstart.Name = "lab_readstart";
            this.lab_readstart.Size = new System.Drawing.Size(164, 23);
            this.lab_readstart.TabIndex = 138;
            // 
            // BN_seluserid
            // 
            this.BN_seluserid.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_seluserid.Image = global::BrasaTro.Properties.Resources.usersel;
            this.BN_seluserid.Location = new System.Drawing.Point(855, 143);
            this.BN_seluserid.Name = "BN_seluserid";
            this.BN_seluserid.Size = new System.Drawing.Size(25, 22);
            this.BN_seluserid.TabIndex = 137;
            this.BN_seluserid.Click += new System.EventHandler(this.BN_seluserid_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.cbx_nextuser);
            this.groupBox1.Controls.Add(this.cbx_nosrvnocb);
            this.groupBox1.Location = new System.Drawing.Point(647, 400);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(230, 57);
            this.groupBox1.TabIndex = 79;
            this.groupBox1.TabStop = false;
            // 
            // cbx_nextuser
            // 
            this.cbx_nextuser.AutoSize = true;
            this.cbx_nextuser.BackColor = System.Drawing.Color.Transparent;
            this.cbx_nextuser.Location = new System.Drawing.Point(8, 13);
            this.cbx_nextuser.Name = "cbx_nextuser";
            this.cbx_nextuser.Size = new System.Drawing.Size(192, 16);
            this.cbx_nextuser.TabIndex = 75;
            this.cbx_nextuser.Text = "按房间显示序号自动跳到下一户";
            this.cbx_nextuser.UseVisualStyleBackColor = false;
            this.cbx_nextuser.CheckedChanged += new System.EventHandler(this.cbx_nextuser_CheckedChanged);
            // 
            // cbx_nosrvnocb
            // 
            this.cbx_nosrvnocb.AutoSize = true;
            this.cbx_nosrvnocb.BackColor = System.Drawing.Color.Transparent;
            this.cbx_nosrvnocb.Location = new System.Drawing.Point(8, 34);
            this.cbx_nosrvnocb.Name = "cbx_nosrvnocb";
            this.cbx_nosrvnocb.Size = new System.Drawing.Size(180, 16);
            this.cbx_nosrvnocb.TabIndex = 78;
            this.cbx_nosrvnocb.Text = "房间无收费服务对象时不抄表";
            this.cbx_nosrvnocb.UseVisualStyleBackColor = false;
            this.cbx_nosrvnocb.CheckedChanged += new System.EventHandler(this.cbx_nosrvnocb_CheckedChanged);
            // 
            // cblr_mode
            // 
            this.cblr_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cblr_mode.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cblr_mode.FormattingEnabled = true;
            this.cblr_mode.Location = new System.Drawing.Point(690, 55);
            this.cblr_mode.Name = "cblr_mode";
            this.cblr_mode.Size = new System.Drawing.Size(164, 22);
            this.cblr_mode.TabIndex = 76;
            this.cblr_mode.SelectedIndexChanged += new System.EventHandler(this.cblr_mode_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(644, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(35, 14);
            this.label10.TabIndex = 77;
            this.label10.Text = "模式";
            // 
            // loadingCircle1
            // 
            this.loadingCircle1.Active = true;
            this.loadingCircle1.BackColor = System.Drawing.Color.Transparent;
            this.loadingCircle1.Color = System.Drawing.Color.Aqua;
            this.loadingCircle1.InnerCircleRadius = 6;
            this.loadingCircle1.Location = new System.Drawing.Point(859, 114);
            this.loadingCircle1.Name = "loadingCircle1";
            this.loadingCircle1.NumberSpoke = 9;
            this.loadingCircle1.OuterCircleRadius = 7;
            this.loadingCircle1.RotationSpeed = 100;
            this.loadingCircle1.Size = new System.Drawing.Size(18, 23);
            this.loadingCircle1.SpokeThickness = 4;
            this.loadingCircle1.StylePreset = BrasaTro.LoadingCircle.StylePresets.Firefox;
            this.loadingCircle1.TabIndex = 74;
            this.loadingCircle1.Text = "loadingCircle1";
            this.loadingCircle1.Visible = false;
            // 
            // t_ps_classid
            // 
            this.t_ps_classid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_ps_classid.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_ps_classid.FormattingEnabled = true;
            this.t_ps_classid.Location = new System.Drawing.Point(690, 84);
            this.t_ps_classid.Name = "t_ps_classid";
            this.t_ps_classid.Size = new System.Drawing.Size(164, 22);
            this.t_ps_classid.TabIndex = 72;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(644, 87);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(35, 14);
            this.label8.TabIndex = 73;
            this.label8.Text = "表类";
            // 
            // BN_hbcz
            // 
            this.BN_hbcz.Enabled = false;
            this.BN_hbcz.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BN_hbcz.Location = new System.Drawing.Point(647, 310);
            this.BN_hbcz.Name = "BN_hbcz";
            this.BN_hbcz.Size = new System.Drawing.Size(87, 30);
            this.BN_hbcz.TabIndex = 71;
            this.BN_hbcz.Text = "换表";
            this.BN_hbcz.UseVisualStyleBackColor = true;
            this.BN_hbcz.Visible = false;
            // 
            // lab_username
            // 
            this.lab_username.AutoSize = true;
            this.lab_username.BackColor = System.Drawing.Color.Transparent;
            this.lab_username.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_username.ForeColor = System.Drawing.Color.Red;
            this.lab_username.Location = new System.Drawing.Point(689, 179);
            this.lab_username.Name = "lab_username";
            this.lab_username.Size = new System.Drawing.Size(14, 14);
            this.lab_username.TabIndex = 70;
            this.lab_username.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(644, 179);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 14);
            this.label9.TabIndex = 69;
            this.label9.Text = "户名";
            // 
            // lab_readthis
            // 
            this.lab_readthis.AutoSize = true;
            this.lab_readthis.BackColor = System.Drawing.Color.Transparent;
            this.lab_readthis.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_readthis.ForeColor = System.Drawing.Color.Red;
            this.lab_readthis.Location = new System.Drawing.Point(689, 277);
            this.lab_readthis.Name = "lab_readthis";
            this.lab_readthis.Size = new System.Drawing.Size(19, 19);
            this.lab_readthis.TabIndex = 68;
            this.lab_readthis.Text = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(644, 280);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 14);
            this.label7.TabIndex = 66;
            this.label7.Text = "止数";
            // 
            // Lab_tip
            // 
            this.Lab_tip.AutoSize = true;
            this.Lab_tip.BackColor = System.Drawing.Color.Transparent;
            this.Lab_tip.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_tip.ForeColor = System.Drawing.Color.Red;
            this.Lab_tip.Location = new System.Drawing.Point(644, 368);
            this.Lab_tip.Name = "Lab_tip";
            this.Lab_tip.Size = new System.Drawing.Size(150, 14);
            this.Lab_tip.TabIndex = 64;
            this.Lab_tip.Text = "注意:本用户有多只表";
            // 
            // Lab_userinfo
            // 
            this.Lab_userinfo.AutoSize = true;
            this.Lab_userinfo.BackColor = System.Drawing.Color.Transparent;
            this.Lab_userinfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_userinfo.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.Lab_userinfo.Location = new System.Drawing.Point(144, 10);
            this.Lab_userinfo.Name = "Lab_userinfo";
            this.Lab_userinfo.Size = new System.Drawing.Size(0, 14);
            this.Lab_userinfo.TabIndex = 62;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.OrangeRed;
            this.label2.Location = new System.Drawing.Point(644, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(203, 14);
            this.label2.TabIndex = 51;
            this.label2.Text = "抄表录入[输入房间编号按回车]";
            // 
            // t_meterno
            // 
            this.t_meterno.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_meterno.Enabled = false;
            this.t_meterno.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_meterno.FormattingEnabled = true;
            this.t_meterno.Location = new System.Drawing.Point(660, 365);
            this.t_meterno.Name = "t_meterno";
            this.t_meterno.Size = new System.Drawing.Size(153, 22);
            this.t_meterno.TabIndex = 1;
            this.t_meterno.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(13, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 14);
            this.label1.TabIndex = 50;
            this.label1.Text = "最近抄表情况";
            // 
            // BN_lslr
            // 
            this.BN_lslr.Enabled = false;
            this.BN_lslr.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BN_lslr.Location = new System.Drawing.Point(767, 310);
            this.BN_lslr.Name = "BN_lslr";
            this.BN_lslr.Size = new System.Drawing.Size(87, 30);
            this.BN_lslr.TabIndex = 60;
            this.BN_lslr.Text = "保存用量";
            this.BN_lslr.UseVisualStyleBackColor = true;
            this.BN_lslr.Click += new System.EventHandler(this.BN_lslr_Click);
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table1.Location = new System.Drawing.Point(14, 31);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(623, 427);
            this.table1.TabIndex = 49;
            this.table1.Text = "table2";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            // 
            // t_feenum
            // 
            this.t_feenum.Enabled = false;
            this.t_feenum.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_feenum.Location = new System.Drawing.Point(690, 241);
            this.t_feenum.Name = "t_feenum";
            this.t_feenum.Size = new System.Drawing.Size(164, 23);
            this.t_feenum.TabIndex = 3;
            this.t_feenum.TextChanged += new System.EventHandler(this.t_feenum_TextChanged);
            this.t_feenum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_feenum_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(644, 146);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 14);
            this.label3.TabIndex = 52;
            this.label3.Text = "房号";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(644, 245);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(35, 14);
            this.label6.TabIndex = 58;
            this.label6.Text = "用量";
            // 
            // t_userid
            // 
            this.t_userid.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_userid.Location = new System.Drawing.Point(690, 143);
            this.t_userid.MaxLength = 15;
            this.t_userid.Name = "t_userid";
            this.t_userid.Size = new System.Drawing.Size(133, 23);
            this.t_userid.TabIndex = 0;
            this.t_userid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_userid_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(819, 368);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 14);
            this.label4.TabIndex = 54;
            this.label4.Text = "表号";
            this.label4.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(644, 209);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 14);
            this.label5.TabIndex = 56;
            this.label5.Text = "起数";
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
            this.bar1.AccessibleName = "DotNetBar Bar";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockLine = 1;
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem9,
            this.BN_close2});
            this.bar1.Location = new System.Drawing.Point(3, 3);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(911, 27);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 68;
            this.bar1.TabStop = false;
            this.bar1.Text = "工具栏";
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.labelX15);
            this.tabPage4.Controls.Add(this.BN_clrcbd);
            this.tabPage4.Controls.Add(this.customTabControl3);
            this.tabPage4.Controls.Add(this.BN_cbd_in);
            this.tabPage4.Controls.Add(this.BN_cbd_out);
            this.tabPage4.Controls.Add(this.BN_cbd_save);
            this.tabPage4.Controls.Add(this.bar3);
            this.tabPage4.ImageIndex = 0;
            this.tabPage4.Location = new System.Drawing.Point(4, 28);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(917, 523);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "抄表单据录入";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // labelX15
            // 
            this.labelX15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX15.ForeColor = System.Drawing.Color.Blue;
            this.labelX15.Location = new System.Drawing.Point(25, 493);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(870, 17);
            this.labelX15.TabIndex = 110;
            this.labelX15.Text = "提示:1.导出的待抄单据只需填写止数或用量其中一项即可导入 2.如果已抄单据不能识别,可以把表格文件另存为(Unicode文本)文件.txt后再导入";
            this.labelX15.WordWrap = true;
            // 
            // BN_clrcbd
            // 
            this.BN_clrcbd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_clrcbd.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_clrcbd.Enabled = false;
            this.BN_clrcbd.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.BN_clrcbd.Location = new System.Drawing.Point(441, 44);
            this.BN_clrcbd.Name = "BN_clrcbd";
            this.BN_clrcbd.Size = new System.Drawing.Size(92, 23);
            this.BN_clrcbd.TabIndex = 109;
            this.BN_clrcbd.Text = "清空单据";
            this.BN_clrcbd.Click += new System.EventHandler(this.BN_clrcbd_Click);
            // 
            // customTabControl3
            // 
            this.customTabControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.customTabControl3.Controls.Add(this.tabPage5);
            this.customTabControl3.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl3.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl3.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.customTabControl3.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.customTabControl3.DisplayStyleProvider.FocusTrack = true;
            this.customTabControl3.DisplayStyleProvider.HotTrack = true;
            this.customTabControl3.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.customTabControl3.DisplayStyleProvider.Opacity = 1F;
            this.customTabControl3.DisplayStyleProvider.Overlap = 0;
            this.customTabControl3.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
            this.customTabControl3.DisplayStyleProvider.Radius = 2;
            this.customTabControl3.DisplayStyleProvider.ShowTabCloser = false;
            this.customTabControl3.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.customTabControl3.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.customTabControl3.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.customTabControl3.HotTrack = true;
            this.customTabControl3.ItemSize = new System.Drawing.Size(120, 20);
            this.customTabControl3.Location = new System.Drawing.Point(24, 73);
            this.customTabControl3.Name = "customTabControl3";
            this.customTabControl3.SelectedIndex = 0;
            this.customTabControl3.Size = new System.Drawing.Size(871, 412);
            this.customTabControl3.TabIndex = 107;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.table3);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(863, 383);
            this.tabPage5.TabIndex = 0;
            this.tabPage5.Text = "已抄明细";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // table3
            // 
            this.table3.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.table3.GridLines = XPTable.Models.GridLines.Both;
            this.table3.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table3.Location = new System.Drawing.Point(17, 20);
            this.table3.Name = "table3";
            this.table3.Size = new System.Drawing.Size(826, 346);
            this.table3.TabIndex = 48;
            this.table3.Text = "table3";
            this.table3.EndSort += new XPTable.Events.ColumnEventHandler(this.table3_EndSort);
            // 
            // BN_cbd_in
            // 
            this.BN_cbd_in.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_cbd_in.Image = global::BrasaTro.Properties.Resources.arrow_down;
            this.BN_cbd_in.Location = new System.Drawing.Point(163, 44);
            this.BN_cbd_in.Name = "BN_cbd_in";
            this.BN_cbd_in.Size = new System.Drawing.Size(133, 23);
            this.BN_cbd_in.TabIndex = 106;
            this.BN_cbd_in.Text = "2.导入已抄单据";
            this.BN_cbd_in.Click += new System.EventHandler(this.BN_cbd_in_Click);
            // 
            // BN_cbd_out
            // 
            this.BN_cbd_out.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_cbd_out.Image = global::BrasaTro.Properties.Resources.arrow_top;
            this.BN_cbd_out.Location = new System.Drawing.Point(24, 44);
            this.BN_cbd_out.Name = "BN_cbd_out";
            this.BN_cbd_out.Size = new System.Drawing.Size(133, 23);
            this.BN_cbd_out.TabIndex = 105;
            this.BN_cbd_out.Text = "1.导出待抄单据";
            this.BN_cbd_out.Click += new System.EventHandler(this.BN_cbd_out_Click);
            // 
            // BN_cbd_save
            // 
            this.BN_cbd_save.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_cbd_save.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_cbd_save.Enabled = false;
            this.BN_cbd_save.Image = global::BrasaTro.Properties.Resources.rec_save;
            this.BN_cbd_save.Location = new System.Drawing.Point(302, 44);
            this.BN_cbd_save.Name = "BN_cbd_save";
            this.BN_cbd_save.Size = new System.Drawing.Size(133, 23);
            this.BN_cbd_save.TabIndex = 104;
            this.BN_cbd_save.Text = "3.保存已抄单据";
            this.BN_cbd_save.Click += new System.EventHandler(this.BN_cbd_save_Click);
            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar3.DockLine = 1;
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_help3,
            this.BN_close3});
            this.bar3.Location = new System.Drawing.Point(3, 3);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(911, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 69;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.customTabControl2);
            this.tabPage2.Controls.Add(this.groupPanel7);
            this.tabPage2.Controls.Add(this.bar2);
            this.tabPage2.ImageIndex = 1;
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(917, 523);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "抄表查询";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // customTabControl2
            // 
            this.customTabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.customTabControl2.Controls.Add(this.tabPage3);
            this.customTabControl2.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl2.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl2.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.customTabControl2.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.customTabControl2.DisplayStyleProvider.FocusTrack = true;
            this.customTabControl2.DisplayStyleProvider.HotTrack = true;
            this.customTabControl2.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.customTabControl2.DisplayStyleProvider.Opacity = 1F;
            this.customTabControl2.DisplayStyleProvider.Overlap = 0;
            this.customTabControl2.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
            this.customTabControl2.DisplayStyleProvider.Radius = 2;
            this.customTabControl2.DisplayStyleProvider.ShowTabCloser = false;
            this.customTabControl2.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.customTabControl2.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.customTabControl2.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.customTabControl2.HotTrack = true;
            this.customTabControl2.ItemSize = new System.Drawing.Size(84, 20);
            this.customTabControl2.Location = new System.Drawing.Point(3, 135);
            this.customTabControl2.Name = "customTabControl2";
            this.customTabControl2.SelectedIndex = 0;
            this.customTabControl2.Size = new System.Drawing.Size(910, 386);
            this.customTabControl2.TabIndex = 71;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.table2);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(902, 357);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "抄表记录列表";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // table2
            // 
            this.table2.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.table2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table2.GridLines = XPTable.Models.GridLines.Both;
            this.table2.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table2.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table2.Location = new System.Drawing.Point(8, 7);
            this.table2.Name = "table2";
            this.table2.Size = new System.Drawing.Size(888, 344);
            this.table2.TabIndex = 50;
            this.table2.Text = "table2";
            this.table2.EndSort += new XPTable.Events.ColumnEventHandler(this.table2_EndSort);
            this.table2.BeginSort += new XPTable.Events.ColumnEventHandler(this.table2_BeginSort);
            // 
            // groupPanel7
            // 
            this.groupPanel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel7.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel7.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel7.Controls.Add(this.query_classid);
            this.groupPanel7.Controls.Add(this.labelX1);
            this.groupPanel7.Controls.Add(this.query_userid);
            this.groupPanel7.Controls.Add(this.labelX3);
            this.groupPanel7.Controls.Add(this.query_timeend);
            this.groupPanel7.Controls.Add(this.query_timestart);
            this.groupPanel7.Controls.Add(this.labelX32);
            this.groupPanel7.Controls.Add(this.labelX33);
            this.groupPanel7.Controls.Add(this.query_slogin);
            this.groupPanel7.Controls.Add(this.labelX34);
            this.groupPanel7.Controls.Add(this.labelX35);
            this.groupPanel7.Location = new System.Drawing.Point(7, 34);
            this.groupPanel7.Name = "groupPanel7";
            this.groupPanel7.Size = new System.Drawing.Size(906, 95);
            this.groupPanel7.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel7.Style.BackColorGradientAngle = 90;
            this.groupPanel7.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel7.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderBottomWidth = 1;
            this.groupPanel7.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel7.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderLeftWidth = 1;
            this.groupPanel7.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderRightWidth = 1;
            this.groupPanel7.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel7.Style.BorderTopWidth = 1;
            this.groupPanel7.Style.CornerDiameter = 4;
            this.groupPanel7.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel7.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel7.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel7.TabIndex = 70;
            // 
            // query_classid
            // 
            this.query_classid.DisplayMember = "Text";
            this.query_classid.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.query_classid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.query_classid.FormattingEnabled = true;
            this.query_classid.Location = new System.Drawing.Point(268, 28);
            this.query_classid.Name = "query_classid";
            this.query_classid.Size = new System.Drawing.Size(152, 22);
            this.query_classid.TabIndex = 95;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(205, 29);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 20);
            this.labelX1.TabIndex = 94;
            this.labelX1.Text = "表计类别:";
            // 
            // query_userid
            // 
            this.query_userid.Border.Class = "TextBoxBorder";
            this.query_userid.Location = new System.Drawing.Point(83, 28);
            this.query_userid.MaxLength = 100;
            this.query_userid.Name = "query_userid";
            this.query_userid.Size = new System.Drawing.Size(117, 21);
            this.query_userid.TabIndex = 93;
            this.query_userid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.query_userid_KeyDown);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(15, 29);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(68, 20);
            this.labelX3.TabIndex = 92;
            this.labelX3.Text = "房间编号:";
            // 
            // query_timeend
            // 
            this.query_timeend.CustomFormat = "yyyy-MM-dd";
            this.query_timeend.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.query_timeend.Location = new System.Drawing.Point(267, 59);
            this.query_timeend.Name = "query_timeend";
            this.query_timeend.ShowCheckBox = true;
            this.query_timeend.Size = new System.Drawing.Size(99, 21);
            this.query_timeend.TabIndex = 91;
            // 
            // query_timestart
            // 
            this.query_timestart.CustomFormat = "yyyy-MM-dd";
            this.query_timestart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.query_timestart.Location = new System.Drawing.Point(101, 59);
            this.query_timestart.Name = "query_timestart";
            this.query_timestart.ShowCheckBox = true;
            this.query_timestart.Size = new System.Drawing.Size(99, 21);
            this.query_timestart.TabIndex = 90;
            // 
            // labelX32
            // 
            this.labelX32.BackColor = System.Drawing.Color.Transparent;
            this.labelX32.Location = new System.Drawing.Point(204, 60);
            this.labelX32.Name = "labelX32";
            this.labelX32.Size = new System.Drawing.Size(60, 20);
            this.labelX32.TabIndex = 73;
            this.labelX32.Text = "结束时间:";
            // 
            // labelX33
            // 
            this.labelX33.BackColor = System.Drawing.Color.Transparent;
            this.labelX33.Location = new System.Drawing.Point(15, 60);
            this.labelX33.Name = "labelX33";
            this.labelX33.Size = new System.Drawing.Size(85, 20);
            this.labelX33.TabIndex = 71;
            this.labelX33.Text = "操作起始时间:";
            // 
            // query_slogin
            // 
            this.query_slogin.DisplayMember = "Text";
            this.query_slogin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.query_slogin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.query_slogin.FormattingEnabled = true;
            this.query_slogin.Location = new System.Drawing.Point(493, 28);
            this.query_slogin.Name = "query_slogin";
            this.query_slogin.Size = new System.Drawing.Size(101, 22);
            this.query_slogin.TabIndex = 70;
            // 
            // labelX34
            // 
            this.labelX34.BackColor = System.Drawing.Color.Transparent;
            this.labelX34.Location = new System.Drawing.Point(426, 29);
            this.labelX34.Name = "labelX34";
            this.labelX34.Size = new System.Drawing.Size(60, 20);
            this.labelX34.TabIndex = 69;
            this.labelX34.Text = "操作人员:";
            // 
            // labelX35
            // 
            this.labelX35.BackColor = System.Drawing.Color.Transparent;
            this.labelX35.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX35.ForeColor = System.Drawing.Color.Tomato;
            this.labelX35.Location = new System.Drawing.Point(15, 6);
            this.labelX35.Name = "labelX35";
            this.labelX35.Size = new System.Drawing.Size(185, 17);
            this.labelX35.TabIndex = 46;
            this.labelX35.Text = "查询条件";
            // 
            // bar2
            // 
            this.bar2.AccessibleDescription = "DotNetBar Bar (bar2)";
            this.bar2.AccessibleName = "DotNetBar Bar";
            this.bar2.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar2.DockLine = 1;
            this.bar2.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_cbcx,
            this.BN_Export3,
            this.buttonItem1,
            this.BN_close});
            this.bar2.Location = new System.Drawing.Point(3, 3);
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(911, 27);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar2.TabIndex = 69;
            this.bar2.TabStop = false;
            this.bar2.Text = "工具栏";
            // 
            // BN_Export3
            // 
            this.BN_Export3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Export3.Enabled = false;
            this.BN_Export3.Image = global::BrasaTro.Properties.Resources.rec_export;
            this.BN_Export3.ImagePaddingHorizontal = 8;
            this.BN_Export3.Name = "BN_Export3";
            this.BN_Export3.Text = "导出";
            this.BN_Export3.Click += new System.EventHandler(this.BN_Export3_Click);
            // 
            // frmcblr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 566);
            this.Controls.Add(this.customTabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmcblr";
            this.Text = "抄表录入";
            this.Load += new System.EventHandler(this.frmcblr_Load);
            this.Activated += new System.EventHandler(this.frmcblr_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmcblr_FormClosing);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.P_work.ResumeLayout(false);
            this.P_work.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.customTabControl3.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.customTabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table2)).EndInit();
            this.groupPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        private DevComponents.DotNetBar.ButtonItem BN_close2;
        private DevComponents.DotNetBar.Controls.GroupPanel P_work;
        private System.Windows.Forms.Button BN_hbcz;
        private System.Windows.Forms.Label lab_username;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lab_readthis;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label Lab_tip;
        private System.Windows.Forms.Label Lab_userinfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox t_meterno;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BN_lslr;
        private XPTable.Models.Table table1;
        private System.Windows.Forms.TextBox t_feenum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox t_userid;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox t_ps_classid;
        private System.Windows.Forms.Label label8;
        private LoadingCircle loadingCircle1;
        private System.Windows.Forms.CheckBox cbx_nextuser;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem BN_close;
        private System.Windows.Forms.CustomTabControl customTabControl2;
        private System.Windows.Forms.TabPage tabPage3;
        private XPTable.Models.Table table2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private DevComponents.DotNetBar.Controls.TextBoxX query_userid;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.DateTimePicker query_timeend;
        private System.Windows.Forms.DateTimePicker query_timestart;
        private DevComponents.DotNetBar.LabelX labelX32;
        private DevComponents.DotNetBar.LabelX labelX33;
        private DevComponents.DotNetBar.Controls.ComboBoxEx query_slogin;
        private DevComponents.DotNetBar.LabelX labelX34;
        private DevComponents.DotNetBar.LabelX labelX35;
        private DevComponents.DotNetBar.Controls.ComboBoxEx query_classid;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonItem BN_cbcx;
        private System.Windows.Forms.ComboBox cblr_mode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox cbx_nosrvnocb;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabPage tabPage4;
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_help3;
        private DevComponents.DotNetBar.ButtonItem BN_close3;
        private DevComponents.DotNetBar.ButtonX BN_cbd_in;
        private DevComponents.DotNetBar.ButtonX BN_cbd_out;
        private DevComponents.DotNetBar.ButtonX BN_cbd_save;
        private System.Windows.Forms.CustomTabControl customTabControl3;
        private System.Windows.Forms.TabPage tabPage5;
        private XPTable.Models.Table table3;
        private DevComponents.DotNetBar.ButtonX BN_clrcbd;
        private DevComponents.DotNetBar.ButtonX BN_seluserid;
        private System.Windows.Forms.TextBox lab_readstart;
        private DevComponents.DotNetBar.LabelX labelX15;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label11;
        private DevComponents.DotNetBar.ButtonX BN_confirm;
        private DevComponents.DotNetBar.ButtonItem BN_Export3;
    }
}
