namespace BrasaTro
{
    /// <summary>
    /// Column alignment codes passed as int to commonclass.get*column and ExeclColumn:
    /// 0 left, 1 centre, 2 right (the order of XPTable's ColumnAlignment). The *Center names
    /// are the same sides, vertically centred.
    /// </summary>
    public static class TextAlignment
    {
        public const int Left = 0;
        public const int LeftCenter = 0;
        public const int Right = 2;
        public const int RightCenter = 2;
    }

    /// <summary>
    /// Excel horizontal alignment as the int ExeclColumn takes (0 left, 2 right).
    /// </summary>
    public static class XlHAlign
    {
        public const int xlHAlignLeft = 0;
        public const int xlHAlignRight = 2;
    }

    /// <summary>
    /// Column kind, cast to int as the alignment of a grid or export column: text is centred,
    /// numbers right-aligned.
    /// </summary>
    public enum DataType
    {
        Txt = 1,
        Int = 2
    }

    /// <summary>
    /// The last argument of commonclass.getCheckBoxColumn.
    /// </summary>
    public static class MinimumSelection
    {
        public const int MinimumOne = 1;
    }

    /// <summary>
    /// Column positions of frmysimport's grid, in the order its column model is built.
    /// </summary>
    public enum enumtableCollist
    {
        xuhao = 0,
        select = 1,
        rec_status = 2,
        user_id = 3,
        start_time = 4,
        end_time = 5,
        last_num = 6,
        this_num = 7,
        fee_num = 8,
        fee_bl = 9,
        fee_price = 10,
        fee_total = 11,
        fee_note = 12
    }
}
