/*
 * Holds public fields with defaults and no behaviour: every string starts empty, the int at 0 and
 * both decimals at zero.
 */
namespace BrasaTro
{
    public class CarportRec
    {
        public string car_no = "";
        public string carpos_id = "";
        /// <summary>
        /// new decimal(0, 0, 0, false, 2) is zero with scale 2, so it prints as 0.00 rather than 0.
        /// </summary>
        public decimal carpos_price = new decimal(0, 0, 0, false, 2);
        public int carpos_status = 0;
        public string carpos_note = "";
        public string city_id = "";
        public decimal build_area = new decimal(0, 0, 0, false, 2);
        public string fee_type = "";
        public string fsjz_id = "";
        public string time_end = "";
        public string time_start = "";
        public string user_id = "";
        public string user_name_used = "";
        public string user_tel_used = "";
    }
}
