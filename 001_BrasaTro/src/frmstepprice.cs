/*
 * Lists, adds, modifies and deletes the step price rows of table wg_stepprice for one customer
 * type and one charge item, which are chosen by s_wglx_id and s_fee_no. loadresc reads those rows,
 * joined with their type and item names, into table1, whose columns InitDataGridView must have set
 * up first. The toolbar buttons, the Delete key and a double click lead to the add, modify and
 * delete handlers. Each handler makes the database change and then patches the grid row in place
 * instead of reloading. Delete and Modify are enabled only while table1_SelectionChanged finds a
 * selected row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
namespace BrasaTro
{
	/// <summary>
	/// 阶梯价格管理窗体。
	/// </summary>
	public class frmstepprice : DevComponents.DotNetBar.Office2007Form
	{
		private DevComponents.DotNetBar.Bar bar3;
		private DevComponents.DotNetBar.ControlContainerItem controlContainerItem1;
		private DevComponents.DotNetBar.ControlContainerItem controlContainerItem2;
		private DevComponents.DotNetBar.ControlContainerItem controlContainerItem3;
		private DevComponents.DotNetBar.ButtonItem BN_Close;
		private DevComponents.DotNetBar.ButtonItem BN_Add;
		private DevComponents.DotNetBar.ButtonItem BN_Delete;
		private DevComponents.DotNetBar.ButtonItem BN_Modify;
		/// <summary>
		/// Grid with one row per step level; cell 1 carries ws_id, the key used by modify and
		/// delete, and cells 6 to 10 hold the editable values.
		/// </summary>
		private XPTable.Models.Table table1;

		/// <summary>
		/// loadresc filters on the two codes and the add handler copies them into new records; the
		/// two names are only used to fill display cells of added rows.
		/// </summary>
		public string s_wglx_id="";   //外管类型代码
		public string s_fee_no="";   //收费项目代码
		public string s_wglx_name=""; //外管类型名称
		public string s_fee_name="";  //收费项目名称
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public frmstepprice()
		{
			//
			// Windows 窗体设计器支持所必需的

			InitializeComponent();
			// The form is first sized to the working area of its screen, and Load then maximizes
			// it as well.
			this.Width = Screen.GetWorkingArea(this).Width;
			this.Height = Screen.GetWorkingArea(this).Height;

			// Columns must exist before loadresc builds rows, because each row's cells are matched
			// to the columns by position.
			InitDataGridView(table1);
		}

		private void frmstepprice_Load(object sender, System.EventArgs e)
		{
			this.WindowState = FormWindowState.Maximized;
			AddMsg("Ready");

		}

		/// <summary>
		/// 初始化XpTable.table1对象
		/// 主要用来设置表格的标题栏,并创建字段列对象
		/// 对话框打开后首先进行表格初始化,然后才能显示数据：loadData
		/// selectTable:XpTable.table1对象
		/// </summary>
		/// <param name="selectTable"></param>
		void InitDataGridView(XPTable.Models.Table selectTable)
		{
			// BeginUpdate and EndUpdate bracket the setup so the grid redraws once at the end.
			selectTable.BeginUpdate();

			// The eleven columns line up by position with the eleven cells built in loadresc and
			// BN_Add_Click: 0 sequence number, 1 ws_id, 2 and 3 type code and name, 4 and 5 item
			// code and name, 6 step level, 7 minimum, 8 maximum, 9 price, 10 note. Reordering them
			// means changing those cell lists and the cell indexes used by modify and delete.
			selectTable.ColumnModel=new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
															 commonclass.getTextcolumn("序号",40, 
      HorizontalAlignment.Right, false,true,false,"",0 ),
															 commonclass.getTextcolumn("编码",80, 
      HorizontalAlignment.Right, false,false,true,"ws_id",1 ),
															 commonclass.getTextcolumn("客户类型",80, 
																HorizontalAlignment.Right, false,false,true,"wglx_id",2 ),
															 commonclass.getTextcolumn("客户类型",120, 
																HorizontalAlignment.Right, false,true,true,"wglx_name",3 ),
															 commonclass.getTextcolumn("收费项目",80, 
																HorizontalAlignment.Right, false,false,true,"fee_no",4 ),
															 commonclass.getTextcolumn("收费项目",120, 
																HorizontalAlignment.Right, false,true,true,"fee_name",5 ),															 
															 commonclass.getTextcolumn("阶梯级别",80, 
																HorizontalAlignment.Right, false,true,true,"step_id",6 ),															 
															 commonclass.getTextcolumn("最小值",60, 
																HorizontalAlignment.Right, false,true,true,"ws_minp",7 ),															 
															 commonclass.getTextcolumn("最大值",60, 
																HorizontalAlignment.Right, false,true,true,"ws_maxp",8 ),															 
															 commonclass.getTextcolumn("价格",60, 
																HorizontalAlignment.Right, false,true,true,"ws_price",9 ),															 
															 commonclass.getTextcolumn("备注",120, 
																HorizontalAlignment.Left, false,true,true,"ws_note",10 ),															 
															 										 
					});
			selectTable.HeaderRenderer=new XPTable.Renderers.GradientHeaderRenderer();
			// An empty TableModel lets the add handler append rows to table1.TableModel even if no
			// load has filled the grid.
			selectTable.TableModel=new XPTable.Models.TableModel();
			selectTable.TableModel.RowHeight =commonclass.TableRowDefaultHeight_big;
			selectTable.FullRowSelect=true;
			selectTable.NoItemsText="";

			selectTable.EndUpdate();
		}

		/// <summary>
		/// 转义SQL字符串中的单引号
		/// </summary>
		private static string EscapeSql(string s)
		{
			// Null becomes an empty string, so callers can concatenate the result without a check.
			if (s==null)
				return "";
			// Doubling each single quote keeps the value inside its SQL string literal; for
			// example a'b becomes a''b.
			return s.Replace("'","''");
		}

		/// <summary>
		/// 选择阶梯价格数据，并将其装载到表格中。
		/// </summary>
		public  void loadresc()
		{
			// The query joins each step row to wg_wglx for wglx_name and to wglx_feeno for
			// fee_name. All three join conditions must hold, so a step row whose type or type-item
			// pair has no matching name row is not listed.
			String strsql="select  ";
			strsql=strsql+"wg_stepprice.ws_id as ws_id, ";
			strsql=strsql+"wg_stepprice.wglx_id as wglx_id, ";
			strsql=strsql+"wg_stepprice.fee_no as fee_no, ";
			strsql=strsql+"wg_stepprice.step_id as step_id, ";
			strsql=strsql+"wg_stepprice.ws_minp as ws_minp, ";
			strsql=strsql+"wg_stepprice.ws_maxp as ws_maxp, ";
			strsql=strsql+"wg_stepprice.ws_price as ws_price, ";
			strsql=strsql+"wg_stepprice.ws_note as ws_note, ";
			strsql=strsql+"wglx_feeno.fee_name as fee_name, ";
			strsql=strsql+"wg_wglx.wglx_name as wglx_name ";
			strsql=strsql+"from wg_wglx, wg_stepprice, wglx_feeno ";
			strsql=strsql+"where wg_wglx.wglx_id=wg_stepprice.wglx_id and wg_stepprice.fee_no=wglx_feeno.fee_no and wg_wglx.wglx_id=wglx_feeno.wglx_id ";
			// Only rows of the current type and item are read, so s_wglx_id and s_fee_no have to
			// be set before this method is called.
			strsql=strsql+"and wg_stepprice.wglx_id='"+EscapeSql(s_wglx_id)+"'";
			strsql=strsql+"and wg_stepprice.fee_no='"+EscapeSql(s_fee_no)+"'";

			System.Data.DataSet rstemp=new System.Data.DataSet();
			// Readdata fills rstemp and returns the row count. Ordering by step_id shows the
			// levels in sequence.
			int iCount=AppStart.DataResp.Readdata(strsql+" order by wg_stepprice.step_id",ref rstemp);
						
			// When the count is below 1 the grid is left untouched and keeps any rows it already
			// shows.
			if (iCount<1)
			{
				return;
			}
			XPTable.Models.Row[] rowlist=new XPTable.Models.Row[iCount];
			for (int i=0;i<iCount;i++)
			{
				rowlist[i]=new XPTable.Models.Row();
				// Cell 0 is a running number starting at 1; for example the third row gets 3.
				rowlist[i].Cells.Add(new XPTable.Models.Cell((i+1).ToString()));
				rowlist[i].Cells.Add(new XPTable.Models.Cell(rstemp.Tables[0].Rows[i]["ws_id"].ToString()));
				rowlist[i].Cells.Add(new XPTable.Models.Cell(rstemp.Tables[0].Rows[i]["wglx_id"].ToString()));
				rowlist[i].Cells.Add(new XPTable.Models.Cell(rstemp.Tables[0].Rows[i]["wglx_name"].ToString()));
				rowlist[i].Cells.Add(new XPTable.Models.Cell(rstemp.Tables[0].Rows[i]["fee_no"].ToString()));
				rowlist[i].Cells.Add(new XPTable.Models.Cell(rstemp.Tables[0].Rows[i]["fee_name"].ToString()));
				rowlist[i].Cells.Add(new XPTable.Models.Cell(rstemp.Tables[0].Rows[i]["step_id"].ToString()));
				rowlist[i].Cells.Add(new XPTable.Models.Cell(rstemp.Tables[0].Rows[i]["ws_minp"].ToString()));
				rowlist[i].Cells.Add(new XPTable.Models.Cell(rstemp.Tables[0].Rows[i]["ws_maxp"].ToString()));
				rowlist[i].Cells.Add(new XPTable.Models.Cell(rstemp.Tables[0].Rows[i]["ws_price"].ToString()));
				rowlist[i].Cells.Add(new XPTable.Models.Cell(rstemp.Tables[0].Rows[i]["ws_note"].ToString()));
			}
			
			table1.BeginUpdate();
			// Replacing the whole TableModel drops earlier rows, so repeated calls show only the
			// current result. The row height must then be set again on the new model.
			table1.TableModel=new XPTable.Models.TableModel(rowlist);
			table1.TableModel.RowHeight =commonclass.TableRowDefaultHeight_big;
			table1.EndUpdate();
		}
		/// <summary>
		/// 显示菜单操作提示信息
		/// </summary>
		/// <param name="sMsg">需要显示的提示信息</param>
		private void AddMsg(string sMsg)
		{
			AppStart.fsApp.ShowMsg(sMsg);
		}

		private void BN_Close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		//添加
		private void BN_Add_Click(object sender, System.EventArgs e)
		{
			// Every return path below sets the cursor back to Arrow.
			this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
			string sMsg="";
			//添加阶梯价格
			frmstepprice_add frm=new frmstepprice_add("阶梯价格-添加",true);
			
			// Cancelling the dialog leaves both the database and the grid unchanged.
			if (frm.ShowDialog()!=DialogResult.OK)
			{
				this.Cursor=System.Windows.Forms.Cursors.Arrow;
				return;
			}
			rec_stepprice recs=new rec_stepprice();

			recs.fee_no=this.s_fee_no;
			recs.wglx_id=this.s_wglx_id;
			// ws_id starts empty and is filled in by stepprice_add, which is why recs is passed by
			// ref.
			recs.ws_id="";
			recs.step_id=frm.step_id.Text;
			recs.ws_maxp=frm.ws_maxp.Text;
			recs.ws_minp=frm.ws_minp.Text;
			recs.ws_note=frm.ws_note.Text;
			recs.ws_price=frm.ws_price.Text;
			
			
			// Any result other than 1 counts as failure, and sMsg then holds the text that
			// stepprice_add set.
			int ireturn=stepprice_add(ref recs,ref sMsg);
			if (ireturn!=1)
			{
				this.Cursor=System.Windows.Forms.Cursors.Arrow;
				MessageBox.Show(sMsg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			//往表格中添加新行
			table1.BeginUpdate();
			// The first cell is left blank, and the display names come from this form's fields
			// rather than the database. BuildRowIndex is called after this update, as it is after
			// every delete, modify and sort.
			XPTable.Models.Row aRow=new XPTable.Models.Row(new string[]{"",recs.ws_id,recs.wglx_id,
																		   this.s_wglx_name,recs.fee_no,this.s_fee_name,
																		   recs.step_id,recs.ws_minp,
																		   recs.ws_maxp,recs.ws_price,recs.ws_note});
			table1.TableModel.Rows.Add(aRow);
			// Scrolls the grid so that the new last row is in view.
			table1.EnsureVisible(table1.TableModel.Rows.Count-1,0);
			table1.EndUpdate();
			commonclass.BuildRowIndex(table1);
			
			this.Cursor=System.Windows.Forms.Cursors.Arrow;
		}
		/// <summary>
		/// 增加阶梯价格记录到数据库
		/// 若不成功则通过s_err_msg返回错误提示消息
		/// </summary>
		/// <returns>成功返回1,失败返回0或-1</returns>
		private int stepprice_add(ref rec_stepprice recs,ref string s_err_msg)
		{
			string sequence="";
			// The key is taken from a sequence before any connection work; for example a sequence
			// value of 123 gives the key WS123.
			if (!Dataapps.getsequence_short("wg_stepprice",ref  sequence))
			{
				s_err_msg="获得序列号失败,请检查网络或服务器是否正常";
				return 0;
			}
			recs.ws_id="WS"+sequence;
			
			//建立数据源，失败则退出
			if (AppStart.DataResp.CreateDataSource()==false)
			{
				s_err_msg="数据库连接失败,请检查!"; 
				return -1; // -1 不设置为出错结点
			}

			// The command and the transaction share the connection held by DataResp, and the
			// insert becomes permanent only through Commit.
			System.Data.Odbc.OdbcCommand cmd=AppStart.DataResp.odbcconnection.CreateCommand();
			System.Data.Odbc.OdbcTransaction myTran=AppStart.DataResp.odbcconnection.BeginTransaction();
			cmd.Connection=AppStart.DataResp.odbcconnection;
			cmd.Transaction=myTran;
			string strsql="";
			bool bSuccess=false;

			try
			{
				cmd.Parameters.Clear();
				// OdbcCommand binds ? placeholders by position, so the AddWithValue calls must
				// follow the column order. The @ names play no part in binding.
				strsql="insert into wg_stepprice(ws_id, wglx_id, fee_no, step_id, ws_minp, ws_maxp, ws_price, ws_note) values(?,?,?,?,?,?,?,?)";
				// A null field is sent as database NULL.
				cmd.Parameters.AddWithValue("@ws_id",(object)recs.ws_id??DBNull.Value);
				cmd.Parameters.AddWithValue("@wglx_id",(object)recs.wglx_id??DBNull.Value);
				cmd.Parameters.AddWithValue("@fee_no",(object)recs.fee_no??DBNull.Value);
				cmd.Parameters.AddWithValue("@step_id",(object)recs.step_id??DBNull.Value);
				cmd.Parameters.AddWithValue("@ws_minp",(object)recs.ws_minp??DBNull.Value);
				cmd.Parameters.AddWithValue("@ws_maxp",(object)recs.ws_maxp??DBNull.Value);
				cmd.Parameters.AddWithValue("@ws_price",(object)recs.ws_price??DBNull.Value);
				cmd.Parameters.AddWithValue("@ws_note",(object)recs.ws_note??DBNull.Value);
				
				//设置要执行的命令为strSQL
				cmd.CommandText=strsql;
				//执行命令，并获得新增行数
				int iCount=cmd.ExecuteNonQuery();     //修改为实际增加记录数
				// Commit runs only when at least one row was written; otherwise bSuccess stays
				// false and the transaction is rolled back below.
				if (iCount>=1)
				{
					myTran.Commit();
					bSuccess=true;
				}
			}
			catch (Exception ex)
			{
				s_err_msg="添加阶梯价格失败,"+ex.Message;
			}
			if (bSuccess)
				return 1;  //返回成功标志 = 1
			//事务处理
			myTran.Rollback();    //2009-06-30 否则异常
			// Every path that did not commit, whether by exception or by a zero row count, ends
			// here with -1 after the rollback.
			return -1;
		}

		/// <summary>
		/// 修改阶梯价格到数据库
		/// </summary>
		/// <param name="recs">阶梯价格对象</param>
		/// <returns>int</returns>
		private int stepprice_modify(rec_stepprice recs,ref string s_err_msg)
		{			
			//建立数据源，失败则退出
			if (AppStart.DataResp.CreateDataSource()==false)
			{
				s_err_msg="数据库连接失败,请检查!"; 
				return -1; // -1 不设置为出错结点
			}

			System.Data.Odbc.OdbcCommand cmd=AppStart.DataResp.odbcconnection.CreateCommand();
			System.Data.Odbc.OdbcTransaction myTran=AppStart.DataResp.odbcconnection.BeginTransaction();
			cmd.Connection=AppStart.DataResp.odbcconnection;
			cmd.Transaction=myTran;
			string strsql="";
			bool bSuccess=false;

			try
			{
				cmd.Parameters.Clear();
                // The row is matched by ws_id alone, and wglx_id and fee_no in recs are neither
                // written nor used to match. step_id is written back, but its box is locked in the
                // dialog, so it keeps the value read from the grid.
                strsql = "update wg_stepprice set ws_minp=?, ws_maxp=?, ws_price=?, ws_note=?, step_id=? where ws_id=?";
				cmd.Parameters.AddWithValue("@ws_minp",(object)recs.ws_minp??DBNull.Value);
				cmd.Parameters.AddWithValue("@ws_maxp",(object)recs.ws_maxp??DBNull.Value);
				cmd.Parameters.AddWithValue("@ws_price",(object)recs.ws_price??DBNull.Value);
				cmd.Parameters.AddWithValue("@ws_note",(object)recs.ws_note??DBNull.Value);
				cmd.Parameters.AddWithValue("@step_id",(object)recs.step_id??DBNull.Value);
				cmd.Parameters.AddWithValue("@ws_id",(object)recs.ws_id??DBNull.Value);

				//设置要执行的命令为strSQL
				cmd.CommandText=strsql;
				//执行命令，并获得修改行数
				int iCount=cmd.ExecuteNonQuery();
				// Zero updated rows, for example when the ws_id no longer exists, count as failure
				// and are rolled back.
				if (iCount>=1)
				{
					myTran.Commit();
					bSuccess=true;
				}
			}
			catch (Exception ex)
			{
				s_err_msg="修改阶梯价格失败,"+ex.Message;
			}
			if (bSuccess)
				return 1;  //返回成功标志 = 1
			//事务处理
			myTran.Rollback();    //2009-06-30 否则异常
			return -1;
		}
		/// <summary>
		/// 删除阶梯价格记录
		/// </summary>
		/// <returns></returns>
		private  bool DeleteRow()
		{
			// Only the first selected index is used, so a multi-row selection deletes just one
			// row.
			int[] rows=table1.SelectedIndicies;
			if (rows==null)
				return false;
			if (rows.Length<1)
				return false;
			string sql="delete from wg_stepprice where ws_id='";
			// Cell 1 holds ws_id, which is escaped and then quoted into the statement.
			sql=sql+EscapeSql(table1.TableModel.Rows[rows[0]].Cells[1].Text)+"'";


			// Only a result of exactly 1 from Execcommand counts as success, and only then is the
			// grid row removed. A failed delete therefore leaves the row shown.
			if (AppStart.DataResp.Execcommand(sql)!=1)
			{
				// DataResp.sMsg supplies the reason for the failure.
				MessageBox.Show("删除失败!"+AppStart.DataResp.sMsg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return false;
			}
			else
			{
				table1.BeginUpdate();
				table1.TableModel.Rows.RemoveAt(rows[0]);
				table1.EndUpdate();
				AddMsg("删除成功!");
				return true;
			}

		}

		private void BN_Delete_Click(object sender, System.EventArgs e)
		{
			//提示是否确认删除本条记录
			if (MessageBox.Show("您的确要删除本行吗?","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question)==DialogResult.Cancel)
				return;

			// After a successful delete the buttons are disabled, because the row they acted on is
			// gone.
			if (this.DeleteRow())
			{
				BN_Modify.Enabled=false;
				BN_Delete.Enabled=false;
				commonclass.BuildRowIndex(table1);
			}
		}
		/// <summary>
		/// 修改阶梯价格
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BN_Modify_Click(object sender, System.EventArgs e)
		{
			//取得选择行
			int[] rows=table1.SelectedIndicies;

			// The Modify button and a double click both land here. Without a selection the buttons
			// are disabled and no dialog opens.
			if (rows==null)
			{
				AddMsg("Ready");
				BN_Delete.Enabled=false;
				BN_Modify.Enabled=false;
				return;
			}
			if (rows.Length<1)
			{
				AddMsg("Ready");
				BN_Delete.Enabled=false;
				BN_Modify.Enabled=false;
				return;
			}
			this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
			string sMsg="";
 
			rec_stepprice recs=new rec_stepprice();
			recs.fee_no=this.s_fee_no;
			recs.wglx_id=this.s_wglx_id;
			// ws_id from cell 1 is the key that stepprice_modify matches on.
			recs.ws_id=table1.TableModel.Rows[rows[0]].Cells[1].Text;

			frmstepprice_add frm=new frmstepprice_add("阶梯价格-修改",false);
			// The dialog is filled from cells 6 to 10 of the selected row, so it opens showing the
			// current values.
			frm.step_id.Text=table1.TableModel.Rows[rows[0]].Cells[6].Text;
			frm.ws_minp.Text=table1.TableModel.Rows[rows[0]].Cells[7].Text;
			frm.ws_maxp.Text=table1.TableModel.Rows[rows[0]].Cells[8].Text;
			frm.ws_price.Text=table1.TableModel.Rows[rows[0]].Cells[9].Text;
			frm.ws_note.Text=table1.TableModel.Rows[rows[0]].Cells[10].Text;

			// The step level is shown but locked, so a modify cannot change a row's level.
			frm.step_id.Enabled=false;
			
			if (frm.ShowDialog()!=DialogResult.OK)
			{
				this.Cursor=System.Windows.Forms.Cursors.Arrow;
				return;
			}
			recs.step_id=frm.step_id.Text;
			recs.ws_maxp=frm.ws_maxp.Text;
			recs.ws_minp=frm.ws_minp.Text;
			recs.ws_note=frm.ws_note.Text;
			recs.ws_price=frm.ws_price.Text;
			
			
			int ireturn=stepprice_modify(recs,ref sMsg);
			if (ireturn!=1)
			{
				this.Cursor=System.Windows.Forms.Cursors.Arrow;
				MessageBox.Show(sMsg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			table1.BeginUpdate();
			// The cells are rewritten from recs only after the update has succeeded, so a failed
			// update leaves the old values on screen.
			table1.TableModel.Rows[rows[0]].Cells[6].Text=recs.step_id;
			table1.TableModel.Rows[rows[0]].Cells[7].Text=recs.ws_minp;
			table1.TableModel.Rows[rows[0]].Cells[8].Text=recs.ws_maxp;
			table1.TableModel.Rows[rows[0]].Cells[9].Text=recs.ws_price;
			table1.TableModel.Rows[rows[0]].Cells[10].Text=recs.ws_note;
			table1.EndUpdate();
			commonclass.BuildRowIndex(table1);
			this.Cursor=System.Windows.Forms.Cursors.Arrow;
		}

		private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
		{
			// Delete and Modify are enabled here only when at least one row is selected.
			int[] rows=table1.SelectedIndicies;
			if (rows==null)
			{
				AddMsg("Ready");
				BN_Delete.Enabled=false;
				BN_Modify.Enabled=false;
				return;
			}
			if (rows.Length<1)
			{
				AddMsg("Ready");
				BN_Delete.Enabled=false;
				BN_Modify.Enabled=false;
				return;
			}
			
			BN_Delete.Enabled=true;
			BN_Modify.Enabled=true;
			
		}

		private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
		{
			// Sorting reorders the rows, so BuildRowIndex runs again after every sort.
			commonclass.BuildRowIndex(table1);
		}

		private void table1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			//处理table组件按下delete键
			if (e.KeyCode==Keys.Delete)
			{
				// Passing null works because BN_Delete_Click does not use its arguments. The
				// confirmation prompt still appears before anything is deleted.
				BN_Delete_Click(null, null);
			}
		}

		private void table1_DoubleClick(object sender, System.EventArgs e)
		{
			// Nulls are passed because BN_Modify_Click reads the selection from table1, not from
			// its arguments.
			BN_Modify_Click(null, null);			
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes only the designer container's components before the base form cleans up.
			if (disposing && components != null)
			{
				components.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmstepprice));
			this.bar3 = new DevComponents.DotNetBar.Bar();
			this.BN_Add = new DevComponents.DotNetBar.ButtonItem();
			this.BN_Delete = new DevComponents.DotNetBar.ButtonItem();
			this.BN_Modify = new DevComponents.DotNetBar.ButtonItem();
			this.BN_Close = new DevComponents.DotNetBar.ButtonItem();
			this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
			this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
			this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
			this.table1 = new XPTable.Models.Table();
			((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
			this.SuspendLayout();
			// 
			// bar3
			// 
			this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
			this.bar3.AccessibleName = "DotNetBar Bar";
			this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
			this.bar3.DockLine = 1;
			this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
			this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
				this.BN_Add,
				this.BN_Delete,
				this.BN_Modify,
				this.BN_Close});
			this.bar3.Location = new System.Drawing.Point(0, 0);
			this.bar3.Name = "bar3";
			this.bar3.Size = new System.Drawing.Size(708, 25);
			this.bar3.Stretch = true;
			this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.bar3.TabIndex = 64;
			this.bar3.TabStop = false;
			this.bar3.Text = "工具栏";
			// 
			// BN_Add
			// 
			this.BN_Add.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.BN_Add.Image = global::BrasaTro.Properties.Resources.rec_add;
			this.BN_Add.ImagePaddingHorizontal = 8;
			this.BN_Add.Name = "BN_Add";
			this.BN_Add.Text = "添加";
			this.BN_Add.Click += new System.EventHandler(this.BN_Add_Click);
			// 
			// BN_Delete
			// 
			this.BN_Delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.BN_Delete.Enabled = false;
			this.BN_Delete.Image = global::BrasaTro.Properties.Resources.rec_del;
			this.BN_Delete.ImagePaddingHorizontal = 8;
			this.BN_Delete.Name = "BN_Delete";
			this.BN_Delete.Text = "删除";
			this.BN_Delete.Click += new System.EventHandler(this.BN_Delete_Click);
			// 
			// BN_Modify
			// 
			this.BN_Modify.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.BN_Modify.Enabled = false;
			this.BN_Modify.Image = global::BrasaTro.Properties.Resources.rec_modify;
			this.BN_Modify.ImagePaddingHorizontal = 8;
			this.BN_Modify.Name = "BN_Modify";
			this.BN_Modify.Text = "修改";
			this.BN_Modify.Click += new System.EventHandler(this.BN_Modify_Click);
			// 
			// BN_Close
			// 
			this.BN_Close.BeginGroup = true;
			this.BN_Close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.BN_Close.GlobalName = "bPrint";
			this.BN_Close.Image = global::BrasaTro.Properties.Resources.win_close;
			this.BN_Close.ImagePaddingHorizontal = 8;
			this.BN_Close.Name = "BN_Close";
			this.BN_Close.Text = "关闭";
			this.BN_Close.Click += new System.EventHandler(this.BN_Close_Click);
			// 
			// controlContainerItem1
			// 
			this.controlContainerItem1.AllowItemResize = false;
			this.controlContainerItem1.Control = null;
			this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem1.Name = "controlContainerItem1";
			// 
			// controlContainerItem2
			// 
			this.controlContainerItem2.AllowItemResize = false;
			this.controlContainerItem2.Control = null;
			this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem2.Name = "controlContainerItem2";
			// 
			// controlContainerItem3
			// 
			this.controlContainerItem3.AllowItemResize = false;
			this.controlContainerItem3.Control = null;
			this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
			this.controlContainerItem3.Name = "controlContainerItem3";
			// 
			// table1
			// 
			this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
			this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.table1.GridLines = XPTable.Models.GridLines.Both;
			this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
			this.table1.Location = new System.Drawing.Point(5, 31);
			this.table1.Name = "table1";
			this.table1.Size = new System.Drawing.Size(700, 335);
			this.table1.TabIndex = 65;
			this.table1.Text = "table2";
			this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
			this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
			this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
			this.table1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.table1_KeyDown);
			// 
			// frmstepprice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(708, 371);
			this.Controls.Add(this.table1);
			this.Controls.Add(this.bar3);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmstepprice";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "阶梯价格管理";
			this.Load += new System.EventHandler(this.frmstepprice_Load);
			((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
