using System;
using System.Data;
using System.Windows.Forms;
using XPTable.Models;

namespace BrasaTro
{
    /// <summary>
    /// 表计设置: the constructor, fields and helpers of frmUserset that frmUserset.cs and
    /// frmUserset.DeleteAndChange.cs use (meters per room, wg_pubset; meter-change history,
    /// wg_pubsetChange).
    /// </summary>
    public partial class frmUserset : DevComponents.DotNetBar.Office2007Form
    {
        private PagePower pagepower = new PagePower("frmUserset");
        /// <summary>ps_id of the first selected meter row (cell 3).</summary>
        private string selectId = "";
        /// <summary>The room chosen in the building tree; empty unless a room node is selected.</summary>
        private string s_selected_rmid = "";

        public frmUserset()
        {
            InitializeComponent();
            // Set before any query is built, because GetDefaultQueryString inserts this value as
            // it stands into the city in(...) list.
            AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
        }

        private void frmUserset_Load(object sender, EventArgs e)
        {
            InitDataGridView1(table1);
            InitDataGridView6(table6);
            BulidbuildingTreesA();
            BulidMLIDTrees();
            setpower();
            // The pickers start unchecked, and when one is ticked the range covers the past month.
            this.t_time_start.Value = DateTime.Now.AddMonths(-1);
            this.t_time_end.Value = DateTime.Now;
            this.t_time_start.Checked = false;
            this.t_time_end.Checked = false;
        }

        /// <summary>
        /// The meter list columns; the cell order follows ListSetRecs_new (2 room, 3 ps_id,
        /// 8 ps_bl, 9 ps_lc, 10 ps_read, 14 ps_setid, 15 note, 16-18 last/this reading and date).
        /// </summary>
        private void InitDataGridView1(XPTable.Models.Table selectTable)
        {
            // Batches the column and model changes into one redraw at EndUpdate.
            selectTable.BeginUpdate();
            selectTable.ColumnModel = new XPTable.Models.ColumnModel(new XPTable.Models.Column[]{
            commonclass.getTextcolumn("序号",40,1,false,true,false,"",0),
            commonclass.getCheckBoxColumn("选择",40,1,true,true,true,"", 1),
            commonclass.getTextcolumn("房间编号",AppStart.getwidthconfig("frmuser_userid_colwidth", 100),1,false,true,true,"user_id",2),
            commonclass.getTextcolumn("计量编码",60,1,false,false,true,"ps_id",3),
            commonclass.getTextcolumn("表计名称",130,0,false,true,true,"ps_name",4),
            commonclass.getTextcolumn("安装地点",150,0,false,false,true,"ps_addr",5),
            commonclass.getTextcolumn("仪表种类",80,1,false,true,true,"ps_classid",6),
            commonclass.getTextcolumn("公摊状态",80,1,false,false,true,"ps_status",7),
            commonclass.getTextcolumn("倍率",80,1,false,true,true,"ps_bl",8),
            commonclass.getTextcolumn("量程",80,2,false,true,true,"ps_lc",9),
            commonclass.getTextcolumn("装表读数",80,2,false,true,true,"ps_read",10),
            commonclass.getTextcolumn("计费单价",80,2,false,false,true,"ps_price",11),
            commonclass.getTextcolumn("生产厂家",100,1,false,true,true,"ps_product",12),
            commonclass.getTextcolumn("规格型号",80,1,false,true,true,"ps_guige",13),
            commonclass.getTextcolumn("资产号",80,1,false,true,true,"ps_setid",14),
            commonclass.getTextcolumn("备注信息",80,0,false,true,true,"ps_note",15),
            commonclass.getTextcolumn("上次读数",80,2,false,true,true,"ps_lastread",16),
            commonclass.getTextcolumn("本次读数",80,2,false,true,true,"ps_thisread",17),
            commonclass.getTextcolumn("抄表时间",80,1,false,true,true,"ps_thisreadtime",18)
              });
            selectTable.HeaderRenderer = new XPTable.Renderers.GradientHeaderRenderer();
            selectTable.TableModel = new TableModel();
            selectTable.TableModel.RowHeight = commonclass.TableRowDefaultHeight;
            selectTable.FullRowSelect = true;
            selectTable.NoItemsText = "";
            selectTable.EndUpdate();
        }

        private void AddMsg(string sMsg)
        {
            AppStart.fsApp.ShowMsg(sMsg);
        }

        /// <summary>The meter query; callers append " and ..." conditions and the order.</summary>
        private string GetDefaultQueryString()
        {
            string sstr = "select ";
            sstr += "wg_userinit.user_name as user_name,";
            sstr += "wg_userinit.user_address as user_address,";
            sstr += "wg_city.city_name as city_name,";
            sstr += "wg_pubset.user_id as user_id, ";
            sstr += "wg_pubset.ps_id as ps_id, ";
            sstr += "wg_pubset.ps_name as ps_name, ";
            sstr += "wg_pubset.ps_addr as ps_addr, ";
            sstr += "wg_pubset.ps_classid as ps_classid, ";
            sstr += "wg_pubset.ps_status as ps_status, ";
            sstr += "wg_pubset.ps_bl as ps_bl, ";
            sstr += "wg_pubset.ps_lc as ps_lc, ";
            sstr += "wg_pubset.ps_read as ps_read, ";
            sstr += "wg_pubset.ps_price as ps_price, ";
            sstr += "wg_pubset.ps_product as ps_product, ";
            sstr += "wg_pubset.ps_guige as ps_guige, ";
            sstr += "wg_pubset.ps_setid as ps_setid, ";
            sstr += "wg_pubset.ps_note as ps_note, ";
            sstr += "wg_pubset.ps_lastread as ps_lastread, ";
            sstr += "wg_pubset.ps_thisread as ps_thisread, ";
            sstr += "wg_pubset.ps_thisreadtime as ps_thisreadtime ";
            sstr += "from wg_pubset, wg_city, wg_userinit ";
            // Only meters with ps_bz='1' are listed, and only those whose room and city rows both
            // exist.
            sstr += "where wg_pubset.user_id=wg_userinit.user_id and wg_city.city_id=wg_userinit.city_id and wg_pubset.ps_bz='1' ";
            sstr += "and wg_userinit.city_id in(" + AppStart.access_valid_cities + ") ";
            return sstr;
        }

        /// <summary>
        /// Adds the meter classes ticked in treeView2 to the filter; nothing when all are ticked.
        /// </summary>
        private void getmliditem(ref string swhere)
        {
            // No tree or no class nodes means no class filter.
            if (treeView2.Nodes.Count < 1) return;
            TreeNode all = treeView2.Nodes[0];
            if (all.Nodes.Count < 1) return;
            string slist = "";
            int nchecked = 0;
            foreach (TreeNode n in all.Nodes)
            {
                if (!n.Checked) continue;
                nchecked++;
                // Commas go only between items, so ticking A and B gives 'A','B'.
                slist += (slist == "" ? "" : ",") + "'" + sqlstr(n.Text) + "'";
            }
            // When every class is ticked, no class condition is added, so meters of any class are
            // listed.
            if (nchecked == all.Nodes.Count) return;
            // If nothing is ticked, "''" keeps the in() list from being empty, which would be
            // invalid SQL.
            swhere += " and wg_pubset.ps_classid in(" + (slist == "" ? "''" : slist) + ")";
        }

        /// <summary>Shows the number of listed meters in the tab title.</summary>
        private void show_totals()
        {
            // A table with no model counts as 0 meters.
            int n = table1.TableModel == null ? 0 : table1.TableModel.Rows.Count;
            tabPage2.Text = " 表计列表:" + n.ToString();
        }

        /// <summary>Lists the meters of the room range (user_listid) and the ticked meter classes.</summary>
        private void tsb_Find_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // Kept disabled until the listing finishes, so a second click cannot start an
            // overlapping query.
            tsb_Find.Enabled = false;
            AddMsg("正在查询,请稍候...");
            tabPage2.Text = " 表计列表";
            // Cleared first so rows from an earlier query do not remain if this one returns
            // nothing.
            commonclass.ResetTable(table1, commonclass.TableRowDefaultHeight, "");
            string qry = "";
            // The bounds are quoted, so user_listid is compared as text: '10' sorts before '9',
            // and a start of '2' with an end of '5' excludes '10'.
            if (user_listid_start.Text.Trim() != "")
                qry += " and wg_userinit.user_listid>='" + sqlstr(user_listid_start.Text.Trim()) + "'";
            if (user_listid_end.Text.Trim() != "")
                qry += " and wg_userinit.user_listid<='" + sqlstr(user_listid_end.Text.Trim()) + "'";
            getmliditem(ref qry);
            ListSetRecs_new(table1, qry);
            checkTosum();
            AddMsg("Ready");
            tsb_Find.Enabled = true;
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>Adds one meter with frmsetadd (for the room chosen in the tree, if any) and lists that room's meters.</summary>
        private void tsb_Add_Click(object sender, EventArgs e)
        {
            // Without insert permission the click does nothing and shows no message.
            if (pagepower.power_insert == 0) return;
            frmsetadd f1 = new frmsetadd();
            f1.edit_status = false;
            // The room is prefilled only when a room node is selected in the tree.
            if (s_selected_rmid != "") f1.user_id.Text = s_selected_rmid;
            // The flag is true only while the dialog is open.
            AppStart.sysShowDialogBox = true;
            DialogResult dr = f1.ShowDialog();
            AppStart.sysShowDialogBox = false;
            if (dr != DialogResult.OK) return;
            this.Cursor = Cursors.WaitCursor;
            // Relists the room entered in the dialog, which may differ from the room chosen in the
            // tree.
            string qry = " and wg_pubset.user_id='" + sqlstr(f1.user_id.Text) + "'";
            ListSetRecs_new(table1, qry);
            checkTosum();
            this.Cursor = Cursors.Arrow;
        }
    }
}
