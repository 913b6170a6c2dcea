/*
 * Wraps a single ODBC connection built from a DSN, login and password, and runs queries and
 * non-query commands over it. Each constructor stores the credentials and builds the connection
 * string; every data call then goes through CreateDataSource, which creates the connection lazily
 * and opens it when closed. The calls report results as integer codes (-100 when the connection
 * cannot be set up, -2 when it is still closed, -1 on an exception) and put the exception text in
 * sMsg.
 */
using System;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Data;

namespace BrasaTro
{
    public class DataOdbc
    {
        /// <summary>
        /// Created on first use by CreateDataSource and reused by every later call until the
        /// instance is dropped.
        /// </summary>
        public OdbcConnection odbcconnection = null ;
        string sConnectString = "";
        string sDataSource="";
        string sLoginId="";
        string sPass="";
        /// <summary>
        /// Holds the last exception message. The query and command methods reset it to empty at
        /// their start, so it is empty after a call that succeeded.
        /// </summary>
        public string sMsg = "";

        public DataOdbc()
        {
            CreateConnectString();
        }

        public DataOdbc(string sRefDataSource, string sRefLoginId, string sRefPass)
        {
            // The password is always passed through Encryptclass.Decrypt here; the four-argument
            // constructor lets the caller skip that step.
            sRefPass = Encryptclass.Decrypt(sRefPass);
            sDataSource = sRefDataSource;
            sLoginId = sRefLoginId;
            sPass = sRefPass;
            CreateConnectString();
        }   
 
        public DataOdbc(string sRefDataSource, string sRefLoginId, string sRefPass, bool s_pass_key)
        {
            if (!s_pass_key)
            {
                sPass=sRefPass;
            }
            else
            {
                sPass = Encryptclass.Decrypt(sRefPass);
            }

            sDataSource = sRefDataSource;
            sLoginId = sRefLoginId;
        
            CreateConnectString();
        }
        /// <summary>
        /// With data source "Sales", login "u" and password "p", the string becomes
        /// "DSN=Sales;UID=u;PWD=p;".
        /// </summary>
        private void CreateConnectString()
        {
            sConnectString = "DSN=" + sDataSource;
            sConnectString = sConnectString + ";UID=" + sLoginId;
            sConnectString = sConnectString + ";PWD=" + sPass;
            sConnectString = sConnectString + ";";      
        }

        private string GetConnectString()
        {
            string tempstring="";
            tempstring = "DSN=" + sDataSource;
            tempstring = tempstring + ";UID=" + sLoginId;
            tempstring = tempstring + ";PWD=" + sPass;
            tempstring = tempstring + ";";
            
            return tempstring;
        }

        /// <summary>
        /// Rebuilds the string from the current fields and, only when it differs from the stored
        /// one, closes the open connection and stores the new string.
        /// </summary>
        private void CheckdsIsChanged()
        {
            string tempstring=GetConnectString();

            if (this.sConnectString != tempstring)
            {
                Close();
                sConnectString = tempstring;
            }
        }

        /// <summary>
        /// Returns true only when the connection exists and is not Closed after the open attempt.
        /// </summary>
        public bool CreateDataSource()
        {
            try
            {
                
                CheckdsIsChanged();

                if (odbcconnection == null)
                    odbcconnection = new OdbcConnection(sConnectString);
                if (odbcconnection.State == ConnectionState.Closed)
                    odbcconnection.Open();

                // The message box is shown only when Open returns without throwing but the state
                // is still Closed. An exception from Open goes to the catch instead, which records
                // the message and shows nothing.
                if (odbcconnection.State == ConnectionState.Closed)
                {
                    MessageBox.Show("数据库访问异常,请检查数据源设置!", "提示",MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                
                return true;
            }
            catch (System.Exception e)
            {
                this.sMsg = e.Message;
                return false;
            }
        }

        public int Readdata(string SqlStr, ref DataSet refds)
        {
            try
            {
                // Locking the instance keeps concurrent callers from using the shared connection
                // at the same time.
                lock (this)
                {
                    sMsg = "";
                    if (!CreateDataSource())
                        return -100;
                    if (this.odbcconnection.State == ConnectionState.Closed)
                        return -2;

                    OdbcDataAdapter da = new OdbcDataAdapter(SqlStr, this.odbcconnection);
                    // Fill adds the rows as a table named "Readdata".
                    da.Fill(refds, "Readdata");
                    // The count is read from the first table of the DataSet. For a query returning
                    // 3 rows into an empty DataSet, the result is 3.
                    return refds.Tables[0].Rows.Count;
                }
            }
            catch (System.Exception e)
            {
                this.sMsg = e.Message;
                return -1;
            }	
        }

        public int Execcommand(OdbcCommand command)
        {
            try
            {
                lock (this)
                {
                    sMsg = "";
                    if (!CreateDataSource())
                        return -100;

                    if (this.odbcconnection.State == ConnectionState.Closed)
                        return -2;

                    command.Connection = this.odbcconnection;
                    command.CommandType = CommandType.Text;

                    // Returns the number of rows the statement affected.
                    int ret=command.ExecuteNonQuery(); 
                    return ret;
                }
            }
            catch (System.Exception ex)
            {
                sMsg = ex.Message;
                return -1;
            }
        }

        public int Execcommand(string sCommand)
        {
            try
            {
                lock (this)
                {
                    // The command is created from plain text, so any values must already be
                    // written into sCommand.
                    OdbcCommand command = new OdbcCommand(sCommand);
                    sMsg = "";
                    if (!CreateDataSource())
                        return -100;

                    if (this.odbcconnection.State == ConnectionState.Closed)
                        return -2;

                    command.Connection = this.odbcconnection;
                    command.CommandType = CommandType.Text;

                    int ret=command.ExecuteNonQuery();
                    return ret;
                }
            }
            catch (System.Exception ex)
            {
                this.sMsg = ex.Message;
                return -1;
            }
        }

        public int Execcommand(string sCommand, DataOdbcParameter[] DataParameters)
        {
            sMsg = "";
            OdbcCommand odbccommand = new OdbcCommand(sCommand);

            // Each entry adds one parameter with its name, type, size and source column, and its
            // value is set on that parameter. Because this loop runs before the try, an exception
            // while adding parameters reaches the caller instead of producing -1.
            if (DataParameters.Length > 0)
            {
                for (int i = 0; i < DataParameters.Length;i++ )
                {
                    odbccommand.Parameters.Add(DataParameters[i].Paraname, 
                        DataParameters[i].ColumnOdbcType, 
                        DataParameters[i].ColumnSize, 
                        DataParameters[i].ColumnName).Value = DataParameters[i].ObjectValue;

                }
            }

            try
            {
                if (!CreateDataSource())
                    return -100;
                if (this.odbcconnection.State == ConnectionState.Closed)
                    return -2;
                odbccommand.Connection = this.odbcconnection;
                odbccommand.CommandType = CommandType.Text;

                int ret=odbccommand.ExecuteNonQuery();

                return ret;

            }
            catch (System.Exception ex)
            {
                this.sMsg = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Exceptions are swallowed and the connection object is kept, so a later call can reopen
        /// it through CreateDataSource.
        /// </summary>
        public void Close()
        {
            try
            {
                if (this.odbcconnection == null)
                    return;
                if (this.odbcconnection.State == ConnectionState.Open)
                    this.odbcconnection.Close();
            }
            catch
            { 
            }
        }
    }
}
