/*
 * A modal picker that lists staff records from the database and returns the chosen ones to the
 * caller through public string fields. The constructor builds the grid columns and fills a
 * department combo. Changing that combo or pressing the find button reruns a query and loads its
 * rows into the grid, which has a checkbox column. The caller sets select_type before showing the
 * form: "mobile" returns a comma-joined list of mobile numbers, and "id" returns a comma-joined
 * list of values from the work-id column. A double-click returns one row instead of a list, and
 * every cell index read when collecting results must match the column order built at startup.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace BrasaTro
{
	public class frmsms_selpartner : System.Windows.Forms.Form
	{
        /// <summary>
        /// Chooses which column the result is taken from. The select and double-click handlers act
        /// only on "id" and "mobile", and ListLoginRecs pre-checks rows only in "mobile" mode.
        /// </summary>
        public string select_type = "id";
        /// <summary>
        /// Stays true until buileroles finishes, so setting the combo's initial index there does
        /// not fire a query. If the department query returns no rows, buileroles returns early,
        /// this stays true, and later combo changes never query.
        /// </summary>
        private bool isinit = true;
        /// <summary>
        /// Result in "mobile" mode. For example, three checked rows with mobiles A, B and an empty
        /// one give "A,B".
        /// </summary>
        public string s_resp_mobile = "";
        /// <summary>
        /// Result in "id" mode, filled from grid column 3, which ListLoginRecs loads from st_workid
        /// rather than st_id.
        /// </summary>
        public string s_resp_id = "";
        
        private DevComponents.DotNetBar.LabelX labelX2;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_select;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.ButtonX BN_Find;
        /// <summary>
        /// Public so a caller can preset the keyword before a search is run.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX t_key;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx t_roles;
        private DevComponents.DotNetBar.ButtonX BN_unselectall;
        private DevComponents.DotNetBar.ButtonX BN_selectall;
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first because it creates the grid and combo that the two
		/// following calls fill.
		/// </summary>
		public frmsms_selpartner()
		{               
			InitializeComponent();
            InitDataGridView_logins();
            buileroles();
		}
        
        private void frmsms_selpartner_Load(object sender, EventArgs e)
        {
            // Enter now triggers the select button and Escape the close button.
            this.AcceptButton = this.BN_select;
            this.CancelButton = this.BN_Cancel;
      
        }
        
        //创建roles
        private void buileroles()
        {
            // This entry acts as the no-filter choice: ListLoginRecs adds a department condition
            // only when SelectedIndex is not 0, so it must stay first.
            t_roles.Items.Add("全部");
            
            DataSet mydataset = new DataSet();
            string strsql = "select * from bas_zwlx order by zwlx_id";

            // Readdata returns the row count. A result below 1 returns before isinit is cleared
            // and before any combo index is selected.
            if (AppStart.DataResp.Readdata(strsql, ref mydataset) < 1)
                return;
            for (int i = 0; i < mydataset.Tables[0].Rows.Count; ++i)
            {
                t_roles.Items.Add(mydataset.Tables[0].Rows[i]["zwlx_name"].ToString());
            }
            // Raises SelectedIndexChanged, which the handler ignores because isinit is still true
            // at this point.
            t_roles.SelectedIndex = 0;

            isinit = false;
        }
        
        private void InitDataGridView_logins()
        {
            // BeginUpdate and EndUpdate bracket the column setup so the table redraws once, not
            // after each change.
            table1.BeginUpdate();

            XPTable.Models.TextColumn mycol1 = new XPTable.Models.TextColumn();
            mycol1.Text = "序号";
            mycol1.Alignment = XPTable.Models.ColumnAlignment.Center;
            mycol1.Editable = false;
            mycol1.Width = 40;
            mycol1.Sortable = false;
             
            XPTable.Models.TextColumn mycol2 = new XPTable.Models.TextColumn();
            mycol2.Text = "状态";
            mycol2.Alignment = XPTable.Models.ColumnAlignment.Center;
            mycol2.Editable = false;
            mycol2.Width = 40;
            mycol2.Sortable = false;
            // Column 1 is hidden, and ListLoginRecs fills it with "0" for every row.
            mycol2.Visible = false;

            // Column 2 is the checkbox that BN_select, both select-all buttons and ListLoginRecs
            // read or set by index 2.
            XPTable.Models.CheckBoxColumn mycolchk = new XPTable.Models.CheckBoxColumn();
            mycolchk.Text = "选择";
            mycolchk.Alignment = XPTable.Models.ColumnAlignment.Center;
            mycolchk.Editable = true;
            mycolchk.DrawText = false;
            mycolchk.Width = 35;
            mycolchk.Sortable = false;
                        
            XPTable.Models.TextColumn mycol15 = new XPTable.Models.TextColumn();
            mycol15.Text = "工号";
            mycol15.Editable = false;
            mycol15.Width = 100;

            XPTable.Models.TextColumn mycol1611 = new XPTable.Models.TextColumn();
            mycol1611.Text = "姓名";
            mycol1611.Editable = false;
            mycol1611.Width = 100;

            XPTable.Models.TextColumn mycol10 = new XPTable.Models.TextColumn();
            mycol10.Text = "地址";
            mycol10.Editable = false;
            mycol10.Width = 150;

            XPTable.Models.TextColumn mycol11 = new XPTable.Models.TextColumn();
            mycol11.Text = "电子信箱";
            mycol11.Editable = false;
            mycol11.Width = 120;

            XPTable.Models.TextColumn mycol12 = new XPTable.Models.TextColumn();
            mycol12.Text = "QQ号码";
            mycol12.Alignment = XPTable.Models.ColumnAlignment.Center;
            mycol12.Editable = false;
            mycol12.Width = 80;

            XPTable.Models.TextColumn mycol13 = new XPTable.Models.TextColumn();
            mycol13.Text = "手机";
            mycol13.Alignment = XPTable.Models.ColumnAlignment.Center;
            mycol13.Editable = false;
            mycol13.Width = 80;
           
            XPTable.Models.TextColumn mycol16 = new XPTable.Models.TextColumn();
            mycol16.Text = "备注";
            mycol16.Editable = false;
            mycol16.Width = 150;
      
            // The order of this array fixes the cell indexes used elsewhere: 0 sequence, 1 hidden,
            // 2 checkbox, 3 work id, 4 name, 5 address, 6 email, 7 QQ, 8 mobile, 9 note.
            // ListLoginRecs must add cells in the same order.
            table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] { 
				mycol1,mycol2,mycolchk,mycol15,mycol1611,mycol10,mycol11,mycol12,mycol13,mycol16
			});
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new XPTable.Models.TableModel();
            table1.TableModel.RowHeight = 22;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";

            table1.EndUpdate();

        }
        
        /// <summary>
        /// Nothing is needed here: the button's DialogResult of Cancel, set in InitializeComponent,
        /// closes the form on its own.
        /// </summary>
        private void BN_Cancel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This button carries DialogResult OK, so WinForms would close the form after the click.
        /// Each failure branch sets DialogResult to None to keep it open.
        /// </summary>
        private void BN_select_Click(object sender, EventArgs e)
        {
            // An empty grid shows the warning without reading any cells.
            if (table1.TableModel.Rows.Count< 1)
            {
                MessageBox.Show("请选择同事!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            if (select_type == "mobile")
            {
                s_resp_mobile = "";
                for (int i = 0; i < table1.TableModel.Rows.Count; ++i)
                {
                    string s_mobile = table1.TableModel.Rows[i].Cells[8].Text;
                    // Unchecked rows and rows with an empty mobile are skipped. Disabled rows
                    // therefore add nothing even if select-all checked them.
                    if (table1.TableModel.Rows[i].Cells[2].Checked && s_mobile != "")
                    {
                        // The first value goes in bare and later ones after a comma. For example,
                        // mobiles A then B give "A,B" with no leading comma.
                        if (s_resp_mobile == "")
                        {
                            s_resp_mobile += s_mobile;
                        }
                        else
                        {
                            s_resp_mobile += "," + s_mobile;
                        }
                    }
                }
                if (s_resp_mobile == "")
                {
                    MessageBox.Show("请选择同事!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else if (select_type == "id")
            {
                s_resp_id = "";
                for (int i = 0; i < table1.TableModel.Rows.Count; ++i)
                {
                                        
                    // Every checked row adds its value here, even an empty one, taken from cell 3,
                    // the work-id column.
                    if (!table1.TableModel.Rows[i].Cells[2].Checked)
                        continue;

                    string s_id = table1.TableModel.Rows[i].Cells[3].Text;
                    if (s_resp_id == "")
                        s_resp_id += s_id;
                    else
                        s_resp_id += "," + s_id;
                }
                if (s_resp_id == "")
                {
                    MessageBox.Show("请选择同事!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Builds a join of the staff and department tables, narrowed by the combo and the keyword
        /// box, then replaces the grid's model with one row per record.
        /// </summary>
        private void ListLoginRecs(string sQueryWhere)
        {
            string m_sql = "select ";
            m_sql += "bas_staff.st_id as st_id,";
            m_sql += "bas_staff.st_name as st_name,";
            m_sql += "bas_staff.st_sex as st_sex,";
            m_sql += "bas_staff.zwlx_id as zwlx_id,";
            m_sql += "bas_staff.st_status as st_status,";
            m_sql += "bas_staff.st_workid as st_workid,";
            m_sql += "bas_staff.st_startworktime as st_startworktime,";
            m_sql += "bas_staff.st_basfee as st_basfee,";
            m_sql += "bas_staff.st_identitycard as st_identitycard,";
            m_sql += "bas_staff.st_birthday as st_birthday,";
            m_sql += "bas_staff.st_tel as st_tel,";
            m_sql += "bas_staff.st_mobile as st_mobile,";
            m_sql += "bas_staff.st_qq as st_qq,";
            m_sql += "bas_staff.st_email as st_email,";
            m_sql += "bas_staff.st_xs as st_xs,";
            m_sql += "bas_staff.st_workendtime as st_workendtime,";
            m_sql += "bas_staff.st_addrhome as st_addrhome,";
            m_sql += "bas_staff.st_addrnow as st_addrnow,";
            m_sql += "bas_staff.st_note as st_note,";
            m_sql += "bas_staff.st_kqpass as st_kqpass,";
            m_sql += "bas_zwlx.zwlx_name as zwlx_name ";
            m_sql += "from bas_staff, bas_zwlx ";
            m_sql += "where bas_staff.zwlx_id = bas_zwlx.zwlx_id  ";

            if (t_roles.SelectedIndex != 0)
            {
                // Single quotes in the department name are doubled so the value stays inside its
                // quoted literal.
                m_sql += "and bas_zwlx.zwlx_name='" + this.t_roles.Text.Replace("'", "''") + "'";
            }

            string s_op_key = this.t_key.Text;
            if (s_op_key != "")
            {
                s_op_key = s_op_key.Replace("'", "''");
                // With a keyword, the whole join is wrapped as derived table T so the filter and
                // order can use the aliased names. A keyword of O'Ne becomes O''Ne and matches any
                // row whose work id, name or mobile contains it.
                m_sql = string.Format("select * from ({0}) T where st_workid like '%{1}%' or st_name like '%{2}%' or st_mobile like '%{3}%' ", m_sql, s_op_key, s_op_key, s_op_key);
                m_sql += " order by st_id";
            }
            else
            {
                // Without the wrapper, the order must name the table-qualified column.
                m_sql += " order by bas_staff.st_id";
            }
            DataSet ds = new DataSet();
            int m_rec = AppStart.DataResp.Readdata(m_sql, ref ds);//执行查询
            // With no rows the grid is left as it is, so after BN_Find_Click has reset it, a
            // search with no matches shows an empty grid.
            if (m_rec < 1)
                return;

            // The array is sized by the returned count, which also serves as the row count of the
            // first result table.
            XPTable.Models.Row[] myrows = new XPTable.Models.Row[m_rec];
            for (int i = 0; i < m_rec; ++i)
            {
                // DoEvents keeps the window painting while rows are built. BN_Find is disabled by
                // its handler during this loop.
                System.Windows.Forms.Application.DoEvents();
                myrows[i] = new XPTable.Models.Row();
                myrows[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                myrows[i].Cells.Add(new XPTable.Models.Cell("0"));
                // Unchecked checkbox cell at index 2.
                myrows[i].Cells.Add(new XPTable.Models.Cell("",false));
                myrows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_workid"].ToString()));
                myrows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_name"].ToString()));
                myrows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_addrhome"].ToString()));
                myrows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_email"].ToString()));
                myrows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_qq"].ToString()));
                myrows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_mobile"].ToString()));
                myrows[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["st_note"].ToString()));

                // In "mobile" mode, rows with a mobile start checked, so pressing select at once
                // returns every listed number. Rows without a mobile get a disabled checkbox.
                if (select_type == "mobile")//按照手机号码选择
                {
                    if (ds.Tables[0].Rows[i]["st_mobile"].ToString() == "")
                    {
                        myrows[i].Cells[2].Enabled = false; 
                    }
                    else
                    {
                        myrows[i].Cells[2].Enabled = true;
                        myrows[i].Cells[2].Checked = true;
                    }
                }

            }
            table1.BeginUpdate();
            // The new model replaces all old rows in one step, and the 22-pixel row height from
            // startup is applied to it again.
            table1.TableModel = new XPTable.Models.TableModel(myrows);
            table1.TableModel.RowHeight = 22;
            table1.EndUpdate();
        }

        private void BN_Find_Click(object sender, EventArgs e)
        {
            // The wait cursor and the disabled button last only for the query and are restored
            // after ListLoginRecs returns.
            this.Cursor = Cursors.WaitCursor;
            // Called with this grid, row height 22 and empty text, the same values
            // InitDataGridView_logins applies at startup.
            commonclass.ResetTable(this.table1, 22, "");
            BN_Find.Enabled = false;
            string m_where = "";
            ListLoginRecs(m_where);
            BN_Find.Enabled = true;
            this.Cursor = Cursors.Arrow;
        }

        private void t_roles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the change fired while buileroles is still filling the combo.
            if (isinit)
                return;

            // Reuses the find handler with null arguments, which that handler never reads.
            BN_Find_Click(null, null);
        }

        /// <summary>
        /// Returns only the first selected row as a single value, not a list, and closes the form
        /// by setting DialogResult to OK.
        /// </summary>
        private void table1_DoubleClick(object sender, EventArgs e)
        {
            int[] checks = this.table1.SelectedIndicies;
            if (checks == null)
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            if (checks.Length < 1)
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            if (select_type == "mobile")//按手机选择
            {
                // A row with an empty mobile cell keeps the form open and leaves s_resp_mobile
                // unchanged.
                if (this.table1.TableModel.Rows[checks[0]].Cells[8].Text == "")
                {
                    this.DialogResult = DialogResult.None;
                    return;                    
                }
                s_resp_mobile = this.table1.TableModel.Rows[checks[0]].Cells[8].Text;
                this.DialogResult = DialogResult.OK;
            }
            else if (select_type == "id")//id选择
            {
                s_resp_id = this.table1.TableModel.Rows[checks[0]].Cells[3].Text;
                this.DialogResult = DialogResult.OK;
            }
        }

        private void frmsms_selpartner_Activated(object sender, EventArgs e)
        {
            // Gives the grid keyboard focus each time the form is activated.
            this.table1.Focus();
        }
        //全选
        private void BN_selectall_Click(object sender, EventArgs e)
        {
            // Returns when there is no model or no row, so neither button touches the cursor on an
            // empty grid.
            if (table1.TableModel == null)
                return;
            if (table1.TableModel.Rows.Count < 1)
                return;
            Cursor = Cursors.WaitCursor;
            for (int i = 0; i < table1.TableModel.Rows.Count; ++i)
            {
                System.Windows.Forms.Application.DoEvents();
                // Also checks disabled rows, but in "mobile" mode BN_select still skips them
                // because their mobile cell is empty.
                table1.TableModel.Rows[i].Cells[2].Checked = true;
            }
            Cursor = Cursors.Arrow;           
        }
        //反选
        private void BN_unselectall_Click(object sender, EventArgs e)
        {
            if (table1.TableModel == null)
                return;
            if (table1.TableModel.Rows.Count < 1)
                return;
            Cursor = Cursors.WaitCursor;
            for (int i = 0; i < table1.TableModel.Rows.Count; ++i)
            {
                System.Windows.Forms.Application.DoEvents();
                // Sets every checkbox to false whatever its current state, so the effect is a
                // clear, not an inversion.
                table1.TableModel.Rows[i].Cells[2].Checked = false;
            }
            Cursor = Cursors.Arrow;           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        

		#region 
		/// <summary>
		/// Designer layout that also wires every event handler above. It gives BN_select and
		/// BN_Cancel the OK and Cancel DialogResult values that the click handlers rely on.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmsms_selpartner));
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_select = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.BN_Find = new DevComponents.DotNetBar.ButtonX();
            this.t_key = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.t_roles = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.BN_unselectall = new DevComponents.DotNetBar.ButtonX();
            this.BN_selectall = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(9, 82);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(77, 20);
            this.labelX2.TabIndex = 68;
            this.labelX2.Text = "业主列表";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.Location = new System.Drawing.Point(8, 107);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(703, 354);
            this.table1.TabIndex = 67;
            this.table1.Text = "table2";
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.BN_Cancel);
            this.groupPanel1.Controls.Add(this.BN_select);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.labelX11);
            this.groupPanel1.Controls.Add(this.BN_Find);
            this.groupPanel1.Controls.Add(this.t_key);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.t_roles);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(8, 7);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(703, 70);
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
            this.groupPanel1.TabIndex = 66;
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(615, 32);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(66, 23);
            this.BN_Cancel.TabIndex = 74;
            this.BN_Cancel.Text = "关闭";
            this.BN_Cancel.Click += new System.EventHandler(this.BN_Cancel_Click);
            // 
            // BN_select
            // 
            this.BN_select.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_select.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_select.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_select.Location = new System.Drawing.Point(543, 32);
            this.BN_select.Name = "BN_select";
            this.BN_select.Size = new System.Drawing.Size(66, 23);
            this.BN_select.TabIndex = 73;
            this.BN_select.Text = "选择";
            this.BN_select.Click += new System.EventHandler(this.BN_select_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.ForeColor = System.Drawing.Color.Tomato;
            this.labelX1.Location = new System.Drawing.Point(10, 8);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(63, 20);
            this.labelX1.TabIndex = 72;
            this.labelX1.Text = "查询条件";
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(203, 35);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(49, 20);
            this.labelX11.TabIndex = 71;
            this.labelX11.Text = "关键字:";
            // 
            // BN_Find
            // 
            this.BN_Find.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find.Location = new System.Drawing.Point(472, 32);
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Size = new System.Drawing.Size(66, 23);
            this.BN_Find.TabIndex = 70;
            this.BN_Find.Text = "查询";
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
            // 
            // t_key
            // 
            // 
            // 
            // 
            this.t_key.Border.Class = "TextBoxBorder";
            this.t_key.Location = new System.Drawing.Point(257, 33);
            this.t_key.MaxLength = 50;
            this.t_key.Name = "t_key";
            this.t_key.Size = new System.Drawing.Size(212, 21);
            this.t_key.TabIndex = 69;
            this.t_key.WatermarkText = "工号、姓名、联系电话、手机号";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(10, 35);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(48, 20);
            this.labelX6.TabIndex = 61;
            this.labelX6.Text = "部门:";
            // 
            // t_roles
            // 
            this.t_roles.DisplayMember = "Text";
            this.t_roles.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_roles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_roles.FormattingEnabled = true;
            this.t_roles.Location = new System.Drawing.Point(61, 33);
            this.t_roles.Name = "t_roles";
            this.t_roles.Size = new System.Drawing.Size(136, 22);
            this.t_roles.TabIndex = 62;
            this.t_roles.SelectedIndexChanged += new System.EventHandler(this.t_roles_SelectedIndexChanged);
            // 
            // BN_unselectall
            // 
            this.BN_unselectall.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_unselectall.Location = new System.Drawing.Point(530, 81);
            this.BN_unselectall.Name = "BN_unselectall";
            this.BN_unselectall.Size = new System.Drawing.Size(43, 22);
            this.BN_unselectall.TabIndex = 75;
            this.BN_unselectall.Text = "反选";
            this.BN_unselectall.Click += new System.EventHandler(this.BN_unselectall_Click);
            // 
            // BN_selectall
            // 
            this.BN_selectall.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_selectall.Location = new System.Drawing.Point(481, 81);
            this.BN_selectall.Name = "BN_selectall";
            this.BN_selectall.Size = new System.Drawing.Size(43, 22);
            this.BN_selectall.TabIndex = 74;
            this.BN_selectall.Text = "全选";
            this.BN_selectall.Click += new System.EventHandler(this.BN_selectall_Click);
            // 
            // frmsms_selpartner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 471);
            this.Controls.Add(this.BN_unselectall);
            this.Controls.Add(this.BN_selectall);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.table1);
            this.Controls.Add(this.groupPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "frmsms_selpartner";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择同事";
            this.Activated += new System.EventHandler(this.frmsms_selpartner_Activated);
            this.Load += new System.EventHandler(this.frmsms_selpartner_Load);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}

    /// <summary>
    /// Plain holder with one string per staff column, each defaulting to an empty string. Its field
    /// names match the aliases selected in ListLoginRecs.
    /// </summary>
    public class rec_staff
    {
        public string st_id = "";
        public string st_name = "";
        public string st_sex = "";
        public string zwlx_id = "";
        public string zwlx_name = "";
        public string st_startworktime = "";
        public string st_workendtime = "";
        public string st_basfee = "";
        public string st_identitycard = "";
        public string st_birthday = "";
        public string st_tel = "";
        public string st_addrhome = "";
        public string st_addrnow = "";
        public string st_note = "";
        public string st_kqpass = "";
        public string st_workid = "";
        public string st_status = "";
        public string st_mobile = "";
        public string st_qq = "";
        public string st_email = "";
        public string st_xs = "";  
    }
}
