// Stand-in for TOPReport.DaPrintDocument, the report engine the program prints its receipts,
// notices and lists with (it can't be had). A PrintDocument that loads a layout file (setXML),
// takes parameters (SetParameters) and tables (AddData) and prints or previews the pages.
//
// Layout format (a plain XML file of this stand-in's own; all lengths in millimetres):
//
// <daReport title="..." papersize="A4" pagewidth="210" pageheight="297" layout="Portrait|Landscape"
//           printer="" papersource="">
//   <margins left="10" top="10" right="10" bottom="10" />
//   <pageheader height="30"> items </pageheader>   drawn at the top of every page
//   <table name="printTable" rowheight="7" size="9" border="true">   the rows of the DataTable
//     <column field="fee_name" header="收费项目" width="50" align="left|center|right" />
//     <column field="fee_nomx_*" header="" width="20" />  one column per data column with this prefix,
//   </table>                                            headed by the header text and the name's rest
//   <reportfooter height="20"> items </reportfooter>  drawn once, below the last table row
//   <pagefooter height="8"> items </pagefooter>       drawn at the bottom of every page
// </daReport>
//
// Items: <text x="0" y="0" width="100" height="6" size="10" bold="true" align="left|center|right"
//        font="宋体">收款人:{pt_slogin}</text>  and  <line x1="0" y1="0" x2="190" y2="0" />.
// x and y are relative to the section's top left corner, inside the margins. {name} in a text is
// replaced by the parameter of that name (empty when not given), {PageNumber} by the page number.
// A table is picked by its name attribute (the DataTable's TableName), or is the first table added.
// papersize names a paper of the printer; when the printer has none of that name, pagewidth and
// pageheight give the paper. papersize, layout, printer, papersource, title and the margins are
// the attributes the program's page setup (PrintSetupClass) reads and writes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;

namespace TOPReport
{
    public class DaPrintDocument : PrintDocument
    {
        private XmlElement _root;
        private readonly List<DataTable> _tables = new List<DataTable>();
        private Hashtable _params = new Hashtable();
        private float _pageW = 210, _pageH = 297;
        private float _ml = 10, _mt = 10, _mr = 10, _mb = 10;
        // Mono's printer graphics (Unix) place text in points where lines and the preview use
        // hundredths of an inch: there a text's rectangle is given at 72/100 of its place.
        private float _textScale = 1;

        // paging state
        private int _page, _tableIndex, _rowIndex;
        private bool _footerDone;

        public void setXML(string fileName)
        {
            string path = fileName;
            if (!File.Exists(path) && File.Exists(fileName.Replace('\\', '/'))) path = fileName.Replace('\\', '/');
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            using (var fs = File.OpenRead(path)) doc.Load(fs);
            _root = doc.DocumentElement;
            if (_root == null || _root.Name != "daReport") throw new FormatException("not a report layout: " + fileName);

            var m = _root["margins"];
            if (m != null)
            {
                _ml = Num(m, "left", 0); _mt = Num(m, "top", 0); _mr = Num(m, "right", 0); _mb = Num(m, "bottom", 0);
            }
            string printer = _root.GetAttribute("printer");
            if (printer != "")
                foreach (string p in PrinterSettings.InstalledPrinters)
                    if (p == printer) { PrinterSettings.PrinterName = printer; break; }

            _pageW = Num(_root, "pagewidth", 210);
            _pageH = Num(_root, "pageheight", 297);
            string paperName = _root.GetAttribute("papersize");
            PaperSize paper = null;
            try
            {
                foreach (PaperSize ps in PrinterSettings.PaperSizes)
                    if (ps.PaperName == paperName) { paper = ps; break; }
            }
            catch (Exception) { }
            if (paper != null)
            {
                _pageW = paper.Width * 0.254f; _pageH = paper.Height * 0.254f;
            }
            else
            {
                paper = new PaperSize(paperName == "" ? "Custom" : paperName, Hundredths(_pageW), Hundredths(_pageH));
            }
            DefaultPageSettings.PaperSize = paper;
            bool landscape = _root.GetAttribute("layout") == "Landscape";
            DefaultPageSettings.Landscape = landscape;
            if (landscape) { float t = _pageW; _pageW = _pageH; _pageH = t; }
            DefaultPageSettings.Margins = new Margins(Hundredths(_ml), Hundredths(_mr), Hundredths(_mt), Hundredths(_mb));
            string source = _root.GetAttribute("papersource");
            if (source != "")
            {
                try
                {
                    foreach (PaperSource ps in PrinterSettings.PaperSources)
                        if (ps.SourceName == source) { DefaultPageSettings.PaperSource = ps; break; }
                }
                catch (Exception) { }
            }
        }

        public void AddData(DataTable table)
        {
            _tables.Add(table);
        }

        public void SetParameters(Hashtable parameters)
        {
            _params = parameters ?? new Hashtable();
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            if (_root == null) throw new InvalidOperationException("no report layout loaded (setXML)");
            _page = 0; _tableIndex = 0; _rowIndex = 0; _footerDone = false;
            base.OnBeginPrint(e);
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            Graphics g = e.Graphics;
            if (e.PageBounds.Height > 0) _pageH = e.PageBounds.Height * 0.254f;
            _textScale = Type.GetType("Mono.Runtime") != null && Environment.OSVersion.Platform == PlatformID.Unix
                && !PrintController.IsPreview ? 0.72f : 1f;
            _page++;
            XmlElement header = _root["pageheader"], footer = _root["reportfooter"], pageFooter = _root["pagefooter"];
            float left = _ml, y = _mt;
            float bottom = _pageH - _mb - Num(pageFooter, "height", 0);
            if (header != null) { DrawItems(g, header, left, y); y += Num(header, "height", 0); }

            XmlNodeList tables = _root.SelectNodes("table");
            bool more = false;
            while (_tableIndex < tables.Count)
            {
                var t = (XmlElement)tables[_tableIndex];
                DataTable data = FindTable(t.GetAttribute("name"));
                int rows = data == null ? 0 : data.Rows.Count;
                if (_rowIndex < rows)
                {
                    y = DrawTable(g, t, data, left, y, bottom);
                    if (_rowIndex < rows) { more = true; break; }
                }
                _tableIndex++; _rowIndex = 0;
            }
            if (!more && !_footerDone && footer != null)
            {
                float h = Num(footer, "height", 0);
                if (y + h <= bottom + 0.01f || y <= _mt + Num(header, "height", 0) + 0.01f)
                {
                    DrawItems(g, footer, left, y);
                    _footerDone = true;
                }
                else more = true;
            }
            if (pageFooter != null) DrawItems(g, pageFooter, left, bottom);
            e.HasMorePages = more;
        }

        private DataTable FindTable(string name)
        {
            if (name != "")
                foreach (DataTable t in _tables)
                    if (string.Equals(t.TableName, name, StringComparison.OrdinalIgnoreCase)) return t;
            return _tables.Count > 0 ? _tables[0] : null;
        }

        private struct Col { public string Field, Header; public float Width; public StringAlignment Align; }

        private static List<Col> Columns(XmlElement t, DataTable data)
        {
            var cols = new List<Col>();
            foreach (XmlElement c in t.SelectNodes("column"))
            {
                string field = c.GetAttribute("field");
                float w = Num(c, "width", 20);
                StringAlignment a = Align(c.GetAttribute("align"));
                if (field.EndsWith("*"))
                {
                    string prefix = field.TrimEnd('*');
                    foreach (DataColumn dc in data.Columns)
                        if (dc.ColumnName.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                            cols.Add(new Col { Field = dc.ColumnName, Header = c.GetAttribute("header") + dc.ColumnName.Substring(prefix.Length), Width = w, Align = a });
                }
                else cols.Add(new Col { Field = field, Header = c.GetAttribute("header"), Width = w, Align = a });
            }
            return cols;
        }

        /// <summary>Draws the column heads and as many rows as fit above bottom; returns the new y.</summary>
        private float DrawTable(Graphics g, XmlElement t, DataTable data, float left, float y, float bottom)
        {
            List<Col> cols = Columns(t, data);
            float rh = Num(t, "rowheight", 7);
            bool border = t.GetAttribute("border") != "false";
            bool heads = t.GetAttribute("showheader") != "false";
            float size = Num(t, "size", 9);
            string family = t.GetAttribute("font");
            using (Font hf = MakeFont(family, size, true))
            using (Font f = MakeFont(family, size, false))
            using (var pen = new Pen(Color.Black, U(0.2f)))
            {
                if (heads)
                {
                    DrawRow(g, cols, left, y, rh, hf, pen, border, c => c.Header, true);
                    y += rh;
                }
                int drawn = 0;
                while (_rowIndex < data.Rows.Count && (y + rh <= bottom + 0.01f || drawn == 0))
                {
                    DataRow row = data.Rows[_rowIndex];
                    DrawRow(g, cols, left, y, rh, f, pen, border,
                        c => data.Columns.Contains(c.Field) ? Convert.ToString(row[c.Field], CultureInfo.CurrentCulture) : "", false);
                    y += rh; _rowIndex++; drawn++;
                }
            }
            return y;
        }

        private void DrawRow(Graphics g, List<Col> cols, float x, float y, float h, Font f, Pen pen, bool border,
            Func<Col, string> text, bool head)
        {
            foreach (Col c in cols)
            {
                var r = new RectangleF(x, y, c.Width, h);
                if (border) g.DrawRectangle(pen, U(r.X), U(r.Y), U(r.Width), U(r.Height));
                var inner = new RectangleF(r.X + 0.8f, r.Y, r.Width - 1.6f, r.Height);
                using (var sf = Format(head ? StringAlignment.Center : c.Align))
                    g.DrawString(text(c), f, Brushes.Black, T(inner), sf);
                x += c.Width;
            }
        }

        private void DrawItems(Graphics g, XmlElement section, float ox, float oy)
        {
            foreach (XmlNode n in section.ChildNodes)
            {
                var el = n as XmlElement;
                if (el == null) continue;
                if (el.Name == "text")
                {
                    using (Font f = MakeFont(el.GetAttribute("font"), Num(el, "size", 10), el.GetAttribute("bold") == "true"))
                    using (var sf = Format(Align(el.GetAttribute("align"))))
                    {
                        var r = new RectangleF(ox + Num(el, "x", 0), oy + Num(el, "y", 0), Num(el, "width", 100), Num(el, "height", 6));
                        g.DrawString(Fill(el.InnerText), f, Brushes.Black, T(r), sf);
                    }
                }
                else if (el.Name == "line")
                {
                    using (var pen = new Pen(Color.Black, U(Num(el, "width", 0.2f))))
                        g.DrawLine(pen, U(ox + Num(el, "x1", 0)), U(oy + Num(el, "y1", 0)), U(ox + Num(el, "x2", 0)), U(oy + Num(el, "y2", 0)));
                }
            }
        }

        private string Fill(string s)
        {
            return Regex.Replace(s, @"\{(\w+)\}", m =>
            {
                string key = m.Groups[1].Value;
                if (key == "PageNumber") return _page.ToString();
                object v = _params[key];
                return v == null ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
            });
        }

        // Droid Sans Fallback before WenQuanYi: the printer path embeds WenQuanYi's (.ttc) Chinese
        // glyphs as unnamed Type 3 glyphs, so the printed text can't be searched or copied.
        private static readonly string[] CjkFallback = { "SimSun", "Droid Sans Fallback", "WenQuanYi Zen Hei", "Noto Sans CJK SC", "AR PL UMing CN" };

        private static Font MakeFont(string family, float size, bool bold)
        {
            FontStyle style = bold ? FontStyle.Bold : FontStyle.Regular;
            if (string.IsNullOrEmpty(family)) family = "宋体";
            var f = new Font(family, size, style, GraphicsUnit.Point);
            if (string.Equals(f.Name, family, StringComparison.OrdinalIgnoreCase)) return f;
            // The family is not on this machine: take one that has the Chinese characters.
            foreach (string alt in CjkFallback)
            {
                var a = new Font(alt, size, style, GraphicsUnit.Point);
                if (string.Equals(a.Name, alt, StringComparison.OrdinalIgnoreCase)) { f.Dispose(); return a; }
                a.Dispose();
            }
            return f;
        }

        private static StringFormat Format(StringAlignment a)
        {
            // NoClip: Mono's printer graphics have an empty visible clip, so text laid out in a
            // rectangle with clipping comes out on paper as nothing (the preview shows it).
            return new StringFormat(StringFormatFlags.NoClip) { Alignment = a, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.Character };
        }

        private static StringAlignment Align(string a)
        {
            return a == "center" ? StringAlignment.Center : a == "right" ? StringAlignment.Far : StringAlignment.Near;
        }

        private static float Num(XmlElement el, string attr, float def)
        {
            float v;
            if (el == null) return def;
            string s = el.GetAttribute(attr);
            return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : def;
        }

        // The page is drawn in the print graphics' own unit, hundredths of an inch (a page unit of
        // millimetres misplaces text under Mono's System.Drawing).
        private static float U(float mm) { return mm / 0.254f; }
        private RectangleF T(RectangleF r)
        {
            return new RectangleF(U(r.X) * _textScale, U(r.Y) * _textScale, U(r.Width) * _textScale, U(r.Height) * _textScale);
        }

        private static int Hundredths(float mm)
        {
            return (int)Math.Round(mm / 0.254f);
        }
    }
}
