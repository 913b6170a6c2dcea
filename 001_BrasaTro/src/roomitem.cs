namespace BrasaTro
{
    /// <summary>
    /// The room a fee is generated for: its id, floor, areas and people count.
    /// </summary>
    public class roomitem
    {
        public string RM_ID = "";
        public string FLOOR_ID = "";
        public decimal AREA_BULID = 0.00M;
        public decimal AREA_TAONEI = 0.00M;
        public decimal PEOPLE_NUM = 0.00M;
    }
}
