/*
 * A dialog for editing the parameters of one fee item, with a 确定 button and a 取消 button. The
 * constructor fills every drop-down, some from fixed lists and some from the wg_city, wg_feestyle
 * and wg_meterlx tables through AppStart.DataResp. The OK click handler then checks the entries
 * and keeps the dialog open when a check fails. The input controls are public fields, so code
 * outside the form can set and read them.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrasaTro
{
	public class frmwglxfeexg : Form
	{
		private DevComponents.DotNetBar.ButtonX BN_Cancel;
		private DevComponents.DotNetBar.ButtonX BN_OK;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
		private DevComponents.DotNetBar.LabelX labelX4;
		private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.LabelX labelX10;
		private DevComponents.DotNetBar.LabelX labelX12;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.LabelX labelX3;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.LabelX labelX11;
		private DevComponents.DotNetBar.LabelX labelX7;
		private DevComponents.DotNetBar.LabelX labelX8;
		private DevComponents.DotNetBar.LabelX labelX22;
		public DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
		public DevComponents.DotNetBar.Controls.TextBoxX wglx_name;
		private DevComponents.DotNetBar.LabelX labelX6;
		public DevComponents.DotNetBar.Controls.ComboBoxEx feetype;
		public DevComponents.DotNetBar.Controls.TextBoxX fee_calgs;
		public DevComponents.DotNetBar.Controls.TextBoxX fee_name;
		public DevComponents.DotNetBar.Controls.ComboBoxEx ml_id;
		public DevComponents.DotNetBar.Controls.ComboBoxEx feestyle;
		public DevComponents.DotNetBar.Controls.ComboBoxEx t_printindex;
		public DevComponents.DotNetBar.Controls.TextBoxX fee_price;
		public DevComponents.DotNetBar.Controls.ComboBoxEx fee_sffs;
		public DevComponents.DotNetBar.Controls.ComboBoxEx fee_zq;
		public DevComponents.DotNetBar.Controls.ComboBoxEx fee_zqdw;
		public DevComponents.DotNetBar.Controls.TextBoxX fee_znjbl;
		private DevComponents.DotNetBar.LabelX labelX9;
		public DevComponents.DotNetBar.Controls.ComboBoxEx fee_dotsize;
		private DevComponents.DotNetBar.LabelX labelX13;
		/// <summary>
		/// Filled in the constructor with wg_feestyle rows in fee_style_no order. The feestyle
		/// items are added in the same order, so an item's index matches its row.
		/// </summary>
		private DataSet dsfee_style = new DataSet();
		private System.ComponentModel.IContainer components = null;

		public frmwglxfeexg()
		{
			InitializeComponent();

			// Refreshed first because list_city inserts this value directly into its IN (...)
			// clause.
			AppStart.access_valid_cities=Dataapps.get_access_valid_cities();
			list_city();
			feetype.Items.Clear();
			// The leading empty item gives the combo a blank choice. fee_zq, fee_zqdw, ml_id and
			// t_printindex are built the same way.
			this.feetype.Items.Add("");
			this.feetype.Items.Add("普通费用");
			this.feetype.Items.Add("附属建筑费用");
			this.feetype.Items.Add("押金");
			this.feetype.Items.Add("预收款");
			this.fee_zq.Items.Clear();
			this.fee_zq.Items.Add("");
			// After the blank at index 0, items "1" to "50" follow, so the index of each item
			// equals its period count.
			for(int i=1;i<=50;i++)
			{
				this.fee_zq.Items.Add(i.ToString());
			}
			fee_zqdw.Items.Clear();
			this.fee_zqdw.Items.Add("");
			this.fee_zqdw.Items.Add("日");
			this.fee_zqdw.Items.Add("月");
			fee_sffs.Items.Clear();
			this.fee_sffs.Items.Add("周期性");
			this.fee_sffs.Items.Add("临时性");
			feestyle.Items.Clear();
			// Readdata returns a row count, and the rows are read only when that count is
			// positive. With no rows, feestyle has no items at all, not even a blank.
			if(AppStart.DataResp.Readdata("select * from wg_feestyle order by fee_style_no",ref dsfee_style)>0)
			{
				for(int i=0;i<dsfee_style.Tables[0].Rows.Count;i++)
				{
					feestyle.Items.Add(dsfee_style.Tables[0].Rows[i]["fee_style_name"].ToString());
				}
			}
			ml_id.Items.Clear();
			this.ml_id.Items.Add("");
			DataSet dsb=new DataSet();
			// The returned count is used directly as the loop bound over Tables[0].Rows.
			int t_count=AppStart.DataResp.Readdata("select * from wg_meterlx where ml_status='1'",ref dsb);
			if(t_count>0)
			{
				for(int i=0;i<t_count;i++)
				{
					ml_id.Items.Add(dsb.Tables[0].Rows[i]["ml_id"].ToString());
				}
			}
			// Index 0 always exists because the blank item was added above, so this selects the
			// blank.
			ml_id.SelectedIndex=0;
			t_printindex.Items.Clear();
			t_printindex.Items.Add("");
			// Adds 21 entries for 0 through 20, each passed through Basicfs.fsLen, after the blank
			// item.
			for(int i=0;i<=20;i++)
			{
				t_printindex.Items.Add(Basicfs.fsLen(2,"0",i.ToString()));
			}
			this.fee_dotsize.Items.Add("元");
			this.fee_dotsize.Items.Add("角");
			this.fee_dotsize.Items.Add("分");
		}

		private void frmwglxfeexg_Load(object sender, System.EventArgs e)
		{
			// Enter triggers BN_OK and Esc triggers BN_Cancel.
			this.AcceptButton=this.BN_OK;
			this.CancelButton=this.BN_Cancel;
		}

        /// <summary>
        /// With zero rows it returns and leaves city_id empty with nothing selected. Otherwise it
        /// lists city names in city_id order and selects the first.
        /// </summary>
        private void list_city()
        {
            this.city_id.Items.Clear();
            DataSet ds3 = new DataSet();
            int t_count = AppStart.DataResp.Readdata(
                string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities), ref ds3);
            if(t_count<1)return;
            int i;
            for (i = 0; i < t_count; i++)
            {
                city_id.Items.Add(ds3.Tables[0].Rows[i]["city_name"].ToString());
            }
            if(i>0)this.city_id.SelectedIndex = 0;
        }
        /// <summary>
        /// Doubles single quotes before building the query. It returns "" for a null name, for no
        /// match and also when two or more rows share the name, because only a count of exactly 1
        /// passes.
        /// </summary>
        private string get_cityid(string scity_name)
        {
            DataSet ds3 = new DataSet();
            string safe_name = scity_name == null ? "" : scity_name.Replace("'", "''");
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + safe_name + "'",
                ref ds3) != 1) return "";
            return ds3.Tables[0].Rows[0]["city_id"].ToString();
        }

		/// <summary>
		/// BN_OK's DialogResult is OK, so the dialog closes after this handler unless a check sets
		/// DialogResult to None. Checks run in this order: name, price, numeric price, print order,
		/// cycle fields, formula. All but the last return at the first failure.
		/// </summary>
		private void BN_OK_Click(object sender, System.EventArgs e)
		{
			if(this.fee_name.Text=="")
			{
				MessageBox.Show("请输入项目名称!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				this.DialogResult=DialogResult.None;
				return;
			}
			if(this.fee_price.Text=="")
			{
				MessageBox.Show("请输入价格!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				this.DialogResult=DialogResult.None;
				return;
			}
			try
			{
				// Any parse exception, such as for "12.5a", is treated as a bad price. The parsed
				// value is discarded.
				decimal.Parse(this.fee_price.Text);
			}
			catch
			{
				MessageBox.Show("价格填写错误,请检查!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				this.DialogResult=DialogResult.None;
				return;
			}
			if(this.t_printindex.Text=="")
			{
				MessageBox.Show("请选择打印序号!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				this.DialogResult=DialogResult.None;
				return;
			}
			// Only "周期性" requires a period count and a unit. Any other charging mode blanks both
			// fields.
			if(this.fee_sffs.Text=="周期性")
			{
				if(this.fee_zq.Text=="")
				{
					MessageBox.Show("请选择收费周期数!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					this.DialogResult=DialogResult.None;
					return;
				}
				if(this.fee_zqdw.Text=="")
				{
					MessageBox.Show("请选择收费周期单位!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					this.DialogResult=DialogResult.None;
					return;
				}
			}
			else
			{
				this.fee_zq.Text="";
				this.fee_zqdw.Text="";
			}
			// A formula is required exactly when the fee style is "公式计费" and is forbidden
			// otherwise. No return is needed because this is the last check.
			if(this.feestyle.Text=="公式计费")
			{
				if(this.fee_calgs.Text=="")
				{
					MessageBox.Show("计费方式为公式计费时,需要填写计算公式,请检查!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					this.DialogResult=DialogResult.None;
				}
			}
			else
			{
				if (this.fee_calgs.Text != "")
				{
					MessageBox.Show("非公式计费不要填写公式,请检查!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
					this.DialogResult=DialogResult.None;
				}
			}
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
			this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.labelX22 = new DevComponents.DotNetBar.LabelX();
			this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.wglx_name = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.fee_name = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX6 = new DevComponents.DotNetBar.LabelX();
			this.fee_zqdw = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX8 = new DevComponents.DotNetBar.LabelX();
			this.fee_zq = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX7 = new DevComponents.DotNetBar.LabelX();
			this.fee_sffs = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX11 = new DevComponents.DotNetBar.LabelX();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.t_printindex = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.fee_price = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.ml_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX12 = new DevComponents.DotNetBar.LabelX();
			this.labelX5 = new DevComponents.DotNetBar.LabelX();
			this.feestyle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.feetype = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX4 = new DevComponents.DotNetBar.LabelX();
			this.fee_calgs = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX10 = new DevComponents.DotNetBar.LabelX();
			this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
			this.BN_OK = new DevComponents.DotNetBar.ButtonX();
			this.fee_znjbl = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.labelX9 = new DevComponents.DotNetBar.LabelX();
			this.fee_dotsize = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX13 = new DevComponents.DotNetBar.LabelX();
			this.groupPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupPanel2
			// 
			this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
			this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel2.Controls.Add(this.fee_znjbl);
			this.groupPanel2.Controls.Add(this.labelX9);
			this.groupPanel2.Controls.Add(this.fee_dotsize);
			this.groupPanel2.Controls.Add(this.labelX13);
			this.groupPanel2.Controls.Add(this.labelX22);
			this.groupPanel2.Controls.Add(this.city_id);
			this.groupPanel2.Controls.Add(this.wglx_name);
			this.groupPanel2.Controls.Add(this.labelX2);
			this.groupPanel2.Controls.Add(this.fee_name);
			this.groupPanel2.Controls.Add(this.labelX6);
			this.groupPanel2.Controls.Add(this.fee_zqdw);
			this.groupPanel2.Controls.Add(this.labelX8);
			this.groupPanel2.Controls.Add(this.fee_zq);
			this.groupPanel2.Controls.Add(this.labelX7);
			this.groupPanel2.Controls.Add(this.fee_sffs);
			this.groupPanel2.Controls.Add(this.labelX11);
			this.groupPanel2.Controls.Add(this.labelX3);
			this.groupPanel2.Controls.Add(this.t_printindex);
			this.groupPanel2.Controls.Add(this.fee_price);
			this.groupPanel2.Controls.Add(this.labelX1);
			this.groupPanel2.Controls.Add(this.ml_id);
			this.groupPanel2.Controls.Add(this.labelX12);
			this.groupPanel2.Controls.Add(this.labelX5);
			this.groupPanel2.Controls.Add(this.feestyle);
			this.groupPanel2.Controls.Add(this.feetype);
			this.groupPanel2.Controls.Add(this.labelX4);
			this.groupPanel2.Controls.Add(this.fee_calgs);
			this.groupPanel2.Controls.Add(this.labelX10);
			this.groupPanel2.DrawTitleBox = false;
			this.groupPanel2.Location = new System.Drawing.Point(8, 8);
			this.groupPanel2.Name = "groupPanel2";
			this.groupPanel2.Size = new System.Drawing.Size(444, 260);
			this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackColor2;
			this.groupPanel2.Style.BackColorGradientAngle = 90;
			this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackColor;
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
			this.groupPanel2.TabIndex = 92;
			// 
			// labelX22
			// 
			this.labelX22.BackColor = System.Drawing.Color.Transparent;
			this.labelX22.Location = new System.Drawing.Point(12, 6);
			this.labelX22.Name = "labelX22";
			this.labelX22.Size = new System.Drawing.Size(60, 23);
			this.labelX22.TabIndex = 106;
			this.labelX22.Text = "所在小区:";
			// 
			// city_id
			// 
			this.city_id.DisplayMember = "Text";
			this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.city_id.Enabled = false;
			this.city_id.FormattingEnabled = true;
			this.city_id.Location = new System.Drawing.Point(84, 6);
			this.city_id.Name = "city_id";
			this.city_id.Size = new System.Drawing.Size(118, 22);
			this.city_id.TabIndex = 107;
			// 
			// wglx_name
			// 
			this.wglx_name.Border.Class = "TextBoxBorder";
			this.wglx_name.Enabled = false;
			this.wglx_name.Location = new System.Drawing.Point(285, 7);
			this.wglx_name.Name = "wglx_name";
			this.wglx_name.Size = new System.Drawing.Size(131, 21);
			this.wglx_name.TabIndex = 105;
			// 
			// labelX2
			// 
			this.labelX2.BackColor = System.Drawing.Color.Transparent;
			this.labelX2.Location = new System.Drawing.Point(12, 120);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(60, 20);
			this.labelX2.TabIndex = 84;
			this.labelX2.Text = "项目名称:";
			// 
			// fee_name
			// 
			this.fee_name.Border.Class = "TextBoxBorder";
			this.fee_name.Location = new System.Drawing.Point(84, 118);
			this.fee_name.MaxLength = 50;
			this.fee_name.Name = "fee_name";
			this.fee_name.Size = new System.Drawing.Size(118, 21);
			this.fee_name.TabIndex = 85;
			// 
			// labelX6
			// 
			this.labelX6.BackColor = System.Drawing.Color.Transparent;
			this.labelX6.Location = new System.Drawing.Point(208, 6);
			this.labelX6.Name = "labelX6";
			this.labelX6.Size = new System.Drawing.Size(60, 23);
			this.labelX6.TabIndex = 104;
			this.labelX6.Text = "客户类型:";
			// 
			// fee_zqdw
			// 
			this.fee_zqdw.DisplayMember = "Text";
			this.fee_zqdw.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.fee_zqdw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fee_zqdw.Enabled = false;
			this.fee_zqdw.FormattingEnabled = true;
			this.fee_zqdw.Location = new System.Drawing.Point(84, 90);
			this.fee_zqdw.Name = "fee_zqdw";
			this.fee_zqdw.Size = new System.Drawing.Size(118, 22);
			this.fee_zqdw.TabIndex = 103;
			// 
			// labelX8
			// 
			this.labelX8.BackColor = System.Drawing.Color.Transparent;
			this.labelX8.Location = new System.Drawing.Point(12, 90);
			this.labelX8.Name = "labelX8";
			this.labelX8.Size = new System.Drawing.Size(60, 20);
			this.labelX8.TabIndex = 102;
			this.labelX8.Text = "计费单位:";
			// 
			// fee_zq
			// 
			this.fee_zq.DisplayMember = "Text";
			this.fee_zq.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.fee_zq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fee_zq.FormattingEnabled = true;
			this.fee_zq.Location = new System.Drawing.Point(285, 116);
			this.fee_zq.Name = "fee_zq";
			this.fee_zq.Size = new System.Drawing.Size(131, 22);
			this.fee_zq.TabIndex = 101;
			// 
			// labelX7
			// 
			this.labelX7.BackColor = System.Drawing.Color.Transparent;
			this.labelX7.Location = new System.Drawing.Point(208, 119);
			this.labelX7.Name = "labelX7";
			this.labelX7.Size = new System.Drawing.Size(75, 20);
			this.labelX7.TabIndex = 100;
			this.labelX7.Text = "计费周期数:";
			// 
			// fee_sffs
			// 
			this.fee_sffs.DisplayMember = "Text";
			this.fee_sffs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.fee_sffs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fee_sffs.Enabled = false;
			this.fee_sffs.FormattingEnabled = true;
			this.fee_sffs.Location = new System.Drawing.Point(285, 34);
			this.fee_sffs.Name = "fee_sffs";
			this.fee_sffs.Size = new System.Drawing.Size(131, 22);
			this.fee_sffs.TabIndex = 99;
			// 
			// labelX11
			// 
			this.labelX11.BackColor = System.Drawing.Color.Transparent;
			this.labelX11.Location = new System.Drawing.Point(208, 36);
			this.labelX11.Name = "labelX11";
			this.labelX11.Size = new System.Drawing.Size(60, 20);
			this.labelX11.TabIndex = 98;
			this.labelX11.Text = "收费方式:";
			// 
			// labelX3
			// 
			this.labelX3.BackColor = System.Drawing.Color.Transparent;
			this.labelX3.Location = new System.Drawing.Point(12, 145);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new System.Drawing.Size(60, 20);
			this.labelX3.TabIndex = 94;
			this.labelX3.Text = "价格:";
			// 
			// t_printindex
			// 
			this.t_printindex.DisplayMember = "Text";
			this.t_printindex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.t_printindex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.t_printindex.FormattingEnabled = true;
			this.t_printindex.Location = new System.Drawing.Point(285, 141);
			this.t_printindex.Name = "t_printindex";
			this.t_printindex.Size = new System.Drawing.Size(131, 22);
			this.t_printindex.TabIndex = 97;
			// 
			// fee_price
			// 
			this.fee_price.Border.Class = "TextBoxBorder";
			this.fee_price.Location = new System.Drawing.Point(84, 142);
			this.fee_price.MaxLength = 50;
			this.fee_price.Name = "fee_price";
			this.fee_price.Size = new System.Drawing.Size(118, 21);
			this.fee_price.TabIndex = 95;
			// 
			// labelX1
			// 
			this.labelX1.BackColor = System.Drawing.Color.Transparent;
			this.labelX1.Location = new System.Drawing.Point(208, 145);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(60, 20);
			this.labelX1.TabIndex = 96;
			this.labelX1.Text = "打印次序";
			// 
			// ml_id
			// 
			this.ml_id.DisplayMember = "Text";
			this.ml_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.ml_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ml_id.Enabled = false;
			this.ml_id.FormattingEnabled = true;
			this.ml_id.Location = new System.Drawing.Point(285, 62);
			this.ml_id.Name = "ml_id";
			this.ml_id.Size = new System.Drawing.Size(131, 22);
			this.ml_id.TabIndex = 93;
			// 
			// labelX12
			// 
			this.labelX12.BackColor = System.Drawing.Color.Transparent;
			this.labelX12.Location = new System.Drawing.Point(208, 63);
			this.labelX12.Name = "labelX12";
			this.labelX12.Size = new System.Drawing.Size(60, 20);
			this.labelX12.TabIndex = 92;
			this.labelX12.Text = "表计类型:";
			// 
			// labelX5
			// 
			this.labelX5.BackColor = System.Drawing.Color.Transparent;
			this.labelX5.Location = new System.Drawing.Point(12, 63);
			this.labelX5.Name = "labelX5";
			this.labelX5.Size = new System.Drawing.Size(60, 20);
			this.labelX5.TabIndex = 90;
			this.labelX5.Text = "计费方式:";
			// 
			// feestyle
			// 
			this.feestyle.DisplayMember = "Text";
			this.feestyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.feestyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.feestyle.Enabled = false;
			this.feestyle.FormattingEnabled = true;
			this.feestyle.Location = new System.Drawing.Point(84, 62);
			this.feestyle.Name = "feestyle";
			this.feestyle.Size = new System.Drawing.Size(118, 22);
			this.feestyle.TabIndex = 91;
			// 
			// feetype
			// 
			this.feetype.DisplayMember = "Text";
			this.feetype.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.feetype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.feetype.Enabled = false;
			this.feetype.FormattingEnabled = true;
			this.feetype.Location = new System.Drawing.Point(84, 34);
			this.feetype.Name = "feetype";
			this.feetype.Size = new System.Drawing.Size(118, 22);
			this.feetype.TabIndex = 89;
			// 
			// labelX4
			// 
			this.labelX4.BackColor = System.Drawing.Color.Transparent;
			this.labelX4.Location = new System.Drawing.Point(12, 36);
			this.labelX4.Name = "labelX4";
			this.labelX4.Size = new System.Drawing.Size(60, 20);
			this.labelX4.TabIndex = 88;
			this.labelX4.Text = "计费类型:";
			// 
			// fee_calgs
			// 
			this.fee_calgs.Border.Class = "TextBoxBorder";
			this.fee_calgs.Location = new System.Drawing.Point(84, 197);
			this.fee_calgs.MaxLength = 500;
			this.fee_calgs.Multiline = true;
			this.fee_calgs.Name = "fee_calgs";
			this.fee_calgs.Size = new System.Drawing.Size(332, 55);
			this.fee_calgs.TabIndex = 87;
			// 
			// labelX10
			// 
			this.labelX10.BackColor = System.Drawing.Color.Transparent;
			this.labelX10.Location = new System.Drawing.Point(12, 196);
			this.labelX10.Name = "labelX10";
			this.labelX10.Size = new System.Drawing.Size(60, 20);
			this.labelX10.TabIndex = 86;
			this.labelX10.Text = "计算公式:";
			// 
			// BN_Cancel
			// 
			this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.win_close;
			this.BN_Cancel.Location = new System.Drawing.Point(375, 274);
			this.BN_Cancel.Name = "BN_Cancel";
			this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
			this.BN_Cancel.TabIndex = 94;
			this.BN_Cancel.Text = "取消";
			// 
			// BN_OK
			// 
			this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
			this.BN_OK.Location = new System.Drawing.Point(291, 274);
			this.BN_OK.Name = "BN_OK";
			this.BN_OK.Size = new System.Drawing.Size(75, 23);
			this.BN_OK.TabIndex = 93;
			this.BN_OK.Text = "确定";
			this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
			// 
			// fee_znjbl
			// 
			this.fee_znjbl.Border.Class = "TextBoxBorder";
			this.fee_znjbl.Location = new System.Drawing.Point(285, 170);
			this.fee_znjbl.MaxLength = 50;
			this.fee_znjbl.Name = "fee_znjbl";
			this.fee_znjbl.Size = new System.Drawing.Size(131, 21);
			this.fee_znjbl.TabIndex = 119;
			// 
			// labelX9
			// 
			this.labelX9.BackColor = System.Drawing.Color.Transparent;
			this.labelX9.Location = new System.Drawing.Point(208, 170);
			this.labelX9.Name = "labelX9";
			this.labelX9.Size = new System.Drawing.Size(55, 20);
			this.labelX9.TabIndex = 118;
			this.labelX9.Text = "滞纳金率";
			// 
			// fee_dotsize
			// 
			this.fee_dotsize.DisplayMember = "Text";
			this.fee_dotsize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.fee_dotsize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fee_dotsize.FormattingEnabled = true;
			this.fee_dotsize.Location = new System.Drawing.Point(84, 169);
			this.fee_dotsize.Name = "fee_dotsize";
			this.fee_dotsize.Size = new System.Drawing.Size(116, 22);
			this.fee_dotsize.TabIndex = 121;
			// 
			// labelX13
			// 
			this.labelX13.BackColor = System.Drawing.Color.Transparent;
			this.labelX13.Location = new System.Drawing.Point(10, 171);
			this.labelX13.Name = "labelX13";
			this.labelX13.Size = new System.Drawing.Size(55, 20);
			this.labelX13.TabIndex = 120;
			this.labelX13.Text = "计费精度";
			// 
			// frmwglxfeexg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(461, 304);
			this.Controls.Add(this.BN_Cancel);
			this.Controls.Add(this.BN_OK);
			this.Controls.Add(this.groupPanel2);
			this.Name = "frmwglxfeexg";
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "修改收费项目参数";
			this.ShowIcon = false;
			this.Load += new System.EventHandler(this.frmwglxfeexg_Load);
			this.groupPanel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
