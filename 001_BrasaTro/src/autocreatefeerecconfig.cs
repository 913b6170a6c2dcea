namespace BrasaTro
{
    /// <summary>
    /// Settings for generating fee records: rounding, auto mode, total mode and the verified-only switch.
    /// </summary>
    public class autocreatefeerecconfig
    {
        public int CORP_FEEDOTSIZE = 0;
        public string isauto = "";
        public string cxmode = "";
        public string sysFeeshsfee = "";
    }
}
