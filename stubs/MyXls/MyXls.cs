// Stand-in for the org.in2bits.MyXls library (BIFF8 .xls reading and writing), which can't be had.
// Only the types and members the project calls are here; the file itself is read and written by NPOI.
// Cells and rows are 1-based, as the callers use them. Types the project never spells by name are
// named so that they don't clash with XPTable.Models (Row) or System.Drawing (Color).
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using org.in2bits.MyOle2.Metadata;

namespace org.in2bits.MyXls
{
    public enum FontWeight { Normal, Bold }
    public enum HorizontalAlignments { Default, Left, Centered, Right }
    public enum VerticalAlignments { Default, Top, Centered, Bottom }

    /// <summary>A colour of the workbook palette.</summary>
    public sealed class XlsColor
    {
        internal readonly short Index;
        internal XlsColor(short index) { Index = index; }
    }

    public static class Colors
    {
        public static readonly XlsColor Silver = new XlsColor(HSSFColor.Grey25Percent.Index);
    }

    public class Font
    {
        public string FontName = "Arial";
        /// <summary>In twentieths of a point.</summary>
        public int Height = 200;
        public FontWeight Weight = FontWeight.Normal;
        public bool Bold
        {
            get { return Weight == FontWeight.Bold; }
            set { Weight = value ? FontWeight.Bold : FontWeight.Normal; }
        }
        internal string Key { get { return FontName + "|" + Height + "|" + Weight; } }
    }

    public class Cell
    {
        internal Cell(int row, int column, object value) { Row = row; Column = column; Value = value; }
        internal readonly int Row, Column;
        public object Value { get; internal set; }
        public Font Font { get; } = new Font();
        public HorizontalAlignments HorizontalAlignment { get; set; }
        public VerticalAlignments VerticalAlignment { get; set; }
        public bool UseBorder { get; set; }
        public int TopLineStyle { get; set; }
        public int BottomLineStyle { get; set; }
        public int LeftLineStyle { get; set; }
        public int RightLineStyle { get; set; }
        /// <summary>0 no fill, 1 solid fill in PatternColor.</summary>
        public int Pattern { get; set; }
        public XlsColor PatternColor { get; set; }

        internal string StyleKey
        {
            get
            {
                return string.Join("|", Font.Key, HorizontalAlignment, VerticalAlignment, UseBorder, TopLineStyle,
                    BottomLineStyle, LeftLineStyle, RightLineStyle, Pattern, PatternColor == null ? -1 : PatternColor.Index);
            }
        }
    }

    /// <summary>The cells of a worksheet, keyed by 1-based row and column.</summary>
    public class Cells
    {
        internal readonly SortedDictionary<int, SortedDictionary<int, Cell>> ByRow = new SortedDictionary<int, SortedDictionary<int, Cell>>();

        public int Count
        {
            get { int n = 0; foreach (var r in ByRow.Values) n += r.Count; return n; }
        }

        public Cell Add(int row, int column, object value)
        {
            if (row < 1 || row > 65536) throw new ArgumentOutOfRangeException("row", "row must be 1..65536");
            if (column < 1 || column > 256) throw new ArgumentOutOfRangeException("column", "column must be 1..256");
            SortedDictionary<int, Cell> cells;
            if (!ByRow.TryGetValue(row, out cells)) ByRow[row] = cells = new SortedDictionary<int, Cell>();
            var cell = new Cell(row, column, value);
            cells[column] = cell;
            return cell;
        }
    }

    /// <summary>One row of a worksheet (what Rows[index] gives).</summary>
    public class SheetRow
    {
        private readonly SortedDictionary<int, Cell> _cells;
        internal SheetRow(SortedDictionary<int, Cell> cells) { _cells = cells; }
        /// <summary>The cell at a 1-based column, or null when the row has none there.</summary>
        public Cell GetCell(ushort column)
        {
            Cell c;
            return _cells != null && _cells.TryGetValue(column, out c) ? c : null;
        }
    }

    public class Rows
    {
        private readonly Cells _cells;
        internal Rows(Cells cells) { _cells = cells; }
        /// <summary>One more than the last row's 1-based index (0 for an empty sheet): the callers read
        /// their data rows with <c>for (i = 2; i &lt; Rows.Count; i++)</c>, so that reaches the last row.</summary>
        public int Count { get { return _cells.ByRow.Count == 0 ? 0 : _cells.ByRow.Keys.Last() + 1; } }
        /// <summary>The row with the given 1-based index (empty when the sheet has none there).</summary>
        public SheetRow this[ushort index]
        {
            get { SortedDictionary<int, Cell> r; _cells.ByRow.TryGetValue(index, out r); return new SheetRow(r); }
        }
    }

    public class ColumnInfo
    {
        public ColumnInfo(XlsDocument doc, Worksheet sheet) { }
        /// <summary>0-based first and last column.</summary>
        public ushort ColumnIndexStart { get; set; }
        public ushort ColumnIndexEnd { get; set; }
        /// <summary>In 1/256 of a character.</summary>
        public ushort Width { get; set; }
    }

    public class MergeArea
    {
        internal readonly int RowMin, RowMax, ColMin, ColMax;
        /// <summary>1-based, inclusive bounds.</summary>
        public MergeArea(int rowMin, int rowMax, int colMin, int colMax)
        {
            if (rowMin < 1 || colMin < 1 || rowMax < rowMin || colMax < colMin)
                throw new ArgumentException("invalid merge area");
            RowMin = rowMin; RowMax = rowMax; ColMin = colMin; ColMax = colMax;
        }
    }

    public class Worksheet
    {
        internal Worksheet(string name) { Name = name; Cells = new Cells(); Rows = new Rows(Cells); }
        public string Name { get; private set; }
        public Cells Cells { get; private set; }
        public Rows Rows { get; private set; }
        internal readonly List<ColumnInfo> ColumnInfos = new List<ColumnInfo>();
        internal readonly List<MergeArea> MergeAreas = new List<MergeArea>();
        public void AddColumnInfo(ColumnInfo info) { ColumnInfos.Add(info); }
        public void AddMergeArea(MergeArea area) { MergeAreas.Add(area); }
    }

    public class Worksheets
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();

        public Worksheet Add(string name)
        {
            if (this.Find(name) != null) throw new ArgumentException("a worksheet named '" + name + "' already exists");
            var ws = new Worksheet(name);
            List.Add(ws);
            return ws;
        }

        public Worksheet this[string name]
        {
            get
            {
                var ws = Find(name);
                if (ws == null) throw new KeyNotFoundException("worksheet '" + name + "' not found");
                return ws;
            }
        }

        private Worksheet Find(string name)
        {
            foreach (var ws in List)
                if (string.Equals(ws.Name, name, StringComparison.OrdinalIgnoreCase)) return ws;
            return null;
        }
    }

    public class Workbook
    {
        public Worksheets Worksheets { get; } = new Worksheets();
    }

    public class XlsDocument
    {
        public XlsDocument() { }

        /// <summary>Reads an existing .xls file.</summary>
        public XlsDocument(string fileName)
        {
            FileName = fileName;
            IWorkbook wb;
            using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                wb = new HSSFWorkbook(fs);
            for (int s = 0; s < wb.NumberOfSheets; s++)
            {
                ISheet sheet = wb.GetSheetAt(s);
                Worksheet ws = Workbook.Worksheets.Add(sheet.SheetName);
                for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null) continue;
                    foreach (ICell c in row.Cells)
                        ws.Cells.Add(c.RowIndex + 1, c.ColumnIndex + 1, ReadValue(c, c.CellType));
                }
            }
        }

        public string FileName { get; set; }
        public Workbook Workbook { get; } = new Workbook();
        public SummaryInformationSection SummaryInformation { get; } = new SummaryInformationSection();
        public DocumentSummaryInformationSection DocumentSummaryInformation { get; } = new DocumentSummaryInformationSection();

        private static object ReadValue(ICell c, CellType type)
        {
            switch (type)
            {
                case CellType.String: return c.StringCellValue;
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(c)) return c.DateCellValue;
                    return c.NumericCellValue;
                case CellType.Boolean: return c.BooleanCellValue;
                case CellType.Formula: return ReadValue(c, c.CachedFormulaResultType);
                default: return "";
            }
        }

        /// <summary>
        /// Writes the document. path is the folder to put FileName in, or the whole file path.
        /// With overwrite false an existing file is an error.
        /// </summary>
        public void Save(string path, bool overwrite)
        {
            string target = Directory.Exists(path) ? Path.Combine(path, Path.GetFileName(FileName ?? "")) : path;
            if (string.IsNullOrEmpty(Path.GetFileName(target))) throw new ArgumentException("no file name to save to");
            if (Workbook.Worksheets.List.Count == 0) throw new InvalidOperationException("the document has no worksheet");
            var wb = new HSSFWorkbook();
            wb.CreateInformationProperties();
            wb.SummaryInformation.Author = SummaryInformation.Author;
            wb.SummaryInformation.Subject = SummaryInformation.Subject;
            wb.SummaryInformation.Comments = SummaryInformation.Comments;
            wb.SummaryInformation.Title = SummaryInformation.Title;
            wb.DocumentSummaryInformation.Company = DocumentSummaryInformation.Company;
            var styles = new Dictionary<string, ICellStyle>();
            var fonts = new Dictionary<string, IFont>();
            foreach (Worksheet ws in Workbook.Worksheets.List)
            {
                ISheet sheet = wb.CreateSheet(ws.Name);
                foreach (var rowCells in ws.Cells.ByRow)
                {
                    IRow row = sheet.CreateRow(rowCells.Key - 1);
                    foreach (Cell c in rowCells.Value.Values)
                    {
                        ICell cell = row.CreateCell(c.Column - 1);
                        WriteValue(cell, c.Value);
                        cell.CellStyle = GetStyle(wb, c, styles, fonts);
                    }
                }
                foreach (ColumnInfo ci in ws.ColumnInfos)
                    for (int col = ci.ColumnIndexStart; col <= ci.ColumnIndexEnd; col++)
                        sheet.SetColumnWidth(col, ci.Width);
                foreach (MergeArea m in ws.MergeAreas)
                    if (m.RowMax > m.RowMin || m.ColMax > m.ColMin)
                        sheet.AddMergedRegion(new CellRangeAddress(m.RowMin - 1, m.RowMax - 1, m.ColMin - 1, m.ColMax - 1));
            }
            using (var fs = new FileStream(target, overwrite ? FileMode.Create : FileMode.CreateNew, FileAccess.Write))
                wb.Write(fs);
        }

        private static void WriteValue(ICell cell, object v)
        {
            if (v == null || v is DBNull) cell.SetCellValue("");
            else if (v is string) cell.SetCellValue((string)v);
            else if (v is bool) cell.SetCellValue((bool)v);
            else if (v is DateTime) cell.SetCellValue(((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss"));
            else if (v is IConvertible && !(v is char)) cell.SetCellValue(Convert.ToDouble(v));
            else cell.SetCellValue(v.ToString());
        }

        private static BorderStyle Border(bool use, int style)
        {
            if (!use || style <= 0) return BorderStyle.None;
            switch (style)
            {
                case 2: return BorderStyle.Medium;
                case 3: return BorderStyle.Dashed;
                case 4: return BorderStyle.Dotted;
                case 5: return BorderStyle.Thick;
                case 6: return BorderStyle.Double;
                default: return BorderStyle.Thin;
            }
        }

        private static ICellStyle GetStyle(HSSFWorkbook wb, Cell c, Dictionary<string, ICellStyle> styles, Dictionary<string, IFont> fonts)
        {
            ICellStyle st;
            if (styles.TryGetValue(c.StyleKey, out st)) return st;
            IFont font;
            if (!fonts.TryGetValue(c.Font.Key, out font))
            {
                font = wb.CreateFont();
                font.FontName = c.Font.FontName;
                font.FontHeight = c.Font.Height;
                font.IsBold = c.Font.Weight == FontWeight.Bold;
                fonts[c.Font.Key] = font;
            }
            st = wb.CreateCellStyle();
            st.SetFont(font);
            switch (c.HorizontalAlignment)
            {
                case HorizontalAlignments.Left: st.Alignment = HorizontalAlignment.Left; break;
                case HorizontalAlignments.Centered: st.Alignment = HorizontalAlignment.Center; break;
                case HorizontalAlignments.Right: st.Alignment = HorizontalAlignment.Right; break;
            }
            switch (c.VerticalAlignment)
            {
                case VerticalAlignments.Top: st.VerticalAlignment = VerticalAlignment.Top; break;
                case VerticalAlignments.Centered: st.VerticalAlignment = VerticalAlignment.Center; break;
                case VerticalAlignments.Bottom: st.VerticalAlignment = VerticalAlignment.Bottom; break;
            }
            st.BorderTop = Border(c.UseBorder, c.TopLineStyle);
            st.BorderBottom = Border(c.UseBorder, c.BottomLineStyle);
            st.BorderLeft = Border(c.UseBorder, c.LeftLineStyle);
            st.BorderRight = Border(c.UseBorder, c.RightLineStyle);
            if (c.Pattern > 0 && c.PatternColor != null)
            {
                st.FillPattern = FillPattern.SolidForeground;
                st.FillForegroundColor = c.PatternColor.Index;
            }
            styles[c.StyleKey] = st;
            return st;
        }
    }
}

namespace org.in2bits.MyOle2.Metadata
{
    public class SummaryInformationSection
    {
        public string Author { get; set; }
        public string Subject { get; set; }
        public string Comments { get; set; }
        public string Title { get; set; }
    }

    public class DocumentSummaryInformationSection
    {
        public string Company { get; set; }
    }
}
