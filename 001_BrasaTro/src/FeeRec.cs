/*
 * Plain data record for one fee entry, with no behaviour of its own. String fields start as empty
 * strings, and decimal fields start at zero with a fixed number of decimal places. A few flag and
 * ratio fields start with non-empty defaults, so a freshly created record is not entirely blank.
 */
namespace BrasaTro
{
    public class FeeRec
    {
        public string fs_id="";
        public string rp_id ="";
        public string fee_no="";
        public string fee_name="";
        public string user_id="";
        public string wglx_id="";
        public string start_time="";
        public string end_time="";
        public decimal last_num=0.00M;
        public decimal this_num=0.00M;
        /// <summary>
        /// The literal 0.000M gives the price a scale of three decimal places, while the other
        /// amounts use two. A decimal keeps that scale when it is formatted as text.
        /// </summary>
        public decimal fee_price=0.000M;
        public decimal fee_num=0.00M;
        public decimal fee_total=0.00M;
        /// <summary>
        /// Defaults to 1.00 rather than zero, so a new record carries a ratio of one unless it is
        /// set.
        /// </summary>
        public decimal fee_bl=1.00M;
        public string create_time="";
        public string create_man="";
        public string verify_time="";
        public string verify_man="";
        public string pay_time="";
        public string pay_man="";
        public string fee_style="";
        public string fee_type="";
        public string rec_status="";
        public string fph_id="";
        public string payment="";
        public string fee_start="";
        public string fee_end="";
        public decimal fee_zllater=0.00M;
        public decimal fee_ss=0.00M;
        public decimal fee_youhui=0.00M;
        public string ps_id="";
        public string read_date="";
        /// <summary>
        /// Starts as "0" instead of empty, as do fee_status and fee_partstatus below.
        /// </summary>
        public string change_status="0";
        public string ml_id = "";
        public string fee_note = "";
        // 账单的月份，如一季度账单，则填3月，二季度填6月，三季度填9月，四季度填12月
        public string fee_month = "";
        public string user_name = "";
        public string fee_sffs = "";
        public string fee_classid = "01";   // 优惠划分标识：01 手动划分；02 铭牌划分（按金额）；03批量铭牌(按单价)
        public string fee_status = "0";
        public string fee_partstatus = "0";
        public string fee_partmainkey = "";
        /// <summary>
        /// Decimal amount that starts at zero, alongside the string fee_partmainkey above.
        /// </summary>
        public decimal fee_partleft = 0.00M;
        /// <summary>
        /// Defaults to "1", unlike most string fields, which start empty.
        /// </summary>
        public string fee_ishand = "1";
    }
}
