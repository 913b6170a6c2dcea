using System;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 启动画面: 启动时显示, 登录窗口出现时关闭
    /// </summary>
    public static class Splasher
    {
        private static Form fsplash = null;

        public static void Show(Type splashType)
        {
            // Only one splash at a time; Show while one is open does nothing.
            if (fsplash != null) return;
            fsplash = (Form)Activator.CreateInstance(splashType);
            fsplash.Show();
            fsplash.Refresh();
        }

        public static void Close()
        {
            Form f = fsplash;
            // Cleared before closing so a later Show can open a new one. From another thread, the
            // close is posted to the splash's own thread.
            fsplash = null;
            if (f == null || f.IsDisposed) return;
            if (f.InvokeRequired)
                f.BeginInvoke(new MethodInvoker(f.Close));
            else
                f.Close();
        }
    }
}
