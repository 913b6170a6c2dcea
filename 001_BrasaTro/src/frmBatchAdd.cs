/*
 * Collects the settings for creating many user records at once: building, building mnemonic, floor
 * or floor count, house total, status, customer type and the room-number rule. The constructor
 * fills the drop-downs, two of them from database queries, and BN_OK_Click checks the entries
 * before the dialog is allowed to close with OK. The choices stay in the public controls and in
 * iTotal, where the caller reads them after the dialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using System.Data;

namespace BrasaTro
{
	/// <summary>
	/// Summary description for frmBatchAdd.
	/// </summary>
	public class frmBatchAdd : System.Windows.Forms.Form
	{
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
		private DevComponents.DotNetBar.ButtonX BN_OK;
		private DevComponents.DotNetBar.ButtonX BN_Cancel;
		private DevComponents.DotNetBar.LabelX labelX3;
		private DevComponents.DotNetBar.LabelX labelX1;
		public System.Windows.Forms.RadioButton radioButton2;
		public System.Windows.Forms.RadioButton radioButton1;
		public DevComponents.DotNetBar.Controls.ComboBoxEx user_floor;
		public DevComponents.Editors.IntegerInput house_total;
		public DevComponents.DotNetBar.Controls.ComboBoxEx user_building;
		public DevComponents.DotNetBar.Controls.ComboBoxEx user_status;
		private DevComponents.DotNetBar.LabelX labelX2;
		public DevComponents.DotNetBar.Controls.ComboBoxEx wglx_id;
		private DevComponents.DotNetBar.LabelX labelX4;
		private DevComponents.DotNetBar.LabelX labelX5;
		public DevComponents.DotNetBar.Controls.TextBoxX t_building_short;
		private DevComponents.DotNetBar.ButtonX BN_Help;
		public DevComponents.DotNetBar.Controls.ComboBoxEx dyh_ruler;   
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.DotNetBar.LabelX labelX6;
        /// <summary>
        /// Keeps 5 until a successful OK click copies house_total.Value into it.
        /// </summary>
        public int iTotal=5;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmBatchAdd()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ListBuilding();		
			ListFloor();
			Listwglx();
			ListStatus();
            // The designer already put two items into dyh_ruler; clearing them here leaves only
            // the three rule strings, so index 0 selects the first of these.
            dyh_ruler.Items.Clear();
            dyh_ruler.Items.Add("助记符1位楼层1位房号");
            dyh_ruler.Items.Add("助记符2位楼层2位房号");
            dyh_ruler.Items.Add("助记符-楼层-房号");
            dyh_ruler.SelectedIndex = 0;
		}
		private void Listwglx()
		{
			// The leading empty item lets BN_OK_Click detect "nothing chosen" by testing whether
			// Text is "".
			wglx_id.Items.Clear();
			wglx_id.Items.Add("");

			DataSet dsTmp = new DataSet();
			// n is used as the row count of the first table; below 1 the list keeps only the empty
			// item.
			int n = AppStart.DataResp.Readdata("select * from wg_wglx order by wglx_id",ref dsTmp);
			if (n<1) return;

			for (int i=0;i<n;i++)
			{
				wglx_id.Items.Add(dsTmp.Tables[0].Rows[i]["wglx_name"].ToString());
				
			}
		}
		private void ListStatus()
		{
			user_status.Items.Clear();
			user_status.Items.Add("");
			user_status.Items.Add("未售");
			user_status.Items.Add("未住");
			user_status.Items.Add("入住");

		}
		private void ListFloor()
		{
			user_floor.Items.Clear();
			user_floor.Items.Add("");
			// Floors 1 to 80 come first as plain numbers, then B1 to B9; the B entries are what
			// fail the numeric check when a floor count is chosen.
			for (int i=1;i<=80;i++)
			{
				user_floor.Items.Add(i.ToString());
			}
			user_floor.Items.Add("B1");
			user_floor.Items.Add("B2");
			user_floor.Items.Add("B3");
			user_floor.Items.Add("B4");
			user_floor.Items.Add("B5");
			user_floor.Items.Add("B6");
			user_floor.Items.Add("B7");
			user_floor.Items.Add("B8");
			user_floor.Items.Add("B9");
		}



		private void ListBuilding()
		{
			user_building.Items.Clear();
			user_building.Items.Add("");

			DataSet dsTmp = new DataSet();
			// The city list is formatted straight into the IN clause, so
			// AppStart.access_valid_cities must already be a comma-separated list that SQL
			// accepts.
			int n = AppStart.DataResp.Readdata(string.Format("select * from wg_building where city_id in({0}) order by wb_id",AppStart.access_valid_cities),ref dsTmp);
			if (n<1) return;

			for (int i=0;i<n;i++)
			{
				string s = dsTmp.Tables[0].Rows[i]["wb_name"].ToString();
				user_building.Items.Add(s);
			}
		}

		private void BN_OK_Click(object sender, System.EventArgs e)
		{
			if (user_building.Text=="")
			{
				MessageBox.Show("请选择所在的楼宇!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// BN_OK carries DialogResult.OK, so the click would close the form; resetting to
				// None keeps it open for correction, and every failed check below does the same.
				this.DialogResult= DialogResult.None;
				return;
			}
			if (t_building_short.Text=="")
			{
				t_building_short.Focus();
				MessageBox.Show("请输入楼宇助记符!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.DialogResult= DialogResult.None;
				return;
			}

			


			if (user_floor.Text=="")
			{
				MessageBox.Show("请选择所在的楼层或楼层总数!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.DialogResult= DialogResult.None;
				return;
			}
			if (user_status.Text=="")
			{
				MessageBox.Show("请选择用户状态!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.DialogResult= DialogResult.None;
				return;
			}
			
			if (wglx_id.Text=="")
			{
				MessageBox.Show("请选择客户类型!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.DialogResult= DialogResult.None;
				return;
			}

			// With radioButton2 checked the floor value is a count and must parse as an integer:
			// "12" passes, while "B3" throws and is rejected.
			if (this.radioButton2.Checked  )//楼层总数
			{
				try
				{
					int test = int.Parse(this.user_floor.Text );
					
				}
				catch
				{
					MessageBox.Show("当您选择B1-B9时,只能选择所在楼层!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.DialogResult= DialogResult.None;
					return;
				}
			}
			
			if ( house_total.Value.ToString()=="")
			{
				MessageBox.Show("请输入户型总数!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
				this.DialogResult= DialogResult.None;
				return;
			}
			else
			{
				try
				{
					// The designer limits house_total to 1 through 100, so iTotal lands in that
					// range when this succeeds.
					iTotal = house_total.Value;
				}
				catch
				{
					MessageBox.Show("户型总数数据错误!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
					this.DialogResult= DialogResult.None;
					return;
				}
			}
			
		}

		private void BN_Help_Click(object sender, System.EventArgs e)
		{
			// Opens help at the topic named by this key string.
			AppStart.showhelp("业主管理");
		}

		private void frmBatchAdd_Load(object sender, System.EventArgs e)
		{
		
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// Releases the designer-created components before the base form disposes its
					// own resources.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dyh_ruler = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.t_building_short = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.wglx_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.user_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.house_total = new DevComponents.Editors.IntegerInput();
            this.user_building = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.user_floor = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_Help = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.dyh_ruler);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.t_building_short);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.wglx_id);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.user_status);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.house_total);
            this.groupPanel1.Controls.Add(this.user_building);
            this.groupPanel1.Controls.Add(this.user_floor);
            this.groupPanel1.Controls.Add(this.radioButton2);
            this.groupPanel1.Controls.Add(this.radioButton1);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(5, 6);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(370, 211);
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
            this.groupPanel1.TabIndex = 0;
            // 
            // dyh_ruler
            // 
            this.dyh_ruler.DisplayMember = "Text";
            this.dyh_ruler.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.dyh_ruler.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dyh_ruler.FormattingEnabled = true;
            this.dyh_ruler.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2});
            this.dyh_ruler.Location = new System.Drawing.Point(205, 177);
            this.dyh_ruler.Name = "dyh_ruler";
            this.dyh_ruler.Size = new System.Drawing.Size(143, 22);
            this.dyh_ruler.TabIndex = 14;
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "连续编码";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "分割符号";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(12, 177);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(153, 23);
            this.labelX6.TabIndex = 13;
            this.labelX6.Text = "房间编号创建规则";
            // 
            // t_building_short
            // 
            this.t_building_short.Border.Class = "TextBoxBorder";
            this.t_building_short.Location = new System.Drawing.Point(205, 36);
            this.t_building_short.Name = "t_building_short";
            this.t_building_short.Size = new System.Drawing.Size(143, 21);
            this.t_building_short.TabIndex = 12;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(12, 36);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(221, 23);
            this.labelX5.TabIndex = 11;
            this.labelX5.Text = "楼宇助记符(如1,2,3或A,B,C等)";
            // 
            // wglx_id
            // 
            this.wglx_id.DisplayMember = "Text";
            this.wglx_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.wglx_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wglx_id.FormattingEnabled = true;
            this.wglx_id.Location = new System.Drawing.Point(205, 149);
            this.wglx_id.Name = "wglx_id";
            this.wglx_id.Size = new System.Drawing.Size(143, 22);
            this.wglx_id.TabIndex = 10;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(12, 149);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(153, 23);
            this.labelX4.TabIndex = 9;
            this.labelX4.Text = "客户类型";
            // 
            // user_status
            // 
            this.user_status.DisplayMember = "Text";
            this.user_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user_status.FormattingEnabled = true;
            this.user_status.Location = new System.Drawing.Point(205, 120);
            this.user_status.Name = "user_status";
            this.user_status.Size = new System.Drawing.Size(143, 22);
            this.user_status.TabIndex = 8;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(12, 120);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(153, 23);
            this.labelX2.TabIndex = 7;
            this.labelX2.Text = "用户状态";
            // 
            // house_total
            // 
            this.house_total.BackgroundStyle.Class = "DateTimeInputBackground";
            this.house_total.FocusHighlightEnabled = true;
            this.house_total.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.house_total.IsInputReadOnly = true;
            this.house_total.Location = new System.Drawing.Point(205, 93);
            this.house_total.MaxValue = 100;
            this.house_total.MinValue = 1;
            this.house_total.Name = "house_total";
            this.house_total.ShowUpDown = true;
            this.house_total.Size = new System.Drawing.Size(143, 21);
            this.house_total.TabIndex = 6;
            this.house_total.Value = 1;
            // 
            // user_building
            // 
            this.user_building.DisplayMember = "Text";
            this.user_building.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_building.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user_building.FormattingEnabled = true;
            this.user_building.Location = new System.Drawing.Point(205, 6);
            this.user_building.Name = "user_building";
            this.user_building.Size = new System.Drawing.Size(143, 22);
            this.user_building.TabIndex = 1;
            // 
            // user_floor
            // 
            this.user_floor.DisplayMember = "Text";
            this.user_floor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_floor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user_floor.FormattingEnabled = true;
            this.user_floor.Location = new System.Drawing.Point(205, 66);
            this.user_floor.Name = "user_floor";
            this.user_floor.Size = new System.Drawing.Size(143, 22);
            this.user_floor.TabIndex = 4;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton2.Location = new System.Drawing.Point(99, 69);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(71, 16);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.Text = "楼层总数";
            this.radioButton2.UseVisualStyleBackColor = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(12, 69);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(71, 16);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "所在楼层";
            this.radioButton1.UseVisualStyleBackColor = false;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(12, 93);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(153, 23);
            this.labelX3.TabIndex = 5;
            this.labelX3.Text = "户型总数";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(12, 6);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(122, 23);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "所在楼宇";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Location = new System.Drawing.Point(138, 223);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 7;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Location = new System.Drawing.Point(219, 223);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 8;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_Help
            // 
            this.BN_Help.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Help.Location = new System.Drawing.Point(300, 223);
            this.BN_Help.Name = "BN_Help";
            this.BN_Help.Size = new System.Drawing.Size(75, 23);
            this.BN_Help.TabIndex = 9;
            this.BN_Help.Text = "帮助";
            this.BN_Help.Click += new System.EventHandler(this.BN_Help_Click);
            // 
            // frmBatchAdd
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(382, 257);
            this.Controls.Add(this.BN_Help);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBatchAdd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量新增用户";
            this.Load += new System.EventHandler(this.frmBatchAdd_Load);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
