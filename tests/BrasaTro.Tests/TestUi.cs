using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BrasaTro.Tests
{
    /// <summary>Runs a piece of UI work while a timer closes any message box that opens (its text is
    /// recorded), and answers other modal dialogs with the given handler, so no test hangs.</summary>
    public static class TestUi
    {
        public static readonly List<string> Messages = new List<string>();

        /// <summary>Called with each modal form (not a message box) that opens while act runs.</summary>
        public static Action<Form> OnDialog;

        public static void Run(Action act, Action<Form> onDialog = null)
        {
            OnDialog = onDialog;
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !f.Modal || seen.Contains(f)) continue;
                    if (f.GetType().FullName.Contains("MessageBox"))
                    {
                        Messages.Add(MessageText(f));
                        // The default answer: OK for OK/OKCancel boxes (code tests "== OK"), else Yes.
                        var bf = f.GetType().GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic);
                        var bt = bf == null ? MessageBoxButtons.YesNo : (MessageBoxButtons)bf.GetValue(f);
                        f.DialogResult = bt == MessageBoxButtons.OK || bt == MessageBoxButtons.OKCancel ? DialogResult.OK : DialogResult.Yes;
                        f.Close();
                    }
                    else if (OnDialog != null)
                    {
                        // Run after this tick returns, so message boxes the handler opens are closed too.
                        seen.Add(f);
                        Action<Form> handler = OnDialog;
                        f.BeginInvoke(new Action(() => handler(f)));
                    }
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); OnDialog = null; }
        }

        static string MessageText(Form f)
        {
            foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
                if (fi.FieldType == typeof(string) && fi.GetValue(f) is string s && s != f.Text && s.Length > 0)
                    return s;
            return f.Text;
        }

        /// <summary>The last message shown, or "" when none.</summary>
        public static string LastMessage => Messages.Count == 0 ? "" : Messages[Messages.Count - 1];
    }
}
