using System;
using System.Data;
using System.Data.Odbc;

namespace BrasaTro
{
    /// <summary>
    /// The rest of Dataapps: the members the screens call that the other six parts do not hold.
    /// New SQL binds its values as ? parameters.
    /// </summary>
    public partial class Dataapps
    {
        /// <summary>The last database error text a Dataapps call caught.</summary>
        public static string sErrMsg = "";

        #region 参数化访问
        /// <summary>
        /// Reads a query whose ? markers take values, in order (DataParam.Readdata).
        /// Returns the row count, or a negative number on failure (sErrMsg says why).
        /// </summary>
        private static int readdata_p(string ssql, ref DataSet ds, params object[] values)
        {
            int n = DataParam.Readdata(ssql, ref ds, values);
            // Only a result of exactly -1 copies the driver message into sErrMsg. Any other
            // result, including other negative values, leaves sErrMsg as it was.
            if (n == -1) sErrMsg = AppStart.DataResp.sMsg;
            return n;
        }

        private static DataOdbcParameter para(OdbcType otype, int size, object value)
        {
            DataOdbcParameter p = new DataOdbcParameter();
            p.Paraname = "?";
            p.ColumnOdbcType = otype;
            p.ColumnSize = size;
            // A null value is sent as "" rather than as a database NULL, so a null string argument
            // writes an empty string.
            p.ObjectValue = value ?? "";
            return p;
        }

        private static DataOdbcParameter vpara(string value)
        {
            // Every string bound through vpara is declared VarChar of size 200. A longer column
            // such as sms_note has to call para with its own size.
            return para(OdbcType.VarChar, 200, value);
        }

        /// <summary>Runs one statement with ? parameters; true when at least one row changed.</summary>
        private static bool exec_p(string ssql, params DataOdbcParameter[] paras)
        {
            int ret = AppStart.DataResp.Execcommand(ssql, paras);
            // A statement that changes no rows counts as a failure here. sErrMsg then takes
            // whatever message DataResp holds, even when no error was raised.
            if (ret < 1) sErrMsg = AppStart.DataResp.sMsg;
            return ret >= 1;
        }
        #endregion

        #region 房间/客户
        /// <summary>
        /// The estates (小区) the logged-in user may see, as a ready SQL list for "city_id in(...)":
        /// 'C01','C02'. A user with none gets '' so the lists stay empty instead of failing.
        /// </summary>
        public static string get_access_valid_cities()
        {
            DataSet ds = new DataSet();
            string slist = "";
            int n = readdata_p("select city_id from wg_logincity where user_id=? order by city_id", ref ds, AppStart.sLoginId);
            for (int i = 0; i < n; i++)
            {
                if (slist != "") slist += ",";
                // The list is pasted into SQL text, not bound, so each quote is doubled. For
                // example, O'K becomes 'O''K'.
                slist += "'" + ds.Tables[0].Rows[i]["city_id"].ToString().Replace("'", "''") + "'";
            }
            // Gives "city_id in('')" when the user has no estates. That matches no row, while
            // "in()" would be a syntax error.
            return slist == "" ? "''" : slist;
        }

        /// <summary>The customer name (user_name) of a room, or "" when the room is unknown.</summary>
        public static string get_username(DataOdbc DataResp, string suser_id)
        {
            DataSet ds = new DataSet();
            if (readdata_p("select user_name from wg_userinit where user_id=?", ref ds, suser_id) > 0)
                return ds.Tables[0].Rows[0]["user_name"].ToString();
            return "";
        }

        /// <summary>Loads a room's wg_userinit row into rec; false when there is no such room.</summary>
        public static bool loaduserinfo(string suser_id, ref UserRec rec)
        {
            DataSet ds = new DataSet();
            if (readdata_p("select * from wg_userinit where user_id=?", ref ds, suser_id) < 1) return false;
            // Only the first row is read if the id matches more than one.
            DataRow r = ds.Tables[0].Rows[0];
            rec.user_id = r["user_id"].ToString();
            rec.user_listid = r["user_listid"].ToString();
            rec.user_name = r["user_name"].ToString();
            rec.user_address = r["user_address"].ToString();
            rec.user_tel = r["user_tel"].ToString();
            rec.user_note = r["user_note"].ToString();
            rec.user_status = r["user_status"].ToString();
            rec.city_id = r["city_id"].ToString();
            rec.build_id = r["build_id"].ToString();
            rec.floor_id = r["floor_id"].ToString();
            rec.house_id = r["house_id"].ToString();
            rec.wglx_id = r["wglx_id"].ToString();
            rec.tryzero = Basicfs.getdecimal(r["tryzero"].ToString());
            rec.user_mobile = r["user_mobile"].ToString();
            rec.user_identifyid = r["user_identifyid"].ToString();
            rec.user_bankid = r["user_bankid"].ToString();
            rec.user_qq = r["user_qq"].ToString();
            rec.user_email = r["user_email"].ToString();
            rec.user_depart = r["user_depart"].ToString();
            rec.family_name = r["family_name"].ToString();
            rec.family_sex = r["family_sex"].ToString();
            rec.family_indentifyid = r["family_indentifyid"].ToString();
            rec.family_tel = r["family_tel"].ToString();
            rec.family_addr = r["family_addr"].ToString();
            rec.family_note = r["family_note"].ToString();
            rec.house_usage = r["house_usage"].ToString();
            rec.build_area = r["build_area"].ToString();
            rec.in_area = r["in_area"].ToString();
            rec.house_dyh = r["house_dyh"].ToString();
            rec.fee_ksdate = r["fee_ksdate"].ToString();
            rec.fee_jsdate = r["fee_jsdate"].ToString();
            rec.RM_SRVID = r["RM_SRVID"].ToString();
            rec.fee_jfdate = r["fee_jfdate"].ToString();
            rec.fee_zxdate = r["fee_zxdate"].ToString();
            rec.people_num = r["people_num"].ToString();
            return true;
        }

        /// <summary>
        /// The area of the room's attached building (车库 etc., T_carport of that fsjz class) for
        /// area-priced attached-building fees; false when the room has none or its area is not
        /// above zero.
        /// </summary>
        public static bool getfsjzbuildarea(string suser_id, string sfsjz_id, ref decimal build_area)
        {
            DataSet ds = new DataSet();
            if (readdata_p("select build_area from T_carport where user_id=? and fsjz_id=?", ref ds, suser_id, sfsjz_id) < 1) return false;
            decimal area = Basicfs.getdecimal(ds.Tables[0].Rows[0]["build_area"].ToString());
            // For an area of zero or below, build_area is left as the caller passed it.
            if (area <= 0.00M) return false;
            build_area = area;
            return true;
        }
        #endregion

        #region 应收费用
        // Reads a room row (wg_userinit) into the roomitem the fee calculation takes.
        internal static roomitem getroomitem(DataRow r)
        {
            roomitem rm = new roomitem();
            rm.RM_ID = r["user_id"].ToString();
            rm.AREA_BULID = Basicfs.getdecimal(r["build_area"].ToString());
            rm.AREA_TAONEI = Basicfs.getdecimal(r["in_area"].ToString());
            rm.FLOOR_ID = r["floor_id"].ToString();
            rm.PEOPLE_NUM = Basicfs.getdecimal(r["people_num"].ToString());
            return rm;
        }

        // Reads a room's fee-item setting row (wg_feermmx) into an rmfeeitem.
        internal static rmfeeitem getrmfeeitem(DataRow r)
        {
            rmfeeitem it = new rmfeeitem();
            it.FEE_NO = r["FEE_NO"].ToString();
            it.FEE_NAME = r["FEE_NAME"].ToString();
            it.FEE_TYPE = r["FEE_TYPE"].ToString();
            it.FEE_STYLE = r["FEE_STYLE"].ToString();
            it.FEE_SFFS = r["FEE_SFFS"].ToString();
            it.FEE_PRICE = Basicfs.getdecimal(r["FEE_PRICE"].ToString());
            it.FEE_STATUS = r["fstatus"].ToString();
            it.FEE_CALGS = r["FEE_CALGS"].ToString();
            it.FEE_ZQ = r["FEE_ZQ"].ToString();
            it.FEE_ZQDW = r["FEE_ZQDW"].ToString();
            it.FEE_KSDATE = r["FEE_KSDATE"].ToString();
            it.FEE_JSDATE = r["FEE_JSDATE"].ToString();
            it.FEE_LASTSFDATE = r["FEE_LASTSFDATE"].ToString();
            it.FEE_SFZQ = r["FEE_SFZQ"].ToString();
            it.FEE_LASTSFFPHID = r["FEE_LASTSFFPHID"].ToString();
            it.FEE_NOTE = r["feermmx_note"].ToString();
            it.FEE_ZNJBL = Basicfs.getdecimal(r["FEE_ZNJBL"].ToString());
            it.FEE_AREA = Basicfs.getdecimal(r["FEE_AREA"].ToString());
            it.FEE_DOTSIZE = r["FEE_DOTSIZE"].ToString();
            return it;
        }

        /// <summary>
        /// Unpaid one-off and temporary (一次性/临时性) charges of a room for one fee item: these are
        /// entered by hand, never generated, so only the recorded rows (with their late fee) are
        /// listed, as GET_FEEMX_ZQX_YS lists them for periodic items.
        /// </summary>
        public static void GET_FEEMX_LSX_YS(autocreatefeerecconfig csconfig, roomitem rmconfig, string sfee_no, string scalc_timestart, string scalc_timeend, ref DataTable dtfeelist, ref DataTable dtfeemx)
        {
            rmfeeitem it = new rmfeeitem();
            it.FEE_NO = sfee_no;
            DataSet ds = new DataSet();
            if (readdata_p("select * from wg_feeitem where fee_no=?", ref ds, sfee_no) > 0)
            {
                it.FEE_NAME = ds.Tables[0].Rows[0]["fee_name"].ToString();
                it.FEE_DOTSIZE = ds.Tables[0].Rows[0]["fee_dotsize"].ToString();
                it.FEE_ZNJBL = Basicfs.getdecimal(ds.Tables[0].Rows[0]["fee_znjbl"].ToString());
            }
            // Style "01" makes GET_FEEMX_ZQX_YS stop after listing the recorded rows.
            it.FEE_STYLE = "01";
            GET_FEEMX_ZQX_YS(csconfig, rmconfig, it, scalc_timestart, scalc_timeend, ref dtfeelist, ref dtfeemx);
        }

        /// <summary>
        /// Paid charges (history rows of receipts, REC_CLASS "1") of a room for one fee item in the
        /// period, paid up to spaytime_end ("" = any time), into both tables.
        /// </summary>
        public static void GET_FEEMX_YISHOU(string srm_id, string sfee_no, string scalc_timestart, string scalc_timeend, string spaytime_end, ref DataTable dtfeelist, ref DataTable dtfeemx)
        {
            string ssql = "select * from wg_feerecs_his where rec_status='3' and user_id=? and fee_no=?";
            System.Collections.Generic.List<object> vals = new System.Collections.Generic.List<object> { srm_id, sfee_no };
            // Each added condition appends its value to vals in the same order as its ? marker.
            // Reordering one without the other shifts every later binding.
            if (scalc_timestart != "") { ssql += " and start_time>=?"; vals.Add(scalc_timestart); }
            if (scalc_timeend != "") { ssql += " and end_time<=?"; vals.Add(scalc_timeend); }
            // The end-of-day time is appended so that every payment made on that day is counted,
            // not only those at its start.
            if (spaytime_end != "") { ssql += " and pay_time<=?"; vals.Add(spaytime_end + " 23:59:59"); }
            ssql += " order by end_time asc";
            DataSet ds = new DataSet();
            int n = readdata_p(ssql, ref ds, vals.ToArray());
            for (int i = 0; i < n; i++)
            {
                DataRow r = ds.Tables[0].Rows[i];
                // The same history row is written into both tables.
                foreach (DataTable dt in new DataTable[] { dtfeelist, dtfeemx })
                {
                    DataRow vdr = dt.NewRow();
                    // A fresh GUID is made on each pass, so the two copies of one charge get
                    // different listids.
                    vdr["listid"] = Basicfs.ToHexString(Guid.NewGuid().ToByteArray());
                    vdr["RM_ID"] = srm_id;
                    vdr["FS_ID"] = r["fs_id"].ToString();
                    vdr["LR_STATUS"] = "1";
                    vdr["REC_CLASS"] = "1";
                    vdr["FEE_NO"] = r["fee_no"].ToString();
                    vdr["FEE_NAME"] = r["fee_name"].ToString();
                    vdr["START_TIME"] = r["start_time"].ToString();
                    vdr["END_TIME"] = r["end_time"].ToString();
                    vdr["LAST_NUM"] = Basicfs.getdecimal(r["last_num"].ToString()).ToString("0.00");
                    vdr["THIS_NUM"] = Basicfs.getdecimal(r["this_num"].ToString()).ToString("0.00");
                    vdr["FEE_NUM"] = Basicfs.getdecimal(r["fee_num"].ToString()).ToString("0.00");
                    vdr["FEE_BL"] = r["fee_bl"].ToString();
                    vdr["FEE_PRICE"] = r["fee_price"].ToString();
                    vdr["FEE_TOTAL"] = r["fee_total"].ToString();
                    vdr["FEE_ZNJ"] = Basicfs.getdecimal(r["fee_zllater"].ToString()).ToString("0.00");
                    vdr["FEE_YOUHUI"] = Basicfs.getdecimal(r["fee_youhui"].ToString()).ToString("0.00");
                    // The discount flag is "1" only when the discount is above zero. A zero or
                    // negative discount gives "0".
                    vdr["FEE_YOUHUI_DJSTATUS"] = Basicfs.getdecimal(r["fee_youhui"].ToString()) > 0.00M ? "1" : "0";
                    vdr["FEE_PARTAMOUNT"] = "0.00";
                    vdr["FEE_SS"] = Basicfs.getdecimal(r["fee_ss"].ToString()).ToString("0.00");
                    vdr["FEE_NOTE"] = r["fee_note"].ToString();
                    vdr["FEE_ZNJSDATE"] = r["fee_end"].ToString();
                    // These three columns are filled only when the table has them. Every other
                    // column above must exist in both tables, or the assignment throws.
                    if (dt.Columns.Contains("PAY_MAN")) vdr["PAY_MAN"] = r["pay_man"].ToString();
                    if (dt.Columns.Contains("PAY_TIME")) vdr["PAY_TIME"] = r["pay_time"].ToString();
                    if (dt.Columns.Contains("FPH_ID")) vdr["FPH_ID"] = r["fph_id"].ToString();
                    dt.Rows.Add(vdr);
                }
            }
        }

        /// <summary>
        /// What a room owes.
        /// smode "random": every fee item set on the room, periodic ones (generated up to send_time
        /// when sfeedatasrc is "1" 自动生成, only recorded ones when "0" 手工录入) and the recorded
        /// one-off/temporary ones.
        /// smode "singlefeeno" with slb "lsx": one new one-off/temporary charge built from lsxitem.
        /// </summary>
        public static void getysbyuserid(string smode, string slb, string sfeedatasrc, string suser_id, string sfee_no, feezqxaddmode zqxmode, lsxfeeitem lsxitem, string send_time, ref DataTable dtfeelist, ref DataTable dtfeemx)
        {
            if (smode == "singlefeeno" && slb == "lsx")
            {
                foreach (DataTable dt in new DataTable[] { dtfeelist, dtfeemx })
                {
                    DataRow vdr = dt.NewRow();
                    vdr["listid"] = Basicfs.ToHexString(Guid.NewGuid().ToByteArray());
                    vdr["RM_ID"] = suser_id;
                    vdr["FS_ID"] = "";
                    vdr["LR_STATUS"] = "0";
                    vdr["REC_CLASS"] = "0";
                    vdr["FEE_NO"] = lsxitem.FEE_NO;
                    vdr["FEE_NAME"] = lsxitem.FEE_NAME;
                    vdr["START_TIME"] = lsxitem.FEE_DATE;
                    vdr["END_TIME"] = lsxitem.FEE_DATE_END;
                    vdr["LAST_NUM"] = "0.00";
                    vdr["THIS_NUM"] = "0.00";
                    vdr["FEE_NUM"] = lsxitem.FEE_NUM.ToString("0.00");
                    vdr["FEE_BL"] = "1.00";
                    vdr["FEE_PRICE"] = lsxitem.FEE_PRICE.ToString();
                    vdr["FEE_TOTAL"] = lsxitem.FEE_TOTAL.ToString("0.00");
                    vdr["FEE_ZNJ"] = "0.00";
                    vdr["FEE_YOUHUI"] = "0.00";
                    vdr["FEE_YOUHUI_DJSTATUS"] = "0";
                    vdr["FEE_PARTAMOUNT"] = "0.00";
                    vdr["FEE_SS"] = lsxitem.FEE_TOTAL.ToString("0.00");
                    vdr["FEE_NOTE"] = lsxitem.FEE_NOTE;
                    vdr["FEE_ZNJSDATE"] = "";
                    // The row is built for both tables but added only when the total is not zero,
                    // so a zero charge leaves both tables unchanged.
                    if (lsxitem.FEE_TOTAL != 0.00M) dt.Rows.Add(vdr);
                }
                // The one-off path never reads the database. It returns before the room lookup.
                return;
            }

            DataSet dsroom = new DataSet();
            // For an unknown room, both tables are left exactly as passed in.
            if (readdata_p("select * from wg_userinit where user_id=?", ref dsroom, suser_id) < 1) return;
            roomitem rm = getroomitem(dsroom.Tables[0].Rows[0]);

            string sfeeshsfee = "0";
            // The key starts as "0", and that value is passed on unless sys_key_read replaces it.
            sys_key_read("sysFeeshsfee", ref sfeeshsfee);
            autocreatefeerecconfig config = new autocreatefeerecconfig();
            config.sysFeeshsfee = sfeeshsfee;
            // isauto is set only for "0". Any other sfeedatasrc keeps whatever
            // autocreatefeerecconfig starts with.
            if (sfeedatasrc == "0") config.isauto = "0";

            DataSet dsitem = new DataSet();
            int n = readdata_p("select * from wg_feermmx where user_id=? and fstatus='1' order by fee_no", ref dsitem, suser_id);
            for (int i = 0; i < n; i++)
            {
                rmfeeitem it = getrmfeeitem(dsitem.Tables[0].Rows[i]);
                // One-off and temporary items are skipped here because the loop below lists them
                // from wg_feerecs.
                if (it.FEE_SFFS == "临时性" || it.FEE_SFFS == "一次性") continue;
                // config is shared by every item, so the decimal size is reset before each call.
                config.CORP_FEEDOTSIZE = commonclass.getdotsize(it.FEE_DOTSIZE);
                GET_FEEMX_ZQX_YS(config, rm, it, "", send_time, ref dtfeelist, ref dtfeemx);
            }

            DataSet dslsx = new DataSet();
            // distinct gives each one-off or temporary fee number once, however many recorded rows
            // it has with REC_STATUS 0, 1 or 2.
            n = readdata_p("select distinct FEE_NO from wg_feerecs where REC_STATUS in('0', '1', '2') and user_id=? and FEE_SFFS in('临时性', '一次性')", ref dslsx, suser_id);
            for (int i = 0; i < n; i++)
            {
                GET_FEEMX_LSX_YS(config, rm, dslsx.Tables[0].Rows[i][0].ToString(), "", send_time, ref dtfeelist, ref dtfeemx);
            }
        }

        /// <summary>
        /// Records on the receipt (wg_feefph) the room's prepayment balance (预收款余额) as it stands
        /// after that receipt was saved.
        /// </summary>
        public static void SET_FEEYSKYE_BYFPHID(string suser_id, string sfph_id)
        {
            // The balance is read before the update runs, and it is bound as Decimal with size 0.
            // A failed update only sets sErrMsg.
            exec_p("update wg_feefph set fee_yskye=? where fph_id=?",
                para(OdbcType.Decimal, 0, getprefee(suser_id)), vpara(sfph_id));
        }

        /// <summary>
        /// Sets each fee item of a room (wg_feermmx) to the end date and receipt of its latest
        /// paid history row, or clears them when none is left (after a refund or a deleted
        /// receipt).
        /// </summary>
        public static void SET_RMFEENO_AUTO(string suser_id)
        {
            DataSet ds = new DataSet();
            // distinct handles each fee number once, even when the room has several wg_feermmx
            // rows for it.
            int n = readdata_p("select distinct fee_no from wg_feermmx where user_id=?", ref ds, suser_id);
            for (int i = 0; i < n; i++)
            {
                string sfee_no = ds.Tables[0].Rows[i]["fee_no"].ToString();
                DataSet dsh = new DataSet();
                string send = "", sfph = "";
                // This query has no rec_status filter, so the latest history row of any status
                // decides the result. With the descending order, row 0 has the latest end_time.
                if (readdata_p("select end_time, fph_id from wg_feerecs_his where user_id=? and fee_no=? order by end_time desc", ref dsh, suser_id, sfee_no) > 0)
                {
                    send = dsh.Tables[0].Rows[0]["end_time"].ToString();
                    sfph = dsh.Tables[0].Rows[0]["fph_id"].ToString();
                }
                // The result is not checked. A failed update neither sets sErrMsg nor stops the
                // loop. A fee item with no history gets both fields set to "".
                AppStart.DataResp.Execcommand("update wg_feermmx set FEE_LASTSFDATE=?, FEE_LASTSFFPHID=? where user_id=? and fee_no=?",
                    new DataOdbcParameter[] { vpara(send), vpara(sfph), vpara(suser_id), vpara(sfee_no) });
            }
        }

        /// <summary>
        /// Ids for the automatic prepayment-deduction flow events (transfer and bank sheet), made
        /// like the flow's other ids (yscx_id) from new GUIDs.
        /// </summary>
        public static void autocreatefeeno_yushou(ref string sFTrunSheetNo, ref string sFbankSheetNo)
        {
            // Guid.ToString() gives the 36-character hyphenated form.
            sFTrunSheetNo = Guid.NewGuid().ToString();
            sFbankSheetNo = Guid.NewGuid().ToString();
        }
        #endregion

        #region 换表
        /// <summary>
        /// A meter change (换表) in one transaction: the change row (wg_pubsetChange), the old
        /// meter's last charge (the fee record fr, in wg_feerecs) and the meter itself, which takes
        /// the new meter's number and starts again from its first reading on the change date.
        /// </summary>
        public static bool pubsetChange_Add(FeeRec fr, string suser_id, string snew_read, string psc_id, string psc_oldpsid, string psc_newpsid,
            string psc_quanread, string psc_dqread, string psc_oldbl, string sfee_price, string sfee_num, string sfee_total,
            string psc_chgdate, string psc_creatime, string psc_ischage, string rp_id)
        {
            if (!AppStart.DataResp.CreateDataSource()) return false;
            OdbcCommand cmd = AppStart.DataResp.odbcconnection.CreateCommand();
            // All three statements share this transaction. A failure in any of them rolls back the
            // change row, the charge and the meter update together.
            OdbcTransaction tran = AppStart.DataResp.odbcconnection.BeginTransaction();
            cmd.Transaction = tran;
            try
            {
                // ODBC binds ? markers by position. The @ names are ignored, so the Add calls must
                // stay in the same order as the column list.
                cmd.CommandText = "insert into wg_pubsetChange(psc_id, ps_id, psc_qd, psc_zd, psc_bl, psc_price, psc_num, psc_total, psc_newread, psc_date, psc_creatime, psc_status, psc_loginid, rp_id) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                cmd.Parameters.Add("@psc_id", OdbcType.VarChar, 20).Value = psc_id;
                cmd.Parameters.Add("@ps_id", OdbcType.VarChar, 50).Value = psc_oldpsid;
                cmd.Parameters.Add("@psc_qd", OdbcType.Decimal).Value = Basicfs.getdecimal(psc_quanread);
                cmd.Parameters.Add("@psc_zd", OdbcType.Decimal).Value = Basicfs.getdecimal(psc_dqread);
                cmd.Parameters.Add("@psc_bl", OdbcType.Decimal).Value = Basicfs.getdecimal(psc_oldbl);
                cmd.Parameters.Add("@psc_price", OdbcType.Decimal).Value = Basicfs.getdecimal(sfee_price);
                cmd.Parameters.Add("@psc_num", OdbcType.Decimal).Value = Basicfs.getdecimal(sfee_num);
                cmd.Parameters.Add("@psc_total", OdbcType.Decimal).Value = Basicfs.getdecimal(sfee_total);
                cmd.Parameters.Add("@psc_newread", OdbcType.Decimal).Value = Basicfs.getdecimal(snew_read);
                cmd.Parameters.Add("@psc_date", OdbcType.VarChar, 20).Value = psc_chgdate;
                cmd.Parameters.Add("@psc_creatime", OdbcType.VarChar, 20).Value = psc_creatime;
                cmd.Parameters.Add("@psc_status", OdbcType.VarChar, 20).Value = psc_ischage;
                cmd.Parameters.Add("@psc_loginid", OdbcType.VarChar, 20).Value = AppStart.sLoginId;
                cmd.Parameters.Add("@rp_id", OdbcType.VarChar, 50).Value = rp_id;
                // Zero rows inserted jumps to the rollback without setting sErrMsg, so the caller
                // sees the previous message.
                if (cmd.ExecuteNonQuery() < 1) goto l_err;

                // Parameters are cleared before each new statement. Otherwise the positional list
                // would keep the earlier statement's values.
                cmd.Parameters.Clear();
                cmd.CommandText = "insert into wg_feerecs(fs_id, rp_id, wglx_id, fee_no, start_time, end_time, fee_name, fee_style, fee_type, rec_status, user_id, create_time, create_man, last_num, this_num, fee_price, fee_num, fee_bl, fee_total, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status, fee_note, fee_sffs) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                cmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20).Value = fr.fs_id;
                cmd.Parameters.Add("@rp_id", OdbcType.VarChar, 20).Value = fr.rp_id;
                cmd.Parameters.Add("@wglx_id", OdbcType.VarChar, 20).Value = fr.wglx_id;
                cmd.Parameters.Add("@fee_no", OdbcType.VarChar, 50).Value = fr.fee_no;
                cmd.Parameters.Add("@start_time", OdbcType.VarChar, 20).Value = fr.start_time;
                cmd.Parameters.Add("@end_time", OdbcType.VarChar, 20).Value = fr.end_time;
                cmd.Parameters.Add("@fee_name", OdbcType.VarChar, 50).Value = fr.fee_name;
                cmd.Parameters.Add("@fee_style", OdbcType.VarChar, 20).Value = fr.fee_style;
                cmd.Parameters.Add("@fee_type", OdbcType.VarChar, 20).Value = fr.fee_type;
                cmd.Parameters.Add("@rec_status", OdbcType.VarChar, 20).Value = fr.rec_status;
                cmd.Parameters.Add("@user_id", OdbcType.VarChar, 20).Value = fr.user_id;
                cmd.Parameters.Add("@create_time", OdbcType.VarChar, 20).Value = fr.create_time;
                cmd.Parameters.Add("@create_man", OdbcType.VarChar, 20).Value = fr.create_man;
                cmd.Parameters.Add("@last_num", OdbcType.Decimal).Value = fr.last_num;
                cmd.Parameters.Add("@this_num", OdbcType.Decimal).Value = fr.this_num;
                cmd.Parameters.Add("@fee_price", OdbcType.Decimal).Value = fr.fee_price;
                cmd.Parameters.Add("@fee_num", OdbcType.Decimal).Value = fr.fee_num;
                cmd.Parameters.Add("@fee_bl", OdbcType.Decimal).Value = fr.fee_bl;
                cmd.Parameters.Add("@fee_total", OdbcType.Decimal).Value = fr.fee_total;
                cmd.Parameters.Add("@fee_start", OdbcType.VarChar, 20).Value = fr.fee_start;
                cmd.Parameters.Add("@fee_end", OdbcType.VarChar, 20).Value = fr.fee_end;
                cmd.Parameters.Add("@fee_zllater", OdbcType.Decimal).Value = fr.fee_zllater;
                cmd.Parameters.Add("@ps_id", OdbcType.VarChar, 20).Value = fr.ps_id;
                cmd.Parameters.Add("@read_date", OdbcType.VarChar, 20).Value = fr.read_date;
                cmd.Parameters.Add("@change_status", OdbcType.VarChar, 2).Value = fr.change_status;
                cmd.Parameters.Add("@fee_note", OdbcType.VarChar, 50).Value = fr.fee_note;
                cmd.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20).Value = fr.fee_sffs;
                if (cmd.ExecuteNonQuery() < 1) goto l_err;

                cmd.Parameters.Clear();
                cmd.CommandText = "update wg_pubset set ps_setid=?, ps_read=?, ps_lastread=?, ps_thisread=?, ps_thisreadtime=? where ps_id=? and user_id=?";
                cmd.Parameters.Add("@ps_setid", OdbcType.VarChar, 20).Value = psc_newpsid;
                // Base, last and this reading all take the new meter's first reading. The next
                // charge on this meter therefore starts from it.
                cmd.Parameters.Add("@ps_read", OdbcType.VarChar, 10).Value = snew_read;
                cmd.Parameters.Add("@ps_lastread", OdbcType.VarChar, 20).Value = snew_read;
                cmd.Parameters.Add("@ps_thisread", OdbcType.VarChar, 20).Value = snew_read;
                cmd.Parameters.Add("@ps_thisreadtime", OdbcType.VarChar, 20).Value = psc_chgdate;
                cmd.Parameters.Add("@ps_id", OdbcType.VarChar, 20).Value = psc_oldpsid;
                cmd.Parameters.Add("@user_id", OdbcType.VarChar, 20).Value = suser_id;
                // The update matches both ps_id and user_id. A meter that does not belong to
                // suser_id updates nothing and the whole change is rolled back.
                if (cmd.ExecuteNonQuery() < 1) goto l_err;

                tran.Commit();
                return true;
            }
            catch (Exception e)
            {
                // After an exception, control falls through to l_err, so the transaction is rolled
                // back here as well.
                sErrMsg = e.Message;
            }
        l_err:
            tran.Rollback();
            return false;
        }
        #endregion

        #region 短信
        /// <summary>Queues one outgoing SMS (wg_smshis); an empty sms_id gets the next serial.</summary>
        public static bool SMSRec_Add(SMSRec rec)
        {
            // A caller-supplied sms_id is used as given. Only an empty one draws a serial.
            if (rec.sms_id == "")
            {
                string seq = "";
                // If no serial can be drawn, nothing is inserted and sErrMsg is not set.
                if (!getsequence("wg_smshis", ref seq)) return false;
                rec.sms_id = seq;
            }
            return exec_p("insert into wg_smshis(sms_id, sms_classid, sms_distinctid, sms_loginid, sms_note, sms_createtime, sms_sendtime, user_id, route_id, sms_status, sms_creator) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                vpara(rec.sms_id), vpara(rec.sms_classid), vpara(rec.sms_distinctid), vpara(rec.sms_loginid),
                para(OdbcType.VarChar, 500, rec.sms_note), vpara(rec.sms_createtime), vpara(rec.sms_sendtime),
                vpara(rec.user_id), vpara(rec.route_id), vpara(rec.sms_status), vpara(rec.sms_creator));
        }
        #endregion

        #region 员工/岗位
        // Result codes of the zwlx_/staff_ calls: 1 done, 2 the name already exists,
        // 0 nothing changed (the row is gone), -1 database error (sErrMsg).

        /// <summary>The text for a failed zwlx_/staff_ call's result code.</summary>
        public static string get_msg(string stype, string sname, int iresult)
        {
            switch (iresult)
            {
                case 1: return "";
                case 2: return string.Format("{0}<{1}>已存在!", stype, sname);
                case 0: return "记录不存在或已被删除!";
                default: return "数据库操作失败:" + sErrMsg;
            }
        }

        private static int exec_code(string ssql, params DataOdbcParameter[] paras)
        {
            int ret = AppStart.DataResp.Execcommand(ssql, paras);
            if (ret < 0) { sErrMsg = AppStart.DataResp.sMsg; return -1; }
            // This folds the driver result into the shared codes. A negative result gives -1, zero
            // rows gives 0, and one or more rows gives 1.
            return ret >= 1 ? 1 : 0;
        }

        private static bool zwlx_name_exists(string sname, string sexcept_id)
        {
            DataSet ds = new DataSet();
            // The row being renamed is excluded, so keeping its own name is not reported as a
            // clash.
            return readdata_p("select zwlx_id from bas_zwlx where zwlx_name=? and zwlx_id<>?", ref ds, sname, sexcept_id) > 0;
        }

        /// <summary>Adds a department/position type (bas_zwlx); fills rec.zwlx_id.</summary>
        public static int zwlx_add(ref rec_zwlx rec)
        {
            // A duplicate name returns 2 before any sequence number is drawn.
            if (zwlx_name_exists(rec.zwlx_name, "")) return 2;
            string seq = "";
            // A sequence failure takes its message from AppStart.SysdbErrMsg, not from DataResp.
            if (!getsequence_short("bas_zwlx", ref seq)) { sErrMsg = AppStart.SysdbErrMsg; return -1; }
            int ret = exec_code("insert into bas_zwlx(zwlx_id, zwlx_name) values(?, ?)", vpara(seq), vpara(rec.zwlx_name));
            // rec.zwlx_id is filled only when the insert changed a row.
            if (ret == 1) rec.zwlx_id = seq;
            return ret;
        }

        public static int zwlx_modify(rec_zwlx rec)
        {
            if (zwlx_name_exists(rec.zwlx_name, rec.zwlx_id)) return 2;
            return exec_code("update bas_zwlx set zwlx_name=? where zwlx_id=?", vpara(rec.zwlx_name), vpara(rec.zwlx_id));
        }

        public static int zwlx_del(rec_zwlx rec)
        {
            // This returns 0 when no row has that id.
            return exec_code("delete from bas_zwlx where zwlx_id=?", vpara(rec.zwlx_id));
        }

        // The columns of bas_staff in the order of staff_add's insert and staff_modify's update: st_id last.
        private static DataOdbcParameter[] staff_paras(rec_staff r)
        {
            // st_id must stay last. It is the last insert column and also the value for
            // staff_modify's "where st_id=?".
            return new DataOdbcParameter[] {
                vpara(r.st_name), vpara(r.st_sex), vpara(r.zwlx_id), vpara(r.st_startworktime), vpara(r.st_workendtime),
                vpara(r.st_basfee), vpara(r.st_identitycard), vpara(r.st_birthday), vpara(r.st_tel), vpara(r.st_addrhome),
                vpara(r.st_addrnow), vpara(r.st_note), vpara(r.st_kqpass), vpara(r.st_workid), vpara(r.st_status),
                vpara(r.st_mobile), vpara(r.st_qq), vpara(r.st_email), vpara(r.st_xs), vpara(r.st_id) };
        }

        /// <summary>Adds a staff member (bas_staff); fills rec.st_id.</summary>
        public static int staff_add(ref rec_staff rec)
        {
            string seq = "";
            if (!getsequence_short("bas_staff", ref seq)) { sErrMsg = AppStart.SysdbErrMsg; return -1; }
            // st_id is set before the insert because staff_paras reads it for the last marker.
            rec.st_id = seq;
            int ret = exec_code("insert into bas_staff(st_name, st_sex, zwlx_id, st_startworktime, st_workendtime, st_basfee, st_identitycard, st_birthday, st_tel, st_addrhome, st_addrnow, st_note, st_kqpass, st_workid, st_status, st_mobile, st_qq, st_email, st_xs, st_id) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
                staff_paras(rec));
            // On 0 or -1 the id is cleared, so the caller does not keep an id that was never
            // stored.
            if (ret != 1) rec.st_id = "";
            return ret;
        }

        public static int staff_modify(rec_staff rec)
        {
            // This returns 0 when no staff row has rec.st_id.
            return exec_code("update bas_staff set st_name=?, st_sex=?, zwlx_id=?, st_startworktime=?, st_workendtime=?, st_basfee=?, st_identitycard=?, st_birthday=?, st_tel=?, st_addrhome=?, st_addrnow=?, st_note=?, st_kqpass=?, st_workid=?, st_status=?, st_mobile=?, st_qq=?, st_email=?, st_xs=? where st_id=?",
                staff_paras(rec));
        }

        public static int staff_del(rec_staff rec)
        {
            return exec_code("delete from bas_staff where st_id=?", vpara(rec.st_id));
        }
        #endregion
    }
}
