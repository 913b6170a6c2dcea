using System;
using System.Data;
using System.Windows.Forms;
using XPTable.Models;
using XPTable.Renderers;

namespace BrasaTro
{
    /// <summary>
    /// 群发催费短信: frmcuifei_sms 勾选的房间及其欠费(setmsg), 按模版为每个勾选且有手机号码的房间生成短信并提交到发送队列
    /// </summary>
    public partial class frmcuifei_sendsmsall : DevComponents.DotNetBar.Office2007Form
    {
        public frmcuifei_sendsmsall(DataTable dtmsg)
        {
            InitializeComponent();
            // Cell 0 is the checkbox, so cell n holds dtmsg column n-1. setmsg and
            // BN_sendsms_Click both index cells by this order.
            table1.ColumnModel = new ColumnModel(new Column[] {
                commonclass.getCheckBoxColumn("选择", 40, 1, true, true, false, "", 0),
                commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth", 100), 1, false, true, true),
                commonclass.getTextcolumn("客户名称", AppStart.getwidthconfig("frmuser_username_colwidth", 150), 1, false, true, true),
                commonclass.getTextcolumn("手机号码", 100, 1, false, true, true),
                commonclass.getTextcolumn("欠费起始日期", 90, 1, false, true, true),
                commonclass.getTextcolumn("欠费截止日期", 90, 1, false, true, true),
                commonclass.getTextcolumn("欠费天数", 60, 2, false, true, true),
                commonclass.getTextcolumn("欠费金额", 80, 2, false, true, true),
                commonclass.getTextcolumn("欠费明细", 250, 0, false, true, false),
                commonclass.getTextcolumn("明细带日期", 250, 0, false, false, false) });
            table1.HeaderRenderer = new GradientHeaderRenderer();
            // 模版: 与单个房间发送相同, 为当前操作员记住的费用通知短信模版
            string s_moban = "";
            AppStart.get_user_key(AppStart.sLoginId, "frmcuifei_sendsmsall_moban", ref s_moban);
            DataSet ds = new DataSet();
            // With no saved template id, both placeholders take "" and match every class-1
            // template, and the lowest tz_id is used. A saved id that no longer exists returns no
            // rows and leaves the content empty.
            if (DataParam.Readdata("select * from T_tongzhi where class_id='1' and (tz_id=? or ?='') order by tz_id", ref ds, s_moban, s_moban) > 0)
                t_content.Text = ds.Tables[0].Rows[0]["tz_content_1"].ToString();
            setmsg(dtmsg);
        }

        private void frmcuifei_sendsmsall_Load(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Maximized;
        }

        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        /// <summary>
        /// 列出房间(列: user_id, user_name, user_mobile, fee_start, fee_end, fee_days, fee_total, fee_mx, fee_mx_date), 全部勾选
        /// </summary>
        public void setmsg(DataTable dtmsg)
        {
            // dtmsg needs at least 9 columns in the listed order. Extra columns are ignored and
            // fewer throw.
            Row[] trs = new Row[dtmsg.Rows.Count];
            for (int i = 0; i < dtmsg.Rows.Count; i++)
            {
                trs[i] = new Row();
                Cell ck = new Cell("", true);
                trs[i].Cells.Add(ck);
                for (int c = 0; c < 9; c++)
                    trs[i].Cells.Add(new Cell(dtmsg.Rows[i][c].ToString()));
            }
            table1.BeginUpdate();
            // A new model replaces all rows, so earlier check states are lost.
            table1.TableModel = new TableModel(trs);
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.EndUpdate();
            AddMsg(string.Format("共{0}个房间", dtmsg.Rows.Count));
        }

        private void setchecked(bool bcheck)
        {
            if (table1.TableModel == null) return;
            foreach (Row r in table1.TableModel.Rows) r.Cells[0].Checked = bcheck;
        }

        private void BN_selectall_Click(object sender, EventArgs e)
        {
            setchecked(true);
        }

        private void BN_unselectall_Click(object sender, EventArgs e)
        {
            setchecked(false);
        }

        private void BN_modelxz_Click(object sender, EventArgs e)
        {
            frmmodelxz frmmodelxz1 = new frmmodelxz();
            frmmodelxz1.ListRecs("'1'");
            if (frmmodelxz1.ShowDialog() == DialogResult.OK)
            {
                t_content.Text = frmmodelxz1.s_selected_model;
                // This stores the template id, not the text, so edits made in t_content are not
                // remembered the next time the form opens.
                AppStart.set_user_key(AppStart.sLoginId, "frmcuifei_sendsmsall_moban", frmmodelxz1.s_selected_model_id);
            }
        }

        private void BN_sendsms_Click(object sender, EventArgs e)
        {
            if (t_content.Text.Trim() == "")
            {
                MessageBox.Show("请填写短信内容!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (!commonclass.IsHasSelected(table1, 0))
            {
                MessageBox.Show("请选择要发送短信的房间!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (MessageBox.Show("即将发送短信,确认吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            this.Cursor = Cursors.WaitCursor;
            int i_true = 0, i_nomobile = 0, i_false = 0;
            foreach (Row r in table1.TableModel.Rows)
            {
                // Successful rows are unchecked below, so sending again retries only the failed
                // and skipped rows.
                if (!r.Cells[0].Checked) continue;
                string smobile = r.Cells[3].Text.Trim();
                // Rows whose mobile is not 11 digits count as having no mobile and stay checked.
                if (smobile.Length != 11 || !Basicfs.isnumber(smobile)) { i_nomobile++; continue; }
                // Column 6 (days) feeds no token, and column 7 is the amount.
                string scontent = frmcuifei_sendsms.getsmstext(t_content.Text.Trim(), r.Cells[1].Text, r.Cells[2].Text, r.Cells[4].Text, r.Cells[5].Text, r.Cells[7].Text, r.Cells[8].Text, r.Cells[9].Text);
                if (frmcuifei_sendsms.addsms(smobile, scontent, r.Cells[1].Text))
                {
                    i_true++;
                    r.Cells[0].Checked = false;
                }
                else i_false++;
            }
            // The check runs only when at least one record was added.
            if (i_true > 0) AppStart.fsApp.start_check();
            this.Cursor = Cursors.Arrow;
            // For example, 5 checked rows with 1 bad mobile and 1 failed add report 3, 1, 1.
            MessageBox.Show(string.Format("提交短信成功数:{0},无手机号码:{1},失败数:{2}", i_true, i_nomobile, i_false), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tsb_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
