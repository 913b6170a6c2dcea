/*
 * Dialog for registering a parking space: the user picks a garage from a two-level drop-down tree
 * of cities and their garages, enters a space number, and confirms. The constructor loads the
 * allowed city list into AppStart.access_valid_cities and builds the tree from it; if either step
 * throws, the OK button is disabled. Selecting a garage node looks it up in T_fsjzclass by name
 * and copies its fee price into the price box. On OK, the same lookup fills the public s_select_*
 * fields before the space number is checked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data;



namespace BrasaTro
{
	public class frmCarport_Add : System.Windows.Forms.Form
	{
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.TextBoxX carpos_id;
        public DevComponents.DotNetBar.Controls.TextBoxX carpos_price;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX3;
        public DevComponents.DotNetBar.Controls.TextBoxX build_area;
        private DevComponents.DotNetBar.LabelX labelX5;
        public string s_select_cityid = "";
        public string s_select_cityname = "";

        public string s_select_fsjzid = "";
        public string s_select_fsjzname = "";
        public string s_select_feeno = "";
        public string fee_no = "";
        private DropDownTreeView fsjz_id;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here: the allowed-city list must be set before fill_fsjz_id runs, because
        /// that method splices it into its IN clause.
        /// </summary>
        public frmCarport_Add()
        {
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();

                this.fill_fsjz_id();
            }
            catch
            {
                // A loading failure leaves the dialog open but unable to confirm.
                this.BN_OK.Enabled = false;
            }
        }

        private void frmCarport_Add_Load(object sender, System.EventArgs e)
        {
            // Enter runs the OK validation and Esc closes with Cancel.
            this.AcceptButton = this.BN_OK;
            this.CancelButton = this.BN_Cancel;
        }

        /// <summary>
        /// BN_OK carries DialogResult.OK, so the dialog closes after this handler unless a check
        /// resets DialogResult to None; each failed check below does that, shows a message and
        /// returns.
        /// </summary>
        private void BN_OK_Click(object sender, System.EventArgs e)
        {
            if (this.fsjz_id.SelectedNode == null)
            {
                MessageBox.Show("请选择车库!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            if (this.fsjz_id.SelectedNode.Text == "")
            {
                MessageBox.Show("请选择车库!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            //目录不能选
            if (this.fsjz_id.SelectedNode.Level != 1)
            {
                // Level 0 nodes are cities, so only a garage node at level 1 passes this check.
                MessageBox.Show("请选择车库!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            DataSet ds = new DataSet();
            // The garage is looked up by its displayed name and must match exactly one row; a
            // missing or repeated name is refused the same way as no selection. Single quotes are
            // doubled to keep the SQL literal intact.
            if (AppStart.DataResp.Readdata("select * from T_fsjzclass where fsjz_name ='" + this.fsjz_id.SelectedNode.Text.Replace("'", "''") + "'", ref ds) != 1)
            {
                MessageBox.Show("请选择车库!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

          
            this.s_select_cityid      = ds.Tables[0].Rows[0]["city_id"].ToString();
            // The city name comes from the parent tree node, not from the database row.
            this.s_select_cityname    = this.fsjz_id.SelectedNode.Parent.Text;
            this.s_select_fsjzid      = ds.Tables[0].Rows[0]["fsjz_id"].ToString();
            this.s_select_fsjzname    = ds.Tables[0].Rows[0]["fsjz_name"].ToString();
            this.s_select_feeno      = ds.Tables[0].Rows[0]["fee_no"].ToString();

            // The s_select_* fields are already assigned when this check fails, so they hold the
            // last chosen garage even while the dialog stays open.
            if (this.carpos_id.Text == "")
            {
                this.carpos_id.Focus();
                MessageBox.Show("请输入车位编号!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }                                                           
        }

        /// <summary>
        /// Returns the city_id for a city name, or an empty string unless exactly one wg_city row
        /// matches; a null name is queried as an empty string.
        /// </summary>
        private string get_cityid(string scity_name)
        {
            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + (scity_name ?? "").Replace("'", "''") + "'", ref ds) != 1) return "";
            else return ds.Tables[0].Rows[0]["city_id"].ToString();
        }

        private void BN_Cancel_Click(object sender, System.EventArgs e)
        {
        }

        private void BN_Help_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the tree from scratch, with one level 0 node (image 0) per allowed city ordered
        /// by city_id and that city's garages as level 1 children (image 1). Cities with no garages
        /// are left out, and the tree stays empty if the city query yields no rows.
        /// </summary>
        private void fill_fsjz_id()
        {
            fsjz_id.Nodes.Clear();
            DataSet ds = new DataSet();
            // access_valid_cities is inserted unquoted inside IN(...), so it must already be a
            // comma-separated list in SQL form.
            int iret = AppStart.DataResp.Readdata(string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities), ref ds);
            if (iret < 1) return;
            // Readdata's return value is used as the number of rows to index.
            for (int i = 0; i < iret; i++)
            {
                string e_city_id = ds.Tables[0].Rows[i]["city_id"].ToString();
                DataSet ds1 = new DataSet();
                if (AppStart.DataResp.Readdata("select * from T_fsjzclass where city_id='" + e_city_id.Replace("'", "''") + "'", ref ds1) > 0)
                {
                    TreeNode tn_city = new TreeNode(ds.Tables[0].Rows[i]["city_name"].ToString(), 0, 0);
                    this.fsjz_id.Nodes.Add(tn_city);
                    for (int ii = 0; ii < ds1.Tables[0].Rows.Count; ii++)
                    {
                        TreeNode tn_fsjz = new TreeNode(ds1.Tables[0].Rows[ii]["fsjz_name"].ToString(), 1, 1);
                        tn_city.Nodes.Add(tn_fsjz);
                    }
                    tn_city.ExpandAll();
                }
            }

        }
                                 

        /// <summary>
        /// Runs the same checks as BN_OK_Click but silently, then prefills the price with the
        /// garage's fee_price and moves focus to the space number. A city node or a name matching
        /// zero or several rows leaves the price unchanged.
        /// </summary>
        private void fsjz_id_OnTreeSelected(object sender, TreeViewEventArgs e)
        {
            if (this.fsjz_id.SelectedNode == null)
                return;
            if (this.fsjz_id.SelectedNode.Text == "")
            {
                return;
            }
            //目录不能选
            if (this.fsjz_id.SelectedNode.Level != 1)
                return;

            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from T_fsjzclass where fsjz_name ='" + this.fsjz_id.SelectedNode.Text.Replace("'", "''") + "'", ref ds) != 1)
            {
                return;
            }

            this.carpos_price.Text = ds.Tables[0].Rows[0]["fee_price"].ToString();

            this.carpos_id.Focus();
        }

        /// <summary>
        /// Disposes designer-created components only on explicit disposal, then lets the base form
        /// release its own resources.
        /// </summary>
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
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.fsjz_id = new DropDownTreeView();
            this.build_area = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.carpos_price = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.carpos_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Location = new System.Drawing.Point(235, 146);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 12;
            this.BN_Cancel.Text = "取消";
            this.BN_Cancel.Click += new System.EventHandler(this.BN_Cancel_Click);
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Location = new System.Drawing.Point(154, 146);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 11;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.fsjz_id);
            this.groupPanel1.Controls.Add(this.build_area);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.carpos_price);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.carpos_id);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(6, 5);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(304, 132);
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
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 10;
            // 
            // fsjz_id
            // 
            this.fsjz_id.Imagelist = null;
            this.fsjz_id.Location = new System.Drawing.Point(91, 11);
            this.fsjz_id.Name = "fsjz_id";
            this.fsjz_id.SelectedNode = null;
            this.fsjz_id.Size = new System.Drawing.Size(193, 21);
            this.fsjz_id.TabIndex = 0;
            this.fsjz_id.TextReadOnly = true;
            this.fsjz_id.OnTreeSelected += new DropDownTreeSelected(this.fsjz_id_OnTreeSelected);
            // 
            // build_area
            // 
            this.build_area.Border.Class = "TextBoxBorder";
            this.build_area.Location = new System.Drawing.Point(91, 96);
            this.build_area.Name = "build_area";
            this.build_area.Size = new System.Drawing.Size(193, 21);
            this.build_area.TabIndex = 4;
            this.build_area.Text = "0.00";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(21, 96);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(60, 23);
            this.labelX5.TabIndex = 104;
            this.labelX5.Text = "建筑面积:";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(21, 11);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 23);
            this.labelX3.TabIndex = 100;
            this.labelX3.Text = "所属车库:";
            // 
            // carpos_price
            // 
            this.carpos_price.Border.Class = "TextBoxBorder";
            this.carpos_price.Location = new System.Drawing.Point(91, 69);
            this.carpos_price.Name = "carpos_price";
            this.carpos_price.Size = new System.Drawing.Size(193, 21);
            this.carpos_price.TabIndex = 3;
            this.carpos_price.Text = "0.00";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(21, 68);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 23);
            this.labelX2.TabIndex = 98;
            this.labelX2.Text = "计费单价:";
            // 
            // carpos_id
            // 
            this.carpos_id.Border.Class = "TextBoxBorder";
            this.carpos_id.Location = new System.Drawing.Point(91, 40);
            this.carpos_id.Name = "carpos_id";
            this.carpos_id.Size = new System.Drawing.Size(193, 21);
            this.carpos_id.TabIndex = 1;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(21, 41);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "车位编号:";
            // 
            // frmCarport_Add
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 178);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCarport_Add";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "车位登记";
            this.Load += new System.EventHandler(this.frmCarport_Add_Load);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
