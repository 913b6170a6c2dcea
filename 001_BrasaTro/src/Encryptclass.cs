using System;
using System.Text;

namespace BrasaTro
{
    /// <summary>
    /// Symmetric string cipher for the database password in the ini, the licence data and the
    /// licence-server frames: DES (Basicfs.DESEncrypt/DESDecrypt) under a key of 16 hex digits,
    /// the text carried as UTF-8 and the cipher text written as hex digits.
    /// </summary>
    public static class Encryptclass
    {
        /// <summary>
        /// Key of the calls without a key argument; the licence check replaces it.
        /// </summary>
        public static string defaultKey = "5A3C91E7B2D4086F";

        public static string Encrypt(string sText)
        {
            return Encrypt(sText, defaultKey);
        }

        public static string Encrypt(string sText, string sKey)
        {
            return Basicfs.DESEncrypt(Basicfs.ToHexString(Encoding.UTF8.GetBytes(sText ?? "")), sKey);
        }

        public static string Decrypt(string sText)
        {
            return Decrypt(sText, defaultKey);
        }

        /// <summary>
        /// Returns "" when the text is not a cipher text of this key.
        /// </summary>
        public static string Decrypt(string sText, string sKey)
        {
            try
            {
                if (string.IsNullOrEmpty(sText) || sText.Length % 16 != 0)
                    return "";
                byte[] b = Basicfs.GetBytes(Basicfs.DESDecrypt(sText, sKey));
                int n = b.Length;
                while (n > 0 && b[n - 1] == 0)
                    n--;
                return Encoding.UTF8.GetString(b, 0, n);
            }
            catch
            {
                return "";
            }
        }
    }
}
