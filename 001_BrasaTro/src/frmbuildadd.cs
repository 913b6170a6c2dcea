using System;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 楼宇添加/修改: 所在小区, 楼宇名称, 备注. 确定时把所选小区的编码写入 recs.city_id,
    /// 添加时同一小区下楼宇名称不能重复.
    /// </summary>
    public partial class frmbuildadd : Form
    {
        public bool isadd = false;
        public rec_building recs = new rec_building();

        public frmbuildadd(string sTitle)
        {
            InitializeComponent();
            this.Text = sTitle;
            // Refresh the accessible-city list first, because list_city and get_cityid both splice
            // it into their "in(...)" clause.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            list_city();
        }

        private void frmbuildadd_Load(object sender, EventArgs e)
        {
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        private void list_city()
        {
            city_name.Items.Clear();
            DataSet ds = new DataSet();
            int n = AppStart.DataResp.Readdata(string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities), ref ds);
            for (int i = 0; i < n; i++)
            {
                city_name.Items.Add(ds.Tables[0].Rows[i]["city_name"].ToString());
            }
        }

        /// <summary>
        /// Returns "" when no accessible city has this name. If several do, the first row's id is
        /// used.
        /// </summary>
        private string get_cityid(string scity_name)
        {
            DataSet ds = new DataSet();
            if (DataParam.Readdata("select * from wg_city where city_name=? and city_id in(" + AppStart.access_valid_cities + ")", ref ds, scity_name) < 1) return "";
            return ds.Tables[0].Rows[0]["city_id"].ToString();
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (city_name.Text == "")
            {
                city_name.Focus();
                MessageBox.Show("请选择小区!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Setting None keeps the dialog open so the entry can be corrected.
                this.DialogResult = DialogResult.None;
                return;
            }
            // The trimmed text is written back, so a whitespace-only name is rejected and the
            // caller reads the trimmed name.
            wb_name.Text = wb_name.Text.Trim();
            if (wb_name.Text == "")
            {
                wb_name.Focus();
                MessageBox.Show("请输入楼宇名称!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            if (!isadd) return;      //修改时小区不变, 重名由调用者检查

            // The name is resolved again here because the city may have been renamed, deleted or
            // made inaccessible since the list was filled.
            string scity_id = get_cityid(city_name.Text);
            if (scity_id == "")
            {
                // Reload so the stale name leaves the list.
                list_city();
                MessageBox.Show("小区名称被删除或不存在,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            DataSet ds = new DataSet();
            // Names only have to be unique within one city. The same building name may exist in
            // another city.
            if (DataParam.Readdata("select * from wg_building where city_id=? and wb_name=?", ref ds, scity_id, wb_name.Text) > 0)
            {
                wb_name.Focus();
                MessageBox.Show("本小区已存在名称为<" + wb_name.Text + ">的楼宇,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            // Only set on the add path after every check passes. The caller reads it once the
            // dialog returns OK.
            recs.city_id = scity_id;
        }
    }
}
