/*
 * Holds one customer and room record as plain public fields with no behaviour of its own. Each
 * text field starts as an empty string rather than null, and the few numeric-looking values have
 * their own defaults.
 */
namespace BrasaTro
{
    public class UserRec
    {
        public string user_listid = "";
        public string user_id = "";
        public string user_name = "";
        public string user_address = "";
        public string user_tel = "";
        public string user_note = "";
        public string user_status = "";
        public string city_id = "";
        public string build_id = "";
        public string floor_id = "";
        public string house_id = "";
        public string house_name = "";
        public string wglx_id = "";
        /// <summary>
        /// tryzero is the only decimal field, and it starts at 0.00.
        /// </summary>
        public decimal tryzero = 0.00M;
        public string user_mobile = "";
        public string user_identifyid = "";
        public string user_bankid = "";
        public string user_qq = "";
        public string user_email = "";
        public string user_depart = "";
        public string family_name = "";
        public string family_sex = "";
        public string family_indentifyid = "";
        public string family_tel = "";
        public string family_note = "";
        public string family_addr = "";
        public string house_usage = "";
        /// <summary>
        /// Both areas are stored as text preset to "0.00" rather than as decimals, so a caller
        /// needing arithmetic must parse them.
        /// </summary>
        public string build_area = "0.00";
        public string in_area = "0.00";
        public string house_dyh = "";
        public string fee_ksdate = "";
        public string fee_jsdate = "";
        /// <summary>
        /// RM_SRVID is the one field that starts as "1" instead of empty.
        /// </summary>
        public string RM_SRVID = "1";
        public string fee_zxdate = "";
        public string fee_jfdate = "";
        public string people_num = "";
    }
}
