namespace BrasaTro
{
    partial class frmFeeWindow : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.Bar bar3;
        private DevComponents.DotNetBar.ButtonItem BN_Help;
        private DevComponents.DotNetBar.ButtonItem tsb_Close;
        private System.Windows.Forms.Panel P_Main;
        private XPTable.Models.Table table1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.LabelX labelX14;
        private DevComponents.DotNetBar.LabelX labelX11;
        private XPTable.Models.Table table2;
        private DevComponents.DotNetBar.LabelX Lab_UserInfo;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.LabelX lab_lasterdesp;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fee_receieved;
        private DevComponents.DotNetBar.LabelX labelX17;
        private DevComponents.DotNetBar.PanelEx P_Find;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        public DevComponents.DotNetBar.Controls.ComboBoxEx t_payment;
        private DevComponents.DotNetBar.LabelX labelX24;
        public DevComponents.DotNetBar.Controls.TextBoxX user_id_select;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fee_laster;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fee_lastzero;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fee_yingshou;
        private CollapsibleSplitter collapsibleSplitter1;
        private System.Windows.Forms.TreeView tree_room;
        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fee_youhui;
        private DevComponents.DotNetBar.LabelX labelX8;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fee_note;
        private DevComponents.DotNetBar.LabelX labelX16;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmi_ystz_feeyouhui;
        private System.Windows.Forms.ToolStripMenuItem cmi_ystz_feeznj;
        private System.Windows.Forms.ToolStripMenuItem cmi_ystz_feenote;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem cmi_select;
        private System.Windows.Forms.ToolStripMenuItem cmi_unselect;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fee_yingshoutotal;
        private DevComponents.DotNetBar.LabelX labelX12;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fee_znj;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fee_thiszero;
        private DevComponents.DotNetBar.LabelX labelX13;
        private DevComponents.DotNetBar.LabelX labelX3;
        private System.Windows.Forms.TreeView treeView1;
        private DevComponents.DotNetBar.Controls.TextBoxX t_fee_shishou;
        private DevComponents.DotNetBar.LabelX labelX4;
        private System.Windows.Forms.CheckBox cbx_sfeeyc;
        private System.Windows.Forms.ToolStripMenuItem cmi_yajin_add;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private DevComponents.DotNetBar.TabControl tabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private System.Windows.Forms.ToolStripMenuItem cmi_Find;
        private DevComponents.DotNetBar.LabelX labelX7;
        private System.Windows.Forms.ToolStripMenuItem cmi_ystz_feepart;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem BN_select;
        private DevComponents.DotNetBar.ButtonItem BN_unselect;
        private DevComponents.DotNetBar.ButtonItem BN_yajin_add;
        private DevComponents.DotNetBar.ButtonItem BN_ystz;
        private DevComponents.DotNetBar.ButtonItem BN_ystz_feepart;
        private DevComponents.DotNetBar.ButtonItem BN_ystz_feeyouhui;
        private DevComponents.DotNetBar.ButtonItem BN_ystz_feeznj;
        private DevComponents.DotNetBar.ButtonItem BN_ystz_feenote;
        private DevComponents.DotNetBar.ButtonItem tsb_FeeApply;
        private DevComponents.DotNetBar.ButtonItem BN_freshysmx;
        private DevComponents.DotNetBar.ButtonItem BN_ysdk_pk;
        private DevComponents.DotNetBar.ButtonItem BN_ystz_kz;
        private DevComponents.DotNetBar.ButtonItem BN_ystz_pricetz;
        private DevComponents.DotNetBar.SliderItem sliderItem1;
        private System.Windows.Forms.ToolStripMenuItem cmi_selectfeeno;
        private System.Windows.Forms.ToolStripMenuItem cmi_unselectfeeno;
        private System.Windows.Forms.ToolStripMenuItem cmi_ystz_pricetz;
        private System.Windows.Forms.ToolStripMenuItem cmi_ystz_kz;
        private DevComponents.DotNetBar.ButtonX BN_Find;
        private DevComponents.DotNetBar.ButtonItem BN_ystz_modify;
        private System.Windows.Forms.ToolStripMenuItem cmi_ystz_modify;
        private DevComponents.DotNetBar.ButtonItem BN_clear;
        private DevComponents.DotNetBar.ButtonItem BN_print;
        private DevComponents.DotNetBar.ButtonItem BN_setup;
        private DevComponents.DotNetBar.LabelX labelX18;
        private System.Windows.Forms.DateTimePicker endtime_select;
        private System.Windows.Forms.Label lab_ysamount;
        private DevComponents.DotNetBar.LabelX labelX9;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
