using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// 收支汇总: income (fee_status '0') and expense (fee_status '1', stored negative) of the paid
    /// lines in wg_feerecs_his, summed by fee class, fee item or payment method, for a compound,
    /// an operator and a collection period; the balance is income plus expense. Opened by
    /// frmMain.BN_sftj_szhz_Click (MDI).
    /// </summary>
    public partial class frmFeeszhz : DevComponents.DotNetBar.Office2007Form
    {
        public frmFeeszhz()
        {
            InitializeComponent();
            try
            {
                this.Width = System.Windows.Forms.Screen.GetWorkingArea(this).Width;
                this.Height = System.Windows.Forms.Screen.GetWorkingArea(this).Height;

                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
                InitDataGridView();

                city_id.Items.Clear();
                city_id.Items.Add("");
                DataSet ds = new DataSet();
                int rec = AppStart.DataResp.Readdata(string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities), ref ds);
                for (int i = 0; i < rec; i++)
                {
                    city_id.Items.Add(ds.Tables[0].Rows[i]["city_name"].ToString());
                }
                city_id.SelectedIndex = 0;

                slogin.Items.Clear();
                slogin.Items.Add("");
                ds = new DataSet();
                rec = AppStart.DataResp.Readdata("select * from sysuser order by user_id", ref ds);
                for (int i = 0; i < rec; i++)
                {
                    slogin.Items.Add(ds.Tables[0].Rows[i]["user_id"].ToString());
                }
                slogin.SelectedIndex = 0;

                t_hzfs.Items.Clear();
                t_hzfs.Items.Add("按收费类别");
                t_hzfs.Items.Add("按收费项目");
                t_hzfs.Items.Add("按收款方式");
                t_hzfs.SelectedIndex = 0;

                t_time_start.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                t_time_end.Value = DateTime.Now;
            }
            catch
            {
            }
            AddMsg("Ready");
        }

        private void frmFeeszhz_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        /// <summary>
        /// Column 1 is the hidden record state ("1" marks the totals row), as in frmFeeMonth.
        /// </summary>
        private void InitDataGridView()
        {
            table1.BeginUpdate();
            table1.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false),
                commonclass.getTextcolumn("记录状态", 40, 1, false, false, false),
                commonclass.getTextcolumn("汇总项目", 160, 1, false, true, false),
                commonclass.getNumbercolumn("收入金额", 120, 2, false, true, false, "fee_in", 3),
                commonclass.getNumbercolumn("支出金额", 120, 2, false, true, false, "fee_out", 4),
                commonclass.getNumbercolumn("结余金额", 120, 2, false, true, false, "fee_left", 5) });
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        private static string classname(string sclassid)
        {
            if (sclassid == "01") return "普通费用";
            if (sclassid == "02") return "押金";
            if (sclassid == "03") return "预收款";
            return sclassid;
        }

        private void BN_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            BN_Find.Enabled = false;
            BN_Export.Enabled = false;
            AddMsg("正在统计,请稍候...");
            AppStart.ShowWait();
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            if (tongji() > 0)
            {
                BN_Export.Enabled = true;
                AddMsg("统计完成!");
            }
            else
            {
                AddMsg("Ready");
            }
            AppStart.HideWait();
            BN_Find.Enabled = true;
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Fills table1 and returns the number of summary rows (0 when nothing matched).
        /// </summary>
        private int tongji()
        {
            string skey = t_hzfs.SelectedIndex == 1 ? "wg_feerecs_his.fee_name"
                : t_hzfs.SelectedIndex == 2 ? "wg_feerecs_his.payment" : "wg_feerecs_his.fee_classid";
            string sqlstr = "select " + skey + " as hzkey, wg_feerecs_his.fee_status as fee_status, sum(wg_feerecs_his.fee_ss) as fee_ss "
                + "from wg_feerecs_his, wg_userinit, wg_city where wg_userinit.user_id=wg_feerecs_his.user_id and wg_city.city_id=wg_userinit.city_id "
                + "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            List<object> args = new List<object>();
            if (city_id.Text != "")
            {
                sqlstr += "and wg_city.city_name=? ";
                args.Add(city_id.Text);
            }
            if (slogin.Text != "")
            {
                sqlstr += "and wg_feerecs_his.pay_man=? ";
                args.Add(slogin.Text);
            }
            if (t_time_start.Checked)
            {
                sqlstr += "and wg_feerecs_his.pay_time>=? ";
                args.Add(Basicfs.GetTimeString(t_time_start.Value).Substring(0, 10) + " 00:00:00");
            }
            if (t_time_end.Checked)
            {
                sqlstr += "and wg_feerecs_his.pay_time<=? ";
                args.Add(Basicfs.GetTimeString(t_time_end.Value).Substring(0, 10) + " 23:59:59");
            }
            sqlstr += "group by " + skey + ", wg_feerecs_his.fee_status order by " + skey;

            DataTable dt = DataParam.Read(sqlstr, args.ToArray());
            if (dt == null || dt.Rows.Count < 1) return 0;

            // Income and expense of one key come as two rows; they are put side by side here.
            List<string> keys = new List<string>();
            Dictionary<string, decimal[]> sums = new Dictionary<string, decimal[]>();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string k = dt.Rows[i]["hzkey"].ToString();
                if (!sums.ContainsKey(k))
                {
                    keys.Add(k);
                    sums[k] = new decimal[2];
                }
                sums[k][dt.Rows[i]["fee_status"].ToString() == "1" ? 1 : 0] += Basicfs.getdecimal(dt.Rows[i]["fee_ss"].ToString());
            }

            decimal total_in = 0.00m, total_out = 0.00m;
            table1.BeginUpdate();
            for (int i = 0; i < keys.Count; i++)
            {
                decimal[] s = sums[keys[i]];
                total_in += s[0];
                total_out += s[1];
                string sname = t_hzfs.SelectedIndex == 0 ? classname(keys[i]) : keys[i];
                table1.TableModel.Rows.Add(new Row(new string[] { (i + 1).ToString(), "0", sname,
                    s[0].ToString("0.00"), s[1].ToString("0.00"), (s[0] + s[1]).ToString("0.00") }));
            }
            Row rtotal = new Row(new string[] { "", "1", "合计:", total_in.ToString("0.00"), total_out.ToString("0.00"), (total_in + total_out).ToString("0.00") });
            rtotal.ForeColor = Color.Red;
            table1.TableModel.Rows.Add(rtotal);
            table1.EndUpdate();
            return keys.Count;
        }

        private void BN_Export_Click(object sender, EventArgs e)
        {
            string Filepath = Basicfs.GetSavePathName("收支汇总统计报表.xls");
            if (Filepath == "") return;
            this.Cursor = Cursors.WaitCursor;
            BN_Export.Enabled = false;
            AddMsg("正在导出,请稍候...");
            AppStart.ShowWait();

            DataTable ptable = new DataTable("Readdata");
            ptable.Columns.Add("hzkey", typeof(string));
            ptable.Columns.Add("fee_in", typeof(string));
            ptable.Columns.Add("fee_out", typeof(string));
            ptable.Columns.Add("fee_left", typeof(string));
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                CellCollection c = table1.TableModel.Rows[i].Cells;
                ptable.Rows.Add(new string[] { c[2].Text, c[3].Text, c[4].Text, c[5].Text });
            }
            bool bok = DataToXSL.CreateXLS("收支汇总统计报表(" + t_hzfs.Text + ")", new ExeclColumn[] {
                new ExeclColumn("汇总项目", 20, 1),
                new ExeclColumn("收入金额", 15, 2),
                new ExeclColumn("支出金额", 15, 2),
                new ExeclColumn("结余金额", 15, 2) }, ptable, Filepath, true);

            AppStart.HideWait();
            BN_Export.Enabled = true;
            this.Cursor = Cursors.Arrow;
            if (bok)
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

        private void BN_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmFeeszhz_FormClosed(object sender, FormClosedEventArgs e)
        {
            AddMsg("Ready");
        }
    }
}
