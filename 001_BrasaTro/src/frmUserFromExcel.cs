/*
 * Loads room and customer records from a spreadsheet or tab-separated text file into an editable
 * XPTable grid, lets the user prune them, and saves them to wg_userinit under a building picked in
 * a drop-down tree. The constructor builds the message table, the 21 grid columns and the
 * city/building tree. Import picks a file, clears the grid and fills it through one of three
 * readers: read_dataset with read_default as fallback for names ending in xls, and read_txtcsv for
 * the rest. Save first checks the room licence limit, then validates every row into dtmsgtable,
 * and inserts rows only when no message was recorded. Readers, validators and saver all address
 * cells by the same fixed column positions, so those positions must change together.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using XPTable.Models;
using DevComponents.DotNetBar;

namespace BrasaTro
{
    /// <summary>
    /// Dialog form for bulk room import. All grid rows live in table1.TableModel, and cell 1 of
    /// each row is the selection checkbox that Delete, Select All and the save loop read or write.
    /// </summary>
    public class frmUserFromExcel : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Import grid. Cell 0 holds the row number written by commonclass.BuildRowIndex, cell 1
        /// the checkbox, and cells 2 to 20 hold the 19 template fields in file order.
        /// </summary>
        private XPTable.Models.Table table1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Drop-down tree of cities and their buildings. BN_Save_Click finds the target building in
        /// wg_building by the selected node's text alone.
        /// </summary>
        private DropDownTreeView t_select_buildid;
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem tsb_close;
        private DevComponents.DotNetBar.ButtonItem BN_Import;
        private DevComponents.DotNetBar.ButtonItem BN_Delete;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem BN_Save;
        private DevComponents.DotNetBar.ButtonItem BN_SelectAll;
        private DevComponents.DotNetBar.ButtonItem BN_unSelectAll;
        private DevComponents.DotNetBar.ButtonItem BN_ClearTable;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX5;
        /// <summary>
        /// Validation messages gathered by check_user_dataisvalid_new through errmsgadd and shown
        /// in a message window by BN_Save_Click. initmsgtable replaces this instance with one that
        /// has the three expected columns.
        /// </summary>
        private System.Data.DataTable dtmsgtable = new System.Data.DataTable();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Sizes the form to the screen's working area, then loads data. If any step in the try
        /// block throws, the empty catch hides it and the steps after it do not run, but the form
        /// still opens.
        /// </summary>
        public frmUserFromExcel()
        {
            InitializeComponent();
            // The working area excludes the taskbar. frmUserFromExcel_Load then maximizes the
            // window as well.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            try
            {
	            // The city list is stored globally and spliced into the IN(...) clause of
	            // BulidbuildingTrees, so it has to be set before that call.
	            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
	            // The message table must exist before any save attempt, because
	            // check_user_dataisvalid_new clears and fills it.
	            initmsgtable();
                InitDataGridView();
                BulidbuildingTrees();
            }
            catch
            {
            }
        }
        //加载用户楼宇数据
        private void BulidbuildingTrees()
        {
            // Clearing first lets the refresh handlers rebuild the tree without duplicating nodes.
            t_select_buildid.Nodes.Clear();
            System.Data.DataSet ds = new System.Data.DataSet();
            string sFindStr = "";
            // AppStart.access_valid_cities is inserted as raw text, so it must already be a list
            // that fits inside IN(...). Cities come back ordered by city_id.
            sFindStr = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            // The loop below uses this return value as the number of rows in ds.Tables[0]. A value
            // below 1 leaves the tree empty.
            int iResult = AppStart.DataResp.Readdata(sFindStr, ref ds);
            if (iResult < 1)
            {
                return;
            }
            for (int i = 0; i < iResult; i++)
            {
                // The city_id is quoted, and its single quotes are doubled, before it goes into
                // the building query. For example, ab'c becomes 'ab''c'.
                string sCityID = ds.Tables[0].Rows[i]["city_id"].ToString();
                System.Data.DataSet ds1 = new System.Data.DataSet();
                // A city with no buildings is skipped, so every city node that is added has at
                // least one building child.
                if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sCityID.Replace("'", "''") + "'", ref ds1) < 1)
                {
                    continue;
                }
                // City nodes use image 0 and building nodes use image 1. Both start checked.
                System.Windows.Forms.TreeNode tCity = new System.Windows.Forms.TreeNode();
                tCity.Text = ds.Tables[0].Rows[i]["city_name"].ToString();
                tCity.Checked = true;
                tCity.ImageIndex = 0;
                t_select_buildid.Nodes.Add(tCity);
                for (int k = 0; k < ds1.Tables[0].Rows.Count; k++)
                {
                    // A building node carries only wb_name as its text. The save path maps this
                    // text back to city_id and wb_id with a name lookup, so two buildings with the
                    // same name resolve to whichever row that query returns first.
                    System.Windows.Forms.TreeNode tBC = new System.Windows.Forms.TreeNode();
                    tBC.Text = ds1.Tables[0].Rows[k]["wb_name"].ToString();
                    tBC.Checked = true;
                    tBC.ImageIndex = 1;
                    tCity.Nodes.Add(tBC);
                }
                // Expanding each city shows its buildings directly in the drop-down.
                tCity.ExpandAll();
            }
        }
        /// <summary>
        /// Runs after the constructor has already sized the form to the working area.
        /// </summary>
        private void frmUserFromExcel_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }
        //重置表格
        private void ResetTable()
        {
            // A new TableModel drops every row but keeps the ColumnModel that InitDataGridView
            // built.
            table1.TableModel = new TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }
        //读取文件名称
        private string get_xls_name()
        {
            // The caller treats an empty return, from a cancelled dialog, as an instruction to
            // abort the import.
            OpenFileDialog myOpenFileDialog = new OpenFileDialog();
            myOpenFileDialog.Filter = "unicode文本(*.txt)|*.txt";
            if (myOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                return myOpenFileDialog.FileName;
            }
            else
            {
                return "";
            }
        }
        //导入excel文件
        private void BN_Import_Excel_Click(object sender, EventArgs e)
        {
            // sErr collects the reader's error text. It is shown ahead of the failure suffix when
            // no rows are recognised.
            string file_name = "";
            string sErr = "";
            int iResult = 0;
            file_name = get_xls_name();
            if (file_name == "")
            {
                return;
            }
            // Import, Save and Delete are disabled while a reader fills the grid. Only Import is
            // re-enabled unconditionally afterwards.
            this.Cursor = Cursors.WaitCursor;
            AppStart.ShowWait();
            BN_Import.Enabled = false;
            BN_Save.Enabled = false;
            BN_Delete.Enabled = false;
            AddMsg("正在导入,请稍候...");
            // The grid is cleared before reading, so each import replaces the previous rows
            // instead of appending to them.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            //读取文件
            if (file_name.ToLower().EndsWith("xls"))
            {
                // For names ending in xls, case-insensitive through ToLower, the OLE DB reader
                // runs first. If it returns below 1, its error is discarded and the MyXls reader
                // retries, so only the second reader's message can reach the user. A name ending
                // in xlsx does not end in xls and goes to read_txtcsv.
                iResult = read_dataset(file_name, ref sErr);
                if (iResult < 1)
                {
                    sErr = "";
                    iResult = read_default(file_name, ref sErr);
                }
            }
            else
            {
                iResult = read_txtcsv(file_name, ref sErr);
            }
            // Save and Delete become usable again only on success, because a failed read leaves
            // them disabled.
            BN_Import.Enabled = true;
            // iResult counts only the rows actually added. A text file whose lines are all skipped
            // returns 0 with sErr untouched, so the failure box shows just the generic suffix.
            if (iResult > 0)
            {
                string sMsg = string.Format("成功识别到{0}行记录，请再点击【保存房间资料】按钮保存!", iResult);
                AddMsg(sMsg);
                BN_Save.Enabled = true;
                BN_Delete.Enabled = true;
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                MessageBox.Show(sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                MessageBox.Show(sErr + "导入失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads Sheet1 of an .xls file cell by cell with MyXls. Returns the number of rows added,
        /// or -1 with errmsg set. Any exception on a row clears the whole grid, so a partial import
        /// never stays on screen.
        /// </summary>
        private int read_default(string file_name, ref string errmsg)
        {
            org.in2bits.MyXls.XlsDocument xlsdoc = null;
            try
            {
                // A file that cannot be opened, or a workbook without a sheet named Sheet1, ends
                // up in the outer catch at 253 as a format error.
                xlsdoc = new org.in2bits.MyXls.XlsDocument(file_name);
                // The sheet must be named exactly Sheet1, the same name read_dataset queries.
                org.in2bits.MyXls.Worksheet sheet = xlsdoc.Workbook.Worksheets["Sheet1"];
                //查看总列数
                if (sheet.Cells.Count <19)
                {
                    // This count is taken over all cells of the sheet. A sheet with fewer than 19
                    // cells in total is rejected as badly formatted.
                    errmsg = "单据格式错误!";
                    return -1;
                }
                //查看总行数
                if (sheet.Rows.Count < 2)
                {
                    // Fewer than two rows means there is nothing beyond the first row.
                    errmsg = "单据无数据!";
                    return -1;
                }
                // Counts only rows that reach the grid. Rows with an empty room number are
                // excluded.
                int iRealRows = 0;
                // Row index 1 is skipped and data is read from row 2. Within a row, cells 1 to 19
                // map in order to grid cells 2 to 20.
                for (int i = 2; i < sheet.Rows.Count; i++)
                {
                    // DoEvents keeps the window repainting during long imports. Import, Save and
                    // Delete are disabled at this point, so their clicks do nothing.
                    System.Windows.Forms.Application.DoEvents();
                    try
                    {
                        // The loop index is turned into a ushort row key. An index above 65535
                        // fails ushort.Parse, and that exception fails and clears the whole
                        // import.
                        string RowIndex = sheet.Rows[ushort.Parse(i.ToString())].GetCell(1).Value.ToString();
                        string user_id = sheet.Rows[ushort.Parse(i.ToString())].GetCell(2).Value.ToString();//房间编号
                        // A row with no room number is treated as blank and skipped without error,
                        // so trailing empty template rows do not count.
                        if (user_id == "")
                        {
                            continue;
                        }
                        string user_name = sheet.Rows[ushort.Parse(i.ToString())].GetCell(3).Value.ToString();
                        string build_area = sheet.Rows[ushort.Parse(i.ToString())].GetCell(4).Value.ToString();
                        string build_inarea = sheet.Rows[ushort.Parse(i.ToString())].GetCell(5).Value.ToString();
                        string user_tel = sheet.Rows[ushort.Parse(i.ToString())].GetCell(6).Value.ToString();
                        string user_yddh = sheet.Rows[ushort.Parse(i.ToString())].GetCell(7).Value.ToString();
                        string user_type = sheet.Rows[ushort.Parse(i.ToString())].GetCell(8).Value.ToString();
                        string user_idcard = sheet.Rows[ushort.Parse(i.ToString())].GetCell(9).Value.ToString();
                        string fee_jfdate = sheet.Rows[ushort.Parse(i.ToString())].GetCell(10).Value.ToString();
                        string fee_zxdate = sheet.Rows[ushort.Parse(i.ToString())].GetCell(11).Value.ToString();
                        string fee_ksdate = sheet.Rows[ushort.Parse(i.ToString())].GetCell(12).Value.ToString();
                        string fee_jsdate = sheet.Rows[ushort.Parse(i.ToString())].GetCell(13).Value.ToString();
                        string user_zlzt = sheet.Rows[ushort.Parse(i.ToString())].GetCell(14).Value.ToString();
                        string user_dyh = sheet.Rows[ushort.Parse(i.ToString())].GetCell(15).Value.ToString();
                        string user_gnlx = sheet.Rows[ushort.Parse(i.ToString())].GetCell(16).Value.ToString();
                        string user_lcs = "";
                        // Columns 17 to 19, floor count, unit and note, may be missing from a row.
                        // A missing cell throws, and the value stays empty instead of failing the
                        // row.
                        try
                        {
                            user_lcs = sheet.Rows[ushort.Parse(i.ToString())].GetCell(17).Value.ToString();
                        }
                        catch
                        {
                        }
                        string user_unit = "";
                        try
                        {
                            user_unit = sheet.Rows[ushort.Parse(i.ToString())].GetCell(18).Value.ToString();
                        }
                        catch
                        {
                        }
                        string user_note = "";
                        try
                        {
                            user_note = sheet.Rows[ushort.Parse(i.ToString())].GetCell(19).Value.ToString();
                        }
                        catch
                        {
                        }
                        // BeginUpdate and EndUpdate wrap each single row. The grid repaints after
                        // every addition, and EnsureVisible scrolls it to the newest row.
                        table1.BeginUpdate();
                        // Cells 0 and 1 start empty: the row number is filled later and the
                        // checkbox is set next. Both areas go through Basicfs.get_decimal_fromstr
                        // and format "0.00", so a decimal 90.1 shows as 90.10. The four date
                        // columns go through Basicfs.get_date_string.
                        Row row1 = new Row(new string[] { "", "", RowIndex, user_id, user_name, Basicfs.get_decimal_fromstr(build_area).ToString("0.00"), Basicfs.get_decimal_fromstr(build_inarea).ToString("0.00"), user_tel, user_yddh, user_type,user_idcard, Basicfs.get_date_string(fee_jfdate), Basicfs.get_date_string(fee_zxdate), Basicfs.get_date_string(fee_ksdate), Basicfs.get_date_string(fee_jsdate), user_zlzt, user_dyh, user_gnlx, user_lcs, user_unit, user_note });
                        // Imported rows start selected. Delete removes checked rows, and a
                        // successful save unchecks them.
                        row1.Cells[1].Checked = true;
                        table1.TableModel.Rows.Add(row1);
                        table1.EnsureVisible(table1.TableModel.Rows.Count - 1, 0);
                        table1.EndUpdate();
                        iRealRows++;
                    }
                    catch (Exception ex)
                    {
                        // One bad row discards everything read so far and reports that row's
                        // exception message.
                        commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                        errmsg = "数据处理异常!" + ex.Message;
                        return -1;
                    }
                }
                // Numbers column 0 once, after all rows are in.
                commonclass.BuildRowIndex(table1);
                return iRealRows;
            }
            catch (Exception err)
            {
                // Reached when the file or sheet cannot be read at all, for example a null sheet
                // when Sheet1 is absent.
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                errmsg = "单据格式错误!" + err.Message;
                return -1;
            }
        }
        //读取excel文件
        private int read_dataset(string file_name, ref string errmsg)
        {
            // Reads Sheet1 through the Jet 4.0 OLE DB provider with Excel 8.0, which handles .xls
            // only. Returns the number of rows added, or -1 with errmsg set. The provider takes
            // the first sheet row as column names, so the DataTable rows are data rows only.
            string strCon = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file_name + ";Extended Properties=Excel 8.0;";
            System.Data.DataSet Source = new System.Data.DataSet();
            try
            {
                // The query names [Sheet1$], so the workbook's sheet must be called Sheet1. A
                // different name throws, and the import handler falls back to read_default.
                OleDbDataAdapter ExcelCommand = new OleDbDataAdapter("SELECT * FROM [Sheet1$]", strCon);
                ExcelCommand.Fill(Source, "ExcelInfo");
            }
            catch (Exception err)
            {
                errmsg = "单据格式错误!" + err.Message;
                return -1;
            }
            // Fill normally adds the ExcelInfo table. This guards the case where none was created.
            if (Source.Tables.Count < 1)
            {
                errmsg = "单据格式错误!";
                return -1;
            }
            // Counts data rows after the first sheet row is used for column names, so a sheet must
            // hold at least two data rows to pass.
            if (Source.Tables[0].Rows.Count < 2)
            {
                errmsg = "单据无数据!";
                return -1;
            }
            // With at least 19 columns, indices 0 to 18 below are all valid for every row.
            if (Source.Tables[0].Columns.Count < 19)
            {
                errmsg = "单据列数量错误!";
                return -1;
            }
            try
            {
                int iRealRows = 0;
                // Starts at 0 because the provider has already taken the first sheet row as column
                // names. Blank template rows have an empty room number and are skipped at 298.
                for (int j = 0; j < Source.Tables[0].Rows.Count; j++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    try
                    {
                        // DataTable columns 0 to 18 map one-to-one to grid cells 2 to 20, in the
                        // order of the downloadable template.
                        string RowIndex = Source.Tables[0].Rows[j][0].ToString();
                        string user_id = Source.Tables[0].Rows[j][1].ToString();//房间编号
                        if (user_id == "")
                        {
                            continue;
                        }
                        string user_name = Source.Tables[0].Rows[j][2].ToString();
                        string build_area = Source.Tables[0].Rows[j][3].ToString();
                        string build_inarea = Source.Tables[0].Rows[j][4].ToString();
                        string user_tel = Source.Tables[0].Rows[j][5].ToString();
                        string user_yddh = Source.Tables[0].Rows[j][6].ToString();
                        string user_type = Source.Tables[0].Rows[j][7].ToString();
                        string user_idcard = Source.Tables[0].Rows[j][8].ToString();
                        string fee_jfdate = Source.Tables[0].Rows[j][9].ToString();
                        string fee_zxdate = Source.Tables[0].Rows[j][10].ToString();
                        string fee_ksdate = Source.Tables[0].Rows[j][11].ToString();
                        string fee_jsdate = Source.Tables[0].Rows[j][12].ToString();
                        string user_zlzt = Source.Tables[0].Rows[j][13].ToString();
                        string user_dyh = Source.Tables[0].Rows[j][14].ToString();
                        string user_gnlx = Source.Tables[0].Rows[j][15].ToString();
                        string user_lcs = "";
                        try
                        {
                            user_lcs = Source.Tables[0].Rows[j][16].ToString();
                        }
                        catch
                        {
                        }
                        string user_unit = "";
                        try
                        {
                            user_unit = Source.Tables[0].Rows[j][17].ToString();
                        }
                        catch
                        {
                        }
                        string user_note = "";
                        try
                        {
                            user_note = Source.Tables[0].Rows[j][18].ToString();
                        }
                        catch
                        {
                        }                        
                        table1.BeginUpdate();
                        // Same layout and formatting as in read_default: cells 0 and 1 empty,
                        // areas as "0.00", dates through Basicfs.get_date_string.
                        Row row1 = new Row(new string[] { "", "", RowIndex, user_id, user_name, Basicfs.get_decimal_fromstr(build_area).ToString("0.00"), Basicfs.get_decimal_fromstr(build_inarea).ToString("0.00"), user_tel, user_yddh, user_type, user_idcard, Basicfs.get_date_string(fee_jfdate), Basicfs.get_date_string(fee_zxdate), Basicfs.get_date_string(fee_ksdate), Basicfs.get_date_string(fee_jsdate), user_zlzt, user_dyh, user_gnlx, user_lcs, user_unit, user_note });
                        row1.Cells[1].Checked = true;
                        table1.TableModel.Rows.Add(row1);
                        table1.EnsureVisible(table1.TableModel.Rows.Count - 1, 0);
                        table1.EndUpdate();
                        iRealRows++;
                    }
                    catch (Exception ex)
                    {
                        // Any row failure empties the grid and fails the whole file, so the caller
                        // either keeps all rows or none.
                        commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                        errmsg = "数据处理异常!" + ex.Message;
                        return -1;
                    }
                }
                commonclass.BuildRowIndex(table1);
                return iRealRows;
            }
            catch (Exception ex)
            {
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                errmsg = "单据格式错误!" + ex.Message;
                return -1;
            }
        }
        //读取txt文件
        //房间顺序号；房间编号；客户名称；建筑面积；套内面积；联系电话；手机；客户类别；身份证号码；交房日期；装修日期；入住起始日期；入住结束日期；租赁状态（是或者否）；房间状态；房间类型；楼层；单元号；备注
        private int read_txtcsv(string file_name, ref string errmsg)
        {
            try
            {
                // Encoding.Default is the ANSI code page, but a byte-order mark at the start of
                // the file, as written by a Unicode text export, overrides it.
                string[] sLines = System.IO.File.ReadAllLines(file_name, System.Text.Encoding.Default);
                int iRealRows = 0;
                if (sLines != null)
                {
                    // A file with only a header line falls through to the recognition failure at
                    // 468.
                    if (sLines.Length > 1)
                    {
                        //讀取記錄
                        string[] sValues;
                        for (int i = 1; i < sLines.Length; i++)
                        {
                            // Fields are separated by tabs only. Commas or spaces inside a field
                            // are kept as part of it.
                            sValues = sLines[i].Split(new char[] { '\t' });
                            // A line with fewer than 18 fields is skipped silently and not
                            // counted. With 18 or more fields, indices 0 to 17 exist and only
                            // field 18, the note, can be missing.
                            if (sValues.Length < 18)
                            {
                                continue;
                            }
                            // An empty room number marks a blank line, which is skipped like blank
                            // spreadsheet rows.
                            if (sValues[1] == "")
                            {
                                continue;
                            }
                            table1.BeginUpdate();
                            // The grid row is built directly as an array of 21 strings. Index 0 is
                            // the row number and index 1 the checkbox, both empty, and indices 2
                            // to 20 are file fields 0 to 18.
                            string[] scellcontent = new string[21];
                            scellcontent[0] = "";
                            scellcontent[1] = "";
                            scellcontent[2] = sValues[0].Trim();
                            scellcontent[3] = sValues[1].Trim();
                            scellcontent[4] = sValues[2].Trim();
                            scellcontent[5] = Basicfs.get_decimal_fromstr(sValues[3].Trim()).ToString("0.00");
                            scellcontent[6] = Basicfs.get_decimal_fromstr(sValues[4].Trim()).ToString("0.00");
                            scellcontent[7] = sValues[5].Trim();
                            scellcontent[8] = sValues[6].Trim();
                            scellcontent[9] = sValues[7].Trim();
                            scellcontent[10] = sValues[8].Trim();
                            scellcontent[11] = Basicfs.get_date_string(sValues[9].Trim());
                            scellcontent[12] = Basicfs.get_date_string(sValues[10].Trim());
                            scellcontent[13] = Basicfs.get_date_string(sValues[11].Trim());
                            scellcontent[14] = Basicfs.get_date_string(sValues[12].Trim());
                            // Lease status passes through getzlstring, so anything other than 是 or
                            // 否 becomes empty. Bad text values therefore never reach validation,
                            // while values from the Excel readers do.
                            scellcontent[15] = getzlstring(sValues[13].Trim());
                            scellcontent[16] = sValues[14].Trim();
                            scellcontent[17] = sValues[15].Trim();
                            // Floor is normalised on this text path only. Empty becomes "01". A
                            // Basicfs.getint result of 0, or an exception, also becomes "01". Any
                            // other integer goes through Basicfs.fsLen with 2 and "0".
                            try
                            {
                                scellcontent[18] = sValues[16].Trim();
                            }
                            catch
                            {
                                scellcontent[18] = "";
                            }
                            if (scellcontent[18] == "")
                            {
                                scellcontent[18] = "01";
                            }
                            else
                            {
                                try
                                {
                                    int iTmp = Basicfs.getint(scellcontent[18]);
                                    if (iTmp == 0)
                                    {
                                        scellcontent[18] = "01";
                                    }
                                    else
                                    {
                                        scellcontent[18] = Basicfs.fsLen(2, "0", iTmp.ToString());
                                    }
                                }
                                catch
                                {
                                    scellcontent[18] = "01";
                                }
                            }
                            try
                            {
                                // Unit (index 17) always exists after the 18-field check. The try
                                // block protects the same pattern used for the note.
                                scellcontent[19] = sValues[17].Trim();
                            }
                            catch
                            {
                                scellcontent[19] = "";
                            }
                            try
                            {
                                // Field 18, the note, is optional. A line with exactly 18 fields
                                // leaves it empty.
                                scellcontent[20] = sValues[18].Trim();
                            }
                            catch
                            {
                                scellcontent[20] = "";
                            }
                            Row row1 = new Row(scellcontent);
                            row1.Cells[1].Checked = true;
                            table1.TableModel.Rows.Add(row1);
                            table1.EnsureVisible(table1.TableModel.Rows.Count - 1, 0);
                            // Each row is committed and scrolled into view separately, as in the
                            // spreadsheet readers.
                            table1.EndUpdate();
                            iRealRows++;
                        }
                        // Rows are numbered even when iRealRows is 0. In that case the caller
                        // reports failure with an empty reason.
                        commonclass.BuildRowIndex(table1);
                        return iRealRows;
                    }
                }
                // Reached when the file has no lines or only a header. The grid is cleared and
                // failure is reported.
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                errmsg = "文件识别失败!";
                return -1;
            }
            catch (Exception ex)
            {
                // Covers read failures such as a missing or locked file, as well as row-building
                // errors. The grid is cleared so no partial import remains.
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                errmsg = "文件识别错误!" + ex.Message;
                return -1;
            }
        }
        //房间状态转化
        private string getzlstring(string stx)
        {
            // Maps lease status text from the file to a grid value. Only the exact strings 是 and 否
            // are kept, and everything else, including empty text, becomes "". Callers trim first,
            // so a value padded with spaces still matches.
            if (stx == "")
            {
                return "";
            }
            if (stx == "是" || stx == "否")
            {
                return stx;
            }
            return "";
        }
        //初始化数据表格
        private void InitDataGridView()
        {
            // Builds the 21 columns once. Column order is the cell index contract used by every
            // reader, validator and the save loop, and the last argument of each column helper
            // repeats that position.
            table1.BeginUpdate();
            // Column 1 is the only checkbox column. The room number and customer name widths come
            // from AppStart.getwidthconfig, with defaults of 100 and 150.
            table1.ColumnModel = new ColumnModel(new Column[]{
                    commonclass.getTextcolumn("序号", 40, 1, false, true,false,"",0),
                    commonclass.getCheckBoxColumn("选择", 40, 1, true, true,true,"",1),
                    commonclass.getTextcolumn("房间顺序号", 80, 1, false, true,true,"", 2),
                    commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth", 100), 1, false, true, true,"", 3),
                    commonclass.getTextcolumn("客户名称", AppStart.getwidthconfig("frmuser_username_colwidth", 150), 1, false, true, true,"", 4),
                    commonclass.getTextcolumn("建筑面积", 70, 1, false, true,true,"", 5),
                    commonclass.getTextcolumn("套内面积", 70,1, false, true,true,"", 6),
                    commonclass.getTextcolumn("联系电话", 80, 1, false, true,true,"", 7),
                    commonclass.getTextcolumn("手机号码", 80, 1, false, true,true,"", 8),
                    commonclass.getTextcolumn("客户类别", 80, 1, false, true,true,"", 9),
                    commonclass.getTextcolumn("身份证号", 120, 1, false, true,true,"", 10),
                    commonclass.getTextcolumn("交房日期", 90, 1, false, true,true,"", 11),
                    commonclass.getTextcolumn("装修日期", 90, 1, false, true,true,"", 12),
                    commonclass.getTextcolumn("入住起始日期", 90, 1, false, true,true,"", 13),
                    commonclass.getTextcolumn("入住结束日期", 90, 1, false, true,true,"", 14),
                    commonclass.getTextcolumn("租赁状态", 70, 1, false, true,true,"", 15),
                    commonclass.getTextcolumn("房间状态", 70, 1, false, true,true,"", 16),
                    commonclass.getTextcolumn("房间类型", 70, 1, false, true,true,"", 17),
                    commonclass.getTextcolumn("楼层数", 60, 1, false, true,true,"", 18),
                    commonclass.getTextcolumn("单元号", 60, 1, false, true,true,"", 19),
                    commonclass.getTextcolumn("备注", 100, 1, false, true,true,"", 20),
             });
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }
        //重新绑定树
        private void BN_Reflesh_Click(object sender, EventArgs e)
        {
            // Rebuilds the city and building tree from the database and shows the wait cursor
            // while it runs.
            this.Cursor = Cursors.WaitCursor;
            BulidbuildingTrees();
            this.Cursor = Cursors.Arrow;
        }
        //多选
        private void table1_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
        {
            // Delete is enabled exactly when at least one row has its column 1 checkbox set.
            if (commonclass.IsHasSelected(table1, 1))
            {
                BN_Delete.Enabled = true;
            }
            else
            {
                BN_Delete.Enabled = false;
            }
        }
        //排序后修改行号
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Sorting moves rows, so column 0 is renumbered to match their new positions.
            commonclass.BuildRowIndex(table1);
        }
        // 添加系统消息
        private void AddMsg(string sMsg)
        {
            // Forwards status text to the main application window through AppStart.fsApp.
            AppStart.fsApp.ShowMsg(sMsg);
        }
        private void BN_Close_Click(object sender, EventArgs e)
        {
        }
        //全选
        private void BN_SelectAll_Click(object sender, EventArgs e)
        {
            // A null model or an empty grid returns before the cursor changes.
            if (this.table1.TableModel == null)
                return;
            if (this.table1.TableModel.Rows.Count < 1)
                return;
            this.Cursor = Cursors.WaitCursor;
            // Sets the checkbox on every row. DoEvents per row keeps the window responsive on
            // large grids.
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                this.table1.TableModel.Rows[i].Cells[1].Checked = true;
            }
            this.Cursor = Cursors.Arrow;
        }
        //反选
        private void BN_unSelectAll_Click(object sender, EventArgs e)
        {
            // Despite its label, this clears every checkbox rather than inverting them.
            if (this.table1.TableModel == null)
                return;
            if (this.table1.TableModel.Rows.Count < 1)
                return;
            this.Cursor = Cursors.WaitCursor;
            // Unchecks rows one by one with DoEvents, in the same way as Select All.
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                this.table1.TableModel.Rows[i].Cells[1].Checked = false;
            }
            this.Cursor = Cursors.Arrow;
        }
        //清除日志
        private void BN_ClearLogs_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Removes every row of t_worklog with no condition and no confirmation.
            string update_str = "delete from t_worklog";
            AppStart.DataResp.Execcommand(update_str);
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Same refresh as BN_Reflesh_Click: the tree is rebuilt under a wait cursor.
        /// </summary>
        private void tsb_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            BulidbuildingTrees();
            this.Cursor = Cursors.Arrow;
        }
        private void tsb_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The import handler ignores both arguments, so passing nulls is enough.
        /// </summary>
        private void BN_Import_Click(object sender, EventArgs e)
        {
            BN_Import_Excel_Click(null, null);
        }
        /// <summary>
        /// Removes checked rows after confirmation. The Cancel button is the default, so pressing
        /// Enter keeps the data.
        /// </summary>
        private void BN_Delete_Click(object sender, EventArgs e)
        {
            if (!commonclass.IsHasSelected(table1, 1))
            {
                MessageBox.Show("请先选中您要删除的业主!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("请注意,即将删除选中的所有数据,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }
            // Delete is disabled before any rows are removed, and re-evaluated at 644.
            BN_Delete.Enabled = false;

            if (this.table1.TableModel == null)
            {
                this.Cursor = Cursors.Arrow;
                return;
            }
            if (this.table1.TableModel.Rows.Count < 1)
            {
                this.Cursor = Cursors.Arrow;
                return;
            }
            // Walks from the last row to the first so that RemoveAt never shifts a row that has
            // not been visited yet. With rows A, B, C and A and B checked, it visits C, then
            // removes B, then A. Going forward, removing A would move B to index 0 while the loop
            // moved on to index 1.
            int allrows = this.table1.TableModel.Rows.Count;
            for (int i = 0; i < allrows; i++)
            {
                int index = allrows - 1 - i;
                if (this.table1.TableModel.Rows[index].Cells[1].Checked)
                {
                   this.table1.BeginUpdate();
                    table1.TableModel.Rows.RemoveAt(index);
                   this.table1.EndUpdate();
                }
            }
            // Rows left after deletion are normally unchecked, so Delete is usually disabled again
            // here.
            if (commonclass.IsHasSelected(table1, 1))
            {
                BN_Delete.Enabled = true;
            }
            else
            {
                BN_Delete.Enabled = false;
            }
            // Renumbers column 0 so the numbers stay consecutive after the gaps left by deletion.
            commonclass.BuildRowIndex(table1);
            this.Cursor = Cursors.Arrow;
        }
        //初始化数据表
        private void initmsgtable()
        {
            // key1 holds the room number, key2 the field label and tipmsg the message text.
            // ShowMsgWnd receives this table as it stands.
            dtmsgtable = new System.Data.DataTable();
            dtmsgtable.Columns.Add("key1", typeof(string));
            dtmsgtable.Columns.Add("key2", typeof(string));
            dtmsgtable.Columns.Add("tipmsg",typeof(string));
        }
        /// <summary>
        /// Appends one validation message. AcceptChanges marks the row unchanged right away,
        /// because the table is only ever displayed.
        /// </summary>
        private void errmsgadd(string skey1, string skey2, string serrmsg)
        {
            System.Data.DataRow dr = dtmsgtable.NewRow();
            dr["key1"] = skey1;
            dr["key2"] = skey2;
            dr["tipmsg"] = serrmsg;
            dtmsgtable.Rows.Add(dr);
            dtmsgtable.AcceptChanges();
        }
        /// <summary>
        /// Empties the messages while keeping the columns, so each validation run starts fresh.
        /// </summary>
        private void errmsgclr()
        {
            dtmsgtable.Rows.Clear();
        }
        private void BN_Save_Click(object sender, EventArgs e)
        {
            // Save order: licence limit, row validation, building choice, confirmation, then
            // inserts. A failure at any stage returns before anything is written.
            string sModel = "";
            //确认房间数量是否越界
            if(check_user_isoverload(ref sModel))
            {
                 MessageBox.Show(sModel + "!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // If validation fails with messages, they open in a message window and nothing is
            // saved. An empty grid also fails validation, but records no message, so nothing
            // appears.
            if (!check_user_dataisvalid_new())
            {
                if (dtmsgtable.Rows.Count > 0)
                {
                    AppStart.fsApp.ShowMsgWnd("系统消息", dtmsgtable);
                }
            }
            else
            {
                // A city node also has non-empty text, so selecting a city passes this check. It
                // then depends on the wg_building name lookup at 721.
                if (t_select_buildid.SelectedNode != null)
                {
                    if (t_select_buildid.SelectedNode.Text == "")
                    {
                        MessageBox.Show("请选择楼宇!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else
                {
                     MessageBox.Show("请选择楼宇!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                     return;
                }
                if (t_select_buildid.SelectedNode.Text == "")
                {
                    MessageBox.Show("请选择楼宇!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // OK is the default button here, unlike the delete confirmation.
                if (MessageBox.Show("确认保存当前房间客户资料吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                {
                    return;
                }
                this.Cursor = Cursors.WaitCursor;
                BN_Save.Enabled = false; 
                AddMsg("正在保存,请稍候...");
                AppStart.ShowWait();
                System.Data.DataSet ds = new System.Data.DataSet();
                // Resolves the selected node text to a building row by wb_name, with quotes
                // doubled. No match shows an error and leaves Save enabled.
                int iResult = AppStart.DataResp.Readdata("select * from wg_building where wb_name='" + t_select_buildid.SelectedNode.Text.Replace("'", "''") + "'", ref ds);
                if (iResult < 1)
                {
                    BN_Save.Enabled = true;
                    AddMsg("Ready");
                    AppStart.HideWait();
                    MessageBox.Show("所选楼宇信息不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The first matching building row supplies city_id and wb_id for every inserted
                // record.
                string city_id = ds.Tables[0].Rows[0]["city_id"].ToString();
                string build_id = ds.Tables[0].Rows[0]["wb_id"].ToString();
                //把表格的数据填充到数据库
                int ok = 0;
                // Every grid row, checked or not, is attempted. The checkbox affects only Delete
                // here, and it is cleared on success.
                for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
                {                    
                    // DoEvents between inserts keeps the window painting. Save is disabled at this
                    // point, so a second click does nothing.
                    System.Windows.Forms.Application.DoEvents();
                    UserRec wf_wg_userinit = new UserRec();
                    try
                    {
                        // user_listid is the room order number passed through Basicfs.fsLen with 5
                        // and "0". An exception there stores an empty string.
                        wf_wg_userinit.user_listid = Basicfs.fsLen(5, "0", table1.TableModel.Rows[i].Cells[2].Text);
                    }
                    catch
                    {
                        wf_wg_userinit.user_listid = "";
                    }
                    wf_wg_userinit.user_id = table1.TableModel.Rows[i].Cells[3].Text;
                    // Rows with no room number are skipped without colouring or counting.
                    if (wf_wg_userinit.user_id == "")
                    {
                        continue;
                    }
                    //在表里查询，不存在则处理
                    System.Data.DataSet ds2 = new System.Data.DataSet();
                    // A room whose user_id query returns exactly one row is skipped silently. It
                    // is not counted, not coloured and stays checked.
                    if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + wf_wg_userinit.user_id.Replace("'", "''") + "'", ref ds2) == 1)
                    {
                        continue;
					}
                    // Areas and dates are re-parsed from the cell text with the same helpers the
                    // readers used, so edited cells are normalised again.
                    wf_wg_userinit.user_name = table1.TableModel.Rows[i].Cells[4].Text;
                    wf_wg_userinit.build_area = Basicfs.get_decimal_fromstr(table1.TableModel.Rows[i].Cells[5].Text).ToString("0.00");
                    wf_wg_userinit.in_area = Basicfs.get_decimal_fromstr(table1.TableModel.Rows[i].Cells[6].Text).ToString("0.00");
                    wf_wg_userinit.fee_jfdate = Basicfs.get_date_string(table1.TableModel.Rows[i].Cells[11].Text);
                    wf_wg_userinit.fee_zxdate = Basicfs.get_date_string(table1.TableModel.Rows[i].Cells[12].Text);
                    wf_wg_userinit.fee_ksdate = Basicfs.get_date_string(table1.TableModel.Rows[i].Cells[13].Text);
                    wf_wg_userinit.fee_jsdate = Basicfs.get_date_string(table1.TableModel.Rows[i].Cells[14].Text);
                    // house_dyh takes the unit text (cell 19) as it stands.
                    wf_wg_userinit.house_dyh = table1.TableModel.Rows[i].Cells[19].Text;
                    // RM_SRVID is "0" when the customer name cell is empty. It is "2" when cell 15
                    // (租赁状态) holds 是, and "1" in every other case. All contact fields are
                    // cleared when there is no name.
                    if (table1.TableModel.Rows[i].Cells[4].Text == "")
                    {
                        wf_wg_userinit.user_name = "";
                        wf_wg_userinit.RM_SRVID = "0";
                        wf_wg_userinit.user_bankid = "";
                        wf_wg_userinit.user_qq = "";
                        wf_wg_userinit.user_email = "";
                        wf_wg_userinit.user_depart = "";
                        wf_wg_userinit.user_name = "";
                        wf_wg_userinit.user_tel = "";
                        wf_wg_userinit.user_mobile = "";
                        wf_wg_userinit.user_identifyid = "";
                    }
                    else
                    {
                        // The 是 and 否 branches, and the fallback, copy the same contact cells:
                        // name 4, telephone 7, mobile 8 and ID number 10. Bank ID, QQ, e-mail and
                        // department are always stored empty.
                        if (table1.TableModel.Rows[i].Cells[15].Text == "是")
                        {
                            wf_wg_userinit.RM_SRVID = "2";
                            wf_wg_userinit.user_bankid = "";
                            wf_wg_userinit.user_qq = "";
                            wf_wg_userinit.user_email = "";
                            wf_wg_userinit.user_depart = "";
                            wf_wg_userinit.user_name = table1.TableModel.Rows[i].Cells[4].Text;
                            wf_wg_userinit.user_tel = table1.TableModel.Rows[i].Cells[7].Text;
                            wf_wg_userinit.user_mobile = table1.TableModel.Rows[i].Cells[8].Text;
                            wf_wg_userinit.user_identifyid = table1.TableModel.Rows[i].Cells[10].Text;
                        }
                        else
                            if (table1.TableModel.Rows[i].Cells[15].Text == "否")
                            {
                                wf_wg_userinit.RM_SRVID = "1";
                                wf_wg_userinit.user_bankid = "";
                                wf_wg_userinit.user_qq = "";
                                wf_wg_userinit.user_email = "";
                                wf_wg_userinit.user_depart = "";
                                wf_wg_userinit.user_name = table1.TableModel.Rows[i].Cells[4].Text;
                                wf_wg_userinit.user_tel = table1.TableModel.Rows[i].Cells[7].Text;
                                wf_wg_userinit.user_mobile = table1.TableModel.Rows[i].Cells[8].Text;
                                wf_wg_userinit.user_identifyid = table1.TableModel.Rows[i].Cells[10].Text;
                            }
                            else
                            {
                                wf_wg_userinit.RM_SRVID = "1";
                                wf_wg_userinit.user_bankid = "";
                                wf_wg_userinit.user_qq = "";
                                wf_wg_userinit.user_email = "";
                                wf_wg_userinit.user_depart = "";
                                wf_wg_userinit.user_name = table1.TableModel.Rows[i].Cells[4].Text;
                                wf_wg_userinit.user_tel = table1.TableModel.Rows[i].Cells[7].Text;
                                wf_wg_userinit.user_mobile = table1.TableModel.Rows[i].Cells[8].Text;
                                wf_wg_userinit.user_identifyid = table1.TableModel.Rows[i].Cells[10].Text;
                            }
                    }
                    // Address, wglx_id and house_id are stored empty. Building and city come from
                    // the selected building, not from the file.
                    wf_wg_userinit.user_address = "";
                    wf_wg_userinit.wglx_id = "";
                    wf_wg_userinit.build_id = build_id;
                    wf_wg_userinit.city_id = city_id;
                    // floor_id is Basicfs.getint of the floor text passed through Basicfs.fsLen
                    // with 2 and "0". Floor labels such as B1 pass validation, and what they store
                    // depends on what Basicfs.getint returns for that text.
                    wf_wg_userinit.floor_id = Basicfs.fsLen(2, "0", Basicfs.getint(table1.TableModel.Rows[i].Cells[18].Text).ToString());
                    wf_wg_userinit.house_id = "";
                    wf_wg_userinit.user_note = table1.TableModel.Rows[i].Cells[20].Text;
                    // This decimal constructor builds zero with a scale of 2, so the value prints
                    // as 0.00 rather than 0.
                    wf_wg_userinit.tryzero = new decimal(0, 0, 0, false, 2);
                    // user_status takes the room status text (cell 16).
                    wf_wg_userinit.user_status = table1.TableModel.Rows[i].Cells[16].Text;
                    // On success the row is unchecked and turned green, so a later Delete removes
                    // only rows still checked, which are mainly the red failures.
                    if (Dataapps.wginit_add(wf_wg_userinit))
                    {
                        table1.TableModel.Rows[i].Cells[1].Checked = false;
                        table1.TableModel.Rows[i].ForeColor = System.Drawing.Color.Green;
                        ok++;
                    }
                    else
                    {
                        // A failed insert colours the row red and leaves its checkbox as it was,
                        // so the failures can be selected and removed.
                        table1.TableModel.Rows[i].ForeColor = System.Drawing.Color.Red;
                    }
                }
                AddMsg("Ready");
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
                // Save is re-enabled only when nothing was inserted. After any success it stays
                // disabled until the next successful import.
                if (ok > 0)
                {
                    MessageBox.Show(string.Format("成功导入{0}条房间客户资料!", ok), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    BN_Save.Enabled = true;
                }
            }
        }
        /// <summary>
        /// Returns the number of rows in wg_userinit. A query result other than 1 row, or any parse
        /// or database exception, returns 0, and the limit check then counts only the grid rows.
        /// </summary>
        private int get_user_totals()
        {
            try
            {
                System.Data.DataSet ds = new System.Data.DataSet();
                if (AppStart.DataResp.Readdata("select count(*) from wg_userinit", ref ds) == 1)
                {
                    return int.Parse(ds.Tables[0].Rows[0][0].ToString());
                }
                else
                {
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }
        //检查table的数据合法性:原理检查
        private bool check_user_dataisvalid_new()
        {
            // Clearing first means the message count at 1168 reflects this run alone.
            errmsgclr();
            // An empty or missing grid returns false without adding a message, so the caller shows
            // nothing.
            if (this.table1.TableModel == null)
            {
                return false;
            }
            if (this.table1.TableModel.Rows.Count < 1)
            {
                return false;
            }
            //拿到已存在的门牌号以及基本数据
            System.Data.DataTable dt = new System.Data.DataTable();
            // Holds every grid room number, including the current row's own, so the duplicate
            // check at 956 counts occurrences across the whole grid.
            dt.Columns.Add("user_id", typeof(string));
            //检查本读入数据功能的每条数据
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                System.Data.DataRow dr = dt.NewRow();
                dr["user_id"] = table1.TableModel.Rows[i].Cells[3].Text;
                dt.Rows.Add(dr);
                dt.AcceptChanges();
            }
            System.Data.DataSet ds = new System.Data.DataSet();
            // Loads all of wg_userinit into memory once. The existence checks below use
            // DataTable.Select on this copy instead of a query per row.
            int iResult = AppStart.DataResp.Readdata("select * from wg_userinit", ref ds);
            int iRow = 0;
            //检查本读入数据功能的每条数据
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                // iRow is the 1-based grid position used in messages. It matches column 0 because
                // BuildRowIndex renumbers after import, sort and delete.
                iRow = i + 1;
                string user_id = table1.TableModel.Rows[i].Cells[3].Text;
                //必须填写,数字,不能重复
                string s_value;
                // Room order number (cell 2): empty is flagged, and otherwise any text int.Parse
                // accepts passes. "10001" and "7" pass and "1A" is flagged. Length and uniqueness
                // are not tested here despite the message text.
                if (table1.TableModel.Rows[i].Cells[2].Text == "")
                {
                    errmsgadd(user_id,"房间顺序号",string.Format("行号{0},房间顺序号填写错误,需要填写5位数字编号,且不能重复", iRow));
                    table1.TableModel.Rows[i].Cells[2].ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    s_value = table1.TableModel.Rows[i].Cells[2].Text;
                    try
                    {
                        int.Parse(s_value);
                    }
                    catch
                    {
                        errmsgadd(user_id,"房间顺序号",string.Format("行号{0},房间顺序号:{1} 填写错误,需要填写5位数字编号,且不能重复", iRow, s_value));
                        table1.TableModel.Rows[i].Cells[2].ForeColor = System.Drawing.Color.Red;
                    }
                }
                //门牌号必须填写,受限制于数据库长度,和不能出现重复
                int imaxlen;
                // Room number (cell 3) is required. A value can collect up to three separate
                // messages: too long, already in the database, and repeated in the grid.
                if (table1.TableModel.Rows[i].Cells[3].Text == "")
                {
                    errmsgadd(user_id,"房间编号",string.Format("行号{0},房间编号没有填写", iRow));
                    table1.TableModel.Rows[i].Cells[3].ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    s_value = table1.TableModel.Rows[i].Cells[3].Text;
                    // The limit of 20 is checked with Basicfs.getstrlen, not string.Length.
                    imaxlen = 20;
                    if(Basicfs.getstrlen(s_value) > imaxlen )
                    {
                        errmsgadd(user_id,"房间编号",string.Format("行号{0},房间编号:{1} 填写错误,内容超过最大许可长度{2}", iRow,s_value,imaxlen));
                        table1.TableModel.Rows[i].Cells[3].ForeColor = System.Drawing.Color.Red;
                    }
                    //系统数据库检查是否存在，存在则不能导入
                    if (iResult > 0)
                    {
                        // Single quotes are doubled for the DataTable filter syntax, so a room
                        // number such as A'1 becomes the filter user_id='A''1'.
                        System.Data.DataRow[] drs = ds.Tables[0].Select("user_id='" + s_value.Replace("'", "''") + "'");
                        if (drs != null)
                        {
                            if (drs.Length >= 1)
                            {
                                errmsgadd(user_id,"房间编号",string.Format("行号{0},房间编号:{1} 系统中已存在,不能重复导入", iRow, s_value));
                                table1.TableModel.Rows[i].Cells[3].ForeColor = System.Drawing.Color.Red;
                            }
                        }
                    }
                    //检查本次读入的数据是否存在，存在则不能导入
                    System.Data.DataRow[] drss = dt.Select("user_id='" + s_value.Replace("'", "''") + "'");
                    // Because dt contains the current row too, a count of 2 or more means a
                    // duplicate. If 1-1-101 appears twice, both rows are flagged, each reporting a
                    // count of 2.
                    if (drss != null)
                    {
                        if (drss.Length >= 2)
                        {
                            errmsgadd(user_id, "房间编号", string.Format("行号{0},房间编号:{1} 表格中被填写{2}次,不能重复导入", iRow, s_value,drss.Length));
                            table1.TableModel.Rows[i].Cells[3].ForeColor = System.Drawing.Color.Red;
                        }
                    }
                }
                //客户名称可以不填写
                if (table1.TableModel.Rows[i].Cells[4].Text != "" )
                {
                    // The customer name may be empty, which saves the room with no customer. A
                    // name longer than 100 by Basicfs.getstrlen is flagged.
                    s_value = table1.TableModel.Rows[i].Cells[4].Text;
                    imaxlen = 100;
                    if(Basicfs.getstrlen(s_value) > imaxlen )
                    {
                        errmsgadd(user_id,"客户名称",string.Format("行号{0},客户名称:{1} 填写错误,内容超过最大许可长度{2}", iRow,s_value,imaxlen));
                        table1.TableModel.Rows[i].Cells[4].ForeColor = System.Drawing.Color.Red;
                    }
                }
                //建筑面积必须填写，然后需要数字合法
                if (table1.TableModel.Rows[i].Cells[5].Text == "")
                {
                    // An empty build area produces two messages, because decimal.Parse of an empty
                    // string also throws at 984.
                    errmsgadd(user_id,"建筑面积",string.Format("行号{0},建筑面积没有填写", iRow));
                    table1.TableModel.Rows[i].Cells[5].ForeColor = System.Drawing.Color.Red;
                }
                // decimal.Parse uses the current culture, so the separator must match the culture.
                // The readers write the value with format "0.00", which also follows the culture.
                try
                {
                    decimal.Parse(table1.TableModel.Rows[i].Cells[5].Text);
                }
                catch
                {
                    errmsgadd(user_id,"建筑面积",string.Format("行号{0},建筑面积填写错误,需要填写数字", iRow));
                    table1.TableModel.Rows[i].Cells[5].ForeColor = System.Drawing.Color.Red;
                }
                //套内面积必须填写，然后需要数字合法
                if (table1.TableModel.Rows[i].Cells[6].Text == "")
                {
                    // Inner area follows the same rule as build area: required, and a decimal.
                    // Empty text yields both messages.
                    errmsgadd(user_id,"套内面积",string.Format("行号{0},套内面积没有填写", iRow));
                    table1.TableModel.Rows[i].Cells[6].ForeColor = System.Drawing.Color.Red;
                }
                try
                {
                    decimal.Parse(table1.TableModel.Rows[i].Cells[6].Text);
                }
                catch
                {
                    errmsgadd(user_id,"套内面积",string.Format("行号{0},套内面积填写错误,需要填写数字", iRow));
                    table1.TableModel.Rows[i].Cells[6].ForeColor = System.Drawing.Color.Red;
                }
                //联系电话可以不填写
                if (table1.TableModel.Rows[i].Cells[7].Text != "" )
                {
                    // Optional text fields are checked only for length. The limits are telephone
                    // 50, mobile 100, customer type 100, ID number 50, room status 20, room type
                    // 20, unit 20 and note 100.
                    s_value = table1.TableModel.Rows[i].Cells[7].Text;
                    imaxlen = 50;
                    if(Basicfs.getstrlen(s_value) > imaxlen )
                    {
                        errmsgadd(user_id,"联系电话",string.Format("行号{0},联系电话:{1} 填写错误,内容超过最大许可长度{2}", iRow,s_value,imaxlen));
                        table1.TableModel.Rows[i].Cells[7].ForeColor = System.Drawing.Color.Red;
                    }
                }
                //手机可以不填写
                if (table1.TableModel.Rows[i].Cells[8].Text != "" )
                {
                    s_value = table1.TableModel.Rows[i].Cells[8].Text;
                    imaxlen = 100;
                    if(Basicfs.getstrlen(s_value) > imaxlen )
                    {
                        errmsgadd(user_id,"手机",string.Format("行号{0},手机:{1} 填写错误,内容超过最大许可长度{2}", iRow,s_value,imaxlen));
                        table1.TableModel.Rows[i].Cells[8].ForeColor = System.Drawing.Color.Red;
                    }
                }
                //客户类别可以不填写
                if (table1.TableModel.Rows[i].Cells[9].Text != "")
                {
                    s_value = table1.TableModel.Rows[i].Cells[9].Text;
                    imaxlen = 100;
                    if(Basicfs.getstrlen(s_value) > imaxlen )
                    {
                        errmsgadd(user_id,"客户类别",string.Format("行号{0},客户类别:{1} 填写错误,内容超过最大许可长度{2}", iRow,s_value,imaxlen));
                        table1.TableModel.Rows[i].Cells[9].ForeColor = System.Drawing.Color.Red;
                    }
                }
                //身份证号可以不填写
                if (table1.TableModel.Rows[i].Cells[10].Text != "")
                {
                    s_value = table1.TableModel.Rows[i].Cells[10].Text;
                    imaxlen = 50;
                    if(Basicfs.getstrlen(s_value) > imaxlen )
                    {
                        errmsgadd(user_id,"身份证号",string.Format("行号{0},身份证号:{1} 填写错误,内容超过最大许可长度{2}", iRow,s_value,imaxlen));
                        table1.TableModel.Rows[i].Cells[10].ForeColor = System.Drawing.Color.Red;
                    }
                }
                //交房日期可以不填写
                if (table1.TableModel.Rows[i].Cells[11].Text != "")
                {
                    // The four date columns may be empty. Non-empty text must pass
                    // Basicfs.checkdata_isvalid_date_ys.
                    if (!Basicfs.checkdata_isvalid_date_ys(table1.TableModel.Rows[i].Cells[11].Text))
                    {
                        errmsgadd(user_id,"交房日期",string.Format("行号{0},交房日期填写错误", iRow));
                        table1.TableModel.Rows[i].Cells[11].ForeColor = System.Drawing.Color.Red;
                    }
                }
                //装修日期可以不填写
                if (table1.TableModel.Rows[i].Cells[12].Text != "" )
                {
                    if (!Basicfs.checkdata_isvalid_date_ys(table1.TableModel.Rows[i].Cells[12].Text))
                    {
                        errmsgadd(user_id,"装修日期",string.Format("行号{0},装修日期填写错误", iRow));
                        table1.TableModel.Rows[i].Cells[12].ForeColor = System.Drawing.Color.Red;
                    }
                }
                //入住起始日期
                if (table1.TableModel.Rows[i].Cells[13].Text != "")
                {
                    if (!Basicfs.checkdata_isvalid_date_ys(table1.TableModel.Rows[i].Cells[13].Text))
                    {
                        errmsgadd(user_id,"入住起始日期",string.Format("行号{0},入住起始日期填写错误", iRow));
                        table1.TableModel.Rows[i].Cells[13].ForeColor = System.Drawing.Color.Red;
                    }
                }
                //入住结束日期
                if (table1.TableModel.Rows[i].Cells[14].Text != "")
                {
                    if (!Basicfs.checkdata_isvalid_date_ys(table1.TableModel.Rows[i].Cells[14].Text))
                    {
                        errmsgadd(user_id,"入住结束日期",string.Format("行号{0},入住结束日期填写错误", iRow));
                        table1.TableModel.Rows[i].Cells[14].ForeColor = System.Drawing.Color.Red;
                    }
                }
                //租赁状态可以不填写
                if (table1.TableModel.Rows[i].Cells[15].Text != "" )
                {
                    // Lease status must be empty, 是 or 否. Text imports have already blanked other
                    // values through getzlstring, so this mainly catches spreadsheet imports and
                    // manual edits.
                    if (table1.TableModel.Rows[i].Cells[15].Text == "是" || table1.TableModel.Rows[i].Cells[15].Text == "否")
                    {
                    }
                    else
                    {
                        errmsgadd(user_id,"租赁状态",string.Format("行号{0},租赁状态:{1} 填写错误,可以不填写或者填写是或否", iRow,table1.TableModel.Rows[i].Cells[15].Text));
                        table1.TableModel.Rows[i].Cells[15].ForeColor = System.Drawing.Color.Red;
                    }
                }
                //房间状态可以不填写
                if (table1.TableModel.Rows[i].Cells[16].Text != "" )
                {
                    s_value = table1.TableModel.Rows[i].Cells[16].Text;
                    imaxlen = 20;
                    if(Basicfs.getstrlen(s_value) > imaxlen )
                    {
                        errmsgadd(user_id,"房间状态",string.Format("行号{0},房间状态:{1} 填写错误,内容超过最大许可长度{2}", iRow,s_value,imaxlen));
                        table1.TableModel.Rows[i].Cells[16].ForeColor = System.Drawing.Color.Red;
                    }
                }
                //房间类型可以不填写
                if (table1.TableModel.Rows[i].Cells[17].Text != "" )
                {
                    s_value = table1.TableModel.Rows[i].Cells[17].Text;
                    imaxlen = 20;
                    if(Basicfs.getstrlen(s_value) > imaxlen )
                    {
                        errmsgadd(user_id,"房间类型",string.Format("行号{0},房间类型:{1} 填写错误,内容超过最大许可长度{2}", iRow,s_value,imaxlen));
                        table1.TableModel.Rows[i].Cells[17].ForeColor = System.Drawing.Color.Red;
                    }
                }
                //楼层号必须填写
                if (table1.TableModel.Rows[i].Cells[18].Text == "" )
                {
                    // Floor count (cell 18) is required. Spreadsheet imports keep the raw cell
                    // text, so an empty cell is flagged here, while the text reader would have
                    // turned it into "01".
                    errmsgadd(user_id,"楼层数",string.Format("行号{0},楼层数没有填写", iRow));
                    table1.TableModel.Rows[i].Cells[18].ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    string s_flooeid = table1.TableModel.Rows[i].Cells[18].Text;
                    try
                    {
                        // Any text int.Parse accepts passes, including "-1" or "0".
                        int.Parse(s_flooeid);
                    }
                    catch
                    {
                        // The only non-numeric floors accepted are exactly B1 to B10. "B11" and
                        // lower-case "b1" are flagged.
                        if(s_flooeid == "B1" || s_flooeid == "B2" || s_flooeid == "B3" || s_flooeid == "B4" || s_flooeid == "B5" || s_flooeid == "B6" || s_flooeid == "B7" || s_flooeid == "B8" || s_flooeid == "B9" || s_flooeid == "B10")
                        {
                        }
                        else
                        {
                            errmsgadd(user_id,"楼层数",string.Format("行号{0},楼层数应该填写有效的数字", iRow));
				            table1.TableModel.Rows[i].Cells[18].ForeColor = System.Drawing.Color.Red;
                        }
                    }
                }
                //单元号
                if (table1.TableModel.Rows[i].Cells[19].Text != "" )
                {
                    s_value = table1.TableModel.Rows[i].Cells[19].Text;
                    imaxlen = 20;
                    if(Basicfs.getstrlen(s_value) > imaxlen )
                    {
                        errmsgadd(user_id,"单元号",string.Format("行号{0},单元号:{1} 填写错误,内容超过最大许可长度{2}", iRow,s_value,imaxlen));
                        table1.TableModel.Rows[i].Cells[19].ForeColor = System.Drawing.Color.Red;
                    }
                }
                //备注
                if (table1.TableModel.Rows[i].Cells[20].Text != "" )
                {
                    s_value = table1.TableModel.Rows[i].Cells[20].Text;
                    imaxlen = 100;
                    if(Basicfs.getstrlen(s_value) > imaxlen )
                    {
                        errmsgadd(user_id,"备注",string.Format("行号{0},备注:{1} 填写错误,内容超过最大许可长度{2}", iRow,s_value,imaxlen));
                        table1.TableModel.Rows[i].Cells[20].ForeColor = System.Drawing.Color.Red;
                    }
                }
            }
            // Every row and field is checked before this point, so all problems are reported
            // together. The result is true only when no message was added.
            if (dtmsgtable.Rows.Count > 0)
            {
                return false;
            }
            return true;
        }
        //检查数据的合法性
        private bool check_user_dataisvalid(ref string sMsg)
        {
            // Stop-at-first-error check that reports through a single message box. An empty or
            // missing grid returns false with no message.
            if (this.table1.TableModel == null)
            {
                return false;
            }
            if (this.table1.TableModel.Rows.Count < 1)
            {
                return false;
            }
            string sErr = "";
            // When the loop breaks, iRow still holds the 1-based position of the failing row, and
            // 1301 uses it to colour that row.
            int iRow = 0;
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                iRow = i + 1;
                if (table1.TableModel.Rows[i].Cells[2].Text == "")
                {
                    sErr = "参数错误:第" + iRow.ToString() + "行房间顺序号没有填写,请检查!";
                    // A break inside the catch blocks further down also leaves the for loop, so
                    // the first bad field on the first bad row ends the scan.
                    break;
                }
                if (table1.TableModel.Rows[i].Cells[3].Text == "")
                {
                    sErr = "参数错误:第" + iRow.ToString() + "行房间编号没有填写,请检查!";
                    break;
                }
                if (table1.TableModel.Rows[i].Cells[5].Text == "")
                {
                    sErr = "参数错误:第" + iRow.ToString() + "行建筑面积没有填写,请检查!";
                    break;
                }
                try
                {
                    decimal.Parse(table1.TableModel.Rows[i].Cells[5].Text);
                }
                catch
                {
                    sErr = "参数错误:第" + iRow.ToString() + "行建筑面积填写错误,请检查!";
                    break;
                }
                if (table1.TableModel.Rows[i].Cells[6].Text == "")
                {
                    sErr = "参数错误:第" + iRow.ToString() + "行套内面积没有填写,请检查!";
                    break;
                }
                try
                {
                    decimal.Parse(table1.TableModel.Rows[i].Cells[6].Text);
                }
                catch
                {
                    sErr = "参数错误:第" + iRow.ToString() + "行套内面积填写错误,请检查!";
                    break;
                }
                if (table1.TableModel.Rows[i].Cells[11].Text != "")
                {
                    if (!commonclass.checkdata_isvalid_date(table1.TableModel.Rows[i].Cells[11].Text))
                    {
                        sErr = "参数错误:第" + iRow.ToString() + "行交房日期填写错误,请检查!";
                        break;
                    }
                }
                if (table1.TableModel.Rows[i].Cells[12].Text != "")
                {
                    if (!Basicfs.checkdata_isvalid_date_ys(table1.TableModel.Rows[i].Cells[12].Text))
                    {
                        sErr = "参数错误:第" + iRow.ToString() + "行装修日期填写错误!";
                        break;
                    }
                }
                if (table1.TableModel.Rows[i].Cells[13].Text != "")
                {
                    if (!Basicfs.checkdata_isvalid_date_ys(table1.TableModel.Rows[i].Cells[13].Text))
                    {
                        sErr = "参数错误:第" + iRow.ToString() + "行入住起始日期填写错误!";
                        break;
                    }
                }
                if (table1.TableModel.Rows[i].Cells[14].Text != "")
                {
                    if (!Basicfs.checkdata_isvalid_date_ys(table1.TableModel.Rows[i].Cells[14].Text))
                    {
                        sErr = "参数错误:第" + iRow.ToString() + "行入住结束日期填写错误!";
                        break;
                    }
                }
                if (table1.TableModel.Rows[i].Cells[15].Text != "")
                {
                    if (table1.TableModel.Rows[i].Cells[15].Text == "是" || table1.TableModel.Rows[i].Cells[15].Text == "否")
                    {
                    }
                    else
                    {
                        sErr = "参数错误:第" + iRow.ToString() + "行租赁状态填写错误,请检查!";
                        break;
                    }
                }
                if (table1.TableModel.Rows[i].Cells[18].Text == "")
                {
                    sErr = "参数错误:第" + iRow.ToString() + "行楼层号没有填写,请检查!";
                    break;
                }
                else
                {
                    string s_flooeid = table1.TableModel.Rows[i].Cells[18].Text;
                    try
                    {
                        int.Parse(s_flooeid);
                    }
                    catch
                    {
                        if (s_flooeid == "B1" || s_flooeid == "B2" || s_flooeid == "B3" || s_flooeid == "B4" || s_flooeid == "B5" || s_flooeid == "B6" || s_flooeid == "B7" || s_flooeid == "B8" || s_flooeid == "B9" || s_flooeid == "B10")
                        {
                        }
                        else
                        {
                            sErr = "参数错误:第" + iRow.ToString() + "行楼层号填写错误,请检查!";
                            break;
                        }
                    }
                }
            }
            // An empty sErr means every row passed, and the grid is left untouched.
            if (sErr == "")
            {
                return true;
            }
            // iRow - 1 converts back to a 0-based index. For example, a failure on the third row
            // gives iRow 3 and colours Rows[2].
            table1.TableModel.Rows[iRow - 1].ForeColor = System.Drawing.Color.Tomato;
            System.Windows.Forms.MessageBox.Show(sErr, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            return false;
        }
        //判断用户数量是否越界
        private bool check_user_isoverload(ref string sMsg)
        {
            //加上已经存在的
            int iNewSave = 0;
            // Returns true when the import would exceed the room limit, with the reason in sMsg.
            // Every grid row counts, including rows the save loop would skip because they already
            // exist.
            try
            {
                // A null TableModel throws here and is treated as zero new rows.
                iNewSave = this.table1.TableModel.Rows.Count;
            }
            catch
            {
                iNewSave = 0;
            }
            // The branch commented as the network edition applies when AppStart.IsASA is false. A
            // dongle status of HasDogOK uses AppStart.srvinfo.srv_info.room_max, and any other
            // status uses AppStart.room_max_nodog.
            if (!AppStart.IsASA)
            {
                //网络版
                if (AppStart.dogsocketstatus == SysDogSocketStatus.HasDogOK)
                {
                    //授权
                    if (iNewSave + this.get_user_totals() > AppStart.srvinfo.srv_info.room_max)
                    {
                        // The comparison is strict. With a limit of 100 and 95 stored rooms, 5
                        // grid rows total exactly 100 and pass, while 6 total 101 and are blocked.
                        sMsg = "网络版房间数不能超过最大授权许可数" + AppStart.srvinfo.srv_info.room_max.ToString();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    //未授权
                    if (iNewSave + this.get_user_totals() > AppStart.room_max_nodog)
                    {
                        // With no dongle, the lower AppStart.room_max_nodog cap applies to the
                        // same sum of grid rows and stored rows.
                        sMsg = "网络版未授权状态下房间数不能超过最大许可数" + AppStart.room_max_nodog.ToString();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                //单机版
                if (AppStart.sysRegstatus)
                {
                    // The standalone branch (IsASA true) has no limit once AppStart.sysRegstatus
                    // is set.
                    return false;
                }
                else
                {
                    //未授权
                    if (iNewSave + this.get_user_totals() > AppStart.room_max_nodog)
                    {
                        // Unregistered standalone use is capped at room_max_nodog, counting grid
                        // rows plus stored rows.
                        sMsg = "单机版未授权状态下房间数不能超过最大许可数" + AppStart.room_max_nodog.ToString();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether the stored room count alone already exceeds room_max_nodog. This applies
        /// only when IsASA is true and sysRegstatus is false, and every other case returns false.
        /// </summary>
        private bool is_usercount_overload()
        {
            if (!AppStart.IsASA)
                return false;
            if (AppStart.sysRegstatus)
                return false;
            try
            {
                System.Data.DataSet ds = new System.Data.DataSet();
                // Any failure, or a query result other than exactly one row, is treated as not
                // over the limit.
                if (AppStart.DataResp.Readdata("select count(*) from wg_userinit", ref ds) == 1)
                {
                    // Strict comparison: a stored count equal to room_max_nodog is still within
                    // the limit.
                    if (int.Parse(ds.Tables[0].Rows[0][0].ToString()) > AppStart.room_max_nodog)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        
        /// <summary>
        /// Empties the grid. The Save and Delete enabled states are left as they were.
        /// </summary>
        private void BN_ClearTable_Click(object sender, EventArgs e)
        {
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Asks for a save location with a suggested template file name. An empty result means
            // the user cancelled.
            string fullname = Basicfs.GetSavePathName("房间客户导入模板.xls");
            if (fullname == "")
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();
            // Writes the import template. The 19 columns are in the same order the readers expect,
            // matching grid cells 2 to 20, and getprinttable2 supplies the sample rows.
            bool result = DataToXSL.CreateXLS_notitle(new ExeclColumn[]{
                      new ExeclColumn("房间顺序号", 20, 1)                    
                    , new ExeclColumn("房间编号", 10, 1)
                    , new ExeclColumn("业主(租户)名称", 25, 0)
                    , new ExeclColumn("建筑面积", 10, 2)
                    , new ExeclColumn("套内面积", 10, 2)
                    , new ExeclColumn("联系电话", 20, 1)
                    , new ExeclColumn("手机", 20, 1)
                    , new ExeclColumn("客户类别", 20, 1)
                    , new ExeclColumn("身份证号", 20, 1)
                    , new ExeclColumn("交房日期", 15, 1)
                    , new ExeclColumn("装修日期", 15, 1)
                    , new ExeclColumn("入住起始日期", 15, 1)
                    , new ExeclColumn("入住结束日期", 15, 1)
                    , new ExeclColumn("租赁状态", 10, 1)
                    , new ExeclColumn("房间状态", 10, 1)
                    , new ExeclColumn("房间类型", 10, 1)
                    , new ExeclColumn("楼层", 10, 1)
                    , new ExeclColumn("单元号", 10, 1)       
                    , new ExeclColumn("备注", 20, 1)
                }, getprinttable2(), fullname, true);
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
            if (result)
            {
                AddMsg("导出成功!");
                MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                AddMsg("导出失败!");
                MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds the template data as a DataTable named Sheet1, matching the sheet name both Excel
        /// readers open. It has 19 string columns in import order.
        /// </summary>
        private System.Data.DataTable getprinttable2()
        {
            // All columns are strings, so sample values such as area 90.14 are written as text.
            System.Data.DataTable dt = new System.Data.DataTable("Sheet1");
            dt.Columns.Add(new System.Data.DataColumn("RowIndex", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("user_id", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("user_name", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("build_eara", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("build_ineara", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("user_tel", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("user_mobile", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("wglx_id", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("user_sfzno", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("fee_jfdate", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("fee_zxdate", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("fee_ksdate", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("fee_jsdate", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("zl_status", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("user_status", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("house_usage", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("floor_id", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("house_dyh", System.Type.GetType("System.String")));
            dt.Columns.Add(new System.Data.DataColumn("user_note", System.Type.GetType("System.String")));
            // Sample rows show the expected formats: a five-digit order number such as 10001,
            // areas with two decimals, 否 for lease status, a numeric floor and a unit label.
            dt.Rows.Add(new string[] { "10001", "1-1-101", "张三", "90.14", "88.67", "", "", "", "", "", "", "2014-01-01", "", "否", "", "居住", "1", "一单元", "" });
            dt.Rows.Add(new string[] { "10002", "1-1-102", "赵四", "98.45", "70.67", "", "", "", "", "", "", "2014-01-01", "", "否", "", "居住", "1", "一单元", "" });
            dt.Rows.Add(new string[] { "10003", "1-1-103", "孙五", "80.75", "72.55", "", "", "", "", "", "", "2014-01-01", "", "否", "", "居住", "1", "一单元", "" });
            dt.Rows.Add(new string[] { "10004", "1-1-104", "周六", "82.51", "72.55", "", "", "", "", "", "", "2014-01-01", "", "否", "", "居住", "1", "一单元", "" });
            dt.Rows.Add(new string[] { "10005", "1-1-105", "郑七", "121.25", "108.12", "", "", "", "", "", "", "2014-01-01", "", "否", "", "居住", "1", "一单元", "" });
            dt.Rows.Add(new string[] { "10006", "1-1-106", "冯八", "120.45", "112.89", "", "", "", "", "", "", "2014-01-01", "", "否", "", "居住", "1", "一单元", "" });
            dt.Rows.Add(new string[] { "10007", "1-1-108", "陈九", "125.08", "113.25", "", "", "", "", "", "", "2014-01-01", "", "否", "", "居住", "1", "一单元", "" });
            dt.Rows.Add(new string[] { "10008", "1-2-101", "褚十", "125.08", "113.25", "", "", "", "", "", "", "2014-01-01", "", "否", "", "居住", "1", "一单元", "" });
            dt.Rows.Add(new string[] { "10009", "1-2-102", "卫一", "125.08", "113.25", "", "", "", "", "", "", "2014-01-01", "", "否", "", "居住", "1", "一单元", "" });
            dt.Rows.Add(new string[] { "10010", "1-2-103", "蒋二", "125.08", "113.25", "", "", "", "", "", "", "2014-01-01", "", "否", "", "居住", "1", "一单元", "" });
            // The 500 blank rows have an empty room number, so read_dataset and read_default skip
            // them instead of failing.
            for (int i = 0; i < 500; i++)
            {
                dt.Rows.Add(new string[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" });
            }
            return dt;
        }

        /// <summary>
        /// Opens the help page in the default handler unless AppStart.is_oem is set. Any launch
        /// failure is ignored.
        /// </summary>
        private void BN_Help_Click(object sender, EventArgs e)
        {
            if (AppStart.is_oem)
                return;
            try
            {
                System.Diagnostics.Process.Start("http://help.vendor.example/help/thread-225-1-1.aspx");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Standard designer disposal: the components container is released when disposing, then
        /// the base form's Dispose runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: a toolbar with the import, delete, clear, select, save, help and close
        /// buttons, the grid, the building drop-down, the template link and a note panel. Delete
        /// and Save start disabled, and the grid's sort and checkbox events are wired to
        /// renumbering and Delete enabling.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUserFromExcel));
            this.table1 = new XPTable.Models.Table();
            this.label1 = new System.Windows.Forms.Label();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Import = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ClearTable = new DevComponents.DotNetBar.ButtonItem();
            this.BN_SelectAll = new DevComponents.DotNetBar.ButtonItem();
            this.BN_unSelectAll = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Save = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_close = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.t_select_buildid = new DropDownTreeView();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.Location = new System.Drawing.Point(5, 101);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(663, 183);
            this.table1.TabIndex = 10;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.table1_CellCheckChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "选择楼宇";
            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar3.DockLine = 1;
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_Import,
            this.BN_Delete,
            this.BN_ClearTable,
            this.BN_SelectAll,
            this.BN_unSelectAll,
            this.BN_Save,
            this.BN_Help,
            this.tsb_close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(673, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 44;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_Import
            // 
            this.BN_Import.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Import.Image = BrasaTro.Properties.Resources.sys_restore;
            this.BN_Import.ImagePaddingHorizontal = 8;
            this.BN_Import.Name = "BN_Import";
            this.BN_Import.Text = "导入兼容文件";
            this.BN_Import.Click += new System.EventHandler(this.BN_Import_Click);
            // 
            // BN_Delete
            // 
            this.BN_Delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Delete.Enabled = false;
            this.BN_Delete.Image = BrasaTro.Properties.Resources.rec_del;
            this.BN_Delete.ImagePaddingHorizontal = 8;
            this.BN_Delete.Name = "BN_Delete";
            this.BN_Delete.Text = "删除选择行";
            this.BN_Delete.Click += new System.EventHandler(this.BN_Delete_Click);
            // 
            // BN_ClearTable
            // 
            this.BN_ClearTable.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_ClearTable.Image = BrasaTro.Properties.Resources.rec_clear;
            this.BN_ClearTable.ImagePaddingHorizontal = 8;
            this.BN_ClearTable.Name = "BN_ClearTable";
            this.BN_ClearTable.Text = "清除表格";
            this.BN_ClearTable.Click += new System.EventHandler(this.BN_ClearTable_Click);
            // 
            // BN_SelectAll
            // 
            this.BN_SelectAll.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_SelectAll.Image = BrasaTro.Properties.Resources.rec_selectall;
            this.BN_SelectAll.ImagePaddingHorizontal = 8;
            this.BN_SelectAll.Name = "BN_SelectAll";
            this.BN_SelectAll.Text = "全选";
            this.BN_SelectAll.Click += new System.EventHandler(this.BN_SelectAll_Click);
            // 
            // BN_unSelectAll
            // 
            this.BN_unSelectAll.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_unSelectAll.Image = BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_unSelectAll.ImagePaddingHorizontal = 8;
            this.BN_unSelectAll.Name = "BN_unSelectAll";
            this.BN_unSelectAll.Text = "反选";
            this.BN_unSelectAll.Click += new System.EventHandler(this.BN_unSelectAll_Click);
            // 
            // BN_Save
            // 
            this.BN_Save.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Save.Enabled = false;
            this.BN_Save.Image = BrasaTro.Properties.Resources.rec_save;
            this.BN_Save.ImagePaddingHorizontal = 8;
            this.BN_Save.Name = "BN_Save";
            this.BN_Save.Text = "保存房间资料";
            this.BN_Save.Click += new System.EventHandler(this.BN_Save_Click);
            // 
            // BN_Help
            // 
            this.BN_Help.BeginGroup = true;
            this.BN_Help.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Help.Image = ((System.Drawing.Image)(resources.GetObject("BN_Help.Image")));
            this.BN_Help.ImagePaddingHorizontal = 8;
            this.BN_Help.Name = "BN_Help";
            this.BN_Help.Text = "帮助";
            this.BN_Help.Click += new System.EventHandler(this.BN_Help_Click);
            // 
            // tsb_close
            // 
            this.tsb_close.BeginGroup = true;
            this.tsb_close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_close.GlobalName = "bPrint";
            this.tsb_close.Image = ((System.Drawing.Image)(resources.GetObject("tsb_close.Image")));
            this.tsb_close.ImagePaddingHorizontal = 8;
            this.tsb_close.Name = "tsb_close";
            this.tsb_close.Text = "关闭";
            this.tsb_close.Click += new System.EventHandler(this.tsb_close_Click);
            // 
            // buttonItem1
            // 
            this.buttonItem1.ImagePaddingHorizontal = 8;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "选择选择行";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(117, 37);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(95, 12);
            this.linkLabel1.TabIndex = 45;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "下载模版文件>>>";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX9.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX9.Location = new System.Drawing.Point(5, 31);
            this.labelX9.Name = "labelX9";
            this.labelX9.SingleLineColor = System.Drawing.Color.Transparent;
            this.labelX9.Size = new System.Drawing.Size(82, 23);
            this.labelX9.TabIndex = 75;
            this.labelX9.Text = "导入选项:";
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(5, 291);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(663, 49);
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 76;
            // 
            // labelX5
            // 
            this.labelX5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(13, 7);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(636, 32);
            this.labelX5.TabIndex = 2;
            this.labelX5.Text = "说明:1.客户名称[业主(住户)名称]为空时,收费对象为无 2.当客户名称有效,租赁状态为<是>时,表示该房间收费服务对象为租户,租户信息有效;为<否>时表示该房间的收费服务对象为业主,业主信息有效 3.成功导入系统,系统以房间顺序号的次序显示房间信息 4.如果电子表格文件不能识别,可以把表格文件另存为(Unicode 文本).txt后再导入";
            this.labelX5.WordWrap = true;
            // 
            // t_select_buildid
            // 
            this.t_select_buildid.Imagelist = null;
            this.t_select_buildid.Location = new System.Drawing.Point(66, 60);
            this.t_select_buildid.Name = "t_select_buildid";
            this.t_select_buildid.SelectedNode = null;
            this.t_select_buildid.Size = new System.Drawing.Size(146, 21);
            this.t_select_buildid.TabIndex = 0;
            this.t_select_buildid.TextReadOnly = true;
            // 
            // frmUserFromExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(673, 345);
            this.Controls.Add(this.labelX9);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.t_select_buildid);
            this.Controls.Add(this.bar3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.table1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmUserFromExcel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "导入房间资料";
            this.Load += new System.EventHandler(this.frmUserFromExcel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
