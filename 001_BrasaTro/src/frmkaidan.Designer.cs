namespace BrasaTro
{
    partial class frmkaidan
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_add = new DevComponents.DotNetBar.ButtonItem();
            this.BN_delete = new DevComponents.DotNetBar.ButtonItem();
            this.BN_save = new DevComponents.DotNetBar.ButtonItem();
            this.BN_close = new DevComponents.DotNetBar.ButtonItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.Lab_content1_desp = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            this.collapsibleSplitter1 = new CollapsibleSplitter();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_seluser = new DevComponents.DotNetBar.ButtonX();
            this.Lab_userinfo = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.treeView1 = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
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
            this.BN_add,
            this.BN_delete,
            this.BN_save,
            this.BN_close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(1000, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 48;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_add
            // 
            this.BN_add.BeginGroup = true;
            this.BN_add.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_add.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.BN_add.ImagePaddingHorizontal = 8;
            this.BN_add.Name = "BN_add";
            this.BN_add.Text = "开单录入";
            this.BN_add.Click += new System.EventHandler(this.BN_add_Click);
            // 
            // BN_delete
            // 
            this.BN_delete.BeginGroup = true;
            this.BN_delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_delete.Enabled = false;
            this.BN_delete.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.BN_delete.ImagePaddingHorizontal = 8;
            this.BN_delete.Name = "BN_delete";
            this.BN_delete.Text = "删除";
            this.BN_delete.Click += new System.EventHandler(this.BN_delete_Click);
            // 
            // BN_save
            // 
            this.BN_save.BeginGroup = true;
            this.BN_save.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_save.Enabled = false;
            this.BN_save.Image = global::BrasaTro.Properties.Resources.rec_save;
            this.BN_save.ImagePaddingHorizontal = 8;
            this.BN_save.Name = "BN_save";
            this.BN_save.Text = "保存开单";
            this.BN_save.Click += new System.EventHandler(this.BN_save_Click);
            // 
            // BN_close
            // 
            this.BN_close.BeginGroup = true;
            this.BN_close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_close.ImagePaddingHorizontal = 8;
            this.BN_close.Name = "BN_close";
            this.BN_close.Text = "关闭";
            this.BN_close.Click += new System.EventHandler(this.BN_close_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.collapsibleSplitter1);
            this.panel1.Controls.Add(this.groupPanel1);
            this.panel1.Location = new System.Drawing.Point(2, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(996, 570);
            this.panel1.TabIndex = 66;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.customTabControl1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(223, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(773, 570);
            this.panel2.TabIndex = 48;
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
            this.customTabControl1.ItemSize = new System.Drawing.Size(120, 20);
            this.customTabControl1.Location = new System.Drawing.Point(0, 0);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(770, 567);
            this.customTabControl1.TabIndex = 65;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.Lab_content1_desp);
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(762, 538);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "开单明细";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // Lab_content1_desp
            // 
            this.Lab_content1_desp.BackColor = System.Drawing.Color.Transparent;
            this.Lab_content1_desp.ForeColor = System.Drawing.Color.Blue;
            this.Lab_content1_desp.Location = new System.Drawing.Point(7, 5);
            this.Lab_content1_desp.Name = "Lab_content1_desp";
            this.Lab_content1_desp.Size = new System.Drawing.Size(400, 18);
            this.Lab_content1_desp.TabIndex = 49;
            this.Lab_content1_desp.Text = "在左侧输入或选择房间,双击收费项目开单";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.table1.Location = new System.Drawing.Point(5, 26);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(751, 506);
            this.table1.TabIndex = 48;
            this.table1.Text = "table1";
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.groupPanel1;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(215, 0);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 570);
            this.collapsibleSplitter1.TabIndex = 47;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = VisualStyles.DoubleDots;
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.user_id);
            this.groupPanel1.Controls.Add(this.BN_seluser);
            this.groupPanel1.Controls.Add(this.Lab_userinfo);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.treeView1);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(215, 570);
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
            this.groupPanel1.TabIndex = 46;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(5, 7);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(54, 20);
            this.labelX1.TabIndex = 100;
            this.labelX1.Text = "房间编号";
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(61, 6);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(96, 21);
            this.user_id.TabIndex = 101;
            this.user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_KeyDown);
            // 
            // BN_seluser
            // 
            this.BN_seluser.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_seluser.Location = new System.Drawing.Point(160, 5);
            this.BN_seluser.Name = "BN_seluser";
            this.BN_seluser.Size = new System.Drawing.Size(46, 23);
            this.BN_seluser.TabIndex = 102;
            this.BN_seluser.Text = "选择";
            this.BN_seluser.Click += new System.EventHandler(this.BN_seluser_Click);
            // 
            // Lab_userinfo
            // 
            this.Lab_userinfo.BackColor = System.Drawing.Color.Transparent;
            this.Lab_userinfo.ForeColor = System.Drawing.Color.Blue;
            this.Lab_userinfo.Location = new System.Drawing.Point(5, 32);
            this.Lab_userinfo.Name = "Lab_userinfo";
            this.Lab_userinfo.Size = new System.Drawing.Size(201, 54);
            this.Lab_userinfo.TabIndex = 103;
            this.Lab_userinfo.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(5, 90);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(120, 18);
            this.labelX7.TabIndex = 104;
            this.labelX7.Text = "收费项目";
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(5, 110);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(201, 452);
            this.treeView1.TabIndex = 105;
            this.treeView1.DoubleClick += new System.EventHandler(this.treeView1_DoubleClick);
            // 
            // frmkaidan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.bar3);
            this.Name = "frmkaidan";
            this.Text = "开单管理";
            this.Load += new System.EventHandler(this.frmkaidan_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_add;
        private DevComponents.DotNetBar.ButtonItem BN_delete;
        private DevComponents.DotNetBar.ButtonItem BN_save;
        private DevComponents.DotNetBar.ButtonItem BN_close;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private DevComponents.DotNetBar.LabelX Lab_content1_desp;
        private XPTable.Models.Table table1;
        private CollapsibleSplitter collapsibleSplitter1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.ButtonX BN_seluser;
        private DevComponents.DotNetBar.LabelX Lab_userinfo;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.TreeView treeView1;
    }
}
