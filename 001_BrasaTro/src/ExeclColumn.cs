/*
 * Holds the per-column settings read by DataToXSL: header text, width in characters (12 by
 * default) and an alignment code, where 0 is left, 1 centred and 2 right.
 */
namespace BrasaTro
{
    public class ExeclColumn
    {
        public int columnAlign = 0;
        public string columnName = "";
        public int columnWidth = 12;

        public ExeclColumn()
        {
        }

        public ExeclColumn(string sName, int iWidth, int iAlign)
        {
            this.columnName = sName;
            this.columnWidth = iWidth;
            this.columnAlign = iAlign;
        }
    }
}
