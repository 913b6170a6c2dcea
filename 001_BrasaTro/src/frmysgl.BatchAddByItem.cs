/*
 * Part of the frmysgl form that lists fee records for a room picked in the room tree and creates
 * fee records in batches. Selecting a room node builds a chain of extra SQL conditions from the
 * filter controls and passes it to ListFeeRecs, then remembers the room in s_selected_rmid.
 * BN_batchadd_zqx_Click reads options from a dialog, lets create_feerecs fill a DataTable and
 * saves each row through Dataapps.ProcFeeRecs. BN_batchadd_lsx_Click queries the rooms and one
 * temporary fee item itself, works out each amount from fee_style and saves it the same way. Both
 * batch handlers then list only the records saved in that run, by their fs_id values, and call
 * addmsg_swtx once for each distinct room.
 */
using System;
using System.Management;
using System.Data.Odbc;
using System.Data;
using System.Windows.Forms;

using TOPReport;
using org.in2bits.MyXls;
using XPTable.Models;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace BrasaTro
{
    public partial class frmysgl : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a single-quoted SQL literal or
        /// DataTable.Select filter, e.g. O'Neil becomes O''Neil; null gives an empty string.
        /// </summary>
        private static string sqlvalue(string value)
        {
            if (value == null)
            {
                return "";
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Level 1 nodes are buildings under a city node and load their rooms on demand. Level 2
        /// nodes are rooms and list that room's fee records. Level 0 nodes only reset the cursor.
        /// </summary>
        private void tree_room_AfterSelect(
            object sender,
            System.Windows.Forms.TreeViewEventArgs e)
        {
            System.Windows.Forms.TreeNode n = e.Node;
            // Cleared first so that selecting a city or building leaves no room chosen;
            // BN_batchadd_zqx_Click pre-fills its dialog from this field.
            s_selected_rmid = "";
            if (n == null)
            {
                return;
            }
            if (n.Level == 1)
            {
                string city_id;
                string build_id;
                bool nodes_status = false;
                // The city id is looked up from the parent node's text, and the building id from
                // that city id plus this node's text.
                city_id = this.getcity_id(n.Parent.Text);
                build_id = this.getcitybuild_id(city_id, n.Text);
                // A building that already has child nodes has had its rooms loaded, so the load
                // runs only while the node is empty.
                if (n.Nodes.Count > 0)
                {
                    nodes_status = true;
                }
                if (!nodes_status)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Either lookup may return an empty string, and then no load is attempted.
                    if ((city_id != "") && (build_id != ""))
                    {
                        this.loadtreeroom_rooms(n, city_id, build_id);
                    }
                }
            }
            else if (n.Level == 2)
            {
                this.Cursor = Cursors.WaitCursor;
                string[] node_temp_str;
                string strsql = "";
                // The room id is the text before the first '|'; a text without '|' gives the whole
                // text as element 0.
                node_temp_str = n.Text.Split('|');

                this.Cursor = Cursors.WaitCursor;
                BN_find.Enabled = false;
                AddMsg("正在查询,请稍候...");
                // Stores the two date-checkbox states for the current login before querying.
                this.saveconfig();
                commonclass.ResetTable(
                    table1,
                    commonclass.TableRowDefaultHeight,
                    "");
                strsql = "";
                // Each condition begins with " and ", so the string is a chain of extra conditions
                // handed to ListFeeRecs. getfeeitem may append to it through the ref argument.
                strsql = " and wg_userinit.user_id='" + sqlvalue(node_temp_str[0]) + "'";
                this.getfeeitem(ref strsql);

                // The date limits apply only while the picker's checkbox is ticked, and they
                // compare as yyyy-MM-dd text.
                if (t_feetime_start.Checked)
                {
                    strsql = strsql
                        + " and wg_feerecs.start_time>='"
                        + t_feetime_start.Value.ToString("yyyy-MM-dd")
                        + "' ";
                }
                if (t_feetime_end.Checked)
                {
                    strsql = strsql
                        + " and wg_feerecs.end_time<='"
                        + t_feetime_end.Value.ToString("yyyy-MM-dd")
                        + "' ";
                }
                // Limits create_time to the one chosen day, from "<day> 00:00:00" to "<day>
                // 23:59:59" inclusive.
                if (t_create_time.Checked)
                {
                    strsql = strsql
                        + " and wg_feerecs.create_time>='"
                        + t_create_time.Value.ToString("yyyy-MM-dd")
                        + " 00:00:00' ";
                    strsql = strsql
                        + " and wg_feerecs.create_time<='"
                        + t_create_time.Value.ToString("yyyy-MM-dd")
                        + " 23:59:59' ";
                }
                // Any status text other than "已审" or "未审" adds no verify_status condition, so
                // verified and unverified records are both listed.
                if (select_sh_status.Text == "已审")
                {
                    strsql = strsql + " and wg_feerecs.verify_status='1' ";
                }
                else if (select_sh_status.Text == "未审")
                {
                    strsql = strsql + " and wg_feerecs.verify_status='0' ";
                }

                this.ListFeeRecs(strsql);
                // Set only after the listing runs. The batch dialog later reads it as the default
                // room.
                s_selected_rmid = node_temp_str[0];
                AddMsg("Ready");
                BN_find.Enabled = true;
                this.Cursor = Cursors.Arrow;
            }
            // Also resets the cursor on the building and level 0 branches.
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Context-menu item that runs the Add button's handler with null arguments.
        /// </summary>
        private void cmi_add_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            BN_add_Click(null, null);
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Context-menu item that runs the batch-add button's handler with null arguments.
        /// </summary>
        private void cmi_batchadd_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            BN_batchadd_Click(null, null);
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Does nothing while pageload_status is set. Otherwise it stores "1" or "0" for each date
        /// checkbox under a key per login id.
        /// </summary>
        void saveconfig()
        {
            if (pageload_status)
            {
                return;
            }
            // Both branches below overwrite this initial value, so only the checkbox state decides
            // what is stored.
            string sCheck = "0";
            if (t_feetime_start.Checked)
            {
                sCheck = "1";
            }
            else
            {
                sCheck = "0";
            }
            AppStart.set_user_key(AppStart.sLoginId, "frmysgl_feestartcxchecked", sCheck);
            sCheck = "0";
            if (t_feetime_end.Checked)
            {
                sCheck = "1";
            }
            else
            {
                sCheck = "0";
            }
            AppStart.set_user_key(AppStart.sLoginId, "frmysgl_feeendcxchecked", sCheck);
        }

        private void t_feetime_start_ValueChanged(
            object sender,
            System.EventArgs e)
        {
            if (pageload_status)
            {
            }
        }

        private void t_feetime_end_ValueChanged(
            object sender,
            System.EventArgs e)
        {
            if (pageload_status)
            {
            }

        }

        /// <summary>
        /// Batch creation of periodic fee records. The dialog's choices go to create_feerecs, which
        /// fills dt_feerecs. Each row becomes a FeeRec saved by ProcFeeRecs. The saved ones are
        /// then listed and each distinct room is notified.
        /// </summary>
        private void BN_batchadd_zqx_Click(object sender, EventArgs e)
        {
            //定义变量
            int packet_num = 0;
            // Collects the fs_id of every saved record as "a,b,c", used afterward to list just
            // those records.
            string packet_feerec = "";
            //定义变量

            //判断是否是密码狗，如果是跳过，不是判断开发数量是否超过系统许可
            if (!commonclass.getdogstatus())
            {
                // Applies only when getdogstatus returns false. A used-room count strictly above
                // room_max_nodog stops the batch, and a count equal to it is allowed.
                if (commonclass.getusedrooms() > AppStart.room_max_nodog)
                {
                    MessageBox.Show(String.Format("您的房间数超过最大许可数{0}!", AppStart.room_max_nodog), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            //判断是否是密码狗，如果是跳过，不是判断开发数量是否超过系统许可

            //初始化状态
            this.Cursor = Cursors.WaitCursor;
            // Set while the modal dialog is open and cleared on both the cancel path and the OK
            // path.
            AppStart.sysShowDialogBox = true;
            //初始化状态

            //创建窗口
            frmysgl_batchadd frm = new frmysgl_batchadd();
            //创建窗口

            //初始化窗口
            frm.user_id.Text = s_selected_rmid;
            // The dialog opens with the last selected room and the last batch fee name. Both are
            // read back after OK so the next batch starts from them.
            frm.fee_no.Text = s_batchadd_feename;

            //创建状态
            if (frm.ShowDialog() != DialogResult.OK)
            {
                // On cancel the state is restored and nothing is created.
                AppStart.sysShowDialogBox = false;
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                return;
            }
            //创建状态

            //获取窗口数据
            AppStart.sysShowDialogBox = false;
            s_batchadd_feename = frm.fee_no.Text;
            s_selected_rmid = frm.user_id.Text;

            //初始化状态
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在创建,请稍候...");
            AppStart.ShowWait();
            //初始化状态

            //初始化变量
            DataTable dt_feerecs = new DataTable();
            // Schema that create_feerecs fills through its ref argument. The loop below reads
            // RM_ID, FEE_NO, FEE_NAME, FEE_STYLE, FEE_TYPE, WGLX_ID, FEE_NOTE, START_TIME,
            // END_TIME and the four decimal columns FEE_BL, FEE_NUM, FEE_PRICE, FEE_TOTAL.
            dt_feerecs.Columns.Add("GARD_ID", typeof(string));
            dt_feerecs.Columns.Add("RM_ID", typeof(string));
            dt_feerecs.Columns.Add("CUST_NAME", typeof(string));
            dt_feerecs.Columns.Add("WGLX_ID", typeof(string));
            dt_feerecs.Columns.Add("FEE_NO", typeof(string));
            dt_feerecs.Columns.Add("FEE_NAME", typeof(string));
            dt_feerecs.Columns.Add("FEE_STYLE", typeof(string));
            dt_feerecs.Columns.Add("FEE_TYPE", typeof(string));
            dt_feerecs.Columns.Add("FEE_MONTH", typeof(string));
            dt_feerecs.Columns.Add("START_TIME", typeof(string));
            dt_feerecs.Columns.Add("END_TIME", typeof(string));
            dt_feerecs.Columns.Add("FEE_ZNJSDATE", typeof(string));
            dt_feerecs.Columns.Add("LAST_NUM", typeof(decimal));
            dt_feerecs.Columns.Add("THIS_NUM", typeof(decimal));
            dt_feerecs.Columns.Add("FEE_PRICE", typeof(decimal));
            dt_feerecs.Columns.Add("FEE_NUM", typeof(decimal));
            dt_feerecs.Columns.Add("FEE_BL", typeof(decimal));
            dt_feerecs.Columns.Add("FEE_TOTAL", typeof(decimal));
            dt_feerecs.Columns.Add("FEE_NOTE", typeof(string));

            // Distinct room ids of the saved records, so that addmsg_swtx is called once per room
            // and not once per record.
            DataTable dt_user = new DataTable();
            dt_user.Columns.Add("user_id", typeof(string));

            // Cleared before create_feerecs runs, so the message window at the end shows only rows
            // added during this batch.
            dtbatchaddmsgtable.Rows.Clear();
            //初始化变量

            //根据参数创建记录
            this.create_feerecs(
                frm.select_cityid,
                frm.select_buildid,
                frm.select_userid,
                frm.select_feeno,
                frm.select_sq_num,
                frm.select_sq_num_dw,
                frm.select_lrmode,
                frm.select_datamode,
                frm.select_createmode,
                frm.select_endtime,
                ref dt_feerecs);
            //根据参数创建记录

            //生成记录
            if (dt_feerecs.Rows.Count > 0)
            {
                //初始化状态
                AddMsg("正在处理,请稍候...");
                AppStart.ShowWait();
                decimal perwidth = 100.00M;
                // Progress step per row. With 8 rows the step is 12.5, and row i sets the bar to
                // (int)(12.5 × i), so the last row (i = 7) shows 87.
                perwidth = perwidth / Convert.ToDecimal(dt_feerecs.Rows.Count);
                AppStart.ShowWaitMsg("");
                //初始化状态

                //生成记录
                for (int i = 0; i < dt_feerecs.Rows.Count; i++)
                {
                    // Lets the form and the wait window repaint during a long loop.
                    Application.DoEvents();

                    //生成实体类
                    FeeRec m1 = new FeeRec();
                    // The decimal columns are parsed back from their string form, so each of those
                    // cells must hold a number; an empty cell gives a text that decimal.Parse
                    // rejects.
                    m1.user_id = dt_feerecs.Rows[i]["RM_ID"].ToString();
                    m1.fee_no = dt_feerecs.Rows[i]["FEE_NO"].ToString();
                    m1.fee_name = dt_feerecs.Rows[i]["FEE_NAME"].ToString();
                    m1.fee_style = dt_feerecs.Rows[i]["FEE_STYLE"].ToString();
                    m1.fee_type = dt_feerecs.Rows[i]["FEE_TYPE"].ToString();
                    m1.wglx_id = dt_feerecs.Rows[i]["WGLX_ID"].ToString();
                    m1.fee_note = dt_feerecs.Rows[i]["FEE_NOTE"].ToString();
                    m1.start_time = dt_feerecs.Rows[i]["START_TIME"].ToString();
                    m1.end_time = dt_feerecs.Rows[i]["END_TIME"].ToString();
                    // Every generated record starts unpaid, unverified, with rec_status "1",
                    // fee_sffs "周期性" and fee_ishand "1". this_num and last_num are set to zero,
                    // whatever LAST_NUM and THIS_NUM hold.
                    m1.change_status = "0";
                    m1.create_man = AppStart.sLoginId;
                    // Each record gets its own timestamp from Basicfs.GetTimeString at the moment
                    // it is built.
                    m1.create_time = Basicfs.GetTimeString();
                    m1.fee_bl = decimal.Parse(dt_feerecs.Rows[i]["FEE_BL"].ToString());
                    m1.fee_end = "";
                    m1.fee_num = decimal.Parse(dt_feerecs.Rows[i]["FEE_NUM"].ToString());
                    m1.fee_price = decimal.Parse(dt_feerecs.Rows[i]["FEE_PRICE"].ToString());
                    m1.fee_total = decimal.Parse(dt_feerecs.Rows[i]["FEE_TOTAL"].ToString());
                    m1.fee_zllater = .00M;
                    m1.fph_id = "";
                    // fs_id starts empty and is read back after ProcFeeRecs, which receives the
                    // record by ref.
                    m1.fs_id = "";
                    m1.this_num = .00M;
                    m1.last_num = .00M;
                    m1.pay_man = "";
                    m1.pay_time = "";
                    m1.payment = "";
                    m1.ps_id = "";
                    m1.read_date = "";
                    m1.rec_status = "1";
                    m1.rp_id = "";
                    m1.verify_man = "";
                    m1.verify_time = "";
                    m1.fee_sffs = "周期性";
                    m1.fee_ishand = "1";
                    //生成实体类

                    //读取业务数据
                    string ref_errinfo = "";
                    // A failed save is skipped. Its error text is not used, and the progress bar
                    // still advances.
                    if (!Dataapps.ProcFeeRecs(ref m1, ref ref_errinfo))
                    {
                        packet_num = (int)(perwidth * i);
                        AppStart.ShowWaitPos(packet_num);
                        continue;
                    }
                    //读取业务数据

                    //生成记录
                    {
                        // Joins the fs_ids with commas and no leading separator, e.g. "A1", then
                        // "A1,A2".
                        if (packet_feerec == "")
                        {
                            packet_feerec = packet_feerec + m1.fs_id;
                        }
                        else
                        {
                            packet_feerec = packet_feerec + "," + m1.fs_id;
                        }
                        // Looks for the room in dt_user, so that each room is added only once.
                        DataRow[] x_rows = dt_user.Select("user_id='" + sqlvalue(m1.user_id) + "'");
                        bool x_status = false;
                        if (x_rows != null)
                        {
                            if (x_rows.Length >= 1)
                            {
                                x_status = true;
                            }
                        }
                        if (!x_status)
                        {
                            DataRow x_newrow = dt_user.NewRow();
                            x_newrow["user_id"] = m1.user_id;
                            dt_user.Rows.Add(x_newrow);
                            // Commits the new row, so dt_user keeps only unchanged rows.
                            dt_user.AcceptChanges();
                        }
                        packet_num = (int)(perwidth * i);
                        AppStart.ShowWaitPos(packet_num);
                    }
                    //生成记录

                }
                //生成记录

                //创建状态
                AppStart.HideWait();
                AppStart.ShowWait();
                //创建状态

                //列示生成记录
                if (packet_feerec != "")
                {
                    string fs_where = "";
                    // Turns "A1,A2" into " and wg_feerecs.fs_id in('A1','A2') ". The ids are
                    // placed in quotes without passing through sqlvalue.
                    string[] strr = packet_feerec.Split(',');
                    for (int i = 0; i < strr.Length; i++)
                    {
                        if (fs_where == "")
                        {
                            fs_where = fs_where + "'" + strr[i] + "'";
                        }
                        else
                        {
                            fs_where = fs_where + ",'" + strr[i] + "'";
                        }
                    }
                    fs_where = " and wg_feerecs.fs_id in(" + fs_where + ") ";
                    // The table is refilled with only the records saved in this batch.
                    this.ListFeeRecs(fs_where);
                    if (dt_user.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt_user.Rows.Count; i++)
                        {
                            Application.DoEvents();
                            // Called once for each distinct room that got at least one record.
                            AppStart.fsApp.addmsg_swtx(
                                dt_user.Rows[i]["user_id"].ToString());
                        }
                    }
                }
                //列示生成记录
            }
            //生成记录
            AppStart.ShowWait();
            // Shows the rows collected in dtbatchaddmsgtable during the batch, if there are any.
            if (dtbatchaddmsgtable.Rows.Count > 0)
            {
                AppStart.fsApp.ShowMsgWnd("系统消息", dtbatchaddmsgtable);
            }
            // BN_find is enabled again here even if the batch produced nothing.
            BN_find.Enabled = true;
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Batch creation of temporary fee records. It filters rooms from the dialog, requires
        /// exactly one matching fee item and reserves one serial per room. It then computes and
        /// saves a record for each room that passes the duplicate check, and finally lists the
        /// saved records and reports how many were created.
        /// </summary>
        private void BN_batchadd_lsx_Click(object sender, EventArgs e)
        {
            // The same license check as the periodic batch: a room count above room_max_nodog
            // aborts when getdogstatus returns false.
            if (!commonclass.getdogstatus())
            {
                if (commonclass.getusedrooms() > AppStart.room_max_nodog)
                {
                    AddMsg("Ready");
                    MessageBox.Show(String.Format("您的房间数超过最大许可数{0}!", AppStart.room_max_nodog), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            this.Cursor = Cursors.WaitCursor;
            AppStart.sysShowDialogBox = true;
            frmysgl_batchaddlsx frm = new frmysgl_batchaddlsx();
            frm.setdate_value(frm.start_time, "");
            frm.setdate_value(frm.end_time, "");
            if (frm.ShowDialog() != DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
                return;
            }

            AppStart.sysShowDialogBox = false;
            AddMsg("正在处理,请稍候...");
            // A blank picker gives an empty start_time or end_time, and that empty text is stored
            // on every record.
            string start_time = frm.start_time.CustomFormat == " " ? "" : frm.start_time.Value.ToString("yyyy-MM-dd");
            string end_time = frm.end_time.CustomFormat == " " ? "" : frm.end_time.Value.ToString("yyyy-MM-dd");
            // Refreshed before the query; its value goes directly into the city_id in(...) list
            // that limits which rooms can be selected.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            string xp_where = "";
            if (frm.house_usage.Text != "")
            {
                xp_where = xp_where + " and wg_userinit.house_usage='"+sqlvalue(frm.house_usage.Text)+"' ";
            }
            if (frm.user_status.Text != "")
            {
                xp_where = xp_where + " and wg_userinit.user_status='" + sqlvalue(frm.user_status.Text) + "' ";
            }
            if (frm.wglx_id.Text != "")
            {
                xp_where = xp_where + " and wg_userinit.wglx_id='" + sqlvalue(frm.wglx_id.Text) + "' ";
            }
            // "无" selects RM_SRVID '0' and "客户" selects '1' or '2'. An empty choice also defaults
            // to '1' or '2', and any other text adds no condition.
            if (frm.RM_SRVID.Text != "")
            {
                if (frm.RM_SRVID.Text == "无")
                {
                    xp_where = xp_where + " and wg_userinit.RM_SRVID='0' ";
                }
                else if (frm.RM_SRVID.Text == "客户")
                {
                    xp_where = xp_where + " and wg_userinit.RM_SRVID in('1', '2') ";
                }
            }
            else
            {
                xp_where = xp_where + " and wg_userinit.RM_SRVID in('1', '2') ";
            }
            // The building filter is applied only when a city is also chosen, because the building
            // id lookup needs the city id.
            if (frm.city_id.Text != "")
            {
                string mployer_id = getcity_id(frm.city_id.Text);
                xp_where = xp_where + " and wg_userinit.city_id='" + sqlvalue(mployer_id) + "' ";
                if (frm.build_id.Text != "")
                {
                    string fee_id = getcitybuild_id(mployer_id, frm.build_id.Text);
                    xp_where = xp_where + " and wg_userinit.build_id='" + sqlvalue(fee_id) + "' ";
                }
            }
            DataSet ds = new DataSet();
            string strsql = "select ";
            strsql = strsql + "wg_userinit.user_id as user_id, ";
            strsql = strsql + "wg_userinit.user_name as user_name, ";
            strsql = strsql + "wg_userinit.user_listid as user_listid, ";
            strsql = strsql + "wg_userinit.user_address as user_address, ";
            strsql = strsql + "wg_userinit.user_bankid as user_bankid, ";
            strsql = strsql + "wg_userinit.user_tel as user_tel, ";
            strsql = strsql + "wg_userinit.build_area as build_area, ";
            strsql = strsql + "wg_userinit.in_area as in_area, ";
            strsql = strsql + "wg_userinit.people_num as people_num, ";
            strsql = strsql + "wg_userinit.floor_id as floor_id, ";
            strsql = strsql + "wg_userinit.user_mobile as user_mobile ";
            //from
            strsql = strsql + "from wg_userinit where wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            // The returned count is used as the number of rooms in ds. Rooms are ordered by
            // user_listid, which also decides the order in which the serials are assigned.
            int rows = AppStart.DataResp.Readdata(strsql + xp_where + " order by wg_userinit.user_listid", ref ds);
            if (rows < 1)
            {
                this.Cursor = Cursors.Arrow;
                AddMsg("Ready");
                MessageBox.Show("没有找到满足条件的房间", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            DataSet ds_feeitem = new DataSet();
            // The fee item must match by name, be temporary, have style 02 to 05 and one of two
            // fee types.
            strsql = "select * from wg_feeitem ";
            strsql = strsql
                + "where fee_name='"
                + sqlvalue(frm.fee_no.Text)
                + "' and fee_sffs='临时性' "
                + "and fee_style in('02', '03', '04', '05') "
                + "and fee_type in('普通费用', '附属建筑费用')";
            // Exactly one matching fee item is required; zero or several matches abort before
            // anything is created.
            if (AppStart.DataResp.Readdata(strsql, ref ds_feeitem) != 1)
            {
                this.Cursor = Cursors.Arrow;
                AddMsg("Ready");
                MessageBox.Show("收费项目不存在,请检查", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // One serial is reserved for every room before any record is saved. A failure aborts
            // with no records written, and serials reserved for rooms that are skipped later stay
            // unused.
            string[] bd_id = new string[rows];
            int i = 0;
            for (; i < rows; i++)
            {
                if (!Dataapps.getsequence("wg_feerecs", 14, ref bd_id[i]))
                {
                    this.Cursor = Cursors.Arrow;
                    AddMsg("Ready");
                    MessageBox.Show("收费流水号创建失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            DataTable mdt_u = new DataTable();
            mdt_u.Columns.Add("user_id", typeof(string));
            // Fields of the single matching fee item are read once and shared by every record.
            string fee_no = ds_feeitem.Tables[0].Rows[0]["fee_no"].ToString();
            string fee_name = ds_feeitem.Tables[0].Rows[0]["fee_name"].ToString();
            string fee_calgs = ds_feeitem.Tables[0].Rows[0]["fee_calgs"].ToString();
            string fee_type = ds_feeitem.Tables[0].Rows[0]["fee_type"].ToString();
            string fee_price = ds_feeitem.Tables[0].Rows[0]["fee_price"].ToString();
            string fee_style = ds_feeitem.Tables[0].Rows[0]["fee_style"].ToString();
            string fee_sffs = ds_feeitem.Tables[0].Rows[0]["fee_sffs"].ToString();
            string fee_dotsize = ds_feeitem.Tables[0].Rows[0]["FEE_DOTSIZE"].ToString();

            AppStart.ShowWait();
            string msg_iniid = "";
            // Progress step per room, e.g. 4 rooms gives 25 per room, so the bar reaches 75 at the
            // last room.
            decimal mperwidth = 100.00M / rows;
            AppStart.ShowWaitMsg("");
            int mwaitpos = 0;
            int ok_num = 0;
            for (i = 0; i < rows; i++)
            {
                Application.DoEvents();
                string user_id = ds.Tables[0].Rows[i]["user_id"].ToString();
                // In mode 0 a room is skipped if it already has any record with this fee_no in
                // wg_feerecs or in wg_feerecs_his. Other modes create the record regardless.
                if (frm.lsx_addxz.SelectedIndex == 0)
                {
                    DataSet mds = new DataSet();
                    if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs where user_id='" + sqlvalue(user_id) + "' and fee_no='" + sqlvalue(fee_no) + "'", ref mds) == 1)
                    {
                        mwaitpos = (int)(mperwidth * i);
                        AppStart.ShowWaitPos(mwaitpos);
                        continue;
                    }
                    // Clears the DataSet before it is reused for the history-table query.
                    mds.Reset();
                    if (AppStart.DataResp.Readdata("select top 1 * from wg_feerecs_his where user_id='" + sqlvalue(user_id) + "' and fee_no='" + sqlvalue(fee_no) + "'", ref mds) == 1)
                    {
                        mwaitpos = (int)(mperwidth * i);
                        AppStart.ShowWaitPos(mwaitpos);
                        continue;
                    }
                }
                string cust_name = ds.Tables[0].Rows[i]["user_name"].ToString();
                decimal people_num = Basicfs.getdecimal(ds.Tables[0].Rows[i]["people_num"].ToString());
                decimal build_area = Basicfs.getdecimal(ds.Tables[0].Rows[i]["build_area"].ToString());
                decimal in_area =Basicfs.getdecimal(ds.Tables[0].Rows[i]["in_area"].ToString());
                FeeRec x_m1 = new FeeRec();
                // The serial is taken by room index, so room i always gets the i-th reserved
                // serial.
                x_m1.fs_id = bd_id[i];
                x_m1.rp_id = "";
                x_m1.user_id = user_id;
                x_m1.fee_no = fee_no;
                x_m1.fee_name = fee_name;
                x_m1.fee_type = fee_type;
                x_m1.fee_style = fee_style;
                x_m1.start_time = start_time;
                x_m1.end_time = end_time;
                x_m1.fee_start = "";
                x_m1.fee_end = "";
                x_m1.read_date = "";
                x_m1.ml_id = "";
                x_m1.change_status = "0";
                x_m1.ps_id = "";
                x_m1.fee_sffs = fee_sffs;
                x_m1.rec_status = "1";
                x_m1.fee_ishand = "1";
                // new decimal(100, 0, 0, false, 2) is 1.00. Style 02 charges the price times
                // build_area; e.g. 1.50 × 80 gives 120.00. Style 03 uses in_area instead.
                if (fee_style == "02")
                {
                    x_m1.fee_price = Basicfs.getdecimal(fee_price);
                    x_m1.fee_num = build_area;
                    x_m1.fee_bl = new decimal(100, 0, 0, false, 2);
                    x_m1.fee_total = x_m1.fee_price * x_m1.fee_num;
                }
                else if (fee_style == "03")
                {
                    x_m1.fee_price = Basicfs.getdecimal(fee_price);
                    x_m1.fee_num = in_area;
                    x_m1.fee_bl = new decimal(100, 0, 0, false, 2);
                    x_m1.fee_total = x_m1.fee_price * x_m1.fee_num;
                }
                else if (fee_style == "04")
                {
                    // Style 04 charges the item price once: price × 1.00.
                    x_m1.fee_price = Basicfs.getdecimal(fee_price);
                    x_m1.fee_num =  new decimal(100, 0, 0, false, 2);
                    x_m1.fee_bl = new decimal(100, 0, 0, false, 2);
                    x_m1.fee_total = x_m1.fee_price * x_m1.fee_num;
                }
                else if (fee_style == "05")
                {
                    // Style 05 takes its unit amount from cal_bycalgs, using the room's areas,
                    // people count and floor with the item's fee_calgs formula and price, and then
                    // multiplies it by 1.00.
                    x_m1.fee_price = commonclass.cal_bycalgs(
                                                build_area,
                                                in_area,
                                                .00M,
                                                people_num,
                                                get_floor_id(ds.Tables[0].Rows[i]["floor_id"].ToString()),
                                                fee_calgs,
                                                Basicfs.getdecimal(fee_price));
                    x_m1.fee_num = new decimal(100, 0, 0, false, 2);
                    x_m1.fee_bl = new decimal(100, 0, 0, false, 2);
                    x_m1.fee_total = x_m1.fee_price * x_m1.fee_num;
                }
                // Each style branch sets fee_total, and this step passes it through getFeeTranlate
                // with the item's FEE_DOTSIZE before the record is saved.
                x_m1.fee_total = commonclass.getFeeTranlate(fee_dotsize, x_m1.fee_total);
                string res_err = "";
                // A failed save is skipped without a message and is not counted in ok_num.
                if (!Dataapps.ProcFeeRecs(ref x_m1, ref res_err))
                {
                    mwaitpos = (int)(mperwidth * i);
                    AppStart.ShowWaitPos(mwaitpos);
                    continue;
                }
                if (msg_iniid == "")
                {
                    msg_iniid = msg_iniid + x_m1.fs_id;
                }
                else
                {
                    msg_iniid = msg_iniid + "," + x_m1.fs_id;
                }
                // Counts saved records for the summary message at the end.
                ok_num++;
                // Keeps mdt_u to distinct rooms, so that addmsg_swtx runs once per room.
                DataRow[] x_rows = mdt_u.Select("user_id='" + sqlvalue(x_m1.user_id) + "'");
                bool x_status = false;
                if (x_rows != null)
                {
                    if (x_rows.Length >= 1)
                    {
                        x_status = true;
                    }
                }
                if (!x_status)
                {
                    DataRow x_newrow = mdt_u.NewRow();
                    x_newrow["user_id"] = x_m1.user_id;
                    mdt_u.Rows.Add(x_newrow);
                    mdt_u.AcceptChanges();
                }
                mwaitpos = (int)(mperwidth * i);
                AppStart.ShowWaitPos(mwaitpos);
            }
            AppStart.HideWait();
            AppStart.ShowWait();
            if (msg_iniid != "")
            {
                string msg_where = "";
                string[] strr = msg_iniid.Split(',');
                for (i = 0; i < strr.Length; i++)
                {
                    if (msg_where == "")
                    {
                        msg_where = msg_where + "'" + strr[i] + "'";
                    }
                    else
                    {
                        msg_where = msg_where + ",'" + strr[i] + "'";
                    }
                }
                // Lists only the records saved in this run, in the same way as the periodic batch.
                msg_where = " and wg_feerecs.fs_id in(" + msg_where + ") ";
                this.ListFeeRecs(msg_where);
                if (mdt_u.Rows.Count > 0)
                {
                    for (i = 0; i < mdt_u.Rows.Count; i++)
                    {
                        Application.DoEvents();
                        AppStart.fsApp.addmsg_swtx(
                            mdt_u.Rows[i]["user_id"].ToString());
                    }
                }
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
            // Reports how many records were saved, or warns that none were, e.g. when mode 0
            // skipped every room.
            if (ok_num > 0)
            {
                MessageBox.Show("成功生成" + ok_num.ToString() + "条记录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("没有生成应收记录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
