/*
 * Holds print settings in public fields and copies them to and from the XML file named by xmlFile.
 * loadcfg reads the margins from the margins element and the paper size, layout, title, printer
 * and paper source from the daReport element. If the saved printer is not installed, it falls back
 * to the default printer. savecfg writes the same attributes back. xmlFile must be set first, and
 * the file must already hold both elements, because neither method creates them.
 */
using System;
using System.Xml;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 打印参数设置管理类
    /// </summary>
    public class PrintSetupClass
    {
        /// <summary>
        /// 定义印单据头表名
        /// </summary>
        public string Title = "";
        /// <summary>
        /// 打印机名
        /// </summary>
        public string Printer = "";
        /// <summary>
        /// 打印机纸张名
        /// </summary>
        public string PaperName = "A4";
        /// <summary>
        /// 打印机纸源
        /// </summary>
        public string Paper_Sources = "";
        /// <summary>
        /// 上边距
        /// </summary>
        public int Margin_Top = 0;
        /// <summary>
        /// 下边距
        /// </summary>
        public int Margin_Bottom = 0;
        /// <summary>
        /// 左边距
        /// </summary>
        public int Margin_Left = 0;
        /// <summary>
        /// 右边距
        /// </summary>
        public int Margin_Right = 0;
        /// <summary>
        /// 打印方向 0 纵向  1 横向
        /// </summary>
        public int PaperOrientation = 0;
        /// <summary>
        /// 是否按页规定大小打印
        /// </summary>
        public Boolean IsPageSize = true;
        /// <summary>
        /// 打印方向
        /// </summary>
        public Boolean IsPaperOrientation = false;
        
        /// <summary>
        /// 打印参数文件
        /// </summary>
        public string xmlFile="";

        /// <summary>
        /// 构造函数
        /// </summary>
        public PrintSetupClass()
        {
            

        }
        /// <summary>
        /// Loads the existing file, overwrites the attributes and saves the file in place, so any
        /// other content in it is kept.
        /// </summary>
        public void savecfg()
        {
            XmlDocument doc=new XmlDocument();
            // With XmlResolver cleared, Load does not fetch external DTDs or entities that the
            // file references.
            doc.XmlResolver = null;
            doc.Load(xmlFile);
            XmlNode node=doc.SelectSingleNode("//margins");
            // If the file has no margins element, node is null and the SetAttribute call below
            // throws NullReferenceException.
            XmlElement node_ele = (XmlElement)node;
            node_ele.SetAttribute("left", Margin_Left.ToString());
            node_ele.SetAttribute("top", Margin_Top.ToString());
            node_ele.SetAttribute("right", Margin_Right.ToString());
            node_ele.SetAttribute("bottom", Margin_Bottom.ToString());

            
            XmlNode node1 = doc.SelectSingleNode("//daReport");
            XmlElement node1_ele=(XmlElement)node1;
            node1_ele.SetAttribute("papersize",PaperName);
            // Any value other than 0 is saved as Landscape, e.g. 2 is written as Landscape and
            // loadcfg reads it back as 1.
            if (PaperOrientation == 0)//纵向
            {
                node1_ele.SetAttribute("layout", "Portrait");
            }
            else
            {
                node1_ele.SetAttribute("layout", "Landscape");
            }
            node1_ele.SetAttribute("title", Title);
            node1_ele.SetAttribute("printer", Printer);
            node1_ele.SetAttribute("papersource", Paper_Sources);
            doc.Save(xmlFile);

        }
        /// <summary>
        /// 打印配置载入
        /// </summary>
        public void loadcfg()
        {
            XmlDocument doc=new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(xmlFile);
            XmlNode node = doc.SelectSingleNode("//margins");
            XmlElement node_ele = (XmlElement)node;
            // GetAttribute returns an empty string for a missing attribute, so int.Parse then
            // throws FormatException and loading stops partway, with the earlier fields already
            // changed.
            Margin_Top = int.Parse(node_ele.GetAttribute("top"));
            Margin_Bottom = int.Parse(node_ele.GetAttribute("bottom"));
            Margin_Left = int.Parse(node_ele.GetAttribute("left"));
            Margin_Right = int.Parse(node_ele.GetAttribute("right"));

            XmlNode node1 = doc.SelectSingleNode("//daReport");
            XmlElement node1_ele=(XmlElement)node1;
            PaperName = node1_ele.GetAttribute("papersize");
            // A missing or unrecognized layout value falls back to 0, which means portrait.
            if ( node1_ele.GetAttribute("layout")=="Portrait")//纵向
            {
                PaperOrientation = 0;
            } else if(node1_ele.GetAttribute("layout")=="Landscape"){
                PaperOrientation = 1;
            }else{
                PaperOrientation = 0;
            }

                Title = node1_ele.GetAttribute("title");
                Printer = node1_ele.GetAttribute("printer");
                Paper_Sources = node1_ele.GetAttribute("papersource");
                PrintDocument printerd = new PrintDocument();
                Boolean fd = false;
                // The saved name must equal an installed printer name exactly, including case.
                foreach (String prin in PrinterSettings.InstalledPrinters)
                {

                    if (prin == Printer) { fd = true; break; }
                }
                // When the printer is not found, the printer name and paper source are both taken
                // from a new PrintDocument, which uses the system default printer, so a paper
                // source saved for another printer is dropped.
                if (fd == false)
                {
                    Printer = printerd.PrinterSettings.PrinterName;
                    Paper_Sources = printerd.DefaultPageSettings.PaperSource.SourceName;

                }
        }  
    } 
}
