namespace BrasaTro
{
    partial class frmFeeFormat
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
            this.BN_Enable = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Disable = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Close = new DevComponents.DotNetBar.ButtonItem();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.groupPanel2.SuspendLayout();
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
            this.BN_Enable,
            this.BN_Disable,
            this.BN_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(708, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 43;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_Find
            // 
            this.BN_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find.ImagePaddingHorizontal = 8;
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Text = "查询";
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
            // 
            // BN_Add
            // 
            this.BN_Add.BeginGroup = true;
            this.BN_Add.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Add.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.BN_Add.ImagePaddingHorizontal = 8;
            this.BN_Add.Name = "BN_Add";
            this.BN_Add.Text = "添加";
            this.BN_Add.Click += new System.EventHandler(this.BN_Add_Click);
            // 
            // BN_Modify
            // 
            this.BN_Modify.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Modify.Enabled = false;
            this.BN_Modify.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.BN_Modify.ImagePaddingHorizontal = 8;
            this.BN_Modify.Name = "BN_Modify";
            this.BN_Modify.Text = "修改";
            this.BN_Modify.Click += new System.EventHandler(this.BN_Modify_Click);
            // 
            // BN_Delete
            // 
            this.BN_Delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Delete.Enabled = false;
            this.BN_Delete.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.BN_Delete.ImagePaddingHorizontal = 8;
            this.BN_Delete.Name = "BN_Delete";
            this.BN_Delete.Text = "删除";
            this.BN_Delete.Click += new System.EventHandler(this.BN_Delete_Click);
            // 
            // BN_Enable
            // 
            this.BN_Enable.BeginGroup = true;
            this.BN_Enable.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Enable.Enabled = false;
            this.BN_Enable.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_Enable.ImagePaddingHorizontal = 8;
            this.BN_Enable.Name = "BN_Enable";
            this.BN_Enable.Text = "启用";
            this.BN_Enable.Click += new System.EventHandler(this.BN_Enable_Click);
            // 
            // BN_Disable
            // 
            this.BN_Disable.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Disable.Enabled = false;
            this.BN_Disable.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Disable.ImagePaddingHorizontal = 8;
            this.BN_Disable.Name = "BN_Disable";
            this.BN_Disable.Text = "停用";
            this.BN_Disable.Click += new System.EventHandler(this.BN_Disable_Click);
            // 
            // BN_Close
            // 
            this.BN_Close.BeginGroup = true;
            this.BN_Close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Close.ImagePaddingHorizontal = 8;
            this.BN_Close.Name = "BN_Close";
            this.BN_Close.Text = "关闭";
            this.BN_Close.Click += new System.EventHandler(this.BN_Close_Click);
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
            this.customTabControl1.DisplayStyleProvider.FocusTrack = true;
            this.customTabControl1.DisplayStyleProvider.HotTrack = true;
            this.customTabControl1.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
            this.customTabControl1.DisplayStyleProvider.Radius = 2;
            this.customTabControl1.DisplayStyleProvider.ShowTabCloser = false;
            this.customTabControl1.HotTrack = true;
            this.customTabControl1.Location = new System.Drawing.Point(4, 32);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(700, 280);
            this.customTabControl1.TabIndex = 55;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(692, 253);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "模版列表";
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
            this.table1.Size = new System.Drawing.Size(680, 241);
            this.table1.TabIndex = 45;
            this.table1.Text = "table1";
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.labelX9);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(5, 318);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(699, 48);
            this.groupPanel2.TabIndex = 54;
            // 
            // labelX9
            // 
            this.labelX9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(3, 3);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(690, 40);
            this.labelX9.TabIndex = 2;
            this.labelX9.Text = "提示 1.费用通知打印使用已启用的费用通知打印模版,内容为表头,结束语为表尾  2.手机短信模版在发送短信时选择,内容中的变量(如{户号}、{欠费金额})在发送时替换";
            this.labelX9.WordWrap = true;
            // 
            // frmFeeFormat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(708, 371);
            this.Controls.Add(this.customTabControl1);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.bar3);
            this.Name = "frmFeeFormat";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通知单格式";
            this.Load += new System.EventHandler(this.frmFeeFormat_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFeeFormat_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Find;
        private DevComponents.DotNetBar.ButtonItem BN_Add;
        private DevComponents.DotNetBar.ButtonItem BN_Modify;
        private DevComponents.DotNetBar.ButtonItem BN_Delete;
        private DevComponents.DotNetBar.ButtonItem BN_Enable;
        private DevComponents.DotNetBar.ButtonItem BN_Disable;
        private DevComponents.DotNetBar.ButtonItem BN_Close;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX9;
    }
}
