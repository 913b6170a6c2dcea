using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using Microsoft.Win32;
using System.Security.Cryptography;
using DevComponents.DotNetBar;


namespace BrasaTro
{
    public partial class frmFeehis : DevComponents.DotNetBar.Office2007Form
    {
        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem tsb_Find;
        private DevComponents.DotNetBar.ButtonItem tsb_Printfp;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem tsb_Close;
        private System.Windows.Forms.Panel P_Main;
        private System.Windows.Forms.Panel P_FindUser;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.ComboBoxEx user_building;
        private DevComponents.DotNetBar.Controls.ComboBoxEx wglx_id;
        private DevComponents.DotNetBar.LabelX labelX20;
        private DevComponents.DotNetBar.LabelX labelX19;
        private DevComponents.DotNetBar.Controls.ComboBoxEx user_status;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.TextBoxX user_id;
        private DevComponents.DotNetBar.Controls.TextBoxX user_name;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx slogin;
        private DevComponents.DotNetBar.LabelX labelX9;
        private DevComponents.DotNetBar.LabelX labelX11;
        private DevComponents.DotNetBar.LabelX labelX10;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fph;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.ButtonItem BN_PrintFP_Print;
        private DevComponents.DotNetBar.ButtonItem BN_PrintFP_PrintPreview;
        private DevComponents.DotNetBar.ButtonItem BN_PrintFP_PrintSetup;
        private DevComponents.DotNetBar.ButtonItem BN_Export;
        private System.Windows.Forms.DateTimePicker t_time_end;
        private System.Windows.Forms.DateTimePicker t_time_start;
        private DevComponents.DotNetBar.ButtonItem BN_FPSetup;
        private DevComponents.DotNetBar.ButtonItem tsb_select;
        private DevComponents.DotNetBar.ButtonItem tsb_unselect;
        private DevComponents.DotNetBar.Controls.ComboBoxEx t_payment;
        private DevComponents.DotNetBar.LabelX labelX14;
        private System.Windows.Forms.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ImageList imageList1;
        private XPTable.Models.Table table3;
        private DevComponents.DotNetBar.ButtonItem BN_ExportMX;
        private DevComponents.DotNetBar.LabelX labelX16;
        private DevComponents.DotNetBar.Controls.ComboBoxEx t_Fee_no;
        private System.Windows.Forms.DateTimePicker t_feetime_end_ks;
        private System.Windows.Forms.DateTimePicker t_feetime_start_ks;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.LabelX labelX18;
        private DevComponents.DotNetBar.Controls.ComboBoxEx house_usage_select;
        private DevComponents.DotNetBar.LabelX labelX35;
        private DevComponents.DotNetBar.LabelX labelX22;
        private DevComponents.DotNetBar.Controls.ComboBoxEx city_id;
        private DevComponents.DotNetBar.LabelX labelX5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmi_cancelshenhe;
        private DevComponents.DotNetBar.Controls.ComboBoxEx t_shenhe_status;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.ToolStripMenuItem cmi_okshenhe;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx fee_classid_select;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx house_dyh;
        private DevComponents.DotNetBar.ButtonItem BN_feehis_shxx;
        private DevComponents.DotNetBar.ButtonItem BN_feehis_sh;
        private DevComponents.DotNetBar.ButtonItem BN_feehis_shback;
        private DevComponents.DotNetBar.Controls.ComboBoxEx t_fee_status;
        private DevComponents.DotNetBar.LabelX labelX8;
        private System.Windows.Forms.ToolStripMenuItem cmi_PrintFP_Print;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem cmi_PrintFP_PrintPreview;
        private DevComponents.DotNetBar.ButtonItem BN_kpbz;
        private System.Windows.Forms.ToolStripMenuItem cmi_kpbz;
        private DevComponents.DotNetBar.Controls.ComboBoxEx t_fpstatus;
        private DevComponents.DotNetBar.LabelX labelX13;
        private System.Windows.Forms.DateTimePicker t_feetime_start_js;
        private DevComponents.DotNetBar.LabelX labelX15;
        private System.Windows.Forms.DateTimePicker t_feetime_end_js;
        private DevComponents.DotNetBar.LabelX labelX21;
        private DevComponents.DotNetBar.ButtonItem BN_fphxg;

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && ( components != null )) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
