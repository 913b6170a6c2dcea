/*
 * Shows a searchable list of fee records per room and fee item. The constructor fills a tree of
 * residential areas (cities) with their buildings and a tree of fee items, defines the grid
 * columns, and hides buttons and columns based on user permissions and system switches. A search
 * turns the text box, the date pickers, the audit-state combo and the two trees' check or
 * selection state into a SQL WHERE fragment. It hands that fragment to ListFeeRecs. Selecting a
 * tree node runs the same search; a transient flag narrows it to that node, and the flag is
 * cleared once the search returns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Management;
namespace BrasaTro
{
    public partial class frmysgl : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_find;
        private DevComponents.DotNetBar.ButtonItem BN_select;
        private DevComponents.DotNetBar.ButtonItem BN_unselect;
        private DevComponents.DotNetBar.ButtonItem BN_xg;
        private DevComponents.DotNetBar.ButtonItem BN_delete;
        private DevComponents.DotNetBar.ButtonItem BN_add;
        private DevComponents.DotNetBar.ButtonItem BN_ins;
        private DevComponents.DotNetBar.ButtonItem BN_help;
        private DevComponents.DotNetBar.ButtonItem BN_close;
        private DevComponents.DotNetBar.ButtonItem BN_batchadd;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private DevComponents.DotNetBar.LabelX Lab_content1_desp;
        private XPTable.Models.Table table1;
        private CollapsibleSplitter collapsibleSplitter1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.TreeView treeView2;
        private System.Windows.Forms.DateTimePicker t_feetime_end;
        private System.Windows.Forms.DateTimePicker t_feetime_start;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private System.Windows.Forms.TreeView treeView1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonItem BN_sh;
        private DevComponents.DotNetBar.ButtonItem BN_shback;
        private DevComponents.DotNetBar.Controls.ComboBoxEx select_sh_status;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.ButtonItem BN_batchxg;
        private System.Windows.Forms.DateTimePicker t_create_time;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private System.Windows.Forms.TreeView tree_room;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        /// <summary>
        /// Per-user switch for the late-fee start-date column. It starts as "0" (hidden), and the
        /// constructor overwrites it by reference from the user's stored key before the grid
        /// columns are built.
        /// </summary>
        private string frmyslr_isview_znjks = "0";
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmi_add;
        private System.Windows.Forms.ToolStripMenuItem cmi_batchadd;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.ButtonItem BN_batchadd_zqx;
        private DevComponents.DotNetBar.ButtonItem BN_batchadd_lsx;
        private DevComponents.DotNetBar.ButtonItem BN_batchformat;
        private DevComponents.DotNetBar.ButtonItem BN_view;
        /// <summary>
        /// Permission values for this window, keyed by "frmysgl". setpower reads its delete, modify
        /// and insert values, and a value of 0 hides the matching buttons.
        /// </summary>
        private PagePower pagepower = new PagePower("frmysgl");
        /// <summary>
        /// True while frmysgl_Load sets the default dates and false after it. The shown code only
        /// sets it; it never reads it.
        /// </summary>
        private bool pageload_status = true;
        /// <summary>
        /// The three selection flags are true only while a tree AfterSelect handler is running
        /// BN_find_Click. They tell the search to filter on the selected node's text instead of on
        /// the checked nodes.
        /// </summary>
        private bool tree_building_select_status = false;
        private bool tree_city_select_status = false;
        private bool tree_fee_select_status = false;
        private decimal fee_total = 0.00m;
        private DataTable dtbatchaddmsgtable = new DataTable();
        private string s_batchadd_feename = "";
        private string s_selected_rmid = "";
        /// <summary>
        /// These two tables have identical 26-column schemas, all typed as string, and are created
        /// in the constructor. Nothing shown here adds rows to them.
        /// </summary>
        private DataTable feedtlist = null;
        private DataTable feedtmx = null;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The order of steps matters. The valid-city list must exist before BulidbuildingTrees
        /// puts it into its IN clause, and the user key must be read before InitDataGridView
        /// decides whether the late-fee column is visible. Any exception shows its message and
        /// skips every remaining step, so the form can open half-initialised.
        /// </summary>
        public frmysgl()
        {
            InitializeComponent();
            try
            {
                // Sizes the form to the working area of the screen it is on, which excludes the
                // taskbar. frmysgl_Load later maximises it anyway.
                this.Width = Screen.GetWorkingArea(this).Width;
                this.Height = Screen.GetWorkingArea(this).Height;

                // 取得有效小区范围
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();

                // The key is passed by reference. If get_user_key leaves it unchanged, the field
                // keeps its default "0" and the late-fee start-date column stays hidden.
                AppStart.get_user_key(AppStart.sLoginId, "frmyslr_isview_znjks", ref this.frmyslr_isview_znjks);

                loadtree_rmfee_default();
                BulidbuildingTrees();           //构建小区树
                BulidFeeItemTrees();            //构建费用项树

                // The grid must be built after frmyslr_isview_znjks is read, because column
                // visibility depends on that value.
                InitDataGridView();             //构建表格
                // 权限设置
                setpower();
                initmsgtable();  //批量生产信息表头设置

                // The empty first entry means "any audit state". BN_find_Click adds a
                // verify_status condition only for the exact texts 已审 (value '1') and 未审 (value
                // '0').
                select_sh_status.Items.Add("");
                select_sh_status.Items.Add("已审");
                select_sh_status.Items.Add("未审");

                // 费用审核：1为打开，费用审核功能可用
                if (!AppStart.sysFeeshsfee)
                {
                    this.BN_sh.Visible = false;
                    this.BN_shback.Visible = false;
                }
                else
                {
                    this.BN_sh.Visible = true;
                    this.BN_shback.Visible = true;
                }

                //收费流水表表头格式
                feedtlist = new DataTable();

                // The column names follow fee-record fields, and every value is stored as a
                // string, including the amounts and dates.
                feedtlist.Columns.Add("listid", typeof(System.String));
                feedtlist.Columns.Add("RM_ID", typeof(System.String));
                feedtlist.Columns.Add("FS_ID", typeof(System.String));
                feedtlist.Columns.Add("LR_STATUS", typeof(System.String));
                feedtlist.Columns.Add("REC_CLASS", typeof(System.String));
                feedtlist.Columns.Add("FEE_NO", typeof(System.String));
                feedtlist.Columns.Add("FEE_NAME", typeof(System.String));
                feedtlist.Columns.Add("START_TIME", typeof(System.String));
                feedtlist.Columns.Add("END_TIME", typeof(System.String));
                feedtlist.Columns.Add("LAST_NUM", typeof(System.String));
                feedtlist.Columns.Add("THIS_NUM", typeof(System.String));
                feedtlist.Columns.Add("FEE_NUM", typeof(System.String));
                feedtlist.Columns.Add("FEE_BL", typeof(System.String));
                feedtlist.Columns.Add("FEE_PRICE", typeof(System.String));
                feedtlist.Columns.Add("FEE_TOTAL", typeof(System.String));
                feedtlist.Columns.Add("FEE_ZNJ", typeof(System.String));
                feedtlist.Columns.Add("FEE_YOUHUI", typeof(System.String));
                feedtlist.Columns.Add("FEE_YOUHUI_DJSTATUS", typeof(System.String));
                feedtlist.Columns.Add("FEE_PARTSTATUS", typeof(System.String));
                feedtlist.Columns.Add("FEE_PARTAMOUNT", typeof(System.String));
                feedtlist.Columns.Add("FEE_SS", typeof(System.String));
                feedtlist.Columns.Add("FEE_NOTE", typeof(System.String));
                feedtlist.Columns.Add("FEE_ZNJSDATE", typeof(System.String));
                feedtlist.Columns.Add("PAY_MAN", typeof(System.String));
                feedtlist.Columns.Add("PAY_TIME", typeof(System.String));
                feedtlist.Columns.Add("FPH_ID", typeof(System.String));

                // This has the same 26 columns in the same order as feedtlist, so rows can be laid
                // out identically in both tables.
                feedtmx = new DataTable();

                feedtmx.Columns.Add("listid", typeof(System.String));
                feedtmx.Columns.Add("RM_ID", typeof(System.String));
                feedtmx.Columns.Add("FS_ID", typeof(System.String));
                feedtmx.Columns.Add("LR_STATUS", typeof(System.String));
                feedtmx.Columns.Add("REC_CLASS", typeof(System.String));
                feedtmx.Columns.Add("FEE_NO", typeof(System.String));
                feedtmx.Columns.Add("FEE_NAME", typeof(System.String));
                feedtmx.Columns.Add("START_TIME", typeof(System.String));
                feedtmx.Columns.Add("END_TIME", typeof(System.String));
                feedtmx.Columns.Add("LAST_NUM", typeof(System.String));
                feedtmx.Columns.Add("THIS_NUM", typeof(System.String));
                feedtmx.Columns.Add("FEE_NUM", typeof(System.String));
                feedtmx.Columns.Add("FEE_BL", typeof(System.String));
                feedtmx.Columns.Add("FEE_PRICE", typeof(System.String));
                feedtmx.Columns.Add("FEE_TOTAL", typeof(System.String));
                feedtmx.Columns.Add("FEE_ZNJ", typeof(System.String));
                feedtmx.Columns.Add("FEE_YOUHUI", typeof(System.String));
                feedtmx.Columns.Add("FEE_YOUHUI_DJSTATUS", typeof(System.String));
                feedtmx.Columns.Add("FEE_PARTSTATUS", typeof(System.String));
                feedtmx.Columns.Add("FEE_PARTAMOUNT", typeof(System.String));
                feedtmx.Columns.Add("FEE_SS", typeof(System.String));
                feedtmx.Columns.Add("FEE_NOTE", typeof(System.String));
                feedtmx.Columns.Add("FEE_ZNJSDATE", typeof(System.String));
                feedtmx.Columns.Add("PAY_MAN", typeof(System.String));
                feedtmx.Columns.Add("PAY_TIME", typeof(System.String));
                feedtmx.Columns.Add("FPH_ID", typeof(System.String));
            }
            catch (Exception ex)
            {
                // The error is only shown and the constructor returns normally, so whatever steps
                // ran before the exception stay in effect.
                MessageBox.Show(ex.Message);
            }
        }

        ///<summary>
        ///权限设置
        ///</summary>
        private void setpower()
        {
            // Each permission value equal to 0 hides its buttons. Any other value leaves them at
            // their designer visibility, so a button is never made visible here.
            if (pagepower.power_delete == 0)
            {
                BN_delete.Visible = false;
            }
            if (pagepower.power_modify == 0)
            {
                BN_xg.Visible = false;
                BN_batchformat.Visible = false;
                BN_batchxg.Visible = false;
            }
            if (pagepower.power_insert == 0)
            {
                BN_add.Visible = false;
                BN_batchadd.Visible = false;
                BN_ins.Visible = false;
            }
        }
        private void frmysgl_Load(object sender, System.EventArgs e)
        {
            // Raised while the pickers are changed so handlers elsewhere can tell programmatic
            // changes during load apart from the user's changes.
            pageload_status = true;
            this.WindowState = FormWindowState.Maximized;
            ///默认时间[开始时间]
            string today = "";
            // The start date is the first day of the current month, built by parsing the year and
            // month back out of a "yyyy-MM" string. For "2024-03" (an illustrative value),
            // Substring(0,4) gives 2024 and Substring(5,2) gives 03, so the result is the 1st of
            // month 3.
            today = DateTime.Now.ToString("yyyy-MM");
            t_feetime_start.Value = new DateTime(
                Int32.Parse(today.Substring(0, 4)), 
                Int32.Parse(today.Substring(5, 2)), 
                1);
            ///默认时间[结束时间]，取下月月初的前一天
            t_feetime_end.Text = 
                new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1).ToString("yyyy-MM-dd");
            // Both pickers are left unchecked. BN_find_Click adds a date condition only for a
            // checked picker, so the first search has no date range even though default dates are
            // shown.
            t_feetime_start.Checked = false;
            t_feetime_end.Checked = false;
            pageload_status = false;
        }

        private void AddMsg(string sMsg)
        {
            // Passes the text to the application's shared message display, which BN_find_Click
            // uses for the "searching" and "Ready" status.
            AppStart.fsApp.ShowMsg(sMsg);
        }

        ///<summary>
        ///表格列定义
        ///</summary>
        private void InitDataGridView()
        {
            // BeginUpdate and EndUpdate bracket the column and model replacement so the table is
            // not redrawn while it is half-defined.
            table1.BeginUpdate();
            XPTable.Models.TextColumn constCol = new XPTable.Models.TextColumn("序号"); ;
            constCol.Alignment = XPTable.Models.ColumnAlignment.Center;
            constCol.Editable = false;
            constCol.Width = 35; 
            constCol.Sortable = false;

            // The selection column is the only editable column defined here. Its check box draws
            // no text.
            XPTable.Models.CheckBoxColumn checkCol = new XPTable.Models.CheckBoxColumn();
            checkCol.Text = "选择";
            checkCol.Alignment = XPTable.Models.ColumnAlignment.Center;
            checkCol.Editable = true;
            checkCol.DrawText = false;
            checkCol.Width = 35;
            checkCol.Sortable = false;

            XPTable.Models.TextColumn col1 = new XPTable.Models.TextColumn("报表号");
            col1.Alignment = XPTable.Models.ColumnAlignment.Center;
            col1.Editable = false;
            col1.Width = 100; col1.Visible = false;

            XPTable.Models.TextColumn col2 = new XPTable.Models.TextColumn("房间编号");
            col2.Alignment = XPTable.Models.ColumnAlignment.Center;
            col2.Editable = false;
            // The width comes from a stored config key, with 100 as the fallback. Columns 3, 5 and
            // 6 use the same scheme with their own keys and defaults.
            col2.Width = AppStart.getwidthconfig("frmuser_userid_colwidth", 100);
            col2.Sortable = false;

            XPTable.Models.TextColumn col3 = new XPTable.Models.TextColumn("客户名称");
            col3.Editable = false;
            col3.Width = AppStart.getwidthconfig("frmuser_username_colwidth", 160); col3.Visible = false;

            XPTable.Models.TextColumn col4 = new XPTable.Models.TextColumn("地址");
            col4.Editable = false;
            col4.Width = 120; col4.Visible = false;

            XPTable.Models.TextColumn col5 = new XPTable.Models.TextColumn("项目编码");
            col5.Editable = false;
            col5.Width = AppStart.getwidthconfig("frmfeeitem_feeno_colwidth", 80); col5.Visible = false;
            col5.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn col6 = new XPTable.Models.TextColumn("项目名称");
            col6.Editable = false;
            col6.Alignment = XPTable.Models.ColumnAlignment.Center;
            col6.Width = AppStart.getwidthconfig("frmfeeitem_feename_colwidth", 160);

            XPTable.Models.TextColumn col7 = new XPTable.Models.TextColumn("计费方式");
            col7.Editable = false;
            col7.Alignment = XPTable.Models.ColumnAlignment.Center;
            col7.Width = 80; col7.Visible = false;

            XPTable.Models.TextColumn col8 = new XPTable.Models.TextColumn("费用类型");
            col8.Editable = false;
            col8.Alignment = XPTable.Models.ColumnAlignment.Center;
            col8.Width = 80; col8.Visible = false;

            XPTable.Models.TextColumn col9 = new XPTable.Models.TextColumn("审核状态");
            col9.Editable = false;
            col9.Alignment = XPTable.Models.ColumnAlignment.Center;
            col9.Width = 80;
            // The audit-state column is shown only when the system fee-audit switch is on,
            // matching the visibility of the audit and un-audit buttons set in the constructor.
            if (!AppStart.sysFeeshsfee)
            {
                col9.Visible = false;
            }
            else
            {
                col9.Visible = true;
            }

            XPTable.Models.TextColumn col10 = new XPTable.Models.TextColumn("滞纳金开始日期");
            col10.Editable = false;
            col10.Alignment = XPTable.Models.ColumnAlignment.Center;
            col10.Width = 100;
            // Any stored value other than "0" shows the late-fee start-date column.
            if (this.frmyslr_isview_znjks == "0")
            {
                col10.Visible = false;
            }
            else
            {
                col10.Visible = true;
            }
            // Array position is column index. The trailing number on each getTextcolumn call
            // equals its position: constCol is 0, checkCol 1, col1 to col7 are 2 to 8, calls 9 to
            // 11 follow, col9 sits at 12, and col10 at 24. Inserting or removing a column shifts
            // every later index, and so breaks any code that reads cells by position.
            table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]{
                                                                constCol, checkCol,
                                                                col1, col2, col3,  
                                                                col4,  col5, col6, col7,
                                                                commonclass.getTextcolumn("记录状态", 60,1,false,false,true,"rec_status",9),
                                                                commonclass.getTextcolumn("记录状态", 60,1,false,false,true,"rec_status",10),
                                                                commonclass.getTextcolumn("审核状态", 60,1,false,false,true,"verify_status",11),
                                                                col9,
                                                                commonclass.getTextcolumn("计费起始日期", 100,1,false,true,true,"start_time",13),
                                                                commonclass.getTextcolumn("计费截止日期", 100,1,false,true,true,"end_time",14),
                                                                commonclass.getTextcolumn("起数", 70,2,false,true,true,"last_num",15),
                                                                commonclass.getTextcolumn("止数", 70,2,false,true,true,"this_num",16),
                                                                commonclass.getTextcolumn("数量", 60,2,false,true,true,"fee_num",17),
                                                                commonclass.getTextcolumn("倍率", 60,1,false,true,true,"fee_bl",18),
                                                                commonclass.getTextcolumn("价格", 60,2,false,true,true,"fee_price",19),
                                                                commonclass.getTextcolumn("金额", 70,2,false,true,true,"fee_total",20),
                                                                commonclass.getTextcolumn("记录类型", 80,1,false,false,true,"Recordlx",21),
                                                                commonclass.getTextcolumn("费项类型", 80,1,false,false,true,"fee_type",22),
                                                                commonclass.getTextcolumn("收费起始日期", 100,1,false,false,true,"fee_start",23),
                                                                col10,
                                                                commonclass.getTextcolumn("计量序列号", 80,1,false,false,true,"ps_id",25),
                                                                commonclass.getTextcolumn("抄表日期", 80,1,false,false,true,"read_date",26),
                                                                commonclass.getTextcolumn("换表状态", 80,1,false,false,true,"change_status",27),
                                                                commonclass.getTextcolumn("收费流水号", 10,1,false,false,true,"fs_id",28),
                                                                commonclass.getTextcolumn("客户类型", 80,1,false,false,true,"wglx_id",29),
                                                                commonclass.getTextcolumn("建筑面积", 80,1,false,false,true,"build_area",30),
                                                                commonclass.getTextcolumn("套内面积", 80,1,false,false,true,"in_area",31),
                                                                commonclass.getTextcolumn("楼层数", 80,1,false,false,true,"floor_id",32),
                                                                commonclass.getTextcolumn("收费方式", 80,1,false,false,true,"fee_sffs",33),
                                                                commonclass.getTextcolumn("备注", 100,1,false,true,true,"fee_note",34)

							});

            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new XPTable.Models.TableModel();
            // The row height uses the shared default, the same value BN_find_Click passes to
            // ResetTable when clearing the table.
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        // 显示等待信息
        public void WaitMsg()
        {
            // Sets the wait cursor, then pumps the message queue every 50 ms until the
            // Milliseconds part of the elapsed span passes 300, about a third of a second. The
            // cursor is not reset here.
            this.Cursor = Cursors.WaitCursor;
            DateTime t1 = DateTime.Now;
            while (true)
            {
                System.Windows.Forms.Application.DoEvents();
                if ((DateTime.Now - t1).Milliseconds > 300)
                    break;
                System.Threading.Thread.Sleep(50);
            }
        }

        private void BN_close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        ///<summary>
        ///构建小区树
        ///</summary>
        private void BulidbuildingTrees()
        {
            DataSet ds = new DataSet();
            string strResp = "";
            int iResult = 0;
            // The tree is cleared first, so calling this again rebuilds it instead of appending
            // duplicate cities.
            treeView1.Nodes.Clear();

            // access_valid_cities is put straight into the IN list. It has to already be a
            // comma-separated list of SQL values, which is why the constructor loads it before
            // this call.
            strResp = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            iResult = AppStart.DataResp.Readdata(strResp, ref ds);

            // The return of Readdata is treated as the row count, both here and as the loop bound
            // below. A result below 1 leaves a single "无小区信息" placeholder node.
            if (iResult < 1)
            {
                TreeNode ndrm = new TreeNode();
                ndrm.Text = "无小区信息";
                ndrm.ImageIndex = 0;
                treeView1.Nodes.Add(ndrm);
            }
            else
            {
                try
                {
                    for (int i = 0; i < iResult; i++)
                    {
                        string s_city = ds.Tables[0].Rows[i]["city_id"].ToString();
                        
                        DataSet dsBd = new DataSet();
                        int iResult1 = 0;
                        // One query runs per city to fetch its buildings. The city id has its
                        // quotes doubled before it is embedded in the SQL text.
                        iResult1 = AppStart.DataResp.Readdata("select * from wg_building where city_id='" + s_city.Replace("'", "''") + "'", ref dsBd);
                        if (iResult1 < 1)
                        {
                            // A city without buildings gets no node at all, so the tree can end up
                            // empty even when cities exist.
                            continue;
                        }

                        TreeNode ndrm = new TreeNode();
                        ndrm.Text = ds.Tables[0].Rows[i]["city_name"].ToString();
                        // City and building nodes start checked, so an untouched tree makes
                        // getregion restrict the search to every listed building.
                        ndrm.Checked = true;
                        ndrm.ImageIndex = 0;
                        treeView1.Nodes.Add(ndrm);

                        for (int j = 0; j < dsBd.Tables[0].Rows.Count; j++)
                        {
                            TreeNode ndrm1 = new TreeNode();
                            ndrm1.Text = dsBd.Tables[0].Rows[j]["wb_name"].ToString();
                            ndrm1.Checked = true;
                            ndrm1.ImageIndex = 1;
                            ndrm.Nodes.Add(ndrm1);
                        }
                        // Each city is expanded so its buildings are visible and checkable right
                        // away.
                        ndrm.ExpandAll();
                    }
                }
                catch { ; }
                // If every city was skipped, or an exception stopped the loop before any node was
                // added, a "无楼宇信息" placeholder is shown. It has no children, so getregion ignores
                // it.
                if (treeView1.Nodes.Count == 0)
                {
                    TreeNode ndrm = new TreeNode();
                    ndrm.Text = "无楼宇信息";
                    ndrm.ImageIndex = 0;
                    treeView1.Nodes.Add(ndrm);
                }
            }
        }
        ///<summary>
        ///构建费用项树
        ///</summary>
        private void BulidFeeItemTrees()
        {
            DataSet ds = new DataSet();
            string strResp = "";
            int iResult = 0;
            treeView2.Nodes.Clear();
            // A single checked root node, "全部", holds one child per fee item. getfeeitem and
            // treeView2_AfterCheck depend on this two-level shape.
            TreeNode ndrm = new TreeNode();
            ndrm.Text = "全部";
            ndrm.Checked = true;

            // Only fee items of the two listed fee types are loaded, ordered by fee code.
            strResp = "select * from wg_feeitem where fee_type in('普通费用', '附属建筑费用') order by fee_no";
            iResult = AppStart.DataResp.Readdata(strResp, ref ds);

            // With no items, the root is renamed but stays checked with no children. getfeeitem
            // then returns without adding a fee condition.
            if (iResult < 1)
            {
                ndrm.Text = "无收费项目";
                treeView2.Nodes.Add(ndrm);
            }
            else
            {
                try
                {
                    for (int i = 0; i < iResult; i++)
                    {
                        TreeNode ndrm1 = new TreeNode();
                        ndrm1.Text = ds.Tables[0].Rows[i]["fee_name"].ToString();
                        ndrm1.Checked = true;
                        ndrm.Nodes.Add(ndrm1);
                    }
                    // The root is added only after all children are built. An exception inside the
                    // loop therefore leaves the tree empty rather than partly filled.
                    treeView2.Nodes.Add(ndrm);
                    ndrm.ExpandAll();
                }
                catch{;}
            }
        }
        ///<summary>
        ///查找函数
        /// 功能：按指定的查询条件进行查询，并显示查询结果
        ///</summary>
        private void BN_find_Click(object sender, System.EventArgs e)
        {
            // Search and edit buttons are disabled for the duration of the search. Only BN_find is
            // re-enabled at the end; the delete, modify and audit buttons stay disabled after this
            // method.
            BN_find.Enabled = false;

            BN_delete.Enabled = false;
            BN_xg.Enabled = false;
            BN_sh.Enabled = false;
            BN_shback.Enabled = false;

            user_id.Focus();

            this.Cursor = Cursors.WaitCursor;
            // Clears the grid before the query, so a failed or empty search shows no stale rows.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();

            string strWhere = "";
            // Every fragment starts with " and", so the string can be appended to an existing
            // condition. The room id is uppercased and matched as a substring; for example, "a1"
            // becomes like '%A1%'.
            if (user_id.Text != "")
            {
                strWhere += " and wg_userinit.user_id like '%" + user_id.Text.ToUpper().Replace("'", "''") + "%' ";
            }
            // Each date filter applies only when its picker's check box is ticked. Start compares
            // against start_time and end against end_time, as whole-day "yyyy-MM-dd" strings.
            if (t_feetime_start.Checked)
            {
                strWhere += " and wg_feerecs.start_time>='" + t_feetime_start.Value.ToString("yyyy-MM-dd") + "' ";
            }
            if (t_feetime_end.Checked)
            {
                strWhere += " and wg_feerecs.end_time<='" + t_feetime_end.Value.ToString("yyyy-MM-dd") + "' ";
            }
            // The creation date becomes a full-day window, from 00:00:00 to 23:59:59 of the chosen
            // day.
            if (t_create_time.Checked)
            {
                strWhere += " and wg_feerecs.create_time>='" + t_create_time.Value.ToString("yyyy-MM-dd") + " 00:00:00' ";
                strWhere += " and wg_feerecs.create_time<='" + t_create_time.Value.ToString("yyyy-MM-dd") + " 23:59:59' ";
            }

            //在根级别点击查询小区下所有
            if (tree_city_select_status)
            {
                // A node selected in the area tree overrides its check boxes. A city selection
                // filters by city name and a building selection by building name. Only when
                // neither flag is set are the checked buildings collected by getregion.
                strWhere += " and wg_city.city_name='" + treeView1.SelectedNode.Text.Replace("'", "''") + "' ";
            }
            //在楼宇级别点击查询楼宇下所有
            else if (tree_building_select_status)
            {
                strWhere += " and wg_building.wb_name='" + treeView1.SelectedNode.Text.Replace("'", "''") + "' ";
            }
            else
            {
                //小区范围
                getregion(ref strWhere);
            }

            //在费用项目级别点击查询该费用项目
            if (tree_fee_select_status)
            {
                // A selected fee item likewise overrides the fee check boxes. Its name is turned
                // into a code through getfeeno.
                strWhere += " and wg_feerecs.fee_no='" + getfeeno(treeView2.SelectedNode.Text) + "' ";
            }
            else
            {
                //费用范围
                getfeeitem(ref strWhere);
            }

            // Any other combo text, including the empty entry, adds no audit condition.
            if (select_sh_status.Text == "已审")
            {
                strWhere += " and wg_feerecs.verify_status='1' ";
            }
            else if (select_sh_status.Text == "未审")
            {
                strWhere += " and wg_feerecs.verify_status='0' ";
            }

            // The finished fragment goes to ListFeeRecs, which runs the query and fills the grid.
            ListFeeRecs(strWhere);

            // These clean-up steps run only if nothing above throws. An exception would leave
            // BN_find disabled and the wait indicator shown.
            BN_find.Enabled = true;
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
        }

        /// <summary>
        /// Appends an IN list of every checked building under a checked city. For example,
        /// buildings A and B checked under one city give " and wg_building.wb_name in ('A','B')".
        /// If nothing qualifies, no condition is added, so the search covers all areas.
        /// </summary>
        private void getregion(ref string sResp)
        {
            // There is nothing to collect when the tree is empty or holds only the no-city
            // placeholder.
            if (treeView1.Nodes.Count < 1) return;
            if (treeView1.Nodes.Count == 1)
            {
                if (treeView1.Nodes[0].Text == "无小区信息")
                    return;
            }
            string str = "";
            for (int i = 0; i < treeView1.Nodes.Count; i++)
            {
                TreeNode ndrm = treeView1.Nodes[i];
                // An unchecked city excludes all of its buildings, even ones still checked
                // underneath it.
                if (!ndrm.Checked)
                {
                    continue;
                }
                // Childless nodes, such as the no-building placeholder, add nothing to the list.
                if (ndrm.Nodes.Count == 0)
                    continue;

                for (int j = 0; j < ndrm.Nodes.Count; j++)
                {
                    if (ndrm.Nodes[j].Checked)
                    {
                        if (str == "")
                        {
                            str += string.Format("'{0}'", ndrm.Nodes[j].Text.Replace("'", "''"));
                        }
                        else
                        {
                            str += string.Format(",'{0}'", ndrm.Nodes[j].Text.Replace("'", "''"));
                        }
                    }
                }
            }
            if (str != "")
            {
                // Building names are compared by name only, so the same building name in two
                // cities matches both.
                sResp += " and wg_building.wb_name in (" + str + ")";
            }
        }

        private void treeView1_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Only mouse clicks are handled. The Checked changes made below raise AfterCheck again
            // with a non-mouse action, so they do not cascade recursively.
            if (e.Action == TreeViewAction.ByMouse)
            {
                TreeNode ndrm = e.Node;
                int j = ndrm.Level;

                // Checking or unchecking a city copies its state to all of its buildings.
                if (j == 0)
                {
                    //根节点表示小区，其子节点表示区域，先处理根节点
                    if (ndrm.Nodes.Count > 0)
                    {
                        for (int i = 0; i < ndrm.Nodes.Count; i++)
                        {
                            if (ndrm.Checked)
                            {
                                ndrm.Nodes[i].Checked = true;
                            }
                            else
                            {
                                ndrm.Nodes[i].Checked = false;
                            }
                        }
                    }
                }

                else if (j == 1)
                {
                    //区域
                    TreeNode ndrmParent = ndrm.Parent;
                    // After a building changes, its city is checked if at least one building is
                    // checked and unchecked if none are. For example, unchecking the last checked
                    // building unchecks the city.
                    int iChecked = 0;
                    for (int i = 0; i < ndrmParent.Nodes.Count; i++)
                    {
                        if (ndrmParent.Nodes[i].Checked)
                        {
                            iChecked++;
                        }
                    }
                    if (iChecked == 0)
                    {
                        ndrmParent.Checked = false;
                    }
                    else
                    {
                        ndrmParent.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Selecting a node runs a search restricted to that node. The flag is set only around the
        /// call, so later button searches fall back to the check boxes.
        /// </summary>
        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node.Level == 1)
            {
                this.tree_building_select_status = true;
                BN_find_Click(null, null);
                this.tree_building_select_status = false;
            }
            else if (e.Node.Level == 0)
            {
                this.tree_city_select_status = true;
                BN_find_Click(null, null);
                this.tree_city_select_status = false;
            }
        }

        /// <summary>
        /// This follows the same rules as treeView1_AfterCheck: checking the "全部" root cascades to
        /// every fee item, and the root's checked state follows whether any item is checked.
        /// </summary>
        private void treeView2_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByMouse)
            {
                TreeNode ndrm = e.Node;
                int j = ndrm.Level;

                if (j == 0)
                {
                    //根节点表示全部，其子节点表示费用项目，先处理根节点
                    if (ndrm.Nodes.Count > 0)
                    {
                        for (int i = 0; i < ndrm.Nodes.Count; i++)
                        {
                            if (ndrm.Checked)
                            {
                                ndrm.Nodes[i].Checked = true;
                            }
                            else
                            {
                                ndrm.Nodes[i].Checked = false;
                            }
                        }
                    }
                }

                else if (j == 1)
                {
                    //费用项目
                    TreeNode ndrmParent = ndrm.Parent;
                    int iChecked = 0;
                    for (int i = 0; i < ndrmParent.Nodes.Count; i++)
                    {
                        if (ndrmParent.Nodes[i].Checked)
                        {
                            iChecked++;
                        }
                    }
                    if (iChecked == 0)
                    {
                        ndrmParent.Checked = false;
                    }
                    else
                    {
                        ndrmParent.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only selecting a fee item triggers a search. Selecting the root does nothing, so a
        /// search restricted to "全部" needs the Find button.
        /// </summary>
        private void treeView2_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (e.Node.Level == 1)
            {
                this.tree_fee_select_status = true;
                BN_find_Click(null, null);
                this.tree_fee_select_status = false;
            }
        }

        /// <summary>
        /// Adds a condition on the checked fee items of the single root. It adds nothing when the
        /// root is unchecked, has no children, or has no checked child, in which case all fee items
        /// match.
        /// </summary>
        private void getfeeitem(ref string sResp)
        {
            if (this.treeView2.Nodes.Count < 1) return;
            TreeNode ndrm = this.treeView2.Nodes[0];
            // When the root is unchecked, no fee filter is applied. Unchecking everything
            // therefore widens the search instead of emptying it.
            if (!ndrm.Checked) return;	//根节点没有选中
            if (ndrm.Nodes.Count == 0)	//未加载子节点
                return;
            //获取被选中项目个数
            int icheck = 0;
            for (int i = 0; i < ndrm.Nodes.Count; i++)
            {
                if (ndrm.Nodes[i].Checked)
                {
                    icheck++;
                }
            }
            // If nothing is checked, the search is not restricted to any fee item.
            if (icheck == 0) return;
            // With exactly one item checked, the fee code is matched exactly. With more than one,
            // an exact IN list is used.
            if (icheck == 1)
            {
                for (int i = 0; i < ndrm.Nodes.Count; i++)
                {
                    if (ndrm.Nodes[i].Checked)
                    {
                        sResp += " and wg_feerecs.fee_no='" + getfeeno(ndrm.Nodes[i].Text) + "' ";
                        break;
                    }
                }
            }
            else
            {
                string str = "";
                for (int i = 0; i < ndrm.Nodes.Count; i++)
                {
                    if (ndrm.Nodes[i].Checked)
                        str += string.Format("'{0}',", getfeeno(ndrm.Nodes[i].Text));
                }
                // This strips the trailing comma left by the loop. With two or more items checked,
                // str is never empty here.
                str = str.Remove(str.Length - 1);
                sResp += " and wg_feerecs.fee_no in (" + str + ")";
            }
        }
        /// <summary>
        /// 按费用名称取费用编码
        /// </summary>
        /// <param name="sfee_name"></param>
        /// <returns>失败时返回字符串""，成功时返回费用编码</returns>
        private string getfeeno(string sfee_name)
        {
            // Returns the code only when exactly one fee item has this name. If no item or several
            // items share the name, the result is "", and callers then compare fee_no with an
            // empty string.
            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select fee_no from wg_feeitem where fee_name='" + sfee_name.Replace("'", "''") + "'", ref ds) == 1)
            {
                return ds.Tables[0].Rows[0][0].ToString();
            }
            else
                return "";
        }

        private void user_id_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Pressing Enter in the room-id box runs the same search as the Find button.
            if (e.KeyCode == Keys.Enter)
            {
                BN_find_Click(null, null);
            }
        }
    }
}
