using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Data;
using System.Diagnostics;

namespace BrasaTro
{
    public partial class frmMain : DevComponents.DotNetBar.Office2007RibbonForm 
    {
        /// <summary>
        /// Sets each menu button's Enabled state from the permissions of the given user's roles and
        /// returns how many permission rows were found. It returns 0 when the user has no role or
        /// the roles have no permission rows. In every case Logout and Change Password stay
        /// enabled, so a user can always leave or change their password.
        /// </summary>
        public int ListPower(string user_id)
        {
            
            DataSet dsrole = new DataSet();
            if (AppStart.DataResp.Readdata("select * from sysUserRole where user_id='" + (user_id ?? "").Replace("'", "''") + "'", ref dsrole) < 1)
            {
                // Resetpower runs first on every path, so any button not set again below stays in
                // the state it leaves.
                Resetpower();                   
                BN_Logout.Enabled = true;
                BN_ChangePass.Enabled = true;
                return 0;
            }
            string role_ids = "";
            for (int ip = 0; ip < dsrole.Tables[0].Rows.Count; ip++)
            {
                // Builds a quoted list for the IN clause, doubling single quotes inside each id.
                // For roles A and B it gives "'A','B',".
                role_ids += String.Format("'{0}',", dsrole.Tables[0].Rows[ip]["role_id"].ToString().Replace("'", "''"));
            }
            // Drops the trailing comma, so "'A','B',"becomes "'A','B'". This assumes at least one
            // role row; with an empty string, Remove(-1) throws.
            role_ids = role_ids.Remove(role_ids.Length - 1);
            DataSet dspower = new DataSet();
            if (AppStart.DataResp.Readdata("select * from syspower where role_id in (" + role_ids + ")", ref dspower) < 1)
            {
                Resetpower();
                BN_Logout.Enabled = true;
                BN_ChangePass.Enabled = true;
                return 0;
            }
            else
            {
                // Resets and then re-enables only the buttons that every user who has at least one
                // permission row gets.
                Resetpower();
                BN_qtcx.Enabled = true;
                BN_Logout.Enabled = true;
                BN_ChangePass.Enabled = true;

                if (ispower(dspower, "frmBuilding"))
                {
                    BN_Building.Enabled = true;
                }
                else
                {
                    BN_Building.Enabled = false;
                }
                if (ispower(dspower, "frmFeehis"))
                {

                    BN_Fee_ysgl.Enabled = true;
                }
                else
                {
                    BN_Fee_ysgl.Enabled = false;
                }
                if (ispower(dspower, "frmFeehiscx"))
                {

                    BN_Feehis.Enabled = true;
                }
                else
                {
                    BN_Feehis.Enabled = false;
                }
                if (ispower(dspower, "frmFeeszhz"))
                {
                    BN_sftj_szhz.Enabled = true;
                }
                else
                {
                    BN_sftj_szhz.Enabled = false;
                }
                if (ispower(dspower, "frmFeeMonth"))
                {
                    BN_FeeMonth.Enabled = true;
                }
                else
                {
                    BN_FeeMonth.Enabled = false;
                }
                if (ispower(dspower, "frmysyetj"))
                {
                    BN_ysyehz.Enabled = true;
                }
                else
                {
                    BN_ysyehz.Enabled = false;
                }
                if (ispower(dspower, "frmFeeUser"))
                {
                    BN_FeeUser.Enabled = true;
                }
                else
                {
                    BN_FeeUser.Enabled = false;
                }
                if (ispower(dspower, "frmcuifei_sms"))
                {
                    BN_cuifei.Enabled = true;
                }
                else
                {
                    BN_cuifei.Enabled = false;
                }
                if (ispower(dspower, "frmfeechongzhang"))
                {
                    BN_FeeChongZhang.Enabled = true;
                }
                else
                {
                    BN_FeeChongZhang.Enabled = false;
                }
                if (ispower(dspower, "frmfeechongzhanghis"))
                {
                    BN_FeeChongZhang_His.Enabled = true;
                }
                else
                {
                    BN_FeeChongZhang_His.Enabled = false;
                }
                // BN_FeeWindow_Repeate can be turned on by three permissions: frmFeeWindow,
                // frmbatchfee and frmysdk. Only this branch sets it to false, so this check must
                // stay ahead of those two. Otherwise a missing frmFeeWindow permission would
                // disable it again.
                if (ispower(dspower, "frmFeeWindow"))
                {
                    BN_FeeWindow.Enabled = true;
                    BN_FeeWindow_Repeate.Enabled = true;
                    BN_khsf.Enabled = true;
                }
                else
                {
                    BN_FeeWindow.Enabled = false;
                    BN_FeeWindow_Repeate.Enabled = false;
                    BN_khsf.Enabled = false;
                }
                if (ispower(dspower, "frmdrawback"))
                {
                    BN_Fee_drawback.Enabled = true;
                }
                else
                {
                    BN_Fee_drawback.Enabled = false;
                }
                if (ispower(dspower, "frmtousu"))
                {
                    BN_tousu.Enabled = true;
                }
                else
                {
                    BN_tousu.Enabled = false;
                }
                if (ispower(dspower, "frmsendsmsnew"))
                {
                    BN_SMS_Send.Enabled = true;
                }
                else
                {
                    BN_SMS_Send.Enabled = false;
                }
                if (ispower(dspower, "frmsendmsg"))
                {
                    BN_sendmsg.Enabled = true;
                }
                else
                {
                    BN_sendmsg.Enabled = false;
                }
                if (ispower(dspower, "frmsendmsghis"))
                {
                    BN_sendmsg_his.Enabled = true;
                }
                else
                {
                    BN_sendmsg_his.Enabled = false;
                }
                if (ispower(dspower, "frmCity"))
                {
                    BN_City.Enabled = true;
                }
                else
                {
                    BN_City.Enabled = false;
                }
                if (ispower(dspower, "frmSyspower"))
                {
                    BN_Syspower.Enabled = true;
                }
                else
                {
                    BN_Syspower.Enabled = false;
                }
                if (ispower(dspower, "frmSysinit"))
                {
                    BN_Sysinit.Enabled = true;
                }
                else
                {
                    BN_Sysinit.Enabled = false;
                }
                if (ispower(dspower, "frmUser"))
                {
                    BN_User.Enabled = true;
                }
                else
                {
                    BN_User.Enabled = false;
                }
                if (ispower(dspower, "frmUserWGlx"))
                {
                    BN_UserWGlx.Enabled = true;
                }
                else
                {
                    BN_UserWGlx.Enabled = false;
                }
                if (ispower(dspower, "frmFeeItem"))
                {
                    BN_FeeItem.Enabled = true;
                }
                else
                {
                    BN_FeeItem.Enabled = false;
                }
                if (ispower(dspower, "frmSystem"))
                {
                    BN_System.Enabled = true;
                }
                else
                {
                    BN_System.Enabled = false;
                }
                if (ispower(dspower, "frmFeeBack"))
                {
                    BN_FeeBack.Enabled = true;
                }
                else
                {
                    BN_FeeBack.Enabled = false;
                }
                if (ispower(dspower, "frmFeeBackResp"))
                {
                    BN_FeeBackResp.Enabled = true;
                }
                else
                {
                    BN_FeeBackResp.Enabled = false;
                }
                if (ispower(dspower, "frmPREFee"))
                {
                    BN_PREFee.Enabled = true;
                }
                else
                {
                    BN_PREFee.Enabled = false;
                }
                if (ispower(dspower, "frmRepair"))
                {
                    BN_Repair.Enabled = true;
                }
                else
                {
                    BN_Repair.Enabled = false;
                }
                if (ispower(dspower, "frmWorklog"))
                {
                    BN_Worklog.Enabled = true;
                }
                else
                {
                    BN_Worklog.Enabled = false;
                }
                if (ispower(dspower, "frmSysdb"))
                {
                    BN_Sysdb.Enabled = true;
                }
                else
                {
                    BN_Sysdb.Enabled = false;
                }
                if (ispower(dspower, "frmSmshis"))
                {
                    BN_SMSHis.Enabled = true;
                }
                else
                {
                    BN_SMSHis.Enabled = false;
                }

                if (ispower(dspower, "frmUserset"))
                {
                    BN_BJSet.Enabled = true;
                }
                else
                {
                    BN_BJSet.Enabled = false;
                }
                if (ispower(dspower, "frmCarport"))
                {
                    BN_carport.Enabled = true;
                }
                else
                {
                    BN_carport.Enabled = false;
                }
                if (ispower(dspower, "frmkaidan"))
                {
                    BN_kaidan.Enabled = true;
                }
                else
                {
                    BN_kaidan.Enabled = false;
                }
                if (ispower(dspower, "frmmetertype"))
                {
                    BN_metertypeset.Enabled = true;
                }
                else
                {
                    BN_metertypeset.Enabled = false;
                }
                if (ispower(dspower, "frmfeecs"))
                {
                    BN_feecs.Enabled = true;
                }
                else
                {
                    BN_feecs.Enabled = false;
                }
                if (ispower(dspower, "frmFeeFormat"))
                {
                    BN_FeeFormat.Enabled = true;
                }
                else
                {
                    BN_FeeFormat.Enabled = false;
                }
                if (ispower(dspower, "frmfpset"))
                {
                    BN_fpcs.Enabled = true;
                }
                else
                {
                    BN_fpcs.Enabled = false;
                }
                if (ispower(dspower, "frmzqsfstatus"))
                {
                    BN_zqsfstatus.Enabled = true;
                }
                else
                {
                    BN_zqsfstatus.Enabled = false;
                }
                if (ispower(dspower, "frmsmscs"))
                {
                    BN_smscs.Enabled = true;
                }
                else
                {
                    BN_smscs.Enabled = false;
                }
                if (ispower(dspower, "frmyuangong"))
                {
                    BN_staff.Enabled = true;
                }
                else
                {
                    BN_staff.Enabled = false;
                }
                if (ispower(dspower, "frmysgl"))
                {
                    BN_ysgl.Enabled = true;
                }
                else
                {
                    BN_ysgl.Enabled = false;
                }
                
                if (ispower(dspower, "frmcblr"))
                {
                    BN_cblr.Enabled = true;
                }
                else
                {
                    BN_cblr.Enabled = false;
                }
                if (ispower(dspower, "frmsftj_ysws"))
                {
                    BN_sftj_ysws.Enabled = true;
                }
                else
                {
                    BN_sftj_ysws.Enabled = false;
                }
                if (ispower(dspower, "frmsysbl"))
                {
                    BN_blcs.Enabled = true;
                }
                else
                {
                    BN_blcs.Enabled = false;
                }
                if (ispower(dspower, "frmyscx"))
                {
                    BN_yscx.Enabled = true;
                }
                else
                {
                    BN_yscx.Enabled = false;
                }
                if (ispower(dspower, "frmrmstatus"))
                {
                    BN_rmztcx.Enabled = true;
                }
                else
                {
                    BN_rmztcx.Enabled = false;
                }
                if (ispower(dspower, "frmbatchfee"))
                {
                    BN_plsf.Enabled = true;
                    // Batch charging also grants the repeat-charge window. The else branch does
                    // not disable it, so the earlier frmFeeWindow result is not overridden.
                    BN_FeeWindow_Repeate.Enabled = true;
                }
                else
                {
                    BN_plsf.Enabled = false;
                }
                if (ispower(dspower, "frmysdk"))
                {
                    BN_ysdk.Enabled = true;
                    // Same rule as batch charging: this can enable the repeat-charge window but
                    // never disables it.
                    BN_FeeWindow_Repeate.Enabled = true;
                }
                else
                {
                    BN_ysdk.Enabled = false;
                }
                if (ispower(dspower, "frmysdr"))
                {
                    BN_ysdr.Enabled = true;
                }
                else
                {
                    BN_ysdr.Enabled = false;
                }
                if (ispower(dspower, "frmysdqtx"))
                {
                    BN_ysdqtx.Enabled = true;
                }
                else
                {
                    BN_ysdqtx.Enabled = false;
                }
                
                if (ispower(dspower, "frmswtxsfdq"))
                {
                    BN_sfdqtx.Enabled = true;
                }
                else
                {
                    BN_sfdqtx.Enabled = false;
                }
                if (ispower(dspower, "frmswtxkhht"))
                {
                    BN_khht.Enabled = true;
                }
                else
                {
                    BN_khht.Enabled = false;
                }
                if (ispower(dspower, "frmswtxcwdq"))
                {
                    BN_cwht.Enabled = true;
                }
                else
                {
                    BN_cwht.Enabled = false;
                }
                if (ispower(dspower, "frmswtxsz"))
                {
                    BN_swtxsz.Enabled = true;
                }
                else
                {
                    BN_swtxsz.Enabled = false;
                }
                // The return value counts permission rows across all roles, including rows whose
                // ipower is not 1.
                return dspower.Tables[0].Rows.Count;
            }
        }

        /// <summary>
        /// A page counts as granted only if some row for it has ipower=1. Any exception from the
        /// filter, such as a missing table or column, is treated as no permission.
        /// </summary>
        private bool ispower(DataSet dspower, string spage_id)
        {
            try
            {
                DataRow[] drResult;
                // The page id is put into the filter without escaping. Callers pass fixed form
                // names.
                drResult = dspower.Tables[0].Select("page_id='" + spage_id + "' and ipower=1");
                if (drResult.Length > 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Checks one page for the current login (AppStart.sLoginId). It queries the database again
        /// on every call instead of using the buttons' state. It returns false when the user has no
        /// role or no permission rows.
        /// </summary>
        public bool getpower(string spage_id)
        {
            DataSet dsrole = new DataSet();
            if (AppStart.DataResp.Readdata("select * from sysUserRole where user_id='" + (AppStart.sLoginId ?? "").Replace("'", "''") + "'", ref dsrole) < 1)
                return false;
            string role_ids = "";
            for (int ip = 0; ip < dsrole.Tables[0].Rows.Count; ip++)
            {
                role_ids += String.Format("'{0}',", dsrole.Tables[0].Rows[ip]["role_id"].ToString().Replace("'", "''"));
            }
            // Same trailing-comma removal as in ListPower, with the same need for at least one
            // role row.
            role_ids = role_ids.Remove(role_ids.Length - 1);
            DataSet dspower = new DataSet();
            if (AppStart.DataResp.Readdata("select * from syspower where role_id in (" + role_ids + ")", ref dspower) < 1)
            {
                return false;

            }
            else
            {
                if (ispower(dspower, spage_id))
                {
                    return true;
                }
                else return false;
            }
        }
        
        private void BN_House_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmUser"))
            {
                frmUser fs = new frmUser();
                fs.MdiParent = this;
                fs.Show();
                fs.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void bHouse_Click(object sender, System.EventArgs e)
        {
            // Forwards to the button handler. Null sender and args are fine because the handler
            // does not read them.
            BN_House_Click(null, null);
        }

        /// <summary>
        /// Brings forward every MDI child whose Form.Name equals swinName and returns true if any
        /// matched. The name must match the form's Name property, which can differ from the
        /// permission page id: for example, the building screen is "frmBuild" here but
        /// "frmBuilding" in ListPower.
        /// </summary>
        private bool ActiveWindow(string swinName)
        {
            bool result = false;
            if (MdiChildren.Length > 0)
            {
                foreach (Form fs in MdiChildren)
                {
                    if (fs.Name == swinName)
                    {
                        fs.Visible = true;
                        fs.Activate();
                        result = true;

                    }

                }

            }
            return result;
        }
        private void BN_User_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmUser"))
            {
                frmUser fs = new frmUser();
                fs.MdiParent = this;
                fs.Show();
                fs.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void bUser_Click(object sender, System.EventArgs e)
        {
            BN_User_Click(null, null);
        }

        private void BN_City_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmcity"))
            {
                frmcity fs = new frmcity();
                fs.MdiParent = this;
                fs.Show();
                fs.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_FeeItem_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmFeeItem"))
            {
                frmFeeItem fs = new frmFeeItem();
                fs.MdiParent = this;
                fs.Show();
                fs.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_UserWGlx_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmUserWGlx"))
            {
                frmUserWGlx fs = new frmUserWGlx();
                fs.MdiParent = this;
                fs.Show();
                fs.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_FeeWindow_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmFeeWindow"))
            {
                frmFeeWindow fs = new frmFeeWindow();
                fs.MdiParent = this;
                fs.Show();
                fs.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Hosts the given preview dialog as an MDI child, so it appears inside the main window
        /// instead of as a modal dialog.
        /// </summary>
        public void openPrintForm(PrintPreviewDialog fspdlg)
        {
            this.Cursor = Cursors.WaitCursor;
            fspdlg.MdiParent = this;
            foreach (Control c in fspdlg.Controls)
                if (c is ToolBar) ((ToolBar)c).ButtonClick += delegate(object s, ToolBarButtonClickEventArgs e)
                {
                    if (((ToolBar)s).Buttons.IndexOf(e.Button) != 0) return;
                    fspdlg.Document.PrintController = new System.Drawing.Printing.StandardPrintController();
                    fspdlg.Document.Print();
                };
            fspdlg.Show();
            fspdlg.Update();
            this.Cursor = Cursors.Arrow;
        }

        private void BN_FeeUser_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmFeeUser"))
            {
                frmFeeUser fs = new frmFeeUser();
                fs.MdiParent = this;
                fs.Show();
                fs.Update();
            }
            this.Cursor = Cursors.Arrow;
        }


        private void BN_System_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // While this flag is true, timer1_Tick skips the idle logout, so a modal dialog is
            // never interrupted. It must be cleared after ShowDialog returns.
            AppStart.sysShowDialogBox = true;
            frmSystem fs = new frmSystem();
            fs.ShowDialog();
            AppStart.sysShowDialogBox = false;
            this.Cursor = Cursors.Arrow;
        }
 
        private void BN_Sysdb_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmSysdb"))
            {
                frmSysdb fs = new frmSysdb();
                fs.MdiParent = this;
                fs.Show();
                fs.Update();
            }
            this.Cursor = Cursors.Arrow;
        }
       
        /// <summary>
        /// Sets isSystemExit before stopping the background workers, so they can tell a shutdown
        /// apart from other stops. The sqcheck worker is stopped only when not in IsASA mode, the
        /// same condition setRegInfo checks.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppStart.isSystemExit = true;
            if (taskcheck != null)
                taskcheck.Stop();
            if (rockcheck != null)
                rockcheck.Stop();
            if (tcplongsocket != null)
                tcplongsocket.StopSocket();
            if (!AppStart.IsASA)
            {
                if (sqcheck != null)
                    sqcheck.stop();
            }
            if (swtxHandlerProc != null)
                swtxHandlerProc.stop();
            // Under Mono, Application.Exit here raises FormClosing again and never reaches
            // FormClosed (the exit backup and log); closing the main form ends the program anyway.
        }

        private void BN_ChangePass_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            AppStart.sysShowDialogBox = true;
            frmChangepass fs = new frmChangepass();
            if (fs.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The flag is cleared before the message box opens, so the idle logout can fire
                // while the message is shown. It is cleared again below for the cancel path.
                AppStart.sysShowDialogBox = false;
                MessageBox.Show("更改成功,请您牢记新密码!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            AppStart.sysShowDialogBox = false;
            this.Cursor = Cursors.Arrow;
        }

        private void BN_Syspower_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmSyspower"))
            {
                frmSyspower fs = new frmSyspower();
                fs.MdiParent = this;
                fs.Show();
                fs.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_Building_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmBuild"))
            {
                frmBuild fs = new frmBuild();
                fs.MdiParent = this;
                fs.Show();
                fs.Update();
            }
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Reuses an open frmInfo by giving it the new data and activating it. On reuse, sTitle is
        /// not applied; the title is set only when a new window is created.
        /// </summary>
        public void ShowMsgWnd(string sTitle, DataTable sMsg)
        {
            this.Cursor = Cursors.WaitCursor;
            if (MdiChildren.Length > 0)
            {
                foreach (Form fss in MdiChildren)
                {
                    if (fss.Name == "frmInfo")
                    {
                        frmInfo ffs = (frmInfo)fss;
                        ffs.setmsg(sMsg);
                        ffs.Visible = true;
                        ffs.Activate();
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                }
            }
            frmInfo fs = new frmInfo(sMsg);
            fs.Text = sTitle;
            fs.MdiParent = this;
            fs.Show();
            fs.Update();
            this.Cursor = Cursors.Arrow;

        }
        /// <summary>
        /// Same reuse pattern as ShowMsgWnd: an existing window gets the new data but keeps its old
        /// title.
        /// </summary>
        public void ShowSendSmsAllWnd(string sTitle, DataTable sMsg)
        {
            this.Cursor = Cursors.WaitCursor;
            if (MdiChildren.Length > 0)
            {
                foreach (Form fss in MdiChildren)
                {
                    if (fss.Name == "frmcuifei_sendsmsall")
                    {
                        frmcuifei_sendsmsall ffs = (frmcuifei_sendsmsall)fss;
                        ffs.setmsg(sMsg);
                        ffs.Visible = true;
                        ffs.Activate();
                        this.Cursor = Cursors.Arrow;
                        return;
                    }
                }
            }
            frmcuifei_sendsmsall fs = new frmcuifei_sendsmsall(sMsg);
            fs.Text = sTitle;
            fs.MdiParent = this;
            fs.Show();
            fs.Update();
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// IsPassChecked is cleared before the forms close, so anything reacting to the closing
        /// sees a logged-out state. Any exception from the login dialog is swallowed, leaving the
        /// window with the permissions Resetpower gave it.
        /// </summary>
        private void BN_Logout_Click(object sender, System.EventArgs e)
        {
            AppStart.IsPassChecked = false;
            CloseAllForms();
            Resetpower();
            try
            {
                AppStart.fsLogin.ResetLogin();
                AppStart.fsLogin.ShowDialog();
            }
            catch
            {

            }
            // After the login dialog returns, a usbdog_status of 2 resets permissions again,
            // undoing whatever the new login granted.
            if (AppStart.fsApp.usbdog_status == 2)
            {
                Resetpower();
            }
        }

#if FORM_NOT_SHIPPED // frmRegsoft never shipped and no screen stands for it under another name (README)
        private void BN_RegSoft_Click(object sender, System.EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            AppStart.sysShowDialogBox = true;
            frmRegsoft fs = new frmRegsoft();
            if (fs.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                // Refreshes the registration display after a successful registration.
                AppStart.setRegInfo("");
                MessageBox.Show("软件注册成功,请妥善保管好您的注册信息!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            AppStart.sysShowDialogBox = false;
            this.Cursor = Cursors.Arrow;
        }
#endif

        public void setRegInfo(string sMsg)
        {
            // Lab_Time is hidden only when not in IsASA mode and the dongle status is HasDogOK.
            // Otherwise its visibility is left as it is.
            if (!AppStart.IsASA)
            {
                if (AppStart.dogsocketstatus == SysDogSocketStatus.HasDogOK)
                    Lab_Time.Visible = false;
            }

            Lab_sysRegInfo.Text = sMsg;
        }

        /// <summary>
        /// Idle logout check. It does nothing while a modal dialog is open (sysShowDialogBox),
        /// while the system is locked, or when the feature is off. A limit of 0 or less also
        /// disables it.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            if (AppStart.sysTimerToReset && !AppStart.sysIsLock && !AppStart.sysShowDialogBox)
            {
                if (AppStart.sysTimerToResetMinuter > 0)
                {
                    // The idle time is in milliseconds, so the limit in minutes is scaled: 5
                    // minutes becomes 5*60*1000 = 300000.
                    if (AppStart.GetLastInputTime() > AppStart.sysTimerToResetMinuter * 60 * 1000)
                    {
                        // Clearing sysTimerToReset first keeps later ticks from starting another
                        // logout while the login dialog is open. The feature stays off until
                        // something sets the flag again.
                        AppStart.sysTimerToReset = false;
                        AppStart.sLoginId = "";
                        AppStart.IsPassChecked = false;
                        BN_Logout_Click(null, null);
                    }
                }
            }
        }

        private void BN_TOP023_Click(object sender, System.EventArgs e)
        {
            // OEM builds do nothing here. Other builds open the vendor website in the default
            // browser, and any failure to start the browser is ignored.
            if (AppStart.is_oem)
            {
            }
            else
            {
                try
                {
                    Process.Start("http://www.vendor.example");
                }
                catch
                {

                }
            }
        }
    }
}
