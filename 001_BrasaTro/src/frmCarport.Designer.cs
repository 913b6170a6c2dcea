namespace BrasaTro
{
    partial class frmCarport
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
            this.tsb_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_fsjzadd = new DevComponents.DotNetBar.ButtonItem();
            this.BN_fsjzdel = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Add = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.BN_rent = new DevComponents.DotNetBar.ButtonItem();
            this.BN_release = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_close = new DevComponents.DotNetBar.ButtonItem();
            this.table1 = new XPTable.Models.Table();
            this.ep_table1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tv_city = new System.Windows.Forms.TreeView();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.collapsibleSplitter1 = new CollapsibleSplitter();

            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.panel1.SuspendLayout();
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
            this.tsb_Find,
            this.BN_fsjzadd,
            this.BN_fsjzdel,
            this.tsb_Add,
            this.tsb_Delete,
            this.BN_rent,
            this.BN_release,
            this.tsb_close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(900, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 46;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // tsb_Find
            // 
            this.tsb_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.tsb_Find.ImagePaddingHorizontal = 8;
            this.tsb_Find.Name = "tsb_Find";
            this.tsb_Find.Text = "查询";
            this.tsb_Find.Click += new System.EventHandler(this.tsb_Find_Click);
            // 
            // BN_fsjzadd
            // 
            this.BN_fsjzadd.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_fsjzadd.Image = global::BrasaTro.Properties.Resources.batch_add;
            this.BN_fsjzadd.ImagePaddingHorizontal = 8;
            this.BN_fsjzadd.Name = "BN_fsjzadd";
            this.BN_fsjzadd.Text = "添加车库";
            this.BN_fsjzadd.Click += new System.EventHandler(this.BN_fsjzadd_Click);
            this.BN_fsjzadd.BeginGroup = true;
            // 
            // BN_fsjzdel
            // 
            this.BN_fsjzdel.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_fsjzdel.Image = global::BrasaTro.Properties.Resources.trash_16;
            this.BN_fsjzdel.ImagePaddingHorizontal = 8;
            this.BN_fsjzdel.Name = "BN_fsjzdel";
            this.BN_fsjzdel.Text = "删除车库";
            this.BN_fsjzdel.Click += new System.EventHandler(this.BN_fsjzdel_Click);
            this.BN_fsjzdel.Enabled = false;
            // 
            // tsb_Add
            // 
            this.tsb_Add.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Add.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.tsb_Add.ImagePaddingHorizontal = 8;
            this.tsb_Add.Name = "tsb_Add";
            this.tsb_Add.Text = "添加车位";
            this.tsb_Add.Click += new System.EventHandler(this.tsb_Add_Click);
            this.tsb_Add.BeginGroup = true;
            // 
            // tsb_Delete
            // 
            this.tsb_Delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Delete.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.tsb_Delete.ImagePaddingHorizontal = 8;
            this.tsb_Delete.Name = "tsb_Delete";
            this.tsb_Delete.Text = "删除车位";
            this.tsb_Delete.Click += new System.EventHandler(this.tsb_Delete_Click);
            this.tsb_Delete.Enabled = false;
            // 
            // BN_rent
            // 
            this.BN_rent.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_rent.Image = global::BrasaTro.Properties.Resources.user;
            this.BN_rent.ImagePaddingHorizontal = 8;
            this.BN_rent.Name = "BN_rent";
            this.BN_rent.Text = "租用登记";
            this.BN_rent.Click += new System.EventHandler(this.BN_rent_Click);
            this.BN_rent.BeginGroup = true;
            this.BN_rent.Enabled = false;
            // 
            // BN_release
            // 
            this.BN_release.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_release.Image = global::BrasaTro.Properties.Resources.usersel;
            this.BN_release.ImagePaddingHorizontal = 8;
            this.BN_release.Name = "BN_release";
            this.BN_release.Text = "退租";
            this.BN_release.Click += new System.EventHandler(this.BN_release_Click);
            this.BN_release.Enabled = false;
            // 
            // tsb_close
            // 
            this.tsb_close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.tsb_close.ImagePaddingHorizontal = 8;
            this.tsb_close.Name = "tsb_close";
            this.tsb_close.Text = "关闭";
            this.tsb_close.Click += new System.EventHandler(this.tsb_close_Click);
            this.tsb_close.BeginGroup = true;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.TabIndex = 50;
            this.panel1.Controls.Add(this.ep_table1);
            this.panel1.Controls.Add(this.collapsibleSplitter1);
            this.panel1.Controls.Add(this.expandablePanel1);
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.expandablePanel1;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(180, 0);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 400);
            this.collapsibleSplitter1.TabIndex = 175;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = VisualStyles.DoubleDots;
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.expandablePanel1.Controls.Add(this.tv_city);
            this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.expandablePanel1.ExpandButtonVisible = false;
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(180, 400);
            this.expandablePanel1.TabIndex = 174;
            this.expandablePanel1.TitleText = "选择车库";
            // 
            // tv_city
            // 
            this.tv_city.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tv_city.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_city.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tv_city.FullRowSelect = true;
            this.tv_city.HideSelection = false;
            this.tv_city.Name = "tv_city";
            this.tv_city.TabIndex = 1;
            this.tv_city.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_city_AfterSelect);
            // 
            // ep_table1
            // 
            this.ep_table1.CanvasColor = System.Drawing.SystemColors.Control;
            this.ep_table1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ep_table1.Controls.Add(this.table1);
            this.ep_table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ep_table1.ExpandButtonVisible = false;
            this.ep_table1.Name = "ep_table1";
            this.ep_table1.Size = new System.Drawing.Size(400, 300);
            this.ep_table1.TabIndex = 1;
            this.ep_table1.TitleText = "  车位列表";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.table1.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table1.Name = "table1";
            this.table1.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
            this.table1.TabIndex = 0;
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);

            // 
            // frmCarport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bar3);
            this.Name = "frmCarport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "车位管理";
            this.Load += new System.EventHandler(this.frmCarport_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem tsb_Find;
        private DevComponents.DotNetBar.ButtonItem BN_fsjzadd;
        private DevComponents.DotNetBar.ButtonItem BN_fsjzdel;
        private DevComponents.DotNetBar.ButtonItem tsb_Add;
        private DevComponents.DotNetBar.ButtonItem tsb_Delete;
        private DevComponents.DotNetBar.ButtonItem BN_rent;
        private DevComponents.DotNetBar.ButtonItem BN_release;
        private DevComponents.DotNetBar.ButtonItem tsb_close;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.ExpandablePanel ep_table1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView tv_city;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private CollapsibleSplitter collapsibleSplitter1;

    }
}
