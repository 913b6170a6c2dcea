/*
 * Static data-access routines for repair work orders, database backup records, system
 * configuration keys, bulk reinitialisation of tables, the work log and the database server clock.
 * Most routines use the shared AppStart.DataResp and call CreateDataSource first. They then either
 * run a positional-parameter ODBC command inside a transaction on its odbcconnection, or build SQL
 * text with SqlEscape and pass it to Readdata or Execcommand. Transactional routines commit only
 * when their statements succeed, and for single-row writes only when at least one row is affected;
 * otherwise they roll back, and some store the exception text in sErrMsg. add_worklog depends on
 * getsequence and on the string overload of getserver_time.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;

namespace BrasaTro
{
	// 数据库操作类
	public partial class Dataapps
	{
		// SQL 字符串转义
		private static string SqlEscape(string svalue)
		{
			// Doubles each single quote so the value can sit inside a quoted SQL literal, and
			// turns null into an empty string; for example it's becomes it''s, which the database
			// reads back as it's.
			return svalue == null ? "" : svalue.Replace("'", "''");
		}

		// 维修工单 --插入
		public static bool T_Repare_Add(string Repare_id, string city_id, string user_id, string report_date, string Repare_status,
			decimal thing_fee, decimal service_fee, string Repare_man, string ok_date, string Repare_Note,
			string Repare_lxr, string Repare_lxtel, string Repare_back, string order_date, string reception_date, 
			string Repare_lb, string kh_lb, string Repare_issecond, string repget_date, string Repare_doinfo, string kh_yijian,
			string kh_myd, string Repare_bz, string Repare_backman, string Repare_backdate, string Repare_depart, string Repare_no,
			string Repare_slogin, string Repare_stime)
		{
			try
			{
				// The connection must exist before it is used below; when CreateDataSource fails,
				// the method returns false and nothing is written.
				if(! AppStart.DataResp.CreateDataSource())	return false;

				OdbcCommand odbcCommand = AppStart.DataResp.odbcconnection.CreateCommand();
				// The transaction is opened on the shared connection, and the command is enlisted
				// in it two lines down, because ADO.NET refuses to execute a command without its
				// transaction on a connection that has a pending local transaction.
				OdbcTransaction odbctran = AppStart.DataResp.odbcconnection.BeginTransaction();
				odbcCommand.Connection =AppStart.DataResp.odbcconnection;
				odbcCommand.Transaction = odbctran;

				bool bok = false;
				try
				{
					odbcCommand.Parameters.Clear();
					// ODBC binds ? markers by position, not by name, so the Add calls below must
					// follow this column list exactly. For example, city_id is the 23rd column, so
					// it is added after Repare_bz even though it is the second method argument.
					// The column list has 29 columns and there are 29 markers and 29 parameters.
					odbcCommand.CommandText = "insert into T_Repare(Repare_id, user_id, report_date, Repare_status, thing_fee, service_fee, Repare_man, ok_date,"
						+ " Repare_Note, Repare_lxr, Repare_lxtel, Repare_back, order_date, reception_date, Repare_lb, kh_lb, Repare_issecond, repget_date,"
						+ " Repare_doinfo, kh_yijian, kh_myd, Repare_bz, city_id, Repare_backman, Repare_backdate, Repare_depart, Repare_no,"
						+ " Repare_slogin, Repare_stime)"
						+ " values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
					// The third argument is the declared size; the fourth sets SourceColumn, which
					// matters only when a DataAdapter fills parameters and has no effect on this
					// direct execution.
					odbcCommand.Parameters.Add("@Repare_id", OdbcType.VarChar, 20, "@Repare_id").Value = Repare_id;
					odbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;
					odbcCommand.Parameters.Add("@report_date", OdbcType.VarChar, 20, "@report_date").Value = report_date;
					odbcCommand.Parameters.Add("@Repare_status", OdbcType.VarChar, 20, "@Repare_status").Value = Repare_status;
					// Both fee parameters are declared as Decimal with size 0, so only the value
					// decides what is sent.
					odbcCommand.Parameters.Add("@thing_fee", OdbcType.Decimal, 0, "@thing_fee").Value = thing_fee;
					odbcCommand.Parameters.Add("@service_fee", OdbcType.Decimal, 0, "@service_fee").Value = service_fee;
					odbcCommand.Parameters.Add("@Repare_man", OdbcType.VarChar, 20, "@Repare_man").Value = Repare_man;
					odbcCommand.Parameters.Add("@ok_date", OdbcType.VarChar, 20, "@ok_date").Value = ok_date;
					odbcCommand.Parameters.Add("@Repare_Note", OdbcType.VarChar, 50, "@Repare_Note").Value = Repare_Note;
					odbcCommand.Parameters.Add("@Repare_lxr", OdbcType.VarChar, 20, "@Repare_lxr").Value = Repare_lxr;
					odbcCommand.Parameters.Add("@Repare_lxtel", OdbcType.VarChar, 20, "@Repare_lxtel").Value = Repare_lxtel;
					odbcCommand.Parameters.Add("@Repare_back", OdbcType.VarChar, 50, "@Repare_back").Value = Repare_back;
					odbcCommand.Parameters.Add("@order_date", OdbcType.VarChar, 20, "@order_date").Value = order_date;
					odbcCommand.Parameters.Add("@reception_date", OdbcType.VarChar, 20, "@reception_date").Value = reception_date;
					odbcCommand.Parameters.Add("@Repare_lb", OdbcType.VarChar, 20, "@Repare_lb").Value = Repare_lb;
					odbcCommand.Parameters.Add("@kh_lb", OdbcType.VarChar, 20, "@kh_lb").Value = kh_lb;
					odbcCommand.Parameters.Add("@Repare_issecond", OdbcType.VarChar, 20, "@Repare_issecond").Value = Repare_issecond;
					odbcCommand.Parameters.Add("@repget_date", OdbcType.VarChar, 20, "@repget_date").Value = repget_date;
					odbcCommand.Parameters.Add("@Repare_doinfo", OdbcType.VarChar, 100, "@Repare_doinfo").Value = Repare_doinfo;
					odbcCommand.Parameters.Add("@kh_yijian", OdbcType.VarChar, 100, "@kh_yijian").Value = kh_yijian;
					odbcCommand.Parameters.Add("@kh_myd", OdbcType.VarChar, 20, "@kh_myd").Value = kh_myd;
					odbcCommand.Parameters.Add("@Repare_bz", OdbcType.VarChar, 100, "@Repare_bz").Value = Repare_bz;
					odbcCommand.Parameters.Add("@city_id", OdbcType.VarChar, 20, "@city_id").Value = city_id;
					odbcCommand.Parameters.Add("@Repare_backman", OdbcType.VarChar, 20, "@Repare_backman").Value = Repare_backman;
					odbcCommand.Parameters.Add("@Repare_backdate", OdbcType.VarChar, 50, "@Repare_backdate").Value = Repare_backdate;
					odbcCommand.Parameters.Add("@Repare_depart", OdbcType.VarChar, 20, "@Repare_depart").Value = Repare_depart;
					odbcCommand.Parameters.Add("@Repare_no", OdbcType.VarChar, 20, "@Repare_no").Value = Repare_no;
					odbcCommand.Parameters.Add("@Repare_slogin", OdbcType.VarChar, 20, "@Repare_slogin").Value = Repare_slogin;
					odbcCommand.Parameters.Add("@Repare_stime", OdbcType.VarChar, 20, "@Repare_stime").Value = Repare_stime;

					//执行
					int iret = odbcCommand.ExecuteNonQuery();
					// The transaction is committed only when the insert reports at least one
					// affected row; a zero count leaves bok false and falls through to the
					// rollback.
					if (iret >= 1)
					{
						odbctran.Commit();
						bok = true;
					}
				}
				catch(Exception e)
				{
					// The message is kept in sErrMsg for the caller to read; the rollback below
					// then undoes anything partly done.
					sErrMsg = e.Message;
				}
				if (bok) return true;

				// Reached both when no row was affected and when execution threw, so a failed call
				// never leaves the transaction open.
				odbctran.Rollback();
				return false;
			}
			catch
			{
				// The outer handler covers failures in CreateDataSource, BeginTransaction or the
				// rollback itself; these return false without setting sErrMsg.
				return false;
			}
		}

		// 维修工单 --修改
		public static bool T_Repare_update(string Repare_id, string user_id, string Repare_status,
			decimal thing_fee, decimal service_fee, string Repare_man, string ok_date, string Repare_Note,
			string Repare_lxr, string Repare_lxtel, string Repare_back, string order_date, string reception_date, 
			string Repare_lb, string kh_lb, string Repare_issecond, string repget_date, string Repare_doinfo, string kh_yijian,
			string kh_myd, string Repare_bz)
		{
			try
			{
				if(! AppStart.DataResp.CreateDataSource())	return false;

				OdbcCommand odbcCommand = AppStart.DataResp.odbcconnection.CreateCommand();
				OdbcTransaction odbctran = AppStart.DataResp.odbcconnection.BeginTransaction();
				odbcCommand.Connection =AppStart.DataResp.odbcconnection;
				odbcCommand.Transaction = odbctran;

				bool bok = false;
				try
				{
					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "update T_Repare set Repare_status=?, thing_fee=?, service_fee=?, Repare_man=?, ok_date=?,"
						+ " Repare_Note=?, Repare_lxr=?, Repare_lxtel=?, Repare_back=?, order_date=?, reception_date=?, Repare_lb=?, kh_lb=?, Repare_issecond=?, repget_date=?,"
						+ " Repare_doinfo=?, kh_yijian=?, kh_myd=?, Repare_bz=? where Repare_id=? and user_id=?";
					odbcCommand.Parameters.Add("@Repare_status", OdbcType.VarChar, 20, "@Repare_status").Value = Repare_status;
					odbcCommand.Parameters.Add("@thing_fee", OdbcType.Decimal, 0, "@thing_fee").Value = thing_fee;
					odbcCommand.Parameters.Add("@service_fee", OdbcType.Decimal, 0, "@service_fee").Value = service_fee;
					odbcCommand.Parameters.Add("@Repare_man", OdbcType.VarChar, 20, "@Repare_man").Value = Repare_man;
					odbcCommand.Parameters.Add("@ok_date", OdbcType.VarChar, 20, "@ok_date").Value = ok_date;
					odbcCommand.Parameters.Add("@Repare_Note", OdbcType.VarChar, 50, "@Repare_Note").Value = Repare_Note;
					odbcCommand.Parameters.Add("@Repare_lxr", OdbcType.VarChar, 20, "@Repare_lxr").Value = Repare_lxr;
					odbcCommand.Parameters.Add("@Repare_lxtel", OdbcType.VarChar, 20, "@Repare_lxtel").Value = Repare_lxtel;
					odbcCommand.Parameters.Add("@Repare_back", OdbcType.VarChar, 50, "@Repare_back").Value = Repare_back;
					odbcCommand.Parameters.Add("@order_date", OdbcType.VarChar, 20, "@order_date").Value = order_date;
					odbcCommand.Parameters.Add("@reception_date", OdbcType.VarChar, 20, "@reception_date").Value = reception_date;
					odbcCommand.Parameters.Add("@Repare_lb", OdbcType.VarChar, 20, "@Repare_lb").Value = Repare_lb;
					odbcCommand.Parameters.Add("@kh_lb", OdbcType.VarChar, 20, "@kh_lb").Value = kh_lb;
					odbcCommand.Parameters.Add("@Repare_issecond", OdbcType.VarChar, 20, "@Repare_issecond").Value = Repare_issecond;
					odbcCommand.Parameters.Add("@repget_date", OdbcType.VarChar, 20, "@repget_date").Value = repget_date;
					odbcCommand.Parameters.Add("@Repare_doinfo", OdbcType.VarChar, 100, "@Repare_doinfo").Value = Repare_doinfo;
					odbcCommand.Parameters.Add("@kh_yijian", OdbcType.VarChar, 100, "@kh_yijian").Value = kh_yijian;
					odbcCommand.Parameters.Add("@kh_myd", OdbcType.VarChar, 20, "@kh_myd").Value = kh_myd;
					odbcCommand.Parameters.Add("@Repare_bz", OdbcType.VarChar, 100, "@Repare_bz").Value = Repare_bz;
					odbcCommand.Parameters.Add("@Repare_id", OdbcType.VarChar, 20, "@Repare_id").Value = Repare_id;
					odbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = user_id;

					//执行
					int iret = odbcCommand.ExecuteNonQuery();
					if (iret >= 1)
					{
						odbctran.Commit();
						bok = true;
					}
				}
				catch(Exception e)
				{
					sErrMsg = e.Message;
				}
				if (bok) return true;

				odbctran.Rollback();
				return false;
			}
			catch
			{
				return false;
			}
		}

		// 数据库备份卷 --插入
		public static bool dbbackup_add(string File_Id, string File_Loc, string File_Size, string sLogin, string sTime, ref string seq_id)
		{
			try
			{
				if(! AppStart.DataResp.CreateDataSource())	return false;

				DataSet ds = new DataSet();
				// The lookup by File_Id runs before any insert. When Readdata returns 1, the
				// existing row's id is handed back in seq_id and the method returns false, so a
				// repeated File_Id reports the existing record instead of adding a second one.
				if (AppStart.DataResp.Readdata("select * from DbBackup where File_Id='" + SqlEscape(File_Id) + "'", ref ds) == 1)
				{
					seq_id = ds.Tables[0].Rows[0]["id"].ToString();
					return false;
				}

				// A new id is drawn from the dbbackup sequence only after the duplicate check, so
				// a duplicate File_Id consumes no sequence value. If getsequence fails, nothing is
				// inserted.
				if (! getsequence("dbbackup", ref seq_id))	return false;
				
				OdbcCommand odbcCommand = AppStart.DataResp.odbcconnection.CreateCommand();
				OdbcTransaction odbctran = AppStart.DataResp.odbcconnection.BeginTransaction();
				odbcCommand.Connection =AppStart.DataResp.odbcconnection;
				odbcCommand.Transaction = odbctran;

				bool bok = false;
				try
				{
					odbcCommand.Parameters.Clear();
					// The id from getsequence becomes the row's key, and on success the caller
					// reads the same value through seq_id.
					odbcCommand.CommandText = "insert into DbBackup(id, File_Id, File_Loc, File_Size, sLogin, sTime) values(?, ?, ?, ?, ?, ?)";
					odbcCommand.Parameters.Add("@id", OdbcType.VarChar, 20, "@id").Value = seq_id;
					odbcCommand.Parameters.Add("@File_Id", OdbcType.VarChar, 20, "@File_Id").Value = File_Id;
					odbcCommand.Parameters.Add("@File_Loc", OdbcType.VarChar, 100, "@File_Loc").Value = File_Loc;
					odbcCommand.Parameters.Add("@File_Size", OdbcType.VarChar, 100, "@File_Size").Value = File_Size;
					odbcCommand.Parameters.Add("@sLogin", OdbcType.VarChar, 50, "@sLogin").Value = sLogin;
					odbcCommand.Parameters.Add("@sTime", OdbcType.VarChar, 20, "@sTime").Value = sTime;

					//执行
					int iret = odbcCommand.ExecuteNonQuery();
					if (iret >= 1)
					{
						odbctran.Commit();
						bok = true;
					}
				}
				catch
				{
				}
				if (bok) return true;

				odbctran.Rollback();
				return false;
			}
			catch
			{
				return false;
			}
		}


		// 数据库备份卷 --修改
		public static bool dbbackup_update(string File_Id, string File_Loc, string File_Size, string sLogin, string sTime)
		{
			try
			{
				if(! AppStart.DataResp.CreateDataSource())	return false;

				OdbcCommand odbcCommand = AppStart.DataResp.odbcconnection.CreateCommand();
				OdbcTransaction odbctran = AppStart.DataResp.odbcconnection.BeginTransaction();
				odbcCommand.Connection =AppStart.DataResp.odbcconnection;
				odbcCommand.Transaction = odbctran;

				bool bok = false;
				try
				{
					odbcCommand.Parameters.Clear();
					// Matches on File_Id only and leaves id unchanged. A File_Id that isn't in
					// DbBackup affects zero rows, so the call rolls back and returns false.
					odbcCommand.CommandText = "update DbBackup set File_Loc=?, File_Size=?, sLogin=?, sTime=? where File_Id=?";
					odbcCommand.Parameters.Add("@File_Loc", OdbcType.VarChar, 100, "@File_Loc").Value = File_Loc;
					odbcCommand.Parameters.Add("@File_Size", OdbcType.VarChar, 100, "@File_Size").Value = File_Size;
					odbcCommand.Parameters.Add("@sLogin", OdbcType.VarChar, 50, "@sLogin").Value = sLogin;
					odbcCommand.Parameters.Add("@sTime", OdbcType.VarChar, 20, "@sTime").Value = sTime;
					odbcCommand.Parameters.Add("@File_Id", OdbcType.VarChar, 20, "@File_Id").Value = File_Id;

					//执行
					int iret = odbcCommand.ExecuteNonQuery();
					if (iret >= 1)
					{
						odbctran.Commit();
						bok = true;
					}
				}
				catch
				{
				}
				if (bok) return true;

				odbctran.Rollback();
				return false;
			}
			catch
			{
				return false;
			}
		}

		// 系统参数 --插入
		public static bool sys_key_add(string key_id, string key_value, string key_note)
		{
			// The values are inlined into the SQL text after quote doubling instead of being bound
			// as parameters. The method succeeds only when Execcommand returns 1.
			string sqlcmd = string.Format("insert into sysconfig(key_id, key_value, key_note) values('{0}', '{1}', '{2}')",
				SqlEscape(key_id), SqlEscape(key_value), SqlEscape(key_note));
			if (AppStart.DataResp.Execcommand(sqlcmd) == 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		// 系统参数 --读取
		public static bool sys_key_read(string key_id, ref string key_value)
		{
			try
			{
				DataSet ds = new DataSet();
				// On success the first row's key_value is copied out. When the key isn't found or
				// reading fails, key_value keeps whatever the caller passed in and false is
				// returned.
				if (AppStart.DataResp.Readdata("select * from sysconfig where key_id='" + SqlEscape(key_id) + "'", ref ds) == 1)
				{
					key_value = ds.Tables[0].Rows[0]["key_value"].ToString();
					return true;
				}
				else
				{
					return false;
				}
			}
			catch
			{
				return false;
			}
		}

		// 系统参数 --修改
		public static bool sys_key_set(string key_id, string key_value)
		{
			try
			{
				if(! AppStart.DataResp.CreateDataSource())	return false;

				OdbcCommand odbcCommand = AppStart.DataResp.odbcconnection.CreateCommand();
				OdbcTransaction odbctran = AppStart.DataResp.odbcconnection.BeginTransaction();
				odbcCommand.Connection =AppStart.DataResp.odbcconnection;
				odbcCommand.Transaction = odbctran;

				bool bok = false;
				try
				{
					odbcCommand.Parameters.Clear();
					// This only updates an existing key: a key_id missing from sysconfig affects
					// zero rows, so the call returns false and nothing is created. sys_key_add is
					// needed for new keys.
					odbcCommand.CommandText = "update sysconfig set key_value=? where key_id=?";
					// Null arguments are sent as empty strings, and these parameters are added
					// without a declared size.
					odbcCommand.Parameters.Add("@key_value", OdbcType.VarChar).Value = key_value == null ? "" : key_value;
					odbcCommand.Parameters.Add("@key_id", OdbcType.VarChar).Value = key_id == null ? "" : key_id;

					//执行
					int iret = odbcCommand.ExecuteNonQuery();
					if (iret >= 1)
					{
						odbctran.Commit();
						bok = true;
					}
				}
				catch
				{
				}
				if (bok) return true;

				odbctran.Rollback();
				return false;
			}
			catch
			{
				return false;
			}
		}

		// 系统初始化 --违约金
		public static bool sysinit_wgfees()
		{
			try
			{
				if(! AppStart.DataResp.CreateDataSource())	return false;

				OdbcCommand odbcCommand = AppStart.DataResp.odbcconnection.CreateCommand();
				OdbcTransaction odbctran = AppStart.DataResp.odbcconnection.BeginTransaction();
				odbcCommand.Connection =AppStart.DataResp.odbcconnection;
				odbcCommand.Transaction = odbctran;

				bool bok = false;
				try
				{
					odbcCommand.Parameters.Clear();
					// All the statements below run in one transaction, so if any statement throws,
					// control jumps to the catch and the rollback restores the tables already
					// emptied. Row counts are not checked, so tables that are already empty do not
					// count as failures.
					odbcCommand.CommandText = "delete from wg_feerecs";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_feerecs_his";
					odbcCommand.ExecuteNonQuery();
					
					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_feefph";
					odbcCommand.ExecuteNonQuery();
					
					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_feeback";
					odbcCommand.ExecuteNonQuery();
					
					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_feerecs_back";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_fee_bad";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_feereport";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_rpfeenowglx";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from T_prefee";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_sequence";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					// Rows in wg_userinit are kept and only their tryzero column is reset to 0.
					odbcCommand.CommandText = "update wg_userinit set tryzero=0";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from T_repare";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from T_repare_clmx";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_tousu";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_feeyscx";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					// Rows in wg_feermmx are kept, and only the last-charge date and last invoice
					// id are blanked.
					odbcCommand.CommandText = "update wg_feermmx set FEE_LASTSFDATE='', FEE_LASTSFFPHID=''";
					odbcCommand.ExecuteNonQuery();

					// The commit is reached only after all seventeen statements have run without
					// throwing.
					odbctran.Commit();
					bok = true;
				}
				catch(Exception e)
				{
					sErrMsg = e.Message;
				}
				if (bok) return true;

				odbctran.Rollback();
				return false;
			}
			catch
			{
				return false;
			}
		}

		// 系统初始化 --用户
		public static bool sysinit_users()
		{
			try
			{
				if(! AppStart.DataResp.CreateDataSource())	return false;

				OdbcCommand odbcCommand = AppStart.DataResp.odbcconnection.CreateCommand();
				OdbcTransaction odbctran = AppStart.DataResp.odbcconnection.BeginTransaction();
				odbcCommand.Connection =AppStart.DataResp.odbcconnection;
				odbcCommand.Transaction = odbctran;

				bool bok = false;
				try
				{
					odbcCommand.Parameters.Clear();
					// Empties wg_userinit in its own transaction; a failure rolls back and leaves
					// the message in sErrMsg.
					odbcCommand.CommandText = "delete from wg_userinit";
					odbcCommand.ExecuteNonQuery();

					odbctran.Commit();
					bok = true;
				}
				catch(Exception e)
				{
					sErrMsg = e.Message;
				}
				if (bok) return true;

				odbctran.Rollback();
				return false;
			}
			catch
			{
				return false;
			}
		}

		// 系统初始化 --数据清库
		public static bool sysinit_clear()
		{
			try
			{
				if(! AppStart.DataResp.CreateDataSource())	return false;

				OdbcCommand odbcCommand = AppStart.DataResp.odbcconnection.CreateCommand();
				OdbcTransaction odbctran = AppStart.DataResp.odbcconnection.BeginTransaction();
				odbcCommand.Connection =AppStart.DataResp.odbcconnection;
				odbcCommand.Transaction = odbctran;

				bool bok = false;
				try
				{
					// This clears a wider set of tables than sysinit_wgfees, in one transaction.
					// It also deletes configuration-like tables such as wg_city, wg_feeitem,
					// wg_pubset and wg_stepprice, and it deletes wg_feermmx rows outright where
					// sysinit_wgfees only blanks two columns.
					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_feerecs";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_feerecs_his";
					odbcCommand.ExecuteNonQuery();
					
					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_feerecs_back";
					odbcCommand.ExecuteNonQuery();
					
					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_feefph";
					odbcCommand.ExecuteNonQuery();
					
					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_feeback";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_feereport";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_rpfeenowglx";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_sequence";
					odbcCommand.ExecuteNonQuery();
					
					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_userinit";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from DbBackup";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from T_worklog";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_sysseq";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_building";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from T_fsjzclass";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from T_Carport";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from T_Repare";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from T_repare_clmx";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from T_PREFee";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wglx_feeno";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_wglx";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_city";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_logincity";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_feeitem";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_pubset";
					odbcCommand.ExecuteNonQuery();
					
					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_pubsetRead";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_pubsetChange";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_smshis";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_feermmx";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_stepsz";
					odbcCommand.ExecuteNonQuery();

					odbcCommand.Parameters.Clear();
					odbcCommand.CommandText = "delete from wg_stepprice";
					odbcCommand.ExecuteNonQuery();

					// Commits only after every delete has run without throwing; otherwise the
					// whole clear is rolled back.
					odbctran.Commit();
					bok = true;
				}
				catch(Exception e)
				{
					sErrMsg = e.Message;
				}
				if (bok) return true;

				odbctran.Rollback();
				return false;
			}
			catch
			{
				return false;
			}
		}

		// 系统重新初始化 --按照操作人删除应收数据
		public static void sysinit_userid(string suserid)
		{
			// Unlike the routines above, this returns nothing and uses no transaction, so each
			// table's delete stands on its own.
			if(! AppStart.DataResp.CreateDataSource())	return;

			string[] listtable = {"T_carport", "T_prefee", "T_repare", "T_repare_clmx", "T_worklog",
				"wg_fee_bad", "wg_feeback", "wg_feefph", "wg_feerecs", "wg_feerecs_back", "wg_feerecs_bad", "wg_feerecs_his",
				"wg_feermmx", "wg_feeyscx", "wg_pubset", "wg_smshis", "wg_userinit"};

			for (int i = 0; i < listtable.Length; i ++)
			{
				// Pumps pending window messages between statements so the form keeps repainting
				// during the loop, which implies this is called on the UI thread.
				Application.DoEvents();

				// The return value of Execcommand is not checked, so a result other than 1 for one
				// table, such as zero matching rows, does not stop the loop.
				AppStart.DataResp.Execcommand(string.Format("delete from {0} where user_id='{1}'", listtable[i], SqlEscape(suserid)));
			}
		}

		// 系统重新初始化 --按照发票号删除收费数据
		public static void sysinit_feelistid(string listid)
		{
			if(! AppStart.DataResp.CreateDataSource())	return;

			// listid is split on commas with no trimming. For example, "A1,A2" gives two ids,
			// while "A1, A2" gives " A2" with a leading space, which would not match a stored
			// fph_id.
			string[] fphidlist = listid.Split(',');
			for (int i = 0; i < fphidlist.Length; i ++)
			{
				Application.DoEvents();

				string suserid = "";
				DataSet ds = new DataSet();
				// The invoice owner is read before the invoice row is deleted below, because
				// afterwards it can no longer be found. If the read does not return 1, suserid
				// stays empty.
				int iret = AppStart.DataResp.Readdata("select * from wg_feefph where fph_id='" + SqlEscape(fphidlist[i]) + "'", ref ds);
				if (iret == 1)
				{
					// This user_id later selects whose invoice numbering is recalculated.
					suserid = ds.Tables[0].Rows[0]["user_id"].ToString();
				}

				// 删除明细表数据
				AppStart.DataResp.Execcommand(string.Format("delete from wg_feerecs_his where fph_id='{0}'", SqlEscape(fphidlist[i])));

				// 删除发票表
				AppStart.DataResp.Execcommand(string.Format("delete from wg_feefph where fph_id='{0}'", SqlEscape(fphidlist[i])));

				// 重新设置最小发票卷号
				if (suserid != "")
				{
					// Runs once per deleted invoice, and only when the owner was found; deleting
					// an unknown id removes nothing and recalculates nothing.
					SET_RMFEENO_AUTO(suserid);
				}
			}
		}

		// 插入工作日志
		public static bool add_worklog(string user_id, string s_time, string s_note)
		{
			string sseq = "";
			// The work_id comes from the T_worklog sequence; when the sequence cannot be read, no
			// log row is written and false is returned.
			if (!getsequence("T_worklog", ref sseq))	return false;
			
			// Truncation to 2000 characters happens before quote doubling. For example, 2000
			// characters containing 10 quotes become 2010 characters in the SQL text.
			if (s_note.Length > 2000)	s_note = s_note.Substring(0, 2000);
			// The login is taken from AppStart.sLoginId instead of a parameter, and s_type is
			// always written as "0".
			string sqlcmd = string.Format("insert into T_worklog(work_id, s_time, s_login, s_note, user_id, s_type) values('{0}','{1}','{2}','{3}','{4}','{5}')", 
				SqlEscape(sseq), SqlEscape(s_time), SqlEscape(AppStart.sLoginId), SqlEscape(s_note), SqlEscape(user_id), "0");
			if (AppStart.DataResp.Execcommand(sqlcmd) == 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		// 插入工作日志
		public static bool add_worklog(string user_id, string s_note)
		{
			string sseq = "";
			string s_time = "";
			// This overload takes the time from the database server in yyyy-MM-dd HH:mm:ss form.
			// The time is read before the sequence, so a failed time read consumes no sequence
			// value.
			if (!getserver_time(AppStart.DataResp, ref s_time))	return false;

			if (!getsequence("T_worklog", ref sseq))	return false;
			
			// Uses the same 2000-character truncation before escaping as the other overload.
			if (s_note.Length > 2000)	s_note = s_note.Substring(0, 2000);
			string sqlcmd = string.Format("insert into T_worklog(work_id, s_time, s_login, s_note, user_id, s_type) values('{0}','{1}','{2}','{3}','{4}','{5}')", 
				SqlEscape(sseq), SqlEscape(s_time), SqlEscape(AppStart.sLoginId), SqlEscape(s_note), SqlEscape(user_id), "0");
			if (AppStart.DataResp.Execcommand(sqlcmd) == 1)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		// 获取数据库服务器时间
		public static bool getserver_time(DataOdbc DataResp, ref string sRespTime)
		{
			try
			{
				DataSet ds = new DataSet();
				// getdate() is the SQL Server function for the current server date and time. The
				// query is sent through the DataOdbc passed in, not necessarily AppStart.DataResp.
				if (DataResp.Readdata("select getdate()", ref ds) == 1)
				{
					// The single cell is cast straight to DateTime; if the driver returns another
					// type, the cast throws and the catch returns false.
					DateTime dt = (DateTime)ds.Tables[0].Rows[0][0];
					// HH is the 24-hour clock, so two in the afternoon is written as 14, and the
					// text sorts in time order.
					sRespTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
					return true;
				}

				return false;
			}
			catch
			{
				return false;
			}
		}
		
		// 获取数据库服务器时间
		public static bool getserver_time(DataOdbc DataResp, ref DateTime sRespTime)
		{
			try
			{
				DataSet ds = new DataSet();
				if (DataResp.Readdata("select getdate()", ref ds) == 1)
				{
					// Returns the server value unformatted, for callers that need date arithmetic
					// instead of text.
					sRespTime = (DateTime)ds.Tables[0].Rows[0][0];
					return true;
				}

				return false;
			}
			catch
			{
				return false;
			}
		}

		// 获取数据库服务器时间
		public static bool getserver_time(DataOdbc DataResp, string sformat, ref string sRespTime)
		{
			// This overload has no try/catch, so an exception from the query, the cast or an
			// invalid sformat reaches the caller instead of becoming false.
			DataSet ds = new DataSet();
			if (DataResp.Readdata("select getdate()", ref ds) == 1)
			{
				DateTime dt = (DateTime)ds.Tables[0].Rows[0][0];
				// sformat is an ordinary DateTime format string; for example, "HH:mm" gives only
				// the hour and minute.
				sRespTime = dt.ToString(sformat);
				return true;
			}
			else
			{
				return false;
			}
		}

	}
}
