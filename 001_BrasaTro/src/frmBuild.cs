/*
 * Manages buildings grouped by residential area. A tree on the left lists the areas the operator
 * may access, and a grid on the right lists buildings joined to their area names. The constructor
 * stores the access list in AppStart.access_valid_cities before loading anything, because both the
 * tree query and the grid query splice that list into an IN clause. Picking an area node reloads
 * the grid for that area's name. The toolbar add, modify and delete actions write to wg_building
 * and then patch the grid in place instead of requerying. PagePower flags hide toolbar buttons,
 * and the add and modify handlers and the Delete key check the same flags again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Data;
using System.Diagnostics;
using System.Threading;


namespace BrasaTro
{
    public class frmBuild : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem BN_Modify;
        private DevComponents.DotNetBar.ButtonItem tsb_close;
        private DevComponents.DotNetBar.ButtonItem tsb_Delete;
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem tsb_Find;
        private DevComponents.DotNetBar.ButtonItem tsb_Add;
        /// <summary>
        /// Every row holds seven cells in the order set by InitDataGridView: row number, a flag
        /// that is always "0", city_id, city_name, wb_id, wb_name and wb_note. The handlers read
        /// these cells by index, so the column order and the cell order built in ListRecs and
        /// tsb_Add_Click must change together.
        /// </summary>
        private XPTable.Models.Table table1;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        /// <summary>
        /// Two-level tree. Level 0 is a single root node and level 1 holds one node per accessible
        /// area. Only the area name is stored in each node, so the handlers filter and prefill by
        /// node Text rather than by city_id.
        /// </summary>
        private System.Windows.Forms.TreeView tv_city;
        /// <summary>
        /// Collapses and restores expandablePanel1, which holds the area tree, leaving the building
        /// list to fill the panel.
        /// </summary>
        private CollapsibleSplitter collapsibleSplitter1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBuild));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.tsb_Find = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Add = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Modify = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_close = new DevComponents.DotNetBar.ButtonItem();
            this.table1 = new XPTable.Models.Table();
            this.panel1 = new System.Windows.Forms.Panel();
            this.collapsibleSplitter1 = new CollapsibleSplitter();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.tv_city = new System.Windows.Forms.TreeView();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.panel1.SuspendLayout();
            this.expandablePanel1.SuspendLayout();
            this.expandablePanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.DockLine = 1;
            this.bar3.Dock = System.Windows.Forms.DockStyle.Top;

            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsb_Find,
            this.tsb_Add,
            this.tsb_Delete,
            this.BN_Modify,
            this.BN_Help,
            this.tsb_close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(617, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 46;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // tsb_Find
            // 
            this.tsb_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Find.GlobalName = "bBack";
            this.tsb_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.tsb_Find.ImagePaddingHorizontal = 8;
            this.tsb_Find.Name = "tsb_Find";
            this.tsb_Find.Text = "查询";
            this.tsb_Find.Click += new System.EventHandler(this.tsb_Find_Click);
            // 
            // tsb_Add
            // 
            this.tsb_Add.BeginGroup = true;
            this.tsb_Add.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Add.GlobalName = "bForward";
            this.tsb_Add.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.tsb_Add.ImagePaddingHorizontal = 8;
            this.tsb_Add.Name = "tsb_Add";
            this.tsb_Add.Text = "添加";
            this.tsb_Add.Click += new System.EventHandler(this.tsb_Add_Click);
            // 
            // tsb_Delete
            // 
            this.tsb_Delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Delete.Enabled = false;
            this.tsb_Delete.GlobalName = "bRefresh";
            this.tsb_Delete.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.tsb_Delete.ImagePaddingHorizontal = 8;
            this.tsb_Delete.Name = "tsb_Delete";
            this.tsb_Delete.Text = "删除";
            this.tsb_Delete.Click += new System.EventHandler(this.tsb_Delete_Click);
            // 
            // BN_Modify
            // 
            this.BN_Modify.BeginGroup = true;
            this.BN_Modify.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Modify.Enabled = false;
            this.BN_Modify.GlobalName = "bHome";
            this.BN_Modify.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.BN_Modify.ImagePaddingHorizontal = 8;
            this.BN_Modify.Name = "BN_Modify";
            this.BN_Modify.Text = "修改";
            this.BN_Modify.Click += new System.EventHandler(this.BN_Modify_Click);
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
            // tsb_close
            // 
            this.tsb_close.BeginGroup = true;
            this.tsb_close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_close.GlobalName = "bPrint";
            this.tsb_close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.tsb_close.ImagePaddingHorizontal = 8;
            this.tsb_close.Name = "tsb_close";
            this.tsb_close.Text = "关闭";
            this.tsb_close.Click += new System.EventHandler(this.tsb_close_Click);
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.table1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.table1.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table1.Location = new System.Drawing.Point(14, 34);
            this.table1.Name = "table1";
            this.table1.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
            this.table1.Size = new System.Drawing.Size(441, 233);
            this.table1.TabIndex = 0;
            this.table1.Text = "table2";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            this.table1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.table1_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.collapsibleSplitter1);
            this.panel1.Controls.Add(this.expandablePanel2);
            this.panel1.Controls.Add(this.expandablePanel1);
            this.panel1.Location = new System.Drawing.Point(5, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(607, 277);
            this.panel1.TabIndex = 50;
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.expandablePanel1;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(140, 0);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 277);
            this.collapsibleSplitter1.TabIndex = 175;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = VisualStyles.DoubleDots;
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.CollapseDirection = DevComponents.DotNetBar.eCollapseDirection.LeftToRight;
            this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel1.Controls.Add(this.tv_city);
            this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel1.ExpandButtonVisible = false;
            this.expandablePanel1.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(140, 277);
            this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel1.Style.GradientAngle = 90;
            this.expandablePanel1.TabIndex = 174;
            this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel1.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel1.TitleStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel1.TitleStyle.GradientAngle = 90;
            this.expandablePanel1.TitleText = "选择小区";
            // 
            // tv_city
            // 
            this.tv_city.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tv_city.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_city.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tv_city.FullRowSelect = true;
            this.tv_city.HideSelection = false;
            this.tv_city.Location = new System.Drawing.Point(9, 34);
            this.tv_city.Name = "tv_city";
            this.tv_city.Size = new System.Drawing.Size(122, 233);
            this.tv_city.TabIndex = 1;
            this.tv_city.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_city_AfterSelect);
            // 
            // expandablePanel2
            // 
            this.expandablePanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel2.Controls.Add(this.table1);
            this.expandablePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandablePanel2.ExpandButtonVisible = false;
            this.expandablePanel2.Location = new System.Drawing.Point(140, 0);
            this.expandablePanel2.Name = "expandablePanel2";
            this.expandablePanel2.Size = new System.Drawing.Size(467, 277);
            this.expandablePanel2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel2.Style.GradientAngle = 90;
            this.expandablePanel2.TabIndex = 1;
            this.expandablePanel2.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel2.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel2.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel2.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel2.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel2.TitleStyle.GradientAngle = 90;
            this.expandablePanel2.TitleText = "  楼宇列表";
            // 
            // frmBuild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(617, 312);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBuild";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "楼宇管理";
            this.Load += new System.EventHandler(this.frmBuild_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.expandablePanel1.ResumeLayout(false);
            this.expandablePanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Set true only for the duration of the constructor, so tv_city_AfterSelect ignores any
        /// selection event raised while the tree is built. The grid already holds all buildings at
        /// that point.
        /// </summary>
        private bool isinit = false;
        /// <summary>
        /// Permission flags for this page. A value of 0 hides the matching toolbar button and makes
        /// the add and modify handlers return early. The Delete key acts only when power_delete is
        /// exactly 1.
        /// </summary>
        private PagePower pagepower = new PagePower("frmBuilding");
        public frmBuild()
        {
            // Raised before InitializeComponent and cleared as the last setup step, so events
            // fired by the control setup below see it set.
            isinit = true;
            InitializeComponent();

            // Sizes the window to the working area of its screen before it is shown; frmBuild_Load
            // then maximizes it.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;

            // Must run before ListRecs and build_city, because both splice this comma list
            // straight into their IN clauses.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            InitDataGridView();
            // An empty filter loads every building in the accessible areas.
            ListRecs("");
            build_city();
            // Runs after InitializeComponent so that the toolbar buttons it hides already exist.
            setpower();
            isinit = false;
            AddMsg("Ready");
        }

        private void frmBuild_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Only hides buttons whose flag is 0 and never shows them again. Delete and modify also
        /// start disabled and are enabled only by table1_SelectionChanged.
        /// </summary>
        private void setpower()
        {
            if (pagepower.power_delete == 0) this.tsb_Delete.Visible = false;
            if (pagepower.power_insert == 0)  this.tsb_Add.Visible = false;
            if (pagepower.power_modify == 0)  this.BN_Modify.Visible = false;
        }


        /// <summary>
        /// Defines the seven-column layout described at table1. The flag, city_id and wb_id columns
        /// are hidden but still carry data for the handlers. Row numbers are not sortable, because
        /// table1_EndSort rewrites them after each sort.
        /// </summary>
        private void InitDataGridView()   
        {
            table1.BeginUpdate();

            /*序号*/
            XPTable.Models.TextColumn text_col0 = new XPTable.Models.TextColumn("序号");
            text_col0.Alignment = XPTable.Models.ColumnAlignment.Center;
            text_col0.Editable = false;
            text_col0.Width = 40;
            text_col0.Sortable = false;

            /*选中标志*/
            XPTable.Models.TextColumn text_colf = new XPTable.Models.TextColumn("序号");
            text_colf.Alignment = XPTable.Models.ColumnAlignment.Center;
            text_colf.Editable = false;
            text_colf.Width = 40;
            text_colf.Sortable = false;
            text_colf.Visible = false;

            /*city_id*/
            XPTable.Models.TextColumn text_col1 = new XPTable.Models.TextColumn("小区编码");
            text_col1.Alignment = XPTable.Models.ColumnAlignment.Center;
            text_col1.Editable = false;
            text_col1.Width = 100;
            text_col1.Visible = false;


            /*city_name*/
            XPTable.Models.TextColumn text_col2 = new XPTable.Models.TextColumn("小区名称");
            text_col2.Alignment = XPTable.Models.ColumnAlignment.Center;
            text_col2.Width = 120;
            text_col2.Editable = false;

            /*wb_id*/
            XPTable.Models.TextColumn text_col3 = new XPTable.Models.TextColumn("编码");
            text_col3.Alignment = XPTable.Models.ColumnAlignment.Center;
            text_col3.Editable = false;
            text_col3.Width = 100;
            text_col3.Visible = false;

            /*wb_name*/
            XPTable.Models.TextColumn text_col4 = new XPTable.Models.TextColumn("楼宇名称");
            text_col4.Alignment = XPTable.Models.ColumnAlignment.Center;
            text_col4.Width = 200;
            text_col4.Editable = false;

            /*備註*/
            XPTable.Models.TextColumn text_col5 = new XPTable.Models.TextColumn("备注");

            text_col5.Width = 250;
            text_col5.Editable = false;
            text_col5.Alignment = XPTable.Models.ColumnAlignment.Center;

            /*装入各列*/
            table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
			text_col0, text_colf, text_col1,  text_col2, text_col3, text_col4, text_col5});

            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            // Starts with an empty model, so tsb_Add_Click can append a row even when ListRecs
            // later finds no buildings and leaves the model in place.
            table1.TableModel = new XPTable.Models.TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }


        /// <summary>
        /// Sends a status line to the main application window through AppStart.fsApp.
        /// </summary>
        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);       //显示本菜单主菜单日志信息
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlQuote(string s)
        {
            if (s == null) return "";
            return s.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds the tree from wg_city, limited to the accessible areas and ordered by city_id.
        /// The row count returned by Readdata bounds the loop over Tables[0]. With no rows, the
        /// root is added alone under a different caption and has no children.
        /// </summary>
        private void build_city()
        {
            tv_city.Nodes.Clear();
            TreeNode root = new TreeNode();
            root.Text = "所有小区";
           
            DataSet myds = new DataSet();
            int iRecs = AppStart.DataResp.Readdata("select * from wg_city where city_id in(" + AppStart.access_valid_cities + ")  order by city_id", ref myds);
            if (iRecs < 1)
            {
                root.Text = "无小区信息";
                tv_city.Nodes.Add(root);
                return;
            }

            for (int i = 0; i < iRecs; i++)
            {
                TreeNode tn = new TreeNode();
                tn.Text = myds.Tables[0].Rows[i]["city_name"].ToString();
                root.Nodes.Add(tn);
            }
            tv_city.Nodes.Add(root);
            // Expands the root after it is attached so that every area node is visible without a
            // click.
            root.ExpandAll();
        }

        /// <summary>
        /// Loads buildings joined to their area, limited to the accessible areas. sQueryWhere must
        /// be empty or begin with "and ", because it is appended directly after the fixed WHERE
        /// conditions and before the ORDER BY. When no rows come back it returns 0 and leaves the
        /// grid untouched, which is why callers clear the grid first. Otherwise it replaces the
        /// whole TableModel, which drops the old rows and selection, and returns the row count.
        /// </summary>
        private int ListRecs(string sQueryWhere)
        {
            string sSql = "select  ";
            sSql += "wg_building.wb_id as wb_id, ";
            sSql += "wg_building.wb_name as wb_name, ";
            sSql += "wg_building.wb_note as wb_note, ";
            sSql += "wg_building.city_id as city_id, ";
            sSql += "wg_city.city_name as city_name  ";
            sSql += "from wg_building, wg_city ";
            sSql += "where wg_building.city_id=wg_city.city_id ";
            sSql += "and wg_building.city_id in(" + AppStart.access_valid_cities + ") ";           
            
          
            DataSet myds = new DataSet();
            // ORDER BY is added after the caller's fragment, so the fragment must not carry its
            // own ordering.
            int iRecs = AppStart.DataResp.Readdata(sSql + sQueryWhere + " order by wg_building.wb_id", ref myds);
            if (iRecs < 1)
            {
                return 0;
            }
           
            XPTable.Models.Row[] br = new XPTable.Models.Row[iRecs];
            for (int i = 0; i < iRecs; i++)
            {

                br[i] = new XPTable.Models.Row();
                // Row numbers are 1-based positions in query order; three results give "1", "2"
                // and "3".
                br[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                // Every loaded row gets the "0" flag that DeleteRow requires before it will
                // delete.
                br[i].Cells.Add(new XPTable.Models.Cell("0"));
                br[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["city_id"].ToString()));
                br[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["city_name"].ToString()));
                br[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["wb_id"].ToString()));
                br[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["wb_name"].ToString()));
                br[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["wb_note"].ToString()));
            }
            table1.BeginUpdate();
            table1.FullRowSelect = true;
            table1.TableModel = new XPTable.Models.TableModel(br);
            // The row height is set again because the new model replaces the one configured in
            // InitDataGridView.
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();

            return iRecs;
        }


        /// <summary>
        /// Scans the grid for a row whose cell at index 1 equals sid. It returns false when there
        /// is no model or no rows, and true on the first match.
        /// </summary>
        private bool CheckIsExist(string sid)
        {
            if (table1.TableModel == null) return false;
            if (table1.TableModel.Rows.Count < 1) return false;
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                if (table1.TableModel.Rows[i].Cells[1].Text  == sid)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Acts only on the first selected row, and only if its flag cell reads "0". It takes wb_id
        /// from cell 4. Deletion is refused while an owner record refers to the building, and it
        /// counts as done only when exactly one database row is removed. After that the grid row is
        /// removed, and the caller renumbers the remaining rows.
        /// </summary>
        private bool DeleteRow()
        {
            int[] selections = table1.SelectedIndicies;
            if (selections == null) return false;
            if (selections.Length < 1) return false;
            if (table1.TableModel.Rows[selections[0]].Cells[1].Text != "0") return false;
            

            string sid = table1.TableModel.Rows[selections[0]].Cells[4].Text;

            if (CheckIsUsed(sid))
            {
                AddMsg("业主资料已存在该楼宇,不能删除!");
                MessageBox.Show("业主资料已存在该楼宇,不能删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // On any affected-row count other than 1, the grid is left unchanged and the data
            // layer's message is shown.
            if (AppStart.DataResp.Execcommand("delete from wg_building where wb_id='" + SqlQuote(sid) + "'") != 1)
            {
                MessageBox.Show("删除失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            table1.BeginUpdate();
            table1.TableModel.Rows.RemoveAt(selections[0]);
            table1.EndUpdate();
            AddMsg("删除成功!");
           
            return true;
        }

        /// <summary>
        /// 判断是否在业主资料里被使用
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        private bool CheckIsUsed(string id)
        {
            // TOP 1 caps the result at one row, so a count of 1 means at least one wg_userinit row
            // uses this building id.
            DataSet myds = new DataSet();
            if (AppStart.DataResp.Readdata("select top 1 * from wg_userinit where build_id='" + SqlQuote(id) + "'", ref myds) == 1) return true;
            return false;
        }
        /// <summary>
        /// Shows the wait cursor and pumps the message loop in 50 ms sleeps until the Milliseconds
        /// component of the elapsed TimeSpan exceeds 300. It leaves the wait cursor set for the
        /// caller to reset.
        /// </summary>
        public void WaitMsg()
        {
            this.Cursor = Cursors.WaitCursor;
            DateTime dt = System.DateTime.Now;
            while (true)
            {
                Application.DoEvents();
                if ((System.DateTime.Now - dt).Milliseconds > 300) return;
                Thread.Sleep(50);
            }
        }
        #region 事件处理 *********************************************
        /// <summary>
        /// Disables itself during the reload so repeated clicks cannot start overlapping queries.
        /// The grid is cleared and modify and delete are disabled because the selection disappears
        /// with the old rows. It always reloads every accessible building, whatever area is picked
        /// in the tree.
        /// </summary>
        private void tsb_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            tsb_Find.Enabled = false;
            /*清空Table2*/
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight,"");
            tsb_Delete.Enabled = false;
            BN_Modify.Enabled = false;

            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait(); 
            ListRecs("");

            tsb_Find.Enabled = true;
            AddMsg("Ready");
            AppStart.HideWait(); 
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Enables modify and delete only while at least one row is selected. It treats a null
        /// array and an empty array alike, and shows the first selected building's name from cell
        /// 5.
        /// </summary>
        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] selections = table1.SelectedIndicies;

            if (selections == null)
            {
                AddMsg("Ready");
                tsb_Delete.Enabled = false;
                BN_Modify.Enabled = false;
            }
            else
            {
                if (selections.Length < 1)
                {
                    AddMsg("Ready");
                    tsb_Delete.Enabled = false;
                    BN_Modify.Enabled = false;
                }
                else
                {
                    tsb_Delete.Enabled = true;
                    BN_Modify.Enabled = true;
                    //表示已经被选择
                    AddMsg("楼宇名称:" + table1.TableModel.Rows[selections[0]].Cells[5].Text);
                }
            }

        }//end function


        /// <summary>
        /// 排完序后执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Sorting reorders rows, so the number column is rewritten to match the new visual
            // order.
            commonclass.BuildRowIndex(table1);      //表格重建索引
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsb_Add_Click(object sender, EventArgs e)
        {
            // Checked again here because the button can be hidden while the handler is still
            // reachable from code.
            if (pagepower.power_insert == 0) return;
            this.Cursor = Cursors.WaitCursor;
            rec_building recs = new rec_building();
            frmbuildadd frm = new frmbuildadd("添加楼宇");
            frm.isadd = true;
            frm.recs = recs;

            //如果鼠标选择中的是小区节点,则填充小区名称
            TreeNode sNode = tv_city.SelectedNode;   //获得当前节点
            // With the root selected the area name starts blank, and with an area node selected it
            // is prefilled from the node text. With no selection the dialog keeps its own default.
            if (sNode != null)
            {
                int iLevel = sNode.Level;  //0 为所有小区, 1为小区列表
                if (iLevel == 0)
                {
                    frm.city_name.Text  = "";
                }
                else if (iLevel == 1)
                {
                    frm.city_name.Text = sNode.Text;                    
                }
            }

                 
            // The flag stays raised only while the modal dialog is open and is cleared on both the
            // cancel path and the OK path.
            AppStart.sysShowDialogBox = true;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;
          
            // Save temporarily  
            recs.city_id = frm.recs.city_id;    //city_id从frm获得，是因为操作员能选择多个小区
            recs.city_name = frm.city_name.Text;
            recs.wb_name = frm.wb_name.Text;
            recs.wb_note = frm.wb_note.Text;

            string serr_msg = "";
            //开始存储到数据库
            int ret = building_add(ref recs, ref serr_msg);
            if (ret != 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show(serr_msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //添加行
            table1.BeginUpdate();
            // The number cell starts empty and the flag is "0"; BuildRowIndex fills in the number
            // after the row is added.
            XPTable.Models.Row br = new XPTable.Models.Row(new String[] { "", "0", recs.city_id, recs.city_name, recs.wb_id, recs.wb_name, recs.wb_note });
  
            br.Cells[2].Checked = true;
            br.ForeColor = System.Drawing.Color.Black;
            table1.TableModel.Rows.Add(br);
            // Scrolls so that the new row, always appended last, is visible.
            table1.EnsureVisible(table1.TableModel.Rows.Count - 1, 0);
            table1.EndUpdate();
            commonclass.BuildRowIndex(table1);      //表格重建索引

            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="recs"></param>
        /// <param name="s_err_msg"></param>
        /// <returns></returns>
        private int building_add(ref rec_building recs, ref string s_err_msg)
        {
            //编制楼宇ID
            string s_sequence = "";
            if (Dataapps.getsequence_short("wg_building", ref s_sequence) == false)
            {
                s_err_msg = "获得序列号失败,请检查网络或服务器是否正常";
                return 0;
            }
            recs.wb_id = "WB" + s_sequence;

            if (AppStart.DataResp.CreateDataSource() == false)
            {
                s_err_msg = "数据库连接失败,请检查!";
                return -1;              //数据库连接失败
            }
            OdbcCommand odbccommand = AppStart.DataResp.odbcconnection.CreateCommand();
            OdbcTransaction odbctransaction = AppStart.DataResp.odbcconnection.BeginTransaction();
            odbccommand.Connection = AppStart.DataResp.odbcconnection;
            odbccommand.Transaction = odbctransaction;
            //添加楼宇表    
            try
            {

                odbccommand.Parameters.Clear();
                // ODBC binds ? placeholders by position, so the AddWithValue calls below must
                // follow the column order; the parameter names are not used for matching.
                odbccommand.CommandText = "insert into wg_building(city_id, " +
                             "wb_id, wb_name, " +
                             "wb_note) " +
                             "values(?,?,?,?)";
                // Null fields are stored as empty strings rather than database NULL.
                odbccommand.Parameters.AddWithValue("@city_id", recs.city_id ?? "");
                odbccommand.Parameters.AddWithValue("@wb_id", recs.wb_id ?? "");
                odbccommand.Parameters.AddWithValue("@wb_name", recs.wb_name ?? "");
                odbccommand.Parameters.AddWithValue("@wb_note", recs.wb_note ?? "");


                if (odbccommand.ExecuteNonQuery() < 1)
                {
                    odbctransaction.Rollback();
                    return -1;
                }

                odbctransaction.Commit();
            }
            catch (Exception ex)
            {
                s_err_msg = "添加楼宇失败," + ex.Message;
                odbctransaction.Rollback();
                return -1;
            }

            return 1;        //ok
        }

        /// <summary>
        /// 删除一行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsb_Delete_Click(object sender, EventArgs e)
        {
            // The confirmation appears even with no selection. In that case DeleteRow returns
            // false and nothing changes.
            if (MessageBox.Show("您的确要删除本行吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            if (DeleteRow())
            {
                // The deleted row took the selection with it, so the buttons are disabled until a
                // new row is picked.
                tsb_Delete.Enabled = false;
                BN_Modify.Enabled = false;
                commonclass.BuildRowIndex(table1);   //重建行索引
            }
        }

        /// <summary>
        /// 关闭本窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsb_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// 清空Table表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_ClearTable_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            BN_Modify.Enabled = false;
            tsb_Delete.Enabled = false;
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");//初始化表格
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
        }




        /// <summary>
        /// 帮助按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_Help_Click(object sender, EventArgs e)
        {
            // In OEM mode the help button does nothing.
            if (AppStart.is_oem)
            {
                return;
            }
            // Opens the help page with the system's default handler. Any launch failure is
            // swallowed so that it cannot disturb the form.
            try
            {

                Process.Start(@"http://www.vendor-help.example/help/building/thread-105-1-1.aspx");
            }
            catch
            {
                //do nothing
            }
        }


        /// <summary>
        /// 按下键盘键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void table1_KeyDown(object sender, KeyEventArgs e)
        {
            // Routes the Delete key to the toolbar delete action, but only when power_delete is
            // exactly 1, because tsb_Delete_Click does not check permissions itself.
            if (e.KeyCode == Keys.Delete)
            {
                if (pagepower.power_delete == 1)
                   tsb_Delete_Click(null, null);
            }
        }

        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_Modify_Click(object sender, EventArgs e)
        {
            // Double-click also comes through here, so the permission and selection checks apply
            // to both entry points.
            if (pagepower.power_modify == 0) return;
            int[] selections = table1.SelectedIndicies;
            if (selections == null) return;
            if (selections.Length < 1) return;

            int iRow = selections[0];

            this.Cursor = Cursors.WaitCursor;

            // Get selected row

            rec_building recs = new rec_building();
            // Reads the record back from the grid cells (city_id 2, city_name 3, wb_id 4, wb_name
            // 5, wb_note 6) rather than from the database.
            recs.city_id = table1.TableModel.Rows[iRow].Cells[2].Text;
            recs.city_name = table1.TableModel.Rows[iRow].Cells[3].Text;
            recs.wb_id = table1.TableModel.Rows[iRow].Cells[4].Text;
            recs.wb_name = table1.TableModel.Rows[iRow].Cells[5].Text;
            recs.wb_note = table1.TableModel.Rows[iRow].Cells[6].Text;

            frmbuildadd frm = new frmbuildadd("修改楼宇");
            frm.recs = recs;
            frm.city_name.Text = recs.city_name;
            // The area cannot be changed while editing. Only the name and note are saved.
            frm.city_name.Enabled = false;  
            frm.wb_name.Text = recs.wb_name;
            frm.wb_note.Text = recs.wb_note;
            AppStart.sysShowDialogBox = true;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;


            //判断该楼宇名称是否已存在
            DataSet myds = new DataSet();
            // Looks for another building in the same area with the new name, excluding this one by
            // wb_id. A lookup result of one row blocks the save.
            if (AppStart.DataResp.Readdata("select * from wg_building where wb_name='" + SqlQuote(frm.wb_name.Text) + "' and city_id='" + SqlQuote(recs.city_id) + "' and wb_id <> '" + SqlQuote(recs.wb_id) + "'", ref myds) == 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("本小区已存在名称为<" + frm.wb_name.Text + ">的楼宇,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Save temporarily  
            recs.wb_name = frm.wb_name.Text;
            recs.wb_note = frm.wb_note.Text;

            string serr_msg = "";
            //开始存储到数据库
            int ret = building_modify(ref recs, ref serr_msg);
            if (ret != 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show(serr_msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            table1.BeginUpdate();
            // Only the name and note cells are patched, which matches the two columns
            // building_modify updates.
            table1.TableModel.Rows[iRow].Cells[5].Text = frm.wb_name.Text;
            table1.TableModel.Rows[iRow].Cells[6].Text = frm.wb_note.Text;
            table1.EndUpdate();
            commonclass.BuildRowIndex(table1);      //表格重建索引

            this.Cursor = Cursors.Arrow;

        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="recs"></param>
        /// <param name="s_err_msg"></param>
        /// <returns></returns>
        private int building_modify(ref rec_building recs, ref string s_err_msg)
        {
            if (AppStart.DataResp.CreateDataSource() == false)
            {
                s_err_msg = "数据库连接失败,请检查!";
                return -1;              //数据库连接失败
            }
            OdbcCommand odbccommand = AppStart.DataResp.odbcconnection.CreateCommand();
            OdbcTransaction odbctransaction = AppStart.DataResp.odbcconnection.BeginTransaction();
            odbccommand.Connection = AppStart.DataResp.odbcconnection;
            odbccommand.Transaction = odbctransaction;
            //修改楼宇表    
            try
            {

                odbccommand.Parameters.Clear();
                // The parameters are added below in placeholder order: name, note, then id.
                odbccommand.CommandText = "update wg_building set wb_name=?, wb_note=? where wb_id=?";
                odbccommand.Parameters.AddWithValue("@wb_name", recs.wb_name ?? "");
                odbccommand.Parameters.AddWithValue("@wb_note", recs.wb_note ?? "");
                odbccommand.Parameters.AddWithValue("@wb_id", recs.wb_id ?? "");
                if (odbccommand.ExecuteNonQuery() < 1)
                {
                    odbctransaction.Rollback();
                    return -1;
                }

                odbctransaction.Commit();
            }
            catch (Exception ex)
            {
                s_err_msg = "修改楼宇资料失败," + ex.Message;
                odbctransaction.Rollback();
                return -1;
            }

            return 1;        //ok
        }

        private void table1_DoubleClick(object sender, EventArgs e)
        {
            // Passes nulls because BN_Modify_Click ignores its arguments.
            BN_Modify_Click(null, null);
        }
        #endregion

        /// <summary>
        /// Only area nodes at level 1 reload the grid. Selecting the root leaves the current rows
        /// as they are; the Find button restores the full list.
        /// </summary>
        private void tv_city_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (isinit) return;

            TreeNode sNode = e.Node;
            if (sNode == null) return;


            int iLevel = sNode.Level;  //0 为所有小区, 1为小区列表
            if (iLevel == 1)
            {
                this.Cursor = Cursors.WaitCursor;

                AppStart.ShowWait();  
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");//初始化表格

                // Filters by area name with quotes escaped, so a node named East Garden yields
                // "and wg_city.city_name='East Garden'".
                ListRecs("and wg_city.city_name='" + SqlQuote(sNode.Text) + "'");

                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
            }

        }


        
    }
}
