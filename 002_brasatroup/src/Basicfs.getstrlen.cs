namespace brasatroup
{
    // The rest of brasatroup.Basicfs (002_brasatroup/src/Basicfs.cs): what the BrasaTro code needs
    // beyond that file.
    public static partial class Basicfs
    {
        /// <summary>
        /// Length of a text as the database counts it: a Chinese (non-ASCII) character takes two
        /// bytes, an ASCII character one. "A栋101" gives 6.
        /// </summary>
        public static int getstrlen(string str)
        {
            if (str == null) return 0;
            int len = 0;
            foreach (char c in str)
            {
                len += c > 0x7F ? 2 : 1;
            }
            return len;
        }
    }
}
