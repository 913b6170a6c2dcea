/*
 * Looks up the current user's shell folder paths in the registry. The constructor opens Explorer's
 * "Shell Folders" key once and keeps it. Each accessor then passes a value name to Customize,
 * which reads that value as a string.
 */
using System;
using System.Collections.Generic;

namespace BrasaTro
{
    public class SystemPaths
    {
        private Microsoft.Win32.RegistryKey folders;

        public SystemPaths() 
        {
            this.folders = OpenRegistryPath(Microsoft.Win32.Registry.CurrentUser, @"\Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders");
        }

        private Microsoft.Win32.RegistryKey OpenRegistryPath(Microsoft.Win32.RegistryKey root, string s)
        {
            // Drops the leading backslash and adds a trailing one, so every segment ends in a
            // backslash. For example, "\Software\Microsoft" becomes "Software\Microsoft\", which
            // opens two subkeys in turn.
            s = s.Remove(0, 1) + "\\";
            while (!(s.IndexOf("\\") == -1))
            {
                root = root.OpenSubKey(s.Substring(0, s.IndexOf("\\")));
                s = s.Remove(0, s.IndexOf("\\") + 1);
            }
            return root;
        }

        public string Customize(string path)
        {
            // Reads from the key opened in the constructor, so every accessor depends on that key
            // having been found.
            return folders.GetValue(path).ToString();
        }

        public string Desktop()
        {
            return Customize("Desktop");
        }

        public string Cookies()
        {
            return Customize("Cookies");
        }

        public string MyDocuments()
        {
            // The documents folder is stored under the value name "Personal".
            return Customize("Personal");
        }

        public string History()
        {
            return Customize("History");
        }

        public string Favorites()
        {
            return Customize("Favorites");
        }

    }
}
