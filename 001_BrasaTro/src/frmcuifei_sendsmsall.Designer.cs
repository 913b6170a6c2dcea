namespace BrasaTro
{
    partial class frmcuifei_sendsmsall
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
            this.BN_sendsms = new DevComponents.DotNetBar.ButtonItem();
            this.BN_modelxz = new DevComponents.DotNetBar.ButtonItem();
            this.BN_selectall = new DevComponents.DotNetBar.ButtonItem();
            this.BN_unselectall = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Close = new DevComponents.DotNetBar.ButtonItem();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.t_content = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.table1 = new XPTable.Models.Table();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bar3
            // 
            this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_sendsms,
            this.BN_modelxz,
            this.BN_selectall,
            this.BN_unselectall,
            this.tsb_Close});
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(812, 25);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.Text = "工具栏";
            // 
            // BN_sendsms
            // 
            this.BN_sendsms.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_sendsms.Image = global::BrasaTro.Properties.Resources.send_sms;
            this.BN_sendsms.ImagePaddingHorizontal = 8;
            this.BN_sendsms.Name = "BN_sendsms";
            this.BN_sendsms.Text = "发送短信";
            this.BN_sendsms.Click += new System.EventHandler(this.BN_sendsms_Click);
            // 
            // BN_modelxz
            // 
            this.BN_modelxz.BeginGroup = true;
            this.BN_modelxz.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_modelxz.Image = global::BrasaTro.Properties.Resources.sms_send;
            this.BN_modelxz.ImagePaddingHorizontal = 8;
            this.BN_modelxz.Name = "BN_modelxz";
            this.BN_modelxz.Text = "选择模版";
            this.BN_modelxz.Click += new System.EventHandler(this.BN_modelxz_Click);
            // 
            // BN_selectall
            // 
            this.BN_selectall.BeginGroup = true;
            this.BN_selectall.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_selectall.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_selectall.ImagePaddingHorizontal = 8;
            this.BN_selectall.Name = "BN_selectall";
            this.BN_selectall.Text = "全选";
            this.BN_selectall.Click += new System.EventHandler(this.BN_selectall_Click);
            // 
            // BN_unselectall
            // 
            this.BN_unselectall.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_unselectall.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_unselectall.ImagePaddingHorizontal = 8;
            this.BN_unselectall.Name = "BN_unselectall";
            this.BN_unselectall.Text = "全不选";
            this.BN_unselectall.Click += new System.EventHandler(this.BN_unselectall_Click);
            // 
            // tsb_Close
            // 
            this.tsb_Close.BeginGroup = true;
            this.tsb_Close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.tsb_Close.ImagePaddingHorizontal = 8;
            this.tsb_Close.Name = "tsb_Close";
            this.tsb_Close.Text = "关闭";
            this.tsb_Close.Click += new System.EventHandler(this.tsb_Close_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.DrawTitleBox = false;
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
            this.groupPanel1.Controls.Add(this.t_content);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(812, 110);
            this.groupPanel1.Text = "短信内容(变量如{户号}、{欠费金额}在发送时替换)";
            // 
            // t_content
            // 
            this.t_content.Dock = System.Windows.Forms.DockStyle.Fill;
            this.t_content.Multiline = true;
            this.t_content.Name = "t_content";
            this.t_content.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // table1
            // 
            this.table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table1.FullRowSelect = true;
            this.table1.Name = "table1";
            // 
            // frmcuifei_sendsmsall
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 512);
            this.Controls.Add(this.table1);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.bar3);
            this.Name = "frmcuifei_sendsmsall";
            this.Text = "群发短信";
            this.Load += new System.EventHandler(this.frmcuifei_sendsmsall_Load);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_sendsms;
        private DevComponents.DotNetBar.ButtonItem BN_modelxz;
        private DevComponents.DotNetBar.ButtonItem BN_selectall;
        private DevComponents.DotNetBar.ButtonItem BN_unselectall;
        private DevComponents.DotNetBar.ButtonItem tsb_Close;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.TextBoxX t_content;
        private XPTable.Models.Table table1;
    }
}
