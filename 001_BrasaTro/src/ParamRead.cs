using System;
using System.Data;
using System.Data.Odbc;

namespace BrasaTro
{
    /// <summary>
    /// Reads rows with ? parameters over AppStart.DataResp's shared connection, for the paid-record
    /// screens (part P). Values bind by position; null on an error (text in DataResp.sMsg).
    /// </summary>
    internal static class ParamRead
    {
        public static DataTable Table(string ssql, params object[] args)
        {
            DataOdbc db = AppStart.DataResp;
            lock (db)
            {
                try
                {
                    if (!db.CreateDataSource()) return null;
                    OdbcCommand cmd = new OdbcCommand(ssql, db.odbcconnection);
                    foreach (object o in args) cmd.Parameters.AddWithValue("?", o ?? "");
                    DataTable dt = new DataTable("Readdata");
                    new OdbcDataAdapter(cmd).Fill(dt);
                    return dt;
                }
                catch (Exception e)
                {
                    db.sMsg = e.Message;
                    return null;
                }
            }
        }
    }
}
