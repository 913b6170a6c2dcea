// Stands in for the tab style providers of the themed CustomTabControl that the project selects and
// that did not ship: Default (the control's default style), Angled (frmWelcome) and None (frmfeemxadd,
// the stock look). The Chrome provider is the project's own TabStyleChromeProvider.cs. Own code.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms
{
    /// <summary>Tabs with rounded top corners of Radius.</summary>
    [ToolboxItem(false)]
    public class TabStyleDefaultProvider : TabStyleProvider
    {
        public TabStyleDefaultProvider(CustomTabControl tabControl)
            : base(tabControl)
        {
            _Radius = 2;
        }

        public override void AddTabBorder(GraphicsPath path, Rectangle tabBounds)
        {
            int r = Math.Min(_Radius, Math.Min(tabBounds.Width, tabBounds.Height) / 2);
            int d = r * 2;
            switch (_TabControl.Alignment)
            {
                case TabAlignment.Bottom:
                    path.AddLine(tabBounds.Right, tabBounds.Y, tabBounds.Right, tabBounds.Bottom - r);
                    if (r > 0) path.AddArc(tabBounds.Right - d, tabBounds.Bottom - d, d, d, 0, 90);
                    if (r > 0) path.AddArc(tabBounds.X, tabBounds.Bottom - d, d, d, 90, 90);
                    path.AddLine(tabBounds.X, tabBounds.Bottom - r, tabBounds.X, tabBounds.Y);
                    break;
                case TabAlignment.Left:
                    path.AddLine(tabBounds.Right, tabBounds.Bottom, tabBounds.X + r, tabBounds.Bottom);
                    if (r > 0) path.AddArc(tabBounds.X, tabBounds.Bottom - d, d, d, 90, 90);
                    if (r > 0) path.AddArc(tabBounds.X, tabBounds.Y, d, d, 180, 90);
                    path.AddLine(tabBounds.X + r, tabBounds.Y, tabBounds.Right, tabBounds.Y);
                    break;
                case TabAlignment.Right:
                    path.AddLine(tabBounds.X, tabBounds.Y, tabBounds.Right - r, tabBounds.Y);
                    if (r > 0) path.AddArc(tabBounds.Right - d, tabBounds.Y, d, d, 270, 90);
                    if (r > 0) path.AddArc(tabBounds.Right - d, tabBounds.Bottom - d, d, d, 0, 90);
                    path.AddLine(tabBounds.Right - r, tabBounds.Bottom, tabBounds.X, tabBounds.Bottom);
                    break;
                default:
                    path.AddLine(tabBounds.X, tabBounds.Bottom, tabBounds.X, tabBounds.Y + r);
                    if (r > 0) path.AddArc(tabBounds.X, tabBounds.Y, d, d, 180, 90);
                    if (r > 0) path.AddArc(tabBounds.Right - d, tabBounds.Y, d, d, 270, 90);
                    path.AddLine(tabBounds.Right, tabBounds.Y + r, tabBounds.Right, tabBounds.Bottom);
                    break;
            }
        }
    }

    /// <summary>Tabs whose sides slope outwards over Overlap pixels, with corners of Radius.</summary>
    [ToolboxItem(false)]
    public class TabStyleAngledProvider : TabStyleProvider
    {
        public TabStyleAngledProvider(CustomTabControl tabControl)
            : base(tabControl)
        {
            _Overlap = 7;
            _Radius = 10;
            Padding = new Point(10, 3);
        }

        public override void AddTabBorder(GraphicsPath path, Rectangle tabBounds)
        {
            // The slope is as wide as the overlap, so neighbouring tabs lean into each other.
            int s = Math.Max(2, Math.Min(_Overlap, tabBounds.Width / 4));
            int c = Math.Min(_Radius / 3 + 1, s);
            switch (_TabControl.Alignment)
            {
                case TabAlignment.Bottom:
                    path.AddLine(tabBounds.Right, tabBounds.Y, tabBounds.Right - s + c, tabBounds.Bottom - c);
                    path.AddLine(tabBounds.Right - s, tabBounds.Bottom, tabBounds.X + s, tabBounds.Bottom);
                    path.AddLine(tabBounds.X + s - c, tabBounds.Bottom - c, tabBounds.X, tabBounds.Y);
                    break;
                case TabAlignment.Left:
                    path.AddLine(tabBounds.Right, tabBounds.Bottom, tabBounds.X + c, tabBounds.Bottom - s + c);
                    path.AddLine(tabBounds.X, tabBounds.Bottom - s, tabBounds.X, tabBounds.Y + s);
                    path.AddLine(tabBounds.X + c, tabBounds.Y + s - c, tabBounds.Right, tabBounds.Y);
                    break;
                case TabAlignment.Right:
                    path.AddLine(tabBounds.X, tabBounds.Y, tabBounds.Right - c, tabBounds.Y + s - c);
                    path.AddLine(tabBounds.Right, tabBounds.Y + s, tabBounds.Right, tabBounds.Bottom - s);
                    path.AddLine(tabBounds.Right - c, tabBounds.Bottom - s + c, tabBounds.X, tabBounds.Bottom);
                    break;
                default:
                    path.AddLine(tabBounds.X, tabBounds.Bottom, tabBounds.X + s - c, tabBounds.Y + c);
                    path.AddLine(tabBounds.X + s, tabBounds.Y, tabBounds.Right - s, tabBounds.Y);
                    path.AddLine(tabBounds.Right - s + c, tabBounds.Y + c, tabBounds.Right, tabBounds.Bottom);
                    break;
            }
        }
    }

    /// <summary>TabStyle.None: the control keeps the stock TabControl look; only the outline is given.</summary>
    [ToolboxItem(false)]
    public class TabStyleNoneProvider : TabStyleProvider
    {
        public TabStyleNoneProvider(CustomTabControl tabControl)
            : base(tabControl)
        {
        }

        public override void AddTabBorder(GraphicsPath path, Rectangle tabBounds)
        {
            path.AddRectangle(tabBounds);
        }
    }
}
