/*
 * Dialog that checks meter fields and then either updates an existing meter or adds one for a
 * room. The constructor fills the room list from wg_userinit, two fixed range choices, and the
 * active meter types from wg_meterlx. If any of that loading throws, OK is disabled. BN_OK_Click
 * validates the room, multiplier, range and initial reading, then follows the update or add path
 * chosen by edit_status. Every rejected case sets DialogResult to None, because BN_OK is preset to
 * OK and would otherwise close the form.
 */
using System;
using System.Windows;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
    public partial class frmsetadd : Form
    {
        /// <summary>
        /// Defaults to true, so the form takes the update path unless this is set to false before
        /// OK is clicked.
        /// </summary>
        public bool edit_status = true;  //编辑类型 true代表修改 false代表新建

        /// <summary>
        /// Used only on the update path, as the key for the fee-record lookups and as the first
        /// argument to user_pubset_modify.
        /// </summary>
        public string ps_id = ""; //编辑时的表计ID,用于修改
        /// <summary>
        /// Filled by ref from Dataapps.user_pubset_add on the add path; stays empty on the update
        /// path.
        /// </summary>
        public string s_resp_ps_id=""; //新增后的返回值

        /// <summary>
        /// Only ever set to true in this class, so a reused instance keeps true from an earlier
        /// click.
        /// </summary>
        public bool exist_recs = false;//历史使用统计 

        public frmsetadd()
        {
            InitializeComponent();
            try
            {

                DataSet dataset2 = new DataSet();
                // Readdata's return value is used as the row count of Tables[0], and the loop
                // below depends on that.
                int controlss = AppStart.DataResp.Readdata("select distinct(user_id) from wg_userinit", ref dataset2);
                this.user_id.Items.Clear();
                // The blank first entry lets user_id.Text be empty, which BN_OK_Click then
                // rejects.
                this.user_id.Items.Add("");
                if (controlss > 0)
                {
                    for (int j = 0; j < controlss; j++)
                    {
                        this.user_id.Items.Add(dataset2.Tables[0].Rows[j]["user_id"].ToString());
                    }
                   
                }


                ps_lc.Items.Clear();             
                // ps_lc is not a DropDownList, so the user may type another range; BN_OK_Click
                // parses whatever is entered.
                ps_lc.Items.Add("99999.99");
                ps_lc.Items.Add("999999.99");
                ps_lc.SelectedIndex = 0;


                ps_classid.Items.Clear();
                ps_classid.Items.Add("");
                System.Data.DataSet ds_meterclass = new System.Data.DataSet();
                int controls_meterclass = AppStart.DataResp.Readdata("select * from wg_meterlx where ml_status='1'", ref ds_meterclass);
                if (controls_meterclass > 0)
                {
                    for (int j = 0; j < controls_meterclass; j++)
                    {
                        ps_classid.Items.Add(ds_meterclass.Tables[0].Rows[j]["ml_id"].ToString());
                    }
                }

                // Index 0 is the blank entry added above, so on the add path the empty-type check
                // forces a real choice.
                ps_classid.SelectedIndex = 0;

            }
            catch
            {
                // Only OK is disabled here; Cancel still closes the dialog.
                BN_OK.Enabled = false;
            }
            
        }

        //SQL文本中的单引号转义
        private static string SqlText(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL literal; for
            // example a'b becomes a''b. Null becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }

        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (this.user_id.Text == "")
            {
                MessageBox.Show("请选择房间编号!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Setting None cancels the OK result that BN_OK would apply, so the dialog stays
                // open for correction.
                this.DialogResult = DialogResult.None;
                return;
            }           

            if (this.ps_bl.Text == "")
            {
                MessageBox.Show("请填写倍率!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ps_bl.Focus();
                this.DialogResult = DialogResult.None;
                return;

            }
            else
            {
                try
                {
                    // Parsing only validates the text and the value is discarded; for example
                    // "abc" throws, which lands in the catch below.
                    decimal decimal_bl = decimal.Parse(this.ps_bl.Text);
                }
                catch
                {
                    MessageBox.Show("倍率格式错误,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ps_bl.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            if (this.ps_lc.Text == "")
            {
                MessageBox.Show("请填写量程!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ps_lc.Focus();
                this.DialogResult = DialogResult.None;
                return;

            }
            else
            {
                try
                {
                    decimal decimal_lc = decimal.Parse(this.ps_lc.Text);
                }
                catch
                {
                    MessageBox.Show("量程格式错误,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ps_lc.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            if (this.ps_read.Text == "")
            {
                MessageBox.Show("请填写初始读数!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ps_read.Focus();
                this.DialogResult = DialogResult.None;
                return;

            }
            else
            {
                try
                {
                    decimal decimal_b= decimal.Parse(this.ps_read.Text);
                }
                catch
                {
                    MessageBox.Show("初始读数格式错误,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ps_read.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }

            if (edit_status)//修改
            {

                DataSet dataset2 = new DataSet();
                // Looks for fee records in the current table first, and checks the history table
                // only if none are found there.
                int controlss = AppStart.DataResp.Readdata("select top 1 * from wg_feerecs where ps_id='"+SqlText(this.ps_id)+"'", ref dataset2);
               if(controlss==1)
               {
                   exist_recs=true;
               }

               if (!exist_recs)
               {
                   controlss = AppStart.DataResp.Readdata("select top 1 * from wg_feerecs_his where ps_id='" + SqlText(this.ps_id) + "'", ref dataset2);
                   if (controlss == 1)
                   {
                       exist_recs = true;
                   }
               }


               if (exist_recs)
               {
                   // When fee records exist, the call passes eight arguments, without the two
                   // trailing reading values.
                   if (!Dataapps.user_pubset_modify(this.ps_id, this.ps_bl.Text, this.ps_lc.Text, this.ps_product.Text, this.ps_read.Text, this.ps_guige.Text
                       , this.ps_setid.Text, this.ps_note.Text))
                   {
                       this.DialogResult = DialogResult.None;
                       return;
                   }

               }
               else
               {
                   // With no fee records, ps_read.Text is also passed as the two extra trailing
                   // arguments.
                   if (!Dataapps.user_pubset_modify(this.ps_id, this.ps_bl.Text, this.ps_lc.Text, this.ps_product.Text, this.ps_read.Text, this.ps_guige.Text
                      , this.ps_setid.Text, this.ps_note.Text,this.ps_read.Text,this.ps_read.Text))
                   {
                       this.DialogResult = DialogResult.None;
                       return;
                   }

                   
               }

            }

            else //新增
            {

                DataSet dataset2 = new DataSet();
                // The room must match exactly one row; both zero matches and several matches are
                // rejected.
                int controlss = AppStart.DataResp.Readdata("select top 1 * from wg_userinit where user_id='" + SqlText(this.user_id.Text) + "'", ref dataset2);
                 if(controlss!=1)
                {
                    MessageBox.Show("该房间资料不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // city_id comes from the matched room row and is passed to user_pubset_add. Reset
                // empties dataset2 before it is reused for the duplicate check.
                string s_usercityid = dataset2.Tables[0].Rows[0]["city_id"].ToString();
                dataset2.Reset();

                // The meter type is required only on the add path; the update call does not take
                // ps_classid.
                if (this.ps_classid.Text == "")
                {
                    MessageBox.Show("请选择表计类型!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ps_classid.Focus();
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // Allows at most one meter of each type per room; any existing row with the same
                // user_id and ps_classid blocks the add.
                if (AppStart.DataResp.Readdata("select top 1 * from wg_pubset where user_id='" + SqlText(this.user_id.Text) + "' and ps_classid='"
                    + SqlText(this.ps_classid.Text) + "'", ref dataset2) > 0)
                {
                    MessageBox.Show("编号为" + this.user_id.Text+"的房间" + this.ps_classid.Text+ "类型表计已经存在,不能能建立多个!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;  

                }

                if (!Dataapps.user_pubset_add(this.ps_classid.Text,this.ps_bl.Text, this.ps_lc.Text, this.ps_product.Text, this.ps_read.Text, this.ps_guige.Text
                    , this.ps_setid.Text, this.ps_note.Text, this.user_id.Text, s_usercityid, ref s_resp_ps_id))
                {
                    // On failure the dialog stays open; on success DialogResult remains OK and the
                    // form closes.
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }
        }

        private void frmsetadd_Load(object sender, EventArgs e)
        {

        }

    
    }

}
