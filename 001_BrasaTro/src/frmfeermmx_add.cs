/*
 * Shows a dialog that lists every ordinary periodic fee item from wg_feeitem in a table with a
 * checkbox column, together with the room id passed in. The constructor builds the columns first,
 * then loads the fee-style lookup, then fills the rows, because each row's style name is resolved
 * through that lookup. When OK is pressed with at least one row checked, the checked fee codes are
 * gathered into s_select_feenos as a comma-separated list of quoted codes. The form closes with
 * DialogResult.OK, and the caller then reads s_select_feenos and s_sel_userids.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Management;
using System.Net.NetworkInformation;
using XPTable.Models;
namespace BrasaTro
{
	/// <summary>
	/// 房间周期性收费项目添加窗体。
	/// </summary>
	public class frmfeermmx_add : System.Windows.Forms.Form
	{
		private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        public DevComponents.DotNetBar.Controls.TextBoxX t_userid_sel;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.LabelX labelX1;
        private XPTable.Models.Table table1;
        /// <summary>
        /// Holds the room id given to the constructor so the caller can read it back unchanged.
        /// </summary>
        public string s_sel_userids = "";
        /// <summary>
        /// Lookup of fee_style_no to fee_style_name used by GetStyleName and GetStyleNo. It must be
        /// filled before ListRecs runs.
        /// </summary>
        private System.Data.DataSet dsfee_style = new DataSet();
        /// <summary>
        /// The result read by the caller. It is empty until OK succeeds and is rebuilt from scratch
        /// on each OK click.
        /// </summary>
        public string s_select_feenos = "";
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The order of the calls below matters. ListRecs needs the column model from
		/// InitDataGridView and the style table for GetStyleName.
		/// </summary>
		public frmfeermmx_add(string sid)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            InitDataGridView();
            //先加载计费方式数据集
            AppStart.DataResp.Readdata("select * from wg_feestyle", ref dsfee_style);
            //加载收费项目列表
            ListRecs(""); 
            
            // The text box is disabled in the designer, so it only displays the room id.
            this.t_userid_sel.Text = sid;//赋予当前传来的房间
            s_sel_userids = sid;
		}
		private void frmfeermmx_add_Load(object sender, System.EventArgs e)
		{
            // With these set, Enter triggers OK and Esc triggers Cancel.
            this.AcceptButton = this.BN_OK;
            this.CancelButton = this.BN_Cancel;
		}
        #region 初始化列表
        private void InitDataGridView()
        {
            table1.BeginUpdate();
            XPTable.Models.TextColumn col0 = new XPTable.Models.TextColumn();
            col0.Text = "序号";
            col0.Alignment = XPTable.Models.ColumnAlignment.Center;
            col0.Editable = false; 
            col0.Width = 40;
            col0.Sortable = false;
            XPTable.Models.TextColumn col1 = new XPTable.Models.TextColumn();
            col1.Text = "记录状态";
            col1.Editable = false;
            col1.Width = 60;
            col1.Visible = false;
            XPTable.Models.TextColumn col2 = new XPTable.Models.TextColumn();
            col2.Text = "编码";
            col2.Alignment = XPTable.Models.ColumnAlignment.Center;
            col2.Editable = false;
            col2.Width = 60;
            col2.Visible = false;
            XPTable.Models.TextColumn col3 = new XPTable.Models.TextColumn();
            col3.Text = "名称";
            col3.Editable = false;
            col3.Width = 120;
            col3.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn col4f = new XPTable.Models.TextColumn();
            col4f.Text = "计费类型";
            col4f.Editable = false;
            col4f.Width = 120;
            col4f.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn col5f = new XPTable.Models.TextColumn();
            col5f.Text = "计费方式";
            col5f.Editable = false;
            col5f.Width = 100;
            col5f.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn col6f = new XPTable.Models.TextColumn();
            col6f.Text = "基准价格";
            col6f.Editable = false;
            col6f.Width = 80;
            col6f.Alignment = XPTable.Models.ColumnAlignment.Right;
            XPTable.Models.TextColumn col10f = new XPTable.Models.TextColumn();
            col10f.Text = "收费方式";
            col10f.Editable = false;
            col10f.Width = 80;
            col10f.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn col11f = new XPTable.Models.TextColumn();
            col11f.Text = "收费周期数";
            col11f.Editable = false;
            col11f.Width = 80;
            col11f.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn col12f = new XPTable.Models.TextColumn();
            col12f.Text = "计费单位";
            col12f.Editable = false;
            col12f.Width = 90;
            col12f.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn col7f = new XPTable.Models.TextColumn();
            col7f.Text = "计量单位";
            col7f.Editable = false;
            col7f.Width = 80;
            col7f.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn col8f = new XPTable.Models.TextColumn();
            col8f.Text = "表计类型";
            col8f.Editable = false;
            col8f.Width = 80;
            col8f.Alignment = XPTable.Models.ColumnAlignment.Center;



            XPTable.Models.TextColumn col9f = new XPTable.Models.TextColumn();
            col9f.Text = "计算公式";
            col9f.Editable = false;
            col9f.Width = 250;
            col9f.Alignment = XPTable.Models.ColumnAlignment.Center;
            

            // The cell index follows this column order. 0 is the sequence number, 1 the hidden
            // status, 2 the checkbox, 3 the hidden fee code, and 4 the name. BN_OK_Click reads
            // cells 2 and 3, so reordering these columns breaks selection.
            table1.ColumnModel = new XPTable.Models.ColumnModel(new Column[]{
					    col0,col1,commonclass.getCheckBoxColumn("选择",40,XPTable.Models.ColumnAlignment.Center,true,true,true,"",2),col2,col3,col4f,col5f,col6f,col10f,col11f,col12f,col7f,col8f,col9f
			});

            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            // This empty model shows nothing until ListRecs replaces it. That only happens when
            // rows are found, and ListRecs then uses TableRowDefaultHeight instead of the big
            // height.
            table1.TableModel = new XPTable.Models.TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight_big;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }
        #endregion
        /// <summary>
		/// 查询周期性收费项目
		/// </summary>
		int ListRecs(string sQueryWhere)
		{
            string s_SQL = "select * ";
            string s_add_fromcls = "from wg_feeitem where fee_type='普通费用' and fee_sffs='周期性' ";
            s_SQL += s_add_fromcls;

            DataSet ds = new DataSet();
            int recCount;
            // sQueryWhere is appended after the fixed where clause, so a non-empty value must
            // start with a connector such as " and ". The return value is used as the row count of
            // Tables[0].
            recCount = AppStart.DataResp.Readdata(s_SQL + sQueryWhere + " order by fee_no", ref ds);
           
            // With no rows, the table keeps its current model and 0 is returned.
            if (recCount < 1)
            {
                return 0;
            }
            XPTable.Models.Row [] row = new XPTable.Models.Row[recCount];

            for (int i = 0; i < recCount; i++)
            {
                row[i] = new XPTable.Models.Row();
                // The sequence number is 1-based, so the third row shows "3".
                row[i].Cells.Add(new Cell((i + 1).ToString()));//序号
                // Every row gets "0" in the hidden status column.
                row[i].Cells.Add(new Cell("0"));//记录状态

                // The checkbox cell starts unchecked.
                row[i].Cells.Add(new XPTable.Models.Cell("", false));
                row[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_no"].ToString()));//编码
                row[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_name"].ToString()));//名称
                row[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_type"].ToString()));
                // The stored style code is shown as its name, or as blank when the lookup has no
                // match.
                row[i].Cells.Add(new Cell(GetStyleName(ds.Tables[0].Rows[i]["fee_style"].ToString())));

                row[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_price"].ToString()));
                row[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_sffs"].ToString()));
                row[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_zq"].ToString()));
                row[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_zqdw"].ToString()));
                row[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_dw"].ToString()));
                row[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["ml_id"].ToString()));
                row[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["fee_calgs"].ToString()));

            }

            table1.BeginUpdate();
            // The whole model is replaced at once. Earlier rows and their check states are
            // discarded.
            table1.TableModel = new TableModel(row);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();

            return recCount;
		}
        string GetStyleName(string style)
        {

            // Returns the name from the first lookup row whose code matches, or "" when none does.
            // This needs dsfee_style to have a first table.
            DataRow[] dr = dsfee_style.Tables[0].Select("fee_style_no='" + style + "'");
            if (dr.Length>0)
                return dr[0]["fee_style_name"].ToString();
            else
                return "";
        
        }
        string GetStyleNo(string s1)
        {

            // The reverse of GetStyleName: it maps a style name back to its code, again using the
            // first match or "".
            DataRow[] dr = dsfee_style.Tables[0].Select("fee_style_name='" + s1 + "'");
            if (dr.Length>0)
                return dr[0]["fee_style_no"].ToString();
            else
                return "";
        
        }
		private void BN_OK_Click(object sender, System.EventArgs e)
		{
            // Nothing checked in column 2 shows an error. Setting DialogResult to None keeps the
            // dialog open, which the OK button's own DialogResult would otherwise close.
            if (!commonclass.IsHasSelected(table1, 2))
            {
                MessageBox.Show("请先选择要添加的收费项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            s_select_feenos = "";
            int i = 0;
            while (i < table1.TableModel.Rows.Count)
            {
                if (table1.TableModel.Rows[i].Cells[2].Checked)
                {
                    //添加到费用项目相关信息里面去
                    string s_feeno = table1.TableModel.Rows[i].Cells[3].Text.Replace("'", "''");
                    // The first code has no leading comma. Each later code is added with ",". The
                    // list follows table order, which is fee_no order.
                    if (s_select_feenos == "") s_select_feenos += "'" + s_feeno + "'";
                    else s_select_feenos += ",'" + s_feeno + "'";

                }
                i++;
            }

		}


		private void BN_Cancel_Click(object sender, System.EventArgs e)
		{

		
		}
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer's component container is disposed here, and only on explicit
			// disposal.
			if( disposing )
			{
				if (components != null) 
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
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            this.t_userid_sel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.SuspendLayout();
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Cancel.Location = new System.Drawing.Point(489, 338);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 97;
            this.BN_Cancel.Text = "取消";
            this.BN_Cancel.Click += new System.EventHandler(this.BN_Cancel_Click);
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(405, 338);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 96;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // groupPanel2
            // 
            this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Controls.Add(this.table1);
            this.groupPanel2.Controls.Add(this.t_userid_sel);
            this.groupPanel2.Controls.Add(this.labelX10);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(5, 6);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(559, 326);
            // 
            // 
            // 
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
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 95;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(8, 80);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(113, 15);
            this.labelX1.TabIndex = 89;
            this.labelX1.Text = "周期性收费项目:";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dotted;
            this.table1.Location = new System.Drawing.Point(7, 99);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(543, 218);
            this.table1.TabIndex = 88;
            this.table1.Text = "table2";
            // 
            // t_userid_sel
            // 
            // 
            // 
            // 
            this.t_userid_sel.Border.Class = "TextBoxBorder";
            this.t_userid_sel.Enabled = false;
            this.t_userid_sel.Location = new System.Drawing.Point(7, 24);
            this.t_userid_sel.MaxLength = 50;
            this.t_userid_sel.Multiline = true;
            this.t_userid_sel.Name = "t_userid_sel";
            this.t_userid_sel.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.t_userid_sel.Size = new System.Drawing.Size(544, 52);
            this.t_userid_sel.TabIndex = 87;
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(8, 5);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(60, 15);
            this.labelX10.TabIndex = 86;
            this.labelX10.Text = "所选房间:";
            // 
            // frmfeermmx_add
            // 
            this.AcceptButton = this.BN_OK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BN_Cancel;
            this.ClientSize = new System.Drawing.Size(569, 366);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmfeermmx_add";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "房间收费项目-添加";
            this.Load += new System.EventHandler(this.frmfeermmx_add_Load);
            this.groupPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		#endregion



      
	}
}
