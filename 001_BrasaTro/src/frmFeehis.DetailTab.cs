using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// The rest of frmFeehis: the detail tab (收支明细, table3: the lines of wg_feerecs_his behind
    /// the receipts the query finds), its export table, the grid events the designer wires and the
    /// opener used by frmMain.ShowFeeHis.
    /// </summary>
    public partial class frmFeehis : Office2007Form
    {
        /// <summary>
        /// Shows the receipts of one room (frmMain.ShowFeeHis, from the welcome page).
        /// </summary>
        public void ListFeeHis_user(string suserid)
        {
            this.user_id.Text = suserid;
            this.tsb_Find_Click(null, null);
        }

        /// <summary>
        /// The detail columns. Column 1 is the hidden record state: "0" for a line, "1" for the
        /// totals row that table3_EndSort/BeginSort add and remove; columns 15 to 18 hold the
        /// amounts that the totals row sums.
        /// </summary>
        private void InitDataGridView3()
        {
            table3.BeginUpdate();
            table3.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false, "row_index", 0),
                commonclass.getTextcolumn("记录状态", 40, 1, false, false, false, "rec_flag", 1),
                commonclass.getTextcolumn("流水号", 100, 1, false, true, true, "fph_id", 2),
                commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth", 120), 1, false, true, true, "user_id", 3),
                commonclass.getTextcolumn("客户名称", AppStart.getwidthconfig("frmuser_username_colwidth", 180), 1, false, true, true, "user_name", 4),
                commonclass.getTextcolumn("收支状态", 60, 1, false, true, true, "fee_status", 5),
                commonclass.getTextcolumn("收费项目", AppStart.getwidthconfig("frmfeeitem_feename_colwidth", 120), 1, false, true, true, "fee_name", 6),
                commonclass.getTextcolumn("收费时间", 140, 1, false, true, true, "pay_time", 7),
                commonclass.getTextcolumn("计费起始", 90, 1, false, true, true, "start_time", 8),
                commonclass.getTextcolumn("计费结束", 90, 1, false, true, true, "end_time", 9),
                commonclass.getNumbercolumn("起度", 70, 2, false, true, true, "last_num", 10),
                commonclass.getNumbercolumn("止度", 70, 2, false, true, true, "this_num", 11),
                commonclass.getNumbercolumn("数量", 70, 2, false, true, true, "fee_num", 12),
                commonclass.getNumbercolumn("单价", 70, 2, false, true, true, "fee_price", 13),
                commonclass.getNumbercolumn("倍率", 60, 2, false, true, true, "fee_bl", 14),
                commonclass.getNumbercolumn("应收金额", 80, 2, false, true, true, "fee_total", 15),
                commonclass.getNumbercolumn("滞纳金", 80, 2, false, true, true, "fee_zllater", 16),
                commonclass.getNumbercolumn("优惠金额", 80, 2, false, true, true, "fee_youhui", 17),
                commonclass.getNumbercolumn("实收金额", 80, 2, false, true, true, "fee_ss", 18),
                commonclass.getTextcolumn("备注", 150, 1, false, true, true, "fee_note", 19),
                commonclass.getTextcolumn("收款人", 80, 1, false, true, true, "pay_man", 20)
            });
            table3.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table3.TableModel = new TableModel();
            table3.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table3.FullRowSelect = true;
            table3.NoItemsText = "";
            table3.EndUpdate();
        }

        /// <summary>
        /// Fills table3 with the fee lines of the receipts the query conditions find (the same
        /// conditions as the receipt list), narrowed by the fee item and the billing dates of the
        /// detail tab, and appends the red totals row.
        /// </summary>
        private void ListFeeRecs_mx()
        {
            fee_payed_totals = 0.00m;
            fee_zllater_totals = 0.00m;
            fee_youhui_totals = 0.00m;
            fee_ss_totals = 0.00m;
            try
            {
                string sqlstr = "select wg_feerecs_his.fph_id as fph_id, wg_feerecs_his.user_id as user_id, wg_feefph.user_name as user_name, "
                    + "wg_userinit.user_name as user_name_temp, wg_feefph.fee_status as fee_status, wg_feerecs_his.fee_name as fee_name, "
                    + "wg_feerecs_his.pay_time as pay_time, wg_feerecs_his.pay_man as pay_man, wg_feerecs_his.start_time as start_time, "
                    + "wg_feerecs_his.end_time as end_time, wg_feerecs_his.last_num as last_num, wg_feerecs_his.this_num as this_num, "
                    + "wg_feerecs_his.fee_num as fee_num, wg_feerecs_his.fee_price as fee_price, wg_feerecs_his.fee_bl as fee_bl, "
                    + "wg_feerecs_his.fee_total as fee_total, wg_feerecs_his.fee_zllater as fee_zllater, wg_feerecs_his.fee_youhui as fee_youhui, "
                    + "wg_feerecs_his.fee_ss as fee_ss, wg_feerecs_his.fee_note as fee_note "
                    + "from wg_userinit, wg_feefph, wg_feerecs_his, wg_building, wg_city "
                    + "where wg_userinit.city_id = wg_city.city_id and wg_userinit.user_id = wg_feefph.user_id and wg_userinit.build_id=wg_building.wb_id "
                    + "and wg_feerecs_his.fph_id = wg_feefph.fph_id "
                    + "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
                System.Collections.Generic.List<object> args = new System.Collections.Generic.List<object>();
                if (t_Fee_no.SelectedIndex > 0)
                {
                    sqlstr += "and wg_feerecs_his.fee_name=? ";
                    args.Add(t_Fee_no.Text);
                }
                if (t_feetime_start_ks.Checked)
                {
                    sqlstr += "and wg_feerecs_his.start_time>=? ";
                    args.Add(Basicfs.GetTimeString(t_feetime_start_ks.Value).Substring(0, 10));
                }
                if (t_feetime_start_js.Checked)
                {
                    sqlstr += "and wg_feerecs_his.start_time<=? ";
                    args.Add(Basicfs.GetTimeString(t_feetime_start_js.Value).Substring(0, 10) + " 23:59:59");
                }
                if (t_feetime_end_ks.Checked)
                {
                    sqlstr += "and wg_feerecs_his.end_time>=? ";
                    args.Add(Basicfs.GetTimeString(t_feetime_end_ks.Value).Substring(0, 10));
                }
                if (t_feetime_end_js.Checked)
                {
                    sqlstr += "and wg_feerecs_his.end_time<=? ";
                    args.Add(Basicfs.GetTimeString(t_feetime_end_js.Value).Substring(0, 10) + " 23:59:59");
                }
                // The receipt conditions are the list's own (literal) where clause; they follow the
                // parameter markers above, which take their values in order.
                sqlstr += getswherestring() + " order by wg_feefph.pay_time desc, wg_feerecs_his.fph_id asc, wg_feerecs_his.fee_no";

                DataTable dt = DataParam.Read(sqlstr, args.ToArray());
                if (dt == null || dt.Rows.Count < 1)
                {
                    ResetTable(this.table3);
                    return;
                }

                Row[] rows = new Row[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    string suser_name = dr["user_name"].ToString();
                    if (suser_name == "") suser_name = dr["user_name_temp"].ToString();
                    decimal dfee_total = Basicfs.getdecimal(dr["fee_total"].ToString());
                    decimal dfee_zllater = Basicfs.getdecimal(dr["fee_zllater"].ToString());
                    decimal dfee_youhui = Basicfs.getdecimal(dr["fee_youhui"].ToString());
                    decimal dfee_ss = Basicfs.getdecimal(dr["fee_ss"].ToString());
                    fee_payed_totals += dfee_total;
                    fee_zllater_totals += dfee_zllater;
                    fee_youhui_totals += dfee_youhui;
                    fee_ss_totals += dfee_ss;

                    rows[i] = new Row(new string[] {
                        (i + 1).ToString(),
                        "0",
                        dr["fph_id"].ToString(),
                        dr["user_id"].ToString(),
                        suser_name,
                        dr["fee_status"].ToString() == "1" ? "支出" : "收入",
                        dr["fee_name"].ToString(),
                        dr["pay_time"].ToString(),
                        dr["start_time"].ToString(),
                        dr["end_time"].ToString(),
                        Basicfs.getdecimal(dr["last_num"].ToString()).ToString("0.00"),
                        Basicfs.getdecimal(dr["this_num"].ToString()).ToString("0.00"),
                        Basicfs.getdecimal(dr["fee_num"].ToString()).ToString("0.00"),
                        Basicfs.getdecimal(dr["fee_price"].ToString()).ToString("0.00"),
                        Basicfs.getdecimal(dr["fee_bl"].ToString()).ToString("0.00"),
                        dfee_total.ToString("0.00"),
                        dfee_zllater.ToString("0.00"),
                        dfee_youhui.ToString("0.00"),
                        dfee_ss.ToString("0.00"),
                        dr["fee_note"].ToString(),
                        dr["pay_man"].ToString() });
                    if (dr["fee_status"].ToString() == "1") rows[i].ForeColor = Color.Red;
                }

                table3.BeginUpdate();
                table3.TableModel = new TableModel(rows);
                table3.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                table3.EndUpdate();
                // The same totals row that table3_EndSort puts back after sorting.
                table3_EndSort(null, null);
                BN_ExportMX.Enabled = true;
            }
            catch
            {
                ResetTable(this.table3);
            }
        }

        /// <summary>
        /// The detail lines for BN_ExportMX, in the order of its 17 Excel columns (the billing
        /// start and end make one 计费区间 column).
        /// </summary>
        private DataTable getprinttable2()
        {
            DataTable vtable = new DataTable("Readdata");
            for (int i = 0; i < 17; i++)
            {
                vtable.Columns.Add("s" + i.ToString(), typeof(string));
            }
            if (table3.TableModel == null) return vtable;
            for (int i = 0; i < table3.TableModel.Rows.Count; i++)
            {
                CellCollection c = table3.TableModel.Rows[i].Cells;
                string squjian = c[8].Text == "" && c[9].Text == "" ? "" : c[8].Text + "至" + c[9].Text;
                vtable.Rows.Add(new string[] {
                    c[0].Text, c[3].Text, c[4].Text, c[5].Text, c[6].Text, c[7].Text, squjian,
                    c[10].Text, c[11].Text, c[12].Text, c[13].Text, c[14].Text,
                    c[15].Text, c[16].Text, c[17].Text, c[18].Text, c[19].Text });
            }
            return vtable;
        }

        /// <summary>
        /// The check-box cells of table1 (选择, 审核状态, 开票状态) are set by code only: the columns
        /// are not editable, so a change needs nothing further here.
        /// </summary>
        private void table1_CellCheckChanged(object sender, XPTable.Events.CellCheckBoxEventArgs e)
        {
        }

        /// <summary>
        /// The receipt buttons and menu items work on the selected receipt: they are enabled while
        /// a receipt row (not the totals row, whose cell 0 is empty) is selected; review or cancel
        /// review follows the row's review state.
        /// </summary>
        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] SelIndex = table1.SelectedIndicies;
            bool bsel = SelIndex != null && SelIndex.Length > 0 && SelIndex[0] < table1.TableModel.Rows.Count
                && table1.TableModel.Rows[SelIndex[0]].Cells[0].Text != "";
            bool bshenhe = bsel && table1.TableModel.Rows[SelIndex[0]].Cells[22].Checked;

            BN_fphxg.Enabled = bsel;
            BN_kpbz.Enabled = bsel;
            cmi_kpbz.Enabled = bsel;
            BN_feehis_shxx.Enabled = bsel;
            BN_feehis_sh.Enabled = bsel && !bshenhe;
            BN_feehis_shback.Enabled = bsel && bshenhe;
            cmi_okshenhe.Enabled = bsel && !bshenhe;
            cmi_cancelshenhe.Enabled = bsel && bshenhe;
            tsb_Printfp.Enabled = bsel;
            cmi_PrintFP_Print.Enabled = bsel;
            cmi_PrintFP_PrintPreview.Enabled = bsel;
        }
    }
}
