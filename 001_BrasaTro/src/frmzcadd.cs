/*
 * Drives a dialog that adds or edits a fee ledger: it picks a community, category and year, a
 * billing period and a fee period, and hands the chosen ids back through public fields. Each
 * constructor fills the community list and caches the category table, and the add constructors
 * also fill a 50-year list. Changing the community refills the category list from that cache.
 * Changing the billing end date recomputes the fee period. The OK handler validates the input and
 * keeps the dialog open whenever a check fails. When every check passes, the caller reads
 * s_select_cityid and s_select_classid after the dialog closes with OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace BrasaTro
{
    public partial class frmzcadd : Form
    {
        /// <summary>
        /// Holds every row of wg_rpclass, loaded once at construction and filtered in memory by
        /// city_id to map a community to its categories.
        /// </summary>
        DataSet ds_class = new DataSet();
        /// <summary>
        /// Filled by list_city; its rows run in the same order as the city_id combo items and are
        /// searched by city_name to recover a city_id.
        /// </summary>
        DataSet ds_cities = new DataSet();

        /// <summary>
        /// Set by BN_OK_Click from a fresh database lookup, so it reflects the community as it
        /// exists when OK is pressed.
        /// </summary>
        public string s_select_cityid = "";

        /// <summary>
        /// Set to true only by the edit constructor; it switches the duplicate-name check to
        /// exclude the record being edited.
        /// </summary>
        public bool is_edit_status = false;
        /// <summary>
        /// Not set by any constructor here; in edit mode the duplicate-name query leaves out rows
        /// whose rp_id equals it, so the caller must assign it before OK is pressed.
        /// </summary>
        public string edit_id = "";

        /// <summary>
        /// Left empty until BN_OK_Click finds a category row matching both the community and the
        /// chosen category name.
        /// </summary>
        public string s_select_classid = "";

        public frmzcadd()
        {
            InitializeComponent();

            try
            {
                // Stepping back Day-1 days lands on the 1st of the current month (on the 15th, day
                // is 14). The billing period then runs from the 1st of the previous month to the
                // last day of the previous month.
                int day = DateTime.Now.Day - 1;
                dt_FeeTimeStart.Value = DateTime.Now.AddDays(-1 * day).AddMonths(-1);
                // Assigning this raises dt_FeeTimeEnd_ValueChanged, because the handler is
                // attached in InitializeComponent; that moves the fee period to the current month.
                dt_FeeTimeEnd.Value = DateTime.Now.AddDays(-1 * day).AddDays(-1);

                // This value is pasted as-is into the IN clause built by list_city, so it has to
                // be set before that call.
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
                list_city();

                t_select_year.Items.Clear();
                // Offers the years 2008 through 2057 as strings.
                for (int i = 0; i < 50; i++)
                {
                    t_select_year.Items.Add((2008 + i).ToString());
                }

                AppStart.DataResp.Readdata("select * from wg_rpclass", ref ds_class);

            }
            catch
            {
                // Any failure while loading disables OK, so the dialog can then only be cancelled.
                BN_OK.Enabled = false;
            }
        }

        /// <summary>
        /// Clears and refills the community combo with names only. The matching ids stay in
        /// ds_cities, and Readdata's return is used as the row count. A count below 1 leaves the
        /// combo empty.
        /// </summary>
        private void list_city()
        {
            city_id.Items.Clear();
            int i_pt = AppStart.DataResp.Readdata(string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities), ref ds_cities);
            if (i_pt < 1) return;
            for (int i = 0; i < i_pt; i++)
                city_id.Items.Add(ds_cities.Tables[0].Rows[i]["city_name"].ToString());
        }

        /// <summary>
        /// Runs the default constructor first, then replaces the billing period so that it starts
        /// the day after sTime and ends today.
        /// </summary>
        public frmzcadd(string sTime) : this()
        {
            // Reads characters 0-3 as the year, 5-6 as the month and 8-9 as the day, so sTime must
            // start with a date in that layout, or an exception is thrown.
            DateTime d = new DateTime(int.Parse(sTime.Substring(0, 4)),
                            int.Parse(sTime.Substring(5, 2)),
                            int.Parse(sTime.Substring(8, 2)));

            dt_FeeTimeStart.Value = d.AddDays(1);
            dt_FeeTimeEnd.Value = DateTime.Now;

        }

        /// <summary>
        /// Does not chain to the default constructor, so it repeats the loading steps itself and
        /// then fills every field from the passed strings, each date in the same yyyy?MM?dd layout.
        /// </summary>
        public frmzcadd(string scityname, string srpname, string s_start_time, string s_end_time, string s_fee_start, string s_fee_end, string srpnote, string s_classid, string s_year)
        {
            InitializeComponent();
            try
            {
                is_edit_status = true;
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
                list_city();

                // Setting Text on this drop-down list selects the matching item. The change
                // handler that fires then finds ds_class still empty, so the category list is
                // filled explicitly further down.
                city_id.Text = scityname;
                // The community is fixed while editing.
                city_id.Enabled = false;
                rp_name.Text = srpname;

                dt_FeeTimeStart.Value = new DateTime(int.Parse(s_start_time.Substring(0, 4)),
                    int.Parse(s_start_time.Substring(5, 2)),
                    int.Parse(s_start_time.Substring(8, 2)));

                // Setting the billing end raises the handler that overwrites both fee dates, so
                // the fee dates must be assigned after this line.
                dt_FeeTimeEnd.Value = new DateTime(int.Parse(s_end_time.Substring(0, 4)),
                        int.Parse(s_end_time.Substring(5, 2)),
                        int.Parse(s_end_time.Substring(8, 2)));

                dt_fee_start.Value = new DateTime(int.Parse(s_fee_start.Substring(0, 4)),
                        int.Parse(s_fee_start.Substring(5, 2)),
                        int.Parse(s_fee_start.Substring(8, 2)));

                dt_fee_end.Value = new DateTime(int.Parse(s_fee_end.Substring(0, 4)),
                        int.Parse(s_fee_end.Substring(5, 2)),
                        int.Parse(s_fee_end.Substring(8, 2)));

                rp_note.Text = srpnote;

                t_select_year.Items.Clear();
                for (int i = 0; i < 50; i++)
                {
                    t_select_year.Items.Add((2008 + i).ToString());
                }
                // Selects the year only if s_year is one of the 50 listed values.
                t_select_year.Text = s_year;


                AppStart.DataResp.Readdata("select * from wg_rpclass", ref ds_class);

                // Maps the community name to its city_id through ds_cities, then lists the names
                // of the cached categories whose city_id matches.
                if (ds_cities != null)
                {
                    if (ds_cities.Tables[0] != null)
                    {
                        if (ds_cities.Tables[0].Rows.Count > 0)
                        {
                            DataRow[] foundrows = ds_cities.Tables[0].Select("city_name='" + city_id.Text + "'");
                            if (foundrows != null)
                            {
                                if (foundrows.Length > 0)
                                {
                                    string s = foundrows[0]["city_id"].ToString();

                                    if (ds_class != null)
                                    {
                                        if (ds_class.Tables.Count > 0)
                                        {
                                            if (ds_class.Tables[0].Rows.Count > 0)
                                            {
                                                DataRow[] foundrows2 = ds_class.Tables[0].Select("city_id='" + s + "'");
                                                if (foundrows2 != null)
                                                {
                                                    if (foundrows2.Length > 0)
                                                    {
                                                        rpc_id.Items.Clear();
                                                        for (int i = 0; i < foundrows2.Length; i++)
                                                        {
                                                            rpc_id.Items.Add(foundrows2[i]["rpc_name"].ToString());
                                                        }

                                                    }
                                                }

                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }

            }
            catch
            {
                BN_OK.Enabled = false;
            }
        }

        /// <summary>
        /// BN_OK carries DialogResult.OK, so the form closes after this click unless a failed check
        /// resets DialogResult to None. The checks run in order (community, ledger name, both date
        /// ranges, category, year), and the first failure stops the rest.
        /// </summary>
        private void BN_OK_Click(object sender, EventArgs e)
        {
            try
            {
                if (city_id.Text == "")
                {
                    city_id.Focus();
                    MessageBox.Show("请选择小区!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    DialogResult = DialogResult.None;
                    return;
                }

                // Looks the name up in the database rather than in the cached rows, so a community
                // deleted since the dialog opened is caught here and the list is reloaded.
                s_select_cityid = get_cityid(city_id.Text);
                if (s_select_cityid == "")
                {
                    list_city();

                    MessageBox.Show("小区名称被删除或不存在,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    DialogResult = DialogResult.None;
                    return;
                }

                if (rp_name.Text == "")
                {
                    rp_name.Focus();
                    MessageBox.Show("请输入账册名称!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    DialogResult = DialogResult.None;
                    return;
                }

                if (!is_edit_status)
                {
                    DataSet data = new DataSet();
                    // Single quotes are doubled before the name is embedded in the query. A return
                    // of 1 counts as an existing ledger name.
                    int result = AppStart.DataResp.Readdata("select * from wg_feereport where rp_name='" + rp_name.Text.Replace("'", "''") + "'", ref data);

                    if (result == 1)
                    {
                        rp_name.Focus();
                        MessageBox.Show("账册名称已存在,请更换!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        DialogResult = DialogResult.None;
                        return;

                    }
                }
                else
                {
                    DataSet data = new DataSet();
                    // Same check as in add mode, but rows with the edited record's rp_id are left
                    // out so that keeping the current name is accepted.
                    int result = AppStart.DataResp.Readdata("select * from wg_feereport where rp_name='" + rp_name.Text.Replace("'", "''") + "' and rp_id <> '" + (edit_id ?? "").Replace("'", "''") + "'", ref data);

                    if (result == 1)
                    {
                        rp_name.Focus();
                        MessageBox.Show("账册名称已存在,请更换!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        DialogResult = DialogResult.None;
                        return;
                    }
                }

                if (dt_FeeTimeStart.Value > dt_FeeTimeEnd.Value)
                {
                    MessageBox.Show("计费起始时间不能比结束时间晚,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    DialogResult = DialogResult.None;
                    return;
                }

                if (dt_fee_start.Value > dt_fee_end.Value)
                {
                    MessageBox.Show("收费起始时间不能比结束时间晚,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    DialogResult = DialogResult.None;
                    return;
                }

                // Resolves the category id from the cache by matching both the community's city_id
                // and the category name. No match leaves s_select_classid unchanged.
                if (rpc_id.Text != "")
                {
                    if (ds_cities != null)
                    {
                        if (ds_cities.Tables[0] != null)
                        {
                            if (ds_cities.Tables[0].Rows.Count > 0)
                            {
                                DataRow[] foundrows = ds_cities.Tables[0].Select("city_name='" + city_id.Text + "'");
                                if (foundrows != null)
                                {
                                    if (foundrows.Length > 0)
                                    {
                                        string s = foundrows[0]["city_id"].ToString();

                                        if (ds_class != null)
                                        {
                                            if (ds_class.Tables.Count > 0)
                                            {
                                                if (ds_class.Tables[0].Rows.Count > 0)
                                                {
                                                    DataRow[] rls = ds_class.Tables[0].Select("city_id='" + s + "' and rpc_name='" + rpc_id.Text + "'");
                                                    if (rls != null)
                                                    {
                                                        if (rls.Length > 0)
                                                        {
                                                            s_select_classid = rls[0]["rpc_id"].ToString();
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }

                if (s_select_classid == "")
                {
                    rpc_id.Focus();
                    MessageBox.Show("请选择账册分类!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    DialogResult = DialogResult.None;
                    return;
                }

                if (t_select_year.Text == "")
                {
                    t_select_year.Focus();
                    MessageBox.Show("请选择账册所属年份!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("操作失败!" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DialogResult = DialogResult.None;
            }

        }

        /// <summary>
        /// Returns the city_id only when exactly one wg_city row has this name; zero rows or
        /// several rows give "". A null name is looked up as an empty string.
        /// </summary>
        private string get_cityid(string scity_name)
        {
            DataSet data = new DataSet();
            int result = AppStart.DataResp.Readdata("select * from wg_city where city_name='" + (scity_name ?? "").Replace("'", "''") + "'", ref data);

            if (result != 1)
            {
                return "";
            }

            return data.Tables[0].Rows[0]["city_id"].ToString();
        }

        private void BN_Help_Click(object sender, EventArgs e)
        {
            // Passes the help topic name to the shared help routine.
            AppStart.showhelp("收费账册管理");
        }

        private void frmzcadd_Load(object sender, EventArgs e)
        {
            // Repeats the accept and cancel buttons already assigned in InitializeComponent.
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        /// <summary>
        /// Keeps the fee period right after the billing period. It starts the day after the billing
        /// end and ends one day short of a month later. A billing end on the 14th gives the 15th
        /// through the 14th of the next month; a month-end billing end gives the whole next month.
        /// </summary>
        private void dt_FeeTimeEnd_ValueChanged(object sender, EventArgs e)
        {
            string s_end_time = Basicfs.GetTimeString(dt_FeeTimeEnd.Value);

            // Rebuilding the date from the formatted string keeps only year, month and day, so
            // both fee dates carry a midnight time.
            DateTime d = new DateTime(int.Parse(s_end_time.Substring(0, 4)),
                    int.Parse(s_end_time.Substring(5, 2)),
                    int.Parse(s_end_time.Substring(8, 2)));

            dt_fee_start.Value = d.AddDays(1);
            dt_fee_end.Value = dt_fee_start.Value.AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// Rebuilds the category list for the chosen community from the cached ds_class. It does
        /// nothing when no cached category belongs to that community, and any exception is ignored.
        /// </summary>
        private void city_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (ds_cities != null)
                {
                    if (ds_cities.Tables.Count < 1) return;

                    if (ds_cities.Tables[0] != null)
                    {
                        if (ds_cities.Tables[0].Rows.Count > 0)
                        {
                            DataRow[] foundrows = ds_cities.Tables[0].Select("city_name='" + city_id.Text + "'");
                            if (foundrows != null)
                            {
                                if (foundrows.Length > 0)
                                {
                                    string s = foundrows[0]["city_id"].ToString();

                                    if (ds_class != null)
                                    {
                                        if (ds_class.Tables.Count > 0)
                                        {
                                            if (ds_class.Tables[0].Rows.Count > 0)
                                            {
                                                DataRow[] foundrows2 = ds_class.Tables[0].Select("city_id='" + s + "'");
                                                if (foundrows2 != null)
                                                {
                                                    if (foundrows2.Length > 0)
                                                    {
                                                        rpc_id.Items.Clear();
                                                        for (int i = 0; i < foundrows2.Length; i++)
                                                        {
                                                            rpc_id.Items.Add(foundrows2[i]["rpc_name"].ToString());
                                                        }

                                                    }
                                                }

                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
            }
            catch
            { }
        }
    }
}
