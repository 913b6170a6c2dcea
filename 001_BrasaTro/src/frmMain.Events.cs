#pragma warning disable 108
using System;
using System.IO;
using System.Windows.Forms;
#pragma warning disable 108
#pragma warning restore 114

using DevComponents.DotNetBar;
using System.Management;

namespace BrasaTro
{
    public partial class frmMain : DevComponents.DotNetBar.Office2007RibbonForm
    {
        /// <summary>
        /// Database initialisation is allowed only for the admin login, compared without regard to
        /// case. What is reset depends on which tab of frmSysinit is selected when OK is pressed.
        /// </summary>
        private void BN_Sysinit_Click(object sender, EventArgs e)
        {
            if (AppStart.sLoginId.ToLower() != "admin")
            {
                MessageBox.Show("只有系统管理员账号admin才能执行初始化!","提示",MessageBoxButtons.OK,MessageBoxIcon.Error );
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            frmSysinit f = new frmSysinit();
            // sysShowDialogBox is raised around every modal dialog here and cleared afterwards on
            // every path, including Cancel. Any new early return must also clear it and restore
            // the cursor.
            AppStart.sysShowDialogBox = true;
            if (f.ShowDialog() == DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Default;
                // The default button is Cancel (Button2), so pressing Enter does not start an
                // irreversible reset. On Cancel the method returns here, and the flag was already
                // cleared above.
                if (MessageBox.Show("请注意,初始化后不可恢复,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
                    return;
                this.Cursor = Cursors.WaitCursor;
                AppStart.fsApp.ShowMsg("正在初始化,请稍候...");
                AppStart.ShowWait();
                // Tab 0 can run both fee and clear resets, in that order, when both boxes are
                // ticked. Tab 1 resets by the typed user id, and tab 2 by f.sinitfph. Any other
                // index does nothing but still shows the completion message.
                if (f.customTabControl1.SelectedIndex == 0)
                {
                    if (f.checkBoxX1.Checked)
                        Dataapps.sysinit_wgfees();
                    if (f.checkBoxX3.Checked)
                        Dataapps.sysinit_clear();
                }
                else if (f.customTabControl1.SelectedIndex == 1)
                {
                    Dataapps.sysinit_userid(f.t_userid.Text);
                }
                else if (f.customTabControl1.SelectedIndex == 2)
                {
                    Dataapps.sysinit_feelistid(f.sinitfph);
                }
                AppStart.HideWait();
                AppStart.fsApp.ShowMsg("Ready");
                this.Cursor = Cursors.Default;
                MessageBox.Show("初始化完成!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            AppStart.sysShowDialogBox = false;
            this.Cursor = Cursors.Default;

        }

        /// <summary>
        /// Closes all MDI children before resetting permissions, so no window opened under the
        /// previous user stays open. The login dialog is then shown modally. Any exception only
        /// restores the cursor.
        /// </summary>
        private void BN_ChangeLogin_Click(object sender, EventArgs e)
        {
          
            try
            {
                this.Cursor = Cursors.WaitCursor;
                AppStart.fsLogin.t_UserId.Enabled = true;
                // The loop works on the array that MdiChildren returns, so closing forms inside
                // the loop does not change what is being iterated.
                if (this.MdiChildren.Length > 0)
                {
                    foreach (Form f in this.MdiChildren)
                    {
                        f.Close();
                    }
                }
                Resetpower();
                AppStart.fsLogin.ResetLogin();
                AppStart.fsLogin.ShowDialog();

                this.Cursor = Cursors.Default;
          
            }
            catch
            {
                this.Cursor = Cursors.Default;
         
            }
        }

        private void BN_Close_it_Click(object sender, EventArgs e)
        {
            // isSystemExit is set before Close so the closing handlers can tell a deliberate exit
            // from other closes. Application.Exit then ends the message loop.
            AppStart.isSystemExit = true;           
            this.Close();
            Application.Exit();
        }

        private void BN_Help_Click(object sender, EventArgs e)
        {
            // Help is not offered at all when is_oem is set.
            if (AppStart.is_oem) return;     
            this.Cursor = Cursors.WaitCursor;
            // ActiveWindow returning true means an existing instance was brought forward, so only
            // one copy of each window is created.
            if (!ActiveWindow("frmhelp"))
            {
                frmhelp frm = new frmhelp();
                frm.MdiParent = this;
                frm.Show();
                frm.Update();
            }
            this.Cursor = Cursors.Default;
        }
        private void BN_FeeWindow_Repeate_Click(object sender, EventArgs e)
        {
          
        }
        private void BN_FeeBack_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmFeeBack"))
            {
                frmFeeBack frm = new frmFeeBack();
                frm.MdiParent = this;
                frm.Show();
                frm.Update();
            }
            this.Cursor = Cursors.Default;
        }

        private void BN_FeeBackResp_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmFeeBackResp"))
            {
                frmFeeBackResp frm = new frmFeeBackResp();
                frm.MdiParent = this;
                frm.Show();
                frm.Update();
            }
            this.Cursor = Cursors.Default;

        }

        private void BN_PREFee_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmPREFee"))
            {
                frmPREFee frm = new frmPREFee();
                frm.MdiParent = this;
                frm.Show();
                frm.Update();
            }
            this.Cursor = Cursors.Default;
        }

        private void BN_Repair_Click(object sender, EventArgs e)
        {
           
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmRepair"))
            {
                frmRepair frm = new frmRepair();
                frm.MdiParent = this;
                frm.Show();
                frm.Update();
            }
            this.Cursor = Cursors.Default;
           
        }

        private void BN_Worklog_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmWorklog"))
            {
                frmWorklog frm = new frmWorklog();
                frm.MdiParent = this;
                frm.Show();
                frm.Update();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// close_bz makes this body run at most once, even if the close event is raised again. The
        /// backup is skipped on the first run and also whenever the auto-backup setting is not
        /// exactly "是".
        /// </summary>
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!close_bz)
            {
                if (!AppStart.sysIsFirstRun && AppStart.sysAutoBackupdb == "是")
                {
                    backdb();
                }
                //记录工作日志
                Dataapps.add_worklog("", Basicfs.GetTimeString(), "关闭系统");
                close_bz = true;
            }
        }

        private void BN_About_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;      
            AppStart.sysShowDialogBox = true ;
            frmAbout f = new frmAbout();
            f.ShowDialog();
            AppStart.sysShowDialogBox = false ;
            this.Cursor = Cursors.Default;

        }

#if FORM_NOT_SHIPPED // frmPublicfee never shipped and no screen stands for it under another name (README)
       private void BN_PublicFee_Click(object sender, EventArgs e)
        {
           
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmPublicfee"))
            {
                frmPublicfee frm = new frmPublicfee();
                frm.MdiParent = this;
                frm.Show();
                frm.Update();
            }
            this.Cursor = Cursors.Default;
        }
#endif

       private void BN_SMSHis_Click(object sender, EventArgs e)
       {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmSmshis"))
            {
                frmSmshis frm = new frmSmshis();
                frm.MdiParent = this;
                frm.Show();
                frm.Update();
            }
            this.Cursor = Cursors.Default;
        }

       private void BN_SMS_Send_Click(object sender, EventArgs e)
       {
            this.Cursor = Cursors.WaitCursor;
            // The button is disabled while the dialog is open and re-enabled on both the Cancel
            // and the OK path.
            BN_SMS_Send.Enabled = false;  

            frmsendsmsnew f = new frmsendsmsnew();
            AppStart.sysShowDialogBox = true;
            if (f.ShowDialog() == DialogResult.Cancel)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Default;
                BN_SMS_Send.Enabled = true;

                return;
            }
            AppStart.sysShowDialogBox = false;
            this.Cursor = Cursors.Default;
            BN_SMS_Send.Enabled = true;
                    

       }

       private void AddMsg(string sMsg)
       {
           AppStart.fsApp.ShowMsg(sMsg);
       }

       private void BN_BJSet_Click(object sender, EventArgs e)
       {
            this.Cursor  = Cursors.WaitCursor;
            if (!ActiveWindow("frmUserset"))
            {
                frmUserset frm = new frmUserset();
                frm.MdiParent = this;
                frm.Show();
                frm.Update();
            }
            this.Cursor = Cursors.Default;
        }

       private void BN_About_A_Click(object sender, EventArgs e)
       {
           BN_About_Click(null,null );
       }


       /// <summary>
       /// Permission is checked against "frmFeeWindow". On failure the caller's errmsg is shown. An
       /// open fee window is reused and reloaded for suserid rather than a second one being
       /// created.
       /// </summary>
       public void ShowFeeWindow(string suserid, string errmsg)
       {
           if (!getpower("frmFeeWindow"))
           {
               MessageBox.Show(errmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
           else
           {
               this.Cursor = Cursors.WaitCursor;
               if (this.MdiChildren.Length > 0)
               {
                   foreach (Form f in this.MdiChildren)
                   {
                       if (f.Name == "frmFeeWindow")
                       {
                           frmFeeWindow ff = (frmFeeWindow)f;
                           ff.ListFeeinfo_user(suserid);
                           ff.Visible = true;
                           ff.Activate();
                           this.Cursor = Cursors.Default;
                           return;
                       }
                   }
               }
               frmFeeWindow frm = new frmFeeWindow();
               frm.MdiParent = this;
               frm.Show();
               frm.Update();
               // The user list is loaded only after Show and Update, so the form is already
               // visible and laid out when it is filled.
               frm.ListFeeinfo_user(suserid);
               this.Cursor = Cursors.Default;
           }
       }

       //已收查询
       public void ShowFeeHis(string suserid, string errmsg)
       {
           if (!getpower("frmFeehiscx"))
           {
               MessageBox.Show(errmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
           else
           {
               this.Cursor = Cursors.WaitCursor;
               if (this.MdiChildren.Length > 0)
               {
                   foreach (Form f in this.MdiChildren)
                   {
                       if (f.Name == "frmFeehis")
                       {
                           frmFeehis ff = (frmFeehis)f;
                           if (ff.sys_czmode == 0)
                           {
                               ff.ListFeeHis_user(suserid);
                               ff.Visible = true;
                               ff.Activate();
                               this.Cursor = Cursors.Default;
                               return;
                           }
                       }
                   }
               }
               frmFeehis frm = new frmFeehis(0);
               frm.Text = "已收查询";
               frm.MdiParent = this;
               frm.Show();
               frm.Update();
               frm.ListFeeHis_user(suserid);
               this.Cursor = Cursors.Default;
           }
       }

       //已收管理 czmode 1 管理  0只是查询
       public void ShowFeeHis_ysgl(int czmode)
       {
           if (czmode == 1)
           {
               if (!getpower("frmFeehis"))
               {
                   MessageBox.Show("无已收管理权限", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                   return;
               }
           }
           else
           {
               if (!getpower("frmFeehiscx"))
               {
                   MessageBox.Show("无已收查询权限", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                   return;
               }
           }
           this.Cursor = Cursors.WaitCursor;
           if (this.MdiChildren.Length > 0)
           {
               foreach (Form f in this.MdiChildren)
               {
                   if (f.Name == "frmFeehis")
                   {
                       frmFeehis ff = (frmFeehis)f;
                       if (ff.sys_czmode == czmode)
                       {
                           ff.Visible = true;
                           ff.Activate();
                           this.Cursor = Cursors.Default;
                           return;
                       }
                   }
               }
           }
           if (czmode == 1)
           {
               frmFeehis frm = new frmFeehis(1);
               frm.Text = "已收管理";
               frm.MdiParent = this;
               frm.Show();           
               frm.Update ();           
               this.Cursor = Cursors.Default;
           }
           else
           {
               frmFeehis frm = new frmFeehis(0);
               frm.Text = "已收查询";
               frm.MdiParent = this;
               frm.Show();
               frm.Update();
               this.Cursor = Cursors.Default;
           }
       }

       public void ShowPreFeeWindow(string suserid, string errmsg)
       {
           if (!getpower("frmPREFee"))
           {
               MessageBox.Show(errmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
           else
           {
               this.Cursor = Cursors.WaitCursor;
               if (this.MdiChildren.Length > 0)
               {
                   foreach (Form f in this.MdiChildren)
                   {
                       if (f.Name == "frmPREFee")
                       {
                           frmPREFee ff = (frmPREFee)f;
                           ff.ListFeeHis_user(suserid);
                           ff.Visible = true;
                           ff.Activate();
                           this.Cursor = Cursors.Default;
                           return;
                       }
                   }
               }
               frmPREFee frm = new frmPREFee();
               frm.MdiParent = this;
               frm.Show();
               frm.Update();
               frm.ListFeeHis_user(suserid);
               this.Cursor = Cursors.Default;
           }
       }

       /// <summary>
       /// Forwards rows to the first open frmFeeWindow and returns its count. It returns 0 when
       /// none is open, so callers cannot tell a missing window from zero rows added.
       /// </summary>
       public int feewindowaddmx(feewindowaddmxconfig mxconfig)
       {
           if (this.MdiChildren.Length > 0)
           {
               foreach (Form f in this.MdiChildren)
               {
                   if (f.Name == "frmFeeWindow")
                   {
                       frmFeeWindow ff = (frmFeeWindow)f;
                       return ff.addfeemxrows(mxconfig);                      
                   }
               }
           }
           return 0;
       }

       /// <summary>
       /// Same as feewindowaddmx, but the rows go to an open frmysgl window.
       /// </summary>
       public int feewindowaddmxbyyslr(feewindowaddmxconfig mxconfig)
       {
           if (this.MdiChildren.Length > 0)
           {
               foreach (Form f in this.MdiChildren)
               {
                   if (f.Name == "frmysgl")
                   {
                       frmysgl ff = (frmysgl)f;
                       return ff.addfeemxrows(mxconfig);
                   }
               }
           }
           return 0;
       }

       public void ShowRepairWindow(string suserid, string errmsg)
       {
           if (!getpower("frmRepair"))
           {
               MessageBox.Show(errmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
           else
           {
               this.Cursor = Cursors.WaitCursor;
               if (this.MdiChildren.Length > 0)
               {
                   foreach (Form f in this.MdiChildren)
                   {
                       if (f.Name == "frmRepair")
                       {
                           frmRepair ff = (frmRepair)f;
                           ff.ListRepairinfo_user(suserid);
                           ff.Visible = true;
                           ff.Activate();
                           this.Cursor = Cursors.Default;
                           return;
                       }
                   }
               }
               frmRepair frm = new frmRepair();
               frm.MdiParent = this;
               frm.Show();
               frm.Update();
               frm.ListRepairinfo_user(suserid);
               this.Cursor = Cursors.Default;
           }
       }

       /// <summary>
       /// Query conditions are reset before loading by listid, so earlier filters in a reused
       /// window do not hide the requested record.
       /// </summary>
       public void ShowRepairWindowById(string listid, string errmsg)
       {
           if (!getpower("frmRepair"))
           {
               MessageBox.Show(errmsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
           }
           else
           {
               this.Cursor = Cursors.WaitCursor;
               if (this.MdiChildren.Length > 0)
               {
                   foreach (Form f in this.MdiChildren)
                   {
                       if (f.Name == "frmRepair")
                       {
                           frmRepair ff = (frmRepair)f;
                           ff.resetcxtj();
                           ff.ListRepairinfo_bylistid(listid);
                           ff.Visible = true;
                           ff.Activate();
                           this.Cursor = Cursors.Default;
                           return;
                       }
                   }
               }
               frmRepair frm = new frmRepair();
               frm.MdiParent = this;
               frm.Show();
               frm.Update();
               frm.resetcxtj();
               frm.ListRepairinfo_bylistid(listid);
               this.Cursor = Cursors.Default;
           }
       }

       private void BN_kaidan_Click(object sender, EventArgs e)
       {
           this.Cursor = Cursors.WaitCursor;
           if (!ActiveWindow("frmkaidan"))
           {
               frmkaidan frm = new frmkaidan();
               frm.MdiParent = this;
               frm.Show();
               frm.Update();
           }
           this.Cursor = Cursors.Default;
       }

       //提醒到期
       public void showswtxwindow(string swtx_lb)
       {
           if (swtx_lb == "ysdqtx")
           {
               if (!getpower("frmysdqtx"))
               {
                   MessageBox.Show("无访问权限", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                   return;
               }
           }
           else if (swtx_lb == "khhtdqtx")
           {
               if (!getpower("frmswtxkhht"))
               {
                   MessageBox.Show("无访问权限", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                   return;
               }
           }
           else if (swtx_lb == "cwhtdqtx")
           {
               if (!getpower("frmswtxcwdq"))
               {
                   MessageBox.Show("无访问权限", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                   return;
               }
           }
           else if (swtx_lb == "sfdqtx")
           {
               if (!getpower("frmswtxsfdq"))
               {
                   MessageBox.Show("无访问权限", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                   return;
               }
           }
           this.Cursor = Cursors.WaitCursor;
           if (this.MdiChildren.Length > 0)
           {
               if (swtx_lb == "ysdqtx")
               {
                   foreach (Form f in this.MdiChildren)
                   {
                       if (f.Name == "frmysdqtx")
                       {
                           frmysdqtx ff = (frmysdqtx)f;
                           // A reused reminder window reloads its default data so it shows current
                           // due items.
                           ff.load_defaultdata();
                           ff.Visible = true;
                           ff.Activate();
                           this.Cursor = Cursors.Default;
                           return;
                       }
                   }
               }
               else if (swtx_lb == "khhtdqtx")
               {
                   foreach (Form f in this.MdiChildren)
                   {
                       if (f.Name == "frmswtxkhht")
                       {
                           frmswtxkhht ff = (frmswtxkhht)f;
                           ff.load_defaultdata();
                           ff.Visible = true;
                           ff.Activate();
                           this.Cursor = Cursors.Default;
                           return;
                       }
                   }
               }
               else if (swtx_lb == "cwhtdqtx")
               {
                   foreach (Form f in this.MdiChildren)
                   {
                       if (f.Name == "frmswtxcwdq")
                       {
                           frmswtxcwdq ff = (frmswtxcwdq)f;
                           ff.load_defaultdata();
                           ff.Visible = true;
                           ff.Activate();
                           this.Cursor = Cursors.Default;
                           return;
                       }
                   }
               }
               else if (swtx_lb == "sfdqtx")
               {
                   foreach (Form f in this.MdiChildren)
                   {
                       if (f.Name == "frmswtxsfdq")
                       {
                           frmswtxsfdq ff = (frmswtxsfdq)f;
                           ff.load_defaultdata();
                           ff.Visible = true;
                           ff.Activate();
                           this.Cursor = Cursors.Default;
                           return;
                       }
                   }
               }
           }
           if (swtx_lb == "ysdqtx")
           {
               frmysdqtx frm = new frmysdqtx();
               frm.Text = "应收到期提醒";
               frm.MdiParent = this;
               frm.Show();
               frm.Update();
               frm.load_defaultdata();
               this.Cursor = Cursors.Default;
           }
           else if (swtx_lb == "khhtdqtx")
           {
               frmswtxkhht frm = new frmswtxkhht();
               frm.Text = "客户合同到期提醒";
               frm.MdiParent = this;
               frm.Show();
               frm.Update();
               frm.load_defaultdata();
               this.Cursor = Cursors.Default;
           }
           else if (swtx_lb == "cwhtdqtx")
           {
               frmswtxcwdq frm = new frmswtxcwdq();
               frm.Text = "车位合同到期提醒";
               frm.MdiParent = this;
               frm.Show();
               frm.Update();
               frm.load_defaultdata();
               this.Cursor = Cursors.Default;
           }
           else if (swtx_lb == "sfdqtx")
           {
               frmswtxsfdq frm = new frmswtxsfdq();
               frm.Text = "费用到期提醒";
               frm.MdiParent = this;
               frm.Show();
               frm.Update();
               frm.load_defaultdata();
               this.Cursor = Cursors.Default;
           }
       }

       /// <summary>
       /// Writes a database backup into the directory read from the "backupdir" key of the system
       /// config, but only when AppStart.IsASA is set. Every failure is swallowed, because this
       /// runs while the main window is closing and must not stop the exit.
       /// </summary>
       private void backdb()
       {
           try
           {
               if (!AppStart.IsASA)
                   return;
               //获取备份盘
               string sDisk = "";
               if (File.Exists(Application.StartupPath + "\\" + AppStart.SysConfig))
               {
                   Ini ini = new Ini(Application.StartupPath + "\\" + AppStart.SysConfig);
                   sDisk = ini.IniReadValue("system", "backupdir");
               }
               // If the directory cannot be created, the method returns before the wait cursor and
               // wait box are shown, so nothing has to be reset. With no config file sDisk stays
               // "", and the outcome then depends on what Directory.Exists and CreateDirectory do
               // with an empty path.
               try
               {
                   if (Directory.Exists(sDisk) == false)
                   {
                       System.IO.Directory.CreateDirectory(sDisk);
                   }
               }
               catch
               {
                   return;
               }
               this.Cursor = Cursors.WaitCursor;
               AppStart.ShowWait();
               // The name carries only the date, so a second backup on the same day uses the same
               // file name. Example: closing twice on the same day both target bak_yyyyMMdd for
               // that day.
               string bakname = "bak_" + System.DateTime.Now.ToString("yyyyMMdd");
               // Single quotes in the directory are doubled so the path stays one SQL string
               // literal. The directory is not otherwise checked before it is placed in the
               // command.
               string bakcmd = string.Format("BACKUP DATABASE TO '{0}\\{1}'", sDisk.Replace("'", "''"), bakname);
               AppStart.DataResp.Execcommand(bakcmd);
               //备份数据信息登记
               string str_fileNam = "";
               string str_fileFullNam ="";
               string str_fileSize = "";
               string str_fileTime = "";
               // The file recorded is the command's target name with ".1" appended, so the
               // FileInfo below reads that file. If it does not exist, FileInfo.Length throws, the
               // outer catch ends the method, and no record is written.
               str_fileNam = bakname + ".1";
               str_fileFullNam = sDisk + "\\" + bakname + ".1";
               FileInfo FileInfo = new FileInfo(sDisk + "\\" + bakname + ".1");
               str_fileSize = getsize_mb(FileInfo.Length.ToString());
               str_fileTime = Basicfs.GetTimeString();
               string sMsg = "";
               // Insert is tried first. When dbbackup_add returns false, the existing row is
               // updated instead, which covers the same-day name repeating. sMsg is filled but not
               // read here.
               if (!Dataapps.dbbackup_add(str_fileNam, str_fileFullNam, str_fileSize,AppStart.sLoginId,str_fileTime,ref sMsg))
               {
                   Dataapps.dbbackup_update(str_fileNam, str_fileFullNam, str_fileSize, AppStart.sLoginId, str_fileTime);
               }
           }
           catch
           {}
       }

       /// <summary>
       /// Converts a byte count given as text into megabytes with two decimals. Example: "5242880"
       /// / 1048576 = 5 gives "5.00", and 1572864 gives "1.50". The first value given to ddxs is
       /// overwritten at once. A non-numeric string throws FormatException.
       /// </summary>
       private string getsize_mb(string size)
       {
           decimal ddleng = decimal.Parse(size);
           decimal ddxs = new decimal(0, 0, 0, false, 2);
           ddxs = (ddleng / (1024 * 1024));
           return ddxs.ToString("0.00");
       }

       public void FeeItemIn()
       {
           this.Cursor = Cursors.WaitCursor;
           if (!ActiveWindow("frmysimport"))
           {
               frmysimport frm = new frmysimport();
               frm.MdiParent = this;             
               frm.Show();
               frm.Update();
           }
           this.Cursor = Cursors.Default;
       }

       public void PrefeeIn()
       {
           this.Cursor = Cursors.WaitCursor;
           if (!ActiveWindow("frminportysfromexcel"))
           {
               frminportysfromexcel frm = new frminportysfromexcel();
               frm.MdiParent = this;
               frm.Show();
               frm.Update();
           }
           this.Cursor = Cursors.Default;
       }

       public void ShowUserImport()
       {
           this.Cursor = Cursors.WaitCursor;
           if (!ActiveWindow("frmUserFromExcel"))
           {
               frmUserFromExcel frm = new frmUserFromExcel();
               frm.MdiParent = this;
               frm.Show();
               frm.Update();
           }
           this.Cursor = Cursors.Default;
       }

       /// <summary>
       /// 显示报修单处理明细
       /// </summary>
       /// <param name="Repare_id"></param>
       public void Showrepmx(string city_id, string Repare_id, string tipinfo)
       {
           this.Cursor = Cursors.WaitCursor;
           if (this.MdiChildren.Length > 0)
           {
               foreach (Form f in this.MdiChildren)
               {
                   if (f.Name == "frmrepairclmx")
                   {
                       frmrepairclmx ff = (frmrepairclmx)f;
                       // The loop goes over the array returned by MdiChildren, so calling Close on
                       // a match inside the loop is safe for the iteration.
                       if (ff.Repare_id == Repare_id)
                       {
                           f.Visible = true;
                           f.Activate();
                           this.Cursor = Cursors.Default;
                           return;
                       }
                       else
                       {
                           f.Close();
                       }
                   }
               }
           }
           frmrepairclmx frm = new frmrepairclmx();
           frm.Lab_repinfo.Text = tipinfo ;
           // Repare_id and city_id are set before load_mx, which runs after Show so the form is
           // visible while it loads.
           frm.Repare_id = Repare_id;
           frm.city_id = city_id;
           frm.MdiParent = this;
           frm.Show();
           frm.Update();
           frm.load_mx();
           this.Cursor = Cursors.Default;
       }
    }
}
