/*
 * Drives ReleaseConfigurationBLL.Insert, turning each attempt into a string: the new id, or the
 * refusal's message code. The rows of the test's company in EC_CONFIGURACION_ENTREGA are counted
 * after each case. Configuration gives a fixed template in which only the part model and the date
 * range vary.
 */
using System;
using System.Reflection;
using IBatisNet.DataMapper;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using Xunit;

namespace SupplyTrack.Tests.BLL
{
    /// <summary>ReleaseConfigurationBLL (Pop_ReleaseConfiguration) on MariaDB (Maps/ReleaseConfiguration.xml).</summary>
    public class ReleaseConfigurationTests
    {
        public ReleaseConfigurationTests()
        {
            BllData.EnsureMaps("ReleaseConfiguration");
        }

        static ReleaseConfiguration Configuration(int idPartModel, DateTime initial, DateTime? final)
        {
            return new ReleaseConfiguration
            {
                IdSupplierLocation = 11, IdCustomerLocation = 12, IdPartModel = idPartModel, InitialDate = initial, FinalDate = final,
                NumberFirmEvents = 2, QuantityPerEvent = 100m, MaxTimeBetweenEvents = 24m, UMTime = 'H', Type = 'R'
            };
        }

        // Insert as the page calls it: the id, or the message of the validation that refused it
        static string Insert(int company, ReleaseConfiguration configuration)
        {
            var bll = new ReleaseConfigurationBLL(BllData.Login(company));
            try
            {
                // A successful insert's id becomes digits, which the tests recognise with
                // ^[0-9]+$.
                return bll.Insert(configuration).ToString();
            }
            catch (SupplyTrackValidationException ex)
            {
                // Insert leaves its transaction open when Validate refuses (reported): end it, as the next call needs
                var mapper = (ISqlMapper)typeof(ReleaseConfigurationBLL).BaseType.GetField("mapper", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bll);
                // The mapper is read by reflection from a private field of the BLL's base class,
                // and it is rolled back only while a session is still started.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                return ex.Message;
            }
        }

        static long Count(int company)
        {
            return (long)BllData.Scalar("SELECT COUNT(*) FROM EC_CONFIGURACION_ENTREGA WHERE IdCompany = " + company);
        }

        [Fact]
        public void Insert_RefusesAConfigurationWithoutFirmOrForecastEvents()
        {
            int company = BllData.UniqueNumber();
            var noEvents = Configuration(13, new DateTime(2024, 1, 1), null);
            // With neither firm nor forecast events the insert is refused; forecastOnly shows that
            // forecast events alone are enough.
            noEvents.NumberFirmEvents = 0;
            var forecastOnly = Configuration(13, new DateTime(2024, 1, 1), null);
            forecastOnly.NumberFirmEvents = 0;
            forecastOnly.NumberForecastEvents = 3;

            Assert.Equal("BLL274", Insert(company, noEvents));
            Assert.Equal(0, Count(company));
            Assert.Matches("^[0-9]+$", Insert(company, forecastOnly));
            Assert.Equal(1, Count(company));
        }

        [Fact]
        public void Insert_RefusesAConfigurationThatOverlapsAnotherOfTheSameLocationsAndPart()
        {
            int company = BllData.UniqueNumber();
            // The first range runs from January 1 to March 31, 2024, for part 13.
            Assert.Matches("^[0-9]+$", Insert(company, Configuration(13, new DateTime(2024, 1, 1), new DateTime(2024, 3, 31))));

            // March 1 to June 30 overlaps the first range for the same locations and part, so it
            // is refused; the same dates for part 14 go through.
            string overlapping = Insert(company, Configuration(13, new DateTime(2024, 3, 1), new DateTime(2024, 6, 30)));
            string otherPart = Insert(company, Configuration(14, new DateTime(2024, 3, 1), new DateTime(2024, 6, 30)));
            // An open-ended range starting April 1, the day after the first range ends, does not
            // overlap it.
            string following = Insert(company, Configuration(13, new DateTime(2024, 4, 1), null));

            Assert.Equal("BLL279", overlapping);
            Assert.Matches("^[0-9]+$", otherPart);
            Assert.Matches("^[0-9]+$", following);
            // The first configuration plus the two accepted here.
            Assert.Equal(3, Count(company));
        }
    }
}
