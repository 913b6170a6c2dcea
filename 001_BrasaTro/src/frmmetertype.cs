/*
 * Shows the meter types stored in table wg_meterlx in an XPTable grid, and lets the user add or
 * delete them. The constructor builds the grid columns and then fills the rows from the database.
 * Adding inserts a record and appends the new row to the grid without reloading. Deleting refuses
 * any type still referenced by fee tables, then removes the record and its wg_pubset rows.
 * Selection changes enable or disable the delete button, and sorting renumbers the first column.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Web.Services.Protocols;
namespace BrasaTro
{
	public class frmmetertype : System.Windows.Forms.Form
	{
		private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.ButtonX BN_Del_meterlx;
        private DevComponents.DotNetBar.ButtonX BN_Add_meterlx;
        private DevComponents.DotNetBar.LabelX labelX17;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX BN_help;
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public frmmetertype()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

            // The columns must exist before rows are loaded, because each row fills its cells by
            // position: number, name, range.
            InitDataGridView_meterlx(table1);
			Load_meterlx();
        }

		/// <summary>
		/// 清理所有正在使用的资源。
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

        private void InitializeComponent()
        {
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            this.BN_Del_meterlx = new DevComponents.DotNetBar.ButtonX();
            this.BN_Add_meterlx = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.BN_help = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_OK.Location = new System.Drawing.Point(398, 276);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 14;
            this.BN_OK.Text = "关闭";
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.ForeColor = System.Drawing.Color.Red;
            this.labelX17.Location = new System.Drawing.Point(11, 11);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(446, 16);
            this.labelX17.TabIndex = 80;
            this.labelX17.Text = "提示:请在创建客户档案前先确定抄表计费的表计类型";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.Location = new System.Drawing.Point(11, 35);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(446, 215);
            this.table1.TabIndex = 79;
            this.table1.Text = "table1";
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            // 
            // BN_Del_meterlx
            // 
            this.BN_Del_meterlx.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Del_meterlx.Enabled = false;
            this.BN_Del_meterlx.Image = global::BrasaTro.Properties.Resources.rec_clear;
            this.BN_Del_meterlx.Location = new System.Drawing.Point(299, 276);
            this.BN_Del_meterlx.Name = "BN_Del_meterlx";
            this.BN_Del_meterlx.Size = new System.Drawing.Size(93, 23);
            this.BN_Del_meterlx.TabIndex = 82;
            this.BN_Del_meterlx.Text = "删除表型";
            this.BN_Del_meterlx.Click += new System.EventHandler(this.BN_Del_meterlx_Click);
            // 
            // BN_Add_meterlx
            // 
            this.BN_Add_meterlx.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Add_meterlx.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.BN_Add_meterlx.Location = new System.Drawing.Point(200, 276);
            this.BN_Add_meterlx.Name = "BN_Add_meterlx";
            this.BN_Add_meterlx.Size = new System.Drawing.Size(93, 23);
            this.BN_Add_meterlx.TabIndex = 81;
            this.BN_Add_meterlx.Text = "添加表型";
            this.BN_Add_meterlx.Click += new System.EventHandler(this.BN_Add_meterlx_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.table1);
            this.groupPanel1.Controls.Add(this.labelX17);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(4, 5);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(469, 265);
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
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 83;
            // 
            // BN_help
            // 
            this.BN_help.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_help.Image = global::BrasaTro.Properties.Resources.win_help;
            this.BN_help.Location = new System.Drawing.Point(4, 276);
            this.BN_help.Name = "BN_help";
            this.BN_help.Size = new System.Drawing.Size(75, 23);
            this.BN_help.TabIndex = 84;
            this.BN_help.Text = "帮助";
            this.BN_help.Click += new System.EventHandler(this.BN_help_Click);
            // 
            // frmmetertype
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 306);
            this.Controls.Add(this.BN_help);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.BN_Del_meterlx);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.BN_Add_meterlx);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmmetertype";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户表计类型设置";
            this.Load += new System.EventHandler(this.frmmetertype_Load);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Windows 窗体设计器生成的代码
  
        private void frmmetertype_Load(object sender, System.EventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Escapes a value for a quoted SQL literal by doubling single quotes, so a'b becomes a''b;
		/// null becomes an empty string instead of throwing.
		/// </summary>
		private static string SqlText(string value)
		{
			if (value == null)
			{
				return "";
			}
			return value.Replace("'", "''");
		}

		private void InitDataGridView_meterlx(XPTable.Models.Table selectTable)
		{
			selectTable.BeginUpdate();

			// The first column holds a display number only; the second and third are bound to
			// ml_id and ml_lc, matching the cells Load_meterlx builds.
			selectTable.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] 
			{commonclass.getTextcolumn("序号",40,1,false,true,false,"",0)
			 ,commonclass.getTextcolumn("表型名称",100,1,false,true,true,"ml_id",1)
			 ,commonclass.getTextcolumn("表型量程",100,2,false,true,true,"ml_lc",2)
			});
			selectTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
			// An empty model gives the grid somewhere to add rows even if the later load returns
			// nothing.
			selectTable.TableModel= new XPTable.Models.TableModel();
			selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
			selectTable.FullRowSelect = true;
			selectTable.NoItemsText = "";
			selectTable.EndUpdate();

			Load_meterlx();
		}

		private void Load_meterlx()
		{
            string sqlstr = "select * ";
            sqlstr = sqlstr + "from wg_meterlx";

			DataSet ds = new DataSet();
			// The return value is used as the row count of the first table. A result below 1
			// returns early and leaves the current grid unchanged.
			int retvalue = AppStart.DataResp.Readdata(sqlstr,ref ds);
			if (retvalue < 1)
			{
				return;
			}
			XPTable.Models.Row[] rows = new XPTable.Models.Row[retvalue];

			for (int i=0;i<retvalue;i++)
			{
				rows[i] = new XPTable.Models.Row();
				// The number cell is the 1-based position, so the third record shows "3".
				rows[i].Cells.Add(new XPTable.Models.Cell((i+1).ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["ml_id"].ToString()));
                rows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["ml_lc"].ToString()));
			}
			table1.BeginUpdate();
			// A new model replaces every existing row rather than adding to it.
			table1.TableModel = new XPTable.Models.TableModel(rows);
			table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
			table1.EndUpdate();

		}

		private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
		{
			// Sorting moves rows but not their number text, so the numbers are rebuilt to match
			// the new order.
			commonclass.BuildRowIndex(table1);
		}

		private void BN_Add_meterlx_Click(object sender, System.EventArgs e)
		{
			// The wait cursor is reset to the arrow on every exit path below.
			this.Cursor = Cursors.WaitCursor;

            frmshortinput frm = new frmshortinput("表计类型-添加","表计类型","",30);
			if (frm.ShowDialog() == DialogResult.Cancel)
			{
				this.Cursor = Cursors.Arrow;
				return;
			}

			string myid = frm.t_input.Text;
            string mylc = frm.t_lc.Text;
			// Success means exactly one affected row. The grid row is then added locally instead
			// of re-reading the table.
			if (AppStart.DataResp.Execcommand("insert into wg_meterlx(ml_id, ml_lc) values('"+SqlText(myid)+"', '"+SqlText(mylc)+"')")==1)
			{
				table1.BeginUpdate();
				// The number cell starts empty and is filled by BuildRowIndex; the tomato colour
				// marks rows added in this session.
				XPTable.Models.Row Datarow = new XPTable.Models.Row(new string[] {"", myid,mylc});
				Datarow.ForeColor = System.Drawing.Color.Tomato;
				table1.TableModel.Rows.Add(Datarow);
				table1.EnsureVisible(table1.TableModel.Rows.Count-1,0);
				table1.EndUpdate();
				commonclass.BuildRowIndex(table1);
				this.Cursor = Cursors.Arrow;
			}
			else
			{
				this.Cursor = Cursors.Arrow;
				MessageBox.Show("添加表计类型失败!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
 
		}

		private void BN_Del_meterlx_Click(object sender, System.EventArgs e)
		{
			// Only the first selected index is acted on, even if several rows are selected.
			int [] index = table1.SelectedIndicies;
			if (index == null)
			{
				return;
			}
			if (index.Length < 1)
			{
				return;
			}

			if (MessageBox.Show("确定要删除本表型吗?","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.Cancel)
				return;

			// The button is re-enabled on every failure path. After a successful delete it stays
			// disabled, because its row no longer exists.
			BN_Del_meterlx.Enabled = false;
			this.Cursor = Cursors.WaitCursor;

			// Cells[1] is the type name, which serves as the ml_id key in every query below.
			string myid = table1.TableModel.Rows[index[0]].Cells[1].Text;

            //检测是否已经列入抄表收费项目
            DataSet dataset2 = new DataSet();
            // A result of 1 means a matching fee item exists, and any match in either table blocks
            // the delete.
            if (AppStart.DataResp.Readdata("select top 1 * from wg_feeitem where ml_id='" + SqlText(myid) + "'", ref dataset2) == 1)
            {
                BN_Del_meterlx.Enabled = true;
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("表计类型已被列入抄表收费项目,不能删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Reset clears the previous query's tables so the second check reads fresh results.
            dataset2.Reset();
            if (AppStart.DataResp.Readdata("select top 1 * from wglx_feeno where ml_id='" + SqlText(myid) + "'", ref dataset2) == 1)
            {
                BN_Del_meterlx.Enabled = true;
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("表计类型已被列入抄表收费项目,不能删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (AppStart.DataResp.Execcommand("delete from wg_meterlx where ml_id='" + SqlText(myid) + "'") == 1)
            {
                // Related settings rows keyed by the type name are removed too; the result of this
                // command is not checked.
                AppStart.DataResp.Execcommand("delete from wg_pubset where ps_classid='" + SqlText(myid) + "'");
                table1.BeginUpdate();
				table1.TableModel.Rows.RemoveAt(index[0]);
				table1.EndUpdate();
				this.Cursor = Cursors.Arrow;
				MessageBox.Show("删除成功!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			else
			{
				BN_Del_meterlx.Enabled = true;
				this.Cursor = Cursors.Arrow;
				MessageBox.Show("删除失败!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}


 
		}

		/// <summary>
		/// Keeps the delete button enabled only while at least one row is selected.
		/// </summary>
		private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
		{
			int [] index = table1.SelectedIndicies;
			if (index == null)
			{
				BN_Del_meterlx.Enabled = false;
				return;
			}
			if (index.Length < 1)
			{
				BN_Del_meterlx.Enabled = false;
				return;
			}
			BN_Del_meterlx.Enabled = true;

		}

        private void BN_help_Click(object sender, System.EventArgs e)
        {
            // OEM builds do nothing. Otherwise the help page opens in the default browser, and any
            // failure to launch it is ignored.
            if (AppStart.is_oem)
            { }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start("http://www.vendor.example/help/meter_setup/thread-111-1-1.aspx");
                }
                catch
                {
                }
            }
        }

	}
}
