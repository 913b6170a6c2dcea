/*
 * Implements a modal dialog for entering one fee item. The constructor fills the drop-down lists,
 * partly from the wg_feestyle and wg_meterlx tables. Three SelectedIndexChanged handlers enable,
 * disable and clear dependent fields such as the cycle, meter type and formula. BN_OK_Click checks
 * the fields in a fixed order, and on the first failure it sets DialogResult to None so the dialog
 * stays open. The input controls and xgmode are public fields, and xgmode selects which of two
 * groups of checks runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
	/// <summary>
	/// frmfeeitemwh 的摘要说明。
	/// </summary>
	public class frmfeeitemwh : System.Windows.Forms.Form
	{
		private DevComponents.DotNetBar.ButtonX BN_Cancel;
		private DevComponents.DotNetBar.ButtonX BN_OK;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private DevComponents.DotNetBar.LabelX labelX10;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_no;
		private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX2;
		private DevComponents.DotNetBar.LabelX labelX6;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.LabelX labelX11;
		private DevComponents.DotNetBar.LabelX labelX7;
		private DevComponents.DotNetBar.LabelX labelX12;
		private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX8;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		public DevComponents.DotNetBar.Controls.TextBoxX fee_price;
		public DevComponents.DotNetBar.Controls.TextBoxX fee_name;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fee_dw;
        public DevComponents.DotNetBar.Controls.ComboBoxEx feestyle;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fee_sffs;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fee_zq;
        public DevComponents.DotNetBar.Controls.ComboBoxEx ml_id;
		public DevComponents.DotNetBar.Controls.ComboBoxEx feetype;
		public DevComponents.DotNetBar.Controls.TextBoxX fee_calgs;
		public DevComponents.DotNetBar.Controls.ComboBoxEx fee_zqdw;
		public DevComponents.DotNetBar.Controls.TextBoxX fee_znjbl;
		private DevComponents.DotNetBar.LabelX labelX9;
		public DevComponents.DotNetBar.Controls.ComboBoxEx fee_dotsize;
		private DevComponents.DotNetBar.LabelX labelX13;
		private System.Windows.Forms.Label label6;
        /// <summary>
        /// BN_OK_Click tests only the values 0 and 1: 0 requires a 4-character item code, and 1
        /// runs the duplicate name and meter-type queries against wg_feeitem. Any other value skips
        /// both groups.
        /// </summary>
        public int xgmode = 0;

		/// <summary>
		/// Filled once in the constructor, where the fee_style_name of each row becomes a feestyle
		/// entry in fee_style_no order.
		/// </summary>
		private System.Data.DataSet dsfee_style = new System.Data.DataSet ();
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmfeeitemwh()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// The leading empty entry lets the list start with nothing chosen, which BN_OK_Click
			// rejects. The other entries are compared as literal strings in
			// feetype_SelectedIndexChanged, so their text must match there.
			this.feetype .Items.Clear ();
			this.feetype .Items.Add ("");
			this.feetype .Items.Add ("普通费用");
			this.feetype .Items.Add ("押金");
			this.feetype .Items.Add ("预收款");
	
			this.fee_zq .Items.Clear ();
			this.fee_zq .Items.Add ("");
			// Adds cycle counts "1" to "50" after the empty entry.
			for(int i=1; i<=50; i++)
			{
				this.fee_zq .Items.Add (i.ToString ());
			}


			this.fee_zqdw .Items.Clear ();
			this.fee_zqdw .Items.Add ("");
			this.fee_zqdw .Items.Add ("日");
			this.fee_zqdw .Items.Add ("月");

			// No empty entry here, and the two strings are compared literally in the handlers and
			// in validation.
			this.fee_sffs .Items.Clear ();
			this.fee_sffs .Items.Add ("周期性");
			this.fee_sffs .Items.Add ("临时性");

			this.feestyle .Items.Clear ();
			// Readdata returns a record count, and rows are read only when it is above zero. With
			// no styles the list stays empty, its Text is "", and the check in BN_OK_Click stops
			// the save.
			if(AppStart.DataResp.Readdata("select * from wg_feestyle order by fee_style_no",ref dsfee_style)>0)
			{
				for(int jj=0; jj<dsfee_style.Tables[0].Rows.Count; jj++)
				{
					this.feestyle .Items.Add (dsfee_style.Tables[0].Rows[jj]["fee_style_name"].ToString ());
				}
			}

			this.ml_id .Items.Clear ();
			this.ml_id.Items.Add("");
			DataSet dscj =new DataSet();
			int rec =AppStart.DataResp.Readdata("select * from wg_meterlx where ml_status='1'",ref dscj);
			if(rec >0)
			{
				// The loop bound is the count returned by Readdata, not Rows.Count of the table.
				for(int jj=0; jj<rec; jj++)
				{
					this.ml_id .Items.Add (dscj.Tables[0].Rows[jj]["ml_id"].ToString ());
				}
			}
            // Index 0 is the empty entry added above, so no meter type starts selected.
            this.ml_id.SelectedIndex = 0;
			// fee_dw is not a DropDownList, so text typed outside these units is also accepted.
			this.fee_dw .Items.Add ("");
			this.fee_dw .Items.Add("KW/h");
			this.fee_dw .Items.Add("M2");
			this.fee_dw .Items.Add("M3");
			this.fee_dw .Items.Add("户");
			this.fee_dw .Items.Add("吨");

			// No empty entry and no preselection, so Text stays "" until the user picks one, and
			// the precision check then fails.
			this.fee_dotsize.Items.Add ("元");
			this.fee_dotsize.Items.Add ("角");
			this.fee_dotsize.Items.Add ("分");
		}

		private void frmfeeitemwh_Load(object sender, System.EventArgs e)
		{
			// Enter clicks BN_OK and Esc clicks BN_Cancel, whose designer DialogResult is Cancel.
			this.AcceptButton = this.BN_OK;
			this.CancelButton =this.BN_Cancel; 
		}


		/// <summary>
		/// Each failed check focuses the field, shows a message and resets DialogResult to None.
		/// This overrides the OK result set on BN_OK, so the form does not close.
		/// </summary>
		private void BN_OK_Click(object sender, System.EventArgs e)
		{
			if(this.fee_no.Text == "")
			{
                this.fee_no.Focus();
                MessageBox.Show("请输入项目编号!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = DialogResult.None;
				return;
            }

            // Length counts characters, so "0001" passes and "1" or "00001" fail.
            if (this.xgmode == 0)
            {
                if (this.fee_no.Text.Length != 4)
                {
                    this.fee_no.Focus();
                    MessageBox.Show("项目编号应该长度为4,例如 0001、0002、0003 等!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
			if(this.fee_name.Text == "")
			{
                this.fee_name.Focus();
                MessageBox.Show("请输入项目名称!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = DialogResult.None;
				return;
            }

			if(this.fee_price.Text =="")
			{
                this.fee_price.Focus();
                MessageBox.Show("请输入价格!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = DialogResult.None;
				return;
            }
			try
			{
				// Parses only to validate and discards the result: "12.5" passes, while "abc"
				// throws and lands in the catch.
				decimal.Parse(this.fee_price.Text);
			}
			catch
			{
                this.fee_price.Focus();
                MessageBox.Show("价格填写错误,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = DialogResult.None;
				return;
			}

			if(this.feestyle.Text =="")
			{
                this.feestyle.Focus();
                MessageBox.Show("请选择计费方式!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = DialogResult.None;
                return;
            }
			if(this.feetype.Text =="")
			{
                this.feetype.Focus();
                MessageBox.Show("请选择计费类型!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = DialogResult.None;
                return;
            }
			
			
			// Periodic charging needs both a cycle unit and a count. Any other mode clears them so
			// no leftover cycle values stay in the controls.
			if(this.fee_sffs.Text =="周期性")
			{
				if(fee_zqdw.Text =="")
				{
					this.fee_zqdw.Focus();
                    MessageBox.Show("请选择计费周期单位!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
					return;
				}
				if(this.fee_zq.Text =="")
				{
					this.fee_zq.Focus();
                    MessageBox.Show("请选择计费周期数!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
					return;
				}

			}
			else
			{
				this.fee_zq.Text="";
				this.fee_zqdw.Text ="";
			}
			// Meter-reading styles must be periodic and need a meter type, checked in that order.
			if(feestyle.Text =="抄表计费")
			{
				if(this.fee_sffs.Text !="周期性")
				{
					this.fee_sffs.Focus();
                    MessageBox.Show("抄表计费时收费方式必须选择为周期性!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
					return;
				}
				if(this.ml_id.Text =="")
				{
					this.ml_id.Focus();
                    MessageBox.Show("抄表计费时需选择表计类型,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
					return;
				}
			}
			// Formula styles need a non-empty formula that commonclass.check_calgs accepts. Every
			// other style must leave the formula empty.
			if(this.feestyle.Text=="公式计费")
			{
				if(this.fee_calgs.Text =="")
				{
                    this.fee_calgs.Focus();
                    MessageBox.Show("计费方式为公式计费时,需要填写计算公式,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
					return;
                }
                if (!commonclass.check_calgs(this.fee_calgs.Text))
                {
                    this.fee_calgs.Focus();
                    MessageBox.Show("计费公式填写错误,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
                    return;
                }
			}
			else
			{
				if(this.fee_calgs.Text !="")
				{
                    MessageBox.Show("非公式计费不要填写公式,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
                    return;
				}
			}

			if(this.fee_dotsize.Text == "")
			{
                MessageBox.Show("请填写计费精度!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.fee_dotsize.Focus();
                this.DialogResult = DialogResult.None;
				return;
			}
			// The name check excludes rows with the current fee_no and doubles single quotes
			// inside the literals. The save is blocked when Readdata returns 1.
			if(this.xgmode ==1)
			{
				System.Data.DataSet drsd =new DataSet ();
                string msg;
				if(AppStart.DataResp.Readdata("select * from wg_feeitem where fee_no<>'"+this.fee_no.Text.Replace("'","''")+"' and fee_name='"+this.fee_name.Text.Replace("'","''")+"'",ref drsd) ==1)
				{
                    MessageBox.Show(this.fee_name.Text + "收费项目已存在,系统不允许多个项目使用同一名称,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = DialogResult.None;
					return;
				}
				if(this.ml_id.Text !="")
				{
					// Reset clears drsd so the second query does not mix with the first result.
					drsd.Reset ();
					if(AppStart.DataResp.Readdata("select * from wg_feeitem where ml_id='"+ml_id.Text.Replace("'","''")+"' and fee_no<>'"+this.fee_no.Text.Replace("'","''")+"'",ref drsd) >0)
					{
						// The message names the first conflicting row's FEE_NO and FEE_NAME.
						msg = string.Format("{0}已经被项目编号{1}的{2}使用",this.ml_id.Text,drsd.Tables[0].Rows[0]["FEE_NO"].ToString () ,drsd.Tables[0].Rows[0]["FEE_NAME"].ToString ());
                        MessageBox.Show(msg + ",系统不允许多个收费项目使用同一表计类型,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        this.DialogResult = DialogResult.None;
						return;
					}
				}
			}
		}

 
 
		/// <summary>
		/// Only formula styles enable fee_calgs, and only meter-reading styles enable ml_id. Every
		/// other choice clears the disabled fields, matching what BN_OK_Click demands for
		/// non-formula styles.
		/// </summary>
		private void feestyle_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.feestyle.Text   =="公式计费")
			{
				this.fee_calgs.Enabled =true;
			}
			else
			{
				this.fee_calgs.Text="";
				this.fee_calgs.Enabled =false;
				if(this.feestyle.Text =="抄表计费")
				{
					this.ml_id.Enabled =true;
				}
				else
				{
					this.ml_id.Enabled =false;
					this.ml_id.Text = "";
				}
				this.fee_calgs.Enabled =false;
			}
		}

		/// <summary>
		/// Enables the cycle unit and count only for periodic charging; otherwise both are disabled
		/// and blanked.
		/// </summary>
		private void fee_sffs_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(fee_sffs.Text=="周期性")
			{
				this.fee_zqdw.Enabled =true;
				this.fee_zq.Enabled =true;
			}
			else
			{
				this.fee_zqdw.Enabled =false;
				this.fee_zq.Enabled =false;
				this.fee_zqdw.Text ="";
				this.fee_zq.Text ="";
			}
		}

		/// <summary>
		/// Deposit and prepayment types force a one-off charging mode and lock it along with the
		/// cycle fields. Setting fee_sffs.Text can also raise fee_sffs_SelectedIndexChanged.
		/// </summary>
		private void feetype_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(this.feetype.Text =="押金" || this.feetype.Text =="预收款")
			{
				this.fee_sffs.Text ="临时性";
				this.fee_sffs.Enabled =false;
				this.fee_zqdw.Text="";
				this.fee_zqdw.Enabled =false;
				this.fee_zq.Text ="";
				this.fee_zq.Enabled =false;
			}
			else
			{
				// For other types the charging mode is unlocked, but the cycle fields are enabled
				// only when the current mode is not one-off.
				if(this.fee_sffs.Text =="临时性")
				{
					this.fee_sffs.Enabled =true;
					this.fee_zqdw.Text="";
					this.fee_zqdw.Enabled =false;
					this.fee_zq.Text ="";
					this.fee_zq.Enabled =false;
				}
				else
				{
					this.fee_sffs.Enabled =true;
					this.fee_zqdw.Enabled =true;
					this.fee_zq.Enabled =true;
				}
			}
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes designer components only during explicit disposal, then lets the base Form
			// release its own resources.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.fee_znjbl = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.fee_dotsize = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.fee_zqdw = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.fee_dw = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label3 = new System.Windows.Forms.Label();
            this.fee_price = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.fee_calgs = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.ml_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.feetype = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.fee_sffs = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.fee_zq = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.feestyle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.fee_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.fee_no = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = BrasaTro.Properties.Resources.win_close;
            this.BN_Cancel.Location = new System.Drawing.Point(366, 265);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 106;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(284, 265);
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
            this.groupPanel1.Controls.Add(this.label6);
            this.groupPanel1.Controls.Add(this.fee_znjbl);
            this.groupPanel1.Controls.Add(this.labelX9);
            this.groupPanel1.Controls.Add(this.fee_dotsize);
            this.groupPanel1.Controls.Add(this.labelX13);
            this.groupPanel1.Controls.Add(this.label5);
            this.groupPanel1.Controls.Add(this.label4);
            this.groupPanel1.Controls.Add(this.fee_zqdw);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.fee_dw);
            this.groupPanel1.Controls.Add(this.label3);
            this.groupPanel1.Controls.Add(this.fee_price);
            this.groupPanel1.Controls.Add(this.labelX3);
            this.groupPanel1.Controls.Add(this.fee_calgs);
            this.groupPanel1.Controls.Add(this.labelX8);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.ml_id);
            this.groupPanel1.Controls.Add(this.labelX12);
            this.groupPanel1.Controls.Add(this.feetype);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.fee_sffs);
            this.groupPanel1.Controls.Add(this.labelX11);
            this.groupPanel1.Controls.Add(this.fee_zq);
            this.groupPanel1.Controls.Add(this.labelX7);
            this.groupPanel1.Controls.Add(this.feestyle);
            this.groupPanel1.Controls.Add(this.labelX5);
            this.groupPanel1.Controls.Add(this.fee_name);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.label2);
            this.groupPanel1.Controls.Add(this.label1);
            this.groupPanel1.Controls.Add(this.labelX10);
            this.groupPanel1.Controls.Add(this.fee_no);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(7, 7);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(434, 254);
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
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(72, 157);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 118;
            this.label6.Text = "*";
            // 
            // fee_znjbl
            // 
            this.fee_znjbl.Border.Class = "TextBoxBorder";
            this.fee_znjbl.Location = new System.Drawing.Point(290, 155);
            this.fee_znjbl.MaxLength = 50;
            this.fee_znjbl.Name = "fee_znjbl";
            this.fee_znjbl.Size = new System.Drawing.Size(121, 21);
            this.fee_znjbl.TabIndex = 115;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(214, 156);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(55, 20);
            this.labelX9.TabIndex = 114;
            this.labelX9.Text = "滞纳金率";
            // 
            // fee_dotsize
            // 
            this.fee_dotsize.DisplayMember = "Text";
            this.fee_dotsize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_dotsize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_dotsize.FormattingEnabled = true;
            this.fee_dotsize.Location = new System.Drawing.Point(90, 154);
            this.fee_dotsize.Name = "fee_dotsize";
            this.fee_dotsize.Size = new System.Drawing.Size(116, 22);
            this.fee_dotsize.TabIndex = 117;
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(16, 156);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(55, 20);
            this.labelX13.TabIndex = 116;
            this.labelX13.Text = "计费精度";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(72, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 113;
            this.label5.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(72, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 112;
            this.label4.Text = "*";
            // 
            // fee_zqdw
            // 
            this.fee_zqdw.DisplayMember = "Text";
            this.fee_zqdw.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_zqdw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_zqdw.Enabled = false;
            this.fee_zqdw.FormattingEnabled = true;
            this.fee_zqdw.Location = new System.Drawing.Point(90, 127);
            this.fee_zqdw.Name = "fee_zqdw";
            this.fee_zqdw.Size = new System.Drawing.Size(116, 22);
            this.fee_zqdw.TabIndex = 110;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(214, 99);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(55, 20);
            this.labelX6.TabIndex = 97;
            this.labelX6.Text = "计量单位";
            // 
            // fee_dw
            // 
            this.fee_dw.DisplayMember = "Text";
            this.fee_dw.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_dw.FormattingEnabled = true;
            this.fee_dw.Location = new System.Drawing.Point(290, 97);
            this.fee_dw.Name = "fee_dw";
            this.fee_dw.Size = new System.Drawing.Size(121, 22);
            this.fee_dw.TabIndex = 98;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(72, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 111;
            this.label3.Text = "*";
            // 
            // fee_price
            // 
            this.fee_price.Border.Class = "TextBoxBorder";
            this.fee_price.Location = new System.Drawing.Point(290, 36);
            this.fee_price.MaxLength = 50;
            this.fee_price.Name = "fee_price";
            this.fee_price.Size = new System.Drawing.Size(121, 21);
            this.fee_price.TabIndex = 94;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(214, 37);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(55, 20);
            this.labelX3.TabIndex = 93;
            this.labelX3.Text = "价格";
            // 
            // fee_calgs
            // 
            this.fee_calgs.Border.Class = "TextBoxBorder";
            this.fee_calgs.Enabled = false;
            this.fee_calgs.Location = new System.Drawing.Point(90, 181);
            this.fee_calgs.MaxLength = 500;
            this.fee_calgs.Multiline = true;
            this.fee_calgs.Name = "fee_calgs";
            this.fee_calgs.Size = new System.Drawing.Size(320, 62);
            this.fee_calgs.TabIndex = 108;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(16, 129);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(55, 20);
            this.labelX8.TabIndex = 109;
            this.labelX8.Text = "周期单位";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(16, 179);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(55, 20);
            this.labelX1.TabIndex = 107;
            this.labelX1.Text = "计算公式";
            // 
            // ml_id
            // 
            this.ml_id.DisplayMember = "Text";
            this.ml_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ml_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ml_id.Enabled = false;
            this.ml_id.FormattingEnabled = true;
            this.ml_id.Location = new System.Drawing.Point(290, 66);
            this.ml_id.Name = "ml_id";
            this.ml_id.Size = new System.Drawing.Size(121, 22);
            this.ml_id.TabIndex = 106;
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(214, 69);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(55, 20);
            this.labelX12.TabIndex = 105;
            this.labelX12.Text = "表计类型";
            // 
            // feetype
            // 
            this.feetype.DisplayMember = "Text";
            this.feetype.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.feetype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.feetype.FormattingEnabled = true;
            this.feetype.Location = new System.Drawing.Point(90, 66);
            this.feetype.Name = "feetype";
            this.feetype.Size = new System.Drawing.Size(116, 22);
            this.feetype.TabIndex = 104;
            this.feetype.SelectedIndexChanged += new System.EventHandler(this.feetype_SelectedIndexChanged);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(16, 69);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(55, 20);
            this.labelX4.TabIndex = 103;
            this.labelX4.Text = "计费类型";
            // 
            // fee_sffs
            // 
            this.fee_sffs.DisplayMember = "Text";
            this.fee_sffs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_sffs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_sffs.FormattingEnabled = true;
            this.fee_sffs.Location = new System.Drawing.Point(90, 97);
            this.fee_sffs.Name = "fee_sffs";
            this.fee_sffs.Size = new System.Drawing.Size(116, 22);
            this.fee_sffs.TabIndex = 102;
            this.fee_sffs.SelectedIndexChanged += new System.EventHandler(this.fee_sffs_SelectedIndexChanged);
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(16, 99);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(55, 20);
            this.labelX11.TabIndex = 101;
            this.labelX11.Text = "收费方式";
            // 
            // fee_zq
            // 
            this.fee_zq.DisplayMember = "Text";
            this.fee_zq.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_zq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_zq.Enabled = false;
            this.fee_zq.FormattingEnabled = true;
            this.fee_zq.Location = new System.Drawing.Point(290, 127);
            this.fee_zq.Name = "fee_zq";
            this.fee_zq.Size = new System.Drawing.Size(121, 22);
            this.fee_zq.TabIndex = 100;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(214, 129);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(75, 20);
            this.labelX7.TabIndex = 99;
            this.labelX7.Text = "计费周期数";
            // 
            // feestyle
            // 
            this.feestyle.DisplayMember = "Text";
            this.feestyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.feestyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.feestyle.FormattingEnabled = true;
            this.feestyle.Location = new System.Drawing.Point(90, 35);
            this.feestyle.Name = "feestyle";
            this.feestyle.Size = new System.Drawing.Size(116, 22);
            this.feestyle.TabIndex = 96;
            this.feestyle.SelectedIndexChanged += new System.EventHandler(this.feestyle_SelectedIndexChanged);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(16, 37);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(55, 20);
            this.labelX5.TabIndex = 95;
            this.labelX5.Text = "计费方式";
            // 
            // fee_name
            // 
            this.fee_name.Border.Class = "TextBoxBorder";
            this.fee_name.Location = new System.Drawing.Point(289, 8);
            this.fee_name.MaxLength = 50;
            this.fee_name.Name = "fee_name";
            this.fee_name.Size = new System.Drawing.Size(121, 21);
            this.fee_name.TabIndex = 92;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(214, 9);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(55, 20);
            this.labelX2.TabIndex = 91;
            this.labelX2.Text = "项目名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(274, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 90;
            this.label2.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(72, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 89;
            this.label1.Text = "*";
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(16, 9);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(55, 20);
            this.labelX10.TabIndex = 49;
            this.labelX10.Text = "项目编号";
            // 
            // fee_no
            // 
            this.fee_no.Border.Class = "TextBoxBorder";
            this.fee_no.Location = new System.Drawing.Point(90, 8);
            this.fee_no.Name = "fee_no";
            this.fee_no.Size = new System.Drawing.Size(116, 21);
            this.fee_no.TabIndex = 50;
            // 
            // frmfeeitemwh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 296);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmfeeitemwh";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmfeeitemwh";
            this.Load += new System.EventHandler(this.frmfeeitemwh_Load);
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
