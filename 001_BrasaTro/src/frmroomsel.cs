/*
 * Shows a dialog for choosing a customer entry from a three-level tree of cities, buildings and
 * rooms. The constructor fills the top two levels from wg_city and wg_building, limited to the
 * cities listed in AppStart.access_valid_cities. Rooms from wg_userinit are fetched the first time
 * a building node is selected. City and building nodes hold only names, so each room load looks
 * the ids back up by name. Confirming a room node, by double click or OK, copies the text before
 * the first '|' into select_user_id and hides the form, and the caller then reads that field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BrasaTro
{
    public class frmroomsel : Form
    {
        private System.Windows.Forms.TreeView tree_room;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX BN_Cancel;
        private DevComponents.DotNetBar.ButtonX BN_OK;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cmi_rebuildtree;
        private DevComponents.DotNetBar.LabelX labelX15;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Result read by the caller after the dialog returns. It is reset to "" at the start of
        /// every confirm attempt, so it stays "" unless a room node (level 2) was confirmed.
        /// </summary>
        public string select_user_id = "";

        //--------------构造及初始化函数----------------------------------
         public frmroomsel()
        {
             InitializeComponent();
             // The city list must be refreshed before loadtree_rmfee_default runs, because that
             // query splices it straight into its IN (...) clause.
             AppStart.access_valid_cities = Dataapps.get_access_valid_cities();
             loadtree_rmfee_default();
        }
        private void frmroomsel_Load(object sender, EventArgs e)
        {
            // Enter triggers BN_OK and Esc triggers BN_Cancel.
            this.AcceptButton = BN_OK;
            this.CancelButton = BN_Cancel;
        }
        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' SQL literal, so O'Neil becomes
        /// O''Neil. A null value yields an empty string.
        /// </summary>
        private static string sqlquote(string svalue)
        {
            if (svalue == null) return "";
            return svalue.Replace("'", "''");
        }
        //加载初始化树图信息--------------------------
        private void loadtree_rmfee_default()
        {
            // Clearing first lets the refresh menu call this again. Rooms already loaded under
            // buildings are dropped and load again on the next selection.
            tree_room.Nodes.Clear();
            DataSet dsct = new DataSet();
            // 读取小区数据
            string scmd = "";
            scmd = string.Format("select * from wg_city where city_id in({0}) order by city_id", AppStart.access_valid_cities);
            int mtcts = AppStart.DataResp.Readdata(scmd, ref dsct);
            // With no readable city, the tree gets one placeholder node and nothing else.
            if (mtcts < 1)
            {
                TreeNode addtr1 = new TreeNode();
                addtr1.Text = "无小区信息";
                addtr1.ImageIndex = 0;
                tree_room.Nodes.Add(addtr1);
            }
            else
            {
                for (int tct = 0; tct < mtcts; tct++)
                {
                    string city_id = dsct.Tables[0].Rows[tct]["city_id"].ToString();
                    //读取小区内楼宇名称 --------------------------------
                    DataSet dsbt = new DataSet();
                    // A city whose building query returns nothing is skipped entirely and never
                    // appears as a node.
                    if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlquote(city_id) + "'", ref dsbt) < 1) continue;
                    TreeNode addtr = new TreeNode();
                    addtr.Text = dsct.Tables[0].Rows[tct]["city_name"].ToString();
                    addtr.ImageIndex = 0;
                    tree_room.Nodes.Add(addtr);

                    for (int bt = 0; bt < dsbt.Tables[0].Rows.Count; bt++)
                    {
                        TreeNode trbt = new TreeNode();
                        trbt.Text = dsbt.Tables[0].Rows[bt]["wb_name"].ToString();
                        trbt.ImageIndex = 1;
                        addtr.Nodes.Add(trbt);
                    }
                }
                // The tree is empty here only when every city was skipped for lacking buildings.
                if (tree_room.Nodes.Count == 0)
                {
                    TreeNode addtr1 = new TreeNode();
                    addtr1.Text = "无楼宇信息";
                    addtr1.ImageIndex = 0;
                    tree_room.Nodes.Add(addtr1);
                }
                else
                {
                    // Only the first city is expanded; the others stay collapsed.
                    tree_room.Nodes[0].ExpandAll();
                }
            }

        }
        //--------结点变化时产生事件-------
        private void tree_room_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode tn = e.Node;
            if (tn == null) return;
            // Level 1 is a building under a city. City nodes, room nodes and placeholders fall
            // through to the cursor reset.
            if (tn.Level == 1)                         //楼宇结点
            {
                string city_id = getcity_id(tn.Parent.Text);
                string wb_id = getcitybuild_id(city_id, tn.Text);
                bool isloaded = false;
                // Existing children mean the rooms were loaded earlier. A building with no rooms
                // keeps zero children, so it is queried again on every selection.
                if (tn.Nodes.Count > 0)
                {
                    isloaded = true;
                }
                if (!isloaded)
                {
                    this.Cursor = Cursors.WaitCursor;
                    // An empty id means a name lookup found no row, so no room query is run.
                    if (city_id != "" && wb_id != "")
                    {
                        loadtreeroom_rooms(tn, city_id, wb_id);
                    }
                }
            }
            // Runs on every path and undoes the wait cursor set above.
            this.Cursor = Cursors.Arrow;
        }
        //through city name read city id
        private string getcity_id(string scity_name)
        {
            DataSet mds = new DataSet();
            // If several cities share the name, the first returned row wins.
            if (AppStart.DataResp.Readdata("select * from wg_city where city_name='" + sqlquote(scity_name) + "'", ref mds) > 0)
            {
                return mds.Tables[0].Rows[0]["city_id"].ToString();
            }
            else
            {
                return "";
            }
        }
        //through build name read building id
        private string getcitybuild_id(string scity_id, string sbuild_name)
        {
            DataSet mds = new DataSet();
            // Filtering by city id keeps the same building name in two cities from resolving to
            // the wrong building.
            if (AppStart.DataResp.Readdata("select * from wg_building where city_id='" + sqlquote(scity_id) + "' and wb_name='" + sqlquote(sbuild_name) + "'", ref mds) > 0)
            {
                return mds.Tables[0].Rows[0]["wb_id"].ToString();
            }
            else
            {
                return "";
            }
        }        

        private void loadtreeroom_rooms(TreeNode trnode, string scity_id, string swb_id)
        {
            DataSet mds = new DataSet();
            int rct = AppStart.DataResp.Readdata("select * from wg_userinit where city_id='" + sqlquote(scity_id) + "' and build_id='" + sqlquote(swb_id) + "' order by user_listid", ref mds);
            if (rct < 1) return;
            for (int i = 0; i < rct; i++)
            {
                TreeNode trnd0 = new TreeNode();
                // Node text depends on RM_SRVID. The value "0" and any unlisted value give "id" or
                // "id||address", while "1" and "2" give "id|name" or "id|name|address". Every form
                // puts user_id before the first '|', which the confirm handlers depend on.
                string usertype = mds.Tables[0].Rows[i]["RM_SRVID"].ToString();
                if (usertype == "0")     //私用房间
                {
                    trnd0.Text = mds.Tables[0].Rows[i]["user_id"].ToString();
                    if (mds.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        trnd0.Text = mds.Tables[0].Rows[i]["user_id"].ToString() + "||" + mds.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                else if (usertype == "1" || usertype == "2")
                {
                    trnd0.Text = mds.Tables[0].Rows[i]["user_id"].ToString() + "|" + mds.Tables[0].Rows[i]["user_name"].ToString();
                    if (mds.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        trnd0.Text = trnd0.Text + "|" + mds.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                else
                {
                    trnd0.Text = mds.Tables[0].Rows[i]["user_id"].ToString();
                    if (mds.Tables[0].Rows[i]["user_address"].ToString() != "")
                    {
                        trnd0.Text = trnd0.Text + "||" + mds.Tables[0].Rows[i]["user_address"].ToString();
                    }
                }
                trnode.Nodes.Add(trnd0);
            }
        }

       
         /// <summary>
         /// Uses the same selection rule as BN_OK_Click. Double-clicking a city or building only
         /// clears select_user_id and leaves the form open.
         /// </summary>
         private void tree_room_DoubleClick(object sender, EventArgs e)
        {
            //清除参数
            select_user_id = "";
            TreeNode tn = tree_room.SelectedNode;
            if (tn == null) return;
            if (tn.Level == 2)         //客户结点
            {
                // For "A101||Room 3", Split gives ["A101", "", "Room 3"], so element 0 is the user
                // id.
                string[] strrm = tn.Text.Split('|');
                select_user_id = strrm[0];
                this.Hide();
            }
            this.Cursor = Cursors.Arrow;
            

        }
         private void BN_OK_Click(object sender, EventArgs e)
         {
             //清除参数
             select_user_id = "";
             TreeNode tn = tree_room.SelectedNode;
             if (tn == null) return;
            // Without a room node selected, this handler only clears select_user_id and does not
            // hide the form itself.
            if (tn.Level == 2)         //客户结点
            {
                string[] strrm =tn.Text.Split('|');
                select_user_id = strrm[0];
                this.Hide();
            }
         }

         /// <summary>
         /// Rebuilds the tree from the database and discards any loaded room nodes, under a wait
         /// cursor.
         /// </summary>
         private void cmi_rebuildtree_Click(object sender, EventArgs e)
         {
             this.Cursor = Cursors.WaitCursor;
             loadtree_rmfee_default();
             this.Cursor = Cursors.Arrow;
         }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the form and wires the handlers above: the tree's context menu holds the
        /// refresh item, and the tree events, the OK click and the form Load go to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tree_room = new System.Windows.Forms.TreeView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmi_rebuildtree = new System.Windows.Forms.ToolStripMenuItem();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.BN_Cancel = new DevComponents.DotNetBar.ButtonX();
            this.BN_OK = new DevComponents.DotNetBar.ButtonX();
            this.contextMenuStrip1.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tree_room
            // 
            this.tree_room.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tree_room.ContextMenuStrip = this.contextMenuStrip1;
            this.tree_room.Location = new System.Drawing.Point(4, 26);
            this.tree_room.Name = "tree_room";
            this.tree_room.Size = new System.Drawing.Size(423, 306);
            this.tree_room.TabIndex = 1;
            this.tree_room.DoubleClick += new System.EventHandler(this.tree_room_DoubleClick);
            this.tree_room.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_room_AfterSelect);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmi_rebuildtree});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // cmi_rebuildtree
            // 
            this.cmi_rebuildtree.Name = "cmi_rebuildtree";
            this.cmi_rebuildtree.Size = new System.Drawing.Size(100, 22);
            this.cmi_rebuildtree.Text = "刷新";
            this.cmi_rebuildtree.Click += new System.EventHandler(this.cmi_rebuildtree_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.labelX15);
            this.groupPanel1.Controls.Add(this.tree_room);
            this.groupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(0, 0);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(431, 336);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.TabIndex = 2;
            // 
            // labelX15
            // 
            this.labelX15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            this.labelX15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX15.ForeColor = System.Drawing.Color.Blue;
            this.labelX15.Location = new System.Drawing.Point(4, 3);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(235, 19);
            this.labelX15.TabIndex = 84;
            this.labelX15.Text = "点击楼宇展开显示房间";
            // 
            // BN_Cancel
            // 
            this.BN_Cancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BN_Cancel.Image = global::BrasaTro.Properties.Resources.rec_unselectall;
            this.BN_Cancel.Location = new System.Drawing.Point(350, 341);
            this.BN_Cancel.Name = "BN_Cancel";
            this.BN_Cancel.Size = new System.Drawing.Size(75, 23);
            this.BN_Cancel.TabIndex = 19;
            this.BN_Cancel.Text = "取消";
            // 
            // BN_OK
            // 
            this.BN_OK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.BN_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BN_OK.Image = global::BrasaTro.Properties.Resources.rec_selectall;
            this.BN_OK.Location = new System.Drawing.Point(269, 341);
            this.BN_OK.Name = "BN_OK";
            this.BN_OK.Size = new System.Drawing.Size(75, 23);
            this.BN_OK.TabIndex = 18;
            this.BN_OK.Text = "确定";
            this.BN_OK.Click += new System.EventHandler(this.BN_OK_Click);
            // 
            // frmroomsel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 370);
            this.Controls.Add(this.BN_Cancel);
            this.Controls.Add(this.BN_OK);
            this.Controls.Add(this.groupPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmroomsel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择客户";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmroomsel_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


    }
}
