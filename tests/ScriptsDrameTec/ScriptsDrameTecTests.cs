/*
 * Checks that the resources the Scheduler and Splitter ask for are embedded in their assembly and
 * marked with WebResourceAttribute. It also checks that a scheduler event created with an empty
 * place and description can be loaded back. The event test recreates its own prefixed tables in
 * MySQL and runs in a separate application domain, the same way SchedulerTests does.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Web.UI;
using MySqlConnector;
using Xunit;

namespace SupplyTrack.Tests.ScriptsDrameTec
{
    public class ScriptsDrameTecTests
    {
        /// <summary>
        /// The SUPPLYTRACK_DB environment variable overrides the built-in local connection string.
        /// </summary>
        static readonly string Db = Environment.GetEnvironmentVariable("SUPPLYTRACK_DB")
            ?? "Server=127.0.0.1;Port=3307;Database=supplytrack;User Id=supplytrack;Password=supplytrack;";

        // the names Scheduler.Render, Templates/Main.aspx.cs, Splitter.Render and HorizontalSplitter.Render ask for
        [Theory]
        [InlineData(typeof(DrameTec.Scheduler.Scheduler), "DrameTec.Scheduler.scripts.common.js,DrameTec.Scheduler.scripts.scheduler.js,DrameTec.Scheduler.scripts.main.js")]
        [InlineData(typeof(DrameTec.Splitter2.Splitter), "DrameTec.Splitter2.Resources.oboutSplitter2.js,DrameTec.Splitter2.Resources.pixel.gif," +
            "DrameTec.Splitter2.Resources.arrow_left.gif,DrameTec.Splitter2.Resources.arrow_right.gif,DrameTec.Splitter2.Resources.arrow_top.gif," +
            "DrameTec.Splitter2.Resources.arrow_bottom.gif,DrameTec.Splitter2.Resources.dividerHorizontal.gif,DrameTec.Splitter2.Resources.dividerVertical.gif")]
        public void ResourcesTheControlsAskFor_AreEmbedded_AndMarkedForWebResourceAxd(Type control, string names)
        {
            // Each name in the comma-separated list is checked on its own.
            Assembly assembly = control.Assembly;
            var served = assembly.GetCustomAttributes<WebResourceAttribute>().Select(a => a.WebResource).ToList();
            foreach (string name in names.Split(','))
            {
                using (var stream = assembly.GetManifestResourceStream(name))
                    Assert.True(stream != null && stream.Length > 0, name + " is not embedded");
                // WebResource.axd only serves resources that carry a WebResourceAttribute, so
                // being embedded alone is not enough.
                Assert.Contains(name, served);
            }
        }

        // the scheduler's form creates events without a place or description: they are stored as NULL and must load back
        [Fact]
        public void EventWithoutPlaceOrDescription_LoadsBack()
        {
            // The domain is unloaded even when an assertion inside the callback throws.
            var domain = AppDomain.CreateDomain("scheduler011", null, AppDomain.CurrentDomain.SetupInformation);
            try { domain.DoCallBack(CreateAndLoadBareEvent); }
            finally { AppDomain.Unload(domain); }
        }

        static void CreateAndLoadBareEvent()
        {
            using (var cn = new MySqlConnection(Db))
            {
                cn.Open();
                // The p011_ prefix keeps these tables apart from the sch_ tables that
                // SchedulerTests drops and recreates in the same database.
                new MySqlCommand(@"DROP TABLE IF EXISTS p011_sch_events, p011_sch_categories, p011_sch_settings;
CREATE TABLE p011_sch_events (ID int auto_increment primary key, Subject varchar(100), StartTime datetime, EndTime datetime,
  Place varchar(100), UserID int, RecurrenceRule varchar(100), RecurrenceParentID int, Description varchar(200), CategoryID int);
CREATE TABLE p011_sch_categories (ID int auto_increment primary key, Name varchar(50), UserID int, [Show] tinyint(1), Theme varchar(50));
CREATE TABLE p011_sch_settings (UserID int auto_increment primary key, Language varchar(10), Timezone int, DateFormat varchar(20),
  ShowWeekend int, WeekStart int, TimeFormat varchar(5), DefaultView int, CustomViewDayNumber int, BoundStartDate datetime, BoundEndDate datetime);", cn).ExecuteNonQuery();
            }
            var scheduler = new DrameTec.Scheduler.Scheduler
            {
                ProviderName = "MySqlConnector", ConnectionString = Db,
                EventsTableName = "p011_sch_events", CategoriesTableName = "p011_sch_categories", UserSettingsTableName = "p011_sch_settings"
            };
            // A user row must exist before the event callbacks run.
            Assert.True(scheduler.newUser(new DrameTec.Scheduler.UserSettings()));

            // The times use the ISO form with a T separator, and Place and Description are sent
            // empty.
            scheduler.RaiseCallbackEvent("[r rid='1' type='CreateEvent'][event Subject='Cita' StartTime='2026-12-14T15:30:00' EndTime='2026-12-14T16:00:00' Place='' Description='' CategoryID='0'/][/r]");
            scheduler.RaiseCallbackEvent("[r rid='2' type='EventsLoad' start='2026-12-01T00:00:00' end='2026-12-31T00:00:00'/]");

            // Only the result read after EventsLoad is checked; the CreateEvent result is never
            // read.
            Assert.Contains("Subject='Cita'", scheduler.GetCallbackResult());
        }
    }
}
