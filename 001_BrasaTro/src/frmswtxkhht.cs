/*
 * Lists customer contract records by joining a server log table with customer and city tables,
 * filters them by room number, city, building and expiry state, and exports the shown rows to a
 * spreadsheet file. The constructor first loads the accessible city list into
 * AppStart.access_valid_cities, and every later SQL string embeds it in an IN(...) clause, so it
 * must be set before any lookup or search. It then builds the ten table columns and fills the city
 * and building drop-downs. A search, started by the Find button, by Enter in the room box or by
 * load_defaultdata, joins GetDefaultQueryString with getwhere and fills table1 through
 * ListDefaultRecs. Export reads the cells back out of table1 instead of querying again, so it
 * reflects the last search.
 */
using System;
using System.Data;
using System.Windows.Forms;
using XPTable.Models;
using XPTable.Renderers;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

namespace BrasaTro {
    public class frmswtxkhht : DevComponents.DotNetBar.Office2007Form {
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Find;
        private DevComponents.DotNetBar.ButtonItem BN_Export;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem tsb_close;
        private System.Windows.Forms.Panel P_Main;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private XPTable.Models.Table table1;
        private System.Windows.Forms.Panel P_FindUser;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.Controls.ComboBoxEx user_building;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX3;
        /// <summary>
        /// Gets its two entries in the constructor; index 0 is the not-expired choice, so a fresh
        /// form filters on LOG_KEY3='0'.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx is_guoqi;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Setup runs inside one try block, so a failure at any step leaves the remaining steps
        /// undone, and the status line still shows Ready.
        /// </summary>
        public frmswtxkhht() {
            InitializeComponent();
            try {
                // Must come first: BulidbuildingTrees and every query insert this string directly
                // into an IN(...) list.
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
                this.Width = Screen.GetWorkingArea(this).Width;
                this.Height = Screen.GetWorkingArea(this).Height;
                // Columns have to exist before any search adds rows, because each row's cells are
                // matched to columns by position.
                InitDataGridView(table1);

                BulidbuildingTrees(); is_guoqi.Items.Add("未过期");
                is_guoqi.Items.Add("已过期");
                is_guoqi.SelectedIndex = 0;
            } catch { }
            AddMsg("Ready");
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmswtxkhht));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Export = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_close = new DevComponents.DotNetBar.ButtonItem();
            this.P_Main = new System.Windows.Forms.Panel();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            this.P_FindUser = new System.Windows.Forms.Panel();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.user_building = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.is_guoqi = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.P_Main.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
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
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Titled;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_Find,
            this.BN_Export,
            this.BN_Help,
            this.tsb_close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(693, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 54;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_Find
            // 
            this.BN_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Find.GlobalName = "bBack";
            this.BN_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find.ImagePaddingHorizontal = 8;
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Text = "查询";
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
            // 
            // BN_Export
            // 
            this.BN_Export.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Export.Enabled = false;
            this.BN_Export.Image = global::BrasaTro.Properties.Resources.rec_export;
            this.BN_Export.ImagePaddingHorizontal = 8;
            this.BN_Export.Name = "BN_Export";
            this.BN_Export.Text = "导出";
            this.BN_Export.Click += new System.EventHandler(this.BN_Export_Click);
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
            // P_Main
            // 
            this.P_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.P_Main.Controls.Add(this.customTabControl1);
            this.P_Main.Controls.Add(this.P_FindUser);
            this.P_Main.Location = new System.Drawing.Point(4, 30);
            this.P_Main.Name = "P_Main";
            this.P_Main.Size = new System.Drawing.Size(689, 316);
            this.P_Main.TabIndex = 55;
            // 
            // customTabControl1
            // 
            this.customTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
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
            this.customTabControl1.ItemSize = new System.Drawing.Size(100, 20);
            this.customTabControl1.Location = new System.Drawing.Point(0, 82);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(686, 231);
            this.customTabControl1.TabIndex = 47;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.table1);
            this.tabPage2.ImageIndex = 0;
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(678, 202);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "客户合同到期列表";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = ((XPTable.Models.GridLines)((XPTable.Models.GridLines.Rows | XPTable.Models.GridLines.Columns)));
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.Location = new System.Drawing.Point(6, 6);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(666, 190);
            this.table1.TabIndex = 3;
            this.table1.Text = "table1";
            // 
            // P_FindUser
            // 
            this.P_FindUser.Controls.Add(this.groupPanel1);
            this.P_FindUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_FindUser.Location = new System.Drawing.Point(0, 0);
            this.P_FindUser.Name = "P_FindUser";
            this.P_FindUser.Size = new System.Drawing.Size(689, 76);
            this.P_FindUser.TabIndex = 2;
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.is_guoqi);
            this.groupPanel1.Controls.Add(this.user_id);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.labelX16);
            this.groupPanel1.Controls.Add(this.user_building);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.city_id);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Location = new System.Drawing.Point(3, 3);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(683, 70);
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
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(71, 32);
            this.user_id.MaxLength = 100;
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(100, 21);
            this.user_id.TabIndex = 0;
            this.user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_KeyDown);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(7, 34);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(61, 20);
            this.labelX4.TabIndex = 129;
            this.labelX4.Text = "房间编号";
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(328, 34);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(43, 20);
            this.labelX16.TabIndex = 126;
            this.labelX16.Text = "楼宇";
            // 
            // user_building
            // 
            this.user_building.DisplayMember = "Text";
            this.user_building.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_building.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user_building.FormattingEnabled = true;
            this.user_building.Location = new System.Drawing.Point(377, 31);
            this.user_building.Name = "user_building";
            this.user_building.Size = new System.Drawing.Size(100, 22);
            this.user_building.TabIndex = 2;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(178, 34);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(37, 20);
            this.labelX1.TabIndex = 127;
            this.labelX1.Text = "小区";
            // 
            // city_id
            // 
            this.city_id.DisplayMember = "Text";
            this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.city_id.FormattingEnabled = true;
            this.city_id.Location = new System.Drawing.Point(222, 31);
            this.city_id.Name = "city_id";
            this.city_id.Size = new System.Drawing.Size(100, 22);
            this.city_id.TabIndex = 1;
            this.city_id.SelectedIndexChanged += new System.EventHandler(this.city_id_SelectedIndexChanged);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX5.ForeColor = System.Drawing.Color.Tomato;
            this.labelX5.Location = new System.Drawing.Point(7, 6);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(100, 17);
            this.labelX5.TabIndex = 46;
            this.labelX5.Text = "查询条件:";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(483, 34);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(57, 20);
            this.labelX3.TabIndex = 141;
            this.labelX3.Text = "是否过期";
            // 
            // is_guoqi
            // 
            this.is_guoqi.DisplayMember = "Text";
            this.is_guoqi.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.is_guoqi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.is_guoqi.FormattingEnabled = true;
            this.is_guoqi.Location = new System.Drawing.Point(546, 31);
            this.is_guoqi.Name = "is_guoqi";
            this.is_guoqi.Size = new System.Drawing.Size(85, 22);
            this.is_guoqi.TabIndex = 140;
            // 
            // frmswtxkhht
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 346);
            this.Controls.Add(this.P_Main);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmswtxkhht";
            this.Text = "客户合同到期提醒";
            this.Load += new System.EventHandler(this.frmswtxkhht_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.P_Main.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.P_FindUser.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void frmswtxkhht_Load(object sender, System.EventArgs e) {
            // Export stays off until a search has loaded at least one row.
            this.WindowState = FormWindowState.Maximized;
            BN_Export.Enabled = false;
        }

        private void tsb_close_Click(object sender, System.EventArgs e) {
            this.Close();
        }

        private void BN_Help_Click(object sender, System.EventArgs e) {
            // When AppStart.is_oem is set, the help button does nothing; otherwise it opens the
            // help page in the default browser and ignores any error.
            if (AppStart.is_oem) {
                return;
            }
            try {
                System.Diagnostics.Process.Start("http://www.vendor.example/help/swtx/thread-348-1-1.aspx");
            } catch { }
        }

        private void AddMsg(string sMsg) {
            // All status text goes to the application's main window, not to this form.
            AppStart.fsApp.ShowMsg(sMsg);
        }

        //给楼宇的下拉框赋值
        private void BulidbuildingTrees() {
            // Both lists start with a blank entry that means "no filter". For each accessible
            // city, ordered by city_id, the city's buildings are loaded. A city with no buildings
            // is left out of the city list, and the building list receives the buildings of every
            // listed city together.
            this.city_id.Items.Clear();
            this.user_building.Items.Clear();
            this.city_id.Items.Add("");
            this.user_building.Items.Add("");
            DataSet ds1 = new DataSet();
            string sqlstr = "";
            sqlstr = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int recordCount = AppStart.DataResp.Readdata(sqlstr, ref ds1);
            // With no accessible cities, both lists hold only the blank entry.
            if (recordCount < 1) return;
            for (int i = 0; i < recordCount; i++) {
                string scity_id = ds1.Tables[0].Rows[i]["city_id"].ToString();
                DataSet ds = new DataSet();
                string sqlstr2 = "select * from wg_building where city_id='" + scity_id.Replace("'", "''") + "'";
                if (AppStart.DataResp.Readdata(sqlstr2, ref ds) < 1) continue;
                this.city_id.Items.Add(ds1.Tables[0].Rows[i]["city_name"].ToString());
                for (int j = 0; j < ds.Tables[0].Rows.Count; j++) {
                    this.user_building.Items.Add(ds.Tables[0].Rows[j]["wb_name"].ToString());
                }
            }
        }

        private void city_id_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Choosing the blank city restores a building list that holds only the blank entry.
            if (city_id.Text == "") {
                this.user_building.Items.Clear();
                this.user_building.Items.Add("");
                return;
            }
            // The city is found again by its display name, because the combo holds names only, not
            // ids.
            string scity_id = getcity_id(city_id.Text);
            DataSet ds = new DataSet();
            string sqlstr = "select * from wg_building where city_id='" + scity_id.Replace("'", "''") + "'";
            // If the city has no buildings, the method returns before clearing, so the building
            // list keeps its previous entries.
            if (AppStart.DataResp.Readdata(sqlstr, ref ds) < 1) return;
            this.user_building.Items.Clear();
            this.user_building.Items.Add("");
            for (int j = 0; j < ds.Tables[0].Rows.Count; j++) {
                this.user_building.Items.Add(ds.Tables[0].Rows[j]["wb_name"].ToString());
            }
        }

        /// <summary>
        /// Returns the city_id of the first row whose name matches, or an empty string when none
        /// does.
        /// </summary>
        private string getcity_id(string scity_name) {
            DataSet ds = new DataSet();
            string sqlstr = "select * from wg_city where city_name='" + scity_name.Replace("'", "''") + "'";
            if (AppStart.DataResp.Readdata(sqlstr, ref ds) > 0) {
                return ds.Tables[0].Rows[0]["city_id"].ToString();
            } else {
                return "";
            }
        }

        /// <summary>
        /// Building names are looked up within one city, so the same name in two cities gives two
        /// different wb_id values; an empty string means no match.
        /// </summary>
        private string getcitybuild_id(string scity_id, string sbuild_name) {
            DataSet ds = new DataSet();
            string sqlstr = "select * from wg_building where city_id='" + scity_id.Replace("'", "''") + "' and wb_name='" + sbuild_name.Replace("'", "''") + "'";
            if (AppStart.DataResp.Readdata(sqlstr, ref ds) > 0) {
                return ds.Tables[0].Rows[0]["wb_id"].ToString();
            } else {
                return "";
            }
        }

        public void load_defaultdata() {
            // Passes through BN_Find_Click's Enabled check, so it does nothing while a search is
            // already running.
            BN_Find_Click(null, null);
        }

        //查询
        private void BN_Find_Click(object sender, System.EventArgs e) {
            // ListDefaultRecs calls Application.DoEvents, which can process another click or Enter
            // key; disabling the button and checking it here stops a second search from starting
            // inside the first.
            if (!BN_Find.Enabled) return;
            this.Cursor = Cursors.WaitCursor;
            BN_Find.Enabled = false;
            BN_Export.Enabled = false;
            tabPage2.Text = "客户合同到期列表";
            // The old rows are cleared before the query, so a failed or empty search never leaves
            // stale results on screen.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();
            // ListDefaultRecs appends the ORDER BY clause, so getwhere may add only "and ..."
            // conditions.
            ListDefaultRecs(table1, GetDefaultQueryString() + getwhere());
            BN_Find.Enabled = true;
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        private void ListDefaultRecs(XPTable.Models.Table selectTable, string sfilter) {
            try {
                DataSet dataBuilding = new DataSet();
                // Rows are sorted by LOG_KEY2 ascending and then by user_listid.
                int recordCount = AppStart.DataResp.Readdata(sfilter + " order by SYSSERVERLOGS.LOG_KEY2 asc, wg_userinit.user_listid", ref dataBuilding);
                // No rows: the table stays empty, the tab title has no count, and export stays off
                // because the caller has already disabled it.
                if (recordCount < 1) {
                    tabPage2.Text = "客户合同到期列表";
                    commonclass.ResetTable(selectTable, commonclass.TableRowDefaultHeight, "");
                    AddMsg("Ready");
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                selectTable.Enabled = true;
                XPTable.Models.Row[] rows = new XPTable.Models.Row[recordCount];
                for (int i = 0; i < recordCount; i++) {
                    // Keeps the window painting and responsive while large result sets are copied.
                    Application.DoEvents();
                    rows[i] = new XPTable.Models.Row();
                    // Cell order has to match the columns built in InitDataGridView and the
                    // indexes read by getprinttable_mx; index 0 is a 1-based sequence number, not
                    // a database value.
                    rows[i].Cells.Add(new Cell((i + 1).ToString()));
                    // Fills the checkbox column, which starts unchecked.
                    rows[i].Cells.Add(new Cell("0"));
                    rows[i].Cells.Add(new Cell(dataBuilding.Tables[0].Rows[i]["RM_ID"].ToString()));
                    rows[i].Cells.Add(new Cell(dataBuilding.Tables[0].Rows[i]["user_name"].ToString()));
                    rows[i].Cells.Add(new Cell(dataBuilding.Tables[0].Rows[i]["user_mobile"].ToString()));
                    rows[i].Cells.Add(new Cell(dataBuilding.Tables[0].Rows[i]["user_tel"].ToString()));
                    // Under the column headers, LOG_KEY4 and LOG_KEY5 are the contract start and
                    // end dates, and LOG_KEY2, the sort key, is the remaining or overdue days.
                    rows[i].Cells.Add(new Cell(dataBuilding.Tables[0].Rows[i]["LOG_KEY4"].ToString()));
                    rows[i].Cells.Add(new Cell(dataBuilding.Tables[0].Rows[i]["LOG_KEY5"].ToString()));
                    rows[i].Cells.Add(new Cell(dataBuilding.Tables[0].Rows[i]["LOG_KEY2"].ToString()));
                    rows[i].Cells.Add(new Cell(dataBuilding.Tables[0].Rows[i]["LOG_TIME"].ToString()));
                }
                selectTable.BeginUpdate();
                // The whole model is replaced in a single update instead of adding rows one by
                // one.
                selectTable.TableModel = new TableModel(rows);
                selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                selectTable.EndUpdate();
                BN_Export.Enabled = true;
                // For example, 37 rows give a tab title ending in ":37".
                tabPage2.Text = "客户合同到期列表:" + recordCount.ToString();
                this.Cursor = Cursors.Arrow;
                AddMsg("Ready");
            } catch {
                // Any error while reading or building the rows gives the same result as an empty
                // search, and export stays disabled.
                tabPage2.Text = "客户合同到期列表";
                commonclass.ResetTable(selectTable, commonclass.TableRowDefaultHeight, "");
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
            }
        }

        private void InitDataGridView(XPTable.Models.Table selectTable) {
            // Ten columns; the last argument of each getter is the column's position, which
            // matches the cell index. The room and customer-name widths come from configuration,
            // with defaults of 100 and 180.
            selectTable.BeginUpdate();
            selectTable.ColumnModel = new XPTable.Models.ColumnModel(new Column[]{
                commonclass.getTextcolumn("序号", 40,1,false,true,false,"",0),
                commonclass.getCheckBoxColumn("选择", 40,1,true,false,false,"",1),
                commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth",100),1,false,true,true,"user_id",2),
                commonclass.getTextcolumn("客户名称", AppStart.getwidthconfig("frmuser_username_colwidth",180),1,false,true,true,"ps_id",3),
                commonclass.getTextcolumn("手机",120,1,false,true,true,"ps_price",4),
                commonclass.getTextcolumn("联系电话",120,1,false,true,true,"ps_price",5),
                commonclass.getTextcolumn("合同开始日期",100,1,false,true,true,"ps_name",6),
                commonclass.getTextcolumn("合同结束日期",100,1,false,true,true,"ps_addr",7),
                commonclass.getTextcolumn("剩余(过期)天数", 100,1,false,true,true,"ps_status",8),
                commonclass.getTextcolumn("提醒时间", 140,1,false,false,true,"ps_read",9),
            });
            selectTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            // An empty model means getprinttable_mx exports zero rows if it runs before any
            // search.
            selectTable.TableModel = new TableModel();
            selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            selectTable.FullRowSelect = true;
            selectTable.NoItemsText = "";
            selectTable.EndUpdate();
        }

        /// <summary>
        /// Joins the three tables on city id and room id and keeps only log rows with the fixed
        /// CORP_ID and LOG_CID values. Every fragment ends with a space, so the clauses appended
        /// later stay separate words.
        /// </summary>
        private string GetDefaultQueryString() {
            string sqlstr = "";
            sqlstr += "select ";
            sqlstr += "wg_userinit.user_listid as user_listid,";
            sqlstr += "wg_userinit.user_name as user_name,";
            sqlstr += "wg_userinit.user_tel as user_tel,";
            sqlstr += "wg_userinit.user_mobile as user_mobile,";
            sqlstr += "SYSSERVERLOGS.CORP_ID as CORP_ID,";
            sqlstr += "SYSSERVERLOGS.LOG_ID as LOG_ID,";
            sqlstr += "SYSSERVERLOGS.GARD_ID as GARD_ID,";
            sqlstr += "SYSSERVERLOGS.RM_ID as RM_ID,";
            sqlstr += "SYSSERVERLOGS.LOG_CID as LOG_CID,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY1 as LOG_KEY1,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY2 as LOG_KEY2,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY3 as LOG_KEY3,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY4 as LOG_KEY4,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY5 as LOG_KEY5,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY6 as LOG_KEY6,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY7 as LOG_KEY7,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY8 as LOG_KEY8,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY9 as LOG_KEY9,";
            sqlstr += "SYSSERVERLOGS.LOG_KEY10 as LOG_KEY10,";
            sqlstr += "SYSSERVERLOGS.LOG_MSG as LOG_MSG,";
            sqlstr += "SYSSERVERLOGS.LOG_TIME as LOG_TIME,";
            sqlstr += "wg_city.city_name as city_name ";
            sqlstr += "from SYSSERVERLOGS, wg_city, wg_userinit ";
            sqlstr += "where SYSSERVERLOGS.GARD_ID=wg_city.city_id ";
            sqlstr += "and SYSSERVERLOGS.GARD_ID=wg_userinit.city_id and SYSSERVERLOGS.RM_ID=wg_userinit.user_id ";
            sqlstr += "and wg_city.city_id=wg_userinit.city_id ";
            sqlstr += "and SYSSERVERLOGS.CORP_ID='000001' ";
            sqlstr += "and SYSSERVERLOGS.LOG_CID='81' ";
            // The query already ends inside a WHERE clause, so everything appended after it starts
            // with "and".
            sqlstr += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            return sqlstr;
        }

        /// <summary>
        /// Example: room "a1", city "X" with id 5, blank building, not expired gives " and
        /// SYSSERVERLOGS.RM_ID like '%A1%'  and wg_userinit.city_id='5'  and
        /// SYSSERVERLOGS.LOG_KEY3='0'". Room text is upper-cased and matched as a substring.
        /// </summary>
        private string getwhere() {
            string swhere = "";
            if (this.user_id.Text != "")
                swhere += " and SYSSERVERLOGS.RM_ID like '%" + user_id.Text.ToUpper().Replace("'", "''") + "%' ";
            if (city_id.Text != "") {
                string scity_id = getcity_id(this.city_id.Text);
                swhere += " and wg_userinit.city_id='" + scity_id.Replace("'", "''") + "' ";
                // A building filter is applied only when a city is also chosen, because the
                // building id is looked up within that city.
                if (this.user_building.Text != "") {
                    string sbuild_id = getcitybuild_id(scity_id, this.user_building.Text);
                    swhere += " and wg_userinit.build_id='" + sbuild_id.Replace("'", "''") + "' ";
                }
            }
            // Any text other than these two entries adds no expiry filter.
            if (is_guoqi.Text == "未过期") {
                swhere += " and SYSSERVERLOGS.LOG_KEY3='0'";
            } else if (is_guoqi.Text == "已过期") {
                swhere += " and SYSSERVERLOGS.LOG_KEY3='1'";
            }
            return swhere;
        }

        private void BN_Export_Click(object sender, System.EventArgs e) {
            string savefilename = Basicfs.GetSavePathName("客户合同到期统计.xls");
            // An empty path means the save dialog was cancelled, and nothing is changed.
            if (savefilename == "") return;
            Cursor = Cursors.WaitCursor;
            BN_Export.Enabled = false;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();
            // Eight headers match the columns s0 to s7 built by getprinttable_mx, in the same
            // order. The checkbox column and the reminder time are not exported.
            bool rtn = DataToXSL.CreateXLS_notitle(new ExeclColumn[]{
                new ExeclColumn("序号",10,1),
                new ExeclColumn("房间编号",15,1),
                new ExeclColumn("客户名称",20,1),
                new ExeclColumn("手机",15,1),
                new ExeclColumn("联系电话",15,1),
                new ExeclColumn("合同开始日期",15,1),
                new ExeclColumn("合同结束日期",15,1),
                new ExeclColumn("剩余(过期)天数",20,1)
                }
            , getprinttable_mx(), savefilename, true);
            AppStart.HideWait();
            // Export is turned back on whether the file was written or not, so the user can try
            // again.
            BN_Export.Enabled = true;
            Cursor = Cursors.Arrow;
            if (rtn == true) {
                AddMsg("导出成功!");
                MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else {
                AddMsg("导出失败!");
                MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies cells 0 and 2 through 8 of every displayed row as strings. Cell 1, the checkbox,
        /// and cell 9, the reminder time, are skipped, so the output column s1 holds the room
        /// number.
        /// </summary>
        private System.Data.DataTable getprinttable_mx() {
            System.Data.DataTable sourceTable = new System.Data.DataTable("Readdata");
            sourceTable.Columns.Add(new System.Data.DataColumn("s0", System.Type.GetType("System.String")));
            sourceTable.Columns.Add(new System.Data.DataColumn("s1", System.Type.GetType("System.String")));
            sourceTable.Columns.Add(new System.Data.DataColumn("s2", System.Type.GetType("System.String")));
            sourceTable.Columns.Add(new System.Data.DataColumn("s3", System.Type.GetType("System.String")));
            sourceTable.Columns.Add(new System.Data.DataColumn("s4", System.Type.GetType("System.String")));
            sourceTable.Columns.Add(new System.Data.DataColumn("s5", System.Type.GetType("System.String")));
            sourceTable.Columns.Add(new System.Data.DataColumn("s6", System.Type.GetType("System.String")));
            sourceTable.Columns.Add(new System.Data.DataColumn("s7", System.Type.GetType("System.String")));
            for (int j = 0; j < this.table1.TableModel.Rows.Count; j++) {
                string[] stemp1 = new string[8];
                stemp1[0] = table1.TableModel.Rows[j].Cells[0].Text;
                stemp1[1] = table1.TableModel.Rows[j].Cells[2].Text;
                stemp1[2] = table1.TableModel.Rows[j].Cells[3].Text;
                stemp1[3] = table1.TableModel.Rows[j].Cells[4].Text;
                stemp1[4] = table1.TableModel.Rows[j].Cells[5].Text;
                stemp1[5] = table1.TableModel.Rows[j].Cells[6].Text;
                stemp1[6] = table1.TableModel.Rows[j].Cells[7].Text;
                stemp1[7] = table1.TableModel.Rows[j].Cells[8].Text;
                sourceTable.Rows.Add(stemp1);
            }
            return sourceTable;
        }

        private void user_id_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // Enter in the room box runs the same search as the Find button.
            if (e.KeyCode == Keys.Enter) {
                BN_Find_Click(null, null);
            }
        }

    }
}
