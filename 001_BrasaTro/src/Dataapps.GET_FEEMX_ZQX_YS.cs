/*
 * Builds billing rows for one room and one fee item into two caller-supplied tables: a detail
 * table (dtfeemx) and a bill-list table (dtfeelist). It first copies that fee's existing records
 * from wg_feerecs into both tables, adding a late fee and an amount due to each. When the fee is
 * automatic and active, it then finds the next date to bill from, using the last copied record,
 * the fee's FEE_KSDATE and the latest REC_STATUS '3' record in wg_feerecs_his. From that date up
 * to an end date it computes new charges: one detail row per period plus one summary row for
 * monthly fees, or one combined row pair for day-based fees. Every value placed in SQL text or a
 * DataTable filter goes through EscapeSqlLiteral, and amounts are stored as strings.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace BrasaTro
{
    public partial class Dataapps
    {
        #region  自动生成費用單 新數據結構
        /// <summary>
        /// Doubles each single quote so a value can sit between quotes in the SQL text and
        /// DataTable filters built below. A null value becomes the empty string, so the query then
        /// compares against ''.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Both tables are passed by ref but only gain new rows, and their columns must already
        /// include every name written below. scalc_timestart and scalc_timeend are date strings
        /// where empty means no bound. The end is later narrowed by FEE_JSDATE or filled in
        /// automatically.
        /// </summary>
        public static void GET_FEEMX_ZQX_YS(autocreatefeerecconfig csconfig, roomitem rmconfig, rmfeeitem rmfeeconfig, string scalc_timestart, string scalc_timeend, ref DataTable dtfeelist, ref DataTable dtfeemx)
        {
            // vtc_to keeps the caller's end date for the query of existing records, because
            // scalc_timeend itself is rewritten further down.
            string vtc_to = scalc_timeend;
            // vT is today's date taken from a yyyy-MM-dd string, so it has no time part. The
            // monthly loop uses it to stop at a period that starts after today within the current
            // month.
            DateTime vT = Basicfs.getdatetime(DateTime.Now.ToString("yyyy-MM-dd"));
            if (rmfeeconfig.FEE_LASTSFDATE != "")
            {
                // Moves the last-charged date forward one day, e.g. the 31st of a month becomes
                // the 1st of the next; an empty value is left as it is.
                rmfeeconfig.FEE_LASTSFDATE = (Basicfs.getdatetime(rmfeeconfig.FEE_LASTSFDATE).AddDays(1)).ToString("yyyy-MM-dd");
            }
            DataSet vds = new DataSet();
            string s_sql = "";
            // When sysFeeshsfee is "1", only records with verify_status '1' are read; otherwise
            // verification is ignored. Both forms keep only REC_STATUS 0, 1 or 2 for this room and
            // fee number.
            if (csconfig.sysFeeshsfee == "1")
            {
                s_sql = "select * from wg_feerecs where REC_STATUS in('0', '1', '2') and verify_status='1' and user_id='" + EscapeSqlLiteral(rmconfig.RM_ID) + "' and FEE_NO='" + EscapeSqlLiteral(rmfeeconfig.FEE_NO) + "'";
            }
            else
            {
                s_sql = "select * from wg_feerecs where REC_STATUS in('0', '1', '2') and user_id='" + EscapeSqlLiteral(rmconfig.RM_ID) + "' and FEE_NO='" + EscapeSqlLiteral(rmfeeconfig.FEE_NO) + "'";
            }
            // An empty start or end date leaves that side of the range open; each given bound is
            // inserted as a quoted literal.
            if (scalc_timestart != "") s_sql += " and START_TIME>='" + EscapeSqlLiteral(scalc_timestart) + "'";
            if (vtc_to != "") s_sql += " and END_TIME<='" + EscapeSqlLiteral(vtc_to) + "'";
            // Ascending END_TIME matters: after the copy loop, the last row holds the latest end
            // date, from which the next billing date is derived.
            s_sql += " order by END_TIME asc";
            // The return value of Readdata is used as the row count of the first table in vds;
            // zero or less skips the copy entirely.
            int vres = AppStart.DataResp.Readdata(s_sql, ref vds);
            string nextdate = "";
            if (vres > 0)
            {
                for (int i = 0; i < vres; i++)
                {
                    // Each existing record becomes a detail row with LR_STATUS "1" and its own
                    // GUID-based listid. The copy added to the bill-list table below gets a
                    // different listid, while FS_ID carries the source record's id into both.
                    DataRow vdr = dtfeemx.NewRow();
                    vdr["listid"] = Basicfs.ToHexString(Guid.NewGuid().ToByteArray());
                    vdr["RM_ID"] = rmconfig.RM_ID;
                    vdr["FS_ID"] = vds.Tables[0].Rows[i]["FS_ID"].ToString();
                    vdr["LR_STATUS"] = "1";
                    vdr["REC_CLASS"] = "0";
                    vdr["FEE_NO"] = vds.Tables[0].Rows[i]["FEE_NO"].ToString();
                    vdr["FEE_NAME"] = vds.Tables[0].Rows[i]["FEE_NAME"].ToString();
                    vdr["START_TIME"] = vds.Tables[0].Rows[i]["START_TIME"].ToString();
                    vdr["END_TIME"] = vds.Tables[0].Rows[i]["END_TIME"].ToString();
                    // Quantity columns are parsed and rewritten with two decimals; ratio, price
                    // and total are copied as text.
                    vdr["LAST_NUM"] = Basicfs.getdecimal(vds.Tables[0].Rows[i]["LAST_NUM"].ToString()).ToString("0.00");
                    vdr["THIS_NUM"] = Basicfs.getdecimal(vds.Tables[0].Rows[i]["THIS_NUM"].ToString()).ToString("0.00");
                    vdr["FEE_NUM"] = Basicfs.getdecimal(vds.Tables[0].Rows[i]["FEE_NUM"].ToString()).ToString("0.00");
                    vdr["FEE_BL"] = vds.Tables[0].Rows[i]["FEE_BL"].ToString();
                    vdr["FEE_PRICE"] = vds.Tables[0].Rows[i]["FEE_PRICE"].ToString();
                    vdr["FEE_TOTAL"] = vds.Tables[0].Rows[i]["FEE_TOTAL"].ToString();
                    // FEE_ZNJSDATE takes the record's FEE_END, which is also the start date passed
                    // to the late-fee calculation below.
                    vdr["FEE_ZNJSDATE"] = vds.Tables[0].Rows[i]["FEE_END"].ToString();
                    decimal vsf = Basicfs.getdecimal(vds.Tables[0].Rows[i]["FEE_TOTAL"].ToString());
                    // The discount is fixed at zero in this path, so FEE_YOUHUI is written as 0.00
                    // with status "0".
                    decimal vsyh = 0.00M;
                    if (vsyh > 0.00M)
                    {
                        vdr["FEE_YOUHUI"] = vsyh.ToString("0.00");
                        vdr["FEE_YOUHUI_DJSTATUS"] = "1";
                    }
                    else
                    {
                        vdr["FEE_YOUHUI"] = "0.00";
                        vdr["FEE_YOUHUI_DJSTATUS"] = "0";
                    }

                    string EndTimeStr = vds.Tables[0].Rows[i]["FEE_END"].ToString();
                    decimal znjamt = 0.00M;
                    // A record with no FEE_END gets a zero late fee. Otherwise getznj works from
                    // FEE_END to today with the fee item's FEE_ZNJBL and the record total.
                    // getFeeTranlate then adjusts the result with FEE_DOTSIZE.
                    if (EndTimeStr == "")
                    {
                        vdr["FEE_ZNJ"] = "0.00";
                    }
                    else
                    {
                        znjamt = Basicfs.getznj(EndTimeStr, DateTime.Now.ToString("yyyy-MM-dd"),
                                rmfeeconfig.FEE_ZNJBL, vsf);
                        znjamt = commonclass.getFeeTranlate(rmfeeconfig.FEE_DOTSIZE, znjamt);
                        vdr["FEE_ZNJ"] = znjamt.ToString("0.00");
                    }

                    // Amount due is total minus discount plus late fee, e.g. a total of 100.00
                    // with a late fee of 1.50 gives FEE_SS 101.50.
                    decimal vssamt = vsf - vsyh + znjamt;
                    vdr["FEE_PARTAMOUNT"] = "0.00";
                    vdr["FEE_SS"] = vssamt.ToString("0.00");
                    vdr["FEE_NOTE"] = vds.Tables[0].Rows[i]["FEE_NOTE"].ToString();
                    dtfeemx.Rows.Add(vdr);
                    // dtfeemx
                    DataRow vdr2 = dtfeelist.NewRow();
                    // The same record is repeated into the bill-list table with the same late fee
                    // and amount due, so each existing record appears once in each table.
                    vdr2["listid"] = Basicfs.ToHexString(Guid.NewGuid().ToByteArray());
                    vdr2["RM_ID"] = rmconfig.RM_ID;
                    vdr2["FS_ID"] = vds.Tables[0].Rows[i]["FS_ID"].ToString();
                    vdr2["LR_STATUS"] = "1";
                    vdr2["REC_CLASS"] = "0";
                    vdr2["FEE_NO"] = vds.Tables[0].Rows[i]["FEE_NO"].ToString();
                    vdr2["FEE_NAME"] = vds.Tables[0].Rows[i]["FEE_NAME"].ToString();
                    vdr2["START_TIME"] = vds.Tables[0].Rows[i]["START_TIME"].ToString();
                    vdr2["END_TIME"] = vds.Tables[0].Rows[i]["END_TIME"].ToString();
                    vdr2["LAST_NUM"] = Basicfs.getdecimal(vds.Tables[0].Rows[i]["LAST_NUM"].ToString()).ToString("0.00");
                    vdr2["THIS_NUM"] = Basicfs.getdecimal(vds.Tables[0].Rows[i]["THIS_NUM"].ToString()).ToString("0.00");
                    vdr2["FEE_NUM"] = Basicfs.getdecimal(vds.Tables[0].Rows[i]["FEE_NUM"].ToString()).ToString("0.00");
                    vdr2["FEE_BL"] = vds.Tables[0].Rows[i]["FEE_BL"].ToString();
                    vdr2["FEE_PRICE"] = vds.Tables[0].Rows[i]["FEE_PRICE"].ToString();
                    vdr2["FEE_TOTAL"] = vds.Tables[0].Rows[i]["FEE_TOTAL"].ToString();
                    vdr2["FEE_ZNJ"] = znjamt.ToString("0.00");
                    if (vsyh > 0.00M)
                    {
                        vdr2["FEE_YOUHUI"] = vsyh.ToString("0.00");
                        vdr2["FEE_YOUHUI_DJSTATUS"] = "1";
                    }
                    else
                    {
                        vdr2["FEE_YOUHUI"] = "0.00";
                        vdr2["FEE_YOUHUI_DJSTATUS"] = "0";
                    }
                    vdr2["FEE_ZNJ"] = znjamt.ToString("0.00");
                    vdr2["FEE_PARTAMOUNT"] = "0.00";
                    vdr2["FEE_SS"] = vssamt.ToString("0.00");
                    vdr2["FEE_NOTE"] = vds.Tables[0].Rows[i]["FEE_NOTE"].ToString();
                    vdr2["FEE_ZNJSDATE"] = vds.Tables[0].Rows[i]["FEE_END"].ToString();
                    dtfeelist.Rows.Add(vdr2);
                    // dtfeelist
                }
                // nextdate starts as the day after the latest END_TIME among the copied records,
                // so new charges continue directly after them.
                nextdate = Basicfs.getdatetime(vds.Tables[0].Rows[vres - 1]["END_TIME"].ToString()).AddDays(1).ToString("yyyy-MM-dd");
            }
            // The steps below only generate new charges. FEE_STYLE "01", isauto "0" or a
            // FEE_STATUS other than "1" each end the method after the copy of existing records.
            if (rmfeeconfig.FEE_STYLE == "01") return;
            if (csconfig.isauto == "0") return;
            if (rmfeeconfig.FEE_STATUS != "1") return;
            // 预计下一笔生成日期
            if (nextdate == "")
            {
                // With no copied records, FEE_KSDATE is the starting point. With records,
                // FEE_KSDATE replaces the day after the last record only when it is later.
                if (rmfeeconfig.FEE_KSDATE != "")
                {
                    nextdate = rmfeeconfig.FEE_KSDATE;
                }
            }
            else
            {
                if (rmfeeconfig.FEE_KSDATE != "")
                {
                    if (Basicfs.getdatetime(nextdate) < Basicfs.getdatetime(rmfeeconfig.FEE_KSDATE))
                    {
                        nextdate = rmfeeconfig.FEE_KSDATE;
                    }
                }
            }

            DataSet vds2 = new DataSet();
            // Settled history also counts: the day after the latest END_TIME with REC_STATUS '3'
            // replaces nextdate when it is later or when nextdate is still empty. The aggregate
            // query yields one row, so a result of 1 is the normal case, and an empty value means
            // no such records.
            s_sql = "select max(END_TIME) as maxendtime from wg_feerecs_his where REC_STATUS='3' and user_id='" + EscapeSqlLiteral(rmconfig.RM_ID) + "' and FEE_NO='" + EscapeSqlLiteral(rmfeeconfig.FEE_NO) + "'";
            if (AppStart.DataResp.Readdata(s_sql, ref vds2) == 1)
            {
                string rmaxendtime = vds2.Tables[0].Rows[0][0].ToString();
                if (rmaxendtime != "")
                {
                    DateTime dttmp = (Basicfs.getdatetime(rmaxendtime)).AddDays(1);
                    if (nextdate != "")
                    {
                        if (dttmp > Basicfs.getdatetime(nextdate))
                        {
                            nextdate = dttmp.ToString("yyyy-MM-dd");
                        }
                    }
                    else
                    {
                        nextdate = dttmp.ToString("yyyy-MM-dd");
                    }
                }
            }
            // Without any starting date there is nothing to bill from.
            if (nextdate == "") return;
            if (rmfeeconfig.FEE_STYLE == "05")
            {
                // For style "05", the unit price is recomputed by cal_bycalgs from the room's
                // areas, head count and floor, the fee's area and FEE_CALGS, and the old
                // FEE_PRICE. The result replaces FEE_PRICE for every row built below.
                rmfeeconfig.FEE_PRICE = commonclass.cal_bycalgs(rmconfig.AREA_BULID, rmconfig.AREA_TAONEI,
                            rmfeeconfig.FEE_AREA, rmconfig.PEOPLE_NUM, Basicfs.getdecimal(rmconfig.FLOOR_ID), rmfeeconfig.FEE_CALGS, rmfeeconfig.FEE_PRICE);
            }
            // fee_zqn is the number of months or days per period, and is at least 1. When FEE_SFZQ
            // is above 1, it becomes the period length and fee_sum the number of base periods it
            // covers, e.g. FEE_ZQ 1 and FEE_SFZQ 3 give 3-month periods with fee_sum 3.
            int fee_zqn = Basicfs.getint(rmfeeconfig.FEE_ZQ);
            if (fee_zqn <= 0) fee_zqn = 1;
            decimal fee_sum = 1.00M;
            if (rmfeeconfig.FEE_SFZQ != "")
            {
                int fee_sfzqn = Basicfs.getint(rmfeeconfig.FEE_SFZQ);
                if (fee_sfzqn > 1)
                {
                    fee_sum = fee_sfzqn / fee_zqn;// fee_sum表示收费周期总算多少个计费周期
                    fee_zqn = fee_sfzqn;
                }
            }
            if (rmfeeconfig.FEE_JSDATE != "")
            {
                // The end date becomes the earlier of the caller's end and FEE_JSDATE; an empty
                // caller end takes FEE_JSDATE directly.
                if (scalc_timeend == "")
                {
                    scalc_timeend = rmfeeconfig.FEE_JSDATE;
                }
                else
                {
                    if (Basicfs.getdatetime(rmfeeconfig.FEE_JSDATE) < Basicfs.getdatetime(scalc_timeend))
                    {
                        scalc_timeend = rmfeeconfig.FEE_JSDATE;
                    }
                }
            }
            // 如果没有设置终止时间的话，那么我们就取他目前费务月份月末的值
            if (scalc_timeend == "" && csconfig.isauto != "0")
            {
                // With no end date yet, one is chosen automatically. If dtfeemx already holds a
                // row with this FEE_NO, including rows present before this call, the end is the
                // last day of the current month.
                DataRow[] er = dtfeemx.Select("FEE_NO='" + EscapeSqlLiteral(rmfeeconfig.FEE_NO) + "'");
                bool fndflag = false;
                if (er != null)
                {
                    if (er.Length >= 1)
                    {
                        fndflag = true;
                    }
                }
                DateTime tmp = DateTime.Now;
                // The first of the current month plus one month, minus one day, gives that month's
                // last day, e.g. any day in a 30-day month gives the 30th.
                tmp = Basicfs.getdatetime(tmp.ToString("yyyy-MM-01")).AddMonths(1);
                DateTime monthendtime = tmp.AddDays(-1);
                if (fndflag)
                {
                    scalc_timeend = monthendtime.ToString("yyyy-MM-dd");
                }
                else
                {
                    // Otherwise a monthly fee ends one full period after nextdate, but never
                    // before the current month end. For example, starting on the 1st of a month
                    // with 3-month periods, it ends on the last day of the month two months later.
                    if (rmfeeconfig.FEE_ZQDW == "月")
                    {
                        DateTime ci_t = Basicfs.getdatetime(nextdate).AddMonths(fee_zqn);
                        DateTime tmp_t = ci_t.AddDays(-1);
                        if (tmp_t < monthendtime)
                        {
                            scalc_timeend = monthendtime.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            scalc_timeend = tmp_t.ToString("yyyy-MM-dd");
                        }
                    }
                    else
                    {
                        // A day-based fee ends fee_zqn days after nextdate, less one, e.g. 30 days
                        // from the 1st ends on the 30th.
                        DateTime ci_t = Basicfs.getdatetime(nextdate).AddDays(fee_zqn);
                        ci_t = ci_t.AddDays(-1);
                        scalc_timeend = ci_t.ToString("yyyy-MM-dd");
                    }
                }
            }
            // A start after the end leaves nothing to bill.
            if (rmfeeconfig.FEE_ZQDW == "月")
            {
                if (Basicfs.getdatetime(nextdate) > Basicfs.getdatetime(scalc_timeend)) return;
            }
            else
            {
                if (Basicfs.getdatetime(nextdate) > Basicfs.getdatetime(scalc_timeend)) return;
            }
            // 可以開始計算費務
            decimal amt = 0.00M;
            // amt sums the period totals, and calls sums the period counts written as FEE_BL.
            // retoto keeps the end date of the last billed period, and startplus the start date
            // shown on the summary row.
            decimal sfc = 0.00M;
            decimal calls = 0.00M;
            string retoto = "";
            string startplus = nextdate;
            DateTime startdt = Basicfs.getdatetime(nextdate);
            // A caller start later than nextdate moves the billing start forward to it.
            if (scalc_timestart != "")
            {
                if (Basicfs.getdatetime(scalc_timestart) > Basicfs.getdatetime(nextdate))
                {
                    startplus = scalc_timestart;
                    nextdate = scalc_timestart;
                    startdt = Basicfs.getdatetime(scalc_timestart);
                }
            }
            DateTime vTc_to = Basicfs.getdatetime(scalc_timeend);
            // 新增计算结束时间点。
            DateTime tm_startc_to = DateTime.Now;
            if (scalc_timestart != "") tm_startc_to = Basicfs.getdatetime(scalc_timestart);
            // 月周期
            if (rmfeeconfig.FEE_ZQDW == "月")
            {
                // Each pass bills one period of fee_zqn months starting at nextdate, then moves
                // nextdate on by that many months.
                while (true)
                {
                    // DoEvents lets the Windows Forms message loop run between periods, so the
                    // window keeps responding during a long run.
                    System.Windows.Forms.Application.DoEvents();
                    // The loop stops once nextdate is on or after the end date, so a period
                    // starting on the end date itself is not billed.
                    if (Basicfs.getdatetime(nextdate) >= Basicfs.getdatetime(scalc_timeend))
                    {
                        break;
                    }
                    // Substring(0, 7) and Substring(0, 10) need dates of at least that length, as
                    // in the yyyy-MM-dd form. Within the end date's month, the loop also stops
                    // when the period starts after today and today is in that same month.
                    if (nextdate.Substring(0, 7) == scalc_timeend.Substring(0, 7))
                    {
                        if (Basicfs.getdatetime(nextdate) > Basicfs.getdatetime(scalc_timeend))
                        {
                            break;
                        }
                        else
                        {
                            if (vT.ToString("yyyy-MM") == nextdate.Substring(0, 7) && Basicfs.getdatetime(nextdate) > vT)
                            {
                                break;
                            }
                        }
                    }
                    // With a caller start, a period starting before it moves nextdate on one
                    // period and ends the loop. Otherwise startplus follows nextdate on every
                    // pass, so the summary row starts at the last billed period.
                    if (scalc_timestart != "")
                    {
                        // nextdate 小于指定计算开始时间.
                        if (Basicfs.getdatetime(nextdate) < tm_startc_to)
                        {
                            nextdate = Basicfs.getdatetime(nextdate).AddMonths(fee_zqn).ToString("yyyy-MM-dd");
                            break;
                        }
                        else
                        {
                            startplus = nextdate;
                        }
                    }
                    bool isjssjflag = false;
                    decimal fee_ci = fee_sum;
                    // fee_ci is the number of base periods billed in this pass, normally fee_sum.
                    // If the period would run past FEE_JSDATE, fee_ci becomes the month count from
                    // getmonthnums up to FEE_JSDATE, divided by FEE_ZQ (at least 1), and this pass
                    // is the last.
                    if (rmfeeconfig.FEE_JSDATE == "")
                    {
                        fee_ci = fee_sum;
                    }
                    else
                    {
                        DateTime fee_jsdt = Basicfs.getdatetime(rmfeeconfig.FEE_JSDATE);
                        DateTime feedt = Basicfs.getdatetime(nextdate.Substring(0, 10));
                        if (Basicfs.getdatetime(nextdate).AddMonths(fee_zqn).AddDays(-1) <= fee_jsdt)
                        {
                            fee_ci = fee_sum;
                        }
                        else
                        {
                            fee_ci = Basicfs.getmonthnums(feedt, fee_jsdt);
                            fee_ci /= Math.Max(Basicfs.getint(rmfeeconfig.FEE_ZQ), 1);
                            isjssjflag = true;
                        }
                    }
                    calls += fee_ci;
                    decimal feeamt = 0.00M;
                    decimal fee_bl = 0.00M;
                    decimal fee_sl = 0.00M;
                    // Styles "02" and "03" charge quantity times price times periods. The quantity
                    // is FEE_AREA when positive, or else AREA_BULID ("02") or AREA_TAONEI ("03").
                    // Styles "04" and "05" charge price times periods, e.g. area 80, price 1.50
                    // and fee_ci 3 give 360. Any other style leaves the amount at zero.
                    if (rmfeeconfig.FEE_STYLE == "02")
                    {
                        if (rmfeeconfig.FEE_AREA > 0.00M)
                        {
                            fee_sl = rmfeeconfig.FEE_AREA;
                        }
                        else
                        {
                            fee_sl = rmconfig.AREA_BULID;
                        }
                        feeamt = ((fee_sl) * (rmfeeconfig.FEE_PRICE) * fee_ci);
                    }
                    else if (rmfeeconfig.FEE_STYLE == "03")
                    {
                        if (rmfeeconfig.FEE_AREA > 0.00M)
                        {
                            fee_sl = rmfeeconfig.FEE_AREA;
                        }
                        else
                        {
                            fee_sl = rmconfig.AREA_TAONEI;
                        }
                        feeamt = ((fee_sl) * (rmfeeconfig.FEE_PRICE) * fee_ci);
                    }
                    else if (rmfeeconfig.FEE_STYLE == "04")
                    {
                        fee_sl = 0.00M;
                        feeamt = (rmfeeconfig.FEE_PRICE) * fee_ci;
                    }
                    else if (rmfeeconfig.FEE_STYLE == "05")
                    {
                        fee_sl = 0.00M;
                        feeamt = (rmfeeconfig.FEE_PRICE) * fee_ci;
                    }
                    fee_bl = fee_ci;
                    // Each period amount is passed through getysformatdata with CORP_FEEDOTSIZE
                    // before it is added to amt, so the summary total is a sum of formatted
                    // amounts.
                    feeamt = Basicfs.getysformatdata(csconfig.CORP_FEEDOTSIZE, feeamt);
                    amt += feeamt;

                    // Each billed period becomes a detail row with LR_STATUS "0" and an empty
                    // FS_ID. Its END_TIME is FEE_JSDATE for a period cut short, or otherwise the
                    // day before the next period starts.
                    DataRow vdr2 = dtfeemx.NewRow();
                    vdr2["listid"] = Basicfs.ToHexString(Guid.NewGuid().ToByteArray());
                    vdr2["RM_ID"] = rmconfig.RM_ID;
                    vdr2["FS_ID"] = "";
                    vdr2["LR_STATUS"] = "0";
                    vdr2["REC_CLASS"] = "0";
                    vdr2["FEE_NO"] = rmfeeconfig.FEE_NO;
                    vdr2["FEE_NAME"] = rmfeeconfig.FEE_NAME;
                    vdr2["START_TIME"] = nextdate.Substring(0, 10);
                    if (isjssjflag)
                    {
                        vdr2["END_TIME"] = rmfeeconfig.FEE_JSDATE;
                    }
                    else
                    {
                        vdr2["END_TIME"] = Basicfs.getdatetime(nextdate).AddMonths(fee_zqn).AddDays(-1).ToString("yyyy-MM-dd");
                    }
                    vdr2["FEE_NUM"] = fee_sl.ToString();
                    vdr2["LAST_NUM"] = "0.00";
                    vdr2["THIS_NUM"] = "0.00";
                    vdr2["FEE_BL"] = fee_ci.ToString("0.00");
                    vdr2["FEE_PRICE"] = rmfeeconfig.FEE_PRICE.ToString();
                    vdr2["FEE_TOTAL"] = feeamt.ToString();
                    vdr2["FEE_SS"] = feeamt.ToString();
                    vdr2["FEE_ZNJ"] = "0.00";
                    vdr2["FEE_YOUHUI"] = "0.00";
                    vdr2["FEE_PARTAMOUNT"] = "0.00";
                    vdr2["FEE_NOTE"] =rmfeeconfig.FEE_NOTE;
                    vdr2["FEE_YOUHUI_DJSTATUS"] = "0";
                    vdr2["FEE_ZNJSDATE"] = "";
                    // A zero amount adds no detail row, but nextdate and retoto still advance.
                    if (feeamt != 0.00M) dtfeemx.Rows.Add(vdr2);
                    // 结束时间
                    nextdate = Basicfs.getdatetime(nextdate).AddMonths(fee_zqn).ToString("yyyy-MM-dd");
                    retoto = vdr2["END_TIME"].ToString();
                    // After the period cut by FEE_JSDATE, nothing further is billed.
                    if (isjssjflag)
                    {
                        break;
                    }
                }
                // 生成費単
                DataRow vdr = dtfeelist.NewRow();
                // The monthly summary row spans startplus to retoto and carries the summed period
                // count in FEE_BL.
                vdr["listid"] = Basicfs.ToHexString(Guid.NewGuid().ToByteArray());
                vdr["RM_ID"] = rmconfig.RM_ID;
                vdr["FS_ID"] = "";
                vdr["LR_STATUS"] = "0";
                vdr["REC_CLASS"] = "0";
                vdr["FEE_NO"] = rmfeeconfig.FEE_NO;
                vdr["FEE_NAME"] = rmfeeconfig.FEE_NAME;
                vdr["START_TIME"] = startplus;
                vdr["END_TIME"] = retoto;
                vdr["LAST_NUM"] = "0.00";
                vdr["THIS_NUM"] = "0.00";
                if (rmfeeconfig.FEE_STYLE == "02")
                {
                    if (rmfeeconfig.FEE_AREA > 0.00M)
                    {
                        vdr["FEE_NUM"] = rmfeeconfig.FEE_AREA.ToString();
                    }
                    else
                    {
                        vdr["FEE_NUM"] = rmconfig.AREA_BULID.ToString();
                    }
                }
                else if (rmfeeconfig.FEE_STYLE == "03")
                {
                    if (rmfeeconfig.FEE_AREA > 0.00M)
                    {
                        vdr["FEE_NUM"] = rmfeeconfig.FEE_AREA.ToString();
                    }
                    else
                    {
                        vdr["FEE_NUM"] = rmconfig.AREA_TAONEI.ToString();
                    }
                }
                else
                {
                    // For styles other than "02" and "03", FEE_NUM is taken from sfc, which is
                    // 0.00 here.
                    vdr["FEE_NUM"] = sfc.ToString();
                }
                vdr["FEE_BL"] = calls.ToString();
                vdr["FEE_PRICE"] = rmfeeconfig.FEE_PRICE;
                // With cxmode "1", the summary total is replaced by one product of quantity,
                // summed periods and price, formatted once instead of per period. Any style not
                // listed gives 0 here.
                if (csconfig.cxmode == "1")
                {
                    decimal tmptmc = 0.0000M;
                    if (rmfeeconfig.FEE_STYLE == "02")
                    {
                        if (rmfeeconfig.FEE_AREA > 0.00M)
                        {
                            tmptmc = (rmfeeconfig.FEE_AREA) * (calls) * (rmfeeconfig.FEE_PRICE);
                        }
                        else
                        {
                            tmptmc = (rmconfig.AREA_BULID) * (calls) * (rmfeeconfig.FEE_PRICE);
                        }
                    }
                    else if (rmfeeconfig.FEE_STYLE == "03")
                    {
                        if (rmfeeconfig.FEE_AREA > 0.00M)
                        {
                            tmptmc = (rmfeeconfig.FEE_AREA) * (calls) * (rmfeeconfig.FEE_PRICE);
                        }
                        else
                        {
                            tmptmc = (rmconfig.AREA_TAONEI) * (calls) * (rmfeeconfig.FEE_PRICE);
                        }
                    }
                    else if (rmfeeconfig.FEE_STYLE == "04")
                    {
                        tmptmc = (calls)*(rmfeeconfig.FEE_PRICE);
                    }
                    else if (rmfeeconfig.FEE_STYLE == "05")
                    {
                        tmptmc = (calls)*(rmfeeconfig.FEE_PRICE);
                    }
                    amt = Basicfs.getysformatdata(csconfig.CORP_FEEDOTSIZE, tmptmc);
                }
                vdr["FEE_TOTAL"] = amt.ToString();
                vdr["FEE_ZNJ"] = "0.00";
                vdr["FEE_YOUHUI"] = "0.00";
                vdr["FEE_PARTAMOUNT"] = "0.00";
                vdr["FEE_SS"] = amt.ToString();
                vdr["FEE_NOTE"] =rmfeeconfig.FEE_NOTE;
                vdr["FEE_YOUHUI_DJSTATUS"] = "0";
                vdr["FEE_ZNJSDATE"] = "";
                // A zero total adds no summary row, even if detail rows were added.
                if (amt != 0.00M) dtfeelist.Rows.Add(vdr);
            }
            else
            {
                // Day-based fees are billed as one block. calls is the count of whole days from
                // the start to the earlier of the end date and FEE_JSDATE, with both ends
                // included, e.g. the 1st to the 30th gives 30.
                string tstart = ""; string tend = "";
                if (rmfeeconfig.FEE_JSDATE == "")
                {
                    TimeSpan vTS = vTc_to - startdt;
                    calls = ((int)vTS.TotalDays + 1);
                    tstart = startdt.ToString("yyyy-MM-dd");
                    tend = vTc_to.ToString("yyyy-MM-dd");
                }
                else
                {
                    DateTime fee_jsdt = Basicfs.getdatetime(rmfeeconfig.FEE_JSDATE);
                    if (fee_jsdt < vTc_to)
                    {
                        TimeSpan vTS = fee_jsdt - startdt;
                        calls = ((int)vTS.TotalDays + 1);
                        tstart = startdt.ToString("yyyy-MM-dd");
                        tend = fee_jsdt.ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        TimeSpan vTS = vTc_to - startdt;
                        calls = ((int)vTS.TotalDays + 1);
                        tstart = startdt.ToString("yyyy-MM-dd");
                        tend = vTc_to.ToString("yyyy-MM-dd");
                    }
                }
                // An empty FEE_ZQ is set to "1" on the fee item itself. A period length other than
                // 1 divides the day count, with 0 treated as 1, e.g. 30 days with FEE_ZQ 10 give
                // 3.
                if (rmfeeconfig.FEE_ZQ == "") rmfeeconfig.FEE_ZQ = "1";
                int tmplen = Basicfs.getint(rmfeeconfig.FEE_ZQ);
                if (tmplen != 1)
                {
                    if (tmplen == 0) tmplen = 1;
                    calls /= tmplen;
                }
                decimal feeamt = 0.00M;
                decimal feenum = 0.00M;
                // 自身在计算所谓的费用数量.......
                if (rmfeeconfig.FEE_STYLE == "02")
                {
                    if (rmfeeconfig.FEE_AREA > 0.00M)
                    {
                        feenum = rmfeeconfig.FEE_AREA;
                    }
                    else
                    {
                        feenum = rmconfig.AREA_BULID;
                    }
                    feeamt = ((feenum) * (rmfeeconfig.FEE_PRICE) * calls);
                }
                else if (rmfeeconfig.FEE_STYLE == "03")
                {
                    if (rmfeeconfig.FEE_AREA > 0.00M)
                    {
                        feenum = rmfeeconfig.FEE_AREA;
                    }
                    else
                    {
                        feenum = rmconfig.AREA_TAONEI;
                    }
                    feeamt = ((feenum) * (rmfeeconfig.FEE_PRICE) * calls);
                }
                else if (rmfeeconfig.FEE_STYLE == "04")
                {
                    feenum = 0.00M;
                    feeamt = (rmfeeconfig.FEE_PRICE) * calls;
                }
                else if (rmfeeconfig.FEE_STYLE == "05")
                {
                    feenum = 0.00M;
                    feeamt = (rmfeeconfig.FEE_PRICE) * calls;
                }
                // The formatted amount goes into a bill-list row and a detail row with the same
                // dates, count and totals. Each row is added only when the amount is non-zero.
                feeamt = Basicfs.getysformatdata(csconfig.CORP_FEEDOTSIZE, feeamt);
                DataRow vdr = dtfeelist.NewRow();
                vdr["listid"] = Basicfs.ToHexString(Guid.NewGuid().ToByteArray());
                vdr["RM_ID"] = rmconfig.RM_ID;
                vdr["FS_ID"] = "";
                vdr["LR_STATUS"] = "0";
                vdr["REC_CLASS"] = "0";
                vdr["FEE_NO"] = rmfeeconfig.FEE_NO;
                vdr["FEE_NAME"] = rmfeeconfig.FEE_NAME;
                vdr["START_TIME"] = tstart;
                vdr["END_TIME"] = tend;
                vdr["LAST_NUM"] = "0.00";
                vdr["THIS_NUM"] = "0.00";
                if (rmfeeconfig.FEE_STYLE == "02")
                {
                    if (rmfeeconfig.FEE_AREA > 0.00M)
                    {
                        vdr["FEE_NUM"] = rmfeeconfig.FEE_AREA.ToString();
                    }
                    else
                    {
                        vdr["FEE_NUM"] = rmconfig.AREA_BULID.ToString();
                    }
                }
                else if (rmfeeconfig.FEE_STYLE == "03")
                {
                    if (rmfeeconfig.FEE_AREA > 0.00M)
                    {
                        vdr["FEE_NUM"] = rmfeeconfig.FEE_AREA.ToString();
                    }
                    else
                    {
                        vdr["FEE_NUM"] = rmconfig.AREA_TAONEI.ToString();
                    }
                }
                else
                {
                    vdr["FEE_NUM"] = feenum.ToString();
                }
                vdr["FEE_BL"] = calls.ToString();
                vdr["FEE_PRICE"] = rmfeeconfig.FEE_PRICE;
                vdr["FEE_TOTAL"] = feeamt.ToString();
                vdr["FEE_ZNJ"] = "0.00";
                vdr["FEE_YOUHUI"] = "0.00";
                vdr["FEE_PARTAMOUNT"] = "0.00";
                vdr["FEE_SS"] = feeamt.ToString();
                vdr["FEE_NOTE"] = rmfeeconfig.FEE_NOTE;
                // This bill-list row sets no FEE_YOUHUI_DJSTATUS or FEE_ZNJSDATE, so those columns
                // keep whatever NewRow gave them, while the detail row below sets both.
                if (feeamt != 0.00M) dtfeelist.Rows.Add(vdr);
                DataRow vdr2 = dtfeemx.NewRow();
                vdr2["listid"] = Basicfs.ToHexString(Guid.NewGuid().ToByteArray());
                vdr2["RM_ID"] = rmconfig.RM_ID;
                vdr2["FS_ID"] = "";
                vdr2["LR_STATUS"] = "0";
                vdr2["REC_CLASS"] = "0";
                vdr2["FEE_NO"] = rmfeeconfig.FEE_NO;
                vdr2["FEE_NAME"] = rmfeeconfig.FEE_NAME;
                vdr2["START_TIME"] = tstart;
                vdr2["END_TIME"] = tend;
                vdr2["LAST_NUM"] = "0.00";
                vdr2["THIS_NUM"] = "0.00";
                if (rmfeeconfig.FEE_STYLE == "02")
                {
                    if (rmfeeconfig.FEE_AREA > 0.00M)
                    {
                        vdr2["FEE_NUM"] = rmfeeconfig.FEE_AREA.ToString();
                    }
                    else
                    {
                        vdr2["FEE_NUM"] = rmconfig.AREA_BULID.ToString();
                    }
                }
                else if (rmfeeconfig.FEE_STYLE == "03")
                {
                    if (rmfeeconfig.FEE_AREA > 0.00M)
                    {
                        vdr2["FEE_NUM"] = rmfeeconfig.FEE_AREA.ToString();
                    }
                    else
                    {
                        vdr2["FEE_NUM"] = rmconfig.AREA_TAONEI.ToString();
                    }
                }
                else
                {
                    vdr2["FEE_NUM"] = feenum.ToString();
                }
                vdr2["FEE_BL"] = calls.ToString();
                vdr2["FEE_PRICE"] = rmfeeconfig.FEE_PRICE;
                vdr2["FEE_TOTAL"] = feeamt.ToString();
                vdr2["FEE_ZNJ"] = "0.00";
                vdr2["FEE_YOUHUI"] = "0.00";
                vdr2["FEE_PARTAMOUNT"] = "0.00";
                vdr2["FEE_SS"] = feeamt.ToString();
                vdr2["FEE_NOTE"] =  rmfeeconfig.FEE_NOTE;
                vdr2["FEE_YOUHUI_DJSTATUS"] = "0";
                vdr2["FEE_ZNJSDATE"] = "";
                if (feeamt != 0.00M) dtfeemx.Rows.Add(vdr2);
            }
            return;
        }
        #endregion
    }
}
