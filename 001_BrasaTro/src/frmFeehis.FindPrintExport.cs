/*
 * Drives the fee-history window's toolbar: searching, row selection, receipt printing and preview,
 * paper setup and spreadsheet export. A search fills either table1, with sum rows, or table3,
 * depending on the selected tab. The print buttons then read text cells of the first selected row
 * of table1 to choose one of three printing paths. Both receipt printers here follow the same
 * steps: they query the voucher, its history detail and the customer, and rewrite the paper
 * settings of an XML report template. They then feed a parameter table and a padded data table to
 * a TOPReport document, which is printed or previewed. Pressing Enter in any wired search box runs
 * the same search as the Find button.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using DevComponents.DotNetBar;
using System.Drawing.Printing;
using System.Collections;



namespace BrasaTro
{
    public partial class frmFeehis : DevComponents.DotNetBar.Office2007Form
    {
        private void tsb_Find_Click(object sender, EventArgs e)
        {
            // Enter in the search boxes calls this handler directly, bypassing the button's own
            // disabled state, so this check keeps a second search from starting while one is still
            // running.
            if (!tsb_Find.Enabled) return;
            this.Cursor = Cursors.WaitCursor;
            // Only tsb_Find is turned back on at the end of this method; the export, invoice and
            // print buttons disabled here stay off as far as this method goes.
            tsb_Find.Enabled = false;
            BN_Export.Enabled = false;
            BN_ExportMX.Enabled = false;
            BN_kpbz.Enabled = false;
            BN_fphxg.Enabled = false;
            BN_feehis_shxx.Enabled = false;
            tsb_Printfp.Enabled = false;
            this.AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();
            // Tab 0 lists summary fee records in table1; any other tab lists detail records in
            // table3.
            if (customTabControl1.SelectedIndex == 0)
            {
                this.ResetTable(this.table1);
                this.ListFeeRecs();
                // Sum rows are built only when the search returned rows, so an empty result leaves
                // table1 with no total lines.
                if (this.table1.TableModel.Rows.Count > 0) {
                    this.rebuildsumrows();
                    this.addhz_sumrows();
                }
            }
            else
            {
                this.ResetTable(this.table3);
                this.ListFeeRecs_mx();
            }
            tsb_Find.Enabled = true;
            this.Cursor = Cursors.Arrow;
            this.AddMsg("Ready");
            AppStart.HideWait();
        }
        private void tsb_Printfp_Click(object sender, EventArgs e)
        {
          
        }
        private void tsb_PrintRp_Click(object sender, EventArgs e)
        {
        }

        #region 输入框Keydown事件
        /// <summary>
        /// Each search field runs the search on Enter; passing null sender and args works because
        /// tsb_Find_Click reads neither.
        /// </summary>
        private void user_id_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.tsb_Find_Click(null, null);
        }

        private void user_name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.tsb_Find_Click(null, null);
        }

        private void user_tel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.tsb_Find_Click(null, null);
        }

        private void user_address_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.tsb_Find_Click(null, null);
        }

        private void user_building_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.tsb_Find_Click(null, null);
        }

        private void user_floor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.tsb_Find_Click(null, null);
        }

        private void user_house_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.tsb_Find_Click(null, null);
        }



        private void slogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.tsb_Find_Click(null, null);
        }

        private void t_fph_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                this.tsb_Find_Click(null, null);
        }
        #endregion

        /// <summary>
        /// Clears only the summary grid table1 and disables invoice printing; table3 and the search
        /// fields are left as they are.
        /// </summary>
        private void BN_ClearTable_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            tsb_Printfp.Enabled = false;
            this.ResetTable(this.table1);
            this.AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
        }    
        private void tsb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BN_Help_Click(object sender, EventArgs e)
        {
            // OEM builds get no help page; otherwise sys_czmode 0 opens one help page and any
            // other mode opens a different one.
            if (AppStart.is_oem) return;
            if (sys_czmode == 0)
            {
                // Any exception from launching the page is swallowed, so a failed launch leaves
                // the form as it was with no message.
                try
                {
                    System.Diagnostics.Process.Start("http://www.vendor-help.example/help/sfgl/thread-92-1-1.aspx");
                }
                catch { ; }
            }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start("http://www.vendor-help.example/help/sfgl/thread-156-1-1.aspx");
                }
                catch { ; }
            }
        }

        /// <summary>
        /// Resets the shared status message when the window closes.
        /// </summary>
        private void frmFeehis_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.AddMsg("Ready");
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. ab'c
        /// becomes ab''c; null yields an empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Empties nine search filters; the tel, address, floor and house boxes that also trigger
        /// the search on Enter are not among them.
        /// </summary>
        private void BN_ClearFind_Click(object sender, EventArgs e)
        {
            this.user_id.Text = "";
            this.user_name.Text = "";
            this.house_dyh.Text = "";
            this.fee_classid_select.Text = "";
            this.user_building.Text = "";
            this.user_status.Text = "";
            this.wglx_id.Text = "";
            this.slogin.Text = "";
            this.t_fph.Text = "";
        }

        /// <summary>
        /// Checks column 1 of every row whose column 9 text is not "1" and unchecks the rows where
        /// it is "1", so this button leaves those rows unselected.
        /// </summary>
        private void tsb_select_Click(object sender, EventArgs e)
        {
            if (this.table1.TableModel == null) return;
            if (this.table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            // The wait dialog appears only above 1000 rows, but HideWait is still called for
            // smaller grids.
            if (this.table1.TableModel.Rows.Count > 1000)
            {
                this.AddMsg("全选中,请稍候...");
                AppStart.ShowWait();
            }
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                // DoEvents on every row keeps the window repainting during long loops; it also
                // lets other UI events run in the middle of the loop.
                Application.DoEvents();
                if (this.table1.TableModel.Rows[i].Cells[9].Text == "1")
                {
                    this.table1.TableModel.Rows[i].Cells[1].Checked = false;
                }
                else
                {
                    this.table1.TableModel.Rows[i].Cells[1].Checked = true;
                }
            }
            this.AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Clears the check box in column 1 of every row, with the same 1000-row wait threshold as
        /// tsb_select_Click.
        /// </summary>
        private void tsb_unselect_Click(object sender, EventArgs e)
        {
            if (this.table1.TableModel == null) return;
            if (this.table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            if (this.table1.TableModel.Rows.Count > 1000)
            {
                this.AddMsg("反选中,请稍候...");
                AppStart.ShowWait();
            }
            for (int i = 0; i < this.table1.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                this.table1.TableModel.Rows[i].Cells[1].Checked = false;
            }
            this.AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Prints the first selected row of table1 without preview. Column 3 holds the fee type:
        /// for 普通费用 rows, column 16 equal to "0" sends columns 4 and 2 to PrintReport.PrintResp,
        /// and any other value goes to printsj with column 2; every other type goes to
        /// printsj_yajinyushou with columns 2 and 3.
        /// </summary>
        private void BN_PrintFP_Print_Click(object sender, EventArgs e)
        {

            if (!printerclass.checkprinter())
            {
                MessageBox.Show("请安装打印机后再操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            int[] getindex = this.table1.SelectedIndicies;
            // With no selected row the cursor is restored and nothing is printed.
            if (getindex.Length < 1) { this.Cursor = Cursors.Arrow; return; }
            string fph_id = this.table1.TableModel.Rows[getindex[0]].Cells[2].Text;
            if (this.table1.TableModel.Rows[getindex[0]].Cells[3].Text == "普通费用")
            {
                string fph_id2 = this.table1.TableModel.Rows[getindex[0]].Cells[4].Text;
                if(this.table1.TableModel.Rows[getindex[0]].Cells[16].Text=="0"){
                    PrintReport.PrintResp(fph_id2, fph_id, false);
                }
                else {
                    printsj(this.table1.TableModel.Rows[getindex[0]].Cells[2].Text, false);
                }              
            }
            else
            {
                printsj_yajinyushou(this.table1.TableModel.Rows[getindex[0]].Cells[2].Text, this.table1.TableModel.Rows[getindex[0]].Cells[3].Text, false);
            }
            this.Cursor = Cursors.Arrow;
            
        }

        /// <summary>
        /// Same routing as BN_PrintFP_Print_Click, but each path gets true so it opens a preview,
        /// and the status bar then shows the preview message.
        /// </summary>
        private void BN_PrintFP_PrintPreview_Click(object sender, EventArgs e)
        {
            if (!printerclass.checkprinter())
            {
                MessageBox.Show("请安装打印机后再操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            int[] getindex = this.table1.SelectedIndicies;
            if (getindex.Length < 1) { this.Cursor = Cursors.Arrow; return; }
            string fph_id = this.table1.TableModel.Rows[getindex[0]].Cells[2].Text;
            if (this.table1.TableModel.Rows[getindex[0]].Cells[3].Text == "普通费用")
            {
                string fph_id2 = this.table1.TableModel.Rows[getindex[0]].Cells[4].Text;
                if(this.table1.TableModel.Rows[getindex[0]].Cells[16].Text=="0"){
                    PrintReport.PrintResp(fph_id2, fph_id, true);
                }
                else {
                    printsj(this.table1.TableModel.Rows[getindex[0]].Cells[2].Text, true);
                }                    
                this.Cursor = Cursors.Arrow;
                this.AddMsg("收费单据-预览");
            }
            else
            {
                printsj_yajinyushou(this.table1.TableModel.Rows[getindex[0]].Cells[2].Text, this.table1.TableModel.Rows[getindex[0]].Cells[3].Text, true);
                this.Cursor = Cursors.Arrow;
                this.AddMsg("收费单据-预览");
            }
        }

        /// <summary>
        /// Prints a refund slip for one voucher from the TOPRep_TF.xml template. Each check before
        /// printing (voucher found as exactly one row, history detail present, template present,
        /// customer found) restores the cursor, shows a message and returns when it fails.
        /// </summary>
        private void printsj(string fph_id, bool is_printview)
        {
            if (!printerclass.checkprinter()) return;
            this.Cursor = Cursors.WaitCursor;
            DataSet ds = new DataSet();
            // Readdata must return exactly 1 for the voucher; all later voucher fields come from
            // row 0 of ds.
            if (AppStart.DataResp.Readdata("select * from wg_feefph where fph_id='" + EscapeSqlLiteral(fph_id) + "'", ref ds) != 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,单据不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string user_id = ds.Tables[0].Rows[0]["user_id"].ToString();
            DataSet ds2 = new DataSet();
            // Any return below 1 aborts; when several history rows exist, only the first feeds the
            // slip line.
            if (AppStart.DataResp.Readdata("select * from wg_feerecs_his where fph_id='" + EscapeSqlLiteral(fph_id) + "'", ref ds2) < 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,退款明细不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!File.Exists(Application.StartupPath + "\\Report\\TOPRep_TF.xml"))
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,退款报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            TOPReport.DaPrintDocument dpd = new TOPReport.DaPrintDocument();
            PrintSetupClass pscls = new PrintSetupClass();
            pscls.xmlFile = Application.StartupPath +"\\Report\\TOPRep_TF.xml";
            pscls.loadcfg();
            // The document name is the title as loaded from the template, before the system-key
            // title replaces pscls.Title below.
            dpd.DocumentName = pscls.Title;
            pscls.IsPaperOrientation = false;
            pscls.IsPageSize = false;
            pscls.PaperName = "BrasaTro_TOPRep";
            // The paper name and the two flags are written back to the template file on every
            // print. Later loads of that file therefore see "BrasaTro_TOPRep".
            pscls.savecfg();
            // The title defaults to the text below; when the RepTitle_pt_tf key cannot be read,
            // the key is created with that same default.
            string getrepstring = "普通费用退款单";
            if (!Dataapps.sys_key_read("RepTitle_pt_tf", ref getrepstring))
            {
                Dataapps.sys_key_add("RepTitle_pt_tf", "普通费用退款单", "普通费用退款单");
            }

            // The title is set after savecfg, so the key's title reaches the slip only through the
            // pt_title parameter and is not written into the template file.
            pscls.Title = getrepstring;
            dpd.setXML(Application.StartupPath +"\\Report\\TOPRep_TF.xml");
            System.Collections.Hashtable param1 = new System.Collections.Hashtable();
            param1.Add("pt_title", pscls.Title);
            param1.Add("pt_serialno", fph_id);
            // Takes the first ten characters of the pay_time text; a shorter value makes Substring
            // throw, outside the try block further down.
            param1.Add("pt_printdate", ds.Tables[0].Rows[0]["pay_time"].ToString().Substring(0, 10));


            param1.Add("pt_payment", ds.Tables[0].Rows[0]["payment"].ToString());


            // fee_total_ss is negated for the refund slip, e.g. a stored -50.00 prints as 50.00
            // and a stored 30 prints as -30.00; decimal.Parse throws on text that is not a number.
            decimal dsSum = decimal.Parse(ds.Tables[0].Rows[0]["fee_total_ss"].ToString());
            dsSum *= -1;
            param1.Add("pt_sum", dsSum.ToString("0.00"));
            if (dsSum < 0)
            {
                param1.Add("pt_amountbig", DecimalToUpper.ToUpper(dsSum));
            }
            else
            {
                param1.Add("pt_amountbig", DecimalToUpper.ToUpper(dsSum));
            }


            param1.Add("pt_slogin", ds.Tables[0].Rows[0]["pay_man"].ToString());
            // The customer id fills both pt_userno and pt_userid.
            param1.Add("pt_userno", user_id);
            param1.Add("pt_userid", user_id);
            param1.Add("pt_username", ds.Tables[0].Rows[0]["user_name"].ToString());


            DataSet userds = new DataSet();
            // The customer must resolve to exactly one wg_userinit row; otherwise the slip is
            // abandoned even though the parameters are already built.
            if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + EscapeSqlLiteral(user_id) + "'", ref userds) == 1)
            {
                param1.Add("pt_useraddress", userds.Tables[0].Rows[0]["user_address"].ToString());
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,用户不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }


            // printTable holds the slip's line items as text columns; exactly one fee line is
            // added, taken from the first history row.
            System.Data.DataTable sa = new System.Data.DataTable("printTable");
            sa.Columns.Add("fee_name", typeof(string));
            sa.Columns.Add("fee_desp", typeof(string));
            sa.Columns.Add("fee_total", typeof(string));

            System.Data.DataRow rw;
            rw = sa.NewRow();
            rw["fee_name"] = ds2.Tables[0].Rows[0]["fee_name"].ToString();
            rw["fee_desp"] = ds2.Tables[0].Rows[0]["fee_note"].ToString();
            rw["fee_total"] =dsSum.ToString("0.00");
            sa.Rows.Add(rw);

            // Pads the line table to a multiple of drawrows: with 1 line, 1 % 3 = 1, so 3 - 1 = 2
            // blank rows are added and the slip gets 3 rows. A count already divisible by 3 adds
            // none.
            int drawrows = 3;
            int emptyrows = 0;
            int res = sa.Rows.Count % drawrows;
            if (res > 0)
            {
                emptyrows = drawrows - res;
                if (emptyrows > 0)
                {
                    for (int i = 0; i < emptyrows; i++)
                    {
                        System.Data.DataRow rw2;
                        rw2 = sa.NewRow();
                        rw2["fee_name"] = "";
                        rw2["fee_desp"] = "";
                        rw2["fee_total"] ="";
                        sa.Rows.Add(rw2);
                    }
                }
            }

            // Parameters and data are handed to the document before either output path runs.
            dpd.SetParameters(param1);
            dpd.AddData(sa);

            // Only the preview and print calls are guarded; an exception here restores the cursor
            // and shows its message.
            try
            {
                if (is_printview)
                {
                    // The preview opens maximized at 100% zoom and is handed to
                    // AppStart.fsApp.openPrintForm for display.
                    PrintPreviewDialog MyPrintPreviewDialog1 = new PrintPreviewDialog();
                    MyPrintPreviewDialog1.Document = dpd;
                    MyPrintPreviewDialog1.PrintPreviewControl.Zoom = 1.0;
                    MyPrintPreviewDialog1.WindowState = FormWindowState.Maximized;
                    AppStart.fsApp.openPrintForm(MyPrintPreviewDialog1);
                }
                else
                {
                    dpd.Print();
                }
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception e)
            {
               this.Cursor = Cursors.Arrow;
               MessageBox.Show("打印异常!"+e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
               return;
            }
            

        }
        /// <summary>
        /// Prints a receipt or refund slip for a deposit, prepayment or ordinary-fee voucher. The
        /// voucher's fee_status chooses the template: "0" uses PREFEERep_SF.xml and anything else
        /// uses PREFEERep_TF.xml. classid then chooses the system key that supplies the title.
        /// Lookups, padding and output follow printsj.
        /// </summary>
        private void printsj_yajinyushou(string fph_id, string classid, bool is_printview)
        {
            if (!printerclass.checkprinter()) return;
            this.Cursor = Cursors.WaitCursor;
            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_feefph where fph_id='" + EscapeSqlLiteral(fph_id) + "'", ref ds) != 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,单据不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string user_id = ds.Tables[0].Rows[0]["user_id"].ToString();
            // fee_status is compared as text, so only the exact string "0" selects the SF template
            // and the receipt titles.
            string fee_status = ds.Tables[0].Rows[0]["fee_status"].ToString();
            DataSet ds2 = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_feerecs_his where fph_id='" + EscapeSqlLiteral(fph_id) + "'", ref ds2) < 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,退款明细不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (fee_status == "0")
            {
                // Both branches show the same message text when their template file is absent.
                if (!File.Exists(Application.StartupPath + "\\Report\\PREFEERep_SF.xml"))
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("系统错误,退款报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else
            {
                if (!File.Exists(Application.StartupPath + "\\Report\\PREFEERep_TF.xml"))
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("系统错误,退款报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            TOPReport.DaPrintDocument dpd = new TOPReport.DaPrintDocument();
            PrintSetupClass pscls = new PrintSetupClass();
            if (fee_status == "0")
            {
                pscls.xmlFile = Application.StartupPath + "\\Report\\PREFEERep_SF.xml";
            }
            else
            {
                pscls.xmlFile = Application.StartupPath + "\\Report\\PREFEERep_TF.xml";
            }
            pscls.loadcfg();
            dpd.DocumentName = pscls.Title;
            pscls.IsPaperOrientation = false;
            pscls.IsPageSize = false;
            pscls.PaperName = "BrasaTro_TOPRep";
            // As in printsj, the paper name and flags are saved into the chosen template before
            // the title is set, so the title chosen below is not stored in the file.
            pscls.savecfg();
            if (fee_status == "0")
            {
                dpd.setXML(Application.StartupPath + "\\Report\\PREFEERep_SF.xml");
            }
            else
            {
                dpd.setXML(Application.StartupPath + "\\Report\\PREFEERep_TF.xml");
            }
            string getrepstring;
            // Each known fee type reads its own title key and creates it with the default text
            // when the read fails. A classid other than the three listed leaves pscls.Title as
            // loaded from the template.
            if (fee_status == "0")
            {
                if (classid == "押金")
                {
                    getrepstring = "押金收款单";
                    if (!Dataapps.sys_key_read("RepTitle_yajin_sf", ref getrepstring))
                    {
                        Dataapps.sys_key_add("RepTitle_yajin_sf", "押金收款单", "押金收款单");
                    }
                    pscls.Title = getrepstring;
                }
                else if (classid == "预收款")
                {
                    getrepstring = "预收款收款单";
                    if (!Dataapps.sys_key_read("RepTitle_ysk_sf", ref getrepstring))
                    {
                        Dataapps.sys_key_add("RepTitle_ysk_sf", "预收款收款单", "预收款收款单");
                    }
                    pscls.Title = getrepstring;
                }
                else if (classid == "普通费用")
                {
                    // The ordinary-fee receipt title shares the SaleRepTitle key with
                    // BN_PrintFP_PrintSetup_Click.
                    getrepstring = "收款单标题";
                    if (!Dataapps.sys_key_read("SaleRepTitle", ref getrepstring))
                    {
                        Dataapps.sys_key_add("SaleRepTitle", "收款单标题", "收款单标题");
                    }
                    pscls.Title = getrepstring;
                }
            }
            else
            {
                if (classid == "押金")
                {
                    getrepstring = "押金退款单";
                    if (!Dataapps.sys_key_read("RepTitle_yajin_tf", ref getrepstring))
                    {
                        Dataapps.sys_key_add("RepTitle_yajin_tf", "押金退款单", "押金退款单");
                    }
                    pscls.Title = getrepstring;
                }
                else if (classid == "预收款")
                {
                    getrepstring = "预收款退款单";
                    if (!Dataapps.sys_key_read("RepTitle_ysk_tf", ref getrepstring))
                    {
                        Dataapps.sys_key_add("RepTitle_ysk_tf", "预收款退款单", "预收款退款单");
                    }
                    pscls.Title = getrepstring;
                }
                else if (classid == "普通费用")
                {
                    getrepstring = "普通费用退款单";
                    if (!Dataapps.sys_key_read("RepTitle_pt_tf", ref getrepstring))
                    {
                        Dataapps.sys_key_add("RepTitle_pt_tf", "普通费用退款单", "普通费用退款单");
                    }
                    pscls.Title = getrepstring;
                }
            }


            System.Collections.Hashtable param1 = new System.Collections.Hashtable();
            param1.Add("pt_title", pscls.Title);
            param1.Add("pt_serialno", fph_id);
            param1.Add("pt_printdate", ds.Tables[0].Rows[0]["pay_time"].ToString().Substring(0, 10));

          
            param1.Add("pt_payment", ds.Tables[0].Rows[0]["payment"].ToString());


            decimal ddds = new decimal(0, 0, 0, false, 2);
            ddds = Basicfs.getformatprice(Basicfs.getdecimal(ds.Tables[0].Rows[0]["fee_total_ss"].ToString()));
            // After the Basicfs helpers, the amount is made non-negative: a result of -120.5
            // becomes 120.5 and prints as 120.50. Unlike printsj, which negates every amount, a
            // positive result keeps its sign here.
            if (ddds < 0) ddds *= -1;
            param1.Add("pt_sum", ddds.ToString("0.00"));
            if (ddds < 0)
            {
                param1.Add("pt_amountbig", DecimalToUpper.ToUpper(ddds));
            }
            else
            {
                param1.Add("pt_amountbig", DecimalToUpper.ToUpper(ddds));
            }


            param1.Add("pt_slogin", ds.Tables[0].Rows[0]["pay_man"].ToString());
            param1.Add("pt_userno", user_id);
            param1.Add("pt_userid", user_id);
            param1.Add("pt_username", ds.Tables[0].Rows[0]["user_name"].ToString());


            DataSet userds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + EscapeSqlLiteral(user_id) + "'", ref userds) == 1)
            {
                param1.Add("pt_useraddress", userds.Tables[0].Rows[0]["user_address"].ToString());
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,用户不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

          
            System.Data.DataTable sa = new System.Data.DataTable("printTable");
            sa.Columns.Add("fee_name", typeof(string));
            sa.Columns.Add("fee_desp", typeof(string));
            sa.Columns.Add("fee_total", typeof(string));

            System.Data.DataRow rw;
            rw = sa.NewRow();
            rw["fee_name"] = ds2.Tables[0].Rows[0]["fee_name"].ToString();
            rw["fee_desp"] = ds2.Tables[0].Rows[0]["fee_note"].ToString();
            rw["fee_total"] = ddds.ToString("0.00");
            sa.Rows.Add(rw);

            // Same padding as printsj: the one fee line plus two blank rows fills the three-row
            // slip.
            int drawrows = 3;
            int emptyrows = 0;
            int res = sa.Rows.Count % drawrows;
            if (res > 0)
            {
                emptyrows = drawrows - res;
                if (emptyrows > 0)
                {
                    for (int i = 0; i < emptyrows; i++)
                    {
                        System.Data.DataRow rw2;
                        rw2 = sa.NewRow();
                        rw2["fee_name"] = "";
                        rw2["fee_desp"] = "";
                        rw2["fee_total"] = "";
                        sa.Rows.Add(rw2);
                    }
                }
            }

            dpd.SetParameters(param1);
            dpd.AddData(sa);

            try
            {
                if (is_printview)
                {
                    PrintPreviewDialog MyPrintPreviewDialog1 = new PrintPreviewDialog();
                    MyPrintPreviewDialog1.Document = dpd;
                    MyPrintPreviewDialog1.PrintPreviewControl.Zoom = 1.0;
                    MyPrintPreviewDialog1.WindowState = FormWindowState.Maximized;
                    AppStart.fsApp.openPrintForm(MyPrintPreviewDialog1);
                }
                else
                {
                    dpd.Print();
                }
                this.Cursor = Cursors.Arrow;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("打印异常!" + e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }


        }
        /// <summary>
        /// Installs the custom paper form that both slip printers name, then edits the layout
        /// stored in TOPRep.xml.
        /// </summary>
        private void BN_PrintFP_PrintSetup_Click(object sender, EventArgs e)
        {
            if (!printerclass.checkprinter())
            {
                MessageBox.Show("请安装打印机后再操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.Cursor = Cursors.WaitCursor;

            // Defaults of 210 and 93 apply when the SaleRepWidth and SaleRepHeight keys cannot be
            // read; a key that holds non-numeric text makes int.Parse throw.
            int getwidth = 210;
            int getheight = 93;
            string reptitle = "票据标题-未设置";
            string getvalue = "";
            getvalue = "";
            if (Dataapps.sys_key_read("SaleRepWidth", ref getvalue))
            {
                getwidth = int.Parse(getvalue);
            }
            getvalue = "";
            if (Dataapps.sys_key_read("SaleRepHeight", ref getvalue))
            {
                getheight = int.Parse(getvalue);
            }
            getvalue = "";
            // SaleRepTitle also supplies the ordinary-fee receipt title in printsj_yajinyushou.
            if (Dataapps.sys_key_read("SaleRepTitle", ref getvalue))
            {
                reptitle = getvalue;
            }

            // The install result is not acted on; whether the printer offers the form is decided
            // by CheckPapersizeExist below.
            if (!printerclass.InstallPapersize("BrasaTro_TOPRep", getwidth, getheight))
            {

            }
            if (!printerclass.CheckPapersizeExist("BrasaTro_TOPRep"))
            {
                // When the form is missing, the setup dialog is not opened and TOPRep.xml is left
                // unchanged.
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("打印机不支持票据纸型!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                PrintSetupClass pscls = new PrintSetupClass();
                pscls.xmlFile =Application.StartupPath +"\\Report\\TOPRep.xml";
                pscls.loadcfg();
                pscls.IsPaperOrientation = false;
                pscls.IsPageSize = false;
                pscls.PaperName = "BrasaTro_TOPRep";
                pscls.Title = reptitle;
                frmPrintPageSetup frm = new frmPrintPageSetup(pscls);
                // The dialog edits pscls; only on OK are its settings saved, with an empty title
                // replaced by 收费单据.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (frm.fspclass.Title == "") frm.fspclass.Title = "收费单据";
                    frm.fspclass.savecfg();
                }
                this.Cursor = Cursors.Arrow;
            }
        }	
		
        /// <summary>
        /// Exports the summary print table to an .xls file. A cancelled save dialog, which returns
        /// an empty name, exits before any state changes.
        /// </summary>
        private void BN_Export_Click(object sender, EventArgs e)
        {
            string fileName = Basicfs.GetSavePathName("收费统计报表.xls");
            if (fileName == "") return;
            this.Cursor = Cursors.WaitCursor;
            BN_Export.Enabled = false;
            this.AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();
            // Seventeen fixed columns come first, then one per row of dtcoltable_list; with 2
            // extra rows the array holds 19 entries, and the extras fill indexes 17 and 18.
            ExeclColumn[] columnNames =new ExeclColumn[17+dtcoltable_list.Rows.Count];
            columnNames[0] = new ExeclColumn("序号", 5, 1);
            columnNames[1] = new ExeclColumn("流水号", 15, 1);
            columnNames[2] = new ExeclColumn("收费类别", 10, 1);
            columnNames[3] = new ExeclColumn("房间编号", 15, 1);
            columnNames[4] = new ExeclColumn("客户名称", 20, 1);
            columnNames[5] = new ExeclColumn("应收金额", 10, 2);
            columnNames[6] = new ExeclColumn("滞纳金", 10, 2);
            columnNames[7] = new ExeclColumn("优惠金额", 10, 2);
            columnNames[8] = new ExeclColumn("实收金额", 10, 2);
            columnNames[9] = new ExeclColumn("预存金额", 10, 2);
            columnNames[10] = new ExeclColumn("抵扣金额", 10, 2);
            columnNames[11] = new ExeclColumn("上次结余", 10, 2);
            columnNames[12] = new ExeclColumn("本次结余", 10, 2);
            columnNames[13] = new ExeclColumn("收款方式", 15, 1);
            columnNames[14] = new ExeclColumn("收款备注", 20, 1);
            columnNames[15] = new ExeclColumn("收款人", 10, 1);
            columnNames[16] = new ExeclColumn("收款时间", 20, 1);

            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int i = 0; i < dtcoltable_list.Rows.Count; i++)
                {
                    // Extra columns take their header from the colname field and use the same 10,
                    // 2 settings as the fixed money columns.
                    columnNames[17+i] = new ExeclColumn(dtcoltable_list.Rows[i]["colname"].ToString(), 10, 2);
                }
            }

            // The rows come from getprinttable(); the returned flag decides which message is shown
            // below.
            bool t = DataToXSL.CreateXLS("收费统计报表", columnNames, getprinttable(), fileName, true);

            AppStart.HideWait();
            // The button is re-enabled whether or not the export succeeded.
            BN_Export.Enabled = true;
            this.Cursor = Cursors.Arrow;
            if (t)
            {
                this.AddMsg("导出成功!");
                MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                this.AddMsg("导出失败!");
                MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Opens the frmfpset dialog modally after the printer check; nothing is read back from the
        /// dialog here.
        /// </summary>
        private void BN_FPSetup_Click(object sender, EventArgs e)
        {
            if (!printerclass.checkprinter())
            {
                MessageBox.Show("请安装打印机后再操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            frmfpset infodlg = new frmfpset();
            infodlg.ShowDialog();
            this.Cursor = Cursors.Arrow;
        }
    }
}
