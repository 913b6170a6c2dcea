/*
 * Shows the logged-in user's internal messages on two tabs. The first tab lists received messages
 * by joining `syssmslist` (one row per recipient, holding `read_status`) to `syssms` (the message
 * itself), filtered by read status. The second tab lists messages whose `sms_slogin` is the
 * current login, each with its recipient list. Both grids are rebuilt from the database on every
 * query, tab switch or filter change. Delete, mark-read and modify act on the database first and
 * change a grid row only after the database reports success. The handlers read cells by fixed
 * index, so the column order built in `InitDataGridView` and `InitDataGridView2` must match the
 * order in which `getmsglist` and `getsms` add cells.
 */
namespace BrasaTro
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Odbc;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using XPTable.Events;
    using XPTable.Models;

    /// <summary>
    /// Maximised form whose buttons are enabled and disabled from the check-box and selection state
    /// of `table1` (received messages) and `table2` (sent messages).
    /// </summary>
    public class frmsendmsghis : Office2007Form
    {
        private Bar bar3;
        private CustomTabControl customTabControl1;
        private IContainer components = null;
        private ButtonItem BN_Help;
        public ButtonX BN_DelMyMsg;
        public ButtonX BN_delete_melist;
        public ButtonX BN_Findmsg;
        public ButtonX BN_FindMyMsg;
        public ButtonX BN_ModifyMyMsg;
        public ButtonX BN_read_bz;
        public ButtonX BN_select_melist;
        public ButtonX BN_select_mysms;
        public ButtonX BN_unselect_melist;
        public ButtonX BN_unselect_mysms;
        private ButtonItem tsb_Close;
        /// <summary>
        /// Stays true while the constructor loads data. Filter changes and tab changes are ignored
        /// while it is true, so setting the combo's SelectedIndex in the constructor does not run a
        /// second query. It is cleared only at the end of the constructor's try block, so an
        /// exception there leaves it true, and those events then do nothing for the life of the
        /// form.
        /// </summary>
        private bool isinit = true;
        public LabelX labelX18;
        public ComboBoxEx read_status;
        /// <summary>
        /// Received-message grid: column 1 is the check box, 2 is sms_id, 8 is rev_userid and 9 is
        /// read_status.
        /// </summary>
        private Table table1;
        /// <summary>
        /// Sent-message grid: column 1 is the check box, 2 is sms_id, 3 is the level, 4 the
        /// content, 5 the start date and 6 the comma-joined recipient list.
        /// </summary>
        private Table table2;
        private TabPage tabPage1;
        private TabPage tabPage2;

        /// <summary>
        /// Sizes the form to the working area of its screen, builds both column models, fills the
        /// read-status filter and loads the received list. Any exception in that sequence is
        /// swallowed, and the status line reads Ready either way. The sent list is loaded only when
        /// its tab is shown or its query button is pressed.
        /// </summary>
        public frmsendmsghis()
        {
            this.InitializeComponent();
            base.Width = Screen.GetWorkingArea(this).Width;
            base.Height = Screen.GetWorkingArea(this).Height;
            try
            {
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
                this.InitDataGridView();
                this.InitDataGridView2();
                // The order of the items matters. `getmsglist` treats index 0 as "no filter" and
                // uses the text of every other item as the literal read_status value in the query.
                this.read_status.Items.Clear();
                this.read_status.Items.Add("全部");
                this.read_status.Items.Add("未阅读");
                this.read_status.Items.Add("已阅读");
                // Index 1 makes the unread filter the default. The change event this fires does
                // nothing because isinit is still true, so the `getmsglist` call below is the only
                // initial load.
                this.read_status.SelectedIndex = 1;
                this.getmsglist();
                this.isinit = false;
            }
            catch
            {
            }
            this.AddMsg("Ready");
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL or DataTable filter literal by doubling each
        /// single quote. For example, O'Neil becomes O''Neil. Null becomes the empty string. Every
        /// string-built query in the form passes user or login values through it.
        /// </summary>
        private static string sqltext(string value)
        {
            return (value == null) ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Forwards status text to the application-wide message display held by `AppStart.fsApp`.
        /// </summary>
        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        /// <summary>
        /// Deletes, for each checked row, only the current recipient's `syssmslist` row, matched on
        /// sms_id and rev_userid. The `syssms` message and other recipients' rows are left in
        /// place. The user must confirm, and Cancel leaves everything unchanged.
        /// </summary>
        private void BN_delete_melist_Click(object sender, EventArgs e)
        {
            if (!commonclass.IsHasSelected(this.table1, 1))
            {
                MessageBox.Show("请先选中您要删除的消息!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                DialogResult result1 = MessageBox.Show("删除所选消息,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result1 != DialogResult.Cancel)
                {
                    int num;
                    // The delete button stays disabled during the loop. It is re-enabled
                    // afterwards only if checked rows remain, for example rows whose delete did
                    // not affect exactly one record.
                    this.BN_delete_melist.Enabled = false;
                    this.Cursor = Cursors.WaitCursor;
                    this.AddMsg("正在删除,请稍候...");
                    AppStart.ShowWait();
                    num = this.table1.TableModel.Rows.Count;
                    int index = 0;
                    while (index < num)
                    {
                        Application.DoEvents();
                        // Walks the rows from last to first, so that RemoveAt never shifts a row
                        // not yet visited. With 3 rows, index 0, 1, 2 maps to rows 2, 1, 0, so
                        // removing row 2 leaves rows 0 and 1 where they were.
                        int num1 = (num - 1) - index;
                        if (this.table1.TableModel.Rows[num1].Cells[1].Checked)
                        {
                            string text1 = this.table1.TableModel.Rows[num1].Cells[2].Text;
                            string text2 = this.table1.TableModel.Rows[num1].Cells[8].Text;
                            // The grid row is removed only when the delete reports exactly one
                            // affected record. Any other count leaves the row, and its check mark,
                            // in place.
                            if (AppStart.DataResp.Execcommand("delete from syssmslist where sms_id='" + sqltext(text1) + "' and rev_userid='" + sqltext(text2) + "'") == 1)
                            {
                                this.table1.BeginUpdate();
                                this.table1.TableModel.Rows.RemoveAt(num1);
                                this.table1.EndUpdate();
                            }
                        }
                        index++;
                    }
                    // Recomputed after the loop because rows that failed to delete are still
                    // checked.
                    if (!commonclass.IsHasSelected(this.table1, 1))
                    {
                        this.BN_delete_melist.Enabled = false;
                    }
                    else
                    {
                        this.BN_delete_melist.Enabled = true;
                    }
                    if (this.table1.TableModel.Rows.Count > 0)
                    {
                        this.BN_select_melist.Enabled = true;
                        this.BN_unselect_melist.Enabled = true;
                    }
                    else
                    {
                        this.BN_select_melist.Enabled = false;
                        this.BN_unselect_melist.Enabled = false;
                    }
                    // Renumbers the sequence column 0 so the numbers stay contiguous after
                    // removals.
                    commonclass.BuildRowIndex(this.table1);
                    this.AddMsg("删除完成!");
                    AppStart.HideWait();
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Deletes each checked sent message. The `syssms` row is deleted first. Only if exactly
        /// one row was affected are all of that message's `syssmslist` recipient rows deleted and
        /// the grid row removed. The two deletes are separate commands, and the result of the
        /// second is not checked.
        /// </summary>
        private void BN_DelMyMsg_Click(object sender, EventArgs e)
        {
            if (!commonclass.IsHasSelected(this.table2, 1))
            {
                MessageBox.Show("请先选择要删除的消息!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                DialogResult result1 = MessageBox.Show("删除所选消息,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result1 != DialogResult.Cancel)
                {
                    int num;
                    // Modify is disabled because the selected row may be removed. It comes back
                    // only through a later selection change.
                    this.BN_ModifyMyMsg.Enabled = false;
                    this.BN_DelMyMsg.Enabled = false;
                    this.Cursor = Cursors.WaitCursor;
                    this.AddMsg("正在删除,请稍候...");
                    AppStart.ShowWait();
                    num = this.table2.TableModel.Rows.Count;
                    int index = 0;
                    while (index < num)
                    {
                        Application.DoEvents();
                        // Reverse index, as in the received-list delete, so RemoveAt does not
                        // disturb rows still to be visited.
                        int num1 = (num - 1) - index;
                        if (this.table2.TableModel.Rows[num1].Cells[1].Checked)
                        {
                            string text1 = this.table2.TableModel.Rows[num1].Cells[2].Text;
                            if (AppStart.DataResp.Execcommand("delete from syssms where sms_id='" + sqltext(text1) + "'") == 1)
                            {
                                AppStart.DataResp.Execcommand("delete from syssmslist where sms_id='" + sqltext(text1) + "'");
                                this.table2.BeginUpdate();
                                this.table2.TableModel.Rows.RemoveAt(num1);
                                this.table2.EndUpdate();
                            }
                        }
                        index++;
                    }
                    if (!commonclass.IsHasSelected(this.table2, 1))
                    {
                        this.BN_DelMyMsg.Enabled = false;
                    }
                    else
                    {
                        this.BN_DelMyMsg.Enabled = true;
                    }
                    if (this.table2.TableModel.Rows.Count > 0)
                    {
                        this.BN_select_mysms.Enabled = true;
                        this.BN_unselect_mysms.Enabled = true;
                    }
                    else
                    {
                        this.BN_select_mysms.Enabled = false;
                        this.BN_unselect_mysms.Enabled = false;
                    }
                    // Renumbers column 0 of the sent grid after removals.
                    commonclass.BuildRowIndex(this.table2);
                    this.AddMsg("删除完成!");
                    AppStart.HideWait();
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Reloads the received grid with the current filter. The select buttons are disabled
        /// first, and `getmsglist` re-enables them only when it loads at least one row. Delete and
        /// mark-read keep their previous enabled state.
        /// </summary>
        private void BN_Findmsg_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.BN_Findmsg.Enabled = false;
            this.BN_select_melist.Enabled = false;
            this.BN_unselect_melist.Enabled = false;
            this.AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();
            // Clears the grid before the query, so an empty or failed query leaves it blank rather
            // than showing stale rows.
            commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight_bigbig, "");
            this.getmsglist();
            this.AddMsg("Ready");
            this.BN_Findmsg.Enabled = true;
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
        }

        /// <summary>
        /// Reloads the sent grid. Modify is disabled because the reset clears the selection it
        /// depended on. The select buttons return only when `getsms` loads rows.
        /// </summary>
        private void BN_FindMyMsg_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.BN_FindMyMsg.Enabled = false;
            this.BN_select_mysms.Enabled = false;
            this.BN_unselect_mysms.Enabled = false;
            this.BN_ModifyMyMsg.Enabled = false;
            this.AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();
            commonclass.ResetTable(this.table2, commonclass.TableRowDefaultHeight_bigbig, "");
            this.getsms();
            this.AddMsg("Ready");
            this.BN_FindMyMsg.Enabled = true;
            this.Cursor = Cursors.Arrow;
            AppStart.HideWait();
        }

        /// <summary>
        /// When `AppStart.is_oem` is set the button does nothing. Otherwise it asks the shell to
        /// open the help page, and any failure from Process.Start is ignored.
        /// </summary>
        private void BN_Help_Click(object sender, EventArgs e)
        {
            if (AppStart.is_oem)
            {
            }
            else
            {
                try
                {
                    Process.Start("http://www.helpcenter.example/help/messages/thread-96-1-1.aspx");
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Edits the first selected sent message in a `frmsendsmsxg` dialog pre-filled from cells
        /// 6, 5, 3 and 4. After OK, the database is written only if at least one of the four values
        /// changed. The message fields and the recipient set are then changed together in one ODBC
        /// transaction.
        /// </summary>
        private void BN_ModifyMyMsg_Click(object sender, EventArgs e)
        {
            int[] selectedIndicies = this.table2.SelectedIndicies;
            if (selectedIndicies == null)
            {
                // Reached from a double-click on the grid as well as from the button, so an empty
                // selection must simply return.
                return;
            }
            if (selectedIndicies.Length < 1)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            frmsendsmsxg xg1 = new frmsendsmsxg();
            // sms_id of the edited message. It keys the update, the recipient lookup and every
            // insert and delete below.
            string text1 = this.table2.TableModel.Rows[selectedIndicies[0]].Cells[2].Text;
            xg1.rev_userid.Text = this.table2.TableModel.Rows[selectedIndicies[0]].Cells[6].Text;
            xg1.sms_startdate.Value = Basicfs.getdatetime(this.table2.TableModel.Rows[selectedIndicies[0]].Cells[5].Text);
            xg1.sms_degree.Text = this.table2.TableModel.Rows[selectedIndicies[0]].Cells[3].Text;
            xg1.sms_note.Text = this.table2.TableModel.Rows[selectedIndicies[0]].Cells[4].Text;
            xg1.callen();
            if (xg1.ShowDialog() == DialogResult.Cancel)
            {
                this.Cursor = Cursors.Arrow;
            }
            else
            {
                // Change detection stops at the first difference. The date is compared as
                // yyyy-MM-dd, the same format written back to cell 5 on success, so an unchanged
                // date compares equal after one successful edit.
                bool flag1 = false;
                if (!flag1 && (this.table2.TableModel.Rows[selectedIndicies[0]].Cells[6].Text != xg1.rev_userid.Text))
                {
                    flag1 = true;
                }
                if (!flag1 && (this.table2.TableModel.Rows[selectedIndicies[0]].Cells[5].Text != xg1.sms_startdate.Value.ToString("yyyy-MM-dd")))
                {
                    flag1 = true;
                }
                if (!flag1 && (this.table2.TableModel.Rows[selectedIndicies[0]].Cells[3].Text != xg1.sms_degree.Text))
                {
                    flag1 = true;
                }
                if (!flag1 && (this.table2.TableModel.Rows[selectedIndicies[0]].Cells[4].Text != xg1.sms_note.Text))
                {
                    flag1 = true;
                }
                // No field differs: the dialog's OK is treated like Cancel, and nothing is
                // written.
                if (!flag1)
                {
                    this.Cursor = Cursors.Arrow;
                }
                else
                {
                    this.AddMsg("正在修改,请稍候...");
                    AppStart.ShowWait();
                    this.Cursor = Cursors.WaitCursor;
                    DataSet set1 = new DataSet();
                    // Reads the current recipient rows before the transaction starts. num1 is
                    // their count, and set1 is searched below to decide which recipients to insert
                    // and which to delete.
                    int num1 = AppStart.DataResp.Readdata("select * from syssmslist where sms_id='" + sqltext(text1) + "'", ref set1);
                    bool flag2 = false;
                    string text2 = "";
                    OdbcTransaction transaction1 = null;
                    // The ODBC driver binds `?` placeholders by position, not by name, so each
                    // AddWithValue order must match the order of the placeholders in its
                    // CommandText.
                    try
                    {
                        OdbcCommand command1 = AppStart.DataResp.odbcconnection.CreateCommand();
                        transaction1 = AppStart.DataResp.odbcconnection.BeginTransaction();
                        command1.Connection = AppStart.DataResp.odbcconnection;
                        command1.Transaction = transaction1;
                        bool flag3 = false;
                        command1.Parameters.Clear();
                        command1.CommandText = "update syssms set sms_note=?, sms_degree=?, sms_startdate=? where sms_id=?";
                        command1.Parameters.AddWithValue("sms_note", xg1.sms_note.Text);
                        command1.Parameters.AddWithValue("sms_degree", xg1.sms_degree.Text);
                        command1.Parameters.AddWithValue("sms_startdate", xg1.sms_startdate.Value.ToString("yyyy-MM-dd"));
                        command1.Parameters.AddWithValue("sms_id", text1);
                        // If no `syssms` row was updated, for example because the message was
                        // already deleted, the transaction is rolled back and the recipient steps
                        // are skipped.
                        if (command1.ExecuteNonQuery() < 1)
                        {
                            transaction1.Rollback();
                            flag3 = true;
                        }
                        if (!flag3)
                        {
                            int num2 = 0;
                            // First pass adds recipients. Each id in the dialog's rev_userid_array
                            // that has no existing row for this message is inserted as unread.
                            // When num1 is 0, every id is inserted. Existing recipients keep their
                            // current read_status.
                            while (num2 < xg1.rev_userid_array.Length)
                            {
                                if (num1 > 0)
                                {
                                    // DataTable.Select uses the same quote-doubling rule as SQL
                                    // literals, so sqltext applies here too.
                                    DataRow[] rowArray1 = set1.Tables[0].Select("rev_userid='" + sqltext(xg1.rev_userid_array[num2]) + "' and sms_id='" + sqltext(text1) + "'");
                                    if (rowArray1.Length == 0)
                                    {
                                        command1.Parameters.Clear();
                                        command1.CommandText = "insert into syssmslist(sms_id, rev_userid, read_status) values(?, ?, ?)";
                                        command1.Parameters.AddWithValue("sms_id", text1);
                                        command1.Parameters.AddWithValue("rev_userid", xg1.rev_userid_array[num2]);
                                        command1.Parameters.AddWithValue("read_status", "未阅读");
                                        if (command1.ExecuteNonQuery() < 1)
                                        {
                                            transaction1.Rollback();
                                            flag3 = true;
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    command1.Parameters.Clear();
                                    command1.CommandText = "insert into syssmslist(sms_id, rev_userid, read_status) values(?, ?, ?)";
                                    command1.Parameters.AddWithValue("sms_id", text1);
                                    command1.Parameters.AddWithValue("rev_userid", xg1.rev_userid_array[num2]);
                                    command1.Parameters.AddWithValue("read_status", "未阅读");
                                    if (command1.ExecuteNonQuery() < 1)
                                    {
                                        transaction1.Rollback();
                                        flag3 = true;
                                        break;
                                    }
                                }
                                num2++;
                            }
                            // Second pass removes each old recipient absent from the new array.
                            // With old recipients A and B and new ones B and C, the first pass
                            // inserts C and this pass deletes A, while B's row is untouched.
                            if (num1 > 0)
                            {
                                num2 = 0;
                                while (num2 < num1)
                                {
                                    string text3 = set1.Tables[0].Rows[num2]["rev_userid"].ToString();
                                    bool flag4 = false;
                                    int num3 = 0;
                                    while (num3 < xg1.rev_userid_array.Length)
                                    {
                                        if (xg1.rev_userid_array[num3] == text3)
                                        {
                                            flag4 = true;
                                            break;
                                        }
                                        num3++;
                                    }
                                    if (!flag4)
                                    {
                                        command1.Parameters.Clear();
                                        command1.CommandText = "delete from syssmslist where sms_id=? and rev_userid=?";
                                        command1.Parameters.AddWithValue("sms_id", text1);
                                        command1.Parameters.AddWithValue("rev_userid", text3);
                                        // A delete that affects no row rolls back the whole edit
                                        // and ends this pass.
                                        if (command1.ExecuteNonQuery() < 1)
                                        {
                                            transaction1.Rollback();
                                            flag3 = true;
                                            break;
                                        }
                                    }
                                    num2++;
                                }
                            }
                        }
                        // Commit happens only if no step requested a rollback. flag2 then marks
                        // success for the grid update below.
                        if (!flag3)
                        {
                            transaction1.Commit();
                            flag2 = true;
                        }
                    }
                    catch (Exception exception1)
                    {
                        text2 = exception1.Message;
                        if (transaction1 != null)
                        {
                            try
                            {
                                transaction1.Rollback();
                            }
                            catch
                            {
                            }
                            transaction1.Dispose();
                        }
                    }
                    // The grid row is updated only after a commit, so the displayed values match
                    // what was stored. Cell 6 takes the dialog's recipient text rather than a
                    // fresh `getrecuserid` result.
                    if (flag2)
                    {
                        this.table2.TableModel.Rows[selectedIndicies[0]].Cells[6].Text = xg1.rev_userid.Text;
                        this.table2.TableModel.Rows[selectedIndicies[0]].Cells[5].Text = xg1.sms_startdate.Value.ToString("yyyy-MM-dd");
                        this.table2.TableModel.Rows[selectedIndicies[0]].Cells[3].Text = xg1.sms_degree.Text;
                        this.table2.TableModel.Rows[selectedIndicies[0]].Cells[4].Text = xg1.sms_note.Text;
                        this.AddMsg("Ready");
                        this.Cursor = Cursors.Arrow;
                        AppStart.HideWait();
                        MessageBox.Show("修改成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        this.AddMsg("Ready");
                        this.Cursor = Cursors.Arrow;
                        AppStart.HideWait();
                        // text2 is empty unless an exception occurred, so a rollback caused by a
                        // zero-row result shows only the generic failure text.
                        MessageBox.Show("修改失败!" + text2, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Marks each checked, unread received row as read for the current recipient. The user must
        /// confirm. Rows already read are skipped without a query.
        /// </summary>
        private void BN_read_bz_Click(object sender, EventArgs e)
        {
            if (!commonclass.IsHasSelected(this.table1, 1))
            {
                MessageBox.Show("请先选择要标记的消息!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                DialogResult result1 = MessageBox.Show("标记所选消息为<已阅读>,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result1 != DialogResult.Cancel)
                {
                    int num;
                    this.BN_delete_melist.Enabled = false;
                    this.Cursor = Cursors.WaitCursor;
                    this.AddMsg("标记中,请稍候...");
                    AppStart.ShowWait();
                    num = this.table1.TableModel.Rows.Count;
                    int index = 0;
                    while (index < num)
                    {
                        Application.DoEvents();
                        // Reverse index, because under the unread filter a marked row is removed
                        // from the grid.
                        int num1 = (num - 1) - index;
                        if (this.table1.TableModel.Rows[num1].Cells[1].Checked)
                        {
                            string text1 = this.table1.TableModel.Rows[num1].Cells[2].Text;
                            string text2 = this.table1.TableModel.Rows[num1].Cells[8].Text;
                            // Cell 9 holds the read_status string exactly as loaded by
                            // `getmsglist`. Only rows still showing the unread value are updated.
                            if (this.table1.TableModel.Rows[num1].Cells[9].Text == "未阅读")
                            {
                                if (AppStart.DataResp.Execcommand("update syssmslist set read_status='已阅读' where sms_id='" + sqltext(text1) + "' and rev_userid='" + sqltext(text2) + "'") == 1)
                                {
                                    // Under the unread filter a marked row no longer matches the
                                    // query, so it is removed. Under any other filter it stays,
                                    // relabelled, and drawn black like the read rows in
                                    // `getmsglist`.
                                    if (this.read_status.Text == "未阅读")
                                    {
                                        this.table1.BeginUpdate();
                                        this.table1.TableModel.Rows.RemoveAt(num1);
                                        this.table1.EndUpdate();
                                    }
                                    else
                                    {
                                        this.table1.BeginUpdate();
                                        this.table1.TableModel.Rows[num1].Cells[9].Text = "已阅读";
                                        this.table1.TableModel.Rows[num1].ForeColor = Color.Black;
                                        this.table1.EndUpdate();
                                    }
                                }
                            }
                        }
                        index++;
                    }
                    if (!commonclass.IsHasSelected(this.table1, 1))
                    {
                        this.BN_delete_melist.Enabled = false;
                    }
                    else
                    {
                        this.BN_delete_melist.Enabled = true;
                    }
                    // After marking, no checked row may be unread any more, so `check_bz` normally
                    // disables the mark button again.
                    this.check_bz();
                    if (this.table1.TableModel.Rows.Count > 0)
                    {
                        this.BN_select_melist.Enabled = true;
                        this.BN_unselect_melist.Enabled = true;
                    }
                    else
                    {
                        this.BN_select_melist.Enabled = false;
                        this.BN_unselect_melist.Enabled = false;
                    }
                    commonclass.BuildRowIndex(this.table1);
                    this.AddMsg("Ready");
                    AppStart.HideWait();
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Checks every row of the received grid. For more than 100 rows it shows the wait
        /// indicator, and DoEvents keeps the window painting during the loop. An empty grid or a
        /// missing model does nothing.
        /// </summary>
        private void BN_select_melist_Click(object sender, EventArgs e)
        {
            if (this.table1.TableModel != null)
            {
                if (this.table1.TableModel.Rows.Count >= 1)
                {
                    if (this.table1.TableModel.Rows.Count > 100)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        this.AddMsg("全选中,请稍候...");
                        AppStart.ShowWait();
                    }
                    int index = 0;
                    while (index < this.table1.TableModel.Rows.Count)
                    {
                        Application.DoEvents();
                        this.table1.TableModel.Rows[index].Cells[1].Checked = true;
                        index++;
                    }
                    this.AddMsg("Ready");
                    AppStart.HideWait();
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Same check-all loop for the sent grid, with the wait indicator above 100 rows.
        /// </summary>
        private void BN_select_mysms_Click(object sender, EventArgs e)
        {
            if (this.table2.TableModel != null)
            {
                if (this.table2.TableModel.Rows.Count >= 1)
                {
                    if (this.table2.TableModel.Rows.Count > 100)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        this.AddMsg("全选中,请稍候...");
                        AppStart.ShowWait();
                    }
                    int index = 0;
                    while (index < this.table2.TableModel.Rows.Count)
                    {
                        Application.DoEvents();
                        this.table2.TableModel.Rows[index].Cells[1].Checked = true;
                        index++;
                    }
                    this.AddMsg("Ready");
                    AppStart.HideWait();
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Clears every check box in the received grid rather than inverting it. The wait indicator
        /// appears above 100 rows.
        /// </summary>
        private void BN_unselect_melist_Click(object sender, EventArgs e)
        {
            if (this.table1.TableModel != null)
            {
                if (this.table1.TableModel.Rows.Count >= 1)
                {
                    if (this.table1.TableModel.Rows.Count > 100)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        this.AddMsg("反选中,请稍候...");
                        AppStart.ShowWait();
                    }
                    int index = 0;
                    while (index < this.table1.TableModel.Rows.Count)
                    {
                        Application.DoEvents();
                        this.table1.TableModel.Rows[index].Cells[1].Checked = false;
                        index++;
                    }
                    this.AddMsg("Ready");
                    AppStart.HideWait();
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Clears every check box in the sent grid, with the same 100-row threshold for the wait
        /// indicator.
        /// </summary>
        private void BN_unselect_mysms_Click(object sender, EventArgs e)
        {
            if (this.table2.TableModel != null)
            {
                if (this.table2.TableModel.Rows.Count >= 1)
                {
                    if (this.table2.TableModel.Rows.Count > 100)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        this.AddMsg("反选中,请稍候...");
                        AppStart.ShowWait();
                    }
                    int index = 0;
                    while (index < this.table2.TableModel.Rows.Count)
                    {
                        Application.DoEvents();
                        this.table2.TableModel.Rows[index].Cells[1].Checked = false;
                        index++;
                    }
                    this.AddMsg("Ready");
                    AppStart.HideWait();
                    this.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Enables the mark-read button only if at least one row is both checked and still unread.
        /// The scan stops at the first such row, so in the worst case it visits every row. With an
        /// empty grid the button is disabled.
        /// </summary>
        private void check_bz()
        {
            bool flag1 = false;
            if (this.table1.TableModel != null)
            {
                if (this.table1.TableModel.Rows.Count > 0)
                {
                    int index = 0;
                    while (index < this.table1.TableModel.Rows.Count)
                    {
                        Application.DoEvents();
                        if (this.table1.TableModel.Rows[index].Cells[1].Checked && (this.table1.TableModel.Rows[index].Cells[9].Text == "未阅读"))
                        {
                            flag1 = true;
                            break;
                        }
                        index++;
                    }
                }
            }
            if (flag1)
            {
                this.BN_read_bz.Enabled = true;
            }
            else
            {
                this.BN_read_bz.Enabled = false;
            }
        }

        /// <summary>
        /// Reloads whichever tab has just become visible, so each tab shows fresh data on every
        /// switch. It is ignored during construction. Button states other than those set by the
        /// load routines are not touched.
        /// </summary>
        private void customTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.isinit)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            if (this.customTabControl1.SelectedTab == this.tabPage1)
            {
                commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight_bigbig, "");
                this.getmsglist();
            }
            else
            {
                commonclass.ResetTable(this.table2, commonclass.TableRowDefaultHeight_bigbig, "");
                this.getsms();
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Releases the designer components container before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Maximises the window on load, after the constructor has already sized it to the working
        /// area.
        /// </summary>
        private void frmsendmsghis_Load(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Loads the received-message grid for `AppStart.sLoginId`. A message appears only once its
        /// sms_startdate is on or before today by the client clock, compared as a yyyy-MM-dd
        /// string. Rows are ordered newest sending time first.
        /// </summary>
        private void getmsglist()
        {
            commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight_bigbig, "");
            string text1 = "select ";
            string text2 = text1 + "syssms.sms_id as sms_id, ";
            string text3 = text2 + "syssms.sms_note as sms_note, ";
            string text4 = text3 + "syssms.sms_degree as sms_degree, ";
            string text5 = text4 + "syssms.sms_startdate as sms_startdate, ";
            string text6 = text5 + "syssms.sms_slogin as sms_slogin, ";
            string text7 = text6 + "syssms.sms_stime as sms_stime, ";
            string text8 = text7 + "syssmslist.rev_userid as rev_userid, ";
            string text9 = text8 + "syssmslist.read_status as read_status ";
            text1 = text9 + "from syssmslist, syssms where syssmslist.sms_id = syssms.sms_id ";
            // Index 0 of the filter means all statuses. Any other index filters on the combo's
            // visible text.
            if (this.read_status.SelectedIndex != 0)
            {
                text1 = text1 + "and syssmslist.read_status='" + sqltext(this.read_status.Text) + "'";
            }
            text1 = text1 + "and syssmslist.rev_userid='" + sqltext(AppStart.sLoginId) + "' ";
            text1 = text1 + "and syssms.sms_startdate<='" + DateTime.Now.ToString("yyyy-MM-dd") + "' ";
            DataSet set1 = new DataSet();
            int num1 = AppStart.DataResp.Readdata(text1 + " order by sms_stime desc", ref set1);
            // No rows: the grid stays empty and the select buttons keep whatever state the caller
            // left them in.
            if (num1 < 1)
            {
                commonclass.ResetTable(this.table1, commonclass.TableRowDefaultHeight_bigbig, "");
                this.AddMsg("Ready");
            }
            else
            {
                DateTime time1 = DateTime.Now;
                // Rows are built only when the server time lookup succeeds. If it fails, the grid
                // stays empty even though the query returned data.
                if (!Dataapps.getserver_time(AppStart.DataResp, ref time1))
                {
                    this.AddMsg("Ready");
                }
                else
                {
                    // Cells must be added in the column order set in `InitDataGridView`: sequence
                    // number from 1, an unchecked box, then sms_id, degree, note, start date,
                    // sender, send time, recipient and read_status at index 9.
                    Row[] rowArray1 = new Row[num1];
                    int index = 0;
                    while (index < num1)
                    {
                        Application.DoEvents();
                        rowArray1[index] = new Row();
                        rowArray1[index].Cells.Add(new Cell((index + 1).ToString()));
                        rowArray1[index].Cells.Add(new Cell("", false));
                        rowArray1[index].Cells.Add(new Cell(set1.Tables[0].Rows[index]["sms_id"].ToString()));
                        rowArray1[index].Cells.Add(new Cell(set1.Tables[0].Rows[index]["sms_degree"].ToString()));
                        rowArray1[index].Cells.Add(new Cell(set1.Tables[0].Rows[index]["sms_note"].ToString()));
                        rowArray1[index].Cells.Add(new Cell(set1.Tables[0].Rows[index]["sms_startdate"].ToString()));
                        rowArray1[index].Cells.Add(new Cell(set1.Tables[0].Rows[index]["sms_slogin"].ToString()));
                        rowArray1[index].Cells.Add(new Cell(set1.Tables[0].Rows[index]["sms_stime"].ToString()));
                        rowArray1[index].Cells.Add(new Cell(set1.Tables[0].Rows[index]["rev_userid"].ToString()));
                        // Unread rows are drawn red. `BN_read_bz_Click` turns a row black when it
                        // marks that row read.
                        if (set1.Tables[0].Rows[index]["read_status"].ToString() == "未阅读")
                        {
                            rowArray1[index].ForeColor = Color.Red;
                        }
                        else
                        {
                            rowArray1[index].ForeColor = Color.Black;
                        }
                        rowArray1[index].Cells.Add(new Cell(set1.Tables[0].Rows[index]["read_status"].ToString()));
                        index++;
                    }
                    this.table1.BeginUpdate();
                    // The new TableModel replaces the old one wholesale, so its RowHeight must be
                    // set again.
                    this.table1.TableModel = new TableModel(rowArray1);
                    this.table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight_bigbig;
                    this.table1.EndUpdate();
                    this.BN_select_melist.Enabled = true;
                    this.BN_unselect_melist.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Loads the sent-message grid with every `syssms` row sent by the current login, newest
        /// first. Unlike the received list there is no start-date filter. Each row runs one extra
        /// query through `getrecuserid` to fill its recipient column.
        /// </summary>
        private void getsms()
        {
            commonclass.ResetTable(this.table2, commonclass.TableRowDefaultHeight_bigbig, "");
            string text1 = "select ";
            string text2 = text1 + "syssms.sms_id as sms_id, ";
            string text3 = text2 + "syssms.sms_note as sms_note, ";
            string text4 = text3 + "syssms.sms_degree as sms_degree, ";
            string text5 = text4 + "syssms.sms_startdate as sms_startdate, ";
            string text6 = text5 + "syssms.sms_slogin as sms_slogin, ";
            string text7 = text6 + "syssms.sms_stime as sms_stime ";
            text1 = text7 + "from syssms where syssms.sms_slogin='" + sqltext(AppStart.sLoginId) + "'";
            DataSet set1 = new DataSet();
            int num1 = AppStart.DataResp.Readdata(text1 + " order by syssms.sms_stime desc", ref set1);
            if (num1 < 1)
            {
                commonclass.ResetTable(this.table2, commonclass.TableRowDefaultHeight_bigbig, "");
                this.AddMsg("Ready");
            }
            else
            {
                DateTime time1 = DateTime.Now;
                if (!Dataapps.getserver_time(AppStart.DataResp, ref time1))
                {
                    this.AddMsg("Ready");
                }
                else
                {
                    // Cell order follows `InitDataGridView2`, where recipients come at index 6 and
                    // sender and send time follow. That is the reverse of the sender and recipient
                    // order in the received grid.
                    Row[] rowArray1 = new Row[num1];
                    for (int num2 = 0; num2 < num1; num2++)
                    {
                        Application.DoEvents();
                        rowArray1[num2] = new Row();
                        rowArray1[num2].Cells.Add(new Cell((num2 + 1).ToString()));
                        rowArray1[num2].Cells.Add(new Cell("", false));
                        rowArray1[num2].Cells.Add(new Cell(set1.Tables[0].Rows[num2]["sms_id"].ToString()));
                        rowArray1[num2].Cells.Add(new Cell(set1.Tables[0].Rows[num2]["sms_degree"].ToString()));
                        rowArray1[num2].Cells.Add(new Cell(set1.Tables[0].Rows[num2]["sms_note"].ToString()));
                        rowArray1[num2].Cells.Add(new Cell(set1.Tables[0].Rows[num2]["sms_startdate"].ToString()));
                        rowArray1[num2].Cells.Add(new Cell(this.getrecuserid(set1.Tables[0].Rows[num2]["sms_id"].ToString())));
                        rowArray1[num2].Cells.Add(new Cell(set1.Tables[0].Rows[num2]["sms_slogin"].ToString()));
                        rowArray1[num2].Cells.Add(new Cell(set1.Tables[0].Rows[num2]["sms_stime"].ToString()));
                    }
                    this.table2.BeginUpdate();
                    this.table2.TableModel = new TableModel(rowArray1);
                    this.table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight_bigbig;
                    this.table2.EndUpdate();
                    this.BN_select_mysms.Enabled = true;
                    this.BN_unselect_mysms.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Returns the rev_userid values of all recipient rows for one message, joined with commas
        /// in the order the query returns them. Recipients A, B and C give "A,B,C". With no rows
        /// the result is the empty string.
        /// </summary>
        private string getrecuserid(string sms_id)
        {
            DataSet set1 = new DataSet();
            string text1 = "";
            if (AppStart.DataResp.Readdata("select * from syssmslist where sms_id='" + sqltext(sms_id) + "'", ref set1) >= 1)
            {
                for (int num1 = 0; num1 < set1.Tables[0].Rows.Count; num1++)
                {
                    if (text1 == "")
                    {
                        text1 = text1 + set1.Tables[0].Rows[num1]["rev_userid"].ToString();
                    }
                    else
                    {
                        text1 = text1 + "," + set1.Tables[0].Rows[num1]["rev_userid"].ToString();
                    }
                }
            }
            return text1;
        }

        /// <summary>
        /// Builds the received grid's ten columns. Their positions fix the cell indexes used
        /// everywhere else: 1 is the check box, 2 is sms_id, 8 is rev_userid and 9 is read_status.
        /// The grid starts with an empty model at the shared row height.
        /// </summary>
        private void InitDataGridView()
        {
            this.table1.BeginUpdate();
            this.table1.ColumnModel = new ColumnModel(new Column[] { commonclass.getTextcolumn("序号", 40, 1, false, true, false, "", 0), commonclass.getCheckBoxColumn("选择", 40, 1, true, true, true, "", 1), commonclass.getTextcolumn("消息编码", 100, 1, false, false, true, "sms_id", 2), commonclass.getTextcolumn("级别", 60, 1, false, true, true, "sms_degree", 3), commonclass.getTextcolumn("内容", 300, 0, false, true, true, "sms_note", 4), commonclass.getTextcolumn("生效日期", 100, 1, false, true, true, "sms_startdate", 5), commonclass.getTextcolumn("发送人员", 100, 1, false, true, true, "sms_slogin", 6), commonclass.getTextcolumn("发送时间", 140, 1, false, true, true, "sms_stime", 7), commonclass.getTextcolumn("接收人员", 100, 1, false, false, true, "rev_userid", 8), commonclass.getTextcolumn("阅读状态", 100, 1, false, false, true, "read_status", 9) });
            this.table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            this.table1.TableModel = new TableModel();
            this.table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight_bigbig;
            this.table1.FullRowSelect = true;
            this.table1.NoItemsText = "";
            this.table1.EndUpdate();
        }

        /// <summary>
        /// Builds the sent grid's nine columns. Here 6 holds the recipients, 7 the sender and 8 the
        /// send time, matching the cell order in `getsms`.
        /// </summary>
        private void InitDataGridView2()
        {
            this.table2.BeginUpdate();
            this.table2.ColumnModel = new ColumnModel(new Column[] { commonclass.getTextcolumn("序号", 40, 1, false, true, false, "", 0), commonclass.getCheckBoxColumn("选择", 40, 1, true, true, true, "", 1), commonclass.getTextcolumn("消息编码", 100, 1, false, false, true, "sms_id", 2), commonclass.getTextcolumn("级别", 60, 1, false, true, true, "sms_degree", 3), commonclass.getTextcolumn("内容", 300, 0, false, true, true, "sms_note", 4), commonclass.getTextcolumn("生效日期", 100, 1, false, true, true, "sms_startdate", 5), commonclass.getTextcolumn("接收人员", 200, 1, false, true, true, "rev_userid", 6), commonclass.getTextcolumn("发送人员", 100, 1, false, false, true, "sms_slogin", 7), commonclass.getTextcolumn("发送时间", 140, 1, false, true, true, "sms_stime", 8) });
            this.table2.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            this.table2.TableModel = new TableModel();
            this.table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight_bigbig;
            this.table2.FullRowSelect = true;
            this.table2.NoItemsText = "";
            this.table2.EndUpdate();
        }

        /// <summary>
        /// Creates and lays out the toolbar, the two tab pages and their controls, and wires every
        /// event handler. Only the two query buttons start enabled. All the others wait for data
        /// loads, check changes or selection changes to enable them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmsendmsghis));
            this.bar3 = new Bar();
            this.BN_Help = new ButtonItem();
            this.tsb_Close = new ButtonItem();
            this.customTabControl1 = new CustomTabControl();
            this.tabPage1 = new TabPage();
            this.BN_read_bz = new ButtonX();
            this.BN_delete_melist = new ButtonX();
            this.BN_unselect_melist = new ButtonX();
            this.BN_select_melist = new ButtonX();
            this.BN_Findmsg = new ButtonX();
            this.labelX18 = new LabelX();
            this.read_status = new ComboBoxEx();
            this.table1 = new Table();
            this.tabPage2 = new TabPage();
            this.BN_ModifyMyMsg = new ButtonX();
            this.BN_DelMyMsg = new ButtonX();
            this.BN_unselect_mysms = new ButtonX();
            this.BN_select_mysms = new ButtonX();
            this.BN_FindMyMsg = new ButtonX();
            this.table2 = new Table();
            ((ISupportInitialize) this.bar3).BeginInit();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((ISupportInitialize) this.table1).BeginInit();
            this.tabPage2.SuspendLayout();
            ((ISupportInitialize) this.table2).BeginInit();
            base.SuspendLayout();
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = AccessibleRole.ToolBar;
            this.bar3.Dock = DockStyle.Top;
            this.bar3.DockLine = 1;
            this.bar3.GrabHandleStyle = eGrabHandleStyle.Office2003;
            this.bar3.Items.AddRange(new BaseItem[] { this.BN_Help, this.tsb_Close });
            this.bar3.Location = new Point(0, 0);
            this.bar3.Name = "bar3";
            this.bar3.Size = new Size(0x286, 0x19);
            this.bar3.Stretch = true;
            this.bar3.Style = eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 0x40;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            this.BN_Help.BeginGroup = true;
            this.BN_Help.ButtonStyle = eButtonStyle.ImageAndText;
            this.BN_Help.Image = Properties.Resources.win_help;
            this.BN_Help.ImagePaddingHorizontal = 8;
            this.BN_Help.Name = "BN_Help";
            this.BN_Help.Text = "帮助";
            this.BN_Help.Click += new EventHandler(this.BN_Help_Click);
            this.tsb_Close.BeginGroup = true;
            this.tsb_Close.ButtonStyle = eButtonStyle.ImageAndText;
            this.tsb_Close.GlobalName = "bPrint";
            this.tsb_Close.Image = Properties.Resources.win_close;
            this.tsb_Close.ImagePaddingHorizontal = 8;
            this.tsb_Close.Name = "tsb_Close";
            this.tsb_Close.Text = "关闭";
            this.tsb_Close.Click += new EventHandler(this.tsb_Close_Click);
            this.customTabControl1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.Controls.Add(this.tabPage2);
            this.customTabControl1.DisplayStyleProvider.BorderColor = SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorHot = SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = Color.FromArgb(0x84, 130, 0x84);
            this.customTabControl1.DisplayStyleProvider.CloserColor = Color.DarkGray;
            this.customTabControl1.DisplayStyleProvider.FocusTrack = true;
            this.customTabControl1.DisplayStyleProvider.HotTrack = true;
            this.customTabControl1.DisplayStyleProvider.ImageAlign = ContentAlignment.MiddleLeft;
            this.customTabControl1.DisplayStyleProvider.Opacity = 1f;
            this.customTabControl1.DisplayStyleProvider.Overlap = 0;
            this.customTabControl1.DisplayStyleProvider.Padding = new Point(6, 3);
            this.customTabControl1.DisplayStyleProvider.Radius = 2;
            this.customTabControl1.DisplayStyleProvider.ShowTabCloser = false;
            this.customTabControl1.DisplayStyleProvider.TextColor = SystemColors.ControlText;
            this.customTabControl1.DisplayStyleProvider.TextColorDisabled = SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.TextColorSelected = SystemColors.ControlText;
            this.customTabControl1.HotTrack = true;
            this.customTabControl1.ItemSize = new Size(120, 0x17);
            this.customTabControl1.Location = new Point(1, 0x1f);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new Size(0x285, 0x178);
            this.customTabControl1.TabIndex = 0x42;
            this.customTabControl1.SelectedIndexChanged += new EventHandler(this.customTabControl1_SelectedIndexChanged);
            this.tabPage1.Controls.Add(this.BN_read_bz);
            this.tabPage1.Controls.Add(this.BN_delete_melist);
            this.tabPage1.Controls.Add(this.BN_unselect_melist);
            this.tabPage1.Controls.Add(this.BN_select_melist);
            this.tabPage1.Controls.Add(this.BN_Findmsg);
            this.tabPage1.Controls.Add(this.labelX18);
            this.tabPage1.Controls.Add(this.read_status);
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new Point(4, 0x1c);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(0x27d, 0x158);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "我的消息列表";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.BN_read_bz.AccessibleRole = AccessibleRole.PushButton;
            this.BN_read_bz.Enabled = false;
            this.BN_read_bz.Image = Properties.Resources.rec_modify;
            this.BN_read_bz.Location = new Point(510, 12);
            this.BN_read_bz.Name = "BN_read_bz";
            this.BN_read_bz.Size = new Size(0x63, 0x17);
            this.BN_read_bz.TabIndex = 0x66;
            this.BN_read_bz.Text = "标记已阅读";
            this.BN_read_bz.Click += new EventHandler(this.BN_read_bz_Click);
            this.BN_delete_melist.AccessibleRole = AccessibleRole.PushButton;
            this.BN_delete_melist.Enabled = false;
            this.BN_delete_melist.Image = Properties.Resources.rec_del;
            this.BN_delete_melist.Location = new Point(0x1ad, 12);
            this.BN_delete_melist.Name = "BN_delete_melist";
            this.BN_delete_melist.Size = new Size(0x4b, 0x17);
            this.BN_delete_melist.TabIndex = 0x65;
            this.BN_delete_melist.Text = "删除";
            this.BN_delete_melist.Click += new EventHandler(this.BN_delete_melist_Click);
            this.BN_unselect_melist.AccessibleRole = AccessibleRole.PushButton;
            this.BN_unselect_melist.Enabled = false;
            this.BN_unselect_melist.Image = Properties.Resources.rec_unselectall;
            this.BN_unselect_melist.Location = new Point(0x15c, 12);
            this.BN_unselect_melist.Name = "BN_unselect_melist";
            this.BN_unselect_melist.Size = new Size(0x4b, 0x17);
            this.BN_unselect_melist.TabIndex = 100;
            this.BN_unselect_melist.Text = "反选";
            this.BN_unselect_melist.Click += new EventHandler(this.BN_unselect_melist_Click);
            this.BN_select_melist.AccessibleRole = AccessibleRole.PushButton;
            this.BN_select_melist.Enabled = false;
            this.BN_select_melist.Image = Properties.Resources.rec_selectall;
            this.BN_select_melist.Location = new Point(0x10b, 12);
            this.BN_select_melist.Name = "BN_select_melist";
            this.BN_select_melist.Size = new Size(0x4b, 0x17);
            this.BN_select_melist.TabIndex = 0x63;
            this.BN_select_melist.Text = "全选";
            this.BN_select_melist.Click += new EventHandler(this.BN_select_melist_Click);
            this.BN_Findmsg.AccessibleRole = AccessibleRole.PushButton;
            this.BN_Findmsg.Image = Properties.Resources.rec_find;
            this.BN_Findmsg.Location = new Point(0xba, 12);
            this.BN_Findmsg.Name = "BN_Findmsg";
            this.BN_Findmsg.Size = new Size(0x4b, 0x17);
            this.BN_Findmsg.TabIndex = 0x62;
            this.BN_Findmsg.Text = "查询";
            this.BN_Findmsg.Click += new EventHandler(this.BN_Findmsg_Click);
            this.labelX18.BackColor = Color.Transparent;
            this.labelX18.Location = new Point(7, 12);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new Size(0x42, 0x17);
            this.labelX18.TabIndex = 0x61;
            this.labelX18.Text = "消息状态:";
            this.read_status.DisplayMember = "Text";
            this.read_status.DrawMode = DrawMode.OwnerDrawFixed;
            this.read_status.DropDownStyle = ComboBoxStyle.DropDownList;
            this.read_status.FormattingEnabled = true;
            this.read_status.Location = new Point(0x4d, 12);
            this.read_status.Name = "read_status";
            this.read_status.Size = new Size(0x67, 0x16);
            this.read_status.TabIndex = 0x60;
            this.read_status.SelectedIndexChanged += new EventHandler(this.read_status_SelectedIndexChanged);
            this.table1.AlternatingRowColor = Color.LemonChiffon;
            this.table1.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.table1.GridLines = GridLines.Both;
            this.table1.GridLineStyle = GridLineStyle.Dashed;
            this.table1.Location = new Point(9, 0x29);
            this.table1.Name = "table1";
            this.table1.Size = new Size(0x26c, 0x124);
            this.table1.TabIndex = 0x30;
            this.table1.Text = "table1";
            this.table1.CellCheckChanged += new CellCheckBoxEventHandler(this.table1_CellCheckChanged);
            this.table1.EndSort += new ColumnEventHandler(this.table1_EndSort);
            this.tabPage2.Controls.Add(this.BN_ModifyMyMsg);
            this.tabPage2.Controls.Add(this.BN_DelMyMsg);
            this.tabPage2.Controls.Add(this.BN_unselect_mysms);
            this.tabPage2.Controls.Add(this.BN_select_mysms);
            this.tabPage2.Controls.Add(this.BN_FindMyMsg);
            this.tabPage2.Controls.Add(this.table2);
            this.tabPage2.Location = new Point(4, 0x1c);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(0x27d, 0x158);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "我发送的消息";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.BN_ModifyMyMsg.AccessibleRole = AccessibleRole.PushButton;
            this.BN_ModifyMyMsg.Enabled = false;
            this.BN_ModifyMyMsg.Image = Properties.Resources.rec_modify;
            this.BN_ModifyMyMsg.Location = new Point(510, 12);
            this.BN_ModifyMyMsg.Name = "BN_ModifyMyMsg";
            this.BN_ModifyMyMsg.Size = new Size(0x4b, 0x17);
            this.BN_ModifyMyMsg.TabIndex = 0x6e;
            this.BN_ModifyMyMsg.Text = "修改";
            this.BN_ModifyMyMsg.Click += new EventHandler(this.BN_ModifyMyMsg_Click);
            this.BN_DelMyMsg.AccessibleRole = AccessibleRole.PushButton;
            this.BN_DelMyMsg.Enabled = false;
            this.BN_DelMyMsg.Image = Properties.Resources.rec_del;
            this.BN_DelMyMsg.Location = new Point(0x1ad, 12);
            this.BN_DelMyMsg.Name = "BN_DelMyMsg";
            this.BN_DelMyMsg.Size = new Size(0x4b, 0x17);
            this.BN_DelMyMsg.TabIndex = 0x6d;
            this.BN_DelMyMsg.Text = "删除";
            this.BN_DelMyMsg.Click += new EventHandler(this.BN_DelMyMsg_Click);
            this.BN_unselect_mysms.AccessibleRole = AccessibleRole.PushButton;
            this.BN_unselect_mysms.Enabled = false;
            this.BN_unselect_mysms.Image = Properties.Resources.rec_unselectall;
            this.BN_unselect_mysms.Location = new Point(0x15c, 12);
            this.BN_unselect_mysms.Name = "BN_unselect_mysms";
            this.BN_unselect_mysms.Size = new Size(0x4b, 0x17);
            this.BN_unselect_mysms.TabIndex = 0x6c;
            this.BN_unselect_mysms.Text = "反选";
            this.BN_unselect_mysms.Click += new EventHandler(this.BN_unselect_mysms_Click);
            this.BN_select_mysms.AccessibleRole = AccessibleRole.PushButton;
            this.BN_select_mysms.Enabled = false;
            this.BN_select_mysms.Image = Properties.Resources.rec_selectall;
            this.BN_select_mysms.Location = new Point(0x10b, 12);
            this.BN_select_mysms.Name = "BN_select_mysms";
            this.BN_select_mysms.Size = new Size(0x4b, 0x17);
            this.BN_select_mysms.TabIndex = 0x6b;
            this.BN_select_mysms.Text = "全选";
            this.BN_select_mysms.Click += new EventHandler(this.BN_select_mysms_Click);
            this.BN_FindMyMsg.AccessibleRole = AccessibleRole.PushButton;
            this.BN_FindMyMsg.Image = Properties.Resources.rec_find;
            this.BN_FindMyMsg.Location = new Point(0xba, 12);
            this.BN_FindMyMsg.Name = "BN_FindMyMsg";
            this.BN_FindMyMsg.Size = new Size(0x4b, 0x17);
            this.BN_FindMyMsg.TabIndex = 0x6a;
            this.BN_FindMyMsg.Text = "查询";
            this.BN_FindMyMsg.Click += new EventHandler(this.BN_FindMyMsg_Click);
            this.table2.AlternatingRowColor = Color.LemonChiffon;
            this.table2.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.table2.GridLines = GridLines.Both;
            this.table2.GridLineStyle = GridLineStyle.Dashed;
            this.table2.Location = new Point(9, 0x29);
            this.table2.Name = "table2";
            this.table2.Size = new Size(0x26c, 0x124);
            this.table2.TabIndex = 0x67;
            this.table2.Text = "table2";
            this.table2.SelectionChanged += new SelectionEventHandler(this.table2_SelectionChanged);
            this.table2.DoubleClick += new EventHandler(this.table2_DoubleClick);
            this.table2.CellCheckChanged += new CellCheckBoxEventHandler(this.table2_CellCheckChanged);
            this.table2.EndSort += new ColumnEventHandler(this.table2_EndSort);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x286, 0x19d);
            base.Controls.Add(this.customTabControl1);
            base.Controls.Add(this.bar3);
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "frmsendmsghis";
            this.Text = "我的消息";
            base.Load += new EventHandler(this.frmsendmsghis_Load);
            ((ISupportInitialize) this.bar3).EndInit();
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((ISupportInitialize) this.table1).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((ISupportInitialize) this.table2).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// A new filter choice immediately re-runs the received query through the query button's
        /// handler, which ignores its sender and arguments. It is skipped while the constructor is
        /// still loading.
        /// </summary>
        private void read_status_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.isinit)
            {
                this.BN_Findmsg_Click(null, null);
            }
        }

        /// <summary>
        /// Keeps the delete and mark-read buttons in step with the check boxes after every check
        /// change.
        /// </summary>
        private void table1_CellCheckChanged(object sender, CellCheckBoxEventArgs e)
        {
            if (!commonclass.IsHasSelected(this.table1, 1))
            {
                this.BN_delete_melist.Enabled = false;
            }
            else
            {
                this.BN_delete_melist.Enabled = true;
            }
            this.check_bz();
        }

        /// <summary>
        /// Renumbers the sequence column after a sort so the numbers follow the displayed order.
        /// </summary>
        private void table1_EndSort(object sender, ColumnEventArgs e)
        {
            commonclass.BuildRowIndex(this.table1);
        }

        /// <summary>
        /// Delete is enabled only while at least one sent row is checked.
        /// </summary>
        private void table2_CellCheckChanged(object sender, CellCheckBoxEventArgs e)
        {
            if (!commonclass.IsHasSelected(this.table2, 1))
            {
                this.BN_DelMyMsg.Enabled = false;
            }
            else
            {
                this.BN_DelMyMsg.Enabled = true;
            }
        }

        /// <summary>
        /// Double-clicking a row opens the same edit dialog as the Modify button.
        /// </summary>
        private void table2_DoubleClick(object sender, EventArgs e)
        {
            this.BN_ModifyMyMsg_Click(null, null);
        }

        private void table2_EndSort(object sender, ColumnEventArgs e)
        {
            commonclass.BuildRowIndex(this.table2);
        }

        /// <summary>
        /// Modify is enabled only while at least one row is selected. Edits always use the first
        /// selected row.
        /// </summary>
        private void table2_SelectionChanged(object sender, SelectionEventArgs e)
        {
            int[] selectedIndicies = this.table2.SelectedIndicies;
            if (selectedIndicies == null)
            {
                this.BN_ModifyMyMsg.Enabled = false;
            }
            else if (selectedIndicies.Length < 1)
            {
                this.BN_ModifyMyMsg.Enabled = false;
            }
            else
            {
                this.BN_ModifyMyMsg.Enabled = true;
            }
        }

        /// <summary>
        /// Closes the form.
        /// </summary>
        private void tsb_Close_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
