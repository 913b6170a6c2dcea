using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// 数据库维护(单机版): 备份数据库到系统设置的备份目录并登记到 DbBackup, 从选中的备份恢复, 删除备份
    /// </summary>
    public partial class frmSysdb : DevComponents.DotNetBar.Office2007Form
    {
        private PagePower pagepower = new PagePower("frmSysdb");

        public frmSysdb()
        {
            InitializeComponent();
            // The form first fills the screen's working area, and Load then maximizes it.
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            InitDataGridView();
            // A zero power value hides the button. Restore and Delete are also disabled until a
            // row is selected.
            if (pagepower.power_insert == 0) BN_Backup.Visible = false;
            if (pagepower.power_modify == 0) BN_Restore.Visible = false;
            if (pagepower.power_delete == 0) BN_Delete.Visible = false;
            ListRecs();
        }

        private void frmSysdb_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void AddMsg(string sMsg)
        {
            // With no main window open, status messages are dropped.
            if (AppStart.fsApp != null) AppStart.fsApp.ShowMsg(sMsg);
        }

        private void InitDataGridView()
        {
            table1.BeginUpdate();
            // The column order must match the cell order in ListRecs. Restore and Delete read
            // Cells[1] to Cells[5] by position.
            table1.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false, "", 0),
                commonclass.getTextcolumn("备份文件", 160, 1, false, true, true, "File_Id", 1),
                commonclass.getTextcolumn("文件位置", 360, 0, false, true, true, "File_Loc", 2),
                commonclass.getTextcolumn("大小(MB)", 80, 2, false, true, true, "File_Size", 3),
                commonclass.getTextcolumn("操作人员", 100, 1, false, true, true, "sLogin", 4),
                commonclass.getTextcolumn("备份时间", 140, 1, false, true, true, "sTime", 5)});
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        //备份目录(系统设置)
        private string getbackupdir()
        {
            return AppStart.loadini("system", "backupdir").Trim();
        }

        public void ListRecs()
        {
            Lab_dir.Text = "备份目录: " + getbackupdir();
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            // The table reset clears the selection, so these stay disabled until SelectionChanged
            // runs.
            BN_Restore.Enabled = false;
            BN_Delete.Enabled = false;
            DataSet ds = new DataSet();
            int n = AppStart.DataResp.Readdata("select * from DbBackup order by sTime desc", ref ds);
            // With no records, the table stays empty.
            if (n < 1) return;
            Row[] rows = new Row[n];
            for (int i = 0; i < n; i++)
            {
                DataRow dr = ds.Tables[0].Rows[i];
                rows[i] = new Row();
                rows[i].Cells.Add(new Cell((i + 1).ToString()));
                rows[i].Cells.Add(new Cell(dr["File_Id"].ToString()));
                rows[i].Cells.Add(new Cell(dr["File_Loc"].ToString()));
                rows[i].Cells.Add(new Cell(dr["File_Size"].ToString()));
                rows[i].Cells.Add(new Cell(dr["sLogin"].ToString()));
                rows[i].Cells.Add(new Cell(dr["sTime"].ToString()));
                // A row is greyed when its file is missing, but it stays listed so it can still be
                // deleted.
                if (!File.Exists(dr["File_Loc"].ToString())) rows[i].ForeColor = System.Drawing.Color.Gray;
            }
            table1.BeginUpdate();
            table1.TableModel = new TableModel(rows);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
        }

        private void BN_Find_Click(object sender, EventArgs e)
        {
            ListRecs();
        }

        //备份
        private void BN_Backup_Click(object sender, EventArgs e)
        {
            string sDisk = getbackupdir();
            if (sDisk == "")
            {
                MessageBox.Show("请先在系统设置中设置备份目录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                if (!Directory.Exists(sDisk)) Directory.CreateDirectory(sDisk);
                // The full path is stored as File_Loc, so later existence checks do not depend on
                // the working directory.
                sDisk = Path.GetFullPath(sDisk);
            }
            catch (Exception ex)
            {
                MessageBox.Show("备份目录无法创建!" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在备份,请稍候...");
            AppStart.ShowWait();
            // The name has one-second resolution, as in bak_yyyyMMddHHmmss.
            string bakname = "bak_" + DateTime.Now.ToString("yyyyMMddHHmmss");
            string sroot = Path.Combine(sDisk, bakname);
            int iret = DataParam.Execcommand("BACKUP DATABASE TO ?", sroot);
            // The message is read right after the command, before the registration calls below
            // run.
            string smsg = AppStart.DataResp.sMsg;
            bool bok = false;
            // Success requires both a non-negative return and a file at the name with ".1"
            // appended.
            FileInfo fi = new FileInfo(sroot + ".1");
            if (iret >= 0 && fi.Exists)
            {
                string sseq = "";
                // The size is in MB to two places, for example 5242880 bytes gives "5.00".
                string ssize = (fi.Length / 1048576m).ToString("0.00");
                string stime = Basicfs.GetTimeString();
                // If adding the record returns false, the existing record is updated instead.
                bok = Dataapps.dbbackup_add(fi.Name, fi.FullName, ssize, AppStart.sLoginId, stime, ref sseq)
                    || Dataapps.dbbackup_update(fi.Name, fi.FullName, ssize, AppStart.sLoginId, stime);
                if (bok) Dataapps.add_worklog("", stime, "备份数据库:" + fi.FullName);
            }
            AppStart.HideWait();
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            // The list is refreshed before the message box, so it already shows the result.
            ListRecs();
            if (bok)
                MessageBox.Show("备份成功!\n" + fi.FullName, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("备份失败!" + smsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        //恢复
        private void BN_Restore_Click(object sender, EventArgs e)
        {
            int[] idx = table1.SelectedIndicies;
            if (idx == null || idx.Length < 1)
            {
                MessageBox.Show("请选择要恢复的备份!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only the first selected row is used, and Cells[2] holds its file location.
            string sfile = table1.TableModel.Rows[idx[0]].Cells[2].Text;
            if (!File.Exists(sfile))
            {
                MessageBox.Show("备份文件不存在!\n" + sfile, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("请注意,恢复后当前数据将被备份时的数据替换,确认恢复吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                return;
            // The rows are copied before the restore, because the restored DbBackup has only the
            // records that existed at backup time.
            Row[] rows = new Row[table1.TableModel.Rows.Count];
            table1.TableModel.Rows.CopyTo(rows, 0);
            this.Cursor = Cursors.WaitCursor;
            AddMsg("正在恢复,请稍候...");
            AppStart.ShowWait();
            int iret = DataParam.Execcommand("RESTORE DATABASE FROM ?", sfile);
            string smsg = AppStart.DataResp.sMsg;
            AppStart.HideWait();
            AddMsg("Ready");
            this.Cursor = Cursors.Arrow;
            if (iret < 0)
            {
                MessageBox.Show("恢复失败!" + smsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //恢复的数据中没有此后的备份登记: 仍存在的备份文件重新登记
            foreach (Row r in rows)
            {
                string sseq = "";
                // Only backups whose files still exist are registered again. A failed add is
                // ignored.
                if (File.Exists(r.Cells[2].Text))
                    Dataapps.dbbackup_add(r.Cells[1].Text, r.Cells[2].Text, r.Cells[3].Text, r.Cells[4].Text, r.Cells[5].Text, ref sseq);
            }
            Dataapps.add_worklog("", Basicfs.GetTimeString(), "恢复数据库:" + sfile);
            ListRecs();
            MessageBox.Show("恢复成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //删除备份
        private void BN_Delete_Click(object sender, EventArgs e)
        {
            int[] idx = table1.SelectedIndicies;
            // With no selection, nothing happens and no message is shown.
            if (idx == null || idx.Length < 1) return;
            string sid = table1.TableModel.Rows[idx[0]].Cells[1].Text;
            string sfile = table1.TableModel.Rows[idx[0]].Cells[2].Text;
            if (!commonclass.Ask_ConfirmDel("确定要删除备份 " + sid + " 及其文件吗?"))
                return;
            // The file is deleted only if at least one record was removed.
            if (DataParam.Execcommand("delete from DbBackup where File_Id=?", sid) < 1)
            {
                MessageBox.Show("删除失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            try
            {
                // A file deletion error is ignored, so the list still refreshes after the record
                // is gone.
                if (File.Exists(sfile)) File.Delete(sfile);
            }
            catch
            {
            }
            ListRecs();
        }

        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] idx = table1.SelectedIndicies;
            bool bsel = idx != null && idx.Length > 0;
            BN_Restore.Enabled = bsel;
            BN_Delete.Enabled = bsel;
        }

        private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            commonclass.BuildRowIndex(table1);
        }

        private void BN_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
