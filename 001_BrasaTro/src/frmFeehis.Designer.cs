using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using XPTable.Models;

namespace BrasaTro
{
    partial class frmFeehis
    {
        #region  Windows 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFeehis));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.tsb_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Export = new DevComponents.DotNetBar.ButtonItem();
            this.BN_fphxg = new DevComponents.DotNetBar.ButtonItem();
            this.BN_kpbz = new DevComponents.DotNetBar.ButtonItem();
            this.BN_feehis_shxx = new DevComponents.DotNetBar.ButtonItem();
            this.BN_feehis_sh = new DevComponents.DotNetBar.ButtonItem();
            this.BN_feehis_shback = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Printfp = new DevComponents.DotNetBar.ButtonItem();
            this.BN_PrintFP_Print = new DevComponents.DotNetBar.ButtonItem();
            this.BN_PrintFP_PrintPreview = new DevComponents.DotNetBar.ButtonItem();
            this.BN_PrintFP_PrintSetup = new DevComponents.DotNetBar.ButtonItem();
            this.BN_FPSetup = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_select = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_unselect = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ExportMX = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Close = new DevComponents.DotNetBar.ButtonItem();
            this.P_Main = new System.Windows.Forms.Panel();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.t_feetime_end_js = new System.Windows.Forms.DateTimePicker();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.t_feetime_start_js = new System.Windows.Forms.DateTimePicker();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.t_feetime_end_ks = new System.Windows.Forms.DateTimePicker();
            this.t_feetime_start_ks = new System.Windows.Forms.DateTimePicker();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.t_Fee_no = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.table3 = new XPTable.Models.Table();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmi_PrintFP_Print = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_PrintFP_PrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.cmi_okshenhe = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_cancelshenhe = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmi_kpbz = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.P_FindUser = new System.Windows.Forms.Panel();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.t_fpstatus = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.house_dyh = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.fee_classid_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.t_shenhe_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.house_usage_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX35 = new DevComponents.DotNetBar.LabelX();
            this.t_payment = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.t_time_end = new System.Windows.Forms.DateTimePicker();
            this.t_time_start = new System.Windows.Forms.DateTimePicker();
            this.t_fph = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.slogin = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.user_building = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.wglx_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.user_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.user_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.P_Main.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table3)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.P_FindUser.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar3.DockLine = 1;
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsb_Find,
            this.BN_Export,
            this.BN_fphxg,
            this.BN_kpbz,
            this.BN_feehis_shxx,
            this.tsb_Printfp,
            this.tsb_select,
            this.tsb_unselect,
            this.BN_ExportMX,
            this.BN_Help,
            this.tsb_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(967, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 46;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // tsb_Find
            // 
            this.tsb_Find.BeginGroup = true;
            this.tsb_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Find.GlobalName = "bBack";
            this.tsb_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.tsb_Find.ImagePaddingHorizontal = 8;
            this.tsb_Find.Name = "tsb_Find";
            this.tsb_Find.Text = "查询";
            this.tsb_Find.Click += new System.EventHandler(this.tsb_Find_Click);
            // 
            // BN_Export
            // 
            this.BN_Export.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Export.Enabled = false;
            this.BN_Export.Image = global::BrasaTro.Properties.Resources.rec_export;
            this.BN_Export.ImagePaddingHorizontal = 8;
            this.BN_Export.Name = "BN_Export";
            this.BN_Export.Text = "导出流水";
            this.BN_Export.Click += new System.EventHandler(this.BN_Export_Click);
            // 
            // BN_fphxg
            // 
            this.BN_fphxg.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_fphxg.Enabled = false;
            this.BN_fphxg.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.BN_fphxg.ImagePaddingHorizontal = 8;
            this.BN_fphxg.Name = "BN_fphxg";
            this.BN_fphxg.Text = "修改";
            this.BN_fphxg.Click += new System.EventHandler(this.BN_fphxg_Click);
            // 
            // BN_kpbz
            // 
            this.BN_kpbz.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_kpbz.Image = global::BrasaTro.Properties.Resources.BN_pubchang;
            this.BN_kpbz.ImagePaddingHorizontal = 8;
            this.BN_kpbz.Name = "BN_kpbz";
            this.BN_kpbz.Text = "开票备注";
            this.BN_kpbz.Click += new System.EventHandler(this.BN_kpbz_Click);
            // 
            // BN_feehis_shxx
            // 
            this.BN_feehis_shxx.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_feehis_shxx.Image = global::BrasaTro.Properties.Resources.BN_pubchang;
            this.BN_feehis_shxx.ImagePaddingHorizontal = 8;
            this.BN_feehis_shxx.Name = "BN_feehis_shxx";
            this.BN_feehis_shxx.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_feehis_sh,
            this.BN_feehis_shback});
            this.BN_feehis_shxx.Text = "票据审核";
            // 
            // BN_feehis_sh
            // 
            this.BN_feehis_sh.ImagePaddingHorizontal = 8;
            this.BN_feehis_sh.Name = "BN_feehis_sh";
            this.BN_feehis_sh.Text = "审核票据信息";
            this.BN_feehis_sh.Click += new System.EventHandler(this.BN_feehis_sh_Click);
            // 
            // BN_feehis_shback
            // 
            this.BN_feehis_shback.Enabled = false;
            this.BN_feehis_shback.ImagePaddingHorizontal = 8;
            this.BN_feehis_shback.Name = "BN_feehis_shback";
            this.BN_feehis_shback.Text = "取消审核状态";
            this.BN_feehis_shback.Click += new System.EventHandler(this.BN_feehis_shback_Click);
            // 
            // tsb_Printfp
            // 
            this.tsb_Printfp.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Printfp.Image = global::BrasaTro.Properties.Resources.rec_print2;
            this.tsb_Printfp.ImagePaddingHorizontal = 8;
            this.tsb_Printfp.Name = "tsb_Printfp";
            this.tsb_Printfp.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_PrintFP_Print,
            this.BN_PrintFP_PrintPreview,
            this.BN_PrintFP_PrintSetup,
            this.BN_FPSetup});
            this.tsb_Printfp.Text = "票据补打";
            this.tsb_Printfp.Click += new System.EventHandler(this.tsb_Printfp_Click);
            // 
            // BN_PrintFP_Print
            // 
            this.BN_PrintFP_Print.ImagePaddingHorizontal = 8;
            this.BN_PrintFP_Print.Name = "BN_PrintFP_Print";
            this.BN_PrintFP_Print.Text = "票据打印";
            this.BN_PrintFP_Print.Click += new System.EventHandler(this.BN_PrintFP_Print_Click);
            // 
            // BN_PrintFP_PrintPreview
            // 
            this.BN_PrintFP_PrintPreview.ImagePaddingHorizontal = 8;
            this.BN_PrintFP_PrintPreview.Name = "BN_PrintFP_PrintPreview";
            this.BN_PrintFP_PrintPreview.Text = "票据预览";
            this.BN_PrintFP_PrintPreview.Click += new System.EventHandler(this.BN_PrintFP_PrintPreview_Click);
            // 
            // BN_PrintFP_PrintSetup
            // 
            this.BN_PrintFP_PrintSetup.ImagePaddingHorizontal = 8;
            this.BN_PrintFP_PrintSetup.Name = "BN_PrintFP_PrintSetup";
            this.BN_PrintFP_PrintSetup.Text = "打印设置";
            this.BN_PrintFP_PrintSetup.Visible = false;
            this.BN_PrintFP_PrintSetup.Click += new System.EventHandler(this.BN_PrintFP_PrintSetup_Click);
            // 
            // BN_FPSetup
            // 
            this.BN_FPSetup.ImagePaddingHorizontal = 8;
            this.BN_FPSetup.Name = "BN_FPSetup";
            this.BN_FPSetup.Text = "票据设置";
            this.BN_FPSetup.Visible = false;
            this.BN_FPSetup.Click += new System.EventHandler(this.BN_FPSetup_Click);
            // 
            // tsb_select
            // 
            this.tsb_select.BeginGroup = true;
            this.tsb_select.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_select.GlobalName = "bForward";
            this.tsb_select.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.tsb_select.ImagePaddingHorizontal = 8;
            this.tsb_select.Name = "tsb_select";
            this.tsb_select.Text = "全选";
            this.tsb_select.Visible = false;
            this.tsb_select.Click += new System.EventHandler(this.tsb_select_Click);
            // 
            // tsb_unselect
            // 
            this.tsb_unselect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_unselect.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.tsb_unselect.ImagePaddingHorizontal = 8;
            this.tsb_unselect.Name = "tsb_unselect";
            this.tsb_unselect.Text = "反选";
            this.tsb_unselect.Visible = false;
            this.tsb_unselect.Click += new System.EventHandler(this.tsb_unselect_Click);
            // 
            // BN_ExportMX
            // 
            this.BN_ExportMX.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_ExportMX.Enabled = false;
            this.BN_ExportMX.Image = global::BrasaTro.Properties.Resources.rec_export;
            this.BN_ExportMX.ImagePaddingHorizontal = 8;
            this.BN_ExportMX.Name = "BN_ExportMX";
            this.BN_ExportMX.Text = "导出明细";
            this.BN_ExportMX.Click += new System.EventHandler(this.BN_ExportMX_Click);
            // 
            // BN_Help
            // 
            this.BN_Help.BeginGroup = true;
            this.BN_Help.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Help.Image = global::BrasaTro.Properties.Resources.win_help;
            this.BN_Help.ImagePaddingHorizontal = 8;
            this.BN_Help.Name = "BN_Help";
            this.BN_Help.Text = "帮助";
            this.BN_Help.Click += new System.EventHandler(this.BN_Help_Click);
            // 
            // tsb_Close
            // 
            this.tsb_Close.BeginGroup = true;
            this.tsb_Close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Close.GlobalName = "bPrint";
            this.tsb_Close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.tsb_Close.ImagePaddingHorizontal = 8;
            this.tsb_Close.Name = "tsb_Close";
            this.tsb_Close.Text = "关闭";
            this.tsb_Close.Click += new System.EventHandler(this.tsb_Close_Click);
            // 
            // P_Main
            // 
            this.P_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.P_Main.Controls.Add(this.customTabControl1);
            this.P_Main.Controls.Add(this.P_FindUser);
            this.P_Main.Location = new System.Drawing.Point(5, 30);
            this.P_Main.Name = "P_Main";
            this.P_Main.Size = new System.Drawing.Size(960, 390);
            this.P_Main.TabIndex = 47;
            // 
            // customTabControl1
            // 
            this.customTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customTabControl1.Controls.Add(this.tabPage1);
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
            this.customTabControl1.ItemSize = new System.Drawing.Size(120, 20);
            this.customTabControl1.Location = new System.Drawing.Point(0, 114);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(962, 273);
            this.customTabControl1.TabIndex = 47;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.ImageIndex = 0;
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(954, 244);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "收支流水";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.ContextMenuStrip = this.contextMenuStrip1;
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dashed;
            this.table1.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table1.Location = new System.Drawing.Point(5, 6);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(944, 232);
            this.table1.TabIndex = 47;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.BeginSort += new XPTable.Events.ColumnEventHandler(this.table1_BeginSort);
            this.table1.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.table1_CellCheckChanged);
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.t_feetime_end_js);
            this.tabPage2.Controls.Add(this.labelX21);
            this.tabPage2.Controls.Add(this.t_feetime_start_js);
            this.tabPage2.Controls.Add(this.labelX15);
            this.tabPage2.Controls.Add(this.t_feetime_end_ks);
            this.tabPage2.Controls.Add(this.t_feetime_start_ks);
            this.tabPage2.Controls.Add(this.labelX17);
            this.tabPage2.Controls.Add(this.labelX18);
            this.tabPage2.Controls.Add(this.labelX16);
            this.tabPage2.Controls.Add(this.t_Fee_no);
            this.tabPage2.Controls.Add(this.table3);
            this.tabPage2.ImageIndex = 0;
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(954, 244);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "收支明细";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // t_feetime_end_js
            // 
            this.t_feetime_end_js.CustomFormat = "yyyy-MM-dd";
            this.t_feetime_end_js.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_feetime_end_js.Location = new System.Drawing.Point(802, 39);
            this.t_feetime_end_js.Name = "t_feetime_end_js";
            this.t_feetime_end_js.ShowCheckBox = true;
            this.t_feetime_end_js.Size = new System.Drawing.Size(100, 21);
            this.t_feetime_end_js.TabIndex = 98;
            // 
            // labelX21
            // 
            this.labelX21.BackColor = System.Drawing.Color.Transparent;
            this.labelX21.Location = new System.Drawing.Point(681, 40);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(121, 20);
            this.labelX21.TabIndex = 97;
            this.labelX21.Text = "计费结束日期(截止)";
            // 
            // t_feetime_start_js
            // 
            this.t_feetime_start_js.CustomFormat = "yyyy-MM-dd";
            this.t_feetime_start_js.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_feetime_start_js.Location = new System.Drawing.Point(347, 39);
            this.t_feetime_start_js.Name = "t_feetime_start_js";
            this.t_feetime_start_js.ShowCheckBox = true;
            this.t_feetime_start_js.Size = new System.Drawing.Size(100, 21);
            this.t_feetime_start_js.TabIndex = 96;
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.Location = new System.Drawing.Point(230, 40);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(116, 20);
            this.labelX15.TabIndex = 95;
            this.labelX15.Text = "计费起始日期(截止)";
            // 
            // t_feetime_end_ks
            // 
            this.t_feetime_end_ks.CustomFormat = "yyyy-MM-dd";
            this.t_feetime_end_ks.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_feetime_end_ks.Location = new System.Drawing.Point(574, 39);
            this.t_feetime_end_ks.Name = "t_feetime_end_ks";
            this.t_feetime_end_ks.ShowCheckBox = true;
            this.t_feetime_end_ks.Size = new System.Drawing.Size(100, 21);
            this.t_feetime_end_ks.TabIndex = 93;
            // 
            // t_feetime_start_ks
            // 
            this.t_feetime_start_ks.CustomFormat = "yyyy-MM-dd";
            this.t_feetime_start_ks.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_feetime_start_ks.Location = new System.Drawing.Point(126, 39);
            this.t_feetime_start_ks.Name = "t_feetime_start_ks";
            this.t_feetime_start_ks.ShowCheckBox = true;
            this.t_feetime_start_ks.Size = new System.Drawing.Size(100, 21);
            this.t_feetime_start_ks.TabIndex = 92;
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(453, 40);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(121, 20);
            this.labelX17.TabIndex = 91;
            this.labelX17.Text = "计费结束日期(开始)";
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(8, 40);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(117, 20);
            this.labelX18.TabIndex = 90;
            this.labelX18.Text = "计费起始日期(开始)";
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(8, 11);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(54, 22);
            this.labelX16.TabIndex = 78;
            this.labelX16.Text = "收费项目";
            // 
            // t_Fee_no
            // 
            this.t_Fee_no.DisplayMember = "Text";
            this.t_Fee_no.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_Fee_no.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_Fee_no.FormattingEnabled = true;
            this.t_Fee_no.Location = new System.Drawing.Point(69, 10);
            this.t_Fee_no.Name = "t_Fee_no";
            this.t_Fee_no.Size = new System.Drawing.Size(101, 22);
            this.t_Fee_no.TabIndex = 77;
            // 
            // table3
            // 
            this.table3.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table3.GridLines = XPTable.Models.GridLines.Both;
            this.table3.GridLineStyle = XPTable.Models.GridLineStyle.Dashed;
            this.table3.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table3.Location = new System.Drawing.Point(5, 66);
            this.table3.Name = "table3";
            this.table3.Size = new System.Drawing.Size(942, 172);
            this.table3.TabIndex = 48;
            this.table3.Text = "table3";
            this.table3.EndSort += new XPTable.Events.ColumnEventHandler(this.table3_EndSort);
            this.table3.BeginSort += new XPTable.Events.ColumnEventHandler(this.table3_BeginSort);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmi_PrintFP_Print,
            this.cmi_PrintFP_PrintPreview,
            this.toolStripMenuItem3,
            this.cmi_okshenhe,
            this.cmi_cancelshenhe,
            this.toolStripMenuItem2,
            this.cmi_kpbz});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 126);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cmi_PrintFP_Print
            // 
            this.cmi_PrintFP_Print.Name = "cmi_PrintFP_Print";
            this.cmi_PrintFP_Print.Size = new System.Drawing.Size(148, 22);
            this.cmi_PrintFP_Print.Text = "票据打印";
            this.cmi_PrintFP_Print.Click += new System.EventHandler(this.cmi_PrintFP_Print_Click);
            // 
            // cmi_PrintFP_PrintPreview
            // 
            this.cmi_PrintFP_PrintPreview.Name = "cmi_PrintFP_PrintPreview";
            this.cmi_PrintFP_PrintPreview.Size = new System.Drawing.Size(148, 22);
            this.cmi_PrintFP_PrintPreview.Text = "票据预览";
            this.cmi_PrintFP_PrintPreview.Click += new System.EventHandler(this.cmi_PrintFP_PrintPreview_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(145, 6);
            // 
            // cmi_okshenhe
            // 
            this.cmi_okshenhe.Name = "cmi_okshenhe";
            this.cmi_okshenhe.Size = new System.Drawing.Size(148, 22);
            this.cmi_okshenhe.Text = "审核票据信息";
            this.cmi_okshenhe.Click += new System.EventHandler(this.cmi_okshenhe_Click);
            // 
            // cmi_cancelshenhe
            // 
            this.cmi_cancelshenhe.Enabled = false;
            this.cmi_cancelshenhe.Name = "cmi_cancelshenhe";
            this.cmi_cancelshenhe.Size = new System.Drawing.Size(148, 22);
            this.cmi_cancelshenhe.Text = "取消审核状态";
            this.cmi_cancelshenhe.Click += new System.EventHandler(this.cmi_cancelshenhe_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(145, 6);
            // 
            // cmi_kpbz
            // 
            this.cmi_kpbz.Name = "cmi_kpbz";
            this.cmi_kpbz.Size = new System.Drawing.Size(148, 22);
            this.cmi_kpbz.Text = "开票备注";
            this.cmi_kpbz.Click += new System.EventHandler(this.cmi_kpbz_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "report.png");
            // 
            // P_FindUser
            // 
            this.P_FindUser.Controls.Add(this.groupPanel1);
            this.P_FindUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_FindUser.Location = new System.Drawing.Point(0, 0);
            this.P_FindUser.Name = "P_FindUser";
            this.P_FindUser.Size = new System.Drawing.Size(960, 108);
            this.P_FindUser.TabIndex = 2;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.t_fpstatus);
            this.groupPanel1.Controls.Add(this.labelX13);
            this.groupPanel1.Controls.Add(this.t_fee_status);
            this.groupPanel1.Controls.Add(this.labelX8);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.house_dyh);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.fee_classid_select);
            this.groupPanel1.Controls.Add(this.t_shenhe_status);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.labelX22);
            this.groupPanel1.Controls.Add(this.city_id);
            this.groupPanel1.Controls.Add(this.house_usage_select);
            this.groupPanel1.Controls.Add(this.labelX35);
            this.groupPanel1.Controls.Add(this.t_payment);
            this.groupPanel1.Controls.Add(this.labelX14);
            this.groupPanel1.Controls.Add(this.t_time_end);
            this.groupPanel1.Controls.Add(this.t_time_start);
            this.groupPanel1.Controls.Add(this.t_fph);
            this.groupPanel1.Controls.Add(this.labelX12);
            this.groupPanel1.Controls.Add(this.labelX11);
            this.groupPanel1.Controls.Add(this.labelX10);
            this.groupPanel1.Controls.Add(this.slogin);
            this.groupPanel1.Controls.Add(this.labelX9);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.user_building);
            this.groupPanel1.Controls.Add(this.wglx_id);
            this.groupPanel1.Controls.Add(this.labelX20);
            this.groupPanel1.Controls.Add(this.labelX19);
            this.groupPanel1.Controls.Add(this.user_status);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.user_id);
            this.groupPanel1.Controls.Add(this.user_name);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(960, 108);
            // 
            // 
            // 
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
            this.groupPanel1.TabIndex = 45;
            // 
            // t_fpstatus
            // 
            this.t_fpstatus.DisplayMember = "Text";
            this.t_fpstatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_fpstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_fpstatus.FormattingEnabled = true;
            this.t_fpstatus.Location = new System.Drawing.Point(871, 51);
            this.t_fpstatus.Name = "t_fpstatus";
            this.t_fpstatus.Size = new System.Drawing.Size(68, 22);
            this.t_fpstatus.TabIndex = 106;
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(810, 54);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(55, 20);
            this.labelX13.TabIndex = 105;
            this.labelX13.Text = "开票状态";
            // 
            // t_fee_status
            // 
            this.t_fee_status.DisplayMember = "Text";
            this.t_fee_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_fee_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_fee_status.FormattingEnabled = true;
            this.t_fee_status.Location = new System.Drawing.Point(871, 23);
            this.t_fee_status.Name = "t_fee_status";
            this.t_fee_status.Size = new System.Drawing.Size(68, 22);
            this.t_fee_status.TabIndex = 104;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(810, 26);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(55, 20);
            this.labelX8.TabIndex = 103;
            this.labelX8.Text = "收支状态";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(658, 26);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(55, 20);
            this.labelX3.TabIndex = 101;
            this.labelX3.Text = "单元";
            // 
            // house_dyh
            // 
            this.house_dyh.DisplayMember = "Text";
            this.house_dyh.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_dyh.FormattingEnabled = true;
            this.house_dyh.Location = new System.Drawing.Point(719, 23);
            this.house_dyh.Name = "house_dyh";
            this.house_dyh.Size = new System.Drawing.Size(87, 22);
            this.house_dyh.TabIndex = 102;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(323, 53);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(55, 20);
            this.labelX4.TabIndex = 99;
            this.labelX4.Text = "收费类别";
            // 
            // fee_classid_select
            // 
            this.fee_classid_select.DisplayMember = "Text";
            this.fee_classid_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_classid_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_classid_select.FormattingEnabled = true;
            this.fee_classid_select.Location = new System.Drawing.Point(384, 50);
            this.fee_classid_select.Name = "fee_classid_select";
            this.fee_classid_select.Size = new System.Drawing.Size(117, 22);
            this.fee_classid_select.TabIndex = 100;
            // 
            // t_shenhe_status
            // 
            this.t_shenhe_status.DisplayMember = "Text";
            this.t_shenhe_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_shenhe_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_shenhe_status.FormattingEnabled = true;
            this.t_shenhe_status.Location = new System.Drawing.Point(719, 50);
            this.t_shenhe_status.Name = "t_shenhe_status";
            this.t_shenhe_status.Size = new System.Drawing.Size(87, 22);
            this.t_shenhe_status.TabIndex = 98;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(658, 53);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(55, 20);
            this.labelX7.TabIndex = 97;
            this.labelX7.Text = "审核状态";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX5.ForeColor = System.Drawing.Color.Tomato;
            this.labelX5.Location = new System.Drawing.Point(5, 5);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(149, 17);
            this.labelX5.TabIndex = 96;
            this.labelX5.Text = "查询条件";
            // 
            // labelX22
            // 
            this.labelX22.BackColor = System.Drawing.Color.Transparent;
            this.labelX22.Location = new System.Drawing.Point(323, 26);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(35, 20);
            this.labelX22.TabIndex = 94;
            this.labelX22.Text = "小区";
            // 
            // city_id
            // 
            this.city_id.DisplayMember = "Text";
            this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.city_id.FormattingEnabled = true;
            this.city_id.Location = new System.Drawing.Point(384, 23);
            this.city_id.Name = "city_id";
            this.city_id.Size = new System.Drawing.Size(117, 22);
            this.city_id.TabIndex = 95;
            this.city_id.SelectedIndexChanged += new System.EventHandler(this.city_id_SelectedIndexChanged);
            // 
            // house_usage_select
            // 
            this.house_usage_select.DisplayMember = "Text";
            this.house_usage_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_usage_select.FormattingEnabled = true;
            this.house_usage_select.Location = new System.Drawing.Point(564, 50);
            this.house_usage_select.Name = "house_usage_select";
            this.house_usage_select.Size = new System.Drawing.Size(88, 22);
            this.house_usage_select.TabIndex = 92;
            // 
            // labelX35
            // 
            this.labelX35.BackColor = System.Drawing.Color.Transparent;
            this.labelX35.Location = new System.Drawing.Point(506, 53);
            this.labelX35.Name = "labelX35";
            this.labelX35.Size = new System.Drawing.Size(55, 20);
            this.labelX35.TabIndex = 93;
            this.labelX35.Text = "房间类型";
            // 
            // t_payment
            // 
            this.t_payment.DisplayMember = "Text";
            this.t_payment.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_payment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_payment.FormattingEnabled = true;
            this.t_payment.Location = new System.Drawing.Point(719, 76);
            this.t_payment.Name = "t_payment";
            this.t_payment.Size = new System.Drawing.Size(87, 22);
            this.t_payment.TabIndex = 91;
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.Location = new System.Drawing.Point(658, 78);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(55, 20);
            this.labelX14.TabIndex = 90;
            this.labelX14.Text = "收款方式";
            // 
            // t_time_end
            // 
            this.t_time_end.CustomFormat = "yyyy-MM-dd";
            this.t_time_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_time_end.Location = new System.Drawing.Point(404, 77);
            this.t_time_end.Name = "t_time_end";
            this.t_time_end.ShowCheckBox = true;
            this.t_time_end.Size = new System.Drawing.Size(100, 21);
            this.t_time_end.TabIndex = 89;
            // 
            // t_time_start
            // 
            this.t_time_start.CustomFormat = "yyyy-MM-dd";
            this.t_time_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_time_start.Location = new System.Drawing.Point(245, 77);
            this.t_time_start.Name = "t_time_start";
            this.t_time_start.ShowCheckBox = true;
            this.t_time_start.Size = new System.Drawing.Size(100, 21);
            this.t_time_start.TabIndex = 88;
            // 
            // t_fph
            // 
            this.t_fph.Border.Class = "TextBoxBorder";
            this.t_fph.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.t_fph.Location = new System.Drawing.Point(564, 77);
            this.t_fph.MaxLength = 20;
            this.t_fph.Name = "t_fph";
            this.t_fph.Size = new System.Drawing.Size(88, 21);
            this.t_fph.TabIndex = 70;
            this.t_fph.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_fph_KeyDown);
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(506, 78);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(55, 20);
            this.labelX12.TabIndex = 69;
            this.labelX12.Text = "流水号";
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(348, 78);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(54, 20);
            this.labelX11.TabIndex = 67;
            this.labelX11.Text = "截止时间";
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(162, 78);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(80, 20);
            this.labelX10.TabIndex = 65;
            this.labelX10.Text = "操作起始时间";
            // 
            // slogin
            // 
            this.slogin.DisplayMember = "Text";
            this.slogin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.slogin.FormattingEnabled = true;
            this.slogin.Location = new System.Drawing.Point(69, 76);
            this.slogin.Name = "slogin";
            this.slogin.Size = new System.Drawing.Size(88, 22);
            this.slogin.TabIndex = 64;
            this.slogin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.slogin_KeyDown);
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(8, 78);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(54, 20);
            this.labelX9.TabIndex = 63;
            this.labelX9.Text = "操作人员";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(506, 26);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(55, 20);
            this.labelX6.TabIndex = 57;
            this.labelX6.Text = "楼宇";
            // 
            // user_building
            // 
            this.user_building.DisplayMember = "Text";
            this.user_building.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_building.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user_building.FormattingEnabled = true;
            this.user_building.Location = new System.Drawing.Point(564, 23);
            this.user_building.Name = "user_building";
            this.user_building.Size = new System.Drawing.Size(88, 22);
            this.user_building.TabIndex = 60;
            this.user_building.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_building_KeyDown);
            // 
            // wglx_id
            // 
            this.wglx_id.DisplayMember = "Text";
            this.wglx_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.wglx_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wglx_id.FormattingEnabled = true;
            this.wglx_id.Location = new System.Drawing.Point(222, 50);
            this.wglx_id.Name = "wglx_id";
            this.wglx_id.Size = new System.Drawing.Size(95, 22);
            this.wglx_id.TabIndex = 56;
            // 
            // labelX20
            // 
            this.labelX20.BackColor = System.Drawing.Color.Transparent;
            this.labelX20.Location = new System.Drawing.Point(162, 53);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(54, 20);
            this.labelX20.TabIndex = 55;
            this.labelX20.Text = "客户类型";
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.Location = new System.Drawing.Point(8, 53);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(54, 20);
            this.labelX19.TabIndex = 53;
            this.labelX19.Text = "房间状态";
            // 
            // user_status
            // 
            this.user_status.DisplayMember = "Text";
            this.user_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_status.FormattingEnabled = true;
            this.user_status.Location = new System.Drawing.Point(69, 50);
            this.user_status.Name = "user_status";
            this.user_status.Size = new System.Drawing.Size(88, 22);
            this.user_status.TabIndex = 54;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(8, 26);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(54, 20);
            this.labelX1.TabIndex = 45;
            this.labelX1.Text = "房间编号";
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.user_id.Location = new System.Drawing.Point(69, 24);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(88, 21);
            this.user_id.TabIndex = 46;
            this.user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_KeyDown);
            // 
            // user_name
            // 
            this.user_name.Border.Class = "TextBoxBorder";
            this.user_name.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.user_name.Location = new System.Drawing.Point(222, 24);
            this.user_name.Name = "user_name";
            this.user_name.Size = new System.Drawing.Size(95, 21);
            this.user_name.TabIndex = 48;
            this.user_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_name_KeyDown);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(162, 26);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(54, 20);
            this.labelX2.TabIndex = 47;
            this.labelX2.Text = "客户名称";
            // 
            // frmFeehis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(967, 421);
            this.Controls.Add(this.P_Main);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFeehis";
            this.Text = "已收管理";
            this.Load += new System.EventHandler(this.frmFeehis_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFeehis_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.P_Main.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table3)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.P_FindUser.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Bar bar3;

        private LabelX labelX2;
       
        private LabelX labelX1;
        private System.Windows.Forms.Panel P_FindUser;
        private System.Windows.Forms.Panel P_Main;
     
        private ComboBoxEx wglx_id;
        private LabelX labelX20;
      
        private LabelX labelX19;
        private ComboBoxEx user_status;
        private ComboBoxEx user_building;
        private ButtonItem tsb_Find;
        private ButtonItem BN_Export;
        private ButtonItem BN_Help;
        private ButtonItem tsb_Close;
        private GroupPanel groupPanel1;
        private LabelX labelX6;
        private XPTable.Models.Table table1;
        private ButtonItem tsb_unselect;
        private ButtonItem tsb_select;
        private ButtonItem tsb_Printfp;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem cmi_PrintFP_Print;
        private ToolStripMenuItem cmi_PrintFP_PrintPreview;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem cmi_okshenhe;
        private ToolStripMenuItem cmi_cancelshenhe;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem cmi_kpbz;
        private ButtonItem BN_fphxg;
        private ButtonItem BN_kpbz;
        private ButtonItem BN_ExportMX;
        private ButtonItem BN_PrintFP_Print;
        private ButtonItem BN_PrintFP_PrintPreview;
        private ButtonItem BN_PrintFP_PrintSetup;
        private ButtonItem BN_FPSetup;
        private ButtonItem BN_feehis_shxx;
        private ButtonItem BN_feehis_sh;
        private ButtonItem BN_feehis_shback;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ImageList imageList1;
        private LabelX labelX5;
        private ComboBoxEx t_fee_status;
        private LabelX labelX8;
        private DevComponents.DotNetBar.Controls.ComboBoxEx t_payment;
        private LabelX labelX14;
        private DateTimePicker t_time_end;
        private DateTimePicker t_time_start;
        private TextBoxX t_fph;
        private LabelX labelX12;
        private LabelX labelX11;
        private LabelX labelX10;
        private ComboBoxEx slogin;
        private LabelX labelX9;
        private ComboBoxEx t_shenhe_status;
        private LabelX labelX7;
        private TextBoxX user_id;
        private TextBoxX user_name;
        private LabelX labelX22;
        private ComboBoxEx city_id;
        private ComboBoxEx house_usage_select;
        private LabelX labelX35;
        private ComboBoxEx t_fpstatus;
        private LabelX labelX13;
        private XPTable.Models.Table table3;
        private ComboBoxEx fee_classid_select;
        private LabelX labelX4;
        private ButtonItem BN_fphxg_FP;
        private ComboBoxEx house_dyh;
        private LabelX labelX3;
        private LabelX labelX16;
        private ComboBoxEx t_Fee_no;
        private DateTimePicker t_feetime_end_ks;
        private DateTimePicker t_feetime_start_ks;
        private LabelX labelX17;
        private LabelX labelX18;
        private DateTimePicker t_feetime_end_js;
        private LabelX labelX21;
        private DateTimePicker t_feetime_start_js;
        private LabelX labelX15;
        private System.ComponentModel.IContainer components;
    }
}
