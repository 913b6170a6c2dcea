using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using BrasaTro;
using org.in2bits.MyXls;
using Xunit;

namespace BrasaTro.Tests
{
    /// <summary>Lists exported to .xls by the program's DataToXSL and read back through MyXls
    /// (as the import screens read them), and a receipt layout of Report\ rendered to preview pages.</summary>
    public class ExcelAndPrintTests
    {
        /// <summary>
        /// A unique name per call keeps tests apart; each test deletes its file in finally.
        /// </summary>
        static string TempXls() => Path.Combine(Path.GetTempPath(), "brasatro-" + Guid.NewGuid().ToString("N") + ".xls");

        static DataTable FeeList()
        {
            var t = new DataTable();
            t.Columns.Add("user_id"); t.Columns.Add("fee_name"); t.Columns.Add("fee_total");
            t.Rows.Add("1-1-101", "物业管理费", "77.00");
            t.Rows.Add("1-1-102", "", "123.45");
            return t;
        }

        [Fact]
        public void TitledExportReadsBackTitleHeadersAndRows()
        {
            string path = TempXls();
            try
            {
                var cols = new[] { new ExeclColumn("房间编号", 15, 1), new ExeclColumn("收费项目", 15, 0), new ExeclColumn("金额", 10, 2) };
                Assert.True(DataToXSL.CreateXLS("收费统计报表", cols, FeeList(), path, true));

                Worksheet sheet = new XlsDocument(path).Workbook.Worksheets["Sheet1"];
                // one more than the last row's 1-based index, as the import screens' loops take it
                Assert.Equal(5, sheet.Rows.Count);
                Assert.Equal("收费统计报表", sheet.Rows[1].GetCell(1).Value.ToString());
                Assert.Equal("收费项目", sheet.Rows[2].GetCell(2).Value.ToString());
                Assert.Equal("物业管理费", sheet.Rows[3].GetCell(2).Value.ToString());
                // an empty value stays an empty cell in the titled export
                Assert.Equal("", sheet.Rows[4].GetCell(2).Value.ToString());
                Assert.Equal("123.45", sheet.Rows[4].GetCell(3).Value.ToString());
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void PlainExportWritesDashForEmptyAndKeepsAnExistingFileWithoutOverwrite()
        {
            string path = TempXls();
            try
            {
                Assert.True(DataToXSL.CreateXLS(FeeList(), path));
                Worksheet sheet = new XlsDocument(path).Workbook.Worksheets["Sheet1"];
                // Header in row 1 and two data rows, so the count is 4.
                Assert.Equal(4, sheet.Rows.Count);
                Assert.Equal("user_id", sheet.Rows[1].GetCell(1).Value.ToString());
                // Row 3 is the second data row, whose empty fee_name the plain export writes as
                // "-".
                Assert.Equal("-", sheet.Rows[3].GetCell(2).Value.ToString());

                long size = new FileInfo(path).Length;
                var other = new DataTable(); other.Columns.Add("x");
                // An existing file with overwrite false gives false, and the equal size shows the
                // file was not rewritten.
                Assert.False(DataToXSL.CreateXLS(other, path, false));
                Assert.Equal(size, new FileInfo(path).Length);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void ImportLoopFromRowTwoReadsEveryDataRow()
        {
            string path = TempXls();
            try
            {
                // a header and three data rows, read as frmUserFromExcel, frmcblr, frmysimport... read them
                var t = FeeList(); t.Rows.Add("1-1-103", "水费", "9.50");
                Assert.True(DataToXSL.CreateXLS(t, path));
                Worksheet sheet = new XlsDocument(path).Workbook.Worksheets["Sheet1"];
                var read = new System.Collections.Generic.List<string>();
                // Row 1 is the header. The bound is Rows.Count, one past the last index, so with
                // three data rows i runs 2, 3, 4 and the count is 5.
                for (int i = 2; i < sheet.Rows.Count; i++)
                    read.Add(sheet.Rows[ushort.Parse(i.ToString())].GetCell((ushort)1).Value.ToString());
                Assert.Equal(new[] { "1-1-101", "1-1-102", "1-1-103" }, read);
                // An empty sheet counts 0 rows, so the same loop reads nothing rather than
                // failing.
                Assert.Equal(0, new XlsDocument().Workbook.Worksheets.Add("Sheet1").Rows.Count);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void GetFphIdGivesTheNextReceiptNumberOfTheMonth()
        {
            if (AppStart.DataResp == null)
                AppStart.DataResp = new DataOdbc("BrasaTro", "brasatro", Encryptclass.Encrypt("brasatro"));
            DateTime now = DateTime.Now;
            Assert.True(Dataapps.getserver_time(AppStart.DataResp, ref now));
            string a = "", b = "";
            long na = 0, nb = 0;
            Assert.True(PrintReport.Get_fph_id(ref a, ref na));
            Assert.True(PrintReport.Get_fph_id(ref b, ref nb));
            Assert.True(na >= 1);
            // Each call takes a number, so back-to-back calls differ by one.
            Assert.Equal(na + 1, nb);
            // Worked example: counter 1 in December 2016 gives "201612000001". The month comes
            // from the server clock read above, not the local one.
            Assert.Equal(now.ToString("yyyyMM") + na.ToString("000000"), a);
            Assert.Equal(now.ToString("yyyyMM") + nb.ToString("000000"), b);
        }

        /// <summary>The receipt layout the program prints payments with, filled with a payment's
        /// fields, rendered through a PreviewPrintController (needs an installed printer, as the
        /// program's print buttons do).</summary>
        static Bitmap RenderReceipt(string amountBig)
        {
            string layout = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Report", "TOPRep.xml");
            var psc = new PrintSetupClass { xmlFile = layout };
            psc.loadcfg();
            var doc = new TOPReport.DaPrintDocument();
            doc.DocumentName = psc.Title;
            doc.setXML(layout);
            var ht = new Hashtable
            {
                { "pt_title", "收款单" }, { "pt_serialno", "SF201612000001" }, { "pt_printdate", "2016-12-13" },
                { "pt_payment", "现金" }, { "pt_sum", "123.45" }, { "pt_amountbig", amountBig }, { "pt_slogin", "admin" },
                { "pt_userno", "1-1-101" }, { "pt_userid", "1-1-101" }, { "pt_username", "张三" }, { "pt_useraddress", "一号楼101" },
            };
            doc.SetParameters(ht);
            var t = new DataTable("printTable");
            t.Columns.Add("fee_name"); t.Columns.Add("fee_desp"); t.Columns.Add("fee_total");
            t.Rows.Add("物业管理费", "2016-12-01至2016-12-31", "123.45");
            // Two blank rows pad the table to the three rows the amount line sits below.
            t.Rows.Add("", "", ""); t.Rows.Add("", "", "");
            doc.AddData(t);
            var pc = new PreviewPrintController();
            doc.PrintController = pc;
            doc.Print();
            PreviewPageInfo[] pages = pc.GetPreviewPageInfo();
            Assert.Single(pages);
            var bmp = new Bitmap(pages[0].Image.Width, pages[0].Image.Height);
            // Preview pages are metafiles, so each one is drawn onto a bitmap that GetPixel can
            // read. Clearing to white first makes blank areas read as light. A new bitmap starts
            // as transparent black, which DarkPixels would count as dark.
            using (Graphics g = Graphics.FromImage(bmp)) { g.Clear(Color.White); g.DrawImage(pages[0].Image, 0, 0, bmp.Width, bmp.Height); }
            return bmp;
        }

        /// <summary>
        /// Counts pixels with brightness below 0.5. The rectangle is clipped at the right and
        /// bottom edges, so boxes running past the page don't throw.
        /// </summary>
        static int DarkPixels(Bitmap b, Rectangle r)
        {
            int n = 0;
            for (int y = r.Top; y < r.Bottom && y < b.Height; y++)
                for (int x = r.Left; x < r.Right && x < b.Width; x++)
                    if (b.GetPixel(x, y).GetBrightness() < 0.5f) n++;
            return n;
        }

        [Fact]
        public void ReceiptLayoutRendersOnePageWithTheCapitalAmount()
        {
            Assert.True(printerclass.checkprinter(), "no printer installed");
            using (Bitmap with = RenderReceipt("壹佰贰拾叁元肆角伍分"))
            using (Bitmap without = RenderReceipt(""))
            {
                // the receipt paper is 210 x 93 mm (hundredths of an inch)
                Assert.InRange(with.Width, 820, 835);
                // 93 mm is about 366 hundredths of an inch.
                Assert.InRange(with.Height, 360, 372);
                // the capital amount line, below the three table rows: after its "合计金额(大写):" label
                var amountLine = new Rectangle(180, 225, 330, 30);
                Assert.True(DarkPixels(with, amountLine) > DarkPixels(without, amountLine) + 100);
                // the title, the table and the small amount are drawn either way
                Assert.True(DarkPixels(without, new Rectangle(0, 0, with.Width, 60)) > 100);
                // The right end of the amount line holds the small amount.
                Assert.True(DarkPixels(without, new Rectangle(600, 225, 220, 30)) > 50);
            }
        }
    }
}
