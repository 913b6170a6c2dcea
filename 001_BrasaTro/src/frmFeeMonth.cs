/*
 * Builds an income summary per fee item for the filters chosen on screen. The constructor loads
 * the community, operator and fee item lists into their combos. The Find button runs tongji_feeno,
 * which loads every matching fee record once and totals it per fee item into table2. Export copies
 * the grid through getprinttable2 into a spreadsheet file. AppStart.access_valid_cities must be
 * loaded before the community list and the statistics query, because both splice it into an SQL IN
 * list. Grid positions 2 to 6 are read by AddRow_feeno, getprinttable2 and the export column list,
 * so all three must change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TOPReport;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Net.Mail;

using System.ComponentModel.Design;
using System.Resources;

namespace BrasaTro
{
	/// <summary>
	/// 应收费用月统计表
	/// </summary>
	public class frmFeeMonth : DevComponents.DotNetBar.Office2007Form
	{
		/// <summary>
		/// Designer fields; the filter controls among them are read by getwherestring_feeno and
		/// tongji_feeno each time Find is pressed.
		/// </summary>
		private DevComponents.DotNetBar.Bar bar3;
		private DevComponents.DotNetBar.ButtonItem tsb_Find;
		private DevComponents.DotNetBar.ButtonItem BN_Help;
		private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
		private DevComponents.DotNetBar.LabelX labelX5;
		private DevComponents.DotNetBar.LabelX labelX11;
		private DevComponents.DotNetBar.LabelX labelX10;
		private DevComponents.DotNetBar.Controls.ComboBoxEx slogin;
		private DevComponents.DotNetBar.LabelX labelX9;
		private System.Windows.Forms.DateTimePicker t_time_end;
		private System.Windows.Forms.DateTimePicker t_time_start;
		private DevComponents.DotNetBar.ButtonItem BN_Export;
		private DevComponents.DotNetBar.ButtonItem BN_Close;
		private System.Windows.Forms.ImageList imageList1;
		private DevComponents.DotNetBar.LabelX labelX16;
		private DevComponents.DotNetBar.Controls.ComboBoxEx t_Fee_no;
		private DevComponents.DotNetBar.LabelX labelX1;
		private DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
		private DevComponents.DotNetBar.LabelX labelX2;
		private System.Windows.Forms.ComboBox t_timeindex;
		private DevComponents.DotNetBar.LabelX labelX3;
		private DevComponents.DotNetBar.Controls.ComboBoxEx fph_shenhe_status;
		private XPTable.Models.Table table2;
		private System.Windows.Forms.CustomTabControl customTabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private DevComponents.DotNetBar.LabelX labelX4;
		private DevComponents.DotNetBar.Controls.ComboBoxEx fph_fpstatus;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// 初始化
		/// </summary>
		public frmFeeMonth()
		{
			InitializeComponent();
			try
			{
				// Sizes the form to the working area of its screen before it is shown; the Load
				// handler then maximizes it as well.
				this.Width = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
				this.Height = System.Windows.Forms.Screen.GetWorkingArea(this).Height;

				//得些数据库接口变量
				AppStart.access_valid_cities = Dataapps.get_access_valid_cities();

				// Sets up the columns once; AddRow_feeno later assumes exactly these seven cells
				// per row.
				InitDataGridView2();
				BulidbuildingTrees();

				string s_DateTime = System.DateTime.Now.ToString("yyyy-MM");
				// Takes the year from characters 0-3 and the month from characters 5-6 of a
				// yyyy-MM string, so the start picker opens on day 1 of the current month while
				// the end picker holds today.
				t_time_start.Value = new DateTime(int.Parse(s_DateTime.Substring(0, 4)), int.Parse(s_DateTime.Substring(5, 2)), 1);
				t_time_end.Value = System.DateTime.Now;

				ListLogins();
				ListFeeNo();

				// Index 0 filters on payment time and index 1 on the billed period;
				// getwherestring_feeno branches on this index, not on the text.
				t_timeindex.Items.Clear();
				t_timeindex.Items.Add("按收费时间");
				t_timeindex.Items.Add("按计费时间");
				t_timeindex.SelectedIndex = 0;

				// Index 1 maps to fph_shenhe_status '0' and index 2 to '1' in tongji_feeno; the
				// blank index 0 adds no condition.
				fph_shenhe_status.Items.Clear();
				fph_shenhe_status.Items.Add("");
				fph_shenhe_status.Items.Add("未审核");
				fph_shenhe_status.Items.Add("已审核");
				fph_shenhe_status.SelectedIndex = 0;

				// Index 1 keeps tickets whose fph_fpstatus is anything but '1', and index 2 keeps
				// only '1'; the blank index 0 adds no condition.
				fph_fpstatus.Items.Clear();
				fph_fpstatus.Items.Add("");
				fph_fpstatus.Items.Add("未开票");
				fph_fpstatus.Items.Add("已开票");
				fph_fpstatus.SelectedIndex = 0;
			}
			catch
			{
			}

			// Runs even if a step above threw, because the empty catch swallows the error and
			// leaves the later combos unfilled.
			AddMsg("Ready");
		}

		private void frmFeeMonth_Load(object sender, System.EventArgs e)
		{
			this.WindowState = FormWindowState.Maximized;
		}

		//0列出用户名称
		private void ListLogins()
		{
			// The leading blank entry means no operator filter, since getwherestring_feeno skips
			// the condition when the text is empty.
			slogin.Items.Clear();
			slogin.Items.Add("");

			DataSet ds = new DataSet();
			int iRecordCount;
			iRecordCount = AppStart.DataResp.Readdata("select * from sysuser order by user_id", ref ds);

			if (iRecordCount < 1)
			{
				return;
			}

			// Loops on the count returned by Readdata, which is taken as the number of rows in the
			// first table.
			for (int i = 0; i < iRecordCount; i++)
			{
				slogin.Items.Add(ds.Tables[0].Rows[i]["user_id"].ToString());
			}
		}

		//列出小区
		private void BulidbuildingTrees()
		{
			// The blank first entry stands for all allowed communities; the names added after it
			// are matched by exact name in getwherestring_feeno.
			city_id.Items.Clear();
			city_id.Items.Add("");

			DataSet myds = new DataSet();
			string sqlstr = "";

			// Only communities in access_valid_cities are listed, so a user cannot pick one
			// outside that set.
			sqlstr = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);

			int i = AppStart.DataResp.Readdata(sqlstr, ref myds);
			if (i < 1)
			{
				return;
			}

			for (int ii = 0; ii < i; ii++)
			{
				city_id.Items.Add(myds.Tables[0].Rows[ii]["city_name"].ToString());
			}
		}

		//0列出收费项目
		private void ListFeeNo()
		{
			// "所有项目" is inserted only when items exist, so index 0 means no fee item filter in
			// getwherestring_feeno and tongji_feeno.
			t_Fee_no.Items.Clear();

			DataSet ds = new DataSet();
			int iRecordCount;
			iRecordCount = AppStart.DataResp.Readdata("select * from wg_feeitem order by fee_no", ref ds);

			if (iRecordCount < 1)
			{
				return;
			}

			t_Fee_no.Items.Add("所有项目");
			for (int i = 0; i < iRecordCount; i++)
			{
				// Lets the form repaint while a long item list is read.
				System.Windows.Forms.Application.DoEvents();
				t_Fee_no.Items.Add(ds.Tables[0].Rows[i]["fee_name"].ToString());
			}
			t_Fee_no.SelectedIndex = 0;
		}

		//重置列表
		private void ResetTable(XPTable.Models.Table selectTable)
		{
			commonclass.ResetTable(selectTable, commonclass.TableRowDefaultHeight, "");
			selectTable.EndUpdate();
		}

		//状态栏信息列表
		private void AddMsg(string sMsg)
		{
			AppStart.fsApp.ShowMsg(sMsg);
		}

		//等待片刻
		public void WaitMsg()
		{
			// Pumps window messages between 50 ms sleeps so the UI keeps responding during the
			// wait.
			System.DateTime dttemp = System.DateTime.Now;
			while (true)
			{
				System.Windows.Forms.Application.DoEvents();
				if (System.DateTime.Now.Subtract(dttemp).Milliseconds > 300)
				{
					return;
				}
				else
				{
					System.Threading.Thread.Sleep(50);
				}
			}
		}

		//初始化表格控件
		private void InitDataGridView2()
		{
			// Seven columns: 0 holds a row number and 1 the row flag, both hidden; 2 to 6 hold the
			// item name and the four amounts.
			table2.BeginUpdate();

			XPTable.Models.TextColumn col0 = new XPTable.Models.TextColumn();
			col0.Text = "序号";
			col0.Alignment = XPTable.Models.ColumnAlignment.Center;
			col0.Editable = false;
			col0.Width = 40;
			col0.Sortable = false;
			col0.Visible = false;

			XPTable.Models.TextColumn col1 = new XPTable.Models.TextColumn();
			col1.Text = "记录状态";
			col1.Editable = false;
			col1.Width = 60;
			col1.Alignment = XPTable.Models.ColumnAlignment.Center;
			col1.Visible = false;
			col1.Sortable = false;

			XPTable.Models.TextColumn col2 = new XPTable.Models.TextColumn();
			col2.Text = "收费项目";
			col2.Editable = false;
			// The item name width comes from the saved setting for this key, with 160 used when
			// none is stored.
			col2.Width = AppStart.getwidthconfig("frmfeeitem_feename_colwidth", 160);
			col2.Alignment = XPTable.Models.ColumnAlignment.Center;
			col2.Sortable = false;

			XPTable.Models.TextColumn col3 = new XPTable.Models.TextColumn();
			col3.Text = "应收金额";
			col3.Editable = false;
			col3.Width = 150;
			col3.Alignment = XPTable.Models.ColumnAlignment.Right;
			col3.Sortable = false;

			XPTable.Models.TextColumn col4 = new XPTable.Models.TextColumn();
			col4.Text = "优惠金额";
			col4.Editable = false;
			col4.Width = 150;
			col4.Alignment = XPTable.Models.ColumnAlignment.Right;
			col4.Sortable = false;

			XPTable.Models.TextColumn col5 = new XPTable.Models.TextColumn();
			col5.Text = "滞纳金";
			col5.Editable = false;
			col5.Width = 150;
			col5.Alignment = XPTable.Models.ColumnAlignment.Right;
			col5.Sortable = false;

			XPTable.Models.TextColumn col6 = new XPTable.Models.TextColumn();
			col6.Text = "实收金额";
			col6.Editable = false;
			col6.Width = 150;
			col6.Alignment = XPTable.Models.ColumnAlignment.Right;
			col6.Sortable = false;

			table2.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]{col0, col1, col2, col3, col4, col5, col6});
			table2.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
			table2.TableModel = new XPTable.Models.TableModel();
			table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
			table2.FullRowSelect = true;
			table2.NoItemsText = "";
			table2.EndUpdate();
		}

		//分类统计
		private void tsb_Find_Click(object sender, System.EventArgs e)
		{
			// Find and Export stay disabled while the statistics run, so a second click cannot
			// start another pass that would append rows to the same grid.
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			tsb_Find.Enabled = false;
			BN_Export.Enabled = false;

			AddMsg("正在查询,请稍候...");
			AppStart.ShowWait();

			int ii = 0;
			// Clears earlier results first, because tongji_feeno only appends rows.
			commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");

			ii = tongji_feeno();

			// A result below 1 also covers an exception in tongji_feeno after some rows were
			// added; the table is cleared again so no partial summary stays visible and Export
			// stays disabled.
			if (ii < 1)
			{
				commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");
				AddMsg("Ready");
			}
			else
			{

				BN_Export.Enabled = true;
				AddMsg("统计完成!");
			}

			// Find is enabled again on both paths, whereas Export is enabled only after a run that
			// returned at least one item.
			tsb_Find.Enabled = true;
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
			AppStart.HideWait();
		}

		//清除
		private void BN_ClearTable_Click(object sender, System.EventArgs e)
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");
			AddMsg("Ready");

			this.Cursor = System.Windows.Forms.Cursors.Arrow;
		}

		//打开网站上相关帮助
		private void BN_Help_Click(object sender, System.EventArgs e)
		{
			// In OEM mode the help button does nothing; any failure to start the browser is
			// swallowed.
			if (AppStart.is_oem) return;

			try
			{
				System.Diagnostics.Process.Start("http://help.example/help/sfxt_tjcx/thread-157-1-1.aspx");
			}
			catch
			{ }
		}

		private void tsb_Close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmFeeMonth_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Resets the shared status bar, which is owned by the main window and outlives this
			// form.
			AddMsg("Ready");
		}

		//打印输出
		private void tsb_PrintRp_Click(object sender, System.EventArgs e)
		{
		}

		//打印输出
		private void BN_Print_Click(object sender, System.EventArgs e)
		{
			if (!printerclass.checkprinter()) return;

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\Report\\FeeMonthRep.xml"))
			{
				this.Cursor = System.Windows.Forms.Cursors.Arrow;
				System.Windows.Forms.MessageBox.Show("系统错误,月收费统计报表格式文件丢失!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}

			if (table2.TableModel == null)
			{
				this.Cursor = System.Windows.Forms.Cursors.Arrow;
				System.Windows.Forms.MessageBox.Show("请先执行数据查询后再打印!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}

			if (table2.TableModel.Rows.Count < 1)
			{
				this.Cursor = System.Windows.Forms.Cursors.Arrow;
				System.Windows.Forms.MessageBox.Show("请先执行数据查询后再打印!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}

			TOPReport.DaPrintDocument myprint = new TOPReport.DaPrintDocument();
			//取得打印样式
			PrintSetupClass dprintsetup = new PrintSetupClass();
			dprintsetup.xmlFile = System.Windows.Forms.Application.StartupPath + "\\Report\\FeeMonthRep.xml";
			dprintsetup.loadcfg();

			//获得打印机名称
			myprint.DocumentName = dprintsetup.Title;
			myprint.PrinterSettings.PrinterName = dprintsetup.Printer;

			myprint.AddData(this.getprinttable2());
			myprint.setXML(System.Windows.Forms.Application.StartupPath + "\\Report\\FeeMonthRep.xml");

			System.Collections.Hashtable hashtable1 = new System.Collections.Hashtable();

			string tiaobiao0 = dprintsetup.Title;
			if (tiaobiao0 == "") tiaobiao0 = "月收费统计报表";

			hashtable1.Add("TitleName", tiaobiao0);
			hashtable1.Add("PrintTime", System.DateTime.Now.ToString("yyyy年MM月dd日"));
			myprint.SetParameters(hashtable1);

			try
			{
				myprint.Print();
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("打印异常!" + ex.Message, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			this.Cursor = System.Windows.Forms.Cursors.Arrow;
		}

		//预览打印
		private void BN_PrintPreview_Click(object sender, System.EventArgs e)
		{
			if (!printerclass.checkprinter()) return;

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\Report\\FeeMonthRep.xml"))
			{
				this.Cursor = System.Windows.Forms.Cursors.Arrow;
				System.Windows.Forms.MessageBox.Show("系统错误,月收费统计报表格式文件丢失!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}

			if (table2.TableModel == null)
			{
				this.Cursor = System.Windows.Forms.Cursors.Arrow;
				System.Windows.Forms.MessageBox.Show("请先执行数据查询后再打印!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}

			if (table2.TableModel.Rows.Count < 1)
			{
				this.Cursor = System.Windows.Forms.Cursors.Arrow;
				System.Windows.Forms.MessageBox.Show("请先执行数据查询后再打印!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}

			//启用打印自定义类
			TOPReport.DaPrintDocument myprint = new TOPReport.DaPrintDocument();

			//取得打印样式
			PrintSetupClass dprintsetup = new PrintSetupClass();
			dprintsetup.xmlFile = System.Windows.Forms.Application.StartupPath + "\\Report\\FeeMonthRep.xml";
			dprintsetup.loadcfg();

			//获得打印机名称
			myprint.DocumentName = dprintsetup.Title;
			myprint.PrinterSettings.PrinterName = dprintsetup.Printer;

			myprint.AddData(this.getprinttable2());
			myprint.setXML(System.Windows.Forms.Application.StartupPath + "\\Report\\FeeMonthRep.xml");

			System.Collections.Hashtable hashtable1 = new System.Collections.Hashtable();

			string tiaobiao0 = dprintsetup.Title;
			if (tiaobiao0 == "") tiaobiao0 = "月收费统计报表";

			hashtable1.Add("TitleName", tiaobiao0);
			hashtable1.Add("PrintTime", System.DateTime.Now.ToString("yyyy年MM月dd日"));
			myprint.SetParameters(hashtable1);

			PrintPreviewDialog myPrintPreviewDialog = new PrintPreviewDialog();
			try
			{
				myPrintPreviewDialog.Document = myprint;
				myPrintPreviewDialog.PrintPreviewControl.Zoom = 1;
				myPrintPreviewDialog.WindowState = FormWindowState.Maximized;

				AppStart.fsApp.openPrintForm(myPrintPreviewDialog);
				AddMsg(tiaobiao0 + "-预览");
			}
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("打印异常!" + ex.Message, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
		}

		//打印设置
		private void BN_PrintSetup_Click(object sender, System.EventArgs e)
		{
			if (!printerclass.checkprinter()) return;

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			PrintSetupClass psp = new PrintSetupClass();
			psp.xmlFile = System.Windows.Forms.Application.StartupPath + "\\Report\\FeeMonthRep.xml";
			psp.loadcfg();

			psp.IsPaperOrientation = false;
			psp.IsPageSize = false;

			frmPrintPageSetup frmPrintPageSetup1 = new frmPrintPageSetup(psp);
			if (frmPrintPageSetup1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (frmPrintPageSetup1.fspclass.Title == "")
					frmPrintPageSetup1.fspclass.Title = "收入汇总统计报表";

				frmPrintPageSetup1.fspclass.savecfg();
			}

			this.Cursor = System.Windows.Forms.Cursors.Arrow;
		}

		//导出
		private void BN_Export_Click(object sender, System.EventArgs e)
		{
			export_feeno();
		}

		//导出统计
		private void export_feeno()
		{
			// An empty path means the save dialog was cancelled, and nothing is written.
			string Filepath = Basicfs.GetSavePathName("收入汇总统计报表.xls");
			if (Filepath == "") return;

			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			BN_Export.Enabled = false;

			AddMsg("正在导出,请稍候...");
			AppStart.ShowWait();

			// The five export columns follow the order of the DataTable columns built by
			// getprinttable2, so a label lines up with its field by position.
			System.Boolean sSaveOk = DataToXSL.CreateXLS("收入汇总统计报表", new ExeclColumn[5] { 
                  new ExeclColumn("收费项目",20,1)
                , new ExeclColumn("应收金额",20,2)
                , new ExeclColumn("优惠金额",20,2)
                , new ExeclColumn("滞纳金",20,2)
                , new ExeclColumn("实收金额",20,2)}
			  , this.getprinttable2(), Filepath, true);

			AppStart.HideWait();

			BN_Export.Enabled = true;
			this.Cursor = System.Windows.Forms.Cursors.Arrow;

			if (sSaveOk)
			{
				AddMsg("导出成功!");
				System.Windows.Forms.MessageBox.Show("导出成功!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
			else
			{
				AddMsg("导出失败!");
				System.Windows.Forms.MessageBox.Show("导出失败!", "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		//组织打印数据表
		private System.Data.DataTable getprinttable2()
		{
			// Builds a string-only copy of the grid, including the red total row, with columns
			// fee_name, fee_total, fee_youhui, fee_znj and fee_ss taken from cells 2 to 6.
			System.Data.DataTable myprintdata = new System.Data.DataTable("Readdata");

			myprintdata.Columns.Add(new System.Data.DataColumn("fee_name", Type.GetType("System.String")));
			myprintdata.Columns.Add(new System.Data.DataColumn("fee_total", Type.GetType("System.String")));
			myprintdata.Columns.Add(new System.Data.DataColumn("fee_youhui", Type.GetType("System.String")));
			myprintdata.Columns.Add(new System.Data.DataColumn("fee_znj", Type.GetType("System.String")));
			myprintdata.Columns.Add(new System.Data.DataColumn("fee_ss", Type.GetType("System.String")));

			// Reads the cell text exactly as displayed, so amounts keep their two-decimal
			// formatting.
			for (int ii = 0; ii < table2.TableModel.Rows.Count; ii++)
			{
				string r1 = table2.TableModel.Rows[ii].Cells[2].Text;//收费科目名称
				string r2 = table2.TableModel.Rows[ii].Cells[3].Text;//应收金额

				myprintdata.Rows.Add(new string[]{r1,r2
					,table2.TableModel.Rows[ii].Cells[4].Text
					,table2.TableModel.Rows[ii].Cells[5].Text
					,table2.TableModel.Rows[ii].Cells[6].Text
				});
			}

			return myprintdata;
		}

		//关闭
		private void BN_Close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		//查询条件-根据收费项目名称，得到收费项目编码
		private string getfeeno(string sfee_name)
		{
			DataSet myds = new DataSet();
			// Returns the fee_no only when exactly one item has this name; no match or duplicate
			// names give an empty string, which then filters on fee_no=''.
			string sqlstr = "select fee_no from wg_feeitem where fee_name='" + sfee_name.Replace("'", "''") + "'";

			if (AppStart.DataResp.Readdata(sqlstr, ref myds) == 1)
			{
				return myds.Tables[0].Rows[0][0].ToString();
			}
			else
			{
				return "";
			}
		}

		//统计明细查询条件
		private string getwherestring_feeno()
		{
			// Each condition starts with " and ", so the result can be appended straight after the
			// fixed join conditions in tongji_feeno.
			string strfind = "";

			// A LIKE match with wildcards on both sides, so typed text such as "li" also matches
			// any pay_man containing it; the combo accepts typed text as well as picks.
			if (slogin.Text != "")
				strfind = strfind + " and wg_feerecs_his.pay_man like '%" + slogin.Text.Replace("'", "''") + "%' ";

			// Payment time mode covers whole days: the start day from 00:00:00 to the end day at
			// 23:59:59. Each bound applies only when its picker's checkbox is ticked.
			if (t_timeindex.SelectedIndex == 0)
			{
				if (t_time_start.Checked)
					strfind = strfind + " and wg_feerecs_his.pay_time>='" + Basicfs.GetTimeString(t_time_start.Value).Substring(0, 10) + " 00:00:00' ";

				if (t_time_end.Checked)
					strfind = strfind + " and wg_feerecs_his.pay_time<='" + Basicfs.GetTimeString(t_time_end.Value).Substring(0, 10) + " 23:59:59' ";
			}
			else
			{
				// Billing period mode keeps a record only if its start_time is on or after the
				// start date and its end_time on or before the end date, so periods crossing
				// either bound are left out.
				if (t_time_start.Checked)
					strfind = strfind + " and wg_feerecs_his.start_time>='" + Basicfs.GetTimeString(t_time_start.Value).Substring(0, 10) + "' ";

				if (t_time_end.Checked)
					strfind = strfind + " and wg_feerecs_his.end_time<='" + Basicfs.GetTimeString(t_time_end.Value).Substring(0, 10) + "' ";
			}

			// Index 0 is "所有项目", so any other choice narrows the detail records to that item's
			// code.
			if (t_Fee_no.SelectedIndex != 0)
				strfind = strfind + " and wg_feerecs_his.fee_no='" + getfeeno(t_Fee_no.Text).Replace("'", "''") + "' ";

			// The community is matched by its exact name.
			if (city_id.Text != "")
				strfind = strfind + " and wg_city.city_name='" + city_id.Text.Replace("'", "''") + "' ";

			return strfind;
		}

		//统计报表
		private int tongji_feeno()
		{
			try
			{
				DataSet dskm = new DataSet();

				//应收科目
				string strf1 = "";
				// The same item choice also narrows the list of items, so only its row and the
				// total row appear.
				if (t_Fee_no.SelectedIndex != 0)
					strf1 = " where fee_no='" + getfeeno(t_Fee_no.Text).Replace("'", "''") + "' ";

				// iskm is the number of fee items, and so the number of summary rows before the
				// total row.
				int iskm = AppStart.DataResp.Readdata(string.Format("select * from wg_feeitem {0} order by fee_no", strf1), ref dskm);
				if (iskm == 0) return 0;

				// The detail query joins fee records to item, user, building, community and ticket
				// rows, so a record missing any of these partners is not counted.
				string sqlstr_3 = "select ";
				sqlstr_3 = sqlstr_3 + "wg_userinit.user_name as user_name,";
				sqlstr_3 = sqlstr_3 + "wg_userinit.user_address as user_address,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.rp_id as rp_id,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.user_id as user_id,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.fee_no as fee_no,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.fee_name as fee_name,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.start_time as start_time,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.end_time as end_time,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.fee_style as fee_style,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.fee_type as fee_type,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.pay_time as pay_time,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.pay_man as pay_man,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.fph_id as fph_id,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.rec_status as rec_status,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.last_num as last_num,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.this_num as this_num,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.fee_num as fee_num,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.fee_zllater as fee_zllater,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.fee_bl as fee_bl,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.fee_price as fee_price,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.fee_youhui as fee_youhui,";
				sqlstr_3 = sqlstr_3 + "wg_feerecs_his.fee_total as fee_total ";

				sqlstr_3 = sqlstr_3 + "from wg_feerecs_his, wg_feeitem, wg_userinit, wg_building, wg_city, wg_feefph ";
				sqlstr_3 = sqlstr_3 + "where wg_city.city_id=wg_userinit.city_id and wg_feerecs_his.fee_no=wg_feeitem.fee_no and wg_userinit.user_id=wg_feerecs_his.user_id and wg_userinit.build_id=wg_building.wb_id and wg_feefph.fph_id=wg_feerecs_his.fph_id ";
				// Limits the records to communities the current user may access, even when no
				// community is picked.
				sqlstr_3 = sqlstr_3 + "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";

				//票据审核状态
				if (fph_shenhe_status.SelectedIndex == 1)
					sqlstr_3 = sqlstr_3 + " and wg_feefph.fph_shenhe_status='0' ";
				else if (fph_shenhe_status.SelectedIndex == 2)
					sqlstr_3 = sqlstr_3 + " and wg_feefph.fph_shenhe_status='1' ";

				//开票状态
				if (fph_fpstatus.SelectedIndex == 1)
					sqlstr_3 = sqlstr_3 + " and wg_feefph.fph_fpstatus<>'1' ";
				else if (fph_fpstatus.SelectedIndex == 2)
					sqlstr_3 = sqlstr_3 + " and wg_feefph.fph_fpstatus='1' ";

				//统计明细表
				DataSet ds = new DataSet();
				// The filters are read from the controls again at this moment, so they reflect the
				// screen when Find was pressed.
				string sqlstr3_group = sqlstr_3 + getwherestring_feeno() + " order by wg_feerecs_his.fee_no";

				// An empty detail result returns 0 even when items exist, so the caller clears the
				// grid instead of showing zero rows.
				int iff2 = AppStart.DataResp.Readdata(sqlstr_3 + getwherestring_feeno() + " order by wg_feerecs_his.fee_no", ref ds);
				if (iff2 == 0) return 0;

				//从明细表中取数到报表中去
				decimal total_1 = 0.00m;//所有
				decimal total_2 = 0.00m;//所有
				decimal total_3 = 0.00m;//所有
				decimal total_4 = 0.00m;//所有

				for (int iii = 0; iii < iskm; iii++)
				{
					System.Windows.Forms.Application.DoEvents();

					decimal t1 = 0.00m;
					decimal t2 = 0.00m;
					decimal t3 = 0.00m;
					decimal t4 = 0.00m;

					// fee_dotsize is passed to getFeeTranlate below together with the receivable
					// sum for this item.
					string ssfee_no = dskm.Tables[0].Rows[iii]["fee_no"].ToString();
					string ssfee_name = dskm.Tables[0].Rows[iii]["fee_name"].ToString();
					string ssfee_dotsize = dskm.Tables[0].Rows[iii]["fee_dotsize"].ToString();

					DataRow[] foundRows;
					// Filters the detail records already loaded in memory, so the database is
					// queried once rather than once per item.
					foundRows = ds.Tables[0].Select("fee_no='" + ssfee_no.Replace("'", "''") + "'");

					if (foundRows != null)
					{
						if (foundRows.Length > 0)
						{
							for (int jj = 0; jj < foundRows.Length; jj++)
							{
								System.Windows.Forms.Application.DoEvents();

								// decimal.Parse throws on an empty or non-numeric cell, and the
								// outer catch then shows the error and returns 0 with no rows
								// added.
								t1 += decimal.Parse(foundRows[jj]["fee_total"].ToString());
								t3 += decimal.Parse(foundRows[jj]["fee_zllater"].ToString());
								t2 += decimal.Parse(foundRows[jj]["fee_youhui"].ToString());
							}

							//数字处理
							t1 = commonclass.getFeeTranlate(ssfee_dotsize, t1);
							//统计
							total_1 += t1;
							total_3 += t3;
							total_2 += t2;
						}
					}

					// Received = receivable + late fee - discount; for example, 100.00 receivable,
					// 5.00 late fee and 10.00 discount give 95.00. An item with no records keeps
					// 0.00 in every column and still gets a row.
					t4 = t1 + t3 - t2;
					total_4 += t4;

					// Flag "0" marks an item row; the amounts go in the order of columns 3 to 6:
					// receivable, discount, late fee, received.
					string[] s1 = { "0", ssfee_name,
								  t1.ToString("0.00"),
								  t2.ToString("0.00"),
								  t3.ToString("0.00"),
								  t4.ToString("0.00")
                              };
					AddRow_feeno(s1);
				}

				//最后，写折合计表！
				string[] s0 = { "1", "合计:",
                                  total_1.ToString("0.00"),
								  total_2.ToString("0.00"),
								  total_3.ToString("0.00"),
                      total_4.ToString("0.00")                      	  
							  }; //总计打印
				AddRow_feeno(s0);

				// Returns the item count and not the record count, so the caller's check only asks
				// whether any summary was built.
				return iskm;
			}
			catch (Exception ex)
			{
				// The wait indicator is hidden here before the message box appears; the caller
				// hides it again afterwards.
				AppStart.HideWait();
				System.Windows.Forms.MessageBox.Show("统计异常!" + ex.Message, "提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return 0;
			}
		}

		//加入一行
		private void AddRow_feeno(string[] sdata)
		{
			table2.BeginUpdate();
			// Cell 0 is left empty for the hidden number column, and the flag goes into the hidden
			// cell 1 so it stays with the row.
			XPTable.Models.Row row1 = new XPTable.Models.Row(new string[]{
				 "", 
				 sdata[0],
				 sdata[1],
				 sdata[2],
				 sdata[3],
				 sdata[4],
				 sdata[5]});

			if (sdata[0] == "1") row1.ForeColor = System.Drawing.Color.Red;

			table2.TableModel.Rows.Add(row1);
			// Scrolls to the row just added, so rows appear in view as each item is summed.
			table2.EnsureVisible(table2.TableModel.Rows.Count - 1, 0);
			table2.EndUpdate();

			// Called after EndUpdate once the row is in the model, on every added row.
			commonclass.BuildRowIndex(table2);
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer container, which owns imageList1, then lets the base form
			// dispose its controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFeeMonth));
			this.bar3 = new DevComponents.DotNetBar.Bar();
			this.tsb_Find = new DevComponents.DotNetBar.ButtonItem();
			this.BN_Export = new DevComponents.DotNetBar.ButtonItem();
			this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
			this.BN_Close = new DevComponents.DotNetBar.ButtonItem();
			this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.labelX4 = new DevComponents.DotNetBar.LabelX();
			this.fph_fpstatus = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.fph_shenhe_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.t_timeindex = new System.Windows.Forms.ComboBox();
			this.labelX16 = new DevComponents.DotNetBar.LabelX();
			this.t_Fee_no = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.t_time_end = new System.Windows.Forms.DateTimePicker();
			this.t_time_start = new System.Windows.Forms.DateTimePicker();
			this.labelX11 = new DevComponents.DotNetBar.LabelX();
			this.labelX10 = new DevComponents.DotNetBar.LabelX();
			this.slogin = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.labelX9 = new DevComponents.DotNetBar.LabelX();
			this.labelX5 = new DevComponents.DotNetBar.LabelX();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.table2 = new XPTable.Models.Table();
			this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
			this.groupPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.table2)).BeginInit();
			this.customTabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bar3
			// 
			this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
			this.bar3.AccessibleName = "DotNetBar Bar";
			this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
			this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
			this.bar3.DockLine = 1;
			this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
			this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsb_Find,
            this.BN_Export,
            this.BN_Help,
            this.BN_Close});
			this.bar3.Location = new System.Drawing.Point(0, 0);
			this.bar3.Name = "bar3";
			this.bar3.Size = new System.Drawing.Size(861, 27);
			this.bar3.Stretch = true;
			this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.bar3.TabIndex = 48;
			this.bar3.TabStop = false;
			this.bar3.Text = "工具栏";
			// 
			// tsb_Find
			// 
			this.tsb_Find.BeginGroup = true;
			this.tsb_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.tsb_Find.GlobalName = "bBack";
			this.tsb_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
			this.tsb_Find.ImagePaddingHorizontal = 8;
			this.tsb_Find.Name = "tsb_Find";
			this.tsb_Find.Text = "统计";
			this.tsb_Find.Click += new System.EventHandler(this.tsb_Find_Click);
			// 
			// BN_Export
			// 
			this.BN_Export.BeginGroup = true;
			this.BN_Export.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.BN_Export.Enabled = false;
			this.BN_Export.GlobalName = "bPrint";
			this.BN_Export.Image = global::BrasaTro.Properties.Resources.sys_backup;
			this.BN_Export.ImagePaddingHorizontal = 8;
			this.BN_Export.Name = "BN_Export";
			this.BN_Export.Text = "导出";
			this.BN_Export.Click += new System.EventHandler(this.BN_Export_Click);
			// 
			// BN_Help
			// 
			this.BN_Help.BeginGroup = true;
			this.BN_Help.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.BN_Help.Image = global::BrasaTro.Properties.Resources.win_help;
			this.BN_Help.ImagePaddingHorizontal = 8;
			this.BN_Help.Name = "BN_Help";
			this.BN_Help.Text = "帮助";
			this.BN_Help.Click += new System.EventHandler(this.BN_Help_Click);
			// 
			// BN_Close
			// 
			this.BN_Close.BeginGroup = true;
			this.BN_Close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
			this.BN_Close.Image = global::BrasaTro.Properties.Resources.win_close;
			this.BN_Close.ImagePaddingHorizontal = 8;
			this.BN_Close.Name = "BN_Close";
			this.BN_Close.Text = "关闭";
			this.BN_Close.Click += new System.EventHandler(this.BN_Close_Click);
			// 
			// groupPanel1
			// 
			this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanel1.Controls.Add(this.labelX4);
			this.groupPanel1.Controls.Add(this.fph_fpstatus);
			this.groupPanel1.Controls.Add(this.labelX3);
			this.groupPanel1.Controls.Add(this.fph_shenhe_status);
			this.groupPanel1.Controls.Add(this.labelX2);
			this.groupPanel1.Controls.Add(this.t_timeindex);
			this.groupPanel1.Controls.Add(this.labelX16);
			this.groupPanel1.Controls.Add(this.t_Fee_no);
			this.groupPanel1.Controls.Add(this.labelX1);
			this.groupPanel1.Controls.Add(this.city_id);
			this.groupPanel1.Controls.Add(this.t_time_end);
			this.groupPanel1.Controls.Add(this.t_time_start);
			this.groupPanel1.Controls.Add(this.labelX11);
			this.groupPanel1.Controls.Add(this.labelX10);
			this.groupPanel1.Controls.Add(this.slogin);
			this.groupPanel1.Controls.Add(this.labelX9);
			this.groupPanel1.Controls.Add(this.labelX5);
			this.groupPanel1.Location = new System.Drawing.Point(4, 31);
			this.groupPanel1.Name = "groupPanel1";
			this.groupPanel1.Size = new System.Drawing.Size(853, 94);
			this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.groupPanel1.Style.BackColorGradientAngle = 90;
			this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderBottomWidth = 1;
			this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderLeftWidth = 1;
			this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderRightWidth = 1;
			this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanel1.Style.BorderTopWidth = 1;
			this.groupPanel1.Style.CornerDiameter = 4;
			this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanel1.TabIndex = 45;
			// 
			// labelX4
			// 
			this.labelX4.BackColor = System.Drawing.Color.Transparent;
			this.labelX4.Location = new System.Drawing.Point(657, 29);
			this.labelX4.Name = "labelX4";
			this.labelX4.Size = new System.Drawing.Size(60, 22);
			this.labelX4.TabIndex = 119;
			this.labelX4.Text = "开票状态:";
			// 
			// fph_fpstatus
			// 
			this.fph_fpstatus.DisplayMember = "Text";
			this.fph_fpstatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.fph_fpstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fph_fpstatus.FormattingEnabled = true;
			this.fph_fpstatus.Location = new System.Drawing.Point(720, 27);
			this.fph_fpstatus.Name = "fph_fpstatus";
			this.fph_fpstatus.Size = new System.Drawing.Size(64, 22);
			this.fph_fpstatus.TabIndex = 118;
			// 
			// labelX3
			// 
			this.labelX3.BackColor = System.Drawing.Color.Transparent;
			this.labelX3.Location = new System.Drawing.Point(498, 29);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new System.Drawing.Size(85, 22);
			this.labelX3.TabIndex = 117;
			this.labelX3.Text = "票据审核状态:";
			// 
			// fph_shenhe_status
			// 
			this.fph_shenhe_status.DisplayMember = "Text";
			this.fph_shenhe_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.fph_shenhe_status.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fph_shenhe_status.FormattingEnabled = true;
			this.fph_shenhe_status.Location = new System.Drawing.Point(587, 27);
			this.fph_shenhe_status.Name = "fph_shenhe_status";
			this.fph_shenhe_status.Size = new System.Drawing.Size(64, 22);
			this.fph_shenhe_status.TabIndex = 116;
			// 
			// labelX2
			// 
			this.labelX2.BackColor = System.Drawing.Color.Transparent;
			this.labelX2.Location = new System.Drawing.Point(9, 62);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(75, 20);
			this.labelX2.TabIndex = 115;
			this.labelX2.Text = "选择时间段:";
			// 
			// t_timeindex
			// 
			this.t_timeindex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.t_timeindex.FormattingEnabled = true;
			this.t_timeindex.Location = new System.Drawing.Point(90, 61);
			this.t_timeindex.Name = "t_timeindex";
			this.t_timeindex.Size = new System.Drawing.Size(154, 20);
			this.t_timeindex.TabIndex = 114;
			// 
			// labelX16
			// 
			this.labelX16.BackColor = System.Drawing.Color.Transparent;
			this.labelX16.Location = new System.Drawing.Point(159, 28);
			this.labelX16.Name = "labelX16";
			this.labelX16.Size = new System.Drawing.Size(60, 22);
			this.labelX16.TabIndex = 80;
			this.labelX16.Text = "收费项目:";
			// 
			// t_Fee_no
			// 
			this.t_Fee_no.DisplayMember = "Text";
			this.t_Fee_no.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.t_Fee_no.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.t_Fee_no.FormattingEnabled = true;
			this.t_Fee_no.Location = new System.Drawing.Point(224, 27);
			this.t_Fee_no.Name = "t_Fee_no";
			this.t_Fee_no.Size = new System.Drawing.Size(108, 22);
			this.t_Fee_no.TabIndex = 79;
			// 
			// labelX1
			// 
			this.labelX1.BackColor = System.Drawing.Color.Transparent;
			this.labelX1.Location = new System.Drawing.Point(9, 28);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(36, 20);
			this.labelX1.TabIndex = 112;
			this.labelX1.Text = "小区:";
			// 
			// city_id
			// 
			this.city_id.DisplayMember = "Text";
			this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.city_id.FormattingEnabled = true;
			this.city_id.Location = new System.Drawing.Point(53, 27);
			this.city_id.Name = "city_id";
			this.city_id.Size = new System.Drawing.Size(103, 22);
			this.city_id.TabIndex = 113;
			// 
			// t_time_end
			// 
			this.t_time_end.CustomFormat = "yyyy-MM-dd";
			this.t_time_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.t_time_end.Location = new System.Drawing.Point(496, 61);
			this.t_time_end.Name = "t_time_end";
			this.t_time_end.ShowCheckBox = true;
			this.t_time_end.Size = new System.Drawing.Size(108, 21);
			this.t_time_end.TabIndex = 1;
			// 
			// t_time_start
			// 
			this.t_time_start.CustomFormat = "yyyy-MM-dd";
			this.t_time_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.t_time_start.Location = new System.Drawing.Point(315, 61);
			this.t_time_start.Name = "t_time_start";
			this.t_time_start.ShowCheckBox = true;
			this.t_time_start.Size = new System.Drawing.Size(108, 21);
			this.t_time_start.TabIndex = 0;
			// 
			// labelX11
			// 
			this.labelX11.BackColor = System.Drawing.Color.Transparent;
			this.labelX11.Location = new System.Drawing.Point(431, 62);
			this.labelX11.Name = "labelX11";
			this.labelX11.Size = new System.Drawing.Size(60, 20);
			this.labelX11.TabIndex = 73;
			this.labelX11.Text = "截止时间:";
			// 
			// labelX10
			// 
			this.labelX10.BackColor = System.Drawing.Color.Transparent;
			this.labelX10.Location = new System.Drawing.Point(250, 62);
			this.labelX10.Name = "labelX10";
			this.labelX10.Size = new System.Drawing.Size(60, 20);
			this.labelX10.TabIndex = 71;
			this.labelX10.Text = "起始时间:";
			// 
			// slogin
			// 
			this.slogin.DisplayMember = "Text";
			this.slogin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.slogin.FormattingEnabled = true;
			this.slogin.Location = new System.Drawing.Point(405, 27);
			this.slogin.Name = "slogin";
			this.slogin.Size = new System.Drawing.Size(86, 22);
			this.slogin.TabIndex = 2;
			// 
			// labelX9
			// 
			this.labelX9.BackColor = System.Drawing.Color.Transparent;
			this.labelX9.Location = new System.Drawing.Point(340, 29);
			this.labelX9.Name = "labelX9";
			this.labelX9.Size = new System.Drawing.Size(60, 20);
			this.labelX9.TabIndex = 69;
			this.labelX9.Text = "操作人员:";
			// 
			// labelX5
			// 
			this.labelX5.BackColor = System.Drawing.Color.Transparent;
			this.labelX5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.labelX5.ForeColor = System.Drawing.Color.Tomato;
			this.labelX5.Location = new System.Drawing.Point(8, 5);
			this.labelX5.Name = "labelX5";
			this.labelX5.Size = new System.Drawing.Size(504, 17);
			this.labelX5.TabIndex = 46;
			this.labelX5.Text = "查询条件:";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "report.png");
			// 
			// table2
			// 
			this.table2.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
			this.table2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.table2.GridLines = XPTable.Models.GridLines.Both;
			this.table2.GridLineStyle = XPTable.Models.GridLineStyle.Dot;
			this.table2.Location = new System.Drawing.Point(6, 6);
			this.table2.Name = "table2";
			this.table2.Size = new System.Drawing.Size(841, 195);
			this.table2.TabIndex = 4;
			this.table2.Text = "table2";
			// 
			// customTabControl1
			// 
			this.customTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.customTabControl1.Controls.Add(this.tabPage1);
			this.customTabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.customTabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
			this.customTabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
			this.customTabControl1.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
			this.customTabControl1.DisplayStyleProvider.FocusTrack = true;
			this.customTabControl1.DisplayStyleProvider.HotTrack = true;
			this.customTabControl1.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.customTabControl1.DisplayStyleProvider.Opacity = 1F;
			this.customTabControl1.DisplayStyleProvider.Overlap = 0;
			this.customTabControl1.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
			this.customTabControl1.DisplayStyleProvider.Radius = 2;
			this.customTabControl1.DisplayStyleProvider.ShowTabCloser = false;
			this.customTabControl1.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
			this.customTabControl1.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
			this.customTabControl1.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
			this.customTabControl1.HotTrack = true;
			this.customTabControl1.ItemSize = new System.Drawing.Size(100, 20);
			this.customTabControl1.Location = new System.Drawing.Point(0, 131);
			this.customTabControl1.Name = "customTabControl1";
			this.customTabControl1.SelectedIndex = 0;
			this.customTabControl1.Size = new System.Drawing.Size(861, 237);
			this.customTabControl1.TabIndex = 49;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.table2);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(853, 208);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "统计明细";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// frmFeeMonth
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(861, 369);
			this.Controls.Add(this.customTabControl1);
			this.Controls.Add(this.groupPanel1);
			this.Controls.Add(this.bar3);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmFeeMonth";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "收入汇总";
			this.Load += new System.EventHandler(this.frmFeeMonth_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFeeMonth_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
			this.groupPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.table2)).EndInit();
			this.customTabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
