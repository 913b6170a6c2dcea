/*
 * Shows the operation log table T_worklog in a grid, filtered by room number, operator, date range
 * and content, and lets the user select, delete, clear, export or print the rows. A search joins
 * GetDefaultQueryString, getswherestring and getorderstring into one SQL string, runs it through
 * AppStart.DataResp.Readdata and loads every returned row into table1. After that the grid is the
 * shared state. Export, printing, selection and deletion all read its TableModel by fixed column
 * index instead of querying again. Toolbar buttons are enabled or disabled as the grid gains or
 * loses rows and checked rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using TOPReport;
using System.Diagnostics;
using System.Drawing.Printing;


namespace BrasaTro {
    public class frmWorklog : DevComponents.DotNetBar.Office2007Form {
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem tsb_Find;
        private DevComponents.DotNetBar.ButtonItem BN_ClearFind;
        private DevComponents.DotNetBar.ButtonItem BN_Export;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem tsb_Close;
        private Panel P_Main;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        /// <summary>
        /// Result grid. Its column order, set in InitDataGridView, is the index contract used
        /// everywhere else: 0 sequence number, 1 checkbox, 2 hidden work_id, 3 time, 4 operator, 5
        /// room, 6 content.
        /// </summary>
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.LabelX labelX15;
        private Panel P_FindUser;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DateTimePicker t_time_end;
        /// <summary>
        /// Each date picker shows a checkbox. Only a checked picker adds a bound to the WHERE
        /// clause.
        /// </summary>
        private DateTimePicker t_time_start;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX10;
        /// <summary>
        /// Operator filter. ListLogins fills it, and its first entry is blank so that choosing it
        /// removes the filter.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx slogin;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX t_note;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.ButtonItem tsb_select;
        private DevComponents.DotNetBar.ButtonItem tsb_unselect;
        private DevComponents.DotNetBar.ButtonItem BN_Delete;
        private DevComponents.DotNetBar.ButtonItem BN_Del_selected;
        /// <summary>
        /// Sub-item of the BN_Delete split button. Deletes every row of T_worklog, not just the
        /// rows shown.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem BN_ClearRecs;

        /// <summary>
        /// Container that Dispose releases together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, filter panel and result grid and wires their events. Export starts
        /// disabled and only becomes enabled once a search returns rows.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWorklog));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.tsb_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ClearFind = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Export = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_select = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_unselect = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Del_selected = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ClearRecs = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Close = new DevComponents.DotNetBar.ButtonItem();
            this.P_Main = new System.Windows.Forms.Panel();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.table1 = new XPTable.Models.Table();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.P_FindUser = new System.Windows.Forms.Panel();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.t_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.t_time_end = new System.Windows.Forms.DateTimePicker();
            this.t_time_start = new System.Windows.Forms.DateTimePicker();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.slogin = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.P_Main.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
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
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsb_Find,
            this.BN_ClearFind,
            this.tsb_select,
            this.tsb_unselect,
            this.BN_Delete,
            this.BN_Export,
            this.BN_Help,
            this.tsb_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(707, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 48;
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
            // BN_ClearFind
            // 
            this.BN_ClearFind.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_ClearFind.Image = global::BrasaTro.Properties.Resources.rec_clear;
            this.BN_ClearFind.ImagePaddingHorizontal = 8;
            this.BN_ClearFind.Name = "BN_ClearFind";
            this.BN_ClearFind.Text = "清除条件";
            this.BN_ClearFind.Click += new System.EventHandler(this.BN_ClearFind_Click);
            // 
            // BN_Export
            // 
            this.BN_Export.BeginGroup = true;
            this.BN_Export.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Export.Enabled = false;
            this.BN_Export.Image = global::BrasaTro.Properties.Resources.rec_export;
            this.BN_Export.ImagePaddingHorizontal = 8;
            this.BN_Export.Name = "BN_Export";
            this.BN_Export.Text = "导出";
            this.BN_Export.Click += new System.EventHandler(this.BN_Export_Click);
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
            this.tsb_select.Click += new System.EventHandler(this.tsb_select_Click);
            // 
            // tsb_unselect
            // 
            this.tsb_unselect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_unselect.GlobalName = "bRefresh";
            this.tsb_unselect.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.tsb_unselect.ImagePaddingHorizontal = 8;
            this.tsb_unselect.Name = "tsb_unselect";
            this.tsb_unselect.Text = "反选";
            this.tsb_unselect.Click += new System.EventHandler(this.tsb_unselect_Click);
            // 
            // BN_Delete
            // 
            this.BN_Delete.BeginGroup = true;
            this.BN_Delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Delete.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.BN_Delete.ImagePaddingHorizontal = 8;
            this.BN_Delete.Name = "BN_Delete";
            this.BN_Delete.SplitButton = true;
            this.BN_Delete.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_Del_selected,
            this.BN_ClearRecs});
            this.BN_Delete.Text = "删除";
            // 
            // BN_Del_selected
            // 
            this.BN_Del_selected.ImagePaddingHorizontal = 8;
            this.BN_Del_selected.Name = "BN_Del_selected";
            this.BN_Del_selected.Text = "删除选择项目";
            this.BN_Del_selected.Click += new System.EventHandler(this.BN_Del_selected_Click);
            // 
            // BN_ClearRecs
            // 
            this.BN_ClearRecs.ImagePaddingHorizontal = 8;
            this.BN_ClearRecs.Name = "BN_ClearRecs";
            this.BN_ClearRecs.Text = "清除所有项目";
            this.BN_ClearRecs.Click += new System.EventHandler(this.BN_ClearRecs_Click);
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
            this.P_Main.Controls.Add(this.groupPanel2);
            this.P_Main.Controls.Add(this.P_FindUser);
            this.P_Main.Location = new System.Drawing.Point(5, 30);
            this.P_Main.Name = "P_Main";
            this.P_Main.Size = new System.Drawing.Size(702, 346);
            this.P_Main.TabIndex = 50;
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.table1);
            this.groupPanel2.Controls.Add(this.labelX15);
            this.groupPanel2.Location = new System.Drawing.Point(3, 110);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(696, 229);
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
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 46;
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.Location = new System.Drawing.Point(6, 29);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(682, 189);
            this.table1.TabIndex = 5;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.table1_CellCheckChanged);
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX15.ForeColor = System.Drawing.Color.Tomato;
            this.labelX15.Location = new System.Drawing.Point(3, 4);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(371, 19);
            this.labelX15.TabIndex = 46;
            this.labelX15.Text = "统计结果:";
            // 
            // P_FindUser
            // 
            this.P_FindUser.Controls.Add(this.groupPanel1);
            this.P_FindUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_FindUser.Location = new System.Drawing.Point(0, 0);
            this.P_FindUser.Name = "P_FindUser";
            this.P_FindUser.Size = new System.Drawing.Size(702, 110);
            this.P_FindUser.TabIndex = 2;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.user_id);
            this.groupPanel1.Controls.Add(this.t_note);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.t_time_end);
            this.groupPanel1.Controls.Add(this.t_time_start);
            this.groupPanel1.Controls.Add(this.labelX11);
            this.groupPanel1.Controls.Add(this.labelX10);
            this.groupPanel1.Controls.Add(this.slogin);
            this.groupPanel1.Controls.Add(this.labelX9);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Location = new System.Drawing.Point(3, 3);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(696, 101);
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
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(8, 30);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(65, 20);
            this.labelX2.TabIndex = 94;
            this.labelX2.Text = "房间编号:";
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(79, 29);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(140, 21);
            this.user_id.TabIndex = 0;
            this.user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_KeyDown);
            // 
            // t_note
            // 
            this.t_note.Border.Class = "TextBoxBorder";
            this.t_note.Location = new System.Drawing.Point(79, 66);
            this.t_note.Name = "t_note";
            this.t_note.Size = new System.Drawing.Size(140, 21);
            this.t_note.TabIndex = 3;
            this.t_note.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_note_KeyDown);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(8, 67);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(65, 20);
            this.labelX1.TabIndex = 92;
            this.labelX1.Text = "操作内容:";
            // 
            // t_time_end
            // 
            this.t_time_end.CustomFormat = "yyyy-MM-dd";
            this.t_time_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_time_end.Location = new System.Drawing.Point(538, 29);
            this.t_time_end.Name = "t_time_end";
            this.t_time_end.ShowCheckBox = true;
            this.t_time_end.Size = new System.Drawing.Size(117, 21);
            this.t_time_end.TabIndex = 2;
            // 
            // t_time_start
            // 
            this.t_time_start.CustomFormat = "yyyy-MM-dd";
            this.t_time_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_time_start.Location = new System.Drawing.Point(333, 29);
            this.t_time_start.Name = "t_time_start";
            this.t_time_start.ShowCheckBox = true;
            this.t_time_start.Size = new System.Drawing.Size(117, 21);
            this.t_time_start.TabIndex = 1;
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(463, 29);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(65, 20);
            this.labelX11.TabIndex = 73;
            this.labelX11.Text = "结束时间:";
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(225, 29);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(102, 20);
            this.labelX10.TabIndex = 71;
            this.labelX10.Text = "操作起始时间:";
            // 
            // slogin
            // 
            this.slogin.DisplayMember = "Text";
            this.slogin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.slogin.FormattingEnabled = true;
            this.slogin.Location = new System.Drawing.Point(299, 65);
            this.slogin.Name = "slogin";
            this.slogin.Size = new System.Drawing.Size(101, 22);
            this.slogin.TabIndex = 4;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(225, 67);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(65, 20);
            this.labelX9.TabIndex = 69;
            this.labelX9.Text = "操作人员:";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX5.ForeColor = System.Drawing.Color.Tomato;
            this.labelX5.Location = new System.Drawing.Point(8, 5);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(504, 17);
            this.labelX5.TabIndex = 46;
            this.labelX5.Text = "查询条件:";
            // 
            // frmWorklog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 378);
            this.Controls.Add(this.P_Main);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmWorklog";
            this.Text = "操作日志";
            this.Load += new System.EventHandler(this.frmWorklog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.P_Main.ResumeLayout(false);
            this.groupPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.P_FindUser.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

       
        /// <summary>
        /// Per-form permission object. setpower reads its power_delete flag.
        /// </summary>
        private PagePower pagepower = new PagePower("frmWorklog"); // 权限管理类

        /// <summary>
        /// Setup order matters here. The grid columns must exist before any search fills rows. The
        /// date defaults, operator list and permission check then run before the form is shown.
        /// </summary>
        public frmWorklog() {
            InitializeComponent();
            // Sizes the form to the screen's working area. frmWorklog_Load later maximizes it as
            // well.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            // DataGridView格式初始
            InitDataGridView();
            // 设置默认查询时间范围
            string sDate = System.DateTime.Now.ToString("yyyy-MM");
            // Sets the default start to the first day of the current month. The "yyyy-MM" string
            // gives the year from characters 0–3 and the month from characters 5–6, and the day is
            // fixed at 1.
            t_time_start.Value = new System.DateTime(Int32.Parse(sDate.Substring(0, 4)), Int32.Parse(sDate.Substring(5, 2)), 1);
            // The default end is today. Together with the start this covers month-to-date.
            t_time_end.Value = System.DateTime.Now;

            // 操作员登录
            ListLogins();

            // 权限管理功能
            setpower();

            // 设置窗体状态栏
            AddMsg("Ready");
        }


        private void frmWorklog_Load(object sender, System.EventArgs e) {
            // 窗口最大化
            this.WindowState = FormWindowState.Maximized;
        }

        // 权限管理功能
        private void setpower() {
            // Hiding the split button also hides both of its sub-items, the selected-row delete
            // and the full clear.
            if (pagepower.power_delete == 0) BN_Delete.Visible = false;
        }

        // 操作员登录名
        private void ListLogins() {
            // Rebuilds the list from scratch, so calling it again does not duplicate entries.
            this.slogin.Items.Clear();
            // A blank first item makes slogin.Text empty when chosen, and getswherestring then
            // skips the operator condition.
            this.slogin.Items.Add("");

            DataSet myds = new DataSet();
            int iRecs;
            // Readdata returns the row count and fills myds. With fewer than one row, the combo
            // keeps only the blank entry.
            iRecs = AppStart.DataResp.Readdata("select * from sysuser order by user_id", ref myds);
            if (iRecs < 1) {
                return;
            }
            for (int i = 0; i < iRecs; i++) {
                this.slogin.Items.Add(myds.Tables[0].Rows[i]["user_id"].ToString());
            }
        }

        // 显示消息
        private void AddMsg(string sMsg) {
            // Status text goes to the main application window, not to this form.
            AppStart.fsApp.ShowMsg(sMsg);
        }
        /// <summary>
        /// Keeps the UI responsive for a short pause. Each pass pumps messages with DoEvents, then
        /// sleeps 50 ms, and the loop stops once the Milliseconds part of the elapsed time exceeds
        /// 300.
        /// </summary>
        public void WaitMsg() {
            DateTime dtStart = DateTime.Now;
            while (true) {
                System.Windows.Forms.Application.DoEvents();
                if ((DateTime.Now - dtStart).Milliseconds > 300) break;
                System.Threading.Thread.Sleep(50);
            }

        }

        // 表格格式初始
        private void InitDataGridView() {
            // BeginUpdate/EndUpdate wrap all column setup so the grid is redrawn once.
            table1.BeginUpdate();

            // 创建列定义
            XPTable.Models.TextColumn colItemEditor1 = new XPTable.Models.TextColumn("序号");
            colItemEditor1.Alignment = XPTable.Models.ColumnAlignment.Center;
            colItemEditor1.Editable = false;
            colItemEditor1.Width = 40;
            colItemEditor1.Sortable = false;

            // Checkbox column at index 1. Select all, deselect and delete-selected all read and
            // write Cells[1].Checked.
            XPTable.Models.CheckBoxColumn cbc = new XPTable.Models.CheckBoxColumn("选择");
            cbc.Alignment = XPTable.Models.ColumnAlignment.Center;
            cbc.Editable = true;
            cbc.DrawText = false;
            cbc.Width = 35;

            // Hidden column at index 2 that holds work_id. Deletion uses it as the database key,
            // and getprinttable copies it as the first output column.
            XPTable.Models.TextColumn colItemEditor2 = new XPTable.Models.TextColumn("序列号");
            colItemEditor2.Editable = false;
            colItemEditor2.Width = 100;
            colItemEditor2.Alignment = XPTable.Models.ColumnAlignment.Center;
            colItemEditor2.Sortable = false;
            colItemEditor2.Visible = false;

            // This and the following columns stay sortable. Sorting reorders rows, which is why
            // table1_EndSort renumbers column 0.
            XPTable.Models.TextColumn colItemEditor3 = new XPTable.Models.TextColumn("操作时间");
            colItemEditor3.Editable = false;
            colItemEditor3.Width = 140;
            colItemEditor3.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn colItemEditor4 = new XPTable.Models.TextColumn("操作人员");
            colItemEditor4.Editable = false;
            colItemEditor4.Width = 100;
            colItemEditor4.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn colItemEditor5 = new XPTable.Models.TextColumn("房间编号");
            colItemEditor5.Editable = false;
            colItemEditor5.Width = 100;
            colItemEditor5.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn colItemEditor6 = new XPTable.Models.TextColumn("内容");
            colItemEditor6.Editable = false;
            colItemEditor6.Width = 400;
            colItemEditor6.Alignment = XPTable.Models.ColumnAlignment.Left;

            // 创建表格
            table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] { colItemEditor1, cbc, colItemEditor2, colItemEditor3, colItemEditor4, colItemEditor5, colItemEditor6 });
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new XPTable.Models.TableModel();
            table1.TableModel.RowHeight = 20;
            table1.FullRowSelect = true;
            // An empty NoItemsText leaves an empty grid blank rather than showing a message.
            table1.NoItemsText = "";

            table1.EndUpdate();
        }

        // 查找
        private void tsb_Find_Click(object sender, EventArgs e) {
            // Enter in a text box calls this handler directly. Because the button disables itself
            // during a search, this check stops a second search from starting while DoEvents in
            // ListLogRecs is still pumping messages.
            if (!tsb_Find.Enabled) return;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            tsb_Find.Enabled = false;
            BN_Export.Enabled = false;
            // Export and delete-selected stay off until ListLogRecs finds rows and turns them back
            // on. On an empty or failed search they remain off.
            BN_Del_selected.Enabled = false;

            // 清除DataGridView
            commonclass.ResetTable(table1, 20, "");
            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();

            // ListLogRecs catches its own exceptions, so the lines after it always run and the
            // Find button is always re-enabled.
            ListLogRecs();
            tsb_Find.Enabled = true;
            AppStart.HideWait();
        }

        // 查询操作日志记录
        private void ListLogRecs() {
            try {
                DataSet myds = new DataSet();
                int iRecs;
                // The final SQL is "select * from T_worklog" + the WHERE clause + " order by
                // s_time desc". When no filter is set, the WHERE part is empty and every log row
                // is returned newest first.
                iRecs = AppStart.DataResp.Readdata(GetDefaultQueryString() + getswherestring() + getorderstring(), ref myds);
                // Zero rows, or a negative return from Readdata, clears the grid and restores the
                // cursor. Export and delete-selected then stay disabled.
                if (iRecs < 1) {
                    commonclass.ResetTable(table1, 20, "");
                    AddMsg("Ready");
                    this.Cursor = System.Windows.Forms.Cursors.Arrow;
                    return;
                }
                table1.Enabled = true;
                // 数据表格加载
                XPTable.Models.Row[] rows = new XPTable.Models.Row[iRecs];
                for (int i = 0; i < iRecs; i++) {
                    Application.DoEvents();

                    rows[i] = new XPTable.Models.Row();
                    // The 1-based sequence number is stored as text. BuildRowIndex rewrites it
                    // after sorts and deletions.
                    rows[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                    // Checkbox cell for column 1. The content text is empty because the column
                    // does not draw text.
                    rows[i].Cells.Add(new XPTable.Models.Cell("", true));
                    rows[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["work_id"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["s_time"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["s_login"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["user_id"].ToString()));
                    rows[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["s_note"].ToString()));
                }

                table1.BeginUpdate();
                // Replacing the whole TableModel drops the old rows and their check states in one
                // step.
                table1.TableModel = new XPTable.Models.TableModel(rows);
                table1.TableModel.RowHeight = 20;

                table1.EndUpdate();

                BN_Export.Enabled = true;
                BN_Del_selected.Enabled = true;

                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                AddMsg("Ready");

            } catch {
                commonclass.ResetTable(table1, 22, "");
                AddMsg("Ready");
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
            }
        }

        private string GetDefaultQueryString() {
            string sqlstr = "select * from T_worklog";
            return sqlstr;
        }

        /// <summary>
        /// Each filter prepends " where " if it is the first condition and " and " otherwise. Text
        /// filters double single quotes before insertion. For example, a room number of A'B adds "
        /// where user_id like '%A''B%' ".
        /// </summary>
        private string getswherestring() {
            string sswherestring = "";


            if (user_id.Text != "") {
                if (sswherestring == "") {
                    sswherestring = sswherestring + " where user_id like '%" + user_id.Text.Replace("'", "''") + "%' ";
                } else {
                    sswherestring = sswherestring + " and user_id like '%" + user_id.Text.Replace("'", "''") + "%' ";
                }
            }

            if (slogin.Text != "") {
                if (sswherestring == "") {
                    sswherestring = sswherestring + " where s_login like '%" + slogin.Text.Replace("'", "''") + "%' ";
                } else {
                    sswherestring = sswherestring + " and s_login like '%" + slogin.Text.Replace("'", "''") + "%' ";
                }
            }

            // 日期范围
            if (t_time_start.Checked) {
                if (sswherestring == "") {
                    // Takes the first ten characters of Basicfs.GetTimeString and appends
                    // 00:00:00, so the whole start day is included.
                    sswherestring = sswherestring + " where s_time>='" + Basicfs.GetTimeString(t_time_start.Value).Substring(0, 10) + " 00:00:00' ";
                } else {
                    sswherestring = sswherestring + " and s_time>='" + Basicfs.GetTimeString(t_time_start.Value).Substring(0, 10) + " 00:00:00' ";
                }
            }
            if (t_time_end.Checked) {
                if (sswherestring == "") {
                    // Appends 23:59:59 to the end day's date, so log entries from any time on that
                    // day match.
                    sswherestring = sswherestring + " where s_time<='" + Basicfs.GetTimeString(t_time_end.Value).Substring(0, 10) + " 23:59:59' ";
                } else {
                    sswherestring = sswherestring + " and s_time<='" + Basicfs.GetTimeString(t_time_end.Value).Substring(0, 10) + " 23:59:59' ";
                }
            }

            if (t_note.Text != "") {
                if (sswherestring == "") {
                    sswherestring = sswherestring + " where s_note like '%" + t_note.Text.Replace("'", "''") + "%' ";
                } else {
                    sswherestring = sswherestring + " and s_note like '%" + t_note.Text.Replace("'", "''") + "%' ";
                }
            }
           return sswherestring;
        }


        private string getorderstring() {
            string sorderstring = "";
            // Fixed newest-first order. The grid's initial sequence numbers follow this order.
            sorderstring = " order by s_time desc";
            return sorderstring;
        }


        // 清除查找条件

        private void BN_ClearFind_Click(object sender, EventArgs e) {
            // Clears only the three text filters. The date pickers and their checkboxes keep their
            // values, and the current results stay in the grid.
            slogin.Text = "";
          
            t_note.Text = "";
            user_id.Text = "";
        }


        // 生成打印数据集
        private System.Data.DataTable getprinttable() {
            // Builds the data for export and printing from the grid, not from the database. It
            // therefore follows the current sort order and leaves out rows already deleted. The
            // sequence number and checkbox columns are skipped.
            System.Data.DataTable dt = new System.Data.DataTable("Readdata");
            dt.Columns.Add(new DataColumn("work_id", typeof(string)));
            dt.Columns.Add(new DataColumn("s_time", typeof(string)));
            dt.Columns.Add(new DataColumn("s_login", typeof(string)));
            dt.Columns.Add(new DataColumn("user_id", typeof(string)));
            dt.Columns.Add(new DataColumn("s_note", typeof(string)));
            for (int i = 0; i < table1.TableModel.Rows.Count; i++) {
                Application.DoEvents();
                // Cells 2 to 6 map in order to work_id, s_time, s_login, user_id and s_note,
                // matching the five columns added above.
                string work_id = table1.TableModel.Rows[i].Cells[2].Text;
                string s_time = table1.TableModel.Rows[i].Cells[3].Text;
                string s_login = table1.TableModel.Rows[i].Cells[4].Text;
                string user_id = table1.TableModel.Rows[i].Cells[5].Text;
                string s_note = table1.TableModel.Rows[i].Cells[6].Text;
                dt.Rows.Add(new string[] { work_id, s_time, s_login, user_id, s_note });
            }
            return dt;
        }

        // 导出到excel
        private void BN_Export_Click(object sender, EventArgs e) {
            // An empty path means the save dialog was cancelled, and nothing changes.
            string saveFile = Basicfs.GetSavePathName("操作日志.xls");
            if (saveFile == "") return;
            this.Cursor = Cursors.WaitCursor;
            BN_Export.Enabled = false;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();


            // The five column headings must stay in the same order as the columns of
            // getprinttable, since the rows are written positionally.
            bool irets = DataToXSL.CreateXLS("操作日志", 
                new ExeclColumn[5] {
                    new ExeclColumn("流水号",15,1),
                    new ExeclColumn("操作时间",20,1),
                    new ExeclColumn("操作人员",10,1),
                    new ExeclColumn("房间编号",10,1),
                    new ExeclColumn("操作内容",60,0)
                },
                getprinttable(), saveFile, true);
            AppStart.HideWait();
            // Export is re-enabled whatever the result, and the outcome is reported both in the
            // status bar and in a message box.
            BN_Export.Enabled = true;
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            if (irets) {
                AddMsg("导出成功!");
                MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            } else {
                AddMsg("导出失败!");
                MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }


        // 打印
        private void BN_Print_Click(object sender, EventArgs e) {
            // 检查打印机是否安装成功
            if (!printerclass.checkprinter()) return;

            // Each failed check below restores the arrow cursor before returning, so the wait
            // cursor never stays on.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // 打印报表文件是否存在
            if (!File.Exists(Application.StartupPath + @"\Report\WorkLogRep.xml")) {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                MessageBox.Show("系统错误,操作日志报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // 表格是否有数据
            if (table1.TableModel == null) {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                MessageBox.Show("请先查询数据后再打印!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (table1.TableModel.Rows.Count < 1) {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                MessageBox.Show("请先查询数据后再打印!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // 正式报表打印
            DaPrintDocument pd = new DaPrintDocument();
            PrintSetupClass fsp = new PrintSetupClass();
            fsp.xmlFile = Application.StartupPath + @"\Report\WorkLogRep.xml";
            // loadcfg reads the title and printer name from the report XML. These then set the
            // document name, the target printer and the TitleName parameter.
            fsp.loadcfg();
            pd.DocumentName = fsp.Title;
            pd.PrinterSettings.PrinterName = fsp.Printer;

            pd.AddData(getprinttable());
            pd.setXML(Application.StartupPath + @"\Report\WorkLogRep.xml");

            Hashtable ht_param = new Hashtable();
            ht_param.Add("TitleName", fsp.Title);
            // PrintTime is today's date, formatted with Chinese year, month and day markers.
            ht_param.Add("PrintTime", DateTime.Now.ToString("yyyy年MM月dd日"));
            pd.SetParameters(ht_param);

            // Printing errors are shown to the user instead of being thrown. The cursor is reset
            // afterwards in either case.
            try {
                pd.Print();
            }
            catch (Exception ex) {
                MessageBox.Show("打印异常!" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            this.Cursor = System.Windows.Forms.Cursors.Arrow;

        }

        // 预览
        private void BN_PrintPreview_Click(object sender, EventArgs e) {
            // 检查打印机是否安装成功
            if (!printerclass.checkprinter()) return;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // 打印报表文件是否存在
            if (!File.Exists(Application.StartupPath + @"\Report\WorkLogRep.xml")) {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                MessageBox.Show("系统错误,操作日志报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // 表格是否有数据
            if (table1.TableModel == null) {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                MessageBox.Show("请先查询数据后再打印!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (table1.TableModel.Rows.Count < 1) {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                MessageBox.Show("请先查询数据后再打印!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            // 正式报表打印
            DaPrintDocument pd = new DaPrintDocument();
            PrintSetupClass fsp = new PrintSetupClass();
            fsp.xmlFile = Application.StartupPath + @"\Report\WorkLogRep.xml";
            fsp.loadcfg();
            pd.DocumentName = fsp.Title;
            pd.PrinterSettings.PrinterName = fsp.Printer;

            pd.AddData(getprinttable());
            pd.setXML(Application.StartupPath + @"\Report\WorkLogRep.xml");

            Hashtable ht_param = new Hashtable();
            ht_param.Add("TitleName", fsp.Title);
            ht_param.Add("PrintTime", DateTime.Now.ToString("yyyy年MM月dd日"));
            pd.SetParameters(ht_param);

            // Uses the same checks and document setup as BN_Print_Click. The dialog is handed to
            // the main window through openPrintForm instead of being shown by this form.
            PrintPreviewDialog ppd = new PrintPreviewDialog();
            try {
                ppd.Document = pd;
                ppd.PrintPreviewControl.Zoom = 1;
                ppd.WindowState = FormWindowState.Maximized;
                AppStart.fsApp.openPrintForm(ppd);
                AddMsg(fsp.Title + "-预览");
            } catch (Exception ex) {
                MessageBox.Show("打印异常!" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }


            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }

        // 打印设置
        private void BN_PrintSetup_Click(object sender, EventArgs e) {
            // 检查打印机是否安装成功
            if (!printerclass.checkprinter()) return;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            PrintSetupClass fsp = new PrintSetupClass();
            fsp.xmlFile = Application.StartupPath + @"\Report\WorkLogRep.xml";
            fsp.loadcfg();
            // Sets these two flags on the setup object false before handing it to
            // frmPrintPageSetup.
            fsp.IsPaperOrientation = false;
            fsp.IsPageSize = false;
            frmPrintPageSetup frm = new frmPrintPageSetup(fsp);
            if (frm.ShowDialog() == DialogResult.OK) {
                // A blank title is replaced with the default log title before the settings are
                // saved. Cancelling the dialog saves nothing.
                if (frm.fspclass.Title == "") frm.fspclass.Title = "操作日志";
                frm.fspclass.savecfg();
            }
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }


        private void tsb_Close_Click(object sender, EventArgs e) {
            this.Close();
        }

        // 帮助
        private void BN_Help_Click(object sender, EventArgs e) {
            // Returns without doing anything when AppStart.is_oem is set.
            if (AppStart.is_oem) return;

            // Any failure to start the help page is ignored.
            try {
                System.Diagnostics.Process.Start("http://www.vendor.example/help/manual/thread-115-1-1.aspx");
            } catch {

            }
        }

        // 全选
        private void tsb_select_Click(object sender, EventArgs e) {
            // Does nothing when there is no model or no rows.
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // The wait window only appears for more than 100 rows, but HideWait is called in every
            // case.
            if (table1.TableModel.Rows.Count > 100) {
                AddMsg("全选中,请稍候...");
                AppStart.ShowWait();
            }
            // Setting Checked on each row raises CellCheckChanged, which keeps the delete-selected
            // button state in step.
            for (int i = 0; i < table1.TableModel.Rows.Count; i++) {
                Application.DoEvents();
                table1.TableModel.Rows[i].Cells[1].Checked = true;
            }

            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }

        // 反选
        private void tsb_unselect_Click(object sender, EventArgs e) {
            // Clears every checkbox with the same steps as tsb_select_Click.
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            if (table1.TableModel.Rows.Count > 100) {
                AddMsg("全选中,请稍候...");
                AppStart.ShowWait();
            }
            for (int i = 0; i < table1.TableModel.Rows.Count; i++) {
                Application.DoEvents();
                table1.TableModel.Rows[i].Cells[1].Checked = false;
            }

            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }

        // 判断表格中是否有需要删除的记录
        private bool IsEnabledelete() {
            // Returns true as soon as one row in column 1 is checked. A missing model or an empty
            // grid returns false.
            int icount = 0;
            if (table1.TableModel != null) {
                if (table1.TableModel.Rows.Count > 0) {
                    for (int i = 0; i < table1.TableModel.Rows.Count; i++) {
                        if (table1.TableModel.Rows[i].Cells[1].Checked) {
                            icount = icount + 1;
                            break;
                        }
                    }
                }
            }
            if (icount > 0) {
                return true;
            } else {
                return false;
            }
        }

        // 建立表格序号
        private void BuildRowIndex(XPTable.Models.Table selectTable) {
            // Writes 1-based positions into column 0. For example, after the second of three rows
            // is removed, the remaining rows read 1 and 2.
            if (selectTable.TableModel != null) {
                if (selectTable.TableModel.Rows.Count > 0) {
                    for (int i = 0; i < selectTable.TableModel.Rows.Count; i++) {
                        selectTable.TableModel.Rows[i].Cells[0].Text = (i + 1).ToString();
                    }
                }
            }
        }

        // 删除选择项目
        private void BN_Del_selected_Click(object sender, EventArgs e) {
            // 判断表格是否有可以删除的记录
            if (!IsEnabledelete()) {
                // Nothing is deleted unless at least one row is checked.
                MessageBox.Show("请先选中您要删除的收费项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // The default button is Cancel, so pressing Enter in the dialog does not delete.
            if (MessageBox.Show("请注意,即将删除当前表格中选中行的所有数据,确认删除吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) return;

            BN_Del_selected.Enabled = false;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            AddMsg("正在删除,请稍候...");
            AppStart.ShowWait();
            int totalrows = table1.TableModel.Rows.Count;
            // Walks from the last row to the first. For 3 rows, i = 0, 1, 2 gives idel = 2, 1, 0,
            // so RemoveAt never shifts a row that is still to be visited.
            for (int i = 0; i < totalrows; i++) {
                Application.DoEvents();
                int idel = totalrows - 1 - i;
                if (table1.TableModel.Rows[idel].Cells[1].Checked) {
                    string work_id = table1.TableModel.Rows[idel].Cells[2].Text;
                    // 数据库记录删除
                    if (AppStart.DataResp.Execcommand("delete from T_worklog where work_id='" + work_id.Replace("'", "''") + "'") == 1) {
                        table1.BeginUpdate();
                        table1.TableModel.Rows.RemoveAt(idel);
                        table1.EndUpdate();
                    }
                }
            }

            // 判断表格中是否有需要删除的记录
            if (!IsEnabledelete()) {
                BN_Del_selected.Enabled = false;
            } else {
                BN_Del_selected.Enabled = true;
            }
            // 重新排列序号
            BuildRowIndex(table1);

            // Export is disabled only when nothing is left in the grid.
            if (table1.TableModel != null) {
                if (table1.TableModel.Rows.Count < 1) {
                    // 禁止导出excel
                    BN_Export.Enabled = false;
                }
            }
            AddMsg("删除完成!");
            AppStart.HideWait();
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }

        // 清除所有记录
        private void BN_ClearRecs_Click(object sender, EventArgs e) {
            // The default button is Cancel. After confirmation the whole table is deleted
            // regardless of the current filters.
            if (MessageBox.Show("请注意,即将清除所有操作日志,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) return;

            BN_ClearRecs.Enabled = false;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            AddMsg("正在删除,请稍候...");
            AppStart.ShowWait();

            // The grid is cleared only when the command reports at least one deleted row.
            // Otherwise the displayed rows stay as they were.
            int iRtn = AppStart.DataResp.Execcommand("delete from T_worklog");
            if (iRtn > 0) {
                commonclass.ResetTable(table1, 22, "");
                BN_Export.Enabled = false;
            }
            // 判断表格中是否有需要删除的记录
            if (!IsEnabledelete()) {
                BN_Del_selected.Enabled = false;
            } else {
                BN_Del_selected.Enabled = true;
            }
            AddMsg("删除完成!");
            AppStart.HideWait();
            this.Cursor = System.Windows.Forms.Cursors.Arrow;

        }

        // 判断表格中是否有需要删除的记录
        private void table1_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e) {
            // Runs for every checkbox change, including those made by select all and deselect, so
            // the button always matches the grid.
            if (!IsEnabledelete()) {
                BN_Del_selected.Enabled = false;
            } else {
                BN_Del_selected.Enabled = true;
            }
        }

        private void user_id_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // Enter starts a search with null arguments. The handler does not use the sender or
            // event arguments.
            if (e.KeyCode == System.Windows.Forms.Keys.Return) tsb_Find_Click(null, null);
        }

        private void t_note_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // Same Enter-to-search behaviour for the content filter. The operator combo and date
            // pickers have no such key handler.
            if (e.KeyCode == System.Windows.Forms.Keys.Return) tsb_Find_Click(null, null);
        }

        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e) {
            // Sorting moves rows along with their stored numbers, so column 0 is rewritten to show
            // the new display order.
            BuildRowIndex(table1);
        }

        
    }
}
