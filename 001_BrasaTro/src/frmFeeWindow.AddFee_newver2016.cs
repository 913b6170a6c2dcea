/*
 * Posts one payment from the fee window. The rows ticked in table2 are checked against wg_feerecs
 * and wg_feeitem, and every id the save will need is fetched before the database is touched. A
 * single ODBC transaction then writes the rows: fully paid receivables move from wg_feerecs to
 * wg_feerecs_his, partly paid ones are split, and newly entered items go straight into history.
 * The same transaction also adds any prepayment deposit or deduction lines, updates the user's
 * carried balance and inserts one wg_feefph summary row keyed by "SF" plus the new serial. After
 * the commit it logs, prints, saves settings, sends SMS and refreshes balances. Every failure
 * jumps to labelnoupdate, which re-enables the apply button.
 */
using System;
using System.IO;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Net.Mail;
using XPTable.Models;
using org.in2bits.MyXls;
using DevComponents.DotNetBar;
using TOPReport;
using DevComponents.DotNetBar.Controls;

namespace BrasaTro
{
    /// <summary>
    /// 收费窗口
    /// </summary>
    public partial class frmFeeWindow : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Builds the whole charge from the ticked rows of table2 and from these amounts.
        /// d_yinshoutotal, d_znj, d_youhui, d_resp_ysyc, d_resp_ysdk and d_lastzero feed the
        /// fee_total and fee_total_ss formulas of the summary row. d_lastzero is also compared with
        /// t_fee_thiszero to decide whether wg_userinit is updated. sfee_note becomes both fee_desp
        /// and fph_note, and spayment becomes the summary payment. The per-row history records take
        /// their payment from the t_payment text box instead. A positive d_resp_ysyc adds a deposit
        /// line and a positive d_resp_ysdk adds a negative deduction line.
        /// </summary>
        private void AddFee_newver2016(decimal d_yinshoutotal, decimal d_lastzero,
            decimal d_youhui, decimal d_znj,
            string sfee_note, string spayment, decimal d_resp_receieved, decimal d_resp_ysdk, decimal d_resp_ysyc)
        {
            // Written as print_fpid in the wg_feefph insert. Nothing in this method assigns it a
            // non-empty value, so that column is stored as an empty string.
            string sPrintFpid = "";
            // Holds the text of whichever step failed; labelnoupdate appends it to the "更新异常!"
            // message. It stays empty for early exits that show their own MessageBox instead.
            string sErrMsg = "";

            // The outer try catches anything the inner transaction block does not, including
            // exceptions raised after the commit (printing, SMS, ini writes). Its handler restores
            // the apply button, cursor and wait dialog, then reports the error.
            try
            {
                //暂停收费按钮
                tsb_FeeApply.Enabled = false;
                //预收款与预存处理禁止点击
                this.BN_ysdk_pk.Enabled = false;
                //预收款退张按钮禁用
                this.BN_ystz.Enabled = false;
                // The amount box and the grid are locked so the selection and amounts cannot
                // change while the save reads them. On failure only tsb_FeeApply is re-enabled, so
                // these controls stay locked until other code in the form turns them back on.
                t_fee_receieved.Enabled = false;
                table2.Enabled = false;

                // Both strings are cleared again at the start of each attempt, so a message from
                // an earlier attempt cannot leak into this one.
                sPrintFpid = "";
                sErrMsg = "";
                AddMsg("正在保存数据,请稍候...");

                // Every way out of the method calls HideWait: the success path, labelnoupdate and
                // the outer catch. A new exit added later must do the same or the wait dialog
                // stays up.
                AppStart.ShowWait();
                //创建数据源
                if (!AppStart.DataResp.CreateDataSource())
                    goto labelnoupdate;

                // Server time, not the local clock, supplies every create_time and pay_time
                // written below. Its first 10 characters are later used as a date, so the returned
                // string must be at least 10 long or Substring throws.
                string s_servertime = "";
                //取系统时间
                if (!Dataapps.getserver_time(AppStart.DataResp, ref s_servertime))
                {
                    // Aborts before any write if the server clock cannot be read. The error text
                    // comes from AppStart.SysdbErrMsg.
                    MessageBox.Show(AppStart.SysdbErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    goto labelnoupdate;
                }
                //取操作员名称
                sDefaultUserName = Dataapps.get_username(AppStart.DataResp, sDefaultUserId);

                //进一步检查选中的所有fs_id是否能找到对应的记录(数量相同的)
                string sfsidall = "";
                // Counts the ticked rows that already carry an fs_id, meaning they exist in
                // wg_feerecs. Rows with an empty id are new items entered in the window and are
                // not checked against the database.
                int k = 0;
                // Builds a quoted, comma-separated id list for the IN clause. Single quotes inside
                // an id are doubled so each id stays one SQL literal. For example, ticked ids A1
                // and B'2 give 'A1','B''2'.
                for (int i = 0; i < table2.TableModel.Rows.Count; i++)
                {
                    if (table2.TableModel.Rows[i].Cells[1].Checked)
                    {
                        if (table2.TableModel.Rows[i].Cells[2].Text != "")
                        {
                            if (sfsidall == "")
                            {
                                sfsidall += ("'" + table2.TableModel.Rows[i].Cells[2].Text.Replace("'", "''") + "'");
                            }
                            else
                            {
                                sfsidall += (",'" + table2.TableModel.Rows[i].Cells[2].Text.Replace("'", "''") + "'");
                            }
                            k++;
                        }

                    }

                }

                // When no ticked row has an id, the whole check is skipped. dsRecs_feehis is only
                // needed for rows that have an id, and in that case it is reloaded here first.
                if (sfsidall != "")
                {
                    dsRecs_feehis.Reset();
                    // The comparison treats Readdata's return value as the number of rows read
                    // into dsRecs_feehis. The charge is refused if any selected id is no longer in
                    // wg_feerecs. It is also refused if the same id was ticked twice: k would be 2
                    // but the IN query returns 1 row.
                    if (AppStart.DataResp.Readdata("select * from wg_feerecs where fs_id in(" + sfsidall + ")", ref dsRecs_feehis) != k)
                    {
                        MessageBox.Show("应收信息发生变化,请刷新后重新收费!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        goto labelnoupdate;
                    }
                }

                //检查一下基础收费项目是否在变化
                DataSet dstemp = new DataSet();
                // Loads every fee item into dstemp. Besides this non-empty check, dstemp is used
                // later to look up fee_type, fee_sffs and fee_style by fee_no for rows without an
                // fs_id.
                if (AppStart.DataResp.Readdata("select * from wg_feeitem", ref dstemp) < 1)
                {
                    MessageBox.Show("基础收费项目发生变化,请刷新后重新收费!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    goto labelnoupdate;
                }
                //添加财务收费记录
                string sfph_id = "";
                long lfph_id = 0;
                // Get_fph_id produces the serial shared by every row of this payment. It is never
                // stored bare: each history row, the summary row, the printed report and the SMS
                // all use "SF" + sfph_id.
                if (!PrintReport.Get_fph_id(ref sfph_id, ref lfph_id))
                {
                    MessageBox.Show("构造收费流水号失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    goto labelnoupdate;
                }

                //选中且未收款记录的数量
                int cou_noft = 0;
                //选中且部分收款记录的数
                int cou_ft = 0;
                //部分收款抵扣的总金额
                decimal d_dktotal = new decimal(0.00);
                // Second pass over the same ticked rows. cou_noft counts rows with no fs_id, each
                // of which later needs a fresh history id. cou_ft counts rows whose column 14 is
                // "1" (partial payment), each needing one extra id. One row can count toward both.
                // For example, rows (id X, flag 0), (id Y, flag 1) and (no id, flag 1) give
                // cou_noft = 1 and cou_ft = 2.
                for (int i = 0; i < table2.TableModel.Rows.Count; i++)
                {
                    if (table2.TableModel.Rows[i].Cells[1].Checked)
                    {
                        if (table2.TableModel.Rows[i].Cells[2].Text == "")
                            cou_noft += 1;
                        if (table2.TableModel.Rows[i].Cells[14].Text == "1")//部分收款
                        {
                            cou_ft += 1;
                            // Running total of column 15 over partial rows. Column 15 holds the
                            // amount that is left unpaid on the receivable, as used by the split
                            // logic below.
                            d_dktotal += Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[15].Text);
                        }
                    }
                }

                //取未收款的使用记录序列
                string[] sfsid1 = null;
                // The ids are fetched before the transaction opens, so a failure here ends the
                // attempt before the transaction writes anything. Array sizes must match how many
                // times the loop below advances iNum1.
                if (cou_noft > 0)
                {
                    sfsid1 = new string[cou_noft];
                    for (int i = 0; i < sfsid1.Length; i++)
                    {
                        // Each call fills one array slot by reference. The arguments are the table
                        // name and 14, passed through unchanged.
                        if (!Dataapps.getsequence("wg_feerecs", 14, ref sfsid1[i]))
                        {
                            MessageBox.Show("构造收费序列号失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            goto labelnoupdate;
                        }
                    }
                }
                //取部分收款未收部分的使用记录序列
                string[] sfsid2 = null;
                if (cou_ft > 0)
                {
                    // The array is sized to every flagged row. Slots are consumed only by partial
                    // rows that have an fs_id, and by id-less partial rows whose column 15 is
                    // above zero.
                    sfsid2 = new string[cou_ft];
                    for (int i = 0; i < sfsid2.Length; i++)
                    {
                        if (!Dataapps.getsequence("wg_feerecs", 14, ref sfsid2[i]))
                        {
                            MessageBox.Show("构造收费序列号失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            goto labelnoupdate;
                        }
                    }
                }

                // iNum1 indexes sfsid1 and iNum2 indexes sfsid2. Both advance only after a
                // successful insert and in table order, so each pre-fetched id is used by at most
                // one row.
                int iNum1 = 0;
                int iNum2 = 0;
                // Both records are filled before the transaction and written inside it only when
                // their amount is positive. When the amount is zero the object is created but
                // never inserted.
                FeeRec frec_yc = new FeeRec();
                FeeRec frec_dk = new FeeRec();
                //增加预收款项目
                if (d_resp_ysyc > 0)
                {
                    // Separate id for the deposit line; it does not draw from sfsid1 or sfsid2.
                    string sfs_idtemp = "";
                    if (!Dataapps.getsequence("wg_feerecs", 14, ref sfs_idtemp))
                    {
                        MessageBox.Show("收费流水号获取失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        goto labelnoupdate;
                    }
                    frec_yc.fs_id = sfs_idtemp;

                    DataSet ds_item1 = new DataSet();
                    // Takes the first fee item whose fee_type is "预收款". Exactly one row must come
                    // back, otherwise the charge is refused before any write. The deposit and
                    // deduction lines both borrow this item's number, name, style and sffs.
                    if (!(AppStart.DataResp.Readdata("select top 1 * from wg_feeitem where fee_type='预收款' ", ref ds_item1) == 1))
                    {
                        MessageBox.Show("预收款项目不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        goto labelnoupdate;
                    }
                    frec_yc.user_id = sDefaultUserId;
                    frec_yc.user_name = sDefaultUserName;
                    frec_yc.fee_no = ds_item1.Tables[0].Rows[0]["fee_no"].ToString();
                    frec_yc.fee_name = ds_item1.Tables[0].Rows[0]["fee_name"].ToString();
                    frec_yc.fee_style = ds_item1.Tables[0].Rows[0]["fee_style"].ToString();
                    frec_yc.fee_type = ds_item1.Tables[0].Rows[0]["fee_type"].ToString();
                    frec_yc.fee_sffs = ds_item1.Tables[0].Rows[0]["fee_sffs"].ToString();
                    // The deposit line is dated to today only: start and end are both the first 10
                    // characters of the server time.
                    frec_yc.start_time = s_servertime.Substring(0, 10);
                    frec_yc.end_time = s_servertime.Substring(0, 10);
                    // Price, total and amount received all equal the deposit entered. For example,
                    // a deposit of 100 gives fee_price = fee_total = fee_ss = 100 with quantity 1
                    // and ratio 1.
                    frec_yc.fee_price = d_resp_ysyc;
                    frec_yc.wglx_id = sDefaultwglxid;
                    frec_yc.fee_zllater = new decimal(0.00);
                    // fee_num is assigned again a few lines below, so the value written is 1.00.
                    frec_yc.fee_num = new decimal(0.00);
                    frec_yc.create_time = s_servertime;
                    frec_yc.create_man = AppStart.sLoginId;
                    frec_yc.pay_time = s_servertime;
                    frec_yc.pay_man = AppStart.sLoginId;
                    frec_yc.change_status = "0";
                    // rec_status "3" is the same status the main loop gives every charged history
                    // row.
                    frec_yc.rec_status = "3";
                    // The insert for the deposit line does not bind this field; it writes
                    // fee_status "0" directly. The deduction insert writes "1".
                    frec_yc.fee_status = "1";
                    frec_yc.fee_total = d_resp_ysyc;
                    frec_yc.fee_ss = d_resp_ysyc;
                    frec_yc.last_num = new decimal(0.00);
                    frec_yc.this_num = new decimal(0.00);
                    frec_yc.fee_bl = new decimal(1.00);
                    frec_yc.fee_num = new decimal(1.00);
                    // fee_classid is chosen from the item's fee_type. The deposit insert below
                    // binds "03" as a constant rather than reading this field.
                    if (ds_item1.Tables[0].Rows[0]["fee_type"].ToString() == "押金")
                    {
                        frec_yc.fee_classid = "02";
                    }
                    else if (ds_item1.Tables[0].Rows[0]["fee_type"].ToString() == "预收款")
                    {
                        frec_yc.fee_classid = "03";
                    }

                }

                //增加预收款抵扣项目
                if (d_resp_ysdk > (new decimal(0.00)))
                {
                    // The deduction line gets its own id in the same way as the deposit line.
                    string sfs_idtemp = "";
                    if (!Dataapps.getsequence("wg_feerecs", 14, ref sfs_idtemp))
                    {
                        MessageBox.Show("收费流水号获取失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        goto labelnoupdate;
                    }
                    frec_dk.fs_id = sfs_idtemp;

                    DataSet ds_item1 = new DataSet();
                    // Reads the same "预收款" item again so the deduction line carries identical item
                    // fields.
                    if (!(AppStart.DataResp.Readdata("select top 1 * from wg_feeitem where fee_type='预收款' ", ref ds_item1) == 1))
                    {
                        MessageBox.Show("预收款项目不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        goto labelnoupdate;
                    }
                    frec_dk.user_id = sDefaultUserId;
                    frec_dk.user_name = sDefaultUserName;
                    frec_dk.fee_no = ds_item1.Tables[0].Rows[0]["fee_no"].ToString();
                    frec_dk.fee_name = ds_item1.Tables[0].Rows[0]["fee_name"].ToString();
                    frec_dk.fee_style = ds_item1.Tables[0].Rows[0]["fee_style"].ToString();
                    frec_dk.fee_type = ds_item1.Tables[0].Rows[0]["fee_type"].ToString();
                    frec_dk.fee_sffs = ds_item1.Tables[0].Rows[0]["fee_sffs"].ToString();
                    frec_dk.start_time = s_servertime.Substring(0, 10);
                    frec_dk.end_time = s_servertime.Substring(0, 10);
                    // fee_price keeps the positive amount entered.
                    frec_dk.fee_price = d_resp_ysdk;
                    frec_dk.wglx_id = sDefaultwglxid;
                    frec_dk.fee_zllater = new decimal(0.00);
                    frec_dk.fee_num = new decimal(1.00);
                    frec_dk.create_time = s_servertime;
                    frec_dk.create_man = AppStart.sLoginId;
                    frec_dk.pay_time = s_servertime;
                    frec_dk.pay_man = AppStart.sLoginId;
                    frec_dk.change_status = "0";
                    frec_dk.rec_status = "3";
                    frec_dk.fee_status = "1";
                    // Total and received amount are stored as negatives so the deduction reduces
                    // sums over the history table. For example, d_resp_ysdk = 50 gives fee_price
                    // 50, fee_total -50 and fee_ss -50.
                    frec_dk.fee_total = (new decimal(-1.00)) * d_resp_ysdk;
                    frec_dk.fee_ss = (new decimal(-1.00)) * d_resp_ysdk;
                    frec_dk.last_num = new decimal(0.00);
                    frec_dk.this_num = new decimal(0.00);
                    frec_dk.fee_num = new decimal(1.00);
                    frec_dk.fee_bl = new decimal(1.00);
                    if (ds_item1.Tables[0].Rows[0]["fee_type"].ToString() == "押金")
                    {
                        frec_dk.fee_classid = "02";
                    }
                    else if (ds_item1.Tables[0].Rows[0]["fee_type"].ToString() == "预收款")
                    {
                        frec_dk.fee_classid = "03";
                    }

                }


                // Every command below shares this connection and transaction. Nothing is visible
                // until the Commit at the end of the inner try, and each failing step rolls back
                // everything written so far.
                OdbcCommand MyCmd = AppStart.DataResp.odbcconnection.CreateCommand();
                OdbcTransaction MyTrans = AppStart.DataResp.odbcconnection.BeginTransaction();
                MyCmd.Connection = AppStart.DataResp.odbcconnection;
                MyCmd.Transaction = MyTrans;
                //== 更新数据 ==
                try
                {
                    // Parameters are cleared before each statement because the same MyCmd object
                    // is reused for every insert, update and delete.
                    MyCmd.Parameters.Clear();

                    //转存选中的应收收费记录
                    for (int i = 0; i < table2.TableModel.Rows.Count; i++)
                    {
                        // Walks the rows in the same order as the counting loop, which is what
                        // keeps iNum1 and iNum2 aligned with the ids fetched for each row.
                        if (table2.TableModel.Rows[i].Cells[1].Checked)
                        {
                            //fs_id
                            string sfs_id = table2.TableModel.Rows[i].Cells[2].Text;

                            if (sfs_id != "")
                            {
                                //查找原始记录
                                DataRow[] dr_searchtemp = dsRecs_feehis.Tables[0].Select("fs_id='" + sfs_id + "'");
                                if (dr_searchtemp == null)
                                {
                                    goto labelnoupdate;
                                }
                                // The cached snapshot must hold exactly one row for this id;
                                // anything else ends the attempt.
                                if (dr_searchtemp.Length != 1)
                                {
                                    goto labelnoupdate;
                                }

                                //如果是全部收款
                                if (table2.TableModel.Rows[i].Cells[14].Text == "0" ||
                                    table2.TableModel.Rows[i].Cells[14].Text == "")
                                {
                                    // Full-payment branch, taken when column 14 is "0" or empty.
                                    // The history row keeps the original fs_id and most of the
                                    // original fields. Price, total, discount, late fee, amount
                                    // received and note are taken from the grid, so edits made in
                                    // the window are what get archived.
                                    FeeRec thefeerec = new FeeRec();
                                    thefeerec.fs_id = sfs_id;
                                    thefeerec.create_man = dr_searchtemp[0]["create_man"].ToString();
                                    thefeerec.create_time = dr_searchtemp[0]["create_time"].ToString();
                                    thefeerec.end_time = dr_searchtemp[0]["end_time"].ToString();
                                    thefeerec.fee_name = dr_searchtemp[0]["fee_name"].ToString();
                                    thefeerec.fee_no = dr_searchtemp[0]["fee_no"].ToString();
                                    thefeerec.fee_sffs = dr_searchtemp[0]["fee_sffs"].ToString();
                                    // decimal.Parse throws on an empty or non-numeric value. That
                                    // exception is caught by the inner catch, which rolls back the
                                    // transaction.
                                    thefeerec.fee_num = decimal.Parse(dr_searchtemp[0]["fee_num"].ToString());
                                    // Grid column layout used throughout: 4 fee_no, 5 name, 8
                                    // start, 9 end, 10 quantity, 11 price, 12 ratio, 13 total, 14
                                    // partial flag, 15 unpaid remainder, 16 discount, 17 late fee,
                                    // 18 received, 19 note.
                                    thefeerec.fee_price = decimal.Parse(table2.TableModel.Rows[i].Cells[11].Text);
                                    thefeerec.fee_style = dr_searchtemp[0]["fee_style"].ToString();
                                    thefeerec.fee_bl = decimal.Parse(dr_searchtemp[0]["fee_bl"].ToString());
                                    thefeerec.fee_total = decimal.Parse(table2.TableModel.Rows[i].Cells[13].Text);
                                    thefeerec.fee_type = dr_searchtemp[0]["fee_type"].ToString();
                                    thefeerec.fph_id = sfph_id;
                                    thefeerec.last_num = decimal.Parse(dr_searchtemp[0]["last_num"].ToString());
                                    // pay_man and pay_time describe this payment: the logged-in
                                    // operator and the server time. They are not copied from the
                                    // original row.
                                    thefeerec.pay_man = AppStart.sLoginId;
                                    thefeerec.pay_time = s_servertime;
                                    thefeerec.rec_status = "3";
                                    thefeerec.rp_id = dr_searchtemp[0]["rp_id"].ToString();
                                    thefeerec.start_time = dr_searchtemp[0]["start_time"].ToString();
                                    thefeerec.this_num = decimal.Parse(dr_searchtemp[0]["this_num"].ToString());
                                    thefeerec.user_id = dr_searchtemp[0]["user_id"].ToString();
                                    thefeerec.verify_man = dr_searchtemp[0]["verify_man"].ToString();
                                    thefeerec.verify_time = dr_searchtemp[0]["verify_time"].ToString();
                                    thefeerec.wglx_id = dr_searchtemp[0]["wglx_id"].ToString();
                                    // Uses the text of t_payment. The summary row instead stores
                                    // the spayment argument.
                                    thefeerec.payment = t_payment.Text;

                                    thefeerec.fee_start = dr_searchtemp[0]["fee_start"].ToString();
                                    thefeerec.fee_end = dr_searchtemp[0]["fee_end"].ToString();
                                    thefeerec.ps_id = dr_searchtemp[0]["ps_id"].ToString();
                                    thefeerec.read_date = dr_searchtemp[0]["read_date"].ToString();

                                    thefeerec.change_status = dr_searchtemp[0]["change_status"].ToString();

                                    //优惠金额、滞纳金、实收
                                    thefeerec.fee_youhui = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[16].Text);
                                    thefeerec.fee_zllater = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[17].Text);
                                    thefeerec.fee_ss = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[18].Text);
                                    thefeerec.fee_note = table2.TableModel.Rows[i].Cells[19].Text;


                                    //向历史记录表写入记录...
                                    MyCmd.Parameters.Clear();
                                    //==加入历史记录表数据
                                    MyCmd.CommandText = "insert into wg_feerecs_his(" +
                                    "fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, " +
                                    "last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, create_man, " +
                                    "verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, " +
                                    "rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status, fee_classid, " +
                                    "fee_status,fee_note,fee_youhui,fee_ss,fee_partstatus,fee_partmainkey,fee_partleft,fee_ishand," +
                                    "fee_sffs,user_name) values(" +
                                    "?,?,?,?,?,?,?,?," +
                                    "?,?,?,?,?,?,?,?,?,?," +
                                    "?,?,?,?," +
                                    "?,?,?,?,?,?,?,?,?,?," +
                                    "?,?,?,?,?,?,?,?," +
                                    "?,?" +
                                    ")";
                                    // ODBC binds "?" placeholders by position, not by the names
                                    // given here. The Add calls must follow the column list
                                    // exactly. Inserting, removing or reordering a column means
                                    // moving its parameter to the same position.
                                    MyCmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = thefeerec.fs_id;
                                    MyCmd.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = thefeerec.rp_id;
                                    MyCmd.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = thefeerec.fee_no;
                                    MyCmd.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = thefeerec.fee_name;
                                    MyCmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = thefeerec.user_id;
                                    MyCmd.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = thefeerec.wglx_id;
                                    MyCmd.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = thefeerec.start_time;
                                    MyCmd.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = thefeerec.end_time;
                                    MyCmd.Parameters.Add("@last_num", OdbcType.Decimal, 20, "@last_num").Value = thefeerec.last_num;
                                    MyCmd.Parameters.Add("@this_num", OdbcType.Decimal, 20, "@this_num").Value = thefeerec.this_num;
                                    MyCmd.Parameters.Add("@fee_price", OdbcType.Decimal, 20, "@fee_price").Value = thefeerec.fee_price;
                                    MyCmd.Parameters.Add("@fee_num", OdbcType.Decimal, 20, "@fee_num").Value = thefeerec.fee_num;
                                    MyCmd.Parameters.Add("@fee_bl", OdbcType.Decimal, 20, "@fee_bl").Value = thefeerec.fee_bl;
                                    MyCmd.Parameters.Add("@fee_total", OdbcType.Decimal, 20, "@fee_total").Value = thefeerec.fee_total;
                                    MyCmd.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = thefeerec.create_time;
                                    MyCmd.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = thefeerec.create_man;
                                    MyCmd.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = thefeerec.verify_time;
                                    MyCmd.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = thefeerec.verify_man;
                                    MyCmd.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = thefeerec.pay_time;
                                    MyCmd.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = thefeerec.pay_man;
                                    MyCmd.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = thefeerec.fee_style;
                                    MyCmd.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = thefeerec.fee_type;
                                    MyCmd.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = thefeerec.rec_status;
                                    // "SF" + serial links this history row to the wg_feefph
                                    // summary row inserted at the end of the transaction.
                                    MyCmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF" + thefeerec.fph_id;
                                    MyCmd.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = thefeerec.payment;
                                    MyCmd.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = thefeerec.fee_start;
                                    MyCmd.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = thefeerec.fee_end;
                                    MyCmd.Parameters.Add("@fee_zllater", OdbcType.Decimal, 20, "@fee_zllater").Value = thefeerec.fee_zllater;
                                    MyCmd.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = thefeerec.ps_id;
                                    MyCmd.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = thefeerec.read_date;
                                    MyCmd.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = thefeerec.change_status;
                                    // Maps fee_type to fee_classid: "普通费用" gives "01", "押金" gives
                                    // "02", "预收款" gives "03", and any other type falls back to
                                    // "01".
                                    if (thefeerec.fee_type == "普通费用")
                                    {
                                        MyCmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                                    }
                                    else if (thefeerec.fee_type == "押金")
                                    {
                                        MyCmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "02";
                                    }
                                    else if (thefeerec.fee_type == "预收款")
                                    {
                                        MyCmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "03";
                                    }
                                    else
                                    {
                                        MyCmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                                    }
                                    MyCmd.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                                    MyCmd.Parameters.Add("@fee_note", OdbcType.VarChar, 50, "@fee_note").Value = thefeerec.fee_note;
                                    MyCmd.Parameters.Add("@fee_youhui", OdbcType.Decimal, 20, "@fee_youhui").Value = thefeerec.fee_youhui;
                                    MyCmd.Parameters.Add("@fee_ss", OdbcType.Decimal, 20, "@fee_ss").Value = thefeerec.fee_ss;
                                    // A full payment is not part of a split, so the partial fields
                                    // are reset. fee_ishand is "1" for rows moved from wg_feerecs,
                                    // while rows typed directly into the window are written with
                                    // "0".
                                    MyCmd.Parameters.Add("@fee_partstatus", OdbcType.VarChar, 20, "@fee_partstatus").Value = "0";
                                    MyCmd.Parameters.Add("@fee_partmainkey", OdbcType.VarChar, 20, "@fee_partmainkey").Value = "";
                                    MyCmd.Parameters.Add("@fee_partleft", OdbcType.Decimal, 20, "@fee_partleft").Value = new decimal(0.00);
                                    MyCmd.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "1";
                                    MyCmd.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = thefeerec.fee_sffs;
                                    MyCmd.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                                    //==添加新记录
                                    if (MyCmd.ExecuteNonQuery() < 1)
                                    {
                                        // A zero row count means the insert did nothing. The
                                        // transaction is rolled back before jumping to
                                        // labelnoupdate, so no earlier row from this payment
                                        // survives.
                                        sErrMsg = "转存应收流水失败";
                                        MyTrans.Rollback();
                                        goto labelnoupdate;
                                    }

                                    //从应收共用收费记录表删除记录...
                                    MyCmd.Parameters.Clear();
                                    // Removes the receivable that was just copied to history. Both
                                    // statements run in one transaction, so after a commit the row
                                    // is in exactly one of the two tables.
                                    MyCmd.CommandText = "delete from wg_feerecs where fs_id=?";
                                    MyCmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = sfs_id;
                                    // If the delete affects no rows, the receivable vanished
                                    // between the check query and now. The history insert is
                                    // undone by the rollback.
                                    if (MyCmd.ExecuteNonQuery() < 1)
                                    {
                                        sErrMsg = "删除应收流水失败";
                                        MyTrans.Rollback();
                                        goto labelnoupdate;
                                    }
                                }
                                //部分收款
                                else
                                {
                                    // Partial-payment branch for a row that already exists in
                                    // wg_feerecs. The paid part becomes a new history row with an
                                    // id from sfsid2. The original receivable stays in wg_feerecs,
                                    // reduced to the amount still owed.
                                    FeeRec thefeerec = new FeeRec();
                                    thefeerec.fs_id = sfsid2[iNum2];
                                    thefeerec.create_man = dr_searchtemp[0]["create_man"].ToString();
                                    thefeerec.create_time = dr_searchtemp[0]["create_time"].ToString();
                                    thefeerec.end_time = dr_searchtemp[0]["end_time"].ToString();
                                    thefeerec.fee_name = dr_searchtemp[0]["fee_name"].ToString();
                                    thefeerec.fee_no = dr_searchtemp[0]["fee_no"].ToString();
                                    thefeerec.fee_sffs = dr_searchtemp[0]["fee_sffs"].ToString();
                                    thefeerec.fee_num = decimal.Parse(dr_searchtemp[0]["fee_num"].ToString());
                                    thefeerec.fee_price = decimal.Parse(table2.TableModel.Rows[i].Cells[11].Text);
                                    thefeerec.fee_style = dr_searchtemp[0]["fee_style"].ToString();
                                    thefeerec.fee_bl = decimal.Parse(dr_searchtemp[0]["fee_bl"].ToString());

                                    // The history row records only what is paid now: grid total
                                    // minus the column 15 remainder. For example, total 300 with
                                    // remainder 120 archives 180, and the original row is
                                    // rewritten to 120 further down.
                                    thefeerec.fee_total = decimal.Parse(table2.TableModel.Rows[i].Cells[13].Text) - Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[15].Text);
                                    //实际应收，重要mode
                                    thefeerec.fee_type = dr_searchtemp[0]["fee_type"].ToString();
                                    thefeerec.fph_id = sfph_id;
                                    thefeerec.last_num = decimal.Parse(dr_searchtemp[0]["last_num"].ToString());
                                    thefeerec.pay_man = AppStart.sLoginId;
                                    thefeerec.pay_time = s_servertime;
                                    thefeerec.rec_status = "3";
                                    thefeerec.rp_id = dr_searchtemp[0]["rp_id"].ToString();
                                    thefeerec.start_time = dr_searchtemp[0]["start_time"].ToString();
                                    thefeerec.this_num = decimal.Parse(dr_searchtemp[0]["this_num"].ToString());
                                    thefeerec.user_id = dr_searchtemp[0]["user_id"].ToString();
                                    thefeerec.verify_man = dr_searchtemp[0]["verify_man"].ToString();
                                    thefeerec.verify_time = dr_searchtemp[0]["verify_time"].ToString();
                                    thefeerec.wglx_id = dr_searchtemp[0]["wglx_id"].ToString();
                                    thefeerec.payment = t_payment.Text;

                                    thefeerec.fee_start = dr_searchtemp[0]["fee_start"].ToString();
                                    thefeerec.fee_end = dr_searchtemp[0]["fee_end"].ToString();
                                    thefeerec.ps_id = dr_searchtemp[0]["ps_id"].ToString();
                                    thefeerec.read_date = dr_searchtemp[0]["read_date"].ToString();

                                    thefeerec.change_status = dr_searchtemp[0]["change_status"].ToString();

                                    //部分收款状态
                                    thefeerec.fee_partstatus = "0";
                                    // The paid piece points back to the receivable it came from.
                                    // fee_partleft records the 120-style remainder still open on
                                    // that receivable.
                                    thefeerec.fee_partmainkey = sfs_id;
                                    thefeerec.fee_partleft = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[15].Text);
                                    thefeerec.fee_youhui = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[16].Text);
                                    thefeerec.fee_zllater = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[17].Text);
                                    thefeerec.fee_ss = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[18].Text);
                                    thefeerec.fee_note = table2.TableModel.Rows[i].Cells[19].Text;

                                    //向历史记录表写入记录...
                                    MyCmd.Parameters.Clear();
                                    //==加入历史记录表数据
                                    MyCmd.CommandText = "insert into wg_feerecs_his(" +
                                    "fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, " +
                                    "last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, create_man, " +
                                    "verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, " +
                                    "rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status, " +
                                    "fee_classid,fee_status,fee_note,fee_youhui,fee_ss,fee_partstatus,fee_partmainkey,fee_partleft,fee_ishand,fee_sffs,user_name) values(" +
                                    "?,?,?,?,?,?,?,?," +
                                    "?,?,?,?,?,?,?,?,?,?," +
                                    "?,?,?," +
                                    "?,?,?,?,?,?,?,?,?,?," +
                                    "?,?,?,?,?,?,?,?,?,?,?" +
                                    ")";
                                    MyCmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = thefeerec.fs_id;
                                    MyCmd.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = thefeerec.rp_id;
                                    MyCmd.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = thefeerec.fee_no;
                                    MyCmd.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = thefeerec.fee_name;
                                    MyCmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = thefeerec.user_id;
                                    MyCmd.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = thefeerec.wglx_id;
                                    MyCmd.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = thefeerec.start_time;
                                    MyCmd.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = thefeerec.end_time;
                                    MyCmd.Parameters.Add("@last_num", OdbcType.Decimal, 20, "@last_num").Value = thefeerec.last_num;
                                    MyCmd.Parameters.Add("@this_num", OdbcType.Decimal, 20, "@this_num").Value = thefeerec.this_num;
                                    MyCmd.Parameters.Add("@fee_price", OdbcType.Decimal, 20, "@fee_price").Value = thefeerec.fee_price;
                                    MyCmd.Parameters.Add("@fee_num", OdbcType.Decimal, 20, "@fee_num").Value = thefeerec.fee_num;
                                    MyCmd.Parameters.Add("@fee_bl", OdbcType.Decimal, 20, "@fee_bl").Value = thefeerec.fee_bl;
                                    MyCmd.Parameters.Add("@fee_total", OdbcType.Decimal, 20, "@fee_total").Value = thefeerec.fee_total;
                                    MyCmd.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = thefeerec.create_time;
                                    MyCmd.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = thefeerec.create_man;
                                    MyCmd.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = thefeerec.verify_time;
                                    MyCmd.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = thefeerec.verify_man;
                                    MyCmd.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = thefeerec.pay_time;
                                    MyCmd.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = thefeerec.pay_man;
                                    MyCmd.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = thefeerec.fee_style;
                                    MyCmd.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = thefeerec.fee_type;
                                    MyCmd.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = thefeerec.rec_status;
                                    MyCmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF" + thefeerec.fph_id;
                                    MyCmd.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = thefeerec.payment;
                                    MyCmd.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = thefeerec.fee_start;
                                    MyCmd.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = thefeerec.fee_end;
                                    MyCmd.Parameters.Add("@fee_zllater", OdbcType.Decimal, 20, "@fee_zllater").Value = thefeerec.fee_zllater;
                                    MyCmd.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = thefeerec.ps_id;
                                    MyCmd.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = thefeerec.read_date;
                                    MyCmd.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = thefeerec.change_status;
                                    if (thefeerec.fee_type == "普通费用")
                                    {
                                        MyCmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                                    }
                                    else if (thefeerec.fee_type == "押金")
                                    {
                                        MyCmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "02";
                                    }
                                    else if (thefeerec.fee_type == "预收款")
                                    {
                                        MyCmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "03";
                                    }
                                    else
                                    {
                                        MyCmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                                    }
                                    MyCmd.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                                    MyCmd.Parameters.Add("@fee_note", OdbcType.VarChar, 50, "@fee_note").Value = thefeerec.fee_note;
                                    MyCmd.Parameters.Add("@fee_youhui", OdbcType.Decimal, 20, "@fee_youhui").Value = thefeerec.fee_youhui;
                                    MyCmd.Parameters.Add("@fee_ss", OdbcType.Decimal, 20, "@fee_ss").Value = thefeerec.fee_ss;
                                    // Unlike the full-payment insert, the partial fields come from
                                    // the record itself, so the history row keeps the link to its
                                    // main record.
                                    MyCmd.Parameters.Add("@fee_partstatus", OdbcType.VarChar, 20, "@fee_partstatus").Value = thefeerec.fee_partstatus;
                                    MyCmd.Parameters.Add("@fee_partmainkey", OdbcType.VarChar, 20, "@fee_partmainkey").Value = thefeerec.fee_partmainkey;
                                    MyCmd.Parameters.Add("@fee_partleft", OdbcType.Decimal, 20, "@fee_partleft").Value = thefeerec.fee_partleft;
                                    MyCmd.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "1";
                                    MyCmd.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = thefeerec.fee_sffs;
                                    MyCmd.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                                    //==添加新记录
                                    if (MyCmd.ExecuteNonQuery() < 1)
                                    {
                                        sErrMsg = "转存应收流水失败";
                                        MyTrans.Rollback();
                                        goto labelnoupdate;
                                    }

                                    // The sfsid2 slot is consumed only after the insert succeeded.
                                    // A failure rolls back and leaves the method anyway.
                                    iNum2 = iNum2 + 1;
                                    //原始记录更新收款金额
                                    MyCmd.Parameters.Clear();
                                    // Shrinks the original receivable to the unpaid remainder and
                                    // sets its fee_partstatus to "1". In the 300/120 example the
                                    // row is left with fee_total 120 and can be charged again
                                    // later.
                                    MyCmd.CommandText = "update wg_feerecs set fee_total=?, fee_partstatus=? where fs_id=?";
                                    MyCmd.Parameters.Add("@fee_total", OdbcType.Decimal, 20, "@fee_total").Value = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[15].Text);
                                    MyCmd.Parameters.Add("@fee_partstatus", OdbcType.VarChar, 20, "@fee_partstatus").Value = "1";
                                    MyCmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = sfs_id;
                                    // No row updated means the receivable vanished; the rollback
                                    // also undoes the history insert made for it.
                                    if (MyCmd.ExecuteNonQuery() < 1)
                                    {
                                        sErrMsg = "部分收款更新原始信息失败";
                                        MyTrans.Rollback();
                                        goto labelnoupdate;
                                    }
                                }
                            }
                            else//提交时生成临时收费流水
                            {
                                // Stays empty unless a temporary main record is created below. It
                                // becomes the fee_partmainkey of the paid history row.
                                string sfs_partmainkey = "";
                                // Row with no fs_id (entered in the window) whose partial flag is
                                // set.
                                if (table2.TableModel.Rows[i].Cells[14].Text == "1")
                                {
                                    //是部分收款状态且部分收款金额大于0(是从临时已收明细转来的),此时先为原始流水创建一个新的临时已收记录，并更新未收信息
                                    if (Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[15].Text) > new decimal(0.00))
                                    {
                                        // Writes the unpaid remainder into wg_feerecs as a new
                                        // receivable with rec_status "1" and fee_partstatus "1".
                                        // For example, a new item of 500 with remainder 200 leaves
                                        // a 200 receivable here, while the 300 paid now goes to
                                        // history with fee_partmainkey set to this record's id.
                                        FeeRec thefeerec1 = new FeeRec();
                                        thefeerec1.fs_id = sfsid2[iNum2];
                                        sfs_partmainkey = thefeerec1.fs_id;
                                        thefeerec1.create_man = AppStart.sLoginId;
                                        thefeerec1.create_time = s_servertime;
                                        // Item fields come straight from the grid columns, since
                                        // this row has no database original to copy from.
                                        thefeerec1.fee_no = table2.TableModel.Rows[i].Cells[4].Text;
                                        thefeerec1.fee_name = table2.TableModel.Rows[i].Cells[5].Text;
                                        thefeerec1.start_time = table2.TableModel.Rows[i].Cells[8].Text;
                                        thefeerec1.end_time = table2.TableModel.Rows[i].Cells[9].Text;
                                        thefeerec1.fee_num = decimal.Parse(table2.TableModel.Rows[i].Cells[10].Text);
                                        thefeerec1.fee_price = decimal.Parse(table2.TableModel.Rows[i].Cells[11].Text);
                                        thefeerec1.fee_bl = decimal.Parse(table2.TableModel.Rows[i].Cells[12].Text);
                                        thefeerec1.fee_total = decimal.Parse(table2.TableModel.Rows[i].Cells[15].Text);
                                        // No payment serial, payer or pay time: this record is
                                        // still owed and is not tied to the current wg_feefph row.
                                        thefeerec1.fph_id = "";
                                        thefeerec1.last_num = new decimal(0.00);
                                        thefeerec1.pay_man = "";
                                        thefeerec1.pay_time = "";
                                        thefeerec1.rec_status = "1";//临时收款记录状态
                                        thefeerec1.rp_id = "";
                                        thefeerec1.this_num = new decimal(0.00);
                                        thefeerec1.user_id = sDefaultUserId;
                                        thefeerec1.verify_man = "";
                                        thefeerec1.verify_time = "";
                                        thefeerec1.wglx_id = "";
                                        thefeerec1.payment = "";
                                        thefeerec1.fee_start = "";
                                        thefeerec1.fee_end = "";
                                        thefeerec1.ps_id = "";
                                        thefeerec1.read_date = "";
                                        thefeerec1.change_status = "0";
                                        thefeerec1.fee_youhui = new decimal(0.00);
                                        thefeerec1.fee_zllater = new decimal(0.00);
                                        thefeerec1.fee_ss = new decimal(0.00);
                                        thefeerec1.fee_note = "";

                                        //部分收款状态
                                        thefeerec1.fee_partstatus = "1";//为主记录
                                        thefeerec1.fee_partmainkey = "";
                                        thefeerec1.fee_partleft = new decimal(0.00);

                                        // Looks up fee_type, fee_sffs and fee_style by fee_no in
                                        // the fee items loaded earlier. Without exactly one match,
                                        // these fields are not assigned here and keep whatever
                                        // FeeRec holds.
                                        DataRow[] findr = dstemp.Tables[0].Select("fee_no='" + thefeerec1.fee_no + "'");
                                        if (findr != null && findr.Length == 1)
                                        {
                                            thefeerec1.fee_type = findr[0]["fee_type"].ToString();
                                            thefeerec1.fee_sffs = findr[0]["fee_sffs"].ToString();
                                            thefeerec1.fee_style = findr[0]["fee_style"].ToString();
                                        }

                                        MyCmd.Parameters.Clear();
                                        // This insert goes to wg_feerecs, not to the history
                                        // table, and has no fee_ishand column.
                                        MyCmd.CommandText = "insert into wg_feerecs(" +
                                    "fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, " +
                                    "last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, create_man, " +
                                    "verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, " +
                                    "rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status, fee_classid, " +
                                    "fee_status,fee_note,fee_youhui,fee_ss,fee_partstatus,fee_partmainkey,fee_partleft," +
                                        "fee_sffs,user_name" +
                                    ") values(" +
                                    "?,?,?,?,?,?,?,?," +
                                    "?,?,?,?,?,?,?,?,?,?," +
                                    "?,?,?,?,?,?," +
                                    "?,?,?,?,?,?,?,?,?,?," +
                                    "?,?,?,?,?,?,?" +
                                    ")";
                                        MyCmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = thefeerec1.fs_id;
                                        MyCmd.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = thefeerec1.rp_id;
                                        MyCmd.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = thefeerec1.fee_no;
                                        MyCmd.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = thefeerec1.fee_name;
                                        MyCmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = thefeerec1.user_id;
                                        MyCmd.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = thefeerec1.wglx_id;
                                        MyCmd.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = thefeerec1.start_time;
                                        MyCmd.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = thefeerec1.end_time;
                                        MyCmd.Parameters.Add("@last_num", OdbcType.Decimal, 20, "@last_num").Value = thefeerec1.last_num;
                                        MyCmd.Parameters.Add("@this_num", OdbcType.Decimal, 20, "@this_num").Value = thefeerec1.this_num;
                                        MyCmd.Parameters.Add("@fee_price", OdbcType.Decimal, 20, "@fee_price").Value = thefeerec1.fee_price;
                                        MyCmd.Parameters.Add("@fee_num", OdbcType.Decimal, 20, "@fee_num").Value = thefeerec1.fee_num;
                                        MyCmd.Parameters.Add("@fee_bl", OdbcType.Decimal, 20, "@fee_bl").Value = thefeerec1.fee_bl;
                                        MyCmd.Parameters.Add("@fee_total", OdbcType.Decimal, 20, "@fee_total").Value = thefeerec1.fee_total;
                                        MyCmd.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = thefeerec1.create_time;
                                        MyCmd.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = thefeerec1.create_man;
                                        MyCmd.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = thefeerec1.verify_time;
                                        MyCmd.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = thefeerec1.verify_man;
                                        MyCmd.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = thefeerec1.pay_time;
                                        MyCmd.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = thefeerec1.pay_man;
                                        MyCmd.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = thefeerec1.fee_style;
                                        MyCmd.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = thefeerec1.fee_type;
                                        MyCmd.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = thefeerec1.rec_status;
                                        // fph_id is bound as an empty string, consistent with the
                                        // record not being paid yet.
                                        MyCmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "";
                                        MyCmd.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = thefeerec1.payment;
                                        MyCmd.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = thefeerec1.fee_start;
                                        MyCmd.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = thefeerec1.fee_end;
                                        MyCmd.Parameters.Add("@fee_zllater", OdbcType.Decimal, 20, "@fee_zllater").Value = thefeerec1.fee_zllater;
                                        MyCmd.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = thefeerec1.ps_id;
                                        MyCmd.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = thefeerec1.read_date;
                                        MyCmd.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = thefeerec1.change_status;
                                        // fee_classid is not assigned to thefeerec1 in this block,
                                        // so the value bound is whatever FeeRec holds for it.
                                        MyCmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = thefeerec1.fee_classid;
                                        MyCmd.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                                        MyCmd.Parameters.Add("@fee_note", OdbcType.VarChar, 50, "@fee_note").Value = thefeerec1.fee_note;
                                        MyCmd.Parameters.Add("@fee_youhui", OdbcType.Decimal, 20, "@fee_youhui").Value = thefeerec1.fee_youhui;
                                        MyCmd.Parameters.Add("@fee_ss", OdbcType.Decimal, 20, "@fee_ss").Value = thefeerec1.fee_ss;
                                        MyCmd.Parameters.Add("@fee_partstatus", OdbcType.VarChar, 20, "@fee_partstatus").Value = thefeerec1.fee_partstatus;
                                        MyCmd.Parameters.Add("@fee_partmainkey", OdbcType.VarChar, 20, "@fee_partmainkey").Value = thefeerec1.fee_partmainkey;
                                        MyCmd.Parameters.Add("@fee_partleft", OdbcType.Decimal, 20, "@fee_partleft").Value = thefeerec1.fee_partleft;
                                        MyCmd.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = thefeerec1.fee_sffs;
                                        MyCmd.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                                        //==添加新记录
                                        if (MyCmd.ExecuteNonQuery() < 1)
                                        {
                                            sErrMsg = "直接添加临时已收明细失败";
                                            MyTrans.Rollback();
                                            goto labelnoupdate;
                                        }
                                        // The sfsid2 slot was used for the main record; advancing
                                        // here keeps later partial rows on fresh ids.
                                        iNum2 += 1;
                                    }


                                }
                                // Every id-less row, partial or not, ends with one history row
                                // that takes the next id from sfsid1. This is why sfsid1 was sized
                                // to cou_noft.
                                FeeRec thefeerec = new FeeRec();
                                thefeerec.fs_id = sfsid1[iNum1];
                                thefeerec.create_man = AppStart.sLoginId;
                                thefeerec.create_time = s_servertime;
                                thefeerec.fee_no = table2.TableModel.Rows[i].Cells[4].Text;
                                thefeerec.fee_name = table2.TableModel.Rows[i].Cells[5].Text;
                                thefeerec.start_time = table2.TableModel.Rows[i].Cells[8].Text;
                                thefeerec.end_time = table2.TableModel.Rows[i].Cells[9].Text;
                                thefeerec.fee_num = decimal.Parse(table2.TableModel.Rows[i].Cells[10].Text);
                                thefeerec.fee_price = decimal.Parse(table2.TableModel.Rows[i].Cells[11].Text);
                                thefeerec.fee_bl = decimal.Parse(table2.TableModel.Rows[i].Cells[12].Text);
                                // For a partial row with a positive remainder, only the paid part
                                // is archived. Total 500 with remainder 200 gives fee_total 300;
                                // otherwise the full column 13 total is used.
                                if (table2.TableModel.Rows[i].Cells[14].Text == "1" && Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[15].Text) > new decimal(0.00))//是部分收款
                                    thefeerec.fee_total = decimal.Parse(table2.TableModel.Rows[i].Cells[13].Text) - decimal.Parse(table2.TableModel.Rows[i].Cells[15].Text);
                                else
                                    thefeerec.fee_total = decimal.Parse(table2.TableModel.Rows[i].Cells[13].Text);
                                thefeerec.fph_id = sfph_id;
                                thefeerec.last_num = new decimal(0.00);
                                thefeerec.pay_man = AppStart.sLoginId;
                                thefeerec.pay_time = s_servertime;
                                thefeerec.rec_status = "3";
                                thefeerec.rp_id = "";
                                thefeerec.this_num = new decimal(0.00);
                                thefeerec.user_id = sDefaultUserId;
                                thefeerec.verify_man = "";
                                thefeerec.verify_time = "";
                                // Fields that only exist for meter-based or verified receivables
                                // are left empty for items typed into the window.
                                thefeerec.wglx_id = "";
                                thefeerec.payment = t_payment.Text;
                                thefeerec.fee_start = "";
                                thefeerec.fee_end = "";
                                thefeerec.ps_id = "";
                                thefeerec.read_date = "";
                                thefeerec.change_status = "0";
                                thefeerec.fee_youhui = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[16].Text);
                                thefeerec.fee_zllater = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[17].Text);
                                thefeerec.fee_ss = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[18].Text);
                                thefeerec.fee_note = table2.TableModel.Rows[i].Cells[19].Text;

                                // Same fee item lookup as for the main record. Here fee_classid is
                                // also derived: "押金" gives "02", "预收款" gives "03", "普通费用" and
                                // anything else give "01".
                                DataRow[] findr1 = dstemp.Tables[0].Select("fee_no='" + thefeerec.fee_no + "'");
                                if (findr1 != null && findr1.Length == 1)
                                {
                                    thefeerec.fee_type = findr1[0]["fee_type"].ToString();
                                    thefeerec.fee_sffs = findr1[0]["fee_sffs"].ToString();
                                    thefeerec.fee_style = findr1[0]["fee_style"].ToString();
                                    if (thefeerec.fee_type == "押金")
                                    {
                                        thefeerec.fee_classid = "02";
                                    }
                                    else if (thefeerec.fee_type == "预收款")
                                    {
                                        thefeerec.fee_classid = "03";
                                    }
                                    else if (thefeerec.fee_type == "普通费用")
                                    {
                                        thefeerec.fee_classid = "01";
                                    }
                                    else
                                    {
                                        thefeerec.fee_classid = "01";
                                    }
                                }
                                // Repeats the test used for fee_total so the link and the amount
                                // agree. With a positive remainder the paid piece points at the
                                // main record created above; otherwise it is a plain record with
                                // no link.
                                if (table2.TableModel.Rows[i].Cells[14].Text == "1" && Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[15].Text) > new decimal(0.00))//是部分收款
                                {
                                    thefeerec.fee_partstatus = "1";
                                    thefeerec.fee_partmainkey = sfs_partmainkey;
                                    thefeerec.fee_partleft = new decimal(0.00);
                                }
                                else
                                {
                                    thefeerec.fee_partstatus = "0";
                                    thefeerec.fee_partmainkey = "";
                                    thefeerec.fee_partleft = new decimal(0.00);
                                }

                                //向历史记录表写入记录...
                                MyCmd.Parameters.Clear();
                                //==加入历史记录表数据
                                MyCmd.CommandText = "insert into wg_feerecs_his(" +
                                "fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, " +
                                "last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, create_man, " +
                                "verify_time, verify_man, pay_time, pay_man, fee_style, fee_type,fee_sffs, " +
                                "rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status, " +
                                "fee_classid,fee_status,fee_note,fee_youhui,fee_ss,fee_partstatus,fee_partmainkey,fee_partleft,fee_ishand" +
                                ",user_name) values(" +
                                "?,?,?,?,?,?,?,?," +
                                "?,?,?,?,?,?,?,?,?,?," +
                                "?,?,?,?," +
                                "?,?,?,?,?,?,?,?,?,?," +
                                "?,?,?,?,?,?,?,?,?" +
                                ",?" +
                                ")";
                                MyCmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = thefeerec.fs_id;
                                MyCmd.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = thefeerec.rp_id;
                                MyCmd.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = thefeerec.fee_no;
                                MyCmd.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = thefeerec.fee_name;
                                MyCmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = thefeerec.user_id;
                                MyCmd.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = thefeerec.wglx_id;
                                MyCmd.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = thefeerec.start_time;
                                MyCmd.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = thefeerec.end_time;
                                MyCmd.Parameters.Add("@last_num", OdbcType.Decimal, 20, "@last_num").Value = thefeerec.last_num;
                                MyCmd.Parameters.Add("@this_num", OdbcType.Decimal, 20, "@this_num").Value = thefeerec.this_num;
                                MyCmd.Parameters.Add("@fee_price", OdbcType.Decimal, 20, "@fee_price").Value = thefeerec.fee_price;
                                MyCmd.Parameters.Add("@fee_num", OdbcType.Decimal, 20, "@fee_num").Value = thefeerec.fee_num;
                                MyCmd.Parameters.Add("@fee_bl", OdbcType.Decimal, 20, "@fee_bl").Value = thefeerec.fee_bl;
                                MyCmd.Parameters.Add("@fee_total", OdbcType.Decimal, 20, "@fee_total").Value = thefeerec.fee_total;
                                MyCmd.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = thefeerec.create_time;
                                MyCmd.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = thefeerec.create_man;
                                MyCmd.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = thefeerec.verify_time;
                                MyCmd.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = thefeerec.verify_man;
                                MyCmd.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = thefeerec.pay_time;
                                MyCmd.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = thefeerec.pay_man;
                                MyCmd.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = thefeerec.fee_style;
                                MyCmd.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = thefeerec.fee_type;
                                MyCmd.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = thefeerec.fee_sffs;
                                MyCmd.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = thefeerec.rec_status;
                                MyCmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF" + thefeerec.fph_id;
                                MyCmd.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = thefeerec.payment;
                                MyCmd.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = thefeerec.fee_start;
                                MyCmd.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = thefeerec.fee_end;
                                MyCmd.Parameters.Add("@fee_zllater", OdbcType.Decimal, 20, "@fee_zllater").Value = thefeerec.fee_zllater;
                                MyCmd.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = thefeerec.ps_id;
                                MyCmd.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = thefeerec.read_date;
                                MyCmd.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = thefeerec.change_status;
                                MyCmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = thefeerec.fee_classid;
                                MyCmd.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                                MyCmd.Parameters.Add("@fee_note", OdbcType.VarChar, 50, "@fee_note").Value = thefeerec.fee_note;
                                MyCmd.Parameters.Add("@fee_youhui", OdbcType.Decimal, 20, "@fee_youhui").Value = thefeerec.fee_youhui;
                                MyCmd.Parameters.Add("@fee_ss", OdbcType.Decimal, 20, "@fee_ss").Value = thefeerec.fee_ss;
                                MyCmd.Parameters.Add("@fee_partstatus", OdbcType.VarChar, 20, "@fee_partstatus").Value = thefeerec.fee_partstatus;
                                MyCmd.Parameters.Add("@fee_partmainkey", OdbcType.VarChar, 20, "@fee_partmainkey").Value = thefeerec.fee_partmainkey;
                                MyCmd.Parameters.Add("@fee_partleft", OdbcType.Decimal, 20, "@fee_partleft").Value = thefeerec.fee_partleft;
                                // fee_ishand "0" marks a row typed directly into the window, as
                                // opposed to "1" for rows moved from wg_feerecs.
                                MyCmd.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "0";
                                MyCmd.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                                //==添加新记录
                                if (MyCmd.ExecuteNonQuery() < 1)
                                {
                                    sErrMsg = "直接添加临时已收明细失败";
                                    MyTrans.Rollback();
                                    goto labelnoupdate;
                                }

                                // Advanced only after a successful insert, so the next id-less row
                                // takes the next pre-fetched id.
                                iNum1 += 1;
                            }
                        }

                    }

                    //写入预收款存入记录
                    if (d_resp_ysyc > 0)
                    {
                        // The deposit line is written to history only, under the same "SF" serial
                        // as the rest of the payment. fee_note and fee_youhui are not in its
                        // column list.
                        MyCmd.Parameters.Clear();
                        //==加入历史记录表数据
                        MyCmd.CommandText = "insert into wg_feerecs_his(" +
                        "fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, " +
                        "last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, create_man, " +
                        "verify_time, verify_man, pay_time, pay_man, fee_style, fee_type,fee_sffs, " +
                        "rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status, " +
                        "fee_classid,fee_status,fee_ss,fee_partstatus,fee_partmainkey,fee_partleft,fee_ishand" +
                        ",user_name) values(" +
                        "?,?,?,?,?,?,?,?," +
                        "?,?,?,?,?,?,?,?,?,?," +
                        "?,?,?,?," +
                        "?,?,?,?,?,?,?,?,?,?," +
                        "?,?,?,?,?,?,?," +
                        "?" +
                        ")";
                        MyCmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = frec_yc.fs_id;
                        MyCmd.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = frec_yc.rp_id;
                        MyCmd.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = frec_yc.fee_no;
                        MyCmd.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = frec_yc.fee_name;
                        MyCmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = frec_yc.user_id;
                        MyCmd.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = frec_yc.wglx_id;
                        MyCmd.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = frec_yc.start_time;
                        MyCmd.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = frec_yc.end_time;
                        MyCmd.Parameters.Add("@last_num", OdbcType.Decimal, 20, "@last_num").Value = frec_yc.last_num;
                        MyCmd.Parameters.Add("@this_num", OdbcType.Decimal, 20, "@this_num").Value = frec_yc.this_num;
                        MyCmd.Parameters.Add("@fee_price", OdbcType.Decimal, 20, "@fee_price").Value = frec_yc.fee_price;
                        MyCmd.Parameters.Add("@fee_num", OdbcType.Decimal, 20, "@fee_num").Value = frec_yc.fee_num;
                        MyCmd.Parameters.Add("@fee_bl", OdbcType.Decimal, 20, "@fee_bl").Value = frec_yc.fee_bl;
                        MyCmd.Parameters.Add("@fee_total", OdbcType.Decimal, 20, "@fee_total").Value = frec_yc.fee_total;
                        MyCmd.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = frec_yc.create_time;
                        MyCmd.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = frec_yc.create_man;
                        MyCmd.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = frec_yc.verify_time;
                        MyCmd.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = frec_yc.verify_man;
                        MyCmd.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = frec_yc.pay_time;
                        MyCmd.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = frec_yc.pay_man;
                        MyCmd.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = frec_yc.fee_style;
                        MyCmd.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = frec_yc.fee_type;
                        MyCmd.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = frec_yc.fee_sffs;
                        MyCmd.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = frec_yc.rec_status;
                        // Uses sfph_id directly because fph_id was never assigned on frec_yc.
                        MyCmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF" + sfph_id;
                        MyCmd.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = frec_yc.payment;
                        MyCmd.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = frec_yc.fee_start;
                        MyCmd.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = frec_yc.fee_end;
                        MyCmd.Parameters.Add("@fee_zllater", OdbcType.Decimal, 20, "@fee_zllater").Value = frec_yc.fee_zllater;
                        MyCmd.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = frec_yc.ps_id;
                        MyCmd.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = frec_yc.read_date;
                        MyCmd.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = frec_yc.change_status;
                        // Bound as the constant "03", not from frec_yc.fee_classid.
                        MyCmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "03";//预收
                        MyCmd.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                        MyCmd.Parameters.Add("@fee_ss", OdbcType.Decimal, 20, "@fee_ss").Value = frec_yc.fee_ss;
                        MyCmd.Parameters.Add("@fee_partstatus", OdbcType.VarChar, 20, "@fee_partstatus").Value = "0";
                        MyCmd.Parameters.Add("@fee_partmainkey", OdbcType.VarChar, 20, "@fee_partmainkey").Value = "";
                        MyCmd.Parameters.Add("@fee_partleft", OdbcType.Decimal, 20, "@fee_partleft").Value = (new decimal(0.00));
                        MyCmd.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "0";
                        MyCmd.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                        //==添加新记录
                        if (MyCmd.ExecuteNonQuery() < 1)
                        {
                            sErrMsg = "添加预存失败";
                            MyTrans.Rollback();
                            goto labelnoupdate;
                        }
                    }
                    //写入预收款抵扣记录
                    if (d_resp_ysdk > (new decimal(0.00)))
                    {
                        // The deduction line goes to history with its negative total and
                        // fee_status "1". It has no partial-payment columns at all.
                        MyCmd.Parameters.Clear();
                        //==加入历史记录表数据
                        MyCmd.CommandText = "insert into wg_feerecs_his(" +
                        "fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, " +
                        "last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, create_man, " +
                        "verify_time, verify_man, pay_time, pay_man, fee_style, fee_type," +
                        "rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status, " +
                        "fee_classid,fee_status,fee_ss,fee_sffs,fee_ishand" +
                        ",user_name) values(" +
                        "?,?,?,?,?,?,?,?," +
                        "?,?,?,?,?,?,?,?,?,?," +
                        "?,?,?," +
                        "?,?,?,?,?,?,?,?,?,?," +
                        "?,?,?,?,?" +
                        "," +
                        "?" +
                        ")";
                        MyCmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = frec_dk.fs_id;
                        MyCmd.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = frec_dk.rp_id;
                        MyCmd.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = frec_dk.fee_no;
                        MyCmd.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = frec_dk.fee_name;
                        MyCmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = frec_dk.user_id;
                        MyCmd.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = frec_dk.wglx_id;
                        MyCmd.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = frec_dk.start_time;
                        MyCmd.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = frec_dk.end_time;
                        MyCmd.Parameters.Add("@last_num", OdbcType.Decimal, 20, "@last_num").Value = frec_dk.last_num;
                        MyCmd.Parameters.Add("@this_num", OdbcType.Decimal, 20, "@this_num").Value = frec_dk.this_num;
                        MyCmd.Parameters.Add("@fee_price", OdbcType.Decimal, 20, "@fee_price").Value = frec_dk.fee_price;
                        MyCmd.Parameters.Add("@fee_num", OdbcType.Decimal, 20, "@fee_num").Value = frec_dk.fee_num;
                        MyCmd.Parameters.Add("@fee_bl", OdbcType.Decimal, 20, "@fee_bl").Value = frec_dk.fee_bl;
                        MyCmd.Parameters.Add("@fee_total", OdbcType.Decimal, 20, "@fee_total").Value = frec_dk.fee_total;
                        MyCmd.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = frec_dk.create_time;
                        MyCmd.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = frec_dk.create_man;
                        MyCmd.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = frec_dk.verify_time;
                        MyCmd.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = frec_dk.verify_man;
                        MyCmd.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = frec_dk.pay_time;
                        MyCmd.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = frec_dk.pay_man;
                        MyCmd.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = frec_dk.fee_style;
                        MyCmd.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = frec_dk.fee_type;
                        MyCmd.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = frec_dk.rec_status;
                        MyCmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF" + sfph_id;
                        MyCmd.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = frec_dk.payment;
                        MyCmd.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = frec_dk.fee_start;
                        MyCmd.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = frec_dk.fee_end;
                        MyCmd.Parameters.Add("@fee_zllater", OdbcType.Decimal, 20, "@fee_zllater").Value = frec_dk.fee_zllater;
                        MyCmd.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = frec_dk.ps_id;
                        MyCmd.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = frec_dk.read_date;
                        MyCmd.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = frec_dk.change_status;
                        MyCmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "03";//预收
                        // "1" here against "0" for the deposit line, so the two prepayment lines
                        // can be told apart by fee_status as well as by the sign of their totals.
                        MyCmd.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "1";
                        MyCmd.Parameters.Add("@fee_ss", OdbcType.Decimal, 20, "@fee_ss").Value = frec_dk.fee_ss;
                        MyCmd.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = frec_dk.fee_sffs;
                        MyCmd.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "0";
                        MyCmd.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                        //==添加新记录
                        if (MyCmd.ExecuteNonQuery() < 1)
                        {
                            sErrMsg = "添加预存抵扣明细失败";
                            MyTrans.Rollback();
                            goto labelnoupdate;
                        }
                    }

                    //mode 2013-8-26 更新本次结余信息
                    decimal decz = Basicfs.getdecimal(t_fee_thiszero.Text);
                    // The user's stored balance is rewritten only when the new balance in
                    // t_fee_thiszero differs from the one passed in. For example, lastzero 5 and a
                    // box showing 8 stores 8; equal values skip the update entirely.
                    if (d_lastzero != decz)
                    {
                        MyCmd.Parameters.Clear();
                        // Zero rows updated means the user has no wg_userinit row. The payment is
                        // then rolled back rather than saved without a balance.
                        MyCmd.CommandText = "update wg_userinit set tryzero=? where user_id=?";
                        MyCmd.Parameters.Add("@tryzero", OdbcType.Decimal, 20, "@tryzero").Value = decz;
                        MyCmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = sDefaultUserId;
                        if (MyCmd.ExecuteNonQuery() < 1)
                        {
                            sErrMsg = "更新本次结余失败";
                            MyTrans.Rollback();
                            goto labelnoupdate;
                        }
                    }


                    //本次收费总的流水记录
                    MyCmd.Parameters.Clear();
                    //==加入本次收费总的流水记录
                    MyCmd.CommandText = "insert into wg_feefph(" +
                    "fph_id,user_id,pay_man,pay_time,last_tryzero,this_tryzero,fee_total,fee_total_ss," +
                    "print_fpid,payment,fee_youhui,fee_zllater,fee_classid,fee_desp,fee_status,fee_man,fph_note," +
                         "pay_isysdk,pay_ysdkfphid,fee_yhchkstatus,user_name,fee_yctotal,fee_dktotal" +
                         ") values(" +
                         "?,?,?,?,?,?,?,?," +
                         "?,?,?,?,?,?,?,?,?," +
                         "?,?,?,?,?,?" +
                         ")";
                    // One summary row per payment, keyed by the same "SF" serial as every history
                    // line written above.
                    MyCmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF" + sfph_id;
                    MyCmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = sDefaultUserId;
                    MyCmd.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = AppStart.sLoginId;
                    MyCmd.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = s_servertime;
                    // Records both the balance before this payment and the new balance from
                    // t_fee_thiszero.
                    MyCmd.Parameters.Add("@last_tryzero", OdbcType.Decimal, 20, "@last_tryzero").Value = d_lastzero;
                    MyCmd.Parameters.Add("@this_tryzero", OdbcType.Decimal, 20, "@this_tryzero").Value = decz;
                    // fee_total is the amount due minus fee_huanjiao, a value held by the form.
                    MyCmd.Parameters.Add("@fee_total", OdbcType.Decimal, 20, "@fee_total").Value = d_yinshoutotal - fee_huanjiao;
                    // Amount actually taken: due + late fee - discount + deposit - deduction - old
                    // balance + new balance - fee_huanjiao. For example, 1000 + 20 - 50 + 100 - 30
                    // - 5 + 8 - 0 = 1043.
                    MyCmd.Parameters.Add("@fee_total_ss", OdbcType.Decimal, 20, "@fee_total_ss").Value = d_yinshoutotal + d_znj - d_youhui + d_resp_ysyc
                        - d_resp_ysdk - d_lastzero + decz - fee_huanjiao;
                    MyCmd.Parameters.Add("@print_fpid", OdbcType.VarChar, 20, "@print_fpid").Value = sPrintFpid;
                    MyCmd.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = spayment;
                    MyCmd.Parameters.Add("@fee_youhui", OdbcType.Decimal, 20, "@fee_youhui").Value = d_youhui;
                    MyCmd.Parameters.Add("@fee_zllater", OdbcType.Decimal, 20, "@fee_zllater").Value = d_znj;
                    MyCmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                    MyCmd.Parameters.Add("@fee_desp", OdbcType.VarChar, 100, "@fee_desp").Value = sfee_note;
                    MyCmd.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                    MyCmd.Parameters.Add("@fee_man", OdbcType.VarChar, 20, "@fee_man").Value = AppStart.sLoginId;
                    MyCmd.Parameters.Add("@fph_note", OdbcType.VarChar, 100, "@fph_note").Value = sfee_note;
                    // Constant markers on every summary row written here: not a
                    // prepayment-deduction payment, empty deduction serial and check status "1".
                    MyCmd.Parameters.Add("@pay_isysdk", OdbcType.VarChar, 20, "@pay_isysdk").Value = "0";
                    MyCmd.Parameters.Add("@pay_ysdkfphid", OdbcType.VarChar, 20, "@pay_ysdkfphid").Value = "";
                    MyCmd.Parameters.Add("@fee_yhchkstatus", OdbcType.VarChar, 20, "@fee_yhchkstatus").Value = "1";
                    MyCmd.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                    // The deposit and deduction totals are kept on the summary as well as in their
                    // own history lines.
                    MyCmd.Parameters.Add("@fee_yctotal", OdbcType.Decimal, 20, "@fee_yctotal").Value = d_resp_ysyc;
                    MyCmd.Parameters.Add("@fee_dktotal", OdbcType.Decimal, 20, "@fee_dktotal").Value = d_resp_ysdk;

                    //==添加新记录
                    if (MyCmd.ExecuteNonQuery() < 1)
                    {
                        // Last write of the transaction. Failing here still undoes every history
                        // insert, delete and update made above.
                        sErrMsg = "添加本次收费流水失败";
                        MyTrans.Rollback();
                        goto labelnoupdate;
                    }

                    //提交事务
                    MyTrans.Commit();
                }
                catch (Exception e1)
                {
                    // Any exception inside the transaction lands here, including a parse failure
                    // on a grid cell or a database error. Everything is rolled back before the
                    // jump.
                    sErrMsg = e1.Message;
                    MyTrans.Rollback();
                    AddMsg("操作失败!" + sErrMsg);
                    goto labelnoupdate;
                }

                //设置焦点
                table2.Focus();
                // Everything from here on runs after the commit. An exception now reaches the
                // outer catch and shows "收款异常!" even though the payment is already stored.
                Dataapps.add_worklog(sDefaultUserId, s_servertime, t_payment.Text + "交纳物业费" + t_fee_receieved.Text + "元");

                // After a successful save the payment, note and late-fee inputs are locked.
                // sDefautfph remembers the "SF" serial for later actions in the form.
                t_payment.Enabled = false;
                t_fee_note.Enabled = false;
                t_fee_laster.Enabled = false;
                sDefautfph = "SF" + sfph_id;

                // Refreshes the displayed prepaid balance from the data now committed, formatted
                // with two decimals.
                lab_ysamount.Text = Dataapps.getprefee(sDefaultUserId).ToString("0.00");

                //光标返回
                this.Cursor = Cursors.Arrow;
                AddMsg("本次收费保存成功!");
                AppStart.HideWait();

                //到此处已经成功了...
                System.Windows.Forms.MessageBox.Show("本次收款成功!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);

                // Prints the receipt only when printing is switched on and the printer check
                // passes; otherwise it is silently skipped.
                if (frmfeewindow_isprintfp == "1")
                {
                    if (printerclass.checkprinter())
                    {
                        PrintReport.PrintResp(sDefaultUserId, "SF" + sfph_id, false);
                    }
                }
                Ini myini_1;
                // Writes the current print choice to the config ini, but only if that file already
                // exists in the startup folder; no new file is created.
                if (System.IO.File.Exists(Application.StartupPath + "\\" + AppStart.SysConfig))
                {
                    myini_1 = new Ini(Application.StartupPath + "\\" + AppStart.SysConfig);
                    if (frmfeewindow_isprintfp == "1")
                    {
                        myini_1.IniWriteValue("system", "isprintfp", "1");
                    }
                    else
                    {
                        myini_1.IniWriteValue("system", "isprintfp", "0");
                    }

                }
                myini_1 = null;
                // Sends the notification only when SMS is switched on, keyed by the user and the
                // "SF" serial.
                if (frmfeewindow_issendsms == "1")
                {
                    sendsms(sDefaultUserId, "SF" + sfph_id);
                }
                // Called after the commit with the same serial, so it works on the rows this
                // payment just wrote.
                Dataapps.SET_FEEYSKYE_BYFPHID(sDefaultUserId, "SF" + sfph_id);
                Ini myini_2;
                // Persists the SMS choice the same way as the print choice, again only when the
                // config file exists.
                if (System.IO.File.Exists(Application.StartupPath + "\\" + AppStart.SysConfig))
                {
                    myini_2 = new Ini(Application.StartupPath + "\\" + AppStart.SysConfig);
                    if (frmfeewindow_issendsms == "1")
                    {
                        myini_2.IniWriteValue("system", "issendsms", "1");
                    }
                    else
                    {
                        myini_2.IniWriteValue("system", "issendsms", "0");
                    }

                }
                myini_2 = null;

                AppStart.fsApp.addmsg_swtx(sDefaultUserId);

                // On success the apply button is not re-enabled, so the same selection cannot be
                // posted twice. Printing becomes available and adding a deposit is blocked.
                BN_print.Enabled = true;
                BN_yajin_add.Enabled = false;
                cmi_yajin_add.Enabled = false;
                return;
            // Reached only by goto. Some jumps come after a Rollback, while others come from
            // checks made before the transaction was opened. Only tsb_FeeApply is restored here;
            // the other controls disabled at the start stay locked.
            labelnoupdate:
                AddMsg("更新异常!" + sErrMsg);
                tsb_FeeApply.Enabled = true;
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
            }
            catch (Exception e2)
            {
                // Last-resort handler for exceptions outside the transaction block, before or
                // after it. It leaves the form in the same state as labelnoupdate and shows the
                // exception text.
                AddMsg("Ready!");
                tsb_FeeApply.Enabled = true;
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                System.Windows.Forms.MessageBox.Show("收款异常!" + e2.Message, "提示",
   MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


        }

    }
}
