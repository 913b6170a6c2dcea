// Stands in for DevComponents DotNetBar: the plain controls and forms (own code written from the
// project's calls). Each derives from the WinForms control that does the same job.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form { }

    public class Office2007RibbonForm : Form { }

    public class LabelX : Label
    {
        public LabelX() { TextAlign = ContentAlignment.MiddleLeft; }
        public Color SingleLineColor { get; set; }
        public bool WordWrap { get; set; }
        /// <summary>Horizontal alignment of the text (kept vertically centred).</summary>
        public StringAlignment TextAlignment
        {
            get => TextAlign == ContentAlignment.MiddleCenter ? StringAlignment.Center
                 : TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : StringAlignment.Near;
            set => TextAlign = value == StringAlignment.Center ? ContentAlignment.MiddleCenter
                 : value == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }
    }

    public class ButtonX : Button, IItemHost
    {
        private ContextMenuStrip menu;
        public ButtonX()
        {
            SubItems = new SubItemsCollection(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
        public int PulseSpeed { get; set; }
        /// <summary>Items dropped down under the button when it is clicked.</summary>
        public SubItemsCollection SubItems { get; }
        void IItemHost.RebuildItems()
        {
            if (menu == null) menu = new ContextMenuStrip();
            BaseItem.FillStrip(menu.Items, SubItems, true);
        }
        // Mono closes a modal form as soon as a button gives it its DialogResult, before the Click
        // handlers run, so a handler's "DialogResult = None" (keep the dialog open after a failed
        // check) came too late. As on .NET: the form holds the button's result while the handlers
        // run and closes after them unless one set it back to None.
        private static readonly System.Reflection.FieldInfo formResult = typeof(Form).GetField("dialog_result",
            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
        protected override void OnClick(EventArgs e)
        {
            Form f = FindForm();
            DialogResult dr = DialogResult;
            if (formResult != null && f != null && f.Modal && dr != DialogResult.None)
            {
                formResult.SetValue(f, dr);
                DialogResult = DialogResult.None;
                try { base.OnClick(e); }
                finally { DialogResult = dr; }
                DialogResult res = f.DialogResult;
                if (res != DialogResult.None) { formResult.SetValue(f, DialogResult.None); f.DialogResult = res; }
            }
            else base.OnClick(e);
            if (menu != null && SubItems.Count > 0) menu.Show(this, new Point(0, Height));
        }
    }

    /// <summary>A panel with a gradient background taken from its Style colours.</summary>
    public class PanelEx : Panel
    {
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ItemStyleMapper Style { get; } = new ItemStyleMapper();
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!StyleFill.Paint(e.Graphics, ClientRectangle, Style)) base.OnPaintBackground(e);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            StyleFill.PaintText(e.Graphics, ClientRectangle, Text, Style, Font, ForeColor);
        }
    }

    internal static class StyleFill
    {
        /// <summary>Fills the rectangle with the style's explicit colours; false when it sets none.</summary>
        internal static bool Paint(Graphics g, Rectangle r, ItemStyleMapper s)
        {
            Color c1 = s.BackColor1.Color, c2 = s.BackColor2.Color;
            if (c1.IsEmpty || r.Width <= 0 || r.Height <= 0) return false;
            if (c2.IsEmpty) c2 = c1;
            using (var b = new LinearGradientBrush(r, c1, c2, s.GradientAngle)) g.FillRectangle(b, r);
            if (!s.BorderColor.Color.IsEmpty && s.Border != eBorderType.None)
                using (var p = new Pen(s.BorderColor.Color)) g.DrawRectangle(p, 0, 0, r.Width - 1, r.Height - 1);
            return true;
        }
        internal static void PaintText(Graphics g, Rectangle r, string text, ItemStyleMapper s, Font font, Color fore)
        {
            if (string.IsNullOrEmpty(text)) return;
            using (var sf = new StringFormat { Alignment = s.Alignment, LineAlignment = StringAlignment.Center })
            using (var b = new SolidBrush(s.ForeColor.Color.IsEmpty ? fore : s.ForeColor.Color))
                g.DrawString(text, s.Font ?? font, b, r, sf);
        }
    }

    public delegate void ExpandChangeEventHandler(object sender, ExpandedChangeEventArgs e);

    public class ExpandedChangeEventArgs : EventArgs { }

    /// <summary>A panel with a title bar whose button collapses it to the bar and expands it again.</summary>
    public class ExpandablePanel : Panel
    {
        private const int TitleHeight = 26;
        private bool expanded = true;
        private bool expandButtonVisible = true;
        private string titleText = "";
        private int expandedSize;

        public ExpandablePanel() { DoubleBuffered = true; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public eCollapseDirection CollapseDirection { get; set; }
        public ItemStyleMapper Style { get; } = new ItemStyleMapper();
        public ItemStyleMapper TitleStyle { get; } = new ItemStyleMapper();
        public string TitleText { get => titleText; set { titleText = value ?? ""; Invalidate(); } }
        public bool ExpandButtonVisible { get => expandButtonVisible; set { expandButtonVisible = value; Invalidate(); } }
        public event ExpandChangeEventHandler ExpandedChanged;

        private bool Horizontal => CollapseDirection == eCollapseDirection.LeftToRight || CollapseDirection == eCollapseDirection.RightToLeft;

        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                expanded = value;
                if (!value)
                {
                    expandedSize = Horizontal ? Width : Height;
                    if (Horizontal) Width = TitleHeight; else Height = TitleHeight;
                }
                else if (expandedSize > 0)
                {
                    if (Horizontal) Width = expandedSize; else Height = expandedSize;
                }
                Invalidate();
                ExpandedChanged?.Invoke(this, new ExpandedChangeEventArgs());
            }
        }

        private Rectangle TitleRect => new Rectangle(0, 0, Width, TitleHeight);
        private Rectangle ButtonRect => new Rectangle(Width - TitleHeight + 4, 4, TitleHeight - 8, TitleHeight - 8);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle t = TitleRect;
            using (var b = new LinearGradientBrush(t, Color.FromArgb(227, 239, 255), Color.FromArgb(175, 210, 255), 90f))
                e.Graphics.FillRectangle(b, t);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, t.Bottom - 1, Width, t.Bottom - 1);
            var textRect = new Rectangle(4, 0, Width - (expandButtonVisible ? TitleHeight + 4 : 8), TitleHeight);
            using (var sf = new StringFormat { Alignment = TitleStyle.Alignment, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter })
            using (var fb = new SolidBrush(ForeColor))
                e.Graphics.DrawString(titleText, TitleStyle.Font ?? Font, fb, textRect, sf);
            if (expandButtonVisible)
            {
                Rectangle br = ButtonRect;
                e.Graphics.DrawRectangle(SystemPens.ControlDarkDark, br);
                int cx = br.X + br.Width / 2, cy = br.Y + br.Height / 2;
                Point[] arrow = expanded ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 3) }
                                         : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) };
                e.Graphics.FillPolygon(SystemBrushes.ControlText, arrow);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (expandButtonVisible && ButtonRect.Contains(e.Location)) Expanded = !Expanded;
        }

        protected override void OnResize(EventArgs e) { base.OnResize(e); Invalidate(); }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        /// <summary>Hint text for an empty box (kept; not drawn).</summary>
        public string WatermarkText { get; set; } = "";
    }

    /// <summary>A combo box; owner-drawn lists draw each item's text (ComboItem gives its Text).</summary>
    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                string s = GetItemText(Items[e.Index]);
                TextRenderer.DrawText(e.Graphics, s, e.Font ?? Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class CheckBoxX : CheckBox { }

    /// <summary>A framed panel; a non-empty Text is shown as a caption above its controls.</summary>
    public class GroupPanel : Panel
    {
        private const int CaptionHeight = 20;
        private bool shifted;

        public GroupPanel() { DoubleBuffered = true; ResizeRedraw = true; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public bool DrawTitleBox { get; set; }
        public ElementStyle Style { get; } = new ElementStyle();

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text { get => base.Text; set { base.Text = value; Invalidate(); } }

        private bool HasCaption => !string.IsNullOrEmpty(Text);
        public override Rectangle DisplayRectangle
        {
            get { Rectangle r = base.DisplayRectangle; if (shifted) { r.Y += CaptionHeight; r.Height = Math.Max(0, r.Height - CaptionHeight); } return r; }
        }

        // The caption takes the top of the panel: the designer's child positions are below it.
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (HasCaption && !shifted)
            {
                shifted = true;
                foreach (Control c in Controls) if (c.Dock == DockStyle.None) c.Top += CaptionHeight;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (HasCaption)
            {
                var cap = new Rectangle(0, 0, Width, CaptionHeight);
                using (var b = new LinearGradientBrush(cap, Color.FromArgb(227, 239, 255), Color.FromArgb(196, 221, 255), 90f))
                    e.Graphics.FillRectangle(b, cap);
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(6, 0, Width - 12, CaptionHeight), ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            using (var p = new Pen(Color.FromArgb(101, 147, 207)))
                e.Graphics.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
        }
    }
}
