/*
 * Maintains meter records for rooms, organised in a tree of cities, buildings and rooms, and keeps
 * a separate history of meter replacements. Selecting a building or room in treeView1 builds an
 * SQL filter that ListSetRecs_new runs to fill table1; ListChangeRec fills the history table the
 * same way, with the columns InitDataGridView6 sets up. Editing, batch adding, check-all and
 * delete enabling all reach into table1 by fixed cell index, so the order in which ListSetRecs_new
 * adds cells is a layout every other method depends on. Queries are built by string concatenation,
 * with text values passed through sqlstr before they go inside quotes.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Web.Services;
using System.Windows.Forms;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Data;
using TOPReport;

namespace BrasaTro
{
    public partial class frmUserset : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example
        /// O'Hara becomes O''Hara. A null input gives an empty string rather than throwing.
        /// </summary>
        private static string sqlstr(string svalue)
        {
            if (svalue == null) return "";
            return svalue.Replace("'", "''");
        }

        /// <summary>
        /// Sets up the columns of the meter-change history grid. The cell order that ListChangeRec
        /// adds to each row must match the order of these columns.
        /// </summary>
        private void InitDataGridView6(XPTable.Models.Table selectTable)
        {
            // BeginUpdate/EndUpdate stop the control from repainting while its column and table
            // models are swapped.
            selectTable.BeginUpdate();
            // Column 1 is the only checkbox column; the width of the room column comes from the
            // "frmuser_userid_colwidth" setting and falls back to 100.
            selectTable.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]{
            commonclass.getTextcolumn("序号",40,1,false,true,false,"",0),
            commonclass.getCheckBoxColumn("选择",40,1,true,true,true,"", 1),
            commonclass.getTextcolumn("房间编号",AppStart.getwidthconfig("frmuser_userid_colwidth", 100),1,false,true,true,"user_id",2),
            commonclass.getTextcolumn("计量编码",60,1,false,false,true,"ps_id",3),
            commonclass.getTextcolumn("表计名称",130,0,false,true,true,"ps_name",4),
            commonclass.getTextcolumn("安装地点",150,0,false,false,true,"ps_addr",5),
            commonclass.getTextcolumn("仪表种类",80,1,false,true,true,"ps_classid",6),
            commonclass.getTextcolumn("换表起度",80,2,false,true,true,"psc_qd",7),
            commonclass.getTextcolumn("换表止度",80,2,false,true,true,"psc_zd",8),
            commonclass.getTextcolumn("新表起度",80,1,false,true,true,"psc_newread",9),
            commonclass.getTextcolumn("换表日期",80,1,false,true,true,"psc_creatime",10),
            commonclass.getTextcolumn("操作时间",140,1,false,true,true,"psc_creatime",10),
            commonclass.getTextcolumn("操作人员",80,1,false,true,true,"psc_loginid",11),
            commonclass.getTextcolumn("处理状态",80,1,false,true,true,"psc_status",11)
              });
            selectTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            // Starts with an empty TableModel so the grid is usable before any query has filled
            // it.
            selectTable.TableModel = new TableModel();
            selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            selectTable.FullRowSelect = true;
            selectTable.NoItemsText = "";
            selectTable.EndUpdate();
        }

        /// <summary>
        /// Lists meter-change records for meters whose ps_bz is '1', in the cities the user may
        /// access, newest first. swhere is appended straight after the fixed conditions, so it must
        /// be empty or start with " and ".
        /// </summary>
        private void ListChangeRec(XPTable.Models.Table selectTable, string swhere)
        {
            string qry;
            qry = "select ";
            qry += "wg_userinit.user_name as user_name,";
            qry += "wg_userinit.user_tel as user_tel,";
            qry += "wg_userinit.user_address as user_address,";
            qry += "wg_city.city_name as city_name,";
            qry += "wg_pubset.ps_classid as ps_classid,";
            qry += "wg_pubset.user_id as user_id,";
            qry += "wg_pubset.ps_name as ps_name,";
            qry += "wg_pubset.ps_addr as ps_addr,";
            qry += "wg_pubset.ps_status as ps_status,";
            qry += "wg_pubsetChange.ps_id as ps_id,";
            qry += "wg_pubsetChange.psc_id as psc_id,";
            qry += "wg_pubsetChange.psc_qd as psc_qd,";//换表起度
            qry += "wg_pubsetChange.psc_zd as psc_zd,";//换表止度
            qry += "wg_pubsetChange.psc_bl as psc_bl,";
            qry += "wg_pubsetChange.psc_price as psc_price,";
            qry += "wg_pubsetChange.psc_num as psc_num,";
            qry += "wg_pubsetChange.psc_total as psc_total,";
            qry += "wg_pubsetChange.psc_newread as psc_newread,";//新表起度
            qry += "wg_pubsetChange.psc_creatime as psc_creatime,";
            qry += "wg_pubsetChange.psc_status as psc_status,";
            qry += "wg_pubsetChange.psc_date as psc_date,";
            qry += "wg_pubsetChange.rp_id as rp_id,";
            qry += "wg_pubsetChange.psc_loginid as psc_loginid ";
            // An implicit join across four tables: a change row appears only when its meter, the
            // meter's room and the room's city all exist.
            qry += "from wg_pubsetChange, wg_pubset, wg_userinit, wg_city ";
            qry += "where wg_pubset.user_id=wg_userinit.user_id and wg_city.city_id=wg_userinit.city_id and wg_pubset.ps_id = wg_pubsetChange.ps_id and wg_pubset.ps_bz='1' ";
            // AppStart.access_valid_cities is inserted unquoted, so it must already be a valid SQL
            // list for IN(...).
            qry = qry + "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            qry += swhere;
            DataSet tmpds = new DataSet();
            // The return value is used both as the "found anything" test and as the number of rows
            // to copy, so the loop below depends on it matching the row count of Tables[0].
            int retval = AppStart.DataResp.Readdata(qry + " order by wg_pubsetChange.psc_creatime desc", ref tmpds);
            if (retval < 1)
            {
                // With no results, the grid is cleared rather than left showing an older list.
                commonclass.ResetTable(selectTable, commonclass.TableRowDefaultHeight, "");
            }
            else
            {
                XPTable.Models.Row[] NewRows = new XPTable.Models.Row[retval];
                for (int i = 0; i < retval; i++)
                {
                    // Lets the UI process messages while large result sets are converted row by
                    // row.
                    Application.DoEvents();
                    NewRows[i] = new XPTable.Models.Row();
                    // Cell 0 is a 1-based running number and cell 1 an unchecked checkbox; the
                    // data cells follow in the column order set by InitDataGridView6.
                    NewRows[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell("", false));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["user_id"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_id"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_name"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_addr"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_classid"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["psc_qd"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["psc_zd"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["psc_newread"].ToString()));
                    // psc_date goes under the change-date column, while psc_creatime is shown in
                    // the next cell as the operation time.
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["psc_date"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["psc_creatime"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["psc_loginid"].ToString()));
                    // psc_status "0" means unprocessed, and the whole row is drawn in red; every
                    // other value, including an empty one, shows as processed.
                    if (tmpds.Tables[0].Rows[i]["psc_status"].ToString() == "0")
                    {
                        NewRows[i].Cells.Add(new XPTable.Models.Cell("未处理"));
                        NewRows[i].ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        NewRows[i].Cells.Add(new XPTable.Models.Cell("已处理"));
                    }
                }
                selectTable.BeginUpdate();
                // The table model is replaced in one step rather than added to, which drops any
                // earlier rows and checkbox state.
                selectTable.TableModel = new TableModel(NewRows);
                selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                selectTable.EndUpdate();
                this.Cursor = Cursors.Arrow;
                AddMsg("Ready");
            }
        }

        /// <summary>
        /// Pressing Enter in this field runs the same search as the history Find button.
        /// </summary>
        private void user_id_change_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) BN_Find_ChangeHis_Click(null, null);
        }

        private void BN_Help_ChangeHis_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the help page in the default browser; the empty catch ignores failures
                // such as having no browser associated.
                System.Diagnostics.Process.Start("http://www.galdanex.com/help/brasatro_khzl/thread-102-1-1.aspx");
            }
            catch { }
        }

        private void BN_Close_ChangeHis_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void BN_Help_Click(object sender, System.EventArgs e)
        {
            // The help page is not opened when AppStart.is_oem is set.
            if (AppStart.is_oem) return;
            try
            {
                System.Diagnostics.Process.Start("http://www.galdanex.com/help/brasatro_khzl/thread-102-1-1.aspx");
            }
            catch { }
        }

        private void tsb_close_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Pressing Enter here also starts the history search.
        /// </summary>
        private void slogin_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) BN_Find_ChangeHis_Click(null, null);
        }

        /// <summary>
        /// The toolbar Modify button works the same way as double-clicking a row.
        /// </summary>
        private void tsb_Modify_Click(object sender, System.EventArgs e)
        {
            table1_DoubleClick(null, null);
        }

        /// <summary>
        /// Opens frmsetadd for the first selected row in table1, passing in the cell values by the
        /// index layout from ListSetRecs_new (2 room, 5 address, 6 class, 8 ps_bl, 9 ps_lc, 10
        /// ps_read, 12 product, 13 spec, 14 setid, 15 note). After OK, it writes the edited values
        /// back into the same cells without reloading from the database.
        /// </summary>
        private void table1_DoubleClick(object sender, System.EventArgs e)
        {
            // Without modify permission the double-click does nothing.
            if (pagepower.power_modify == 0) return;
            try
            {
                int[] rows = table1.SelectedIndicies;
                if (rows == null) return;
                if (rows.Length < 1) return;
                this.Cursor = Cursors.WaitCursor;
                // Only the first selected index is used, even when several rows are selected.
                int row = (int)rows.GetValue(0);
                frmsetadd f1 = new frmsetadd();
                f1.edit_status = true;
                f1.ps_id = this.selectId;
                f1.user_id.Text = table1.TableModel.Rows[row].Cells[2].Text;
                f1.ps_addr.Text = table1.TableModel.Rows[row].Cells[5].Text;
                f1.ps_classid.Text = table1.TableModel.Rows[row].Cells[6].Text;
                f1.ps_guige.Text = table1.TableModel.Rows[row].Cells[13].Text;
                f1.ps_lc.Text = table1.TableModel.Rows[row].Cells[9].Text;
                f1.ps_bl.Text = table1.TableModel.Rows[row].Cells[8].Text;
                f1.ps_note.Text = table1.TableModel.Rows[row].Cells[15].Text;
                f1.ps_product.Text = table1.TableModel.Rows[row].Cells[12].Text;
                f1.ps_read.Text = table1.TableModel.Rows[row].Cells[10].Text;
                f1.ps_setid.Text = table1.TableModel.Rows[row].Cells[14].Text;

                // Room and meter class stay read-only while editing, so neither key part of the
                // row can change.
                f1.user_id.Enabled = false;
                f1.ps_classid.Enabled = false;
                // On Cancel the row keeps its old values and only the cursor is restored.
                if (f1.ShowDialog() != DialogResult.OK)
                {
                    this.Cursor = Cursors.Arrow; return;
                }
                table1.TableModel.Rows[row].Cells[5].Text = f1.ps_addr.Text;
                table1.TableModel.Rows[row].Cells[6].Text = f1.ps_classid.Text;
                table1.TableModel.Rows[row].Cells[13].Text = f1.ps_guige.Text;
                table1.TableModel.Rows[row].Cells[8].Text = f1.ps_bl.Text;
                table1.TableModel.Rows[row].Cells[9].Text = f1.ps_lc.Text;
                table1.TableModel.Rows[row].Cells[15].Text = f1.ps_note.Text;
                table1.TableModel.Rows[row].Cells[12].Text = f1.ps_product.Text;
                table1.TableModel.Rows[row].Cells[10].Text = f1.ps_read.Text;
                table1.TableModel.Rows[row].Cells[14].Text = f1.ps_setid.Text;
                // When f1 reports no existing records, cells 16 and 17 (ps_lastread and
                // ps_thisread) are both set to the new ps_read, so the grid shows the initial
                // reading as both the last and the current reading.
                if (!f1.exist_recs)
                {
                    table1.TableModel.Rows[row].Cells[16].Text = f1.ps_read.Text;
                    table1.TableModel.Rows[row].Cells[17].Text = f1.ps_read.Text;
                }
                AddMsg("Ready");
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
            }
            catch
            {
                AddMsg("Ready");
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// After a sort, commonclass.BuildRowIndex is run on the sorted table.
        /// </summary>
        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            commonclass.BuildRowIndex(table1);
        }

        private void table6_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            commonclass.BuildRowIndex(table6);
        }

        /// <summary>
        /// The Delete key only triggers deletion when the user has delete permission (power_delete
        /// == 1).
        /// </summary>
        private void table1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (pagepower.power_delete == 1) tsb_Delete_Click(null, null);
            }
        }

        private void BN_rebuild_meters_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Creates one meter of the chosen class for each room in the selected city (and building,
        /// if one is chosen) that has no meter of that class yet. table1 then shows only the newly
        /// created meters.
        /// </summary>
        private void BN_BatchAdd_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            frmsetbatchadd f1 = new frmsetbatchadd();
            // AppStart.sysShowDialogBox is true only while the batch dialog is open, and it is
            // cleared on both the Cancel and the continue paths.
            AppStart.sysShowDialogBox = true;
            if (f1.ShowDialog() == DialogResult.Cancel)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;
            AddMsg("正在添加,请稍候...");
            AppStart.ShowWaitMsg("正在添加,请稍候...");

            DataSet tmpds = new DataSet();
            string swhere = "";
            swhere = swhere + "select * from wg_userinit where city_id='" + sqlstr(f1.s_selected_city_id) + "'";
            // An empty building id means every room in the city is used.
            if (f1.s_selected_wb_id != "")
            {
                swhere = swhere + " and build_id='" + sqlstr(f1.s_selected_wb_id) + "'";
            }
            int retval = AppStart.DataResp.Readdata(swhere, ref tmpds);
            // If the query finds no rooms, the wait UI is closed before the warning box so the
            // message is not hidden behind it.
            if (retval < 1)
            {
                AddMsg("Ready");
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("所选小区(楼宇)无房间信息,请检查!","提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            int iadd = 0;
            // iall is the percentage each added meter is worth; with 8 rooms it is 12.5, so after
            // 3 meters have been added the bar is at (int)37.5 = 37.
            string ps_id_list = ""; decimal iall = (decimal)100 / retval;
            for (int i = 0; i < retval; i++)
            {
                DataSet tmpds1 = new DataSet();
                string user_id = tmpds.Tables[0].Rows[i]["user_id"].ToString();
                // A room that already has a wg_pubset row of this class is skipped, so running the
                // batch again does not add duplicates.
                if (AppStart.DataResp.Readdata("select * from wg_pubset where ps_classid='" + sqlstr(f1.s_select_ps_classid) + "' and user_id='" + sqlstr(user_id) + "'", ref tmpds1) < 1)
                {
                    string new_ps_id = "";
                    // Each new meter is created with fixed default values, and the room id is also
                    // used as the meter name; new_ps_id receives the generated id on success.
                    if (Dataapps.user_pubset_add(f1.s_select_ps_classid, "1.00", "0.00", "", "0.00", "", user_id, "", user_id, f1.s_selected_city_id, ref new_ps_id))
                    {
                        iadd++;
                        // Builds a quoted, comma-separated id list for the IN(...) query below;
                        // the first id is added without a leading comma.
                        if (ps_id_list == "")
                        {
                            ps_id_list = ps_id_list + "'" + sqlstr(new_ps_id) + "'";
                        }
                        else
                        {
                            ps_id_list = ps_id_list + ",'" + sqlstr(new_ps_id) + "'";
                        }
                    }
                }
                // Progress is based on iadd, not the loop index, so rooms that are skipped or fail
                // do not move the bar; any error from the wait window is ignored so it cannot stop
                // the batch.
                try
                {
                    AppStart.ShowWaitPos((int)(iall * iadd));
                }
                catch
                {

                }
            }
            // The new rows are reloaded only when something was added, because an empty ps_id_list
            // would give an invalid IN() clause.
            if (iadd > 0)
            {
                DataSet tmpdst = new DataSet();
                if (AppStart.DataResp.Readdata("select * from wg_pubset where ps_id in(" + ps_id_list + ")", ref tmpdst) > 0)
                {
                    // The table is cleared first so it shows only the meters created in this run.
                    commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                    int retval2 = tmpdst.Tables[0].Rows.Count;
                    XPTable.Models.Row[] NewRows = new XPTable.Models.Row[retval2];
                    for (int i = 0; i < retval2; i++)
                    {
                        Application.DoEvents();
                        NewRows[i] = new XPTable.Models.Row();
                        // This produces the same 19-cell layout as ListSetRecs_new, so the edit
                        // and delete code reads these rows with the same cell indices.
                        NewRows[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell("0"));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["user_id"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_id"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_name"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_addr"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_classid"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_status"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_bl"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_lc"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_read"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_price"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_product"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_guige"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_setid"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_note"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_lastread"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_thisread"].ToString()));
                        NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpdst.Tables[0].Rows[i]["ps_thisreadtime"].ToString()));
                    }
                    table1.BeginUpdate();
                    table1.TableModel = new TableModel(NewRows);
                    table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                    table1.EndUpdate();
                }
            }
            // show_totals runs whether or not any meter was added.
            this.show_totals();
            AppStart.ShowWaitPos(100);
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
            if (iadd > 0)
            {
                // The message reports iadd, the number of meters actually created, which can be
                // less than the number of rooms.
                MessageBox.Show("成功添加" + iadd.ToString() + "条表计档案!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("处理完成!未添加有效的表计档案!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Checks the checkbox in column 1 of every row in table1; a missing or empty table is left
        /// unchanged.
        /// </summary>
        private void BN_selectall_Click(object sender, System.EventArgs e)
        {
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            // Above 1000 rows a wait window is shown, and DoEvents inside the loop keeps the form
            // repainting.
            if (table1.TableModel.Rows.Count > 1000)
            {
                AddMsg("全选中,请稍候...");
                AppStart.ShowWait();
            }
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                table1.TableModel.Rows[i].Cells[1].Checked = true;
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;

        }

        /// <summary>
        /// Clears every checkbox in column 1; it works like select-all, including the wait window
        /// above 1000 rows.
        /// </summary>
        private void BN_unselectall_Click(object sender, System.EventArgs e)
        {
            if (table1.TableModel == null) return;
            if (table1.TableModel.Rows.Count < 1) return;
            this.Cursor = Cursors.WaitCursor;
            if (table1.TableModel.Rows.Count > 1000)
            {
                AddMsg("反选中,请稍候...");
                AppStart.ShowWait();
            }
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                Application.DoEvents();
                table1.TableModel.Rows[i].Cells[1].Checked = false;
            }
            AddMsg("Ready");
            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Only changes to the checkbox column (1) trigger a recount; other cell events are
        /// ignored.
        /// </summary>
        private void table1_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
        {
            if (e.Column == 1)
            {
                checkTosum();
            }
        }

        /// <summary>
        /// Counts the checked rows in table1 and returns the count, enabling the Delete button only
        /// when it is at least one. A null or empty table disables Delete and returns 0.
        /// </summary>
        private int checkTosum()
        {
            if (table1.TableModel == null)
            {
                tsb_Delete.Enabled = false;
                return 0;
            }
            if (table1.TableModel.Rows.Count < 1)
            {
                tsb_Delete.Enabled = false;
                return 0;
            }

            int retval = 0;
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                if (table1.TableModel.Rows[i].Cells[1].Checked)
                {
                    retval = retval + 1;
                }
            }
            if (retval > 0)
            {
                tsb_Delete.Enabled = true;
            }
            else
            {
                tsb_Delete.Enabled = false;
            }

            return retval;
        }

        private void user_listid_start_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) tsb_Find_Click(null, null);
        }

        private void user_listid_end_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) tsb_Find_Click(null, null);
        }

        /// <summary>
        /// Keeps the two-level checkbox tree consistent after a mouse click: a parent passes its
        /// state to all children, and a child click leaves the parent checked when any sibling is
        /// still checked. For example, unchecking the last checked child of three also unchecks the
        /// parent.
        /// </summary>
        private void treeView2_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Check changes made in code report a different TreeViewAction, so the changes this
            // handler makes to parents and children do not run it again.
            if (e.Action == TreeViewAction.ByMouse)
            {
                TreeNode chsel = e.Node;
                int ilevel = chsel.Level;
                if (ilevel == 0)
                {
                    if (chsel.Nodes.Count > 0)
                    {
                        for (int i = 0; i < chsel.Nodes.Count; i++)
                        {
                            if (chsel.Checked)
                            {
                                chsel.Nodes[i].Checked = true;
                            }
                            else
                            {
                                chsel.Nodes[i].Checked = false;
                            }
                        }
                    }
                }
                else if (ilevel == 1)
                {
                    // Only direct children of the parent are counted; deeper levels are not
                    // handled.
                    TreeNode chnode = chsel.Parent;
                    int checkedchildnum = 0;
                    for (int i = 0; i < chnode.Nodes.Count; i++)
                    {
                        if (chnode.Nodes[i].Checked)
                        {
                            checkedchildnum++;
                        }
                    }
                    if (checkedchildnum == 0)
                    {
                        chnode.Checked = false;
                    }
                    else
                    {
                        chnode.Checked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the city_id of the first city whose name matches exactly, or "" when none does.
        /// </summary>
        private string getcity_id(string scity_name)
        {
            DataSet tmpds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + sqlstr(scity_name) + "'", ref tmpds) > 0)
            {
                return tmpds.Tables[0].Rows[0]["city_id"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Returns the wb_id of the named building within the given city, or "" when not found; an
        /// unknown city id simply finds nothing.
        /// </summary>
        private string getcitybuild_id(string scity_id, string sbuild_name)
        {
            DataSet tmpds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlstr(scity_id) + "' and wb_name='" + sqlstr(sbuild_name) + "'", ref tmpds) > 0)
            {
                return tmpds.Tables[0].Rows[0]["wb_id"].ToString();
            }
            return "";
        }

        /// <summary>
        /// Adds one child node per room in the building, ordered by user_listid. The node text
        /// starts with user_id followed by '|', because treeView1_AfterSelect splits on '|' and
        /// uses the first part as the room id.
        /// </summary>
        private void loadtreeroom_rooms(TreeNode trnode, string scity_id, string swb_id)
        {
            DataSet tmpds = new DataSet();
            int retval = AppStart.DataResp.Readdata("select * from wg_userinit where city_id='" + sqlstr(scity_id) + "' and build_id='" + sqlstr(swb_id) + "' order by user_listid", ref tmpds);
            if (retval < 1) return;
            for (int i = 0; i < retval; i++)
            {
                TreeNode chnode = new TreeNode();
                string strrmname = tmpds.Tables[0].Rows[i]["RM_SRVID"].ToString();
                // RM_SRVID "0" and any unlisted value both use "user_id||address"; the double bar
                // leaves an empty middle field, so "A101||North" splits into "A101", "" and
                // "North".
                if (strrmname == "0")
                {////普通住宅
                    chnode.Text = tmpds.Tables[0].Rows[i]["user_id"].ToString();
                    if (tmpds.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        chnode.Text = tmpds.Tables[0].Rows[i]["user_id"].ToString() + "||" + tmpds.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                else if (strrmname == "1" || strrmname == "2")
                {///办公写字楼
                    chnode.Text = tmpds.Tables[0].Rows[i]["user_id"].ToString() + "|" + tmpds.Tables[0].Rows[i]["user_name"].ToString();
                    if (tmpds.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        chnode.Text = chnode.Text + "|" + tmpds.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                else
                {
                    chnode.Text = tmpds.Tables[0].Rows[i]["user_id"].ToString();
                    if (tmpds.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        chnode.Text = chnode.Text + "||" + tmpds.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                trnode.Nodes.Add(chnode);
            }
        }

        /// <summary>
        /// Reacts to a selection in the location tree. A level-1 building node without children
        /// only loads its rooms; once loaded, selecting it lists the meters of every room in the
        /// building. A level-2 room node lists that room's meters, and s_selected_rmid is set only
        /// in that case.
        /// </summary>
        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            TreeNode chsel = e.Node;
            // s_selected_rmid is cleared first so that no earlier room choice survives a selection
            // that is not a room.
            s_selected_rmid = "";
            if (chsel == null) return;
            if (chsel.Level == 1)
            {
                // The building node is identified by its text and its parent city's text, so both
                // names must match database rows exactly.
                string ucity_id = getcity_id(chsel.Parent.Text);
                string ub_id = getcitybuild_id(ucity_id, chsel.Text);
                bool if_has_child = false;
                if(chsel.Nodes.Count>0)
                {
                    if_has_child = true;
                }
                // Rooms are loaded the first time a building is selected; that first click does
                // not list meters.
                if (!if_has_child)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // If either lookup fails, no rooms are loaded and the node stays empty, so the
                    // next click takes this path again.
                    if (ucity_id != "" && ub_id != "")
                    {
                        loadtreeroom_rooms(chsel, ucity_id, ub_id);
                    }
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                    tabPage2.Text = " 表计列表";
                    DataSet tmpds = new DataSet();
                    // The building's rooms are read again here to build the IN(...) list of quoted
                    // user_ids, instead of taking them from the child nodes.
                    if (AppStart.DataResp.Readdata("select * from wg_userinit where city_id='" + sqlstr(ucity_id) + "' and build_id='" + sqlstr(ub_id) + "' order by user_listid", ref tmpds) > 0)
                    {
                        string roomlist = "";
                        for (int i = 0; i < tmpds.Tables[0].Rows.Count; i++)
                        {
                            if (roomlist == "")
                            {
                                roomlist = roomlist + "'" + sqlstr(tmpds.Tables[0].Rows[i]["user_id"].ToString()) + "'";
                            }
                            else
                            {
                                roomlist = roomlist + ",'" + sqlstr(tmpds.Tables[0].Rows[i]["user_id"].ToString()) + "'";
                            }
                        }

                        this.Cursor = Cursors.WaitCursor;
                        tsb_Find.Enabled = false;
                        AddMsg("正在查询,请稍候...");
                        commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                        string qry = "";
                        qry = " and wg_pubset.user_id in(" + roomlist + ")";
                        // getmliditem receives the filter by ref and may add to it before the
                        // query runs.
                        getmliditem(ref qry);
                        ListSetRecs_new(table1, qry);
                        s_selected_rmid = "";
                    }
                    AddMsg("Ready");
                    tsb_Find.Enabled = true;
                    this.Cursor = Cursors.Arrow;
                }
            }
            else if (chsel.Level == 2)
            {
                this.Cursor = Cursors.WaitCursor;
                tabPage2.Text = " 表计列表";
                // Only the first '|'-separated field is used as the room id, which
                // loadtreeroom_rooms places first in every node format.
                string[] uids = chsel.Text.Split('|');
                this.Cursor = Cursors.WaitCursor;
                tsb_Find.Enabled = false;
                AddMsg("正在查询,请稍候...");
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                string qry = "";
                qry = " and wg_pubset.user_id='" + sqlstr(uids[0]) + "'";
                getmliditem(ref qry);
                ListSetRecs_new(table1, qry);
                s_selected_rmid = uids[0];
                AddMsg("Ready");
                tsb_Find.Enabled = true;
                this.Cursor = Cursors.Arrow;
            }
            // Restores the cursor on every path, including the lazy-load branch, which sets a wait
            // cursor and does not reset it itself.
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Runs the default meter query with swhere appended (which must start with " and "),
        /// ordered by room and meter class, and loads the results into selectTable. Cell positions
        /// 0–18 set here are the indices used by the edit dialog and the batch add.
        /// </summary>
        private void ListSetRecs_new(XPTable.Models.Table selectTable, string swhere)
        {
            try
            {
                DataSet tmpds = new DataSet();
                int retval = AppStart.DataResp.Readdata(this.GetDefaultQueryString() + swhere + " order by wg_userinit.user_listid, wg_pubset.ps_classid", ref tmpds);
                // No rows clears the table and leaves the tab caption as the caller set it.
                if (retval < 1)
                {
                    commonclass.ResetTable(selectTable, commonclass.TableRowDefaultHeight, "");
                    AddMsg("Ready");
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                selectTable.Enabled = true;
                XPTable.Models.Row[] NewRows = new XPTable.Models.Row[retval];
                for (int i = 0; i < retval; i++)
                {
                    Application.DoEvents();
                    NewRows[i] = new XPTable.Models.Row();
                    NewRows[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                    // The checkbox cell starts with the text "0".
                    NewRows[i].Cells.Add(new XPTable.Models.Cell("0"));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["user_id"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_id"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_name"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_addr"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_classid"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_status"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_bl"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_lc"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_read"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_price"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_product"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_guige"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_setid"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_note"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_lastread"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_thisread"].ToString()));
                    NewRows[i].Cells.Add(new XPTable.Models.Cell(tmpds.Tables[0].Rows[i]["ps_thisreadtime"].ToString()));
                }
                selectTable.BeginUpdate();
                selectTable.TableModel = new TableModel(NewRows);
                selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                selectTable.EndUpdate();
                // The tab caption shows the number of meters loaded.
                tabPage2.Text = " 表计列表:" + retval.ToString();
                this.Cursor = Cursors.Arrow;
                AddMsg("Ready");
            }
            catch
            {
                // Any failure, including in building the query or reading a column, leaves an
                // empty table with a 20-pixel row height and a "no meters" message.
                commonclass.ResetTable(selectTable, 20, "无表计!");
                AddMsg("Ready");
                this.Cursor = Cursors.Arrow;
            }
        }
    }
}
