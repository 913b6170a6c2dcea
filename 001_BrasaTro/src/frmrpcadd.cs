/*
 * Collects a residential-area choice and a type name, checks them against the database, and leaves
 * the chosen area's id in s_select_cityid. The constructor refreshes the shared list of accessible
 * areas and fills the area drop-down from it. BN_OK_Click resolves the chosen area name back to
 * its id through get_cityid and, in add mode, rejects a name already stored for that area. Each
 * failed check sets DialogResult to None, so the dialog stays open instead of closing with OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BrasaTro
{
    public partial class frmrpcadd : Form
    {
        /// <summary>
        /// When false, BN_OK_Click skips the duplicate-name query and only validates the inputs.
        /// </summary>
        public bool bz_add = true;
        public string s_select_cityid = "";

        public frmrpcadd(string sTitle)
        {
            InitializeComponent();

            // Must run before list_city, which pastes this value unchanged into the SQL IN (...)
            // clause.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();

            list_city();

            this.Text = sTitle;
        }

        private void frmrpcadd_Load(object sender, EventArgs e)
        {
            this.AcceptButton = this.BN_OK;
            this.CancelButton = this.BN_Cancel;
        }

        private void list_city()
        {
            this.city_id.Items.Clear();

            System.Data.DataSet myset = new System.Data.DataSet();
            // The returned count is used as the row count of the first table. With no rows the
            // method returns before selecting index 0, leaving the drop-down empty.
            int count = AppStart.DataResp.Readdata(string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities), ref myset);
            if (count < 1)
                return;
            for (int i = 0; i < count; i++)
            {
                this.city_id.Items.Add(myset.Tables[0].Rows[i]["city_name"].ToString());

            }
            // 初始选中
            this.city_id.SelectedIndex = 0;
        }
       
        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (this.city_id.Text == "")
            {
                this.city_id.Focus();
                MessageBox.Show("请选择小区!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }

            // An empty id means the name did not match exactly one area row, so the list is
            // reloaded from the database before the warning.
            this.s_select_cityid = get_cityid(this.city_id.Text);
            if (this.s_select_cityid == "")
            {
                list_city();

                MessageBox.Show("小区名称被删除或不存在,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;
            }

            if (this.rpc_name.Text == "")
            {
                this.rpc_name.Focus();
                MessageBox.Show("请输入类别名称!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }

            if (this.bz_add == true)
            {
                // 判断类型是否存在
                System.Data.DataSet myset = new System.Data.DataSet();
                // Quotes are doubled before being spliced into the SQL. A result of exactly one
                // row counts as an existing type in that area.
                if (AppStart.DataResp.Readdata("select * from wg_rpclass where rpc_name='" + this.rpc_name.Text.Replace("'", "''") + "' and city_id='" + this.s_select_cityid.Replace("'", "''") + "'", ref myset) == 1)
                {
                    this.rpc_name.Focus();
                    MessageBox.Show("该类型已经存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
        }

        private string get_cityid(string scity_name)
        {
            System.Data.DataSet myset = new System.Data.DataSet();
            // Any result other than exactly one row, including zero, yields "", which BN_OK_Click
            // treats as not found. A null name is searched as an empty string.
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + (scity_name ?? "").Replace("'", "''") + "'", ref myset) != 1)
                return "";
            return myset.Tables[0].Rows[0]["city_id"].ToString();
        }
    }
}
