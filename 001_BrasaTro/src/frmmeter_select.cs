/*
 * Shows a dialog that lists meter records from wg_pubset where ps_bz is '1', narrowed by substring
 * matches on s_user_id and s_class_id, and lets the user pick one. The caller sets those two
 * filters and calls readmeter before showing the form, because ListSetRecs reads them only at that
 * moment. Selecting a row, or double-clicking one, copies cells 3, 8 and 17 of the first selected
 * row into ps_id, ps_bl and ps_thisread. After an OK result the caller reads those three fields,
 * and the OK button keeps the dialog open while ps_id is empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data; 
using System.Data.OleDb;
using System.Management;

namespace BrasaTro
{
	public class frmmeter_select : System.Windows.Forms.Form
	{
		private DevComponents.DotNetBar.ButtonX BN_Cancel;
		private DevComponents.DotNetBar.ButtonX BN_OK;
		private XPTable.Models.Table table1;
		private System.Windows.Forms.Label label1;

		/// <summary>
		/// Query filters. An empty value gives "like '%%'", which matches every non-null column
		/// value, so leaving one empty drops that filter in effect.
		/// </summary>
		public string s_user_id="";
		public string s_class_id="";
		/// <summary>
		/// Results of the selection. They hold cell text from the grid, and they go back to empty
		/// whenever nothing is selected.
		/// </summary>
		public string ps_id="",ps_thisread="",ps_bl="";

		private System.ComponentModel.IContainer components = null;

		public frmmeter_select()
		{
			InitializeComponent();
			// Building the columns here, before any readmeter call, makes sure the column model
			// exists when ListSetRecs fills in rows.
			InitDataGridView(table1);
		}
		

		public void readmeter()
		{
			ListSetRecs(table1);
		}

		private void frmmeter_select_Load(object sender, System.EventArgs e)
		{
		}
		
		//清空
		private void InitDataGridView(XPTable.Models.Table selectTable)
		{
			selectTable.BeginUpdate();
			// The column order fixes the cell indexes used elsewhere: ps_id is cell 3, ps_bl is
			// cell 8 and ps_thisread is cell 17. Each row in ListSetRecs adds its cells in this
			// same order, so the two lists must change together.
			selectTable.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
																									  commonclass.getTextcolumn("序号",40, 1,false,true,false,"",0),
																									  commonclass.getTextcolumn("记录状态",80, 1,false,false,true,"",1),
																									  commonclass.getTextcolumn("房间编号",120, 1,false,true,true,"user_id",2),
																									  commonclass.getTextcolumn("计量编码",80, 1,false,false,true,"ps_id",3),
																									  commonclass.getTextcolumn("表计名称",120, 0,false,true,true,"ps_name",4),
																									  commonclass.getTextcolumn("安装地点",120, 0,false,false,true,"ps_addr",5),
																									  commonclass.getTextcolumn("仪表种类",80, 1,false,true,true,"ps_classid",6),
																									  commonclass.getTextcolumn("公摊状态",80, 1,false,false,true,"ps_status",7),
																									  commonclass.getTextcolumn("倍率",80, 1,false,true,true,"ps_bl",8),
																									  commonclass.getTextcolumn("量程",80, 2,false,true,true,"ps_lc",9),
																									  commonclass.getTextcolumn("装表读数",80, 2,false,true,true,"ps_read",10),
																									  commonclass.getTextcolumn("计费单价",80, 2,false,false,true,"ps_price",11),
																									  commonclass.getTextcolumn("生产厂家",100, 1,false,true,true,"ps_product",12),
																									  commonclass.getTextcolumn("规格型号",80, 1,false,true,true,"ps_guige",13),
																									  commonclass.getTextcolumn("资产号",80, 1,false,true,true,"ps_setid",14),
																									  commonclass.getTextcolumn("备注信息",80, 0,false,false,true,"ps_note",15),
																									  commonclass.getTextcolumn("上次读数",80, 2,false,true,true,"ps_lastread",16),
																									  commonclass.getTextcolumn("本次读数",80, 2,false,true,true,"ps_thisread",17),
																									  commonclass.getTextcolumn("抄表时间",80, 1,false,true,true,"ps_thisreadtime",18)
																								  });
		    selectTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
			selectTable.TableModel = new XPTable.Models.TableModel();
			selectTable.TableModel.RowHeight=20;
			selectTable.FullRowSelect=true;
			selectTable.NoItemsText="";
			selectTable.EndUpdate();
		}
		



		private string GetDefaultQueryString()
		{
			string SQL = "select * from wg_pubset where ps_bz='1'";
			return SQL;
		}

		/// <summary>
		/// Doubles each single quote so the value stays inside the quoted literal, for example
		/// O'Neil becomes O''Neil. A null value becomes "" and so acts like an empty filter.
		/// </summary>
		private static string EscapeSql(string value)
		{
			if (value==null)
			{
				return "";
			}
			return value.Replace("'","''");
		}


		//列表查询
		public void ListSetRecs(XPTable.Models.Table selectTable)
		{
			try
			{
				DataSet MyDataSet=new DataSet();

				string s_tmp="";
				s_tmp=s_tmp+" and user_id like '%"+EscapeSql(s_user_id)+"%' ";
				s_tmp=s_tmp+" and ps_classid like '%"+EscapeSql(s_class_id)+"%' ";

				// Readdata returns the row count m, which sets both the array size and the loop
				// bound. Any count below 1 leads to the empty-table path.
				int m=AppStart.DataResp.Readdata(GetDefaultQueryString()+s_tmp+" order by user_id",ref MyDataSet);
				if (m<1)
				{
					commonclass.ResetTable(selectTable,20,"无表计!");
					this.Cursor = Cursors.Arrow;
					return;
				}

				selectTable.Enabled =true;

				XPTable.Models.Row[] rows=new XPTable.Models.Row[m];
				for(int i=0;i<m;i++)
				{
					// Pumping messages for each row keeps the window repainting during long loads,
					// but other event handlers can run in the middle of the loop.
					Application.DoEvents();
					rows[i]=new XPTable.Models.Row();
					rows[i].Cells.Add(new XPTable.Models.Cell((i+1).ToString()));
					// Every row gets the constant "0" in the second column.
					rows[i].Cells.Add(new XPTable.Models.Cell("0"));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["user_id"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_id"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_name"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_addr"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_classid"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_status"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_bl"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_lc"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_read"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_price"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_product"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_guige"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_setid"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_note"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_lastread"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_thisread"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(MyDataSet.Tables[0].Rows[i]["ps_thisreadtime"].ToString()));
				}

				selectTable.BeginUpdate();
				// Replacing the whole TableModel discards the previous rows. RowHeight is set
				// again because the new model does not carry over the value set in
				// InitDataGridView.
				selectTable.TableModel=new XPTable.Models.TableModel(rows);
				selectTable.TableModel.RowHeight=20;
				selectTable.EndUpdate();

				this.Cursor = Cursors.Arrow;
			}  
			catch
			{
				// Any exception during the query or the row build leaves the same empty table and
				// message as a zero-row result.
				commonclass.ResetTable(selectTable,20,"无表计!");
				this.Cursor = Cursors.Arrow;
				return;
			}
		}

		/// <summary>
		/// Only the first selected index is used, so with several rows selected the lowest entry in
		/// SelectedIndicies decides the result.
		/// </summary>
		private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
		{
			int[] s;
			s=table1.SelectedIndicies;
			if (s==null)
			{
				ps_id="";
				ps_thisread="";
				ps_bl="";
				return;
			}
			if (s.Length<1)
			{
				ps_id="";
				ps_thisread="";
				ps_bl="";
				return;
			}

			ps_id=table1.TableModel.Rows[s[0]].Cells[3].Text;
			ps_bl=table1.TableModel.Rows[s[0]].Cells[8].Text;
			ps_thisread=table1.TableModel.Rows[s[0]].Cells[17].Text;
		}

		private void BN_OK_Click(object sender, System.EventArgs e)
		{
			if (ps_id=="")
			{
				MessageBox.Show("请选择表计!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
				// BN_OK has DialogResult OK, so without this reset the form would close even
				// though nothing was picked.
				this.DialogResult=DialogResult.None;
				return;
			}
		}

		/// <summary>
		/// Repeats the selection copy from table1_SelectionChanged and then closes the dialog with
		/// OK. An empty selection clears the outputs and leaves the form open.
		/// </summary>
		private void table1_DoubleClick(object sender, System.EventArgs e)
		{
			int[] s;
			s=table1.SelectedIndicies;
			if (s==null)
			{
				ps_id="";
				ps_thisread="";
				ps_bl="";
				return;
			}
			if (s.Length<1)
			{
				ps_id="";
				ps_thisread="";
				ps_bl="";
				return;
			}

			ps_id=table1.TableModel.Rows[s[0]].Cells[3].Text;
			ps_bl=table1.TableModel.Rows[s[0]].Cells[8].Text;
			ps_thisread=table1.TableModel.Rows[s[0]].Cells[17].Text;

			DialogResult=System.Windows.Forms.DialogResult.OK;
		}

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
		/// BN_OK is the AcceptButton and BN_Cancel is the CancelButton, so pressing Enter runs the
		/// ps_id check and pressing Escape closes the form with Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
			this.BN_OK = new DevComponents.DotNetBar.ButtonX();
			this.table1 = new XPTable.Models.Table();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
			this.SuspendLayout();
			// 
			// BN_Cancel
			// 
			this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
			this.BN_Cancel.Location = new System.Drawing.Point(303, 192);
			this.BN_Cancel.Name = "BN_Cancel";
			this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
			this.BN_Cancel.TabIndex = 106;
			this.BN_Cancel.Text = "取消";
			// 
			// BN_OK
			// 
			this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
			this.BN_OK.Location = new System.Drawing.Point(222, 192);
			this.BN_OK.Name = "BN_OK";
			this.BN_OK.Size = new System.Drawing.Size(75, 23);
			this.BN_OK.TabIndex = 105;
			this.BN_OK.Text = "确定";
			this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
			// 
			// table1
			// 
			this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
			this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.table1.GridLines = XPTable.Models.GridLines.Both;
			this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
			this.table1.Location = new System.Drawing.Point(5, 8);
			this.table1.Name = "table1";
			this.table1.Size = new System.Drawing.Size(374, 177);
			this.table1.TabIndex = 107;
			this.table1.Text = "table1";
			this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
			this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(5, 192);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(101, 12);
			this.label1.TabIndex = 108;
			this.label1.Text = "双击一行选择表计";
			// 
			// frmmeter_select
			// 
			this.AcceptButton = this.BN_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.BN_Cancel;
			this.ClientSize = new System.Drawing.Size(383, 223);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.table1);
			this.Controls.Add(this.BN_Cancel);
			this.Controls.Add(this.BN_OK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmmeter_select";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "选择表计";
			this.Load += new System.EventHandler(this.frmmeter_select_Load);
			((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
	}
}
