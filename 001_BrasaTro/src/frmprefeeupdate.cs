/*
 * Converts the history records of one old temporary fee type (rows of T_prefee) into records of
 * one current fee item, one source row at a time. The constructor fills two drop-down lists from
 * wg_prefeetype and wg_feeitem. The convert button checks both choices by their displayed names,
 * then builds a FeeRec and a Feefplist for each T_prefee row and hands them to T_PREFee_Add.
 * T_PREFee_Add uses one ODBC transaction per row: it inserts into wg_feerecs_his and wg_feefph,
 * updates wg_sequence and deletes the source T_prefee row. While a conversion runs the convert
 * button is disabled, and FormClosing checks that flag to keep the window open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using TOPReport;
using System.Drawing;


namespace BrasaTro
{
    /// <summary>
    /// Dialog that moves old temporary-fee records into the unified fee tables. Each converted
    /// source row is deleted, so a finished conversion cannot be run again for the same records.
    /// </summary>
    public class frmprefeeupdate : System.Windows.Forms.Form
    {
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_update;
        /// <summary>
        /// Lists names from wg_prefeetype, limited to types that still have rows in T_prefee. Index
        /// 0 is the placeholder entry, so a real choice always has index 1 or higher.
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx pft_id;
        /// <summary>
        /// Lists every fee_name from wg_feeitem in fee_no order. Index 0 is the placeholder entry.
        /// The selected text is later matched against fee_name, so the conversion looks items up by
        /// name, not by number.
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx fee_no;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX8;
        /// <summary>
        /// Hidden until a conversion starts. It runs from 0 to about 100 as rows are converted.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar1;

        /// <summary>
        /// Standard form disposal: it releases the designer container, if one was created, before
        /// the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Besides placing the controls, it wires the Click handlers of the two
        /// buttons and the form's FormClosing and Load events; the conversion depends on those
        /// handlers being attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.pft_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.fee_no = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_update = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.groupPanel2.Controls.Add(this.progressBar1);
            this.groupPanel2.Controls.Add(this.labelX8);
            this.groupPanel2.Controls.Add(this.pft_id);
            this.groupPanel2.Controls.Add(this.fee_no);
            this.groupPanel2.Controls.Add(this.labelX19);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(9, 7);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(487, 220);
            // 
            // 
            // 
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 120;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(32, 177);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(429, 23);
            this.progressBar1.TabIndex = 70;
            this.progressBar1.Visible = false;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.ForeColor = System.Drawing.Color.Red;
            this.labelX8.Location = new System.Drawing.Point(32, 16);
            this.labelX8.Name = "labelX8";
            this.labelX8.SingleLineColor = System.Drawing.Color.Red;
            this.labelX8.Size = new System.Drawing.Size(429, 57);
            this.labelX8.TabIndex = 69;
            this.labelX8.Text = "提示:本功能用于老版临时收费项目历史记录转成新版统一的收费项目,方便进行查询统计";
            this.labelX8.WordWrap = true;
            // 
            // pft_id
            // 
            this.pft_id.DisplayMember = "Text";
            this.pft_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.pft_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pft_id.FormattingEnabled = true;
            this.pft_id.Location = new System.Drawing.Point(161, 79);
            this.pft_id.Name = "pft_id";
            this.pft_id.Size = new System.Drawing.Size(119, 22);
            this.pft_id.TabIndex = 65;
            // 
            // fee_no
            // 
            this.fee_no.DisplayMember = "Text";
            this.fee_no.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_no.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_no.FormattingEnabled = true;
            this.fee_no.Location = new System.Drawing.Point(161, 126);
            this.fee_no.Name = "fee_no";
            this.fee_no.Size = new System.Drawing.Size(119, 22);
            this.fee_no.TabIndex = 64;
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.Location = new System.Drawing.Point(32, 128);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(123, 20);
            this.labelX19.TabIndex = 63;
            this.labelX19.Text = "收费项目(当前版本):";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(32, 79);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(123, 21);
            this.labelX2.TabIndex = 7;
            this.labelX2.Text = "临时收费项目(老版):";
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(421, 235);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 119;
            this.BN_Cancel.Text = "关闭";
            this.BN_Cancel.Click += new System.EventHandler(this.BN_Cancel_Click);
            // 
            // BN_update
            // 
            this.BN_update.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_update.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_update.Location = new System.Drawing.Point(340, 235);
            this.BN_update.Name = "BN_update";
            this.BN_update.Size = new System.Drawing.Size(75, 23);
            this.BN_update.TabIndex = 118;
            this.BN_update.Text = "转化";
            this.BN_update.Click += new System.EventHandler(this.BN_update_Click);
            // 
            // frmprefeeupdate
            // 
            this.ClientSize = new System.Drawing.Size(504, 265);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_update);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmprefeeupdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "老版数据转成新版";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmprefeeupdate_FormClosing);
            this.Load += new System.EventHandler(this.frmprefeeupdate_Load);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Designer component container. It stays null unless components are added to it, and
        /// Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        public frmprefeeupdate()
        {
            InitializeComponent();
            // The lists are filled in the constructor, before the form is shown, so each time the
            // dialog opens it reflects the current database contents.
            initcs();
        }

        private void initcs()
        {
            // Clearing first means a repeated call does not add the placeholder and the names
            // twice.
            fee_no.Items.Clear();
            fee_no.Items.Add("---请选择---");

            DataSet feeDataset = new DataSet();
            int rows = AppStart.DataResp.Readdata("select * from wg_feeitem order by fee_no", ref feeDataset);
            // With no fee items the method returns here, before the second list is built, so
            // pft_id gets no items at all in that case.
            if (rows < 1)//没有收费项目,请先添加收费项目
            {
                fee_no.SelectedIndex = 0;
                return;
            }
            // Only the fee_name column is added, in query order, so the list position of a name
            // has no link to its fee_no.
            for (int i = 0; i < rows; i++)
            {
                fee_no.Items.Add(feeDataset.Tables[0].Rows[i]["fee_name"].ToString());
            }
            fee_no.SelectedIndex = 0;

            //获取在T_prefee里存在的项目
            DataSet prefeetypeDataset = new DataSet();
            // Distinct pft_id values that still have records. A type whose records were all
            // converted and deleted no longer appears the next time the list is built.
            int rows1 = AppStart.DataResp.Readdata("select distinct(pft_id) as prefee_id from T_prefee", ref prefeetypeDataset);

            pft_id.Items.Clear();
            pft_id.Items.Add("---请选择---");
            // Reset removes the wg_feeitem table from the reused DataSet, so the old table does
            // not stay behind as Tables[0] when the wg_prefeetype rows are read.
            feeDataset.Reset();
            rows = AppStart.DataResp.Readdata("select * from wg_prefeetype order by pft_id", ref feeDataset);
            if (rows < 1)//没有收费项目,请先添加收费项目
            {
                pft_id.SelectedIndex = 0;
                return;
            }
            for (int i = 0; i < rows; i++)
            {
                // A type is listed only when its pft_id appears in the distinct list. Because the
                // values are distinct, a match yields exactly one row, which is why the check is
                // Length == 1. If T_prefee is empty (rows1 is 0), no type is listed.
                bool nexit = false;
                if (rows1 > 0)
                {
                    // The pft_id value is placed inside quotes in a DataTable.Select filter
                    // string, which compares it with the prefee_id column as text.
                    DataRow[] drs = prefeetypeDataset.Tables[0].Select("prefee_id='" 
                        + feeDataset.Tables[0].Rows[i]["pft_id"].ToString() + "'");
                    if (drs != null)
                    {
                        if (drs.Length == 1)
                        {
                            nexit = true;
                        }
                    }
                }
                if (nexit)
                {
                    pft_id.Items.Add(feeDataset.Tables[0].Rows[i]["pft_name"].ToString());
                }
            }
            pft_id.SelectedIndex = 0;
        }

        /// <summary>
        /// Empty handler that the designer wires to Load; all setup happens in the constructor.
        /// </summary>
        private void frmprefeeupdate_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Runs the whole conversion on the UI thread. It validates both selections, asks for
        /// confirmation, then converts T_prefee rows one by one and stops at the first failure.
        /// Rows converted before a failure stay converted, because each row commits on its own.
        /// </summary>
        private void BN_update_Click(object sender, System.EventArgs e)//转换
        {
            // Index 0 is the placeholder entry, so this rejects a missing choice before any
            // database lookup.
            if (pft_id.SelectedIndex == 0)
            {
                pft_id.Focus();
                MessageBox.Show("请选择要转化的临时收费项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (fee_no.SelectedIndex == 0)
            {
                fee_no.Focus();
                MessageBox.Show("请选择被接收的收费项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return; ;
            }

            DataSet prefeetypeDataset = new DataSet();
            // The combo only shows names, so the type is found again by pft_name, with single
            // quotes doubled for the SQL literal. If several types share a name, the first
            // returned row supplies the pft_id.
            if (AppStart.DataResp.Readdata("select * from wg_prefeetype where pft_name='" + pft_id.Text.Replace("'", "''") + "'",
                ref prefeetypeDataset) < 1)
            {
                pft_id.Focus();
                MessageBox.Show("被选择临时收费项目不存在,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string spft_id = prefeetypeDataset.Tables[0].Rows[0]["pft_id"].ToString();

            DataSet T_prefeeDataset = new DataSet();
            // These rows are the records to convert. Their count also sets the progress step, and
            // the check below guarantees that count is at least 1.
            int rows = AppStart.DataResp.Readdata("select * from T_prefee where pft_id='" + spft_id.Replace("'", "''") + "'", ref T_prefeeDataset);
            if (rows < 1)
            {
                pft_id.Focus();
                MessageBox.Show("被选择临时收费项目无已收记录,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }


            DataSet FEEDataset = new DataSet();
            // Unlike the type lookup, this requires exactly one fee item with the chosen name.
            // Zero or several matches are both rejected, because later fields are copied from
            // Rows[0].
            if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_name='" + fee_no.Text.Replace("'", "''") + "'",
                ref FEEDataset) != 1)
            {
                fee_no.Focus();
                MessageBox.Show("收费项目不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Button2 (Cancel) is the default, so pressing Enter does not start the conversion.
            if (MessageBox.Show("即将开始转化数据,此过程不可逆,确认继续!", "提示",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                        == DialogResult.Cancel) return;

            // Disabling the button blocks a second start and also makes FormClosing refuse to
            // close the form until the loop ends.
            BN_update.Enabled = false;
            int icount = 0;
            // Progress added per converted row. Example: 3 rows gives 33.33… per row; after 3 rows
            // the product is 99.99…, and Decimal.ToInt32 truncates it to 99.
            decimal currProgress = 100.0m / Convert.ToDecimal(T_prefeeDataset.Tables[0].Rows.Count);
            this.progressBar1.Value = 0;
            this.progressBar1.Visible = true;
            for (int i = 0; i < T_prefeeDataset.Tables[0].Rows.Count; i++)
            {
                // Pumps pending window messages on each pass so the progress bar repaints and the
                // dialog keeps responding during the long loop.
                Application.DoEvents();

                string prefee_id = T_prefeeDataset.Tables[0].Rows[i]["prefee_id"].ToString();
                string user_id = T_prefeeDataset.Tables[0].Rows[i]["user_id"].ToString();

                DataSet TempDataset = new DataSet();
                string wglx_id = "";
                string user_name = "";
                // Owner type and name come from wg_userinit only when exactly one row matches
                // user_id. Otherwise both stay empty strings and the record is still written.
                if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + user_id.Replace("'", "''") + "'", ref TempDataset) == 1)
                {
                    wglx_id = TempDataset.Tables[0].Rows[0]["wglx_id"].ToString();
                    user_name = TempDataset.Tables[0].Rows[0]["user_name"].ToString();
                }
                // A fixed midnight time part is appended to the stored fee_date text, and the
                // result is used as create_time, pay_time and the receipt's pay_time.
                string fee_date = T_prefeeDataset.Tables[0].Rows[i]["fee_date"].ToString() + " 00:00:00";
                string fee_status = T_prefeeDataset.Tables[0].Rows[i]["fee_status"].ToString();
                // The amount is made non-negative here; the sign is set again below from
                // fee_status. Example: -50 with status "1" becomes 50, then -50; 50 with status
                // "0" stays 50.
                decimal fee_amount = Basicfs.getdecimal(T_prefeeDataset.Tables[0].Rows[i]["fee_amount"].ToString());
                if (fee_amount < 0.00m)
                {
                    fee_amount = fee_amount * -1;
                }
                string fee_desp = T_prefeeDataset.Tables[0].Rows[i]["fee_desp"].ToString();
                string fee_man = T_prefeeDataset.Tables[0].Rows[i]["fee_man"].ToString();
                string fee_pzid = T_prefeeDataset.Tables[0].Rows[i]["fee_pzid"].ToString();

                //插入数据
                FeeRec FeeRecord = new FeeRec();
                Feefplist FeefplistData = new Feefplist();

                string resmessage = "";
                ///产生发票流水号
                long sequeIndex = 0;
                string fph_id = "";

                // Gets a new receipt number and its sequence counter. sequeIndex is only written
                // back to wg_sequence inside T_PREFee_Add's transaction, so a row that fails there
                // does not store the counter.
                if (!PrintReport.Get_fph_id(ref fph_id, ref sequeIndex))
                {
                    MessageBox.Show("收费流水号获取失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.progressBar1.Visible = false;
                    BN_update.Enabled = true;
                    return;
                }
                FeefplistData.fph_id = fph_id;
                FeeRecord.fph_id = fph_id;

                //添加收费记录
                string fs_id = "";
                // Record id for wg_feerecs_his. A failure here ends the loop with the form
                // unlocked; earlier rows stay converted.
                if (!Dataapps.getsequence("wg_feerecs", 14, ref fs_id))
                {
                    //获取账单记录ID错误
                    MessageBox.Show("收费流水号获取失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.progressBar1.Visible = false;
                    BN_update.Enabled = true;
                    return;
                }
                FeeRecord.fs_id = fs_id;

                FeeRecord.user_id = user_id;
                // All converted rows take their fee number, name, style, type and collection mode
                // from the single fee item matched above.
                FeeRecord.fee_no = FEEDataset.Tables[0].Rows[0]["fee_no"].ToString();
                FeeRecord.fee_name = FEEDataset.Tables[0].Rows[0]["fee_name"].ToString();
                FeeRecord.fee_style = FEEDataset.Tables[0].Rows[0]["fee_style"].ToString();
                FeeRecord.fee_type = FEEDataset.Tables[0].Rows[0]["fee_type"].ToString();
                FeeRecord.fee_sffs = FEEDataset.Tables[0].Rows[0]["fee_sffs"].ToString();
                // Price, quantity and meter readings stay zero, so fee_total carries the whole
                // amount.
                FeeRecord.fee_price = 0.00m;
                FeeRecord.wglx_id = wglx_id;
                FeeRecord.fee_zllater = 0.00m;
                FeeRecord.fee_num = 0.00m;
                FeeRecord.create_time = fee_date;
                FeeRecord.create_man = AppStart.sLoginId;
                FeeRecord.pay_time = fee_date;
                FeeRecord.pay_man = AppStart.sLoginId;
                FeeRecord.change_status = "0";

                // Every converted record gets rec_status "3" and the current login as creator and
                // payer, whatever the original record held.
                FeeRecord.rec_status = "3";
                // Status "0" keeps the amount positive. Any other status value, not only "1",
                // takes the negative branch and stores status "1".
                if (fee_status == "0")
                {
                    FeeRecord.fee_status = "0";
                    FeeRecord.fee_total = fee_amount;

                    FeefplistData.fee_status = "0";
                    FeefplistData.fee_total = fee_amount;
                    FeefplistData.fee_total_ss = fee_amount;
                }
                else
                {
                    FeeRecord.fee_status = "1";
                    FeeRecord.fee_total = fee_amount * (-1.00m);

                    FeefplistData.fee_status = "1";
                    FeefplistData.fee_total = fee_amount * (-1.00m);
                    FeefplistData.fee_total_ss = fee_amount * (-1.00m);//收款金额
                }
                FeeRecord.last_num = 0.00m;
                FeeRecord.this_num = 0.00m;
                FeeRecord.fee_bl = 0.00m;

                // Class id is chosen from the fee item's type: "押金" gives "02", "预收款" gives "03",
                // anything else "01". T_PREFee_Add uses the same two type strings to prefix the
                // receipt number.
                if (FEEDataset.Tables[0].Rows[0]["fee_type"].ToString() == "押金")
                {
                    FeeRecord.fee_classid = "02";
                    FeefplistData.fee_classid = "02";
                }
                else if (FEEDataset.Tables[0].Rows[0]["fee_type"].ToString() == "预收款")
                {
                    FeeRecord.fee_classid = "03";
                    FeefplistData.fee_classid = "03";
                }
                else
                {
                    FeeRecord.fee_classid = "01";
                    FeefplistData.fee_classid = "01";
                }
                
                FeefplistData.user_id = user_id;
                FeefplistData.user_name = user_name;
                FeefplistData.fee_desp = fee_desp;
                FeefplistData.fee_man = fee_man;
                FeefplistData.fee_youhui = 0.00m;
                FeefplistData.fee_zllater = 0.00m;
                FeefplistData.fph_shenhe_status = "0";
                FeefplistData.last_tryzero = 0.00m;
                FeefplistData.this_tryzero = 0.00m;
                // Every converted receipt is recorded as a cash payment, and the fee record copies
                // the same payment value.
                FeefplistData.payment = "现金";
                FeeRecord.payment = FeefplistData.payment;
                FeefplistData.pay_man = AppStart.sLoginId;
                FeefplistData.pay_time = fee_date;
                
                //添加打印记录
                FeefplistData.print_fpid = fee_pzid;
                // The prefee_id passed here is the key of the T_prefee row that T_PREFee_Add
                // deletes once both inserts succeed.
                if (T_PREFee_Add(prefee_id,FeefplistData, FeeRecord, sequeIndex, ref resmessage) == false)
                {
                    this.progressBar1.Visible = false;
                    BN_update.Enabled = true;
                    MessageBox.Show("转化失败!" + resmessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                icount += 1;
                // Progress is set from the running count rather than added to, so rounding does
                // not build up from row to row.
                this.progressBar1.Value = Decimal.ToInt32(currProgress * Convert.ToDecimal(icount));
            }

            this.progressBar1.Visible = false;
            BN_update.Enabled = true;
            // Every row that reaches the end of an iteration has been counted, and any failure
            // returns early, so this branch is reached only with icount at 1 or more.
            if (icount < 1)
            {
                MessageBox.Show("转化失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                MessageBox.Show("成功转化" + Convert.ToString(icount) + "条记录!",
                    "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Writes one converted record as a single transaction: insert history fee record, insert
        /// receipt, update the month's sequence counter, delete the source row. Any step that
        /// affects zero rows, or throws, rolls back everything. Returns false if the connection
        /// cannot be created or the transaction cannot start; in that case s_errmsg is left
        /// unchanged.
        /// </summary>
        private bool T_PREFee_Add(string sprefee_id,Feefplist fplist,FeeRec feeRec, long sequeIndex, ref string s_errmsg)
        {
            try
            {
                // CreateDataSource must succeed before odbcconnection is used for the command and
                // the transaction.
                if (AppStart.DataResp.CreateDataSource() == false)
                {
                    return false;
                }

                OdbcCommand odbcCmd = AppStart.DataResp.odbcconnection.CreateCommand();
                OdbcTransaction Mytransaction = AppStart.DataResp.odbcconnection.BeginTransaction();
                // The command is tied to both the connection and the transaction, so all four
                // statements commit or roll back together.
                odbcCmd.Connection = AppStart.DataResp.odbcconnection;
                odbcCmd.Transaction = Mytransaction;
                try
                {
                    odbcCmd.Parameters.Clear();
                    // Positional ODBC parameters: they are bound by the order of the Add calls,
                    // not by their names, so the Add order below must match this column list.
                    odbcCmd.CommandText = @"insert into wg_feerecs_his(fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, 
start_time, end_time, last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, 
create_man, verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, rec_status, fph_id, 
payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status,fee_classid,fee_status,fee_sffs)
values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?, ?)";

                    odbcCmd.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = feeRec.fs_id;
                    odbcCmd.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = feeRec.rp_id;
                    odbcCmd.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = feeRec.fee_no;
                    odbcCmd.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = feeRec.fee_name;
                    odbcCmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = feeRec.user_id;
                    odbcCmd.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = feeRec.wglx_id;
                    odbcCmd.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = feeRec.start_time;
                    odbcCmd.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = feeRec.end_time;
                    odbcCmd.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = feeRec.last_num;
                    odbcCmd.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = feeRec.this_num;
                    odbcCmd.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = feeRec.fee_price;
                    odbcCmd.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = feeRec.fee_num;
                    odbcCmd.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = feeRec.fee_bl;
                    odbcCmd.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = feeRec.fee_total;
                    odbcCmd.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = feeRec.create_time;
                    odbcCmd.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = feeRec.create_man;
                    odbcCmd.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = feeRec.verify_time;
                    odbcCmd.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = feeRec.verify_man;
                    odbcCmd.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = feeRec.pay_time;
                    odbcCmd.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = feeRec.pay_man;
                    odbcCmd.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = feeRec.fee_style;
                    odbcCmd.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = feeRec.fee_type;
                    odbcCmd.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = feeRec.rec_status;
                    // The stored receipt number gets "YJ" or "YS" in front for the two special fee
                    // types. The same rule is applied in the wg_feefph insert so both tables hold
                    // the same value.
                    if (feeRec.fee_type == "押金")
                    {
                        odbcCmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YJ" + feeRec.fph_id;
                    }
                    else if(feeRec.fee_type == "预收款")
                    {
                        odbcCmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value ="YS"+ feeRec.fph_id;
                    }
                    else
                    {
                        odbcCmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = feeRec.fph_id;
                    }
                    odbcCmd.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = feeRec.payment;
                    odbcCmd.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = feeRec.fee_start;
                    odbcCmd.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = feeRec.fee_end;
                    odbcCmd.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = feeRec.fee_zllater;
                    odbcCmd.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = feeRec.ps_id;
                    odbcCmd.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = feeRec.read_date;
                    odbcCmd.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = feeRec.change_status;

                    odbcCmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = feeRec.fee_classid;
                    // The history row is always written with fee_status "0". feeRec.fee_status is
                    // not used here; the signed status and amount go into fee_total and into the
                    // wg_feefph row.
                    odbcCmd.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = "0";
                    odbcCmd.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = feeRec.fee_sffs;

                    if (odbcCmd.ExecuteNonQuery() < 1)
                    {
                        Mytransaction.Rollback();
                        return false;
                    }

                    odbcCmd.Parameters.Clear();
                    // Receipt header row. The review fields (shenhe time, man) and fph_note are
                    // not set by the caller.
                    odbcCmd.CommandText = @"insert into wg_feefph(fph_id,user_id,pay_man,pay_time,
last_tryzero,this_tryzero,fee_total,fee_total_ss,print_fpid,payment,fee_youhui,fee_zllater,
fee_classid,fee_desp,fee_status,fee_man,fph_shenhe_status,fph_shenhe_time,fph_shenhe_man,fph_note,user_name) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 
?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    if (feeRec.fee_type == "押金")
                    {
                        odbcCmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YJ" + fplist.fph_id;
                    }
                    else if(feeRec.fee_type == "预收款")
                    {
                        odbcCmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value ="YS"+ fplist.fph_id;
                    }
                    else
                    {
                        odbcCmd.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = fplist.fph_id;
                    }
                    odbcCmd.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = fplist.user_id;
                    odbcCmd.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = fplist.pay_man;
                    odbcCmd.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = fplist.pay_time;
                    odbcCmd.Parameters.Add("@last_tryzero", OdbcType.Decimal, 0, "@last_tryzero").Value = fplist.last_tryzero;
                    odbcCmd.Parameters.Add("@this_tryzero", OdbcType.Decimal, 0, "@this_tryzero").Value = fplist.this_tryzero;
                    odbcCmd.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = fplist.fee_total;
                    odbcCmd.Parameters.Add("@fee_total_ss", OdbcType.Decimal, 0, "@fee_total_ss").Value = fplist.fee_total_ss;
                    odbcCmd.Parameters.Add("@print_fpid", OdbcType.VarChar, 20, "@print_fpid").Value = fplist.print_fpid;
                    odbcCmd.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = fplist.payment;
                    odbcCmd.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = fplist.fee_youhui;
                    odbcCmd.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = fplist.fee_zllater;
                    odbcCmd.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = fplist.fee_classid;
                    odbcCmd.Parameters.Add("@fee_desp", OdbcType.VarChar, 100, "@fee_desp").Value = fplist.fee_desp;
                    odbcCmd.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = fplist.fee_status;
                    odbcCmd.Parameters.Add("@fee_man", OdbcType.VarChar, 20, "@fee_man").Value = fplist.fee_man;
                    odbcCmd.Parameters.Add("@fph_shenhe_status", OdbcType.VarChar, 20, "@fph_shenhe_status").Value = fplist.fph_shenhe_status;
                    odbcCmd.Parameters.Add("@fph_shenhe_time", OdbcType.VarChar, 20, "@fph_shenhe_time").Value = fplist.fph_shenhe_time;
                    odbcCmd.Parameters.Add("@fph_shenhe_man", OdbcType.VarChar, 20, "@fph_shenhe_man").Value = fplist.fph_shenhe_man;
                    odbcCmd.Parameters.Add("@fph_note", OdbcType.VarChar, 500, "@fph_note").Value = fplist.fph_note;
                    odbcCmd.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = fplist.user_name;

                    if (odbcCmd.ExecuteNonQuery() < 1)
                    {
                        Mytransaction.Rollback();
                        return false;
                    }


                    odbcCmd.Parameters.Clear();
                    odbcCmd.CommandText = "update wg_sequence set seqindex=? where month_id=?";
                    odbcCmd.Parameters.Add("@seqindex", OdbcType.VarChar, 20, "@seqindex").Value = sequeIndex.ToString();
                    // The month key is the first six characters of the unprefixed receipt number.
                    // A receipt number shorter than six characters makes Substring throw, and the
                    // catch below rolls back.
                    odbcCmd.Parameters.Add("@month_id", OdbcType.VarChar, 20, "@month_id").Value = fplist.fph_id.Substring(0, 6);
                    if (odbcCmd.ExecuteNonQuery() < 1)
                    {
                        Mytransaction.Rollback();
                        return false;
                    }

                    odbcCmd.Parameters.Clear();
                    // Deleting the source row in the same transaction means the record moves out
                    // of T_prefee only when both inserts succeed, so a failed row remains
                    // available for another try.
                    odbcCmd.CommandText = "delete from T_prefee where prefee_id=?";
                    odbcCmd.Parameters.Add("@prefee_id", OdbcType.VarChar, 50, "@prefee_id").Value = sprefee_id;
                    // A zero row count from any step counts as failure. The caller then stops the
                    // loop and shows a failure message; s_errmsg is only filled in when an
                    // exception is thrown.
                    if (odbcCmd.ExecuteNonQuery() < 1)
                    {
                        Mytransaction.Rollback();
                        return false;
                    }


                    Mytransaction.Commit();
                }
                catch (Exception ee)
                {
                    // Only here is an error text handed back to the caller. Paths that return
                    // false on a zero row count leave s_errmsg empty.
                    s_errmsg = ee.Message;
                    Mytransaction.Rollback();
                    return false;
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void BN_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Refuses to close while the convert button is disabled. The button is disabled only while
        /// a conversion loop is running, so the window cannot be closed mid-conversion.
        /// </summary>
        private void frmprefeeupdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (BN_update.Enabled == false)
            {
                e.Cancel = true;
            }
        }

    }
}
