// Stands in for the themed CustomTabControl and its abstract TabStyleProvider that the project held
// in its source tree but did not ship (System/Windows/Forms/TabStyle.cs and TabStyleChromeProvider.cs
// remain in the project). Own code written from the project's calls: a TabControl that paints its
// tab headers through a style provider, with an optional closer that raises TabClosing.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms
{
    public class CustomTabControl : TabControl
    {
        private TabStyle _Style = TabStyle.Default;
        private TabStyleProvider _StyleProvider;
        private int _HotIndex = -1;

        public event EventHandler<TabControlCancelEventArgs> TabClosing;

        public CustomTabControl()
        {
            _StyleProvider = TabStyleProvider.CreateProvider(this, _Style);
            ApplyPaintStyle();
        }

        [DefaultValue(typeof(TabStyle), "Default")]
        public TabStyle DisplayStyle
        {
            get { return _Style; }
            set
            {
                if (_Style == value) return;
                _Style = value;
                _StyleProvider = TabStyleProvider.CreateProvider(this, value);
                ApplyPaintStyle();
                Invalidate();
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TabStyleProvider DisplayStyleProvider
        {
            get { return _StyleProvider; }
        }

        // TabStyle.None keeps the stock look; every other style paints itself.
        private void ApplyPaintStyle()
        {
            bool own = _Style != TabStyle.None;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, own);
            _StyleProvider.ApplyPadding();
        }

        /// <summary>The closer's square at the text end of tab <paramref name="index"/>.</summary>
        public Rectangle GetTabCloserRect(int index)
        {
            Rectangle tab = _StyleProvider.GetTabRect(index);
            int size = 8;
            int y = tab.Y + (tab.Height - size) / 2 + (Alignment == TabAlignment.Top ? 1 : -1);
            int x = tab.Right - size - _StyleProvider.Padding.X / 2 - _StyleProvider.OverlapAtEnd;
            return new Rectangle(x, y, size, size);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int hot = -1;
            for (int i = 0; i < TabCount; i++)
                if (GetTabRect(i).Contains(e.Location)) { hot = i; break; }
            if (hot != _HotIndex || _StyleProvider.ShowTabCloser)
            {
                _HotIndex = hot;
                if (GetStyle(ControlStyles.UserPaint)) Invalidate();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _HotIndex = -1;
            if (GetStyle(ControlStyles.UserPaint)) Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!_StyleProvider.ShowTabCloser || e.Button != MouseButtons.Left) return;
            for (int i = 0; i < TabCount; i++)
            {
                if (!GetTabCloserRect(i).Contains(e.Location)) continue;
                TabPage page = TabPages[i];
                TabControlCancelEventArgs args = new TabControlCancelEventArgs(page, i, false, TabControlAction.Deselecting);
                if (TabClosing != null) TabClosing(this, args);
                if (!args.Cancel) TabPages.Remove(page);
                return;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!GetStyle(ControlStyles.UserPaint)) { base.OnPaint(e); return; }
            Graphics g = e.Graphics;
            Color back = Parent != null ? Parent.BackColor : SystemColors.Control;
            using (SolidBrush b = new SolidBrush(back)) g.FillRectangle(b, ClientRectangle);
            if (TabCount == 0) return;

            // The page frame, then the tabs right to left with the selected one on top.
            Rectangle page = DisplayRectangle;
            page.Inflate(1, 1);
            using (SolidBrush b = new SolidBrush(SystemColors.Window)) g.FillRectangle(b, page);
            using (Pen p = new Pen(_StyleProvider.BorderColorSelected)) g.DrawRectangle(p, page);

            for (int i = TabCount - 1; i >= 0; i--)
                if (i != SelectedIndex) _StyleProvider.PaintTab(i, g, false, i == _HotIndex);
            if (SelectedIndex >= 0 && SelectedIndex < TabCount)
                _StyleProvider.PaintTab(SelectedIndex, g, true, SelectedIndex == _HotIndex);
        }
    }

    /// <summary>
    /// Paints the tabs of a CustomTabControl; a subclass gives the tab's outline (AddTabBorder).
    /// </summary>
    [ToolboxItem(false)]
    public abstract class TabStyleProvider : Component
    {
        protected CustomTabControl _TabControl;
        protected int _Overlap;
        protected int _Radius = 1;
        protected bool _ShowTabCloser;
        protected Color _CloserColor = Color.DarkGray;
        protected Color _CloserColorActive = Color.Black;
        private Point _Padding = new Point(6, 3);
        private Color _BorderColor = SystemColors.ControlDark;
        private Color _BorderColorHot = SystemColors.ControlDark;
        private Color _BorderColorSelected = Color.FromArgb(127, 157, 185);
        private Color _TextColor = SystemColors.ControlText;
        private Color _TextColorSelected = SystemColors.ControlText;
        private Color _TextColorDisabled = SystemColors.ControlDark;
        private Color _NormalTextColor = SystemColors.ControlText;
        private bool _HotTrack = true;
        private bool _FocusTrack;
        private float _Opacity = 1F;
        private ContentAlignment _ImageAlign = ContentAlignment.MiddleLeft;

        protected TabStyleProvider(CustomTabControl tabControl)
        {
            _TabControl = tabControl;
        }

        internal static TabStyleProvider CreateProvider(CustomTabControl tabControl, TabStyle style)
        {
            switch (style)
            {
                case TabStyle.Angled: return new TabStyleAngledProvider(tabControl);
                case TabStyle.Chrome: return new TabStyleChromeProvider(tabControl);
                case TabStyle.None: return new TabStyleNoneProvider(tabControl);
                default: return new TabStyleDefaultProvider(tabControl);
            }
        }

        public abstract void AddTabBorder(GraphicsPath path, Rectangle tabBounds);

        public Point Padding
        {
            get { return _Padding; }
            set { _Padding = value; ApplyPadding(); }
        }
        public int Overlap
        {
            get { return _Overlap; }
            set { _Overlap = Math.Max(0, value); ApplyPadding(); }
        }
        public int Radius
        {
            get { return _Radius; }
            set { _Radius = Math.Max(1, value); _TabControl.Invalidate(); }
        }
        public bool ShowTabCloser
        {
            get { return _ShowTabCloser; }
            set { _ShowTabCloser = value; ApplyPadding(); }
        }
        public Color CloserColor { get { return _CloserColor; } set { _CloserColor = value; _TabControl.Invalidate(); } }
        public Color CloserColorActive { get { return _CloserColorActive; } set { _CloserColorActive = value; _TabControl.Invalidate(); } }
        public Color BorderColor { get { return _BorderColor; } set { _BorderColor = value; _TabControl.Invalidate(); } }
        public Color BorderColorHot { get { return _BorderColorHot; } set { _BorderColorHot = value; _TabControl.Invalidate(); } }
        public Color BorderColorSelected { get { return _BorderColorSelected; } set { _BorderColorSelected = value; _TabControl.Invalidate(); } }
        public Color TextColor { get { return _TextColor; } set { _TextColor = value; _TabControl.Invalidate(); } }
        public Color TextColorSelected { get { return _TextColorSelected; } set { _TextColorSelected = value; _TabControl.Invalidate(); } }
        public Color TextColorDisabled { get { return _TextColorDisabled; } set { _TextColorDisabled = value; _TabControl.Invalidate(); } }
        public Color NormalTextColor { get { return _NormalTextColor; } set { _NormalTextColor = value; _TabControl.Invalidate(); } }
        public bool HotTrack { get { return _HotTrack; } set { _HotTrack = value; _TabControl.Invalidate(); } }
        public bool FocusTrack { get { return _FocusTrack; } set { _FocusTrack = value; _TabControl.Invalidate(); } }
        public float Opacity
        {
            get { return _Opacity; }
            set { _Opacity = Math.Min(1F, Math.Max(0F, value)); _TabControl.Invalidate(); }
        }
        public ContentAlignment ImageAlign { get { return _ImageAlign; } set { _ImageAlign = value; _TabControl.Invalidate(); } }

        // Part of the overlap that a tab lends to the next one, at its end.
        internal int OverlapAtEnd { get { return _Overlap / 2; } }

        // The tab control sizes its tabs from its own Padding: room for the overlap and the closer.
        internal void ApplyPadding()
        {
            if (_TabControl == null) return;
            int extra = _Overlap / 2 + (_ShowTabCloser ? 8 : 0);
            _TabControl.Padding = new Point(_Padding.X + extra, _Padding.Y);
            _TabControl.Invalidate();
        }

        /// <summary>The tab's painted bounds: the control's tab rectangle widened by the overlap.</summary>
        internal Rectangle GetTabRect(int index)
        {
            Rectangle r = _TabControl.GetTabRect(index);
            if (_TabControl.Alignment <= TabAlignment.Bottom)
            {
                r.X -= _Overlap / 2;
                r.Width += _Overlap;
            }
            else
            {
                r.Y -= _Overlap / 2;
                r.Height += _Overlap;
            }
            if (index == _TabControl.SelectedIndex)
            {
                // The selected tab stands out a little and joins its page.
                if (_TabControl.Alignment == TabAlignment.Top) { r.Y -= 2; r.Height += 3; }
                else if (_TabControl.Alignment == TabAlignment.Bottom) { r.Y -= 1; r.Height += 3; }
            }
            return r;
        }

        internal void PaintTab(int index, Graphics g, bool selected, bool hot)
        {
            Rectangle bounds = GetTabRect(index);
            SmoothingMode old = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = new GraphicsPath())
            {
                AddTabBorder(path, bounds);
                path.CloseFigure();
                int alpha = (int)(255 * _Opacity);
                Color top = selected ? Color.White : (hot && _HotTrack ? Color.FromArgb(234, 246, 253) : SystemColors.ControlLightLight);
                Color bottom = selected ? SystemColors.Window : (hot && _HotTrack ? Color.FromArgb(217, 240, 252) : SystemColors.Control);
                Rectangle fill = bounds;
                fill.Inflate(0, 1);
                using (LinearGradientBrush brush = new LinearGradientBrush(fill,
                    Color.FromArgb(alpha, top), Color.FromArgb(alpha, bottom), LinearGradientMode.Vertical))
                    g.FillPath(brush, path);
                if (selected && _FocusTrack && _TabControl.Focused)
                    using (Pen focus = new Pen(Color.FromArgb(alpha, 255, 200, 60), 2))
                        g.DrawLine(focus, bounds.X + _Radius, bounds.Y + 1, bounds.Right - _Radius, bounds.Y + 1);
                Color border = selected ? _BorderColorSelected : (hot && _HotTrack ? _BorderColorHot : _BorderColor);
                using (Pen pen = new Pen(Color.FromArgb(alpha, border)))
                    g.DrawPath(pen, path);
            }
            g.SmoothingMode = old;
            DrawTabContent(index, g, bounds, selected);
            if (_ShowTabCloser) DrawTabCloser(index, g);
        }

        private void DrawTabContent(int index, Graphics g, Rectangle bounds, bool selected)
        {
            TabPage page = _TabControl.TabPages[index];
            Rectangle content = Rectangle.Inflate(bounds, -(_Overlap / 2) - 2, 0);
            if (_ShowTabCloser) content.Width -= 10;

            Image image = null;
            if (_TabControl.ImageList != null)
            {
                if (page.ImageIndex >= 0 && page.ImageIndex < _TabControl.ImageList.Images.Count)
                    image = _TabControl.ImageList.Images[page.ImageIndex];
                else if (!string.IsNullOrEmpty(page.ImageKey) && _TabControl.ImageList.Images.ContainsKey(page.ImageKey))
                    image = _TabControl.ImageList.Images[page.ImageKey];
            }
            if (image != null)
            {
                int iy = content.Y + (content.Height - image.Height) / 2;
                bool right = _ImageAlign == ContentAlignment.MiddleRight || _ImageAlign == ContentAlignment.TopRight
                    || _ImageAlign == ContentAlignment.BottomRight;
                int ix = right ? content.Right - image.Width : content.X;
                g.DrawImage(image, ix, iy, image.Width, image.Height);
                if (right) content.Width -= image.Width + 2;
                else { content.X += image.Width + 2; content.Width -= image.Width + 2; }
            }

            Color text = !page.Enabled || !_TabControl.Enabled ? _TextColorDisabled
                : (selected ? _TextColorSelected : _TextColor);
            TextRenderer.DrawText(g, page.Text, _TabControl.Font, content, text,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter
                | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
        }

        protected virtual void DrawTabCloser(int index, Graphics graphics)
        {
            if (!_ShowTabCloser) return;
            Rectangle rect = _TabControl.GetTabCloserRect(index);
            bool over = _TabControl.RectangleToScreen(rect).Contains(Control.MousePosition);
            SmoothingMode old = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = GetCloserPath(rect))
            using (Pen pen = new Pen(over ? _CloserColorActive : _CloserColor))
                graphics.DrawPath(pen, path);
            graphics.SmoothingMode = old;
        }

        /// <summary>An X across the closer's square.</summary>
        protected virtual GraphicsPath GetCloserPath(Rectangle closerRect)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddLine(closerRect.Left, closerRect.Top, closerRect.Right, closerRect.Bottom);
            path.CloseFigure();
            path.AddLine(closerRect.Right, closerRect.Top, closerRect.Left, closerRect.Bottom);
            path.CloseFigure();
            return path;
        }
    }
}
