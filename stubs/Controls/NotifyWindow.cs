// Stands in for the NotifyWindow pop-up notice that the project compiled into its own assembly but
// did not ship. Own code written from the project's calls: a small borderless window with a title and
// a text, shown at the bottom right of the screen without taking the focus, that closes by itself
// after a few seconds or when clicked.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BrasaTro
{
    public class NotifyWindow : Form
    {
        private readonly string title;
        private readonly string text;
        private readonly Timer closeTimer = new Timer();

        /// <summary>How long the notice stays, in milliseconds.</summary>
        private const int WaitTime = 5000;

        public NotifyWindow(string title, string text)
        {
            this.title = title;
            this.text = text;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.FromArgb(255, 255, 225);
            Size = new Size(130, 110);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            closeTimer.Tick += delegate { Close(); };
            Click += delegate { Close(); };
        }

        public void SetDimensions(int width, int height)
        {
            Size = new Size(width, height);
        }

        /// <summary>Shows the notice and starts its close timer.</summary>
        public void Notify()
        {
            // Called from a socket thread (ReaderSocket), the notice would belong to a thread with no
            // message loop: its close timer never fires. Show it on the main window's thread.
            Form main = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
            if (main != null && main != this && main.IsHandleCreated && main.InvokeRequired)
            {
                main.BeginInvoke(new MethodInvoker(Notify));
                return;
            }
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 2, area.Bottom - Height - 2);
            closeTimer.Interval = WaitTime;
            closeTimer.Start();
            Show();
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle r = ClientRectangle;
            Rectangle bar = new Rectangle(0, 0, r.Width, 22);
            using (SolidBrush b = new SolidBrush(Color.FromArgb(79, 129, 189))) g.FillRectangle(b, bar);
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(g, title, bold, Rectangle.Inflate(bar, -6, 0), Color.White,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            Rectangle body = new Rectangle(8, bar.Bottom + 6, r.Width - 16, r.Height - bar.Bottom - 12);
            TextRenderer.DrawText(g, text, Font, body, Color.Black,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            using (Pen p = new Pen(Color.FromArgb(79, 129, 189))) g.DrawRectangle(p, 0, 0, r.Width - 1, r.Height - 1);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            closeTimer.Stop();
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) closeTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
