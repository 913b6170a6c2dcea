/*
 * Builds a per-room balance report from the fee records in wg_feerecs_his with fee_classid '03':
 * the status '0' sum goes in the income column, the status '1' sum in the expenditure column, and
 * their sum in the balance column. The constructor fills the filter combos from the database and
 * sets up an eight-column XPTable grid. BN_Find_Click runs ListRecs to add one row per matching
 * room, then rebuildrows_hz computes a red totals row and addrows_hz appends it. The totals row is
 * kept in RwAdd_hz: the sort handlers take it off before a sort and append it again afterwards, so
 * it stays last. Export writes every grid row, totals included, to an .xls file.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;
using System.Data.SqlClient;
using XPTable.Models;

namespace BrasaTro
{
	/// <summary>
	/// frmYSYEtj 的摘要说明。
	/// </summary>
	public class frmysyetj : DevComponents.DotNetBar.Office2007Form
	{
		/// <summary>
		/// Holds designer components so Dispose can release them with the form.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.Bar bar3;
		private DevComponents.DotNetBar.ButtonItem BN_Find;
		private DevComponents.DotNetBar.ButtonItem BN_export;
		private DevComponents.DotNetBar.ButtonItem BN_Help;
		private DevComponents.DotNetBar.ButtonItem BN_Close;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private ComboBoxEx city_id;
        private DevComponents.DotNetBar.LabelX labelX5;
        private CustomTabControl customTabControl1;
        private TabPage tabPage1;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private ComboBoxEx user_building;
        private DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.LabelX labelX12;
        private ComboBoxEx house_usage;
        private DevComponents.DotNetBar.LabelX labelX3;
        private ComboBoxEx user_status;
        private DevComponents.DotNetBar.LabelX labelX35;
        private DevComponents.DotNetBar.LabelX labelX4;
        private ComboBoxEx zero_status;
		private DevComponents.DotNetBar.ButtonItem BN_showmx;
        /// <summary>
        /// Totals row from the latest query. The sort handlers remove and re-append this same
        /// object, so it is not recomputed after a sort. Its red ForeColor is how the selection and
        /// detail handlers recognise it.
        /// </summary>
        private XPTable.Models.Row RwAdd_hz = null;
        public frmysyetj()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // Sizes the form to the working area of the screen it is on; the Load handler then
            // maximizes it.
            this.Width = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
            this.Height = System.Windows.Forms.Screen.GetWorkingArea(this).Height; 
            // Must run before BulidbuildingTrees, because that method's city query embeds this
            // list verbatim.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();  
            BulidbuildingTrees();
            Listhouse_usage();
            ListStatus();
            // Sets the column layout that ListRecs, rebuildrows_hz and getprinttable3 all address
            // by cell position.
            InitDataGridView(this.table1);
        }

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmysyetj));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_export = new DevComponents.DotNetBar.ButtonItem();
            this.BN_showmx = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Close = new DevComponents.DotNetBar.ButtonItem();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.zero_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.house_usage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.user_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX35 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.user_building = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.groupPanel1.SuspendLayout();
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
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_Find,
            this.BN_export,
            this.BN_showmx,
            this.BN_Help,
            this.BN_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(731, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar3.TabIndex = 50;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_Find
            // 
            this.BN_Find.BeginGroup = true;
            this.BN_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Find.GlobalName = "bBack";
            this.BN_Find.Image = BrasaTro.Properties.Resources.rec_find;
            this.BN_Find.ImagePaddingHorizontal = 8;
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Text = "统计";
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
            // 
            // BN_export
            // 
            this.BN_export.BeginGroup = true;
            this.BN_export.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_export.Enabled = false;
            this.BN_export.GlobalName = "bPrint";
            this.BN_export.Image = BrasaTro.Properties.Resources.sys_backup;
            this.BN_export.ImagePaddingHorizontal = 8;
            this.BN_export.Name = "BN_export";
            this.BN_export.Text = "导出";
            this.BN_export.Click += new System.EventHandler(this.BN_Export_Click);
            // 
            // BN_showmx
            // 
            this.BN_showmx.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_showmx.Enabled = false;
            this.BN_showmx.Image = BrasaTro.Properties.Resources.sys_useradvance;
            this.BN_showmx.ImagePaddingHorizontal = 8;
            this.BN_showmx.Name = "BN_showmx";
            this.BN_showmx.Text = "明细";
            this.BN_showmx.Click += new System.EventHandler(this.BN_showmx_Click);
            // 
            // BN_Help
            // 
            this.BN_Help.BeginGroup = true;
            this.BN_Help.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Help.Image = BrasaTro.Properties.Resources.win_help;
            this.BN_Help.ImagePaddingHorizontal = 8;
            this.BN_Help.Name = "BN_Help";
            this.BN_Help.Text = "帮助";
            this.BN_Help.Click += new System.EventHandler(this.BN_Help_Click);
            // 
            // BN_Close
            // 
            this.BN_Close.BeginGroup = true;
            this.BN_Close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Close.Image = BrasaTro.Properties.Resources.win_close;
            this.BN_Close.ImagePaddingHorizontal = 8;
            this.BN_Close.Name = "BN_Close";
            this.BN_Close.Text = "关闭";
            this.BN_Close.Click += new System.EventHandler(this.BN_Close_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.zero_status);
            this.groupPanel1.Controls.Add(this.house_usage);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.user_status);
            this.groupPanel1.Controls.Add(this.labelX35);
            this.groupPanel1.Controls.Add(this.user_id);
            this.groupPanel1.Controls.Add(this.labelX12);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.user_building);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.city_id);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Location = new System.Drawing.Point(3, 30);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(723, 94);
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
            this.groupPanel1.TabIndex = 51;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(197, 63);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 20);
            this.labelX4.TabIndex = 125;
            this.labelX4.Text = "余额为零:";
            // 
            // zero_status
            // 
            this.zero_status.DisplayMember = "Text";
            this.zero_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.zero_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zero_status.FormattingEnabled = true;
            this.zero_status.Location = new System.Drawing.Point(268, 58);
            this.zero_status.Name = "zero_status";
            this.zero_status.Size = new System.Drawing.Size(110, 22);
            this.zero_status.TabIndex = 124;
            // 
            // house_usage
            // 
            this.house_usage.DisplayMember = "Text";
            this.house_usage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_usage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.house_usage.FormattingEnabled = true;
            this.house_usage.Location = new System.Drawing.Point(451, 27);
            this.house_usage.Name = "house_usage";
            this.house_usage.Size = new System.Drawing.Size(84, 22);
            this.house_usage.TabIndex = 13;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(384, 30);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 20);
            this.labelX3.TabIndex = 121;
            this.labelX3.Text = "房间类型:";
            // 
            // user_status
            // 
            this.user_status.DisplayMember = "Text";
            this.user_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user_status.FormattingEnabled = true;
            this.user_status.Location = new System.Drawing.Point(606, 27);
            this.user_status.Name = "user_status";
            this.user_status.Size = new System.Drawing.Size(84, 22);
            this.user_status.TabIndex = 14;
            // 
            // labelX35
            // 
            this.labelX35.BackColor = System.Drawing.Color.Transparent;
            this.labelX35.Location = new System.Drawing.Point(540, 30);
            this.labelX35.Name = "labelX35";
            this.labelX35.Size = new System.Drawing.Size(60, 20);
            this.labelX35.TabIndex = 119;
            this.labelX35.Text = "房间状态:";
            // 
            // user_id
            // 
            // 
            // 
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.user_id.Location = new System.Drawing.Point(80, 59);
            this.user_id.MaxLength = 20;
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(110, 21);
            this.user_id.TabIndex = 10;
            this.user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_KeyDown);
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(9, 63);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(60, 20);
            this.labelX12.TabIndex = 116;
            this.labelX12.Text = "房间编号:";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(197, 30);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 20);
            this.labelX2.TabIndex = 114;
            this.labelX2.Text = "所在楼宇:";
            // 
            // user_building
            // 
            this.user_building.DisplayMember = "Text";
            this.user_building.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_building.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user_building.FormattingEnabled = true;
            this.user_building.Location = new System.Drawing.Point(268, 27);
            this.user_building.Name = "user_building";
            this.user_building.Size = new System.Drawing.Size(110, 22);
            this.user_building.TabIndex = 12;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(9, 30);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 20);
            this.labelX1.TabIndex = 112;
            this.labelX1.Text = "所在小区:";
            // 
            // city_id
            // 
            this.city_id.DisplayMember = "Text";
            this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.city_id.FormattingEnabled = true;
            this.city_id.Location = new System.Drawing.Point(80, 27);
            this.city_id.Name = "city_id";
            this.city_id.Size = new System.Drawing.Size(110, 22);
            this.city_id.TabIndex = 11;
            this.city_id.SelectedIndexChanged += new System.EventHandler(this.city_id_SelectedIndexChanged);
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
            // customTabControl1
            // 
            this.customTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.customTabControl1.Controls.Add(this.tabPage1);
            // 
            // 
            // 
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
            this.customTabControl1.ItemSize = new System.Drawing.Size(100, 20);
            this.customTabControl1.Location = new System.Drawing.Point(3, 130);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(723, 219);
            this.customTabControl1.TabIndex = 52;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(715, 190);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "房间列表";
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
            this.table1.Size = new System.Drawing.Size(703, 177);
            this.table1.TabIndex = 4;
            this.table1.Text = "table2";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.BeginSort += new XPTable.Events.ColumnEventHandler(this.table1_BeginSort);
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            // 
            // frmysyetj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(731, 351);
            this.Controls.Add(this.customTabControl1);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmysyetj";
            this.Text = "预收余额统计";
            this.Load += new EventHandler(frmysyetj_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Maximizes after the constructor has already sized the form to the working area.
        /// </summary>
        private void frmysyetj_Load(object sender, EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized; 
        }

		private void BN_Close_Click(object sender, System.EventArgs e)
		{
		    this.Close(); 
		}

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal; for example O'Neil
        /// becomes O''Neil. A null value becomes an empty string.
        /// </summary>
        private static string sqlstr(string value)
        {
            if (value == null) return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// The city combo lists only accessible cities that have at least one building. The
        /// building combo gets the buildings of every such city. The leading blank item in each
        /// combo means no filter, because getswherestring ignores empty text.
        /// </summary>
        private void BulidbuildingTrees()
        {
            city_id.Items.Clear();
            user_building.Items.Clear();
            city_id.Items.Add("");
            user_building.Items.Add("");

            DataSet MyDataSet1 = new DataSet();
            string zssql = "";
            // access_valid_cities is not passed through sqlstr, so it must already be a
            // comma-separated SQL value list.
            zssql = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int rsrows = AppStart.DataResp.Readdata(zssql, ref MyDataSet1);
            // When no city rows come back, both combos hold only their blank entry.
            if (rsrows < 1)
            {
                return;
            }
            for (int i = 0; i < rsrows; i++)
            {
                string city_ids = "-1";
                city_ids = MyDataSet1.Tables[0].Rows[i]["city_id"].ToString();

                DataSet MyDataSet2 = new DataSet();
                // A city with no buildings is skipped entirely, so its name never reaches the city
                // combo.
                if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlstr(city_ids) + "'", ref MyDataSet2) < 1)
                {
                    continue;
                }
                city_id.Items.Add(MyDataSet1.Tables[0].Rows[i]["city_name"].ToString());
                for (int ii = 0; ii < MyDataSet2.Tables[0].Rows.Count; ii++)
                {
                    user_building.Items.Add(MyDataSet2.Tables[0].Rows[ii]["wb_name"].ToString());
                }
            } 
        }
        /// <summary>
        /// Lists every building ordered by wb_id, with no restriction to accessible cities.
        /// </summary>
        private void ListBuilding()
        {
            user_building.Items.Clear();
            user_building.Items.Add("");
            
            DataSet MyDataSet = new DataSet();
            int rsrows = AppStart.DataResp.Readdata ("select * from wg_building order by wb_id", ref MyDataSet);
            if (rsrows < 1)
            {
                return;
            }
            for (int i = 0; i < rsrows; i++)
            {
                string build_name = "";
                build_name = MyDataSet.Tables[0].Rows[i]["wb_name"].ToString();
                user_building.Items.Add(build_name);
            } 
        }
        /// <summary>
        /// The blank first item stands for no usage filter; the other entries come from
        /// AppStart.setsyslbcs for the key "house_usage".
        /// </summary>
        private void Listhouse_usage()
        {
            house_usage.Items.Clear();
            house_usage.Items.Add("");
            AppStart.setsyslbcs("house_usage", ref house_usage); 
        }
        private void ListStatus()
        {
            user_status.Items.Clear();
            user_status.Items.Add("");
            AppStart.setsyslbcs("user_status", ref user_status);

            // Defaults to 0 (show zero balances) unless a value was saved for this login under
            // this key; BN_Find_Click saves the value. The stored text must parse as 0 or 1, the
            // indices of the two items added below.
            string zhi = "0";
            AppStart.get_user_key(AppStart.sLoginId, "frmysyetj_zerostatus", ref zhi);
            zero_status.Items.Clear();
            zero_status.Items.Add("显示");
            zero_status.Items.Add("不显示");
            zero_status.SelectedIndex = int.Parse(zhi);
        }

        private void AddMsg(string sMsg)
        {  
            AppStart.fsApp.ShowMsg(sMsg); 
        }

        /// <summary>
        /// Reloads the building combo to match the chosen city. A blank city lists the buildings of
        /// all accessible cities; otherwise buildings are matched by city name. When nothing
        /// matches, the combo is left completely empty, without even the blank item.
        /// </summary>
        private void city_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            string city = city_id.Text;

            string sSql;
            sSql = "select ";
            sSql = sSql + "wg_building.wb_name as wb_name, ";
            sSql = sSql + "wg_building.wb_note as wb_note, ";
            sSql = sSql + "wg_building.wb_id as wb_id, ";
            sSql = sSql + "wg_city.city_name as city_name ";
            sSql = sSql + "from wg_city, wg_building ";
            sSql = sSql + "where wg_city.city_id=wg_building.city_id ";
            if (city == "")
            {
                sSql = sSql + "and wg_city.city_id in(" + AppStart.access_valid_cities + ") ";
            }
            else
            {
                sSql = sSql + "and wg_city.city_name='" + sqlstr(city) + "'";
            }
            DataSet MyDataSet = new DataSet();
            int rsrows = AppStart.DataResp.Readdata(sSql, ref MyDataSet);
            if (rsrows < 1)
            {
                user_building.Items.Clear();
            }
            else
            {
                user_building.Items.Clear();
                user_building.Items.Add("");
                for (int i = 0; i < rsrows; i++)
                {
                    user_building.Items.Add(MyDataSet.Tables[0].Rows[i]["wb_name"].ToString());
                } 
            } 
        }

        /// <summary>
        /// The first five columns are text and the last three, at indices 5 to 7, are numbers.
        /// rebuildrows_hz and getprinttable3 read those indices directly, so reordering columns
        /// requires changing both methods.
        /// </summary>
        private void InitDataGridView(XPTable.Models.Table selectTable)
        {
            selectTable.BeginUpdate();
            selectTable.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]{
                    commonclass.getTextcolumn("序号", 40, (int)XPTable.Models.ColumnAlignment.Center, false, true, false, "", 0),
                    commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth", 100), (int)XPTable.Models.ColumnAlignment.Center, false, true, true, "user_id", 1),
                    commonclass.getTextcolumn("客户名称", AppStart.getwidthconfig("frmuser_username_colwidth", 150), (int)XPTable.Models.ColumnAlignment.Center, false, true, true, "user_name", 2),
                    commonclass.getTextcolumn("联系电话", 150, (int)XPTable.Models.ColumnAlignment.Center, false, true, true, "user_tel", 3),
                    commonclass.getTextcolumn("联系手机", 150, (int)XPTable.Models.ColumnAlignment.Center, false, true, true, "user_mobile", 4),
                    commonclass.getNumbercolumn("收入", 80, (int)XPTable.Models.ColumnAlignment.Right, false, true, true, "fee_intotal", 5),
                    commonclass.getNumbercolumn("支出", 80, (int)XPTable.Models.ColumnAlignment.Right, false, true, true, "fee_outtotal", 6),
                    commonclass.getNumbercolumn("余额", 80, (int)XPTable.Models.ColumnAlignment.Right, false, true, true, "fee_lefttotal", 7)
             });

            selectTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();

            selectTable.TableModel = new XPTable.Models.TableModel();
            selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            selectTable.FullRowSelect = true;
            selectTable.NoItemsText = "";
            selectTable.EndUpdate();
        }
        
        /// <summary>
        /// Returns WHERE fragments, each beginning with " and ", meant to follow an existing WHERE
        /// clause; with no filters it returns an empty string. For example, city A and building B
        /// give " and wg_city.city_name='A'  and wg_building.wb_name like '%B%' ".
        /// </summary>
        private string getswherestring()
        {
            string zssql = "";

            // The room number and the community must match exactly. The other filters match
            // substrings, so a name contained in another name matches both.
            if (user_id.Text != "") zssql = zssql + " and wg_userinit.user_id='" + sqlstr(user_id.Text) + "' ";
            if (user_status.Text != "") zssql = zssql + " and wg_userinit.user_status like '%" + sqlstr(user_status.Text) + "%' ";
            if (city_id.Text != "") zssql = zssql +" and wg_city.city_name='" + sqlstr(city_id.Text) + "' ";
            if (user_building.Text != "") zssql = zssql + " and wg_building.wb_name like '%" + sqlstr(user_building.Text) + "%' ";
            if (house_usage.Text != "") zssql = zssql + " and wg_userinit.house_usage like '%" + sqlstr(house_usage.Text) + "%' ";

            return zssql; 
        }

        /// <summary>
        /// ListRecs calls Application.DoEvents, so clicks and the Enter key can reach this handler
        /// while a query is running. Find is disabled during the run, and this check makes such a
        /// nested call return at once. The detail and export buttons stay off until there are
        /// results.
        /// </summary>
        private void BN_Find_Click(object sender, System.EventArgs e)
        {
            if (!BN_Find.Enabled) return;
            this.Cursor = Cursors.WaitCursor;
            this.BN_Find.Enabled = false;
            this.BN_showmx.Enabled = false; 
            this.BN_export.Enabled = false;

            // The old rows, including any old totals row, must be cleared first, because
            // rebuildrows_hz sums every row in the model.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");

            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();

            // Saves the zero-balance choice for this login so that ListStatus restores it when the
            // form next opens.
            AppStart.set_user_key(AppStart.sLoginId, "frmysyetj_zerostatus", zero_status.SelectedIndex.ToString()); 
            ListRecs();
            
            // A totals row and export are offered only when at least one room row was added.
            if ((table1.TableModel != null))
            {
                if (table1.TableModel.Rows.Count >= 1)
                {
                    rebuildrows_hz(); 
                    addrows_hz();
                    this.BN_export.Enabled = true;
                } 
            }
            
            this.BN_Find.Enabled = true;
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();  
        }

        /// <summary>
        /// Adds one grid row for each room that passes the filters and has any class '03' records,
        /// computing its totals with two sum queries per room.
        /// </summary>
        private void ListRecs()
        {
            string zssql = "";

            // When a room number is typed, this builds a quoted list of every user_id that has a
            // class '03' record and restricts the query to that list. The exact match on the typed
            // number still comes from getswherestring.
            if (user_id.Text != "")
            {
                DataSet myset = new DataSet();
                if (AppStart.DataResp.Readdata("select distinct user_id from wg_feerecs_his where fee_classid='03'", ref myset) > 0)
                {
                    for (int i = 0; i < myset.Tables[0].Rows.Count; i++)
                    {
                        if (zssql == "") zssql = zssql + "'" + sqlstr(myset.Tables[0].Rows[i]["user_id"].ToString()) + "'";
                        else zssql = zssql + ",'" + sqlstr(myset.Tables[0].Rows[i]["user_id"].ToString()) + "'";
                    }
                }
            }

            string sql = "select ";
            sql = sql + "wg_userinit.RM_SRVID as RM_SRVID,";
            sql = sql + "wg_userinit.user_id as user_id,";
            sql = sql + "wg_userinit.user_name as user_name,";
            sql = sql + "wg_userinit.user_tel as user_tel,";
            sql = sql + "wg_userinit.user_address as user_address,";
            sql = sql + "wg_userinit.user_status as user_status,";
            sql = sql + "wg_userinit.wglx_id as wglx_id,";
            sql = sql + "wg_userinit.city_id as city_id,";
            sql = sql + "wg_userinit.build_id as build_id,";
            sql = sql + "wg_city.city_name as city_name,";
            sql = sql + "wg_building.wb_name as wb_name,";
            sql = sql + "wg_userinit.floor_id as floor_id,";
            sql = sql + "wg_userinit.house_id as house_id,";
            sql = sql + "wg_userinit.build_area as build_area,";
            sql = sql + "wg_userinit.in_area as in_area,";
            sql = sql + "wg_userinit.user_note as user_note,";
            sql = sql + "wg_userinit.user_mobile as user_mobile,"; 
            sql = sql + "wg_userinit.user_identifyid as user_identifyid,";
            sql = sql + "wg_userinit.user_bankid as user_bankid,";
            sql = sql + "wg_userinit.user_qq as user_qq,";
            sql = sql + "wg_userinit.user_email as user_email,";
            sql = sql + "wg_userinit.user_depart as user_depart ";
            sql = sql + "from wg_userinit, wg_city, wg_building ";
            sql = sql + "where wg_city.city_id=wg_userinit.city_id and wg_userinit.build_id=wg_building.wb_id ";
            // Joins each room to its city and building and limits rooms to the accessible cities.
            sql = sql + "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            if (zssql != "") sql = sql + "and wg_userinit.user_id in(" + zssql + ") ";

            DataSet MyDataSet = new DataSet();
            // The extra filters are appended before the ORDER BY clause.
            int rsrows = AppStart.DataResp.Readdata(sql + getswherestring() + " order by wg_userinit.user_listid", ref MyDataSet);
            if (rsrows < 1)
            {
                return;
            }
            // Percent of progress per room. For example, 8 rooms give 12.5, and the room at index
            // 3 reports (int)37.5 = 37, so the value shown is the share completed before the
            // current room.
            decimal progress_step = new decimal(100.00) / rsrows;
            AppStart.ShowWaitMsg("");
            for (int ii = 0; ii < rsrows; ii++)
            {
                // Keeps the window painting during long loops, and also lets other UI events run;
                // see the guard in BN_Find_Click.
                Application.DoEvents();
                int progress_old = (int)(progress_step * ii);

                string user_ids = MyDataSet.Tables[0].Rows[ii]["user_id"].ToString();

                decimal fee_intotal = new decimal(0.00);
                decimal fee_outtotal = new decimal(0.00);
                decimal fee_lefttotal = new decimal(0.00);

                DataSet feerecsSet = new DataSet();
                // Each sum query must return exactly one row; if not, the room is skipped after
                // the progress update. Status '0' fills the income column.
                if (AppStart.DataResp.Readdata("select sum(fee_ss) as fee_ss_sum from wg_feerecs_his where fee_classid='03' and fee_status='0' and user_id='" + sqlstr(user_ids) + "'", ref feerecsSet) != 1)
                {
                    AppStart.ShowWaitPos(progress_old);
                    continue;
                }
                fee_intotal = Basicfs.getdecimal(feerecsSet.Tables[0].Rows[0][0].ToString());
                // Clears the DataSet so the second query's result is again found at Tables[0].
                feerecsSet.Reset();
                // Status '1' fills the expenditure column.
                if (AppStart.DataResp.Readdata("select sum(fee_ss) as fee_ss_sum from wg_feerecs_his where fee_classid='03' and fee_status='1' and user_id='" + sqlstr(user_ids) + "'", ref feerecsSet) != 1)
                {
                    AppStart.ShowWaitPos(progress_old);
                    continue;
                }
                fee_outtotal = Basicfs.getdecimal(feerecsSet.Tables[0].Rows[0][0].ToString());

                // Rooms whose two sums are both zero are skipped. This skip does not update the
                // progress display.
                if (fee_intotal == new decimal(0.00) && fee_outtotal == new decimal(0.00)) continue;

                // Balance is the plain sum of the two totals; for example, 500 and -200 give 300.
                fee_lefttotal = fee_intotal + fee_outtotal;
                // With the second option ("不显示") selected, rows with a zero or negative balance
                // are both dropped.
                if (zero_status.SelectedIndex == 1 && fee_lefttotal <= new decimal(0.00)) continue;

                // Each row is added inside its own BeginUpdate/EndUpdate pair.
                this.table1.BeginUpdate();
                XPTable.Models.Row RwAdd = new XPTable.Models.Row();
                // Cell 0 is left empty; commonclass.BuildRowIndex is run on the table once all
                // rows are in, and again after every sort.
                RwAdd.Cells.Add(new XPTable.Models.Cell(""));
                RwAdd.Cells.Add(new XPTable.Models.Cell(user_ids));
                RwAdd.Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[ii]["user_name"].ToString()));
                RwAdd.Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[ii]["user_tel"].ToString()));
                RwAdd.Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[ii]["user_mobile"].ToString()));
                RwAdd.Cells.Add(new XPTable.Models.Cell(fee_intotal));
                RwAdd.Cells.Add(new XPTable.Models.Cell(fee_outtotal));
                RwAdd.Cells.Add(new XPTable.Models.Cell(fee_lefttotal));
                table1.TableModel.Rows.Add(RwAdd);
                this.table1.EndUpdate();

                AppStart.ShowWaitPos(progress_old);
            }

            commonclass.BuildRowIndex(table1);
        }

        /// <summary>
        /// Builds a new totals row: five text cells, then the sums of columns 5 to 7 over every row
        /// currently in the model. It must run before addrows_hz puts the totals row in the table;
        /// otherwise the totals would include themselves. For example, balances of 300 and 50 give
        /// 350.
        /// </summary>
        private void rebuildrows_hz()
        {
            RwAdd_hz = new XPTable.Models.Row();

            decimal[] HjValue = new decimal[3];
            for (int i = 0; i < HjValue.Length; i++)
            {
                HjValue[i] = new decimal(0.00);
            }

            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_hz.Cells.Add(new Cell("合计:"));
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(""));

            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                for (int ii = 0; ii < HjValue.Length; ii++)
                {
                    // The cells at positions 5 to 7 hold decimals from ListRecs, so the round trip
                    // through ToString parses back to the same value.
                    HjValue[ii] += decimal.Parse(table1.TableModel.Rows[i].Cells[5 + ii].Data.ToString());
                }
            }

            for (int i = 0; i < HjValue.Length; i++)
            {
                RwAdd_hz.Cells.Add(new XPTable.Models.Cell(HjValue[i]));
            }

            // Red marks the totals row; table1_SelectionChanged and BN_showmx_Click check for this
            // colour.
            RwAdd_hz.ForeColor = System.Drawing.Color.Red; 
        }
        /// <summary>
        /// Appends the stored totals row without recomputing it. It is called after a query and
        /// after every sort.
        /// </summary>
        private void addrows_hz()
        {
            table1.BeginUpdate();
            this.table1.TableModel.Rows.Add(RwAdd_hz);
            this.table1.EndUpdate(); 
        }
        /// <summary>
        /// Removes the last row before sorting, which is the totals row whenever the table has
        /// rows. This keeps the totals out of the sort and lets EndSort put them back at the end.
        /// </summary>
        private void table1_BeginSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            if (this.table1.TableModel == null) return;
            if (this.table1.TableModel.Rows.Count < 1) return;
            this.table1.BeginUpdate();
            this.table1.TableModel.Rows.RemoveAt(this.table1.TableModel.Rows.Count - 1);
            this.table1.EndUpdate(); 
        }
        /// <summary>
        /// Renumbers the sorted rows, then appends the same totals row again as the last row.
        /// </summary>
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            if (this.table1.TableModel == null) return;
            if (this.table1.TableModel.Rows.Count < 1) return;

            this.Cursor = Cursors.WaitCursor;
            commonclass.BuildRowIndex(table1);
            addrows_hz();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Copies every grid row, totals included, into an all-string DataTable for export. Cells 0
        /// to 4 use their display Text. Cells 5 to 7 use Data.ToString(), so the raw decimal text
        /// is exported rather than the grid's formatting.
        /// </summary>
        private System.Data.DataTable getprinttable3()
        {
            System.Data.DataTable printdatatable = new System.Data.DataTable("Readdata");
            printdatatable.Columns.Add(new System.Data.DataColumn("sRowIndex", System.Type.GetType("System.String")));
            printdatatable.Columns.Add(new System.Data.DataColumn("user_id", System.Type.GetType("System.String")));
            printdatatable.Columns.Add(new System.Data.DataColumn("cust_name", System.Type.GetType("System.String")));
            printdatatable.Columns.Add(new System.Data.DataColumn("cust_tel", System.Type.GetType("System.String")));
            printdatatable.Columns.Add(new System.Data.DataColumn("cust_mobile", System.Type.GetType("System.String")));
            printdatatable.Columns.Add(new System.Data.DataColumn("fee_in", System.Type.GetType("System.String")));
            printdatatable.Columns.Add(new System.Data.DataColumn("fee_out", System.Type.GetType("System.String")));
            printdatatable.Columns.Add(new System.Data.DataColumn("fee_left", System.Type.GetType("System.String"))); 
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                printdatatable.Rows.Add(new string[] { table1.TableModel.Rows[i].Cells[0].Text,
													 table1.TableModel.Rows[i].Cells[1].Text,
													 table1.TableModel.Rows[i].Cells[2].Text,
                                                     table1.TableModel.Rows[i].Cells[3].Text, 
													 table1.TableModel.Rows[i].Cells[4].Text,
                                                     table1.TableModel.Rows[i].Cells[5].Data.ToString(), 
													 table1.TableModel.Rows[i].Cells[6].Data.ToString(),
                                                     table1.TableModel.Rows[i].Cells[7].Data.ToString()});
            }

            return printdatatable;
        }

        /// <summary>
        /// An empty path from GetSavePathName ends the export with nothing done.
        /// </summary>
        private void BN_Export_Click(object sender, EventArgs e)
        {
            string sfilename = Basicfs.GetSavePathName("预收余额统计.xls");
            if (sfilename == "") return;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.BN_export.Enabled = false;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();

            // The eight headers follow the same order as the columns built by getprinttable3; the
            // two must stay the same length and order.
            ExeclColumn[] headsource = new ExeclColumn[8];

            headsource[0] = new ExeclColumn("序号", 5, 1);
            headsource[1] = new ExeclColumn("房间编号", 10, 1);
            headsource[2] = new ExeclColumn("客户名称", 20, 1);
            headsource[3] = new ExeclColumn("联系电话", 15, 1);
            headsource[4] = new ExeclColumn("联系手机", 15, 1);
            headsource[5] = new ExeclColumn("收入", 15, 2);
            headsource[6] = new ExeclColumn("支出", 15, 2);
            headsource[7] = new ExeclColumn("余额", 15, 2);

            // The export's success or failure is reported both in the status message and in a
            // message box.
            bool isok = DataToXSL.CreateXLS("预收余额统计", headsource, getprinttable3(), sfilename, true);

            AppStart.HideWait();
            this.BN_export.Enabled = true;
            this.Cursor = System.Windows.Forms.Cursors.Arrow;

            if (isok)
            {
                AddMsg("导出成功!");
                MessageBox.Show("导出成功!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                AddMsg("导出失败!");
                MessageBox.Show("导出失败!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            } 
        }

        /// <summary>
        /// Enter in the room number box runs the same path as the Find button, including its
        /// Enabled guard. The handler does not use the null arguments.
        /// </summary>
        private void user_id_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.BN_Find_Click(null, null); 
            }
        }

        /// <summary>
        /// Does nothing when AppStart.is_oem is set. Any exception from starting the help page is
        /// swallowed, so a failed launch shows no error.
        /// </summary>
        private void BN_Help_Click(object sender, EventArgs e)
        {
            if (AppStart.is_oem) return;

            try
            {
                System.Diagnostics.Process.Start("http://help.example/help/stats/thread-194-1-1.aspx");
            }
            catch { }
        }

        /// <summary>
        /// Only the first selected row is used, and the totals row (red) is refused. The room
        /// number is read from cell 1.
        /// </summary>
        private void BN_showmx_Click(object sender, EventArgs e)
        {
            int[] rownum = table1.SelectedIndicies;
            if (rownum == null) return;
            if (rownum.Length < 1) return;
            if (table1.TableModel.Rows[rownum[0]].ForeColor == System.Drawing.Color.Red) return;

            string s_user_id = table1.TableModel.Rows[rownum[0]].Cells[1].Text;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // AppStart.sysShowDialogBox stays true only while the modal detail dialog is open.
            AppStart.sysShowDialogBox = true; 
            frmyajinmx fmy = new frmyajinmx();
            fmy.Text = "预收款明细";
            fmy.user_id = s_user_id;
            fmy.fee_lb = "03";
            // user_id and fee_lb must be set before loaddata. fee_lb "03" is the same class used
            // for the sums.
            fmy.loaddata(); 
            fmy.ShowDialog();
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
            AppStart.sysShowDialogBox = false;
        }

        /// <summary>
        /// The detail button is enabled only when the first selected row is a room row, not the red
        /// totals row.
        /// </summary>
        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] rownum = table1.SelectedIndicies;
            if (rownum == null)
            {
                this.BN_showmx.Enabled = false;
                return;
            }
            if (rownum.Length < 1)
            {
                this.BN_showmx.Enabled = false;
                return;
            }
            if (table1.TableModel.Rows[rownum[0]].ForeColor == System.Drawing.Color.Red)
            {
                this.BN_showmx.Enabled = false;
                return;
            }
            this.BN_showmx.Enabled = true;
        }

        /// <summary>
        /// A double-click goes through the same checks as the detail button, so a double-click on
        /// the totals row or on no selection does nothing.
        /// </summary>
        private void table1_DoubleClick(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.BN_showmx_Click(null, null); 
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        } 
    }
}
