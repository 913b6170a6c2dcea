/*
 * Saves one charge session from the fee window. It checks the entered amounts and asks the
 * operator to confirm a summary. It then re-reads the selected receivables and the fee item list
 * and reserves receipt numbers and row ids, so the later transaction only has to write. Inside a
 * single ODBC transaction it writes every checked row of the table2 grid, any prepaid-balance
 * records, the balance update and the main receipt. After the commit it updates the form, prints,
 * saves the print and SMS flags and sends an SMS. Every reported failure ends at the ErrsLine
 * label.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Runtime.InteropServices;
using TOPReport;
using System.Web.Services;
namespace BrasaTro
{
    public partial class frmFeeWindow : DevComponents.DotNetBar. Office2007Form
    {

        /// <summary>
        /// Runs the whole save for the room held in sDefaultUserId. qtsf_classid selects the mode:
        /// 0 takes cash typed into t_fee_receieved, 1 pays the receivable total entirely from the
        /// prepaid balance shown in lab_ysamount, and 2 combines cash, a deduction and a
        /// re-deposit. The three decimal arguments are read only in mode 2: cash paid, amount
        /// deducted from the prepaid balance, and amount put back into it. Nothing is returned; the
        /// outcome shows only in messages, form state and database rows.
        /// </summary>
        private void AddFee_newver2015(int qtsf_classid,decimal d_resp_receieved,decimal d_resp_ysdk,decimal d_resp_ysyc)
        {
            try
            {
                // serr gathers the text of the step that failed inside the transaction, or an
                // exception message, and is appended to the status line at ErrsLine. Failures
                // before the transaction show their own message box instead and leave serr empty.
                string serr = "";
                // Only the cash mode needs an amount typed in. Modes 1 and 2 take their money from
                // the prepaid balance or from the arguments, so an empty t_fee_receieved is
                // accepted there.
                if (qtsf_classid == 0)
                {
                    if (t_fee_receieved.Text == "")
                    {
                        // The error box is shown and focus is put back on the amount box before
                        // returning, so nothing has been disabled or written yet and the operator
                        // can type the amount and try again.
                        MessageBox.Show("请输入交款金额!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        t_fee_receieved.Focus();
                        return;
                    }
                }
                decimal d_fee_receieved = (decimal)0.00;
                
                // The received amount is read once here through Basicfs.getdecimal. It feeds the
                // confirmation text for mode 0, and the same text box is read again later for the
                // receipt's actual-received figure when a surplus is kept.
                d_fee_receieved = Basicfs.getdecimal(t_fee_receieved.Text);

                // The leftover (t_fee_laster) and the actual-due amount (t_fee_shishou) are also
                // read once. The leftover decides whether the summary mentions a deposit or
                // change, and the due amount is used in the summary and, in mode 1, as the
                // wg_feeyscx amount.
                decimal d_fee_laster = Basicfs.getdecimal(t_fee_laster.Text);
                decimal d_fee_shishou = Basicfs.getdecimal(t_fee_shishou.Text);
                // This is the prepaid balance left after taking off the amount actually due. For
                // example, a balance of 500.00 with 320.00 due leaves 180.00. Mode 1 refuses a
                // full deduction whose receivable total would push the balance below zero.
                decimal d_ysleft = Basicfs.getdecimal(lab_ysamount.Text) - d_fee_shishou;//预收抵扣后的预收款余额
                // A full deduction compares the prepaid balance with the receivable total, not
                // with the actual-due figure used just above. For example, a balance of 300.00
                // against a total of 320.00 gives -20.00, so the save stops before any control is
                // disabled or any record is built.
                if (qtsf_classid == 1)
                {
                    if (Basicfs.getdecimal(lab_ysamount.Text) - Basicfs.getdecimal(t_fee_yingshoutotal.Text) < 0.00M)
                    {
                        MessageBox.Show("预收款金额不足,不能做全部抵扣操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        t_fee_receieved.Focus();
                        return;
                    }
                }
                // sMsg is the summary shown for confirmation. It starts with the room id and each
                // mode appends its own amounts, so the operator sees what will be recorded before
                // anything is saved.
                string sMsg = "";
                sMsg += "房间编号:" + sDefaultUserId;
                if (qtsf_classid == 0)
                {
                    // Modes 0 and 2 show the actual-due amount as the receivable, while mode 1
                    // shows the receivable total, because that whole total is what mode 1 deducts.
                    sMsg += ",本次应收" + t_fee_shishou.Text + "元";
                }
                else if (qtsf_classid == 1)
                {

                    sMsg += ",本次应收" + t_fee_yingshoutotal.Text + "元";

                    // In mode 1 the remaining balance is recomputed against the receivable total,
                    // since that whole total is deducted. With 500.00 in the balance and 320.00
                    // due, d_ysleft becomes 180.00 and is shown in the summary further down.
                    d_ysleft = Basicfs.getdecimal(lab_ysamount.Text) - Basicfs.getdecimal(t_fee_yingshoutotal.Text);
                }
                else if (qtsf_classid == 2)
                {
                    sMsg += ",本次应收" + t_fee_shishou.Text + "元";
                }
               
                decimal d_youhui = (decimal)0.00;
                // The discount box is parsed strictly with decimal.Parse. An empty or non-numeric
                // text throws, and the catch turns that into a zero discount with no discount part
                // in the summary. A value of 0 or less also adds nothing to the summary.
                try
                {
                    if (decimal.Parse(t_fee_youhui.Text) > 0.00M)
                    {
                        sMsg += ",优惠" + t_fee_youhui.Text + "元";
                    }
                    d_youhui = decimal.Parse(t_fee_youhui.Text);
                }
                catch
                {
                    d_youhui = (decimal)0.00;
                }
                if (qtsf_classid == 0)
                {
                    // With the prestore box checked, the summary shows the full amount typed in,
                    // because the surplus is kept as prepaid money. Otherwise it shows the amount
                    // actually due, since any surplus is handed back as change.
                    if (cbx_sfeeyc.Checked)
                    {
                        sMsg += ",交款" + d_fee_receieved.ToString() + "元";
                    }
                    else
                    {
                        sMsg += ",交款" + d_fee_shishou + "元";
                    }

                    // A positive leftover in t_fee_laster is labelled as a deposit when the box is
                    // checked and as change otherwise. For example, 500.00 received against 480.00
                    // due shows 20.00 either way, only under a different label. A zero leftover
                    // adds nothing.
                    if (d_fee_laster > 0.00M)
                    {
                        if (cbx_sfeeyc.Checked)
                        {
                            sMsg += ",预存" + t_fee_laster.Text + "元";
                        }
                        else
                        {
                            sMsg += ",找零" + t_fee_laster.Text + "元";
                        }
                    }
                }
                else if (qtsf_classid == 1)
                {
                    
                    // Mode 1 reports the whole receivable total as the deducted amount, the same
                    // figure later negated in the deduction row and header.
                    sMsg += ",预收抵扣" + t_fee_yingshoutotal.Text + "元";
                    // The remaining balance is shown only when something is left. An exact
                    // deduction down to 0.00 adds nothing.
                    if (d_ysleft > (decimal)0.00)
                    {
                        sMsg += ",预收款余额" + d_ysleft.ToString() + "元";
                    }
                }
                else if (qtsf_classid == 2)
                {
                   
                    // Mode 2 builds its summary purely from the arguments: cash paid, the
                    // deduction formatted with two decimals, and the re-deposit only when it is
                    // above zero.
                    sMsg += ",交款" + d_resp_receieved.ToString() + "元";
                    sMsg +=",预收抵扣" + d_resp_ysdk.ToString("0.00") + "元";
                    if (d_resp_ysyc > 0.00M)
                    {
                        sMsg += ",预收款再次预存" + d_resp_ysyc.ToString() + "元";
                    }
                }
                // The summary ends with the request to confirm. The dialog offers OK and Cancel,
                // and only OK continues.
                sMsg += ",确认保存!";     
                // Cancel returns before any control is disabled or any database call is made, so
                // the form is left exactly as it was.
                if (MessageBox.Show(sMsg, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    return;
                // From here on the apply button, the prepaid buttons, the amount box and the grid
                // are disabled, so the same charge cannot be started again while this save runs.
                // ErrsLine and the outer catch re-enable tsb_FeeApply.
                tsb_FeeApply.Enabled = false;
                BN_ysdk_pk.Enabled = false;
                BN_ystz.Enabled = false;
                t_fee_receieved.Enabled = false;
                // BN_ysdk_pk was already disabled two lines above, so for modes 1 and 2 this
                // repeats the same state.
                if (qtsf_classid == 1 || qtsf_classid == 2)
                {
                    BN_ysdk_pk.Enabled = false;
                }
                table2.Enabled = false;
                // sFpid is passed to the main receipt as print_fpid. Nothing in this method
                // assigns it after this point.
                string sFpid = "";
                // The status message and the wait display start here. Every later exit path calls
                // AppStart.HideWait: success, ErrsLine and the outer catch.
                AddMsg("正在保存数据,请稍候...");
                AppStart.ShowWait();
                // When the data source cannot be created, the empty branch runs and control falls
                // through to ErrsLine. That exit logs the failure and re-enables the apply button.
                if (!AppStart.DataResp.CreateDataSource())
                {

                }
                else
                {
                    // serr_getabort_time_now receives the server time text filled in by
                    // Dataapps.getserver_time.
                    string serr_getabort_time_now = "";
                    // The server time is fetched once and reused as create, pay, log and deposit
                    // time for every record in this save, so all rows of one charge share the same
                    // timestamp. If it cannot be read, AppStart.SysdbErrMsg is shown and the save
                    // stops.
                    if (Dataapps.getserver_time(AppStart.DataResp, ref serr_getabort_time_now) == false)
                    {
                        MessageBox.Show(AppStart.SysdbErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        goto ErrsLine;
                    }
                    string sindex = "";
                    int nsel = 0;
                    // Builds a quoted, comma-separated id list of the checked grid rows that have
                    // a receivable id in cell 2, and counts them in nsel. Two rows with ids A1 and
                    // B2 give 'A1','B2' and nsel 2. Single quotes inside an id are doubled so the
                    // id stays inside its SQL literal.
                    for (int i = 0; i < table2.TableModel.Rows.Count; i++)
                    {
                        if (table2.TableModel.Rows[i].Cells[1].Checked == true)
                        {
                            if (table2.TableModel.Rows[i].Cells[2].Text != "")
                            {
                                // The first id is written without a leading comma and each later
                                // id is preceded by one, so the list fits directly into the IN
                                // clause.
                                if (sindex == "")
                                {
                                    sindex += "'" + table2.TableModel.Rows[i].Cells[2].Text.Replace("'", "''") + "'";
                                }
                                else
                                {
                                    sindex += ",'" + table2.TableModel.Rows[i].Cells[2].Text.Replace("'", "''") + "'";
                                }
                                nsel++;
                            }

                        }
                    }
                    // Rows that are checked but have no id are new charges not stored yet, so they
                    // are not part of this check. When no checked row has an id, the re-read is
                    // skipped.
                    if (sindex != "")
                    {
                        // dsRecs_feehis is a form field. It is reset so the count below reflects
                        // only this query and the transaction copies columns from fresh rows.
                        dsRecs_feehis.Reset();
                        // Readdata's result is compared with nsel. If a different number of the
                        // selected receivables is found than was sent, for example two of three,
                        // the grid no longer matches the table and the save stops. The rows read
                        // here are the source the transaction later copies stored columns from.
                        if (AppStart.DataResp.Readdata("select * from wg_feerecs where fs_id in(" + sindex + ")", ref dsRecs_feehis) != nsel)
                        {
                            MessageBox.Show("应收信息发生变化,请刷新后重新收费!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            goto ErrsLine;
                        }
                    }

                    // ds holds the whole fee item table. It is used later to fill fee_type,
                    // fee_sffs and fee_style for rows that have no stored receivable. An empty
                    // table stops the save.
                    DataSet ds = new DataSet();
                    //检测收费科目是否有变化
                    if (AppStart.DataResp.Readdata("select * from wg_feeitem", ref ds) < 1)
                    {
                        MessageBox.Show("基础收费项目发生变化,请刷新后重新收费!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        goto ErrsLine;
                    }

                    // d_last_tryzero is the balance shown before this charge, read from
                    // t_fee_lastzero. It is written to the main receipt as last_tryzero and
                    // compared with t_fee_thiszero to decide whether wg_userinit needs an update.
                    decimal d_last_tryzero = Basicfs.getdecimal(t_fee_lastzero.Text);
                    string sFph_id = "";
                    string sFph_ysdkidread = "";//预收款抵扣真实票据ID
                    // Modes 1 and 2 reserve a second receipt number for the deduction side; the
                    // records filed under it are stored with a YS prefix, while the main receipt
                    // uses SF. Mode 2 reserves it even when d_resp_ysdk is zero and no deduction
                    // will be written.
                    if (qtsf_classid == 1)
                    {
                        long lret_YSDK_FPH_REAL = 0;
                        // PrintReport.Get_fph_id fills the id string by reference. A false result
                        // aborts through ErrsLine before the transaction is opened.
                        if (PrintReport.Get_fph_id(ref sFph_ysdkidread, ref lret_YSDK_FPH_REAL) == false)
                        {
                            MessageBox.Show("构造收费序列号,数据库故障!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            goto ErrsLine;
                        }
                    }
                    else if (qtsf_classid == 2)
                    {
                        // This branch is the same reservation as mode 1, kept separate per mode;
                        // the number lands in the same variable sFph_ysdkidread.
                        long lret_YSDK_FPH_REAL = 0;
                        if (PrintReport.Get_fph_id(ref sFph_ysdkidread, ref lret_YSDK_FPH_REAL) == false)
                        {
                            MessageBox.Show("构造收费序列号,数据库故障!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            goto ErrsLine;
                        }
                    }

                    // Every mode reserves the main receipt number sFph_id. It is stored as "SF" +
                    // sFph_id on the receipt and on all paid history rows, and the deduction
                    // records point back to it through pay_ysdkfphid and wg_feeyscx.fph_id.
                    long lret_FPH_REAL = 0;
                    if (PrintReport.Get_fph_id(ref sFph_id, ref lret_FPH_REAL) == false)
                    {
                        // A failure to get the main number stops the save here. The deduction
                        // number already reserved for modes 1 and 2 is then left unused by this
                        // call.
                        MessageBox.Show("构造收费流水号失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        goto ErrsLine;
                    }
                    else
                    {
                        // A first pass over the checked rows counts what needs new ids before the
                        // transaction starts. nWhere counts rows with no stored receivable, nPart
                        // counts rows whose cell 14 is "1", and d_nPartMoney sums their cell 15
                        // amounts. For example, three checked rows (one stored paid in full, one
                        // stored with cell 14 "1" and 50.00 in cell 15, one new) give nWhere 1,
                        // nPart 1 and d_nPartMoney 50.00.
                        int nWhere = 0;
                        int nPart = 0;
                        decimal d_nPartMoney = (decimal)0.00;
                        for (int i = 0; i < table2.TableModel.Rows.Count; i++)
                        {
                            if (table2.TableModel.Rows[i].Cells[1].Checked == true)
                            {
                                if (table2.TableModel.Rows[i].Cells[2].Text == "")
                                    nWhere++;

                                if (table2.TableModel.Rows[i].Cells[14].Text == "1")
                                {
                                    nPart++;
                                    d_nPartMoney += Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[15].Text);
                                }
                            }
                        }
                        // One wg_feerecs id is reserved per new row. The second pass consumes
                        // these ids in the same row order through nIndexWhere, so both passes must
                        // select rows by the same checked test.
                        string[] sFs_id_Update = null;
                        if (nWhere > 0)
                        {
                            sFs_id_Update = new string[nWhere];
                            for (int i = 0; i < sFs_id_Update.Length; i++)
                            {
                                // Dataapps.getsequence fills each array slot by reference. Any
                                // failure stops the save before the transaction, leaving the
                                // remaining slots unfilled.
                                if (Dataapps.getsequence("wg_feerecs", 14, ref sFs_id_Update[i]) == false)
                                {
                                    MessageBox.Show("构造收费序列号失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    goto ErrsLine;
                                }
                            }
                        }
                        // One more id is reserved per row counted in nPart. The second pass takes
                        // these through nIndexLin for the split-off paid part of a stored row or
                        // for the open remainder of a new row.
                        string[] sFs_id_Lin = null;
                        if (nPart > 0)
                        {
                            // The array is sized to nPart, which counts cell 14 "1" regardless of
                            // the cell 15 amount. The second pass takes an id from it only when a
                            // partial row is actually written.
                            sFs_id_Lin = new string[nPart];
                            for (int i = 0; i < sFs_id_Lin.Length; i++)
                            {
                                if (Dataapps.getsequence("wg_feerecs", 14, ref sFs_id_Lin[i]) == false)
                                {
                                    MessageBox.Show("构造收费序列号失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    goto ErrsLine;
                                }
                            }
                        }
                        // nIndexWhere and nIndexLin walk sFs_id_Update and sFs_id_Lin during the
                        // second pass. d_last_left_ss is the leftover amount, which mode 0 keeps
                        // as a deposit.
                        int nIndexWhere = 0;
                        int nIndexLin = 0;
                        decimal d_last_left_ss = Basicfs.getdecimal(t_fee_laster.Text);
                        // A fresh GUID becomes the yscx_id of the wg_feeyscx deduction row. Only
                        // one such row is written per call, in mode 1 or in mode 2 with a
                        // deduction.
                        string sFpid_ysyc = System.Guid.NewGuid().ToString();
                        // frecysdk holds money added to the prepaid balance: the mode 0 surplus or
                        // the mode 2 re-deposit. frecsf holds the negative deduction row and
                        // frecfp the deduction header for wg_feefph. All three are filled here,
                        // outside the transaction, and written only in the mode-specific steps
                        // after the grid loop.
                        FeeRec frecysdk = new FeeRec();
                        FeeRec frecsf = new FeeRec();
                        Feefplist frecfp = new Feefplist();
                        if (qtsf_classid == 0)
                        {
                            // The surplus becomes a prepaid record only when the prestore box is
                            // checked and the leftover is positive. The same test guards the
                            // insert after the grid loop and the receipt totals, so the three
                            // places must stay in step.
                            if (cbx_sfeeyc.Checked && d_last_left_ss > 0.00M)
                            {
                                // The mode 0 deposit is filed under the main receipt number, so it
                                // is later stored under "SF" + sFph_id with the paid grid rows.
                                frecysdk.fph_id = sFph_id;
                                string sfs_id = "";
                                // The deposit row needs its own wg_feerecs id, reserved here
                                // rather than from the arrays counted above.
                                if (Dataapps.getsequence("wg_feerecs", 14, ref sfs_id) == false)
                                {
                                    MessageBox.Show("收费流水号获取失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    goto ErrsLine;
                                }
                                frecysdk.fs_id = sfs_id;
                                DataSet dfeeitem_ysdk = new DataSet();
                                // The lookup asks for at most one item of type 预收款. Anything other
                                // than exactly one row means no such item is configured, and the
                                // save stops before the transaction.
                                if (AppStart.DataResp.Readdata("select top 1 * from wg_feeitem where fee_type='预收款' ", ref dfeeitem_ysdk) != 1)
                                {
                                    MessageBox.Show("预收款项目不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    goto ErrsLine;
                                }
                                // The deposit belongs to the current room. Its item number, name,
                                // style, type and sffs are copied from the looked-up fee item.
                                frecysdk.user_id = sDefaultUserId;
                                frecysdk.user_name = sDefaultUserName;
                                frecysdk.fee_no = dfeeitem_ysdk.Tables[0].Rows[0]["fee_no"].ToString();
                                frecysdk.fee_name = dfeeitem_ysdk.Tables[0].Rows[0]["fee_name"].ToString();
                                frecysdk.fee_style = dfeeitem_ysdk.Tables[0].Rows[0]["fee_style"].ToString();
                                frecysdk.fee_type = dfeeitem_ysdk.Tables[0].Rows[0]["fee_type"].ToString();
                                frecysdk.fee_sffs = dfeeitem_ysdk.Tables[0].Rows[0]["fee_sffs"].ToString();
                                // The period is the first ten characters of the server time text.
                                // A shorter text throws and lands in the outer catch.
                                frecysdk.start_time = serr_getabort_time_now.Substring(0, 10);
                                frecysdk.end_time = serr_getabort_time_now.Substring(0, 10);
                                // Price, total and actual amount all equal the leftover, with a
                                // quantity of 1, so a 20.00 surplus is recorded as one 20.00
                                // prepaid entry.
                                frecysdk.fee_price = d_last_left_ss;
                                frecysdk.wglx_id = sDefaultwglxid;
                                frecysdk.fee_zllater = (decimal)0.00;
                                frecysdk.fee_num = (decimal)1.00;
                                // Create and pay stamps use the shared server time and the
                                // logged-in operator, like every other record of this save.
                                frecysdk.create_time = serr_getabort_time_now;
                                frecysdk.create_man = AppStart.sLoginId;
                                frecysdk.pay_time = serr_getabort_time_now;
                                frecysdk.pay_man = AppStart.sLoginId;
                                // change_status "0", rec_status "3" and fee_status "0" match the
                                // values written for paid grid rows. The later insert writes
                                // fee_status "0" directly instead of reading it from here.
                                frecysdk.change_status = "0";
                                frecysdk.rec_status = "3";
                                frecysdk.fee_status = "0";
                                frecysdk.fee_total = d_last_left_ss;
                                frecysdk.fee_ss = d_last_left_ss;
                                frecysdk.last_num = (decimal)0.00;
                                frecysdk.this_num = (decimal)0.00;
                                frecysdk.fee_bl = (decimal)0.00;
                                // The deposit carries the payment method from t_payment, the same
                                // as the paid grid rows.
                                frecysdk.payment = t_payment.Text;
                                // fee_classid follows the item's fee_type: 押金 gives "02" and 预收款
                                // gives "03". Because the query filters on 预收款, the second branch
                                // is the one expected to match; the history insert for this record
                                // writes "03" directly anyway.
                                if (dfeeitem_ysdk.Tables[0].Rows[0]["fee_type"].ToString() == "押金")
                                {
                                    frecysdk.fee_classid = "02";
                                }
                                else if (dfeeitem_ysdk.Tables[0].Rows[0]["fee_type"].ToString() == "预收款")
                                {
                                    frecysdk.fee_classid = "03";
                                }
                                //插入到抵扣流水
                                frecfp.pay_isysdk = "1";
                                frecfp.pay_ysdkfphid = "SF" + sFph_id;
                            }
                        }
                        else if (qtsf_classid == 1)
                        {
                            // In mode 1 the deduction row and its header share the reserved number
                            // sFph_ysdkidread, and both are later stored with a YS prefix.
                            frecsf.fph_id = sFph_ysdkidread;
                            frecfp.fph_id = sFph_ysdkidread;
                            string sfs_id = "";
                            if (Dataapps.getsequence("wg_feerecs", 14, ref sfs_id) == false)
                            {
                                MessageBox.Show("收费流水号获取失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                goto ErrsLine;
                            }
                            // The deduction row gets its own wg_feerecs id, reserved outside the
                            // transaction like the others.
                            frecsf.fs_id = sfs_id;
                            DataSet dfeeitem = new DataSet();
                            // The deduction uses the same 预收款 item lookup as the deposit; a
                            // missing item stops the save before anything is written.
                            if (AppStart.DataResp.Readdata("select top 1 * from wg_feeitem where fee_type='预收款' ", ref dfeeitem) != 1)
                            {
                                MessageBox.Show("预收款项目不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                goto ErrsLine;
                            }
                            // The row belongs to the current room. Item data comes from the 预收款
                            // item, so the deduction sits under the same item as the deposits.
                            frecsf.user_id = sDefaultUserId;
                            frecsf.user_name = sDefaultUserName;
                            frecsf.fee_no = dfeeitem.Tables[0].Rows[0]["fee_no"].ToString();
                            frecsf.fee_name = dfeeitem.Tables[0].Rows[0]["fee_name"].ToString();
                            frecsf.fee_style = dfeeitem.Tables[0].Rows[0]["fee_style"].ToString();
                            frecsf.fee_type = dfeeitem.Tables[0].Rows[0]["fee_type"].ToString();
                            frecsf.fee_sffs = dfeeitem.Tables[0].Rows[0]["fee_sffs"].ToString();
                            // The deduction amount is the whole receivable total from
                            // t_fee_yingshoutotal. Price holds it as a positive value, while total
                            // and actual amount are negated: a total of 320.00 is written as
                            // fee_total -320.00 and fee_ss -320.00.
                            frecsf.fee_price = Basicfs.getdecimal(t_fee_yingshoutotal.Text);
                            frecsf.wglx_id = sDefaultwglxid;
                            frecsf.fee_zllater = (decimal)0.00;
                            // Mode 1 uses a quantity of 0 and a rate of 1. The mode 2 deduction
                            // below uses the opposite pair: quantity 1, rate 0.
                            frecsf.fee_num = (decimal)0.00;
                            frecsf.create_time = serr_getabort_time_now;
                            frecsf.create_man = AppStart.sLoginId;
                            frecsf.pay_time = serr_getabort_time_now;
                            frecsf.pay_man = AppStart.sLoginId;
                            frecsf.change_status = "0";
                            // rec_status "3" matches the paid rows. fee_status "1" is the value
                            // the insert later writes directly for this row.
                            frecsf.rec_status = "3";
                            frecsf.fee_status = "1";
                            frecsf.fee_total = ((decimal)-1.00) * Basicfs.getdecimal(t_fee_yingshoutotal.Text);
                            frecsf.fee_ss = ((decimal)-1.00) * Basicfs.getdecimal(t_fee_yingshoutotal.Text);
                            frecsf.last_num = (decimal)0.00;
                            frecsf.this_num = (decimal)0.00;
                            // fee_bl is 1.00 for the mode 1 deduction. The insert passes it
                            // through unchanged.
                            frecsf.fee_bl = (decimal)1.00;
                            if (dfeeitem.Tables[0].Rows[0]["fee_type"].ToString() == "押金")
                            {
                                frecsf.fee_classid = "02";
                            }
                            else if (dfeeitem.Tables[0].Rows[0]["fee_type"].ToString() == "预收款")
                            {
                                frecsf.fee_classid = "03";
                            }
                            // The wg_feefph header for the deduction carries the same negated
                            // amount as the row, with no discount, late fee or balance change, and
                            // the description 预收抵扣支出.
                            frecfp.fee_status = "1";
                            frecfp.fee_total = ((decimal)-1.00) * Basicfs.getdecimal(t_fee_yingshoutotal.Text);
                            frecfp.fee_total_ss = ((decimal)-1.00) * Basicfs.getdecimal(t_fee_yingshoutotal.Text);
                            if (dfeeitem.Tables[0].Rows[0]["fee_type"].ToString() == "押金")
                            {
                                frecfp.fee_classid = "02";
                            }
                            else if (dfeeitem.Tables[0].Rows[0]["fee_type"].ToString() == "预收款")
                            {
                                frecfp.fee_classid = "03";
                            }
                            // The header belongs to the same room and operator as the rest of the
                            // save. print_fpid stays empty because the deduction has no printout
                            // of its own here.
                            frecfp.user_id = sDefaultUserId;
                            frecfp.user_name = sDefaultUserName;
                            frecfp.fee_desp = "预收抵扣支出";
                            frecfp.fee_man = AppStart.sLoginId;
                            frecfp.fee_youhui = (decimal)0.00;
                            frecfp.fee_zllater = (decimal)0.00;
                            // Review status "0" and zero balances before and after keep the
                            // deduction header from carrying a balance change; only the main
                            // receipt records last_tryzero and this_tryzero.
                            frecfp.fph_shenhe_status = "0";
                            frecfp.last_tryzero = (decimal)0.00;
                            frecfp.this_tryzero = (decimal)0.00;
                            // The payment text comes from AppStart.sysYsdkskfs rather than from
                            // t_payment, both for this header and for the main receipt in mode 1.
                            frecfp.payment = AppStart.sysYsdkskfs;
                            frecfp.pay_man = AppStart.sLoginId;
                            frecfp.pay_time = serr_getabort_time_now;
                            frecfp.print_fpid = "";
                            // pay_isysdk "1" and pay_ysdkfphid "SF" + sFph_id tie this deduction
                            // header to the main receipt inserted at the end of the transaction.
                            frecfp.pay_isysdk = "1";
                            frecfp.pay_ysdkfphid = "SF" + sFph_id;

                        }
                        else if (qtsf_classid == 2)
                        {
                            // In mode 2 the deduction records are built only for a positive
                            // d_resp_ysdk. Otherwise frecsf and frecfp stay empty, and the inserts
                            // after the grid loop are skipped under the same test.
                            if (d_resp_ysdk > 0.00M)
                            {
                                // As in mode 1, row and header share the deduction receipt number,
                                // which is stored with the YS prefix.
                                frecsf.fph_id = sFph_ysdkidread;
                                frecfp.fph_id = sFph_ysdkidread;
                                string sfs_id = "";
                                if (Dataapps.getsequence("wg_feerecs", 14, ref sfs_id) == false)
                                {
                                    MessageBox.Show("收费流水号获取失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    goto ErrsLine;
                                }
                                // Mode 2's deduction row also takes a freshly reserved wg_feerecs
                                // id.
                                frecsf.fs_id = sfs_id;
                                DataSet dfeeitem = new DataSet();
                                if (AppStart.DataResp.Readdata("select top 1 * from wg_feeitem where fee_type='预收款' ", ref dfeeitem) != 1)
                                {
                                    MessageBox.Show("预收款项目不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    goto ErrsLine;
                                }
                                frecsf.user_id = sDefaultUserId;
                                frecsf.user_name = sDefaultUserName;
                                frecsf.fee_no = dfeeitem.Tables[0].Rows[0]["fee_no"].ToString();
                                frecsf.fee_name = dfeeitem.Tables[0].Rows[0]["fee_name"].ToString();
                                frecsf.fee_style = dfeeitem.Tables[0].Rows[0]["fee_style"].ToString();
                                frecsf.fee_type = dfeeitem.Tables[0].Rows[0]["fee_type"].ToString();
                                frecsf.fee_sffs = dfeeitem.Tables[0].Rows[0]["fee_sffs"].ToString();
                                // Mode 2 deducts d_resp_ysdk, not the receivable total. Price
                                // holds the amount, fee_num is 1, and total and actual amount are
                                // its negative, so 100.00 becomes -100.00.
                                frecsf.fee_price = d_resp_ysdk;
                                frecsf.wglx_id = sDefaultwglxid;
                                frecsf.fee_zllater = (decimal)0.00;
                                frecsf.fee_num = (decimal)1.00;
                                frecsf.create_time = serr_getabort_time_now;
                                frecsf.create_man = AppStart.sLoginId;
                                frecsf.pay_time = serr_getabort_time_now;
                                frecsf.pay_man = AppStart.sLoginId;
                                frecsf.change_status = "0";
                                frecsf.rec_status = "3";
                                frecsf.fee_status = "1";
                                frecsf.fee_total = ((decimal)-1.00) * d_resp_ysdk;
                                frecsf.fee_ss = ((decimal)-1.00) * d_resp_ysdk;
                                frecsf.last_num = (decimal)0.00;
                                frecsf.this_num = (decimal)0.00;
                                // The rate is 0.00 here, unlike the 1.00 of the mode 1 deduction.
                                frecsf.fee_bl = (decimal)0.00;
                                if (dfeeitem.Tables[0].Rows[0]["fee_type"].ToString() == "押金")
                                {
                                    frecsf.fee_classid = "02";
                                }
                                else if (dfeeitem.Tables[0].Rows[0]["fee_type"].ToString() == "预收款")
                                {
                                    frecsf.fee_classid = "03";
                                }

                                //插入抵扣明细
                                frecfp.fee_status = "1";
                                frecfp.fee_total = ((decimal)-1.00) * d_resp_ysdk;
                                frecfp.fee_total_ss = ((decimal)-1.00) * d_resp_ysdk;
                                if (dfeeitem.Tables[0].Rows[0]["fee_type"].ToString() == "押金")
                                {
                                    frecfp.fee_classid = "02";
                                }
                                else if (dfeeitem.Tables[0].Rows[0]["fee_type"].ToString() == "预收款")
                                {
                                    frecfp.fee_classid = "03";
                                }
                                frecfp.user_id = sDefaultUserId;
                                frecfp.user_name = sDefaultUserName;
                                frecfp.fee_desp = "预收抵扣支出";
                                frecfp.fee_man = AppStart.sLoginId;
                                frecfp.fee_youhui = (decimal)0.00;
                                frecfp.fee_zllater = (decimal)0.00;
                                frecfp.fph_shenhe_status = "0";
                                frecfp.last_tryzero = (decimal)0.00;
                                frecfp.this_tryzero = (decimal)0.00;
                                frecfp.payment = AppStart.sysYsdkskfs;
                                frecfp.pay_man = AppStart.sLoginId;
                                frecfp.pay_time = serr_getabort_time_now;
                                frecfp.print_fpid = "";
                                frecfp.pay_isysdk = "1";
                                frecfp.pay_ysdkfphid = "SF" + sFph_id;
                            }
                            // A positive d_resp_ysyc builds a deposit record of that amount. A
                            // receipt number is reserved first and a failure there aborts, but the
                            // record itself is filed under the main receipt number sFph_id.
                            if (d_resp_ysyc > 0.00M)
                            {
                                long lret_FPH_REAL_ze = 0;
                                string sFph_id_ze = "";
                                if (PrintReport.Get_fph_id(ref sFph_id_ze, ref lret_FPH_REAL_ze) == false)
                                {
                                    MessageBox.Show("构造收费序列号,数据库故障!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    goto ErrsLine;
                                }
                                // Filing the re-deposit under sFph_id stores it with the paid grid
                                // rows as "SF" + sFph_id, unlike the deduction, which uses the YS
                                // number.
                                frecysdk.fph_id = sFph_id;
                                string sfs_id = "";
                                if (Dataapps.getsequence("wg_feerecs", 14, ref sfs_id) == false)
                                {
                                    MessageBox.Show("收费流水号获取失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    goto ErrsLine;
                                }
                                // The re-deposit row gets its own reserved wg_feerecs id, separate
                                // from the deduction row's.
                                frecysdk.fs_id = sfs_id;
                                DataSet dfeeitem_ysdk = new DataSet();
                                if (AppStart.DataResp.Readdata("select top 1 * from wg_feeitem where fee_type='预收款' ", ref dfeeitem_ysdk) != 1)
                                {
                                    MessageBox.Show("预收款项目不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    goto ErrsLine;
                                }
                                frecysdk.user_id = sDefaultUserId;
                                frecysdk.user_name = sDefaultUserName;
                                frecysdk.fee_no = dfeeitem_ysdk.Tables[0].Rows[0]["fee_no"].ToString();
                                frecysdk.fee_name = dfeeitem_ysdk.Tables[0].Rows[0]["fee_name"].ToString();
                                frecysdk.fee_style = dfeeitem_ysdk.Tables[0].Rows[0]["fee_style"].ToString();
                                frecysdk.fee_type = dfeeitem_ysdk.Tables[0].Rows[0]["fee_type"].ToString();
                                frecysdk.fee_sffs = dfeeitem_ysdk.Tables[0].Rows[0]["fee_sffs"].ToString();
                                // Price, total and actual amount all equal d_resp_ysyc, with a
                                // quantity of 1.
                                frecysdk.fee_price = d_resp_ysyc;
                                frecysdk.wglx_id = sDefaultwglxid;
                                frecysdk.fee_zllater = (decimal)0.00;
                                frecysdk.fee_num = (decimal)1.00;
                                frecysdk.create_time = serr_getabort_time_now;
                                frecysdk.create_man = AppStart.sLoginId;
                                frecysdk.pay_time = serr_getabort_time_now;
                                frecysdk.pay_man = AppStart.sLoginId;
                                frecysdk.change_status = "0";
                                frecysdk.rec_status = "3";
                                frecysdk.fee_status = "1";

                                
                                // The deposit keeps a positive total and actual amount (30.00
                                // stays 30.00), the opposite sign of the deduction row.
                                frecysdk.fee_total = d_resp_ysyc;
                                frecysdk.fee_ss = d_resp_ysyc;
                                frecysdk.last_num = (decimal)0.00;
                                frecysdk.this_num = (decimal)0.00;
                                frecysdk.fee_bl = (decimal)0.00;
                                if (dfeeitem_ysdk.Tables[0].Rows[0]["fee_type"].ToString() == "押金")
                                {
                                    frecysdk.fee_classid = "02";
                                }
                                else if (dfeeitem_ysdk.Tables[0].Rows[0]["fee_type"].ToString() == "预收款")
                                {
                                    frecysdk.fee_classid = "03";
                                }
                                frecysdk.fee_status = "1";
                                frecysdk.fee_youhui = (decimal)0.00;
                                // Like the deduction, the re-deposit takes its payment text from
                                // AppStart.sysYsdkskfs.
                                frecysdk.payment = AppStart.sysYsdkskfs;
                            }
                        }
                        // 事务保存数据
                        OdbcCommand dbOdbcCommand = AppStart.DataResp.odbcconnection.CreateCommand();
                        // All writes from here to the commit go through one command bound to a
                        // single transaction on AppStart.DataResp.odbcconnection. Each statement
                        // that affects fewer than one row sets serr, rolls back and jumps to
                        // ErrsLine.
                        OdbcTransaction dbOdbcTransaction = AppStart.DataResp.odbcconnection.BeginTransaction();
                        dbOdbcCommand.Connection = AppStart.DataResp.odbcconnection;
                        dbOdbcCommand.Transaction = dbOdbcTransaction;
                        try
                        {
                            // The second pass walks the grid in the same order and with the same
                            // checked test as the counting pass, so the reserved ids line up with
                            // the rows that consume them.
                            dbOdbcCommand.Parameters.Clear();
                            for (int i = 0; i < table2.TableModel.Rows.Count; i++)
                            {
                                if (table2.TableModel.Rows[i].Cells[1].Checked == true)
                                {
                                    string sfs_id = table2.TableModel.Rows[i].Cells[2].Text;
                                    // A checked row with a stored id is an existing receivable. A
                                    // row without one is a new charge, handled in the else branch
                                    // further down.
                                    if (sfs_id != "")
                                    {
                                        // The original row is taken from the snapshot read before
                                        // the transaction. Anything other than exactly one match
                                        // leaves through ErrsLine.
                                        DataRow[] drr = dsRecs_feehis.Tables[0].Select("fs_id='" + sfs_id + "'");
                                        if (drr == null)
                                        {
                                            goto ErrsLine;
                                        }
                                        if (drr.Length != 1)
                                        {
                                            goto ErrsLine;
                                        }
                                        // Cell 14 "0" or empty means full payment: the receivable
                                        // is copied to wg_feerecs_his and then deleted from
                                        // wg_feerecs. Any other cell 14 text takes the partial
                                        // path below, which takes an id from sFs_id_Lin.
                                        if (table2.TableModel.Rows[i].Cells[14].Text == "0" || table2.TableModel.Rows[i].Cells[14].Text == "")
                                        {
                                            FeeRec fee = new FeeRec();
                                            fee.fs_id = sfs_id;
                                            // The history row keeps the receivable's own id and
                                            // its stored columns: creator, period, item, readings,
                                            // review, room, fee_start, fee_end, ps_id, read_date
                                            // and change_status.
                                            fee.create_man = drr[0]["create_man"].ToString();
                                            fee.create_time = drr[0]["create_time"].ToString();
                                            fee.end_time = drr[0]["end_time"].ToString();
                                            fee.fee_name = drr[0]["fee_name"].ToString();
                                            fee.fee_no = drr[0]["fee_no"].ToString();
                                            fee.fee_sffs = drr[0]["fee_sffs"].ToString();
                                            // Quantity, rate and readings are parsed with
                                            // decimal.Parse from their stored text. A value that
                                            // does not parse throws, and the catch below rolls
                                            // everything back.
                                            fee.fee_num = decimal.Parse(drr[0]["fee_num"].ToString());
                                            // Price and total come from grid cells 11 and 13, not
                                            // from the stored row, so the amounts the operator
                                            // sees in the grid are the ones saved.
                                            fee.fee_price = decimal.Parse(table2.TableModel.Rows[i].Cells[11].Text);
                                            fee.fee_style = drr[0]["fee_style"].ToString();
                                            fee.fee_bl = decimal.Parse(drr[0]["fee_bl"].ToString());
                                            fee.fee_total = decimal.Parse(table2.TableModel.Rows[i].Cells[13].Text);
                                            fee.fee_type = drr[0]["fee_type"].ToString();
                                            // Every paid row of this save records the main receipt
                                            // number, the logged-in operator as payer and the
                                            // shared server time.
                                            fee.fph_id = sFph_id;
                                            fee.last_num = decimal.Parse(drr[0]["last_num"].ToString());
                                            fee.pay_man = AppStart.sLoginId;
                                            fee.pay_time = serr_getabort_time_now;
                                            fee.rec_status = "3";
                                            fee.rp_id = drr[0]["rp_id"].ToString();
                                            fee.start_time = drr[0]["start_time"].ToString();
                                            fee.this_num = decimal.Parse(drr[0]["this_num"].ToString());
                                            fee.user_id = drr[0]["user_id"].ToString();
                                            fee.verify_man = drr[0]["verify_man"].ToString();
                                            fee.verify_time = drr[0]["verify_time"].ToString();
                                            fee.wglx_id = drr[0]["wglx_id"].ToString();
                                            fee.payment = t_payment.Text;
                                            fee.fee_start = drr[0]["fee_start"].ToString();
                                            fee.fee_end = drr[0]["fee_end"].ToString();
                                            fee.ps_id = drr[0]["ps_id"].ToString();
                                            fee.read_date = drr[0]["read_date"].ToString();
                                            fee.change_status = drr[0]["change_status"].ToString();
                                            // Cells 16 to 19 fill fee_youhui, fee_zllater, fee_ss
                                            // and fee_note, again taken from the grid rather than
                                            // from the stored row.
                                            fee.fee_youhui = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[16].Text);
                                            fee.fee_zllater = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[17].Text);
                                            fee.fee_ss = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[18].Text);
                                            fee.fee_note = table2.TableModel.Rows[i].Cells[19].Text;
                                            dbOdbcCommand.Parameters.Clear();
                                            // The ODBC provider binds the ? placeholders by
                                            // position, so each Parameters.Add sequence must
                                            // follow its column list exactly. The @names are not
                                            // used for matching.
                                            dbOdbcCommand.CommandText = "insert into wg_feerecs_his"
                                            + "(fs_id, rp_id, fee_no, fee_name,"
                                            + "user_id, wglx_id, start_time, end_time, last_num,"
                                            + "this_num, fee_price, fee_num,fee_bl, fee_total,"
                                            + "create_time, create_man, verify_time,verify_man,pay_time, pay_man,fee_style,fee_type,"
                                            + "rec_status,fph_id,payment,fee_start,fee_end, fee_zllater,"
                                            + "ps_id, read_date, change_status,fee_classid,fee_status,fee_note,fee_youhui,fee_ss"
                                            + ",fee_partstatus,fee_partmainkey,fee_partleft,fee_ishand,fee_sffs,user_name)"
                                            + "values(?, ?, ?, ?, "
                                            + "?, ?, ?, ?, ?,"
                                            + "?, ?, ?,?, ?,"
                                            + "?, ?, ?,?,?, ?,?,?,"
                                            + "?,?,?,?,?, ?,"
                                            + "?, ?, ?,?,?,?,?,?,"
                                            + "?,?,?,?,?,?)";
                                            // Text parameters are declared with sizes of 20, 50 or
                                            // 2, and decimal parameters with size 0.
                                            dbOdbcCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = fee.fs_id;
                                            dbOdbcCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = fee.rp_id;
                                            dbOdbcCommand.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = fee.fee_no;
                                            dbOdbcCommand.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = fee.fee_name;
                                            dbOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = fee.user_id;
                                            dbOdbcCommand.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = fee.wglx_id;
                                            dbOdbcCommand.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = fee.start_time;
                                            dbOdbcCommand.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = fee.end_time;
                                            dbOdbcCommand.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = fee.last_num;
                                            dbOdbcCommand.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = fee.this_num;
                                            dbOdbcCommand.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value =fee.fee_price;
                                            dbOdbcCommand.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = fee.fee_num;
                                            dbOdbcCommand.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = fee.fee_bl;
                                            dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.
                                                Decimal, 0, "@fee_total").Value = fee.fee_total;
                                            dbOdbcCommand.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = fee.create_time;
                                            dbOdbcCommand.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = fee.create_man;
                                            dbOdbcCommand.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = fee.verify_time;
                                            dbOdbcCommand.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = fee.verify_man;
                                            dbOdbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = fee.pay_time;
                                            dbOdbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = fee.pay_man;
                                            dbOdbcCommand.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = fee.fee_style;
                                            dbOdbcCommand.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = fee.fee_type;
                                            dbOdbcCommand.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = fee.rec_status;
                                            // The receipt id gets its SF prefix here; every paid
                                            // history row of this charge carries "SF" + sFph_id.
                                            dbOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value ="SF"+ fee.fph_id;
                                            dbOdbcCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = fee.payment;
                                            dbOdbcCommand.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = fee.fee_start;
                                            dbOdbcCommand.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = fee.fee_end;
                                            dbOdbcCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = fee.fee_zllater;
                                            dbOdbcCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = fee.ps_id;
                                           
                                            dbOdbcCommand.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = fee.read_date;
                                            // change_status is declared with size 2 and copied
                                            // from the stored row.
                                            dbOdbcCommand.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = fee.change_status;
                                            // fee_classid is derived from fee_type: 普通费用 and any
                                            // unlisted type give "01", 押金 gives "02", 预收款 gives
                                            // "03".
                                            if (fee.fee_type == "普通费用")
                                            {
                                                dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                                            }
                                            else if (fee.fee_type == "押金")
                                            {
                                                dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "02";
                                            }
                                            else if (fee.fee_type == "预收款")
                                            {
                                                dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "03";
                                            }
                                            else
                                            {
                                                dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                                            }
                                            // Receivables moved in full are written with
                                            // fee_status "0", no partial link and fee_ishand "1".
                                            // New rows further down use fee_ishand "0".
                                            dbOdbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                                            dbOdbcCommand.Parameters.Add("@fee_note", OdbcType.VarChar, 50, "@fee_note").Value = fee.fee_note;
                                            dbOdbcCommand.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = fee.fee_youhui;
                                            dbOdbcCommand.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value = fee.fee_ss;
                                            dbOdbcCommand.Parameters.Add("@fee_partstatus", OdbcType.VarChar, 20, "@fee_partstatus").Value = "0";
                                            dbOdbcCommand.Parameters.Add("@fee_partmainkey", OdbcType.VarChar, 20, "@fee_partmainkey").Value = "";
                                            dbOdbcCommand.Parameters.Add("@fee_partleft", OdbcType.Decimal, 0, "@fee_partleft").Value = (decimal)0.00;
                                            dbOdbcCommand.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "1";
                                            dbOdbcCommand.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = fee.fee_sffs;
                                            dbOdbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                                            // ExecuteNonQuery returns the affected row count.
                                            // Below 1 means the insert did not land, so the
                                            // transaction is rolled back before jumping out.
                                            if (dbOdbcCommand.ExecuteNonQuery() < 1)
                                            {
                                                serr = "转存应收流水失败";
                                                dbOdbcTransaction.Rollback();
                                                goto ErrsLine;
                                            }
                                            // The parameters are cleared before every new
                                            // statement, because the command object is reused and
                                            // positional binding would otherwise pick up the
                                            // previous statement's values.
                                            dbOdbcCommand.Parameters.Clear();
                                            // The receivable is deleted only after its history
                                            // copy is inserted. Both steps sit in the same
                                            // transaction, so a failure on the delete also rolls
                                            // back the copy.
                                            dbOdbcCommand.CommandText = "delete from wg_feerecs where fs_id=?";
                                            dbOdbcCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = sfs_id;
                                            if (dbOdbcCommand.ExecuteNonQuery()<1)
                                            {
                                                serr = "删除应收流水失败";
                                                dbOdbcTransaction.Rollback();
                                                goto ErrsLine;
                                            }
                                        }
                                        else
                                        {
                                            //插入已收
                                            FeeRec fee = new FeeRec();
                                            // Partial payment of a stored receivable writes the
                                            // paid part as a new history row under a reserved id.
                                            // The row is linked back to the original id through
                                            // fee_partmainkey, with the unpaid amount from cell 15
                                            // in fee_partleft.
                                            fee.fs_id = sFs_id_Lin[nIndexLin];
                                            fee.create_man = drr[0]["create_man"].ToString();
                                            fee.create_time = drr[0]["create_time"].ToString();
                                            fee.end_time = drr[0]["end_time"].ToString();
                                            fee.fee_name = drr[0]["fee_name"].ToString();
                                            fee.fee_no = drr[0]["fee_no"].ToString();
                                            fee.fee_sffs = drr[0]["fee_sffs"].ToString();
                                            fee.fee_num = decimal.Parse(drr[0]["fee_num"].ToString());
                                            fee.fee_price = decimal.Parse(table2.TableModel.Rows[i].Cells[11].Text);
                                            fee.fee_style = drr[0]["fee_style"].ToString();
                                            fee.fee_bl = decimal.Parse(drr[0]["fee_bl"].ToString());
                                            // The paid part is the grid total less the unpaid
                                            // remainder. Cell 13 of 300.00 and cell 15 of 100.00
                                            // give a history total of 200.00, and the original
                                            // receivable is left with 100.00.
                                            fee.fee_total = decimal.Parse(table2.TableModel.Rows[i].Cells[13].Text) - Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[15].Text);
                                            fee.fee_type = drr[0]["fee_type"].ToString();
                                            fee.fph_id = sFph_id;
                                            fee.last_num = decimal.Parse(drr[0]["last_num"].ToString());
                                            fee.pay_man = AppStart.sLoginId;
                                            fee.pay_time = serr_getabort_time_now;
                                            fee.rec_status = "3";
                                            fee.rp_id = drr[0]["rp_id"].ToString();
                                            fee.start_time = drr[0]["start_time"].ToString();
                                            fee.this_num = decimal.Parse(drr[0]["this_num"].ToString());
                                            fee.user_id = drr[0]["user_id"].ToString();
                                            fee.verify_man = drr[0]["verify_man"].ToString();
                                            fee.verify_time = drr[0]["verify_time"].ToString();
                                            fee.wglx_id = drr[0]["wglx_id"].ToString();
                                            fee.payment = t_payment.Text;
                                            fee.fee_start = drr[0]["fee_start"].ToString();
                                            fee.fee_end = drr[0]["fee_end"].ToString();
                                            fee.ps_id = drr[0]["ps_id"].ToString();
                                            fee.read_date = drr[0]["read_date"].ToString();
                                            fee.change_status = drr[0]["change_status"].ToString();
                                            // The split-off paid row itself has fee_partstatus
                                            // "0"; the original receivable is the one marked "1"
                                            // by the update below.
                                            fee.fee_partstatus = "0";
                                            fee.fee_partmainkey = sfs_id;
                                            fee.fee_partleft = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[15].Text);
                                            fee.fee_youhui = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[16].Text);
                                            fee.fee_zllater = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[17].Text);
                                            fee.fee_ss = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[18].Text);
                                            fee.fee_note = table2.TableModel.Rows[i].Cells[19].Text;
                                            dbOdbcCommand.Parameters.Clear();
                                            dbOdbcCommand.CommandText = "insert into wg_feerecs_his"
                                            + "(fs_id, rp_id, fee_no, fee_name,"
                                            + "user_id, wglx_id, start_time, end_time, last_num,"
                                            + "this_num, fee_price, fee_num,fee_bl, fee_total,"
                                            + "create_time, create_man, verify_time,verify_man,pay_time, pay_man,fee_style,fee_type,"
                                            + "rec_status,fph_id,payment,fee_start,fee_end, fee_zllater,"
                                            + "ps_id, read_date, change_status,fee_classid,fee_status,fee_note,fee_youhui,fee_ss"
                                            + ",fee_partstatus,fee_partmainkey,fee_partleft,fee_ishand,fee_sffs,user_name)"
                                            + "values(?, ?, ?, ?, "
                                            + "?, ?, ?, ?, ?,"
                                            + "?, ?, ?,?, ?,"
                                            + "?, ?, ?,?,?, ?,?,?,"
                                            + "?,?,?,?,?, ?,"
                                            + "?, ?, ?,?,?,?,?,?,"
                                            + "?,?,?,?,?,?)";
                                            dbOdbcCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = fee.fs_id;
                                            dbOdbcCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = fee.rp_id;
                                            dbOdbcCommand.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = fee.fee_no;
                                            dbOdbcCommand.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = fee.fee_name;
                                            dbOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = fee.user_id;
                                            dbOdbcCommand.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = fee.wglx_id;
                                            dbOdbcCommand.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = fee.start_time;
                                            dbOdbcCommand.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = fee.end_time;
                                            dbOdbcCommand.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = fee.last_num;
                                            dbOdbcCommand.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = fee.this_num;
                                            dbOdbcCommand.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = fee.fee_price;
                                            dbOdbcCommand.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = fee.fee_num;
                                            dbOdbcCommand.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = fee.fee_bl;
                                            dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.
                                                Decimal, 0, "@fee_total").Value = fee.fee_total;
                                            dbOdbcCommand.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = fee.create_time;
                                            dbOdbcCommand.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = fee.create_man;
                                            dbOdbcCommand.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = fee.verify_time;
                                            dbOdbcCommand.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = fee.verify_man;
                                            dbOdbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = fee.pay_time;
                                            dbOdbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = fee.pay_man;
                                            dbOdbcCommand.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = fee.fee_style;
                                            dbOdbcCommand.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = fee.fee_type;
                                            dbOdbcCommand.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = fee.rec_status;
                                            // The paid part is filed under the SF receipt like a
                                            // fully paid row.
                                            dbOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value ="SF"+ fee.fph_id;
                                            dbOdbcCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = fee.payment;
                                            dbOdbcCommand.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = fee.fee_start;
                                            dbOdbcCommand.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = fee.fee_end;
                                            dbOdbcCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = fee.fee_zllater;
                                            dbOdbcCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = fee.ps_id;

                                            dbOdbcCommand.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = fee.read_date;
                                            dbOdbcCommand.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = fee.change_status;
                                            if (fee.fee_type == "普通费用")
                                            {
                                                dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                                            }
                                            else if (fee.fee_type == "押金")
                                            {
                                                dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "02";
                                            }
                                            else if (fee.fee_type == "预收款")
                                            {
                                                dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "03";
                                            }
                                            else
                                            {
                                                dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                                            }
                                            dbOdbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                                            dbOdbcCommand.Parameters.Add("@fee_note", OdbcType.VarChar, 50, "@fee_note").Value = fee.fee_note;
                                            dbOdbcCommand.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = fee.fee_youhui;
                                            dbOdbcCommand.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value = fee.fee_ss;
                                            // Unlike a full payment, the partial link fields come
                                            // from the record: the original id and the cell 15
                                            // remainder.
                                            dbOdbcCommand.Parameters.Add("@fee_partstatus", OdbcType.VarChar, 20, "@fee_partstatus").Value = fee.fee_partstatus;
                                            dbOdbcCommand.Parameters.Add("@fee_partmainkey", OdbcType.VarChar, 20, "@fee_partmainkey").Value = fee.fee_partmainkey;
                                            dbOdbcCommand.Parameters.Add("@fee_partleft", OdbcType.Decimal, 0, "@fee_partleft").Value = fee.fee_partleft;
                                            dbOdbcCommand.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "1";
                                            dbOdbcCommand.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = fee.fee_sffs;
                                            dbOdbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                                            if (dbOdbcCommand.ExecuteNonQuery() < 1)
                                            {
                                                serr = "转存应收流水失败";
                                                dbOdbcTransaction.Rollback();
                                                goto ErrsLine;
                                            }
                                            // nIndexLin moves on only after the insert succeeds,
                                            // so the next partial row takes the next reserved id.
                                            nIndexLin++;

                                            dbOdbcCommand.Parameters.Clear();
                                            // The receivable is kept and marked partial with
                                            // fee_partstatus '1', instead of being deleted. Its
                                            // fee_total is set to the unpaid remainder in grid cell 15.
                                            dbOdbcCommand.CommandText = "update wg_feerecs set fee_total=?, fee_partstatus='1' where fs_id=?";
                                            dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[15].Text);
                                            dbOdbcCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = sfs_id;
                                            if (dbOdbcCommand.ExecuteNonQuery() < 1)
                                            {
                                                serr = "部分收款更新原始信息失败";
                                                dbOdbcTransaction.Rollback();
                                                goto ErrsLine;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //插入临时已收
                                        //插入这次部分收款的扣费明细
                                        string sfsidkey = "";
                                        // A new charge marked partial with a positive remainder
                                        // first gets an open receivable for the unpaid part. It is
                                        // inserted into wg_feerecs with rec_status "1",
                                        // fee_partstatus "1" and the cell 15 amount as total. Its
                                        // id, kept in sfsidkey, becomes the partial link of the
                                        // paid history row written next.
                                        if(table2.TableModel.Rows[i].Cells[14].Text=="1"
                                            &&Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[15].Text)>0.00M
                                            )
                                        {
                                            FeeRec fee = new FeeRec();
                                            // The open remainder takes its id from sFs_id_Lin, the
                                            // pool also used for partial payments of stored rows.
                                            fee.fs_id = sFs_id_Lin[nIndexLin];
                                            sfsidkey = fee.fs_id;
                                            fee.create_man = AppStart.sLoginId;
                                            fee.create_time = serr_getabort_time_now;
                                            // Item, name and period come from cells 4, 5, 8 and 9.
                                            // Quantity, price and rate come from cells 10 to 12
                                            // through decimal.Parse, so an unparsable cell throws
                                            // and is rolled back by the catch below.
                                            fee.fee_no = table2.TableModel.Rows[i].Cells[4].Text;
                                            fee.fee_name = table2.TableModel.Rows[i].Cells[5].Text;
                                            fee.start_time = table2.TableModel.Rows[i].Cells[8].Text;
                                            fee.end_time = table2.TableModel.Rows[i].Cells[9].Text;
                                            fee.fee_num =decimal.Parse( table2.TableModel.Rows[i].Cells[10].Text);
                                            fee.fee_price = decimal.Parse(table2.TableModel.Rows[i].Cells[11].Text);
                                            fee.fee_bl = decimal.Parse(table2.TableModel.Rows[i].Cells[12].Text);
                                            fee.fee_total = decimal.Parse(table2.TableModel.Rows[i].Cells[15].Text);
                                            // The remainder is not yet paid, so receipt id, payer,
                                            // pay time, payment and paid amounts are empty or
                                            // zero.
                                            fee.fph_id = "";
                                            fee.last_num = (decimal)0.00;
                                            fee.pay_man = "";
                                            fee.pay_time = "";
                                            fee.rec_status = "1";
                                            fee.rp_id = "";
                                            fee.this_num = (decimal)0.00;
                                            // The open remainder belongs to the current room and
                                            // is created by the logged-in operator at the shared
                                            // server time.
                                            fee.user_id = sDefaultUserId;
                                            fee.verify_man = "";
                                            fee.verify_time = "";
                                            fee.wglx_id = "";
                                            fee.payment = "";
                                            fee.fee_start = "";
                                            fee.fee_end = "";
                                            fee.ps_id = "";
                                            fee.read_date = "";
                                            fee.change_status = "0";
                                            fee.fee_youhui = (decimal)0.00;
                                            fee.fee_zllater = (decimal)0.00;
                                            fee.fee_ss = (decimal)0.00;
                                            fee.fee_note = "";
                                            fee.fee_partstatus = "1";
                                            fee.fee_partmainkey = "";
                                            fee.fee_partleft =(decimal) 0.00;
                                            // fee_type, fee_sffs and fee_style come from the fee
                                            // item snapshot ds, matched by fee_no. When no single
                                            // item matches, they keep FeeRec's values.
                                            DataRow[] drre = ds.Tables[0].Select("fee_no='"+fee.fee_no+"'");
                                            if (drre != null)
                                            {
                                                if (drre.Length == 1)
                                                {
                                                    fee.fee_type = drre[0]["fee_type"].ToString();
                                                    fee.fee_sffs = drre[0]["fee_sffs"].ToString();
                                                    fee.fee_style = drre[0]["fee_style"].ToString();
                                                }
                                            }
                                            dbOdbcCommand.Parameters.Clear();
                                            // Unlike the other inserts, this one goes to the open
                                            // table wg_feerecs and has no fee_ishand column.
                                            dbOdbcCommand.CommandText = "insert into wg_feerecs"
                                            + "(fs_id, rp_id, fee_no, fee_name,"
                                            + "user_id, wglx_id, start_time, end_time, last_num,"
                                            + "this_num, fee_price, fee_num,fee_bl, fee_total,"
                                            + "create_time, create_man, verify_time,verify_man,pay_time, pay_man,fee_style,fee_type,"
                                            + "rec_status,fph_id,payment,fee_start,fee_end, fee_zllater,"
                                            + "ps_id, read_date, change_status,fee_classid,fee_status,fee_note,fee_youhui,fee_ss"
                                            +",fee_partstatus,fee_partmainkey,fee_partleft,fee_sffs,user_name)"
                                            + "values(?, ?, ?, ?, "
                                            + "?, ?, ?, ?, ?,"
                                            + "?, ?, ?,?, ?,"
                                            + "?, ?, ?,?,?, ?,?,?,"
                                            + "?,?,?,?,?, ?,"
                                            + "?, ?, ?,?,?,?,?,?,"
                                            + "?,?,?,?,?)";
                                            // The parameter order again mirrors the column list.
                                            // fee_sffs comes just before user_name here, matching
                                            // its place at the end of this list.
                                            dbOdbcCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = fee.fs_id;
                                            dbOdbcCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = fee.rp_id;
                                            dbOdbcCommand.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = fee.fee_no;
                                            dbOdbcCommand.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = fee.fee_name;
                                            dbOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = fee.user_id;
                                            dbOdbcCommand.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = fee.wglx_id;
                                            dbOdbcCommand.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = fee.start_time;
                                            dbOdbcCommand.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = fee.end_time;
                                            dbOdbcCommand.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = fee.last_num;
                                            dbOdbcCommand.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = fee.this_num;
                                            dbOdbcCommand.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = fee.fee_price;
                                            dbOdbcCommand.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = fee.fee_num;
                                            dbOdbcCommand.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = fee.fee_bl;
                                            dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.
                                                Decimal, 0, "@fee_total").Value = fee.fee_total;
                                            dbOdbcCommand.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = fee.create_time;
                                            dbOdbcCommand.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = fee.create_man;
                                            dbOdbcCommand.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = fee.verify_time;
                                            dbOdbcCommand.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = fee.verify_man;
                                            dbOdbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = fee.pay_time;
                                            dbOdbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = fee.pay_man;
                                            dbOdbcCommand.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = fee.fee_style;
                                            dbOdbcCommand.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = fee.fee_type;
                                            dbOdbcCommand.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = fee.rec_status;
                                            dbOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = fee.fph_id;
                                            dbOdbcCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = fee.payment;
                                            dbOdbcCommand.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = fee.fee_start;
                                            dbOdbcCommand.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = fee.fee_end;
                                            dbOdbcCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = fee.fee_zllater;
                                            dbOdbcCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = fee.ps_id;
                                            dbOdbcCommand.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = fee.read_date;
                                            dbOdbcCommand.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = fee.change_status;
                                            dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = fee.fee_classid;
                                            dbOdbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                                            dbOdbcCommand.Parameters.Add("@fee_note", OdbcType.VarChar, 50, "@fee_note").Value = fee.fee_note;
                                            dbOdbcCommand.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value =  fee.fee_youhui;
                                            dbOdbcCommand.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value = fee.fee_ss;
                                            // fee_partstatus "1" marks this open row as the
                                            // remainder of a split charge. The paid history row
                                            // links to it, not the other way round, so
                                            // fee_partmainkey stays empty.
                                            dbOdbcCommand.Parameters.Add("@fee_partstatus", OdbcType.VarChar, 20, "@fee_partstatus").Value =fee.fee_partstatus;
                                            dbOdbcCommand.Parameters.Add("@fee_partmainkey", OdbcType.VarChar, 20, "@fee_partmainkey").Value = fee.fee_partmainkey;
                                            dbOdbcCommand.Parameters.Add("@fee_partleft", OdbcType.Decimal, 0, "@fee_partleft").Value = fee.fee_partleft;
                                            dbOdbcCommand.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = fee.fee_sffs;
                                            dbOdbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                                            if (dbOdbcCommand.ExecuteNonQuery() < 1)
                                            {
                                                serr = "直接添加临时已收明细失败";
                                                dbOdbcTransaction.Rollback();
                                                goto ErrsLine;
                                            }
                                            nIndexLin++;
                                        }

                                        // Every new checked row, partial or not, gets a paid
                                        // history row under the next id from sFs_id_Update.
                                        FeeRec fee1 = new FeeRec();
                                        // nIndexWhere stays within sFs_id_Update because the
                                        // counting pass sized it by the same new-row test.
                                        fee1.fs_id = sFs_id_Update[nIndexWhere];
                                        fee1.create_man = AppStart.sLoginId;
                                        fee1.create_time = serr_getabort_time_now;
                                        fee1.fee_no = table2.TableModel.Rows[i].Cells[4].Text;
                                        fee1.fee_name = table2.TableModel.Rows[i].Cells[5].Text;
                                        fee1.start_time = table2.TableModel.Rows[i].Cells[8].Text;
                                        fee1.end_time = table2.TableModel.Rows[i].Cells[9].Text;
                                        fee1.fee_num = decimal.Parse(table2.TableModel.Rows[i].Cells[10].Text);
                                        fee1.fee_price = decimal.Parse(table2.TableModel.Rows[i].Cells[11].Text);
                                        fee1.fee_bl = decimal.Parse(table2.TableModel.Rows[i].Cells[12].Text);
                                        // For a partial new row the paid amount is cell 13 minus
                                        // cell 15; 250.00 minus 50.00 gives 200.00. Otherwise the
                                        // full cell 13 total is paid.
                                        if (table2.TableModel.Rows[i].Cells[14].Text == "1"
                                            && Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[15].Text) > 0.00M
                                            )
                                        {
                                            fee1.fee_total = decimal.Parse(table2.TableModel.Rows[i].Cells[13].Text) - decimal.Parse(table2.TableModel.Rows[i].Cells[15].Text);
                                        }
                                        else
                                        {
                                            fee1.fee_total = decimal.Parse(table2.TableModel.Rows[i].Cells[13].Text);
                                        }
                                        fee1.fph_id =sFph_id;
                                        fee1.last_num = (decimal)0.00;
                                        fee1.pay_man = AppStart.sLoginId;
                                        fee1.pay_time = serr_getabort_time_now;
                                        // Paid new rows use rec_status "3" and the SF receipt like
                                        // the moved rows. Fields such as rp_id, ps_id, read_date
                                        // and the review data stay empty or zero, since no stored
                                        // receivable supplies them.
                                        fee1.rec_status = "3";
                                        fee1.rp_id = "";
                                        fee1.this_num = (decimal)0.00;
                                        fee1.user_id = sDefaultUserId;
                                        fee1.verify_man = "";
                                        fee1.verify_time = "";
                                        fee1.wglx_id = "";
                                        fee1.payment = t_payment.Text;
                                        fee1.fee_start = "";
                                        fee1.fee_end = "";
                                        fee1.ps_id = "";
                                        fee1.read_date = "";
                                        fee1.change_status = "0";
                                        fee1.fee_youhui = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[16].Text);
                                        fee1.fee_zllater = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[17].Text);
                                        fee1.fee_ss = Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[18].Text);
                                        fee1.fee_note = table2.TableModel.Rows[i].Cells[19].Text;

                                        // As with the open remainder, fee_type, fee_sffs and
                                        // fee_style are looked up in ds by fee_no and keep
                                        // FeeRec's values when there is no single match.
                                        DataRow[] drre1 = ds.Tables[0].Select("fee_no='" + fee1.fee_no + "'");
                                        if (drre1 != null)
                                        {
                                            if (drre1.Length == 1)
                                            {
                                                fee1.fee_type = drre1[0]["fee_type"].ToString();
                                                fee1.fee_sffs = drre1[0]["fee_sffs"].ToString();
                                                fee1.fee_style = drre1[0]["fee_style"].ToString();
                                            }
                                        }


                                        // The paid row is linked to the open remainder through
                                        // fee_partmainkey = sfsidkey; a full payment leaves the
                                        // link empty. fee_partleft is 0.00 either way, since the
                                        // remainder lives in its own row.
                                        if (table2.TableModel.Rows[i].Cells[14].Text == "1"
                                            && Basicfs.getdecimal(table2.TableModel.Rows[i].Cells[15].Text) > 0.00M
                                            )
                                        {
                                            fee1.fee_partstatus = "1";
                                            fee1.fee_partmainkey = sfsidkey;
                                            fee1.fee_partleft = (decimal)0.00;
                                        }
                                        else
                                        {
                                            fee1.fee_partstatus = "0";
                                            fee1.fee_partmainkey = "";
                                            fee1.fee_partleft = (decimal)0.00;
                                        }
                                        dbOdbcCommand.Parameters.Clear();
                                        // This column list places fee_sffs right after fee_type,
                                        // and its Parameters.Add sequence follows the same order.
                                        dbOdbcCommand.CommandText = "insert into wg_feerecs_his"
                                        + "(fs_id, rp_id, fee_no, fee_name,"
                                        + "user_id, wglx_id, start_time, end_time, last_num,"
                                        + "this_num, fee_price, fee_num,fee_bl, fee_total,"
                                        + "create_time, create_man, verify_time,verify_man,pay_time, pay_man,fee_style,fee_type,fee_sffs,"
                                        + "rec_status,fph_id,payment,fee_start,fee_end, fee_zllater,"
                                        + "ps_id, read_date, change_status,fee_classid,fee_status,fee_note,fee_youhui,fee_ss"
                                        + ",fee_partstatus,fee_partmainkey,fee_partleft,fee_ishand,user_name)"
                                        + "values(?, ?, ?, ?, "
                                        + "?, ?, ?, ?, ?,"
                                        + "?, ?, ?,?, ?,"
                                        + "?, ?, ?,?,?, ?,?,?,?,"
                                        + "?,?,?,?,?, ?,"
                                        + "?, ?, ?,?,?,?,?,?,"
                                        + "?,?,?,?,?)";
                                        // The id bound here is the one reserved for this new row,
                                        // so it never collides with the stored receivable ids
                                        // moved above.
                                        dbOdbcCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = fee1.fs_id;
                                        dbOdbcCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = fee1.rp_id;
                                        dbOdbcCommand.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = fee1.fee_no;
                                        dbOdbcCommand.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = fee1.fee_name;
                                        dbOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = fee1.user_id;
                                        dbOdbcCommand.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = fee1.wglx_id;
                                        dbOdbcCommand.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = fee1.start_time;
                                        dbOdbcCommand.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = fee1.end_time;
                                        dbOdbcCommand.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = fee1.last_num;
                                        dbOdbcCommand.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = fee1.this_num;
                                        dbOdbcCommand.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = fee1.fee_price;
                                        dbOdbcCommand.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = fee1.fee_num;
                                        dbOdbcCommand.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = fee1.fee_bl;
                                        dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.
                                            Decimal, 0, "@fee_total").Value = fee1.fee_total;
                                        dbOdbcCommand.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = fee1.create_time;
                                        dbOdbcCommand.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = fee1.create_man;
                                        dbOdbcCommand.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = fee1.verify_time;
                                        dbOdbcCommand.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = fee1.verify_man;
                                        dbOdbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = fee1.pay_time;
                                        dbOdbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = fee1.pay_man;
                                        dbOdbcCommand.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = fee1.fee_style;
                                        dbOdbcCommand.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = fee1.fee_type;
                                        dbOdbcCommand.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = fee1.fee_sffs;
                                        dbOdbcCommand.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = fee1.rec_status;
                                        // The SF prefix keeps new paid rows under the same receipt
                                        // id as the moved ones.
                                        dbOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value ="SF"+ fee1.fph_id;
                                        dbOdbcCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = fee1.payment;
                                        dbOdbcCommand.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = fee1.fee_start;
                                        dbOdbcCommand.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = fee1.fee_end;
                                        dbOdbcCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = fee1.fee_zllater;
                                        dbOdbcCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = fee1.ps_id;
                                        dbOdbcCommand.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = fee1.read_date;
                                        dbOdbcCommand.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = fee1.change_status;
                                        // New rows are written with class "01" regardless of their
                                        // fee_type, unlike moved rows, whose class follows
                                        // fee_type.
                                        dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value ="01";
                                        dbOdbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                                        dbOdbcCommand.Parameters.Add("@fee_note", OdbcType.VarChar, 50, "@fee_note").Value = fee1.fee_note;
                                        dbOdbcCommand.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = fee1.fee_youhui;
                                        dbOdbcCommand.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value = fee1.fee_ss;
                                        dbOdbcCommand.Parameters.Add("@fee_partstatus", OdbcType.VarChar, 20, "@fee_partstatus").Value = fee1.fee_partstatus;
                                        dbOdbcCommand.Parameters.Add("@fee_partmainkey", OdbcType.VarChar, 20, "@fee_partmainkey").Value = fee1.fee_partmainkey;
                                        dbOdbcCommand.Parameters.Add("@fee_partleft", OdbcType.Decimal, 0, "@fee_partleft").Value = fee1.fee_partleft;
                                        // fee_ishand "0" distinguishes rows created during this
                                        // save from moved receivables, which get "1".
                                        dbOdbcCommand.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value ="0";
                                        dbOdbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                                        if (dbOdbcCommand.ExecuteNonQuery() < 1)
                                        {
                                            serr = "直接添加临时已收明细失败";
                                            dbOdbcTransaction.Rollback();
                                            goto ErrsLine;
                                        }
                                        // nIndexWhere advances once per new row, matching the
                                        // nWhere count made before the transaction.
                                        nIndexWhere++;
                                    }

                                }
                            }
                            // After the grid rows, each mode writes its prepaid records. Mode 0
                            // writes the optional surplus deposit. Mode 1 writes the full
                            // deduction with its wg_feeyscx and wg_feefph rows. Mode 2 writes an
                            // optional re-deposit and an optional deduction.
                            if (qtsf_classid == 0)
                            {
                                if (cbx_sfeeyc.Checked && d_last_left_ss > 0.00M)
                                {
                                    //预存入预收表
                                    dbOdbcCommand.Parameters.Clear();
                                    // The deposit goes to wg_feerecs_his as class "03" under the
                                    // main SF receipt, with fee_status "0" and no partial link.
                                    // This list has no fee_note or fee_youhui column.
                                    dbOdbcCommand.CommandText = "insert into wg_feerecs_his"
                                    + "(fs_id, rp_id, fee_no, fee_name,"
                                    + "user_id, wglx_id, start_time, end_time, last_num,"
                                    + "this_num, fee_price, fee_num,fee_bl, fee_total,"
                                    + "create_time, create_man, verify_time,verify_man,pay_time, pay_man,fee_style,fee_type,fee_sffs,"
                                    + "rec_status,fph_id,payment,fee_start,fee_end, fee_zllater,"
                                    + "ps_id, read_date, change_status,fee_classid,fee_status,fee_ss"
                                    + ",fee_partstatus,fee_partmainkey,fee_partleft,fee_ishand,user_name)"
                                    + "values(?, ?, ?, ?, "
                                    + "?, ?, ?, ?, ?,"
                                    + "?, ?, ?,?, ?,"
                                    + "?, ?, ?,?,?, ?,?,?,?,"
                                    + "?,?,?,?,?, ?,"
                                    + "?, ?, ?,?,?,?,"
                                    + "?,?,?,?,?)";
                                    // All values come from frecysdk as built before the
                                    // transaction. Fields never assigned there are passed as
                                    // FeeRec holds them.
                                    dbOdbcCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = frecysdk.fs_id;
                                    dbOdbcCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = frecysdk.rp_id;
                                    dbOdbcCommand.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = frecysdk.fee_no;
                                    dbOdbcCommand.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = frecysdk.fee_name;
                                    dbOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = frecysdk.user_id;
                                    dbOdbcCommand.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = frecysdk.wglx_id;
                                    dbOdbcCommand.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = frecysdk.start_time;
                                    dbOdbcCommand.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = frecysdk.end_time;
                                    dbOdbcCommand.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = frecysdk.last_num;
                                    dbOdbcCommand.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = frecysdk.this_num;
                                    dbOdbcCommand.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = frecysdk.fee_price;
                                    dbOdbcCommand.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = frecysdk.fee_num;
                                    dbOdbcCommand.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = frecysdk.fee_bl;
                                    dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.
                                        Decimal, 0, "@fee_total").Value = frecysdk.fee_total;
                                    dbOdbcCommand.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = frecysdk.create_time;
                                    dbOdbcCommand.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = frecysdk.create_man;
                                    dbOdbcCommand.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = frecysdk.verify_time;
                                    dbOdbcCommand.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = frecysdk.verify_man;
                                    dbOdbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = frecysdk.pay_time;
                                    dbOdbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = frecysdk.pay_man;
                                    dbOdbcCommand.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = frecysdk.fee_style;
                                    dbOdbcCommand.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = frecysdk.fee_type;
                                    dbOdbcCommand.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = frecysdk.fee_sffs;
                                    dbOdbcCommand.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = frecysdk.rec_status;
                                    // The deposit is filed under the SF receipt, so it appears
                                    // with the grid rows of the same charge.
                                    dbOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF"+frecysdk.fph_id;
                                    dbOdbcCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = frecysdk.payment;
                                    dbOdbcCommand.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = frecysdk.fee_start;
                                    dbOdbcCommand.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = frecysdk.fee_end;
                                    dbOdbcCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = frecysdk.fee_zllater;
                                    dbOdbcCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = frecysdk.ps_id;
                                    dbOdbcCommand.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = frecysdk.read_date;
                                    dbOdbcCommand.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = frecysdk.change_status;
                                    // The class is written as "03" directly, whatever
                                    // frecysdk.fee_classid holds.
                                    dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "03";
                                    dbOdbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                                    dbOdbcCommand.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value = frecysdk.fee_ss;
                                    dbOdbcCommand.Parameters.Add("@fee_partstatus", OdbcType.VarChar, 20, "@fee_partstatus").Value ="0";
                                    dbOdbcCommand.Parameters.Add("@fee_partmainkey", OdbcType.VarChar, 20, "@fee_partmainkey").Value = "";
                                    dbOdbcCommand.Parameters.Add("@fee_partleft", OdbcType.Decimal, 0, "@fee_partleft").Value = (decimal)0.00;
                                    dbOdbcCommand.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "0";
                                    dbOdbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                                    if (dbOdbcCommand.ExecuteNonQuery() < 1)
                                    {
                                        serr = "添加预存失败";
                                        dbOdbcTransaction.Rollback();
                                        goto ErrsLine;
                                    }

                                }
                            }
                            else if (qtsf_classid == 1)
                            {
                                //预存入预收表
                                
                                dbOdbcCommand.Parameters.Clear();
                                // The deduction row is stored under the YS receipt id with class
                                // "03" and fee_status "1". Its amounts are the negated totals set
                                // before the transaction.
                                dbOdbcCommand.CommandText = "insert into wg_feerecs_his"
                                + "(fs_id, rp_id, fee_no, fee_name,"
                                + "user_id, wglx_id, start_time, end_time, last_num,"
                                + "this_num, fee_price, fee_num,fee_bl, fee_total,"
                                + "create_time, create_man, verify_time,verify_man,pay_time, pay_man,fee_style,fee_type,rec_status,"
                                + "fph_id,payment,fee_start,fee_end, fee_zllater,"
                                + "ps_id, read_date, change_status,fee_classid,fee_status,fee_ss,fee_sffs"
                                + ",fee_partstatus,fee_partmainkey,fee_partleft,fee_ishand,user_name)"
                                + "values(?, ?, ?, ?, "
                                + "?, ?, ?, ?, ?,"
                                + "?, ?, ?,?, ?,"
                                + "?, ?, ?,?,?, ?,?,?,?,"
                                + "?,?,?,?,?,"
                                + "?, ?, ?,?,?,?,?,"
                                + "?,?,?,?,?)";
                                // frecsf was fully built before the transaction, so this step only
                                // binds its fields in column order.
                                dbOdbcCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = frecsf.fs_id;
                                dbOdbcCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = frecsf.rp_id;
                                dbOdbcCommand.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = frecsf.fee_no;
                                dbOdbcCommand.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = frecsf.fee_name;
                                dbOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = frecsf.user_id;
                                dbOdbcCommand.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = frecsf.wglx_id;
                                dbOdbcCommand.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = frecsf.start_time;
                                dbOdbcCommand.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = frecsf.end_time;
                                dbOdbcCommand.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = frecsf.last_num;
                                dbOdbcCommand.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = frecsf.this_num;
                                dbOdbcCommand.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = frecsf.fee_price;
                                dbOdbcCommand.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = frecsf.fee_num;
                                dbOdbcCommand.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = frecsf.fee_bl;
                                dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.
                                    Decimal, 0, "@fee_total").Value = frecsf.fee_total;
                                dbOdbcCommand.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = frecsf.create_time;
                                dbOdbcCommand.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = frecsf.create_man;
                                dbOdbcCommand.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = frecsf.verify_time;
                                dbOdbcCommand.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = frecsf.verify_man;
                                dbOdbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = frecsf.pay_time;
                                dbOdbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = frecsf.pay_man;
                                dbOdbcCommand.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = frecsf.fee_style;
                                dbOdbcCommand.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = frecsf.fee_type;
                                dbOdbcCommand.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = frecsf.rec_status;
                                // The YS prefix separates the deduction receipt id from the SF id
                                // of the main receipt.
                                dbOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YS"+frecsf.fph_id;
                                dbOdbcCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = frecsf.payment;
                                dbOdbcCommand.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = frecsf.fee_start;
                                dbOdbcCommand.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = frecsf.fee_end;
                                dbOdbcCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = frecsf.fee_zllater;
                                dbOdbcCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = frecsf.ps_id;
                                dbOdbcCommand.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = frecsf.read_date;
                                dbOdbcCommand.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = frecsf.change_status;
                                dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "03";
                                dbOdbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "1";
                                dbOdbcCommand.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value = frecsf.fee_ss;
                                dbOdbcCommand.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = frecsf.fee_sffs;
                                dbOdbcCommand.Parameters.Add("@fee_partstatus", OdbcType.VarChar, 20, "@fee_partstatus").Value = "0";
                                dbOdbcCommand.Parameters.Add("@fee_partmainkey", OdbcType.VarChar, 20, "@fee_partmainkey").Value = "";
                                dbOdbcCommand.Parameters.Add("@fee_partleft", OdbcType.Decimal, 0, "@fee_partleft").Value = (decimal)0.00;
                                dbOdbcCommand.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "0";
                                dbOdbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                                if (dbOdbcCommand.ExecuteNonQuery() < 1)
                                {
                                    serr = "添加预存抵扣明细失败";
                                    dbOdbcTransaction.Rollback();
                                    goto ErrsLine;
                                }

                                //插入抵扣流水					
                                dbOdbcCommand.Parameters.Clear();
                                // wg_feeyscx gets one row for the deduction, keyed by the GUID and
                                // pointing at the main SF receipt, with city_id and note empty and
                                // category 收款预收抵扣.
                                dbOdbcCommand.CommandText = "insert into wg_feeyscx"
                                + "(yscx_id, city_id, user_id, yscx_total, fph_id, yscx_time,"
                                + "yscx_man, yscx_lb, yscx_note) "
                                + "values(?, ?, ?, ?, ?, ?, ?,?,?)";
                                dbOdbcCommand.Parameters.Add("@yscx_id", OdbcType.VarChar, 50, "@yscx_id").Value = sFpid_ysyc;
                                dbOdbcCommand.Parameters.Add("@city_id", OdbcType.VarChar, 20, "@city_id").Value = "";
                                dbOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = sDefaultUserId;
                                // In mode 1 the wg_feeyscx amount is d_fee_shishou, read from
                                // t_fee_shishou at the start.
                                dbOdbcCommand.Parameters.Add("@yscx_total", OdbcType.Decimal, 0, "@yscx_total").Value = d_fee_shishou;
                                dbOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 20, "@fph_id").Value = "SF" + sFph_id;
                                dbOdbcCommand.Parameters.Add("@yscx_time", OdbcType.VarChar, 20, "@yscx_time").Value = serr_getabort_time_now;
                                dbOdbcCommand.Parameters.Add("@yscx_man", OdbcType.VarChar, 20, "@yscx_man").Value = AppStart.sLoginId;
                                dbOdbcCommand.Parameters.Add("@yscx_lb", OdbcType.VarChar, 20, "@yscx_lb").Value = "收款预收抵扣";
                                dbOdbcCommand.Parameters.Add("@yscx_note", OdbcType.VarChar, 50, "@yscx_note").Value = "";
                                if (dbOdbcCommand.ExecuteNonQuery() < 1)
                                {
                                    serr = "添加抵扣流水wg_feeyscx失败";
                                    dbOdbcTransaction.Rollback();
                                    goto ErrsLine;
                                }

                                //插入抵扣明细
                                dbOdbcCommand.Parameters.Clear();
                                // The deduction header goes to wg_feefph under the YS id, flagged
                                // pay_isysdk "1", with pay_ysdkfphid pointing at the SF receipt.
                                // The review time, reviewer and note fields are passed as frecfp
                                // holds them.
                                dbOdbcCommand.CommandText = "insert into wg_feefph"
                                + "(fph_id,user_id,pay_man,pay_time,last_tryzero,"
                                + "this_tryzero,fee_total,fee_total_ss,print_fpid,payment,fee_youhui,fee_zllater,fee_classid,"
                                + "fee_desp,fee_status,fee_man,fph_shenhe_status,"
                                + "fph_shenhe_time,fph_shenhe_man,fph_note,"
                                + "user_name,pay_isysdk,pay_ysdkfphid,fee_yhchkstatus)"
                                + "values(?, ?, ?, ?, ?, ?, ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                                // frecfp.fph_id is the deduction number; the YS prefix matches the
                                // deduction row written above.
                                dbOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YS" + frecfp.fph_id;
                                dbOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = frecfp.user_id;
                                dbOdbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = frecfp.pay_man;
                                dbOdbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = frecfp.pay_time;
                                dbOdbcCommand.Parameters.Add("@last_tryzero", OdbcType.Decimal, 0, "@last_tryzero").Value = frecfp.last_tryzero;
                                dbOdbcCommand.Parameters.Add("@this_tryzero", OdbcType.
                                    Decimal, 0, "@this_tryzero").Value = frecfp.this_tryzero;
                                dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.
                                    Decimal, 0, "@fee_total").Value = frecfp.fee_total;
                                dbOdbcCommand.Parameters.Add("@fee_total_ss", OdbcType.
                                    Decimal, 0, "@fee_total_ss").Value = frecfp.fee_total_ss;
                                dbOdbcCommand.Parameters.Add("@print_fpid", OdbcType.VarChar, 20, "@print_fpid").Value = frecfp.print_fpid;
                                dbOdbcCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = frecfp.payment;
                                dbOdbcCommand.Parameters.Add("@fee_youhui", OdbcType.
                                    Decimal, 0, "@fee_youhui").Value = frecfp.fee_youhui;
                                dbOdbcCommand.Parameters.Add("@fee_zllater", OdbcType.
                                    Decimal, 0, "@fee_zllater").Value = frecfp.fee_zllater;
                                dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = frecfp.fee_classid;
                                dbOdbcCommand.Parameters.Add("@fee_desp", OdbcType.VarChar, 100, "@fee_desp").Value = frecfp.fee_desp;
                                dbOdbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = frecfp.fee_status;
                                dbOdbcCommand.Parameters.Add("@fee_man", OdbcType.VarChar, 20, "@fee_man").Value = frecfp.fee_man;
                                dbOdbcCommand.Parameters.Add("@fph_shenhe_status", OdbcType.VarChar, 20, "@fph_shenhe_status").Value = frecfp.fph_shenhe_status;
                                dbOdbcCommand.Parameters.Add("@fph_shenhe_time", OdbcType.VarChar, 20, "@fph_shenhe_time").Value = frecfp.fph_shenhe_time;
                                dbOdbcCommand.Parameters.Add("@fph_shenhe_man", OdbcType.VarChar, 20, "@fph_shenhe_man").Value = frecfp.fph_shenhe_man;
                                dbOdbcCommand.Parameters.Add("@fph_note", OdbcType.VarChar, 500, "@fph_note").Value = frecfp.fph_note;
                                dbOdbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                                // pay_isysdk and pay_ysdkfphid carry the link to the main receipt
                                // that was set before the transaction.
                                dbOdbcCommand.Parameters.Add("@pay_isysdk", OdbcType.VarChar, 20, "@pay_isysdk").Value = frecfp.pay_isysdk;
                                dbOdbcCommand.Parameters.Add("@pay_ysdkfphid", OdbcType.VarChar, 20, "@pay_ysdkfphid").Value = frecfp.pay_ysdkfphid;
                                // fee_yhchkstatus is "1" on every wg_feefph row this method
                                // writes.
                                dbOdbcCommand.Parameters.Add("@fee_yhchkstatus", OdbcType.VarChar, 20, "@fee_yhchkstatus").Value = "1";
                                if (dbOdbcCommand.ExecuteNonQuery() < 1)
                                {
                                    serr = "添加抵扣流水wg_feefph失败";
                                    dbOdbcTransaction.Rollback();
                                    goto ErrsLine;
                                }

                            }
                            else if (qtsf_classid == 2)
                            {
                                //预存入预收表


                                if (d_resp_ysyc>0.00M)
                                {
                                    // Mode 2 writes the re-deposit first, only for a positive
                                    // d_resp_ysyc, as a positive class "03" row under the SF
                                    // receipt.
                                    dbOdbcCommand.Parameters.Clear();
                                    dbOdbcCommand.CommandText = "insert into wg_feerecs_his"
                                    + "(fs_id, rp_id, fee_no, fee_name,"
                                    + "user_id, wglx_id, start_time, end_time, last_num,"
                                    + "this_num, fee_price, fee_num,fee_bl, fee_total,"
                                    + "create_time, create_man, verify_time,verify_man,pay_time, pay_man,fee_style,fee_type,"
                                    + "rec_status,fph_id,payment,fee_start,fee_end, fee_zllater,"
                                    + "ps_id, read_date, change_status,fee_classid,fee_status,fee_ss,fee_sffs"
                                    + ",fee_ishand,user_name)"
                                    + "values(?, ?, ?, ?, "
                                    + "?, ?, ?, ?, ?,"
                                    + "?, ?, ?,?, ?,"
                                    + "?, ?, ?,?,?, ?,?,?,"
                                    + "?,?,?,?,?, ?,"
                                    + "?, ?, ?,?,?,?,?,?,?)";
                                    // frecysdk here holds the re-deposit built before the
                                    // transaction; its fee_status "1" is not used, since the
                                    // insert writes "0".
                                    dbOdbcCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = frecysdk.fs_id;
                                    dbOdbcCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = frecysdk.rp_id;
                                    dbOdbcCommand.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = frecysdk.fee_no;
                                    dbOdbcCommand.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = frecysdk.fee_name;
                                    dbOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = frecysdk.user_id;
                                    dbOdbcCommand.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = frecysdk.wglx_id;
                                    dbOdbcCommand.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = frecysdk.start_time;
                                    dbOdbcCommand.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = frecysdk.end_time;
                                    dbOdbcCommand.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = frecysdk.last_num;
                                    dbOdbcCommand.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = frecysdk.this_num;
                                    dbOdbcCommand.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = frecysdk.fee_price;
                                    dbOdbcCommand.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = frecysdk.fee_num;
                                    dbOdbcCommand.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = frecysdk.fee_bl;
                                    dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.
                                        Decimal, 0, "@fee_total").Value = frecysdk.fee_total;
                                    dbOdbcCommand.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = frecysdk.create_time;
                                    dbOdbcCommand.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = frecysdk.create_man;
                                    dbOdbcCommand.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = frecysdk.verify_time;
                                    dbOdbcCommand.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = frecysdk.verify_man;
                                    dbOdbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = frecysdk.pay_time;
                                    dbOdbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = frecysdk.pay_man;
                                    dbOdbcCommand.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = frecysdk.fee_style;
                                    dbOdbcCommand.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = frecysdk.fee_type;
                                    dbOdbcCommand.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = frecysdk.rec_status;
                                    // As in mode 0, the deposit row is stored under "SF" + the
                                    // main receipt number.
                                    dbOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "SF" + frecysdk.fph_id;
                                    dbOdbcCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = frecysdk.payment;
                                    dbOdbcCommand.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = frecysdk.fee_start;
                                    dbOdbcCommand.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = frecysdk.fee_end;
                                    dbOdbcCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = frecysdk.fee_zllater;
                                    dbOdbcCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = frecysdk.ps_id;
                                    dbOdbcCommand.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = frecysdk.read_date;
                                    dbOdbcCommand.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = frecysdk.change_status;
                                    dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "03";
                                    dbOdbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                                    dbOdbcCommand.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value =frecysdk.fee_ss;
                                    dbOdbcCommand.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = frecysdk.fee_sffs;
                                    dbOdbcCommand.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "0";
                                    dbOdbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                                    if (dbOdbcCommand.ExecuteNonQuery() < 1)
                                    {
                                        serr = "添加预存抵扣明细失败";
                                        dbOdbcTransaction.Rollback();
                                        goto ErrsLine;
                                    }
                                }
                                // The mode 2 deduction writes the same three records as mode 1: a
                                // negative YS history row, a wg_feeyscx row and a wg_feefph
                                // header.
                                if (d_resp_ysdk > 0.00M)
                                {
                                    //直接插入已收就对了/////////////////////////////////////////////////////////////
                                    dbOdbcCommand.Parameters.Clear();
                                    dbOdbcCommand.CommandText = "insert into wg_feerecs_his"
                                            + "(fs_id, rp_id, fee_no, fee_name,"
                                            + "user_id, wglx_id, start_time, end_time, last_num,"
                                            + "this_num, fee_price, fee_num,fee_bl, fee_total,"
                                            + "create_time, create_man, verify_time,verify_man,pay_time, pay_man,fee_style,fee_type,rec_status,"
                                            + "fph_id,payment,fee_start,fee_end, fee_zllater,"
                                            + "ps_id, read_date, change_status,fee_classid,fee_status,fee_ss,fee_sffs"
                                            + ",fee_ishand,user_name)"
                                            + "values(?, ?, ?, ?, "
                                            + "?, ?, ?, ?, ?,"
                                            + "?, ?, ?,?, ?,"
                                            + "?, ?, ?,?,?, ?,?,?,?,"
                                            + "?,?,?,?,?,"
                                            + "?, ?, ?,?,?,?,?,"
                                            + "?,?)";
                                    // frecsf for mode 2 holds the negated d_resp_ysdk set before
                                    // the transaction.
                                    dbOdbcCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = frecsf.fs_id;
                                    dbOdbcCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = frecsf.rp_id;
                                    dbOdbcCommand.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = frecsf.fee_no;
                                    dbOdbcCommand.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = frecsf.fee_name;
                                    dbOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = frecsf.user_id;
                                    dbOdbcCommand.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = frecsf.wglx_id;
                                    dbOdbcCommand.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = frecsf.start_time;
                                    dbOdbcCommand.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = frecsf.end_time;
                                    dbOdbcCommand.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = frecsf.last_num;
                                    dbOdbcCommand.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = frecsf.this_num;
                                    dbOdbcCommand.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = frecsf.fee_price;
                                    dbOdbcCommand.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = frecsf.fee_num;
                                    dbOdbcCommand.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = frecsf.fee_bl;
                                    dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.
                                        Decimal, 0, "@fee_total").Value = frecsf.fee_total;
                                    dbOdbcCommand.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = frecsf.create_time;
                                    dbOdbcCommand.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = frecsf.create_man;
                                    dbOdbcCommand.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = frecsf.verify_time;
                                    dbOdbcCommand.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = frecsf.verify_man;
                                    dbOdbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = frecsf.pay_time;
                                    dbOdbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = frecsf.pay_man;
                                    dbOdbcCommand.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = frecsf.fee_style;
                                    dbOdbcCommand.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = frecsf.fee_type;
                                    dbOdbcCommand.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = frecsf.rec_status;
                                    // The deduction row uses the YS number reserved for mode 2, so
                                    // it stays apart from the SF receipt.
                                    dbOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YS" + frecsf.fph_id;
                                    dbOdbcCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = frecsf.payment;
                                    dbOdbcCommand.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = frecsf.fee_start;
                                    dbOdbcCommand.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = frecsf.fee_end;
                                    dbOdbcCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = frecsf.fee_zllater;
                                    dbOdbcCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = frecsf.ps_id;
                                    dbOdbcCommand.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = frecsf.read_date;
                                    dbOdbcCommand.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = frecsf.change_status;
                                    dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "03";
                                    dbOdbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "1";
                                    dbOdbcCommand.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value = frecsf.fee_ss;
                                    dbOdbcCommand.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = frecsf.fee_sffs;
                                    dbOdbcCommand.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "0";
                                    dbOdbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                                    if (dbOdbcCommand.ExecuteNonQuery() < 1)
                                    {
                                        serr = "添加预存抵扣明细失败";
                                        dbOdbcTransaction.Rollback();
                                        goto ErrsLine;
                                    }

                                    //插入抵扣流水
                                    dbOdbcCommand.Parameters.Clear();
                                    dbOdbcCommand.CommandText = "insert into wg_feeyscx"
                                    + "(yscx_id, city_id, user_id, yscx_total, fph_id, yscx_time,"
                                    + "yscx_man, yscx_lb, yscx_note) "
                                    + "values(?, ?, ?, ?, ?, ?, ?,?,?)";
                                    // The GUID made before the transaction is used here. Mode 2
                                    // never reaches the mode 1 branch, so it is written only once.
                                    dbOdbcCommand.Parameters.Add("@yscx_id", OdbcType.VarChar, 50, "@yscx_id").Value = sFpid_ysyc;
                                    dbOdbcCommand.Parameters.Add("@city_id", OdbcType.VarChar, 20, "@city_id").Value = "";
                                    dbOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = sDefaultUserId;
                                    // Here the wg_feeyscx amount is d_resp_ysdk, the exact
                                    // deducted amount passed in.
                                    dbOdbcCommand.Parameters.Add("@yscx_total", OdbcType.Decimal, 0, "@yscx_total").Value = d_resp_ysdk;
                                    dbOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 20, "@fph_id").Value = "SF" + sFph_id;
                                    dbOdbcCommand.Parameters.Add("@yscx_time", OdbcType.VarChar, 20, "@yscx_time").Value = serr_getabort_time_now;
                                    dbOdbcCommand.Parameters.Add("@yscx_man", OdbcType.VarChar, 20, "@yscx_man").Value = AppStart.sLoginId;
                                    dbOdbcCommand.Parameters.Add("@yscx_lb", OdbcType.VarChar, 20, "@yscx_lb").Value = "收款预收抵扣";
                                    dbOdbcCommand.Parameters.Add("@yscx_note", OdbcType.VarChar, 50, "@yscx_note").Value = "";
                                    if (dbOdbcCommand.ExecuteNonQuery() < 1)
                                    {
                                        serr = "添加抵扣流水wg_feeyscx失败";
                                        dbOdbcTransaction.Rollback();
                                        goto ErrsLine;
                                    }

                                    //插入抵扣明细
                                    dbOdbcCommand.Parameters.Clear();
                                    dbOdbcCommand.CommandText = "insert into wg_feefph"
                                    + "(fph_id,user_id,pay_man,pay_time,last_tryzero,"
                                    + "this_tryzero,fee_total,fee_total_ss,print_fpid,payment,fee_youhui,fee_zllater,fee_classid,"
                                    + "fee_desp,fee_status,fee_man,fph_shenhe_status,"
                                    + "fph_shenhe_time,fph_shenhe_man,fph_note,"
                                    + "user_name,pay_isysdk,pay_ysdkfphid,fee_yhchkstatus)"
                                    + "values(?, ?, ?, ?, ?, ?, ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                                    // The header repeats the mode 1 layout with the mode 2 values
                                    // in frecfp.
                                    dbOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YS" + frecfp.fph_id;
                                    dbOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = frecfp.user_id;
                                    dbOdbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = frecfp.pay_man;
                                    dbOdbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = frecfp.pay_time;
                                    dbOdbcCommand.Parameters.Add("@last_tryzero", OdbcType.Decimal, 0, "@last_tryzero").Value = frecfp.last_tryzero;
                                    dbOdbcCommand.Parameters.Add("@this_tryzero", OdbcType.
                                        Decimal, 0, "@this_tryzero").Value = frecfp.this_tryzero;
                                    dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.
                                        Decimal, 0, "@fee_total").Value = frecfp.fee_total;
                                    dbOdbcCommand.Parameters.Add("@fee_total_ss", OdbcType.
                                        Decimal, 0, "@fee_total_ss").Value = frecfp.fee_total_ss;
                                    dbOdbcCommand.Parameters.Add("@print_fpid", OdbcType.VarChar, 20, "@print_fpid").Value = frecfp.print_fpid;
                                    dbOdbcCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = frecfp.payment;
                                    dbOdbcCommand.Parameters.Add("@fee_youhui", OdbcType.
                                        Decimal, 0, "@fee_youhui").Value = frecfp.fee_youhui;
                                    dbOdbcCommand.Parameters.Add("@fee_zllater", OdbcType.
                                        Decimal, 0, "@fee_zllater").Value = frecfp.fee_zllater;
                                    dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = frecfp.fee_classid;
                                    dbOdbcCommand.Parameters.Add("@fee_desp", OdbcType.VarChar, 100, "@fee_desp").Value = frecfp.fee_desp;
                                    dbOdbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = frecfp.fee_status;
                                    dbOdbcCommand.Parameters.Add("@fee_man", OdbcType.VarChar, 20, "@fee_man").Value = frecfp.fee_man;
                                    dbOdbcCommand.Parameters.Add("@fph_shenhe_status", OdbcType.VarChar, 20, "@fph_shenhe_status").Value = frecfp.fph_shenhe_status;
                                    dbOdbcCommand.Parameters.Add("@fph_shenhe_time", OdbcType.VarChar, 20, "@fph_shenhe_time").Value = frecfp.fph_shenhe_time;
                                    dbOdbcCommand.Parameters.Add("@fph_shenhe_man", OdbcType.VarChar, 20, "@fph_shenhe_man").Value = frecfp.fph_shenhe_man;
                                    dbOdbcCommand.Parameters.Add("@fph_note", OdbcType.VarChar, 500, "@fph_note").Value = frecfp.fph_note;
                                    dbOdbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                                    dbOdbcCommand.Parameters.Add("@pay_isysdk", OdbcType.VarChar, 20, "@pay_isysdk").Value = frecfp.pay_isysdk;
                                    dbOdbcCommand.Parameters.Add("@pay_ysdkfphid", OdbcType.VarChar, 20, "@pay_ysdkfphid").Value = frecfp.pay_ysdkfphid;
                                    dbOdbcCommand.Parameters.Add("@fee_yhchkstatus", OdbcType.VarChar, 20, "@fee_yhchkstatus").Value = "1";
                                    if (dbOdbcCommand.ExecuteNonQuery() < 1)
                                    {
                                        serr = "添加抵扣流水wg_feefph失败";
                                        dbOdbcTransaction.Rollback();
                                        goto ErrsLine;
                                    }
                                }
                                

                            }

                            // d_this_ss is the balance after this charge, from t_fee_thiszero.
                            // Modes 0 and 2 store it in wg_userinit only when it differs from the
                            // balance before, for example 12.50 changing to 7.30. Mode 1 leaves
                            // wg_userinit untouched.
                            decimal d_this_ss = Basicfs.getdecimal(t_fee_thiszero.Text);
                            if (qtsf_classid == 0||qtsf_classid==2)
                            {
                                //新数据库 余额更新
                                if (d_last_tryzero != d_this_ss)
                                {
                                    // The update targets the room in sDefaultUserId. Fewer than
                                    // one affected row rolls back the whole save.
                                    dbOdbcCommand.Parameters.Clear();
                                    dbOdbcCommand.CommandText = "update wg_userinit set tryzero=? where user_id=?";
                                    dbOdbcCommand.Parameters.Add("@tryzero", OdbcType.Decimal, 0, "@tryzero").Value = d_this_ss;
                                    dbOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = sDefaultUserId;
                                    if (dbOdbcCommand.ExecuteNonQuery() < 1)
                                    {
                                        serr = "更新本次结余失败";
                                        dbOdbcTransaction.Rollback();
                                        goto ErrsLine;
                                    }
                                }
                            }
                            
                            //将收费信息放在最后,抛给程序
                                dbOdbcCommand.Parameters.Clear();
                                // The main SF receipt is inserted last, after all detail rows, and
                                // the commit follows it directly.
                                dbOdbcCommand.CommandText = "insert into wg_feefph"
                                + "(fph_id,user_id,pay_man,pay_time,last_tryzero,"
                                + "this_tryzero,fee_total,fee_total_ss,print_fpid,payment,fee_youhui,fee_zllater,fee_classid,"
                                + "fee_desp,fee_status,fee_man,fph_note,pay_isysdk,pay_ysdkfphid, fee_yhchkstatus, user_name)"
                                + "values(?, ?, ?, ?, ?, ?, ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                                // The main receipt is keyed by "SF" + sFph_id, the id carried by
                                // the paid rows, the deposits and the deduction links.
                                dbOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value ="SF"+ sFph_id;
                                dbOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = sDefaultUserId;
                                dbOdbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = AppStart.sLoginId;
                                dbOdbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = serr_getabort_time_now;
                                // this_tryzero is the new balance in modes 0 and 2 and repeats the
                                // old balance in mode 1, matching which modes update wg_userinit.
                                dbOdbcCommand.Parameters.Add("@last_tryzero", OdbcType.Decimal, 0, "@last_tryzero").Value = d_last_tryzero;
                                if (qtsf_classid == 0)
                                {
                                    dbOdbcCommand.Parameters.Add("@this_tryzero", OdbcType.Decimal, 0, "@this_tryzero").Value = d_this_ss;
                                }
                                else if(qtsf_classid==1)
                                {
                                    dbOdbcCommand.Parameters.Add("@this_tryzero", OdbcType.Decimal, 0, "@this_tryzero").Value = d_last_tryzero; 
                                }
                                else if (qtsf_classid == 2)
                                {
                                    dbOdbcCommand.Parameters.Add("@this_tryzero", OdbcType.Decimal, 0, "@this_tryzero").Value = d_this_ss;
                                }
                                // The receipt total is the receivable amount less the unpaid
                                // remainders d_nPartMoney, plus any surplus kept in mode 0. For
                                // example, t_fee_yingshou 500.00 with 120.00 left unpaid gives
                                // 380.00, and with a 20.00 surplus kept it gives 400.00.
                                if (qtsf_classid == 0)
                                {
                                    if (cbx_sfeeyc.Checked && d_last_left_ss > 0.00M)
                                    {
                                        dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = (Basicfs.getdecimal(t_fee_yingshou.Text)+d_last_left_ss-d_nPartMoney);
                                    }
                                    else
                                    {
                                        dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = (Basicfs.getdecimal(t_fee_yingshou.Text) - d_nPartMoney);
                                    }
                                }
                                else if(qtsf_classid==1)
                                {
                                    dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = (Basicfs.getdecimal(t_fee_yingshou.Text) - d_nPartMoney);
                                }
                                else if (qtsf_classid == 2)
                                {
                                    // With a re-deposit, mode 2's total is cash plus deduction
                                    // less the unpaid remainders: 200.00 + 100.00 - 0.00 = 300.00.
                                    // Without one it is t_fee_yingshoutotal less the remainders.
                                    if (d_resp_ysyc>0.00M)
                                    {
                                        dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = (d_resp_receieved + d_resp_ysdk - d_nPartMoney);
                                    }
                                    else
                                    {
                                        dbOdbcCommand.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = (Basicfs.getdecimal(t_fee_yingshoutotal.Text) - d_nPartMoney);
                                    }
                                }
                                // The actual-received figure depends on the mode. Mode 0 uses the
                                // typed amount when a surplus is kept and the actual-due amount
                                // otherwise. Mode 1 uses t_fee_yingshou. Mode 2 uses cash plus
                                // deduction when there is a re-deposit and the actual-due amount
                                // otherwise.
                                if (qtsf_classid == 0)
                                {
                                    if (cbx_sfeeyc.Checked && d_last_left_ss > 0.00M)
                                    {
                                        dbOdbcCommand.Parameters.Add("@fee_total_ss", OdbcType.Decimal, 0, "@fee_total_ss").Value = Basicfs.getdecimal(t_fee_receieved.Text);
                                    }
                                    else
                                    {
                                        dbOdbcCommand.Parameters.Add("@fee_total_ss", OdbcType.Decimal, 0, "@fee_total_ss").Value = Basicfs.getdecimal(t_fee_shishou.Text);
                                    }
                                }
                                else if (qtsf_classid == 1)
                                {
                                    dbOdbcCommand.Parameters.Add("@fee_total_ss", OdbcType.Decimal, 0, "@fee_total_ss").Value = Basicfs.getdecimal(t_fee_yingshou.Text);
                                }
                                else if (qtsf_classid == 2)
                                {
                                    if (d_resp_ysyc > 0.00M)
                                    {
                                        dbOdbcCommand.Parameters.Add("@fee_total_ss", OdbcType.Decimal, 0, "@fee_total_ss").Value = d_resp_receieved + d_resp_ysdk;
                                    }
                                    else
                                    {
                                        dbOdbcCommand.Parameters.Add("@fee_total_ss", OdbcType.Decimal, 0, "@fee_total_ss").Value = Basicfs.getdecimal(t_fee_shishou.Text);
                                    }
                                }
                                dbOdbcCommand.Parameters.Add("@print_fpid", OdbcType.VarChar, 20, "@print_fpid").Value = sFpid;
                                // Mode 1 takes its payment text from AppStart.sysYsdkskfs; modes 0
                                // and 2 use t_payment.
                                if (qtsf_classid == 1)
                                {
                                    dbOdbcCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = AppStart.sysYsdkskfs;
                                }
                                else
                                {
                                    dbOdbcCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = t_payment.Text;
                                }
                                // fee_youhui comes from t_fee_youhui through Basicfs.getdecimal,
                                // and fee_zllater from t_fee_znj.
                                dbOdbcCommand.Parameters.Add("@fee_youhui", OdbcType.
                                    Decimal, 0, "@fee_youhui").Value = Basicfs.getdecimal(t_fee_youhui.Text);
                                dbOdbcCommand.Parameters.Add("@fee_zllater", OdbcType.
                                    Decimal, 0, "@fee_zllater").Value = Basicfs.getdecimal( t_fee_znj.Text);
                                // The main receipt is written as class "01" and fee_status "0",
                                // with pay_isysdk "0" and no deduction link.
                                dbOdbcCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = "01";
                                dbOdbcCommand.Parameters.Add("@fee_desp", OdbcType.VarChar, 100, "@fee_desp").Value = t_fee_note.Text;
                                dbOdbcCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                                dbOdbcCommand.Parameters.Add("@fee_man", OdbcType.VarChar, 20, "@fee_man").Value = AppStart.sLoginId;
                                // t_fee_note fills both fee_desp and fph_note; the note parameter
                                // is declared with size 100 here.
                                dbOdbcCommand.Parameters.Add("@fph_note", OdbcType.VarChar, 100, "@fph_note").Value = t_fee_note.Text;
                                dbOdbcCommand.Parameters.Add("@pay_isysdk", OdbcType.VarChar, 20, "@pay_isysdk").Value = "0";
                                dbOdbcCommand.Parameters.Add("@pay_ysdkfphid", OdbcType.VarChar, 20, "@pay_ysdkfphid").Value ="";
                                // The receipt carries the room's name from sDefaultUserName, like
                                // every row written in this save.
                                dbOdbcCommand.Parameters.Add("@fee_yhchkstatus", OdbcType.VarChar, 20, "@fee_yhchkstatus").Value = "1";
                                dbOdbcCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = sDefaultUserName;
                                if (dbOdbcCommand.ExecuteNonQuery() < 1)
                                {
                                    serr = "添加本次收费流水失败";
                                    dbOdbcTransaction.Rollback();
                                    goto ErrsLine;
                                }
                             // The commit is reached only when every statement above affected at
                             // least one row and nothing threw.
                             dbOdbcTransaction.Commit();
                        }
                        catch (Exception er_OnDbChange)
                        {
                            serr = er_OnDbChange.Message;
                            dbOdbcTransaction.Rollback();
                            AddMsg("操作失败!" + serr);
                            goto ErrsLine;
                        }
                        // Everything below runs after the commit, so a failure here no longer
                        // undoes the saved charge; an exception lands in the outer catch instead.
                        table2.Focus();
                        // The work log records the payment text and the amount typed in
                        // t_fee_receieved, in every mode, stamped with the shared server time.
                        Dataapps.add_worklog(sDefaultUserId, serr_getabort_time_now, t_payment.Text + "交纳物业费" + t_fee_receieved.Text + "元");
						// The payment, note and leftover boxes are disabled so the saved charge
						// cannot be edited on the form.
						t_payment.Enabled=false;
						t_fee_note.Enabled=false;
						t_fee_laster.Enabled=false;
						// The form field sDefautfph keeps the saved SF receipt id.
						sDefautfph="SF" + sFph_id;
                        // After a deduction or re-deposit the balance label is reloaded from
                        // Dataapps.getprefee and shown with two decimals, for example 180.00.
                        if (qtsf_classid == 1 || qtsf_classid == 2)
                        {
                            lab_ysamount.Text = Dataapps.getprefee(sDefaultUserId).ToString("0.00");
                        }
                        // The cursor, status line and wait display are reset before the success
                        // box, so the form is responsive while the message is shown.
                        this.Cursor = Cursors.Arrow;
						AddMsg("本次收费保存成功!");
						AppStart.HideWait();
						MessageBox.Show("本次收款成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						// Printing happens only when the print flag is "1" and
						// printerclass.checkprinter reports a printer. The receipt printed is the
						// SF id.
						if(frmfeewindow_isprintfp=="1")
						{
							if(printerclass.checkprinter())
							{
								PrintReport.PrintResp(sDefaultUserId,"SF" + sFph_id,false);
							}
						}
						// The current print flag is written back to the system section of the
						// config file, only when that file exists in the start-up folder.
						if(File.Exists(Application.StartupPath+"\\"+AppStart.SysConfig))
						{
							Ini  fileini=new Ini(Application.StartupPath+"\\"+AppStart.SysConfig);
							if(frmfeewindow_isprintfp=="1")
							{
								// The flag is stored as "1" or "0" under isprintfp, so the INI
								// value mirrors frmfeewindow_isprintfp.
								fileini.IniWriteValue("system","isprintfp","1");
							}
							else
							{
								fileini.IniWriteValue("system","isprintfp","0");
							}
						}	
						//短信发送
						if(frmfeewindow_issendsms=="1")
						{
							
							// An SMS for the SF receipt is sent only when the flag is "1".
							sendsms(sDefaultUserId,"SF" + sFph_id);
						}
                        // Dataapps.SET_FEEYSKYE_BYFPHID is called with the room and the SF receipt
                        // in every mode, after the SMS step.
                        Dataapps.SET_FEEYSKYE_BYFPHID(sDefaultUserId, "SF" + sFph_id);
						//检查保存票据短息接收状态
						if(File.Exists(Application.StartupPath+"\\"+AppStart.SysConfig))
						{
							// The SMS flag is saved the same way as the print flag, under
							// issendsms, and again only if the config file exists.
							Ini  fileini=new Ini(Application.StartupPath+"\\"+AppStart.SysConfig);
							if(frmfeewindow_issendsms=="1")
							{
								fileini.IniWriteValue("system","issendsms","1");
							}
							else
							{
								fileini.IniWriteValue("system","issendsms","0");
							}
						}
                        // AppStart.fsApp.addmsg_swtx is called for the room as the last data step
                        // of a successful save.
                        AppStart.fsApp.addmsg_swtx(sDefaultUserId);
                        // After a full deduction the BN_ysdk_pk button is hidden.
                        if(qtsf_classid==1)
                        {
                            BN_ysdk_pk.Visible = false;
                        }
                        // Printing becomes available for the saved receipt, while the deposit
                        // commands are disabled.
                        BN_print.Enabled = true;
                        BN_yajin_add.Enabled = false;
                        cmi_yajin_add.Enabled = false;
                        // The return skips ErrsLine, which is reached only through goto or by
                        // falling out of the data source branch.
                        return;
                    }
                }
            // ErrsLine is the shared exit for every reported failure. It appends serr to the
            // status line, re-enables tsb_FeeApply, restores the cursor and hides the wait
            // display.
            ErrsLine:
                AddMsg("更新异常!" + serr);
                tsb_FeeApply.Enabled = true;
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
            }
            catch (Exception er)
            {
                // Exceptions outside the transaction end here, such as a failure while preparing
                // records or after the commit. The status line is reset, the apply button is
                // re-enabled and the message is shown.
                AddMsg("Ready!");
                tsb_FeeApply.Enabled = true;
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                MessageBox.Show("收款异常!" + er.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }
    }
}
