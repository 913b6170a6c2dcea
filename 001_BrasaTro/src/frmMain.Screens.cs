#region using directive
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using XPTable.Events;
using XPTable.Models;
using XPTable.Renderers;
using System.Management;
#endregion

namespace BrasaTro
{
    public partial class frmMain : DevComponents.DotNetBar.Office2007RibbonForm
    {
        /// <summary>
        /// Reuses an open frmstepprice MDI child, or creates one, and loads it with the given fee
        /// type and fee item. The loop does not stop at the first match, so every child named
        /// "frmstepprice" gets the new values. The child's Name must stay "frmstepprice" or a
        /// second window is opened on each call.
        /// </summary>
        public void ShowStepPrice(string s1, string s2, string s3, string s4)
        {
            this.Cursor = Cursors.WaitCursor;

            bool isfoundDlg = false;
            foreach (Form theChildForm2 in MdiChildren)
            {
                if (theChildForm2.Name == "frmstepprice")
                {
                    frmstepprice theChild = (frmstepprice)theChildForm2;
                    theChild.s_wglx_id = s1;
                    theChild.s_wglx_name = s2;
                    theChild.s_fee_no = s3;
                    theChild.s_fee_name = s4;
                    // loadresc runs after all four fields are set, because it reads them. Keep the
                    // assignments above this call.
                    theChild.loadresc();
                    theChildForm2.Visible = true;
                    theChildForm2.Activate();
                    isfoundDlg = true;
                }
            }
            if (!isfoundDlg)
            {
                frmstepprice theChildForm = new frmstepprice();
                theChildForm.s_wglx_id = s1;
                theChildForm.s_wglx_name = s2;
                theChildForm.s_fee_no = s3;
                theChildForm.s_fee_name = s4;
                // The same order applies to a new window: fields first, then loadresc, then attach
                // to this MDI parent and show.
                theChildForm.loadresc();
                theChildForm.MdiParent = this;
                theChildForm.Show();
                // Update forces an immediate repaint so the window appears filled in before the
                // cursor goes back to the arrow.
                theChildForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }


        /// <summary>
        /// Same reuse-or-create pattern as ShowStepPrice, but the two values go straight into
        /// loadresc. Every open child named "frmstepsz" is reloaded.
        /// </summary>
        public void Showstepsz(string s1, string s2)
        {
            this.Cursor = Cursors.WaitCursor;

            bool isfoundDlg = false;
            foreach (Form theChildForm2 in MdiChildren)
            {
                if (theChildForm2.Name == "frmstepsz")
                {
                    frmstepsz theChild = (frmstepsz)theChildForm2;
                    theChild.loadresc(s1, s2);
                    theChildForm2.Visible = true;
                    theChildForm2.Activate();
                    isfoundDlg = true;
                }
            }
            if (!isfoundDlg)
            {
                frmstepsz theChildForm = new frmstepsz();
                theChildForm.loadresc(s1,s2);
                theChildForm.MdiParent = this;
                theChildForm.Show();
                theChildForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Called when the dongle connection drops. It shows a notice, cuts the user's functions
        /// and closes the open windows. It does nothing while the application is exiting, so
        /// shutdown raises no lock notice.
        /// </summary>
        public void tcplong_close(string smsg)
        {
               if (AppStart.isSystemExit) return;
               NotifyWindow theNotifyWindow = new NotifyWindow("系统提示", String.Format("{0},系统功能被锁定!", smsg));
               theNotifyWindow.SetDimensions(250, 130);
               theNotifyWindow.Notify();

               // Permissions are reset before the windows close, so nothing reopened during the
               // close can run with the old rights.
               this.Resetpower();
               this.CloseAllForms();
               // The stored registration message uses the same text as the popup, so the lock
               // reason the user sees matches the one that is kept.
               AppStart.setRegInfoA(String.Format("{0},系统功能被锁定!", smsg));
        }


        /// <summary>
        /// Called when the dongle connects. The notice shows only when issound is true. Permissions
        /// are reloaded only if someone is logged in, so a connect on the login screen loads
        /// nothing.
        /// </summary>
        public void tcplong_connect(string sMsg, bool issound)
        {
               if (issound)
               {
                   NotifyWindow theNotifyWindow = new NotifyWindow("系统提示", "加密狗插入!");
                   theNotifyWindow.SetDimensions(250, 130);
                   theNotifyWindow.Notify();
               }
               if (AppStart.sLoginId != "")
               {
                   // ListPower is tried at most three times in a row and stops at the first call
                   // that returns a count above zero. If all three return zero or less, the method
                   // ends silently and the user keeps whatever rights Resetpower left.
                   for (int i = 0; i < 3; i++)
                   {
                       //i: 如果权限还是取不到的话三次机会啊。
                       int nCount = AppStart.fsApp.ListPower(AppStart.sLoginId);
                       if (nCount > 0)
                       {
                           break;   //如果有结果值就跳出。
                       }
                   }
               }
        }

#if FORM_NOT_SHIPPED // frmFeeRecAddBuilding never shipped and no screen stands for it under another name (README)
        private void BN_FeeRecAddBuilding_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // ActiveWindow is given the form's Name. When it returns false, a new instance is
            // created as an MDI child. The same pattern is used by the other menu handlers below,
            // and each name must match its form's Name for the reuse to work.
            if (!ActiveWindow("frmFeeRecAddBuilding"))
            {
                frmFeeRecAddBuilding theForm = new frmFeeRecAddBuilding();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }
#endif

        private void BN_FeeChongZhang_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmfeechongzhang"))
            {
                frmfeechongzhang theForm = new frmfeechongzhang();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_FeeChongZhang_His_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmfeechongzhanghis"))
            {
                frmfeechongzhanghis theForm = new frmfeechongzhanghis();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_tousu_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmtousu"))
            {
                frmtousu theForm = new frmtousu();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

#if FORM_NOT_SHIPPED // frmzhiban never shipped and no screen stands for it under another name (README)
        private void BN_zhiban_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            if (!ActiveWindow("frmzhiban"))
            {
                frmzhiban theForm = new frmzhiban();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }
#endif

        private void BN_sendmsg_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The button stays disabled while the modal send window is open. Both exit paths turn
            // it back on and reset the cursor and the dialog flag. A result other than Cancel has
            // no further action here.
            BN_sendmsg.Enabled = false;

            frmsendmsg f = new frmsendmsg();
            // sysShowDialogBox is true only while a modal dialog is up. Every handler that calls
            // ShowDialog sets it right before and clears it right after.
            AppStart.sysShowDialogBox = true;
            if (f.ShowDialog() == DialogResult.Cancel)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                BN_sendmsg.Enabled = true;
                return;
            }
            AppStart.sysShowDialogBox = false;
            this.Cursor = Cursors.Arrow;
            BN_sendmsg.Enabled = true;

        }

        private void BN_sendmsg_his_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmsendmsghis"))
            {
                frmsendmsghis theForm = new frmsendmsghis();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_metertypeset_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // frmmetertype is modal and not an MDI child, so no reuse check is needed. A new
            // instance is made on each click.
            AppStart.sysShowDialogBox = true;

            frmmetertype theForm = new frmmetertype();
            theForm.ShowDialog();

            AppStart.sysShowDialogBox = false;
            this.Cursor = Cursors.Arrow;
        }

        private void BN_fpcs_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            AppStart.sysShowDialogBox = true;

            frmfpset theForm = new frmfpset();
            theForm.ShowDialog();

            AppStart.sysShowDialogBox = false;
            this.Cursor = Cursors.Arrow;
        }

        private void BN_feecs_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            AppStart.sysShowDialogBox = true;

            frmfeecs theForm = new frmfeecs();
            theForm.ShowDialog();

            AppStart.sysShowDialogBox = false;
            this.Cursor = Cursors.Arrow;
        }

        private void BN_smscs_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            AppStart.sysShowDialogBox = true;

            frmsmscs theForm = new frmsmscs();
            theForm.ShowDialog();

            AppStart.sysShowDialogBox = false;
            this.Cursor = Cursors.Arrow;
        }

        private void BN_FeeFormat_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmFeeFormat"))
            {
                frmFeeFormat theForm = new frmFeeFormat();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_cuifei_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmcuifei_sms"))
            {
                frmcuifei_sms theForm = new frmcuifei_sms();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }


        private void BN_staff_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmyuangong"))
            {
                frmyuangong theForm = new frmyuangong();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        //费用项目临时调整
#if FORM_NOT_SHIPPED // frmfeeitemtempcs never shipped and no screen stands for it under another name (README)
        private void BN_feeitem_temp_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmfeeitemtempcs"))
            {
                frmfeeitemtempcs theForm = new frmfeeitemtempcs();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }
#endif

        //应收账
        private void BN_ysgl_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmysgl"))
            {
                frmysgl theForm = new frmysgl();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }
        

        private void BN_cblr_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmcblr"))
            {
                frmcblr theForm = new frmcblr();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_FeeMonth_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmFeeMonth"))
            {
                frmFeeMonth theForm = new frmFeeMonth();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_sftj_ysws_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmsftj_ysws"))
            {
                frmsftj_ysws theForm = new frmsftj_ysws();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_Fee_drawback_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmdrawback"))
            {
                frmdrawback theForm = new frmdrawback();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }


        private void BN_sftj_szhz_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmFeeszhz"))
            {
                frmFeeszhz theForm = new frmFeeszhz();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_Fee_ysgl_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // 1 opens the receivables view and 0 opens the fee history view through the same
            // method.
            ShowFeeHis_ysgl(1);
            this.Cursor = Cursors.Arrow;
        }

        private void BN_Feehis_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            ShowFeeHis_ysgl(0);
            this.Cursor = Cursors.Arrow;
        }

        private void BN_blcs_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmsysbl"))
            {
                frmsysbl theForm = new frmsysbl();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }



        private void BN_khsf_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmFeeWindow"))
            {
                frmFeeWindow theForm = new frmFeeWindow();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }


        private void BN_ysdk_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmysdk"))
            {
                frmysdk theForm = new frmysdk();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_ysyehz_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmysyetj"))
            {
                frmysyetj theForm = new frmysyetj();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_carport_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmCarport"))
            {
                frmCarport theForm = new frmCarport();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_zqsfstatus_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmzqsfstatus"))
            {
                frmzqsfstatus theForm = new frmzqsfstatus();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_yajinhz_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmyajincx"))
            {
                frmyajincx theForm = new frmyajincx();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_yscx_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmyscx"))
            {
                frmyscx theForm = new frmyscx();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_rmztcx_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmrmstatus"))
            {
                frmrmstatus theForm = new frmrmstatus();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_helpvideo_Click(object sender, EventArgs e)
        {
            // Help links open only when AppStart.is_oem is false. With the flag set, the button
            // does nothing.
            if (!AppStart.is_oem)
            {
                // Any failure to start the browser is swallowed, so a missing browser or handler
                // never reaches the user as an error.
                try
                {
                    System.Diagnostics.Process.Start("http://www.helpsite.example/website/videolist.aspx?key=spcs");
                }
                catch
                {

                }
            }
        }

        private void BN_helpbook_Click(object sender, EventArgs e)
        {
            if (!AppStart.is_oem)
            {
                try
                {
                    System.Diagnostics.Process.Start("http://www.helpsite.example/help/manual/list-1.aspx");
                }
                catch
                {

                }
            }
        }

        //批量收费
        private void BN_plsf_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmbatchfee"))
            {
                frmbatchfee theForm = new frmbatchfee();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        //应收账导入
        private void BN_ysdr_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmysdr"))
            {
                frmysdr theForm = new frmysdr();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_ysdqtx_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmysdqtx"))
            {
                frmysdqtx theForm = new frmysdqtx();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_khht_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmswtxkhht"))
            {
                frmswtxkhht theForm = new frmswtxkhht();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_cwht_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmswtxcwdq"))
            {
                frmswtxcwdq theForm = new frmswtxcwdq();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_sfdqtx_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmswtxsfdq"))
            {
                frmswtxsfdq theForm = new frmswtxsfdq();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor  = Cursors.Arrow;
        }

        private void BN_uptoweb_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            if (!ActiveWindow("frmuptoweb"))
            {
                frmuptoweb theForm = new frmuptoweb();
                theForm.MdiParent = this;
                theForm.Show();
                theForm.Update();
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// After frmswtxsz closes, its four day-limit boxes are written to the settings. The form
        /// is shown modally and not disposed, so its controls can still be read.
        /// </summary>
        private void BN_swtxsz_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            AppStart.sysShowDialogBox = true;
            frmswtxsz theForm = new frmswtxsz();
            theForm.ShowDialog();
            AppStart.sysShowDialogBox = false;

            // These four writes run whatever the dialog result was, so closing with Cancel still
            // saves the box contents. The text is stored as typed, with no number check here.
            Dataapps.sys_key_set("sysswtxsfdq", theForm.t_sfdq_maxdays.Text);
            Dataapps.sys_key_set("sysswtxysdq", theForm.t_ysdq_maxdays.Text);
            Dataapps.sys_key_set("sysswtxkhhtdq", theForm.t_khht_maxdays.Text);
            Dataapps.sys_key_set("sysswtxcwhtdq", theForm.t_cwht_maxdays.Text);

            this.Cursor = Cursors.Arrow;
        }
    }
}
