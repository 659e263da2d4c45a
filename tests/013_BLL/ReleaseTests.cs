/*
 * Runs ReleaseBLL.InsertHeaderRelease against the database BllData prepares, with a fresh company
 * number per test so its queries see only that test's rows. OrderLine stores the company's
 * Settings row and a 500-unit order line. Schedule builds a release on that line with one firm
 * event that accumulates 200 and one forecast event that brings the total to the value passed.
 * With 500 the insert succeeds and the release takes the line's quantity, both on the object and
 * in ST_Release. With 501 it throws a validation exception and stores nothing for the company.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using Xunit;

namespace SupplyTrack.Tests.BLL
{
    /// <summary>ReleaseBLL.InsertHeaderRelease (the ReleaseHeaderDetail web service) on MariaDB (Maps/Release.xml,
    /// ReleaseConfiguration.xml): a release's events may not accumulate more than its order line's quantity.</summary>
    public class ReleaseTests
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so the maps are ensured again before every
        /// test.
        /// </summary>
        public ReleaseTests()
        {
            BllData.EnsureMaps("Release", "ReleaseConfiguration", "Settings", "Logs");
        }

        // A company whose releases need events (AllowInsertEmptyRelease 0) and an order line of 500 of a part
        static int OrderLine(int company)
        {
            BllData.Execute("INSERT INTO Settings (IdCompany, AllowInsertEmptyRelease) VALUES (" + company + ", 0)");
            // The company number doubles as IdOrden, so each company gets an order of its own; the
            // id BllData.Insert returns becomes the release's IdOrderDetail.
            return BllData.Insert("INSERT INTO ST_PartesXOrdenCompra (IdOrden, Item, IdParte, CantidadUMC) VALUES (" + company + ", 1, 13, 500)");
        }

        static ReleaseDetail Event(int day, decimal quantity, decimal accumulated, bool firm)
        {
            // Accumulated is passed in and not derived from Quantity, so the caller keeps the two
            // consistent; the day picks the date within one fixed month.
            return new ReleaseDetail { Date = new DateTime(2024, 1, day), Quantity = quantity, Accumulated = accumulated, Firm = firm };
        }

        static Release Schedule(int company, int idOrderDetail, decimal forecastAccumulated)
        {
            // The forecast quantity is the amount above the firm 200, so its Accumulated equals
            // forecastAccumulated: 500 gives a forecast of 300, and 501 gives 301.
            return new Release
            {
                IdCompany = company, Number = "R" + company, Type = 'S', Date = new DateTime(2024, 1, 2), IdOrderDetail = idOrderDetail,
                IdSupplierLocation = 11, IdCustomerLocation = 12, IdOriginLocation = 11, IdDestinationLocation = 12, Status = "A", CreationMode = "W",
                LstFirmDetails = new List<ReleaseDetail> { Event(8, 200m, 200m, true) },
                LstForeCastDetails = new List<ReleaseDetail> { Event(15, forecastAccumulated - 200m, forecastAccumulated, false) }
            };
        }

        [Fact]
        public void InsertHeaderRelease_TakesTheOrderLinesQuantity_AndEventsUpToIt()
        {
            int company = BllData.UniqueNumber();
            var release = Schedule(company, OrderLine(company), 500m);

            int id = new ReleaseBLL(BllData.Login(company)).InsertHeaderRelease(release);

            // The insert fills OrderQuantity on the object passed; the row read back by the
            // returned id and the company shows the same value reached ST_Release.
            Assert.Equal(500m, release.OrderQuantity);
            Assert.Equal(500m, Convert.ToDecimal(BllData.Scalar("SELECT OrderQuantity FROM ST_Release WHERE IdRelease = " + id + " AND IdCompany = " + company)));
        }

        [Fact]
        public void InsertHeaderRelease_RefusesEventsThatAccumulateMoreThanTheOrderLine()
        {
            int company = BllData.UniqueNumber();
            var release = Schedule(company, OrderLine(company), 501m);

            // An accumulated 501 exceeds the line's 500 by one, the smallest overrun; the
            // refusal's message is the code BLL263, not text.
            var refusal = Assert.Throws<SupplyTrackValidationException>(() => new ReleaseBLL(BllData.Login(company)).InsertHeaderRelease(release));

            Assert.Equal("BLL263", refusal.Message);
            // A count of zero for the company shows the refused release left no row behind.
            Assert.Equal(0L, (long)BllData.Scalar("SELECT COUNT(*) FROM ST_Release WHERE IdCompany = " + company));
        }
    }
}
