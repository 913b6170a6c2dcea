/*
 * Imports deposit and advance-receipt rows from a spreadsheet or text file into a grid, lets the
 * user review and tick them, and then writes each ticked row to the database as a fee record and a
 * receipt header. The constructor builds the grid columns and fills the fee-item drop-down. The
 * import button picks a reader by file extension; every reader clears and refills table1 with rows
 * of eleven cells. The save button walks the ticked rows and calls save_recs for each one, which
 * wraps both inserts in one ODBC transaction. Save and delete start disabled and are enabled only
 * after an import succeeds, so rows must be imported before they can be saved.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Web.Services;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.Odbc;
using System.Data.OleDb;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using org.in2bits.MyXls;

namespace BrasaTro
{
    /// <summary>
    /// Every grid row uses fixed cell positions: 0 is the row number, 1 is the selection checkbox,
    /// 2 to 9 are the eight template fields, and 10 is the message column. The readers, the delete
    /// and select buttons and the save loop all address cells by these indexes, so changing the
    /// column order in InitDataGridView means changing all of them.
    /// </summary>
    public class frminportysfromexcel : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_import;
        /// <summary>
        /// Starts disabled and is enabled by BN_import_Click only when at least one row was read,
        /// so there is nothing to delete before an import.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem BN_delete;
        private DevComponents.DotNetBar.ButtonItem BN_selectall;
        private DevComponents.DotNetBar.ButtonItem BN_unselect;
        /// <summary>
        /// Like BN_delete, this starts disabled until an import returns a positive row count, which
        /// enforces the import-then-save order.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem BN_save;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem tsb_close;
        private DevComponents.DotNetBar.LabelX labelX9;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX5;
        /// <summary>
        /// The single grid shared by every method here; each reader adds rows to its TableModel,
        /// and the save loop removes rows that were written successfully.
        /// </summary>
        private XPTable.Models.Table table1;
        /// <summary>
        /// Holds fee-item names, not numbers; BN_save_Click looks the chosen name up again in
        /// wg_feeitem to get fee_no, fee_type and the other item fields.
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx fee_no;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frminportysfromexcel));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_import = new DevComponents.DotNetBar.ButtonItem();
            this.BN_delete = new DevComponents.DotNetBar.ButtonItem();
            this.BN_selectall = new DevComponents.DotNetBar.ButtonItem();
            this.BN_unselect = new DevComponents.DotNetBar.ButtonItem();
            this.BN_save = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_close = new DevComponents.DotNetBar.ButtonItem();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            this.fee_no = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.SuspendLayout();
            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar3.DockLine = 1;
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Caption;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_import,
            this.BN_delete,
            this.BN_selectall,
            this.BN_unselect,
            this.BN_save,
            this.BN_Help,
            this.tsb_close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(700, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 45;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_import
            // 
            this.BN_import.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_import.Image = global::BrasaTro.Properties.Resources.sys_restore;
            this.BN_import.ImagePaddingHorizontal = 8;
            this.BN_import.Name = "BN_import";
            this.BN_import.Text = "导入兼容文件";
            this.BN_import.Click += new System.EventHandler(this.BN_import_Click);
            // 
            // BN_delete
            // 
            this.BN_delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_delete.Enabled = false;
            this.BN_delete.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.BN_delete.ImagePaddingHorizontal = 8;
            this.BN_delete.Name = "BN_delete";
            this.BN_delete.Text = "删除选择行";
            this.BN_delete.Click += new System.EventHandler(this.BN_delete_Click);
            // 
            // BN_selectall
            // 
            this.BN_selectall.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_selectall.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_selectall.ImagePaddingHorizontal = 8;
            this.BN_selectall.Name = "BN_selectall";
            this.BN_selectall.Text = "全选";
            this.BN_selectall.Click += new System.EventHandler(this.BN_selectall_Click);
            // 
            // BN_unselect
            // 
            this.BN_unselect.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_unselect.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_unselect.ImagePaddingHorizontal = 8;
            this.BN_unselect.Name = "BN_unselect";
            this.BN_unselect.Text = "反选";
            this.BN_unselect.Click += new System.EventHandler(this.BN_unselect_Click);
            // 
            // BN_save
            // 
            this.BN_save.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_save.Enabled = false;
            this.BN_save.Image = global::BrasaTro.Properties.Resources.rec_save;
            this.BN_save.ImagePaddingHorizontal = 8;
            this.BN_save.Name = "BN_save";
            this.BN_save.Text = "保存";
            this.BN_save.Click += new System.EventHandler(this.BN_save_Click);
            // 
            // BN_Help
            // 
            this.BN_Help.BeginGroup = true;
            this.BN_Help.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Help.Image = ((System.Drawing.Image)(resources.GetObject("BN_Help.Image")));
            this.BN_Help.ImagePaddingHorizontal = 8;
            this.BN_Help.Name = "BN_Help";
            this.BN_Help.Text = "帮助";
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
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX9.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX9.Location = new System.Drawing.Point(2, 34);
            this.labelX9.Name = "labelX9";
            this.labelX9.SingleLineColor = System.Drawing.Color.Transparent;
            this.labelX9.Size = new System.Drawing.Size(64, 19);
            this.labelX9.TabIndex = 81;
            this.labelX9.Text = "收费项目:";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(234, 36);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(95, 12);
            this.linkLabel1.TabIndex = 80;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "下载模版文件>>>";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(3, 205);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(695, 49);
            // 
            // 
            // 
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
            this.groupPanel2.TabIndex = 82;
            // 
            // labelX5
            // 
            this.labelX5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(13, 7);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(666, 32);
            this.labelX5.TabIndex = 2;
            this.labelX5.Text = "说明:1.下载模版文件填写完成后再导入  2.如果电子表格文件不能识别,可以把表格文件另存为(Unicode 文本).txt后再导入";
            this.labelX5.WordWrap = true;
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.table1.Location = new System.Drawing.Point(3, 59);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(695, 139);
            this.table1.TabIndex = 79;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            // 
            // fee_no
            // 
            this.fee_no.DisplayMember = "Text";
            this.fee_no.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_no.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_no.FormattingEnabled = true;
            this.fee_no.Location = new System.Drawing.Point(71, 31);
            this.fee_no.Name = "fee_no";
            this.fee_no.Size = new System.Drawing.Size(137, 22);
            this.fee_no.TabIndex = 83;
            // 
            // frminportysfromexcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 258);
            this.Controls.Add(this.fee_no);
            this.Controls.Add(this.labelX9);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.table1);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frminportysfromexcel";
            this.Text = "导入押金(预收款)";
            this.Load += new System.EventHandler(this.frminportysfromexcel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.groupPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sizes the form to the screen's working area, then loads shared data and builds the grid
        /// and the fee list; any exception from these steps is swallowed, so the form still opens,
        /// possibly with an empty drop-down.
        /// </summary>
        public frminportysfromexcel()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            this.Width = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
            this.Height = System.Windows.Forms.Screen.GetWorkingArea(this).Height;
            try
            {
                // Refreshes a static value on AppStart that other parts of the program read; it
                // runs before the grid is built, and if it throws, InitDataGridView and ListFeeNo
                // are skipped.
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();

                InitDataGridView();
                ListFeeNo();
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Maximizes the window on load, after the constructor has already set it to the
        /// working-area size.
        /// </summary>
        private void frminportysfromexcel_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        //加载收费项目列表
        public void ListFeeNo()
        {
            // Rebuilds the list from scratch; the blank first entry makes index 0 mean "nothing
            // chosen", which BN_save_Click rejects through its empty-text check.
            fee_no.Items.Clear();
            fee_no.Items.Add("");
            DataSet feeItems = new DataSet();
            // The return value of Readdata is used as the number of rows to walk; below 1, the
            // list keeps only the blank entry.
            int iRet = AppStart.DataResp.Readdata("select * from wg_feeitem order by fee_no", ref feeItems);
            if (iRet < 1) return;

            for (int i = 0; i < iRet; i++)
            {
                System.Windows.Forms.Application.DoEvents();

                string sfeetype = feeItems.Tables[0].Rows[i]["fee_type"].ToString();
                // Items whose fee_type is 普通费用 are left out, so the drop-down offers only the
                // other fee types, such as the deposit and advance-receipt types that save_recs
                // maps to class ids.
                if (sfeetype == "普通费用") { }
                else fee_no.Items.Add(feeItems.Tables[0].Rows[i]["fee_name"].ToString());
            }
            // Selecting index 0 leaves the blank entry showing, so the user has to choose a fee
            // item before saving.
            fee_no.SelectedIndex = 0;
        }

        /// <summary>
        /// 打开Excel文件，返回文件名
        /// </summary>
        /// <returns></returns>
        private string get_xls_name()
        {
            // The filter accepts only .xls, .txt and .csv; these are the three cases
            // BN_import_Click routes to a reader.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "兼容文件(*.xls;*.txt;*.csv)|*.xls;*.txt;*.csv";

            // Cancelling returns an empty string, which BN_import_Click treats as "do nothing".
            if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK) return "";
            else return (ofd.FileName);
        }

        /// <summary>
        /// 初始化网格
        /// </summary>
        private void InitDataGridView()
        {
            // The BeginUpdate/EndUpdate pair batches the column and model changes into one
            // repaint.
            this.table1.BeginUpdate();
            // Eleven columns are created in the fixed order described on the class; only the
            // checkbox column differs in its flags, and the last column holds per-row save
            // messages.
            this.table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]{
                commonclass.getTextcolumn("序号", 40, 1, false, true, false, "", 0),
                commonclass.getCheckBoxColumn("选择", 40, 1, true, true, true, "", 1),
                commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth", 100), 1, false, true, true, "", 2),
                commonclass.getTextcolumn("收款事由", 150, 1, false, true, true, "", 3),
                commonclass.getTextcolumn("金额", 100, 1, false, true, true, "", 4),
                commonclass.getTextcolumn("收款方式", 80, 1, false, true, true, "", 5),
                commonclass.getTextcolumn("凭证号", 80, 1, false, true, true, "", 6),
                commonclass.getTextcolumn("收款日期", 80, 1, false, true, true, "", 7),
                commonclass.getTextcolumn("经手人", 100, 1, false, true, true, "", 8),
                commonclass.getTextcolumn("备注", 150, 1, false, true, true, "", 9),
                commonclass.getTextcolumn("处理消息", 150, 1, false, false, true, "", 10)});
            this.table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            this.table1.TableModel = new XPTable.Models.TableModel();
            this.table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            this.table1.FullRowSelect = true;
            this.table1.NoItemsText = "";
            this.table1.EndUpdate();
        }

        /// <summary>
        /// Sends a status message to the application's main window rather than to this form.
        /// </summary>
        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        /// <summary>
        /// 读取格式，返回导入的行数
        /// </summary>
        /// <returns></returns>
        private int read_default(string file_name, ref string errmsg)
        {
            // Reads the .xls file through MyXls, which BN_import_Click uses only after the Jet OLE
            // DB reader has returned fewer than one row.
            XlsDocument doc = null;
            try
            {
                doc = new XlsDocument(file_name);
                // The sheet is looked up by the name Sheet1, which is the table name
                // getprinttable2 gives the downloadable template.
                Worksheet sheet = doc.Workbook.Worksheets["Sheet1"];
                // Too few cells in the sheet is reported as a format error before any rows are
                // read.
                if (sheet.Cells.Count < 7)
                {
                    errmsg = "单据格式错误!";
                    return -1;
                }
                // Fewer than two rows means there is at most a header row, so the file is reported
                // as having no data.
                if (sheet.Rows.Count < 2)
                {
                    errmsg = "单据无数据!";
                    return -1;
                }
                int iSuccessCount = 0;
                // Starts at row index 2 and reads cells 1 to 8, the same eight template columns
                // that read_dataset reads at positions 0 to 7.
                for (int i = 2; i < sheet.Rows.Count; i++)
                {
                    System.Windows.Forms.Application.DoEvents();
                    try
                    {
                        //防止格式内出现空行
                        string userid = sheet.Rows[ushort.Parse(i.ToString())].GetCell(1).Value.ToString();
                        // Rows with an empty room id are skipped, which is how the blank rows at
                        // the end of the template are ignored.
                        if (userid == "") continue;
                        // Cells 2 to 8 are read in template order: reason, amount, payment method,
                        // voucher number, receipt date, handler and remark.
                        string feeName = sheet.Rows[ushort.Parse(i.ToString())].GetCell(2).Value.ToString();
                        string feeTotal = sheet.Rows[ushort.Parse(i.ToString())].GetCell(3).Value.ToString();
                        string skfs = sheet.Rows[ushort.Parse(i.ToString())].GetCell(4).Value.ToString();
                        string sfplh = sheet.Rows[ushort.Parse(i.ToString())].GetCell(5).Value.ToString();
                        string ssksj = sheet.Rows[ushort.Parse(i.ToString())].GetCell(6).Value.ToString();
                        string jsr = sheet.Rows[ushort.Parse(i.ToString())].GetCell(7).Value.ToString();
                        string skbz = sheet.Rows[ushort.Parse(i.ToString())].GetCell(8).Value.ToString();

                        this.table1.BeginUpdate();
                        // Cells 0 and 1 start blank because BuildRowIndex fills in the row number
                        // and the checkbox is set next; the amount is reformatted to two decimals,
                        // so a cell read as 1000 shows as 1000.00, and the date goes through
                        // get_date_string.
                        XPTable.Models.Row rows = new XPTable.Models.Row(new string[] {
                        "","",userid,feeName,Basicfs.get_decimal_fromstr(feeTotal).ToString("0.00"),skfs, sfplh, get_date_string(ssksj), jsr, skbz,"" });
                        // Every imported row starts ticked, so saving without changes processes
                        // all of them.
                        rows.Cells[1].Checked = true;
                        this.table1.TableModel.Rows.Add(rows);

                        // Scrolls the grid to the row just added, so the user can see the import
                        // progressing.
                        this.table1.EnsureVisible(this.table1.TableModel.Rows.Count - 1, 0);
                        this.table1.EndUpdate();

                        iSuccessCount++;
                    }
                    catch (Exception e1)
                    {
                        // Any failure on one row clears every row added so far and fails the whole
                        // import, so the grid never holds a partial file from this reader.
                        commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");
                        errmsg= "数据处理异常!" + e1.Message;
                        return -1;
                    }
                }
                // Numbers the rows only once all of them have been added; the return value counts
                // the rows added, not the rows in the sheet.
                commonclass.BuildRowIndex(this.table1);
                return iSuccessCount;
            }
            catch (Exception e1)
            {
                // Failures opening the file or reading the sheet also leave an empty grid and
                // return -1, which BN_import_Click shows along with its failure message.
                commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");
                errmsg="单据格式错误!" + e1.Message;
                return -1;
            }
        }

        /// <summary>
        /// 使用DataSet读取格式，返回导入的行数
        /// </summary>
        /// <returns></returns>
        private int read_dataset(string file_name, ref string errmsg)
        {
            //限制：不能读取TXT文件
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + file_name + ";" + "Extended Properties=Excel 8.0;";
            // The Jet Excel 8.0 provider by default takes the first sheet row as column names, so
            // row 0 of the filled table is the first data row and fields are read by position 0 to
            // 7.
            DataSet dataset = new DataSet();
            try
            {
                // Reads the whole sheet named Sheet1 into a table called ExcelInfo; open or query
                // errors return -1, and BN_import_Click then retries with read_default.
                OleDbDataAdapter odda = new OleDbDataAdapter("SELECT * FROM [Sheet1$]", connectionString);
                odda.Fill(dataset, "ExcelInfo");
            }
            catch (Exception e)
            {
                errmsg="单据格式错误!" + e.Message;
                return -1;
            }
            // No table after Fill is treated as a format error.
            if (dataset.Tables.Count < 1)
            {
                errmsg="单据格式错误!";
                return -1;
            }
            else
            {
                // At least two data rows are required; the template's blank rows normally satisfy
                // this even when only one real row is filled in.
                if (dataset.Tables[0].Rows.Count < 2)
                {
                    errmsg="单据无数据!";
                    return -1;
                }
                else
                {
                    // Files with fewer than seven columns are rejected before any row is touched,
                    // so the grid stays as ResetTable left it.
                    if (dataset.Tables[0].Columns.Count < 7)
                    {
                        errmsg="单据列数量错误!";
                        return -1;
                    }
                    else
                    {
                        try
                        {
                            int iSuccessCount = 0;
                            // Unlike read_default, this loop starts at index 0 because the header
                            // was already consumed as column names.
                            for (int i = 0; i < dataset.Tables[0].Rows.Count; i++)
                            {
                                System.Windows.Forms.Application.DoEvents();
                                try
                                {
                                    string userid = dataset.Tables[0].Rows[i][0].ToString();
                                    // An empty first field skips the row, so trailing blank
                                    // template rows are not imported.
                                    if (userid == "") continue;

                                    string feeName = dataset.Tables[0].Rows[i][1].ToString();
                                    string feeTotal = dataset.Tables[0].Rows[i][2].ToString();
                                    string skfs = dataset.Tables[0].Rows[i][3].ToString();
                                    string sfplh = dataset.Tables[0].Rows[i][4].ToString();
                                    string ssksj = dataset.Tables[0].Rows[i][5].ToString();
                                    string jsr = dataset.Tables[0].Rows[i][6].ToString();
                                    string skbz = dataset.Tables[0].Rows[i][7].ToString();

                                    this.table1.BeginUpdate();
                                    // Builds the same eleven-cell layout as read_default, with the
                                    // amount reformatted to two decimals and the date normalized.
                                    XPTable.Models.Row rows = new XPTable.Models.Row(new string[] {
                                    "","",userid,feeName,Basicfs.get_decimal_fromstr(feeTotal).ToString("0.00"),skfs, sfplh, get_date_string(ssksj), jsr,skbz,"" });
                                    rows.Cells[1].Checked = true;
                                    this.table1.TableModel.Rows.Add(rows);

                                    this.table1.EnsureVisible(this.table1.TableModel.Rows.Count - 1, 0);
                                    this.table1.EndUpdate();

                                    iSuccessCount++;
                                }
                                catch (Exception e1)
                                {
                                    // As in read_default, a failing row discards everything
                                    // imported so far and returns -1.
                                    commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");
                                    errmsg= "数据处理异常!" + e1.Message;
                                    return -1;
                                }
                            }
                            // Renumbers column 0 after all rows are added; the count returned can
                            // be 0 if every row had an empty room id, which the caller treats as a
                            // failure.
                            commonclass.BuildRowIndex(this.table1);
                            return iSuccessCount;
                        }
                        catch (Exception e)
                        {
                            commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");
                            errmsg="单据格式错误!" + e.Message;
                            return -1;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 导入TXT/CSV文件
        /// </summary>
        /// <param name="file_name"></param>
        /// <returns></returns>
        private int read_txtcsv(string file_name, ref string errmsg)
        {
            try
            {
                // Reads the whole file at once using the system's default ANSI code page.
                string[] AllLine = File.ReadAllLines(file_name, System.Text.Encoding.Default);
                int iSuccessCount = 0;
                if (AllLine != null)
                {
                    // A file with only one line, the header, falls through to the "recognition
                    // failed" result below.
                    if (AllLine.Length > 1)
                    {
                        for (int i = 1; i < AllLine.Length; i++)
                        {
                            // Files whose name ends in csv are split on commas and all others on
                            // tabs, so a .txt file must be tab-separated, for example a
                            // spreadsheet saved as text.
                            string[] Line = AllLine[i].Split(file_name.ToLower().EndsWith("csv") ? ',' : '\t');
                            // Lines with fewer than seven separated fields are skipped
                            // silently rather than failing the import.
                            if (Line.Length < 7)
                            {
                                continue;
                            }
                            // An empty first field skips the line, matching the blank-row rule of
                            // the other two readers.
                            if (Line[0] == "") continue;
                            this.table1.BeginUpdate();
                            string svalue9 = "";
                            // The eighth field, the remark, is optional; a line with exactly seven
                            // fields gets an empty remark instead of failing.
                            try
                            {
                                svalue9 = Line[7].Trim();
                            }
                            catch { }
                            // Fields are trimmed and placed into the same eleven-cell layout as
                            // the spreadsheet readers; the date uses Basicfs.get_date_string
                            // directly, which is what the form's get_date_string wrapper calls.
                            string[] a = { "", "", 
                                Line[0].Trim(), 
                                Line[1].Trim(),
                                Basicfs.get_decimal_fromstr(Line[2].Trim()).ToString("0.00"),
                                Line[3].Trim(),
                                Line[4].Trim(),
                                Basicfs.get_date_string(Line[5].Trim()),
                                Line[6].Trim(),svalue9,
                                "" };
                            XPTable.Models.Row rows = new XPTable.Models.Row(a);
                            rows.Cells[1].Checked = true;
                            this.table1.TableModel.Rows.Add(rows);

                            this.table1.EnsureVisible(this.table1.TableModel.Rows.Count - 1, 0);
                            this.table1.EndUpdate();

                            iSuccessCount++;
                        }
                        // Unlike the spreadsheet readers, this one has no per-row catch, so a
                        // failing line drops to the outer handler, which clears the grid and fails
                        // the whole import.
                        commonclass.BuildRowIndex(this.table1);
                        return iSuccessCount;
                    }
                }
                // Reached when the file has fewer than two lines.
                commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");
                errmsg="文件识别失败!";
                return -1;
            }
            catch (Exception e1)
            {
                // Any read or parse error empties the grid and returns -1 with the exception text.
                commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");
                errmsg="文件识别错误!" + e1.Message;
                return -1;
            }
        }

        /// <summary>
        /// 根据文件格式调用不同的读方式、或重试另一种读取方式
        /// 读取成功时默认选择全部导入记录
        /// 请先导入、再保存
        /// </summary>
        private void BN_import_Click(object sender, EventArgs e)
        {
            string file_name = "";
            string errmsg = "";
            int iRets = 0;

            // An empty name means the dialog was cancelled, and the method returns before touching
            // the grid or the buttons.
            file_name = get_xls_name();
            if (file_name == "") return;
            this.Cursor = Cursors.WaitCursor;
            AppStart.ShowWait();

            // Import, save and delete are all disabled while reading, because the readers call
            // DoEvents and the user could otherwise click them mid-import.
            this.BN_import.Enabled = false;
            this.BN_save.Enabled = false;
            this.BN_delete.Enabled = false;
            // Hides the message column, which the previous save may have made visible.
            this.table1.ColumnModel.Columns[10].Visible = false;
            AddMsg("正在导入,请稍候...");
            // The grid is always emptied before reading, so a new import replaces earlier rows
            // instead of adding to them.
            commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");

            // .xls files are tried through the Jet OLE DB driver first and, if that yields no
            // rows, through MyXls; .csv is read as comma-separated text and every other extension
            // as tab-separated text.
            if (file_name.ToLower().EndsWith("xls"))
            {
                iRets = read_dataset(file_name, ref errmsg);
                // A result below 1 covers both -1 (error) and 0 (no rows with a room id); clearing
                // errmsg means only the MyXls reader's message is shown if it fails too.
                if (iRets < 1)
                {
                    errmsg = "";
                    iRets = read_default(file_name, ref errmsg);
                }
            }
            else
            {
                iRets = read_txtcsv(file_name, ref errmsg);
            }

            // Import is re-enabled in both outcomes, but save and delete become enabled only when
            // rows were read.
            this.BN_import.Enabled = true;
            if (iRets > 0)
            {
                string ss = string.Format("成功识别到{0}行记录，请再点击【保存】按钮保存!", iRets);

                AddMsg(ss);
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                this.BN_save.Enabled = true;
                this.BN_delete.Enabled = true;
                MessageBox.Show(ss, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // On failure the grid is already empty and save stays disabled from the start of
                // this method.
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                MessageBox.Show(errmsg + "导入失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 删除选中的行
        /// </summary>
        private void BN_delete_Click(object sender, EventArgs e)
        {
            // Column 1 is the checkbox column; nothing is deleted unless at least one row is
            // ticked.
            if (false == commonclass.IsHasSelected(this.table1, 1))
            {
                MessageBox.Show("请先选中您要删除的记录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The confirmation defaults to Cancel, so pressing Enter does not delete.
            if (MessageBox.Show("请注意,即将删除选中的所有数据,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) return;
            // Delete is disabled during the loop and re-enabled afterwards only if ticked rows
            // remain.
            this.BN_delete.Enabled = false;

            if (this.table1.TableModel == null)
            {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                return;
            }
            if (this.table1.TableModel.Rows.Count < 1)
            {
                this.Cursor = System.Windows.Forms.Cursors.Arrow;
                return;
            }
            int cnt = this.table1.TableModel.Rows.Count;

            // Walks from the last row to the first, so RemoveAt never shifts a row not yet
            // visited; with three rows, j takes the values 2, 1 and 0.
            for (int i = 0; i < cnt; i++)
            {
                int j = cnt - 1 - i;
                if (this.table1.TableModel.Rows[j].Cells[1].Checked)
                {
                    this.table1.BeginUpdate();
                    this.table1.TableModel.Rows.RemoveAt(j);
                    this.table1.EndUpdate();
                }
            }

            // Delete stays enabled only if ticked rows are still present after the loop.
            if (commonclass.IsHasSelected(this.table1, 1))
            {
                this.BN_delete.Enabled = true;
            }
            else
            {
                this.BN_delete.Enabled = false;
            }
            // Renumbers column 0 so the row numbers stay consecutive after removals.
            commonclass.BuildRowIndex(this.table1);
            this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }
        //全选
        private void BN_selectall_Click(object sender, EventArgs e)
        {
            // Does nothing when the grid has no model or no rows.
            if (this.table1.TableModel == null) return;
            if (this.table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;

            // DoEvents on each row lets the window repaint while many rows are ticked.
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                // Ticks the checkbox cell of every row, whether or not it was ticked before.
                this.table1.TableModel.Rows[i].Cells[1].Checked = true;
            }
            this.Cursor = Cursors.Arrow;
        }
        //反选
        private void BN_unselect_Click(object sender, EventArgs e)
        {
            if (this.table1.TableModel == null) return;
            if (this.table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;

            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                // Clears the checkbox of every row; nothing is inverted, so all rows end up
                // unticked.
                this.table1.TableModel.Rows[i].Cells[1].Checked = false;
            }
            this.Cursor = Cursors.Arrow;
        }
        //关闭
        private void tsb_close_Click(object sender, EventArgs e)
        {
            // Closes the form; imported rows that were not saved are discarded with it.
            this.Close();
        }
        private void BN_clrtable_Click(object sender, EventArgs e)
        {
            commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight, "");
            this.BN_delete.Enabled = false;
            this.BN_save.Enabled = false;
        }
        //重排列表
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Column 0 holds positional numbers, so it is rebuilt after sorting to match the new
            // order.
            commonclass.BuildRowIndex(this.table1);
        }

        private void SetEnabled_jq(bool isEnabled)
        {
            this.BN_save.Enabled = isEnabled;
            this.table1.Enabled = isEnabled;
        }

        /// <summary>
        /// 保存导入的记录
        /// </summary>
        private void BN_save_Click(object sender, EventArgs e)
        {
            // The three guards run before any database work: a model must exist, it must have
            // rows, and at least one row must be ticked.
            if (this.table1.TableModel == null)
            {
                MessageBox.Show("请导入记录后再保存!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (this.table1.TableModel.Rows.Count < 1)
            {
                MessageBox.Show("请导入记录后再保存!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!commonclass.IsHasSelected(this.table1, 1))
            {
                MessageBox.Show("请选择要保存的项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // An empty text means the blank first entry added by ListFeeNo is still selected.
                if (this.fee_no.Text == "")
                {
                    MessageBox.Show("请选择收款项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Defaults to Cancel, so pressing Enter does not save.
                if (MessageBox.Show("确认保存导入的记录吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) return;

                DataSet feeitemds = new DataSet();
                // The fee item is looked up again by name and must match exactly one row; zero or
                // several matches stop the save before any row is written.
                if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_name='" + this.fee_no.Text.Replace("'", "''") + "'", ref feeitemds) != 1)
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("收费项目不存或已被删除,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string createTime = "";
                // If the server clock cannot be read, the save stops before any record is written.
                if (!Dataapps.getserver_time(AppStart.DataResp, ref createTime))
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("数据库异常,获取时钟失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                AddMsg("正在保存,请稍候...");
                // Every control that could change the grid is disabled during the loop, because
                // DoEvents lets clicks through while rows are being saved.
                this.BN_import.Enabled = false;
                this.BN_save.Enabled = false;
                this.table1.Enabled = false;
                this.BN_delete.Enabled = false;
                this.BN_selectall.Enabled = false;
                this.BN_unselect.Enabled = false;
                // The row count is taken once, before the loop; that is valid only because the
                // loop walks backwards while removing rows.
                int cnt = this.table1.TableModel.Rows.Count;
                int iSuccessCount = 0;
                int iParaCount = 0;

                AppStart.ShowWait();

                for (int i = 0; i < cnt; i++)
                {
                    System.Windows.Forms.Application.DoEvents();

                    // Walking from the last row to the first lets a saved row be removed with
                    // RemoveAt without shifting rows not yet visited.
                    int j = cnt - 1 - i;
                    // Unticked rows are left alone and stay in the grid with no message.
                    if (this.table1.TableModel.Rows[j].Cells[1].Checked)
                    {
                        iParaCount++;

                        try
                        {
                            string smsg = "";
                            string suserid = this.table1.TableModel.Rows[j].Cells[2].Text;

                            DataSet userds = new DataSet();
                            // The room id must match exactly one wg_userinit row; otherwise the
                            // row turns red with a message in column 10 and is not saved.
                            if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + suserid.Replace("'", "''") + "'", ref userds) != 1)
                            {
                                this.table1.TableModel.Rows[j].ForeColor = System.Drawing.Color.Red;
                                this.table1.TableModel.Rows[j].Cells[10].Text = "房间编号不存在";
                                this.table1.ColumnModel.Columns[10].Visible = true;
                                // Also pauses 100 ms after a row with an unknown room id, before
                                // moving on.
                                System.Threading.Thread.Sleep(100);
                                continue;
                            }

                            string susername = "";
                            // The user name is taken only when RM_SRVID is 1 or 2; any other value
                            // leaves it empty, and the empty name is written to both inserted
                            // records.
                            string rm_srvid = userds.Tables[0].Rows[0]["RM_SRVID"].ToString();
                            if (rm_srvid == "1") {
                                susername = userds.Tables[0].Rows[0]["user_name"].ToString();
                            }
                            else if (rm_srvid == "2") {
                                susername = userds.Tables[0].Rows[0]["user_name"].ToString();
                            }

                            // The fee-item fields come from the lookup above and are the same for
                            // every row; cells 2 to 9 supply room id, reason, amount, payment
                            // method, voucher number, receipt date, handler and remark, in that
                            // order.
                            if (save_recs(createTime,
                                feeitemds.Tables[0].Rows[0]["fee_no"].ToString(),
                                feeitemds.Tables[0].Rows[0]["fee_name"].ToString(),
                                feeitemds.Tables[0].Rows[0]["fee_type"].ToString(),
                                feeitemds.Tables[0].Rows[0]["fee_style"].ToString(),
                                feeitemds.Tables[0].Rows[0]["fee_sffs"].ToString(),
                                this.table1.TableModel.Rows[j].Cells[2].Text,
                                susername,
                                this.table1.TableModel.Rows[j].Cells[3].Text,
                                this.table1.TableModel.Rows[j].Cells[4].Text,
                                this.table1.TableModel.Rows[j].Cells[5].Text,
                                this.table1.TableModel.Rows[j].Cells[6].Text,
                                this.table1.TableModel.Rows[j].Cells[7].Text,
                                this.table1.TableModel.Rows[j].Cells[8].Text,
                                this.table1.TableModel.Rows[j].Cells[9].Text,
                                ref smsg))
                            {
                                // A saved row is removed from the grid, so after the loop only
                                // rows that failed or were never ticked remain.
                                this.table1.BeginUpdate();
                                this.table1.TableModel.Rows.RemoveAt(j);
                                this.table1.EndUpdate();
                            }
                            else
                            {
                                // A failed row stays in the grid in red, with the message from
                                // save_recs shown in the now visible column 10.
                                this.table1.TableModel.Rows[j].ForeColor = System.Drawing.Color.Red;
                                this.table1.TableModel.Rows[j].Cells[10].Text = smsg;
                                this.table1.ColumnModel.Columns[10].Visible = true;
                            }
                            iSuccessCount++;
                        }
                        catch (Exception e1)
                        {
                            // An exception from one row is recorded on that row, and the loop
                            // continues with the next one.
                            this.table1.TableModel.Rows[j].ForeColor = System.Drawing.Color.Red;
                            this.table1.TableModel.Rows[j].Cells[10].Text = "处理异常!" + e1.Message;
                            this.table1.ColumnModel.Columns[10].Visible = true;
                        }
                        // Each ticked row adds a 100 ms pause, so 50 ticked rows add about five
                        // seconds to the save.
                        System.Threading.Thread.Sleep(100);
                    }
                }
                // All controls are re-enabled, so the remaining failed rows can be corrected,
                // deleted or saved again.
                AddMsg("Ready");
                this.BN_import.Enabled = true;
                this.BN_save.Enabled = true;
                this.table1.Enabled = true;
                this.BN_delete.Enabled = true;
                this.BN_selectall.Enabled = true;
                this.BN_unselect.Enabled = true;

                // Renumbers the rows that remain after the saved ones were removed.
                commonclass.BuildRowIndex(this.table1);

                AppStart.HideWait();
            }
            catch (Exception e1)
            {
                AddMsg("Ready");
                this.BN_import.Enabled = true;
                this.BN_save.Enabled = true;
                this.table1.Enabled = true;
                this.BN_delete.Enabled = true;
                this.BN_selectall.Enabled = true;
                this.BN_unselect.Enabled = true;
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("导入保存失败!" + e1.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 由编号返回名称
        /// </summary>
        /// <param name="suserid"></param>
        /// <returns></returns>
        string getusername(string suserid)
        {
            DataSet userds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + (suserid ?? "").Replace("'", "''") + "'", ref userds) == 1)
            {
                return userds.Tables[0].Rows[0]["user_name"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 校验日期是否合法(精确到天)
        /// </summary>
        /// <param name="s_data_value"></param>
        /// <returns></returns>
        public bool checkdata_isvalid_date_ys(string s_data_value)
        {
            // An empty string is rejected at once.
            if (s_data_value == "") return false;
            // Accepts only text with exactly three dash-separated parts, year, month and day in
            // that order; other separators fail here.
            string[] av = s_data_value.Split('-');
            if (av.Length != 3) return (false);
            try
            {
                // Non-numeric parts, a month of 13 or a day 31 in a 30-day month make the DateTime
                // constructor or int.Parse throw, which returns false.
                DateTime vDate = new DateTime(int.Parse(av[0]), int.Parse(av[1]), int.Parse(av[2]));
                return (true);
            }
            catch
            {
                return (false);
            }
        }
        /// <summary>
        /// 10位数字格式化成yyyy-MM-dd
        /// </summary>
        /// <param name="s_data_value"></param>
        /// <returns></returns>
        public string get_date_string(string s_data_value)
        {
            // Passes straight through to Basicfs.get_date_string; the import grid and save_recs
            // use this wrapper, while read_txtcsv calls the Basicfs method directly.
            return Basicfs.get_date_string(s_data_value);
        }

        #region 保存导入记录
        /// <summary>
        /// 保存导入记录
        /// </summary>
        /// <returns></returns>
        private bool save_recs(string screateTime, string sfee_no,string sfeename,string sfeetype,string sfeestyle,string sfeesffs,
            string suserid,string susername, string ssksy, string sfeetotal, string sskfs, string spzbh, string sfeedate,string sjsr,string sskbz,ref string smsg)
        {
            // The receipt date is validated first, so a bad date fails the row before any sequence
            // numbers are taken.
            if (!checkdata_isvalid_date_ys(sfeedate))
            {
                smsg = "收款日期错误";
                return false;
            }

            string sskrq = get_date_string(sfeedate);
            // Creation and payment times are set to midnight of the receipt date, not to the
            // current time.
            string sfeetime1 = sskrq + " 00:00:00";

            FeeRec feeRec = new FeeRec();

            Feefplist pfeefphead = new Feefplist();
            // Parses the amount cell, which the readers already formatted to two decimals.
            decimal dfeetotal = Basicfs.getdecimal(sfeetotal);
            string sfph_id = "";
            long iis = 0;

            // The same id is used for the fee record and the receipt header, which links the two
            // inserted rows; a failure here ends the row before any database write.
            if (!PrintReport.Get_fph_id(ref sfph_id, ref iis))
            {
                smsg = "构造收费流水号失败";
                return false;
            }
            feeRec.fph_id = sfph_id;
            pfeefphead.fph_id = sfph_id;

            string fs_id = "";
            // A second id, fs_id, comes from a sequence; a failure here also returns before the
            // transaction starts.
            if (Dataapps.getsequence("wg_feerecs", 14, ref fs_id) == false)
            {
                smsg = "获取流水号失败";
                return false;
            }
            feeRec.fs_id = fs_id;
            feeRec.user_id = suserid;
            feeRec.fee_no = sfee_no;
            feeRec.fee_name = sfeename;

            feeRec.fee_style = sfeestyle;
            feeRec.fee_type = sfeetype;
            feeRec.fee_sffs = sfeesffs;

            // The price is stored as the absolute amount, so -50.00 gives a price of 50.00, while
            // fee_total and fee_ss below keep the sign.
            if (dfeetotal > Convert.ToDecimal("0.00"))
            {
                feeRec.fee_price = dfeetotal;
            }
            else
            {
                feeRec.fee_price = -1 * dfeetotal;
            }

            feeRec.wglx_id = "";
            feeRec.fee_zllater = Convert.ToDecimal("0.00");
            feeRec.fee_num = Convert.ToDecimal("0.00");
            feeRec.create_time = sfeetime1;
            feeRec.create_man = sjsr;
            feeRec.pay_time = sfeetime1;
            feeRec.pay_man = sjsr;
            feeRec.change_status = "0";
            feeRec.rec_status = "3";

            // Fee status is 0 for a positive amount and 1 for zero or a negative amount; the
            // header below gets the same value.
            if (dfeetotal > Convert.ToDecimal("0.00"))
            {
                feeRec.fee_status = "0";
            }
            else
            {
                feeRec.fee_status = "1";
            }
            feeRec.fee_total = dfeetotal;
            feeRec.fee_ss = dfeetotal;
            feeRec.last_num = Convert.ToDecimal("0.00");
            feeRec.this_num = Convert.ToDecimal("0.00");
            feeRec.fee_bl = 100;
            // Class id 02 goes with fee type 押金 and 03 with 预收款; other fee types leave the class
            // id unset.
            if (sfeetype == "押金")
            {
                feeRec.fee_classid = "02";
            }
            else if (sfeetype == "预收款")
            {
                feeRec.fee_classid = "03";
            }
            feeRec.fee_note = sskbz;
            feeRec.payment = sskfs;

            // The header status follows the same sign rule as the fee record.
            if (dfeetotal > Convert.ToDecimal("0.00"))
            {
                pfeefphead.fee_status = "0";
            }
            else
            {
                pfeefphead.fee_status = "1";
            }
            // The header total and paid total both hold the signed amount.
            pfeefphead.fee_total = dfeetotal;
            pfeefphead.fee_total_ss = dfeetotal;
            if (sfeetype == "押金")
            {
                pfeefphead.fee_classid = "02";
            }
            else if (sfeetype == "预收款")
            {
                pfeefphead.fee_classid = "03";
            }
            pfeefphead.user_id = suserid;
            pfeefphead.user_name = susername;
            pfeefphead.fee_desp = ssksy;
            pfeefphead.fee_man = sjsr;
            pfeefphead.fee_youhui = Convert.ToDecimal("0.00");
            pfeefphead.fee_zllater = Convert.ToDecimal("0.00");
            pfeefphead.fph_shenhe_status = "0";
            pfeefphead.last_tryzero = Convert.ToDecimal("0.00");
            pfeefphead.this_tryzero = Convert.ToDecimal("0.00");
            pfeefphead.payment = sskfs;
            pfeefphead.pay_man = sjsr;
            pfeefphead.pay_time = sfeetime1;
            pfeefphead.print_fpid = "";
            pfeefphead.pay_isysdk = "0";
            pfeefphead.pay_ysdkfphid = "";
            pfeefphead.fph_note = sskbz;

            // Both inserts use the shared connection on AppStart.DataResp inside one transaction,
            // so either both records are written or neither is.
            OdbcTransaction odbctran = AppStart.DataResp.odbcconnection.BeginTransaction();

            try
            {
                ////插入wg_feerecs_his
                OdbcCommand cmd = AppStart.DataResp.odbcconnection.CreateCommand();
                // The command is explicitly bound to the transaction; on this connection, ODBC
                // commands must carry the active transaction to run inside it.
                cmd.Connection = AppStart.DataResp.odbcconnection;
                cmd.Transaction = odbctran;

                cmd.Parameters.Clear();
                // ODBC uses positional ? placeholders and ignores parameter names, so the
                // parameters must be added in exactly the column order listed here, 38 in all.
                cmd.CommandText = "insert into wg_feerecs_his(fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, create_man, verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status, fee_classid, fee_status, fee_ss, fee_sffs, fee_note, fee_ishand, user_name) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                cmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = feeRec.fs_id;
                cmd.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = feeRec.rp_id;
                cmd.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = feeRec.fee_no;
                cmd.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = feeRec.fee_name;
                cmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = feeRec.user_id;
                cmd.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = feeRec.wglx_id;
                cmd.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = feeRec.start_time;
                cmd.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = feeRec.end_time;
                cmd.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = feeRec.last_num;
                cmd.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = feeRec.this_num;
                cmd.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = feeRec.fee_price;
                cmd.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = feeRec.fee_num;
                cmd.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = feeRec.fee_bl;
                cmd.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = feeRec.fee_total;
                cmd.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = feeRec.create_time;
                cmd.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = feeRec.create_man;
                cmd.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = feeRec.verify_time;
                cmd.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = feeRec.verify_man;
                cmd.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = feeRec.pay_time;
                cmd.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = feeRec.pay_man;
                cmd.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = feeRec.fee_style;
                cmd.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = feeRec.fee_type;
                cmd.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = feeRec.rec_status;
                // The fph_id written is the shared id with a YJ prefix for class 02 or YS for
                // class 03, and the header insert below uses the same prefix, so the two rows
                // match.
                if (pfeefphead.fee_classid== "02")
                {
                    cmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YJ" + feeRec.fph_id;
                }
                else if (pfeefphead.fee_classid == "03")
                {
                    cmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YS" + feeRec.fph_id;
                }
                cmd.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = feeRec.payment;
                cmd.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = feeRec.fee_start;
                cmd.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = feeRec.fee_end;
                cmd.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = feeRec.fee_zllater;
                cmd.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = feeRec.ps_id;
                cmd.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = feeRec.read_date;
                cmd.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = feeRec.change_status;
                cmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = feeRec.fee_classid;
                cmd.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = feeRec.fee_status;
                cmd.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value = feeRec.fee_ss;
                cmd.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = feeRec.fee_sffs;
                cmd.Parameters.Add("@fee_note", OdbcType.VarChar, 50, "@fee_note").Value = feeRec.fee_note;
                cmd.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "0";
                cmd.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = susername;
                // No affected row rolls back and reports failure, so nothing from this row is
                // kept.
                if (cmd.ExecuteNonQuery() < 1)            //执行查询
                {
                    smsg = "添加预存抵扣明细失败";
                    odbctran.Rollback();
                    return false;
                }

                ////插入wg_feefph
                cmd.Parameters.Clear();
                // The header insert reuses the same command and transaction after clearing its
                // parameters; again the 23 parameters must follow the column order.
                cmd.CommandText = "insert into wg_feefph(fph_id,user_id,pay_man,pay_time,last_tryzero,this_tryzero,fee_total,fee_total_ss,print_fpid,payment,fee_youhui,fee_zllater,fee_classid,fee_desp,fee_status,fee_man,fph_shenhe_status,fph_shenhe_time,fph_shenhe_man,fph_note,user_name,pay_isysdk,pay_ysdkfphid) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                // Uses the same prefix rule as the first insert, so both tables hold the same
                // prefixed id.
                if (pfeefphead.fee_classid == "02")
                {
                    cmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YJ" + pfeefphead.fph_id;
                }
                else if (pfeefphead.fee_classid == "03")
                {
                    cmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YS" + pfeefphead.fph_id;
                }
                cmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = pfeefphead.user_id;
                cmd.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = pfeefphead.pay_man;
                cmd.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = pfeefphead.pay_time;
                cmd.Parameters.Add("@last_tryzero", OdbcType.Decimal, 0, "@last_tryzero").Value = pfeefphead.last_tryzero;
                cmd.Parameters.Add("@this_tryzero", OdbcType.Decimal, 0, "@this_tryzero").Value = pfeefphead.this_tryzero;
                cmd.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = pfeefphead.fee_total;
                cmd.Parameters.Add("@fee_total_ss", OdbcType.Decimal, 0, "@fee_total_ss").Value = pfeefphead.fee_total_ss;
                cmd.Parameters.Add("@print_fpid", OdbcType.VarChar, 20, "@print_fpid").Value = pfeefphead.print_fpid;
                cmd.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = pfeefphead.payment;
                cmd.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = pfeefphead.fee_youhui;
                cmd.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = pfeefphead.fee_zllater;
                cmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = pfeefphead.fee_classid;
                cmd.Parameters.Add("@fee_desp", OdbcType.VarChar, 100, "@fee_desp").Value = pfeefphead.fee_desp;
                cmd.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = pfeefphead.fee_status;
                cmd.Parameters.Add("@fee_man", OdbcType.VarChar, 20, "@fee_man").Value = pfeefphead.fee_man;
                cmd.Parameters.Add("@fph_shenhe_status", OdbcType.VarChar, 20, "@fph_shenhe_status").Value = pfeefphead.fph_shenhe_status;
                cmd.Parameters.Add("@fph_shenhe_time", OdbcType.VarChar, 20, "@fph_shenhe_time").Value = pfeefphead.fph_shenhe_time;
                cmd.Parameters.Add("@fph_shenhe_man", OdbcType.VarChar, 20, "@fph_shenhe_man").Value = pfeefphead.fph_shenhe_man;
                cmd.Parameters.Add("@fph_note", OdbcType.VarChar, 500, "@fph_note").Value = pfeefphead.fph_note;
                cmd.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = pfeefphead.user_name;
                cmd.Parameters.Add("@pay_isysdk", OdbcType.VarChar, 20, "@pay_isysdk").Value = pfeefphead.pay_isysdk;
                cmd.Parameters.Add("@pay_ysdkfphid", OdbcType.VarChar, 20, "@pay_ysdkfphid").Value = pfeefphead.pay_ysdkfphid;
                // A failed header insert rolls back the fee record inserted just before it.
                if (cmd.ExecuteNonQuery() < 1)            //执行查询
                {
                    smsg = "添加抵扣流水wg_feefph失败";
                    odbctran.Rollback();
                    return false;
                }

                // Commits only after both inserts report at least one affected row.
                odbctran.Commit();
            }
            catch (Exception ej4)
            {
                // Any exception rolls back the transaction, and its message becomes the text shown
                // in column 10 of the grid.
                smsg = ej4.Message;
                odbctran.Rollback();
                return false;
            }

            return true;
        }
        #endregion

        //下载模版文件
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The default file name offered in the save dialog.
            string file_name = "押金预收款导入模版.xls";
            // An empty result means the save dialog was cancelled.
            string fileName = Basicfs.GetSavePathName(file_name);
            if (fileName == "")
            {
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();
            // Writes the eight template columns in the order the readers expect, room id first and
            // remark last, filled with the rows from getprinttable2.
            bool bSaveRet = DataToXSL.CreateXLS_notitle(new ExeclColumn[8] {
					new ExeclColumn("房间编号",15, 1), 
                    new ExeclColumn("收款事由(备注)",25, 1), 
                    new ExeclColumn("金额",15, 2), 
                    new ExeclColumn("收款方式",15, 1),
					new ExeclColumn("凭证号",20, 1), 
                    new ExeclColumn("收费日期",20, 1),
					new ExeclColumn("经手人",20, 1), 
                    new ExeclColumn("备注信息",20, 1)
					}, getprinttable2(), fileName, true);
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;

            // Reports the outcome both in the status area and in a message box.
            if (bSaveRet)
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
        /// Builds the table written into the template: eight text columns, three filled example
        /// rows, then blank rows.
        /// </summary>
        private DataTable getprinttable2()
        {
            DataTable dt = new DataTable();     //必须要有一张表
            // Sheet1 is the name read_default looks up and read_dataset queries as [Sheet1$], so a
            // different name would make downloaded templates unreadable.
            dt.TableName = "Sheet1";            //名称不能改变
            //增加列
            dt.Columns.Add(new DataColumn("userid", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("sksy", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("fstotal", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("skfs", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("pzh", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("skrq", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("jsr", Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("skbz", Type.GetType("System.String")));

            // Example rows showing the expected formats, such as an amount written with two
            // decimals.
            dt.Rows.Add(new string[] {"1-1-101","押金","1000.00","现金","PZ0123456","2014-01-01","Admin","" });
            dt.Rows.Add(new string[] {"1-1-102","押金","2000.00","现金","PZ0123457","2014-01-01","Admin","" });
            dt.Rows.Add(new string[] {"1-1-103","押金","2000.00","现金","PZ0123458","2014-01-01","Admin","" });

            // Adds 500 empty rows; the readers skip them because their room id is empty, and they
            // also satisfy the minimum row count in read_dataset.
            for (int i = 0; i < 500; i++)
            {
                dt.Rows.Add(new string[] {"","","","","","","","" });
            }
            return dt;
        }
    }
}
