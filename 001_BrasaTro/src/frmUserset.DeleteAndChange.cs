/*
 * Deletes the checked meter rows in table1 and swaps the selected meter for a new one, with
 * helpers for the filter trees, permissions and the meter-change history search. Deletion walks
 * table1 from the last row to the first, checks each ps_id in cell 3 against wg_pubset and the
 * usage tables, deletes it from wg_pubset and removes the grid row. The meter change reads the old
 * meter, its latest closed fee record, its room and the fee price, asks frmmeterchange for
 * readings, and works out the closing usage and charge. It passes these as a FeeRec plus change
 * fields to Dataapps.pubsetChange_Add. table1_SelectionChanged keeps the selectId field that
 * BN_ChangeSet_Click reads, and text values are passed through SqlText before being quoted into
 * SQL.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;
using XPTable.Models;
using XPTable.Events;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace BrasaTro
{
    public partial class frmUserset : DevComponents.DotNetBar.Office2007Form
    {

        /// <summary>
        /// Two-pass delete: the first loop checks every checked row before anything is deleted, and
        /// the first blocked meter ends the whole operation. Only if all checked rows pass does the
        /// second loop delete them. If any meter is blocked, nothing at all is removed.
        /// </summary>
        private void tsb_Delete_Click1(object sender, EventArgs e)
        {
            if (!commonclass.IsHasSelected(this.table1, 1))
            {
                MessageBox.Show("请先选中您要删除的表计!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            if (MessageBox.Show("请注意,即将删除当前表格中选中行的表计,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            this.tsb_Delete.Enabled = false;
            this.tsb_Modify.Enabled = false;
            this.table1.Enabled = false;

            this.AddMsg("正在删除,请稍候...");
            AppStart.ShowWaitMsg("正在删除,请稍候...");

            int rcount1 = 0;
            // Percent of the progress bar per grid row, checked or not. With 4 rows each step adds
            // 25, so the bar reads 25, 50, 75, 100 across the scan.
            decimal DP1 = 100 / (decimal)(this.table1.TableModel.Rows.Count);
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                if (this.table1.TableModel.Rows[i].Cells[1].Checked)
                {
                    string sel = this.table1.TableModel.Rows[i].Cells[3].Text;

                    DataSet tmpDs = new DataSet();
                    // Readdata's return is used as a row count, as BulidMLIDTrees also does. So
                    // the meter must exist as exactly one wg_pubset row to be deletable.
                    if (AppStart.DataResp.Readdata(String.Format("select * from wg_pubset where ps_id='{0}'", SqlText(sel)), ref tmpDs) != 1)
                    {
                        this.table1.Enabled = true;
                        AppStart.HideWait();
                        this.AddMsg("Ready");
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show("当前表不存在或被删除,不能删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    tmpDs.Reset();
                    // Any row for this ps_id in the fee, fee-history or meter-change tables means
                    // the meter has been used and must not be deleted.
                    if (AppStart.DataResp.Readdata(String.Format("select top 1 * from wg_feerecs where ps_id='{0}'", SqlText(sel)), ref tmpDs) == 1)
                    {
                        this.table1.Enabled = true;
                        AppStart.HideWait();
                        this.AddMsg("Ready");
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show("该表已被使用,不能删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    tmpDs.Reset();
                    if (AppStart.DataResp.Readdata(String.Format("select top 1 * from wg_feerecs_his where ps_id='{0}'", SqlText(sel)), ref tmpDs) == 1)
                    {
                        this.table1.Enabled = true;
                        AppStart.HideWait();
                        this.AddMsg("Ready");
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show("该表已被使用,不能删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    tmpDs.Reset();
                    if (AppStart.DataResp.Readdata(String.Format("select top 1 * from wg_feerecs_his where ps_id='{0}'", SqlText(sel)), ref tmpDs) == 1)
                    {
                        this.table1.Enabled = true;
                        AppStart.HideWait();
                        this.AddMsg("Ready");
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show("该表已被使用,不能删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    tmpDs.Reset();
                    if (AppStart.DataResp.Readdata(String.Format("select top 1 * from wg_pubsetChange where ps_id='{0}'", SqlText(sel)), ref tmpDs) == 1)
                    {
                        this.table1.Enabled = true;
                        AppStart.HideWait();
                        this.AddMsg("Ready");
                        this.Cursor = Cursors.Arrow;
                        MessageBox.Show("该表已被使用,不能删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Counts every row scanned, not just checked ones, so the progress bar reaches 100
                // when the scan ends.
                rcount1 = rcount1 + 1;
                try
                {
                    AppStart.ShowWaitPos((int)(DP1 * rcount1));
                }
                catch { }
                // Pauses 100 ms per row. A 50-row grid spends at least 5 seconds in this check
                // pass.
                System.Threading.Thread.Sleep(100);
            }

            AppStart.ShowWaitMsg("正在删除,请稍候...");
            AppStart.ShowWaitPos(0);

            int allrcount = this.table1.TableModel.Rows.Count;
            int nrcount = 0;
            // checkTosum's result is used as the number of rows expected to be deleted, and it
            // sets the per-row progress step for the second pass.
            int willdel = checkTosum();
            DP1 = 100 / (decimal)willdel;
            int sucrcount = 0;
            try
            {
                for (int i = 0; i < allrcount; i++)
                {
                    Application.DoEvents();
                    // Rows are visited from last to first so RemoveAt never shifts a row not yet
                    // visited. With rows 1 and 3 checked, removing 3 first leaves row 1 still at
                    // index 1.
                    int ii = allrcount - 1 - i;
                    if (this.table1.TableModel.Rows[ii].Cells[1].Checked)
                    {
                        string sel1 = this.table1.TableModel.Rows[ii].Cells[3].Text;
                        nrcount = nrcount + 1;
                        AppStart.ShowWaitPos((int)(DP1 * nrcount));
                        bool successdel = false;
                        // A delete counts as done only when Execcommand returns 1. The grid row is
                        // removed only then, so the grid matches the database.
                        if (AppStart.DataResp.Execcommand(String.Format("delete from wg_pubset where ps_id='{0}'", SqlText(sel1))) == 1)
                            successdel = true;
                        if (successdel)
                        {
                            this.table1.BeginUpdate();
                            this.table1.TableModel.Rows.RemoveAt(ii);
                            this.table1.EndUpdate();
                            sucrcount = sucrcount + 1;
                        }
                        else
                        {
                            // In this pass, the first failed delete stops the loop, and any
                            // checked rows above it stay in the grid and the database.
                            break;
                        }
                    }
                }
            }
            catch { }
            
            // Renumbers the shown row indexes after the removals, so the index column has no gaps.
            commonclass.BuildRowIndex(this.table1);

            AppStart.HideWait();
            this.AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            this.table1.Enabled = true;
            // Three outcomes: all expected rows deleted, none deleted, or a partial count shown in
            // the message.
            if (willdel == sucrcount)
            {
                this.tsb_Delete.Enabled = false;
                this.tsb_Modify.Enabled = false;
                MessageBox.Show("删除成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (sucrcount == 0)
            {
                MessageBox.Show("删除失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(string.Format("删除成功{0}行表计!", sucrcount), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }	
        }

        /// <summary>
        /// Single-pass delete: each checked row is checked and deleted in turn. A row that fails a
        /// check or a delete is skipped, and the loop goes on. Skipped rows make sucrcount fall
        /// short of willdel, which picks the partial or failure message.
        /// </summary>
        private void tsb_Delete_Click(object sender, EventArgs e)
        {
            if (!commonclass.IsHasSelected(this.table1, 1))
            {
                MessageBox.Show("请先选中您要删除的表计!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            if (MessageBox.Show("请注意,即将删除当前表格中选中行的表计,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }

            // Taken before the controls are disabled and before any row is removed, so it reflects
            // the checked rows at confirmation time.
            int willdel = checkTosum();

            this.tsb_Delete.Enabled = false;
            this.tsb_Add.Enabled = false;
            this.BN_BatchAdd.Enabled = false;
            this.tsb_Modify.Enabled = false;
            this.table1.Enabled = false;
            this.tsb_Find.Enabled = false;
            this.BN_selectall.Enabled = false;
            this.BN_unselectall.Enabled = false;

            this.AddMsg("正在删除,请稍候...");
            AppStart.ShowWaitMsg("正在删除,请稍候...");
            AppStart.ShowWaitPos(0);
            
            int allrcount = this.table1.TableModel.Rows.Count;
            decimal DP1 = 100 / (decimal)(this.table1.TableModel.Rows.Count);
            int rcount1 = 0;
            // The progress step is per checked row, replacing the per-row value above. With 4
            // checked rows the bar moves 25 at each.
            DP1 = 100 / (decimal)willdel; ;
            int sucrcount = 0;
            try
            {
                for (int i = 0; i < allrcount; i++)
                {
                    Application.DoEvents();
                    int ii = allrcount - 1 - i;
                    if (this.table1.TableModel.Rows[ii].Cells[1].Checked)
                    {
                        string sel = this.table1.TableModel.Rows[ii].Cells[3].Text;
                        rcount1 = rcount1 + 1;
                        AppStart.ShowWaitPos((int)(DP1 * rcount1));
                        
                        DataSet tmpDs = new DataSet();
                        // Meters that are missing, or not found as a single wg_pubset row, are
                        // skipped without a message.
                        if (AppStart.DataResp.Readdata(String.Format("select * from wg_pubset where ps_id='{0}'", SqlText(sel)), ref tmpDs) != 1)
                        {
                            continue;
                        }
                        tmpDs.Reset();
                        // Usage in wg_feerecs, wg_feerecs_his or wg_pubsetChange skips the row. It
                        // stays checked in the grid.
                        if (AppStart.DataResp.Readdata(String.Format("select top 1 * from wg_feerecs where ps_id='{0}'", SqlText(sel)), ref tmpDs) == 1)
                        {
                            continue;
                        }
                        tmpDs.Reset();
                        if (AppStart.DataResp.Readdata(String.Format("select top 1 * from wg_feerecs_his where ps_id='{0}'", SqlText(sel)), ref tmpDs) == 1)
                        {
                            continue;
                        }
                        tmpDs.Reset();
                        if (AppStart.DataResp.Readdata(String.Format("select top 1 * from wg_pubsetChange where ps_id='{0}'", SqlText(sel)), ref tmpDs) == 1)
                        {
                            continue;
                        }

                        bool successdel = false;
                        
                        if (AppStart.DataResp.Execcommand(String.Format("delete from wg_pubset where ps_id='{0}'", SqlText(sel))) == 1)
                            successdel = true;
                        
                        if (successdel)
                        {
                            this.table1.BeginUpdate();
                            this.table1.TableModel.Rows.RemoveAt(ii);
                            this.table1.EndUpdate();
                            sucrcount = sucrcount + 1;
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }
            catch { }

            // Totals are recomputed after rows are removed and before the row index is rebuilt.
            show_totals();
            commonclass.BuildRowIndex(this.table1);

            AppStart.HideWait();
            this.AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            this.table1.Enabled = true;

            // Delete stays disabled after the run, while Add, Batch Add, Find and the select
            // buttons come back.
            this.tsb_Delete.Enabled = false;
            this.tsb_Add.Enabled = true;
            this.BN_BatchAdd.Enabled = true;
            this.tsb_Find.Enabled = true;
            this.BN_selectall.Enabled = true;
            this.BN_unselectall.Enabled = true;
            if (willdel == sucrcount)
            {
                // Modify is disabled only when every expected row was deleted.
                this.tsb_Modify.Enabled = false;
                MessageBox.Show("删除成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (sucrcount == 0)
            {
                MessageBox.Show("删除失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show(string.Format("删除成功{0}行表计!", sucrcount), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }	
        }

        /// <summary>
        /// Returns false when the meter has any row in the fee, fee-history or meter-change tables.
        /// Otherwise it returns true, including when the ps_id is not found as a single wg_pubset
        /// row.
        /// </summary>
        private bool checkedcannotdel(string selectId)
        {
            DataSet tmpDs = new DataSet();
            if (AppStart.DataResp.Readdata(String.Format("select * from wg_pubset where ps_id='{0}'", SqlText(selectId)), ref tmpDs) != 1)
            {
                return true;
            }
            tmpDs.Reset();
            if (AppStart.DataResp.Readdata(String.Format("select top 1 * from wg_feerecs where ps_id='{0}'", SqlText(selectId)), ref tmpDs) == 1)
            {
                return false;
            }
            tmpDs.Reset();
            if (AppStart.DataResp.Readdata(String.Format("select top 1 * from wg_feerecs_his where ps_id='{0}'", SqlText(selectId)), ref tmpDs) == 1)
            {
                return false;
            }
            tmpDs.Reset();
            if (AppStart.DataResp.Readdata(String.Format("select top 1 * from wg_pubsetChange where ps_id='{0}'", SqlText(selectId)), ref tmpDs) == 1)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Replaces the meter in selectId, which table1_SelectionChanged sets from cell 3 of the
        /// first selected row. Each failed lookup restores the cursor and returns before any write.
        /// </summary>
        private void BN_ChangeSet_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;


            DataSet tmpDs = new DataSet();
            if (AppStart.DataResp.Readdata(String.Format("select * from wg_pubset where ps_id='{0}'", SqlText(this.selectId)), ref tmpDs) != 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("当前表不存在或被删除,不能换表!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataSet wg_feerecsDS = new DataSet();
            // Fee records with status '0' or '1' block the change, so the old meter's pending
            // readings must be finished first.
            if (AppStart.DataResp.Readdata(String.Format("select * from wg_feerecs where ps_id='{0}' and rec_status in('0', '1')", SqlText(this.selectId)), ref wg_feerecsDS) > 0)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("原表存在未编辑的抄表记录,请完成编辑再执行换表!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            wg_feerecsDS.Reset();
            string end_time = "";
            string fee_no = "";
            string fee_name = "";
            // The closing record follows the latest status-'2' fee record by create_time, or
            // failing that the latest history record. Its end_time, fee_no and fee_name come from
            // whichever is found, and with neither the change is refused.
            if (AppStart.DataResp.Readdata(String.Format("select top 1 * from wg_feerecs where ps_id='{0}' and rec_status='2' order by create_time desc", SqlText(this.selectId)), ref wg_feerecsDS) < 1)
            {
                wg_feerecsDS.Reset();
                if (AppStart.DataResp.Readdata(String.Format("select top 1 * from wg_feerecs_his where ps_id='{0}' order by create_time desc", SqlText(this.selectId)), ref wg_feerecsDS) < 1)
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("该表无历史抄表记录,不能换表!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                end_time = wg_feerecsDS.Tables[0].Rows[0]["end_time"].ToString();
                fee_no = wg_feerecsDS.Tables[0].Rows[0]["fee_no"].ToString();
                fee_name = wg_feerecsDS.Tables[0].Rows[0]["fee_name"].ToString();
            }
            else
            {
                end_time = wg_feerecsDS.Tables[0].Rows[0]["end_time"].ToString();
                fee_no = wg_feerecsDS.Tables[0].Rows[0]["fee_no"].ToString();
                fee_name = wg_feerecsDS.Tables[0].Rows[0]["fee_name"].ToString();
            }
            // The meter's user_id identifies the room, and the room's wglx_id together with the
            // meter's ps_classid selects one fee item.
            string user_id = tmpDs.Tables[0].Rows[0]["user_id"].ToString();
            DataSet useroomDs = new DataSet();
            if (AppStart.DataResp.Readdata(String.Format("select * from wg_userinit where user_id='{0}'", SqlText(user_id)), ref useroomDs) != 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("房间不存在或被删除,不能换表!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataSet feenoDs = new DataSet();
            DataOdbc curDataResp = AppStart.DataResp;
            // Exactly one wglx_feeno row must match, and its fee_price is used for the closing
            // charge.
            if (curDataResp.Readdata("select * from wglx_feeno where wglx_id='" + SqlText(useroomDs.Tables[0].Rows[0]["wglx_id"].ToString())
                    + "' and ml_id='" + SqlText(tmpDs.Tables[0].Rows[0]["ps_classid"].ToString()) + "'", ref feenoDs) != 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("未设置" + tmpDs.Tables[0].Rows[0]["ps_classid"].ToString() + "的收费项目,不能换表!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

	        string ps_thisread_old = tmpDs.Tables[0].Rows[0]["ps_thisread"].ToString();
	        string ps_bl_old = tmpDs.Tables[0].Rows[0]["ps_bl"].ToString();
            string ps_lc_old = tmpDs.Tables[0].Rows[0]["ps_lc"].ToString();
            string ps_classid_old = tmpDs.Tables[0].Rows[0]["ps_classid"].ToString();

            frmmeterchange mysetform = new frmmeterchange();
            mysetform.Text = "房间表计-换表";
            mysetform.Lab_setMsg.Text = "房间编号:" + user_id + "-类型:" + ps_classid_old + "-计量序列号" + selectId;
            // The dialog's start reading is prefilled with the old meter's last reading,
            // ps_thisread. The user may still change it, and the dialog's value is what gets
            // billed.
            mysetform.psr_qd.Text = ps_thisread_old;

            // sysShowDialogBox stays true only while the dialog is open, and it is cleared on both
            // the OK and the cancel path.
            AppStart.sysShowDialogBox = true;
            if (mysetform.ShowDialog() != DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;

            string rp_id = mysetform.s_selected_rpid;
            string fee_price = feenoDs.Tables[0].Rows[0]["fee_price"].ToString();

            DateTime curDatetime = DateTime.Now;
            // The creation timestamp comes from the server clock. If it cannot be read, the change
            // is aborted.
            if (!Dataapps.getserver_time(AppStart.DataResp, ref curDatetime))
            {
                MessageBox.Show(AppStart.SysdbErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Arrow;
                return;
            }
            string curTimeString = Basicfs.GetTimeString(curDatetime);

            string sequence = "";
            if (!Dataapps.getsequence("wg_pubsetChange", ref sequence))
            {
                MessageBox.Show(AppStart.SysdbErrMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Arrow;
                return;
            }
            // The change record id is "PSC" followed by the wg_pubsetChange sequence value.
            string psc_id = "PSC" + sequence;
            string psc_oldpsid = selectId;
            // The new meter id comes from this form's ps_setid box, while the new meter's reading
            // comes from the dialog's t_new_bd.
            string psc_newpsid = this.ps_setid.Text;
            string psc_quanread = mysetform.psr_qd.Text;
            string psc_dqread = mysetform.psr_zd.Text;
            string psc_oldbl = ps_bl_old;
            // Only the first ten characters of the formatted change time are kept, as the date
            // part used for the change record and the grid.
            string psc_chgdate = Basicfs.GetTimeString(mysetform.t_change_date.Value).Substring(0, 10);
            string psc_creatime = curTimeString;
            string psc_ischage = "1";

            // The dialog's readings and the fee price must be numeric text here, since
            // decimal.Parse throws on anything else.
            decimal bg_quan = decimal.Parse(mysetform.psr_qd.Text);
            decimal bg_old = decimal.Parse(mysetform.psr_zd.Text);
            decimal bg_fee_price = decimal.Parse(fee_price);

            decimal feeNum = new decimal(0.00);
            decimal feeTotal = new decimal(0.00);

            // Normal case: usage is the end reading minus the start, and the charge is usage ×
            // price × ps_bl, rounded to 2 places. Example: start 100, end 150, price 2.5, ps_bl 1
            // gives 50 and 125.00.
            if (bg_old >= bg_quan)
            {
                feeNum = bg_old - bg_quan;
                feeTotal = decimal.Round(feeNum * bg_fee_price * decimal.Parse(ps_bl_old), 2); //总价格＝数量(计价表数＝起止读数之差)×价格
            }
            else
            {
                // A rollover is applied only after the user confirms. Cancel leaves nothing
                // written.
                if (MessageBox.Show("旧表止数小于起数,是否作翻零处理?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Cancel)
                {
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                decimal max_pdial = new decimal(0.00);
                max_pdial = decimal.Parse(ps_lc_old);  //表盘最大刻度
                // Rollover case: the end reading is below the start, so the dial is taken to have
                // wrapped past ps_lc. Example: start 9990, end 10, ps_lc 9999 gives 10 + 9999 −
                // 9990 + 0.01 = 19.01. This branch applies the same ps_bl factor as the normal
                // branch.
                feeNum = bg_old + max_pdial - bg_quan + new decimal(0.01); //总数量＝(表止－表起＋表盘最大刻度＋0.01)
                feeTotal = decimal.Round(feeNum * bg_fee_price * decimal.Parse(ps_bl_old), 2);               //总价格＝数量*价格
            }
            // Usage and charge are turned into strings for pubsetChange_Add and parsed back for
            // the FeeRec, so both carry the same values.
            string fee_num = feeNum.ToString();
            string fee_total = feeTotal.ToString();
            
            // The FeeRec closes the old meter: last_num is the start reading, this_num the end
            // reading, rec_status "1" and change_status "1". It is billed under the old meter's
            // ps_id and ml_id.
            FeeRec newfr = new FeeRec();
            newfr.change_status = "1";
            newfr.create_man = AppStart.sLoginId;
            newfr.create_time = curTimeString;
            newfr.end_time = mysetform.t_change_date.Value.ToString("yyyy-MM-dd");
            newfr.fee_bl = decimal.Parse(ps_bl_old);
            newfr.fee_end = mysetform.s_fee_end;
            newfr.fee_no = fee_no;
            newfr.fee_name = fee_name;
            newfr.fee_num = decimal.Parse(fee_num);
            newfr.fee_price = decimal.Parse(fee_price);
            newfr.fee_start = mysetform.s_fee_start;
            // fee_style and fee_type are copied from whichever closing record was found above,
            // either the current or the history table.
            newfr.fee_style = wg_feerecsDS.Tables[0].Rows[0]["fee_style"].ToString();
            newfr.fee_total = decimal.Parse(fee_total);
            newfr.fee_type = wg_feerecsDS.Tables[0].Rows[0]["fee_type"].ToString();
            newfr.fee_zllater = 0.00m;
            newfr.fph_id = "";
            newfr.fs_id = "";
            newfr.last_num = decimal.Parse(mysetform.psr_qd.Text);
            newfr.ml_id = ps_classid_old;
            newfr.pay_man = "";
            newfr.pay_time = "";
            newfr.payment = "";
            newfr.ps_id = psc_oldpsid;
            newfr.read_date = psc_chgdate;
            newfr.rec_status = "1";
            newfr.rp_id = rp_id;
            // The period starts the day after the previous record's end_time. If that text cannot
            // be parsed, get_datetime gives today, so the start becomes tomorrow.
            newfr.start_time = get_datetime(end_time).AddDays(1).ToString("yyyy-MM-dd");
            newfr.this_num = decimal.Parse(mysetform.psr_zd.Text);
            newfr.user_id = user_id;
            newfr.verify_man = "";
            newfr.verify_time = "";
            newfr.wglx_id = useroomDs.Tables[0].Rows[0]["wglx_id"].ToString();

            string fs_id = "";
            // The fee record's fs_id must be created before the change is saved. Failure aborts
            // with nothing written.
            if (!Dataapps.getsequence("wg_feerecs", 14, ref fs_id))
            {
                MessageBox.Show("收费记录流水号创建失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Cursor = Cursors.Arrow;
                return;
            }
            newfr.fs_id = fs_id;

            // The old meter's closing fee record and the change record with the new meter id and
            // reading are all handed over in this one call. On failure the grid is left untouched.
            if (!Dataapps.pubsetChange_Add(newfr, user_id, mysetform.t_new_bd.Text, psc_id, psc_oldpsid, psc_newpsid, psc_quanread, psc_dqread, psc_oldbl, fee_price, fee_num, fee_total, psc_chgdate, psc_creatime, psc_ischage, rp_id))
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("换表失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The grid is updated only when exactly one row is selected. Cells 16 and 17 get the
            // new meter's reading and cell 18 gets the change date.
            int[] selected = this.table1.SelectedIndicies;
            if (selected != null)
            {
                if (selected.Length == 1)
                {
                    this.table1.TableModel.Rows[selected[0]].Cells[16].Text = mysetform.t_new_bd.Text;
                    this.table1.TableModel.Rows[selected[0]].Cells[17].Text = mysetform.t_new_bd.Text;
                    this.table1.TableModel.Rows[selected[0]].Cells[18].Text = psc_chgdate;
                }
            }

            this.Cursor = Cursors.Arrow;
            MessageBox.Show("换表成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);	                            
        }

        /// <summary>
        /// Reads year, month and day at fixed positions 0–3, 5–6 and 8–9, so the separator
        /// characters are not checked. Any parse or range error returns the current local time.
        /// </summary>
        private DateTime get_datetime(string sTime)
        {
            try
            {
                int y = int.Parse(sTime.Substring(0, 4));
                int m = int.Parse(sTime.Substring(5, 2));
                int d = int.Parse(sTime.Substring(8, 2));
                return new DateTime(y, m, d);
            }
            catch
            {
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal, for example
        /// a'b becomes a''b. Null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// With no selection, the Change and Modify buttons are disabled and selectId is cleared.
        /// Otherwise selectId is cell 3 of the first selected row, and cell 2 is shown in the
        /// status line. checkTosum runs in every branch.
        /// </summary>
        private void table1_SelectionChanged(object sender, SelectionEventArgs e)
        {
            int[] checkIDs = table1.SelectedIndicies;

            if (checkIDs == null)
            {
                this.AddMsg("Ready");
                this.BN_ChangeSet.Enabled = false;
                this.tsb_Modify.Enabled = false;
                checkTosum();
                this.selectId = "";
                return;
            }
            else if (checkIDs.Length < 1)
            {
                this.AddMsg("Ready");
                this.BN_ChangeSet.Enabled = false;
                this.tsb_Modify.Enabled = false;
                checkTosum();
                selectId = "";
                return;
            }
            this.BN_ChangeSet.Enabled = true;
            this.tsb_Modify.Enabled = true;
            checkTosum();
            this.selectId = table1.TableModel.Rows[checkIDs[0]].Cells[3].Text;
            this.AddMsg("当前表:" + table1.TableModel.Rows[checkIDs[0]].Cells[2].Text);
            
        }

        #region tools and util
        /// <summary>
        /// Builds one "all" root under treeView2, with a checked child for each ml_id in
        /// wg_meterlx, all checked and expanded.
        /// </summary>
        private void BulidMLIDTrees()
        {
            this.treeView2.Nodes.Clear();

            TreeNode All = new TreeNode();
            All.Text = "全部";
            All.Checked = true;

            DataSet tmpDs = new DataSet();
            int lineNum = AppStart.DataResp.Readdata("select * from wg_meterlx", ref tmpDs);
            // With no meter types, only the root node is shown, relabelled.
            if (lineNum < 1)
            {
                All.Text = "无表计类别";
                this.treeView2.Nodes.Add(All);
                return;
            }
            try
            {
                for (int i = 0; i < lineNum; i++)
                {
                    TreeNode lxNode = new TreeNode();
                    lxNode.Text = tmpDs.Tables[0].Rows[i]["ml_id"].ToString();
                    lxNode.Checked = true;
                    All.Nodes.Add(lxNode);
                }
                this.treeView2.Nodes.Add(All);
                All.ExpandAll();
            }
            catch { }
        }

        /// <summary>
        /// Builds one treeView1 node per permitted city with a child per building.
        /// AppStart.access_valid_cities is placed into the IN list exactly as it is.
        /// </summary>
        private void BulidbuildingTreesA()
        {
            this.treeView1.Nodes.Clear();

            DataSet cityDs = new DataSet();
            string sql = "";
            
            sql = String.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);

            int lineNum = AppStart.DataResp.Readdata(sql, ref cityDs);
            if (lineNum < 1)
            {
                TreeNode All = new TreeNode();
                All.Text = "无小区信息";
                All.ImageIndex = 0;
                this.treeView1.Nodes.Add(All);
                return;
            }
            try
            {
                for (int i = 0; i < lineNum; i++)
                {
                    string city_id = cityDs.Tables[0].Rows[i]["city_id"].ToString();
                    DataSet bulidingDs = new DataSet();
                    // Cities with no buildings are skipped and get no node.
                    if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + SqlText(city_id) + "'", ref bulidingDs) < 1) continue;
                    TreeNode cityN = new TreeNode();
                    cityN.Text = cityDs.Tables[0].Rows[i]["city_name"].ToString();
                    cityN.Checked = true;
                    cityN.ImageIndex = 0;
                    this.treeView1.Nodes.Add(cityN);
                    for (int j = 0; j < bulidingDs.Tables[0].Rows.Count; j++)
                    {
                        TreeNode unitN = new TreeNode();
                        unitN.Text = bulidingDs.Tables[0].Rows[j]["wb_name"].ToString();
                        unitN.Checked = true;
                        unitN.ImageIndex = 1;
                        cityN.Nodes.Add(unitN);
                    }
                    cityN.ExpandAll();
                }
            }
            catch { }
            // If every city was skipped, or an exception stopped the loop before any node was
            // added, a single placeholder node is shown.
            if (this.treeView1.Nodes.Count == 0)
            {
                TreeNode All = new TreeNode();
                All.Text = "无楼宇信息";
                All.ImageIndex = 0;
                this.treeView1.Nodes.Add(All);
            }
        }
        #endregion

        /// <summary>
        /// A permission value of 0 hides the matching buttons. Insert covers Add and Batch Add, and
        /// modify covers Modify and Change Set.
        /// </summary>
        private void setpower()
        {
            if(pagepower.power_delete==0)
            {
                this.tsb_Delete.Visible = false;
            }
            if (pagepower.power_insert == 0)
            {
                this.tsb_Add.Visible = false;
                this.BN_BatchAdd.Visible = false;
            }
            if (pagepower.power_modify == 0)
            {
                this.tsb_Modify.Visible = false;
                this.BN_ChangeSet.Visible = false;
            }
        }

        /// <summary>
        /// Builds a WHERE fragment from the history filters and loads matching meter-change records
        /// into table6 through ListChangeRec. Each clause begins with " and ", so the fragment can
        /// be appended after an existing condition.
        /// </summary>
        private void BN_Find_ChangeHis_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.BN_Find_ChangeHis.Enabled = false;
            this.AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();

            // table6 is cleared first, so a query with no matches leaves the table empty.
            commonclass.ResetTable(this.table6, commonclass.TableRowDefaultHeight, "");
            string whereStr = "";
            // Room id and login id are substring matches using LIKE with % on both sides.
            if (this.user_id_change.Text != "")
                whereStr += " and wg_pubset.user_id like '%" + SqlText(this.user_id_change.Text) + "%' ";
            if (this.slogin.Text != "")
                whereStr += " and wg_pubsetChange.psc_loginid like '%" + SqlText(this.slogin.Text) + "%' ";
            // Date bounds cover whole days: the start date from 00:00:00 and the end date through
            // 23:59:59, both inclusive.
            if (this.t_time_start.Checked)
                whereStr += " and wg_pubsetChange.psc_creatime>='" + Basicfs.GetTimeString(this.t_time_start.Value).Substring(0, 10) + " 00:00:00' ";
            if (this.t_time_end.Checked)
                whereStr += " and wg_pubsetChange.psc_creatime<='" + Basicfs.GetTimeString(this.t_time_end.Value).Substring(0, 10) + " 23:59:59' ";

            ListChangeRec(this.table6, whereStr);

            this.BN_Find_ChangeHis.Enabled = true;
            this.AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

    }
}
