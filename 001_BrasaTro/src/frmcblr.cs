/*
 * Drives meter-reading entry for rooms in three tabs: one room at a time, batch import of filled
 * reading sheets, and a query of past readings with a totals row. In single entry, a room id and
 * meter class go to getuser, which gathers the room, its charge setting, the meter and the
 * previous record into the shared feeRec. calinputdata and BN_lslr_Click then derive the closing
 * reading or the usage, price it and hand it to Dataapps.ProcFeeRecs. The batch tab exports a
 * sheet of rooms with their last readings and reads a filled copy back through one of three
 * readers into table3. BN_cbd_save_Click then saves each row on its own. dtcbhis is a scratch
 * table shared by the history view and the query, table2 keeps a totals row that the sort handlers
 * remove and restore, and is_init stops the settings handlers from storing values while
 * frmcblr_Load restores them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using org.in2bits.MyXls;
using System.Data.OleDb;

namespace BrasaTro
{
    /// <summary>
    /// 抄表录入类
    /// </summary>
    public partial class frmcblr : DevComponents.DotNetBar.Office2007Form
    {

        /// <summary>
        /// Scratch rows for table1's recent history and table2's query results. load_cbrec and
        /// BN_cbcx_Click each clear it before refilling, so its contents belong to whichever ran
        /// last. Its columns come from init_dtcbhis, which must run before either method fills it.
        /// </summary>
        DataTable dtcbhis = new DataTable();
        /// <summary>
        /// True only while frmcblr_Load restores the saved choices. The mode and checkbox change
        /// handlers return early while it is set, so restoring a value does not write that same
        /// value straight back to the user's stored keys.
        /// </summary>
        bool is_init = false;
        /// <summary>
        /// Record for the room on screen. getuser replaces it with a fresh instance and fills the
        /// room, charge and meter data, calinputdata updates its readings as the operator types,
        /// and BN_lslr_Click completes it and saves it.
        /// </summary>
        FeeRec feeRec = new FeeRec();
        /// <summary>
        /// Whether the current room's charge setting uses tiered pricing. getuser sets it and
        /// BN_lslr_Click reads it to choose between the flat total and the tiered total.
        /// </summary>
        bool is_step_fee = false;
        /// <summary>
        /// Tier rows that getuser loads for a tiered charge setting; BN_lslr_Click passes them to
        /// Basicfs.get_steptotal when the manual entry is saved.
        /// </summary>
        DataSet dsstep = new DataSet();

        /// <summary>
        /// Rounding setting handed to commonclass.getFeeTranlate. getuser and each batch row
        /// overwrite it with the fee_dotsize of the charge setting being used, so it always holds
        /// the setting read last.
        /// </summary>
        string swork_feedotsize = "分";

        /// <summary>
        /// Id of the room that follows the current one in its building, found by getuser. After a
        /// successful save BN_lslr_Click either loads that room or pre-fills its id; an empty value
        /// means no later room was found.
        /// </summary>
        string next_user_id = "";

        /// <summary>
        /// Totals row for table2, built by rebuildrows_hz and appended by addrows_hz. The same
        /// instance is removed before each sort and appended again afterwards.
        /// </summary>
        XPTable.Models.Row RwAdd_hz = null;
        /// <summary>
        /// 类初始构造
        /// </summary>
        public frmcblr()
        {
            // Creates the designer controls, which every later step in this constructor relies on.
            InitializeComponent();
            // Sizes the form to the working area of the screen it is on; frmcblr_Load maximizes it
            // afterwards.
            this.Width = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
            this.Height = System.Windows.Forms.Screen.GetWorkingArea(this).Height;

            //初始化数据
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            //获取表类
            t_ps_classid.Items.Clear();
            // The blank first entry lets the class box be empty. t_userid_KeyDown and the other
            // load paths refuse to go on while it is.
            t_ps_classid.Items.Add("");
            DataSet ds = new DataSet();
            // Readdata returns the row count, and that count bounds both fill loops below. Only
            // active meter classes (ml_status '1') are listed.
            int n = AppStart.DataResp.Readdata("select * from wg_meterlx where ml_status='1'", ref ds);
            if (n > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    t_ps_classid.Items.Add(ds.Tables[0].Rows[i]["ml_id"].ToString());
                }
                // Index 1 is the first real class after the blank entry, so the entry screen opens
                // with a usable class whenever at least one exists.
                t_ps_classid.SelectedIndex = 1;
            }
            //初始化模式
            cblr_mode.Items.Add("按用量");
            // Index 0 means the typed value is the usage and index 1 means it is the closing
            // reading. calinputdata, BN_lslr_Click and the load handler branch on SelectedIndex,
            // not on the text, so this order must stay.
            cblr_mode.Items.Add("按止数");

            //初始化表计类别
            query_classid.Items.Clear();
            // The leading entry at index 0 stands for every class; getfilterstring adds no class
            // condition while it is selected.
            query_classid.Items.Add("全部");
            if (n > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    query_classid.Items.Add(ds.Tables[0].Rows[i]["ml_id"].ToString());
                }
            }
            // The query starts with every class selected.
            query_classid.SelectedIndex = 0;

            //初始化布局
            P_work.Location = new Point((tabPage1.Size.Width - P_work.Size.Width) / 2, (tabPage1.Size.Height - P_work.Size.Height) / 2);
            // The column models of the three grids must exist before any handler builds rows,
            // because each row's cells are matched to these columns by position.
            InitDataGridView_cbrec();
            InitDataGridView_cbrec_cx();
            InitDataGridView_cbd();

            //初始化用户信息
            Lab_userinfo.Text = "";
            // Clears the captions set in the designer so no stale reading shows before a room is
            // loaded.
            lab_readstart.Text = "";
            lab_username.Text = "";
            lab_readthis.Text = "";
            // The several-meters notice stays hidden; no code in this class shows it again.
            Lab_tip.Visible = false;
            // Adds the columns of dtcbhis. It runs once here; a second call would throw, because
            // DataTable rejects a column name that already exists.
            init_dtcbhis();
            //初始化查询条件
            String dt1=DateTime.Now.ToString("yyyy-MM");
            // Builds the first day of the current month from the 'yyyy-MM' text, so the default
            // query range runs from that day up to now.
            query_timestart.Value = new DateTime(int.Parse(dt1.Substring(0,4)),int.Parse(dt1.Substring(5,2)),1);
            query_timeend.Value = DateTime.Now;
           
            // Fills the operator filter of the query tab.
            ListLogins();
            // Sets the main window's status text to the idle message.
            AddMsg("Ready");
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static string sqlsafe(string s)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example a'b becomes a''b. A null input becomes an empty string, so callers never
            // append the word null.
            return s == null ? "" : s.Replace("'", "''");
        }

        /// <summary>
        /// 收费员
        /// </summary>
        private void ListLogins()
        {
            query_slogin.Items.Clear();
            // The blank first item means no operator filter, because getfilterstring adds the
            // create_man condition only for non-empty text.
            query_slogin.Items.Add("");
	        DataSet ds=new DataSet();
            // Operators are listed in user_id order.
            int n = AppStart.DataResp.Readdata("select * from sysuser order by user_id",ref ds);
            // With no users found, only the blank item remains in the list.
            if (n < 1) return;
            for (int i = 0; i < n; i++)
            {
                query_slogin.Items.Add(ds.Tables[0].Rows[i]["user_id"].ToString());
            }
        }
        /// <summary>
        /// 初始化抄表历史表
        /// </summary>
        private void init_dtcbhis()
        {
            // Column names and types match the fields that load_cbrec and BN_cbcx_Click copy in.
            // The three readings are decimals, and the grid builders parse them back when they
            // create cells.
            dtcbhis.Columns.Add("user_id", typeof(string));
            dtcbhis.Columns.Add("ml_id", typeof(string));
            dtcbhis.Columns.Add("ps_id", typeof(string));
            dtcbhis.Columns.Add("rec_status", typeof(string));
            dtcbhis.Columns.Add("last_num", typeof(decimal));
            dtcbhis.Columns.Add("this_num", typeof(decimal));
            dtcbhis.Columns.Add("fee_num", typeof(decimal));
            dtcbhis.Columns.Add("create_time", typeof(string));
            dtcbhis.Columns.Add("create_man", typeof(string));
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmcblr_Load(object sender, EventArgs e)
        {
            // Maximizing here fires tabPage1_SizeChanged, which centres the entry panel again.
            this.WindowState = FormWindowState.Maximized;
            // Raised before any restored value is assigned, so the SelectedIndexChanged and
            // CheckedChanged handlers skip storing it back.
            is_init = true;
            // Holds '1' when passed by reference to get_user_key; the text it holds after the call
            // selects the entry mode.
            String sresult="1";
            AppStart.get_user_key(AppStart.sLoginId, "frmcblr_cblrmode", ref sresult);
            try
            {
                // A value that does not parse, or an index outside the two modes, lands in the
                // empty catch and leaves the designer's captions as they were.
                cblr_mode.SelectedIndex = int.Parse(sresult);
                if (cblr_mode.SelectedIndex == 0)
                {
                    // In usage mode the input box takes the usage and the result label shows the
                    // closing reading. Reading mode swaps both captions and the save button's
                    // text.
                    label6.Text = "用量";
                    label7.Text = "止数";
                    BN_lslr.Text = "保存用量";
                }
                else
                {
                    label6.Text = "止数";
                    label7.Text = "用量";
                    BN_lslr.Text = "保存止数";
                }
            }
            catch { }

            // Reset to '0' before each lookup, so one key's value does not carry over into the
            // next one.
            sresult="0";
            AppStart.get_user_key(AppStart.sLoginId, "frmcblr_cbxnextuser", ref sresult);
            // Only the exact text '1' turns the option on; any other text leaves it off.
            if (sresult == "1")
            {
                cbx_nextuser.Checked = true;
            }
            else
            {
                cbx_nextuser.Checked = false;
            }

            sresult="0";
            AppStart.get_user_key(AppStart.sLoginId, "frmcblr_cbxnosrvnocb", ref sresult);
            if (sresult == "1")
            {
                cbx_nosrvnocb.Checked = true;
            }
            else
            {
                cbx_nosrvnocb.Checked = false;
            }
            // Cleared last, so changes the user makes from now on are stored again.
            is_init = false;
        }
      
        /// <summary>
        /// 布局大小变化事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabPage1_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the entry panel centred in its tab; the constructor runs the same formula
            // once. For a 917 by 523 tab and the 889 by 475 panel it gives (14, 24).
            P_work.Location = new Point((tabPage1.Size.Width - P_work.Size.Width) / 2, (tabPage1.Size.Height - P_work.Size.Height) / 2);
        }
        /// <summary>
        /// 关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_close2_Click(object sender, EventArgs e)
        {
            // Closing the form raises FormClosing, which resets the status text.
            this.Close();
        }

        private void frmcblr_Activated(object sender, EventArgs e)
        {
            // Puts the cursor in the room box each time the form becomes active, so typing a room
            // id and pressing Enter starts a lookup at once.
            t_userid.Focus();
        }
        /// <summary>
        /// 显示等待画面
        /// </summary>
        /// <param name="isvisible"></param>
        private void showwait(bool isvisible)
        {
            // Shows or hides the spinning indicator beside the date box while a room is being
            // loaded.
            loadingCircle1.Visible = isvisible;
        }
        private void InitDataGridView_cbrec()
        {
            
            // Ten columns whose order must match the cells load_cbrec adds to each row. The
            // room-id column width is read from a stored setting, with 100 as the default.
            table1.BeginUpdate();
            table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]{
                    commonclass.getTextcolumn("序号",40,1,false,true,false,"",0),
                    commonclass.getTextcolumn("房间编号",AppStart.getwidthconfig("frmuser_userid_colwidth",100),1,false,true,true,"user_id",1),
                    commonclass.getTextcolumn("表类",100,1,false,false,true,"ml_id",2),
                    commonclass.getTextcolumn("表号",100,1,false,false,true,"ps_id",2),
                    commonclass.getTextcolumn("收费状态",80,1,false,true,true,"rec_status",3),
                    commonclass.getNumbercolumn("起数",70,1,false,true,true,"last_num",4),
                    commonclass.getNumbercolumn("止数",70,1,false,true,true,"this_num",5),
                    commonclass.getNumbercolumn("用量",70,1,false,true,true,"fee_num",6),
                    commonclass.getTextcolumn("抄表日期",160,1,false,true,true,"create_time",7),
                    commonclass.getTextcolumn("抄表人员",80,1,false,false,true,"create_man",8)
            });
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            // Starts with an empty model so later ResetTable calls and model replacement have
            // something to work on.
            table1.TableModel = new XPTable.Models.TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }
        /// <summary>
        /// 显示工作信息
        /// </summary>
        /// <param name="sMsg"></param>
        private void AddMsg(string sMsg)
        {
            // Status text goes to the main application window's message area, not to a control on
            // this form.
            AppStart.fsApp.ShowMsg(sMsg);

        }
        /// <summary>
        /// 短暂等待
        /// </summary>
        public void WaitMsg()
        {
            // Shows the wait cursor, then keeps pumping window messages with 50 ms sleeps until
            // the Milliseconds part of the elapsed time passes 300. This gives the status text and
            // spinner set just before a chance to paint before the blocking database reads.
            this.Cursor = Cursors.WaitCursor;
            DateTime dtstart = DateTime.Now;
            while (true)
            {
                Application.DoEvents();
                if ((DateTime.Now - dtstart).Milliseconds > 300) break;
                System.Threading.Thread.Sleep(50);
            }
        }
        /// <summary>
        /// 获取用户信息
        /// </summary>
        /// <param name="suser_id"></param>
        /// <param name="sclass_id"></param>
        /// <param name="s_errmsg"></param>
        /// <param name="snextuserid"></param>
        /// <returns></returns>
        private bool getuser(string suser_id,string sclass_id, ref string s_errmsg, ref string snextuserid)
        {
            // Starts from a fresh record on each call, so nothing from the previous room carries
            // over. It returns false with the reason in s_errmsg at the first failed check. On
            // success it has set feeRec, is_step_fee, dsstep, swork_feedotsize and snextuserid.
            feeRec = new FeeRec();
            //获取房间信息
            DataSet ds = new DataSet();
            // Exactly one room row within the user's allowed cities must match; no row and
            // duplicate rows both fail with the same message.
            if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqlsafe(suser_id) + "' and city_id in(" + AppStart.access_valid_cities + ") ", ref ds) != 1)
            {
                s_errmsg = "房间不存在或不属于管辖范围,请检查!";
                return false;
            }
            // The city, building and list position are kept to find the next room at the end.
            string city_id = ds.Tables[0].Rows[0]["city_id"].ToString();
            string build_id = ds.Tables[0].Rows[0]["build_id"].ToString();
            string user_listid = ds.Tables[0].Rows[0]["user_listid"].ToString();
            feeRec.user_id = t_userid.Text;
            feeRec.ml_id = t_ps_classid.Text;
            feeRec.wglx_id = ds.Tables[0].Rows[0]["wglx_id"].ToString();
            string srvid = ds.Tables[0].Rows[0]["RM_SRVID"].ToString();
            string sstartdate = ds.Tables[0].Rows[0]["fee_ksdate"].ToString();

            // An RM_SRVID of '0' means the room has no billed party, and such a room cannot be
            // read.
            if (srvid == "0")
            {
                s_errmsg = "房间无收费对象,请在【客户资料】->【客户管理】设置收费对象为业主或租户并填写客户名称后,再操作!";
                return false;
            }
            feeRec.user_name = ds.Tables[0].Rows[0]["user_name"].ToString();

            //获取房间所进行的费用设置
            DataSet ds_fr = new DataSet();
            // The room's charge setting for this meter class must be unique; the count then
            // chooses between the not-found message and the duplicate message.
            int n_fr = AppStart.DataResp.Readdata("select * from wg_feermmx where user_id='" + sqlsafe(feeRec.user_id) + "' and ml_id='" + sqlsafe(sclass_id) + "'", ref ds_fr);
            if (n_fr != 1)
            {
                if (n_fr == 0)
                {
                    s_errmsg = sclass_id + "对应的房间收费设置不存在,请在【客户资料】->【房间收费设置】添加收费项目后,再操作!";
                    return false;
                }
                else
                {
                    s_errmsg = sclass_id + "对应的房间收费设置对应表型" + sclass_id + "出现重复,请在【客户资料】->【房间收费设置】调整收费项目设置后,再操作!";
                    return false;
                }
            }
            // For a tiered setting the tier table is reloaded into dsstep, which is reset first so
            // rows from an earlier room do not remain.
            if (ds_fr.Tables[0].Rows[0]["wfs_stepstatus"].ToString() == "1")
            {
                dsstep.Reset();
                // A tiered setting with no tier rows fails the lookup, so a saved reading is never
                // priced without tiers.
                if (AppStart.DataResp.Readdata("select * from wg_stepsz where fee_no='" + sqlsafe(ds_fr.Tables[0].Rows[0]["fee_no"].ToString()) + "'", ref dsstep) < 1)
                {
                    s_errmsg = sclass_id + "阶梯计费表不存在,请在【基础设置】->【收费设置】设置阶梯计费后再操作!";
                    return false;
                }
                is_step_fee = true;
            }
            feeRec.fee_no = ds_fr.Tables[0].Rows[0]["fee_no"].ToString();
            feeRec.fee_name = ds_fr.Tables[0].Rows[0]["fee_name"].ToString();
            // An empty or non-numeric price makes decimal.Parse throw out of getuser.
            feeRec.fee_price = decimal.Parse(ds_fr.Tables[0].Rows[0]["fee_price"].ToString());
            feeRec.fee_type = ds_fr.Tables[0].Rows[0]["fee_type"].ToString();
            feeRec.fee_style = ds_fr.Tables[0].Rows[0]["fee_style"].ToString();
            // The rounding setting of this charge replaces whatever the previous room or batch row
            // left.
            swork_feedotsize = ds_fr.Tables[0].Rows[0]["fee_dotsize"].ToString();
            string swfs_stepstatus = ds_fr.Tables[0].Rows[0]["wfs_stepstatus"].ToString();
            // Clears the flag left by an earlier tiered room when this setting is flat.
            if (swfs_stepstatus != "1") is_step_fee = false;

            //获取房间表计信息
            decimal last_read = new decimal(0, 0, 0, false, 2);
            DataSet ds_p = new DataSet();
            // The meter row supplies the meter id, the multiplier ps_bl and the stored reading
            // ps_read, which is the first candidate for the opening reading.
            int n_p = AppStart.DataResp.Readdata("select * from wg_pubset where user_id='" + sqlsafe(suser_id) + "' and ps_classid='" + sqlsafe(sclass_id) + "'", ref ds_p);
            if (n_p != 1)
            {
                if (n_p == 0)
                {
                    s_errmsg = sclass_id + "表计不存在,请在【客户资料】->【房间收费设置】调整收费项目设置后,再操作!";
                    return false;
                }
                else if (n_p > 1)
                {
                    s_errmsg = sclass_id + "表计存在多个,请在【客户资料】->【表计管理】删除多余表计档案后,再操作!";
                    return false;
                }
            }
            else
            {
                feeRec.ps_id = ds_p.Tables[0].Rows[0]["ps_id"].ToString();
                feeRec.fee_bl = decimal.Parse(ds_p.Tables[0].Rows[0]["ps_bl"].ToString());
                last_read = decimal.Parse(ds_p.Tables[0].Rows[0]["ps_read"].ToString());
            }
            feeRec.last_num = last_read;

            //获取上期信息
            decimal last_this = new decimal(0, 0, 0, false, 2);
            string last_enddate = "";
            DataSet ds_zqhis = new DataSet();
            // The latest saved record for this charge is the one with the highest fs_id, looked up
            // first in the current records and, only if none is found, in the history table. Its
            // end_time and closing reading are kept.
            if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs where user_id='" + sqlsafe(suser_id) + "' and fee_no='" + sqlsafe(feeRec.fee_no) + "' order by fs_id desc", ref ds_zqhis) == 1)
            {
                last_enddate = ds_zqhis.Tables[0].Rows[0]["end_time"].ToString();
                last_this = decimal.Parse(ds_zqhis.Tables[0].Rows[0]["this_num"].ToString());
            }
            //获取上期信息（历史）
            else
            {
                ds_zqhis.Reset();
                if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs_his where user_id='" + sqlsafe(suser_id) + "' and fee_no='" + sqlsafe(feeRec.fee_no) + "' order by fs_id desc", ref ds_zqhis) == 1)
                {
                    last_enddate = ds_zqhis.Tables[0].Rows[0]["end_time"].ToString();
                    last_this = decimal.Parse(ds_zqhis.Tables[0].Rows[0]["this_num"].ToString());
                }
            }
            // The opening reading is the larger of the meter's stored reading and the last
            // record's closing reading; for example, a stored 100.00 and a last closing 120.00
            // give 120.00.
            if (last_this > feeRec.last_num) feeRec.last_num = last_this;

            // Start date: if only one of the room's billing start date and the last record's end
            // date is present, that one is used. If both are present, the later one wins. If
            // neither is present, it stays empty.
            if (sstartdate == "")
            {
                if (last_enddate == "")
                {
                    feeRec.start_time = "";
                }
                else
                {
                    feeRec.start_time = last_enddate;
                }
            }
            else
            {
                if (last_enddate == "")
                {
                    feeRec.start_time = sstartdate;
                }
                else
                {
                   
                    if (Basicfs.getdatetime(sstartdate) > Basicfs.getdatetime(last_enddate))
                    {
                        feeRec.start_time = sstartdate;
                    }
                    else
                    {
                        feeRec.start_time = last_enddate;
                    }
                }
            }

            // The default end date is today; BN_lslr_Click replaces it with the date picker value
            // before saving.
            feeRec.end_time = DateTime.Now.ToString("yyyy-MM-dd");

           //下一户

            snextuserid =getnextuserid(city_id,build_id,user_listid);
            return true;
        }

        /// <summary>
        /// Finds the room with the smallest list id above the current one in the same city and
        /// building, with list ids compared as quoted SQL values. It returns that room's user_id,
        /// or an empty string when there is none.
        /// </summary>
        string getnextuserid(string city_id,string build_id,string user_listid)
        {
            DataSet ds = new DataSet();
            // With the no-billed-party option checked, rooms whose RM_SRVID is '0' are passed
            // over, so auto-advance moves past rooms that getuser would reject.
            if (!cbx_nosrvnocb.Checked)
            {
                if (AppStart.DataResp.Readdata("select top 1 * from wg_userinit where city_id='" + sqlsafe(city_id) + "' and build_id='" + sqlsafe(build_id) + "' and user_listid > '" + sqlsafe(user_listid) + "' order by user_listid asc", ref ds) == 1)
                {
                    return ds.Tables[0].Rows[0]["user_id"].ToString();
                }
                else
                {
                    return "";
                }
            }
            else
            {
                if (AppStart.DataResp.Readdata("select top 1 * from wg_userinit where city_id='" + sqlsafe(city_id) + "' and build_id='" + sqlsafe(build_id) + "' and user_listid > '" + sqlsafe(user_listid) + "' and RM_SRVID<>'0' order by user_listid asc", ref ds) == 1)
                {
                    return ds.Tables[0].Rows[0]["user_id"].ToString();
                }
                else
                {
                    return "";
                }
            }
        }


        /// <summary>
        /// Only Enter starts a lookup. BN_seluserid_Click, BN_confirm_Click and the auto-advance in
        /// BN_lslr_Click run the same check, load and fill sequence.
        /// </summary>
        private void t_userid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            // Both a room id and a meter class are needed before any database work.
            if (t_userid.Text == "")
            {
                MessageBox.Show("请输入房间编号!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
                t_userid.Focus();
            }
            else if (t_ps_classid.Text == "")
            {
                MessageBox.Show("请选择表类别!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_ps_classid.Focus();
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                // The room box is disabled while loading and enabled again on both outcomes.
                t_userid.Enabled = false;
                lab_username.Text = "";
                lab_readstart.Text = "";
                // Clearing t_feenum fires TextChanged; calinputdata then sees empty text and
                // blanks the result label.
                t_feenum.Text = "";
                lab_readthis.Text = "";
                lab_readstart.Enabled = false;
                showwait(true);
                AddMsg("载入表计信息,请稍候...");
                WaitMsg();
                string s_errmsg = "";
                // Reset before the call, so a failed lookup does not keep the next room of an
                // earlier one.
                next_user_id = "";
                if (getuser(t_userid.Text,t_ps_classid.Text, ref s_errmsg,ref next_user_id))
                {

                    // lab_readstart is an editable text box once enabled, so the operator can
                    // correct the opening reading. calinputdata and BN_lslr_Click read the value
                    // back from this box, so the text shown is what gets used.
                    lab_readstart.Text = feeRec.last_num.ToString("0.00");
                    lab_username.Text = feeRec.user_name;
                    t_feenum.Enabled = true;
                    lab_readstart.Enabled = true;
                    t_feenum.Focus();
                    // Shows up to ten recent readings for this room and meter in table1.
                    load_cbrec(t_userid.Text, feeRec.fee_no, feeRec.ps_id);
                    AddMsg("Ready");
                    showwait(false);
                    t_userid.Enabled = true;
                    this.Cursor = Cursors.Arrow;
                }
                else
                {
                    AddMsg("Ready");
                    showwait(false);
                    this.Cursor = Cursors.Arrow;
                    t_userid.Enabled = true;
                    t_userid.Focus();
                    // The error box appears after the controls are restored, so the form is usable
                    // once it is closed.
                    MessageBox.Show(s_errmsg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
        }

        private void t_feenum_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the input box recalculates without saving; saving needs the button.
            if (e.KeyCode != Keys.Return) return;
            calinputdata();
        }
        /// <summary>
        /// 计算录入数据
        /// </summary>
        private void calinputdata()
        {
            // Empty input blanks the result and returns focus to the box.
            if (t_feenum.Text == "")
            {
                lab_readthis.Text = "";
                t_feenum.Focus();
            }
            else
            {
                try
                {
                    // Parsed first only to validate. Usage must be positive, and a closing reading
                    // must be above the opening reading in lab_readstart. A value that fails
                    // either rule blanks the result and returns without computing.
                    decimal num = decimal.Parse(t_feenum.Text);
                    if (cblr_mode.SelectedIndex == 0)
                    {
                        if (num <= new decimal(0, 0, 0, false, 2))
                        {
                            t_feenum.Focus();
                            lab_readthis.Text = "";
                            return;
                        }
                    }
                    else
                    {
                        // In reading mode a value that is too small also disables the save button.
                        // When lab_readstart is empty or not a number, this parse throws and lands
                        // in the catch below.
                        if (num <= decimal.Parse(lab_readstart.Text))
                        {
                            BN_lslr.Enabled = false;
                            lab_readthis.Text = "";
                            t_feenum.Focus();
                            return;
                        }
                    }
                }
                catch
                {
                    // Any parse failure blanks the result and shows the error box for the current
                    // mode.
                    lab_readthis.Text = "";
                    if (cblr_mode.SelectedIndex == 0)
                    {
                        MessageBox.Show("用量输入错误,请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("止数输入错误,请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    t_feenum.Focus();
                    return;
                }

                //重新赋值
                feeRec.last_num = Basicfs.getdecimal(lab_readstart.Text);
                // Usage mode adds the usage to the opening reading, so 120.00 + 15 gives a closing
                // reading of 135.00 in lab_readthis. Reading mode subtracts instead, so 135 -
                // 120.00 gives a usage of 15.00.
                if (cblr_mode.SelectedIndex == 0)
                {
                    feeRec.fee_num = Basicfs.getdecimal(t_feenum.Text);
                    feeRec.this_num = feeRec.last_num + feeRec.fee_num;
                    lab_readthis.Text = feeRec.this_num.ToString("0.00");
                }
                else
                {
                    feeRec.this_num = Basicfs.getdecimal(t_feenum.Text);
                    feeRec.fee_num = Basicfs.getdecimal(t_feenum.Text) - feeRec.last_num;
                    lab_readthis.Text = feeRec.fee_num.ToString("0.00");
                }
                // Save is offered only after a valid calculation.
                BN_lslr.Enabled = true;
            }
        }
        /// <summary>
        /// Repeats calinputdata's checks with explicit messages, asks for confirmation, recomputes
        /// the readings from the boxes, prices them and saves them through Dataapps.ProcFeeRecs.
        /// </summary>
        private void BN_lslr_Click(object sender, EventArgs e)
        {
            if (t_feenum.Text == "")
            {
                t_feenum.Focus();
            }
            else
            {
                decimal num;
                try
                {
                   // A parse failure is caught below and reported with the message for the current
                   // mode.
                   num = decimal.Parse(t_feenum.Text);
                   if (cblr_mode.SelectedIndex == 0)
                   {
                       if (num <= new decimal(0, 0, 0, false, 2))
                       {
                           MessageBox.Show("用量应大于0,请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                           t_feenum.Focus();
                           return;
                       }
                   }
                   else
                   {
                       if (num <= decimal.Parse(lab_readstart.Text))
                       {
                           MessageBox.Show("止数应大于起数,请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                           t_feenum.Focus();
                           return;
                       }
                   }
                }
                catch
                {
                    if (cblr_mode.SelectedIndex == 0)
                    {
                        MessageBox.Show("用量输入错误,请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show("止数输入错误,请重新输入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    t_feenum.Focus();
                    return;
                }
                // Cancelling leaves every field as it was.
                if (MessageBox.Show("确认保存本次抄表信息吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) return;
                
                // Disabled before saving, so a second click cannot submit the same reading again
                // while the save runs.
                BN_lslr.Enabled = false;
                t_feenum.Enabled = false;
                //重新赋值
                feeRec.last_num = Basicfs.getdecimal(lab_readstart.Text);
                // Recomputed from the boxes rather than taken from the last calinputdata result,
                // because lab_readstart has no change handler and may have been edited since.
                if (cblr_mode.SelectedIndex == 0)
                {
                    feeRec.fee_num = Basicfs.getdecimal(t_feenum.Text);
                    feeRec.this_num = feeRec.last_num + feeRec.fee_num;
                }
                else
                {
                    feeRec.this_num = Basicfs.getdecimal(t_feenum.Text);
                    feeRec.fee_num = Basicfs.getdecimal(t_feenum.Text) - feeRec.last_num;
                } 
                if (!is_step_fee)
                {
                    // Flat pricing multiplies usage by unit price and meter multiplier, then
                    // rounds half away from zero to cents. For example, 15 × 3.20 × 1 gives 48.00,
                    // and 7 × 0.555 × 1 gives 3.885, which becomes 3.89.
                    feeRec.fee_total = decimal.Round(feeRec.fee_num * feeRec.fee_price * feeRec.fee_bl, 2, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Tiered pricing passes the usage scaled by the multiplier to
                    // Basicfs.get_steptotal with the tiers in dsstep. The unit price is recorded
                    // as zero, since no single price applies.
                    feeRec.fee_total = Basicfs.get_steptotal(feeRec.fee_num * feeRec.fee_bl, dsstep);
                    feeRec.fee_price = new decimal(0, 0, 0, false, 2);
                }

                // The total then goes through getFeeTranlate with the rounding setting of the
                // room's charge definition.
                feeRec.fee_total = commonclass.getFeeTranlate(swork_feedotsize, feeRec.fee_total);
                // The end date comes from the date picker, replacing the today value that getuser
                // set.
                feeRec.end_time = dateTimePicker1.Value.ToString("yyyy-MM-dd");
                feeRec.change_status = "0";
                feeRec.create_man = AppStart.sLoginId;
                feeRec.create_time = Basicfs.GetTimeString();
                feeRec.fee_zllater = new decimal(0, 0, 0, false, 2);
                // Fixed values mark the record as new, entered by hand, unchanged, and created by
                // the logged-in user at the current time.
                feeRec.rec_status = "1";
                feeRec.fee_type = "普通费用";
                feeRec.fee_ishand = "1";
                string s_errmsg = "";
                // ProcFeeRecs takes the record by reference and reports failure text through
                // s_errmsg.
                if (!Dataapps.ProcFeeRecs(ref feeRec, ref s_errmsg))
                {
                    MessageBox.Show("添加失败!" + s_errmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // After a successful save the entry fields are cleared.
                    lab_username.Text = "";
                    lab_readstart.Text = "";
                    t_feenum.Text = "";
                    lab_readthis.Text = "";
                    lab_readthis.Enabled = false;
                    // With auto-advance on, the next room found by getuser is loaded at once, with
                    // the same sequence as t_userid_KeyDown. Without it, the next room id is only
                    // placed in the box, and pressing Enter loads it.
                    if (cbx_nextuser.Checked)
                    {
                        // An empty next id means the saved room was the last one in its building.
                        if (next_user_id == "")
                        {
                            t_userid.Text = "";
                            t_userid.Focus();
                            MessageBox.Show("已到所在楼宇的最后一户!", "提示", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            t_userid.Text = next_user_id;
                            t_userid.Enabled = false;
                            this.Cursor = Cursors.WaitCursor;
                            showwait(true);
                            lab_username.Text = "";
                            lab_readstart.Text = "";
                            t_feenum.Text = "";
                            lab_readthis.Text = "";
                            AddMsg("载入表计信息,请稍候...");
                            WaitMsg();
                            s_errmsg = "";
                            // Reset before loading, so that afterwards it holds the room after the
                            // one now being loaded.
                            next_user_id = "";
                            if (getuser(t_userid.Text, t_ps_classid.Text, ref s_errmsg, ref next_user_id))
                            {

                                lab_readstart.Text = feeRec.last_num.ToString("0.00");
                                lab_username.Text = feeRec.user_name;
                                t_feenum.Enabled = true;
                                t_feenum.Focus();
                                load_cbrec(t_userid.Text, feeRec.fee_no, feeRec.ps_id);
                                AddMsg("Ready");
                                showwait(false);
                                t_userid.Enabled = true;
                                this.Cursor = Cursors.Arrow;
                            }
                            else
                            {
                                AddMsg("Ready");
                                showwait(false);
                                this.Cursor = Cursors.Arrow;
                                t_userid.Enabled = true;
                                t_userid.Focus();
                                MessageBox.Show(s_errmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    else
                    {
                        // Pre-fills the next room's id without loading it; an empty id clears the
                        // box instead.
                        if (next_user_id != "")
                        {
                            t_userid.Text = next_user_id;
                            t_userid.Enabled = true;
                            t_userid.Focus();
                        }
                        else
                        {
                            t_userid.Text = "";
                            t_userid.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 读取抄表记录
        /// </summary>
        /// <param name="s_user_id"></param>
        /// <param name="s_fee_no"></param>
        /// <param name="s_ps_id"></param>
        private void load_cbrec(string s_user_id, string s_fee_no, string s_ps_id)
        {
            // Clears the shared scratch table and table1, then collects at most ten readings for
            // the room's meter, newest first.
            dtcbhis.Rows.Clear();
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            DataSet ds = new DataSet();
            // Current records are ordered by create_time descending, and TOP 10 caps the count.
            int n = AppStart.DataResp.Readdata("select top 10 * from wg_feerecs where user_id='" + sqlsafe(s_user_id) + "' and ps_id='" + sqlsafe(s_ps_id) + "' order by create_time desc", ref ds);
            if (n > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    DataRow dr = dtcbhis.NewRow();
                    dr["user_id"] = s_user_id;
                    dr["ml_id"] = t_ps_classid.Text;
                    dr["ps_id"] = s_ps_id;
                    dr["rec_status"] = ds.Tables[0].Rows[i]["rec_status"].ToString();
                    dr["last_num"] = decimal.Parse(ds.Tables[0].Rows[i]["last_num"].ToString());
                    dr["this_num"] = decimal.Parse(ds.Tables[0].Rows[i]["this_num"].ToString());
                    dr["fee_num"] = decimal.Parse(ds.Tables[0].Rows[i]["fee_num"].ToString());
                    dr["create_time"] = ds.Tables[0].Rows[i]["create_time"].ToString();
                    dr["create_man"] = ds.Tables[0].Rows[i]["create_man"].ToString();
                    dtcbhis.Rows.Add(dr);
                }
            }

            //从历史表抄表记录
            if (n < 10)
            {
                // The remaining slots are filled from the history table; for example, 4 current
                // rows leave 6 to fetch.
                n = 10 - n;
                // Reset so the history result does not land next to the current-record table in
                // the same DataSet.
                ds.Reset();
                n = AppStart.DataResp.Readdata(string.Format("select top {0} * from wg_feerecs_his where user_id='{1}' and ps_id='{2}' order by create_time desc", n, sqlsafe(s_user_id), sqlsafe(s_ps_id)), ref ds);
                if (n > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        DataRow dr = dtcbhis.NewRow();
                        dr["user_id"] = s_user_id;
                        dr["ml_id"] = t_ps_classid.Text;
                        dr["ps_id"] = s_ps_id;
                        dr["rec_status"] = ds.Tables[0].Rows[i]["rec_status"].ToString();
                        dr["last_num"] = decimal.Parse(ds.Tables[0].Rows[i]["last_num"].ToString());
                        dr["this_num"] = decimal.Parse(ds.Tables[0].Rows[i]["this_num"].ToString());
                        dr["fee_num"] = decimal.Parse(ds.Tables[0].Rows[i]["fee_num"].ToString());
                        dr["create_time"] = ds.Tables[0].Rows[i]["create_time"].ToString();
                        dr["create_man"] = ds.Tables[0].Rows[i]["create_man"].ToString();
                        dtcbhis.Rows.Add(dr);
                    }
                }
            }

            // Grid rows are built only when something was found; otherwise table1 stays as
            // ResetTable left it.
            if (dtcbhis.Rows.Count > 0)
            {
                int n_count = dtcbhis.Rows.Count;
                XPTable.Models.Row[] dgrows = new XPTable.Models.Row[n_count];
                for (int i = 0; i < dtcbhis.Rows.Count; i++)
                {
                    // Pumps messages while building rows so the form keeps repainting.
                    Application.DoEvents();
                    dgrows[i] = new XPTable.Models.Row();
                    // The first cell is a 1-based sequence number; table1_EndSort renumbers it
                    // after a sort.
                    dgrows[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                    dgrows[i].Cells.Add(new XPTable.Models.Cell(dtcbhis.Rows[i]["user_id"].ToString()));
                    dgrows[i].Cells.Add(new XPTable.Models.Cell(dtcbhis.Rows[i]["ml_id"].ToString()));
                    dgrows[i].Cells.Add(new XPTable.Models.Cell(dtcbhis.Rows[i]["ps_id"].ToString()));
                    string state = dtcbhis.Rows[i]["rec_status"].ToString();
                    // Statuses '0' to '2' show a cross and status '3' shows a tick in the status
                    // column.
                    if (state == "0" || state == "1" || state == "2")
                    {
                        dgrows[i].Cells.Add(new XPTable.Models.Cell("×"));
                    }
                    else if (state == "3")
                    {
                        dgrows[i].Cells.Add(new XPTable.Models.Cell("√"));
                    }
                    dgrows[i].Cells.Add(new XPTable.Models.Cell((object)decimal.Parse(dtcbhis.Rows[i]["last_num"].ToString())));
                    dgrows[i].Cells.Add(new XPTable.Models.Cell((object)decimal.Parse(dtcbhis.Rows[i]["this_num"].ToString())));
                    decimal fee_num = new decimal(0, 0, 0, false, 2);
                    // Round-tripping through ToString("0.00") fixes two decimal places, so a usage
                    // of 15 is shown as 15.00.
                    fee_num = decimal.Parse(decimal.Parse(dtcbhis.Rows[i]["fee_num"].ToString()).ToString("0.00"));
                    dgrows[i].Cells.Add(new XPTable.Models.Cell((object)fee_num));
                    dgrows[i].Cells.Add(new XPTable.Models.Cell(dtcbhis.Rows[i]["create_time"].ToString()));
                    dgrows[i].Cells.Add(new XPTable.Models.Cell(dtcbhis.Rows[i]["create_man"].ToString()));
                }
                table1.BeginUpdate();
                // Replacing the whole model at once, between BeginUpdate and EndUpdate, avoids a
                // repaint after each row.
                table1.TableModel = new XPTable.Models.TableModel(dgrows);
                table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                table1.EndUpdate();
            }
        }
        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Renumbers the sequence column so it reads 1, 2, 3 in the new order.
            commonclass.BuildRowIndex(table1);
        }
        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_cbcx_Click(object sender, EventArgs e)
        {
            // Guards against re-entry. query_userid_KeyDown calls this handler directly, and
            // pressing Enter while DoEvents runs during a query would otherwise start a second
            // one.
            if (!BN_cbcx.Enabled) return;
            this.Cursor = Cursors.WaitCursor;
            BN_cbcx.Enabled = false;
            // Export stays disabled until a query yields rows.
            BN_Export3.Enabled = false;
            AppStart.ShowWait();
            AddMsg("正在查询,请稍候...");
            // Clears the scratch rows that load_cbrec may have left.
            dtcbhis.Rows.Clear();
            commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");
            // Current records are collected first and history second; both use the same filter,
            // and only the table name differs.
            string s_sql = getfilterstring("wg_feerecs");
            DataSet ds = new DataSet();
            int n = AppStart.DataResp.Readdata(s_sql, ref ds);
            if (n > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    // Pumps messages for each row so the wait display and form keep painting.
                    Application.DoEvents();
                    DataRow dr = dtcbhis.NewRow();
                    dr["user_id"] = ds.Tables[0].Rows[i]["user_id"].ToString();
                    // ml_id takes the meter class from wg_pubset, which getfilterstring returns as
                    // ps_classid.
                    dr["ml_id"] = ds.Tables[0].Rows[i]["ps_classid"].ToString();
                    dr["ps_id"] = ds.Tables[0].Rows[i]["ps_id"].ToString();
                    dr["rec_status"] = ds.Tables[0].Rows[i]["rec_status"].ToString();
                    dr["last_num"] = decimal.Parse(ds.Tables[0].Rows[i]["last_num"].ToString());
                    dr["this_num"] = decimal.Parse(ds.Tables[0].Rows[i]["this_num"].ToString());
                    dr["fee_num"] = decimal.Parse(ds.Tables[0].Rows[i]["fee_num"].ToString());
                    dr["create_time"] = ds.Tables[0].Rows[i]["create_time"].ToString();
                    dr["create_man"] = ds.Tables[0].Rows[i]["create_man"].ToString();
                    dtcbhis.Rows.Add(dr);
                }
            }

            //查询历史数据
            s_sql = getfilterstring("wg_feerecs_his");
            // Reset so the history result replaces the first result instead of being added next to
            // it.
            ds.Reset();
            n = AppStart.DataResp.Readdata(s_sql, ref ds);
            if (n > 0)
            {
                for (int i = 0; i < n; i++)
                {
                    Application.DoEvents();
                    DataRow dr = dtcbhis.NewRow();
                    dr["user_id"] = ds.Tables[0].Rows[i]["user_id"].ToString();
                    dr["ml_id"] = ds.Tables[0].Rows[i]["ps_classid"].ToString();
                    dr["ps_id"] = ds.Tables[0].Rows[i]["ps_id"].ToString();
                    dr["rec_status"] = ds.Tables[0].Rows[i]["rec_status"].ToString();
                    dr["last_num"] = decimal.Parse(ds.Tables[0].Rows[i]["last_num"].ToString());
                    dr["this_num"] = decimal.Parse(ds.Tables[0].Rows[i]["this_num"].ToString());
                    dr["fee_num"] = decimal.Parse(ds.Tables[0].Rows[i]["fee_num"].ToString());
                    dr["create_time"] = ds.Tables[0].Rows[i]["create_time"].ToString();
                    dr["create_man"] = ds.Tables[0].Rows[i]["create_man"].ToString();
                    dtcbhis.Rows.Add(dr);
                }
            }

            // Builds grid rows from both sources in collection order: current records before
            // history records, each group newest first.
            if (dtcbhis.Rows.Count > 0)
            {
                int n_count = dtcbhis.Rows.Count;
                XPTable.Models.Row[] dgrows = new XPTable.Models.Row[n_count];
                for (int i = 0; i < dtcbhis.Rows.Count; i++)
                {
                    Application.DoEvents();
                    dgrows[i] = new XPTable.Models.Row();
                    dgrows[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                    dgrows[i].Cells.Add(new XPTable.Models.Cell(dtcbhis.Rows[i]["user_id"].ToString()));
                    dgrows[i].Cells.Add(new XPTable.Models.Cell(dtcbhis.Rows[i]["ml_id"].ToString()));
                    dgrows[i].Cells.Add(new XPTable.Models.Cell(dtcbhis.Rows[i]["ps_id"].ToString()));
                    string state = dtcbhis.Rows[i]["rec_status"].ToString();
                    if (state == "0" || state == "1" || state == "2")
                    {
                        dgrows[i].Cells.Add(new XPTable.Models.Cell("×"));
                    }
                    else if (state == "3")
                    {
                        dgrows[i].Cells.Add(new XPTable.Models.Cell("√"));
                    }
                    dgrows[i].Cells.Add(new XPTable.Models.Cell((object)decimal.Parse(dtcbhis.Rows[i]["last_num"].ToString())));
                    dgrows[i].Cells.Add(new XPTable.Models.Cell((object)decimal.Parse(dtcbhis.Rows[i]["this_num"].ToString())));
                    decimal fee_num = new decimal(0, 0, 0, false, 2);
                    fee_num = decimal.Parse(decimal.Parse(dtcbhis.Rows[i]["fee_num"].ToString()).ToString("0.00"));
                    dgrows[i].Cells.Add(new XPTable.Models.Cell((object)fee_num));
                    dgrows[i].Cells.Add(new XPTable.Models.Cell(dtcbhis.Rows[i]["create_time"].ToString()));
                    dgrows[i].Cells.Add(new XPTable.Models.Cell(dtcbhis.Rows[i]["create_man"].ToString()));
                }
                table2.BeginUpdate();
                table2.TableModel = new XPTable.Models.TableModel(dgrows);
                table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                table2.EndUpdate();
            }

            // The totals row is rebuilt from the new data and appended only when there is at least
            // one row; that same case enables export.
            if (table2.TableModel != null)
            {
                if (table2.TableModel.Rows.Count >= 1)
                {
                    rebuildrows_hz();
                    addrows_hz();

                    BN_Export3.Enabled = true;
                }

            }
            // Focus goes back to the room filter so another query can be typed and started with
            // Enter.
            query_userid.Focus();
            BN_cbcx.Enabled = true;
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }
        private void InitDataGridView_cbrec_cx()
        {

            // Column order must match the cells added in BN_cbcx_Click and the positions that
            // rebuildrows_hz and getprinttable3 read, with usage at index 7.
            table2.BeginUpdate();
            table2.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]{
                     commonclass.getTextcolumn("序号",40,1,false,true,false,"",0),
                    commonclass.getTextcolumn("房间编号",AppStart.getwidthconfig("frmuser_userid_colwidth",100),1,false,true,true,"user_id",1),
                    commonclass.getTextcolumn("表计类型",120,1,false,true,true,"ml_id",2),
                    commonclass.getTextcolumn("表号",100,1,false,false,true,"ps_id",3),
                    commonclass.getTextcolumn("收费状态",100,1,false,true,true,"rec_status",4),
                    commonclass.getNumbercolumn("起数",80,1,false,true,true,"last_num",5),
                    commonclass.getNumbercolumn("止数",80,1,false,true,true,"this_num",6),
                    commonclass.getNumbercolumn("用量",80,1,false,true,true,"fee_num",7),
                    commonclass.getTextcolumn("抄表日期",160,1,false,true,true,"create_time",8),
                    commonclass.getTextcolumn("抄表人员",80,1,false,true,true,"create_man",9)
            });
            table2.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table2.TableModel = new XPTable.Models.TableModel();
            table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table2.FullRowSelect = true;
            table2.NoItemsText = "";
            table2.EndUpdate();
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_Export3_Click(object sender, EventArgs e)
        {
            // An empty path from the save dialog cancels the export.
            string s_filename = Basicfs.GetSavePathName("抄表统计报表.xls");
            if (s_filename == "") return;
            this.Cursor = Cursors.WaitCursor;
            // Disabled during the write so the same export cannot start twice.
            BN_Export3.Enabled = false;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();

            // The ten column headings line up with the k01 to k10 columns built by getprinttable3.
            bool b = DataToXSL.CreateXLS("抄表统计报表", new ExeclColumn[]{
                 new ExeclColumn("序号",5,1),
                 new ExeclColumn("房间编号",15,1),
                 new ExeclColumn("表计类型",15,1),
                 new ExeclColumn("表号",15,1),
                 new ExeclColumn("收费状态",15,1),
                 new ExeclColumn("起数",10,2),
                 new ExeclColumn("止数",10,2),
                 new ExeclColumn("用量",10,2),
                 new ExeclColumn("抄表日期",20,1),
                 new ExeclColumn("抄表人员",15,1)
            }, getprinttable3(), s_filename, true);

            AppStart.HideWait();
            BN_Export3.Enabled = true;
            this.Cursor = Cursors.Arrow;
            if (b)
            {
                AddMsg("导出成功!");
                MessageBox.Show("导出成功!","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
            }
            else
            {
                AddMsg("导出失败!");
                MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Copies table2 into an all-string table for the spreadsheet writer, one row for each grid
        /// row in its current order, including the totals row.
        /// </summary>
        private DataTable getprinttable3()
        {
            DataTable t = new DataTable("Readdata");
            t.Columns.Add(new DataColumn("k01", System.Type.GetType("System.String")));
            t.Columns.Add(new DataColumn("k02", System.Type.GetType("System.String")));
            t.Columns.Add(new DataColumn("k03", System.Type.GetType("System.String")));
            t.Columns.Add(new DataColumn("k04", System.Type.GetType("System.String")));
            t.Columns.Add(new DataColumn("k05", System.Type.GetType("System.String")));
            t.Columns.Add(new DataColumn("k06", System.Type.GetType("System.String")));
            t.Columns.Add(new DataColumn("k07", System.Type.GetType("System.String")));
            t.Columns.Add(new DataColumn("k08", System.Type.GetType("System.String")));
            t.Columns.Add(new DataColumn("k09", System.Type.GetType("System.String")));
            t.Columns.Add(new DataColumn("k10", System.Type.GetType("System.String")));
            for (int i = 0; i < table2.TableModel.Rows.Count; i++)
            {
                // The last grid row is the totals row from addrows_hz. Its reading cells hold
                // null, so blanks are written for them, and only the usage total is taken from
                // Data.
                if (i == table2.TableModel.Rows.Count - 1)
                {
                    t.Rows.Add(table2.TableModel.Rows[i].Cells[0].Text, table2.TableModel.Rows[i].Cells[1].Text,
                        table2.TableModel.Rows[i].Cells[2].Text, table2.TableModel.Rows[i].Cells[3].Text,
                        table2.TableModel.Rows[i].Cells[4].Text,"","",table2.TableModel.Rows[i].Cells[7].Data.ToString(),
                        table2.TableModel.Rows[i].Cells[8].Text, table2.TableModel.Rows[i].Cells[9].Text

                        );
                }
                else
                {
                    // Numeric columns are taken from Cell.Data and the other columns from
                    // Cell.Text.
                    t.Rows.Add(table2.TableModel.Rows[i].Cells[0].Text, table2.TableModel.Rows[i].Cells[1].Text,
                        table2.TableModel.Rows[i].Cells[2].Text, table2.TableModel.Rows[i].Cells[3].Text,
                        table2.TableModel.Rows[i].Cells[4].Text,
                        table2.TableModel.Rows[i].Cells[5].Data.ToString(), table2.TableModel.Rows[i].Cells[6].Data.ToString(),
                        table2.TableModel.Rows[i].Cells[7].Data.ToString(),
                        table2.TableModel.Rows[i].Cells[8].Text, table2.TableModel.Rows[i].Cells[9].Text
                        );
                }
            }
            return t;
        }

        /// <summary>
        /// 重置合计行
        /// </summary>
        private void rebuildrows_hz()
        {
            // Makes a new totals row for each query; the previous instance is simply replaced.
            RwAdd_hz = new XPTable.Models.Row();
            // An array with one summed column: fee_total[j] adds cell 7 + j, so only the usage at
            // index 7 is totalled.
            decimal[] fee_total = { 
            new decimal(0,0,0,false,2)};
            for (int j = 0; j < fee_total.Length; j++)
            {
                fee_total[j] = new decimal(0, 0, 0, false, 2);
            }
            // Seven leading cells fill columns 0 to 6, with the label in the room column and null
            // in the two reading columns.
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell("合计:"));
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(null));
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(null));
            // Sums every row present, so it must run before addrows_hz appends the totals row. For
            // example, usages of 12.50 and 7.50 give 20.00.
            for (int i = 0; i < table2.TableModel.Rows.Count; i++)
            {
                for (int j = 0; j < fee_total.Length; j++)
                {
                    fee_total[j] += decimal.Parse(table2.TableModel.Rows[i].Cells[7 + j].Data.ToString());
                }
            }
            for (int j = 0; j < fee_total.Length; j++)
            {
                // Cell 7 receives the usage total, in line with the usage column.
                RwAdd_hz.Cells.Add(new XPTable.Models.Cell(fee_total[j]));
            }
            // Two blank cells fill the date and operator columns.
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_hz.Cells.Add(new XPTable.Models.Cell(""));
            // Red text sets the totals row apart from the data rows.
            RwAdd_hz.ForeColor = Color.Red;
        }
        private void addrows_hz()
        {
            // Appends the prepared totals row as the last row of the grid.
            table2.BeginUpdate();
            table2.TableModel.Rows.Add(RwAdd_hz);
            table2.EndUpdate();
        }
        /// <summary>
        /// 获取查询SQL
        /// </summary>
        /// <param name="stable"></param>
        /// <returns></returns>
        private string getfilterstring(string stable)
        {
            // Builds the query for either the current or the history records table, named by
            // stable, joined to rooms and meters and limited to the user's allowed cities.
            string sstr = "";
            sstr += "select ";
            sstr += string.Format("{0}.user_id as user_id, ", stable);
            sstr += string.Format("{0}.ps_id as ps_id, ", stable);
            sstr += string.Format("{0}.rec_status as rec_status, ", stable);
            sstr += string.Format("{0}.last_num as last_num, ", stable);
            sstr += string.Format("{0}.this_num as this_num, ", stable);
            sstr += string.Format("{0}.fee_num as fee_num, ", stable);
            sstr += string.Format("{0}.create_time as create_time, ", stable);
            sstr += string.Format("{0}.create_man as create_man, ", stable);
            sstr += "wg_pubset.ps_classid as ps_classid ";
            sstr += string.Format("from {0}, wg_userinit, wg_pubset ", stable);
            // Each record is matched to its meter on both meter id and room id.
            sstr += string.Format("where {0}.ps_id =wg_pubset.ps_id and {0}.user_id =wg_pubset.user_id and wg_userinit.user_id=wg_pubset.user_id ", stable);
            sstr += string.Format(" and {0}.user_id = wg_userinit.user_id ", stable);
            sstr += " and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            // The room filter is a substring match on the record's room id.
            if (query_userid.Text != "")
            {
                sstr += string.Format(" and {0}.user_id like '%{1}%' ", stable, sqlsafe(query_userid.Text));
            }
            // Index 0 is the every-class entry, which adds no condition.
            if (query_classid.SelectedIndex != 0)
            {
                sstr += " and wg_pubset.ps_classid='" + sqlsafe(query_classid.Text) + "'";
            }

            if (query_slogin.Text != "")
            {
                sstr += string.Format(" and {0}.create_man= '{1}' ", stable, sqlsafe(query_slogin.Text));
            }
            // Each date bound applies only when its picker's check box is ticked. The start bound
            // begins at midnight and the end bound runs to 23:59:59, so both end days are included
            // in full.
            if (query_timestart.Checked)
            {
                sstr += string.Format(" and {0}.create_time>= '" + query_timestart.Value.ToString("yyyy-MM-dd 00:00:00") + "' ", stable);
            }
            if (query_timeend.Checked)
            {
                sstr += string.Format(" and {0}.create_time<= '" + query_timeend.Value.ToString("yyyy-MM-dd 23:59:59") + "' ", stable);
            }
            // Newest first within each table.
            sstr += string.Format(" order by {0}.create_time desc ", stable);
            return sstr;
        }
        private void query_userid_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            // Passes a null sender and null arguments; BN_cbcx_Click uses neither.
            BN_cbcx_Click(null, null);
        }
        /// <summary>
        /// 查询排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void table2_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Returns when there is nothing to re-index. Otherwise it renumbers the sequence
            // column and appends the totals row that table2_BeginSort removed.
            if (table2.TableModel == null) return;
            if (table2.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            commonclass.BuildRowIndex(table2);
            addrows_hz();
            this.Cursor = Cursors.Arrow;
        }

        private void cblr_mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while frmcblr_Load restores the stored mode.
            if (is_init) return;
            // Stores the selected mode for the logged-in user under the same key that frmcblr_Load
            // reads.
            AppStart.set_user_key(AppStart.sLoginId, "frmcblr_cblrmode", cblr_mode.SelectedIndex.ToString());
            try
            {
                // Same caption swap as in frmcblr_Load.
                if (cblr_mode.SelectedIndex == 0)
                {
                    label6.Text = "用量";
                    label7.Text = "止数";
                    BN_lslr.Text = "保存用量";
                }
                else
                {
                    label6.Text = "止数";
                    label7.Text = "用量";
                    BN_lslr.Text = "保存止数";
                }
            }
            catch { }
            // Recomputes the result for the value already typed, now read in the new mode.
            calinputdata();
        }

        private void cbx_nextuser_CheckedChanged(object sender, EventArgs e)
        {
            // Skipped during restore, so only a change made by the user is stored.
            if (is_init) return;
            if (cbx_nextuser.Checked)
            {
                // Stores '1' or '0'; frmcblr_Load treats only '1' as checked.
                AppStart.set_user_key(AppStart.sLoginId, "frmcblr_cbxnextuser", "1");
            }
            else
            {
                AppStart.set_user_key(AppStart.sLoginId, "frmcblr_cbxnextuser", "0");
            }
        }

        private void cbx_nosrvnocb_CheckedChanged(object sender, EventArgs e)
        {
            // This option changes which room getnextuserid returns as the next one.
            if (is_init) return;
            if (cbx_nosrvnocb.Checked)
            {
                AppStart.set_user_key(AppStart.sLoginId, "frmcblr_cbxnosrvnocb", "1");
            }
            else
            {
                AppStart.set_user_key(AppStart.sLoginId, "frmcblr_cbxnosrvnocb", "0");
            }
        }
        private void buttonItem9_Click(object sender, EventArgs e)
        {
            // When AppStart.is_oem is set, the help buttons do nothing.
            if (AppStart.is_oem)
            {
                return;
            }

            try
            {
                // Opens the help page with the system's default handler; a failure to start it is
                // ignored.
                System.Diagnostics.Process.Start("http://www.vendor-help.example/help/thread-84-1-1.aspx");
            }
            catch { }
        }

        private void buttonItem1_Click(object sender, EventArgs e)
        {
            // Same behaviour as buttonItem9_Click, for the query tab's help button.
            if (AppStart.is_oem)
            {
                return;
            }
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor-help.example/help/thread-84-1-1.aspx");
            }
            catch { }
        }

        private void BN_help3_Click(object sender, EventArgs e)
        {
            // Same behaviour as buttonItem9_Click, for the batch tab's help button.
            if (AppStart.is_oem)
            {
                return;
            }
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor-help.example/help/thread-84-1-1.aspx");
            }
            catch { }
        }

        private void BN_close3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Base query for the sheet export: meters flagged ps_bz '1' with their room and city, in
        /// the user's allowed cities. It ends with a space and has no ORDER BY, so callers can
        /// append further 'and' conditions.
        /// </summary>
        string GetDefaultQueryString_default()
        {
            string sstr = "";
            sstr = "select ";
            sstr += "wg_userinit.user_name as user_name,";
            sstr += "wg_userinit.user_tel as user_tel,";
            sstr += "wg_userinit.user_address as user_address,";
            sstr += "wg_userinit.wglx_id as wglx_id,";
            sstr += "wg_userinit.fee_ksdate as fee_ksdate,";
            sstr += "wg_city.city_name as city_name,";
            sstr += "wg_pubset.user_id as user_id, ";
            sstr += "wg_pubset.ps_id as ps_id, ";
            sstr += "wg_pubset.ps_name as ps_name, ";
            sstr += "wg_pubset.ps_addr as ps_addr, ";
            sstr += "wg_pubset.ps_classid as ps_classid, ";
            sstr += "wg_pubset.ps_status as ps_status, ";
            sstr += "wg_pubset.ps_bl as ps_bl, ";
            sstr += "wg_pubset.ps_lc as ps_lc, ";
            sstr += "wg_pubset.ps_read as ps_read, ";
            sstr += "wg_pubset.ps_price as ps_price, ";
            sstr += "wg_pubset.ps_product as ps_product, ";
            sstr += "wg_pubset.ps_guige as ps_guige, ";
            sstr += "wg_pubset.ps_setid as ps_setid, ";
            sstr += "wg_pubset.ps_note as ps_note, ";
            sstr += "wg_pubset.ps_lastread as ps_lastread, ";
            sstr += "wg_pubset.ps_thisread as ps_thisread, ";
            sstr += "wg_pubset.ps_thisreadtime as ps_thisreadtime ";
            sstr += "from wg_pubset, wg_city, wg_userinit  ";
            sstr += "where wg_pubset.user_id=wg_userinit.user_id and wg_city.city_id=wg_userinit.city_id and wg_pubset.ps_bz='1'  ";
            sstr += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            return sstr;
        }
        /// <summary>
        /// Same columns as GetDefaultQueryString_default, plus a join to wg_building on city and
        /// building id, so BN_cbd_out_Click can filter on the building name.
        /// </summary>
        string GetDefaultQueryString_hasbuild()
        {
            string sstr = "";
            sstr = "select ";
            sstr += "wg_userinit.user_name as user_name,";
            sstr += "wg_userinit.user_tel as user_tel,";
            sstr += "wg_userinit.wglx_id as wglx_id,";
            sstr += "wg_userinit.user_address as user_address,";
            sstr += "wg_userinit.fee_ksdate as fee_ksdate,";
            sstr += "wg_city.city_name as city_name,";
            sstr += "wg_pubset.user_id as user_id, ";
            sstr += "wg_pubset.ps_id as ps_id, ";
            sstr += "wg_pubset.ps_name as ps_name, ";
            sstr += "wg_pubset.ps_addr as ps_addr, ";
            sstr += "wg_pubset.ps_classid as ps_classid, ";
            sstr += "wg_pubset.ps_status as ps_status, ";
            sstr += "wg_pubset.ps_bl as ps_bl, ";
            sstr += "wg_pubset.ps_lc as ps_lc, ";
            sstr += "wg_pubset.ps_read as ps_read, ";
            sstr += "wg_pubset.ps_price as ps_price, ";
            sstr += "wg_pubset.ps_product as ps_product, ";
            sstr += "wg_pubset.ps_guige as ps_guige, ";
            sstr += "wg_pubset.ps_setid as ps_setid, ";
            sstr += "wg_pubset.ps_note as ps_note, ";
            sstr += "wg_pubset.ps_lastread as ps_lastread, ";
            sstr += "wg_pubset.ps_thisread as ps_thisread, ";
            sstr += "wg_pubset.ps_thisreadtime as ps_thisreadtime ";
            sstr += "from wg_pubset, wg_city, wg_userinit, wg_building  ";
            sstr += "where wg_pubset.user_id=wg_userinit.user_id and wg_city.city_id=wg_userinit.city_id and wg_pubset.ps_bz='1'  ";
            sstr += "and wg_building.city_id=wg_userinit.city_id and wg_building.wb_id=wg_userinit.build_id ";
            sstr += "and wg_building.city_id=wg_city.city_id ";
            sstr += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            return sstr;
        }
        /// <summary>
        /// 导出单据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_cbd_out_Click(object sender, EventArgs e)
        {
            // Asks for city, building and meter class in frmcblr_select, then writes one sheet row
            // for each matching meter, with its last reading, for the operator to fill in.
            this.Cursor = Cursors.WaitCursor;
            frmcblr_select frm = new frmcblr_select();
            // sysShowDialogBox is raised while the dialog is open and lowered on both outcomes.
            AppStart.sysShowDialogBox = true;
            if (frm.ShowDialog() != DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;
            // The suggested file name joins the building, the class and today's date.
            string filename = Basicfs.GetSavePathName(frm.build_id.Text + frm.ps_classid.Text + DateTime.Now.ToString("yyyy-MM-dd") + "抄表单.xls");
            if (filename == "")
            {
                this.Cursor = Cursors.Arrow;
                return;
            }

            AddMsg("正在生成单据,请稍候...");
            AppStart.ShowWait();
            string scity_id = frm.city_id.Text;
            string sbuild_id = frm.build_id.Text;
            string sclass_id = frm.ps_classid.Text;
            string sfiltersql = "";
            // An empty building selects the query without the building join; otherwise the
            // building name filters the result.
            if (sbuild_id == "")
            {
                sfiltersql = GetDefaultQueryString_default();
            }
            else
            {
                sfiltersql = GetDefaultQueryString_hasbuild();
                sfiltersql += "and wg_building.wb_name='" + sqlsafe(sbuild_id) + "' ";
            }
            // The city value from the dialog is compared with city_name.
            sfiltersql += "and wg_city.city_name='" + sqlsafe(scity_id) + "' ";
            sfiltersql += "and wg_pubset.ps_classid='" + sqlsafe(sclass_id) + "' ";
            DataSet ds = new DataSet();
            // Ordering by user_listid puts the sheet in the same room order that getnextuserid
            // walks.
            int n = AppStart.DataResp.Readdata(sfiltersql + " order by wg_userinit.user_listid", ref ds);
            // With no matching meter, nothing is written.
            if (n < 1)
            {
                AddMsg("Ready");
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("无表计!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //生成
            DataTable dt = new DataTable("Sheet1");
            // Ten string columns, in the order of the ExeclColumn headings below and the order the
            // import readers expect.
            dt.Columns.Add(new DataColumn("ROWINDEX", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("USER_ID", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("USER_NAME", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("ML_ID", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("METER_ID", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("LAST_READDATE", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("LAST_USE_NUM", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("READ_START", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("READ_THIS", System.Type.GetType("System.String")));
            dt.Columns.Add(new DataColumn("READ_NUM", System.Type.GetType("System.String")));

            for (int i = 0; i < n; i++)
            {
                string user_rowXh = (i + 1).ToString();
                string user_userId = ds.Tables[0].Rows[i]["user_id"].ToString();
                string user_name = ds.Tables[0].Rows[i]["USER_NAME"].ToString();
                string ps_classid=ds.Tables[0].Rows[i]["ps_classid"].ToString();
                // The meter column is filled from ps_setid.
                string ps_id = ds.Tables[0].Rows[i]["ps_setid"].ToString();
                string last_readdate = "";
                string last_use_num = "";
                string last_read_this = "";
                //获取是否收费
                DataSet ds_cb = new DataSet();
                // Each room's charge setting for the class must exist once and be active (fstatus
                // '1'). The first room that fails stops the whole export with its id in the
                // message, and no file is written.
                int n_cb = AppStart.DataResp.Readdata("select * from wg_feermmx where user_id='" + sqlsafe(user_userId) + "' and ml_id='" + sqlsafe(ps_classid) + "'", ref ds_cb);
                if (n_cb == 1)
                {
                    if (ds_cb.Tables[0].Rows[0]["fstatus"].ToString() != "1")
                    {
                        AddMsg("Ready");
                        AppStart.HideWait();
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show(user_userId + "表计类型对应的房间收费项目定义为不收费,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                else if (n_cb == 0)
                {
                    AddMsg("Ready");
                    AppStart.HideWait();
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show(user_userId + "表计类型对应房间收费项目未设置,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    AddMsg("Ready");
                    AppStart.HideWait();
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show(user_userId + "表计类型对应房间收费项目设置异常,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                string sfee_no=ds_cb.Tables[0].Rows[0]["fee_no"].ToString();

                //获取房间表计信息
                decimal last_read = new decimal(0, 0, 0, false, 2);
                decimal last_fee_num = new decimal(0, 0, 0, false, 2);
                string last_thistime = "";
                DataSet ds_p = new DataSet();
                // The last reading, usage and end date come from the newest record for the charge,
                // with the history table as fallback. With neither, the readings stay zero and the
                // date empty.
                if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs where user_id='" + sqlsafe(user_userId) + "' and fee_no='" + sqlsafe(sfee_no) + "' order by fs_id desc", ref ds_p) == 1)
                {
                    last_thistime = ds_p.Tables[0].Rows[0]["end_time"].ToString();
                    last_read = decimal.Parse(ds_p.Tables[0].Rows[0]["this_num"].ToString());
                    last_fee_num = decimal.Parse(ds_p.Tables[0].Rows[0]["fee_num"].ToString());
                }
                else
                {
                    ds_p.Reset();
                    if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs_his where user_id='" + sqlsafe(user_userId) + "' and fee_no='" + sqlsafe(sfee_no) + "' order by fs_id desc", ref ds_p) == 1)
                    {
                        last_thistime = ds_p.Tables[0].Rows[0]["end_time"].ToString();
                        last_read = decimal.Parse(ds_p.Tables[0].Rows[0]["this_num"].ToString());
                        last_fee_num = decimal.Parse(ds_p.Tables[0].Rows[0]["fee_num"].ToString());
                    }
                }
                last_readdate = last_thistime;
                last_use_num = last_fee_num.ToString("0.00");
                last_read_this = last_read.ToString("0.00");
                // With no earlier record, the room's billing start date is shown as the last
                // reading date.
                if (last_readdate == "")
                {
                    last_readdate = ds.Tables[0].Rows[i]["fee_ksdate"].ToString();
                }
                // The closing reading and usage are written as '0' placeholders; the import
                // readers skip rows where both are still zero.
                string readthis = "0";
                string readnum = "0";

                DataRow dr = dt.NewRow();
                dr[0] = user_rowXh;
                dr[1] = user_userId;
                dr[2] = user_name;
                dr[3] = ps_classid;
                dr[4] = ps_id;
                dr[5] = last_readdate;
                dr[6] = last_use_num;
                dr[7] = last_read_this;
                dr[8] = readthis;
                dr[9] = readnum;
                dt.Rows.Add(dr);
            }
            // Ten blank rows follow the data; the readers skip them because their room id is
            // empty.
            for (int i = 0; i < 10; i++)
            {
                DataRow dr = dt.NewRow();
                dr[0] = "";
                dr[1] = "";
                dr[2] = "";
                dr[3] = "";
                dr[4] = "";
                dr[5] = "";
                dr[6] = "";
                dr[7] = "";
                dr[8] = "";
                dr[9] = "";
                dt.Rows.Add(dr);
            }

            // Writes the sheet without a title row, so the heading row is first and the data rows
            // follow it.
            bool b = DataToXSL.CreateXLS_notitle(new ExeclColumn[]{
                 new ExeclColumn("序号",5,1),
                 new ExeclColumn("房间编号",15,1),
                 new ExeclColumn("客户名称",20,1),
                 new ExeclColumn("表型",10,1),
                 new ExeclColumn("表号",15,1),
                 new ExeclColumn("上次抄表日期",20,1),
                 new ExeclColumn("上次抄表用量",20,1),
                 new ExeclColumn("起数",10,2),
                 new ExeclColumn("止数",10,2),
                 new ExeclColumn("用量",10,2)
            }, dt, filename,true);
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
            // b reports whether the writer succeeded; status text and message box follow it.
            if (b)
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

        /// <summary>
        /// 单据录入
        /// </summary>
        private void InitDataGridView_cbd()
        {
            // Eleven columns: the ten sheet columns plus a message column at index 10, hidden
            // during import and shown during a save to hold per-row errors.
            table3.BeginUpdate();
            table3.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]{
                commonclass.getTextcolumn("序号",60,1,false,true,false),
                commonclass.getTextcolumn("房间编号",AppStart.getwidthconfig("frmuser_userid_colwidth",100),1,false,true,true),
                commonclass.getTextcolumn("客户名称",AppStart.getwidthconfig("frmuser_username_colwidth",180),1,false,true,true),
                commonclass.getTextcolumn("表计类型",100,1,false,true,true),
                commonclass.getTextcolumn("表号",100,1,false,true,true),
                commonclass.getTextcolumn("上次抄表日期",100,1,false,true,true),
                commonclass.getTextcolumn("上次抄表用量",100,1,false,true,true),
                commonclass.getTextcolumn("起数",100,1,false,true,true),
                commonclass.getTextcolumn("止数",100,1,false,true,true),
                commonclass.getTextcolumn("抄表用量",100,1,false,true,true),
                commonclass.getTextcolumn("消息",250,1,false,false,true)
            });
            table3.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table3.TableModel = new XPTable.Models.TableModel();
            table3.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table3.FullRowSelect = true;
            table3.NoItemsText = "";
            table3.EndUpdate();
        }
        /// <summary>
        /// 获取文件名
        /// </summary>
        /// <returns></returns>
        string get_xls_name()
        {
            // The filter lists only .txt files; an empty string means the dialog was cancelled.
            OpenFileDialog dig = new OpenFileDialog();
            dig.Filter = "unicode文本(*.txt)|*.txt";
            if (dig.ShowDialog() != DialogResult.OK) return "";
            return dig.FileName;
        }
        /// <summary>
        /// 导入默认模板单据
        /// </summary>
        int read_default_jq(string file_name, ref string errmsg)
        {
            // Reads the sheet named Sheet1 with MyXls, adds a table3 row for each usable line and
            // returns how many rows it added, or -1 with errmsg set. BN_cbd_in_Click falls back to
            // read_dataset_jq when the result is below 1.
            XlsDocument xls = null;
            try
            {
                xls = new XlsDocument(file_name);
                Worksheet sheet = xls.Workbook.Worksheets["Sheet1"];
                // Fewer than ten cells cannot hold one full row, and fewer than two rows means
                // there is only a heading.
                if (sheet.Cells.Count < 10)
                {
                    errmsg = "单据格式错误!";
                    return -1;
                }
                if (sheet.Rows.Count < 2)
                {
                    errmsg = "单据无数据!";
                    return -1;
                }
                int j = 0;
                // Starts past the heading row and reads cells 2 to 10, matching the ten-column
                // layout that BN_cbd_out_Click writes, with the sequence number in cell 1.
                for (int i = 2; i < sheet.Rows.Count; i++)
                {
                    Application.DoEvents();
                    string user_id = sheet.Rows[ushort.Parse(i.ToString())].GetCell(2).Value.ToString();
                    // Rows without a room id, such as the ten blank trailing rows, are skipped.
                    if (user_id == "") continue;
                    string user_name = sheet.Rows[ushort.Parse(i.ToString())].GetCell(3).Value.ToString();
                    string ps_classid = sheet.Rows[ushort.Parse(i.ToString())].GetCell(4).Value.ToString();
                    string ps_id = sheet.Rows[ushort.Parse(i.ToString())].GetCell(5).Value.ToString();
                    string last_readdate = sheet.Rows[ushort.Parse(i.ToString())].GetCell(6).Value.ToString();
                    string last_fee_num = sheet.Rows[ushort.Parse(i.ToString())].GetCell(7).Value.ToString();
                    string readstart = sheet.Rows[ushort.Parse(i.ToString())].GetCell(8).Value.ToString();
                    string readthis = sheet.Rows[ushort.Parse(i.ToString())].GetCell(9).Value.ToString();
                    string fee_num = sheet.Rows[ushort.Parse(i.ToString())].GetCell(10).Value.ToString();


                    //重新计算用量值
                    decimal starr_num = Basicfs.getdecimal(readstart);
                    decimal this_num = Basicfs.getdecimal(readthis);
                    decimal this_fee_num = Basicfs.getdecimal(fee_num);

                    // A closing reading equal to the opening one means nothing was read, and a row
                    // with both reading and usage still zero is an untouched template row; both
                    // are skipped.
                    if (this_num == starr_num) continue;
                    if (this_num == new decimal(0, 0, 0, false, 2) && this_fee_num == new decimal(0, 0, 0, false, 2)) continue;
                    // When both values are filled in they are kept as typed. Otherwise the missing
                    // one is derived: opening 100 with usage 12 gives a closing 112.00, and
                    // opening 100 with closing 130 gives a usage of 30.00.
                    if (this_num != new decimal(0, 0, 0, false, 2) && this_fee_num != new decimal(0, 0, 0, false, 2))
                    {
                    }
                    else
                    {
                        if (this_num == new decimal(0, 0, 0, false, 2))
                        {
                            this_num = this_fee_num + starr_num;
                        }
                        else
                        {
                            this_fee_num = this_num - starr_num;
                        }
                    }

                    table3.BeginUpdate();
                    // Cells follow table3's columns; the final null leaves the message column
                    // empty.
                    XPTable.Models.Row tbrow = new XPTable.Models.Row(new string[]{
                        (++j).ToString(),
                    user_id,
                    user_name,
                    ps_classid,
                    ps_id,
                    Basicfs.get_date_string(last_readdate),
                    last_fee_num,
                    readstart,
                    this_num.ToString("0.00"),
                    this_fee_num.ToString("0.00"),
                    null});
                    // Cell 1 is marked checked on every imported row.
                    tbrow.Cells[1].Checked = true;
                    table3.TableModel.Rows.Add(tbrow);
                    // Scrolls to the newest row so progress stays visible while rows are added.
                    table3.EnsureVisible(table3.TableModel.Rows.Count - 1, 0);
                    table3.EndUpdate();
                }
                // j counts only the rows actually added, not the rows skipped.
                return j;

            }
            catch (Exception ex)
            {
                // Any exception clears the partly filled grid before reporting, so a failed read
                // leaves no rows behind.
                commonclass.ResetTable(table3, commonclass.TableRowDefaultHeight, "");
                errmsg = "单据格式错误!" + ex.ToString();
                return -1;
            }
        }

        int read_dataset_jq(string file_name, ref string errmsg)
        {
            // Opens the file through the Jet OLE DB provider as an Excel 8.0 workbook and reads
            // the whole Sheet1 range. The provider uses the first row as column names by default,
            // so row 0 of the result is already data and columns are read by 0-based positions 1
            // to 9.
            string strConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file_name + ";Extended Properties=Excel 8.0;";
            DataSet myDataSet = new DataSet();
            try
            {
                OleDbDataAdapter myCommand = new OleDbDataAdapter("SELECT * FROM [Sheet1$]", strConn);
                myCommand.Fill(myDataSet, "ExcelInfo");
            }
            catch (System.Exception e)
            {
                // A file the provider cannot open or read ends here with the provider's message.
                errmsg = "单据格式错误!" + e.Message;
                return -1;
            }
            if (myDataSet.Tables.Count < 1)
            {
                errmsg = "单据格式错误!";
                return -1;
            }
            // Fewer than two data rows is reported as an empty sheet.
            if (myDataSet.Tables[0].Rows.Count < 2)
            {
                errmsg = "单据无数据!";
                return -1;
            }
            try
            {
                int n = 0;
                for (int i = 0; i < myDataSet.Tables[0].Rows.Count; i++)
                {
                    Application.DoEvents();
                    string user_id = myDataSet.Tables[0].Rows[i][1].ToString();

                    // Rows without a room id, including the blank trailing rows, are skipped.
                    if (user_id == "") continue;
                    string user_name = myDataSet.Tables[0].Rows[i][2].ToString();
                    string ps_classid = myDataSet.Tables[0].Rows[i][3].ToString();
                    string ps_id = myDataSet.Tables[0].Rows[i][4].ToString();
                    string last_readdate = myDataSet.Tables[0].Rows[i][5].ToString();
                    string last_fee_num = myDataSet.Tables[0].Rows[i][6].ToString();
                    string readstart = myDataSet.Tables[0].Rows[i][7].ToString();
                    string readthis = myDataSet.Tables[0].Rows[i][8].ToString();
                    string fee_num = myDataSet.Tables[0].Rows[i][9].ToString();

                    //重新计算用量值
                    decimal starr_num = Basicfs.getdecimal(readstart);
                    decimal this_num = Basicfs.getdecimal(readthis);
                    decimal this_fee_num = Basicfs.getdecimal(fee_num);

                    // Same skip and derive rules as read_default_jq.
                    if (this_num == starr_num) continue;
                    if (this_num == new decimal(0, 0, 0, false, 2) && this_fee_num == new decimal(0, 0, 0, false, 2)) continue;
                    if (this_num != new decimal(0, 0, 0, false, 2) && this_fee_num != new decimal(0, 0, 0, false, 2))
                    {
                    }
                    else
                    {
                        if (this_num == new decimal(0, 0, 0, false, 2))
                        {
                            this_num = this_fee_num + starr_num;
                        }
                        else
                        {
                            this_fee_num = this_num - starr_num;
                        }
                    }

                    table3.BeginUpdate();
                    XPTable.Models.Row tbrow = new XPTable.Models.Row(new string[]{
                        (++n).ToString(),
                    user_id,
                    user_name,
                    ps_classid,
                    ps_id,
                    Basicfs.get_date_string(last_readdate),
                    last_fee_num,
                    readstart,
                    this_num.ToString("0.00"),
                    this_fee_num.ToString("0.00"),
                    null});
                    tbrow.Cells[1].Checked = true;
                    table3.TableModel.Rows.Add(tbrow);
                    table3.EnsureVisible(table3.TableModel.Rows.Count - 1, 0);
                    table3.EndUpdate();
                }
                return n;

            }
            catch (Exception ex)
            {
                // Clears the partly filled grid before reporting.
                commonclass.ResetTable(table3, commonclass.TableRowDefaultHeight, "");
                errmsg = "单据格式错误!" + ex.ToString();
                return -1;
            }

        }
        int read_txtcsv(string file_name, ref string errmsg)
        {
            try
            {
                
                // Reads all lines with the system's default ANSI code page.
                string[] line = File.ReadAllLines(file_name,System.Text.Encoding.Default);
                int n = 0;
                if (line != null)
                {
                    // A file with only a heading line, or with no lines, falls through to the
                    // recognition error below.
                    if (line.Length > 1)
                    {
                        for (int i = 1; i < line.Length; i++)
                        {
                            string[] row = line[i].Split('\t');
                            if (row.Length < 10) continue;
                            
                            string user_id = (row[1]);
                            if (user_id == "") continue;
                            string user_name = (row[2]);
                            string ps_classid = (row[3]);
                            string ps_id = (row[4]);
                            string last_readdate = (row[5]);
                            string last_fee_num = (row[6]);
                            string readstart = (row[7]);
                            string readthis = (row[8]);
                            string fee_num = (row[9]);

                            //重新计算用量值
                            decimal starr_num = Basicfs.getdecimal(readstart);
                            decimal this_num = Basicfs.getdecimal(readthis);
                            decimal this_fee_num = Basicfs.getdecimal(fee_num);

                            // Same skip and derive rules as the two spreadsheet readers.
                            if (this_num == starr_num) continue;
                            if (this_num == new decimal(0, 0, 0, false, 2) && this_fee_num == new decimal(0, 0, 0, false, 2)) continue;
                            if (this_num != new decimal(0, 0, 0, false, 2) && this_fee_num != new decimal(0, 0, 0, false, 2))
                            {
                            }
                            else
                            {
                                if (this_num == new decimal(0, 0, 0, false, 2))
                                {
                                    this_num = this_fee_num + starr_num;
                                }
                                else
                                {
                                    this_fee_num = this_num - starr_num;
                                }
                            }

                            table3.BeginUpdate();
                            XPTable.Models.Row tbrow = new XPTable.Models.Row(new string[]{
                        n.ToString(),
                    user_id,
                    user_name,
                    ps_classid,
                    ps_id,
                    Basicfs.get_date_string(last_readdate),
                    last_fee_num,
                    readstart,
                    this_num.ToString("0.00"),
                    this_fee_num.ToString("0.00"),
                    null});
                            tbrow.Cells[1].Checked = true;
                            table3.TableModel.Rows.Add(tbrow);
                            table3.EnsureVisible(table3.TableModel.Rows.Count - 1, 0);
                            table3.EndUpdate();
                            // The sequence cell gets n before it is incremented, so it starts at
                            // 0; BuildRowIndex renumbers the column after the loop.
                            n++;
                        }
                        commonclass.BuildRowIndex(table3);
                        return n;
                    }
                }
                // Reached when the file has fewer than two lines.
                commonclass.ResetTable(table3, commonclass.TableRowDefaultHeight, "");
                errmsg = "文件识别失败!";
                return -1;

            }
            catch (Exception ex)
            {
                // Clears the partly filled grid and reports the exception text.
                commonclass.ResetTable(table3, commonclass.TableRowDefaultHeight, "");
                errmsg = "文件识别错误!" + ex.Message;
                return -1;
            }

        }
        /// <summary>
        /// 导入单据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_cbd_in_Click(object sender, EventArgs e)
        {

            string file_name = "";
            string errmsg = "";
            int n = 0;
            // An empty name means the dialog was cancelled; nothing changes.
            file_name = get_xls_name();
            if (file_name == "") return;
            // Hides the message column, which only carries text after a save attempt.
            table3.ColumnModel.Columns[10].Visible = false;
            
            this.Cursor = Cursors.WaitCursor;
            AppStart.ShowWait();
            // All four batch buttons are disabled while reading.
            BN_cbd_in.Enabled = false;
            BN_cbd_out.Enabled = false;
            BN_cbd_save.Enabled = false;
            BN_clrcbd.Enabled = false;
            AddMsg("正在导入,请稍候...");
            // The grid is cleared before reading, so an import replaces the earlier rows instead
            // of adding to them.
            commonclass.ResetTable(table3, commonclass.TableRowDefaultHeight, "");
            // Names ending in xls (compared in lower case) try MyXls first and, if that adds no
            // rows, retry through OLE DB with the error text cleared. Any other name is read as
            // tab-separated text.
            if (file_name.ToLower().EndsWith("xls"))
            {
                n = read_default_jq(file_name, ref errmsg);
                if (n < 1)
                {
                    errmsg = "";
                    n = read_dataset_jq(file_name, ref errmsg);
                }
            }
            else
            {
                n = read_txtcsv(file_name, ref errmsg);
            }
            BN_cbd_in.Enabled = true;
            BN_cbd_out.Enabled = true;
            BN_cbd_save.Enabled = true;
            // Success is judged by the rows now in table3; n is only used in the message.
            if (table3.TableModel.Rows.Count > 0)
            {
                string msg = string.Format("成功识别到{0}行记录，请再点击【保存已抄单据】按钮保存!", n);
                AddMsg(msg);
                BN_cbd_save.Enabled = true;
                BN_clrcbd.Enabled = true;
                this.Cursor = Cursors.Arrow; 
                AppStart.HideWait();
                MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                AddMsg("Ready");
                BN_cbd_save.Enabled = false;
                BN_clrcbd.Enabled = false;
                this.Cursor = Cursors.Arrow; 
                AppStart.HideWait();
                // errmsg holds the last reader's reason, which may be empty.
                MessageBox.Show(errmsg+"导入失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        private void BN_cbd_save_Click(object sender, EventArgs e)
        {
            // When commonclass.getdogstatus returns false, saving is refused once the number of
            // used rooms exceeds AppStart.room_max_nodog.
            if (!commonclass.getdogstatus())
            {

                if (commonclass.getusedrooms() > AppStart.room_max_nodog)
                {
                    MessageBox.Show(string.Format("您的房间数超过最大许可数{0}!", AppStart.room_max_nodog),
                         "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            //选择抄表时间
            frmcblrselenddate frm = new frmcblrselenddate();
            // The date picked in frmcblrselenddate becomes the end date of every saved record.
            if (frm.ShowDialog() != DialogResult.OK) return;
            if (MessageBox.Show("确认保存当前抄表单据吗?", "提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
            {
                return;
            }
            // Shows the message column so each failed row can carry its reason.
            table3.ColumnModel.Columns[10].Visible = true;
            BN_cbd_in.Enabled = false;
            BN_cbd_out.Enabled = false;
            BN_cbd_save.Enabled = false;
            BN_clrcbd.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            AppStart.ShowWait();
            AddMsg("正在保存抄表单,请稍候...");
            AddsrvMsg("正在保存抄表单,请稍候...");
            // The grid is disabled during the loop, which pumps messages for every row.
            table3.Enabled = false;
            int n = table3.TableModel.Rows.Count;

            int n_ok = 0;
            // Each row is saved on its own. A failure colours the row red, writes the reason into
            // cell 10 and moves on; a success turns the row green and adds one to n_ok.
            for (int i = 0; i < n; i++)
            {
                Application.DoEvents();
                int j = i;
                string  user_id = table3.TableModel.Rows[j].Cells[1].Text;
                string ps_classid = table3.TableModel.Rows[j].Cells[3].Text;
                decimal last_readdate_num = Basicfs.getdecimal(table3.TableModel.Rows[j].Cells[7].Text);
                decimal this_num = Basicfs.getdecimal(table3.TableModel.Rows[j].Cells[8].Text);
                decimal fee_num = Basicfs.getdecimal(table3.TableModel.Rows[j].Cells[9].Text);
                FeeRec rmrec = new FeeRec();
                // The last reading date is optional. A non-empty date must have three
                // '-'-separated numeric parts forming a valid date and is rewritten as yyyy-MM-dd,
                // so a single-digit month or day gains a leading zero.
                string dt = table3.TableModel.Rows[j].Cells[5].Text.Trim();
                if (dt != "")
                {
                    string[] d = table3.TableModel.Rows[j].Cells[5].Text.Split('-');
                    if (d.Length != 3)
                    {
                        AddsrvMsg(user_id + "房间上次抄表日期格式错误");
                        table3.TableModel.Rows[i].ForeColor = Color.Red;
                        table3.TableModel.Rows[i].Cells[10].Text = "房间上次抄表日期格式错误";
                        continue;
                    }
                    try
                    {
                        dt = new DateTime(int.Parse(d[0]), int.Parse(d[1]), int.Parse(d[2])).ToString("yyyy-MM-dd");
                    }
                    catch
                    {
                        AddsrvMsg(user_id + "房间上次抄表日期格式错误");
                        table3.TableModel.Rows[i].Cells[10].Text = "房间上次抄表日期格式错误";
                        table3.TableModel.Rows[i].ForeColor = Color.Red;
                        continue;
                    }
                }
                table3.TableModel.Rows[j].Cells[5].Text = dt;
                // The normalized date becomes the record's start date.
                rmrec.start_time = table3.TableModel.Rows[j].Cells[5].Text;
                rmrec.end_time = frm.t_cbdate.Value.ToString("yyyy-MM-dd");

                //表计信息
                DataSet ds = new DataSet();
                // Exactly one meter of the class must exist for the room; it supplies the meter id
                // and the multiplier ps_bl.
                if (AppStart.DataResp.Readdata("select * from wg_pubset where user_id='" + sqlsafe(user_id) + "' and ps_classid='" + sqlsafe(ps_classid) + "'", ref ds) != 1)
                {
                    AddsrvMsg(user_id + ps_classid + "表号不存在");
                    table3.TableModel.Rows[i].ForeColor = Color.Red;
                    table3.TableModel.Rows[i].Cells[10].Text = "表号不存在";
                    continue;
                }
                
                rmrec.ps_id = ds.Tables[0].Rows[0]["ps_id"].ToString();
                rmrec.fee_bl = Basicfs.getdecimal(ds.Tables[0].Rows[0]["ps_bl"].ToString());
                rmrec.change_status = "0";
                rmrec.fee_classid = "01";
                rmrec.fee_status = "0";
                DataSet du = new DataSet();
                // Exactly one room row must match; it supplies the name and wglx_id.
                if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqlsafe(user_id) + "'", ref du)!=1)
                {
                    AddsrvMsg(user_id + "房间不存在");
                    table3.TableModel.Rows[i].ForeColor = Color.Red;
                    table3.TableModel.Rows[i].Cells[10].Text = "房间不存在";
                    continue;
                }
                rmrec.user_name = du.Tables[0].Rows[0]["user_name"].ToString();
                rmrec.user_id = user_id;
                rmrec.wglx_id = du.Tables[0].Rows[0]["wglx_id"].ToString();
                bool is_set_feerm = false;
                string dein_parame_lastci_stepstatus = "0";
                // is_set_feerm starts false, so this lookup always runs, and only a single active
                // (fstatus '1') setting for the class sets it true. Zero or several matches mark
                // the row and continue; any other count reaches the not-set branch below.
                if (!is_set_feerm)
                {
                    DataSet eu = new DataSet();
                    int n_eu = AppStart.DataResp.Readdata("select * from wg_feermmx where user_id='" + sqlsafe(rmrec.user_id) + "' and ml_id='" + sqlsafe(ps_classid) + "' and fstatus='1'",
                        ref eu);
                    if (n_eu == 1)
                    {
                        rmrec.fee_no = eu.Tables[0].Rows[0]["fee_no"].ToString();
                        rmrec.fee_name = eu.Tables[0].Rows[0]["fee_name"].ToString();
                        rmrec.fee_style = eu.Tables[0].Rows[0]["fee_style"].ToString();
                        rmrec.fee_price = Basicfs.getdecimal(eu.Tables[0].Rows[0]["fee_price"].ToString());
                        rmrec.fee_sffs = eu.Tables[0].Rows[0]["fee_sffs"].ToString();
                        rmrec.wglx_id = "";
                        rmrec.ml_id = eu.Tables[0].Rows[0]["ml_id"].ToString();
                        rmrec.fee_note = eu.Tables[0].Rows[0]["feermmx_note"].ToString();
                        dein_parame_lastci_stepstatus = eu.Tables[0].Rows[0]["wfs_stepstatus"].ToString();
                        // Overwrites the shared rounding setting; getuser sets it again for manual
                        // entry.
                        swork_feedotsize = eu.Tables[0].Rows[0]["fee_dotsize"].ToString();
                        is_set_feerm = true;
                    }
                    else if (n_eu == 0)
                    {
                        table3.TableModel.Rows[i].ForeColor = Color.Red;
                        AddsrvMsg(user_id + "表计类型对应房间收费设置未定义,请在【客户资料】->【房间收费设置】添加后再操作!");
                        table3.TableModel.Rows[i].Cells[10].Text = "表计类型对应房间收费设置未定义,,请在【客户资料】->【房间收费设置】添加后再操作!";
                        continue;
                    }
                    else if (n_eu > 1)
                    {
                        table3.TableModel.Rows[i].ForeColor = Color.Red;
                        AddsrvMsg(user_id + "表计类型对应房间收费设置重复定义,请在【客户资料】->【房间收费设置】清理后再操作!");
                        table3.TableModel.Rows[i].Cells[10].Text = "表计类型对应房间收费设置重复定义,,请在【客户资料】->【房间收费设置】清理后再操作!";
                        continue;
                    }
                }
                if (!is_set_feerm)
                {
                    table3.TableModel.Rows[i].ForeColor = Color.Red;
                    AddsrvMsg(user_id + "房间收费项目未设置");
                    table3.TableModel.Rows[i].Cells[10].Text = "房间收费项目未设置";
                }
                else
                {
                    // last_num is the opening reading from cell 7 of the sheet row.
                    rmrec.last_num = last_readdate_num;
                    rmrec.this_num = this_num;
                    // Here the multiplier goes into the usage stored on the record: a usage of 30
                    // with ps_bl 2 is stored as 60. A flat total is that usage times the price, so
                    // 60 × 1.50 gives 90.00.
                    rmrec.fee_num = fee_num * rmrec.fee_bl;
                    // A tiered setting needs its tier rows; without them the row is marked and
                    // skipped.
                    if (dein_parame_lastci_stepstatus == "1")
                    {
                        DataSet ln = new DataSet();
                        if (AppStart.DataResp.Readdata("select * from wg_stepsz where fee_no='" + sqlsafe(rmrec.fee_no) + "'", ref ln) > 0)
                        {
                            rmrec.fee_total = Basicfs.get_steptotal(rmrec.fee_num, ln);
                            rmrec.fee_price = new decimal(0,0,0,false,2);
                        }
                        else
                        {
                            table3.TableModel.Rows[i].ForeColor = Color.Red;
                            AddsrvMsg(user_id + "阶梯计费未设置");
                            table3.TableModel.Rows[i].Cells[10].Text = "阶梯计费未设置!";
                            continue;
                        }
                    }
                    else
                    {
                        // Rounds half away from zero to cents; the multiplier is already part of
                        // fee_num.
                        rmrec.fee_total = decimal.Round(rmrec.fee_num * rmrec.fee_price, 2, MidpointRounding.AwayFromZero);
                    }
                    // Same rounding setting step as the manual save in BN_lslr_Click.
                    rmrec.fee_total = commonclass.getFeeTranlate(swork_feedotsize,rmrec.fee_total);
                    rmrec.change_status = "0";
                    rmrec.create_man = AppStart.sLoginId;
                    rmrec.create_time = Basicfs.GetTimeString();
                    rmrec.fee_zllater = new decimal(0, 0, 0, false, 2);
                    rmrec.rec_status = "1";
                    rmrec.fee_type = "普通费用";
                    string s_errmsg = "";
                    // ProcFeeRecs reports its failure text through s_errmsg, which goes into the
                    // row's message cell.
                    if (!Dataapps.ProcFeeRecs(ref rmrec, ref s_errmsg))
                    {
                        AddsrvMsg(user_id + "保存失败!" + s_errmsg);
                        table3.TableModel.Rows[i].Cells[10].Text = "保存失败!" + s_errmsg;
                        table3.TableModel.Rows[i].ForeColor = Color.Red;
                    }
                    else
                    {
                        table3.TableModel.Rows[i].ForeColor = Color.Green;
                        AddsrvMsg(user_id + "保存成功!");
                        n_ok++;
                    }

                }
            }
            AppStart.HideWait();
            BN_cbd_in.Enabled = true;
            BN_cbd_out.Enabled = true;
            // Saving is disabled after one pass, so the same rows cannot be submitted again
            // without another import.
            BN_cbd_save.Enabled = false;

            this.Cursor = Cursors.Arrow;
            table3.Enabled = true;
            // Clear stays available while rows, with their red or green results, remain on screen.
            if (table3.TableModel.Rows.Count > 0)
            {
                BN_clrcbd.Enabled = true;
            }
            else
            {
                BN_clrcbd.Enabled = false;
            }
            AddMsg("Ready");
            // Success is reported when at least one row was saved, even if others failed.
            if (n_ok > 0)
            {
                AddsrvMsg(n_ok.ToString() + "行成功!");
                MessageBox.Show(n_ok.ToString() + "行成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                AddsrvMsg("保存失败!");
                MessageBox.Show("保存失败!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// 消息信息
        /// </summary>
        /// <param name="sMsg"></param>
        public void AddsrvMsg(string sMsg)
        {

        }
        /// <summary>
        /// 清除所有
        /// </summary>
        public void CLRsrvMsg()
        {

        }
        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void table3_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Renumbers the sequence column after a sort.
            commonclass.BuildRowIndex(table3);
        }
        /// <summary>
        /// 清空单据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_clrcbd_Click(object sender, EventArgs e)
        {
            // Empties table3 and disables save and clear until the next import.
            commonclass.ResetTable(table3, commonclass.TableRowDefaultHeight, "");
            BN_cbd_save.Enabled = false;
            BN_clrcbd.Enabled = false;
        }
        /// <summary>
        /// 关闭前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmcblr_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Resets the main window's status text, which this form changes while it works.
            AddMsg("Ready");
        }
        /// <summary>
        /// 选择房间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_seluserid_Click(object sender, EventArgs e)
        {
            // roomselshow opens the room picker and returns the chosen id, or an empty string when
            // nothing was chosen; the dialog flag is lowered afterwards.
            string s_result = AppStart.roomselshow();
            AppStart.sysShowDialogBox = false; 
            if (s_result == "") return;
            t_userid.Text = s_result;
            // The checks run again after assignment, so this handler follows the same checks and
            // load sequence as t_userid_KeyDown.
            if (t_userid.Text == "")
            {
                MessageBox.Show("请输入房间编号!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_userid.Focus();
            }
            else if (t_ps_classid.Text == "")
            {
                MessageBox.Show("请选择表类别!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_ps_classid.Focus();
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                t_userid.Enabled = false;
                lab_username.Text = "";
                lab_readstart.Text = "";
                lab_readstart.Enabled = false;
                t_feenum.Text = "";
                lab_readthis.Text = "";
                showwait(true);
                AddMsg("载入表计信息,请稍候...");
                WaitMsg();
                string s_errmsg = "";
                next_user_id = "";
                // Loads the picked room exactly as a typed id would be loaded.
                if (getuser(t_userid.Text, t_ps_classid.Text,ref s_errmsg,ref next_user_id))
                {

                    lab_readstart.Text = feeRec.last_num.ToString("0.00");
                    lab_username.Text = feeRec.user_name;
                    t_feenum.Enabled = true;
                    lab_readstart.Enabled = true;
                    t_feenum.Focus();
                    load_cbrec(t_userid.Text,feeRec.fee_no,feeRec.ps_id);
                    AddMsg("Ready");
                    showwait(false);
                    t_userid.Enabled = true;
                    this.Cursor = Cursors.Arrow;
                }
                else
                {
                    AddMsg("Ready");
                    showwait(false);
                    this.Cursor = Cursors.Arrow;
                    t_userid.Enabled = true;
                    t_userid.Focus();
                    MessageBox.Show(s_errmsg,"提示",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// 用量/止数变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void t_feenum_TextChanged(object sender, EventArgs e)
        {
            // Recomputes on every change of the input, so the result label follows the typing;
            // text that decimal.Parse rejects shows calinputdata's error box.
            calinputdata();
        }
        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_confirm_Click(object sender, EventArgs e)
        {
            // Runs the same check and load sequence as pressing Enter in the room box.
            if (t_userid.Text == "")
            {
                MessageBox.Show("请输入房间编号!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_userid.Focus();
            }
            else if (t_ps_classid.Text == "")
            {
                MessageBox.Show("请选择表类别!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                t_ps_classid.Focus();
            }
            else
            {
                this.Cursor = Cursors.WaitCursor;
                t_userid.Enabled = false;
                lab_username.Text = "";
                lab_readstart.Text = "";
                t_feenum.Text = "";
                lab_readthis.Text = "";
                lab_readstart.Enabled = false;
                showwait(true);
                AddMsg("载入表计信息,请稍候...");
                WaitMsg();
                string s_errmsg = "";
                next_user_id = "";
                if (getuser(t_userid.Text, t_ps_classid.Text, ref s_errmsg, ref next_user_id))
                {

                    lab_readstart.Text = feeRec.last_num.ToString("0.00");
                    lab_username.Text = feeRec.user_name;
                    t_feenum.Enabled = true;
                    lab_readstart.Enabled = true;
                    t_feenum.Focus();
                    load_cbrec(t_userid.Text, feeRec.fee_no, feeRec.ps_id);
                    AddMsg("Ready");
                    showwait(false);
                    t_userid.Enabled = true;
                    this.Cursor = Cursors.Arrow;
                }
                else
                {
                    AddMsg("Ready");
                    showwait(false);
                    this.Cursor = Cursors.Arrow;
                    t_userid.Enabled = true;
                    t_userid.Focus();
                    MessageBox.Show(s_errmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// 开始排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void table2_BeginSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Removes the last row, which is the totals row, before XPTable sorts, so it is not
            // ordered among the data; table2_EndSort appends it again at the end.
            if (table2.TableModel == null) return;
            if (table2.TableModel.Rows.Count < 1) return;
            table2.BeginUpdate();
            table2.TableModel.Rows.RemoveAt(table2.TableModel.Rows.Count - 1);
            table2.EndUpdate();
        }
    }
}
