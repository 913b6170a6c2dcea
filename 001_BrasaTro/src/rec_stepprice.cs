namespace BrasaTro
{
    /// <summary>
    /// One step price row of wg_stepprice: a stepszrec for a house type (wglx_id) with its own id.
    /// </summary>
    public class rec_stepprice : stepszrec
    {
        public string ws_id = "";
        public string wglx_id = "";
    }
}
