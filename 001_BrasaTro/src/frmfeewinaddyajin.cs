/*
 * A modal dialog for picking one fee item from a table. The constructor builds a three-column
 * table and fills it from a database query of wg_feeitem rows, filtered by fee_type and fee_style
 * and excluding rows whose fee_sffs is '周期性'. Selecting a row copies its code and name into fee_no
 * and fee_name and enables OK. Double-clicking a row does the same and closes the dialog with OK.
 * The OK button refuses to close while fee_no is empty, so after an OK close the two public fields
 * hold the choice.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace BrasaTro
{
    public class frmfeewinaddyajin : System.Windows.Forms.Form
    {
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private XPTable.Models.Table table1;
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
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.table1 = new XPTable.Models.Table();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.SuspendLayout();
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(263, 292);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 17;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(182, 292);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 16;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.customTabControl1.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.customTabControl1.DisplayStyleProvider.FocusTrack = true;
            this.customTabControl1.DisplayStyleProvider.HotTrack = true;
            this.customTabControl1.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.customTabControl1.DisplayStyleProvider.Opacity = 1F;
            this.customTabControl1.DisplayStyleProvider.Overlap = 0;
            this.customTabControl1.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
            this.customTabControl1.DisplayStyleProvider.Radius = 2;
            this.customTabControl1.DisplayStyleProvider.ShowTabCloser = false;
            this.customTabControl1.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.customTabControl1.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.customTabControl1.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.customTabControl1.HotTrack = true;
            this.customTabControl1.Location = new System.Drawing.Point(2, 2);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(340, 289);
            this.customTabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.table1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(332, 263);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "临时性收费项目";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dashed;
            this.table1.Location = new System.Drawing.Point(3, 3);
            this.table1.Name = "table1";
            this.table1.Size = new System.Drawing.Size(326, 257);
            this.table1.TabIndex = 10;
            this.table1.Text = "table2";
            this.table1.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table1_SelectionChanged);
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            // 
            // frmfeewinaddyajin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(343, 318);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.customTabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmfeewinaddyajin";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "添加临时费用";
            this.Load += new System.EventHandler(this.frmfeewinaddyajin_Load);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Never assigned in InitializeComponent, so Dispose skips it while it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// These two fields carry the dialog's result; an empty fee_no means nothing is chosen.
        /// </summary>
        public string fee_no = "";
        public string fee_name = "";
        
        public frmfeewinaddyajin()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
            // This must run before ListRecs, because ListRecs replaces only the TableModel and
            // relies on the ColumnModel set here. Passing "" loads every row that matches the
            // fixed filter.
            InitDataGridView();
            ListRecs("");
        }

        private void frmfeewinaddyajin_Load(object sender, EventArgs e)
        {
             // With AcceptButton set, Enter goes through BN_OK, so it gets the same
             // empty-selection check.
             this.AcceptButton = BN_OK;
             this.CancelButton = BN_Cancel;
        }

        #region 初始化
        private void InitDataGridView()
        {
            this.table1.BeginUpdate();
            this.table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]{
			commonclass.getTextcolumn("序号",40,1,false,true,false),
			commonclass.getTextcolumn("项目代码",80,1,false,true,true),
			commonclass.getTextcolumn("项目名称",150,1,false,true,true)});
            this.table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            this.table1.TableModel = new XPTable.Models.TableModel();
            this.table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            this.table1.FullRowSelect = true;
            this.table1.NoItemsText = "";
            this.table1.EndUpdate();
        }

        #endregion

        #region 明细
        /// <summary>
        /// sQueryWhere is appended verbatim between the fixed WHERE clause and ORDER BY, so it must
        /// be empty or start with " and ...". The method returns the row count, and when that count
        /// is below 1 it leaves the table unchanged. With 3 records the rows are numbered 1, 2 and
        /// 3.
        /// </summary>
        private int ListRecs(string sQueryWhere)
        {
            string sqlstr = "select * ";
            sqlstr = sqlstr + "from wg_feeitem where fee_type in('押金', '普通费用') and fee_style in('02', '03', '04') and fee_sffs<>'周期性' ";
            System.Data.DataSet ds = new System.Data.DataSet();
            int nn = AppStart.DataResp.Readdata(sqlstr + sQueryWhere + " order by fee_no", ref ds);
            if (nn < 1)
            {
                return 0;
            }
            
            // nn is Readdata's count, and the loop assumes Tables[0] holds at least that many
            // rows.
            XPTable.Models.Row[] rows = new XPTable.Models.Row[nn];
            for (int ii = 0; ii < nn; ii++)
            {
                rows[ii] = new XPTable.Models.Row();
                rows[ii].Cells.Add(new XPTable.Models.Cell((ii + 1).ToString()));
                rows[ii].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[ii]["fee_no"].ToString()));
                rows[ii].Cells.Add(new XPTable.Models.Cell(ds.Tables[0].Rows[ii]["fee_name"].ToString()));
            }

            this.table1.BeginUpdate();
            // The new model replaces the old rows and drops the earlier RowHeight, so the height
            // is set again.
            this.table1.TableModel = new XPTable.Models.TableModel(rows);
            this.table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            this.table1.EndUpdate();
            return nn;
        }
        #endregion

        #region 事件
        private void table1_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] indices = table1.SelectedIndicies;
            if (indices == null)
            {
                fee_no = "";
                fee_name = "";
                BN_OK.Enabled = false;
                return;
            }
            if (indices.Length < 1)
            {
                fee_no = "";
                fee_name = "";
                BN_OK.Enabled = false;
                return;
            }
            // Only the first selected row is used. Cells[1] and Cells[2] follow the column order
            // of code, then name.
            fee_no = table1.TableModel.Rows[indices[0]].Cells[1].Text;
            fee_name = table1.TableModel.Rows[indices[0]].Cells[2].Text;
            BN_OK.Enabled = true;
        }
        private void table1_DoubleClick(object sender, EventArgs e)
        {
            int[] indices = table1.SelectedIndicies;
            if (indices == null)
            {
                fee_no = "";
                fee_name = "";
                return;
            }
            if (indices.Length < 1)
            {
                fee_no = "";
                fee_name = "";
                return;
            }
            fee_no = table1.TableModel.Rows[indices[0]].Cells[1].Text;
            fee_name = table1.TableModel.Rows[indices[0]].Cells[2].Text;
            // On a modal form this closes the dialog directly, without going through BN_OK_Click.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        private void BN_OK_Click(object sender, EventArgs e)
        {
            // BN_OK starts out enabled before any row is selected, so this check is what stops an
            // empty pick.
            if (fee_no == "")
            {
                MessageBox.Show("请选择收费项目!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // BN_OK's own DialogResult of OK would close the form, and resetting it to None
                // keeps the form open.
                this.DialogResult = DialogResult.None;
                return;
            }
        }
    }
}
