using System;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 导出抄表单: 选择小区、楼宇(空为全部)和表计类型, frmcblr 读取 city_id/build_id/ps_classid 的文本
    /// </summary>
    public partial class frmcblr_select : Form
    {
        /// <summary>
        /// While true, city_id_SelectedIndexChanged does nothing, so filling the lists does not
        /// trigger building queries.
        /// </summary>
        private bool is_init = false;
        public frmcblr_select()
        {
            InitializeComponent();
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            is_init = true;
            // 表计类型
            this.ps_classid.Items.Clear();
            // The leading empty entry is selected by default, and OK rejects it, so a meter type
            // must be picked. Items hold ml_id values.
            this.ps_classid.Items.Add("");
            DataSet myset = new DataSet();
            int count = AppStart.DataResp.Readdata("select * from wg_meterlx where ml_status='1'", ref myset);
            for (int i = 0; i < count; i++)
            {
                this.ps_classid.Items.Add(myset.Tables[0].Rows[i]["ml_id"].ToString());
            }
            this.ps_classid.SelectedIndex = 0;
            // 小区列表
            DataSet cityset = new DataSet();
            count = AppStart.DataResp.Readdata(string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities), ref cityset);
            for (int i = 0; i < count; i++)
            {
                this.city_id.Items.Add(cityset.Tables[0].Rows[i]["city_name"].ToString());
            }
            // Cleared before SelectedIndex is set, so the handler runs once and fills build_id for
            // the first city.
            is_init = false;
            // With no accessible city, build_id stays empty and OK reports that no city is chosen.
            if (this.city_id.Items.Count > 0)
            {
                this.city_id.SelectedIndex = 0;
            }
        }

        private void frmcblr_select_Load(object sender, EventArgs e)
        {
            this.AcceptButton = this.BN_OK;
            this.CancelButton = this.BN_Cancel;
        }

        /// <summary>
        /// 刷新所选小区的楼宇列表
        /// </summary>
        private void city_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (is_init)
                return;
            this.build_id.Items.Clear();
            // The empty first entry stands for all buildings of the city.
            this.build_id.Items.Add("");
            DataSet myset = new DataSet();
            // Buildings are matched by city name through the join, in wb_id order.
            int count = DataParam.Readdata("select wg_building.wb_name from wg_building,wg_city where wg_building.city_id=wg_city.city_id and wg_city.city_name=? order by wg_building.wb_id", ref myset, this.city_id.Text);
            for (int i = 0; i < count; i++)
            {
                this.build_id.Items.Add(myset.Tables[0].Rows[i]["wb_name"].ToString());
            }
            this.build_id.SelectedIndex = 0;
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (this.city_id.Text == "")
            {
                MessageBox.Show("请选择小区!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            if (this.ps_classid.Text == "")
            {
                MessageBox.Show("请选择仪表种类!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
