/*
 * Edits the fee settings. The constructor loads each value from the key store through
 * Dataapps.sys_key_read and from AppStart flags, writing a default of "1" for the two combo
 * settings when they are absent. BN_OK_Click writes every value back to the store with
 * Dataapps.sys_key_set and, for most settings, also to AppStart fields so the rest of the program
 * sees them without reloading. Combo settings are stored as item indexes or "0"/"1", so the item
 * order built in the constructor must match the stored values. BN_checkdata_Click moves fee
 * records whose rec_status is '3' from wg_feerecs into wg_feerecs_his one row at a time, stops at
 * the first failure and reports counts.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Odbc;

namespace BrasaTro
{
    /// <summary>
    /// 收费参数设置
    /// </summary>
    public class frmfeecs : Form
    {
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.ButtonX BN_checkdata;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbx_sysFeezeroStatus;
        /// <summary>
        /// Discount amount; only text that parses as a decimal is persisted by BN_OK_Click.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX t_sysFeeyouhui;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.ButtonX BN_help;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbx_sysFeezeroStatusXg;
        /// <summary>
        /// Designer container released in Dispose when not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage4;
        private DevComponents.DotNetBar.LabelX labelX4;
        /// <summary>
        /// Data-source choice; its SelectedIndex itself is the stored value.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx t_sysFeedatasrc;
        private System.Windows.Forms.TabPage tabPage5;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx t_ysdkskfs;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX9;
        /// <summary>
        /// Single-prepayment-item choice; item 0 maps to stored "0", item 1 to "1".
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx t_yskxmsl;
        /// <summary>
        /// Loads the settings here rather than in frmfeecs_Load, so InitializeComponent must run
        /// first to create the controls being filled.
        /// </summary>
        public frmfeecs()
        {
            InitializeComponent();

            // The two checkboxes come from the in-memory AppStart flags, not from the key store.
            cbx_sysFeezeroStatus.Checked = AppStart.sysFeezeroStatus;
            cbx_sysFeezeroStatusXg.Checked = AppStart.sysFeezeroStatusXg;

            // With ss empty, a failed read leaves the textbox at the designer default "0".
            string ss = "";
            if (Dataapps.sys_key_read("sysFeeyouhui", ref ss))
            {
                t_sysFeeyouhui.Text = ss;
            }

            // ss is preset to "1" before the read; when the key is missing, the default is written
            // back so the next read succeeds.
            ss = "1";
            if (Dataapps.sys_key_read("sysFeedatasrc", ref ss))
            {
            }
            else
            {
                Dataapps.sys_key_set("sysFeedatasrc", "1");
                ss = "1";
            }
            // A stored empty value also falls back to "1".
            if (ss == "") ss = "1";
            t_sysFeedatasrc.Items.Clear();
            t_sysFeedatasrc.Items.Add("手工录入");
            t_sysFeedatasrc.Items.Add("自动生成");
            // The stored string is used as an item index: "0" selects the first item, "1" the
            // second, matching BN_OK_Click, which saves SelectedIndex.ToString().
            t_sysFeedatasrc.SelectedIndex = Int32.Parse(ss);

            // Same load-or-default pattern as sysFeedatasrc, with "1" selecting the second item.
            ss = "1";
            if (Dataapps.sys_key_read("sysYskxmsl", ref ss))
            {
            }
            else
            {
                Dataapps.sys_key_set("sysYskxmsl", "1");
                ss = "1";
            }
            if (ss == "") ss = "1";
            t_yskxmsl.Items.Clear();
            t_yskxmsl.Items.Add("否");
            t_yskxmsl.Items.Add("是");
            t_yskxmsl.SelectedIndex = Int32.Parse(ss);

            // Passes the combo by ref with "payment" before Text is assigned, so the remembered
            // method is set after that call.
            AppStart.setsyslbcs("payment", ref t_ysdkskfs);
            t_ysdkskfs.Text = AppStart.sysYsdkskfs;
        }

        /// <summary>
        /// Wired to Load in InitializeComponent; all loading happens in the constructor, so this
        /// body is empty.
        /// </summary>
        private void frmfeecs_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Archives records with rec_status '3'. The designer sets this button's Visible to false.
        /// Each row is copied into a FeeRec, then either deleted directly when exactly one history
        /// row already exists for its fs_id, or inserted into wg_feerecs_his and deleted inside one
        /// ODBC transaction. The first failure ends the loop, so later rows stay untouched and
        /// uncounted.
        /// </summary>
        private void BN_checkdata_Click(object sender, EventArgs e)
        {
            DataSet dd = new DataSet();
            // Readdata returns the row count, which is also the loop bound.
            int iireccount = AppStart.DataResp.Readdata("select * from wg_feerecs where rec_status='3'", ref dd);
            if (iireccount < 1)
            {
                MessageBox.Show("未发现数据异常!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The button is disabled while rows are processed and re-enabled afterwards.
            BN_checkdata.Enabled = false;
            int yes = 0;
            int bad = 0;
            try
            {
                for (int i = 0; i < iireccount; i++)
                {
                    FeeRec aitu = new FeeRec();
                    aitu.fee_type = dd.Tables[0].Rows[i]["fee_type"].ToString();
                    aitu.create_man = dd.Tables[0].Rows[i]["create_man"].ToString();
                    aitu.create_time = dd.Tables[0].Rows[i]["create_time"].ToString();
                    aitu.end_time = dd.Tables[0].Rows[i]["end_time"].ToString();
                    aitu.fee_name = dd.Tables[0].Rows[i]["fee_name"].ToString();
                    aitu.fee_no = dd.Tables[0].Rows[i]["fee_no"].ToString();
                    // decimal.Parse throws on an empty string, which ToString gives for a NULL
                    // column; that exception reaches the outer empty catch, ending the loop
                    // without raising bad.
                    aitu.fee_num = decimal.Parse(dd.Tables[0].Rows[i]["fee_num"].ToString());
                    aitu.fee_bl = decimal.Parse(dd.Tables[0].Rows[i]["fee_bl"].ToString());
                    aitu.fee_price = decimal.Parse(dd.Tables[0].Rows[i]["fee_price"].ToString());
                    aitu.fee_style = dd.Tables[0].Rows[i]["fee_style"].ToString();
                    aitu.fee_total = decimal.Parse(dd.Tables[0].Rows[i]["fee_total"].ToString());
                    aitu.fph_id = dd.Tables[0].Rows[i]["fph_id"].ToString();
                    aitu.last_num = decimal.Parse(dd.Tables[0].Rows[i]["last_num"].ToString());
                    aitu.pay_man = dd.Tables[0].Rows[i]["pay_man"].ToString();
                    aitu.pay_time = dd.Tables[0].Rows[i]["pay_time"].ToString();
                    aitu.rec_status = dd.Tables[0].Rows[i]["rec_status"].ToString();
                    aitu.rp_id = dd.Tables[0].Rows[i]["rp_id"].ToString();
                    aitu.start_time = dd.Tables[0].Rows[i]["start_time"].ToString();
                    aitu.this_num = decimal.Parse(dd.Tables[0].Rows[i]["this_num"].ToString());
                    aitu.user_id = dd.Tables[0].Rows[i]["user_id"].ToString();
                    aitu.verify_man = dd.Tables[0].Rows[i]["verify_man"].ToString();
                    aitu.verify_time = dd.Tables[0].Rows[i]["verify_time"].ToString();
                    aitu.wglx_id = dd.Tables[0].Rows[i]["wglx_id"].ToString();
                    aitu.fs_id = dd.Tables[0].Rows[i]["fs_id"].ToString();
                    aitu.fee_start = dd.Tables[0].Rows[i]["fee_start"].ToString();
                    aitu.fee_end = dd.Tables[0].Rows[i]["fee_end"].ToString();
                    aitu.fee_zllater = decimal.Parse(dd.Tables[0].Rows[i]["fee_zllater"].ToString());
                    aitu.ps_id = dd.Tables[0].Rows[i]["ps_id"].ToString();
                    aitu.read_date = dd.Tables[0].Rows[i]["read_date"].ToString();
                    aitu.change_status = dd.Tables[0].Rows[i]["change_status"].ToString();

                    // Doubling single quotes keeps an fs_id containing ' inside the SQL string
                    // literals built below.
                    string safeFsId = aitu.fs_id.Replace("'", "''");
                    DataSet isds = new DataSet();
                    // Only a count of exactly 1 takes this branch; zero or several history rows
                    // both lead to the insert path.
                    if (AppStart.DataResp.Readdata("select * from wg_feerecs_his where fs_id='" + safeFsId + "'", ref isds) == 1)
                    {
                        // This delete runs outside a transaction, since the history copy already
                        // exists.
                        if (AppStart.DataResp.Execcommand("delete from wg_feerecs where fs_id='" + safeFsId + "'") == 1)
                        {
                            yes++;
                        }
                        else
                        {
                            bad++;
                            // Breaking here ends the whole loop, not just this row.
                            break;
                        }
                    }
                    else
                    {
                        // The command must carry the transaction, because ODBC rejects commands on
                        // a connection that has a pending transaction unless they are enlisted in
                        // it.
                        OdbcCommand aaOdbcCommand = AppStart.DataResp.odbcconnection.CreateCommand();
                        OdbcTransaction aaOdbcTransaction = AppStart.DataResp.odbcconnection.BeginTransaction();
                        aaOdbcCommand.Connection = AppStart.DataResp.odbcconnection;
                        aaOdbcCommand.Transaction = aaOdbcTransaction;
                        try
                        {
                            aaOdbcCommand.Parameters.Clear();
                            // ODBC binds ? placeholders by position, so the Parameters.Add calls
                            // below must follow this column order exactly; the parameter names are
                            // not used for matching.
                            aaOdbcCommand.CommandText = "insert into wg_feerecs_his(rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, last_num, this_num, fee_price, fee_num, fee_total, create_time, create_man, verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, rec_status, fph_id, fee_bl,fs_id,fee_start,fee_end,fee_zllater,ps_id,read_date, change_status) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                            aaOdbcCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = aitu.rp_id;
                            aaOdbcCommand.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = aitu.fee_no;
                            aaOdbcCommand.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = aitu.fee_name;
                            aaOdbcCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = aitu.user_id;
                            aaOdbcCommand.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = aitu.wglx_id;
                            aaOdbcCommand.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = aitu.start_time;
                            aaOdbcCommand.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = aitu.end_time;
                            aaOdbcCommand.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = aitu.last_num;
                            aaOdbcCommand.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = aitu.this_num;
                            aaOdbcCommand.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = aitu.fee_price;
                            aaOdbcCommand.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = aitu.fee_num;
                            aaOdbcCommand.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = aitu.fee_total;
                            aaOdbcCommand.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = aitu.create_time;
                            aaOdbcCommand.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = aitu.create_man;
                            aaOdbcCommand.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = aitu.verify_time;
                            aaOdbcCommand.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = aitu.verify_man;
                            aaOdbcCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = aitu.pay_time;
                            aaOdbcCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = aitu.pay_man;
                            aaOdbcCommand.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = aitu.fee_style;
                            aaOdbcCommand.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = aitu.fee_type;
                            // Written as the literal "3", matching the filter that selected the
                            // row.
                            aaOdbcCommand.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = "3";
                            aaOdbcCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = aitu.fph_id;
                            aaOdbcCommand.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = aitu.fee_bl;
                            aaOdbcCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = aitu.fs_id;
                            aaOdbcCommand.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = aitu.fee_start;
                            aaOdbcCommand.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = aitu.fee_end;
                            aaOdbcCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = aitu.fee_zllater;
                            aaOdbcCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = aitu.ps_id;
                            aaOdbcCommand.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = aitu.read_date;
                            aaOdbcCommand.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = aitu.change_status;
                            // Zero affected rows counts as failure: the insert is undone and
                            // processing stops.
                            if (aaOdbcCommand.ExecuteNonQuery() < 1)
                            {
                                aaOdbcTransaction.Rollback();
                                bad++;
                                break;
                            }
                            aaOdbcCommand.Parameters.Clear();
                            // The delete shares the transaction with the insert, so a row is never
                            // left in both tables or in neither.
                            aaOdbcCommand.CommandText = "delete from wg_feerecs where fs_id=?";
                            aaOdbcCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = aitu.fs_id;
                            if (aaOdbcCommand.ExecuteNonQuery() < 1)
                            {
                                aaOdbcTransaction.Rollback();
                                bad++;
                                break;
                            }
                            aaOdbcTransaction.Commit();
                            yes++;
                        }
                        catch
                        {
                            // Rollback can itself throw, for example after a lost connection; that
                            // is ignored so the failure is still counted.
                            try { aaOdbcTransaction.Rollback(); } catch { }
                            bad++;
                            break;
                        }
                    }
                }
            }
            catch { }

            BN_checkdata.Enabled = true;
            // Success only when every selected row was moved. Example: 5 rows, the fourth fails,
            // so yes = 3, bad = 1 and the message reports 3 and 1. A parse exception gives yes =
            // 3, bad = 0.
            if (yes == iireccount)
            {
                MessageBox.Show("处理成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                if (yes > 0)
                {
                    MessageBox.Show(string.Format("处理成功数{0},失败{1}!", yes.ToString(), bad.ToString()), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("处理失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// BN_OK also has DialogResult.OK, so a modal dialog closes after this handler runs.
        /// Booleans are stored as "1"/"0" and copied to AppStart.
        /// </summary>
        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (cbx_sysFeezeroStatus.Checked == true)
            {
                Dataapps.sys_key_set("sysFeezeroStatus", "1");
            }
            else
            {
                Dataapps.sys_key_set("sysFeezeroStatus", "0");
            }
            AppStart.sysFeezeroStatus = cbx_sysFeezeroStatus.Checked;

            if (cbx_sysFeezeroStatusXg.Checked == true)
            {
                Dataapps.sys_key_set("sysFeezeroStatusXg", "1");
            }
            else
            {
                Dataapps.sys_key_set("sysFeezeroStatusXg", "0");
            }
            AppStart.sysFeezeroStatusXg = cbx_sysFeezeroStatusXg.Checked;

            try
            {
                // Parsing is used only as validation; non-numeric text is silently not saved, and
                // the stored value is kept.
                decimal.Parse(t_sysFeeyouhui.Text);
                Dataapps.sys_key_set("sysFeeyouhui", t_sysFeeyouhui.Text);
            }
            catch
            {
            }
            AppStart.sysYsdkskfs = t_ysdkskfs.Text;
            // SelectedIndex is stored directly, the inverse of the constructor's Int32.Parse.
            Dataapps.sys_key_set("sysFeedatasrc", t_sysFeedatasrc.SelectedIndex.ToString());
            Dataapps.sys_key_set("sysYsdkskfs", t_ysdkskfs.Text);
            AppStart.sysFeedatasrc = t_sysFeedatasrc.SelectedIndex.ToString();

            // Compares the visible text rather than the index; "是" is the second item added in the
            // constructor.
            if (t_yskxmsl.Text == "是")
            {
                Dataapps.sys_key_set("sysYskxmsl", "1");
                AppStart.sysYskxmsl = true;
            }
            else
            {
                Dataapps.sys_key_set("sysYskxmsl", "0");
                AppStart.sysYskxmsl = false;
            }
        }

        /// <summary>
        /// Does nothing when AppStart.is_oem is set; otherwise asks the shell to open the help
        /// page, ignoring any failure such as a missing browser.
        /// </summary>
        private void BN_help_Click(object sender, EventArgs e)
        {
            if (AppStart.is_oem) return;
            try
            {
                System.Diagnostics.Process.Start("http://www.helpdesk.example/help/jcsz/thread-109-1-1.aspx");
            }
            catch
            {
            }
        }

        private void t_sysFeeTranlate_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }
        #region 自动生成的代码
        /// <summary>
        /// Disposes the designer container, then lets Form release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four tabs: basic (data source), balance (the two checkboxes), discount (amount)
        /// and prepayment (payment method and single-item choice). Cancel and OK carry DialogResult
        /// values, so a modal dialog closes when either is clicked.
        /// </summary>
        private void InitializeComponent()
        {
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.BN_checkdata = new DevComponents.DotNetBar.ButtonX();
            this.BN_help = new DevComponents.DotNetBar.ButtonX();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.t_sysFeedatasrc = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cbx_sysFeezeroStatusXg = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbx_sysFeezeroStatus = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.t_sysFeeyouhui = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.t_yskxmsl = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.t_ysdkskfs = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(331, 223);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 15;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(250, 223);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 14;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // BN_checkdata
            // 
            this.BN_checkdata.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_checkdata.Location = new System.Drawing.Point(144, 223);
            this.BN_checkdata.Name = "BN_checkdata";
            this.BN_checkdata.Size = new System.Drawing.Size(80, 23);
            this.BN_checkdata.TabIndex = 67;
            this.BN_checkdata.Text = "校对收费数据";
            this.BN_checkdata.Visible = false;
            this.BN_checkdata.Click += new System.EventHandler(this.BN_checkdata_Click);
            // 
            // BN_help
            // 
            this.BN_help.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_help.Image = global::BrasaTro.Properties.Resources.win_help;
            this.BN_help.Location = new System.Drawing.Point(7, 223);
            this.BN_help.Name = "BN_help";
            this.BN_help.Size = new System.Drawing.Size(75, 23);
            this.BN_help.TabIndex = 85;
            this.BN_help.Text = "帮助";
            this.BN_help.Click += new System.EventHandler(this.BN_help_Click);
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.Controls.Add(this.tabPage2);
            this.customTabControl1.Controls.Add(this.tabPage4);
            this.customTabControl1.Controls.Add(this.tabPage5);
            this.customTabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.customTabControl1.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.customTabControl1.DisplayStyleProvider.FocusTrack = true;
            this.customTabControl1.DisplayStyleProvider.HotTrack = true;
            this.customTabControl1.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.customTabControl1.DisplayStyleProvider.NormalTextColor = System.Drawing.SystemColors.ControlDarkDark;
            this.customTabControl1.DisplayStyleProvider.Opacity = 1F;
            this.customTabControl1.DisplayStyleProvider.Overlap = 0;
            this.customTabControl1.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
            this.customTabControl1.DisplayStyleProvider.Radius = 2;
            this.customTabControl1.DisplayStyleProvider.ShowTabCloser = false;
            this.customTabControl1.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.customTabControl1.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.customTabControl1.HotTrack = true;
            this.customTabControl1.ItemSize = new System.Drawing.Size(80, 22);
            this.customTabControl1.Location = new System.Drawing.Point(3, 4);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(403, 213);
            this.customTabControl1.TabIndex = 86;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.labelX4);
            this.tabPage1.Controls.Add(this.t_sysFeedatasrc);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(395, 182);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(45, 67);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(88, 16);
            this.labelX4.TabIndex = 73;
            this.labelX4.Text = "应收数据来源:";
            // 
            // t_sysFeedatasrc
            // 
            this.t_sysFeedatasrc.DisplayMember = "Text";
            this.t_sysFeedatasrc.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_sysFeedatasrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_sysFeedatasrc.FormattingEnabled = true;
            this.t_sysFeedatasrc.Location = new System.Drawing.Point(137, 63);
            this.t_sysFeedatasrc.Name = "t_sysFeedatasrc";
            this.t_sysFeedatasrc.Size = new System.Drawing.Size(132, 22);
            this.t_sysFeedatasrc.TabIndex = 74;
            this.t_sysFeedatasrc.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.cbx_sysFeezeroStatusXg);
            this.tabPage2.Controls.Add(this.cbx_sysFeezeroStatus);
            this.tabPage2.Controls.Add(this.labelX8);
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(395, 182);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "结余";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cbx_sysFeezeroStatusXg
            // 
            this.cbx_sysFeezeroStatusXg.BackColor = System.Drawing.Color.Transparent;
            this.cbx_sysFeezeroStatusXg.Location = new System.Drawing.Point(25, 65);
            this.cbx_sysFeezeroStatusXg.Name = "cbx_sysFeezeroStatusXg";
            this.cbx_sysFeezeroStatusXg.Size = new System.Drawing.Size(217, 23);
            this.cbx_sysFeezeroStatusXg.TabIndex = 77;
            this.cbx_sysFeezeroStatusXg.Text = "是否运行前台收费切换结余状态";
            // 
            // cbx_sysFeezeroStatus
            // 
            this.cbx_sysFeezeroStatus.BackColor = System.Drawing.Color.Transparent;
            this.cbx_sysFeezeroStatus.Location = new System.Drawing.Point(25, 25);
            this.cbx_sysFeezeroStatus.Name = "cbx_sysFeezeroStatus";
            this.cbx_sysFeezeroStatus.Size = new System.Drawing.Size(101, 23);
            this.cbx_sysFeezeroStatus.TabIndex = 64;
            this.cbx_sysFeezeroStatus.Text = "启用结余金额";
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.ForeColor = System.Drawing.Color.Red;
            this.labelX8.Location = new System.Drawing.Point(25, 134);
            this.labelX8.Name = "labelX8";
            this.labelX8.SingleLineColor = System.Drawing.Color.Red;
            this.labelX8.Size = new System.Drawing.Size(343, 16);
            this.labelX8.TabIndex = 68;
            this.labelX8.Text = "提示:启用时收费自动四舍五入到角并保存零头下次循环使用";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.Transparent;
            this.tabPage4.Controls.Add(this.labelX6);
            this.tabPage4.Controls.Add(this.t_sysFeeyouhui);
            this.tabPage4.Location = new System.Drawing.Point(4, 27);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(395, 182);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "优惠";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(25, 25);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(67, 16);
            this.labelX6.TabIndex = 69;
            this.labelX6.Text = "优惠额度:";
            // 
            // t_sysFeeyouhui
            // 
            this.t_sysFeeyouhui.Border.Class = "TextBoxBorder";
            this.t_sysFeeyouhui.Location = new System.Drawing.Point(98, 23);
            this.t_sysFeeyouhui.Name = "t_sysFeeyouhui";
            this.t_sysFeeyouhui.Size = new System.Drawing.Size(144, 21);
            this.t_sysFeeyouhui.TabIndex = 70;
            this.t_sysFeeyouhui.Text = "0";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.labelX9);
            this.tabPage5.Controls.Add(this.t_yskxmsl);
            this.tabPage5.Controls.Add(this.labelX7);
            this.tabPage5.Controls.Add(this.labelX5);
            this.tabPage5.Controls.Add(this.t_ysdkskfs);
            this.tabPage5.Location = new System.Drawing.Point(4, 27);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(395, 182);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "预收款";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(26, 62);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(149, 16);
            this.labelX9.TabIndex = 70;
            this.labelX9.Text = "只能输入一个预收款项目:";
            // 
            // t_yskxmsl
            // 
            this.t_yskxmsl.DisplayMember = "Text";
            this.t_yskxmsl.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_yskxmsl.FormattingEnabled = true;
            this.t_yskxmsl.Location = new System.Drawing.Point(181, 58);
            this.t_yskxmsl.Name = "t_yskxmsl";
            this.t_yskxmsl.Size = new System.Drawing.Size(96, 22);
            this.t_yskxmsl.TabIndex = 71;
            this.t_yskxmsl.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.ForeColor = System.Drawing.Color.Red;
            this.labelX7.Location = new System.Drawing.Point(26, 115);
            this.labelX7.Name = "labelX7";
            this.labelX7.SingleLineColor = System.Drawing.Color.Red;
            this.labelX7.Size = new System.Drawing.Size(347, 46);
            this.labelX7.TabIndex = 69;
            this.labelX7.Text = "提示:用于在客户缴费管理进行全部抵扣操作和预收抵扣管理进行抵扣操作时,系统自动填写的收款方式";
            this.labelX7.WordWrap = true;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(26, 26);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(113, 16);
            this.labelX5.TabIndex = 67;
            this.labelX5.Text = "预收抵扣收款方式:";
            // 
            // t_ysdkskfs
            // 
            this.t_ysdkskfs.DisplayMember = "Text";
            this.t_ysdkskfs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_ysdkskfs.FormattingEnabled = true;
            this.t_ysdkskfs.Location = new System.Drawing.Point(181, 22);
            this.t_ysdkskfs.Name = "t_ysdkskfs";
            this.t_ysdkskfs.Size = new System.Drawing.Size(96, 22);
            this.t_ysdkskfs.TabIndex = 68;
            this.t_ysdkskfs.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            // 
            // frmfeecs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 254);
            this.Controls.Add(this.customTabControl1);
            this.Controls.Add(this.BN_help);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.BN_checkdata);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmfeecs";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收费参数设置";
            this.Load += new System.EventHandler(this.frmfeecs_Load);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
