/*
 * Writes DataTable or DataSet contents to an .xls workbook through the MyXls library, returning
 * true on success and false otherwise. Each overload first declines to touch an existing file
 * unless overwrite is set. It then builds an XlsDocument in memory, adds a worksheet, and writes a
 * header row of column names followed by one sheet row per data row. Finally it saves into the
 * folder of the given path under that path's file name. Two overloads take an ExeclColumn array
 * that supplies header text, width and alignment per column, and one of them adds a merged title
 * row above the headers. Any exception while building or saving is caught and reported only as
 * false.
 */
namespace BrasaTro
{
    using org.in2bits.MyXls;
    using System;
    using System.Data;
    using System.IO;

    public class DataToXSL
    {
        /// <summary>
        /// Shortcut that always allows overwriting, so an existing file at path is replaced.
        /// </summary>
        public static bool CreateXLS(DataTable table, string path)
        {
            return CreateXLS(table, path, true);
        }

        /// <summary>
        /// Plain layout: the sheet takes the table's name or "Sheet1", row 1 holds bold, centred,
        /// bordered column names, and data rows follow from row 2. Returns false before doing any
        /// work when the file exists and overwrite is false.
        /// </summary>
        public static bool CreateXLS(DataTable table, string path, bool overwrite)
        {
            if (File.Exists(path) && !overwrite)
            {
                return false;
            }
            try
            {
                string name = string.IsNullOrEmpty(table.TableName) ? "Sheet1" : table.TableName;
                XlsDocument document = new XlsDocument();
                document.FileName = Path.GetFileName(path);
                Worksheet worksheet = document.Workbook.Worksheets.Add(name);
                Cells cells = worksheet.Cells;
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    // MyXls cell coordinates start at 1, so column index i lands in sheet column i
                    // + 1, and the header occupies row 1.
                    Cell cell = cells.Add(1, i + 1, table.Columns[i].ColumnName);
                    cell.HorizontalAlignment = HorizontalAlignments.Centered;
                    cell.Font.Weight = FontWeight.Bold;
                    cell.UseBorder = true;
                }
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    for (int k = 0; k < table.Columns.Count; k++)
                    {
                        // Data row j goes to sheet row j + 2, below the header. DBNull prints as
                        // an empty string, so nulls and empty strings both appear as "-"; for
                        // example, a null in row 0, column 2 writes "-" to sheet row 2, column 3.
                        cells.Add(j + 2, k + 1, string.IsNullOrEmpty(table.Rows[j][k].ToString()) ? "-" : table.Rows[j][k].ToString());
                    }
                }
                // The target folder is created first if missing, so Save can write into it.
                if (!Directory.Exists(Path.GetDirectoryName(path)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                }
                document.Save(Path.GetDirectoryName(path), overwrite);
            }
            catch
            {
                // Any exception from building or saving is swallowed, so callers learn only that
                // the export failed, not why.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Titled layout driven by execlCol: row 1 holds sTitle merged across all columns, row 2
        /// the headers from execlCol, and data starts at row 3. execlCol needs at least as many
        /// entries as the table has columns; a shorter or null array throws inside the try, and the
        /// method returns false. Unlike the plain overload, empty values stay blank instead of "-".
        /// </summary>
        public static bool CreateXLS(string sTitle, ExeclColumn[] execlCol, DataTable table, string path, bool overwrite)
        {
            if (File.Exists(path) && !overwrite)
            {
                return false;
            }
            try
            {
                string name = string.IsNullOrEmpty(table.TableName) ? "Sheet1" : table.TableName;
                XlsDocument document = new XlsDocument();
                document.FileName = Path.GetFileName(path);
                document.SummaryInformation.Author = "";
                document.SummaryInformation.Subject = "";
                document.SummaryInformation.Comments = "";
                document.SummaryInformation.Title = "";
                document.DocumentSummaryInformation.Company = "";
                Worksheet sheet = document.Workbook.Worksheets.Add(name);
                Cells cells = sheet.Cells;
                Cell cell = cells.Add(1, 1, sTitle);
                cell.Font.FontName = "隶书";
                // Font heights are in twentieths of a point: 320 gives a 16 pt title, and 180
                // below gives 9 pt body text.
                cell.Font.Height = 320;
                cell.Font.Bold = true;
                cell.HorizontalAlignment = HorizontalAlignments.Centered;
                cell.VerticalAlignment = VerticalAlignments.Centered;
                // The title cell spans row 1 from column 1 to the last data column; with five
                // columns it covers A1 to E1.
                MergeArea area = new MergeArea(1, 1, 1, table.Columns.Count);
                sheet.AddMergeArea(area);
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    // Header text comes from execlCol[i].columnName, not from the DataTable's
                    // column names, so the array order must match the table's column order.
                    Cell cell2 = cells.Add(2, i + 1, execlCol[i].columnName);
                    cell2.HorizontalAlignment = HorizontalAlignments.Centered;
                    cell2.VerticalAlignment = VerticalAlignments.Centered;
                    cell2.Font.Weight = FontWeight.Bold;
                    cell2.Font.FontName = "宋体";
                    cell2.Font.Height = 180;
                    cell2.UseBorder = true;
                    // Borders on all four sides plus the silver pattern make the header row a
                    // boxed, shaded band; data cells below reuse the same border style but get no
                    // fill.
                    cell2.TopLineStyle = 1;
                    cell2.BottomLineStyle = 1;
                    cell2.LeftLineStyle = 1;
                    cell2.RightLineStyle = 1;
                    cell2.Pattern = 1;
                    cell2.PatternColor = Colors.Silver;
                }
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    for (int k = 0; k < table.Columns.Count; k++)
                    {
                        // Data row j lands at sheet row j + 3, below the title and headers, so the
                        // first data row is sheet row 3.
                        Cell cell3 = cells.Add(j + 3, k + 1, string.IsNullOrEmpty(table.Rows[j][k].ToString()) ? "" : table.Rows[j][k].ToString());
                        cell3.TopLineStyle = 1;
                        cell3.BottomLineStyle = 1;
                        cell3.LeftLineStyle = 1;
                        cell3.RightLineStyle = 1;
                        cell3.Font.FontName = "宋体";
                        cell3.Font.Height = 180;
                        cell3.UseBorder = true;
                        // columnAlign picks the horizontal alignment: 0 is left, 1 centred, 2
                        // right, and any other value falls back to left.
                        if (execlCol[k].columnAlign == 0)
                        {
                            cell3.HorizontalAlignment = HorizontalAlignments.Left;
                        }
                        else if (execlCol[k].columnAlign == 1)
                        {
                            cell3.HorizontalAlignment = HorizontalAlignments.Centered;
                        }
                        else if (execlCol[k].columnAlign == 2)
                        {
                            cell3.HorizontalAlignment = HorizontalAlignments.Right;
                        }
                        else
                        {
                            cell3.HorizontalAlignment = HorizontalAlignments.Left;
                        }
                        cell3.VerticalAlignment = VerticalAlignments.Centered;
                    }
                }
                for (int m = 0; m < table.Columns.Count; m++)
                {
                    // Column widths use zero-based indexes, unlike cell coordinates, so sheet
                    // column m + 1 gets index m. Width is in 1/256 of a character, so columnWidth
                    // 12 becomes 3072. The ushort cast keeps only the low 16 bits, so widths must
                    // stay below 256 characters.
                    ColumnInfo columnInfo = new ColumnInfo(document, sheet);
                    columnInfo.ColumnIndexStart = (ushort) m;
                    columnInfo.ColumnIndexEnd = (ushort) m;
                    columnInfo.Width = (ushort) (execlCol[m].columnWidth * 0x100);
                    sheet.AddColumnInfo(columnInfo);
                }
                // The folder is created when missing, as in the plain overload.
                if (!Directory.Exists(Path.GetDirectoryName(path)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                }
                document.Save(Path.GetDirectoryName(path), overwrite);
            }
            catch
            {
                // As above, every exception turns into a false return.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shortcut for the DataSet export that always overwrites.
        /// </summary>
        public static bool CreateXLS(DataSet ds, string path)
        {
            return CreateXLS(ds, path, true);
        }

        /// <summary>
        /// Writes one worksheet per table in ds, in table order, each with bold column names in row
        /// 1 and data from row 2. An unnamed table is called "Sheet" plus its zero-based index, so
        /// the first becomes "Sheet0", not "Sheet1" as in the single-table overloads.
        /// </summary>
        public static bool CreateXLS(DataSet ds, string path, bool overwrite)
        {
            if (File.Exists(path) && !overwrite)
            {
                return false;
            }
            try
            {
                XlsDocument document = new XlsDocument();
                document.FileName = Path.GetFileName(path);
                for (int i = 0; i < ds.Tables.Count; i++)
                {
                    string name = string.IsNullOrEmpty(ds.Tables[i].TableName) ? ("Sheet" + i.ToString()) : ds.Tables[i].TableName;
                    Worksheet worksheet = document.Workbook.Worksheets.Add(name);
                    Cells cells = worksheet.Cells;
                    for (int j = 0; j < ds.Tables[i].Columns.Count; j++)
                    {
                        Cell cell = cells.Add(1, j + 1, ds.Tables[i].Columns[j].ColumnName);
                        cell.Font.Weight = FontWeight.Bold;
                    }
                    for (int k = 0; k < ds.Tables[i].Rows.Count; k++)
                    {
                        for (int m = 0; m < ds.Tables[i].Columns.Count; m++)
                        {
                            // Empty or DBNull values print as "-", matching the plain single-table
                            // overload.
                            cells.Add(k + 2, m + 1, string.IsNullOrEmpty(ds.Tables[i].Rows[k][m].ToString()) ? "-" : ds.Tables[i].Rows[k][m].ToString());
                        }
                    }
                }
                if (!Directory.Exists(Path.GetDirectoryName(path)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                }
                document.Save(Path.GetDirectoryName(path), overwrite);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same layout as the titled overload without the title: headers from execlCol in row 1 and
        /// data from row 2, with the same alignment codes, widths and blank empty values. execlCol
        /// must cover every table column.
        /// </summary>
        public static bool CreateXLS_notitle(ExeclColumn[] execlCol, DataTable table, string path, bool overwrite)
        {
            if (File.Exists(path) && !overwrite)
            {
                return false;
            }
            try
            {
                string name = string.IsNullOrEmpty(table.TableName) ? "Sheet1" : table.TableName;
                XlsDocument document = new XlsDocument();
                // Only the bare file name goes to the document, and Save gets the folder. This
                // overload does not create the folder.
                document.FileName = Path.GetFileName(path);
                document.SummaryInformation.Author = "";
                document.SummaryInformation.Subject = "";
                document.SummaryInformation.Comments = "";
                document.SummaryInformation.Title = "";
                document.DocumentSummaryInformation.Company = "";
                Worksheet sheet = document.Workbook.Worksheets.Add(name);
                Cells cells = sheet.Cells;
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    Cell cell = cells.Add(1, i + 1, execlCol[i].columnName);
                    cell.HorizontalAlignment = HorizontalAlignments.Centered;
                    cell.VerticalAlignment = VerticalAlignments.Centered;
                    cell.Font.Weight = FontWeight.Bold;
                    cell.Font.FontName = "宋体";
                    cell.Font.Height = 180;
                    cell.UseBorder = true;
                    cell.TopLineStyle = 1;
                    cell.BottomLineStyle = 1;
                    cell.LeftLineStyle = 1;
                    cell.RightLineStyle = 1;
                    cell.Pattern = 1;
                    cell.PatternColor = Colors.Silver;
                }
                for (int j = 0; j < table.Rows.Count; j++)
                {
                    for (int k = 0; k < table.Columns.Count; k++)
                    {
                        // Row j goes to sheet row j + 2 because there is no title row, and empty
                        // values stay blank.
                        Cell cell2 = cells.Add(j + 2, k + 1, string.IsNullOrEmpty(table.Rows[j][k].ToString()) ? "" : table.Rows[j][k].ToString());
                        cell2.TopLineStyle = 1;
                        cell2.BottomLineStyle = 1;
                        cell2.LeftLineStyle = 1;
                        cell2.RightLineStyle = 1;
                        cell2.Font.FontName = "宋体";
                        cell2.Font.Height = 180;
                        cell2.UseBorder = true;
                        if (execlCol[k].columnAlign == 0)
                        {
                            cell2.HorizontalAlignment = HorizontalAlignments.Left;
                        }
                        else if (execlCol[k].columnAlign == 1)
                        {
                            cell2.HorizontalAlignment = HorizontalAlignments.Centered;
                        }
                        else if (execlCol[k].columnAlign == 2)
                        {
                            cell2.HorizontalAlignment = HorizontalAlignments.Right;
                        }
                        else
                        {
                            cell2.HorizontalAlignment = HorizontalAlignments.Left;
                        }
                        cell2.VerticalAlignment = VerticalAlignments.Centered;
                    }
                }
                // Widths follow the same 1/256-character rule, so columnWidth 20 gives 5120.
                for (int m = 0; m < table.Columns.Count; m++)
                {
                    ColumnInfo columnInfo = new ColumnInfo(document, sheet);
                    columnInfo.ColumnIndexStart = (ushort) m;
                    columnInfo.ColumnIndexEnd = (ushort) m;
                    columnInfo.Width = (ushort) (execlCol[m].columnWidth * 0x100);
                    sheet.AddColumnInfo(columnInfo);
                }
                document.Save(Path.GetDirectoryName(path), overwrite);
            }
            catch
            {
                // A short execlCol or a failed save both end here as false.
                return false;
            }
            return true;
        }
    }
}
