/*
 * A modal picker that lists records from T_tongzhi for a caller-supplied set of class ids and
 * hands back the chosen row's content and id. The constructor builds the controls, then the column
 * layout. The caller then calls ListRecs to fill the rows and shows the form. Double-clicking a
 * row or pressing OK copies cells 4 and 2 of the first selected row into the two public string
 * fields, which the caller reads once the dialog returns.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
namespace BrasaTro
{
	public class frmmodelxz : Form
	{
		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
		private DevComponents.DotNetBar.LabelX Lab_content1_desp;
		private XPTable.Models.Table table1;
		private DevComponents.DotNetBar.ButtonX BN_Cancel;
		private DevComponents.DotNetBar.ButtonX BN_OK;
	
		/// <summary>
		/// Holds the content text (cell 4) of the confirmed row, and stays empty until a row has
		/// been picked.
		/// </summary>
		public string s_selected_model = "";
		/// <summary>
		/// Holds the tz_id text (cell 2) of the confirmed row.
		/// </summary>
		public string s_selected_model_id = "";
	
		public frmmodelxz()
		{
			this.InitializeComponent();
			InitDataGridView(); 
		}
		
		private void frmmodelxz_Load(object sender, System.EventArgs e)
		{
			// Enter goes through BN_OK_Click, and Esc closes the form via BN_Cancel's Cancel
			// result.
			this.AcceptButton = BN_OK;
			this.CancelButton = BN_Cancel;
		}

		/// <summary>
		/// The column order here fixes the cell indices that ListRecs fills and that the selection
		/// handlers read: 0 sequence, 1 edit state, 2 id, 3 title, 4 content, 5 closing text, 6
		/// status, 7 note, 8 category.
		/// </summary>
		private void InitDataGridView()
		{ 
			table1.BeginUpdate();

			XPTable.Models.TextColumn textcolumn0 = new XPTable.Models.TextColumn("序号");
			textcolumn0.Alignment = XPTable.Models.ColumnAlignment.Center;
			textcolumn0.Editable = false;
			textcolumn0.Width = 40;
			textcolumn0.Sortable = false;

			XPTable.Models.TextColumn textcolumn1 = new XPTable.Models.TextColumn("记录编辑状态");
			textcolumn1.Editable = false;
			textcolumn1.Width = 100;
			textcolumn1.Alignment = XPTable.Models.ColumnAlignment.Center;
			textcolumn1.Visible = false;
		
			XPTable.Models.TextColumn textcolumn2 = new XPTable.Models.TextColumn("编码");
			textcolumn2.Editable = false;
			textcolumn2.Width = 150;
			textcolumn2.Visible = false;

			XPTable.Models.TextColumn textcolumn3 = new XPTable.Models.TextColumn("标题");
			textcolumn3.Editable = false;
			textcolumn3.Width = 100;
			textcolumn3.Visible = true;
			textcolumn3.Alignment = XPTable.Models.ColumnAlignment.Center;
		
			XPTable.Models.TextColumn textcolumn4 = new XPTable.Models.TextColumn("内容");
			textcolumn4.Editable = false;
			textcolumn4.Width = 450;


			XPTable.Models.TextColumn textcolumn5 = new XPTable.Models.TextColumn("结束语");
			textcolumn5.Editable = false;
			textcolumn5.Width = 300;
			textcolumn5.Visible = false;

			XPTable.Models.TextColumn textcolumn6 = new XPTable.Models.TextColumn("启用状态");
			textcolumn6.Editable = false;
			textcolumn6.Width = 60;
			textcolumn6.Alignment = XPTable.Models.ColumnAlignment.Center;
			textcolumn6.Visible = false;

			XPTable.Models.TextColumn textcolumn7 = new XPTable.Models.TextColumn("备注");
			textcolumn7.Editable = false;
			textcolumn7.Width = 200;
			textcolumn7.Alignment = XPTable.Models.ColumnAlignment.Left;
			textcolumn7.Visible = false;

			XPTable.Models.TextColumn textcolumn8 = new XPTable.Models.TextColumn("类别");
			textcolumn8.Editable = false;
			textcolumn8.Width = 120;
			textcolumn8.Alignment = XPTable.Models.ColumnAlignment.Center;
			textcolumn8.Visible = false;
		
			// connect visual and functional elements
			this.table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {textcolumn0, textcolumn1, textcolumn2,textcolumn3, textcolumn4, textcolumn5,textcolumn6,textcolumn7,textcolumn8});
			this.table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
			this.table1.TableModel = new XPTable.Models.TableModel();
			this.table1.TableModel.RowHeight = 80;
			this.table1.FullRowSelect = true;
			this.table1.NoItemsText = "";
			this.table1.EndUpdate();
		}
		
	
		public void ListRecs(string class_id)  //接收用户传进来的条件，进行数据的搜索
		{
			// Runs before the input check, so rejected input leaves the table as this reset left
			// it.
			commonclass.ResetTable(table1,80,"");	
			// class_id is spliced straight into the SQL text. The loop gives up unless every
			// character is a digit, comma, space or apostrophe, so "1,2" and "'1','2'" pass. A
			// null value is treated as an empty string.
			foreach (char ch in class_id ?? "")
			{
				if (!char.IsDigit(ch) && ch != ',' && ch != ' ' && ch != '\'')
				{
					return;
				}
			}
			string strs = "select * ";
			strs = strs + "from T_tongzhi where class_id in ("+class_id+")";
			DataSet ds=new DataSet();
			// Readdata fills ds and returns its row count. Ordering by tz_id makes the sequence
			// numbers in cell 0 follow tz_id order.
			int tableRows = AppStart.DataResp.Readdata(strs + " order by tz_id",ref ds);
			
			// With no matching records, the table stays as the reset left it.
			if(tableRows < 1)
			{//无符合条件记录
				
			}
			else
			{//显示所有符合条件的记录
				int i;
				// All rows are built first and then swapped in with a single new TableModel.
				XPTable.Models.Row[] rows = new XPTable.Models.Row[tableRows];
				for(i = 0;i<tableRows;i++)
				{
					rows[i] = new XPTable.Models.Row();
					rows[i].Cells.Add(new XPTable.Models.Cell((i+1).ToString()));
					// Each loaded row starts with an edit state of "0".
					rows[i].Cells.Add(new XPTable.Models.Cell("0"));
					rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["tz_id"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["tz_title"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["tz_content_1"].ToString()));
					rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["tz_content_2"].ToString()));
					
					// Only a tz_status of exactly "1" shows as enabled, and any other value shows
					// as disabled.
					if(ds.Tables[0].Rows[i]["tz_status"].ToString() == "1")
					{
						rows[i].Cells.Add(new XPTable.Models.Cell("启用"));
					}
					else
					{
						rows[i].Cells.Add(new XPTable.Models.Cell("停用"));
					}
					
					rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["tz_note"].ToString())); 
					rows[i].Cells.Add(new XPTable.Models.Cell(get_class_text(ds.Tables[0].Rows[i]["class_id"].ToString()))); 
				}
				this.table1.BeginUpdate();
				this.table1.TableModel = new XPTable.Models.TableModel(rows);
				// The replacement TableModel is a fresh instance, so the 80-pixel row height is
				// set again here.
				this.table1.TableModel.RowHeight = 80;
				this.table1.EndUpdate();
			}
		}
		
		/// <summary>
		/// Maps a class id string to its category label. An id of "5" and any unrecognised id,
		/// including an empty one, get the same label.
		/// </summary>
		private string get_class_text(string s_id)
		{
			if(s_id == "0")
			{
				return "欠费通知打印模版";
			}
			else if(s_id == "1")
			{
				return "催费通知手机短信";
			}
			else if(s_id == "2")
			{
				return "通知公告手机短信";
			}
			else if(s_id == "3")
			{
				return "生日祝福手机短信";
			}
			else if(s_id == "4")
			{
				return "节日祝福手机短信";
			}
			else if(s_id == "5")
			{
				return "其它类型";
			}
			else
			{
				return "其它类型";
			}
		
		}

		private void table1_DoubleClick(object sender, System.EventArgs e)
		{
			// The selection may be null or empty. Both cases set DialogResult to None and return
			// without touching the public fields.
			int[] selected_rows = table1.SelectedIndicies;
			if(selected_rows == null)
			{
				//没有选中任何行
				this.DialogResult = DialogResult.None;
				return;
			}
			else if(selected_rows.Length < 1)
			{
				this.DialogResult = DialogResult.None;
				return;
			}
			// Only the first selected index is used, even when several rows are selected.
			s_selected_model = table1.TableModel.Rows[selected_rows[0]].Cells[4].Text;
			s_selected_model_id = table1.TableModel.Rows[selected_rows[0]].Cells[2].Text;
			// Setting OK closes the form when it is shown modally, so the caller sees the values
			// just stored.
			this.DialogResult = DialogResult.OK;
		}

		private void BN_OK_Click(object sender, System.EventArgs e)
		{
			// Runs the same selection checks as the double-click handler. On success it does not
			// set DialogResult itself, because BN_OK is configured with DialogResult.OK.
			int[] selected_rows = table1.SelectedIndicies;
			if(selected_rows == null)
			{
				//没有选中任何行
				this.DialogResult = DialogResult.None;
				return;
			}
			else if(selected_rows.Length < 1)
			{
				this.DialogResult = DialogResult.None;
				return;
			}
			s_selected_model = table1.TableModel.Rows[selected_rows[0]].Cells[4].Text;
			s_selected_model_id = table1.TableModel.Rows[selected_rows[0]].Cells[2].Text;
		}

		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.table1 = new XPTable.Models.Table();
			this.Lab_content1_desp = new DevComponents.DotNetBar.LabelX();
			this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
			this.BN_OK = new DevComponents.DotNetBar.ButtonX();
			this.groupPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupPanel2
			// 
			this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
			this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel2.Controls.Add(this.table1);
			this.groupPanel2.Controls.Add(this.Lab_content1_desp);
			this.groupPanel2.DrawTitleBox = false;
			this.groupPanel2.Location = new System.Drawing.Point(5, 7);
			this.groupPanel2.Name = "groupPanel2";
			this.groupPanel2.Size = new System.Drawing.Size(650, 393);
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
			this.groupPanel2.TabIndex = 72;
			// 
			// table1
			// 
			this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
			this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.table1.GridLines = XPTable.Models.GridLines.Both;
			this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
			this.table1.Location = new System.Drawing.Point(8, 31);
			this.table1.Name = "table1";
			this.table1.Size = new System.Drawing.Size(634, 352);
			this.table1.TabIndex = 40;
			this.table1.Text = "table2";
			this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
			// 
			// Lab_content1_desp
			// 
			this.Lab_content1_desp.BackColor = System.Drawing.Color.Transparent;
			this.Lab_content1_desp.Location = new System.Drawing.Point(6, 5);
			this.Lab_content1_desp.Name = "Lab_content1_desp";
			this.Lab_content1_desp.Size = new System.Drawing.Size(536, 23);
			this.Lab_content1_desp.TabIndex = 7;
			this.Lab_content1_desp.Text = "双击一行选择模版";
			// 
			// BN_Cancel
			// 
			this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
			this.BN_Cancel.Location = new System.Drawing.Point(579, 407);
			this.BN_Cancel.Name = "BN_Cancel";
			this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
			this.BN_Cancel.TabIndex = 74;
			this.BN_Cancel.Text = "取消";
			// 
			// BN_OK
			// 
			this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
			this.BN_OK.Location = new System.Drawing.Point(498, 407);
			this.BN_OK.Name = "BN_OK";
			this.BN_OK.Size = new System.Drawing.Size(75, 23);
			this.BN_OK.TabIndex = 73;
			this.BN_OK.Text = "确定";
			this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
			// 
			// frmmodelxz
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(661, 442);
			this.Controls.Add(this.BN_Cancel);
			this.Controls.Add(this.BN_OK);
			this.Controls.Add(this.groupPanel2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmmodelxz";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "模版选择";
			this.Load += new System.EventHandler(this.frmmodelxz_Load);
			this.groupPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
