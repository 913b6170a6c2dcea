namespace BrasaTro
{
    partial class frmUserWGlx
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
            this.tsb_Add = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Modify = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.BN_feexg = new DevComponents.DotNetBar.ButtonItem();
            this.BN_stepprice = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_close = new DevComponents.DotNetBar.ButtonItem();
            this.table1 = new XPTable.Models.Table();
            this.ep_table1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.table2 = new XPTable.Models.Table();
            this.ep_table2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tv_city = new System.Windows.Forms.TreeView();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.collapsibleSplitter1 = new CollapsibleSplitter();
            this.splitter2 = new System.Windows.Forms.Splitter();

            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).BeginInit();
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
            this.tsb_Add,
            this.BN_Modify,
            this.tsb_Delete,
            this.BN_feexg,
            this.BN_stepprice,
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
            // tsb_Add
            // 
            this.tsb_Add.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Add.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.tsb_Add.ImagePaddingHorizontal = 8;
            this.tsb_Add.Name = "tsb_Add";
            this.tsb_Add.Text = "添加";
            this.tsb_Add.Click += new System.EventHandler(this.tsb_Add_Click);
            this.tsb_Add.BeginGroup = true;
            // 
            // BN_Modify
            // 
            this.BN_Modify.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Modify.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.BN_Modify.ImagePaddingHorizontal = 8;
            this.BN_Modify.Name = "BN_Modify";
            this.BN_Modify.Text = "修改";
            this.BN_Modify.Click += new System.EventHandler(this.BN_Modify_Click);
            this.BN_Modify.BeginGroup = true;
            this.BN_Modify.Enabled = false;
            // 
            // tsb_Delete
            // 
            this.tsb_Delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Delete.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.tsb_Delete.ImagePaddingHorizontal = 8;
            this.tsb_Delete.Name = "tsb_Delete";
            this.tsb_Delete.Text = "删除";
            this.tsb_Delete.Click += new System.EventHandler(this.tsb_Delete_Click);
            this.tsb_Delete.Enabled = false;
            // 
            // BN_feexg
            // 
            this.BN_feexg.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_feexg.Image = global::BrasaTro.Properties.Resources.batch_modify;
            this.BN_feexg.ImagePaddingHorizontal = 8;
            this.BN_feexg.Name = "BN_feexg";
            this.BN_feexg.Text = "修改收费项目参数";
            this.BN_feexg.Click += new System.EventHandler(this.BN_feexg_Click);
            this.BN_feexg.BeginGroup = true;
            this.BN_feexg.Enabled = false;
            // 
            // BN_stepprice
            // 
            this.BN_stepprice.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_stepprice.Image = global::BrasaTro.Properties.Resources.Settings_32x32;
            this.BN_stepprice.ImagePaddingHorizontal = 8;
            this.BN_stepprice.Name = "BN_stepprice";
            this.BN_stepprice.Text = "阶梯价格";
            this.BN_stepprice.Click += new System.EventHandler(this.BN_stepprice_Click);
            this.BN_stepprice.Enabled = false;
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
            this.panel1.Controls.Add(this.splitter2);
            this.panel1.Controls.Add(this.ep_table2);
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
            this.expandablePanel1.TitleText = "选择小区";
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
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(400, 4);
            this.splitter2.TabStop = false;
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
            this.ep_table1.TitleText = "  客户类型列表";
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
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            // 
            // ep_table2
            // 
            this.ep_table2.CanvasColor = System.Drawing.SystemColors.Control;
            this.ep_table2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.ep_table2.Controls.Add(this.table2);
            this.ep_table2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ep_table2.ExpandButtonVisible = false;
            this.ep_table2.Name = "ep_table2";
            this.ep_table2.Size = new System.Drawing.Size(400, 200);
            this.ep_table2.TabIndex = 2;
            this.ep_table2.TitleText = "  客户类型收费项目";
            // 
            // table2
            // 
            this.table2.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.table2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table2.GridLines = XPTable.Models.GridLines.Both;
            this.table2.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.table2.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table2.Name = "table2";
            this.table2.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
            this.table2.TabIndex = 0;
            this.table2.EndSort += new XPTable.Events.ColumnEventHandler(this.table2_EndSort);
            this.table2.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table2_SelectionChanged);
            this.table2.DoubleClick += new System.EventHandler(this.table2_DoubleClick);

            // 
            // frmUserWGlx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bar3);
            this.Name = "frmUserWGlx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户类型管理";
            this.Load += new System.EventHandler(this.frmUserWGlx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem tsb_Find;
        private DevComponents.DotNetBar.ButtonItem tsb_Add;
        private DevComponents.DotNetBar.ButtonItem BN_Modify;
        private DevComponents.DotNetBar.ButtonItem tsb_Delete;
        private DevComponents.DotNetBar.ButtonItem BN_feexg;
        private DevComponents.DotNetBar.ButtonItem BN_stepprice;
        private DevComponents.DotNetBar.ButtonItem tsb_close;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.ExpandablePanel ep_table1;
        private XPTable.Models.Table table2;
        private DevComponents.DotNetBar.ExpandablePanel ep_table2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView tv_city;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private CollapsibleSplitter collapsibleSplitter1;
        private System.Windows.Forms.Splitter splitter2;

    }
}
