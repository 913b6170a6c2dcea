using System;
using System.Data;
using System.Data.Odbc;

namespace BrasaTro
{
    /// <summary>
    /// Reads and commands with ? parameters over AppStart.DataResp's connection, for the screens
    /// written anew. Values bind by position.
    /// </summary>
    internal static class DataParam
    {
        private static OdbcCommand command(string ssql, object[] args)
        {
            OdbcCommand cmd = new OdbcCommand(ssql);
            foreach (object o in args) cmd.Parameters.AddWithValue("?", o ?? "");
            return cmd;
        }

        /// <summary>Rows read into refds.Tables[0]; -1 on an error (AppStart.DataResp.sMsg).</summary>
        public static int Readdata(string ssql, ref DataSet refds, params object[] args)
        {
            DataOdbc db = AppStart.DataResp;
            lock (db)
            {
                try
                {
                    if (!db.CreateDataSource()) return -100;
                    OdbcCommand cmd = command(ssql, args);
                    cmd.Connection = db.odbcconnection;
                    new OdbcDataAdapter(cmd).Fill(refds, "Readdata");
                    return refds.Tables[0].Rows.Count;
                }
                catch (Exception e)
                {
                    db.sMsg = e.Message;
                    return -1;
                }
            }
        }

        /// <summary>The rows read; null on an error (AppStart.DataResp.sMsg).</summary>
        public static DataTable Read(string ssql, params object[] args)
        {
            DataSet ds = new DataSet();
            return Readdata(ssql, ref ds, args) < 0 ? null : ds.Tables[0];
        }

        /// <summary>Affected rows, as DataOdbc.Execcommand.</summary>
        public static int Execcommand(string ssql, params object[] args)
        {
            return AppStart.DataResp.Execcommand(command(ssql, args));
        }
    }
}
