// Stands in for DevComponents DotNetBar: the tab control and the MDI tab strip (own code written from
// the project's calls). Tab headers are buttons on a ToolStrip; the selected tab's panel is shown.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab) { OldTab = oldTab; NewTab = newTab; }
        public TabItem OldTab { get; }
        public TabItem NewTab { get; }
    }

    public class TabStripActionEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }

    public class TabItem : Component
    {
        internal TabControl owner;
        internal ToolStripButton view;
        private string text = "";
        private Control attached;
        private bool visible = true;

        public TabItem(IContainer container) { container?.Add(this); }
        public string Name { get; set; } = "";
        public string Text { get => text; set { text = value ?? ""; if (view != null) view.Text = text; } }
        public bool Visible { get => visible; set { visible = value; if (view != null) view.Visible = value; } }
        public Control AttachedControl { get => attached; set { attached = value; owner?.ApplySelection(); } }
    }

    public class TabsCollection : Collection<TabItem>
    {
        private readonly TabControl owner;
        internal TabsCollection(TabControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, TabItem item) { item.owner = owner; base.InsertItem(index, item); owner.RebuildHeader(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.RebuildHeader(); }
        protected override void ClearItems() { base.ClearItems(); owner.RebuildHeader(); }
        protected override void SetItem(int index, TabItem item) { item.owner = owner; base.SetItem(index, item); owner.RebuildHeader(); }
    }

    /// <summary>A page of a TabControl.</summary>
    public class TabControlPanel : Panel
    {
        private TabItem tabItem;
        public ItemStyleMapper Style { get; } = new ItemStyleMapper();
        public TabItem TabItem
        {
            get => tabItem;
            set { tabItem = value; if (value != null && value.AttachedControl == null) value.AttachedControl = this; }
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!StyleFill.Paint(e.Graphics, ClientRectangle, Style)) base.OnPaintBackground(e);
        }
    }

    /// <summary>Tabs over panels: clicking a tab shows its attached panel.</summary>
    public class TabControl : Control, ISupportInitialize
    {
        private readonly ToolStrip header;
        private int selectedIndex = -1;
        private TabItem selected;
        private Font selectedTabFont;

        public TabControl()
        {
            Tabs = new TabsCollection(this);
            header = new ToolStrip { Dock = DockStyle.None, GripStyle = ToolStripGripStyle.Hidden, AutoSize = false, Height = 25 };
            Controls.Add(header);
        }
        public TabsCollection Tabs { get; }
        /// <summary>
        /// This value is only stored: tabs here cannot be dragged into a new order, unlike
        /// DotNetBar, where true allows it.
        /// </summary>
        public bool CanReorderTabs { get; set; }
        public bool CloseButtonOnTabsAlwaysDisplayed { get; set; }
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public Font SelectedTabFont { get => selectedTabFont; set { selectedTabFont = value; ApplySelection(); } }
        public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

        public int SelectedTabIndex
        {
            get => selected != null ? Tabs.IndexOf(selected) : selectedIndex;
            set { selectedIndex = value; if (value >= 0 && value < Tabs.Count) SelectedTab = Tabs[value]; }
        }

        public TabItem SelectedTab
        {
            get => selected;
            set
            {
                if (value == selected) return;
                TabItem old = selected;
                selected = value;
                ApplySelection();
                if (old != null) SelectedTabChanged?.Invoke(this, new TabStripTabChangedEventArgs(old, value));
            }
        }

        protected override Size DefaultSize => new Size(300, 200);
        // The tab panels fill all below the row of tabs.
        public override Rectangle DisplayRectangle => new Rectangle(0, header.Height, ClientSize.Width, Math.Max(0, ClientSize.Height - header.Height));

        internal void RebuildHeader()
        {
            header.Items.Clear();
            foreach (TabItem t in Tabs)
            {
                var b = new ToolStripButton(t.Text) { Visible = t.Visible, DisplayStyle = ToolStripItemDisplayStyle.Text };
                TabItem tab = t;
                b.Click += (s, e) => SelectedTab = tab;
                t.view = b;
                header.Items.Add(b);
            }
            if (selected == null || !Tabs.Contains(selected))
            {
                if (selectedIndex >= 0 && selectedIndex < Tabs.Count) selected = Tabs[selectedIndex];
                else if (Tabs.Count > 0) selected = Tabs[0];
                else selected = null;
            }
            ApplySelection();
        }

        internal void ApplySelection()
        {
            foreach (TabItem t in Tabs)
            {
                bool on = t == selected;
                if (t.AttachedControl != null) t.AttachedControl.Visible = on;
                if (t.view != null)
                {
                    t.view.Checked = on;
                    t.view.Font = on && selectedTabFont != null ? selectedTabFont : header.Font;
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); ApplySelection(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            header.SetBounds(0, 0, ClientSize.Width, header.Height);
            base.OnLayout(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A row of tabs, one for each MDI child of MdiForm; clicking one activates it.</summary>
    public class TabStrip : Control
    {
        public delegate void SelectedTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);
        public delegate void UserActionEventHandler(object sender, TabStripActionEventArgs e);

        private readonly ToolStrip strip;
        private Form mdiForm;
        private bool closeButtonVisible;

        public TabStrip()
        {
            strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, AutoSize = false };
            strip.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(strip);
        }
        public eTabStripStyle Style { get; set; }
        public bool AutoSelectAttachedControl { get; set; }
        /// <summary>MDI children are shown as documents: the active one maximized.</summary>
        public bool MdiTabbedDocuments { get; set; }
        public bool CloseButtonVisible { get => closeButtonVisible; set { closeButtonVisible = value; Rebuild(); } }
        public event UserActionEventHandler TabItemClose;
        protected override Size DefaultSize => new Size(300, 26);

        public Form MdiForm
        {
            get => mdiForm;
            set
            {
                if (mdiForm != null) mdiForm.MdiChildActivate -= OnMdiChildActivate;
                mdiForm = value;
                if (mdiForm != null) mdiForm.MdiChildActivate += OnMdiChildActivate;
                Rebuild();
            }
        }

        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            Form active = mdiForm.ActiveMdiChild;
            if (MdiTabbedDocuments && active != null && active.WindowState != FormWindowState.Maximized)
                active.WindowState = FormWindowState.Maximized;
            Rebuild();
        }

        private void OnChildClosed(object sender, FormClosedEventArgs e)
        {
            if (mdiForm != null && mdiForm.IsHandleCreated) mdiForm.BeginInvoke(new MethodInvoker(Rebuild));
        }

        private void Rebuild()
        {
            strip.Items.Clear();
            if (mdiForm == null) return;
            Form active = mdiForm.ActiveMdiChild;
            foreach (Form f in mdiForm.MdiChildren)
            {
                if (f.IsDisposed || !f.Visible) continue;
                Form child = f;
                f.FormClosed -= OnChildClosed;
                f.FormClosed += OnChildClosed;   // a closed child's tab goes once it has left MdiChildren
                var b = new ToolStripButton(f.Text) { Checked = f == active, DisplayStyle = ToolStripItemDisplayStyle.Text };
                b.Click += (s, e) => child.Activate();
                b.DoubleClick += (s, e) => OnDoubleClick(e);
                b.DoubleClickEnabled = true;
                strip.Items.Add(b);
            }
            if (closeButtonVisible && active != null)
            {
                var close = new ToolStripButton("×") { Alignment = ToolStripItemAlignment.Right, DisplayStyle = ToolStripItemDisplayStyle.Text };
                close.Click += (s, e) =>
                {
                    var a = new TabStripActionEventArgs();
                    TabItemClose?.Invoke(this, a);
                    if (!a.Cancel) mdiForm.ActiveMdiChild?.Close();
                };
                strip.Items.Add(close);
            }
        }
    }
}
