using System;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 系统设置: 配置文件 [system] 中程序读取的参数(系统名称、联系方式、自动注销、启动画面、通知单行数、备份目录、
    /// 数据上传网址) 与系统参数表 sysconfig 中的 sysFeeTranlate、sysFeeshsfee、sysAutoBackupdb
    /// </summary>
    public partial class frmSystem : Form
    {
        public frmSystem()
        {
            InitializeComponent();
            loadcfg();
        }

        private void frmSystem_Load(object sender, EventArgs e)
        {
            this.AcceptButton = this.BN_OK;
            this.CancelButton = this.BN_Cancel;
        }

        private static string readkey(string skey, string sdefault)
        {
            string s = sdefault;
            Dataapps.sys_key_read(skey, ref s);
            return s;
        }

        //读取设置
        private void loadcfg()
        {
            t_systemtitle.Text = AppStart.loadini("system", "systemtitle");
            t_corptel.Text = AppStart.loadini("system", "corptel");
            t_corpqq.Text = AppStart.loadini("system", "corpqq");
            t_corpurl.Text = AppStart.loadini("system", "corpurl");
            t_timetoreset.Text = AppStart.loadini("system", "timetoreset");
            // Any stored value other than "0" leaves the splash box checked.
            c_showsplash.Checked = AppStart.loadini("system", "showsplash") != "0";
            t_tzdmaxrows.Text = AppStart.loadini("system", "tzdmaxrows");
            t_backupdir.Text = AppStart.loadini("system", "backupdir");
            t_weburl.Text = AppStart.loadini("system", "weburl");

            c_feetranlate.Items.Clear();
            c_feetranlate.Items.Add("分");
            c_feetranlate.Items.Add("角");
            c_feetranlate.Items.Add("元");
            // Index 0 is 分. A stored value that is not one of the three items gives IndexOf -1, so
            // Math.Max falls back to 分.
            c_feetranlate.SelectedIndex = Math.Max(0, c_feetranlate.Items.IndexOf(readkey("sysFeeTranlate", AppStart.sysFeeTranlate)));
            c_feeshsfee.Checked = readkey("sysFeeshsfee", "0") == "1";
            // Only "是" checks the box, and saving writes back only "是" or "否".
            c_autobackupdb.Checked = readkey("sysAutoBackupdb", AppStart.sysAutoBackupdb) == "是";
        }

        private static bool setkey(string skey, string svalue, string snote)
        {
            // The key is updated first. If that fails, it is added with its note. False means both
            // calls failed.
            if (Dataapps.sys_key_set(skey, svalue)) return true;
            return Dataapps.sys_key_add(skey, svalue, snote);
        }

        //浏览备份目录
        private void BN_backupdir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            fd.SelectedPath = t_backupdir.Text;
            if (fd.ShowDialog() == DialogResult.OK) t_backupdir.Text = fd.SelectedPath;
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            int n;
            // An empty entry is allowed. Otherwise it must be a whole number of minutes, zero or
            // more.
            if (t_timetoreset.Text.Trim() != "" && (!int.TryParse(t_timetoreset.Text.Trim(), out n) || n < 0))
            {
                t_timetoreset.Focus();
                MessageBox.Show("自动注销时间请输入分钟数!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Setting None keeps the form open so the user can correct the field.
                this.DialogResult = DialogResult.None;
                return;
            }
            // When given, the row count must be at least 1.
            if (t_tzdmaxrows.Text.Trim() != "" && (!int.TryParse(t_tzdmaxrows.Text.Trim(), out n) || n < 1))
            {
                t_tzdmaxrows.Focus();
                MessageBox.Show("通知单明细行数输入错误!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            if (c_autobackupdb.Checked && t_backupdir.Text.Trim() == "")
            {
                t_backupdir.Focus();
                MessageBox.Show("自动备份请设置备份目录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }

            AppStart.setini("system", "systemtitle", t_systemtitle.Text.Trim());
            AppStart.setini("system", "corptel", t_corptel.Text.Trim());
            AppStart.setini("system", "corpqq", t_corpqq.Text.Trim());
            AppStart.setini("system", "corpurl", t_corpurl.Text.Trim());
            AppStart.setini("system", "timetoreset", t_timetoreset.Text.Trim());
            AppStart.setini("system", "showsplash", c_showsplash.Checked ? "1" : "0");
            AppStart.setini("system", "tzdmaxrows", t_tzdmaxrows.Text.Trim());
            AppStart.setini("system", "backupdir", t_backupdir.Text.Trim());
            AppStart.setini("system", "weburl", t_weburl.Text.Trim());

            // Each call comes before "&& bok" so every key is still written after an earlier
            // failure.
            bool bok = setkey("sysFeeTranlate", c_feetranlate.Text, "收费金额精度");
            bok = setkey("sysFeeshsfee", c_feeshsfee.Checked ? "1" : "0", "收费审核") && bok;
            bok = setkey("sysAutoBackupdb", c_autobackupdb.Checked ? "是" : "否", "退出时自动备份") && bok;
            // The settings-file values above are already written and stay written when this fails.
            if (!bok)
            {
                MessageBox.Show("系统参数保存失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            // The in-memory values change only after all three keys are saved.
            AppStart.sysFeeTranlate = c_feetranlate.Text;
            AppStart.sysFeeshsfee = c_feeshsfee.Checked;
            AppStart.sysAutoBackupdb = c_autobackupdb.Checked ? "是" : "否";
            // An empty or unparsable entry gives 0, since TryParse sets the out value to 0 on
            // failure.
            int.TryParse(t_timetoreset.Text.Trim(), out AppStart.sysTimerToResetMinuter);
            Dataapps.add_worklog("", Basicfs.GetTimeString(), "修改系统设置");
        }
    }
}
