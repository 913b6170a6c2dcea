namespace BrasaTro
{
    /// <summary>
    /// One fee item set on a room (wg_feermmx joined with its fee item), as read for fee generation.
    /// </summary>
    public class rmfeeitem
    {
        public string FEE_NO = "";
        public string FEE_NAME = "";
        public string FEE_TYPE = "";
        public string FEE_STYLE = "";
        public string FEE_SFFS = "";
        public string FEE_STATUS = "";
        public string FEE_CALGS = "";
        public string FEE_DOTSIZE = "";
        public string FEE_ZQ = "";
        public string FEE_ZQDW = "";
        public string FEE_SFZQ = "";
        public string FEE_KSDATE = "";
        public string FEE_JSDATE = "";
        public string FEE_LASTSFDATE = "";
        public string FEE_LASTSFFPHID = "";
        public string FEE_NOTE = "";
        public decimal FEE_AREA = 0.00M;
        public decimal FEE_PRICE = 0.0000M;
        public decimal FEE_ZNJBL = 0.0000M;
    }
}
