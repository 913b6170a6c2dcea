/*
 * Provides the refund screen for collected fees. A left-hand filter panel produces a SQL WHERE
 * fragment, and ListFeeHisRecs uses it to load up to 100 ordinary-fee payment history rows,
 * limited to the permitted cities, into the grid. The toolbar button, context menu or a
 * double-click copies the selected row into a refund entry dialog. Once the operator confirms,
 * T_PREFee_Add writes a negative fee record and a receipt header and advances the receipt sequence
 * counter, all in one ODBC transaction. The grid is then reloaded for that room, and a refund slip
 * can be printed from an XML report layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using XPTable.Events;
using DevComponents.DotNetBar.Controls;
using TOPReport;
using XPTable.Models;
using XPTable.Renderers;

namespace BrasaTro
{
    /// <summary>
    /// Refund management form. Apart from its UI controls, it holds only the PagePower permission
    /// object and the designer component container.
    /// </summary>
    public class frmdrawback : Office2007Form
    {
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem tsb_Find;
        private DevComponents.DotNetBar.ButtonItem BN_drawback;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem tsb_Close;
        private System.Windows.Forms.Panel P_Main;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Result grid. BN_drawback_Click reads its cells by fixed index, so the cell order built
        /// in ListFeeHisRecs must match the column order set in InitDataGridView.
        /// </summary>
        private XPTable.Models.Table table1;
        private CollapsibleSplitter collapsibleSplitter1;
        private DevComponents.DotNetBar.PanelEx P_Find;
        private DevComponents.DotNetBar.Controls.ComboBoxEx house_usage_select;
        private DevComponents.DotNetBar.LabelX labelX6;
        /// <summary>
        /// Both date pickers show a checkbox, and getswherestring adds a date bound only while that
        /// box is checked.
        /// </summary>
        private System.Windows.Forms.DateTimePicker t_time_end;
        private System.Windows.Forms.DateTimePicker t_time_start;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX2;
        /// <summary>
        /// Operator filter, filled by ListLogins with a blank first entry so that an empty
        /// selection means no filter.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx slogin;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fph;
        private DevComponents.DotNetBar.LabelX labelX12;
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
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmi_drawback;
        private DevComponents.DotNetBar.LabelX labelX15;

        /// <summary>
        /// Standard dispose override. Disposing the component container also disposes the context
        /// menu, because that menu was created inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and wires the events. The Find, Refund, Help and Close toolbar
        /// buttons, the grid's double-click and sort end, the context menu item and the Enter key
        /// in five filter text boxes all lead back to the handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmdrawback));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.tsb_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_drawback = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Close = new DevComponents.DotNetBar.ButtonItem();
            this.P_Main = new System.Windows.Forms.Panel();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmi_drawback = new System.Windows.Forms.ToolStripMenuItem();
            this.collapsibleSplitter1 = new CollapsibleSplitter();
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
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsb_Find,
            this.BN_drawback,
            this.BN_Help,
            this.tsb_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(703, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 47;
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
            // BN_drawback
            // 
            this.BN_drawback.BeginGroup = true;
            this.BN_drawback.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_drawback.GlobalName = "bForward";
            this.BN_drawback.Image = global::BrasaTro.Properties.Resources.wgfee;
            this.BN_drawback.ImagePaddingHorizontal = 8;
            this.BN_drawback.Name = "BN_drawback";
            this.BN_drawback.Text = "退款";
            this.BN_drawback.Click += new System.EventHandler(this.BN_drawback_Click);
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
            this.P_Main.Size = new System.Drawing.Size(696, 353);
            this.P_Main.TabIndex = 48;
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
            this.customTabControl1.Size = new System.Drawing.Size(518, 353);
            this.customTabControl1.TabIndex = 66;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelX15);
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(510, 324);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "已收明细";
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
            this.labelX15.TabIndex = 48;
            this.labelX15.Text = "提示:双击一行退款";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.ContextMenuStrip = this.contextMenuStrip1;
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.Location = new System.Drawing.Point(6, 30);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(498, 288);
            this.table1.TabIndex = 9;
            this.table1.Text = "table2";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmi_drawback});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // cmi_drawback
            // 
            this.cmi_drawback.Image = global::BrasaTro.Properties.Resources.wgfee;
            this.cmi_drawback.Name = "cmi_drawback";
            this.cmi_drawback.Size = new System.Drawing.Size(100, 22);
            this.cmi_drawback.Text = "退款";
            this.cmi_drawback.Click += new System.EventHandler(this.cmi_drawback_Click);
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
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 353);
            this.collapsibleSplitter1.TabIndex = 65;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = VisualStyles.DoubleDots;
            // 
            // P_Find
            // 
            this.P_Find.CanvasColor = System.Drawing.SystemColors.Control;
            this.P_Find.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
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
            this.P_Find.Size = new System.Drawing.Size(170, 353);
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
            this.t_time_end.Location = new System.Drawing.Point(62, 308);
            this.t_time_end.Name = "t_time_end";
            this.t_time_end.ShowCheckBox = true;
            this.t_time_end.Size = new System.Drawing.Size(100, 21);
            this.t_time_end.TabIndex = 90;
            // 
            // t_time_start
            // 
            this.t_time_start.CustomFormat = "yyyy-MM-dd";
            this.t_time_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_time_start.Location = new System.Drawing.Point(62, 280);
            this.t_time_start.Name = "t_time_start";
            this.t_time_start.ShowCheckBox = true;
            this.t_time_start.Size = new System.Drawing.Size(100, 21);
            this.t_time_start.TabIndex = 89;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(6, 308);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(54, 20);
            this.labelX5.TabIndex = 85;
            this.labelX5.Text = "结束时间";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(6, 280);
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
            this.slogin.Location = new System.Drawing.Point(62, 248);
            this.slogin.Name = "slogin";
            this.slogin.Size = new System.Drawing.Size(100, 22);
            this.slogin.TabIndex = 7;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(6, 251);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(54, 20);
            this.labelX9.TabIndex = 81;
            this.labelX9.Text = "操作人员";
            // 
            // t_fph
            // 
            this.t_fph.Border.Class = "TextBoxBorder";
            this.t_fph.Location = new System.Drawing.Point(62, 220);
            this.t_fph.MaxLength = 20;
            this.t_fph.Name = "t_fph";
            this.t_fph.Size = new System.Drawing.Size(100, 21);
            this.t_fph.TabIndex = 6;
            this.t_fph.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_fph_KeyDown);
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(6, 222);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(54, 20);
            this.labelX12.TabIndex = 79;
            this.labelX12.Text = "流水号";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX1.Location = new System.Drawing.Point(6, 195);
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
            // 
            // user_address
            // 
            this.user_address.Border.Class = "TextBoxBorder";
            this.user_address.Location = new System.Drawing.Point(62, 106);
            this.user_address.Name = "user_address";
            this.user_address.Size = new System.Drawing.Size(100, 21);
            this.user_address.TabIndex = 3;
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
            // frmdrawback
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(703, 389);
            this.Controls.Add(this.P_Main);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmdrawback";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "退款管理";
            this.Load += new System.EventHandler(this.frmdrawback_Load);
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
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Permission record for this screen. A power_insert value of 0 hides the refund controls
        /// in setpower and makes BN_drawback_Click return immediately.
        /// </summary>
        private PagePower pagepower = new PagePower("frmdrawback");

        /// <summary>
        /// Constructor. InitializeComponent must run first so the controls exist before the lists
        /// and columns are filled, and setpower runs last so it can hide the already created refund
        /// button and menu item.
        /// </summary>
        public frmdrawback()
        {
            InitializeComponent();
            // The permitted city list is cached globally here because ListFeeHisRecs splices it
            // directly into its IN (...) clause.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            InitDataGridView();
            ListStatus();//设置状态
            ListLogins();
            Listhouse_usage();
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            // The default date range runs from the first day of the current month to now. For
            // example, if the formatted month string is "YYYY-07", the start picker is set to day
            // 1 of month 7 of that year.
            string s_nowtime = System.DateTime.Now.ToString("yyyy-MM");
            int i_year = int.Parse(s_nowtime.Substring(0, 4));
            int i_month = int.Parse(s_nowtime.Substring(5, 2));
            this.t_time_start.Value = new DateTime(i_year,i_month,1);
            this.t_time_end.Value = System.DateTime.Now;
            setpower();
        }
        /// <summary>
        /// Maximises the window on load; the constructor has already sized it to the working area.
        /// </summary>
        private void frmdrawback_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }
        /// <summary>
        /// Hides both refund entry points when the user has no insert right. The click handler
        /// repeats the check, because double-clicking the grid also reaches it.
        /// </summary>
        private void setpower()
        {
            if (pagepower.power_insert == 0)
            {
                BN_drawback.Visible = false;
                cmi_drawback.Visible = false;
            }
        }
        private void tsb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Fills the room status filter with a blank entry followed by the system-configured status
        /// values. Any exception is swallowed, which leaves only the blank entry.
        /// </summary>
        private void ListStatus()//列出用户状态
        {
            try
            {
                user_status.Items.Clear();
                user_status.Items.Add("");
                AppStart.setsyslbcs("user_status", ref user_status);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Fills the operator filter with a blank entry followed by every user_id in sysuser,
        /// ordered by id. If no rows come back, only the blank entry remains.
        /// </summary>
        private void ListLogins()//列出操作员
        {
            slogin.Items.Clear();
            slogin.Items.Add("");
            DataSet my_dataset = new DataSet();
            // Readdata returns the number of rows read, and the loop uses that count as its bound
            // over Tables[0].
            int l_num = AppStart.DataResp.Readdata("select * from sysuser order by user_id", ref my_dataset);
            if (l_num < 1) return;
            else
            {
                for (int i = 0; i < l_num; i++)
                {
                    this.slogin.Items.Add(my_dataset.Tables[0].Rows[i]["user_id"].ToString());
                }
            }
        }
        /// <summary>
        /// Fills the room type filter with a blank entry and the configured house_usage values.
        /// Unlike ListStatus, it does not catch exceptions.
        /// </summary>
        private void Listhouse_usage()
        {
            house_usage_select.Items.Clear();
            house_usage_select.Items.Add("");
            AppStart.setsyslbcs("house_usage", ref house_usage_select);
        }
        /// <summary>
        /// Routes a status message to the main application window.
        /// </summary>
        private void AddMsg(String sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }
        /// <summary>
        /// Sets the wait cursor, then pumps UI messages in 50 ms sleeps until the elapsed time's
        /// Milliseconds value exceeds 300. The wait cursor is still set when it returns.
        /// </summary>
        public void WaitMsg()
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            DateTime dt_start;
            dt_start = System.DateTime.Now;
            while (true)
            {
                System.Windows.Forms.Application.DoEvents();
                if ((System.DateTime.Now - dt_start).Milliseconds > 300) break;
                System.Threading.Thread.Sleep(50);
            }
        }
        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, and turns null
        /// into an empty string. For example, a'b becomes a''b.
        /// </summary>
        private static string sqlstr(string s_value)//转义单引号
        {
            if (s_value == null) return "";
            return s_value.Replace("'", "''");
        }
        /// <summary>
        /// Builds the filter part of the WHERE clause. Each non-empty field adds " and
        /// &lt;column&gt; like '%value%' ", so matches are substrings anywhere in the field. The
        /// result either starts with " and" or is empty, which lets ListFeeHisRecs append it
        /// straight after its fixed conditions.
        /// </summary>
        private string getswherestring()//获取where条件
        {
            string sqlcmd = "";
            if (user_id.Text != "") sqlcmd = sqlcmd + " and wg_userinit.user_id like '%" + sqlstr(user_id.Text) + "%' ";
            if (user_name.Text != "") sqlcmd = sqlcmd + " and wg_userinit.user_name like '%" + sqlstr(user_name.Text) + "%' ";
            if (user_address.Text != "") sqlcmd = sqlcmd + " and wg_userinit.user_address like '%" + sqlstr(user_address.Text) + "%' ";
            if (t_fph.Text != "") sqlcmd = sqlcmd + " and wg_feerecs_his.fph_id like '%" + sqlstr(t_fph.Text) + "%' ";
            if (slogin.Text != "") sqlcmd = sqlcmd + " and wg_feerecs_his.pay_man like '%" + sqlstr(slogin.Text) + "%' ";
            // Takes the first ten characters of the formatted time as the date part and pads it to
            // the start of the day. The end bound below pads to 23:59:59, so the whole end day is
            // included.
            if (t_time_start.Checked) sqlcmd = sqlcmd + " and wg_feerecs_his.pay_time>='" + Basicfs.GetTimeString(t_time_start.Value).Substring(0, 10) + " 00:00:00' ";
            if (t_time_end.Checked) sqlcmd = sqlcmd + " and wg_feerecs_his.pay_time<='" + Basicfs.GetTimeString(t_time_end.Value).Substring(0, 10) + " 23:59:59' ";
            if (user_tel.Text != "") sqlcmd = sqlcmd + " and wg_userinit.user_tel like '%" + sqlstr(user_tel.Text) + "%' ";
            if (user_status.Text != "") sqlcmd = sqlcmd + " and wg_userinit.user_status like '%" + sqlstr(user_status.Text) + "%' ";
            // The room type filter uses the same substring match as the others; the blank first
            // combo entry means no filter.
            if (house_usage_select.Text != "")
            {
                sqlcmd = sqlcmd + " and wg_userinit.house_usage like '%" + sqlstr(house_usage_select.Text) + "%' ";
            }
            return sqlcmd;
        }
        /// <summary>
        /// Returns a constant ORDER BY on pay_time, newest first. ListFeeHisRecs writes the same
        /// ordering inline.
        /// </summary>
        private string getorderstring()//获取orderby语句
        {
            string tmp_str = "";
            tmp_str = " order by wg_feerecs_his.pay_time desc";
            return tmp_str;
        }
        /// <summary>
        /// Defines the 20 grid columns and resets the grid to an empty model with the default row
        /// height. BeginUpdate and EndUpdate batch the changes into one redraw.
        /// </summary>
        private void InitDataGridView()
        {
            this.table1.BeginUpdate();
            // The column order here fixes the cell indexes: 3 is the room id, 4 the customer name,
            // 7 the fee item name, 9 the amount due and 19 the fee record id. BN_drawback_Click
            // reads those indexes.
            this.table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] { 
				commonclass.getTextcolumn("序号",40,1,false,true,false),
				commonclass.getTextcolumn("选择",40,1,false,false,false),
				commonclass.getTextcolumn("流水号",100,1,false,true,true), 
				commonclass.getTextcolumn("房间编号",AppStart.getwidthconfig("frmuser_userid_colwidth",100),1,false,true,true), 
				commonclass.getTextcolumn("客户名称",AppStart.getwidthconfig("frmuser_username_colwidth",180),1,false,true,true), 
				commonclass.getTextcolumn("收支类别",80,1,false,false,true), 
				commonclass.getTextcolumn("收支类别",80,1,false,true,true), 
				commonclass.getTextcolumn("收费项目",AppStart.getwidthconfig("frmfeeitem_feename_colwidth",160),1,false,true,true),
				commonclass.getTextcolumn("收费时间",130,1,false,true,true), 
				commonclass.getTextcolumn("应收金额",80,2,false,true,true), 
				commonclass.getTextcolumn("实收金额",80,2,false,true,true), 
				commonclass.getTextcolumn("备注",140,1,false,true,true), 
				commonclass.getTextcolumn("计费区间",140,1,false,true,true),
				commonclass.getTextcolumn("起度",70,2,false,true,true), 
				commonclass.getTextcolumn("止度",70,2,false,true,true), 
				commonclass.getTextcolumn("数量",70,2,false,true,true), 
				commonclass.getTextcolumn("单价",70,2,false,true,true), 
				commonclass.getTextcolumn("倍率",70,2,false,true,true), 
				commonclass.getTextcolumn("滞纳金",70,2,false,true,true),
                commonclass.getTextcolumn("费用流水号",70,2,false,false,true)
			});
            // An empty TableModel is installed so the grid has a model to render and reset before
            // the first query.
            this.table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            this.table1.TableModel = new XPTable.Models.TableModel();
            this.table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            this.table1.FullRowSelect = true;
            this.table1.NoItemsText = "";
            this.table1.EndUpdate();
        }
        /// <summary>
        /// Loads payment history for the grid. The fixed joins and scope conditions are followed by
        /// the caller's filter and a newest-first order, and one row of cells is built per result
        /// in the column order of InitDataGridView.
        /// </summary>
        private void ListFeeHisRecs(string sQueryWhere)
        {
            // TOP limits the result to at most 100 rows, so older matches are not shown until the
            // filters are narrowed.
            string sqlcmd = "select top 100 ";
            sqlcmd += "wg_feerecs_his.user_name as user_name,";
            sqlcmd += "wg_userinit.user_address as user_address,";
            sqlcmd += "wg_feerecs_his.fs_id as fs_id,";
            sqlcmd += "wg_feerecs_his.rp_id as rp_id,";
            sqlcmd += "wg_feerecs_his.user_id as user_id,";
            sqlcmd += "wg_feerecs_his.fee_no as fee_no,";
            sqlcmd += "wg_feerecs_his.fee_name as fee_name,";
            sqlcmd += "wg_feerecs_his.start_time as start_time,";
            sqlcmd += "wg_feerecs_his.end_time as end_time,";
            sqlcmd += "wg_feerecs_his.fee_style as fee_style,";
            sqlcmd += "wg_feerecs_his.fee_type as fee_type,";
            sqlcmd += "wg_feerecs_his.pay_time as pay_time,";
            sqlcmd += "wg_feerecs_his.pay_man as pay_man,";
            sqlcmd += "wg_feerecs_his.fph_id as fph_id,";
            sqlcmd += "wg_feerecs_his.fee_status as fee_status,";
            sqlcmd += "wg_feerecs_his.fee_note as fee_note,";
            sqlcmd += "wg_feerecs_his.rec_status as rec_status,";
            sqlcmd += "wg_feerecs_his.last_num as last_num,";
            sqlcmd += "wg_feerecs_his.this_num as this_num,";
            sqlcmd += "wg_feerecs_his.fee_num as fee_num,";
            sqlcmd += "wg_feerecs_his.fee_bl as fee_bl,";
            sqlcmd += "wg_feerecs_his.fee_price as fee_price,";
            sqlcmd += "wg_feerecs_his.fee_zllater as fee_zllater,";
            sqlcmd += "wg_feerecs_his.fee_total as fee_total ";
            sqlcmd += "from wg_feerecs_his, wg_feeitem, wg_userinit, wg_building, wg_city ";
            // Inner joins mean a history row appears only if its fee item, its room, the room's
            // building and the room's city all exist.
            sqlcmd += "where wg_userinit.city_id=wg_city.city_id and wg_feerecs_his.fee_no=wg_feeitem.fee_no and wg_userinit.user_id=wg_feerecs_his.user_id and wg_userinit.build_id=wg_building.wb_id ";
            // Restricts rows to rooms in cities the logged-in user may access, using the list
            // cached in the constructor.
            sqlcmd = sqlcmd + "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            // Only ordinary-fee history (class '01') is listed; deposit and advance-payment
            // records are excluded.
            sqlcmd += "and wg_feerecs_his.fee_classid='01' ";
            DataSet ds = new DataSet();
            int l_num = AppStart.DataResp.Readdata(sqlcmd + sQueryWhere + " order by  wg_feerecs_his.pay_time desc", ref ds);
            // An empty result clears the grid instead of leaving the previous rows in place.
            if (l_num < 1)
            {
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            }
            else
            {
                // Rows are built into an array first and swapped in as a whole new model, so the
                // grid is redrawn once rather than per row.
                Row[] tbrows = new Row[l_num];
                for (int i = 0; i < l_num; i++)
                {
                    // Pumps UI messages on each row so the window stays responsive while up to 100
                    // rows are built.
                    Application.DoEvents();
                    tbrows[i] = new Row();
                    tbrows[i].Cells.Add(new Cell((i + 1).ToString()));
                    // The selection column always starts as "0".
                    tbrows[i].Cells.Add(new Cell("0"));
                    tbrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fph_id"].ToString()));
                    tbrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["user_id"].ToString()));
                    tbrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["user_name"].ToString()));
                    // The raw fee_status value is kept in one cell and a label is derived for the
                    // next. "1" is shown as expenditure with the whole row in red, while "0" and
                    // every other value are shown as income.
                    string s_status = ds.Tables[0].Rows[i]["fee_status"].ToString();
                    tbrows[i].Cells.Add(new Cell(s_status));
                    if (s_status == "0")
                    {
                        tbrows[i].Cells.Add(new Cell("收入"));
                    }
                    else if (s_status == "1")
                    {
                        tbrows[i].Cells.Add(new Cell("支出"));
                        tbrows[i].ForeColor = Color.Red;
                    }
                    else
                    {
                        tbrows[i].Cells.Add(new Cell("收入"));
                    }
                    tbrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_name"].ToString()));
                    tbrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["pay_time"].ToString()));
                    // The amount-due cell is the late fee plus the fee total. For example, a late
                    // fee of 2.50 and a total of 100.00 give 102.50, while the next cell shows the
                    // fee total alone.
                    decimal dec_total = Basicfs.getdecimal(ds.Tables[0].Rows[i]["fee_zllater"].ToString()) + Basicfs.getdecimal(ds.Tables[0].Rows[i]["fee_total"].ToString());
                    tbrows[i].Cells.Add(new Cell(dec_total.ToString()));
                    tbrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_total"].ToString()));
                    tbrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_note"].ToString()));
                    tbrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["start_time"].ToString() + "-" + ds.Tables[0].Rows[i]["end_time"].ToString()));
                    tbrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["last_num"].ToString()));
                    tbrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["this_num"].ToString()));
                    tbrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_num"].ToString()));
                    tbrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_price"].ToString()));
                    tbrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_bl"].ToString()));
                    tbrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_zllater"].ToString()));
                    // The last cell carries fs_id, the fee record key that BN_drawback_Click uses
                    // to reload the full record.
                    tbrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fs_id"].ToString()));
                }
                this.table1.BeginUpdate();
                this.table1.TableModel = new XPTable.Models.TableModel(tbrows);
                this.table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                this.table1.EndUpdate();
            }
        }
        /// <summary>
        /// Runs the query. The Enabled flag on the Find button doubles as a re-entrancy guard:
        /// ListFeeHisRecs pumps messages, so a second click or Enter key could otherwise start a
        /// nested query. Refund is disabled for the same period.
        /// </summary>
        private void tsb_Find_Click(object sender, EventArgs e)
        {
            if (!tsb_Find.Enabled) return;
            this.Cursor = Cursors.WaitCursor;
            this.tsb_Find.Enabled = false;
            BN_drawback.Enabled = false;
            // Clears the grid before querying so stale rows are not visible while the query runs.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();
            ListFeeHisRecs(getswherestring());
            this.tsb_Find.Enabled = true;
            BN_drawback.Enabled = true;
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
            AddMsg("Ready");
        }
        /// <summary>
        /// Opens the refund dialog, pre-filled from the selected row, and on confirmation records
        /// the refund, refreshes the grid and optionally prints a slip. Each failure step restores
        /// the cursor, hides the wait indicator, resets the status message and shows an error
        /// before returning.
        /// </summary>
        private void BN_drawback_Click(object sender, EventArgs e)
        {
            // Repeats the permission check because the double-click and context menu paths call
            // this handler directly.
            if (pagepower.power_insert == 0) return;
            // When getdogstatus returns false, the number of used rooms must not exceed
            // room_max_nodog, otherwise the refund is refused.
            if (!commonclass.getdogstatus())
            {
                if (commonclass.getusedrooms() > AppStart.room_max_nodog)
                {
                    System.Windows.Forms.MessageBox.Show(string.Format("您的房间数超过最大许可数{0}!", AppStart.room_max_nodog), "提示",
                                                         MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            string s_user_id = "";//user_id
            string s_user_name = "";//user_name
            string s_fee_no = "";//fee_no
            string s_fee_total = "";//fee_total
            string s_start_time = "";//start_time
            string s_end_time = "";//end_time
            string s_last_num = "";//last_num
            string s_this_num = "";//this_num
            string s_fee_num = "";//fee_num
            string s_fee_price = "";//fee_price
            string s_fee_bl = "";//fee_bl
            // Pre-filling happens only with exactly one selected row. With no selection or
            // several, the dialog opens with empty fields for manual entry.
            int[] sa = table1.SelectedIndicies;
            if (sa != null)
            {
                if (sa.Length == 1)
                {
                    // Reads the room id, customer name, fee item name and amount due from the
                    // grid's fixed cell positions. The fee item name goes into the dialog's fee_no
                    // box, and it is later looked up by name in wg_feeitem.
                    s_user_id = table1.TableModel.Rows[sa[0]].Cells[3].Text;
                    s_user_name = table1.TableModel.Rows[sa[0]].Cells[4].Text;
                    s_fee_no = table1.TableModel.Rows[sa[0]].Cells[7].Text;
                    s_fee_total = table1.TableModel.Rows[sa[0]].Cells[9].Text;
                    DataSet ds = new DataSet();
                    // Reloads the full history record by fs_id to fill the period and meter
                    // fields. Anything other than exactly one match leaves those fields empty.
                    if (AppStart.DataResp.Readdata("select * from wg_feerecs_his where fs_id='" + sqlstr(table1.TableModel.Rows[sa[0]].Cells[19].Text) + "'", ref ds) == 1)
                    {
                        s_start_time = ds.Tables[0].Rows[0]["start_time"].ToString();
                        s_end_time = ds.Tables[0].Rows[0]["end_time"].ToString();
                        s_last_num = ds.Tables[0].Rows[0]["last_num"].ToString();
                        s_this_num = ds.Tables[0].Rows[0]["this_num"].ToString();
                        s_fee_num = ds.Tables[0].Rows[0]["fee_num"].ToString();
                        s_fee_price = ds.Tables[0].Rows[0]["fee_price"].ToString();
                        s_fee_bl = ds.Tables[0].Rows[0]["fee_bl"].ToString();
                    }
                }
            }
            // The wait cursor stays on while the modal dialog is shown and is reset on every exit
            // path below.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            frmdrawback_ins dlg = new frmdrawback_ins();
            dlg.user_id.Text = s_user_id;
            dlg.user_name.Text = s_user_name;
            dlg.fee_no.Text = s_fee_no;
            // The dialog always receives a non-negative amount. A positive amount passes through
            // unchanged; otherwise it is negated and formatted. For example, "-120.50" becomes
            // 120.50, and an empty or zero value becomes a formatted zero.
            if (Basicfs.getdecimal(s_fee_total) > 0)
            {
                dlg.fee_total.Text = s_fee_total;
            }
            else
            {
                dlg.fee_total.Text = Basicfs.getformatprice((-1.00m * Basicfs.getdecimal(s_fee_total))).ToString();
            }
            // setdate_value on the dialog receives the raw start and end strings, which are empty
            // when the record reload did not find exactly one row.
            dlg.setdate_value(dlg.start_time, s_start_time);
            dlg.setdate_value(dlg.end_time, s_end_time);
            dlg.last_num.Text = s_last_num;
            dlg.this_num.Text = s_this_num;
            dlg.fee_num.Text = s_fee_num;
            dlg.fee_bl.Text = Basicfs.getformatprice(Basicfs.getdecimal(s_fee_bl)).ToString();
            dlg.fee_price.Text = Basicfs.getformatprice(Basicfs.getdecimal(s_fee_price)).ToString();

            // The global dialog flag is raised only while the modal dialog is open and is cleared
            // on both the Cancel and the OK path.
            AppStart.sysShowDialogBox = true;
            if (dlg.ShowDialog() == DialogResult.Cancel)
            {
                AppStart.sysShowDialogBox = false;

                this.Cursor = Cursors.Arrow;
                return;
            }
            else
            {
                AppStart.sysShowDialogBox = false;

                // A second confirmation quotes the room id, fee item and amount exactly as edited
                // in the dialog.
                string s_message = "";
                s_message += string.Format("您确认要退还房间编号{0}的{1}金额{2}吗?", dlg.user_id.Text, dlg.fee_no.Text, dlg.fee_total.Text);
                if (System.Windows.Forms.MessageBox.Show(s_message, "提示",
                     MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                {
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                AppStart.ShowWait();
                AddMsg("正在退款中,请稍候...");

                DataSet ds_query = new DataSet();
                // The room id typed or kept in the dialog must match exactly one row in
                // wg_userinit before anything is written.
                if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqlstr(dlg.user_id.Text) + "'", ref ds_query) != 1)
                {
                    this.Cursor = Cursors.Arrow;
                    AppStart.HideWait();
                    AddMsg("Ready");
                    MessageBox.Show("房间编号不存在,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string strDateTime = "";
                // A single server time is fetched and reused for the creation and payment times of
                // both inserted records, so they carry identical timestamps.
                if (!Dataapps.getserver_time(AppStart.DataResp, ref strDateTime))
                {
                    this.Cursor = Cursors.Arrow;
                    AppStart.HideWait();
                    AddMsg("Ready");
                    MessageBox.Show(AppStart.SysdbErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                FeeRec feeRec = new FeeRec();
                Feefplist feefplist = new Feefplist();
                string DbOperMsg = "";
                long sequeIndex = 0;
                string feerecid = "";
                // Reserves the receipt number together with its sequence index. The index is
                // written back to wg_sequence inside the same transaction as the inserts.
                if (!PrintReport.Get_fph_id(ref feerecid, ref sequeIndex))
                {
                    this.Cursor = Cursors.Arrow;
                    AppStart.HideWait();
                    AddMsg("Ready");
                    MessageBox.Show("收费流水号获取失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                feefplist.fph_id = feerecid;
                feeRec.fph_id = feerecid;
                string fs_id = "";
                // Generates the fee record key from the wg_feerecs sequence, with 14 passed as the
                // length argument.
                if (!Dataapps.getsequence("wg_feerecs", 14, ref fs_id))
                {
                    this.Cursor = Cursors.Arrow;
                    AppStart.HideWait();
                    AddMsg("Ready");
                    MessageBox.Show("收费流水号获取失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                feeRec.fs_id = fs_id;
                DataSet ds = new DataSet();
                // The fee item is found by name, because the dialog's fee_no box holds the item
                // name. The item's real number, style, type and charging method are then copied
                // from this row.
                if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_name='" + sqlstr(dlg.fee_no.Text) + "'", ref ds) != 1)
                {
                    this.Cursor = Cursors.Arrow;
                    AppStart.HideWait();
                    AddMsg("Ready");
                    MessageBox.Show("收费项目不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                feeRec.user_id = dlg.user_id.Text;
                feeRec.user_name = dlg.user_name.Text;
                feeRec.fee_no = ds.Tables[0].Rows[0]["fee_no"].ToString();
                feeRec.fee_name = ds.Tables[0].Rows[0]["fee_name"].ToString();
                feeRec.fee_style = ds.Tables[0].Rows[0]["fee_style"].ToString();
                feeRec.fee_type = ds.Tables[0].Rows[0]["fee_type"].ToString();
                feeRec.fee_sffs = ds.Tables[0].Rows[0]["fee_sffs"].ToString();
                feeRec.fee_price = Basicfs.getdecimal(dlg.fee_price.Text);
                feeRec.wglx_id = "";
                // Builds a late fee of 0.00: the value is zero with a scale of 2, so two decimal
                // places are kept.
                feeRec.fee_zllater = new decimal(0, 0, 0, false, 2);
                feeRec.fee_num = Basicfs.getdecimal(dlg.fee_num.Text);
                feeRec.create_time = strDateTime;
                feeRec.create_man = AppStart.sLoginId;
                feeRec.pay_time = strDateTime;
                feeRec.pay_man = AppStart.sLoginId;
                feeRec.change_status = "0";
                // The refund is marked with rec_status "3" and fee_status "1", the value that
                // ListFeeHisRecs displays in red as expenditure.
                feeRec.rec_status = "3";//退款标志
                feeRec.fee_status = "1";
                // Refund amounts are stored negative. A dialog amount of 50 becomes -50 in the fee
                // total and the paid amount of both records.
                feeRec.fee_total = new decimal(-1) * Basicfs.getdecimal(dlg.fee_total.Text);
                feeRec.fee_ss = new decimal(-1) * Basicfs.getdecimal(dlg.fee_total.Text);
                feeRec.fee_note = dlg.feeback_note.Text;
                feefplist.fee_status = "1";
                feefplist.fee_total = new decimal(-1) * Basicfs.getdecimal(dlg.fee_total.Text);
                feefplist.fee_total_ss = new decimal(-1) * Basicfs.getdecimal(dlg.fee_total.Text);
                feeRec.last_num = Basicfs.getdecimal(dlg.last_num.Text);
                feeRec.this_num = Basicfs.getdecimal(dlg.this_num.Text);
                feeRec.fee_bl = Basicfs.getdecimal(dlg.fee_bl.Text);
                // The dialog marks an unset date by a CustomFormat of a single space; such dates
                // are passed on as empty strings.
                feeRec.start_time = Basicfs.get_date_string(dlg.start_time.CustomFormat == " " ? "" : dlg.start_time.Value.ToString("yyyy-MM-dd"));
                feeRec.end_time = Basicfs.get_date_string(dlg.end_time.CustomFormat == " " ? "" : dlg.end_time.Value.ToString("yyyy-MM-dd"));
                // The ledger class follows the item's fee type: deposit gives "02", advance
                // payment "03" and ordinary fee "01". Any other type leaves fee_classid unset
                // here.
                if (ds.Tables[0].Rows[0]["fee_type"].ToString() == "押金")
                {
                    feeRec.fee_classid = "02";
                    feefplist.fee_classid = "02";
                }
                else if (ds.Tables[0].Rows[0]["fee_type"].ToString() == "预收款")
                {
                    feeRec.fee_classid = "03";
                    feefplist.fee_classid = "03";
                }
                else if (ds.Tables[0].Rows[0]["fee_type"].ToString() == "普通费用")
                {
                    feeRec.fee_classid = "01";
                    feefplist.fee_classid = "01";
                }
                feefplist.user_id = dlg.user_id.Text;
                feefplist.user_name = dlg.user_name.Text;
                feefplist.fee_desp = dlg.feeback_note.Text;
                feefplist.fee_man = dlg.fee_man.Text;

                feefplist.fee_youhui = new decimal(0, 0, 0, false, 2);
                feefplist.fee_zllater = new decimal(0, 0, 0, false, 2);
                feefplist.fph_shenhe_status = "0";
                feefplist.last_tryzero = new decimal(0, 0, 0, false, 2);
                feefplist.this_tryzero = new decimal(0, 0, 0, false, 2);
                // The payment method is copied from the receipt header into the fee record, so
                // both records store the same value.
                feefplist.payment = dlg.t_payment.Text;
                feeRec.payment = feefplist.payment;
                feefplist.pay_man = AppStart.sLoginId;
                feefplist.pay_time = strDateTime;
                // The voucher number entered in the dialog is stored as the header's print_fpid.
                feefplist.print_fpid = dlg.fee_pzid.Text;
                // Both records and the sequence update are written in one transaction. On failure
                // nothing is kept, and the DbOperMsg detail is not shown to the user.
                if (!T_PREFee_Add(feefplist, feeRec, sequeIndex, ref DbOperMsg))
                {
                    this.Cursor = Cursors.Arrow;
                    AppStart.HideWait();
                    AddMsg("Ready");
                    MessageBox.Show("退款操作失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                    // After success the room id filter is set to the refunded room while the other
                    // filters stay as they were, so the reload normally shows the new negative
                    // entry.
                    this.user_id.Text = dlg.user_id.Text;
                    this.ListFeeHisRecs(this.getswherestring());
                    // Passes the refunded room id to the main window's addmsg_swtx.
                    AppStart.fsApp.addmsg_swtx(dlg.user_id.Text);
                    this.Cursor = Cursors.Arrow;
                    AppStart.HideWait();
                    AddMsg("Ready");
                    // A slip is printed only if the dialog's print box is checked and the printer
                    // check passes. The operator may still cancel at the prompt. The slip is
                    // looked up under the "SF" prefix.
                    if (dlg.cbx_IsPrint.Checked && printerclass.checkprinter())
                    {
                        if (System.Windows.Forms.MessageBox.Show("本次退款成功,确认后开始打印单据!", "提示",
                         MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Cancel) return;
                        printsj("SF" + feefplist.fph_id);
                    }
                    else
                    {
                        MessageBox.Show("退款成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);//提示成功
                    }
                }
            }
        }
        /// <summary>
        /// Writes the refund atomically: the fee detail row, the receipt header row and the
        /// sequence counter update. Any zero-row result or exception rolls back and returns false;
        /// only an exception inside the transaction fills s_errmsg.
        /// </summary>
        private bool T_PREFee_Add(Feefplist fplist, FeeRec feeRec, long sequeIndex, ref string s_errmsg)
        {
            try
            {
                // CreateDataSource must succeed before the shared ODBC connection is used; if it
                // fails, nothing is started.
                if (!AppStart.DataResp.CreateDataSource())
                {
                    return false;
                }
                OdbcCommand odbccmd = AppStart.DataResp.odbcconnection.CreateCommand();
                // The command and the transaction share the application-wide connection, so all
                // three statements commit or roll back together.
                OdbcTransaction myOledbTransaction = AppStart.DataResp.odbcconnection.BeginTransaction();
                odbccmd.Connection = AppStart.DataResp.odbcconnection;
                odbccmd.Transaction = myOledbTransaction;
                try
                {
                    odbccmd.Parameters.Clear();
                    // ODBC parameters are positional, so the Add calls below must follow the order
                    // of the 38 columns in this list exactly; the "@name" strings do not bind by
                    // name.
                    odbccmd.CommandText = "insert into wg_feerecs_his(fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, create_man, verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status, fee_classid, fee_status, fee_sffs, fee_note, fee_ss, fee_ishand, user_name) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    odbccmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = feeRec.fs_id;
                    odbccmd.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = feeRec.rp_id;
                    odbccmd.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = feeRec.fee_no;
                    odbccmd.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = feeRec.fee_name;
                    odbccmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = feeRec.user_id;
                    odbccmd.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = feeRec.wglx_id;
                    odbccmd.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = feeRec.start_time;
                    odbccmd.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = feeRec.end_time;
                    odbccmd.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = feeRec.last_num;
                    odbccmd.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = feeRec.this_num;
                    odbccmd.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = feeRec.fee_price;
                    odbccmd.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = feeRec.fee_num;
                    odbccmd.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = feeRec.fee_bl;
                    odbccmd.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = feeRec.fee_total;
                    odbccmd.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = feeRec.create_time;
                    odbccmd.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = feeRec.create_man;
                    odbccmd.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = feeRec.verify_time;
                    odbccmd.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = feeRec.verify_man;
                    odbccmd.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = feeRec.pay_time;
                    odbccmd.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = feeRec.pay_man;
                    odbccmd.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = feeRec.fee_style;
                    odbccmd.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = feeRec.fee_type;
                    odbccmd.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = feeRec.rec_status;
                    // The stored receipt id gets a prefix by fee type: "YJ" for deposit, "YS" for
                    // advance payment and "SF" otherwise. Both objects carry the same number set
                    // by the caller, so the prefixed id matches the header row inserted next.
                    if (feeRec.fee_type == "押金")
                    {
                        odbccmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YJ" + feeRec.fph_id;
                    }
                    else if (feeRec.fee_type == "预收款")
                    {
                        odbccmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YS" + feeRec.fph_id;
                    }
                    else
                    {
                        odbccmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF" + fplist.fph_id;
                    }
                    odbccmd.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = feeRec.payment;
                    odbccmd.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = feeRec.fee_start;
                    odbccmd.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = feeRec.fee_end;
                    odbccmd.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = feeRec.fee_zllater;
                    odbccmd.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = feeRec.ps_id;
                    odbccmd.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = feeRec.read_date;
                    odbccmd.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = feeRec.change_status;
                    odbccmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = feeRec.fee_classid;
                    odbccmd.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = feeRec.fee_status;
                    odbccmd.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = feeRec.fee_sffs;
                    odbccmd.Parameters.Add("@fee_note", OdbcType.VarChar, 50, "@fee_note").Value = feeRec.fee_note;
                    odbccmd.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value = feeRec.fee_ss;
                    odbccmd.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "0";
                    odbccmd.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = fplist.user_name;
                    // ExecuteNonQuery returning fewer than one row counts as failure and undoes
                    // the transaction.
                    if (odbccmd.ExecuteNonQuery() < 1)
                    {
                        myOledbTransaction.Rollback();
                        return false;
                    }

                    odbccmd.Parameters.Clear();
                    // The receipt header uses the same prefix rule as the detail row, so the two
                    // rows can be joined on fph_id.
                    odbccmd.CommandText = "insert into wg_feefph(fph_id,user_id,pay_man,pay_time,last_tryzero,this_tryzero,fee_total,fee_total_ss,print_fpid,payment,fee_youhui,fee_zllater,fee_classid,fee_desp,fee_status,fee_man,fph_shenhe_status,fph_shenhe_time,fph_shenhe_man,fph_note,user_name,fee_yhchkstatus, fee_yctotal, fee_dktotal) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    if (feeRec.fee_type == "押金")
                    {
                        odbccmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YJ" + fplist.fph_id;
                    }
                    else if (feeRec.fee_type == "预收款")
                    {
                        odbccmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YS" + fplist.fph_id;
                    }
                    else
                    {
                        odbccmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF" + fplist.fph_id;
                    }
                    odbccmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = fplist.user_id;
                    odbccmd.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = fplist.pay_man;
                    odbccmd.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = fplist.pay_time;
                    odbccmd.Parameters.Add("@last_tryzero", OdbcType.Decimal, 0, "@last_tryzero").Value = fplist.last_tryzero;
                    odbccmd.Parameters.Add("@this_tryzero", OdbcType.Decimal, 0, "@this_tryzero").Value = fplist.this_tryzero;
                    odbccmd.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = fplist.fee_total;
                    odbccmd.Parameters.Add("@fee_total_ss", OdbcType.Decimal, 0, "@fee_total_ss").Value = fplist.fee_total_ss;
                    odbccmd.Parameters.Add("@print_fpid", OdbcType.VarChar, 20, "@print_fpid").Value = fplist.print_fpid;
                    odbccmd.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = fplist.payment;
                    odbccmd.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = fplist.fee_youhui;
                    odbccmd.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = fplist.fee_zllater;
                    odbccmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = fplist.fee_classid;
                    odbccmd.Parameters.Add("@fee_desp", OdbcType.VarChar, 100, "@fee_desp").Value = fplist.fee_desp;
                    odbccmd.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = fplist.fee_status;
                    odbccmd.Parameters.Add("@fee_man", OdbcType.VarChar, 20, "@fee_man").Value = fplist.fee_man;
                    odbccmd.Parameters.Add("@fph_shenhe_status", OdbcType.VarChar, 20, "@fph_shenhe_status").Value = fplist.fph_shenhe_status;
                    odbccmd.Parameters.Add("@fph_shenhe_time", OdbcType.VarChar, 20, "@fph_shenhe_time").Value = fplist.fph_shenhe_time;
                    odbccmd.Parameters.Add("@fph_shenhe_man", OdbcType.VarChar, 20, "@fph_shenhe_man").Value = fplist.fph_shenhe_man;
                    odbccmd.Parameters.Add("@fph_note", OdbcType.VarChar, 500, "@fph_note").Value = fplist.fph_note;
                    odbccmd.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = fplist.user_name;
                    // The header's fee_yhchkstatus is set to "1", and fee_yctotal and fee_dktotal
                    // to 0.00 with two decimal places.
                    odbccmd.Parameters.Add("@fee_yhchkstatus", OdbcType.VarChar, 20, "@fee_yhchkstatus").Value = "1";
                    odbccmd.Parameters.Add("@fee_yctotal", OdbcType.Decimal, 0, "@fee_yctotal").Value = new decimal(0, 0, 0, false, 2);
                    odbccmd.Parameters.Add("@fee_dktotal", OdbcType.Decimal, 0, "@fee_dktotal").Value = new decimal(0, 0, 0, false, 2);
                    if (odbccmd.ExecuteNonQuery() < 1)
                    {
                        myOledbTransaction.Rollback();
                        return false;
                    }

                    odbccmd.Parameters.Clear();
                    // Stores the reserved sequence index for the month. If no wg_sequence row
                    // matches, the update affects nothing and the whole refund rolls back.
                    odbccmd.CommandText = "update wg_sequence set seqindex=? where month_id=?";
                    odbccmd.Parameters.Add("@seqindex", OdbcType.VarChar, 20, "@seqindex").Value = sequeIndex.ToString();
                    // The month key is the first six characters of the unprefixed receipt number,
                    // so that number must be at least six characters long.
                    odbccmd.Parameters.Add("@month_id", OdbcType.VarChar, 20, "@month_id").Value = fplist.fph_id.Substring(0, 6);
                    if (odbccmd.ExecuteNonQuery() < 1)
                    {
                        myOledbTransaction.Rollback();
                        return false;
                    }

                    // Commits only after all three statements have each affected at least one row.
                    myOledbTransaction.Commit();
                }
                catch (Exception e)
                {
                    // Exceptions raised inside the transaction are reported through s_errmsg and
                    // rolled back. Exceptions before the transaction starts fall to the outer
                    // catch and return false with no message.
                    s_errmsg = e.Message;
                    myOledbTransaction.Rollback();
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Sorting reorders the rows, so the row number column is rebuilt to run 1, 2, 3 from the
        /// top again.
        /// </summary>
        private void table1_EndSort(object sender, ColumnEventArgs e)
        {
            commonclass.BuildRowIndex(table1);
        }
        /// <summary>
        /// Enter in each filter box runs the same query as the Find button, including its
        /// re-entrancy guard.
        /// </summary>
        private void user_id_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return) tsb_Find_Click(null, null);
        }
        private void user_name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return) tsb_Find_Click(null, null);
        }
        private void user_tel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return) tsb_Find_Click(null, null);
        }
        private void user_address_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return) tsb_Find_Click(null, null);
        }
        private void t_fph_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return) tsb_Find_Click(null, null);
        }
        /// <summary>
        /// Double-clicking the grid starts a refund for the selected row.
        /// </summary>
        private void table1_DoubleClick(object sender, EventArgs e)
        {
            BN_drawback_Click(null, null);
        }
        /// <summary>
        /// The context menu item opens the same refund flow as the toolbar button.
        /// </summary>
        private void cmi_drawback_Click(object sender, EventArgs e)
        {
            BN_drawback_Click(null, null);
        }
        /// <summary>
        /// Prints a refund slip for one receipt id. It reads the header from wg_feefph, the first
        /// matching detail row from wg_feerecs_his and the room address, fills the report
        /// parameters, and sends a one-item table padded to the report's row count to the printer.
        /// </summary>
        private void printsj(string fph_id)//打印单据
        {
            // Returns silently if the printer check fails; the caller has already checked as well.
            if (!printerclass.checkprinter()) return;
            this.Cursor = Cursors.WaitCursor;
            DataSet ds_one = new DataSet();
            // The header must match exactly one row; otherwise an error is shown and nothing is
            // printed.
            if (AppStart.DataResp.Readdata("select * from wg_feefph where fph_id='" + sqlstr(fph_id) + "'", ref ds_one) != 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,单据不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                string s_userid = ds_one.Tables[0].Rows[0]["user_id"].ToString();
                DataSet ds_two = new DataSet();
                // Only the first detail row is printed, but at least one must exist.
                if (AppStart.DataResp.Readdata("select * from wg_feerecs_his where fph_id='" + sqlstr(fph_id) + "'", ref ds_two) < 1)
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("系统错误,退款明细不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The slip layout is loaded from Report\TOPRep_TF.xml under the application
                // folder; without it printing stops.
                if (!System.IO.File.Exists(Application.StartupPath + "\\Report\\TOPRep_TF.xml"))
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("系统错误,退款报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                DaPrintDocument document = new DaPrintDocument();
                PrintSetupClass printSetup = new PrintSetupClass();
                printSetup.xmlFile = Application.StartupPath + "\\Report\\TOPRep_TF.xml";
                // Loads the layout settings, forces the paper-orientation and page-size flags off
                // and the paper name to a fixed value, and saves them back to the same file before
                // the document loads that file.
                printSetup.loadcfg();
                document.DocumentName = printSetup.Title;
                printSetup.IsPaperOrientation = false;
                printSetup.IsPageSize = false;
                printSetup.PaperName = "BrasaTro_TOPRep";
                printSetup.savecfg();
                document.setXML(Application.StartupPath + "\\Report\\TOPRep_TF.xml");
                string RepTitle = "普通费用退款单";
                // The slip title is read from a system key. If the key is missing, it is created
                // with the default title, and the default already in RepTitle is used.
                if (!Dataapps.sys_key_read("RepTitle_pt_tf", ref RepTitle))
                {
                    Dataapps.sys_key_add("RepTitle_pt_tf", "普通费用退款单", "普通费用退款单");
                }
                printSetup.Title = RepTitle;
                System.Collections.Hashtable findInfo = new System.Collections.Hashtable();
                findInfo.Add("pt_title", printSetup.Title);
                findInfo.Add("pt_serialno", fph_id);
                findInfo.Add("pt_printdate", (ds_one.Tables[0].Rows[0]["pay_time"].ToString().Substring(0, 10)));
                findInfo.Add("pt_payment", ds_one.Tables[0].Rows[0]["payment"].ToString());
                // The stored total is negative for refunds. Multiplying by the constant -1.00
                // (value 100, scale 2, negative) makes it positive, so a stored -50 is printed as
                // 50.00.
                decimal dec_total = decimal.Parse(ds_one.Tables[0].Rows[0]["fee_total_ss"].ToString());
                dec_total = dec_total * new decimal(100, 0, 0, true, 2);
                findInfo.Add("pt_sum", dec_total);
                // Both branches pass the same amount to the uppercase amount converter.
                if (dec_total < 0)
                {
                    findInfo.Add("pt_amountbig", DecimalToUpper.ToUpper(dec_total));
                }
                else
                {
                    findInfo.Add("pt_amountbig", DecimalToUpper.ToUpper(dec_total));
                }
                findInfo.Add("pt_slogin", ds_one.Tables[0].Rows[0]["pay_man"].ToString());
                findInfo.Add("pt_userno", s_userid);
                findInfo.Add("pt_userid", s_userid);
                findInfo.Add("pt_username", ds_one.Tables[0].Rows[0]["user_name"].ToString());
                DataSet ds_three = new DataSet();
                // The room must exist to supply the address; otherwise printing stops with an
                // error.
                if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqlstr(s_userid) + "'", ref ds_three) == 1)
                {
                    findInfo.Add("pt_useraddress", ds_three.Tables[0].Rows[0]["user_address"].ToString());
                }
                else
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("系统错误,用户不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The print table holds string columns; the numeric total is stored in its string
                // form.
                DataTable dtbl1 = new DataTable("printTable");
                dtbl1.Columns.Add("fee_name", typeof(string));
                dtbl1.Columns.Add("fee_desp", typeof(string));
                dtbl1.Columns.Add("fee_total", typeof(string));
                DataRow row1 = dtbl1.NewRow();
                row1["fee_name"] = ds_two.Tables[0].Rows[0]["fee_name"].ToString();
                row1["fee_desp"] = ds_two.Tables[0].Rows[0]["fee_note"].ToString();
                row1["fee_total"] = dec_total;
                dtbl1.Rows.Add(row1);
                /** 每页显示多少行 **/
                int rowsPerPage = 3;
                int spaceRow = 0;
                // Pads the table with blank rows to a multiple of three rows per page. One data
                // row leaves a remainder of 1, so 2 blank rows are added for 3 in total; a count
                // already divisible by three adds none.
                int surplusRow = dtbl1.Rows.Count % rowsPerPage;
                if (surplusRow > 0)
                {
                    spaceRow = rowsPerPage - surplusRow;

                    if (spaceRow > 0)
                    {
                        for (int j = 0; j < spaceRow; j++)
                        {
                            DataRow row11 = dtbl1.NewRow();
                            row11["fee_name"] = "";
                            row11["fee_desp"] = "";
                            row11["fee_total"] = "";
                            dtbl1.Rows.Add(row11);
                        }
                    }
                }
                // Parameters and data must be set on the document before Print is called.
                document.SetParameters(findInfo);
                document.AddData(dtbl1);
                // Print errors are caught and shown to the user; the cursor is restored in both
                // outcomes.
                try
                {
                    document.Print();
                    this.Cursor = Cursors.Arrow;
                }
                catch (Exception tmp_e)
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("打印异常!" + tmp_e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Opens the online help page with the system's default handler. OEM builds skip it, and
        /// any failure to start it is ignored.
        /// </summary>
        private void BN_Help_Click(object sender, EventArgs e)
        {
            if (AppStart.is_oem) return;
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor-help.example/help/refund/thread-152-1-1.aspx");
            }
            catch { }

        }
    }
}
