// Module 14's pre-packing of a purchase invoice through the running site: Pop_PackagesConfiguration opened for invoice
// FAC-53403 (Pag_AddPurchaseInvoice's pre-packing button) packs its line of 10 pieces of part 52772 in the supplier's box
// of 5 (package setting 1403) and closes the list: the list is closed with its two boxes, their content and invoice.
using System.Collections.Generic;
using MySqlConnector;
using SupplyTrack.Tests.Start;
using Xunit;

namespace SupplyTrack.Tests.Modules
{
    /// <summary>
    /// Classes in the xUnit collection "Site" run one after another, never in parallel, and share
    /// one SiteFixture, which xUnit passes to the constructor.
    /// </summary>
    [Collection("Site")]
    public class Module14PrePackingTests
    {
        readonly SiteFixture site;

        public Module14PrePackingTests(SiteFixture site)
        {
            this.site = site;
        }

        /// <summary>
        /// Opens a new connection to SiteFixture.Db for each call and returns the first column of
        /// the first row, or null when the statement returns no rows; for DELETE and UPDATE batches
        /// the result is ignored and only the side effect counts.
        /// </summary>
        static object Scalar(string sql)
        {
            using (var cn = new MySqlConnection(SiteFixture.Db))
            {
                cn.Open();
                using (var cmd = new MySqlCommand(sql, cn)) return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void AnInvoiceIsPrePackedAndItsListClosed()
        {
            Scalar("DELETE FROM ST_RelPrePackageContentInvoiceOrder WHERE IdInvoice = 53403; " +
                "DELETE FROM ST_PrePackageContent WHERE IdPrePackingListDetail IN (SELECT IdPrePackingListDetail FROM ST_PrePackingListDetail WHERE IdInvoiceDetail = 53403); " +
                "DELETE FROM ST_PreBLPackage WHERE IdPrePackingList IN (SELECT IdPrePackingList FROM ST_PrePackingListDetail WHERE IdInvoiceDetail = 53403); " +
                "DELETE FROM ST_PrePackingListDetail WHERE IdInvoiceDetail = 53403");
            var c = new SiteClient(site);
            c.Get("/WEB/Forms/Pop_PackagesConfiguration.aspx?IdInvoice=53403");
            // The popup must offer package setting 1403 before anything is packed.
            Assert.Contains("value=\"1403\"", c.Html);
            // The two posts must come in this order: the first generates the packages and the
            // second selects them and closes the list.
            c.Post(new Dictionary<string, string> { { "cbPack", "on" }, { "btnGeneratePackages", "OK" } });
            c.Post(new Dictionary<string, string> { { "cbSelectPackage", "on" }, { "btnClose", "OK" } });
            // A single joined row proves every fact at once: 10 pieces in boxes of 5 give
            // PackageQuantity 2 with QtyCUM 5 each and 0 pieces left without a package, all linked
            // back to invoice 53403.
            Assert.Equal(1L, System.Convert.ToInt64(Scalar("SELECT COUNT(*) FROM ST_PrePackingListDetail d " +
                "JOIN ST_PrePackingList l ON l.IdPrePackingList = d.IdPrePackingList JOIN ST_PreBLPackage p ON p.IdPrePackingList = l.IdPrePackingList " +
                "JOIN ST_PrePackageContent c ON c.IdPreBLPackage = p.IdPreBLPackage AND c.IdPrePackingListDetail = d.IdPrePackingListDetail " +
                "JOIN ST_RelPrePackageContentInvoiceOrder r ON r.IdPrePackageContent = c.IdPrePackageContent " +
                "WHERE d.IdInvoiceDetail = 53403 AND d.CantidadsinEmpaque = 0 AND l.Closed = 1 AND p.IdPackageSetting = 1403 AND p.PackageQuantity = 2 " +
                "AND c.IdPart = 52772 AND c.IdSupplier = 9001 AND c.QtyCUM = 5 AND r.IdInvoice = 53403")));
        }
    }
}
