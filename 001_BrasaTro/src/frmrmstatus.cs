/*
 * Shows, for each distinct wg_userinit.user_status, how many records match the chosen compound,
 * building and room-type filters and what percentage of the matching total that is. The
 * constructor fills the filter lists and sets up the table's columns. BN_Find_Click clears the
 * table and calls ListRecs, which runs a distinct-status query, a total count and one count per
 * status, appending getswherestring to each so that all three use the same filters. Export becomes
 * available only after a search adds rows; it copies the displayed rows into a DataTable and hands
 * it to DataToXSL.CreateXLS.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;
using System.Data.SqlClient;

namespace BrasaTro
{
	public partial class frmrmstatus : DevComponents.DotNetBar.Office2007Form
	{
    public frmrmstatus()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The form is sized to the working area of its screen here, and Load then maximizes
			// it.
			Width=Screen.GetWorkingArea(this).Width;
			Height=Screen.GetWorkingArea(this).Height;
			// This comma-separated list is pasted inside "in(...)" by the compound query below and
			// by every ListRecs query, so it must be set before either runs.
			AppStart.access_valid_cities=Dataapps.get_access_valid_cities();
			InitDataGridView(table1);
			// The filter lists getswherestring reads (filled as in frmyajincx): the compounds the login
			// may see and the room types; city_id_SelectedIndexChanged fills the buildings.
			city_id.Items.Add("");
			DataSet dscity = new DataSet();
			// Readdata returns the row count, which the loop uses as its bound.
			int ncity = AppStart.DataResp.Readdata("select * from wg_city where city_id in(" + AppStart.access_valid_cities + ") order by city_id", ref dscity);
			for (int i = 0; i < ncity; i++) city_id.Items.Add(dscity.Tables[0].Rows[i]["city_name"].ToString());
			house_usage.Items.Add("");
			AppStart.setsyslbcs("house_usage", ref house_usage);
		}
		private void frmrmstatus_Load(object sender, System.EventArgs e)
		{
			this.WindowState = FormWindowState.Maximized;
		}

        private void BN_Close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void InitDataGridView(XPTable.Models.Table selectTable)	 {

			selectTable.BeginUpdate();
			// ListRecs fills the cells in this column order and getprinttable3 reads them by
			// index, so reordering columns means changing both; column 0 stays blank until
			// BuildRowIndex numbers it.
			selectTable.ColumnModel=new XPTable.Models.ColumnModel(new XPTable.Models.Column[] {
				commonclass.getTextcolumn("序号",40,XPTable.Models.ColumnAlignment.Center,false,true,false,"",0),
				commonclass.getTextcolumn("房间状态",200,XPTable.Models.ColumnAlignment.Center,false,true,true,"user_tel",1),
				commonclass.getNumbercolumn("户数",200,XPTable.Models.ColumnAlignment.Right,false,true,true,"user_mobile",2),
				commonclass.getNumbercolumn("百分比(%)",200,XPTable.Models.ColumnAlignment.Right,false,true,true,"fee_intotal",3)});
			selectTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
			selectTable.TableModel=new XPTable.Models.TableModel();
			selectTable.TableModel.RowHeight=commonclass.TableRowDefaultHeight;
			selectTable.FullRowSelect=true;
			selectTable.NoItemsText="";
			selectTable.EndUpdate();
		}
		private void BN_Find_Click(object sender, System.EventArgs e)
		{
			this.Cursor=Cursors.WaitCursor;
			BN_Find.Enabled=false;
			BN_Export.Enabled=false;

			// Earlier results are cleared because ListRecs only appends rows.
			commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
			AddMsg("正在查询,请稍候...");
			AppStart.ShowWait();
			ListRecs();
            // ListRecs can return before adding any row (no statuses, zero total, or a failed
            // query), in which case Export stays disabled.
            if (table1.TableModel != null)
            {
                if (table1.TableModel.Rows.Count >= 1)
                {
                    BN_Export.Enabled = true;
                }
            }
			BN_Find.Enabled=true;
			AddMsg("Ready");
			this.Cursor=Cursors.Arrow;
			AppStart.HideWait();
        }
		private void AddMsg(string sMsg)
		{
			AppStart.fsApp.ShowMsg(sMsg);
		}

		private void ListRecs()
		{
            // The first query lists the distinct statuses and the second counts all matching
            // records; within the loop, each status count reuses the second query with an extra
            // status condition.
            string strSql = "select ";
            strSql += "distinct(wg_userinit.user_status) as user_status ";
            strSql += "from wg_userinit, wg_city, wg_building ";
            strSql += "where wg_city.city_id=wg_userinit.city_id and wg_userinit.build_id=wg_building.wb_id ";
            strSql = strSql + "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";

            DataSet ds = new DataSet();
            // With no statuses found, the table is left empty.
            if (AppStart.DataResp.Readdata(strSql + getswherestring(), ref ds) < 1) return;///记录数为零或查询语句出错
            string strSql2 = "select ";
            strSql2 += "count(*) ";
            strSql2 += "from wg_userinit, wg_city, wg_building ";
            strSql2 += "where wg_city.city_id=wg_userinit.city_id and wg_userinit.build_id=wg_building.wb_id ";
            strSql2 = strSql2 + "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";

            DataSet ds2 = new DataSet();
            if (AppStart.DataResp.Readdata(strSql2 + getswherestring(), ref ds2) < 1) return;///记录数为零或查询语句出错
            decimal num = Basicfs.getdecimal(ds2.Tables[0].Rows[0][0].ToString());
            // A zero total would make the division further down fail, so the method stops here.
            if (num <= 0) return;
            AppStart.ShowWait();
            decimal per100 = new decimal(0.00);
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Keeps the window responsive between per-status queries; BN_Find is disabled by
                // its caller, so a second search cannot start meanwhile.
                System.Windows.Forms.Application.DoEvents();//让出控制权
                string user_status = ds.Tables[0].Rows[i]["user_status"].ToString();
                ////状态
                DataSet ds3 = new DataSet();
                // If one status count fails, the loop ends and the rows already added remain.
                if (AppStart.DataResp.Readdata(strSql2 + getswherestring() +
                    " and wg_userinit.user_status='" + sqltext(user_status) + "'", ref ds3) < 1)
                    return;///记录数为零或查询语句出错

                decimal snum = Basicfs.getdecimal(ds3.Tables[0].Rows[0][0].ToString());
                decimal percent = new decimal(0.00);
                // Each percentage is rounded to two places on its own, so the rows need not add up
                // to exactly 100: with a total of 3 and three statuses of 1 each, every row shows
                // 33.33, which sums to 99.99. A status with 3 of 8 records gives 3/8*100 = 37.5,
                // shown as 37.50.
                percent = Basicfs.getdecimal((snum / num * 100).ToString("0.00"));
                per100 += percent;
                
                table1.BeginUpdate();
                XPTable.Models.Row thetrow = new XPTable.Models.Row();

                thetrow.Cells.Add(new XPTable.Models.Cell(""));
                thetrow.Cells.Add(new XPTable.Models.Cell(user_status));
                // The counts are stored as cell Data, which getprinttable3 reads back for the
                // export.
                thetrow.Cells.Add(new XPTable.Models.Cell((object)snum));
                thetrow.Cells.Add(new XPTable.Models.Cell((object)percent));

                table1.TableModel.Rows.Add(thetrow);

                table1.EndUpdate();
            }

            // Row numbers are written once all rows are in, so they follow the final row order.
            commonclass.BuildRowIndex(table1);
        }
        private string getswherestring()
        {
            string swhex = "";
            // The community must match exactly. The other filters are contains matches, so a name
            // that is part of another name also matches that one; single quotes are doubled first.
            if(city_id.Text!="")swhex = swhex + " and wg_city.city_name='" + sqltext(city_id.Text) + "' ";
            if (user_building.Text != "") swhex = swhex + " and wg_building.wb_name like '%" + sqltext(user_building.Text) + "%' ";
            if (house_usage.Text != "") swhex = swhex + " and wg_userinit.house_usage like '%" + sqltext(house_usage.Text) + "%' ";
            return swhex;
        }
        /// <summary>
        /// Doubles each single quote so that a value can sit inside a quoted SQL literal; for
        /// example, a'b becomes a''b. A null value becomes an empty string.
        /// </summary>
        private static string sqltext(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }
     
		/// <summary>
		/// Row numbers are rebuilt after a sort so that they run top to bottom in the new order.
		/// </summary>
		private void table1_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
		{
			commonclass.BuildRowIndex(table1);
		}
        private void BN_Export_Click(object sender, System.EventArgs e)
        {
            string stitle = "房间状态统计报表";

            string sfilename = Basicfs.GetSavePathName("房间状态统计报表.xls");
            // An empty path ends the export without writing anything.
            if (sfilename == "")
                return;

            this.Cursor = Cursors.WaitCursor;
            BN_Export.Enabled = false;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();
            // The header texts match the four table columns, and the data comes from
            // getprinttable3 in the same order.
            bool bResult = BrasaTro.DataToXSL.CreateXLS(stitle, new BrasaTro.ExeclColumn[]{
				 new BrasaTro.ExeclColumn("序号",5,BrasaTro.XlHAlign.xlHAlignLeft),
				 new BrasaTro.ExeclColumn("房间状态",25,BrasaTro.XlHAlign.xlHAlignLeft),
				 new BrasaTro.ExeclColumn("户数",25,BrasaTro.XlHAlign.xlHAlignRight),
				 new BrasaTro.ExeclColumn("百分比",25,BrasaTro.XlHAlign.xlHAlignRight)}, getprinttable3(), sfilename, true);
            AppStart.HideWait();
            BN_Export.Enabled = true;
            this.Cursor = Cursors.Arrow;
            if (bResult)
            {
                AddMsg("导出成功!");
                MessageBox.Show("导出成功!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                AddMsg("导出失败!");
                MessageBox.Show("导出失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Builds an all-string copy of the displayed rows. Cells 0 and 1 give their Text and cells
        /// 2 and 3 their Data, which ListRecs sets on every row it adds.
        /// </summary>
        private DataTable getprinttable3()
        {
            DataTable dtb = new DataTable("Readdata");//取得字段信息，定义临时表
            dtb.Columns.Add(new DataColumn("sRowIndex", System.Type.GetType("System.String")));
            dtb.Columns.Add(new DataColumn("user_status", System.Type.GetType("System.String")));
            dtb.Columns.Add(new DataColumn("hs_num", System.Type.GetType("System.String")));
            dtb.Columns.Add(new DataColumn("bfb_num", System.Type.GetType("System.String")));

            for (int i = 0; i < table1.TableModel.Rows.Count; ++i)
            {
                dtb.Rows.Add(new object[]{table1.TableModel.Rows[i].Cells[0].Text,table1.TableModel.Rows[i].Cells[1].Text
                                      ,((table1.TableModel.Rows[i].Cells[2].Data).ToString())
                                      ,((table1.TableModel.Rows[i].Cells[3].Data).ToString())});
            }
            return dtb;
        }
        /// <summary>
        /// Looks up the compound by its displayed name and returns the city_id of the first match,
        /// or an empty string when there is none.
        /// </summary>
        private string getcity_id(string scity_name)
        {
            DataSet ds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + sqltext(scity_name) + "'", ref ds) > 0)
            {
                return ds.Tables[0].Rows[0]["city_id"].ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// Reloads the building list for the chosen compound. A blank first entry is always added
        /// so that "no building filter" can still be picked; choosing the blank compound leaves
        /// only that entry.
        /// </summary>
        private void city_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (city_id.Text == "")
            {
                user_building.Items.Clear();
                user_building.Items.Add("");
            }
            else
            {

                string scity_id = getcity_id(this.city_id.Text);
                DataSet ds = new DataSet();

                if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqltext(scity_id) + "'", ref ds) < 1)
                    return;///记录数为零或查询语句出错
                user_building.Items.Clear();
                user_building.Items.Add("");
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    user_building.Items.Add(ds.Tables[0].Rows[i]["wb_name"].ToString());
                }
            }
        }
        private void user_building_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        

        /// <summary>
        /// When is_oem is set this does nothing. Otherwise it opens the help page in the default
        /// browser, and any failure to start it is ignored.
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
                    System.Diagnostics.Process.Start("http://www.vendor.example/help/thread-259-1-1.aspx");
                }
                catch { }
            }
        }
	}
}///namespace BrasaTro
