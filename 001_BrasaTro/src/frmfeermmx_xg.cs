/*
 * Provides the edit dialog for one room fee item. The constructor fills every drop-down, either
 * from fixed lists or from the wg_city, wg_feestyle and wg_meterlx tables, while is_init is held
 * true. The caller then fills and reads the public controls directly. The date pickers, the clear
 * buttons and setdate_value share the is_init flag so that setting a date from code does not undo
 * a blank display. When OK is clicked, BN_OK_Click checks the entries and sets DialogResult to
 * None to keep the dialog open whenever a check fails.
 */
#region Using Directives

using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
#endregion



namespace BrasaTro
{
    public class frmfeermmx_xg : Form
    {
        /// <summary>
        /// While true, the ValueChanged handlers of both date pickers return at once. Code sets it
        /// around writes that must not switch a blanked picker back to the yyyy-MM-dd format.
        /// </summary>
        public bool is_init = false;
        /// <summary>
        /// Holds the wg_feestyle rows in fee_style_no order. feestyle items are added in that same
        /// order, so an item's index is also its row index here.
        /// </summary>
        DataSet dsfee_style = new DataSet();
  
        public frmfeermmx_xg()
        {
            InitializeComponent();
            is_init = true;
            // This must run before list_city, which puts access_valid_cities directly into its IN
            // (...) clause.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            list_city();
            //费用类型:0-费用项目;1-押金;2-预收款
            //计费周期单位:d-天;m-月
            feetype.Items.Clear();
            // The leading empty item lets the caller show an unset fee type by selecting "" on
            // this DropDownList combo.
            feetype.Items.Add("");
            feetype.Items.Add("普通费用");
            feetype.Items.Add("押金");
            feetype.Items.Add("预收款");

            fee_zq.Items.Clear();
            // Holds a blank item followed by the counts "1" to "50". The blank item is what
            // BN_OK_Click selects when it clears the count for a one-time charge.
            fee_zq.Items.Add("");
            for (int i = 1; i <= 50; i++)
            {
                fee_zq.Items.Add(i.ToString());
            }

            fee_zqdw.Items.Clear();
            fee_zqdw.Items.Add("");
            fee_zqdw.Items.Add("日");
            fee_zqdw.Items.Add("月");

            fee_sffs.Items.Clear();
            fee_sffs.Items.Add("周期性");
            fee_sffs.Items.Add("临时性");

            wfs_stepstatus.Items.Clear();
            wfs_stepstatus.Items.Add("是");
            wfs_stepstatus.Items.Add("否");

            fstatus.Items.Clear();
            fstatus.Items.Add("是");
            fstatus.Items.Add("否");

            feestyle.Items.Clear();
            // Readdata's return value is used as the row count. Items are added only when at least
            // one row came back, so feestyle may be left empty.
            if (AppStart.DataResp.Readdata("select * from wg_feestyle order by fee_style_no", ref dsfee_style) > 0)
            {
                for (int i = 0; i < dsfee_style.Tables[0].Rows.Count; i++)
                {
                    feestyle.Items.Add(dsfee_style.Tables[0].Rows[i]["fee_style_name"].ToString());
                }
            }
            ml_id.Items.Clear();
            ml_id.Items.Add("");
            DataSet dsmeterlx = new DataSet() ;
            // Only meter types with ml_status '1' are listed, after the blank item. The return
            // value iml bounds the loop directly.
            int iml=AppStart.DataResp.Readdata("select * from wg_meterlx where ml_status='1'",ref dsmeterlx);
            if (iml > 0)
            {
                for (int i = 0; i < iml; i++)
                {
                    ml_id.Items.Add(dsmeterlx.Tables[0].Rows[i]["ml_id"].ToString());
                }
            }
            // Index 0 is the blank item, so no meter type starts out selected.
            ml_id.SelectedIndex = 0;

            t_printindex.Items.Clear();
            t_printindex.Items.Add("");
            for (int i = 0; i <= 20; i++)
            {
                // Builds each entry from 0 to 20 with Basicfs.fsLen, using width 2 and fill "0".
                // The blank item added above lets BN_OK_Click tell when no print index was chosen.
                t_printindex.Items.Add(Basicfs.fsLen(2, "0", i.ToString()));
            }
            //0-元;1-角;2-分
            fee_dotsize.Items.Add("元");
            fee_dotsize.Items.Add("角");
            fee_dotsize.Items.Add("分");
            // Construction is done, so user changes to the date pickers from here on switch them
            // back to the visible date format.
            is_init = false;

        }
      



        private void frmfeermmx_xg_Load(object sender, EventArgs e)
        {

            // Pressing Enter clicks BN_OK, which runs the checks in BN_OK_Click. Pressing Esc
            // clicks BN_Cancel.
            AcceptButton = BN_OK;
            CancelButton = BN_Cancel;
           
           
        }
        
        /// <summary>
        /// Shows the city names allowed by AppStart.access_valid_cities, ordered by city_id. If the
        /// query returns no rows, the list is left empty with nothing selected. Otherwise the first
        /// city is selected.
        /// </summary>
        private void list_city()
        {
            city_id.Items.Clear();
            DataSet ds = new DataSet();
            int i = AppStart.DataResp.Readdata(
                string.Format("select * from wg_city where city_id in({0}) order by city_id"
                , AppStart.access_valid_cities),
                ref ds);
            if (i < 1) return;
            for (int idx = 0; idx < i; idx++)
            {
                city_id.Items.Add(ds.Tables[0].Rows[idx]["city_name"].ToString());
            }
            city_id.SelectedIndex = 0;
        }
        /// <summary>
        /// Looks up a city's id by its name, doubling any single quotes in the name before putting
        /// it in the SQL. A null name is searched as "". Zero matches or more than one match give
        /// "", and exactly one match gives its city_id.
        /// </summary>
        private string get_cityid(string scity_name)
        {
            DataSet ds = new DataSet();
            int i = AppStart.DataResp.Readdata("select * from wg_city where city_name='" + (scity_name ?? "").Replace("'", "''") + "'", ref ds);
            if (i != 1) return "";
            return ds.Tables[0].Rows[0]["city_id"].ToString();
        }
     
        /// <summary>
        /// An empty or whitespace svalue blanks the picker with the single-space custom format and
        /// sets its Value to the OLE zero date. Any other value is shown as yyyy-MM-dd. is_init is
        /// set true so that the ValueChanged caused by the Value assignment does not restore the
        /// format, and it is left false on return.
        /// </summary>
        public void setdate_value(DateTimePicker dtpc, string svalue)
        {
            is_init = true;
            if (svalue.Trim() == "")
            {
                dtpc.Format = DateTimePickerFormat.Custom;
                dtpc.CustomFormat = " ";//设置为空格字符，这样显示时就会显示为空
                dtpc.Value = DateTime.FromOADate(0);
                dtpc.Text = string.Empty;
            }
            else
            {
                dtpc.Format = DateTimePickerFormat.Custom;
                dtpc.CustomFormat = "yyyy-MM-dd";
                dtpc.Value = Basicfs.getdatetime(svalue);
            }
            is_init = false;
        }

        /// <summary>
        /// BN_OK already carries DialogResult.OK, so the form closes with OK unless a check below
        /// sets DialogResult back to None. The checks run in order and stop at the first failure,
        /// showing one message.
        /// </summary>
        private void BN_OK_Click(object sender, EventArgs e)
        {
            //检查合法性
            if (fee_name.Text == "")
            {
                MessageBox.Show("请输入项目名称!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }
            if (fee_price.Text == "")
            {
                MessageBox.Show("请输入价格!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }
            try
            {
                // Only tests that the text parses as a decimal in the current culture: "12.5"
                // passes, while "abc" or " " fails. The parsed value is not kept.
                decimal s1 = decimal.Parse(fee_price.Text);
            }
            catch
            {
                MessageBox.Show("价格填写错误,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }

            if (t_printindex.Text == "")
            {
                MessageBox.Show("请选择打印序号!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.None;
                return;
            }

            // For a periodic charge, both the cycle count and the cycle unit are required.
            if (fee_sffs.Text == "周期性")
            {
                if (fee_zq.Text == "")
                {
                    MessageBox.Show("请选择计费周期数!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    return;
                }
                if (fee_zqdw.Text == "")
                {
                    MessageBox.Show("请选择计费周期单位!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            else
            {
                // For a one-time charge, both are cleared. On these DropDownList combos that
                // selects the blank item each one holds at index 0.
                fee_zq.Text = "";
                fee_zqdw.Text = "";
            }
            //计费方式
            if (feestyle.Text == "公式计费")
            {
                if (fee_calgs.Text == "")
                {
                    MessageBox.Show("计费方式为公式计费时,需要填写计算公式,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    return;
                }
            }
            else
            {
                if (fee_calgs.Text != "")
                {
                    MessageBox.Show("非公式计费不要填写公式,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    DialogResult = DialogResult.None;
                    return;
                }
            }          
        }

        /// <summary>
        /// A user's change of date here brings back the visible format after setdate_value has
        /// blanked the picker with a space.
        /// </summary>
        private void fee_ksdate_ValueChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            fee_ksdate.Format = DateTimePickerFormat.Custom;
            fee_ksdate.CustomFormat = "yyyy-MM-dd";
        }

        private void fee_jsdate_ValueChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            fee_jsdate.Format = DateTimePickerFormat.Custom;
            fee_jsdate.CustomFormat = "yyyy-MM-dd";
        }
        //清空收费日期栏
        private void BN_clr_fee_ksdate_Click(object sender, EventArgs e)
        {
            is_init = true;
            setdate_value(fee_ksdate, "");
            is_init = false;
        }

        private void BN_clr_fee_jsdate_Click(object sender, EventArgs e)
        {
            is_init = true;
            setdate_value(fee_jsdate, "");
            is_init = false;
        }

        /// <summary>
        /// Enables the formula box only for formula billing. Leaving that style empties the box, so
        /// the check in BN_OK_Click holds after any change of style by the user.
        /// </summary>
        private void feestyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (feestyle.Text=="公式计费")
            {
                fee_calgs.Enabled = true;
            }
            else
            {
                fee_calgs.Text = "";
                fee_calgs.Enabled = false;
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the Form dispose its
        /// own controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.FEE_AREA = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.fee_sfzq = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.feermmx_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_clr_fee_jsdate = new DevComponents.DotNetBar.ButtonX();
            this.BN_clr_fee_ksdate = new DevComponents.DotNetBar.ButtonX();
            this.fstatus = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.wfs_stepstatus = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.fee_jsdate = new System.Windows.Forms.DateTimePicker();
            this.fee_ksdate = new System.Windows.Forms.DateTimePicker();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.fee_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.fee_zqdw = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.fee_zq = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.fee_sffs = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.t_printindex = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.fee_price = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.ml_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.feestyle = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.feetype = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.fee_calgs = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.fee_znjbl = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.fee_dotsize = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.groupPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Cancel.Location = new System.Drawing.Point(404, 316);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 97;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(320, 316);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 96;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // groupPanel2
            // 
            this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.fee_znjbl);
            this.groupPanel2.Controls.Add(this.labelX19);
            this.groupPanel2.Controls.Add(this.fee_dotsize);
            this.groupPanel2.Controls.Add(this.labelX20);
            this.groupPanel2.Controls.Add(this.labelX18);
            this.groupPanel2.Controls.Add(this.FEE_AREA);
            this.groupPanel2.Controls.Add(this.labelX17);
            this.groupPanel2.Controls.Add(this.fee_sfzq);
            this.groupPanel2.Controls.Add(this.labelX16);
            this.groupPanel2.Controls.Add(this.feermmx_note);
            this.groupPanel2.Controls.Add(this.BN_clr_fee_jsdate);
            this.groupPanel2.Controls.Add(this.BN_clr_fee_ksdate);
            this.groupPanel2.Controls.Add(this.fstatus);
            this.groupPanel2.Controls.Add(this.labelX15);
            this.groupPanel2.Controls.Add(this.wfs_stepstatus);
            this.groupPanel2.Controls.Add(this.labelX14);
            this.groupPanel2.Controls.Add(this.fee_jsdate);
            this.groupPanel2.Controls.Add(this.fee_ksdate);
            this.groupPanel2.Controls.Add(this.labelX9);
            this.groupPanel2.Controls.Add(this.labelX13);
            this.groupPanel2.Controls.Add(this.labelX22);
            this.groupPanel2.Controls.Add(this.city_id);
            this.groupPanel2.Controls.Add(this.user_id);
            this.groupPanel2.Controls.Add(this.labelX2);
            this.groupPanel2.Controls.Add(this.fee_name);
            this.groupPanel2.Controls.Add(this.labelX6);
            this.groupPanel2.Controls.Add(this.fee_zqdw);
            this.groupPanel2.Controls.Add(this.labelX8);
            this.groupPanel2.Controls.Add(this.fee_zq);
            this.groupPanel2.Controls.Add(this.labelX7);
            this.groupPanel2.Controls.Add(this.fee_sffs);
            this.groupPanel2.Controls.Add(this.labelX11);
            this.groupPanel2.Controls.Add(this.labelX3);
            this.groupPanel2.Controls.Add(this.t_printindex);
            this.groupPanel2.Controls.Add(this.fee_price);
            this.groupPanel2.Controls.Add(this.labelX1);
            this.groupPanel2.Controls.Add(this.ml_id);
            this.groupPanel2.Controls.Add(this.labelX12);
            this.groupPanel2.Controls.Add(this.labelX5);
            this.groupPanel2.Controls.Add(this.feestyle);
            this.groupPanel2.Controls.Add(this.feetype);
            this.groupPanel2.Controls.Add(this.labelX4);
            this.groupPanel2.Controls.Add(this.fee_calgs);
            this.groupPanel2.Controls.Add(this.labelX10);
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(6, 5);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(475, 305);
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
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
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.TabIndex = 95;
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(18, 275);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(60, 20);
            this.labelX18.TabIndex = 141;
            this.labelX18.Text = "计费面积:";
            // 
            // FEE_AREA
            // 
            this.FEE_AREA.Border.Class = "TextBoxBorder";
            this.FEE_AREA.Location = new System.Drawing.Point(107, 275);
            this.FEE_AREA.MaxLength = 50;
            this.FEE_AREA.Name = "FEE_AREA";
            this.FEE_AREA.Size = new System.Drawing.Size(118, 21);
            this.FEE_AREA.TabIndex = 142;
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(237, 119);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(70, 20);
            this.labelX17.TabIndex = 139;
            this.labelX17.Text = "收费周期数";
            // 
            // fee_sfzq
            // 
            this.fee_sfzq.Border.Class = "TextBoxBorder";
            this.fee_sfzq.Location = new System.Drawing.Point(313, 117);
            this.fee_sfzq.MaxLength = 50;
            this.fee_sfzq.Name = "fee_sfzq";
            this.fee_sfzq.Size = new System.Drawing.Size(132, 21);
            this.fee_sfzq.TabIndex = 140;
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(237, 276);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(60, 20);
            this.labelX16.TabIndex = 137;
            this.labelX16.Text = "备注:";
            // 
            // feermmx_note
            // 
            this.feermmx_note.Border.Class = "TextBoxBorder";
            this.feermmx_note.Location = new System.Drawing.Point(313, 275);
            this.feermmx_note.MaxLength = 50;
            this.feermmx_note.Name = "feermmx_note";
            this.feermmx_note.Size = new System.Drawing.Size(132, 21);
            this.feermmx_note.TabIndex = 138;
            // 
            // BN_clr_fee_jsdate
            // 
            this.BN_clr_fee_jsdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_clr_fee_jsdate.Location = new System.Drawing.Point(425, 196);
            this.BN_clr_fee_jsdate.Name = "BN_clr_fee_jsdate";
            this.BN_clr_fee_jsdate.Size = new System.Drawing.Size(20, 22);
            this.BN_clr_fee_jsdate.TabIndex = 136;
            this.BN_clr_fee_jsdate.Text = "清";
            this.BN_clr_fee_jsdate.Click += new System.EventHandler(this.BN_clr_fee_jsdate_Click);
            // 
            // BN_clr_fee_ksdate
            // 
            this.BN_clr_fee_ksdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_clr_fee_ksdate.Location = new System.Drawing.Point(205, 196);
            this.BN_clr_fee_ksdate.Name = "BN_clr_fee_ksdate";
            this.BN_clr_fee_ksdate.Size = new System.Drawing.Size(20, 22);
            this.BN_clr_fee_ksdate.TabIndex = 135;
            this.BN_clr_fee_ksdate.Text = "清";
            this.BN_clr_fee_ksdate.Click += new System.EventHandler(this.BN_clr_fee_ksdate_Click);
            // 
            // fstatus
            // 
            this.fstatus.DisplayMember = "Text";
            this.fstatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fstatus.FormattingEnabled = true;
            this.fstatus.Location = new System.Drawing.Point(313, 142);
            this.fstatus.Name = "fstatus";
            this.fstatus.Size = new System.Drawing.Size(132, 22);
            this.fstatus.TabIndex = 115;
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.Location = new System.Drawing.Point(236, 143);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(60, 20);
            this.labelX15.TabIndex = 114;
            this.labelX15.Text = "是否收费:";
            // 
            // wfs_stepstatus
            // 
            this.wfs_stepstatus.DisplayMember = "Text";
            this.wfs_stepstatus.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.wfs_stepstatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wfs_stepstatus.Enabled = false;
            this.wfs_stepstatus.FormattingEnabled = true;
            this.wfs_stepstatus.Location = new System.Drawing.Point(313, 90);
            this.wfs_stepstatus.Name = "wfs_stepstatus";
            this.wfs_stepstatus.Size = new System.Drawing.Size(132, 22);
            this.wfs_stepstatus.TabIndex = 113;
            // 
            // labelX14
            // 
            this.labelX14.BackColor = System.Drawing.Color.Transparent;
            this.labelX14.Location = new System.Drawing.Point(236, 91);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(60, 20);
            this.labelX14.TabIndex = 112;
            this.labelX14.Text = "阶梯计费:";
            // 
            // fee_jsdate
            // 
            this.fee_jsdate.CustomFormat = "yyyy-MM-dd";
            this.fee_jsdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fee_jsdate.Location = new System.Drawing.Point(325, 197);
            this.fee_jsdate.Name = "fee_jsdate";
            this.fee_jsdate.Size = new System.Drawing.Size(94, 21);
            this.fee_jsdate.TabIndex = 111;
            this.fee_jsdate.ValueChanged += new System.EventHandler(this.fee_jsdate_ValueChanged);
            // 
            // fee_ksdate
            // 
            this.fee_ksdate.CustomFormat = "yyyy-MM-dd";
            this.fee_ksdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fee_ksdate.Location = new System.Drawing.Point(107, 197);
            this.fee_ksdate.Name = "fee_ksdate";
            this.fee_ksdate.Size = new System.Drawing.Size(93, 21);
            this.fee_ksdate.TabIndex = 110;
            this.fee_ksdate.ValueChanged += new System.EventHandler(this.fee_ksdate_ValueChanged);
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(236, 198);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(85, 21);
            this.labelX9.TabIndex = 109;
            this.labelX9.Text = "收费结束日期:";
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(18, 198);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(85, 21);
            this.labelX13.TabIndex = 108;
            this.labelX13.Text = "收费起始日期:";
            // 
            // labelX22
            // 
            this.labelX22.BackColor = System.Drawing.Color.Transparent;
            this.labelX22.Location = new System.Drawing.Point(18, 6);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(60, 23);
            this.labelX22.TabIndex = 106;
            this.labelX22.Text = "所在小区:";
            // 
            // city_id
            // 
            this.city_id.DisplayMember = "Text";
            this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.city_id.Enabled = false;
            this.city_id.FormattingEnabled = true;
            this.city_id.Location = new System.Drawing.Point(107, 6);
            this.city_id.Name = "city_id";
            this.city_id.Size = new System.Drawing.Size(118, 22);
            this.city_id.TabIndex = 107;
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Enabled = false;
            this.user_id.Location = new System.Drawing.Point(313, 7);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(132, 21);
            this.user_id.TabIndex = 105;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(18, 119);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(60, 20);
            this.labelX2.TabIndex = 84;
            this.labelX2.Text = "项目名称:";
            // 
            // fee_name
            // 
            this.fee_name.Border.Class = "TextBoxBorder";
            this.fee_name.Location = new System.Drawing.Point(107, 117);
            this.fee_name.MaxLength = 50;
            this.fee_name.Name = "fee_name";
            this.fee_name.Size = new System.Drawing.Size(118, 21);
            this.fee_name.TabIndex = 85;
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(236, 6);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(60, 23);
            this.labelX6.TabIndex = 104;
            this.labelX6.Text = "房间编号:";
            // 
            // fee_zqdw
            // 
            this.fee_zqdw.DisplayMember = "Text";
            this.fee_zqdw.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_zqdw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_zqdw.Enabled = false;
            this.fee_zqdw.FormattingEnabled = true;
            this.fee_zqdw.Location = new System.Drawing.Point(107, 90);
            this.fee_zqdw.Name = "fee_zqdw";
            this.fee_zqdw.Size = new System.Drawing.Size(118, 22);
            this.fee_zqdw.TabIndex = 103;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(18, 90);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(60, 20);
            this.labelX8.TabIndex = 102;
            this.labelX8.Text = "计费单位:";
            // 
            // fee_zq
            // 
            this.fee_zq.DisplayMember = "Text";
            this.fee_zq.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_zq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_zq.FormattingEnabled = true;
            this.fee_zq.Location = new System.Drawing.Point(107, 168);
            this.fee_zq.Name = "fee_zq";
            this.fee_zq.Size = new System.Drawing.Size(118, 22);
            this.fee_zq.TabIndex = 101;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(18, 172);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(73, 20);
            this.labelX7.TabIndex = 100;
            this.labelX7.Text = "计费周期数:";
            // 
            // fee_sffs
            // 
            this.fee_sffs.DisplayMember = "Text";
            this.fee_sffs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_sffs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_sffs.Enabled = false;
            this.fee_sffs.FormattingEnabled = true;
            this.fee_sffs.Location = new System.Drawing.Point(313, 34);
            this.fee_sffs.Name = "fee_sffs";
            this.fee_sffs.Size = new System.Drawing.Size(132, 22);
            this.fee_sffs.TabIndex = 99;
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(236, 36);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(60, 20);
            this.labelX11.TabIndex = 98;
            this.labelX11.Text = "收费方式:";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(18, 146);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(60, 20);
            this.labelX3.TabIndex = 94;
            this.labelX3.Text = "价格:";
            // 
            // t_printindex
            // 
            this.t_printindex.DisplayMember = "Text";
            this.t_printindex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_printindex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.t_printindex.FormattingEnabled = true;
            this.t_printindex.Location = new System.Drawing.Point(313, 168);
            this.t_printindex.Name = "t_printindex";
            this.t_printindex.Size = new System.Drawing.Size(132, 22);
            this.t_printindex.TabIndex = 97;
            // 
            // fee_price
            // 
            this.fee_price.Border.Class = "TextBoxBorder";
            this.fee_price.Location = new System.Drawing.Point(107, 143);
            this.fee_price.MaxLength = 50;
            this.fee_price.Name = "fee_price";
            this.fee_price.Size = new System.Drawing.Size(118, 21);
            this.fee_price.TabIndex = 95;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(236, 171);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(60, 20);
            this.labelX1.TabIndex = 96;
            this.labelX1.Text = "打印次序:";
            // 
            // ml_id
            // 
            this.ml_id.DisplayMember = "Text";
            this.ml_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ml_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ml_id.Enabled = false;
            this.ml_id.FormattingEnabled = true;
            this.ml_id.Location = new System.Drawing.Point(313, 62);
            this.ml_id.Name = "ml_id";
            this.ml_id.Size = new System.Drawing.Size(132, 22);
            this.ml_id.TabIndex = 93;
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(236, 63);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(60, 20);
            this.labelX12.TabIndex = 92;
            this.labelX12.Text = "表计类型:";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(18, 63);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(60, 20);
            this.labelX5.TabIndex = 90;
            this.labelX5.Text = "计费方式:";
            // 
            // feestyle
            // 
            this.feestyle.DisplayMember = "Text";
            this.feestyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.feestyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.feestyle.Enabled = false;
            this.feestyle.FormattingEnabled = true;
            this.feestyle.Location = new System.Drawing.Point(107, 62);
            this.feestyle.Name = "feestyle";
            this.feestyle.Size = new System.Drawing.Size(118, 22);
            this.feestyle.TabIndex = 91;
            this.feestyle.SelectedIndexChanged += new System.EventHandler(this.feestyle_SelectedIndexChanged);
            // 
            // feetype
            // 
            this.feetype.DisplayMember = "Text";
            this.feetype.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.feetype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.feetype.Enabled = false;
            this.feetype.FormattingEnabled = true;
            this.feetype.Location = new System.Drawing.Point(107, 34);
            this.feetype.Name = "feetype";
            this.feetype.Size = new System.Drawing.Size(118, 22);
            this.feetype.TabIndex = 89;
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(18, 36);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 20);
            this.labelX4.TabIndex = 88;
            this.labelX4.Text = "计费类型:";
            // 
            // fee_calgs
            // 
            this.fee_calgs.Border.Class = "TextBoxBorder";
            this.fee_calgs.Location = new System.Drawing.Point(107, 223);
            this.fee_calgs.MaxLength = 500;
            this.fee_calgs.Name = "fee_calgs";
            this.fee_calgs.Size = new System.Drawing.Size(338, 21);
            this.fee_calgs.TabIndex = 87;
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(18, 224);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(60, 20);
            this.labelX10.TabIndex = 86;
            this.labelX10.Text = "计算公式:";
            // 
            // fee_znjbl
            // 
            this.fee_znjbl.Border.Class = "TextBoxBorder";
            this.fee_znjbl.Location = new System.Drawing.Point(313, 250);
            this.fee_znjbl.MaxLength = 50;
            this.fee_znjbl.Name = "fee_znjbl";
            this.fee_znjbl.Size = new System.Drawing.Size(131, 21);
            this.fee_znjbl.TabIndex = 144;
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.Location = new System.Drawing.Point(236, 249);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(55, 20);
            this.labelX19.TabIndex = 143;
            this.labelX19.Text = "滞纳金率";
            // 
            // fee_dotsize
            // 
            this.fee_dotsize.DisplayMember = "Text";
            this.fee_dotsize.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.fee_dotsize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fee_dotsize.FormattingEnabled = true;
            this.fee_dotsize.Location = new System.Drawing.Point(107, 249);
            this.fee_dotsize.Name = "fee_dotsize";
            this.fee_dotsize.Size = new System.Drawing.Size(116, 22);
            this.fee_dotsize.TabIndex = 146;
            // 
            // labelX20
            // 
            this.labelX20.BackColor = System.Drawing.Color.Transparent;
            this.labelX20.Location = new System.Drawing.Point(18, 249);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(55, 20);
            this.labelX20.TabIndex = 145;
            this.labelX20.Text = "计费精度";
            // 
            // frmfeermmx_xg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 343);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmfeermmx_xg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "房间收费项目-修改";
            this.Load += new System.EventHandler(this.frmfeermmx_xg_Load);
            this.groupPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.LabelX labelX22;
        /// <summary>
        /// The data controls are public so code outside the form can fill them before the dialog is
        /// shown and read them after it closes with OK. Several of them, such as city_id, feestyle
        /// and fee_sffs, are disabled in InitializeComponent and so cannot be changed by the user.
        /// </summary>
        public DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
        public DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_name;
        private DevComponents.DotNetBar.LabelX labelX6;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fee_zqdw;
        private DevComponents.DotNetBar.LabelX labelX8;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fee_zq;
        private DevComponents.DotNetBar.LabelX labelX7;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fee_sffs;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX3;
        public DevComponents.DotNetBar.Controls.ComboBoxEx t_printindex;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_price;
        private DevComponents.DotNetBar.LabelX labelX1;
        public DevComponents.DotNetBar.Controls.ComboBoxEx ml_id;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX5;
        public DevComponents.DotNetBar.Controls.ComboBoxEx feestyle;
        public DevComponents.DotNetBar.Controls.ComboBoxEx feetype;
        private DevComponents.DotNetBar.LabelX labelX4;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_calgs;
        private DevComponents.DotNetBar.LabelX labelX10;
        public System.Windows.Forms.DateTimePicker fee_jsdate;
        public System.Windows.Forms.DateTimePicker fee_ksdate;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX13;
        public DevComponents.DotNetBar.Controls.ComboBoxEx wfs_stepstatus;
        private DevComponents.DotNetBar.LabelX labelX14;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fstatus;
        private DevComponents.DotNetBar.LabelX labelX15;
        private DevComponents.DotNetBar.ButtonX BN_clr_fee_jsdate;
        private DevComponents.DotNetBar.ButtonX BN_clr_fee_ksdate;
        private DevComponents.DotNetBar.LabelX labelX16;
        public DevComponents.DotNetBar.Controls.TextBoxX feermmx_note;
        private DevComponents.DotNetBar.LabelX labelX17;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_sfzq;
        private DevComponents.DotNetBar.LabelX labelX18;
        public DevComponents.DotNetBar.Controls.TextBoxX FEE_AREA;
        public DevComponents.DotNetBar.Controls.TextBoxX fee_znjbl;
        private DevComponents.DotNetBar.LabelX labelX19;
        public DevComponents.DotNetBar.Controls.ComboBoxEx fee_dotsize;
        private DevComponents.DotNetBar.LabelX labelX20;

        #endregion

    }
}
