/*
 * Points AppSetting at a throwaway temp file, then checks that an unknown key reads as empty, a
 * second save overwrites the first, and a key containing an apostrophe is stored. The finally
 * block restores the previous file and deletes the temp one even if an assertion fails.
 */
using System.IO;
using NordaTor.Utility;
using Xunit;

namespace TMS.Tests.Utility
{
    public class AppSettingTests
    {
        [Fact]
        public void SavesReadsAndOverwritesAValue()
        {
            string old = AppSetting.AppSettingFile;
            string file = Path.Combine(Path.GetTempPath(), "TMS.Tests.AppInfo." + System.Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                AppSetting.SetAppSettingFile(file);
                Assert.False(AppSetting.ExistAppSetting("DataPath"));
                AppSetting.SaveAppSetting("DataPath", "/tmp/a");
                AppSetting.SaveAppSetting("O'Name", "x");
                AppSetting.SaveAppSetting("DataPath", "/tmp/b");
                Assert.True(AppSetting.ExistAppSetting("O'Name"));
                Assert.Equal("/tmp/b", AppSetting.GetAppSetingByName("DataPath"));
                Assert.Equal("", AppSetting.GetAppSetingByName("Missing"));
            }
            finally
            {
                AppSetting.SetAppSettingFile(old);
                File.Delete(file);
            }
        }
    }
}
