/*
 * Builds the outline of a tab whose sides sweep in as curves, and draws a close mark that turns
 * into a filled red circle while the mouse is over it. The constructor sets shared provider
 * fields: overlap, radius, the closer flag and its active color, and padding. AddTabBorder appends
 * two curves joined by a straight edge to a GraphicsPath the caller owns, and picks the axis and
 * point order from the control's Alignment. DrawTabCloser asks the control for the closer
 * rectangle of a tab index and uses GetCloserButtonPath for the hover circle.
 */
using System;
using System.Linq;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms
{
    [ToolboxItem(false)]
    public class TabStyleChromeProvider : TabStyleProvider
    {
        public TabStyleChromeProvider(CustomTabControl tabControl)
            : base(tabControl)
        {
            // Overlap and radius are both 16 pixels and are stored in fields inherited from
            // TabStyleProvider.
            _Overlap = 16;
            _Radius = 16;
            _ShowTabCloser = true;
            // Color of the close mark while hovered, drawn over the red circle; when not hovered
            // the mark uses _CloserColor from the base.
            _CloserColorActive = Color.White;

            this.Padding = new Point(7, 5);
        }

        /// <summary>
        /// Adds the outline to path as open segments: two curves joined by a straight edge. Nothing
        /// is closed or filled here, and the edge along the tab strip is not added.
        /// </summary>
        public override void AddTabBorder(GraphicsPath path, Rectangle tabBounds)
        {
            int IC1X;
            int IC1Y;
            int IC2X;
            int IC2Y;
            // TabAlignment.Top and Bottom are 0 and 1, so horizontal tabs size their curves from
            // the height, and Left and Right tabs size them from the width.
            if ((int)_TabControl.Alignment <= 1)
            { //top or Botton
                // Decimal fractions give exact thirds before flooring. For a height of 24 this
                // gives IC1X=16, IC1Y=3, IC2X=4 and IC2Y=6, so each slanted side spans 16 px and
                // the top edge runs from X+16 to Right-16.
                IC1X = (int)Math.Floor(tabBounds.Height * ((decimal)2 / 3));
                IC1Y = (int)Math.Floor(tabBounds.Height * ((decimal)1 / 8));
                IC2X = (int)Math.Floor(tabBounds.Height * ((decimal)1 / 6));
                IC2Y = (int)Math.Floor(tabBounds.Height * ((decimal)1 / 4));
            }
            else
            {
                IC1X = (int)Math.Floor(tabBounds.Width * ((decimal)2 / 3));
                IC1Y = (int)Math.Floor(tabBounds.Width * ((decimal)1 / 8));
                IC2X = (int)Math.Floor(tabBounds.Width * ((decimal)1 / 6));
                IC2Y = (int)Math.Floor(tabBounds.Width * ((decimal)1 / 4));
            }
            switch (_TabControl.Alignment)
            {
                // Top: a rising curve from the bottom-left to X+IC1X on the top edge, a flat top,
                // then a falling curve to the bottom-right.
                case TabAlignment.Top:
                    path.AddCurve(new Point[4]{
							    new Point (tabBounds.X, tabBounds.Bottom),
							    new Point (tabBounds.X + IC2X, tabBounds.Bottom - IC1Y),
							    new Point (tabBounds.X + IC1X - IC2Y, tabBounds.Y + IC1Y),
							    new Point (tabBounds.X + IC1X, tabBounds.Y)});
                    path.AddLine(tabBounds.X + IC1X, tabBounds.Y, tabBounds.Right - IC1X, tabBounds.Y);
                    path.AddCurve(new Point[4] {
							    new Point (tabBounds.Right - IC1X, tabBounds.Y),
							    new Point (tabBounds.Right - IC1X + IC2Y, tabBounds.Y + IC1Y),
							    new Point (tabBounds.Right - IC2X, tabBounds.Bottom - IC1Y),
							    new Point (tabBounds.Right, tabBounds.Bottom)});
                    break;
                // Bottom mirrors Top vertically and runs right to left, starting at the top-right
                // corner.
                case TabAlignment.Bottom:
                    path.AddCurve(new Point[4]{
							    new Point (tabBounds.Right, tabBounds.Y),
							    new Point (tabBounds.Right - IC2X, tabBounds.Y + IC1Y),
							    new Point (tabBounds.Right - IC1X + IC2Y, tabBounds.Bottom - IC1Y),
							    new Point (tabBounds.Right - IC1X, tabBounds.Bottom)});
                    path.AddLine(tabBounds.Right - IC1X, tabBounds.Bottom, tabBounds.X + IC1X, tabBounds.Bottom);
                    path.AddCurve(new Point[4] {
							    new Point (tabBounds.X + IC1X, tabBounds.Bottom),
							    new Point (tabBounds.X + IC1X - IC2Y, tabBounds.Bottom - IC1Y),
							    new Point (tabBounds.X + IC2X, tabBounds.Y + IC1Y),
							    new Point (tabBounds.X, tabBounds.Y)});
                    break;
                // Left and Right swap the roles of X and Y, so IC1X is measured along the vertical
                // edge. Left runs from bottom to top along the left side.
                case TabAlignment.Left:
                    path.AddCurve(new Point[4]{
							    new Point (tabBounds.Right, tabBounds.Bottom),
							    new Point (tabBounds.Right - IC1Y, tabBounds.Bottom - IC2X),
							    new Point (tabBounds.X + IC1Y, tabBounds.Bottom - IC1X + IC2Y),
							    new Point (tabBounds.X, tabBounds.Bottom - IC1X)});
                    path.AddLine(tabBounds.X, tabBounds.Bottom - IC1X, tabBounds.X, tabBounds.Y + IC1X);
                    path.AddCurve(new Point[4] {
							    new Point (tabBounds.X, tabBounds.Y + IC1X),
							    new Point (tabBounds.X + IC1Y, tabBounds.Y + IC1X - IC2Y),
							    new Point (tabBounds.Right - IC1Y, tabBounds.Y + IC2X),
							    new Point (tabBounds.Right, tabBounds.Y)});
                    break;
                // Right runs from top to bottom along the right edge.
                case TabAlignment.Right:
                    path.AddCurve(new Point[4]{
							    new Point (tabBounds.X, tabBounds.Y),
							    new Point (tabBounds.X + IC1Y, tabBounds.Y + IC2X),
							    new Point (tabBounds.Right - IC1Y, tabBounds.Y + IC1X - IC2Y),
							    new Point (tabBounds.Right, tabBounds.Y + IC1X)});
                    path.AddLine(tabBounds.Right, tabBounds.Y + IC1X, tabBounds.Right, tabBounds.Bottom - IC1X);
                    path.AddCurve(new Point[4] {
							    new Point (tabBounds.Right, tabBounds.Bottom - IC1X),
							    new Point (tabBounds.Right - IC1Y, tabBounds.Bottom - IC1X + IC2Y),
							    new Point (tabBounds.X + IC1Y, tabBounds.Bottom - IC2X),
							    new Point (tabBounds.X, tabBounds.Bottom)});
                    break;
            }
        }

        /// <summary>
        /// Does nothing when _ShowTabCloser is false.
        /// </summary>
        protected override void DrawTabCloser(int index, Graphics graphics)
        {
            if (_ShowTabCloser)
            {
                Rectangle rect = _TabControl.GetTabCloserRect(index);

                graphics.SmoothingMode = SmoothingMode.AntiAlias;

                // Control.MousePosition is in screen coordinates, so the closer rectangle is
                // converted with RectangleToScreen before the hover test.
                if (_TabControl.RectangleToScreen(rect).Contains(Control.MousePosition))
                {
                    // On hover the enlarged circle is filled first, and the mark is then drawn on
                    // top in _CloserColorActive so it stays visible against the red.
                    using (GraphicsPath pathCloserButton = GetCloserButtonPath(rect))
                    {
                        using (SolidBrush brush = new SolidBrush(
                            Color.FromArgb(193, 53, 53)
                        ))
                        {
                            graphics.FillPath(brush, pathCloserButton);
                        }
                    }

                    using (GraphicsPath pathCloser = GetCloserPath(rect))
                    {
                        using (Pen pen = new Pen(_CloserColorActive))
                        {
                            graphics.DrawPath(pen, pathCloser);
                        }
                    }
                }
                else
                {
                    // When not hovered, only the mark is drawn, in _CloserColor, with no circle.
                    using (GraphicsPath pathCloser = GetCloserPath(rect))
                    {
                        using (Pen pen = new Pen(_CloserColor))
                        {
                            graphics.DrawPath(pen, pathCloser);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The ellipse is inflated by 2 px on every side of the closer rectangle. For example, a
        /// 10x10 rect at (50,8) gives a 14x14 circle at (48,6). The caller disposes the returned
        /// path.
        /// </summary>
        private static GraphicsPath GetCloserButtonPath(Rectangle closerRect)
        {
            GraphicsPath _Path = new GraphicsPath();
            _Path.AddEllipse(new Rectangle(closerRect.X - 2, closerRect.Y - 2, closerRect.Width + 4, closerRect.Height + 4));
            _Path.CloseFigure();
            return _Path;
        }
    }
}
