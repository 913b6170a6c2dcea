/*
 * Windows form for collecting outstanding fees from many rooms at once. On construction it fills
 * the filter combos and the fee-item checkbox tree from the database, and builds the grid's
 * columns from those fee items. BN_Find_Click runs loaduser, which asks Dataapps.GET_FEEMX_ZQX_YS
 * and GET_FEEMX_LSX_YS for each matching room's unpaid amounts, collects them in feedtlist and
 * feedtmx, and shows one total row per room in table1. BN_plsf_Click then calls ysdk for each
 * checked row. ysdk moves that room's feedtmx records into the history table and writes one
 * receipt, all in a single ODBC transaction. The detail and charge actions read the tables filled
 * by the last query, so a query must run before either can do anything.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Xsl;
using System.Xml.XPath;

using DevComponents.DotNetBar;
using DevComponents.Editors;
using org.in2bits.MyXls;

namespace BrasaTro
{
    /// <summary>
    /// Grid cell positions are a fixed contract: InitDataGridView, loaduser, BN_showmx_Click and
    /// BN_plsf_Click all address cells by index, so columns must stay in the same order everywhere.
    /// </summary>
    public class frmbatchfee : DevComponents.DotNetBar.Office2007Form
    {
        #region Designer
        /// <summary>
        /// Standard designer cleanup. Disposing the container also disposes the components
        /// registered with it, such as imageList1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null if InitializeComponent never ran, so the null check avoids a
            // NullReferenceException during early disposal.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. BN_showmx and BN_plsf start disabled; the selection
        /// and checkbox handlers turn them on. Both date pickers show a checkbox and start
        /// unchecked, and loaduser applies a date bound only when its picker is checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmbatchfee));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_showmx = new DevComponents.DotNetBar.ButtonItem();
            this.BN_select = new DevComponents.DotNetBar.ButtonItem();
            this.BN_unselect = new DevComponents.DotNetBar.ButtonItem();
            this.BN_plsf = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Close = new DevComponents.DotNetBar.ButtonItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            this.collapsibleSplitter1 = new CollapsibleSplitter();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.datasrc = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.RM_SRVID_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX27 = new DevComponents.DotNetBar.LabelX();
            this.wglx_id_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.treeView2 = new System.Windows.Forms.TreeView();
            this.t_feetime_end = new System.Windows.Forms.DateTimePicker();
            this.t_feetime_start = new System.Windows.Forms.DateTimePicker();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.house_usage_select = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX35 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.user_building = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.user_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.user_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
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
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_Find,
            this.BN_showmx,
            this.BN_select,
            this.BN_unselect,
            this.BN_plsf,
            this.BN_Help,
            this.tsb_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(772, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 48;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_Find
            // 
            this.BN_Find.BeginGroup = true;
            this.BN_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Find.GlobalName = "bBack";
            this.BN_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find.ImagePaddingHorizontal = 8;
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Text = "查询";
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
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
            // BN_select
            // 
            this.BN_select.BeginGroup = true;
            this.BN_select.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_select.GlobalName = "bForward";
            this.BN_select.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_select.ImagePaddingHorizontal = 8;
            this.BN_select.Name = "BN_select";
            this.BN_select.Text = "全选";
            this.BN_select.Click += new System.EventHandler(this.BN_select_Click);
            // 
            // BN_unselect
            // 
            this.BN_unselect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_unselect.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_unselect.ImagePaddingHorizontal = 8;
            this.BN_unselect.Name = "BN_unselect";
            this.BN_unselect.Text = "反选";
            this.BN_unselect.Click += new System.EventHandler(this.BN_unselect_Click);
            // 
            // BN_plsf
            // 
            this.BN_plsf.BeginGroup = true;
            this.BN_plsf.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_plsf.Enabled = false;
            this.BN_plsf.Image = global::BrasaTro.Properties.Resources.wgfee;
            this.BN_plsf.ImagePaddingHorizontal = 8;
            this.BN_plsf.Name = "BN_plsf";
            this.BN_plsf.Text = "批量收费";
            this.BN_plsf.Click += new System.EventHandler(this.BN_plsf_Click);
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
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.collapsibleSplitter1);
            this.panel1.Controls.Add(this.groupPanel1);
            this.panel1.Location = new System.Drawing.Point(5, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(765, 411);
            this.panel1.TabIndex = 49;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.customTabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(178, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(587, 411);
            this.panel2.TabIndex = 50;
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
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
            this.customTabControl1.ItemSize = new System.Drawing.Size(150, 22);
            this.customTabControl1.Location = new System.Drawing.Point(0, 0);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(587, 411);
            this.customTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(579, 380);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "客户欠费列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = ((XPTable.Models.GridLines)((XPTable.Models.GridLines.Columns | XPTable.Models.GridLines.Rows)));
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Solid;
            this.table1.Location = new System.Drawing.Point(5, 5);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(569, 369);
            this.table1.TabIndex = 48;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.table1_CellCheckChanged);
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.groupPanel1;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(170, 0);
            this.collapsibleSplitter1.MinExtra = 190;
            this.collapsibleSplitter1.MinSize = 190;
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 411);
            this.collapsibleSplitter1.TabIndex = 49;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = VisualStyles.XP;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.datasrc);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.RM_SRVID_select);
            this.groupPanel1.Controls.Add(this.labelX27);
            this.groupPanel1.Controls.Add(this.wglx_id_select);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.treeView2);
            this.groupPanel1.Controls.Add(this.t_feetime_end);
            this.groupPanel1.Controls.Add(this.t_feetime_start);
            this.groupPanel1.Controls.Add(this.labelX17);
            this.groupPanel1.Controls.Add(this.labelX18);
            this.groupPanel1.Controls.Add(this.labelX11);
            this.groupPanel1.Controls.Add(this.city_id);
            this.groupPanel1.Controls.Add(this.house_usage_select);
            this.groupPanel1.Controls.Add(this.labelX35);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.user_building);
            this.groupPanel1.Controls.Add(this.labelX19);
            this.groupPanel1.Controls.Add(this.user_status);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.user_id);
            this.groupPanel1.Controls.Add(this.user_name);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(170, 411);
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
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 48;
            // 
            // datasrc
            // 
            this.datasrc.DisplayMember = "Text";
            this.datasrc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.datasrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.datasrc.FormattingEnabled = true;
            this.datasrc.Location = new System.Drawing.Point(62, 237);
            this.datasrc.Name = "datasrc";
            this.datasrc.Size = new System.Drawing.Size(100, 22);
            this.datasrc.TabIndex = 129;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(5, 241);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(54, 20);
            this.labelX4.TabIndex = 128;
            this.labelX4.Text = "数据来源";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(5, 160);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(54, 20);
            this.labelX3.TabIndex = 127;
            this.labelX3.Text = "收费对象";
            // 
            // RM_SRVID_select
            // 
            this.RM_SRVID_select.DisplayMember = "Text";
            this.RM_SRVID_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.RM_SRVID_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RM_SRVID_select.FormattingEnabled = true;
            this.RM_SRVID_select.Location = new System.Drawing.Point(62, 156);
            this.RM_SRVID_select.Name = "RM_SRVID_select";
            this.RM_SRVID_select.Size = new System.Drawing.Size(100, 22);
            this.RM_SRVID_select.TabIndex = 126;
            // 
            // labelX27
            // 
            this.labelX27.BackColor = System.Drawing.Color.Transparent;
            this.labelX27.Location = new System.Drawing.Point(5, 133);
            this.labelX27.Name = "labelX27";
            this.labelX27.Size = new System.Drawing.Size(54, 20);
            this.labelX27.TabIndex = 125;
            this.labelX27.Text = "客户类型";
            // 
            // wglx_id_select
            // 
            this.wglx_id_select.DisplayMember = "Text";
            this.wglx_id_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.wglx_id_select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wglx_id_select.FormattingEnabled = true;
            this.wglx_id_select.Location = new System.Drawing.Point(62, 129);
            this.wglx_id_select.Name = "wglx_id_select";
            this.wglx_id_select.Size = new System.Drawing.Size(100, 22);
            this.wglx_id_select.TabIndex = 124;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(5, 323);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(54, 20);
            this.labelX7.TabIndex = 108;
            this.labelX7.Text = "收费项目";
            // 
            // treeView2
            // 
            this.treeView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView2.CheckBoxes = true;
            this.treeView2.Location = new System.Drawing.Point(5, 348);
            this.treeView2.Name = "treeView2";
            this.treeView2.Size = new System.Drawing.Size(157, 55);
            this.treeView2.TabIndex = 107;
            this.treeView2.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView2_AfterCheck);
            // 
            // t_feetime_end
            // 
            this.t_feetime_end.Checked = false;
            this.t_feetime_end.CustomFormat = "yyyy-MM-dd";
            this.t_feetime_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_feetime_end.Location = new System.Drawing.Point(62, 290);
            this.t_feetime_end.Name = "t_feetime_end";
            this.t_feetime_end.ShowCheckBox = true;
            this.t_feetime_end.Size = new System.Drawing.Size(100, 21);
            this.t_feetime_end.TabIndex = 106;
            // 
            // t_feetime_start
            // 
            this.t_feetime_start.Checked = false;
            this.t_feetime_start.CustomFormat = "yyyy-MM-dd";
            this.t_feetime_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_feetime_start.Location = new System.Drawing.Point(62, 264);
            this.t_feetime_start.Name = "t_feetime_start";
            this.t_feetime_start.ShowCheckBox = true;
            this.t_feetime_start.Size = new System.Drawing.Size(100, 21);
            this.t_feetime_start.TabIndex = 105;
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(5, 295);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(54, 20);
            this.labelX17.TabIndex = 104;
            this.labelX17.Text = "计费截止";
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(5, 268);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(54, 20);
            this.labelX18.TabIndex = 103;
            this.labelX18.Text = "计费起始";
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(5, 187);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(54, 20);
            this.labelX11.TabIndex = 90;
            this.labelX11.Text = "小区";
            // 
            // city_id
            // 
            this.city_id.DisplayMember = "Text";
            this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.city_id.FormattingEnabled = true;
            this.city_id.Location = new System.Drawing.Point(62, 183);
            this.city_id.Name = "city_id";
            this.city_id.Size = new System.Drawing.Size(100, 22);
            this.city_id.TabIndex = 91;
            this.city_id.SelectedIndexChanged += new System.EventHandler(this.city_id_SelectedIndexChanged);
            // 
            // house_usage_select
            // 
            this.house_usage_select.DisplayMember = "Text";
            this.house_usage_select.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_usage_select.FormattingEnabled = true;
            this.house_usage_select.Location = new System.Drawing.Point(62, 102);
            this.house_usage_select.Name = "house_usage_select";
            this.house_usage_select.Size = new System.Drawing.Size(100, 22);
            this.house_usage_select.TabIndex = 88;
            // 
            // labelX35
            // 
            this.labelX35.BackColor = System.Drawing.Color.Transparent;
            this.labelX35.Location = new System.Drawing.Point(5, 106);
            this.labelX35.Name = "labelX35";
            this.labelX35.Size = new System.Drawing.Size(54, 20);
            this.labelX35.TabIndex = 89;
            this.labelX35.Text = "房间类型";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX5.ForeColor = System.Drawing.Color.Tomato;
            this.labelX5.Location = new System.Drawing.Point(5, 5);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(55, 17);
            this.labelX5.TabIndex = 46;
            this.labelX5.Text = "查询条件";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(5, 214);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(54, 20);
            this.labelX6.TabIndex = 57;
            this.labelX6.Text = "楼宇";
            // 
            // user_building
            // 
            this.user_building.DisplayMember = "Text";
            this.user_building.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_building.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user_building.FormattingEnabled = true;
            this.user_building.Location = new System.Drawing.Point(62, 210);
            this.user_building.Name = "user_building";
            this.user_building.Size = new System.Drawing.Size(100, 22);
            this.user_building.TabIndex = 60;
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.Location = new System.Drawing.Point(5, 79);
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
            this.user_status.Location = new System.Drawing.Point(62, 75);
            this.user_status.Name = "user_status";
            this.user_status.Size = new System.Drawing.Size(100, 22);
            this.user_status.TabIndex = 54;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(5, 25);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(54, 20);
            this.labelX1.TabIndex = 45;
            this.labelX1.Text = "房间编号";
            // 
            // user_id
            // 
            // 
            // 
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(62, 23);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(100, 21);
            this.user_id.TabIndex = 46;
            // 
            // user_name
            // 
            // 
            // 
            // 
            this.user_name.Border.Class = "TextBoxBorder";
            this.user_name.Location = new System.Drawing.Point(62, 49);
            this.user_name.Name = "user_name";
            this.user_name.Size = new System.Drawing.Size(100, 21);
            this.user_name.TabIndex = 48;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(5, 52);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(54, 20);
            this.labelX2.TabIndex = 47;
            this.labelX2.Text = "客户名称";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "report.png");
            // 
            // frmbatchfee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 447);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmbatchfee";
            this.Text = "批量收费管理";
            this.Load += new System.EventHandler(this.frmbatchfee_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Designer container that owns imageList1 so that Dispose can release it.
        /// </summary>
        private IContainer components = null;

        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Find;
        private DevComponents.DotNetBar.ButtonItem BN_select;
        private DevComponents.DotNetBar.ButtonItem BN_unselect;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem tsb_Close;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        /// <summary>
        /// Data-source selector with two fixed entries. Listhouse_usage disables it, so its index
        /// always comes from AppStart.sysFeedatasrc and is not chosen by the user.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx datasrc;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        /// <summary>
        /// Service-relation filter. The blank entry and the second fixed entry both select RM_SRVID
        /// 1 or 2 in loaduser; the first fixed entry selects RM_SRVID 0.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx RM_SRVID_select;
        private DevComponents.DotNetBar.LabelX labelX27;
        private DevComponents.DotNetBar.Controls.ComboBoxEx wglx_id_select;
        private DevComponents.DotNetBar.LabelX labelX7;
        /// <summary>
        /// Fee-item filter. A single root node holds one checked child per fee item, and
        /// getfeeitem_new turns the checked children into fee numbers.
        /// </summary>
        private System.Windows.Forms.TreeView treeView2;
        /// <summary>
        /// End date bound for the fee calculation, passed as yyyy-MM-dd only while its checkbox is
        /// ticked.
        /// </summary>
        private System.Windows.Forms.DateTimePicker t_feetime_end;
        /// <summary>
        /// Start date bound. The Load handler disables it, so in practice it stays unchecked and
        /// passes an empty bound.
        /// </summary>
        private System.Windows.Forms.DateTimePicker t_feetime_start;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
        private DevComponents.DotNetBar.Controls.ComboBoxEx house_usage_select;
        private DevComponents.DotNetBar.LabelX labelX35;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx user_building;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.Controls.ComboBoxEx user_status;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.Controls.TextBoxX user_name;
        private DevComponents.DotNetBar.LabelX labelX2;
        private CollapsibleSplitter collapsibleSplitter1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// Batch-charge button, enabled only while checkTosum counts at least one checked row.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem BN_plsf;
        /// <summary>
        /// Result grid: one row per room with at least one outstanding record from the last query.
        /// </summary>
        private XPTable.Models.Table table1;
        /// <summary>
        /// Fee-detail button, enabled while at least one grid row is selected.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem BN_showmx;
        /// <summary>
        /// One row per fee item from BulidFeeItemTrees. colkey holds fee_no and colname holds
        /// fee_name, and each row adds one grid column. loaduser stores per-room amounts under
        /// fee_nomx_&lt;colkey&gt; and keeps the running total for all rooms in colvalue.
        /// </summary>
        private DataTable dtcoltable_list = null;

        /// <summary>
        /// Per-room summary fee rows appended by the Dataapps calculators during loaduser. They are
        /// grouped by FEE_NO and RM_ID for the totals and date ranges in the grid, and passed to
        /// the detail dialog.
        /// </summary>
        private DataTable feedtlist = null;
        /// <summary>
        /// Per-room detail fee rows appended by the Dataapps calculators. ysdk posts exactly these
        /// rows, and a room appears in the grid only when it added at least one row here.
        /// </summary>
        private DataTable feedtmx = null;
        /// <summary>
        /// Rooms whose calculation added detail rows, kept in the query's user_listid order. These
        /// become the grid rows.
        /// </summary>
        private DataTable userdtlist = null;
        /// <summary>
        /// The setup order matters. dtcoltable_list must be filled by BulidFeeItemTrees before
        /// InitDataGridView sizes the column array, and buildtables must run before any query
        /// clears its tables.
        /// </summary>
        public frmbatchfee()
        {
            InitializeComponent();
            // Any exception skips the remaining setup steps silently and the form still opens,
            // possibly without grid columns or work tables.
            try
            {
                // Refreshes the accessible city id list. It is pasted unchanged into SQL IN(...)
                // clauses in BulidbuildingTrees and loaduser.
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
                // 生成字段列表
                dtcoltable_list = new DataTable();
                // All five columns are strings. BulidFeeItemTrees supplies only the first four, so
                // colvalue stays empty until loaduser sets it to "0.00".
                dtcoltable_list.Columns.Add(new DataColumn("colkey", typeof(string)));
                dtcoltable_list.Columns.Add(new DataColumn("colname", typeof(string)));
                dtcoltable_list.Columns.Add(new DataColumn("colwidth", typeof(string)));
                dtcoltable_list.Columns.Add(new DataColumn("colpos", typeof(string)));
                dtcoltable_list.Columns.Add(new DataColumn("colvalue", typeof(string)));

                // Fills the filter combos and datasrc before the fee tree and grid are built.
                Listhouse_usage();
                BulidFeeItemTrees();
                // Sizes the form to the screen's working area. The Load handler later maximizes it
                // anyway.
                this.Width = Screen.GetWorkingArea(this).Width;
                this.Height = Screen.GetWorkingArea(this).Height;
                
                // Sets the start date to day 1 of the previous month: for any day in month M this
                // gives month M-1 day 1, and in January AddMonths also moves the year back.
                // frmbatchfee_Load overwrites this value when the form loads.
                string sym;
                DateTime dtnow = DateTime.Now;
                dtnow = dtnow.AddMonths(-1);
                sym = dtnow.ToString("yyyy-MM");
                t_feetime_start.Value = new DateTime((int.Parse(sym.Substring(0, 4))), (int.Parse(sym.Substring(5, 2))), 1);
                t_feetime_end.Value = DateTime.Now;
                // Builds 15 fixed columns plus one per dtcoltable_list row, so it depends on
                // BulidFeeItemTrees having run.
                InitDataGridView();
                // Fills the city and building combos, limited to accessible cities that have
                // buildings.
                BulidbuildingTrees();
                // Creates the three work tables that loaduser clears and refills on every query.
                buildtables();
            }
            catch { }

            this.AddMsg("Ready");
        }

        // 加载窗口
        private void frmbatchfee_Load(object sender, System.EventArgs e)
        {
            // Load runs after the constructor, so the date settings below replace the ones made
            // there.
            this.WindowState = FormWindowState.Maximized;
            string sym;
            DateTime dtnow = DateTime.Now;
            sym = dtnow.ToString("yyyy-MM");
            // Replaces the constructor's start date with a fixed early date. The picker stays
            // unchecked and disabled, so this value is never sent to the calculators.
            t_feetime_start.Value = new DateTime(1990, 1, 1);
            // Sets the end to the last day of the current month: day 1 of this month, plus one
            // month, minus one day. In a 30-day month this gives the 30th.
            t_feetime_end.Text = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
            // Both bounds start unchecked, so a query without user action passes empty date
            // strings to the calculators.
            t_feetime_start.Checked = false;
            t_feetime_end.Checked = false;
            // Only the end bound can be switched on by the user; the start bound stays disabled.
            t_feetime_start.Enabled = false;
        }
        /// <summary>
        /// Builds the fee-item tree and dtcoltable_list from the same query in the same order. Tree
        /// child k and column row k therefore describe the same fee item, ordered by fee_no and
        /// limited to the two fee types in the query.
        /// </summary>
        private void BulidFeeItemTrees()
        {
            // Clears old columns and nodes so a repeated call does not duplicate fee items.
            dtcoltable_list.Rows.Clear();
            treeView2.Nodes.Clear();
            TreeNode treeNode1 = new TreeNode();
            treeNode1.Text = "全部";
            // All items start checked, so a query with an untouched tree includes every listed fee
            // item.
            treeNode1.Checked = true;
            DataSet dsfeeitem = new DataSet();
            // Readdata returns the row count and fills dsfeeitem; the loop below relies on that
            // count matching Tables[0].
            int nfeeitemcount = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_type in('普通费用', '附属建筑费用') order by fee_no", ref dsfeeitem);
            // With no fee items the root gets a placeholder text and no children. getfeeitem_new
            // then returns nothing and loaduser stops before calculating.
            if (nfeeitemcount < 1)
            {
                treeNode1.Text = "无收费项目";
                treeView2.Nodes.Add(treeNode1);
            }
            else
            {
                try
                {
                    for (int k = 0; k < nfeeitemcount; k++)
                    {
                        TreeNode treeNode2 = new TreeNode();
                        treeNode2.Text = dsfeeitem.Tables[0].Rows[k]["fee_name"].ToString();
                        treeNode2.Checked = true;
                        treeNode1.Nodes.Add(treeNode2);
                        // Stores fee_no, fee_name, a width of "100" and the position k. The grid
                        // takes its width from Basicfs.getfeenocollength, not from this value.
                        dtcoltable_list.Rows.Add(
                            new string[] { 
                                dsfeeitem.Tables[0].Rows[k]["fee_no"].ToString()
                                , dsfeeitem.Tables[0].Rows[k]["fee_name"].ToString()
                                , "100"
                                , k.ToString()
                            });
                    }
                    // The root is added only after every child. If an exception occurs inside the
                    // loop, the tree stays empty while dtcoltable_list keeps the rows added so
                    // far.
                    treeView2.Nodes.Add(treeNode1);
                    treeNode1.ExpandAll();
                }
                catch { }
            }
        }
        /// <summary>
        /// Fills the city combo with the names of accessible cities that have at least one
        /// building, and the building combo with the buildings of all those cities. The leading
        /// blank entry in each combo means "no filter".
        /// </summary>
        private void BulidbuildingTrees()
        {
            city_id.Items.Clear();
            user_building.Items.Clear();
            city_id.Items.Add("");
            user_building.Items.Add("");
            DataSet dscity = new DataSet();
            string scitys = "";
            // The id list is inserted unquoted and unchanged into IN(...), so
            // AppStart.access_valid_cities must already be a valid SQL list.
            scitys = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int ncitycount = AppStart.DataResp.Readdata(scitys, ref dscity);
            // With no accessible cities, both combos keep only their blank entry.
            if (ncitycount < 1)
            {
                return;
            }
            for (int k = 0; k < ncitycount; k++)
            {
                string ssqid = dscity.Tables[0].Rows[k]["city_id"].ToString();
                DataSet dsbuilding = new DataSet();
                int ncount = AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlval(ssqid) + "'", ref dsbuilding);
                // A city without buildings is left out of the city combo entirely.
                if (ncount < 1)
                {
                    continue;
                }

                // Only names are shown. loaduser and city_id_SelectedIndexChanged map a name back
                // to its id with getcity_id.
                city_id.Items.Add(dscity.Tables[0].Rows[k]["city_name"].ToString());

                for (int i = 0; i < dsbuilding.Tables[0].Rows.Count; i++)
                {
                    user_building.Items.Add(dsbuilding.Tables[0].Rows[i]["wb_name"].ToString());
                }
            }
        }
        /// <summary>
        /// Fills the building combo with every building in the database, ordered by wb_id, without
        /// any city or access filter.
        /// </summary>
        private void ListBuilding()
        {
            user_building.Items.Clear();
            user_building.Items.Add("");
            DataSet dsc = new DataSet();
            int rec_count = AppStart.DataResp.Readdata("select * from wg_building order by wb_id", ref dsc);
            if (rec_count < 1)
                return;
            for (int i = 0; i < rec_count; i++)
            {
                string key = dsc.Tables[0].Rows[i]["wb_name"].ToString();
                user_building.Items.Add(key);
            }
        }
        /// <summary>
        /// Fills the filter combos. Each one starts with a blank entry that loaduser reads as "no
        /// filter", and AppStart.setsyslbcs appends that category's system values.
        /// </summary>
        private void Listhouse_usage()
        {
            user_status.Items.Clear();
            user_status.Items.Add("");
            AppStart.setsyslbcs("user_status", ref user_status);

            house_usage_select.Items.Clear();
            house_usage_select.Items.Add("");
            AppStart.setsyslbcs("house_usage", ref house_usage_select);

            wglx_id_select.Items.Clear();
            wglx_id_select.Items.Add("");
            AppStart.setsyslbcs("wglx_id", ref wglx_id_select);

            RM_SRVID_select.Items.Clear();
            RM_SRVID_select.Items.Add("");
            // These two literal texts are compared in loaduser, so changing them here means
            // changing the matching branches there.
            RM_SRVID_select.Items.Add("无");
            RM_SRVID_select.Items.Add("客户");
            RM_SRVID_select.SelectedIndex = 0;

            // Reads the per-user key that BN_Find_Click saves. The selection below, however,
            // follows AppStart.sysFeedatasrc.
            string svalue = "1";
            AppStart.get_user_key(AppStart.sLoginId, "frmfeeuser_datasrc", ref svalue);
            datasrc.Items.Clear();
            datasrc.Items.Add("手工录入");
            datasrc.Items.Add("自动生成");
            // "0" selects the first entry. Any other value, including empty, selects the second.
            if (AppStart.sysFeedatasrc == "0")
            {
                datasrc.SelectedIndex = 0;
            }
            else
            {
                datasrc.SelectedIndex = 1;
            }
            // Disabled, so the index set above is what loaduser uses to decide config.isauto.
            datasrc.Enabled = false;
        }
        /// <summary>
        /// Shows status text through the main application form's message area.
        /// </summary>
        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }
        /// <summary>
        /// Builds a fresh column model and an empty table model. The column count is 15 plus the
        /// number of fee items, so with 3 fee items the array has 18 entries and indexes 15 to 17
        /// are fee columns.
        /// </summary>
        private void InitDataGridView()
        {
            table1.BeginUpdate();
            XPTable.Models.Column[] cols = new XPTable.Models.Column[15 + dtcoltable_list.Rows.Count];
            // Column 0 holds the row number, which commonclass.BuildRowIndex rewrites after
            // sorting or removing rows.
            cols[0] = commonclass.getTextcolumn("序号", 40, 1, false, true, false, "rowindex", 0);
            // Column 1 is the selection checkbox that checkTosum, the select handlers and
            // BN_plsf_Click read.
            cols[1] = commonclass.getCheckBoxColumn("选择", 40, 1, true, true, true, "rowselect", 2);
            // The two widths come from AppStart.getwidthconfig, with 100 and 180 as the fallbacks.
            cols[2] = commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth", 100), 1, false, true, true
                , "user_id", 5);
            cols[3] = commonclass.getTextcolumn("客户名称", AppStart.getwidthconfig("frmuser_username_colwidth", 180), 1, false, true, true
                , "user_name", 6);
            cols[4] = commonclass.getTextcolumn("地址", 140, 1, false, false, true, "user_address", 3);
            cols[5] = commonclass.getTextcolumn("手机号码", 90, 1, false, false, true, "user_mobile", 3);
            cols[6] = commonclass.getTextcolumn("计费起始日期", 100, 1, false, true, true, "start_time", 3);
            cols[7] = commonclass.getTextcolumn("计费截止日期", 100, 1, false, true, true, "end_time", 4);
            cols[8] = commonclass.getTextcolumn("滞纳金起始日期", 110, 1, false, false, true, "fee_end", 4);
            cols[9] = commonclass.getTextcolumn("逾期天数", 80, 1, false, false, true, "fee_overdays", 3);
            // Columns 10 to 13 hold the payable amount, the late fee, the payable total and the
            // prepaid balance. BN_plsf_Click reads these exact indexes to pass amounts to ysdk.
            cols[10] = commonclass.getNumbercolumn("应收金额", 80, 2, false, true, true, "fee_total", 9);
            cols[11] = commonclass.getNumbercolumn("滞纳金", 60, 2, false, true, true, "fee_znj", 9);
            cols[12] = commonclass.getNumbercolumn("应收合计", 80, 2, false, true, true, "fee_yshz", 9);
            cols[13] = commonclass.getNumbercolumn("预收余额", 80, 2, false, false, true, "prefee_total", 12);
            cols[14] = commonclass.getNumbercolumn("抵扣后余额", 80, 2, false, false, true, "prefee_total_dkleft", 13);
            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int i = 0; i < dtcoltable_list.Rows.Count; i++)
                {
                    // One numeric column per fee item, titled with the fee name, filled in
                    // loaduser from the fee_nomx_<fee_no> values in the same dtcoltable_list
                    // order.
                    cols[15 + i] = commonclass.getNumbercolumn(dtcoltable_list.Rows[i]["colname"].ToString(),
                        Basicfs.getfeenocollength(dtcoltable_list.Rows[i]["colname"].ToString()), 2, false, true, true, "fee_totals", 4);
                }
            }
            this.table1.ColumnModel = new XPTable.Models.ColumnModel(cols);

            this.table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            this.table1.TableModel = new XPTable.Models.TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            // An empty NoItemsText keeps the grid blank when a query returns no rooms.
            this.table1.NoItemsText = "";
            this.table1.EndUpdate();
        }
        /// <summary>
        /// Creates the work tables. feedtlist and feedtmx have the same column names in slightly
        /// different order. Every column is a string, and loaduser and ysdk parse FEE_TOTAL,
        /// FEE_ZNJ, FEE_SS, FEE_NUM and the other amounts with decimal.Parse, so the calculators
        /// must store numeric text there.
        /// </summary>
        private void buildtables()
        {
            feedtlist = new DataTable();
            feedtlist.Columns.Add("listid", typeof(string));
            feedtlist.Columns.Add("RM_ID", typeof(string));
            feedtlist.Columns.Add("FS_ID", typeof(string));
            feedtlist.Columns.Add("LR_STATUS", typeof(string));
            feedtlist.Columns.Add("REC_CLASS", typeof(string));
            feedtlist.Columns.Add("FEE_NO", typeof(string));
            feedtlist.Columns.Add("FEE_NAME", typeof(string));
            feedtlist.Columns.Add("START_TIME", typeof(string));
            feedtlist.Columns.Add("END_TIME", typeof(string));
            feedtlist.Columns.Add("LAST_NUM", typeof(string));
            feedtlist.Columns.Add("THIS_NUM", typeof(string));
            feedtlist.Columns.Add("FEE_NUM", typeof(string));
            feedtlist.Columns.Add("FEE_BL", typeof(string));
            feedtlist.Columns.Add("FEE_PRICE", typeof(string));
            feedtlist.Columns.Add("FEE_TOTAL", typeof(string));
            feedtlist.Columns.Add("FEE_ZNJ", typeof(string));
            feedtlist.Columns.Add("FEE_YOUHUI", typeof(string));
            feedtlist.Columns.Add("FEE_YOUHUI_DJSTATUS", typeof(string));
            feedtlist.Columns.Add("FEE_PARTSTATUS", typeof(string));
            feedtlist.Columns.Add("FEE_PARTAMOUNT", typeof(string));
            feedtlist.Columns.Add("FEE_SS", typeof(string));
            feedtlist.Columns.Add("FEE_NOTE", typeof(string));
            feedtlist.Columns.Add("FEE_ZNJSDATE", typeof(string));
            feedtlist.Columns.Add("PAY_MAN", typeof(string));
            feedtlist.Columns.Add("PAY_TIME", typeof(string));
            feedtlist.Columns.Add("FPH_ID", typeof(string));

            // Detail table read by ysdk. FS_ID is empty for records that do not exist yet in
            // wg_feerecs, and that decides whether ysdk assigns a new id or deletes an existing
            // row.
            feedtmx = new DataTable();
            feedtmx.Columns.Add("listid", typeof(string));
            feedtmx.Columns.Add("RM_ID", typeof(string));
            feedtmx.Columns.Add("FS_ID", typeof(string));
            feedtmx.Columns.Add("LR_STATUS", typeof(string));
            feedtmx.Columns.Add("REC_CLASS", typeof(string));
            feedtmx.Columns.Add("FEE_NO", typeof(string));
            feedtmx.Columns.Add("FEE_NAME", typeof(string));
            feedtmx.Columns.Add("START_TIME", typeof(string));
            feedtmx.Columns.Add("LAST_NUM", typeof(string));
            feedtmx.Columns.Add("THIS_NUM", typeof(string));
            feedtmx.Columns.Add("END_TIME", typeof(string));
            feedtmx.Columns.Add("FEE_NUM", typeof(string));
            feedtmx.Columns.Add("FEE_BL", typeof(string));
            feedtmx.Columns.Add("FEE_PRICE", typeof(string));
            feedtmx.Columns.Add("FEE_TOTAL", typeof(string));
            feedtmx.Columns.Add("FEE_ZNJ", typeof(string));
            feedtmx.Columns.Add("FEE_YOUHUI", typeof(string));
            feedtmx.Columns.Add("FEE_YOUHUI_DJSTATUS", typeof(string));
            feedtmx.Columns.Add("FEE_PARTSTATUS", typeof(string));
            feedtmx.Columns.Add("FEE_PARTAMOUNT", typeof(string));
            feedtmx.Columns.Add("FEE_SS", typeof(string));
            feedtmx.Columns.Add("FEE_NOTE", typeof(string));
            feedtmx.Columns.Add("FEE_ZNJSDATE", typeof(string));
            feedtmx.Columns.Add("PAY_MAN", typeof(string));
            feedtmx.Columns.Add("PAY_TIME", typeof(string));
            feedtmx.Columns.Add("FPH_ID", typeof(string));

            // Lists the rooms that produced fees. Its column names are upper-case while loaduser
            // also reads them in lower case, which works because DataRow column lookup falls back
            // to a case-insensitive match.
            userdtlist = new DataTable();
            userdtlist.Columns.Add("USER_ID", typeof(string));
            userdtlist.Columns.Add("USER_NAME", typeof(string));
            userdtlist.Columns.Add("USER_TEL", typeof(string));
            userdtlist.Columns.Add("USER_MOBILE", typeof(string));
            userdtlist.Columns.Add("USER_LISTID", typeof(string));
            userdtlist.Columns.Add("USER_ADDRESS", typeof(string));
        }
        // SQL 字符串转义
        private static string sqlval(string s)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal; for example
            // a'b becomes a''b. Null becomes an empty string.
            return s == null ? "" : s.Replace("'", "''");
        }
        // 获取小区编号
        private string getcity_id(string scity_name)
        {
            DataSet dsddd = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + sqlval(scity_name) + "'", ref dsddd) > 0)
            {
                return dsddd.Tables[0].Rows[0]["city_id"].ToString();
            }
            else
            {
                return "";
            }
        }
        // 获取小区楼宇编号
        private string getcitybuild_id(string scity_id, string sbuild_name)
        {
            DataSet dsddd = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlval(scity_id) + "' and wb_name='" + sqlval(sbuild_name) + "'", ref dsddd) > 0)
            {
                return dsddd.Tables[0].Rows[0]["wb_id"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Returns a fee number only when exactly one fee item has this name. Zero or several
        /// matches give an empty string.
        /// </summary>
        private string getfeeno(string sfee_name)
        {
            DataSet dsfeeitem = new DataSet();
            if (AppStart.DataResp.Readdata("select fee_no from wg_feeitem where fee_name='" + sqlval(sfee_name) + "'", ref dsfeeitem) == 1)
            {
                return dsfeeitem.Tables[0].Rows[0][0].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Appends the fee numbers of checked child nodes to sResp as a comma-separated list,
        /// keeping anything already in it. It returns unchanged if the tree is empty, the root is
        /// unchecked, or the root has no children.
        /// </summary>
        private void getfeeitem_new(ref string sResp)
        {
            if (treeView2.Nodes.Count < 1)
                return;
            TreeNode treeNode = treeView2.Nodes[0];
            if (!treeNode.Checked)
                return;
            if (treeNode.Nodes.Count == 0)
                return;
            // Counts checked children. With exactly one checked child the first branch stops at
            // it, and otherwise every checked child is appended. Both paths give the same list.
            int i = 0;
            for (int j = 0; j < treeNode.Nodes.Count; j++)
            {
                if (treeNode.Nodes[j].Checked)
                {
                    i++;
                }
            }
            if (i == 1)
            {
                for (int j = 0; j < treeNode.Nodes.Count; j++)
                {
                    if (treeNode.Nodes[j].Checked)
                    {
                        // Adds a comma only after the first entry. For children A, B and C with B
                        // and C checked, the result is "noB,noC". A name without a unique fee
                        // number adds an empty entry.
                        if (sResp == "")
                        {
                            sResp = sResp + getfeeno(treeNode.Nodes[j].Text);
                        }
                        else
                        {
                            sResp = sResp + "," + getfeeno(treeNode.Nodes[j].Text);
                        }

                        break;
                    }
                }
            }
            else
            {
                for (int j = 0; j < treeNode.Nodes.Count; j++)
                {
                    if (treeNode.Nodes[j].Checked)
                    {
                        if (sResp == "")
                        {
                            sResp = sResp + getfeeno(treeNode.Nodes[j].Text);
                        }
                        else
                        {
                            sResp = sResp + "," + getfeeno(treeNode.Nodes[j].Text);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Runs the whole query. It builds a WHERE clause from the filters, reads the rooms, and
        /// calculates each room's unpaid recurring and one-time fees into feedtlist and feedtmx. It
        /// then adds up totals per room and fee item and replaces the grid's table model.
        /// </summary>
        private void loaduser()
        {
            // All three work tables are emptied first, so only data from this query is available
            // to the detail and charge actions.
            feedtlist.Rows.Clear();
            feedtmx.Rows.Clear();
            userdtlist.Rows.Clear();
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            string swhere = "";
            // An exact room-number match. Every filter below is added only when its control is
            // non-blank.
            if(user_id.Text != "") swhere = swhere + " and wg_userinit.user_id = '" + sqlval(user_id.Text) + "' ";
            // 设置房间类型
            if (house_usage_select.Text != "")
            {
                swhere = swhere + " and wg_userinit.house_usage='" + sqlval(house_usage_select.Text) + "' ";
            }
            if (user_status.Text != "")
            {
                swhere = swhere + " and wg_userinit.user_status='" + sqlval(user_status.Text) + "' ";
            }
            // 设置户属服务关系
            if (RM_SRVID_select.Text != "")
            {
                if (RM_SRVID_select.Text == "无")
                {
                    swhere += " and wg_userinit.RM_SRVID='0' ";
                }
                else if (RM_SRVID_select.Text == "客户")
                {
                    swhere += " and wg_userinit.RM_SRVID in('1', '2') ";
                }
            }
            else
            {
                swhere += " and wg_userinit.RM_SRVID in('1', '2') ";
            }
            string city_id_val;
            // A building filter applies only when a city is also chosen, because the building id
            // is looked up within that city.
            if (city_id.Text != "")
            {
                city_id_val = getcity_id(city_id.Text);
                swhere = swhere + " and wg_userinit.city_id='" + sqlval(city_id_val) + "' ";
                if (user_building.Text != "")
                {
                    string buildval = getcitybuild_id(city_id_val, user_building.Text);
                    swhere = swhere + " and wg_userinit.build_id='" + sqlval(buildval) + "' ";
                }
            }

            DataSet dsstbl = new DataSet();
            string sSQL = "select ";
            sSQL = sSQL + "wg_userinit.user_id as user_id, ";
            sSQL = sSQL + "wg_userinit.user_name as user_name, ";
            sSQL = sSQL + "wg_userinit.user_listid as user_listid, ";
            sSQL = sSQL + "wg_userinit.user_address as user_address, ";
            sSQL = sSQL + "wg_userinit.user_tel as user_tel, ";
            sSQL = sSQL + "wg_userinit.build_area as build_area, ";
            sSQL = sSQL + "wg_userinit.in_area as in_area, ";
            sSQL = sSQL + "wg_userinit.people_num as people_num, ";
            sSQL = sSQL + "wg_userinit.floor_id as floor_id, ";
            sSQL = sSQL + "wg_userinit.user_mobile as user_mobile ";
            // Limits rooms to accessible cities. Ordering by user_listid sets the order of
            // userdtlist and so the grid's row order.
            sSQL = sSQL + "from wg_userinit where wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            int nstblrec = AppStart.DataResp.Readdata(sSQL + swhere + " order by wg_userinit.user_listid", ref dsstbl);
            // No matching rooms leaves the grid as BN_Find_Click reset it.
            if (nstblrec < 1)
            {
                return;
            }
            // 选择的收费项目
            string sValue = "";
            getfeeitem_new(ref sValue);
            string feeclause = "";
            if (sValue != "")
            {
                // Turns the comma list into a quoted IN list; for example "01,03" becomes
                // '01','03'.
                string[] sl = sValue.Split(new char[] { ',' });
                for (int tk = 0; tk < sl.Length; tk++)
                {
                    if (feeclause == "")
                    {
                        feeclause = feeclause + "'" + sqlval(sl[tk]) + "'";
                    }
                    else
                    {
                        feeclause = feeclause + ",'" + sqlval(sl[tk]) + "'";
                    }
                }
            }
            else
            {
                // 未选择收费项目，则直接退出
                return;
            }
            // 费用科目信息
            DataSet dsfeenoinfo_all = new DataSet();
            // Every fee item, of any type. The summing loop below walks this list to find each
            // room's amounts per item.
            if (AppStart.DataResp.Readdata("select * from wg_feeitem order by fee_no", ref dsfeenoinfo_all) < 1)
                return;
            // 计费标准保留小数位
            string sReadval = "0";
            // Reads the sysFeeshsfee system key, default "0", and passes it to the calculators
            // through config.
            Dataapps.sys_key_read("sysFeeshsfee", ref sReadval);
            int nsysdotsize = 2;
            autocreatefeerecconfig config = new autocreatefeerecconfig();
            config.sysFeeshsfee = sReadval;
            // The first data-source entry sets isauto to "0". Otherwise config keeps its default
            // isauto.
            if (datasrc.SelectedIndex == 0) config.isauto = "0";
            #region 时间参数
            // An unchecked picker passes an empty string, and the calculators receive no bound for
            // that side.
            string fee_end_rec_search = "";
            if (t_feetime_end.Checked)
                fee_end_rec_search = t_feetime_end.Value.ToString("yyyy-MM-dd");
            string fee_start_rec_search = "";
            if (t_feetime_start.Checked)
                fee_start_rec_search = t_feetime_start.Value.ToString("yyyy-MM-dd");
            #endregion
             
            for (int nstbl = 0; nstbl < nstblrec; nstbl++)
            {
                // Lets the UI repaint and handle input during long loops.
                System.Windows.Forms.Application.DoEvents();

                // Builds the room context (id, built area, inner area, floor, people count) that
                // both calculators use.
                roomitem rm = new roomitem();
                rm.RM_ID = dsstbl.Tables[0].Rows[nstbl]["user_id"].ToString();
                rm.AREA_BULID = Basicfs.getdecimal(dsstbl.Tables[0].Rows[nstbl]["build_area"].ToString());
                rm.AREA_TAONEI = Basicfs.getdecimal(dsstbl.Tables[0].Rows[nstbl]["in_area"].ToString());
                rm.FLOOR_ID = dsstbl.Tables[0].Rows[nstbl]["floor_id"].ToString();
                rm.PEOPLE_NUM = Basicfs.getdecimal(dsstbl.Tables[0].Rows[nstbl]["people_num"].ToString());

                #region 累计用量计费
                // The detail-row count before this room, compared afterwards to see whether the
                // room produced any fee.
                int oldnofee = feedtmx.Rows.Count;
                DataSet dsgeeitem = new DataSet();
                string sgeesql = "";
                // Recurring fee settings for this room: only rows with fstatus '1' and one of the
                // selected fee numbers.
                sgeesql = "select * from wg_feermmx where user_id='" + sqlval(rm.RM_ID) + "' and fstatus='1' and FEE_NO in(" + feeclause + ")";

                int nrec = AppStart.DataResp.Readdata(sgeesql, ref dsgeeitem);
                if (nrec > 0)
                {
                    for (int i = 0; i < nrec; i++)
                    {
                        rmfeeitem rfm = new rmfeeitem();
                        rfm.FEE_NO = dsgeeitem.Tables[0].Rows[i]["FEE_NO"].ToString();
                        rfm.FEE_NAME = dsgeeitem.Tables[0].Rows[i]["FEE_NAME"].ToString();
                        rfm.FEE_TYPE = dsgeeitem.Tables[0].Rows[i]["FEE_TYPE"].ToString();
                        rfm.FEE_STYLE = dsgeeitem.Tables[0].Rows[i]["FEE_STYLE"].ToString();
                        rfm.FEE_SFFS = dsgeeitem.Tables[0].Rows[i]["FEE_SFFS"].ToString();
                        rfm.FEE_PRICE = Basicfs.getdecimal(dsgeeitem.Tables[0].Rows[i]["FEE_PRICE"].ToString());
                        rfm.FEE_STATUS = dsgeeitem.Tables[0].Rows[i]["fstatus"].ToString();
                        rfm.FEE_CALGS = dsgeeitem.Tables[0].Rows[i]["FEE_CALGS"].ToString();
                        rfm.FEE_ZQ = dsgeeitem.Tables[0].Rows[i]["FEE_ZQ"].ToString();
                        rfm.FEE_ZQDW = dsgeeitem.Tables[0].Rows[i]["FEE_ZQDW"].ToString();
                        rfm.FEE_KSDATE = dsgeeitem.Tables[0].Rows[i]["FEE_KSDATE"].ToString();
                        rfm.FEE_JSDATE = dsgeeitem.Tables[0].Rows[i]["FEE_JSDATE"].ToString();
                        rfm.FEE_LASTSFDATE = dsgeeitem.Tables[0].Rows[i]["FEE_LASTSFDATE"].ToString();
                        rfm.FEE_SFZQ = dsgeeitem.Tables[0].Rows[i]["FEE_SFZQ"].ToString();
                        rfm.FEE_LASTSFFPHID = dsgeeitem.Tables[0].Rows[i]["FEE_LASTSFFPHID"].ToString();
                        rfm.FEE_NOTE = dsgeeitem.Tables[0].Rows[i]["feermmx_note"].ToString();
                        rfm.FEE_ZNJBL = Basicfs.getdecimal(dsgeeitem.Tables[0].Rows[i]["FEE_ZNJBL"].ToString());
                        rfm.FEE_AREA = Basicfs.getdecimal(dsgeeitem.Tables[0].Rows[i]["FEE_AREA"].ToString());
                        rfm.FEE_DOTSIZE = dsgeeitem.Tables[0].Rows[i]["FEE_DOTSIZE"].ToString();
                        // Chooses the rounding precision for this item: 元 gives 0 decimals, 角
                        // gives 1, and 分 or anything else gives 2. It is stored in the shared
                        // config just before the call.
                        if (rfm.FEE_DOTSIZE == "元")
                        { nsysdotsize = 0; }
                        else if (rfm.FEE_DOTSIZE == "角")
                        { nsysdotsize = 1; }
                        else if (rfm.FEE_DOTSIZE == "分")
                        { nsysdotsize = 2; }
                        else
                        { nsysdotsize = 2; }
                        config.CORP_FEEDOTSIZE = nsysdotsize;
                        // Appends this item's summary rows to feedtlist and detail rows to
                        // feedtmx. Both tables are passed by ref and keep growing across rooms.
                        Dataapps.GET_FEEMX_ZQX_YS(config, rm, rfm, fee_start_rec_search, fee_end_rec_search, ref feedtlist, ref feedtmx);
                    }
                }
                #endregion
                #region 一次性及临时性计费
                // Distinct fee numbers of this room's temporary or one-time records of normal or
                // deposit type in statuses 0, 1 or 2, limited to the selected items.
                string sSQLCOND = "select distinct FEE_NO from wg_feerecs where REC_STATUS in('0', '1', '2') and user_id='" + sqlval(rm.RM_ID) +
                         "' and FEE_SFFS in('临时性', '一次性') and FEE_TYPE in('普通费用', '押金') and FEE_NO in(" + feeclause + ")";
                DataSet dscond = new DataSet();
                if (AppStart.DataResp.Readdata(sSQLCOND, ref dscond) > 0)
                {
                    for (int i = 0; i < dscond.Tables[0].Rows.Count; i++)
                    {
                        // config.CORP_FEEDOTSIZE still holds the value last set in the recurring
                        // loop, from this room or an earlier one.
                        Dataapps.GET_FEEMX_LSX_YS(config, rm, dscond.Tables[0].Rows[i][0].ToString(), fee_start_rec_search, fee_end_rec_search, ref feedtlist, ref feedtmx);
                    }
                }
                #endregion

                // No new detail rows means this room owes nothing for the selected items and is
                // not listed.
                if (oldnofee == feedtmx.Rows.Count)
                {
                }
                else
                {
                    DataRow dr = userdtlist.NewRow();
                    dr["USER_ID"] = dsstbl.Tables[0].Rows[nstbl]["user_id"].ToString();
                    dr["USER_NAME"] = dsstbl.Tables[0].Rows[nstbl]["user_name"].ToString();
                    dr["USER_TEL"] = dsstbl.Tables[0].Rows[nstbl]["user_tel"].ToString();
                    dr["USER_MOBILE"] = dsstbl.Tables[0].Rows[nstbl]["user_mobile"].ToString();
                    dr["USER_ADDRESS"] = dsstbl.Tables[0].Rows[nstbl]["user_address"].ToString();
                    dr["USER_LISTID"] = dsstbl.Tables[0].Rows[nstbl]["user_listid"].ToString();
                    userdtlist.Rows.Add(dr);
                    userdtlist.AcceptChanges();
                }
            }

            if (userdtlist.Rows.Count < 1)
            { }
            else
            {
                // Holds one aggregated row per listed room. It adds a fee_nomx_<fee_no> column for
                // each fee item, and every colvalue is reset to "0.00" before the totals start.
                DataTable userTable = new DataTable("userTable");
                userTable.Columns.Add("user_listid", typeof(string));
                userTable.Columns.Add("user_id", typeof(string));
                userTable.Columns.Add("user_name", typeof(string));
                userTable.Columns.Add("user_address", typeof(string));
                userTable.Columns.Add("user_mobile", typeof(string));
                userTable.Columns.Add("fee_start", typeof(string));
                userTable.Columns.Add("fee_end", typeof(string));
                userTable.Columns.Add("fee_total", typeof(string));
                userTable.Columns.Add("fee_znj", typeof(string));
                userTable.Columns.Add("fee_yshz", typeof(string));
                userTable.Columns.Add("fee_mx", typeof(string));
                userTable.Columns.Add("fee_mx_date", typeof(string));
                userTable.Columns.Add("fee_ysye", typeof(string));
                userTable.Columns.Add("fee_ysye_dkleft", typeof(string));
                if (dtcoltable_list.Rows.Count > 0)
                {
                    for (int i = 0; i < dtcoltable_list.Rows.Count; i++)
                    {
                        userTable.Columns.Add("fee_nomx_" + dtcoltable_list.Rows[i]["colkey"].ToString(), typeof(string));
                        dtcoltable_list.Rows[i]["colvalue"] = "0.00";
                    }
                }
                for (int i = 0; i < userdtlist.Rows.Count; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    string userid = userdtlist.Rows[i]["user_id"].ToString();
                    string sMX_fee_total = "";
                    string sMX_fee_zhetotal = "";
                    decimal dfee_total = new decimal(0.00);
                    decimal dfee_znj = new decimal(0.00);
                    decimal dfee_ss = new decimal(0.00);
                    // For each fee item, finds this room's summary rows and adds up FEE_TOTAL,
                    // FEE_ZNJ and FEE_SS with decimal.Parse. Text that is not numeric throws out
                    // of loaduser.
                    for (int j = 0; j < dsfeenoinfo_all.Tables[0].Rows.Count; j++)
                    {
                        string sfee_no = dsfeenoinfo_all.Tables[0].Rows[j]["fee_no"].ToString();
                        string sfee_style = dsfeenoinfo_all.Tables[0].Rows[j]["fee_style"].ToString();
                        string sfee_name = dsfeenoinfo_all.Tables[0].Rows[j]["fee_name"].ToString();
                        // 费用记录
                        DataRow[] drss = feedtlist.Select("FEE_NO='" + sfee_no + "' and RM_ID='" + userid + "'");
                        if (drss == null)
                        { }
                        else
                        {
                            if (drss.Length < 1)
                            { }
                            else
                            {
                                decimal dfeetotal = 0.00m;
                                decimal dznjtotal = 0.00m;
                                decimal dsstotal = 0.00m;
                                for (int k = 0; k < drss.Length; k++)
                                {
                                    dfeetotal += decimal.Parse(drss[k]["FEE_TOTAL"].ToString());
                                    dznjtotal += decimal.Parse(drss[k]["FEE_ZNJ"].ToString());
                                    dsstotal += decimal.Parse(drss[k]["FEE_SS"].ToString());
                                }
                                #region 存明细
                                // Builds entries such as "X:起S止E￥30.50" joined by ';'. S is the
                                // first matching row's START_TIME and E is the last row's
                                // END_TIME, so the result depends on the order in which the
                                // calculators appended the rows. Both style branches write the
                                // same format.
                                if (sMX_fee_total == "")
                                {
                                    if (sfee_style == "01")
                                    {
                                        sMX_fee_total = sMX_fee_total + string.Format("{0}:起{1}止{2}￥{3}",
                                    sfee_name, drss[0]["START_TIME"].ToString(), drss[drss.Length - 1]["END_TIME"].ToString(), dfeetotal);
                                    }
                                    else
                                    {
                                        sMX_fee_total = sMX_fee_total + string.Format("{0}:起{1}止{2}￥{3}",
                                    sfee_name, drss[0]["START_TIME"].ToString(), drss[drss.Length - 1]["END_TIME"].ToString(), dfeetotal);
                                    }
                                }
                                else
                                {
                                    if (sfee_style == "01")
                                    {
                                        sMX_fee_total = sMX_fee_total + string.Format(";{0}:起{1}止{2}￥{3}",
                                   sfee_name, drss[0]["START_TIME"].ToString(), drss[drss.Length - 1]["END_TIME"].ToString(), dfeetotal);
                                    }
                                    else
                                    {
                                        sMX_fee_total = sMX_fee_total + string.Format(";{0}:起{1}止{2}￥{3}",
                                   sfee_name, drss[0]["START_TIME"].ToString(), drss[drss.Length - 1]["END_TIME"].ToString(), dfeetotal);
                                    }
                                }
                                // A shorter list of name and amount per item, for example
                                // "X￥30.50;Y￥5.00", stored as fee_mx.
                                if (sMX_fee_zhetotal == "")
                                {
                                    sMX_fee_zhetotal += string.Format("{0}￥{1}", sfee_name, dfeetotal);
                                }
                                else
                                {
                                    sMX_fee_zhetotal += string.Format(";{0}￥{1}", sfee_name, dfeetotal);
                                }

                                // Room totals: payable, late fee, and FEE_SS (the amount due
                                // including late fee), which is shown as the payable total.
                                dfee_total += dfeetotal;
                                dfee_znj += dznjtotal;
                                dfee_ss += dsstotal;
                                #endregion
                            }
                        }
                    }
                    #region 临时insert
                    // 预收余额
                    decimal dprefee = Dataapps.getprefee(userdtlist.Rows[i]["user_id"].ToString());
                    decimal ddkleft = dprefee - dfee_ss;
                    // 费用起止日期
                    string s_desp_fee_start = "";
                    string s_desp_fee_end = "";
                    // Finds the earliest non-empty START_TIME and the latest non-empty END_TIME
                    // over all of this room's summary rows, comparing with Basicfs.getdatetime.
                    DataRow[] dr_fee = feedtlist.Select("RM_ID='" + userid + "'");
                    if (dr_fee != null)
                    {
                        if (dr_fee.Length > 0)
                        {
                            for (int k = 0; k < dr_fee.Length; k++)
                            {
                                if (dr_fee[k]["START_TIME"].ToString() != "")
                                {
                                    if (s_desp_fee_start == "")
                                    {
                                        s_desp_fee_start = dr_fee[k]["START_TIME"].ToString();
                                    }
                                    else
                                    {
                                        if (Basicfs.getdatetime(s_desp_fee_start) > Basicfs.getdatetime(dr_fee[k]["START_TIME"].ToString()))
                                        {
                                            s_desp_fee_start = dr_fee[k]["START_TIME"].ToString();
                                        }
                                    }
                                }

                                if (dr_fee[k]["END_TIME"].ToString() != "")
                                {
                                    if (s_desp_fee_end == "")
                                    {
                                        s_desp_fee_end = dr_fee[k]["END_TIME"].ToString();
                                    }
                                    else
                                    {
                                        if (Basicfs.getdatetime(s_desp_fee_end) < Basicfs.getdatetime(dr_fee[k]["END_TIME"].ToString()))
                                        {
                                            s_desp_fee_end = dr_fee[k]["END_TIME"].ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    DataRow mydr = userTable.NewRow();
                    mydr["user_listid"] = userdtlist.Rows[i]["USER_LISTID"].ToString();
                    mydr["user_id"] = userdtlist.Rows[i]["USER_ID"].ToString();
                    mydr["user_name"] = userdtlist.Rows[i]["USER_NAME"].ToString();
                    mydr["user_address"] = userdtlist.Rows[i]["USER_ADDRESS"].ToString();
                    mydr["user_mobile"] = userdtlist.Rows[i]["USER_MOBILE"].ToString();
                    mydr["fee_start"] = s_desp_fee_start;
                    mydr["fee_end"] = s_desp_fee_end;
                    mydr["fee_total"] = dfee_total.ToString("0.00");
                    mydr["fee_znj"] = dfee_znj.ToString("0.00");
                    mydr["fee_yshz"] = dfee_ss.ToString("0.00");
                    mydr["fee_mx"] = sMX_fee_zhetotal;
                    mydr["fee_mx_date"] = sMX_fee_total;
                    mydr["fee_ysye"] = dprefee.ToString("0.00");
                    // Without a positive prepaid balance, the after-deduction column shows 0.00
                    // instead of a negative amount.
                    if (dprefee > new decimal(0.00))
                    {
                        mydr["fee_ysye_dkleft"] = ddkleft.ToString("0.00");
                    }
                    else
                    {
                        mydr["fee_ysye_dkleft"] = "0.00";
                    }

                    if (dtcoltable_list.Rows.Count > 0)
                    {
                        for (int p = 0; p < dtcoltable_list.Rows.Count; p++)
                        {
                            // For each fee-item column, adds this room's fee_total values and adds
                            // them to that item's colvalue, the running total over all listed
                            // rooms.
                            decimal dvalue = new decimal(0.00);
                            // 费用记录
                            DataRow[] drss = feedtlist.Select("fee_no='" + dtcoltable_list.Rows[p]["colkey"].ToString() + "' and RM_ID='" + userid + "'");
                            if (drss != null)
                            {
                                if (drss.Length > 0)
                                {
                                    for (int k = 0; k < drss.Length; k++)
                                    {
                                        dvalue += Basicfs.getdecimal(drss[k]["fee_total"].ToString());
                                    }
                                }
                            }
                            dtcoltable_list.Rows[p]["colvalue"] = (Basicfs.getdecimal(dtcoltable_list.Rows[p]["colvalue"].ToString()) + dvalue).ToString("0.00");
                            mydr["fee_nomx_" + dtcoltable_list.Rows[p]["colkey"].ToString()] = dvalue.ToString("0.00");
                        }
                    }
                    userTable.Rows.Add(mydr);
                    #endregion
                }

                // Cells are added in column order. Cell 1 starts as "0", so nothing is checked.
                // Cells 8 and 9 are left empty. Amount cells hold decimals, which BN_plsf_Click
                // later reads back through Cell.Data.
                XPTable.Models.Row[] rows = new XPTable.Models.Row[userTable.Rows.Count];
                for (int i = 0; i < userTable.Rows.Count; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    rows[i] = new XPTable.Models.Row();
                    rows[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell("0"));
                    rows[i].Cells.Add(new XPTable.Models.Cell(userTable.Rows[i]["user_id"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(userTable.Rows[i]["user_name"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(userTable.Rows[i]["user_address"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(userTable.Rows[i]["user_mobile"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(userTable.Rows[i]["fee_start"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(userTable.Rows[i]["fee_end"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(""));
                    rows[i].Cells.Add(new XPTable.Models.Cell(""));
                    rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(userTable.Rows[i]["fee_total"].ToString())));
                    rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(userTable.Rows[i]["fee_znj"].ToString())));
                    rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(userTable.Rows[i]["fee_yshz"].ToString())));
                    rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(userTable.Rows[i]["fee_ysye"].ToString())));
                    rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(userTable.Rows[i]["fee_ysye_dkleft"].ToString())));
                    if (dtcoltable_list.Rows.Count > 0)
                    {
                        for (int p = 0; p < dtcoltable_list.Rows.Count; p++)
                        {
                            rows[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(userTable.Rows[i]["fee_nomx_" + dtcoltable_list.Rows[p]["colkey"].ToString()].ToString())));
                        }
                    }
                }
                table1.BeginUpdate();
                // A new model replaces the whole grid at once. Earlier checks and selections are
                // lost.
                table1.TableModel = new XPTable.Models.TableModel(rows);
                table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                table1.EndUpdate();
            }
        }

        // 查看费用明细
        private void BN_showmx_Click(object sender, EventArgs e)
        {
            // Only the first selected row is shown. Cells 2 and 3 are the room number and the
            // customer name.
            int[] selArr = table1.SelectedIndicies;
            if (selArr == null) return;
            if (selArr.Length < 1) return;
            this.Cursor = Cursors.WaitCursor;
            string suserid = table1.TableModel.Rows[selArr[0]].Cells[2].Text;    // 房间编号
            string susername = table1.TableModel.Rows[selArr[0]].Cells[3].Text;  // 客户名称
            // DataTable.Select returns an empty array rather than null when nothing matches, so a
            // room with no rows still opens an empty dialog.
            DataRow[] dr = feedtlist.Select("RM_ID='" + suserid + "'");
            DataRow[] drmx = feedtmx.Select("RM_ID='" + suserid + "'");
            if (dr == null || drmx == null)
            {
                this.Cursor = Cursors.Arrow;
                return;
            }
            // The global flag is set for the whole time the modal detail dialog is open and
            // cleared after it closes.
            AppStart.sysShowDialogBox = true;
            frmcuifeifeemx fs = new frmcuifeifeemx();
            fs.Text = "费用明细-" + suserid + "-" + susername;
            fs.loaddata(dr, drmx);
            fs.ShowDialog();
            AppStart.sysShowDialogBox = false;
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Opens the online help page in the default browser except in OEM builds. Launch errors
        /// are ignored.
        /// </summary>
        private void BN_Help_Click(object sender, EventArgs e)
        {
            if (AppStart.is_oem)
            { }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start("http://www.help-center.example/help/fee/thread-261-1-1.aspx");
                }
                catch { }
            }
        }
        private void tsb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        // 查询数据
        private void BN_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            BN_Find.Enabled = false;
            BN_showmx.Enabled = false;
            BN_plsf.Enabled = false;
            AddMsg("正在统计,请稍候...");
            AppStart.ShowWait();
            // Empties the grid first, so a query that finds nothing shows an empty list instead of
            // old rows.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            // Saves the current data-source index under this login's key before querying.
            AppStart.set_user_key(AppStart.sLoginId, "frmfeeuser_datasrc", datasrc.SelectedIndex.ToString());
            loaduser();
            BN_Find.Enabled = true;
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
        }
        /// <summary>
        /// Unchecks every row whose checkbox cell is enabled. The wait dialog appears only above
        /// 1000 rows, but HideWait is called in every case.
        /// </summary>
        private void BN_unselect_Click(object sender, EventArgs e)
        {
            if (table1.TableModel == null)
                return;
            if (table1.TableModel.Rows.Count < 1)
                return;
            this.Cursor = Cursors.WaitCursor;
            if (table1.TableModel.Rows.Count > 1000)
            {
                AddMsg("反选中,请稍候...");
                AppStart.ShowWait();
            }
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                if (table1.TableModel.Rows[i].Cells[1].Enabled == false)
                { }
                else
                {
                    table1.TableModel.Rows[i].Cells[1].Checked = false;
                }
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Checks every row whose checkbox cell is enabled, with the same 1000-row threshold for
        /// the wait dialog.
        /// </summary>
        private void BN_select_Click(object sender, EventArgs e)
        {
            if (table1.TableModel == null)
                return;
            if (table1.TableModel.Rows.Count < 1)
                return;
            this.Cursor = Cursors.WaitCursor;
            if (table1.TableModel.Rows.Count > 1000)
            {
                AddMsg("全选中,请稍候...");
                AppStart.ShowWait();
            }
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                if (table1.TableModel.Rows[i].Cells[1].Enabled == false)
                { }
                else
                {
                    table1.TableModel.Rows[i].Cells[1].Checked = true;
                }
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Counts checked rows in column 1, enables the charge button only when the count is above
        /// zero, and returns the count. A missing or empty table model gives 0.
        /// </summary>
        private int checkTosum()
        {
            if (table1.TableModel == null)
            {
                BN_plsf.Enabled = false;
                return 0;
            }
            else
            {
                if (table1.TableModel.Rows.Count < 1)
                {
                    BN_plsf.Enabled = false;
                    return 0;
                }
                else
                {
                    int scount = 0;
                    for (int i = 0; i < table1.TableModel.Rows.Count; i++)
                    {
                        if (table1.TableModel.Rows[i].Cells[1].Checked)
                        {
                            scount++;
                        }
                    }
                    if (scount > 0)
                    {
                        BN_plsf.Enabled = true;
                    }
                    else
                    {
                        BN_plsf.Enabled = false;
                    }
                    return scount;
                }
            }
        }
        /// <summary>
        /// Keeps the charge button in step with the checkboxes after each toggle.
        /// </summary>
        private void table1_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
        {
            checkTosum();
        }
        /// <summary>
        /// Sorting reorders rows, so column 0 is renumbered from 1 afterwards.
        /// </summary>
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            commonclass.BuildRowIndex(table1);
        }
        /// <summary>
        /// Double-clicking a row opens the same fee-detail dialog as the toolbar button.
        /// </summary>
        private void table1_DoubleClick(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            BN_showmx_Click(null, null);
        }
        /// <summary>
        /// The detail button is enabled only while at least one row is selected.
        /// </summary>
        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] selArr = table1.SelectedIndicies;
            if (selArr == null)
            {
                BN_showmx.Enabled = false;
            }
            else
            {
                if (selArr.Length < 1)
                    BN_showmx.Enabled = false;
                else
                    BN_showmx.Enabled = true;
            }
        }
        /// <summary>
        /// Lists only the chosen city's buildings. A blank city leaves just the blank building
        /// entry. If the city has no buildings, the method returns before clearing and the previous
        /// list stays.
        /// </summary>
        private void city_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (city_id.Text == "")
            {
                user_building.Items.Clear();
                user_building.Items.Add("");
            }
            else
            {
                string sqname = getcity_id(city_id.Text);
                DataSet sdsloudong = new DataSet();
                if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlval(sqname) + "'", ref sdsloudong) < 1) return;
                user_building.Items.Clear();
                user_building.Items.Add("");
                for (int i = 0; i < sdsloudong.Tables[0].Rows.Count; i++)
                {
                    user_building.Items.Add(sdsloudong.Tables[0].Rows[i]["wb_name"].ToString());
                }
            }
        }
        /// <summary>
        /// Handles only clicks by the user. The Checked changes made here raise AfterCheck with a
        /// non-mouse action, so they do not trigger this logic again.
        /// </summary>
        private void treeView2_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)
            {
                TreeNode treeNode = e.Node;
                int Level = treeNode.Level;//获得节点所在级别
                // Checking or unchecking the root applies the same state to every fee-item child.
                if (Level == 0)//判断祖父节点
                {
                    if (treeNode.Nodes.Count > 0)//判断子节点是否有子级节点
                    {
                        for (int i = 0; i < treeNode.Nodes.Count; i++)
                        {
                            //判断节点是否选中
                            if (treeNode.Checked == true)
                                //选中子节点的所有子级节点
                                treeNode.Nodes[i].Checked = true;
                            else
                                //将子节点的所有子级节点去掉选中
                                treeNode.Nodes[i].Checked = false;
                        }
                    }
                }
                else if (Level == 1)//判断子级节点
                {
                    // The root stays checked while any child is checked. Unchecking the last child
                    // also unchecks the root, and getfeeitem_new then returns no fee numbers.
                    TreeNode treeNodeParent = treeNode.Parent;//获取父节点
                    int temp = 0;
                    for (int i = 0; i < treeNodeParent.Nodes.Count; i++)
                    {
                        if (treeNodeParent.Nodes[i].Checked == true)
                        {
                            temp++;
                        }
                    }
                    if (temp == 0)
                    {
                        treeNodeParent.Checked = false;
                    }
                    else
                    {
                        treeNodeParent.Checked = true;
                    }
                }
            }

        }

        /// <summary>
        /// Charges every checked room. It asks the frmbacthsfxx dialog for payment time, method and
        /// collector, then posts each room with ysdk and removes the rows that succeed. Rows that
        /// fail stay in the grid.
        /// </summary>
        private void BN_plsf_Click(object sender, EventArgs e)
        {
            if (checkTosum() < 1)
            {
                MessageBox.Show("请选择要批量收费的房间!", "提示"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            AppStart.sysShowDialogBox = true;
            frmbacthsfxx rf = new frmbacthsfxx();
            // Cancelling the dialog changes nothing.
            if (rf.ShowDialog() != DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            BN_plsf.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在批量收费,请稍候...");
            AppStart.ShowWaitMsg("正在批量收费,请稍候...");
            DataSet dsfeenoinfo_all = new DataSet();
            // ysdk looks up each record's fee style and type in this list. An empty list stops the
            // whole batch.
            if (AppStart.DataResp.Readdata("select * from wg_feeitem", ref dsfeenoinfo_all) < 1)
            {
                AppStart.sysShowDialogBox = false;
                BN_plsf.Enabled = true;
                AddMsg("批量收费错误!");
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("基础收费项目不存在!", "提示"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Every history row and receipt gets the time chosen in the dialog, not the current
            // clock.
            DateTime server_time = rf.t_feetime.Value;
            BN_Find.Enabled = false;
            table1.Enabled = false;
            int nrow = table1.TableModel.Rows.Count;
            int xg_count = 0;
            // Progress step per room: 4 checked rooms give 25, so the bar moves 25, 50, 75, 100.
            // The guard at the top keeps the divisor at 1 or more.
            decimal step = decimal.Divide(100.00m, checkTosum());
            string sysmsg = "";
            for (int i = 0; i < nrow; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                // Walks from the last row upward, so removing row j does not shift the rows not
                // yet visited.
                int j = nrow - 1 - i;
                if (table1.TableModel.Rows[j].Cells[1].Checked == false) continue;
                string suserid = table1.TableModel.Rows[j].Cells[2].Text;    // 房间编号
                string susername = table1.TableModel.Rows[j].Cells[3].Text;  // 客户名称
                #region 房间费用状态更改
                DataSet dsUsers = new DataSet();
                // The room must exist exactly once in wg_userinit; otherwise it is skipped and not
                // counted in the progress.
                if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqlval(suserid) + "'", ref dsUsers) != 1)
                {
                    continue;
                }
                // The room's tryzero value goes to ysdk, which writes it as both the previous and
                // the current value on the receipt.
                decimal zerodi = Basicfs.getdecimal(dsUsers.Tables[0].Rows[0]["tryzero"].ToString());//余量零点
                #endregion
                #region 处理
                #region ++
                xg_count++;
                AppStart.ShowWaitPos((int)(step * xg_count));
                string sMsg = "";
                // Cells 10 to 13 are the payable amount, late fee, payable total and prepaid
                // balance. They come from the decimals stored in Cell.Data by loaduser.
                bool bret = ysdk(server_time, dsfeenoinfo_all, rf.t_payment.Text, rf.fee_man.Text, suserid, susername, zerodi, Basicfs.getdecimal(table1.TableModel.Rows[j].Cells[10].Data.ToString())
                            , Basicfs.getdecimal(table1.TableModel.Rows[j].Cells[11].Data.ToString())
                            , Basicfs.getdecimal(table1.TableModel.Rows[j].Cells[12].Data.ToString())
                            , Basicfs.getdecimal(table1.TableModel.Rows[j].Cells[13].Data.ToString()), ref sMsg);
                // Only a successful posting removes the row and adds the room id to the message
                // list. sMsg from a failure is not shown.
                if (bret)
                {
                    table1.BeginUpdate();
                    table1.TableModel.Rows.RemoveAt(j);
                    table1.EndUpdate();
                    if (sysmsg == "")
                    {
                        sysmsg = sysmsg + suserid;
                    }
                    else
                    {
                        sysmsg = sysmsg + "," + suserid;
                    }
                }
                #endregion
                #endregion
            }
            if (sysmsg != "")
                AppStart.fsApp.addmsg_swtx(sysmsg);
            table1.Enabled = true;
            BN_Find.Enabled = true;
            AppStart.ShowWaitPos(100);
            BN_plsf.Enabled = false;
            // Renumbers the remaining rows and recounts the checks; rooms that failed stay
            // checked.
            commonclass.BuildRowIndex(table1);
            checkTosum();
            AddMsg("批量收费完成!");
            AppStart.sysShowDialogBox = false;
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
            MessageBox.Show("批量收费操作执行完成!", "提示"
                , MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Posts one room's outstanding detail rows. It reserves ids for new records, gets one
        /// receipt number, and inside a single transaction copies each row to wg_feerecs_his as
        /// status 3, deletes the stored originals from wg_feerecs, and inserts one wg_feefph
        /// receipt. Any failure rolls back and returns false with smsg set.
        /// </summary>
        private bool ysdk(DateTime server_time, DataSet dsfeenoinfo_all, string spayment, string sfeeman,
            string suserid, string susername, decimal userzero, decimal dfeetotal, decimal dznjtotal, decimal dhztotal, decimal dystotal, ref string smsg)
        {
            // DataTable.Select returns an empty array when nothing matches, so the length check
            // handles a room with no unpaid records.
            DataRow[] drsf = feedtmx.Select("RM_ID='" + suserid + "'");
            if (drsf == null)
            {
                smsg = "未找到未收记录";
                return false;
            }
            if (drsf.Length < 1)
            {
                smsg = "未找到未收记录";
                return false;
            }
            // 手工单查看
            int nko = 0;
            // Counts detail rows without FS_ID, meaning records the calculators produced that are
            // not stored in wg_feerecs. Each one needs a new history id.
            for (int i = 0; i < drsf.Length; i++)
            {
                if (drsf[i]["FS_ID"].ToString() == "")
                {
                    nko++;
                }
            }

            string[] sedos = null;
            // 申请手工单序列
            if (nko > 0)
            {
                // Reserves one 14-character id per new record from the wg_feerecs_his sequence
                // before the transaction starts. One failure aborts before any write.
                sedos = new string[nko];
                for (int i = 0; i < nko; i++)
                {
                    if (!Dataapps.getsequence("wg_feerecs_his", 14, ref sedos[i]))
                    {
                        smsg = "收费流水号获取失败";
                        return false;
                    }
                }
            }

            // The text form of the chosen payment time, used for create_time, pay_time and the
            // receipt.
            string server_time_str = Basicfs.GetTimeString(server_time);

            string sfph_id = "";
            long lfph_id = 0;
            // 获取发票(收费序列号)
            if (!PrintReport.Get_fph_id(ref sfph_id, ref lfph_id))
            {
                smsg = "构造收费序列号失败";
                return false;
            }
            OdbcCommand comm3 = AppStart.DataResp.odbcconnection.CreateCommand();
            // The command must be assigned the open transaction, because ADO.NET does not allow a
            // command to run on a connection with a pending local transaction unless it is
            // enlisted in it.
            OdbcTransaction myOleDbTransaction_2 = AppStart.DataResp.odbcconnection.BeginTransaction();
            comm3.Connection = AppStart.DataResp.odbcconnection;
            comm3.Transaction = myOleDbTransaction_2;
            try
            {
                comm3.Parameters.Clear();
                int nph = 0;
                for (int i = 0; i < drsf.Length; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    // wg_feerecs
                    FeeRec fm = new FeeRec();
                    // Rows without FS_ID take the next reserved id and are marked fee_ishand "0".
                    // Rows with an existing FS_ID keep it and are marked "1".
                    string sblFSID = drsf[i]["FS_ID"].ToString();
                    if (sblFSID == "")
                    {
                        sblFSID = sedos[nph];
                        nph++;
                        fm.fee_ishand = "0";
                    }
                    else
                    {
                        fm.fee_ishand = "1";
                    }
                    string fee_style = "";
                    string fee_type = "";
                    // Fee style and type are filled only when exactly one fee item has this
                    // number; otherwise they are written as empty strings.
                    DataRow[] dr_0 = dsfeenoinfo_all.Tables[0].Select("FEE_NO='" + drsf[i]["FEE_NO"].ToString() + "'");
                    if (dr_0 != null)
                    {
                        if (dr_0.Length == 1)
                        {
                            fee_style = dr_0[0]["FEE_STYLE"].ToString();
                            fee_type = dr_0[0]["FEE_TYPE"].ToString();
                        }
                    }

                    fm.fs_id = sblFSID;
                    fm.create_man = sfeeman;
                    fm.create_time = server_time_str;
                    fm.end_time = drsf[i]["END_TIME"].ToString();
                    fm.fee_name = drsf[i]["FEE_NAME"].ToString();
                    fm.fee_no = drsf[i]["FEE_NO"].ToString();
                    // decimal.Parse throws on empty or non-numeric text. The catch below then
                    // rolls back everything for this room.
                    fm.fee_num = decimal.Parse(drsf[i]["FEE_NUM"].ToString());
                    fm.fee_price = decimal.Parse(drsf[i]["FEE_PRICE"].ToString());
                    fm.fee_style = fee_style;
                    fm.fee_bl = decimal.Parse(drsf[i]["FEE_BL"].ToString());
                    fm.fee_total = decimal.Parse(drsf[i]["FEE_TOTAL"].ToString());
                    fm.fee_type = fee_type;
                    fm.fph_id = sfph_id;
                    fm.last_num = decimal.Parse(drsf[i]["LAST_NUM"].ToString());
                    fm.pay_man = sfeeman;
                    fm.pay_time = server_time_str;
                    fm.rec_status = "3";
                    fm.rp_id = "";
                    fm.start_time = drsf[i]["START_TIME"].ToString();
                    fm.this_num = decimal.Parse(drsf[i]["THIS_NUM"].ToString());
                    fm.user_id = suserid;
                    fm.verify_man = "";
                    fm.verify_time = "";
                    fm.wglx_id = "";
                    fm.payment = spayment;
                    fm.fee_start = "";
                    fm.fee_end = "";
                    fm.ps_id = "";
                    fm.read_date = "";
                    fm.change_status = "";
                    fm.fee_youhui = new decimal(0.00);
                    fm.fee_zllater = decimal.Parse(drsf[i]["FEE_ZNJ"].ToString());
                    // Amount actually paid = total + late fee - discount, with the discount fixed
                    // at 0. For example, 120.00 + 3.60 - 0 = 123.60.
                    fm.fee_ss = fm.fee_total + fm.fee_zllater - fm.fee_youhui;
                    fm.fee_note = "";

                    comm3.Parameters.Clear();
                    // ODBC binds '?' placeholders by position, so the parameters below must be
                    // added in exactly the order of this column list; their names are not used for
                    // matching.
                    comm3.CommandText = "insert into wg_feerecs_his(fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, create_man, verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status, fee_classid, fee_status, fee_note, fee_youhui, fee_ss, fee_ishand, user_name) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    comm3.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = fm.fs_id;
                    comm3.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = fm.rp_id;
                    comm3.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = fm.fee_no;
                    comm3.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = fm.fee_name;
                    comm3.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = fm.user_id;
                    comm3.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = fm.wglx_id;
                    comm3.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = fm.start_time;
                    comm3.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = fm.end_time;
                    comm3.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = fm.last_num;
                    comm3.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = fm.this_num;
                    comm3.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = fm.fee_price;
                    comm3.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = fm.fee_num;
                    comm3.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = fm.fee_bl;
                    comm3.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = fm.fee_total;
                    comm3.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = fm.create_time;
                    comm3.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = fm.create_man;
                    comm3.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = fm.verify_time;
                    comm3.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = fm.verify_man;
                    comm3.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = fm.pay_time;
                    comm3.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = fm.pay_man;
                    comm3.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = fm.fee_style;
                    comm3.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = fm.fee_type;
                    comm3.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = fm.rec_status;
                    // The "SF" prefix must match the one on the wg_feefph receipt below so the
                    // history rows point to it.
                    comm3.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF" + fm.fph_id;
                    comm3.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = fm.payment;
                    comm3.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = fm.fee_start;
                    comm3.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = fm.fee_end;
                    comm3.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = fm.fee_zllater;
                    comm3.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = fm.ps_id;
                    comm3.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = fm.read_date;
                    comm3.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = fm.change_status;
                    comm3.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                    comm3.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                    comm3.Parameters.Add("@fee_note", OdbcType.VarChar, 50, "@fee_note").Value = fm.fee_note;
                    comm3.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = fm.fee_youhui;
                    comm3.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value = fm.fee_ss;
                    comm3.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = fm.fee_ishand;
                    comm3.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = susername;

                    if (comm3.ExecuteNonQuery() < 1)
                    {
                        smsg = "转存应收流水失败";
                        myOleDbTransaction_2.Rollback();
                        return false;
                    }
                    // 删除应收记录
                    if (drsf[i]["FS_ID"].ToString() != "")
                    {
                        comm3.Parameters.Clear();
                        comm3.CommandText = "delete from wg_feerecs where fs_id=?";
                        comm3.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = drsf[i]["FS_ID"].ToString();
                        if (comm3.ExecuteNonQuery() < 1)
                        {
                            smsg = "删除应收流水失败";
                            myOleDbTransaction_2.Rollback();
                            return false;
                        }
                    }
                }
                // 生成手工票据
                comm3.Parameters.Clear();
                // One receipt per room: fee_total is the payable amount and fee_total_ss adds the
                // late fee, for example 200.00 + 6.00 = 206.00. Discount is 0 and the
                // prepaid-deduction flag is "0".
                comm3.CommandText = "insert into wg_feefph(fph_id,user_id,pay_man,pay_time,last_tryzero,this_tryzero,fee_total,fee_total_ss,print_fpid,payment,fee_youhui,fee_zllater,fee_classid,fee_desp,fee_status,fee_man,fph_note,pay_isysdk,pay_ysdkfphid,user_name) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                comm3.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF" + sfph_id;
                comm3.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = suserid;
                comm3.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = sfeeman;
                comm3.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = server_time_str;
                comm3.Parameters.Add("@last_tryzero", OdbcType.Decimal, 0, "@last_tryzero").Value = userzero;
                comm3.Parameters.Add("@this_tryzero", OdbcType.Decimal, 0, "@this_tryzero").Value = userzero;   // 本次余量零点
                comm3.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = dfeetotal;
                comm3.Parameters.Add("@fee_total_ss", OdbcType.Decimal, 0, "@fee_total_ss").Value = (dfeetotal + dznjtotal);
                comm3.Parameters.Add("@print_fpid", OdbcType.VarChar, 20, "@print_fpid").Value = "";
                comm3.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = spayment;
                comm3.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = new decimal(0.00);
                comm3.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = dznjtotal;
                comm3.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                comm3.Parameters.Add("@fee_desp", OdbcType.VarChar, 100, "@fee_desp").Value = "";
                comm3.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                comm3.Parameters.Add("@fee_man", OdbcType.VarChar, 20, "@fee_man").Value = sfeeman;
                comm3.Parameters.Add("@fph_note", OdbcType.VarChar, 100, "@fph_note").Value = "";
                comm3.Parameters.Add("@pay_isysdk", OdbcType.VarChar, 20, "@pay_isysdk").Value = "0";
                comm3.Parameters.Add("@pay_ysdkfphid", OdbcType.VarChar, 20, "@pay_ysdkfphid").Value = "";
                comm3.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = susername;

                if (comm3.ExecuteNonQuery() < 1)
                {
                    smsg = "添加本次收费流水失败";
                    myOleDbTransaction_2.Rollback();
                    return false;
                }

                // The commit is reached only after every history insert, delete and the receipt
                // insert succeeded, so the room's records move together or not at all.
                myOleDbTransaction_2.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // Any exception in the loop or inserts, including parse errors, rolls back this
                // room and reports the exception message in smsg.
                smsg = "操作失败!" + ex.Message;
                myOleDbTransaction_2.Rollback();
                return false;
            }
        }
    }
}
