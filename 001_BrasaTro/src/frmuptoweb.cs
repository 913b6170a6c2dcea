using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// 数据上传: 把客户资料、应收费用、收费记录、维修信息、投诉建议上传到网页版(配置文件 [system] weburl),
    /// 每类数据以 JSON {title, columns, rows} POST 到 weburl/upload/类别, 网页版保存最近一次上传的数据
    /// </summary>
    public partial class frmuptoweb : DevComponents.DotNetBar.Office2007Form
    {
        //类别, 名称, 列标题, 查询(只含本账号管辖小区的数据)
        private static readonly string[,] kinds = {
            { "userinit", "客户资料", "房间编号,客户名称,小区名称,联系电话,房间状态",
              "select u.user_id, u.user_name, c.city_name, u.user_tel, u.user_status from wg_userinit u left join wg_city c on c.city_id=u.city_id where u.city_id in({0}) order by u.user_id" },
            { "feerecs", "应收费用", "房间编号,客户名称,收费项目,开始日期,结束日期,应收金额",
              "select f.user_id, u.user_name, f.fee_name, f.start_time, f.end_time, f.fee_total from wg_feerecs f inner join wg_userinit u on u.user_id=f.user_id where u.city_id in({0}) order by f.user_id, f.start_time" },
            { "feefph", "收费记录", "票据号,房间编号,客户名称,收费时间,应收金额,实收金额,收款方式",
              "select p.fph_id, p.user_id, p.user_name, p.pay_time, p.fee_total, p.fee_total_ss, p.payment from wg_feefph p inner join wg_userinit u on u.user_id=p.user_id where u.city_id in({0}) order by p.pay_time" },
            { "repair", "维修信息", "流水号,房间编号,报修日期,状态,维修内容,完成时间",
              "select Repare_id, user_id, report_date, Repare_status, Repare_Note, ok_date from T_Repare where city_id in({0}) order by report_date" },
            { "tousu", "投诉建议", "投诉编码,小区名称,投诉日期,投诉人,投诉内容,处理状态",
              "select t.ts_id, c.city_name, t.ts_rq, t.ts_ren, t.ts_memo, t.ts_status from wg_tousu t left join wg_city c on c.city_id=t.city_id where t.city_id in({0}) order by t.ts_rq" } };

        public frmuptoweb()
        {
            InitializeComponent();
            this.Width = Screen.GetWorkingArea(this).Width;
            this.Height = Screen.GetWorkingArea(this).Height;
            t_weburl.Text = AppStart.loadini("system", "weburl");
            InitDataGridView();
        }

        private void frmuptoweb_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void AddMsg(string sMsg)
        {
            if (AppStart.fsApp != null) AppStart.fsApp.ShowMsg(sMsg);
        }

        private void InitDataGridView()
        {
            table1.BeginUpdate();
            table1.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getTextcolumn("序号", 40, 1, false, true, false, "", 0),
                commonclass.getCheckBoxColumn("上传", 40, 1, true, true, false, "", 1),
                commonclass.getTextcolumn("类别", 80, 1, false, false, false, "kind", 2),
                commonclass.getTextcolumn("数据", 120, 1, false, true, false, "name", 3),
                commonclass.getTextcolumn("记录数", 80, 2, false, true, false, "rows", 4),
                commonclass.getTextcolumn("上传结果", 400, 0, false, true, false, "result", 5)});
            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            // One row per kinds entry, in the same order. BN_Upload_Click reads kinds by row
            // index, so the rows must keep this order.
            Row[] rows = new Row[kinds.GetLength(0)];
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i] = new Row();
                rows[i].Cells.Add(new Cell((i + 1).ToString()));
                // Column 1 is the upload checkbox, checked by default. IsHasSelected(table1, 1)
                // and Cells[1].Checked read it.
                rows[i].Cells.Add(new Cell("", true));
                rows[i].Cells.Add(new Cell(kinds[i, 0]));
                rows[i].Cells.Add(new Cell(kinds[i, 1]));
                rows[i].Cells.Add(new Cell(""));
                rows[i].Cells.Add(new Cell(""));
            }
            table1.TableModel = new TableModel(rows);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            table1.EndUpdate();
        }

        private static string jstr(object o)
        {
            string s = o == null ? "" : o.ToString();
            StringBuilder sb = new StringBuilder("\"");
            foreach (char c in s)
            {
                if (c == '"' || c == '\\') sb.Append('\\').Append(c);
                else if (c < ' ') sb.AppendFormat("\\u{0:x4}", (int)c);
                else sb.Append(c);
            }
            return sb.Append('"').ToString();
        }

        //一类数据的 JSON
        private static string tojson(string stitle, string[] columns, DataTable dt)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("{\"title\":").Append(jstr(stitle)).Append(",\"columns\":[");
            for (int j = 0; j < columns.Length; j++) sb.Append(j > 0 ? "," : "").Append(jstr(columns[j]));
            sb.Append("],\"rows\":[");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sb.Append(i > 0 ? "," : "").Append('[');
                // Cells are taken by position, so each query in kinds must select at least as many
                // columns as its title list has. Fewer throws; extra columns are dropped.
                for (int j = 0; j < columns.Length; j++) sb.Append(j > 0 ? "," : "").Append(jstr(dt.Rows[i][j]));
                sb.Append(']');
            }
            return sb.Append("]}").ToString();
        }

        //上传, 返回网页版的回答
        private static string post(string surl, string sjson)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(surl);
            req.Method = "POST";
            req.ContentType = "application/json; charset=utf-8";
            // Applies to both GetRequestStream and GetResponse. A timeout or a non-success status
            // throws, and the upload loop records it as a failed row.
            req.Timeout = 30000;
            byte[] data = Encoding.UTF8.GetBytes(sjson);
            // The length is the UTF-8 byte count, not the string length: "客户" is 2 chars but 6
            // bytes.
            req.ContentLength = data.Length;
            using (Stream s = req.GetRequestStream()) s.Write(data, 0, data.Length);
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
                return sr.ReadToEnd();
        }

        private void BN_Upload_Click(object sender, EventArgs e)
        {
            string surl = t_weburl.Text.Trim();
            if (surl == "")
            {
                MessageBox.Show("请先在系统设置中设置网页版地址!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!commonclass.IsHasSelected(table1, 1))
            {
                MessageBox.Show("请选择要上传的数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            BN_Upload.Enabled = false;
            // Refreshed before the loop so each query's {0} gets the current list of accessible
            // cities.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            int iok = 0, ifail = 0;
            for (int i = 0; i < table1.TableModel.Rows.Count; i++)
            {
                Row r = table1.TableModel.Rows[i];
                if (!r.Cells[1].Checked) continue;
                AddMsg("正在上传" + kinds[i, 1] + ",请稍候...");
                // Lets the status message and earlier row results repaint while uploads run on the
                // UI thread. BN_Upload is disabled, so a second click cannot start another run.
                Application.DoEvents();
                DataSet ds = new DataSet();
                int n = AppStart.DataResp.Readdata(string.Format(kinds[i, 3], AppStart.access_valid_cities), ref ds);
                // A negative count means the read failed. The row is counted as a failure, and the
                // remaining kinds are still uploaded.
                if (n < 0)
                {
                    r.Cells[4].Text = "";
                    r.Cells[5].Text = "读取数据失败:" + AppStart.DataResp.sMsg;
                    ifail++;
                    continue;
                }
                r.Cells[4].Text = n.ToString();
                try
                {
                    // TrimEnd keeps a weburl that ends in "/" from producing a double slash before
                    // "upload".
                    string sresp = post(surl.TrimEnd('/') + "/upload/" + kinds[i, 0], tojson(kinds[i, 1], kinds[i, 2].Split(','), ds.Tables[0]));
                    // Spaces are removed first, so both "result":"ok" and "result" : "ok" count as
                    // success. Any other reply is shown in full as the failure text.
                    bool bok = sresp.Replace(" ", "").Contains("\"result\":\"ok\"");
                    r.Cells[5].Text = bok ? "上传成功 " + DateTime.Now.ToString("HH:mm:ss") : "上传失败:" + sresp;
                    if (bok) iok++; else ifail++;
                }
                catch (Exception ex)
                {
                    r.Cells[5].Text = "上传失败:" + ex.Message;
                    ifail++;
                }
                table1.Invalidate();
            }
            Dataapps.add_worklog("", Basicfs.GetTimeString(), string.Format("数据上传:成功{0}项,失败{1}项", iok, ifail));
            BN_Upload.Enabled = true;
            this.Cursor = Cursors.Arrow;
            AddMsg("Ready");
            if (ifail == 0)
                MessageBox.Show("上传完成!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show("有" + ifail + "项数据上传失败,请查看上传结果!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void BN_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
