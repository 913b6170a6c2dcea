/*
 * Adds receivable fee records for one room and one periodic fee item. The constructor fills the
 * fee-item and entry-mode lists. A room id arrives by Enter in the room box, the selector or
 * confirm button, or triggerins, and loadsfxx maps the chosen item name to fee_no and calls
 * load_lrxx. load_lrxx reads the room, its per-item setting, any step-price and attached-building
 * rows and the latest existing record, then proposes the period, ratio, quantity and total in
 * feeRec and the boxes. Edits run auto_calulate, which recomputes and enables Save; BN_OK_Click
 * validates, completes feeRec, hands it to Dataapps.ProcFeeRecs and appends the new id to fs_list.
 * The is_init flag keeps change handlers quiet while the code itself writes to the controls.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace BrasaTro
{
    public partial class frmysgl_add : Form
    {
        /// <summary>
        /// Step-price rows for the current item, loaded by load_lrxx when wfs_stepstatus is "1".
        /// auto_calulate and BN_OK_Click treat one table with at least one row as step pricing
        /// being in force.
        /// </summary>
        private DataSet ds_stepprice = new DataSet();
        /// <summary>
        /// The record being built. load_lrxx, the date handlers, auto_calulate and BN_OK_Click all
        /// read and write it, and the same instance is reused across saves. Fields that a load does
        /// not set keep the values left by the previous load or save.
        /// </summary>
        public FeeRec feeRec = new FeeRec();
        /// <summary>
        /// The room's wg_feermmx row for the current item. It is Reset before each lookup so that a
        /// failed load leaves no row from an earlier room.
        /// </summary>
        private DataSet dsfeenoinfo = new DataSet();
        /// <summary>
        /// Set to true by load_lrxx only after a step-price table has loaded for the item, and
        /// cleared at the start of every load_lrxx call.
        /// </summary>
        public bool is_step = false;
        /// <summary>
        /// While true, the ValueChanged and TextChanged handlers return without reloading or
        /// recalculating, so the code's own writes to the controls cause no cascade. setdate_value
        /// sets it, and on exit clears it to false whatever its value was before the call.
        /// </summary>
        public bool is_init = false;
        /// <summary>
        /// Fee formula text taken from fee_calgs. For style "05", auto_calulate hands it to
        /// commonclass.cal_bycalgs.
        /// </summary>
        private string s_fee_calgs = "";
        /// <summary>
        /// Room measures read by load_lrxx and passed to cal_bycalgs. When FEE_AREA is above zero,
        /// load_lrxx uses it in place of the other areas as the quantity for styles "02" and "03".
        /// </summary>
        private decimal build_area = (decimal)0.00;
        private decimal in_area = (decimal)0.00;
        private decimal PEOPLE_NUM = (decimal)0.00;
        private decimal FEE_AREA = (decimal)0.00;
        /// <summary>
        /// Floor text as stored on the room. get_floor_id turns it into a signed number for the fee
        /// formula.
        /// </summary>
        private string floor_id = "";
        /// <summary>
        /// Billing cycle unit and length of the item, reset to one month at the start of each load
        /// before the item row is read. "月" (month) selects month counting and any other unit
        /// selects inclusive day counting; the counted span is divided by fee_zq to give fee_bl.
        /// </summary>
        private string fee_zqdw = "月";
        private int fee_zq = 1;
        //已录入的费用收取记录
        public string fs_list = "";

        public bool isgiveuserid = false;

        /// <summary>
        /// Builds the controls, fills the fee-item list, blanks both billing date pickers and adds
        /// the two entry modes.
        /// </summary>
        public frmysgl_add()
        {
            InitializeComponent();
            is_init = true;
            // ListFeeNo selects the first item, which raises fee_no_SelectedIndexChanged. Inside
            // that handler reset_ins goes through setdate_value, which leaves is_init false, so
            // loadsfxx still runs. The room box is empty at this point, so load_lrxx returns false
            // with an empty message and nothing is shown.
            ListFeeNo();
            setdate_value(t_start_time, "");
            setdate_value(t_end_time, "");
            // The order of these items fixes the mode codes. load_lrxx receives SelectedIndex as
            // text: "0" derives the period end from the billing cycle, and any other value ends
            // the period at the lrmode_endtime date.
            lr_mode.Items.Clear();
            lr_mode.Items.Add("按收费周期分步录入");
            lr_mode.Items.Add("按时间段一次性录入");
            is_init = false;
        }

        /// <summary>
        /// Doubles every single quote so that a value can sit inside the '...' literals of the SQL
        /// built in this form; for example a'b becomes a''b. A null becomes an empty string.
        /// </summary>
        private static string sqlstr(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        /// <summary>
        /// Restores the entry mode last saved for the logged-in user under the key
        /// frmysgl_add_lrmode, passing "0" by ref as the starting value. int.Parse throws if the
        /// stored text is not an integer. Assigning SelectedIndex raises
        /// lr_mode_SelectedIndexChanged, which also sets lrmode_endtime and writes the mode to the
        /// ini file.
        /// </summary>
        private void frmysgl_add_Load(object sender, EventArgs e)
        {
            is_init = true;
            string message = "0";
            AppStart.get_user_key(AppStart.sLoginId, "frmysgl_add_lrmode", ref message);
            lr_mode.SelectedIndex = int.Parse(message);
            if (lr_mode.SelectedIndex == 0)
            {
                setdate_value(lrmode_endtime, "");
            }
            else
            {
                // Takes the first day of the current month, adds one month and subtracts one day,
                // which gives the last day of the current month. In a 30-day month the result is
                // the 30th.
                setdate_value(lrmode_endtime, DateTime.Now.ToString("yyyy-MM-01").getdatetime().AddMonths(1).AddDays(-1) .ToString("yyyy-MM-dd"));
            }
            is_init = false;
        }

        /// <summary>
        /// Shows a picker either blank and disabled, using a single-space custom format, or holding
        /// the given date as yyyy-MM-dd and enabled. is_init is held true so that the pickers' own
        /// ValueChanged handlers return, then set to false on exit. A caller that needs the flag to
        /// stay true must therefore set it again after this call.
        /// </summary>
        private void setdate_value(DateTimePicker dtpc, string svalue)
        {
            is_init = true;
            if (svalue.Trim() == "")
            {
                dtpc.Format = DateTimePickerFormat.Custom;
                dtpc.CustomFormat = " ";
                dtpc.Value = DateTime.FromOADate(0.0);
                dtpc.Text = string.Empty;
                dtpc.Enabled = false;
            }
            else
            {
                dtpc.Format = DateTimePickerFormat.Custom;
                dtpc.CustomFormat = "yyyy-MM-dd";
                // Converts the text with the getdatetime extension, so the caller's string must be
                // in a form that conversion accepts.
                dtpc.Value = svalue.getdatetime();
                dtpc.Enabled = true;
            }
            is_init = false;
        }

        /// <summary>
        /// Fills the combo with the names of periodic items of the two listed types, ordered by
        /// fee_no. loadsfxx later finds the fee_no again by looking up this name. When the query
        /// returns no rows the list stays empty and nothing is selected. Application.DoEvents
        /// processes pending window messages on each pass of the loop.
        /// </summary>
        public void ListFeeNo()
        {
            fee_no.Items.Clear();
            DataSet ds = new DataSet();
            int count;
            //下面的语句将收费项目中有定义的收费种类罗列出来
            count = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_sffs='周期性' and fee_type in('普通费用', '附属建筑费用')  order by fee_no", ref ds);
            if (count < 1) return;
            for (int i = 0; i < count; i++)
            {
                Application.DoEvents();
                string sinfofee_type = ds.Tables[0].Rows[i]["fee_type"].ToString();
                if (sinfofee_type == "滞纳金")
                {
                }
                else
                    fee_no.Items.Add(ds.Tables[0].Rows[i]["fee_name"].ToString());
            }
            fee_no.SelectedIndex = 0;
        }

        /// <summary>
        /// Converts floor text to a signed number for the fee formula. A plain integer parses
        /// directly, so "12" gives 12 and "-2" gives -2. "B1" to "B10" map to -1 to -10, and any
        /// other text, such as "B11" or "M", gives 0.
        /// </summary>
        private int get_floor_id(string s_floor_id)
        {
            int t_floor_id = 0;
            try
            {
                t_floor_id = int.Parse(s_floor_id);
            }
            catch
            {
                if (s_floor_id == "B1")
                {
                    t_floor_id = -1;
                }
                else if (s_floor_id == "B2")
                {
                    t_floor_id = -2;
                }
                else if (s_floor_id == "B3")
                {
                    t_floor_id = -3;
                }
                else if (s_floor_id == "B4")
                {
                    t_floor_id = -4;
                }
                else if (s_floor_id == "B5")
                {
                    t_floor_id = -5;
                }
                else if (s_floor_id == "B6")
                {
                    t_floor_id = -6;
                }
                else if (s_floor_id == "B7")
                {
                    t_floor_id = -7;
                }
                else if (s_floor_id == "B8")
                {
                    t_floor_id = -8;
                }
                else if (s_floor_id == "B9")
                {
                    t_floor_id = -9;
                }
                else if (s_floor_id == "B10")
                {
                    t_floor_id = -10;
                }
                else
                {
                    t_floor_id = 0;
                }
            }
            return t_floor_id;
        }
        /// <summary>
        /// In mode 0 the end-date picker is blanked and disabled; otherwise it is set to the last
        /// day of the current month. The index is written to the system/lrmode ini entry, but only
        /// if the config file already exists. When both a room and an item are present, the record
        /// is reloaded so that the period follows the new mode.
        /// </summary>
        private void lr_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lr_mode.SelectedIndex == 0)
            {
                setdate_value(lrmode_endtime, "");
            }
            else
            {
                setdate_value(lrmode_endtime, "");
                setdate_value(lrmode_endtime, DateTime.Now.ToString("yyyy-MM-01").getdatetime().AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd"));
            }
            if (File.Exists(Application.StartupPath + @"\" + AppStart.SysConfig))
            {
                Ini cfgIni = new Ini(Application.StartupPath + @"\" + AppStart.SysConfig);
                cfgIni.IniWriteValue("system", "lrmode", lr_mode.SelectedIndex.ToString());
            }
            if (user_id.Text == "") return;
            if (fee_no.Text == "") return;
            loadsfxx("", lrmode_endtime.Value.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// Clears the room id and every input, blanks both billing dates and disables the inputs.
        /// load_lrxx calls it on each failure path so that no figures from an earlier room or item
        /// remain on screen.
        /// </summary>
        private void reset_ins()
        {
            user_id.Text = "";
            setdate_value(t_start_time, "");
            setdate_value(t_end_time, "");
            t_fee_bl.Text = "";
            t_fee_num.Text = "";
            t_fee_price.Text = "";
            t_fee_total.Text = "";
            t_last_num.Text = "";
            t_this_num.Text = "";
            t_fee_note.Text = "";
            t_start_time.Enabled = false;
            t_end_time.Enabled = false;
            t_fee_bl.Enabled = false;
            t_fee_num.Enabled = false;
            t_fee_price.Enabled = false;
            t_fee_total.Enabled = false;
            t_last_num.Enabled = false;
            t_this_num.Enabled = false;
            t_fee_note.Enabled = false;
        }

        /// <summary>
        /// Does the same as reset_ins but keeps the room id. It is used for reloads of the same
        /// room: Enter in the room box, the selector and confirm buttons, triggerins, and an item
        /// change while a room is entered.
        /// </summary>
        private void reset_ins2()
        {
            setdate_value(t_start_time, "");
            setdate_value(t_end_time, "");
            t_fee_bl.Text = "";
            t_fee_num.Text = "";
            t_fee_price.Text = "";
            t_fee_total.Text = "";
            t_last_num.Text = "";
            t_this_num.Text = "";
            t_fee_note.Text = "";
            t_start_time.Enabled = false;
            t_end_time.Enabled = false;
            t_fee_bl.Enabled = false;
            t_fee_num.Enabled = false;
            t_fee_price.Enabled = false;
            t_fee_total.Enabled = false;
            t_last_num.Enabled = false;
            t_this_num.Enabled = false;
            t_fee_note.Enabled = false;
        }

        /// <summary>
        /// Finds the latest end_time for this room and item. It looks first in wg_feerecs and, only
        /// if that query does not return exactly one row, in wg_feerecs_his. It returns true with
        /// the text in s_endtime, or false when neither table gives a row or a query throws.
        /// s_endtime is cleared first, so a false result leaves it empty.
        /// </summary>
        private bool getlastestendtime(string sid, string fee_no, ref string s_endtime)
        {
            try
            {
                s_endtime = "";
                DataSet ds = new DataSet();
                if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs where user_id='" + sqlstr(sid) + @"' and fee_no='" + sqlstr(fee_no) + @"' order by end_time desc", ref ds) == 1)
                {
                    s_endtime = ds.Tables[0].Rows[0]["end_time"].ToString();
                    return true;
                }
                ds.Reset();
                if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs_his where user_id='" + sqlstr(sid) + @"' and fee_no='" + sqlstr(fee_no) + @"' order by end_time desc", ref ds) == 1)
                {
                    s_endtime = ds.Tables[0].Rows[0]["end_time"].ToString();
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Proposes a receivable for one room and item, in this order: room measures, the room's
        /// setting for the item, the optional step table, the attached-building row, the latest
        /// record, the period, fee_bl, then quantity and total by fee_style. Each failure resets
        /// the inputs, disables Save and returns false with a message in sMsg. An empty room
        /// returns false with an empty message, so loadsfxx shows nothing. Save is never enabled
        /// here; only auto_calulate enables it.
        /// </summary>
        private bool load_lrxx(string lrmode, string lr_starttime, string lrendtime, string userid, string feeno, ref string sMsg)
        {
            is_init = true;
            if (userid == "")
            {
                BN_OK.Enabled = false;
                sMsg = "";
                reset_ins();
                is_init = false;
                return false;
            }
            try
            {
                is_step = false;
                DataSet dsuserid = new DataSet();
                //下面语句找到编号所对应数据
                build_area = new decimal(0, 0, 0, false, 2);
                in_area = new decimal(0, 0, 0, false, 2);
                FEE_AREA = new decimal(0, 0, 0, false, 2);
                PEOPLE_NUM = new decimal(0, 0, 0, false, 2);
                // The room must exist in wg_userinit. A return value of 0 from Readdata is treated
                // as a missing room.
                if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqlstr(userid) + "'", ref dsuserid) == 0)
                {
                    BN_OK.Enabled = false;
                    sMsg = "房间不存在,请检查!";
                    reset_ins();
                    is_init = false;
                    return false;
                }
                build_area = dsuserid.Tables[0].Rows[0]["build_area"].ToString().getdecimal();
                in_area = dsuserid.Tables[0].Rows[0]["in_area"].ToString().getdecimal();
                PEOPLE_NUM = dsuserid.Tables[0].Rows[0]["people_num"].ToString().getdecimal();
                floor_id = dsuserid.Tables[0].Rows[0]["floor_id"].ToString();

                string startTime = "";
                string stopTime = "";
                string eMark = "";
                string wglx_id = dsuserid.Tables[0].Rows[0]["wglx_id"].ToString();
                fee_zq = 1;
                fee_zqdw = "月";
                string carport_starttime = "";
                string carport_endtime = "";
                decimal fsje = (decimal)0.00;
                dsfeenoinfo.Reset();
                //下面语句找到收费种类的信息
                if (AppStart.DataResp.Readdata("select * from wg_feermmx where user_id='" + sqlstr(userid) + @"' and fee_no='" + sqlstr(feeno) + @"'", ref dsfeenoinfo) == 1)
                {
                    // The room needs exactly one wg_feermmx row for the item, with fstatus "1". A
                    // missing row, any other status, or a failed attached-area lookup all produce
                    // the same "not charged" message.
                    if (dsfeenoinfo.Tables[0].Rows[0]["fstatus"].ToString() != "1")
                    {
                        reset_ins();
                        BN_OK.Enabled = false;
                        sMsg = "该收费项目房间设置不收费,请检查!";
                        is_init = false;
                        return false;
                    }
                    startTime = dsfeenoinfo.Tables[0].Rows[0]["fee_ksdate"].ToString();//起租时间
                    stopTime = dsfeenoinfo.Tables[0].Rows[0]["fee_jsdate"].ToString();//截至时间
                    eMark = dsfeenoinfo.Tables[0].Rows[0]["feermmx_note"].ToString();
                    FEE_AREA = dsfeenoinfo.Tables[0].Rows[0]["FEE_AREA"].ToString().getdecimal();
                    // For items flagged feermmx_isfsjz and priced by building area ("02"),
                    // Dataapps.getfsjzbuildarea replaces build_area through ref, using the
                    // feermmx_fsjzkey value.
                    if ((dsfeenoinfo.Tables[0].Rows[0]["feermmx_isfsjz"].ToString() == "1") && (dsfeenoinfo.Tables[0].Rows[0]["fee_style"].ToString() == "02"))
                    {
                        if (Dataapps.getfsjzbuildarea(userid, dsfeenoinfo.Tables[0].Rows[0]["feermmx_fsjzkey"].ToString(), ref build_area) == false)
                        {
                            reset_ins();
                            BN_OK.Enabled = false;
                            sMsg = "该收费项目房间设置不收费,请检查!";
                            is_init = false;
                            return false;
                        }
                    }
                }
                else
                {
                    reset_ins();
                    BN_OK.Enabled = false;
                    sMsg = "该收费项目房间设置不收费,请检查!";
                    is_init = false;
                    return false;
                }
                //下面这条语句将对应的数据找到
                feeRec.user_id = userid;
                // feeRec takes its identity, base price, type and note from the room's own item
                // row. Fields not set here keep whatever the previous load or save left in them.
                feeRec.fee_no = dsfeenoinfo.Tables[0].Rows[0]["fee_no"].ToString();
                feeRec.fee_name = dsfeenoinfo.Tables[0].Rows[0]["fee_name"].ToString();
                feeRec.fee_style = dsfeenoinfo.Tables[0].Rows[0]["fee_style"].ToString();
                feeRec.fee_type = dsfeenoinfo.Tables[0].Rows[0]["fee_type"].ToString();
                feeRec.fee_sffs = dsfeenoinfo.Tables[0].Rows[0]["fee_sffs"].ToString();
                feeRec.fee_price = dsfeenoinfo.Tables[0].Rows[0]["fee_price"].ToString().getdecimal();
                feeRec.wglx_id = wglx_id;
                feeRec.ml_id = dsfeenoinfo.Tables[0].Rows[0]["ml_id"].ToString();
                feeRec.fee_note = eMark;
                // Cycle length and unit come from the item row and override the one-month defaults
                // set above.
                fee_zq = dsfeenoinfo.Tables[0].Rows[0]["fee_zq"].ToString().getint();
                fee_zqdw = dsfeenoinfo.Tables[0].Rows[0]["fee_zqdw"].ToString();
                s_fee_calgs = dsfeenoinfo.Tables[0].Rows[0]["fee_calgs"].ToString();
                //下面语句判断是否是阶梯计算方式
                if (dsfeenoinfo.Tables[0].Rows[0]["wfs_stepstatus"].ToString() == "1")
                {
                    is_step = true;
                    ds_stepprice.Reset();
                    //下面计算方式
                    if (wglx_id != "")
                    {
                        // Step prices are looked up first for the room's wglx_id and the item. If
                        // that query gives no rows, or the room has no wglx_id, the item-wide
                        // wg_stepsz table is used instead. If neither has rows, the load fails.
                        // Rows are ordered by step_id.
                        if (AppStart.DataResp.Readdata("select * from wg_stepprice where wglx_id='" + sqlstr(wglx_id) + @"' and fee_no='" + sqlstr(feeno) + @"'  order by step_id", ref ds_stepprice) < 1)
                        {
                            ds_stepprice.Reset();
                            if(AppStart.DataResp.Readdata("select * from wg_stepsz where fee_no='" + sqlstr(feeno) + @"'  order by step_id", ref ds_stepprice) < 1)
                            {
                                sMsg = "当前收费项目采用阶梯计费,但阶梯计费价格表未定义,请检查!";
                                reset_ins();
                                BN_OK.Enabled = false;
                                is_init = false;
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (AppStart.DataResp.Readdata("select * from wg_stepsz where fee_no='" + sqlstr(feeno) + @"'  order by step_id", ref ds_stepprice) < 1)
                        {
                            sMsg = "当前收费项目采用阶梯计费,但阶梯计费价格表未定义,请检查!";
                            reset_ins();
                            BN_OK.Enabled = false;
                            is_init = false;
                            return false;
                        }
                    }
                    // With step pricing the unit-price box is hidden and the step label shown. For
                    // style "01", auto_calulate then takes the total from get_steptotal instead of
                    // the price box.
                    Lab_StepPrice.Visible = true;
                    t_fee_price.Visible = false;
                }
                else
                {
                    Lab_StepPrice.Visible = false;
                    t_fee_price.Visible = true;
                }
                if (feeRec.fee_type == "附属建筑费用")
                {
                    DataSet dscarport = new DataSet();
                    // For attached-building items, the T_carport row for this room and item
                    // overrides the unit price, supplies its own start and end dates, and supplies
                    // the area fsje used as the quantity. Without such a row the load fails.
                    if (AppStart.DataResp.Readdata("select * from T_carport where user_id='" + sqlstr(feeRec.user_id) + @"' and fee_no='" + sqlstr(feeRec.fee_no) + @"'", ref dscarport) > 0)
                    {
                        feeRec.fee_price = dscarport.Tables[0].Rows[0]["carpos_price"].ToString().getdecimal();
                        carport_starttime = dscarport.Tables[0].Rows[0]["time_start"].ToString();
                        carport_endtime = dscarport.Tables[0].Rows[0]["time_end"].ToString();
                        fsje = dscarport.Tables[0].Rows[0]["build_area"].ToString().getdecimal();
                    }
                    else
                    {
                        reset_ins();
                        BN_OK.Enabled = false;
                        sMsg = "房间无此附属建筑单元,请检查!";
                        is_init = false;
                        return false;
                    }
                }
                decimal last_num = (decimal)0.00;
                string last_time = "";
                DataSet dsoldfee = new DataSet();
                //下面语句判断是不是有过截至时间
                if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs where user_id='" + sqlstr(userid) + @"' and fee_no='" + sqlstr(feeno) + @"' order by end_time desc", ref dsoldfee) == 1)
                {
                    last_time = dsoldfee.Tables[0].Rows[0]["end_time"].ToString();
                    last_num = dsoldfee.Tables[0].Rows[0]["this_num"].ToString().getdecimal();
                }
                else
                {
                    dsoldfee.Reset();
                    if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs_his where user_id='" + sqlstr(userid) + @"' and fee_no='" + sqlstr(feeno) + @"' order by end_time desc", ref dsoldfee) == 1)
                    {
                        last_time = dsoldfee.Tables[0].Rows[0]["end_time"].ToString();
                        last_num = dsoldfee.Tables[0].Rows[0]["this_num"].ToString().getdecimal();
                    }
                }
                //如果不是首次录入
                if (last_time != "")
                {
                    // The new period starts the day after the previous one ended. It is moved
                    // later to the configured start (fee_ksdate, or the carport time_start for
                    // attached items) when that date is later. For example, a previous end on the
                    // 31st with an earlier configured start gives a start on the 1st of the
                    // following month.
                    DateTime last_time_ = Convert.ToDateTime(last_time);
                    last_time_ = last_time_.AddDays(1);
                    last_time = last_time_.ToString("yyyy-MM-dd");
                    if (feeRec.fee_type == "附属建筑费用")
                    {
                        if (carport_starttime == "")
                        {
                            feeRec.start_time = last_time;
                        }
                        else
                        {
                            if (carport_starttime.getdatetime() > last_time.getdatetime())
                            {
                                last_time = carport_starttime;
                            }
                            feeRec.start_time = last_time;
                        }
                    }
                    else
                    {
                        if (startTime.getdatetime() > last_time.getdatetime())
                        {
                            last_time = startTime;
                        }
                        feeRec.start_time = last_time;
                    }
                }
                else//第一次录入
                {
                    // For a first entry of the reading-based style "01", the opening reading is
                    // the room's ps_read in wg_pubset for the item's ml_id. It falls back to 0.00
                    // when that row is absent or the value does not parse.
                    if (feeRec.fee_style == "01")
                    {
                        DataSet ds = new DataSet();
                        if (AppStart.DataResp.Readdata("select * from wg_pubset where user_id='" + sqlstr(userid) + @"' and ml_id='" + sqlstr(feeRec.ml_id) + @"'", ref ds) == 1)
                        {
                            try
                            {
                                last_num = decimal.Parse(ds.Tables[0].Rows[0]["ps_read"].ToString());
                            }
                            catch
                            {
                                last_num = (decimal)0.00;
                            }
                        }
                        else
                        {
                            last_num = (decimal)0.00;
                        }
                    }
                    // For a first entry the start is the configured start. Attached items use the
                    // carport start instead when one is present, and an empty configured start
                    // leaves the period undefined.
                    if (feeRec.fee_type == "附属建筑费用")
                    {
                        if (carport_starttime == "")
                        {
                            feeRec.start_time = startTime;
                        }
                        else
                        {
                            feeRec.start_time = carport_starttime;
                        }
                    }
                    else
                    {
                        if (startTime == "")
                        {
                            feeRec.start_time = "";
                        }
                        else
                        {
                            feeRec.start_time = startTime;
                        }
                    }
                }
                // A start supplied by the caller replaces the computed start only when both are
                // present and the caller's date is later.
                if ((lr_starttime != "") && (feeRec.start_time != ""))
                {
                    if (lr_starttime.getdatetime() > feeRec.start_time.getdatetime())
                    {
                        feeRec.start_time = lr_starttime;
                    }
                }
                feeRec.end_time = "";
                // With no known start, the end stays empty and fee_bl becomes 100.00. With a
                // start, the end and fee_bl depend on the entry mode.
                if (feeRec.start_time != "")
                {
                    DateTime bk = Convert.ToDateTime(feeRec.start_time);
                    //按收费周期计算
                    if (lrmode == "0")
                    {
                        int i_zq = fee_zq;
                        if (fee_zqdw == "月")
                        {
                            // Mode 0 with a month unit ends the period one day before start plus
                            // fee_zq months. For example, a start on the 15th with fee_zq 3 ends
                            // on the 14th three months later, and fee_bl is getmonthnums over that
                            // span divided by 3.
                            feeRec.end_time = feeRec.start_time.getdatetime().AddMonths(i_zq).AddDays(-1).ToString("yyyy-MM-dd");
                            feeRec.fee_bl = (((feeRec.start_time.getdatetime().getmonthnums(feeRec.end_time.getdatetime()))) / fee_zq);
                        }
                        else
                        {
                            // Mode 0 with a day unit ends the period fee_zq−1 days after the
                            // start. The inclusive count (end−start)+1 divided by fee_zq then
                            // gives fee_bl: with fee_zq 30 the span is 30 days and fee_bl is 1.
                            feeRec.end_time = feeRec.start_time.getdatetime().AddDays((double)fee_zq).AddDays(-1).ToString("yyyy-MM-dd");
                            feeRec.fee_bl = decimal.Parse((feeRec.end_time.getdatetime() - feeRec.start_time.getdatetime()).TotalDays.ToString()) + 1;
                            feeRec.fee_bl = feeRec.fee_bl / (decimal)fee_zq;
                        }
                    }
                    else
                    {
                        // Mode 1 ends the period at the caller's date. fee_bl is the month count
                        // from getmonthnums, or the inclusive day count, divided by fee_zq; for
                        // example, a 45-day inclusive span with fee_zq 30 gives 1.5. If
                        // Convert.ToDateTime cannot parse the text it throws, and control reaches
                        // the catch below.
                        feeRec.end_time = lrendtime;
                        DateTime date_et = Convert.ToDateTime(feeRec.end_time);
                        TimeSpan ts = date_et - bk;
                        if (fee_zqdw == "月")
                        {
                            feeRec.fee_bl = bk.getmonthnums(date_et);
                        }
                        else
                        {
                            feeRec.fee_bl = decimal.Parse((ts.TotalDays + 1).ToString()); // 日计费情况
                        }
                        feeRec.fee_bl = feeRec.fee_bl / (decimal)fee_zq;
                    }
                }
                else
                {
                    // When no start is known the ratio is stored as 100.00 and the end stays
                    // empty, so no billing dates are shown.
                    feeRec.fee_bl = 100.00M;
                    feeRec.end_time = "";
                }
                // Reading-based style: the opening reading comes from history or wg_pubset, and
                // the closing reading from the box, or 0.00 if the box is not numeric. Quantity
                // and total are zero and fee_bl is forced to 100.00 whatever the period.
                // auto_calulate computes the amounts once a closing reading is typed, and focus
                // goes to that box.
                if (feeRec.fee_style == "01")
                {
                    feeRec.last_num = last_num;
                    try
                    {
                        feeRec.this_num = decimal.Parse(t_this_num.Text);
                    }
                    catch
                    {
                        feeRec.this_num = (decimal)0.00;
                    }
                    feeRec.fee_num = (decimal)0.00;
                    feeRec.fee_bl = 100.00M;
                    feeRec.fee_total = (decimal)0.00;
                    t_last_num.Enabled = true;
                    t_this_num.Enabled = true;
                    t_this_num.Focus();
                    t_this_num.SelectAll();
                }
                    //按房间建筑面积收
                else if (feeRec.fee_style == "02")
                {
                    // Building-area style: the quantity shown is FEE_AREA when that is above zero,
                    // otherwise build_area. The proposed total multiplies build_area, so 120 ×
                    // price 1.5 × fee_bl 1 gives 180. Attached items use fsje for both the
                    // quantity and the total.
                    feeRec.last_num = last_num;
                    try
                    {
                        feeRec.this_num = decimal.Parse(t_this_num.Text);
                    }
                    catch
                    {
                        feeRec.this_num = (decimal)0.00;
                    }
                    if (feeRec.fee_type == "附属建筑费用")
                    {
                        feeRec.fee_num = fsje;
                        feeRec.fee_total = fsje * feeRec.fee_price * feeRec.fee_bl;
                    }
                    else
                    {
                        if (FEE_AREA > 0)
                        {
                            feeRec.fee_num = FEE_AREA;
                        }
                        else
                        {
                            feeRec.fee_num = build_area;
                        }
                        feeRec.fee_total = build_area * feeRec.fee_price * feeRec.fee_bl;
                    }
                    t_last_num.Enabled = false;
                    t_this_num.Enabled = false;
                    BN_OK.Focus();
                }
                    //按房间计费面积收
                else if (feeRec.fee_style == "03")
                {
                    // Chargeable-area style: the quantity is FEE_AREA when that is above zero,
                    // otherwise in_area. The total is quantity × price × fee_bl, so 80 × 2 × 3
                    // gives 480.
                    feeRec.last_num = last_num;
                    try
                    {
                        feeRec.this_num = decimal.Parse(t_this_num.Text);
                    }
                    catch
                    {
                        feeRec.this_num = (decimal)0.00;
                    }
                    if (FEE_AREA > 0)
                    {
                        feeRec.fee_num = FEE_AREA;
                    }
                    else
                    {
                        feeRec.fee_num = in_area;
                    }
                    feeRec.fee_total = feeRec.fee_num * feeRec.fee_price * feeRec.fee_bl;
                    t_last_num.Enabled = false;
                    t_this_num.Enabled = false;
                    BN_OK.Focus();
                }
                    //按固定单价收
                else if (feeRec.fee_style == "04")
                {
                    // Fixed-price style: the quantity is stored as 100.00 and the total is price ×
                    // fee_bl, so a price of 50 over fee_bl 3 gives 150.
                    feeRec.last_num = last_num;
                    try
                    {
                        feeRec.this_num = decimal.Parse(t_this_num.Text);
                    }
                    catch
                    {
                        feeRec.this_num = (decimal)0.00;
                    }
                    feeRec.fee_num = 100.00M;
                    feeRec.fee_total = feeRec.fee_price * feeRec.fee_bl;
                    t_last_num.Enabled = true;
                    t_this_num.Enabled = true;
                    BN_OK.Focus();
                }
                    //手动录入金额
                else if (feeRec.fee_style == "05")
                {
                    // Manual-amount style: quantity and total start at zero. auto_calulate later
                    // prices the item through the fee formula, and focus goes to the amount box.
                    feeRec.last_num = last_num;
                    try
                    {
                        feeRec.this_num = decimal.Parse(t_this_num.Text);
                    }
                    catch
                    {
                        feeRec.this_num = (decimal)0.00;
                    }
                    feeRec.fee_num = (decimal)0.00;
                    feeRec.fee_total = (decimal)0.00;
                    t_last_num.Enabled = true;
                    t_this_num.Enabled = true;
                    t_fee_total.Focus();
                }
                // When a date is set here, setdate_value leaves is_init false. Each box assignment
                // below that changes a box's text then raises its TextChanged handler, so
                // auto_calulate can run. Without dates, is_init stays true and the boxes fill
                // without recalculation.
                if (feeRec.start_time != "") setdate_value(t_start_time, feeRec.start_time);
                if (feeRec.end_time != "") setdate_value(t_end_time, feeRec.end_time);
                // The proposed total is passed through commonclass.getFeeTranlate with the system
                // setting AppStart.sysFeeTranlate before it is displayed. auto_calulate does the
                // same with the totals it computes.
                feeRec.fee_total = commonclass.getFeeTranlate(AppStart.sysFeeTranlate, feeRec.fee_total);
                t_fee_bl.Text = feeRec.fee_bl.ToString("0.00");
                t_fee_num.Text = feeRec.fee_num.ToString("0.00");
                t_fee_price.Text = feeRec.fee_price.ToString("0.0000");
                t_fee_total.Text = feeRec.fee_total.ToString("0.00");
                t_last_num.Text = feeRec.last_num.ToString("0.00");
                // For style "01" the closing reading box is left empty so that it must be typed.
                // Until then auto_calulate stops at its parse checks and Save stays as it was.
                if (feeRec.fee_style == "01")
                {
                    t_this_num.Text = "";
                }
                else
                {
                    t_this_num.Text = feeRec.this_num.ToString("0.00");
                }
                t_fee_note.Text = eMark;
                // Every input is enabled at the end, including the reading boxes that the "02" and
                // "03" branches disabled above.
                t_start_time.Enabled = true;
                t_end_time.Enabled = true;
                t_fee_bl.Enabled = true;
                t_fee_num.Enabled = true;
                t_fee_price.Enabled = true;
                t_fee_total.Enabled = true;
                t_last_num.Enabled = true;
                t_this_num.Enabled = true;
                t_fee_note.Enabled = true;
                is_init = false;
                return true;
            }
            catch (Exception e)
            {
                BN_OK.Enabled = false;
                sMsg = "操作异常!" + e.Message;
                reset_ins();
                is_init = false;
                return false;
            }
        }

        #region 原自动加载填表记录
        /// <summary>
        /// Fills feeRec and the boxes from a different source. The start, stop and RM_SRVID come
        /// from the room's wg_userinit row, and a RM_SRVID of "0" stops the load. The item comes
        /// from the customer-type table wglx_feeno, and step prices only from wg_stepprice. The
        /// room id is not checked for empty, no fee status is checked, and the note box is not
        /// filled.
        /// </summary>
        private bool load_lrxx_old(string lrmode, string lr_starttime, string lrendtime, string userid, string feeno, ref string sMsg)
        {
            is_init = true;
            try
            {
                is_step = false;
                DataSet dsuserid = new DataSet();
                build_area = new decimal(0, 0, 0, false, 2);
                in_area = new decimal(0, 0, 0, false, 2);
                if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqlstr(userid) + "'", ref dsuserid) == 0)
                {
                    BN_OK.Enabled = false;
                    sMsg = "房间不存在,请检查!";
                    reset_ins();
                    is_init = false;
                    return false;
                }
                // Failures while parsing the areas are swallowed, which leaves the 0.00 set above.
                try
                {
                    build_area = dsuserid.Tables[0].Rows[0]["build_area"].ToString().getdecimal();
                }
                catch
                {
                }
                try
                {
                    in_area = dsuserid.Tables[0].Rows[0]["in_area"].ToString().getdecimal();
                }
                catch
                {
                }
                floor_id = dsuserid.Tables[0].Rows[0]["floor_id"].ToString();
                string startTime = dsuserid.Tables[0].Rows[0]["fee_ksdate"].ToString();
                string stopTime = dsuserid.Tables[0].Rows[0]["fee_jsdate"].ToString();
                string ml_id = dsuserid.Tables[0].Rows[0]["RM_SRVID"].ToString();
                if (ml_id == "0")
                {
                    BN_OK.Enabled = false;
                    sMsg = "房间无收费对象,请检查!";
                    reset_ins();
                    is_init = false;
                    return false;
                }
                string wglx_id = dsuserid.Tables[0].Rows[0]["wglx_id"].ToString();
                fee_zq = 1;
                fee_zqdw = "月";
                string carport_starttime = "";
                string carport_endtime = "";
                decimal fsje = (decimal)0.00;
                dsfeenoinfo.Reset();
                // The room's wglx_id must have exactly one wglx_feeno row for the item; otherwise
                // the load fails with a message saying the customer type lacks the item.
                if (AppStart.DataResp.Readdata(@"select * from wglx_feeno where wglx_id='" + sqlstr(wglx_id) + @"' and fee_no='" + sqlstr(feeno) + @"'", ref dsfeenoinfo) == 1)
                {
                    feeRec.user_id = userid;
                    feeRec.fee_no = dsfeenoinfo.Tables[0].Rows[0]["fee_no"].ToString();
                    feeRec.fee_name = dsfeenoinfo.Tables[0].Rows[0]["fee_name"].ToString();
                    feeRec.fee_style = dsfeenoinfo.Tables[0].Rows[0]["fee_style"].ToString();
                    feeRec.fee_type = dsfeenoinfo.Tables[0].Rows[0]["fee_type"].ToString();
                    feeRec.fee_sffs = dsfeenoinfo.Tables[0].Rows[0]["fee_sffs"].ToString();
                    feeRec.fee_price = dsfeenoinfo.Tables[0].Rows[0]["fee_price"].ToString().getdecimal();
                    feeRec.wglx_id = wglx_id;
                    feeRec.ml_id = dsfeenoinfo.Tables[0].Rows[0]["ml_id"].ToString();
                    fee_zq = dsfeenoinfo.Tables[0].Rows[0]["fee_zq"].ToString().getint();
                    fee_zqdw = dsfeenoinfo.Tables[0].Rows[0]["fee_zqdw"].ToString();
                    s_fee_calgs = dsfeenoinfo.Tables[0].Rows[0]["fee_calgs"].ToString();
                    if (dsfeenoinfo.Tables[0].Rows[0]["wfs_stepstatus"].ToString() == "1")
                    {
                        is_step = true;
                        ds_stepprice.Reset();
                        if (AppStart.DataResp.Readdata("select * from wg_stepprice where wglx_id='" + sqlstr(wglx_id) + @"' and fee_no='" + sqlstr(feeno) + @"'  order by step_id", ref ds_stepprice) < 1)
                        {
                            sMsg = "当前收费项目采用阶梯计费,但阶梯计费价格表未定义,请检查!";
                            reset_ins();
                            BN_OK.Enabled = false;
                            is_init = false;
                            return false;
                        }
                        Lab_StepPrice.Visible = true;
                        t_fee_price.Visible = false;
                    }
                    else
                    {
                        Lab_StepPrice.Visible = false;
                        t_fee_price.Visible = true;
                    }
                    if (feeRec.fee_type == "附属建筑费用")
                    {
                        DataSet dscarport = new DataSet();
                        if (AppStart.DataResp.Readdata(@"select * from T_carport where user_id='" + sqlstr(feeRec.user_id) + @"' and fee_no='" + sqlstr(feeRec.fee_no) + @"'", ref dscarport) > 0)
                        {
                            feeRec.fee_price = dscarport.Tables[0].Rows[0]["carpos_price"].ToString().getdecimal();
                            carport_starttime = dscarport.Tables[0].Rows[0]["time_start"].ToString();
                            carport_endtime = dscarport.Tables[0].Rows[0]["time_end"].ToString();
                            fsje = dscarport.Tables[0].Rows[0]["build_area"].ToString().getdecimal();
                        }
                        else
                        {
                            reset_ins();
                            BN_OK.Enabled = false;
                            sMsg = "房间无此附属建筑单元,请检查!";
                            is_init = false;
                            return false;
                        }
                    }
                }
                else
                {
                    reset_ins();
                    BN_OK.Enabled = false;
                    sMsg = "房间所属客户类型未找到此收费项目,请检查!";
                    is_init = false;
                    return false;
                }
                decimal last_num = (decimal)0.00;
                string last_time = "";
                DataSet dsoldfee = new DataSet();
                // Uses the same latest-record lookup as load_lrxx: wg_feerecs first, then
                // wg_feerecs_his. It gives the previous end date and closing reading.
                if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs where user_id='" + sqlstr(userid) + @"' and fee_no='" + sqlstr(feeno) + @"' order by end_time desc", ref dsoldfee) == 1)
                {
                    last_time = dsoldfee.Tables[0].Rows[0]["end_time"].ToString();
                    last_num = dsoldfee.Tables[0].Rows[0]["this_num"].ToString().getdecimal();
                }
                else
                {
                    dsoldfee.Reset();
                    if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs_his where user_id='" + sqlstr(userid) + @"' and fee_no='" + sqlstr(feeno) + @"' order by end_time desc", ref dsoldfee) == 1)
                    {
                        last_time = dsoldfee.Tables[0].Rows[0]["end_time"].ToString();
                        last_num = dsoldfee.Tables[0].Rows[0]["this_num"].ToString().getdecimal();
                    }
                }

                // The start rules match load_lrxx: the day after the previous end, moved later to
                // the room's fee_ksdate or the carport start when that date is later.
                if (last_time != "")
                {
                    DateTime last_time_ = Convert.ToDateTime(last_time);
                    last_time_ = last_time_.AddDays(1);
                    last_time = last_time_.ToString("yyyy-MM-dd");
                    if (feeRec.fee_type == "附属建筑费用")
                    {
                        if (carport_starttime == "")
                        {
                            feeRec.start_time = last_time;
                        }
                        else
                        {
                            if (carport_starttime.getdatetime() > last_time.getdatetime())
                            {
                                last_time = carport_starttime;
                            }
                            feeRec.start_time = last_time;
                        }
                    }
                    else
                    {
                        if (startTime.getdatetime() > last_time.getdatetime())
                        {
                            last_time = startTime;
                        }
                        feeRec.start_time = last_time;
                    }
                }
                else
                {
                    if (feeRec.fee_style == "01")
                    {
                        DataSet ds = new DataSet();
                        if (AppStart.DataResp.Readdata(@"select * from wg_pubset where user_id='" + sqlstr(userid) + @"' and ml_id='" + sqlstr(feeRec.ml_id) + @"'", ref ds) == 1)
                        {
                            try
                            {
                                last_num = decimal.Parse(ds.Tables[0].Rows[0]["ps_read"].ToString());
                            }
                            catch
                            {
                                last_num = (decimal)0.00;
                            }
                        }
                        else
                        {
                            last_num = (decimal)0.00;
                        }
                    }
                    if (feeRec.fee_type == "附属建筑费用")
                    {
                        if (carport_starttime == "")
                        {
                            feeRec.start_time = startTime;
                        }
                        else
                        {
                            feeRec.start_time = carport_starttime;
                        }
                    }
                    else
                    {
                        if (startTime == "")
                        {
                            feeRec.start_time = "";
                        }
                        else
                        {
                            feeRec.start_time = startTime;
                        }
                    }
                }
                // A later start supplied by the caller replaces the computed start, as in
                // load_lrxx.
                if ((lr_starttime != "") && (feeRec.start_time != ""))
                {
                    if (lr_starttime.getdatetime() > feeRec.start_time.getdatetime())
                    {
                        feeRec.start_time = lr_starttime;
                    }
                }
                feeRec.end_time = "";
                if (feeRec.start_time != "")
                {
                    DateTime bk = Convert.ToDateTime(feeRec.start_time);
                    if (lrmode == "0")
                    {
                        int i_zq = fee_zq;
                        if (fee_zqdw == "月")
                        {
                            // Month cycle with month-end snapping. When the start text does not
                            // end in "01", the end is pulled back to the last day of the month
                            // before the plain end's month. A start on the 15th with fee_zq 1 ends
                            // on the last day of the start month; a start on the 1st with fee_zq 3
                            // ends on the last day of the third month.
                            DateTime date_zq = Convert.ToDateTime(feeRec.start_time);
                            date_zq = date_zq.AddMonths(i_zq);
                            DateTime date_end_time1 = date_zq.AddDays(-1);
                            if (!feeRec.start_time.EndsWith("01"))
                            {
                                // 自动加载记录的起始日非1号
                                date_zq = new DateTime(date_end_time1.Year, date_end_time1.Month, 01);
                                date_end_time1 = date_zq.AddDays(-1);
                            }
                            feeRec.end_time = date_end_time1.ToString("yyyy-MM-dd");
                            // fee_bl is the getmonthnums count from the start to the snapped end,
                            // divided by fee_zq.
                            feeRec.fee_bl = (feeRec.start_time.getdatetime().getmonthnums(date_end_time1)) / ((decimal)fee_zq); // 月计费
                        }
                        else
                        {
                            // The day unit and mode 1 follow the same arithmetic as load_lrxx: an
                            // inclusive day or month count divided by fee_zq.
                            feeRec.end_time = feeRec.start_time.getdatetime().AddDays((double)fee_zq).AddDays(-1).ToString("yyyy-MM-dd");
                            feeRec.fee_bl = decimal.Parse((feeRec.end_time.getdatetime() - feeRec.start_time.getdatetime()).TotalDays.ToString()) + 1;
                            feeRec.fee_bl = feeRec.fee_bl / (decimal)fee_zq;
                        }
                    }
                    else
                    {
                        feeRec.end_time = lrendtime;
                        DateTime date_et = Convert.ToDateTime(feeRec.end_time);
                        TimeSpan ts = date_et - bk;
                        if (fee_zqdw == "月")
                        {
                            feeRec.fee_bl = bk.getmonthnums(date_et);
                        }
                        else
                        {
                            feeRec.fee_bl = decimal.Parse((ts.TotalDays + 1).ToString()); // 日计费情况
                        }
                        feeRec.fee_bl = feeRec.fee_bl / (decimal)fee_zq;
                    }
                }
                else
                {
                    // With no start, fee_bl is stored as 100.00 and the end stays empty.
                    feeRec.fee_bl = 100.00M;
                    feeRec.end_time = "";
                }
                if (feeRec.fee_style == "01")
                {
                    feeRec.last_num = last_num;
                    try
                    {
                        feeRec.this_num = decimal.Parse(t_this_num.Text);
                    }
                    catch
                    {
                        feeRec.this_num = (decimal)0.00;
                    }
                    feeRec.fee_num = (decimal)0.00;
                    feeRec.fee_bl = 100.00M;
                    feeRec.fee_total = (decimal)0.00;
                    t_last_num.Enabled = true;
                    t_this_num.Enabled = true;
                    t_this_num.Focus();
                    t_this_num.SelectAll();
                }
                else if (feeRec.fee_style == "02")
                {
                    feeRec.last_num = last_num;
                    try
                    {
                        feeRec.this_num = decimal.Parse(t_this_num.Text);
                    }
                    catch
                    {
                        feeRec.this_num = (decimal)0.00;
                    }
                    if (feeRec.fee_type == "附属建筑费用")
                    {
                        feeRec.fee_num = fsje;
                        feeRec.fee_total = fsje * feeRec.fee_price * feeRec.fee_bl;
                    }
                    else
                    {
                        // Here the building-area style uses build_area as the quantity, with no
                        // FEE_AREA substitution.
                        feeRec.fee_num = build_area;
                        feeRec.fee_total = build_area * feeRec.fee_price * feeRec.fee_bl;
                    }
                    t_last_num.Enabled = false;
                    t_this_num.Enabled = false;
                    BN_OK.Focus();
                }
                else if (feeRec.fee_style == "03")
                {
                    feeRec.last_num = last_num;
                    try
                    {
                        feeRec.this_num = decimal.Parse(t_this_num.Text);
                    }
                    catch
                    {
                        feeRec.this_num = (decimal)0.00;
                    }
                    // Here the quantity is in_area, while the total multiplies build_area × price
                    // × fee_bl.
                    feeRec.fee_num = in_area;
                    feeRec.fee_total = build_area * feeRec.fee_price * feeRec.fee_bl;
                    t_last_num.Enabled = false;
                    t_this_num.Enabled = false;
                    BN_OK.Focus();
                }
                else if (feeRec.fee_style == "04")
                {
                    feeRec.last_num = last_num;
                    try
                    {
                        feeRec.this_num = decimal.Parse(t_this_num.Text);
                    }
                    catch
                    {
                        feeRec.this_num = (decimal)0.00;
                    }
                    feeRec.fee_num = 100.00M;
                    feeRec.fee_total = feeRec.fee_price * feeRec.fee_bl;
                    t_last_num.Enabled = true;
                    t_this_num.Enabled = true;
                    BN_OK.Focus();
                }
                else if (feeRec.fee_style == "05")
                {
                    feeRec.last_num = last_num;
                    try
                    {
                        feeRec.this_num = decimal.Parse(t_this_num.Text);
                    }
                    catch
                    {
                        feeRec.this_num = (decimal)0.00;
                    }
                    feeRec.fee_num = (decimal)0.00;
                    feeRec.fee_total = (decimal)0.00;
                    t_last_num.Enabled = true;
                    t_this_num.Enabled = true;
                    t_fee_total.Focus();
                }
                // The dates, totals and boxes are written as in load_lrxx. The note box is not
                // touched, so it keeps whatever state an earlier reset left.
                if (feeRec.start_time != "") setdate_value(t_start_time, feeRec.start_time);
                if (feeRec.end_time != "") setdate_value(t_end_time, feeRec.end_time);
                feeRec.fee_total = commonclass.getFeeTranlate(AppStart.sysFeeTranlate, feeRec.fee_total);
                t_fee_bl.Text = feeRec.fee_bl.ToString("0.00");
                t_fee_num.Text = feeRec.fee_num.ToString("0.00");
                t_fee_price.Text = feeRec.fee_price.ToString("0.0000");
                t_fee_total.Text = feeRec.fee_total.ToString("0.00");
                t_last_num.Text = feeRec.last_num.ToString("0.00");
                if (feeRec.fee_style == "01")
                {
                    t_this_num.Text = "";
                }
                else
                {
                    t_this_num.Text = feeRec.this_num.ToString("0.00");
                }
                t_start_time.Enabled = true;
                t_end_time.Enabled = true;
                t_fee_bl.Enabled = true;
                t_fee_num.Enabled = true;
                t_fee_price.Enabled = true;
                t_fee_total.Enabled = true;
                t_last_num.Enabled = true;
                t_this_num.Enabled = true;
                is_init = false;
                return true;
            }
            catch (Exception e)
            {
                BN_OK.Enabled = false;
                sMsg = "操作异常!" + e.Message;
                reset_ins();
                is_init = false;
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Clears the inputs, keeping the room id when one is entered, and then reloads for the new
        /// item unless is_init is set.
        /// </summary>
        private void fee_no_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (user_id.Text == "")
            {
                reset_ins();
            }
            else
            {
                reset_ins2();
            }
            if (is_init) return;
            loadsfxx("", lrmode_endtime.Value.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// Puts focus in the room box each time the form is activated, so a room id can be typed
        /// right away.
        /// </summary>
        private void frmysgl_add_Activated(object sender, EventArgs e)
        {
            user_id.Focus();
        }

        /// <summary>
        /// Enter reloads the proposal for the typed room, using the current item and the end date
        /// of the current mode.
        /// </summary>
        private void user_id_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                reset_ins2();
                loadsfxx("", lrmode_endtime.Value.ToString("yyyy-MM-dd"));
            }
        }

        /// <summary>
        /// Looks up the selected item name in wg_feeitem. When exactly one row matches, it runs
        /// load_lrxx with the mode index as text; otherwise it returns silently. A message box
        /// appears only for a non-empty sMsg. Every caller passes the end picker's value, which
        /// mode 0 ignores.
        /// </summary>
        private void loadsfxx(string s_starttime, string s_endtime)
        {
            DataSet dsfeeno = new DataSet();
            if(AppStart.DataResp.Readdata("select * from wg_feeitem where fee_name='" + sqlstr(fee_no.Text) + "'", ref dsfeeno) == 1)
            {
                string sMsg = "";
                if (!load_lrxx(lr_mode.SelectedIndex.ToString(), s_starttime, s_endtime, user_id.Text, dsfeeno.Tables[0].Rows[0]["fee_no"].ToString(), ref sMsg))
                {
                    if (sMsg != "") MessageBox.Show(sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// In mode 1, changing the entry end date recomputes the whole proposal. The three guards
        /// skip the reload when no room or item is chosen, or while the code itself sets the
        /// picker.
        /// </summary>
        private void lrmode_endtime_ValueChanged(object sender, EventArgs e)
        {
            if (user_id.Text == "") return;
            if (fee_no.Text == "") return;
            if (is_init) return;
            loadsfxx("", lrmode_endtime.Value.ToString("yyyy-MM-dd"));
        }

        /// <summary>
        /// Stores the new start and, for styles other than "01" with a known end, recomputes the
        /// ratio as months or inclusive days divided by fee_zq; 60 inclusive days with fee_zq 30
        /// give 2.00. is_init is raised during the write so that the ratio box's TextChanged
        /// handler stays quiet, and auto_calulate then runs once.
        /// </summary>
        private void t_start_time_ValueChanged(object sender, EventArgs e)
        {
            if (user_id.Text == "") return;
            if (fee_no.Text == "") return;
            if (is_init) return;
            // Restores the date format, because a picker blanked by setdate_value still carries
            // the single-space format.
            t_start_time.Format = DateTimePickerFormat.Custom;
            t_start_time.CustomFormat = "yyyy-MM-dd";
            feeRec.start_time = t_start_time.Value.ToString("yyyy-MM-dd");
            if (feeRec.fee_style != "01")
            {
                if (feeRec.end_time != "")
                {
                    is_init = true;
                    DateTime s_date = Convert.ToDateTime(feeRec.start_time);
                    DateTime e_date = Convert.ToDateTime(feeRec.end_time);
                    decimal fee_bl = 100.00M;
                    if (fee_zqdw == "月")
                    {
                        fee_bl = (s_date .getmonthnums(e_date));
                    }
                    else
                    {
                        TimeSpan ts = e_date - s_date;
                        fee_bl = decimal.Parse((ts.TotalDays + 1).ToString());
                    }
                    // If fee_zq is 0, the DivideByZeroException is caught and the undivided count
                    // remains as the ratio.
                    try
                    {
                        fee_bl = fee_bl / (decimal)fee_zq;
                    }
                    catch
                    {

                    }
                    t_fee_bl.Text = fee_bl.ToString("0.00");
                    is_init = false;
                }
            }
            auto_calulate();
        }

        /// <summary>
        /// Mirrors the start-date handler for the end date. It recomputes the ratio from the stored
        /// start and the new end, then runs auto_calulate.
        /// </summary>
        private void t_end_time_ValueChanged(object sender, EventArgs e)
        {
            if (user_id.Text == "") return;
            if (fee_no.Text == "") return;
            if (is_init) return;
            t_end_time.Format = DateTimePickerFormat.Custom;
            t_end_time.CustomFormat = "yyyy-MM-dd";
            feeRec.end_time = t_end_time.Value.ToString("yyyy-MM-dd");
            if (feeRec.fee_style != "01")
            {
                if (feeRec.start_time != "")
                {
                    is_init = true;
                    DateTime s_date = Convert.ToDateTime(feeRec.start_time);
                    DateTime e_date = Convert.ToDateTime(feeRec.end_time);
                    decimal fee_bl = 100.00M;
                    if (fee_zqdw == "月")
                    {
                        fee_bl =  (s_date.getmonthnums(e_date)) ;
                    }
                    else
                    {
                        TimeSpan ts = e_date - s_date;
                        fee_bl = decimal.Parse((ts.TotalDays + 1).ToString());
                    }
                    try
                    {
                        fee_bl = fee_bl / (decimal)fee_zq;
                    }
                    catch
                    {

                    }
                    t_fee_bl.Text = fee_bl.ToString("0.00");
                    is_init = false;
                }
            }
            auto_calulate();

        }

        /// <summary>
        /// Saves the entry mode under the user key before any check, so the mode is kept even when
        /// validation fails. Both billing dates must have text, and the start must not be after the
        /// end; equal dates pass. For style "01" the closing reading must exceed the opening one,
        /// the total must be above zero, and the user must confirm.
        /// </summary>
        private void BN_OK_Click(object sender, EventArgs e)
        {
            AppStart.set_user_key(AppStart.sLoginId, "frmysgl_add_lrmode", lr_mode.SelectedIndex.ToString());
            if (t_start_time.Text.Trim() == "")
            {
                t_start_time.Focus();
                MessageBox.Show("请选择计费起始日期,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (t_end_time.Text.Trim() == "")
            {
                t_end_time.Focus();
                MessageBox.Show("请选择计费截止日期,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (t_start_time.Value > t_end_time.Value)
            {
                t_end_time.Focus();
                MessageBox.Show("计费起始日期小于计费截止日期,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The readings compared here are the feeRec values last written by load_lrxx or
            // auto_calulate, not the box text.
            if (feeRec.fee_style == "01")
            {
                if (feeRec.last_num >= feeRec.this_num)
                {
                    MessageBox.Show("止数应大于起数,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // This checks feeRec.fee_total. The amount box has no TextChanged handler, so a
            // hand-typed total reaches the record only when the boxes are read below.
            if (feeRec.fee_total <= 0)
            {
                MessageBox.Show("金额应大于0,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            const string sCaption = "提示";
            if (MessageBox.Show("确认保存当前收费记录吗?", sCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel) return;
            try
            {
                // Fills the record from the boxes. A decimal.Parse on text that is not numeric
                // throws, lands in the catch and shows a failure, and nothing is saved.
                feeRec.change_status = "0";
                feeRec.create_man = AppStart.sLoginId;
                feeRec.create_time = Basicfs.GetTimeString();
                feeRec.fee_bl = decimal.Parse(t_fee_bl.Text);
                feeRec.fee_end = "";
                feeRec.fee_num = decimal.Parse(t_fee_num.Text);
                feeRec.fee_note = t_fee_note.Text;
                // Step-priced items with a loaded table store a unit price of 0.00. In every other
                // case the price comes from the price box.
                if (!is_step)
                {
                    feeRec.fee_price = decimal.Parse(t_fee_price.Text);
                }
                else
                {
                    if (ds_stepprice != null)
                    {
                        if (ds_stepprice.Tables.Count == 1)
                        {
                            if (ds_stepprice.Tables[0].Rows.Count > 0)
                            {
                                feeRec.fee_price = (decimal)0.00;
                            }
                            else
                            {
                                feeRec.fee_price = decimal.Parse(t_fee_price.Text);
                            }
                        }
                        else
                        {
                            feeRec.fee_price = decimal.Parse(t_fee_price.Text);
                        }

                    }
                    else
                    {
                        feeRec.fee_price = decimal.Parse(t_fee_price.Text);
                    }

                }
                // Each date is the first ten characters of Basicfs.GetTimeString for its picker.
                // read_date is set to the end date.
                feeRec.fee_start = Basicfs.GetTimeString(t_start_time.Value).Substring(0, 10);
                feeRec.end_time = Basicfs.GetTimeString(t_end_time.Value).Substring(0, 10);
                feeRec.fee_total = decimal.Parse(t_fee_total.Text);
                feeRec.fee_zllater = (decimal)0.00;
                feeRec.fph_id = "";
                feeRec.fs_id = "";
                feeRec.this_num = decimal.Parse(t_this_num.Text);
                feeRec.last_num = decimal.Parse(t_last_num.Text);
                feeRec.pay_man = "";
                feeRec.pay_time = "";
                feeRec.payment = "";
                feeRec.ps_id = "";
                feeRec.read_date = Basicfs.GetTimeString(t_end_time.Value).Substring(0, 10);
                feeRec.rec_status = "1";
                feeRec.rp_id = "";
                feeRec.verify_man = "";
                feeRec.verify_time = "";
                string ErrMsg = "";
                // fs_id is cleared above and read back after the call, which takes feeRec by ref.
                // On failure the error text from ErrMsg is shown and the form keeps its inputs.
                if (!Dataapps.ProcFeeRecs(ref feeRec, ref ErrMsg))
                {
                    MessageBox.Show("添加失败!" + ErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    // fs_list collects the ids saved while the form is open, separated by commas:
                    // after ids A and B it reads "A,B".
                    if (fs_list == "")
                    {
                        fs_list += feeRec.fs_id;
                    }
                    else
                    {
                        fs_list = fs_list + "," + feeRec.fs_id;
                    }
                    // After a successful save the whole form is cleared, including the room id,
                    // and focus returns to the room box for the next entry.
                    reset_ins();
                    user_id.Focus();
                    MessageBox.Show("添加成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception xe)
            {
                MessageBox.Show("添加失败!" + xe.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Recomputes quantity, price and total from the boxes, copies them into feeRec and enables
        /// Save. It returns silently unless all five numeric boxes parse, so any blank box stops
        /// it. Any exception in the calculation is swallowed, and Save keeps its current state.
        /// </summary>
        private void auto_calulate()
        {
            try
            {
                decimal test = decimal.Parse(this.t_this_num.Text);
            }
            catch
            {
                return;
            }
            try
            {
                decimal test = decimal.Parse(this.t_last_num.Text);
            }
            catch
            {
                return;
            }
            try
            {
                decimal test = decimal.Parse(this.t_fee_num.Text);
            }
            catch
            {
                return;
            }
            try
            {
                decimal test = decimal.Parse(this.t_fee_price.Text);
            }
            catch
            {
                return;
            }
            try
            {
                decimal test = decimal.Parse(this.t_fee_bl.Text);
            }
            catch
            {
                return;
            }
            try
            {
                decimal fv_num = 0;
                decimal fee_num = 0;
                decimal fee_price = 0;
                decimal fee_total = 0;
                decimal bl = (decimal)0.00;
                decimal last_this = 0;
                decimal this_num = 100.00M;
                last_this = decimal.Parse(t_last_num.Text);
                this_num = decimal.Parse(t_this_num.Text);
                bl = decimal.Parse(t_fee_bl.Text);
                // Reading-based style: the quantity is closing minus opening, so 150 − 120 gives
                // 30. Without step pricing the total is round(30 × price × ratio box, 2, away from
                // zero); a price of 0.5555 with a ratio of 1.00 gives 16.665, which rounds to
                // 16.67. A closing reading not above the opening one disables Save.
                if (feeRec.fee_style == "01")
                {
                    if (this_num > last_this)
                    {
                        fv_num = this_num - last_this;
                        t_fee_num.Text = fv_num.ToString();
                        // Step pricing needs ds_stepprice to hold one table with rows; otherwise
                        // Save is disabled. The total then comes from get_steptotal over the
                        // quantity.
                        if (is_step)
                        {
                            if (ds_stepprice.Tables.Count == 1)
                            {
                                if (ds_stepprice.Tables[0].Rows.Count < 1)
                                {
                                    BN_OK.Enabled = false;
                                    return;
                                }
                            }
                            else
                            {
                                BN_OK.Enabled = false;
                                return;
                            }
                        }

                        if (!is_step)
                        {
                            fee_total = decimal.Round((fv_num * (decimal.Parse(t_fee_price.Text))) * bl, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            fee_total = fv_num.get_steptotal(ds_stepprice);
                        }
                        t_fee_total.Text = fee_total.ToString();
                    }
                    else
                    {
                        BN_OK.Enabled = false;
                        return;
                    }
                    // The quantity and price are read back from the boxes so that feeRec gets the
                    // values as displayed.
                    fv_num = decimal.Parse(t_fee_num.Text);
                    fee_price = decimal.Parse(t_fee_price.Text);
                }
                else if (feeRec.fee_style == "02" || feeRec.fee_style == "03" || feeRec.fee_style == "04")
                {
                    fv_num = decimal.Parse(t_fee_num.Text);
                    fee_total = decimal.Round((fv_num * (decimal.Parse(t_fee_price.Text))) * bl, 2, MidpointRounding.AwayFromZero);
                    fee_price = decimal.Parse(t_fee_price.Text);
                }
                else if (feeRec.fee_style == "05")
                {
                    t_fee_num.Text = "1.00";
                    fv_num = decimal.Parse(t_fee_num.Text);
                    //写入收费公式
                    fee_price = commonclass.cal_bycalgs(build_area, in_area, FEE_AREA, PEOPLE_NUM, get_floor_id(floor_id), s_fee_calgs, feeRec.fee_price);
                    fee_total = fee_price * bl;
                    t_fee_price.Text = fee_price.ToString("0.0000");
                    fv_num = (decimal)1.00;
                }

                // The total goes through getFeeTranlate, a text round trip and a "0.00" format.
                // The amount and price boxes have no TextChanged handler, so writing them does not
                // recurse, and editing only the price waits for another box to change.
                fee_total = commonclass.getFeeTranlate(AppStart.sysFeeTranlate, fee_total);
                t_fee_total.Text = fee_total.ToString();
                fee_total = decimal.Parse(t_fee_total.Text);
                t_fee_total.Text = fee_total.ToString("0.00");
                // The recomputed figures become the record's values. This is the only place in the
                // form that enables Save.
                feeRec.fee_num = fv_num;
                feeRec.last_num = last_this;
                feeRec.this_num = this_num;
                feeRec.fee_price = fee_price;
                feeRec.fee_bl = bl;
                feeRec.fee_total = fee_total;
                BN_OK.Enabled = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The four value boxes share this pattern: while the code itself fills them is_init is
        /// true, and the handler does nothing.
        /// </summary>
        private void t_last_num_TextChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            auto_calulate();
        }

        private void t_this_num_TextChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            auto_calulate();
        }

        private void t_fee_num_TextChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            auto_calulate();
        }

        private void t_fee_bl_TextChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            auto_calulate();
        }

        /// <summary>
        /// Enter in any of the six value boxes acts as Save. BN_OK_Click is called with a null
        /// sender and arguments, neither of which it reads.
        /// </summary>
        private void t_last_num_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BN_OK_Click(null, null);
            }
        }

        private void t_this_num_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BN_OK_Click(null, null);
            }
        }

        private void t_fee_num_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BN_OK_Click(null, null);
            }
        }

        private void t_fee_price_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BN_OK_Click(null, null);
            }
        }

        private void t_fee_bl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BN_OK_Click(null, null);
            }
        }

        private void t_fee_total_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                BN_OK_Click(null, null);
            }
        }

        /// <summary>
        /// Opens the room selector through AppStart.roomselshow; an empty result means no room was
        /// chosen. The sysShowDialogBox flag is cleared after the selector returns. A chosen room
        /// replaces the room box and the proposal is reloaded, with the wait cursor shown
        /// meanwhile.
        /// </summary>
        private void BN_Load_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string rmid = AppStart.roomselshow();
            AppStart.sysShowDialogBox = false;
            if (rmid == "")
            {
                this.Cursor = Cursors.Arrow;
                return;
            }
            user_id.Text = rmid;
            reset_ins2();
            loadsfxx("", lrmode_endtime.Value.ToString("yyyy-MM-dd"));
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Reloads the proposal for whatever is already in the public user_id box. This lets code
        /// outside the form fill the room and then start a load.
        /// </summary>
        public void triggerins()
        {
            this.Cursor = Cursors.WaitCursor;
            reset_ins2();
            loadsfxx("", lrmode_endtime.Value.ToString("yyyy-MM-dd"));
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Same reload as pressing Enter in the room box: clears the amounts, keeps the room, and
        /// proposes again.
        /// </summary>
        private void BN_confirm_Click(object sender, EventArgs e)
        {
            reset_ins2();
            loadsfxx("", lrmode_endtime.Value.ToString("yyyy-MM-dd"));

        }


    }
}
