namespace BrasaTro
{
    /// <summary>
    /// One receipt header: a row of wg_feefph. Text fields default to empty, amounts to zero.
    /// </summary>
    public class Feefplist
    {
        /// <summary>
        /// Text fields start as "" rather than null.
        /// </summary>
        public string fph_id = "";
        public string user_id = "";
        public string user_name = "";
        public string pay_man = "";
        public string pay_time = "";
        public string payment = "";
        public string print_fpid = "";
        /// <summary>
        /// 0.00M keeps a scale of two, so an untouched amount prints as "0.00".
        /// </summary>
        public decimal last_tryzero = 0.00M;
        public decimal this_tryzero = 0.00M;
        public decimal fee_total = 0.00M;
        public decimal fee_total_ss = 0.00M;
        public decimal fee_youhui = 0.00M;
        public decimal fee_zllater = 0.00M;
        public string fee_classid = "";
        public string fee_desp = "";
        public string fee_status = "";
        public string fee_man = "";
        public string fph_shenhe_status = "";
        public string fph_shenhe_time = "";
        public string fph_shenhe_man = "";
        public string fph_note = "";
        public string pay_isysdk = "";
        public string pay_ysdkfphid = "";
    }
}
