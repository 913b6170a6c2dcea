/*
 * Imports already-collected fee payments from a filled-in template into the fee database. The user
 * downloads an Excel template (linkLabel1_LinkClicked builds it from getprinttable2), fills it in
 * and imports it; BN_Import_JQ_Click picks a reader by file extension, and each reader clears and
 * refills table1, a 22-column grid whose column 1 holds the selection checkbox, while read_txtcsv
 * also writes validation problems into dtShowMsg. Saving runs set_fsid, which stamps record
 * serials into column 21, then execrecs, which copies checked rows into feedtmx, groups them into
 * feedtfph by the payment serial in column 20, writes each group through savefphs in its own ODBC
 * transaction and removes saved rows from the grid. Grid column positions are shared by the
 * readers, execrecs and delfsidkey, so they must change together.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;
using System.IO;
using Microsoft.Win32;
using System.Management;

namespace BrasaTro
{
    public partial class frmysdr : DevComponents.DotNetBar.Office2007Form
    {

        /// <summary>
        /// Validation messages from a text import, one row per problem holding room id, room name
        /// and message text; shown through AppStart.fsApp.ShowMsgWnd and cleared at the start of
        /// every import, and its row count decides whether saving is enabled.
        /// </summary>
        private System.Data.DataTable dtShowMsg = null;
        /// <summary>
        /// Payment header rows built by execrecs, one per group of records sharing a payment
        /// serial; FS_ID_BS holds the comma-joined record serials of the group so they can be
        /// removed from the grid after saving.
        /// </summary>
        private System.Data.DataTable feedtfph = null;
        /// <summary>
        /// Detail rows built by execrecs, one per checked grid row; CALC_STATUS goes from "0" to
        /// "1" once the row has been placed in a payment group.
        /// </summary>
        private System.Data.DataTable feedtmx = null;

        public frmysdr()
        {
            InitializeComponent();
            // Sizes the form to the working area of the screen it is on; frmysdr_Load then
            // maximizes it once it is shown.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            // Loads the cities the current login may access into AppStart; read_txtcsv splices
            // this value straight into its room query, so it has to be set before any import runs.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            // The grid, the two work tables and the message table are all created here, before the
            // form can be shown, because every button handler and reader assumes they already
            // exist.
            InitDataGridView();
            initdatatable();
            BuildMsgTable();
        }

        private void frmysdr_Load(object sender, EventArgs e)
        {
            // Maximizing happens on Load rather than in the constructor, after the handle exists;
            // the explicit size set in the constructor is what the form restores to.
            this.WindowState = FormWindowState.Maximized;
        }

        private void BuildMsgTable()
        {
            // The column names are positional only; formatmsg fills them in the order room id,
            // room name, message, and the message window receives the table as it is.
            dtShowMsg = new DataTable("dtShowMsg");
            dtShowMsg.Columns.Add("0_col", typeof(string));
            dtShowMsg.Columns.Add("1_col", typeof(string));
            dtShowMsg.Columns.Add("2_col", typeof(string));
        }

        private void formatmsg(string suser_id, string suser_name, string s_add_msg)
        {
            // Appends one validation message. Callers also raise their own per-line error counter
            // for colouring the row, but only the row count of dtShowMsg is used by
            // BN_Import_JQ_Click to decide whether saving may be enabled.
            DataRow dr = dtShowMsg.NewRow();
            dr["0_col"] = suser_id;
            dr["1_col"] = suser_name;
            dr["2_col"] = s_add_msg;
            dtShowMsg.Rows.Add(dr);
        }

        private void BN_Help_Click(object sender, EventArgs e)
        {
            // When AppStart.is_oem is set the help button does nothing.
            if (AppStart.is_oem)
            {
                return;
            }
            // The help page is opened through the shell; any failure to start it is swallowed so
            // the form keeps working.
            try 
            {
                System.Diagnostics.Process.Start(@"http://www.help.example/help/sfgl/thread-265-1-1.aspx");
            }
            catch
            {
            }
        }

        private void tsb_close_Click(object sender, EventArgs e)
        {
            // Closing discards any imported rows that were not saved; nothing is written on close.
            this.Close();
        }

        private void AddMsg(string sMsg)
        {
            // Status text goes to the main application window rather than to a control on this
            // form.
            AppStart.fsApp.ShowMsg(sMsg);
        }

        private void InitDataGridView()
        {
            // BeginUpdate/EndUpdate wrap the column setup so the grid repaints once at the end.
            table1.BeginUpdate();
            // Defines 22 columns whose positions the rest of the form relies on: 0 running number,
            // 1 selection checkbox, 2 room id, 3 fee item number, 4 fee item name, 5 and 6 billing
            // start and end dates, 7 to 15 readings, quantity, multiplier, price and the amount
            // columns, 16 payment method, 17 note, 18 payment time, 19 payer, 20 payment serial,
            // 21 record serial. Two widths come from saved settings with 100 and 160 as defaults.
            table1.ColumnModel = new XPTable.Models.ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号", 40, (int)DataType.Txt, false, true, false),
                commonclass.getCheckBoxColumn("选择", 40, (int)DataType.Txt, true, true, true, "", MinimumSelection.MinimumOne),
                commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth", 100), (int)DataType.Txt, false, true, true),
                commonclass.getTextcolumn("收费项目", 70, (int)DataType.Txt, false, false, true),
                commonclass.getTextcolumn("收费项目", AppStart.getwidthconfig("frmfeeitem_feename_colwidth", 160), (int)DataType.Txt, false, true, true),
                commonclass.getTextcolumn("计费起始日期", 100, (int)DataType.Txt, false, true, true),
                commonclass.getTextcolumn("计费截止日期", 100, (int)DataType.Txt, false, true, true),
                commonclass.getTextcolumn("起数", 70, (int)DataType.Int, false, true, true),
                commonclass.getTextcolumn("止数", 70, (int)DataType.Int, false, true, true),
                commonclass.getTextcolumn("数量", 70, (int)DataType.Int, false, true, true),
                commonclass.getTextcolumn("倍率", 70, (int)DataType.Int, false, true, true),
                commonclass.getTextcolumn("单价", 70, (int)DataType.Int, false, true, true),
                commonclass.getTextcolumn("应收金额", 80, (int)DataType.Int, false, true, true),
                commonclass.getTextcolumn("滞纳金", 80, (int)DataType.Int, false, true, true),
                commonclass.getTextcolumn("优惠金额", 80, (int)DataType.Int, false, true, true),
                commonclass.getTextcolumn("实收金额", 80, (int)DataType.Int, false, true, true),
                commonclass.getTextcolumn("收款方式", 100, (int)DataType.Txt, false, true, true),
                commonclass.getTextcolumn("备注", 100, (int)DataType.Txt, false, true, true),
                commonclass.getTextcolumn("收费时间",130, (int)DataType.Txt, false, true, true),
                commonclass.getTextcolumn("收费人", 80, (int)DataType.Txt, false, true, true),
                commonclass.getTextcolumn("收费流水号", 100, (int)DataType.Txt, false, true, true),
                commonclass.getTextcolumn("记录流水号", 100, (int)DataType.Txt, false, false, true)
               });
            table1.HeaderRenderer = new GradientHeaderRenderer();
            // A fresh TableModel starts the grid empty; readers append rows to it and
            // commonclass.ResetTable empties it again.
            table1.TableModel = new TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            // An empty NoItemsText keeps the grid blank instead of showing a placeholder when it
            // has no rows.
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //下载文件到本地
            string sSavePathFileName = Basicfs.GetSavePathName("已收记录导入模板.xls");
            // An empty path means the save dialog was cancelled, so nothing is exported.
            if (sSavePathFileName == "")
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();
            // The 18 template headers are in the same order as the tab-separated fields
            // read_txtcsv expects, s_cells[0] to s_cells[17], so this header list, getprinttable2
            // and that reader must stay aligned whenever a column is added or moved.
            bool bSuccess = DataToXSL.CreateXLS_notitle(new ExeclColumn[] {
                      new ExeclColumn("房间编号", 15, (int)DataType.Txt),
                      new ExeclColumn("收费项目", 15, (int)DataType.Txt),
                      new ExeclColumn("计费开始日期", 15, (int)DataType.Txt),
                      new ExeclColumn("计费截止日期", 15, (int)DataType.Txt),
                      new ExeclColumn("起数", 10, (int)DataType.Int),
                      new ExeclColumn("止数", 10, (int)DataType.Int),
                      new ExeclColumn("数量", 10, (int)DataType.Int),
                      new ExeclColumn("倍率", 10, (int)DataType.Int),
                      new ExeclColumn("价格", 10, (int)DataType.Int),
                      new ExeclColumn("应收金额", 10, (int)DataType.Int),
                      new ExeclColumn("滞纳金", 10, (int)DataType.Int),
                      new ExeclColumn("优惠金额", 10, (int)DataType.Int),
                      new ExeclColumn("实收金额", 10, (int)DataType.Int),
                      new ExeclColumn("收款方式", 10, (int)DataType.Txt),
                      new ExeclColumn("备注", 20, (int)DataType.Txt),
                      new ExeclColumn("收款时间", 15, (int)DataType.Txt),
                      new ExeclColumn("收款人", 15, (int)DataType.Txt),
                      new ExeclColumn("收款流水号", 15, (int)DataType.Txt)
                  }, getprinttable2(), sSavePathFileName, true);

            // The wait indicator and cursor are restored before either message box, so the busy
            // state does not stay behind a modal dialog.
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
            // CreateXLS_notitle reports success as a bool; the result is shown both in the status
            // line and in a message box.
            if (bSuccess)
            {
                AddMsg("导出成功!");
                MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                AddMsg("导出失败!");
                MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private DataTable getprinttable2()
        {
            // The table name Sheet1 matches the sheet name both Excel readers open, so a template
            // saved back as .xls is found by read_default_jq and read_dataset_jq.
            DataTable dt_outfile = new DataTable("Sheet1");
            // Eighteen string columns, one per template header, filled positionally by the string
            // arrays below; all sample values are given as text.
            dt_outfile.Columns.Add(new DataColumn("col00", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col01", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col02", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col03", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col04", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col05", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col06", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col07", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col08", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col09", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col10", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col11", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col12", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col13", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col14", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col15", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col16", System.Type.GetType("System.String")));
            dt_outfile.Columns.Add(new DataColumn("col17", System.Type.GetType("System.String")));
            //模板
            dt_outfile.Rows.Add(new string[]{ 
            "1-1-101",
"物业管理费",
"2015-01-01",
"2015-01-31",
"0.00",
"0.00",
"90.00",
"1.00",
"1.00",
"90.00",
"0.00",
"0.00",
"90.00",
"现金",
"",
"2014-01-01",
"admin",
"000001"
            });
            // Nine sample rows, rooms 1-1-101 to 1-1-109, each with zero readings, late fee and
            // discount, equal due and paid amounts (90.00 and 90.00 in the first), payer admin and
            // its own six-digit payment serial. The payer must exist as a login account to pass
            // read_txtcsv, and because every serial differs, each sample row would be saved as a
            // separate payment.
            dt_outfile.Rows.Add(new string[]{ 
            "1-1-102",
"物业管理费",
"2015-01-01",
"2015-01-31",
"0.00",
"0.00",
"80.00",
"1.00",
"1.00",
"80.00",
"0.00",
"0.00",
"80.00",
"现金",
"",
"2014-01-02",
"admin",
"000002"
            });
            dt_outfile.Rows.Add(new string[]{ 
            "1-1-103",
"物业管理费",
"2015-01-01",
"2015-01-31",
"0.00",
"0.00",
"70.00",
"1.00",
"1.00",
"70.00",
"0.00",
"0.00",
"70.00",
"现金",
"",
"2014-01-03",
"admin",
"000003"
            });
            dt_outfile.Rows.Add(new string[]{ 
            "1-1-104",
"物业管理费",
"2015-01-01",
"2015-01-31",
"0.00",
"0.00",
"60.00",
"1.00",
"1.00",
"60.00",
"0.00",
"0.00",
"60.00",
"现金",
"",
"2014-01-04",
"admin",
"000004"
            });
            dt_outfile.Rows.Add(new string[]{ 
            "1-1-105",
"物业管理费",
"2015-01-01",
"2015-01-31",
"0.00",
"0.00",
"50.00",
"1.00",
"1.00",
"50.00",
"0.00",
"0.00",
"50.00",
"现金",
"",
"2014-01-05",
"admin",
"000005"
            });
            dt_outfile.Rows.Add(new string[]{ 
            "1-1-106",
"物业管理费",
"2015-01-01",
"2015-01-31",
"0.00",
"0.00",
"40.00",
"1.00",
"1.00",
"40.00",
"0.00",
"0.00",
"40.00",
"现金",
"",
"2014-01-06",
"admin",
"000006"
            });
            dt_outfile.Rows.Add(new string[]{ 
            "1-1-107",
"物业管理费",
"2015-01-01",
"2015-01-31",
"0.00",
"0.00",
"55.00",
"1.00",
"1.00",
"55.00",
"0.00",
"0.00",
"55.00",
"现金",
"",
"2014-01-07",
"admin",
"000007"
            });
            dt_outfile.Rows.Add(new string[]{ 
            "1-1-108",
"物业管理费",
"2015-01-01",
"2015-01-31",
"0.00",
"0.00",
"66.00",
"1.00",
"1.00",
"66.00",
"0.00",
"0.00",
"66.00",
"现金",
"",
"2014-01-08",
"admin",
"000008"
            });
            dt_outfile.Rows.Add(new string[]{ 
            "1-1-109",
"物业管理费",
"2015-01-01",
"2015-01-31",
"0.00",
"0.00",
"77.00",
"1.00",
"1.00",
"77.00",
"0.00",
"0.00",
"77.00",
"现金",
"",
"2014-01-09",
"admin",
"000009"
            });
            //预留500行
            for (int i = 0; i < 500; i++)
            {
                // 500 empty rows follow the samples; a line that reaches read_txtcsv with an empty
                // first field is skipped without a message.
                dt_outfile.Rows.Add(new string[]{ 
                            "",
"",
"",
"",
"",
"",
"",
"",
"",
"",
"",
"",
"",
"",
"",
"",
"",
""
            });
            }
            return dt_outfile;
        }

        private string get_xls_name()
        {
            // The filter offers only tab-separated Unicode text; returning an empty string on
            // cancel is the signal BN_Import_JQ_Click checks.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "unicode文本(*.txt)|*.txt";
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return "";
            }
            return openFileDialog.FileName;
        }

        /// <summary>
        /// Toggles the five buttons that act on imported rows as one set; the import button is
        /// handled separately by its own handler.
        /// </summary>
        private void SetEnabled_jq(bool isEnabled)
        {
            BN_SAVE_JQ.Enabled = isEnabled;
            BN_DELETE_JQ.Enabled = isEnabled;
            BN_CLEAR_JQ.Enabled = isEnabled;
            BN_SELECTALL_JQ.Enabled = isEnabled;
            BN_UNSELECTALL_JQ.Enabled = isEnabled;
        }

        /// <summary>
        /// Validates a number by attempting decimal.Parse under the current culture and discarding
        /// the value; null or text such as abc makes the parse throw and the method return false.
        /// Callers replace empty cells with 0.00 before calling, so empty fields never reach this
        /// check.
        /// </summary>
        private bool getdecimal(string svalue)
        {
            try
            {
                decimal.Parse(svalue);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void BN_Import_JQ_Click(object sender, EventArgs e)
        {
            string sfilename = "";
            string serrmsg = "";
            int ret_import = 0;
            // Messages from the previous import are cleared first, because the number of rows in
            // dtShowMsg after reading decides whether saving is enabled.
            dtShowMsg.Rows.Clear();
            sfilename = get_xls_name();
            if (sfilename == "")
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            AppStart.ShowWait();
            // All row buttons and the import button are disabled while reading, since the readers
            // call Application.DoEvents and the user could otherwise click them mid-import.
            SetEnabled_jq(false);
            BN_Import_JQ.Enabled = false;
            AddMsg("正在导入,请稍候...");
            //清空
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            // The extension decides the reader: names ending in xls try the MyXls reader first and
            // fall back to the OLE DB reader when it returns zero or -1, discarding the first
            // reader's error text; any other file is read as tab-separated text.
            if (sfilename.ToLower().EndsWith("xls"))
            {
                ret_import = read_default_jq(sfilename, ref serrmsg);
                if (ret_import < 1) 
                {
                    serrmsg = "";
                    ret_import = read_dataset_jq(sfilename, ref serrmsg);
                }
            }
            else 
            {
                ret_import = read_txtcsv(sfilename, ref serrmsg);
            }
            // The import button is re-enabled on every outcome before the result is handled.
            BN_Import_JQ.Enabled = true;
            // A positive count means rows were loaded; whether they may be saved depends only on
            // dtShowMsg, which only read_txtcsv fills.
            if (ret_import > 0)
            {
                // No validation messages: the row buttons, including save, become usable and the
                // user is told how many rows were recognised.
                if (dtShowMsg.Rows.Count < 1)
                {
                    string sinfo = string.Format("成功识别到{0}行记录,请再点击【保存】按钮保存!", ret_import);
                    AddMsg(sinfo);
                    this.Cursor = Cursors.Arrow;
                    AppStart.HideWait();
                    SetEnabled_jq(true);
                    MessageBox.Show(sinfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Some rows failed validation: the row buttons stay disabled so nothing can be
                    // saved until the file is corrected and imported again, and the message window
                    // lists each problem with its line number.
                    AddMsg("Ready");
                    SetEnabled_jq(false);
                    this.Cursor = Cursors.Arrow;
                    AppStart.HideWait();
                    SetEnabled_jq(false);
                    AppStart.fsApp.ShowMsgWnd("系统消息", dtShowMsg);
                    string sinfo = string.Format("成功识别到{0}行记录,发现有{1}条错误信息,请更正后再重新导入!", ret_import, dtShowMsg.Rows.Count);
                    MessageBox.Show(sinfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
            else
            {
                // Zero or -1 rows: the collected messages are shown if there are any, otherwise
                // the reader's error text; read_txtcsv returns 0 with an explanatory message when
                // no fee items or no accessible rooms exist.
                AddMsg("Ready");
                SetEnabled_jq(false);
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                if (dtShowMsg.Rows.Count > 0)
                {
                    SetEnabled_jq(false);
                    AppStart.fsApp.ShowMsgWnd("系统消息", dtShowMsg);
                }
                else 
                {
                    MessageBox.Show(serrmsg + "导入失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        /// <summary>
        /// Reads an .xls workbook through MyXls from the sheet named Sheet1 and appends one checked
        /// grid row per accepted sheet row, returning the count added or -1 with errmsg set. Rows
        /// are skipped without a message when the room or fee name is empty or a numeric cell is
        /// neither empty nor a decimal; empty numeric cells become 0.00 and unparsable dates become
        /// empty text. No lookups against fee items, rooms or accounts are made here.
        /// </summary>
        private int read_default_jq(string file_name, ref string errmsg)
        {
            org.in2bits.MyXls.XlsDocument xls_file = null;
            try
            {
                xls_file = new org.in2bits.MyXls.XlsDocument(file_name);
                org.in2bits.MyXls.Worksheet sheet = xls_file.Workbook.Worksheets["Sheet1"];
                // Both size checks reject the sheet before anything is added to the grid, so on
                // these errors the grid stays empty.
                if (sheet.Cells.Count < 17)
                {
                    errmsg = "单据格式错误!";
                    return -1;
                }
                if (sheet.Rows.Count < 2)
                {
                    errmsg = "单据无数据!";
                    return -1;
                }
                // ret counts accepted rows only, so it both numbers the grid rows and becomes the
                // return value.
                int ret = 0;
                // Reading starts at row index 2 and stops before sheet.Rows.Count; cells are
                // fetched by column 1 to 17 in template order.
                for (int j_row = 2; j_row < sheet.Rows.Count; j_row++)
                {
                    Application.DoEvents();
                    // The row index goes through ushort.Parse because the rows are indexed by
                    // ushort here; an index above 65535 would throw and be caught below, clearing
                    // the grid.
                    string srm_id = sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(1).Value.ToString();
                    if (srm_id == "")
                    {
                        continue;
                    }
                    string sfee_name = sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(2).Value.ToString();
                    if (sfee_name == "")
                    {
                        continue;
                    }
                    string sbegintime = "";
                    try
                    {
                        // A date that fails to parse is left empty rather than rejecting the row;
                        // parsed dates are rewritten as yyyy-MM-dd.
                        sbegintime = DateTime.Parse(sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(3).Value.ToString()).ToString("yyyy-MM-dd");
                    }
                    catch { }
                    string sendtime = "";
                    try 
                    {
                        sendtime = DateTime.Parse(sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(4).Value.ToString()).ToString("yyyy-MM-dd");
                    }
                    catch { }
                    // Every numeric field follows the same rule: an empty cell becomes 0.00 and a
                    // non-decimal value skips the whole row.
                    string last_num = sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(5).Value.ToString();
                    if (last_num == "")
                    {
                        last_num = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(last_num))
                        {
                            continue;
                        }
                    }
                    string this_num = sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(6).Value.ToString();
                    if (this_num == "")
                    {
                        this_num = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(this_num))
                        {
                            continue;
                        }
                    }
                    string fee_num = sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(7).Value.ToString();
                    if (fee_num == "")
                    {
                        fee_num = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_num))
                        {
                            continue;
                        }
                    }
                    string fee_bl = sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(8).Value.ToString();
                    if (fee_bl == "")
                    {
                        fee_bl = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_bl))
                        {
                            continue;
                        }
                    }
                    string fee_price = sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(9).Value.ToString();
                    if (fee_price == "")
                    {
                        fee_price = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_price))
                        {
                            continue;
                        }
                    }
                    string fee_total = sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(10).Value.ToString();
                    if (fee_total == "")
                    {
                        fee_total = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_total))
                        {
                            continue;
                        }
                    }
                    string fee_znj = sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(11).Value.ToString();
                    if (fee_znj == "")
                    {
                        fee_znj = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_znj))
                        {
                            continue;
                        }
                    }
                    string fee_youhui = sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(12).Value.ToString();
                    if (fee_youhui == "")
                    {
                        fee_youhui = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_youhui))
                        {
                            continue;
                        }
                    }
                    string fee_ss = sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(13).Value.ToString();
                    if (fee_ss == "")
                    {
                        fee_ss = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_ss))
                        {
                            continue;
                        }
                    }
                    // Payment method, note, pay time and payer are taken as text with no checks in
                    // this reader.
                    string payment = sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(14).Value.ToString();
                    string snote = sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(15).Value.ToString();
                    string pay_date = sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(16).Value.ToString();
                    string pay_man = sheet.Rows[ushort.Parse(j_row.ToString())].GetCell(17).Value.ToString();
                    // BeginUpdate/EndUpdate per row plus EnsureVisible scrolls the grid to each
                    // new row as it is read, so progress is visible during long imports.
                    table1.BeginUpdate();
                    // The running number is ret+1, so rows are numbered 1, 2, 3 in acceptance
                    // order regardless of skipped sheet rows; position 3 is left empty and the
                    // array has 20 values.
                    Row add_new_Row = new Row(new string[] {
                        (ret+1).ToString(),"",
                        srm_id,"", sfee_name, sbegintime, sendtime,last_num, this_num,
                        fee_num, fee_bl, fee_price,fee_total,fee_znj, fee_youhui, fee_ss,payment,
                        snote, pay_date, pay_man
                    });
                    // Column 1 starts checked so every loaded row is included in a save unless the
                    // user unticks it.
                    add_new_Row.Cells[1].Checked = true;
                    table1.TableModel.Rows.Add(add_new_Row);
                    table1.EnsureVisible(table1.TableModel.Rows.Count - 1, 0);
                    table1.EndUpdate();
                    ret++;
                }
                return ret;
            }
            catch (Exception ex)
            {
                // Any exception clears what was added so far and returns -1, which makes the
                // import handler try read_dataset_jq next.
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                errmsg = "单据格式错误!" + ex.ToString();
                return -1;
            }
        }

        /// <summary>
        /// Second .xls reader: opens the workbook through the Jet 4.0 OLE DB provider as an Excel
        /// 8.0 source and loads Sheet1 into a DataSet. With no HDR setting the provider treats the
        /// first sheet row as column names, so data starts at table row 0 and the template columns
        /// are read by position 0 to 16.
        /// </summary>
        private int read_dataset_jq(string file_name, ref string errmsg)
        {
            string connectionString = "";
            // The file path is placed directly in the connection string; Jet 4.0 is a 32-bit
            // provider, so this path works only in a 32-bit process.
            connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file_name + ";Extended Properties=Excel 8.0;";
            DataSet myDataSet = new DataSet();
            try
            {
                OleDbDataAdapter myCommand = new OleDbDataAdapter("SELECT * FROM [Sheet1$]", connectionString);
                // Fill names the loaded table ExcelInfo, but the code below reads it as Tables[0].
                myCommand.Fill(myDataSet, "ExcelInfo");
            }
            catch (Exception y)
            {
                errmsg = "单据格式错误!" + y.Message;
                return -1;
            }
            if (myDataSet.Tables.Count < 1)
            {
                errmsg = "单据格式错误!";
                return -1;
            }
            // A sheet with fewer than two data rows is reported as having no data, and fewer than
            // 17 columns as a column count error.
            if (myDataSet.Tables[0].Rows.Count < 2)
            {
                errmsg = "单据无数据!"; ;
                return -1;
            }
            if (myDataSet.Tables[0].Columns.Count < 17)
            {
                errmsg = "单据列数量错误!";
                return -1;
            }
            try
            {
                // All field variables are declared outside the loop and overwritten on every row.
                int ret = 0;
                string srm_id = "";
                string sfee_name = "";
                string sbegintime = "";
                string sendtime = "";
                string last_num = "";
                string this_num = "";
                string fee_num = "";
                string fee_bl = "";
                string fee_price = "";
                string fee_total = "";
                string znj = "";
                string youhui = "";
                string ss = "";
                string fee_status = "";
                string read_date = "";
                string user_id = "";
                for (int i = 0; i < myDataSet.Tables[0].Rows.Count; i++)
                {
                    Application.DoEvents();
                    srm_id = myDataSet.Tables[0].Rows[i][0].ToString();
                    if (srm_id == "")
                    {
                        continue;
                    }
                    sfee_name = myDataSet.Tables[0].Rows[i][1].ToString();
                    if (sfee_name == "")
                    {
                        continue;
                    }
                    sbegintime = "";
                    try
                    {
                        // Unlike read_default_jq, a start or end date that does not parse skips
                        // the row entirely.
                        sbegintime = DateTime.Parse(myDataSet.Tables[0].Rows[i][2].ToString()).ToString("yyyy-MM-dd");
                    }
                    catch { continue; }
                    sendtime = "";
                    try
                    {
                        sendtime = DateTime.Parse(myDataSet.Tables[0].Rows[i][3].ToString()).ToString("yyyy-MM-dd");
                    }
                    catch { continue; }
                    // Empty numeric cells become 0.00 and a non-decimal value skips the row, the
                    // same rule as the MyXls reader.
                    last_num = myDataSet.Tables[0].Rows[i][4].ToString();
                    if (last_num == "")
                    {
                        last_num = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(last_num))
                        {
                            continue;
                        }
                    }
                    this_num = myDataSet.Tables[0].Rows[i][5].ToString();
                    if (this_num == "")
                    {
                        this_num = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(this_num))
                        {
                            continue;
                        }
                    }
                    fee_num = myDataSet.Tables[0].Rows[i][6].ToString();
                    if (fee_num == "")
                    {
                        fee_num = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_num))
                        {
                            continue;
                        }
                    }
                    fee_bl = myDataSet.Tables[0].Rows[i][7].ToString();
                    if (fee_bl == "")
                    {
                        fee_bl = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_bl))
                        {
                            continue;
                        }
                    }
                    fee_price = myDataSet.Tables[0].Rows[i][8].ToString();
                    if (fee_price == "")
                    {
                        fee_price = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_price))
                        {
                            continue;
                        }
                    }
                    fee_total = myDataSet.Tables[0].Rows[i][9].ToString();
                    if (fee_total == "")
                    {
                        fee_total = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(fee_total))
                        {
                            continue;
                        }
                    }
                    znj = myDataSet.Tables[0].Rows[i][10].ToString();
                    if (znj == "")
                    {
                        znj = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(znj))
                        {
                            continue;
                        }
                    }
                    youhui = myDataSet.Tables[0].Rows[i][11].ToString();
                    if (youhui == "")
                    {
                        youhui = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(youhui))
                        {
                            continue;
                        }
                    }
                    ss = myDataSet.Tables[0].Rows[i][12].ToString();
                    if (ss == "")
                    {
                        ss = "0.00";
                    }
                    else
                    {
                        if (!getdecimal(ss))
                        {
                            continue;
                        }
                    }
                    // Sheet columns 13 to 16 are copied unchecked into grid positions 16 to 19,
                    // payment method, note, pay time and payer, and the grid row built below has
                    // 20 values.
                    fee_status = myDataSet.Tables[0].Rows[i][13].ToString();
                    read_date = myDataSet.Tables[0].Rows[i][14].ToString();
                    user_id = myDataSet.Tables[0].Rows[i][15].ToString();
                    string fs_id = myDataSet.Tables[0].Rows[i][16].ToString();
                    table1.BeginUpdate();
                    Row add_new_Row = new Row(new string[] {
                    (ret+1).ToString(),"",
                    srm_id, "", sfee_name, sbegintime, sendtime,last_num, this_num,
                    fee_num, fee_bl, fee_price, fee_total,znj, youhui, ss,fee_status,
                    read_date,user_id, fs_id
                    });
                    // New rows start checked, as in the other readers.
                    add_new_Row.Cells[1].Checked = true;
                    table1.TableModel.Rows.Add(add_new_Row);
                    table1.EnsureVisible(table1.TableModel.Rows.Count - 1, 0);
                    table1.EndUpdate();
                    ret++;
                }
                return ret;
            }
            catch (Exception ex)
            {
                // Failure clears the partial grid and returns -1; the import handler then shows
                // errmsg because this reader writes no validation messages.
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                errmsg = "单据格式错误!" + ex.ToString();
                return -1;
            }
        }

        /// <summary>
        /// Reads the tab-separated text file and validates every data line against reference data
        /// loaded up front, appending each line to the grid even when it has errors; errors turn
        /// the row red and add messages to dtShowMsg, which later blocks saving. Returns the number
        /// of grid rows added, 0 when no fee items or rooms exist, or -1 when the file has no data
        /// lines or cannot be read.
        /// </summary>
        private int read_txtcsv(string file_name, ref string errmsg)
        {
            //检查收费项目
            DataSet ds_feenoinfo = new DataSet();
            // All fee items are loaded once and then looked up by name for each line with
            // DataTable.Select.
            int ret_fee = AppStart.DataResp.Readdata("select * from wg_feeitem", ref ds_feenoinfo);
            if (ret_fee < 1)
            {
                errmsg = "收费项目未定义,请在【基础设置】->【收费项目】中设置后再操作!";
                return 0;
            }
            //获得房间编号
            DataSet ds_user = new DataSet();
            // Only rooms in the cities the login may access are loaded, so a room outside them is
            // reported as not existing.
            if (AppStart.DataResp.Readdata("select user_id, user_name from wg_userinit where city_id in(" + AppStart.access_valid_cities + ")", ref ds_user) < 1)
            {
                errmsg = "房间资料不存在,请在【客户资料】->【客户管理】中添加后再操作!";
                return 0;
            }
            // Builds a quoted, comma-separated list of room ids for the next IN clause, doubling
            // single quotes; rooms A and B'1 give 'A','B''1'.
            string suser_id_in = "";
            for (int j = 0; j < ds_user.Tables[0].Rows.Count; j++)
            {
                if (suser_id_in == "")
                {
                    suser_id_in = suser_id_in + "'" + ds_user.Tables[0].Rows[j]["user_id"].ToString().Replace("'", "''") + "'";
                }
                else
                {
                    suser_id_in = suser_id_in + ",'" + ds_user.Tables[0].Rows[j]["user_id"].ToString().Replace("'", "''") + "'";
                }
            }
            //如果是周期性收费项目,房间收费设置
            DataSet ds_feermmx = new DataSet();
            // Room fee settings are fetched for those rooms only; ret_invoice is checked before
            // the periodic check reads this table.
            int ret_invoice = AppStart.DataResp.Readdata("select fee_no, user_id from wg_feermmx where user_id in(" + suser_id_in + ")", ref ds_feermmx);
            //操作员
            DataSet ds_sysuser = new DataSet();
            // Login accounts, used to validate the payer field of each line.
            int reg_sysuser = AppStart.DataResp.Readdata("select * from sysuser", ref ds_sysuser);
            try
            {
                // Encoding.Default is only the fallback: ReadAllLines honours a byte order mark,
                // so a file saved by Excel as Unicode text (UTF-16 with a BOM) is decoded
                // correctly.
                string[] lines = System.IO.File.ReadAllLines(file_name, Encoding.Default);
                int ret = 0;
                if (lines != null)
                {
                    if (lines.Length > 1)
                    {
                        // Index 0 is the header line. A line with fewer than 18 tab-separated
                        // fields, such as a blank line, or with an empty first field is skipped
                        // without a message and is not counted.
                        for (int i = 1; i < lines.Length; i++)
                        {
                            string[] s_cells = lines[i].Split('\t');
                            if (s_cells.Length < 18)
                            {
                                continue;
                            }
                            if (s_cells[0] == "")
                            {
                                continue;
                            }
                            string srm_id = s_cells[0];
                            if (srm_id == "")
                            {
                                continue;
                            }
                            int err_count=0;
                            int row_index=i;
                            string suser_name = "";
                            bool bisvalid = false;
                            // A room is valid only when exactly one accessible room has this id;
                            // its name is carried into every later message for the line.
                            DataRow[] it_rooms = ds_user.Tables[0].Select("user_id='" + srm_id + "'");
                            if (it_rooms != null)
                            {
                                if (it_rooms.Length == 1)
                                {
                                    suser_name = it_rooms[0]["user_name"].ToString();
                                    bisvalid = true;
                                }
                            }
                            if (!bisvalid)
                            {
                                formatmsg(srm_id, "", string.Format("行号{0},{1}房间编号不存在,请检查", row_index.ToString(),srm_id));
                                err_count++;
                            }
                            string sfee_name = s_cells[1];
                            if (sfee_name == "")
                            {
                                formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,收费项目名称未填写,请检查", row_index.ToString(), srm_id));
                                err_count++;
                            }
                            string sfee_no = "";
                            string sfee_sffs = "";
                            // The fee item is matched by exact name; fee_no and the charging mode
                            // fee_sffs are taken only when exactly one item has that name,
                            // otherwise the missing-item message is added.
                            DataRow[] it_feeset = ds_feenoinfo.Tables[0].Select("fee_name='" + sfee_name + "'");
                            if (it_feeset != null)
                            {
                                if (it_feeset.Length == 1)
                                {
                                    sfee_no = it_feeset[0]["fee_no"].ToString();
                                    sfee_sffs = it_feeset[0]["fee_sffs"].ToString();
                                }
                            }
                            if (sfee_no == "")
                            {
                                formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,收费项目:{2} 在【基础设置】->【收费项目】中未设置,请检查", row_index.ToString(), srm_id, sfee_name));
                                err_count++;
                            }
                            // For periodic fee items the room must also have exactly one room fee
                            // setting row for this fee number; when ds_feermmx returned no rows,
                            // every periodic line fails this check.
                            if (sfee_sffs == "周期性")
                            {
                                bool bisvalid_week = false;
                                //周期性
                                if (ret_invoice > 0)
                                {
                                    DataRow[] it_itfeeno = ds_feermmx.Tables[0].Select("fee_no='" + sfee_no + "' and user_id='"+srm_id+"'");
                                    if (it_itfeeno != null)
                                    {
                                        if (it_itfeeno.Length == 1)
                                        {
                                            bisvalid_week = true;
                                        }
                                    }
                                }
                                if (!bisvalid_week)
                                {
                                    formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,收费项目:{2} 在【客户资料】->【房间收费设置】中未设置,请检查", row_index.ToString(), srm_id, sfee_name));
                                    err_count++;
                                }
                            }
                            // Billing dates are optional; a non-empty date must pass
                            // Basicfs.checkdata_isvalid_date_ys and is then rewritten by
                            // Basicfs.get_date_string, while an invalid one keeps the trimmed text
                            // for display in the red row.
                            string sbegintime = s_cells[2].Trim();
                            if (sbegintime != "")
                            {
                                if (!Basicfs.checkdata_isvalid_date_ys(sbegintime)) 
                                {
                                    formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,计费开始日期:{2} 格式错误,请检查", row_index.ToString(), srm_id, s_cells[2]));
                                    err_count++;
                                }
                                else {
                                    sbegintime=Basicfs.get_date_string(sbegintime);
                                }
                            }
                            string sendtime = s_cells[3].Trim();
                            if (sendtime != "")
                            {
                                if (!Basicfs.checkdata_isvalid_date_ys(sendtime))
                                {
                                    formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,计费截止日期:{2} 格式错误,请检查", row_index.ToString(), srm_id, s_cells[3]));
                                    err_count++;
                                }
                                else
                                {
                                    sendtime = Basicfs.get_date_string(sendtime);
                                }
                            }
                            // Numeric fields are not trimmed: empty becomes 0.00, anything else
                            // must parse as a decimal or an error is recorded and the original
                            // text is kept in the row.
                            string last_num = s_cells[4];
                            if (last_num == "")
                            {
                                last_num = "0.00";
                            }
                            else
                            {
                                if (!getdecimal(last_num))
                                {
                                    formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,起数:{2} 格式错误,请检查", row_index.ToString(), srm_id, s_cells[4]));
                                    err_count++;
                                }
                            }
                            string this_num = s_cells[5];
                            if (this_num == "")
                            {
                                this_num = "0.00";
                            }
                            else
                            {
                                if (!getdecimal(this_num))
                                {
                                    formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,止数:{2} 格式错误,请检查", row_index.ToString(), srm_id, this_num));
                                    err_count++;
                                }
                            }
                            string fee_num = s_cells[6];
                            if (fee_num == "")
                            {
                                fee_num = "0.00";
                            }
                            else
                            {
                                if (!getdecimal(fee_num))
                                {
                                    formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,数量:{2} 格式错误,请检查", row_index.ToString(), srm_id, fee_num));
                                    err_count++;
                                }
                            }
                            string fee_bl = s_cells[7];
                            if (fee_bl == "")
                            {
                                fee_bl = "0.00";
                            }
                            else
                            {
                                if (!getdecimal(fee_bl))
                                {
                                    formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,倍率:{2} 格式错误,请检查", row_index.ToString(), srm_id, fee_bl));
                                    err_count++;
                                }
                            }
                            string fee_price = s_cells[8];
                            if (fee_price == "")
                            {
                                fee_price = "0.00";
                            }
                            else
                            {
                                if (!getdecimal(fee_price))
                                {
                                    formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,价格:{2} 格式错误,请检查", row_index.ToString(), srm_id, fee_price));
                                    err_count++;
                                }
                            }
                            string fee_total = s_cells[9];
                            if (fee_total == "")
                            {
                                fee_total = "0.00";
                            }
                            else
                            {
                                if (!getdecimal(fee_total))
                                {
                                    formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,应收金额:{2} 格式错误,请检查", row_index.ToString(), srm_id, fee_total));
                                    err_count++;
                                }
                            }
                            string fee_znj = s_cells[10];
                            if (fee_znj == "")
                            {
                                fee_znj = "0.00";
                            }
                            else
                            {
                                if (!getdecimal(fee_znj))
                                {
                                    formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,滞纳金:{2} 格式错误,请检查", row_index.ToString(), srm_id, fee_znj));
                                    err_count++;
                                }
                            }
                            string youhui = s_cells[11];
                            if (youhui == "")
                            {
                                youhui = "0.00";
                            }
                            else
                            {
                                if (!getdecimal(youhui))
                                {
                                    formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,优惠金额:{2} 格式错误,请检查", row_index.ToString(), srm_id, youhui));
                                    err_count++;
                                }
                            }
                            string ss = s_cells[12];
                            if (ss == "")
                            {
                                ss = "0.00";
                            }
                            else
                            {
                                if (!getdecimal(ss))
                                {
                                    formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,实收金额:{2} 格式错误,请检查", row_index.ToString(), srm_id, ss));
                                    err_count++;
                                }
                            }
                            // Payment method and note are free text; pay time is required and is
                            // checked next.
                            string payment = s_cells[13].Trim();
                            string fee_note = s_cells[14].Trim();
                            string pay_time = s_cells[15].Trim();
                            if (pay_time == "")
                            {
                                formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,收款时间没有填写,请检查", row_index.ToString(), srm_id));
                                err_count++;
                            }
                            else
                            {
                                // getformatdatetime normalises the pay time or returns empty; on
                                // failure the original text is put back so the row shows what was
                                // typed.
                                pay_time = getformatdatetime(pay_time);
                                if (pay_time == "")
                                {
                                    pay_time = s_cells[15].Trim();
                                    formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,收款时间:{2} 格式错误,请检查", row_index.ToString(), srm_id, s_cells[15].Trim()));
                                    err_count++;
                                }
                            }
                            string pay_man = s_cells[16].Trim();
                            bool bisvalid_PAY_MAN = false;
                            // The payer must match exactly one login account id; an empty payer
                            // field fails this check.
                            DataRow[] its_PAY_MAN = ds_sysuser.Tables[0].Select("user_id='" + pay_man + "'");
                            if (its_PAY_MAN != null)
                            {
                                if (its_PAY_MAN.Length == 1)
                                {
                                    pay_man = its_PAY_MAN[0]["user_id"].ToString();
                                    bisvalid_PAY_MAN = true;
                                }
                            }
                            if (!bisvalid_PAY_MAN)
                            {
                                formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,收款人:{2} 在【系统维护】->【权限管理】->【登录帐号】中未找到,请检查", row_index.ToString(), srm_id, pay_man));
                                err_count++;
                            }
                            // The payment serial is required because execrecs uses it to group
                            // records into one payment; lines that share a serial are saved
                            // together.
                            string fs_id = s_cells[17].Trim();
                            if (fs_id == "")
                            {
                                formatmsg(srm_id, suser_name, string.Format("行号{0},{1}房间编号,收款流水号没有填写,请检查", row_index.ToString(), srm_id));
                                err_count++;
                            }
                            table1.BeginUpdate();
                            // Grid position 20 receives the file's payment serial, and position
                            // 21, the record serial, starts empty so set_fsid can fill it at save
                            // time.
                            Row add_new_Row = new Row(new string[] {
                                  (ret+1).ToString(),"",
                                  srm_id, 
                                  sfee_no,
                                  sfee_name, 
                                  sbegintime,
                                  sendtime,
                                  last_num,
                                  this_num,
                                  fee_num, 
                                  fee_bl, 
                                  fee_price,
                                  fee_total,
                                  fee_znj, 
                                  youhui, 
                                  ss,
                                  payment,
                                  fee_note, 
                                  pay_time, 
                                  pay_man,
                                  fs_id,
                                  ""
                            });
                            // Rows with any error are still added and checked, but drawn in red so
                            // they can be found against the message list.
                            if (err_count > 0)
                            {
                                add_new_Row.ForeColor = Color.Red;
                            }
                            add_new_Row.Cells[1].Checked = true;
                            table1.TableModel.Rows.Add(add_new_Row);
                            table1.EnsureVisible(table1.TableModel.Rows.Count - 1, 0);
                            table1.EndUpdate();
                            ret++;
                        }
                        // Running numbers in column 0 are rebuilt once after all lines are loaded.
                        commonclass.BuildRowIndex(table1);
                        return ret;
                    }
                }
                // Reached when the file has at most one line; the grid is cleared and the file is
                // reported as not recognised.
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                errmsg = "文件识别失败!";
                return -1;
            }
            catch (Exception ex)
            {
                // Read or split failures clear the grid; the field accesses cannot go out of range
                // because lines with fewer than 18 fields were skipped.
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                errmsg = "文件识别错误!" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Normalises a pay time to a date plus HH:mm:ss, or returns empty text when it cannot. The
        /// text is split on single spaces: one part is a date and gets 00:00:00, two parts are a
        /// date and a colon-separated time where missing minutes or seconds default to 0, and more
        /// parts fail, so two spaces between date and time are rejected. For 2014-01-01 8:5 the
        /// parts are hour 8, minute 5, second 0.
        /// </summary>
        private string getformatdatetime(string stime)
        {
            stime = stime.Trim();
            if (stime == "")
            {
                return "";
            }
            string[] s_cells = stime.Split(' ');
            if (s_cells.Length > 2)
            {
                return "";
            }
            else if (s_cells.Length == 1)
            {
                // Basicfs.get_date_string returning empty text is treated as an invalid date.
                string sdate = Basicfs.get_date_string(s_cells[0]);
                if (sdate == "")
                    return "";
                return sdate + " 00:00:00";
            }
            else if (s_cells.Length == 2)
            {
                string sdate = Basicfs.get_date_string(s_cells[0]);
                if (sdate == "")
                    return "";
                int hour = 0;
                int minute = 0;
                int second = 0;
                // Each time part must be an integer, hour 0 to 23 and minute and second 0 to 59;
                // parts after the third are ignored.
                string[] begin_tt = s_cells[1].Split(':');
                if (begin_tt.Length >= 1)
                {
                    try
                    {
                        hour = int.Parse(begin_tt[0]);
                        if (hour < 0 || hour > 23)
                        {
                            return "";
                        }
                    }
                    catch { return ""; }
                }
                if (begin_tt.Length >= 2)
                {
                    try
                    {
                        minute = int.Parse(begin_tt[1]);
                        if (minute < 0 || minute > 59)
                        {
                            return "";
                        }
                    }
                    catch { return ""; }
                }
                if (begin_tt.Length >= 3)
                {
                    try
                    {
                        second = int.Parse(begin_tt[2]);
                        if (second < 0 || second > 59)
                        {
                            return "";
                        }
                    }
                    catch { return ""; }
                }
                // Each time part is passed to Basicfs.fsLen with width 2 and fill "0" before being
                // joined with colons.
                return sdate + " " 
                    + Basicfs.fsLen(2, "0", hour.ToString()) + ":"
                    + Basicfs.fsLen(2, "0", minute.ToString()) + ":"
                    + Basicfs.fsLen(2, "0", second.ToString());
            }
            else
            {
                return "";
            }
        }

        private void table1_EndSort(object sender, ColumnEventArgs e)
        {
            // Sorting reorders the rows, so the running numbers in column 0 are rebuilt to follow
            // the new order.
            commonclass.BuildRowIndex(table1);
        }

        /// <summary>
        /// Counts rows whose checkbox in column 1 is ticked; 0 when the grid has no model or no
        /// rows.
        /// </summary>
        private int checkTosum2()
        {
            if (table1.TableModel == null)
                return 0;
            if (table1.TableModel.Rows.Count < 1)
                return 0;
            int ret = 0;
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                if (table1.TableModel.Rows[i].Cells[1].Checked)
                {
                    ret++;
                }
            }
            return ret;
        }

        private void BN_DELETE_JQ_Click(object sender, EventArgs e)
        {
            if (!commonclass.IsHasSelected(table1, 1))
            {
                MessageBox.Show("请先选中您要删除的收费项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            if (MessageBox.Show("请注意,即将删除当前表格中选中行的所有数据,确认删除吗?",
                "提示", MessageBoxButtons.OKCancel,
                 MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                 DialogResult.Cancel)
                return;
            // The delete button is disabled while rows are removed, and re-enabled below only if
            // checked rows remain.
            BN_DELETE_JQ.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在删除,请稍候...");
            AppStart.ShowWait();
            int total_num = table1.TableModel.Rows.Count;
            decimal ret_percent = new decimal(10000, 0, 0, false, 2) / checkTosum2();
            // Walks from the last row to the first so that RemoveAt does not shift rows not yet
            // visited; with rows 0 to 2 checked no, yes, yes, it removes index 2, then 1, and
            // keeps 0.
            for (int i_row = 0; i_row < total_num; i_row++)
            {
                Application.DoEvents();
                int i_row_remove = total_num - 1 - i_row;
                if (!table1.TableModel.Rows[i_row_remove].Cells[1].Checked)
                {
                    continue;
                }
                table1.BeginUpdate();
                table1.TableModel.Rows.RemoveAt(i_row_remove);
                table1.EndUpdate();
            }
            BN_DELETE_JQ.Enabled = false;
            // Running numbers are rebuilt after the removals.
            commonclass.BuildRowIndex(table1);
            // If a checked row remains, all row buttons are re-enabled; otherwise only save is
            // turned off, and an empty grid disables every row button.
            if (commonclass.IsHasSelected(table1, 1))
            {
                BN_DELETE_JQ.Enabled = true;
                BN_CLEAR_JQ.Enabled = true;
                BN_SELECTALL_JQ.Enabled = true;
                BN_UNSELECTALL_JQ.Enabled = true;
                BN_SAVE_JQ.Enabled = true;
            }
            else
            {
                BN_SAVE_JQ.Enabled = false;
            }
            if (table1.TableModel.Rows.Count < 1)
            {
                SetEnabled_jq(false);
            }
            AddMsg("删除完成!");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        private void BN_CLEAR_JQ_Click(object sender, EventArgs e)
        {
            // Empties the grid and disables every row button; dtShowMsg keeps its rows until the
            // next import.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            BN_DELETE_JQ.Enabled = false;
            BN_CLEAR_JQ.Enabled = false;
            BN_SELECTALL_JQ.Enabled = false;
            BN_UNSELECTALL_JQ.Enabled = false;
            BN_SAVE_JQ.Enabled = false;
        }

        private void BN_SELECTALL_JQ_Click(object sender, EventArgs e)
        {
            if (table1.TableModel == null)
                return;
            if (table1.TableModel.Rows.Count < 1)
                return;
            this.Cursor = Cursors.WaitCursor;
            // The wait window appears only above 1000 rows, while HideWait is called in either
            // case.
            if (table1.TableModel.Rows.Count > 1000)
            {
                AddMsg("全选中,请稍候...");
                AppStart.ShowWait();
            }
            // DoEvents on every row keeps the form responsive on large grids.
            for (int i_num = 0; i_num < table1.TableModel.Rows.Count; i_num++)
            {
                Application.DoEvents();
                table1.TableModel.Rows[i_num].Cells[1].Checked = true;
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        private void BN_UNSELECTALL_JQ_Click(object sender, EventArgs e)
        {
            // Same steps as BN_SELECTALL_JQ_Click but clears every checkbox; it does not invert
            // each row's state.
            if (table1.TableModel == null)
                return;
            if (table1.TableModel.Rows.Count < 1)
                return;
            this.Cursor = Cursors.WaitCursor;
            if (table1.TableModel.Rows.Count > 1000)
            {
                AddMsg("全选中,请稍候...");
                AppStart.ShowWait();
            }
            for (int i_num = 0; i_num < table1.TableModel.Rows.Count; i_num++)
            {
                Application.DoEvents();
                table1.TableModel.Rows[i_num].Cells[1].Checked = false;
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        private void BN_SAVE_JQ_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认保存导入的已收费记录吗?",
                "提示", MessageBoxButtons.OKCancel,
                 MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                 DialogResult.Cancel)
                return;
            AddMsg("正在导入,请稍候...");
            // The grid is disabled during saving so checkboxes cannot change while set_fsid and
            // execrecs walk the rows with DoEvents.
            table1.Enabled = false;
            AppStart.ShowWait();
            string serrmsg = "";
            // set_fsid returns false with serrmsg set on the first failure, whether drawing
            // serials or saving a group.
            bool bSuccess = set_fsid(ref serrmsg);
            // Saved rows are removed from the grid by delfsidkey, so the row buttons stay enabled
            // only when unsaved rows remain, for example after a failure part way through.
            SetEnabled_jq(table1.TableModel.Rows.Count > 0);
            AppStart.HideWait();
            AddMsg("Ready");
            table1.Enabled = true;
            if (!bSuccess)
            {
                MessageBox.Show("保存失败!"+serrmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop); 
            }
            else
            {
                MessageBox.Show("保存成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Gives each checked row without a record serial a new one from Dataapps.getsequence for
        /// wg_feerecs with length 14, written into column 21, then hands over to execrecs. Rows
        /// that already have a serial keep it, so a retry after a failed save does not draw new
        /// numbers for them; if a sequence call fails, rows before it keep their new serials and
        /// nothing is written to the database.
        /// </summary>
        private bool set_fsid(ref string serrmsg)
        {
            for (int i_num = 0; i_num < table1.TableModel.Rows.Count; i_num++)
            {
                Application.DoEvents();
                if (table1.TableModel.Rows[i_num].Cells[1].Checked)
                {
                    if (table1.TableModel.Rows[i_num].Cells[21].Text == "")
                    {
                        string sfs_id = "";
                        if (!Dataapps.getsequence("wg_feerecs", 14, ref sfs_id))
                        {
                            serrmsg = "流水号获得失败";
                            return false;
                        }
                        table1.TableModel.Rows[i_num].Cells[21].Text = sfs_id;
                    }
                }
            }
            return execrecs(ref serrmsg);
        }

        private void initdatatable()
        {
            // Both work tables hold every value as a string; amounts are parsed back to decimal
            // only when savefphs writes them.
            feedtfph = new DataTable();
            feedtfph.Columns.Add("FPH_ID", typeof(string));
            feedtfph.Columns.Add("FPH_ID_KC", typeof(string));
            feedtfph.Columns.Add("RM_ID", typeof(string));
            feedtfph.Columns.Add("FEE_TOTAL", typeof(string));
            feedtfph.Columns.Add("FEE_ZNJ", typeof(string));
            feedtfph.Columns.Add("FEE_YOUHUI", typeof(string));
            feedtfph.Columns.Add("FEE_SS", typeof(string));
            feedtfph.Columns.Add("FEE_NOTE", typeof(string));
            feedtfph.Columns.Add("PAY_MAN", typeof(string));
            feedtfph.Columns.Add("PAY_TIME", typeof(string));
            feedtfph.Columns.Add("FS_ID_BS", typeof(string));
            feedtfph.Columns.Add("PAYMENT", typeof(string));

            feedtmx = new DataTable();
            feedtmx.Columns.Add("FS_ID", typeof(string));
            feedtmx.Columns.Add("RM_ID", typeof(string));
            feedtmx.Columns.Add("FEE_NO", typeof(string));
            feedtmx.Columns.Add("FEE_NAME", typeof(string));
            feedtmx.Columns.Add("START_TIME", typeof(string));
            feedtmx.Columns.Add("END_TIME", typeof(string));
            feedtmx.Columns.Add("LAST_NUM", typeof(string));
            feedtmx.Columns.Add("THIS_NUM", typeof(string));
            feedtmx.Columns.Add("FEE_NUM", typeof(string));
            feedtmx.Columns.Add("FEE_BL", typeof(string));
            feedtmx.Columns.Add("FEE_PRICE", typeof(string));
            feedtmx.Columns.Add("FEE_TOTAL", typeof(string));
            feedtmx.Columns.Add("FEE_ZNJ", typeof(string));
            feedtmx.Columns.Add("FEE_YOUHUI", typeof(string));
            feedtmx.Columns.Add("FEE_SS", typeof(string));
            feedtmx.Columns.Add("FEE_NOTE", typeof(string));
            feedtmx.Columns.Add("PAY_MAN", typeof(string));
            feedtmx.Columns.Add("PAY_TIME", typeof(string));
            feedtmx.Columns.Add("FPH_ID", typeof(string));
            feedtmx.Columns.Add("CALC_STATUS", typeof(string));
            feedtmx.Columns.Add("PAYMENT", typeof(string));
        }

        /// <summary>
        /// Turns the checked grid rows into payments: first copies them into feedtmx, then groups
        /// them into feedtfph, then saves each group and removes its rows from the grid. Each group
        /// is committed on its own, so when a later group fails the earlier ones stay saved and are
        /// already gone from the grid, leaving only unsaved rows for a retry.
        /// </summary>
        private bool execrecs(ref string serrmsg)
        {
            //检查收费项目
            DataSet ds_feenoinfo = new DataSet();
            // Fee items are loaded once here and passed to savefphs for the style and type lookup.
            int ret_fee = AppStart.DataResp.Readdata("select * from wg_feeitem", ref ds_feenoinfo);
            if (ret_fee < 1)
            {
                serrmsg = "收费项目未定义,请在【基础设置】->【收费项目】中设置后再操作!";
                return false;
            }
            // The work tables are reused between saves, so they are emptied first.
            feedtfph.Rows.Clear();
            feedtmx.Rows.Clear();
            int j = 0;
            for (j = 0; j < table1.TableModel.Rows.Count; j++)
            {
                Application.DoEvents();
                if (table1.TableModel.Rows[j].Cells[1].Checked)
                {
                    DataRow add_new_feermmx = feedtmx.NewRow();
                    add_new_feermmx["RM_ID"] = table1.TableModel.Rows[j].Cells[2].Text;
                    add_new_feermmx["FEE_NO"] = table1.TableModel.Rows[j].Cells[3].Text;
                    add_new_feermmx["FEE_NAME"] = table1.TableModel.Rows[j].Cells[4].Text;
                    add_new_feermmx["START_TIME"] = table1.TableModel.Rows[j].Cells[5].Text;
                    add_new_feermmx["END_TIME"] = table1.TableModel.Rows[j].Cells[6].Text;
                    add_new_feermmx["LAST_NUM"] = table1.TableModel.Rows[j].Cells[7].Text;
                    add_new_feermmx["THIS_NUM"] = table1.TableModel.Rows[j].Cells[8].Text;
                    add_new_feermmx["FEE_NUM"] = table1.TableModel.Rows[j].Cells[9].Text;
                    add_new_feermmx["FEE_BL"] = table1.TableModel.Rows[j].Cells[10].Text;
                    add_new_feermmx["FEE_PRICE"] = table1.TableModel.Rows[j].Cells[11].Text;
                    add_new_feermmx["FEE_TOTAL"] = table1.TableModel.Rows[j].Cells[12].Text;
                    add_new_feermmx["FEE_ZNJ"] = table1.TableModel.Rows[j].Cells[13].Text;
                    add_new_feermmx["FEE_YOUHUI"] = table1.TableModel.Rows[j].Cells[14].Text;
                    add_new_feermmx["FEE_SS"] = table1.TableModel.Rows[j].Cells[15].Text;
                    add_new_feermmx["PAYMENT"] = table1.TableModel.Rows[j].Cells[16].Text;
                    add_new_feermmx["FEE_NOTE"] = table1.TableModel.Rows[j].Cells[17].Text;
                    // Pay time is reparsed through Basicfs.getdatetime and written as yyyy-MM-dd
                    // HH:mm:ss.
                    add_new_feermmx["PAY_TIME"] = Basicfs.getdatetime(table1.TableModel.Rows[j].Cells[18].Text).ToString("yyyy-MM-dd HH:mm:ss");
                    add_new_feermmx["PAY_MAN"] = table1.TableModel.Rows[j].Cells[19].Text;
                    // Grid column 20, the payment serial from the file, becomes the grouping key
                    // FPH_ID; column 21, the record serial from set_fsid, becomes FS_ID.
                    add_new_feermmx["FPH_ID"] = table1.TableModel.Rows[j].Cells[20].Text;
                    add_new_feermmx["FS_ID"] = table1.TableModel.Rows[j].Cells[21].Text;
                    // "0" marks the detail row as not yet assigned to a payment group.
                    add_new_feermmx["CALC_STATUS"] = "0";
                    feedtmx.Rows.Add(add_new_feermmx);
                }
            }
            //按收费流水号分组
            j = 0;
            // Grouping pass: each unprocessed row either becomes its own payment or gathers every
            // unprocessed row with the same serial. Three rows with serials 000001, 000001 and
            // 000002 and paid amounts 90, 80 and 70 give two headers, one with FEE_SS 170.00 and
            // FS_ID_BS listing both record serials, and one with 70.00.
            while (j < feedtmx.Rows.Count)
            {
                Application.DoEvents();
                string sfph_id = feedtmx.Rows[j]["FPH_ID"].ToString();
                string fs_id=feedtmx.Rows[j]["FS_ID"].ToString();
                if (feedtmx.Rows[j]["CALC_STATUS"].ToString() == "1")
                {
                    //已处理
                }
                else if (sfph_id == "")
                {
                    //单独成组
                    sfph_id = getfphid();
                    // A row with an empty serial gets its own header with a new payment id from
                    // getfphid, copying the row's amounts and using its record serial as FS_ID_BS;
                    // an empty id stops the whole save before anything is written.
                    if (sfph_id == "")
                    {
                        serrmsg = "获取流水号失败!";
                        return false;
                    }
                    DataRow add_new_feetotal = feedtfph.NewRow();
                    add_new_feetotal["RM_ID"] = feedtmx.Rows[j]["RM_ID"].ToString();
                    add_new_feetotal["FEE_TOTAL"] = feedtmx.Rows[j]["FEE_TOTAL"].ToString();
                    add_new_feetotal["FEE_ZNJ"] = feedtmx.Rows[j]["FEE_ZNJ"].ToString();
                    add_new_feetotal["FEE_YOUHUI"] = feedtmx.Rows[j]["FEE_YOUHUI"].ToString();
                    add_new_feetotal["FEE_SS"] = feedtmx.Rows[j]["FEE_SS"].ToString();
                    add_new_feetotal["FEE_NOTE"] = feedtmx.Rows[j]["FEE_NOTE"].ToString();
                    add_new_feetotal["FPH_ID"] = sfph_id;
                    add_new_feetotal["PAYMENT"] = feedtmx.Rows[j]["PAYMENT"].ToString();
                    add_new_feetotal["PAY_MAN"] = feedtmx.Rows[j]["PAY_MAN"].ToString();
                    add_new_feetotal["PAY_TIME"] = feedtmx.Rows[j]["PAY_TIME"].ToString();
                    add_new_feetotal["FS_ID_BS"] = feedtmx.Rows[j]["FS_ID"].ToString();
                    feedtfph.Rows.Add(add_new_feetotal);
                    feedtmx.Rows[j]["CALC_STATUS"] = "1";
                    // AcceptChanges commits the CALC_STATUS change inside the DataTable.
                    feedtmx.AcceptChanges();
                }
                else
                {
                    // Finds all unprocessed rows sharing this serial, row j itself included, so
                    // the group has at least one member.
                    DataRow[] its = feedtmx.Select("FPH_ID='" + sfph_id + "' and CALC_STATUS='0'");
                    if (its != null && its.Length > 0)
                    {
                        // The group gets a newly drawn payment id that replaces the file serial in
                        // each member's FPH_ID, and savefphs later finds the members through that
                        // value.
                        string sfph_idbs = getfphid();
                        if (sfph_idbs == "")
                        {
                            serrmsg = "获取流水号失败!";
                            return false;
                        }
                        string snewfs_id = "";
                        decimal FEE_TOTAL_NEW = new decimal(0, 0, 0, false, 2);
                        decimal FEE_ZNJ_NEW = new decimal(0, 0, 0, false, 2);
                        decimal FEE_YOUHUI_NEW = new decimal(0, 0, 0, false, 2);
                        decimal FEE_SS_NEW = new decimal(0, 0, 0, false, 2);
                        // Amounts are summed as decimals through Basicfs.getdecimal and written
                        // with two decimals; room, note, payment method, payer and pay time are
                        // taken from the first member only.
                        for (int i = 0; i < its.Length; i++)
                        {
                            its[i]["FPH_ID"] = sfph_idbs;
                            its[i]["CALC_STATUS"] = "1";
                            if (snewfs_id == "")
                            {
                                snewfs_id = snewfs_id + its[i]["FS_ID"].ToString();
                            }
                            else
                            {
                                snewfs_id = snewfs_id + "," + its[i]["FS_ID"].ToString();
                            }
                            FEE_TOTAL_NEW += Basicfs.getdecimal(its[i]["FEE_TOTAL"].ToString());
                            FEE_ZNJ_NEW += Basicfs.getdecimal(its[i]["FEE_ZNJ"].ToString());
                            FEE_YOUHUI_NEW += Basicfs.getdecimal(its[i]["FEE_YOUHUI"].ToString());
                            FEE_SS_NEW += Basicfs.getdecimal(its[i]["FEE_SS"].ToString());
                        }
                        DataRow add_new_feetotal = feedtfph.NewRow();
                        add_new_feetotal["RM_ID"] = its[0]["RM_ID"].ToString();
                        add_new_feetotal["FEE_TOTAL"] = FEE_TOTAL_NEW.ToString("0.00");
                        add_new_feetotal["FEE_ZNJ"] = FEE_ZNJ_NEW.ToString("0.00");
                        add_new_feetotal["FEE_YOUHUI"] = FEE_YOUHUI_NEW.ToString("0.00");
                        add_new_feetotal["FEE_SS"] = FEE_SS_NEW.ToString("0.00");
                        add_new_feetotal["FEE_NOTE"] = its[0]["FEE_NOTE"].ToString();
                        add_new_feetotal["FPH_ID"] = sfph_idbs;
                        add_new_feetotal["PAYMENT"] = its[0]["PAYMENT"].ToString();
                        add_new_feetotal["PAY_MAN"] = its[0]["PAY_MAN"].ToString();
                        add_new_feetotal["PAY_TIME"] = its[0]["PAY_TIME"].ToString();
                        add_new_feetotal["FS_ID_BS"] = snewfs_id;
                        feedtfph.Rows.Add(add_new_feetotal);
                    }
                }
                // j advances by one on every pass; members already marked "1" are passed over when
                // the loop reaches them.
                j++;
            }
            //应收记录关联
            if (feedtfph.Rows.Count < 1)
            {
                // No headers means no checked rows reached the grouping pass.
                serrmsg = "未识别到有效的收费数据!";
                return false;
            }
            string fs_id_bs = "";
            string[] s_fss;
            for (j = 0; j < feedtfph.Rows.Count; j++)
            {
                Application.DoEvents();
                serrmsg = "";
                // serrmsg is reset per group and replaced by a generic message on failure, so the
                // detail from savefphs is not shown to the user.
                if (!savefphs(feedtfph.Rows[j], ds_feenoinfo, ref serrmsg))
                {
                    serrmsg = "保存收费信息失败!";
                    return false;
                }
                //抵消->萃取->欠费信息
                Dataapps.SET_FEEYSKYE_BYFPHID(feedtfph.Rows[j]["RM_ID"].ToString(), "SF" + feedtfph.Rows[j]["FPH_ID"].ToString());
                // After a group is committed, Dataapps.SET_FEEYSKYE_BYFPHID runs for its room and
                // SF-prefixed payment id with its result unchecked, and then each record serial in
                // FS_ID_BS is split on commas and its grid row removed.
                fs_id_bs = feedtfph.Rows[j]["FS_ID_BS"].ToString();
                s_fss = fs_id_bs.Split(',');
                for (int i = 0; i < s_fss.Length; i++)
                {
                    Application.DoEvents();
                    delfsidkey(s_fss[i]);
                }
            }
            return true;
        }

        /// <summary>
        /// Writes one payment group in a single ODBC transaction on the shared connection
        /// AppStart.DataResp.odbcconnection: one wg_feerecs_his row per member found in feedtmx by
        /// FPH_ID, then one wg_feefph header row, then commit. Returns false without touching the
        /// database when no members match; any failed insert or exception rolls back the whole
        /// group, including its earlier history rows.
        /// </summary>
        private bool savefphs(DataRow fphrows, 
            DataSet dsfeenoinfo_all,
            ref string smsg)
        {
            string sfph_id = fphrows["FPH_ID"].ToString();
            string user_id = fphrows["RM_ID"].ToString();
            //读取房间信息
            UserRec rRec = new UserRec();
            // Room details are loaded only for user_name, which is stored on both kinds of
            // inserted record.
            Dataapps.loaduserinfo(user_id, ref rRec);
            //读取收费数据
            DataRow[] feermmx_rows = feedtmx.Select("FPH_ID='" + sfph_id + "'");
            if (feermmx_rows == null)
                return false;
            if (feermmx_rows.Length < 1)
                return false;
            // The command and transaction are bound to the same connection; every statement below
            // has to run under this transaction.
            OdbcCommand myOdbcCommand = AppStart.DataResp.odbcconnection.CreateCommand();
            OdbcTransaction myOdbcTransaction = AppStart.DataResp.odbcconnection.BeginTransaction();
            myOdbcCommand.Connection = AppStart.DataResp.odbcconnection;
            myOdbcCommand.Transaction = myOdbcTransaction;
            try
            {
                myOdbcCommand.Parameters.Clear();
                //写入wg_feerecs_his
                for (int i = 0; i < feermmx_rows.Length; i++)
                {
                    Application.DoEvents();
                    string sfs_id = feermmx_rows[i]["FS_ID"].ToString();
                    string fee_style = "";
                    string fee_type = "";
                    // Fee style and type come from the fee item with this number, only when
                    // exactly one matches; otherwise both are stored empty.
                    DataRow[] its = dsfeenoinfo_all.Tables[0].Select("FEE_NO='" + feermmx_rows[i]["FEE_NO"].ToString() + "'");
                    if (its != null)
                    {
                        if (its.Length == 1)
                        {
                            fee_style = its[0]["FEE_STYLE"].ToString();
                            fee_type = its[0]["FEE_TYPE"].ToString();
                        }
                    }
                    FeeRec nRec = new FeeRec();
                    nRec.fs_id = sfs_id;
                    nRec.create_man = feermmx_rows[i]["PAY_MAN"].ToString();
                    nRec.create_time = feermmx_rows[i]["PAY_TIME"].ToString();
                    nRec.end_time = feermmx_rows[i]["END_TIME"].ToString();
                    nRec.fee_name = feermmx_rows[i]["FEE_NAME"].ToString();
                    nRec.fee_no = feermmx_rows[i]["FEE_NO"].ToString();
                    // decimal.Parse of the text values runs inside the try, so a malformed amount
                    // throws, is caught below and rolls back the group.
                    nRec.fee_num = decimal.Parse(feermmx_rows[i]["FEE_NUM"].ToString());
                    nRec.fee_price = decimal.Parse(feermmx_rows[i]["FEE_PRICE"].ToString());
                    nRec.fee_style = fee_style;
                    nRec.fee_bl = decimal.Parse(feermmx_rows[i]["FEE_BL"].ToString());
                    nRec.fee_total = decimal.Parse(feermmx_rows[i]["FEE_TOTAL"].ToString());
                    nRec.fee_type = fee_type;
                    nRec.fph_id = sfph_id;
                    nRec.last_num = decimal.Parse(feermmx_rows[i]["LAST_NUM"].ToString());
                    nRec.pay_man = feermmx_rows[i]["PAY_MAN"].ToString();
                    nRec.pay_time = feermmx_rows[i]["PAY_TIME"].ToString();
                    // Fixed values for every imported record: record status 3 and empty review
                    // fields, and below, fee class 01, fee status 0 and hand-entry flag 1.
                    nRec.rec_status = "3";
                    nRec.rp_id = "";
                    nRec.start_time = feermmx_rows[i]["START_TIME"].ToString();
                    nRec.this_num = decimal.Parse(feermmx_rows[i]["THIS_NUM"].ToString());
                    nRec.user_id = feermmx_rows[i]["RM_ID"].ToString();
                    nRec.verify_man = "";
                    nRec.verify_time = "";
                    nRec.wglx_id = "";
                    nRec.payment = feermmx_rows[i]["PAYMENT"].ToString();
                    nRec.fee_start = "";
                    nRec.fee_end = "";
                    nRec.ps_id = "";
                    nRec.read_date = "";
                    nRec.change_status = "";
                    nRec.fee_youhui = decimal.Parse(feermmx_rows[i]["FEE_YOUHUI"].ToString());
                    nRec.fee_zllater = decimal.Parse(feermmx_rows[i]["FEE_ZNJ"].ToString());
                    nRec.fee_ss = decimal.Parse(feermmx_rows[i]["FEE_SS"].ToString());
                    nRec.fee_note = feermmx_rows[i]["FEE_NOTE"].ToString();
                    //收费单：类型-状态-每条记录固定字段
                    myOdbcCommand.Parameters.Clear();
                    // ODBC binds ? placeholders by position, not by parameter name, so the
                    // Parameters.Add calls must follow the column list exactly: 38 columns, 38
                    // placeholders and 38 parameters.
                    myOdbcCommand.CommandText = "insert into wg_feerecs_his(" +
                        "fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, " +
                        "start_time, end_time, last_num, this_num, fee_price, fee_num, fee_bl, " +
                        "fee_total, create_time, create_man, verify_time, verify_man, pay_time, pay_man, " +
                        "fee_style, fee_type, rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, " +
                        "ps_id, read_date, change_status, fee_classid, fee_status, fee_note, fee_youhui, fee_ss, " +
                        "fee_ishand,user_name) values(" +
                        "?, ?, ?, ?, ?, ?, " +
                        "?, ?, ?, ?, ?, ?, ?, " +
                        "?, ?, ?, ?, ?, ?, ?, " +
                        "?, ?, ?, ?, ?, ?, ?, ?, " +
                        "?, ?, ?, ?, ?, ?, ?, ?, " +
                        "?,?)";
                    myOdbcCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = nRec.fs_id;
                    myOdbcCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = nRec.rp_id;
                    myOdbcCommand.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = nRec.fee_no;
                    myOdbcCommand.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = nRec.fee_name;
                    myOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = nRec.user_id;
                    myOdbcCommand.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = nRec.wglx_id;
                    myOdbcCommand.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = nRec.start_time;
                    myOdbcCommand.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = nRec.end_time;
                    myOdbcCommand.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = nRec.last_num;
                    myOdbcCommand.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = nRec.this_num;
                    myOdbcCommand.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = nRec.fee_price;
                    myOdbcCommand.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = nRec.fee_num;
                    myOdbcCommand.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = nRec.fee_bl;
                    myOdbcCommand.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = nRec.fee_total;
                    myOdbcCommand.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = nRec.create_time;
                    myOdbcCommand.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = nRec.create_man;
                    myOdbcCommand.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = nRec.verify_time;
                    myOdbcCommand.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = nRec.verify_man;
                    myOdbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = nRec.pay_time;
                    myOdbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = nRec.pay_man;
                    myOdbcCommand.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = nRec.fee_style;
                    myOdbcCommand.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = nRec.fee_type;
                    myOdbcCommand.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = nRec.rec_status;
                    // The stored payment id is the generated id with an SF prefix; the same
                    // prefixed value goes into the header and into SET_FEEYSKYE_BYFPHID.
                    myOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF" + nRec.fph_id;
                    myOdbcCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = nRec.payment;
                    myOdbcCommand.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = nRec.fee_start;
                    myOdbcCommand.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = nRec.fee_end;
                    myOdbcCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = nRec.fee_zllater;
                    myOdbcCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = nRec.ps_id;
                    myOdbcCommand.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = nRec.read_date;
                    myOdbcCommand.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = nRec.change_status;
                    myOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                    myOdbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                    myOdbcCommand.Parameters.Add("@fee_note", OdbcType.VarChar, 50, "@fee_note").Value = nRec.fee_note;
                    myOdbcCommand.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = nRec.fee_youhui;
                    myOdbcCommand.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value = nRec.fee_ss;
                    myOdbcCommand.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "1";
                    myOdbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = rRec.user_name;
                    // An insert that affects no rows rolls back and aborts the group.
                    if (myOdbcCommand.ExecuteNonQuery() < 1)
                    {
                        smsg = "转存应收流水失败";
                        myOdbcTransaction.Rollback();
                        return false;
                    }
                }
                //插入wg_feefph
                myOdbcCommand.Parameters.Clear();
                // The header insert has 20 columns and 20 positional parameters added in the same
                // order.
                myOdbcCommand.CommandText = "insert into wg_feefph(" +
                    "fph_id,user_id,pay_man,pay_time,last_tryzero,this_tryzero,fee_total,fee_total_ss,print_fpid," +
                    "payment,fee_youhui,fee_zllater,fee_classid,fee_desp,fee_status,fee_man,fph_note,pay_isysdk,pay_ysdkfphid,user_name" +
                    ") values(" +
                    "?,?,?,?,?,?,?,?,?," +
                    "?,?,?,?,?,?,?,?,?,?,?" +
                    ")";
                myOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF" + sfph_id;
                myOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = fphrows["RM_ID"].ToString();
                myOdbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = fphrows["PAY_MAN"].ToString();
                myOdbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value =fphrows["PAY_TIME"].ToString();
                myOdbcCommand.Parameters.Add("@last_tryzero", OdbcType.Decimal, 0, "@last_tryzero").Value = new decimal(0, 0, 0, false, 2);
                myOdbcCommand.Parameters.Add("@this_tryzero", OdbcType.Decimal, 0, "@this_tryzero").Value = new decimal(0, 0, 0, false, 2);
                // Header amounts are the group's summed totals, converted from text with
                // Basicfs.getdecimal; both tryzero fields are written as 0.00.
                myOdbcCommand.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = Basicfs.getdecimal(fphrows["FEE_TOTAL"].ToString());
                myOdbcCommand.Parameters.Add("@fee_total_ss", OdbcType.Decimal, 0, "@fee_total_ss").Value = Basicfs.getdecimal(fphrows["FEE_SS"].ToString());
                myOdbcCommand.Parameters.Add("@print_fpid", OdbcType.VarChar, 20, "@print_fpid").Value = "";
                myOdbcCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = fphrows["PAYMENT"].ToString();
                myOdbcCommand.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = Basicfs.getdecimal(fphrows["FEE_YOUHUI"].ToString());
                myOdbcCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = Basicfs.getdecimal(fphrows["FEE_ZNJ"].ToString());
                myOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                myOdbcCommand.Parameters.Add("@fee_desp", OdbcType.VarChar, 100, "@fee_desp").Value = "";
                myOdbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                myOdbcCommand.Parameters.Add("@fee_man", OdbcType.VarChar, 20, "@fee_man").Value = fphrows["PAY_MAN"].ToString();
                myOdbcCommand.Parameters.Add("@fph_note", OdbcType.VarChar, 100, "@fph_note").Value = fphrows["FEE_NOTE"].ToString();
                myOdbcCommand.Parameters.Add("@pay_isysdk", OdbcType.VarChar, 20, "@pay_isysdk").Value = "0";
                myOdbcCommand.Parameters.Add("@pay_ysdkfphid", OdbcType.VarChar, 20, "@pay_ysdkfphid").Value = "";
                myOdbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = rRec.user_name;
                if (myOdbcCommand.ExecuteNonQuery() < 1)
                {
                    smsg = "添加本次收费流水失败";
                    myOdbcTransaction.Rollback();
                    return false;
                }
                // Commit happens only after every history row and the header have been inserted.
                myOdbcTransaction.Commit();
            }
            catch (Exception ex)
            {
                // Exceptions, decimal parse errors included, roll back the group; execrecs then
                // overwrites this message.
                smsg = "操作失败!" + ex.Message;
                myOdbcTransaction.Rollback();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Draws the next payment id from PrintReport.Get_fph_id and returns its text form,
        /// ignoring the numeric one; empty text signals failure to execrecs.
        /// </summary>
        private string getfphid()
        {
            string sfph_id = "";
            long ifph_id = 0;
            if (!PrintReport.Get_fph_id(ref sfph_id, ref ifph_id))
            {
                return "";
            }
            return sfph_id;
        }

        /// <summary>
        /// Removes the first grid row whose record serial in column 21 equals sfsid and stops;
        /// nothing happens when no row matches. Column 21 holds the serials set_fsid assigned, so
        /// this runs only after a group has been saved.
        /// </summary>
        private void delfsidkey(string sfsid)
        {
            for (int i_num = 0; i_num < table1.TableModel.Rows.Count; i_num++)
            {
                Application.DoEvents();
                if (table1.TableModel.Rows[i_num].Cells[21].Text == sfsid)
                {
                    table1.BeginUpdate();
                    table1.TableModel.Rows.RemoveAt(i_num);
                    table1.EndUpdate();
                    return;
                }
            }
        }
    }
}
