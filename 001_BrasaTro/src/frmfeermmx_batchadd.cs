/*
 * Dialog that picks a community, an optional building and a periodic ordinary fee item, then hands
 * their ids to the caller through three public fields. The constructor fills the fee list and the
 * community list while is_init is true, so the community change handler skips setup and the first
 * community's buildings are loaded inline instead. Later community changes reload the buildings.
 * On OK, displayed names are turned back into ids by exact-name queries, and any failed check
 * resets DialogResult so the dialog stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
namespace BrasaTro
{
public class frmfeermmx_batchadd : System.Windows.Forms.Form
{
	private DevComponents.DotNetBar.ButtonX BN_Cancel;
	private DevComponents.DotNetBar.ButtonX BN_OK;
	private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
	public DevComponents.DotNetBar.Controls.ComboBoxEx fee_no;
	private DevComponents.DotNetBar.LabelX labelX2;
	public DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
	private DevComponents.DotNetBar.LabelX labelX1;
	public DevComponents.DotNetBar.Controls.ComboBoxEx build_id;
	private DevComponents.DotNetBar.LabelX labelX17;
	/// <summary>
	/// True only during the constructor, so City_idSelectedIndexChanged ignores the selection made
	/// by Bulidcity.
	/// </summary>
	private bool is_init = false;
	private System.ComponentModel.IContainer components = null;
	
	public frmfeermmx_batchadd()
	{
		
		InitializeComponent();
		
		// The value is pasted into an SQL IN (...) clause by Bulidcity, so it must be list text.
		AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
		
		is_init = true;
		
		fee_no.Items.Clear();
		// The blank first entry leaves no fee chosen, which BN_OKClick rejects.
		fee_no.Items.Add("");
		DataSet ds = new DataSet();
		int rt = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_type='普通费用' and fee_sffs='周期性'", ref ds);
		// rt is used as the number of rows read.
		if (rt > 0) {
			for (int i = 0; i < rt; i++) {
				fee_no.Items.Add(ds.Tables[0].Rows[i]["fee_name"].ToString());
			}
		}
		fee_no.SelectedIndex = 0;
		
		Bulidcity();
		
		is_init = false;
	}
	
	void Frmfeermmx_batchaddLoad(object sender, System.EventArgs e)
	{
		this.AcceptButton = BN_OK;
		this.CancelButton = BN_Cancel;
	}
	
	/// <summary>
	/// Lists only communities that have at least one building; a community whose building query
	/// returns no rows is skipped.
	/// </summary>
	void Bulidcity()
	{
		city_id.Items.Clear();
		build_id.Items.Clear();
		build_id.Items.Add("");
		
		DataSet ds = new DataSet();
		string s_sql = "";
		s_sql = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
		int rt = AppStart.DataResp.Readdata(s_sql, ref ds);
		if (rt < 1)
			return;
		
		for (int i = 0; i < rt; i++) {
			string city_id = ds.Tables[0].Rows[i]["city_id"].ToString();
			DataSet ds1 = new DataSet();
			if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + city_id.Replace("'", "''") + "'", ref ds1) < 1) {
				
				continue;
			}
			
			this.city_id.Items.Add(ds.Tables[0].Rows[i]["city_name"].ToString());
			
			// Only the first listed community's buildings are loaded; a city change reloads the list.
			for (int j = 0; this.city_id.Items.Count == 1 && j < ds1.Tables[0].Rows.Count; j++) {
				build_id.Items.Add(ds1.Tables[0].Rows[j]["wb_name"].ToString());
			}
		}
		
		// This selection fires the change handler, but is_init makes it return at once.
		if (city_id.Items.Count > 0) {
			city_id.SelectedIndex = 0;
		}
	}
	
	/// <summary>
	/// Looks up the selected name and returns its id only when exactly one row matches; no match or
	/// a duplicate name gives "".
	/// </summary>
	public string get_cityid()
	{
		
		DataSet ds = new DataSet();
		if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + this.city_id.Text.Replace("'", "''") + "'", ref ds) == 1) {
			return ds.Tables[0].Rows[0]["city_id"].ToString();
		} else {
			return "";
		}
		
	}
	
	/// <summary>
	/// Returns "" when no community id resolves or the building name does not match exactly one row
	/// in that community.
	/// </summary>
	public string get_buildid()
	{
		
		string city_id = this.get_cityid();
		if (city_id == "")
			return "";
		
		DataSet ds = new DataSet();
		if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + city_id.Replace("'", "''") + "' and wb_name='" + this.build_id.Text.Replace("'", "''") + "'", ref ds) == 1) {
			return ds.Tables[0].Rows[0]["wb_id"].ToString();
		} else {
			return "";
		}
		
	}
	
	public string get_feeno()
	{
		DataSet ds = new DataSet();
		
		if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_name='" + this.fee_no.Text.Replace("'", "''") + "'", ref ds) == 1) {
			return ds.Tables[0].Rows[0]["fee_no"].ToString();
		} else {
			return "";
		}
	}
	
	void City_idSelectedIndexChanged(object sender, System.EventArgs e)
	{
		if (is_init)
			return;
		
		if (this.city_id.Text == "")
			return;
		string city_id = this.get_cityid();
		if (city_id == "")
			return;
		
		build_id.Items.Clear();
		build_id.Items.Add("");
		
		DataSet ds = new DataSet();
		if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + city_id.Replace("'", "''") + "'", ref ds) < 1)
			return;
		for (int j = 0; j < ds.Tables[0].Rows.Count; j++) {
			build_id.Items.Add(ds.Tables[0].Rows[j]["wb_name"].ToString());
		}
	}
	public string s_selected_city_id = "";
	public string s_selected_wb_id = "";
	public string s_select_fee_no = "";
	/// <summary>
	/// Setting DialogResult to None cancels the OK result set on BN_OK, keeping the dialog open
	/// after a failed check or a declined confirmation.
	/// </summary>
	void BN_OKClick(object sender, System.EventArgs e)
	{
		s_selected_city_id = this.get_cityid();
		if (s_selected_city_id == "") {
			MessageBox.Show("请选择小区!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			DialogResult = DialogResult.None;
			return;
		}
		
		// A building is optional, so an empty result here is not rejected.
		s_selected_wb_id = this.get_buildid();
		
		s_select_fee_no = this.fee_no.Text;
		if (s_select_fee_no == "") {
			MessageBox.Show("请选择收费项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			DialogResult = DialogResult.None;
			return;
		}
		// Resolves the fee name to its number; "" means no row or several rows share that name.
		s_select_fee_no = this.get_feeno();
		if (s_select_fee_no == "") {
			MessageBox.Show("收费项目不存在或异常!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			DialogResult = DialogResult.None;
			return;
		}
		// For example community A, building B and fee F give "确认批量添加 A-B-F 项目吗?".
		string title = "确认批量添加 " + this.city_id.Text + "";
		if (this.build_id.Text != "") {
			title = title + "-" + this.build_id.Text;
		}
		title = title + "-" + this.fee_no.Text + " 项目吗?";
		// Button2 is the default, so pressing Enter on the confirmation cancels.
		if (MessageBox.Show(title, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) {
			DialogResult = DialogResult.None;
		}
	}
	
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	/// <summary>
	/// Wires BN_OKClick, the community change handler and the Load handler; BN_OK and BN_Cancel
	/// carry the OK and Cancel dialog results.
	/// </summary>
	private void InitializeComponent()
	{
		this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
		this.BN_OK = new DevComponents.DotNetBar.ButtonX();
		this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
		this.fee_no = new DevComponents.DotNetBar.Controls.ComboBoxEx();
		this.labelX2 = new DevComponents.DotNetBar.LabelX();
		this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
		this.labelX1 = new DevComponents.DotNetBar.LabelX();
		this.build_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
		this.labelX17 = new DevComponents.DotNetBar.LabelX();
		this.groupPanel1.SuspendLayout();
		this.SuspendLayout();
		// 
		// BN_Cancel
		// 
		this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
		this.BN_Cancel.Location = new System.Drawing.Point(237, 154);
		this.BN_Cancel.Name = "BN_Cancel";
		this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
		this.BN_Cancel.TabIndex = 59;
		this.BN_Cancel.Text = "取消";
		// 
		// BN_OK
		// 
		this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
		this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
		this.BN_OK.Location = new System.Drawing.Point(156, 154);
		this.BN_OK.Name = "BN_OK";
		this.BN_OK.Size = new System.Drawing.Size(75, 23);
		this.BN_OK.TabIndex = 58;
		this.BN_OK.Text = "确定";
		this.BN_OK.Click += new System.EventHandler(this.BN_OKClick);
		// 
		// groupPanel1
		// 
		this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
		this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
		this.groupPanel1.Controls.Add(this.fee_no);
		this.groupPanel1.Controls.Add(this.labelX2);
		this.groupPanel1.Controls.Add(this.city_id);
		this.groupPanel1.Controls.Add(this.labelX1);
		this.groupPanel1.Controls.Add(this.build_id);
		this.groupPanel1.Controls.Add(this.labelX17);
		this.groupPanel1.DrawTitleBox = false;
		this.groupPanel1.Location = new System.Drawing.Point(7, 6);
		this.groupPanel1.Name = "groupPanel1";
		this.groupPanel1.Size = new System.Drawing.Size(305, 142);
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
		this.groupPanel1.TabIndex = 57;
		// 
		// fee_no
		// 
		this.fee_no.DisplayMember = "Text";
		this.fee_no.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.fee_no.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.fee_no.FormattingEnabled = true;
		this.fee_no.Location = new System.Drawing.Point(81, 89);
		this.fee_no.Name = "fee_no";
		this.fee_no.Size = new System.Drawing.Size(166, 22);
		this.fee_no.TabIndex = 30;
		// 
		// labelX2
		// 
		this.labelX2.BackColor = System.Drawing.Color.Transparent;
		this.labelX2.Location = new System.Drawing.Point(13, 91);
		this.labelX2.Name = "labelX2";
		this.labelX2.Size = new System.Drawing.Size(60, 20);
		this.labelX2.TabIndex = 31;
		this.labelX2.Text = "收费项目:";
		// 
		// city_id
		// 
		this.city_id.DisplayMember = "Text";
		this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.city_id.FormattingEnabled = true;
		this.city_id.Location = new System.Drawing.Point(81, 19);
		this.city_id.Name = "city_id";
		this.city_id.Size = new System.Drawing.Size(166, 22);
		this.city_id.TabIndex = 28;
		this.city_id.SelectedIndexChanged += new System.EventHandler(this.City_idSelectedIndexChanged);
		// 
		// labelX1
		// 
		this.labelX1.BackColor = System.Drawing.Color.Transparent;
		this.labelX1.Location = new System.Drawing.Point(13, 21);
		this.labelX1.Name = "labelX1";
		this.labelX1.Size = new System.Drawing.Size(60, 20);
		this.labelX1.TabIndex = 29;
		this.labelX1.Text = "小区:";
		// 
		// build_id
		// 
		this.build_id.DisplayMember = "Text";
		this.build_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
		this.build_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.build_id.FormattingEnabled = true;
		this.build_id.Location = new System.Drawing.Point(81, 54);
		this.build_id.Name = "build_id";
		this.build_id.Size = new System.Drawing.Size(166, 22);
		this.build_id.TabIndex = 1;
		// 
		// labelX17
		// 
		this.labelX17.BackColor = System.Drawing.Color.Transparent;
		this.labelX17.Location = new System.Drawing.Point(13, 56);
		this.labelX17.Name = "labelX17";
		this.labelX17.Size = new System.Drawing.Size(60, 20);
		this.labelX17.TabIndex = 27;
		this.labelX17.Text = "楼宇:";
		// 
		// frmfeermmx_batchadd
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(320, 187);
		this.Controls.Add(this.BN_Cancel);
		this.Controls.Add(this.BN_OK);
		this.Controls.Add(this.groupPanel1);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmfeermmx_batchadd";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "批量添加房间收费项目";
		this.Load += new System.EventHandler(this.Frmfeermmx_batchaddLoad);
		this.groupPanel1.ResumeLayout(false);
		this.ResumeLayout(false);
	}
}
}
