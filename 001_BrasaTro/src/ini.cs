/*
 * Reads and writes string values in one INI file through the Win32 private-profile API, using the
 * path given to the constructor on every call, with a section and key naming each value.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace BrasaTro
{
    //ini文件操作类
    public class Ini
    {
        public String path;

        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        public Ini(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            WritePrivateProfileString(Section, Key, Value, this.path);
        }
        public string IniReadValue(string Section, string Key)
        {
            // The 255-character buffer includes the terminating null, so longer values come back
            // cut to 254 characters; a missing key returns the empty default.
            StringBuilder temp = new StringBuilder(255);
            int i = GetPrivateProfileString(Section, Key, "", temp, 255, this.path);
            return temp.ToString();

        }

    }
}
