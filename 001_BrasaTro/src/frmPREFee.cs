#pragma warning disable 1591

namespace BrasaTro
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO;
    using System.Windows.Forms;
    using TOPReport;
    using System.Data.Odbc;



    public class frmPREFee : Office2007Form
    {
        private Panel P_Main;
        private LabelX labelX24;
        public TextBoxX user_id;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private TabControlPanel tabControlPanel1;
        private TabItem tabItem1;
        private XPTable.Models.Table table2;
        private Bar bar3;
        private ButtonItem tsb_Find;
        private ButtonItem BN_Help;
        private ButtonItem tsb_Close;
        private ControlContainerItem controlContainerItem1;
        private ButtonItem BN_PrintReceipt;
        private ButtonItem BN_PrintList_Print;
        private ButtonItem BN_PrintList_PrintPreview;
        private ButtonItem BN_advance;
        private ButtonItem BN_update;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private System.Windows.Forms.TreeView tree_room;
        private ButtonItem BN_feeinys;
        private ButtonItem BN_feeoutys;
        private ButtonItem BN_Delete;
        private Panel panel1;
        private System.Windows.Forms.CustomTabControl customTabControl2;
        private TabPage tabPage3;
        private CollapsibleSplitter collapsibleSplitter1;
        private Panel p_navigate;
        private DateTimePicker t_time_end;
        private DateTimePicker t_time_start;
        private LabelX labelX5;
        private LabelX labelX2;
        private ComboBoxEx slogin;
        private LabelX labelX9;
        private TextBoxX t_fph;
        private LabelX labelX12;
        private LabelX labelX25;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem cmi_feeinys;
        private ToolStripMenuItem cmi_feeoutys;
        private ComboBoxEx t_payment;
        private LabelX labelX1;
        private ButtonItem BN_import;
        private LabelX labelX3;
        private System.ComponentModel.IContainer components = null;

        private PagePower pagepower = new PagePower("frmPREFee");
        private string s_selected_userid = "";
        private string s_selected_username = "";
        private string s_selected_feename = "";

        public frmPREFee()
        {
            this.InitializeComponent();
            // Any failure during setup is shown, and the form still opens with whatever was
            // loaded.
            try
            {
                AppStart.access_valid_cities = Dataapps.get_access_valid_cities();

                this.InitDataGridView2();
                this.ListLogins();
                base.Width = Screen.GetWorkingArea(this).Width;
                base.Height = Screen.GetWorkingArea(this).Height;
                this.setpower();

                 //判断是否为老系统升级过的
                DataSet dataSet = new DataSet();
                // The advanced menu appears only if T_prefee has any rows.
                int num = AppStart.DataResp.Readdata("select distinct(pft_id) as prefee_id from T_prefee", ref dataSet);
                if (num < 1)
                {
                    BN_advance.Visible = false;
                }

                // A leading blank item means no payment-method filter.
                t_payment.Items.Clear();
                t_payment.Items.Add("");
                AppStart.setsyslbcs("payment", ref t_payment);
                t_payment.SelectedIndex = 0;
                this.BN_PrintReceipt.Enabled = false;


                //默认为当前月的日期时间
                string dtstr = System.DateTime.Now.ToString("yyyy-MM");
                // The start date defaults to the first day of the current month, so the default
                // range is this month up to today.
                t_time_start.Value = new DateTime(int.Parse(dtstr.Substring(0, 4)), int.Parse(dtstr.Substring(5, 2)), 1);
                t_time_end.Value = System.DateTime.Now;

                loadtree_rmfee_default();                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            this.AddMsg("Ready");
        }

        private void frmPREFee_Load(object sender, EventArgs e)
        {
            base.WindowState = FormWindowState.Maximized;
        }

        private void ListLogins()
        {
            this.slogin.Items.Clear();
            // A leading blank item lets the operator filter be left empty.
            this.slogin.Items.Add("");
            DataSet dataSet = new DataSet();
            int num = AppStart.DataResp.Readdata("select * from sysuser order by user_id", ref dataSet);
            if (num < 1)
            {
                return;
            }

            for (int i = 0; i < num; i++)
            {
                this.slogin.Items.Add(dataSet.Tables[0].Rows[i]["user_id"].ToString());
            }
        }

        private void setpower()
        {
            // Without insert rights, the receipt, refund and import commands are hidden, including
            // the context menu.
            if (this.pagepower.power_insert == 0)
            {
                this.BN_feeinys.Visible = false;
                this.BN_feeoutys.Visible = false;
                this.BN_import.Visible = false;
                this.cmi_feeinys.Visible = false;
                this.cmi_feeoutys.Visible = false;
            }
            if (this.pagepower.power_delete == 0)
            {
                this.BN_Delete.Visible = false;
            }
        }

        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        /// <summary>
        /// Single quotes are doubled before the text goes into SQL literals, so O'Neil becomes
        /// O''Neil. Null gives an empty string.
        /// </summary>
        private static string sqlstr(string s)
        {
            if (s == null) return "";
            return s.Replace("'", "''");
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPREFee));
            this.P_Main = new System.Windows.Forms.Panel();
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.customTabControl2 = new System.Windows.Forms.CustomTabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.table2 = new XPTable.Models.Table();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmi_feeinys = new System.Windows.Forms.ToolStripMenuItem();
            this.cmi_feeoutys = new System.Windows.Forms.ToolStripMenuItem();
            this.collapsibleSplitter1 = new BrasaTro.CollapsibleSplitter();
            this.p_navigate = new System.Windows.Forms.Panel();
            this.customTabControl1 = new System.Windows.Forms.CustomTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.t_payment = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX25 = new DevComponents.DotNetBar.LabelX();
            this.t_time_end = new System.Windows.Forms.DateTimePicker();
            this.t_time_start = new System.Windows.Forms.DateTimePicker();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.slogin = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.t_fph = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.user_id = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX24 = new DevComponents.DotNetBar.LabelX();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.tree_room = new System.Windows.Forms.TreeView();
            this.bar3 = new DevComponents.DotNetBar.Bar();
            this.tsb_Find = new DevComponents.DotNetBar.ButtonItem();
            this.BN_feeinys = new DevComponents.DotNetBar.ButtonItem();
            this.BN_feeoutys = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Delete = new DevComponents.DotNetBar.ButtonItem();
            this.BN_import = new DevComponents.DotNetBar.ButtonItem();
            this.BN_PrintReceipt = new DevComponents.DotNetBar.ButtonItem();
            this.BN_PrintList_Print = new DevComponents.DotNetBar.ButtonItem();
            this.BN_PrintList_PrintPreview = new DevComponents.DotNetBar.ButtonItem();
            this.BN_advance = new DevComponents.DotNetBar.ButtonItem();
            this.BN_update = new DevComponents.DotNetBar.ButtonItem();
            this.BN_Help = new DevComponents.DotNetBar.ButtonItem();
            this.tsb_Close = new DevComponents.DotNetBar.ButtonItem();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem(this.components);
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.P_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.customTabControl2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.p_navigate.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).BeginInit();
            this.SuspendLayout();
            // 
            // P_Main
            // 
            this.P_Main.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.P_Main.Controls.Add(this.tabControl1);
            this.P_Main.Location = new System.Drawing.Point(2, 2);
            this.P_Main.Name = "P_Main";
            this.P_Main.Size = new System.Drawing.Size(796, 448);
            this.P_Main.TabIndex = 47;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.tabControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(205)))), ((int)(((byte)(214)))));
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.CloseButtonOnTabsAlwaysDisplayed = false;
            this.tabControl1.Controls.Add(this.tabControlPanel1);
            this.tabControl1.Location = new System.Drawing.Point(3, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(793, 445);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.SimulatedTheme;
            this.tabControl1.TabIndex = 64;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItem1);
            this.tabControl1.Text = "tabControl1";
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.panel1);
            this.tabControlPanel1.Controls.Add(this.bar3);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanel1.Size = new System.Drawing.Size(793, 420);
            // 
            // 
            // 
            this.tabControlPanel1.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(253)))), ((int)(((byte)(254)))));
            this.tabControlPanel1.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(188)))), ((int)(((byte)(227)))));
            this.tabControlPanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel1.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(165)))), ((int)(((byte)(199)))));
            this.tabControlPanel1.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right)
                        | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel1.Style.GradientAngle = 90;
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItem1;
            // 
            // panel1
            // 
            this.panel1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.panel1.Controls.Add(this.customTabControl2);
            this.panel1.Controls.Add(this.collapsibleSplitter1);
            this.panel1.Controls.Add(this.p_navigate);
            this.panel1.Location = new System.Drawing.Point(6, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(783, 385);
            this.panel1.TabIndex = 72;
            // 
            // customTabControl2
            // 
            this.customTabControl2.Controls.Add(this.tabPage3);
            this.customTabControl2.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.customTabControl2.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.customTabControl2.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(130)))), ((int)(((byte)(132)))));
            this.customTabControl2.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.customTabControl2.DisplayStyleProvider.FocusTrack = true;
            this.customTabControl2.DisplayStyleProvider.HotTrack = true;
            this.customTabControl2.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.customTabControl2.DisplayStyleProvider.Opacity = 1F;
            this.customTabControl2.DisplayStyleProvider.Overlap = 0;
            this.customTabControl2.DisplayStyleProvider.Padding = new System.Drawing.Point(6, 3);
            this.customTabControl2.DisplayStyleProvider.Radius = 2;
            this.customTabControl2.DisplayStyleProvider.ShowTabCloser = false;
            this.customTabControl2.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.customTabControl2.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.customTabControl2.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.customTabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customTabControl2.HotTrack = true;
            this.customTabControl2.Location = new System.Drawing.Point(197, 0);
            this.customTabControl2.Name = "customTabControl2";
            this.customTabControl2.SelectedIndex = 0;
            this.customTabControl2.Size = new System.Drawing.Size(586, 385);
            this.customTabControl2.TabIndex = 2;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.table2);
            this.tabPage3.Location = new System.Drawing.Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(578, 358);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "押金(预收款)列表";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // table2
            // 
            this.table2.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table2.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.table2.ContextMenuStrip = this.contextMenuStrip1;
            this.table2.GridLines = XPTable.Models.GridLines.Both;
            this.table2.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table2.Location = new System.Drawing.Point(6, 6);
            this.table2.Name = "table2";
            this.table2.Size = new System.Drawing.Size(566, 347);
            this.table2.TabIndex = 66;
            this.table2.Text = "table2";
            this.table2.EndSort += new XPTable.Events.ColumnEventHandler(this.table2_EndSort);
            this.table2.SelectionChanged += new XPTable.Events.SelectionEventHandler(this.table2_SelectionChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmi_feeinys,
            this.cmi_feeoutys});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 48);
            // 
            // cmi_feeinys
            // 
            this.cmi_feeinys.Image = global::BrasaTro.Properties.Resources.arrow_down;
            this.cmi_feeinys.Name = "cmi_feeinys";
            this.cmi_feeinys.Size = new System.Drawing.Size(100, 22);
            this.cmi_feeinys.Text = "收款";
            this.cmi_feeinys.Click += new System.EventHandler(this.cmi_feeinys_Click);
            // 
            // cmi_feeoutys
            // 
            this.cmi_feeoutys.Image = global::BrasaTro.Properties.Resources.arrow_top;
            this.cmi_feeoutys.Name = "cmi_feeoutys";
            this.cmi_feeoutys.Size = new System.Drawing.Size(100, 22);
            this.cmi_feeoutys.Text = "退款";
            this.cmi_feeoutys.Click += new System.EventHandler(this.cmi_feeoutys_Click);
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.p_navigate;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(189, 0);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.Size = new System.Drawing.Size(8, 385);
            this.collapsibleSplitter1.TabIndex = 1;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = BrasaTro.VisualStyles.DoubleDots;
            // 
            // p_navigate
            // 
            this.p_navigate.Controls.Add(this.customTabControl1);
            this.p_navigate.Dock = System.Windows.Forms.DockStyle.Left;
            this.p_navigate.Location = new System.Drawing.Point(0, 0);
            this.p_navigate.Name = "p_navigate";
            this.p_navigate.Size = new System.Drawing.Size(189, 385);
            this.p_navigate.TabIndex = 0;
            // 
            // customTabControl1
            // 
            this.customTabControl1.Controls.Add(this.tabPage1);
            this.customTabControl1.Controls.Add(this.tabPage2);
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
            this.customTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customTabControl1.HotTrack = true;
            this.customTabControl1.ItemSize = new System.Drawing.Size(58, 22);
            this.customTabControl1.Location = new System.Drawing.Point(0, 0);
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.Size = new System.Drawing.Size(189, 385);
            this.customTabControl1.TabIndex = 71;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.t_payment);
            this.tabPage1.Controls.Add(this.labelX1);
            this.tabPage1.Controls.Add(this.labelX25);
            this.tabPage1.Controls.Add(this.t_time_end);
            this.tabPage1.Controls.Add(this.t_time_start);
            this.tabPage1.Controls.Add(this.labelX5);
            this.tabPage1.Controls.Add(this.labelX2);
            this.tabPage1.Controls.Add(this.slogin);
            this.tabPage1.Controls.Add(this.labelX9);
            this.tabPage1.Controls.Add(this.t_fph);
            this.tabPage1.Controls.Add(this.labelX12);
            this.tabPage1.Controls.Add(this.user_id);
            this.tabPage1.Controls.Add(this.labelX24);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(181, 354);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "房间查询";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // t_payment
            // 
            this.t_payment.DisplayMember = "Text";
            this.t_payment.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.t_payment.FormattingEnabled = true;
            this.t_payment.Location = new System.Drawing.Point(71, 84);
            this.t_payment.Name = "t_payment";
            this.t_payment.Size = new System.Drawing.Size(100, 22);
            this.t_payment.TabIndex = 101;
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(6, 86);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(54, 20);
            this.labelX1.TabIndex = 102;
            this.labelX1.Text = "收款方式";
            // 
            // labelX25
            // 
            this.labelX25.BackColor = System.Drawing.Color.Transparent;
            this.labelX25.ForeColor = System.Drawing.Color.OrangeRed;
            this.labelX25.Location = new System.Drawing.Point(6, 7);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(54, 16);
            this.labelX25.TabIndex = 100;
            this.labelX25.Text = "基本条件";
            // 
            // t_time_end
            // 
            this.t_time_end.CustomFormat = "yyyy-MM-dd";
            this.t_time_end.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_time_end.Location = new System.Drawing.Point(71, 170);
            this.t_time_end.Name = "t_time_end";
            this.t_time_end.ShowCheckBox = true;
            this.t_time_end.Size = new System.Drawing.Size(100, 21);
            this.t_time_end.TabIndex = 99;
            // 
            // t_time_start
            // 
            this.t_time_start.CustomFormat = "yyyy-MM-dd";
            this.t_time_start.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.t_time_start.Location = new System.Drawing.Point(71, 142);
            this.t_time_start.Name = "t_time_start";
            this.t_time_start.ShowCheckBox = true;
            this.t_time_start.Size = new System.Drawing.Size(100, 21);
            this.t_time_start.TabIndex = 98;
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(6, 169);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(54, 20);
            this.labelX5.TabIndex = 97;
            this.labelX5.Text = "结束时间";
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(6, 141);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(54, 20);
            this.labelX2.TabIndex = 96;
            this.labelX2.Text = "起始时间";
            // 
            // slogin
            // 
            this.slogin.DisplayMember = "Text";
            this.slogin.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.slogin.FormattingEnabled = true;
            this.slogin.Location = new System.Drawing.Point(71, 113);
            this.slogin.Name = "slogin";
            this.slogin.Size = new System.Drawing.Size(100, 22);
            this.slogin.TabIndex = 92;
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(6, 115);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(54, 20);
            this.labelX9.TabIndex = 95;
            this.labelX9.Text = "操作人员";
            // 
            // t_fph
            // 
            // 
            // 
            // 
            this.t_fph.Border.Class = "TextBoxBorder";
            this.t_fph.Location = new System.Drawing.Point(71, 56);
            this.t_fph.MaxLength = 20;
            this.t_fph.Name = "t_fph";
            this.t_fph.Size = new System.Drawing.Size(100, 21);
            this.t_fph.TabIndex = 91;
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(6, 57);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(54, 20);
            this.labelX12.TabIndex = 94;
            this.labelX12.Text = "流水号";
            // 
            // user_id
            // 
            // 
            // 
            // 
            this.user_id.Border.Class = "TextBoxBorder";
            this.user_id.Location = new System.Drawing.Point(71, 29);
            this.user_id.Name = "user_id";
            this.user_id.Size = new System.Drawing.Size(99, 21);
            this.user_id.TabIndex = 0;
            this.user_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.user_id_KeyDown);
            // 
            // labelX24
            // 
            this.labelX24.BackColor = System.Drawing.Color.Transparent;
            this.labelX24.Location = new System.Drawing.Point(6, 29);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(60, 20);
            this.labelX24.TabIndex = 58;
            this.labelX24.Text = "房间编号";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.labelX3);
            this.tabPage2.Controls.Add(this.tree_room);
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(181, 354);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "房间导航";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.ForeColor = System.Drawing.Color.Blue;
            this.labelX3.Location = new System.Drawing.Point(3, 5);
            this.labelX3.Name = "labelX3";
            this.labelX3.SingleLineColor = System.Drawing.Color.Blue;
            this.labelX3.Size = new System.Drawing.Size(156, 16);
            this.labelX3.TabIndex = 51;
            this.labelX3.Text = "点击楼宇展开显示房间";
            // 
            // tree_room
            // 
            this.tree_room.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.tree_room.Location = new System.Drawing.Point(4, 24);
            this.tree_room.Name = "tree_room";
            this.tree_room.Size = new System.Drawing.Size(173, 324);
            this.tree_room.TabIndex = 1;
            this.tree_room.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_room_AfterSelect);
            // 
            // bar3
            // 
            this.bar3.AccessibleDescription = "DotNetBar Bar (bar3)";
            this.bar3.AccessibleName = "DotNetBar Bar";
            this.bar3.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.bar3.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar3.DockLine = 1;
            this.bar3.DockSide = DevComponents.DotNetBar.eDockSide.Document;
            this.bar3.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.bar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tsb_Find,
            this.BN_feeinys,
            this.BN_feeoutys,
            this.BN_Delete,
            this.BN_import,
            this.BN_PrintReceipt,
            this.BN_advance,
            this.BN_Help,
            this.tsb_Close});
            this.bar3.Location = new System.Drawing.Point(1, 1);
            this.bar3.Name = "bar3";
            this.bar3.Size = new System.Drawing.Size(791, 27);
            this.bar3.Stretch = true;
            this.bar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar3.TabIndex = 70;
            this.bar3.TabStop = false;
            this.bar3.Text = "工具栏";
            // 
            // tsb_Find
            // 
            this.tsb_Find.BeginGroup = true;
            this.tsb_Find.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Find.GlobalName = "bBack";
            this.tsb_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.tsb_Find.ImagePaddingHorizontal = 8;
            this.tsb_Find.Name = "tsb_Find";
            this.tsb_Find.Text = "查询";
            this.tsb_Find.Click += new System.EventHandler(this.tsb_Find_Click);
            // 
            // BN_feeinys
            // 
            this.BN_feeinys.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_feeinys.Image = global::BrasaTro.Properties.Resources.arrow_down;
            this.BN_feeinys.ImagePaddingHorizontal = 8;
            this.BN_feeinys.Name = "BN_feeinys";
            this.BN_feeinys.Text = "收款";
            this.BN_feeinys.Click += new System.EventHandler(this.BN_feeinys_Click);
            // 
            // BN_feeoutys
            // 
            this.BN_feeoutys.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_feeoutys.Image = global::BrasaTro.Properties.Resources.arrow_top;
            this.BN_feeoutys.ImagePaddingHorizontal = 8;
            this.BN_feeoutys.Name = "BN_feeoutys";
            this.BN_feeoutys.Text = "退款";
            this.BN_feeoutys.Click += new System.EventHandler(this.BN_feeoutys_Click);
            // 
            // BN_Delete
            // 
            this.BN_Delete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Delete.Enabled = false;
            this.BN_Delete.Image = global::BrasaTro.Properties.Resources.rec_del;
            this.BN_Delete.ImagePaddingHorizontal = 8;
            this.BN_Delete.Name = "BN_Delete";
            this.BN_Delete.Text = "删除";
            this.BN_Delete.Visible = false;
            this.BN_Delete.Click += new System.EventHandler(this.BN_Delete_Click);
            // 
            // BN_import
            // 
            this.BN_import.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_import.Image = global::BrasaTro.Properties.Resources.sys_restore;
            this.BN_import.ImagePaddingHorizontal = 8;
            this.BN_import.Name = "BN_import";
            this.BN_import.Text = "导入";
            this.BN_import.Click += new System.EventHandler(this.BN_import_Click);
            // 
            // BN_PrintReceipt
            // 
            this.BN_PrintReceipt.BeginGroup = true;
            this.BN_PrintReceipt.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_PrintReceipt.Image = global::BrasaTro.Properties.Resources.rec_print2;
            this.BN_PrintReceipt.ImagePaddingHorizontal = 8;
            this.BN_PrintReceipt.Name = "BN_PrintReceipt";
            this.BN_PrintReceipt.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_PrintList_Print,
            this.BN_PrintList_PrintPreview});
            this.BN_PrintReceipt.Text = "打印";
            // 
            // BN_PrintList_Print
            // 
            this.BN_PrintList_Print.ImagePaddingHorizontal = 8;
            this.BN_PrintList_Print.Name = "BN_PrintList_Print";
            this.BN_PrintList_Print.Text = "打印";
            this.BN_PrintList_Print.Click += new System.EventHandler(this.BN_PrintList_Print_Click);
            // 
            // BN_PrintList_PrintPreview
            // 
            this.BN_PrintList_PrintPreview.ImagePaddingHorizontal = 8;
            this.BN_PrintList_PrintPreview.Name = "BN_PrintList_PrintPreview";
            this.BN_PrintList_PrintPreview.Text = "打印预览";
            this.BN_PrintList_PrintPreview.Click += new System.EventHandler(this.BN_PrintList_PrintPreview_Click);
            // 
            // BN_advance
            // 
            this.BN_advance.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_advance.Image = global::BrasaTro.Properties.Resources.sys_restore;
            this.BN_advance.ImagePaddingHorizontal = 8;
            this.BN_advance.Name = "BN_advance";
            this.BN_advance.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BN_update});
            this.BN_advance.Text = "高级";
            // 
            // BN_update
            // 
            this.BN_update.ImagePaddingHorizontal = 8;
            this.BN_update.Name = "BN_update";
            this.BN_update.Text = "老版升级";
            this.BN_update.Click += new System.EventHandler(this.BN_update_Click);
            // 
            // BN_Help
            // 
            this.BN_Help.BeginGroup = true;
            this.BN_Help.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BN_Help.Image = global::BrasaTro.Properties.Resources.win_help;
            this.BN_Help.ImagePaddingHorizontal = 8;
            this.BN_Help.Name = "BN_Help";
            this.BN_Help.Text = "帮助";
            this.BN_Help.Click += new System.EventHandler(this.BN_Help_Click);
            // 
            // tsb_Close
            // 
            this.tsb_Close.BeginGroup = true;
            this.tsb_Close.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.tsb_Close.GlobalName = "bPrint";
            this.tsb_Close.Image = global::BrasaTro.Properties.Resources.win_close;
            this.tsb_Close.ImagePaddingHorizontal = 8;
            this.tsb_Close.Name = "tsb_Close";
            this.tsb_Close.Text = "关闭";
            this.tsb_Close.Click += new System.EventHandler(this.tsb_Close_Click);
            // 
            // tabItem1
            // 
            this.tabItem1.AttachedControl = this.tabControlPanel1;
            this.tabItem1.Name = "tabItem1";
            this.tabItem1.Text = "收费管理";
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = null;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // frmPREFee
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(801, 454);
            this.Controls.Add(this.P_Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPREFee";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "押金(预收款)收费管理";
            this.Load += new System.EventHandler(this.frmPREFee_Load);
            this.P_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabControlPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.customTabControl2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.p_navigate.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar3)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void InitDataGridView2()
        {
            this.table2.BeginUpdate();

            XPTable.Models.TextColumn colorder = new XPTable.Models.TextColumn();
            colorder.Text = "序号";
            colorder.Alignment = XPTable.Models.ColumnAlignment.Center;
            colorder.Editable = false;
            colorder.Width = 40;
            colorder.Sortable = false;

            XPTable.Models.TextColumn is_hj = new XPTable.Models.TextColumn();
            is_hj.Text = "状态";
            is_hj.Alignment = XPTable.Models.ColumnAlignment.Center;
            is_hj.Editable = true;
            is_hj.Width = 35;
            is_hj.Visible = false;
            is_hj.Sortable = false;

            XPTable.Models.TextColumn t_fph_id = new XPTable.Models.TextColumn();
            t_fph_id.Text = "流水号";
            t_fph_id.Alignment = XPTable.Models.ColumnAlignment.Center;
            t_fph_id.Editable = false;
            t_fph_id.Width = 100;

            XPTable.Models.TextColumn t_user_id = new XPTable.Models.TextColumn();
            t_user_id.Text = "房间编号";
            t_user_id.Alignment = XPTable.Models.ColumnAlignment.Center;
            t_user_id.Editable = false;
            t_user_id.Width = AppStart.getwidthconfig("frmuser_userid_colwidth", 100);

            XPTable.Models.TextColumn t_user_name = new XPTable.Models.TextColumn();
            t_user_name.Text = "客户名称";
            t_user_name.Editable = false;
            t_user_name.Alignment = XPTable.Models.ColumnAlignment.Center;
            t_user_name.Width = AppStart.getwidthconfig("frmuser_username_colwidth", 150);

            XPTable.Models.TextColumn t_print_fpid = new XPTable.Models.TextColumn();
            t_print_fpid.Text = "凭证号";
            t_print_fpid.Editable = false;
            t_print_fpid.Width = 80;
            t_print_fpid.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn t_fee_desp = new XPTable.Models.TextColumn();
            t_fee_desp.Text = "收款事由";
            t_fee_desp.Editable = false;
            t_fee_desp.Width = 120;
            t_fee_desp.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn t_pay_time = new XPTable.Models.TextColumn();
            t_pay_time.Text = "收款时间";
            t_pay_time.Editable = false;
            t_pay_time.Width = 130;
            t_pay_time.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn t_fee_amount = new XPTable.Models.TextColumn();
            t_fee_amount.Text = "金额";
            t_fee_amount.Editable = false;
            t_fee_amount.Width = 80;
            t_fee_amount.Alignment = XPTable.Models.ColumnAlignment.Right;

            XPTable.Models.TextColumn t_fee_status = new XPTable.Models.TextColumn();
            t_fee_status.Text = "状态";
            t_fee_status.Editable = false;
            t_fee_status.Width = 60;
            t_fee_status.Alignment = XPTable.Models.ColumnAlignment.Center;


            XPTable.Models.TextColumn t_fee_man = new XPTable.Models.TextColumn();
            t_fee_man.Text = "经手人";
            t_fee_man.Editable = false;
            t_fee_man.Width = 80;
            t_fee_man.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn t_pay_man = new XPTable.Models.TextColumn();
            t_pay_man.Text = "操作人员";
            t_pay_man.Editable = false;
            t_pay_man.Width = 80;
            t_pay_man.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn t_fee_classid = new XPTable.Models.TextColumn();
            t_fee_classid.Text = "类型";
            t_fee_classid.Editable = false;
            t_fee_classid.Width = 80;
            t_fee_classid.Alignment = XPTable.Models.ColumnAlignment.Center;
            t_fee_classid.Visible = false;

            XPTable.Models.TextColumn t_fee_name = new XPTable.Models.TextColumn();
            t_fee_name.Text = "收费项目名称";
            t_fee_name.Editable = false;
            t_fee_name.Width = AppStart.getwidthconfig("frmfeeitem_feename_colwidth", 160);
            t_fee_name.Alignment = XPTable.Models.ColumnAlignment.Center;

            XPTable.Models.TextColumn t_payment = new XPTable.Models.TextColumn();
            t_payment.Text = "收款方式";
            t_payment.Editable = false;
            t_payment.Width = 80;
            t_payment.Alignment = XPTable.Models.ColumnAlignment.Center;

            // The amount column sits at index 12 and shows two decimals. The class id column at 13
            // is hidden.
            table2.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]
				{ colorder,is_hj,t_fph_id,
                  t_user_id,t_user_name,
                  t_fee_name, 
                  t_print_fpid,t_fee_desp,
                  t_pay_time,t_fee_status,
                  t_fee_man,t_pay_man,
                  commonclass.getNumbercolumn("金额",80,2,false,true,true,"",6), 
                  t_fee_classid,t_payment});

            table2.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table2.TableModel = new XPTable.Models.TableModel();
            table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;

            table2.FullRowSelect = true;
            table2.NoItemsText = "";

            table2.EndUpdate();
        }

        private void ResetTable(XPTable.Models.Table selectTable)
        {
            commonclass.ResetTable(selectTable, commonclass.TableRowDefaultHeight, "");
        }

        private string getswherestring()
        {
            string s_where = "";
            // Each filled field adds a substring match. An empty field adds nothing, so all fields
            // blank lists every record.
            if (user_id.Text != "") s_where += " and wg_userinit.user_id like '%" + sqlstr(user_id.Text) + "%' ";
            if (t_fph.Text != "") s_where += " and wg_feerecs_his.fph_id like '%" + sqlstr(t_fph.Text) + "%' ";
            if (slogin.Text != "") s_where += " and wg_feerecs_his.pay_man like '%" + sqlstr(slogin.Text) + "%' ";
            if (t_payment.Text != "") s_where += " and wg_feerecs_his.payment like '%" + sqlstr(t_payment.Text) + "%' ";
            // The start date is compared from the first second of the chosen day, and only when
            // its checkbox is ticked.
            if (t_time_start.Checked) s_where += " and wg_feerecs_his.pay_time>='" + Basicfs.GetTimeString(t_time_start.Value).Substring(0, 10) + " 00:00:00' ";
            // The end bound is the last second of the chosen day, so that whole day is included.
            if (t_time_end.Checked) s_where += " and wg_feerecs_his.pay_time<='" + Basicfs.GetTimeString(t_time_end.Value).Substring(0, 10) + " 23:59:59' ";
            return s_where;
        }

        private void tsb_Find_Click(object sender, EventArgs e)
        {
            if (!this.tsb_Find.Enabled) return;
            this.Cursor = Cursors.WaitCursor;
            this.tsb_Find.Enabled = false;
            this.BN_Delete.Enabled = false;

            this.AddMsg("正在查询,请稍候...");
            AppStart.ShowWait();

            this.ResetTable(this.table2);

            this.ListFeeRecs(this.table2, getswherestring());
            // A new search clears the remembered room and fee item, so the entry dialogs open
            // blank.
            this.s_selected_userid = "";
            this.s_selected_feename = "";

            this.AddMsg("Ready");
            this.tsb_Find.Enabled = true;
            AppStart.HideWait();

            this.BN_PrintReceipt.Enabled = false;
            this.Cursor = Cursors.Arrow;
        }

        private void ListFeeRecs(XPTable.Models.Table workTable, string sQueryWhere)
        {
            string s_SQLString = "select ";
            s_SQLString += "wg_userinit.user_address as user_address,";
            s_SQLString += "wg_userinit.user_name as user_name_temp,";
            s_SQLString += "wg_feerecs_his.fs_id as fs_id,";
            s_SQLString += "wg_feerecs_his.rp_id as rp_id,";
            s_SQLString += "wg_feerecs_his.user_id as user_id,";
            s_SQLString += "wg_feerecs_his.user_name as user_name,";
            s_SQLString += "wg_feerecs_his.fee_no as fee_no,";
            s_SQLString += "wg_feerecs_his.fee_name as fee_name,";
            s_SQLString += "wg_feerecs_his.start_time as start_time,";
            s_SQLString += "wg_feerecs_his.end_time as end_time,";
            s_SQLString += "wg_feerecs_his.fee_style as fee_style,";
            s_SQLString += "wg_feerecs_his.fee_type as fee_type,";
            s_SQLString += "wg_feerecs_his.pay_time as pay_time,";
            s_SQLString += "wg_feerecs_his.pay_man as pay_man,";
            s_SQLString += "wg_feerecs_his.fph_id as fph_id,";
            s_SQLString += "wg_feerecs_his.fee_status as fee_status,";
            s_SQLString += "wg_feerecs_his.fee_note as fee_note,";
            s_SQLString += "wg_feerecs_his.rec_status as rec_status,";
            s_SQLString += "wg_feerecs_his.last_num as last_num,";
            s_SQLString += "wg_feerecs_his.this_num as this_num,";
            s_SQLString += "wg_feerecs_his.fee_num as fee_num,";
            s_SQLString += "wg_feerecs_his.fee_bl as fee_bl,";
            s_SQLString += "wg_feerecs_his.fee_price as fee_price,";
            s_SQLString += "wg_feerecs_his.fee_zllater as fee_zllater,";
            s_SQLString += "wg_feerecs_his.fee_total as fee_total ";
            s_SQLString += "from wg_feerecs_his, wg_feeitem, wg_userinit, wg_building, wg_city ";
            s_SQLString += "where wg_userinit.city_id=wg_city.city_id and wg_feerecs_his.fee_no=wg_feeitem.fee_no and wg_userinit.user_id=wg_feerecs_his.user_id and wg_userinit.build_id=wg_building.wb_id ";
            // Only rooms in estates the login may access are listed. The list is a comma-separated
            // value inserted into the SQL text as it is.
            s_SQLString += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            // This screen lists only deposit ("02") and advance-payment ("03") records.
            s_SQLString += "and wg_feerecs_his.fee_classid in('02', '03')";

            DataSet odbcSet = new DataSet();
            // Newest payments come first. When there are no rows, the table keeps whatever
            // ResetTable left.
            int num = AppStart.DataResp.Readdata(s_SQLString + sQueryWhere + " order by wg_feerecs_his.pay_time desc", ref odbcSet);
            if (num < 1)
            {
                return;
            }

            // Each row has 15 cells whose positions the rest of the form reads by index. 0 is the
            // display order. 1 is "0" for a data row or "1" for the total row. 2 is the serial
            // number, 3 the room number, 4 the customer name and 5 the fee item. 6 is the voucher
            // number, 7 the reason, 8 the payment time and 9 the direction text. 10 is the
            // handler, 11 the operator, 12 the amount, 13 the class id and 14 the payment method.
            // Changing this order also means changing RebuildRows, the selection handler, the
            // delete and print handlers, and AddRows.
            XPTable.Models.Row[] rowTemp = new XPTable.Models.Row[num];
            // This is 0 with a scale of 2, so sums keep two decimal places, such as 0.00.
            decimal thissum = new decimal(0, 0, 0, false, 2);
            for (int j = 0; j < num; j++)
            {
                // DoEvents keeps the window responsive while each row triggers extra queries.
                System.Windows.Forms.Application.DoEvents();


                string s_fs_id = odbcSet.Tables[0].Rows[j]["fs_id"].ToString();
                string s_user_name = odbcSet.Tables[0].Rows[j]["user_name"].ToString();
                string s_user_name_temp = odbcSet.Tables[0].Rows[j]["user_name_temp"].ToString();
                // A history row with an empty customer name is filled in from the room record. The
                // database is updated while the list is being read, so later queries see the name.
                if (s_user_name == "")
                {
                    AppStart.DataResp.Execcommand("update wg_feerecs_his set user_name='" + sqlstr(s_user_name_temp) + "' where fs_id='" + sqlstr(s_fs_id) + "'");
                    s_user_name = s_user_name_temp;
                }
                rowTemp[j] = new XPTable.Models.Row();
                rowTemp[j].Cells.Add(new XPTable.Models.Cell((j + 1).ToString()));
                rowTemp[j].Cells.Add(new XPTable.Models.Cell("0"));
                rowTemp[j].Cells.Add(new XPTable.Models.Cell(odbcSet.Tables[0].Rows[j]["fph_id"].ToString()));
                rowTemp[j].Cells.Add(new XPTable.Models.Cell(odbcSet.Tables[0].Rows[j]["user_id"].ToString()));
                rowTemp[j].Cells.Add(new XPTable.Models.Cell(s_user_name));
                rowTemp[j].Cells.Add(new XPTable.Models.Cell(odbcSet.Tables[0].Rows[j]["fee_name"].ToString()));
                Feefplist fplist = new Feefplist();
                // This runs one extra query per row. If no receipt row exists, fplist keeps its
                // defaults.
                getfphinfo(odbcSet.Tables[0].Rows[j]["user_id"].ToString(), odbcSet.Tables[0].Rows[j]["fph_id"].ToString(), ref fplist);

                rowTemp[j].Cells.Add(new XPTable.Models.Cell(fplist.print_fpid));
                rowTemp[j].Cells.Add(new XPTable.Models.Cell(fplist.fee_desp));
                try
                {
                    rowTemp[j].Cells.Add(new XPTable.Models.Cell(odbcSet.Tables[0].Rows[j]["pay_time"].ToString()));
                }
                catch
                {
                    rowTemp[j].Cells.Add(new XPTable.Models.Cell(""));
                }
                // Only "0" counts as a receipt. Any other status is shown as an outflow in red.
                if (odbcSet.Tables[0].Rows[j]["fee_status"].ToString() == "0")
                {
                    rowTemp[j].Cells.Add(new XPTable.Models.Cell("收取"));
                    rowTemp[j].ForeColor = Color.Black;
                }
                else
                {
                    rowTemp[j].Cells.Add(new XPTable.Models.Cell("支出"));
                    rowTemp[j].ForeColor = Color.Red;
                }
                rowTemp[j].Cells.Add(new XPTable.Models.Cell(fplist.fee_man));
                rowTemp[j].Cells.Add(new XPTable.Models.Cell(odbcSet.Tables[0].Rows[j]["pay_man"].ToString()));


                rowTemp[j].Cells.Add(new XPTable.Models.Cell(decimal.Parse(odbcSet.Tables[0].Rows[j]["fee_total"].ToString())));
                rowTemp[j].Cells.Add(new XPTable.Models.Cell(fplist.fee_classid));
                rowTemp[j].Cells.Add(new XPTable.Models.Cell(fplist.payment));
                // The total is the signed sum. For example, receipts of 100.00 and 30.00 with a
                // refund of -50.00 total 80.00.
                thissum = thissum + decimal.Parse(odbcSet.Tables[0].Rows[j]["fee_total"].ToString());
            }
            workTable.BeginUpdate();
            workTable.TableModel = new XPTable.Models.TableModel(rowTemp);
            workTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            workTable.EndUpdate();


            workTable.BeginUpdate();
            // The total row is flagged "1" in cell 1, labelled in cell 11, and its sum goes into
            // cell 12.
            string[] sRowText ={ 
                            "",                               // 0
                            "1",                               // 1
                            "",          // 2
                            "",          // 3
                            "",                             // 4
                            "",                     // 5
                            "",     // 6
                            "",               // 7
                            "",         // 8
                            "",         // 9
                            "",         // 10
                            "合计",   //11
                            thissum.ToString("0.00"),                         // 12
                            "",                         // 13
                            ""}; 
            XPTable.Models.Row oItem = new XPTable.Models.Row();
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[0]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[1]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[2]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[3]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[4]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[5]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[6]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[7]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[8]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[9]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[10]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[11]));
            oItem.Cells.Add(new XPTable.Models.Cell(thissum));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[13]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[14]));
            oItem.ForeColor = System.Drawing.Color.Red;
            workTable.TableModel.Rows.Add(oItem);
            // The view scrolls to the appended total row.
            workTable.EnsureVisible(workTable.TableModel.Rows.Count - 1, 0);
            workTable.EndUpdate();
        }

        private void getfphinfo(string suserid, string sfphid, ref Feefplist feesprec)
        {
            DataSet odbcSet = new DataSet();
            // If no receipt row is found, feesprec is left exactly as the caller passed it.
            if (AppStart.DataResp.Readdata("select * from wg_feefph where fph_id='" + sqlstr(sfphid) + "'", ref odbcSet) == 0) return;
            feesprec.print_fpid = odbcSet.Tables[0].Rows[0]["print_fpid"].ToString();
            feesprec.fee_desp = odbcSet.Tables[0].Rows[0]["fee_desp"].ToString();
            feesprec.fee_man = odbcSet.Tables[0].Rows[0]["fee_man"].ToString();
            feesprec.fee_classid = odbcSet.Tables[0].Rows[0]["fee_classid"].ToString();
            feesprec.payment = odbcSet.Tables[0].Rows[0]["payment"].ToString();
        }

        private void user_id_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.tsb_Find_Click(null, null);
        }

        private void user_name_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.tsb_Find_Click(null, null);
        }

        private void user_tel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.tsb_Find_Click(null, null);
        }

        private void user_address_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.tsb_Find_Click(null, null);
        }

        private string get_pftid(string s_name)
        {
            DataSet odbcSet = new DataSet();
            // An id is returned only when exactly one type has this name. Otherwise the result is
            // an empty string.
            if (AppStart.DataResp.Readdata("select * from wg_prefeetype where pft_name='" + sqlstr(s_name) + "'", ref odbcSet) == 1)
            {
                return odbcSet.Tables[0].Rows[0]["pft_id"].ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 新增收支记录
        /// </summary>
        /// <param name="status">0 收款 1 退款</param>
        /// <returns></returns>
        private bool AddRows(string suser_id, string suser_name, string sfee_amount, string sfee_name, string sfee_desp, string sfee_man, string spayment, string sfee_pzid, string sfee_date, bool isprint, int status)
        {
            //status  0 收款 1 退款
            decimal dfee_amount = new decimal(0, 0, 0, false, 2);
            try
            {
                dfee_amount = decimal.Parse(sfee_amount);
            }
            catch
            {
                MessageBox.Show("金额格式错误,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // The amount is always entered as positive. The sign comes only from status, so zero
            // or a negative entry is rejected here.
            if (dfee_amount <= 0)
            {
                MessageBox.Show("金额应大于0,请检查!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (sfee_desp == "")
            {
                MessageBox.Show("请填写摘要信息!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            FeeRec feeRec = new FeeRec();
            Feefplist feesprec = new Feefplist();
            string sequeField = "";
            long sequeIndex = 0;
            string s_serno = "";
            // The serial comes from PrintReport together with the sequence index. The index is
            // written back inside T_PREFee_Add, in the same transaction as the inserts.
            if (!PrintReport.Get_fph_id(ref s_serno, ref sequeIndex))
            {
                MessageBox.Show("收费流水号获取失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            feesprec.fph_id = s_serno;
            feeRec.fph_id = s_serno;

            string s_fs_id = "";
            if (!Dataapps.getsequence("wg_feerecs", 14, ref s_fs_id))
            {
                MessageBox.Show("收费流水号获取失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            feeRec.fs_id = s_fs_id;

            DataSet dsfeetemp = new DataSet();
            // The item name must match exactly one deposit or advance-payment item. Zero or
            // duplicate matches stop the entry.
            if (AppStart.DataResp.Readdata("select * from wg_feeitem where fee_name='" + sqlstr(sfee_name) + "' and fee_type in('押金', '预收款')", ref dsfeetemp) != 1)
            {
                MessageBox.Show("收费项目不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            feeRec.user_id = suser_id;
            feeRec.user_name = suser_name;
            feeRec.fee_no = dsfeetemp.Tables[0].Rows[0]["fee_no"].ToString();
            feeRec.fee_name = dsfeetemp.Tables[0].Rows[0]["fee_name"].ToString();

            feeRec.fee_style = dsfeetemp.Tables[0].Rows[0]["fee_style"].ToString();
            feeRec.fee_type = dsfeetemp.Tables[0].Rows[0]["fee_type"].ToString();
            feeRec.fee_sffs = dsfeetemp.Tables[0].Rows[0]["fee_sffs"].ToString();
            feeRec.fee_price = dfee_amount;
            feeRec.wglx_id = "";
            feeRec.fee_zllater = new decimal(0, 0, 0, false, 2);
            feeRec.fee_num = new decimal(0, 0, 0, false, 2);

            feeRec.create_time = sfee_date;
            feeRec.create_man = AppStart.sLoginId;
            feeRec.pay_time = sfee_date;
            feeRec.pay_man = AppStart.sLoginId;
            feeRec.change_status = "0";
            feeRec.rec_status = "3";

            if (status == 0)
            {
                feeRec.fee_status = "0";
                feeRec.fee_total = dfee_amount;
                feesprec.fee_status = "0";
                feesprec.fee_total = dfee_amount;
                feesprec.fee_total_ss = dfee_amount;
            }
            else
            {
                feeRec.fee_status = "1";
                // A refund is stored as a negative total. Entering 50.00 as a refund writes -50.00
                // to fee_total, fee_ss and the receipt totals.
                feeRec.fee_total = (-1) * dfee_amount;
                feesprec.fee_status = "1";
                feesprec.fee_total = (-1) * dfee_amount;
                feesprec.fee_total_ss = (-1) * dfee_amount;
            }

            feeRec.last_num = new decimal(0, 0, 0, false, 2);
            feeRec.this_num = new decimal(0, 0, 0, false, 2);
            feeRec.fee_bl = new decimal(0, 0, 0, false, 2);

            // The class id follows the item's fee_type. The lookup above limits fee_type to these
            // two values, so one branch always sets it.
            if (dsfeetemp.Tables[0].Rows[0]["fee_type"].ToString() == "押金")
            {
                feeRec.fee_classid = "02";
                feesprec.fee_classid = "02";
            }
            else if (dsfeetemp.Tables[0].Rows[0]["fee_type"].ToString() == "预收款")
            {
                feeRec.fee_classid = "03";
                feesprec.fee_classid = "03";
            }

            feeRec.fee_ss = feeRec.fee_total;
            feeRec.payment = spayment;

            feesprec.user_id = suser_id;
            feesprec.user_name = suser_name;
            feesprec.fee_desp = sfee_desp;
            feesprec.fee_man = sfee_man;
            feesprec.fee_youhui = new decimal(0, 0, 0, false, 2);
            feesprec.fee_zllater = new decimal(0, 0, 0, false, 2);

            feesprec.fph_shenhe_status = "0";
            feesprec.last_tryzero = new decimal(0, 0, 0, false, 2);
            feesprec.this_tryzero = new decimal(0, 0, 0, false, 2);
            feesprec.payment = spayment;
            feesprec.pay_man = AppStart.sLoginId;
            feesprec.pay_time = sfee_date;
            feesprec.print_fpid = sfee_pzid;

            // The grid row is added only after both records are committed. A failed write leaves
            // the grid unchanged.
            if (!T_PREFee_Add(feesprec, feeRec, sequeIndex, ref sequeField))
            {
                return false;
            }

            this.table2.BeginUpdate();
            string[] sRowText ={ 
                            "",                               // 0
                            "0",                               // 1
                            "",                               // 2
                            suser_id,                               // 3
                            suser_name,          // 4
                            sfee_name,          // 5
                            sfee_pzid,          // 6
                            sfee_desp,                             // 7
                            sfee_date,                     // 8
                            "",     // 9
                            "",     // 10
                            "",               // 11
                            "",         // 12
                            "",     //13 
                            spayment};        //14
            if (feeRec.fee_type == "押金")
            {
                // The displayed serial carries the same YJ or YS prefix that T_PREFee_Add stores.
                sRowText[2] = "YJ" + s_serno;
            }
            else if (feeRec.fee_type == "预收款")
            {
                sRowText[2] = "YS" + s_serno;
            }

            if (status == 0)
            {
                sRowText[9] = "收取";
                sRowText[12] = dfee_amount.ToString("0.00");
            }
            else
            {
                sRowText[9] = "支出";
                sRowText[12] = ((-1) * dfee_amount).ToString("0.00");
            }
            sRowText[10] = sfee_man;
            sRowText[11] = AppStart.sLoginId;
            if (feeRec.fee_type == "押金")
            {
                sRowText[13] = "02";
            }
            else if (feeRec.fee_type == "预收款")
            {
                sRowText[13] = "03";
            }
            else
            {
                sRowText[13] = "01";
            }
            sRowText[14] = spayment;

            XPTable.Models.Row oItem = new XPTable.Models.Row();
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[0]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[1]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[2]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[3]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[4]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[5]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[6]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[7]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[8]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[9]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[10]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[11]));
            // The amount cell holds a decimal, not text. RebuildRows and the print handlers read
            // it through Cell.Data.
            oItem.Cells.Add(new XPTable.Models.Cell(Basicfs.getdecimal(sRowText[12])));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[13]));
            oItem.Cells.Add(new XPTable.Models.Cell(sRowText[14]));
            this.table2.TableModel.Rows.Add(oItem);
            this.table2.EnsureVisible(this.table2.TableModel.Rows.Count - 1, 0);
            this.table2.EndUpdate();
            commonclass.BuildRowIndex(this.table2);
            // Printing happens only after the record is saved and only when a printer is present.
            // A print failure does not undo the entry.
            if (isprint && printerclass.checkprinter())
            {
                printsj(sRowText, feeRec.fee_classid);
            }
            return true;
        }

        private bool T_PREFee_Add(Feefplist fplist, FeeRec feeRec, long sequeIndex, ref string s_errmsg)
        {
            try
            {
                if (!AppStart.DataResp.CreateDataSource()) return false;
                OdbcCommand oDBCCommand = AppStart.DataResp.odbcconnection.CreateCommand();
                // The two inserts and the sequence update either all commit or all roll back. A
                // failure at any step returns false with nothing written.
                OdbcTransaction oDbTran = AppStart.DataResp.odbcconnection.BeginTransaction();
                oDBCCommand.Connection = AppStart.DataResp.odbcconnection;
                oDBCCommand.Transaction = oDbTran;
                try
                {
                    oDBCCommand.Parameters.Clear();
                    oDBCCommand.CommandText = "insert into wg_feerecs_his(fs_id, rp_id, fee_no, fee_name, user_id, wglx_id, start_time, end_time, last_num, this_num, fee_price, fee_num, fee_bl, fee_total, create_time, create_man, verify_time, verify_man, pay_time, pay_man, fee_style, fee_type, rec_status, fph_id, payment, fee_start, fee_end, fee_zllater, ps_id, read_date, change_status, fee_classid, fee_status, fee_sffs, fee_ss, fee_ishand, user_name) " +
                     "values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    oDBCCommand.Parameters.Add("@fs_id", OdbcType.VarChar, 20, "@fs_id").Value = feeRec.fs_id;
                    oDBCCommand.Parameters.Add("@rp_id", OdbcType.VarChar, 20, "@rp_id").Value = feeRec.rp_id;
                    oDBCCommand.Parameters.Add("@fee_no", OdbcType.VarChar, 20, "@fee_no").Value = feeRec.fee_no;
                    oDBCCommand.Parameters.Add("@fee_name", OdbcType.VarChar, 50, "@fee_name").Value = feeRec.fee_name;
                    oDBCCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = feeRec.user_id;
                    oDBCCommand.Parameters.Add("@wglx_id", OdbcType.VarChar, 20, "@wglx_id").Value = feeRec.wglx_id;
                    oDBCCommand.Parameters.Add("@start_time", OdbcType.VarChar, 20, "@start_time").Value = feeRec.start_time;
                    oDBCCommand.Parameters.Add("@end_time", OdbcType.VarChar, 20, "@end_time").Value = feeRec.end_time;
                    oDBCCommand.Parameters.Add("@last_num", OdbcType.Decimal, 0, "@last_num").Value = feeRec.last_num;
                    oDBCCommand.Parameters.Add("@this_num", OdbcType.Decimal, 0, "@this_num").Value = feeRec.this_num;
                    oDBCCommand.Parameters.Add("@fee_price", OdbcType.Decimal, 0, "@fee_price").Value = feeRec.fee_price;
                    oDBCCommand.Parameters.Add("@fee_num", OdbcType.Decimal, 0, "@fee_num").Value = feeRec.fee_num;
                    oDBCCommand.Parameters.Add("@fee_bl", OdbcType.Decimal, 0, "@fee_bl").Value = feeRec.fee_bl;
                    oDBCCommand.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = feeRec.fee_total;
                    oDBCCommand.Parameters.Add("@create_time", OdbcType.VarChar, 20, "@create_time").Value = feeRec.create_time;
                    oDBCCommand.Parameters.Add("@create_man", OdbcType.VarChar, 20, "@create_man").Value = feeRec.create_man;
                    oDBCCommand.Parameters.Add("@verify_time", OdbcType.VarChar, 20, "@verify_time").Value = feeRec.verify_time;
                    oDBCCommand.Parameters.Add("@verify_man", OdbcType.VarChar, 20, "@verify_man").Value = feeRec.verify_man;
                    oDBCCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = feeRec.pay_time;
                    oDBCCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = feeRec.pay_man;
                    oDBCCommand.Parameters.Add("@fee_style", OdbcType.VarChar, 20, "@fee_style").Value = feeRec.fee_style;
                    oDBCCommand.Parameters.Add("@fee_type", OdbcType.VarChar, 20, "@fee_type").Value = feeRec.fee_type;
                    oDBCCommand.Parameters.Add("@rec_status", OdbcType.VarChar, 20, "@rec_status").Value = feeRec.rec_status;
                    // Only "押金" and "预收款" get an fph_id parameter. AddRows only loads fee items of
                    // those two types, so one branch always matches. The YJ or YS prefix must
                    // match the one written to wg_feefph below and the one shown in the grid.
                    if (feeRec.fee_type == "押金")
                    {
                        oDBCCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YJ" + feeRec.fph_id;
                    }
                    else if (feeRec.fee_type == "预收款")
                    {
                        oDBCCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YS" + feeRec.fph_id;
                    }
                    oDBCCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = feeRec.payment;
                    oDBCCommand.Parameters.Add("@fee_start", OdbcType.VarChar, 20, "@fee_start").Value = feeRec.fee_start;
                    oDBCCommand.Parameters.Add("@fee_end", OdbcType.VarChar, 20, "@fee_end").Value = feeRec.fee_end;
                    oDBCCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = feeRec.fee_zllater;
                    oDBCCommand.Parameters.Add("@ps_id", OdbcType.VarChar, 20, "@ps_id").Value = feeRec.ps_id;
                    oDBCCommand.Parameters.Add("@read_date", OdbcType.VarChar, 20, "@read_date").Value = feeRec.read_date;
                    oDBCCommand.Parameters.Add("@change_status", OdbcType.VarChar, 2, "@change_status").Value = feeRec.change_status;
                    oDBCCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = feeRec.fee_classid;
                    oDBCCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = fplist.fee_status;
                    oDBCCommand.Parameters.Add("@fee_sffs", OdbcType.VarChar, 20, "@fee_sffs").Value = feeRec.fee_sffs;
                    oDBCCommand.Parameters.Add("@fee_ss", OdbcType.Decimal, 0, "@fee_ss").Value = feeRec.fee_ss;
                    oDBCCommand.Parameters.Add("@fee_ishand", OdbcType.VarChar, 20, "@fee_ishand").Value = "0";
                    oDBCCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = feeRec.user_name;

                    if (oDBCCommand.ExecuteNonQuery() < 1)
                    {
                        oDbTran.Rollback();
                        return false;
                    }

                    oDBCCommand.Parameters.Clear();
                    oDBCCommand.CommandText = "insert into wg_feefph(fph_id,user_id,pay_man,pay_time,last_tryzero,this_tryzero,fee_total,fee_total_ss,print_fpid,payment,fee_youhui,fee_zllater,fee_classid,fee_desp,fee_status,fee_man,fph_shenhe_status,fph_shenhe_time,fph_shenhe_man,fph_note,user_name,fee_yhchkstatus) " +
                      "values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    // This must use the same prefix rule as the history insert, so the history row
                    // and the receipt row share one fph_id.
                    if (feeRec.fee_type == "押金")
                    {
                        oDBCCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YJ" + fplist.fph_id;
                    }
                    else if (feeRec.fee_type == "预收款")
                    {
                        oDBCCommand.Parameters.Add("@fph_id", OdbcType.VarChar, 50, "@fph_id").Value = "YS" + fplist.fph_id;
                    }
                    oDBCCommand.Parameters.Add("@user_id", OdbcType.VarChar, 20, "@user_id").Value = fplist.user_id;
                    oDBCCommand.Parameters.Add("@pay_man", OdbcType.VarChar, 20, "@pay_man").Value = fplist.pay_man;
                    oDBCCommand.Parameters.Add("@pay_time", OdbcType.VarChar, 20, "@pay_time").Value = fplist.pay_time;
                    oDBCCommand.Parameters.Add("@last_tryzero", OdbcType.Decimal, 0, "@last_tryzero").Value = fplist.last_tryzero;
                    oDBCCommand.Parameters.Add("@this_tryzero", OdbcType.Decimal, 0, "@this_tryzero").Value = fplist.this_tryzero;
                    oDBCCommand.Parameters.Add("@fee_total", OdbcType.Decimal, 0, "@fee_total").Value = fplist.fee_total;
                    oDBCCommand.Parameters.Add("@fee_total_ss", OdbcType.Decimal, 0, "@fee_total_ss").Value = fplist.fee_total_ss;
                    oDBCCommand.Parameters.Add("@print_fpid", OdbcType.VarChar, 20, "@print_fpid").Value = fplist.print_fpid;
                    oDBCCommand.Parameters.Add("@payment", OdbcType.VarChar, 20, "@payment").Value = fplist.payment;
                    oDBCCommand.Parameters.Add("@fee_youhui", OdbcType.Decimal, 0, "@fee_youhui").Value = fplist.fee_youhui;
                    oDBCCommand.Parameters.Add("@fee_zllater", OdbcType.Decimal, 0, "@fee_zllater").Value = fplist.fee_zllater;
                    oDBCCommand.Parameters.Add("@fee_classid", OdbcType.VarChar, 20, "@fee_classid").Value = fplist.fee_classid;
                    oDBCCommand.Parameters.Add("@fee_desp", OdbcType.VarChar, 100, "@fee_desp").Value = fplist.fee_desp;
                    oDBCCommand.Parameters.Add("@fee_status", OdbcType.VarChar, 20, "@fee_status").Value = fplist.fee_status;
                    oDBCCommand.Parameters.Add("@fee_man", OdbcType.VarChar, 20, "@fee_man").Value = fplist.fee_man;
                    oDBCCommand.Parameters.Add("@fph_shenhe_status", OdbcType.VarChar, 20, "@fph_shenhe_status").Value = fplist.fph_shenhe_status;
                    oDBCCommand.Parameters.Add("@fph_shenhe_time", OdbcType.VarChar, 20, "@fph_shenhe_time").Value = fplist.fph_shenhe_time;
                    oDBCCommand.Parameters.Add("@fph_shenhe_man", OdbcType.VarChar, 20, "@fph_shenhe_man").Value = fplist.fph_shenhe_man;
                    oDBCCommand.Parameters.Add("@fph_note", OdbcType.VarChar, 500, "@fph_note").Value = fplist.fph_note;
                    oDBCCommand.Parameters.Add("@user_name", OdbcType.VarChar, 50, "@user_name").Value = fplist.user_name;
                    oDBCCommand.Parameters.Add("@fee_yhchkstatus", OdbcType.VarChar, 20, "@fee_yhchkstatus").Value = "1";

                    if (oDBCCommand.ExecuteNonQuery() < 1)
                    {
                        oDbTran.Rollback();
                        return false;
                    }

                    oDBCCommand.Parameters.Clear();
                    // The sequence row is keyed by the first six characters of the unprefixed
                    // serial, so the serial must start with a six-character month id. This update
                    // runs in the same transaction as the two inserts. If no sequence row matches,
                    // both inserts are rolled back.
                    oDBCCommand.CommandText = "update wg_sequence set seqindex='" + sequeIndex.ToString() + "' where month_id='" + fplist.fph_id.Substring(0, 6) + "'";
                    if (oDBCCommand.ExecuteNonQuery() < 1)
                    {
                        oDbTran.Rollback();
                        return false;
                    }
                    oDbTran.Commit();
                    return true;
                }
                catch (System.Exception ex)
                {
                    s_errmsg = ex.Message;
                    oDbTran.Rollback();
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        private bool DeleteRow()
        {
            int[] iSelectRow = this.table2.SelectedIndicies;
            if (iSelectRow == null) return false;
            if (iSelectRow.Length < 1) return false;
            string s_rp_id = this.table2.TableModel.Rows[iSelectRow[0]].Cells[2].Text;
            string s_fph_id = this.table2.TableModel.Rows[iSelectRow[0]].Cells[3].Text;
            string s_fee_total = this.table2.TableModel.Rows[iSelectRow[0]].Cells[12].Data.ToString();
            string s_fee_classid = this.table2.TableModel.Rows[iSelectRow[0]].Cells[13].Text;

            if (!Dataapps.T_PREFee_del(s_fph_id, s_rp_id, decimal.Parse(s_fee_total), s_fee_classid))
            {
                MessageBox.Show("删除失败!" + AppStart.DataResp.sMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.AddMsg("删除失败!" + AppStart.DataResp.sMsg);
                return false;
            }
            // A work-log entry is written only after the delete succeeds. Cell 11 holds the
            // operator.
            Dataapps.add_worklog(s_fph_id, "删除预付款项目金额" + this.table2.TableModel.Rows[iSelectRow[0]].Cells[11].Text);
            this.table2.BeginUpdate();
            // Only the first selected row is removed, and rows are renumbered afterwards.
            this.table2.TableModel.Rows.RemoveAt(iSelectRow[0]);
            this.table2.EndUpdate();
            commonclass.BuildRowIndex(this.table2);
            this.AddMsg("删除成功!");
            return true;
        }

        private void BN_Delete_Click(object sender, EventArgs e)
        {
            int[] iSelectRow = this.table2.SelectedIndicies;
            if (iSelectRow == null) return;
            if (iSelectRow.Length < 1) return;
            string s_rp_id = this.table2.TableModel.Rows[iSelectRow[0]].Cells[2].Text;
            string s_fph_id = this.table2.TableModel.Rows[iSelectRow[0]].Cells[3].Text;
            string s_fee_total = this.table2.TableModel.Rows[iSelectRow[0]].Cells[12].Text;
            string s_fee_classid = this.table2.TableModel.Rows[iSelectRow[0]].Cells[13].Text;

            // Button2 makes Cancel the default, so pressing Enter does not delete.
            if (MessageBox.Show("您的确要删除本次收费记录吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Cancel) return;

            this.Cursor = Cursors.WaitCursor;
            this.BN_Delete.Enabled = false;
            this.AddMsg("正在删除,请稍候...");
            AppStart.ShowWait();
            if (DeleteRow())
            {
                this.AddMsg("删除成功!");
            }
            else
            {
                this.AddMsg("删除失败!");
                this.BN_Delete.Enabled = true;
            }
            this.RebuildRows(this.table2);
            // After a delete that leaves only the total row, the grid is cleared, so no total is
            // shown for an empty list.
            if (this.table2.TableModel.Rows.Count == 1) this.ResetTable(this.table2);

            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        private void table2_SelectionChanged(object sender, XPTable.Events.SelectionEventArgs e)
        {
            int[] iSelectRow = this.table2.SelectedIndicies;
            if (iSelectRow == null)
            {
                this.BN_Delete.Enabled = false;
                this.BN_PrintReceipt.Enabled = false;
                this.s_selected_userid = "";
                this.s_selected_feename = "";
                this.s_selected_username = "";
            }
            else
            {
                if (iSelectRow.Length < 1)
                {
                    this.BN_Delete.Enabled = false;
                    this.BN_PrintReceipt.Enabled = false;
                    this.s_selected_userid = "";
                    this.s_selected_username = "";
                    this.s_selected_feename = "";
                }
                else
                {
                    // The total row is flagged "1" in cell 1. Selecting it disables delete and
                    // print, and it keeps the previously selected room and fee item.
                    if (this.table2.TableModel.Rows[iSelectRow[0]].Cells[1].Text == "1")
                    {
                        this.BN_Delete.Enabled = false;
                        this.BN_PrintReceipt.Enabled = false;
                    }
                    else
                    {
                        this.BN_Delete.Enabled = true;
                        this.BN_PrintReceipt.Enabled = true;
                        this.s_selected_userid = this.table2.TableModel.Rows[iSelectRow[0]].Cells[3].Text;
                        this.s_selected_username = this.table2.TableModel.Rows[iSelectRow[0]].Cells[4].Text;
                        this.s_selected_feename = this.table2.TableModel.Rows[iSelectRow[0]].Cells[5].Text;
                    }
                }
            }
        }

        private void table2_EndSort(object sender, XPTable.Events.ColumnEventArgs e)
        {
            this.RebuildRows(this.table2);
        }

        private void RebuildRows(XPTable.Models.Table selectTable)
        {
            try
            {
                if (selectTable.TableModel == null) return;
                if (selectTable.TableModel.Rows.Count < 1) return;

                // Only the last row marked "1" is remembered. It is the single total row this form
                // keeps at the bottom, and it is replaced rather than summed.
                int i_delrow = -1;
                decimal thissum = new decimal(0, 0, 0, false, 2);
                int thisrows = 0;
                if (selectTable.TableModel != null)
                {
                    if (selectTable.TableModel.Rows.Count > 0)
                    {
                        for (int i = 0; i < selectTable.TableModel.Rows.Count; i++)
                        {
                            // Only rows flagged "0" count toward the total, so the old total row
                            // is never added into the new one.
                            if (selectTable.TableModel.Rows[i].Cells[1].Text == "0")
                            {
                                thisrows++;
                                thissum += Basicfs.getdecimal(selectTable.TableModel.Rows[i].Cells[12].Data.ToString());
                            }
                            if (selectTable.TableModel.Rows[i].Cells[1].Text == "1") i_delrow = i;
                        }
                    }
                }

                // If no data rows remain, the method returns before appending anything. An empty
                // grid then never gets a lone total row.
                if (thisrows == 0) return;

                if (i_delrow >= 0)
                {
                    selectTable.BeginUpdate();
                    selectTable.TableModel.Rows.RemoveAt(i_delrow);
                    selectTable.EndUpdate();
                }
                selectTable.BeginUpdate();
                XPTable.Models.Row oItem = new XPTable.Models.Row();
                oItem.Cells.Add(new XPTable.Models.Cell(""));  //0
                oItem.Cells.Add(new XPTable.Models.Cell("1"));  //1
                oItem.Cells.Add(new XPTable.Models.Cell(""));   //2
                oItem.Cells.Add(new XPTable.Models.Cell(""));  //3
                oItem.Cells.Add(new XPTable.Models.Cell(""));  //4
                oItem.Cells.Add(new XPTable.Models.Cell(""));  //5
                oItem.Cells.Add(new XPTable.Models.Cell(""));  //6
                oItem.Cells.Add(new XPTable.Models.Cell(""));  //7
                oItem.Cells.Add(new XPTable.Models.Cell(""));  //8
                oItem.Cells.Add(new XPTable.Models.Cell(""));  //9
                oItem.Cells.Add(new XPTable.Models.Cell(""));  //10
                oItem.Cells.Add(new XPTable.Models.Cell("合计"));  //11
                oItem.Cells.Add(new XPTable.Models.Cell(thissum));  //12
                oItem.Cells.Add(new XPTable.Models.Cell(""));  //13
                oItem.Cells.Add(new XPTable.Models.Cell(""));  //14
                oItem.ForeColor = System.Drawing.Color.Red;
                selectTable.TableModel.Rows.Add(oItem);
                selectTable.EnsureVisible(selectTable.TableModel.Rows.Count - 1, 0);
                selectTable.EndUpdate();
                // Renumbering runs after the total row is appended. Data rows get their 1-based
                // position, and the total row keeps an empty order cell.
                if (selectTable.TableModel != null)
                {
                    if (selectTable.TableModel.Rows.Count > 0)
                    {
                        for (int i = 0; i < selectTable.TableModel.Rows.Count; i++)
                        {
                            if (selectTable.TableModel.Rows[i].Cells[1].Text == "0") selectTable.TableModel.Rows[i].Cells[0].Text = (i + 1).ToString();
                        }
                    }
                }
            }
            catch { }
        }

        private void tsb_Close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void BN_Help_Click(object sender, EventArgs e)
        {
            if (AppStart.is_oem) { }
            else
            {
                try
                {
                    System.Diagnostics.Process.Start("http://www.vendor.example/help/sfgl/thread-90-1-1.aspx");
                }
                catch
                {
                }
            }
        }

        private bool CheckIspftUsed(string id)
        {
            DataSet odbcSet = new DataSet();
            // This returns true only when exactly one row comes back. The query is limited to one
            // row.
            if (AppStart.DataResp.Readdata("select top 1 * from T_PREFee where pft_id='" + sqlstr(id) + "'", ref odbcSet) == 1) return true;
            return false;
        }

        private void BN_Close3_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void BN_PrintList_Print_Click(object sender, EventArgs e)
        {
            if (!printerclass.checkprinter())
            {
                MessageBox.Show("请安装打印机后再操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            int[] iSelectRow = this.table2.SelectedIndicies;
            if (iSelectRow == null) return;
            if (iSelectRow.Length < 1)
            {
                return;
            }
            string s_classid = this.table2.TableModel.Rows[iSelectRow[0]].Cells[13].Text;
            // Class "01" records are reprinted from another screen, so this handler stops for
            // them.
            if (s_classid == "01")
            {
                MessageBox.Show("普通收款预存或抵扣请到【收款管理】->【已收管理】补打!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            // The receipt direction text in cell 9 picks the template. "收取" uses the _SF layout,
            // and anything else uses the _TF layout.
            if (this.table2.TableModel.Rows[iSelectRow[0]].Cells[9].Text == "收取")
            {
                if (!System.IO.File.Exists(Application.StartupPath + "\\Report\\PREFEERep_SF.xml"))
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("系统错误,报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else
            {
                if (!System.IO.File.Exists(Application.StartupPath + "\\Report\\PREFEERep_TF.xml"))
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("系统错误,报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            DaPrintDocument daPrintDocument = new DaPrintDocument();
            BrasaTro.PrintSetupClass printSetupClass = new BrasaTro.PrintSetupClass();
            if (this.table2.TableModel.Rows[iSelectRow[0]].Cells[9].Text == "收取")
            {
                printSetupClass.xmlFile = Application.StartupPath + "\\Report\\PREFEERep_SF.xml";
            }
            else
            {
                printSetupClass.xmlFile = Application.StartupPath + "\\Report\\PREFEERep_TF.xml";
            }
            printSetupClass.loadcfg();
            daPrintDocument.DocumentName = printSetupClass.Title;
            // The saved layout settings are overwritten on every print, forcing the custom paper
            // name with no orientation or size override.
            printSetupClass.IsPaperOrientation = false;
            printSetupClass.IsPageSize = false;
            printSetupClass.PaperName = "BrasaTro_TOPRep";
            printSetupClass.savecfg();

            string s_sf_trf = this.table2.TableModel.Rows[iSelectRow[0]].Cells[9].Text;
            string s_reptitle;
            if (s_sf_trf == "收取")
            {
                if (s_classid == "02")
                {
                    s_reptitle = "押金收款单";
                    // If the title key is missing, it is created with the default. The default
                    // already in s_reptitle is then used for this print.
                    if (!Dataapps.sys_key_read("RepTitle_yajin_sf", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("RepTitle_yajin_sf", "押金收款单", "押金收款单");
                    }
                    printSetupClass.Title = s_reptitle;
                }
                else if (s_classid == "03")
                {
                    s_reptitle = "预收款收款单";
                    if (!Dataapps.sys_key_read("RepTitle_ysk_sf", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("RepTitle_ysk_sf", "预收款收款单", "预收款收款单");
                    }
                    printSetupClass.Title = s_reptitle;
                }
                else if (s_classid == "01")
                {
                    s_reptitle = "收款单标题";
                    if (!Dataapps.sys_key_read("SaleRepTitle", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("SaleRepTitle", "收款单标题", "收款单标题");
                    }
                    printSetupClass.Title = s_reptitle;
                }
            }
            else
            {
                if (s_classid == "02")
                {
                    s_reptitle = "押金退款单";
                    if (!Dataapps.sys_key_read("RepTitle_yajin_tf", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("RepTitle_yajin_tf", "押金退款单", "押金退款单");
                    }
                    printSetupClass.Title = s_reptitle;
                }
                else if (s_classid == "03")
                {
                    s_reptitle = "预收款退款单";
                    if (!Dataapps.sys_key_read("RepTitle_ysk_tf", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("RepTitle_ysk_tf", "预收款退款单", "预收款退款单");
                    }
                    printSetupClass.Title = s_reptitle;
                }
                else if (s_classid == "01")
                {
                    s_reptitle = "普通费用退款单";
                    if (!Dataapps.sys_key_read("RepTitle_pt_tf", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("RepTitle_pt_tf", "普通费用退款单", "普通费用退款单");
                    }
                    printSetupClass.Title = s_reptitle;
                }
            }

            if (this.table2.TableModel.Rows[iSelectRow[0]].Cells[9].Text == "收取")
            {
                daPrintDocument.setXML(Application.StartupPath + "\\Report\\PREFEERep_SF.xml");
            }
            else
            {
                daPrintDocument.setXML(Application.StartupPath + "\\Report\\PREFEERep_TF.xml");
            }


            Hashtable hashPara = new Hashtable();
            hashPara.Add("pt_title", printSetupClass.Title);
            hashPara.Add("pt_serialno", this.table2.TableModel.Rows[iSelectRow[0]].Cells[2].Text);
            hashPara.Add("pt_printdate", this.table2.TableModel.Rows[iSelectRow[0]].Cells[8].Text);

            hashPara.Add("pt_payment", this.table2.TableModel.Rows[iSelectRow[0]].Cells[14].Text);


            decimal money = Basicfs.getdecimal(this.table2.TableModel.Rows[iSelectRow[0]].Cells[12].Data.ToString());
            hashPara.Add("pt_sum", money);
            // The printed amount in words always uses the absolute value, so a refund of -50.00 is
            // written as fifty. pt_sum keeps the sign.
            if (money < 0)
            {
                hashPara.Add("pt_amountbig", DecimalToUpper.ToUpper(money * (-1)));
            }
            else
            {
                hashPara.Add("pt_amountbig", DecimalToUpper.ToUpper(money));
            }

            hashPara.Add("pt_slogin", this.table2.TableModel.Rows[iSelectRow[0]].Cells[11].Text);
            hashPara.Add("pt_userno", this.table2.TableModel.Rows[iSelectRow[0]].Cells[3].Text);
            hashPara.Add("pt_username", this.table2.TableModel.Rows[iSelectRow[0]].Cells[4].Text);

            DataSet ods = new DataSet();
            // Printing needs exactly one matching room record for the address. Otherwise it stops
            // with an error and restores the cursor.
            if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqlstr(this.table2.TableModel.Rows[iSelectRow[0]].Cells[3].Text) + "'", ref ods) == 1)
            {
                hashPara.Add("pt_useraddress", ods.Tables[0].Rows[0]["user_address"].ToString());
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,用户不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DataTable printTable = new DataTable("printTable");
            printTable.Columns.Add("fee_name", typeof(string));
            printTable.Columns.Add("fee_desp", typeof(string)); //摘要
            printTable.Columns.Add("fee_total", typeof(string));
            DataRow drow = printTable.NewRow();
            drow["fee_name"] = this.table2.TableModel.Rows[iSelectRow[0]].Cells[5].Text;
            drow["fee_desp"] = this.table2.TableModel.Rows[iSelectRow[0]].Cells[7].Text;
            drow["fee_total"] = money;
            printTable.Rows.Add(drow);
            int maxcol = 3;
            int fillrows = 0;
            // The detail table is padded to a multiple of three rows. One real row plus two blank
            // rows gives three.
            int nsetorder_md = printTable.Rows.Count % maxcol;
            if (nsetorder_md > 0)
            {
                fillrows = maxcol - nsetorder_md;
                if (fillrows > 0)
                {
                    for (int i = 0; i < fillrows; i++)
                    {
                        DataRow thisdr = printTable.NewRow();
                        thisdr["fee_name"] = "";
                        thisdr["fee_desp"] = "";
                        thisdr["fee_total"] = "";
                        printTable.Rows.Add(thisdr);
                    }
                }
            }

            daPrintDocument.SetParameters(hashPara);
            daPrintDocument.AddData(printTable);
            try
            {
                daPrintDocument.Print();
                this.Cursor = Cursors.Arrow;
            }
            catch (System.Exception er)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("打印异常!" + er.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private string get_user_name(string suserid)
        {
            DataSet odbcSet = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqlstr(suserid) + "'", ref odbcSet) == 1)
            {
                // The name returned depends on RM_SRVID. "1" uses user_name, "2" uses user_bankid,
                // and any other value returns an empty string.
                if (odbcSet.Tables[0].Rows[0]["RM_SRVID"].ToString() == "1")
                {
                    return odbcSet.Tables[0].Rows[0]["user_name"].ToString();
                }
                else if (odbcSet.Tables[0].Rows[0]["RM_SRVID"].ToString() == "2")
                {
                    return odbcSet.Tables[0].Rows[0]["user_bankid"].ToString();
                }
                else
                {
                    return "";
                }
            }
            else
            {
                return "";
            }
        }

        private void BN_PrintList_PrintPreview_Click(object sender, EventArgs e)
        {
            if (!printerclass.checkprinter())
            {
                MessageBox.Show("请安装打印机后再操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            int[] iSelectRow = this.table2.SelectedIndicies;
            if (iSelectRow == null) return;
            if (iSelectRow.Length < 1) return;
            string s_classid = this.table2.TableModel.Rows[iSelectRow[0]].Cells[13].Text;
            if (s_classid == "01")
            {
                MessageBox.Show("普通收款预存或抵扣请到【收款管理】->【已收管理】补打!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            if (this.table2.TableModel.Rows[iSelectRow[0]].Cells[9].Text == "收取")
            {
                if (!System.IO.File.Exists(Application.StartupPath + "\\Report\\PREFEERep_SF.xml"))
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("系统错误,报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else
            {
                if (!System.IO.File.Exists(Application.StartupPath + "\\Report\\PREFEERep_TF.xml"))
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("系统错误,报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            DaPrintDocument daPrintDocument = new DaPrintDocument();
            BrasaTro.PrintSetupClass printSetupClass = new PrintSetupClass();
            if (this.table2.TableModel.Rows[iSelectRow[0]].Cells[9].Text == "收取")
            {
                printSetupClass.xmlFile = Application.StartupPath + "\\Report\\PREFEERep_SF.xml";
            }
            else
            {
                printSetupClass.xmlFile = Application.StartupPath + "\\Report\\PREFEERep_TF.xml";
            }
            printSetupClass.loadcfg();
            daPrintDocument.DocumentName = printSetupClass.Title;
            printSetupClass.IsPaperOrientation = false;
            printSetupClass.IsPageSize = false;
            printSetupClass.PaperName = "BrasaTro_TOPRep";
            printSetupClass.savecfg();

            string s_sf_trf = this.table2.TableModel.Rows[iSelectRow[0]].Cells[9].Text;
            string s_reptitle;
            if (s_sf_trf == "收取")
            {
                if (s_classid == "02")
                {
                    s_reptitle = "押金收款单";
                    if (!Dataapps.sys_key_read("RepTitle_yajin_sf", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("RepTitle_yajin_sf", "押金收款单", "押金收款单");
                    }
                    printSetupClass.Title = s_reptitle;
                }
                else if (s_classid == "03")
                {
                    s_reptitle = "预收款收款单";
                    if (!Dataapps.sys_key_read("RepTitle_ysk_sf", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("RepTitle_ysk_sf", "预收款收款单", "预收款收款单");
                    }
                    printSetupClass.Title = s_reptitle;
                }
                else if (s_classid == "01")
                {
                    s_reptitle = "收款单标题";
                    if (!Dataapps.sys_key_read("SaleRepTitle", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("SaleRepTitle", "收款单标题", "收款单标题");
                    }
                    printSetupClass.Title = s_reptitle;
                }

            }
            else
            {
                if (s_classid == "02")
                {
                    s_reptitle = "押金退款单";
                    if (!Dataapps.sys_key_read("RepTitle_yajin_tf", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("RepTitle_yajin_tf", "押金退款单", "押金退款单");
                    }
                    printSetupClass.Title = s_reptitle;
                }
                else if (s_classid == "03")
                {
                    s_reptitle = "预收款退款单";
                    if (!Dataapps.sys_key_read("RepTitle_ysk_tf", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("RepTitle_ysk_tf", "预收款退款单", "预收款退款单");
                    }
                    printSetupClass.Title = s_reptitle;
                }
                else if (s_classid == "01")
                {
                    s_reptitle = "普通费用退款单";
                    if (!Dataapps.sys_key_read("RepTitle_pt_tf", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("RepTitle_pt_tf", "普通费用退款单", "普通费用退款单");
                    }
                    printSetupClass.Title = s_reptitle;
                }


            }

            if (this.table2.TableModel.Rows[iSelectRow[0]].Cells[9].Text == "收取")
            {
                daPrintDocument.setXML(Application.StartupPath + "\\Report\\PREFEERep_SF.xml");
            }
            else
            {
                daPrintDocument.setXML(Application.StartupPath + "\\Report\\PREFEERep_TF.xml");
            }

            Hashtable hashPara = new Hashtable();
            hashPara.Add("pt_title", printSetupClass.Title);
            hashPara.Add("pt_serialno", this.table2.TableModel.Rows[iSelectRow[0]].Cells[2].Text);
            hashPara.Add("pt_printdate", this.table2.TableModel.Rows[iSelectRow[0]].Cells[8].Text);

            hashPara.Add("pt_payment", this.table2.TableModel.Rows[iSelectRow[0]].Cells[14].Text);

            decimal money = Basicfs.getdecimal(this.table2.TableModel.Rows[iSelectRow[0]].Cells[12].Data.ToString());
            hashPara.Add("pt_sum", money);
            if (money < 0)
            {
                hashPara.Add("pt_amountbig", DecimalToUpper.ToUpper(money * (-1)));
            }
            else
            {
                hashPara.Add("pt_amountbig", DecimalToUpper.ToUpper(money));
            }

            hashPara.Add("pt_slogin", this.table2.TableModel.Rows[iSelectRow[0]].Cells[11].Text);
            hashPara.Add("pt_userno", this.table2.TableModel.Rows[iSelectRow[0]].Cells[3].Text);
            hashPara.Add("pt_userid", this.table2.TableModel.Rows[iSelectRow[0]].Cells[3].Text);
            hashPara.Add("pt_username", this.table2.TableModel.Rows[iSelectRow[0]].Cells[4].Text);

            DataSet ods = new DataSet();
            // Preview requires the same single room match as printing.
            if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqlstr(this.table2.TableModel.Rows[iSelectRow[0]].Cells[3].Text) + "'", ref ods) == 1)
            {
                hashPara.Add("pt_useraddress", ods.Tables[0].Rows[0]["user_address"].ToString());
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,用户不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DataTable printTable = new DataTable("printTable");
            printTable.Columns.Add("fee_name", typeof(string));
            printTable.Columns.Add("fee_desp", typeof(string)); //摘要
            printTable.Columns.Add("fee_total", typeof(string));
            DataRow drow = printTable.NewRow();
            drow["fee_name"] = this.table2.TableModel.Rows[iSelectRow[0]].Cells[5].Text;
            drow["fee_desp"] = this.table2.TableModel.Rows[iSelectRow[0]].Cells[7].Text;
            drow["fee_total"] = money;
            printTable.Rows.Add(drow);
            int maxcol = 3;
            int fillrows = 0;
            // Same padding as printing: one row needs 2 blanks to reach 3.
            int nsetorder_md = printTable.Rows.Count % maxcol;
            if (nsetorder_md > 0)
            {
                fillrows = maxcol - nsetorder_md;
                if (fillrows > 0)
                {
                    for (int i = 0; i < fillrows; i++)
                    {
                        DataRow thisdr = printTable.NewRow();
                        thisdr["fee_name"] = "";
                        thisdr["fee_desp"] = "";
                        thisdr["fee_total"] = "";
                        printTable.Rows.Add(thisdr);
                    }
                }
            }

            daPrintDocument.SetParameters(hashPara);
            daPrintDocument.AddData(printTable);

            // The preview is opened through the main window, not shown modally from here.
            PrintPreviewDialog ppDialog = new PrintPreviewDialog();
            try
            {
                ppDialog.Document = daPrintDocument;
                ppDialog.PrintPreviewControl.Zoom = 1;
                ppDialog.WindowState = FormWindowState.Maximized;
                AppStart.fsApp.openPrintForm(ppDialog);
                if (this.table2.TableModel.Rows[iSelectRow[0]].Cells[9].Text == "收取")
                {
                    this.AddMsg("收款收据-预览");
                }
                else
                {
                    this.AddMsg("退款单据-预览");
                }
            }
            catch (System.Exception er)
            {
                MessageBox.Show("打印异常!" + er.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.Cursor = Cursors.Arrow;
        }

        private void BN_PrintList_PrintSetup_Click(object sender, EventArgs e)
        {
            if (!printerclass.checkprinter()) return;
            this.Cursor = Cursors.WaitCursor;

            int sw = 210;
            int sh = 93;

            string sValue = "";
            sValue = "";
            // Stored width and height override the 210 and 93 defaults. Missing keys are created
            // with these defaults.
            if (Dataapps.sys_key_read("SaleRepWidth", ref sValue)) sw = int.Parse(sValue); else Dataapps.sys_key_add("SaleRepWidth", sw.ToString(), "收费票据-宽度");
            sValue = "";
            if (Dataapps.sys_key_read("SaleRepHeight", ref sValue)) sh = int.Parse(sValue); else Dataapps.sys_key_add("SaleRepHeight", sh.ToString(), "收费票据-高度");

            // The results of installing and checking the paper size are ignored, and setup
            // continues either way.
            if (!printerclass.InstallPapersize("BrasaTro_TOPRep", sw, sh)) { }
            if (!printerclass.CheckPapersizeExist("BrasaTro_TOPRep")) { }

            BrasaTro.PrintSetupClass printSetupClass = new BrasaTro.PrintSetupClass();
            printSetupClass.xmlFile = Application.StartupPath + "\\Report\\PREFEERep.xml";
            printSetupClass.loadcfg();

            printSetupClass.IsPaperOrientation = false;
            printSetupClass.IsPageSize = false;
            printSetupClass.PaperName = "BrasaTro_TOPRep";


            frmPrintPageSetup ffrmPrintPageSetup = new frmPrintPageSetup(printSetupClass);
            if (ffrmPrintPageSetup.ShowDialog() == DialogResult.OK)
            {
                ffrmPrintPageSetup.fspclass.savecfg();
            }
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// This lets other screens open this list filtered to a room.
        /// </summary>
        public void ListFeeHis_user(string suserid)
        {
            this.user_id.Text = suserid;
            this.tsb_Find_Click(null, null);
        }

        private void printsj(string[] sRowText, string classid)
        {
            if (!printerclass.checkprinter()) return;
            this.Cursor = Cursors.WaitCursor;

            if (sRowText[9] == "收取")
            {
                if (!System.IO.File.Exists(Application.StartupPath + "\\Report\\PREFEERep_SF.xml"))
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("系统错误,报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            else
            {
                if (!System.IO.File.Exists(Application.StartupPath + "\\Report\\PREFEERep_TF.xml"))
                {
                    this.Cursor = Cursors.Arrow;
                    MessageBox.Show("系统错误,报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            DaPrintDocument daPrintDocument = new DaPrintDocument();
            BrasaTro.PrintSetupClass printSetupClass = new PrintSetupClass();
            if (sRowText[9] == "收取")
            {
                printSetupClass.xmlFile = Application.StartupPath + "\\Report\\PREFEERep_SF.xml";
            }
            else
            {
                printSetupClass.xmlFile = Application.StartupPath + "\\Report\\PREFEERep_TF.xml";
            }
            printSetupClass.loadcfg();
            daPrintDocument.DocumentName = printSetupClass.Title;

            printSetupClass.IsPaperOrientation = false;
            printSetupClass.IsPageSize = false;
            printSetupClass.PaperName = "BrasaTro_TOPRep";

            printSetupClass.savecfg();


            string s_sf_trf = sRowText[9];
            string s_reptitle;
            if (s_sf_trf == "收取")
            {
                if (classid == "02")
                {
                    s_reptitle = "押金收款单";
                    if (!Dataapps.sys_key_read("RepTitle_yajin_sf", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("RepTitle_yajin_sf", "押金收款单", "押金收款单");
                    }
                    printSetupClass.Title = s_reptitle;
                }
                else if (classid == "03")
                {
                    s_reptitle = "预收款收款单";
                    if (!Dataapps.sys_key_read("RepTitle_ysk_sf", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("RepTitle_ysk_sf", "预收款收款单", "预收款收款单");
                    }
                    printSetupClass.Title = s_reptitle;
                }

            }
            else
            {
                if (classid == "02")
                {
                    s_reptitle = "押金退款单";
                    if (!Dataapps.sys_key_read("RepTitle_yajin_tf", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("RepTitle_yajin_tf", "押金退款单", "押金退款单");
                    }
                    printSetupClass.Title = s_reptitle;
                }
                else if (classid == "03")
                {
                    s_reptitle = "预收款退款单";
                    if (!Dataapps.sys_key_read("RepTitle_ysk_tf", ref s_reptitle))
                    {
                        Dataapps.sys_key_add("RepTitle_ysk_tf", "预收款退款单", "预收款退款单");
                    }
                    printSetupClass.Title = s_reptitle;
                }
            }


            if (sRowText[9] == "收取")
            {
                daPrintDocument.setXML(Application.StartupPath + "\\Report\\PREFEERep_SF.xml");
            }
            else
            {
                daPrintDocument.setXML(Application.StartupPath + "\\Report\\PREFEERep_TF.xml");
            }


            Hashtable hashPara = new Hashtable();
            hashPara.Add("pt_title", printSetupClass.Title);
            hashPara.Add("pt_serialno", sRowText[2]);
            hashPara.Add("pt_printdate", sRowText[8]);

            hashPara.Add("pt_payment", sRowText[14]);

            // Cell 12 here is the text formatted with "0.00" in AddRows, so it always parses, sign
            // included.
            decimal money = decimal.Parse(sRowText[12]);
            hashPara.Add("pt_sum", money);
            if (money < 0)
            {
                hashPara.Add("pt_amountbig", DecimalToUpper.ToUpper(money * (-1)));
            }
            else
            {
                hashPara.Add("pt_amountbig", DecimalToUpper.ToUpper(money));
            }

            hashPara.Add("pt_slogin", sRowText[11]);
            hashPara.Add("pt_userno", sRowText[3]);
            hashPara.Add("pt_userid", sRowText[3]);
            hashPara.Add("pt_username", sRowText[4]);
            DataSet ods = new DataSet();
            // Printing after entry also needs exactly one room record. Otherwise it reports an
            // error, but the record stays saved.
            if (AppStart.DataResp.Readdata("select * from wg_userinit where user_id='" + sqlstr(sRowText[3]) + "'", ref ods) == 1)
            {
                hashPara.Add("pt_useraddress", ods.Tables[0].Rows[0]["user_address"].ToString());
            }
            else
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,用户不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DataTable printTable = new DataTable("printTable");
            printTable.Columns.Add("fee_name", typeof(string));
            printTable.Columns.Add("fee_desp", typeof(string)); //摘要
            printTable.Columns.Add("fee_total", typeof(string));
            DataRow drow = printTable.NewRow();
            drow["fee_name"] = sRowText[5];
            drow["fee_desp"] = sRowText[7];
            drow["fee_total"] = money;
            printTable.Rows.Add(drow);
            int maxcol = 3;
            int fillrows = 0;
            // Same padding: 1 % 3 = 1, so 3 - 1 = 2 blank rows are added.
            int nsetorder_md = printTable.Rows.Count % maxcol;
            if (nsetorder_md > 0)
            {
                fillrows = maxcol - nsetorder_md;
                if (fillrows > 0)
                {
                    for (int i = 0; i < fillrows; i++)
                    {
                        DataRow thisdr = printTable.NewRow();
                        thisdr["fee_name"] = "";
                        thisdr["fee_desp"] = "";
                        thisdr["fee_total"] = "";
                        printTable.Rows.Add(thisdr);
                    }
                }
            }

            daPrintDocument.SetParameters(hashPara);
            daPrintDocument.AddData(printTable);
            // Any print failure here is swallowed, and only the cursor is restored.
            try
            {
                daPrintDocument.Print();
                this.Cursor = Cursors.Arrow;
            }
            catch
            {
                this.Cursor = Cursors.Arrow;
            }

        }

        private void BN_update_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            AppStart.sysShowDialogBox = true;
            frmprefeeupdate ffrmprefeeupdate = new frmprefeeupdate();
            ffrmprefeeupdate.ShowDialog();
            AppStart.sysShowDialogBox = false;
            this.Cursor = Cursors.Arrow;
        }

        #region 导航树

        private void loadtree_rmfee_default()
        {
            tree_room.Nodes.Clear();
            DataSet odbcSet_city = new DataSet();
            string sst_city = "";
            sst_city = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int num_city = AppStart.DataResp.Readdata(sst_city, ref odbcSet_city);
            // If no estates are accessible, a single placeholder node is shown instead.
            if (num_city < 1)
            {
                System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode();
                tn.Text = "无小区信息";
                tn.ImageIndex = 0;
                this.tree_room.Nodes.Add(tn);
            }
            else
            {
                for (int i = 0; i < num_city; i++)
                {
                    string stempcity_id = odbcSet_city.Tables[0].Rows[i]["city_id"].ToString();
                    DataSet odbcSet_area = new DataSet();
                    // Estates with no buildings are skipped entirely.
                    if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlstr(stempcity_id) + "'", ref odbcSet_area) < 1)
                    {
                        continue;
                    }
                    System.Windows.Forms.TreeNode cityTn = new System.Windows.Forms.TreeNode();
                    cityTn.Text = odbcSet_city.Tables[0].Rows[i]["city_name"].ToString();
                    cityTn.ImageIndex = 0;
                    this.tree_room.Nodes.Add(cityTn);

                    for (int j = 0; j < odbcSet_area.Tables[0].Rows.Count; j++)
                    {
                        System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode();
                        tn.Text = odbcSet_area.Tables[0].Rows[j]["wb_name"].ToString();
                        tn.ImageIndex = 1;
                        cityTn.Nodes.Add(tn);
                    }
                }
                // If every estate was skipped, a placeholder node is shown. Otherwise only the
                // first estate is expanded.
                if (this.tree_room.Nodes.Count == 0)
                {
                    System.Windows.Forms.TreeNode tn = new System.Windows.Forms.TreeNode();
                    tn.Text = "无楼宇信息";
                    tn.ImageIndex = 0;
                    this.tree_room.Nodes.Add(tn);
                }
                else
                {
                    this.tree_room.Nodes[0].ExpandAll();
                }
            }
        }

        private string getcity_id(string scity_name)
        {
            DataSet odbcSet = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + sqlstr(scity_name) + "'", ref odbcSet) > 0)
            {
                return odbcSet.Tables[0].Rows[0]["city_id"].ToString();
            }
            else
            {
                return "";
            }
        }

        private string getcitybuild_id(string scity_id, string sbuild_name)
        {
            DataSet odbcSet = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlstr(scity_id) + "' and wb_name='" + sqlstr(sbuild_name) + "'", ref odbcSet) > 0)
            {
                return odbcSet.Tables[0].Rows[0]["wb_id"].ToString();
            }
            else
            {
                return "";
            }
        }

        private void loadtreeroom_rooms(System.Windows.Forms.TreeNode trnode, string scity_id, string swb_id)//载入楼宇
        {
            DataSet odbcSet = new DataSet();
            int num = AppStart.DataResp.Readdata("select * from wg_userinit where city_id='" + sqlstr(scity_id) + "' and build_id='" + sqlstr(swb_id) + "' order by user_listid", ref odbcSet);
            if (num < 1)
            {
                return;
            }
            for (int i = 0; i < num; i++)
            {
                System.Windows.Forms.TreeNode trnodeRow = new System.Windows.Forms.TreeNode();
                string s_RM_SRVID = odbcSet.Tables[0].Rows[i]["RM_SRVID"].ToString();
                // The node text depends on RM_SRVID. "1" and "2" show id|name|address. Others show
                // id||address, leaving the middle part empty.
                if (s_RM_SRVID == "0")
                {
                    trnodeRow.Text = odbcSet.Tables[0].Rows[i]["user_id"].ToString();
                    if (odbcSet.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        trnodeRow.Text = odbcSet.Tables[0].Rows[i]["user_id"].ToString() + "||" + odbcSet.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                else if (s_RM_SRVID == "1")
                {
                    trnodeRow.Text = odbcSet.Tables[0].Rows[i]["user_id"].ToString() + "|" + odbcSet.Tables[0].Rows[i]["user_name"].ToString();
                    if (odbcSet.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        trnodeRow.Text = trnodeRow.Text + "|" + odbcSet.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                else if (s_RM_SRVID == "2")
                {
                    trnodeRow.Text = odbcSet.Tables[0].Rows[i]["user_id"].ToString() + "|" + odbcSet.Tables[0].Rows[i]["user_name"].ToString();
                    if (odbcSet.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        trnodeRow.Text = trnodeRow.Text + "|" + odbcSet.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                else
                {
                    trnodeRow.Text = odbcSet.Tables[0].Rows[i]["user_id"].ToString();
                    if (odbcSet.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        trnodeRow.Text = trnodeRow.Text + "||" + odbcSet.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                trnode.Nodes.Add(trnodeRow);
            }

        }

        private void tree_room_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            System.Windows.Forms.TreeNode selectNode = e.Node;
            if (selectNode == null) return;
            // Level 1 nodes are buildings. Their rooms load on the first selection only, and a
            // building that already has children is not reloaded.
            if (selectNode.Level == 1)
            {
                // Estate and building are looked up by their displayed names. If either lookup
                // returns empty, no rooms are loaded.
                string stempcity_id = this.getcity_id(selectNode.Parent.Text);
                string stempwb_id = this.getcitybuild_id(stempcity_id, selectNode.Text);
                bool isload = false;
                if (selectNode.Nodes.Count > 0)
                {
                    isload = true;
                }
                if (!isload)
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (stempcity_id != "" && stempwb_id != "")
                    {
                        loadtreeroom_rooms(selectNode, stempcity_id, stempwb_id);
                    }
                }
            }
            else if (selectNode.Level == 2)
            {
                this.Cursor = Cursors.WaitCursor;
                string[] lstm = selectNode.Text.Split('|');
                this.Cursor = Cursors.WaitCursor;
                this.tsb_Find.Enabled = false;

                this.AddMsg("正在查询,请稍候...");

                this.ResetTable(this.table2);

                // The room filter replaces the sidebar filters and matches the room number
                // exactly, not as a substring.
                this.ListFeeRecs(this.table2, "and wg_userinit.user_id='" + sqlstr(lstm[0]) + "'");
                this.s_selected_userid = lstm[0];
                this.s_selected_feename = "";

                this.AddMsg("Ready");
                this.tsb_Find.Enabled = true;

                this.BN_PrintReceipt.Enabled = false;
                this.Cursor = Cursors.Arrow;
            }
            this.Cursor = Cursors.Arrow;
        }

        #endregion

        private void BN_feeinys_Click(object sender, EventArgs e)
        {
            // Without the licence device, new entries are refused once the room count exceeds the
            // allowed maximum.
            if (!commonclass.getdogstatus())
            {
                if (commonclass.getusedrooms() > AppStart.room_max_nodog)
                {
                    MessageBox.Show(string.Format("您的房间数超过最大许可数{0}!", AppStart.room_max_nodog), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            this.Cursor = Cursors.WaitCursor;
            // The flag is set around the modal dialog and cleared on both the OK and cancel paths.
            AppStart.sysShowDialogBox = true;
            frmprefeeadd ffrmprefeeadd = new frmprefeeadd();

            ffrmprefeeadd.Text = "押金(预收款)-收款";
            ffrmprefeeadd.sz_status = "0";
            ffrmprefeeadd.lab_feename.Text = "收款项目";
            ffrmprefeeadd.lab_feedesp.Text = "收款事由";
            ffrmprefeeadd.lab_feepayment.Text = "收款方式";
            // The last selected data row pre-fills the dialog. Values are empty after a new search
            // or when nothing is selected.
            if (this.s_selected_userid != "") ffrmprefeeadd.user_id.Text = this.s_selected_userid;
            if (this.s_selected_username != "") ffrmprefeeadd.user_name.Text = this.s_selected_username;
            if (this.s_selected_feename != "") ffrmprefeeadd.pft_id.Text = this.s_selected_feename;

            if (ffrmprefeeadd.ShowDialog() != DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;

            this.BN_feeinys.Enabled = false;
            this.AddMsg("正在处理,请稍候...");
            AppStart.ShowWait();

            string suser_id = ffrmprefeeadd.user_id.Text;
            string suser_name = ffrmprefeeadd.user_name.Text;
            string s_fee_amount = ffrmprefeeadd.fee_amount.Text;
            string s_fee_name = ffrmprefeeadd.pft_id.Text;
            string s_fee_desp = ffrmprefeeadd.fee_desp.Text;
            string s_fee_man = ffrmprefeeadd.fee_man.Text;
            string s_payment = ffrmprefeeadd.t_payment.Text;
            string s_fee_pzid = ffrmprefeeadd.fee_pzid.Text;
            // The date is formatted so that its first 10 characters are yyyy-MM-dd, matching the
            // server time compared below.
            string s_fee_date = ffrmprefeeadd.fee_date.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string s_server_time = "";
            if (!Dataapps.getserver_time(AppStart.DataResp, ref s_server_time))
            {
                this.BN_feeinys.Enabled = true;
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("获取系统时间失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // If the chosen date is today on the server, the server's full timestamp is used. Any
            // other day is stored at midnight. For example, with a server time of 2024-05-10
            // 14:03:22, choosing 2024-05-10 stores that exact time, while choosing 2024-05-08
            // stores "2024-05-08 00:00:00".
            if (s_fee_date.Substring(0, 10) == s_server_time.Substring(0, 10))
            {
                s_fee_date = s_server_time;
            }
            else
            {
                s_fee_date = ffrmprefeeadd.fee_date.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            }

            bool isprint = ffrmprefeeadd.cbx_IsPrint.Checked;
            if (this.AddRows(suser_id, suser_name, s_fee_amount, s_fee_name, s_fee_desp, s_fee_man, s_payment, s_fee_pzid, s_fee_date, isprint, 0))
            {
                this.AddMsg("收款成功!");
            }
            else
            {
                this.AddMsg("收款失败!");
            }
            // The total row is rebuilt after every attempt, because AddRows appends below the old
            // total.
            this.RebuildRows(this.table2);
            this.BN_feeinys.Enabled = true;

            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        private void BN_feeoutys_Click(object sender, EventArgs e)
        {
            // Same room-count limit as for receipts.
            if (!commonclass.getdogstatus())
            {
                if (commonclass.getusedrooms() > AppStart.room_max_nodog)
                {
                    MessageBox.Show(string.Format("您的房间数超过最大许可数{0}!", AppStart.room_max_nodog), "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            this.Cursor = Cursors.WaitCursor;
            AppStart.sysShowDialogBox = true;
            frmprefeeadd ffrmprefeeadd = new frmprefeeadd();

            ffrmprefeeadd.Text = "押金(预收款)-退款";
            ffrmprefeeadd.sz_status = "1";
            ffrmprefeeadd.lab_feename.Text = "退款项目";
            ffrmprefeeadd.lab_feedesp.Text = "退款事由";
            ffrmprefeeadd.lab_feepayment.Text = "退款方式";
            if (this.s_selected_userid != "") ffrmprefeeadd.user_id.Text = this.s_selected_userid;
            if (this.s_selected_username != "") ffrmprefeeadd.user_name.Text = this.s_selected_username;
            if (this.s_selected_feename != "") ffrmprefeeadd.pft_id.Text = this.s_selected_feename;

            if (ffrmprefeeadd.ShowDialog() != DialogResult.OK)
            {
                AppStart.sysShowDialogBox = false;
                this.Cursor = Cursors.Arrow;
                return;
            }
            AppStart.sysShowDialogBox = false;

            this.BN_feeoutys.Enabled = false;
            this.AddMsg("正在处理,请稍候...");
            AppStart.ShowWait();

            string suser_id = ffrmprefeeadd.user_id.Text;
            string suser_name = ffrmprefeeadd.user_name.Text;
            string s_fee_amount = ffrmprefeeadd.fee_amount.Text;
            string s_fee_name = ffrmprefeeadd.pft_id.Text;
            string s_fee_desp = ffrmprefeeadd.fee_desp.Text;
            string s_fee_man = ffrmprefeeadd.fee_man.Text;
            string s_payment = ffrmprefeeadd.t_payment.Text;
            string s_fee_pzid = ffrmprefeeadd.fee_pzid.Text;
            string s_fee_date = ffrmprefeeadd.fee_date.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string s_server_time = "";
            if (!Dataapps.getserver_time(AppStart.DataResp, ref s_server_time))
            {
                this.BN_feeoutys.Enabled = true;
                AppStart.HideWait();
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("获取系统时间失败!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Same rule as for receipts: the server timestamp is used for today, and midnight for
            // any other day.
            if (s_fee_date.Substring(0, 10) == s_server_time.Substring(0, 10))
            {
                s_fee_date = s_server_time;
            }
            else
            {
                s_fee_date = ffrmprefeeadd.fee_date.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            }

            bool isprint = ffrmprefeeadd.cbx_IsPrint.Checked;


            if (this.AddRows(suser_id, suser_name, s_fee_amount, s_fee_name, s_fee_desp, s_fee_man, s_payment, s_fee_pzid, s_fee_date, isprint, 1))
            {
                this.AddMsg("退款成功!");
            }
            else
            {
                this.AddMsg("退款失败!");
            }
            // Same as for receipts: the total row is rebuilt so the new refund is included.
            this.RebuildRows(this.table2);
            this.BN_feeoutys.Enabled = true;

            AppStart.HideWait();
            this.Cursor = Cursors.Arrow;
        }

        private void cmi_feeinys_Click(object sender, EventArgs e)
        {
            this.BN_feeinys_Click(null, null);
        }

        private void cmi_feeoutys_Click(object sender, EventArgs e)
        {
            this.BN_feeoutys_Click(null, null);
        }

        private void BN_import_Click(object sender, EventArgs e)
        {
            AppStart.fsApp.PrefeeIn();
        }

    }
}
