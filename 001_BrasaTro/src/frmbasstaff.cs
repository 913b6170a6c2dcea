using System;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 员工资料添加/修改. 岗位[部门]从 bas_zwlx 选择: 名称在 zwlx_id, 编码在 t_gwid;
    /// 调用者在确定后读取各字段的 Text.
    /// </summary>
    public partial class frmbasstaff : Form
    {
        private DataSet dszwlx = new DataSet();

        public frmbasstaff(string sTitle)
        {
            InitializeComponent();
            this.Text = sTitle;
            init_lists();
            // A new staff member defaults to the first status, 在职.
            st_status.SelectedIndex = 0;
        }

        public frmbasstaff(string sTitle, rec_staff recst)
        {
            InitializeComponent();
            this.Text = sTitle;
            init_lists();
            zwlx_id.Text = recst.zwlx_name;
            // Set this after zwlx_id.Text, because setting that text can fire the selection
            // handler, which would overwrite the stored code.
            t_gwid.Text = recst.zwlx_id;
            st_name.Text = recst.st_name;
            st_workid.Text = recst.st_workid;
            st_status.Text = recst.st_status;
            st_sex.Text = recst.st_sex;
            st_startworktime.Text = recst.st_startworktime;
            st_basfee.Text = recst.st_basfee;
            st_identitycard.Text = recst.st_identitycard;
            st_birthday.Text = recst.st_birthday;
            st_tel.Text = recst.st_tel;
            st_addrhome.Text = recst.st_addrhome;
            st_addrnow.Text = recst.st_addrnow;
            st_note.Text = recst.st_note;
            st_mobile.Text = recst.st_mobile;
            st_qq.Text = recst.st_qq;
            st_email.Text = recst.st_email;
            st_xs.Text = recst.st_xs;
            st_workendtime.Text = recst.st_workendtime;
        }

        private void init_lists()
        {
            st_sex.Items.Clear();
            st_sex.Items.Add("男");
            st_sex.Items.Add("女");
            st_status.Items.Clear();
            st_status.Items.Add("在职");
            st_status.Items.Add("离职");
            zwlx_id.Items.Clear();
            // Only the n rows returned are listed, so the list positions stay aligned with the row
            // indexes.
            int n = AppStart.DataResp.Readdata("select * from bas_zwlx order by zwlx_id", ref dszwlx);
            for (int i = 0; i < n; i++)
            {
                zwlx_id.Items.Add(dszwlx.Tables[0].Rows[i]["zwlx_name"].ToString());
            }
            zwlx_id.SelectedIndexChanged += new EventHandler(zwlx_id_SelectedIndexChanged);
        }

        /// <summary>
        /// 清除工作时间等日期, 添加时由操作员填写
        /// </summary>
        public void CLR_START_TIME()
        {
            st_startworktime.Text = "";
            st_workendtime.Text = "";
            st_birthday.Text = "";
        }

        private void zwlx_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clear the code first, so an invalid selection leaves it empty and BN_OK_Click
            // rejects the form.
            t_gwid.Text = "";
            int i = zwlx_id.SelectedIndex;
            // Combo item i matches row i of Tables[0] because both are filled in the same order.
            // The guard covers no selection, no table, or an index past the rows.
            if (i < 0 || dszwlx.Tables.Count < 1 || i >= dszwlx.Tables[0].Rows.Count) return;
            t_gwid.Text = dszwlx.Tables[0].Rows[i]["zwlx_id"].ToString();
        }

        private void frmbasstaff_Load(object sender, EventArgs e)
        {
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }

        private bool check_date(TextBox t, string sname)
        {
            // The trimmed text is written back so the caller reads it. An empty date is accepted.
            t.Text = t.Text.Trim();
            if (t.Text == "") return true;
            if (commonclass.checkdata_isvalid_date(t.Text)) return true;
            t.Focus();
            MessageBox.Show(sname + "格式错误,应为 yyyy-MM-dd!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Setting None keeps the dialog open even though the OK click already set a result.
            this.DialogResult = DialogResult.None;
            return false;
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (zwlx_id.Text == "" || t_gwid.Text == "")
            {
                zwlx_id.Focus();
                MessageBox.Show("请选择岗位[部门]!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            st_name.Text = st_name.Text.Trim();
            if (st_name.Text == "")
            {
                st_name.Focus();
                MessageBox.Show("请输入员工姓名!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            if (!check_date(st_startworktime, "工作时间")) return;
            if (!check_date(st_workendtime, "离职时间")) return;
            if (!check_date(st_birthday, "生日")) return;
        }
    }
}
