/*
 * Collects the criteria for a batch of periodic receivable records and returns them to the caller
 * through the public select_ string fields once the dialog closes with OK. The constructor fills
 * the mode lists and then loads fee items and communities from the database through
 * AppStart.DataResp. Form load restores the saved entry mode and data mode per login through
 * AppStart.get_user_key, and the change handlers write them back with set_user_key. BN_OK_Click
 * validates the input and turns the displayed names back into ids. It converts the chosen period
 * to a count of months before the dialog is allowed to close.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
    public partial class frmysgl_batchadd : Form
    {
        public frmysgl_batchadd()
        {
            InitializeComponent();
            lrmode.Items.Clear(); 
            lrmode.Items.Add("按收费周期分步录入"); 
            lrmode.Items.Add("按时间段一次性录入");
            datamode.Items.Clear();
            datamode.Items.Add("");
            datamode.Items.Add("整月");
            datamode.Items.Add("非整月");
            // Last day of the current month: for any day in March, March 1 plus one month is April
            // 1, and minus one day gives March 31.
            t_endtime.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1);
            if (AppStart.is_oem) BN_help.Visible = false;
            // InitializeComponent has already wired city_id_SelectedIndexChanged, so the
            // SelectedIndex assignment inside Listcity also runs that handler.
            ListFeeNo(); ;
            Listcity();
        }

        //----------------------------------------------------------------
        /// <summary>
        /// 初始化收费项目
        /// </summary>
        public void ListFeeNo()
        {
            fee_no.Items.Clear();
            fee_no.Items.Add("");
            DataSet ds = new DataSet();
            // ecount is used below as the row count of table 0. When it is below 1, the method
            // returns before SelectedIndex is set, and fee_no holds only the blank entry.
            int ecount = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_sffs='周期性' and fee_type in('普通费用', '附属建筑费用') order by fee_no", ref ds);
            if (ecount < 1) return;
            for (int i = 0; i < ecount; i++)
            {
                // DoEvents lets the window keep processing messages while each row is added.
                Application.DoEvents();
                string temp = ds.Tables[0].Rows[i]["fee_type"].ToString();
                if (temp == "滞纳金") continue;
                fee_no.Items.Add(ds.Tables[0].Rows[i]["fee_name"].ToString());
            }
            fee_no.SelectedIndex = 0;
        }
    
        //----------------------------------------------------------------
        /// <summary>
        /// 初始化小区
        /// </summary>
        public void Listcity()
        {
            city_id.Items.Clear();
            DataSet ds = new DataSet();
            int ecount = AppStart.DataResp.Readdata("select * from wg_city order by city_id", ref ds);
            // This early return also skips filling t_fee_zq and t_fee_zqdw, so with no communities
            // both period lists stay empty.
            if (ecount < 1) return;
            string mcityid = "";
            for (int i = 0; i < ecount; i++)
            {
                Application.DoEvents();
                city_id.Items.Add(ds.Tables[0].Rows[i]["city_name"].ToString());
                if (i == 0)
                {
                    // Only the first community's id is kept, because index 0 is selected below and
                    // its buildings fill the initial building list.
                    mcityid = ds.Tables[0].Rows[i]["city_id"].ToString();
                }
            }
            city_id.SelectedIndex = 0;

            build_id.Items.Clear();
            // The blank first entry means no building is chosen, which label4 describes as all
            // buildings.
            build_id.Items.Add("");
            //取得第一个小区的楼宇列表
            if (mcityid != "")
            {
                DataSet ds_build = new DataSet();
                if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + mcityid.Replace("'", "''") + "'", ref ds_build) > 0)
                {
                    for (int i = 0; i < ds_build.Tables[0].Rows.Count; i++)
                    {
                        build_id.Items.Add(ds_build.Tables[0].Rows[i]["wb_name"].ToString());
                    }
                }
            }

            //初始化收费周期
            t_fee_zq.Items.Clear();
            // Offers counts 1 to 99. BN_OK_Click later multiplies the chosen count by the chosen
            // unit.
            for (int days = 1; days < 100; days++)
            {
                t_fee_zq.Items.Add(days.ToString());
            }
            t_fee_zq.SelectedIndex = 0;

            // These four unit strings must match the comparisons in BN_OK_Click exactly, or
            // select_sq_num is not assigned.
            t_fee_zqdw.Items.Add("月");
            t_fee_zqdw.Items.Add("季度");
            t_fee_zqdw.Items.Add("半年");
            t_fee_zqdw.Items.Add("年");
            t_fee_zqdw.SelectedIndex = 0;
        }

        //-------------------------------------------------
        
        #region 定义参数

        public string select_lrmode = "";
        /// <summary>
        /// These fields are the dialog's output. They are filled only by BN_OK_Click, and the
        /// caller reads them after DialogResult.OK.
        /// </summary>
        public string select_cityid = "";
        public string select_buildid = "";
        public string select_feeno = "";
        public string select_userid = "";
        public string select_sq_num = ""; //收取数量 
        public string select_sq_num_dw = ""; //收取数量单位
        public string select_datamode = ""; //数据模式
        public string select_createmode = ""; //生成方式（1.按收取数量 2.按截止日期）
        public string select_endtime = "";//下次收费截止日期
        #endregion

        #region "窗体加载"

        /// <summary>
        /// Set to true for the length of Load so that the selections made there do not make the
        /// change handlers persist the values back.
        /// </summary>
        private bool isinit = false;
        private void frmysgl_batchadd_Load(object sender, EventArgs e)
        {
            AcceptButton = BN_OK;
            CancelButton = BN_Cancel;
            isinit = true;
            string i = "0";

            // The stored value defaults to "0". int.Parse throws if the stored text is not an
            // integer.
            AppStart.get_user_key(AppStart.sLoginId, "frmysgl_add_lrmode", ref i);
            lrmode.SelectedIndex = int.Parse(i);

            //录入模式
            if (lrmode.SelectedIndex == 0)
            {
                datamode.Enabled = true;
                i = "0";
                AppStart.get_user_key(AppStart.sLoginId, "frmysgl_add_datamode", ref i);
                // A stored "0" maps to 整月 (index 1), and any other value maps to 非整月 (index 2).
                // This matches the values written by datamode_SelectedIndexChanged.
                if (i == "0")
                {
                    datamode.SelectedIndex = 1;
                }
                else
                {
                    datamode.SelectedIndex = 2;
                }
            }
            else
            {
                datamode.SelectedIndex = 0; ;
                datamode.Enabled = false;
            }


            isinit = false;
        }

        #endregion

        #region "确定按钮"

        private void BN_OK_Click(object sender, EventArgs e)
        {
            // The entry mode is persisted before validation, so it is saved even when the dialog
            // stays open.
            AppStart.set_user_key(AppStart.sLoginId, "frmysgl_add_lrmode",  lrmode.SelectedIndex.ToString());
    
            if (lrmode.SelectedIndex == 0 && datamode.Text == "")
            {
                datamode.Focus();
                MessageBox.Show("请选择数据模式!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // BN_OK has DialogResult.OK, so the form would close after this handler. Resetting
                // it to None keeps the form open.
                this.DialogResult = DialogResult.None;
                return;
            }
            if (city_id.Text == "")
            {
                city_id.Focus();
                MessageBox.Show("请选择小区!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }

            if (fee_no.Text == "")
            {
                fee_no.Focus();
                MessageBox.Show("请选择收费项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            DataSet ds = new DataSet();
            //获取小区唯一编码
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + city_id.Text.Replace("'", "''") + "'", ref ds) == 1)
            {
                // The id is taken only when the name matches exactly one row. Otherwise
                // select_cityid keeps its earlier value, which starts as "".
                select_cityid = ds.Tables[0].Rows[0]["city_id"].ToString();
            }
            //获取楼宇唯一编码
            select_buildid = "";
            if (build_id.Text != "")
            {
                DataSet ds1 = new DataSet();
                // The building name is matched within the resolved community, and the first
                // matching row's wb_id is used.
                if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + select_cityid.Replace("'", "''") + "' and wb_name='" + build_id.Text.Replace("'", "''") + "'", ref ds1) > 0)
                {
                    select_buildid = ds1.Tables[0].Rows[0]["wb_id"].ToString();
                }
            }
            //获取收费项目
            if (fee_no.Text != "")
            {
                DataSet ds2 = new DataSet();
                // As with the community, the fee id is taken only on a single exact match of the
                // name. Otherwise select_feeno keeps its previous value.
                if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_name='" + fee_no.Text.Replace("'", "''") + "'", ref ds2) == 1)
                {
                    select_feeno = ds2.Tables[0].Rows[0]["fee_no"].ToString();
                }
            }
            select_lrmode=lrmode.SelectedIndex.ToString();
            select_datamode = datamode.SelectedIndex.ToString();
            select_userid=user_id.Text;
            // The period count is converted to months. For example, 2 with 季度 gives 6, 2 with 半年
            // gives 12, and 2 with 年 gives 24. select_sq_num_dw is then always 月.
            int mdays = Basicfs.getint(t_fee_zq.Text);
            string mdws = t_fee_zqdw.Text;
            if (mdws == "月")
            {
                select_sq_num = mdays.ToString();
            }
            else if (mdws == "季度")
            {
                select_sq_num = (mdays * 3).ToString();
            }
            else if (mdws == "半年")
            {
                select_sq_num =(mdays * 6).ToString();
            }
            else if (mdws == "年")
            {
                select_sq_num =(mdays * 12).ToString();
            }
            select_sq_num_dw = "月";
            // Tab 1 yields mode "1" and uses only the month count. Tab 2 yields mode "2" and also
            // stores the end date as yyyy-MM-dd.
            if (customTabControl1.SelectedTab == tabPage1)
            {
                select_createmode = "1";//按收取数量

            }
            else if (customTabControl1.SelectedTab == tabPage2)
            {
                select_createmode = "2";//按截止日期
                select_endtime = t_endtime.Value.ToString("yyyy-MM-dd");
            }
            // Cancel here sets DialogResult to None, which keeps the dialog open with all select_
            // fields already filled. A later OK overwrites them, except select_endtime, which is
            // assigned only conditionally.
            if (MessageBox.Show("请注意,即将生成所选条件的应收记录,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Cancel)
            {
                this.DialogResult = DialogResult.None;
                return;
            }
        }

        #endregion

        #region 具体操作

        private void frmysgl_batchadd_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so focus returns to the room box after any other window is
            // closed.
            user_id.Focus();
        }

        //生成模式发生变化
        private void lrmode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The saved entry mode is updated on every change made by the user. Under mode 0 the
            // saved data mode is restored, and under the other mode data mode is cleared and
            // disabled.
            if (isinit) return;
            AppStart.set_user_key(AppStart.sLoginId, "frmysgl_add_lrmode", lrmode.SelectedIndex.ToString());
            string i;
            if (lrmode.SelectedIndex == 0)
            {
                i = "0";
                AppStart.get_user_key(AppStart.sLoginId, "frmysgl_add_datamode", ref i);
                if (i == "0")
                {
                    // Assigning the index raises datamode_SelectedIndexChanged. Because isinit is
                    // false here, that handler saves the same value again.
                    datamode.SelectedIndex = 1 ;
                }
                else
                {
                    datamode.SelectedIndex = 2 ;
                }
                datamode.Enabled = true; 
            }
            else
            {
                datamode.Text = "";
                datamode.Enabled = false;
            }
        }

        //小区变化
        private void city_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            // The community is looked up by its displayed name, and the first matching row's id is
            // used. If there is no match, the building list is left unchanged.
            int ecount = AppStart.DataResp.Readdata("select * from wg_city where city_name='" + city_id.Text.Replace("'", "''") + "'", ref ds);
            if (ecount < 1) return;
            string mcityid = ds.Tables[0].Rows[0]["city_id"].ToString();
            // The building list is rebuilt with a leading blank entry, so selecting no building
            // remains possible for every community.
            build_id.Items.Clear();
            build_id.Items.Add("");
            if (mcityid != "")
            {
                DataSet ds_build = new DataSet();
                if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + mcityid.Replace("'", "''") + "'", ref ds_build) > 0)
                {
                    for (int i = 0; i < ds_build.Tables[0].Rows.Count; i++)
                    {
                        build_id.Items.Add(ds_build.Tables[0].Rows[i]["wb_name"].ToString());
                    }
                }
            }
            return;
        }
        #endregion

        //数据模式发生改变
        private void datamode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isinit) return;
            // Index 1 is saved as "0" and index 2 as "1", the encoding that Load and
            // lrmode_SelectedIndexChanged read back. The blank index 0 saves nothing.
            if (datamode.SelectedIndex == 1)
            {
                AppStart.set_user_key(AppStart.sLoginId, "frmysgl_add_datamode", "0");
            }
            else if (datamode.SelectedIndex == 2)
            {
                AppStart.set_user_key(AppStart.sLoginId, "frmysgl_add_datamode", "1");
            }
        }

        private void BN_help_Click(object sender, EventArgs e)
        {

            if (AppStart.is_oem) return;
            // Any failure to open the help page is ignored, and the form carries on.
            try
            {
                System.Diagnostics.Process.Start("http://help.example/help/ysfgl/thread-83-1-1.aspx");
            }
            catch
            {
            }
        }

        private void BN_Load_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // An empty return means no room was chosen, and the room box keeps its current text.
            // The flag is reset to false whatever the result.
            string mRoom = AppStart.roomselshow();
            AppStart.sysShowDialogBox = false;
            if (mRoom == "")
            {
                this.Cursor = Cursors.Arrow;
                return;
            }
            user_id.Text = mRoom;
            this.Cursor = Cursors.Arrow;
        }
    }
}
