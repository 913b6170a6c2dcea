/*
 * Checks for installed printers and works with paper sizes on the default printer, which is taken
 * from a fresh PrintDocument. Each method returns false at once when no printer is installed.
 */
using System;
using System.Drawing.Printing;

namespace BrasaTro
{
    public class printerclass
    {

        public static bool checkprinter()
        {
            if (PrinterSettings.InstalledPrinters.Count < 1) return false;
            return true;
        }



        /// <summary>
        /// Uses the default printer's name and returns whatever
        /// CustomPrinterPagesize.AddCustomPaperSize reports.
        /// </summary>
        public static bool InstallPapersize(string papername, float width, float height)
        {
            if (PrinterSettings.InstalledPrinters.Count < 1) return false;
            PrintDocument pr = new PrintDocument();
            return CustomPrinterPagesize.AddCustomPaperSize(pr.DefaultPageSettings.PrinterSettings.PrinterName, papername, width, height);
        }


        public static bool CheckPapersizeExist(string papername)
        {
            if (PrinterSettings.InstalledPrinters.Count < 1) return false;
            PrintDocument pr = new PrintDocument();
            bool iExist = false;
            foreach (PaperSize piz in pr.DefaultPageSettings.PrinterSettings.PaperSizes)
            {
                // The name match is exact and case-sensitive, and the first match ends the search.
                if (piz.PaperName.ToString() == papername)
                {
                    iExist = true;
                    break;
                }
            }
            return iExist;
        }

    }
}
