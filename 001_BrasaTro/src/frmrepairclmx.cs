/*
 * Shows the material line items of one repair in a grid and lets the user add and delete them.
 * Items are read from and written to the T_repare_clmx table through AppStart.DataResp. load_mx
 * rebuilds the whole grid from a query filtered by user_id and Repare_id, then appends a red total
 * row. Cell 1 holds "1" in the total row and "0" in every item row, and the delete, selection and
 * sort handlers use that marker to tell the total row apart. Adding and deleting each run one SQL
 * statement built from escaped text and invariant-culture numbers, then reload the grid on
 * success, while sorting lifts the total row out first and rebuilds it afterwards from the cached
 * wholeTotal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Resources;
using System.Globalization;
using XPTable.Renderers;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// 修理材料明细管理
    /// </summary>
    public class frmrepairclmx : DevComponents.DotNetBar.Office2007Form
    {
        #region 初始化
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Find;
        private DevComponents.DotNetBar.ButtonItem BN_Add;
        private DevComponents.DotNetBar.ButtonItem BN_Delete;
        private DevComponents.DotNetBar.ButtonItem BN_close;
        private XPTable.Models.Table table1;
        public string city_id = "";                                 //地市编码    
        public string user_id = "";                                 //当前用户
        public string Repare_id = "";                               //当前维修编码
        public DevComponents.DotNetBar.LabelX Lab_repinfo;  
        /// <summary>
        /// Sum of cl_total over the most recently loaded rows; table1_EndSort reuses it to rebuild
        /// the total row without querying again.
        /// </summary>
        private decimal wholeTotal = 0.00m;                     //小计
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sizes the form to the screen's working area, builds the columns, then loads items. The
        /// public id fields still hold their empty defaults here, so this first load filters on
        /// empty strings; a caller that assigns user_id and Repare_id afterwards must call load_mx
        /// again to see that repair's items.
        /// </summary>
        public frmrepairclmx()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            //窗口最大化           
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            //字段名称初始化
            InitDataGridView();
            //加载明细
            load_mx();
        }

        private void frmrepairclmx_Load(object sender, System.EventArgs e)
        {

        }
        //材料明细列表
        private void InitDataGridView()
        {
            // Column order fixes the cell indices used everywhere else: 0 row number, 1 total-row
            // marker, 2 name, 3 spec, 4 price, 5 quantity, 6 amount, 7 note. Rows built in load_mx
            // and table1_EndSort must add cells in this same order.
            table1.BeginUpdate();
            // Create the columns
            table1.ColumnModel = new ColumnModel(new XPTable.Models.Column[] 
            { 
                commonclass.getTextcolumn("序号", 40, 1, false, true, false),
                commonclass.getTextcolumn("类别", 80, 1, false, false, true),
                commonclass.getTextcolumn("材料名称", 120, 1, false, true, true),
                commonclass.getTextcolumn("规格", 100, 1, false, true, true),
                commonclass.getTextcolumn("单价", 60, 2, false, true, true),
                commonclass.getTextcolumn("数量", 60, 2, false, true, true),
                commonclass.getTextcolumn("金额", 80, 2, false, true, true),
                commonclass.getTextcolumn("备注", 120, 1, false, true, true)
            });
            // Create the header renderers
            table1.HeaderRenderer = new GradientHeaderRenderer();
            // Set the table model
            table1.TableModel = new TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            // An empty grid shows no placeholder text.
            table1.NoItemsText = "";

            table1.EndUpdate();
        }

        #endregion 初始化

        //SQL字符串转义
        private static string SqlQuote(string value)
        {
            // Doubles each single quote so the text can sit inside a quoted SQL literal; for
            // example a'b becomes a''b. A null value yields an empty string.
            if (value == null) return "";
            return value.Replace("'", "''");
        }

        //SQL数值文本
        private static bool TryFormatNumber(string text, out string sqlValue)
        {
            sqlValue = null;
            decimal number;
            if (text == null) return false;
            // Parses with the current culture, accepting whatever NumberStyles.Any allows, then
            // writes the value with the invariant culture so the SQL always gets a period as the
            // decimal separator; for example "1,5" under a comma-decimal culture becomes "1.5".
            // Null or unparsable text returns false and leaves sqlValue null.
            if (!decimal.TryParse(text.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out number)) return false;
            sqlValue = number.ToString(CultureInfo.InvariantCulture);
            return true;
        }

        #region 材料明细
        /// <summary>
        /// Clears the grid, queries this user's items for this repair, and installs a new
        /// TableModel holding the item rows plus one total row. When Readdata returns less than 1,
        /// the method returns and the grid stays empty.
        /// </summary>
        public void load_mx()
        {
            //重置
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            DataSet ds = new DataSet();
            int res = AppStart.DataResp.Readdata("select * from T_repare_clmx where user_id='" + SqlQuote(user_id) + "' and Repare_id='" + SqlQuote(Repare_id) + "'", ref ds);
            if (res < 1) return;
            // One extra slot holds the total row, which goes at index res.
            Row[] rowData = new Row[res + 1];
            wholeTotal = 0.00m;
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Lets pending window messages run between rows while a large result is copied.
                Application.DoEvents();
                rowData[i] = new Row();
                rowData[i].Cells.Add(new Cell((i + 1).ToString()));
                // Marker "0" identifies an item row; the total row built below uses "1".
                rowData[i].Cells.Add(new Cell("0"));
                rowData[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["cl_name"].ToString()));
                rowData[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["cl_guige"].ToString()));
                rowData[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["cl_price"].ToString()));
                rowData[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["cl_num"].ToString()));
                rowData[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["cl_total"].ToString()));
                rowData[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["cl_note"].ToString()));
                // Amounts are parsed with the current culture and summed; for example rows of 12.5
                // and 7.5 give 20, shown as 20.00 in the total row.
                wholeTotal = wholeTotal + decimal.Parse(ds.Tables[0].Rows[i]["cl_total"].ToString());
            }

            rowData[res] = new Row();
            rowData[res].Cells.Add(new Cell(""));
            rowData[res].Cells.Add(new Cell("1"));
            rowData[res].Cells.Add(new Cell("合计"));
            rowData[res].Cells.Add(new Cell(""));
            rowData[res].Cells.Add(new Cell(""));
            rowData[res].Cells.Add(new Cell(""));
            rowData[res].Cells.Add(new Cell(wholeTotal.ToString("0.00")));
            rowData[res].Cells.Add(new Cell(""));
            rowData[res].ForeColor = System.Drawing.Color.Red;
            table1.BeginUpdate();
            // Replacing the model, rather than adding rows to it, discards the previous rows and
            // selection.
            table1.TableModel = new TableModel(rowData);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
        }
        #endregion 材料明细

        #region 管理菜单操作
        //退出
        private void BN_close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        //刷新
        private void BN_Find_Click(object sender, EventArgs e)
        {
            // A refresh shows the wait indicator around a full reload.
            this.Cursor = Cursors.WaitCursor;
            AppStart.ShowWait();
            load_mx();
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }
        //添加材料
        private void BN_Add_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The flag stays raised only while the add dialog is open and is cleared on both the
            // cancel path and the OK path.
            AppStart.sysShowDialogBox = true;
            frmrepairclmxadd f1 = new frmrepairclmxadd();
            if (f1.ShowDialog() != DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;
            string cl_price, cl_num, cl_total;
            // All three numeric fields must parse. Any failure stops before SQL is built and shows
            // the same message as a failed insert.
            if (!TryFormatNumber(f1.cl_price.Text, out cl_price) || !TryFormatNumber(f1.cl_num.Text, out cl_num) || !TryFormatNumber(f1.cl_total.Text, out cl_total))
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("材料明细添加失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Text values are escaped and quoted, and the numbers go in unquoted as invariant
            // text. city_id is stored, but load_mx does not filter on it.
            string sqlstr = string.Format("insert into T_repare_clmx(city_id, Repare_id, user_id, cl_name, cl_guige, cl_price, cl_num, cl_total, cl_note) values('{0}', '{1}', '{2}', '{3}', '{4}', {5}, {6}, {7}, '{8}')",
                        SqlQuote(city_id), SqlQuote(Repare_id), SqlQuote(user_id), SqlQuote(f1.cl_name.Text), SqlQuote(f1.cl_guige.Text), cl_price, cl_num, cl_total, SqlQuote(f1.cl_note.Text));
            // Only a result of exactly 1 counts as success; the reload then also recomputes
            // wholeTotal.
            if (AppStart.DataResp.Execcommand(sqlstr) == 1)
            {
                load_mx();
                this.Cursor = Cursors.Arrow;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("材料明细添加失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //删除材料
        private void BN_Delete_Click(object sender, EventArgs e)
        {
            // Only the first selected row is acted on.
            int[] selectedIndicies = table1.SelectedIndicies;
            if (selectedIndicies == null) { return; }
            if (selectedIndicies.Length < 1) { return; }
            // The total row has no database record, so it is never deleted.
            if (table1.TableModel.Rows[selectedIndicies[0]].Cells[1].Text == "1")//合计
                return;
            if (MessageBox.Show("您的确要删除本行吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;

            this.Cursor = Cursors.WaitCursor;
            //材料名称
            string cl_name = table1.TableModel.Rows[selectedIndicies[0]].Cells[2].Text;
            //规格、单价、数量、金额、备注
            Row selRow = table1.TableModel.Rows[selectedIndicies[0]];
            string cl_price, cl_num, cl_total;
            // These cells hold the text load_mx copied from the DataRow. They are parsed again
            // with the current culture and rewritten as invariant numbers, so the WHERE clause
            // compares numeric values.
            if (!TryFormatNumber(selRow.Cells[4].Text, out cl_price) || !TryFormatNumber(selRow.Cells[5].Text, out cl_num) || !TryFormatNumber(selRow.Cells[6].Text, out cl_total))
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("材料明细删除失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //删除
            string sqlstr = string.Format("delete from T_repare_clmx where Repare_id='{0}' and user_id='{1}' and cl_name='{2}' and cl_guige='{3}' and cl_price={4} and cl_num={5} and cl_total={6} and cl_note='{7}'", SqlQuote(Repare_id), SqlQuote(user_id), SqlQuote(cl_name), SqlQuote(selRow.Cells[3].Text), cl_price, cl_num, cl_total, SqlQuote(selRow.Cells[7].Text));
          
            // The grid keeps no key, so the row is matched on every stored column. Success again
            // requires exactly one affected row.
            if (AppStart.DataResp.Execcommand(sqlstr) == 1)
            {
                // load_mx replaces the model and clears the selection, so the button stays off
                // until a new item row is selected.
                BN_Delete.Enabled = false;
                load_mx();
                this.Cursor = Cursors.Arrow;
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("材料明细删除失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion 管理菜单操作

        #region 表格操作事件
        //选择表格事件
        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            //选择改变时重新设置到合理值
            int[] selectedIndicies = table1.SelectedIndicies;
            if (selectedIndicies == null) { this.BN_Delete.Enabled = false; return; }
            if (selectedIndicies.Length < 1) { this.BN_Delete.Enabled = false; return; }
            // Delete is enabled only when the first selected row is an item row; no selection or a
            // selected total row disables it.
            if (table1.TableModel.Rows[selectedIndicies[0]].Cells[1].Text == "1")//合计
            {
                this.BN_Delete.Enabled = false;
                return;
            }
            this.BN_Delete.Enabled = true;
        }
        //排序
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            //重新编号
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                // Rows are renumbered in their new order before the total row is added back, so
                // the total row keeps an empty number cell.
                table1.TableModel.Rows[i].Cells[0].Text = (i + 1).ToString();
            }
            table1.BeginUpdate();
            // Rebuilds the total row from the cached wholeTotal, in the same column order as
            // load_mx, and appends it at the bottom.
            Row rowtemp = new Row(new string[] { "", "1", "合计", "", "", "",  wholeTotal.ToString("0.00"), "" });
            rowtemp.ForeColor = System.Drawing.Color.Red;
            table1.TableModel.Rows.Add(rowtemp);
            table1.EndUpdate();
            this.Cursor = Cursors.Arrow;
        }
        //排序
        private void table1_BeginSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Takes the total row out before the sort so it is not ordered among the items. Only
            // the first row marked "1" is removed, and table1_EndSort adds it back.
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;

            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                if (table1.TableModel.Rows[i].Cells[1].Text == "1")
                {
                    table1.BeginUpdate();
                    table1.TableModel.Rows.RemoveAt(i);
                    table1.EndUpdate();
                    return;
                }
            }
        }
        #endregion 表格操作事件

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose call, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmrepairclmx));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Add = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.BN_close = new DevComponents.DotNetBar.ButtonItem();
            this.table1 = new XPTable.Models.Table();
            this.Lab_repinfo = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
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
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_Find,
            this.BN_Add,
            this.BN_Delete,
            this.BN_close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(571, 25);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 44;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_Find
            // 
            this.BN_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Find.GlobalName = "bBack";
            this.BN_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find.ImagePaddingHorizontal = 8;
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Text = "刷新";
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
            // 
            // BN_Add
            // 
            this.BN_Add.BeginGroup = true;
            this.BN_Add.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Add.GlobalName = "bForward";
            this.BN_Add.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.BN_Add.ImagePaddingHorizontal = 8;
            this.BN_Add.Name = "BN_Add";
            this.BN_Add.Text = "添加";
            this.BN_Add.Click += new System.EventHandler(this.BN_Add_Click);
            // 
            // BN_Delete
            // 
            this.BN_Delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Delete.Enabled = false;
            this.BN_Delete.GlobalName = "bRefresh";
            this.BN_Delete.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.BN_Delete.ImagePaddingHorizontal = 8;
            this.BN_Delete.Name = "BN_Delete";
            this.BN_Delete.Text = "删除";
            this.BN_Delete.Click += new System.EventHandler(this.BN_Delete_Click);
            // 
            // BN_close
            // 
            this.BN_close.BeginGroup = true;
            this.BN_close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_close.GlobalName = "bPrint";
            this.BN_close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_close.ImagePaddingHorizontal = 8;
            this.BN_close.Name = "BN_close";
            this.BN_close.Text = "关闭";
            this.BN_close.Click += new System.EventHandler(this.BN_close_Click);
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.Location = new System.Drawing.Point(12, 57);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(547, 143);
            this.table1.TabIndex = 45;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.BeginSort += new XPTable.Events.ColumnEventHandler(this.table1_BeginSort);
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            // 
            // Lab_repinfo
            // 
            this.Lab_repinfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)); 
            this.Lab_repinfo.Location = new System.Drawing.Point(12, 31);
            this.Lab_repinfo.Name = "Lab_repinfo";
            this.Lab_repinfo.Size = new System.Drawing.Size(547, 20);
            this.Lab_repinfo.TabIndex = 47;
            this.Lab_repinfo.Text = "材料明细如下:";
            // 
            // frmrepairclmx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 212);
            this.Controls.Add(this.Lab_repinfo);
            this.Controls.Add(this.table1);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmrepairclmx";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "维修材料明细管理";
            this.Load += new System.EventHandler(this.frmrepairclmx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
