using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 收费单据: 收费流水号(票据号)的产生与收费单据的打印
    /// </summary>
    public static class PrintReport
    {
        /// <summary>
        /// 取下一个收费流水号: 服务器年月(yyyyMM) + 当月顺序号(6位)。当月顺序号存于 wg_sequence
        /// (month_id, seqindex),此处即占用并写回,故连续调用得到不同的号; seqindex 返回该顺序号。
        /// </summary>
        public static bool Get_fph_id(ref string fph_id, ref long seqindex)
        {
            try
            {
                // The month, and so the number, comes from the server's clock, not this
                // computer's, so all workstations number within the same month. Without server
                // time no number is issued.
                DateTime now = DateTime.Now;
                if (!Dataapps.getserver_time(AppStart.DataResp, ref now)) return false;
                string month_id = now.ToString("yyyyMM");
                // 另一台电脑同时取号时,条件更新失败,重读再取
                for (int tries = 0; tries < 10; tries++)
                {
                    // A null table means the read failed, which gives false rather than a number.
                    DataTable cur = DataParam.Read("select seqindex from wg_sequence where month_id=?", month_id);
                    if (cur == null) return false;
                    if (cur.Rows.Count == 0)
                    {
                        // The first number of a month seeds the row with 0 and loops to read it.
                        // If another computer inserted the row first, the re-read still finds it.
                        DataParam.Execcommand("insert into wg_sequence(month_id, seqindex) values(?,?)", month_id, "0");
                        continue;
                    }
                    string old = cur.Rows[0][0].ToString();
                    // A blank seqindex counts as 0. A stored 41 gives 42, and fph_id becomes the
                    // month followed by 000042. Text that is not a number throws and ends in
                    // false.
                    long next = (old.Trim() == "" ? 0 : long.Parse(old.Trim())) + 1;
                    // The update matches seqindex exactly as it was read, so it changes the row
                    // only if no one took that number meanwhile; otherwise the loop reads again.
                    if (DataParam.Execcommand("update wg_sequence set seqindex=? where month_id=? and seqindex=?", next.ToString(), month_id, old) == 1)
                    {
                        seqindex = next;
                        // Past 999999 in one month, the sequence part grows to seven digits.
                        fph_id = month_id + next.ToString("000000");
                        return true;
                    }
                }
                // Ten lost attempts in a row give up with false.
                return false;
            }
            catch
            {
                // Any database or parse error also gives false, and fph_id and seqindex are left
                // untouched.
                return false;
            }
        }

        /// <summary>
        /// 打印(或预览)一张收费单据: 票据头取自 wg_feefph,明细取自 wg_feerecs_his,格式 Report\TOPRep.xml
        /// </summary>
        public static void PrintResp(string user_id, string fph_id, bool is_printview)
        {
            if (!printerclass.checkprinter())
            {
                MessageBox.Show("请安装打印机后再操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            DataSet ds = new DataSet();
            // The header must be exactly one row.
            if (DataParam.Readdata("select * from wg_feefph where fph_id=?", ref ds, fph_id) != 1)
            {
                MessageBox.Show("系统错误,单据不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            DataSet ds2 = new DataSet();
            // A bill needs at least one fee line.
            if (DataParam.Readdata("select * from wg_feerecs_his where fph_id=?", ref ds2, fph_id) < 1)
            {
                MessageBox.Show("系统错误,收费明细不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string xmlFile = Application.StartupPath + "\\Report\\TOPRep.xml";
            if (!File.Exists(xmlFile))
            {
                MessageBox.Show("系统错误,收费报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            DataRow fph = ds.Tables[0].Rows[0];
            // With no user given, the bill's own user_id is printed.
            if (user_id == null || user_id == "") user_id = fph["user_id"].ToString();

            PrintSetupClass pscls = new PrintSetupClass();
            pscls.xmlFile = xmlFile;
            pscls.loadcfg();
            string title = pscls.Title;
            // The title comes from the format file first, then from the SaleRepTitle system key. A
            // missing key is created with the default text, which is then used.
            if (title == "")
            {
                title = "收款单标题";
                if (!Dataapps.sys_key_read("SaleRepTitle", ref title))
                {
                    Dataapps.sys_key_add("SaleRepTitle", "收款单标题", "收款单标题");
                }
            }
            TOPReport.DaPrintDocument dpd = new TOPReport.DaPrintDocument();
            dpd.DocumentName = title;
            dpd.setXML(xmlFile);

            decimal dsum = Basicfs.getdecimal(fph["fee_total_ss"].ToString());
            string pay_time = fph["pay_time"].ToString();
            Hashtable param1 = new Hashtable();
            param1.Add("pt_title", title);
            param1.Add("pt_serialno", fph_id);
            // Only the first 10 characters of pay_time, its date part, are printed.
            param1.Add("pt_printdate", pay_time.Length > 10 ? pay_time.Substring(0, 10) : pay_time);
            param1.Add("pt_payment", fph["payment"].ToString());
            param1.Add("pt_sum", dsum.ToString("0.00"));
            param1.Add("pt_amountbig", DecimalToUpper.ToUpper(dsum));
            param1.Add("pt_slogin", fph["pay_man"].ToString());
            param1.Add("pt_userno", user_id);
            param1.Add("pt_userid", user_id);
            param1.Add("pt_username", fph["user_name"].ToString());
            string user_address = "";
            // A user with no wg_userinit row prints a blank address.
            DataTable ua = DataParam.Read("select user_address from wg_userinit where user_id=?", user_id);
            if (ua != null && ua.Rows.Count > 0) user_address = ua.Rows[0][0].ToString();
            param1.Add("pt_useraddress", user_address);

            DataTable sa = new DataTable("printTable");
            sa.Columns.Add("fee_name", typeof(string));
            sa.Columns.Add("fee_desp", typeof(string));
            sa.Columns.Add("fee_total", typeof(string));
            foreach (DataRow r in ds2.Tables[0].Rows)
            {
                // Each line reads the start date, then 至 and the end date when there is one, then
                // the note.
                string desp = DatePart(r["start_time"].ToString());
                if (r["end_time"].ToString() != "") desp += "至" + DatePart(r["end_time"].ToString());
                if (r["fee_note"].ToString() != "") desp += " " + r["fee_note"].ToString();
                sa.Rows.Add(new string[] { r["fee_name"].ToString(), desp.Trim(), Basicfs.getdecimal(r["fee_ss"].ToString()).ToString("0.00") });
            }
            dpd.SetParameters(param1);
            dpd.AddData(sa);
            try
            {
                if (is_printview)
                {
                    PrintPreviewDialog MyPrintPreviewDialog1 = new PrintPreviewDialog();
                    MyPrintPreviewDialog1.Document = dpd;
                    // Zoom 1.0 previews at actual size.
                    MyPrintPreviewDialog1.PrintPreviewControl.Zoom = 1.0;
                    MyPrintPreviewDialog1.WindowState = FormWindowState.Maximized;
                    AppStart.fsApp.openPrintForm(MyPrintPreviewDialog1);
                }
                else
                {
                    dpd.Print();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("打印异常!" + e.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Keeps the first 10 characters, the date part of a date-time text; shorter text is
        /// returned unchanged.
        /// </summary>
        private static string DatePart(string s)
        {
            return s.Length > 10 ? s.Substring(0, 10) : s;
        }
    }
}
