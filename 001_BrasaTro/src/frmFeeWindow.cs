using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data;
using System.Web;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using XPTable.Models;
using System.Management;
using System.Data.SqlClient;


namespace BrasaTro
{
    public partial class frmFeeWindow : DevComponents.DotNetBar.Office2007Form
    {

        #region << 成员变量 >>
        private string sDefaultUserId = "";
        private string sDefaultUserName = "";
        private string sDefaultwglxid = "";
        // 最近一次收款的票据号,打印按钮据此补打
        private string sDefautfph = "";
        // 收费参数(frmfeewindowscs): 自动打印收据、发送收款确认短信、应收显示模式、抄表起止数列、应收截止日期
        private string frmfeewindow_isprintfp = "0";
        private string frmfeewindow_issendsms = "0";
        private string frmfeewindow_ysmxviewmode = "0";
        private string frmfeewindow_isviewcbqzs = "0";
        private string frmfeewindow_ysmode = "0";
        // 选中明细中分期收款的缓交金额合计
        private decimal fee_huanjiao = 0.00M;
        // 收款时读出的应收原始记录
        private DataSet dsRecs_feehis = new DataSet();
        // 应收汇总与应收明细(Dataapps.GET_FEEMX_ZQX_YS / GET_FEEMX_LSX_YS 填写)
        private DataTable feedtlist = null;
        private DataTable feedtmx = null;
        // 优惠额度(系统参数 sysFeeyouhui)
        private decimal d_sysFeeyouhui = 0.00M;
        private bool is_init = false;
        private bool is_batchcheck = false;
        #endregion

        #region << 事件处理 >>
        public frmFeeWindow()
        {
            InitializeComponent();
            is_init = true;
            try
            {
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
                buildtables();
                InitDataGridView();
                loadsetup();
                ListPayment();
                BulidFeeItemTrees();
                loadtree_rmfee_default();
                setendtime();
                string s = "0";
                AppStart.get_user_key(AppStart.sLoginId, "frmfeewindow_cbx_sfeeyc", ref s);
                cbx_sfeeyc.Checked = (s == "1");
                lab_lasterdesp.Text = cbx_sfeeyc.Checked ? "预存金额:" : "找零金额:";
                s = "0";
                Dataapps.sys_key_read("sysFeeyouhui", ref s);
                d_sysFeeyouhui = Basicfs.getdecimal(s);
                clearfeeinfo();
            }
            catch { }
            is_init = false;
            AddMsg("Ready");
        }

        private void frmFeeWindow_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
            user_id_select.Focus();
        }

        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        private static string sqlstr(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        #region 初始化
        private void buildtables()
        {
            string[] cols = new string[] { "listid", "RM_ID", "FS_ID", "LR_STATUS", "REC_CLASS", "FEE_NO", "FEE_NAME",
                "START_TIME", "END_TIME", "LAST_NUM", "THIS_NUM", "FEE_NUM", "FEE_BL", "FEE_PRICE", "FEE_TOTAL", "FEE_ZNJ",
                "FEE_YOUHUI", "FEE_YOUHUI_DJSTATUS", "FEE_PARTSTATUS", "FEE_PARTAMOUNT", "FEE_SS", "FEE_NOTE", "FEE_ZNJSDATE",
                "PAY_MAN", "PAY_TIME", "FPH_ID" };
            feedtlist = new DataTable();
            feedtmx = new DataTable();
            foreach (string c in cols)
            {
                feedtlist.Columns.Add(c, typeof(string));
                feedtmx.Columns.Add(c, typeof(string));
            }
        }

        private void InitDataGridView()
        {
            table1.BeginUpdate();
            table1.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false),
                commonclass.getTextcolumn("房间编号", 70, 1, false, true, true),
                commonclass.getTextcolumn("客户名称", 80, 1, false, true, true) });
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();

            // 列序号为收款保存(AddFee_newver2016)所读: 1选择 2流水号 4编号 5项目 8起 9止 10数量 11单价 12倍率
            // 13应收 14分期状态 15缓交 16优惠 17滞纳金 18实收 19备注
            table2.BeginUpdate();
            table2.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false),
                commonclass.getCheckBoxColumn("选择", 40, 1, true, true, true, "rowselect", 2),
                commonclass.getTextcolumn("流水号", 110, 1, false, false, true),
                commonclass.getTextcolumn("来源", 50, 1, false, true, true),
                commonclass.getTextcolumn("项目编号", 60, 1, false, false, true),
                commonclass.getTextcolumn("收费项目", 100, 1, false, true, true),
                commonclass.getTextcolumn("起数", 60, 2, false, frmfeewindow_isviewcbqzs == "1", true),
                commonclass.getTextcolumn("止数", 60, 2, false, frmfeewindow_isviewcbqzs == "1", true),
                commonclass.getTextcolumn("起始日期", 80, 1, false, true, true),
                commonclass.getTextcolumn("截止日期", 80, 1, false, true, true),
                commonclass.getTextcolumn("数量", 60, 2, false, true, true),
                commonclass.getTextcolumn("单价", 60, 2, false, true, true),
                commonclass.getTextcolumn("倍率", 50, 2, false, true, true),
                commonclass.getTextcolumn("应收金额", 70, 2, false, true, true),
                commonclass.getTextcolumn("分期", 40, 1, false, false, true),
                commonclass.getTextcolumn("缓交金额", 70, 2, false, true, true),
                commonclass.getTextcolumn("优惠金额", 70, 2, false, true, true),
                commonclass.getTextcolumn("滞纳金", 60, 2, false, true, true),
                commonclass.getTextcolumn("实收金额", 70, 2, false, true, true),
                commonclass.getTextcolumn("备注", 100, 1, false, true, true),
                commonclass.getTextcolumn("滞纳金起算日期", 100, 1, false, true, true) });
            table2.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table2.TableModel = new TableModel();
            table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table2.FullRowSelect = true;
            table2.NoItemsText = "";
            table2.EndUpdate();
        }

        // 读取收费参数(frmfeewindowscs 保存的操作员参数)
        private void loadsetup()
        {
            string s = "0";
            AppStart.get_user_key(AppStart.sLoginId, "frmfeewindow_isprintfp", ref s);
            frmfeewindow_isprintfp = (s == "0" || s == "") ? "0" : "1";
            s = "0";
            AppStart.get_user_key(AppStart.sLoginId, "frmfeewindow_issendsms", ref s);
            frmfeewindow_issendsms = (s == "0" || s == "") ? "0" : "1";
            s = "0";
            AppStart.get_user_key(AppStart.sLoginId, "frmfeewindow_ysmxviewmode", ref s);
            frmfeewindow_ysmxviewmode = s;
            s = "0";
            AppStart.get_user_key(AppStart.sLoginId, "frmfeewindow_isviewcbqzs", ref s);
            frmfeewindow_isviewcbqzs = s;
            s = "0";
            AppStart.get_user_key(AppStart.sLoginId, "frmfeewindow_ysmode", ref s);
            frmfeewindow_ysmode = s;
            if (table2.ColumnModel != null && table2.ColumnModel.Columns.Count > 7)
            {
                table2.ColumnModel.Columns[6].Visible = frmfeewindow_isviewcbqzs == "1";
                table2.ColumnModel.Columns[7].Visible = frmfeewindow_isviewcbqzs == "1";
            }
        }

        // 应收截止日期: 下一期(不限)、本月末、上月末、下月末
        private void setendtime()
        {
            DateTime dt1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            if (frmfeewindow_ysmode == "1")
            {
                endtime_select.Value = dt1.AddMonths(1).AddDays(-1);
                endtime_select.Checked = true;
            }
            else if (frmfeewindow_ysmode == "2")
            {
                endtime_select.Value = dt1.AddDays(-1);
                endtime_select.Checked = true;
            }
            else if (frmfeewindow_ysmode == "3")
            {
                endtime_select.Value = dt1.AddMonths(2).AddDays(-1);
                endtime_select.Checked = true;
            }
            else
            {
                endtime_select.Value = dt1.AddMonths(1).AddDays(-1);
                endtime_select.Checked = false;
            }
        }

        private void ListPayment()
        {
            t_payment.Items.Clear();
            AppStart.setsyslbcs("payment", ref t_payment);
            if (t_payment.Items.Count > 0) t_payment.SelectedIndex = 0;
        }

        private void BulidFeeItemTrees()
        {
            treeView1.Nodes.Clear();
            TreeNode ndrm = new TreeNode();
            ndrm.Text = "全部";
            ndrm.Checked = true;
            DataSet ds = new DataSet();
            int n = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_type in('普通费用', '押金', '附属建筑费用') order by fee_no", ref ds);
            if (n < 1)
            {
                ndrm.Text = "无收费项目";
                treeView1.Nodes.Add(ndrm);
                return;
            }
            for (int i = 0; i < n; i++)
            {
                TreeNode nd = new TreeNode();
                nd.Text = ds.Tables[0].Rows[i]["fee_name"].ToString();
                nd.Tag = ds.Tables[0].Rows[i]["fee_no"].ToString();
                nd.Checked = true;
                ndrm.Nodes.Add(nd);
            }
            treeView1.Nodes.Add(ndrm);
            ndrm.ExpandAll();
        }

        // 选中的收费项目,返回 'no1','no2' 形式;未选任何项目返回 ""
        private string getfeeitem()
        {
            if (treeView1.Nodes.Count < 1) return "";
            TreeNode ndrm = treeView1.Nodes[0];
            string sResp = "";
            for (int j = 0; j < ndrm.Nodes.Count; j++)
            {
                if (!ndrm.Nodes[j].Checked) continue;
                if (sResp != "") sResp += ",";
                sResp += "'" + sqlstr(ndrm.Nodes[j].Tag.ToString()) + "'";
            }
            return sResp;
        }

        private void loadtree_rmfee_default()
        {
            tree_room.Nodes.Clear();
            DataSet dscity = new DataSet();
            int ncity = AppStart.DataResp.Readdata(string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities), ref dscity);
            for (int i = 0; i < ncity; i++)
            {
                string scity_id = dscity.Tables[0].Rows[i]["city_id"].ToString();
                DataSet dsb = new DataSet();
                if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlstr(scity_id) + "' order by wb_id", ref dsb) < 1)
                    continue;
                TreeNode cityTn = new TreeNode(dscity.Tables[0].Rows[i]["city_name"].ToString());
                cityTn.Tag = scity_id;
                tree_room.Nodes.Add(cityTn);
                for (int j = 0; j < dsb.Tables[0].Rows.Count; j++)
                {
                    TreeNode tn = new TreeNode(dsb.Tables[0].Rows[j]["wb_name"].ToString());
                    tn.Tag = dsb.Tables[0].Rows[j]["wb_id"].ToString();
                    cityTn.Nodes.Add(tn);
                }
            }
            if (tree_room.Nodes.Count == 0)
                tree_room.Nodes.Add(new TreeNode(ncity < 1 ? "无小区信息" : "无楼宇信息"));
            else
                tree_room.Nodes[0].ExpandAll();
        }

        private void loadtreeroom_rooms(TreeNode trnode, string scity_id, string swb_id)
        {
            DataSet ds = new DataSet();
            int num = AppStart.DataResp.Readdata("select * from wg_userinit where city_id='" + sqlstr(scity_id) + "' and build_id='" + sqlstr(swb_id) + "' order by user_listid", ref ds);
            for (int i = 0; i < num; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                string stext = dr["user_id"].ToString();
                if (dr["RM_SRVID"].ToString() == "1" || dr["RM_SRVID"].ToString() == "2")
                    stext += "|" + dr["user_name"].ToString();
                else if (dr["user_address"].ToString() != "")
                    stext += "|";
                if (dr["user_address"].ToString() != "")
                    stext += "|" + dr["user_address"].ToString();
                trnode.Nodes.Add(new TreeNode(stext));
            }
        }
        #endregion

        #region 房间选择
        private void BN_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string skey = user_id_select.Text.Trim();
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            string sql = "select user_id,user_name from wg_userinit where city_id in(" + AppStart.access_valid_cities + ")";
            if (skey != "")
            {
                string k = sqlstr(skey);
                sql += " and (user_id like '%" + k + "%' or user_name like '%" + k + "%' or user_address like '%" + k + "%'" +
                    " or user_tel like '%" + k + "%' or user_mobile like '%" + k + "%')";
            }
            DataSet ds = new DataSet();
            int n = AppStart.DataResp.Readdata(sql + " order by user_listid", ref ds);
            if (n > 0)
            {
                Row[] rows = new Row[n];
                for (int i = 0; i < n; i++)
                {
                    rows[i] = new Row();
                    rows[i].Cells.Add(new Cell((i + 1).ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["user_id"].ToString()));
                    rows[i].Cells.Add(new Cell(ds.Tables[0].Rows[i]["user_name"].ToString()));
                }
                table1.BeginUpdate();
                table1.TableModel = new TableModel(rows);
                table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                table1.EndUpdate();
                // 只找到一户时直接列出其应收
                if (n == 1) ListFeeinfo_user(ds.Tables[0].Rows[0]["user_id"].ToString());
            }
            else
            {
                AddMsg("没有找到符合条件的房间!");
            }
            this.Cursor = Cursors.Arrow;
        }

        private void user_id_select_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) BN_Find_Click(null, null);
        }

        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] sel = table1.SelectedIndicies;
            if (sel == null || sel.Length < 1) return;
            string suserid = table1.TableModel.Rows[sel[0]].Cells[1].Text;
            if (suserid == sDefaultUserId) return;
            ListFeeinfo_user(suserid);
        }

        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            commonclass.BuildRowIndex(table1);
        }

        private void tree_room_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode nd = e.Node;
            if (nd == null) return;
            if (nd.Level == 1)
            {
                if (nd.Nodes.Count == 0 && nd.Parent.Tag != null && nd.Tag != null)
                {
                    this.Cursor = Cursors.WaitCursor;
                    loadtreeroom_rooms(nd, nd.Parent.Tag.ToString(), nd.Tag.ToString());
                    nd.Expand();
                }
            }
            else if (nd.Level == 2)
            {
                ListFeeinfo_user(nd.Text.Split('|')[0]);
            }
            this.Cursor = Cursors.Arrow;
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.Unknown) return;
            TreeNode nd = e.Node;
            if (nd.Level == 0)
            {
                for (int i = 0; i < nd.Nodes.Count; i++) nd.Nodes[i].Checked = nd.Checked;
            }
            else
            {
                int n = 0;
                for (int i = 0; i < nd.Parent.Nodes.Count; i++) if (nd.Parent.Nodes[i].Checked) n++;
                nd.Parent.Checked = n > 0;
            }
            if (sDefaultUserId != "") ListFeeinfo_user(sDefaultUserId);
        }
        #endregion

        #region 应收明细
        /// <summary>
        /// 列出一个房间到截止日期为止的应收(周期性费用按计费设置生成,一次性/临时性费用取已录入的应收)
        /// </summary>
        public void ListFeeinfo_user(string suserid)
        {
            this.Cursor = Cursors.WaitCursor;
            // 换了房间,上一张收据不再补打
            if (suserid != sDefaultUserId) sDefautfph = "";
            clearfeeinfo();
            DataSet dsuser = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqlstr(suserid) + "'", ref dsuser) != 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("房间编号[" + suserid + "]不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            AddMsg("正在列出应收,请稍候...");
            DataRow ru = dsuser.Tables[0].Rows[0];
            sDefaultUserId = ru["user_id"].ToString();
            sDefaultUserName = ru["user_name"].ToString();
            sDefaultwglxid = ru["wglx_id"].ToString();
            Lab_UserInfo.Text = "房间编号:" + sDefaultUserId + "  客户名称:" + sDefaultUserName + "  地址:" + ru["user_address"].ToString()
                + "  电话:" + ru["user_tel"].ToString() + "  手机:" + ru["user_mobile"].ToString();
            t_fee_lastzero.Text = Basicfs.getdecimal(ru["tryzero"].ToString()).ToString("0.00");
            lab_ysamount.Text = Dataapps.getprefee(sDefaultUserId).ToString("0.00");

            roomitem rm = Dataapps.getroomitem(ru);
            loadfeemx(rm);
            listfeemx();

            // 收款输入可用
            t_payment.Enabled = true;
            t_fee_note.Enabled = true;
            t_fee_receieved.Enabled = true;
            table2.Enabled = true;
            BN_ystz.Enabled = true;
            BN_yajin_add.Enabled = true;
            cmi_yajin_add.Enabled = true;
            BN_print.Enabled = sDefautfph != "";
            sumfee();
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            t_fee_receieved.Focus();
        }

        private void loadfeemx(roomitem rm)
        {
            feedtlist.Rows.Clear();
            feedtmx.Rows.Clear();
            string feeclause = getfeeitem();
            if (feeclause == "") return;
            string sReadval = "0";
            Dataapps.sys_key_read("sysFeeshsfee", ref sReadval);
            autocreatefeerecconfig config = new autocreatefeerecconfig();
            config.sysFeeshsfee = sReadval;
            if (AppStart.sysFeedatasrc == "0") config.isauto = "0";
            string send = endtime_select.Checked ? endtime_select.Value.ToString("yyyy-MM-dd") : "";

            // 周期性费用(房间计费设置)
            DataSet ds = new DataSet();
            int nrec = AppStart.DataResp.Readdata("select * from wg_feermmx where user_id='" + sqlstr(rm.RM_ID) + "' and fstatus='1' and FEE_NO in(" + feeclause + ") order by fee_no", ref ds);
            for (int i = 0; i < nrec; i++)
            {
                rmfeeitem rfm = Dataapps.getrmfeeitem(ds.Tables[0].Rows[i]);
                config.CORP_FEEDOTSIZE = commonclass.getdotsize(rfm.FEE_DOTSIZE);
                Dataapps.GET_FEEMX_ZQX_YS(config, rm, rfm, "", send, ref feedtlist, ref feedtmx);
            }
            // 一次性及临时性费用
            DataSet dscond = new DataSet();
            string sSQLCOND = "select distinct FEE_NO from wg_feerecs where REC_STATUS in('0', '1', '2') and user_id='" + sqlstr(rm.RM_ID) +
                "' and FEE_SFFS in('临时性', '一次性') and FEE_TYPE in('普通费用', '押金') and FEE_NO in(" + feeclause + ")";
            if (AppStart.DataResp.Readdata(sSQLCOND, ref dscond) > 0)
            {
                for (int i = 0; i < dscond.Tables[0].Rows.Count; i++)
                {
                    Dataapps.GET_FEEMX_LSX_YS(config, rm, dscond.Tables[0].Rows[i][0].ToString(), "", send, ref feedtlist, ref feedtmx);
                }
            }
        }

        // 应收显示模式 0:明细(每期一行) 1:汇总(每项一行)
        private void listfeemx()
        {
            DataTable dt = frmfeewindow_ysmxviewmode == "1" ? feedtlist : feedtmx;
            DataRow[] drs = dt.Select("", "FEE_NO,START_TIME");
            Row[] rows = new Row[drs.Length];
            for (int i = 0; i < drs.Length; i++)
            {
                DataRow dr = drs[i];
                string sfsid = dr["FS_ID"].ToString();
                rows[i] = newfeerow(i + 1, sfsid, sfsid == "" ? "自动" : "录入", dr["FEE_NO"].ToString(), dr["FEE_NAME"].ToString(),
                    dr["LAST_NUM"].ToString(), dr["THIS_NUM"].ToString(), dr["START_TIME"].ToString(), dr["END_TIME"].ToString(),
                    Basicfs.getdecimal(dr["FEE_NUM"].ToString()), Basicfs.getdecimal(dr["FEE_PRICE"].ToString()),
                    Basicfs.getdecimal(dr["FEE_BL"].ToString()), Basicfs.getdecimal(dr["FEE_TOTAL"].ToString()),
                    Basicfs.getdecimal(dr["FEE_YOUHUI"].ToString()), Basicfs.getdecimal(dr["FEE_ZNJ"].ToString()),
                    dr["FEE_NOTE"].ToString(), dr["FEE_ZNJSDATE"].ToString());
            }
            table2.BeginUpdate();
            table2.TableModel = new TableModel(rows);
            table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table2.EndUpdate();
        }

        private Row newfeerow(int index, string sfsid, string sly, string sfeeno, string sfeename, string slastnum, string sthisnum,
            string sstart, string send, decimal dnum, decimal dprice, decimal dbl, decimal dtotal, decimal dyouhui, decimal dznj,
            string snote, string sznjdate)
        {
            Row row = new Row();
            row.Cells.Add(new Cell(index.ToString()));
            row.Cells.Add(new Cell("", true));
            row.Cells.Add(new Cell(sfsid));
            row.Cells.Add(new Cell(sly));
            row.Cells.Add(new Cell(sfeeno));
            row.Cells.Add(new Cell(sfeename));
            row.Cells.Add(new Cell(slastnum));
            row.Cells.Add(new Cell(sthisnum));
            row.Cells.Add(new Cell(sstart.Length > 10 ? sstart.Substring(0, 10) : sstart));
            row.Cells.Add(new Cell(send.Length > 10 ? send.Substring(0, 10) : send));
            row.Cells.Add(new Cell(dnum.ToString("0.00")));
            row.Cells.Add(new Cell(dprice.ToString("0.0000")));
            row.Cells.Add(new Cell(dbl.ToString("0.00")));
            row.Cells.Add(new Cell(dtotal.ToString("0.00")));
            row.Cells.Add(new Cell("0"));
            row.Cells.Add(new Cell("0.00"));
            row.Cells.Add(new Cell(dyouhui.ToString("0.00")));
            row.Cells.Add(new Cell(dznj.ToString("0.00")));
            row.Cells.Add(new Cell((dtotal - dyouhui + dznj).ToString("0.00")));
            row.Cells.Add(new Cell(snote));
            row.Cells.Add(new Cell(sznjdate));
            return row;
        }

        // 一行的实收 = 应收 - 缓交 + 滞纳金 - 优惠
        private void calrow(Row row)
        {
            decimal d = Basicfs.getdecimal(row.Cells[13].Text) + Basicfs.getdecimal(row.Cells[17].Text) - Basicfs.getdecimal(row.Cells[16].Text);
            if (row.Cells[14].Text == "1") d -= Basicfs.getdecimal(row.Cells[15].Text);
            row.Cells[18].Text = d.ToString("0.00");
        }

        // 选中明细合计到收款栏
        private void sumfee()
        {
            decimal dys = 0.00M, dznj = 0.00M, dyh = 0.00M, dhj = 0.00M;
            int n = 0;
            if (table2.TableModel != null)
            {
                for (int i = 0; i < table2.TableModel.Rows.Count; i++)
                {
                    Row row = table2.TableModel.Rows[i];
                    if (!row.Cells[1].Checked) continue;
                    n++;
                    dys += Basicfs.getdecimal(row.Cells[13].Text);
                    dyh += Basicfs.getdecimal(row.Cells[16].Text);
                    dznj += Basicfs.getdecimal(row.Cells[17].Text);
                    if (row.Cells[14].Text == "1") dhj += Basicfs.getdecimal(row.Cells[15].Text);
                }
            }
            fee_huanjiao = dhj;
            t_fee_yingshou.Text = dys.ToString("0.00");
            t_fee_znj.Text = dznj.ToString("0.00");
            t_fee_youhui.Text = dyh.ToString("0.00");
            tsb_FeeApply.Enabled = n > 0 && t_fee_receieved.Enabled;
            BN_ysdk_pk.Enabled = n > 0 && t_fee_receieved.Enabled && Basicfs.getdecimal(lab_ysamount.Text) > 0.00M;
            calc();
        }

        /// <summary>
        /// 应收合计 = 应收 - 缓交 + 滞纳金 - 优惠; 本次实收 = 应收合计 - 上次结余 (启用结余时四舍五入到角,零头记入本次结余)
        /// </summary>
        private void calc()
        {
            decimal dhz = Basicfs.getdecimal(t_fee_yingshou.Text) - fee_huanjiao + Basicfs.getdecimal(t_fee_znj.Text) - Basicfs.getdecimal(t_fee_youhui.Text);
            decimal draw = dhz - Basicfs.getdecimal(t_fee_lastzero.Text);
            decimal dss = draw;
            if (AppStart.sysFeezeroStatus) dss = Math.Round(draw, 1, MidpointRounding.AwayFromZero);
            if (dss < 0.00M) dss = 0.00M;
            t_fee_yingshoutotal.Text = dhz.ToString("0.00");
            t_fee_shishou.Text = dss.ToString("0.00");
            t_fee_thiszero.Text = (dss - draw).ToString("0.00");
            lab_ysamount_change();
        }

        // 找零 = 交款 - 本次实收
        private void lab_ysamount_change()
        {
            if (t_fee_receieved.Text.Trim() == "")
            {
                t_fee_laster.Text = "";
                return;
            }
            t_fee_laster.Text = (Basicfs.getdecimal(t_fee_receieved.Text) - Basicfs.getdecimal(t_fee_shishou.Text)).ToString("0.00");
        }

        private void clearfeeinfo()
        {
            sDefaultUserId = "";
            sDefaultUserName = "";
            sDefaultwglxid = "";
            fee_huanjiao = 0.00M;
            Lab_UserInfo.Text = "房间编号:未选择";
            commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");
            t_fee_yingshou.Text = "0.00";
            t_fee_lastzero.Text = "0.00";
            t_fee_znj.Text = "0.00";
            t_fee_youhui.Text = "0.00";
            t_fee_yingshoutotal.Text = "0.00";
            t_fee_shishou.Text = "0.00";
            t_fee_thiszero.Text = "0.00";
            t_fee_receieved.Text = "";
            t_fee_laster.Text = "";
            t_fee_note.Text = "";
            lab_ysamount.Text = "0.00";
            t_fee_receieved.Enabled = false;
            t_payment.Enabled = false;
            t_fee_note.Enabled = false;
            tsb_FeeApply.Enabled = false;
            BN_ysdk_pk.Enabled = false;
            BN_ystz.Enabled = false;
            BN_yajin_add.Enabled = false;
            cmi_yajin_add.Enabled = false;
            BN_print.Enabled = false;
        }

        private int getselrow()
        {
            int[] sel = table2.SelectedIndicies;
            if (sel == null || sel.Length < 1)
            {
                MessageBox.Show("请选择一条应收明细!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
            return sel[0];
        }

        // 选中明细的优惠合计不能超过系统的优惠额度
        private bool checkyouhui(int nrow, decimal dyouhui)
        {
            decimal dtotal = dyouhui;
            for (int i = 0; i < table2.TableModel.Rows.Count; i++)
            {
                if (i == nrow || !table2.TableModel.Rows[i].Cells[1].Checked) continue;
                dtotal += Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[16].Text);
            }
            if (dtotal > d_sysFeeyouhui)
            {
                MessageBox.Show("优惠金额合计" + dtotal.ToString("0.00") + "元超过优惠额度" + d_sysFeeyouhui.ToString("0.00") + "元!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        // 输入一个值
        private bool inputvalue(string stitle, string sdesp, ref string svalue)
        {
            Form f = new Form();
            f.Text = stitle;
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.MaximizeBox = false;
            f.MinimizeBox = false;
            f.ShowInTaskbar = false;
            f.ClientSize = new Size(260, 90);
            LabelX lab = new LabelX();
            lab.Text = sdesp;
            lab.Location = new Point(12, 15);
            lab.Size = new Size(80, 20);
            TextBoxX t = new TextBoxX();
            t.Name = "t_input";
            t.Text = svalue;
            t.Location = new Point(95, 14);
            t.Size = new Size(150, 21);
            ButtonX bok = new ButtonX();
            bok.Text = "确定";
            bok.DialogResult = DialogResult.OK;
            bok.Location = new Point(95, 52);
            bok.Size = new Size(70, 25);
            ButtonX bcancel = new ButtonX();
            bcancel.Text = "取消";
            bcancel.DialogResult = DialogResult.Cancel;
            bcancel.Location = new Point(175, 52);
            bcancel.Size = new Size(70, 25);
            f.Controls.AddRange(new Control[] { lab, t, bok, bcancel });
            f.AcceptButton = bok;
            f.CancelButton = bcancel;
            AppStart.sysShowDialogBox = true;
            DialogResult dr = f.ShowDialog(this);
            AppStart.sysShowDialogBox = false;
            svalue = t.Text.Trim();
            f.Dispose();
            return dr == DialogResult.OK;
        }

        private void table2_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
        {
            if (is_batchcheck) return;
            sumfee();
        }

        private void table2_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] sel = table2.SelectedIndicies;
            bool bsel = sel != null && sel.Length > 0 && table2.Enabled;
            BN_ystz_feeyouhui.Enabled = bsel;
            BN_ystz_kz.Enabled = bsel;
            BN_ystz_pricetz.Enabled = bsel;
            BN_ystz_feeznj.Enabled = bsel;
            BN_ystz_feepart.Enabled = bsel;
            BN_ystz_feenote.Enabled = bsel;
            BN_ystz_modify.Enabled = bsel;
        }

        private void setchecked(bool bcheck, string sfeeno)
        {
            if (table2.TableModel == null || !table2.Enabled) return;
            is_batchcheck = true;
            for (int i = 0; i < table2.TableModel.Rows.Count; i++)
            {
                if (sfeeno != null && table2.TableModel.Rows[i].Cells[4].Text != sfeeno) continue;
                table2.TableModel.Rows[i].Cells[1].Checked = bcheck;
            }
            is_batchcheck = false;
            sumfee();
        }

        private void BN_select_Click(object sender, EventArgs e)
        {
            setchecked(true, null);
        }

        private void BN_unselect_Click(object sender, EventArgs e)
        {
            setchecked(false, null);
        }

        private void cmi_select_Click(object sender, EventArgs e)
        {
            setchecked(true, null);
        }

        private void cmi_unselect_Click(object sender, EventArgs e)
        {
            setchecked(false, null);
        }

        private void cmi_selectfeeno_Click(object sender, EventArgs e)
        {
            int n = getselrow();
            if (n < 0) return;
            setchecked(true, table2.TableModel.Rows[n].Cells[4].Text);
        }

        private void cmi_unselectfeeno_Click(object sender, EventArgs e)
        {
            int n = getselrow();
            if (n < 0) return;
            setchecked(false, table2.TableModel.Rows[n].Cells[4].Text);
        }

        private void BN_freshysmx_Click(object sender, EventArgs e)
        {
            if (sDefaultUserId == "")
            {
                MessageBox.Show("请先选择房间!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            ListFeeinfo_user(sDefaultUserId);
        }

        private void cmi_Find_Click(object sender, EventArgs e)
        {
            BN_freshysmx_Click(sender, e);
        }

        private void BN_clear_Click(object sender, EventArgs e)
        {
            clearfeeinfo();
            sDefautfph = "";
            user_id_select.Focus();
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sDefaultUserId == "")
            {
                e.Cancel = true;
                return;
            }
            int[] sel = table2.SelectedIndicies;
            bool bsel = sel != null && sel.Length > 0 && table2.Enabled;
            cmi_yajin_add.Enabled = BN_yajin_add.Enabled;
            cmi_ystz_feeyouhui.Enabled = bsel;
            cmi_ystz_kz.Enabled = bsel;
            cmi_ystz_pricetz.Enabled = bsel;
            cmi_ystz_feeznj.Enabled = bsel;
            cmi_ystz_feepart.Enabled = bsel;
            cmi_ystz_feenote.Enabled = bsel;
            cmi_ystz_modify.Enabled = bsel;
            cmi_selectfeeno.Enabled = bsel;
            cmi_unselectfeeno.Enabled = bsel;
        }
        #endregion

        #region 应收调整
        // 优惠
        private void BN_ystz_feeyouhui_Click(object sender, EventArgs e)
        {
            int n = getselrow();
            if (n < 0) return;
            Row row = table2.TableModel.Rows[n];
            string sv = row.Cells[16].Text;
            if (!inputvalue("优惠-" + row.Cells[5].Text, "优惠金额:", ref sv)) return;
            decimal d;
            if (!decimal.TryParse(sv, out d) || d < 0.00M || d > Basicfs.getdecimal(row.Cells[13].Text))
            {
                MessageBox.Show("优惠金额输入无效,应在0与应收金额之间!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!checkyouhui(n, d)) return;
            row.Cells[16].Text = d.ToString("0.00");
            calrow(row);
            sumfee();
        }

        // 折扣: 按折扣率(%)计算优惠
        private void BN_ystz_kz_Click(object sender, EventArgs e)
        {
            int n = getselrow();
            if (n < 0) return;
            Row row = table2.TableModel.Rows[n];
            string sv = "100";
            if (!inputvalue("折扣-" + row.Cells[5].Text, "折扣率(%):", ref sv)) return;
            decimal d;
            if (!decimal.TryParse(sv, out d) || d < 0.00M || d > 100.00M)
            {
                MessageBox.Show("折扣率输入无效,应在0与100之间!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            decimal dtotal = Basicfs.getdecimal(row.Cells[13].Text);
            decimal dyh = Math.Round(dtotal * (100.00M - d) / 100.00M, 2, MidpointRounding.AwayFromZero);
            if (!checkyouhui(n, dyh)) return;
            row.Cells[16].Text = dyh.ToString("0.00");
            calrow(row);
            sumfee();
        }

        // 调价: 应收 = 数量 × 单价 × 倍率
        private void BN_ystz_pricetz_Click(object sender, EventArgs e)
        {
            int n = getselrow();
            if (n < 0) return;
            Row row = table2.TableModel.Rows[n];
            string sv = Basicfs.getdecimal(row.Cells[11].Text).ToString("0.0000");
            if (!inputvalue("调价-" + row.Cells[5].Text, "单价:", ref sv)) return;
            decimal d;
            if (!decimal.TryParse(sv, out d) || d < 0.00M)
            {
                MessageBox.Show("单价输入无效!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            decimal dnum = Basicfs.getdecimal(row.Cells[10].Text);
            decimal dbl = Basicfs.getdecimal(row.Cells[12].Text);
            if (dnum == 0.00M) dnum = 1.00M;
            if (dbl == 0.00M) dbl = 1.00M;
            decimal dtotal = Math.Round(dnum * d * dbl, 2, MidpointRounding.AwayFromZero);
            if (dtotal < Basicfs.getdecimal(row.Cells[16].Text))
            {
                MessageBox.Show("调价后应收金额小于优惠金额!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            row.Cells[11].Text = d.ToString("0.0000");
            row.Cells[13].Text = dtotal.ToString("0.00");
            row.Cells[14].Text = "0";
            row.Cells[15].Text = "0.00";
            calrow(row);
            sumfee();
        }

        // 滞纳金: 按收费项目的滞纳金比例和逾期天数计算,或直接输入
        private void BN_ystz_feeznj_Click(object sender, EventArgs e)
        {
            int n = getselrow();
            if (n < 0) return;
            Row row = table2.TableModel.Rows[n];
            decimal dznjbl = 0.0000M;
            string sdotsize = "分";
            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_feermmx where user_id='" + sqlstr(sDefaultUserId) + "' and fee_no='" + sqlstr(row.Cells[4].Text) + "'", ref ds) > 0
                || AppStart.DataResp.Readdata("select * from wg_feeitem where fee_no='" + sqlstr(row.Cells[4].Text) + "'", ref ds) > 0)
            {
                dznjbl = Basicfs.getdecimal(ds.Tables[0].Rows[0]["fee_znjbl"].ToString());
                if (ds.Tables[0].Rows[0]["fee_dotsize"].ToString() != "") sdotsize = ds.Tables[0].Rows[0]["fee_dotsize"].ToString();
            }
            AppStart.sysShowDialogBox = true;
            frmfeewinznj f = new frmfeewinznj();
            f.fee_dotsize = sdotsize;
            f.Text = "滞纳金-" + row.Cells[5].Text;
            f.t_znj_price.Text = dznjbl.ToString("0.0000");
            f.t_znj_feetotal.Text = row.Cells[13].Text;
            f.setdate_value(f.dateTimePicker1, DateTime.Now.ToString("yyyy-MM-dd"));
            f.setdate_value(f.t_znj_startdate, row.Cells[20].Text != "" ? row.Cells[20].Text : row.Cells[9].Text);
            // 日期框显示后才有文本,此时按比例和天数计算
            f.Shown += (s2, e2) => f.calznj();
            f.t_znjins.Text = row.Cells[17].Text;
            DialogResult dr = f.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;
            decimal dznj = f.customTabControl1.SelectedIndex == 1 ? Basicfs.getdecimal(f.t_znjins.Text) : Basicfs.getdecimal(f.t_znj_value.Text);
            row.Cells[17].Text = dznj.ToString("0.00");
            calrow(row);
            sumfee();
        }

        // 分期收款: 本次实缴一部分,其余缓交
        private void BN_ystz_feepart_Click(object sender, EventArgs e)
        {
            int n = getselrow();
            if (n < 0) return;
            Row row = table2.TableModel.Rows[n];
            AppStart.sysShowDialogBox = true;
            frmfeepartins f = new frmfeepartins();
            f.is_init = true;
            f.Text = "分期收款-" + row.Cells[5].Text;
            f.t_feetotal.Text = Basicfs.getdecimal(row.Cells[13].Text).ToString("0.00");
            decimal dhj = row.Cells[14].Text == "1" ? Basicfs.getdecimal(row.Cells[15].Text) : 0.00M;
            f.t_huanjiao.Text = dhj.ToString("0.00");
            f.t_shijiao.Text = (Basicfs.getdecimal(row.Cells[13].Text) - dhj).ToString("0.00");
            f.is_init = false;
            DialogResult dr = f.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;
            dhj = Basicfs.getdecimal(f.t_huanjiao.Text);
            if (dhj < 0.00M || dhj >= Basicfs.getdecimal(row.Cells[13].Text)) dhj = 0.00M;
            row.Cells[14].Text = dhj > 0.00M ? "1" : "0";
            row.Cells[15].Text = dhj.ToString("0.00");
            calrow(row);
            sumfee();
        }

        // 备注
        private void BN_ystz_feenote_Click(object sender, EventArgs e)
        {
            int n = getselrow();
            if (n < 0) return;
            Row row = table2.TableModel.Rows[n];
            string sv = row.Cells[19].Text;
            if (!inputvalue("备注-" + row.Cells[5].Text, "备注:", ref sv)) return;
            if (sv.Length > 50)
            {
                MessageBox.Show("备注不能超过50个字符!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            row.Cells[19].Text = sv;
        }

        // 编辑一条应收
        private void BN_ystz_modify_Click(object sender, EventArgs e)
        {
            int n = getselrow();
            if (n < 0) return;
            Row row = table2.TableModel.Rows[n];
            AppStart.sysShowDialogBox = true;
            frmysxg f = new frmysxg();
            f.user_id.Text = sDefaultUserId;
            f.fee_name.Text = row.Cells[5].Text;
            if (row.Cells[8].Text != "") f.start_time.Value = Basicfs.getdatetime(row.Cells[8].Text);
            if (row.Cells[9].Text != "") f.end_time.Value = Basicfs.getdatetime(row.Cells[9].Text);
            // 已录入的应收只能调整金额,起止日期不变
            f.start_time.Enabled = row.Cells[2].Text == "";
            f.end_time.Enabled = row.Cells[2].Text == "";
            f.fee_ys.Text = row.Cells[13].Text;
            f.fee_youhui.Text = row.Cells[16].Text;
            f.fee_znj.Text = row.Cells[17].Text;
            f.fee_bz.Text = row.Cells[19].Text;
            DialogResult dr = f.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;
            decimal dys = Basicfs.getdecimal(f.fee_ys.Text);
            decimal dyh = Basicfs.getdecimal(f.fee_youhui.Text);
            if (dyh > dys)
            {
                MessageBox.Show("优惠金额不能大于应收金额!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!checkyouhui(n, dyh)) return;
            if (row.Cells[2].Text == "")
            {
                row.Cells[8].Text = f.start_time.Value.ToString("yyyy-MM-dd");
                row.Cells[9].Text = f.end_time.Value.ToString("yyyy-MM-dd");
            }
            if (dys != Basicfs.getdecimal(row.Cells[13].Text))
            {
                // 应收金额改变后单价随之折算,数量与倍率不变
                decimal dnum = Basicfs.getdecimal(row.Cells[10].Text);
                decimal dbl = Basicfs.getdecimal(row.Cells[12].Text);
                if (dnum != 0.00M && dbl != 0.00M) row.Cells[11].Text = (dys / dnum / dbl).ToString("0.0000");
                row.Cells[14].Text = "0";
                row.Cells[15].Text = "0.00";
            }
            row.Cells[13].Text = dys.ToString("0.00");
            row.Cells[16].Text = dyh.ToString("0.00");
            row.Cells[17].Text = Basicfs.getdecimal(f.fee_znj.Text).ToString("0.00");
            row.Cells[19].Text = f.fee_bz.Text;
            calrow(row);
            sumfee();
        }

        private void cmi_ystz_feeyouhui_Click(object sender, EventArgs e) { BN_ystz_feeyouhui_Click(sender, e); }
        private void cmi_ystz_kz_Click(object sender, EventArgs e) { BN_ystz_kz_Click(sender, e); }
        private void cmi_ystz_pricetz_Click(object sender, EventArgs e) { BN_ystz_pricetz_Click(sender, e); }
        private void cmi_ystz_feeznj_Click(object sender, EventArgs e) { BN_ystz_feeznj_Click(sender, e); }
        private void cmi_ystz_feepart_Click(object sender, EventArgs e) { BN_ystz_feepart_Click(sender, e); }
        private void cmi_ystz_feenote_Click(object sender, EventArgs e) { BN_ystz_feenote_Click(sender, e); }
        private void cmi_ystz_modify_Click(object sender, EventArgs e) { BN_ystz_modify_Click(sender, e); }
        #endregion

        #region 添加费用
        // 添加临时费用(押金、普通费用中的非周期性项目),按项目单价收一份,金额可再编辑
        private void BN_yajin_add_Click(object sender, EventArgs e)
        {
            if (sDefaultUserId == "")
            {
                MessageBox.Show("请先选择房间!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            AppStart.sysShowDialogBox = true;
            frmfeewinaddyajin f = new frmfeewinaddyajin();
            DialogResult dr = f.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK || f.fee_no == "") return;
            DataSet ds = new DataSet();
            decimal dprice = 0.00M;
            if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_no='" + sqlstr(f.fee_no) + "'", ref ds) > 0)
                dprice = Basicfs.getdecimal(ds.Tables[0].Rows[0]["fee_price"].ToString());
            string sdate = DateTime.Now.ToString("yyyy-MM-dd");
            addrow(newfeerow(0, "", "添加", f.fee_no, f.fee_name, "0.00", "0.00", sdate, sdate, 1.00M, dprice, 1.00M,
                Math.Round(dprice, 2, MidpointRounding.AwayFromZero), 0.00M, 0.00M, "", ""));
        }

        private void cmi_yajin_add_Click(object sender, EventArgs e)
        {
            BN_yajin_add_Click(sender, e);
        }

        private void addrow(Row row)
        {
            table2.BeginUpdate();
            table2.TableModel.Rows.Add(row);
            table2.EndUpdate();
            commonclass.BuildRowIndex(table2);
            sumfee();
        }

        /// <summary>
        /// 增加应收明细(frmfeemxadd 经 frmMain.feewindowaddmx 调用): zqx 周期性费用按月数生成, lsx 临时性费用直接加入。返回加入行数
        /// </summary>
        public int addfeemxrows(feewindowaddmxconfig mxconfig)
        {
            if (sDefaultUserId == "" || !table2.Enabled) return 0;
            if (mxconfig.feelb == "lsx")
            {
                addrow(newfeerow(0, "", "添加", mxconfig.FEE_NO, mxconfig.FEE_NAME, "0.00", "0.00", mxconfig.FEE_DATE,
                    mxconfig.FEE_DATE_END, mxconfig.FEE_NUM, mxconfig.FEE_PRICE, 1.00M, mxconfig.FEE_TOTAL, 0.00M, 0.00M, mxconfig.FEE_NOTE, ""));
                return 1;
            }
            if (mxconfig.feelb != "zqx") return 0;
            DataSet dsu = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqlstr(sDefaultUserId) + "'", ref dsu) != 1) return 0;
            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_feermmx where user_id='" + sqlstr(sDefaultUserId) + "' and fee_no='" + sqlstr(mxconfig.query_FEE_NO) + "' and FEE_STYLE<>'01' and fstatus='1'", ref ds) != 1) return 0;
            roomitem rm = Dataapps.getroomitem(dsu.Tables[0].Rows[0]);
            rmfeeitem rfm = Dataapps.getrmfeeitem(ds.Tables[0].Rows[0]);
            rfm.FEE_KSDATE = mxconfig.query_START_TIME;
            int nmonths = Basicfs.getint(mxconfig.query_FEE_MONTHS);
            if (nmonths < 1) nmonths = 1;
            DateTime dstart = Basicfs.getdatetime(mxconfig.query_START_TIME);
            DateTime dend;
            switch (mxconfig.addzqxys_FEE_NUM_DW)
            {
                case "季度": dend = dstart.AddMonths(3 * nmonths).AddDays(-1); break;
                case "半年": dend = dstart.AddMonths(6 * nmonths).AddDays(-1); break;
                case "年": dend = dstart.AddMonths(12 * nmonths).AddDays(-1); break;
                case "日": dend = dstart.AddDays(nmonths - 1); break;
                default: dend = dstart.AddMonths(nmonths).AddDays(-1); break;
            }
            DataTable dtlist = feedtlist.Clone();
            DataTable dtmx = feedtmx.Clone();
            autocreatefeerecconfig config = new autocreatefeerecconfig();
            string sReadval = "0";
            Dataapps.sys_key_read("sysFeeshsfee", ref sReadval);
            config.sysFeeshsfee = sReadval;
            config.CORP_FEEDOTSIZE = commonclass.getdotsize(rfm.FEE_DOTSIZE);
            Dataapps.GET_FEEMX_ZQX_YS(config, rm, rfm, mxconfig.query_START_TIME, dend.ToString("yyyy-MM-dd"), ref dtlist, ref dtmx);
            int nadd = 0;
            DataTable dt = frmfeewindow_ysmxviewmode == "1" ? dtlist : dtmx;
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["FS_ID"].ToString() != "") continue;
                bool bhave = false;
                for (int i = 0; i < table2.TableModel.Rows.Count; i++)
                {
                    if (table2.TableModel.Rows[i].Cells[4].Text == dr["FEE_NO"].ToString() && table2.TableModel.Rows[i].Cells[8].Text == dr["START_TIME"].ToString())
                        bhave = true;
                }
                if (bhave) continue;
                table2.TableModel.Rows.Add(newfeerow(0, "", "添加", dr["FEE_NO"].ToString(), dr["FEE_NAME"].ToString(), "0.00", "0.00",
                    dr["START_TIME"].ToString(), dr["END_TIME"].ToString(), Basicfs.getdecimal(dr["FEE_NUM"].ToString()),
                    Basicfs.getdecimal(dr["FEE_PRICE"].ToString()), Basicfs.getdecimal(dr["FEE_BL"].ToString()),
                    Basicfs.getdecimal(dr["FEE_TOTAL"].ToString()), 0.00M, 0.00M, dr["FEE_NOTE"].ToString(), ""));
                nadd++;
            }
            commonclass.BuildRowIndex(table2);
            sumfee();
            return nadd;
        }
        #endregion

        #region 收款
        private void tsb_FeeApply_Click(object sender, EventArgs e)
        {
            if (sDefaultUserId == "")
            {
                MessageBox.Show("请先选择房间!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            int n = 0;
            for (int i = 0; i < table2.TableModel.Rows.Count; i++) if (table2.TableModel.Rows[i].Cells[1].Checked) n++;
            if (n < 1)
            {
                MessageBox.Show("请选择要收取的费用!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (t_payment.Text == "")
            {
                MessageBox.Show("请选择收款方式!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                t_payment.Focus();
                return;
            }
            decimal d_youhui = Basicfs.getdecimal(t_fee_youhui.Text);
            if (d_youhui > d_sysFeeyouhui)
            {
                MessageBox.Show("优惠金额" + d_youhui.ToString("0.00") + "元超过优惠额度" + d_sysFeeyouhui.ToString("0.00") + "元!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (t_fee_receieved.Text.Trim() == "")
            {
                MessageBox.Show("请输入交款金额!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                t_fee_receieved.Focus();
                return;
            }
            decimal d_receieved = Basicfs.getdecimal(t_fee_receieved.Text);
            decimal d_laster = d_receieved - Basicfs.getdecimal(t_fee_shishou.Text);
            if (d_laster < 0.00M)
            {
                MessageBox.Show("交款金额不足!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_fee_receieved.Focus();
                return;
            }
            t_fee_laster.Text = d_laster.ToString("0.00");
            // 启用预存时找零转入预收款
            decimal d_ysyc = cbx_sfeeyc.Checked ? d_laster : 0.00M;

            string stmp = "房间编号:" + sDefaultUserId + ",本次应收" + t_fee_yingshou.Text + "元";
            if (Basicfs.getdecimal(t_fee_znj.Text) > 0) stmp += ",滞纳金" + t_fee_znj.Text + "元";
            if (fee_huanjiao > 0) stmp += ",缓交" + fee_huanjiao.ToString("0.00") + "元";
            if (d_youhui > 0) stmp += ",优惠" + d_youhui.ToString("0.00") + "元";
            stmp += ",实收" + t_fee_shishou.Text + "元,交款" + d_receieved.ToString("0.00") + "元";
            if (d_laster > 0) stmp += (d_ysyc > 0 ? ",预存" : ",找零") + d_laster.ToString("0.00") + "元";
            stmp += ",确认保存!";
            if (MessageBox.Show(stmp, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
            AddFee_newver2016(Basicfs.getdecimal(t_fee_yingshou.Text), Basicfs.getdecimal(t_fee_lastzero.Text), d_youhui,
                Basicfs.getdecimal(t_fee_znj.Text), t_fee_note.Text, t_payment.Text, d_laster, 0.00M, d_ysyc);
        }

        private void t_fee_Totalps_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && tsb_FeeApply.Enabled) tsb_FeeApply_Click(null, null);
        }

        private void t_fee_receieved_TextChanged(object sender, EventArgs e)
        {
            lab_ysamount_change();
        }

        private void cbx_sfeeyc_CheckedChanged(object sender, EventArgs e)
        {
            lab_lasterdesp.Text = cbx_sfeeyc.Checked ? "预存金额:" : "找零金额:";
            if (is_init) return;
            AppStart.set_user_key(AppStart.sLoginId, "frmfeewindow_cbx_sfeeyc", cbx_sfeeyc.Checked ? "1" : "0");
        }

        // 金额输入: 只接受数字、小数点和退格,回车重算
        private bool moneykey(TextBoxX t, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                e.Handled = true;
                return true;
            }
            if (!(char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == (char)8)) e.Handled = true;
            if (e.KeyChar == '.' && t.Text.IndexOf('.') >= 0 && t.SelectionLength == 0) e.Handled = true;
            return false;
        }

        private void t_fee_youhui_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!moneykey(t_fee_youhui, e)) return;
            decimal d = Basicfs.getdecimal(t_fee_youhui.Text);
            if (d > d_sysFeeyouhui)
            {
                MessageBox.Show("优惠金额" + d.ToString("0.00") + "元超过优惠额度" + d_sysFeeyouhui.ToString("0.00") + "元!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sumfee();
                return;
            }
            t_fee_youhui.Text = d.ToString("0.00");
            calc();
            t_fee_receieved.Focus();
        }

        private void t_fee_znj_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!moneykey(t_fee_znj, e)) return;
            t_fee_znj.Text = Basicfs.getdecimal(t_fee_znj.Text).ToString("0.00");
            calc();
            t_fee_receieved.Focus();
        }

        // 以下为计算得出的金额,不接受输入
        private void t_fee_total_KeyPress(object sender, KeyPressEventArgs e) { e.Handled = true; }
        private void t_fee_shishou_KeyPress(object sender, KeyPressEventArgs e) { e.Handled = true; }
        private void t_fee_shishou_KeyPress_1(object sender, KeyPressEventArgs e) { e.Handled = true; }
        private void t_fee_thiszero_KeyPress_1(object sender, KeyPressEventArgs e) { e.Handled = true; }
        private void t_fee_zero_KeyPress(object sender, KeyPressEventArgs e) { e.Handled = true; }
        private void t_fee_LastZero_KeyPress(object sender, KeyPressEventArgs e) { e.Handled = true; }

        /// <summary>
        /// 发送收款确认短信: 按收款单据的实收金额,发往房间登记的手机号码(进入短信发送队列)
        /// </summary>
        private void sendsms(string suserid, string sfphid)
        {
            try
            {
                DataSet dsu = new DataSet();
                if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqlstr(suserid) + "'", ref dsu) != 1) return;
                string smobile = dsu.Tables[0].Rows[0]["user_mobile"].ToString().Trim();
                if (smobile == "")
                {
                    AddMsg("房间" + suserid + "未登记手机号码,收款确认短信未发送!");
                    return;
                }
                DataSet dsf = new DataSet();
                if (AppStart.DataResp.Readdata("select * from wg_feefph where fph_id='" + sqlstr(sfphid) + "'", ref dsf) != 1) return;
                string scontent = "尊敬的" + dsu.Tables[0].Rows[0]["user_name"].ToString() + ":您好!房间" + suserid + "本次缴费"
                    + Basicfs.getdecimal(dsf.Tables[0].Rows[0]["fee_total_ss"].ToString()).ToString("0.00") + "元已收到,收据号" + sfphid + ",谢谢!";
                if (frmcuifei_sendsms.addsms(smobile, scontent, suserid))
                {
                    AppStart.fsApp.start_check();
                    AddMsg("收款确认短信已提交!");
                }
                else
                {
                    AddMsg("收款确认短信提交失败!");
                }
            }
            catch (Exception ex)
            {
                AddMsg("收款确认短信提交失败!" + ex.Message);
            }
        }
        #endregion

        #region 其它
        // 补打最近一次收款的收据
        private void BN_print_Click(object sender, EventArgs e)
        {
            if (sDefautfph == "")
            {
                MessageBox.Show("没有可打印的收款单据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            PrintReport.PrintResp(sDefaultUserId, sDefautfph, true);
            this.Cursor = Cursors.Arrow;
        }

        // 收费参数设置
        private void BN_setup_Click(object sender, EventArgs e)
        {
            AppStart.sysShowDialogBox = true;
            frmfeewindowscs f = new frmfeewindowscs();
            DialogResult dr = f.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;
            AppStart.set_user_key(AppStart.sLoginId, "frmfeewindow_isprintfp", f.t_IsPrint.Text == "是" ? "1" : "0");
            AppStart.set_user_key(AppStart.sLoginId, "frmfeewindow_issendsms", f.t_Issendsms.Text == "是" ? "1" : "0");
            AppStart.set_user_key(AppStart.sLoginId, "frmfeewindow_ysmxviewmode", f.t_ysmxviewmode.SelectedIndex < 0 ? "0" : f.t_ysmxviewmode.SelectedIndex.ToString());
            AppStart.set_user_key(AppStart.sLoginId, "frmfeewindow_isviewcbqzs", f.t_isview_cbqzs.SelectedIndex < 0 ? "0" : f.t_isview_cbqzs.SelectedIndex.ToString());
            AppStart.set_user_key(AppStart.sLoginId, "frmfeewindow_ysmode", f.t_ysmode.SelectedIndex < 0 ? "0" : f.t_ysmode.SelectedIndex.ToString());
            string sysmode = frmfeewindow_ysmode;
            loadsetup();
            if (sysmode != frmfeewindow_ysmode) setendtime();
            if (sDefaultUserId != "" && table2.Enabled) ListFeeinfo_user(sDefaultUserId);
        }

        private void BN_Help_Click(object sender, EventArgs e)
        {
            AppStart.showhelp("客户缴费管理");
        }

        private void tsb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #endregion

        #region 组件生成代码

        /// <summary>
        /// 设计器支持需要的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFeeWindow));
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Close = new DevComponents.DotNetBar.ButtonItem();
            this.P_Main = new System.Windows.Forms.Panel();
            this.P_Find = new DevComponents.DotNetBar.PanelEx();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.BN_Find = new DevComponents.DotNetBar.ButtonX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.table1 = new XPTable.Models.Table();
            this.user_id_select = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.tree_room = new System.Windows.Forms.TreeView();
            this.tabItem2 = new DevComponents.DotNetBar.TabItem(this.components);
            this.groupPanel5 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.BN_freshysmx = new DevComponents.DotNetBar.ButtonItem();
            this.BN_clear = new DevComponents.DotNetBar.ButtonItem();
            this.BN_select = new DevComponents.DotNetBar.ButtonItem();
            this.BN_unselect = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_FeeApply = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ysdk_pk = new DevComponents.DotNetBar.ButtonItem();
            this.BN_yajin_add = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz_feeyouhui = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz_kz = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz_pricetz = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz_feeznj = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz_feepart = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz_feenote = new DevComponents.DotNetBar.ButtonItem();
            this.BN_ystz_modify = new DevComponents.DotNetBar.ButtonItem();
            this.BN_print = new DevComponents.DotNetBar.ButtonItem();
            this.BN_setup = new DevComponents.DotNetBar.ButtonItem();
            this.table2 = new XPTable.Models.Table();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmi_yajin_add = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmi_ystz_feeyouhui = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_ystz_kz = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_ystz_pricetz = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_ystz_feeznj = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_ystz_feepart = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_ystz_feenote = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_ystz_modify = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmi_Find = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_select = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_selectfeeno = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_unselect = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_unselectfeeno = new System.Windows.Forms.ToolStripMenuItem();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem(this.components);
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lab_ysamount = new System.Windows.Forms.Label();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.endtime_select = new System.Windows.Forms.DateTimePicker();
            this.cbx_sfeeyc = new System.Windows.Forms.CheckBox();
            this.t_fee_shishou = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_thiszero = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_znj = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.t_fee_yingshoutotal = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_youhui = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_laster = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lab_lasterdesp = new DevComponents.DotNetBar.LabelX();
            this.t_fee_lastzero = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.t_fee_receieved = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.t_payment = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.t_fee_yingshou = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.Lab_UserInfo = new DevComponents.DotNetBar.LabelX();
            this.sliderItem1 = new DevComponents.DotNetBar.SliderItem();
            this.collapsibleSplitter1 = new BrasaTro.CollapsibleSplitter();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.P_Main.SuspendLayout();
            this.P_Find.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.tabControlPanel2.SuspendLayout();
            this.groupPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).BeginInit();
            this.tabControl2.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.SuspendLayout();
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
            this.BN_Help,
            this.tsb_Close});
            this.bar3.Location = new System.Drawing.Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(1029, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 45;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // BN_Help
            // 
            this.BN_Help.BeginGroup = true;
            this.BN_Help.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Help.Image = global::BrasaTro.Properties.Resources.win_help;
            this.BN_Help.ImagePaddingHorizontal = 8;
            this.BN_Help.Name = "BN_Help";
            this.BN_Help.Text = "帮助";
            this.BN_Help.Click += new System.EventHandler(this.BN_Help_Click);
            // 
            // tsb_Close
            // 
            this.tsb_Close.BeginGroup = true;
            this.tsb_Close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Close.GlobalName = "bPrint";
            this.tsb_Close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.tsb_Close.ImagePaddingHorizontal = 8;
            this.tsb_Close.Name = "tsb_Close";
            this.tsb_Close.Text = "关闭";
            this.tsb_Close.Click += new System.EventHandler(this.tsb_Close_Click);
            // 
            // P_Main
            // 
            this.P_Main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.P_Main.Controls.Add(this.collapsibleSplitter1);
            this.P_Main.Controls.Add(this.groupPanel5);
            this.P_Main.Controls.Add(this.P_Find);
            this.P_Main.Location = new System.Drawing.Point(5, 30);
            this.P_Main.Name = "P_Main";
            this.P_Main.Size = new System.Drawing.Size(1023, 520);
            this.P_Main.TabIndex = 46;
            // 
            // P_Find
            // 
            this.P_Find.CanvasColor = System.Drawing.SystemColors.Control;
            this.P_Find.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.P_Find.Controls.Add(this.treeView1);
            this.P_Find.Controls.Add(this.labelX3);
            this.P_Find.Controls.Add(this.tabControl1);
            this.P_Find.Dock = System.Windows.Forms.DockStyle.Left;
            this.P_Find.Location = new System.Drawing.Point(0, 0);
            this.P_Find.Name = "P_Find";
            this.P_Find.Size = new System.Drawing.Size(207, 520);
            this.P_Find.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.P_Find.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.P_Find.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.P_Find.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.P_Find.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.P_Find.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.P_Find.Style.GradientAngle = 90;
            this.P_Find.TabIndex = 63;
            // 
            // treeView1
            // 
            this.treeView1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.treeView1.CheckBoxes = true;
            this.treeView1.Location = new System.Drawing.Point(7, 271);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(193, 243);
            this.treeView1.TabIndex = 111;
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            // 
            // labelX3
            // 
            this.labelX3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX3.Location = new System.Drawing.Point(7, 249);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(54, 16);
            this.labelX3.TabIndex = 110;
            this.labelX3.Text = "收费项目";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Location = new System.Drawing.Point(7, 5);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(193, 238);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
            this.tabControl1.TabIndex = 111;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem2);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.BN_Find);
            this.tabControlPanel1.Controls.Add(this.labelX24);
            this.tabControlPanel1.Controls.Add(this.labelX1);
            this.tabControlPanel1.Controls.Add(this.table1);
            this.tabControlPanel1.Controls.Add(this.user_id_select);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(193, 213);
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // BN_Find
            // 
            this.BN_Find.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find.Location = new System.Drawing.Point(162, 10);
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Size = new System.Drawing.Size(25, 22);
            this.BN_Find.TabIndex = 93;
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
            // 
            // labelX24
            // 
            this.labelX24.BackColor = System.Drawing.Color.Transparent;
            this.labelX24.Location = new System.Drawing.Point(6, 11);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(48, 20);
            this.labelX24.TabIndex = 92;
            this.labelX24.Text = "关键字:";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX1.Location = new System.Drawing.Point(6, 43);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(54, 16);
            this.labelX1.TabIndex = 78;
            this.labelX1.Text = "选择客户";
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.table1.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table1.Location = new System.Drawing.Point(5, 65);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(182, 142);
            this.table1.TabIndex = 6;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            // 
            // 
            // 
            this.user_id_select.Border.Class = "TextBoxBorder";
            this.user_id_select.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.user_id_select.Location = new System.Drawing.Point(60, 10);
            this.user_id_select.Name = "user_id_select";
            this.user_id_select.Size = new System.Drawing.Size(96, 22);
            this.user_id_select.TabIndex = 86;
            this.user_id_select.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.user_id_select.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_select_KeyDown);
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "房间查询";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.labelX7);
            this.tabControlPanel2.Controls.Add(this.tree_room);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(193, 213);
            // 
            // 
            // 
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 2;
            this.tabControlPanel2.TabItem = this.tabItem2;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.ForeColor = System.Drawing.Color.Blue;
            this.labelX7.Location = new System.Drawing.Point(4, 5);
            this.labelX7.Name = "labelX7";
            this.labelX7.SingleLineColor = System.Drawing.Color.Blue;
            this.labelX7.Size = new System.Drawing.Size(156, 16);
            this.labelX7.TabIndex = 52;
            this.labelX7.Text = "点击楼宇展开显示房间";
            // 
            // tree_room
            // 
            this.tree_room.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tree_room.Location = new System.Drawing.Point(4, 26);
            this.tree_room.Name = "tree_room";
            this.tree_room.Size = new System.Drawing.Size(185, 182);
            this.tree_room.TabIndex = 0;
            this.tree_room.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_room_AfterSelect);
            // 
            // tabItem2
            // 
            this.tabItem2.AttachedControl = this.tabControlPanel2;
            this.tabItem2.Name = "tabItem2";
            this.tabItem2.Text = "房间导航";
            // 
            // groupPanel5
            // 
            this.groupPanel5.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel5.Controls.Add(this.tabControl2);
            this.groupPanel5.Controls.Add(this.groupPanel3);
            this.groupPanel5.Controls.Add(this.Lab_UserInfo);
            this.groupPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel5.Location = new System.Drawing.Point(207, 0);
            this.groupPanel5.Name = "groupPanel5";
            this.groupPanel5.Size = new System.Drawing.Size(816, 520);
            // 
            // 
            // 
            this.groupPanel5.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel5.Style.BackColorGradientAngle = 90;
            this.groupPanel5.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel5.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderBottomWidth = 1;
            this.groupPanel5.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel5.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderLeftWidth = 1;
            this.groupPanel5.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderRightWidth = 1;
            this.groupPanel5.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel5.Style.BorderTopWidth = 1;
            this.groupPanel5.Style.CornerDiameter = 4;
            this.groupPanel5.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel5.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel5.TabIndex = 62;
            this.groupPanel5.DrawTitleBox = false;
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.tabControl2.CanReorderTabs = true;
            this.tabControl2.Controls.Add(this.tabControlPanel3);
            this.tabControl2.Location = new System.Drawing.Point(12, 197);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl2.SelectedTabIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(796, 316);
            this.tabControl2.Style = DevComponents.DotNetBar.eTabStripStyle.Office2007Dock;
            this.tabControl2.TabIndex = 135;
            this.tabControl2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl2.Tabs.Add(this.tabItem3);
            this.tabControl2.Text = "tabControl2";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.bar1);
            this.tabControlPanel3.Controls.Add(this.table2);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(796, 291);
            // 
            // 
            // 
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 2;
            this.tabControlPanel3.TabItem = this.tabItem3;
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
            this.bar1.AccessibleName = "DotNetBar Bar";
            this.bar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.DockLine = 1;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar1.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_freshysmx,
            this.BN_clear,
            this.BN_select,
            this.BN_unselect,
            this.tsb_FeeApply,
            this.BN_ysdk_pk,
            this.BN_yajin_add,
            this.BN_ystz,
            this.BN_print,
            this.BN_setup});
            this.bar1.Location = new System.Drawing.Point(1, 1);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(794, 27);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar1.TabIndex = 45;
            this.bar1.TabStop = false;
            this.bar1.Text = "工具栏";
            // 
            // BN_freshysmx
            // 
            this.BN_freshysmx.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_freshysmx.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_freshysmx.ImagePaddingHorizontal = 8;
            this.BN_freshysmx.Name = "BN_freshysmx";
            this.BN_freshysmx.Text = "刷新";
            this.BN_freshysmx.Click += new System.EventHandler(this.BN_freshysmx_Click);
            // 
            // BN_clear
            // 
            this.BN_clear.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_clear.Image = global::BrasaTro.Properties.Resources.trash_16;
            this.BN_clear.ImagePaddingHorizontal = 8;
            this.BN_clear.Name = "BN_clear";
            this.BN_clear.Text = "清空";
            this.BN_clear.Click += new System.EventHandler(this.BN_clear_Click);
            // 
            // BN_select
            // 
            this.BN_select.BeginGroup = true;
            this.BN_select.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_select.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_select.ImagePaddingHorizontal = 8;
            this.BN_select.Name = "BN_select";
            this.BN_select.Text = "全选";
            this.BN_select.Click += new System.EventHandler(this.BN_select_Click);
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
            // tsb_FeeApply
            // 
            this.tsb_FeeApply.BeginGroup = true;
            this.tsb_FeeApply.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_FeeApply.Enabled = false;
            this.tsb_FeeApply.GlobalName = "bForward";
            this.tsb_FeeApply.Image = global::BrasaTro.Properties.Resources.wgfee;
            this.tsb_FeeApply.ImagePaddingHorizontal = 8;
            this.tsb_FeeApply.Name = "tsb_FeeApply";
            this.tsb_FeeApply.Text = "费用收取";
            this.tsb_FeeApply.Click += new System.EventHandler(this.tsb_FeeApply_Click);
            // 
            // BN_ysdk_pk
            // 
            this.BN_ysdk_pk.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_ysdk_pk.Image = global::BrasaTro.Properties.Resources.wgfee;
            this.BN_ysdk_pk.ImagePaddingHorizontal = 8;
            this.BN_ysdk_pk.Name = "BN_ysdk_pk";
            this.BN_ysdk_pk.Text = "预收抵扣";
            this.BN_ysdk_pk.Click += new System.EventHandler(this.BN_ysdk_pk_Click);
            // 
            // BN_yajin_add
            // 
            this.BN_yajin_add.BeginGroup = true;
            this.BN_yajin_add.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_yajin_add.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.BN_yajin_add.ImagePaddingHorizontal = 8;
            this.BN_yajin_add.Name = "BN_yajin_add";
            this.BN_yajin_add.Text = "添加费用";
            this.BN_yajin_add.Click += new System.EventHandler(this.BN_yajin_add_Click);
            // 
            // BN_ystz
            // 
            this.BN_ystz.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_ystz.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.BN_ystz.ImagePaddingHorizontal = 8;
            this.BN_ystz.Name = "BN_ystz";
            this.BN_ystz.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_ystz_feeyouhui,
            this.BN_ystz_kz,
            this.BN_ystz_pricetz,
            this.BN_ystz_feeznj,
            this.BN_ystz_feepart,
            this.BN_ystz_feenote,
            this.BN_ystz_modify});
            this.BN_ystz.Text = "应收调整";
            // 
            // BN_ystz_feeyouhui
            // 
            this.BN_ystz_feeyouhui.ImagePaddingHorizontal = 8;
            this.BN_ystz_feeyouhui.Name = "BN_ystz_feeyouhui";
            this.BN_ystz_feeyouhui.Text = "优惠";
            this.BN_ystz_feeyouhui.Click += new System.EventHandler(this.BN_ystz_feeyouhui_Click);
            // 
            // BN_ystz_kz
            // 
            this.BN_ystz_kz.ImagePaddingHorizontal = 8;
            this.BN_ystz_kz.Name = "BN_ystz_kz";
            this.BN_ystz_kz.Text = "折扣";
            this.BN_ystz_kz.Click += new System.EventHandler(this.BN_ystz_kz_Click);
            // 
            // BN_ystz_pricetz
            // 
            this.BN_ystz_pricetz.ImagePaddingHorizontal = 8;
            this.BN_ystz_pricetz.Name = "BN_ystz_pricetz";
            this.BN_ystz_pricetz.Text = "调价";
            this.BN_ystz_pricetz.Click += new System.EventHandler(this.BN_ystz_pricetz_Click);
            // 
            // BN_ystz_feeznj
            // 
            this.BN_ystz_feeznj.ImagePaddingHorizontal = 8;
            this.BN_ystz_feeznj.Name = "BN_ystz_feeznj";
            this.BN_ystz_feeznj.Text = "滞纳金";
            this.BN_ystz_feeznj.Click += new System.EventHandler(this.BN_ystz_feeznj_Click);
            // 
            // BN_ystz_feepart
            // 
            this.BN_ystz_feepart.ImagePaddingHorizontal = 8;
            this.BN_ystz_feepart.Name = "BN_ystz_feepart";
            this.BN_ystz_feepart.Text = "分期收款";
            this.BN_ystz_feepart.Click += new System.EventHandler(this.BN_ystz_feepart_Click);
            // 
            // BN_ystz_feenote
            // 
            this.BN_ystz_feenote.ImagePaddingHorizontal = 8;
            this.BN_ystz_feenote.Name = "BN_ystz_feenote";
            this.BN_ystz_feenote.Text = "备注";
            this.BN_ystz_feenote.Click += new System.EventHandler(this.BN_ystz_feenote_Click);
            // 
            // BN_ystz_modify
            // 
            this.BN_ystz_modify.ImagePaddingHorizontal = 8;
            this.BN_ystz_modify.Name = "BN_ystz_modify";
            this.BN_ystz_modify.Text = "编辑";
            this.BN_ystz_modify.Click += new System.EventHandler(this.BN_ystz_modify_Click);
            // 
            // BN_print
            // 
            this.BN_print.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_print.Image = global::BrasaTro.Properties.Resources.rec_print2;
            this.BN_print.ImagePaddingHorizontal = 8;
            this.BN_print.Name = "BN_print";
            this.BN_print.Text = "打印";
            this.BN_print.Click += new System.EventHandler(this.BN_print_Click);
            // 
            // BN_setup
            // 
            this.BN_setup.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_setup.Image = global::BrasaTro.Properties.Resources.sys_useradvance;
            this.BN_setup.ImagePaddingHorizontal = 8;
            this.BN_setup.Name = "BN_setup";
            this.BN_setup.Text = "设置";
            this.BN_setup.Click += new System.EventHandler(this.BN_setup_Click);
            // 
            // table2
            // 
            this.table2.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.table2.ContextMenuStrip = this.contextMenuStrip1;
            this.table2.GridLines = XPTable.Models.GridLines.Both;
            this.table2.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
            this.table2.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.table2.Location = new System.Drawing.Point(5, 33);
            this.table2.Name = "table2";
            this.table2.Size = new System.Drawing.Size(786, 252);
            this.table2.TabIndex = 9;
            this.table2.Text = "table2";
            this.table2.CellCheckChanged += new XPTable.Events.CellCheckBoxEventHandler(this.table2_CellCheckChanged);
            this.table2.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table2_SelectionChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmi_yajin_add,
            this.toolStripMenuItem2,
            this.cmi_ystz_feeyouhui,
            this.cmi_ystz_kz,
            this.cmi_ystz_pricetz,
            this.cmi_ystz_feeznj,
            this.cmi_ystz_feepart,
            this.cmi_ystz_feenote,
            this.cmi_ystz_modify,
            this.toolStripMenuItem1,
            this.cmi_Find,
            this.cmi_select,
            this.cmi_selectfeeno,
            this.cmi_unselect,
            this.cmi_unselectfeeno});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 302);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cmi_yajin_add
            // 
            this.cmi_yajin_add.Image = global::BrasaTro.Properties.Resources.rec_add;
            this.cmi_yajin_add.Name = "cmi_yajin_add";
            this.cmi_yajin_add.Size = new System.Drawing.Size(124, 22);
            this.cmi_yajin_add.Text = "添加费用";
            this.cmi_yajin_add.Click += new System.EventHandler(this.cmi_yajin_add_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(121, 6);
            // 
            // cmi_ystz_feeyouhui
            // 
            this.cmi_ystz_feeyouhui.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.cmi_ystz_feeyouhui.Name = "cmi_ystz_feeyouhui";
            this.cmi_ystz_feeyouhui.Size = new System.Drawing.Size(124, 22);
            this.cmi_ystz_feeyouhui.Text = "优惠";
            this.cmi_ystz_feeyouhui.Click += new System.EventHandler(this.cmi_ystz_feeyouhui_Click);
            // 
            // cmi_ystz_kz
            // 
            this.cmi_ystz_kz.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.cmi_ystz_kz.Name = "cmi_ystz_kz";
            this.cmi_ystz_kz.Size = new System.Drawing.Size(124, 22);
            this.cmi_ystz_kz.Text = "折扣";
            this.cmi_ystz_kz.Click += new System.EventHandler(this.cmi_ystz_kz_Click);
            // 
            // cmi_ystz_pricetz
            // 
            this.cmi_ystz_pricetz.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.cmi_ystz_pricetz.Name = "cmi_ystz_pricetz";
            this.cmi_ystz_pricetz.Size = new System.Drawing.Size(124, 22);
            this.cmi_ystz_pricetz.Text = "调价";
            this.cmi_ystz_pricetz.Click += new System.EventHandler(this.cmi_ystz_pricetz_Click);
            // 
            // cmi_ystz_feeznj
            // 
            this.cmi_ystz_feeznj.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.cmi_ystz_feeznj.Name = "cmi_ystz_feeznj";
            this.cmi_ystz_feeznj.Size = new System.Drawing.Size(124, 22);
            this.cmi_ystz_feeznj.Text = "滞纳金";
            this.cmi_ystz_feeznj.Click += new System.EventHandler(this.cmi_ystz_feeznj_Click);
            // 
            // cmi_ystz_feepart
            // 
            this.cmi_ystz_feepart.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.cmi_ystz_feepart.Name = "cmi_ystz_feepart";
            this.cmi_ystz_feepart.Size = new System.Drawing.Size(124, 22);
            this.cmi_ystz_feepart.Text = "分期收款";
            this.cmi_ystz_feepart.Click += new System.EventHandler(this.cmi_ystz_feepart_Click);
            // 
            // cmi_ystz_feenote
            // 
            this.cmi_ystz_feenote.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.cmi_ystz_feenote.Name = "cmi_ystz_feenote";
            this.cmi_ystz_feenote.Size = new System.Drawing.Size(124, 22);
            this.cmi_ystz_feenote.Text = "备注";
            this.cmi_ystz_feenote.Click += new System.EventHandler(this.cmi_ystz_feenote_Click);
            // 
            // cmi_ystz_modify
            // 
            this.cmi_ystz_modify.Image = global::BrasaTro.Properties.Resources.rec_modify;
            this.cmi_ystz_modify.Name = "cmi_ystz_modify";
            this.cmi_ystz_modify.Size = new System.Drawing.Size(124, 22);
            this.cmi_ystz_modify.Text = "编辑";
            this.cmi_ystz_modify.Click += new System.EventHandler(this.cmi_ystz_modify_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(121, 6);
            // 
            // cmi_Find
            // 
            this.cmi_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.cmi_Find.Name = "cmi_Find";
            this.cmi_Find.Size = new System.Drawing.Size(124, 22);
            this.cmi_Find.Text = "刷新所有";
            this.cmi_Find.Click += new System.EventHandler(this.cmi_Find_Click);
            // 
            // cmi_select
            // 
            this.cmi_select.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.cmi_select.Name = "cmi_select";
            this.cmi_select.Size = new System.Drawing.Size(124, 22);
            this.cmi_select.Text = "全选所有";
            this.cmi_select.Click += new System.EventHandler(this.cmi_select_Click);
            // 
            // cmi_selectfeeno
            // 
            this.cmi_selectfeeno.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.cmi_selectfeeno.Name = "cmi_selectfeeno";
            this.cmi_selectfeeno.Size = new System.Drawing.Size(124, 22);
            this.cmi_selectfeeno.Text = "全选此类";
            this.cmi_selectfeeno.Click += new System.EventHandler(this.cmi_selectfeeno_Click);
            // 
            // cmi_unselect
            // 
            this.cmi_unselect.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.cmi_unselect.Name = "cmi_unselect";
            this.cmi_unselect.Size = new System.Drawing.Size(124, 22);
            this.cmi_unselect.Text = "反选所有";
            this.cmi_unselect.Click += new System.EventHandler(this.cmi_unselect_Click);
            // 
            // cmi_unselectfeeno
            // 
            this.cmi_unselectfeeno.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.cmi_unselectfeeno.Name = "cmi_unselectfeeno";
            this.cmi_unselectfeeno.Size = new System.Drawing.Size(124, 22);
            this.cmi_unselectfeeno.Text = "反选此类";
            this.cmi_unselectfeeno.Click += new System.EventHandler(this.cmi_unselectfeeno_Click);
            // 
            // tabItem3
            // 
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Name = "tabItem3";
            this.tabItem3.Text = "应收明细";
            // 
            // groupPanel3
            // 
            this.groupPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel3.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.lab_ysamount);
            this.groupPanel3.Controls.Add(this.labelX18);
            this.groupPanel3.Controls.Add(this.endtime_select);
            this.groupPanel3.Controls.Add(this.cbx_sfeeyc);
            this.groupPanel3.Controls.Add(this.labelX9);
            this.groupPanel3.Controls.Add(this.t_fee_shishou);
            this.groupPanel3.Controls.Add(this.labelX4);
            this.groupPanel3.Controls.Add(this.t_fee_thiszero);
            this.groupPanel3.Controls.Add(this.labelX13);
            this.groupPanel3.Controls.Add(this.t_fee_znj);
            this.groupPanel3.Controls.Add(this.t_fee_yingshoutotal);
            this.groupPanel3.Controls.Add(this.labelX12);
            this.groupPanel3.Controls.Add(this.labelX5);
            this.groupPanel3.Controls.Add(this.t_fee_note);
            this.groupPanel3.Controls.Add(this.labelX16);
            this.groupPanel3.Controls.Add(this.t_fee_youhui);
            this.groupPanel3.Controls.Add(this.labelX8);
            this.groupPanel3.Controls.Add(this.t_fee_laster);
            this.groupPanel3.Controls.Add(this.lab_lasterdesp);
            this.groupPanel3.Controls.Add(this.t_fee_lastzero);
            this.groupPanel3.Controls.Add(this.labelX2);
            this.groupPanel3.Controls.Add(this.t_fee_receieved);
            this.groupPanel3.Controls.Add(this.labelX17);
            this.groupPanel3.Controls.Add(this.t_payment);
            this.groupPanel3.Controls.Add(this.t_fee_yingshou);
            this.groupPanel3.Controls.Add(this.labelX11);
            this.groupPanel3.Controls.Add(this.labelX14);
            this.groupPanel3.DrawTitleBox = false;
            this.groupPanel3.Location = new System.Drawing.Point(12, 40);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(796, 151);
            // 
            // 
            // 
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.TabIndex = 64;
            // 
            // lab_ysamount
            // 
            this.lab_ysamount.AutoSize = true;
            this.lab_ysamount.BackColor = System.Drawing.Color.Transparent;
            this.lab_ysamount.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ysamount.ForeColor = System.Drawing.Color.Red;
            this.lab_ysamount.Location = new System.Drawing.Point(279, 8);
            this.lab_ysamount.Name = "lab_ysamount";
            this.lab_ysamount.Size = new System.Drawing.Size(44, 16);
            this.lab_ysamount.TabIndex = 140;
            this.lab_ysamount.Text = "0.00";
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(197, 8);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(76, 20);
            this.labelX9.TabIndex = 139;
            this.labelX9.Text = "预收款余额:";
            this.labelX9.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(9, 8);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(60, 20);
            this.labelX18.TabIndex = 137;
            this.labelX18.Text = "截止日期:";
            this.labelX18.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // endtime_select
            // 
            this.endtime_select.Checked = false;
            this.endtime_select.CustomFormat = "yyyy-MM-dd";
            this.endtime_select.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.endtime_select.Location = new System.Drawing.Point(73, 6);
            this.endtime_select.Name = "endtime_select";
            this.endtime_select.ShowCheckBox = true;
            this.endtime_select.Size = new System.Drawing.Size(118, 21);
            this.endtime_select.TabIndex = 138;
            // 
            // cbx_sfeeyc
            // 
            this.cbx_sfeeyc.AutoSize = true;
            this.cbx_sfeeyc.Location = new System.Drawing.Point(195, 114);
            this.cbx_sfeeyc.Name = "cbx_sfeeyc";
            this.cbx_sfeeyc.Size = new System.Drawing.Size(72, 16);
            this.cbx_sfeeyc.TabIndex = 136;
            this.cbx_sfeeyc.Text = "启用预存";
            this.cbx_sfeeyc.UseVisualStyleBackColor = true;
            this.cbx_sfeeyc.CheckedChanged += new System.EventHandler(this.cbx_sfeeyc_CheckedChanged);
            // 
            // 
            // 
            this.t_fee_shishou.Border.Class = "TextBoxBorder";
            this.t_fee_shishou.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.t_fee_shishou.ForeColor = System.Drawing.Color.Blue;
            this.t_fee_shishou.Location = new System.Drawing.Point(74, 69);
            this.t_fee_shishou.MaxLength = 20;
            this.t_fee_shishou.Name = "t_fee_shishou";
            this.t_fee_shishou.Size = new System.Drawing.Size(117, 30);
            this.t_fee_shishou.TabIndex = 134;
            this.t_fee_shishou.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_shishou.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_shishou_KeyPress_1);
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(9, 77);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(61, 15);
            this.labelX4.TabIndex = 135;
            this.labelX4.Text = "本次实收:";
            // 
            // 
            // 
            this.t_fee_thiszero.Border.Class = "TextBoxBorder";
            this.t_fee_thiszero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_fee_thiszero.ForeColor = System.Drawing.Color.Red;
            this.t_fee_thiszero.Location = new System.Drawing.Point(719, 36);
            this.t_fee_thiszero.MaxLength = 20;
            this.t_fee_thiszero.Name = "t_fee_thiszero";
            this.t_fee_thiszero.Size = new System.Drawing.Size(56, 25);
            this.t_fee_thiszero.TabIndex = 131;
            this.t_fee_thiszero.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_thiszero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_thiszero_KeyPress_1);
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(656, 41);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(60, 15);
            this.labelX13.TabIndex = 132;
            this.labelX13.Text = "本次结余:";
            // 
            // 
            // 
            this.t_fee_znj.Border.Class = "TextBoxBorder";
            this.t_fee_znj.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.t_fee_znj.ForeColor = System.Drawing.Color.Black;
            this.t_fee_znj.Location = new System.Drawing.Point(449, 36);
            this.t_fee_znj.MaxLength = 20;
            this.t_fee_znj.Name = "t_fee_znj";
            this.t_fee_znj.Size = new System.Drawing.Size(56, 25);
            this.t_fee_znj.TabIndex = 130;
            this.t_fee_znj.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_znj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_znj_KeyPress);
            // 
            // 
            // 
            this.t_fee_yingshoutotal.Border.Class = "TextBoxBorder";
            this.t_fee_yingshoutotal.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_fee_yingshoutotal.ForeColor = System.Drawing.Color.Red;
            this.t_fee_yingshoutotal.Location = new System.Drawing.Point(572, 36);
            this.t_fee_yingshoutotal.MaxLength = 20;
            this.t_fee_yingshoutotal.Name = "t_fee_yingshoutotal";
            this.t_fee_yingshoutotal.Size = new System.Drawing.Size(79, 25);
            this.t_fee_yingshoutotal.TabIndex = 128;
            this.t_fee_yingshoutotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_yingshoutotal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_shishou_KeyPress);
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(510, 41);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(60, 15);
            this.labelX12.TabIndex = 129;
            this.labelX12.Text = "应收合计:";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(396, 41);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(50, 15);
            this.labelX5.TabIndex = 127;
            this.labelX5.Text = "滞纳金:";
            // 
            // 
            // 
            this.t_fee_note.Border.Class = "TextBoxBorder";
            this.t_fee_note.Enabled = false;
            this.t_fee_note.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_fee_note.ForeColor = System.Drawing.Color.Black;
            this.t_fee_note.Location = new System.Drawing.Point(441, 69);
            this.t_fee_note.MaxLength = 20;
            this.t_fee_note.Name = "t_fee_note";
            this.t_fee_note.Size = new System.Drawing.Size(210, 30);
            this.t_fee_note.TabIndex = 78;
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(377, 77);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(61, 15);
            this.labelX16.TabIndex = 77;
            this.labelX16.Text = "收款备注:";
            // 
            // 
            // 
            this.t_fee_youhui.Border.Class = "TextBoxBorder";
            this.t_fee_youhui.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.t_fee_youhui.ForeColor = System.Drawing.Color.Black;
            this.t_fee_youhui.Location = new System.Drawing.Point(336, 36);
            this.t_fee_youhui.MaxLength = 20;
            this.t_fee_youhui.Name = "t_fee_youhui";
            this.t_fee_youhui.Size = new System.Drawing.Size(56, 25);
            this.t_fee_youhui.TabIndex = 75;
            this.t_fee_youhui.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_youhui.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_youhui_KeyPress);
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(270, 41);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(60, 15);
            this.labelX8.TabIndex = 76;
            this.labelX8.Text = "优惠金额:";
            // 
            // 
            // 
            this.t_fee_laster.Border.Class = "TextBoxBorder";
            this.t_fee_laster.Enabled = false;
            this.t_fee_laster.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_fee_laster.ForeColor = System.Drawing.Color.Red;
            this.t_fee_laster.Location = new System.Drawing.Point(341, 108);
            this.t_fee_laster.MaxLength = 20;
            this.t_fee_laster.Name = "t_fee_laster";
            this.t_fee_laster.Size = new System.Drawing.Size(111, 30);
            this.t_fee_laster.TabIndex = 69;
            this.t_fee_laster.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_laster.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_zero_KeyPress);
            // 
            // lab_lasterdesp
            // 
            this.lab_lasterdesp.BackColor = System.Drawing.Color.Transparent;
            this.lab_lasterdesp.Location = new System.Drawing.Point(274, 117);
            this.lab_lasterdesp.Name = "lab_lasterdesp";
            this.lab_lasterdesp.Size = new System.Drawing.Size(61, 15);
            this.lab_lasterdesp.TabIndex = 58;
            this.lab_lasterdesp.Text = "找零金额:";
            // 
            // 
            // 
            this.t_fee_lastzero.Border.Class = "TextBoxBorder";
            this.t_fee_lastzero.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.t_fee_lastzero.ForeColor = System.Drawing.Color.Black;
            this.t_fee_lastzero.Location = new System.Drawing.Point(73, 36);
            this.t_fee_lastzero.Name = "t_fee_lastzero";
            this.t_fee_lastzero.Size = new System.Drawing.Size(56, 25);
            this.t_fee_lastzero.TabIndex = 69;
            this.t_fee_lastzero.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_lastzero.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_LastZero_KeyPress);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(195, 77);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(61, 15);
            this.labelX2.TabIndex = 68;
            this.labelX2.Text = "收款方式:";
            // 
            // 
            // 
            this.t_fee_receieved.Border.Class = "TextBoxBorder";
            this.t_fee_receieved.Enabled = false;
            this.t_fee_receieved.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.t_fee_receieved.ForeColor = System.Drawing.Color.Red;
            this.t_fee_receieved.Location = new System.Drawing.Point(74, 108);
            this.t_fee_receieved.MaxLength = 20;
            this.t_fee_receieved.Name = "t_fee_receieved";
            this.t_fee_receieved.Size = new System.Drawing.Size(117, 30);
            this.t_fee_receieved.TabIndex = 7;
            this.t_fee_receieved.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_receieved.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_fee_Totalps_KeyDown);
            this.t_fee_receieved.TextChanged += new System.EventHandler(this.t_fee_receieved_TextChanged);
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(9, 117);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(61, 15);
            this.labelX17.TabIndex = 50;
            this.labelX17.Text = "交款金额:";
            // 
            // 
            // 
            this.t_payment.DisplayMember = "Text";
            this.t_payment.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_payment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_payment.Enabled = false;
            this.t_payment.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.t_payment.FormattingEnabled = true;
            this.t_payment.ItemHeight = 22;
            this.t_payment.Location = new System.Drawing.Point(262, 71);
            this.t_payment.Name = "t_payment";
            this.t_payment.Size = new System.Drawing.Size(111, 28);
            this.t_payment.TabIndex = 67;
            // 
            // 
            // 
            this.t_fee_yingshou.Border.Class = "TextBoxBorder";
            this.t_fee_yingshou.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.t_fee_yingshou.ForeColor = System.Drawing.Color.Black;
            this.t_fee_yingshou.Location = new System.Drawing.Point(197, 36);
            this.t_fee_yingshou.Name = "t_fee_yingshou";
            this.t_fee_yingshou.Size = new System.Drawing.Size(70, 25);
            this.t_fee_yingshou.TabIndex = 67;
            this.t_fee_yingshou.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.t_fee_yingshou.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.t_fee_total_KeyPress);
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(9, 41);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(60, 15);
            this.labelX11.TabIndex = 48;
            this.labelX11.Text = "上次结余:";
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.Location = new System.Drawing.Point(132, 41);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(60, 15);
            this.labelX14.TabIndex = 50;
            this.labelX14.Text = "应收金额:";
            // 
            // Lab_UserInfo
            // 
            this.Lab_UserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_UserInfo.BackColor = System.Drawing.Color.Transparent;
            this.Lab_UserInfo.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lab_UserInfo.ForeColor = System.Drawing.Color.OrangeRed;
            this.Lab_UserInfo.Location = new System.Drawing.Point(12, 6);
            this.Lab_UserInfo.Name = "Lab_UserInfo";
            this.Lab_UserInfo.SingleLineColor = System.Drawing.Color.Transparent;
            this.Lab_UserInfo.Size = new System.Drawing.Size(625, 28);
            this.Lab_UserInfo.TabIndex = 63;
            this.Lab_UserInfo.Text = "房间编号:未选择";
            // 
            // sliderItem1
            // 
            this.sliderItem1.Name = "sliderItem1";
            this.sliderItem1.Text = "sliderItem1";
            this.sliderItem1.Value = 0;
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.P_Find;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(207, 0);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 520);
            this.collapsibleSplitter1.TabIndex = 64;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = BrasaTro.VisualStyles.DoubleDots;
            // 
            // frmFeeWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1029, 556);
            this.Controls.Add(this.P_Main);
            this.Controls.Add(this.bar3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmFeeWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "客户缴费管理";
            this.Load += new System.EventHandler(this.frmFeeWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.P_Main.ResumeLayout(false);
            this.P_Find.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.tabControlPanel2.ResumeLayout(false);
            this.groupPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl2)).EndInit();
            this.tabControl2.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.ResumeLayout(false);

        }




        #endregion


    }
}
