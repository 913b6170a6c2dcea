/*
 * Writes fee records, prepayment entries and fee history rows through the one ODBC connection held
 * by AppStart.DataResp, and sums amounts back out of the history table. Each writer calls
 * CreateDataSource before building its command, then opens a transaction on that connection and
 * binds values to positional ? placeholders. It commits only when every statement it runs affects
 * at least one row; a zero-row result or an exception rolls back and returns false. Reads go
 * through Readdata, with values spliced into the SQL text after escape_sqlstr doubles their single
 * quotes. Three writers store an exception's message in sErrMsg before rolling back.
 */
using System;
using System.Data;
using System.Data.Odbc;

namespace BrasaTro
{
	public partial class Dataapps
	{
		/// <summary>
		/// 添加繁制单
		/// </summary>
		public static bool wg_feerec_add(ref FeeRec feeRec,bool add_pubset) 
		{
			// The outer try turns any exception outside the inner transaction block into false
			// with no rollback, for example when the connection cannot be opened or
			// BeginTransaction throws.
			try
			{
				//获取服务器当前时间
				string stime="";
				// If the server time cannot be read, the method stops before any id is taken from
				// a sequence.
				if (!getserver_time(AppStart.DataResp,ref stime)) return false;

				//获取新编号
				string fs_id="";
				// Both new ids are written into the caller's record through ref before the
				// transaction begins, so fs_id and ps_id stay set on feeRec even when the method
				// later returns false.
				if (!getsequence("wg_feerecs",14,ref fs_id)) return false;
				feeRec.fs_id=fs_id;
				string ps_id="";
				if (!getsequence("wg_pubset",ref ps_id)) return false;
				feeRec.ps_id=ps_id;
				if (!AppStart.DataResp.CreateDataSource()) return false;
				// The command is created on the shared connection and given objTrans, so every
				// statement below runs inside the same transaction and is undone together on
				// rollback.
				OdbcCommand cmd=AppStart.DataResp.odbcconnection.CreateCommand();
				OdbcTransaction objTrans=AppStart.DataResp.odbcconnection.BeginTransaction();
				cmd.Connection = AppStart.DataResp.odbcconnection;
				cmd.Transaction=objTrans;
				try{
					cmd.Parameters.Clear();
					// ODBC binds ? placeholders by position, not by name, so the Add calls below
					// must follow the exact column order of this insert list: 26 columns and 26
					// values. The names passed to Add serve only as labels.
					cmd.CommandText="insert into wg_feerecs(fs_id, rp_id, wglx_id, fee_no, start_time, end_time, fee_name, fee_style, fee_type, rec_status, user_id, create_time, create_man, last_num, fee_price, fee_num, fee_bl, fee_total, fee_start, fee_end, fee_zllater,read_date,change_status, fee_month, fee_note, fee_sffs) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
					cmd.Parameters.Add("@fs_id",OdbcType.VarChar,20,"@fs_id").Value=feeRec.fs_id;
					cmd.Parameters.Add("@rp_id",OdbcType.VarChar,20,"@rp_id").Value=feeRec.rp_id;
					cmd.Parameters.Add("@wglx_id",OdbcType.VarChar,20,"@wglx_id").Value=feeRec.wglx_id;
					cmd.Parameters.Add("@fee_no",OdbcType.VarChar,50,"@fee_no").Value=feeRec.fee_no;
					cmd.Parameters.Add("@start_time",OdbcType.VarChar,20,"@start_time").Value=feeRec.start_time;
					cmd.Parameters.Add("@end_time",OdbcType.VarChar,20,"@end_time").Value=feeRec.end_time;
					cmd.Parameters.Add("@fee_name",OdbcType.VarChar,20,"@fee_name").Value=feeRec.fee_name;
					cmd.Parameters.Add("@fee_style",OdbcType.VarChar,20,"@fee_style").Value=feeRec.fee_style;
					cmd.Parameters.Add("@fee_type",OdbcType.VarChar,20,"@fee_type").Value=feeRec.fee_type;
					cmd.Parameters.Add("@rec_status",OdbcType.VarChar,20,"@rec_status").Value=feeRec.rec_status;
					cmd.Parameters.Add("@user_id",OdbcType.VarChar,20,"@user_id").Value=feeRec.user_id;
					cmd.Parameters.Add("@create_time",OdbcType.VarChar,20,"@create_time").Value=feeRec.create_time;
					cmd.Parameters.Add("@create_man",OdbcType.VarChar,20,"@create_man").Value=feeRec.create_man;
					cmd.Parameters.Add("@last_num",OdbcType.Decimal,0,"@last_num").Value=feeRec.last_num;
					cmd.Parameters.Add("@fee_price",OdbcType.Decimal,0,"@fee_price").Value=feeRec.fee_price;
					cmd.Parameters.Add("@fee_num",OdbcType.Decimal,0,"@fee_num").Value=feeRec.fee_num;
					cmd.Parameters.Add("@fee_bl",OdbcType.Decimal,0,"@fee_bl").Value=feeRec.fee_bl;
					cmd.Parameters.Add("@fee_total",OdbcType.Decimal,0,"@fee_total").Value=feeRec.fee_total;
					cmd.Parameters.Add("@fee_start",OdbcType.VarChar,20,"@fee_start").Value=feeRec.fee_start;
					cmd.Parameters.Add("@fee_end",OdbcType.VarChar,20,"@fee_end").Value=feeRec.fee_end;
					cmd.Parameters.Add("@fee_zllater",OdbcType.Decimal,0,"@fee_zllater").Value=feeRec.fee_zllater;
					cmd.Parameters.Add("@read_date",OdbcType.VarChar,20,"@read_date").Value=feeRec.read_date;
					cmd.Parameters.Add("@change_status",OdbcType.VarChar,20,"@change_status").Value=feeRec.change_status;
					cmd.Parameters.Add("@fee_month",OdbcType.VarChar,20,"@fee_month").Value=feeRec.fee_month;
					cmd.Parameters.Add("@fee_note",OdbcType.VarChar,50,"@fee_note").Value=feeRec.fee_note;
					cmd.Parameters.Add("@fee_sffs",OdbcType.VarChar,20,"@fee_note").Value=feeRec.fee_sffs;
					// Only a fee insert that reports at least one affected row goes on; otherwise
					// control jumps to the rollback.
					if(cmd.ExecuteNonQuery()>=1)
					{
						// An empty ml_id means no wg_pubset row is written, and the fee record is
						// committed alone.
						if(feeRec.ml_id!="")
						{
							// The parameters are cleared because the next statement reuses the
							// same command and binds by position.
							cmd.Parameters.Clear();
							// The pubset row uses the ps_id fetched before the transaction and
							// puts ml_id into both ps_classid and ps_name. The remaining columns
							// are filled with fixed literal text and the record's user_id.
							cmd.CommandText="insert into wg_pubset(ps_id, ps_classid, ps_name, ps_addr, ps_bl, ps_lc, ps_price, ps_product, ps_read, ps_status, ps_guige, ps_setid, ps_note, ps_bz, user_id) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
							cmd.Parameters.Add("@ps_id",OdbcType.VarChar,20,"@ps_id").Value=ps_id;
							cmd.Parameters.Add("@ps_classid",OdbcType.VarChar,20,"@ps_classid").Value=feeRec.ml_id;
							cmd.Parameters.Add("@ps_name",OdbcType.VarChar,100,"@ps_name").Value=feeRec.ml_id;
							cmd.Parameters.Add("@ps_addr",OdbcType.VarChar,100,"@ps_addr").Value="";
							cmd.Parameters.Add("@ps_bl",OdbcType.VarChar,10,"@ps_bl").Value="1.00";
							cmd.Parameters.Add("@ps_lc",OdbcType.VarChar,10,"@ps_lc").Value="99999.99";
							cmd.Parameters.Add("@ps_price",OdbcType.VarChar,10,"@ps_price").Value="0.00";
							cmd.Parameters.Add("@ps_product",OdbcType.VarChar,100,"@ps_product").Value="";
							cmd.Parameters.Add("@ps_read",OdbcType.VarChar,10,"@ps_read").Value="0.00";
							cmd.Parameters.Add("@ps_status",OdbcType.VarChar,2,"@ps_status").Value="否";
							cmd.Parameters.Add("@ps_guige",OdbcType.VarChar,100,"@ps_guige").Value="";
							cmd.Parameters.Add("@ps_setid",OdbcType.VarChar,20,"@ps_setid").Value="";
							cmd.Parameters.Add("@ps_note",OdbcType.VarChar,100,"@ps_note").Value="";
							cmd.Parameters.Add("@ps_bz",OdbcType.VarChar,2,"@ps_bz").Value="1";
							cmd.Parameters.Add("@user_id",OdbcType.VarChar,20,"@user_id").Value=feeRec.user_id;
							// A pubset insert that affects no rows also undoes the fee insert,
							// since both statements share objTrans.
							if(cmd.ExecuteNonQuery()<1) goto l1;
						}
					}
					else goto l1;
					// Commit is reached only when the fee insert succeeded and, if ml_id was set,
					// the pubset insert succeeded too.
					objTrans.Commit();
					return true;
				}
				catch
				{
					// A database exception inside the transaction ends at the same rollback as a
					// zero-row result.
					goto l1;
				}
				l1:objTrans.Rollback();
				return false;

			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// 添加繁制单
		/// </summary>
		public static bool wg_feerec_add(ref FeeRec feeRec) 
		{
			// Follows the same flow as the other overload, but takes no pubset id and writes no
			// wg_pubset row. Its insert adds fee_ishand as a 27th column.
			try
			{
				//获取服务器当前时间
				string stime="";
				if (!getserver_time(AppStart.DataResp,ref stime)) return false;

				//获取新编号
				string fs_id="";
				if (!getsequence("wg_feerecs",14,ref fs_id)) return false;
				// fs_id is stored on the caller's record before the insert, so it stays set even
				// if the insert later fails.
				feeRec.fs_id=fs_id;

				if (!AppStart.DataResp.CreateDataSource()) return false;
				OdbcCommand cmd=AppStart.DataResp.odbcconnection.CreateCommand();
				OdbcTransaction objTrans=AppStart.DataResp.odbcconnection.BeginTransaction();
				cmd.Connection = AppStart.DataResp.odbcconnection;
				cmd.Transaction=objTrans;
				try{
					cmd.Parameters.Clear();
					// 27 columns match 27 placeholders, and the Add calls below must keep this
					// order.
					cmd.CommandText="insert into wg_feerecs(fs_id, rp_id, wglx_id, fee_no, start_time, end_time, fee_name, fee_style, fee_type, rec_status, user_id, create_time, create_man, last_num, fee_price, fee_num, fee_bl, fee_total, fee_start, fee_end, fee_zllater,read_date,change_status, fee_month, fee_note, fee_sffs, fee_ishand) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
					cmd.Parameters.Add("@fs_id",OdbcType.VarChar,20,"@fs_id").Value=feeRec.fs_id;
					cmd.Parameters.Add("@rp_id",OdbcType.VarChar,20,"@rp_id").Value=feeRec.rp_id;
					cmd.Parameters.Add("@wglx_id",OdbcType.VarChar,20,"@wglx_id").Value=feeRec.wglx_id;
					cmd.Parameters.Add("@fee_no",OdbcType.VarChar,50,"@fee_no").Value=feeRec.fee_no;
					cmd.Parameters.Add("@start_time",OdbcType.VarChar,20,"@start_time").Value=feeRec.start_time;
					cmd.Parameters.Add("@end_time",OdbcType.VarChar,20,"@end_time").Value=feeRec.end_time;
					cmd.Parameters.Add("@fee_name",OdbcType.VarChar,20,"@fee_name").Value=feeRec.fee_name;
					cmd.Parameters.Add("@fee_style",OdbcType.VarChar,20,"@fee_style").Value=feeRec.fee_style;
					cmd.Parameters.Add("@fee_type",OdbcType.VarChar,20,"@fee_type").Value=feeRec.fee_type;
					cmd.Parameters.Add("@rec_status",OdbcType.VarChar,20,"@rec_status").Value=feeRec.rec_status;
					cmd.Parameters.Add("@user_id",OdbcType.VarChar,20,"@user_id").Value=feeRec.user_id;
					cmd.Parameters.Add("@create_time",OdbcType.VarChar,20,"@create_time").Value=feeRec.create_time;
					cmd.Parameters.Add("@create_man",OdbcType.VarChar,20,"@create_man").Value=feeRec.create_man;
					cmd.Parameters.Add("@last_num",OdbcType.Decimal,0,"@last_num").Value=feeRec.last_num;
					cmd.Parameters.Add("@fee_price",OdbcType.Decimal,0,"@fee_price").Value=feeRec.fee_price;
					cmd.Parameters.Add("@fee_num",OdbcType.Decimal,0,"@fee_num").Value=feeRec.fee_num;
					cmd.Parameters.Add("@fee_bl",OdbcType.Decimal,0,"@fee_bl").Value=feeRec.fee_bl;
					cmd.Parameters.Add("@fee_total",OdbcType.Decimal,0,"@fee_total").Value=feeRec.fee_total;
					cmd.Parameters.Add("@fee_start",OdbcType.VarChar,20,"@fee_start").Value=feeRec.fee_start;
					cmd.Parameters.Add("@fee_end",OdbcType.VarChar,20,"@fee_end").Value=feeRec.fee_end;
					cmd.Parameters.Add("@fee_zllater",OdbcType.Decimal,0,"@fee_zllater").Value=feeRec.fee_zllater;
					cmd.Parameters.Add("@read_date",OdbcType.VarChar,20,"@read_date").Value=feeRec.read_date;
					cmd.Parameters.Add("@change_status",OdbcType.VarChar,2,"@change_status").Value=feeRec.change_status;
					cmd.Parameters.Add("@fee_month",OdbcType.VarChar,20,"@fee_month").Value=feeRec.fee_month;
					cmd.Parameters.Add("@fee_note",OdbcType.VarChar,50,"@fee_note").Value=feeRec.fee_note;
					cmd.Parameters.Add("@fee_sffs",OdbcType.VarChar,20,"@fee_sffs").Value=feeRec.fee_sffs;
					cmd.Parameters.Add("@fee_ishand",OdbcType.VarChar,20,"@fee_ishand").Value=feeRec.fee_ishand;
					// Zero affected rows rolls back and returns false; nothing else runs in this
					// transaction.
					if(cmd.ExecuteNonQuery()<1) goto l1;
					objTrans.Commit();
					return true;
				}
				catch
				{
					goto l1;
				}
				l1:objTrans.Rollback();
				return false;

			}
			catch
			{
				return false;
			}
		}


		/// <summary>
		/// Copies a fee record into wg_feerecs_his, including the verify, pay, fph_id, payment and
		/// ps_id fields. No id is generated here, so feeRec.fs_id and feeRec.ps_id are written
		/// exactly as the caller set them.
		/// </summary>
		public static bool wg_feerechis_add(FeeRec feeRec) 
		{
			try
			{
				if (!AppStart.DataResp.CreateDataSource()) return false;
				OdbcCommand cmd=AppStart.DataResp.odbcconnection.CreateCommand();
				OdbcTransaction objTrans=AppStart.DataResp.odbcconnection.BeginTransaction();
				cmd.Connection = AppStart.DataResp.odbcconnection;
				cmd.Transaction=objTrans;
				try{
					cmd.Parameters.Clear();
					// 31 columns and 31 placeholders; because binding is positional, the Add calls
					// must follow this column order.
					cmd.CommandText="insert into wg_feerecs_his(fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, create_man, verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
					cmd.Parameters.Add("@fs_id",OdbcType.VarChar,20,"@fs_id").Value=feeRec.fs_id;
					cmd.Parameters.Add("@rp_id",OdbcType.VarChar,20,"@rp_id").Value=feeRec.rp_id;
					cmd.Parameters.Add("@fee_no",OdbcType.VarChar,20,"@fee_no").Value=feeRec.fee_no;
					cmd.Parameters.Add("@fee_name",OdbcType.VarChar,50,"@fee_name").Value=feeRec.fee_name;
					cmd.Parameters.Add("@user_id",OdbcType.VarChar,20,"@user_id").Value=feeRec.user_id;
					cmd.Parameters.Add("@wglx_id",OdbcType.VarChar,20,"@wglx_id").Value=feeRec.wglx_id;
					cmd.Parameters.Add("@start_time",OdbcType.VarChar,20,"@start_time").Value=feeRec.start_time;
					cmd.Parameters.Add("@end_time",OdbcType.VarChar,20,"@end_time").Value=feeRec.end_time;
					cmd.Parameters.Add("@last_num",OdbcType.Decimal,0,"@last_num").Value=feeRec.last_num;
					cmd.Parameters.Add("@this_num",OdbcType.Decimal,0,"@this_num").Value=feeRec.this_num;
					cmd.Parameters.Add("@fee_price",OdbcType.Decimal,0,"@fee_price").Value=feeRec.fee_price;
					cmd.Parameters.Add("@fee_num",OdbcType.Decimal,0,"@fee_num").Value=feeRec.fee_num;
					cmd.Parameters.Add("@fee_bl",OdbcType.Decimal,0,"@fee_bl").Value=feeRec.fee_bl;
					cmd.Parameters.Add("@fee_total",OdbcType.Decimal,0,"@fee_total").Value=feeRec.fee_total;
					cmd.Parameters.Add("@create_time",OdbcType.VarChar,20,"@create_time").Value=feeRec.create_time;
					cmd.Parameters.Add("@create_man",OdbcType.VarChar,20,"@create_man").Value=feeRec.create_man;
					cmd.Parameters.Add("@verify_time",OdbcType.VarChar,20,"@verify_time").Value=feeRec.verify_time;
					cmd.Parameters.Add("@verify_man",OdbcType.VarChar,20,"@verify_man").Value=feeRec.verify_man;
					cmd.Parameters.Add("@pay_time",OdbcType.VarChar,20,"@pay_time").Value=feeRec.pay_time;
					cmd.Parameters.Add("@pay_man",OdbcType.VarChar,20,"@pay_man").Value=feeRec.pay_man;
					cmd.Parameters.Add("@fee_style",OdbcType.VarChar,20,"@fee_style").Value=feeRec.fee_style;
					cmd.Parameters.Add("@fee_type",OdbcType.VarChar,20,"@fee_type").Value=feeRec.fee_type;
					cmd.Parameters.Add("@rec_status",OdbcType.VarChar,20,"@rec_status").Value=feeRec.rec_status;
					cmd.Parameters.Add("@fph_id",OdbcType.VarChar,50,"@fph_id").Value=feeRec.fph_id;
					cmd.Parameters.Add("@payment",OdbcType.VarChar,20,"@payment").Value=feeRec.payment;
					cmd.Parameters.Add("@fee_start",OdbcType.VarChar,20,"@fee_start").Value=feeRec.fee_start;
					cmd.Parameters.Add("@fee_end",OdbcType.VarChar,20,"@fee_end").Value=feeRec.fee_end;
					cmd.Parameters.Add("@fee_zllater",OdbcType.Decimal,0,"@fee_zllater").Value=feeRec.fee_zllater;
					cmd.Parameters.Add("@ps_id",OdbcType.VarChar,20,"@ps_id").Value=feeRec.ps_id;
					cmd.Parameters.Add("@read_date",OdbcType.VarChar,20,"@read_date").Value=feeRec.read_date;
					cmd.Parameters.Add("@change_status",OdbcType.VarChar,2,"@change_status").Value=feeRec.change_status;
					// A single insert forms the whole transaction, and it commits only when at
					// least one row was written.
					if(cmd.ExecuteNonQuery()<1) goto l1;
					objTrans.Commit();
					return true;
				}
				catch
				{
					goto l1;
				}
				l1:objTrans.Rollback();
				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// 预付款
		/// </summary>
		/// <param name="prefee_id">编号 </param>
		/// <param name="user_id">车号ID</param>
		/// <param name="fee_date">预付款时间</param>
		/// <param name="fee_amount">金额</param>
		/// <param name="fee_status">预付款状态</param>
		/// <param name="fee_pzid">票证id</param>
		/// <param name="fee_desp">摘要</param>
		/// <param name="fee_man">操作人</param>
		/// <param name="fee_inman">商务员</param>
		public static bool T_PREFee_Add(string prefee_id,
			string user_id,
			string fee_date,
			decimal fee_amount,
			int fee_status,
			string fee_pzid,
			string fee_desp,
			string fee_man,
			string fee_inman,string s_pftid) 
		{
			// Adds one prepayment movement to T_PREFee. When fee_status is 1, it first checks the
			// user's prefee_total in wg_userinit so that the balance cannot go below zero.
			try
			{
				// Status 1 turns the amount into a withdrawal: 30.00 with status 1 becomes -30.00.
				// Any other status keeps the sign the caller passed.
				if(fee_status==1) fee_amount=-1*fee_amount;

				if (!AppStart.DataResp.CreateDataSource()) return false;
				//余额预付款情况下，需检查所有剩余预付款余额
				DataSet feedata=new DataSet();
				decimal fpretotal=0.00m;
				// Only a Readdata result of 1 uses the first cell of the first row. Any other
				// result, or a value that decimal.Parse rejects, leaves the balance at 0.00.
				if(AppStart.DataResp.Readdata("select prefee_total from wg_userinit where user_id='"+escape_sqlstr(user_id)+"'",ref feedata)==1)
				{
					try
					{
						fpretotal=decimal.Parse(feedata.Tables[0].Rows[0][0].ToString());
					}
					catch
					{
						fpretotal=0.00m;
					}
				}
				else
				{
					fpretotal=0.00m;
				}
				// Worked case: balance 100.00 and a status-1 amount of 150.00 gives 100.00 +
				// (-150.00) = -50.00, which is below zero, so false is returned before anything is
				// written. Other statuses are not checked against the balance.
				if(fee_status==1 && fpretotal+fee_amount<0) return false;

				OdbcCommand cmd=AppStart.DataResp.odbcconnection.CreateCommand();
				OdbcTransaction objTrans=AppStart.DataResp.odbcconnection.BeginTransaction();
				cmd.Connection = AppStart.DataResp.odbcconnection;
				cmd.Transaction=objTrans;
				try{
					cmd.Parameters.Clear();
					// pft_id takes s_pftid; 10 columns match 10 positional placeholders.
					cmd.CommandText="insert into T_PREFee(prefee_id, user_id, fee_date, fee_amount, fee_status, fee_pzid, fee_desp, fee_man, fee_inman, pft_id) values(?,?,?,?,?,?,?,?,?,?)";
					cmd.Parameters.Add("@prefee_id",OdbcType.VarChar,20,"@prefee_id").Value=prefee_id;
					cmd.Parameters.Add("@user_id",OdbcType.VarChar,20,"@user_id").Value=user_id;
					cmd.Parameters.Add("@fee_date",OdbcType.VarChar,20,"@fee_date").Value=fee_date;
					cmd.Parameters.Add("@fee_amount",OdbcType.Decimal,0,"@fee_amount").Value=fee_amount;
					cmd.Parameters.Add("@fee_status",OdbcType.Int,0,"@fee_status").Value=fee_status;
					cmd.Parameters.Add("@fee_pzid",OdbcType.VarChar,20,"@fee_pzid").Value=fee_pzid;
					cmd.Parameters.Add("@fee_desp",OdbcType.VarChar,50,"@fee_desp").Value=fee_desp;
					cmd.Parameters.Add("@fee_man",OdbcType.VarChar,20,"@fee_man").Value=fee_man;
					cmd.Parameters.Add("@fee_inman",OdbcType.VarChar,20,"@fee_inman").Value=fee_inman;
					cmd.Parameters.Add("@pft_id",OdbcType.VarChar,20,"@pft_id").Value=s_pftid;
					// A zero-row insert rolls back right here and returns false, without passing
					// through l1.
					if(cmd.ExecuteNonQuery()<1)
					{
						objTrans.Rollback();
						return false;
					}
					objTrans.Commit();
				}
				catch(Exception ce)
				{
					// The exception text is kept in sErrMsg before the jump to the rollback.
					sErrMsg=ce.Message;
					goto l1;
				}
				// Reached only after Commit; the l1 label below is entered only by the goto from
				// the catch.
				return true;
				l1:objTrans.Rollback();
				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Deletes, in one transaction, the wg_feefph row and the wg_feerecs_his rows whose user_id
		/// matches and whose fph_id equals prefee_id.
		/// </summary>
		public static bool T_PREFee_del(string user_id,string prefee_id,decimal fee_amount,string s_feeclass) 
		{
			try
			{
				if (!AppStart.DataResp.CreateDataSource()) return false;
				OdbcCommand cmd=AppStart.DataResp.odbcconnection.CreateCommand();
				OdbcTransaction objTrans=AppStart.DataResp.odbcconnection.BeginTransaction();
				cmd.Connection = AppStart.DataResp.odbcconnection;
				cmd.Transaction=objTrans;

				try
				{
					cmd.Parameters.Clear();
					cmd.CommandText="delete from wg_feefph where user_id=? and fph_id=?";
					// These parameters carry no size, and they are bound in the order user_id then
					// fph_id to match the where clause.
					cmd.Parameters.Add("@user_id",OdbcType.VarChar).Value=user_id;
					cmd.Parameters.Add("@fph_id",OdbcType.VarChar).Value=prefee_id;
					// If no wg_feefph row matches, nothing is deleted and false is returned.
					if(cmd.ExecuteNonQuery()<1)
					{
						objTrans.Rollback();
						return false;
					}
					cmd.Parameters.Clear();
					cmd.CommandText="delete from wg_feerecs_his where user_id=? and fph_id=?";
					cmd.Parameters.Add("@user_id",OdbcType.VarChar).Value=user_id;
					cmd.Parameters.Add("@fph_id",OdbcType.VarChar).Value=prefee_id;
					// If the wg_feefph row was deleted but no history row matches, the rollback
					// restores the wg_feefph row.
					if(cmd.ExecuteNonQuery()<1)
					{
						objTrans.Rollback();
						return false;
					}

					objTrans.Commit();
				}
				catch(Exception ce)
				{
					sErrMsg=ce.Message;
					goto l1;
				}

				return true;
				l1:objTrans.Rollback();
				return false;

			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Sums fee_total over the user's wg_feerecs_his rows where fee_classid is '03'. For
		/// example, rows of 10.50 and 4.50 give 15.00.
		/// </summary>
		public static decimal getprefee(string sId) 
		{
			try
			{
				DataSet feedata=new DataSet();
				int irt=AppStart.DataResp.Readdata("select * from wg_feerecs_his where user_id='"+escape_sqlstr(sId)+"' and fee_classid='03'",ref feedata);
				// A Readdata result that is not above zero yields 0.00, the same value returned
				// for an error, so the caller cannot tell the two apart.
				if(irt>0)
				{
					decimal dMoney=0.00m;
					try
					{
						for(int i=0;i<feedata.Tables[0].Rows.Count;i++)
						{
							// One unparsable fee_total makes the whole result 0.00 rather than a
							// partial sum.
							dMoney=dMoney+decimal.Parse(feedata.Tables[0].Rows[i]["fee_total"].ToString());
						}
						return dMoney;
					}
					catch
					{
						return 0.00m;
					}
				}
				return 0.00m;
			}
			catch
			{
				return 0.00m;
			}

		}

		/// <summary>
		/// Works like getprefee but sums the user's history rows whose fee_classid is '02'. An
		/// empty result, a read error or any unparsable fee_total returns 0.00.
		/// </summary>
		public static decimal getyjfee(string sId) 
		{
			try
			{
				DataSet feedata=new DataSet();
				int irt=AppStart.DataResp.Readdata("select * from wg_feerecs_his where user_id='"+escape_sqlstr(sId)+"' and fee_classid='02'",ref feedata);
				if(irt>0)
				{
					decimal dMoney=0.00m;
					try
					{
						for(int i=0;i<feedata.Tables[0].Rows.Count;i++)
						{
							dMoney=dMoney+decimal.Parse(feedata.Tables[0].Rows[i]["fee_total"].ToString());
						}
						return dMoney;
					}
					catch
					{
						return 0.00m;
					}
				}
				return 0.00m;
			}
			catch
			{
				return 0.00m;
			}

		}

		/// <summary>
		/// 填写并清零余额
		/// </summary>
		public static bool T_tryzero_toprefee(string prefee_id,
			string user_id,
			string fee_date,
			decimal fee_amount,
			int fee_status,
			string fee_pzid,
			string fee_desp,
			string fee_man,
			string fee_inman) 
		{
			// Inserts a T_PREFee entry with fee_classid "1" and then sets tryzero to 0 for the
			// user in wg_userinit; the two changes commit together or not at all. Unlike
			// T_PREFee_Add, it keeps the amount's sign as passed and does no balance check.
			try
			{
				if (!AppStart.DataResp.CreateDataSource()) return false;
				OdbcCommand cmd=AppStart.DataResp.odbcconnection.CreateCommand();
				OdbcTransaction objTrans=AppStart.DataResp.odbcconnection.BeginTransaction();
				cmd.Connection = AppStart.DataResp.odbcconnection;
				cmd.Transaction=objTrans;
				try{
					cmd.Parameters.Clear();
					// pft_id is written as the literal '00000' in the SQL, so 11 columns take only
					// 10 bound parameters.
					cmd.CommandText="insert into T_PREFee(prefee_id, user_id, fee_date, fee_amount, fee_status, fee_pzid, fee_desp, fee_man, fee_inman, fee_classid, pft_id) values(?,?,?,?,?,?,?,?,?,?,'00000')";
					cmd.Parameters.Add("@prefee_id",OdbcType.VarChar,20,"@prefee_id").Value=prefee_id;
					cmd.Parameters.Add("@user_id",OdbcType.VarChar,20,"@user_id").Value=user_id;
					cmd.Parameters.Add("@fee_date",OdbcType.VarChar,20,"@fee_date").Value=fee_date;
					cmd.Parameters.Add("@fee_amount",OdbcType.Decimal,0,"@fee_amount").Value=fee_amount;
					cmd.Parameters.Add("@fee_status",OdbcType.Int,0,"@fee_status").Value=fee_status;
					cmd.Parameters.Add("@fee_pzid",OdbcType.VarChar,20,"@fee_pzid").Value=fee_pzid;
					cmd.Parameters.Add("@fee_desp",OdbcType.VarChar,50,"@fee_desp").Value=fee_desp;
					cmd.Parameters.Add("@fee_man",OdbcType.VarChar,20,"@fee_man").Value=fee_man;
					cmd.Parameters.Add("@fee_inman",OdbcType.VarChar,20,"@fee_inman").Value=fee_inman;
					cmd.Parameters.Add("@fee_classid",OdbcType.VarChar,2,"@fee_classid").Value="1";
					if(cmd.ExecuteNonQuery()<1)
					{
						objTrans.Rollback();
						return false;
					}
					cmd.Parameters.Clear();
					cmd.CommandText="update wg_userinit set tryzero=0 where user_id=?";
					cmd.Parameters.Add("@user_id",OdbcType.VarChar).Value=user_id;
					// If no wg_userinit row matches the user, the T_PREFee insert is rolled back
					// as well.
					if(cmd.ExecuteNonQuery()<1)
					{
						objTrans.Rollback();
						return false;
					}

					objTrans.Commit();
				}
				catch(Exception ce)
				{
					sErrMsg=ce.Message;
					goto l1;
				}
				return true;
				l1:objTrans.Rollback();
				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Doubles each single quote so that a value spliced into a '...' literal stays one
		/// literal: a'b becomes a''b. A null value becomes an empty string.
		/// </summary>
		private static string escape_sqlstr(string s)
		{
			if(s==null) return "";
			return s.Replace("'","''");
		}
	}
}
