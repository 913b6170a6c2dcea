/*
 * Edits a message template: the user picks a category, fills in title, body, closing text and
 * note, and can insert placeholder variables at the body's cursor. Choosing certain categories
 * disables the variable list, and the OK button keeps the dialog open until title and body are
 * filled in. Other code can read the chosen values through the public controls.
 */
using System;
using System.Windows.Forms;

namespace BrasaTro
{
    public partial class frmmodelxg : Form
    {
        public frmmodelxg()
        {
            InitializeComponent();
            // Listclass must run before the variable items are added: its SelectedIndex = 0 fires
            // class_id_SelectedIndexChanged while t_insert_item is still empty, which works only
            // because index 0 takes the enabling branch.
            Listclass();
            t_insert_item.Items.Clear();
            // The blank first entry is the "nothing selected" state: selecting it makes
            // t_insert_item_SelectedIndexChanged insert nothing.
            t_insert_item.Items.Add("");
            t_insert_item.Items.Add("{今天}|通用变量");
            t_insert_item.Items.Add("{户号}|通用变量");
            t_insert_item.Items.Add("{房间编号}|通用变量");
            t_insert_item.Items.Add("{户名}|通用变量");
            t_insert_item.Items.Add("{客户名称}|通用变量");
            t_insert_item.Items.Add("{缴费金额}|收款确认");
            t_insert_item.Items.Add("{本次结余}|收款确认");
            t_insert_item.Items.Add("{上次结余}|收款确认");
            t_insert_item.Items.Add("{实收金额}|收款确认");
            t_insert_item.Items.Add("{缴费明细}|收款确认");
            t_insert_item.Items.Add("{缴费日期}|收款确认");
            t_insert_item.Items.Add("{收款人}|收款确认");
            t_insert_item.Items.Add("{收款方式}|收款确认");
            t_insert_item.Items.Add("{欠费金额}|费用通知");
            t_insert_item.Items.Add("{欠费起始日期}|费用通知");
            t_insert_item.Items.Add("{欠费截止日期}|费用通知");
            t_insert_item.Items.Add("{应收金额}|费用通知");
            t_insert_item.Items.Add("{应收起始日期}|费用通知");
            t_insert_item.Items.Add("{应收截止日期}|费用通知");
            t_insert_item.Items.Add("{应收明细}|费用通知");
            t_insert_item.Items.Add("{应收明细带日期}|费用通知");
            t_insert_item.Items.Add("{联系人}|报修通知");
            t_insert_item.Items.Add("{联系电话}|报修通知");
            t_insert_item.Items.Add("{维修内容}|报修通知");
            t_insert_item.Items.Add("{报修日期}|报修通知");
            t_insert_item.Items.Add("{维修内容}|维修确认");
            t_insert_item.Items.Add("{报修日期}|维修确认");
            t_insert_item.Items.Add("{维修工工号}|维修确认");
            t_insert_item.Items.Add("{维修工姓名}|维修确认");
            t_insert_item.Items.Add("{维修工电话}|维修确认");
            // This fires the insert handler with the blank entry, so the body text stays
            // unchanged.
            t_insert_item.SelectedIndex = 0;
        }

        private void frmmodelxg_Load(object sender, EventArgs e)
        {
            this.AcceptButton = BN_OK; //回车 OK 
            this.CancelButton = BN_Cancel; //ESC  Cancel
        }


        #region 函数
        private void Listclass()
        {
            class_id.Items.Clear();
            class_id.Items.Add("费用通知打印模版");
            class_id.Items.Add("费用通知手机短信");
            class_id.Items.Add("收款确认手机短信");
            class_id.Items.Add("通知公告手机短信");
            class_id.Items.Add("生日祝福手机短信");
            class_id.Items.Add("节日祝福手机短信");
            class_id.Items.Add("报修通知手机短信");
            class_id.Items.Add("维修确认手机短信");
            class_id.Items.Add("其它类型");
            class_id.SelectedIndex = 0;
        }
        #endregion

        /// <summary>
        /// Runs on every activation, so focus returns to the title whenever the dialog regains
        /// focus.
        /// </summary>
        private void frmmodelxg_Activated(object sender, EventArgs e)
        {
            tz_title.Focus();
        }

        /// <summary>
        /// BN_OK carries DialogResult.OK, so the form would close after this handler unless a check
        /// resets DialogResult.
        /// </summary>
        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (tz_title.Text == "")
            {
                tz_title.Focus();
                MessageBox.Show("请填写标题!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // None cancels the close that BN_OK's DialogResult would cause, so the user can
                // correct the field.
                this.DialogResult = DialogResult.None;
                return;
            }


            if (tz_content_1.Text == "")
            {
                tz_content_1.Focus();
                MessageBox.Show("请填写内容!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.DialogResult = DialogResult.None;
                return;
            }
        }

        private void t_insert_item_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (t_insert_item.Text != "")
            {
                // Items have the form "{token}|group", and only the part before '|' is inserted.
                string[] gettmp = t_insert_item.Text.Split('|');

                int BeginSel = tz_content_1.SelectionStart;
                // Zero length makes SelectedText insert at the caret instead of replacing
                // highlighted text.
                tz_content_1.SelectionLength = 0;
                tz_content_1.SelectedText = gettmp[0];
                // Moves the caret past the token, e.g. caret 3 plus "{户号}" (4 chars) gives caret
                // 7.
                BeginSel += gettmp[0].Length;
                tz_content_1.SelectionStart = BeginSel;
                tz_content_1.Focus();
            }

        }

        private void class_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            int getindex = class_id.SelectedIndex;
            // Indices follow Listclass's order: 3, 4, 5 and 8 are the announcement, birthday,
            // holiday and other categories.
            if (getindex == 3 || getindex == 4 || getindex == 5 || getindex == 8)
            {
                // Reset to the blank entry first so disabling leaves no stale token selected. This
                // needs the variable items to exist already.
                t_insert_item.SelectedIndex = 0;
                t_insert_item.Enabled = false;
            }
            else
            {
                t_insert_item.Enabled = true;
            }
            
        }

 
    }
}
