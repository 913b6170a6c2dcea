namespace BrasaTro
{
    partial class frmSysdb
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
            this.BN_Backup = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Restore = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Close = new DevComponents.DotNetBar.ButtonItem();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.Lab_dir = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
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
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_Find,
            this.BN_Backup,
            this.BN_Restore,
            this.BN_Delete,
            this.BN_Close});
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(700, 25);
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
            // BN_Backup
            // 
            this.BN_Backup.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Backup.Image = global::BrasaTro.Properties.Resources.sys_backup;
            this.BN_Backup.ImagePaddingHorizontal = 8;
            this.BN_Backup.BeginGroup = true;
            this.BN_Backup.Name = "BN_Backup";
            this.BN_Backup.Text = "备份";
            this.BN_Backup.Click += new System.EventHandler(this.BN_Backup_Click);
            // 
            // BN_Restore
            // 
            this.BN_Restore.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Restore.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.BN_Restore.ImagePaddingHorizontal = 8;
            this.BN_Restore.Enabled = false;
            this.BN_Restore.Name = "BN_Restore";
            this.BN_Restore.Text = "恢复";
            this.BN_Restore.Click += new System.EventHandler(this.BN_Restore_Click);
            // 
            // BN_Delete
            // 
            this.BN_Delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Delete.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.BN_Delete.ImagePaddingHorizontal = 8;
            this.BN_Delete.Enabled = false;
            this.BN_Delete.Name = "BN_Delete";
            this.BN_Delete.Text = "删除";
            this.BN_Delete.Click += new System.EventHandler(this.BN_Delete_Click);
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
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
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
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Controls.Add(this.Lab_dir);
            this.groupPanel1.Controls.Add(this.table1);
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.Location = new System.Drawing.Point(5, 30);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(690, 380);
            this.groupPanel1.TabIndex = 1;
            // 
            // Lab_dir
            // 
            this.Lab_dir.BackColor = System.Drawing.Color.Transparent;
            this.Lab_dir.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.Lab_dir.ForeColor = System.Drawing.Color.Tomato;
            this.Lab_dir.Location = new System.Drawing.Point(3, 4);
            this.Lab_dir.Name = "Lab_dir";
            this.Lab_dir.Size = new System.Drawing.Size(600, 19);
            this.Lab_dir.Text = "备份目录:";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.Location = new System.Drawing.Point(6, 29);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(672, 340);
            this.table1.TabIndex = 0;
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            // 
            // frmSysdb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 415);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.bar3);
            this.Name = "frmSysdb";
            this.Text = "数据库维护";
            this.Load += new System.EventHandler(this.frmSysdb_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Find;
        private DevComponents.DotNetBar.ButtonItem BN_Backup;
        private DevComponents.DotNetBar.ButtonItem BN_Restore;
        private DevComponents.DotNetBar.ButtonItem BN_Delete;
        private DevComponents.DotNetBar.ButtonItem BN_Close;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX Lab_dir;
        private XPTable.Models.Table table1;
    }
}
