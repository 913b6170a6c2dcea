/*
 * Account-maintenance dialog. The constructor sets up the city table's columns, then fills the
 * status and role drop-downs and the city rows from the database. On OK, the required fields are
 * checked, and any failure keeps the dialog open. Otherwise the checked rows are joined into
 * comma-separated strings in citys_list and citys_listname for the caller to read. setcitys works
 * the other way, ticking rows whose name appears in a list, so it only has an effect after the
 * constructor has loaded the rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using XPTable.Renderers;

namespace BrasaTro
{
    public partial class frmloginwh : Form
    {
        public frmloginwh()
        {
            InitializeComponent();

            // Must run before list_status, which keeps this column model and only swaps in a new
            // TableModel holding the rows.
            InitDataGridView_city(this.table3);

            list_status();
        }

        private void frmloginwh_Load(object sender, EventArgs e)
        {
            // Enter fires BN_OK, whose DialogResult is OK, so the form closes unless BN_OK_Click
            // resets DialogResult.
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        /// <summary>
        /// 列表初始化
        /// </summary>
        /// <param name="selectTable"></param>
        private void InitDataGridView_city(XPTable.Models.Table selectTable)
        {
            selectTable.BeginUpdate();
            // Cell positions matter elsewhere: 0 is the serial number, 1 the city code, 2 the city
            // name and 3 the check box. BN_OK_Click and setcitys read Cells[1], Cells[2] and
            // Cells[3] by these indexes.
            selectTable.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]
				{
                    commonclass.getTextcolumn("序号", 40, 1, false, true, false, "",0),
                    commonclass.getTextcolumn("编号", 80, 1, false, false, true, "city_id",1),
                    commonclass.getTextcolumn("小区名称", 200, 1, false, true, true, "city_name",2),
                    commonclass.getCheckBoxColumn("是否管辖", 120, 1, true, true, true, "",3)
				});
            selectTable.HeaderRenderer = new GradientHeaderRenderer();
            selectTable.TableModel = new XPTable.Models.TableModel();
            selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            selectTable.FullRowSelect = true;
            selectTable.NoItemsText = "";
            selectTable.EndUpdate();
        }

        /// <summary>
        /// Set by BN_OK_Click in row order, and left empty when nothing is checked. Example: if
        /// rows with code c01/name A and code c03/name C are checked, citys_list is "c01,c03" and
        /// citys_listname is "A,C".
        /// </summary>
        public string citys_list = "";
        public string citys_listname = "";

        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (user_id.Text == "")
            {
                user_id.Focus();
                MessageBox.Show("请填写帐号!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Replaces the OK result that the button carries, so the dialog stays open for
                // correction.
                DialogResult = DialogResult.None;
                return;
            }
            if (user_name.Text == "")
            {
                user_name.Focus();
                MessageBox.Show("请填写姓名!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }
            // Both combos are drop-down lists, so Text is empty only when nothing is selected, for
            // example when sysRole returned no rows.
            if (role_id.Text == "")
            {
                role_id.Focus();
                MessageBox.Show("请选择角色!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }
            if (user_status.Text == "")
            {
                user_status.Focus();
                MessageBox.Show("请选择状态!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return;
            }

            //得到小区列表
            string s_city = "";
            // Cleared first so that a second OK click after a failed check does not append names
            // twice.
            this.citys_listname = "";
            if (this.table3.TableModel.Rows.Count >= 1)
            {
                for (int i = 0; i < this.table3.TableModel.Rows.Count; i++)
                {
                    if (this.table3.TableModel.Rows[i].Cells[3].Checked)
                    {
                        if (s_city == "")
                        {
                            s_city += this.table3.TableModel.Rows[i].Cells[1].Text;
                        }
                        else
                        {
                            s_city = s_city + "," + this.table3.TableModel.Rows[i].Cells[1].Text;
                        }

                        if (this.citys_listname == "")
                        {
                            this.citys_listname += this.table3.TableModel.Rows[i].Cells[2].Text;
                        }
                        else
                        {
                            this.citys_listname = this.citys_listname + "," + this.table3.TableModel.Rows[i].Cells[2].Text;
                        }
                    }
                }
            }
            this.citys_list = s_city;
        }        

        private void list_status()
        {
            //状态下拉
            this.user_status.Items.Clear();
            this.user_status.Items.Add("正常");
            this.user_status.Items.Add("停用");
            this.user_status.SelectedIndex = 0;

            //角色下拉
            DataSet ds = new DataSet();
            // The return value is used as the row count of ds.Tables[0]. Only Role_Name is added,
            // so role_id.Text gives the caller the role name, not Role_ID.
            int result = AppStart.DataResp.Readdata("select * from sysRole order by Role_ID", ref ds);
            if (result > 0)
            {
                for (int i = 0; i < result; i++)
                {
                    this.role_id.Items.Add(ds.Tables[0].Rows[i]["Role_Name"].ToString());
                }
            }

            //列表
            ds.Reset();
            result = AppStart.DataResp.Readdata("select * from wg_city order by city_id", ref ds);
            // With no cities, the table keeps the empty model from InitDataGridView_city.
            if (result < 1)
                return;

            XPTable.Models.Row[] tb3 = new XPTable.Models.Row[result];

            for (int i = 0; i < result; i++)
            {
                tb3[i] = new XPTable.Models.Row();
                // The serial column is the 1-based load position.
                tb3[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                tb3[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["city_id"].ToString()));
                tb3[i].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[i]["city_name"].ToString()));
                // The fourth cell starts unchecked; setcitys and the user tick it later.
                tb3[i].Cells.Add(new XPTable.Models.Cell("", false));
            }

            this.table3.BeginUpdate();
            this.table3.TableModel = new XPTable.Models.TableModel(tb3);
            this.table3.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            this.table3.EndUpdate();
        }
        
        public void setcitys(string citys_userset)
        {
            if (citys_userset == "")
                return;

            // Matches against names in column 2, not codes, so the caller should pass a string
            // shaped like citys_listname. Comparison is exact, with no trimming: the list "A, C"
            // would not tick row "C" because of the leading space.
            string[] citys = citys_userset.Split(',');

            if (this.table3.TableModel.Rows.Count >= 1)
            {
                for (int i = 0; i < this.table3.TableModel.Rows.Count; i++)
                {
                    string citys1 = this.table3.TableModel.Rows[i].Cells[2].Text;

                    bool ty = false;
                    for (int j = 0; j < citys.Length; j++)
                    {
                        if (citys[j] == citys1)
                        {
                            ty = true;
                            break;
                        }
                    }

                    // Rows not named in the list are unticked, so the result reflects only the
                    // given list.
                    this.table3.TableModel.Rows[i].Cells[3].Checked = ty;
                }
            }
        }

        private void table3_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Runs after each column sort finishes, passing the reordered table to
            // commonclass.BuildRowIndex.
            commonclass.BuildRowIndex(this.table3);
        }
    }
}
