// Stands in for the smsdk client library's sms_topsms (the vendor SDK for its SMS web service),
// which cannot be had. Own code written from the project's calls (frmsmscs): the account in
// s_user_id/s_user_pass, the balance (get_msmleft_linkws) and the password change (password_xg).
// It posts SOAP 1.1 calls to the local SMS service (stubs/smsservice), whose address is the
// setting "url" in section [topsms] of smsdk.ini beside the program.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Xml;

namespace smsdk
{
    public static class sms_topsms
    {
        public static string s_user_id = "";
        public static string s_user_pass = "";

        /// <summary>Messages left on the account; a negative value on failure, the reason in sErrMsg.</summary>
        public static int get_msmleft_linkws(ref string sErrMsg)
        {
            XmlDocument doc;
            if (!call("get_leftnum", ref sErrMsg, out doc, "loginid", s_user_id, "loginpass", s_user_pass)) return -2;
            if (text(doc, "/root/result/respcode") != "1") { sErrMsg = text(doc, "/root/result/respmsg"); return -1; }
            int n;
            if (!int.TryParse(text(doc, "/root/leftnum/LEFTNUM"), out n)) { sErrMsg = "应答错误"; return -1; }
            return n;
        }

        /// <summary>1 when the service changed the password of s_user_id; 0 when refused, -2 when not reached.</summary>
        public static int password_xg(string oldpass, string newpass)
        {
            string sErrMsg = "";
            XmlDocument doc;
            if (!call("password_xg", ref sErrMsg, out doc, "loginid", s_user_id, "loginpass", oldpass, "newpass", newpass)) return -2;
            return text(doc, "/root/result/respcode") == "1" ? 1 : 0;
        }

        private static string text(XmlDocument doc, string path)
        {
            XmlNode node = doc.SelectSingleNode(path);
            return node == null ? "" : node.InnerText;
        }

        private static string url()
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "smsdk.ini");
            bool insec = false;
            if (File.Exists(file))
            {
                foreach (string raw in File.ReadAllLines(file))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("[")) { insec = line.Equals("[topsms]", StringComparison.OrdinalIgnoreCase); continue; }
                    int eq = line.IndexOf('=');
                    if (insec && eq > 0 && line.Substring(0, eq).Trim().Equals("url", StringComparison.OrdinalIgnoreCase))
                    {
                        string v = line.Substring(eq + 1).Trim();
                        if (v != "") return v;
                    }
                }
            }
            return "http://127.0.0.1:13380/topsms.asmx";
        }

        /// <summary>One SOAP call; the reply string (an XML document of root/result) is loaded into doc.</summary>
        private static bool call(string op, ref string sErrMsg, out XmlDocument doc, params string[] nameValues)
        {
            doc = null;
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>");
            sb.Append("<" + op + " xmlns=\"http://tempuri.org/\">");
            for (int i = 0; i + 1 < nameValues.Length; i += 2)
                sb.Append("<" + nameValues[i] + ">" + SecurityElement.Escape(nameValues[i + 1] ?? "") + "</" + nameValues[i] + ">");
            sb.Append("</" + op + "></soap:Body></soap:Envelope>");
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url());
                req.Method = "POST";
                req.ContentType = "text/xml; charset=utf-8";
                req.Headers.Add("SOAPAction", "\"http://tempuri.org/" + op + "\"");
                req.Timeout = 15000;
                byte[] body = Encoding.UTF8.GetBytes(sb.ToString());
                using (Stream s = req.GetRequestStream()) s.Write(body, 0, body.Length);
                XmlDocument env = new XmlDocument();
                env.XmlResolver = null;
                using (WebResponse resp = req.GetResponse())
                using (Stream rs = resp.GetResponseStream()) env.Load(rs);
                XmlNamespaceManager ns = new XmlNamespaceManager(env.NameTable);
                ns.AddNamespace("t", "http://tempuri.org/");
                XmlNode result = env.SelectSingleNode("//t:" + op + "Result", ns);
                doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(result == null ? "<root/>" : result.InnerText);
                return true;
            }
            catch (WebException ex)
            {
                sErrMsg = ex.Message;
                return false;
            }
            catch (XmlException ex)
            {
                sErrMsg = ex.Message;
                return false;
            }
        }
    }
}
