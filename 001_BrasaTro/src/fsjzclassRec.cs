/*
 * Holds one entry as public fields: text values initialized to empty strings so none starts null,
 * plus a decimal fee price.
 */
using System;
using System.Net.Sockets;

namespace BrasaTro
{
    #region 反射记录对象
    public class fsjzclassRec
    {
        public String city_id = "";
        public String city_name = "";
        public String fsjz_id = "";
        public String fsjz_name = "";
        public String fsjz_note = "";

        public String fee_type = "";
        /// <summary>
        /// Starts at zero written with four decimal places, so the value carries a scale of four.
        /// </summary>
        public decimal fee_price = 0.0000m;
        public String fee_no = "";
        public String fee_name = "";


    }
    #endregion
}
