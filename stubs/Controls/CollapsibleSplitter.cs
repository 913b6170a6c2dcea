// Stands in for the CollapsibleSplitter control that the project compiled into its own assembly but
// did not ship (its SplitterState and VisualStyles enums remain in the project's DelegatesAndEnums.cs).
// Own code written from the project's calls: a Splitter with a grip button in its middle that hides
// ControlToHide and shows it again.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BrasaTro
{
    public class CollapsibleSplitter : Splitter
    {
        private const int GripLength = 80;
        private Control controlToHide;
        private SplitterState currentState = SplitterState.Expanded;
        private VisualStyles visualStyle = VisualStyles.Mozilla;
        private Border3DStyle borderStyle3D = Border3DStyle.Flat;
        private bool hot;
        private int fullSize;
        private int parentFormWidth;
        private readonly Timer animationTimer = new Timer();

        public CollapsibleSplitter()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            AnimationDelay = 20;
            AnimationStep = 20;
            animationTimer.Tick += new EventHandler(animationTimer_Tick);
        }

        [DefaultValue(null)]
        public Control ControlToHide
        {
            get { return controlToHide; }
            set { controlToHide = value; }
        }

        [DefaultValue(typeof(VisualStyles), "Mozilla")]
        public VisualStyles VisualStyle
        {
            get { return visualStyle; }
            set { visualStyle = value; Invalidate(); }
        }

        [DefaultValue(typeof(Border3DStyle), "Flat")]
        public Border3DStyle BorderStyle3D
        {
            get { return borderStyle3D; }
            set { borderStyle3D = value; Invalidate(); }
        }

        /// <summary>Milliseconds between animation steps.</summary>
        public int AnimationDelay { get; set; }

        /// <summary>Pixels the hidden control grows or shrinks per animation step.</summary>
        public int AnimationStep { get; set; }

        public bool UseAnimations { get; set; }

        /// <summary>The parent form grows by the control's size when it is shown again, and shrinks when hidden.</summary>
        public bool ExpandParentForm { get; set; }

        [Browsable(false)]
        public bool IsCollapsed
        {
            get { return controlToHide != null && !controlToHide.Visible; }
        }

        [Browsable(false)]
        public SplitterState SplitterState
        {
            get { return currentState; }
        }

        private bool Vertical
        {
            get { return Dock == DockStyle.Left || Dock == DockStyle.Right || Dock == DockStyle.None; }
        }

        private Rectangle GripRect
        {
            get
            {
                if (Vertical)
                    return new Rectangle(0, Math.Max(0, (Height - GripLength) / 2), Width, Math.Min(GripLength, Height));
                return new Rectangle(Math.Max(0, (Width - GripLength) / 2), 0, Math.Min(GripLength, Width), Height);
            }
        }

        /// <summary>Hides ControlToHide when it shows, shows it when hidden.</summary>
        public void ToggleState()
        {
            if (controlToHide == null || animationTimer.Enabled) return;
            Form form = FindForm();
            if (controlToHide.Visible)
            {
                fullSize = Vertical ? controlToHide.Width : controlToHide.Height;
                if (form != null) parentFormWidth = form.Width;
                if (UseAnimations && AnimationStep > 0)
                {
                    currentState = SplitterState.Collapsing;
                    StartAnimation();
                }
                else
                {
                    controlToHide.Visible = false;
                    currentState = SplitterState.Collapsed;
                    if (ExpandParentForm && form != null && Vertical) form.Width -= fullSize;
                }
            }
            else
            {
                if (ExpandParentForm && form != null && Vertical) form.Width += fullSize;
                if (UseAnimations && AnimationStep > 0 && fullSize > 0)
                {
                    SetSize(0);
                    controlToHide.Visible = true;
                    currentState = SplitterState.Expanding;
                    StartAnimation();
                }
                else
                {
                    controlToHide.Visible = true;
                    currentState = SplitterState.Expanded;
                }
            }
            Invalidate();
        }

        private void StartAnimation()
        {
            animationTimer.Interval = Math.Max(1, AnimationDelay);
            animationTimer.Start();
        }

        private void SetSize(int size)
        {
            if (Vertical) controlToHide.Width = size; else controlToHide.Height = size;
        }

        private void animationTimer_Tick(object sender, EventArgs e)
        {
            int size = Vertical ? controlToHide.Width : controlToHide.Height;
            if (currentState == SplitterState.Collapsing)
            {
                size -= AnimationStep;
                if (size <= 0)
                {
                    animationTimer.Stop();
                    controlToHide.Visible = false;
                    SetSize(fullSize);
                    currentState = SplitterState.Collapsed;
                    Form form = FindForm();
                    if (ExpandParentForm && form != null && Vertical) form.Width = parentFormWidth - fullSize;
                }
                else SetSize(size);
            }
            else
            {
                size += AnimationStep;
                if (size >= fullSize)
                {
                    animationTimer.Stop();
                    SetSize(fullSize);
                    currentState = SplitterState.Expanded;
                }
                else SetSize(size);
            }
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The grip toggles; elsewhere the splitter drags as usual, while the control shows.
            if (controlToHide != null && GripRect.Contains(e.Location)) return;
            if (!IsCollapsed) base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (controlToHide != null && GripRect.Contains(e.Location) && e.Button == MouseButtons.Left)
            {
                ToggleState();
                return;
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool over = controlToHide != null && GripRect.Contains(e.Location);
            if (over != hot) { hot = over; Invalidate(); }
            Cursor = over || IsCollapsed ? Cursors.Hand : (Vertical ? Cursors.VSplit : Cursors.HSplit);
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hot = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            Rectangle r = ClientRectangle;
            if (r.Width <= 0 || r.Height <= 0) return;
            ControlPaint.DrawBorder3D(g, r, borderStyle3D);
            if (controlToHide == null) return;

            Rectangle grip = GripRect;
            using (SolidBrush b = new SolidBrush(hot ? ControlPaint.Light(SystemColors.Highlight, 1.2f) : ControlPaint.Light(BackColor)))
                g.FillRectangle(b, grip);
            if (visualStyle != VisualStyles.Mozilla || hot)
                ControlPaint.DrawBorder3D(g, grip, visualStyle == VisualStyles.Win9x ? Border3DStyle.Raised : Border3DStyle.Etched);

            // Arrows at both ends point the way the control will move; between them the grip marks.
            bool toward = !IsCollapsed;
            DrawArrow(g, grip, true, toward);
            DrawArrow(g, grip, false, toward);
            DrawGripMarks(g, grip);
        }

        private void DrawArrow(Graphics g, Rectangle grip, bool atStart, bool collapseWay)
        {
            // Which way the hidden control lies: before (left/top) or after (right/bottom).
            bool before = Dock == DockStyle.Left || Dock == DockStyle.Top || Dock == DockStyle.None;
            bool pointBack = collapseWay == before;
            Point[] p;
            if (Vertical)
            {
                int cx = grip.X + grip.Width / 2;
                int cy = atStart ? grip.Y + 5 : grip.Bottom - 6;
                p = pointBack
                    ? new Point[] { new Point(cx + 2, cy - 3), new Point(cx + 2, cy + 3), new Point(cx - 1, cy) }
                    : new Point[] { new Point(cx - 1, cy - 3), new Point(cx - 1, cy + 3), new Point(cx + 2, cy) };
            }
            else
            {
                int cy = grip.Y + grip.Height / 2;
                int cx = atStart ? grip.X + 5 : grip.Right - 6;
                p = pointBack
                    ? new Point[] { new Point(cx - 3, cy + 2), new Point(cx + 3, cy + 2), new Point(cx, cy - 1) }
                    : new Point[] { new Point(cx - 3, cy - 1), new Point(cx + 3, cy - 1), new Point(cx, cy + 2) };
            }
            g.FillPolygon(SystemBrushes.ControlDarkDark, p);
        }

        private void DrawGripMarks(Graphics g, Rectangle grip)
        {
            int from = (Vertical ? grip.Y : grip.X) + 12;
            int to = (Vertical ? grip.Bottom : grip.Right) - 12;
            int mid = Vertical ? grip.X + grip.Width / 2 : grip.Y + grip.Height / 2;
            for (int i = from; i < to; i += 3)
            {
                switch (visualStyle)
                {
                    case VisualStyles.Lines:
                        if (Vertical) g.DrawLine(SystemPens.ControlDark, mid - 1, i, mid + 1, i);
                        else g.DrawLine(SystemPens.ControlDark, i, mid - 1, i, mid + 1);
                        break;
                    case VisualStyles.DoubleDots:
                        if (Vertical)
                        {
                            g.FillRectangle(SystemBrushes.ControlDark, mid - 2, i, 1, 1);
                            g.FillRectangle(SystemBrushes.ControlDark, mid + 1, i + 1, 1, 1);
                        }
                        else
                        {
                            g.FillRectangle(SystemBrushes.ControlDark, i, mid - 2, 1, 1);
                            g.FillRectangle(SystemBrushes.ControlDark, i + 1, mid + 1, 1, 1);
                        }
                        break;
                    default:
                        if (Vertical) g.FillRectangle(SystemBrushes.ControlDark, mid, i, 1, 1);
                        else g.FillRectangle(SystemBrushes.ControlDark, i, mid, 1, 1);
                        break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) animationTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
