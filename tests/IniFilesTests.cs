using System.IO;
using Xunit;

namespace SSDUUtil.Tests
{
    public class IniFilesTests
    {
        [Fact]
        public void ValueReadsBackAfterReopenAndMissingKeyGivesDefault()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            try
            {
                // как MainForm.SaveConf / LoadConf
                IniFiles.SetBool(file, "Config", "Maximized", true);
                IniFiles.SetString(file, "Register", "Code", "A");
                IniFiles.SetString(file, "config", "Code", "B");
                IniFiles.SetString(file, "Register", "CODE", "C");

                Assert.True(IniFiles.GetBool(file, "Config", "Maximized", false));
                Assert.Equal("C", IniFiles.GetString(file, "REGISTER", "code", ""));
                Assert.Equal("B", IniFiles.GetString(file, "Config", "Code", ""));
                Assert.Equal(7, IniFiles.GetInt(file, "Config", "Missing", 7));
                Assert.Equal("d", IniFiles.GetString(file + ".none", "Config", "Maximized", "d"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
