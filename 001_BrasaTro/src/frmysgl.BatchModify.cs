/*
 * Runs batch operations on the checked rows of a fee-record grid and builds a
 * community/building/room tree. Batch modify checks that the rows can be changed and reads the
 * shared fee item. It sets which fields of a modal dialog are enabled from the fee style code,
 * then writes one UPDATE on wg_feerecs per checked row, keyed by fs_id, and copies each successful
 * change back into the grid cells. Batch format and batch modify follow the same sequence: a wait
 * cursor, AppStart.sysShowDialogBox set true only while the dialog is open, AddMsg and
 * ShowWaitMsg, per-row ShowWaitPos progress, checkTosum, and HideWait. Grid columns are addressed
 * by fixed cell indexes, and text values pass through sqlEscape before being concatenated into
 * SQL.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using XPTable.Models;
using XPTable.Renderers;
namespace BrasaTro
{
	/// <summary>
	/// Office 2007配色
	/// </summary>
	public partial class frmysgl : DevComponents.DotNetBar.Office2007Form
	{
		/// <summary>
		/// Doubles every single quote so the value can sit inside a '...' literal in the
		/// concatenated SQL below, for example a'b becomes a''b. A null value becomes an empty
		/// string, so a null id is searched as ''.
		/// </summary>
		private static string sqlEscape(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		#region 处理事件

		#region "批量修改事件"
		/// <summary>
		/// Batch-modify handler. It validates every checked row before any write, opens the batch
		/// dialog configured for the first row's fee style, and after OK builds a per-row SET
		/// clause from the ticked boxes. In auto-calc mode it recomputes ratio and total. Finally
		/// it notifies each distinct user id that was collected.
		/// </summary>
		private void BN_batchxg_Click(object sender, System.EventArgs e)
		{
			// Column 1 holds the check box that marks the rows this handler works on, here and in
			// every later loop.
			if(!commonclass.IsHasSelected(table1,1))
			{
				MessageBox.Show("请先选中您要批量修改的收费记录!","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}
			// In-memory list of distinct user ids (cell 3) from the checked rows. Each id gets one
			// addmsg_swtx call after all updates are done.
			DataTable dtuser_id = new DataTable();
			dtuser_id.Columns.Add("user_id",typeof(string));

			string feestyle="",feeno="";
			string fsyhtx="",fsyljtx="";

			DataRow[] ExistRows;
			bool bexist;
			if (table1.TableModel.Rows.Count>=1)
			{
				for (int i =0;i<table1.TableModel.Rows.Count;i++)
				{
                    if (table1.TableModel.Rows[i].Cells[1].Checked)
                    {
                        // The fee style (cell 8) is taken only from the first checked row and is
                        // not compared on later rows, so the dialog layout follows that row.
                        if (feestyle == "")
                        {
                            feestyle = table1.TableModel.Rows[i].Cells[8].Text;

                            fsyhtx = table1.TableModel.Rows[i].Cells[13].Text;
                            fsyljtx = table1.TableModel.Rows[i].Cells[14].Text;
                        }
                        // All checked rows must share the fee number in cell 6; the first mismatch
                        // aborts before anything is written.
                        if (feeno == "")
                        {
                            feeno = table1.TableModel.Rows[i].Cells[6].Text;
                        }
                        else
                        {
                            if (table1.TableModel.Rows[i].Cells[6].Text != feeno)
                            {
                                MessageBox.Show("所选收费项目不一致,请重新选择!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                return;
                            }
                        }
                        // Cell 11 equal to "1" marks an audited record; any audited row in the
                        // selection cancels the whole batch.
                        if (table1.TableModel.Rows[i].Cells[11].Text == "1")
                        {
                            MessageBox.Show("所选记录的已审核,不能修改!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                            return;
                        }

                        // The filter matches the escaped id against rows already collected; any
                        // match means a duplicate, so the id is added only once.
                        ExistRows = dtuser_id.Select("user_id='" + sqlEscape(table1.TableModel.Rows[i].Cells[3].Text) + "'");
                        bexist = false;
                        if (ExistRows != null)
                        {
                            if (ExistRows.Length >= 1)
                            {
                                bexist = true;
                            }
                        }

                        if (bexist == false)
                        {
                            DataRow newdr = dtuser_id.NewRow();
                            newdr["user_id"] = table1.TableModel.Rows[i].Cells[3].Text;
                            dtuser_id.Rows.Add(newdr);
                            dtuser_id.AcceptChanges();
                        }
                    }
				}
			}

			bool ispjsf=false;
			DataSet dslxx = new DataSet();
			int retint;
			
			// Loads the shared fee item for the common fee number. Any return other than 1 shows
			// an error and stops.
			retint = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_no='"+sqlEscape(feeno)+"'",ref dslxx);
			if (retint==1)
			{
				// The periodic literal in fee_sffs sets ispjsf. That flag makes the update loop
				// re-read cycle, unit, formula and decimal setting per room from wg_feermmx.
				if(dslxx.Tables[0].Rows[0]["fee_sffs"].ToString()=="周期性")
				{
					ispjsf = true;
				}
			}
			else
			{
				MessageBox.Show("基础收费项目不存在!","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}
			#region 读取基础收费信息
			// These base values serve as defaults for every row; when ispjsf is set they are
			// replaced per row inside the loop.
			int feecycle = Basicfs.getint(dslxx.Tables[0].Rows[0]["fee_zq"].ToString());
			string feecycleunit = dslxx.Tables[0].Rows[0]["fee_zqdw"].ToString();
            string feecalgs = dslxx.Tables[0].Rows[0]["fee_calgs"].ToString();
            string feeDotSize = dslxx.Tables[0].Rows[0]["FEE_DOTSIZE"].ToString();
            #endregion

            this.Cursor = Cursors.WaitCursor;
		    // is_initcontrol is true while the controls are configured below and is set back to
		    // false just before the dialog is shown.
		    frmysgl_batchxg sysfrmysgl_batchxg = new frmysgl_batchxg();
     
		    sysfrmysgl_batchxg.is_initcontrol = true;
            // Style "01" allows only start and end dates. Styles "02" and "03" add price and
            // ratio. Styles "04" and "05" enable every field. Any other code shows an error and
            // returns without opening the dialog.
            if (feestyle == "02")
            {
                sysfrmysgl_batchxg.cbx_starttime.Enabled = true;
                sysfrmysgl_batchxg.cbx_endtime.Enabled = true;
                sysfrmysgl_batchxg.cbx_feeprice.Enabled = true;
                sysfrmysgl_batchxg.cbx_feebl.Enabled = true;
                sysfrmysgl_batchxg.cbx_feenum.Enabled = false;
                sysfrmysgl_batchxg.cbx_feetotal.Enabled = false;
                sysfrmysgl_batchxg.t_starttime.Enabled = true;
                sysfrmysgl_batchxg.t_endtime.Enabled = true;
                sysfrmysgl_batchxg.t_feeprice.Enabled = true;
                sysfrmysgl_batchxg.t_feebl.Enabled = true;
                sysfrmysgl_batchxg.t_feenum.Enabled = false;
                sysfrmysgl_batchxg.t_feetotal.Enabled = false;
            }
            else if (feestyle == "01")
            {
                sysfrmysgl_batchxg.cbx_starttime.Enabled = true;
                sysfrmysgl_batchxg.cbx_endtime.Enabled = true;
                sysfrmysgl_batchxg.cbx_feeprice.Enabled = false;
                sysfrmysgl_batchxg.cbx_feebl.Enabled = false;
                sysfrmysgl_batchxg.cbx_feenum.Enabled = false;
                sysfrmysgl_batchxg.cbx_feetotal.Enabled = false;
                sysfrmysgl_batchxg.t_starttime.Enabled = true;
                sysfrmysgl_batchxg.t_endtime.Enabled = true;
                sysfrmysgl_batchxg.t_feeprice.Enabled = false;
                sysfrmysgl_batchxg.t_feebl.Enabled = false;
                sysfrmysgl_batchxg.t_feenum.Enabled = false;
                sysfrmysgl_batchxg.t_feetotal.Enabled = false;
            }
            else if (feestyle == "03")
            {
                sysfrmysgl_batchxg.cbx_starttime.Enabled = true;
                sysfrmysgl_batchxg.cbx_endtime.Enabled = true;
                sysfrmysgl_batchxg.cbx_feeprice.Enabled = true;
                sysfrmysgl_batchxg.cbx_feebl.Enabled = true;
                sysfrmysgl_batchxg.cbx_feenum.Enabled = false;
                sysfrmysgl_batchxg.cbx_feetotal.Enabled = false;
                sysfrmysgl_batchxg.t_starttime.Enabled = true;
                sysfrmysgl_batchxg.t_endtime.Enabled = true;
                sysfrmysgl_batchxg.t_feeprice.Enabled = true;
                sysfrmysgl_batchxg.t_feebl.Enabled = true;
                sysfrmysgl_batchxg.t_feenum.Enabled = false;
                sysfrmysgl_batchxg.t_feetotal.Enabled = false;
            }
            else if (feestyle == "04")
            {
                sysfrmysgl_batchxg.cbx_starttime.Enabled = true;
                sysfrmysgl_batchxg.cbx_endtime.Enabled = true;
                sysfrmysgl_batchxg.cbx_feeprice.Enabled = true;
                sysfrmysgl_batchxg.cbx_feebl.Enabled = true;
                sysfrmysgl_batchxg.cbx_feenum.Enabled = true;
                sysfrmysgl_batchxg.cbx_feetotal.Enabled = true;
                sysfrmysgl_batchxg.t_starttime.Enabled = true;
                sysfrmysgl_batchxg.t_endtime.Enabled = true;
                sysfrmysgl_batchxg.t_feeprice.Enabled = true;
                sysfrmysgl_batchxg.t_feebl.Enabled = true;
                sysfrmysgl_batchxg.t_feenum.Enabled = true;
                sysfrmysgl_batchxg.t_feetotal.Enabled = true;
            }
            else if (feestyle == "05")
            {
                sysfrmysgl_batchxg.cbx_starttime.Enabled = true;
                sysfrmysgl_batchxg.cbx_endtime.Enabled = true;
                sysfrmysgl_batchxg.cbx_feeprice.Enabled = true;
                sysfrmysgl_batchxg.cbx_feebl.Enabled = true;
                sysfrmysgl_batchxg.cbx_feenum.Enabled = true;
                sysfrmysgl_batchxg.cbx_feetotal.Enabled = true;
                sysfrmysgl_batchxg.t_starttime.Enabled = true;
                sysfrmysgl_batchxg.t_endtime.Enabled = true;
                sysfrmysgl_batchxg.t_feeprice.Enabled = true;
                sysfrmysgl_batchxg.t_feebl.Enabled = true;
                sysfrmysgl_batchxg.t_feenum.Enabled = true;
                sysfrmysgl_batchxg.t_feetotal.Enabled = true;
            }
            else
            {
                MessageBox.Show("系统不支持当前计费方式!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // Presets the auto-calc radio buttons from a stored per-user key. The local default is
            // "0"; "0" selects No, and any other value selects Yes.
            string _isautocalc = "0";
            AppStart.get_user_key(AppStart.sLoginId,"frmysgl_batchxg_isautocalc",ref _isautocalc);
            if (_isautocalc == "0")
            {
                sysfrmysgl_batchxg.rb_yes.Checked = false;
                sysfrmysgl_batchxg.rb_no.Checked = true;
            }
            else
            {
                sysfrmysgl_batchxg.rb_yes.Checked = true;
                sysfrmysgl_batchxg.rb_no.Checked = false;
            }
            // fee_style and set_status are applied after the enabled flags are set, and before
            // is_initcontrol is cleared.
            sysfrmysgl_batchxg.fee_style = feestyle;
            sysfrmysgl_batchxg.set_status();
            sysfrmysgl_batchxg.is_initcontrol = false;
			AppStart.sysShowDialogBox=true;
			// Cancelling restores the dialog flag and the cursor and leaves the grid and database
			// untouched.
			if(sysfrmysgl_batchxg.ShowDialog()!=DialogResult.OK)
			{
				AppStart.sysShowDialogBox=false;
				this.Cursor = Cursors.Arrow;
				return;
			}
			AppStart.sysShowDialogBox=false;
			this.Cursor = Cursors.WaitCursor;
			// Pre-check when exactly one date is changed. A new start is compared with the row's
			// current end (cell 14), and a new end with its current start (cell 13). When both
			// dates are ticked, no cross-check happens here. The first failing row aborts the
			// whole batch before any update.
			if (sysfrmysgl_batchxg.cbx_starttime.Checked || sysfrmysgl_batchxg.cbx_endtime.Checked)
			{
				for (int i =0;i<table1.TableModel.Rows.Count;i++)
				{
					Application.DoEvents();
					if (table1.TableModel.Rows[i].Cells[1].Checked)
					{
						if (sysfrmysgl_batchxg.cbx_starttime.Checked)
						{
							DateTime dt_bxctime = Basicfs.getdatetime(sysfrmysgl_batchxg.t_starttime.Text.Trim());
							if (!sysfrmysgl_batchxg.cbx_endtime.Checked)
							{
								string sbegper;
								sbegper = sysfrmysgl_batchxg.t_starttime.Text.Trim();
								if (sbegper!="")
								{
									if (dt_bxctime > Basicfs.getdatetime(table1.TableModel.Rows[i].Cells[14].Text))
									{
                                        this.Cursor = Cursors.Arrow;
										MessageBox.Show("房间编号:" + table1.TableModel.Rows[i].Cells[3].Text +"起始日期大于截止日期,请检查!","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
										return;
									}
								}
							}
						}
						if (sysfrmysgl_batchxg.cbx_endtime.Checked)
						{
							string sbegper;
							sbegper = sysfrmysgl_batchxg.t_endtime.Text.Trim();
							if (sbegper!="")
							{
								DateTime dt_bxcetime = Basicfs.getdatetime(sysfrmysgl_batchxg.t_endtime.Text.Trim());
								if (!sysfrmysgl_batchxg.cbx_starttime.Checked)
								{
									if (dt_bxcetime < Basicfs.getdatetime(table1.TableModel.Rows[i].Cells[13].Text))
									{
                                        this.Cursor = Cursors.Arrow;
										MessageBox.Show("房间编号:" + table1.TableModel.Rows[i].Cells[3].Text +"起始日期大于截止日期,请检查!","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
										return;
									}
								}
							}
						}
					}
				}
			}
			AddMsg("正在修改,请稍候...");
			AppStart.ShowWaitMsg("正在修改,请稍候...");
			int ipActCount = table1.TableModel.Rows.Count;
			int iPosIndex = 0;   
			// Progress step per processed row is 100 divided by checkTosum's return; for example,
			// a return of 4 gives steps of 25.
			decimal PosDecimal=100.00m;  
			PosDecimal = PosDecimal/(decimal)checkTosum();  

            // Each value stays empty unless its box is ticked. A ticked box with blank text also
            // yields an empty string.
            string s_starttime = "";
            string s_endtime = "";
            string s_fee_bl = "";
            string s_fee_price = "";
            string s_fee_endtime = "";
            string s_fee_num = "";
            string s_fee_total = "";
            if (sysfrmysgl_batchxg.cbx_starttime.Checked) s_starttime = sysfrmysgl_batchxg.t_starttime.Text.Trim();
            if (sysfrmysgl_batchxg.cbx_endtime.Checked) s_endtime = sysfrmysgl_batchxg.t_endtime.Text.Trim();
            if (sysfrmysgl_batchxg.cbx_feebl.Checked) s_fee_bl = sysfrmysgl_batchxg.t_feebl.Text.Trim();
            if (sysfrmysgl_batchxg.cbx_feeprice.Checked) s_fee_price = sysfrmysgl_batchxg.t_feeprice.Text.Trim();
            if (sysfrmysgl_batchxg.cbx_feeendtime.Checked) s_fee_endtime = sysfrmysgl_batchxg.t_feeendtime.Text.Trim();
            if (sysfrmysgl_batchxg.cbx_feenum.Checked) s_fee_num = sysfrmysgl_batchxg.t_feenum.Text.Trim();
            if (sysfrmysgl_batchxg.cbx_feetotal.Checked) s_fee_total = sysfrmysgl_batchxg.t_feetotal.Text.Trim(); 

			for (int i =0;i<table1.TableModel.Rows.Count;i++)
			{
				Application.DoEvents();
				if (table1.TableModel.Rows[i].Cells[1].Checked)
				{
				    #region "处理"
                    #region 判断收费项目
					// Periodic item: settings come from the room's own wg_feermmx row for this fee
					// number. Without exactly one such row, the record is skipped.
					if (ispjsf==true)
					{
						DataSet dsjfxm = new DataSet();
						retint = AppStart.DataResp.Readdata("select * from wg_feermmx where user_id='"+sqlEscape(table1.TableModel.Rows[i].Cells[3].Text)+"' and fee_no = '"+sqlEscape(feeno)+"'",ref dsjfxm);
						if (retint==1)
						{
							feecycle = Basicfs.getint(dsjfxm.Tables[0].Rows[0]["fee_zq"].ToString());
							feecycleunit = dsjfxm.Tables[0].Rows[0]["fee_zqdw"].ToString();
                            feecalgs = dsjfxm.Tables[0].Rows[0]["fee_calgs"].ToString();
                            feeDotSize = dsjfxm.Tables[0].Rows[0]["FEE_DOTSIZE"].ToString();
						}
						else
						{
							continue;
						}
						// Only the month and day literals are handled as cycle units. Skipped rows
						// get no UPDATE, stay checked and do not advance the progress bar.
						if (feecycleunit != "月" && feecycleunit!="日")
						{
							continue;
						}
					}
                    // Style "05" needs a calculation formula (from the item or the room override);
                    // without one the row is skipped.
                    if (feestyle == "05" && feecalgs == "")
                    {
                        continue;
                    }
					#endregion
					
					#region 获取字段
                    string fs_id = table1.TableModel.Rows[i].Cells[28].Text;
                    decimal fee_num = Basicfs.getdecimal(table1.TableModel.Rows[i].Cells[31].Text);
                    decimal fee_base = Basicfs.getdecimal(table1.TableModel.Rows[i].Cells[32].Text);
                    int feeLocation = get_floor_id(table1.TableModel.Rows[i].Cells[33].Text);
                    string fee_start = table1.TableModel.Rows[i].Cells[13].Text;
                    string fee_end = table1.TableModel.Rows[i].Cells[14].Text;

                    // Current quantity, ratio, price and total from cells 17 to 20. Ticked dialog
                    // fields overwrite these locals so the recalculation and the grid refresh use
                    // the new values.
                    decimal _fee_num = Basicfs.getdecimal(table1.TableModel.Rows[i].Cells[17].Text);
                    decimal _fee_bl = Basicfs.getdecimal(table1.TableModel.Rows[i].Cells[18].Text);
                    decimal _fee_price = Basicfs.getdecimal(table1.TableModel.Rows[i].Cells[19].Text);
                    decimal _fee_total = Basicfs.getdecimal(table1.TableModel.Rows[i].Cells[20].Text);
                    #endregion

	                // The SET list is built clause by clause, and the empty check decides whether
	                // a comma is needed. For example, ticking end time and price gives
	                // "end_time='x',fee_price=12.5".
	                string sqltext = "update wg_feerecs set ";
					string sqlfeeset="";
					if (sysfrmysgl_batchxg.cbx_feeendtime.Checked)
					{
                        if (sqlfeeset == "")
						{
							sqlfeeset+="fee_end='"+sqlEscape(s_fee_endtime)+"'";
						}
						else
						{
							sqlfeeset+=",fee_end='"+sqlEscape(s_fee_endtime)+"'";
						}
					}
					if (sysfrmysgl_batchxg.cbx_starttime.Checked)
					{
						if (sqlfeeset == "")
						{
							sqlfeeset+="start_time='"+sqlEscape(s_starttime)+"'";
						}
						else
						{
							sqlfeeset+=",start_time='"+sqlEscape(s_starttime)+"'";
						}
                        // The new start replaces the row's start so the period calculation below
                        // uses it.
                        fee_start = s_starttime;
					}

					if (sysfrmysgl_batchxg.cbx_endtime.Checked)
					{
                        if (sqlfeeset == "")
                        {
                            sqlfeeset += "end_time='" + sqlEscape(s_endtime) + "'";
                        }
                        else
                        {
                            sqlfeeset += ",end_time='" + sqlEscape(s_endtime) + "'";
                        }
                        fee_end = s_endtime;
					}

					if (sysfrmysgl_batchxg.cbx_feeprice.Checked)
					{
                        if (sqlfeeset == "")
                        {
                            // Numeric fields are parsed with getdecimal and written unquoted.
                            sqlfeeset += "fee_price=" + Basicfs.getdecimal(s_fee_price);
                        }
                        else
                        {
                            sqlfeeset += ",fee_price=" + Basicfs.getdecimal(s_fee_price);
                        }
                        _fee_price = Basicfs.getdecimal(s_fee_price);
					}

					if (sysfrmysgl_batchxg.cbx_feenum.Checked)
					{
						if (sqlfeeset == "")
						{
							sqlfeeset+="fee_num="+Basicfs.getdecimal(s_fee_num);
						}
						else
						{
							sqlfeeset+=",fee_num="+Basicfs.getdecimal(s_fee_num);
						}
						_fee_num = Basicfs.getdecimal(s_fee_num);
					}


					// The recalculation block runs only if a value box is ticked; ticking only the
					// fee end time skips it. Style "01" enters the block but matches neither
					// branch, so only its date clauses are written.
					if (sysfrmysgl_batchxg.cbx_starttime.Checked  || sysfrmysgl_batchxg.cbx_endtime.Checked || sysfrmysgl_batchxg.cbx_feeprice.Checked || sysfrmysgl_batchxg.cbx_feetotal.Checked || sysfrmysgl_batchxg.cbx_feebl.Checked || sysfrmysgl_batchxg.cbx_feenum.Checked)
					{
						#region 计算周期性收费水量 金额 系数
                        if (feestyle == "02" || feestyle == "03" || feestyle == "04")
                        {
                            // Manual mode: the typed ratio and total are written as entered, and
                            // the total is not derived from them.
                            if (sysfrmysgl_batchxg.is_autocalc == false)
                            {
                                if (sysfrmysgl_batchxg.cbx_feebl.Checked)
                                {
                                    if (sqlfeeset == "")
                                    {
                                        sqlfeeset += "fee_bl=" + Basicfs.getdecimal(s_fee_bl);
                                    }
                                    else
                                    {
                                        sqlfeeset += ",fee_bl=" + Basicfs.getdecimal(s_fee_bl);
                                    }
                                    _fee_bl = Basicfs.getdecimal(s_fee_bl);
                                }

                                if (sysfrmysgl_batchxg.cbx_feetotal.Checked)
                                {
                                    if (sqlfeeset == "")
                                    {
                                        sqlfeeset += "fee_total=" + Basicfs.getdecimal(s_fee_total);
                                    }
                                    else
                                    {
                                        sqlfeeset += ",fee_total=" + Basicfs.getdecimal(s_fee_total);
                                    }
                                    _fee_total = Basicfs.getdecimal(s_fee_total);
                                }
                            }
                            else
                            {
                                // Auto mode: ratio is the number of periods divided by the cycle.
                                // Each bound comes from the dialog when its box is ticked;
                                // otherwise the row's existing start or end is used.
                                decimal _endb = 0.00M; decimal _fee_total_t = 0.00M;
                                if (sysfrmysgl_batchxg.cbx_starttime.Checked == true)
                                {
                                    if (sysfrmysgl_batchxg.cbx_endtime.Checked == true)
                                    {
                                        // With the month literal, getmonthnums counts months.
                                        // Otherwise the day count is inclusive: the same day gives
                                        // 1, and the 1st to the 10th gives 9 + 1 = 10.
                                        if (feecycleunit == "月")
                                        {
                                            _endb = Basicfs.getmonthnums(Basicfs.getdatetime(s_starttime), Basicfs.getdatetime(s_endtime));
                                        }
                                        else
                                        {
                                            TimeSpan ts = Basicfs.getdatetime(s_endtime) - Basicfs.getdatetime(s_starttime);
                                            _endb = Convert.ToDecimal((double)ts.TotalDays) + 1;
                                        }
                                    }
                                    else
                                    {
                                        if (feecycleunit == "月")
                                        {
                                            _endb = Basicfs.getmonthnums(Basicfs.getdatetime(s_starttime), Basicfs.getdatetime(fee_end));
                                        }
                                        else
                                        {
                                            TimeSpan ts = Basicfs.getdatetime(fee_end) - Basicfs.getdatetime(s_starttime);
                                            _endb = Convert.ToDecimal((double)ts.TotalDays) + 1;
                                        }
                                    }
                                }
                                else
                                {
                                    if (sysfrmysgl_batchxg.cbx_endtime.Checked == true)
                                    {
                                        if (feecycleunit == "月")
                                        {
                                            _endb = Basicfs.getmonthnums(Basicfs.getdatetime(fee_start), Basicfs.getdatetime(s_endtime));
                                        }
                                        else
                                        {
                                            TimeSpan ts = Basicfs.getdatetime(s_endtime) - Basicfs.getdatetime(fee_start);
                                            _endb = Convert.ToDecimal((double)ts.TotalDays) + 1;
                                        }
                                    }
                                    else
                                    {
                                        if (feecycleunit == "月")
                                        {
                                            _endb = Basicfs.getmonthnums(Basicfs.getdatetime(fee_start), Basicfs.getdatetime(fee_end));
                                        }
                                        else
                                        {
                                            TimeSpan ts = Basicfs.getdatetime(fee_end) - Basicfs.getdatetime(fee_start);
                                            _endb = Convert.ToDecimal((double)ts.TotalDays) + 1;
                                        }
                                    }

                                }
                                // A zero cycle makes the division throw; the exception is
                                // swallowed and _endb keeps the undivided period count.
                                try
                                {
                                    _endb = _endb / Convert.ToDecimal(feecycle);
                                }
                                catch { }
                                // A typed ratio overrides the computed one, so only the total is
                                // recalculated from it.
                                if (sysfrmysgl_batchxg.cbx_feebl.Checked == true && sysfrmysgl_batchxg.t_feebl.Text != "")
                                {
                                    _endb = Basicfs.getdecimal(sysfrmysgl_batchxg.t_feebl.Text);
                                }

                                if (sqlfeeset == "")
                                {
                                    sqlfeeset += "fee_bl=" + _endb;
                                }
                                else
                                {
                                    sqlfeeset += ",fee_bl=" + _endb;
                                }
    
                                // Total = ratio × quantity × price, rounded to 2 places away from
                                // zero, then adjusted by getFeeTranlate with the item's decimal
                                // setting. For example, 10 days over cycle 5 gives ratio 2; with
                                // quantity 1 and price 1.2525 that is 2.505, which becomes 2.51
                                // before the adjustment.
                                if (sysfrmysgl_batchxg.cbx_feeprice.Checked == true)
                                {
                                    _fee_total_t = decimal.Round(_endb * _fee_num * Basicfs.getdecimal(s_fee_price),2,MidpointRounding.AwayFromZero); 
                                }
                                else
                                {
                                    _fee_total_t = decimal.Round(_endb * _fee_num * _fee_price,2,MidpointRounding.AwayFromZero); 
                                }
                                _fee_total_t = commonclass.getFeeTranlate(feeDotSize, _fee_total_t);
                                if (sqlfeeset == "")
                                {
                                    sqlfeeset += "fee_total=" + _fee_total_t;
                                }
                                else
                                {
                                    sqlfeeset += ",fee_total=" + _fee_total_t;
                                }
                                _fee_bl = _endb;
                                _fee_total = _fee_total_t;
                            }
                        }
                            #endregion
                        else if (feestyle == "05")
                        {
                            if (sysfrmysgl_batchxg.cbx_feebl.Checked)
                            {
                                if (sqlfeeset == "")
                                {
                                    sqlfeeset += "fee_bl=" + Basicfs.getdecimal(s_fee_bl);
                                }
                                else
                                {
                                    sqlfeeset += ",fee_bl=" + Basicfs.getdecimal(s_fee_bl);
                                }
                                _fee_bl = Basicfs.getdecimal(s_fee_bl);
                            }

                            if (sysfrmysgl_batchxg.is_autocalc == true)
                            {
                                decimal _fee_total_t = 0.00M;
                                if (sysfrmysgl_batchxg.cbx_feeprice.Checked == true)
                                {
                                    if (sysfrmysgl_batchxg.cbx_feebl.Checked == true)
                                    {
                                        _fee_total_t = Basicfs.getdecimal(s_fee_price) * Basicfs.getdecimal(s_fee_bl);
                                    }
                                    else
                                    {
                                        _fee_total_t = Basicfs.getdecimal(s_fee_price) * _fee_bl;
                                    }
                                }
                                else
                                {
                                    if (sysfrmysgl_batchxg.cbx_feebl.Checked == true)
                                    {
                                        _fee_total_t = _fee_price * Basicfs.getdecimal(s_fee_bl);
                                    }
                                    else
                                    {
                                        _fee_total_t = _fee_price * _fee_bl;
                                    }
                                }
                                _fee_total_t = commonclass.getFeeTranlate(feeDotSize, _fee_total_t);
                                if (sqlfeeset == "")
                                {
                                    sqlfeeset += "fee_total=" + _fee_total_t;
                                }
                                else
                                {
                                    sqlfeeset += ",fee_total=" + _fee_total_t;
                                }
                                _fee_total = _fee_total_t;
                            }
                        }
					}
				    #region 修改数据
					// One UPDATE per checked row, matched by the record id from cell 28.
					string sqlwhere = String.Format(" where fs_id='{0}'",sqlEscape(fs_id));

					int retstatus = AppStart.DataResp.Execcommand(sqltext + sqlfeeset + sqlwhere);
					// On a result of 1, the grid cells are refreshed and the row is unchecked;
					// cell 24 changes only if the fee end time was ticked. Any other result
					// colours the row red and leaves it checked for another attempt.
					if (retstatus == 1)
					{
                        table1.TableModel.Rows[i].Cells[13].Text = fee_start;
                        table1.TableModel.Rows[i].Cells[14].Text = fee_end;
                        table1.TableModel.Rows[i].Cells[17].Text = _fee_num.ToString();
                        table1.TableModel.Rows[i].Cells[18].Text = _fee_bl.ToString();
                        table1.TableModel.Rows[i].Cells[19].Text = _fee_price.ToString();
                        table1.TableModel.Rows[i].Cells[20].Text = _fee_total.ToString();

                        if (sysfrmysgl_batchxg.cbx_feeendtime.Checked)
                        {
                            table1.TableModel.Rows[i].Cells[24].Text = s_fee_endtime;
                        }
						table1.TableModel.Rows[i].Cells[1].Checked=false;
					}
					else
					{
						table1.TableModel.Rows[i].ForeColor=Color.Red;
					}
					#endregion
                    #endregion
					// Only rows that reach an UPDATE advance the bar, so skipped rows can leave it
					// short until it is forced to 100 below.
					iPosIndex++;
					AppStart.ShowWaitPos((int)(PosDecimal*iPosIndex));
				}
			}
            // Each distinct collected user id is notified, including rows that were skipped or
            // whose update failed.
            if (dtuser_id.Rows.Count > 0)
            {
                for (int i = 0; i < dtuser_id.Rows.Count; i++)
                {
                    Application.DoEvents();
                    AppStart.fsApp.addmsg_swtx(dtuser_id.Rows[i]["user_id"].ToString());
                }
            }
			AppStart.ShowWaitPos(100);
		    // checkTosum is called again after the grid has changed; its return value is not used
		    // here.
		    checkTosum();
            AddMsg("修改完成!");
			AppStart.HideWait();
			this.Cursor = Cursors.Arrow; 
		}

		#endregion

		#region "批量格式化事件"
		/// <summary>
		/// Batch-format handler. After rejecting audited selections and getting OK from the format
		/// dialog, it rewrites each checked row's total through getFeeTranlate using the dialog's
		/// format code.
		/// </summary>
		private void BN_batchformat_Click(object sender, System.EventArgs e)
		{
			if(!commonclass.IsHasSelected(table1,1))
			{
				MessageBox.Show("请先选中您要批量格式化的应收记录!","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}
			if (table1.TableModel.Rows.Count>=1)
			{
				for (int i =0;i<table1.TableModel.Rows.Count;i++)
				{
					if (table1.TableModel.Rows[i].Cells[1].Checked)
					{
						// Same audit rule as batch modify: one audited checked row blocks the
						// whole batch.
						if (table1.TableModel.Rows[i].Cells[11].Text == "1")
						{
							MessageBox.Show("所选记录的已审核,不能格式化!","提示",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
							return;
						}
					}
				}
			}
			this.Cursor = Cursors.WaitCursor;
			frmfeetotalformat sysfrmfeetotalformat = new frmfeetotalformat();
			AppStart.sysShowDialogBox=true;
			if(sysfrmfeetotalformat.ShowDialog()!=DialogResult.OK)
			{
				AppStart.sysShowDialogBox=false;
				this.Cursor = Cursors.Arrow;
				return;
			}	
			AppStart.sysShowDialogBox=false;
			this.Cursor = Cursors.WaitCursor;
			AddMsg("正在修改,请稍候...");
			AppStart.ShowWaitMsg("正在修改,请稍候...");
			int ipActCount = table1.TableModel.Rows.Count;
			int iPosIndex = 0;   
			decimal PosDecimal=100.00m;  
			PosDecimal = PosDecimal/(decimal)checkTosum();  
			for (int i =0;i<table1.TableModel.Rows.Count;i++)
			{
				if (table1.TableModel.Rows[i].Cells[1].Checked)
				{
					string fs_id = table1.TableModel.Rows[i].Cells[28].Text;
					decimal fee_total = Basicfs.getdecimal(table1.TableModel.Rows[i].Cells[20].Text);

					// The current total from cell 20 is reformatted with the code typed in the
					// dialog, not with the fee item's own decimal setting.
					decimal _fee_total = commonclass.getFeeTranlate(sysfrmfeetotalformat.t_sysFeeTranlate.Text,fee_total);
				   
					string sqltext = "update wg_feerecs set ";
					string sqlfeeset="";
				    sqlfeeset += "fee_total=" + _fee_total;

					// The extra rec_status condition keeps records with status '3' out of this
					// UPDATE.
					string sqlwhere = String.Format(" where fs_id='{0}' and rec_status<>'3'",sqlEscape(fs_id));

					int retstatus = AppStart.DataResp.Execcommand(sqltext + sqlfeeset +sqlwhere);
					if (retstatus == 1)
					{
                        // The grid shows two decimals after a successful write; for example, 12.5
                        // is shown as "12.50".
                        table1.TableModel.Rows[i].Cells[20].Text = _fee_total.ToString("0.00");
						table1.TableModel.Rows[i].Cells[1].Checked=false;

					}
					else
					{
						table1.TableModel.Rows[i].ForeColor=Color.Red;
					}
					iPosIndex++;
					AppStart.ShowWaitPos((int)(PosDecimal*iPosIndex));
				}
			}
			AppStart.ShowWaitPos(100);
			checkTosum();
            AddMsg("格式化完成!");
			AppStart.HideWait();
			this.Cursor = Cursors.Arrow; 
		}

		#endregion

		#region "帮助"
		/// <summary>
		/// Opens the online help page in the default handler unless AppStart.is_oem is set. Any
		/// exception from Process.Start is swallowed, so a failure shows nothing.
		/// </summary>
		private void BN_help_Click(object sender, System.EventArgs e)
		{
			if (AppStart.is_oem)
			{
				return;
			}
			try
			{
				Process.Start("http://www.help-site.example/help/fee_manual/thread-83-1-1.aspx");
			}
			catch
			{
			}
		}

		#endregion

		#endregion

        #region 楼宇房间树
        /// <summary>
        /// Rebuilds tree_room as two levels, communities from wg_city and their buildings from
        /// wg_building. A placeholder node appears when there are no communities or none with
        /// buildings.
        /// </summary>
        private void loadtree_rmfee_default()
        {
            tree_room.Nodes.Clear();

            DataSet dscity = new DataSet();
            string mysql = "";
            // access_valid_cities is inserted into IN(...) without quoting or escaping, so it must
            // already be a valid SQL list.
            mysql = String.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int ret = AppStart.DataResp.Readdata(mysql, ref dscity);

            if (ret < 1)
            {
                TreeNode _node = new TreeNode();
                _node.Text = "无小区信息";
                _node.ImageIndex = 0;
                tree_room.Nodes.Add(_node);
            }
            else
            {
                // The Readdata return value is used as the row count for this loop.
                for (int i = 0; i < ret; i++)
                {
                    string sCity_id = dscity.Tables[0].Rows[i]["city_id"].ToString();
                    DataSet dswb = new DataSet();
                    int retwb = AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlEscape(sCity_id) + "'", ref dswb);
                    // Communities without buildings get no node. If every community is skipped,
                    // the second placeholder below is added.
                    if (retwb < 1)
                    {
                        continue;
                    }
                    TreeNode _nodecity = new TreeNode();
                    _nodecity.Text = dscity.Tables[0].Rows[i]["city_name"].ToString();
                    _nodecity.ImageIndex = 0;
                    tree_room.Nodes.Add(_nodecity);

                    for (int j = 0; j < dswb.Tables[0].Rows.Count; j++)
                    {
                        TreeNode _nodewb = new TreeNode();
                        _nodewb.Text = dswb.Tables[0].Rows[j]["wb_name"].ToString();
                        _nodewb.ImageIndex = 1;

                        _nodecity.Nodes.Add(_nodewb);
                    }
                }
                if (tree_room.Nodes.Count == 0)
                {
                    TreeNode _node = new TreeNode();
                    _node.Text = "无楼宇信息";
                    _node.ImageIndex = 0;
                    tree_room.Nodes.Add(_node);
                }
                else
                {
                    // Only the first community node is expanded.
                    tree_room.Nodes[0].ExpandAll();
                }
            }
        }

        /// <summary>
        /// Looks up a community id by its display name and returns the first row's id when several
        /// share the name; it returns an empty string when none matches.
        /// </summary>
        private string getcity_id(string scity_name)
        {
            DataSet dscity = new DataSet();
            int ret;

            ret = AppStart.DataResp.Readdata("select * from wg_city where city_name='" + sqlEscape(scity_name) + "'", ref dscity);
            if (ret > 0)
            {
                return dscity.Tables[0].Rows[0]["city_id"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Same lookup for a building name within one community: the first matching wb_id, or an
        /// empty string.
        /// </summary>
        private string getcitybuild_id(string scity_id, string sbuild_name)
        {
            DataSet dswb = new DataSet();
            int retwb;

            retwb = AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlEscape(scity_id) + "' and wb_name='" + sqlEscape(sbuild_name) + "'", ref dswb);
            if (retwb > 0)
            {
                return dswb.Tables[0].Rows[0]["wb_id"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Adds one child node per room of the given community and building, in user_listid order.
        /// Nothing is added when the query returns no rows.
        /// </summary>
        private void loadtreeroom_rooms(TreeNode trnode,string scity_id,string swb_id)
        {
            DataSet ds = new DataSet();
            int ret = AppStart.DataResp.Readdata("select * from wg_userinit where city_id='" + sqlEscape(scity_id) + "' and build_id='" + sqlEscape(swb_id) + "' order by user_listid", ref ds);
            if (ret < 1) return;
            for (int i = 0; i < ret; i++)
            {
                TreeNode _noderm = new TreeNode();
                
                string _RMSRVID = ds.Tables[0].Rows[i]["RM_SRVID"].ToString();
                // RM_SRVID "1" or "2" gives id|name|address. Other values give id||address, which
                // keeps the name slot empty, so splitting on '|' puts the id at index 0 and the
                // address at index 2 in both forms. Without an address, only the id (and the name
                // for "1"/"2") is shown.
                if (_RMSRVID == "0")
                {
                    _noderm.Text = ds.Tables[0].Rows[i]["user_id"].ToString();
                    if (ds.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        _noderm.Text = ds.Tables[0].Rows[i]["user_id"].ToString() + "||" + ds.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                else if (_RMSRVID == "1" || _RMSRVID == "2")
                {
                    _noderm.Text = ds.Tables[0].Rows[i]["user_id"].ToString() + "|" + ds.Tables[0].Rows[i]["user_name"].ToString();
                    if (ds.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        _noderm.Text += "|" + ds.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                else
                {
                    _noderm.Text = ds.Tables[0].Rows[i]["user_id"].ToString();
                    if (ds.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        _noderm.Text += "||" + ds.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }

                trnode.Nodes.Add(_noderm);
            }
        }
        #endregion
    }
}
