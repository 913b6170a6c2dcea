/*
 * Static data-access methods that write meter settings (wg_pubset), user records (wg_userinit) and
 * reading reports through the shared ODBC connection held by AppStart.DataResp. Each method
 * follows the same pattern: call CreateDataSource, begin a transaction on that connection, bind
 * positional parameters, execute, then commit, or roll back and return false. A statement that
 * affects zero rows, where the count is checked, rolls back the whole call. When a caught
 * exception makes a method return false, its message is stored in sErrMsg. ODBC binds parameters
 * by position, so the order of each Parameters.Add must match the order of the ? marks in its SQL
 * text.
 */
using System;
using System.Data.Odbc;
using System.Data;

namespace BrasaTro
{
    public partial class Dataapps
    {
        #region 水表参数设置
        /// <summary>
        /// Creates one default wg_pubset row for the given user for every meter type whose
        /// ml_status is '1'. It reserves one wg_pubset sequence per type before opening the
        /// transaction, then inserts all rows in one transaction. For example, 3 active types mean
        /// 3 getsequence calls, 3 inserts and one commit. When no type is active it inserts nothing
        /// and still returns true.
        /// </summary>
        public static bool rebuild_meters(string suser_id)
        {
            if (!AppStart.DataResp.CreateDataSource()) return false;
            DataSet odsTemp = new DataSet();
            // iCount is the row count reported by Readdata, and the insert loop indexes
            // odsTemp.Tables[0].Rows from 0 to iCount-1 using it.
            int iCount = AppStart.DataResp.Readdata("select * from wg_meterlx where ml_status='1'", ref odsTemp);
            string[] s_sequence = null;
            // When iCount is 0, s_sequence stays null, but neither loop runs, so it is never
            // indexed.
            if(iCount >0) s_sequence= new string[iCount];
            for (int i = 0; i < iCount; i++)
            {
                // If any sequence cannot be obtained, the method returns false before a
                // transaction exists, so no rows are written.
                if (!getsequence("wg_pubset", ref s_sequence[i])) return false;
            }

            OdbcCommand odCommand = AppStart.DataResp.odbcconnection.CreateCommand();
            // A command run on a connection that has an open local transaction must carry that
            // transaction, so it is assigned to odCommand before anything executes.
            OdbcTransaction odbcTaction = AppStart.DataResp.odbcconnection.BeginTransaction();
            odCommand.Connection = AppStart.DataResp.odbcconnection;
            odCommand.Transaction = odbcTaction;
            try
            {
                if (iCount > 0)
                {
                    for (int i = 0; i < iCount; i++)
                    {
                        // The same command object is reused for every row. Without this Clear, the
                        // second insert would carry 30 parameters against 15 placeholders.
                        odCommand.Parameters.Clear();
                        odCommand.CommandText = "insert into wg_pubset(ps_id, ps_classid, ps_name, ps_addr, ps_bl, ps_lc, ps_price, ps_product, ps_read, ps_status, ps_guige, ps_setid, ps_note, ps_bz, user_id) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                        // The first two characters of the reserved sequence are replaced with
                        // "PS". For example, "AB1001" becomes "PS1001". A sequence shorter than
                        // two characters throws inside the try, which rolls back every row of this
                        // call.
                        odCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = "PS"+s_sequence[i].Substring(2);
                        odCommand.Parameters.Add("@ps_classid", OdbcType.VarChar, 20, "@ps_classid").Value = odsTemp.Tables[0].Rows[i]["ml_id"].ToString();
                        // ps_name is filled with the type id as well, so ps_classid and ps_name
                        // start out equal.
                        odCommand.Parameters.Add("@ps_name", OdbcType.VarChar, 100, "@ps_name").Value = odsTemp.Tables[0].Rows[i]["ml_id"].ToString();
                        odCommand.Parameters.Add("@ps_addr", OdbcType.VarChar, 100, "@ps_addr").Value = "";
                        // The remaining columns are fixed defaults bound as strings: ps_bl "1.00",
                        // ps_price and ps_read "0.00", ps_status "否" and ps_bz "1". Only ps_lc
                        // comes from the type's ml_lc.
                        odCommand.Parameters.Add("@ps_bl", OdbcType.VarChar, 10, "@ps_bl").Value = "1.00";
                        odCommand.Parameters.Add("@ps_lc", OdbcType.VarChar, 10, "@ps_lc").Value = odsTemp.Tables[0].Rows[i]["ml_lc"].ToString();
                        odCommand.Parameters.Add("@ps_price", OdbcType.VarChar, 10, "@ps_price").Value = "0.00";
                        odCommand.Parameters.Add("@ps_product", OdbcType.VarChar, 100, "@ps_product").Value = "";
                        odCommand.Parameters.Add("@ps_read", OdbcType.VarChar, 10, "@ps_read").Value = "0.00";
                        odCommand.Parameters.Add("@ps_status", OdbcType.VarChar, 2, "@ps_status").Value ="否";
                        odCommand.Parameters.Add("@ps_guige", OdbcType.VarChar, 100, "@ps_guige").Value = "";
                        odCommand.Parameters.Add("@ps_setid", OdbcType.VarChar, 20, "@ps_setid").Value = "";
                        odCommand.Parameters.Add("@ps_note", OdbcType.VarChar, 100, "@ps_note").Value = "";
                        odCommand.Parameters.Add("@ps_bz", OdbcType.VarChar, 2, "@ps_bz").Value = "1";
                        odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = suser_id;
                        // Zero affected rows on any insert rolls back the whole batch, including
                        // rows already inserted earlier in this loop.
                        if (odCommand.ExecuteNonQuery() < 1)
                        {
                            odbcTaction.Rollback();
                            return false;
                        }
                    }
                }
                // Commit happens only after every type has been inserted, so callers see either
                // all default rows or none.
                odbcTaction.Commit();
            }
            catch (Exception ex)
            {
                // sErrMsg receives the exception text so a caller can show why false was returned.
                // The rollback undoes every insert made so far in this call.
                sErrMsg = ex.Message;
                odbcTaction.Rollback();
                return false;
            }
            return true;
        }
        //新增水表
        public static bool rebuild_meters(string suser_id, string scity_id)
        {
            if (!AppStart.DataResp.CreateDataSource()) return false;
            DataSet odsTemp = new DataSet();
            int iCount = AppStart.DataResp.Readdata("select * from wg_meterlx where ml_status='1'", ref odsTemp);
            string[] s_sequence = null;
            if (iCount > 0) s_sequence = new string[iCount];
            for (int i = 0; i < iCount; i++)
            {
                if (!getsequence("wg_pubset", ref s_sequence[i])) return false;
            }

            OdbcCommand odCommand = AppStart.DataResp.odbcconnection.CreateCommand();
            OdbcTransaction odbcTaction = AppStart.DataResp.odbcconnection.BeginTransaction();
            odCommand.Connection = AppStart.DataResp.odbcconnection;
            odCommand.Transaction = odbcTaction;
            try
            {
                if (iCount > 0)
                {
                    for (int i = 0; i < iCount; i++)
                    {
                        odCommand.Parameters.Clear();
                        odCommand.CommandText = "insert into wg_pubset(ps_id, ps_classid, ps_name, ps_addr, ps_bl, ps_lc, ps_price, ps_product, ps_read, ps_status, ps_guige, ps_setid, ps_note, ps_bz, user_id, city_id) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                        // Same "PS" prefix rewrite as the other overload: the first two characters
                        // of the reserved sequence are dropped.
                        odCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = "PS" + s_sequence[i].Substring(2);
                        odCommand.Parameters.Add("@ps_classid", OdbcType.VarChar, 20, "@ps_classid").Value = odsTemp.Tables[0].Rows[i]["ml_id"].ToString();
                        odCommand.Parameters.Add("@ps_name", OdbcType.VarChar, 100, "@ps_name").Value = odsTemp.Tables[0].Rows[i]["ml_id"].ToString();
                        odCommand.Parameters.Add("@ps_addr", OdbcType.VarChar, 100, "@ps_addr").Value = "";
                        odCommand.Parameters.Add("@ps_bl", OdbcType.VarChar, 10, "@ps_bl").Value = "1.00";
                        odCommand.Parameters.Add("@ps_lc", OdbcType.VarChar, 10, "@ps_lc").Value = odsTemp.Tables[0].Rows[i]["ml_lc"].ToString();
                        odCommand.Parameters.Add("@ps_price", OdbcType.VarChar, 10, "@ps_price").Value = "0.00";
                        odCommand.Parameters.Add("@ps_product", OdbcType.VarChar, 100, "@ps_product").Value = "";
                        odCommand.Parameters.Add("@ps_read", OdbcType.VarChar, 10, "@ps_read").Value = "0.00";
                        odCommand.Parameters.Add("@ps_status", OdbcType.VarChar, 2, "@ps_status").Value = "否";
                        odCommand.Parameters.Add("@ps_guige", OdbcType.VarChar, 100, "@ps_guige").Value = "";
                        odCommand.Parameters.Add("@ps_setid", OdbcType.VarChar, 20, "@ps_setid").Value = "";
                        odCommand.Parameters.Add("@ps_note", OdbcType.VarChar, 100, "@ps_note").Value = "";
                        odCommand.Parameters.Add("@ps_bz", OdbcType.VarChar, 2, "@ps_bz").Value = "1";
                        odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = suser_id;
                        // city_id is bound last because it is the last column and the last ? in
                        // this insert.
                        odCommand.Parameters.Add("@city_id", OdbcType.VarChar, 20, "@city_id").Value = scity_id;
                        if (odCommand.ExecuteNonQuery() < 1)
                        {
                            odbcTaction.Rollback();
                            return false;
                        }
                    }
                }
                odbcTaction.Commit();
            }
            catch (Exception ex)
            {
                sErrMsg = ex.Message;
                odbcTaction.Rollback();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Inserts one wg_pubset row from caller-supplied values and returns its id through
        /// resp_ps_id. Unlike rebuild_meters, the reserved sequence is used unchanged as ps_id,
        /// with no "PS" rewrite.
        /// </summary>
        public static bool user_pubset_add(string ps_classid, string ps_bl, string ps_lc, string ps_product, string ps_read, string ps_guige, string ps_setid, string ps_note, string user_id, string city_id, ref string resp_ps_id)
        {
            if (!AppStart.DataResp.CreateDataSource()) return false;
            string s_sequence = "";
            if (!getsequence("wg_pubset", ref s_sequence)) return false;
            // resp_ps_id is assigned before the insert runs, so it already holds the sequence even
            // when the method later returns false. Treat it as valid only on a true result.
            resp_ps_id = s_sequence;
            OdbcCommand odCommand = AppStart.DataResp.odbcconnection.CreateCommand();
            OdbcTransaction odbcTaction = AppStart.DataResp.odbcconnection.BeginTransaction();
            odCommand.Connection = AppStart.DataResp.odbcconnection;
            odCommand.Transaction = odbcTaction;
            try
            {
                odCommand.Parameters.Clear();
                odCommand.CommandText = "insert into wg_pubset(ps_id, ps_classid, ps_name, ps_addr, ps_bl, ps_lc, ps_price, ps_product, ps_read, ps_status, ps_guige, ps_setid, ps_note, ps_bz, user_id, ps_lastread, ps_thisread, city_id) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                odCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = s_sequence;
                odCommand.Parameters.Add("@ps_classid", OdbcType.VarChar, 20, "@ps_classid").Value = ps_classid;
                // As in rebuild_meters, ps_name is filled with the class id.
                odCommand.Parameters.Add("@ps_name", OdbcType.VarChar, 100, "@ps_name").Value = ps_classid;
                odCommand.Parameters.Add("@ps_addr", OdbcType.VarChar, 100, "@ps_addr").Value = "";
                odCommand.Parameters.Add("@ps_bl", OdbcType.VarChar, 10, "@ps_bl").Value = ps_bl;
                odCommand.Parameters.Add("@ps_lc", OdbcType.VarChar, 10, "@ps_lc").Value = ps_lc;
                odCommand.Parameters.Add("@ps_price", OdbcType.VarChar, 10, "@ps_price").Value = "0.00";
                odCommand.Parameters.Add("@ps_product", OdbcType.VarChar, 100, "@ps_product").Value = ps_product;
                // ps_read is bound three times, here and for ps_lastread and ps_thisread below. A
                // new row passed "12.50" starts with all three readings equal to "12.50".
                odCommand.Parameters.Add("@ps_read", OdbcType.VarChar, 10, "@ps_read").Value = ps_read;
                // Status "否", price "0.00" and ps_bz "1" are fixed here, matching the defaults
                // rebuild_meters writes.
                odCommand.Parameters.Add("@ps_status", OdbcType.VarChar, 2, "@ps_status").Value = "否";
                odCommand.Parameters.Add("@ps_guige", OdbcType.VarChar, 100, "@ps_guige").Value = ps_guige;
                odCommand.Parameters.Add("@ps_setid", OdbcType.VarChar, 20, "@ps_setid").Value = ps_setid;
                odCommand.Parameters.Add("@ps_note", OdbcType.VarChar, 100, "@ps_note").Value = ps_note;
                odCommand.Parameters.Add("@ps_bz", OdbcType.VarChar, 2, "@ps_bz").Value = "1";
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;
                odCommand.Parameters.Add("@ps_lastread", OdbcType.VarChar, 20, "@ps_lastread").Value = ps_read;
                odCommand.Parameters.Add("@ps_thisread", OdbcType.VarChar, 20, "@ps_thisread").Value = ps_read;
                odCommand.Parameters.Add("@city_id", OdbcType.VarChar, 20, "@city_id").Value = city_id;
                // A single insert, so zero affected rows means the row was not written; the
                // rollback leaves the table unchanged.
                if (odCommand.ExecuteNonQuery() < 1)
                {
                    odbcTaction.Rollback();
                    return false;
                }
                odbcTaction.Commit();
            }
            catch (Exception ex)
            {
                sErrMsg = ex.Message;
                odbcTaction.Rollback();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Updates the editable setting columns of the wg_pubset row identified by ps_id, leaving
        /// ps_lastread, ps_thisread, ps_classid and the other columns untouched. An unknown ps_id
        /// affects zero rows and returns false.
        /// </summary>
        public static bool user_pubset_modify(string ps_id, string ps_bl, string ps_lc, string ps_product, string ps_read, string ps_guige, string ps_setid, string ps_note)
        {
            if (!AppStart.DataResp.CreateDataSource()) return false;
            OdbcCommand odCommand = AppStart.DataResp.odbcconnection.CreateCommand();
            OdbcTransaction odbcTaction = AppStart.DataResp.odbcconnection.BeginTransaction();
            odCommand.Connection = AppStart.DataResp.odbcconnection;
            odCommand.Transaction = odbcTaction;
            try
            {
                odCommand.Parameters.Clear();
                odCommand.CommandText = "update wg_pubset set ps_bl=?, ps_lc=?, ps_product=?, ps_read=?, ps_guige=?, ps_setid=?, ps_note=? where ps_id=?";
                odCommand.Parameters.Add("@ps_bl", OdbcType.VarChar, 10, "@ps_bl").Value = ps_bl;
                odCommand.Parameters.Add("@ps_lc", OdbcType.VarChar, 10, "@ps_lc").Value = ps_lc;
                odCommand.Parameters.Add("@ps_product", OdbcType.VarChar, 100, "@ps_product").Value = ps_product;
                odCommand.Parameters.Add("@ps_read", OdbcType.VarChar, 10, "@ps_read").Value = ps_read;
                odCommand.Parameters.Add("@ps_guige", OdbcType.VarChar, 100, "@ps_guige").Value = ps_guige;
                odCommand.Parameters.Add("@ps_setid", OdbcType.VarChar, 20, "@ps_setid").Value = ps_setid;
                odCommand.Parameters.Add("@ps_note", OdbcType.VarChar, 100, "@ps_note").Value = ps_note;
                // The key parameter is added last because ps_id is the last ? in the statement,
                // which comes after all the set columns.
                odCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = ps_id;
                if (odCommand.ExecuteNonQuery() < 1)
                {
                    odbcTaction.Rollback();
                    return false;
                }
                odbcTaction.Commit();
            }
            catch (Exception ex)
            {
                sErrMsg = ex.Message;
                odbcTaction.Rollback();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Overload that also overwrites ps_lastread and ps_thisread. Those two are bound with
        /// length 20, while ps_read uses 10.
        /// </summary>
        public static bool user_pubset_modify(string ps_id, string ps_bl, string ps_lc, string ps_product, string ps_read, string ps_guige, string ps_setid, string ps_note, string ps_lastread, string ps_thisread)
        {
            if (!AppStart.DataResp.CreateDataSource()) return false;
            OdbcCommand odCommand = AppStart.DataResp.odbcconnection.CreateCommand();
            OdbcTransaction odbcTaction = AppStart.DataResp.odbcconnection.BeginTransaction();
            odCommand.Connection = AppStart.DataResp.odbcconnection;
            odCommand.Transaction = odbcTaction;
            try
            {
                odCommand.Parameters.Clear();
                odCommand.CommandText = "update wg_pubset set ps_bl=?, ps_lc=?, ps_product=?, ps_read=?, ps_guige=?, ps_setid=?, ps_note=?, ps_lastread=?, ps_thisread=? where ps_id=?";
                odCommand.Parameters.Add("@ps_bl", OdbcType.VarChar, 10, "@ps_bl").Value = ps_bl;
                odCommand.Parameters.Add("@ps_lc", OdbcType.VarChar, 10, "@ps_lc").Value = ps_lc;
                odCommand.Parameters.Add("@ps_product", OdbcType.VarChar, 100, "@ps_product").Value = ps_product;
                odCommand.Parameters.Add("@ps_read", OdbcType.VarChar, 10, "@ps_read").Value = ps_read;
                odCommand.Parameters.Add("@ps_guige", OdbcType.VarChar, 100, "@ps_guige").Value = ps_guige;
                odCommand.Parameters.Add("@ps_setid", OdbcType.VarChar, 20, "@ps_setid").Value = ps_setid;
                odCommand.Parameters.Add("@ps_note", OdbcType.VarChar, 100, "@ps_note").Value = ps_note;
                odCommand.Parameters.Add("@ps_lastread", OdbcType.VarChar, 20, "@ps_lastread").Value = ps_lastread;
                odCommand.Parameters.Add("@ps_thisread", OdbcType.VarChar, 20, "@ps_thisread").Value = ps_thisread;
                // ps_id again goes last to line up with the trailing where placeholder.
                odCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = ps_id;
                // Zero rows means no setting has this ps_id, and the method returns false with
                // sErrMsg untouched.
                if (odCommand.ExecuteNonQuery() < 1)
                {
                    odbcTaction.Rollback();
                    return false;
                }
                odbcTaction.Commit();
            }
            catch (Exception ex)
            {
                sErrMsg = ex.Message;
                odbcTaction.Rollback();
                return false;
            }
            return true;
        }
        #endregion

        #region 用户信息命令集
        /// <summary>
        /// Overwrites every listed column of one wg_userinit row with the values in Recs, matched
        /// on Recs.user_id. Fields left empty in Recs are written as given, so callers must supply
        /// the complete record, not just the changed fields.
        /// </summary>
        public static bool wgUser_Modify(UserRec Recs)
        {
            if (!AppStart.DataResp.CreateDataSource()) return false;
            OdbcCommand odCommand = AppStart.DataResp.odbcconnection.CreateCommand();
            OdbcTransaction odbcTaction = AppStart.DataResp.odbcconnection.BeginTransaction();
            odCommand.Connection = AppStart.DataResp.odbcconnection;
            odCommand.Transaction = odbcTaction;
            try
            {
                odCommand.Parameters.Clear();
                // The statement has 34 set columns plus the where key, and the Add calls below
                // must stay in exactly this order.
                odCommand.CommandText = "update wg_userinit set user_name=?,user_address=?,user_tel=?,user_note=?, user_status=?, city_id=?,build_id=?,floor_id=?,house_id=?,wglx_id=?,tryzero=?,user_mobile=?,user_identifyid=?,user_bankid=?,user_qq=?,user_email=?,user_depart=?,family_name=?,family_sex=?,family_indentifyid=?,family_tel=?,family_addr=?,family_note=?,house_usage=?,build_area=?,in_area=?,user_listid=?,house_dyh=?,fee_ksdate=?,fee_jsdate=?,RM_SRVID=?,fee_jfdate=?,fee_zxdate=?,people_num=? where user_id=?";
                odCommand.Parameters.Add("@user_name", OdbcType.VarChar, 100, "@user_name").Value = Recs.user_name;
                odCommand.Parameters.Add("@user_address", OdbcType.VarChar, 100, "@user_address").Value = Recs.user_address;
                odCommand.Parameters.Add("@user_tel", OdbcType.VarChar, 100, "@user_tel").Value = Recs.user_tel;
                odCommand.Parameters.Add("@user_note", OdbcType.VarChar, 100, "@user_note").Value = Recs.user_note;
                odCommand.Parameters.Add("@user_status", OdbcType.VarChar, 20, "@user_status").Value = Recs.user_status;
                odCommand.Parameters.Add("@city_id", OdbcType.VarChar, 20, "@city_id").Value = Recs.city_id;
                odCommand.Parameters.Add("@build_id", OdbcType.VarChar, 20, "@build_id").Value = Recs.build_id;
                odCommand.Parameters.Add("@floor_id", OdbcType.VarChar, 20, "@floor_id").Value = Recs.floor_id;
                odCommand.Parameters.Add("@house_id", OdbcType.VarChar, 20, "@house_id").Value = Recs.house_id;
                odCommand.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = Recs.wglx_id;
                // tryzero is the only parameter here bound as Decimal; the others, including areas
                // and people_num, are bound as VarChar text.
                odCommand.Parameters.Add("@tryzero", OdbcType.Decimal, 0, "@tryzero").Value = Recs.tryzero;
                odCommand.Parameters.Add("@user_mobile", OdbcType.VarChar, 50, "@user_mobile").Value = Recs.user_mobile;
                odCommand.Parameters.Add("@user_identifyid", OdbcType.VarChar, 50, "@user_identifyid").Value = Recs.user_identifyid;
                odCommand.Parameters.Add("@user_bankid", OdbcType.VarChar, 50, "@user_bankid").Value = Recs.user_bankid;
                odCommand.Parameters.Add("@user_qq", OdbcType.VarChar, 50, "@user_qq").Value = Recs.user_qq;
                odCommand.Parameters.Add("@user_email", OdbcType.VarChar, 50, "@user_email").Value = Recs.user_email;
                odCommand.Parameters.Add("@user_depart", OdbcType.VarChar, 50, "@user_depart").Value = Recs.user_depart;
                odCommand.Parameters.Add("@family_name", OdbcType.VarChar, 50, "@family_name").Value = Recs.family_name;
                odCommand.Parameters.Add("@family_sex", OdbcType.VarChar, 50, "@family_sex").Value = Recs.family_sex;
                odCommand.Parameters.Add("@family_indentifyid", OdbcType.VarChar, 50, "@family_indentifyid").Value = Recs.family_indentifyid;
                odCommand.Parameters.Add("@family_tel", OdbcType.VarChar, 50, "@family_tel").Value = Recs.family_tel;
                odCommand.Parameters.Add("@family_addr", OdbcType.VarChar, 50, "@family_addr").Value = Recs.family_addr;
                odCommand.Parameters.Add("@family_note", OdbcType.VarChar, 500, "@family_note").Value = Recs.family_note;
                odCommand.Parameters.Add("@house_usage", OdbcType.VarChar, 20, "@house_usage").Value = Recs.house_usage;
                odCommand.Parameters.Add("@build_area", OdbcType.VarChar, 20, "@build_area").Value = Recs.build_area;
                odCommand.Parameters.Add("@in_area", OdbcType.VarChar, 20, "@in_area").Value = Recs.in_area;
                odCommand.Parameters.Add("@user_listid", OdbcType.VarChar, 20, "@user_listid").Value = Recs.user_listid;
                odCommand.Parameters.Add("@house_dyh", OdbcType.VarChar, 20, "@house_dyh").Value = Recs.house_dyh;
                // The four fee dates (fee_ksdate, fee_jsdate, fee_jfdate, fee_zxdate) pass through
                // Basicfs.get_date_string before being bound as VarChar(20).
                odCommand.Parameters.Add("@fee_ksdate", OdbcType.VarChar, 20, "@fee_ksdate").Value = Basicfs.get_date_string(Recs.fee_ksdate);
                odCommand.Parameters.Add("@fee_jsdate", OdbcType.VarChar, 20, "@fee_jsdate").Value = Basicfs.get_date_string(Recs.fee_jsdate);
                odCommand.Parameters.Add("@RM_SRVID", OdbcType.VarChar, 20, "@RM_SRVID").Value = Recs.RM_SRVID;
                odCommand.Parameters.Add("@fee_jfdate", OdbcType.VarChar, 20, "@fee_jfdate").Value = Basicfs.get_date_string(Recs.fee_jfdate);
                odCommand.Parameters.Add("@fee_zxdate", OdbcType.VarChar, 20, "@fee_zxdate").Value = Basicfs.get_date_string(Recs.fee_zxdate);
                odCommand.Parameters.Add("@people_num", OdbcType.VarChar, 20, "@people_num").Value = Recs.people_num;
                // user_id is bound last to match the where clause. A user_id with no row affects
                // zero rows and returns false.
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = Recs.user_id;
                if (odCommand.ExecuteNonQuery() < 1)
                {
                    odbcTaction.Rollback();
                    return false;
                }
                odbcTaction.Commit();
            }
            catch (Exception ex)
            {
                sErrMsg = ex.Message;
                odbcTaction.Rollback();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Resets the tryzero value of one wg_userinit row to 0.00. Returns false if user_id
        /// matches no row or the update throws.
        /// </summary>
        public static bool wgUser_zeroclear(string s_user_id)
        {
            if (!AppStart.DataResp.CreateDataSource()) return false;
            OdbcCommand odCommand = AppStart.DataResp.odbcconnection.CreateCommand();
            OdbcTransaction odbcTaction = AppStart.DataResp.odbcconnection.BeginTransaction();
            odCommand.Connection = AppStart.DataResp.odbcconnection;
            odCommand.Transaction = odbcTaction;
            try
            {
                odCommand.Parameters.Clear();
                odCommand.CommandText = "update wg_userinit set tryzero=? where user_id=?";
                // The decimal literal 0.00m matches the Decimal parameter type that wgUser_Modify
                // uses for the same column.
                odCommand.Parameters.Add("@tryzero", OdbcType.Decimal, 0, "@tryzero").Value = 0.00m;
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = s_user_id;
                if (odCommand.ExecuteNonQuery() < 1)
                {
                    odbcTaction.Rollback();
                    return false;
                }
                odbcTaction.Commit();
            }
            catch (Exception ex)
            {
                sErrMsg = ex.Message;
                odbcTaction.Rollback();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes a user and the user's rows in related tables in one transaction. The wg_userinit
        /// delete must remove at least one row, or nothing else is attempted. After that, every
        /// other delete runs regardless of how many rows it removes, because a user may have no
        /// rows in a given table. An exception at any step rolls back all the deletes.
        /// </summary>
        public static bool wginit_Delete(string user_id)
        {
            if (!AppStart.DataResp.CreateDataSource()) return false;
            OdbcCommand odCommand = AppStart.DataResp.odbcconnection.CreateCommand();
            OdbcTransaction odbcTaction = AppStart.DataResp.odbcconnection.BeginTransaction();
            odCommand.Connection = AppStart.DataResp.odbcconnection;
            odCommand.Transaction = odbcTaction;
            try
            {
                odCommand.Parameters.Clear();
                odCommand.CommandText = "delete from wg_userinit where user_id=?";
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;
                // This check is what makes the method return false for an unknown user_id before
                // any related table is touched.
                if (odCommand.ExecuteNonQuery() < 1)
                {
                    odbcTaction.Rollback();
                    return false;
                }
                odCommand.Parameters.Clear();
                odCommand.CommandText = "delete from wg_feerecs where user_id=?";
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;
                // The affected-row count is deliberately not checked for the related tables; zero
                // rows is a normal outcome there.
                odCommand.ExecuteNonQuery();
                odCommand.Parameters.Clear();
                odCommand.CommandText = "delete from wg_feerecs_his where user_id=?";
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;
                odCommand.ExecuteNonQuery();
                odCommand.Parameters.Clear();
                odCommand.CommandText = "delete from wg_feerecs_back where user_id=?";
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;
                odCommand.ExecuteNonQuery();
                odCommand.Parameters.Clear();
                odCommand.CommandText = "delete from wg_feeback where user_id=?";
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;
                odCommand.ExecuteNonQuery();
                odCommand.Parameters.Clear();
                odCommand.CommandText = "delete from wg_feefph where user_id=?";
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;
                odCommand.ExecuteNonQuery();
                odCommand.Parameters.Clear();
                odCommand.CommandText = "delete from t_prefee where user_id=?";
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;
                odCommand.ExecuteNonQuery();
                odCommand.Parameters.Clear();
                odCommand.CommandText = "delete from t_repare where user_id=?";
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;
                odCommand.ExecuteNonQuery();
                odCommand.Parameters.Clear();
                odCommand.CommandText = "delete from T_worklog where user_id=?";
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;
                odCommand.ExecuteNonQuery();
                odCommand.Parameters.Clear();
                odCommand.CommandText = "delete from wg_smshis where user_id=?";
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;
                odCommand.ExecuteNonQuery();
                odCommand.Parameters.Clear();
                // wg_pubset rows keyed by this user_id, such as those created by rebuild_meters
                // and user_pubset_add, are removed in the same transaction.
                odCommand.CommandText = "delete from wg_pubset where user_id=?";
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;
                odCommand.ExecuteNonQuery();
                odCommand.Parameters.Clear();
                odCommand.CommandText = "delete from wg_smshis where user_id=?";
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;
                odCommand.ExecuteNonQuery();
                odCommand.Parameters.Clear();
                odCommand.CommandText = "delete from wg_feermmx where user_id=?";
                odCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;
                odCommand.ExecuteNonQuery();
                // Only this commit makes the deletions permanent; returning before it or through
                // the catch leaves every table as it was.
                odbcTaction.Commit();
            }
            catch (Exception ex)
            {
                sErrMsg = ex.Message;
                odbcTaction.Rollback();
                return false;
            }
            return true;
        }
        #endregion

        #region 抄表上报
        /// <summary>
        /// Deletes one reading report by rp_id, together with its wg_feerecs and wg_rpfeenowglx
        /// rows, in one transaction. The outer try returns false for exceptions thrown while
        /// connecting or beginning the transaction, without setting sErrMsg. The inner try handles
        /// failures during the deletes: it stores the message in sErrMsg and rolls back.
        /// </summary>
        public static bool wgfeereport_Delete(string rp_id, string start_time)
        {
            try
            {
                // Unlike the other methods, the connection check sits inside a try, so a throw
                // from CreateDataSource or BeginTransaction becomes a plain false.
                if (!AppStart.DataResp.CreateDataSource()) return false;
                OdbcCommand odCommand = AppStart.DataResp.odbcconnection.CreateCommand();
                OdbcTransaction odbcTaction = AppStart.DataResp.odbcconnection.BeginTransaction();
                odCommand.Connection = AppStart.DataResp.odbcconnection;
                odCommand.Transaction = odbcTaction;
                try
                {
                    //delete from wg_feereport
                    odCommand.Parameters.Clear();
                    odCommand.CommandText = "delete from wg_feereport where rp_id=?";
                    odCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = rp_id;
                    // The report row itself must exist; if rp_id matches nothing, the method
                    // returns false before the dependent tables are touched.
                    if (odCommand.ExecuteNonQuery() < 1)
                    {
                        odbcTaction.Rollback();
                        return false;
                    }
                    //delete from wg_feerecs
                    odCommand.Parameters.Clear();
                    odCommand.CommandText = "delete from wg_feerecs where rp_id=?";
                    odCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = rp_id;
                    // wg_feerecs rows for the report may number zero, so the count is ignored here
                    // and for wg_rpfeenowglx.
                    odCommand.ExecuteNonQuery();
                    //delete from wg_rpfeenowglx
                    odCommand.Parameters.Clear();
                    odCommand.CommandText = "delete from wg_rpfeenowglx where rp_id=?";
                    odCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = rp_id;
                    odCommand.ExecuteNonQuery();
                    // All three deletes become visible together at this commit.
                    odbcTaction.Commit();
                }
                catch (Exception ex)
                {
                    // Only this inner handler records the error text; the outer catch below
                    // returns false silently.
                    sErrMsg = ex.Message;
                    odbcTaction.Rollback();
                    return false;
                }
                return true;
            }
            catch
            { return false; }
        }
        #endregion
    }
}
