using System.Xml;
using System.Data;

namespace brasatroup
{
	public class XMLResp
	{
		private XmlDocument xmlDoc = new XmlDocument();
		public DataSet ds = new DataSet();
		public string respcode = "";
		public string errcode = "";
		public string respmsg = "";
		public int datarows = 0;

		public XMLResp(string s_xml)
		{
			// Any failure sets respcode "0" with a message; empty input keeps the defaults.
			try{
				if(s_xml =="" ) return ;
				// External resources named in the document are not fetched while loading.
				xmlDoc.XmlResolver = null;
				xmlDoc.LoadXml(s_xml);
				XmlNamespaceManager xmlnsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
				XmlNode xml_respcode = null;
				xml_respcode = xmlDoc.SelectSingleNode("/root/result/respcode",xmlnsmgr);
				if(xml_respcode!=null)
					respcode = xml_respcode.InnerText;
				xml_respcode = xmlDoc.SelectSingleNode("/root/result/errcode",xmlnsmgr);
				if(xml_respcode!=null)
					errcode = xml_respcode.InnerText;
				xml_respcode = xmlDoc.SelectSingleNode("/root/result/respmsg",xmlnsmgr);
				if(xml_respcode!=null)
					respmsg = xml_respcode.InnerText;
				xml_respcode = xmlDoc.SelectSingleNode("/root/result/datarows",xmlnsmgr);
				if(xml_respcode!=null){
					try{
						datarows = int.Parse(xml_respcode.InnerText);
					}catch{
						datarows = 0;
					}
				}
							

    
				System.IO.StringReader stream =null;
				XmlTextReader reader = null;
				try
				{

					stream= new System.IO.StringReader(s_xml);
					reader = new XmlTextReader(stream);
					reader.XmlResolver = null;
					ds.ReadXml(reader);
				}
				catch
				{
					// A failed table read only empties ds; the header fields above are kept.
					ds.Reset();
				}
				finally
				{
					if(reader!=null)    reader.Close();
				}

			
			}
			catch{
				respcode = "0";
				respmsg = "数据异常";
			}
		}
	}
}
