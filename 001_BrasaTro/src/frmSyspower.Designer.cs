namespace BrasaTro
{
    partial class frmSyspower
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Add = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Modify = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Save = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Close = new DevComponents.DotNetBar.ButtonItem();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            this.table2 = new XPTable.Models.Table();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.Lab_role = new DevComponents.DotNetBar.LabelX();
            this.table3 = new XPTable.Models.Table();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table3)).BeginInit();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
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
            this.BN_Add,
            this.BN_Modify,
            this.BN_Delete,
            this.BN_Save,
            this.BN_Close});
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(800, 25);
            this.bar3.TabIndex = 0;
            // 
            // BN_Find
            // 
            this.BN_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find.ImagePaddingHorizontal = 8;
            this.BN_Find.BeginGroup = true;
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Text = "刷新";
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
            // 
            // BN_Add
            // 
            this.BN_Add.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Add.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.BN_Add.ImagePaddingHorizontal = 8;
            this.BN_Add.BeginGroup = true;
            this.BN_Add.Name = "BN_Add";
            this.BN_Add.Text = "添加";
            this.BN_Add.Click += new System.EventHandler(this.BN_Add_Click);
            // 
            // BN_Modify
            // 
            this.BN_Modify.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Modify.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.BN_Modify.ImagePaddingHorizontal = 8;
            this.BN_Modify.Name = "BN_Modify";
            this.BN_Modify.Text = "修改";
            this.BN_Modify.Click += new System.EventHandler(this.BN_Modify_Click);
            // 
            // BN_Delete
            // 
            this.BN_Delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Delete.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.BN_Delete.ImagePaddingHorizontal = 8;
            this.BN_Delete.Name = "BN_Delete";
            this.BN_Delete.Text = "删除";
            this.BN_Delete.Click += new System.EventHandler(this.BN_Delete_Click);
            // 
            // BN_Save
            // 
            this.BN_Save.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Save.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_Save.ImagePaddingHorizontal = 8;
            this.BN_Save.BeginGroup = true;
            this.BN_Save.Enabled = false;
            this.BN_Save.Name = "BN_Save";
            this.BN_Save.Text = "保存权限";
            this.BN_Save.Click += new System.EventHandler(this.BN_Save_Click);
            // 
            // BN_Close
            // 
            this.BN_Close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Close.ImagePaddingHorizontal = 8;
            this.BN_Close.BeginGroup = true;
            this.BN_Close.Name = "BN_Close";
            this.BN_Close.Text = "关闭";
            this.BN_Close.Click += new System.EventHandler(this.BN_Close_Click);
            // 
            // customTabControl1
            // 
            this.customTabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(127, 157, 185);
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
            this.customTabControl1.ItemSize = new System.Drawing.Size(100, 22);
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.Controls.Add(this.tabPage2);
            this.customTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Location = new System.Drawing.Point(5, 30);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.Size = new System.Drawing.Size(790, 420);
            this.customTabControl1.TabIndex = 1;
            this.customTabControl1.SelectedIndexChanged += new System.EventHandler(this.customTabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(782, 389);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "账号";
            // 
            // tabPage2
            // 
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Controls.Add(this.table2);
            this.tabPage2.Controls.Add(this.labelX1);
            this.tabPage2.Controls.Add(this.Lab_role);
            this.tabPage2.Controls.Add(this.table3);
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(782, 389);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "组及权限";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.Location = new System.Drawing.Point(6, 6);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(770, 377);
            this.table1.TabIndex = 0;
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table_EndSort);
            // 
            // table2
            // 
            this.table2.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table2.GridLines = XPTable.Models.GridLines.Both;
            this.table2.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.table2.Location = new System.Drawing.Point(6, 29);
            this.table2.Name = "table2";
            this.table2.Size = new System.Drawing.Size(330, 354);
            this.table2.TabIndex = 0;
            this.table2.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table2_SelectionChanged);
            this.table2.DoubleClick += new System.EventHandler(this.table2_DoubleClick);
            this.table2.EndSort += new XPTable.Events.ColumnEventHandler(this.table_EndSort);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.labelX1.ForeColor = System.Drawing.Color.Tomato;
            this.labelX1.Location = new System.Drawing.Point(6, 6);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(300, 19);
            this.labelX1.Text = "组:";
            // 
            // Lab_role
            // 
            this.Lab_role.BackColor = System.Drawing.Color.Transparent;
            this.Lab_role.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.Lab_role.ForeColor = System.Drawing.Color.Tomato;
            this.Lab_role.Location = new System.Drawing.Point(342, 6);
            this.Lab_role.Name = "Lab_role";
            this.Lab_role.Size = new System.Drawing.Size(400, 19);
            this.Lab_role.Text = "组权限:";
            // 
            // table3
            // 
            this.table3.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table3.GridLines = XPTable.Models.GridLines.Both;
            this.table3.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.table3.Location = new System.Drawing.Point(342, 29);
            this.table3.Name = "table3";
            this.table3.Size = new System.Drawing.Size(434, 354);
            this.table3.TabIndex = 1;
            // 
            // frmSyspower
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 455);
            this.Controls.Add(this.customTabControl1);
            this.Controls.Add(this.bar3);
            this.Name = "frmSyspower";
            this.Text = "权限管理";
            this.Load += new System.EventHandler(this.frmSyspower_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table3)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Find;
        public DevComponents.DotNetBar.ButtonItem BN_Add;
        public DevComponents.DotNetBar.ButtonItem BN_Modify;
        public DevComponents.DotNetBar.ButtonItem BN_Delete;
        public DevComponents.DotNetBar.ButtonItem BN_Save;
        private DevComponents.DotNetBar.ButtonItem BN_Close;
        public System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        public XPTable.Models.Table table1;
        public XPTable.Models.Table table2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX Lab_role;
        public XPTable.Models.Table table3;
    }
}
