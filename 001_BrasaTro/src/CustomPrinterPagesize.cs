using System;
using System.Runtime.InteropServices;

namespace BrasaTro
{
    /// <summary>
    /// Adds (or updates) a named paper size on a printer through the Windows spooler, so a receipt
    /// layout can ask for it by name. Where the spooler is missing (Mono on Linux) nothing is added
    /// and false is returned; the caller then checks the printer's paper list itself.
    /// </summary>
    public static class CustomPrinterPagesize
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct FORM_INFO_1
        {
            public uint Flags;
            public string pName;
            public int cx, cy;
            public int left, top, right, bottom;
        }

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, IntPtr pDefault);
        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool AddForm(IntPtr hPrinter, int level, ref FORM_INFO_1 pForm);
        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool SetForm(IntPtr hPrinter, string pFormName, int level, ref FORM_INFO_1 pForm);
        [DllImport("winspool.drv", SetLastError = true)]
        private static extern bool ClosePrinter(IntPtr hPrinter);

        /// <param name="width">paper width in millimetres</param>
        /// <param name="height">paper height in millimetres</param>
        public static bool AddCustomPaperSize(string printerName, string paperName, float width, float height)
        {
            try
            {
                IntPtr h;
                if (!OpenPrinter(printerName, out h, IntPtr.Zero)) return false;
                try
                {
                    // The spooler counts in thousandths of a millimetre.
                    FORM_INFO_1 form = new FORM_INFO_1();
                    form.pName = paperName;
                    form.cx = (int)(width * 1000);
                    form.cy = (int)(height * 1000);
                    form.right = form.cx;
                    form.bottom = form.cy;
                    return AddForm(h, 1, ref form) || SetForm(h, paperName, 1, ref form);
                }
                finally
                {
                    ClosePrinter(h);
                }
            }
            catch (Exception)
            {
                // DllNotFoundException / EntryPointNotFoundException where there is no spooler.
                return false;
            }
        }
    }
}
