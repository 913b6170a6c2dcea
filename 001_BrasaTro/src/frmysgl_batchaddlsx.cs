/*
 * Dialog that gathers the criteria for batch-creating receivable records: a community, its
 * building, a fee item, filters for room status, room type, customer type and charge target, an
 * optional billing date range, and an option from lsx_addxz. The constructor fills every list from
 * database queries and AppStart lookups, and Load restores the lsx_addxz choice saved for the
 * current login. The isinit flag is raised around filling and date resets so that the change
 * handlers do nothing then. BN_OK_Click validates and asks for confirmation. It sets DialogResult
 * to None to keep the form open, otherwise the OK result stands and the choices remain on the
 * public controls.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using org.in2bits.MyXls;
using System.Security.Cryptography;

namespace BrasaTro
{
	/// <summary>
	/// Summary for frmysgl_batchaddlsx.
	/// </summary>
	public class frmysgl_batchaddlsx : System.Windows.Forms.Form
	{
		#region IDE
		private DevComponents.DotNetBar.ButtonX BN_Cancel;
		private DevComponents.DotNetBar.ButtonX BN_OK;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
		private DevComponents.DotNetBar.ButtonX BN_help;
		private DevComponents.DotNetBar.LabelX labelX1;
		public DevComponents.DotNetBar.Controls.ComboBoxEx wglx_id;
		private DevComponents.DotNetBar.LabelX labelX4;
		public DevComponents.DotNetBar.Controls.ComboBoxEx user_status;
		private DevComponents.DotNetBar.LabelX labelX5;
		public DevComponents.DotNetBar.Controls.ComboBoxEx build_id;
		private DevComponents.DotNetBar.LabelX labelX3;
		public DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
		private DevComponents.DotNetBar.LabelX labelX2;
		public DevComponents.DotNetBar.Controls.ComboBoxEx fee_no;
		public System.Windows.Forms.DateTimePicker start_time;
		public System.Windows.Forms.DateTimePicker end_time;
		private DevComponents.DotNetBar.LabelX labelX6;
		private DevComponents.DotNetBar.ButtonX BN_clr_fee_startdate;
		private DevComponents.DotNetBar.LabelX labelX7;
		private DevComponents.DotNetBar.ButtonX buttonX1;
		public DevComponents.DotNetBar.Controls.ComboBoxEx lsx_addxz;
		private DevComponents.DotNetBar.LabelX labelX8;
		private Label label2;
		private Label label1;
		private Label label11;
        public DevComponents.DotNetBar.Controls.ComboBoxEx house_usage;
        private DevComponents.DotNetBar.LabelX labelX25;
        public DevComponents.DotNetBar.Controls.ComboBoxEx RM_SRVID;
        private DevComponents.DotNetBar.LabelX labelX9;
        private System.ComponentModel.IContainer components=null;
		#endregion

		#region 代码
		/// <summary>
		/// True while code is filling controls or resetting dates; city_id_SelectedIndexChanged and
		/// both ValueChanged handlers return at once while it is set.
		/// </summary>
		bool isinit=false;
		public frmysgl_batchaddlsx()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Raised before Listcity because setting city_id.SelectedIndex there would otherwise
            // fire city_id_SelectedIndexChanged and rebuild the building list a second time.
            isinit = true;
			//小区
			Listcity();

			ListFeeNo();
			//状态
			ListStatus();

			// The order of these two items fixes indices 0 and 1, the numbers that BN_OK_Click
			// saves and Load restores.
			lsx_addxz.Items.Clear();
			lsx_addxz.Items.Add("已存在不添加");
			lsx_addxz.Items.Add("已存在要添加");

            RM_SRVID.Items.Clear();
            RM_SRVID.Items.Add("");
            RM_SRVID.Items.Add("无");
            RM_SRVID.Items.Add("客户");
            RM_SRVID.SelectedIndex = 0;

			// A one-space custom format with the value at OLE date 0 (30 Dec 1899) makes the
			// picker look blank until the user chooses a date.
			start_time.Format=System.Windows.Forms.DateTimePickerFormat.Custom;
			start_time.CustomFormat=" ";
			start_time.Value=System.DateTime.FromOADate(0);
			start_time.Text=string.Empty;

			end_time.Format=System.Windows.Forms.DateTimePickerFormat.Custom;
			end_time.CustomFormat=" ";
			end_time.Value=System.DateTime.FromOADate(0);
			end_time.Text=string.Empty;

			isinit=false;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void frmysgl_batchaddlsx_Load(object sender, System.EventArgs e)
		{
			this.AcceptButton=BN_OK;
			this.CancelButton=BN_Cancel;
			isinit=true;
			string sValue="0";
			// sValue starts as "0" and is parsed into an index, so a stored "1" selects the second
			// option.
			AppStart.get_user_key(AppStart.sLoginId,"frmysgl_batchaddlsx_addxz",ref sValue);
			lsx_addxz.SelectedIndex=Int32.Parse(sValue);
			isinit=false;

		}

		//小区
		public void Listcity()
		{
			city_id.Items.Clear();
			DataSet myds=new DataSet();
			// Readdata returns the row count. With no communities the method returns early,
			// leaving city_id empty and build_id untouched.
			int iNum=AppStart.DataResp.Readdata("select * from wg_city order by city_id",ref myds); 
			if(iNum<1) return;
			string stere_id="";
			for(int i=0;i<iNum;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				city_id.Items.Add(myds.Tables[0].Rows[i]["city_name"].ToString());
				// Only the first community's id is kept, matching SelectedIndex 0 below, so the
				// building list is loaded for that community.
				if (i==0)
				{
					stere_id=myds.Tables[0].Rows[i]["city_id"].ToString();
				}
			}
			city_id.SelectedIndex=0;
			build_id.Items.Clear();
			build_id.Items.Add("");
			if (stere_id!="")
			{
				DataSet myds1=new DataSet();
				// Single quotes are doubled so the id stays inside the SQL string literal.
				if (AppStart.DataResp.Readdata("select * from wg_building where city_id='"+stere_id.Replace("'","''")+"'",ref myds1)>0)
				{
					for(int i=0;i<myds1.Tables[0].Rows.Count;i++)
					{
						build_id.Items.Add(myds1.Tables[0].Rows[i]["wb_name"].ToString());
					}
				}
			}
		}
		public void ListFeeNo()
		{
			fee_no.Items.Clear();
			fee_no.Items.Add("");
			DataSet myds=new DataSet();
			// Only fee items with these fee_sffs, fee_type and fee_style values are offered,
			// ordered by fee_no.
			int iNum=AppStart.DataResp.Readdata("select * from wg_feeitem where fee_sffs='临时性' and fee_type in('普通费用', '附属建筑费用')  and fee_style in('02', '03', '04', '05') order by fee_no",ref myds); 
			// With no matching fee items only the blank entry remains and nothing is selected, so
			// BN_OK_Click rejects the form.
			if(iNum<1) return;
			for(int i=0;i<iNum;i++)
			{
				System.Windows.Forms.Application.DoEvents();
				fee_no.Items.Add(myds.Tables[0].Rows[i]["fee_name"].ToString());
			}
			fee_no.SelectedIndex=0;
		}

		private void city_id_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (isinit) return;
			DataSet myds=new DataSet();
			// The community is found by its displayed name, and the first matching row's id is
			// used for the buildings.
			int iNum=AppStart.DataResp.Readdata("select * from wg_city where city_name='"+this.city_id.Text.Replace("'","''")+"'",ref myds); 
			if(iNum<1) return;
			string stere_id=myds.Tables[0].Rows[0]["city_id"].ToString();
			this.build_id.Items.Clear();
			this.build_id.Items.Add("");
			if (stere_id!="")
			{
				DataSet myds1=new DataSet();
				if (AppStart.DataResp.Readdata("select * from wg_building where city_id='"+stere_id.Replace("'","''")+"'",ref myds1)>0)
				{
					for(int i=0;i<myds1.Tables[0].Rows.Count;i++)
					{
						this.build_id.Items.Add(myds1.Tables[0].Rows[i]["wb_name"].ToString());
					}
				}
			}
		}


		//三种状态
		private void ListStatus()
		{
			// Each list gets a blank entry at index 0 before AppStart.setsyslbcs is called with
			// that list's category name.
			user_status.Items.Clear();
			user_status.Items.Add("");
			AppStart.setsyslbcs("user_status",ref user_status);

            house_usage.Items.Clear();
            house_usage.Items.Add("");
            AppStart.setsyslbcs("house_usage", ref house_usage);

			wglx_id.Items.Clear();
			wglx_id.Items.Add("");
			AppStart.setsyslbcs("wglx_id",ref wglx_id);
		}

		/// <summary>
		/// An empty or whitespace svalue returns the picker to its blank look. Any other value is
		/// shown as yyyy-MM-dd from Basicfs.getdatetime, with isinit raised so the ValueChanged
		/// handler does not react.
		/// </summary>
		public void setdate_value(DateTimePicker dtpc,string svalue)
		{
			isinit=true;
			if(svalue.Trim()=="")
			{
				dtpc.Format=System.Windows.Forms.DateTimePickerFormat.Custom;
				dtpc.CustomFormat=" ";
				dtpc.Value=System.DateTime.FromOADate(0);
				dtpc.Text=string.Empty;
			}
			else
			{
				dtpc.Format=System.Windows.Forms.DateTimePickerFormat.Custom;
				dtpc.CustomFormat="yyyy-MM-dd";
				dtpc.Value=Basicfs.getdatetime(svalue);
			}
			isinit=false;
		}



		private void BN_Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		private void start_time_ValueChanged(object sender, System.EventArgs e)
		{
			if (isinit) return;
			// The user's first pick switches the format from the blank single space to yyyy-MM-dd,
			// so the chosen date becomes visible.
			start_time.Format=System.Windows.Forms.DateTimePickerFormat.Custom;
			start_time.CustomFormat="yyyy-MM-dd";
		}

		private void end_time_ValueChanged(object sender, System.EventArgs e)
		{
			if (isinit) return;
			end_time.Format=System.Windows.Forms.DateTimePickerFormat.Custom;
			end_time.CustomFormat="yyyy-MM-dd";
		}

		/// <summary>
		/// Resets the start date to its blank look through setdate_value.
		/// </summary>
		private void BN_clr_fee_startdate_Click(object sender, System.EventArgs e)
		{
			isinit=true;
			setdate_value(start_time,"");
			isinit=false;
		}

		private void buttonX1_Click(object sender, System.EventArgs e)
		{
			isinit=true;
			setdate_value(end_time,"");
			isinit=false;
		}

		private void BN_OK_Click(object sender, System.EventArgs e)
		{
			// The option index is saved before validation, so it is stored even when the form
			// stays open.
			AppStart.set_user_key(AppStart.sLoginId,"frmysgl_batchaddlsx_addxz",lsx_addxz.SelectedIndex.ToString());
			if (city_id.Text=="")
			{
				city_id.Focus();
				MessageBox.Show("请选择小区!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				// BN_OK carries DialogResult.OK. Resetting to None cancels the automatic close so
				// the user can correct the field.
				DialogResult=DialogResult.None;
				return;
			}
			if (fee_no.Text=="")
			{
				fee_no.Focus();
				MessageBox.Show("请选择收费项目!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				DialogResult=DialogResult.None;
				return;
			}
			//日期比较
			if (start_time.Text!="" && end_time.Text!="")
			{
				if (start_time.Value>end_time.Value)
				{
					start_time.Focus();
					MessageBox.Show("计费截止日期应大于计费起始日期!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					DialogResult=DialogResult.None;
					return;
				}
			}
			
			// Cancel keeps the dialog open. Otherwise the method ends and the OK result closes the
			// form.
			if (MessageBox.Show("请注意,即将生成所选条件的应收记录,确认吗?","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Cancel)
			{
				DialogResult=DialogResult.None;
				return;
			}



		}

		private void BN_help_Click(object sender, System.EventArgs e)
		{
			// OEM builds skip the help page. Elsewhere any exception from starting the help page
			// is caught and ignored.
			if (AppStart.is_oem)
			{
			}
			else
			{
				try
				{
					System.Diagnostics.Process.Start("http://www.pms-help.example/help/brasatro_ysfgl/thread-83-1-1.aspx");
				}
				catch
				{

				}
			}	
		}
		#endregion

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
            this.RM_SRVID = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.house_usage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lsx_addxz = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.end_time = new System.Windows.Forms.DateTimePicker();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.BN_clr_fee_startdate = new DevComponents.DotNetBar.ButtonX();
            this.start_time = new System.Windows.Forms.DateTimePicker();
            this.wglx_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.user_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.build_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.fee_no = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.BN_help = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Cancel.Location = new System.Drawing.Point(344, 238);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 106;
            this.BN_Cancel.Text = "取消";
            this.BN_Cancel.Click += new System.EventHandler(this.BN_Cancel_Click);
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(260, 238);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 105;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.RM_SRVID);
            this.groupPanel1.Controls.Add(this.labelX9);
            this.groupPanel1.Controls.Add(this.house_usage);
            this.groupPanel1.Controls.Add(this.labelX25);
            this.groupPanel1.Controls.Add(this.label2);
            this.groupPanel1.Controls.Add(this.label1);
            this.groupPanel1.Controls.Add(this.label11);
            this.groupPanel1.Controls.Add(this.lsx_addxz);
            this.groupPanel1.Controls.Add(this.labelX8);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.buttonX1);
            this.groupPanel1.Controls.Add(this.end_time);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.BN_clr_fee_startdate);
            this.groupPanel1.Controls.Add(this.start_time);
            this.groupPanel1.Controls.Add(this.wglx_id);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.user_status);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.build_id);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.city_id);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.fee_no);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(7, 7);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(413, 224);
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
            this.groupPanel1.TabIndex = 104;
            // 
            // RM_SRVID
            // 
            this.RM_SRVID.DisplayMember = "Text";
            this.RM_SRVID.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.RM_SRVID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RM_SRVID.FormattingEnabled = true;
            this.RM_SRVID.Location = new System.Drawing.Point(284, 113);
            this.RM_SRVID.Name = "RM_SRVID";
            this.RM_SRVID.Size = new System.Drawing.Size(112, 22);
            this.RM_SRVID.TabIndex = 155;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(220, 114);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(60, 21);
            this.labelX9.TabIndex = 154;
            this.labelX9.Text = "收费对象:";
            // 
            // house_usage
            // 
            this.house_usage.DisplayMember = "Text";
            this.house_usage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_usage.FormattingEnabled = true;
            this.house_usage.Location = new System.Drawing.Point(284, 47);
            this.house_usage.Name = "house_usage";
            this.house_usage.Size = new System.Drawing.Size(112, 22);
            this.house_usage.TabIndex = 152;
            // 
            // labelX25
            // 
            this.labelX25.BackColor = System.Drawing.Color.Transparent;
            this.labelX25.Location = new System.Drawing.Point(220, 48);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(60, 20);
            this.labelX25.TabIndex = 153;
            this.labelX25.Text = "房间类型:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(82, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 151;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(82, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 150;
            this.label1.Text = "*";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(82, 186);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 149;
            this.label11.Text = "*";
            // 
            // lsx_addxz
            // 
            this.lsx_addxz.DisplayMember = "Text";
            this.lsx_addxz.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lsx_addxz.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lsx_addxz.FormattingEnabled = true;
            this.lsx_addxz.Location = new System.Drawing.Point(99, 182);
            this.lsx_addxz.Name = "lsx_addxz";
            this.lsx_addxz.Size = new System.Drawing.Size(112, 22);
            this.lsx_addxz.TabIndex = 148;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(8, 184);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(60, 21);
            this.labelX8.TabIndex = 147;
            this.labelX8.Text = "选项:";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(8, 147);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(86, 21);
            this.labelX7.TabIndex = 146;
            this.labelX7.Text = "计费截止日期:";
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.Location = new System.Drawing.Point(194, 145);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(20, 22);
            this.buttonX1.TabIndex = 145;
            this.buttonX1.Text = "清";
            this.buttonX1.Click += new System.EventHandler(this.buttonX1_Click);
            // 
            // end_time
            // 
            this.end_time.CustomFormat = "yyyy-MM-dd";
            this.end_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.end_time.Location = new System.Drawing.Point(99, 147);
            this.end_time.Name = "end_time";
            this.end_time.Size = new System.Drawing.Size(92, 21);
            this.end_time.TabIndex = 144;
            this.end_time.ValueChanged += new System.EventHandler(this.end_time_ValueChanged);
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(8, 114);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(86, 21);
            this.labelX6.TabIndex = 143;
            this.labelX6.Text = "计费开始日期:";
            // 
            // BN_clr_fee_startdate
            // 
            this.BN_clr_fee_startdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_clr_fee_startdate.Location = new System.Drawing.Point(194, 113);
            this.BN_clr_fee_startdate.Name = "BN_clr_fee_startdate";
            this.BN_clr_fee_startdate.Size = new System.Drawing.Size(20, 22);
            this.BN_clr_fee_startdate.TabIndex = 142;
            this.BN_clr_fee_startdate.Text = "清";
            this.BN_clr_fee_startdate.Click += new System.EventHandler(this.BN_clr_fee_startdate_Click);
            // 
            // start_time
            // 
            this.start_time.CustomFormat = "yyyy-MM-dd";
            this.start_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.start_time.Location = new System.Drawing.Point(99, 114);
            this.start_time.Name = "start_time";
            this.start_time.Size = new System.Drawing.Size(92, 21);
            this.start_time.TabIndex = 141;
            this.start_time.ValueChanged += new System.EventHandler(this.start_time_ValueChanged);
            // 
            // wglx_id
            // 
            this.wglx_id.DisplayMember = "Text";
            this.wglx_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.wglx_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wglx_id.FormattingEnabled = true;
            this.wglx_id.Location = new System.Drawing.Point(284, 79);
            this.wglx_id.Name = "wglx_id";
            this.wglx_id.Size = new System.Drawing.Size(112, 22);
            this.wglx_id.TabIndex = 100;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(220, 81);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 21);
            this.labelX4.TabIndex = 99;
            this.labelX4.Text = "客户类型:";
            // 
            // user_status
            // 
            this.user_status.DisplayMember = "Text";
            this.user_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user_status.FormattingEnabled = true;
            this.user_status.Location = new System.Drawing.Point(99, 79);
            this.user_status.Name = "user_status";
            this.user_status.Size = new System.Drawing.Size(112, 22);
            this.user_status.TabIndex = 98;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(8, 81);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 21);
            this.labelX1.TabIndex = 97;
            this.labelX1.Text = "房间状态:";
            // 
            // build_id
            // 
            this.build_id.DisplayMember = "Text";
            this.build_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.build_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.build_id.FormattingEnabled = true;
            this.build_id.Location = new System.Drawing.Point(284, 12);
            this.build_id.Name = "build_id";
            this.build_id.Size = new System.Drawing.Size(112, 22);
            this.build_id.TabIndex = 95;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(220, 14);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(60, 21);
            this.labelX5.TabIndex = 94;
            this.labelX5.Text = "楼宇:";
            // 
            // city_id
            // 
            this.city_id.DisplayMember = "Text";
            this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.city_id.FormattingEnabled = true;
            this.city_id.Location = new System.Drawing.Point(99, 12);
            this.city_id.Name = "city_id";
            this.city_id.Size = new System.Drawing.Size(112, 22);
            this.city_id.TabIndex = 93;
            this.city_id.SelectedIndexChanged += new System.EventHandler(this.city_id_SelectedIndexChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(8, 14);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 21);
            this.labelX3.TabIndex = 92;
            this.labelX3.Text = "小区:";
            // 
            // fee_no
            // 
            this.fee_no.DisplayMember = "Text";
            this.fee_no.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_no.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_no.FormattingEnabled = true;
            this.fee_no.Location = new System.Drawing.Point(99, 46);
            this.fee_no.Name = "fee_no";
            this.fee_no.Size = new System.Drawing.Size(112, 22);
            this.fee_no.TabIndex = 91;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(8, 48);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 21);
            this.labelX2.TabIndex = 90;
            this.labelX2.Text = "收费项目:";
            // 
            // BN_help
            // 
            this.BN_help.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_help.Image = global::BrasaTro.Properties.Resources.win_help;
            this.BN_help.Location = new System.Drawing.Point(175, 238);
            this.BN_help.Name = "BN_help";
            this.BN_help.Size = new System.Drawing.Size(75, 23);
            this.BN_help.TabIndex = 120;
            this.BN_help.Text = "帮助";
            this.BN_help.Click += new System.EventHandler(this.BN_help_Click);
            // 
            // frmysgl_batchaddlsx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 274);
            this.Controls.Add(this.BN_help);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmysgl_batchaddlsx";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "批量添加应收记录(临时性)";
            this.Load += new System.EventHandler(this.frmysgl_batchaddlsx_Load);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		
	}
}
