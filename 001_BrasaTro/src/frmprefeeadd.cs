/*
 * A dialog for entering a deposit or prepayment against a room. The constructor fills the payment,
 * fee-item and handler drop-downs and restores the print checkbox from a per-login key. Picking a
 * room or a fee item runs autogetamount, which prefills the amount from the item's price and the
 * room's areas; picking an item also copies its name into the reason box. BN_OK only validates and
 * confirms, and the entered values stay in the public controls when the dialog closes with OK.
 * sz_status chooses between collect and pay-out wording and should be set before OK is clicked.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
    public partial class frmprefeeadd : Form
    {
        /// <summary>
        /// "0" gives the confirmation collect wording; any other value, including the initial empty
        /// string, gives pay-out wording.
        /// </summary>
        public string sz_status = "";

        public frmprefeeadd()
        {
            InitializeComponent();

            // Starts as "0", so the box stays unchecked unless get_user_key supplies another
            // value; any value other than "0" checks it.
            string IsPrint = "0";
            AppStart.get_user_key(AppStart.sLoginId, "frmprefeeadd_isprint", ref IsPrint);
            if (IsPrint == "0")
            {
                cbx_IsPrint.Checked = false;
            }
            else
            {
                // The handler is already wired, so this change fires cbx_IsPrint_CheckedChanged
                // and writes "1" straight back.
                cbx_IsPrint.Checked = true;
            }

            // Listfee_no's SelectedIndex = 0 can fire pft_id_SelectedIndexChanged; with no room
            // chosen yet, autogetamount returns at once and the blank item leaves fee_desp alone.
            ListPayment();  //加载付款方式
            Listfee_no();   //加载费用类型
            Listfeeman();

        }

        //页面加载
        private void frmprefeeadd_Load(object sender, EventArgs e)
        {
           
        }

        //加载付款方式
        private void ListPayment()
        {
            t_payment.Items.Clear();
            AppStart.setsyslbcs("payment", ref t_payment);
            // Requires setsyslbcs to have added at least one item, because index 0 on an empty
            // list throws.
            t_payment.SelectedIndex = 0;
        }

        //加载费用类型
        private void Listfee_no()
        {
            pft_id.Items.Clear();
            // A blank first entry stands for "no item chosen"; BN_OK and autogetamount treat empty
            // pft_id.Text as missing.
            pft_id.Items.Add("");
            DataSet lbdt = new DataSet();
            int lbRec = AppStart.DataResp.Readdata("select * from wg_feeitem where fee_type in('押金', '预收款') order by fee_no", ref lbdt);
            // Readdata's return value is used as the row count; with no rows, only the blank entry
            // remains and nothing is selected.
            if (lbRec < 1) return;
            for (int i = 0; i < lbRec; i++)
            {
                pft_id.Items.Add(lbdt.Tables[0].Rows[i]["fee_name"].ToString());
            }
            pft_id.SelectedIndex = 0;
        }

        //加载经手人
        private void Listfeeman()
        {
            fee_man.Items.Clear();
            // Adds a blank entry but selects no index, so the handler box starts empty.
            fee_man.Items.Add("");
            DataSet lbdt = new DataSet();
            int lbRec = AppStart.DataResp.Readdata("select * from sysuser order by user_id", ref lbdt);
            if (lbRec < 1) return;
            for (int i = 0; i < lbRec; i++)
            {
                fee_man.Items.Add(lbdt.Tables[0].Rows[i]["user_id"].ToString());
            }
        }

        //选择用户
        private void BN_seluserid_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            string seluserid = AppStart.roomselshow();
            // Clears the shared sysShowDialogBox flag after the room picker returns, whatever was
            // picked.
            AppStart.sysShowDialogBox = false;
            // An empty result leaves the current room, name and amount unchanged.
            if (seluserid != "")
            {
                user_id.Text = seluserid;
                user_name.Text = Dataapps.get_username(AppStart.DataResp, seluserid);
                // Recomputes the amount only if a fee item is already chosen.
                autogetamount();
            }
            this.Cursor = Cursors.Arrow;
        }

        //确定
        private void BN_OK_Click(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure. Setting DialogResult to None
            // overrides the OK result that BN_OK carries, so the dialog stays open.
            if (user_id.Text == "")
            {
                user_id.Focus();
                MessageBox.Show("请输入房间编号!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else if (pft_id.Text == "")
            {
                pft_id.Focus();
                MessageBox.Show("请选择收(支)款项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else if (fee_amount.Text == "")
            {
                fee_amount.Focus();
                MessageBox.Show("请输入金额!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else if (Basicfs.getdecimal(fee_amount.Text) <= 0.00M)
            {
                fee_amount.Focus();
                MessageBox.Show("请填写有效的金额!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else if (fee_desp.Text == "")
            {
                fee_desp.Focus();
                MessageBox.Show("请填写收(支)款事由!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else
            {
                string lbSelectQuestion;
                if (sz_status == "0")
                {
                    lbSelectQuestion = string.Format("您的确要收取{0}的{1}款{2}吗?", user_id.Text, fee_desp.Text, fee_amount.Text);
                    if (MessageBox.Show(lbSelectQuestion, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        // Cancel keeps the dialog open; answering OK leaves DialogResult as OK, so
                        // the dialog closes.
                        this.Cursor = Cursors.Arrow;
                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                    }
                    else
                    {
                        //ok
                    }
                }
                else {
                    lbSelectQuestion = string.Format("您的确要支出{0}的{1}款{2}吗?", user_id.Text, fee_desp.Text, fee_amount.Text);
                    if (MessageBox.Show(lbSelectQuestion, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Cancel)
                    {
                        this.Cursor = Cursors.Arrow;
                        this.DialogResult = System.Windows.Forms.DialogResult.None;
                    }
                    else
                    {
                        //ok
                    }                
                }

            }
        }

        /// <summary>
        /// On every activation, including return from the room picker, focus moves to the room box
        /// if it is empty, else to an empty amount box, else to the reason box.
        /// </summary>
        private void frmprefeeadd_Activated(object sender, EventArgs e)
        {
            if (user_id.Text == "")
            {
                user_id.Focus();
            }
            else
            {
                if (fee_amount.Text == "")
                {
                    fee_amount.Focus();
                }
                else
                {
                    fee_desp.Focus();
                }
            }
        }

        /// <summary>
        /// Stores the choice per login under "frmprefeeadd_isprint", which the constructor reads
        /// the next time the dialog opens.
        /// </summary>
        private void cbx_IsPrint_CheckedChanged(object sender, EventArgs e)
        {
            if (cbx_IsPrint.Checked)
            {
                AppStart.set_user_key(AppStart.sLoginId, "frmprefeeadd_isprint", "1");
            }
            else
            {
                AppStart.set_user_key(AppStart.sLoginId, "frmprefeeadd_isprint", "0");
            }
        }

        /// <summary>
        /// Runs only when both a room and a fee item are set. It needs exactly one matching fee
        /// item and exactly one wg_userinit row for the room, and otherwise leaves the amount
        /// unchanged. Single quotes are doubled to keep the SQL literals intact.
        /// </summary>
        private void autogetamount()
        {
            if (user_id.Text == "") return;
            if (pft_id.Text == "") return;

            this.Cursor = Cursors.WaitCursor;

            try
            {
                DataSet ldt_f = new DataSet();
                // Zero rows or a duplicate item name both abort here, and the cursor is restored
                // first.
                if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_name='" + pft_id.Text.Replace("'", "''") + "' and fee_type in('押金', '预收款')", ref ldt_f) != 1)
                {
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                string lsfee_no = ldt_f.Tables[0].Rows[0]["fee_no"].ToString();
                string lsfee_name = ldt_f.Tables[0].Rows[0]["fee_name"].ToString();
                string lsfee_style = ldt_f.Tables[0].Rows[0]["fee_style"].ToString();
                string lsfee_type = ldt_f.Tables[0].Rows[0]["fee_type"].ToString();
                decimal fee_price = Basicfs.getdecimal(ldt_f.Tables[0].Rows[0]["fee_price"].ToString());
                DataSet ldt = new DataSet();
                if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + user_id.Text.Replace("'", "''") + "'", ref ldt) != 1)
                {
                    this.Cursor = Cursors.Arrow;
                    return;
                }
                decimal fee_area = Basicfs.getdecimal(ldt.Tables[0].Rows[0]["build_area"].ToString());
                decimal house_area = Basicfs.getdecimal(ldt.Tables[0].Rows[0]["in_area"].ToString());
                // Style "02" prices by build_area and "03" by in_area; any other style uses the
                // flat price. For example, price 2.50 with build_area 80 under "02" gives
                // "200.00".
                if (lsfee_style == "02")
                {
                    fee_amount.Text = (fee_area * fee_price).ToString("0.00");
                }
                else if (lsfee_style == "03")
                {
                    fee_amount.Text = (house_area * fee_price).ToString("0.00");
                }
                else
                {
                    fee_amount.Text = fee_price.ToString("0.00");
                }
            }
            catch { }
            // This line is also reached after an exception, because the empty catch swallows it
            // and fee_amount keeps its earlier text.
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// The amount is recomputed first. A non-blank item then replaces fee_desp with the item
        /// name, and both sz_status branches do the same thing.
        /// </summary>
        private void pft_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            autogetamount();

            if (pft_id.Text == "") return;
            if (sz_status == "0")
            {
                fee_desp.Text = pft_id.Text;
            }
            else
            {
                fee_desp.Text = pft_id.Text;
            }
        }

    }
}
