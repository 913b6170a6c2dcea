/*
 * Static data-access helpers write fee records, houses and buildings, hand out running sequence
 * numbers, and post water-meter readings, all through the shared connection held by
 * AppStart.DataResp. Each writer calls CreateDataSource first, opens its own ODBC transaction, and
 * returns true only after Commit. On any failed step it jumps to a rollback and returns false.
 * ProcFeeRecs ties the pieces together: for fee style "01" it looks up the user's meter row in
 * wg_pubset and takes a new fs_id from getsequence. It then inserts the fee row and copies the
 * readings back onto that meter row, all in one transaction. The sequence helpers keep one counter
 * row per table_id in wg_sysseq and advance it with a conditional update.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.Odbc;
using BrasaTro;

namespace BrasaTro
{
    public partial class Dataapps
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal built by
        /// string concatenation, and turns null into an empty string. For example, O'Neil becomes
        /// O''Neil.
        /// </summary>
        private static string SqlStr(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Updates one fee row, matched by fs_id, user_id and fee_no, and marks it rec_status '1'.
        /// For fee style "01" it also writes the readings to the wg_pubset row ps_id, but only when
        /// the edited row is the user's latest record for that fee_no. Returns false if no fee row
        /// matched or any step throws.
        /// </summary>
        public static bool wgRec_Modify(string fs_id, string ps_id, string user_id, string fee_no, string start_time, string end_time, string fee_type, decimal last_num, decimal this_num,
            decimal fee_price, decimal fee_num, decimal fee_bl, decimal fee_total, string fee_style, string read_date, string s_ml_id)
        {
            try
            {
                if (!AppStart.DataResp.CreateDataSource()) return false;
                // Set only for style "01" and only when the edited fs_id is the greatest fs_id for
                // this user and fee_no. This stops edits to older bills from overwriting the
                // meter's current readings.
                bool bIsThisMonth = false;
                if (fee_style == "01")//水
                {
                    DataSet ds = new DataSet();
                    // This read runs before the transaction opens. It uses quote-doubled literals,
                    // and the result counts only when Readdata returns 1. Any other return leaves
                    // bIsThisMonth false, so the meter is not touched.
                    if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs where user_id='" + SqlStr(user_id) + "' and fee_no='" + SqlStr(fee_no) + "' order by fs_id desc", ref ds) == 1)
                    {
                        if (ds.Tables[0].Rows[0]["fs_id"].ToString() == fs_id)
                        {
                            bIsThisMonth = true;
                        }
                    }
                }

                // The command and transaction sit on the single shared odbcconnection. Every
                // statement below must be bound to tran, or it would run outside the rollback
                // scope.
                OdbcCommand cmd = AppStart.DataResp.odbcconnection.CreateCommand();
                OdbcTransaction tran = AppStart.DataResp.odbcconnection.BeginTransaction();
                cmd.Connection = AppStart.DataResp.odbcconnection;
                cmd.Transaction = tran;
                try
                {
                    cmd.Parameters.Clear();
                    // ODBC binds "?" placeholders by position, not by name. The Add calls must
                    // stay in the same order as the placeholders: the SET columns first, then
                    // fs_id, user_id and fee_no.
                    cmd.CommandText = "update wg_feerecs set start_time=?, end_time=?, last_num=?, this_num=?, fee_price=?, fee_num=?, fee_bl=?, fee_total=?, rec_status='1' where fs_id=? and user_id=? and fee_no=?";
                    cmd.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = start_time;
                    cmd.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = end_time;
                    cmd.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = last_num;
                    cmd.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = this_num;
                    cmd.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = fee_price;
                    cmd.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = fee_num;
                    cmd.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = fee_bl;
                    cmd.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = fee_total;
                    cmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = fs_id ?? "";
                    cmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id ?? "";
                    cmd.Parameters.Add("@fee_no", OdbcType.VarChar, 50, "@fee_no").Value = fee_no ?? "";
                    // A zero row count means no record matched all three keys. The whole
                    // transaction is rolled back so nothing is half-written.
                    if (cmd.ExecuteNonQuery() < 1) goto DealError;

                    if (fee_style == "01" && bIsThisMonth)//本月记录
                    {
                        // The meter row is only updated when s_ml_id is not empty. Its row count
                        // is not checked, so a ps_id that matches nothing still lets the fee
                        // update commit.
                        if (s_ml_id != "")
                        {
                            //抄表纪录之前
                            cmd.Parameters.Clear();
                            cmd.CommandText = "update wg_pubset set ps_lastread=?, ps_thisread=?, ps_thisreadtime=? where ps_id=?";
                            // The readings are stored as text: decimals go through ToString, so a
                            // this_num of 12.50 is written as "12.50".
                            cmd.Parameters.Add("@ps_lastread", OdbcType.VarChar, 20, "@ps_lastread").Value = last_num.ToString();
                            cmd.Parameters.Add("@ps_thisread", OdbcType.VarChar, 20, "@ps_thisread").Value = this_num.ToString();
                            cmd.Parameters.Add("@ps_thisreadtime", OdbcType.VarChar, 20, "@ps_thisreadtime").Value = read_date;
                            cmd.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = ps_id ?? "";
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                }
                catch (Exception e1)
                {
                    // The exception text is kept in sErrMsg for callers to show. Control then
                    // falls into the same rollback path used for a zero-row update.
                    sErrMsg = e1.Message;
                    goto DealError;
                }
                return true;
            // Reached by goto from a zero-row update or from the inner catch. In either case the
            // transaction is rolled back and false is returned.
            DealError:
                tran.Rollback();
                return false;
            }
            catch
            {
                // Catches failures before or around the transaction, such as from Readdata,
                // CreateCommand, BeginTransaction or Rollback itself, and only reports false.
                return false;
            }
        }

        /// <summary>
        /// Record-based variant that matches on fs_id alone and also writes fee_start, fee_end and
        /// read_date. Unlike the string overload, it updates the meter row for every style-"01"
        /// record with a non-empty ml_id, not just the latest one.
        /// </summary>
        public static bool wgRec_Modify(FeeRec feeRec)
        {
            try
            {
                if (!AppStart.DataResp.CreateDataSource()) return false;

                OdbcCommand cmd = AppStart.DataResp.odbcconnection.CreateCommand();
                OdbcTransaction tran = AppStart.DataResp.odbcconnection.BeginTransaction();
                cmd.Connection = AppStart.DataResp.odbcconnection;
                cmd.Transaction = tran;
                try
                {
                    cmd.Parameters.Clear();
                    // The twelve placeholders are bound in exactly this order by the Add calls
                    // below. Adding a column means adding its parameter at the matching position.
                    cmd.CommandText = "update wg_feerecs set last_num=?, this_num=?, fee_price=?, fee_num=?, fee_bl=?, fee_total=?, start_time=?, end_time=?, fee_start=?, fee_end=?, read_date=?, rec_status='1' where fs_id=?";
                    cmd.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = feeRec.last_num;
                    cmd.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = feeRec.this_num;
                    cmd.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = feeRec.fee_price;
                    cmd.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = feeRec.fee_num;
                    cmd.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = feeRec.fee_bl;
                    cmd.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = feeRec.fee_total;
                    cmd.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = feeRec.start_time;
                    cmd.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = feeRec.end_time;
                    cmd.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = feeRec.fee_start;
                    cmd.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = feeRec.fee_end;
                    cmd.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = feeRec.read_date;
                    cmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = feeRec.fs_id ?? "";
                    if (cmd.ExecuteNonQuery() < 1) goto DealError;

                    // There is no latest-record check here, so editing an older water bill through
                    // this overload still rewrites ps_lastread, ps_thisread and ps_thisreadtime on
                    // the meter.
                    if (feeRec.fee_style == "01")//水
                    {
                        if (feeRec.ml_id != "")
                        {
                            //抄表纪录之前
                            cmd.Parameters.Clear();
                            cmd.CommandText = "update wg_pubset set ps_lastread=?, ps_thisread=?, ps_thisreadtime=? where ps_id=?";
                            cmd.Parameters.Add("@ps_lastread", OdbcType.VarChar, 20, "@ps_lastread").Value = feeRec.last_num.ToString();
                            cmd.Parameters.Add("@ps_thisread", OdbcType.VarChar, 20, "@ps_thisread").Value = feeRec.this_num.ToString();
                            cmd.Parameters.Add("@ps_thisreadtime", OdbcType.VarChar, 20, "@ps_thisreadtime").Value = feeRec.read_date;
                            cmd.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = feeRec.ps_id ?? "";
                            cmd.ExecuteNonQuery();
                        }
                    }
                    tran.Commit();
                }
                catch (Exception e)
                {
                    sErrMsg = e.Message;
                    goto DealError;
                }
                return true;
            DealError:
                tran.Rollback();
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sets a fee row's rec_status and stamps it with the server time and AppStart.sLoginId as
        /// verifier. Returns false if the server time cannot be read, no row matches fs_id, or any
        /// step throws.
        /// </summary>
        public static bool wgRec_ModifyStatus(string fs_id, string sRec_Status)
        {
            try
            {
                string strServerTime = "";
                // The server clock is read before the transaction opens. If it fails, nothing is
                // written.
                if (!getserver_time(AppStart.DataResp, ref strServerTime)) return false;
                if (!AppStart.DataResp.CreateDataSource()) return false;

                OdbcCommand cmd = AppStart.DataResp.odbcconnection.CreateCommand();
                OdbcTransaction tran = AppStart.DataResp.odbcconnection.BeginTransaction();
                cmd.Connection = AppStart.DataResp.odbcconnection;
                cmd.Transaction = tran;
                try
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = "update wg_feerecs set rec_status=?,verify_time=?,verify_man=? where fs_id=?";
                    cmd.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = sRec_Status ?? "";
                    cmd.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = strServerTime ?? "";
                    cmd.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = AppStart.sLoginId ?? "";
                    cmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = fs_id ?? "";
                    // Zero affected rows means fs_id was not found, so the status change is rolled
                    // back.
                    if (cmd.ExecuteNonQuery() < 1) goto DealError;
                    tran.Commit();
                }
                catch (Exception e)
                {
                    sErrMsg = e.Message;
                    goto DealError;
                }
                return true;
            DealError:
                tran.Rollback();
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Removes a fee-type link (rp_id, wglx_id, fee_no) together with every fee record
        /// generated under it, inside one transaction.
        /// </summary>
        public static bool wgrpfeenowglx_Delete(string rp_id, string wglx_id, string fee_no)
        {
            try
            {
                if (!AppStart.DataResp.CreateDataSource()) return false;

                OdbcCommand cmd = AppStart.DataResp.odbcconnection.CreateCommand();
                OdbcTransaction tran = AppStart.DataResp.odbcconnection.BeginTransaction();
                cmd.Connection = AppStart.DataResp.odbcconnection;
                cmd.Transaction = tran;
                try
                {
                    cmd.Parameters.Clear();
                    // Fee records are deleted before the link row. Both deletes share tran, so
                    // either both commit or neither does.
                    cmd.CommandText = "delete from wg_feerecs where rp_id=? and wglx_id=? and fee_no=?";
                    cmd.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = rp_id ?? "";
                    cmd.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = wglx_id ?? "";
                    cmd.Parameters.Add("@fee_no", OdbcType.VarChar, 50, "@fee_no").Value = fee_no ?? "";
                    // Neither delete checks its row count, so the method returns true even when no
                    // rows matched.
                    cmd.ExecuteNonQuery();

                    cmd.Parameters.Clear();
                    cmd.CommandText = "delete from wg_rpfeenowglx where rp_id=? and wglx_id=? and fee_no=?";
                    cmd.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = rp_id ?? "";
                    cmd.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = wglx_id ?? "";
                    cmd.Parameters.Add("@fee_no", OdbcType.VarChar, 50, "@fee_no").Value = fee_no ?? "";
                    cmd.ExecuteNonQuery();

                    tran.Commit();
                }
                catch (Exception e)
                {
                    sErrMsg = e.Message;
                    goto DealError;
                }
                return true;
            DealError:
                tran.Rollback();
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Updates a house row by house_id. The out_area argument is stored in the build_area
        /// column, and zero matched rows rolls back and returns false.
        /// </summary>
        public static bool wgHouse_Modify(string shouse_id, string shouse_name, decimal in_area, decimal out_area, string shouse_used, string shouse_note)
        {
            try
            {
                if (!AppStart.DataResp.CreateDataSource()) return false;

                OdbcCommand cmd = AppStart.DataResp.odbcconnection.CreateCommand();
                OdbcTransaction tran = AppStart.DataResp.odbcconnection.BeginTransaction();
                cmd.Connection = AppStart.DataResp.odbcconnection;
                cmd.Transaction = tran;
                try
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = "update wg_house set house_name=?, in_area=?,build_area=?,house_used=?,house_note=? where house_id=?";
                    cmd.Parameters.Add("@house_name", OdbcType.VarChar, 50, "@house_name").Value = shouse_name;
                    cmd.Parameters.Add("@in_area", OdbcType.Decimal, 0, "@in_area").Value = in_area;
                    // out_area is bound to build_area, which is the fourth placeholder in the SET
                    // list.
                    cmd.Parameters.Add("@build_area", OdbcType.Decimal, 0, "@build_area").Value = out_area;
                    cmd.Parameters.Add("@house_used", OdbcType.VarChar, 20, "@house_used").Value = shouse_used;
                    cmd.Parameters.Add("@house_note", OdbcType.VarChar, 50, "@house_note").Value = shouse_note;
                    cmd.Parameters.Add("@house_id", OdbcType.VarChar, 20, "@house_id").Value = shouse_id ?? "";
                    if (cmd.ExecuteNonQuery() < 1) goto DealError;

                    tran.Commit();
                }
                catch (Exception e1)
                {
                    sErrMsg = e1.Message;
                    goto DealError;
                }
                return true;
            DealError:
                tran.Rollback();
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts one house row in its own transaction. A duplicate key or any other driver error
        /// is caught, rolled back, and reported as false, with the message in sErrMsg.
        /// </summary>
        public static bool wgHouse_Add(string shouse_id, string shouse_name,decimal in_area, decimal out_area, string shouse_used, string shouse_note)
        {
            try
            {
                if (!AppStart.DataResp.CreateDataSource()) return false;

                OdbcCommand cmd = AppStart.DataResp.odbcconnection.CreateCommand();
                OdbcTransaction tran = AppStart.DataResp.odbcconnection.BeginTransaction();
                cmd.Connection = AppStart.DataResp.odbcconnection;
                cmd.Transaction = tran;
                try
                {
                    cmd.Parameters.Clear();
                    // The six parameters are bound positionally in the column order listed here;
                    // in_area and out_area are passed as Decimal.
                    cmd.CommandText = "insert into wg_house(house_id, house_name, in_area, build_area, house_used, house_note) values(?,?,?,?,?,?)";
                    cmd.Parameters.Add("@house_id", OdbcType.VarChar, 20, "@house_id").Value = shouse_id;
                    cmd.Parameters.Add("@house_name", OdbcType.VarChar, 50, "@house_name").Value = shouse_name;
                    cmd.Parameters.Add("@in_area", OdbcType.Decimal, 0, "@in_area").Value = in_area;
                    cmd.Parameters.Add("@build_area", OdbcType.Decimal, 0, "@build_area").Value = out_area;
                    cmd.Parameters.Add("@house_used", OdbcType.VarChar, 20, "@house_used").Value = shouse_used;
                    cmd.Parameters.Add("@house_note", OdbcType.VarChar, 50, "@house_note").Value = shouse_note;
                    if (cmd.ExecuteNonQuery() < 1) goto DealError;

                    tran.Commit();
                }
                catch (Exception e1)
                {
                    sErrMsg = e1.Message;
                    goto DealError;
                }
                return true;
            DealError:
                tran.Rollback();
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts one wg_buliding row with id, name and note. It returns false, after rollback, if
        /// the insert affects no row or throws.
        /// </summary>
        public static bool wgBuliding_Add(string wb_id, string wb_name, string wb_note)
        {
            try
            {
                if (!AppStart.DataResp.CreateDataSource()) return false;

                OdbcCommand cmd = AppStart.DataResp.odbcconnection.CreateCommand();
                OdbcTransaction tran = AppStart.DataResp.odbcconnection.BeginTransaction();
                cmd.Connection = AppStart.DataResp.odbcconnection;
                cmd.Transaction = tran;
                try
                {
                    cmd.Parameters.Clear();
                    cmd.CommandText = "insert into wg_buliding(wb_id, wb_name, wb_note) values(?,?,?)";
                    cmd.Parameters.Add("@wb_id", OdbcType.VarChar, 20, "@wb_id").Value = wb_id;
                    cmd.Parameters.Add("@wb_name", OdbcType.VarChar, 50, "@wb_name").Value = wb_name;
                    cmd.Parameters.Add("@wb_note", OdbcType.VarChar, 50, "@wb_note").Value = wb_note;
                    if (cmd.ExecuteNonQuery() < 1) goto DealError;

                    tran.Commit();
                }
                catch (Exception e1)
                {
                    sErrMsg = e1.Message;
                    goto DealError;
                }
                return true;
            DealError:
                tran.Rollback();
                return false;
            }
            catch
            {
                return false;
            }
        }

        //获得流水顺序号
        public static bool getsequence_short(string table_id,ref string seqResp)
        {
            // Advances the wg_sysseq counter for table_id and returns it as Basicfs.fsLen(5, "0",
            // n), with no date prefix. When table_id has no counter row, it creates one and
            // returns "00001". Any parse or database error returns false.
            try
            {
                DataSet ds = new DataSet();
                if (AppStart.DataResp.Readdata("select * from wg_sysseq where table_id='" + SqlStr(table_id) + "'", ref ds) == 1)
                {
                    int start_index = int.Parse(ds.Tables[0].Rows[0]["start_index"].ToString());
                    int end_index = int.Parse(ds.Tables[0].Rows[0]["end_index"].ToString());
                    // The counter wraps instead of exceeding end_index. With start_index 41 and
                    // end_index 99999 the next value is 42. With start_index equal to or above
                    // end_index it restarts at 1.
                    if (start_index < end_index)
                    {
                        start_index++;
                    }
                    else
                    {
                        start_index = 1;
                    }
                    // The WHERE clause repeats the old start_index. If another caller advanced the
                    // counter after the read, this update matches no row, Execcommand does not
                    // return 1, and the method returns false instead of handing out a duplicate
                    // number.
                    if (AppStart.DataResp.Execcommand("update wg_sysseq set start_index=" + start_index + " where table_id='" + SqlStr(table_id) + "' and start_index=" + int.Parse(ds.Tables[0].Rows[0]["start_index"].ToString())) == 1)
                    {
                        seqResp = Basicfs.fsLen(5, "0", start_index.ToString());
                        return true;
                    }
                    else return false;
                }
                else
                {
                    // The new counter row is inserted with only table_id set, so its start_index
                    // and end_index come from the table's column defaults. This call still reports
                    // "00001".
                    if (AppStart.DataResp.Execcommand("insert into wg_sysseq(table_id) values('" + SqlStr(table_id) + "')") == 1)
                    {
                        seqResp = "00001";
                        return true;
                    }
                    else return false;
                }
            }
            catch
            {
                return false;
            }
        }

        //获得流水顺序号
        public static bool getsequence(string table_id,ref string seqResp)
        {
            // Same counter logic as getsequence_short, but the number is prefixed with the server
            // date formatted "yyyyMMdd". The result is eight date digits followed by the
            // fsLen-formatted counter.
            try
            {
                DateTime dtSysDateTime = DateTime.Now;
                // The server clock, not the local one, supplies the date. If it cannot be read,
                // the counter is left untouched and false is returned.
                if (!getserver_time(AppStart.DataResp,ref dtSysDateTime)) return false;

                DataSet ds = new DataSet();
                if (AppStart.DataResp.Readdata("select * from wg_sysseq where table_id='" + SqlStr(table_id) + "'", ref ds) == 1)
                {
                    int start_index = int.Parse(ds.Tables[0].Rows[0]["start_index"].ToString());
                    int end_index = int.Parse(ds.Tables[0].Rows[0]["end_index"].ToString());
                    if (start_index < end_index)
                    {
                        start_index++;
                    }
                    else
                    {
                        start_index = 1;
                    }
                    if (AppStart.DataResp.Execcommand("update wg_sysseq set start_index=" + start_index + " where table_id='" + SqlStr(table_id) + "' and start_index=" + int.Parse(ds.Tables[0].Rows[0]["start_index"].ToString())) == 1)
                    {
                        // The date prefix and the counter are independent. The counter does not
                        // reset at a date change; it only wraps at end_index.
                        seqResp = dtSysDateTime.ToString("yyyyMMdd") + Basicfs.fsLen(5, "0", start_index.ToString());
                        return true;
                    }
                    else return false;
                }
                else
                {
                    if (AppStart.DataResp.Execcommand("insert into wg_sysseq(table_id) values('" + SqlStr(table_id) + "')") == 1)
                    {
                        // First use of a table_id returns the date prefix plus "00001" and leaves
                        // the counter values to the table defaults.
                        seqResp = dtSysDateTime.ToString("yyyyMMdd") + "00001";
                        return true;
                    }
                    else return false;
                }
            }
            catch
            {
                return false;
            }
        }

        //获得流水顺序号
        public static bool getsequence(string table_id,int length,ref string seqResp)
        {
            // Variant whose prefix is the first length characters of the server time in
            // "yyyyMMddHHmmss". With length 8 the prefix is the date; with length 14 it runs down
            // to seconds. ProcFeeRecs uses 14 for fs_id.
            try
            {
                string dtSysDateTime = "";
                // The time string is fetched first, so every id from one call uses a single clock
                // reading.
                if (!getserver_time(AppStart.DataResp,"yyyyMMddHHmmss",ref dtSysDateTime)) return false;

                DataSet ds = new DataSet();
                if (AppStart.DataResp.Readdata("select * from wg_sysseq where table_id='" + SqlStr(table_id) + "'", ref ds) == 1)
                {
                    int start_index = int.Parse(ds.Tables[0].Rows[0]["start_index"].ToString());
                    int end_index = int.Parse(ds.Tables[0].Rows[0]["end_index"].ToString());
                    if (start_index < end_index)
                    {
                        start_index++;
                    }
                    else
                    {
                        start_index = 1;
                    }
                    if (AppStart.DataResp.Execcommand("update wg_sysseq set start_index=" + start_index + " where table_id='" + SqlStr(table_id) + "' and start_index=" + int.Parse(ds.Tables[0].Rows[0]["start_index"].ToString())) == 1)
                    {
                        // Substring runs after the counter update has succeeded. If length is
                        // negative or longer than the time string, it throws after the counter was
                        // advanced, and the catch returns false.
                        seqResp = dtSysDateTime.Substring(0, length) + Basicfs.fsLen(5, "0", start_index.ToString());
                        return true;
                    }
                    else return false;
                }
                else
                {
                    if (AppStart.DataResp.Execcommand("insert into wg_sysseq(table_id) values('" + SqlStr(table_id) + "')") == 1)
                    {
                        seqResp = dtSysDateTime.Substring(0, length) + "00001";
                        return true;
                    }
                    else return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a fee record. Styles other than "01" go straight to wg_feerec_add, and so does a
        /// user without a matching active meter row (last_num is zeroed first). Otherwise it
        /// assigns a new fs_id and inserts the row using the meter's ps_bl. It then writes
        /// last_num, this_num and read_date back to that meter row, all in one transaction. feeRec
        /// is updated in place with fs_id and ps_id.
        /// </summary>
        public static bool ProcFeeRecs(ref FeeRec feeRec,ref string stip_msg)
        {
            // Declared outside the try so the outer catch can roll back whatever transaction was
            // opened before the failure.
            OdbcTransaction tran = null;
            try
            {
                if (feeRec.fee_style != "01")
                {
                    return wg_feerec_add(ref feeRec);
                }

                DataSet dsMeter = new DataSet();
                // Only meter rows with ps_bz '1' whose ps_classid equals the record's ml_id are
                // considered. When several match, the first returned row is used below.
                int nR = AppStart.DataResp.Readdata("select * from wg_pubset where user_id='" + SqlStr(feeRec.user_id) + "' and ps_bz='1' and ps_classid='" + SqlStr(feeRec.ml_id) + "'", ref dsMeter);
                if (nR < 1)
                {
                    // This decimal constructor yields zero with scale 2, i.e. 0.00, so the record
                    // starts from a zero reading before the two-argument wg_feerec_add overload is
                    // called.
                    feeRec.last_num = new decimal(0,0,0,false,2);
                    return wg_feerec_add(ref feeRec,true);
                }

                //生成账单记录
                string strServerTime = "";
                if (!getserver_time(AppStart.DataResp,ref strServerTime)) return false;
                if (!AppStart.DataResp.CreateDataSource()) return false;
                string fs_id = "";
                // A 14-character timestamp prefix plus the counter forms fs_id. A counter
                // collision or clock failure aborts before any transaction is opened.
                if (!getsequence("wg_feerecs", 14, ref fs_id)) return false;
                // fs_id is stored on the ref record at once, so the caller sees it even if the
                // insert later fails.
                feeRec.fs_id = fs_id;//设置成流水id

                OdbcCommand cmd = AppStart.DataResp.odbcconnection.CreateCommand();
                // Unlike the other writers, this method keeps tran in the outer variable. That way
                // parse errors and insert errors alike reach the rollback in the outer catch.
                tran = AppStart.DataResp.odbcconnection.BeginTransaction();
                cmd.Connection = AppStart.DataResp.odbcconnection;
                cmd.Transaction = tran;

                string ps_id = dsMeter.Tables[0].Rows[0]["ps_id"].ToString();
                // decimal.Parse throws on empty or non-numeric meter columns. The outer catch then
                // rolls back and returns false.
                decimal ps_read = decimal.Parse(dsMeter.Tables[0].Rows[0]["ps_read"].ToString());
                decimal ps_lastread = decimal.Parse(dsMeter.Tables[0].Rows[0]["ps_lastread"].ToString());
                decimal ps_thisread = decimal.Parse(dsMeter.Tables[0].Rows[0]["ps_thisread"].ToString());
                // The rate stored on the new fee row comes from the meter's ps_bl, not from
                // feeRec.fee_bl.
                decimal fee_bl = decimal.Parse(dsMeter.Tables[0].Rows[0]["ps_bl"].ToString());
                feeRec.ps_id = ps_id;//设置水表对应id(方便后面使用)

                cmd.Parameters.Clear();
                // All 27 placeholders are positional. Each Add call below must stay in the same
                // order as this column list, so a new column needs its parameter inserted at the
                // matching position.
                cmd.CommandText = "insert into wg_feerecs(fs_id, rp_id, wglx_id, fee_no, start_time, end_time, fee_name, fee_style, fee_type, rec_status, user_id, create_time, create_man, last_num, this_num,    fee_price, fee_num, fee_bl, fee_total, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status, fee_sffs, fee_ishand) values(?, ?, ?, ?, ?,    ?, ?, ?, ?, ?,     ?, ?, ?, ?, ?,    ?, ?, ?, ?, ?,  ?, ?, ?, ?, ?, ?, ?)";

                cmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = fs_id;
                cmd.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = feeRec.rp_id;
                cmd.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = feeRec.wglx_id;
                cmd.Parameters.Add("@fee_no", OdbcType.VarChar, 50, "@fee_no").Value = feeRec.fee_no;
                cmd.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = feeRec.start_time;
                cmd.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = feeRec.end_time;
                cmd.Parameters.Add("@fee_name", OdbcType.VarChar, 20, "@fee_name").Value = feeRec.fee_name;
                cmd.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = feeRec.fee_style;
                cmd.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = feeRec.fee_type;
                cmd.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = feeRec.rec_status;
                cmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = feeRec.user_id;
                cmd.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = feeRec.create_time;
                cmd.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = feeRec.create_man;
                cmd.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = feeRec.last_num;
                cmd.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = feeRec.this_num;
                cmd.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = feeRec.fee_price;
                cmd.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = feeRec.fee_num;
                cmd.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = fee_bl;
                cmd.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = feeRec.fee_total;
                cmd.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = feeRec.fee_start;
                cmd.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = feeRec.fee_end;
                cmd.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = feeRec.fee_zllater;
                cmd.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = ps_id;
                cmd.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = feeRec.read_date;
                cmd.Parameters.Add("@change_status", OdbcType.VarChar, 20, "@change_status").Value = feeRec.change_status;
                cmd.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = feeRec.fee_sffs;
                cmd.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = feeRec.fee_ishand;

                // If the insert affects no row, DealError rolls back the transaction. The counter
                // in wg_sysseq has already advanced, so that fs_id is not reused.
                if (cmd.ExecuteNonQuery() < 1) goto DealError;

                if (feeRec.fee_style == "01")//水
                {
                    // The meter row's previous and current readings are replaced with this bill's
                    // last_num and this_num as text. Its row count is not checked before the
                    // commit.
                    if (feeRec.ml_id != "")
                    {
                        //抄表纪录之前
                        cmd.Parameters.Clear();
                        cmd.CommandText = "update wg_pubset set ps_lastread=?, ps_thisread=?, ps_thisreadtime=? where ps_id=?";
                        cmd.Parameters.Add("@ps_lastread", OdbcType.VarChar, 20, "@ps_lastread").Value = feeRec.last_num.ToString();
                        cmd.Parameters.Add("@ps_thisread", OdbcType.VarChar, 20, "@ps_thisread").Value = feeRec.this_num.ToString();
                        cmd.Parameters.Add("@ps_thisreadtime", OdbcType.VarChar, 20, "@ps_thisreadtime").Value = feeRec.read_date;
                        cmd.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = feeRec.ps_id ?? "";
                        cmd.ExecuteNonQuery();
                    }
                }

                // Commit makes the fee row and the meter update visible together. Returning true
                // here skips the DealError label below.
                tran.Commit();
                return true;
            
            DealError:
                tran.Rollback();
                return false;
            }
            catch 
            {
                // The rollback is wrapped in its own try, because it can throw when the failure
                // came from the connection itself. That error is swallowed so the method still
                // just returns false.
                try { if (tran != null) tran.Rollback(); } catch { }
                return false;
            }
        }

        /// <summary>
        /// Import path that skips the meter lookup, sequence number and meter update of
        /// ProcFeeRecs, and passes the record unchanged to wg_feerec_add.
        /// </summary>
        public static bool ProcFeeRecs_initimport(ref FeeRec feeRec, ref string stip_msg)
        { 
            //初始化导入(不计算)
            return wg_feerec_add(ref feeRec);
        }

        /// <summary>
        /// Replaces an existing fee row: it deletes the user's row for fee_no with the given
        /// start_time and end_time, then inserts feeRec. If nothing was deleted, the method rolls
        /// back and returns false, so it cannot create a first record.
        /// </summary>
        public static bool wg_feerec_add(string start_time, string end_time, FeeRec feeRec)
        {
            try
            {
                string strServerTime = "";
                // The server time has to be readable for the method to proceed, even though the
                // statements below do not use it.
                if (!getserver_time(AppStart.DataResp,ref strServerTime)) return false;
                if (!AppStart.DataResp.CreateDataSource()) return false;

                OdbcCommand cmd = AppStart.DataResp.odbcconnection.CreateCommand();
                OdbcTransaction tran = AppStart.DataResp.odbcconnection.BeginTransaction();
                cmd.Connection = AppStart.DataResp.odbcconnection;
                cmd.Transaction = tran;
                try
                {
                    cmd.Parameters.Clear();
                    // The delete matches on the explicit start_time and end_time arguments, while
                    // the insert below uses feeRec's own times. Passing the old period here lets a
                    // record be moved to a new period.
                    cmd.CommandText = "delete from wg_feerecs where user_id=? and fee_no=? and start_time=? and end_time=?";
                    cmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = feeRec.user_id ?? "";
                    cmd.Parameters.Add("@fee_no", OdbcType.VarChar, 50, "@fee_no").Value = feeRec.fee_no ?? "";
                    cmd.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = start_time ?? "";
                    cmd.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = end_time ?? "";
                    // Any count of one or more deleted rows is accepted. Duplicates for the same
                    // period are all removed and replaced by a single new row.
                    if (cmd.ExecuteNonQuery() < 1) goto DealError;
                    
                    cmd.Parameters.Clear();
                    // fs_id and the meter columns (this_num, fee_bl, ps_id, read_date) are not in
                    // this column list. The inserted row gets whatever the table supplies for
                    // them.
                    cmd.CommandText = "insert into wg_feerecs(rp_id, wglx_id, fee_no, start_time, end_time, fee_name, fee_style, fee_type, rec_status, user_id, create_time, create_man, last_num, fee_price, fee_num, fee_total) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    cmd.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = feeRec.rp_id;
                    cmd.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = feeRec.wglx_id;
                    cmd.Parameters.Add("@fee_no", OdbcType.VarChar, 50, "@fee_no").Value = feeRec.fee_no;
                    cmd.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = feeRec.start_time;
                    cmd.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = feeRec.end_time;
                    cmd.Parameters.Add("@fee_name", OdbcType.VarChar, 20, "@fee_name").Value = feeRec.fee_name;
                    cmd.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = feeRec.fee_style;
                    cmd.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = feeRec.fee_type;
                    cmd.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = feeRec.rec_status;
                    cmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = feeRec.user_id;
                    cmd.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = feeRec.create_time;
                    cmd.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = feeRec.create_man;
                    cmd.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = feeRec.last_num;
                    cmd.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = feeRec.fee_price;
                    cmd.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = feeRec.fee_num;
                    cmd.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = feeRec.fee_total;
                    if (cmd.ExecuteNonQuery() < 1) goto DealError;

                    tran.Commit();
                }
                catch
                {
                    // This catch does not store the exception in sErrMsg. The caller only gets
                    // false after the rollback.
                    goto DealError;
                }
                return true;
            DealError:
                tran.Rollback();
                return false;
            }
            catch 
            {
                return false;
            }
        }
    }
}
