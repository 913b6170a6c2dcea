/*
 * Holds values in public fields, with no methods or checks. Every string starts empty, and the
 * three decimals start at zero written with two, four and two decimal places, a scale that decimal
 * keeps when printed.
 */
using System.Windows.Forms;

namespace BrasaTro
{
    /// <summary>
    /// 这个类是窗体类收费项
    /// </summary>
    public class feewindowaddmxconfig
    {
        public string loadmode = "";
        public string feelb = ""; 
        public string query_FEE_NO = "";
        public string query_START_TIME = "";
        public string query_FEE_MONTHS = "";
        public string addzqxys_FEE_NUM_DW = "";

        public string FEE_STYLE = "";
        public string FEE_NO = "";
        public string FEE_NAME = "";
        public string FEE_DATE = "";
        public string FEE_DATE_END = "";
        public decimal FEE_NUM = 0.00M;
        public decimal FEE_PRICE = 0.0000M;
        public decimal FEE_TOTAL = 0.00M;

        public string FEE_NOTE = "";
    }
}
