/*
 * Complaint entry dialog: the constructor fills the drop-down lists from lookup categories and a
 * city query. The save button checks that the complainant and complaint reason are filled in
 * before letting the dialog close.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BrasaTro
{
    public partial class frmtsadd : Form
    {
        public frmtsadd()
        {
            InitializeComponent();
            listitems();
        }
        private void frmtsadd_Load(object sender, EventArgs e)
        {
            this.CancelButton = BN_Cancel;
        }
        private void listitems()
        {
            this.ts_status.Items.Clear();
            // The category must supply at least one item, because index 0 is selected right after.
            AppStart.setsyslbcs("ts_status", ref this.ts_status);
            ts_status.SelectedIndex = 0;

            this.ts_doresp.Items.Clear();
            // The blank first entry, selected by index 0, leaves satisfaction unset by default.
            this.ts_doresp.Items.Add("");
            AppStart.setsyslbcs("kh_myd", ref this.ts_doresp);
            ts_doresp.SelectedIndex = 0;

            this.ts_fs.Items.Clear();
            AppStart.setsyslbcs("ts_fs", ref this.ts_fs);
            ts_fs.SelectedIndex = 0;

            this.city_name.Items.Clear();
            System.Data.DataSet ds1 = new DataSet();
            // Only the cities listed in access_valid_cities are loaded. When the query returns no
            // rows, the box stays empty with nothing selected.
            if (AppStart.DataResp.Readdata(string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities), ref ds1) > 0)
            {
                for (int i = 0; i < ds1.Tables[0].Rows.Count; i++)
                    this.city_name.Items.Add(ds1.Tables[0].Rows[i]["city_name"].ToString());
                this.city_name.SelectedIndex = 0;
            }

        }
        private void BN_OK_Click(object sender, EventArgs e)
        {
            if (this.ts_ren.Text == "")
            {
                this.ts_ren.Focus();
                MessageBox.Show("请填写投诉人!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Setting None keeps the dialog open. Assigning OK closes it and returns OK to the
                // caller.
                this.DialogResult = DialogResult.None;
            }
            else if (this.ts_memo.Text == "")
            {
                this.ts_memo.Focus();
                MessageBox.Show("请填写投诉事由!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.DialogResult = DialogResult.None;
            }
            else this.DialogResult = DialogResult.OK;
        }
        private void frmtsadd_Activated(object sender, EventArgs e)
        {
            ts_ren.Focus();
        }

    }
}
