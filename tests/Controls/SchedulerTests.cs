/*
 * Checks the Scheduler's callback protocol against a live MySQL database. The test recreates the
 * three scheduler tables, creates a user, then raises a CreateEvent callback followed by an
 * EventsLoad callback over a range that contains that event. The work runs in a separate
 * application domain, so the configuration state of earlier page tests in this domain does not
 * reach the scheduler's SqlDataSource.
 */
using System;
using MySqlConnector;
using DrameTec.Scheduler;
using Xunit;

namespace SupplyTrack.Tests.Controls
{
    public class SchedulerTests
    {
        /// <summary>
        /// The SUPPLYTRACK_DB environment variable overrides the built-in local connection string.
        /// </summary>
        internal static readonly string Db = Environment.GetEnvironmentVariable("SUPPLYTRACK_DB")
            ?? "Server=127.0.0.1;Port=3307;Database=supplytrack;User Id=supplytrack;Password=supplytrack;";

        [Fact]
        public void CreateEventCallback_StoresTheEvent_AndEventsLoadReturnsIt()
        {
            // SqlDataSource finds its provider in the configuration, which a page processed earlier in this
            // domain switches to the (absent) web configuration: the scheduler runs in a domain of its own.
            var domain = AppDomain.CreateDomain("scheduler", null, AppDomain.CurrentDomain.SetupInformation);
            // The domain is unloaded even when an assertion inside the callback throws.
            try { domain.DoCallBack(CreateAndLoadEvent); }
            finally { AppDomain.Unload(domain); }
        }

        static void CreateAndLoadEvent()
        {
            using (var cn = new MySqlConnection(Db))
            {
                cn.Open();
                // The tables are dropped and recreated on every run, so earlier runs leave no
                // events or users behind.
                new MySqlCommand(@"DROP TABLE IF EXISTS sch_events, sch_categories, sch_settings;
CREATE TABLE sch_events (ID int auto_increment primary key, Subject varchar(100), StartTime datetime, EndTime datetime,
  Place varchar(100), UserID int, RecurrenceRule varchar(100), RecurrenceParentID int, Description varchar(200), CategoryID int);
CREATE TABLE sch_categories (ID int auto_increment primary key, Name varchar(50), UserID int, [Show] tinyint(1), Theme varchar(50));
CREATE TABLE sch_settings (UserID int auto_increment primary key, Language varchar(10), Timezone int, DateFormat varchar(20),
  ShowWeekend int, WeekStart int, TimeFormat varchar(5), DefaultView int, CustomViewDayNumber int, BoundStartDate datetime, BoundEndDate datetime);", cn).ExecuteNonQuery();
            }
            var scheduler = new Scheduler
            {
                ProviderName = "MySqlConnector", ConnectionString = Db,
                EventsTableName = "sch_events", CategoriesTableName = "sch_categories", UserSettingsTableName = "sch_settings"
            };
            // A user row must exist before the event callbacks run; newUser must report success.
            Assert.True(scheduler.newUser(new UserSettings()));

            // Requests use square brackets where XML would use angle brackets. The echoed result
            // must contain the stored subject.
            scheduler.RaiseCallbackEvent("[r rid='1' type='CreateEvent'][event Subject='Cruce Nogales' StartTime='2026-12-10 08:00' EndTime='2026-12-10 09:30' Place='Aduana' Description='Pedimento 1' CategoryID='0'/][/r]");
            Assert.Contains("Subject='Cruce Nogales'", scheduler.GetCallbackResult());

            // The loaded range contains the event's start, so the result must list it with its
            // subject and place.
            scheduler.RaiseCallbackEvent("[r rid='2' type='EventsLoad' start='2026-12-01' end='2026-12-31'/]");
            var loaded = scheduler.GetCallbackResult();
            Assert.StartsWith("<result rid='2' type='EventsLoad'>", loaded);
            Assert.Contains("Subject='Cruce Nogales'", loaded);
            Assert.Contains("Place='Aduana'", loaded);
        }
    }
}
