/*
 * Shows a customer picker that reads customer rows from the database and hands back the chosen
 * mobile numbers. The constructor fills the building combo from wg_building joined with wg_city,
 * limited to the cities from Dataapps.get_access_valid_cities. It then builds the table columns.
 * Find, or a later change of building, clears the table and calls filter_user, which builds the
 * SQL, reads rows through AppStart.DataResp and fills one table row per customer. Select or a
 * double-click copies mobile numbers from cell 6 into s_resp_mobile and sets DialogResult to OK
 * when at least one is found; the caller reads that field afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using DevComponents.DotNetBar;
namespace BrasaTro
{
    /// <summary>
    /// Cell positions are shared across the form: index 2 holds the selection checkbox and index 6
    /// the mobile number. filter_user writes them there, and BN_select_Click, table1_DoubleClick
    /// and the select-all handlers read them back by those fixed indexes.
    /// </summary>
    public class frmsms_seluser : System.Windows.Forms.Form
    {
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx user_building;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private XPTable.Models.Table table1;
        /// <summary>
        /// Its Text is the search keyword that BN_Find_Click passes to filter_user.
        /// </summary>
        public DevComponents.DotNetBar.Controls.TextBoxX t_userid;
        private DevComponents.DotNetBar.ButtonX BN_Find;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        /// <summary>
        /// Stays true until BulidbuildingTrees has filled the combo and set index 0. This keeps the
        /// SelectedIndexChanged raised by that assignment from starting a query before
        /// InitDataGridView has built the columns. If the building query returns no rows, the
        /// method returns early and isinit stays true, so changing the combo never triggers a
        /// search.
        /// </summary>
        private bool isinit = true;
        private DevComponents.DotNetBar.ButtonX BN_select;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_unselectall;
        private DevComponents.DotNetBar.ButtonX BN_selectall;
        /// <summary>
        /// Result of the dialog: comma-separated mobiles such as "111,222" after Select, or a
        /// single number after a double-click. It is cleared at the start of BN_select_Click and
        /// overwritten by a double-click, so it is meaningful only when DialogResult is OK.
        /// </summary>
        public string s_resp_mobile = "";

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters: the combo is filled while isinit suppresses its change event, then the 26
        /// columns are built. Every later filter_user call then finds columns to match the 26 cells
        /// it creates per row.
        /// </summary>
        public frmsms_seluser()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            BulidbuildingTrees();
            InitDataGridView(table1);


        }

        /// <summary>
        /// Clean up any resources being used.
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


        /// <summary>
        /// With these set, Enter runs BN_select like a click and Esc runs BN_Cancel, whose designer
        /// DialogResult of Cancel closes a modal form.
        /// </summary>
        private void frmsms_seluser_Load(object sender, System.EventArgs e)
        {
            this.AcceptButton = this.BN_select;
            this.CancelButton = this.BN_Cancel;
        }

        #region    

        /// <summary>
        /// Index 0 is the catch-all entry. Each further item is "city_name|wb_name", e.g.
        /// "CityA|B1", which filter_user splits back at '|'. Only buildings whose city_id is in the
        /// access list are added.
        /// </summary>
        private void BulidbuildingTrees()
        {
            user_building.Items.Add("全部");
            System.Data.DataSet myds = new System.Data.DataSet();
            string strsql = "select ";
            strsql += "wg_city.city_name as city_name, ";
            strsql += "wg_building.city_id as city_id, ";
            strsql += "wg_building.wb_id as wb_id, ";
            strsql += "wg_building.wb_name as wb_name ";
            strsql += "from wg_building, wg_city where wg_building.city_id=wg_city.city_id ";
            strsql+="and wg_building.city_id in("+Dataapps.get_access_valid_cities()+")";
            // When nothing is found, the combo keeps only the catch-all entry with no selection,
            // and isinit stays true.
            int Count = AppStart.DataResp.Readdata(strsql, ref myds);
            if (Count < 1)
                return;
            for (int i = 0; i < myds.Tables[0].Rows.Count; i++)
            {
                user_building.Items.Add(myds.Tables[0].Rows[i]["city_name"].ToString() + "|" + myds.Tables[0].Rows[i]["wb_name"].ToString());
            }

            // Raises SelectedIndexChanged, which is ignored because isinit is still true at this
            // point.
            user_building.SelectedIndex = 0;
            isinit = false;
        }
        /// <summary>
        /// Joins wg_userinit, wg_building and wg_city, limited to the accessible cities, and adds
        /// optional building and keyword filters. It then replaces table1's model with the rows
        /// read. On zero rows it returns without touching the table, which is why BN_Find_Click
        /// resets the table before calling it.
        /// </summary>
        private void filter_user(string wb_name, string skey)
        {
            // Refreshes the shared AppStart.access_valid_cities, then uses that value in the city
            // restriction below.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            string strsql = "select ";
            strsql += "wg_userinit.user_id as user_id,";
            strsql += "wg_userinit.user_name as user_name,";
            strsql += "wg_userinit.user_tel as user_tel,";
            strsql += "wg_userinit.user_address as user_address,";
            strsql += "wg_userinit.user_status as user_status,";
            strsql += "wg_userinit.wglx_id as wglx_id,";
            strsql += "wg_userinit.city_id as city_id,";
            strsql += "wg_userinit.build_id as build_id,";
            strsql += "wg_city.city_name as city_name,";
            strsql += "wg_building.wb_name as wb_name,";
            strsql += "wg_userinit.floor_id as floor_id,";
            strsql += "wg_userinit.build_area as build_area,";
            strsql += "wg_userinit.in_area as in_area,";
            strsql += "wg_userinit.user_note as user_note,";
            strsql += "wg_userinit.user_mobile as user_mobile,";
            strsql += "wg_userinit.RM_SRVID as RM_SRVID,";
            strsql += "wg_userinit.user_identifyid as user_identifyid,";
            strsql += "wg_userinit.user_bankid as user_bankid,";
            strsql += "wg_userinit.user_qq as user_qq,";
            strsql += "wg_userinit.user_email as user_email,";
            strsql += "wg_userinit.user_depart as user_depart,";
            strsql += "wg_userinit.family_name as family_name,";
            strsql += "wg_userinit.family_sex as family_sex,";
            strsql += "wg_userinit.family_indentifyid as family_indentifyid,";
            strsql += "wg_userinit.family_tel as family_tel,";
            strsql += "wg_userinit.family_addr as family_addr,";
            strsql += "wg_userinit.family_note as family_note,";
            strsql += "wg_userinit.house_usage as house_usage,";
            strsql += "wg_userinit.user_listid as user_listid,";
            strsql += "wg_userinit.tryzero as tryzero";
            strsql += " from wg_userinit,wg_building,wg_city ";
            strsql += " where wg_city.city_id=wg_userinit.city_id and wg_userinit.build_id=wg_building.wb_id ";
            strsql += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            // Index 0 means every building. Otherwise the item text "CityA|B1" splits into
            // {"CityA","B1"}, giving wb_name='B1' and city_name='CityA'. Only a split into exactly
            // two parts adds the filter.
            if (user_building.SelectedIndex != 0)
            {
                string[] temp = user_building.Text.Split(new char[] { '|' });
                if (temp != null)
                {

                    if (temp.Length == 2)
                    {
                        // Single quotes are doubled so that a name like O'Hara ends up as
                        // 'O''Hara' inside the SQL literal.
                        strsql += "and wg_building.wb_name='" + temp[1].Replace("'", "''") + "' and wg_city.city_name='" + temp[0].Replace("'", "''") + "' ";
                    }
                }
            }

            // A non-empty key wraps the whole query as derived table T so the LIKE tests can use
            // the column aliases. A row matches when the key is a substring of user_id, user_name,
            // user_tel, user_mobile, user_bankid, user_email or user_qq.
            if (skey != "")
            {
                string safe_key = skey == null ? "" : skey.Replace("'", "''");
                strsql = string.Format("select * from ({0}) T where user_id like '%{1}%' " +
                "or user_name like '%{2}%' or user_tel like '%{3}%' or user_mobile like '%{3}%' " +
                "or user_bankid like '%{3}%' " +
                "or user_email like '%{3}%' or user_qq like '%{3}%' ", strsql, safe_key, safe_key, safe_key);

            }
            System.Data.DataSet myds = new System.Data.DataSet();
            // The order by is appended after any wrapping, so it sorts the outer result by the
            // user_id alias.
            int Count = AppStart.DataResp.Readdata(strsql + " order by user_id", ref myds);
            if (Count < 1)
            {
                return;
            }
            else
            {
                // Count returned by Readdata sizes the row array and bounds the loop over
                // Tables[0].Rows.
                XPTable.Models.Row[] list = new XPTable.Models.Row[Count];

                for (int i = 0; i < Count; i++)
                {

                    list[i] = new XPTable.Models.Row();
                    // Cell 0 is a 1-based running number, cell 1 a fixed "0" under the
                    // record-state column, and cell 2 the selection checkbox, created unchecked.
                    list[i].Cells.Add(new XPTable.Models.Cell(Convert.ToString(i + 1)));
                    list[i].Cells.Add(new XPTable.Models.Cell("0"));
                    list[i].Cells.Add(new XPTable.Models.Cell("", false));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["user_id"].ToString()));
                    string s_RM_SRVID = myds.Tables[0].Rows[i]["RM_SRVID"].ToString();
                    // RM_SRVID decides what goes into cells 4 and 5. With "1" they hold name and
                    // phone. With "2" they hold bank id and email. With "0" they are blank. For
                    // these three, cell 6 holds the mobile; otherwise cells 4 to 6 are blank.
                    // Every branch adds exactly three cells so later columns stay aligned.
                    if (s_RM_SRVID == "0")
                    {
                        list[i].Cells.Add(new XPTable.Models.Cell(""));
                        list[i].Cells.Add(new XPTable.Models.Cell(""));
                        list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["user_mobile"].ToString()));
                    }
                    else if (s_RM_SRVID == "1")
                    {
                        list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["user_name"].ToString()));
                        list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["user_tel"].ToString()));
                        list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["user_mobile"].ToString()));
                    }
                    else if (s_RM_SRVID == "2")
                    {
                        list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["user_bankid"].ToString()));
                        list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["user_email"].ToString()));
                        list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["user_mobile"].ToString()));
                    }
                    else
                    {
                        list[i].Cells.Add(new XPTable.Models.Cell(""));
                        list[i].Cells.Add(new XPTable.Models.Cell(""));
                        list[i].Cells.Add(new XPTable.Models.Cell(""));
                    }
                    // Cells 7 to 25 follow the column order set in InitDataGridView; cell 13 stays
                    // empty under the house-type column.
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["user_address"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["user_status"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["wglx_id"].ToString()));

                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["city_name"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["wb_name"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["floor_id"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(""));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["build_area"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["in_area"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["user_note"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["tryzero"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["family_name"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["family_sex"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["family_indentifyid"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["family_tel"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["family_note"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["family_addr"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["house_usage"].ToString()));
                    list[i].Cells.Add(new XPTable.Models.Cell(myds.Tables[0].Rows[i]["user_listid"].ToString()));

                    // Row text colour follows user_status: one status value gives black, a second
                    // gives gray, and any other value gives blue.
                    if (myds.Tables[0].Rows[i]["user_status"].ToString() == "入住")
                        list[i].ForeColor = Color.Black;
                    else if (myds.Tables[0].Rows[i]["user_status"].ToString() == "未住")
                        list[i].ForeColor = Color.Gray;
                    else
                        list[i].ForeColor = Color.Blue;
                    // Rows without a mobile number get a disabled checkbox. Rows with one start
                    // checked, so pressing Select right after a search returns every listed
                    // mobile.
                    if (myds.Tables[0].Rows[i]["user_mobile"].ToString() == "")
                    {
                        list[i].Cells[2].Enabled = false;
                    }
                    else
                    {
                        list[i].Cells[2].Enabled = true;
                        list[i].Cells[2].Checked = true;
                    }
                }
                table1.BeginUpdate();
                // A new TableModel replaces the old rows in one step between BeginUpdate and
                // EndUpdate. It gets the default row height, while the empty model uses 22.
                table1.TableModel = new XPTable.Models.TableModel(list);
                table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                table1.EndUpdate();

            }
        }
        /// <summary>
        /// Defines 26 columns whose order must match the 26 cells each row gets in filter_user,
        /// because cells bind to columns by position. Column 2 is the checkbox column and column 6
        /// the mobile column read by the selection handlers.
        /// </summary>
        private void InitDataGridView(XPTable.Models.Table selectTable)
        {
            selectTable.BeginUpdate();
            selectTable.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
                             commonclass.getTextcolumn("序号",40,1,false,true,false,"",0), 
                             commonclass.getTextcolumn("记录状态",60,1,false,false,true,"",1), 
                             commonclass.getCheckBoxColumn("选择",40,1,true,true,true,"",2), 
                             commonclass.getTextcolumn("房间编号",100,1,false,true,true,"user_id",3), 
                             commonclass.getTextcolumn("客户名称",120,0,false,true,true,"user_name",4), 
                             commonclass.getTextcolumn("联系电话",100,1,false,true,true,"user_telphone",5), 
                             commonclass.getTextcolumn("手机号",100,1,false,true,true,"user_mobile",17), 
                             commonclass.getTextcolumn("地址",150,0,false,false,true,"user_addr",6), 
                             commonclass.getTextcolumn("客户状态",100,1,false,true,true,"user_status",7), 
                             commonclass.getTextcolumn("客户类型",100,1,false,true,true,"wglx_id",8), 
                             commonclass.getTextcolumn("小区",100,1,false,true,true,"city_id",9), 
                             commonclass.getTextcolumn("楼宇",100,1,false,true,true,"build_id",10), 
                             commonclass.getTextcolumn("楼层",50,1,false,true,true,"floor_id",11), 
                             commonclass.getTextcolumn("户型",100,1,false,false,true,"house_id",12), 
                             commonclass.getTextcolumn("建筑面积",60,1,false,true,true,"build_area",13), 
                             commonclass.getTextcolumn("套内面积",60,1,false,true,true,"in_area",14), 
                             commonclass.getTextcolumn("备注信息",100,0,false,false,true,"user_note",15), 
                             commonclass.getTextcolumn("结余金额",60,2,false,true,true,"tryzero",16), 
                             commonclass.getTextcolumn("家庭成员名称",150,1,false,true,true,"family_name",19), 
                             commonclass.getTextcolumn("家庭成员性别",150,1,false,true,true,"family_sex",20), 
                             commonclass.getTextcolumn("家庭成员身份证号",150,1,false,true,true,"family_indentifyid",21), 
                             commonclass.getTextcolumn("家庭成员电话",150,1,false,true,true,"family_tel",22), 
                             commonclass.getTextcolumn("家庭成员备注",150,1,false,true,true,"family_note",23), 
                             commonclass.getTextcolumn("家庭成员地址",150,1,false,true,true,"family_addr",24), 
                             commonclass.getTextcolumn("房屋用途",80,1,false,true,true,"house_usage",25), 
                             commonclass.getTextcolumn("显示序号",70,1,false,true,true,"user_listid",26)
                                 });
            selectTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            // An empty model makes TableModel.Rows usable, with a count of zero, before the first
            // search.
            selectTable.TableModel = new XPTable.Models.TableModel();
            selectTable.TableModel.RowHeight = 22;
            selectTable.FullRowSelect = true;
            selectTable.NoItemsText = "";
            selectTable.EndUpdate();
        }

        /// <summary>
        /// Also called with null arguments from the building combo handler; it uses neither.
        /// Resetting first means a search with no matches shows an empty list instead of the
        /// previous results. The button stays disabled while the query runs.
        /// </summary>
        private void BN_Find_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            //在显示数据前，先清空table
            commonclass.ResetTable(this.table1, 22, "");
            BN_Find.Enabled = false;

            filter_user(user_building.Text, t_userid.Text);

            BN_Find.Enabled = true;
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }

        #endregion

        /// <summary>
        /// Each change of building reruns the search with the current keyword, except during
        /// construction while isinit is true.
        /// </summary>
        private void user_building_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (this.isinit) return;
            BN_Find_Click(null, null);
        }

        private void t_userid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void frmsms_seluser_Activated(object sender, System.EventArgs e)
        {
            table1.Focus();
        }

        /// <summary>
        /// The designer gives BN_select a DialogResult of OK, which WinForms assigns to the form
        /// before this handler runs. Setting None here keeps the form open when nothing usable is
        /// selected.
        /// </summary>
        private void BN_select_Click(object sender, System.EventArgs e)
        {
            if (this.table1.TableModel.Rows.Count < 1)
            {
                MessageBox.Show("请选择客户!", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else
            {
                s_resp_mobile = "";
                // Collects checked rows that have a mobile in cell 6, joined by commas. Checked
                // rows holding 111 and 222, plus a checked row with no mobile, give "111,222".
                for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
                {
                    string _user_mobile = this.table1.TableModel.Rows[i].Cells[6].Text;
                    if (table1.TableModel.Rows[i].Cells[2].Checked && _user_mobile != "")
                    {
                        if (s_resp_mobile == "")
                        {
                            s_resp_mobile += _user_mobile;
                        }
                        else
                        {
                            s_resp_mobile += "," + _user_mobile;
                        }
                    }
                }
                // Reached when rows exist but none is both checked and has a mobile, e.g. after
                // clearing all checkboxes.
                if (s_resp_mobile == "")
                {
                    MessageBox.Show("请选择客户!", "提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                }
                else
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Returns the mobile of the first selected row alone, regardless of checkboxes. With no
        /// selection, or a selected row whose mobile is empty, the form stays open with
        /// DialogResult None.
        /// </summary>
        private void table1_DoubleClick(object sender, System.EventArgs e)
        {
            int[] selrows = table1.SelectedIndicies;
            if (selrows == null)
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            else if (selrows.Length < 1)
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            else if (this.table1.TableModel.Rows[selrows[0]].Cells[6].Text == "")
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            else
            {
                // Replaces any earlier value in s_resp_mobile; setting OK closes the form when it
                // is shown modally.
                s_resp_mobile = this.table1.TableModel.Rows[selrows[0]].Cells[6].Text;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }


        private void BN_Cancel_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Checks cell 2 on every row, including rows whose checkbox is disabled because the mobile
        /// is empty. BN_select_Click still skips those by their empty cell 6.
        /// </summary>
        private void BN_selectall_Click(object sender, System.EventArgs e)
        {
            if (table1.TableModel == null)
                return;
            if (table1.TableModel.Rows.Count < 1)
                return;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                // DoEvents on each row lets the window repaint and handle input while a long list
                // is processed.
                Application.DoEvents();
                this.table1.TableModel.Rows[i].Cells[2].Checked = true;
            }
            this.Cursor = System.Windows.Forms.Cursors.Arrow;

        }

        /// <summary>
        /// Clears cell 2 on every row, the counterpart of BN_selectall_Click, with the same guards
        /// against a missing or empty model.
        /// </summary>
        private void BN_unselectall_Click(object sender, System.EventArgs e)
        {
            if (table1.TableModel == null)
                return;
            if (table1.TableModel.Rows.Count < 1)
                return;
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                this.table1.TableModel.Rows[i].Cells[2].Checked = false;
            }
            this.Cursor = System.Windows.Forms.Cursors.Arrow;

        }

        #region code
        /// <summary>
        /// Creates and lays out the controls and wires every event handler used above. The combo is
        /// a drop-down list, so its Text is either empty or one of the items built in
        /// BulidbuildingTrees, which filter_user relies on when splitting at '|'.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmsms_seluser));
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.user_building = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_select = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.BN_Find = new DevComponents.DotNetBar.ButtonX();
            this.t_userid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.table1 = new XPTable.Models.Table();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.BN_unselectall = new DevComponents.DotNetBar.ButtonX();
            this.BN_selectall = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(10, 35);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(63, 20);
            this.labelX6.TabIndex = 61;
            this.labelX6.Text = "所在楼宇:";
            // 
            // user_building
            // 
            this.user_building.DisplayMember = "Text";
            this.user_building.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_building.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user_building.FormattingEnabled = true;
            this.user_building.Location = new System.Drawing.Point(77, 33);
            this.user_building.Name = "user_building";
            this.user_building.Size = new System.Drawing.Size(152, 22);
            this.user_building.TabIndex = 62;
            this.user_building.SelectedIndexChanged += new System.EventHandler(this.user_building_SelectedIndexChanged);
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
            this.groupPanel1.Controls.Add(this.t_userid);
            this.groupPanel1.Controls.Add(this.labelX6);
            this.groupPanel1.Controls.Add(this.user_building);
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(8, 7);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(743, 70);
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
            this.groupPanel1.TabIndex = 63;
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(627, 32);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(66, 23);
            this.BN_Cancel.TabIndex = 74;
            this.BN_Cancel.Text = "关闭";
            this.BN_Cancel.Click += new System.EventHandler(this.BN_Cancel_Click);
            // 
            // BN_select
            // 
            this.BN_select.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_select.DialogResult = DialogResult.OK;
            this.BN_select.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_select.Location = new System.Drawing.Point(555, 32);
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
            this.labelX11.Location = new System.Drawing.Point(235, 35);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(49, 20);
            this.labelX11.TabIndex = 71;
            this.labelX11.Text = "关键字:";
            // 
            // BN_Find
            // 
            this.BN_Find.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find.Location = new System.Drawing.Point(484, 32);
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Size = new System.Drawing.Size(66, 23);
            this.BN_Find.TabIndex = 70;
            this.BN_Find.Text = "查询";
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
            // 
            // t_userid
            // 
            this.t_userid.Border.Class = "TextBoxBorder";
            this.t_userid.Location = new System.Drawing.Point(288, 33);
            this.t_userid.MaxLength = 50;
            this.t_userid.Name = "t_userid";
            this.t_userid.Size = new System.Drawing.Size(189, 21);
            this.t_userid.TabIndex = 69;
            this.t_userid.WatermarkText = "房间编号、客户名称、联系电话";
            this.t_userid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_userid_KeyDown);
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = ((XPTable.Models.GridLines)((XPTable.Models.GridLines.Rows | XPTable.Models.GridLines.Columns)));
            this.table1.GridLineStyle = ((XPTable.Models.GridLineStyle)(XPTable.Models.GridLineStyle.Solid));
            this.table1.Location = new System.Drawing.Point(8, 107);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(743, 354);
            this.table1.TabIndex = 64;
            this.table1.Text = "table2";
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(8, 82);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(77, 20);
            this.labelX2.TabIndex = 65;
            this.labelX2.Text = "客户列表";
            // 
            // BN_unselectall
            // 
            this.BN_unselectall.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_unselectall.Location = new System.Drawing.Point(542, 80);
            this.BN_unselectall.Name = "BN_unselectall";
            this.BN_unselectall.Size = new System.Drawing.Size(43, 22);
            this.BN_unselectall.TabIndex = 75;
            this.BN_unselectall.Text = "反选";
            this.BN_unselectall.Click += new System.EventHandler(this.BN_unselectall_Click);
            // 
            // BN_selectall
            // 
            this.BN_selectall.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_selectall.Location = new System.Drawing.Point(493, 80);
            this.BN_selectall.Name = "BN_selectall";
            this.BN_selectall.Size = new System.Drawing.Size(43, 22);
            this.BN_selectall.TabIndex = 74;
            this.BN_selectall.Text = "全选";
            this.BN_selectall.Click += new System.EventHandler(this.BN_selectall_Click);
            // 
            // frmsms_seluser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 471);
            this.Controls.Add(this.BN_unselectall);
            this.Controls.Add(this.BN_selectall);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.table1);
            this.Controls.Add(this.groupPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "frmsms_seluser";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择客户";
            this.Activated += new System.EventHandler(this.frmsms_seluser_Activated);
            this.Load += new System.EventHandler(this.frmsms_seluser_Load);
            this.groupPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion    
    }
}
