/*
 * Seeds a service, an invoice and two existing lines directly in SQL, then calls
 * InvoiceServiceDetailBLL.insertManually. One test reads the stored line back as a single
 * pipe-joined string to check its numbering and currency conversion. The other checks each refusal
 * code and that the line count stays at two.
 */
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using Xunit;

namespace SupplyTrack.Tests.BLL
{
    /// <summary>InvoiceServiceDetailBLL (a service invoice's lines) on MariaDB (Maps/CatService.xml, Factura.xml,
    /// TipoCambio.xml, InvoiceServiceDetail.xml).</summary>
    public class InvoiceServiceDetailTests
    {
        public InvoiceServiceDetailTests()
        {
            BllData.EnsureMaps("CatService", "Factura", "TipoCambio", "InvoiceServiceDetail");
        }

        // a service and an invoice in the currency `invoiceCurrency` that already has lines 10 and 20
        static int Invoice(int invoiceCurrency, out int service)
        {
            service = BllData.Insert("INSERT INTO CatService (IdAnnex, Name) VALUES (1, 'Maniobras')");
            // The currency id doubles as the invoice number suffix, so each run's invoice can be
            // told apart.
            int invoice = BllData.Insert("INSERT INTO Factura (NumeroFactura, IdMoneda) VALUES ('ST-" + invoiceCurrency + "', " + invoiceCurrency + ")");
            BllData.Execute("INSERT INTO InvoiceServiceDetail (IdInvoice, Item, IdService, IdAnnex, Quantity, UnitaryPrice, Amount, Total, TotalServiceCurrency) VALUES "
                + "(" + invoice + ", 10, " + service + ", 1, 1, 5, 5, 5, 5), (" + invoice + ", 20, " + service + ", 1, 1, 5, 5, 5, 5)");
            return invoice;
        }

        [Fact]
        public void InsertManually_NumbersTheLineAfterTheLast_AndTakesItsAmountsToTheInvoicesCurrency()
        {
            // Two consecutive unique numbers serve as currency ids: the invoice is in pesos and
            // the line in dollars.
            int pesos = BllData.UniqueNumber(), dollars = pesos + 1, service;
            int invoice = Invoice(pesos, out service);
            // Two dollar-to-peso rates with different start dates; the expected figures below
            // match the later one, 17.25.
            BllData.Execute("INSERT INTO TipoCambio (IdMonedaOrigen, IdMonedaDestino, TipoDeCambio, FechaInicial) VALUES "
                + "(" + dollars + ", " + pesos + ", 16.50, '2024-01-01'), (" + dollars + ", " + pesos + ", 17.25, '2024-06-01')");
            var line = new InvoiceServiceDetail
            {
                IdInvoice = invoice, IdAnnex = 1, IdService = service, Quantity = 3, UnitaryPrice = 10m, Tax = 5m, IdCurrency = dollars
            };

            int id = new InvoiceServiceDetailBLL(BllData.Login(1)).insertManually(line);

            // Worked through: Item 30 follows the last line, 20, by 10. The unit price is 10 x
            // 17.25 = 172.5, the amount 3 x 172.5 = 517.5, and the total 517.5 + tax 5 = 522.5. In
            // the service's own currency the total is 3 x 10 + 5 = 35.
            Assert.Equal("30|172.5000|517.5000|522.5000|35.0000", BllData.Scalar(
                "SELECT CONCAT_WS('|', Item, UnitaryPrice, Amount, Total, TotalServiceCurrency) FROM InvoiceServiceDetail WHERE IdInvoiceServiceDetail = " + id));
        }

        [Fact]
        public void InsertManually_RefusesALineWithoutQuantityOrPrice_OrWithTheNumberOfAnotherLine()
        {
            int pesos = BllData.UniqueNumber(), service;
            int invoice = Invoice(pesos, out service);
            var bll = new InvoiceServiceDetailBLL(BllData.Login(1));

            // ThrowsAny accepts the validation exception or any subclass of it.
            var noQuantity = Assert.ThrowsAny<SupplyTrackValidationException>(() => bll.insertManually(new InvoiceServiceDetail
                { IdInvoice = invoice, IdAnnex = 1, IdService = service, Quantity = 0, UnitaryPrice = 10m, IdCurrency = pesos }));
            var noPrice = Assert.ThrowsAny<SupplyTrackValidationException>(() => bll.insertManually(new InvoiceServiceDetail
                { IdInvoice = invoice, IdAnnex = 1, IdService = service, Quantity = 2, UnitaryPrice = 0m, IdCurrency = pesos }));
            var taken = Assert.ThrowsAny<SupplyTrackValidationException>(() => bll.insertManually(new InvoiceServiceDetail
                { IdInvoice = invoice, Item = 20, IdAnnex = 1, IdService = service, Quantity = 2, UnitaryPrice = 10m, IdCurrency = pesos }));

            Assert.Equal("1BLL124", noQuantity.Message);
            Assert.Equal("1BLL125", noPrice.Message);
            Assert.Equal("1BLL126", taken.Message);
            // None of the three refused calls added a row; only the two seeded lines remain.
            Assert.Equal(2L, BllData.Scalar("SELECT COUNT(*) FROM InvoiceServiceDetail WHERE IdInvoice = " + invoice));
        }
    }
}
