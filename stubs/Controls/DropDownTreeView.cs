// Stands in for the DropDownTreeView picker that the project compiled into its own assembly but did
// not ship (its DropDownTreeSelected delegate remains in the project's DelegatesAndEnums.cs). Own code written
// from the project's calls: a text box with a drop button that opens a tree; picking a node puts its
// text in the box and raises OnTreeSelected.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrasaTro
{
    public class DropDownTreeView : UserControl
    {
        private readonly TextBox textBox = new TextBox();
        private readonly Button dropButton = new Button();
        private readonly TreeView treeView = new TreeView();
        // An owned borderless form hosts the tree: Mono keeps the keyboard with a ToolStripDropDown
        // that has no owner item even after it is closed, so nothing typed reached the dialog.
        private readonly Form dropDown = new Form();
        private TreeNode selectedNode;

        public event DropDownTreeSelected OnTreeSelected;

        public DropDownTreeView()
        {
            textBox.Dock = DockStyle.Fill;
            textBox.KeyDown += delegate (object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4) ShowDropDown();
            };
            textBox.MouseDown += delegate { if (textBox.ReadOnly) ShowDropDown(); };
            dropButton.Dock = DockStyle.Right;
            dropButton.Width = 18;
            dropButton.Text = "▼";
            dropButton.Font = new Font(SystemFonts.DefaultFont.FontFamily, 6f);
            dropButton.TabStop = false;
            dropButton.Click += delegate { ShowDropDown(); };
            Controls.Add(textBox);
            Controls.Add(dropButton);

            treeView.BorderStyle = BorderStyle.FixedSingle;
            treeView.Dock = DockStyle.Fill;
            treeView.HideSelection = false;
            treeView.NodeMouseClick += delegate (object s, TreeNodeMouseClickEventArgs e)
            {
                if (e.Button == MouseButtons.Left && e.X >= e.Node.Bounds.Left) Pick(e.Node);
            };
            treeView.KeyDown += delegate (object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Return && treeView.SelectedNode != null) Pick(treeView.SelectedNode);
                else if (e.KeyCode == Keys.Escape) dropDown.Hide();
            };
            dropDown.FormBorderStyle = FormBorderStyle.None;
            dropDown.ShowInTaskbar = false;
            dropDown.StartPosition = FormStartPosition.Manual;
            dropDown.Controls.Add(treeView);
            dropDown.Deactivate += delegate { dropDown.Hide(); };
            Size = new Size(150, 21);
        }

        /// <summary>The nodes the drop-down tree lists.</summary>
        [Browsable(false)]
        public TreeNodeCollection Nodes
        {
            get { return treeView.Nodes; }
        }

        [DefaultValue(null)]
        public ImageList Imagelist
        {
            get { return treeView.ImageList; }
            set { treeView.ImageList = value; }
        }

        /// <summary>The node picked last; setting it shows its text (null clears the box).</summary>
        [Browsable(false)]
        [DefaultValue(null)]
        public TreeNode SelectedNode
        {
            get { return selectedNode; }
            set
            {
                selectedNode = value;
                treeView.SelectedNode = value;
                textBox.Text = value == null ? "" : value.Text;
            }
        }

        [DefaultValue(false)]
        public bool TextReadOnly
        {
            get { return textBox.ReadOnly; }
            set
            {
                textBox.ReadOnly = value;
                if (value) textBox.BackColor = SystemColors.Window;
            }
        }

        public override string Text
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The box keeps its text box's own height, like a combo box.
            if (textBox.PreferredHeight > 0 && Height != textBox.PreferredHeight) Height = textBox.PreferredHeight;
        }

        private void ShowDropDown()
        {
            if (dropDown.Visible) { dropDown.Hide(); return; }
            dropDown.Owner = FindForm();
            dropDown.Bounds = new Rectangle(PointToScreen(new Point(0, Height)), new Size(Math.Max(Width, 150), 200));
            treeView.SelectedNode = selectedNode;
            dropDown.Show();
            treeView.Focus();
        }

        private void Pick(TreeNode node)
        {
            SelectedNode = node;
            dropDown.Hide();
            textBox.Focus();
            if (OnTreeSelected != null) OnTreeSelected(this, new TreeViewEventArgs(node, TreeViewAction.ByMouse));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) dropDown.Dispose();
            base.Dispose(disposing);
        }
    }
}
