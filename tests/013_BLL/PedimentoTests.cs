/*
 * Builds export pedimentos straight in SQL: their clave, the DTA contribution linked to that clave
 * for the company, the presentation and payment dates, and the partial shipments. It then runs
 * CalcularContribuciones and reads back the header-level DTA row (the one with no IdPartida) as
 * form of payment and amount.
 */
using System;
using System.IO;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using Xunit;

namespace SupplyTrack.Tests.BLL
{
    /// <summary>PedimentoBLL.CalcularContribuciones (a pedimento's contributions: the DTA at its header) on MariaDB
    /// (Maps/PedimentoContribuciones.xml, db/schema.sql and db/procedures.sql).</summary>
    public class PedimentoTests
    {
        public PedimentoTests()
        {
            BllData.EnsureMaps("PedimentoContribuciones"); // with db/procedures.sql
        }

        // an export pedimento (clave A1) of `company`, presented and paid on the dates given, whose clave pays the DTA
        static int Export(int company, string presented, string paid, int partialShipments)
        {
            // Each call inserts its own clave and cuota rows, so pedimentos built in one test
            // never share them.
            int clave = BllData.Insert("INSERT INTO GT_ClavesPedimento (Clave) VALUES ('A1')");
            int dta = BllData.Insert("INSERT INTO GT_Cuotas (Clave, TipoAplicacion) VALUES ('DTA', '$')");
            BllData.Execute("INSERT INTO GT_ContribucionesXClavePedimento (IdClavePedimento, IdContribucion, IdCompany) VALUES (" + clave + ", " + dta + ", " + company + ")");
            int pedimento = BllData.Insert("INSERT INTO GT_Prepedimento (IdCompany, TipoOperacion, IdClavePedimento, FechaPresentacion, FechaPago) VALUES ("
                + company + ", 2, " + clave + ", '" + presented + "', '" + paid + "')");
            for (int i = 0; i < partialShipments; i++)
                BllData.Execute("INSERT INTO GT_PartialShipment (IdPrepedimento) VALUES (" + pedimento + ")");
            return pedimento;
        }

        static object HeaderDTA(int pedimento)
        {
            return BllData.Scalar("SELECT CONCAT_WS('|', IdFormaPago, Importe) FROM GT_ContribucionesXPedimentoSAAIM3 WHERE IdPartida IS NULL AND IdPrepedimento = " + pedimento);
        }

        [Fact]
        public void CalcularContribuciones_ChargesAnExportTheDTAOncePerPartialShipment_UpdatedWhenPaidLate()
        {
            // The year falls between 2100 and 2899 and depends on the company, so the factor row
            // replaced below is unlikely to be the one another run relies on.
            int company = BllData.UniqueNumber(), year = 2100 + company % 800;
            int onTime = Export(company, "2024-03-01", "2024-03-20", 2);
            // The late export belongs to a second company and has no partial shipments, yet it is
            // still charged the DTA once.
            int late = Export(company + 1, year + "-01-02", year + "-02-20", 0);
            // The factor is set for February, the month the late export is paid in.
            BllData.Execute("REPLACE INTO GT_FactorActualizacion (Anio, Mes, Factor) VALUES (" + year + ", 2, 1.1000)");

            new PedimentoBLL(BllData.Login(company)).CalcularContribuciones(onTime);
            new PedimentoBLL(BllData.Login(company + 1)).CalcularContribuciones(late);

            Assert.Equal("9|634.00", HeaderDTA(onTime)); // the export's DTA (317) for each of its 2 partial shipments, forma de pago 9
            // 317 x 1.1 = 348.7, stored as 349.00.
            Assert.Equal("9|349.00", HeaderDTA(late));   // paid 49 days after presentation: 317 by the month's factor 1.1, rounded
        }

        [Fact]
        public void CalcularContribuciones_RefusesAPedimentoPaidMoreThan30DaysLate_WhenItsMonthHasNoFactor()
        {
            int company = BllData.UniqueNumber();
            // January 2 to February 20 is 49 days, past the 30-day limit, and this test inserts no
            // factor for 1990.
            int pedimento = Export(company, "1990-01-02", "1990-02-20", 0);

            var refused = Assert.ThrowsAny<SupplyTrackValidationException>(() => new PedimentoBLL(BllData.Login(company)).CalcularContribuciones(pedimento));

            Assert.Equal("No hay un factor de actualización para la fecha.", refused.Message); // Errors.NoFactorActualizacion
            Assert.Null(HeaderDTA(pedimento));
        }
    }
}
