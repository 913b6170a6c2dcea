using System;
using System.Data;
using System.Data.Odbc;

namespace BrasaTro
{
    /// <summary>
    /// SQL with ? parameters on the shared connection (AppStart.DataResp), for the service and
    /// administration screens (part S): Read returns the rows (null on an error, its text in
    /// DataResp.sMsg), Exec the affected row count (-1 on an error). Values bind by position.
    /// </summary>
    internal static class ParamSql
    {
        private static OdbcCommand Command(string ssql, object[] args)
        {
            OdbcCommand cmd = new OdbcCommand(ssql, AppStart.DataResp.odbcconnection);
            foreach (object a in args)
            {
                if (a is decimal) cmd.Parameters.Add("?", OdbcType.Decimal).Value = a;
                else if (a is int) cmd.Parameters.Add("?", OdbcType.Int).Value = a;
                else cmd.Parameters.Add("?", OdbcType.VarChar).Value = a == null ? "" : a.ToString();
            }
            return cmd;
        }

        public static DataTable Read(string ssql, params object[] args)
        {
            try
            {
                lock (AppStart.DataResp)
                {
                    if (!AppStart.DataResp.CreateDataSource()) return null;
                    using (OdbcCommand cmd = Command(ssql, args))
                    {
                        DataTable dt = new DataTable();
                        new OdbcDataAdapter(cmd).Fill(dt);
                        return dt;
                    }
                }
            }
            catch (Exception ex)
            {
                AppStart.DataResp.sMsg = ex.Message;
                return null;
            }
        }

        public static int Exec(string ssql, params object[] args)
        {
            try
            {
                lock (AppStart.DataResp)
                {
                    if (!AppStart.DataResp.CreateDataSource()) return -100;
                    using (OdbcCommand cmd = Command(ssql, args))
                        return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                AppStart.DataResp.sMsg = ex.Message;
                return -1;
            }
        }
    }
}
