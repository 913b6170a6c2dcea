/*
 * A dialog that collects a residential-area choice, a customer type name and a note, and checks
 * them when OK is pressed. Each constructor refreshes AppStart.access_valid_cities and fills
 * city_id from wg_city limited to those ids. BN_OK_Click resolves the chosen city name back to its
 * id and keeps the dialog open by setting DialogResult to None whenever a check fails. When every
 * check passes, the OK button's result closes the dialog, and the caller reads s_select_cityid and
 * the public text boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar.Controls;

namespace BrasaTro
{
    public class frmuserwglxadd : System.Windows.Forms.Form
    {
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        public DevComponents.DotNetBar.Controls.TextBoxX t_wglx_note;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX22;
        public DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
        public DevComponents.DotNetBar.Controls.TextBoxX t_wglx_name;
        private DevComponents.DotNetBar.LabelX labelX1;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.t_wglx_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.t_wglx_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // BN_Cancel
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Location = new System.Drawing.Point(218, 125);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 15;
            this.BN_Cancel.Text = "取消";
            // BN_OK
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Location = new System.Drawing.Point(137, 125);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 14;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // groupPanel1
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.t_wglx_note);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.labelX22);
            this.groupPanel1.Controls.Add(this.city_id);
            this.groupPanel1.Controls.Add(this.t_wglx_name);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(6, 7);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(287, 112);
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
            this.groupPanel1.TabIndex = 13;
            // t_wglx_note
            this.t_wglx_note.Border.Class = "TextBoxBorder";
            this.t_wglx_note.Location = new System.Drawing.Point(81, 73);
            this.t_wglx_note.Name = "t_wglx_note";
            this.t_wglx_note.Size = new System.Drawing.Size(184, 21);
            this.t_wglx_note.TabIndex = 99;
            // labelX2
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(15, 73);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 23);
            this.labelX2.TabIndex = 98;
            this.labelX2.Text = "备注信息:";
            // labelX22
            this.labelX22.BackColor = System.Drawing.Color.Transparent;
            this.labelX22.Location = new System.Drawing.Point(15, 12);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(60, 23);
            this.labelX22.TabIndex = 96;
            this.labelX22.Text = "所在小区:";
            // city_id
            this.city_id.DisplayMember = "Text";
            this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.city_id.FormattingEnabled = true;
            this.city_id.Location = new System.Drawing.Point(81, 12);
            this.city_id.Name = "city_id";
            this.city_id.Size = new System.Drawing.Size(184, 22);
            this.city_id.TabIndex = 97;
            // t_wglx_name
            this.t_wglx_name.Border.Class = "TextBoxBorder";
            this.t_wglx_name.Location = new System.Drawing.Point(81, 42);
            this.t_wglx_name.Name = "t_wglx_name";
            this.t_wglx_name.Size = new System.Drawing.Size(184, 21);
            this.t_wglx_name.TabIndex = 1;
            // labelX1
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(15, 42);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "客户类型:";
            // frmuserwglxadd
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(301, 154);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmuserwglxadd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmuserwglxadd";
            this.Load += new System.EventHandler(this.frmuserwglxadd_Load);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only add mode checks the name for duplicates; edit mode also disables the city box.
        /// </summary>
        private bool bz_add_status = true; //true:添加;false:修改;

        /// <summary>
        /// Set by BN_OK_Click from the city name lookup; it stays empty when that lookup does not
        /// find exactly one row.
        /// </summary>
        public string s_select_cityid = "";
        public string s_select_wglxid = "";

        public frmuserwglxadd()
        {
            InitializeComponent();
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            list_city();
        }

        public frmuserwglxadd(string sTitle,bool add_bz)
        {
            InitializeComponent();
            this.Text=sTitle;
            // Refreshed before list_city, because the city query inlines this value.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            bz_add_status = add_bz;
            list_city();
            if (!add_bz)
            {
                city_id.Enabled = false;
            }
        }
        private void frmuserwglxadd_Load(object sender, System.EventArgs e)
        {
            // Enter triggers OK and Esc triggers Cancel.
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        private void list_city()
        {
			city_id.Items.Clear();
			DataSet DataSet1 = new DataSet();
			int irow;
			// access_valid_cities is placed inside IN (...) unchanged; the rows come back ordered
			// by city_id, and the first row is selected.
			irow = AppStart.DataResp.Readdata(string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities), ref DataSet1);
			// With no rows the box stays empty, and BN_OK_Click then rejects the empty selection.
			if (irow < 1) return;
			for (int i = 0; i < irow; i++)
			{
				city_id.Items.Add(DataSet1.Tables[0].Rows[i]["city_name"].ToString()); 
			}
			city_id.SelectedIndex=0;
        }
		private string get_cityid(string scity_name)
		{
			DataSet DataSet1 =new DataSet();
			// Any result other than exactly one matching row gives an empty id, so a city name
			// that appears twice also fails.
			int irow = AppStart.DataResp.Readdata("select * from wg_city where city_name='"+scity_name.Replace("'", "''")+"'", ref DataSet1);
			if (irow != 1) return "";
            return DataSet1.Tables[0].Rows[0]["city_id"].ToString();
		}

        private void BN_OK_Click(object sender, System.EventArgs e)
        {
            if (city_id.Text == "")
            {
                city_id.Focus();
                System.Windows.Forms.MessageBox.Show("请选择小区!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // Setting None cancels the close that BN_OK's DialogResult.OK would otherwise
                // cause.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
			s_select_cityid=get_cityid(city_id.Text);
			if (s_select_cityid=="")
			{
				// The list is reloaded so a deleted city disappears before the user chooses again.
				list_city();
                System.Windows.Forms.MessageBox.Show("小区名称被删除或不存在,请检查!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
			}

			if (t_wglx_name.Text == "")
			{
				t_wglx_name.Focus();
                System.Windows.Forms.MessageBox.Show("请输入客户类型名称!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
			}
			if (bz_add_status==true)
			{
				DataSet DataSet1 =new DataSet();
				// The name is matched across all cities, not only the chosen one, and the dialog
				// is blocked only when exactly one row matches.
				int irow = AppStart.DataResp.Readdata("select * from wg_wglx where wglx_name='"+t_wglx_name.Text.Replace("'", "''")+"'", ref DataSet1);
				if (irow == 1)
				{
					t_wglx_name.Focus();
                    System.Windows.Forms.MessageBox.Show("该客户类型已经存在!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                    return;
				}
			}
        }
    }
}
