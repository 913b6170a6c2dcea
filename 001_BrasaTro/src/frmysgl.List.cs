/*
 * Lists fee records in an XPTable grid and handles checking, deleting and editing those rows, plus
 * a small batch-message table. ListFeeRecs fills table1 with one row per record in a fixed cell
 * layout. Every other handler reads cells by index from that layout (1 checkbox, 3 user_id, 9
 * rec_status, 11 verify_status, 20 fee_total, 25 ps_id, 28 fs_id), so the indexes must change
 * together. checkTosum recounts the checked rows and sets the toolbar buttons from the mix of
 * verified and unverified rows; the check-changed and delete handlers call it. Deletion removes
 * rows from the database and the grid, and for fee style "01" may restore meter readings in
 * wg_pubset through wgrecs_del.
 */
using System;
using System.Drawing;

using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using System.Data.Odbc;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using XPTable.Models;

namespace BrasaTro
{
	public partial class frmysgl : DevComponents.DotNetBar.Office2007Form
	{
        //转义SQL字符串中的单引号
        private static string sqlquote(string s)
        {
            // A null input becomes an empty string, so callers can concatenate the result into SQL
            // literals without a null check.
            if (s == null)
            {
                return "";
            }
            // Doubling each single quote keeps the value inside the surrounding quoted literal,
            // e.g. a'b becomes a''b.
            return s.Replace("'", "''");
        }

        #region 列表费用记录
        /// <summary>
        /// 列表费用记录
        /// </summary>
        /// <param name="sQueryWhere"></param>
        private void ListFeeRecs(string sQueryWhere)
        {
            // Each selected column is aliased to its own name, and the row loop below reads values
            // by those aliases. wg_building is joined without any of its columns being selected,
            // so it only requires the user's build_id to match a building.
            string sSQLQuery = "select ";
            sSQLQuery = sSQLQuery + "wg_userinit.user_name as user_name,";
            sSQLQuery = sSQLQuery + "wg_userinit.user_address as user_address,";

            sSQLQuery = sSQLQuery + "wg_userinit.build_area as build_area,";
            sSQLQuery = sSQLQuery + "wg_userinit.in_area as in_area,";
            sSQLQuery = sSQLQuery + "wg_userinit.floor_id as floor_id,";

            sSQLQuery = sSQLQuery + "wg_feerecs.rp_id as rp_id,";
            sSQLQuery = sSQLQuery + "wg_feerecs.user_id as user_id,";
            sSQLQuery = sSQLQuery + "wg_feerecs.wglx_id as wglx_id,";
            sSQLQuery = sSQLQuery + "wg_feerecs.fee_no as fee_no,";
            sSQLQuery = sSQLQuery + "wg_feerecs.fee_name as fee_name,";
            sSQLQuery = sSQLQuery + "wg_feerecs.start_time as start_time,";
            sSQLQuery = sSQLQuery + "wg_feerecs.end_time as end_time,";
            sSQLQuery = sSQLQuery + "wg_feerecs.fee_style as fee_style,";
            sSQLQuery = sSQLQuery + "wg_feerecs.fee_type as fee_type,";
            sSQLQuery = sSQLQuery + "wg_feerecs.rec_status as rec_status,";
            sSQLQuery = sSQLQuery + "wg_feerecs.verify_status as verify_status,";
            sSQLQuery = sSQLQuery + "wg_feerecs.last_num as last_num,";
            sSQLQuery = sSQLQuery + "wg_feerecs.this_num as this_num,";
            sSQLQuery = sSQLQuery + "wg_feerecs.fee_num as fee_num,";
            sSQLQuery = sSQLQuery + "wg_feerecs.fee_bl as fee_bl,";
            sSQLQuery = sSQLQuery + "wg_feerecs.fee_price as fee_price,";
            sSQLQuery = sSQLQuery + "wg_feerecs.fee_start as fee_start,";
            sSQLQuery = sSQLQuery + "wg_feerecs.fee_end as fee_end,";
            sSQLQuery = sSQLQuery + "wg_feerecs.ps_id as ps_id,";
            sSQLQuery = sSQLQuery + "wg_feerecs.read_date as read_date,";
            sSQLQuery = sSQLQuery + "wg_feerecs.change_status as change_status,";
            sSQLQuery = sSQLQuery + "wg_feerecs.fs_id as fs_id,";
            sSQLQuery = sSQLQuery + "wg_feerecs.fee_sffs as fee_sffs,";

            sSQLQuery = sSQLQuery + "wg_feerecs.fee_note as fee_note,";

            sSQLQuery = sSQLQuery + "wg_feerecs.fee_total as fee_total ";
            sSQLQuery = sSQLQuery + "from wg_feerecs, wg_userinit, wg_building ";
            sSQLQuery = sSQLQuery + "where wg_userinit.user_id=wg_feerecs.user_id and wg_userinit.build_id=wg_building.wb_id  ";
            // access_valid_cities is spliced in as the body of an IN list, so it must already be a
            // comma-separated list in SQL syntax.
            sSQLQuery += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            System.Data.DataSet ds = new DataSet();
            // sQueryWhere is appended directly after the fixed where clause, so callers must pass
            // either an empty string or text that starts with a connective such as "and". Results
            // are ordered by user_listid, then fee_no, then fs_id, and Readdata's return value is
            // used as the row count.
            int i_reccount=AppStart.DataResp.Readdata(sSQLQuery+sQueryWhere+" order by wg_userinit.user_listid,wg_feerecs.fee_no,wg_feerecs.fs_id",ref ds);
			// With no rows the table is emptied, so no previous rows stay on
			// screen, and the buttons are disabled.
			if(i_reccount<1)
			{
                // The running sum drops to zero so it matches the empty grid.
                fee_total = 0;
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                this.BN_unselect.Enabled = false;
                this.BN_select.Enabled = false;
                this.BN_delete.Enabled = false;
            }
            else
            {
                // Rows are built into an array first and handed to a new TableModel in one step
                // between BeginUpdate and EndUpdate, so the grid redraws once rather than once per
                // row.
                Row[] row_allrows = new Row[i_reccount];

				// fee_total is recomputed from zero as the sum of every listed row's fee_total;
				// BN_delete_Click later subtracts each deleted row from it.
				fee_total=0;
				for(int r=0;r<i_reccount;r++)
				{
					// DoEvents lets the window repaint and respond to input while a large result
					// set is converted.
					Application.DoEvents();

					row_allrows[r]=new Row();

					// Cell 0 is the 1-based sequence number and cell 1 an unchecked checkbox. The
					// order of the cells added from here on fixes the indexes that all other
					// methods read.
					row_allrows[r].Cells.Add(new Cell((r+1).ToString()));
					row_allrows[r].Cells.Add(new Cell("",false));

                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["rp_id"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["user_id"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["user_name"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["user_address"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["fee_no"].ToString()));
					row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["fee_name"].ToString()));
					row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["fee_style"].ToString()));

					// Cell 9 keeps the raw rec_status and cell 10 its label. Status 0 paints the
					// row red, 1 and 2 black, and 3 green; any other value keeps the default color
					// and shows the 未收 label.
					row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["rec_status"].ToString()));
					string s_rec_status=ds.Tables[0].Rows[r]["rec_status"].ToString();
					if(s_rec_status=="0")
					{
						row_allrows[r].ForeColor=System.Drawing.Color.Red;
						row_allrows[r].Cells.Add(new Cell("未录"));
					}
					else if(s_rec_status=="1")
					{
						row_allrows[r].ForeColor=System.Drawing.Color.Black;
						row_allrows[r].Cells.Add(new Cell("未收"));
					}
					else if(s_rec_status=="2")
					{
						row_allrows[r].ForeColor=System.Drawing.Color.Black;
						row_allrows[r].Cells.Add(new Cell("未收"));
					}
					else if(s_rec_status=="3")
					{
						row_allrows[r].ForeColor=System.Drawing.Color.Green;
						row_allrows[r].Cells.Add(new Cell("已收"));
					}
					else
					{
						row_allrows[r].Cells.Add(new Cell("未收"));
					}

					// Cell 11 holds the raw verify_status that checkTosum, deletion and editing
					// test, and cell 12 holds its label. A verified row (1) turns blue, overriding
					// the rec_status color: rec_status 3 with verify_status 1 ends up blue, not
					// green.
					row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["verify_status"].ToString()));
					string s_verify_status=ds.Tables[0].Rows[r]["verify_status"].ToString();
					if(s_verify_status=="0")
					{
						row_allrows[r].Cells.Add(new Cell("未审"));
					}
					else if(s_verify_status=="1")
					{
						row_allrows[r].ForeColor=System.Drawing.Color.Blue;
						row_allrows[r].Cells.Add(new Cell("已审"));
					}
					else
					{
						row_allrows[r].Cells.Add(new Cell("未审"));
					}

                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["start_time"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["end_time"].ToString()));
					row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["last_num"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["this_num"].ToString()));

                    // fee_num is shown with two decimals and fee_price goes through the Basicfs
                    // helpers. fee_num and fee_total must parse as decimal, since decimal.Parse
                    // throws on text such as an empty string.
                    row_allrows[r].Cells.Add(new Cell(decimal.Parse(ds.Tables[0].Rows[r]["fee_num"].ToString()).ToString("0.00")));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["fee_bl"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(Basicfs.getformatprice(Basicfs.getdecimal(ds.Tables[0].Rows[r]["fee_price"].ToString())).ToString()));
                    // Cell 20 carries fee_total as read, and deletion parses it back to subtract
                    // it. Cell 21 is always "0" here, which makes table1_SelectionChanged show the
                    // user, item and amount for the row.
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["fee_total"].ToString()));
					row_allrows[r].Cells.Add(new Cell("0"));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["fee_type"].ToString()));
					fee_total+=decimal.Parse(ds.Tables[0].Rows[r]["fee_total"].ToString());

                    // Cells 23 to 34 follow in this order: fee_start, fee_end, ps_id (25),
                    // read_date (26), change_status, fs_id (28), wglx_id, build_area, in_area,
                    // floor_id, fee_sffs, fee_note (34).
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["fee_start"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["fee_end"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["ps_id"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["read_date"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["change_status"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["fs_id"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["wglx_id"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["build_area"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["in_area"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["floor_id"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["fee_sffs"].ToString()));
                    row_allrows[r].Cells.Add(new Cell(ds.Tables[0].Rows[r]["fee_note"].ToString()));
				}

				this.table1.BeginUpdate();
				this.table1.TableModel = new TableModel(row_allrows);
                this.table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
				this.table1.EndUpdate();
                // Only select and unselect are enabled here. Delete and the other buttons keep
                // their state until checkTosum sets them when checks change.
                this.BN_select.Enabled = true;
                this.BN_unselect.Enabled = true;
            }
        }
        #endregion

        #region 检查选取的行数
        //检查选取的行数
        private int  checkTosum()
        {
            // A missing model or an empty grid disables all seven toolbar buttons and reports zero
            // checked rows.
            if (this.table1.TableModel == null)
            {
                this.BN_delete.Enabled = false;
                this.BN_select.Enabled = false;
                this.BN_unselect.Enabled = false;

                this.BN_sh.Enabled = false;
                this.BN_shback.Enabled = false;

                this.BN_batchxg.Enabled = false;
                this.BN_batchformat.Enabled = false;
                return 0;
            }
            else
            {
                if (this.table1.TableModel.Rows.Count < 1)
                {
                    this.BN_delete.Enabled = false;
                    this.BN_select.Enabled = false;
                    this.BN_unselect.Enabled = false;

                    this.BN_sh.Enabled = false;
                    this.BN_shback.Enabled = false;

                    this.BN_batchxg.Enabled = false;
                    this.BN_batchformat.Enabled = false;
                    return 0;
                }
                // t counts checked rows. n_nodo counts those with verify_status "0" in cell 11,
                // and n_dio counts every other value, so a blank or unexpected status counts as
                // verified.
                int t=0;
                int n_nodo=0;     //未审核
                int n_dio=0;      //已审核
                for (int i = 0; i < table1.TableModel.Rows.Count; i++)
                {
                    if (this.table1.TableModel.Rows[i].Cells[1].Checked)
                    {
                        t++;
                        if (this.table1.TableModel.Rows[i].Cells[11].Text == "0")
                        {
                            n_nodo++;
                        }
                        else
                        {
                            n_dio++;
                        }
                    }
                }

                // Delete and the two batch buttons need at least one checked row.
                if (t > 0)
                {
                    this.BN_delete.Enabled = true;
                    this.BN_batchxg.Enabled = true;
                    this.BN_batchformat.Enabled = true;
                }
                else
                {
                    this.BN_delete.Enabled = false;
                    this.BN_batchxg.Enabled = false;
                    this.BN_batchformat.Enabled = false;
                }


                this.BN_select.Enabled = true;
                this.BN_unselect.Enabled = true;

                // BN_sh is enabled only when every checked row is unverified, and BN_shback only
                // when every checked row is verified; a mix disables both. Example: three checked
                // rows with statuses 0, 0 and 1 give n_nodo 2 and n_dio 1, so both stay off.
                if (t > 0)
                {
                    if (n_nodo > 0)
                    {
                        if (n_dio > 0)
                        {
                            this.BN_sh.Enabled = false;
                            this.BN_shback.Enabled = false;
                        }
                        else        //都是未审
                        {
                            this.BN_sh.Enabled = true;
                            this.BN_shback.Enabled = false;
                        }
                    }
                    else            //都是已审
                    {
                        if (n_dio > 0)
                        {
                            this.BN_sh.Enabled = false;
                            this.BN_shback.Enabled = true;
                        }
                        else
                        {
                            this.BN_sh.Enabled = false;
                            this.BN_shback.Enabled = false;
                        }
                    }
                }
                else
                {
                    this.BN_sh.Enabled = false;
                    this.BN_shback.Enabled = false;
                }

                // The result is the number of checked rows, which BN_delete_Click also uses as the
                // divisor for its progress step.
                return t;
            }
        }
        #endregion

        //check data changed
        private void table1_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
        {
            // Each checkbox change recomputes the button states from the whole grid.
            this.checkTosum();
        }

        #region 反冲填充表
        /// <summary>
        /// 反冲填充表
        /// </summary>
        /// <param name="fs_id"></param>                原记录流水号
        /// <param name="ps_id"></param>                原记录物业编号
        /// <returns></returns>
        private bool wgrecs_del(string fs_id, string ps_id)
        {
            // Returns false without touching any data when the data source cannot be opened.
            if (!AppStart.DataResp.CreateDataSource())
            {
                return false;
            }

            // These defaults apply when no earlier record and no wg_pubset row are found: both
            // readings are "0.00" and the reading time is empty.
            string t_lastread = "0.00";
            string t_thisread = "0.00";
            string t_readtime = "";

            System.Data.DataSet ds = new System.Data.DataSet();
            int i_ret = 0;

            // The readings to restore come from the record just before the deleted one: same
            // ps_id, smaller fs_id (compared as quoted strings), latest end_time first. Exactly
            // one returned row counts as found; otherwise the archive table wg_feerecs_his is
            // searched the same way.
            i_ret = AppStart.DataResp.Readdata("select top 1 * from wg_feerecs where fs_id < '" + sqlquote(fs_id) + "' and ps_id='" + sqlquote(ps_id) + "' order by end_time desc", ref ds);
            if (i_ret == 1)
            {
            }
            else
            {
                // Reset clears the first query's tables so that a row found in the archive lands
                // in Tables[0].
                ds.Reset();

                i_ret = AppStart.DataResp.Readdata("select top 1 * from wg_feerecs_his where fs_id < '" + sqlquote(fs_id) + "' and ps_id='" + sqlquote(ps_id) + "' order by end_time desc", ref ds);
            }

            System.Data.DataSet dp = new System.Data.DataSet();
            if (i_ret == 1)
            {
                // The earlier record's last_num, this_num and read_date become the readings and
                // date written back to wg_pubset.
                t_lastread = ds.Tables[0].Rows[0]["last_num"].ToString();
                t_thisread = ds.Tables[0].Rows[0]["this_num"].ToString();
                t_readtime = ds.Tables[0].Rows[0]["read_date"].ToString();
            }
            else
            {
                // With no earlier record in either table, both readings fall back to the ps_read
                // value from wg_pubset and the reading time stays empty.
                if (AppStart.DataResp.Readdata("select top 1 * from wg_pubset where ps_id='" + sqlquote(ps_id) + "'", ref dp) == 1)
                {
                    t_lastread = dp.Tables[0].Rows[0]["ps_read"].ToString();
                    t_thisread = dp.Tables[0].Rows[0]["ps_read"].ToString();
                    t_readtime = "";
                }
            }

            //开始事务
            OdbcCommand odbccommand = AppStart.DataResp.odbcconnection.CreateCommand();
            // The delete and the wg_pubset update share one transaction on the shared ODBC
            // connection, so the readings change only if the record is actually removed.
            OdbcTransaction odbctransaction = AppStart.DataResp.odbcconnection.BeginTransaction();
            odbccommand.Connection = AppStart.DataResp.odbcconnection;
            odbccommand.Transaction = odbctransaction;
            bool t_done = false;
            try
            {

                odbccommand.Parameters.Clear();
                // ODBC binds ? placeholders by position, not by parameter name, so parameters must
                // be added in the same order as the placeholders.
                odbccommand.CommandText = "delete from wg_feerecs where fs_id=?";
                odbccommand.Parameters.Add("@fs_id", System.Data.Odbc.OdbcType.VarChar).Value = fs_id;

                // When no row matches fs_id, nothing is committed, and the method falls through to
                // the rollback and returns false.
                if (odbccommand.ExecuteNonQuery() >= 1)
                {
                    //修改楼栋表
                    odbccommand.Parameters.Clear();
                    odbccommand.CommandText = "update wg_pubset set ps_lastread=?, ps_thisread=?, ps_thisreadtime=? where ps_id=?";
                    // last_num goes to ps_lastread, this_num to ps_thisread and read_date to
                    // ps_thisreadtime, each passed as a VarChar of size 20.
                    odbccommand.Parameters.Add("@ps_lastread", System.Data.Odbc.OdbcType.VarChar, 20, "@ps_lastread").Value = t_lastread;
                    odbccommand.Parameters.Add("@ps_thisread", System.Data.Odbc.OdbcType.VarChar, 20, "@ps_thisread").Value = t_thisread;
                    odbccommand.Parameters.Add("@ps_thisreadtime", System.Data.Odbc.OdbcType.VarChar, 20, "@ps_thisreadtime").Value = t_readtime;
                    odbccommand.Parameters.Add("@ps_id", System.Data.Odbc.OdbcType.VarChar).Value = ps_id;
                    odbccommand.ExecuteNonQuery();

                    odbctransaction.Commit();
                    t_done = true;
                }
            }
            catch
            {
            }

            // Exceptions are swallowed above, so a failed delete, update or commit ends here with
            // a rollback and a false result.
            if (!t_done)
            {
                odbctransaction.Rollback();
                return false;
            }
            return true;
        }
        #endregion

        #region 删除一行数据
        /// <summary>
        /// 删除一行数据
        /// </summary>
        private void BN_delete_Click(object sender, System.EventArgs e)
        {
            //首先检查选中的行是否可以删除
            if (!commonclass.IsHasSelected(this.table1,1))
            {
                MessageBox.Show("请先选中您要删除的收费记录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            int i_sel=0;
            int t=0;

            // Before anything changes, a single checked row with verify_status "1" in cell 11
            // stops the whole deletion.
            t=this.table1.TableModel.Rows.Count;
            if(t<1)
            {
            }
            else
            {
                for(i_sel=0;i_sel<t;i_sel++)
                {
                    if(this.table1.TableModel.Rows[i_sel].Cells[1].Checked)
                    {
                        if(this.table1.TableModel.Rows[i_sel].Cells[11].Text=="1")
                        {
                            MessageBox.Show("所选记录的已审核,不能删除!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                }
            }


            // The second button, Cancel, is the default, so pressing Enter does not delete
            // anything.
            DialogResult iR=MessageBox.Show("请注意,即将删除当前表格中选中行的所有数据,确认删除吗?","提示",MessageBoxButtons.OKCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
            if(iR==DialogResult.Cancel)
            {
                return;
            }

            // dt collects each distinct user_id whose record was deleted, so addmsg_swtx runs once
            // per user after the loop.
            System.Data.DataTable dt=new DataTable();
            dt.Columns.Add("user_id",typeof(string));

            this.BN_delete.Enabled=false;
            this.BN_xg.Enabled = false;

            this.Cursor = Cursors.WaitCursor;
            this.AddMsg("正在删除,请稍候...");
            AppStart.ShowWaitMsg("正在删除,请稍候...");
            int i_num=this.table1.TableModel.Rows.Count;
            int n=0;
            // checkTosum returns the number of checked rows, so each processed row advances
            // progress by 100 divided by that count. With 4 checked rows the steps are 25, 50, 75
            // and 100.
            decimal d_feednum = 100.00m / (decimal)checkTosum();
            try
            {
                for (i_sel = 0; i_sel < i_num; i_sel++)
                {
                    Application.DoEvents();
                    // Rows are walked from last to first, so RemoveAt on one row does not shift
                    // the indexes of rows still to be visited.
                    int p_index = i_num - 1 - i_sel;
                    if (this.table1.TableModel.Rows[p_index].Cells[1].Checked)
                    {
                        // Values are read back using the cell layout built in ListFeeRecs: fs_id
                        // 28, ps_id 25, user_id 3, fee_no 6, rec_status 9, fee style 8 and
                        // fee_total 20.
                        string s_fs_id = this.table1.TableModel.Rows[p_index].Cells[28].Text;
                        string s_ps_id = this.table1.TableModel.Rows[p_index].Cells[25].Text;
                        string sYesNo = this.table1.TableModel.Rows[p_index].Cells[3].Text;
                        string s_fee_no = this.table1.TableModel.Rows[p_index].Cells[6].Text;
                        string s_start_time = this.table1.TableModel.Rows[p_index].Cells[13].Text;
                        string s_end_time = this.table1.TableModel.Rows[p_index].Cells[14].Text;
                        string s_rec_status=this.table1.TableModel.Rows[p_index].Cells[9].Text;
                        string s_wgfeestyle = this.table1.TableModel.Rows[p_index].Cells[8].Text;
                        decimal d_thisfee = decimal.Parse(this.table1.TableModel.Rows[p_index].Cells[20].Text);

                        // The counter advances before the rec_status check, so skipped rows still
                        // move the progress bar.
                        n++;
                        AppStart.ShowWaitPos((int)(d_feednum * n));

                        if (s_rec_status == "3")     //已收的记录不能删除.必须先退费
                        {
                            continue;
                        }

                        bool t_yesdel = false;
                        // For fee style "01", the path depends on whether a later record exists
                        // for the same user and fee_no (a greater fs_id, in the live or archive
                        // table). If one exists, the record is simply deleted; if not, wgrecs_del
                        // deletes it and restores the wg_pubset readings from the record before
                        // it.
                        if (s_wgfeestyle == "01")
                        {
                            bool t_yesexist = false;
                            int n_rec = 0;
                            System.Data.DataSet ds = new System.Data.DataSet();
                            // The archive table is counted only when the live table reports zero
                            // later records. A failed read of the live table leaves t_yesexist
                            // false, which leads to wgrecs_del.
                            if (AppStart.DataResp.Readdata("select count(*) from wg_feerecs where fs_id>'" + sqlquote(s_fs_id) + "' and user_id='" + sqlquote(sYesNo) + "' and fee_no='" + sqlquote(s_fee_no) + "'", ref ds) == 1)
                            {
                                n_rec = int.Parse(ds.Tables[0].Rows[0][0].ToString());
                                if (n_rec > 0)
                                {
                                    t_yesexist = true;
                                }
                                else
                                {
                                    ds.Reset();
                                    n_rec = 0;
                                    if (AppStart.DataResp.Readdata("select count(*) from wg_feerecs_his where fs_id>'" + sqlquote(s_fs_id) + "' and user_id='" + sqlquote(sYesNo) + "' and fee_no='" + sqlquote(s_fee_no) + "'", ref ds) == 1)
                                    {
                                        n_rec = int.Parse(ds.Tables[0].Rows[0][0].ToString());
                                        if (n_rec > 0)
                                        {
                                            t_yesexist = true;
                                        }
                                    }
                                }
                            }

                            if (t_yesexist)     //后面存在记录
                            {
                                // Execcommand must report exactly one affected row for the
                                // deletion to count.
                                if (AppStart.DataResp.Execcommand("delete from wg_feerecs where fs_id='" + sqlquote(s_fs_id) + "'") == 1)
                                {
                                    t_yesdel = true;
                                }
                            }
                            else
                            {
                                if (wgrecs_del(s_fs_id, s_ps_id))
                                {
                                    t_yesdel = true;
                                }
                            }
                        }
                        else
                        {
                            if (AppStart.DataResp.Execcommand("delete from wg_feerecs where fs_id='" + sqlquote(s_fs_id) + "'") == 1)
                            {
                                t_yesdel = true;
                            }
                        }

                        // Only rows whose database delete succeeded are removed from the grid and
                        // subtracted from fee_total. Failed or skipped rows stay in place and
                        // remain checked.
                        if (t_yesdel)
                        {
                            this.table1.BeginUpdate();
                            table1.TableModel.Rows.RemoveAt(p_index);
                            this.table1.EndUpdate();

                            fee_total -= d_thisfee;


                            // The filter value is passed through sqlquote, so a user_id containing
                            // a quote still forms a valid DataTable expression.
                            System.Data.DataRow[] drarr = dt.Select("user_id='" + sqlquote(sYesNo) + "'");
                            bool t_yesexist = false;
                            if (drarr != null)
                            {
                                if (drarr.Length >= 1)
                                {
                                    t_yesexist = true;
                                }
                            }

                            if (!t_yesexist)
                            {
                                System.Data.DataRow dr = dt.NewRow();
                                dr["user_id"] = sYesNo;
                                dt.Rows.Add(dr);
                                dt.AcceptChanges();
                            }
                        }
                    }
                }
            }
            catch
            {
			}
			// An exception anywhere in the loop ends it early, and users whose rows were already
			// deleted still get their messages here.
			if(dt.Rows.Count>0)
			{
                for (i_sel = 0; i_sel < dt.Rows.Count; i_sel++)
				{
					Application.DoEvents();
                    AppStart.fsApp.addmsg_swtx(dt.Rows[i_sel]["user_id"].ToString());
				}
			}

            AppStart.ShowWaitPos(100);

            this.BN_delete.Enabled = false;//防止点击导致错误

            // Row numbers are rebuilt after the removals. checkTosum then recomputes the buttons
            // from the remaining rows, re-enabling delete if any checked rows were left behind.
            commonclass.BuildRowIndex(this.table1);


            this.checkTosum();

            this.AddMsg("删除完成!");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }
        #endregion

        #region 全选
        /// <summary>
        /// Checks every row's checkbox. The wait display appears only above 1000 rows, while
        /// DoEvents keeps the window responsive at any size.
        /// </summary>
        private void BN_select_Click(object sender, System.EventArgs e)
        {
            if (this.table1.TableModel == null)
                return;
            if (table1.TableModel.Rows.Count < 1)
                return;

            this.Cursor = Cursors.WaitCursor;
            if (table1.TableModel.Rows.Count > 1000)
            {
                this.AddMsg("全选中,请稍候...");
                AppStart.ShowWait();
            }

            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
			{
                Application.DoEvents();
                table1.TableModel.Rows[i].Cells[1].Checked = true;
			}

            this.AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }
        #endregion

        #region 反选
        /// <summary>
        /// Clears every row's checkbox rather than inverting it. As with select-all, the wait
        /// display appears only above 1000 rows.
        /// </summary>
        private void BN_unselect_Click(object sender, System.EventArgs e)
        {
            if (this.table1.TableModel == null)
                return;
            if (table1.TableModel.Rows.Count < 1)
                return;

            this.Cursor = Cursors.WaitCursor;
            if (table1.TableModel.Rows.Count > 1000)
            {
                this.AddMsg("反选中,请稍候...");
                AppStart.ShowWait();
            }

            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
			{
                Application.DoEvents();
                table1.TableModel.Rows[i].Cells[1].Checked = false;
			}

            this.AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }
        #endregion

        //刷新列号
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            // Sorting reorders the rows, so the row numbers are rebuilt with the same helper that
            // runs after deletion.
            commonclass.BuildRowIndex(this.table1);
        }

        #region 单项录入
        /// <summary>
        /// When getdogstatus reports false, the number of used rooms must not exceed
        /// room_max_nodog; within that limit the entry is handed to AppStart.fsApp.FeeItemIn.
        /// </summary>
        private void BN_ins_Click(object sender, System.EventArgs e)
        {
            if (!commonclass.getdogstatus())
            {
                if (commonclass.getusedrooms() > AppStart.room_max_nodog)
                {
                    MessageBox.Show(string.Format("您的房间数超过最大许可数{0}!", AppStart.room_max_nodog), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            AppStart.fsApp.FeeItemIn();
        }
        #endregion

        /// <summary>
        /// Only the first selected row is used. BN_xg is enabled whenever a row is selected and
        /// disabled otherwise. The status line shows user_id, fee name and fee_total when cell 21
        /// is "0", and only the amount otherwise.
        /// </summary>
        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] iIndexs=table1.SelectedIndicies;	//row
            if (iIndexs == null)
            {
                this.BN_xg.Enabled = false;
                AddMsg("Ready");
                return;
            }
            if (iIndexs.Length < 1)
            {
                this.BN_xg.Enabled = false;
                AddMsg("Ready");
                return;
            }

            if (table1.TableModel.Rows[iIndexs[0]].Cells[21].Text == "0")
            {
                AddMsg(string.Format("房间编号:{0}-项目:{1}-金额:{2}", table1.TableModel.Rows[iIndexs[0]].Cells[3].Text, table1.TableModel.Rows[iIndexs[0]].Cells[7].Text, table1.TableModel.Rows[iIndexs[0]].Cells[20].Text));
            }
            else
            {
                AddMsg(string.Format("合计金额:{0}", table1.TableModel.Rows[iIndexs[0]].Cells[20].Text));
            }

            this.BN_xg.Enabled = true;
		}

        #region 按照房间分项收费项目录入(批录)
        /// <summary>
        /// Uses the same room limit as single entry, and also requires a room chosen in the
        /// navigation tree, meaning s_selected_rmid is not empty.
        /// </summary>
        private void BN_add_Click(object sender, System.EventArgs e)
        {
            if (!commonclass.getdogstatus())
            {
                if (commonclass.getusedrooms() > AppStart.room_max_nodog)
                {
                    MessageBox.Show(string.Format("您的房间数超过最大许可数{0}!", AppStart.room_max_nodog), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            if (this.s_selected_rmid == "")
            {
                MessageBox.Show("请在房间导航栏的树形目录中选择房间后再操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            AppStart.sysShowDialogBox = true;
            frmfeemxadd f = new frmfeemxadd();

            // revobj and suserid are set before loaduser and BulidFeeItemTrees run, so those calls
            // see the chosen room; the form then opens modally.
            f.revobj = "feeyslr";
            f.suserid = this.s_selected_rmid;
            f.loaduser();

            f.BulidFeeItemTrees();
            f.ShowDialog();

            this.Cursor = Cursors.Arrow;
        }
        #endregion

        #region 修改
        /// <summary>
        /// Reuses the double-click handler, which reads neither sender nor e, so the null arguments
        /// are not used.
        /// </summary>
        private void BN_xg_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.table1_DoubleClick(null, null);
            this.Cursor = Cursors.Arrow;
        }
        //修改收费记录
        private void table1_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // Users whose power_modify is 0 get no response at all.
                if (this.pagepower.power_modify == 0)
                {
                    return;
                }

                int[] iIndexs = table1.SelectedIndicies;	//row
                if (iIndexs == null)
                {
                    return;
                }
                if (iIndexs.Length < 1)
                {
                    return;
                }
                this.Cursor = Cursors.WaitCursor;

                FeeRec feeRec = new FeeRec();

                feeRec.fs_id = this.table1.TableModel.Rows[iIndexs[0]].Cells[28].Text;

                // Verified rows (cell 11 "1") cannot be edited, and only the first selected row is
                // considered.
                if (this.table1.TableModel.Rows[iIndexs[0]].Cells[11].Text == "1")
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("已审核,不能修改!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                frmysgl_xg f = new frmysgl_xg();
                string errmsg = "";
                // loadfeerec fills the edit form by fs_id and, on failure, reports its error text
                // through errmsg.
                if (!f.loadfeerec(feeRec.fs_id, ref errmsg))
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show(errmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }



                // sysShowDialogBox stays set while the modal form is open and is cleared on both
                // the OK and the cancel path.
                AppStart.sysShowDialogBox = true;
                if (f.ShowDialog() != DialogResult.OK)
                {
                    AppStart.sysShowDialogBox = false;
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                AppStart.sysShowDialogBox = false;

                // After OK, the edited values are written back into the cell positions that
                // ListFeeRecs uses: readings, quantity, ratio and amount with two decimals, price
                // with four, then dates and note. The row turns black and cell 9 is set to "1".
                table1.TableModel.Rows[iIndexs[0]].Cells[15].Text = f.feeRec.last_num.ToString("0.00");
                table1.TableModel.Rows[iIndexs[0]].Cells[16].Text = f.feeRec.this_num.ToString("0.00");
                table1.TableModel.Rows[iIndexs[0]].Cells[17].Text = f.feeRec.fee_num.ToString("0.00");
                table1.TableModel.Rows[iIndexs[0]].Cells[18].Text = f.feeRec.fee_bl.ToString("0.00");
                table1.TableModel.Rows[iIndexs[0]].Cells[19].Text = f.feeRec.fee_price.ToString("0.0000");
                table1.TableModel.Rows[iIndexs[0]].Cells[20].Text = f.feeRec.fee_total.ToString("0.00"); ;
                table1.TableModel.Rows[iIndexs[0]].Cells[13].Text = f.feeRec.start_time;
                table1.TableModel.Rows[iIndexs[0]].Cells[14].Text = f.feeRec.end_time;
                table1.TableModel.Rows[iIndexs[0]].Cells[23].Text = f.feeRec.fee_start;
                table1.TableModel.Rows[iIndexs[0]].Cells[24].Text = f.feeRec.fee_end;
                table1.TableModel.Rows[iIndexs[0]].Cells[26].Text = f.feeRec.read_date;
                table1.TableModel.Rows[iIndexs[0]].Cells[34].Text = f.feeRec.fee_note;
                table1.TableModel.Rows[iIndexs[0]].ForeColor = Color.Black;
                table1.TableModel.Rows[iIndexs[0]].Cells[9].Text = "1";

                this.table1.Focus();

                // addmsg_swtx receives the user_id from cell 3, as it does for each affected user
                // after deletion.
                AppStart.fsApp.addmsg_swtx(this.table1.TableModel.Rows[iIndexs[0]].Cells[3].Text);


                AddMsg(string.Format("用户:{0}-项目:{1}-金额:{2}", table1.TableModel.Rows[iIndexs[0]].Cells[4].Text, table1.TableModel.Rows[iIndexs[0]].Cells[7].Text, table1.TableModel.Rows[iIndexs[0]].Cells[20].Text));

                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
            }
            catch
            { }
        }
        #endregion

        #region 批量生成消息表
        /// <summary>
        /// 批量生成消息表
        /// </summary>
        private void initmsgtable()
        {
            // Replaces any previous message table with an empty one of three string columns. It
            // must run before addbatchaddmsg, which adds rows to this.dtbatchaddmsgtable.
            this.dtbatchaddmsgtable = new DataTable();
            this.dtbatchaddmsgtable.Columns.Add("rm_id", typeof(string));
            this.dtbatchaddmsgtable.Columns.Add("cust_name", typeof(string));
            this.dtbatchaddmsgtable.Columns.Add("tipmsg", typeof(string));
        }

        /// <summary>
        /// add msg
        /// </summary>
        /// <param name="srm_id"></param>
        /// <param name="scustname"></param>
        /// <param name="serrmsg"></param>
        private void addbatchaddmsg(string srm_id, string scustname, string serrmsg)
        {
            // Each call appends one row and accepts it immediately, so the table never holds
            // pending added rows.
            DataRow row = this.dtbatchaddmsgtable.NewRow();
            row["rm_id"] = srm_id;
            row["cust_name"] = scustname;
            row["tipmsg"] = serrmsg;
            this.dtbatchaddmsgtable.Rows.Add(row);
            this.dtbatchaddmsgtable.AcceptChanges();
        }
        #endregion
    }
}
