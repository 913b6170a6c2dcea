// Stands in for the XPTable grid library (not to be had): own code written from the project's calls.
// The header renderer the project assigns to Table.HeaderRenderer: paints a column header with a
// vertical gradient.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace XPTable.Renderers
{
    public class GradientHeaderRenderer
    {
        public Color StartColor { get; set; } = Color.FromArgb(252, 252, 252);
        public Color EndColor { get; set; } = Color.FromArgb(214, 219, 233);

        public virtual void PaintBackground(Graphics g, Rectangle r, bool pressed)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            using (var b = new LinearGradientBrush(r, pressed ? EndColor : StartColor, pressed ? StartColor : EndColor, LinearGradientMode.Vertical))
                g.FillRectangle(b, r);
        }
    }
}
