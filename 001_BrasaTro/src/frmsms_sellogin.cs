/*
 * Shows a modal picker of user accounts and hands the ticked ones back to the caller as a
 * comma-separated string of either login accounts or mobile numbers. The constructor builds the
 * grid columns and fills the role combo. A search starts from the Find button or from a role
 * change, queries users joined to their roles, and rebuilds the grid rows. The caller sets
 * select_type before the first search, because it decides which checkboxes start ticked and which
 * cell the select and double-click handlers copy into s_resp_mobile or s_resp_id. Cell positions
 * come from the column order and are read by index throughout.
 */
using System;
using System.Data;
using System.Windows.Forms;
using XPTable.Models;
using XPTable.Renderers;
using System.Data.SqlClient;

namespace BrasaTro
{
    public partial class frmsms_sellogin : Form
    {



        /// <summary>
        /// Stays true while the role combo is being filled, so setting its first selection does not
        /// start a search; if the role read returns no rows, buileroles exits before clearing it
        /// and later role changes never search.
        /// </summary>
        bool isinit = true;

        /// <summary>
        /// Only "mobile" and "id" are acted on; with any other value the select and double-click
        /// handlers leave both result strings unchanged.
        /// </summary>
        public string select_type = "id";    //选择人员时，是选手机号还是选id  mobile  or id
        /// <summary>
        /// Set by BN_select_Click to the mobile numbers of ticked rows joined with commas, e.g.
        /// "A,B", or by a double-click to the single number of one row.
        /// </summary>
        public string s_resp_mobile = "";    //记录通过手机号选择的人员
        public string s_resp_id = "";        //记录通过id选择的人员



        public frmsms_sellogin()
        {
            InitializeComponent();
            // The columns must exist before any rows are added, because every handler reads cells
            // by index; no rows are fetched until a search runs.
            InitDataGridView_logins();
            buileroles();
        }

        #region 私有函数

        private void frmsms_sellogin_Load(object sender, EventArgs e)
        {
            // Enter runs BN_select and Escape runs BN_Cancel, so keyboard use goes through the
            // same checks as the buttons.
            this.AcceptButton = BN_select;
            this.CancelButton = BN_Cancel;
        }

        private void buileroles()
        {
            // Index 0 is the all-roles entry; ListLoginRecs adds a role filter only for a later
            // index, so role names sit from index 1 on in role_id order.
            t_roles.Items.Add("全部");

            DataSet ds = new DataSet();
            string sSQL = "select * from sysRole order by role_id";
            if (AppStart.DataResp.Readdata(sSQL, ref ds) < 1)
                return;

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                t_roles.Items.Add(ds.Tables[0].Rows[i]["role_name"].ToString());
            }
            // Assigned while isinit is still true, so the SelectedIndexChanged handler returns
            // without querying; clearing isinit afterwards turns on the search for later changes.
            t_roles.SelectedIndex = 0;

            isinit = false;
        }

        //初始化列表
        private void InitDataGridView_logins()
        {
            //列表初始化
            table1.BeginUpdate();   // Important! ***************************************************

            // Create some text columns..
            TextColumn textCol1 = new TextColumn();
            // Column order fixes the cell indices used elsewhere: 0 sequence, 1 hidden flag, 2
            // checkbox, 3 login account, 4 name, 5 address, 6 email, 7 QQ header, 8 mobile, 9
            // office phone, 10 status text, 11 note.
            textCol1.Text = "序号";
            textCol1.Alignment = ColumnAlignment.Center;
            textCol1.Editable = false;
            textCol1.Width = 40;
            textCol1.Sortable = false;

            TextColumn textColFlag = new TextColumn();
            textColFlag.Text = "状态";
            textColFlag.Alignment = ColumnAlignment.Center;
            textColFlag.Editable = false;
            textColFlag.Width = 40;
            textColFlag.Sortable = false;
            // Hidden; ListLoginRecs writes "0" into it for every row, and it keeps the later cells
            // at their indices.
            textColFlag.Visible = false;

            CheckBoxColumn checkBoxCol1 = new CheckBoxColumn();
            checkBoxCol1.Text = "选择";
            checkBoxCol1.Alignment = ColumnAlignment.Center;
            checkBoxCol1.Editable = true;
            checkBoxCol1.DrawText = false;
            checkBoxCol1.Width = 35;
            checkBoxCol1.Sortable = false;

            TextColumn textCol5 = new TextColumn();
            textCol5.Text = "登录帐号";
            textCol5.Editable = false;
            textCol5.Width = 100;

            TextColumn textCol2 = new TextColumn();
            textCol2.Text = "姓名";
            textCol2.Editable = false;
            textCol2.Width = 100;

            TextColumn textCol3 = new TextColumn();
            textCol3.Text = "地址";
            textCol3.Editable = false;
            textCol3.Width = 150;

            TextColumn textCol4 = new TextColumn();
            textCol4.Text = "电子信箱";
            textCol4.Editable = false;
            textCol4.Width = 120;

            TextColumn textCol7 = new TextColumn();
            textCol7.Text = "QQ号码";
            textCol7.Alignment = ColumnAlignment.Center;
            textCol7.Editable = false;
            textCol7.Width = 80;

            TextColumn textCol8 = new TextColumn();
            textCol8.Text = "手机";
            textCol8.Alignment = ColumnAlignment.Center;
            textCol8.Editable = false;
            textCol8.Width = 80;

            TextColumn textCol9 = new TextColumn();
            textCol9.Text = "联系电话";
            textCol9.Alignment = ColumnAlignment.Center;
            textCol9.Editable = false;
            textCol9.Width = 80;

            TextColumn textCol10 = new TextColumn();
            textCol10.Text = "状态";
            textCol10.Alignment = ColumnAlignment.Center;
            textCol10.Editable = false;
            textCol10.Width = 60;

            TextColumn textCol11 = new TextColumn();
            textCol11.Text = "备注";
            textCol11.Editable = false;
            textCol11.Width = 150;

            // Create a ColumnModel that contains the columns that we just created.
            table1.ColumnModel = new ColumnModel(new Column[] { textCol1, textColFlag,checkBoxCol1,textCol5, textCol2, textCol3, textCol4, textCol7,textCol8,textCol9,textCol10,textCol11});

            table1.HeaderRenderer = new GradientHeaderRenderer();

            // Starts with an empty model, so before any search BN_select_Click finds zero rows and
            // keeps the dialog open.
            table1.TableModel = new TableModel();
            table1.TableModel.RowHeight = 22;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";

            table1.EndUpdate();     // Important! ***************************************************
        }
		
        #endregion

        #region 事件函数

        /// <summary>
        /// Closing comes from the button's Cancel DialogResult set in the designer, so nothing else
        /// is needed here.
        /// </summary>
        private void BN_Cancel_Click(object sender, EventArgs e)
        {

        }

        private void BN_select_Click(object sender, EventArgs e)
        {
            // With no rows nothing can be chosen; setting DialogResult to None keeps the modal
            // dialog open after the OK button's click.
            if (table1.TableModel.Rows.Count < 1)
            {
                MessageBox.Show("请选择同事!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            
            // Mobile mode joins the mobile numbers (cell 8) of ticked rows and skips empty ones,
            // e.g. ticked rows holding "A", "" and "B" give "A,B"; if nothing is added, the
            // message shows and the dialog stays open.
            if (this.select_type == "mobile")
            {
                s_resp_mobile = "";
                for (int i = 0; i < table1.TableModel.Rows.Count; i++)
                {
                    string mobile = table1.TableModel.Rows[i].Cells[8].Text;
                    // The empty check matters because select-all can tick rows whose checkbox was
                    // disabled for lacking a number.
                    if (table1.TableModel.Rows[i].Cells[2].Checked && mobile != "")
                    {
                        if (s_resp_mobile == "")
                        {
                            s_resp_mobile += mobile;
                        }
                        else
                        {
                            s_resp_mobile = s_resp_mobile + "," + mobile;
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
            else if (this.select_type == "id")
            {
                // Id mode joins the login accounts from cell 3 with no empty check, e.g. ticked
                // rows "u1" and "u3" give "u1,u3".
                s_resp_id = "";
                for (int i = 0; i < table1.TableModel.Rows.Count; i++)
                {
                    if (table1.TableModel.Rows[i].Cells[2].Checked)
                    {
                        string resp_id = table1.TableModel.Rows[i].Cells[3].Text;
                        if (s_resp_id == "")
                        {
                            s_resp_id += resp_id;
                        }
                        else
                        {
                            s_resp_id = s_resp_id + "," + resp_id;
                        }
                    }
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

        #endregion

        #region 查询数据

        //查询
        private void ListLoginRecs(string sQueryWhere)
        {
            string sSQL = "";
            sSQL += "select ";
            sSQL += "sysUser.user_id as user_id,";
            sSQL += "sysUser.user_name as user_name,";
            sSQL += "sysUser.user_password as user_password,";
            sSQL += "sysUser.user_addr as user_addr,";
            sSQL += "sysUser.user_email as user_email,";
            sSQL += "sysUser.user_postcode as user_postcode,";
            sSQL += "sysUser.user_mobilephone as user_mobilephone,";
            sSQL += "sysUser.user_officephone as user_officephone,";
            sSQL += "sysUser.user_status as user_status,";
            sSQL += "sysUser.user_note as user_note ";
            // Inner join through the user-role link: users with no role link are not listed, and
            // under the all-roles entry a user linked to two roles appears twice.
            sSQL += "from sysUser, sysUserRole, sysRole where sysUser.user_id=sysUserRole.user_id and sysRole.role_id=sysUserRole.role_id ";
            // Entries after index 0 filter by role name; single quotes are doubled so a name
            // containing one stays inside the SQL literal.
            if (t_roles.SelectedIndex != 0)
            {
                sSQL += "and sysRole.role_name='" + t_roles.Text.Replace("'", "''") + "'";
            }
            string skey = t_key.Text;
            if (skey != "")
            {
                // The keyword is quote-doubled and the first query wrapped as subquery T, so the
                // outer LIKE can use the column aliases; the same value fills all four patterns,
                // e.g. "li" matches a login, name, address or mobile containing "li", and % or _
                // typed in it act as wildcards.
                string sLike = skey.Replace("'", "''");
                sSQL = string.Format("select * from ({0}) T where user_id like '%{1}%' or user_name like '%{2}%' or user_addr like '%{3}%' or user_mobilephone like '%{3}%' ", sSQL, sLike, sLike, sLike);
                // The outer ORDER BY uses the alias user_id, because the sysUser table name is not
                // visible outside T.
                sSQL += " order by user_id";
            }
            else
            {
                sSQL += " order by sysUser.user_id";
            }

            DataSet ds = new DataSet();
            int nRec = AppStart.DataResp.Readdata(sSQL, ref ds);
            // An empty or failed read returns early and leaves the grid as BN_Find_Click left it
            // before the call.
            if (nRec < 1)
            {
                return;
            }

            // Sized by Readdata's return value, which the loop also uses as the row count of
            // Tables[0].
            Row[] trow = new Row[nRec];
            //添加数据
            for (int nrow = 0; nrow < nRec; nrow++)
            {
                // Keeps the window painting while long lists are built; BN_Find is disabled
                // meanwhile, so a second click cannot start a nested query.
                Application.DoEvents();

                trow[nrow] = new Row();
                //序号
                trow[nrow].Cells.Add(new Cell((nrow + 1).ToString()));
                // "0" goes into the hidden flag cell, and Cell("", false) makes the unticked
                // checkbox in cell 2.
                trow[nrow].Cells.Add(new Cell("0"));
                trow[nrow].Cells.Add(new Cell("", false));
                trow[nrow].Cells.Add(new Cell(ds.Tables[0].Rows[nrow]["user_id"].ToString()));
                trow[nrow].Cells.Add(new Cell(ds.Tables[0].Rows[nrow]["user_name"].ToString()));
                trow[nrow].Cells.Add(new Cell(ds.Tables[0].Rows[nrow]["user_addr"].ToString()));
                trow[nrow].Cells.Add(new Cell(ds.Tables[0].Rows[nrow]["user_email"].ToString()));
                // Cell 7, under the QQ header, holds user_postcode.
                trow[nrow].Cells.Add(new Cell(ds.Tables[0].Rows[nrow]["user_postcode"].ToString()));
                trow[nrow].Cells.Add(new Cell(ds.Tables[0].Rows[nrow]["user_mobilephone"].ToString()));
                trow[nrow].Cells.Add(new Cell(ds.Tables[0].Rows[nrow]["user_officephone"].ToString()));
                // user_status "1" shows 在用; any other value, including NULL (which ToString turns
                // into ""), shows 停用.
                if (ds.Tables[0].Rows[nrow]["user_status"].ToString() == "1")
                {
                    trow[nrow].Cells.Add(new Cell("在用"));
                }
                else
                {
                    trow[nrow].Cells.Add(new Cell("停用"));
                }
                trow[nrow].Cells.Add(new Cell(ds.Tables[0].Rows[nrow]["user_note"].ToString()));
                // In mobile mode rows without a mobile number get a disabled checkbox and the
                // others start ticked; in id mode every row starts unticked.
                if (this.select_type == "mobile")
                {
                    if (ds.Tables[0].Rows[nrow]["user_mobilephone"].ToString() == "")
                    {
                        trow[nrow].Cells[2].Enabled = false;
                    }
                    else
                    {
                        trow[nrow].Cells[2].Enabled = true;
                        trow[nrow].Cells[2].Checked = true;
                    }
                }
            }
            table1.BeginUpdate();
            // A new TableModel replaces all old rows at once, so the row height must be set again
            // on it.
            table1.TableModel = new TableModel(trow);
            table1.TableModel.RowHeight = 22;
            table1.EndUpdate();
        }

        //查询
        private void BN_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            commonclass.ResetTable(this.table1, 22, "");

            // Disabled around the query because ListLoginRecs calls DoEvents, which would
            // otherwise let this button be clicked again mid-load.
            this.BN_Find.Enabled = false;
            //查询信息
            string sSQLWhere = "";
            // ListLoginRecs builds its filters itself from t_roles and t_key.
            ListLoginRecs(sSQLWhere);
            this.BN_Find.Enabled = true;

            this.Cursor = Cursors.Arrow;
        }
        #endregion

        #region Menu事件

        private void t_roles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isinit) return;
            // After start-up, each role change runs a full search that also applies the current
            // keyword.
            BN_Find_Click(null, null);
        }

        private void table1_DoubleClick(object sender, EventArgs e)
        {
            // Only the first selected row is used; with no selection the dialog stays open.
            int[] iselindex = table1.SelectedIndicies;
            if (iselindex == null)
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            if (iselindex.Length < 1)
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            // A double-click stores one value, replacing any earlier list, and in mobile mode a
            // row without a number keeps the dialog open.
            if (this.select_type == "mobile")
            {
                if (this.table1.TableModel.Rows[iselindex[0]].Cells[8].Text == "")
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                this.s_resp_mobile = this.table1.TableModel.Rows[iselindex[0]].Cells[8].Text;
                this.DialogResult = DialogResult.OK;
                
            }
            else if (this.select_type == "id")
            {
                this.s_resp_id = this.table1.TableModel.Rows[iselindex[0]].Cells[3].Text;
                this.DialogResult = DialogResult.OK;
            }

        }

        private void frmsms_selpartner_Activated(object sender, EventArgs e)
        {
            // Puts keyboard focus on the grid each time the form is activated.
            table1.Focus();
        }

        private void BN_selectall_Click(object sender, EventArgs e)
        {
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                // Ticks every row, including rows whose checkbox was disabled in mobile mode;
                // BN_select_Click skips those through their empty mobile cell.
                table1.TableModel.Rows[i].Cells[2].Checked = true;
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_unselectall_Click(object sender, EventArgs e)
        {
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                // Unticks every row whatever its current state.
                table1.TableModel.Rows[i].Cells[2].Checked = false;
            }
            this.Cursor = Cursors.Arrow;
        }
        #endregion
	
    }
}
