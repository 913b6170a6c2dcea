using System;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 车库登记 (T_fsjzclass): 所在小区, 车库名称, 收费项目 (普通费用/附属建筑费用) 与计费单价.
    /// 确定后 recs 中为所选小区与收费项目的编码.
    /// </summary>
    public partial class frmfsjzadd : Form
    {
        /// <summary>
        /// recs is filled only after every check in BN_OK_Click passes, so read it only after an OK
        /// result.
        /// </summary>
        public fsjzclassRec recs = new fsjzclassRec();
        private DataSet dscity = new DataSet();
        private DataSet dsfee = new DataSet();

        public frmfsjzadd()
        {
            InitializeComponent();
            // The city list is refreshed before it is used, and only those cities are offered.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            int n = AppStart.DataResp.Readdata("select * from wg_city where city_id in(" + AppStart.access_valid_cities + ") order by city_id", ref dscity);
            // Item i is row i of dscity. BN_OK_Click relies on this when it maps SelectedIndex
            // back to a row.
            for (int i = 0; i < n; i++) city_id.Items.Add(dscity.Tables[0].Rows[i]["city_name"].ToString());
            if (n > 0) city_id.SelectedIndex = 0;
            n = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_type in('普通费用', '附属建筑费用') order by fee_no", ref dsfee);
            for (int i = 0; i < n; i++) fee_no.Items.Add(dsfee.Tables[0].Rows[i]["fee_name"].ToString());
            // The handler is attached before SelectedIndex = 0, so the first item's price is
            // filled in at once.
            fee_no.SelectedIndexChanged += new EventHandler(fee_no_SelectedIndexChanged);
            if (n > 0) fee_no.SelectedIndex = 0;
        }

        private void frmfsjzadd_Load(object sender, EventArgs e)
        {
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        private void fee_no_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fee_no.SelectedIndex < 0) return;
            // This only sets a default price. The user may edit it, and BN_OK_Click stores the
            // edited value.
            fee_price.Text = Basicfs.getdecimal(dsfee.Tables[0].Rows[fee_no.SelectedIndex]["fee_price"].ToString()).ToString("0.00");
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (city_id.SelectedIndex < 0)
            {
                MessageBox.Show("请选择小区!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // BN_OK carries DialogResult.OK, so resetting to None keeps the dialog open after
                // a failed check.
                this.DialogResult = DialogResult.None;
                return;
            }
            // The trimmed name is written back, so the duplicate check and recs use the same text.
            fsjz_name.Text = fsjz_name.Text.Trim();
            if (fsjz_name.Text == "")
            {
                fsjz_name.Focus();
                MessageBox.Show("请输入车库名称!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            if (fee_no.SelectedIndex < 0)
            {
                MessageBox.Show("请选择收费项目(附属建筑费用)!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            decimal dprice;
            // TryParse uses the current culture and accepts zero and negative prices.
            if (!decimal.TryParse(fee_price.Text, out dprice))
            {
                fee_price.Focus();
                MessageBox.Show("计费单价填写错误,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            DataSet ds = new DataSet();
            // 车位登记按车库名称查找车库, 名称须唯一
            if (DataParam.Readdata("select * from T_fsjzclass where fsjz_name=?", ref ds, fsjz_name.Text) > 0)
            {
                fsjz_name.Focus();
                MessageBox.Show("车库名称<" + fsjz_name.Text + ">已经存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            // The indexes are valid because the items were added in row order.
            DataRow rc = dscity.Tables[0].Rows[city_id.SelectedIndex];
            DataRow rf = dsfee.Tables[0].Rows[fee_no.SelectedIndex];
            recs.city_id = rc["city_id"].ToString();
            recs.city_name = rc["city_name"].ToString();
            recs.fsjz_name = fsjz_name.Text;
            recs.fsjz_note = fsjz_note.Text;
            recs.fee_no = rf["fee_no"].ToString();
            recs.fee_name = rf["fee_name"].ToString();
            recs.fee_type = rf["fee_type"].ToString();
            recs.fee_price = dprice;
        }
    }
}
