namespace BrasaTro
{
    partial class frmsms_sellogin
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmsms_sellogin));
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_select = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.BN_Find = new DevComponents.DotNetBar.ButtonX();
            this.t_key = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.t_roles = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.BN_selectall = new DevComponents.DotNetBar.ButtonX();
            this.BN_unselectall = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(9, 82);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(88, 19);
            this.labelX2.TabIndex = 70;
            this.labelX2.Text = "登录账号";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.table1.Location = new System.Drawing.Point(8, 107);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(703, 354);
            this.table1.TabIndex = 69;
            this.table1.Text = "table2";
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.BN_Cancel);
            this.groupPanel1.Controls.Add(this.BN_select);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.labelX11);
            this.groupPanel1.Controls.Add(this.BN_Find);
            this.groupPanel1.Controls.Add(this.t_key);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.t_roles);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(8, 7);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(703, 70);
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
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 71;
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(615, 32);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(66, 23);
            this.BN_Cancel.TabIndex = 74;
            this.BN_Cancel.Text = "关闭";
            this.BN_Cancel.Click += new System.EventHandler(this.BN_Cancel_Click);
            // 
            // BN_select
            // 
            this.BN_select.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_select.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_select.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_select.Location = new System.Drawing.Point(543, 32);
            this.BN_select.Name = "BN_select";
            this.BN_select.Size = new System.Drawing.Size(66, 23);
            this.BN_select.TabIndex = 73;
            this.BN_select.Text = "选择";
            this.BN_select.Click += new System.EventHandler(this.BN_select_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.ForeColor = System.Drawing.Color.Tomato;
            this.labelX1.Location = new System.Drawing.Point(10, 8);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(63, 20);
            this.labelX1.TabIndex = 72;
            this.labelX1.Text = "查询条件";
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(203, 35);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(49, 20);
            this.labelX11.TabIndex = 71;
            this.labelX11.Text = "关键字:";
            // 
            // BN_Find
            // 
            this.BN_Find.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find.Location = new System.Drawing.Point(472, 32);
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Size = new System.Drawing.Size(66, 23);
            this.BN_Find.TabIndex = 70;
            this.BN_Find.Text = "查询";
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
            // 
            // t_key
            // 
            this.t_key.Border.Class = "TextBoxBorder";
            this.t_key.Location = new System.Drawing.Point(257, 33);
            this.t_key.MaxLength = 50;
            this.t_key.Name = "t_key";
            this.t_key.Size = new System.Drawing.Size(212, 21);
            this.t_key.TabIndex = 69;
            this.t_key.WatermarkText = "登录账号、姓名、联系电话、手机号";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(10, 35);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(48, 20);
            this.labelX6.TabIndex = 61;
            this.labelX6.Text = "用户组:";
            // 
            // t_roles
            // 
            this.t_roles.DisplayMember = "Text";
            this.t_roles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_roles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_roles.FormattingEnabled = true;
            this.t_roles.Location = new System.Drawing.Point(61, 33);
            this.t_roles.Name = "t_roles";
            this.t_roles.Size = new System.Drawing.Size(136, 22);
            this.t_roles.TabIndex = 62;
            this.t_roles.SelectedIndexChanged += new System.EventHandler(this.t_roles_SelectedIndexChanged);
            // 
            // BN_selectall
            // 
            this.BN_selectall.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_selectall.Location = new System.Drawing.Point(481, 81);
            this.BN_selectall.Name = "BN_selectall";
            this.BN_selectall.Size = new System.Drawing.Size(43, 22);
            this.BN_selectall.TabIndex = 72;
            this.BN_selectall.Text = "全选";
            this.BN_selectall.Click += new System.EventHandler(this.BN_selectall_Click);
            // 
            // BN_unselectall
            // 
            this.BN_unselectall.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_unselectall.Location = new System.Drawing.Point(530, 81);
            this.BN_unselectall.Name = "BN_unselectall";
            this.BN_unselectall.Size = new System.Drawing.Size(43, 22);
            this.BN_unselectall.TabIndex = 73;
            this.BN_unselectall.Text = "反选";
            this.BN_unselectall.Click += new System.EventHandler(this.BN_unselectall_Click);
            // 
            // frmsms_sellogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 471);
            this.Controls.Add(this.BN_unselectall);
            this.Controls.Add(this.BN_selectall);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.table1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "frmsms_sellogin";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择帐号";
            this.Load += new System.EventHandler(this.frmsms_sellogin_Load);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.LabelX labelX2;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_select;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.ButtonX BN_Find;
        public DevComponents.DotNetBar.Controls.TextBoxX t_key;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx t_roles;
        private DevComponents.DotNetBar.ButtonX BN_selectall;
        private DevComponents.DotNetBar.ButtonX BN_unselectall;



    }
}
