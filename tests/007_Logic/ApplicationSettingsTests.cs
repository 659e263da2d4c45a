/*
 * Checks that settings are read on each access. A web.config key falls back to its default when
 * absent, and a database key is used only while its row is active.
 */
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using Xunit;

namespace SupplyTrack.Tests.Logic
{
    /// <summary>
    /// Tests in this collection change shared app settings, so xUnit runs them one after another.
    /// </summary>
    [Collection("Logic007 appSettings")]
    public class ApplicationSettingsTests
    {
        [Fact]
        public void WebConfigKey_IsReadAndFallsBackToItsDefault()
        {
            Logic007Data.SetAppSetting("MaxRows", null);
            int absent = ApplicationSettings.MaxRows;
            Logic007Data.SetAppSetting("MaxRows", "25");
            int present = ApplicationSettings.MaxRows;
            // Reset before the asserts, so the next test sees the default even if an assertion
            // fails.
            Logic007Data.SetAppSetting("MaxRows", null);

            Assert.Equal(10, absent);
            Assert.Equal(25, present);
        }

        [Fact]
        public void DatabaseKey_IsReadFromAppSettings_WhileTheRowIsActive()
        {
            Logic007Data.EnsureMapper();
            var bll = new AppSettingsBLL(LoginInfo.Anonymous);
            int id = bll.InsertAppSettings("MyBrimelorWSTimeoutSeconds", "75", null, "int", "Tests", true);

            int active = ApplicationSettings.MyBrimelorWSTimeoutSeconds;
            AppSettings row = bll.Select(id);
            row.Active = false;
            bll.Update(row);
            // With the row inactive, the property falls back to its default of 60.
            int inactive = ApplicationSettings.MyBrimelorWSTimeoutSeconds;
            bll.DeleteAppSettings(id);

            Assert.Equal(75, active);
            Assert.Equal(60, inactive);
        }
    }
}
