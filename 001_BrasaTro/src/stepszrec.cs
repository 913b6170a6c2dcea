/*
 * Holds six public string fields that start empty, with no behaviour or validation, so prices stay
 * strings.
 */
namespace BrasaTro
{
    public class stepszrec
    {
        public string fee_no = "";
        public string step_id = "";
        public string ws_maxp = "";
        public string ws_minp = "";
        public string ws_note = "";
        public string ws_price = "";
    }
}
