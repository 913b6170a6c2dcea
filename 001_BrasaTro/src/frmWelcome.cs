/*
 * Drives a home page for looking up one room's customer, with three grids: outstanding charges in
 * table2, recent repair orders in table1, and reminder counts in t_rzdqtx. A search can start from
 * Enter in t_userid, BN_Find, the pick list or the room picker, and each runs a ListRecs overload.
 * Only when exactly one record matches does control go on to ListFeeRecs_new and getuserinfo,
 * which fill the charge grid and the detail labels. The payment, deposit and paid-history buttons
 * read the room id back from lab_user_id, so they work only after such a lookup. A one-second
 * timer refreshes the clock, and swtx_key_update is public so other code can push reminder counts
 * into the grid and its tab caption.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Drawing.Imaging;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using XPTable.Models;
using XPTable.Renderers;
using XPTable.Events;
//定义一个用户记录的结构,以能过得到缴费后的印花税信息。  
public struct UserRec {
  /// <summary>
  /// Filled by the ListRecs overloads only when a search matches exactly one row; BN_Find_Click
  /// then passes user_id on to the charge and detail loads.
  /// </summary>
  public string user_id;
  public string user_name;
  public string user_tel;
  public string user_address;
  public string wglx_id;
  public string city_id;
}
namespace BrasaTro
{
	/// <summary>
	/// The constructor must run InitializeComponent before the grid setup methods, because those
	/// configure table1, table2 and t_rzdqtx, which only exist once the designer code has created
	/// them.
	/// </summary>
	public class frmWelcome : DevComponents.DotNetBar.Office2007Form
	{
        /// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Passed by ref to both ListRecs overloads. It is never cleared, so a search that finds
        /// zero or several rows leaves the previous single match in place.
        /// </summary>
        UserRec defaultRec = new UserRec();
        private CustomTabControl tab_query;
        private TabPage tp_feehis;
        private TabPage tp_repairhis;
        private ImageList imageList1;
        private GroupPanel groupPanel3;
        private XPTable.Models.Table table2;
        private LabelX labelX11;
        private ButtonX BN_Find;
        private XPTable.Models.Table table1;
        private ButtonX BN_Fee;
        private ButtonX BN_FeeHis;
        private ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        public DevComponents.DotNetBar.Controls.TextBoxX t_userid;
        private ImageList imageList2;
        private LabelX labelX1;
        private LabelX lab_user_name;
        private LabelX labelX3;
        private LabelX lab_user_id;

        private LabelX lab_ysye;
        private LabelX labelX13;
        private LabelX lab_wglx;
        private LabelX labelX15;
        private LabelX lab_user_mobile;
        private LabelX labelX8;
        private LabelX lab_user_tel;
        private LabelX labelX10;
        private LabelX lab_housejz;
        private LabelX labelX4;
        private LabelX lab_housetl;
        private LabelX labelX17;
        private LabelX lab_user_status;
        private LabelX labelX5;
        private LabelX lab_tryzero;
        private LabelX labelX7;
        private System.Windows.Forms.Timer timer1;
        private LabelX Lab_systime;
        private LabelX Lab_login;
        private System.Windows.Forms.ToolTip toolTip1;
        private ButtonX BN_PreFee;
        private ButtonX BN_PrintFeeDetails;
        private LabelX lab_feetotal;
        private LabelX labelX9;
        private ButtonX BN_Repair_List;
        private LabelX labelX2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private LabelX lab_RM_SRVID;
        private LabelX labelX12;
        private ExpandablePanel bar_finduser;
        private LinkLabel link_home;
        private LinkLabel link_webpms;
        private TabPage tp_rzdqtx;
        private Table t_rzdqtx;
        private ButtonX BN_select;
        /// <summary>
        /// swtx_key_update overwrites this with each new reminder total that differs from the
        /// stored one.
        /// </summary>
        private int swtx_total_rows = 0;//事务提醒的行数，用于变量存放变化前的值。
		/// <summary>
		/// The order of steps matters. The city list is fetched first because load_repwait_rows, at
		/// the end, splices it into its SQL, and the grids are built before resetuserinfo and the
		/// count query touch the form.
		/// </summary>
		public frmWelcome()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);//不要背景闪了。
            //获取有效地市

            AppStart.access_valid_cities = Dataapps.get_access_valid_cities(); 
            //初始化表格
            InitDataGridView1();
            InitDataGridView2();
            // Builds the reminder grid and seeds its four rows with zero counts; swtx_key_update
            // later finds each row by the key in column 1.
            InitDataGridView_swtx();
            // Blanks the designer placeholder texts such as labelX12 in the value labels before
            // any customer is loaded.
            resetuserinfo();
            
            // Called once here so the clock label is filled before the first timer tick, a second
            // later.
            show_systime();
            // The two link labels are hidden in three cases: IsASA is false and server_dogstatus
            // is "01"; IsASA is true and sysRegstatus is true; or is_oem is true. Nothing on this
            // form makes them visible again, so once hidden they stay hidden.
            if (!AppStart.IsASA)
            {
                if (AppStart.srvinfo.server_dogstatus == "01")
                {
                    link_home.Visible = false; 
                    link_webpms.Visible = false;
                }
            }
            else
            {
                if (AppStart.sysRegstatus)
                {
                    link_home.Visible = false;
                    link_webpms.Visible = false;
                }
            }
            if (AppStart.is_oem)
            {
                link_home.Visible = false;
                link_webpms.Visible = false;
            }
            // The repair tab caption carries the number of orders with status 待修, so 3 pending
            // orders give 维修查询(3). A zero count or a failed read gives the bare caption.
            int slen = load_repwait_rows();
            if (slen > 0) tp_repairhis.Text = "维修查询(" + slen + ")";
            else tp_repairhis.Text = "维修查询";
            
		}
        /// <summary>
        /// Builds the Lab_systime text from the Chinese day name plus month, day and time. For
        /// example, a Friday at 14:05:09 on 26 March gives 星期五 03-26 14:05:09. Runs on every timer
        /// tick.
        /// </summary>
        private void show_systime(){
            string sstr = "";
            switch (DateTime.Now.DayOfWeek)
            {
                case DayOfWeek.Friday:
                    sstr += "星期五";
                    break;
                case DayOfWeek.Monday:
                    sstr += "星期一";
                    break;
                case DayOfWeek.Saturday:
                    sstr += "星期六";
                    break;
                case DayOfWeek.Sunday:
                    sstr += "星期日";
                    break;
                case DayOfWeek.Thursday:
                    sstr += "星期四";
                    break;
                case DayOfWeek.Tuesday:
                    sstr += "星期二";
                    break;
                case DayOfWeek.Wednesday:
                    sstr += "星期三";
                    break;
                default:
                    sstr += "";
                    break;
            }
            Lab_systime.Text = sstr + " " + System.DateTime.Now.ToString("MM-dd HH:mm:ss");
            // Lab_login shows the login id only once IsPassChecked is true; otherwise it is
            // blanked, which replaces the designer text Admin.
            if (!AppStart.IsPassChecked)
            {
                Lab_login.Text = "";
            }
            else
            {
                Lab_login.Text = AppStart.sLoginId;
            }
            
            if (!AppStart.IsASA)
            {
                if (AppStart.srvinfo.server_dogstatus == "01")//没有插加密狗，没有授权。
                {
                    link_home.Visible = false;
                    link_webpms.Visible = false;
                }
            }
            else
            {
                if (AppStart.sysRegstatus)
                {
                    link_home.Visible = false;
                    link_webpms.Visible = false;
                }
            }
            if (AppStart.is_oem)
            {
                link_home.Visible = false;
                link_webpms.Visible = false;
            }
            
            
        }        
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here. It owns imageList1, imageList2, timer1
			// and toolTip1, because each was created with this.components.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        /// <summary>
        /// Designer-generated layout. It creates the controls, places them in groupPanel3 and the
        /// three tab pages, sets timer1 to tick every 1000 ms, and wires the event handlers below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWelcome));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.BN_select = new DevComponents.DotNetBar.ButtonX();
            this.link_webpms = new System.Windows.Forms.LinkLabel();
            this.link_home = new System.Windows.Forms.LinkLabel();
            this.bar_finduser = new DevComponents.DotNetBar.ExpandablePanel();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.lab_RM_SRVID = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.lab_feetotal = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.Lab_login = new DevComponents.DotNetBar.LabelX();
            this.Lab_systime = new DevComponents.DotNetBar.LabelX();
            this.lab_tryzero = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.lab_user_status = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.lab_housetl = new DevComponents.DotNetBar.LabelX();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.lab_ysye = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.lab_wglx = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.lab_user_mobile = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.lab_user_tel = new DevComponents.DotNetBar.LabelX();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.lab_housejz = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.lab_user_name = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.lab_user_id = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.t_userid = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.BN_Find = new DevComponents.DotNetBar.ButtonX();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tab_query = new System.Windows.Forms.CustomTabControl();
            this.tp_feehis = new System.Windows.Forms.TabPage();
            this.BN_PrintFeeDetails = new DevComponents.DotNetBar.ButtonX();
            this.BN_PreFee = new DevComponents.DotNetBar.ButtonX();
            this.BN_FeeHis = new DevComponents.DotNetBar.ButtonX();
            this.BN_Fee = new DevComponents.DotNetBar.ButtonX();
            this.table2 = new XPTable.Models.Table();
            this.tp_repairhis = new System.Windows.Forms.TabPage();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.BN_Repair_List = new DevComponents.DotNetBar.ButtonX();
            this.table1 = new XPTable.Models.Table();
            this.tp_rzdqtx = new System.Windows.Forms.TabPage();
            this.t_rzdqtx = new XPTable.Models.Table();
            this.groupPanel3.SuspendLayout();
            this.bar_finduser.SuspendLayout();
            this.tab_query.SuspendLayout();
            this.tp_feehis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table2)).BeginInit();
            this.tp_repairhis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.table1)).BeginInit();
            this.tp_rzdqtx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.t_rzdqtx)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "2-Hot-Home-24x24.png");
            this.imageList1.Images.SetKeyName(1, "user-group.ico");
            this.imageList1.Images.SetKeyName(2, "set_power.png");
            // 
            // groupPanel3
            // 
            this.groupPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel3.BackColor = System.Drawing.Color.Transparent;
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.BN_select);
            this.groupPanel3.Controls.Add(this.link_webpms);
            this.groupPanel3.Controls.Add(this.link_home);
            this.groupPanel3.Controls.Add(this.bar_finduser);
            this.groupPanel3.Controls.Add(this.lab_RM_SRVID);
            this.groupPanel3.Controls.Add(this.labelX12);
            this.groupPanel3.Controls.Add(this.lab_feetotal);
            this.groupPanel3.Controls.Add(this.labelX9);
            this.groupPanel3.Controls.Add(this.Lab_login);
            this.groupPanel3.Controls.Add(this.Lab_systime);
            this.groupPanel3.Controls.Add(this.lab_tryzero);
            this.groupPanel3.Controls.Add(this.labelX7);
            this.groupPanel3.Controls.Add(this.lab_user_status);
            this.groupPanel3.Controls.Add(this.labelX5);
            this.groupPanel3.Controls.Add(this.lab_housetl);
            this.groupPanel3.Controls.Add(this.labelX17);
            this.groupPanel3.Controls.Add(this.lab_ysye);
            this.groupPanel3.Controls.Add(this.labelX13);
            this.groupPanel3.Controls.Add(this.lab_wglx);
            this.groupPanel3.Controls.Add(this.labelX15);
            this.groupPanel3.Controls.Add(this.lab_user_mobile);
            this.groupPanel3.Controls.Add(this.labelX8);
            this.groupPanel3.Controls.Add(this.lab_user_tel);
            this.groupPanel3.Controls.Add(this.labelX10);
            this.groupPanel3.Controls.Add(this.lab_housejz);
            this.groupPanel3.Controls.Add(this.labelX4);
            this.groupPanel3.Controls.Add(this.lab_user_name);
            this.groupPanel3.Controls.Add(this.labelX3);
            this.groupPanel3.Controls.Add(this.lab_user_id);
            this.groupPanel3.Controls.Add(this.labelX1);
            this.groupPanel3.Controls.Add(this.t_userid);
            this.groupPanel3.Controls.Add(this.BN_Find);
            this.groupPanel3.Controls.Add(this.labelX11);
            this.groupPanel3.DrawTitleBox = false;
            this.groupPanel3.Location = new System.Drawing.Point(6, 8);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(852, 172);
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.TabIndex = 65;
            // 
            // BN_select
            // 
            this.BN_select.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_select.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_select.Image = global::BrasaTro.Properties.Resources.usersel;
            this.BN_select.Location = new System.Drawing.Point(508, 11);
            this.BN_select.Name = "BN_select";
            this.BN_select.Size = new System.Drawing.Size(66, 23);
            this.BN_select.TabIndex = 104;
            this.BN_select.Text = "选择";
            this.BN_select.Click += new System.EventHandler(this.BN_select_Click);
            // 
            // link_webpms
            // 
            this.link_webpms.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.link_webpms.AutoSize = true;
            this.link_webpms.Location = new System.Drawing.Point(795, 144);
            this.link_webpms.Name = "link_webpms";
            this.link_webpms.Size = new System.Drawing.Size(41, 12);
            this.link_webpms.TabIndex = 103;
            this.link_webpms.TabStop = true;
            this.link_webpms.Text = "网页版";
            this.link_webpms.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_webpms_LinkClicked);
            // 
            // link_home
            // 
            this.link_home.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.link_home.AutoSize = true;
            this.link_home.Location = new System.Drawing.Point(729, 144);
            this.link_home.Name = "link_home";
            this.link_home.Size = new System.Drawing.Size(53, 12);
            this.link_home.TabIndex = 102;
            this.link_home.TabStop = true;
            this.link_home.Text = "在线帮助";
            this.link_home.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.link_home_LinkClicked);
            // 
            // bar_finduser
            // 
            this.bar_finduser.CanvasColor = System.Drawing.SystemColors.Control;
            this.bar_finduser.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.bar_finduser.Controls.Add(this.listView1);
            this.bar_finduser.Location = new System.Drawing.Point(108, 35);
            this.bar_finduser.Name = "bar_finduser";
            this.bar_finduser.Size = new System.Drawing.Size(323, 127);
            this.bar_finduser.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.bar_finduser.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.bar_finduser.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.bar_finduser.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.bar_finduser.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.bar_finduser.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.bar_finduser.Style.GradientAngle = 90;
            this.bar_finduser.TabIndex = 101;
            this.bar_finduser.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.bar_finduser.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.bar_finduser.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.bar_finduser.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.bar_finduser.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.bar_finduser.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.bar_finduser.TitleStyle.GradientAngle = 90;
            this.bar_finduser.TitleText = "选择客户";
            this.bar_finduser.Visible = false;
            this.bar_finduser.ExpandedChanged += new DevComponents.DotNetBar.ExpandChangeEventHandler(this.bar_finduser_ExpandedChanged);
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.LargeImageList = this.imageList2;
            this.listView1.Location = new System.Drawing.Point(3, 28);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(317, 96);
            this.listView1.SmallImageList = this.imageList2;
            this.listView1.TabIndex = 67;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView1_KeyDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "房间编号";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "客户名称";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "联系电话";
            this.columnHeader3.Width = 80;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "People_060.gif");
            // 
            // lab_RM_SRVID
            // 
            this.lab_RM_SRVID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_RM_SRVID.Location = new System.Drawing.Point(109, 77);
            this.lab_RM_SRVID.Name = "lab_RM_SRVID";
            this.lab_RM_SRVID.Size = new System.Drawing.Size(63, 23);
            this.lab_RM_SRVID.TabIndex = 100;
            this.lab_RM_SRVID.Text = "labelX6";
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            this.labelX12.Location = new System.Drawing.Point(22, 80);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(81, 20);
            this.labelX12.TabIndex = 99;
            this.labelX12.Text = "收费对象:";
            // 
            // lab_feetotal
            // 
            this.lab_feetotal.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_feetotal.Location = new System.Drawing.Point(524, 137);
            this.lab_feetotal.Name = "lab_feetotal";
            this.lab_feetotal.Size = new System.Drawing.Size(116, 23);
            this.lab_feetotal.TabIndex = 98;
            this.lab_feetotal.Text = "labelX12";
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            this.labelX9.Location = new System.Drawing.Point(449, 139);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(69, 20);
            this.labelX9.TabIndex = 97;
            this.labelX9.Text = "应收金额:";
            // 
            // Lab_login
            // 
            this.Lab_login.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_login.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lab_login.ForeColor = System.Drawing.Color.Black;
            this.Lab_login.Location = new System.Drawing.Point(689, 44);
            this.Lab_login.Name = "Lab_login";
            this.Lab_login.Size = new System.Drawing.Size(142, 23);
            this.Lab_login.TabIndex = 96;
            this.Lab_login.Text = "Admin";
            this.Lab_login.TextAlignment = System.Drawing.StringAlignment.Far;
            this.toolTip1.SetToolTip(this.Lab_login, "登录账号");
            // 
            // Lab_systime
            // 
            this.Lab_systime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lab_systime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Lab_systime.ForeColor = System.Drawing.Color.Red;
            this.Lab_systime.Location = new System.Drawing.Point(689, 10);
            this.Lab_systime.Name = "Lab_systime";
            this.Lab_systime.Size = new System.Drawing.Size(146, 23);
            this.Lab_systime.TabIndex = 94;
            this.Lab_systime.Text = "03-26 17:49:50 星期日";
            // 
            // lab_tryzero
            // 
            this.lab_tryzero.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_tryzero.Location = new System.Drawing.Point(340, 137);
            this.lab_tryzero.Name = "lab_tryzero";
            this.lab_tryzero.Size = new System.Drawing.Size(157, 23);
            this.lab_tryzero.TabIndex = 92;
            this.lab_tryzero.Text = "labelX12";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            this.labelX7.Location = new System.Drawing.Point(271, 139);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(60, 20);
            this.labelX7.TabIndex = 91;
            this.labelX7.Text = "上次结余:";
            // 
            // lab_user_status
            // 
            this.lab_user_status.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_user_status.Location = new System.Drawing.Point(524, 77);
            this.lab_user_status.Name = "lab_user_status";
            this.lab_user_status.Size = new System.Drawing.Size(116, 23);
            this.lab_user_status.TabIndex = 89;
            this.lab_user_status.Text = "labelX2";
            // 
            // labelX5
            // 
            this.labelX5.BackColor = System.Drawing.Color.Transparent;
            this.labelX5.Location = new System.Drawing.Point(449, 80);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(69, 20);
            this.labelX5.TabIndex = 88;
            this.labelX5.Text = "房间状态:";
            // 
            // lab_housetl
            // 
            this.lab_housetl.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_housetl.Location = new System.Drawing.Point(524, 47);
            this.lab_housetl.Name = "lab_housetl";
            this.lab_housetl.Size = new System.Drawing.Size(116, 23);
            this.lab_housetl.TabIndex = 87;
            this.lab_housetl.Text = "labelX16";
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.Location = new System.Drawing.Point(449, 48);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(69, 20);
            this.labelX17.TabIndex = 86;
            this.labelX17.Text = "套内面积:";
            // 
            // lab_ysye
            // 
            this.lab_ysye.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_ysye.Location = new System.Drawing.Point(109, 137);
            this.lab_ysye.Name = "lab_ysye";
            this.lab_ysye.Size = new System.Drawing.Size(88, 23);
            this.lab_ysye.TabIndex = 85;
            this.lab_ysye.Text = "labelX12";
            // 
            // labelX13
            // 
            this.labelX13.BackColor = System.Drawing.Color.Transparent;
            this.labelX13.Location = new System.Drawing.Point(22, 139);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(81, 20);
            this.labelX13.TabIndex = 84;
            this.labelX13.Text = "预收款余额:";
            // 
            // lab_wglx
            // 
            this.lab_wglx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_wglx.Location = new System.Drawing.Point(340, 77);
            this.lab_wglx.Name = "lab_wglx";
            this.lab_wglx.Size = new System.Drawing.Size(157, 23);
            this.lab_wglx.TabIndex = 83;
            this.lab_wglx.Text = "labelX14";
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.Location = new System.Drawing.Point(271, 80);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(60, 20);
            this.labelX15.TabIndex = 82;
            this.labelX15.Text = "客户类型:";
            // 
            // lab_user_mobile
            // 
            this.lab_user_mobile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_user_mobile.Location = new System.Drawing.Point(524, 106);
            this.lab_user_mobile.Name = "lab_user_mobile";
            this.lab_user_mobile.Size = new System.Drawing.Size(116, 23);
            this.lab_user_mobile.TabIndex = 81;
            this.lab_user_mobile.Text = "labelX7";
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            this.labelX8.Location = new System.Drawing.Point(449, 109);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(69, 20);
            this.labelX8.TabIndex = 80;
            this.labelX8.Text = "手机:";
            // 
            // lab_user_tel
            // 
            this.lab_user_tel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_user_tel.Location = new System.Drawing.Point(340, 106);
            this.lab_user_tel.Name = "lab_user_tel";
            this.lab_user_tel.Size = new System.Drawing.Size(103, 23);
            this.lab_user_tel.TabIndex = 79;
            this.lab_user_tel.Text = "labelX9";
            // 
            // labelX10
            // 
            this.labelX10.BackColor = System.Drawing.Color.Transparent;
            this.labelX10.Location = new System.Drawing.Point(271, 109);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(60, 20);
            this.labelX10.TabIndex = 78;
            this.labelX10.Text = "联系电话:";
            // 
            // lab_housejz
            // 
            this.lab_housejz.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_housejz.Location = new System.Drawing.Point(340, 45);
            this.lab_housejz.Name = "lab_housejz";
            this.lab_housejz.Size = new System.Drawing.Size(85, 23);
            this.lab_housejz.TabIndex = 77;
            this.lab_housejz.Text = "labelX2";
            // 
            // labelX4
            // 
            this.labelX4.BackColor = System.Drawing.Color.Transparent;
            this.labelX4.Location = new System.Drawing.Point(271, 48);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(60, 20);
            this.labelX4.TabIndex = 76;
            this.labelX4.Text = "建筑面积:";
            // 
            // lab_user_name
            // 
            this.lab_user_name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_user_name.Location = new System.Drawing.Point(109, 106);
            this.lab_user_name.Name = "lab_user_name";
            this.lab_user_name.Size = new System.Drawing.Size(156, 23);
            this.lab_user_name.TabIndex = 73;
            this.lab_user_name.Text = "lab_user_name";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            this.labelX3.Location = new System.Drawing.Point(22, 109);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(81, 20);
            this.labelX3.TabIndex = 72;
            this.labelX3.Text = "客户名称:";
            // 
            // lab_user_id
            // 
            this.lab_user_id.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_user_id.Location = new System.Drawing.Point(109, 45);
            this.lab_user_id.Name = "lab_user_id";
            this.lab_user_id.Size = new System.Drawing.Size(110, 23);
            this.lab_user_id.TabIndex = 71;
            this.lab_user_id.Text = "lab_user_id";
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            this.labelX1.Location = new System.Drawing.Point(22, 48);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(81, 20);
            this.labelX1.TabIndex = 70;
            this.labelX1.Text = "房间编号:";
            // 
            // t_userid
            // 
            this.t_userid.Border.Class = "TextBoxBorder";
            this.t_userid.Location = new System.Drawing.Point(108, 12);
            this.t_userid.MaxLength = 50;
            this.t_userid.Name = "t_userid";
            this.t_userid.Size = new System.Drawing.Size(323, 21);
            this.t_userid.TabIndex = 68;
            this.t_userid.WatermarkText = "房间编号、客户名称、联系电话、手机号码";
            this.t_userid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.t_userid_KeyDown);
            // 
            // BN_Find
            // 
            this.BN_Find.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Find.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_Find.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Find.Location = new System.Drawing.Point(437, 11);
            this.BN_Find.Name = "BN_Find";
            this.BN_Find.Size = new System.Drawing.Size(66, 23);
            this.BN_Find.TabIndex = 65;
            this.BN_Find.Text = "查询";
            this.BN_Find.Click += new System.EventHandler(this.BN_Find_Click);
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            this.labelX11.Location = new System.Drawing.Point(14, 14);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(95, 20);
            this.labelX11.TabIndex = 64;
            this.labelX11.Text = "请输入查询条件";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tab_query
            // 
            this.tab_query.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_query.Controls.Add(this.tp_feehis);
            this.tab_query.Controls.Add(this.tp_repairhis);
            this.tab_query.Controls.Add(this.tp_rzdqtx);
            this.tab_query.DisplayStyle = System.Windows.Forms.TabStyle.Angled;
            this.tab_query.DisplayStyleProvider.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.tab_query.DisplayStyleProvider.BorderColorHot = System.Drawing.SystemColors.ControlDark;
            this.tab_query.DisplayStyleProvider.BorderColorSelected = System.Drawing.Color.FromArgb(132, 130, 132);
            this.tab_query.DisplayStyleProvider.CloserColor = System.Drawing.Color.DarkGray;
            this.tab_query.DisplayStyleProvider.FocusTrack = false;
            this.tab_query.DisplayStyleProvider.HotTrack = true;
            this.tab_query.DisplayStyleProvider.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tab_query.DisplayStyleProvider.Opacity = 1F;
            this.tab_query.DisplayStyleProvider.Overlap = 7;
            this.tab_query.DisplayStyleProvider.Padding = new System.Drawing.Point(10, 3);
            this.tab_query.DisplayStyleProvider.Radius = 10;
            this.tab_query.DisplayStyleProvider.ShowTabCloser = false;
            this.tab_query.DisplayStyleProvider.TextColor = System.Drawing.SystemColors.ControlText;
            this.tab_query.DisplayStyleProvider.TextColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.tab_query.DisplayStyleProvider.TextColorSelected = System.Drawing.SystemColors.ControlText;
            this.tab_query.HotTrack = true;
            this.tab_query.ImageList = this.imageList1;
            this.tab_query.ItemSize = new System.Drawing.Size(120, 23);
            this.tab_query.Location = new System.Drawing.Point(2, 186);
            this.tab_query.Name = "tab_query";
            this.tab_query.SelectedIndex = 0;
            this.tab_query.Size = new System.Drawing.Size(856, 316);
            this.tab_query.TabIndex = 0;
            this.tab_query.SelectedIndexChanged += new System.EventHandler(this.tab_query_SelectedIndexChanged);
            this.tab_query.TabClosing += new System.EventHandler<System.Windows.Forms.TabControlCancelEventArgs>(this.tab_query_TabClosing);
            // 
            // tp_feehis
            // 
            this.tp_feehis.Controls.Add(this.BN_PrintFeeDetails);
            this.tp_feehis.Controls.Add(this.BN_PreFee);
            this.tp_feehis.Controls.Add(this.BN_FeeHis);
            this.tp_feehis.Controls.Add(this.BN_Fee);
            this.tp_feehis.Controls.Add(this.table2);
            this.tp_feehis.ImageIndex = 0;
            this.tp_feehis.Location = new System.Drawing.Point(4, 28);
            this.tp_feehis.Name = "tp_feehis";
            this.tp_feehis.Padding = new System.Windows.Forms.Padding(3);
            this.tp_feehis.Size = new System.Drawing.Size(848, 284);
            this.tp_feehis.TabIndex = 0;
            this.tp_feehis.Text = "欠费查询";
            this.tp_feehis.UseVisualStyleBackColor = true;
            // 
            // BN_PrintFeeDetails
            // 
            this.BN_PrintFeeDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_PrintFeeDetails.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_PrintFeeDetails.Image = global::BrasaTro.Properties.Resources.rec_print2;
            this.BN_PrintFeeDetails.Location = new System.Drawing.Point(270, 10);
            this.BN_PrintFeeDetails.Name = "BN_PrintFeeDetails";
            this.BN_PrintFeeDetails.Size = new System.Drawing.Size(135, 23);
            this.BN_PrintFeeDetails.TabIndex = 72;
            this.BN_PrintFeeDetails.Text = "打印欠费明细";
            this.BN_PrintFeeDetails.Click += new System.EventHandler(this.BN_PrintFeeDetails_Click);
            // 
            // BN_PreFee
            // 
            this.BN_PreFee.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_PreFee.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_PreFee.Image = global::BrasaTro.Properties.Resources.wgfee;
            this.BN_PreFee.Location = new System.Drawing.Point(129, 10);
            this.BN_PreFee.Name = "BN_PreFee";
            this.BN_PreFee.Size = new System.Drawing.Size(135, 23);
            this.BN_PreFee.TabIndex = 71;
            this.BN_PreFee.Text = "押金(预收款)";
            this.BN_PreFee.Click += new System.EventHandler(this.BN_PreFee_Click);
            // 
            // BN_FeeHis
            // 
            this.BN_FeeHis.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_FeeHis.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_FeeHis.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_FeeHis.Location = new System.Drawing.Point(412, 10);
            this.BN_FeeHis.Name = "BN_FeeHis";
            this.BN_FeeHis.Size = new System.Drawing.Size(122, 23);
            this.BN_FeeHis.TabIndex = 70;
            this.BN_FeeHis.Text = "已收查询";
            this.BN_FeeHis.Click += new System.EventHandler(this.BN_FeeHis_Click);
            // 
            // BN_Fee
            // 
            this.BN_Fee.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Fee.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_Fee.Image = global::BrasaTro.Properties.Resources.wgfee;
            this.BN_Fee.Location = new System.Drawing.Point(17, 10);
            this.BN_Fee.Name = "BN_Fee";
            this.BN_Fee.Size = new System.Drawing.Size(106, 23);
            this.BN_Fee.TabIndex = 69;
            this.BN_Fee.Text = "客户缴费";
            this.BN_Fee.Click += new System.EventHandler(this.BN_Fee_Click);
            // 
            // table2
            // 
            this.table2.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table2.GridLines = XPTable.Models.GridLines.Both;
            this.table2.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table2.Location = new System.Drawing.Point(17, 39);
            this.table2.Name = "table2";
            this.table2.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
            this.table2.Size = new System.Drawing.Size(810, 226);
            this.table2.TabIndex = 10;
            this.table2.Text = "table2";
            // 
            // tp_repairhis
            // 
            this.tp_repairhis.Controls.Add(this.labelX2);
            this.tp_repairhis.Controls.Add(this.BN_Repair_List);
            this.tp_repairhis.Controls.Add(this.table1);
            this.tp_repairhis.ImageIndex = 1;
            this.tp_repairhis.Location = new System.Drawing.Point(4, 28);
            this.tp_repairhis.Name = "tp_repairhis";
            this.tp_repairhis.Padding = new System.Windows.Forms.Padding(3);
            this.tp_repairhis.Size = new System.Drawing.Size(848, 284);
            this.tp_repairhis.TabIndex = 1;
            this.tp_repairhis.Text = "维修查询";
            this.tp_repairhis.UseVisualStyleBackColor = true;
            // 
            // labelX2
            // 
            this.labelX2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            this.labelX2.Location = new System.Drawing.Point(17, 575);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(269, 20);
            this.labelX2.TabIndex = 72;
            this.labelX2.Text = "提示:双击一行转到维修管理页面";
            // 
            // BN_Repair_List
            // 
            this.BN_Repair_List.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Repair_List.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_Repair_List.Image = global::BrasaTro.Properties.Resources.rec_find;
            this.BN_Repair_List.Location = new System.Drawing.Point(17, 10);
            this.BN_Repair_List.Name = "BN_Repair_List";
            this.BN_Repair_List.Size = new System.Drawing.Size(127, 23);
            this.BN_Repair_List.TabIndex = 71;
            this.BN_Repair_List.Text = "刷新维修信息";
            this.BN_Repair_List.Click += new System.EventHandler(this.BN_Repair_List_Click);
            // 
            // table1
            // 
            this.table1.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.table1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.table1.GridLines = XPTable.Models.GridLines.Both;
            this.table1.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.table1.Location = new System.Drawing.Point(17, 39);
            this.table1.Name = "table1";
            this.table1.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
            this.table1.Size = new System.Drawing.Size(810, 394);
            this.table1.TabIndex = 11;
            this.table1.Text = "table1";
            this.table1.EndSort += new XPTable.Events.ColumnEventHandler(this.table1_EndSort);
            this.table1.DoubleClick += new System.EventHandler(this.table1_DoubleClick);
            // 
            // tp_rzdqtx
            // 
            this.tp_rzdqtx.Controls.Add(this.t_rzdqtx);
            this.tp_rzdqtx.ImageIndex = 2;
            this.tp_rzdqtx.Location = new System.Drawing.Point(4, 28);
            this.tp_rzdqtx.Name = "tp_rzdqtx";
            this.tp_rzdqtx.Padding = new System.Windows.Forms.Padding(3);
            this.tp_rzdqtx.Size = new System.Drawing.Size(848, 284);
            this.tp_rzdqtx.TabIndex = 2;
            this.tp_rzdqtx.Text = "事务提醒";
            this.tp_rzdqtx.UseVisualStyleBackColor = true;
            // 
            // t_rzdqtx
            // 
            this.t_rzdqtx.AlternatingRowColor = System.Drawing.Color.LemonChiffon;
            this.t_rzdqtx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.t_rzdqtx.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_rzdqtx.GridLines = XPTable.Models.GridLines.Both;
            this.t_rzdqtx.GridLineStyle = XPTable.Models.GridLineStyle.Dash;
            this.t_rzdqtx.HeaderFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.t_rzdqtx.Location = new System.Drawing.Point(6, 6);
            this.t_rzdqtx.Name = "t_rzdqtx";
            this.t_rzdqtx.SelectionStyle = XPTable.Models.SelectionStyle.Grid;
            this.t_rzdqtx.Size = new System.Drawing.Size(836, 272);
            this.t_rzdqtx.TabIndex = 12;
            this.t_rzdqtx.Text = "table3";
            this.t_rzdqtx.EndSort += new XPTable.Events.ColumnEventHandler(this.t_rzdqtx_EndSort);
            this.t_rzdqtx.DoubleClick += new System.EventHandler(this.t_rzdqtx_DoubleClick);
            // 
            // frmWelcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(860, 502);
            this.Controls.Add(this.groupPanel3);
            this.Controls.Add(this.tab_query);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmWelcome";
            this.Text = "首页";
            this.Load += new System.EventHandler(this.frmWelcome_Load);
            this.Activated += new System.EventHandler(this.frmWelcome_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmWelcome_FormClosing);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.bar_finduser.ResumeLayout(false);
            this.tab_query.ResumeLayout(false);
            this.tp_feehis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table2)).EndInit();
            this.tp_repairhis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.table1)).EndInit();
            this.tp_rzdqtx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.t_rzdqtx)).EndInit();
            this.ResumeLayout(false);
        }

		/// <summary>
		/// Cancels every close unless AppStart.isSystemExit is set, so the user cannot close this
		/// page alone; it closes only on a path that sets that flag first.
		/// </summary>
		private void frmWelcome_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!AppStart.isSystemExit)
            {
                e.Cancel = true;
            }
        }

		/// <summary>
		/// Maximized on load; all grids and panels are anchored, so they stretch with the window.
		/// </summary>
		private void frmWelcome_Load(object sender, System.EventArgs e)
		{
			this.WindowState = FormWindowState.Maximized;
		}
        /// <summary>
        /// Each time the form is activated, focus returns to the search box and the shared status
        /// text resets to Ready.
        /// </summary>
        private void frmWelcome_Activated(object sender, EventArgs e)
        {
            t_userid.Focus();
            AddMsg("Ready");
        }
        /// <summary>
        /// Status text goes to the main window held in AppStart.fsApp, not to a control on this
        /// form.
        /// </summary>
        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }
        /// <summary>
        /// Cancels every close request, so none of the three tab pages can be removed; the designer
        /// also turns ShowTabCloser off.
        /// </summary>
        private void tab_query_TabClosing(object sender, TabControlCancelEventArgs e)
        {
            e.Cancel = true;
        }
        //SQL字符串中的单引号转义
        private static string sqlstr(string s)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal; for
            // example, a'b becomes a''b, and null becomes an empty string. The % and _ characters
            // are left alone, so they still act as wildcards in LIKE patterns.
            return s == null ? "" : s.Replace("'", "''");
        }
        //初始化
        private void InitDataGridView2()
        {
            // Twelve columns whose order must match the cells ListFeeRecs_new adds and the indexes
            // getprinttable reads. Column 1 holds FEE_NO and column 2 FEE_NAME, though both carry
            // the title 收费项目.
            table2.BeginUpdate();
            table2.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]{
commonclass.getTextcolumn("序号", 40 ,1, false, true, false),			
commonclass.getTextcolumn("收费项目", 100  ,1, false, false ,true),			
commonclass.getTextcolumn("收费项目", 150  ,1, false, true ,true),			
commonclass.getTextcolumn("起始日期", 100  ,1, false, true ,true),			
commonclass.getTextcolumn("结束日期", 100  ,1, false, true ,true),			
commonclass.getTextcolumn("数量", 60  ,2, false, true ,true),			
commonclass.getTextcolumn("单价", 60  ,2, false, true ,true),
commonclass.getTextcolumn("倍率", 60  ,2, false, true ,true),
commonclass.getTextcolumn("应收金额" , 80  ,2, false, true ,true),
commonclass.getTextcolumn("滞纳金" , 60  ,2, false, true ,true),			
commonclass.getTextcolumn("应收合计" , 80  ,2, false, true ,true),
commonclass.getTextcolumn("备注" , 120  ,1, false, true ,true) 

                                                   });
            table2.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table2.TableModel = new TableModel();
            table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            // Headers cannot be clicked, so rows stay in the order ListFeeRecs_new adds them, with
            // the red total row last.
            table2.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            table2.FullRowSelect = true;
            table2.NoItemsText = "";
            table2.EndUpdate();
                    
        
        }
        //读客户的欠费记录
        private int ListFeeRecs_new(string suserid_cx)//根据客户编号查询缴费记录。缴费记录肯定就是金额而不是面积了。
        {
            // Fetches one room's receivable lines through Dataapps.getysbyuserid, shows them in
            // table2 with a red total row, and writes the grand total to lab_feetotal. Returns the
            // number of detail lines. Both tables below get the same 25 string columns and are
            // passed by ref; only dt_detail is read after the call.
            DataTable dt_wgnofee = new DataTable();
            dt_wgnofee.Columns.Add("listid", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("RM_ID", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("FS_ID", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("LR_STATUS", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("REC_CLASS", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("FEE_NO", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("FEE_NAME", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("START_TIME", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("END_TIME", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("LAST_NUM", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("THIS_NUM", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("FEE_NUM", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("FEE_BL", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("FEE_PRICE", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("FEE_TOTAL", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("FEE_ZNJ", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("FEE_YOUHUI", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("FEE_YOUHUI_DJSTATUS", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("FEE_PARTAMOUNT", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("FEE_SS", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("FEE_NOTE", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("FEE_ZNJSDATE", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("PAY_MAN", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("PAY_TIME", Type.GetType("System.String"));
            dt_wgnofee.Columns.Add("FPH_ID", Type.GetType("System.String"));
            DataTable dt_detail = new DataTable();
            dt_detail.Columns.Add("listid", Type.GetType("System.String"));
            dt_detail.Columns.Add("RM_ID", Type.GetType("System.String"));
            dt_detail.Columns.Add("FS_ID", Type.GetType("System.String"));
            dt_detail.Columns.Add("LR_STATUS", Type.GetType("System.String"));
            dt_detail.Columns.Add("REC_CLASS", Type.GetType("System.String"));
            dt_detail.Columns.Add("FEE_NO", Type.GetType("System.String"));
            dt_detail.Columns.Add("FEE_NAME", Type.GetType("System.String"));
            dt_detail.Columns.Add("START_TIME", Type.GetType("System.String"));
            dt_detail.Columns.Add("END_TIME", Type.GetType("System.String"));
            dt_detail.Columns.Add("LAST_NUM", Type.GetType("System.String"));
            dt_detail.Columns.Add("THIS_NUM", Type.GetType("System.String"));
            dt_detail.Columns.Add("FEE_NUM", Type.GetType("System.String"));
            dt_detail.Columns.Add("FEE_BL", Type.GetType("System.String"));
            dt_detail.Columns.Add("FEE_PRICE", Type.GetType("System.String"));
            dt_detail.Columns.Add("FEE_TOTAL", Type.GetType("System.String"));
            dt_detail.Columns.Add("FEE_ZNJ", Type.GetType("System.String"));
            dt_detail.Columns.Add("FEE_YOUHUI", Type.GetType("System.String"));
            dt_detail.Columns.Add("FEE_YOUHUI_DJSTATUS", Type.GetType("System.String"));
            dt_detail.Columns.Add("FEE_PARTAMOUNT", Type.GetType("System.String"));
            dt_detail.Columns.Add("FEE_SS", Type.GetType("System.String"));
            dt_detail.Columns.Add("FEE_NOTE", Type.GetType("System.String"));
            dt_detail.Columns.Add("FEE_ZNJSDATE", Type.GetType("System.String"));
            dt_detail.Columns.Add("PAY_MAN", Type.GetType("System.String"));
            dt_detail.Columns.Add("PAY_TIME", Type.GetType("System.String"));
            dt_detail.Columns.Add("FPH_ID", Type.GetType("System.String"));
            // The server clock is preferred for the cut-off date; if getserver_time reports
            // failure, the local time is used instead.
            DateTime dtcur = System.DateTime.Now;
            if (!Dataapps.getserver_time(AppStart.DataResp,ref dtcur))
            {
                dtcur = System.DateTime.Now;
            }
            feezqxaddmode ctrl_feezqxadd = new feezqxaddmode();
            lsxfeeitem ctrl_lsxfeeitem = new lsxfeeitem();
            // The per-user setting frmfeewindow_ysmode picks the cut-off date passed as e_time. A
            // value of "0", or any value other than "1" to "3", leaves e_time empty.
            string sys_ysmode = "0";//应收模式
            AppStart.get_user_key(AppStart.sLoginId, "frmfeewindow_ysmode", ref sys_ysmode);
            string e_time = "";
            if (sys_ysmode == "0")
            {
                e_time = "";
            }
            else if (sys_ysmode == "1")//应收到月底
            {
                // Month end is the first of this month plus one month minus one day. For a date in
                // February of a leap year, 1 Feb becomes 1 Mar, then 29 Feb.
                DateTime dtcur_bmonthdoom = new DateTime(dtcur.Year, dtcur.Month, 1);
                dtcur_bmonthdoom = dtcur_bmonthdoom.AddMonths(1);
                dtcur_bmonthdoom = dtcur_bmonthdoom.AddDays(-1);
                e_time = dtcur_bmonthdoom.ToString("yyyy-MM-dd");
            }
            else if (sys_ysmode == "2")//应收到上月底
            {
                // The day before the first of this month is the last day of the previous month;
                // any date in March gives the last day of February.
                DateTime dtcur_bmonthdoom = new DateTime(dtcur.Year, dtcur.Month, 1);
                dtcur_bmonthdoom = dtcur_bmonthdoom.AddDays(-1);
                e_time = dtcur_bmonthdoom.ToString("yyyy-MM-dd");
            }
            else if (sys_ysmode == "3")//应收到下月底
            {
                // Adding two months before stepping back a day lands on the end of next month; any
                // date in March gives 30 April.
                DateTime dtcur_bmonthdoom = new DateTime(dtcur.Year, dtcur.Month, 1);
                dtcur_bmonthdoom = dtcur_bmonthdoom.AddMonths(2);
                dtcur_bmonthdoom = dtcur_bmonthdoom.AddDays(-1);
                e_time = dtcur_bmonthdoom.ToString("yyyy-MM-dd");
            }

            // The return value of getysbyuserid is not read. Whether anything is shown depends
            // only on how many rows dt_detail holds afterwards.
            Dataapps.getysbyuserid("random", "", AppStart.sysFeedatasrc, suserid_cx, "", ctrl_feezqxadd, ctrl_lsxfeeitem, e_time, ref dt_wgnofee,  ref dt_detail);
            // new decimal(0, 0, 0, false, 2) is zero with scale 2, so an empty sum prints as 0.00.
            decimal totalouthave = new decimal(0, 0, 0, false, 2);
            decimal total_fee_total = new decimal(0, 0, 0, false, 2);
            decimal total_fee_znj = new decimal(0, 0, 0, false, 2);
            // With no detail lines, only the total label changes; table2 keeps whatever model it
            // had before this call.
            if (dt_detail.Rows.Count < 1)
            {
                lab_feetotal.Text = "0.00";
                return 0;
            }
            table2.Enabled = true;             
                XPTable.Models.Row[] roww = new XPTable.Models.Row[dt_detail.Rows.Count];
                for (int i = 0; i < dt_detail.Rows.Count; i++)
                {
                    // DoEvents lets the window repaint during long lists, but it also lets queued
                    // clicks and keys run in the middle of this loop. That is why callers disable
                    // BN_Find around the call.
                    Application.DoEvents();                    
                                            roww[i] = new XPTable.Models.Row();
                                            // Cell order follows the columns of InitDataGridView2,
                                            // so FEE_TOTAL, FEE_ZNJ and FEE_SS land in columns 8,
                                            // 9 and 10, which getprinttable reads.
                                            roww[i].Cells.Add(new XPTable.Models.Cell((i+1).ToString()));
                                            roww[i].Cells.Add(new XPTable.Models.Cell(dt_detail.Rows[i]["FEE_NO"].ToString()));
                                            roww[i].Cells.Add(new XPTable.Models.Cell(dt_detail.Rows[i]["FEE_NAME"].ToString()));
                                            roww[i].Cells.Add(new XPTable.Models.Cell(dt_detail.Rows[i]["START_TIME"].ToString()));
                                            roww[i].Cells.Add(new XPTable.Models.Cell(dt_detail.Rows[i]["END_TIME"].ToString()));
                                            roww[i].Cells.Add(new XPTable.Models.Cell(dt_detail.Rows[i]["FEE_NUM"].ToString()));
                                            // Only the price goes through Basicfs.getdecimal and
                                            // getformatprice; the other values are shown exactly
                                            // as the source row holds them.
                                            roww[i].Cells.Add(new XPTable.Models.Cell(Basicfs.getformatprice(Basicfs.getdecimal(dt_detail.Rows[i]["FEE_PRICE"].ToString())).ToString()));
                                            roww[i].Cells.Add(new XPTable.Models.Cell(dt_detail.Rows[i]["FEE_BL"].ToString()));
                                            roww[i].Cells.Add(new XPTable.Models.Cell(dt_detail.Rows[i]["FEE_TOTAL"].ToString()));
                                            roww[i].Cells.Add(new XPTable.Models.Cell(dt_detail.Rows[i]["FEE_ZNJ"].ToString()));
                                            roww[i].Cells.Add(new XPTable.Models.Cell(dt_detail.Rows[i]["FEE_SS"].ToString()));
                                            roww[i].Cells.Add(new XPTable.Models.Cell(dt_detail.Rows[i]["FEE_NOTE"].ToString()));
                                            // decimal.Parse throws on an empty or non-numeric
                                            // string, and nothing in this method catches it.
                                            // FEE_TOTAL, FEE_ZNJ and FEE_SS must therefore hold
                                            // numbers; for example, lines of 100.00 and 20.50 sum
                                            // to 120.50.
                                            total_fee_total += decimal.Parse(dt_detail.Rows[i]["FEE_TOTAL"].ToString());
                                            total_fee_znj += decimal.Parse(dt_detail.Rows[i]["FEE_ZNJ"].ToString());
                                            totalouthave += decimal.Parse(dt_detail.Rows[i]["FEE_SS"].ToString());
                }
                table2.BeginUpdate();
                // The model is replaced wholesale, so rows from a previous customer are dropped
                // rather than appended to.
                table2.TableModel = new XPTable.Models.TableModel(roww);
                table2.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
                table2.EndUpdate();
                //增加总计信息
                XPTable.Models.Row zjrow = new XPTable.Models.Row(new string[]{"","","合计:","","","","","",total_fee_total.ToString("0.00"),total_fee_znj.ToString("0.00"),totalouthave.ToString("0.00"),""});
                // The total row puts the three sums under columns 8 to 10 and is added after the
                // model is set. getprinttable copies it to the report like any other row.
                zjrow.ForeColor = System.Drawing.Color.Red;
                table2.TableModel.Rows.Add(zjrow);
            // The label shows the FEE_SS sum, the 应收合计 column, not the FEE_TOTAL sum.
            lab_feetotal.Text = totalouthave.ToString("0.00");
            // The count returned excludes the appended total row; for example, 4 lines return 4
            // while table2 holds 5 rows.
            return dt_detail.Rows.Count;
        }

        private void tab_query_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only selecting the repair tab does anything. It refreshes the pending count in the
            // caption and reloads table1 through BN_Repair_List_Click.
            if (tab_query.SelectedTab == tp_repairhis)
            {
                int slen = load_repwait_rows();
                if (slen > 0) tp_repairhis.Text = "维修查询(" + slen + ")";
                else tp_repairhis.Text = "维修查询";
                // Null sender and args are fine here, because BN_Repair_List_Click reads neither.
                this.BN_Repair_List_Click(null,null);
            }
        }
        //初始化
        private void InitDataGridView1()
        {
            //开始刷新
            table1.BeginUpdate();
            // Thirty-three columns whose positions match the cells ListRepairRecs adds. Column 2
            // holds Repare_id, which table1_DoubleClick reads. Two widths come from
            // AppStart.getwidthconfig, falling back to 150 and 100.
            table1.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]{
commonclass.getTextcolumn("序号", 40 ,1, false, true, false),			
commonclass.getTextcolumn("记录状态", 80  ,1, false, false ,true),			
commonclass.getTextcolumn("流水号", 100  ,1, false, true ,true),
commonclass.getTextcolumn("小区编号", 100  ,1, false, false ,true),
commonclass.getTextcolumn("小区名称", 100  ,1, false, true ,true),			
commonclass.getTextcolumn("状态", 55  ,1, false, true ,true),
commonclass.getTextcolumn("联系人", AppStart.getwidthconfig("frmuser_username_colwidth",150)  ,1, false, true ,true),			
commonclass.getTextcolumn("联系电话", 100  ,1, false, true ,true),			
commonclass.getTextcolumn("报修日期", 80  ,1, false, true ,true),	
commonclass.getTextcolumn("维修内容", 200  ,1, false, true ,true),	
commonclass.getTextcolumn("维修类别", 80  ,1, false, true ,true),			
commonclass.getTextcolumn("客户类别", 80  ,1, false, true ,true),			
commonclass.getTextcolumn("房间编号", AppStart.getwidthconfig("frmuser_userid_colwidth",100)  ,1, false, true ,true),			
commonclass.getTextcolumn("客户名称", AppStart.getwidthconfig("frmuser_username_colwidth",150)  ,1, false, false ,true),			
commonclass.getTextcolumn("预约时间", 80  ,1, false, true ,true),			
commonclass.getTextcolumn("二次维修", 80  ,1, false, true ,true),			
commonclass.getTextcolumn("接单时间", 80  ,1, false, true ,true),			
commonclass.getTextcolumn("接待时间", 80  ,1, false, true ,true),			
commonclass.getTextcolumn("维修人员", 120  ,1, false, false ,true),	
commonclass.getTextcolumn("维修人员", 120  ,1, false, true ,true),			
commonclass.getTextcolumn("维保单位", 150  ,1, false, true ,true),			
commonclass.getTextcolumn("完成时间", 80  ,1, false, true ,true),			
commonclass.getTextcolumn("完成情况", 150  ,1, false, true ,true),			
commonclass.getTextcolumn("物料费用", 80  ,2, false, true ,true),			
commonclass.getTextcolumn("服务费用", 80  ,2, false, true ,true),
commonclass.getTextcolumn("费用合计", 80  ,2, false, true ,true),
commonclass.getTextcolumn("客户意见", 100  ,1, false, true ,true),			
commonclass.getTextcolumn("回访情况", 150  ,1, false, true ,true),			
commonclass.getTextcolumn("客户满意度", 80  ,1, false, true ,true),
commonclass.getTextcolumn("回访人员", 80  ,1, false, true ,true),			
commonclass.getTextcolumn("回访时间", 80  ,1, false, true ,true),
commonclass.getTextcolumn("单据编号", 120  ,1, false, true ,true),								
commonclass.getTextcolumn("维修备注", 150  ,1, false, true ,true)
                        });

            table1.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            table1.TableModel = new TableModel();
            table1.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            table1.FullRowSelect = true;
            table1.NoItemsText = "";
            //结束刷新
            table1.EndUpdate();
        }
        /// <summary>
        /// Counts orders with Repare_status 待修 in the accessible cities. Readdata must report one
        /// row, as a count(*) query does. A failed read, a parse failure or any exception gives 0.
        /// </summary>
        private int load_repwait_rows()
        {
            string sql = "select count(*) ";
            sql = sql + "from T_Repare, wg_city  ";
            sql = sql + "where T_Repare.city_id=wg_city.city_id ";
            sql = sql + "and T_Repare.city_id in(" + AppStart.access_valid_cities + ") " ;
            sql = sql + "and T_Repare.Repare_status='待修' ";
            DataSet lds_idc = new DataSet();
            if (AppStart.DataResp.Readdata(sql, ref lds_idc) == 1)
            {
                try
                {
                    return Basicfs.getint(lds_idc.Tables[0].Rows[0][0].ToString());
                }
                catch
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }
        //根据查询条件读记录
        private int ListRepairRecs(XPTable.Models.Table workTable, string sQueryWhere)
        {
            // Loads up to 100 orders from the accessible cities into workTable, newest report_date
            // first, and returns how many. sQueryWhere goes straight after the city filter, so a
            // non-empty value must begin with "and". With no rows, workTable is left untouched and
            // 0 is returned.
            string sql = "select top 100 ";
            sql = sql + "T_Repare.city_id as city_id,";
            sql = sql + "wg_city.city_name as city_name,";
            sql = sql + "T_Repare.Repare_id as Repare_id,";
            sql = sql + "T_Repare.user_id as user_id,";
            sql = sql + "T_Repare.report_date as report_date,";
            sql = sql + "T_Repare.Repare_status as Repare_status,";
            sql = sql + "T_Repare.Repare_lxr as Repare_lxr,";
            sql = sql + "T_Repare.Repare_lxtel as Repare_lxtel,";
            sql = sql + "T_Repare.Repare_back as Repare_back,";
            sql = sql + "T_Repare.thing_fee as thing_fee,";
            sql = sql + "T_Repare.service_fee as service_fee,";
            sql = sql + "T_Repare.Repare_man as Repare_man,";
            sql = sql + "T_Repare.ok_date as ok_date,";
            sql = sql + "T_Repare.Repare_no as Repare_no,";
            sql = sql + "T_Repare.order_date as order_date,";
            sql = sql + "T_Repare.Repare_backman as Repare_backman,";
            sql = sql + "T_Repare.Repare_backdate as Repare_backdate,";
            sql = sql + "T_Repare.Repare_depart as Repare_depart,";
            sql = sql + "T_Repare.reception_date as reception_date,";
            sql = sql + "T_Repare.Repare_lb as Repare_lb,";
            sql = sql + "T_Repare.kh_lb as kh_lb,";
            sql = sql + "T_Repare.Repare_issecond as Repare_issecond,";
            sql = sql + "T_Repare.repget_date as repget_date,";
            sql = sql + "T_Repare.Repare_doinfo as Repare_doinfo,";
            sql = sql + "T_Repare.kh_yijian as kh_yijian,";
            sql = sql + "T_Repare.kh_myd as kh_myd,";
            sql = sql + "T_Repare.Repare_bz as Repare_bz,";
            sql = sql + "T_Repare.Repare_Note as Repare_Note ";
            sql = sql + "from T_Repare, wg_city ";
            sql = sql + "where T_Repare.city_id=wg_city.city_id  ";
            sql = sql + "and T_Repare.city_id in(" + AppStart.access_valid_cities + ") ";
            DataSet lds = new DataSet();
            // The value Readdata returns sizes roww and bounds the loop, so it must equal the
            // number of rows in lds.Tables[0].
            int num = AppStart.DataResp.Readdata(sql + sQueryWhere + " order by T_Repare.report_date desc", ref lds);
            if (num < 1)
                return 0;
            XPTable.Models.Row[] roww = new XPTable.Models.Row[num];
            for (int i = 0; i < num; i++)
            {
                Application.DoEvents();
                roww[i] = new XPTable.Models.Row();
                roww[i].Cells.Add(new XPTable.Models.Cell((i + 1).ToString()));
                // Column 1 (记录状态) is always the text "0" here.
                roww[i].Cells.Add(new XPTable.Models.Cell(("0").ToString()));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["Repare_id"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["city_id"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["city_name"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["Repare_status"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["Repare_lxr"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["Repare_lxtel"].ToString())));
                // Substring(0, 10) keeps the first ten characters of the date text. It throws when
                // report_date converts to a shorter string, such as an empty one.
                roww[i].Cells.Add(new XPTable.Models.Cell(lds.Tables[0].Rows[i]["report_date"].ToString().Substring(0, 10)));
                roww[i].Cells.Add(new XPTable.Models.Cell(lds.Tables[0].Rows[i]["Repare_Note"].ToString()));
                // Rows with status 待修 are drawn red and 回访 green; any other status is black.
                if (lds.Tables[0].Rows[i]["Repare_status"].ToString() == "待修")
                {
                    roww[i].ForeColor = System.Drawing.Color.Red;
                }
                else if (lds.Tables[0].Rows[i]["Repare_status"].ToString() == "待修")
                {
                    roww[i].ForeColor = System.Drawing.Color.Black;
                }
                else if (lds.Tables[0].Rows[i]["Repare_status"].ToString() == "回访")
                {
                    roww[i].ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    roww[i].ForeColor = System.Drawing.Color.Black;
                }
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["Repare_lb"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["kh_lb"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["user_id"].ToString())));
                // The customer name is looked up per row through Dataapps.get_username only when
                // user_id is not blank, so a full list can mean up to 100 extra lookups.
                if (lds.Tables[0].Rows[i]["user_id"].ToString().Trim() == "")
                {
                    roww[i].Cells.Add(new XPTable.Models.Cell(""));
                }
                else
                {
                    roww[i].Cells.Add(new XPTable.Models.Cell(Dataapps.get_username(AppStart.DataResp, lds.Tables[0].Rows[i]["user_id"].ToString().Trim())));
                }
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["order_date"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["Repare_issecond"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["repget_date"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["reception_date"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["Repare_man"].ToString())));
                // Both 维修人员 columns are filled: one with the raw Repare_man id, one with the name
                // from get_st_name, which runs a bas_staff query for each non-empty id.
                if (lds.Tables[0].Rows[i]["Repare_man"].ToString() == "")
                {
                    roww[i].Cells.Add(new XPTable.Models.Cell(""));
                }
                else
                {
                    roww[i].Cells.Add(new XPTable.Models.Cell(get_st_name(lds.Tables[0].Rows[i]["Repare_man"].ToString())));
                }
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["Repare_depart"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["ok_date"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["Repare_doinfo"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["thing_fee"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["service_fee"].ToString())));
                // Each fee starts at 0.00 and keeps that value when parsing fails, so the total
                // column always holds a number. For example, 12.5 plus an empty service_fee gives
                // 12.50.
                decimal tempcell_0 = new decimal(0,0,0,false,2);
                try
                {
                    tempcell_0=decimal.Parse(lds.Tables[0].Rows[i]["thing_fee"].ToString());
                }
                catch
                {}
                decimal tempcell_1 = new decimal(0, 0, 0, false, 2); 
                try
                {
                    tempcell_1=decimal.Parse(lds.Tables[0].Rows[i]["service_fee"].ToString());
                }
                catch{}
                roww[i].Cells.Add(new XPTable.Models.Cell((tempcell_0 + tempcell_1).ToString("0.00")));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["kh_yijian"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["Repare_back"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["kh_myd"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["Repare_backman"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["Repare_backdate"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["Repare_no"].ToString())));
                roww[i].Cells.Add(new XPTable.Models.Cell((lds.Tables[0].Rows[i]["Repare_bz"].ToString())));
            }
            //开始刷新
            workTable.BeginUpdate();
            workTable.TableModel = new TableModel(roww);
            workTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            //结束刷新
            workTable.EndUpdate();
            return num;
        }
        /// <summary>
        /// Returns st_name only when the bas_staff query reports exactly one row. Zero rows,
        /// several rows or a failed read all give an empty string.
        /// </summary>
        private string get_st_name(string st_id)
        {
            DataSet rds = new DataSet();
            if (AppStart.DataResp.Readdata("select * from bas_staff where st_id='" + sqlstr(st_id) + "'", ref rds) == 1)
            {
                return rds.Tables[0].Rows[0]["st_name"].ToString();
            }
            else
            {
                return "";
            }
        }
        private void BN_Fee_Click(object sender, System.EventArgs e)
        {
            // Blocked while dogsocketstatus is NoDogPullout or NoDogNoTest. It also waits for
            // lab_user_id, which only getuserinfo sets to a non-empty room id.
            if (AppStart.dogsocketstatus==SysDogSocketStatus.NoDogPullout || AppStart.dogsocketstatus == SysDogSocketStatus.NoDogNoTest)
            {
                MessageBox.Show("无法操作,系统锁定中!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (lab_user_id.Text == "")
            {
                MessageBox.Show("请选择客户!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            AppStart.fsApp.ShowFeeWindow(lab_user_id.Text, "您没有收费权限!");
        }

        private void BN_FeeHis_Click(object sender, System.EventArgs e)
        {
            // Same two guards as BN_Fee_Click, then asks the main window for the paid-history view
            // of the room in lab_user_id.
            if (AppStart.dogsocketstatus == SysDogSocketStatus.NoDogPullout || AppStart.dogsocketstatus == SysDogSocketStatus.NoDogNoTest)
            {
                MessageBox.Show("无法操作,系统锁定中!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (lab_user_id.Text == "")
            {
                MessageBox.Show("请选择客户!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            AppStart.fsApp.ShowFeeHis(lab_user_id.Text, "您没有查询已缴费明细的权限!");
        }
        /// <summary>
        /// Public so other code can clear the repair and charge grids; the reminder grid and the
        /// customer labels are left as they are.
        /// </summary>
        public void ResetForms()
        {
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");
        }
         

        private void t_userid_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same path as the 查询 button.
            if (e.KeyCode == Keys.Return)
            {
                BN_Find_Click(null, null);
            }
        }
        private void BN_Find_Click(object sender, System.EventArgs e)
        {
            // Guards against re-entry. BN_Find is disabled while a search runs, and DoEvents
            // inside the list loops can deliver another Enter to the search box during that time.
            if (!BN_Find.Enabled) return;
            if (AppStart.dogsocketstatus == SysDogSocketStatus.NoDogPullout || AppStart.dogsocketstatus == SysDogSocketStatus.NoDogNoTest)
            {
                MessageBox.Show("无法操作,系统锁定中!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Only an empty box is rejected; any other text, spaces included, becomes a LIKE
            // pattern.
            if (t_userid.Text == "")
            {
                MessageBox.Show("请输入查询条件!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            resetuserinfo();
            BN_Find.Enabled = false;
            AddMsg("正在查询,请稍候...");
            // table2 is cleared before searching, so an ambiguous or empty result shows no old
            // charges. The repair grid table1 is not touched on this path.
            commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");
            // Only a single match goes on. With several matches, ListRecs has opened the pick list
            // and the user continues from listView1; with none, nothing more is loaded.
            if (ListRecs(t_userid.Text, ref defaultRec) == 1)
            {
                AppStart.ShowWait();
                // Uses defaultRec.user_id, which ListRecs has just copied from the one matching
                // row.
                if (ListFeeRecs_new(defaultRec.user_id) > 0)
                {
                }
                else
                {
                    lab_feetotal.Text = "0.00";
                }
                // getuserinfo fills the labels, lab_user_id among them, that the charge, deposit
                // and history buttons depend on.
                getuserinfo(defaultRec.user_id);
                AppStart.HideWait();
            }
            AddMsg("Ready");
            BN_Find.Enabled = true;
            this.Cursor = Cursors.Arrow;
        }

        //如果只找到一个，则直接赋值给defaultRec,并把LB隐藏
        //按照输入的字符进行模糊查找。
        private int ListRecs(string skey, ref UserRec defaultRec)
        {
            // Cleared first so the pick list never mixes rows from two searches. The city list is
            // refreshed on every call, so changes in access take effect at the next search.
            listView1.Items.Clear();
            //进行查询
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            string sql = "select ";
            sql += "wg_userinit.user_mobile as user_mobile,";
            sql += "wg_userinit.user_identifyid as user_identifyid,";
            sql += "wg_userinit.user_bankid as user_bankid,";
            sql += "wg_userinit.RM_SRVID as RM_SRVID,";
            sql += "wg_userinit.user_qq as user_qq,";
            sql += "wg_userinit.user_email as user_email,";
            sql += "wg_userinit.user_depart as user_depart,";
            sql += "wg_userinit.user_id as user_id,";
            sql += "wg_userinit.user_name as user_name,";
            sql += "wg_userinit.user_tel as user_tel,";
            sql += "wg_userinit.user_address as user_address,";
            sql += "wg_userinit.user_status as user_status,";
            sql += "wg_userinit.wglx_id as wglx_id,";
            sql += "wg_userinit.city_id as city_id,";
            sql += "wg_city.city_name as city_name,";
            sql += "wg_userinit.build_id as build_id,";
            sql += "wg_building.wb_name as wb_name,";
            sql += "wg_userinit.floor_id as floor_id,";
            sql += "wg_userinit.user_note as user_note,";
            sql += "wg_userinit.tryzero as tryzero ";
            sql += "from wg_userinit, wg_building, wg_city ";
            sql += "where wg_city.city_id=wg_userinit.city_id and wg_userinit.build_id=wg_building.wb_id ";
            sql += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            // An empty key would skip the filter, but BN_Find_Click never passes one.
            if (skey != "")
            {
                // Wraps the base query so the LIKE tests can use the aliased column names; all
                // three format arguments are the same escaped key. For example, key 12 matches
                // room 1203 as well as any phone number containing 12.
                sql = string.Format("select * from ({0}) T where user_id like '%{1}%' or user_name like '%{2}%' or user_tel like '%{3}%' or user_mobile like '%{3}%' ", sql, sqlstr(skey), sqlstr(skey), sqlstr(skey));
            }
            DataSet rds = new DataSet();
            // The order by is appended after the wrapper, so the outer result is sorted by
            // user_id.
            int iTotRecs = AppStart.DataResp.Readdata(sql + " order by user_id", ref rds);
            if (iTotRecs < 1)
            {
                bar_finduser.Visible = false;
                bar_finduser.Expanded = false;
                return 0;
            }
            else if (iTotRecs > 1)
            {
                // Several matches fill listView1 with room, name and phone, then expand and show
                // the panel and move focus to the list, so Enter there picks a row.
                for (int i = 0; i < iTotRecs; i++)
                {
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
                    item.Text = rds.Tables[0].Rows[i]["user_id"].ToString();
                    item.SubItems.Add(rds.Tables[0].Rows[i]["user_name"].ToString());
                    item.SubItems.Add(rds.Tables[0].Rows[i]["user_tel"].ToString());
                    item.ImageIndex = 0;
                    listView1.Items.Add(item);
                }
                bar_finduser.Expanded = true;
                bar_finduser.Visible = true;
                listView1.Focus();
            }
            else
            {
                // Only six columns are copied into defaultRec; the remaining selected columns are
                // not read on this path.
                defaultRec.user_id = rds.Tables[0].Rows[0]["user_id"].ToString();
                defaultRec.user_name = rds.Tables[0].Rows[0]["user_name"].ToString();
                defaultRec.user_tel = rds.Tables[0].Rows[0]["user_tel"].ToString();
                defaultRec.user_address = rds.Tables[0].Rows[0]["user_address"].ToString();
                defaultRec.wglx_id = rds.Tables[0].Rows[0]["wglx_id"].ToString();
                defaultRec.city_id = rds.Tables[0].Rows[0]["city_id"].ToString();
                bar_finduser.Visible = false;
                bar_finduser.Expanded = false;
            }
            return iTotRecs;
        }
        //根据用户编号进行查询，另起编号以取消客户束缚。
        //2006-08-28重新修改，便于双击后的查询
        private int ListRecs(string skey, string suser_id, ref UserRec defaultRec)
        {
            // Same flow and outcomes as the fuzzy overload, but it matches suser_id exactly. A
            // picked id such as 12 therefore does not also pull in 1203.
            listView1.Items.Clear();
            //进行查询
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
            string sql = "select ";
            sql += "wg_userinit.user_mobile as user_mobile,";
            sql += "wg_userinit.user_identifyid as user_identifyid,";
            sql += "wg_userinit.user_bankid as user_bankid,";
            sql += "wg_userinit.RM_SRVID as RM_SRVID,";
            sql += "wg_userinit.user_qq as user_qq,";
            sql += "wg_userinit.user_email as user_email,";
            sql += "wg_userinit.user_depart as user_depart,";
            sql += "wg_userinit.user_id as user_id,";
            sql += "wg_userinit.user_name as user_name,";
            sql += "wg_userinit.user_tel as user_tel,";
            sql += "wg_userinit.user_address as user_address,";
            sql += "wg_userinit.user_status as user_status,";
            sql += "wg_userinit.wglx_id as wglx_id,";
            sql += "wg_userinit.city_id as city_id,";
            sql += "wg_city.city_name as city_name,";
            sql += "wg_userinit.build_id as build_id,";
            sql += "wg_building.wb_name as wb_name,";
            sql += "wg_userinit.floor_id as floor_id,";
            sql += "wg_userinit.user_note as user_note,";
            sql += "wg_userinit.tryzero as tryzero ";
            sql += "from wg_userinit, wg_building, wg_city ";
            sql += "where wg_city.city_id=wg_userinit.city_id and wg_userinit.build_id=wg_building.wb_id ";
            sql += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            // Exact match on the escaped id. Rows sharing one user_id would still count as
            // several, and the pick list would open again.
            sql += "and wg_userinit.user_id='" + sqlstr(suser_id) + "' ";
            DataSet rds = new DataSet();
            int iTotRecs = AppStart.DataResp.Readdata(sql + " order by user_id", ref rds);
            if (iTotRecs < 1)
            {
                bar_finduser.Visible = false;
                bar_finduser.Expanded = false;
                return 0;
            }
            else if (iTotRecs > 1)
            {
                for (int i = 0; i < iTotRecs; i++)
                {
                    System.Windows.Forms.ListViewItem item = new System.Windows.Forms.ListViewItem();
                    item.Text = rds.Tables[0].Rows[i]["user_id"].ToString();
                    item.SubItems.Add(rds.Tables[0].Rows[i]["user_name"].ToString());
                    item.SubItems.Add(rds.Tables[0].Rows[i]["user_tel"].ToString());
                    item.ImageIndex = 0;
                    listView1.Items.Add(item);
                }
                bar_finduser.Expanded = true;
                bar_finduser.Visible = true;
                listView1.Focus();
            }
            else
            {
                defaultRec.user_id = rds.Tables[0].Rows[0]["user_id"].ToString();
                defaultRec.user_name = rds.Tables[0].Rows[0]["user_name"].ToString();
                defaultRec.user_tel = rds.Tables[0].Rows[0]["user_tel"].ToString();
                defaultRec.user_address = rds.Tables[0].Rows[0]["user_address"].ToString();
                defaultRec.wglx_id = rds.Tables[0].Rows[0]["wglx_id"].ToString();
                defaultRec.city_id = rds.Tables[0].Rows[0]["city_id"].ToString();
                bar_finduser.Visible = false;
                bar_finduser.Expanded = false;
            }
            return iTotRecs;
        }
        //根据user_id，读客户信息
        private void getuserinfo(string userid)
        {
            // Reads one room's record and fills the value labels; anything other than exactly one
            // row blanks them through resetuserinfo. This query joins only wg_city and has no
            // accessible-city filter.
            string sql = "select ";
            sql += "wg_userinit.user_mobile as user_mobile,";
            sql += "wg_userinit.user_identifyid as user_identifyid,";
            sql += "wg_userinit.user_depart as user_depart,";
            sql += "wg_userinit.user_bankid as user_bankid,";
            sql += "wg_userinit.RM_SRVID as RM_SRVID,";
            sql += "wg_userinit.user_qq as user_qq,";
            sql += "wg_userinit.user_email as user_email,";
            sql += "wg_userinit.user_id as user_id,";
            sql += "wg_userinit.user_name as user_name,";
            sql += "wg_userinit.user_tel as user_tel,";
            sql += "wg_userinit.user_address as user_address,";
            sql += "wg_userinit.user_status as user_status,";
            sql += "wg_userinit.wglx_id as wglx_id,";
            sql += "wg_city.city_name as city_name,";
            sql += "wg_userinit.build_id as build_id,";
            sql += "wg_userinit.in_area as in_area,";
            sql += "wg_userinit.build_area as build_area,";
            sql += "wg_userinit.floor_id as floor_id,";
            sql += "wg_userinit.house_id as house_id,";
            sql += "wg_userinit.user_note as user_note,";
            sql += "wg_userinit.prefee_total as prefee_total,";
            sql += "wg_userinit.tryzero as tryzero";
            sql += " from wg_userinit,wg_city ";
            sql += " where wg_city.city_id=wg_userinit.city_id ";
            DataSet rds = new DataSet();
            if (AppStart.DataResp.Readdata(sql + " and wg_userinit.user_id='" + sqlstr(userid) + "'", ref rds) != 1)
            {
                resetuserinfo();
                return;
            }
            string sRM_SRVID = rds.Tables[0].Rows[0]["RM_SRVID"].ToString();
            lab_housejz.Text = rds.Tables[0].Rows[0]["build_area"].ToString();
            lab_housetl.Text = rds.Tables[0].Rows[0]["in_area"].ToString();
            lab_user_id.Text = rds.Tables[0].Rows[0]["user_id"].ToString();
            lab_user_name.Text = rds.Tables[0].Rows[0]["user_name"].ToString();
            lab_user_tel.Text = rds.Tables[0].Rows[0]["user_tel"].ToString();
            lab_user_mobile.Text = rds.Tables[0].Rows[0]["user_mobile"].ToString();
            // RM_SRVID values 0, 1 and 2 map to 无, 业主 and 租户. Any other value leaves lab_RM_SRVID
            // with its earlier text.
            if (sRM_SRVID == "0")
            {
                lab_RM_SRVID.Text = "无";
            }
            else if (sRM_SRVID == "1")
            {
                lab_RM_SRVID.Text = "业主";
            }
            else if (sRM_SRVID == "2")
            {
                lab_RM_SRVID.Text = "租户";
            }
            lab_user_status.Text = rds.Tables[0].Rows[0]["user_status"].ToString();
            lab_wglx.Text = rds.Tables[0].Rows[0]["wglx_id"].ToString();
            // The deposit balance comes from Dataapps.getprefee, not from the prefee_total column
            // selected above.
            lab_ysye.Text = Dataapps.getprefee(userid).ToString();
            lab_tryzero.Text = rds.Tables[0].Rows[0]["tryzero"].ToString();
        }
        /// <summary>
        /// Empties all twelve value labels. Clearing lab_user_id blocks the charge, deposit and
        /// history buttons until the next successful lookup.
        /// </summary>
        private void resetuserinfo()
        {
            lab_housejz.Text = "";
            lab_housetl.Text = "";
            lab_user_id.Text = "";
            lab_user_mobile.Text = "";
            lab_user_name.Text = "";
            lab_user_status.Text = "";
            lab_user_tel.Text = "";
            lab_wglx.Text = "";
            lab_ysye.Text = "";
            lab_tryzero.Text = "";
            lab_feetotal.Text = "";
            lab_RM_SRVID.Text = "";
        }
        private void bar_finduser_ExpandedChanged(object sender, ExpandedChangeEventArgs e)
        {
            // Collapsing the pick list from its title bar also hides it, which matches the state
            // ListRecs leaves after a single match.
            if (!bar_finduser.Expanded)//如果折叠起来了
            {
                bar_finduser.Visible = false;
            }
        }

        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            // Without a selected row the double-click is ignored.
            if (listView1.SelectedItems.Count < 1)
                return;
            // Writing the picked id into t_userid drives the exact lookup below. A later Enter or
            // 查询 press then reuses it as a fuzzy key.
            this.t_userid.Text = listView1.SelectedItems[0].Text;
            bar_finduser.Visible = false;
            //双击后，进行查找。
            this.Cursor = Cursors.WaitCursor;
            BN_Find.Enabled = false;
            AddMsg("正在查询,请稍候...");
            resetuserinfo();
            // On a single exact match this clears the repair grid and loads charges and details
            // for t_userid.Text, which now holds the picked id.
            if (ListRecs(t_userid.Text, t_userid.Text, ref defaultRec) == 1)
            {
                // Clears the repair grid as well.
                commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                AppStart.ShowWait();
                if (ListFeeRecs_new(t_userid.Text) > 0)
                {
                }
                else
                {
                    lab_feetotal.Text = "0.00";
                }
                getuserinfo(t_userid.Text);
                AppStart.HideWait();
            }
            AddMsg("Ready");
            BN_Find.Enabled = true;
            this.Cursor = Cursors.Arrow;
        }

        private void listView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter with no selected row does nothing; otherwise control passes to
                // listView1_DoubleClick.
                if (listView1.SelectedItems.Count < 1)
                    return;
                this.t_userid.Text = listView1.SelectedItems[0].Text;
                bar_finduser.Visible = false;
                // Enter loads the chosen id exactly, the same way a double-click does.
                listView1_DoubleClick(null, null);
            }
        }
        //秒的时钟
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms, as set in InitializeComponent, so the clock label and the
            // link-visibility checks are refreshed once a second.
            show_systime();
        }

        //显示对话框,预付款(押金)
        private void BN_PreFee_Click(object sender, System.EventArgs e)
        {
            // Same guards as BN_Fee_Click, then asks the main window for the deposit (预收款) window
            // for the room in lab_user_id.
            if (AppStart.dogsocketstatus == SysDogSocketStatus.NoDogPullout || AppStart.dogsocketstatus == SysDogSocketStatus.NoDogNoTest)
            {
                MessageBox.Show("无法操作,系统锁定中!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (lab_user_id.Text == "")
            {
                MessageBox.Show("请选择客户!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            AppStart.fsApp.ShowPreFeeWindow(lab_user_id.Text, "您没有收预收费(押金)的权限!");
        }



        private void BN_PrintFeeDetails_Click(object sender, System.EventArgs e)
        {
            // Checks run in order: dogsocketstatus, an installed printer, the layout file, then
            // rows in table2. Each failure after the wait cursor is set puts the arrow cursor back
            // before returning.
            if (AppStart.dogsocketstatus == SysDogSocketStatus.NoDogPullout || AppStart.dogsocketstatus == SysDogSocketStatus.NoDogNoTest)
            {
                MessageBox.Show("无法操作,系统锁定中!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!printerclass.checkprinter())
            {
                MessageBox.Show("请安装打印机后再操作!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // The layout file Report\FeeDetailRep.xml under the application folder is read twice:
            // once through PrintSetupClass and once by the print document.
            if (!System.IO.File.Exists(Application.StartupPath + "\\Report\\FeeDetailRep.xml"))
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("系统错误,欠费明细统计报表格式文件丢失!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                return;
            }
            if (table2.TableModel == null)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("无打印内容!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The row count includes the red total row that ListFeeRecs_new appends.
            if (table2.TableModel.Rows.Count < 1)
            {
                this.Cursor = Cursors.Arrow;
                MessageBox.Show("无打印内容!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
                TOPReport.DaPrintDocument docToPrint = new TOPReport.DaPrintDocument();
                PrintSetupClass psc = new PrintSetupClass();
                psc.xmlFile = Application.StartupPath + "\\Report\\FeeDetailRep.xml";
                psc.loadcfg();
                docToPrint.DocumentName = psc.Title;
                // Document title and printer name both come from the layout file loaded by
                // PrintSetupClass.
                docToPrint.PrinterSettings.PrinterName = psc.Printer;
                //增加物理字段
                docToPrint.AddData(this.getprinttable());
                docToPrint.setXML(Application.StartupPath + "\\Report\\FeeDetailRep.xml");
                // The layout refers to TitleName, PrintTime, user_id and user_name. The room and
                // name come from the labels rather than from table2.
                System.Collections.Hashtable param = new System.Collections.Hashtable();
                param.Add("TitleName", psc.Title);
                param.Add("PrintTime", System.DateTime.Now.ToString("yyyy-MM-dd"));
                param.Add("user_id", "房间编号:" + lab_user_id.Text);
                param.Add("user_name", "客户名称:" + lab_user_name.Text);
                docToPrint.SetParameters(param);
                PrintPreviewDialog ppd = new PrintPreviewDialog();
                try
                {
                    ppd.Document = docToPrint;
                    ppd.PrintPreviewControl.Zoom = 1.0;
                    ppd.WindowState = FormWindowState.Maximized;
                    // The preview is handed to the main window through openPrintForm, not shown
                    // modally here; only exceptions raised while setting it up are caught.
                    AppStart.fsApp.openPrintForm(ppd);
                    AddMsg(psc.Title + "-预览");
                }
                catch (Exception exc)
                {
                    MessageBox.Show("打印异常!" + exc.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                this.Cursor = Cursors.Arrow;
            
        }
        /// <summary>
        /// Copies every table2 row, the total row included, into ten string columns for the report.
        /// Cells 0 and 2 to 10 are taken; cell 1 (FEE_NO) and cell 11 (FEE_NOTE) are left out.
        /// </summary>
        private DataTable getprinttable()
        {
            DataTable ls_dt = new DataTable("Readdata");
            ls_dt.Columns.Add(new DataColumn("RowIndex", System.Type.GetType("System.String")));
            ls_dt.Columns.Add(new DataColumn("fee_name", System.Type.GetType("System.String")));
            ls_dt.Columns.Add(new DataColumn("start_time", System.Type.GetType("System.String")));
            ls_dt.Columns.Add(new DataColumn("end_time", System.Type.GetType("System.String")));
            ls_dt.Columns.Add(new DataColumn("fee_num", System.Type.GetType("System.String")));
            ls_dt.Columns.Add(new DataColumn("fee_price", System.Type.GetType("System.String")));
            ls_dt.Columns.Add(new DataColumn("fee_bl", System.Type.GetType("System.String")));
            ls_dt.Columns.Add(new DataColumn("fee_total", System.Type.GetType("System.String")));
            ls_dt.Columns.Add(new DataColumn("fee_znj", System.Type.GetType("System.String")));
            ls_dt.Columns.Add(new DataColumn("fee_ss", System.Type.GetType("System.String")));
            for (int i = 0; i < table2.TableModel.Rows.Count; i++)
            {
                ls_dt.Rows.Add(new string[] { 
                table2.TableModel.Rows[i].Cells[0].Text,
                table2.TableModel.Rows[i].Cells[2].Text,
                table2.TableModel.Rows[i].Cells[3].Text,
                table2.TableModel.Rows[i].Cells[4].Text,
                table2.TableModel.Rows[i].Cells[5].Text,
                table2.TableModel.Rows[i].Cells[6].Text,
                table2.TableModel.Rows[i].Cells[7].Text,
                table2.TableModel.Rows[i].Cells[8].Text,
                table2.TableModel.Rows[i].Cells[9].Text,
                table2.TableModel.Rows[i].Cells[10].Text});
            }
            return ls_dt;

        }

        private void BN_Repair_List_Click(object sender, EventArgs e)
        {
            // The button is disabled while the list loads. A click that DoEvents delivers
            // meanwhile cannot start a nested load, and an empty filter lists up to 100 orders.
            this.BN_Repair_List.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            ListRepairRecs(table1, "");
            this.Cursor = Cursors.Arrow;
            this.BN_Repair_List.Enabled = true;
        }

        private void table1_EndSort(object sender, ColumnEventArgs e)
        {
            // Called after each column sort so the 序号 column is rebuilt for the new row order.
            commonclass.BuildRowIndex(table1);
        }

        private void table1_DoubleClick(object sender, EventArgs e)
        {
            //导航到
            PagePower pp = new PagePower("frmRepair");//权限判断
            // Needs power_view other than 0 on frmRepair and at least one selected row. The first
            // selection's column 2, Repare_id, picks the order to open.
            if (pp.power_view == 0)
            {
                return;
            }
            int[] selectItems = table1.SelectedIndicies;
            if (selectItems == null)
            {
                return;
            }
            if (selectItems.Length < 1)
            {
                return;
            }
            int idx = selectItems[0];
            AppStart.fsApp.ShowRepairWindowById(table1.TableModel.Rows[idx].Cells[2].Text, "您没有维修管理的权限!");
        }

        private void link_home_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help page with the system's default handler; any failure to start it is
            // swallowed without a message.
            try
            {
                System.Diagnostics.Process.Start("http://www.pms-vendor.example/help/help.htm");
            }
            catch { }
        }

        private void link_webpms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same as link_home_LinkClicked, for the web-version link.
            try
            {
                System.Diagnostics.Process.Start("http://www.pms-vendor.example");
            }
            catch { }
        }
        //加载事务提醒
        private void load_rzdqtx()
        {
           
        }

        private void BN_Refresh_rzdqtx_Click(object sender, EventArgs e)
        {
            // The reminder grid is disabled during load_rzdqtx, and the wait cursor is shown while
            // it runs.
            this.Cursor = Cursors.WaitCursor;
            t_rzdqtx.Enabled = false;
            load_rzdqtx();
            t_rzdqtx.Enabled = true;
            this.Cursor = Cursors.Arrow;
        }

        private void t_rzdqtx_EndSort(object sender, ColumnEventArgs e)
        {
            // Rebuilds the 序号 column after a sort, as table1_EndSort does for the repair grid.
            commonclass.BuildRowIndex(t_rzdqtx);
        }

        private void BN_select_Click(object sender, EventArgs e)
        {
            // Opens the room picker through AppStart.roomselshow and resets sysShowDialogBox to
            // false whatever it returns. An empty result means nothing was picked, and only the
            // cursor is restored.
            this.Cursor = Cursors.WaitCursor;
            string sfjh = AppStart.roomselshow();
            AppStart.sysShowDialogBox = false;
            if (sfjh != "")
            {
                t_userid.Text = sfjh;
                //先清空
                this.Cursor = Cursors.WaitCursor;
                // Clears table2 before the lookup, and table1 as well on a single exact match.
                // Loading then follows listView1_DoubleClick.
                commonclass.ResetTable(table2, commonclass.TableRowDefaultHeight, "");

                BN_Find.Enabled = false;
                AddMsg("正在查询,请稍候...");
                resetuserinfo();
                if (ListRecs(t_userid.Text, t_userid.Text, ref defaultRec) == 1)
                {
                    commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
                    AppStart.ShowWait();
                    if (ListFeeRecs_new(t_userid.Text) > 0)
                    {
                    }
                    else
                    {
                        lab_feetotal.Text = "0.00";
                    }
                    getuserinfo(t_userid.Text);
                    AppStart.HideWait();
                }
                AddMsg("Ready");
                BN_Find.Enabled = true;
                this.Cursor = Cursors.Arrow;
            }
            this.Cursor = Cursors.Arrow;

        }

        private void InitDataGridView_swtx()
        {
            // Column 1 holds the key that swtx_key_update and t_rzdqtx_DoubleClick use. Columns 3
            // to 5 hold the today, week and month counts. Rows use the taller
            // TableRowDefaultHeight_big.
            t_rzdqtx.BeginUpdate();
            t_rzdqtx.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]{
commonclass.getTextcolumn("序号", 40 ,1, false, true, false),			
commonclass.getTextcolumn("项目代码", 200  ,1, false, false ,true),
commonclass.getTextcolumn("项目", 200  ,1, false, true ,true),
commonclass.getTextcolumn("今天", 150  ,1, false, true ,true),
commonclass.getTextcolumn("本周", 150  ,1, false, true ,true),
commonclass.getTextcolumn("本月", 150  ,1, false, true ,true)            
                                                   });
            t_rzdqtx.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            t_rzdqtx.TableModel = new TableModel();
            t_rzdqtx.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            t_rzdqtx.TableModel.RowHeight = commonclass.TableRowDefaultHeight_big;
            t_rzdqtx.FullRowSelect = true;
            t_rzdqtx.NoItemsText = "";
            t_rzdqtx.EndUpdate();
            //增加行数据
            add_swtxlist("1", "ysdqtx", "应收费用到期", "0", "0", "0");
            add_swtxlist("2", "sfdqtx", "费用到期提醒", "0", "0", "0");
            add_swtxlist("3", "khhtdqtx", "客户合同到期", "0", "0", "0");
            add_swtxlist("4", "cwhtdqtx", "车位合同到期", "0", "0", "0");
        }
        /// <summary>
        /// Appends one row of six cells in column order: index, key, name, then the today, week and
        /// month counts.
        /// </summary>
        private void add_swtxlist(string sindex,string skey,string sname,string s1,string s2,string s3)
        {
            t_rzdqtx.BeginUpdate();
            
            XPTable.Models.Row temprow = new XPTable.Models.Row();
            temprow.Cells.Add(new XPTable.Models.Cell((sindex)));
            temprow.Cells.Add(new XPTable.Models.Cell((skey)));
            temprow.Cells.Add(new XPTable.Models.Cell((sname)));
            temprow.Cells.Add(new XPTable.Models.Cell((s1)));
            temprow.Cells.Add(new XPTable.Models.Cell((s2)));
            temprow.Cells.Add(new XPTable.Models.Cell((s3)));
            t_rzdqtx.TableModel.Rows.Add(temprow);
            t_rzdqtx.EndUpdate();
        }
        /// <summary>
        /// Refreshes the row matching skey from the counters on AppStart.fsApp.swtxHandlerProc,
        /// sums today, week and month over all rows, and shows the sum in the tab caption. Any
        /// exception is swallowed. For example, a refreshed row of 1, 2, 3 plus another of 0, 1, 0
        /// gives 事务提醒(7).
        /// </summary>
        public void swtx_key_update(string skey)
        {
            
            // lock(this) lets one thread at a time walk the rows. Monitor locks are re-entrant, so
            // a nested call reached through DoEvents on the same thread is not blocked. Because
            // the body sets control text, calls must come from the UI thread.
            lock (this)
            {
                try
                {
                    int total = 0;
                    for (int i = 0; i < t_rzdqtx.TableModel.Rows.Count; i++)
                    {
                        Application.DoEvents();
                        if (t_rzdqtx.TableModel.Rows[i].Cells[1].Text == skey)
                        {
                            if (skey == "ysdqtx")
                            {
                                t_rzdqtx.TableModel.Rows[i].Cells[3].Text = AppStart.fsApp.swtxHandlerProc.num_ysdqtx_today.ToString();
                                t_rzdqtx.TableModel.Rows[i].Cells[4].Text = AppStart.fsApp.swtxHandlerProc.num_ysdqtx_week.ToString();
                                t_rzdqtx.TableModel.Rows[i].Cells[5].Text = AppStart.fsApp.swtxHandlerProc.num_ysdqtx_month.ToString();
                                total += AppStart.fsApp.swtxHandlerProc.num_ysdqtx_today+AppStart.fsApp.swtxHandlerProc.num_ysdqtx_week+AppStart.fsApp.swtxHandlerProc.num_ysdqtx_month;
                            }
                            else if (skey == "khhtdqtx")
                            {
                                t_rzdqtx.TableModel.Rows[i].Cells[3].Text = AppStart.fsApp.swtxHandlerProc.num_khhtdq_today.ToString();
                                t_rzdqtx.TableModel.Rows[i].Cells[4].Text = AppStart.fsApp.swtxHandlerProc.num_khhtdq_week.ToString();
                                t_rzdqtx.TableModel.Rows[i].Cells[5].Text = AppStart.fsApp.swtxHandlerProc.num_khhtdq_month.ToString();
                                total += AppStart.fsApp.swtxHandlerProc.num_khhtdq_today+AppStart.fsApp.swtxHandlerProc.num_khhtdq_week+AppStart.fsApp.swtxHandlerProc.num_khhtdq_month;
                            }
                            else if (skey == "cwhtdqtx")
                            {
                                t_rzdqtx.TableModel.Rows[i].Cells[3].Text = AppStart.fsApp.swtxHandlerProc.num_cwhtdq_today.ToString();
                                t_rzdqtx.TableModel.Rows[i].Cells[4].Text = AppStart.fsApp.swtxHandlerProc.num_cwhtdq_week.ToString();
                                t_rzdqtx.TableModel.Rows[i].Cells[5].Text = AppStart.fsApp.swtxHandlerProc.num_cwhtdq_month.ToString();
                                total += AppStart.fsApp.swtxHandlerProc.num_cwhtdq_today+AppStart.fsApp.swtxHandlerProc.num_cwhtdq_week+AppStart.fsApp.swtxHandlerProc.num_cwhtdq_month;
                            }
                            else if(skey=="sfdqtx")
                            {
                                t_rzdqtx.TableModel.Rows[i].Cells[3].Text = AppStart.fsApp.swtxHandlerProc.num_sfdq_today.ToString();
                                t_rzdqtx.TableModel.Rows[i].Cells[4].Text = AppStart.fsApp.swtxHandlerProc.num_sfdq_week.ToString();
                                t_rzdqtx.TableModel.Rows[i].Cells[5].Text = AppStart.fsApp.swtxHandlerProc.num_sfdq_month.ToString();
                                total += AppStart.fsApp.swtxHandlerProc.num_sfdq_today + AppStart.fsApp.swtxHandlerProc.num_sfdq_week + AppStart.fsApp.swtxHandlerProc.num_sfdq_month;
                            }
                        }
                        else
                        {
                            // Rows that are not refreshed add their displayed counts, parsed
                            // through Basicfs.getint, so the total covers every row in the grid.
                            total += Basicfs.getint(t_rzdqtx.TableModel.Rows[i].Cells[3].Text) + Basicfs.getint(t_rzdqtx.TableModel.Rows[i].Cells[4].Text) + Basicfs.getint(t_rzdqtx.TableModel.Rows[i].Cells[5].Text);
                        }
                    }
                    if (swtx_total_rows != total)
                    {
                        swtx_total_rows = total;
                    }
                    //修改事务提醒的提示。
                    if (total > 0)
                    {
                        // The caption is rewritten only when the count text differs; a total of 0
                        // restores the plain caption 事务提醒.
                        string toptxt = this.tp_rzdqtx.Text;
                        if (toptxt != "事务提醒(" + total + ")")
                        {
                            tp_rzdqtx.Text = "事务提醒(" + total + ")";
                        }
                    }
                    else
                    {
                        tp_rzdqtx.Text = "事务提醒";
                    }
                }
                catch
                {

                }
            }
        }

        private void t_rzdqtx_DoubleClick(object sender, EventArgs e)
        {
            // Opens the reminder window for the key in column 1 of the first selected row; without
            // a selection nothing happens.
            int[] selectItems = t_rzdqtx.SelectedIndicies;
            if (selectItems == null)
            {
                return;
            }
            if (selectItems.Length < 1)
            {
                return;
            }
            int idx = selectItems[0];
            AppStart.fsApp.showswtxwindow(t_rzdqtx.TableModel.Rows[idx].Cells[1].Text );
        }
        
	}
}
