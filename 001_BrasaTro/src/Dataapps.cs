/*
 * Keeps the fee item table wg_feeitem, the type table wg_wglx and their per-type copy table
 * wglx_feeno in step, and adds one row to wg_userinit. Each method first calls
 * AppStart.DataResp.CreateDataSource, then builds one OdbcCommand under a transaction on
 * AppStart.DataResp.odbcconnection and runs positional '?' statements. On success it commits and
 * returns true; otherwise it rolls back and returns false. Adding a fee item copies it into
 * wglx_feeno for the type rows read from wg_wglx, and adding a type copies the fee items read from
 * wg_feeitem; those reads are made before the transaction begins. Exception messages are kept in
 * sErrMsg.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;


namespace BrasaTro
{
	/// <summary>
	/// Summary description for Dataapps.
	/// 按类别收费项目的操作
	/// </summary>
	public partial class Dataapps
	{
		/// <summary>
		/// Inserts one wg_feeitem row and then, in the same transaction, one wglx_feeno row per
		/// type row read from wg_wglx, so the item and its per-type copies are committed together
		/// or not at all. Returns false without writing if the data source cannot be set up. It
		/// also returns false after a rollback on a zero-row item insert or on any exception inside
		/// the try.
		/// </summary>
		public static bool  feeitem_add(string fee_no, string fee_name, decimal fee_price, string fee_style, string fee_type, string fee_sffs, string fee_zq, string fee_zqdw, string fee_dw, string fee_calgs, string ml_id, string fee_dotsize, decimal fee_znjbl)
		{
			int i;
			DataSet ds = new DataSet();

			// The type list is read before the data source check and before the transaction. i is
			// used below as the loop bound over ds.Tables[0].Rows, so it must not exceed the
			// number of rows read into ds.
			i=AppStart.DataResp.Readdata("select * from wg_wglx",ref ds);
			if (!AppStart.DataResp.CreateDataSource()) return false;
			System.Data.Odbc.OdbcCommand pCmd=AppStart.DataResp.odbcconnection.CreateCommand();
			// Command creation and BeginTransaction sit outside the try, so an exception here
			// reaches the caller instead of producing a false return.
			System.Data.Odbc.OdbcTransaction  pTransaction=AppStart.DataResp.odbcconnection.BeginTransaction();
			pCmd.Connection=AppStart.DataResp.odbcconnection;
			pCmd.Transaction=pTransaction;
			try
			{
				pCmd.Parameters.Clear();
				// xinzeng
				pCmd.CommandText ="insert into wg_feeitem(fee_no, fee_name, fee_price,fee_style,fee_type,fee_dw, fee_calgs, ml_id, fee_sffs, fee_zq, fee_zqdw, fee_dotsize, fee_znjbl) values(?, ?, ? , ? , ?, ?, ?, ?, ?, ?, ?, ?, ?)" ;
				// OdbcCommand binds '?' placeholders by position, not by name, so parameters must
				// be added in exactly the column order of the insert list; the names only label
				// them.
				pCmd.Parameters.Add("@fee_no",System.Data.Odbc.OdbcType.VarChar,20,"@fee_no").Value=fee_no;
				pCmd.Parameters.Add("@fee_name",System.Data.Odbc.OdbcType.VarChar,50,"@fee_name").Value=fee_name;
				pCmd.Parameters.Add("@fee_price",System.Data.Odbc.OdbcType.Decimal,0,"@fee_price").Value=fee_price;
				pCmd.Parameters.Add("@fee_style",System.Data.Odbc.OdbcType.VarChar,2,"@fee_style").Value=fee_style;
				pCmd.Parameters.Add("@fee_type",System.Data.Odbc.OdbcType.VarChar,20,"@fee_type").Value=fee_type;
				pCmd.Parameters.Add("@fee_dw",System.Data.Odbc.OdbcType.VarChar,20,"@fee_dw").Value=fee_dw; 
				pCmd.Parameters.Add("@fee_calgs",System.Data.Odbc.OdbcType.VarChar,500,"@fee_calgs").Value=fee_calgs ;
				pCmd.Parameters.Add("@ml_id",System.Data.Odbc.OdbcType.VarChar,20,"@ml_id").Value=ml_id;
				// For fee_type "押金" or "预收款" the caller's fee_sffs, fee_zq and fee_zqdw are
				// replaced before they are bound: fee_sffs becomes "临时性" and both period fields
				// become empty. This must stay ahead of the fee_sffs parameter. Because the
				// arguments themselves are overwritten, the per-type inserts in the loop receive
				// the same replaced values.
				if (fee_type=="押金" || fee_type=="预收款" )
				{
					fee_sffs="临时性";
					fee_zq="";
					fee_zqdw="";
				}
				pCmd.Parameters.Add("@fee_sffs",System.Data.Odbc.OdbcType.VarChar,20,"@fee_sffs").Value=fee_sffs;
				pCmd.Parameters.Add("@fee_zq",System.Data.Odbc.OdbcType.VarChar,20,"@fee_zq").Value=fee_zq ;
				pCmd.Parameters.Add("@fee_zqdw",System.Data.Odbc.OdbcType.VarChar,20,"@fee_zqdw").Value=fee_zqdw ;
				pCmd.Parameters.Add("@fee_dotsize",System.Data.Odbc.OdbcType.VarChar,20,"@fee_dotsize").Value=fee_dotsize;
				pCmd.Parameters.Add("@fee_znjbl",System.Data.Odbc.OdbcType.Decimal,0,"@fee_znjbl").Value=fee_znjbl;

				// A zero-row insert counts as failure: the goto skips the loop and rolls back.
				// sErrMsg is set only in the catch, so this path leaves any earlier message in
				// place.
				if (pCmd.ExecuteNonQuery()<1) goto SProc_Error;
				// With no type rows read (i of zero or less), only the wg_feeitem row is
				// committed.
				if (i>0)
				{
					for (int kk=0;kk<i ; kk++)
					{
						// Cleared on each pass because one command object is reused for every
						// statement; otherwise the previous statement's values would stay bound
						// ahead of the new ones.
						pCmd.Parameters.Clear();
						pCmd.CommandText ="insert into wglx_feeno(fee_no, fee_name, wglx_id,fee_style,fee_type,fee_price, fstatus, fee_printindex, fee_calgs, ml_id, fee_sffs, fee_zq, fee_zqdw) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)" ;
						pCmd.Parameters.Add("@fee_no",System.Data.Odbc.OdbcType.VarChar,20,"@fee_no").Value=fee_no;
						pCmd.Parameters.Add("@fee_name",System.Data.Odbc.OdbcType.VarChar,50,"@fee_name").Value=fee_name;
						// Each copy is tied to its type through the wglx_id of row kk. Name,
						// price, style, type, formula and period values come from the arguments,
						// not from any stored row.
						pCmd.Parameters.Add("@wglx_id",System.Data.Odbc.OdbcType.VarChar,20,"@wglx_id").Value=ds.Tables [0].Rows [kk]["wglx_id"].ToString() ;
						pCmd.Parameters.Add("@fee_style",System.Data.Odbc.OdbcType.VarChar,2,"@fee_style").Value=fee_style;
						pCmd.Parameters.Add("@fee_type",System.Data.Odbc.OdbcType.VarChar,20,"@fee_type").Value=fee_type;
						pCmd.Parameters.Add("@fee_price",System.Data.Odbc.OdbcType.Decimal,0,"@fee_price").Value=fee_price;
						// New per-type copies start with fstatus "0" and print index "00". The ref
						// overload of wglx_add also uses "0"; the other wglx_add uses "1" and an
						// index taken from its loop position.
						pCmd.Parameters.Add("@fstatus",System.Data.Odbc.OdbcType.VarChar,20,"@fstatus").Value="0";
						pCmd.Parameters.Add("@fee_printindex",System.Data.Odbc.OdbcType.VarChar,2,"@fee_printindex").Value="00";
						pCmd.Parameters.Add("@fee_calgs",System.Data.Odbc.OdbcType.VarChar,100,"@fee_calgs").Value=fee_calgs;
						pCmd.Parameters.Add("@ml_id",System.Data.Odbc.OdbcType.VarChar,20,"@ml_id").Value=ml_id;
						pCmd.Parameters.Add("@fee_sffs",System.Data.Odbc.OdbcType.VarChar,20,"@fee_sffs").Value=fee_sffs ;
						pCmd.Parameters.Add("@fee_zq",System.Data.Odbc.OdbcType.VarChar,20,"@fee_zq").Value=fee_zq ;
						pCmd.Parameters.Add("@fee_zqdw",System.Data.Odbc.OdbcType.VarChar,20,"@fee_zqdw").Value=fee_zqdw ;
						// The affected-row count of each per-type insert is not checked here,
						// unlike the loops in wglx_add. Only an exception makes this loop fail and
						// roll back.
						pCmd.ExecuteNonQuery();
					}
				}
				// Reached only when the item insert counted a row and no statement threw.
				pTransaction.Commit();
				return true;
			}
			catch(Exception e)
			{
				// Only the message is kept and the exception is not rethrown, so callers learn of
				// the failure solely from the false return and sErrMsg.
				sErrMsg=e.Message;
				goto SProc_Error;
			}
			// Shared exit for the zero-row check and the catch. It rolls back the whole
			// transaction, including any per-type rows already inserted.
			SProc_Error:
			pTransaction.Rollback();
			return false;
		}



		/// <summary>
		/// Updates the wg_feeitem row for fee_no, then updates only fee_style, fee_type, ml_id,
		/// fee_sffs and fee_zqdw in the wglx_feeno rows read for that fee_no. fee_name, fee_price,
		/// fee_zq and fee_calgs in those per-type rows keep their values. Unlike feeitem_add, no
		/// fee_type override is applied. Any update that touches zero rows rolls back everything.
		/// </summary>
		public static bool feeitem_Modify(string fee_no, string fee_name, decimal fee_price, string fee_style, string fee_type, string fee_sffs, string fee_zq,string fee_zqdw, string fee_dw, string fee_calgs, string ml_id, string fee_dotsize, decimal fee_znjbl)
		{
			int i;
			if (!AppStart.DataResp.CreateDataSource()) return false;
			DataSet ds=new DataSet();
			// The lookup is built as a SQL literal: a null fee_no becomes an empty string and each
			// single quote is doubled, so ab'c becomes 'ab''c' and the literal stays closed. The
			// returned count i bounds the loop below.
			i=AppStart.DataResp.Readdata("select * from wglx_feeno where fee_no='"+(fee_no ?? "").Replace("'","''") +"'",ref ds);
			System.Data.Odbc.OdbcCommand pCmd=AppStart.DataResp.odbcconnection.CreateCommand();
			System.Data.Odbc.OdbcTransaction  pTransaction=AppStart.DataResp.odbcconnection.BeginTransaction();
			pCmd.Connection=AppStart.DataResp.odbcconnection;
			pCmd.Transaction=pTransaction;
			try
			{
				//修改
				pCmd.Parameters.Clear();
				// Placeholders run from fee_name to fee_znjbl, with fee_no last for the where
				// clause, which is why @fee_no is the final parameter added.
				pCmd.CommandText ="update wg_feeitem set fee_name=?, fee_price=?, fee_style=?, fee_type=? , fee_dw=?, fee_calgs=?, ml_id=?, fee_sffs=?, fee_zq=?, fee_zqdw=?, fee_dotsize=?, fee_znjbl=? where fee_no=?";
				pCmd.Parameters.Add("@fee_name",System.Data.Odbc.OdbcType.VarChar,50,"@fee_name").Value=fee_name;
				pCmd.Parameters.Add("@fee_price",System.Data.Odbc.OdbcType.Decimal,0,"@fee_price").Value=fee_price;
				pCmd.Parameters.Add("@fee_style",System.Data.Odbc.OdbcType.VarChar,2,"@fee_style").Value=fee_style;
				pCmd.Parameters.Add("@fee_type",System.Data.Odbc.OdbcType.VarChar,20,"@fee_type").Value=fee_type;
				pCmd.Parameters.Add("@fee_dw",System.Data.Odbc.OdbcType.VarChar,20,"@fee_dw").Value=fee_dw;
				pCmd.Parameters.Add("@fee_calgs",System.Data.Odbc.OdbcType.VarChar,500,"@fee_calgs").Value=fee_calgs;
				pCmd.Parameters.Add("@ml_id",System.Data.Odbc.OdbcType.VarChar,20,"@ml_id").Value=ml_id;
				pCmd.Parameters.Add("@fee_sffs",System.Data.Odbc.OdbcType.VarChar,20,"@fee_sffs").Value=fee_sffs ;
				pCmd.Parameters.Add("@fee_zq",System.Data.Odbc.OdbcType.VarChar,20,"@fee_zq").Value=fee_zq ;
				pCmd.Parameters.Add("@fee_zqdw",System.Data.Odbc.OdbcType.VarChar,20,"@fee_zqdw").Value=fee_zqdw ;
				pCmd.Parameters.Add("@fee_dotsize",System.Data.Odbc.OdbcType.VarChar,20,"@fee_dotsize").Value=fee_dotsize ;
				pCmd.Parameters.Add("@fee_znjbl",System.Data.Odbc.OdbcType.Decimal,0,"@fee_znjbl").Value=fee_znjbl;
				pCmd.Parameters.Add("@fee_no",System.Data.Odbc.OdbcType.VarChar).Value=fee_no;


				// If fee_no matches no wg_feeitem row, nothing changes and false is returned after
				// the rollback.
				if (pCmd.ExecuteNonQuery()<1) goto SProc_Error;
				if (i>0)
				{
					for (int kk=0;kk<i;kk++)
					{
						pCmd.Parameters.Clear();
						// Each pass targets one (fee_no, wglx_id) row taken from the snapshot read
						// before the transaction began.
						pCmd.CommandText = "update wglx_feeno set fee_style=?, fee_type=? , ml_id=?, fee_sffs=?, fee_zqdw=? where fee_no=? and wglx_id=?";
						pCmd.Parameters.Add("@fee_style",System.Data.Odbc.OdbcType.VarChar).Value=fee_style;
						pCmd.Parameters.Add("@fee_type",System.Data.Odbc.OdbcType.VarChar).Value=fee_type;
						pCmd.Parameters.Add("@ml_id",System.Data.Odbc.OdbcType.VarChar).Value=ml_id;
						pCmd.Parameters.Add("@fee_sffs",System.Data.Odbc.OdbcType.VarChar).Value=fee_sffs;
						pCmd.Parameters.Add("@fee_zqdw",System.Data.Odbc.OdbcType.VarChar).Value=fee_zqdw;
						pCmd.Parameters.Add("@fee_no",System.Data.Odbc.OdbcType.VarChar).Value=fee_no;
						pCmd.Parameters.Add("@wglx_id",System.Data.Odbc.OdbcType.VarChar).Value=ds.Tables [0].Rows [kk]["wglx_id"].ToString();
						// A per-type row removed after the snapshot was read gives zero affected
						// rows here, which also undoes the wg_feeitem update.
						if (pCmd.ExecuteNonQuery() <1) goto SProc_Error;
					}
				}
				pTransaction.Commit();
				return true;
			}
			catch(Exception e)
			{
				sErrMsg=e.Message;
				goto SProc_Error;
			}
			SProc_Error:
			pTransaction.Rollback();
			return false;
		}
		/// <summary>
		/// Deletes fee item sid and every row keyed by that fee_no in wglx_feeno, wg_feermmx,
		/// wg_stepsz and wg_stepprice, all in one transaction.
		/// </summary>
		public static bool feeitem_Delete(string sid)
		{
			if (!AppStart.DataResp.CreateDataSource()) return false;
			System.Data.Odbc.OdbcCommand pCmd=AppStart.DataResp.odbcconnection.CreateCommand();
			System.Data.Odbc.OdbcTransaction  pTransaction=AppStart.DataResp.odbcconnection.BeginTransaction();
			pCmd.Connection=AppStart.DataResp.odbcconnection;
			pCmd.Transaction=pTransaction;
			try
			{
				pCmd.Parameters.Clear();
				pCmd.CommandText ="delete from wg_feeitem where fee_no=?" ;
				pCmd.Parameters.Add("@fee_no",System.Data.Odbc.OdbcType.VarChar).Value=sid;
				// The item must exist. If no wg_feeitem row matches, the method rolls back and
				// returns false before touching the dependent tables.
				if (pCmd.ExecuteNonQuery()<1) goto SProc_Error;
				pCmd.Parameters.Clear();
				pCmd.CommandText ="delete from wglx_feeno where fee_no=?" ;
				pCmd.Parameters.Add("@fee_no",System.Data.Odbc.OdbcType.VarChar).Value=sid;
				// The dependent deletes ignore their counts, so an item with no rows in
				// wglx_feeno, wg_feermmx, wg_stepsz or wg_stepprice is still deleted successfully.
				pCmd.ExecuteNonQuery();
				pCmd.Parameters.Clear();
				pCmd.CommandText ="delete from wg_feermmx where fee_no=?" ;
				pCmd.Parameters.Add("@fee_no",System.Data.Odbc.OdbcType.VarChar).Value=sid;
				pCmd.ExecuteNonQuery();
				pCmd.Parameters.Clear();
				pCmd.CommandText ="delete from wg_stepsz where fee_no=?" ;
				pCmd.Parameters.Add("@fee_no",System.Data.Odbc.OdbcType.VarChar).Value=sid;
				pCmd.ExecuteNonQuery();
				pCmd.Parameters.Clear();
				pCmd.CommandText ="delete from wg_stepprice where fee_no=?" ;
				pCmd.Parameters.Add("@fee_no",System.Data.Odbc.OdbcType.VarChar).Value=sid;
				pCmd.ExecuteNonQuery();
				// Commit follows all five deletes, so an exception in a later table restores the
				// item and any dependents already deleted.
				pTransaction.Commit();
				return true;
			}
			catch(Exception e)
			{
				sErrMsg=e.Message;
				goto SProc_Error;
			}
			SProc_Error:
			pTransaction.Rollback();
			return false;
		}


		//新增物管类型
		public static bool wglx_add(string wglx_id, string wglx_name, string wglx_note)
		{
			// Inserts a wg_wglx row under the caller's wglx_id and copies the wg_feeitem rows into
			// wglx_feeno for the new type, with fstatus "1". Only the columns listed below are
			// copied: fee_sffs, fee_zq and fee_zqdw are left unset here, while the ref overload
			// copies them.
			if (!AppStart.DataResp.CreateDataSource()) return false;
			DataSet ds =new DataSet();
			// The fee item list is read before the transaction. The loop is guarded by i but runs
			// to ds.Tables[0].Rows.Count, so the rows actually read decide how many copies are
			// made.
			int i=AppStart.DataResp.Readdata("select * from wg_feeitem",ref ds);
			System.Data.Odbc.OdbcCommand pCmd=AppStart.DataResp.odbcconnection.CreateCommand();
			System.Data.Odbc.OdbcTransaction  pTransaction=AppStart.DataResp.odbcconnection.BeginTransaction();
			pCmd.Connection=AppStart.DataResp.odbcconnection;
			pCmd.Transaction=pTransaction;
			try
			{
				pCmd.Parameters.Clear();
				pCmd.CommandText ="insert into wg_wglx(wglx_id, wglx_name, wglx_note) values(?, ?, ?)" ;
				pCmd.Parameters.Add("@wglx_id",System.Data.Odbc.OdbcType.VarChar,20,"@wglx_id").Value=wglx_id;
				pCmd.Parameters.Add("@wglx_name",System.Data.Odbc.OdbcType.VarChar,50,"@wglx_name").Value=wglx_name;
				pCmd.Parameters.Add("@wglx_note",System.Data.Odbc.OdbcType.VarChar,100,"@wglx_note").Value=wglx_note ;
				if (pCmd.ExecuteNonQuery()<1) goto SProc_Error;
				if (i>0)
				{
					for(int kk=0;kk<ds.Tables[0].Rows.Count ;kk++)
					{
						pCmd.Parameters.Clear();
						pCmd.CommandText ="insert into wglx_feeno(fee_no, fee_name, wglx_id, fee_type, fee_style, fee_price, fstatus, fee_printindex, fee_calgs, ml_id) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?)" ;
						pCmd.Parameters.Add("@fee_no",System.Data.Odbc.OdbcType.VarChar,20,"@fee_no").Value=ds.Tables [0].Rows [kk]["fee_no"].ToString();
						pCmd.Parameters.Add("@fee_name",System.Data.Odbc.OdbcType.VarChar,50,"@fee_name").Value=ds.Tables [0].Rows [kk]["fee_name"].ToString();
						pCmd.Parameters.Add("@wglx_id",System.Data.Odbc.OdbcType.VarChar,20,"@wglx_id").Value=wglx_id;
						pCmd.Parameters.Add("@fee_type",System.Data.Odbc.OdbcType.VarChar,20,"@fee_type").Value=ds.Tables [0].Rows [kk]["fee_type"].ToString();
						pCmd.Parameters.Add("@fee_style",System.Data.Odbc.OdbcType.VarChar,20,"@fee_style").Value=ds.Tables [0].Rows [kk]["fee_style"].ToString();
						// fee_price is converted with ToString and then decimal.Parse, which uses
						// the current culture. A DBNull price becomes an empty string,
						// decimal.Parse throws FormatException, and the catch rolls back the whole
						// type insert.
						pCmd.Parameters.Add("@fee_price",System.Data.Odbc.OdbcType.Decimal,0,"@fee_price").Value=decimal.Parse(ds.Tables [0].Rows [kk]["fee_price"].ToString()) ;
						pCmd.Parameters.Add("@fstatus",System.Data.Odbc.OdbcType.VarChar,20,"@fstatus").Value="1";
						// The print index is derived from the loop position kk through
						// Basicfs.fsLen with arguments 2 and "0", so it follows the order in which
						// wg_feeitem rows were read.
						pCmd.Parameters.Add("@fee_printindex",System.Data.Odbc.OdbcType.VarChar,2,"@fee_printindex").Value=Basicfs.fsLen(2,"0",kk.ToString());
						pCmd.Parameters.Add("@fee_calgs",System.Data.Odbc.OdbcType.VarChar,100,"@fee_calgs").Value=ds.Tables [0].Rows [kk]["fee_calgs"].ToString();
						pCmd.Parameters.Add("@ml_id",System.Data.Odbc.OdbcType.VarChar,20,"@ml_id").Value=ds.Tables [0].Rows [kk]["ml_id"].ToString();
						// Unlike feeitem_add, every copy must insert a row; a zero count aborts
						// and also undoes the new type.
						if (pCmd.ExecuteNonQuery()<1) goto SProc_Error;
					}
				}
				pTransaction.Commit();
				return true;
			}
			catch(Exception e)
			{
				sErrMsg=e.Message;
				goto SProc_Error;
			}
			SProc_Error:
			pTransaction.Rollback();
			return false;
		}

		//新增物管类型
		public static bool wglx_add(ref string wglx_id, string wglx_name, string wglx_note, string scityid)
		{
			// Generates the type id itself. If the sequence fails, an error box is shown and false
			// is returned before any database write. wglx_id is written back through ref before
			// the inserts run, so the caller receives the generated id even when a later step
			// returns false. Compared with the other overload, this one also stores city_id and
			// copies fee_sffs, fee_zq and fee_zqdw into each per-type row, and new copies start
			// with fstatus "0".
			string sWGLXID="";
			if (!Dataapps.getsequence_short("wg_wglx",ref sWGLXID))
			{
				MessageBox.Show("序列号获得失败,数据库错误!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}

			// The id is "WGLX" followed by the sequence text; a sequence of "0005" yields
			// "WGLX0005".
			wglx_id="WGLX"+sWGLXID; //赋值

			if (!AppStart.DataResp.CreateDataSource()) return false;
			DataSet ds =new DataSet();
			int i=AppStart.DataResp.Readdata("select * from wg_feeitem",ref ds);
			System.Data.Odbc.OdbcCommand pCmd=AppStart.DataResp.odbcconnection.CreateCommand();
			System.Data.Odbc.OdbcTransaction  pTransaction=AppStart.DataResp.odbcconnection.BeginTransaction();
			pCmd.Connection=AppStart.DataResp.odbcconnection;
			pCmd.Transaction=pTransaction;
			try
			{
				pCmd.Parameters.Clear();
				pCmd.CommandText ="insert into wg_wglx(wglx_id, wglx_name, wglx_note, city_id) values(?, ?, ?, ?)" ;
				pCmd.Parameters.Add("@wglx_id",System.Data.Odbc.OdbcType.VarChar,20,"@wglx_id").Value=wglx_id;
				pCmd.Parameters.Add("@wglx_name",System.Data.Odbc.OdbcType.VarChar,50,"@wglx_name").Value=wglx_name;
				pCmd.Parameters.Add("@wglx_note",System.Data.Odbc.OdbcType.VarChar,100,"@wglx_note").Value=wglx_note ;
				pCmd.Parameters.Add("@city_id",System.Data.Odbc.OdbcType.VarChar,20,"@city_id").Value=scityid ;
				if (pCmd.ExecuteNonQuery()<1) goto SProc_Error;
				if (i>0)
				{
					for(int kk=0;kk<ds.Tables[0].Rows.Count ;kk++)
					{
						pCmd.Parameters.Clear();
						pCmd.CommandText ="insert into wglx_feeno(fee_no, fee_name, wglx_id, fee_type, fee_style, fee_price, fstatus, fee_printindex, fee_calgs, ml_id, fee_sffs, fee_zq, fee_zqdw) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)" ;
						pCmd.Parameters.Add("@fee_no",System.Data.Odbc.OdbcType.VarChar,20,"@fee_no").Value=ds.Tables [0].Rows [kk]["fee_no"].ToString();
						pCmd.Parameters.Add("@fee_name",System.Data.Odbc.OdbcType.VarChar,50,"@fee_name").Value=ds.Tables [0].Rows [kk]["fee_name"].ToString();
						pCmd.Parameters.Add("@wglx_id",System.Data.Odbc.OdbcType.VarChar,20,"@wglx_id").Value=wglx_id;
						pCmd.Parameters.Add("@fee_type",System.Data.Odbc.OdbcType.VarChar,20,"@fee_type").Value=ds.Tables [0].Rows [kk]["fee_type"].ToString();
						pCmd.Parameters.Add("@fee_style",System.Data.Odbc.OdbcType.VarChar,20,"@fee_style").Value=ds.Tables [0].Rows [kk]["fee_style"].ToString();
						pCmd.Parameters.Add("@fee_price",System.Data.Odbc.OdbcType.Decimal,0,"@fee_price").Value=decimal.Parse(ds.Tables [0].Rows [kk]["fee_price"].ToString()) ;
						pCmd.Parameters.Add("@fstatus",System.Data.Odbc.OdbcType.VarChar,20,"@fstatus").Value="0";
						pCmd.Parameters.Add("@fee_printindex",System.Data.Odbc.OdbcType.VarChar,2,"@fee_printindex").Value=Basicfs.fsLen(2,"0",kk.ToString());
						pCmd.Parameters.Add("@fee_calgs",System.Data.Odbc.OdbcType.VarChar,100,"@fee_calgs").Value=ds.Tables [0].Rows [kk]["fee_calgs"].ToString();
						pCmd.Parameters.Add("@ml_id",System.Data.Odbc.OdbcType.VarChar,20,"@ml_id").Value=ds.Tables [0].Rows [kk]["ml_id"].ToString();
						// The three period fields are copied as text from the stored fee item; a
						// DBNull value is written as an empty string.
						pCmd.Parameters.Add("@fee_sffs",System.Data.Odbc.OdbcType.VarChar,20,"@fee_sffs").Value=ds.Tables [0].Rows [kk]["fee_sffs"].ToString() ;
						pCmd.Parameters.Add("@fee_zq",System.Data.Odbc.OdbcType.VarChar,20,"@fee_zq").Value=ds.Tables [0].Rows [kk]["fee_zq"].ToString() ;
						pCmd.Parameters.Add("@fee_zqdw",System.Data.Odbc.OdbcType.VarChar,20,"@fee_zqdw").Value=ds.Tables [0].Rows [kk]["fee_zqdw"].ToString() ;
						if (pCmd.ExecuteNonQuery()<1) goto SProc_Error;
					}
				}
				pTransaction.Commit();
				return true;
			}
			catch(Exception e)
			{
				sErrMsg=e.Message;
				goto SProc_Error;
			}
			SProc_Error:
			pTransaction.Rollback();
			return false;
		}




		//修改物管类型
		public static bool wglx_Modify(string wglx_id, string wglx_name, string wglx_note)
		{
			// Changes only the name and note of one wg_wglx row; wglx_feeno rows are untouched. A
			// wglx_id that matches nothing gives zero rows, a rollback and a false return.
			if (!AppStart.DataResp.CreateDataSource()) return false;
			System.Data.Odbc.OdbcCommand pCmd=AppStart.DataResp.odbcconnection.CreateCommand();
			System.Data.Odbc.OdbcTransaction  pTransaction=AppStart.DataResp.odbcconnection.BeginTransaction();
			pCmd.Connection=AppStart.DataResp.odbcconnection;
			pCmd.Transaction=pTransaction;
			try
			{
				pCmd.Parameters.Clear();
				pCmd.CommandText ="update wg_wglx set wglx_name=?, wglx_note=? where wglx_id=?" ;
				pCmd.Parameters.Add("@wglx_name",System.Data.Odbc.OdbcType.VarChar,50,"@wglx_name").Value=wglx_name;
				pCmd.Parameters.Add("@wglx_note",System.Data.Odbc.OdbcType.VarChar,100,"@wglx_note").Value=wglx_note ;
				pCmd.Parameters.Add("@wglx_id",System.Data.Odbc.OdbcType.VarChar).Value=wglx_id;
				if (pCmd.ExecuteNonQuery()<1) goto SProc_Error;
				pTransaction.Commit();
				return true;
			}
			catch(Exception e)
			{
				sErrMsg=e.Message;
				goto SProc_Error;
			}
			SProc_Error:
			pTransaction.Rollback();
			return false;
		}
		public static bool wglx_Delete(string sid)
		{
			// Deletes type sid and all its wglx_feeno rows. The type row must exist, but a type
			// with no per-type rows still succeeds because the second count is not checked.
			if (!AppStart.DataResp.CreateDataSource()) return false;
			System.Data.Odbc.OdbcCommand pCmd=AppStart.DataResp.odbcconnection.CreateCommand();
			System.Data.Odbc.OdbcTransaction  pTransaction=AppStart.DataResp.odbcconnection.BeginTransaction();
			pCmd.Connection=AppStart.DataResp.odbcconnection;
			pCmd.Transaction=pTransaction;
			try
			{
				pCmd.Parameters.Clear();
				pCmd.CommandText ="delete from wg_wglx where wglx_id=?" ;
				pCmd.Parameters.Add("@wglx_id",System.Data.Odbc.OdbcType.VarChar).Value=sid;
				if (pCmd.ExecuteNonQuery()<1) goto SProc_Error;
				pCmd.Parameters.Clear();
				pCmd.CommandText ="delete from wglx_feeno where wglx_id=?" ;
				pCmd.Parameters.Add("@wglx_id",System.Data.Odbc.OdbcType.VarChar).Value=sid;
				pCmd.ExecuteNonQuery();
				pTransaction.Commit();
				return true;
			}
			catch(Exception e)
			{
				sErrMsg=e.Message;
				goto SProc_Error;
			}
			SProc_Error:
			pTransaction.Rollback();
			return false;
		}

		//修改类型下收费项目状态
		public static bool wglxfeeno_Modify(string wglx_id, string fee_no, string fee_name, decimal iprice,string status, string fee_style, string sprint_index, string fee_calgs, string ml_id, string wfs_stepstatus, string s_feetype)
		{
			// Overwrites the one per-type row identified by both wglx_id and fee_no, so a type can
			// carry its own name, price, status, print index, formula and wfs_stepstatus for a
			// fee. Returns false if no such pair exists.
			if (!AppStart.DataResp.CreateDataSource()) return false;
			System.Data.Odbc.OdbcCommand pCmd=AppStart.DataResp.odbcconnection.CreateCommand();
			System.Data.Odbc.OdbcTransaction  pTransaction=AppStart.DataResp.odbcconnection.BeginTransaction();
			pCmd.Connection=AppStart.DataResp.odbcconnection;
			pCmd.Transaction=pTransaction;
			try
			{
				pCmd.Parameters.Clear();
				pCmd.CommandText ="update wglx_feeno set fee_type=?, fee_style=?, fee_name=?, fstatus=?, fee_price=?, fee_printindex=?, fee_calgs=?, ml_id=?, wfs_stepstatus=? where wglx_id=? and fee_no=?";
				// The first placeholder is fee_type, bound from s_feetype, which is the method's
				// last argument. Bindings follow the SQL order, not the signature order, and the
				// two key values come last for the where clause.
				pCmd.Parameters.Add("@fee_type",System.Data.Odbc.OdbcType.VarChar).Value=s_feetype;
				pCmd.Parameters.Add("@fee_style",System.Data.Odbc.OdbcType.VarChar).Value=fee_style;
				pCmd.Parameters.Add("@fee_name",System.Data.Odbc.OdbcType.VarChar).Value=fee_name;
				pCmd.Parameters.Add("@fstatus",System.Data.Odbc.OdbcType.VarChar).Value=status;
				pCmd.Parameters.Add("@fee_price",System.Data.Odbc.OdbcType.Decimal).Value=iprice;
				pCmd.Parameters.Add("@fee_printindex",System.Data.Odbc.OdbcType.VarChar).Value=sprint_index;
				pCmd.Parameters.Add("@fee_calgs",System.Data.Odbc.OdbcType.VarChar).Value=fee_calgs;
				pCmd.Parameters.Add("@ml_id",System.Data.Odbc.OdbcType.VarChar).Value=ml_id;
				pCmd.Parameters.Add("@wfs_stepstatus",System.Data.Odbc.OdbcType.VarChar).Value=wfs_stepstatus;
				pCmd.Parameters.Add("@wglx_id",System.Data.Odbc.OdbcType.VarChar).Value=wglx_id;
				pCmd.Parameters.Add("@fee_no",System.Data.Odbc.OdbcType.VarChar).Value=fee_no;
				if (pCmd.ExecuteNonQuery()<1) goto SProc_Error;
				pTransaction.Commit();
				return true;
			}
			catch(Exception e)
			{
				sErrMsg=e.Message;
				goto SProc_Error;
			}
			SProc_Error:
			pTransaction.Rollback();
			return false;
		}

        /// <summary>
        /// 房屋信息初始化
        /// </summary>
        /// <param name="Recs"></param>
        /// <returns></returns>
        public static bool wginit_add(UserRec Recs)
        {
            // Writes one wg_userinit row from the fields of Recs. The 35 columns are bound in
            // column-list order, so adding a column means adding it to the list, a placeholder and
            // a parameter, all at the same position.
            if (!AppStart.DataResp.CreateDataSource()) return false;
            OdbcCommand pCmd = AppStart.DataResp.odbcconnection.CreateCommand();
            OdbcTransaction pTransaction = AppStart.DataResp.odbcconnection.BeginTransaction();
            pCmd.Connection = AppStart.DataResp.odbcconnection;
            pCmd.Transaction = pTransaction;
            try
            {
                pCmd.Parameters.Clear();
                pCmd.CommandText = "insert into wg_userinit(user_id,user_name,user_address,user_tel,user_note,user_status,city_id,build_id,floor_id,house_id,wglx_id,tryzero,user_mobile,user_identifyid,user_bankid,user_qq,user_email,user_depart,family_name,family_sex,family_indentifyid,family_tel,family_addr,family_note,house_usage,build_area,in_area, user_listid, house_dyh, fee_ksdate, fee_jsdate, RM_SRVID, fee_jfdate, fee_zxdate, people_num) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                pCmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = Recs.user_id;
                pCmd.Parameters.Add("@user_name", OdbcType.VarChar, 100, "@user_name").Value = Recs.user_name;
                pCmd.Parameters.Add("@user_address", OdbcType.VarChar, 100, "@user_address").Value = Recs.user_address;
                pCmd.Parameters.Add("@user_tel", OdbcType.VarChar, 100, "@user_tel").Value = Recs.user_tel;
                pCmd.Parameters.Add("@user_note", OdbcType.VarChar, 100, "@user_note").Value = Recs.user_note;
                pCmd.Parameters.Add("@user_status", OdbcType.VarChar, 20, "@user_status").Value = Recs.user_status;
                pCmd.Parameters.Add("@city_id", OdbcType.VarChar, 20, "@city_id").Value = Recs.city_id;
                pCmd.Parameters.Add("@build_id", OdbcType.VarChar, 20, "@build_id").Value = Recs.build_id;
                pCmd.Parameters.Add("@floor_id", OdbcType.VarChar, 20, "@floor_id").Value = Recs.floor_id;
                pCmd.Parameters.Add("@house_id", OdbcType.VarChar, 20, "@house_id").Value = Recs.house_id;
                pCmd.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = Recs.wglx_id;
                // tryzero is the only value bound as Decimal; the areas and people_num are bound
                // as VarChar like the rest.
                pCmd.Parameters.Add("@tryzero", OdbcType.Decimal, 0, "@tryzero").Value = Recs.tryzero;
                pCmd.Parameters.Add("@user_mobile", OdbcType.VarChar, 50, "@user_mobile").Value = Recs.user_mobile;
                pCmd.Parameters.Add("@user_identifyid", OdbcType.VarChar, 50, "@user_identifyid").Value = Recs.user_identifyid;
                pCmd.Parameters.Add("@user_bankid", OdbcType.VarChar, 50, "@user_bankid").Value = Recs.user_bankid;
                pCmd.Parameters.Add("@user_qq", OdbcType.VarChar, 50, "@user_qq").Value = Recs.user_qq;
                pCmd.Parameters.Add("@user_email", OdbcType.VarChar, 50, "@user_email").Value = Recs.user_email;
                pCmd.Parameters.Add("@user_depart", OdbcType.VarChar, 50, "@user_depart").Value = Recs.user_depart;
                pCmd.Parameters.Add("@family_name", OdbcType.VarChar, 50, "@family_name").Value = Recs.family_name;
                pCmd.Parameters.Add("@family_sex", OdbcType.VarChar, 50, "@family_sex").Value = Recs.family_sex;
                pCmd.Parameters.Add("@family_indentifyid", OdbcType.VarChar, 50, "@family_indentifyid").Value = Recs.family_indentifyid;
                pCmd.Parameters.Add("@family_tel", OdbcType.VarChar, 50, "@family_tel").Value = Recs.family_tel;
                pCmd.Parameters.Add("@family_addr", OdbcType.VarChar, 50, "@family_addr").Value = Recs.family_addr;
                pCmd.Parameters.Add("@family_note", OdbcType.VarChar, 500, "@family_note").Value = Recs.family_note;
                pCmd.Parameters.Add("@house_usage", OdbcType.VarChar, 20, "@house_usage").Value =  Recs.house_usage;
                pCmd.Parameters.Add("@build_area", OdbcType.VarChar, 20, "@build_area").Value = Recs.build_area;
                pCmd.Parameters.Add("@in_area", OdbcType.VarChar, 20, "@in_area").Value = Recs.in_area;
                pCmd.Parameters.Add("@user_listid", OdbcType.VarChar, 20, "@user_listid").Value = Recs.user_listid;
                pCmd.Parameters.Add("@house_dyh", OdbcType.VarChar, 20, "@house_dyh").Value = Recs.house_dyh;
                // The four fee dates go through Basicfs.get_date_string and are bound as VarChar,
                // so the stored form is whatever that helper returns.
                pCmd.Parameters.Add("@fee_ksdate", OdbcType.VarChar, 20, "@fee_ksdate").Value = Basicfs.get_date_string(Recs.fee_ksdate);
                pCmd.Parameters.Add("@fee_jsdate", OdbcType.VarChar, 20, "@fee_jsdate").Value = Basicfs.get_date_string(Recs.fee_jsdate);
                pCmd.Parameters.Add("@RM_SRVID", OdbcType.VarChar, 20, "@RM_SRVID").Value = Recs.RM_SRVID;
                pCmd.Parameters.Add("@fee_jfdate", OdbcType.VarChar, 20, "@fee_jfdate").Value = Basicfs.get_date_string(Recs.fee_jfdate);
                pCmd.Parameters.Add("@fee_zxdate", OdbcType.VarChar, 20, "@fee_zxdate").Value = Basicfs.get_date_string(Recs.fee_zxdate);
                pCmd.Parameters.Add("@people_num", OdbcType.VarChar, 20, "@people_num").Value = Recs.people_num;
                // A zero-row insert rolls back and returns false without setting sErrMsg.
                if (pCmd.ExecuteNonQuery() < 1) goto SProc_Error;
                pTransaction.Commit();
                return true;
            }
            catch (Exception e)
            {
                sErrMsg = e.Message;
                goto SProc_Error;
            }
        SProc_Error:
            pTransaction.Rollback();
            return false;
        }
	}
}
