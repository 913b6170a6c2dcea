/*
 * Lets a user keep lists of item values per category in the sysblcs database table. A fixed tree
 * of categories sits on the left, and a checkable grid on the right lists the items of the chosen
 * leaf. Picking a leaf sets s_selected_classkey, which new rows use as their blcs_key. The grid's
 * third column holds each row's blcs_id, which delete, move and reindex use to address database
 * rows. Moving a row swaps cells between adjacent grid rows, then rebuildindex writes every row's
 * grid position back to blcs_index, so the stored order follows the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace BrasaTro
{
	public class frmsysbl : DevComponents.DotNetBar.Office2007Form
	{
		#region 变量申明...
		private DevComponents.DotNetBar.Bar bar3;
		private DevComponents.DotNetBar.ButtonItem BN_add;
		private DevComponents.DotNetBar.ButtonItem BN_Help;
		private DevComponents.DotNetBar.ButtonItem tsb_Close;
		private System.Windows.Forms.Panel panel1;
		private CollapsibleSplitter collapsibleSplitter1;
		private System.Windows.Forms.Panel P_left;
		private System.Windows.Forms.CustomTabControl customTabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private XPTable.Models.Table table1;
		private System.Windows.Forms.CustomTabControl customTabControl2;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TreeView treeView1;
		private DevComponents.DotNetBar.ButtonItem BN_del;
		private DevComponents.DotNetBar.ButtonItem BN_moveup;
		private DevComponents.DotNetBar.ButtonItem BN_movedown;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem cmi_add;
		private System.Windows.Forms.ToolStripMenuItem cmi_del;
		private System.Windows.Forms.ToolStripMenuItem cmi_moveup;
		private System.Windows.Forms.ToolStripMenuItem cmi_movedown;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
		private System.Windows.Forms.ToolStripMenuItem cmi_tadd;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem cmi_selectall;
		private System.Windows.Forms.ToolStripMenuItem cmi_unselectall;
		private DevComponents.DotNetBar.ButtonItem BN_selectall;
		private DevComponents.DotNetBar.ButtonItem BN_unselectall;

		/// <summary>
		/// Permission flags looked up under this form's name; setpower treats a value of 0 in
		/// power_insert, power_delete or power_modify as a reason to hide the matching commands.
		/// </summary>
		private PagePower pagepower=new PagePower("frmsysbl");

		/// <summary>
		/// In-memory category catalogue built by InitDataGridView: each row ties a top-level group
		/// (classbig) to a database key (classkey), the name shown in the tree (classname) and a
		/// sort string (classindex).
		/// </summary>
		private DataTable dtclass=null;
		/// <summary>
		/// loadclasstree makes one root node per entry, in this order, and attaches only dtclass
		/// rows whose classbig equals the entry exactly, so a new group needs matching catalogue
		/// rows.
		/// </summary>
		private string[] classbigbs={"房间类","收费类","客服类"};
		/// <summary>
		/// Key of the selected leaf category, stored as blcs_key on added rows; empty while a group
		/// node or nothing is selected, and the add commands are disabled in that state.
		/// </summary>
		private string s_selected_classkey="";
		private string s_selected_classname="";
		private System.ComponentModel.IContainer components=null;
		#endregion
		/// <summary>
		/// Order matters here: dtclass must exist before loadclasstree filters it, and setpower
		/// runs last so permission hiding applies on top of the initial disabled state. The window
		/// first takes the working-area size of its screen.
		/// </summary>
		public frmsysbl()
		{
			InitializeComponent();
			this.Width=Screen.GetWorkingArea(this).Width;
			this.Height=Screen.GetWorkingArea(this).Height;

			BN_del.Enabled=false;
			BN_movedown.Enabled=false;
			BN_moveup.Enabled=false;
			cmi_del.Enabled=false;
			cmi_movedown.Enabled=false;
			cmi_moveup.Enabled=false;
			cmi_add.Enabled=false;
			cmi_tadd.Enabled=false;
			BN_add.Enabled=false;
			cmi_selectall.Enabled=false;
			cmi_unselectall.Enabled=false;
			BN_selectall.Enabled=false;
			BN_unselectall.Enabled=false;
			InitDataGridView();
			loadclasstree();
			setpower();
		}
		/// <summary>
		/// Only Visible is touched, which is independent of Enabled, so a hidden command stays
		/// hidden even when later handlers enable it.
		/// </summary>
		private void setpower(){
			if(pagepower.power_insert==0){
				BN_add.Visible=false;
				cmi_add.Visible=false;
				cmi_tadd.Visible=false;
			}
			if(pagepower.power_delete==0){
				BN_del.Visible=false;
				cmi_del.Visible=false;
			}
			if(pagepower.power_modify==0){
				BN_moveup.Visible=false;
				BN_movedown.Visible=false;
				cmi_moveup.Visible=false;
				cmi_movedown.Visible=false;
			}
		}
		/// <summary>
		/// Column positions set here are relied on throughout the form: index 1 is the checkbox
		/// counted by delete and selection code, index 2 the record id, index 3 the item value.
		/// Rows loaded from the database carry a fifth cell with blcs_note.
		/// </summary>
		private void InitDataGridView(){
			dtclass=new DataTable();
			dtclass.Columns.Add(new DataColumn("classbig",System.Type.GetType("System.String")));
			dtclass.Columns.Add(new DataColumn("classkey",System.Type.GetType("System.String")));
			dtclass.Columns.Add(new DataColumn("classname",System.Type.GetType("System.String")));
			dtclass.Columns.Add(new DataColumn("classindex",System.Type.GetType("System.String")));
			dtclass.Rows.Add(new string[]{"房间类","user_status","房间状态","01"});
			dtclass.Rows.Add(new string[]{"房间类","house_usage","房间类型","02"});
			dtclass.Rows.Add(new string[]{"房间类","house_type","户型","03"});
			dtclass.Rows.Add(new string[]{"房间类","wglx_id","客户类型","04"});
			dtclass.Rows.Add(new string[]{"收费类","payment","收款方式","10"});
			dtclass.Rows.Add(new string[]{"收费类","kpfs","开票方式","11"});
			dtclass.Rows.Add(new string[]{"客服类","repare_lb","维修类别","21"});
			dtclass.Rows.Add(new string[]{"客服类","kh_lb","客户类别","22"});
			dtclass.Rows.Add(new string[]{"客服类","ts_fs","投诉方式","23"});
			dtclass.Rows.Add(new string[]{"客服类","ts_lx","投诉类型","24"});
			dtclass.Rows.Add(new string[]{"客服类","ts_status","投诉处理状态","25"});
			dtclass.Rows.Add(new string[]{"客服类","kh_myd","满意度","26"});
			table1.BeginUpdate();
			table1.ColumnModel=new XPTable.Models.ColumnModel(new XPTable.Models.Column[]{
					commonclass.getTextcolumn("序号",40,1,false,true,false),
					commonclass.getCheckBoxColumn("选择",40,1,true,true,true,"rowselect",2),
					commonclass.getTextcolumn("类别代码",100,1,false,false,true),
					commonclass.getTextcolumn("项目值",300,1,false,true,true)
			});
			table1.HeaderRenderer=new XPTable.Renderers.GradientHeaderRenderer();
			// An empty model is installed so the null checks in later handlers do not fire before
			// any category has been chosen.
			table1.TableModel=new XPTable.Models.TableModel();
			table1.TableModel.RowHeight=commonclass.TableRowDefaultHeight;
			table1.FullRowSelect=true;
			table1.NoItemsText="";
			table1.EndUpdate();
		}
		/// <summary>
		/// Builds a two-level tree, with groups at level 0 and categories at level 1;
		/// treeView1_AfterSelect relies on these levels to decide what to load.
		/// </summary>
		private void loadclasstree(){
            for (int i = 0; i < classbigbs.Length; i++)
            {
                TreeNode tternode = new TreeNode();
                tternode.Text = classbigbs[i];
                tternode.ImageIndex = 0;
                treeView1.Nodes.Add(tternode);
                // classindex is compared as text, so the zero-padded two-digit values keep numeric
                // order; for the second group this returns the rows with "10" then "11", giving
                // the children in that order.
                DataRow[] ddr10 = dtclass.Select("classbig='" + classbigbs[i] + "'", "classindex asc");
                if (ddr10 != null)
                {
                    if (ddr10.Length > 0)
                    {
                        for (int j = 0; j < ddr10.Length; j++)
                        {
                            TreeNode ttnode = new TreeNode();
                            ttnode.Text = ddr10[j]["classname"].ToString();
                            tternode.Nodes.Add(ttnode);
                        }
                    }
                }
            }
            treeView1.ExpandAll();
		}

		private void frmsysbl_Load(object sender, System.EventArgs e)
		{
			// The constructor already sized the form to the working area; maximizing at load makes
			// the window fill the screen.
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		}

		#region 菜单点击事件...
		/// <summary>
		/// Context-menu items reuse the toolbar handlers and pass null sender and arguments, which
		/// those handlers never read.
		/// </summary>
		private void cmi_add_Click(object sender, System.EventArgs e)
		{
			BN_add_Click(null,null);
		}
		private void cmi_del_Click(object sender, System.EventArgs e)
		{
			BN_del_Click(null,null);
		}
		private void cmi_moveup_Click(object sender, System.EventArgs e)
		{
			BN_moveup_Click(null,null);
		}
		private void cmi_movedown_Click(object sender, System.EventArgs e)
		{
			BN_movedown_Click(null,null);
		}
		private void tsb_Close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

		#region 【右上工具栏】频道...
		/// <summary>
		/// Cancelling the prompt or leaving its text empty changes neither the database nor the
		/// grid. The item gets a new GUID string as its blcs_id, and the grid row is appended only
		/// when the insert reports exactly one affected row, so grid and table stay in step.
		/// </summary>
		private void BN_add_Click(object sender, System.EventArgs e)
		{
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            frmrandins randins = new frmrandins("变量输入", "请输入项目名称", "项目名称:", "");
            if (randins.ShowDialog() != DialogResult.OK)
            {
                this.Cursor = Cursors.Arrow;
                return;
            }
            if (randins.t_value.Text == "")
            {
                this.Cursor = Cursors.Arrow;
                return;
            }
            string s_id = System.Guid.NewGuid().ToString();
            if (adddssysblcs(s_id, s_selected_classkey, randins.t_value.Text))
            {
                addrows(s_id, s_selected_classkey, randins.t_value.Text);
            }
            this.Cursor = Cursors.Arrow;
		}
		/// <summary>
		/// Sends status text to the application's main form.
		/// </summary>
		private void AddMsg(string sMsg){
			AppStart.fsApp.ShowMsg(sMsg);
		}
		/// <summary>
		/// 右上角按钮【删除】...
		/// </summary>
		private void BN_del_Click(object sender, System.EventArgs e)
		{
			if(commonclass.IsHasSelected(table1,1)==false){
				MessageBox.Show("请先选中您要删除的收费记录!","提示",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;
			}
			if(MessageBox.Show("请注意,即将删除当前表格中选中行的所有数据,确认删除吗?","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.Cancel)return;
			BN_del.Enabled=false;
			cmi_del.Enabled=false;
			this.Cursor=Cursors.WaitCursor;
			AddMsg("正在删除,请稍候...");
			AppStart.ShowWaitMsg("正在删除,请稍候...");
			int ii_count=table1.TableModel.Rows.Count;
			int ii_i2=0;
			// Progress percent per checked row: the decimal 10000 with scale 2 is 100.00, divided
			// by the number of checked rows. For example, 4 checked rows give 25, so the bar reads
			// 25, 50, 75 and then 100.
			decimal dec_s1=new decimal(10000,0,0,false,2)/Convert.ToDecimal(this.checkTosum());
			try{
				for(int ii=0;ii<ii_count;ii++){
					Application.DoEvents();
					// Rows are walked from last to first so that RemoveAt does not shift rows not
					// yet visited; with 5 rows, ii=0 visits index 4.
					int ii2=ii_count-1-ii;
					if(table1.TableModel.Rows[ii2].Cells[1].Checked){
						string s_role_id=table1.TableModel.Rows[ii2].Cells[2].Text;
						ii_i2=ii_i2+1;
						AppStart.ShowWaitPos((int)(dec_s1*Convert.ToDecimal(ii_i2)));
						bool bb_select=false;
						// A row leaves the grid only when the delete affects exactly one record;
						// otherwise it stays in the grid with its box still ticked.
						if(AppStart.DataResp.Execcommand("delete from sysblcs where blcs_id='"+s_role_id+"'")==1)bb_select=true;
						if(bb_select){
							table1.BeginUpdate();
							table1.TableModel.Rows.RemoveAt(ii2);
							table1.EndUpdate();
						}
					}
				}
			}catch{}
			// Any exception ends the loop early, but these finishing steps still run and close the
			// wait display.
			AppStart.ShowWaitPos(100);
			// Delete stays disabled until a checkbox change re-enables it through
			// table1_CellCheckChanged.
			BN_del.Enabled=false;
			cmi_del.Enabled=false;
			commonclass.BuildRowIndex(table1);
			checkTosum();
			AddMsg("删除完成!");
			AppStart.HideWait();
			this.Cursor=Cursors.Arrow;
		}
		/// <summary>
		/// Swaps only the id and value cells of the first selected row with those of the row above.
		/// The serial-number and checkbox cells stay in place, and the selection index is
		/// unchanged, so it now points at the row that moved down. table1_SelectionChanged disables
		/// this command on the first row.
		/// </summary>
		private void BN_moveup_Click(object sender, System.EventArgs e)
		{
			int[] sel=table1.SelectedIndicies;
			if(sel==null)return;
			if(sel.Length<1)return;
			this.Cursor=Cursors.WaitCursor;
			int i=sel[0];
			string s1=table1.TableModel.Rows[i].Cells[2].Text;
			string s2=table1.TableModel.Rows[i].Cells[3].Text;
			int i2=sel[0]-1;
			string s3=table1.TableModel.Rows[i2].Cells[2].Text;
			string s4=table1.TableModel.Rows[i2].Cells[3].Text;
			table1.TableModel.Rows[i].Cells[2].Text=s3;
			table1.TableModel.Rows[i].Cells[3].Text=s4;
			table1.TableModel.Rows[i2].Cells[2].Text=s1;
			table1.TableModel.Rows[i2].Cells[3].Text=s2;
			rebuildindex();
			this.Cursor=Cursors.Arrow;
		}
		/// <summary>
		/// Mirror of BN_moveup_Click, swapping with the row below; table1_SelectionChanged disables
		/// it on the last row.
		/// </summary>
		private void BN_movedown_Click(object sender, System.EventArgs e)
		{
			int[] sel=table1.SelectedIndicies;
			if(sel==null)return;
			if(sel.Length<1)return;
			this.Cursor=Cursors.WaitCursor;
			int i=sel[0];
			string s1=table1.TableModel.Rows[i].Cells[2].Text;
			string s2=table1.TableModel.Rows[i].Cells[3].Text;
			int i2=sel[0]+1;
			string s3=table1.TableModel.Rows[i2].Cells[2].Text;
			string s4=table1.TableModel.Rows[i2].Cells[3].Text;
			table1.TableModel.Rows[i].Cells[2].Text=s3;
			table1.TableModel.Rows[i].Cells[3].Text=s4;
			table1.TableModel.Rows[i2].Cells[2].Text=s1;
			table1.TableModel.Rows[i2].Cells[3].Text=s2;
			rebuildindex();
			this.Cursor=Cursors.Arrow;
		}
		#endregion

		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// The grid is cleared and select-all is disabled up front, so each branch below starts
			// from an empty list.
			commonclass.ResetTable(table1,commonclass.TableRowDefaultHeight,"");
			cmi_selectall.Enabled=false;
			cmi_unselectall.Enabled=false;
			BN_selectall.Enabled=false;
			BN_unselectall.Enabled=false;
			TreeNode ctn=e.Node;
			if(ctn==null){
				s_selected_classkey="";
				s_selected_classname="";
				commonclass.ResetTable(table1,commonclass.TableRowDefaultHeight,"");
				BN_add.Enabled=false;
				cmi_add.Enabled=false;
				BN_del.Enabled=false;
				BN_movedown.Enabled=false;
				BN_moveup.Enabled=false;
				cmi_del.Enabled=false;
				cmi_movedown.Enabled=false;
				cmi_moveup.Enabled=false;
				cmi_tadd.Enabled=false;
			}
			else if(ctn.Level==0){
				s_selected_classkey="";
				s_selected_classname="";
				commonclass.ResetTable(table1,commonclass.TableRowDefaultHeight,"");
				BN_add.Enabled=false;
				cmi_add.Enabled=false;
				BN_del.Enabled=false;
				BN_movedown.Enabled=false;
				BN_moveup.Enabled=false;
				cmi_del.Enabled=false;
				cmi_movedown.Enabled=false;
				cmi_moveup.Enabled=false;
				cmi_tadd.Enabled=false;
				tabPage1.Text="项目列表";
			}else if(ctn.Level==1){
				this.Cursor=Cursors.WaitCursor;
				s_selected_classname=ctn.Text;
				// The key is found by display name, so category names in dtclass are kept unique;
				// the key is read from the first match.
				DataRow[] ddr10=dtclass.Select("classname='"+s_selected_classname+"'");
				try{
					s_selected_classkey=ddr10[0]["classkey"].ToString();
				}catch{}
				if(s_selected_classkey==""){
					s_selected_classkey="";
					s_selected_classname="";
					commonclass.ResetTable(table1,commonclass.TableRowDefaultHeight,"");
					BN_add.Enabled=false;
					cmi_add.Enabled=false;
					BN_del.Enabled=false;
					BN_movedown.Enabled=false;
					BN_moveup.Enabled=false;
					cmi_del.Enabled=false;
					cmi_movedown.Enabled=false;
					cmi_moveup.Enabled=false;
					cmi_tadd.Enabled=false;
					tabPage1.Text="项目列表";
					this.Cursor=Cursors.Arrow;
					return;
				}
				tabPage1.Text=s_selected_classname+"-项目列表";
				DataSet ds10=new DataSet();
				// Readdata fills ds10 and returns the row count. Rows come back ordered by
				// blcs_index, the value rebuildindex writes from grid positions.
				int i10=AppStart.DataResp.Readdata("select * from sysblcs where blcs_key='"+s_selected_classkey+"' order by blcs_index",ref ds10);
				if(i10>0){
					XPTable.Models.Row[] rds=new XPTable.Models.Row[i10];
					for(int ii=0;ii<i10;ii++){
						Application.DoEvents();
						rds[ii]=new XPTable.Models.Row();
						// Cell 0 is a 1-based serial number from the loop position, and cell 1
						// starts unticked.
						rds[ii].Cells.Add(new XPTable.Models.Cell((ii+1).ToString()));
						rds[ii].Cells.Add(new XPTable.Models.Cell("",false));
						rds[ii].Cells.Add(new XPTable.Models.Cell(ds10.Tables[0].Rows[ii]["blcs_id"].ToString()));
						rds[ii].Cells.Add(new XPTable.Models.Cell(ds10.Tables[0].Rows[ii]["blcs_value"].ToString()));
						rds[ii].Cells.Add(new XPTable.Models.Cell(ds10.Tables[0].Rows[ii]["blcs_note"].ToString()));
					}
					table1.BeginUpdate();
					table1.TableModel=new XPTable.Models.TableModel(rds);
					table1.TableModel.RowHeight=commonclass.TableRowDefaultHeight;
					table1.EndUpdate();
					// Select-all is offered only when rows were loaded, while add is enabled for
					// any valid leaf, even one with an empty list.
					cmi_selectall.Enabled=true;
					cmi_unselectall.Enabled=true;
					BN_selectall.Enabled=true;
					BN_unselectall.Enabled=true;
				}
				BN_add.Enabled=true;
				cmi_add.Enabled=true;
				cmi_tadd.Enabled=true;
				this.Cursor=Cursors.Arrow;
			}
		}
		/// <summary>
		/// Single quotes in the value are doubled for the SQL literal, so a'b is stored as a'b;
		/// blcs_note is written empty. Returns true only when exactly one row is affected.
		/// </summary>
		private bool adddssysblcs(string sid,string skey,string svalue){
			string s_sql="insert into sysblcs(blcs_id, blcs_key, blcs_value, blcs_note) values('{0}', '{1}', '{2}', '{3}')";
			s_sql=string.Format(s_sql,sid,skey,(svalue??"").Replace("'","''"),"");
            if (AppStart.DataResp.Execcommand(s_sql) == 1)
            {
                return true;
            }
			return false;
		}
		private void addrows(string sid,string skey,string svalue){
			table1.BeginUpdate();
			// The "1" given to the checkbox cell is overridden by Checked=false on the next line.
			// The blank serial number is filled by BuildRowIndex.
			XPTable.Models.Row rd=new XPTable.Models.Row(new string[]{"","1",sid,svalue});
			rd.Cells[1].Checked=false;
			table1.TableModel.Rows.Add(rd);
			table1.EnsureVisible(table1.TableModel.Rows.Count-1,0);
			table1.EndUpdate();
			commonclass.BuildRowIndex(table1);
			// Rewrites blcs_index for every row, which places the new item last in the stored
			// order.
			rebuildindex();
		}
		/// <summary>
		/// Counts ticked checkboxes in column 1; returns 0 when there is no model or no rows.
		/// </summary>
		private int checkTosum(){
			if(table1.TableModel==null){
				return 0;
			}
			if(table1.TableModel.Rows.Count<1){
				return 0;
			}
			int ii=0;
			for(int i=0;i<table1.TableModel.Rows.Count;i++){
				if(table1.TableModel.Rows[i].Cells[1].Checked){
					ii=ii+1;
				}
			}
			return ii;
		}
		/// <summary>
		/// Recounts every row on each change and enables the delete commands only when at least one
		/// box is ticked.
		/// </summary>
		private void table1_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
		{
			if(table1.TableModel==null){
				BN_del.Enabled=false;
				cmi_del.Enabled=false;
				return;
			}
			if(table1.TableModel.Rows.Count<1){
				BN_del.Enabled=false;
				cmi_del.Enabled=false;
				return;
			}
			int ii=0;
			for(int i=0;i<table1.TableModel.Rows.Count;i++){
				if(table1.TableModel.Rows[i].Cells[1].Checked){ii=ii+1;}
			}
			if(ii>0){
				BN_del.Enabled=true;
				cmi_del.Enabled=true;
			}else{
				BN_del.Enabled=false;
				cmi_del.Enabled=false;
			}
		}

		/// <summary>
		/// For each row, passes its 1-based grid position with 3 and "0" to Basicfs.fsLen and
		/// stores the result as that record's blcs_index. This issues one update per row, so cost
		/// grows with the list length. It also enables or disables select-all depending on whether
		/// rows exist.
		/// </summary>
		private void rebuildindex(){
			if(table1.TableModel==null){
				cmi_selectall.Enabled=false;
				cmi_unselectall.Enabled=false;
				BN_selectall.Enabled=false;
				BN_unselectall.Enabled=false;
				return;
			}
			if(table1.TableModel.Rows.Count<1){
				cmi_selectall.Enabled=false;
				cmi_unselectall.Enabled=false;
				BN_selectall.Enabled=false;
				BN_unselectall.Enabled=false;
				return;
			}
			this.Cursor=Cursors.WaitCursor;
			for(int i=0;i<table1.TableModel.Rows.Count;i++){
				string s1= table1.TableModel.Rows[i].Cells[2].Text;
				int ii=i+1;
				string s2=Basicfs.fsLen(3,"0",ii.ToString());
				AppStart.DataResp.Execcommand("update sysblcs set blcs_index='"+s2+"' where blcs_id='"+s1+"'");
			}
			cmi_selectall.Enabled=true;
			cmi_unselectall.Enabled=true;
			BN_selectall.Enabled=true;
			BN_unselectall.Enabled=true;
			this.Cursor=Cursors.Arrow;
		}

		/// <summary>
		/// Move up is disabled on the first row, move down on the last, and both when the grid
		/// holds one row. For example, with 3 rows, selecting index 2 enables only move up.
		/// </summary>
		private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
		{
			if(table1.TableModel==null){
				BN_moveup.Enabled=false;
				cmi_moveup.Enabled=false;
				BN_movedown.Enabled=false;
				cmi_movedown.Enabled=false;
				return;
			}
			if(table1.TableModel.Rows.Count<1){
				BN_moveup.Enabled=false;
				cmi_moveup.Enabled=false;
				BN_movedown.Enabled=false;
				cmi_movedown.Enabled=false;
				return;
			}
			int[] sel=table1.SelectedIndicies;
			if(sel==null){
				BN_moveup.Enabled=false;
				cmi_moveup.Enabled=false;
				BN_movedown.Enabled=false;
				cmi_movedown.Enabled=false;
				AddMsg("Ready");
				return;
			}
			if(sel.Length<1){
				BN_moveup.Enabled=false;
				cmi_moveup.Enabled=false;
				BN_movedown.Enabled=false;
				cmi_movedown.Enabled=false;
				AddMsg("Ready");
				return;
			}
			if(table1.TableModel.Rows.Count==1){
				cmi_moveup.Enabled=false;
				BN_moveup.Enabled=false;
				cmi_movedown.Enabled=false;
				BN_movedown.Enabled=false;
				return;
			}
			int i=sel[0];
			if(i==0){
				BN_moveup.Enabled=false;
				cmi_moveup.Enabled=false;
				BN_movedown.Enabled=true;
				cmi_movedown.Enabled=true;
			}else if(i==table1.TableModel.Rows.Count-1){
				BN_moveup.Enabled=true;
				cmi_moveup.Enabled=true;
				BN_movedown.Enabled=false;
				cmi_movedown.Enabled=false;
			}else{
				BN_moveup.Enabled=true;
				cmi_moveup.Enabled=true;
				BN_movedown.Enabled=true;
				cmi_movedown.Enabled=true;
			}
		}

		private void cmi_tadd_Click(object sender, System.EventArgs e)
		{
			BN_add_Click(null,null);
		}

		
		private void cmi_selectall_Click(object sender, System.EventArgs e)
		{
			if(table1.TableModel==null)return;
			if(table1.TableModel.Rows.Count<1)return;
			this.Cursor=Cursors.WaitCursor;
			// The wait display is shown only above 1000 rows; DoEvents on each row keeps the
			// window painting during long loops.
			if(table1.TableModel.Rows.Count>1000){
				AddMsg("全选中,请稍候...");
				AppStart.ShowWait();
			}
			for(int i=0;i<table1.TableModel.Rows.Count;i++){
				Application.DoEvents();
				table1.TableModel.Rows[i].Cells[1].Checked=true;
			}
			AddMsg("Ready");
			// HideWait is called even when the wait display was never shown.
			AppStart.HideWait();
			this.Cursor=Cursors.Arrow;
		}

		/// <summary>
		/// Unticks every row's checkbox, with the same wait handling as cmi_selectall_Click.
		/// </summary>
		private void cmi_unselectall_Click(object sender, System.EventArgs e)
		{
			if(table1.TableModel==null)return;
			if(table1.TableModel.Rows.Count<1)return;
			this.Cursor=Cursors.WaitCursor;
			if(table1.TableModel.Rows.Count>1000){
				AddMsg("全选中,请稍候...");
				AppStart.ShowWait();
			}
			for(int i=0;i<table1.TableModel.Rows.Count;i++){
				Application.DoEvents();
				table1.TableModel.Rows[i].Cells[1].Checked=false;
			}
			AddMsg("Ready");
			AppStart.HideWait();
			this.Cursor=Cursors.Arrow;
		}

		private void BN_selectall_Click(object sender, System.EventArgs e)
		{
			cmi_selectall_Click(null,null);
		}
		private void BN_unselectall_Click(object sender, System.EventArgs e)
		{
			cmi_unselectall_Click(null,null);
		}

		private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
		{
			// Sorting reorders rows, so serial numbers are renumbered; blcs_index is not rewritten
			// here, so the stored order changes only through add or move.
			commonclass.BuildRowIndex(table1);
		}
		#region 帮助...
		private void BN_Help_Click(object sender, System.EventArgs e)
		{
			// When AppStart.is_oem is set, help does nothing; a failure to start the browser
			// process is ignored.
			if(AppStart.is_oem){
				return;
			}
			try
			{
				System.Diagnostics.Process.Start("http://help.example/help/jcsz/thread-191-1-1.aspx");
			}
			catch{}
		}
		#endregion

		/// <summary>
		/// Disposes the component container that owns the two context menus, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls and wires every event handler used above; the
		/// constructor must call it before touching any control.
		/// </summary>
		private void InitializeComponent()
		{
			this.components=new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(frmsysbl));
			this.bar3=new DevComponents.DotNetBar.Bar();
			this.BN_add=new DevComponents.DotNetBar.ButtonItem();
			this.BN_del=new DevComponents.DotNetBar.ButtonItem();
			this.BN_moveup=new DevComponents.DotNetBar.ButtonItem();
			this.BN_movedown=new DevComponents.DotNetBar.ButtonItem();
			this.BN_selectall=new DevComponents.DotNetBar.ButtonItem();
			this.BN_unselectall=new DevComponents.DotNetBar.ButtonItem();
			this.BN_Help=new DevComponents.DotNetBar.ButtonItem();
			this.tsb_Close=new DevComponents.DotNetBar.ButtonItem();
			this.panel1=new System.Windows.Forms.Panel();
			this.customTabControl1=new System.Windows.Forms.CustomTabControl();
			this.tabPage1=new System.Windows.Forms.TabPage();
			this.table1=new XPTable.Models.Table();
			this.contextMenuStrip1=new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmi_add=new System.Windows.Forms.ToolStripMenuItem();
			this.cmi_del=new System.Windows.Forms.ToolStripMenuItem();
			this.cmi_moveup=new System.Windows.Forms.ToolStripMenuItem();
			this.cmi_movedown=new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1=new System.Windows.Forms.ToolStripSeparator();
			this.cmi_selectall=new System.Windows.Forms.ToolStripMenuItem();
			this.cmi_unselectall=new System.Windows.Forms.ToolStripMenuItem();
			this.collapsibleSplitter1=new CollapsibleSplitter();
			this.P_left=new System.Windows.Forms.Panel();
			this.customTabControl2=new System.Windows.Forms.CustomTabControl();
			this.tabPage2=new System.Windows.Forms.TabPage();
			this.treeView1=new System.Windows.Forms.TreeView();
			this.contextMenuStrip2=new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmi_tadd=new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
			this.panel1.SuspendLayout();
			this.customTabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.P_left.SuspendLayout();
			this.customTabControl2.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.contextMenuStrip2.SuspendLayout();
			this.SuspendLayout();
			// 
			// bar3
			// 
			this.bar3.AccessibleDescription="DotNetBar Bar (bar3)";
			this.bar3.AccessibleName="DotNetBar Bar";
			this.bar3.AccessibleRole=System.Windows.Forms.AccessibleRole.ToolBar;
			this.bar3.Dock=System.Windows.Forms.DockStyle.Top;
			this.bar3.DockLine=1;
			this.bar3.GrabHandleStyle=DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
			this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[]{
				this.BN_add,
				this.BN_del,
				this.BN_moveup,
				this.BN_movedown,
				this.BN_selectall,
				this.BN_unselectall,
				this.BN_Help,
				this.tsb_Close});
			this.bar3.Location=new System.Drawing.Point(0,0);
			this.bar3.Name="bar3";
			this.bar3.Size=new System.Drawing.Size(669,27);
			this.bar3.Stretch=true;
			this.bar3.Style=DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.bar3.TabIndex=48;
			this.bar3.TabStop=false;
			this.bar3.Text="工具栏";
			// 
			// BN_add
			// 
			this.BN_add.BeginGroup=true;
			this.BN_add.ButtonStyle=DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.BN_add.GlobalName="bForward";
			this.BN_add.Image=global::BrasaTro.Properties.Resources.rec_add;
			this.BN_add.ImagePaddingHorizontal=8;
			this.BN_add.Name="BN_add";
			this.BN_add.Text="添加";
			this.BN_add.Click+=new System.EventHandler(this.BN_add_Click);
			// 
			// BN_del
			// 
			this.BN_del.ButtonStyle=DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.BN_del.Image=global::BrasaTro.Properties.Resources.rec_del;
			this.BN_del.ImagePaddingHorizontal=8;
			this.BN_del.Name="BN_del";
			this.BN_del.Text="删除";
			this.BN_del.Click+=new System.EventHandler(this.BN_del_Click);
			// 
			// BN_moveup
			// 
			this.BN_moveup.ButtonStyle=DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.BN_moveup.Image=global::BrasaTro.Properties.Resources.arrow_top;
			this.BN_moveup.ImagePaddingHorizontal=8;
			this.BN_moveup.Name="BN_moveup";
			this.BN_moveup.Text="上移";
			this.BN_moveup.Click+=new System.EventHandler(this.BN_moveup_Click);
			// 
			// BN_movedown
			// 
			this.BN_movedown.ButtonStyle=DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.BN_movedown.Image=global::BrasaTro.Properties.Resources.arrow_down;
			this.BN_movedown.ImagePaddingHorizontal=8;
			this.BN_movedown.Name="BN_movedown";
			this.BN_movedown.Text="下移";
			this.BN_movedown.Click+=new System.EventHandler(this.BN_movedown_Click);
			// 
			// BN_selectall
			// 
			this.BN_selectall.ButtonStyle=DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.BN_selectall.Image=global::BrasaTro.Properties.Resources.rec_selectall;
			this.BN_selectall.ImagePaddingHorizontal=8;
			this.BN_selectall.Name="BN_selectall";
			this.BN_selectall.Text="全选";
			this.BN_selectall.Click+=new System.EventHandler(this.BN_selectall_Click);
			// 
			// BN_unselectall
			// 
			this.BN_unselectall.ButtonStyle=DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.BN_unselectall.Image=global::BrasaTro.Properties.Resources.rec_unselectall;
			this.BN_unselectall.ImagePaddingHorizontal=8;
			this.BN_unselectall.Name="BN_unselectall";
			this.BN_unselectall.Text="反选";
			this.BN_unselectall.Click+=new System.EventHandler(this.BN_unselectall_Click);
			// 
			// BN_Help
			// 
			this.BN_Help.BeginGroup=true;
			this.BN_Help.ButtonStyle=DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.BN_Help.Image=global::BrasaTro.Properties.Resources.win_help;
			this.BN_Help.ImagePaddingHorizontal=8;
			this.BN_Help.Name="BN_Help";
			this.BN_Help.Text="帮助";
			this.BN_Help.Click+=new System.EventHandler(this.BN_Help_Click);
			// 
			// tsb_Close
			// 
			this.tsb_Close.BeginGroup=true;
			this.tsb_Close.ButtonStyle=DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.tsb_Close.GlobalName="bPrint";
			this.tsb_Close.Image=global::BrasaTro.Properties.Resources.win_close;
			this.tsb_Close.ImagePaddingHorizontal=8;
			this.tsb_Close.Name="tsb_Close";
			this.tsb_Close.Text="关闭";
			this.tsb_Close.Click+=new System.EventHandler(this.tsb_Close_Click);
			// 
			// panel1
			// 
			this.panel1.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.customTabControl1);
			this.panel1.Controls.Add(this.collapsibleSplitter1);
			this.panel1.Controls.Add(this.P_left);
			this.panel1.Location=new System.Drawing.Point(5,30);
			this.panel1.Name="panel1";
			this.panel1.Size=new System.Drawing.Size(664,314);
			this.panel1.TabIndex=49;
			// 
			// customTabControl1
			// 
			this.customTabControl1.Controls.Add(this.tabPage1);
			this.customTabControl1.DisplayStyleProvider.BorderColor=System.Drawing.SystemColors.ControlDark;
			this.customTabControl1.DisplayStyleProvider.BorderColorHot=System.Drawing.SystemColors.ControlDark;
			this.customTabControl1.DisplayStyleProvider.BorderColorSelected=System.Drawing.Color.FromArgb(132,130,132);
			this.customTabControl1.DisplayStyleProvider.CloserColor=System.Drawing.Color.DarkGray;
			this.customTabControl1.DisplayStyleProvider.FocusTrack=true;
			this.customTabControl1.DisplayStyleProvider.HotTrack=true;
			this.customTabControl1.DisplayStyleProvider.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
			this.customTabControl1.DisplayStyleProvider.Opacity=1F;
			this.customTabControl1.DisplayStyleProvider.Overlap=0;
			this.customTabControl1.DisplayStyleProvider.Padding=new System.Drawing.Point(6,3);
			this.customTabControl1.DisplayStyleProvider.Radius=2;
			this.customTabControl1.DisplayStyleProvider.ShowTabCloser=false;
			this.customTabControl1.DisplayStyleProvider.TextColor=System.Drawing.SystemColors.ControlText;
			this.customTabControl1.DisplayStyleProvider.TextColorDisabled=System.Drawing.SystemColors.ControlDark;
			this.customTabControl1.DisplayStyleProvider.TextColorSelected=System.Drawing.SystemColors.ControlText;
			this.customTabControl1.Dock=System.Windows.Forms.DockStyle.Fill;
			this.customTabControl1.HotTrack=true;
			this.customTabControl1.ItemSize=new System.Drawing.Size(150,20);
			this.customTabControl1.Location=new System.Drawing.Point(168,0);
			this.customTabControl1.Name="customTabControl1";
			this.customTabControl1.SelectedIndex=0;
			this.customTabControl1.Size=new System.Drawing.Size(496,314);
			this.customTabControl1.TabIndex=67;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.table1);
			this.tabPage1.Location=new System.Drawing.Point(4,25);
			this.tabPage1.Name="tabPage1";
			this.tabPage1.Padding=new System.Windows.Forms.Padding(3);
			this.tabPage1.Size=new System.Drawing.Size(488,285);
			this.tabPage1.TabIndex=0;
			this.tabPage1.Text="项目列表";
			// 
			// table1
			// 
			this.table1.AlternatingRowColor=System.Drawing.Color.LemonChiffon;
			this.table1.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.table1.ContextMenuStrip=this.contextMenuStrip1;
			this.table1.GridLines=XPTable.Models.GridLines.Both;
			this.table1.GridLineStyle=XPTable.Models.GridLineStyle.Dot;
			this.table1.Location=new System.Drawing.Point(6,6);
			this.table1.Name="table1";
			this.table1.Size=new System.Drawing.Size(476,273);
			this.table1.TabIndex=9;
			this.table1.Text="table2";
			this.table1.EndSort+=new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
			this.table1.CellCheckChanged+=new XPTable.Events.CellCheckBoxEventHandler(this.table1_CellCheckChanged);
			this.table1.SelectionChanged+=new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
				this.cmi_add,
				this.cmi_del,
				this.cmi_moveup,
				this.cmi_movedown,
				this.toolStripMenuItem1,
				this.cmi_selectall,
				this.cmi_unselectall});
			this.contextMenuStrip1.Name="contextMenuStrip1";
			this.contextMenuStrip1.Size=new System.Drawing.Size(101,142);
			// 
			// cmi_add
			// 
			this.cmi_add.Image=global::BrasaTro.Properties.Resources.rec_add;
			this.cmi_add.Name="cmi_add";
			this.cmi_add.Size=new System.Drawing.Size(100,22);
			this.cmi_add.Text="添加";
			this.cmi_add.Click+=new System.EventHandler(this.cmi_add_Click);
			// 
			// cmi_del
			// 
			this.cmi_del.Image=global::BrasaTro.Properties.Resources.rec_del;
			this.cmi_del.Name="cmi_del";
			this.cmi_del.Size=new System.Drawing.Size(100,22);
			this.cmi_del.Text="删除";
			this.cmi_del.Click+=new System.EventHandler(this.cmi_del_Click);
			// 
			// cmi_moveup
			// 
			this.cmi_moveup.Image=global::BrasaTro.Properties.Resources.arrow_top;
			this.cmi_moveup.Name="cmi_moveup";
			this.cmi_moveup.Size=new System.Drawing.Size(100,22);
			this.cmi_moveup.Text="上移";
			this.cmi_moveup.Click+=new System.EventHandler(this.cmi_moveup_Click);
			// 
			// cmi_movedown
			// 
			this.cmi_movedown.Image=global::BrasaTro.Properties.Resources.arrow_down;
			this.cmi_movedown.Name="cmi_movedown";
			this.cmi_movedown.Size=new System.Drawing.Size(100,22);
			this.cmi_movedown.Text="下移";
			this.cmi_movedown.Click+=new System.EventHandler(this.cmi_movedown_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name="toolStripMenuItem1";
			this.toolStripMenuItem1.Size=new System.Drawing.Size(97,6);
			// 
			// cmi_selectall
			// 
			this.cmi_selectall.Image=global::BrasaTro.Properties.Resources.rec_selectall;
			this.cmi_selectall.Name="cmi_selectall";
			this.cmi_selectall.Size=new System.Drawing.Size(100,22);
			this.cmi_selectall.Text="全选";
			this.cmi_selectall.Click+=new System.EventHandler(this.cmi_selectall_Click);
			// 
			// cmi_unselectall
			// 
			this.cmi_unselectall.Image=global::BrasaTro.Properties.Resources.rec_unselectall;
			this.cmi_unselectall.Name="cmi_unselectall";
			this.cmi_unselectall.Size=new System.Drawing.Size(100,22);
			this.cmi_unselectall.Text="反选";
			this.cmi_unselectall.Click+=new System.EventHandler(this.cmi_unselectall_Click);
			// 
			// collapsibleSplitter1
			// 
			this.collapsibleSplitter1.AnimationDelay=20;
			this.collapsibleSplitter1.AnimationStep=20;
			this.collapsibleSplitter1.BorderStyle3D=System.Windows.Forms.Border3DStyle.Flat;
			this.collapsibleSplitter1.ControlToHide=this.P_left;
			this.collapsibleSplitter1.ExpandParentForm=false;
			this.collapsibleSplitter1.Location=new System.Drawing.Point(160,0);
			this.collapsibleSplitter1.Name="collapsibleSplitter1";
			this.collapsibleSplitter1.Size=new System.Drawing.Size(8,314);
			this.collapsibleSplitter1.TabIndex=1;
			this.collapsibleSplitter1.TabStop=false;
			this.collapsibleSplitter1.UseAnimations=false;
			this.collapsibleSplitter1.VisualStyle=VisualStyles.DoubleDots;
			// 
			// P_left
			// 
			this.P_left.Controls.Add(this.customTabControl2);
			this.P_left.Dock=System.Windows.Forms.DockStyle.Left;
			this.P_left.Location=new System.Drawing.Point(0,0);
			this.P_left.Name="P_left";
			this.P_left.Size=new System.Drawing.Size(160,314);
			this.P_left.TabIndex=0;
			// 
			// customTabControl2
			// 
			this.customTabControl2.Controls.Add(this.tabPage2);
			this.customTabControl2.DisplayStyleProvider.BorderColor=System.Drawing.SystemColors.ControlDark;
			this.customTabControl2.DisplayStyleProvider.BorderColorHot=System.Drawing.SystemColors.ControlDark;
			this.customTabControl2.DisplayStyleProvider.BorderColorSelected=System.Drawing.Color.FromArgb(132,130,132);
			this.customTabControl2.DisplayStyleProvider.CloserColor=System.Drawing.Color.DarkGray;
			this.customTabControl2.DisplayStyleProvider.FocusTrack=true;
			this.customTabControl2.DisplayStyleProvider.HotTrack=true;
			this.customTabControl2.DisplayStyleProvider.ImageAlign=System.Drawing.ContentAlignment.MiddleLeft;
			this.customTabControl2.DisplayStyleProvider.Opacity=1F;
			this.customTabControl2.DisplayStyleProvider.Overlap=0;
			this.customTabControl2.DisplayStyleProvider.Padding=new System.Drawing.Point(6,3);
			this.customTabControl2.DisplayStyleProvider.Radius=2;
			this.customTabControl2.DisplayStyleProvider.ShowTabCloser=false;
			this.customTabControl2.DisplayStyleProvider.TextColor=System.Drawing.SystemColors.ControlText;
			this.customTabControl2.DisplayStyleProvider.TextColorDisabled=System.Drawing.SystemColors.ControlDark;
			this.customTabControl2.DisplayStyleProvider.TextColorSelected=System.Drawing.SystemColors.ControlText;
			this.customTabControl2.Dock=System.Windows.Forms.DockStyle.Fill;
			this.customTabControl2.HotTrack=true;
			this.customTabControl2.ItemSize=new System.Drawing.Size(150,20);
			this.customTabControl2.Location=new System.Drawing.Point(0,0);
			this.customTabControl2.Name="customTabControl2";
			this.customTabControl2.SelectedIndex=0;
			this.customTabControl2.Size=new System.Drawing.Size(160,314);
			this.customTabControl2.TabIndex=0;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.treeView1);
			this.tabPage2.Location=new System.Drawing.Point(4,25);
			this.tabPage2.Name="tabPage2";
			this.tabPage2.Padding=new System.Windows.Forms.Padding(3);
			this.tabPage2.Size=new System.Drawing.Size(152,285);
			this.tabPage2.TabIndex=0;
			this.tabPage2.Text="类别";
			this.tabPage2.UseVisualStyleBackColor=true;
			// 
			// treeView1
			// 
			this.treeView1.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)|System.Windows.Forms.AnchorStyles.Left)|System.Windows.Forms.AnchorStyles.Right)));
			this.treeView1.ContextMenuStrip=this.contextMenuStrip2;
			this.treeView1.Location=new System.Drawing.Point(7,7);
			this.treeView1.Name="treeView1";
			this.treeView1.Size=new System.Drawing.Size(139,271);
			this.treeView1.TabIndex=0;
			this.treeView1.AfterSelect+=new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			// 
			// contextMenuStrip2
			// 
			this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
				this.cmi_tadd});
			this.contextMenuStrip2.Name="contextMenuStrip2";
			this.contextMenuStrip2.Size=new System.Drawing.Size(101,26);
			// 
			// cmi_tadd
			// 
			this.cmi_tadd.Image=global::BrasaTro.Properties.Resources.rec_add;
			this.cmi_tadd.Name="cmi_tadd";
			this.cmi_tadd.Size=new System.Drawing.Size(100,22);
			this.cmi_tadd.Text="添加";
			this.cmi_tadd.Click+=new System.EventHandler(this.cmi_tadd_Click);
			// 
			// frmsysbl
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F,12F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize=new System.Drawing.Size(669,347);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.bar3);
			this.Icon=((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name="frmsysbl";
			this.Text="变量配置";
			this.Load+=new System.EventHandler(this.frmsysbl_Load);
			((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
			this.panel1.ResumeLayout(false);
			this.customTabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.P_left.ResumeLayout(false);
			this.customTabControl2.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.contextMenuStrip2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
