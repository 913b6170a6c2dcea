using System;
using System.Windows.Forms;

namespace BrasaTro
{
    partial class frmmodelxg
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.t_insert_item = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.class_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.Lab_classid = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.tz_title = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.Lab_content1_desp = new DevComponents.DotNetBar.LabelX();
            this.tz_content_2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tz_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tz_content_1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.Lab_content_2 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(397, 276);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 16;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(316, 276);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 15;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.Controls.Add(this.t_insert_item);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.class_id);
            this.groupPanel2.Controls.Add(this.Lab_classid);
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Controls.Add(this.tz_title);
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.Controls.Add(this.Lab_content1_desp);
            this.groupPanel2.Controls.Add(this.tz_content_2);
            this.groupPanel2.Controls.Add(this.tz_note);
            this.groupPanel2.Controls.Add(this.tz_content_1);
            this.groupPanel2.Controls.Add(this.Lab_content_2);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(6, 8);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(466, 260);
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 69;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(260, 63);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(184, 23);
            this.labelX3.TabIndex = 61;
            this.labelX3.Text = "向内容中插入变量:";
            // 
            // t_insert_item
            // 
            this.t_insert_item.DisplayMember = "Text";
            this.t_insert_item.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_insert_item.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_insert_item.FormattingEnabled = true;
            this.t_insert_item.Location = new System.Drawing.Point(260, 91);
            this.t_insert_item.Name = "t_insert_item";
            this.t_insert_item.Size = new System.Drawing.Size(179, 22);
            this.t_insert_item.TabIndex = 60;
            this.t_insert_item.SelectedIndexChanged += new System.EventHandler(this.t_insert_item_SelectedIndexChanged);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(260, 119);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(179, 56);
            this.labelX2.TabIndex = 43;
            this.labelX2.Text = "提示:选择变量后可插入到左侧内容的指定光标处";
            this.labelX2.WordWrap = true;
            // 
            // class_id
            // 
            this.class_id.DisplayMember = "Text";
            this.class_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.class_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.class_id.FormattingEnabled = true;
            this.class_id.Location = new System.Drawing.Point(81, 8);
            this.class_id.Name = "class_id";
            this.class_id.Size = new System.Drawing.Size(363, 22);
            this.class_id.TabIndex = 42;
            this.class_id.SelectedIndexChanged += new System.EventHandler(this.class_id_SelectedIndexChanged);
            // 
            // Lab_classid
            // 
            this.Lab_classid.BackColor = System.Drawing.Color.Transparent;
            this.Lab_classid.Location = new System.Drawing.Point(10, 9);
            this.Lab_classid.Name = "Lab_classid";
            this.Lab_classid.Size = new System.Drawing.Size(65, 23);
            this.Lab_classid.TabIndex = 41;
            this.Lab_classid.Text = "类别:";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(10, 35);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(48, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "标题:";
            // 
            // tz_title
            // 
            this.tz_title.Border.Class = "TextBoxBorder";
            this.tz_title.Location = new System.Drawing.Point(81, 36);
            this.tz_title.MaxLength = 20;
            this.tz_title.Name = "tz_title";
            this.tz_title.Size = new System.Drawing.Size(363, 21);
            this.tz_title.TabIndex = 1;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(10, 226);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(48, 23);
            this.labelX5.TabIndex = 8;
            this.labelX5.Text = "备注:";
            // 
            // Lab_content1_desp
            // 
            this.Lab_content1_desp.BackColor = System.Drawing.Color.Transparent;
            this.Lab_content1_desp.Location = new System.Drawing.Point(10, 63);
            this.Lab_content1_desp.Name = "Lab_content1_desp";
            this.Lab_content1_desp.Size = new System.Drawing.Size(48, 23);
            this.Lab_content1_desp.TabIndex = 6;
            this.Lab_content1_desp.Text = "内容:";
            // 
            // tz_content_2
            // 
            this.tz_content_2.Border.Class = "TextBoxBorder";
            this.tz_content_2.Location = new System.Drawing.Point(81, 181);
            this.tz_content_2.MaxLength = 1000;
            this.tz_content_2.Multiline = true;
            this.tz_content_2.Name = "tz_content_2";
            this.tz_content_2.Size = new System.Drawing.Size(363, 41);
            this.tz_content_2.TabIndex = 40;
            // 
            // tz_note
            // 
            this.tz_note.Border.Class = "TextBoxBorder";
            this.tz_note.Location = new System.Drawing.Point(81, 226);
            this.tz_note.Name = "tz_note";
            this.tz_note.Size = new System.Drawing.Size(363, 21);
            this.tz_note.TabIndex = 9;
            // 
            // tz_content_1
            // 
            this.tz_content_1.Border.Class = "TextBoxBorder";
            this.tz_content_1.Location = new System.Drawing.Point(81, 63);
            this.tz_content_1.MaxLength = 1000;
            this.tz_content_1.Multiline = true;
            this.tz_content_1.Name = "tz_content_1";
            this.tz_content_1.Size = new System.Drawing.Size(174, 112);
            this.tz_content_1.TabIndex = 7;
            // 
            // Lab_content_2
            // 
            this.Lab_content_2.BackColor = System.Drawing.Color.Transparent;
            this.Lab_content_2.Location = new System.Drawing.Point(10, 180);
            this.Lab_content_2.Name = "Lab_content_2";
            this.Lab_content_2.Size = new System.Drawing.Size(65, 23);
            this.Lab_content_2.TabIndex = 10;
            this.Lab_content_2.Text = "结束语:";
            // 
            // frmmodelxg
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(477, 306);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmmodelxg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "模版修改";
            this.Activated += new System.EventHandler(this.frmmodelxg_Activated);
            this.Load += new System.EventHandler(this.frmmodelxg_Load);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        public DevComponents.DotNetBar.Controls.ComboBoxEx class_id;
        public DevComponents.DotNetBar.LabelX Lab_classid;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX Lab_content1_desp;
        public DevComponents.DotNetBar.Controls.TextBoxX tz_content_2;
        public DevComponents.DotNetBar.LabelX Lab_content_2;
        public DevComponents.DotNetBar.Controls.TextBoxX tz_title;
        public DevComponents.DotNetBar.Controls.TextBoxX tz_note;
        public DevComponents.DotNetBar.Controls.TextBoxX tz_content_1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx t_insert_item;
        private DevComponents.DotNetBar.LabelX labelX3;
    }
}
