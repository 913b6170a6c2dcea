/*
 * Dialog for entering a room and its customer, laid out on three tabs for basic, extended and
 * family details. The constructor fills the combo lists from fixed values and from the database.
 * While it does so, the is_init flag makes the event handlers return early so that changes made by
 * code are ignored. Choosing a community in city_id reloads the building list for it. Date pickers
 * can be blanked with setdate_value and switch back to a visible date format once the user picks a
 * date. OK checks the required fields and, in add mode, that the room number is not already in
 * wg_userinit; any failed check keeps the dialog open.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing;

namespace BrasaTro
{
    public class frmUseradd : System.Windows.Forms.Form
    {
        /// <summary>
        /// While true, the city_id and date-picker handlers return at once, so values set by code
        /// do not trigger reloads or format changes.
        /// </summary>
        bool is_init = false;
        /// <summary>
        /// Only when true does BN_OK_Click check wg_userinit for an existing room number.
        /// </summary>
        public bool isadd = true;
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.LabelX labelX42;
        private DevComponents.DotNetBar.LabelX labelX41;
        private DevComponents.DotNetBar.LabelX labelX40;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX39;
        private DevComponents.DotNetBar.LabelX labelX38;
        private DevComponents.DotNetBar.LabelX labelX37;
        private DevComponents.DotNetBar.LabelX labelX36;
        private DevComponents.DotNetBar.LabelX labelX25;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.LabelX labelX7;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.LabelX labelX34;
        private DevComponents.DotNetBar.LabelX labelX29;
        public DevComponents.DotNetBar.Controls.ComboBoxEx family_sex;
        private DevComponents.DotNetBar.LabelX labelX30;
        private DevComponents.DotNetBar.LabelX labelX31;
        private DevComponents.DotNetBar.LabelX labelX32;
        private DevComponents.DotNetBar.LabelX labelX33;
        private DevComponents.DotNetBar.TabItem tabItem6;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private DevComponents.DotNetBar.ButtonX BN_clr_fee_jsdate;
        private DevComponents.DotNetBar.ButtonX BN_clr_fee_ksdate;
        public DevComponents.DotNetBar.Controls.ComboBoxEx RM_SRVID;
        public DevComponents.DotNetBar.Controls.TextBoxX user_note;
        public System.Windows.Forms.DateTimePicker FEE_JSDATE;
        public System.Windows.Forms.DateTimePicker FEE_KSDATE;
        public DevComponents.DotNetBar.Controls.ComboBoxEx house_dyh;
        public DevComponents.DotNetBar.Controls.TextBoxX user_identifyid;
        public DevComponents.DotNetBar.Controls.TextBoxX user_listid;
        public DevComponents.DotNetBar.Controls.TextBoxX in_area;
        public DevComponents.DotNetBar.Controls.TextBoxX build_area;
        public DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
        public DevComponents.DotNetBar.Controls.ComboBoxEx house_usage;
        public DevComponents.DotNetBar.Controls.TextBoxX user_mobile;
        public DevComponents.DotNetBar.Controls.ComboBoxEx wglx_id;
        public DevComponents.DotNetBar.Controls.ComboBoxEx user_status;
        public DevComponents.DotNetBar.Controls.TextBoxX user_tel;
        public DevComponents.DotNetBar.Controls.TextBoxX user_address;
        public DevComponents.DotNetBar.Controls.ComboBoxEx user_floor;
        public DevComponents.DotNetBar.Controls.TextBoxX user_id;
        public DevComponents.DotNetBar.Controls.TextBoxX user_name;
        public DevComponents.DotNetBar.Controls.ComboBoxEx user_building;
        public DevComponents.DotNetBar.Controls.TextBoxX family_addr;
        public DevComponents.DotNetBar.Controls.TextBoxX family_tel;
        public DevComponents.DotNetBar.Controls.TextBoxX family_name;
        public DevComponents.DotNetBar.Controls.TextBoxX family_note;
        public DevComponents.DotNetBar.Controls.TextBoxX family_indentifyid;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        public DevComponents.DotNetBar.Controls.TextBoxX user_depart;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.LabelX labelX21;
        public DevComponents.DotNetBar.Controls.TextBoxX user_email;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.LabelX labelX16;
        public DevComponents.DotNetBar.Controls.TextBoxX user_bankid;
        public DevComponents.DotNetBar.Controls.TextBoxX user_qq;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.ButtonX BN_clr_fee_zxdate;
        public System.Windows.Forms.DateTimePicker fee_zxdate;
        private DevComponents.DotNetBar.LabelX labelX10;
        private DevComponents.DotNetBar.ButtonX BN_clr_fee_jfdate;
        public System.Windows.Forms.DateTimePicker fee_jfdate;
        private DevComponents.DotNetBar.LabelX labelX9;
        public DevComponents.DotNetBar.Controls.ComboBoxEx house_id;
        private DevComponents.DotNetBar.LabelX labelX11;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.LabelX labelX13;
        public DevComponents.DotNetBar.Controls.TextBoxX people_num;
        /// <summary>
        /// The constructor fills every list with is_init true. Any SelectedIndexChanged raised
        /// while filling, such as BulidbuildingTrees setting city_id to its first entry, is
        /// ignored, so the building list is rebuilt for the preselected community afterwards.
        /// </summary>
        public frmUseradd()
        {
            is_init = true;
            // Windows Form 设计器支持所必需的
            InitializeComponent();
            // This must be set before BulidbuildingTrees, because that query inserts this value
            // as-is into its IN (...) list.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            ListFloor();
            ListStatus();
            Listhouse_usage();
            BulidbuildingTrees();
            is_init = false;
            city_id_SelectedIndexChanged(city_id, EventArgs.Empty);
        }

        private void frmUseradd_Load(object sender, EventArgs e)
        {
            // Enter presses BN_OK, so it runs the same checks as a click. Escape presses
            // BN_Cancel, whose DialogResult is Cancel.
            this.AcceptButton  = this.BN_OK;
            this.CancelButton  = this.BN_Cancel;
        }
        /// <summary>
        /// An empty or all-blank svalue blanks the picker; any other value is parsed by
        /// Basicfs.getdatetime and shown as yyyy-MM-dd. is_init is raised because setting Value
        /// fires ValueChanged, and that handler would otherwise reset the format to yyyy-MM-dd,
        /// undoing the blank.
        /// </summary>
        public void setdate_value(DateTimePicker dtpc, string svalue)
        {
            is_init = true;
            if (svalue.Trim() == "")
            {
                dtpc.Format = DateTimePickerFormat.Custom;
                // A custom format of a single space makes the picker show nothing. FromOADate(0)
                // is 1899-12-30, which is the date the blanked picker still holds.
                dtpc.CustomFormat = " ";
                dtpc.Value = System.DateTime.FromOADate(0);
                dtpc.Text = string.Empty;
            }
            else
            {
                dtpc.Format = DateTimePickerFormat.Custom;
                dtpc.CustomFormat = "yyyy-MM-dd";
                dtpc.Value = Basicfs.getdatetime(svalue);
            }
            // This always leaves is_init false, whatever it was on entry.
            is_init = false;
        }
        /// <summary>
        /// After this runs, user_floor holds 90 entries: a blank, 80 entries built by Basicfs.fsLen
        /// for 1 to 80, then -1 to -9. The method also fills the fixed lists for family_sex,
        /// house_dyh and RM_SRVID.
        /// </summary>
        private void ListFloor()
        {
            user_floor.Items.Clear();
            user_floor.Items.Add("");
            for (int i = 1; i <= 80; i++)
            {
                user_floor.Items.Add(Basicfs.fsLen(2, "0", i.ToString()));
            }
            user_floor.Items.Add("-1");
            user_floor.Items.Add("-2");
            user_floor.Items.Add("-3");
            user_floor.Items.Add("-4");
            user_floor.Items.Add("-5");
            user_floor.Items.Add("-6");
            user_floor.Items.Add("-7");
            user_floor.Items.Add("-8");
            user_floor.Items.Add("-9");

            family_sex.Items.Clear();
            family_sex.Items.Add("男");
            family_sex.Items.Add("女");

            house_dyh.Items.Clear();
            house_dyh.Items.Add("");
            house_dyh.Items.Add("1单元");
            house_dyh.Items.Add("2单元");
            house_dyh.Items.Add("3单元");
            house_dyh.Items.Add("4单元");
            house_dyh.Items.Add("5单元");
            house_dyh.Items.Add("6单元");
            house_dyh.Items.Add("7单元");
            house_dyh.Items.Add("8单元");
            house_dyh.Items.Add("9单元");

            RM_SRVID.Items.Clear();
            RM_SRVID.Items.Add("");
            // BN_OK_Click requires a customer name for every entry except 无 and the blank, and the
            // blank itself fails the earlier check.
            RM_SRVID.Items.Add("无");
            RM_SRVID.Items.Add("业主");
            RM_SRVID.Items.Add("租户");
        }
        /// <summary>
        /// A blank first entry is added to each combo before AppStart.setsyslbcs receives it with
        /// the key for its list. The constructor calls this after ListStatus, so the Clear below
        /// discards house_usage as ListStatus filled it.
        /// </summary>
        private void Listhouse_usage()
        {
            house_usage.Items.Clear();
            house_usage.Items.Add("");
            AppStart.setsyslbcs("house_usage",ref house_usage);

            house_id.Items.Clear();
            house_id.Items.Add("");
            AppStart.setsyslbcs("house_type", ref house_id);

            wglx_id.Items.Clear();
            wglx_id.Items.Add("");
            AppStart.setsyslbcs("wglx_id", ref wglx_id);
            
        }
        /// <summary>
        /// house_usage is filled here too, but Listhouse_usage, which runs later, clears and
        /// refills it.
        /// </summary>
        private void ListStatus()
        {
            user_status.Items.Clear();
            user_status.Items.Add("");
            AppStart.setsyslbcs("user_status", ref user_status);

            house_usage.Items.Clear();
            house_usage.Items.Add("");
            AppStart.setsyslbcs("house_usage", ref house_usage);
        }
        /// <summary>
        /// This lists in city_id only the permitted communities that have at least one building, in
        /// city_id order. It also loads the buildings of all of them into user_building after a
        /// blank entry. The count Readdata returns is used as the number of rows to read from the
        /// first table.
        /// </summary>
        private void BulidbuildingTrees()
        {
            city_id.Items.Clear();
            user_building.Items.Clear();
            user_building.Items.Add("");
            DataSet ds1 = new DataSet();
            string mSql = "";
            mSql = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int iRow = AppStart.DataResp.Readdata(mSql, ref ds1);
            // When no community matches, city_id stays empty and user_building holds only the
            // blank entry.
            if (iRow < 1) return;
            for (int j = 0; j < iRow; j++)
            {
                string scity_id = ds1.Tables[0].Rows[j]["city_id"].ToString();
                DataSet ds2 = new DataSet();
                // The single quote is doubled to escape it in the SQL literal; for example, a'b is
                // sent as 'a''b'. A community with no buildings is skipped here, so it never
                // appears in city_id.
                if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + scity_id.Replace("'", "''") + "'", ref ds2) < 1) continue;
                city_id.Items.Add(ds1.Tables[0].Rows[j]["city_name"].ToString());
                for (int i = 0; i < ds2.Tables[0].Rows.Count; i++)
                {
                    user_building.Items.Add(ds2.Tables[0].Rows[i]["wb_name"].ToString());
                }
            }
            // This raises SelectedIndexChanged, but the handler ignores it because the constructor
            // still has is_init set.
            if (city_id.Items.Count > 0) city_id.SelectedIndex = 0;
        }
        /// <summary>
        /// This finds the community rows whose name equals the selected text and lists their
        /// buildings after a blank entry. If several communities share that name, the buildings of
        /// all of them are added.
        /// </summary>
        private void city_id_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            if (city_id.Text == "") return;
            DataSet ds1 = new DataSet();
            int iRow = AppStart.DataResp.Readdata("select * from wg_city where city_name='" + city_id.Text.Replace("'", "''") + "'", ref ds1);
            // user_building is cleared only after a match is found, so an unknown name leaves the
            // previous list in place.
            if (iRow < 1) return;
            user_building.Items.Clear();
            user_building.Items.Add("");
            for (int j = 0; j < iRow; j++)
            {
                string scity_id = ds1.Tables[0].Rows[j]["city_id"].ToString();
                DataSet ds2 = new DataSet();
                if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + scity_id.Replace("'", "''") + "'", ref ds2) < 1) continue;
                for (int i = 0; i < ds2.Tables[0].Rows.Count; i++)
                {
                    user_building.Items.Add(ds2.Tables[0].Rows[i]["wb_name"].ToString());
                }
            }

        }

        /// <summary>
        /// This blanks the start-date picker. setdate_value manages is_init itself and resets it to
        /// false before the last line here runs.
        /// </summary>
        private void BN_clr_fee_ksdate_Click(object sender, EventArgs e)
        {
            is_init = true;
            setdate_value(FEE_KSDATE, "");
            is_init = false;
            
        }

        private void BN_clr_fee_jsdate_Click(object sender, EventArgs e)
        {
            is_init = true;
            setdate_value(FEE_JSDATE, "");
            is_init = false;
        }

        /// <summary>
        /// Once the user picks a date, this restores the visible yyyy-MM-dd format on a picker that
        /// setdate_value had blanked.
        /// </summary>
        private void FEE_JSDATE_ValueChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            FEE_JSDATE.Format = DateTimePickerFormat.Custom;
            FEE_JSDATE.CustomFormat = "yyyy-MM-dd";
        }

        private void FEE_KSDATE_ValueChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            FEE_KSDATE.Format = DateTimePickerFormat.Custom;
            FEE_KSDATE.CustomFormat = "yyyy-MM-dd";
        }

        /// <summary>
        /// The checks run in this order: community, building, room number, duplicate room number
        /// (add mode only), building area, billing target, then customer name. The first failure
        /// focuses its field and shows a message. Nothing is written to the database here. When
        /// every check passes, the button's DialogResult of OK closes the dialog with the values
        /// left in the public controls.
        /// </summary>
        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (city_id.Text == "")
            {
                city_id.Focus();
                MessageBox.Show("请选择小区!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Setting None overrides BN_OK's DialogResult of OK, so the form stays open after
                // the message.
                this.DialogResult = DialogResult.None;
                return;
            }
            if (user_building.Text == "")
            {
                user_building.Focus();
                MessageBox.Show("请选择楼宇!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            if (user_id.Text == "")
            {
                user_id.Focus();
                MessageBox.Show("请填写房间编号!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }

            if (isadd == true)
            {
                DataSet ds = new DataSet();
                // Only a returned count of exactly 1 counts as a duplicate. In that case the room
                // number is cleared so the user must enter another.
                if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + user_id.Text.Replace("'", "''") + "'", ref ds) == 1)
                {
                    user_id.Text = "";
                    user_id.Focus();
                    MessageBox.Show("该房间编号已经存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.None;
                    return;
                }
            }


            if (build_area.Text == "")
            {
                build_area.Focus();
                MessageBox.Show("请填写建筑面积!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            if (RM_SRVID.Text == "")
            {
                RM_SRVID.Focus();
                MessageBox.Show("请选择收费对象!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
                return;
            }
            // RM_SRVID is a drop-down list, so at this point its text is one of 无, 业主 or 租户.
            if (RM_SRVID.Text != "")
            {

                if (RM_SRVID.Text != "无")
                {
                    if (user_name.Text == "")
                    {
                        user_name.Focus();
                        MessageBox.Show("请填写客户名称!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.DialogResult = DialogResult.None;
                        return;
                    }

                    
                }
            }

        }

        /// <summary>
        /// This blanks fee_jfdate the same way BN_clr_fee_ksdate_Click blanks the start date.
        /// </summary>
        private void BN_clr_fee_jfdate_Click(object sender, EventArgs e)
        {
            is_init = true;
            setdate_value(fee_jfdate, "");
            is_init = false;
        }

        private void BN_clr_fee_zxdate_Click(object sender, EventArgs e)
        {
            is_init = true;
            setdate_value(fee_zxdate, "");
            is_init = false;
        }

        /// <summary>
        /// Picking a date here shows fee_jfdate in yyyy-MM-dd again after a clear.
        /// </summary>
        private void fee_jfdate_ValueChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            fee_jfdate.Format = DateTimePickerFormat.Custom;
            fee_jfdate.CustomFormat = "yyyy-MM-dd";
        }

        private void fee_zxdate_ValueChanged(object sender, EventArgs e)
        {
            if (is_init) return;
            fee_zxdate.Format = DateTimePickerFormat.Custom;
            fee_zxdate.CustomFormat = "yyyy-MM-dd";
        }




        /// <summary>
        /// This disposes the components container, which holds the three TabItem objects created
        /// with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
      
        /// <summary>
        /// This builds the three tab panels and the OK and Cancel buttons. The red asterisk labels
        /// mark the fields that BN_OK_Click requires. city_id, user_building, RM_SRVID, wglx_id and
        /// family_sex are drop-down lists, so only their listed entries can be chosen. The other
        /// combos also accept typed text.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.house_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.BN_clr_fee_zxdate = new DevComponents.DotNetBar.ButtonX();
            this.fee_zxdate = new System.Windows.Forms.DateTimePicker();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.BN_clr_fee_jfdate = new DevComponents.DotNetBar.ButtonX();
            this.fee_jfdate = new System.Windows.Forms.DateTimePicker();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.BN_clr_fee_jsdate = new DevComponents.DotNetBar.ButtonX();
            this.BN_clr_fee_ksdate = new DevComponents.DotNetBar.ButtonX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.user_status = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.house_usage = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.RM_SRVID = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.user_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.user_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.FEE_JSDATE = new System.Windows.Forms.DateTimePicker();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.user_tel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX42 = new DevComponents.DotNetBar.LabelX();
            this.user_mobile = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.FEE_KSDATE = new System.Windows.Forms.DateTimePicker();
            this.user_identifyid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX41 = new DevComponents.DotNetBar.LabelX();
            this.labelX40 = new DevComponents.DotNetBar.LabelX();
            this.house_dyh = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX39 = new DevComponents.DotNetBar.LabelX();
            this.user_listid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX38 = new DevComponents.DotNetBar.LabelX();
            this.in_area = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX37 = new DevComponents.DotNetBar.LabelX();
            this.build_area = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX36 = new DevComponents.DotNetBar.LabelX();
            this.city_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.wglx_id = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.user_address = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.user_floor = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.user_building = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tabItem4 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.people_num = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.user_depart = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX22 = new DevComponents.DotNetBar.LabelX();
            this.labelX21 = new DevComponents.DotNetBar.LabelX();
            this.user_email = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.user_bankid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.user_qq = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.labelX34 = new DevComponents.DotNetBar.LabelX();
            this.family_addr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX29 = new DevComponents.DotNetBar.LabelX();
            this.family_sex = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX30 = new DevComponents.DotNetBar.LabelX();
            this.family_tel = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX31 = new DevComponents.DotNetBar.LabelX();
            this.family_name = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.family_note = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX32 = new DevComponents.DotNetBar.LabelX();
            this.family_indentifyid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX33 = new DevComponents.DotNetBar.LabelX();
            this.tabItem6 = new DevComponents.DotNetBar.TabItem(this.components);
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.tabControlPanel2.SuspendLayout();
            this.tabControlPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Controls.Add(this.tabControlPanel2);
            this.tabControl1.Controls.Add(this.tabControlPanel3);
            this.tabControl1.Location = new System.Drawing.Point(5, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(513, 358);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Dock;
            this.tabControl1.TabIndex = 41;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem4);
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Tabs.Add(this.tabItem6);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.label7);
            this.tabControlPanel1.Controls.Add(this.label6);
            this.tabControlPanel1.Controls.Add(this.label5);
            this.tabControlPanel1.Controls.Add(this.label4);
            this.tabControlPanel1.Controls.Add(this.label3);
            this.tabControlPanel1.Controls.Add(this.label1);
            this.tabControlPanel1.Controls.Add(this.label2);
            this.tabControlPanel1.Controls.Add(this.house_id);
            this.tabControlPanel1.Controls.Add(this.labelX11);
            this.tabControlPanel1.Controls.Add(this.BN_clr_fee_zxdate);
            this.tabControlPanel1.Controls.Add(this.fee_zxdate);
            this.tabControlPanel1.Controls.Add(this.labelX10);
            this.tabControlPanel1.Controls.Add(this.BN_clr_fee_jfdate);
            this.tabControlPanel1.Controls.Add(this.fee_jfdate);
            this.tabControlPanel1.Controls.Add(this.labelX9);
            this.tabControlPanel1.Controls.Add(this.BN_clr_fee_jsdate);
            this.tabControlPanel1.Controls.Add(this.BN_clr_fee_ksdate);
            this.tabControlPanel1.Controls.Add(this.labelX19);
            this.tabControlPanel1.Controls.Add(this.user_status);
            this.tabControlPanel1.Controls.Add(this.house_usage);
            this.tabControlPanel1.Controls.Add(this.labelX8);
            this.tabControlPanel1.Controls.Add(this.labelX25);
            this.tabControlPanel1.Controls.Add(this.RM_SRVID);
            this.tabControlPanel1.Controls.Add(this.user_note);
            this.tabControlPanel1.Controls.Add(this.labelX2);
            this.tabControlPanel1.Controls.Add(this.user_name);
            this.tabControlPanel1.Controls.Add(this.FEE_JSDATE);
            this.tabControlPanel1.Controls.Add(this.labelX3);
            this.tabControlPanel1.Controls.Add(this.labelX5);
            this.tabControlPanel1.Controls.Add(this.user_tel);
            this.tabControlPanel1.Controls.Add(this.labelX42);
            this.tabControlPanel1.Controls.Add(this.user_mobile);
            this.tabControlPanel1.Controls.Add(this.labelX12);
            this.tabControlPanel1.Controls.Add(this.labelX17);
            this.tabControlPanel1.Controls.Add(this.FEE_KSDATE);
            this.tabControlPanel1.Controls.Add(this.user_identifyid);
            this.tabControlPanel1.Controls.Add(this.labelX41);
            this.tabControlPanel1.Controls.Add(this.labelX40);
            this.tabControlPanel1.Controls.Add(this.house_dyh);
            this.tabControlPanel1.Controls.Add(this.labelX39);
            this.tabControlPanel1.Controls.Add(this.user_listid);
            this.tabControlPanel1.Controls.Add(this.labelX38);
            this.tabControlPanel1.Controls.Add(this.in_area);
            this.tabControlPanel1.Controls.Add(this.labelX37);
            this.tabControlPanel1.Controls.Add(this.build_area);
            this.tabControlPanel1.Controls.Add(this.labelX36);
            this.tabControlPanel1.Controls.Add(this.city_id);
            this.tabControlPanel1.Controls.Add(this.wglx_id);
            this.tabControlPanel1.Controls.Add(this.labelX20);
            this.tabControlPanel1.Controls.Add(this.labelX1);
            this.tabControlPanel1.Controls.Add(this.labelX6);
            this.tabControlPanel1.Controls.Add(this.user_address);
            this.tabControlPanel1.Controls.Add(this.labelX7);
            this.tabControlPanel1.Controls.Add(this.labelX4);
            this.tabControlPanel1.Controls.Add(this.user_floor);
            this.tabControlPanel1.Controls.Add(this.user_id);
            this.tabControlPanel1.Controls.Add(this.user_building);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(513, 333);
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem4;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(313, 199);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 152;
            this.label7.Text = "*";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(79, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 151;
            this.label6.Text = "*";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(313, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 150;
            this.label5.Text = "*";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(313, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 149;
            this.label4.Text = "*";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(313, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 148;
            this.label3.Text = "*";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(79, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 147;
            this.label1.Text = "*";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(79, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 146;
            this.label2.Text = "*";
            // 
            // house_id
            // 
            this.house_id.DisplayMember = "Text";
            this.house_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_id.FormattingEnabled = true;
            this.house_id.Location = new System.Drawing.Point(329, 278);
            this.house_id.Name = "house_id";
            this.house_id.Size = new System.Drawing.Size(169, 22);
            this.house_id.TabIndex = 144;
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(241, 280);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(82, 20);
            this.labelX11.TabIndex = 145;
            this.labelX11.Text = "户型";
            // 
            // BN_clr_fee_zxdate
            // 
            this.BN_clr_fee_zxdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_clr_fee_zxdate.Location = new System.Drawing.Point(478, 224);
            this.BN_clr_fee_zxdate.Name = "BN_clr_fee_zxdate";
            this.BN_clr_fee_zxdate.Size = new System.Drawing.Size(20, 22);
            this.BN_clr_fee_zxdate.TabIndex = 143;
            this.BN_clr_fee_zxdate.Text = "清";
            this.BN_clr_fee_zxdate.Click += new System.EventHandler(this.BN_clr_fee_zxdate_Click);
            // 
            // fee_zxdate
            // 
            this.fee_zxdate.CustomFormat = "yyyy-MM-dd";
            this.fee_zxdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fee_zxdate.Location = new System.Drawing.Point(329, 224);
            this.fee_zxdate.Name = "fee_zxdate";
            this.fee_zxdate.Size = new System.Drawing.Size(143, 21);
            this.fee_zxdate.TabIndex = 142;
            this.fee_zxdate.ValueChanged += new System.EventHandler(this.fee_zxdate_ValueChanged);
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(241, 222);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(82, 20);
            this.labelX10.TabIndex = 141;
            this.labelX10.Text = "装修日期";
            // 
            // BN_clr_fee_jfdate
            // 
            this.BN_clr_fee_jfdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_clr_fee_jfdate.Location = new System.Drawing.Point(213, 221);
            this.BN_clr_fee_jfdate.Name = "BN_clr_fee_jfdate";
            this.BN_clr_fee_jfdate.Size = new System.Drawing.Size(20, 22);
            this.BN_clr_fee_jfdate.TabIndex = 140;
            this.BN_clr_fee_jfdate.Text = "清";
            this.BN_clr_fee_jfdate.Click += new System.EventHandler(this.BN_clr_fee_jfdate_Click);
            // 
            // fee_jfdate
            // 
            this.fee_jfdate.CustomFormat = "yyyy-MM-dd";
            this.fee_jfdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.fee_jfdate.Location = new System.Drawing.Point(96, 222);
            this.fee_jfdate.Name = "fee_jfdate";
            this.fee_jfdate.Size = new System.Drawing.Size(111, 21);
            this.fee_jfdate.TabIndex = 139;
            this.fee_jfdate.ValueChanged += new System.EventHandler(this.fee_jfdate_ValueChanged);
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(12, 224);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(80, 20);
            this.labelX9.TabIndex = 138;
            this.labelX9.Text = "交房日期";
            // 
            // BN_clr_fee_jsdate
            // 
            this.BN_clr_fee_jsdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_clr_fee_jsdate.Location = new System.Drawing.Point(478, 250);
            this.BN_clr_fee_jsdate.Name = "BN_clr_fee_jsdate";
            this.BN_clr_fee_jsdate.Size = new System.Drawing.Size(20, 22);
            this.BN_clr_fee_jsdate.TabIndex = 137;
            this.BN_clr_fee_jsdate.Text = "清";
            this.BN_clr_fee_jsdate.Click += new System.EventHandler(this.BN_clr_fee_jsdate_Click);
            // 
            // BN_clr_fee_ksdate
            // 
            this.BN_clr_fee_ksdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_clr_fee_ksdate.Location = new System.Drawing.Point(213, 250);
            this.BN_clr_fee_ksdate.Name = "BN_clr_fee_ksdate";
            this.BN_clr_fee_ksdate.Size = new System.Drawing.Size(20, 22);
            this.BN_clr_fee_ksdate.TabIndex = 136;
            this.BN_clr_fee_ksdate.Text = "清";
            this.BN_clr_fee_ksdate.Click += new System.EventHandler(this.BN_clr_fee_ksdate_Click);
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            this.labelX19.Location = new System.Drawing.Point(12, 168);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(62, 20);
            this.labelX19.TabIndex = 16;
            this.labelX19.Text = "房间状态";
            // 
            // user_status
            // 
            this.user_status.DisplayMember = "Text";
            this.user_status.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_status.FormattingEnabled = true;
            this.user_status.Location = new System.Drawing.Point(96, 166);
            this.user_status.Name = "user_status";
            this.user_status.Size = new System.Drawing.Size(137, 22);
            this.user_status.TabIndex = 12;
            // 
            // house_usage
            // 
            this.house_usage.DisplayMember = "Text";
            this.house_usage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_usage.FormattingEnabled = true;
            this.house_usage.Location = new System.Drawing.Point(329, 166);
            this.house_usage.Name = "house_usage";
            this.house_usage.Size = new System.Drawing.Size(169, 22);
            this.house_usage.TabIndex = 13;
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(241, 38);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(55, 20);
            this.labelX8.TabIndex = 38;
            this.labelX8.Text = "收费对象";
            // 
            // labelX25
            // 
            this.labelX25.BackColor = System.Drawing.Color.Transparent;
            this.labelX25.Location = new System.Drawing.Point(241, 168);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(82, 20);
            this.labelX25.TabIndex = 22;
            this.labelX25.Text = "房间类型";
            // 
            // RM_SRVID
            // 
            this.RM_SRVID.DisplayMember = "Text";
            this.RM_SRVID.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.RM_SRVID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RM_SRVID.FormattingEnabled = true;
            this.RM_SRVID.Location = new System.Drawing.Point(329, 36);
            this.RM_SRVID.Name = "RM_SRVID";
            this.RM_SRVID.Size = new System.Drawing.Size(169, 22);
            this.RM_SRVID.TabIndex = 3;
            // 
            // user_note
            // 
            this.user_note.Border.Class = "TextBoxBorder";
            this.user_note.Location = new System.Drawing.Point(96, 305);
            this.user_note.MaxLength = 100;
            this.user_note.Name = "user_note";
            this.user_note.Size = new System.Drawing.Size(402, 21);
            this.user_note.TabIndex = 25;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(12, 116);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(62, 20);
            this.labelX2.TabIndex = 2;
            this.labelX2.Text = "客户名称";
            // 
            // user_name
            // 
            this.user_name.Border.Class = "TextBoxBorder";
            this.user_name.Location = new System.Drawing.Point(96, 115);
            this.user_name.MaxLength = 50;
            this.user_name.Name = "user_name";
            this.user_name.Size = new System.Drawing.Size(137, 21);
            this.user_name.TabIndex = 8;
            // 
            // FEE_JSDATE
            // 
            this.FEE_JSDATE.CustomFormat = "yyyy-MM-dd";
            this.FEE_JSDATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FEE_JSDATE.Location = new System.Drawing.Point(329, 250);
            this.FEE_JSDATE.Name = "FEE_JSDATE";
            this.FEE_JSDATE.Size = new System.Drawing.Size(143, 21);
            this.FEE_JSDATE.TabIndex = 17;
            this.FEE_JSDATE.ValueChanged += new System.EventHandler(this.FEE_JSDATE_ValueChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(12, 141);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(62, 20);
            this.labelX3.TabIndex = 4;
            this.labelX3.Text = "联系电话";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(12, 305);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(62, 20);
            this.labelX5.TabIndex = 8;
            this.labelX5.Text = "备注";
            // 
            // user_tel
            // 
            this.user_tel.Border.Class = "TextBoxBorder";
            this.user_tel.Location = new System.Drawing.Point(96, 140);
            this.user_tel.MaxLength = 50;
            this.user_tel.Name = "user_tel";
            this.user_tel.Size = new System.Drawing.Size(137, 21);
            this.user_tel.TabIndex = 10;
            // 
            // labelX42
            // 
            this.labelX42.BackColor = System.Drawing.Color.Transparent;
            this.labelX42.Location = new System.Drawing.Point(12, 252);
            this.labelX42.Name = "labelX42";
            this.labelX42.Size = new System.Drawing.Size(80, 20);
            this.labelX42.TabIndex = 36;
            this.labelX42.Text = "入住起始日期";
            // 
            // user_mobile
            // 
            this.user_mobile.Border.Class = "TextBoxBorder";
            this.user_mobile.Location = new System.Drawing.Point(329, 115);
            this.user_mobile.MaxLength = 20;
            this.user_mobile.Name = "user_mobile";
            this.user_mobile.Size = new System.Drawing.Size(169, 21);
            this.user_mobile.TabIndex = 9;
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(241, 116);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(82, 20);
            this.labelX12.TabIndex = 20;
            this.labelX12.Text = "手机号码";
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(241, 141);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(82, 20);
            this.labelX17.TabIndex = 8;
            this.labelX17.Text = "身份证号";
            // 
            // FEE_KSDATE
            // 
            this.FEE_KSDATE.CustomFormat = "yyyy-MM-dd";
            this.FEE_KSDATE.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.FEE_KSDATE.Location = new System.Drawing.Point(96, 251);
            this.FEE_KSDATE.Name = "FEE_KSDATE";
            this.FEE_KSDATE.Size = new System.Drawing.Size(111, 21);
            this.FEE_KSDATE.TabIndex = 16;
            this.FEE_KSDATE.ValueChanged += new System.EventHandler(this.FEE_KSDATE_ValueChanged);
            // 
            // user_identifyid
            // 
            this.user_identifyid.Border.Class = "TextBoxBorder";
            this.user_identifyid.Location = new System.Drawing.Point(329, 140);
            this.user_identifyid.MaxLength = 50;
            this.user_identifyid.Name = "user_identifyid";
            this.user_identifyid.Size = new System.Drawing.Size(169, 21);
            this.user_identifyid.TabIndex = 11;
            // 
            // labelX41
            // 
            this.labelX41.BackColor = System.Drawing.Color.Transparent;
            this.labelX41.Location = new System.Drawing.Point(241, 252);
            this.labelX41.Name = "labelX41";
            this.labelX41.Size = new System.Drawing.Size(82, 20);
            this.labelX41.TabIndex = 34;
            this.labelX41.Text = "合同结束日期";
            // 
            // labelX40
            // 
            this.labelX40.BackColor = System.Drawing.Color.Transparent;
            this.labelX40.Location = new System.Drawing.Point(12, 280);
            this.labelX40.Name = "labelX40";
            this.labelX40.Size = new System.Drawing.Size(82, 20);
            this.labelX40.TabIndex = 32;
            this.labelX40.Text = "单元号";
            // 
            // house_dyh
            // 
            this.house_dyh.DisplayMember = "Text";
            this.house_dyh.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.house_dyh.FormattingEnabled = true;
            this.house_dyh.Location = new System.Drawing.Point(96, 278);
            this.house_dyh.Name = "house_dyh";
            this.house_dyh.Size = new System.Drawing.Size(137, 22);
            this.house_dyh.TabIndex = 24;
            // 
            // labelX39
            // 
            this.labelX39.BackColor = System.Drawing.Color.Transparent;
            this.labelX39.Location = new System.Drawing.Point(241, 90);
            this.labelX39.Name = "labelX39";
            this.labelX39.Size = new System.Drawing.Size(68, 20);
            this.labelX39.TabIndex = 30;
            this.labelX39.Text = "房间顺序号";
            // 
            // user_listid
            // 
            this.user_listid.Border.Class = "TextBoxBorder";
            this.user_listid.Location = new System.Drawing.Point(329, 88);
            this.user_listid.MaxLength = 20;
            this.user_listid.Name = "user_listid";
            this.user_listid.Size = new System.Drawing.Size(169, 22);
            this.user_listid.TabIndex = 7;
            // 
            // labelX38
            // 
            this.labelX38.BackColor = System.Drawing.Color.Transparent;
            this.labelX38.Location = new System.Drawing.Point(241, 64);
            this.labelX38.Name = "labelX38";
            this.labelX38.Size = new System.Drawing.Size(82, 20);
            this.labelX38.TabIndex = 28;
            this.labelX38.Text = "套内面积";
            // 
            // in_area
            // 
            this.in_area.Border.Class = "TextBoxBorder";
            this.in_area.Location = new System.Drawing.Point(329, 62);
            this.in_area.MaxLength = 20;
            this.in_area.Name = "in_area";
            this.in_area.Size = new System.Drawing.Size(169, 22);
            this.in_area.TabIndex = 5;
            // 
            // labelX37
            // 
            this.labelX37.BackColor = System.Drawing.Color.Transparent;
            this.labelX37.Location = new System.Drawing.Point(12, 64);
            this.labelX37.Name = "labelX37";
            this.labelX37.Size = new System.Drawing.Size(61, 20);
            this.labelX37.TabIndex = 26;
            this.labelX37.Text = "建筑面积";
            // 
            // build_area
            // 
            this.build_area.Border.Class = "TextBoxBorder";
            this.build_area.Location = new System.Drawing.Point(96, 62);
            this.build_area.MaxLength = 20;
            this.build_area.Name = "build_area";
            this.build_area.Size = new System.Drawing.Size(137, 22);
            this.build_area.TabIndex = 4;
            // 
            // labelX36
            // 
            this.labelX36.BackColor = System.Drawing.Color.Transparent;
            this.labelX36.Location = new System.Drawing.Point(12, 11);
            this.labelX36.Name = "labelX36";
            this.labelX36.Size = new System.Drawing.Size(62, 20);
            this.labelX36.TabIndex = 24;
            this.labelX36.Text = "小区";
            // 
            // city_id
            // 
            this.city_id.DisplayMember = "Text";
            this.city_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.city_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.city_id.FormattingEnabled = true;
            this.city_id.Location = new System.Drawing.Point(96, 9);
            this.city_id.Name = "city_id";
            this.city_id.Size = new System.Drawing.Size(137, 22);
            this.city_id.TabIndex = 0;
            this.city_id.SelectedIndexChanged += new System.EventHandler(this.city_id_SelectedIndexChanged);
            // 
            // wglx_id
            // 
            this.wglx_id.DisplayMember = "Text";
            this.wglx_id.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.wglx_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wglx_id.FormattingEnabled = true;
            this.wglx_id.Location = new System.Drawing.Point(96, 194);
            this.wglx_id.Name = "wglx_id";
            this.wglx_id.Size = new System.Drawing.Size(137, 22);
            this.wglx_id.TabIndex = 14;
            // 
            // labelX20
            // 
            this.labelX20.BackColor = System.Drawing.Color.Transparent;
            this.labelX20.Location = new System.Drawing.Point(12, 196);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(70, 20);
            this.labelX20.TabIndex = 18;
            this.labelX20.Text = "客户类型";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(12, 38);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(61, 20);
            this.labelX1.TabIndex = 0;
            this.labelX1.Text = "房间编号";
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.Location = new System.Drawing.Point(241, 11);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(55, 20);
            this.labelX6.TabIndex = 10;
            this.labelX6.Text = "楼宇";
            // 
            // user_address
            // 
            this.user_address.Border.Class = "TextBoxBorder";
            this.user_address.Location = new System.Drawing.Point(96, 89);
            this.user_address.MaxLength = 50;
            this.user_address.Name = "user_address";
            this.user_address.Size = new System.Drawing.Size(137, 21);
            this.user_address.TabIndex = 6;
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(241, 196);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(68, 20);
            this.labelX7.TabIndex = 11;
            this.labelX7.Text = "楼层";
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(12, 90);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(82, 20);
            this.labelX4.TabIndex = 6;
            this.labelX4.Text = "地址";
            // 
            // user_floor
            // 
            this.user_floor.DisplayMember = "Text";
            this.user_floor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_floor.FormattingEnabled = true;
            this.user_floor.Location = new System.Drawing.Point(329, 194);
            this.user_floor.Name = "user_floor";
            this.user_floor.Size = new System.Drawing.Size(169, 22);
            this.user_floor.TabIndex = 15;
            // 
            // user_id
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(96, 37);
            this.user_id.MaxLength = 20;
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(137, 21);
            this.user_id.TabIndex = 2;
            // 
            // user_building
            // 
            this.user_building.DisplayMember = "Text";
            this.user_building.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.user_building.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.user_building.FormattingEnabled = true;
            this.user_building.Location = new System.Drawing.Point(329, 9);
            this.user_building.Name = "user_building";
            this.user_building.Size = new System.Drawing.Size(169, 22);
            this.user_building.TabIndex = 1;
            // 
            // tabItem4
            // 
            this.tabItem4.AttachedControl = this.tabControlPanel1;
            this.tabItem4.Name = "tabItem4";
            this.tabItem4.Text = "基本信息";
            // 
            // tabControlPanel2
            // 
            this.tabControlPanel2.Controls.Add(this.labelX13);
            this.tabControlPanel2.Controls.Add(this.people_num);
            this.tabControlPanel2.Controls.Add(this.user_depart);
            this.tabControlPanel2.Controls.Add(this.labelX22);
            this.tabControlPanel2.Controls.Add(this.labelX21);
            this.tabControlPanel2.Controls.Add(this.user_email);
            this.tabControlPanel2.Controls.Add(this.labelX18);
            this.tabControlPanel2.Controls.Add(this.labelX16);
            this.tabControlPanel2.Controls.Add(this.user_bankid);
            this.tabControlPanel2.Controls.Add(this.user_qq);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel2.Name = "tabControlPanel2";
            this.tabControlPanel2.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel2.Size = new System.Drawing.Size(513, 333);
            this.tabControlPanel2.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel2.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel2.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel2.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel2.Style.GradientAngle = 90;
            this.tabControlPanel2.TabIndex = 4;
            this.tabControlPanel2.TabItem = this.tabItem1;
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(15, 69);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(62, 20);
            this.labelX13.TabIndex = 77;
            this.labelX13.Text = "人口数";
            // 
            // people_num
            // 
            this.people_num.Border.Class = "TextBoxBorder";
            this.people_num.Location = new System.Drawing.Point(99, 68);
            this.people_num.MaxLength = 20;
            this.people_num.Name = "people_num";
            this.people_num.Size = new System.Drawing.Size(137, 21);
            this.people_num.TabIndex = 78;
            // 
            // user_depart
            // 
            this.user_depart.Border.Class = "TextBoxBorder";
            this.user_depart.Location = new System.Drawing.Point(329, 43);
            this.user_depart.MaxLength = 50;
            this.user_depart.Name = "user_depart";
            this.user_depart.Size = new System.Drawing.Size(169, 21);
            this.user_depart.TabIndex = 75;
            // 
            // labelX22
            // 
            this.labelX22.BackColor = System.Drawing.Color.Transparent;
            this.labelX22.Location = new System.Drawing.Point(244, 44);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(77, 20);
            this.labelX22.TabIndex = 76;
            this.labelX22.Text = "工作单位";
            // 
            // labelX21
            // 
            this.labelX21.BackColor = System.Drawing.Color.Transparent;
            this.labelX21.Location = new System.Drawing.Point(15, 43);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(62, 20);
            this.labelX21.TabIndex = 71;
            this.labelX21.Text = "电子邮箱";
            // 
            // user_email
            // 
            this.user_email.Border.Class = "TextBoxBorder";
            this.user_email.Location = new System.Drawing.Point(99, 42);
            this.user_email.MaxLength = 20;
            this.user_email.Name = "user_email";
            this.user_email.Size = new System.Drawing.Size(137, 21);
            this.user_email.TabIndex = 74;
            // 
            // labelX18
            // 
            this.labelX18.BackColor = System.Drawing.Color.Transparent;
            this.labelX18.Location = new System.Drawing.Point(15, 18);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(62, 20);
            this.labelX18.TabIndex = 70;
            this.labelX18.Text = "银行账号";
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            this.labelX16.Location = new System.Drawing.Point(244, 18);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(77, 20);
            this.labelX16.TabIndex = 69;
            this.labelX16.Text = "QQ号码";
            // 
            // user_bankid
            // 
            this.user_bankid.Border.Class = "TextBoxBorder";
            this.user_bankid.Location = new System.Drawing.Point(99, 17);
            this.user_bankid.MaxLength = 50;
            this.user_bankid.Name = "user_bankid";
            this.user_bankid.Size = new System.Drawing.Size(137, 21);
            this.user_bankid.TabIndex = 72;
            // 
            // user_qq
            // 
            this.user_qq.Border.Class = "TextBoxBorder";
            this.user_qq.Location = new System.Drawing.Point(329, 17);
            this.user_qq.MaxLength = 20;
            this.user_qq.Name = "user_qq";
            this.user_qq.Size = new System.Drawing.Size(169, 21);
            this.user_qq.TabIndex = 73;
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel2;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "扩展信息";
            // 
            // tabControlPanel3
            // 
            this.tabControlPanel3.Controls.Add(this.labelX34);
            this.tabControlPanel3.Controls.Add(this.family_addr);
            this.tabControlPanel3.Controls.Add(this.labelX29);
            this.tabControlPanel3.Controls.Add(this.family_sex);
            this.tabControlPanel3.Controls.Add(this.labelX30);
            this.tabControlPanel3.Controls.Add(this.family_tel);
            this.tabControlPanel3.Controls.Add(this.labelX31);
            this.tabControlPanel3.Controls.Add(this.family_name);
            this.tabControlPanel3.Controls.Add(this.family_note);
            this.tabControlPanel3.Controls.Add(this.labelX32);
            this.tabControlPanel3.Controls.Add(this.family_indentifyid);
            this.tabControlPanel3.Controls.Add(this.labelX33);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel3.Name = "tabControlPanel3";
            this.tabControlPanel3.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel3.Size = new System.Drawing.Size(513, 333);
            this.tabControlPanel3.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel3.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel3.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel3.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel3.Style.GradientAngle = 90;
            this.tabControlPanel3.TabIndex = 3;
            this.tabControlPanel3.TabItem = this.tabItem6;
            // 
            // labelX34
            // 
            this.labelX34.BackColor = System.Drawing.Color.Transparent;
            this.labelX34.Location = new System.Drawing.Point(261, 74);
            this.labelX34.Name = "labelX34";
            this.labelX34.Size = new System.Drawing.Size(60, 23);
            this.labelX34.TabIndex = 79;
            this.labelX34.Text = "联系地址";
            // 
            // family_addr
            // 
            this.family_addr.Border.Class = "TextBoxBorder";
            this.family_addr.Location = new System.Drawing.Point(323, 74);
            this.family_addr.MaxLength = 50;
            this.family_addr.Name = "family_addr";
            this.family_addr.Size = new System.Drawing.Size(176, 23);
            this.family_addr.TabIndex = 80;
            // 
            // labelX29
            // 
            this.labelX29.BackColor = System.Drawing.Color.Transparent;
            this.labelX29.Location = new System.Drawing.Point(261, 15);
            this.labelX29.Name = "labelX29";
            this.labelX29.Size = new System.Drawing.Size(60, 20);
            this.labelX29.TabIndex = 78;
            this.labelX29.Text = "性别";
            // 
            // family_sex
            // 
            this.family_sex.DisplayMember = "Text";
            this.family_sex.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.family_sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.family_sex.FormattingEnabled = true;
            this.family_sex.Location = new System.Drawing.Point(323, 13);
            this.family_sex.Name = "family_sex";
            this.family_sex.Size = new System.Drawing.Size(176, 22);
            this.family_sex.TabIndex = 77;
            // 
            // labelX30
            // 
            this.labelX30.BackColor = System.Drawing.Color.Transparent;
            this.labelX30.Location = new System.Drawing.Point(15, 74);
            this.labelX30.Name = "labelX30";
            this.labelX30.Size = new System.Drawing.Size(60, 23);
            this.labelX30.TabIndex = 75;
            this.labelX30.Text = "联系电话";
            // 
            // family_tel
            // 
            this.family_tel.Border.Class = "TextBoxBorder";
            this.family_tel.Location = new System.Drawing.Point(90, 74);
            this.family_tel.MaxLength = 50;
            this.family_tel.Name = "family_tel";
            this.family_tel.Size = new System.Drawing.Size(164, 23);
            this.family_tel.TabIndex = 76;
            // 
            // labelX31
            // 
            this.labelX31.BackColor = System.Drawing.Color.Transparent;
            this.labelX31.Location = new System.Drawing.Point(15, 15);
            this.labelX31.Name = "labelX31";
            this.labelX31.Size = new System.Drawing.Size(60, 20);
            this.labelX31.TabIndex = 73;
            this.labelX31.Text = "成员名称";
            // 
            // family_name
            // 
            this.family_name.Border.Class = "TextBoxBorder";
            this.family_name.Location = new System.Drawing.Point(90, 15);
            this.family_name.MaxLength = 50;
            this.family_name.Name = "family_name";
            this.family_name.Size = new System.Drawing.Size(164, 20);
            this.family_name.TabIndex = 74;
            // 
            // family_note
            // 
            this.family_note.Border.Class = "TextBoxBorder";
            this.family_note.Location = new System.Drawing.Point(90, 107);
            this.family_note.MaxLength = 500;
            this.family_note.Multiline = true;
            this.family_note.Name = "family_note";
            this.family_note.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.family_note.Size = new System.Drawing.Size(409, 81);
            this.family_note.TabIndex = 72;
            // 
            // labelX32
            // 
            this.labelX32.BackColor = System.Drawing.Color.Transparent;
            this.labelX32.Location = new System.Drawing.Point(15, 105);
            this.labelX32.Name = "labelX32";
            this.labelX32.Size = new System.Drawing.Size(60, 23);
            this.labelX32.TabIndex = 71;
            this.labelX32.Text = "成员备注";
            // 
            // family_indentifyid
            // 
            this.family_indentifyid.Border.Class = "TextBoxBorder";
            this.family_indentifyid.Location = new System.Drawing.Point(90, 44);
            this.family_indentifyid.MaxLength = 50;
            this.family_indentifyid.Name = "family_indentifyid";
            this.family_indentifyid.Size = new System.Drawing.Size(164, 21);
            this.family_indentifyid.TabIndex = 70;
            // 
            // labelX33
            // 
            this.labelX33.BackColor = System.Drawing.Color.Transparent;
            this.labelX33.Location = new System.Drawing.Point(15, 44);
            this.labelX33.Name = "labelX33";
            this.labelX33.Size = new System.Drawing.Size(76, 21);
            this.labelX33.TabIndex = 69;
            this.labelX33.Text = "身份证号码";
            // 
            // tabItem6
            // 
            this.tabItem6.AttachedControl = this.tabControlPanel3;
            this.tabItem6.Name = "tabItem6";
            this.tabItem6.Text = "家庭成员";
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.win_close;
            this.BN_Cancel.Location = new System.Drawing.Point(442, 365);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 105;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(358, 365);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 104;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // frmUseradd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(523, 396);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.tabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUseradd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "房间客户";
            this.Load += new System.EventHandler(this.frmUseradd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.tabControlPanel1.PerformLayout();
            this.tabControlPanel2.ResumeLayout(false);
            this.tabControlPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
