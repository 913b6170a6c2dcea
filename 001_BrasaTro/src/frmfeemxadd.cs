/*
 * Lets an operator pick one fee item for one room (suserid) from a two-branch tree and post it as
 * a new charge. The caller sets suserid, calls loaduser to fill dsuser with the room's wg_userinit
 * rows, then calls BulidFeeItemTrees to list the items. Selecting a leaf re-queries that item by
 * its name, caches its columns in the swork_ fields and fills either the periodic page (tabPage2)
 * or the temporary page (tabPage3). BN_OK_Click packs the shown page's values into a
 * feewindowaddmxconfig and passes it to an AppStart.fsApp method chosen by revobj. BN_OK is
 * enabled only after a selection has filled its page through to the end.
 */
#region Using Directives
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
#endregion

namespace BrasaTro
{
    /// <summary>
    /// Dialog form whose right-hand tab control has its tab headers hidden (DisplayStyle None), so
    /// code switches pages: tabPage4 holds the step prompt, tabPage2 the periodic item and tabPage3
    /// the temporary item.
    /// </summary>
    public class frmfeemxadd : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CustomTabControl customTabControl2;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private CollapsibleSplitter collapsibleSplitter1;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TreeView treeView1;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_name_zqx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fee_sqnum_zqx;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fee_sqnumdw_zqx;
        public DevComponents.DotNetBar.Controls.TextBoxX user_id_zqx;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX1;
        public System.Windows.Forms.DateTimePicker start_time_zqx;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.LabelX labelX11;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_name_lsx;
        private DevComponents.DotNetBar.LabelX labelX4;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_total_lsx;
        private DevComponents.DotNetBar.LabelX labelX6;
        public DevComponents.DotNetBar.Controls.TextBoxX user_id_lsx;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX9;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_note_lsx;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        public System.Windows.Forms.DateTimePicker fee_date_lsx;
        private System.Windows.Forms.TabPage tabPage4;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_price_lsx;
        private DevComponents.DotNetBar.LabelX labelX10;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_num_lsx;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX12;
        /// <summary>
        /// Room key that the caller must set before loaduser and BulidFeeItemTrees; every query
        /// here filters or labels by it.
        /// </summary>
        public string suserid = "";
        /// <summary>
        /// Filled by loaduser; the temporary-item branch of treeView1_AfterSelect reads
        /// Tables[0].Rows[0] for fee styles "02", "03" and "05", so loaduser must have run and
        /// found a row before such an item is picked.
        /// </summary>
        private DataSet dsuser = new DataSet();
        /// <summary>
        /// True while treeView1_AfterSelect fills tabPage3, so the TextChanged handlers of
        /// fee_num_lsx and fee_price_lsx return at once instead of recomputing the total from
        /// half-filled fields.
        /// </summary>
        private bool isload = false;
        /// <summary>
        /// Event args of the last leaf selection, kept so BN_OK_Click can replay the selection and
        /// refresh the periodic page after a save.
        /// </summary>
        private System.Windows.Forms.TreeViewEventArgs tnselectargs = null;
        /// <summary>
        /// Columns of the selected item, copied as strings by treeView1_AfterSelect and read later
        /// by BN_OK_Click and the TextChanged handlers; they keep their old values if a later query
        /// finds no row.
        /// </summary>
        private string swork_feeno = "";
        private string swork_feename = "";
        private string swork_feetype = "";
        private string swork_feestyle = "";
        private string swork_feeprice = "";
        private string swork_feezq = "";
        private string swork_feezqdw = "";
        private string swork_feesfzq = "";
        private string swork_feecalgs = "";
        private string swork_feesffs = "";
        //  "分":"角";"圆";
        private string swork_feedotsize = "分";
        private DevComponents.DotNetBar.LabelX labelX13;
        public DateTimePicker fee_date_lsx_end;
        /// <summary>
        /// Selects the target of BN_OK_Click: "feewindow" calls feewindowaddmx, "feeyslr" calls
        /// feewindowaddmxbyyslr, and any other value posts nothing, leaves okcount at 0 and shows
        /// no message.
        /// </summary>
        public String revobj = "feewindow";            
        public frmfeemxadd()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Fills the count list with "1" through "99" (the loop stops before 100) and selects
            // "1" as the default.
            fee_sqnum_zqx.Items.Clear();
            for (int i = 1; i < 100; i++)
            {
                fee_sqnum_zqx.Items.Add(i.ToString());
            }
            fee_sqnum_zqx.SelectedIndex = 0;
            
            // Period units offered for the periodic charge; index 0 makes "月" the default until a
            // selection overwrites the text with the item's fee_zqdw.
            fee_sqnumdw_zqx.Items.Add("月");
            fee_sqnumdw_zqx.Items.Add("季度");
            fee_sqnumdw_zqx.Items.Add("半年");
            fee_sqnumdw_zqx.Items.Add("年");
            fee_sqnumdw_zqx.Items.Add("日");
            fee_sqnumdw_zqx.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns "" for null and doubles each single quote, so a value such as O'Neil becomes
        /// O''Neil inside the quoted literals of the query strings built here.
        /// </summary>
        private static string sqlvalue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        // 窗口装载时进行处理
        private void frmfeemxadd_Load(object sender, System.EventArgs e)
        {
            // No item is chosen yet when the form loads, so adding is blocked until
            // treeView1_AfterSelect fills a page.
            BN_OK.Enabled = false;
        }
        //得到当前房屋信息
        public void loaduser()
        {
            // Reset clears the tables left by an earlier call, so dsuser holds only the result for
            // the current suserid.
            this.dsuser.Reset();
            AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqlvalue(this.suserid) + "'", ref this.dsuser);
        }
        // 构造费用树
        public void BulidFeeItemTrees()
        {
            // Rebuilds the tree from scratch: one root for the room's own periodic items and one
            // for the shared temporary items, each leaf carrying only the fee_name text.
            this.treeView1.Nodes.Clear();
            TreeNode treeNode = new TreeNode();
            treeNode.Text = "周期性";
            DataSet ds = new DataSet();
            //01 一次性
            if (AppStart.DataResp.Readdata("select * from wg_feermmx where user_id='" + sqlvalue(this.suserid) + "' and FEE_STYLE<>'01' and fstatus='1' order by fee_no", ref ds) > 0)
            {
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    TreeNode treeNode2 = new TreeNode();
                    treeNode2.Text = ds.Tables[0].Rows[i]["fee_name"].ToString();
                    treeNode.Nodes.Add(treeNode2);
                }
            }
            this.treeView1.Nodes.Add(treeNode);
            TreeNode treeNode3 = new TreeNode();
            treeNode3.Text = "临时性";
            DataSet dataSet = new DataSet();
            // Temporary leaves come from wg_feeitem for every room alike, limited to the listed
            // fee_sffs and fee_type values.
            if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_sffs in('临时性', '一次性') and fee_type in('普通费用', '押金') order by fee_no", ref dataSet) > 0)
            {
                for (int i = 0; i < dataSet.Tables[0].Rows.Count; i++)
                {
                    TreeNode treeNode4 = new TreeNode();
                    treeNode4.Text = dataSet.Tables[0].Rows[i]["fee_name"].ToString();
                    treeNode3.Nodes.Add(treeNode4);
                }
            }
            this.treeView1.Nodes.Add(treeNode3);
            // Both roots are expanded so every leaf is visible without clicking.
            treeNode.ExpandAll();
            treeNode3.ExpandAll();
        }
        /// <summary>
        /// 选择项目后进行处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Routing depends only on the node's depth and its parent's text; because leaves hold
            // just a name, each branch below looks the item up again by fee_name and uses the
            // first row in fee_no order if names repeat.
            TreeNode selectedNode = e.Node;
            if (selectedNode == null)
            {
                this.customTabControl2.SelectedTab = this.tabPage4;
                this.BN_OK.Enabled = false;
            }
            else
            {
                // A root node is not an item, so the prompt page is shown and adding stays
                // disabled.
                if (selectedNode.Level == 0)
                {
                    this.customTabControl2.SelectedTab = this.tabPage4;
                    this.BN_OK.Enabled = false;
                }
                else
                {
                    this.tnselectargs = e;
                    if (selectedNode.Level == 1)
                    {
                        // This comparison must match the root text set in BulidFeeItemTrees; any
                        // other parent is handled as a temporary item.
                        if (selectedNode.Parent.Text == "周期性")
                        {
                            this.customTabControl2.SelectedTab = this.tabPage2;
                            // Kept disabled until the start date below is settled; each early
                            // return further down leaves it disabled.
                            this.BN_OK.Enabled = false;
                            //加载相关参数
                            DataSet dataSet = new DataSet();
                            // Same filter as the tree's periodic branch, narrowed to the selected
                            // name.
                            if (AppStart.DataResp.Readdata(string.Concat(new string[]
								{
									"select * from wg_feermmx where user_id='",
									sqlvalue(this.suserid),
									"' and fee_name='",
									sqlvalue(selectedNode.Text),
									"' and FEE_STYLE<>'01' and fstatus='1' order by fee_no"
								}), ref dataSet) > 0)
                            {
                                this.swork_feeno = dataSet.Tables[0].Rows[0]["fee_no"].ToString();
                                this.swork_feename = dataSet.Tables[0].Rows[0]["fee_name"].ToString();
                                this.swork_feetype = dataSet.Tables[0].Rows[0]["fee_type"].ToString();
                                this.swork_feestyle = dataSet.Tables[0].Rows[0]["fee_style"].ToString();
                                this.swork_feeprice = Basicfs.getformatprice(Basicfs.getdecimal(dataSet.Tables[0].Rows[0]["fee_price"].ToString())).ToString();
                                this.swork_feecalgs = dataSet.Tables[0].Rows[0]["fee_calgs"].ToString();
                                this.swork_feezq = dataSet.Tables[0].Rows[0]["fee_zq"].ToString();
                                this.swork_feezqdw = dataSet.Tables[0].Rows[0]["fee_zqdw"].ToString();
                                this.swork_feesffs = dataSet.Tables[0].Rows[0]["fee_sffs"].ToString();
                                this.swork_feesfzq = dataSet.Tables[0].Rows[0]["fee_sfzq"].ToString();
                                this.swork_feedotsize = dataSet.Tables[0].Rows[0]["fee_dotsize"].ToString();
                                // A non-empty fee_sfzq that differs from fee_zq and parses to at
                                // least 1 replaces the count shown; for example fee_zq "1" with
                                // fee_sfzq "3" fills the count list with "3".
                                if (this.swork_feesfzq != "" && this.swork_feesfzq != this.swork_feezq 
                                    && Basicfs.getint(this.swork_feesfzq) >= 1)
                                {
                                    this.swork_feezq = this.swork_feesfzq;
                                }
                                this.user_id_zqx.Text = this.suserid;
                                this.fee_name_zqx.Text = this.swork_feename;
                                this.fee_sqnum_zqx.Text = this.swork_feezq;
                                this.fee_sqnumdw_zqx.Text = this.swork_feezqdw;
                                string start_date = "";
                                DataSet dsdj = new DataSet();
                                // The next start is the day after the latest end_time for this
                                // room and item, taken first from the history table
                                // wg_feerecs_his.
                                if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs_his where user_id='" + sqlvalue(this.suserid) + "' and fee_no='" + sqlvalue(this.swork_feeno) + "' order by end_time desc", ref dsdj) == 1)
                                {
                                    start_date = dsdj.Tables[0].Rows[0]["end_time"].ToString();
                                    if (start_date != "")
                                    {
                                        start_date = Basicfs.getdatetime(start_date).AddDays(1.0).ToString("yyyy-MM-dd");
                                    }
                                }
                                dsdj.Reset();
                                // The current table wg_feerecs is checked the same way and wins
                                // only when its next-day date is later, so start_date ends as the
                                // later of the two, or "" when neither table has a dated row.
                                if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs where user_id='" + sqlvalue(this.suserid) + "' and fee_no='" + sqlvalue(this.swork_feeno) + "' order by end_time desc", ref dsdj) == 1)
                                {
                                    string start_date_new = dsdj.Tables[0].Rows[0]["end_time"].ToString();
                                    if (start_date_new != "")
                                    {
                                        start_date_new = Basicfs.getdatetime(start_date_new).AddDays(1.0).ToString("yyyy-MM-dd");
                                        if (start_date == "")
                                        {
                                            start_date = start_date_new;
                                        }
                                        else if (Basicfs.getdatetime(start_date_new) > Basicfs.getdatetime(start_date))
                                        {
                                            start_date = start_date_new;
                                        }
                                    }
                                }
                                // fee_ksdate and fee_jsdate bound the item's start; the branches
                                // below combine them with start_date and lock the picker whenever
                                // they set a value.
                                string start_date_ns = dataSet.Tables[0].Rows[0]["fee_ksdate"].ToString();
                                string end_date_ns = dataSet.Tables[0].Rows[0]["fee_jsdate"].ToString();
                                // No earlier charge: use fee_ksdate if present; with neither date
                                // the picker keeps its current value and enabled state from
                                // before.
                                if (start_date == "")
                                {
                                    if (start_date_ns != "")
                                    {
                                        if (end_date_ns == "")
                                        {
                                            this.start_time_zqx.Value = Basicfs.getdatetime(start_date_ns);
                                            this.start_time_zqx.Enabled = false;
                                        }
                                        else
                                        {
                                            // A fee_ksdate after fee_jsdate leaves the page filled
                                            // but adding disabled.
                                            if (Basicfs.getdatetime(start_date_ns) > Basicfs.getdatetime(end_date_ns))
                                            {
                                                return;
                                            }
                                            this.start_time_zqx.Value = Basicfs.getdatetime(start_date_ns);
                                            this.start_time_zqx.Enabled = false;
                                        }
                                    }
                                }
                                else
                                {
                                    // Earlier charges exist: continue from start_date unless
                                    // fee_ksdate is later, and never past fee_jsdate.
                                    if (start_date_ns == "")
                                    {
                                        if (end_date_ns == "")
                                        {
                                            this.start_time_zqx.Value = Basicfs.getdatetime(start_date);
                                            this.start_time_zqx.Enabled = false;
                                        }
                                        else
                                        {
                                            if (Basicfs.getdatetime(start_date) > Basicfs.getdatetime(end_date_ns))
                                            {
                                                return;
                                            }
                                            this.start_time_zqx.Value = Basicfs.getdatetime(start_date);
                                            this.start_time_zqx.Enabled = false;
                                        }
                                    }
                                    else
                                    {
                                        // Only a strictly later start_date beats fee_ksdate; when
                                        // they are equal the fee_ksdate branch sets the same day.
                                        if (Basicfs.getdatetime(start_date) > Basicfs.getdatetime(start_date_ns))
                                        {
                                            if (end_date_ns == "")
                                            {
                                                this.start_time_zqx.Value = Basicfs.getdatetime(start_date);
                                            }
                                            else
                                            {
                                                if (Basicfs.getdatetime(start_date) > Basicfs.getdatetime(end_date_ns))
                                                {
                                                    return;
                                                }
                                                else
                                                {
                                                    this.start_time_zqx.Value = Basicfs.getdatetime(start_date);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (end_date_ns == "")
                                            {
                                                this.start_time_zqx.Value = Basicfs.getdatetime(start_date_ns);
                                            }
                                            else
                                            {
                                                if (Basicfs.getdatetime(start_date_ns) > Basicfs.getdatetime(end_date_ns))
                                                {
                                                    return;
                                                }
                                                this.start_time_zqx.Value = Basicfs.getdatetime(start_date_ns);
                                            }
                                        }
                                        // Reached only when a value was set without returning, in
                                        // the case where both start_date and fee_ksdate exist.
                                        this.start_time_zqx.Enabled = false;
                                    }
                                }
                                // Every path that got here has either set a start date or left the
                                // picker as it was.
                                this.BN_OK.Enabled = true;
                            }
                        }
                        else
                        {
                            // Suppresses the recompute in the TextChanged handlers while the
                            // fields below are written.
                            this.isload = true;
                            this.customTabControl2.SelectedTab = this.tabPage3;
                            DataSet dataSet = new DataSet();
                            if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_name='" + sqlvalue(selectedNode.Text) + "' order by fee_no", ref dataSet) > 0)
                            {
                                this.swork_feeno = dataSet.Tables[0].Rows[0]["fee_no"].ToString();
                                this.swork_feename = dataSet.Tables[0].Rows[0]["fee_name"].ToString();
                                this.swork_feetype = dataSet.Tables[0].Rows[0]["fee_type"].ToString();
                                this.swork_feestyle = dataSet.Tables[0].Rows[0]["fee_style"].ToString();
                                this.swork_feeprice = Basicfs.getformatprice(Basicfs.getdecimal(dataSet.Tables[0].Rows[0]["fee_price"].ToString())).ToString();
                                this.swork_feecalgs = dataSet.Tables[0].Rows[0]["fee_calgs"].ToString();
                                this.swork_feedotsize = dataSet.Tables[0].Rows[0]["fee_dotsize"].ToString();
                                this.user_id_lsx.Text = this.suserid;
                                this.fee_name_lsx.Text = this.swork_feename;
                                //商铺底层面积、商铺营业面积、住户面积、单价的收费计算
                                decimal total = new decimal(0, 0, 0, false, 2);
                                if (this.swork_feestyle == "02")
                                {
                                    // Style "02": quantity is build_area and total is build_area
                                    // times the unit price, for example 80.5 times 1.20 gives
                                    // 96.60 before rounding.
                                    total = Basicfs.getdecimal(this.dsuser.Tables[0].Rows[0]["build_area"].ToString()) * Basicfs.getdecimal(this.swork_feeprice);
                                    this.fee_num_lsx.Text = this.dsuser.Tables[0].Rows[0]["build_area"].ToString();
                                    this.fee_price_lsx.Text = this.swork_feeprice;
                                    this.fee_total_lsx.Enabled = false;
                                }
                                else
                                {
                                    if (this.swork_feestyle == "03")
                                    {
                                        // Style "03" works like "02" but uses in_area.
                                        total = Basicfs.getdecimal(this.dsuser.Tables[0].Rows[0]["in_area"].ToString()) * Basicfs.getdecimal(this.swork_feeprice);
                                        this.fee_num_lsx.Text = this.dsuser.Tables[0].Rows[0]["in_area"].ToString();
                                        this.fee_price_lsx.Text = this.swork_feeprice;
                                        this.fee_total_lsx.Enabled = false;
                                    }
                                    else
                                    {
                                        if (this.swork_feestyle == "04")
                                        {
                                            // Style "04": a quantity of 1.00, so the total equals
                                            // the unit price.
                                            total = Basicfs.getdecimal(this.swork_feeprice);
                                            this.fee_num_lsx.Text = "1.00";
                                            this.fee_price_lsx.Text = this.swork_feeprice;
                                            this.fee_total_lsx.Enabled = false;
                                        }
                                        else
                                        {
                                            if (this.swork_feestyle == "05")
                                            {
                                                // Style "05": commonclass.cal_bycalgs gets
                                                // build_area, in_area, a zero, people_num, floor_id,
                                                // the fee_calgs formula and the price; its result is
                                                // shown as the price with a quantity of 1.00.
                                                total = commonclass.cal_bycalgs(Basicfs.getdecimal(this.dsuser.Tables[0].Rows[0]["build_area"].ToString()), Basicfs.getdecimal(this.dsuser.Tables[0].Rows[0]["in_area"].ToString()), new decimal(0, 0, 0, false, 2), Basicfs.getdecimal(this.dsuser.Tables[0].Rows[0]["people_num"].ToString()), Basicfs.getint(this.dsuser.Tables[0].Rows[0]["floor_id"].ToString()), this.swork_feecalgs, Basicfs.getdecimal(this.swork_feeprice));
                                                this.fee_price_lsx.Text = total.ToString("0.00");
                                                this.fee_num_lsx.Text = "1.00";
                                                this.fee_total_lsx.Enabled = false;
                                            }
                                        }
                                    }
                                }
                                // The total passes through getFeeTranlate with fee_dotsize before
                                // it is shown as two decimals.
                                total = commonclass.getFeeTranlate(this.swork_feedotsize, total);
                                this.fee_total_lsx.Text = total.ToString("0.00");
                                // All three amount boxes end up editable, so the user can change
                                // quantity, price or total once the fill is over.
                                this.fee_total_lsx.Enabled = true;
                                this.fee_price_lsx.Enabled = true;
                                this.fee_num_lsx.Enabled = true;
                                this.BN_OK.Enabled = true;
                            }
                            // From here on, edits to quantity or price recompute the total.
                            this.isload = false;
                        }
                    }
                }
            }
        }
        // 确认处理
        private void BN_OK_Click(object sender, System.EventArgs e)
        {
            // Blocks repeated clicks while the charge is posted; it is re-enabled at the end, and
            // also before the early return for an invalid amount.
            this.BN_OK.Enabled = false;
            //传递参数生成费用
            feewindowaddmxconfig feewindowaddmxconfig_1 = new feewindowaddmxconfig();
            // The visible page decides which values are sent: the periodic page sends the item
            // number, count, unit and start date; the temporary page sends the full item details.
            if (this.customTabControl2.SelectedTab == this.tabPage2)
            {
                feewindowaddmxconfig_1.feelb = "zqx";
                feewindowaddmxconfig_1.loadmode = "singlefeeno";
                feewindowaddmxconfig_1.query_FEE_NO = this.swork_feeno;
                feewindowaddmxconfig_1.query_FEE_MONTHS = this.fee_sqnum_zqx.Text;
                feewindowaddmxconfig_1.addzqxys_FEE_NUM_DW = this.fee_sqnumdw_zqx.Text;
                feewindowaddmxconfig_1.query_START_TIME = this.start_time_zqx.Value.ToString("yyyy-MM-dd");
            }
            else
            {
                if (this.customTabControl2.SelectedTab == this.tabPage3)
                {
                    // Only the temporary page checks the amount: a total that parses to 0.00 or
                    // less stops the post with a message.
                    if (Basicfs.getdecimal(this.fee_total_lsx.Text) <= new decimal(0, 0, 0, false, 2))
                    {
                        this.BN_OK.Enabled = true;
                        MessageBox.Show("请输入有效的金额!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    feewindowaddmxconfig_1.feelb = "lsx";
                    feewindowaddmxconfig_1.loadmode = "singlefeeno";
                    feewindowaddmxconfig_1.query_FEE_NO = this.swork_feeno;
                    feewindowaddmxconfig_1.FEE_NO = this.swork_feeno;
                    feewindowaddmxconfig_1.FEE_NAME = this.swork_feename;
                    feewindowaddmxconfig_1.FEE_STYLE = this.swork_feestyle;
                    feewindowaddmxconfig_1.FEE_DATE = this.fee_date_lsx.Value.ToString("yyyy-MM-dd");
                    //添加截日期
                    feewindowaddmxconfig_1.FEE_DATE_END = this.fee_date_lsx_end.Value.ToString("yyyy-MM-dd");
                    feewindowaddmxconfig_1.FEE_TOTAL = Basicfs.getdecimal(this.fee_total_lsx.Text);
                    feewindowaddmxconfig_1.FEE_NUM = Basicfs.getdecimal(this.fee_num_lsx.Text);
                    feewindowaddmxconfig_1.FEE_PRICE = Basicfs.getdecimal(this.fee_price_lsx.Text);
                    feewindowaddmxconfig_1.FEE_NOTE = this.fee_note_lsx.Text;
                }
            }
            // Posting methods return a count; 1 or more counts as success.
            int okcount = 0;
            if (this.revobj == "feewindow")
            {
                okcount = AppStart.fsApp.feewindowaddmx(feewindowaddmxconfig_1);
            }
            else
            {
                if (this.revobj == "feeyslr")
                {
                    //业收录入
                    okcount = AppStart.fsApp.feewindowaddmxbyyslr(feewindowaddmxconfig_1);
                    if (okcount > 0)
                    {
                        // After a periodic charge is saved through the "feeyslr" path, the stored
                        // selection is replayed so the start date is worked out again from the new
                        // last end_time.
                        if (this.customTabControl2.SelectedTab == this.tabPage2)
                        {
                            this.treeView1_AfterSelect(null, this.tnselectargs);
                        }
                    }
                 }
            }
            this.BN_OK.Enabled = true;
            // The success message is shown only for a positive count, so a failed post closes
            // silently.
            if (okcount >= 1)
            {
                MessageBox.Show(this.swork_feename + "添加成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        // 关闭处理
        private void BN_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 窗体关闭时进行处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmfeemxadd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the shared AppStart.sysShowDialogBox flag whenever the form closes, whichever
            // button or path closed it.
            AppStart.sysShowDialogBox = false;
        }

        /// <summary>
        /// Recomputes the temporary total as price times quantity, rounded through getFeeTranlate;
        /// for example price 12.50 and quantity 2 give 25.00 before rounding.
        /// </summary>
        private void fee_price_lsx_TextChanged(object sender, EventArgs e)
        {
            if (this.isload)
            {
                return;
            }
            decimal fee_price = Basicfs.getdecimal(this.fee_price_lsx.Text);
            // A price of 0.00 or less resets both boxes; writing "0.00" into the price box raises
            // this handler again, which takes the same branch and writes the same text.
            if (fee_price <= new decimal(0, 0, 0, false, 2))
            {
                this.fee_price_lsx.Text = "0.00";
                this.fee_total_lsx.Text = "0.00";
            }
            else
            {
                decimal fee_num = Basicfs.getdecimal(this.fee_num_lsx.Text);
                decimal fee_total = fee_price * fee_num;
                fee_total = commonclass.getFeeTranlate(this.swork_feedotsize, fee_total);
                this.fee_total_lsx.Text = fee_total.ToString("0.00");
            }
        }

        /// <summary>
        /// Same computation as fee_price_lsx_TextChanged, fired by quantity edits; a zero or empty
        /// quantity gives a total of 0.00 as long as the price is positive.
        /// </summary>
        private void fee_num_lsx_TextChanged(object sender, EventArgs e)
        {
            if (this.isload)
            {
                return;
            }
            decimal fee_price = Basicfs.getdecimal(this.fee_price_lsx.Text);
            if (fee_price <= new decimal(0, 0, 0, false, 2))
            {
                this.fee_price_lsx.Text = "0.00";
                this.fee_total_lsx.Text = "0.00";
            }
            else
            {
                decimal fee_num = Basicfs.getdecimal(this.fee_num_lsx.Text);
                decimal fee_total = fee_price * fee_num;
                fee_total = commonclass.getFeeTranlate(this.swork_feedotsize, fee_total);
                this.fee_total_lsx.Text = fee_total.ToString("0.00");
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on an explicit dispose, then lets
            // the base Form dispose its controls.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Designer container for non-control components; it stays null unless the designer creates
        /// one.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds the layout: the tree sits in a left tab control that collapsibleSplitter1 can
        /// hide, the three pages share the right tab control, and the Add and Close buttons sit
        /// below; it wires TreeView AfterSelect, the quantity and price TextChanged handlers, the
        /// button clicks, Load and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.customTabControl2 = new System.Windows.Forms.CustomTabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.fee_name_zqx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.fee_sqnum_zqx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.fee_sqnumdw_zqx = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.user_id_zqx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.start_time_zqx = new System.Windows.Forms.DateTimePicker();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.fee_date_lsx_end = new System.Windows.Forms.DateTimePicker();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.fee_price_lsx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.fee_num_lsx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.fee_date_lsx = new System.Windows.Forms.DateTimePicker();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.fee_total_lsx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.fee_name_lsx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.user_id_lsx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.fee_note_lsx = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.collapsibleSplitter1 = new CollapsibleSplitter();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.panel1.SuspendLayout();
            this.customTabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.customTabControl2);
            this.panel1.Controls.Add(this.collapsibleSplitter1);
            this.panel1.Controls.Add(this.customTabControl1);
            this.panel1.Location = new System.Drawing.Point(4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(456, 273);
            this.panel1.TabIndex = 0;
            // 
            // customTabControl2
            // 
            this.customTabControl2.Controls.Add(this.tabPage4);
            this.customTabControl2.Controls.Add(this.tabPage2);
            this.customTabControl2.Controls.Add(this.tabPage3);
            this.customTabControl2.DisplayStyle = System.Windows.Forms.TabStyle.None;
            this.customTabControl2.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl2.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl2.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.customTabControl2.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.customTabControl2.DisplayStyleProvider.FocusTrack = false;
            this.customTabControl2.DisplayStyleProvider.HotTrack = true;
            this.customTabControl2.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.customTabControl2.DisplayStyleProvider.Opacity = 1F;
            this.customTabControl2.DisplayStyleProvider.Overlap = 0;
            this.customTabControl2.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
            this.customTabControl2.DisplayStyleProvider.ShowTabCloser = false;
            this.customTabControl2.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.customTabControl2.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.customTabControl2.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.customTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customTabControl2.HotTrack = true;
            this.customTabControl2.ItemSize = new System.Drawing.Size(70, 20);
            this.customTabControl2.Location = new System.Drawing.Point(175, 0);
            this.customTabControl2.Name = "customTabControl2";
            this.customTabControl2.SelectedIndex = 0;
            this.customTabControl2.Size = new System.Drawing.Size(281, 273);
            this.customTabControl2.TabIndex = 2;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage4.Controls.Add(this.labelX12);
            this.tabPage4.Location = new System.Drawing.Point(0, 0);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(281, 273);
            this.tabPage4.TabIndex = 2;
            this.tabPage4.Text = "操作提示";
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.ForeColor = System.Drawing.Color.Red;
            this.labelX12.Location = new System.Drawing.Point(3, 3);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(250, 25);
            this.labelX12.TabIndex = 10;
            this.labelX12.Text = "步骤: 1.选择收费项目 2.点击\"添加\"按钮";
            this.labelX12.WordWrap = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.fee_name_zqx);
            this.tabPage2.Controls.Add(this.fee_sqnum_zqx);
            this.tabPage2.Controls.Add(this.fee_sqnumdw_zqx);
            this.tabPage2.Controls.Add(this.user_id_zqx);
            this.tabPage2.Controls.Add(this.labelX2);
            this.tabPage2.Controls.Add(this.labelX1);
            this.tabPage2.Controls.Add(this.start_time_zqx);
            this.tabPage2.Controls.Add(this.labelX3);
            this.tabPage2.Controls.Add(this.labelX16);
            this.tabPage2.Controls.Add(this.labelX11);
            this.tabPage2.Location = new System.Drawing.Point(0, 0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(281, 273);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "周期性项目";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // fee_name_zqx
            // 
            this.fee_name_zqx.Border.Class = "TextBoxBorder";
            this.fee_name_zqx.Enabled = false;
            this.fee_name_zqx.Location = new System.Drawing.Point(86, 58);
            this.fee_name_zqx.Name = "fee_name_zqx";
            this.fee_name_zqx.Size = new System.Drawing.Size(146, 21);
            this.fee_name_zqx.TabIndex = 93;
            // 
            // fee_sqnum_zqx
            // 
            this.fee_sqnum_zqx.DisplayMember = "Text";
            this.fee_sqnum_zqx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_sqnum_zqx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_sqnum_zqx.FormattingEnabled = true;
            this.fee_sqnum_zqx.Location = new System.Drawing.Point(86, 135);
            this.fee_sqnum_zqx.Name = "fee_sqnum_zqx";
            this.fee_sqnum_zqx.Size = new System.Drawing.Size(146, 22);
            this.fee_sqnum_zqx.TabIndex = 92;
            // 
            // fee_sqnumdw_zqx
            // 
            this.fee_sqnumdw_zqx.DisplayMember = "Text";
            this.fee_sqnumdw_zqx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_sqnumdw_zqx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_sqnumdw_zqx.FormattingEnabled = true;
            this.fee_sqnumdw_zqx.Location = new System.Drawing.Point(86, 177);
            this.fee_sqnumdw_zqx.Name = "fee_sqnumdw_zqx";
            this.fee_sqnumdw_zqx.Size = new System.Drawing.Size(146, 22);
            this.fee_sqnumdw_zqx.TabIndex = 91;
            // 
            // user_id_zqx
            // 
            this.user_id_zqx.Border.Class = "TextBoxBorder";
            this.user_id_zqx.Enabled = false;
            this.user_id_zqx.Location = new System.Drawing.Point(86, 21);
            this.user_id_zqx.Name = "user_id_zqx";
            this.user_id_zqx.Size = new System.Drawing.Size(146, 21);
            this.user_id_zqx.TabIndex = 90;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(20, 58);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 21);
            this.labelX2.TabIndex = 83;
            this.labelX2.Text = "收费项目:";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(20, 20);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 21);
            this.labelX1.TabIndex = 82;
            this.labelX1.Text = "房间编号:";
            // 
            // start_time_zqx
            // 
            this.start_time_zqx.CustomFormat = "yyyy-MM-dd";
            this.start_time_zqx.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.start_time_zqx.Location = new System.Drawing.Point(86, 96);
            this.start_time_zqx.Name = "start_time_zqx";
            this.start_time_zqx.Size = new System.Drawing.Size(146, 21);
            this.start_time_zqx.TabIndex = 85;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(20, 97);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 21);
            this.labelX3.TabIndex = 84;
            this.labelX3.Text = "起始日期:";
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(20, 179);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(60, 21);
            this.labelX16.TabIndex = 87;
            this.labelX16.Text = "数量单位:";
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(20, 137);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(60, 21);
            this.labelX11.TabIndex = 86;
            this.labelX11.Text = "收取数量:";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.fee_date_lsx_end);
            this.tabPage3.Controls.Add(this.labelX13);
            this.tabPage3.Controls.Add(this.fee_price_lsx);
            this.tabPage3.Controls.Add(this.labelX10);
            this.tabPage3.Controls.Add(this.fee_num_lsx);
            this.tabPage3.Controls.Add(this.labelX5);
            this.tabPage3.Controls.Add(this.fee_date_lsx);
            this.tabPage3.Controls.Add(this.labelX4);
            this.tabPage3.Controls.Add(this.fee_total_lsx);
            this.tabPage3.Controls.Add(this.labelX6);
            this.tabPage3.Controls.Add(this.fee_name_lsx);
            this.tabPage3.Controls.Add(this.user_id_lsx);
            this.tabPage3.Controls.Add(this.labelX7);
            this.tabPage3.Controls.Add(this.labelX8);
            this.tabPage3.Controls.Add(this.labelX9);
            this.tabPage3.Controls.Add(this.fee_note_lsx);
            this.tabPage3.Location = new System.Drawing.Point(0, 0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(281, 273);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "临时性项目";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // fee_date_lsx_end
            // 
            this.fee_date_lsx_end.CustomFormat = "yyyy-MM-dd";
            this.fee_date_lsx_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fee_date_lsx_end.Location = new System.Drawing.Point(86, 96);
            this.fee_date_lsx_end.Name = "fee_date_lsx_end";
            this.fee_date_lsx_end.Size = new System.Drawing.Size(164, 21);
            this.fee_date_lsx_end.TabIndex = 156;
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(20, 95);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(60, 16);
            this.labelX13.TabIndex = 155;
            this.labelX13.Text = "截止日期:";
            // 
            // fee_price_lsx
            // 
            this.fee_price_lsx.Border.Class = "TextBoxBorder";
            this.fee_price_lsx.Location = new System.Drawing.Point(86, 150);
            this.fee_price_lsx.Name = "fee_price_lsx";
            this.fee_price_lsx.Size = new System.Drawing.Size(164, 21);
            this.fee_price_lsx.TabIndex = 154;
            this.fee_price_lsx.TextChanged += new System.EventHandler(this.fee_price_lsx_TextChanged);
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(20, 148);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(60, 21);
            this.labelX10.TabIndex = 153;
            this.labelX10.Text = "单价:";
            // 
            // fee_num_lsx
            // 
            this.fee_num_lsx.Border.Class = "TextBoxBorder";
            this.fee_num_lsx.Location = new System.Drawing.Point(86, 123);
            this.fee_num_lsx.Name = "fee_num_lsx";
            this.fee_num_lsx.Size = new System.Drawing.Size(164, 21);
            this.fee_num_lsx.TabIndex = 152;
            this.fee_num_lsx.TextChanged += new System.EventHandler(this.fee_num_lsx_TextChanged);
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(20, 119);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(60, 21);
            this.labelX5.TabIndex = 151;
            this.labelX5.Text = "数量:";
            // 
            // fee_date_lsx
            // 
            this.fee_date_lsx.CustomFormat = "yyyy-MM-dd";
            this.fee_date_lsx.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fee_date_lsx.Location = new System.Drawing.Point(86, 69);
            this.fee_date_lsx.Name = "fee_date_lsx";
            this.fee_date_lsx.Size = new System.Drawing.Size(164, 21);
            this.fee_date_lsx.TabIndex = 150;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(20, 71);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 16);
            this.labelX4.TabIndex = 149;
            this.labelX4.Text = "起始日期:";
            // 
            // fee_total_lsx
            // 
            this.fee_total_lsx.Border.Class = "TextBoxBorder";
            this.fee_total_lsx.Location = new System.Drawing.Point(86, 177);
            this.fee_total_lsx.Name = "fee_total_lsx";
            this.fee_total_lsx.Size = new System.Drawing.Size(164, 21);
            this.fee_total_lsx.TabIndex = 148;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(20, 177);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(60, 21);
            this.labelX6.TabIndex = 147;
            this.labelX6.Text = "金额:";
            // 
            // fee_name_lsx
            // 
            this.fee_name_lsx.Border.Class = "TextBoxBorder";
            this.fee_name_lsx.Enabled = false;
            this.fee_name_lsx.Location = new System.Drawing.Point(86, 42);
            this.fee_name_lsx.Name = "fee_name_lsx";
            this.fee_name_lsx.Size = new System.Drawing.Size(164, 21);
            this.fee_name_lsx.TabIndex = 146;
            // 
            // user_id_lsx
            // 
            this.user_id_lsx.Border.Class = "TextBoxBorder";
            this.user_id_lsx.Enabled = false;
            this.user_id_lsx.Location = new System.Drawing.Point(86, 15);
            this.user_id_lsx.Name = "user_id_lsx";
            this.user_id_lsx.Size = new System.Drawing.Size(164, 21);
            this.user_id_lsx.TabIndex = 145;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(20, 206);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(60, 21);
            this.labelX7.TabIndex = 144;
            this.labelX7.Text = "备注:";
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(20, 42);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(60, 21);
            this.labelX8.TabIndex = 142;
            this.labelX8.Text = "收费项目:";
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(20, 13);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(60, 21);
            this.labelX9.TabIndex = 141;
            this.labelX9.Text = "房间编号:";
            // 
            // fee_note_lsx
            // 
            this.fee_note_lsx.Border.Class = "TextBoxBorder";
            this.fee_note_lsx.Location = new System.Drawing.Point(86, 204);
            this.fee_note_lsx.Name = "fee_note_lsx";
            this.fee_note_lsx.Size = new System.Drawing.Size(164, 21);
            this.fee_note_lsx.TabIndex = 143;
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.customTabControl1;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(167, 0);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 273);
            this.collapsibleSplitter1.TabIndex = 1;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = BrasaTro.VisualStyles.DoubleDots;
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.DisplayStyle = System.Windows.Forms.TabStyle.None;
            this.customTabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.customTabControl1.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.customTabControl1.DisplayStyleProvider.FocusTrack = false;
            this.customTabControl1.DisplayStyleProvider.HotTrack = true;
            this.customTabControl1.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.customTabControl1.DisplayStyleProvider.Opacity = 1F;
            this.customTabControl1.DisplayStyleProvider.Overlap = 0;
            this.customTabControl1.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
            this.customTabControl1.DisplayStyleProvider.ShowTabCloser = false;
            this.customTabControl1.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.customTabControl1.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.customTabControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.customTabControl1.HotTrack = true;
            this.customTabControl1.ItemSize = new System.Drawing.Size(58, 20);
            this.customTabControl1.Location = new System.Drawing.Point(0, 0);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(167, 273);
            this.customTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.treeView1);
            this.tabPage1.Location = new System.Drawing.Point(0, 0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(167, 273);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "选择收费项目";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // treeView1
            // 
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(161, 267);
            this.treeView1.TabIndex = 0;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(381, 283);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 124;
            this.BN_Cancel.Text = "关闭";
            this.BN_Cancel.Click += new System.EventHandler(this.BN_Cancel_Click);
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.BN_OK.Location = new System.Drawing.Point(300, 283);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 123;
            this.BN_OK.Text = "添加";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // frmfeemxadd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(468, 317);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmfeemxadd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "费用添加";
            this.Load += new System.EventHandler(this.frmfeemxadd_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmfeemxadd_FormClosing);
            this.panel1.ResumeLayout(false);
            this.customTabControl2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
