namespace BrasaTro
{
    partial class frmhelp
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
            this.BN_Close = new DevComponents.DotNetBar.ButtonItem();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.list_topics = new System.Windows.Forms.ListBox();
            this.t_content = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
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
            this.groupPanel1.Controls.Add(this.list_topics);
            this.groupPanel1.Controls.Add(this.t_content);
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.Location = new System.Drawing.Point(5, 30);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(690, 380);
            this.groupPanel1.TabIndex = 1;
            // 
            // list_topics
            // 
            this.list_topics.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.list_topics.ItemHeight = 20;
            this.list_topics.Font = new System.Drawing.Font("宋体", 10.5F);
            this.list_topics.Location = new System.Drawing.Point(6, 6);
            this.list_topics.Name = "list_topics";
            this.list_topics.Size = new System.Drawing.Size(160, 362);
            this.list_topics.TabIndex = 0;
            this.list_topics.SelectedIndexChanged += new System.EventHandler(this.list_topics_SelectedIndexChanged);
            // 
            // t_content
            // 
            this.t_content.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.t_content.ReadOnly = true;
            this.t_content.BackColor = System.Drawing.Color.White;
            this.t_content.Font = new System.Drawing.Font("宋体", 10.5F);
            this.t_content.Location = new System.Drawing.Point(172, 6);
            this.t_content.Name = "t_content";
            this.t_content.Size = new System.Drawing.Size(508, 362);
            this.t_content.TabIndex = 1;
            // 
            // frmhelp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 415);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.bar3);
            this.Name = "frmhelp";
            this.Text = "帮助";
            this.Load += new System.EventHandler(this.frmhelp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Close;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.ListBox list_topics;
        private System.Windows.Forms.RichTextBox t_content;
    }
}
