/*
 * A Windows Forms window that lists the fee items in wg_feeitem in a grid and lets the user add,
 * modify and delete them, and open step-billing setup for one. The constructor loads the fee style
 * lookup first, because ListRecs and the add and modify handlers convert between style numbers and
 * style names through it. It then builds the 15 grid columns, fills the grid and hides buttons the
 * user lacks permission for. Selection changes turn the row buttons on or off. Add and modify open
 * frmfeeitemwh as a dialog, write through Dataapps, and patch the grid in place instead of
 * reloading it.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using XPTable.Models;
using XPTable.Events;
using DevComponents.DotNetBar;

namespace BrasaTro
{
	/// <summary>
	/// 收费项目维护窗体。
	/// </summary>
	public class frmFeeItem : DevComponents.DotNetBar.Office2007Form
	{
        private Bar bar3;
        private ButtonItem tsb_Find;
        private ButtonItem tsb_Add;
        private ButtonItem tsb_Delete;
        private ButtonItem BN_Help;
        private ButtonItem tsb_close;
        private ButtonItem BN_feeitem_xg;
        private ButtonItem BN_stepsz;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX9;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private CustomTabControl customTabControl1;
        private TabPage tabPage1;

        /// <summary>
        /// Fee style lookup rows with fee_style_no and fee_style_name, filled once in the
        /// constructor. GetStyleName and GetStyleNo both query its first table, so it must be
        /// loaded before ListRecs builds any row.
        /// </summary>
        private DataSet dsfee_style = new DataSet();

        /// <summary>
        /// Permission flags for this form. setpower only hides buttons, so the Delete key and
        /// double-click paths check these flags again before acting.
        /// </summary>
        private PagePower pagepower = new PagePower("frmFeeItem");

		public frmFeeItem()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            // The style lookup is read before the grid is filled because each row's fee_style
            // number is turned into its display name through this DataSet.
            if (AppStart.DataResp.Readdata("select * from wg_feestyle order by fee_style_no", ref dsfee_style) > 0)
            { 
            }
            // Columns must exist before ListRecs adds rows, since each row supplies its 15 cells
            // by position in this column order.
            InitDataGridView();
            // Sizes the form to the working area of its screen; the Load handler later maximizes
            // the window as well.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            // An empty filter lists every fee item ordered by fee_no.
            ListRecs("");
            setpower();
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

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// Designer layout: the toolbar holds seven buttons wired to the click handlers below.
        /// Modify, delete and step-billing start disabled and are enabled only by
        /// table1_SelectionChanged once a row is selected.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFeeItem));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.tsb_Find = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Add = new DevComponents.DotNetBar.ButtonItem();
            this.BN_feeitem_xg = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.BN_stepsz = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_close = new DevComponents.DotNetBar.ButtonItem();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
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
            this.tsb_Find,
            this.tsb_Add,
            this.BN_feeitem_xg,
            this.tsb_Delete,
            this.BN_stepsz,
            this.BN_Help,
            this.tsb_close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(737, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 43;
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
            // BN_feeitem_xg
            // 
            this.BN_feeitem_xg.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_feeitem_xg.Enabled = false;
            this.BN_feeitem_xg.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.BN_feeitem_xg.ImagePaddingHorizontal = 8;
            this.BN_feeitem_xg.Name = "BN_feeitem_xg";
            this.BN_feeitem_xg.Text = "修改";
            this.BN_feeitem_xg.Click += new System.EventHandler(this.BN_feeitem_xg_Click);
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
            // BN_stepsz
            // 
            this.BN_stepsz.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_stepsz.Enabled = false;
            this.BN_stepsz.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.BN_stepsz.ImagePaddingHorizontal = 8;
            this.BN_stepsz.Name = "BN_stepsz";
            this.BN_stepsz.Text = "阶梯计费设置";
            this.BN_stepsz.Click += new System.EventHandler(this.BN_stepsz_Click);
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
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.labelX9);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(5, 352);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(728, 53);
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
            this.groupPanel2.TabIndex = 54;
            // 
            // labelX9
            // 
            this.labelX9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(3, 3);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(716, 45);
            this.labelX9.TabIndex = 2;
            this.labelX9.Text = "提示 1.计费方式为-默认计费-方式时,即直接取费 金额=计费价格  2.计算公式支持如下变量[{建筑面积}、{套内面积}、{单价}、{楼层数}] 3.抄表计费必须选择表计类型";
            this.labelX9.WordWrap = true;
            // 
            // customTabControl1
            // 
            this.customTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(132, 130, 132);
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
            this.customTabControl1.Location = new System.Drawing.Point(4, 32);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(729, 314);
            this.customTabControl1.TabIndex = 55;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(721, 287);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "项目列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.Location = new System.Drawing.Point(6, 6);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(709, 276);
            this.table1.TabIndex = 45;
            this.table1.Text = "table2";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            this.table1.ColumnPropertyChanged += new XPTable.Events.ColumnEventHandler(this.table1_ColumnPropertyChanged);
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            this.table1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.table1_KeyDown);
            // 
            // frmFeeItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(737, 412);
            this.Controls.Add(this.customTabControl1);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFeeItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收费项目";
            this.Load += new System.EventHandler(this.frmFeeItem_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFeeItem_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFeeItem_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// A flag of 0 hides the matching button. Modify permission controls both the modify button
        /// and the step-billing button, because step-billing setup also changes the item.
        /// </summary>
        private void setpower()
        {
            if (pagepower.power_delete == 0)
                this.tsb_Delete.Visible = false;
            if (pagepower.power_insert == 0)
                this.tsb_Add.Visible = false;
            if (pagepower.power_modify == 0)
            {
                this.BN_feeitem_xg.Visible = false;
                this.BN_stepsz.Visible = false;
            }
        }

        /// <summary>
        /// Every status message in this form goes through AppStart.fsApp.ShowMsg by way of this one
        /// helper.
        /// </summary>
        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        /// <summary>
        /// Shows the wait cursor and pumps pending window messages, sleeping 50 ms between passes.
        /// It returns once the Milliseconds component of the elapsed TimeSpan is above 300. The
        /// cursor stays as the wait cursor, so the caller must reset it.
        /// </summary>
        public void WaitMsg()
        {
            this.Cursor = Cursors.WaitCursor;
            DateTime dt=DateTime.Now;
            while (true)
            {
                System.Windows.Forms.Application.DoEvents();
                if ((DateTime.Now - dt).Milliseconds > 300)
                    return;
                System.Threading.Thread.Sleep(50);
            }
        }

        private void tsb_close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

		/// <summary>
		/// Maximizes the window on Load, after the constructor has already sized it to the working
		/// area.
		/// </summary>
		private void frmFeeItem_Load(object sender, System.EventArgs e)
		{
			this.WindowState =FormWindowState.Maximized;
		}

        

        #region "数据表格"

        /// <summary>
        /// Builds all 15 columns; their order fixes the cell indices used throughout the form. The
        /// indices are: 0 sequence, 1 hidden state flag, 2 fee number, 3 name, 4 fee type, 5 style
        /// name, 6 price, 7 charge mode, 8 period count, 9 period unit, 10 unit, 11 meter type, 12
        /// precision, 13 late-fee rate, 14 formula. Every column is read-only, so edits go only
        /// through the dialog.
        /// </summary>
        private void InitDataGridView()
        {
            table1.BeginUpdate();

            TextColumn col0 = new TextColumn();
            col0.Text = "序号";
            col0.Alignment = ColumnAlignment.Center;
            col0.Editable = false;
            col0.Width = 40;
            // The sequence column is not sortable because BuildRowIndex rewrites it after each
            // sort.
            col0.Sortable = false;

            TextColumn col1 = new TextColumn();
            col1.Text = "记录状态";
            col1.Editable = false;
            col1.Width = 60;
            // The state flag is hidden but read by DeleteRow and CalcToUpdate. "0" marks a row
            // that already exists in the database.
            col1.Visible = false;

            TextColumn col2 = new TextColumn();
            col2.Text = "项目编号";
            col2.Alignment = ColumnAlignment.Center;
            col2.Editable = false;
            // The widths of columns 2, 3 and 14 come from per-user config, with defaults of 80,
            // 160 and 250. table1_ColumnPropertyChanged saves them under the same three keys, so
            // the key strings must match in both places.
            col2.Width = AppStart.getwidthconfig("frmfeeitem_feeno_colwidth", 80);

            TextColumn col3 = new TextColumn();
            col3.Text = "项目名称";
            col3.Editable = false;
            col3.Width = AppStart.getwidthconfig("frmfeeitem_feename_colwidth", 160);
            col3.Alignment = ColumnAlignment.Center;

            TextColumn col4 = new TextColumn();
            col4.Text = "计费类型";
            col4.Editable = false;
            col4.Width = 80;
            col4.Alignment = ColumnAlignment.Center;

            TextColumn col5 = new TextColumn();
            col5.Text = "计费方式";
            col5.Editable = false;
            col5.Width = 80;
            col5.Alignment = ColumnAlignment.Center;

            TextColumn col6 = new TextColumn();
            col6.Text = "价格";
            col6.Editable = false;
            col6.Width = 80;
            col6.Alignment = ColumnAlignment.Right;

            TextColumn col7 = new TextColumn();
            col7.Text = "收费方式";
            col7.Editable = false;
            col7.Width = 80;
            col7.Alignment = ColumnAlignment.Center;

            TextColumn col8 = new TextColumn();
            col8.Text = "计费周期数";
            col8.Editable = false;
            col8.Width = 80;
            col8.Alignment = ColumnAlignment.Center;

            TextColumn col9 = new TextColumn();
            col9.Text = "计费单位";
            col9.Editable = false;
            col9.Width = 80;
            col9.Alignment = ColumnAlignment.Center;

            TextColumn col10 = new TextColumn();
            col10.Text = "计量单位";
            col10.Editable = false;
            col10.Width = 80;
            col10.Alignment = ColumnAlignment.Center;

            TextColumn col11 = new TextColumn();
            col11.Text = "表计类型";
            col11.Editable = false;
            col11.Width = 80;
            col11.Alignment = ColumnAlignment.Center;

            TextColumn col12 = new TextColumn();
            col12.Text = "计费精度";
            col12.Editable = false;
            col12.Width = 80;
            col12.Alignment = ColumnAlignment.Center;

            TextColumn col13 = new TextColumn();
            col13.Text = "滞纳金率";
            col13.Editable = false;
            col13.Width = 80;
            col13.Alignment = ColumnAlignment.Center;

            TextColumn col14= new TextColumn();
            col14.Text = "计算公式";
            col14.Editable = false;
            col14.Width = AppStart.getwidthconfig("frmfeeitem_feecalgs_colwidth", 250);
            col14.Alignment = ColumnAlignment.Center;


            table1.ColumnModel = new ColumnModel(new Column[] { 
                col0, col1, col2, col3, col4, col5, col6, col7, col8, col9, col10, col11, col12, col13, col14 });
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new TableModel();
            // ListRecs replaces this TableModel and sets the row height again on the new model.
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight_big;

            table1.FullRowSelect = true;
            table1.NoItemsText = "";

            table1.EndUpdate();
        }

        /// <summary>
        /// 计算需保存的表格行数
        /// </summary>
        private int CalcToUpdate()
        {
            // With no model or no rows there is nothing to count, so the method returns 0 before
            // the loop.
            if (table1.TableModel == null)
                return 0;
            if (table1.TableModel.Rows.Count < 1)
                return 0;
            int n = 0;
            for (int j = 0; j < table1.TableModel.Rows.Count; j++)
            {
                Application.DoEvents();
                // Counts rows whose state flag is "1" or "2". Rows flagged "0" are skipped, so
                // flags 0,1,2,0 give a count of 2.
                if (table1.TableModel.Rows[j].Cells[1].Text == "1")
                {
                    n++;                    
                }
                else if (table1.TableModel.Rows[j].Cells[1].Text == "2")
                {
                    n++;                    
                }
            }
            return n;
        }

        
        #endregion "数据表格"
        
        

        /// <summary>
        /// 清空表格记录
        /// </summary>
        private void ResetTable(XPTable.Models.Table selectTable)
        {
            // Clears the grid through the shared helper, then disables the row buttons because no
            // selection survives the clear.
            commonclass.ResetTable(selectTable, commonclass.TableRowDefaultHeight_big, "");
            this.tsb_Delete.Enabled = false;
            this.BN_feeitem_xg.Enabled = false;
            this.BN_stepsz.Enabled = false;
        }


        /// <summary>
        /// Reloads the whole grid. The Find button is disabled while the reload runs so it cannot
        /// be clicked again meanwhile.
        /// </summary>
        private void tsb_Find_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.tsb_Find.Enabled = false;
            // The grid is cleared first because ListRecs leaves the old rows in place when the
            // query returns nothing.
            ResetTable(table1);
            AddMsg("正在查询,请稍候...");

            // ShowWait and HideWait bracket the reload, and the status line returns to "Ready"
            // afterward.
            AppStart.ShowWait();
            ListRecs("");
           
            this.tsb_Find.Enabled = true;
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Escapes single quotes so that any style number still forms a valid DataTable filter. An
        /// unmatched number returns "", which shows as a blank style cell.
        /// </summary>
        private string GetStyleName(string style)
        {
            DataRow[] dr = dsfee_style.Tables[0].Select("fee_style_no='" + style.Replace("'", "''") + "'");
            if (dr.Length > 0)
            {
                return dr[0]["fee_style_name"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The reverse lookup from style name to number. An empty result is what the add and modify
        /// handlers treat as an invalid style.
        /// </summary>
        private string GetStyleNo(string s1)
        {
            DataRow[] dr = dsfee_style.Tables[0].Select("fee_style_name='" + s1.Replace("'", "''") + "'");
            if (dr.Length > 0)
            {
                return dr[0]["fee_style_no"].ToString();
            }
            else
            {
                return "";
            }
        }


        /// <summary>
        /// 查询记录
        /// </summary>
        /// <returns>0 or recordcount</returns>
        private int ListRecs(string sQueryWhere)
        {
            // sQueryWhere is inserted between the table name and ORDER BY. Callers must therefore
            // pass "" or text starting with a space and a where clause. The method returns the row
            // count, and returns 0 without touching the grid when the read yields nothing.
            string sSqlStr = "select * ";
            sSqlStr += "from wg_feeitem";
            DataSet ds1 = new System.Data.DataSet();
            // The count returned by Readdata is used directly as the number of rows read from
            // ds1.Tables[0].Rows.
            int n = AppStart.DataResp.Readdata(sSqlStr + sQueryWhere + " order by fee_no", ref ds1);
            if (n < 1)
            {
                return 0;
            }

            // All rows are built in an array first, then installed as a new TableModel inside
            // BeginUpdate/EndUpdate. This swaps the grid contents in one step instead of
            // repainting once per row.
            Row[] irow = new Row[n];
            for (int j = 0; j < n; j++)
            {
                irow[j] = new Row();
                // Column 0 is the 1-based sequence number. Column 1 gets "0" because every loaded
                // row already exists in the database.
                irow[j].Cells.Add(new Cell((j + 1).ToString()));
                irow[j].Cells.Add(new Cell("0"));
                irow[j].Cells.Add(new Cell(ds1.Tables[0].Rows[j]["fee_no"].ToString()));
                irow[j].Cells.Add(new Cell(ds1.Tables[0].Rows[j]["fee_name"].ToString()));
                irow[j].Cells.Add(new Cell(ds1.Tables[0].Rows[j]["fee_type"].ToString()));
                // The stored style number is shown as its name. Selection handling and validation
                // compare against names such as "抄表计费".
                irow[j].Cells.Add(new Cell(GetStyleName(ds1.Tables[0].Rows[j]["fee_style"].ToString())));
                // The price text is parsed by Basicfs.getdecimal and then formatted by
                // Basicfs.getformatprice for display.
                irow[j].Cells.Add(new Cell(Basicfs.getformatprice(Basicfs.getdecimal(ds1.Tables[0].Rows[j]["fee_price"].ToString())).ToString()));
                irow[j].Cells.Add(new Cell(ds1.Tables[0].Rows[j]["fee_sffs"].ToString()));
                irow[j].Cells.Add(new Cell(ds1.Tables[0].Rows[j]["fee_zq"].ToString()));
                irow[j].Cells.Add(new Cell(ds1.Tables[0].Rows[j]["fee_zqdw"].ToString()));
                irow[j].Cells.Add(new Cell(ds1.Tables[0].Rows[j]["fee_dw"].ToString()));
                irow[j].Cells.Add(new Cell(ds1.Tables[0].Rows[j]["ml_id"].ToString()));
                irow[j].Cells.Add(new Cell(ds1.Tables[0].Rows[j]["fee_dotsize"].ToString()));
                irow[j].Cells.Add(new Cell(ds1.Tables[0].Rows[j]["fee_znjbl"].ToString()));
                irow[j].Cells.Add(new Cell(ds1.Tables[0].Rows[j]["fee_calgs"].ToString()));
            }
            table1.BeginUpdate();
            table1.TableModel = new TableModel(irow);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight_big;
            table1.EndUpdate();

            // After a reload no row is selected, so delete starts disabled.
            this.tsb_Delete.Enabled = false;
            return n;
        }
        /// <summary>
        /// A null selection and an empty selection are handled the same way. Otherwise only the
        /// first selected index drives the buttons and the status text.
        /// </summary>
        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] irow = table1.SelectedIndicies;
            if (irow == null)
            {
                AddMsg("Ready");
                this.tsb_Delete.Enabled = false;
                this.BN_feeitem_xg.Enabled = false;
                this.BN_stepsz.Enabled = false;
            }
            else if (irow.Length < 1)
            {
                AddMsg("Ready");
                this.tsb_Delete.Enabled = false;
                this.BN_feeitem_xg.Enabled = false;
                this.BN_stepsz.Enabled = false;
            }
            else
            {
                this.tsb_Delete.Enabled = true;
                this.BN_feeitem_xg.Enabled = true;
                // Step-billing setup is offered only when the style name in column 5 is "抄表计费".
                // This is a text comparison, so it depends on the name stored in the style lookup.
                if (table1.TableModel.Rows[irow[0]].Cells[5].Text == "抄表计费")
                {
                    this.BN_stepsz.Enabled = true;
                }
                else
                {
                    this.BN_stepsz.Enabled = false;
                }
                AddMsg("当前项目:" + table1.TableModel.Rows[irow[0]].Cells[3].Text);
            }
        }

        /// <summary>
        /// On OK, the checks run in this order: duplicate number, duplicate name, meter type
        /// already used, a second prepaid item, then whether the style name resolves. Each failure
        /// resets sysShowDialogBox and the cursor before showing its message. The item is inserted
        /// only when every check passes, and then one row is appended to the grid.
        /// </summary>
        private void tsb_Add_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            AppStart.sysShowDialogBox = true;
            frmfeeitemwh frm1 = new frmfeeitemwh();
            frm1.Text = "收费项目-添加";
            
            if (frm1.ShowDialog() != DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            DataSet ds1 = new DataSet();
            //检查编号是否已存在
            if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_no='" + frm1.fee_no.Text.Replace("'", "''") + "'", ref ds1) == 1)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                MessageBox.Show(frm1.fee_no.Text + "收费项目已存在,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The DataSet is reset between reads so that each query's rows are not merged into the
            // previous result.
            ds1.Reset();
            if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_name='" + frm1.fee_name.Text.Replace("'", "''") + "'", ref ds1) == 1)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                MessageBox.Show(frm1.fee_name.Text + "收费项目已存在,系统不允许多个项目使用同一名称,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (frm1.ml_id.Text != "")
            {
                ds1.Reset();
                // Any existing item using this meter type blocks the add. The first match supplies
                // the number and name shown in the message.
                if (AppStart.DataResp.Readdata("select * from wg_feeitem where ml_id='" + frm1.ml_id.Text.Replace("'", "''") + "'", ref ds1) >= 1)
                {
                    string smsg = string.Format("{0}已经被项目编号{1}的{2}使用", frm1.ml_id.Text, ds1.Tables[0].Rows[0]["FEE_NO"].ToString(), ds1.Tables[0].Rows[0]["FEE_NAME"].ToString());
                    AppStart.sysShowDialogBox = false;
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show(smsg + ",系统不允许多个收费项目使用同一表计类型,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            if (frm1.feetype.Text == "预收款")
            {
                // Prepaid items are limited to one only when the AppStart.sysYskxmsl setting is
                // on.
                if (AppStart.sysYskxmsl)
                {
                    ds1.Reset();
                    if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_type='预收款'", ref ds1) >= 1)
                    {
                        AppStart.sysShowDialogBox = false;
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show("预收款项目已存在,系统只允许存在一个类别为预收款的收费项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            // The dialog returns a style name, but the database stores the style number.
            string ss1 = GetStyleNo(frm1.feestyle.Text);
            if (ss1 == "")
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("收费方式错误,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (Dataapps.feeitem_add(frm1.fee_no.Text, frm1.fee_name.Text,
                Basicfs.getdecimal(frm1.fee_price.Text),
                ss1, frm1.feetype.Text, frm1.fee_sffs.Text, frm1.fee_zq.Text, frm1.fee_zqdw.Text, frm1.fee_dw.Text, frm1.fee_calgs.Text, 
                frm1.ml_id.Text, frm1.fee_dotsize.Text,
                Basicfs.getdecimal(frm1.fee_znjbl.Text)))
            {
                
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("添加失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            table1.BeginUpdate();
            // The new row follows the ListRecs layout. Column 0 stays blank until BuildRowIndex
            // numbers it, and the state is "0" because the item is now stored. Price and late-fee
            // rate are formatted "0.0000", so an entry of 12.5 shows as 12.5000. Period count and
            // unit are left blank for the 押金 and 预收款 fee types.
            string[] irow = { "", "0", frm1.fee_no.Text, frm1.fee_name.Text, frm1.feetype.Text, frm1.feestyle.Text,
                Basicfs.getdecimal(frm1.fee_price.Text).ToString("0.0000"), frm1.fee_sffs.Text,
                (frm1.feetype.Text=="押金" || frm1.feetype.Text=="预收款")?"":frm1.fee_zq.Text,
                (frm1.feetype.Text=="押金" || frm1.feetype.Text=="预收款")?"":frm1.fee_zqdw.Text, 
                frm1.fee_dw.Text,frm1.ml_id.Text,frm1.fee_dotsize.Text, Basicfs.getdecimal(frm1.fee_znjbl.Text).ToString("0.0000"),frm1.fee_calgs.Text};
            Row rrr = new Row(irow);
            rrr.ForeColor = System.Drawing.Color.Black;
            table1.TableModel.Rows.Add(rrr);
            // Scrolls to the appended last row so the new item is visible.
            table1.EnsureVisible(table1.TableModel.Rows.Count - 1, 0);
            table1.EndUpdate();
            // Renumbers the sequence column so the new row gets its number.
            commonclass.BuildRowIndex(table1);
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// 检查记录是否保存过
        /// </summary>
        private bool CheckIsExist(string sid)
        {
            // Returns true if the database already has this fee_no. Failing that, it scans grid
            // column 2 for the same text.
            DataSet ds1 = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_no='" + sid.Replace("'", "''") + "'", ref ds1) > 0)
                return true;

            if (table1.TableModel == null)
                return false;
            if (table1.TableModel.Rows.Count < 1)
                return false;
            for (int j = 0; j < table1.TableModel.Rows.Count; j++)
            {
                Application.DoEvents();
                if (table1.TableModel.Rows[j].Cells[2].Text == sid)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// 从当前记录行删除记录
        /// </summary>
        private bool DeleteRow()
        {
            // Acts only on the first selected row. A state of "1" removes the row from the grid
            // with no database call. A state other than "0" or "1" returns false. A "0" row is
            // checked for references before it is deleted through Dataapps.
            int[] irow = table1.SelectedIndicies;
            if (irow == null)
                return false;
            if (irow.Length < 1)
                return false;
            if (table1.TableModel.Rows[irow[0]].Cells[1].Text == "1")
            {
                table1.BeginUpdate();
                table1.TableModel.Rows.RemoveAt(irow[0]);
                table1.EndUpdate();                

                AddMsg("删除成功!");         
                return true;
            }
            else if (table1.TableModel.Rows[irow[0]].Cells[1].Text != "0")
            {
                return false;
            }
            else
            {
                // Deletion is refused when the fee number appears in either the current or the
                // history fee records.
                if (CheckIsUsed(table1.TableModel.Rows[irow[0]].Cells[2].Text))
                {
                    AddMsg("项目已使用,不能删除!");
                    MessageBox.Show("项目已使用,不能删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (Dataapps.feeitem_Delete(table1.TableModel.Rows[irow[0]].Cells[2].Text))
                {
                    table1.BeginUpdate();
                    table1.TableModel.Rows.RemoveAt(irow[0]);
                    table1.EndUpdate();

                    // Delete is disabled right away because the removed row was the selection.
                    this.tsb_Delete.Enabled = false;
                    CalcToUpdate();
                    commonclass.BuildRowIndex(table1);

                    AddMsg("删除成功!");
                }
                else
                {
                    AddMsg("删除失败!");
                    MessageBox.Show("删除失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }                
                // Returns true after any attempt on a "0" row, including a failed database delete.
                // The caller therefore still resets the buttons and renumbers.
                return true;
            }
        }

        /// <summary>
        /// 检查费用项目是否被引用
        /// </summary>
        private bool CheckIsUsed(string id)
        {
            // Each read fetches at most one row, so a count of 1 means at least one record uses
            // the item. The current table is checked before the history table.
            DataSet dstmp = new DataSet();
            if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs where fee_no='" + id.Replace("'", "''") + "'", ref dstmp) == 1)
                return true;
            dstmp.Reset();
            if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs_his where fee_no='" + id.Replace("'", "''") + "'", ref dstmp) == 1)
                return true;
            return false;
        }

        /// <summary>
        /// Nothing happens when the user cancels the confirmation. After a delete, the buttons are
        /// disabled and the sequence column is renumbered, because the selection is gone.
        /// </summary>
        private void tsb_Delete_Click(object sender, System.EventArgs e)
        {
            if (MessageBox.Show("您的确要删除本行吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;
            if (DeleteRow())
            {
                this.tsb_Delete.Enabled = false;
                this.BN_feeitem_xg.Enabled = false;
                this.BN_stepsz.Enabled = false;
                CalcToUpdate();
                commonclass.BuildRowIndex(table1);
            }
        }

        /// <summary>
        /// Clears the grid without reloading it; Find is then needed to list the items again.
        /// </summary>
        private void BN_ClearTable_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.BN_feeitem_xg.Enabled = false;
            this.tsb_Delete.Enabled = false;
            ResetTable(table1);
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
        }


        /// <summary>
        /// 检查记录是否完整
        /// </summary>
        private bool IsCanUpdate()
        {
            // Validates grid rows in order and stops at the first bad one. That row is colored
            // Tomato and a message names it by its 1-based row number. An empty or missing model
            // fails at once.
            if (table1.TableModel == null)
                return false;
            if (table1.TableModel.Rows.Count < 1)
                return false;
            for (int j = 0; j < table1.TableModel.Rows.Count; j++)
            {
                Application.DoEvents();
                if (table1.TableModel.Rows[j].Cells[3].Text == "")
                {
                    table1.TableModel.Rows[j].ForeColor = Color.Tomato;
                    MessageBox.Show("参数错误:第" + (j+1).ToString() + "行名称没有填写,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                try
                {
                    // Uses decimal.Parse with the current culture, so empty or non-numeric price
                    // text fails; "12.5000" passes, "abc" does not.
                    decimal.Parse(table1.TableModel.Rows[j].Cells[6].Text);
                }
                catch
                {
                    table1.TableModel.Rows[j].ForeColor = Color.Tomato;
                    MessageBox.Show("参数错误:第" + (j + 1).ToString() + "行单价填写错误,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (table1.TableModel.Rows[j].Cells[4].Text == "")
                {
                    table1.TableModel.Rows[j].ForeColor = Color.Tomato;
                    MessageBox.Show("参数错误:第" + (j + 1).ToString() + "行费用类型没有选择,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (table1.TableModel.Rows[j].Cells[5].Text == "")
                {
                    table1.TableModel.Rows[j].ForeColor = Color.Tomato;
                    MessageBox.Show("参数错误:第" + (j + 1).ToString() + "行计费方式没有选择,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (table1.TableModel.Rows[j].Cells[7].Text == "")
                {
                    table1.TableModel.Rows[j].ForeColor = Color.Tomato;
                    MessageBox.Show("参数错误:第" + (j + 1).ToString() + "行收费方式没有选择,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Under the "周期性" charge mode, a period count and a period unit are both required.
                // Under any other charge mode, both must be empty.
                if (table1.TableModel.Rows[j].Cells[7].Text == "周期性")
                {
                    if (table1.TableModel.Rows[j].Cells[8].Text == "")
                    {
                        table1.TableModel.Rows[j].ForeColor = Color.Tomato;
                        MessageBox.Show("参数错误:第" + (j + 1).ToString() + "行计费周期数没有选择,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (table1.TableModel.Rows[j].Cells[9].Text == "")
                    {
                        table1.TableModel.Rows[j].ForeColor = Color.Tomato;
                        MessageBox.Show("参数错误:第" + (j + 1).ToString() + "行计费单位没有选择,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    if (table1.TableModel.Rows[j].Cells[8].Text != "")
                    {
                        table1.TableModel.Rows[j].ForeColor = Color.Tomato;
                        MessageBox.Show("参数错误:第" + (j + 1).ToString() + "行"+ table1.TableModel.Rows[j].Cells[7].Text +"收费项目不能填写收费周期数,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (table1.TableModel.Rows[j].Cells[9].Text != "")
                    {
                        table1.TableModel.Rows[j].ForeColor = Color.Tomato;
                        MessageBox.Show("参数错误:第" + (j + 1).ToString() + "行" + table1.TableModel.Rows[j].Cells[7].Text + "收费项目不能填写计费单位,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                // Column 14 holds the formula. Only the "公式计费" style accepts one, and that style
                // requires it to pass commonclass.check_calgs.
                string s1 = table1.TableModel.Rows[j].Cells[14].Text;
                if (table1.TableModel.Rows[j].Cells[5].Text == "公式计费")
                {
                    if (s1=="")
                    {
                        table1.TableModel.Rows[j].ForeColor = Color.Tomato;
                        MessageBox.Show("参数错误:第" + (j + 1).ToString() + "行计费方式是公式计算,您却没有输入计算公式,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (!commonclass.check_calgs(s1))
                    {
                        table1.TableModel.Rows[j].ForeColor = Color.Tomato;
                        MessageBox.Show("参数错误:第" + (j + 1).ToString() + "行输入公式格式错误或有不支持的变量,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else if (table1.TableModel.Rows[j].Cells[5].Text == "抄表计费")
                {
                    if (s1 != "")
                    {
                        table1.TableModel.Rows[j].ForeColor = Color.Tomato;
                        MessageBox.Show("参数错误:第" + (j + 1).ToString() + "行抄表计费不支持计算公式,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (table1.TableModel.Rows[j].Cells[11].Text == "")
                    {
                        table1.TableModel.Rows[j].ForeColor = Color.Tomato;
                        MessageBox.Show("参数错误:第" + (j + 1).ToString() + "行抄表计费没有选择表计类型,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                else
                {
                    if (s1 != "")
                    {
                        table1.TableModel.Rows[j].ForeColor = Color.Tomato;
                        MessageBox.Show("参数错误:第" + (j + 1).ToString() + "行非公式计费不支持计算公式,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            return true;
        }


        private void frmFeeItem_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmFeeItem_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Restores the shared status text when this window closes.
            AddMsg("Ready");
        }

        /// <summary>
        /// Sorting reorders the rows, so the sequence column is rebuilt to stay 1..n from the top.
        /// </summary>
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            commonclass.BuildRowIndex(table1);
        }

        /// <summary>
        /// The Delete key reaches the delete handler only with delete permission, because a hidden
        /// button does not block this path. The handler does not use its null arguments.
        /// </summary>
        private void table1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (pagepower.power_delete == 1)
                    tsb_Delete_Click(null, null);
            }
        }

        /// <summary>
        /// Does nothing in OEM mode. Otherwise it opens the help page through the shell, and any
        /// launch failure is swallowed.
        /// </summary>
        private void BN_Help_Click(object sender, System.EventArgs e)
        {
            if (AppStart.is_oem)
                return;
            try
            {
                System.Diagnostics.Process.Start("http://help.vendor.example/help/jcsz/thread-113-1-1.aspx");
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Copies cells 2 to 14 of the first selected row into the dialog and locks the fee number,
        /// which identifies the record being updated. Unlike add, no duplicate-name or meter-type
        /// checks run here. On success the dialog text is written back into cells 3 to 14 exactly
        /// as entered.
        /// </summary>
        private void BN_feeitem_xg_Click(object sender, EventArgs e)
        {
            int[] irow = table1.SelectedIndicies;
            if (irow == null)
                return;
            if (irow.Length < 1)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            AppStart.sysShowDialogBox = true;
            frmfeeitemwh frm1 = new frmfeeitemwh();
            frm1.Text = "收费项目-修改";
            frm1.fee_no.Text = table1.TableModel.Rows[irow[0]].Cells[2].Text;
            frm1.fee_name.Text = table1.TableModel.Rows[irow[0]].Cells[3].Text;
            frm1.feetype.Text = table1.TableModel.Rows[irow[0]].Cells[4].Text;
            frm1.feestyle.Text = table1.TableModel.Rows[irow[0]].Cells[5].Text;
            frm1.fee_price.Text = table1.TableModel.Rows[irow[0]].Cells[6].Text;
            frm1.fee_sffs.Text = table1.TableModel.Rows[irow[0]].Cells[7].Text;
            frm1.fee_zq.Text = table1.TableModel.Rows[irow[0]].Cells[8].Text;
            frm1.fee_zqdw.Text = table1.TableModel.Rows[irow[0]].Cells[9].Text;

            frm1.fee_dw.Text = table1.TableModel.Rows[irow[0]].Cells[10].Text;
            frm1.ml_id.Text = table1.TableModel.Rows[irow[0]].Cells[11].Text;
            frm1.fee_dotsize.Text = table1.TableModel.Rows[irow[0]].Cells[12].Text;
            frm1.fee_znjbl.Text = table1.TableModel.Rows[irow[0]].Cells[13].Text;
            frm1.fee_calgs.Text = table1.TableModel.Rows[irow[0]].Cells[14].Text;
            frm1.fee_no.Enabled = false;
            // xgmode is set to 1 only on this modify path; the add path leaves it unset.
            frm1.xgmode = 1;
            if (frm1.ShowDialog() != DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            // As with add, the style name from the dialog must resolve to a number before the
            // update is sent.
            string ss1 = GetStyleNo(frm1.feestyle.Text);
            if (ss1 == "")
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("收费方式错误,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (Dataapps.feeitem_Modify(frm1.fee_no.Text,
                frm1.fee_name.Text,
                Basicfs.getdecimal(frm1.fee_price.Text),
                ss1,
                frm1.feetype.Text,
                frm1.fee_sffs.Text,
                frm1.fee_zq.Text,
                frm1.fee_zqdw.Text,
                frm1.fee_dw.Text,
                frm1.fee_calgs.Text,
                frm1.ml_id.Text,
                frm1.fee_dotsize.Text,
                Basicfs.getdecimal(frm1.fee_znjbl.Text)))
            {
                // The grid is patched only after Dataapps reports success, so the row keeps its
                // old values when the update fails.
                table1.TableModel.Rows[irow[0]].Cells[3].Text = frm1.fee_name.Text;
                table1.TableModel.Rows[irow[0]].Cells[4].Text = frm1.feetype.Text;
                table1.TableModel.Rows[irow[0]].Cells[5].Text = frm1.feestyle.Text;
                table1.TableModel.Rows[irow[0]].Cells[6].Text = frm1.fee_price.Text;
                table1.TableModel.Rows[irow[0]].Cells[7].Text = frm1.fee_sffs.Text;
                table1.TableModel.Rows[irow[0]].Cells[8].Text = frm1.fee_zq.Text;
                table1.TableModel.Rows[irow[0]].Cells[9].Text = frm1.fee_zqdw.Text;

                table1.TableModel.Rows[irow[0]].Cells[10].Text = frm1.fee_dw.Text;
                table1.TableModel.Rows[irow[0]].Cells[11].Text = frm1.ml_id.Text;
                table1.TableModel.Rows[irow[0]].Cells[12].Text = frm1.fee_dotsize.Text;
                table1.TableModel.Rows[irow[0]].Cells[13].Text = frm1.fee_znjbl.Text;
                table1.TableModel.Rows[irow[0]].Cells[14].Text = frm1.fee_calgs.Text;
                this.Cursor = Cursors.Arrow;
                AppStart.sysShowDialogBox = false;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                AppStart.sysShowDialogBox = false;
                MessageBox.Show("修改失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Double-click is a second way into modify, so it repeats the permission check that
        /// setpower enforces only by hiding the button.
        /// </summary>
        private void table1_DoubleClick(object sender, EventArgs e)
        {
            if (pagepower.power_modify == 0) return;
            BN_feeitem_xg_Click(null, null);
        }

        private void BN_stepsz_Click(object sender, EventArgs e)
        {
            // Only the first selected row is used. Its fee number and name are passed to
            // AppStart.fsApp.Showstepsz.
            int[] irow = table1.SelectedIndicies;
            if (irow == null)
                return;
            if (irow.Length < 1)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            AppStart.fsApp.Showstepsz(table1.TableModel.Rows[irow[0]].Cells[2].Text, table1.TableModel.Rows[irow[0]].Cells[3].Text);
            this.Cursor = Cursors.Arrow;
        }

        private void table1_ColumnPropertyChanged(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Only width changes are handled, and only for columns 2, 3 and 14. Each is saved per
            // login id under the key InitDataGridView reads, so resized widths come back the next
            // time the window opens.
            if (e.EventType == XPTable.Events.ColumnEventType.WidthChanged)
            {                
                if (e.Index == 2)
                {
                    AppStart.set_user_key(AppStart.sLoginId, "frmfeeitem_feeno_colwidth", e.Column.Width.ToString());
                }
                else if (e.Index == 3)
                {
                    AppStart.set_user_key(AppStart.sLoginId, "frmfeeitem_feename_colwidth", e.Column.Width.ToString());
                }
                else if (e.Index == 14)
                {
                    AppStart.set_user_key(AppStart.sLoginId, "frmfeeitem_feecalgs_colwidth", e.Column.Width.ToString());
                }
            }
        }
	}
}
