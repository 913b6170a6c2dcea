using System;
using System.Security.Cryptography;
using System.Text;

namespace BrasaTro
{
    /// <summary>
    /// Login password key: sysUser.user_password holds this value, and the login and
    /// change-password screens compare it with the value of the typed password.
    /// </summary>
    public static class MD5Key
    {
        /// <summary>
        /// The MD5 of the password's UTF-8 bytes as 32 upper-case hex digits.
        /// </summary>
        public static string GetKeyPass(string sPass)
        {
            using (MD5 md5 = MD5.Create())
            {
                return Basicfs.ToHexString(md5.ComputeHash(Encoding.UTF8.GetBytes(sPass ?? "")));
            }
        }
    }
}
