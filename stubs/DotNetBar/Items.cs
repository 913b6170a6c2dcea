// Stands in for DevComponents DotNetBar: bar items (own code written from the project's calls).
// An item is a component holding its text, image and state; the bar, ribbon or menu that shows it
// makes a ToolStrip item from it (its "view") and the item keeps that view up to date.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>Whatever shows a list of items (bar, ribbon bar, ribbon, button drop-down): rebuilt when the list changes.</summary>
    internal interface IItemHost { void RebuildItems(); }

    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly BaseItem ownerItem;
        private readonly IItemHost ownerHost;
        internal SubItemsCollection(BaseItem owner) { ownerItem = owner; }
        internal SubItemsCollection(IItemHost owner) { ownerHost = owner; }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem it in items) { it.parentItem = ownerItem; it.host = ownerHost; Items.Add(it); }
            Changed();
        }
        public BaseItem this[string name]
        {
            get { foreach (BaseItem it in this) if (it.Name == name) return it; return null; }
        }
        protected override void InsertItem(int index, BaseItem item)
        {
            item.parentItem = ownerItem; item.host = ownerHost;
            base.InsertItem(index, item); Changed();
        }
        protected override void SetItem(int index, BaseItem item)
        {
            item.parentItem = ownerItem; item.host = ownerHost;
            base.SetItem(index, item); Changed();
        }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
        private void Changed()
        {
            if (ownerHost != null) ownerHost.RebuildItems();
            else ownerItem?.StructureChanged();
        }
    }

    public abstract class BaseItem : Component
    {
        internal BaseItem parentItem;
        internal IItemHost host;
        internal ToolStripItem view;
        private string text = "";
        private bool enabled = true, visible = true, beginGroup;

        protected BaseItem() { SubItems = new SubItemsCollection(this); }

        public string Name { get; set; } = "";
        public string GlobalName { get; set; } = "";
        public bool GlobalItem { get; set; }
        public object Tag { get; set; }
        public SubItemsCollection SubItems { get; }
        public virtual string Text { get => text; set { text = value ?? ""; UpdateView(); } }
        public bool Enabled { get => enabled; set { enabled = value; UpdateView(); } }
        public bool Visible { get => visible; set { visible = value; UpdateView(); } }
        public bool BeginGroup { get => beginGroup; set { beginGroup = value; StructureChanged(); } }

        public event EventHandler Click;
        protected virtual void OnClick(EventArgs e) { Click?.Invoke(this, e); }
        internal void RaiseClick() { if (enabled) OnClick(EventArgs.Empty); }

        internal IItemHost RootHost
        {
            get { BaseItem it = this; while (it.parentItem != null) it = it.parentItem; return it.host; }
        }
        internal void StructureChanged() { RootHost?.RebuildItems(); }

        /// <summary>Makes the ToolStrip items that show this item (a container gives its children's).</summary>
        internal virtual IEnumerable<ToolStripItem> CreateViews(bool inMenu)
        {
            view = CreateView(inMenu);
            UpdateView();
            yield return view;
        }
        internal virtual ToolStripItem CreateView(bool inMenu) { return new ToolStripLabel(); }

        internal void UpdateView()
        {
            if (view == null) return;
            view.Text = text;
            view.Enabled = enabled;
            view.Visible = visible;
            ApplyView(view);
        }
        internal virtual void ApplyView(ToolStripItem v) { }

        /// <summary>Fills a ToolStrip (or drop-down) with the views of the given items.</summary>
        internal static void FillStrip(ToolStripItemCollection target, IEnumerable<BaseItem> items, bool inMenu)
        {
            target.Clear();
            foreach (BaseItem it in items)
            {
                if (it.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                foreach (ToolStripItem v in it.CreateViews(inMenu)) target.Add(v);
            }
        }
    }

    public class ButtonItem : BaseItem
    {
        private Image image;
        private bool isChecked;
        private eButtonStyle buttonStyle;
        private eImagePosition imagePosition;

        public Image Image { get => image; set { image = value; UpdateView(); } }
        public bool Checked { get => isChecked; set { if (isChecked == value) return; isChecked = value; UpdateView(); OnCheckedChanged(); } }
        public eButtonStyle ButtonStyle { get => buttonStyle; set { buttonStyle = value; UpdateView(); } }
        public eImagePosition ImagePosition { get => imagePosition; set { imagePosition = value; UpdateView(); } }
        /// <summary>
        /// This value is only stored; this stub adds no horizontal padding around the image, unlike
        /// DotNetBar's ButtonItem.
        /// </summary>
        public int ImagePaddingHorizontal { get; set; }
        public bool SplitButton { get; set; }
        internal virtual void OnCheckedChanged() { }

        internal override ToolStripItem CreateView(bool inMenu)
        {
            ToolStripItem v;
            if (inMenu)
            {
                var mi = new ToolStripMenuItem();
                if (SubItems.Count > 0) FillStrip(mi.DropDownItems, SubItems, true);
                else mi.Click += (s, e) => RaiseClick();
                v = mi;
            }
            else if (SubItems.Count > 0 && SplitButton)
            {
                var sb = new ToolStripSplitButton();
                FillStrip(sb.DropDownItems, SubItems, true);
                sb.ButtonClick += (s, e) => RaiseClick();
                v = sb;
            }
            else if (SubItems.Count > 0)
            {
                var db = new ToolStripDropDownButton();
                FillStrip(db.DropDownItems, SubItems, true);
                v = db;
            }
            else
            {
                var b = new ToolStripButton();
                b.Click += (s, e) => RaiseClick();
                v = b;
            }
            return v;
        }

        internal override void ApplyView(ToolStripItem v)
        {
            v.Image = image;
            v.ImageScaling = ToolStripItemImageScaling.None;
            v.DisplayStyle = buttonStyle == eButtonStyle.TextOnlyAlways || image == null
                ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            switch (imagePosition)
            {
                case eImagePosition.Top: v.TextImageRelation = TextImageRelation.ImageAboveText; break;
                case eImagePosition.Bottom: v.TextImageRelation = TextImageRelation.TextAboveImage; break;
                case eImagePosition.Right: v.TextImageRelation = TextImageRelation.TextBeforeImage; break;
                default: v.TextImageRelation = TextImageRelation.ImageBeforeText; break;
            }
            if (v is ToolStripButton tb) tb.Checked = isChecked;
            else if (v is ToolStripMenuItem mi) mi.Checked = isChecked;
        }
    }

    /// <summary>The round application button of a ribbon: a button whose sub-items drop down.</summary>
    public class Office2007StartButton : ButtonItem { }

    public class LabelItem : BaseItem { }

    /// <summary>Groups items; on a strip its items stand in its place.</summary>
    public class ItemContainer : BaseItem
    {
        public eOrientation LayoutOrientation { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        internal override IEnumerable<ToolStripItem> CreateViews(bool inMenu)
        {
            foreach (BaseItem it in SubItems)
            {
                if (it.BeginGroup) yield return new ToolStripSeparator();
                foreach (ToolStripItem v in it.CreateViews(inMenu)) yield return v;
            }
        }
    }

    public enum eOrientation { Horizontal, Vertical }

    /// <summary>Hosts any control on a bar.</summary>
    public class ControlContainerItem : BaseItem
    {
        private Control control;
        public ControlContainerItem() { }
        public Control Control { get => control; set { control = value; StructureChanged(); } }
        public bool AllowItemResize { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        internal override ToolStripItem CreateView(bool inMenu)
        {
            return control != null ? new ToolStripControlHost(control) : (ToolStripItem)new ToolStripLabel();
        }
        internal override void ApplyView(ToolStripItem v) { if (control != null) v.Text = ""; }
    }

    /// <summary>A slider (track bar) on a bar.</summary>
    public class SliderItem : BaseItem
    {
        private int value;
        private TrackBar track;
        public int Value
        {
            get => track != null ? track.Value : value;
            set { this.value = value; if (track != null) track.Value = Math.Max(0, Math.Min(100, value)); }
        }
        internal override ToolStripItem CreateView(bool inMenu)
        {
            // The range is fixed at 0 to 100 here, while DotNetBar's SliderItem takes its own
            // Minimum and Maximum.
            track = new TrackBar { AutoSize = false, Height = 22, Width = 100, TickStyle = TickStyle.None, Minimum = 0, Maximum = 100 };
            track.Value = Math.Max(0, Math.Min(100, value));
            return new ToolStripControlHost(track);
        }
        internal override void ApplyView(ToolStripItem v) { v.Text = ""; }
    }

    /// <summary>A group of an explorer bar; shown as its text.</summary>
    public class ExplorerBarGroupItem : BaseItem
    {
        public bool Expanded { get; set; } = true;
    }
}
