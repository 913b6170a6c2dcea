// Stands in for the project's missing taskserver class (the system task frmMain.start_task starts),
// written from its callers: frmMain (Start, Stop, IsCheckPower through start_check, the handler
// taskcheck_ontaskmsgdelegate) and frmsendsmsnew (s_sms_creator on each queued SMSRec).
// It sends the SMS queue: the rows of wg_smshis with sms_status "0" that this workstation created
// (or that carry no creator),
// through the channel set in frmsmscs (sysconfig sms_routeid: 0 the web SMS service through the
// topsms proxy with sms_userid/sms_userpass, 1 the GSM modem on sms_comid with centre
// sms_centerid), and marks each one: "1" sent (with sms_sendtime and route_id), "2" refused.
// Rows stay queued when the channel cannot be reached, for the next check.
using System;
using System.Data;
using System.Data.Odbc;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace BrasaTro
{
    public class taskserver
    {
        public event taskserverMsgDelegate ontaskmsgdelegate;
        /// <summary>Set to have the queue checked now (frmMain.start_check, after messages are queued).</summary>
        public bool IsCheckPower = false;
        /// <summary>This workstation's mark on the SMS it queues; only those are sent from here.</summary>
        public string s_sms_creator = Environment.MachineName;

        private Thread thMain = null;
        private volatile bool isrun = false;
        private SynchronizationContext context = null;

        public void Start()
        {
            // The event is raised on the thread that started the task (the main window's).
            context = SynchronizationContext.Current;
            isrun = true;
            IsCheckPower = true;
            thMain = new Thread(new ThreadStart(TaskProc));
            thMain.IsBackground = true;
            thMain.Start();
        }

        public void Stop()
        {
            isrun = false;
            try
            {
                if (thMain != null) thMain.Join(3000);
            }
            catch
            { }
        }

        private void TaskProc()
        {
            while (isrun)
            {
                if (IsCheckPower)
                {
                    IsCheckPower = false;
                    try
                    {
                        send_queue();
                    }
                    catch (Exception ex)
                    {
                        SendMsg("短信发送错误:" + ex.Message);
                    }
                }
                Thread.Sleep(500);
            }
        }

        private void SendMsg(string smsg)
        {
            taskserverMsgDelegate handler = ontaskmsgdelegate;
            if (handler == null) return;
            taskserverEventArgs e = new taskserverEventArgs(smsg);
            if (context != null) context.Post(delegate { handler(this, e); }, null);
            else handler(this, e);
        }

        private string key(DataSet ds, string key_id)
        {
            DataRow[] dr = ds.Tables[0].Select("key_id='" + key_id + "'");
            return dr.Length > 0 ? dr[0]["key_value"].ToString() : "";
        }

        private void send_queue()
        {
            DataSet queue = new DataSet();
            if (AppStart.DataResp.Readdata("select * from wg_smshis where sms_status='0' order by sms_createtime", ref queue) < 1) return;
            DataSet cfg = new DataSet();
            AppStart.DataResp.Readdata("select key_id, key_value from sysconfig where key_id in('sms_routeid', 'sms_comid', 'sms_centerid', 'sms_userid', 'sms_userpass')", ref cfg);
            string route = cfg.Tables.Count > 0 ? key(cfg, "sms_routeid") : "";
            if (route == "") route = "0";

            int i_true = 0, i_false = 0;
            SerialPort port = null;
            garmevik.topsms smswebsrv = null;
            try
            {
                foreach (DataRow row in queue.Tables[0].Rows)
                {
                    if (!isrun) break;
                    string creator = row["sms_creator"].ToString();
                    if (creator != s_sms_creator && creator != "") continue;
                    string mobile = row["sms_distinctid"].ToString();
                    string content = row["sms_note"].ToString();
                    bool sent;
                    if (route == "1")
                    {
                        if (port == null) port = modem_open(key(cfg, "sms_comid"), key(cfg, "sms_centerid"));
                        sent = modem_send(port, mobile, content);
                    }
                    else
                    {
                        if (smswebsrv == null) smswebsrv = new garmevik.topsms();
                        XMLResp resp = new XMLResp(smswebsrv.sms_add(key(cfg, "sms_userid"), key(cfg, "sms_userpass"), mobile, content));
                        sent = resp.respcode == "1";
                    }
                    if (sent) i_true++; else i_false++;
                    OdbcCommand cmd = new OdbcCommand("update wg_smshis set sms_status=?, sms_sendtime=?, route_id=? where sms_id=?");
                    cmd.Parameters.Add("sms_status", OdbcType.VarChar).Value = sent ? "1" : "2";
                    cmd.Parameters.Add("sms_sendtime", OdbcType.VarChar).Value = sent ? Basicfs.GetTimeString() : "";
                    cmd.Parameters.Add("route_id", OdbcType.VarChar).Value = route;
                    cmd.Parameters.Add("sms_id", OdbcType.VarChar).Value = row["sms_id"].ToString();
                    AppStart.DataResp.Execcommand(cmd);
                }
            }
            catch (Exception ex)
            {
                // The channel could not be reached: what is left stays queued.
                SendMsg(string.Format("短信发送中断:{0} 已发送{1}条", ex.Message, i_true));
                return;
            }
            finally
            {
                if (port != null) try { port.Close(); } catch { }
                if (smswebsrv != null) smswebsrv.Dispose();
            }
            if (i_true + i_false > 0)
                SendMsg(string.Format("短信发送完成:成功{0}条,失败{1}条", i_true, i_false));
        }

        // ---- GSM modem (短信猫): AT commands in text mode with UCS2 text ----
        private static string ucs2(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s) sb.Append(((int)c).ToString("X4"));
            return sb.ToString();
        }

        private static void at(SerialPort port, string cmd, string expect)
        {
            port.Write(cmd);
            StringBuilder sb = new StringBuilder();
            DateTime t0 = DateTime.Now;
            while ((DateTime.Now - t0).TotalSeconds < 20)
            {
                sb.Append(port.ReadExisting());
                string s = sb.ToString();
                if (s.Contains(expect)) return;
                if (s.Contains("ERROR")) throw new Exception("短信猫:" + s.Trim());
                Thread.Sleep(50);
            }
            throw new Exception("短信猫无应答");
        }

        private static SerialPort modem_open(string comid, string centerid)
        {
            SerialPort port = new SerialPort(comid, 9600);
            port.Open();
            at(port, "AT+CMGF=1\r", "OK");
            at(port, "AT+CSCS=\"UCS2\"\r", "OK");
            at(port, "AT+CSMP=17,167,0,8\r", "OK");
            if (centerid != "") at(port, "AT+CSCA=\"" + ucs2(centerid) + "\"\r", "OK");
            return port;
        }

        /// <summary>A text longer than one SMS (70 characters) goes as several.</summary>
        private static bool modem_send(SerialPort port, string mobile, string content)
        {
            for (int i = 0; i < content.Length; i += 70)
            {
                at(port, "AT+CMGS=\"" + ucs2(mobile) + "\"\r", ">");
                at(port, ucs2(content.Substring(i, Math.Min(70, content.Length - i))) + "\x1a", "OK");
            }
            return true;
        }
    }
}
