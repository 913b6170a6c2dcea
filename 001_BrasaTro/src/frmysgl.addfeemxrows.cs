/*
 * Adds receivable fee detail rows for the currently selected user and shows them in the form's
 * grid. The process has three steps. First it reads the user's record and builds either a
 * periodic-fee request or a one-off item from the dialog settings in mxconfig. A Dataapps call
 * then fills the shared feedtlist and feedtmx tables. Finally, each detail row that has no FS_ID
 * yet is turned into a FeeRec through ProcFeeRecs, and the grid is reloaded with its earlier rows
 * plus the new ones. The file also has a handler that toggles and saves the visibility of grid
 * column 24, and the form's Dispose.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Data.SqlClient;

namespace BrasaTro
{
	public partial class frmysgl : DevComponents.DotNetBar.Office2007Form
	{
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, as every
        /// query string in this file does; null becomes an empty string.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// 增加应收款明细，addfeemxrows
        /// </summary>
        public int addfeemxrows(feewindowaddmxconfig mxconfig)
        {
            // The selected id filters every user_id query here and becomes user_id on each new
            // record.
            string sRmId = s_selected_rmid;
            // Stays at 2 on the one-off branch, because only the periodic branch sets it from the
            // fee's FEE_DOTSIZE.
            int nMoneyDot = 2;
            string szLastOutFeeRec = "";
            int i, j;


            try
            {
                DateTime dtnow = DateTime.Now;
                // If the server time cannot be read, the method returns 0 before it touches the
                // shared tables.
                if (!Dataapps.getserver_time(AppStart.DataResp, ref dtnow))
                {
                    this.AddMsg("获取服务器时钟失败,数据库异常!");
                    return 0;
                }

                // feedtlist and feedtmx are form-level tables that the Dataapps calls fill by ref.
                // Clearing them first keeps rows from an earlier call out of the count and the
                // record loop below.
                feedtlist.Rows.Clear();
                feedtmx.Rows.Clear();

                DataSet dszb = new DataSet();
                // Any result other than 1 counts as failure here. The fields below read row 0
                // only.
                if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + SqlValue(sRmId) + "'", ref dszb) != 1)
                {
                    return 0;
                }

                string YPBL = "0";
                Dataapps.sys_key_read("sysFeeshsfee", ref YPBL);
                
                autocreatefeerecconfig OneConfig = new autocreatefeerecconfig();
                OneConfig.sysFeeshsfee = YPBL;
                OneConfig.cxmode = "1";

                roomitem OneRoomItem = new roomitem();
                OneRoomItem.RM_ID = dszb.Tables[0].Rows[0]["user_id"].ToString();
                OneRoomItem.AREA_BULID = Basicfs.getdecimal(dszb.Tables[0].Rows[0]["build_area"].ToString());
                OneRoomItem.AREA_TAONEI = Basicfs.getdecimal(dszb.Tables[0].Rows[0]["in_area"].ToString());
                OneRoomItem.FLOOR_ID = dszb.Tables[0].Rows[0]["floor_id"].ToString();
                OneRoomItem.PEOPLE_NUM = Basicfs.getdecimal(dszb.Tables[0].Rows[0]["people_num"].ToString());

                // "zqx" selects a periodic fee taken from the user's fee setup. Any other value
                // builds a one-off item from the dialog fields.
                if (mxconfig.feelb == "zqx")
                {
                    #region 周期性费用

                    rmfeeitem OneRMFeeItem = new rmfeeitem();
                    DataSet dsnx = new DataSet();

                    // This query only matches active fees whose FEE_STYLE is not '01'. The fields
                    // below are copied from the first row returned.
                    if (AppStart.DataResp.Readdata("select * from wg_feermmx where user_id='" + SqlValue(sRmId) + "' and fee_no='" + SqlValue(mxconfig.query_FEE_NO) + "' and FEE_STYLE<>'01' and fstatus='1' order by fee_no", ref dsnx) != 1)
                    {
                        return 0;
                    }
                    OneRMFeeItem.FEE_NO = dsnx.Tables[0].Rows[0]["FEE_NO"].ToString();
                    OneRMFeeItem.FEE_NAME = dsnx.Tables[0].Rows[0]["FEE_NAME"].ToString();

                    OneRMFeeItem.FEE_TYPE = dsnx.Tables[0].Rows[0]["FEE_TYPE"].ToString();
                    OneRMFeeItem.FEE_STYLE = dsnx.Tables[0].Rows[0]["FEE_STYLE"].ToString();
                    OneRMFeeItem.FEE_SFFS = dsnx.Tables[0].Rows[0]["FEE_SFFS"].ToString();
                    OneRMFeeItem.FEE_PRICE = Basicfs.getdecimal(dsnx.Tables[0].Rows[0]["FEE_PRICE"].ToString());
                    OneRMFeeItem.FEE_STATUS = dsnx.Tables[0].Rows[0]["fstatus"].ToString();
                    OneRMFeeItem.FEE_CALGS = dsnx.Tables[0].Rows[0]["FEE_CALGS"].ToString();

                    OneRMFeeItem.FEE_ZQ = dsnx.Tables[0].Rows[0]["FEE_ZQ"].ToString();
                    OneRMFeeItem.FEE_ZQDW = dsnx.Tables[0].Rows[0]["FEE_ZQDW"].ToString();
                    OneRMFeeItem.FEE_KSDATE = dsnx.Tables[0].Rows[0]["FEE_KSDATE"].ToString();
                    OneRMFeeItem.FEE_JSDATE = dsnx.Tables[0].Rows[0]["FEE_JSDATE"].ToString();

                    OneRMFeeItem.FEE_SFZQ = dsnx.Tables[0].Rows[0]["FEE_SFZQ"].ToString();
                    OneRMFeeItem.FEE_NOTE = dsnx.Tables[0].Rows[0]["feermmx_note"].ToString();
                    OneRMFeeItem.FEE_DOTSIZE = dsnx.Tables[0].Rows[0]["FEE_DOTSIZE"].ToString();
                    OneRMFeeItem.FEE_ZNJBL = Basicfs.getdecimal(dsnx.Tables[0].Rows[0]["FEE_ZNJBL"].ToString());

                    // The start date chosen in the dialog replaces the stored FEE_KSDATE before
                    // the item is passed on.
                    OneRMFeeItem.FEE_KSDATE = mxconfig.query_START_TIME;


                    string szks = mxconfig.query_START_TIME;
                    int nzq = Basicfs.getint(mxconfig.query_FEE_MONTHS);
                    string szdw;
                    string szjs;

                    szdw = mxconfig.addzqxys_FEE_NUM_DW; szjs = "";
                    // All four units convert the count to months and then go back one day to get
                    // an inclusive end date. For example, a count of 2 in the unit that multiplies
                    // by 3 gives 6 months, so the end is the start plus 6 months minus 1 day.
                    if (szdw == "月")
                    {
                        szjs = Basicfs.getdatetime(szks).AddMonths(nzq).AddDays(-1).ToString("yyyy-MM-dd");
                    }
                    else if (szdw == "年")
                    {
                        nzq = nzq * 12;
                        szjs = Basicfs.getdatetime(szks).AddMonths(nzq).AddDays(-1).ToString("yyyy-MM-dd");
                    }
                    else if (szdw == "季度")
                    {
                        nzq = nzq * 3;
                        szjs = Basicfs.getdatetime(szks).AddMonths(nzq).AddDays(-1).ToString("yyyy-MM-dd");
                    }
                    else if (szdw == "半年")
                    {
                        nzq = nzq * 6;
                        szjs = Basicfs.getdatetime(szks).AddMonths(nzq).AddDays(-1).ToString("yyyy-MM-dd");
                    }
                    else
                    {
                        // Any other unit treats the count as days, so a count of 10 ends 9 days
                        // after the start.
                        szjs = Basicfs.getdatetime(szks).AddDays(nzq).AddDays(-1).ToString("yyyy-MM-dd");
                    }

                    // The three recognised rounding units map to 0, 1 and 2 decimal places. Any
                    // other value falls back to 2.
                    if (OneRMFeeItem.FEE_DOTSIZE == "元")
                    {
                        nMoneyDot = 0;
                    }
                    else if (OneRMFeeItem.FEE_DOTSIZE == "角")
                    {
                        nMoneyDot = 1;
                    }
                    else if (OneRMFeeItem.FEE_DOTSIZE == "分")
                    {
                        nMoneyDot = 2;
                    }
                    else
                    {
                        nMoneyDot = 2;
                    }
                    OneConfig.CORP_FEEDOTSIZE = nMoneyDot;                    
                    // Passes an empty string and the computed end date, and the call fills
                    // feedtlist and feedtmx by ref.
                    Dataapps.GET_FEEMX_ZQX_YS(OneConfig, OneRoomItem, OneRMFeeItem, "", szjs, ref feedtlist, ref feedtmx);

                    #endregion

                }
                else
                {
                    #region 其他应收项目
                    // Copies the dialog's fee fields unchanged into the item that getysbyuserid
                    // prices into the shared tables.
                    lsxfeeitem mylsxfee = new lsxfeeitem();
                    mylsxfee.FEE_DATE = mxconfig.FEE_DATE;
                    mylsxfee.FEE_DATE_END = mxconfig.FEE_DATE_END;
                    mylsxfee.FEE_NAME = mxconfig.FEE_NAME;
                    mylsxfee.FEE_NO = mxconfig.FEE_NO;
                    mylsxfee.FEE_NOTE = mxconfig.FEE_NOTE;
                    mylsxfee.FEE_NUM = mxconfig.FEE_NUM;
                    mylsxfee.FEE_PRICE = mxconfig.FEE_PRICE;
                    mylsxfee.FEE_STYLE = mxconfig.FEE_STYLE;
                    mylsxfee.FEE_TOTAL = mxconfig.FEE_TOTAL;

                    Dataapps.getysbyuserid("singlefeeno", "lsx", AppStart.sysFeedatasrc, sRmId, mxconfig.FEE_NO, null, mylsxfee, "", ref feedtlist, ref feedtmx);
                    #endregion
                }

                // If no detail rows were generated, nothing is recorded.
                if (feedtmx.Rows.Count < 1) return 0;

                // Rows with an empty FS_ID have no fee record yet. If every generated row already
                // has one, the method returns 0 and the grid is left unchanged.
                j = 0;
                for (i = 0; i < feedtmx.Rows.Count; i++)
                {
                    if (feedtmx.Rows[i]["FS_ID"].ToString() == "") j++;
                }
                if (j < 1) return 0;

                DataSet dsfi = new DataSet();
                // The fee item catalogue is loaded once, so the loop below can look up type, style
                // and sffs for each row.
                if (AppStart.DataResp.Readdata("select * from wg_feeitem", ref dsfi) < 1) return 0;

                szLastOutFeeRec = "";
                // Collects the ids in grid column 28 as a quoted, comma-separated list, for
                // example 'a','b'. This way the reload at the end shows the rows already displayed
                // together with the new ones.
                if (table1.TableModel.Rows.Count >= 1)
                {
                    for (i = 0; i < table1.TableModel.Rows.Count; i++)
                    {
                        if (szLastOutFeeRec == "")
                        {
                            szLastOutFeeRec = szLastOutFeeRec + "'" + SqlValue(table1.TableModel.Rows[i].Cells[28].Text) + "'";
                        }
                        else
                        {
                            szLastOutFeeRec = szLastOutFeeRec + ",'" + SqlValue(table1.TableModel.Rows[i].Cells[28].Text) + "'";
                        }
                    }
                }
                for (i = 0; i < feedtmx.Rows.Count; i++)
                {
                    // Rows that already carry an FS_ID are skipped, which matches the count taken
                    // above.
                    if (feedtmx.Rows[i]["FS_ID"].ToString() != "") continue;

                    FeeRec myfeerec = new FeeRec();
                    myfeerec.fs_id = "";
                    myfeerec.rp_id = "";
                    myfeerec.user_id = sRmId;
                    myfeerec.fee_no = feedtmx.Rows[i]["FEE_NO"].ToString();
                    myfeerec.fee_name = feedtmx.Rows[i]["FEE_NAME"].ToString();

                    myfeerec.fee_type = "";
                    myfeerec.fee_style = "";
                    myfeerec.fee_sffs = "";
                    // Values are copied from the catalogue only when exactly one item matches.
                    // With no match or duplicates, the three fields stay empty.
                    DataRow[] drs = dsfi.Tables[0].Select("fee_no='" + SqlValue(myfeerec.fee_no) + "'");
                    if (drs != null)
                    {
                        if (drs.Length == 1)
                        {
                            myfeerec.fee_type = drs[0]["fee_type"].ToString();
                            myfeerec.fee_style = drs[0]["fee_style"].ToString();
                            myfeerec.fee_sffs = drs[0]["fee_sffs"].ToString();
                        }
                    }
                    myfeerec.start_time = feedtmx.Rows[i]["START_TIME"].ToString();
                    myfeerec.end_time = feedtmx.Rows[i]["END_TIME"].ToString();
                    myfeerec.fee_num = Basicfs.getdecimal(feedtmx.Rows[i]["FEE_NUM"].ToString());
                    myfeerec.fee_price = Basicfs.getdecimal(feedtmx.Rows[i]["FEE_PRICE"].ToString());
                    myfeerec.fee_bl = Basicfs.getdecimal(feedtmx.Rows[i]["FEE_BL"].ToString());
                    myfeerec.fee_total = Basicfs.getdecimal(feedtmx.Rows[i]["FEE_TOTAL"].ToString());
                    myfeerec.fee_note = feedtmx.Rows[i]["FEE_NOTE"].ToString();
                    myfeerec.fee_start = "";
                    myfeerec.fee_end = "";
                    myfeerec.read_date = "";
                    myfeerec.ml_id = "";
                    // Each record made here gets the same fixed change, record and manual-entry
                    // status values.
                    myfeerec.change_status = "0";
                    myfeerec.ps_id = "";
                    myfeerec.rec_status = "1";
                    myfeerec.fee_ishand = "1";

                    string errstr = "";
                    // ProcFeeRecs fills fs_id through the ref parameter. If it fails, the method
                    // returns 0 at once, and rows already handed to it earlier in this loop are
                    // not undone here.
                    if (!Dataapps.ProcFeeRecs(ref myfeerec, ref errstr))
                    {
                        return 0;
                    }
                    // Appends the new id in the same quoted format used for the grid ids.
                    if (szLastOutFeeRec == "")
                    {
                        szLastOutFeeRec = szLastOutFeeRec + "'" + SqlValue(myfeerec.fs_id) + "'";
                    }
                    else
                    {
                        szLastOutFeeRec = szLastOutFeeRec + ",'" + SqlValue(myfeerec.fs_id) + "'";
                    }
                }
                // The list cannot be empty at this point, because the check above guarantees at
                // least one row reached ProcFeeRecs. The clause therefore always has at least one
                // id.
                szLastOutFeeRec = " and wg_feerecs.fs_id in(" + szLastOutFeeRec + ") ";
                // Reloads the grid, filtered to the collected ids.
                ListFeeRecs(szLastOutFeeRec);
                AppStart.fsApp.addmsg_swtx(sRmId);
                return 1;
            }
            catch (System.Exception erra)
            {
                // Any exception is shown as a message box and reported as 0, so callers see the
                // same result as for the other failures.
                MessageBox.Show(erra.ToString());
                return 0;
            }
        }

        private void BN_view_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

            // The flag is set only while the modal dialog is open and is cleared on both the
            // cancel path and the OK path.
            AppStart.sysShowDialogBox = true;
            frmysglview frmysglview1 = new frmysglview();
            // Opens the dialog with the current setting, so the checkbox reflects what is already
            // saved.
            frmysglview1.sdefalutstatus = frmyslr_isview_znjks;
            if (frmysglview1.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                this.AddMsg("Ready"); this.Cursor = System.Windows.Forms.Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;
            // The choice is saved per login under the same key name, column 24 is shown or hidden,
            // and the field is updated so the next dialog opens with the new value.
            if (frmysglview1.cbx_znjksrq.Checked)
            {
                AppStart.set_user_key(AppStart.sLoginId ,"frmyslr_isview_znjks", "1");
                this.table1.ColumnModel.Columns[24].Visible = true;
                frmyslr_isview_znjks = "1";
            }
            else
            {
                AppStart.set_user_key(AppStart.sLoginId, "frmyslr_isview_znjks", "0");
                this.table1.ColumnModel.Columns[24].Visible = false;
                frmyslr_isview_znjks = "0";
            }
            this.AddMsg("Ready"); this.Cursor = System.Windows.Forms.Cursors.Arrow;
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit dispose; the base class is
			// then always given the call.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

    }
}
