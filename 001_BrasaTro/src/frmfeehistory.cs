/*
 * Event handlers for a fee-history form. They export paid-fee detail rows to a spreadsheet, keep a
 * red totals row at the bottom of two XPTable grids across sorting, and fill the building list
 * when a city is picked. They also edit one receipt record in wg_feefph: its audit status, its
 * invoice fields, or its customer name, payment method and note. Grid table1 is addressed by fixed
 * column index (2 receipt number, 4 room id, 22–24 audit, 25–30 invoice, 31 onward extra fee
 * columns from dtcoltable_list), so InitDataGridView, rebuildsumrows and every handler must agree
 * on that layout. The edit handlers follow one pattern: read the selected row, show a modal dialog
 * with AppStart.sysShowDialogBox raised, check pagepower.power_modify, and run one UPDATE that
 * counts as successful only when it affects exactly one row. The new values are then copied into
 * the grid row without reloading.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
using DevComponents.DotNetBar;
namespace BrasaTro
{
    public partial class frmFeehis : Office2007Form
    {
        /// <summary>
        /// Exports the paid-fee detail report. An empty path from the save dialog means the user
        /// cancelled, and nothing else happens. The button stays disabled and the wait indicator
        /// stays up until DataToXSL.CreateXLS returns, so a second export cannot start meanwhile.
        /// </summary>
        private void BN_ExportMX_Click(object sender, EventArgs e)
        {
            string 文件名 = Basicfs.GetSavePathName("已收费明细报表.xls");
            if (文件名 == "") return;

            this.Cursor = Cursors.WaitCursor;
            BN_ExportMX.Enabled = false;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();
            // The 17 header definitions are passed in display order together with the table from
            // getprinttable2(). The final true and the file name go straight to CreateXLS, and its
            // boolean result alone decides the success or failure message.
            bool a = DataToXSL.CreateXLS("已收费明细报表",
                new ExeclColumn[]{
                    new ExeclColumn("序号",5,1),
                    new ExeclColumn("房间编号",15,1),
                    new ExeclColumn("客户名称",20,1),
                    new ExeclColumn("收支状态",15,1),
                    new ExeclColumn("收费项目",20,1),
                    new ExeclColumn("收费时间",20,1),
                    new ExeclColumn("计费区间",30,1),
                    new ExeclColumn("起度",10,2),
                    new ExeclColumn("止度",10,2),
                    new ExeclColumn("数量",10,2),
                    new ExeclColumn("单价",10,2),
                    new ExeclColumn("倍率",10,2),
                    new ExeclColumn("应收金额",10,2),
                    new ExeclColumn("滞纳金",10,2),
                    new ExeclColumn("优惠金额",10,2),
                    new ExeclColumn("实收金额",10,2),
                    new ExeclColumn("备注",30,1),

                },
                getprinttable2(), 文件名, true);
            // The UI state is restored before the result is checked, so the button and cursor
            // recover whether the export succeeded or failed.
            AppStart.HideWait();
            BN_ExportMX.Enabled = true;
            this.Cursor = Cursors.Arrow;
            if (a)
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
        /// After table3 is sorted, the sequence numbers in cell 0 are rewritten in the new order
        /// (three data rows become 1, 2, 3). The red totals row that table3_BeginSort removed is
        /// then appended again.
        /// </summary>
        private void table3_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            if (table3.TableModel == null) return;
            if (table3.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            // Renumbering runs before the totals row is added, so that row keeps its blank
            // sequence cell and is never numbered.
            for (int i = 0; i < table3.TableModel.Rows.Count; i++)
            {
                table3.TableModel.Rows[i].Cells[0].Text = (i + 1).ToString();
            }
            table3.BeginUpdate();
            // Cell 1 holds the text "1" as the marker table3_BeginSort searches for. Cells 15–18
            // show the totals kept in the fee_payed_totals, fee_zllater_totals, fee_youhui_totals
            // and fee_ss_totals fields, so they are not recomputed from the visible rows.
            XPTable.Models.Row r10 = new XPTable.Models.Row(new string[] { 
                    "",
                    "1","","","","","","",
                    "","","","","","","合计:",
                    fee_payed_totals.ToString(),
                    fee_zllater_totals.ToString(), 
                    fee_youhui_totals.ToString(),
                    fee_ss_totals.ToString(),"",null,});
            r10.ForeColor = Color.Red;
            table3.TableModel.Rows.Add(r10);
            table3.EndUpdate();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Before table3 sorts, the totals row is taken out so it is not sorted among the data
        /// rows. The first row whose cell 1 text is "1" is removed, and the method returns at once,
        /// so at most one row goes.
        /// </summary>
        private void table3_BeginSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            if (table3.TableModel == null) return;
            if (table3.TableModel.Rows.Count < 1) return;
            for (int i = 0; i < table3.TableModel.Rows.Count; i++)
            {
                if (table3.TableModel.Rows[i].Cells[1].Text == "1")
                {
                    table3.BeginUpdate();
                    table3.TableModel.Rows.RemoveAt(i);
                    table3.EndUpdate();
                    return;
                }
            }
        }

        /// <summary>
        /// Refills the building drop-down for the chosen city. A blank first entry is always
        /// re-added so that "no building" stays selectable.
        /// </summary>
        private void city_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (city_id.Text == "")
            {
                user_building.Items.Clear();
                user_building.Items.Add("");
            }
            else
            {
                // The displayed city name is turned into an id through getcity_id before querying.
                // Single quotes are doubled so the value stays inside the SQL string literal.
                string scityid = getcity_id(city_id.Text);
                DataSet ds_tmp = new DataSet();
                // When Readdata reports fewer than one result, the method returns early and the
                // previous building list is left unchanged.
                if (AppStart.DataResp.Readdata(string.Format("select * from wg_building where city_id='{0}'", scityid.Replace("'", "''")), ref ds_tmp) < 1) return;
                user_building.Items.Clear();
                user_building.Items.Add("");
                for (int i = 0; i < ds_tmp.Tables[0].Rows.Count; i++)
                {
                    user_building.Items.Add(ds_tmp.Tables[0].Rows[i]["wb_name"].ToString());
                }
            }

        }

        /// <summary>
        /// Opens the selected receipt in the review dialog and, if the user confirms and has modify
        /// permission, marks it audited with the database server's time. It is also the shared
        /// entry point for cmi_okshenhe_Click and BN_feehis_sh_Click.
        /// </summary>
        private void table1_DoubleClick(object sender, EventArgs e)
        {
            int[] SelIndex = table1.SelectedIndicies;
            if (SelIndex == null) { AddMsg("Ready"); return; }
            if (SelIndex.Length < 1) { AddMsg("Ready"); return; }
            // A blank sequence cell marks the totals row built by rebuildsumrows, which has no
            // receipt behind it, so it is ignored.
            if (table1.TableModel.Rows[SelIndex[0]].Cells[0].Text == "") { AddMsg("Ready"); return; }
            // At least one installed printer is required before the receipt dialog opens.
            if (PrinterSettings.InstalledPrinters.Count < 1)
            {
                AddMsg("Ready");
                MessageBox.Show("请安装打印机后再操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            string sfph_id = table1.TableModel.Rows[SelIndex[0]].Cells[2].Text;
            string suser_id = table1.TableModel.Rows[SelIndex[0]].Cells[4].Text;
            string suser_name = table1.TableModel.Rows[SelIndex[0]].Cells[5].Text;
            frmfpshenhe oFp = new frmfpshenhe();
            oFp.Text = "票据审阅";
            // In mode 0 the approve button is hidden and the title changes, so the dialog becomes
            // view-only.
            if (sys_czmode == 0)
            {
                oFp.BN_shenhe.Visible = false;
                oFp.Text = "票据查阅";
            }
            // When loaddata returns false, nothing is shown and only the cursor is reset.
            if (!oFp.loaddata(suser_id, sfph_id, suser_name))
            {
                this.Cursor = Cursors.Arrow;
                return;
            }
            // The flag is raised for the whole modal dialog and lowered on both the cancel path
            // and the continue path.
            AppStart.sysShowDialogBox = true;
            if (oFp.ShowDialog() == DialogResult.Cancel)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;
            // A user without modify permission can view the receipt but stops here without writing
            // anything.
            if (pagepower.power_modify == 0)
            {
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.ShowWait();
            AddMsg("正在审核,请稍候...");
            string scurrdt = "";
            // The audit timestamp comes from the database server rather than the local clock. If
            // that lookup fails, the update is not attempted.
            if (!Dataapps.getserver_time(AppStart.DataResp, ref scurrdt))
            {
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                AddMsg("Ready");
                MessageBox.Show("获取数据库时间失败,请检查数据库状态是否异常!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string sExec = "";
            sExec = string.Format("update wg_feefph set fph_shenhe_status='1', fph_shenhe_time='{0}', fph_shenhe_man='{1}' where fph_id='{2}' and user_id='{3}'", scurrdt.Replace("'", "''"), AppStart.sLoginId.Replace("'", "''"), sfph_id.Replace("'", "''"), suser_id.Replace("'", "''"));
            // Only exactly one affected row counts as success, matching the single receipt keyed
            // by fph_id and user_id. Zero or several rows take the failure branch, and the grid is
            // left unchanged.
            if (AppStart.DataResp.Execcommand(sExec) == 1)
            {
                // Cells 22–24 are updated in place so the grid shows the new audit state without a
                // reload.
                table1.TableModel.Rows[SelIndex[0]].Cells[22].Checked = true;
                table1.TableModel.Rows[SelIndex[0]].Cells[23].Text = AppStart.sLoginId;
                table1.TableModel.Rows[SelIndex[0]].Cells[24].Text = scurrdt;
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                AddMsg("Ready");
                MessageBox.Show("审核成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                AddMsg("Ready");
                MessageBox.Show("审核失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// In mode 0, the same view-only mode that hides the approve button, the grid's context
        /// menu is prevented from opening at all.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (sys_czmode == 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Clears the audit status of the selected receipt. Unlike approval, the permission check
        /// comes first, before any confirmation.
        /// </summary>
        private void cmi_cancelshenhe_Click(object sender, EventArgs e)
        {
            if (pagepower.power_modify == 0)
            {
                MessageBox.Show("您没有审核的权限(需页面修改权限)!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int[] SelIndex = table1.SelectedIndicies;
            if (SelIndex == null) { AddMsg("Ready"); return; }
            if (SelIndex.Length < 1) { AddMsg("Ready"); return; }
            string sfph_id = table1.TableModel.Rows[SelIndex[0]].Cells[2].Text;
            string suser_id = table1.TableModel.Rows[SelIndex[0]].Cells[4].Text;
            // The confirmation defaults to the second button, Cancel, so pressing Enter does not
            // cancel an audit by accident.
            if (MessageBox.Show(string.Format("确认要取消流水号:{0},房间编号:{1}的审核状态吗?", sfph_id, suser_id), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) return;
            this.Cursor = Cursors.WaitCursor;
            string sExec = "";
            // The status is reset to '0', and the audit time and auditor are stored as empty
            // strings rather than NULL.
            sExec = string.Format("update wg_feefph set fph_shenhe_status='0', fph_shenhe_time='', fph_shenhe_man='' where fph_id='{0}' and user_id='{1}'", sfph_id.Replace("'", "''"), suser_id.Replace("'", "''"));
            // On exactly one affected row, the checkbox and the auditor and time cells are cleared
            // to match the database.
            if (AppStart.DataResp.Execcommand(sExec) == 1)
            {
                table1.TableModel.Rows[SelIndex[0]].Cells[22].Checked = false;
                table1.TableModel.Rows[SelIndex[0]].Cells[23].Text = "";
                table1.TableModel.Rows[SelIndex[0]].Cells[24].Text = "";
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("取消审核成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("取消审核失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Approval from the context menu runs the double-click path. The null arguments don't
        /// matter because table1_DoubleClick never reads them.
        /// </summary>
        private void cmi_okshenhe_Click(object sender, EventArgs e)
        {
            table1_DoubleClick(null, null);
        }

        /// <summary>
        /// The toolbar audit button goes through the context-menu handler and so reaches
        /// table1_DoubleClick.
        /// </summary>
        private void BN_feehis_sh_Click(object sender, EventArgs e)
        {
            cmi_okshenhe_Click(null, null);
        }

        /// <summary>
        /// The toolbar button for cancelling an audit reuses the context-menu handler.
        /// </summary>
        private void BN_feehis_shback_Click(object sender, EventArgs e)
        {
            cmi_cancelshenhe_Click(null, null);
        }

        /// <summary>
        /// The context-menu print item forwards to the toolbar print handler.
        /// </summary>
        private void cmi_PrintFP_Print_Click(object sender, EventArgs e)
        {
            BN_PrintFP_Print_Click(null, null);
        }

        /// <summary>
        /// The context-menu print preview item forwards to the toolbar preview handler.
        /// </summary>
        private void cmi_PrintFP_PrintPreview_Click(object sender, EventArgs e)
        {
            BN_PrintFP_PrintPreview_Click(null, null);
        }

        /// <summary>
        /// The context-menu invoice note item forwards to BN_kpbz_Click.
        /// </summary>
        private void cmi_kpbz_Click(object sender, EventArgs e)
        {
            BN_kpbz_Click(null, null);
        }

        /// <summary>
        /// Edits the invoice fields of the selected receipt: issued flag, title, amount, invoice
        /// number and note. These are stored in grid cells 25–30 and in the same-named wg_feefph
        /// columns.
        /// </summary>
        private void BN_kpbz_Click(object sender, EventArgs e)
        {
            int[] SelIndex = table1.SelectedIndicies;
            if (SelIndex == null) { AddMsg("Ready"); return; }
            if (SelIndex.Length < 1) { AddMsg("Ready"); return; }
            // Once a receipt is audited (cell 22 checked), its invoice data is locked and the
            // dialog does not open.
            if (table1.TableModel.Rows[SelIndex[0]].Cells[22].Checked == true)
            {
                MessageBox.Show("已审核,不能修改开票信息!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            string fph_id = table1.TableModel.Rows[SelIndex[0]].Cells[2].Text;
            string user_id = table1.TableModel.Rows[SelIndex[0]].Cells[4].Text;
            string fph_fpstatus = table1.TableModel.Rows[SelIndex[0]].Cells[25].Text;
            string fph_fptitle = table1.TableModel.Rows[SelIndex[0]].Cells[27].Text;
            string fph_fpamount = table1.TableModel.Rows[SelIndex[0]].Cells[28].Data.ToString();
            string fph_fpno = table1.TableModel.Rows[SelIndex[0]].Cells[29].Text;
            string fph_fpnote = table1.TableModel.Rows[SelIndex[0]].Cells[30].Text;
            frmFeehiskpbz ofrm = new frmFeehiskpbz();
            // The issued checkbox is pre-filled from checkbox cell 26, not from text cell 25. The
            // amount comes from cell 28's Data because that column is numeric.
            ofrm.fph_fpstatus.Checked = table1.TableModel.Rows[SelIndex[0]].Cells[26].Checked;
            ofrm.fph_fptitle.Text = table1.TableModel.Rows[SelIndex[0]].Cells[27].Text;
            ofrm.fph_fpamount.Text = table1.TableModel.Rows[SelIndex[0]].Cells[28].Data.ToString();
            ofrm.fph_fpno.Text = table1.TableModel.Rows[SelIndex[0]].Cells[29].Text;
            ofrm.fph_fpnote.Text = table1.TableModel.Rows[SelIndex[0]].Cells[30].Text;
            ofrm.Text = "开票备注";
            AppStart.sysShowDialogBox = true;
            if (ofrm.ShowDialog() == DialogResult.Cancel)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;
            // Permission is checked only after the dialog closes with OK. Without it, the user's
            // changes are dropped without a message.
            if (pagepower.power_modify == 0)
            {
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.ShowWait();
            AddMsg("正在保存开票备注,请稍候...");
            // The checkbox is stored as the text '1' or '0', which is also what text cell 25
            // holds.
            bool bfpstatus = ofrm.fph_fpstatus.Checked;
            string strfpstatus = "0";
            if (bfpstatus == true)
            {
                strfpstatus = "1";
            }
            else
            {
                strfpstatus = "0";
            }
            // The amount is parsed with Basicfs.getdecimal and placed unquoted into the SQL, so
            // fph_fpamount is written as a number. The text fields have their quotes doubled.
            decimal dec_fpamount = Basicfs.getdecimal(ofrm.fph_fpamount.Text);
            string sExec = "";
            sExec = string.Format("update wg_feefph set fph_fpstatus='{0}', fph_fptitle='{1}', fph_fpamount={2}, fph_fpno='{3}', fph_fpnote='{4}' where fph_id='{5}' and user_id='{6}'", strfpstatus, ofrm.fph_fptitle.Text.Replace("'", "''"), dec_fpamount, ofrm.fph_fpno.Text.Replace("'", "''"), ofrm.fph_fpnote.Text.Replace("'", "''"), fph_id.Replace("'", "''"), user_id.Replace("'", "''"));
            if (AppStart.DataResp.Execcommand(sExec) == 1)
            {
                // Both the hidden text status cell 25 and the checkbox cell 26 are updated, so the
                // two representations of the issued flag stay in step.
                table1.TableModel.Rows[SelIndex[0]].Cells[25].Text = strfpstatus;
                table1.TableModel.Rows[SelIndex[0]].Cells[26].Checked = bfpstatus;
                table1.TableModel.Rows[SelIndex[0]].Cells[27].Text = ofrm.fph_fptitle.Text;
                table1.TableModel.Rows[SelIndex[0]].Cells[28].Data = dec_fpamount ;
                table1.TableModel.Rows[SelIndex[0]].Cells[29].Text = ofrm.fph_fpno.Text;
                table1.TableModel.Rows[SelIndex[0]].Cells[30].Text = ofrm.fph_fpnote.Text;
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                AddMsg("Ready");
                MessageBox.Show("开票备注成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                AddMsg("Ready");
                MessageBox.Show("开票备注失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BN_import_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds table1's column layout and an empty table model. The layout has 31 fixed columns
        /// followed by one numeric column per row of dtcoltable_list: with 3 such rows the array
        /// has 34 entries, and the extra columns sit at indices 31–33.
        /// </summary>
        private void InitDataGridView()
        {
            // dtcoltable is re-created with four string columns (colkey, colname, colwidth,
            // colpos) and no rows each time the grid is initialised.
            dtcoltable  = new DataTable();
            dtcoltable.Columns.Add(new DataColumn("colkey", System.Type.GetType("System.String")));
            dtcoltable.Columns.Add(new DataColumn("colname", System.Type.GetType("System.String")));
            dtcoltable.Columns.Add(new DataColumn("colwidth", System.Type.GetType("System.String")));
            dtcoltable.Columns.Add(new DataColumn("colpos", System.Type.GetType("System.String")));

            table1.BeginUpdate();
            XPTable.Models.Column[] c = new XPTable.Models.Column[31 + dtcoltable_list.Rows.Count];

            c[0] = commonclass.getTextcolumn("序号", 50, 1, false, true, true, "row_indwx", 0);
            c[1] = commonclass.getCheckBoxColumn("选择", 40, 1, false, false, true, "row_select", 1);
            c[2] = commonclass.getTextcolumn("流水号", 100, 1, false, true, true, "fph_id", 2);
            c[3] = commonclass.getTextcolumn("收费类别", 80, 1, false, true, true, "fee_classid", 3);
            // The room and customer column widths come from AppStart.getwidthconfig, with 120 and
            // 180 used as the fallback defaults.
            c[4] = commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth", 120), 1, false, true, true, "user_id", 4);
            c[5] = commonclass.getTextcolumn("客户名称", AppStart.getwidthconfig("frmuser_username_colwidth", 180), 1, false, true, true, "user_name", 5);
            c[6] = commonclass.getNumbercolumn("应收金额", 80, 2, false, true, true, "fee_total", 6);
            c[7] = commonclass.getNumbercolumn("滞纳金", 80, 2, false, true, true, "fee_zllater", 7);
            c[8] = commonclass.getNumbercolumn("优惠金额", 80, 2, false, true, true, "fee_youhui", 8);
            c[9] = commonclass.getNumbercolumn("实收金额", 80, 2, false, true, true, "fee_total_ss", 9);
            c[10] = commonclass.getNumbercolumn("预存金额", 80, 2, false, true, true, "fee_yctotal", 10);
            c[11] = commonclass.getNumbercolumn("抵扣金额", 80, 2, false, true, true, "fee_dktotal", 11);
            c[12] = commonclass.getNumbercolumn("上次结余", 80, 2, false, true, true, "last_zero", 12);
            c[13] = commonclass.getNumbercolumn("本次结余", 80, 2, false, true, true, "this_zero", 13);
            c[14] = commonclass.getNumbercolumn("预收款余额", 80, 2, false, true, true, "fee_yskye", 14);
            c[15] = commonclass.getTextcolumn("经手人", 80, 1, false, true, true, "fee_man", 15);
            // Columns 16/17 and 25/26 form pairs with the same header. They differ in the fifth
            // argument, and 25 is text while 26 is a checkbox. BN_kpbz_Click keeps 25 and 26
            // consistent.
            c[16] = commonclass.getTextcolumn("收支状态", 80, 1, false, false, true, "fee_status1", 16);
            c[17] = commonclass.getTextcolumn("收支状态", 80, 1, false, true, true, "fee_status2", 17);
            c[18] = commonclass.getTextcolumn("收款方式", 80, 1, false, true, true, "payment", 18);
            c[19] = commonclass.getTextcolumn("收款备注", 100, 1, false, true, true, "fph_note", 19);
            c[20] = commonclass.getTextcolumn("收款人", 80, 1, false, true, true, "pay_man", 20);
            c[21] = commonclass.getTextcolumn("收款时间", 140, 1, false, true, true, "pay_time", 21);
            c[22] = commonclass.getCheckBoxColumn("审核状态", 60, 1, false, true, true, "fph_shenhe_status", 22);
            c[23] = commonclass.getTextcolumn("审核人员", 100, 1, false, true, true, "fph_shenhe_man", 23);
            c[24] = commonclass.getTextcolumn("审核时间", 140, 1, false, true, true, "fph_shenhe_time", 24);
            c[25] = commonclass.getTextcolumn("开票状态", 80, 1, false, false, true, "fph_fpstatus", 25);
            c[26] = commonclass.getCheckBoxColumn("开票状态", 80, 1, false, true, true, "fph_fpstatus1", 26);
            c[27] = commonclass.getTextcolumn("开票抬头", 80, 1, false, true, true, "fph_fptitle", 27);
            c[28] = commonclass.getNumbercolumn("开票金额", 80, 2, false, true, true, "fph_fpamount", 28);
            c[29] = commonclass.getTextcolumn("发票号码", 80, 1, false, true, true, "fph_fpno", 29);
            c[30] = commonclass.getTextcolumn("开票备注", 80, 1, false, true, true, "fph_fpnote", 30);

            if (dtcoltable_list.Rows.Count > 0)
            {
                for (int i = 0; i < dtcoltable_list.Rows.Count; i++)
                {
                    // Each extra fee column takes its header from colname and its width from
                    // Basicfs.getfeenocollength for that name. rebuildsumrows totals these columns
                    // by the same 31 + i index.
                    c[31 + i] = commonclass.getNumbercolumn(dtcoltable_list.Rows[i]["colname"].ToString(), Basicfs.getfeenocollength(dtcoltable_list.Rows[i]["colname"].ToString()), 2, false, true, true, "fee_totals", 4);
                }
            }

            table1.ColumnModel = new XPTable.Models.ColumnModel(c);
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            // Assigning a new TableModel discards any rows already loaded, so callers add data
            // rows after this runs.
            table1.TableModel = new XPTable.Models.TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        /// <summary>
        /// Appends the cached totals row. rebuildsumrows must have built it first, and the same Row
        /// object is added again after every sort.
        /// </summary>
        private void addhz_sumrows()
        {
            table1.BeginUpdate();
            table1.TableModel.Rows.Add(RwAdd_feehislisthz);
            table1.EndUpdate();
        }
        /// <summary>
        /// Builds, but does not insert, the red totals row for table1 by summing every row
        /// currently in the model. It must run while no totals row is present, or the previous
        /// totals would be counted again.
        /// </summary>
        private void rebuildsumrows()
        {
            RwAdd_feehislisthz = new XPTable.Models.Row();
            // Slots 0–8 hold the sums of cells 6–14, slot 9 the invoice amount in cell 28, and
            // slot 10 + j the extra column 31 + j.
            decimal[] dectotal = new decimal[10 + dtcoltable_list.Rows.Count];
            for (int i = 0; i < dectotal.Length; i++)
            {
                // Each total starts as zero with scale 2 (0.00). Decimal addition keeps the larger
                // scale, so totals show two decimals even when every value is whole.
                dectotal[i] = new decimal(0, 0, 0, false, 2);
            }
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                // Every cell summed here must hold a value whose text decimal.Parse accepts. For
                // example, fee_total values 100.50 and 20.00 give dectotal[0] = 120.50.
                dectotal[0] += decimal.Parse(table1.TableModel.Rows[i].Cells[6].Data.ToString());
                dectotal[1] += decimal.Parse(table1.TableModel.Rows[i].Cells[7].Data.ToString());
                dectotal[2] += decimal.Parse(table1.TableModel.Rows[i].Cells[8].Data.ToString());
                dectotal[3] += decimal.Parse(table1.TableModel.Rows[i].Cells[9].Data.ToString());
                dectotal[4] += decimal.Parse(table1.TableModel.Rows[i].Cells[10].Data.ToString());
                dectotal[5] += decimal.Parse(table1.TableModel.Rows[i].Cells[11].Data.ToString());
                dectotal[6] += decimal.Parse(table1.TableModel.Rows[i].Cells[12].Data.ToString());
                dectotal[7] += decimal.Parse(table1.TableModel.Rows[i].Cells[13].Data.ToString());
                dectotal[8] += decimal.Parse(table1.TableModel.Rows[i].Cells[14].Data.ToString());
                dectotal[9] += decimal.Parse(table1.TableModel.Rows[i].Cells[28].Data.ToString());
                for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
                {
                    dectotal[10 + j] += decimal.Parse(table1.TableModel.Rows[i].Cells[31 + j].Data.ToString());
                }
            }
            // Cells are added strictly in column order, and their count must equal the column
            // count. Cell 0 is blank, and table1_DoubleClick uses that blank to recognise the
            // totals row. The label goes in cell 2, the receipt number column.
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(false));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell("合计:"));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(dectotal[0]));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(dectotal[1]));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(dectotal[2]));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(dectotal[3]));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(dectotal[4]));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(dectotal[5]));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(dectotal[6]));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(dectotal[7]));
            // Cell 14, the advance-balance column, gets a null string, so dectotal[8] is not shown
            // in the totals row.
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell((string)null));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));//经手人
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));//收支状态
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));//收支状态
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));
            // Cells 22 and 26 hold false because those columns are checkboxes.
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(false));//审核状态
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));//审核工号
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));//审核时间
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));//开票状态
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(false));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));//开票抬头
            // The invoice amount total goes in cell 28, the numeric column sized for it.
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(dectotal[9]));//开票金额合计

            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));
            RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(""));//开票备注
            // The extra fee totals follow the 31 fixed cells in the same order as their columns.
            for (int j = 0; j < dtcoltable_list.Rows.Count; j++)
            {
                RwAdd_feehislisthz.Cells.Add(new XPTable.Models.Cell(dectotal[10 + j]));
            }
            RwAdd_feehislisthz.ForeColor = Color.Red;

        }


        /// <summary>
        /// After table1 sorts, the row numbers are rebuilt through commonclass.BuildRowIndex and
        /// the cached totals row is appended again. Sorting doesn't change the sums, so
        /// rebuildsumrows is not needed here.
        /// </summary>
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            commonclass.BuildRowIndex(table1);
            addhz_sumrows();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Before sorting, the last row is removed as the totals row. This relies on the totals row
        /// always being last whenever table1 has rows.
        /// </summary>
        private void table1_BeginSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;
            table1.BeginUpdate();
            table1.TableModel.Rows.RemoveAt(table1.TableModel.Rows.Count - 1);//删除合计
            table1.EndUpdate();

        }

        /// <summary>
        /// Edits the customer name, payment method and receipt note of the selected receipt in
        /// wg_feefph. On success, the name and payment are also written to wg_feerec_his.
        /// </summary>
        private void BN_fphxg_Click(object sender, EventArgs e)
        {
            int[] SelIndex = table1.SelectedIndicies;
            if (SelIndex == null) { AddMsg("Ready"); return; }
            if (SelIndex.Length < 1) { AddMsg("Ready"); return; }
            this.Cursor = Cursors.WaitCursor;
            string sfph_id = table1.TableModel.Rows[SelIndex[0]].Cells[2].Text;
            string suser_id = table1.TableModel.Rows[SelIndex[0]].Cells[4].Text;
            string suser_name = table1.TableModel.Rows[SelIndex[0]].Cells[5].Text;
            string spayment = table1.TableModel.Rows[SelIndex[0]].Cells[18].Text;
            string sfph_note = table1.TableModel.Rows[SelIndex[0]].Cells[19].Text;

            frmfeehisxg oFp = new frmfeehisxg();
            oFp.t_payment.Text = spayment;
            oFp.user_name.Text = suser_name;
            oFp.user_id.Text = suser_id;
            oFp.fph_note.Text = sfph_note;

            AppStart.sysShowDialogBox = true;
            if (oFp.ShowDialog() == DialogResult.Cancel)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;
            // As in the other editors, missing modify permission discards the dialog's changes
            // without a message.
            if (pagepower.power_modify == 0)
            {
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.ShowWait();
            AddMsg("正在保存,请稍候...");
            string sExec = "";
            sExec = string.Format("update wg_feefph set user_name='{0}', payment='{1}', fph_note='{2}'  where fph_id='{3}' and user_id='{4}'",
                oFp.user_name.Text.Replace("'", "''"), oFp.t_payment.Text.Replace("'", "''"), oFp.fph_note.Text.Replace("'", "''"), sfph_id.Replace("'", "''"), suser_id.Replace("'", "''"));
            if (AppStart.DataResp.Execcommand(sExec) == 1)
            {
                // Grid cells 5, 18 and 19 are updated only after the main update affects exactly
                // one row.
                table1.TableModel.Rows[SelIndex[0]].Cells[5].Text = oFp.user_name.Text;
                table1.TableModel.Rows[SelIndex[0]].Cells[18].Text = oFp.t_payment.Text;
                table1.TableModel.Rows[SelIndex[0]].Cells[19].Text = oFp.fph_note.Text;
                // The matching wg_feerec_his rows for the same receipt and room get the new name
                // and payment, but not the note. The result of this second update is not checked,
                // so the success message reflects only the first one.
                sExec = string.Format("update wg_feerec_his set user_name='{0}', payment='{1}' where fph_id='{2}' and user_id='{3}'",
                    oFp.user_name.Text.Replace("'", "''"), oFp.t_payment.Text.Replace("'", "''"), sfph_id.Replace("'", "''"), suser_id.Replace("'", "''"));
                AppStart.DataResp.Execcommand(sExec);
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                AddMsg("Ready");
                MessageBox.Show("修改成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                AppStart.HideWait();
                AddMsg("Ready");
                MessageBox.Show("修改失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }
}
