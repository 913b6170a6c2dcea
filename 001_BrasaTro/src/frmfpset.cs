/*
 * Edits the receipt printing settings kept as system keys, and saves or restores named print
 * schemes held in the database. The constructor reads each key through Dataapps.sys_key_read, adds
 * any missing key with its default, and shows the values. The two checkboxes write back as soon as
 * they change, while titles and page size are written only when OK passes validation. The second
 * tab makes sure the sysPrintso header table and the sysPrintsomx detail table exist and then
 * lists the schemes. Saving copies the xml files of the Report folder into the detail table in one
 * ODBC transaction; restoring writes those blobs back into that folder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Data.Odbc;

using XPTable.Models;
using XPTable.Renderers;
using XPTable.Events;

namespace BrasaTro
{
    public partial class frmfpset : Form
    {
        /// <summary>
        /// Set only while ListIsPrintFapiao assigns the checkboxes, so that their CheckedChanged
        /// handlers can tell a load from a user edit.
        /// </summary>
        private bool isinit = false;

        public frmfpset()
        {
            // Runs first so the controls exist before the settings below are written into them;
            // the values read replace the texts set in the designer, such as the width 185.
            InitializeComponent();

            ListIsPrintFapiao();
            ListPrintFapiao();
            
            // Table setup comes after the settings are read; the scheme list itself is filled only
            // when the second tab is selected.
            InitDataGridView(table1);

            // Restore and delete act on the selected row, so they stay off until
            // table1_SelectionChanged sees a selection.
            BN_res_mo.Enabled = false;
            BN_deletemo.Enabled = false;
        }

        private void InitDataGridView(Table selectTable)
        {
            // BeginUpdate/EndUpdate group the column and model changes into one repaint.
            selectTable.BeginUpdate();

            // Column order must match the order in which loadmo adds cells: index 0 is the 1-based
            // sequence number and index 1 is the scheme name, which restore and delete read back
            // through Cells[1].
            selectTable.ColumnModel = new ColumnModel(new Column[]{
                commonclass.getTextcolumn("序号", 40, ColumnAlignment.Center , false , true, false, "", 0),  
                commonclass.getTextcolumn("方案名称", 140, ColumnAlignment.Center , false , true, false, "so_name", 1) ,
                commonclass.getTextcolumn("存档人", 100, ColumnAlignment.Center , false , true, false, "so_login", 2) ,   
                commonclass.getTextcolumn("存档时间", 140, ColumnAlignment.Center , false , true, false, "so_time", 3) ,
                commonclass.getTextcolumn("备注", 100, ColumnAlignment.Center , false , false, false, "sn_note", 4)   
            });

            selectTable.HeaderRenderer = new GradientHeaderRenderer();
            selectTable.TableModel = new TableModel();
            selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            selectTable.FullRowSelect = true;
            selectTable.NoItemsText = "";

            selectTable.EndUpdate();
        }

        /// <summary>
        /// BN_OK carries DialogResult.OK from the designer, so the dialog closes after this handler
        /// unless the result is reset.
        /// </summary>
        private void BN_OK_Click(object sender, EventArgs e)
        {
            string s_error = "";

            // Only width and height are checked; the title fields are saved as typed.
            if (isRepConfig(ref s_error) == false)
            {
                System.Windows.Forms.MessageBox.Show(s_error , "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Resetting to None keeps the dialog open so the user can correct the value.
                this.DialogResult = DialogResult.None;
            }
            else //保存设置
                setRepConfig();
        }

        private void BN_Help_Click(object sender, EventArgs e)
        {
            AppStart.showhelp("报表及票据打印");
        }
        #region SystemKeyCz票据设置

        /// <summary>
        /// Each key follows the same pattern: preload the default into sRes, and if the read fails
        /// add the key with that default, leaving sRes at the default. Any stored value other than
        /// "1" unchecks the box.
        /// </summary>
        private void ListIsPrintFapiao()
        {
            // While this flag is set, CBDateRangeIsPrint_CheckedChanged does not write back the
            // value just read. SaleRepIsPrint's handler checks the flag only for the system key,
            // so setting it here still writes the ini file when that file exists.
            isinit = true;

            // Defaults to printing on; the date range key below defaults to off.
            string sRes = "1";
            if (!Dataapps.sys_key_read("SaleRepIsPrint", ref sRes))
            {
                Dataapps.sys_key_add("SaleRepIsPrint", "1", "收费时是否打印发票");
            }
            // Assigning Checked raises SaleRepIsPrint_CheckedChanged only when the value actually
            // changes from the current state.
            if(sRes=="1")
            {
                SaleRepIsPrint.Checked =true;
            }
            else
            {
                SaleRepIsPrint.Checked =false;
            }

            sRes = "0";
            if (!Dataapps.sys_key_read("CBDateRangeIsPrint", ref sRes))
            {
                Dataapps.sys_key_add("CBDateRangeIsPrint", "0", "抄表类项目打印起始和结束日期");
            }
            if (sRes == "1")
            {
                CBDateRangeIsPrint.Checked = true;
            }
            else
            {
                CBDateRangeIsPrint.Checked = false;
            }

            isinit = false;
        }

        /// <summary>
        /// This writes to the system keys and to the local ini file. Nothing is written to the
        /// ini file when it does not exist.
        /// </summary>
        private void SaleRepIsPrint_CheckedChanged(object sender, EventArgs e)
        {
            if (!isinit)
            {
                Dataapps.sys_key_set("SaleRepIsPrint", SaleRepIsPrint.Checked ? "1" : "0");
            }
            if (File.Exists(Application.StartupPath + "\\" + AppStart.SysConfig))
            {
                Ini objIni = new Ini(Application.StartupPath + "\\" + AppStart.SysConfig);
                if (SaleRepIsPrint.Checked)
                {
                    objIni.IniWriteValue("system", "isprintfp", "1");
                }
                else
                {
                    objIni.IniWriteValue("system", "isprintfp", "0");
                }
            }
        }

        /// <summary>
        /// Uses the same read-or-add pattern as ListIsPrintFapiao, but the results go into text
        /// boxes, so no isinit guard is needed. Example: with no SaleRepWidth key, the read fails,
        /// the key is added as "210", and the box shows 210.
        /// </summary>
        private void ListPrintFapiao()
        {
            string sRes = "";

            sRes = "票据标题-未设置";

            if (!Dataapps.sys_key_read("SaleRepTitle", ref sRes))
            {
                Dataapps.sys_key_add("SaleRepTitle", "票据标题-未设置", "收款单标题");
            }
            SaleRepTitle.Text = sRes;
           
            sRes = "210";
            if (!Dataapps.sys_key_read("SaleRepWidth", ref sRes))
            {
                Dataapps.sys_key_add("SaleRepWidth", "210", "票据页面宽度");
            }
            SaleRepWidth.Text = sRes;

            sRes = "93";
            if (!Dataapps.sys_key_read("SaleRepHeight", ref sRes))
            {
                Dataapps.sys_key_add("SaleRepHeight", "93", "票据页面高度");
            }
            SaleRepHeight.Text = sRes;

            //押金收款单
            sRes = "押金收款单";
            if (!Dataapps.sys_key_read("RepTitle_yajin_sf", ref sRes))
            {
                Dataapps.sys_key_add("RepTitle_yajin_sf", "押金收款单", "押金收款单");
            }
            t_yajin_sf.Text = sRes;

            //押金退款单
            sRes = "押金退款单";
            if (!Dataapps.sys_key_read("RepTitle_yajin_tf", ref sRes))
            {
                Dataapps.sys_key_add("RepTitle_yajin_tf", "押金退款单", "押金退款单");
            }
            t_yajin_tf.Text = sRes;

            //预收款收款单
            sRes = "预收款收款单";
            if (!Dataapps.sys_key_read("RepTitle_ysk_sf", ref sRes))
            {
                Dataapps.sys_key_add("RepTitle_ysk_sf", "预收款收款单", "预收款收款单");
            }
            t_ysk_sf.Text = sRes;

            //预收款退款单
            sRes = "预收款退款单";
            if (!Dataapps.sys_key_read("RepTitle_ysk_tf", ref sRes))
            {
                Dataapps.sys_key_add("RepTitle_ysk_tf", "预收款退款单", "预收款退款单");
            }
            t_ysk_tf.Text = sRes;

            //普通费用退款单
            sRes = "普通费用退款单";
            if (!Dataapps.sys_key_read("RepTitle_pt_tf", ref sRes))
            {
                Dataapps.sys_key_add("RepTitle_pt_tf", "普通费用退款单", "普通费用退款单");
            }
            t_pt_tf.Text = sRes;

            //缴费通知单抬头
            sRes = "缴费通知单抬头";
            // For this key the value preloaded into sRes and the value stored by sys_key_add
            // differ, so the first run shows the preloaded text while later runs show whatever is
            // stored.
            if (!Dataapps.sys_key_read("RepTitle_tzd", ref sRes))
            {
                Dataapps.sys_key_add("RepTitle_tzd", "缴费通知单", "缴费通知单");
            }
            t_tzd.Text = sRes;

        }

        /// <summary>
        /// Stores the text of every field without trimming; isRepConfig must pass first for the two
        /// size keys.
        /// </summary>
        private void setRepConfig()
        {
            Dataapps.sys_key_set("SaleRepTitle", SaleRepTitle.Text);
            Dataapps.sys_key_set("SaleRepWidth", SaleRepWidth.Text);
            Dataapps.sys_key_set("SaleRepHeight", SaleRepHeight.Text);

            Dataapps.sys_key_set("RepTitle_yajin_sf", t_yajin_sf.Text);
            Dataapps.sys_key_set("RepTitle_yajin_tf", t_yajin_tf.Text);
            Dataapps.sys_key_set("RepTitle_ysk_sf", t_ysk_sf.Text);
            Dataapps.sys_key_set("RepTitle_ysk_tf", t_ysk_tf.Text);
            Dataapps.sys_key_set("RepTitle_pt_tf", t_pt_tf.Text);
            Dataapps.sys_key_set("RepTitle_tzd", t_tzd.Text);
        }

        /// <summary>
        /// Convert.ToInt32 is used only for its exception: "100" and "-5" pass, while "", "18.5" or
        /// "abc" throw and yield the matching message. sMsg is set only on failure.
        /// </summary>
        private bool isRepConfig(ref string sMsg)
        {
            try
            {
                Convert.ToInt32(SaleRepWidth.Text);
            }
            catch
            {
                sMsg = "票据页面宽度错误,请填写有效的整数!";
                return false;
            }

            try
            {
                Convert.ToInt32(SaleRepHeight.Text);
            }
            catch
            {
                sMsg = "票据页面高度错误,请填写有效的整数!";
                return false;
            }

            return true;
        }
        #endregion

        private void frmfpset_Load(object sender, EventArgs e)
        {
            // Lets Enter trigger BN_OK (with its validation) and Escape trigger BN_Cancel.
            this.AcceptButton = this.BN_OK;
            this.CancelButton = this.BN_Cancel;
        }

        private void frmfpset_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so returning to the form always moves focus back to the
            // title box.
            this.SaleRepTitle.Focus();
        }

        private void BN_help_Click_1(object sender, EventArgs e)
        {
            // When AppStart.is_oem is set the button does nothing; otherwise it opens the help
            // page and ignores any failure to launch it.
            if (AppStart.is_oem)
            {
                ;
            }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start("http://www.vendor.example/help/product_jcsz/thread-108-1-1.aspx");
                }
                catch
                {
                    ;
                }
            }
        }

        //检查指定的系统数据库中表格是否存在(sql)
        private bool check_sql_sysdb_tableisexist(string s_table_name)
        {
            DataSet ds = new DataSet();
            // Readdata's return is treated as the row count; the table exists only when exactly
            // one sysobjects row matches.
            string sSql = string.Format("select * from sysobjects where id = object_id('{0}')", s_table_name);
            if (AppStart.DataResp.Readdata(sSql, ref ds) == 1)
            {
                return true;
            }

            return false;
        }
        //检查指定的系统数据库中表格是否存在(sa)
        private bool check_asa_sysdb_tableisexist(string s_table_name)
        {
            DataSet ds = new DataSet();
            // Same check as above, against the system table catalog used when AppStart.IsASA is
            // set.
            string sSql = string.Format("select * from sys.systable where Table_Name='{0}'", s_table_name);
            if (AppStart.DataResp.Readdata(sSql, ref ds) == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fires on every tab switch, but the work is done only for the scheme tab; the table
        /// checks make its first visit create the two tables.
        /// </summary>
        private void customTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (customTabControl1.SelectedTab == tabPage2)
            {
                if (AppStart.IsASA)
                {
                    if (!check_asa_sysdb_tableisexist("sysPrintso"))
                    {
                        // so_name is the key, so each scheme name can be stored only once; savemo
                        // depends on this to fail on a duplicate name.
                        AppStart.DataResp.Execcommand("create table sysPrintso (so_name varchar(50) not null,so_login varchar(20),so_time varchar(20),sn_note varchar(100),primary key (so_name))");
                    }
                    if (!check_asa_sysdb_tableisexist("sysPrintsomx"))
                    {
                        // Detail rows are keyed by scheme and file name, so one scheme holds at
                        // most one blob per file name.
                        AppStart.DataResp.Execcommand("create table sysPrintsomx (so_name varchar(50) not null,file_name varchar(50) not null,file_mx image,primary key (so_name, file_name))");
                    }
                }
                else
                {
                    if (!check_sql_sysdb_tableisexist("sysPrintso"))
                    {
                        AppStart.DataResp.Execcommand("create table sysPrintso (so_name varchar(50) not null,so_login varchar(20) null,so_time varchar(20) null,sn_note varchar(100) null,constraint PK_SYSPRINTSO primary key nonclustered (so_name))");
                    }
                    if (!check_sql_sysdb_tableisexist("sysPrintsomx"))
                    {
                        AppStart.DataResp.Execcommand("create table sysPrintsomx (so_name varchar(50) not null,file_name varchar(50) not null,file_mx image null,constraint PK_SYSPRINTSOMX primary key nonclustered (so_name, file_name))");
                    }
                }
                // Reloaded on each visit to the tab, so schemes saved or deleted elsewhere appear.
                loadmo();
            }
        }

        private void loadmo()
        {
            // Clears the table first, so an empty or failed read leaves it empty rather than
            // stale.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");

            DataSet ds = new DataSet();
            int iCount = AppStart.DataResp.Readdata("select * from sysPrintso", ref ds);
            if (iCount < 1)
                return;

            // Rows are built off-screen and attached in one TableModel swap below;
            // Application.DoEvents keeps the window responsive during long lists.
            Row[] rows = new Row[iCount];
            for (int i = 0; i < iCount; i++)
            {
                Application.DoEvents();
                rows[i] = new Row();
                // Sequence numbers are positions in the result set, not stored values: the third
                // row read shows "3".
                rows[i].Cells.Add(new Cell((i + 1).ToString()));
                rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["so_name"].ToString()));
                rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["so_login"].ToString()));
                rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["so_time"].ToString()));
                rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["sn_note"].ToString()));
            }

            table1.BeginUpdate();
            table1.TableModel = new TableModel(rows);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
        }

        private void BN_savemo_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            //先询问存档名称
            frmfamc f1 = new frmfamc();
            // The name comes from the frmfamc dialog's t_name box; any result other than OK aborts
            // without touching the database.
            if (f1.ShowDialog() != DialogResult.OK)
            {
                this.Cursor = Cursors.Arrow;
                return;
            }

            string so_name = f1.t_name.Text;// 存档的方案名称

            if (MessageBox.Show("确认保存本机的打印设置为方案<" + f1.t_name.Text + ">吗?" ,
                "提示", 
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)
                !=DialogResult.OK)
            {
                this.Cursor = Cursors.Arrow;
                return;
            }
            
            // Disabled during the save so a second click cannot start another insert of the same
            // scheme.
            BN_savemo.Enabled = false;

            AppStart.ShowWait();
            AppStart.fsApp.ShowMsg("保存方案,请稍候...");

            // The list is reloaded only after a successful save; on failure the table keeps its
            // old contents.
            bool bres = savemo(so_name);//执行保存
            if (bres) loadmo();

            AppStart.HideWait();
            AppStart.fsApp.ShowMsg("Ready");

            BN_savemo.Enabled = true;
            this.Cursor = Cursors.Arrow;

            if (bres)
            {
                MessageBox.Show("方案保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("方案保存失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns true without storing anything when the Report folder holds no files. Otherwise
        /// it inserts one sysPrintso row and then one sysPrintsomx row per xml file, all on one
        /// transaction, and iRes counts the inserted rows.
        /// </summary>
        private bool savemo(string so_name)
        {
            //第一步:检查指定目录下的文件数,并保存起来
            string[] FilesName = Directory.GetFiles(Application.StartupPath + "\\Report");
            if (FilesName == null) return true;
            if (FilesName.Length < 1) return true;

            //第二步:存储数据
            int iRes = 0;
            bool bIsError = false;
            // The command and the transaction use the shared connection in AppStart.DataResp,
            // which must already be open for BeginTransaction to work.
            OdbcCommand mySqlCommand = AppStart.DataResp.odbcconnection.CreateCommand();
            OdbcTransaction trans = AppStart.DataResp.odbcconnection.BeginTransaction();
            mySqlCommand.Connection = AppStart.DataResp.odbcconnection;

            mySqlCommand.Transaction = trans;
            try
            {
                mySqlCommand.Parameters.Clear();
                // ODBC binds "?" placeholders by position, so the order of the Add calls must
                // match the column list; the parameter names are not used for binding.
                mySqlCommand.CommandText = "insert into sysPrintso(so_name, so_login, so_time, sn_note) values(?, ?, ?, ?)";
                mySqlCommand.Parameters.AddWithValue("@so_name", so_name);
                mySqlCommand.Parameters.AddWithValue("@so_login", AppStart.sLoginId);
                mySqlCommand.Parameters.AddWithValue("@so_time", Basicfs.GetTimeString());
                mySqlCommand.Parameters.AddWithValue("@sn_note", "");

                if (mySqlCommand.ExecuteNonQuery() < 1)
                {
                    bIsError = true;
                }
                else
                {
                    iRes++;
                }

                if (!bIsError)
                {
                    for (int i = 0; i < FilesName.Length; i++)
                    {
                        string sFile = FilesName[i];
                        // Only names ending in "xml" (any case) are stored: with a.xml, b.XML and
                        // c.txt, two detail rows are inserted and iRes ends at 3.
                        if (!sFile.ToLower().EndsWith("xml"))
                            continue;
                        byte[] aryFile = null;
                        FileStream fs = new FileStream(sFile, FileMode.Open, FileAccess.Read);
                        aryFile = new byte[fs.Length];
                        fs.Read(aryFile, 0, (int)fs.Length);
                        fs.Close();
                        fs = null;

                        mySqlCommand.Parameters.Clear();
                        mySqlCommand.CommandText = "insert into sysPrintsomx(so_name, file_name, file_mx) values(?, ?, ?)";
                        mySqlCommand.Parameters.Add("@so_name", OdbcType.VarChar, 50, "@so_name").Value = so_name;
                        // Stores only the name after the last slash or backslash, so restoremo
                        // rebuilds the path under the Report folder.
                        mySqlCommand.Parameters.Add("@file_name", OdbcType.VarChar, 50, "@file_name").Value = sFile.Substring(sFile.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                        mySqlCommand.Parameters.Add("@file_mx", OdbcType.Image, 0, "@file_mx").Value = aryFile;

                        if (mySqlCommand.ExecuteNonQuery() < 1)
                        {
                            bIsError = true;
                            break;
                        }
                        else
                        {
                            iRes++;
                        }
                    }
                }

                //结束保存数据,判断成功与否
                if (!bIsError)
                {
                    // A successful header insert already makes iRes at least 1, so when there is
                    // no error the transaction is committed.
                    if (iRes > 0) trans.Commit();
                }
                else
                {
                    trans.Rollback();
                    iRes = 0;
                }
            }
            catch
            {
                trans.Rollback();
                iRes = 0;
            }

            if (iRes > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes every stored blob of the scheme back into the Report folder, replacing files of
        /// the same name. It returns false only when the scheme has no detail rows; failures on
        /// single files are skipped and still give true.
        /// </summary>
        private bool restoremo(string so_name)
        {
            //第一步:读取该存档信息
            DataSet ds = new DataSet();
            // Single quotes are doubled so that a name such as O'Neil stays inside the SQL string
            // literal.
            int iCount = AppStart.DataResp.Readdata("select * from sysPrintsomx where so_name='" + so_name.Replace("'", "''") + "'", ref ds);
            if (iCount < 1) return false;

            //第二部:保存到打印文件
            for (int i = 0; i < iCount; i++)
            {
                byte[] aryFile = (byte[])ds.Tables[0].Rows[i]["file_mx"];
                // Empty blobs are skipped, which leaves the existing file of that name untouched.
                if (aryFile.Length < 1)
                    continue;
                try
                {
                    string sFileName = ds.Tables[0].Rows[i]["file_name"].ToString();
                    string sReportDir = Path.GetFullPath(Application.StartupPath + "\\Report\\");
                    string sFilePath = Path.GetFullPath(Path.Combine(sReportDir, sFileName));
                    // The resolved path must still lie inside the Report folder: a stored name
                    // like "..\x.xml" resolves to the application folder and is skipped.
                    if (!sFilePath.StartsWith(sReportDir, StringComparison.OrdinalIgnoreCase))
                        continue;
                    FileStream fs = new FileStream(sFilePath, FileMode.Create, FileAccess.Write);
                    fs.Write(aryFile, 0, aryFile.Length);
                    fs.Close();
                }
                catch
                {
                    ;
                }
            }

            return true;
        }

        private void BN_res_mo_Click(object sender, EventArgs e)
        {
            // Acts on the first selected index only; Cells[1] holds the scheme name because cell 0
            // is the sequence number.
            int[] iRows = table1.SelectedIndicies;
            if (iRows == null) return;
            if (iRows.Length < 1) return;
            string so_name = table1.TableModel.Rows[iRows[0]].Cells[1].Text;

            if (!commonclass.Ask_ConfirmDel("即将恢复打印方案<" + so_name + ">,确认吗?"))
                return;

            // Unlike saving, restoring does not reload the list, since sysPrintso is not changed.
            BN_res_mo.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            AppStart.ShowWait();
            AppStart.fsApp.ShowMsg("保存方案,请稍候...");

            bool bres = restoremo(so_name);//执行恢复

            AppStart.HideWait();
            AppStart.fsApp.ShowMsg("Ready");

            BN_res_mo.Enabled = true;

            this.Cursor = Cursors.Arrow;

            if (bres)
            {
                MessageBox.Show("恢复成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("恢复失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Keeps restore and delete enabled exactly while at least one row is selected; a null or
        /// empty selection disables both.
        /// </summary>
        private void table1_SelectionChanged(object sender, SelectionEventArgs e)
        {
            int[] iRows = table1.SelectedIndicies;
            if (iRows == null)
            {
                BN_res_mo.Enabled = false;
                BN_deletemo.Enabled = false;
            }
            else if (iRows.Length < 1)
            {
                BN_res_mo.Enabled = false;
                BN_deletemo.Enabled = false;
            }
            else
            {
                BN_res_mo.Enabled = true;
                BN_deletemo.Enabled = true;
            }
        }

        private void BN_deletemo_Click(object sender, EventArgs e)
        {
            int[] iRows = table1.SelectedIndicies;
            if (iRows == null) return;
            if (iRows.Length < 1) return;
            // Takes the name from the first selected row, as restore does.
            string so_name = table1.TableModel.Rows[iRows[0]].Cells[1].Text;

            if (!commonclass.Ask_ConfirmDel("即将删除打印方案<" + so_name + ">,确认吗?"))
                return;

            BN_res_mo.Enabled = false;
            BN_deletemo.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            AppStart.ShowWait();
            AppStart.fsApp.ShowMsg("删除方案,请稍候...");

            // Header and detail rows are removed by two separate commands outside any transaction,
            // and their results are not inspected, so the completion message is shown in every
            // case.
            AppStart.DataResp.Execcommand("delete from sysPrintso where so_name='" + so_name.Replace("'", "''") + "'");
            AppStart.DataResp.Execcommand("delete from sysPrintsomx where so_name='" + so_name.Replace("'", "''") + "'");
            // Reloading clears the selection, which is why both buttons were disabled above and
            // stay disabled until a new row is chosen.
            loadmo();

            AppStart.HideWait();
            AppStart.fsApp.ShowMsg("Ready");

            this.Cursor = Cursors.Arrow;

            MessageBox.Show("删除完成!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void CBDateRangeIsPrint_CheckedChanged(object sender, EventArgs e)
        {
            // Skips the write made while ListIsPrintFapiao loads the stored value; after loading,
            // each toggle is saved at once rather than on OK.
            if (isinit) return;
            if (CBDateRangeIsPrint.Checked)
            {
                Dataapps.sys_key_set("CBDateRangeIsPrint", "1");
            }
            else
            {
                Dataapps.sys_key_set("CBDateRangeIsPrint", "0");
            }
        }

        /// <summary>
        /// Starts the report designer executable from the application folder only when no process
        /// with that name is running; when the executable is missing, nothing happens.
        /// </summary>
        private void BN_openreportdesign_Click(object sender, EventArgs e)
        {
            bool isopen = false;
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
            System.Diagnostics.Process p;
            for (int i = 0; i < processes.Length; i++)
            {
                p = processes[i];
                // ProcessName has no ".exe" suffix, so the name is compared without it.
                if (p.ProcessName == "daReportDesigner")
                {
                    isopen = true;
                    break;
                }
            }
            if (!isopen)
            {
                if (File.Exists(Application.StartupPath + "\\daReportDesigner.exe"))
                {
                    System.Diagnostics.Process.Start("daReportDesigner.exe");
                }
            }
            else
            {
                MessageBox.Show( "报表设计器已经打开!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
