using System;
using System.IO;
using BrasaTro;
using Xunit;

namespace BrasaTro.Tests
{
    public class IniTests
    {
        [Fact]
        public void WrittenKeyReadsBackAndMissingKeyIsEmpty()
        {
            // The program names its ini with a backslash after StartupPath.
            string dir = Path.Combine(Path.GetTempPath(), "ini" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var ini = new Ini(dir + "\\t.ini");
            ini.IniWriteValue("system", "DefaultUserId", "admin");
            ini.IniWriteValue("system", "systemtitle", "物业收费系统");
            ini.IniWriteValue("system", "DefaultUserId", "user2");
            Assert.Equal("user2", ini.IniReadValue("system", "DefaultUserId"));
            // The section is matched regardless of case.
            Assert.Equal("物业收费系统", ini.IniReadValue("SYSTEM", "systemtitle"));
            Assert.Equal("", ini.IniReadValue("system", "nokey"));
            Assert.Equal("", ini.IniReadValue("nosection", "DefaultUserId"));
            // Rewriting DefaultUserId replaces its line: after the [system] header the file holds
            // two keys.
            Assert.Equal(2, File.ReadAllLines(Path.Combine(dir, "t.ini")).Length - 1);
        }
    }
}
