/*
 * Imports receivable fee records from a spreadsheet or tab-separated text file into an on-screen
 * grid, lets the user review and trim them, then saves the checked rows as fee records for one
 * chosen fee item. The constructor fills the fee-item list, builds the grid columns and creates
 * the message table used by save. The import button picks a file and sends it to a reader by
 * extension. Every reader checks the numeric fields and adds each accepted row with its checkbox
 * ticked. Save walks the grid from the bottom up, checks each room, builds a FeeRec and removes
 * the rows that were stored. Rows that fail stay in the grid in red, and their reasons are
 * collected for one message window.
 */
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// The readers build each grid row by position, but save and the selection buttons read cells
    /// through (int)enumtableCollist casts, so the column order in InitDataGridView, the row arrays
    /// in the three readers and that enum must stay aligned.
    /// </summary>
    public class frmysimport : Office2007Form
    {
        private Bar bar3;
        private ButtonItem BN_Help;
        private ButtonItem tsb_close;
        private LabelX labelX14;
        /// <summary>
        /// Grid holding the imported rows: cell 0 is the running number, cell 1 the selection
        /// checkbox, cell 2 the record status (left empty by the readers), and cells 3 to 12 the
        /// room id, dates, readings, quantity, multiplier, price, amount and note.
        /// </summary>
        private XPTable.Models.Table table1;
        private ButtonX BN_DELETE_JQ;
        private ButtonX BN_Import_JQ;
        private ButtonX BN_SELECTALL_JQ;
        private ButtonX BN_UNSELECTALL_JQ;
        private ButtonX BN_CLEAR_JQ;
        private ButtonX BN_SAVE_JQ;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        /// <summary>
        /// Public selection of the fee item to save under. Its first entry is blank, and save uses
        /// its Text as the fee_name in the lookup.
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx fee_no;
        private LabelX labelX2;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private LabelX labelX25;
        /// <summary>
        /// Designer container released in Dispose; it stays null unless the designer adds
        /// components to it.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Collects one row per save failure (room id, room name, reason). BuildMsgTable creates it
        /// in the constructor, save clears it at the start of each run and shows it at the end if
        /// anything was added.
        /// </summary>
        private DataTable dtShowMsg = null;

        public frmysimport()
        {
            InitializeComponent();
            // Any exception in these steps ends the constructor silently, and the steps after the
            // failing one do not run.
            try
            {
                // Sizes the form to the working area (excluding the taskbar) of the screen the
                // form is on. The Load handler then maximizes it.
                this.Width = Screen.GetWorkingArea(this).Width;     //获取显示器工作区大小宽度
                this.Height = Screen.GetWorkingArea(this).Height;   //获取显示器工作区大小高度

                //初始化基础数据
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();

                // ListFeeNo reads the fee items from the database. InitDataGridView must run
                // before any import, because the readers add rows to the TableModel it creates.
                ListFeeNo();
                InitDataGridView();
                BuildMsgTable();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Standard designer dispose: it releases the component container only on an explicit
        /// dispose, then lets the base form free the controls.
        /// </summary>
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmysimport));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_close = new DevComponents.DotNetBar.ButtonItem();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.BN_DELETE_JQ = new DevComponents.DotNetBar.ButtonX();
            this.BN_Import_JQ = new DevComponents.DotNetBar.ButtonX();
            this.BN_SELECTALL_JQ = new DevComponents.DotNetBar.ButtonX();
            this.BN_UNSELECTALL_JQ = new DevComponents.DotNetBar.ButtonX();
            this.BN_CLEAR_JQ = new DevComponents.DotNetBar.ButtonX();
            this.BN_SAVE_JQ = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.fee_no = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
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
            this.BN_Help,
            this.tsb_close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(759, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 44;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_Help
            // 
            this.BN_Help.BeginGroup = true;
            this.BN_Help.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Help.Image = ((System.Drawing.Image)(resources.GetObject("BN_Help.Image")));
            this.BN_Help.ImagePaddingHorizontal = 8;
            this.BN_Help.Name = "BN_Help";
            this.BN_Help.Text = "帮助";
            this.BN_Help.Click += new System.EventHandler(this.BN_Help_Click);
            // 
            // tsb_close
            // 
            this.tsb_close.BeginGroup = true;
            this.tsb_close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_close.GlobalName = "bPrint";
            this.tsb_close.Image = ((System.Drawing.Image)(resources.GetObject("tsb_close.Image")));
            this.tsb_close.ImagePaddingHorizontal = 8;
            this.tsb_close.Name = "tsb_close";
            this.tsb_close.Text = "关闭";
            this.tsb_close.Click += new System.EventHandler(this.tsb_close_Click);
            // 
            // labelX14
            // 
            this.labelX14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.Location = new System.Drawing.Point(6, 5);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(735, 50);
            this.labelX14.TabIndex = 98;
            this.labelX14.Text = "注意事项:1)从文件导入应收记录[模板表格列依次是:房间编号,计费起始日期,计费截止日期,起数,止数,数量,倍率,单价,应收金额,计费月份,备注;其中计费日期长度为10,例如:2011-05-01]  2)如果电子表格文件不能识别,可以把表格文件另存为(Unicode 文本).txt后再导入";
            this.labelX14.WordWrap = true;
            // 
            // BN_DELETE_JQ
            // 
            this.BN_DELETE_JQ.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_DELETE_JQ.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_DELETE_JQ.Enabled = false;
            this.BN_DELETE_JQ.Image = ((System.Drawing.Image)(resources.GetObject("BN_DELETE_JQ.Image")));
            this.BN_DELETE_JQ.Location = new System.Drawing.Point(461, 32);
            this.BN_DELETE_JQ.Name = "BN_DELETE_JQ";
            this.BN_DELETE_JQ.Size = new System.Drawing.Size(62, 23);
            this.BN_DELETE_JQ.TabIndex = 104;
            this.BN_DELETE_JQ.Text = "删除";
            this.BN_DELETE_JQ.Click += new System.EventHandler(this.BN_DELETE_JQ_Click);
            // 
            // BN_Import_JQ
            // 
            this.BN_Import_JQ.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Import_JQ.Image = global::BrasaTro.Properties.Resources.arrow_down;
            this.BN_Import_JQ.Location = new System.Drawing.Point(279, 32);
            this.BN_Import_JQ.Name = "BN_Import_JQ";
            this.BN_Import_JQ.Size = new System.Drawing.Size(107, 23);
            this.BN_Import_JQ.TabIndex = 103;
            this.BN_Import_JQ.Text = "导入兼容文件";
            this.BN_Import_JQ.Click += new System.EventHandler(this.BN_Import_JQ_Click);
            // 
            // BN_SELECTALL_JQ
            // 
            this.BN_SELECTALL_JQ.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_SELECTALL_JQ.Enabled = false;
            this.BN_SELECTALL_JQ.Image = ((System.Drawing.Image)(resources.GetObject("BN_SELECTALL_JQ.Image")));
            this.BN_SELECTALL_JQ.Location = new System.Drawing.Point(601, 32);
            this.BN_SELECTALL_JQ.Name = "BN_SELECTALL_JQ";
            this.BN_SELECTALL_JQ.Size = new System.Drawing.Size(62, 23);
            this.BN_SELECTALL_JQ.TabIndex = 100;
            this.BN_SELECTALL_JQ.Text = "全选";
            this.BN_SELECTALL_JQ.Click += new System.EventHandler(this.BN_SELECTALL_JQ_Click);
            // 
            // BN_UNSELECTALL_JQ
            // 
            this.BN_UNSELECTALL_JQ.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_UNSELECTALL_JQ.Enabled = false;
            this.BN_UNSELECTALL_JQ.Image = ((System.Drawing.Image)(resources.GetObject("BN_UNSELECTALL_JQ.Image")));
            this.BN_UNSELECTALL_JQ.Location = new System.Drawing.Point(671, 32);
            this.BN_UNSELECTALL_JQ.Name = "BN_UNSELECTALL_JQ";
            this.BN_UNSELECTALL_JQ.Size = new System.Drawing.Size(62, 23);
            this.BN_UNSELECTALL_JQ.TabIndex = 101;
            this.BN_UNSELECTALL_JQ.Text = "反选";
            this.BN_UNSELECTALL_JQ.Click += new System.EventHandler(this.BN_UNSELECTALL_JQ_Click);
            // 
            // BN_CLEAR_JQ
            // 
            this.BN_CLEAR_JQ.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_CLEAR_JQ.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_CLEAR_JQ.Enabled = false;
            this.BN_CLEAR_JQ.Image = ((System.Drawing.Image)(resources.GetObject("BN_CLEAR_JQ.Image")));
            this.BN_CLEAR_JQ.Location = new System.Drawing.Point(531, 32);
            this.BN_CLEAR_JQ.Name = "BN_CLEAR_JQ";
            this.BN_CLEAR_JQ.Size = new System.Drawing.Size(62, 23);
            this.BN_CLEAR_JQ.TabIndex = 102;
            this.BN_CLEAR_JQ.Text = "清空";
            this.BN_CLEAR_JQ.Click += new System.EventHandler(this.BN_CLEAR_JQ_Click);
            // 
            // BN_SAVE_JQ
            // 
            this.BN_SAVE_JQ.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_SAVE_JQ.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_SAVE_JQ.Enabled = false;
            this.BN_SAVE_JQ.Image = global::BrasaTro.Properties.Resources.rec_save;
            this.BN_SAVE_JQ.Location = new System.Drawing.Point(391, 32);
            this.BN_SAVE_JQ.Name = "BN_SAVE_JQ";
            this.BN_SAVE_JQ.Size = new System.Drawing.Size(62, 23);
            this.BN_SAVE_JQ.TabIndex = 99;
            this.BN_SAVE_JQ.Text = "保存";
            this.BN_SAVE_JQ.Click += new System.EventHandler(this.BN_SAVE_JQ_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX25);
            this.groupPanel1.Controls.Add(this.linkLabel1);
            this.groupPanel1.Controls.Add(this.fee_no);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.BN_Import_JQ);
            this.groupPanel1.Controls.Add(this.BN_DELETE_JQ);
            this.groupPanel1.Controls.Add(this.BN_SAVE_JQ);
            this.groupPanel1.Controls.Add(this.BN_SELECTALL_JQ);
            this.groupPanel1.Controls.Add(this.BN_CLEAR_JQ);
            this.groupPanel1.Controls.Add(this.BN_UNSELECTALL_JQ);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(5, 32);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(747, 66);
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
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 105;
            // 
            // labelX25
            // 
            this.labelX25.BackColor = System.Drawing.Color.Transparent;
            this.labelX25.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX25.Location = new System.Drawing.Point(15, 9);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(60, 16);
            this.labelX25.TabIndex = 106;
            this.labelX25.Text = "操作选项";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
            this.linkLabel1.Location = new System.Drawing.Point(110, 9);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(95, 12);
            this.linkLabel1.TabIndex = 105;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "下载模版文件>>>";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // fee_no
            // 
            this.fee_no.DisplayMember = "Text";
            this.fee_no.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_no.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_no.FormattingEnabled = true;
            this.fee_no.Location = new System.Drawing.Point(112, 33);
            this.fee_no.Name = "fee_no";
            this.fee_no.Size = new System.Drawing.Size(156, 22);
            this.fee_no.TabIndex = 31;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(15, 35);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(87, 21);
            this.labelX2.TabIndex = 7;
            this.labelX2.Text = "选择收费项目:";
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.labelX14);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(5, 392);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(747, 66);
            // 
            // 
            // 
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
            this.groupPanel2.TabIndex = 106;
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
            this.customTabControl1.Location = new System.Drawing.Point(5, 104);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(747, 282);
            this.customTabControl1.TabIndex = 107;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(739, 255);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "应收记录列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dotted;
            this.table1.Location = new System.Drawing.Point(6, 7);
            this.table1.Name = "table1";
            this.table1.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
            this.table1.Size = new System.Drawing.Size(727, 243);
            this.table1.TabIndex = 97;
            this.table1.Text = "table3";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            // 
            // frmysimport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(759, 464);
            this.Controls.Add(this.customTabControl1);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmysimport";
            this.Text = "导入应收记录";
            this.Load += new System.EventHandler(this.frmysimport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Runs after the constructor has already sized the form to the working area, and switches
        /// it to the maximized state.
        /// </summary>
        private void frmysimport_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// 添加日志消息
        /// </summary>
        /// <param name="sMsg"></param>
        private void AddMsg(string sMsg)
        {
            // Sends progress text to the main application window's message display instead of to a
            // control on this form.
            AppStart.fsApp.ShowMsg(sMsg);
        }

        /// <summary>
        /// Sets the wait cursor, then keeps pumping the message loop with DoEvents and 50 ms sleeps
        /// until the elapsed-time check passes. The cursor is left as WaitCursor for the caller to
        /// reset.
        /// </summary>
        public void WaitMsg()
        {
            this.Cursor = Cursors.WaitCursor;
            DateTime startime = DateTime.Now;
            while (true)
            {
                Application.DoEvents();
                if ((DateTime.Now - startime).Milliseconds > 300)
                {
                    return;
                }
                else
                {
                    System.Threading.Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// Rebuilds the fee-item drop-down from wg_feeitem, ordered by fee_no, with a blank first
        /// entry so that index 0 means no item chosen.
        /// </summary>
        public void ListFeeNo()
        {
            fee_no.Items.Clear();
            fee_no.Items.Add("");
            DataSet dt1 = new DataSet();
            // Readdata returns the row count. On zero or a failure result the list keeps only the
            // blank entry, and SelectedIndex is not set at the end.
            int rec_count = AppStart.DataResp.Readdata("select * from wg_feeitem order by fee_no", ref dt1);
            if (rec_count <= 0) return;
            for (int ii = 0; ii < rec_count; ii++)
            {
                // Pumps the message loop during the fill so that a long item list does not freeze
                // the window.
                Application.DoEvents();

                string sfeetype = dt1.Tables[0].Rows[ii]["fee_type"].ToString();
                // Items of the late-fee type ("滞纳金") are not offered for import.
                if (sfeetype == "滞纳金")
                {
                    continue;
                }
                fee_no.Items.Add(dt1.Tables[0].Rows[ii]["fee_name"].ToString());
            }
            // Starts on the blank entry, so save finds no matching fee item until the user picks
            // one.
            fee_no.SelectedIndex = 0;
        }

        /// <summary>
        /// 创建自定义表格展示统计数据
        /// </summary>
        private void InitDataGridView()
        {
            // BeginUpdate/EndUpdate suspend repainting while the column and table models are
            // replaced.
            this.table1.BeginUpdate();
            // Columns in cell order: number, checkbox, status, then the ten data fields in
            // template order. The width of the room-id column comes from the
            // "frmuser_userid_colwidth" setting and defaults to 100.
            this.table1.ColumnModel = new ColumnModel(new Column[] 
            {   
                commonclass.getTextcolumn("序号",40,TextAlignment.Left,false,true,false,"",(int)enumtableCollist.xuhao),
                 commonclass.getCheckBoxColumn("选择",40,TextAlignment.Left,true,true,true,"",(int)enumtableCollist.select),
                commonclass.getTextcolumn("记录状态",60,TextAlignment.Left,false,false,true,"",(int)enumtableCollist.rec_status),
                commonclass.getTextcolumn("房间编号",AppStart.getwidthconfig("frmuser_userid_colwidth", 100),TextAlignment.Left,false,true,true,"user_id",(int)enumtableCollist.user_id),
                commonclass.getTextcolumn("计费起始日期",100,TextAlignment.Left,false,true,true,"start_time",(int)enumtableCollist.start_time),
                commonclass.getTextcolumn("计费截止日期",100,TextAlignment.Left,false,true,true,"end_time",(int)enumtableCollist.end_time),
                commonclass.getTextcolumn("起数",70,TextAlignment.Right,false,true,true,"last_num",(int)enumtableCollist.last_num),
                commonclass.getTextcolumn("止数",70,TextAlignment.Right,false,true,true,"this_num",(int)enumtableCollist.this_num),
                commonclass.getTextcolumn("数量",70,TextAlignment.Right,false,true,true,"fee_num",(int)enumtableCollist.fee_num),
                commonclass.getTextcolumn("倍率",70,TextAlignment.Left,false,true,true,"fee_bl",(int)enumtableCollist.fee_bl),
                commonclass.getTextcolumn("价格",70,TextAlignment.Right,false,true,true,"fee_price",(int)enumtableCollist.fee_price),
                commonclass.getTextcolumn("金额",70,TextAlignment.Right,false,true,true,"fee_total",(int)enumtableCollist.fee_total),
                commonclass.getTextcolumn("备注",120,TextAlignment.Left,false,true,true,"fee_note",(int)enumtableCollist.fee_note)
            });
            this.table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            // A new TableModel discards any rows that were there before. The row height comes from
            // the shared default so that it matches the later ResetTable calls.
            this.table1.TableModel = new TableModel();
            this.table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;

            this.table1.FullRowSelect = true;
            // An empty grid shows no placeholder text.
            this.table1.NoItemsText = "";
            this.table1.EndUpdate();
        }

        /// <summary>
        /// 获取文件名称
        /// </summary>
        /// <returns></returns>
        private string get_xls_name()
        {
            // Only .txt files are listed. Cancelling returns "", which the import handler treats
            // as "do nothing".
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "unicode文本(*.txt)|*.txt";
            if (fd.ShowDialog() == DialogResult.OK) return fd.FileName;
            return "";
        }

        /// <summary>
        /// 设置操作按钮可用状态
        /// </summary>
        /// <param name="isEnabled"></param>
        private void SetEnabled_jq(bool isEnabled)
        {
            // The five row-level buttons are always switched together. The import button is
            // handled separately by the import handler.
            BN_SAVE_JQ.Enabled = isEnabled;
            BN_DELETE_JQ.Enabled = isEnabled;
            BN_CLEAR_JQ.Enabled = isEnabled;
            BN_SELECTALL_JQ.Enabled = isEnabled;
            BN_UNSELECTALL_JQ.Enabled = isEnabled;
        }

        /// <summary>
        /// 验证数据是否金额格式
        /// </summary>
        /// <param name="svalue"></param>
        /// <returns></returns>
        private bool getdecimal(string svalue)
        {
            // Parses with decimal.Parse in the current culture, so "12.50" gives true and "abc" or
            // "" gives false. The readers replace blank cells with "0.00" before they call this,
            // so a blank cell never rejects a row.
            try
            {
                decimal dec = decimal.Parse(svalue);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Import flow: choose file, clear the grid, read it with the reader that matches the
        /// extension, then enable the row buttons only if at least one row was accepted.
        /// </summary>
        private void BN_Import_JQ_Click(object sender, EventArgs e)
        {
            string xlsname = "";
            string sfilename = "";
            int rec_count = 0;

            // An empty name means the dialog was cancelled, so nothing changes and no wait UI is
            // shown.
            xlsname = get_xls_name();
            if (xlsname == "") return;
            this.Cursor = Cursors.WaitCursor;
            AppStart.ShowWait();

            // All buttons are disabled while reading. The readers call DoEvents for every row, so
            // clicks would otherwise be handled in the middle of an import.
            SetEnabled_jq(false);
            BN_Import_JQ.Enabled = false;
            AddMsg("正在导入,请稍候...");
            // Clears any earlier import, so each file replaces the grid contents instead of adding
            // to them.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            //文件识别
            if (xlsname.ToLower().EndsWith("xls"))
            {
                // The .xls path first tries the workbook reader. A result below 1 (an error, or no
                // accepted rows) discards its message and retries the same file through the OLE DB
                // reader, whose message is the one shown if it also fails.
                rec_count = read_default_jq(xlsname, ref sfilename);
                if (rec_count < 1)
                {
                    sfilename = "";
                    rec_count = read_dataset_jq(xlsname, ref sfilename);
                }
            }
            else
            {
                // Any other extension goes through the tab-separated text reader.
                rec_count = read_txtcsv(xlsname, ref sfilename);
            }
            BN_Import_JQ.Enabled = true;
            // Success only when at least one row was added. Zero accepted rows is treated as a
            // failed import.
            if (rec_count > 0)
            {
                string msg = string.Format("成功识别到{0}行记录，请再点击【保存】按钮保存!", rec_count);
                AddMsg(msg);

                SetEnabled_jq(true);
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                AddMsg("Ready");
                SetEnabled_jq(false);
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                // sfilename holds the reader's error text by this point, so the dialog shows that
                // reason followed by the failure notice.
                MessageBox.Show(sfilename + "导入失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 默认导入方式
        /// </summary>
        /// <param name="file_name"></param>
        /// <param name="errmsg"></param>
        /// <returns></returns>
        private int read_default_jq(string file_name, ref string errmsg)
        {
            // Reads the worksheet named "Sheet1" cell by cell. Returns the number of rows added to
            // the grid, or -1 with errmsg set.
            org.in2bits.MyXls.XlsDocument xls = null;
            try
            {
                xls = new org.in2bits.MyXls.XlsDocument(file_name);
                org.in2bits.MyXls.Worksheet sheet1 = xls.Workbook.Worksheets["Sheet1"];

                // A sheet with fewer than 10 populated cells cannot hold even one full template
                // row, so it is reported as a format error.
                if (sheet1.Cells.Count < 10)
                {
                    errmsg = "单据格式错误!";
                    return -1;
                }
                if (sheet1.Rows.Count < 2)
                {
                    errmsg = "单据无数据!";
                    return -1;
                }

                int rec_count = 0;
                // Row keys are read from 2 upward, and ushort.Parse converts each index. An index
                // past 65535 would throw and end up in the catch below.
                for (int ii = 2; ii < sheet1.Rows.Count; ii++)
                {
                    Application.DoEvents();
                    // Cells are addressed by 1-based column number: 1 is the room id and 10 is the
                    // note, in template order.
                    string user_id = sheet1.Rows[ushort.Parse(ii.ToString())].GetCell(1).Value.ToString();
                    // Rows without a room id are skipped. This drops the blank padding rows of the
                    // downloaded template.
                    if (user_id == "") continue;

                    string start_time = "";
                    try
                    {
                        // A blank or unparseable date is kept as an empty string and the row is
                        // still added. It is only reformatted to yyyy-MM-dd when it parses.
                        start_time = DateTime.Parse(sheet1.Rows[ushort.Parse(ii.ToString())].GetCell(2).Value.ToString()).ToString("yyyy-MM-dd");
                    }
                    catch
                    {
                    }
                    string end_time = "";
                    try
                    {
                        end_time = DateTime.Parse(sheet1.Rows[ushort.Parse(ii.ToString())].GetCell(3).Value.ToString()).ToString("yyyy-MM-dd");
                    }
                    catch
                    {
                    }
                    // Each numeric field follows the same rule: a blank cell becomes "0.00" and a
                    // non-decimal value drops the whole row. For example, "1,2x" in the readings
                    // column skips that row without any message.
                    string last_num = sheet1.Rows[ushort.Parse(ii.ToString())].GetCell(4).Value.ToString();
                    if (last_num == "")
                    {
                        last_num = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(last_num)) continue;
                    }
                    string this_num = sheet1.Rows[ushort.Parse(ii.ToString())].GetCell(5).Value.ToString();
                    if (this_num == "")
                    {
                        this_num = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(this_num)) continue;
                    }
                    string fee_num = sheet1.Rows[ushort.Parse(ii.ToString())].GetCell(6).Value.ToString();
                    if (fee_num == "")
                    {
                        fee_num = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_num)) continue;
                    }
                    string fee_bl = sheet1.Rows[ushort.Parse(ii.ToString())].GetCell(7).Value.ToString();
                    if (fee_bl == "")
                    {
                        fee_bl = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_bl)) continue;
                    }

                    string fee_price = sheet1.Rows[ushort.Parse(ii.ToString())].GetCell(8).Value.ToString();
                    if (fee_price == "")
                    {
                        fee_price = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_price)) continue;
                    }

                    string fee_total = sheet1.Rows[ushort.Parse(ii.ToString())].GetCell(9).Value.ToString();
                    if (fee_total == "")
                    {
                        fee_total = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_total)) continue;
                    }

                    // The note is copied as-is, with no check.
                    string fee_note = sheet1.Rows[ushort.Parse(ii.ToString())].GetCell(10).Value.ToString();

                    // Updates are bracketed per row so that each row is painted as soon as it is
                    // added.
                    table1.BeginUpdate();
                    // Cell order must match the column model: the number is rec_count+1 (1, 2,
                    // 3…), the checkbox and status cells start empty, then the ten data fields
                    // follow.
                    Row nrow2 = new Row(new string[]{(rec_count+1).ToString(),"","",user_id,
                        start_time
                        ,end_time
                        ,last_num
                        ,this_num
                        ,fee_num
                        ,fee_bl
                        ,fee_price
                        ,fee_total,
                        fee_note});
                    // Every imported row starts ticked, so an immediate save processes all of
                    // them.
                    nrow2.Cells[1].Checked = true;
                    table1.TableModel.Rows.Add(nrow2);
                    // Scrolls to the row just added so that progress is visible on long files.
                    table1.EnsureVisible(table1.TableModel.Rows.Count - 1, 0);
                    table1.EndUpdate();

                    rec_count++;
                }
                // Returns 0 when every row was skipped, which makes the caller fall back to the
                // OLE DB reader.
                return rec_count;
            }
            catch (Exception ex)
            {
                // Clears the rows already added before the failure, so the fallback reader starts
                // from an empty grid. errmsg carries the full exception text.
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                errmsg = "单据格式错误!" + ex.ToString();
                return -1;
            }
        }

        /// <summary>
        /// 自定义方式1
        /// </summary>
        /// <param name="file_name"></param>
        /// <param name="errmsg"></param>
        /// <returns></returns>
        private int read_dataset_jq(string file_name, ref string errmsg)
        {
            // Opens the file as an Excel 8.0 (.xls) data source through the Jet 4.0 OLE DB
            // provider. With Jet's default header handling the first sheet row becomes the column
            // names, so data starts at row index 0 below.
            string strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file_name + ";Extended Properties=Excel 8.0;";
            DataSet myDataSet = new DataSet();
            try
            {
                // Reads every column of the sheet named Sheet1. A missing sheet or provider throws
                // and is returned as a format error.
                System.Data.OleDb.OleDbDataAdapter myDataAdapter = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM [Sheet1$]", strCon);
                myDataAdapter.Fill(myDataSet, "ExcelInfo");
            }
            catch (Exception ex)
            {
                errmsg = "单据格式错误!" + ex.Message;
                return -1;
            }
            if (myDataSet.Tables.Count < 1)
            {
                errmsg = "单据格式错误!";
                return -1;
            }
            // Fewer than two data rows is rejected, so a file holding exactly one record fails
            // this reader.
            if (myDataSet.Tables[0].Rows.Count < 2)
            {
                errmsg = "单据无数据!";
                return -1;
            }
            // At least ten columns are required. Extra columns are ignored, because fields are
            // read by 0-based position 0 to 9.
            if (myDataSet.Tables[0].Columns.Count < 10)
            {
                errmsg = "单据列数量错误!";
                return -1;
            }

            try
            {
                //统计表格,标准的导入列行
                int rec_count = 0;
                for (int ii = 0; ii < myDataSet.Tables[0].Rows.Count; ii++)
                {
                    Application.DoEvents();
                    // A blank room id skips the row, the same rule as the workbook reader.
                    string user_id = myDataSet.Tables[0].Rows[ii][0].ToString();
                    if (user_id == "") continue;

                    string start_time = "";
                    try
                    {
                        // Unlike the workbook reader, a blank or unparseable start or end date
                        // skips the row here, because DateTime.Parse throws on both.
                        start_time = DateTime.Parse(myDataSet.Tables[0].Rows[ii][1].ToString()).ToString("yyyy-MM-dd");
                    }
                    catch
                    {
                        continue;
                    }
                    string end_time = "";
                    try
                    {
                        end_time = DateTime.Parse(myDataSet.Tables[0].Rows[ii][2].ToString()).ToString("yyyy-MM-dd");
                    }
                    catch
                    {
                        continue;
                    }
                    // Blank numeric cells become "0.00", and a non-decimal value drops the row, as
                    // in the other readers.
                    string last_num = myDataSet.Tables[0].Rows[ii][3].ToString();
                    if (last_num == "")
                    {
                        last_num = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(last_num)) continue;
                    }
                    string this_num = myDataSet.Tables[0].Rows[ii][4].ToString();
                    if (this_num == "")
                    {
                        this_num = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(this_num)) continue;
                    }
                    string fee_num = myDataSet.Tables[0].Rows[ii][5].ToString();
                    if (fee_num == "")
                    {
                        fee_num = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_num)) continue;
                    }
                    string fee_bl = myDataSet.Tables[0].Rows[ii][6].ToString();
                    if (fee_bl == "")
                    {
                        fee_bl = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_bl)) continue;
                    }

                    string fee_price = myDataSet.Tables[0].Rows[ii][7].ToString();
                    if (fee_price == "")
                    {
                        fee_price = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_price)) continue;
                    }

                    string fee_total = myDataSet.Tables[0].Rows[ii][8].ToString();
                    if (fee_total == "")
                    {
                        fee_total = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_total)) continue;
                    }

                    string fee_note = myDataSet.Tables[0].Rows[ii][9].ToString();

                    table1.BeginUpdate();
                    // Rows are numbered by rec_count, which only counts accepted rows, so the
                    // numbers stay continuous even when rows are skipped.
                    Row nrow2 = new Row(new string[]{(rec_count+1).ToString(),"","",user_id,
                        start_time
                        ,end_time
                        ,last_num
                        ,this_num
                        ,fee_num
                        ,fee_bl
                        ,fee_price
                        ,fee_total,
                        fee_note});
                    nrow2.Cells[1].Checked = true;
                    table1.TableModel.Rows.Add(nrow2);
                    table1.EnsureVisible(table1.TableModel.Rows.Count - 1, 0);
                    table1.EndUpdate();

                    rec_count++;
                }
                return rec_count;
            }
            catch (Exception ex)
            {
                // Any failure while adding rows clears the partial grid and returns -1 with the
                // full exception text.
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                errmsg = "单据格式错误!" + ex.ToString();
                return -1;
            }
        }

        /// <summary>
        /// 自定义方式2
        /// </summary>
        /// <returns></returns>
        private int read_txtcsv(string file_name, ref string errmsg)
        {
            try
            {
                // Reads the whole file at once with the system default code page. A byte-order
                // mark, as written by "Unicode text" saves, overrides that encoding.
                string[] lines = System.IO.File.ReadAllLines(file_name, Encoding.Default);
                int rec_count = 0;
                if (lines != null)
                {
                    // The first line is a header, so a file needs at least two lines. Shorter
                    // files fall through to the "file not recognised" result below.
                    if (lines.Length > 1)
                    {
                        for (int ii = 1; ii < lines.Length; ii++)
                        {
                            // Fields are tab-separated. Lines with fewer than ten fields are
                            // skipped silently, and fields after the tenth are ignored.
                            string[] item_arr = lines[ii].Split('\t');
                            if (item_arr.Length < 10) continue;

                            #region 读取数据
                            // The room id is not trimmed, so a value containing only spaces is
                            // still accepted as a room id.
                            if (item_arr[0] == "") continue;

                            string user_id = item_arr[0];
                            if (user_id == "") continue;

                            // Dates are trimmed and may be blank. A non-blank date must pass the
                            // Basicfs date check or the row is skipped, and it is then rewritten
                            // by Basicfs.get_date_string.
                            string start_time = item_arr[1].Trim();
                            if (start_time != "")
                            {
                                if (!Basicfs.checkdata_isvalid_date_ys(start_time)) continue;
                                start_time = Basicfs.get_date_string(start_time);
                            }
                            string end_time = item_arr[2].Trim();
                            if (end_time != "")
                            {
                                if (!Basicfs.checkdata_isvalid_date_ys(end_time)) continue;
                                end_time = Basicfs.get_date_string(end_time);
                            }
                            // Readings and amounts use the blank-to-"0.00" rule and reject the row
                            // when getdecimal fails.
                            string last_num = item_arr[3];
                            if (last_num == "")
                            {
                                last_num = "0.00";
                            }
                            else
                            {
                                if (!getdecimal(last_num)) continue;
                            }
                            string this_num = item_arr[4];
                            if (this_num == "")
                            {
                                this_num = "0.00";
                            }
                            else
                            {
                                if (!getdecimal(this_num)) continue;
                            }
                            string fee_num = item_arr[5];
                            if (fee_num == "")
                            {
                                fee_num = "0.00";
                            }
                            else
                            {
                                if (!getdecimal(fee_num)) continue;
                            }
                            string fee_bl = item_arr[6];
                            if (fee_bl == "")
                            {
                                fee_bl = "0.00";
                            }
                            else
                            {
                                if (!getdecimal(fee_bl)) continue;
                            }
                            string fee_price = item_arr[7];
                            if (fee_price == "")
                            {
                                fee_price = "0.00";
                            }
                            else
                            {
                                if (!getdecimal(fee_price)) continue;
                            }
                            string fee_total = item_arr[8];
                            if (fee_total == "")
                            {
                                fee_total = "0.00";
                            }
                            else
                            {
                                if (!getdecimal(fee_total)) continue;
                            }
                            string fee_note = item_arr[9];
                            #endregion

                            #region 添加
                            table1.BeginUpdate();
                            Row nrow2 = new Row(new string[]{(rec_count+1).ToString(),"","",user_id,
                        start_time
                        ,end_time
                        ,last_num
                        ,this_num
                        ,fee_num
                        ,fee_bl
                        ,fee_price
                        ,fee_total,
                        fee_note});
                            nrow2.Cells[1].Checked = true;
                            table1.TableModel.Rows.Add(nrow2);
                            table1.EnsureVisible(table1.TableModel.Rows.Count - 1, 0);
                            table1.EndUpdate();

                            rec_count++;
                            #endregion
                        }
                        // Only this reader renumbers the rows through commonclass.BuildRowIndex
                        // before returning. It returns 0 when the file had lines but none were
                        // accepted.
                        commonclass.BuildRowIndex(table1);
                        return rec_count;
                    }
                }
                // Reached only when the file has at most one line. It clears the grid and reports
                // that the file was not recognised.
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                errmsg = "文件识别失败!";
                return -1;
            }
            catch (Exception ex)
            {
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                errmsg = "文件识别错误!" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 获取mytable被选择的条数
        /// </summary>
        /// <returns></returns>
        private int checkTosum2()
        {
            // Counts the ticked rows in the selection column. It returns 0 for a missing model or
            // an empty grid.
            if (table1.TableModel == null) return 0;
            if (table1.TableModel.Rows.Count < 1) return 0;

            int ii_cnt = 0;
            for (int ii = 0; ii < table1.TableModel.Rows.Count; ii++)
            {
                if (table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.select].Checked)
                {
                    ii_cnt++;
                }
            }
            return ii_cnt;
        }

        private void BN_DELETE_JQ_Click(object sender, EventArgs e)
        {
            // Column index 1 passed here is the checkbox column, the same cell the readers tick.
            if (!commonclass.IsHasSelected(table1, 1))
            {

                MessageBox.Show("请先选中您要删除的收费项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The default button is Cancel, so pressing Enter does not delete.
            if (MessageBox.Show("请注意,即将删除当前表格中选中行的所有数据,确认删除吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) return;
            BN_DELETE_JQ.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在删除,请稍候...");
            AppStart.ShowWait();

            int rec_all = table1.TableModel.Rows.Count;
            // Walks from the last row to the first so that RemoveAt never shifts a row that has
            // not been visited yet. With five rows and 1 and 3 ticked, it visits 4, 3 (removed),
            // 2, 1 (removed), 0.
            for (int ii = 0; ii < rec_all; ii++)
            {
                Application.DoEvents();
                int indexs = rec_all - 1 - ii;
                if (!table1.TableModel.Rows[indexs].Cells[(int)enumtableCollist.select].Checked) continue;
                table1.BeginUpdate();
                table1.TableModel.Rows.RemoveAt(indexs);
                table1.EndUpdate();
            }
            BN_DELETE_JQ.Enabled = false;

            // Renumbers the remaining rows after the removals.
            commonclass.BuildRowIndex(table1);

            // After a delete, normally no ticked rows remain, so save and delete stay disabled
            // until the user ticks rows again.
            if (commonclass.IsHasSelected(table1, 1))
            {
                BN_DELETE_JQ.Enabled = true;
                BN_CLEAR_JQ.Enabled = true;
                BN_SELECTALL_JQ.Enabled = true;
                BN_UNSELECTALL_JQ.Enabled = true;
                BN_SAVE_JQ.Enabled = true;
            }
            else
            {
                BN_SAVE_JQ.Enabled = false;
            }
            // An empty grid disables every row button.
            if (table1.TableModel.Rows.Count < 1)
            {
                SetEnabled_jq(false);
            }
            AddMsg("删除完成!");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        private void BN_CLEAR_JQ_Click(object sender, EventArgs e)
        {
            // Empties the grid and disables all row buttons. The import button stays enabled.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");

            BN_DELETE_JQ.Enabled = false;
            BN_CLEAR_JQ.Enabled = false;
            BN_SELECTALL_JQ.Enabled = false;
            BN_UNSELECTALL_JQ.Enabled = false;
            BN_SAVE_JQ.Enabled = false;
        }

        private void BN_SELECTALL_JQ_Click(object sender, EventArgs e)
        {
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;

            this.Cursor = Cursors.WaitCursor;
            // For grids over 1000 rows, the wait window and a progress message are shown. HideWait
            // is called afterwards in both cases.
            if (table1.TableModel.Rows.Count > 1000)
            {
                AddMsg("全选中,请稍候...");
                AppStart.ShowWait();
            }
            // Ticks every row's checkbox cell. DoEvents on each pass keeps the window responsive
            // on large grids.
            for (int ii = 0; ii < table1.TableModel.Rows.Count; ii++)
            {
                Application.DoEvents();
                table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.select].Checked = true;
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        private void BN_UNSELECTALL_JQ_Click(object sender, EventArgs e)
        {
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;

            this.Cursor = Cursors.WaitCursor;
            if (table1.TableModel.Rows.Count > 1000)
            {
                AddMsg("全选中,请稍候...");
                AppStart.ShowWait();
            }
            for (int ii = 0; ii < table1.TableModel.Rows.Count; ii++)
            {
                Application.DoEvents();
                // Clears every row's checkbox, the reverse of the select-all loop.
                table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.select].Checked = false;
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// 单击表头排序之后
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Sorting reorders the rows, so the number column is rebuilt to run from the top
            // again.
            commonclass.BuildRowIndex(table1);
        }

        /// <summary>
        /// 转化时间格式后返回
        /// </summary>
        /// <param name="sdatetime"></param>
        /// <returns></returns>
        private string gettime(string sdatetime)
        {
            // Delegates date normalisation to Basicfs.get_date_string. Save treats an empty result
            // as an invalid date.
            return Basicfs.get_date_string(sdatetime);
        }

        private void BN_SAVE_JQ_Click(object sender, EventArgs e)
        {
            try
            {
                // The default button is Cancel, so pressing Enter does not start the save.
                if (MessageBox.Show("确认保存导入的应收记录吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) return;
                string user_id_item = "";
                string user_id = "";
                string wglx_id = "";
                string fee_item = "";
                string fee_no = "";
                string fee_type = "";
                string fee_style = "";
                string fee_sffs = "";

                DataSet ds81 = new DataSet();
                bool isFeeFs = false;
                // Looks up the fee item by its displayed name, with quotes doubled for the SQL
                // literal. Exactly one match is required, so a blank selection or a duplicate name
                // stops the save here.
                if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_name='" + this.fee_no.Text.Replace("'", "''") + "'", ref ds81) == 1)
                {
                    fee_no = ds81.Tables[0].Rows[0]["fee_no"].ToString();
                    fee_type = ds81.Tables[0].Rows[0]["fee_type"].ToString();

                    fee_sffs = ds81.Tables[0].Rows[0]["fee_sffs"].ToString();
                    // A "周期性" (periodic) collection method sets isFeeFs, which makes each room
                    // prove it has an active setup for this fee item.
                    if (ds81.Tables[0].Rows[0]["fee_sffs"].ToString() == "周期性")
                    {
                        isFeeFs = true;
                    }
                }
                else
                {

                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("基础收费项目不存或已被删除,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string cur_time = "";
                // One server timestamp is taken before the loop and stamped as create_time on
                // every record in this run.
                if (!Dataapps.getserver_time(AppStart.DataResp, ref cur_time))
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("数据库异常,获取时钟失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Collects each distinct room id that received a record, for the notification pass
                // after the loop.
                DataTable table_tz = new DataTable();
                table_tz.Columns.Add("user_id", typeof(string));


                SetEnabled_jq(false);

                int row_count = table1.TableModel.Rows.Count;
                int fail = 0;
                int success = 0;
                // The failure list is reset for each save, so the message window only shows this
                // run's problems.
                dtShowMsg.Clear();

                AppStart.ShowWait();
                for (int i = 0; i < row_count; i++)
                {
                    Application.DoEvents();

                    // Goes bottom-up because successful rows are removed at once. Removing row 7
                    // of 10 does not move rows 0 to 6, which are still to be visited.
                    int ii = row_count - 1 - i;
                    if (!table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.select].Checked) continue;
                    success++;
                    try
                    {
                        user_id_item = table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.user_id].Text;

                        DataSet ds8 = new DataSet();
                        // The room must exist exactly once in wg_userinit. Otherwise the row turns
                        // red, stays in the grid, and a reason is recorded.
                        int irec_CX = AppStart.DataResp.Readdata(
                                    "select * from wg_userinit where user_id='" + user_id_item.Replace("'", "''") + "'",
                                    ref ds8);
                        if (irec_CX != 1)
                        {
                            table1.TableModel.Rows[ii].ForeColor = Color.Red;
                            formatmsg(user_id_item, "", "房间编号不存在,请在【客户资料】->【客户管理】添加房间资料后再操作");
                            continue;
                        }
                        string user_name = ds8.Tables[0].Rows[0]["user_name"].ToString();
                        string user_address = ds8.Tables[0].Rows[0]["user_address"].ToString();
                        wglx_id = ds8.Tables[0].Rows[0]["wglx_id"].ToString();

                        FeeRec sfer = new FeeRec();

                        if (isFeeFs)
                        {
                            DataSet ds8_d8 = new DataSet();
                            // For periodic items, exactly one active (fstatus '1') wg_feermmx row
                            // for this room and fee must exist, or the row is rejected with a
                            // setup message.
                            if (AppStart.DataResp.Readdata(
                                    "select * from wg_feermmx where user_id='" + user_id_item.Replace("'", "''") + "'" + " and fee_no='" + fee_no.Replace("'", "''") + "' and fstatus='1' ",
                                    ref ds8_d8) != 1)
                            {
                                table1.TableModel.Rows[ii].ForeColor = Color.Red;
                                formatmsg(user_id_item, user_name, "房间收费项目未设置或异常,请在【客户资料】->【房间收费设置】为房间配置收费项目");
                                continue;
                            }
                            // Both branches copy the same name, type and style from the fee item.
                            // They differ only in the check above.
                            sfer.fee_name = ds81.Tables[0].Rows[0]["fee_name"].ToString();
                            sfer.fee_type = ds81.Tables[0].Rows[0]["fee_type"].ToString();
                            sfer.fee_style = ds81.Tables[0].Rows[0]["fee_style"].ToString();
                        }
                        else
                        {
                            sfer.fee_name = ds81.Tables[0].Rows[0]["fee_name"].ToString();
                            sfer.fee_type = ds81.Tables[0].Rows[0]["fee_type"].ToString();
                            sfer.fee_style = ds81.Tables[0].Rows[0]["fee_style"].ToString();

                        }

                        sfer.user_id = user_id_item;
                        sfer.wglx_id = wglx_id;
                        sfer.fee_no = fee_no;

                        sfer.rp_id = "";
                        sfer.rec_status = "1";


                        // fee_item is never reassigned in this method, so read_date, fee_start and
                        // fee_end receive an empty string.
                        sfer.read_date = fee_item;
                        sfer.fee_start = fee_item;
                        sfer.fee_end = fee_item;
                        sfer.create_man = AppStart.sLoginId;
                        sfer.create_time = cur_time;

                        // The date cells are normalised again at save time. An empty result
                        // rejects the row, and the message quotes the original cell text.
                        string stime1 = gettime(table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.start_time].Text);

                        if (stime1 == "")
                        {
                            table1.TableModel.Rows[ii].ForeColor = Color.Red;
                            formatmsg(user_id_item, user_name, string.Format("计费起始时间格式错误{0}!", table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.start_time].Text));
                            continue;
                        }
                        sfer.start_time = stime1;
                        string stime2 = gettime(table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.end_time].Text);
                        if (stime2 == "")
                        {
                            table1.TableModel.Rows[ii].ForeColor = Color.Red;
                            formatmsg(user_id_item, user_name, string.Format("计费结束时间格式错误{0}!", table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.end_time].Text));
                            continue;
                        }
                        sfer.end_time = stime2;

                        // decimal.Parse runs on the grid text. A value that no longer parses (for
                        // example, a cell edited after import) throws and is logged by the per-row
                        // catch.
                        sfer.last_num = decimal.Parse(table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.last_num].Text);

                        sfer.this_num = decimal.Parse(table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.this_num].Text);

                        sfer.fee_num = decimal.Parse(table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.fee_num].Text);

                        sfer.fee_bl = decimal.Parse(table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.fee_bl].Text);

                        sfer.fee_price = decimal.Parse(table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.fee_price].Text);

                        sfer.fee_total = decimal.Parse(table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.fee_total].Text);

                        sfer.fee_note = table1.TableModel.Rows[ii].Cells[(int)enumtableCollist.fee_note].Text;

                        // Records created here are marked with fee_ishand "1" and carry the fee
                        // item's collection method.
                        sfer.fee_ishand = "1";
                        sfer.fee_sffs = fee_sffs;

                        // Dataapps.ProcFeeRecs_initimport takes the record by ref and reports
                        // through errmsg. Only on true is the row removed from the grid and its
                        // room queued for notification.
                        string errmsg = "";
                        //生成收费记录
                        if (Dataapps.ProcFeeRecs_initimport(ref sfer, ref errmsg))
                        {
                            table1.BeginUpdate();
                            table1.TableModel.Rows.RemoveAt(ii);
                            table1.EndUpdate();

                            // Checks whether the room id is already queued. Quotes are doubled for
                            // the DataTable filter, so each room is notified once even when it has
                            // several records.
                            DataRow[] hasrows = table_tz.Select("user_id='" + sfer.user_id.Replace("'", "''") + "'");
                            bool isHasUser = false;
                            if (hasrows != null)
                            {
                                if (hasrows.Length >= 1) isHasUser = true;
                            }
                            if (!isHasUser)
                            {
                                DataRow crow = table_tz.NewRow();
                                crow["user_id"] = sfer.user_id;
                                table_tz.Rows.Add(crow);
                                table_tz.AcceptChanges();
                            }
                        }
                        else
                        {
                            table1.TableModel.Rows[ii].ForeColor = Color.Red;
                        }
                        fail++;
                    }
                    catch (Exception ex)
                    {
                        // A failure in one row is logged with the exception message, and the loop
                        // carries on with the next row.
                        table1.TableModel.Rows[ii].ForeColor = Color.Red;
                        formatmsg(user_id_item, "", "应收记录保存出现异常!" + ex.Message);
                        continue;
                    }
                }

                if (table_tz.Rows.Count > 0)
                {
                    for (int i = 0; i < table_tz.Rows.Count; i++)
                    {
                        Application.DoEvents();
                        // Sends one notification through the main window for each distinct room
                        // that had at least one record stored.
                        AppStart.fsApp.addmsg_swtx(table_tz.Rows[i]["user_id"].ToString());
                    }
                }
                // The buttons stay enabled only while rows remain, which are rows that failed or
                // were not ticked.
                SetEnabled_jq(table1.TableModel.Rows.Count > 0);
                commonclass.BuildRowIndex(table1);
                AppStart.HideWait();
                // All per-row reasons collected during the run are shown together in one window,
                // titled with the prompt caption.
                if (dtShowMsg.Rows.Count > 0) AppStart.fsApp.ShowMsgWnd("提示消息", dtShowMsg);
            }
            catch (Exception ex)
            {
                // An unexpected failure outside the per-row handling re-enables the row buttons
                // and reports the exception message.
                SetEnabled_jq(true);
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("导入保存失败!" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 创建消息记录集
        /// </summary>
        private void BuildMsgTable()
        {
            //构造结果表
            dtShowMsg = new DataTable("dtShowMsg");
            // Columns are named by position. formatmsg writes the room id, the room name (which
            // may be empty) and the reason into them in that order.
            dtShowMsg.Columns.Add("0_col", typeof(string));
            dtShowMsg.Columns.Add("1_col", typeof(string));
            dtShowMsg.Columns.Add("2_col", typeof(string));
        }

        /// <summary>
        /// 将保存失败的记录写入消息结果表
        /// </summary>
        /// <param name="suser_id"></param>
        /// <param name="suser_name"></param>
        /// <param name="s_add_msg"></param>
        private void formatmsg(string suser_id, string suser_name, string s_add_msg)
        {
            // Appends one failure line. Callers pass "" for the name when the room lookup failed
            // or the exception happened before the name was read.
            DataRow mrow = dtShowMsg.NewRow();
            mrow["0_col"] = suser_id;
            mrow["1_col"] = suser_name;
            mrow["2_col"] = s_add_msg;
            dtShowMsg.Rows.Add(mrow);
        }

        private void tsb_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 下载导入模板文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Asks for a save path with a default file name. An empty result means the user
            // cancelled.
            string sfilename = Basicfs.GetSavePathName("应收记录导入模板.xls");
            if (sfilename == "") return;

            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();

            // The template's ten columns follow the order that all three readers expect, so a
            // filled-in template can be imported unchanged.
            bool isok = DataToXSL.CreateXLS_notitle(new ExeclColumn[]
           {
                    new ExeclColumn("房间编号",15,TextAlignment.Left),
                    new ExeclColumn("计费开始日期",15,TextAlignment.Left),
                    new ExeclColumn("计费截止日期",15,TextAlignment.Left),
                    new ExeclColumn("起数",10,TextAlignment.Right),
                    new ExeclColumn("止数",10,TextAlignment.Right),
                    new ExeclColumn("数量",10,TextAlignment.Right),
                    new ExeclColumn("倍率",10,TextAlignment.Right),
                    new ExeclColumn("价格",10,TextAlignment.Right),
                    new ExeclColumn("金额",10,TextAlignment.Right),
                    new ExeclColumn("备注",20,TextAlignment.Left)
                },
           getprinttable2(), sfilename, true);
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
            if (isok)
            {
                AddMsg("导出成功!");
                MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                AddMsg("导出失败!");
                MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 得到模板示例数据表
        /// </summary>
        /// <returns></returns>
        private DataTable getprinttable2()
        {
            // The table is named Sheet1, the same sheet name both .xls readers look up.
            DataTable pdatatable = new DataTable("Sheet1");

            pdatatable.Columns.Add(new DataColumn("user_id", System.Type.GetType("System.String")));
            pdatatable.Columns.Add(new DataColumn("start_date", System.Type.GetType("System.String")));
            pdatatable.Columns.Add(new DataColumn("end_date", System.Type.GetType("System.String")));
            pdatatable.Columns.Add(new DataColumn("last_num", System.Type.GetType("System.String")));
            pdatatable.Columns.Add(new DataColumn("this_num", System.Type.GetType("System.String")));
            pdatatable.Columns.Add(new DataColumn("fee_num", System.Type.GetType("System.String")));
            pdatatable.Columns.Add(new DataColumn("fee_bl", System.Type.GetType("System.String")));
            pdatatable.Columns.Add(new DataColumn("fee_price", System.Type.GetType("System.String")));
            pdatatable.Columns.Add(new DataColumn("fee_total", System.Type.GetType("System.String")));
            pdatatable.Columns.Add(new DataColumn("fee_note", System.Type.GetType("System.String")));

            // Sample rows satisfy amount = quantity × multiplier × price, for example 90.14 × 1.00
            // × 1.00 = 90.14, with both meter readings at 0.00.
            pdatatable.Rows.Add(new string[]{"1-1-101","2014-01-01","2014-01-31","0.00","0.00","90.14","1.00","1.00","90.14",""});
            pdatatable.Rows.Add(new string[]{"1-1-102","2014-01-01","2014-01-31","0.00","0.00","98.45","1.00","1.00","98.45",""});
            pdatatable.Rows.Add(new string[]{"1-1-103","2014-01-01","2014-01-31","0.00","0.00","80.75","1.00","1.00","80.75",""});
            pdatatable.Rows.Add(new string[]{"1-1-104","2014-01-01","2014-01-31","0.00","0.00","82.51","1.00","1.00","82.51",""});
            pdatatable.Rows.Add(new string[]{"1-1-105","2014-01-01","2014-01-31","0.00","0.00","121.25","1.00","1.00","121.25",""});
            pdatatable.Rows.Add(new string[]{"1-1-106","2014-01-01","2014-01-31","0.00","0.00","120.45","1.00","1.00","120.45",""});
            pdatatable.Rows.Add(new string[]{"1-1-108","2014-01-01","2014-01-31","0.00","0.00","125.08","1.00","1.00","125.08",""});
            pdatatable.Rows.Add(new string[]{"1-2-101","2014-01-01","2014-01-31","0.00","0.00","125.08","1.00","1.00","125.08",""});
            pdatatable.Rows.Add(new string[]{"1-2-102","2014-01-01","2014-01-31","0.00","0.00","125.08","1.00","1.00","125.08",""});
            pdatatable.Rows.Add(new string[]{"1-2-103","2014-01-01","2014-01-31","0.00","0.00","125.08","1.00","1.00","125.08",""});

            // Appends 500 blank rows. The readers skip rows with an empty room id, so unused
            // template rows do no harm on import.
            for (int ii = 0; ii < 500; ii++)
            {
                pdatatable.Rows.Add(new string[]{"","","","","","","","","",""});
            }
            return pdatatable;
        }

        private void BN_Help_Click(object sender, EventArgs e)
        {
            // No help is opened when AppStart.is_oem is set.
            if (AppStart.is_oem) return;
            try
            {
                    // Opens the help page through the shell's default handler. Any failure to
                    // launch is ignored.
                    System.Diagnostics.Process.Start("http://www.vendor.example/help/sfxt_syjq/thread-227-1-1.aspx");
            }
            catch
            {
            }
        }
    }
}
