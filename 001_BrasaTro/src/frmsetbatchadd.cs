/*
 * Lets the user pick an area, optionally a building in it, and a meter type, and stores their ids
 * in public fields that can be read once the dialog closes. The constructor fills the type list
 * first. Bulidcity then fills the area list and the first area's buildings while is_init is true,
 * so the selection change it triggers does not rebuild the building list a second time. Later area
 * changes reload buildings through city_id_SelectedIndexChanged. BN_OK_Click turns the displayed
 * names back into ids with get_cityid and get_buildid, requires an area and a type, and asks for
 * confirmation; each refusal sets DialogResult to None to keep the dialog open.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BrasaTro
{
    public partial class frmsetbatchadd : Form
    {
        /// <summary>
        /// True only while the constructor fills the lists; the selection handler returns at once
        /// while it is set.
        /// </summary>
        private bool is_init = false;
        public string s_selected_city_id = "";
        public string s_selected_wb_id = "";
        public string s_select_ps_classid = "";
        public frmsetbatchadd()
        {
            InitializeComponent();

            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();

            is_init = true;

            // 表计类型
            this.ps_classid.Items.Clear();
            // The blank first entry is selected below, so the user must choose a type explicitly;
            // BN_OK_Click rejects the blank.
            this.ps_classid.Items.Add("");
            System.Data.DataSet myset = new System.Data.DataSet();
            int count = AppStart.DataResp.Readdata("select * from wg_meterlx where ml_status='1'", ref myset);
            if (count > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    // Only meter types with ml_status '1' are listed, and the raw ml_id is shown
                    // and later returned as the chosen type.
                    this.ps_classid.Items.Add(myset.Tables[0].Rows[i]["ml_id"].ToString());

                }
            }
            
            this.ps_classid.SelectedIndex = 0;

            Bulidcity();

            is_init = false;

        }

        private void frmsetbatchadd_Load(object sender, EventArgs e)
        {
            this.AcceptButton = this.BN_OK;
            this.CancelButton = this.BN_Cancel;
        }

        /// <summary>
        /// 生成城市列表
        /// </summary>
        private void Bulidcity()
        {
            this.city_id.Items.Clear();
            this.build_id.Items.Clear();
            this.build_id.Items.Add("");
            System.Data.DataSet myset = new System.Data.DataSet();
            string sql = "";
            // The shared access list, refreshed in the constructor, goes into the IN clause as-is.
            sql = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int count = AppStart.DataResp.Readdata(sql, ref myset);
            if (count < 1)
            {
                return;
            }
            int i = 0;

            //对城市列表进行数据库获取
            while (i < count)
            {
                string ss = myset.Tables[0].Rows[i]["city_id"].ToString();
                //对单位列表进行数据库获取
                System.Data.DataSet myset1 = new System.Data.DataSet();
                // Cities with no buildings are left out of the list. For the first listed city,
                // which is selected below, its buildings are appended to build_id after the blank item.
                if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + ss.Replace("'", "''") + "'", ref myset1) < 1)
                {
                    i++;
                    continue;
                }
                this.city_id.Items.Add(myset.Tables[0].Rows[i]["city_name"].ToString());

                // Example: with areas A (no buildings), B (two) and C (three), A is skipped, B
                // becomes item 0, and build_id holds the blank plus B's two buildings. C's
                // buildings are not added because the item count is 2 by then.
                for (int j = 0; this.city_id.Items.Count == 1 && j < myset1.Tables[0].Rows.Count; j++)
                {
                    this.build_id.Items.Add(myset1.Tables[0].Rows[j]["wb_name"].ToString());
                }
                i++;

            }
            //对city_id这个combobox控件的选择状态进行设定
            if (this.city_id.Items.Count > 0)
            {
                // With is_init set, the change event this raises is ignored, which keeps the
                // building list just built.
                this.city_id.SelectedIndex = 0;
            }
        }

        public string get_cityid()
        {
            System.Data.DataSet myset = new System.Data.DataSet();
            // The area is found by its displayed name; zero or several matching rows both give "".
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + this.city_id.Text.Replace("'", "''") + "'", ref myset) == 1)
            {
                string sc;
                sc = myset.Tables[0].Rows[0]["city_id"].ToString();
                return sc;
            }
            else
            {
                return "";
            }
        }

        public string get_buildid()
        {
            string scityid = get_cityid();
            if (scityid == "")
                return "";
            System.Data.DataSet myset = new System.Data.DataSet();
            // Returns "" unless exactly one building of that area has this name.
            if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + scityid.Replace("'", "''") + "' and wb_name='" + this.build_id.Text.Replace("'", "''") + "'", ref myset) == 1)
            {
                string sc;
                sc = myset.Tables[0].Rows[0]["wb_id"].ToString();
                return sc;
            }
            else
            {
                return "";
            }
        }

        private void city_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (is_init == true)
                return;

            if (this.city_id.Text == "")
                return;
            // 获取Id
            string scity_id = get_cityid();
            // If the name no longer resolves, the current building list is left unchanged.
            if (scity_id == "")
                return;
            // 刷新楼宇列表
            this.build_id.Items.Clear();
            // 加入空
            this.build_id.Items.Add("");

            System.Data.DataSet myset = new System.Data.DataSet();
            // An area with no buildings keeps only the blank entry.
            if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + scity_id.Replace("'", "''") + "'", ref myset) < 1)
                return;

            for (int i = 0; i < myset.Tables[0].Rows.Count; i++)
            {
                this.build_id.Items.Add(myset.Tables[0].Rows[i]["wb_name"].ToString());
            }
        }        

        private void BN_OK_Click(object sender, EventArgs e)
        {
            s_selected_city_id = get_cityid();
            if (s_selected_city_id == "")
            {
                MessageBox.Show("请选择小区!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            // No check follows, so an empty building id is accepted.
            s_selected_wb_id = get_buildid();

            s_select_ps_classid = this.ps_classid.Text;
            if (s_select_ps_classid == "")
            {
                MessageBox.Show("请选择仪表种类!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }

            // Example: area X, a blank building and type T produce "您确认创建小区X-T的档案吗?"; a building Y
            // adds "-Y" after X.
            string sWorkInfor = "您确认创建小区"+this.city_id.Text+"";
            if (this.build_id.Text != "")
            {
                sWorkInfor += "-" + this.build_id.Text + "";
            }
            sWorkInfor += "-" + s_select_ps_classid + "的档案吗?";
            // Cancel is the default button, and choosing it keeps the dialog open.
            if (MessageBox.Show(sWorkInfor, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                this.DialogResult = DialogResult.None;
                return;
            }
        }
    }
}
