/*
 * Builds pending fee rows for property units, and marks existing fee records as verified or
 * unverified from the grid. create_feerecs selects the units for a garden, one building or one
 * unit. For each periodic fee item it reads the unit's own fee setting and takes a start date from
 * getstarttime or from that setting. It then appends computed rows to the DataTable the caller
 * passes by ref, either one row per billing cycle or one row for the whole span. Problems with a
 * unit or an item go to addbatchaddmsg and the batch carries on. The two audit handlers check
 * every checked grid row first, then update wg_feerecs by fs_id and copy the new status into the
 * grid cells.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using XPTable.Models;

namespace BrasaTro
{
    public partial class frmysgl : DevComponents.DotNetBar.Office2007Form
    {
        private void BN_batchadd_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Rows are added to dtFEETable, so the caller's table must already have every column
        /// assigned below (GARD_ID through FEE_NOTE). FEE_LRMODE "0" gives one row per billing
        /// cycle; any other value gives one row for the whole span. CREATE_MODE picks the end date:
        /// "1" uses start plus FEE_NUM_total months, cut short at the unit's end date. "2" uses
        /// CREATE_ENDTIME, or the unit's end date if that is earlier. With any other CREATE_MODE
        /// the span is start plus FEE_NUM_total months with no cut. DATA_MODE "1" aligns cycles to
        /// calendar month ends.
        /// </summary>
        private void create_feerecs(string sGARD_ID, string sBuild_ID, string sRM_ID, string sFEE_NO, string FEE_NUM_total, string FEE_DW_total, string FEE_LRMODE, string DATA_MODE, string CREATE_MODE, string CREATE_ENDTIME, ref DataTable dtFEETable)
        {
            DataSet tDataSet = new DataSet();
            int x = 0;
            // A unit id takes precedence over the building id, because the unit query filters only
            // by garden and user_id. With both empty, every unit in the garden is read.
            if (sRM_ID == "")
            {
                if (sBuild_ID == "")
                {
                    x = AppStart.DataResp.Readdata("select * from wg_userinit where city_id='" + sqlvalue(sGARD_ID) + "'", ref tDataSet);
                }
                else
                {
                    x = AppStart.DataResp.Readdata("select * from wg_userinit where city_id='" + sqlvalue(sGARD_ID) + "' and build_id='" + sqlvalue(sBuild_ID) + "'", ref tDataSet);
                }
            }
            else
            {
                x = AppStart.DataResp.Readdata("select * from wg_userinit where city_id='" + sqlvalue(sGARD_ID) + "' and user_id='" + sqlvalue(sRM_ID) + "'", ref tDataSet);
            }
            // x is the number of unit rows read. With none, the method returns before showing
            // progress and leaves dtFEETable untouched.
            if (x < 1) return;
            decimal nYGD;
            // Percentage step per unit. For example, x = 4 gives 25, so the bar shows 0, 25, 50
            // and 75. The last position is set before the last unit is processed, so the loop
            // never shows 100.
            nYGD = 100.00m / (decimal)x;
            if (x > 1)
                AppStart.ShowWaitMsg("");
            for (int i = 0; i < x; i++)
            {
                // Lets the form repaint and handle input between units, because the whole batch
                // runs on the UI thread.
                Application.DoEvents();
                string ssName = "";
                string sSRVID = tDataSet.Tables[0].Rows[i]["RM_SRVID"].ToString();
                if (x > 1)
                {
                    int xpos;
                    xpos = (int)(nYGD * (decimal)i);
                    AppStart.ShowWaitPos(xpos);
                    System.Threading.Thread.Sleep(100);
                }
                // A unit whose RM_SRVID is "0" is reported as having no chargeable service and is
                // skipped with none of its fee items read.
                if (sSRVID == "0")
                {
                    addbatchaddmsg(tDataSet.Tables[0].Rows[i]["user_id"].ToString(), "", "无收费服务对象");
                    continue;
                }
                else
                {
                    ssName = tDataSet.Tables[0].Rows[i]["user_name"].ToString();
                    // The parameter is reused to hold the current unit's id. The unit query has
                    // already run, so overwriting it does not change which units are processed;
                    // every later message and row uses this value.
                    sRM_ID = tDataSet.Tables[0].Rows[i]["user_id"].ToString();
                    try
                    {
                        string sFEE_KSDATE;
                        string sFEE_JSDATE;
                        decimal BUILD_AREA;
                        decimal IN_AREA;
                        decimal people_num;
                        decimal FEE_AREA;
                        string sfloor_id;
                        string swglx_id;
                        sFEE_KSDATE = "";
                        sFEE_JSDATE = "";
                        // These amounts are the fallback quantities for the area-based styles and
                        // the inputs to the style "05" formula. FEE_AREA from the unit's fee
                        // setting overrides them when it is above zero.
                        BUILD_AREA = Basicfs.getdecimal(tDataSet.Tables[0].Rows[i]["BUILD_AREA"].ToString());
                        IN_AREA = Basicfs.getdecimal(tDataSet.Tables[0].Rows[i]["IN_AREA"].ToString());
                        people_num = Basicfs.getdecimal(tDataSet.Tables[0].Rows[i]["people_num"].ToString());
                        FEE_AREA = 0.00m;
                        sfloor_id = tDataSet.Tables[0].Rows[i]["floor_id"].ToString();
                        swglx_id = tDataSet.Tables[0].Rows[i]["wglx_id"].ToString();
                        DataSet tDataSetType = new DataSet ();
                        int xx = 0;
                        // With no fee number given, every periodic item of the two fee types is
                        // loaded in fee_no order, except catalogue style "01".
                        if (sFEE_NO == "")
                        {
                            xx = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_style<>'01' and fee_sffs='周期性' and fee_type in('普通费用', '附属建筑费用') order by fee_no", ref tDataSetType);
                        }
                        else
                        {
                            xx = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_no='" + sqlvalue(sFEE_NO) + "' and fee_style<>'01' and fee_sffs='周期性' and fee_type in('普通费用', '附属建筑费用') order by fee_no", ref tDataSetType);
                        }
                        // This continue belongs to the unit loop, so a missing fee item skips the
                        // rest of this unit, not just one item.
                        if (xx < 1)
                        {
                            addbatchaddmsg(sRM_ID, ssName, "收费项目不存在");
                            continue;
                        }
                        for (int i1 = 0; i1 < xx; i1++)
                        {
                            DataSet tDataSetMx = new DataSet();
                            BUILD_AREA = Basicfs.getdecimal(tDataSet.Tables[0].Rows[i]["BUILD_AREA"].ToString());
                            string sFEE_NO1 = "";
                            string sFEE_NAME = "";
                            string sFEE_DOTSIZE = "";
                            string sFEE_NOTE = "";
                            sFEE_NO1 = tDataSetType.Tables[0].Rows[i1]["FEE_NO"].ToString();
                            sFEE_NAME = tDataSetType.Tables[0].Rows[i1]["FEE_NAME"].ToString();
                            sFEE_DOTSIZE = tDataSetType.Tables[0].Rows[i1]["FEE_DOTSIZE"].ToString();
                            // The unit must have exactly one setting row for the item. A return of
                            // zero, or of more than one row, takes the else branch and the item is
                            // reported as not defined.
                            if (AppStart.DataResp.Readdata("select * from wg_feermmx where user_id='" + sqlvalue(sRM_ID) + "' and fee_no='" + sqlvalue(sFEE_NO1) + "'", ref tDataSetMx) == 1)
                            {
                                // Only fstatus "1" is charged; any other value skips this item for
                                // this unit.
                                if (tDataSetMx.Tables[0].Rows[0]["fstatus"].ToString() != "1")
                                {
                                    addbatchaddmsg(sRM_ID, ssName, sFEE_NAME + "设置为不收费");
                                    continue;
                                }
                                else
                                {
                                    // The unit's own start and end dates, stored as trimmed
                                    // strings. An empty string means "not set" in all the date
                                    // logic below.
                                    sFEE_KSDATE = tDataSetMx.Tables[0].Rows[0]["FEE_KSDATE"].ToString().Trim();
                                    sFEE_JSDATE = tDataSetMx.Tables[0].Rows[0]["FEE_JSDATE"].ToString().Trim();
                                    FEE_AREA = Basicfs.getdecimal(tDataSetMx.Tables[0].Rows[0]["FEE_AREA"].ToString().Trim());
                                    sFEE_NOTE = tDataSetMx.Tables[0].Rows[0]["feermmx_note"].ToString().Trim();
                                    // For an attached-building item of style "02", BUILD_AREA is
                                    // replaced by the linked area through the ref argument. The
                                    // unit's own building area is read again for each item.
                                    if (tDataSetMx.Tables[0].Rows[0]["feermmx_isfsjz"].ToString() == "1")
                                    {
                                        if (tDataSetMx.Tables[0].Rows[0]["fee_style"].ToString() == "02")
                                        {
                                            if (Dataapps.getfsjzbuildarea (sRM_ID, tDataSetMx.Tables[0].Rows[0]["feermmx_fsjzkey"].ToString(), ref BUILD_AREA) == false)
                                            {
                                                addbatchaddmsg(sRM_ID, ssName, sFEE_NAME + "车库面积未填写或填写异常");
                                                continue;
                                            }
                                        }
                                    }
                                    // The unit-level rounding setting replaces the catalogue value
                                    // read above and is passed to getFeeTranlate later.
                                    sFEE_DOTSIZE = tDataSetMx.Tables[0].Rows[0]["FEE_DOTSIZE"].ToString().Trim();
                                }
                            }
                            else
                            {
                                addbatchaddmsg(sRM_ID, ssName, sFEE_NAME + "未定义或设置收费项目");
                                continue;
                            }
                            // The name, type and style used from here on come from the unit's
                            // setting row, not from the catalogue row.
                            string sFEE_NAME1 = tDataSetMx.Tables[0].Rows[0]["FEE_NAME"].ToString();
                            string sFEE_TYPE = tDataSetMx.Tables[0].Rows[0]["FEE_TYPE"].ToString();
                            string sFEE_STYLE = tDataSetMx.Tables[0].Rows[0]["FEE_STYLE"].ToString();
                            decimal FEE_PRICE;
                            FEE_PRICE = Basicfs.getdecimal(tDataSetMx.Tables[0].Rows[0]["FEE_PRICE"].ToString());
                            string FEE_CALGS = tDataSetMx.Tables[0].Rows[0]["FEE_CALGS"].ToString();
                            int FEE_ZQ_I;
                            // FEE_ZQ is the cycle length and FEE_ZQDW its unit; only "月" (month)
                            // and, in the whole-span mode, "日" (day) are handled.
                            FEE_ZQ_I = Basicfs.getint(tDataSetMx.Tables[0].Rows[0]["FEE_ZQ"].ToString());
                            string FEE_ZQDW = tDataSetMx.Tables[0].Rows[0]["FEE_ZQDW"].ToString();
                            // Style "05" is exempt because its price is recomputed from a formula
                            // later; every other style with a zero price is skipped.
                            if (FEE_PRICE == 0.0000m && sFEE_STYLE != "05")
                            {
                                addbatchaddmsg(sRM_ID, ssName, sFEE_NAME1 + "设置单价为0");
                                continue;
                            }
                            // The unit-level style is checked again because it can differ from the
                            // catalogue style, which the item query already filters on. Style "01"
                            // items are reported as unable to create meter-reading records.
                            if (sFEE_STYLE == "01")
                            {
                                addbatchaddmsg(sRM_ID, ssName, sFEE_NAME1 + "不能自动创建抄表记录");
                                continue;
                            }

                            //判断应收开始时间  取得开始时间最大值
                            string starttimestr = "";
                            // An existing record makes the next charge start the day after the
                            // latest end_time, so repeated runs continue where earlier records
                            // stopped.
                            starttimestr = getstarttime(sRM_ID, sFEE_NO1);
                            // At least one of the two start sources must exist; otherwise the item
                            // is reported as having no start date.
                            if (starttimestr == "" && sFEE_KSDATE == "")
                            {
                                addbatchaddmsg(sRM_ID, ssName, sFEE_NAME1 + "开始收费日期未定义");
                                continue;
                            }
                            DateTime xksdate;
                            xksdate = System.DateTime.Now;
                            if (starttimestr == "")
                            {
                                xksdate = Basicfs.getdatetime(sFEE_KSDATE);
                            }
                            else
                            {
                                if (sFEE_KSDATE == "")
                                {
                                    xksdate = Basicfs.getdatetime(starttimestr);
                                }
                                else
                                {
                                    // With both sources present, the later date wins. For example,
                                    // if the last record ends on the 31st and the unit's start is
                                    // months earlier, charging resumes on the 1st of the next
                                    // month.
                                    if (Basicfs.getdatetime(starttimestr) >= Basicfs.getdatetime(sFEE_KSDATE))
                                    {
                                        xksdate = Basicfs.getdatetime(starttimestr);
                                    }
                                    else
                                    {
                                        xksdate = Basicfs.getdatetime(sFEE_KSDATE);
                                    }
                                }
                            }

#region 按周期分步录入
                            // Per-cycle mode: each pass of the loop below produces one row for one
                            // cycle of FEE_ZQ months.
                            if (FEE_LRMODE=="0")
                            {
                                DateTime xjsdate;
                                
                                xjsdate = System.DateTime.Now;

                                // For example, a start on the 1st with FEE_NUM_total 3 ends on the
                                // last day of the third month. A start on the 15th ends on the
                                // 14th three months later.
                                xjsdate = xksdate.AddMonths(Basicfs.getint(FEE_NUM_total));
                                xjsdate = xjsdate.AddDays(-1);

                                // Mode "1" only shortens the span: the unit's end date is used
                                // when it falls before the computed end.
                                if (CREATE_MODE == "1")
                                {
                                    if (sFEE_JSDATE != "")
                                    {
                                        DateTime xksdate2;
                                        xksdate2 = Basicfs.getdatetime(sFEE_JSDATE);
                                        if (xjsdate > xksdate2)
                                        {
                                            xjsdate = xksdate2;
                                        }
                                    }
                                }
                                else if (CREATE_MODE == "2")
                                {
                                    // Mode "2" replaces the computed end entirely, so the span can
                                    // be longer or shorter than FEE_NUM_total months. The earlier
                                    // of CREATE_ENDTIME and the unit's end date is used.
                                    if (sFEE_JSDATE == "")
                                    {
                                        xjsdate = Basicfs.getdatetime(CREATE_ENDTIME);
                                    }
                                    else
                                    {
                                        if (Basicfs.getdatetime(sFEE_JSDATE) < Basicfs.getdatetime(CREATE_ENDTIME))
                                        {
                                            xjsdate = Basicfs.getdatetime(sFEE_JSDATE);
                                        }
                                        else
                                        {
                                            xjsdate = Basicfs.getdatetime(CREATE_ENDTIME);
                                        }
                                    }
                                }
                                string feestarttime;
                                string feeendtime;
                                decimal fnum;
                                decimal fbl;
                                decimal famount;
                                DateTime dr;
                                // Each pass moves xksdate to the day after the row it just built.
                                // The loop ends once the start reaches the end, so a span where
                                // start equals end produces no row in this mode.
                                while (true)
                                {
                                    if (xksdate >= xjsdate)
                                    {
                                        break;
                                    }
                                    feestarttime = "";
                                    feeendtime = "";
                                    fnum = 0.00m;
                                    fbl = 1.00m;
                                    famount = 0.00m;
                                    feestarttime = xksdate.ToString("yyyy-MM-dd");
                                    if (FEE_ZQDW == "月")
                                    {
                                        fnum = 1.00m;
                                        fbl = 1.00m;
                                        // dr is the first day after a full cycle; if the cycle's
                                        // last day still fits in the span, a full cycle is
                                        // emitted.
                                        dr = xksdate.AddMonths(FEE_ZQ_I);
                                        if (dr.AddDays(-1) <= xjsdate)
                                        {
                                            dr = xksdate.AddMonths(FEE_ZQ_I);
                                            DateTime xjsdate2;
                                            xjsdate2 = dr.AddDays(-1);
                                            // With DATA_MODE "1" and a start that is not the 1st,
                                            // the first cycle is cut back to a month end. For
                                            // example, a start on the 15th with FEE_ZQ 1 would end
                                            // on the 14th of the next month. It is cut to the last
                                            // day of the starting month, so the next cycle begins
                                            // on the 1st.
                                            if (DATA_MODE == "1")
                                            {
                                                if (feestarttime.EndsWith("01") == false)
                                                {
                                                    dr = new DateTime(xjsdate2.Year, xjsdate2.Month, 1);
                                                    xjsdate2 = dr.AddDays(-1);
                                                }
                                                fbl = Basicfs.getmonthnums(xksdate, xjsdate2);
                                            }
                                            else
                                            {
                                                // Outside DATA_MODE "1" a full cycle counts as
                                                // exactly FEE_ZQ months.
                                                fbl = FEE_ZQ_I;
                                            }
                                            feeendtime = xjsdate2.ToString("yyyy-MM-dd");
                                            xksdate = xjsdate2.AddDays(1);
                                        }
                                        else
                                        {
                                            // The remaining span is shorter than a full cycle, so
                                            // a final short row runs to xjsdate and a warning
                                            // about a fractional month count is logged.
                                            fbl = Basicfs.getmonthnums(xksdate, xjsdate);
                                            feeendtime = xjsdate.ToString("yyyy-MM-dd");
                                            xksdate = xjsdate.AddDays(1);
                                            addbatchaddmsg(sRM_ID, ssName, sFEE_NAME1 + "间隔月份数有小数,请注意");
                                        }
                                    }
                                    else
                                    {
                                        // Day-based cycles are rejected in this mode; the break
                                        // leaves only this item's loop and the next item is
                                        // processed.
                                        addbatchaddmsg(sRM_ID, ssName, sFEE_NAME1 + "在-按收费周期分步录入-模式下不支持按日生成");
                                        break;
                                    }
                                    // Converts months into a fraction of one cycle. For example,
                                    // FEE_ZQ 3 with a full cycle gives 3 / 3 = 1. A FEE_ZQ of zero
                                    // throws here, and the outer catch then abandons the rest of
                                    // this unit.
                                    fbl = fbl / FEE_ZQ_I;
                                    // Quantity by style: "04" is a fixed charge of 1, "02" uses
                                    // building area and "03" uses inside area, each replaced by
                                    // FEE_AREA when above zero. For example, building area 100,
                                    // price 2 and fbl 1 give 200 before rounding. Any other style
                                    // leaves famount 0.
                                    if (sFEE_STYLE == "04")
                                    {
                                        fnum = 1.00m;
                                        famount = fnum * FEE_PRICE * fbl;
                                    }
                                    else if (sFEE_STYLE == "02")
                                    {
                                        if (FEE_AREA > 0.00m)
                                        {
                                            fnum = FEE_AREA;
                                        }
                                        else
                                        {
                                            fnum = BUILD_AREA;
                                        }
                                        famount = fnum * FEE_PRICE * fbl;
                                    }
                                    else if (sFEE_STYLE == "03")
                                    {
                                        if (FEE_AREA > 0.00m)
                                        {
                                            fnum = FEE_AREA;
                                        }
                                        else
                                        {
                                            fnum = IN_AREA;
                                        }
                                        famount = fnum * FEE_PRICE * fbl;
                                    }
                                    else if (sFEE_STYLE == "05")
                                    {
                                        fnum = 1.00m;
                                        // FEE_PRICE is overwritten by the formula result. The base
                                        // price is therefore read again from the setting row each
                                        // cycle, so a later cycle does not feed the previous
                                        // result back into the formula.
                                        FEE_PRICE = commonclass .cal_bycalgs(BUILD_AREA , IN_AREA , FEE_AREA , people_num , get_floor_id(sfloor_id),FEE_CALGS, Basicfs.getdecimal(tDataSetMx.Tables[0].Rows[0]["FEE_PRICE"].ToString()));
                                        famount = fnum * FEE_PRICE * fbl;
                                    }
                                    // Rounds the amount according to the unit's FEE_DOTSIZE
                                    // setting before the zero check and before storing it.
                                    famount = commonclass.getFeeTranlate(sFEE_DOTSIZE, famount);
                                    // xksdate has already moved past this cycle, so continue skips
                                    // only this row and the loop goes on with the next cycle.
                                    if (famount == 0)
                                    {
                                        addbatchaddmsg(sRM_ID, ssName, sFEE_NAME1 + "金额为0");
                                        continue;
                                    }
                                    // With month alignment and no unit end date, a cycle that does
                                    // not end on the last day of its month stops the loop without
                                    // adding a row. The trailing partial period is left for a
                                    // later run.
                                    if (DATA_MODE == "1" && sFEE_JSDATE == "")
                                    {
                                        DateTime cdate;
                                        cdate  = Basicfs.getdatetime(feeendtime);
                                        dr = new DateTime(cdate.Year, cdate.Month, 1);
                                        dr = dr.AddMonths(1);
                                        cdate = dr.AddDays(-1);
                                        string sdate;
                                        sdate = cdate.ToString("yyyy-MM-dd");
                                        // Characters 8–9 of a yyyy-MM-dd string are the day, so
                                        // this compares the cycle's end day with the month's last
                                        // day.
                                        if (feeendtime.Substring(8, 2) != sdate.Substring(8, 2))
                                        {
                                            break;
                                        }
                                    }
                                    DataRow dr1;
                                    dr1 = dtFEETable.NewRow();
                                    dr1["GARD_ID"] = sGARD_ID;
                                    dr1["RM_ID"] = sRM_ID;
                                    dr1["WGLX_ID"] = swglx_id;
                                    dr1["CUST_NAME"] = ssName;
                                    dr1["FEE_NO"] = sFEE_NO1;
                                    dr1["FEE_NAME"] = sFEE_NAME1;
                                    dr1["FEE_STYLE"] = sFEE_STYLE;
                                    dr1["FEE_TYPE"] = sFEE_TYPE;
                                    // The fee month is the year and month of the cycle's start,
                                    // for example a start on the 15th gives that month, not the
                                    // next one.
                                    dr1["FEE_MONTH"] = Basicfs.getdatetime(feestarttime).ToString("yyyyMM"); ;
                                    dr1["START_TIME"] = feestarttime;
                                    dr1["END_TIME"] = feeendtime;
                                    dr1["FEE_ZNJSDATE"] = "";
                                    dr1["FEE_NUM"] = fnum;
                                    dr1["FEE_BL"] = fbl;
                                    dr1["FEE_PRICE"] = FEE_PRICE;
                                    dr1["FEE_TOTAL"] = famount;
                                    dr1["FEE_NOTE"] = sFEE_NOTE;
                                    dtFEETable.Rows.Add(dr1);
                                    // AcceptChanges marks the new row as Unchanged, so the table
                                    // holds no pending Added rows once this method returns.
                                    dtFEETable.AcceptChanges();
                                }
                            }
#endregion
                            else
                            {
                                DateTime xjsdate;
                                decimal FEE_NUM_n;
                                // Whole-span mode: one row covers the entire span, and FEE_NUM_n
                                // holds its length in months.
                                xjsdate = xksdate.AddMonths(Basicfs.getint(FEE_NUM_total));
                                xjsdate = xjsdate.AddDays(-1);

                                FEE_NUM_n = Basicfs.getdecimal(FEE_NUM_total);
                                if (CREATE_MODE == "1")
                                {
                                    if (sFEE_JSDATE != "")
                                    {
                                        DateTime xksdate2;
                                        xksdate2 = Basicfs.getdatetime(sFEE_JSDATE);
                                        if (xjsdate > xksdate2)
                                        {
                                            xjsdate = xksdate2;
                                            // The month count is recomputed only when the unit's
                                            // end date actually shortens the span; otherwise
                                            // FEE_NUM_total is used as given.
                                            FEE_NUM_n = Basicfs.getmonthnums(xksdate, xjsdate);
                                        }
                                    }
                                }
                                else if (CREATE_MODE == "2")
                                {
                                    if (sFEE_JSDATE == "")
                                    {
                                        xjsdate = Basicfs.getdatetime(CREATE_ENDTIME);
                                    }
                                    else
                                    {
                                        if (Basicfs.getdatetime(sFEE_JSDATE) < Basicfs.getdatetime(CREATE_ENDTIME))
                                        {
                                            xjsdate = Basicfs.getdatetime(sFEE_JSDATE);
                                        }
                                        else
                                        {
                                            xjsdate = Basicfs.getdatetime(CREATE_ENDTIME);
                                        }
                                    }
                                    // In mode "2" the month count always comes from the final
                                    // dates, since the end no longer depends on FEE_NUM_total.
                                    FEE_NUM_n = Basicfs.getmonthnums(xksdate, xjsdate);
                                }
                                // Start equal to end is allowed here and gives a one-day row,
                                // unlike the per-cycle mode.
                                if (xjsdate < xksdate)
                                {
                                    addbatchaddmsg(sRM_ID, ssName, sFEE_NAME1 + "结束日期早于开始日期");
                                    continue;
                                }
                                //计算系数
                                string feestarttime;
                                string feeendtime;
                                decimal fnum;
                                decimal fbl;
                                decimal famount;
                                feestarttime = "";
                                feeendtime = "";
                                fnum = 0.00m;
                                fbl = 0.00m;
                                famount = 0.00m;
                                feestarttime = xksdate.ToString("yyyy-MM-dd");
                                feeendtime = xjsdate.ToString("yyyy-MM-dd");
                                
                                // For monthly items fbl is the number of cycles. For example, 6
                                // months with FEE_ZQ 3 gives fbl 2.
                                if (FEE_ZQDW == "月")
                                {
                                    fbl = FEE_NUM_n / FEE_ZQ_I;
                                }
                                else if (FEE_ZQDW == "日")
                                {
                                    // For daily items fbl is the inclusive day count and FEE_ZQ is
                                    // not applied. For example, an end 9 days after the start
                                    // gives 10, and start equal to end gives 1.
                                    if (feestarttime == feeendtime)
                                    {
                                        fbl = 1.00m;
                                    }
                                    else
                                    {
                                        TimeSpan xT1 = Basicfs.getdatetime(feeendtime) - Basicfs.getdatetime(feestarttime);
                                        fbl = (int)xT1.TotalDays + 1;
                                    }
                                }
                                else
                                {
                                    addbatchaddmsg(sRM_ID, ssName, sFEE_NAME1 + "只支持按月或按日计费的方式");
                                    continue;
                                }
                                // Same quantity rules as the per-cycle branch, applied once to the
                                // whole span.
                                if (sFEE_STYLE == "04")
                                {
                                    fnum = 1.00m;
                                    famount = fnum * FEE_PRICE * fbl;
                                }
                                else if (sFEE_STYLE == "02")
                                {
                                    if (FEE_AREA > 0.00m)
                                    {
                                        fnum = FEE_AREA;
                                    }
                                    else
                                    {
                                        fnum = BUILD_AREA;
                                    }
                                    famount = fnum * FEE_PRICE * fbl;
                                }
                                else if (sFEE_STYLE == "03")
                                {
                                    if (FEE_AREA > 0.00m)
                                    {
                                        fnum = FEE_AREA;
                                    }
                                    else
                                    {
                                        fnum = IN_AREA;
                                    }
                                    famount = fnum * FEE_PRICE * fbl;
                                }
                                else if (sFEE_STYLE == "05")
                                {
                                    fnum = 1.00m;
                                    FEE_PRICE = commonclass.cal_bycalgs(BUILD_AREA, IN_AREA, FEE_AREA, people_num, get_floor_id(sfloor_id), FEE_CALGS, Basicfs.getdecimal(tDataSetMx.Tables[0].Rows[0]["FEE_PRICE"].ToString()));
                                    famount = fnum * FEE_PRICE * fbl;
                                }
                                famount = commonclass.getFeeTranlate(sFEE_DOTSIZE, famount);
                                if (famount == 0)
                                {
                                    addbatchaddmsg(sRM_ID, ssName, sFEE_NAME1 + "金额计算为0");
                                    continue;
                                }
                                DataRow dr1;
                                dr1 = dtFEETable.NewRow();
                                dr1["GARD_ID"] = sGARD_ID;
                                dr1["RM_ID"] = sRM_ID;
                                dr1["WGLX_ID"] = swglx_id;
                                dr1["CUST_NAME"] = ssName;
                                dr1["FEE_NO"] = sFEE_NO1;
                                dr1["FEE_NAME"] = sFEE_NAME1;
                                dr1["FEE_STYLE"] = sFEE_STYLE;
                                dr1["FEE_TYPE"] =sFEE_TYPE;
                                // The fee month is left empty for whole-span rows because the row
                                // may cover several months.
                                dr1["FEE_MONTH"] = "";
                                dr1["START_TIME"] = feestarttime;
                                dr1["END_TIME"] = feeendtime;
                                dr1["FEE_ZNJSDATE"] = "";
                                dr1["FEE_NUM"] = fnum;
                                dr1["FEE_BL"] = fbl;
                                dr1["FEE_PRICE"] = FEE_PRICE;
                                dr1["FEE_TOTAL"] = famount;
                                dr1["FEE_NOTE"] = sFEE_NOTE;
                                dtFEETable.Rows.Add(dr1);
                                dtFEETable.AcceptChanges();
                            }
                        }
                    }
                    catch (System.Exception er)
                    {
                        // Any exception for a unit is reported and the unit's remaining fee items
                        // are skipped. Rows already added for it stay in dtFEETable.
                        addbatchaddmsg(sRM_ID, ssName, "生成费用处理异常!" + er.Message);
                        continue;
                    }
                }
            }
            return;
        }
        /// <summary>
        /// Turns a floor code into an integer for the style "05" formula. Numeric text parses
        /// directly, "B1" to "B10" become -1 to -10, and anything else, including an empty string,
        /// becomes 0.
        /// </summary>
        private int get_floor_id(string s_floor_id)
        {
            int retV_floor_id = 0;
            try
            {
                retV_floor_id = int.Parse(s_floor_id);
            }
            catch
            {
                if (s_floor_id == "B1")
                {
                    retV_floor_id = -1;
                }
                else if (s_floor_id == "B2")
                {
                    retV_floor_id = -2;
                }
                else if (s_floor_id == "B3")
                {
                    retV_floor_id = -3;
                }
                else if (s_floor_id == "B4")
                {
                    retV_floor_id = -4;
                }
                else if (s_floor_id == "B5")
                {
                    retV_floor_id = -5;
                }
                else if (s_floor_id == "B6")
                {
                    retV_floor_id = -6;
                }
                else if (s_floor_id == "B7")
                {
                    retV_floor_id = -7;
                }
                else if (s_floor_id == "B8")
                {
                    retV_floor_id = -8;
                }
                else if (s_floor_id == "B9")
                {
                    retV_floor_id = -9;
                }
                else if (s_floor_id == "B10")
                {
                    retV_floor_id = -10;
                }
                else
                {
                    retV_floor_id = 0;
                }
            }
            return retV_floor_id;
        }
        //根据用户ID,费用代码取得开始收费时间
        private string getstarttime(string sid, string fee_no)
        {
            string retV_str;
            retV_str = "";
           DataSet ds = new DataSet();
            // Looks in wg_feerecs first and falls back to wg_feerecs_his only when the query does
            // not return exactly one row. It returns the day after the latest end_time as
            // yyyy-MM-dd, or an empty string when neither table has a record.
            if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs where user_id='" + sqlvalue(sid) + "' and fee_no='" + sqlvalue(fee_no) + "' order by end_time desc", ref ds) == 1)
            {
                DateTime dt1;
                dt1 = Basicfs.getdatetime(ds.Tables[0].Rows[0]["end_time"].ToString());
                dt1 = dt1.AddDays(1);
                retV_str = dt1.ToString("yyyy-MM-dd");
            }
            else
            {
                // Reset empties the DataSet so the second read fills it from no tables, and
                // Tables[0] then refers to the second query's result.
                ds.Reset();
                if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs_his where user_id='" + sqlvalue(sid) + "' and fee_no='" + sqlvalue(fee_no) + "' order by end_time desc", ref ds) == 1)
                {
                    DateTime dt1;
                    dt1 = Basicfs.getdatetime(ds.Tables[0].Rows[0]["end_time"].ToString());
                    dt1 = dt1.AddDays(1);
                    retV_str = dt1.ToString("yyyy-MM-dd");
                }
            }
            return retV_str;
        }

        /// <summary>
        /// Marks the checked grid rows as verified. Every checked row is validated before any
        /// update, so one already-verified row cancels the whole operation with nothing written.
        /// </summary>
        private void BN_sh_Click(object sender, System.EventArgs e)
        {
            if (commonclass.IsHasSelected(table1, 1) == false)
            {
                MessageBox.Show("请先选中您要审核的收费记录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if ((MessageBox.Show("请注意,即将审核当前表格中选中行的所有记录,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel))
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在审核,请稍候...");
            AppStart.ShowWait();
            int cntx = 0;
            // Cell 1 is the check box and cell 11 the verify status; "1" means already verified.
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                if (table1.TableModel.Rows[i].Cells[1].Checked == true)
                {
                    if (table1.TableModel.Rows[i].Cells[11].Text == "1")
                    {
                        AddMsg("Ready");
                        AppStart.HideWait();
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show("所选项目已审核,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    ++cntx;
                }
            }
            // Reached only when no checked row was found, after the wait display has been shown,
            // so it must be hidden again before returning.
            if (cntx < 1)
            {
                AddMsg("Ready");
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("请选择后再审核!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Both audit buttons are disabled for the update loop and stay disabled afterwards.
            BN_sh.Enabled = false;
            BN_shback.Enabled = false;
            int cnt = 0;
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                if (table1.TableModel.Rows[i].Cells[1].Checked == true)
                {
                    string fsid;

                    // Cell 28 carries the record's fs_id, which keys the update.
                    fsid = table1.TableModel.Rows[i].Cells[28].Text;
                    string sSql;
                    sSql = string.Format("update wg_feerecs set verify_status='1', verify_time='{0}', verify_man='{1}' where fs_id='{2}'",
                       Basicfs.GetTimeString(), sqlvalue(AppStart.sLoginId), sqlvalue(fsid));
                    // The grid row is changed only when exactly one database row was updated.
                    // Other rows keep their check mark and old status, and they are not counted.
                    if (AppStart.DataResp.Execcommand(sSql) == 1)
                    {
                        table1.TableModel.Rows[i].Cells[11].Text = "1";
                        table1.TableModel.Rows[i].Cells[12].Text = "已审";
                        table1.TableModel.Rows[i].Cells[1].Checked = false;
                        table1.TableModel.Rows[i].ForeColor = Color.Blue;
                        cnt = cnt + 1;

                    }
                }
            }
            // Both buttons remain disabled after the loop.
            BN_sh.Enabled = false;
            BN_shback.Enabled = false;

            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
            if (cnt > 0)
            {
                MessageBox.Show("成功审核数:" + cnt.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Mirror of BN_sh_Click that sets verify_status back to "0". A checked row whose cell 11
        /// is "0" cancels everything before any update, and successful rows turn black and read
        /// "未审".
        /// </summary>
        private void BN_shback_Click(object sender, System.EventArgs e)
        {
            if (commonclass.IsHasSelected(table1, 1) == false)
            {
                MessageBox.Show("请先选中您要反审核的收费记录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if ((MessageBox.Show("请注意,即将反审核当前表格中选中行的所有记录,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel))
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在反审核,请稍候...");
            AppStart.ShowWait();

            int cntx = 0;
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                if (table1.TableModel.Rows[i].Cells[1].Checked == true)
                {
                    // A single unverified row among the checked ones stops the operation, so a
                    // mixed selection is never partly reversed.
                    if (table1.TableModel.Rows[i].Cells[11].Text == "0")
                    {
                        AddMsg("Ready");
                        AppStart.HideWait();
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show("所选项目未审核,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    cntx = cntx + 1;
                }
            }
            if (cntx < 1)
            {
                AddMsg("Ready");
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("请选择后再反审核!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            BN_sh.Enabled = false;
            BN_shback.Enabled = false;
            int cnt = 0;
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                if (table1.TableModel.Rows[i].Cells[1].Checked == true)
                {
                    string fsid;

                    fsid = table1.TableModel.Rows[i].Cells[28].Text;
                    string sSql;
                    sSql = string.Format("update wg_feerecs set verify_status='0', verify_time='{0}', verify_man='{1}' where fs_id='{2}'",
                       Basicfs.GetTimeString(), sqlvalue(AppStart.sLoginId), sqlvalue(fsid));
                    // As with verifying, only rows whose update affected exactly one record are
                    // changed in the grid and counted.
                    if (AppStart.DataResp.Execcommand(sSql) == 1)
                    {
                        table1.TableModel.Rows[i].Cells[11].Text = "0";
                        table1.TableModel.Rows[i].Cells[12].Text = "未审";
                        table1.TableModel.Rows[i].Cells[1].Checked = false;
                        table1.TableModel.Rows[i].ForeColor = Color.Black;
                        cnt = cnt + 1;

                    }
                }
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
            // The buttons are left disabled after reversing as well.
            BN_sh.Enabled = false;
            BN_shback.Enabled = false;
            if (cnt > 0)
            {
                MessageBox.Show("成功反审核数:" + cnt.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
