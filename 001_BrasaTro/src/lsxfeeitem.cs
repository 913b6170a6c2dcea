/*
 * Carries one fee line as public fields; FEE_PRICE starts with four decimal places, while FEE_NUM
 * and FEE_TOTAL start with two.
 */
namespace BrasaTro
{
    public class lsxfeeitem
    {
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
