/*
 * Keeps one shared SQL Server connection built from server, database, login and password settings,
 * and runs queries and text commands over it; other methods count table rows into page counts and
 * render HTML pager rows. CreateDataSource rebuilds the connection string from the current
 * settings on each call through CheckdsIsChanged, so a changed property closes and discards the
 * old connection before the next query. Readdata and the Execcommand overloads call
 * CreateDataSource first, return -2 when the connection is still closed and -1 on an exception,
 * leaving the exception text in sMsg. The page-count methods open and close their own connection
 * instead of using the shared one.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;


namespace BrasaTro
{
    public class DataSQL2K
    {
        /// <summary>
        /// Last built connection string; CheckdsIsChanged compares it with a freshly built one to
        /// detect changed settings.
        /// </summary>
        private string ConnectString = "";
        private string loginPass = "";
        private string server = "";
        private string sdatabasename = "";
        private string sloginname = "";
        private string sworkstation = "";
        /// <summary>
        /// Set to the message of a caught exception or to a not-found text; it is never cleared on
        /// success, so it may hold an earlier error.
        /// </summary>
        public string sMsg = "";
        /// <summary>
        /// Reused by Readdata and every Execcommand overload; null until the first CreateDataSource
        /// and set back to null when the settings change.
        /// </summary>
        public SqlConnection sqlconnection = null;

        /// <summary>
        /// Runs before any property can be set, so the string holds empty values here; real values
        /// are picked up by CheckdsIsChanged on the first CreateDataSource.
        /// </summary>
        public DataSQL2K()
        {
            ConnectString =
"Initial Catalog="+sdatabasename;

            ConnectString = ConnectString + ";Data Source=" + server;
            ConnectString = ConnectString + ";user id=" + sloginname;
            ConnectString = ConnectString + ";Password=" + loginPass;
            ConnectString += ";Packet Size=4096;";
            // Connect Timeout is in seconds, so Open gives up after 5 seconds on an unreachable
            // server.
            ConnectString += ";Connect Timeout=5;";

            ConnectString += @";";


        }
        /// <summary>
        /// Setting these properties does not touch an open connection; the change takes effect on
        /// the next CreateDataSource.
        /// </summary>
        public string LoginPass
        {
            get { return loginPass; }
            set { loginPass = value; }
        }

        public string sDataServer
        {
            get { return server; }
            set { server = value; }
        }
        public string sDatabaseName
        {
            get { return sdatabasename; }
            set { sdatabasename = value; }
        }
        public string sLoginName
        {
            get { return sloginname; }
            set { sloginname = value; }
        }
        public string sWorkstation
        {
            get { return sworkstation; }
            set { sworkstation = value; }
        }

        /// <summary>
        /// When the rebuilt string differs from the stored one, closes and drops the shared
        /// connection so that CreateDataSource creates a new one with the new string.
        /// </summary>
        private void CheckdsIsChanged()
        {

            // Must be captured before GetConnectString runs, because that call overwrites
            // ConnectString.
            string sOldConnectStr = ConnectString;
            string sConnectStr = GetConnectString();

            if (sOldConnectStr != sConnectStr)
            {
                // On the first call sqlconnection is still null; Close swallows the resulting
                // exception.
                Close();
                sqlconnection = null;
                ConnectString = sConnectStr;

            }

        }
        /// <summary>
        /// Returns the string and also stores it in ConnectString. Example: database db, server
        /// srv, login u1, password x gives Initial Catalog=db;Data Source=srv;user
        /// id=u1;Password=x;Packet Size=4096;;Connect Timeout=5;;
        /// </summary>
        public string GetConnectString()
        {

            

            ConnectString =
    "Initial Catalog=" + sdatabasename;

            ConnectString += ";Data Source=" + server;
            ConnectString += ";user id=" + sloginname;
            ConnectString += ";Password=" + loginPass;
            ConnectString += ";Packet Size=4096;";
            ConnectString += ";Connect Timeout=5;";

            ConnectString += @";";


            return ConnectString;

        }

        /// <summary>
        /// Creates the shared connection lazily and opens it only when its state is Closed, so an
        /// already open connection is reused; returns false with sMsg set when construction or Open
        /// throws.
        /// </summary>
        public bool CreateDataSource()
        {

            try
            {
                CheckdsIsChanged();
                if (sqlconnection == null) sqlconnection = new SqlConnection(ConnectString);

                if (sqlconnection.State == System.Data.ConnectionState.Closed)
                {
                    sqlconnection.Open();
                }
                if (sqlconnection.State == ConnectionState.Closed)
                    return false;
                else
                    return true;
            }
            catch (Exception ec)
            {

                sMsg = ec.Message; return false;
            }


        }

        /// <summary>
        /// Fills refds with a table named Readdata and returns the row count of refds.Tables[0],
        /// which is that table only when refds starts without tables; -2 means no open connection,
        /// -1 an exception.
        /// </summary>
        public int Readdata(string SqlStr, ref DataSet refds)
        {
            try
            {

                // The result is ignored and the state check below decides. If the SqlConnection
                // could not be constructed, sqlconnection is null, the check throws and the method
                // returns -1 instead of -2.
                CreateDataSource();
                if (sqlconnection.State == System.Data.ConnectionState.Closed)
                    return -2;
                SqlDataAdapter odbcsda = new SqlDataAdapter(SqlStr, sqlconnection);

                // The connection is already open, so Fill leaves it open for the next call.
                odbcsda.Fill(refds, "Readdata");
                return refds.Tables[0].Rows.Count;
            }
            catch (Exception ex)
            {
                sMsg = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Binds the caller's command to the shared connection, forces text mode and returns the
        /// affected-row count; the command stays bound to this connection afterwards.
        /// </summary>
        public int Execcommand(SqlCommand command)
        {
            try
            {
                CreateDataSource();
                if (sqlconnection.State == System.Data.ConnectionState.Closed)
                    return -2;
                command.Connection = sqlconnection;
                command.CommandType = CommandType.Text;
                // ExecuteNonQuery itself returns -1 for statements other than INSERT, UPDATE and
                // DELETE, the same value the catch below returns.
                return command.ExecuteNonQuery();

            }

            catch (Exception ex)
            {
                sMsg = ex.Message;
                return -1;
            }

        }

        /// <summary>
        /// Same flow as the SqlCommand overload, for a command text without parameters.
        /// </summary>
        public int Execcommand(string sCommand)
        {
            SqlCommand command = new SqlCommand(sCommand);
            try
            {
                CreateDataSource();
                if (sqlconnection.State == System.Data.ConnectionState.Closed)
                    return -2;
                command.Connection = sqlconnection;
                command.CommandType = CommandType.Text;
                return command.ExecuteNonQuery();

            }

            catch (Exception ex)
            {
                sMsg = ex.Message;
                return -1;
            }

        }

        /// <summary>
        /// Builds the parameters before the try block, so a null DataParameters array throws to the
        /// caller instead of yielding -1; an empty array adds none.
        /// </summary>
        public int Execcommand(string sCommand, DataSqlParameter[] DataParameters)
        {
            SqlCommand command = new SqlCommand(sCommand);

            if (DataParameters.Length > 0)
            {
                for (int i = 0; i < DataParameters.Length; i++)
                {

                    // This Add overload sets name, type, size and source column; the value is then
                    // set on the returned parameter, and a null ObjectValue is not converted to
                    // DBNull.Value.
                    command.Parameters.Add(DataParameters[i].Paraname, DataParameters[i].ColumnOdbcType,
                        DataParameters[i].ColumnSize,
                        DataParameters[i].ColumnName)
                        .Value = DataParameters[i].ObjectValue;
                }

            }



            try
            {
                CreateDataSource();
                if (sqlconnection.State == System.Data.ConnectionState.Closed)
                    return -2;
                command.Connection = sqlconnection;
                command.CommandType = CommandType.Text;
                return command.ExecuteNonQuery();

            }

            catch (Exception ex)
            {
                sMsg = ex.Message;
                return -1;
            }

        }
        /// <summary>
        /// Closes only an open connection and keeps the object, so CreateDataSource can reopen it;
        /// every exception, including a null sqlconnection, is swallowed.
        /// </summary>
        public void Close()
        {
            try
            {
                if (sqlconnection.State == ConnectionState.Open)
                    sqlconnection.Close();
            }
            catch
            { }
        }

        //调用Sql Server获取分页数据      

        public int GetPageCount(string sTable, string sWhereStr, int perPage, ref long nRowsCount)
        {       

            // A separate connection built from the current settings, closed in finally; the shared
            // sqlconnection is untouched, though GetConnectString still updates ConnectString.
            SqlConnection thisconn = new SqlConnection(GetConnectString());

            try
            {
             
                thisconn.Open();

                string strSelect;
                // sWhereStr is placed after WHERE verbatim; only an empty string omits the clause.
                if (sWhereStr == "")
                {
                    strSelect = "SELECT Count(*) AS nRows FROM " + sTable;
                }
                else
                {
                    strSelect = "SELECT Count(*) AS nRows FROM " + sTable + " WHERE " + sWhereStr;
                }
                DataSet theds = new DataSet();

                SqlDataAdapter myDC = new SqlDataAdapter(strSelect, thisconn);

                myDC.Fill(theds);

                // COUNT(*) without GROUP BY returns one row, so this branch normally does not run.
                if (theds.Tables[0].Rows.Count < 1)
                {
                    sMsg = "没有找到您要的数据!";                 
                    return 0;
                }
                else
                {
                    nRowsCount = int.Parse(theds.Tables[0].Rows[0]["nRows"].ToString());
                    // Any count up to perPage, zero included, reports one page, so an empty table
                    // gives 1.
                    if (nRowsCount <= perPage)
                    {                     
                        return 1;
                    }
                    else
                    {
                        // Ceiling division: 25 rows with perPage 10 gives 25/10 = 2, remainder 5
                        // adds one, so 3. With perPage 0 and at least one row this divides by
                        // zero, and the catch returns 0.
                        int nPageCount = (int)nRowsCount / perPage;
                        if (nRowsCount % perPage > 0)
                            nPageCount++;                       
                        return nPageCount;
                    }
                }
            }        

            catch (Exception e)
            {
                sMsg = e.Message;                
                // 0 signals failure, since a successful count yields at least 1 page.
                return 0;
            }        

            finally
            {
                // If Open threw, the state is still Closed and nothing is closed.
                if (thisconn.State == ConnectionState.Open)
                    thisconn.Close();
            }
           
        }

        //调用sql server获取表的页数
        public int GetPageCount(string sTable, int perPage)
        {
            // Same count and ceiling division, without a filter and without reporting the row
            // count.
            SqlConnection thisconn = new SqlConnection(GetConnectString());
            try
            {
              
                thisconn.Open();

                string strSelect;
                strSelect = "SELECT Count(*) AS nRows FROM " + sTable;

                DataSet theds = new DataSet();

                SqlDataAdapter myDC = new SqlDataAdapter(strSelect, thisconn);

                myDC.Fill(theds);

                if (theds.Tables[0].Rows.Count < 1)
                {
                    sMsg =  "没有找到您要的数据!";                   
                    return 0;
                }
                else
                {
                    int nRowsCount = int.Parse(theds.Tables[0].Rows[0]["nRows"].ToString());
                    if (nRowsCount <= perPage)
                    {                       
                        return 1;
                    }
                    else
                    {
                        int nPageCount = nRowsCount / perPage;
                        if (nRowsCount % perPage > 0) nPageCount++;                       
                        return nPageCount;
                    }
                }
            }         

            catch (Exception e)
            {
                sMsg = e.Message;               
                return 0;
            }
          
            finally
            {
                if (thisconn.State == ConnectionState.Open)
                    thisconn.Close();
            }

        }



        //模拟生成翻页按钮(文字方式)  
        public string GetNavigateTable(string RedirectPages, int currentPage, int pageCount, int pageSize, long nRowsCount)
        {

            // The page number is appended straight after RedirectPages and Page=, e.g.
            // RedirectPages list.aspx? and page 3 give href list.aspx?Page=3. A pageCount of 0 or
            // less returns an empty string.
            string strNavigate;
            strNavigate = "<table border='0' cellSpacing='0' cellPadding='0'><tr height=20>";

            if (pageCount > 0)
            {
                int nFirstPage = 1;
                strNavigate += "<td>[第" + currentPage + "-" + pageCount + "页&nbsp;共" + nRowsCount + "条]</Font>&nbsp;&nbsp;&nbsp;</td>";

                strNavigate += "<td title='第一页'>&nbsp;<a href='" + RedirectPages + "Page=" + nFirstPage + "'>第一页</a>&nbsp;</td>";

                // On page 1 the previous entry is plain text; the first and last links are always
                // emitted.
                if (currentPage == 1)
                {
                    strNavigate += "<td title='上一页'>&nbsp;上一页&nbsp;</td>";
                }
                else
                {
                    strNavigate += "<td title='上一页'>&nbsp;<a href='" + RedirectPages + "Page=" + (currentPage - 1) + "'>上一页</a>&nbsp;</td>";
                }

                // currentPage is not range-checked; any value other than pageCount gets a next
                // link to currentPage + 1.
                if (currentPage == pageCount)
                {
                    strNavigate += "<td title='下一页'>&nbsp;下一页&nbsp;</td>";
                }
                else
                {
                    strNavigate += "<td title='下一页'>&nbsp;<a href='" + RedirectPages + "Page=" + (currentPage + 1) + "'>下一页</a>&nbsp;</td>";
                }

                strNavigate += "<td title='最后页'>&nbsp;<a href='" + RedirectPages + "Page=" + pageCount + "'>最后页</a>&nbsp;</td>";

                strNavigate += "</tr></table>";
                return strNavigate;
            }
            else
            {
                return "";
            }
        }

        //模拟生成翻页按钮(文字方式)  (指定翻页参数名称)      
        public string GetNavigateTable(string RedirectPages, string sPageview, int currentPage, int pageCount, int pageSize, long nRowsCount)
        {           

            // Same pager, with the query parameter name taken from sPageview, e.g. sPageview p
            // gives RedirectPages + p=2.
            string strNavigate;
            strNavigate = "<table border='0' cellSpacing='0' cellPadding='0'><tr height=20>";

            if (pageCount > 0)
            {
                int nFirstPage = 1;
                strNavigate += "<td>[第" + currentPage + "-" + pageCount + "页&nbsp;共" + nRowsCount + "条]</Font>&nbsp;&nbsp;&nbsp;</td>";

                strNavigate += "<td title='第一页'>&nbsp;<a href='" + RedirectPages + sPageview + "=" + nFirstPage + "'>第一页</a>&nbsp;</td>";

                if (currentPage == 1)
                {
                    strNavigate += "<td title='上一页'>&nbsp;上一页&nbsp;</td>";
                }
                else
                {
                    strNavigate += "<td title='上一页'>&nbsp;<a href='" + RedirectPages + sPageview + "=" + (currentPage - 1) + "'>上一页</a>&nbsp;</td>";
                }

                if (currentPage == pageCount)
                {
                    strNavigate += "<td title='下一页'>&nbsp;下一页&nbsp;</td>";
                }
                else
                {
                    strNavigate += "<td title='下一页'>&nbsp;<a href='" + RedirectPages + sPageview + "=" + (currentPage + 1) + "'>下一页</a>&nbsp;</td>";
                }

                strNavigate += "<td title='最后页'>&nbsp;<a href='" + RedirectPages + sPageview + "=" + pageCount + "'>最后页</a>&nbsp;</td>";

                strNavigate += "</tr></table>";
                return strNavigate;
            }
            else
            {
                return "";
            }
        }

    }


    /// <summary>
    /// Describes one parameter for Execcommand: name, SqlDbType (VarChar by default), size, source
    /// column and value; the parameterless constructor leaves an empty name and size 0.
    /// </summary>
    public class DataSqlParameter
    {  

        private string sparaname = "";
        private SqlDbType columnOdbcType = SqlDbType.VarChar;
        private int csize = 0;
        private string sColumnname = "";
        private object objectvalue = null;
        public DataSqlParameter()
        {
        }
        public DataSqlParameter(string sname, SqlDbType odbcType, int columnSize, string scolumnName, object columnvalue)
        {
            sparaname = sname;
            columnOdbcType = odbcType;
            csize = columnSize;
            sColumnname = scolumnName;
            objectvalue = columnvalue;
        }
        public string Paraname
        {
            get { return sparaname; }
            set { sparaname = value; }
        }
        public SqlDbType ColumnOdbcType
        {
            get { return columnOdbcType; }
            set { columnOdbcType = value; }
        }
        public int ColumnSize
        {
            get { return csize; }
            set { csize = value; }
        }
        public string ColumnName
        {
            get { return sColumnname; }
            set { sColumnname = value; }
        }
        public object ObjectValue
        {
            get { return objectvalue; }
            set { objectvalue = value; }
        }

    }

}
