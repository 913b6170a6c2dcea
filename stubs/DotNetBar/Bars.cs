// Stands in for DevComponents DotNetBar: toolbars, the ribbon and dock sites (own code written from
// the project's calls). Items are shown on WinForms ToolStrips: text, image, Click, drop-downs.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    /// <summary>A toolbar showing its Items.</summary>
    public class Bar : Control, ISupportInitialize, IItemHost
    {
        private readonly ToolStrip strip;
        public Bar()
        {
            strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, AutoSize = false };
            Controls.Add(strip);
            Items = new SubItemsCollection(this);
        }
        public SubItemsCollection Items { get; }
        public int DockLine { get; set; }
        public eDockSide DockSide { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }
        protected override Size DefaultSize => new Size(200, 25);
        void IItemHost.RebuildItems() { BaseItem.FillStrip(strip.Items, Items, false); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Holds bars at one side of a form; a stretched bar takes the site's whole width.</summary>
    public class DockSite : Panel
    {
        protected override void OnLayout(LayoutEventArgs e)
        {
            foreach (Control c in Controls)
                if (c is Bar bar && bar.Stretch && bar.Dock == DockStyle.None && bar.Width != ClientSize.Width)
                    bar.SetBounds(0, bar.Top, ClientSize.Width, bar.Height);
            base.OnLayout(e);
        }
    }

    /// <summary>Keeps a form's dock sites; the bars themselves do the work.</summary>
    public class DotNetBarManager : Component
    {
        public DotNetBarManager(IContainer container) { container?.Add(this); }
        public Form ParentForm { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite FillDockSite { get; set; }
    }

    /// <summary>A group of a ribbon panel: its items on a strip, its Text as a caption below.</summary>
    public class RibbonBar : Control, IItemHost
    {
        private const int CaptionHeight = 18;
        private readonly ToolStrip strip;
        public RibbonBar()
        {
            strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, AutoSize = false };
            Controls.Add(strip);
            strip.Layout += (s, e) => FitWidth();
            Items = new SubItemsCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }
        public SubItemsCollection Items { get; }
        public eDotNetBarStyle Style { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public ElementStyle TitleStyle { get; } = new ElementStyle();
        protected override Size DefaultSize => new Size(100, 90);
        // The items fill all but the caption row at the bottom.
        public override Rectangle DisplayRectangle => new Rectangle(2, 2, Math.Max(0, ClientSize.Width - 4), Math.Max(0, ClientSize.Height - CaptionHeight - 2));
        void IItemHost.RebuildItems() { BaseItem.FillStrip(strip.Items, Items, false); FitWidth(); }
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); FitWidth(); } }

        // Like a ribbon group, a bar docked at a side is as wide as its items (or its caption).
        private bool fitting;
        private void FitWidth()
        {
            if (fitting || (Dock != DockStyle.Left && Dock != DockStyle.Right)) return;
            fitting = true;
            int w = strip.Padding.Horizontal + 4;
            foreach (ToolStripItem v in strip.Items) w += v.GetPreferredSize(Size.Empty).Width + v.Margin.Horizontal;
            int cap = TextRenderer.MeasureText(Text ?? "", Font).Width + 12;
            Width = Math.Max(w, cap) + 4;
            fitting = false;
        }
        protected override void OnDockChanged(EventArgs e) { base.OnDockChanged(e); FitWidth(); }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var cap = new Rectangle(0, Height - CaptionHeight, Width, CaptionHeight);
            using (var b = new SolidBrush(Color.FromArgb(40, 60, 100, 160))) e.Graphics.FillRectangle(b, cap);
            TextRenderer.DrawText(e.Graphics, Text, Font, cap, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }
    }

    /// <summary>The page of a ribbon tab: holds the tab's ribbon bars.</summary>
    public class RibbonPanel : Panel
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();
    }

    /// <summary>A tab of the ribbon; checking it shows its Panel.</summary>
    public class RibbonTabItem : ButtonItem
    {
        private RibbonPanel panel;
        public RibbonPanel Panel { get => panel; set { panel = value; (RootHost as RibbonControl)?.ApplySelection(); } }
        internal override void OnCheckedChanged()
        {
            if (Checked) (RootHost as RibbonControl)?.Select(this);
        }
        protected override void OnClick(EventArgs e) { Checked = true; base.OnClick(e); }
    }

    /// <summary>The ribbon: a row of tabs (its Items) above the checked tab's panel.</summary>
    public class RibbonControl : Control, IItemHost
    {
        private readonly ToolStrip strip;
        private eOffice2007ColorScheme colorTable;
        internal Color tint = Color.Empty;

        public RibbonControl()
        {
            Items = new SubItemsCollection(this);
            strip = new ToolStrip { Dock = DockStyle.None, GripStyle = ToolStripGripStyle.Hidden, AutoSize = false, Height = 26 };
            Controls.Add(strip);
            ApplyColors();
        }
        public SubItemsCollection Items { get; }
        public eDotNetBarStyle Style { get; set; }
        public bool CaptionVisible { get; set; }

        public eOffice2007ColorScheme Office2007ColorTable
        {
            get => colorTable;
            set { colorTable = value; tint = Color.Empty; ApplyColors(); }
        }

        public RibbonTabItem SelectedRibbonTabItem
        {
            get { foreach (BaseItem it in Items) if (it is RibbonTabItem t && t.Checked) return t; return null; }
            set { if (value != null) value.Checked = true; }
        }

        protected override Size DefaultSize => new Size(600, 150);
        // The tab panels fill all below the row of tabs.
        public override Rectangle DisplayRectangle => new Rectangle(0, strip.Height, ClientSize.Width, Math.Max(0, ClientSize.Height - strip.Height));

        void IItemHost.RebuildItems()
        {
            BaseItem.FillStrip(strip.Items, Items, false);
            if (SelectedRibbonTabItem == null)
                foreach (BaseItem it in Items) if (it is RibbonTabItem t && t.Visible) { t.Checked = true; break; }
            ApplySelection();
        }

        internal void Select(RibbonTabItem tab)
        {
            foreach (BaseItem it in Items) if (it is RibbonTabItem t && t != tab) t.Checked = false;
            ApplySelection();
        }

        internal void ApplySelection()
        {
            RibbonTabItem sel = SelectedRibbonTabItem;
            foreach (BaseItem it in Items)
                if (it is RibbonTabItem t && t.Panel != null) t.Panel.Visible = t == sel;
        }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); ApplySelection(); ApplyColors(); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            strip.SetBounds(0, 0, ClientSize.Width, strip.Height);
            base.OnLayout(e);
        }

        internal void ApplyColors()
        {
            Color c;
            switch (colorTable)
            {
                case eOffice2007ColorScheme.Black: c = Color.FromArgb(83, 83, 83); break;
                case eOffice2007ColorScheme.Silver: c = Color.FromArgb(208, 212, 221); break;
                default: c = Color.FromArgb(191, 219, 255); break;
            }
            if (!tint.IsEmpty) c = Color.FromArgb((c.R + tint.R) / 2, (c.G + tint.G) / 2, (c.B + tint.B) / 2);
            strip.BackColor = c;
            Color panelColor = ControlPaint.Light(c, 0.6f);
            BackColor = panelColor;
            foreach (Control ch in Controls) if (ch is RibbonPanel) ch.BackColor = panelColor;
        }
    }

    public static class RibbonPredefinedColorSchemes
    {
        /// <summary>Gives every ribbon on the control the base scheme tinted with the colour.</summary>
        public static void ChangeOffice2007ColorTable(Control control, eOffice2007ColorScheme scheme, Color tintColor)
        {
            if (control is RibbonControl r) { r.Office2007ColorTable = scheme; r.tint = tintColor; r.ApplyColors(); }
            foreach (Control c in control.Controls) ChangeOffice2007ColorTable(c, scheme, tintColor);
        }
    }
}
