/*
 * Holds the main ribbon window of the program as a partial class derived from the DevComponents
 * DotNetBar Office 2007 ribbon form. Its fields keep references to the ribbon control, its tab
 * items and panels, ribbon bars and button items, combo items, dock sites, a status bar with
 * labels, a tab strip and a Windows Forms timer. A static import of the Win32 Beep function is
 * exposed to any caller. The Dispose override releases the form's component container before
 * handing the rest of teardown to the base form.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BrasaTro
{
    public partial class frmMain : DevComponents.DotNetBar.Office2007RibbonForm
    {
        /// <summary>
        /// None of the fields below has an initializer, so each stays null until something assigns
        /// it, and touching one before then throws NullReferenceException. The combo item fields
        /// are declared in several separate runs of nine, which gives a total of thirty-six.
        /// </summary>
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;
        /// <summary>
        /// The bar manager and the dock sites after it are the DotNetBar pieces that dock bars
        /// against the form's edges. Each of these fields is a separate reference, so removing one
        /// still leaves the others in place.
        /// </summary>
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        /// <summary>
        /// Unlike its siblings, this dock site keeps its numbered name instead of an edge name. Any
        /// code that refers to it must use the name exactly as it stands.
        /// </summary>
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.Editors.ComboItem comboItem13;
        private DevComponents.Editors.ComboItem comboItem14;
        private DevComponents.Editors.ComboItem comboItem15;
        private DevComponents.Editors.ComboItem comboItem16;
        private DevComponents.Editors.ComboItem comboItem17;
        private DevComponents.Editors.ComboItem comboItem18;
        /// <summary>
        /// The bar and the label after it form a status strip. Because labelStatus is a LabelItem
        /// rather than a control, its text is set through the item's Text property on the UI
        /// thread.
        /// </summary>
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.LabelItem labelStatus;
        private DevComponents.Editors.ComboItem comboItem19;
        private DevComponents.Editors.ComboItem comboItem20;
        private DevComponents.Editors.ComboItem comboItem21;
        private DevComponents.Editors.ComboItem comboItem22;
        private DevComponents.Editors.ComboItem comboItem23;
        private DevComponents.Editors.ComboItem comboItem24;
        private DevComponents.Editors.ComboItem comboItem25;
        private DevComponents.Editors.ComboItem comboItem26;
        private DevComponents.Editors.ComboItem comboItem27;
        /// <summary>
        /// The ribbon control hosts the tab items and ribbon panels declared below, and each ribbon
        /// panel holds one or more ribbon bars. The numbers in their names do not follow their
        /// order on screen: ribbonPanel3 and ribbonTabItem3, for example, are declared before
        /// ribbonPanel4 and ribbonTabItem2.
        /// </summary>
        private DevComponents.DotNetBar.RibbonControl ribbonControl1;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar3;
        private DevComponents.Editors.ComboItem comboItem28;
        private DevComponents.Editors.ComboItem comboItem29;
        private DevComponents.Editors.ComboItem comboItem30;
        private DevComponents.Editors.ComboItem comboItem31;
        private DevComponents.Editors.ComboItem comboItem32;
        private DevComponents.Editors.ComboItem comboItem33;
        private DevComponents.Editors.ComboItem comboItem34;
        private DevComponents.Editors.ComboItem comboItem35;
        private DevComponents.Editors.ComboItem comboItem36;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel3;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem1;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem3;
        /// <summary>
        /// buttonChangeStyle is declared next to the three Office 2007 style button items. Nothing
        /// in this class switches the form's style, so any behaviour for these buttons is set up
        /// outside these declarations.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem buttonChangeStyle;
        private DevComponents.DotNetBar.ButtonItem buttonStyleOffice2007Blue;
        private DevComponents.DotNetBar.ButtonItem buttonStyleOffice2007Black;
        private DevComponents.DotNetBar.ButtonItem buttonStyleOffice2007Silver;
        /// <summary>
        /// The start button and the three item containers give the round application button its
        /// menu area. bi_Close is a button item declared alongside them.
        /// </summary>
        private DevComponents.DotNetBar.Office2007StartButton office2007StartButton2;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        private DevComponents.DotNetBar.ItemContainer itemContainer12;
        private DevComponents.DotNetBar.ButtonItem bi_Close;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel4;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem2;
        private DevComponents.DotNetBar.RibbonBar ribbonBar6;
        /// <summary>
        /// The BN_ button items are plain DotNetBar ButtonItem references with no behaviour of
        /// their own here. Their names are kept exactly as they stand, because renaming one means
        /// renaming every place that uses it as well.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem BN_Sysdb;
        private DevComponents.DotNetBar.ButtonItem BN_System;
        private DevComponents.DotNetBar.ButtonItem BN_ChangePass;
        private DevComponents.DotNetBar.ButtonItem BN_Syspower;
        private DevComponents.DotNetBar.ButtonItem BN_Building;
        /// <summary>
        /// Lab_sysRegInfo and Lab_Time are label items. Like labelStatus, they are updated through
        /// their Text property.
        /// </summary>
        private DevComponents.DotNetBar.LabelItem Lab_sysRegInfo;
        private DevComponents.DotNetBar.LabelItem Lab_Time;
        /// <summary>
        /// System.Windows.Forms.Timer raises Tick on the UI thread. That lets its handler write to
        /// these labels and other controls directly, without calling Invoke, but a slow handler
        /// will freeze the window while it runs.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.ButtonItem BN_Sysinit;
        /// <summary>
        /// The tab strip and tab item come from DotNetBar, not from the standard Windows Forms
        /// TabControl. Code that works with them has to use the DotNetBar API.
        /// </summary>
        private DevComponents.DotNetBar.TabStrip tabStrip1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.ExplorerBarGroupItem explorerBarGroupItem2;
        private DevComponents.DotNetBar.ButtonItem bNewMessage;
        private DevComponents.DotNetBar.ButtonItem bNewAppointment;
        private DevComponents.DotNetBar.ButtonItem bNewMeeting;
        private DevComponents.DotNetBar.ButtonItem bNewNote;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel5;
        private DevComponents.DotNetBar.RibbonBar ribbonBar7;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem4;
        private DevComponents.DotNetBar.RibbonBar ribbonBar8;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem BN_FeeWindow;
        private DevComponents.DotNetBar.ButtonItem BN_Logout;
        private DevComponents.DotNetBar.ButtonItem BN_Close_it;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel6;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem5;
        private DevComponents.DotNetBar.RibbonBar ribbonBar11;
        private DevComponents.DotNetBar.ButtonItem BN_Repair;
        private DevComponents.DotNetBar.RibbonBar ribbonBar12;
        private DevComponents.DotNetBar.ButtonItem BN_Worklog;
        private DevComponents.DotNetBar.ButtonItem BN_About;
        private DevComponents.DotNetBar.ButtonItem BN_About_A;
        private DevComponents.DotNetBar.ButtonItem BN_City;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel7;
        private DevComponents.DotNetBar.RibbonBar ribbonBar10;
        private DevComponents.DotNetBar.ButtonItem BN_FeeWindow_Repeate;
        private DevComponents.DotNetBar.ButtonItem BN_PREFee;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem6;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel8;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem7;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ButtonItem BN_kaidan;
        private DevComponents.DotNetBar.ButtonItem BN_cuifei;
        private DevComponents.DotNetBar.ButtonItem BN_User;
        private DevComponents.DotNetBar.RibbonBar ribbonBar14;
        private DevComponents.DotNetBar.ButtonItem BN_FeeItem;
        private DevComponents.DotNetBar.ButtonItem BN_FeeChongZhang;
        private DevComponents.DotNetBar.RibbonBar ribbonBar4;
        private DevComponents.DotNetBar.ButtonItem BN_SMS_Send;
        private DevComponents.DotNetBar.ButtonItem BN_SMSHis;
        private DevComponents.DotNetBar.RibbonBar ribbonBar15;
        private DevComponents.DotNetBar.ButtonItem BN_sendmsg;
        private DevComponents.DotNetBar.ButtonItem BN_sendmsg_his;
        private DevComponents.DotNetBar.ButtonItem BN_tousu;
        private DevComponents.DotNetBar.RibbonBar ribbonBar16;
        private DevComponents.DotNetBar.ButtonItem BN_FeeFormat;
        private DevComponents.DotNetBar.ButtonItem BN_fpcs;
        private DevComponents.DotNetBar.ButtonItem BN_metertypeset;
        private DevComponents.DotNetBar.ButtonItem BN_smscs;
        private DevComponents.DotNetBar.ButtonItem BN_staff;
        private DevComponents.DotNetBar.ButtonItem BN_feecs;
        private DevComponents.DotNetBar.ButtonItem BN_ysgl;
        private DevComponents.DotNetBar.ButtonItem BN_cblr;
        private DevComponents.DotNetBar.ButtonItem BN_Fee_drawback;
        private DevComponents.DotNetBar.ButtonItem BN_UserWGlx;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel2;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem8;
        private DevComponents.DotNetBar.RibbonBar ribbonBar13;
        private DevComponents.DotNetBar.ButtonItem BN_FeeMonth;
        private DevComponents.DotNetBar.ButtonItem BN_sftj_ysws;
        private DevComponents.DotNetBar.ButtonItem BN_FeeUser;
        private DevComponents.DotNetBar.ButtonItem BN_Feehis;
        private DevComponents.DotNetBar.ButtonItem BN_FeeBack;
        private DevComponents.DotNetBar.ButtonItem BN_Fee_ysgl;
        private DevComponents.DotNetBar.ButtonItem BN_sftj_szhz;
        private DevComponents.DotNetBar.ButtonItem BN_blcs;
        private DevComponents.DotNetBar.ButtonItem BN_khsf;
        private DevComponents.DotNetBar.ButtonItem BN_ysdk;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.ButtonItem BN_carport;
        private DevComponents.DotNetBar.ButtonItem BN_BJSet;
        private DevComponents.DotNetBar.ButtonItem BN_zqsfstatus;
        private DevComponents.DotNetBar.ButtonItem BN_yscx;
        private DevComponents.DotNetBar.ButtonItem BN_qtcx;
        private DevComponents.DotNetBar.ButtonItem BN_ysyehz;
        private DevComponents.DotNetBar.ButtonItem BN_yajinhz;
        private DevComponents.DotNetBar.ButtonItem BN_FeeBackResp;
        private DevComponents.DotNetBar.ButtonItem BN_FeeChongZhang_His;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.ButtonItem BN_rmztcx;
        private DevComponents.DotNetBar.ButtonItem BN_plsf;
        private DevComponents.DotNetBar.ButtonItem BN_ysdr;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel9;
        private DevComponents.DotNetBar.RibbonBar ribbonBar5;
        private DevComponents.DotNetBar.ButtonItem BN_ysdqtx;
        private DevComponents.DotNetBar.ButtonItem BN_khht;
        private DevComponents.DotNetBar.ButtonItem BN_cwht;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem9;
        private DevComponents.DotNetBar.ButtonItem BN_sfdqtx;
        private DevComponents.DotNetBar.ButtonItem BN_uptoweb;
        private DevComponents.DotNetBar.ButtonItem BN_swtxsz;

        /// <summary>
        /// Win32 Beep takes a frequency in hertz and a duration in milliseconds, and it blocks the
        /// calling thread until the sound ends. If called from the UI thread, a long duration
        /// stalls the form for that time. The bool return maps the Win32 BOOL result, with true
        /// meaning success. SetLastError is not set on the import, so Marshal.GetLastWin32Error
        /// does not report why a call failed.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern bool Beep(int freq, int duration);

        /// <summary>
        /// The standard dispose pattern is followed here. When disposing is true the call came from
        /// Dispose(), so managed components are released. When it is false the call came from a
        /// finalizer, and only the base class runs, because other managed objects may already have
        /// been finalized.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose components container was never created, which can
            // happen when no component needs it. Without the check, disposing such a form would
            // throw NullReferenceException.
            if (disposing && components != null)
            {
                // Disposing the container releases every component registered in it, such as a
                // timer created with the container, so those components stop before the form's
                // handle goes away.
                components.Dispose();
            }
            // The base call must run on both paths and must come last. It disposes the form's own
            // handle and child controls. Skipping it would leak the window, and running it first
            // would tear down the form while the container still holds live components.
            base.Dispose(disposing);
        }
    }
}
