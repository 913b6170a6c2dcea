/*
 * A form that lists messages, each with a room number, a name and a tip text, in a detail list,
 * and lets the user filter them by room number. Messages arrive through the DataTable constructor
 * or setmsg. Each fills the list view and also copies every row into a private three-column table.
 * The find button, or Enter in the search box, then rebuilds the list from that stored table: all
 * rows when the box is empty, or only the rows whose room number equals the entered text. Each
 * activation passes "Ready" to AppStart.fsApp.ShowMsg.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace BrasaTro
{
    /// <summary>
    /// 登记详细界面类
    /// </summary>
    public class frmInfo : DevComponents.DotNetBar.Office2007Form
    {
        #region

        /// <summary>
        /// Each message is one row: the room number is the item text, and the name and the tip
        /// follow as subitems in column order.
        /// </summary>
        private ListView listView1;
        private ImageList imageList1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader4;
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem BN_close;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.ButtonX BN_Find;
        public DevComponents.DotNetBar.Controls.TextBoxX t_userid;
        private CustomTabControl customTabControl1;
        private TabPage tabPage1;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer-created components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInfo));
            imageList1 = new ImageList(components);
            bar3 = new DevComponents.DotNetBar.Bar();
            BN_Help = new DevComponents.DotNetBar.ButtonItem();
            BN_close = new DevComponents.DotNetBar.ButtonItem();
            groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            labelX11 = new DevComponents.DotNetBar.LabelX();
            BN_Find = new DevComponents.DotNetBar.ButtonX();
            t_userid = new DevComponents.DotNetBar.Controls.TextBoxX();
            customTabControl1 = new CustomTabControl();
            tabPage1 = new TabPage();
            listView1 = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader4 = new ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)bar3).BeginInit();
            groupPanel1.SuspendLayout();
            customTabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            SuspendLayout();
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "objects_053.gif");
            // 
            // bar3
            // 
            bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            bar3.AccessibleName = "DotNetBar Bar";
            bar3.AccessibleRole = AccessibleRole.ToolBar;
            bar3.Dock = DockStyle.Top;
            bar3.DockLine = 1;
            bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.Office2003SingleDot;
            bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { BN_Help, BN_close });
            bar3.Location = new Point(0, 0);
            bar3.Name = "bar3";
            bar3.Size = new Size(787, 27);
            bar3.Stretch = true;
            bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            bar3.TabIndex = 45;
            bar3.TabStop = false;
            bar3.Text = "工具栏";
            // 
            // BN_Help
            // 
            BN_Help.BeginGroup = true;
            BN_Help.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            BN_Help.Image = (Image)resources.GetObject("BN_Help.Image");
            BN_Help.ImagePaddingHorizontal = 8;
            BN_Help.Name = "BN_Help";
            BN_Help.Text = "帮助";
            BN_Help.Click += new EventHandler(BN_Help_Click);
            // 
            // BN_close
            // 
            BN_close.BeginGroup = true;
            BN_close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            BN_close.GlobalName = "bPrint";
            BN_close.Image = (Image)resources.GetObject("BN_close.Image");
            BN_close.ImagePaddingHorizontal = 8;
            BN_close.Name = "BN_close";
            BN_close.Text = "关闭";
            BN_close.Click += new EventHandler(BN_close_Click);
            // 
            // groupPanel1
            // 
            groupPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupPanel1.CanvasColor = SystemColors.Control;
            groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            groupPanel1.Controls.Add(labelX11);
            groupPanel1.Controls.Add(BN_Find);
            groupPanel1.Controls.Add(t_userid);
            groupPanel1.DrawTitleBox = false;
            groupPanel1.Location = new Point(8, 30);
            groupPanel1.Name = "groupPanel1";
            groupPanel1.Size = new Size(774, 39);
            groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            groupPanel1.Style.BackColorGradientAngle = 90;
            groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderBottomWidth = 1;
            groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderLeftWidth = 1;
            groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderRightWidth = 1;
            groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            groupPanel1.Style.BorderTopWidth = 1;
            groupPanel1.Style.CornerDiameter = 4;
            groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            groupPanel1.TabIndex = 128;
            // 
            // labelX11
            // 
            labelX11.BackColor = Color.Transparent;
            labelX11.Location = new Point(11, 10);
            labelX11.Name = "labelX11";
            labelX11.Size = new Size(121, 20);
            labelX11.TabIndex = 64;
            labelX11.Text = "请输入房间编号查询";
            // 
            // BN_Find
            // 
            BN_Find.AccessibleRole = AccessibleRole.PushButton;
            BN_Find.DialogResult = DialogResult.OK;
            BN_Find.Image = Properties.Resources.rec_find;
            BN_Find.Location = new Point(354, 6);
            BN_Find.Name = "BN_Find";
            BN_Find.Size = new Size(76, 23);
            BN_Find.TabIndex = 65;
            BN_Find.Text = "查询";
            BN_Find.Click += new EventHandler(BN_Find_Click);
            // 
            // t_userid
            // 
            t_userid.Border.Class = "TextBoxBorder";
            t_userid.Location = new Point(138, 8);
            t_userid.MaxLength = 50;
            t_userid.Name = "t_userid";
            t_userid.Size = new Size(210, 21);
            t_userid.TabIndex = 68;
            t_userid.WatermarkText = "房间编号";
            t_userid.KeyDown += new KeyEventHandler(t_userid_KeyDown);
            // 
            // customTabControl1
            // 
            customTabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            customTabControl1.Controls.Add(tabPage1);
            customTabControl1.DisplayStyleProvider.BorderColor = SystemColors.ControlDark;
            customTabControl1.DisplayStyleProvider.BorderColorHot = SystemColors.ControlDark;
            customTabControl1.DisplayStyleProvider.BorderColorSelected = Color.FromArgb(132, 130, 132);
            customTabControl1.DisplayStyleProvider.CloserColor = Color.DarkGray;
            customTabControl1.DisplayStyleProvider.FocusTrack = true;
            customTabControl1.DisplayStyleProvider.HotTrack = true;
            customTabControl1.DisplayStyleProvider.ImageAlign = ContentAlignment.MiddleLeft;
            customTabControl1.DisplayStyleProvider.Opacity = 1f;
            customTabControl1.DisplayStyleProvider.Overlap = 0;
            customTabControl1.DisplayStyleProvider.Padding = new Point(6, 3);
            customTabControl1.DisplayStyleProvider.Radius = 2;
            customTabControl1.DisplayStyleProvider.ShowTabCloser = false;
            customTabControl1.DisplayStyleProvider.TextColor = SystemColors.ControlText;
            customTabControl1.DisplayStyleProvider.TextColorDisabled = SystemColors.ControlDark;
            customTabControl1.DisplayStyleProvider.TextColorSelected = SystemColors.ControlText;
            customTabControl1.HotTrack = true;
            customTabControl1.ItemSize = new Size(120, 22);
            customTabControl1.Location = new Point(5, 75);
            customTabControl1.Name = "customTabControl1";
            customTabControl1.SelectedIndex = 0;
            customTabControl1.Size = new Size(779, 342);
            customTabControl1.TabIndex = 129;
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(listView1);
            tabPage1.Location = new Point(4, 27);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(771, 311);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "消息列表";
            tabPage1.UseVisualStyleBackColor = true;
            // 
            // listView1
            // 
            listView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listView1.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader4 });
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.LargeImageList = imageList1;
            listView1.Location = new Point(6, 6);
            listView1.MultiSelect = false;
            listView1.Name = "listView1";
            listView1.Size = new Size(759, 299);
            listView1.SmallImageList = imageList1;
            listView1.TabIndex = 1;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "房间编号";
            columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "名称";
            columnHeader2.Width = 150;
            // 
            // columnHeader4
            // 
            columnHeader4.Text = "提示信息";
            columnHeader4.Width = 600;
            // 
            // frmInfo
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(787, 422);
            Controls.Add(customTabControl1);
            Controls.Add(groupPanel1);
            Controls.Add(bar3);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Name = "frmInfo";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "frmInfo";
            Load += new EventHandler(frmInfo_Load);
            Activated += new EventHandler(frmInfo_Activated);
            ((System.ComponentModel.ISupportInitialize)bar3).EndInit();
            groupPanel1.ResumeLayout(false);
            customTabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Holds a copy of every message shown, so BN_Find_Click can restore or filter the list
        /// without the caller's table; each constructor replaces it through initmsgtable.
        /// </summary>
        private DataTable dtbatchaddmsgtable = new DataTable();

        /// <summary>
        /// 构造类
        /// </summary>
        public frmInfo()
        {
            InitializeComponent();

            // The size comes from the working area of the screen that holds the form, which
            // excludes areas such as the taskbar.
            Width = Screen.GetWorkingArea(this).Width;
            Height = Screen.GetWorkingArea(this).Height;
            initmsgtable();
        }

        /// <summary>
        /// The column order matters: BN_Find_Click reads stored rows by index 0, 1 and 2, while its
        /// filter uses the rm_id name.
        /// </summary>
        private void initmsgtable()
        {
        	dtbatchaddmsgtable = new System.Data.DataTable();
            dtbatchaddmsgtable.Columns.Add("rm_id",typeof(string));
            dtbatchaddmsgtable.Columns.Add("cust_name",typeof(string));
            dtbatchaddmsgtable.Columns.Add("tipmsg",typeof(string));
        }

        /// <summary>
        /// AcceptChanges marks the new row as Unchanged, so the table never holds pending
        /// additions.
        /// </summary>
        private void addbatchaddmsg( string srm_id, string scustname,string serrmsg)
        {
        	System.Data.DataRow dr = dtbatchaddmsgtable.NewRow();
            dr["rm_id"] =srm_id;
            dr["cust_name"] = scustname;
            dr["tipmsg"] = serrmsg;
            dtbatchaddmsgtable.Rows.Add(dr);
            dtbatchaddmsgtable.AcceptChanges();
        }
        
        /// <summary>
        /// 打开该界面时要显示的信息
        /// </summary>
        /// <param name="dtShowMsg"></param>
        public frmInfo(DataTable dtShowMsg)
        {
            InitializeComponent();

            // This constructor skips the working-area sizing, but frmInfo_Load still maximizes the
            // window.
            initmsgtable();
            dtbatchaddmsgtable.Rows.Clear();
            // Source columns are read by position (0 room number, 1 name, 2 tip), so a table with
            // fewer than three columns throws IndexOutOfRangeException; ToString turns a DBNull
            // value into an empty string.
            for (int i = 0; i < dtShowMsg.Rows.Count; i++)
            {
                ListViewItem lv = new ListViewItem();
                lv.Text = dtShowMsg.Rows[i][0].ToString();
                lv.ImageIndex = 0;
                lv.SubItems.Add(dtShowMsg.Rows[i][1].ToString());
                lv.SubItems.Add(dtShowMsg.Rows[i][2].ToString());

                listView1.Items.Add(lv);
                addbatchaddmsg(dtShowMsg.Rows[i][0].ToString(),dtShowMsg.Rows[i][1].ToString(),dtShowMsg.Rows[i][2].ToString());
            }
        }

        /// <summary>
        /// Replaces everything: it clears the stored rows, the list and the search box before
        /// reloading, so an earlier filter or message set does not linger.
        /// </summary>
        public void setmsg(DataTable dtShowMsg)
        {
        	dtbatchaddmsgtable.Rows.Clear();
            listView1.Items.Clear();
            t_userid.Text = "";
        	for (int i = 0; i < dtShowMsg.Rows.Count; i++)
            {
                ListViewItem lv = new ListViewItem();
                lv.Text = dtShowMsg.Rows[i][0].ToString();
                lv.ImageIndex = 0;
                lv.SubItems.Add(dtShowMsg.Rows[i][1].ToString());
                lv.SubItems.Add(dtShowMsg.Rows[i][2].ToString());

                listView1.Items.Add(lv);
                addbatchaddmsg(dtShowMsg.Rows[i][0].ToString(),dtShowMsg.Rows[i][1].ToString(),dtShowMsg.Rows[i][2].ToString());
            }
        }
        
        /// <summary>
        /// 加载信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmInfo_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// 激活本界面时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmInfo_Activated(object sender, EventArgs e)
        {
            // This runs on every activation, not just the first, so returning to the form always
            // resets the status text.
            AddMsg("Ready");
        }

        /// <summary>
        /// 显示系统消息
        /// </summary>
        /// <param name="sMsg"></param>
        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BN_Find_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the list is rebuilt, which keeps repeated clicks
            // from running during the refill.
            BN_Find.Enabled = false;
            // An empty search box restores every stored message.
            if (t_userid.Text == "")
            {
                listView1.Items.Clear();
                for (int i = 0; i < dtbatchaddmsgtable.Rows.Count; i++)
                {
                    ListViewItem lv = new ListViewItem();
                    lv.Text = dtbatchaddmsgtable.Rows[i][0].ToString();
                    lv.ImageIndex = 0;
                    lv.SubItems.Add(dtbatchaddmsgtable.Rows[i][1].ToString());
                    lv.SubItems.Add(dtbatchaddmsgtable.Rows[i][2].ToString());

                    listView1.Items.Add(lv);
                }
            }
            else
            {
                // If no messages are stored, the current list is left as it is rather than
                // cleared.
                if (dtbatchaddmsgtable.Rows.Count > 0)
                {
                    listView1.Items.Clear();
                    // Single quotes are doubled so that input such as 1'2 becomes the filter
                    // rm_id='1''2'; the match is whole-value equality, so "101" does not match
                    // "1011".
                    DataRow[] dr = dtbatchaddmsgtable.Select("rm_id='" + t_userid.Text.Replace("'", "''") + "'");
                    if (dr != null)
                    {
                        // With no match, the list stays empty after the clear above.
                        if (dr.Length > 0)
                        {
                            for (int i = 0; i < dr.Length; i++)
                            {
                                ListViewItem lv = new ListViewItem();
                                lv.Text = dr[i][0].ToString();
                                lv.ImageIndex = 0;
                                lv.SubItems.Add(dr[i][1].ToString());
                                lv.SubItems.Add(dr[i][2].ToString());

                                listView1.Items.Add(lv);
                            }
                        }
                    }
                }
            }
            BN_Find.Enabled = true;
        }

        private void t_userid_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter starts a search; the null sender and arguments are fine because
            // BN_Find_Click does not read them.
            if (e.KeyCode != Keys.Return)
                return;
            BN_Find_Click(null, null);
        }

        private void BN_Help_Click(object sender, EventArgs e)
        {

        }
    }
}
