using System.Data.Odbc;

namespace BrasaTro
{
    /// <summary>
    /// One ? parameter for DataOdbc.Execcommand: the ODBC twin of DataSqlParameter (DataSQL2K.cs),
    /// whose type is a SqlDbType and so cannot serve an OdbcCommand.
    /// </summary>
    public class DataOdbcParameter
    {
        public DataOdbcParameter()
        {
        }
        public DataOdbcParameter(string sname, OdbcType odbcType, int columnSize, string scolumnName, object columnvalue)
        {
            Paraname = sname;
            ColumnOdbcType = odbcType;
            ColumnSize = columnSize;
            ColumnName = scolumnName;
            ObjectValue = columnvalue;
        }
        public string Paraname { get; set; } = "";
        public OdbcType ColumnOdbcType { get; set; } = OdbcType.VarChar;
        public int ColumnSize { get; set; }
        public string ColumnName { get; set; } = "";
        public object ObjectValue { get; set; }
    }
}
