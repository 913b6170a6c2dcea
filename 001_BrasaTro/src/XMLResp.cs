/*
 * Parses an XML reply string from the server. The constructor reads fixed nodes under /root/result
 * into the public status fields, then loads the whole document a second time into the DataSet ds.
 * Callers read the fields and tables after construction; nothing is parsed later.
 */
using System.Data;
using System.Xml;
using System.IO;

namespace BrasaTro
{
	/// <summary>
	/// 服务端返回的XML应答解析。
	/// </summary>
	public class XMLResp
	{
		//xml文档
		private XmlDocument xmlDoc = new XmlDocument();
		//xml->dataset
		public DataSet ds = new DataSet(); 
		public string respcode = "";
		public string errcode = "";
		public string respmsg = "";
        public string custcxkeys = "";
		//返回数
		public int datarows = 0;

        //产生记录数
		public int killrows = 0;
		public XMLResp(string s_xml)
		{
			// An empty reply returns at once, leaving every string "", both counts 0 and ds
			// without tables.
			if(s_xml=="") return;
			// With no resolver, no external DTD or entity is fetched while loading.
			xmlDoc.XmlResolver = null;
			// Malformed XML throws here, out of the constructor, before any field has been set.
			xmlDoc.LoadXml(s_xml);
			XmlNamespaceManager ns = new XmlNamespaceManager(xmlDoc.NameTable);
			XmlNode node=null;
			node = xmlDoc.SelectSingleNode("/root/result/respcode", ns);
			if(node != null) respcode = node.InnerText;


			node = xmlDoc.SelectSingleNode("/root/result/errcode", ns);
			if(node != null) errcode = node.InnerText;

            node = xmlDoc.SelectSingleNode("/root/result/custcxkey", ns);
            if (node != null) custcxkeys = node.InnerText;

			node = xmlDoc.SelectSingleNode("/root/result/respmsg", ns);
			if(node != null) respmsg = node.InnerText;
			
			node = xmlDoc.SelectSingleNode("/root/result/datarows", ns);
			// A missing node leaves the count at 0, and text that int.Parse rejects also gives 0.
			// For example, "12" gives 12, while "abc" or "" gives 0.
			if(node != null) 
			{
				try
				{
					datarows = int.Parse(node.InnerText);
				}
				catch
				{
					datarows = 0;
				}
			}

			node = xmlDoc.SelectSingleNode("/root/result/killrows", ns);
			if(node != null) 
			{
				try
				{
					killrows = int.Parse(node.InnerText);
				}
				catch
				{
					killrows = 0;
				}
			}
			StringReader xmlreader = null; //xml reader
			XmlTextReader xmltextreader = null;
			try
			{
				xmlreader = new StringReader(s_xml);
				xmltextreader = new XmlTextReader(xmlreader);
				xmltextreader.XmlResolver = null;
				ds.ReadXml(xmltextreader);
			}
			catch
			{
				// If the DataSet load fails, ds is emptied so callers never see partly read
				// tables. The fields already set above keep their values.
				ds.Reset();
			}
			finally
			{
				if (xmltextreader!=null)xmltextreader.Close();
			}
		}
	}
}
