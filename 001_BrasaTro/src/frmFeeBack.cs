/*
 * Lists fee receipt rows from wg_feefph, joined to wg_userinit, wg_building and wg_city, and lets
 * the user reverse one of them. Only rows whose fph_shenhe_status is '0' and whose pay_isysdk is
 * not '1' are listed, at most 100, newest first. A search runs GetDefaultQueryString,
 * getswherestring and getorderstring in that order and passes the joined SQL to ListFeeRecs.
 * ListFeeRecs fills table1 in the fixed column order from InitDataGridView, and the handlers later
 * read cells back by position. A reversal re-checks the row in the database, then does all its
 * writes in one ODBC transaction on the shared AppStart.DataResp connection. The writes put detail
 * rows back or into wg_feerecs_back, archive the receipt into wg_feeback and delete the originals.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Diagnostics;
using XPTable.Models;
using XPTable.Renderers;
using XPTable.Events;

namespace BrasaTro
{
    /// <summary>
    /// Search-and-reverse window for fee receipts; the Office2007Form base comes from the DotNetBar
    /// library that also supplies the toolbar, panels and inputs.
    /// </summary>
    public class frmFeeBack : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem tsb_Find;
        private DevComponents.DotNetBar.ButtonItem tsb_FeeBack;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem tsb_Close;
        private Panel P_Main;
        private DevComponents.DotNetBar.PanelEx P_Find;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX3;
        public DevComponents.DotNetBar.Controls.ComboBoxEx user_status;
        public DevComponents.DotNetBar.Controls.TextBoxX user_address;
        private DevComponents.DotNetBar.LabelX labelX4;
        public DevComponents.DotNetBar.Controls.TextBoxX user_tel;
        private DevComponents.DotNetBar.LabelX labelX7;
        public DevComponents.DotNetBar.Controls.TextBoxX user_name;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX24;
        public DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.LabelX labelX25;
        /// <summary>
        /// Grid of found receipts; its column order is fixed in InitDataGridView and every handler
        /// reads cells by index, so column order, cell order and these indexes must change
        /// together.
        /// </summary>
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fph;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.Controls.ComboBoxEx slogin;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX2;
        /// <summary>
        /// Both date pickers show a checkbox; an unchecked picker adds no time bound to the search.
        /// </summary>
        private DateTimePicker t_time_start;
        private DateTimePicker t_time_end;
        private DevComponents.DotNetBar.Controls.ComboBoxEx house_usage_select;
        private DevComponents.DotNetBar.LabelX labelX6;
        private CustomTabControl customTabControl1;
        private TabPage tabPage1;
        private CollapsibleSplitter collapsibleSplitter1;
        private DevComponents.DotNetBar.LabelX labelX15;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem cmi_FeeBack;
        private ToolStripMenuItem cmi_showmx;
        private DevComponents.DotNetBar.ButtonItem BN_showmx;
        #region Windows 窗体设计器支持所必需的
        /// <summary>
        /// Standard designer disposal: releases the components container, which owns the context
        /// menu, then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null if InitializeComponent never ran, hence the check.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Builds the toolbar, the collapsible filter panel and the tab holding table1. The reverse
		/// and detail commands (toolbar and context menu) start disabled; only
		/// table1_SelectionChanged turns them on. Enter in the four text filters and double-click
		/// on the grid are wired here to handlers further down.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFeeBack));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.tsb_Find = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_FeeBack = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Close = new DevComponents.DotNetBar.ButtonItem();
            this.P_Main = new System.Windows.Forms.Panel();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmi_FeeBack = new System.Windows.Forms.ToolStripMenuItem();
            this.collapsibleSplitter1 = new BrasaTro.CollapsibleSplitter();
            this.P_Find = new DevComponents.DotNetBar.PanelEx();
            this.house_usage_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.t_time_end = new System.Windows.Forms.DateTimePicker();
            this.t_time_start = new System.Windows.Forms.DateTimePicker();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.slogin = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.t_fph = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.user_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.user_address = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.user_tel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.user_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.cmi_showmx = new System.Windows.Forms.ToolStripMenuItem();
            this.BN_showmx = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.P_Main.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.P_Find.SuspendLayout();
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
            this.tsb_FeeBack,
            this.BN_showmx,
            this.BN_Help,
            this.tsb_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(701, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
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
            // tsb_FeeBack
            // 
            this.tsb_FeeBack.BeginGroup = true;
            this.tsb_FeeBack.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_FeeBack.Enabled = false;
            this.tsb_FeeBack.GlobalName = "bForward";
            this.tsb_FeeBack.Image = global::BrasaTro.Properties.Resources.verify_cancel;
            this.tsb_FeeBack.ImagePaddingHorizontal = 8;
            this.tsb_FeeBack.Name = "tsb_FeeBack";
            this.tsb_FeeBack.Text = "撤销";
            this.tsb_FeeBack.Click += new System.EventHandler(this.tsb_FeeBack_Click);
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
            this.P_Main.Controls.Add(this.collapsibleSplitter1);
            this.P_Main.Controls.Add(this.P_Find);
            this.P_Main.Location = new System.Drawing.Point(5, 30);
            this.P_Main.Name = "P_Main";
            this.P_Main.Size = new System.Drawing.Size(694, 369);
            this.P_Main.TabIndex = 47;
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabPage1);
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
            this.customTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customTabControl1.HotTrack = true;
            this.customTabControl1.ItemSize = new System.Drawing.Size(150, 20);
            this.customTabControl1.Location = new System.Drawing.Point(178, 0);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(516, 369);
            this.customTabControl1.TabIndex = 66;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelX15);
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(508, 340);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "已收列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX15.ForeColor = System.Drawing.Color.Blue;
            this.labelX15.Location = new System.Drawing.Point(6, 6);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(364, 19);
            this.labelX15.TabIndex = 47;
            this.labelX15.Text = "提示:通过审核的收支流水不能撤销";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.ContextMenuStrip = this.contextMenuStrip1;
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Solid;
            this.table1.Location = new System.Drawing.Point(6, 29);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(496, 305);
            this.table1.TabIndex = 9;
            this.table1.Text = "table2";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmi_FeeBack,
            this.cmi_showmx});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 70);
            // 
            // cmi_FeeBack
            // 
            this.cmi_FeeBack.Enabled = false;
            this.cmi_FeeBack.Image = global::BrasaTro.Properties.Resources.verify_cancel;
            this.cmi_FeeBack.Name = "cmi_FeeBack";
            this.cmi_FeeBack.Size = new System.Drawing.Size(152, 22);
            this.cmi_FeeBack.Text = "撤销";
            this.cmi_FeeBack.Click += new System.EventHandler(this.cmi_FeeBack_Click);
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.P_Find;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(170, 0);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 369);
            this.collapsibleSplitter1.TabIndex = 65;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = BrasaTro.VisualStyles.DoubleDots;
            // 
            // P_Find
            // 
            this.P_Find.CanvasColor = System.Drawing.SystemColors.Control;
            this.P_Find.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.P_Find.Controls.Add(this.house_usage_select);
            this.P_Find.Controls.Add(this.labelX6);
            this.P_Find.Controls.Add(this.t_time_end);
            this.P_Find.Controls.Add(this.t_time_start);
            this.P_Find.Controls.Add(this.labelX5);
            this.P_Find.Controls.Add(this.labelX2);
            this.P_Find.Controls.Add(this.slogin);
            this.P_Find.Controls.Add(this.labelX9);
            this.P_Find.Controls.Add(this.t_fph);
            this.P_Find.Controls.Add(this.labelX12);
            this.P_Find.Controls.Add(this.labelX1);
            this.P_Find.Controls.Add(this.labelX3);
            this.P_Find.Controls.Add(this.user_status);
            this.P_Find.Controls.Add(this.user_address);
            this.P_Find.Controls.Add(this.labelX4);
            this.P_Find.Controls.Add(this.user_tel);
            this.P_Find.Controls.Add(this.labelX7);
            this.P_Find.Controls.Add(this.user_name);
            this.P_Find.Controls.Add(this.labelX8);
            this.P_Find.Controls.Add(this.labelX24);
            this.P_Find.Controls.Add(this.user_id);
            this.P_Find.Controls.Add(this.labelX25);
            this.P_Find.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Find.Location = new System.Drawing.Point(0, 0);
            this.P_Find.Name = "P_Find";
            this.P_Find.Size = new System.Drawing.Size(170, 369);
            this.P_Find.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.P_Find.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.P_Find.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.P_Find.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.P_Find.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.P_Find.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.P_Find.Style.GradientAngle = 90;
            this.P_Find.TabIndex = 64;
            // 
            // house_usage_select
            // 
            this.house_usage_select.DisplayMember = "Text";
            this.house_usage_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_usage_select.FormattingEnabled = true;
            this.house_usage_select.Location = new System.Drawing.Point(62, 162);
            this.house_usage_select.Name = "house_usage_select";
            this.house_usage_select.Size = new System.Drawing.Size(100, 22);
            this.house_usage_select.TabIndex = 91;
            this.house_usage_select.SelectedIndexChanged += new System.EventHandler(this.house_usage_select_SelectedIndexChanged);
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(6, 164);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(54, 20);
            this.labelX6.TabIndex = 92;
            this.labelX6.Text = "房间类型";
            // 
            // t_time_end
            // 
            this.t_time_end.CustomFormat = "yyyy-MM-dd";
            this.t_time_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_time_end.Location = new System.Drawing.Point(62, 312);
            this.t_time_end.Name = "t_time_end";
            this.t_time_end.ShowCheckBox = true;
            this.t_time_end.Size = new System.Drawing.Size(100, 21);
            this.t_time_end.TabIndex = 90;
            this.t_time_end.ValueChanged += new System.EventHandler(this.t_time_end_ValueChanged);
            // 
            // t_time_start
            // 
            this.t_time_start.CustomFormat = "yyyy-MM-dd";
            this.t_time_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_time_start.Location = new System.Drawing.Point(62, 284);
            this.t_time_start.Name = "t_time_start";
            this.t_time_start.ShowCheckBox = true;
            this.t_time_start.Size = new System.Drawing.Size(100, 21);
            this.t_time_start.TabIndex = 89;
            this.t_time_start.ValueChanged += new System.EventHandler(this.t_time_start_ValueChanged);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(6, 312);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(54, 20);
            this.labelX5.TabIndex = 85;
            this.labelX5.Text = "结束时间";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(6, 284);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(54, 20);
            this.labelX2.TabIndex = 83;
            this.labelX2.Text = "起始时间";
            // 
            // slogin
            // 
            this.slogin.DisplayMember = "Text";
            this.slogin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.slogin.FormattingEnabled = true;
            this.slogin.Location = new System.Drawing.Point(62, 252);
            this.slogin.Name = "slogin";
            this.slogin.Size = new System.Drawing.Size(100, 22);
            this.slogin.TabIndex = 7;
            this.slogin.SelectedIndexChanged += new System.EventHandler(this.slogin_SelectedIndexChanged);
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(6, 255);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(54, 20);
            this.labelX9.TabIndex = 81;
            this.labelX9.Text = "操作人员";
            // 
            // t_fph
            // 
            this.t_fph.Border.Class = "TextBoxBorder";
            this.t_fph.Location = new System.Drawing.Point(62, 224);
            this.t_fph.MaxLength = 20;
            this.t_fph.Name = "t_fph";
            this.t_fph.Size = new System.Drawing.Size(100, 21);
            this.t_fph.TabIndex = 6;
            this.t_fph.TextChanged += new System.EventHandler(this.t_fph_TextChanged);
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(6, 226);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(54, 20);
            this.labelX12.TabIndex = 79;
            this.labelX12.Text = "流水号";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX1.Location = new System.Drawing.Point(6, 199);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(54, 16);
            this.labelX1.TabIndex = 78;
            this.labelX1.Text = "其它条件";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(6, 135);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(54, 20);
            this.labelX3.TabIndex = 66;
            this.labelX3.Text = "房间状态";
            // 
            // user_status
            // 
            this.user_status.DisplayMember = "Text";
            this.user_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_status.FormattingEnabled = true;
            this.user_status.Location = new System.Drawing.Point(62, 132);
            this.user_status.Name = "user_status";
            this.user_status.Size = new System.Drawing.Size(100, 22);
            this.user_status.TabIndex = 4;
            this.user_status.SelectedIndexChanged += new System.EventHandler(this.user_status_SelectedIndexChanged);
            // 
            // user_address
            // 
            this.user_address.Border.Class = "TextBoxBorder";
            this.user_address.Location = new System.Drawing.Point(62, 106);
            this.user_address.Name = "user_address";
            this.user_address.Size = new System.Drawing.Size(100, 21);
            this.user_address.TabIndex = 3;
            this.user_address.TextChanged += new System.EventHandler(this.user_address_TextChanged);
            this.user_address.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_address_KeyDown);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(6, 108);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(54, 20);
            this.labelX4.TabIndex = 64;
            this.labelX4.Text = "地址";
            // 
            // user_tel
            // 
            this.user_tel.Border.Class = "TextBoxBorder";
            this.user_tel.Location = new System.Drawing.Point(62, 80);
            this.user_tel.Name = "user_tel";
            this.user_tel.Size = new System.Drawing.Size(100, 21);
            this.user_tel.TabIndex = 2;
            this.user_tel.TextChanged += new System.EventHandler(this.user_tel_TextChanged);
            this.user_tel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_tel_KeyDown);
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(6, 82);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(54, 20);
            this.labelX7.TabIndex = 62;
            this.labelX7.Text = "联系电话";
            // 
            // user_name
            // 
            this.user_name.Border.Class = "TextBoxBorder";
            this.user_name.Location = new System.Drawing.Point(62, 54);
            this.user_name.Name = "user_name";
            this.user_name.Size = new System.Drawing.Size(100, 21);
            this.user_name.TabIndex = 1;
            this.user_name.TextChanged += new System.EventHandler(this.user_name_TextChanged);
            this.user_name.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_name_KeyDown);
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(6, 55);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(54, 20);
            this.labelX8.TabIndex = 60;
            this.labelX8.Text = "客户名称";
            // 
            // labelX24
            // 
            this.labelX24.BackColor = System.Drawing.Color.Transparent;
            this.labelX24.Location = new System.Drawing.Point(6, 28);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(54, 20);
            this.labelX24.TabIndex = 58;
            this.labelX24.Text = "房间编号";
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(62, 28);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(100, 21);
            this.user_id.TabIndex = 0;
            this.user_id.TextChanged += new System.EventHandler(this.user_id_TextChanged);
            this.user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_KeyDown);
            // 
            // labelX25
            // 
            this.labelX25.BackColor = System.Drawing.Color.Transparent;
            this.labelX25.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX25.Location = new System.Drawing.Point(5, 5);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(54, 16);
            this.labelX25.TabIndex = 57;
            this.labelX25.Text = "基本条件";
            // 
            // cmi_showmx
            // 
            this.cmi_showmx.Enabled = false;
            this.cmi_showmx.Image = global::BrasaTro.Properties.Resources.sys_useradvance;
            this.cmi_showmx.Name = "cmi_showmx";
            this.cmi_showmx.Size = new System.Drawing.Size(152, 22);
            this.cmi_showmx.Text = "明细";
            this.cmi_showmx.Click += new System.EventHandler(this.cmi_showmx_Click);
            // 
            // BN_showmx
            // 
            this.BN_showmx.BeginGroup = true;
            this.BN_showmx.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_showmx.Enabled = false;
            this.BN_showmx.Image = global::BrasaTro.Properties.Resources.sys_useradvance;
            this.BN_showmx.ImagePaddingHorizontal = 8;
            this.BN_showmx.Name = "BN_showmx";
            this.BN_showmx.Text = "费用明细";
            this.BN_showmx.Click += new System.EventHandler(this.BN_showmx_Click);
            // 
            // frmFeeBack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(701, 405);
            this.Controls.Add(this.P_Main);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFeeBack";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收费撤销";
            this.Load += new System.EventHandler(this.frmFeeBack_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.P_Main.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.P_Find.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Designer container; contextMenuStrip1 is created with it, so Dispose releases the menu
        /// through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion
        //菜单权限变量
        PagePower pagepower = new PagePower("frmFeeBack");

        /// <summary>
        /// The setup order matters: controls must exist before the lists are filled, and the city
        /// list must be set before any query is built.
        /// </summary>
        public frmFeeBack()
        {
            // Any failure during setup is shown, and the form still opens with partly filled
            // filter lists.
            try
            {
                // Must run first, since every later step touches designer-created controls.
                InitializeComponent();
                // GetDefaultQueryString splices this value straight into its city_id in(...)
                // clause, so every search depends on it being set here.
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
                // Columns must exist before ListFeeRecs adds rows, because each row's cells are
                // matched to columns by position.
                InitDataGridView();
                // The three list loaders each put an empty item first; an empty selection adds no
                // filter in getswherestring.
                ListStatus();
                ListLogins();
                Listhouse_usage();
                // Sizes the form to the screen's working area; frmFeeBack_Load then also maximizes
                // it.
                this.Width = Screen.GetWorkingArea(this).Width;
                this.Height = Screen.GetWorkingArea(this).Height;

                // Builds the first day of the current month from a "yyyy-MM" string: Substring(0,
                // 4) is the year and Substring(5, 2) the month, so a March value gives day 1 of
                // March of that year.
                string sLocalTime = System.DateTime.Now.ToString("yyyy-MM");
                t_time_start.Value = new DateTime(int.Parse(sLocalTime.Substring(0, 4)), int.Parse(sLocalTime.Substring(5, 2)), 1);
                // The default range therefore runs from the first of this month through today.
                t_time_end.Value = System.DateTime.Now;
                // Runs last so it can hide toolbar and menu items that InitializeComponent has
                // already created.
                setpower();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens maximized each time the form loads.
        /// </summary>
        private void frmFeeBack_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        //权限设置
        private void setpower()
        {
            // power_insert of 0 hides both reverse entry points; tsb_FeeBack_Click checks the same
            // flag again because double-click on the grid also leads there.
            if (pagepower.power_insert == 0)
            {
                //不能插入即为回退
                tsb_FeeBack.Visible = false;
                cmi_FeeBack.Visible = false;
            }
        }

        /// <summary>
        /// Closing only; nothing on the form holds unsaved state.
        /// </summary>
        private void tsb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fills the room-status filter; any exception is swallowed, which can leave only the blank
        /// item in the list.
        /// </summary>
        private void ListStatus()
        {
            try
            {
                // Clears first so a repeated call does not duplicate items.
                user_status.Items.Clear();
                user_status.Items.Add("");
                // Hands the combo by reference to AppStart.setsyslbcs under the key user_status to
                // add the remaining choices.
                AppStart.setsyslbcs("user_status", ref user_status);
            }
            catch { }
        }

        //列出操作人员
        private void ListLogins()
        {
            // The leading empty item stands for "any operator", because getswherestring skips
            // pay_man when slogin.Text is empty.
            slogin.Items.Clear();
            slogin.Items.Add("");
            //供用户选择
            System.Data.DataSet kxqDataset1 = new System.Data.DataSet();
            // Readdata returns the row count; zero leaves the list with only the blank item.
            int iCount = AppStart.DataResp.Readdata("select * from sysuser order by user_id", ref kxqDataset1);
            if (iCount < 1) return;
            for (int i = 0; i < iCount; i++)
            {
                // Adds one entry per sysuser row in user_id order; the search then matches pay_man
                // with LIKE, so a chosen id also matches longer ids that contain it.
                slogin.Items.Add(kxqDataset1.Tables[0].Rows[i]["user_id"].ToString());
            }
        }

        /// <summary>
        /// Fills the room-type filter the same way as ListStatus, but without its own try, so a
        /// failure here reaches the constructor's catch.
        /// </summary>
        private void Listhouse_usage()
        {
            house_usage_select.Items.Clear();
            house_usage_select.Items.Add("");
            AppStart.setsyslbcs("house_usage", ref house_usage_select);
        }

        /// <summary>
        /// All status-bar text from this form goes through the main window's ShowMsg.
        /// </summary>
        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        /// <summary>
        /// Sets the wait cursor and then repeatedly pumps the message queue with DoEvents, sleeping
        /// 50 ms per pass, until the elapsed-time check exceeds 300.
        /// </summary>
        public void WaitMsg()
        {
            this.Cursor = Cursors.WaitCursor;
            System.DateTime wnow = System.DateTime.Now;
            while (true)
            {
                System.Windows.Forms.Application.DoEvents();
                if ((System.DateTime.Now - wnow).Milliseconds > 300) break;
                System.Threading.Thread.Sleep(50);
            }
        }

        //转义SQL字符串中的单引号
        private static string SqlQuote(string sValue)
        {
            // A null input becomes an empty string, so callers can concatenate the result without
            // a null check.
            if (sValue == null) return "";
            // Doubling each quote keeps the value inside a single-quoted SQL literal, e.g. a'b
            // becomes a''b; DataTable.Select filters use the same rule, which is why the detail
            // lookups reuse it.
            return sValue.Replace("'", "''");
        }

        /// <summary>
        /// Defines the 13 grid columns once; ListFeeRecs must add cells in exactly this order.
        /// </summary>
        private void InitDataGridView()
        {
            // BeginUpdate and EndUpdate batch the column and model changes into one repaint.
            table1.BeginUpdate();
            //Ordinal
            TextColumn t = new TextColumn();
            t.Text = "序号";
            t.Alignment = ColumnAlignment.Center;
            t.Editable = false;
            t.Width = 40;
            // The row number column is not sortable; after a sort table1_EndSort renumbers it.
            t.Sortable = false;

            TextColumn t1 = new TextColumn();
            t1.Text = "流水号"; t1.Editable = false; t1.Width = 100;
            t1.Alignment = ColumnAlignment.Center;

            TextColumn t2 = new TextColumn();
            t2.Text = "房间编号"; t2.Alignment = ColumnAlignment.Center; t2.Editable = false;
            // Width comes from saved config under this key, with 100 as the default when none is
            // stored.
            t2.Width = AppStart.getwidthconfig("frmuser_userid_colwidth", 100);

            TextColumn t22 = new TextColumn();
            t22.Text = "客户名称"; t22.Editable = false; t22.Alignment = ColumnAlignment.Center;
            t22.Width = AppStart.getwidthconfig("frmuser_username_colwidth", 180);

            TextColumn t23 = new TextColumn();
            // Address is fetched and stored in each row but the column is hidden.
            t23.Text = "地址"; t23.Editable = false; t23.Width = 150; t23.Visible = false;

            TextColumn t24 = new TextColumn();
            t24.Text = "收费人员"; t24.Editable = false; t24.Width = 100; t24.Alignment = ColumnAlignment.Center;

            TextColumn t3 = new TextColumn();
            t3.Text = "收费时间"; t3.Editable = false; t3.Width = 140;
            t3.Alignment = ColumnAlignment.Center;

            TextColumn t4 = new TextColumn();
            t4.Text = "金额"; t4.Editable = false;
            t4.Width = 80; t4.Alignment = ColumnAlignment.Right;

            TextColumn t41 = new TextColumn();
            t41.Text = "收费类别"; t41.Editable = false;
            // Hidden column holding the raw fee_classid; tsb_FeeBack_Click reads it at index 8 to
            // pick its checks.
            t41.Width = 80; t41.Alignment = ColumnAlignment.Right; t41.Visible = false;

            TextColumn t44 = new TextColumn();
            t44.Text = "收费类别"; t44.Editable = false;
            t44.Width = 80; t44.Alignment = ColumnAlignment.Center;

            TextColumn t441 = new TextColumn();
            t441.Text = "摘要"; t441.Editable = false;
            t441.Width = 200;
            t441.Alignment = ColumnAlignment.Center;

            // Index map: 0 row number, 1 fph_id, 2 user_id, 3 user_name, 4 address, 5 pay_man, 6
            // pay_time, 7 fee_total_ss, 8 raw fee_classid, 9 class label, 10 raw fee_status, 11
            // status label, 12 fee_desp.
            table1.ColumnModel = new ColumnModel(new Column[] { t, t1, t2, t22, t23, t24, t3, t4, t41, t44, commonclass.getTextcolumn("收支状态", 80, 1, false, false, true), commonclass.getTextcolumn("收支状态", 80, 1, false, true, true), t441 });
            table1.HeaderRenderer = new GradientHeaderRenderer();
            // An empty TableModel gives a blank grid until the first search replaces it.
            table1.TableModel = new TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        /// <summary>
        /// Builds the SELECT, FROM and join part of the search. It already contains a WHERE, so
        /// every fragment from getswherestring must start with " and".
        /// </summary>
        private string GetDefaultQueryString()
        {
            string sSql;
            // top 100 is applied after the ORDER BY from getorderstring, so the result is the 100
            // newest receipts that match.
            sSql = "select top 100 ";
            sSql = sSql + "wg_userinit.user_id as user_id, ";
            sSql = sSql + "wg_feefph.user_name as user_name, ";
            sSql = sSql + "wg_userinit.user_address as user_address, ";
            sSql = sSql + "wg_feefph.fph_id as fph_id, ";
            sSql = sSql + "wg_feefph.fee_status as fee_status, ";
            sSql = sSql + "wg_feefph.pay_man as pay_man, ";
            sSql = sSql + "wg_feefph.pay_time as pay_time, ";
            sSql = sSql + "wg_feefph.fee_desp as fee_desp, ";
            sSql = sSql + "wg_feefph.fee_classid as fee_classid, ";
            sSql = sSql + "wg_feefph.fee_total as fee_total, ";
            sSql = sSql + "wg_feefph.fee_total_ss as fee_total_ss, ";
            sSql = sSql + "wg_feefph.print_fpid as print_fpid ";
            // Only rows with fph_shenhe_status '0' and pay_isysdk other than '1' appear;
            // tsb_FeeBack_Click re-checks both conditions against the database before changing
            // anything.
            sSql = sSql + "from wg_userinit, wg_feefph, wg_building, wg_city where wg_userinit.city_id=wg_city.city_id and wg_userinit.user_id=wg_feefph.user_id and wg_userinit.build_id=wg_building.wb_id and wg_feefph.fph_shenhe_status='0' and wg_feefph.pay_isysdk<>'1' ";
            // The trailing space lets the WHERE fragments be appended directly.
            sSql = sSql + "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            return sSql;
        }

        //数据查找条件
        private string getswherestring()
        {
            // Each non-empty filter adds one " and ... " condition; with all filters empty the
            // string stays empty and only the base conditions apply.
            string sWhere = "";
            if (user_id.Text != "")
                sWhere = sWhere + " and wg_userinit.user_id like '%" + SqlQuote(user_id.Text) + "%' ";
            if (user_name.Text != "")
                sWhere = sWhere + " and wg_userinit.user_name like '%" + SqlQuote(user_name.Text) + "%' ";
            if (user_address.Text != "")
                sWhere = sWhere + " and wg_userinit.user_address like '%" + SqlQuote(user_address.Text) + "%' ";
            if (t_fph.Text != "")
                sWhere = sWhere + " and wg_feefph.fph_id like '%" + SqlQuote(t_fph.Text) + "%' ";
            if (slogin.Text != "")
                sWhere = sWhere + " and wg_feefph.pay_man like '%" + SqlQuote(slogin.Text) + "%' ";
            // Keeps the first 10 characters of the formatted time as the date and adds 00:00:00,
            // so the whole start day is included.
            if (t_time_start.Checked == true)
                sWhere = sWhere + " and wg_feefph.pay_time>='" + Basicfs.GetTimeString(t_time_start.Value).Substring(0, 10) + " 00:00:00' ";
            // Adds 23:59:59 to the end date, so receipts from any time on that last day are
            // included.
            if (t_time_end.Checked == true)
                sWhere = sWhere + " and wg_feefph.pay_time<='" + Basicfs.GetTimeString(t_time_end.Value).Substring(0, 10) + " 23:59:59' ";
            if (user_tel.Text != "")
                sWhere = sWhere + " and wg_userinit.user_tel like '%" + SqlQuote(user_tel.Text) + "%' ";
            if (user_status.Text != "")
                sWhere = sWhere + " and wg_userinit.user_status like '%" + SqlQuote(user_status.Text) + "%' ";
            if (house_usage_select.Text != "")
            {
                sWhere = sWhere + " and wg_userinit.house_usage like '%" + SqlQuote(house_usage_select.Text) + "%' ";
            }
            return sWhere;
        }

        //数据排序条件
        private string getorderstring()
        {
            // Newest payment first; receipts with the same pay_time are ordered by fph_id.
            string sOrder = "";
            sOrder = " order by wg_feefph.pay_time desc, wg_feefph.fph_id asc"; 
            return sOrder;
        }

        private void tsb_Find_Click(object sender, EventArgs e)
        {
            // Stops re-entry: ListFeeRecs calls DoEvents while building rows, so another click or
            // an Enter key could otherwise start a second search.
            if (!tsb_Find.Enabled) return;
            this.Cursor = Cursors.WaitCursor;
            tsb_Find.Enabled = false;
            // The grid is about to be emptied, so no row is left to reverse.
            tsb_FeeBack.Enabled = false;
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();
            // ListFeeRecs sets the cursor back to the arrow on every path, including failure.
            ListFeeRecs();
            tsb_Find.Enabled = true;
            AppStart.HideWait();
        }

        //得到收费记录
        private void ListFeeRecs()
        {
            // Reads matching receipts and replaces the grid model. Any failure leaves an empty
            // grid and "Ready" in the status bar instead of an error.
            try
            {
                System.Data.DataSet kxqDataset1 = new System.Data.DataSet();
                int iCount = AppStart.DataResp.Readdata(GetDefaultQueryString()
                    + getswherestring() + getorderstring(),
                    ref kxqDataset1);
                // No rows found: empty grid, normal cursor, no message box.
                if (iCount < 1)
                {
                    commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                    AddMsg("Ready");
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                this.table1.Enabled = true;
                // Builds all rows first and then swaps in a whole new TableModel, so the grid
                // repaints once.
                XPTable.Models.Row[] trs = new XPTable.Models.Row[iCount];
                for (int i = 0; i < iCount; i++)
                {
                    // Keeps the window responsive while many rows are built.
                    System.Windows.Forms.Application.DoEvents();
                    trs[i] = new XPTable.Models.Row();
                    // Row number is 1-based: the first record shows 1.
                    trs[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                    trs[i].Cells.Add(new XPTable.Models.Cell(kxqDataset1.Tables[0].Rows[i]["fph_id"].ToString()));
                    trs[i].Cells.Add(new XPTable.Models.Cell(kxqDataset1.Tables[0].Rows[i]["user_id"].ToString()));
                    trs[i].Cells.Add(new XPTable.Models.Cell(kxqDataset1.Tables[0].Rows[i]["user_name"].ToString()));
                    trs[i].Cells.Add(new XPTable.Models.Cell(kxqDataset1.Tables[0].Rows[i]["user_address"].ToString()));
                    trs[i].Cells.Add(new XPTable.Models.Cell(kxqDataset1.Tables[0].Rows[i]["pay_man"].ToString()));
                    trs[i].Cells.Add(new XPTable.Models.Cell(kxqDataset1.Tables[0].Rows[i]["pay_time"].ToString()));
                    trs[i].Cells.Add(new XPTable.Models.Cell(kxqDataset1.Tables[0].Rows[i]["fee_total_ss"].ToString()));
                    trs[i].Cells.Add(new XPTable.Models.Cell(kxqDataset1.Tables[0].Rows[i]["fee_classid"].ToString()));
                    string sFeeClassid = kxqDataset1.Tables[0].Rows[i]["fee_classid"].ToString();
                    // Maps fee_classid to a label: "01", "02" and "03" each get their own text,
                    // and any other value, including empty, falls into the last case.
                    if (sFeeClassid == "01")
                    { trs[i].Cells.Add(new XPTable.Models.Cell("普通费用")); }
                    else if (sFeeClassid == "02")
                    { trs[i].Cells.Add(new XPTable.Models.Cell("押金")); }
                    else if (sFeeClassid == "03")
                    { trs[i].Cells.Add(new XPTable.Models.Cell("预收款")); }
                    else
                    { trs[i].Cells.Add(new XPTable.Models.Cell("其它")); }

                    // The raw status goes in column 10 and its label in column 11; "1" also turns
                    // the whole row red, and any value other than "1" gets the same label as "0".
                    string sFeeClassstatus = kxqDataset1.Tables[0].Rows[i]["fee_status"].ToString();
                    trs[i].Cells.Add(new XPTable.Models.Cell(sFeeClassstatus));
                    if (sFeeClassstatus == "0")
                    {
                        trs[i].Cells.Add(new XPTable.Models.Cell("收入"));
                    }
                    else if (sFeeClassstatus == "1")
                    {
                        trs[i].Cells.Add(new XPTable.Models.Cell("支出"));
                        trs[i].ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        trs[i].Cells.Add(new XPTable.Models.Cell("收入"));
                    }

                    trs[i].Cells.Add(new XPTable.Models.Cell(kxqDataset1.Tables[0].Rows[i]["fee_desp"].ToString()));
                }
                table1.BeginUpdate();
                // Replacing the model also drops any selection, which fires SelectionChanged and
                // disables the row commands.
                table1.TableModel = new TableModel(trs);
                table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                table1.EndUpdate();
                this.Cursor = Cursors.Arrow;
                AddMsg("Ready");
            }
            catch
            {
                // Any exception while querying or building rows lands here and leaves the grid
                // empty.
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
            }
        }

        //输入查询条件
        private void user_id_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in a text filter runs the same search as the toolbar button; the null
            // arguments are never read.
            if (e.KeyCode == Keys.Enter)
                tsb_Find_Click(null, null);
        }

        /// <summary>
        /// Same Enter-to-search shortcut for the customer name filter.
        /// </summary>
        private void user_name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                tsb_Find_Click(null, null);
        }

        /// <summary>
        /// Same Enter-to-search shortcut for the phone filter.
        /// </summary>
        private void user_tel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                tsb_Find_Click(null, null);
        }

        /// <summary>
        /// Same Enter-to-search shortcut for the address filter.
        /// </summary>
        private void user_address_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                tsb_Find_Click(null, null);
        }

        //排序后重建索引
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // The numbers in column 0 were fixed when the rows were built, so they must be
            // renumbered to match the new order.
            commonclass.BuildRowIndex(table1);
        }

        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            // Only the first selected index is ever used, here and in the reverse and detail
            // handlers.
            int[] indexs = table1.SelectedIndicies;
            if (indexs == null)
            {
                // A null selection and an empty selection are handled the same way: all four row
                // commands are disabled.
                AddMsg("Ready");
                tsb_FeeBack.Enabled = false;
                cmi_FeeBack.Enabled = false;
                cmi_showmx.Enabled = false;
                BN_showmx.Enabled = false;
            }
            else
            {
                if (indexs.Length < 1)
                {
                    AddMsg("Ready");
                    tsb_FeeBack.Enabled = false;
                    cmi_FeeBack.Enabled = false;
                    cmi_showmx.Enabled = false;
                    BN_showmx.Enabled = false;
                }
                else
                {
                    // Enables reverse and detail together; setpower may already have hidden the
                    // reverse items, and tsb_FeeBack_Click checks the permission again.
                    tsb_FeeBack.Enabled = true;
                    cmi_FeeBack.Enabled = true;
                    cmi_showmx.Enabled = true;
                    BN_showmx.Enabled = true;
                    // Shows the receipt number, customer name and amount from cells 1, 3 and 7 of
                    // the first selected row.
                    AddMsg(string.Format("流水号:{0},客户名称:{1}-金额:{2}"
                        , table1.TableModel.Rows[indexs[0]].Cells[1].Text
                        , table1.TableModel.Rows[indexs[0]].Cells[3].Text
                        , table1.TableModel.Rows[indexs[0]].Cells[7].Text));
                }
            }
        }

        //撤销
        private void tsb_FeeBack_Click(object sender, EventArgs e)
        {
            //不能插入即为不能回退
            if (pagepower.power_insert == 0) return;
            // When commonclass.getdogstatus returns false, reversal is refused once
            // commonclass.getusedrooms exceeds AppStart.room_max_nodog.
            if (!commonclass.getdogstatus())
            {
                if (commonclass.getusedrooms() > AppStart.room_max_nodog)
                {
                    MessageBox.Show(string.Format("您的房间数超过最大许可数{0}!", AppStart.room_max_nodog), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Re-checks the selection because the context menu and double-click come here
            // directly, even with no row selected.
            int[] indexs = table1.SelectedIndicies;
            if (indexs == null) return;
            if (indexs.Length < 1) return;
            // Reads fph_id, user_id and pay_time from cells 1, 2 and 6; the pay_time text is later
            // used as the lower bound in the newer-receipt check.
            string ssfph_id = table1.TableModel.Rows[indexs[0]].Cells[1].Text;
            string suser_id = table1.TableModel.Rows[indexs[0]].Cells[2].Text;
            string sCheckTime = table1.TableModel.Rows[indexs[0]].Cells[6].Text;

            this.Cursor = Cursors.WaitCursor;
            // Fills the confirmation dialog with the room, receipt number and paid amount (cell 7)
            // and an empty note.
            frmfeeback_select frm = new frmfeeback_select();
            frm.user_id.Text = suser_id;
            frm.fph_id.Text = ssfph_id;
            frm.fee_ss.Text = table1.TableModel.Rows[indexs[0]].Cells[7].Text;
            frm.feeback_note.Text = "";

            //如果是房间结算流水
            if (table1.TableModel.Rows[indexs[0]].Cells[8].Text == "01")
            {
                //并且是收入
                if (table1.TableModel.Rows[indexs[0]].Cells[10].Text == "0")
                {
                    // Only fee_classid "01" with fee_status "0" lets the user change feeback_xx;
                    // every path starts it at index 0.
                    frm.feeback_xx.SelectedIndex = 0;
                    frm.feeback_xx.Enabled = true;
                }
                else
                {
                    frm.feeback_xx.SelectedIndex = 0;
                    // Class "01" with any other status: the option stays at index 0 and cannot be
                    // changed.
                    frm.feeback_xx.Enabled = false;
                }
            }
            else
            {
                // All other classes: the option stays at index 0 and cannot be changed.
                frm.feeback_xx.SelectedIndex = 0;
                frm.feeback_xx.Enabled = false;
            }

            // sysShowDialogBox is true only while the modal dialog is open and is cleared on both
            // the cancel and the confirm path.
            AppStart.sysShowDialogBox = true;
            // Only Cancel aborts; any other dialog result continues with the reversal.
            if (frm.ShowDialog() == DialogResult.Cancel)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;
            string sfeeback_xx = frm.feeback_xx.SelectedIndex.ToString();
            // The note is stored as back_note in the wg_feeback archive row.
            string sfeeback_note = frm.feeback_note.Text;

            //检查流水状态
            this.Cursor = Cursors.WaitCursor;
            // From here on, every early return and the errhand block call HideWait, so the wait
            // display never stays open.
            AppStart.ShowWait();
            System.Data.DataSet kxqDataset1 = new System.Data.DataSet();
            // Re-reads the receipt, because it may have changed since the grid was filled; the
            // check applies only when exactly one row comes back.
            if (AppStart.DataResp.Readdata("select * from wg_feefph where fph_id='" + SqlQuote(ssfph_id) + "'",
                      ref kxqDataset1)==1)
            {
                if(kxqDataset1.Tables[0].Rows[0]["pay_isysdk"].ToString()=="1")
                {                   
                    AppStart.HideWait();
                    AddMsg("操作失败!");
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("预收抵扣不能撤销,请检查!",
                            "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            string sysdk_fph_id = "";
            System.Data.DataSet kxqDataset0 = new System.Data.DataSet();
            // Looks for another receipt whose pay_ysdkfphid points at this one; if several exist,
            // only the first is kept, and the transaction below deletes it and its wg_feerecs_his
            // rows.
            if(AppStart.DataResp.Readdata("select * from wg_feefph where pay_ysdkfphid='" + SqlQuote(ssfph_id) + "'",
                      ref kxqDataset0)>0)
            {
                sysdk_fph_id = kxqDataset0.Tables[0].Rows[0]["fph_id"].ToString();
            }
            //判断是否需要撤销多次流水顺序
            if (table1.TableModel.Rows[indexs[0]].Cells[8].Text == "01")
            {
                System.Data.DataSet kxqDataset6 = new System.Data.DataSet();
                // For class "01", any receipt of the same room and class with a later pay_time
                // blocks the reversal. Example: receipts A then B for one room; reversing A finds
                // B, names B's fph_id and stops, so B must be reversed first.
                int iCount = AppStart.DataResp.Readdata("select top 1 * from wg_feefph where pay_time>'" + SqlQuote(sCheckTime) + "' and user_id='" + SqlQuote(suser_id) + "' and fee_classid='" + SqlQuote(table1.TableModel.Rows[indexs[0]].Cells[8].Text) + "'",
                    ref kxqDataset6);
                if (iCount > 0)
                {
                    AppStart.HideWait();
                    AddMsg("操作失败!");
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("请先撤销该用户最近的流水" + kxqDataset6.Tables[0].Rows[0]["fph_id"].ToString() + "后再操作!",
                            "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            AddMsg("执行撤销操作,请稍候...");
            //读取收费情况
            System.Data.DataSet kxqDataset4 = new System.Data.DataSet();
            // The detail rows of the receipt; all of them are copied to wg_feerecs_back and then
            // deleted inside the transaction.
            int iCountFeeRecs = AppStart.DataResp.Readdata("select * from wg_feerecs_his where fph_id='" + SqlQuote(ssfph_id) + "'", ref kxqDataset4);
            if (iCountFeeRecs < 1)
            {
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                AddMsg("操作失败!");
                MessageBox.Show("收费信息不存在或被删除,请检查!",
                            "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string sFeeFilter = "";
            // Collects fee_partmainkey of detail rows whose fee_partstatus is "1" into a quoted
            // list, e.g. keys K1 and K2 give 'K1','K2'; rows with an empty key are skipped.
            for (int i = 0; i < kxqDataset4.Tables[0].Rows.Count; i++)
            {
                if (kxqDataset4.Tables[0].Rows[i]["fee_partstatus"].ToString() == "1")
                {
                    if (kxqDataset4.Tables[0].Rows[i]["fee_partmainkey"].ToString() != "")
                    {
                        if (sFeeFilter == "")
                        {
                            sFeeFilter = sFeeFilter + "'" + SqlQuote(kxqDataset4.Tables[0].Rows[i]["fee_partmainkey"].ToString()) + "'";
                        }
                        else
                        {
                            sFeeFilter = sFeeFilter + ",'" + SqlQuote(kxqDataset4.Tables[0].Rows[i]["fee_partmainkey"].ToString()) + "'";
                        }
                    }
                }
            }
            System.Data.DataSet kxqDataset5 = new System.Data.DataSet();
            int iCountFeeRecs1 = 0;
            // With no keys the parent bills are not read and iCountFeeRecs1 stays 0, which sends
            // every hand-entered class "01" row down the insert path.
            if (sFeeFilter != "")
            {
                iCountFeeRecs1 = AppStart.DataResp.Readdata("select * from wg_feerecs where fs_id in(" + sFeeFilter + ")", ref kxqDataset5);
            }

            //读取流水记录
            System.Data.DataSet kxqDataset3 = new System.Data.DataSet();
            // A fresh copy of the receipt; it supplies last_tryzero for the restore, user_name for
            // all inserts and every field of the archive row.
            if (AppStart.DataResp.Readdata("select * from wg_feefph where fph_id='" + SqlQuote(ssfph_id) + "'",
                      ref kxqDataset3) < 1)
            {
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                AddMsg("操作失败!");
                MessageBox.Show("收费信息不存在或被删除,请检查!",
                            "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Audited receipts are refused even though the grid lists only unaudited ones, because
            // the audit may have happened after the search.
            if (kxqDataset3.Tables[0].Rows[0]["fph_shenhe_status"].ToString() == "1")
            {
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                AddMsg("操作失败!");
                MessageBox.Show("收费信息已被审核不能撤销,请检查!",
                            "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Receipt-level name, written into every row inserted below instead of each detail
            // row's own value.
            string suser_name = kxqDataset3.Tables[0].Rows[0]["user_name"].ToString();
            //读取用户信息
            System.Data.DataSet kxqDataset2 = new System.Data.DataSet();
            // The room must exist exactly once; zero or duplicate rows both abort.
            if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + SqlQuote(suser_id) + "'",
                      ref kxqDataset2) != 1)
            {
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                AddMsg("操作失败!");
                MessageBox.Show("该房间不存在或被删除,请检查!",
                            "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //读取时间
            string sLocalTime = Basicfs.GetTimeString();
            // back_time comes from the database server clock; if it cannot be read, nothing is
            // changed.
            if (Dataapps.getserver_time(AppStart.DataResp, ref sLocalTime) == false)
            {
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                AddMsg("操作失败!");
                MessageBox.Show("数据库异常,获取时钟失败!",
                            "提示",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            //事务处理
            OdbcCommand odbcCommand = AppStart.DataResp.odbcconnection.CreateCommand();
            // Every write below runs on this one transaction, so a rollback at any step undoes all
            // earlier steps.
            OdbcTransaction objTrans = AppStart.DataResp.odbcconnection.BeginTransaction();
            odbcCommand.Connection = AppStart.DataResp.odbcconnection;
            odbcCommand.Transaction = objTrans;
            // Only some failure branches set this, so the final error box can show an empty detail
            // text.
            string sErrMsg = "";

            //退用户表读数
            try
            {
                // Only class "01" income receipts restore the room's tryzero from the receipt's
                // last_tryzero. Example: last_tryzero 120 with current tryzero 150 sets it back to
                // 120; equal values skip the update.
                if (table1.TableModel.Rows[indexs[0]].Cells[8].Text == "01" && table1.TableModel.Rows[indexs[0]].Cells[10].Text == "0")
                {
                    if (decimal.Parse(kxqDataset2.Tables[0].Rows[0]["tryzero"].ToString()) !=
                                    decimal.Parse(kxqDataset3.Tables[0].Rows[0]["last_tryzero"].ToString()))
                    {
                        odbcCommand.Parameters.Clear();
                        odbcCommand.CommandText = "update wg_userinit set tryzero=? where user_id='" + SqlQuote(suser_id) + "'";
                        // ODBC uses positional ? markers, so parameters are bound in the order
                        // they are added, not by name.
                        odbcCommand.Parameters.Add("@tryzero", OdbcType.Decimal, 0, "@tryzero").Value = decimal.Parse(kxqDataset3.Tables[0].Rows[0]["last_tryzero"].ToString());
                        if (odbcCommand.ExecuteNonQuery() < 1)
                        {
                            objTrans.Rollback();
                            sErrMsg="更新结零信息失败";
                            goto errhand;
                        }
                    }
                }

                //删除缴费发票表信息
                odbcCommand.Parameters.Clear();
                // Deleting the receipt row must hit at least one row or the whole reversal rolls
                // back.
                odbcCommand.CommandText = "delete from wg_feefph where fph_id='" + SqlQuote(ssfph_id) + "'";
                if (odbcCommand.ExecuteNonQuery() < 1)
                {
                    objTrans.Rollback();
                    sErrMsg = "删除发票信息失败";
                    goto errhand;
                }

                // Each detail row is loaded into a FeeRec, copied to wg_feerecs_back and, if it is
                // a hand-entered class "01" item, also put back as an open bill.
                for (int i = 0; i < kxqDataset4.Tables[0].Rows.Count; i++)
                {
                    //明细移到撤销表 (分部分缴的项恢复到原账单)
                    FeeRec fee = new FeeRec();
                    fee.fee_type = kxqDataset4.Tables[0].Rows[i]["fee_type"].ToString();
                    fee.create_man = kxqDataset4.Tables[0].Rows[i]["create_man"].ToString();
                    fee.create_time = kxqDataset4.Tables[0].Rows[i]["create_time"].ToString();
                    fee.end_time = kxqDataset4.Tables[0].Rows[i]["end_time"].ToString();
                    fee.fee_name = kxqDataset4.Tables[0].Rows[i]["fee_name"].ToString();
                    fee.fee_no = kxqDataset4.Tables[0].Rows[i]["fee_no"].ToString();
                    fee.fee_num = Basicfs.getdecimal(kxqDataset4.Tables[0].Rows[i]["fee_num"].ToString());
                    fee.fee_bl = Basicfs.getdecimal(kxqDataset4.Tables[0].Rows[i]["fee_bl"].ToString());
                    fee.fee_price = Basicfs.getdecimal(kxqDataset4.Tables[0].Rows[i]["fee_price"].ToString());
                    fee.fee_style = kxqDataset4.Tables[0].Rows[i]["fee_style"].ToString();
                    fee.fee_total = Basicfs.getdecimal(kxqDataset4.Tables[0].Rows[i]["fee_total"].ToString());
                    fee.fph_id = kxqDataset4.Tables[0].Rows[i]["fph_id"].ToString();
                    fee.last_num = Basicfs.getdecimal(kxqDataset4.Tables[0].Rows[i]["last_num"].ToString());
                    fee.pay_man = kxqDataset4.Tables[0].Rows[i]["pay_man"].ToString();
                    fee.pay_time = kxqDataset4.Tables[0].Rows[i]["pay_time"].ToString();
                    fee.rec_status = kxqDataset4.Tables[0].Rows[i]["rec_status"].ToString();
                    fee.rp_id = kxqDataset4.Tables[0].Rows[i]["rp_id"].ToString();
                    fee.start_time = kxqDataset4.Tables[0].Rows[i]["start_time"].ToString();
                    fee.this_num = Basicfs.getdecimal(kxqDataset4.Tables[0].Rows[i]["this_num"].ToString());
                    fee.user_id = kxqDataset4.Tables[0].Rows[i]["user_id"].ToString();
                    fee.verify_man = kxqDataset4.Tables[0].Rows[i]["verify_man"].ToString();
                    fee.verify_time = kxqDataset4.Tables[0].Rows[i]["verify_time"].ToString();
                    fee.wglx_id = kxqDataset4.Tables[0].Rows[i]["wglx_id"].ToString();
                    fee.fs_id = kxqDataset4.Tables[0].Rows[i]["fs_id"].ToString();
                    fee.fee_start = kxqDataset4.Tables[0].Rows[i]["fee_start"].ToString();
                    fee.fee_end = kxqDataset4.Tables[0].Rows[i]["fee_end"].ToString();
                    fee.fee_zllater = Basicfs.getdecimal(kxqDataset4.Tables[0].Rows[i]["fee_zllater"].ToString());
                    fee.ps_id = kxqDataset4.Tables[0].Rows[i]["ps_id"].ToString();
                    fee.read_date = kxqDataset4.Tables[0].Rows[i]["read_date"].ToString();
                    fee.change_status = kxqDataset4.Tables[0].Rows[i]["change_status"].ToString();
                    fee.fee_classid = kxqDataset4.Tables[0].Rows[i]["fee_classid"].ToString();
                    fee.fee_status = kxqDataset4.Tables[0].Rows[i]["fee_status"].ToString();
                    fee.fee_note = kxqDataset4.Tables[0].Rows[i]["fee_note"].ToString();
                    fee.fee_ishand = kxqDataset4.Tables[0].Rows[i]["fee_ishand"].ToString();
                    fee.fee_sffs = kxqDataset4.Tables[0].Rows[i]["fee_sffs"].ToString();
                    fee.fee_ss = Basicfs.getdecimal(kxqDataset4.Tables[0].Rows[i]["fee_ss"].ToString());
                    fee.fee_youhui = Basicfs.getdecimal(kxqDataset4.Tables[0].Rows[i]["fee_youhui"].ToString());

                    // Only class "01" items with fee_ishand "1" go back into wg_feerecs. They
                    // either become a new bill or are merged into the partial-payment parent they
                    // came from.
                    if (fee.fee_classid == "01" && fee.fee_ishand == "1")
                    {
                        bool blht = false;
                        string sparten_feers_mainkey = "";
                        decimal fparten_feers_prefeezj = 0.00M;
                        try
                        {
                            // Merges only when the row has fee_partstatus "1" and its parent key
                            // matches exactly one parent row; zero or several matches fall through
                            // to a plain insert.
                            if (iCountFeeRecs1 > 0 && kxqDataset4.Tables[0].Rows[i]["fee_partstatus"].ToString() == "1")
                            {
                                DataRow[] finDr = kxqDataset5.Tables[0].Select("fs_id='" + SqlQuote(kxqDataset4.Tables[0].Rows[i]["fee_partmainkey"].ToString()) + "'");
                                if (finDr != null)
                                {
                                    if (finDr.Length == 1)
                                    {
                                        blht = true;
                                        sparten_feers_mainkey = finDr[0]["fs_id"].ToString();
                                        // The parent's current total, to which this row's amount
                                        // is added back.
                                        fparten_feers_prefeezj = Basicfs.getdecimal(finDr[0]["fee_total"].ToString()); 
                                    }
                                }
                            }
                        }
                        catch { blht = false; }

                        if (blht == false)
                        {
                            odbcCommand.Parameters.Clear();
                            // 35 columns and 35 markers; the Parameters.Add calls below must stay
                            // in this exact column order.
                            odbcCommand.CommandText = "insert into wg_feerecs(rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, last_num, this_num, fee_price, fee_num, fee_total, create_time, create_man, verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, rec_status, fph_id, fee_bl,fs_id,fee_start,fee_end,fee_zllater,ps_id,read_date, change_status, fee_classid, fee_status, fee_note, fee_sffs, user_name) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                            odbcCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = fee.rp_id;
                            odbcCommand.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = fee.fee_no;
                            odbcCommand.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = fee.fee_name;
                            odbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = fee.user_id;
                            odbcCommand.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = fee.wglx_id;
                            odbcCommand.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = fee.start_time;
                            odbcCommand.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = fee.end_time;
                            odbcCommand.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = fee.last_num;
                            odbcCommand.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = fee.this_num;
                            odbcCommand.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = fee.fee_price;
                            odbcCommand.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = fee.fee_num;
                            odbcCommand.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = fee.fee_total;
                            odbcCommand.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = fee.create_time;
                            odbcCommand.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = fee.create_man;
                            odbcCommand.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = fee.verify_time;
                            odbcCommand.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = fee.verify_man;
                            odbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = fee.pay_time;
                            odbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = fee.pay_man;
                            odbcCommand.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = fee.fee_style;
                            odbcCommand.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = fee.fee_type;
                            // Re-inserted bills get rec_status "2", an empty fph_id (no longer
                            // tied to any receipt) and a zeroed fee_zllater.
                            odbcCommand.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = "2";
                            odbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "";
                            odbcCommand.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = fee.fee_bl;
                            odbcCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = fee.fs_id;
                            odbcCommand.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = fee.fee_start;
                            odbcCommand.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = fee.fee_end;
                            odbcCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = 0.00M;
                            odbcCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = fee.ps_id;
                            odbcCommand.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = fee.read_date;
                            odbcCommand.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = fee.change_status;
                            odbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = fee.fee_classid;
                            odbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = fee.fee_status;
                            odbcCommand.Parameters.Add("@fee_note", OdbcType.VarChar, 50, "@fee_note").Value = fee.fee_note;
                            odbcCommand.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = fee.fee_sffs;
                            odbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = suser_name;
                            if (odbcCommand.ExecuteNonQuery() < 1)
                            {
                                objTrans.Rollback();
                                goto errhand;
                            }
                        }
                        else
                        {
                            odbcCommand.Parameters.Clear();
                            // Adds the amount back to the parent and sets fee_partstatus to '0'.
                            // Example: this row 30 and parent 70 give a parent total of 100.
                            odbcCommand.CommandText = string.Format("update wg_feerecs set fee_total={0}, fee_partstatus='{1}' where fs_id='{2}'", fee.fee_total + fparten_feers_prefeezj, "0", SqlQuote(sparten_feers_mainkey));
                            if (odbcCommand.ExecuteNonQuery() < 1)
                            {
                                objTrans.Rollback();
                                goto errhand;
                            }
                        }
                    }

                    odbcCommand.Parameters.Clear();
                    // Every detail row, of any class, is archived here with back_man and
                    // back_time; 39 columns, bound in order by the adds below.
                    odbcCommand.CommandText = "insert into wg_feerecs_back(rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, last_num, this_num, fee_price, fee_num, fee_total, create_time, create_man, verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, rec_status, fph_id, back_man, back_time, fee_bl,fs_id,fee_start,fee_end,fee_zllater,ps_id,read_date,change_status, fee_classid, fee_status, fee_note, fee_sffs, fee_youhui, fee_ss, user_name) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    odbcCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = fee.rp_id;
                    odbcCommand.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = fee.fee_no;
                    odbcCommand.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = fee.fee_name;
                    odbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = fee.user_id;
                    odbcCommand.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = fee.wglx_id;
                    odbcCommand.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = fee.start_time;
                    odbcCommand.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = fee.end_time;
                    odbcCommand.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = fee.last_num;
                    odbcCommand.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = fee.this_num;
                    odbcCommand.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = fee.fee_price;
                    odbcCommand.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = fee.fee_num;
                    odbcCommand.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = fee.fee_total;
                    odbcCommand.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = fee.create_time;
                    odbcCommand.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = fee.create_man;
                    odbcCommand.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = fee.verify_time;
                    odbcCommand.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = fee.verify_man;
                    odbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = fee.pay_time;
                    odbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = fee.pay_man;
                    odbcCommand.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = fee.fee_style;
                    odbcCommand.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = fee.fee_type;
                    odbcCommand.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = "2";
                    odbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = fee.fph_id;
                    odbcCommand.Parameters.Add("@back_man", OdbcType.VarChar, 20, "@back_man").Value = AppStart.sLoginId;
                    odbcCommand.Parameters.Add("@back_time", OdbcType.VarChar, 20, "@back_time").Value = sLocalTime;
                    odbcCommand.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = fee.fee_bl;
                    odbcCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = fee.fs_id;
                    odbcCommand.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = fee.fee_start;
                    odbcCommand.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = fee.fee_end;
                    odbcCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = fee.fee_zllater;
                    odbcCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = fee.ps_id;
                    odbcCommand.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = fee.read_date;
                    odbcCommand.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = fee.change_status;
                    odbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = fee.fee_classid;
                    odbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = fee.fee_status;
                    odbcCommand.Parameters.Add("@fee_note", OdbcType.VarChar, 50, "@fee_note").Value = fee.fee_note;
                    odbcCommand.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = fee.fee_sffs;
                    odbcCommand.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = fee.fee_youhui;
                    odbcCommand.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value = fee.fee_ss;
                    odbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = suser_name;
                    if (odbcCommand.ExecuteNonQuery() < 1)
                    {
                        objTrans.Rollback();
                        goto errhand;
                    }
                }

                //删除账单信息(根据流水号不用账单号)
                odbcCommand.Parameters.Clear();
                // Removes all detail rows of the receipt after they have been copied; zero rows
                // rolls back, although at least one was read earlier.
                odbcCommand.CommandText = "delete from wg_feerecs_his where fph_id='" + SqlQuote(ssfph_id) + "'";
                if (odbcCommand.ExecuteNonQuery() < 1)
                {
                    objTrans.Rollback();
                    goto errhand;
                }

                //发票信息移到撤销表
                odbcCommand.Parameters.Clear();
                // Archives the receipt with 26 positional values; fee_yctotal and fee_dktotal are
                // written as 0.
                odbcCommand.CommandText = "insert into wg_feeback(fph_id,user_id,pay_man,pay_time,last_tryzero,this_tryzero,fee_total,fee_total_ss,print_fpid,back_man,back_time,back_note,fee_youhui,payment,fee_zllater,fee_classid,fee_desp,fee_status,fph_fpstatus,fph_fptitle,fph_fpamount,fph_fpnote,fph_fpno,user_name,fee_yctotal,fee_dktotal) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                odbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = ssfph_id;
                odbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = suser_id;
                odbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = kxqDataset3.Tables[0].Rows[0]["pay_man"].ToString();
                odbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = kxqDataset3.Tables[0].Rows[0]["pay_time"].ToString();
                odbcCommand.Parameters.Add("@last_tryzero", OdbcType.Decimal, 0, "@last_tryzero").Value = Basicfs.getdecimal(kxqDataset3.Tables[0].Rows[0]["last_tryzero"].ToString());
                odbcCommand.Parameters.Add("@this_tryzero", OdbcType.Decimal, 0, "@this_tryzero").Value = Basicfs.getdecimal(kxqDataset3.Tables[0].Rows[0]["this_tryzero"].ToString());
                odbcCommand.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = Basicfs.getdecimal(kxqDataset3.Tables[0].Rows[0]["fee_total"].ToString());
                odbcCommand.Parameters.Add("@fee_total_ss", OdbcType.Decimal, 0, "@fee_total_ss").Value = Basicfs.getdecimal(kxqDataset3.Tables[0].Rows[0]["fee_total_ss"].ToString());
                odbcCommand.Parameters.Add("@print_fpid", OdbcType.VarChar, 20, "@print_fpid").Value = kxqDataset3.Tables[0].Rows[0]["print_fpid"].ToString();
                odbcCommand.Parameters.Add("@back_man", OdbcType.VarChar, 20, "@back_man").Value = AppStart.sLoginId;
                odbcCommand.Parameters.Add("@back_time", OdbcType.VarChar, 20, "@back_time").Value = sLocalTime;
                odbcCommand.Parameters.Add("@back_note", OdbcType.VarChar, 50, "@back_note").Value = sfeeback_note;
                odbcCommand.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = Basicfs.getdecimal(kxqDataset3.Tables[0].Rows[0]["fee_youhui"].ToString());
                odbcCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = kxqDataset3.Tables[0].Rows[0]["payment"].ToString();
                odbcCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = Basicfs.getdecimal(kxqDataset3.Tables[0].Rows[0]["fee_zllater"].ToString());
                odbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = kxqDataset3.Tables[0].Rows[0]["fee_classid"].ToString();
                odbcCommand.Parameters.Add("@fee_desp", OdbcType.VarChar, 50, "@fee_desp").Value = kxqDataset3.Tables[0].Rows[0]["fee_desp"].ToString();
                odbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = kxqDataset3.Tables[0].Rows[0]["fee_status"].ToString();
                odbcCommand.Parameters.Add("@fph_fpstatus", OdbcType.VarChar, 20, "@fph_fpstatus").Value = kxqDataset3.Tables[0].Rows[0]["fph_fpstatus"].ToString();
                odbcCommand.Parameters.Add("@fph_fptitle", OdbcType.VarChar, 50, "@fph_fptitle").Value = kxqDataset3.Tables[0].Rows[0]["fph_fptitle"].ToString();
                odbcCommand.Parameters.Add("@fph_fpamount", OdbcType.Decimal, 0, "@fph_fpamount").Value = Basicfs.getdecimal(kxqDataset3.Tables[0].Rows[0]["fph_fpamount"].ToString());
                odbcCommand.Parameters.Add("@fph_fpnote", OdbcType.VarChar, 100, "@fph_fpnote").Value = kxqDataset3.Tables[0].Rows[0]["fph_fpnote"].ToString();
                odbcCommand.Parameters.Add("@fph_fpno", OdbcType.VarChar, 50, "@fph_fpno").Value = kxqDataset3.Tables[0].Rows[0]["fph_fpno"].ToString();
                odbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = suser_name;
                odbcCommand.Parameters.Add("@fee_yctotal", OdbcType.Decimal, 0, "@fee_yctotal").Value = 0.00M;
                odbcCommand.Parameters.Add("@fee_dktotal", OdbcType.Decimal, 0, "@fee_dktotal").Value = 0.00M;
                if (odbcCommand.ExecuteNonQuery() < 1)
                {
                    objTrans.Rollback();
                    sErrMsg = "添加撤销信息表失败!";
                    goto errhand;
                }

                //根据发票编号删除预收款发票信息
                //如果存在抵扣流水,一并删除
                odbcCommand.Parameters.Clear();
                // The row count is not checked, so a receipt with no wg_feeyscx rows still
                // succeeds.
                odbcCommand.CommandText = "delete from wg_feeyscx where fph_id='" + SqlQuote(ssfph_id) + "'";
                odbcCommand.ExecuteNonQuery();
                // The linked receipt found earlier must lose both its wg_feefph row and its
                // wg_feerecs_his rows, or everything rolls back.
                if (sysdk_fph_id != "")
                {
                    odbcCommand.Parameters.Clear();
                    odbcCommand.CommandText = "delete from wg_feefph where fph_id='" + SqlQuote(sysdk_fph_id) + "'";
                    if (odbcCommand.ExecuteNonQuery() < 1)
                    {
                        objTrans.Rollback();
                        sErrMsg = "删除抵扣流水失败";
                        goto errhand;
                    }
                    odbcCommand.Parameters.Clear();
                    odbcCommand.CommandText = "delete from wg_feerecs_his where fph_id='" + SqlQuote(sysdk_fph_id) + "'";
                    if (odbcCommand.ExecuteNonQuery() < 1)
                    {
                        objTrans.Rollback();
                        sErrMsg = "删除抵扣流水的明细失败";
                        goto errhand;
                    }
                }

                //提交
                objTrans.Commit();

            }
            catch(Exception msge)
            {
                // The transaction may already be rolled back, so any error from a second rollback
                // is ignored.
                try { objTrans.Rollback(); } catch { }
                sErrMsg = msge.Message;
                AddMsg("撤销失败!" + sErrMsg + msge.Message);
                goto errhand;
            }
            table1.BeginUpdate();
            // Drops the reversed row locally; the search below reloads the grid from the database
            // anyway.
            table1.TableModel.Rows.RemoveAt(indexs[0]);
            table1.EndUpdate();
            // Both calls get the room id and run only after the commit has succeeded.
            Dataapps.SET_RMFEENO_AUTO(suser_id);
            AppStart.fsApp.addmsg_swtx(suser_id);
            // Reloads the list so the row numbers and the top-100 window reflect the change.
            tsb_Find_Click(null, null);
            AddMsg("撤销成功!");
            tsb_FeeBack.Enabled = false;

            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
            MessageBox.Show("撤销成功!",
                        "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;


        // Reached from the rollback branches and from the catch; re-enables reverse so the user
        // can retry on the same selection.
        errhand:
            tsb_FeeBack.Enabled = true;
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
            MessageBox.Show("操作失败!" + sErrMsg,
                        "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        //帮助
        private void BN_Help_Click(object sender, EventArgs e)
        {
            // Help is turned off when AppStart.is_oem is set; failure to open the page is ignored.
            if (AppStart.is_oem) return;
            try
            {
                Process.Start("http://help.example/sfgl/thread-89-1-1.aspx");
            }
            catch { }
        }

        /// <summary>
        /// Empty change handlers are wired in InitializeComponent; removing one also means removing
        /// its event hookup there.
        /// </summary>
        private void user_id_TextChanged(object sender, EventArgs e)
        {

        }

        private void user_name_TextChanged(object sender, EventArgs e)
        {

        }

        private void house_usage_select_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void t_time_end_ValueChanged(object sender, EventArgs e)
        {

        }

        private void t_time_start_ValueChanged(object sender, EventArgs e)
        {

        }

        private void slogin_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void t_fph_TextChanged(object sender, EventArgs e)
        {

        }

        private void wglx_id_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void user_status_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void user_address_TextChanged(object sender, EventArgs e)
        {

        }

        private void user_tel_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Context-menu reversal uses the same checks as the toolbar button.
        /// </summary>
        private void cmi_FeeBack_Click(object sender, EventArgs e)
        {
            tsb_FeeBack_Click(null, null);
        }

        private void table1_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a row starts a reversal directly; the handler re-checks permission
            // and selection.
            tsb_FeeBack_Click(null, null);
        }

        //明细
        private void BN_showmx_Click(object sender, EventArgs e)
        {
            // Uses the first selected row; with no selection nothing happens.
            int[] indexs = table1.SelectedIndicies;
            if (indexs == null) return;
            if (indexs.Length < 1) return;
            string ssfph_id = table1.TableModel.Rows[indexs[0]].Cells[1].Text;
            string suser_id = table1.TableModel.Rows[indexs[0]].Cells[2].Text;
            DataSet dsmx = new DataSet();
            // Detail rows of the receipt for that room, ordered by fee_no and then end_time; with
            // none, it returns without a message.
            if (AppStart.DataResp.Readdata("select * from wg_feerecs_his where user_id='" + SqlQuote(suser_id) + "' and fph_id='" + SqlQuote(ssfph_id) + "' order by fee_no asc, end_time asc",
                      ref dsmx) < 1) return;
            // DataTable.Select returns an array (possibly empty) in the table's order, which
            // frmFeeBackmx.loaddata then receives.
            DataRow[] filterDr = dsmx.Tables[0].Select("user_id='" + SqlQuote(suser_id) + "'");
            if (filterDr == null) return;
            this.Cursor = Cursors.WaitCursor;

            // The flag is set only while the detail dialog is open, as in the reverse handler.
            AppStart.sysShowDialogBox = true;
            frmFeeBackmx frm = new frmFeeBackmx();
            frm.Text = "费用明细-" + suser_id;
            frm.loaddata(filterDr);
            frm.ShowDialog();
            AppStart.sysShowDialogBox = false;

            this.Cursor = Cursors.Arrow;

        }

        private void cmi_showmx_Click(object sender, EventArgs e)
        {
            // Context-menu entry for the same detail view.
            BN_showmx_Click(null, null);
        }

    }
}
