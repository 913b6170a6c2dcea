/*
 * Lists parking-space contract expiry reminders stored in SYSSERVERLOGS and lets the user filter,
 * view and export them to a spreadsheet. The constructor loads the user's accessible cities into
 * AppStart.access_valid_cities, then fills the city and garage drop-downs from that list. A search
 * runs from the Find button, from Enter in either text box, or from load_defaultdata. It joins
 * GetDefaultQueryString, getwhere and an order clause into one SQL text. ListDefaultRecs adds
 * customer details to each row and replaces the table model, and export then copies the shown
 * cells by position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Models;
using System.Collections.Generic;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar;

namespace BrasaTro
{
    public class frmswtxcwdq : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Container for non-control components; Dispose releases it when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX carpos_id;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX16;
        /// <summary>
        /// Garage drop-down; its first item is always blank, and a blank Text means "no garage
        /// filter" in getwhere.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx fsjz_id;
        private DevComponents.DotNetBar.LabelX labelX1;
        /// <summary>
        /// City drop-down; holds a leading blank item followed by the names of accessible cities
        /// that have at least one garage.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
        private DevComponents.DotNetBar.LabelX labelX3;
        /// <summary>
        /// Expiry-state filter; the constructor fills it with two options, and any other Text (e.g.
        /// empty when setup failed) adds no LOG_KEY3 condition.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx is_guoqi;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the toolbar, the filter panel and the result table, and wires every
        /// event handler used below. Export starts disabled and is only enabled after a query fills
        /// the table. The combos use DropDownList, so their Text can only be one of the added
        /// items.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmswtxcwdq));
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
            this.carpos_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.fsjz_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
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
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_Find,
            this.BN_Export,
            this.BN_Help,
            this.tsb_close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(818, 27);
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
            this.P_Main.Location = new System.Drawing.Point(4, 31);
            this.P_Main.Name = "P_Main";
            this.P_Main.Size = new System.Drawing.Size(814, 425);
            this.P_Main.TabIndex = 56;
            // 
            // customTabControl1
            // 
            this.customTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customTabControl1.Controls.Add(this.tabPage2);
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
            this.customTabControl1.ItemSize = new System.Drawing.Size(100, 20);
            this.customTabControl1.Location = new System.Drawing.Point(0, 85);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(811, 337);
            this.customTabControl1.TabIndex = 47;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.table1);
            this.tabPage2.ImageIndex = 0;
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(803, 308);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "车位合同到期列表";
            this.tabPage2.UseVisualStyleBackColor = true;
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
            this.table1.Size = new System.Drawing.Size(791, 296);
            this.table1.TabIndex = 4;
            this.table1.Text = "table1";
            // 
            // P_FindUser
            // 
            this.P_FindUser.Controls.Add(this.groupPanel1);
            this.P_FindUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.P_FindUser.Location = new System.Drawing.Point(0, 0);
            this.P_FindUser.Name = "P_FindUser";
            this.P_FindUser.Size = new System.Drawing.Size(814, 79);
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
            this.groupPanel1.Controls.Add(this.carpos_id);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.user_id);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.labelX16);
            this.groupPanel1.Controls.Add(this.fsjz_id);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.city_id);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Location = new System.Drawing.Point(3, 3);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(808, 73);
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
            // carpos_id
            // 
            this.carpos_id.Border.Class = "TextBoxBorder";
            this.carpos_id.Location = new System.Drawing.Point(67, 33);
            this.carpos_id.MaxLength = 100;
            this.carpos_id.Name = "carpos_id";
            this.carpos_id.Size = new System.Drawing.Size(100, 21);
            this.carpos_id.TabIndex = 0;
            this.carpos_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.carpos_id_KeyDown);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(175, 36);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(54, 20);
            this.labelX2.TabIndex = 137;
            this.labelX2.Text = "房间编号";
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(235, 33);
            this.user_id.MaxLength = 100;
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(100, 21);
            this.user_id.TabIndex = 1;
            this.user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_KeyDown);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(7, 36);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(54, 20);
            this.labelX4.TabIndex = 135;
            this.labelX4.Text = "车位编号";
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(487, 36);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(31, 20);
            this.labelX16.TabIndex = 132;
            this.labelX16.Text = "车库";
            // 
            // fsjz_id
            // 
            this.fsjz_id.DisplayMember = "Text";
            this.fsjz_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fsjz_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fsjz_id.FormattingEnabled = true;
            this.fsjz_id.Location = new System.Drawing.Point(525, 33);
            this.fsjz_id.Name = "fsjz_id";
            this.fsjz_id.Size = new System.Drawing.Size(100, 22);
            this.fsjz_id.TabIndex = 3;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(343, 36);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(33, 20);
            this.labelX1.TabIndex = 133;
            this.labelX1.Text = "小区";
            // 
            // city_id
            // 
            this.city_id.DisplayMember = "Text";
            this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.city_id.FormattingEnabled = true;
            this.city_id.Location = new System.Drawing.Point(382, 33);
            this.city_id.Name = "city_id";
            this.city_id.Size = new System.Drawing.Size(100, 22);
            this.city_id.TabIndex = 2;
            this.city_id.SelectedIndexChanged += new System.EventHandler(this.city_id_SelectedIndexChanged);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX5.ForeColor = System.Drawing.Color.Tomato;
            this.labelX5.Location = new System.Drawing.Point(7, 6);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(105, 17);
            this.labelX5.TabIndex = 46;
            this.labelX5.Text = "查询条件:";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(631, 36);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(57, 20);
            this.labelX3.TabIndex = 139;
            this.labelX3.Text = "是否过期";
            // 
            // is_guoqi
            // 
            this.is_guoqi.DisplayMember = "Text";
            this.is_guoqi.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.is_guoqi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.is_guoqi.FormattingEnabled = true;
            this.is_guoqi.Location = new System.Drawing.Point(694, 33);
            this.is_guoqi.Name = "is_guoqi";
            this.is_guoqi.Size = new System.Drawing.Size(85, 22);
            this.is_guoqi.TabIndex = 138;
            // 
            // frmswtxcwdq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 455);
            this.Controls.Add(this.P_Main);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmswtxcwdq";
            this.Text = "车位合同到期提醒";
            this.Load += new System.EventHandler(this.frmswtxcwdq_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.P_Main.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.P_FindUser.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public frmswtxcwdq()
        {
            InitializeComponent();
            try
            {
                // Must run before BulidbuildingTrees and any query, because both paste this value
                // straight into an SQL "in(...)" list.
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
                this.Width = Screen.GetWorkingArea(this).Width;
                this.Height = Screen.GetWorkingArea(this).Height;

                
                // The column model is set once here; ListDefaultRecs and getprinttable_mx rely on
                // its column order by index.
                InitDataGridView(table1);
                this.BulidbuildingTrees();
                this.is_guoqi.Items.Add("未过期");
                this.is_guoqi.Items.Add("已过期");
                // Selecting index 0 makes the default search show only the first option
                // (LOG_KEY3='0') rather than all records.
                this.is_guoqi.SelectedIndex = 0;
            }
            catch
            {
            }
            // Runs even when the try block failed, because the empty catch swallows every
            // exception; in that case the combos or table may be left unfilled.
            AddMsg("Ready");
        }

        private void frmswtxcwdq_Load(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            // Repeats the designer setting so that a freshly shown form can never export before a
            // search has succeeded.
            BN_Export.Enabled = false;
        }
        private void tsb_close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void BN_Help_Click(object sender, System.EventArgs e)
        {
            // With the OEM flag set, help does nothing; otherwise any failure to start the
            // external process is ignored.
            if (AppStart.is_oem)
            {
                return;
            }
            try
            {
                System.Diagnostics.Process.Start(@"http://www.help-portal.example/help/thread-351-1-1.aspx");
            }
            catch
            {
            }
        }

        private void AddMsg(string sMsg)
        {
            // Status text goes to the shared application window held in AppStart, not to this
            // form.
            AppStart.fsApp.ShowMsg(sMsg);
        }

        /// <summary>
        /// Fills both combos from the database: each accessible city, in city_id order, is checked
        /// for garages in t_fsjzclass. A city with no garage rows is skipped entirely. Otherwise
        /// its name is added to city_id and all its garage names are appended to fsjz_id. Before
        /// any city is chosen, fsjz_id therefore mixes garages of all cities, and equal names may
        /// repeat.
        /// </summary>
        private void BulidbuildingTrees()
        {
            city_id.Items.Clear();
            fsjz_id.Items.Clear();
            // The blank first entries let the user clear a filter; getwhere treats empty Text as
            // "not filtered".
            city_id.Items.Add("");
            fsjz_id.Items.Add("");
            System.Data.DataSet ds = new System.Data.DataSet();
            string sql = "";

            sql = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);

            // Readdata fills ds by reference and returns the row count; fewer than one row leaves
            // both combos with only the blank item.
            int cityrowsum = AppStart.DataResp.Readdata(sql, ref ds);
            if (cityrowsum < 1) return;
            for (int i = 0; i < cityrowsum; i++)
            {
                string scity = ds.Tables[0].Rows[i]["city_id"].ToString();
                System.Data.DataSet ds0 = new System.Data.DataSet();
                if (AppStart.DataResp.Readdata("select * from t_fsjzclass where city_id='" + scity.Replace("'", "''") + "'", ref ds0) < 1)
                {
                    continue;
                }
                city_id.Items.Add(ds.Tables[0].Rows[i]["city_name"].ToString());
                for (int j = 0; j < ds0.Tables[0].Rows.Count; j++)
                {
                    fsjz_id.Items.Add(ds0.Tables[0].Rows[j]["fsjz_name"].ToString());
                }
            }
        }
        /// <summary>
        /// Rebuilds the garage list for the chosen city, which is resolved from its display name
        /// through getcity_id. A blank city resets the list to the single blank item. If the city
        /// has no garages, the method returns before clearing, so the previous garage list stays in
        /// place.
        /// </summary>
        private void city_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (city_id.Text == "")
            {
                fsjz_id.Items.Clear();
                fsjz_id.Items.Add("");
                return;
            }
            string scity_id = getcity_id(city_id.Text);
            System.Data.DataSet buildset = new System.Data.DataSet();
            if (AppStart.DataResp.Readdata("select * from t_fsjzclass where city_id='" + scity_id.Replace("'", "''") + "'", ref buildset) < 1) return;
            fsjz_id.Items.Clear();
            fsjz_id.Items.Add("");
            for (int i = 0; i < buildset.Tables[0].Rows.Count; i++)
            {
                fsjz_id.Items.Add(buildset.Tables[0].Rows[i]["fsjz_name"].ToString());
            }
        }
        /// <summary>
        /// Maps a city display name back to its id by querying wg_city; with several matching rows
        /// the first is used, and no match returns "".
        /// </summary>
        private string getcity_id(string scity_name)
        {
            System.Data.DataSet dsNodeInfo = new System.Data.DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + scity_name.Replace("'", "''") + "'", ref dsNodeInfo) > 0)
            {
                return dsNodeInfo.Tables[0].Rows[0]["city_id"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Looks up a garage id by city id plus garage name, returning the first match or "" when
        /// none is found.
        /// </summary>
        private string getcitybuild_id(string scity_id, string sbuild_name)
        {
            System.Data.DataSet dsNodeInfo = new System.Data.DataSet();
            if (AppStart.DataResp.Readdata("select * from t_fsjzclass where city_id='" + scity_id.Replace("'", "''") + "' and fsjz_name='" + sbuild_name.Replace("'", "''") + "'", ref dsNodeInfo) > 0)
            {
                return dsNodeInfo.Tables[0].Rows[0]["fsjz_id"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Lets other code trigger the default search without a click; it goes through the same
        /// Enabled guard as the button.
        /// </summary>
        public void load_defaultdata()
        {
            BN_Find_Click(null, null);
        }

        private void BN_Find_Click(object sender, System.EventArgs e)
        {
            // Re-entry guard: ListDefaultRecs calls Application.DoEvents, so a second click or
            // Enter could arrive mid-query and would be ignored here.
            if (!BN_Find.Enabled) return;
            this.Cursor = Cursors.WaitCursor;
            BN_Find.Enabled = false;
            // Export stays disabled unless ListDefaultRecs loads at least one row; an empty result
            // or an exception leaves it off.
            BN_Export.Enabled = false;
            
            tabPage2.Text = "车位合同到期列表";
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");

            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();
            // The SQL is assembled in a fixed order: the base select ends with a trailing space,
            // getwhere appends " and ..." clauses, and ListDefaultRecs appends the order by. Each
            // piece relies on the one before it.
            this.ListDefaultRecs(this.table1, this.GetDefaultQueryString()+ getwhere());

            BN_Find.Enabled = true;
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Runs sfilter, sorted by LOG_KEY2 ascending, and shows the rows in selectTable. Zero rows
        /// or any exception resets the table and the tab title. On success it also enables export
        /// and shows the row count in the tab title.
        /// </summary>
        private void ListDefaultRecs(XPTable.Models.Table selectTable, string sfilter)        
        {            
            try            
            {
                System.Data.DataSet ds = new System.Data.DataSet();
                int r = AppStart.DataResp.Readdata(sfilter + " order by SYSSERVERLOGS.LOG_KEY2 asc", ref ds);
                if (r < 1)
                {
                    tabPage2.Text = "车位合同到期列表";
                    commonclass.ResetTable(selectTable, commonclass.TableRowDefaultHeight, "");
                    AddMsg("Ready");
                    this.Cursor = Cursors.Arrow;
                    return;
                }

                // Adds three blank customer columns to the result so they can be filled per row
                // from wg_userinit.
                ds.Tables[0].Columns.Add("user_name",typeof(string));
                ds.Tables[0].Columns.Add("user_tel", typeof(string));
                ds.Tables[0].Columns.Add("user_mobile", typeof(string));
                for(int i=0;i<ds.Tables[0].Rows.Count;i++)
                {
                    string srm_id;
                    srm_id=ds.Tables[0].Rows[i]["RM_ID"].ToString();
                    // Rows without a room id keep the added columns as DBNull, which ToString
                    // renders as "" in the table.
                    if (srm_id == "") continue;
                    System.Data.DataSet ds1 = new System.Data.DataSet();
                    // Customer details are copied only when exactly one wg_userinit row matches;
                    // zero or several matches leave them blank.
                    if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + srm_id.Replace("'", "''") + "'", ref ds1) == 1)
                    {
                        ds.Tables[0].Rows[i]["user_name"] = ds1.Tables[0].Rows[0]["user_name"].ToString();
                        ds.Tables[0].Rows[i]["user_tel"] = ds1.Tables[0].Rows[0]["user_tel"].ToString();
                        ds.Tables[0].Rows[i]["user_mobile"] = ds1.Tables[0].Rows[0]["user_mobile"].ToString();
                    }
                }

                selectTable.Enabled = true;
                // r is the count returned by Readdata; the loop indexes ds rows up to r, so the
                // two must agree.
                Row[] newrows = new Row[r];
                for (int i = 0; i < r; ++i)
                {
                    // Keeps the window responsive while rows are built; this is why BN_Find_Click
                    // guards against re-entry.
                    Application.DoEvents();
                    newrows[i] = new Row();

                    newrows[i].Cells.Add(new Cell((i + 1).ToString()));
                    // Cell 1 holds "0" for the selection checkbox column; the 14 cells follow the
                    // 14 columns of InitDataGridView in order.
                    newrows[i].Cells.Add(new Cell("0"));
                    newrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["LOG_KEY4"].ToString()));     //车位编号
                    newrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["RM_ID"].ToString()));    //房间编号
                    newrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["user_name"].ToString()));  //客户姓名
                    newrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["user_mobile"].ToString()));    //客户手机
                    newrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["user_tel"].ToString()));    //客户联系电话
                    newrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["LOG_KEY7"].ToString()));    //联系人姓名
                    newrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["LOG_KEY8"].ToString()));    //联系人电话
                    newrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["LOG_KEY9"].ToString()));    //车牌号
                    newrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["LOG_KEY5"].ToString()));    //合同开始日期
                    newrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["LOG_KEY6"].ToString()));    //合同截止日期
                    newrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["LOG_KEY2"].ToString()));    //剩余天数
                    newrows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["LOG_TIME"].ToString()));    //提醒时间
                }

                selectTable.BeginUpdate();
                // Assigning a new TableModel between BeginUpdate and EndUpdate swaps all rows in
                // one repaint instead of adding them one by one.
                selectTable.TableModel = new TableModel(newrows);
                selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                selectTable.EndUpdate();
                BN_Export.Enabled = true;
                // The tab title carries the row count, e.g. 25 results give "...列表:25".
                tabPage2.Text = "车位合同到期列表:" + r.ToString();
                this.Cursor = Cursors.Arrow;
                AddMsg("Ready");
            }
            catch
            {
                tabPage2.Text = "车位合同到期列表";
                commonclass.ResetTable(selectTable, commonclass.TableRowDefaultHeight, "");
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Defines the 14 display columns; indexes 0 to 13 here are the cell positions used by
        /// ListDefaultRecs and getprinttable_mx. The widths of the room-id and customer-name
        /// columns come from configuration, defaulting to 100 and 180.
        /// </summary>
        private void InitDataGridView(XPTable.Models.Table selectTable)
        {
            selectTable.BeginUpdate();
            selectTable.ColumnModel = new ColumnModel(new Column[]
			{
				commonclass.getTextcolumn("序号",40,1,false,true,false,"",0),
				commonclass.getCheckBoxColumn("选择",40,1,true,false,false,"",1),
				commonclass.getTextcolumn("车位编号",80,1,false,true,true,"ps_name",2),
				commonclass.getTextcolumn("房间编号",AppStart.getwidthconfig("frmuser_userid_colwidth",100),1,false,true,true,"user_id",3),
				commonclass.getTextcolumn("客户名称",AppStart.getwidthconfig("frmuser_username_colwidth",180),1,false,false,true,"ps_id",4),
                commonclass.getTextcolumn("手机",120,1,false,false,true,"ps_price",4),
                commonclass.getTextcolumn("联系电话",120,1,false,false,true,"ps_price",5),
				commonclass.getTextcolumn("联系人姓名",150,1,false,true,true,"ps_id",6),
                commonclass.getTextcolumn("联系人电话",120,1,false,true,true,"ps_price",8),
                commonclass.getTextcolumn("车牌号",100,1,false,true,true,"ps_price",9),
				commonclass.getTextcolumn("合同开始日期",100,1,false,true,true,"ps_name",10),
				commonclass.getTextcolumn("合同结束日期",100,1,false,true,true,"ps_addr",11),
                commonclass.getTextcolumn("剩余(过期)天数",100,1,false,true,true,"ps_status",12),
                commonclass.getTextcolumn("提醒时间",140,1,false,false,true,"ps_read",13)
			});

            selectTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            // An empty model with the default row height gives the table a valid model before the
            // first search.
            selectTable.TableModel = new TableModel();
            selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            selectTable.FullRowSelect = true;
            selectTable.NoItemsText = "";
            selectTable.EndUpdate();
        }


        /// <summary>
        /// Base query: an implicit join of SYSSERVERLOGS to wg_city on GARD_ID = city_id, limited
        /// to fixed CORP_ID and LOG_CID values and to the accessible cities. It has no order
        /// clause, so extra conditions can still be appended.
        /// </summary>
        private string GetDefaultQueryString()
        {
            string sqlstr = "";
            sqlstr += "select ";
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
            sqlstr += "from SYSSERVERLOGS, wg_city ";
            sqlstr += "where SYSSERVERLOGS.GARD_ID=wg_city.city_id ";
            sqlstr += "and SYSSERVERLOGS.CORP_ID='000001' ";
            sqlstr += "and SYSSERVERLOGS.LOG_CID='82' ";
            sqlstr += "and SYSSERVERLOGS.GARD_ID in(" + AppStart.access_valid_cities + ") ";
            return sqlstr;
        }


        /// <summary>
        /// Builds extra " and ..." conditions from the filter controls. Example: room "a1", a city
        /// whose id is 3, no garage, not-expired gives " and SYSSERVERLOGS.RM_ID like '%A1%'  and
        /// SYSSERVERLOGS.GARD_ID='3'  and SYSSERVERLOGS.LOG_KEY3='0'".
        /// </summary>
        private string getwhere()
        {
            string swhere = "";
            // Room and space numbers match as substrings of the upper-cased input, with single
            // quotes doubled.
            if (user_id.Text != "") swhere = swhere + " and SYSSERVERLOGS.RM_ID like '%" + user_id.Text.ToUpper().Replace("'", "''") + "%' ";
            if (carpos_id.Text != "") swhere = swhere + " and SYSSERVERLOGS.LOG_KEY4 like '%" + carpos_id.Text.ToUpper().Replace("'", "''") + "%' ";
            if (city_id.Text != "")
            {
                string scity_id = getcity_id(city_id.Text.ToString());
                // If the city name cannot be resolved, scity_id is "" and the clause becomes
                // GARD_ID='', which matches no joined row.
                swhere = swhere + " and SYSSERVERLOGS.GARD_ID='" + scity_id.Replace("'", "''") + "' ";
                // A garage filter applies only together with a city, since the garage id is looked
                // up per city.
                if (fsjz_id.Text != "")
                {
                    string sbuild_id = getcitybuild_id(scity_id, fsjz_id.Text.ToString());
                    swhere = swhere + " and SYSSERVERLOGS.LOG_KEY10='" + sbuild_id.Replace("'", "''") + "' ";
                }
            }
            if (this.is_guoqi.Text == "未过期")
            {
                swhere += " and SYSSERVERLOGS.LOG_KEY3='0'";
            }
            else if (this.is_guoqi.Text == "已过期")
            {
                swhere += " and SYSSERVERLOGS.LOG_KEY3='1'";
            }
            return swhere;
        }

        private void BN_Export_Click(object sender, System.EventArgs e)
        {
            // An empty path from the save dialog ends the export with nothing changed.
            string pn = Basicfs.GetSavePathName("车位合同到期统计.xls");
            if (pn == "")return ;

            this.Cursor = Cursors.WaitCursor;
            BN_Export.Enabled = false;

            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();

            // The nine headers must line up one-to-one with columns s0 to s8 built by
            // getprinttable_mx.
            bool r = DataToXSL.CreateXLS_notitle(new ExeclColumn[]
            {
				new ExeclColumn("序号",10,1),
				new ExeclColumn("车位编号",15,1),
				new ExeclColumn("房间编号",15,1),
				new ExeclColumn("联系人姓名",20,1),
				new ExeclColumn("联系人电话",15,1),
                new ExeclColumn("车牌号",15,1),
				new ExeclColumn("合同开始日期",15,1),
                new ExeclColumn("合同结束日期",15,1),
                new ExeclColumn("剩余(过期)天数",20,1)
            }, this.getprinttable_mx(), pn, true);

            AppStart.HideWait();
            // Export is re-enabled whatever the result, since the table still holds the rows it
            // came from.
            BN_Export.Enabled = true;
            this.Cursor = Cursors.Arrow;
            if (r)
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
        /// Copies the rows now shown in table1 into a nine-column string table by fixed cell index.
        /// It drops the checkbox (1), the customer name, mobile and phone (4 to 6) and the reminder
        /// time (13). Changing the display columns means changing these indexes.
        /// </summary>
        private System.Data.DataTable getprinttable_mx()
        {
            System.Data.DataTable dt = new System.Data.DataTable("Readdata");
            // 在表中增加序号列
            dt.Columns.Add(new System.Data.DataColumn("s0", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("s1", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("s2", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("s3", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("s4", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("s5", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("s6", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("s7", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("s8", System.Type.GetType("System.String")));

            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                string[] ss = new string[9];
                ss[0] = table1.TableModel.Rows[i].Cells[0].Text;
                ss[1] = table1.TableModel.Rows[i].Cells[2].Text;
                ss[2] = table1.TableModel.Rows[i].Cells[3].Text;
                ss[3] = table1.TableModel.Rows[i].Cells[7].Text;
                ss[4] = table1.TableModel.Rows[i].Cells[8].Text;
                ss[5] = table1.TableModel.Rows[i].Cells[9].Text;
                ss[6] = table1.TableModel.Rows[i].Cells[10].Text;
                ss[7] = table1.TableModel.Rows[i].Cells[11].Text;
                ss[8] = table1.TableModel.Rows[i].Cells[12].Text;
              
                dt.Rows.Add(ss);
            }
            return dt;
        }
        private void user_id_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in either filter box runs the same guarded search as the Find button.
            if (e.KeyCode == Keys.Return)
            {
                BN_Find_Click(null, null);
            }
        }

        private void carpos_id_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BN_Find_Click(null, null);
            }
        }
    }
}
