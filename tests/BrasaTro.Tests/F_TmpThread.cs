using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrasaTro;
using Xunit;
using Xunit.Abstractions;
namespace BrasaTro.Tests
{
    public class F_TmpThread
    {
        readonly ITestOutputHelper o; public F_TmpThread(ITestOutputHelper o) { this.o = o; }
        [Fact]
        public void FromThread()
        {
            if (AppStart.DataResp == null) AppStart.DataResp = new DataOdbc("BrasaTro", "brasatro", Encryptclass.Encrypt("brasatro"));
            AppStart.sysIsFirstRun = false; AppStart.sLoginId = "admin"; AppStart.sRoleId = "01"; AppStart.IsPassChecked = true;
            if (AppStart.fsApp == null) AppStart.fsApp = new frmMain();
            var m = AppStart.fsApp; m.Show(); m.ListPower("admin");
            m.GetType().GetMethod("BN_City_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(m, new object[] { null, EventArgs.Empty });
            o.WriteLine("before: " + string.Join(",", m.MdiChildren.Select(c => c.Name)));
            string err = "";
            var t = new Thread(() =>
            {
                try { m.tcplong_close("服务器连接中断"); o.WriteLine("close done"); } catch (Exception ex) { err += "close: " + ex + "\n"; }
                try { m.setRegInfo("授权单位:x"); o.WriteLine("setreg done"); } catch (Exception ex) { err += "setreg: " + ex + "\n"; }
                try { m.tcplong_connect("加密狗插入!", true); o.WriteLine("connect done"); } catch (Exception ex) { err += "connect: " + ex + "\n"; }
            });
            t.IsBackground = true;
            t.Start();
            var end = DateTime.Now.AddSeconds(20);
            while (t.IsAlive && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(20); }
            for (int i = 0; i < 400; i++) { Application.DoEvents(); Thread.Sleep(20); }
            o.WriteLine("alive=" + t.IsAlive + " err=" + err);
            o.WriteLine("after: " + string.Join(",", m.MdiChildren.Select(c => c.Name)) + " reg=" + m.GetType().GetField("Lab_sysRegInfo", BindingFlags.Instance|BindingFlags.NonPublic).GetValue(m).GetType().GetProperty("Text").GetValue(m.GetType().GetField("Lab_sysRegInfo", BindingFlags.Instance|BindingFlags.NonPublic).GetValue(m)));
            o.WriteLine("building enabled=" + m.GetType().GetField("BN_Building", BindingFlags.Instance|BindingFlags.NonPublic).GetValue(m).GetType().GetProperty("Enabled").GetValue(m.GetType().GetField("BN_Building", BindingFlags.Instance|BindingFlags.NonPublic).GetValue(m)));
            o.WriteLine("openforms=" + string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + (f.Visible ? "+" : "-"))));
        }
    }
}
