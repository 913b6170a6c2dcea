/*
 * Loads one fee record into an edit dialog, recomputes its ratio and amount as the user edits, and
 * writes the edited values back to wg_feerecs. loadfeerec has to run before the user edits, since
 * every handler reads feeRec and the fields it fills: the room's cycle settings, step table,
 * areas, people count and floor. Date and box change handlers recompute the ratio where the style
 * needs it and then call auto_calulate, which prices the record by fee_style and enables the save
 * button only for a positive total. is_init mutes these handlers while code fills boxes, and a
 * checked manual-edit box turns them off. BN_OK_Click validates, asks for confirmation and runs
 * one update statement.
 */
using System;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using BrasaTro.Properties;

namespace BrasaTro
{
    public partial class frmysgl_xg : Form
    {
        private DataSet dsfeenoinfo = new DataSet();
        /// <summary>
        /// Working copy of the record: loadfeerec fills it, auto_calulate updates it, and
        /// BN_OK_Click overwrites its numbers, dates and note from the boxes before building the
        /// update.
        /// </summary>
        public FeeRec feeRec = new FeeRec();
        /// <summary>
        /// Set by loadfeerec only when the step table returns more than one row; auto_calulate then
        /// prices through Basicfs.get_steptotal instead of the unit price box.
        /// </summary>
        public bool is_step = false;
        /// <summary>
        /// While true, every change handler returns at once, so text set by code does not start a
        /// recalculation.
        /// </summary>
        public bool is_init = false;
        /// <summary>
        /// Formula text from the room's fee setting, passed with the areas, people count and floor
        /// number to commonclass.cal_bycalgs for style 05.
        /// </summary>
        private String s_fee_calgs = "";
        private decimal build_area = 0.00M;
        private decimal in_area = 0.00M;
        private decimal PEOPLE_NUM = 0.00M;
        private decimal FEE_AREA = 0.00M;
        private decimal FEE_PRICE = 0.00M;
        private String floor_id = "";
        /// <summary>
        /// Divisor for the computed period count; with the default of 1 and the default month unit,
        /// the ratio equals the raw month count.
        /// </summary>
        private int fee_zq = 1;
        private String fee_zqdw = "月";
        /// <summary>
        /// Step rows ordered by step_id; loadfeerec calls Reset on it before refilling it.
        /// </summary>
        private DataSet ds_stepprice = new DataSet();

        public frmysgl_xg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Repeats the designer's accept and cancel buttons, so Enter runs BN_OK_Click and Esc
        /// closes with Cancel.
        /// </summary>
        private void frmysgl_xg_Load(object sender, EventArgs e)
        {
            AcceptButton = BN_OK;
            CancelButton = BN_Cancel;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b; null becomes an empty string.
        /// </summary>
        private static String sql_str(String s)
        {
            return (s == null) ? "" : s.Replace("'", "''");
        }

        /// <summary>
        /// Returns true only when the record, its fee item, the room and, for attached buildings,
        /// the carport row are each found; otherwise sMsg holds the reason and the form should not
        /// be used.
        /// </summary>
        public bool loadfeerec(String fs_id, ref String sMsg)
        {
            try
            {
                is_init = true;
                DataSet ds1 = new DataSet();
                // The return of Readdata is used as a row count here and below: zero means no
                // record, and later lookups demand exactly one row.
                if (AppStart.DataResp.Readdata("select * from wg_feerecs where fs_id='" + sql_str(fs_id) + "'", ref ds1) == 0)
                {
                    sMsg = "收费记录不存在!";
                    return (false);
                }
                // Every column is copied as text, and numeric ones go through Basicfs.getdecimal,
                // so feeRec holds the stored values before any box is touched.
                feeRec.change_status = ds1.Tables[0].Rows[0]["change_status"].ToString();
                feeRec.create_man = ds1.Tables[0].Rows[0]["create_man"].ToString();
                feeRec.create_time = ds1.Tables[0].Rows[0]["create_time"].ToString();
                feeRec.end_time = ds1.Tables[0].Rows[0]["end_time"].ToString();
                feeRec.fee_bl = Basicfs.getdecimal(ds1.Tables[0].Rows[0]["fee_bl"].ToString());
                feeRec.fee_end = ds1.Tables[0].Rows[0]["fee_end"].ToString();
                feeRec.fee_name = ds1.Tables[0].Rows[0]["fee_name"].ToString();
                feeRec.fee_no = ds1.Tables[0].Rows[0]["fee_no"].ToString();
                feeRec.fee_num = Basicfs.getdecimal(ds1.Tables[0].Rows[0]["fee_num"].ToString());
                feeRec.fee_price = Basicfs.getdecimal(ds1.Tables[0].Rows[0]["fee_price"].ToString());
                feeRec.fee_start = ds1.Tables[0].Rows[0]["fee_start"].ToString();
                feeRec.fee_style = ds1.Tables[0].Rows[0]["fee_style"].ToString();
                feeRec.fee_total = Basicfs.getdecimal(ds1.Tables[0].Rows[0]["fee_total"].ToString());
                feeRec.fee_type = ds1.Tables[0].Rows[0]["fee_type"].ToString();
                feeRec.fee_zllater = Basicfs.getdecimal(ds1.Tables[0].Rows[0]["fee_zllater"].ToString());
                feeRec.fph_id = ds1.Tables[0].Rows[0]["fph_id"].ToString();
                feeRec.fs_id = ds1.Tables[0].Rows[0]["fs_id"].ToString();
                feeRec.last_num = Basicfs.getdecimal(ds1.Tables[0].Rows[0]["last_num"].ToString());
                feeRec.pay_man = ds1.Tables[0].Rows[0]["pay_man"].ToString();
                feeRec.pay_time = ds1.Tables[0].Rows[0]["pay_time"].ToString();
                feeRec.ps_id = ds1.Tables[0].Rows[0]["ps_id"].ToString();
                feeRec.read_date = ds1.Tables[0].Rows[0]["read_date"].ToString();
                feeRec.rec_status = ds1.Tables[0].Rows[0]["rec_status"].ToString();
                feeRec.rp_id = ds1.Tables[0].Rows[0]["rp_id"].ToString();
                feeRec.start_time = ds1.Tables[0].Rows[0]["start_time"].ToString();
                feeRec.this_num = Basicfs.getdecimal(ds1.Tables[0].Rows[0]["this_num"].ToString());
                feeRec.user_id = ds1.Tables[0].Rows[0]["user_id"].ToString();
                feeRec.wglx_id = ds1.Tables[0].Rows[0]["wglx_id"].ToString();
                feeRec.fee_note = ds1.Tables[0].Rows[0]["fee_note"].ToString();
                user_id.Text = feeRec.user_id;
                DataSet ds2 = new DataSet();
                // The box shows the item name, not its number; the number stays in feeRec.fee_no
                // for the later lookups.
                if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_no='" + sql_str(feeRec.fee_no) + "'", ref ds2) == 1)
                {
                    fee_no.Text = ds2.Tables[0].Rows[0]["fee_name"].ToString();
                }
                else
                {
                    sMsg = "收费项目不存在!";
                    return (false);
                }
                // These assignments raise TextChanged and ValueChanged, but is_init is true, so
                // the stored total is shown as saved rather than recomputed.
                t_last_num.Text = feeRec.last_num.ToString("0.00");
                t_this_num.Text = feeRec.this_num.ToString("0.00");
                t_fee_bl.Text = feeRec.fee_bl.ToString("0.00");
                t_fee_price.Text = feeRec.fee_price.ToString("0.00");
                t_fee_num.Text = feeRec.fee_num.ToString("0.00");
                t_fee_total.Text = feeRec.fee_total.ToString("0.00");
                t_start_time.Value = Basicfs.getdatetime(feeRec.start_time);
                t_end_time.Value = Basicfs.getdatetime(feeRec.end_time);
                t_fee_note.Text = feeRec.fee_note;

                DataSet ds3 = new DataSet();
                // Only periodic items read the room's cycle setting; if no single setting row
                // exists, fee_zq, fee_zqdw and the formula keep their defaults and loading goes
                // on.
                if (ds2.Tables[0].Rows[0]["fee_sffs"].ToString() == "周期性")
                {
                    if (AppStart.DataResp.Readdata("select * from wg_feermmx where user_id='" + sql_str(feeRec.user_id) + "' and fee_no='" + sql_str(feeRec.fee_no) + "'", ref ds3) == 1)
                    {
                        if (ds3.Tables[0].Rows[0]["fstatus"].ToString() == "1")
                        {
                            fee_zq = Basicfs.getint(ds3.Tables[0].Rows[0]["fee_zq"].ToString());
                            fee_zqdw = ds3.Tables[0].Rows[0]["fee_zqdw"].ToString();
                            s_fee_calgs = ds3.Tables[0].Rows[0]["fee_calgs"].ToString();
                            FEE_AREA = Basicfs.getdecimal(ds3.Tables[0].Rows[0]["FEE_AREA"].ToString());
                            FEE_PRICE = Basicfs.getdecimal(ds3.Tables[0].Rows[0]["FEE_PRICE"].ToString());
                            // When step pricing is on, a step table with at least two rows is
                            // required; the unit price box is hidden and the step label shown
                            // instead.
                            if (ds3.Tables[0].Rows[0]["wfs_stepstatus"].ToString() == "1")
                            {
                                ds_stepprice.Reset();
                                if (AppStart.DataResp.Readdata("select * from wg_stepsz where fee_no='" + sql_str(feeRec.fee_no) + "' order by step_id", ref ds_stepprice) > 1)
                                {
                                    is_step = true;
                                    t_fee_price.Visible = false;
                                    Lab_StepPrice.Visible = true;
                                }
                                else
                                {
                                    sMsg = "(基础收费项目)阶梯计费表不存在!";
                                    return (false);
                                }
                            }
                        }
                        else
                        {
                            sMsg = "房间收费项目设置为不收费!";
                            return (false);
                        }
                    }
                }
                else
                {
                    // Non-periodic items are locked into manual editing, so every change handler
                    // returns early and the amount is never recomputed.
                    cbx_ishand.Checked = true;
                    cbx_ishand.Enabled = false;
                }

                DataSet ds5 = new DataSet();
                // Room areas, floor and people count feed the style 05 formula in auto_calulate.
                if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sql_str(feeRec.user_id) + "'", ref ds5) == 1)
                {
                    build_area = Basicfs.getdecimal(ds5.Tables[0].Rows[0]["build_area"].ToString());
                    in_area = Basicfs.getdecimal(ds5.Tables[0].Rows[0]["in_area"].ToString());
                    floor_id = ds5.Tables[0].Rows[0]["floor_id"].ToString();
                    PEOPLE_NUM = Basicfs.getdecimal(ds5.Tables[0].Rows[0]["people_num"].ToString());
                }
                else
                {
                    sMsg = "房间信息不存在!";
                    return (false);
                }

                // For attached building fees the carport row's area replaces the room's
                // build_area.
                if (feeRec.fee_type == "附属建筑费用")
                {
                    DataSet ds6 = new DataSet();
                    if (AppStart.DataResp.Readdata("select * from T_carport where user_id='" + sql_str(feeRec.user_id) + "' and fee_no='" + sql_str(feeRec.fee_no) + "'", ref ds6) == 1)
                    {
                        build_area = Basicfs.getdecimal(ds6.Tables[0].Rows[0]["build_area"].ToString());
                    }
                    else
                    {
                        sMsg = "附属建筑不存在!";
                        return (false);
                    }
                }

                // The room and item cannot be changed, since the cycle settings and areas above
                // were loaded for them.
                user_id.Enabled = false;
                fee_no.Enabled = false;
                is_init = false;
                return (true);
            }
            catch (Exception e)
            {
                // Any exception, such as a missing column, is reported through sMsg with a false
                // result.
                sMsg = e.Message;
                return (false);
            }
        }

        /// <summary>
        /// Parses a floor text to a number: 12 gives 12, B3 gives -3 (B1 to B10 map to -1 to -10),
        /// and any other text, null included, gives 0.
        /// </summary>
        private int get_floor_id(String s_floor_id)
        {
            int ret = 0;
            try
            {
                ret = int.Parse(s_floor_id);
            }
            catch
            {
                if (s_floor_id == "B1")
                {
                    ret = -1;
                }
                else if (s_floor_id == "B2")
                {
                    ret = -2;
                }
                else if (s_floor_id == "B3")
                {
                    ret = -3;
                }
                else if (s_floor_id == "B4")
                {
                    ret = -4;
                }
                else if (s_floor_id == "B5")
                {
                    ret = -5;
                }
                else if (s_floor_id == "B6")
                {
                    ret = -6;
                }
                else if (s_floor_id == "B7")
                {
                    ret = -7;
                }
                else if (s_floor_id == "B8")
                {
                    ret = -8;
                }
                else if (s_floor_id == "B9")
                {
                    ret = -9;
                }
                else if (s_floor_id == "B10")
                {
                    ret = -10;
                }
                else
                {
                    ret = 0;
                }
            }
            return (ret);
        }

        /// <summary>
        /// Recomputes the ratio from the two dates, then the amount; skipped while filling or in
        /// manual mode.
        /// </summary>
        private void t_start_time_ValueChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            if (cbx_ishand.Checked) return;
            // Directly entered items keep the ratio typed in the box.
            if (feeRec.fee_style == "01")   //直接录入类型的费用项目
            {

            }
            else if ((feeRec.fee_style == "02") || (feeRec.fee_style == "03") || (feeRec.fee_style == "04") || (feeRec.fee_style == "05"))
            {
                if (fee_zqdw == "月")
                {
                    feeRec.fee_bl = Basicfs.getmonthnums(t_start_time.Value, t_end_time.Value);
                }
                else
                {
                    // Day-based cycles count both ends: dates ten days apart give TotalDays 10,
                    // plus 1 is 11, over fee_zq 1 gives 11.00.
                    TimeSpan ts1 = t_end_time.Value - t_start_time.Value;
                    feeRec.fee_bl = (decimal)ts1.TotalDays + 1;
                }
                // With a cycle of 3, a count of 6 gives a ratio of 2.00; the boxed text then
                // raises t_fee_bl_TextChanged, which also calls auto_calulate.
                feeRec.fee_bl = feeRec.fee_bl / (decimal)fee_zq;
                t_fee_bl.Text = feeRec.fee_bl.ToString("0.00");
            }
            auto_calulate();
        }

        /// <summary>
        /// Same ratio rule as the start date handler.
        /// </summary>
        private void t_end_time_ValueChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            if (cbx_ishand.Checked) return;
            if (feeRec.fee_style == "01")   //直接录入类型的费用项目
            {

            }
            else if ((feeRec.fee_style == "02") || (feeRec.fee_style == "03") || (feeRec.fee_style == "04") || (feeRec.fee_style == "05"))
            {
                if (fee_zqdw == "月")
                {
                    feeRec.fee_bl = Basicfs.getmonthnums(t_start_time.Value, t_end_time.Value);
                }
                else
                {
                    TimeSpan ts1 = t_end_time.Value - t_start_time.Value;
                    feeRec.fee_bl = (decimal)ts1.TotalDays + 1;
                }
                feeRec.fee_bl = feeRec.fee_bl / (decimal)fee_zq;
                t_fee_bl.Text = feeRec.fee_bl.ToString("0.00");
            }
            auto_calulate();
        }

        /// <summary>
        /// Prices the record from the boxes and stores the result in feeRec and t_fee_total,
        /// enabling save only for a positive amount.
        /// </summary>
        private void auto_calulate()
        {
            try
            {
                // Each of the five boxes must parse as a decimal; if any fails, nothing changes,
                // including the save button's state.
                decimal temp = decimal.Parse(t_this_num.Text);
            }
            catch
            {
                return;
            }

            try
            {
                decimal temp = decimal.Parse(t_last_num.Text);
            }
            catch
            {
                return;
            }
            try
            {
                decimal temp = decimal.Parse(t_fee_num.Text);
            }
            catch
            {
                return;
            }
            try
            {
                decimal temp = decimal.Parse(t_fee_price.Text);
            }
            catch
            {
                return;
            }
            try
            {
                decimal temp = decimal.Parse(t_fee_bl.Text);
            }
            catch
            {
                return;
            }

            try
            {
                decimal fee_num = 0.00M;
                decimal fee_total = 0.00M;
                decimal last_num = 0.00M;
                decimal fee_price = 0.000M;
                decimal this_num = 0.00M;
                decimal fee_bl = 100.00M;
                last_num = decimal.Parse(t_last_num.Text);
                this_num = decimal.Parse(t_this_num.Text);
                fee_bl = decimal.Parse(t_fee_bl.Text);
                // Style 01 derives the quantity from the two readings.
                if (feeRec.fee_style == "01")   //直接录入类型的费用项目
                {
                    // A reading that did not rise disables saving and leaves the total box as it
                    // was.
                    if (this_num > last_num)
                    {
                        fee_num = this_num - last_num;
                        if (!is_step)
                        {
                            // Example: readings 100 and 150 give 50; at price 1.20 and ratio 1.00
                            // the total is 60.00, rounded to cents with halves going up, so 0.125
                            // becomes 0.13.
                            fee_total = Math.Round(fee_num * decimal.Parse(t_fee_price.Text) * fee_bl, 2, MidpointRounding.AwayFromZero);
                        }
                        else
                        {
                            // Tiered pricing prices the quantity times the ratio from the step
                            // table, as the flat price above applies the ratio; the unit price
                            // box is not used.
                            fee_total = Basicfs.get_steptotal(fee_num * fee_bl, ds_stepprice);
                        }
                        // is_init stops the quantity box's own TextChanged from calling back into
                        // this method.
                        is_init = true;
                        t_fee_num.Text = fee_num.ToString("0.00");
                        is_init = false;
                    }
                    else
                    {
                        BN_OK.Enabled = false;
                        return;
                    }
                }
                else if ((feeRec.fee_style == "02") || (feeRec.fee_style == "03") || (feeRec.fee_style == "04"))
                {
                    // Styles 02 to 04 take the quantity as typed in its box.
                    fee_num = decimal.Parse(t_fee_num.Text);
                    fee_total = Math.Round(fee_num * decimal.Parse(t_fee_price.Text) * fee_bl, 2, MidpointRounding.AwayFromZero);
                }
                else if (feeRec.fee_style == "05")
                {
                    // Style 05 prices from the formula and room data, ignoring the quantity and
                    // price boxes; this total is not rounded.
                    fee_price = commonclass.cal_bycalgs(build_area, in_area, FEE_AREA, PEOPLE_NUM, get_floor_id(floor_id), s_fee_calgs, FEE_PRICE);
                    fee_total = fee_price * fee_bl;
                }
                t_fee_total.Text = fee_total.ToString("0.00");

                feeRec.fee_num = fee_num;
                feeRec.last_num = last_num;
                feeRec.this_num = this_num;
                feeRec.fee_price = fee_price;
                feeRec.fee_bl = fee_bl;
                feeRec.fee_total = fee_total;
                // Only the first ten characters of the text from GetTimeString are kept as the
                // date.
                feeRec.start_time = Basicfs.GetTimeString(t_start_time.Value).Substring(0, 10);
                feeRec.end_time = Basicfs.GetTimeString(t_end_time.Value).Substring(0, 10);
                feeRec.read_date = "";
                // Any other style leaves the total at 0, so saving is disabled.
                if (feeRec.fee_total > 0.00M)
                {
                    BN_OK.Enabled = true;
                }
                else
                {
                    BN_OK.Enabled = false;
                }
            }
            catch
            {
                BN_OK.Enabled = false;
                return;
            }
        }

        /// <summary>
        /// Readings only drive the amount for style 01; other styles ignore them.
        /// </summary>
        private void t_last_num_TextChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            if (cbx_ishand.Checked) return;
            if (feeRec.fee_style != "01") return;    //直接录入类型的费用项目
            auto_calulate();
        }

        private void t_this_num_TextChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            if (cbx_ishand.Checked) return;
            if (feeRec.fee_style != "01") return;     //直接录入类型的费用项目
            auto_calulate();
        }

        /// <summary>
        /// Quantity, ratio and price changes recompute for every style unless filling or in manual
        /// mode.
        /// </summary>
        private void t_fee_num_TextChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            if (cbx_ishand.Checked) return;
            auto_calulate();
        }

        private void t_fee_bl_TextChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            if (cbx_ishand.Checked) return;
            auto_calulate();
        }

        private void t_fee_price_TextChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            if (cbx_ishand.Checked) return;
            auto_calulate();
        }

        /// <summary>
        /// BN_OK carries DialogResult.OK, so the form closes on click unless a step sets
        /// DialogResult to None, which each failure path here does.
        /// </summary>
        private void BN_OK_Click(object sender, EventArgs e)
        {
            // Equal dates pass; only a start after the end is refused.
            if (t_start_time.Value > t_end_time.Value)
            {
                BN_OK.Enabled = false;
                MessageBox.Show("截止日期应大于起始日期!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DialogResult = DialogResult.None;
                return;
            }
            decimal d_fee_total;
            if (!decimal.TryParse(t_fee_total.Text, out d_fee_total) || d_fee_total <= 0.00M)
            {
                // In manual mode the button stays enabled so the user can correct the amount and
                // retry.
                BN_OK.Enabled = cbx_ishand.Checked;
                MessageBox.Show("金额应大于0!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DialogResult = DialogResult.None;
                return;
            }
            if (MessageBox.Show("确认保存当前收费记录吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
            {
                DialogResult = DialogResult.None;
                return;
            }
            try
            {
                // The saved numbers come from the boxes, so manual edits win over values
                // auto_calulate put in feeRec.
                feeRec.last_num = decimal.Parse(t_last_num.Text);
                feeRec.this_num = decimal.Parse(t_this_num.Text);
                feeRec.fee_num = decimal.Parse(t_fee_num.Text);
                feeRec.fee_price = decimal.Parse(t_fee_price.Text);
                feeRec.fee_bl = decimal.Parse(t_fee_bl.Text);
                feeRec.fee_total = decimal.Parse(t_fee_total.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("输入的数值格式不正确!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DialogResult = DialogResult.None;
                return;
            }
            feeRec.start_time = t_start_time.Value.ToString("yyyy-MM-dd");
            feeRec.end_time = t_end_time.Value.ToString("yyyy-MM-dd");
            feeRec.fee_note = t_fee_note.Text;
            // Numbers are written unquoted and the note passes through sql_str; the row is chosen
            // by fs_id.
            String sSql = "update wg_feerecs set "
                            + "last_num=" + feeRec.last_num + ", "
                            + "this_num=" + feeRec.this_num + ", "
                            + "fee_num=" + feeRec.fee_num + ", "
                            + "fee_price=" + feeRec.fee_price + ", "
                            + "fee_bl=" + feeRec.fee_bl + ", "
                            + "fee_total=" + feeRec.fee_total + ", "
                            + "start_time='" + feeRec.start_time + "', "
                            + "end_time='" + feeRec.end_time + "', "
                            + "fee_note='" + sql_str(feeRec.fee_note) + "' "
                            + "where fs_id='" + sql_str(feeRec.fs_id) + "'";
            // Anything other than one affected row counts as failure and keeps the dialog open.
            if (AppStart.DataResp.Execcommand(sSql) != 1)
            {
                MessageBox.Show("修改失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                DialogResult = DialogResult.None;
                return;
            }
            // Falling through leaves DialogResult OK, so the dialog closes and the caller sees a
            // saved change.
            return;
        }
    }
}
