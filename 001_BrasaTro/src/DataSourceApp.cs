/*
 * Registers ODBC drivers and data sources, plus a SQL Server client setup, by writing values
 * directly under HKEY_LOCAL_MACHINE. Before writing, each ASA method checks that its needed files
 * exist, and on a missing file shows an error box and returns false. Exceptions are caught and
 * become false or an error box. A driver is recorded twice under ODBCINST.INI: as a name marked
 * Installed in the ODBC Drivers list, and as a subkey holding the Driver and Setup DLL paths. A
 * data source is a subkey of ODBC.INI plus an entry in ODBC Data Sources whose value is the driver
 * name, so that name must match the driver subkey, and the driver is installed before its data
 * sources.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;

namespace BrasaTro
{
    /// <summary>
    /// All members are static and share no fields, so each call works only from its arguments, the
    /// startup directory or the system directory, and the current registry contents.
    /// </summary>
    public class DataSourceApp
    {
        /// <summary>
        /// Installs the ASA driver and one data source in one call, with every file located
        /// relative to the application's startup directory. For example, with startup path C:\App
        /// and sDataFileName BrasaTro.db, DatabaseFile becomes C:\App\database\BrasaTro.db and
        /// Driver becomes C:\App\ASA80\dbodbc8.dll. It does the registry writes of
        /// Install_ODBC_ASA_DRIVER and Install_ASA_DataSource together, but only checks three
        /// files, and it reports exceptions in a message box.
        /// </summary>
        public static bool CreateDataSource_ASA(string sDataSourceName, string sDataFileName)
        {
            try
            {
                // All three file checks run before any registry write, so a missing file returns
                // false with the registry untouched.
                if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\ASA80\\dbodbc8.dll"))
                {
                    MessageBox.Show("数据库驱动动态库dbodbc8.dll文件不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\ASA80\\dbeng8.exe"))
                {
                    MessageBox.Show("数据库驱动动态库dbeng8.exe文件不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\database\\" + sDataFileName))
                {
                    MessageBox.Show("数据库文件BrasaTro.db文件不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // OpenSubKey with writable true returns null when the key is absent, so the
                // SetValue call then throws. The catch below turns that, or a refused write to
                // HKEY_LOCAL_MACHINE, into an error box and false.
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ODBC\\ODBCINST.INI\\ODBC Drivers", true);
                key.SetValue("Adaptive Server Anywhere 8.0", "Installed");
                key.Close();

                RegistryKey key2 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ODBC\\ODBCINST.INI", true);
                // CreateSubKey opens the driver key when it already exists, so running this again
                // overwrites Driver and Setup instead of failing.
                RegistryKey key1 = key2.CreateSubKey("Adaptive Server Anywhere 8.0");
                key1.SetValue("Driver", System.Windows.Forms.Application.StartupPath + "\\ASA80\\dbodbc8.dll");
                key1.SetValue("Setup", System.Windows.Forms.Application.StartupPath + "\\ASA80\\dbodbc8.dll");
                key2.Close();

                RegistryKey key3 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ODBC\\ODBC.INI", true);
                // The data source subkey is named by sDataSourceName; an existing subkey of that
                // name is reopened and its values overwritten.
                RegistryKey key4 = key3.CreateSubKey(sDataSourceName);
                key4.SetValue("AutoStop", "Yes");
                key4.SetValue("DatabaseFile", System.Windows.Forms.Application.StartupPath + "\\database\\" + sDataFileName);
                key4.SetValue("Driver", System.Windows.Forms.Application.StartupPath + "\\ASA80\\dbodbc8.dll");
                // Start stores the engine executable path followed by its switches as one string
                // value.
                key4.SetValue("Start", System.Windows.Forms.Application.StartupPath + "\\ASA80\\dbeng8.exe -d -Q -c1024");
                key4.SetValue("Integrated", "No");
                key4.Close();
                // Creating ODBC Data Sources first ensures the OpenSubKey on the next line finds
                // the key instead of returning null.
                key3.CreateSubKey("ODBC Data Sources");
                RegistryKey key5 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ODBC\\ODBC.INI\\ODBC Data Sources", true);
                // The value is the driver name and must equal the subkey name created under
                // ODBCINST.INI above; that match is what ties the data source to its driver.
                key5.SetValue(sDataSourceName, "Adaptive Server Anywhere 8.0");
                key3.Close();
                return true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("ASA数据库驱动安装异常!" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }





        /// <summary>
        /// 在32位OS系统上安装ODBC(ASA)驱动
        /// </summary>
        /// <param name="s_driver_path">驱动路径</param>
        public static bool Install_ODBC_ASA_DRIVER(string s_driver_path)
        {
            // Checks nine files in s_driver_path in order and stops at the first missing one. The
            // seven support files share one generic message, while dbodbc8.dll and dbeng8.exe get
            // messages naming them. Only the driver is registered here; Install_ASA_DataSource
            // adds data sources and should get the same driver path, so both point at the same
            // dbodbc8.dll.
            try
            {
                //判断是否存在有用库文件
                if (!File.Exists(s_driver_path + "\\backup.syb"))
                {
                    MessageBox.Show("数据库驱动文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\dbcon8.dll"))
                {
                    MessageBox.Show("数据库驱动文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\dbctrs8.dll"))
                {
                    MessageBox.Show("数据库驱动文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\dblgen8.dll"))
                {
                    MessageBox.Show("数据库驱动文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\dblib8.dll"))
                {
                    MessageBox.Show("数据库驱动文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\dbserv8.dll"))
                {
                    MessageBox.Show("数据库驱动文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\libsybbr.dll"))
                {
                    MessageBox.Show("数据库驱动文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\dbodbc8.dll"))
                {
                    MessageBox.Show("数据库驱动动态库dbodbc8.dll文件不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\dbeng8.exe"))
                {
                    MessageBox.Show("数据库驱动动态库dbeng8.exe文件不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The ODBC Drivers list is opened, not created, so on a machine without it
                // OpenSubKey returns null and the method returns false through the catch.
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ODBC\\ODBCINST.INI\\ODBC Drivers", true);
                key.SetValue("Adaptive Server Anywhere 8.0", "Installed");
                key.Close();

                RegistryKey key2 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ODBC\\ODBCINST.INI", true);
                // Driver and Setup both point at dbodbc8.dll in s_driver_path; for example,
                // D:\ASA80 gives D:\ASA80\dbodbc8.dll.
                RegistryKey key1 = key2.CreateSubKey("Adaptive Server Anywhere 8.0");
                key1.SetValue("Driver", s_driver_path + "\\dbodbc8.dll");
                key1.SetValue("Setup", s_driver_path + "\\dbodbc8.dll");
                key2.Close();
                return true;
            }
            catch
            {
                // Any exception, including a refused write to HKEY_LOCAL_MACHINE, returns false
                // with no message, unlike the file checks above.
                return false;
            }
        }



        /// <summary>
        /// 在64位OS系统上安装ODBC(ASA)驱动
        /// </summary>
        /// <param name="s_driver_path">驱动路径</param>
        public static bool Install_ODBC_ASA_DRIVER_64(string s_driver_path)
        {
            // Same file checks and registry values as Install_ODBC_ASA_DRIVER; only the registry
            // root differs.
            try
            {
                //判断是否存在有用库文件
                if (!File.Exists(s_driver_path + "\\backup.syb"))
                {
                    MessageBox.Show("数据库驱动文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\dbcon8.dll"))
                {
                    MessageBox.Show("数据库驱动文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\dbctrs8.dll"))
                {
                    MessageBox.Show("数据库驱动文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\dblgen8.dll"))
                {
                    MessageBox.Show("数据库驱动文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\dblib8.dll"))
                {
                    MessageBox.Show("数据库驱动文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\dbserv8.dll"))
                {
                    MessageBox.Show("数据库驱动文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\libsybbr.dll"))
                {
                    MessageBox.Show("数据库驱动文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\dbodbc8.dll"))
                {
                    MessageBox.Show("数据库驱动动态库dbodbc8.dll文件不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!File.Exists(s_driver_path + "\\dbeng8.exe"))
                {
                    MessageBox.Show("数据库驱动动态库dbeng8.exe文件不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }


                // Wow6432Node is the registry view that 32-bit programs see on 64-bit Windows, so
                // this registers the driver for 32-bit ODBC clients.
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\ODBC\\ODBCINST.INI\\ODBC Drivers", true);
                key.SetValue("Adaptive Server Anywhere 8.0", "Installed");
                key.Close();

                RegistryKey key2 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\ODBC\\ODBCINST.INI", true);
                RegistryKey key1 = key2.CreateSubKey("Adaptive Server Anywhere 8.0");
                key1.SetValue("Driver", s_driver_path + "\\dbodbc8.dll");
                key1.SetValue("Setup", s_driver_path + "\\dbodbc8.dll");
                key2.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// 在32位OS上安装ODBC(ASA)数据源
        /// </summary>
        /// <param name="s_driver_path">驱动路径</param>
        /// <param name="s_db_path">数据库路径</param>
        /// <param name="s_db_name">数据库文件名称</param>
        /// <param name="s_ds_name">数据源名称</param>
        public static bool Install_ASA_DataSource(string s_driver_path, string s_db_path,
            string s_db_name, string s_ds_name)
        {
            // Only the database file is checked here; the driver files are checked by the driver
            // install methods.
            try
            {
                // For example, s_db_path D:\data and s_db_name app.db give D:\data\app.db, the
                // same string later stored as DatabaseFile.
                if (!File.Exists(s_db_path + "\\" + s_db_name))
                {
                    MessageBox.Show("数据库文件"+s_db_name+"文件不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ODBC\\ODBC.INI", true);
                // s_ds_name becomes both the subkey name and the entry name under ODBC Data
                // Sources, so the two stay paired.
                RegistryKey key1 = key.CreateSubKey(s_ds_name);
                key1.SetValue("AutoStop", "Yes");
                key1.SetValue("DatabaseFile", s_db_path + "\\" + s_db_name);
                key1.SetValue("Driver", s_driver_path + "\\dbodbc8.dll");
                // The engine path comes from s_driver_path, so it must hold dbeng8.exe as well as
                // dbodbc8.dll.
                key1.SetValue("Start", s_driver_path + "\\dbeng8.exe -d -Q -c1024");
                key1.SetValue("Integrated", "No");
                key1.Close();
                // The list key is created before it is opened, so that the OpenSubKey below cannot
                // return null.
                key.CreateSubKey("ODBC Data Sources");
                RegistryKey key2 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ODBC\\ODBC.INI\\ODBC Data Sources", true);
                // The driver name written here must match the subkey registered by
                // Install_ODBC_ASA_DRIVER.
                key2.SetValue(s_ds_name, "Adaptive Server Anywhere 8.0");
                key.Close();
                return true;
            }
            catch
            {
                // Exceptions, such as a missing ODBC.INI key or refused access, give false without
                // a message.
                return false;
            }
        }


        /// <summary>
        /// 在64位OS上安装ODBC(ASA)数据源
        /// </summary>
        /// <param name="s_driver_path">驱动路径</param>
        /// <param name="s_db_path">数据库路径</param>
        /// <param name="s_db_name">数据库文件名称</param>
        /// <param name="s_ds_name">数据源名称</param>
        public static bool Install_ASA_DataSource_64(string s_driver_path, string s_db_path,
            string s_db_name, string s_ds_name)
        {
            // Mirrors Install_ASA_DataSource, but writes under Wow6432Node so the data source sits
            // in the same registry view as the driver from Install_ODBC_ASA_DRIVER_64.
            try
            {
                if (!File.Exists(s_db_path + "\\" + s_db_name))
                {
                    MessageBox.Show("数据库文件" + s_db_name + "文件不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // A missing Wow6432Node ODBC.INI key makes OpenSubKey return null and the next
                // call throw, which ends in false.
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\ODBC\\ODBC.INI", true);
                RegistryKey key1 = key.CreateSubKey(s_ds_name);
                key1.SetValue("AutoStop", "Yes");
                key1.SetValue("DatabaseFile", s_db_path + "\\" + s_db_name);
                key1.SetValue("Driver", s_driver_path + "\\dbodbc8.dll");
                key1.SetValue("Start", s_driver_path + "\\dbeng8.exe -d -Q -c1024");
                key1.SetValue("Integrated", "No");
                key1.Close();
                key.CreateSubKey("ODBC Data Sources");
                RegistryKey key2 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Wow6432Node\\ODBC\\ODBC.INI\\ODBC Data Sources", true);
                // As in the 32-bit version, the value is the driver name and must match the driver
                // subkey under the same Wow6432Node root.
                key2.SetValue(s_ds_name, "Adaptive Server Anywhere 8.0");
                key.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// 安装BrasaTroNet使用的SQL Server客户端
        /// </summary>
        public static void Install_SQLClient()
        {
            // CreateSubKey is used throughout, so missing keys are created instead of causing an
            // exception. Every error is shown to the user in a message box and is not rethrown.
            try
            {
                //创建客户端注册表
                RegistryKey reg = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Microsoft\\MSSQLServer\\Client");
                //修改共享内存访问协议
                reg.SetValue("SharedMemoryOn", "1", RegistryValueKind.DWord);
                //创建连接服务器的配置项
                RegistryKey ConnectToReg = reg.CreateSubKey("ConnectTo");
                // This defines the client alias BrasaTroNet, which uses the TCP/IP network library
                // to reach the local machine, 127.0.0.1.
                ConnectToReg.SetValue("BrasaTroNet", "DBMSSOCN,127.0.0.1", RegistryValueKind.String);
                // Each child key is closed once its values are written; reg stays open because
                // more child keys are created from it.
                ConnectToReg.Close();
                //设置语言选项(中文版SQL需要设置覆盖ANSI和OEM字符的转换)
                RegistryKey DB_LibReg = reg.CreateSubKey("DB-Lib");
                // These DB-Lib values are stored as the strings ON, not as numbers.
                DB_LibReg.SetValue("AutoAnsiToOem", "ON", RegistryValueKind.String);
                DB_LibReg.SetValue("UseIntlSettings", "ON", RegistryValueKind.String);
                DB_LibReg.Close();
                //SuperSocketNetLib网络库配置
                RegistryKey SuperSocketNetLibReg = reg.CreateSubKey("SuperSocketNetLib");
                // With RegistryValueKind.DWord, the string "0" is converted to the number 0 before
                // it is stored; a non-numeric string would throw and end in the catch.
                SuperSocketNetLibReg.SetValue("Encrypt", "0", RegistryValueKind.DWord);
                // MultiString stores one entry per array element and keeps their order.
                SuperSocketNetLibReg.SetValue("ProtocolOrder", new string[] { "tcp", "np", "rpc", "spx" }, RegistryValueKind.MultiString);
                // LastConnect is created empty, and the returned key is not used further.
                SuperSocketNetLibReg.CreateSubKey("LastConnect");
                //named pipe连接设置
                RegistryKey NpReg = SuperSocketNetLibReg.CreateSubKey("Np");
                NpReg.SetValue("DefaultPipe", "sql\\query");
                NpReg.Close();
                RegistryKey RpcReg = SuperSocketNetLibReg.CreateSubKey("rpc");
                // Stored as a multi-string in the given order, like ProtocolOrder above.
                RpcReg.SetValue("RPCProtocols", new string[] { "nlrpc", "nacn_np", "nacn_ip_tcp", "nacn_spx" }, RegistryValueKind.MultiString);
                RpcReg.Close();
                RegistryKey SpxReg = SuperSocketNetLibReg.CreateSubKey("spx");
                SpxReg.SetValue("DefaultNetwork", "0");
                // DefaultPort is converted to a DWord, while DefaultNetwork above has no kind
                // given and is stored as a string.
                SpxReg.SetValue("DefaultPort", "33854", RegistryValueKind.DWord);
                SpxReg.Close();
                RegistryKey TcpReg = SuperSocketNetLibReg.CreateSubKey("Tcp");
                TcpReg.SetValue("DefaultPort", "1433", RegistryValueKind.DWord);
                TcpReg.Close();


                // SuperSocketNetLib is closed only after all its child keys, because they were
                // created from it.
                SuperSocketNetLibReg.Close();
                //关闭注册表项
                reg.Close();
            }
            catch (System.Exception ex)
            {
                // The method returns nothing, so the only sign of failure is this box; values
                // written before the exception stay in the registry.
                MessageBox.Show("SQL Server客户端配置异常!" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        /// <summary>
        /// 创建Microsoft SQL Server客户端数据源
        /// </summary>
        /// <param name="sDataSourceName">数据源名称</param>
        /// <param name="sServer">服务器</param>
        /// <param name="sDataBase">数据库</param>
        public static bool CreateDataSource_SQLServer(string sDataSourceName, string sServer, string sDataBase)
        {
            // Unlike the ASA methods, this checks only the driver DLL in the system directory and
            // needs no database file. Any exception returns false with no message.
            try
            {
                //判断驱动文件是否存在
                if (!System.IO.File.Exists(System.Environment.SystemDirectory + "\\SQLSRV32.dll"))
                {
                    MessageBox.Show("网络版SQLSRV32.dll驱动程序不存在,数据源创建失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // As elsewhere, a missing ODBC.INI key makes OpenSubKey return null and the catch
                // return false.
                RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\ODBC\\ODBC.INI", true);
                RegistryKey key1 = key.CreateSubKey(sDataSourceName);

                key1.SetValue("Database", sDataBase);
                key1.SetValue("Driver", System.Environment.SystemDirectory + "\\SQLSRV32.dll");
                // LastUser is fixed to sa for every data source this creates.
                key1.SetValue("LastUser", "sa");
                key1.SetValue("Server", sServer);
                key1.Close();
                // Here CreateSubKey itself returns the writable list key, so there is no separate
                // open step and the key is closed afterwards.
                RegistryKey key2 = key.CreateSubKey("ODBC Data Sources");
                // The value names the driver SQL Server, which links this data source to the
                // driver registered under that name.
                key2.SetValue(sDataSourceName, "SQL Server");
                key2.Close();
                key.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
