/*
 * Staff management window with two tabs: staff records in table7 and position (department) types
 * in table6. The constructor sets up both grid layouts, loads the positions, sets the status
 * combo, loads the staff, and then hides buttons the user has no permission for. Each list query
 * goes through AppStart.DataResp.Readdata into a DataSet and becomes XPTable rows. Every row
 * starts with a row number, a "1" marker and a checkbox, followed by data cells in a fixed column
 * order. Add, modify and delete handlers write through Dataapps and then patch the grid rows in
 * place instead of reloading. Selecting a position row reloads the staff list filtered to that
 * position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;



namespace BrasaTro
{
    public class frmyuangong : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Position grid. Cells 3 and 4 hold the position id and name, and the delete, modify and
        /// selection handlers read them by those fixed indexes.
        /// </summary>
        private XPTable.Models.Table table6;
        /// <summary>
        /// Staff grid. Cells 3 to 22 follow the column order set in InitDataGridView_staff. Cell 8
        /// (position id) and cell 9 (position name) are what a position rename patches.
        /// </summary>
        private XPTable.Models.Table table7;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem BN_Filter_STAFF;
        private DevComponents.DotNetBar.ButtonItem BN_Add_STAFF;
        private DevComponents.DotNetBar.ButtonItem BN_Del_STAFF;
        private DevComponents.DotNetBar.ButtonItem BN_Modify_STAFF;
        private DevComponents.DotNetBar.ButtonItem BN_Close3;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.Bar bar2;
        private DevComponents.DotNetBar.ButtonItem BN_Add_ZWLX;
        private DevComponents.DotNetBar.ButtonItem BN_Del_ZWLX;
        private DevComponents.DotNetBar.ButtonItem BN_Modify_ZWLX;
        private DevComponents.DotNetBar.ButtonItem BN_Close_it;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX t_key;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx t_ststatus_cx;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CustomTabControl customTabControl2;
        private System.Windows.Forms.TabPage tabPage2;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmyuangong));
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.table7 = new XPTable.Models.Table();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.t_ststatus_cx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.t_key = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.BN_Filter_STAFF = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Add_STAFF = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Del_STAFF = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Modify_STAFF = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Close3 = new DevComponents.DotNetBar.ButtonItem();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.customTabControl2 = new System.Windows.Forms.CustomTabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.table6 = new XPTable.Models.Table();
            this.bar2 = new DevComponents.DotNetBar.Bar();
            this.BN_Add_ZWLX = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Del_ZWLX = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Modify_ZWLX = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Close_it = new DevComponents.DotNetBar.ButtonItem();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table7)).BeginInit();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.tabControlPanel2.SuspendLayout();
            this.customTabControl2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Location = new System.Drawing.Point(-1, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(776, 390);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
            this.tabControl1.TabIndex = 66;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Text = "tabControl1";
            this.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.customTabControl1);
            this.tabControlPanel1.Controls.Add(this.groupPanel1);
            this.tabControlPanel1.Controls.Add(this.bar1);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(776, 365);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(234)))), ((int)(((byte)(238)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(112)))), ((int)(((byte)(116)))));
            this.tabControlPanel1.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // customTabControl1
            // 
            this.customTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.customTabControl1.HotTrack = true;
            this.customTabControl1.ItemSize = new System.Drawing.Size(84, 20);
            this.customTabControl1.Location = new System.Drawing.Point(5, 103);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(764, 254);
            this.customTabControl1.TabIndex = 88;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.table7);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(756, 225);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "员工档案列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // table7
            // 
            this.table7.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table7.GridLines = XPTable.Models.GridLines.Both;
            this.table7.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table7.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table7.Location = new System.Drawing.Point(6, 6);
            this.table7.Name = "table7";
            this.table7.Size = new System.Drawing.Size(744, 213);
            this.table7.TabIndex = 65;
            this.table7.Text = "table2";
            this.table7.KeyDown += new System.Windows.Forms.KeyEventHandler(this.table7_KeyDown);
            this.table7.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table7_SelectionChanged);
            this.table7.DoubleClick += new System.EventHandler(this.table7_DoubleClick);
            this.table7.EndSort += new XPTable.Events.ColumnEventHandler(this.table7_EndSort);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.t_ststatus_cx);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.t_key);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(5, 30);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(764, 67);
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
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 72;
            // 
            // t_ststatus_cx
            // 
            this.t_ststatus_cx.DisplayMember = "Text";
            this.t_ststatus_cx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_ststatus_cx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_ststatus_cx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_ststatus_cx.FormattingEnabled = true;
            this.t_ststatus_cx.Location = new System.Drawing.Point(279, 28);
            this.t_ststatus_cx.Name = "t_ststatus_cx";
            this.t_ststatus_cx.Size = new System.Drawing.Size(117, 22);
            this.t_ststatus_cx.TabIndex = 88;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.Location = new System.Drawing.Point(237, 31);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(37, 20);
            this.labelX1.TabIndex = 87;
            this.labelX1.Text = "状态";
            // 
            // t_key
            // 
            this.t_key.Border.Class = "TextBoxBorder";
            this.t_key.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_key.Location = new System.Drawing.Point(68, 29);
            this.t_key.MaxLength = 200;
            this.t_key.Name = "t_key";
            this.t_key.Size = new System.Drawing.Size(161, 21);
            this.t_key.TabIndex = 86;
            this.t_key.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_key_KeyDown);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX5.Location = new System.Drawing.Point(15, 31);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(49, 20);
            this.labelX5.TabIndex = 85;
            this.labelX5.Text = "关键字";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX3.ForeColor = System.Drawing.Color.Red;
            this.labelX3.Location = new System.Drawing.Point(5, 5);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(214, 18);
            this.labelX3.TabIndex = 12;
            this.labelX3.Text = "查询选项";
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
            this.bar1.AccessibleName = "DotNetBar Bar";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockLine = 1;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003SingleDot;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_Filter_STAFF,
            this.BN_Add_STAFF,
            this.BN_Del_STAFF,
            this.BN_Modify_STAFF,
            this.BN_Help,
            this.BN_Close3});
            this.bar1.Location = new System.Drawing.Point(1, 1);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(774, 25);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 66;
            this.bar1.TabStop = false;
            this.bar1.Text = "工具栏";
            // 
            // BN_Filter_STAFF
            // 
            this.BN_Filter_STAFF.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Filter_STAFF.GlobalName = "bBack";
            this.BN_Filter_STAFF.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Filter_STAFF.ImagePaddingHorizontal = 8;
            this.BN_Filter_STAFF.Name = "BN_Filter_STAFF";
            this.BN_Filter_STAFF.Text = "查询";
            this.BN_Filter_STAFF.Click += new System.EventHandler(this.BN_Filter_STAFF_Click);
            // 
            // BN_Add_STAFF
            // 
            this.BN_Add_STAFF.BeginGroup = true;
            this.BN_Add_STAFF.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Add_STAFF.GlobalName = "bForward";
            this.BN_Add_STAFF.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.BN_Add_STAFF.ImagePaddingHorizontal = 8;
            this.BN_Add_STAFF.Name = "BN_Add_STAFF";
            this.BN_Add_STAFF.Text = "添加";
            this.BN_Add_STAFF.Click += new System.EventHandler(this.BN_Add_STAFF_Click);
            // 
            // BN_Del_STAFF
            // 
            this.BN_Del_STAFF.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Del_STAFF.Enabled = false;
            this.BN_Del_STAFF.GlobalName = "bRefresh";
            this.BN_Del_STAFF.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.BN_Del_STAFF.ImagePaddingHorizontal = 8;
            this.BN_Del_STAFF.Name = "BN_Del_STAFF";
            this.BN_Del_STAFF.Text = "删除";
            this.BN_Del_STAFF.Click += new System.EventHandler(this.BN_Del_STAFF_Click);
            // 
            // BN_Modify_STAFF
            // 
            this.BN_Modify_STAFF.BeginGroup = true;
            this.BN_Modify_STAFF.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Modify_STAFF.Enabled = false;
            this.BN_Modify_STAFF.GlobalName = "bHome";
            this.BN_Modify_STAFF.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.BN_Modify_STAFF.ImagePaddingHorizontal = 8;
            this.BN_Modify_STAFF.Name = "BN_Modify_STAFF";
            this.BN_Modify_STAFF.Text = "修改";
            this.BN_Modify_STAFF.Click += new System.EventHandler(this.BN_Modify_STAFF_Click);
            // 
            // BN_Close3
            // 
            this.BN_Close3.BeginGroup = true;
            this.BN_Close3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Close3.GlobalName = "bPrint";
            this.BN_Close3.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Close3.ImagePaddingHorizontal = 8;
            this.BN_Close3.Name = "BN_Close3";
            this.BN_Close3.Text = "关闭";
            this.BN_Close3.Click += new System.EventHandler(this.BN_Close3_Click);
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "员工档案";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.customTabControl2);
            this.tabControlPanel2.Controls.Add(this.bar2);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(776, 365);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(234)))), ((int)(((byte)(238)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(215)))), ((int)(((byte)(224)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(112)))), ((int)(((byte)(116)))));
            this.tabControlPanel2.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom | DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right;
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // customTabControl2
            // 
            this.customTabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customTabControl2.Controls.Add(this.tabPage2);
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
            this.customTabControl2.ItemSize = new System.Drawing.Size(60, 20);
            this.customTabControl2.Location = new System.Drawing.Point(5, 33);
            this.customTabControl2.Name = "customTabControl2";
            this.customTabControl2.SelectedIndex = 0;
            this.customTabControl2.Size = new System.Drawing.Size(767, 325);
            this.customTabControl2.TabIndex = 55;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.table6);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(759, 296);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "岗位列表";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // table6
            // 
            this.table6.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table6.GridLines = XPTable.Models.GridLines.Both;
            this.table6.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table6.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table6.Location = new System.Drawing.Point(6, 6);
            this.table6.Name = "table6";
            this.table6.Size = new System.Drawing.Size(749, 284);
            this.table6.TabIndex = 54;
            this.table6.Text = "table1";
            this.table6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.table6_KeyDown);
            this.table6.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table6_SelectionChanged);
            this.table6.DoubleClick += new System.EventHandler(this.table6_DoubleClick);
            this.table6.EndSort += new XPTable.Events.ColumnEventHandler(this.table6_EndSort);
            // 
            // bar2
            // 
            this.bar2.AccessibleDescription = "DotNetBar Bar (bar2)";
            this.bar2.AccessibleName = "DotNetBar Bar";
            this.bar2.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar2.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar2.DockLine = 1;
            this.bar2.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar2.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003SingleDot;
            this.bar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_Add_ZWLX,
            this.BN_Del_ZWLX,
            this.BN_Modify_ZWLX,
            this.BN_Close_it});
            this.bar2.Location = new System.Drawing.Point(1, 1);
            this.bar2.Name = "bar2";
            this.bar2.Size = new System.Drawing.Size(774, 25);
            this.bar2.Stretch = true;
            this.bar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar2.TabIndex = 48;
            this.bar2.TabStop = false;
            this.bar2.Text = "工具栏";
            // 
            // BN_Add_ZWLX
            // 
            this.BN_Add_ZWLX.BeginGroup = true;
            this.BN_Add_ZWLX.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Add_ZWLX.GlobalName = "bForward";
            this.BN_Add_ZWLX.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.BN_Add_ZWLX.ImagePaddingHorizontal = 8;
            this.BN_Add_ZWLX.Name = "BN_Add_ZWLX";
            this.BN_Add_ZWLX.Text = "添加";
            this.BN_Add_ZWLX.Click += new System.EventHandler(this.BN_Add_ZWLX_Click);
            // 
            // BN_Del_ZWLX
            // 
            this.BN_Del_ZWLX.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Del_ZWLX.Enabled = false;
            this.BN_Del_ZWLX.GlobalName = "bRefresh";
            this.BN_Del_ZWLX.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.BN_Del_ZWLX.ImagePaddingHorizontal = 8;
            this.BN_Del_ZWLX.Name = "BN_Del_ZWLX";
            this.BN_Del_ZWLX.Text = "删除";
            this.BN_Del_ZWLX.Click += new System.EventHandler(this.BN_Del_ZWLX_Click);
            // 
            // BN_Modify_ZWLX
            // 
            this.BN_Modify_ZWLX.BeginGroup = true;
            this.BN_Modify_ZWLX.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Modify_ZWLX.Enabled = false;
            this.BN_Modify_ZWLX.GlobalName = "bHome";
            this.BN_Modify_ZWLX.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.BN_Modify_ZWLX.ImagePaddingHorizontal = 8;
            this.BN_Modify_ZWLX.Name = "BN_Modify_ZWLX";
            this.BN_Modify_ZWLX.Text = "修改";
            this.BN_Modify_ZWLX.Click += new System.EventHandler(this.BN_Modify_ZWLX_Click);
            // 
            // BN_Close_it
            // 
            this.BN_Close_it.BeginGroup = true;
            this.BN_Close_it.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Close_it.GlobalName = "bPrint";
            this.BN_Close_it.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Close_it.ImagePaddingHorizontal = 8;
            this.BN_Close_it.Name = "BN_Close_it";
            this.BN_Close_it.Text = "关闭";
            this.BN_Close_it.Click += new System.EventHandler(this.BN_Close_it_Click);
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "岗位[部门]";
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
            // frmyuangong
            // 
            this.ClientSize = new System.Drawing.Size(775, 391);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmyuangong";
            this.Text = "员工管理";
            this.Load += new System.EventHandler(this.frmyuangong_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table7)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.tabControlPanel2.ResumeLayout(false);
            this.customTabControl2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion      

   
        /// <summary>
        /// Built once from this form's name. Its power_delete, power_insert and power_modify flags
        /// are read by setpower and by the double-click and Delete-key handlers, where 0 means the
        /// action is not allowed.
        /// </summary>
        PagePower pagepower = new PagePower("frmyuangong");
        public frmyuangong()
        {
            // Windows 窗体设计器支持所必需的
            InitializeComponent();
            // Both column models must exist before any rows are loaded, because the row builders
            // add cells by position to match these columns.
            InitDataGridView_zwlx(table6);
            InitDataGridView_staff(table7);
            List_zwlx();

            // The status combo is set to 在职 before the first staff load, so the list opens
            // with the status filter the combo shows.
            t_ststatus_cx.Items.Clear();
            t_ststatus_cx.Items.Add("全部");
            t_ststatus_cx.Items.Add("在职");
            t_ststatus_cx.Items.Add("离职");
            t_ststatus_cx.SelectedIndex = 1;
            List_staff("","");
            // Runs after the lists are loaded and only changes button visibility, so the loaded
            // data is the same whatever the permissions are.
            setpower();
            //最大化
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
        }

       

        private void frmyuangong_Load(object sender, EventArgs e)
        {
            // Maximizing in Load keeps the window filling the screen even if the constructor's
            // size is later changed by the parent.
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        ///  设置权限
        /// </summary>
        private void setpower()
        {
            // Each flag hides the matching button on both tabs. Hiding works here because the
            // selection handlers only toggle Enabled, which does not make a hidden button visible
            // again.
            if (pagepower.power_delete == 0)
            {   //不可删除
                BN_Del_STAFF.Visible = false;
                BN_Del_ZWLX.Visible = false;
            }

            if (pagepower.power_insert == 0)
            {   //不可新增
                BN_Add_STAFF.Visible = false;
                BN_Add_ZWLX.Visible = false;
            }
            if (pagepower.power_modify == 0)
            {   //不可修改
                BN_Modify_STAFF.Visible = false;
                BN_Modify_ZWLX.Visible = false;
            }
        }

        private void tsb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        /// <summary>
        ///  设置部门职务列表
        /// </summary>
        /// <param name="selectTable"></param>

        private void InitDataGridView_zwlx(XPTable.Models.Table selectTable)
        {

            // BeginUpdate/EndUpdate brackets the column and model swap so the grid redraws once.
            selectTable.BeginUpdate();
            // Column order here must match the cell order built in List_zwlx and
            // BN_Add_ZWLX_Click. The handlers read the position id from index 3 and the name from
            // index 4.
            selectTable.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false,"",0),
				 commonclass.getTextcolumn("记录状态", 60, 1, false, false,false,"",1 ),
				 commonclass.getCheckBoxColumn("选择", 40, 1, true, false,false,"",2 ),
                 commonclass.getTextcolumn("编码", 60, 1, false, false, false,"zwlx_id",3),
                 commonclass.getTextcolumn("名称", 200, 0, false, true, true,"zwlx_name",4)	,		
            });
            selectTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            // An empty model is installed now so that BN_Add_ZWLX_Click can call Rows.Add even
            // when List_zwlx finds no positions and leaves the model untouched.
            selectTable.TableModel = new XPTable.Models.TableModel();
            selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            selectTable.FullRowSelect = true;
            selectTable.NoItemsText = "";
            selectTable.EndUpdate();
        }

        /// <summary>
        ///  部门职务列表
        /// </summary>
        private void List_zwlx()
        {
            DataSet ds = new DataSet();
            // Reads every position ordered by id. The returned count sizes the row array below.
            int recordcount = AppStart.DataResp.Readdata("select * from bas_zwlx order by zwlx_id", ref ds);

            // With zero rows the method returns before touching table6, so whatever the grid
            // showed before stays in place and is not cleared.
            if (recordcount < 1) return;
            XPTable.Models.Row[] rows;
            rows = new XPTable.Models.Row[recordcount];
            for (int i = 0; i < recordcount; i++)
            {
                // Lets queued window messages run while each row is built, which keeps the window
                // responsive on long lists.
                System.Windows.Forms.Application.DoEvents();
                rows[i] = new XPTable.Models.Row();
                rows[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                // The "1" marker and the unchecked checkbox cell fill columns 1 and 2, so that the
                // data starts at index 3 as the column model expects.
                rows[i].Cells.Add(new XPTable.Models.Cell("1"));
                rows[i].Cells.Add(new XPTable.Models.Cell("", true));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["zwlx_id"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["zwlx_name"].ToString()));
            }
            table6.BeginUpdate();
            // Replacing the whole TableModel drops the current selection. RowHeight has to be set
            // again on the new model.
            table6.TableModel = new XPTable.Models.TableModel(rows);
            table6.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table6.EndUpdate();
        }



        /// <summary>
        ///  初始化员工列表
        /// </summary>
        /// <param name="selectTable"></param>
        private void InitDataGridView_staff(XPTable.Models.Table selectTable)
        {

            selectTable.BeginUpdate();
            // Defines 23 columns, indexes 0 to 22. The last argument of each entry equals its
            // position, and List_staff, the add row and the modify handler all rely on this exact
            // order.
            selectTable.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false,"",0),
				 commonclass.getTextcolumn("记录状态", 60, 1, false, false,false,"",1 ),
				 commonclass.getCheckBoxColumn("选择", 40, 1, true, false,false,"",2 ),
                 commonclass.getTextcolumn("员工序列号", 100, 1, false, false,true,"st_id",3 ),
                 commonclass.getTextcolumn("员工姓名", 100, 1, false, true,true,"st_name",4 ),
                 commonclass.getTextcolumn("工号", 100, 1, false, true,true,"st_workid",5 ),
                 commonclass.getTextcolumn("状态", 50, 1, false, true,true,"st_status",6 ),
                 commonclass.getTextcolumn("性别", 60, 1, false, true,true,"st_sex",7 ),
				 commonclass.getTextcolumn("职务编码", 60, 1, false, false,true,"zwlx_id",8 ),
                 commonclass.getTextcolumn("岗位[部门]", 100, 1, false, true,true,"zwlx_name",9 ),
                 commonclass.getTextcolumn("工作时间", 80, 1, false, true,true,"st_startworktime",10 ),
                 commonclass.getTextcolumn("基本工资", 80, 2, false, true,true,"st_basfee",11 ),
                 commonclass.getTextcolumn("身份证号", 140, 1, false, true,true,"st_identitycard",12 ),
                 commonclass.getTextcolumn("生日", 80, 1, false, true,true,"st_birthday",13 ),
                 commonclass.getTextcolumn("联系电话", 100, 1, false, true,true,"st_tel",14 ),
                 commonclass.getTextcolumn("家庭地址", 150, 0, false, true,true,"st_addrhome",15 ),
                 commonclass.getTextcolumn("暂住地址", 150, 0, false, true,true,"st_addrnow",16 ),
                 commonclass.getTextcolumn("手机", 100, 1, false, true,true,"st_mobile",17 ),
                 commonclass.getTextcolumn("QQ号码", 100, 0, false, true,true,"st_qq",18 ),
                 commonclass.getTextcolumn("电子邮箱", 150, 1, false, true,true,"st_email",19 ),
                 commonclass.getTextcolumn("工资系数", 80, 1, false, true,true,"st_xs",20 ),
                 commonclass.getTextcolumn("离职时间", 100, 1, false, true,true,"st_workendtime",21 ),
                 commonclass.getTextcolumn("备注", 180, 0, false, true,true,"st_note",22 ),	
            });
            selectTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            selectTable.TableModel = new XPTable.Models.TableModel();
            selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            selectTable.FullRowSelect = true;
            selectTable.NoItemsText = "";
            selectTable.EndUpdate();
        }
        /// <summary>
        ///  员工列表
        /// </summary>
        private void List_staff(string s_and, string s_filter)
        {
            // The staff grid is cleared first, so a query that returns no rows leaves it empty.
            // List_zwlx behaves differently and keeps old rows.
            commonclass.ResetTable(table7, commonclass.TableRowDefaultHeight, "");
            string sql = "";
            sql = "select ";
            sql = sql + "bas_staff.st_id as st_id,";
            sql = sql + "bas_staff.st_name as st_name,";
            sql = sql + "bas_staff.st_sex as st_sex,";
            sql = sql + "bas_staff.zwlx_id as zwlx_id,";
            sql = sql + "bas_staff.st_status as st_status,";
            sql = sql + "bas_staff.st_workid as st_workid,";
            sql = sql + "bas_staff.st_startworktime as st_startworktime,";
            sql = sql + "bas_staff.st_basfee as st_basfee,";
            sql = sql + "bas_staff.st_identitycard as st_identitycard,";
            sql = sql + "bas_staff.st_birthday as st_birthday,";
            sql = sql + "bas_staff.st_tel as st_tel,";
            sql = sql + "bas_staff.st_mobile as st_mobile,";
            sql = sql + "bas_staff.st_qq as st_qq,";
            sql = sql + "bas_staff.st_email as st_email,";
            sql = sql + "bas_staff.st_xs as st_xs,";
            sql = sql + "bas_staff.st_workendtime as st_workendtime,";
            sql = sql + "bas_staff.st_addrhome as st_addrhome,";
            sql = sql + "bas_staff.st_addrnow as st_addrnow,";
            sql = sql + "bas_staff.st_note as st_note,";
            sql = sql + "bas_staff.st_kqpass as st_kqpass,";
            // The join condition in the WHERE clause drops any staff record whose zwlx_id has no
            // matching bas_zwlx row. st_kqpass is selected but never shown in the grid.
            sql = sql + "bas_zwlx.zwlx_name as zwlx_name ";
            sql = sql + "from bas_staff, bas_zwlx ";
            sql = sql + "where bas_staff.zwlx_id = bas_zwlx.zwlx_id ";
            // s_and is appended directly after the join condition, so it must start with " and ".
            // For example, table6_SelectionChanged passes " and bas_staff.zwlx_id='…'".
            if (s_and != "") sql = sql + s_and;
            // The status filter is read from the combo on every call. Index 0 (全部) adds no
            // condition, index 1 keeps 在职 and index 2 keeps 离职.
            if (t_ststatus_cx.SelectedIndex == 1)
            {
                sql = sql + "and bas_staff.st_status='在职' ";
            }
            else if (t_ststatus_cx.SelectedIndex == 2)
            {
                sql = sql + "and bas_staff.st_status='离职' ";
            }
            if (s_filter != "")
            {
                // With a keyword, the query is wrapped as derived table T and OR-matches the
                // keyword as a substring of 19 columns. For example, a keyword of "13" keeps any
                // row with "13" anywhere in a phone, id, date and so on. Callers must already have
                // doubled any single quotes.
                sql = string.Format("select * from ({0}) T where st_id like '%{1}%' or st_name like '%{2}%' or st_sex like '%{3}%' or zwlx_name like '%{4}%' or st_startworktime like '%{5}%' or st_basfee like '%{6}%' or st_identitycard like '%{7}%' or st_birthday like '%{8}%' or st_tel like '%{9}%' or st_addrhome like '%{10}%' or st_addrnow like '%{11}%' or st_note like '%{12}%' or st_workid like '%{13}%' or st_status like '%{14}%' or st_mobile like '%{15}%' or st_qq like '%{16}%' or st_email like '%{17}%' or st_xs like '%{18}%' or st_workendtime like '%{19}%'",sql,s_filter,s_filter,s_filter,s_filter,s_filter,s_filter,s_filter,s_filter,s_filter,s_filter,s_filter,s_filter,s_filter,s_filter,s_filter,s_filter,s_filter,s_filter,s_filter);
                // Outside T the column is reached as plain st_id, because the bas_staff prefix is
                // not visible from the outer query.
                sql = sql + " order by st_id";
            }
            else
            {
                sql = sql + " order by bas_staff.st_id";
            }
            DataSet ds = new DataSet();
            int recordcount = AppStart.DataResp.Readdata(sql,ref ds);

            if (recordcount < 1) return;
            XPTable.Models.Row[] rows;
            rows = new XPTable.Models.Row[recordcount];
            // Cells are read by column name, so the SELECT order does not matter. The order in
            // which cells are added must match the column indexes in InitDataGridView_staff.
            for (int i = 0; i < recordcount; i++)
            {
                rows[i] = new XPTable.Models.Row();
                rows[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell("1"));
                rows[i].Cells.Add(new XPTable.Models.Cell("", true));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_id"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_name"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_workid"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_status"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_sex"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["zwlx_id"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["zwlx_name"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_startworktime"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_basfee"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_identitycard"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_birthday"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_tel"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_addrhome"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_addrnow"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_mobile"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_qq"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_email"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_xs"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_workendtime"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_note"].ToString()));
            }
            table7.BeginUpdate();
            table7.TableModel = new XPTable.Models.TableModel(rows);
            table7.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table7.EndUpdate();
        }      
       



        private void BN_Add_ZWLX_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Opens a blank input dialog. The entered name is read from f3.t_input after OK.
            frmzwlx f3 = new frmzwlx("添加岗位类型", "岗位类型", "", 20);
            this.Cursor = Cursors.Arrow;
            // sysShowDialogBox is set while the dialog is open and cleared on both the OK and the
            // cancel branch.
            AppStart.sysShowDialogBox = true;
            if (f3.ShowDialog() == DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                rec_zwlx recwk;
                recwk = new rec_zwlx();
                recwk.zwlx_name = f3.t_input.Text;
                // Passed by ref because the new row below uses recwk.zwlx_id after the call. A
                // result of 1 is success, and any other value is passed to get_msg to build the
                // error text.
                int result = Dataapps.zwlx_add(ref recwk);
                if (result != 1)
                {
                    MessageBox.Show("添加失败!" + Dataapps.get_msg("岗位类型", recwk.zwlx_name, result), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //显示
                table6.BeginUpdate();
                XPTable.Models.Row myrow;
                // The blank first cell is the row number, and "0" leaves the checkbox unchecked.
                // BuildRowIndex is called after every add, remove or sort and handles the blank
                // number cell.
                myrow = new XPTable.Models.Row(new string[] { "", "1", "0", recwk.zwlx_id, recwk.zwlx_name });
                table6.TableModel.Rows.Add(myrow);
                table6.EnsureVisible(table6.TableModel.Rows.Count - 1, 0);
                table6.EndUpdate();
                commonclass.BuildRowIndex(table6);
            }
            else
            {
                AppStart.sysShowDialogBox = false;
            }
        }

        private void BN_Del_ZWLX_Click(object sender, EventArgs e)
        {
            // Only the first selected row is acted on, even if several are selected.
            int[] intcurindex = table6.SelectedIndicies;
            if (intcurindex == null) return;
            if (intcurindex.Length < 1) return;
            //部门(职务)
            rec_zwlx recwk = new rec_zwlx();
            recwk.zwlx_id = table6.TableModel.Rows[intcurindex[0]].Cells[3].Text;
            recwk.zwlx_name = table6.TableModel.Rows[intcurindex[0]].Cells[4].Text;

            if (commonclass.Ask_ConfirmDel(string.Format("删除部门(岗位)类型<{0}>,确认吗?", recwk.zwlx_name)) == false) return;
            DataSet ds = new DataSet();
            // Refuses the delete when any staff record still references this position id. Single
            // quotes in the id are doubled before it goes into the literal.
            if (AppStart.DataResp.Readdata("select top 1 * from bas_staff where zwlx_id='" + recwk.zwlx_id.Replace("'", "''") + "'", ref ds) == 1)
            {
                MessageBox.Show(string.Format("已存在属于<{0}>部门(岗位)的员工,不能删除!", recwk.zwlx_name), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            int result = Dataapps.zwlx_del(recwk);
            this.Cursor = Cursors.Arrow;
            if (result != 1)
            {
                MessageBox.Show("删除失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //从界面删除
            table6.BeginUpdate();
            // Removes by the index captured before the confirm dialog and the database call.
            table6.TableModel.Rows.RemoveAt(intcurindex[0]);
            table6.EndUpdate();
            commonclass.BuildRowIndex(table6);
            // Reloads the unfiltered staff list, because the staff grid may have been filtered to
            // the position that was just deleted.
            List_staff("", "");
            // The deleted row was the selection, so both buttons are turned off until a new row is
            // selected.
            BN_Del_ZWLX.Enabled = false;
            BN_Modify_ZWLX.Enabled = false;
        }

        private void BN_Modify_ZWLX_Click(object sender, EventArgs e)
        {
            int[] intcurindex = table6.SelectedIndicies;
            if (intcurindex == null) return;
            if (intcurindex.Length < 1) return;

            rec_zwlx recwk = new rec_zwlx();
            recwk.zwlx_id = table6.TableModel.Rows[intcurindex[0]].Cells[3].Text;
            recwk.zwlx_name = table6.TableModel.Rows[intcurindex[0]].Cells[4].Text;
            //显示修改界面

            this.Cursor = Cursors.WaitCursor;
            AppStart.sysShowDialogBox = true;
            // The dialog opens prefilled with the current name. The wait cursor stays on while it
            // is shown and is reset on every exit path.
            frmzwlx f3 = new frmzwlx("修改岗位类型", "岗位类型", recwk.zwlx_name, 20);
            //设定原值

            if (f3.ShowDialog() == DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                //界面未变化
                if (recwk.zwlx_name == f3.t_input.Text)
                {
                    this.Cursor = Cursors.Arrow;
                    return;
                }

                recwk.zwlx_name = f3.t_input.Text;

                int result = Dataapps.zwlx_modify(recwk);
                if (result != 1)
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("修改失败!" + Dataapps.get_msg("岗位类型", recwk.zwlx_name, result), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Updates only the name cell. The position id in cell 3 does not change on a
                // rename.
                table6.TableModel.Rows[intcurindex[0]].Cells[4].Text = recwk.zwlx_name;
                //表2
                if (table7.TableModel != null)
                {
                    if (table7.TableModel.Rows.Count > 0)
                    {
                        // Patches cell 9 of every staff row whose position id (cell 8) matches, so
                        // the staff tab shows the new name without querying again.
                        for (int i = 0; i < table7.TableModel.Rows.Count; i++)
                        {
                            System.Windows.Forms.Application.DoEvents();
                            if (table7.TableModel.Rows[i].Cells[8].Text == recwk.zwlx_id)
                            {
                                table7.TableModel.Rows[i].Cells[9].Text = recwk.zwlx_name;
                            }
                        }

                    }
                }
                BN_Del_ZWLX.Enabled = false;
                BN_Modify_ZWLX.Enabled = false;
                this.Cursor = Cursors.Arrow;

            }
            else
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
            }
        }

        private void table6_DoubleClick(object sender, EventArgs e)
        {
            // The modify button may be hidden, but this handler calls its click method directly,
            // so the permission flag is checked again here.
            if (pagepower.power_modify == 0) return;
            BN_Modify_ZWLX_Click(null, null);
        }

        private void table6_KeyDown(object sender, KeyEventArgs e)
        {
            if (pagepower.power_delete == 0) return;
            // Delete is checked with the same permission rule as the hidden delete button, because
            // this path calls its handler directly.
            if (e.KeyCode == Keys.Delete) BN_Del_ZWLX_Click(null, null);

        }

        private void table6_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Sorting moves rows, so the row-number column is rebuilt to count from the top again.
            commonclass.BuildRowIndex(table6);
        }

        private void table6_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            // With no selection, the staff list returns to unfiltered (still within the status
            // combo's filter) and the position buttons are disabled. With a selection, the staff
            // list shows only that position's staff.
            int[] intcurindex = table6.SelectedIndicies;
            if (intcurindex == null)
            {
                List_staff("", "");
                BN_Del_ZWLX.Enabled = false;
                BN_Modify_ZWLX.Enabled = false;
                return;
            }
            if (intcurindex.Length < 1)
            {
                List_staff("", "");
                BN_Del_ZWLX.Enabled = false;
                BN_Modify_ZWLX.Enabled = false;
                return;
            }
            string s_zwlx_id = table6.TableModel.Rows[intcurindex[0]].Cells[3].Text;
            // Builds the " and …" fragment that List_staff expects, with single quotes in the id
            // doubled.
            List_staff(" and bas_staff.zwlx_id='" + s_zwlx_id.Replace("'", "''") + "'", "");
            BN_Del_ZWLX.Enabled = true;
            BN_Modify_ZWLX.Enabled = true;
        }

        private void BN_Add_STAFF_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            frmbasstaff f3 = new frmbasstaff("添加员工资料");
            f3.CLR_START_TIME();
            this.Cursor = Cursors.Arrow;
            if (f3.ShowDialog() != DialogResult.OK) return;
            rec_staff recst = new rec_staff();
            // The position id comes from t_gwid, and the displayed position name comes from the
            // dialog control named zwlx_id.
            recst.zwlx_id = f3.t_gwid.Text;
            recst.zwlx_name = f3.zwlx_id.Text;
            recst.st_name = f3.st_name.Text;
            recst.st_workid = f3.st_workid.Text;
            recst.st_status = f3.st_status.Text;
            recst.st_sex = f3.st_sex.Text;
            recst.st_startworktime = f3.st_startworktime.Text;
            recst.st_basfee = f3.st_basfee.Text;
            recst.st_identitycard = f3.st_identitycard.Text;
            recst.st_birthday = f3.st_birthday.Text;
            recst.st_tel = f3.st_tel.Text;
            recst.st_addrhome = f3.st_addrhome.Text;
            recst.st_addrnow = f3.st_addrnow.Text;
            recst.st_note = f3.st_note.Text;
            // A new staff record starts with this attendance password; a modify keeps the stored one.
            recst.st_kqpass = "666666";
            recst.st_mobile = f3.st_mobile.Text;
            recst.st_qq = f3.st_qq.Text;
            recst.st_email = f3.st_email.Text;
            recst.st_xs = f3.st_xs.Text;
            recst.st_workendtime = f3.st_workendtime.Text;

            // Passed by ref because recst.st_id is read afterwards for the new grid row. Any
            // result other than 1 is a failure and is described by get_msg.
            int result = Dataapps.staff_add(ref recst);
            if (result != 1)
            {
                MessageBox.Show("添加失败!" + Dataapps.get_msg("员工", recst.st_name, result), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //添加到显示
            table7.BeginUpdate();
            XPTable.Models.Row row;
            // The array order must match the staff columns: id at 3, position id and name at 8 and
            // 9, and note last at 22.
            row = new XPTable.Models.Row(new string[] {"",
				"1",
				"0", 
				recst.st_id,
				recst.st_name,
                recst.st_workid,
                recst.st_status,
                recst.st_sex,
                recst.zwlx_id,
                recst.zwlx_name,
                recst.st_startworktime,
                recst.st_basfee,
                recst.st_identitycard,
                recst.st_birthday,
                recst.st_tel,
                recst.st_addrhome,
                recst.st_addrnow,
                recst.st_mobile,
                recst.st_qq,
                recst.st_email,
                recst.st_xs,
                recst.st_workendtime,
                recst.st_note
			});
            // The new row is appended whatever the current position or status filter is. It may
            // therefore show rows that a fresh List_staff call would leave out.
            table7.TableModel.Rows.Add(row);
            table7.EnsureVisible(table7.TableModel.Rows.Count - 1, 0);
            table7.EndUpdate();
            commonclass.BuildRowIndex(table7);

        }

        private void BN_Del_STAFF_Click(object sender, EventArgs e)
        {
            int[] intcurindex = table7.SelectedIndicies;
            if (intcurindex == null) return;
            if (intcurindex.Length < 1) return;
            //检记录
            rec_staff recst = new rec_staff();
            recst.st_id = table7.TableModel.Rows[intcurindex[0]].Cells[3].Text;
            recst.st_name = table7.TableModel.Rows[intcurindex[0]].Cells[4].Text;


            if (commonclass.Ask_ConfirmDel(string.Format("删除员工资料<{0}>,确认吗?", recst.st_name)) == false) return;
            DataSet ds = new DataSet();
            // Refuses the delete when any row in T_repare has Repare_man equal to this staff id.
            if (AppStart.DataResp.Readdata("select top 1 * from T_repare where Repare_man='" + recst.st_id.Replace("'", "''") + "'", ref ds) == 1)
            {
                MessageBox.Show(string.Format("员工<{0}>存在维修记录,不能删除!", recst.st_name), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //处理
            this.Cursor = Cursors.WaitCursor;
            int result = Dataapps.staff_del(recst);
            this.Cursor = Cursors.Arrow;
            if (result != 1)
            {
                MessageBox.Show("删除失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //从显示上删除

            table7.BeginUpdate();
            // Removes by the index captured before the confirm dialog and the database call.
            table7.TableModel.Rows.RemoveAt(intcurindex[0]);
            table7.EndUpdate();
            commonclass.BuildRowIndex(table7);
            BN_Del_STAFF.Enabled = false;
            BN_Modify_STAFF.Enabled = false;
        }

        private void BN_Modify_STAFF_Click(object sender, EventArgs e)
        {
            int[] intcurindex = table7.SelectedIndicies;
            if (intcurindex == null) return;
            if (intcurindex.Length < 1) return;

            rec_staff recst = new rec_staff();
            // All cells are copied into recst so that the edit dialog can open prefilled with the
            // row's current values.
            recst.st_id = table7.TableModel.Rows[intcurindex[0]].Cells[3].Text;
            recst.st_name = table7.TableModel.Rows[intcurindex[0]].Cells[4].Text;
            recst.st_workid = table7.TableModel.Rows[intcurindex[0]].Cells[5].Text;
            recst.st_status = table7.TableModel.Rows[intcurindex[0]].Cells[6].Text;
            recst.st_sex = table7.TableModel.Rows[intcurindex[0]].Cells[7].Text;
            recst.zwlx_id = table7.TableModel.Rows[intcurindex[0]].Cells[8].Text;
            recst.zwlx_name = table7.TableModel.Rows[intcurindex[0]].Cells[9].Text;
            recst.st_startworktime = table7.TableModel.Rows[intcurindex[0]].Cells[10].Text;
            recst.st_basfee = table7.TableModel.Rows[intcurindex[0]].Cells[11].Text;
            recst.st_identitycard = table7.TableModel.Rows[intcurindex[0]].Cells[12].Text;
            recst.st_birthday = table7.TableModel.Rows[intcurindex[0]].Cells[13].Text;
            recst.st_tel = table7.TableModel.Rows[intcurindex[0]].Cells[14].Text;
            recst.st_addrhome = table7.TableModel.Rows[intcurindex[0]].Cells[15].Text;
            recst.st_addrnow = table7.TableModel.Rows[intcurindex[0]].Cells[16].Text;
            recst.st_mobile = table7.TableModel.Rows[intcurindex[0]].Cells[17].Text;
            recst.st_qq = table7.TableModel.Rows[intcurindex[0]].Cells[18].Text;
            recst.st_email = table7.TableModel.Rows[intcurindex[0]].Cells[19].Text;
            recst.st_xs = table7.TableModel.Rows[intcurindex[0]].Cells[20].Text;
            recst.st_workendtime = table7.TableModel.Rows[intcurindex[0]].Cells[21].Text;
            recst.st_note = table7.TableModel.Rows[intcurindex[0]].Cells[22].Text;
            //显示修改界面

            this.Cursor = Cursors.WaitCursor;
            frmbasstaff f3 = new frmbasstaff("修改员工资料", recst);
            AppStart.sysShowDialogBox = true;
            if (f3.ShowDialog() != DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }

            AppStart.sysShowDialogBox = false;
            recst.zwlx_id = f3.t_gwid.Text;
            recst.zwlx_name = f3.zwlx_id.Text;
            recst.st_name = f3.st_name.Text;
            recst.st_workid = f3.st_workid.Text;
            recst.st_status = f3.st_status.Text;
            recst.st_sex = f3.st_sex.Text;
            recst.st_startworktime = f3.st_startworktime.Text;
            recst.st_basfee = f3.st_basfee.Text;
            recst.st_identitycard = f3.st_identitycard.Text;
            recst.st_birthday = f3.st_birthday.Text;
            recst.st_tel = f3.st_tel.Text;
            recst.st_addrhome = f3.st_addrhome.Text;
            recst.st_addrnow = f3.st_addrnow.Text;
            recst.st_note = f3.st_note.Text;
            DataSet dskq = new DataSet();
            // The grid does not carry st_kqpass, so the stored value is re-read with st_id passed
            // as the ? parameter. This lets the update keep it. If no row is found,
            // recst.st_kqpass keeps the value rec_staff starts with.
            if (DataParam.Readdata("select st_kqpass from bas_staff where st_id=?", ref dskq, recst.st_id) > 0)
                recst.st_kqpass = dskq.Tables[0].Rows[0]["st_kqpass"].ToString();
            recst.st_mobile = f3.st_mobile.Text;
            recst.st_qq = f3.st_qq.Text;
            recst.st_email = f3.st_email.Text;
            recst.st_xs = f3.st_xs.Text;
            recst.st_workendtime = f3.st_workendtime.Text;
            int result = Dataapps.staff_modify(recst);
            if (result != 1)
            {
                this.Cursor = Cursors.Arrow;
                // Empty name arguments are passed here, unlike the add path, which passes "员工" and
                // the staff name.
                MessageBox.Show("修改失败!" + Dataapps.get_msg("", "", result), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //显示
            table7.TableModel.Rows[intcurindex[0]].Cells[4].Text = f3.st_name.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[5].Text = f3.st_workid.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[6].Text = f3.st_status.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[7].Text = f3.st_sex.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[8].Text = f3.t_gwid.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[9].Text = f3.zwlx_id.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[10].Text = f3.st_startworktime.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[11].Text = f3.st_basfee.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[12].Text = f3.st_identitycard.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[13].Text = f3.st_birthday.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[14].Text = f3.st_tel.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[15].Text = f3.st_addrhome.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[16].Text = f3.st_addrnow.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[17].Text = f3.st_mobile.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[18].Text = f3.st_qq.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[19].Text = f3.st_email.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[20].Text = f3.st_xs.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[21].Text = f3.st_workendtime.Text;
            table7.TableModel.Rows[intcurindex[0]].Cells[22].Text = f3.st_note.Text;

            // Both buttons are turned off after the edit and come back on the next selection
            // change.
            BN_Del_STAFF.Enabled = false;
            BN_Modify_STAFF.Enabled = false;
            this.Cursor = Cursors.Arrow;
        }

        private void BN_Filter_STAFF_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The grid is cleared and the input and buttons are disabled while the query runs,
            // then re-enabled. Delete and modify stay disabled because the selection is gone.
            commonclass.ResetTable(table7, commonclass.TableRowDefaultHeight, "");
            AppStart.ShowWait();
            AddMsg("正在查询,请稍候...");
            t_key.Enabled = false;
            BN_Del_STAFF.Enabled = false;
            BN_Modify_STAFF.Enabled = false;
            BN_Filter_STAFF.Enabled = false;
            // Quotes are doubled before the keyword goes into the LIKE patterns. s_and is empty
            // here, so any position filter from the positions tab is dropped, while the status
            // combo still applies.
            List_staff("", t_key.Text.Replace("'", "''"));
            BN_Filter_STAFF.Enabled = true;
            t_key.Enabled = true;
            this.Cursor = Cursors.Arrow;
            AddMsg("Ready");
            AppStart.HideWait();
        }

        private void AddMsg(string sMsg)
        {
            // Forwards the text to ShowMsg on AppStart.fsApp.
            AppStart.fsApp.ShowMsg(sMsg);
        }
        private void table7_KeyDown(object sender, KeyEventArgs e)
        {
            if (pagepower.power_delete == 0) return;
            // Same permission rule as the delete button, because the handler is called directly.
            if (e.KeyCode == Keys.Delete) BN_Del_STAFF_Click(null, null);
        }

        private void table7_DoubleClick(object sender, EventArgs e)
        {
            if (pagepower.power_modify == 0) return;
            // Same permission rule as the modify button, because the handler is called directly.
            BN_Modify_STAFF_Click(null, null);
        }

        private void table7_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            // The staff delete and modify buttons are enabled only while at least one staff row is
            // selected.
            int[] intcurindex = table7.SelectedIndicies;
            if (intcurindex == null)
            {
                BN_Del_STAFF.Enabled = false;
                BN_Modify_STAFF.Enabled = false;
                return;
            }
            if (intcurindex.Length < 1)
            {
                BN_Del_STAFF.Enabled = false;
                BN_Modify_STAFF.Enabled = false;
                return;
            }
            BN_Del_STAFF.Enabled = true;
            BN_Modify_STAFF.Enabled = true;
        }

        private void table7_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Rebuilds the row numbers after a sort, as on the positions grid.
            commonclass.BuildRowIndex(table7);
        }

        private void BN_Close_it_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        private void tabControl1_SelectedTabChanged(object sender, DevComponents.DotNetBar.TabStripTabChangedEventArgs e)
        {
            // Switching to the positions tab reloads the positions. Any other tab reloads the full
            // staff list, which clears a filter set by a position selection.
            if (e.NewTab == this.tabItem2)
                this.List_zwlx();
            else
            {
                this.Cursor = Cursors.WaitCursor;
                this.List_staff("", "");
                this.Cursor = Cursors.Arrow;
            }
        }

        private void BN_Close3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void t_key_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter in the keyword box runs the same query as the 查询 button.
            if (e.KeyCode == Keys.Return) BN_Filter_STAFF_Click(null, null);
        }

        private void BN_Help_Click(object sender, EventArgs e)
        {
            // When AppStart.is_oem is set, the help button does nothing.
            if (AppStart.is_oem) return;
            try
            {
                // Opens the help page with the system's default handler. Any exception from the
                // launch is caught and ignored.
                System.Diagnostics.Process.Start("http://www.vendor.example/help/xtwh/thread-118-1-1.aspx");
            }
            catch { }
        }
    }
}
