/*
 * Builds the follow-on delivery schedule (a release) for an order line. GenerateNewRelease acts
 * only while the quantity already released is below the ordered quantity and the matching release
 * configuration allows it. It reuses the previous release's details plus one new event, splits
 * them into firm and forecast events, inserts the release and then its details, and recomputes
 * consumption rates for the linked max/min stock location. The file also fills the print data set
 * and localized labels for a custom broker invoice. The remaining helpers each wrap one DAL call
 * and rethrow failures with a message naming tier, class and method.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using MELTEMEX.Schedule;
using System.Data;
using System.Globalization;
using System.Security.Cryptography;
using MELTEMEX.SupplyTrack.Clases;
using Microsoft.ApplicationBlocks.Data;
//using SupplyTrack.Constants; (declared by no file; a namespace of that name would hide the Constants class)
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using Excel = Microsoft.Office.Interop.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using IBatisNet.DataMapper;
using log4net;

namespace SupplyTrack.BLL
{
    public partial class FacturaBLL : GenericBLL<Objects.Factura, DAL.FacturaDAL, Int32, Objects.FacturaFinder>
    {
        /// <param name="originalRelease">The release originally to process</param>
        private void GenerateNewRelease(Release originalRelease)
        {
            // The order line supplies the ordered quantity (CantidadUMC) and the part; both the
            // continuation test and the per-event balance below are measured against it.
            OrdenDetalle orderDetail = SelectOrderDetail(originalRelease.IdOrderDetail);
            Release nuevoRelease = new Release();

            // A new release is produced only while the accumulated quantity is below the ordered
            // quantity; for example, 100 ordered and 100 accumulated does nothing.
            if (originalRelease.FinalAccumulated < orderDetail.CantidadUMC)
            {
                // This timestamp serves as the new release's date, its creation date and the date
                // range of the configuration search.
                nuevoRelease.Date = DateTime.Now;

                ReleaseConfiguration configuration = new ReleaseConfiguration();
                // An explicit configuration id on the release wins. Otherwise a configuration is
                // searched for by supplier, customer, origin and destination locations, part,
                // type, company and today's date, and the first match is taken.
                if (originalRelease.IdReleaseConfiguration > 0)
                {
                    configuration = SelectReleaseConfiguration(originalRelease.IdReleaseConfiguration);
                }
                else
                {
                    ReleaseConfigurationFinder finder = new ReleaseConfigurationFinder();
                    finder.IdSupplierLocation = originalRelease.IdSupplierLocation;
                    finder.IdCustomerLocation = originalRelease.IdCustomerLocation;
                    finder.IdOriginLocation = originalRelease.IdOriginLocation;
                    finder.IdDestinationLocation = originalRelease.IdDestinationLocation;
                    finder.IdPartModel = orderDetail.IdParte;
                    finder.InitialDate = nuevoRelease.Date;
                    finder.FinalDate = nuevoRelease.Date;
                    finder.SearchConfiguration = true;
                    finder.Type = originalRelease.Type;
                    finder.IdCompany = idCompany;

                    IList<ReleaseConfiguration> configurations = SelectReleaseConfiguration(finder);
                    if (configurations.Count > 0) configuration = configurations[0];
                }
                // Nothing is generated unless a configuration was actually found (positive id) and
                // it has GenerateNewRelease set.
                if (configuration.IdReleaseConfiguration > 0 && configuration.GenerateNewRelease)
                {
                    ReleaseDetailFinder finder = new ReleaseDetailFinder();
                    finder.IdRelease = originalRelease.IdRelease;
                    // For an accepted release ("A") the query filters on IdReleaseDetailP = -1,
                    // and the same marker is written back onto the copied details in the loop
                    // below.
                    if (originalRelease.Status == "A") finder.IdReleaseDetailP = -1;

                    List<ReleaseDetail> originalReleaseDetails = new List<ReleaseDetail>();
                    originalReleaseDetails.AddRange(SelectReleaseDetail(finder));
                    // The first detail in query order is kept before sorting so it can be dropped
                    // later; with no details returned, this indexing throws.
                    ReleaseDetail originalReleaseDetailFirst = originalReleaseDetails[0];
                    // The pivot below is dated from whatever detail ends up last after sorting
                    // with ReleaseDetailDateComparer.
                    originalReleaseDetails.Sort(new ReleaseDetailDateComparer());

                    //generate a new pivot detail
                    ReleaseDetail pivotDetail = new ReleaseDetail();
                    // The new event follows the last detail by the configured maximum gap, for
                    // example 2 days after a last date of the 10th gives the 12th, and it carries
                    // QuantityPerEvent.
                    pivotDetail.Date = originalReleaseDetails[originalReleaseDetails.Count - 1].Date + getReleaseConfigurationTimeSpan(configuration);
                    pivotDetail.ConfirmedDate = pivotDetail.Date;
                    pivotDetail.Quantity = configuration.QuantityPerEvent;
                    pivotDetail.ConfirmedQuantity = pivotDetail.Quantity;
                    originalReleaseDetails.Add(pivotDetail);
                    // Adding the pivot and removing the kept first detail shifts the schedule
                    // window by one event while keeping its length.
                    originalReleaseDetails.Remove(originalReleaseDetailFirst);

                    int maximumFirm;
                    // When both firm and forecast counts are zero, every event can be firm.
                    // Otherwise at most NumberFirmEvents events are firm, so a configuration with
                    // 0 firm and 3 forecast yields no firm events and nothing is inserted.
                    if (configuration.NumberFirmEvents == 0 && configuration.NumberForecastEvents == 0)
                    {
                        maximumFirm = originalReleaseDetails.Count;
                    }
                    else
                    {
                        maximumFirm = configuration.NumberFirmEvents;
                    }

                    // Accumulation starts from the previous release's final accumulated quantity,
                    // and balance is what the order line still lacks.
                    decimal accumulated = originalRelease.FinalAccumulated;
                    decimal balance = orderDetail.CantidadUMC - accumulated;
                    foreach (ReleaseDetail releaseDetail in originalReleaseDetails)
                    {
                        ReleaseDetail rd = releaseDetail;
                        // Events past the point where the order is fully covered are dropped
                        // instead of being carried over with zero quantity.
                        if (balance <= 0)
                        {
                            break;
                        }
                        // Firm status fills up first: with maximumFirm 2 and five events, the
                        // first two in sorted order are firm and the other three are forecast.
                        rd.Firm = nuevoRelease.LstFirmDetails.Count < maximumFirm;
                        if (originalRelease.Status == "A")
                        {
                            // Accepted releases carry forward their confirmed date and quantity as
                            // the planned values.
                            rd.Date = rd.ConfirmedDate;
                            rd.Quantity = rd.ConfirmedQuantity;
                            rd.IdReleaseDetailP = -1;
                        }
                        // The last event is trimmed to the remaining balance. With 100 ordered and
                        // 70 accumulated, events of 20, 20 and 20 become 20 (running total 90),
                        // then 10 (total 100), and the loop stops before the third.
                        if (rd.Quantity > balance)
                        {
                            rd.Quantity = balance;
                            rd.ConfirmedQuantity = balance;
                        }
                        // Accumulated is a running total stored on each event, and received
                        // quantity restarts at zero for the new release.
                        rd.Accumulated = accumulated = accumulated + rd.Quantity;
                        rd.ReceivedQuantity = 0;
                        balance = orderDetail.CantidadUMC - accumulated;
                        if (rd.Firm) nuevoRelease.LstFirmDetails.Add(rd);
                        else nuevoRelease.LstForeCastDetails.Add(rd);
                    }
                    // A release is only saved when it has at least one firm event.
                    if (nuevoRelease.LstFirmDetails.Count > 0)
                    {
                        nuevoRelease.IdCompany = idCompany;
                        // The number is derived from the previous release's number; see
                        // GenerateNumber for the increment rules.
                        nuevoRelease.Number = GenerateNumber(originalRelease.Number);
                        nuevoRelease.DateCreated = nuevoRelease.Date;
                        nuevoRelease.DateAccepted = null;
                        nuevoRelease.IdSupplierLocation = originalRelease.IdSupplierLocation;
                        nuevoRelease.IdCustomerLocation = originalRelease.IdCustomerLocation;
                        nuevoRelease.IdOriginLocation = originalRelease.IdOriginLocation;
                        nuevoRelease.IdDestinationLocation = originalRelease.IdDestinationLocation;
                        nuevoRelease.IdOrderDetail = originalRelease.IdOrderDetail;
                        // Both the starting and final accumulated quantities begin at the previous
                        // release's final accumulated value.
                        nuevoRelease.Accumulated = originalRelease.FinalAccumulated;
                        nuevoRelease.FinalAccumulated = originalRelease.FinalAccumulated;
                        // The new release links back to the one it continues.
                        nuevoRelease.IdPreviousRelease = originalRelease.IdRelease;
                        nuevoRelease.CreatedBy = login;
                        nuevoRelease.AcceptedBy = string.Empty;
                        nuevoRelease.Type = originalRelease.Type;
                        nuevoRelease.Status = "N";
                        nuevoRelease.CreationMode = "I";
                        nuevoRelease.IdReleaseConfiguration = configuration.IdReleaseConfiguration;

                        //insert Release
                        nuevoRelease.IdRelease = InsertRelease(nuevoRelease);

                        // Insert firm Release Details
                        foreach (ReleaseDetail releaseDetail in nuevoRelease.LstFirmDetails)
                        {
                            // Firm details are inserted before forecast details, each receiving
                            // its own generated id.
                            ReleaseDetail rd = releaseDetail;
                            rd.IdRelease = nuevoRelease.IdRelease;
                            rd.IdReleaseDetail = InsertReleaseDetail(rd);
                        }

                        //insert forecast Release Details
                        foreach (ReleaseDetail releaseDetail in nuevoRelease.LstForeCastDetails)
                        {
                            ReleaseDetail rd = releaseDetail;
                            rd.IdRelease = nuevoRelease.IdRelease;
                            rd.IdReleaseDetail = InsertReleaseDetail(rd);
                        }
                        // Consumption rates are recomputed from the newly inserted schedule, using
                        // the details still held in the release's two lists.
                        updateMaxMinConfigurationLocationFromRelease(nuevoRelease);
                    }
                }
            }
        }

        /// <summary>
        /// Updates location information based on the schedule of a release
        /// </summary>
        /// <param name="release">The release to get information from</param>
        private void updateMaxMinConfigurationLocationFromRelease(Objects.Release release)
        {
            // Firm and forecast events are merged and sorted together, so gaps between events are
            // measured across both kinds.
            MaxMinConfigFinder configurationFinder = new MaxMinConfigFinder();
            RelMaxMinConfigLocationFinder locationFinder = new RelMaxMinConfigLocationFinder();
            List<ReleaseDetail> details = new List<ReleaseDetail>();
            decimal maxValue = 0;
            decimal minValue = 0;
            TimeSpan shorterTimeSpan = TimeSpan.Zero;
            TimeSpan longerTimeSpan = TimeSpan.Zero;

            details.AddRange(release.LstFirmDetails);
            details.AddRange(release.LstForeCastDetails);
            details.Sort(new ReleaseDetailDateComparer());

            Ubicacion supplierLocation = SelectUbicacion(release.IdSupplierLocation);
            Ubicacion customerLocation = SelectUbicacion(release.IdCustomerLocation);
            OrdenDetalle orderDetail = SelectOrderDetail(release.IdOrderDetail);

            configurationFinder.StartDate = configurationFinder.EndDate = release.Date;
            // The max/min configuration is keyed on the supplier location's entity when that
            // location's TipoEntidad is "P", and otherwise on the customer location's entity,
            // together with the part and the release date.
            configurationFinder.IdSupplierCustomer = supplierLocation.TipoEntidad == "P" ?
                supplierLocation.IdEntidad : customerLocation.IdEntidad;
            configurationFinder.IdPartModel = orderDetail.IdParte;

            IList<MaxMinConfig> configurations = SelectMaxMinConfig(configurationFinder);
            if (configurations != null && configurations.Count > 0)
            {
                // Only the first matching configuration is used. Its location row is matched by
                // destination as location and origin as previous location, and only rows flagged
                // to update consumption from releases are considered.
                locationFinder.IdMaxMinConfig = configurations[0].IdMaxMinConfig;
                locationFinder.IdLocation = release.IdDestinationLocation;
                locationFinder.IdPreviousLocation = release.IdOriginLocation;
                locationFinder.UpdateConsumptionFromRelease = true;
                IList<RelMaxMinConfigLocation> locations = SelectRelMaxMinConfigLocation(locationFinder);

                if (locations != null && locations.Count > 0)
                {
                    RelMaxMinConfigLocation location = locations[0];
                    // The history record is created from the location before its quantities are
                    // recalculated, and it is inserted after the location is updated.
                    RelMaxMinConfigLocationHistory locationHistory = new RelMaxMinConfigLocationHistory(location);
                    locationHistory.Date = DateTime.Now;
                    for (int i = 0; i < details.Count; i++)
                    {
                        ReleaseDetail detail = details[i];
                        // A minimum of zero counts as "not yet set", so a zero-quantity event is
                        // replaced as minimum by the next event.
                        if (minValue == 0 || detail.Quantity < minValue)
                        {
                            minValue = detail.Quantity;
                            // Each event's span is the gap since the previous sorted event, and
                            // for the first event it is the gap since the release date; only that
                            // first case turns a zero gap into one hour.
                            if (i > 0)
                            {
                                shorterTimeSpan = (TimeSpan)(details[i].Date - details[i - 1].Date);
                            }
                            else
                            {
                                shorterTimeSpan = (TimeSpan)(details[i].Date - release.Date);
                                if (shorterTimeSpan == TimeSpan.Zero) shorterTimeSpan = TimeSpan.FromHours(1);
                            }
                        }
                        // The maximum uses its own span in the same way, so the maximum and the
                        // minimum rates can come from different gaps.
                        if (detail.Quantity > maxValue)
                        {
                            maxValue = detail.Quantity;
                            if (i > 0)
                            {
                                longerTimeSpan = (TimeSpan)(details[i].Date - details[i - 1].Date);
                            }
                            else
                            {
                                longerTimeSpan = (TimeSpan)(details[i].Date - release.Date);
                                if (longerTimeSpan == TimeSpan.Zero) longerTimeSpan = TimeSpan.FromHours(1);
                            }
                        }
                    }

                    // Rates are quantity per hour. With the release at 08:00, 50 at 10:00 and 20
                    // at 14:00, the maximum is 50 over 2 h = 25 and the minimum is 20 over 4 h =
                    // 5. Two events with the same date give a zero span, and decimal division by
                    // it throws.
                    location.MaximumConsumptionQty = maxValue / (decimal)longerTimeSpan.TotalHours;
                    location.MinimumConsumptionQty = minValue / (decimal)shorterTimeSpan.TotalHours;
                    location.AverageConsumptionQty = RelMaxMinConfigLocationBLL.CalculateAverageConsumption(location);
                    // A zero average is replaced by 1 before the maximum, minimum and safety stock
                    // calculations run on the location.
                    if (location.AverageConsumptionQty == 0) location.AverageConsumptionQty = 1;
                    RelMaxMinConfigLocationBLL.CalculateMaximumStock(location);
                    RelMaxMinConfigLocationBLL.CalculateMinimumStock(location);
                    RelMaxMinConfigLocationBLL.CalculateSafetyStock(location);
                    UpdateRelMaxMinConfigLocation(location);
                    InsertRelMaxMinLocationHistory(locationHistory);
                }
            }
        }

        /// <summary>
        /// Generate new number based on the last one.
        /// </summary>
        /// <param name="number">the number to generate another one from</param>
        /// <returns>the new number created</returns>
        private string GenerateNumber(string number)
        {
            // Number increment rules: a fully numeric value is incremented ("007" becomes "8"). A
            // trailing "-n" suffix is incremented ("PO-7" becomes "PO-8"). Anything else gets "-1"
            // appended ("PO" becomes "PO-1").
            double num = 0;
            string newNumber = number;

            // Parsing uses the current culture, so a value such as "1.5" may parse as a decimal
            // and become "2.5".
            if (double.TryParse(number, out num))
            {
                num++;
                newNumber = num.ToString();
            }
            else
            {
                // The suffix branch needs a dash that is not the last character; "PO-" falls to
                // the else branch and becomes "PO--1".
                if (number.Contains("-") && number.LastIndexOf("-") < number.Length - 1)
                {
                    string temp = number.Substring(number.LastIndexOf("-") + 1);
                    // A failed TryParse leaves num at 0, so a non-numeric suffix keeps the whole
                    // text and appends "-1": "PO-X" becomes "PO-X-1".
                    bool res = double.TryParse(temp, out num);
                    num++;
                    if (res)
                    {
                        newNumber = number.Substring(0, number.LastIndexOf("-"));
                    }
                    newNumber += "-" + num;
                }
                else
                {
                    newNumber = number + "-1";
                }
            }
            return newNumber;
        }

        /// <summary>
        /// Get TimeSpan of a release configuration
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        private TimeSpan getReleaseConfigurationTimeSpan(ReleaseConfiguration configuration)
        {
            // MaxTimeBetweenEvents is read as hours unless UMTime is 'D' (×24) or 'W' (×168); 2
            // with 'D' gives 48 hours. Any other unit code keeps the multiplier of 1.
            int multiplier = 1;
            if (configuration != null)
            {
                switch (configuration.UMTime)
                {
                    case 'D': multiplier = 24; break;
                    case 'W': multiplier = 168; break;
                }
                return TimeSpan.FromHours((double)configuration.MaxTimeBetweenEvents * multiplier);
            }
            else
            {
                return TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Metodo utilizado para obtener la impresion de CustomBrokerInvoice
        /// </summary>
        /// <param name="idInvoice">Invoice a Imprimir</param>
        /// <param name="disaggregateTaxes">
        /// If true, the method generates a print for the invoice, but with the taxes discriminated per invoice line item
        /// </param>
        /// <returns>DataSet con el documento impreso</returns>
        private DataSet CustomBrokerInvoicePrintData(int idInvoice, bool disaggregateTaxes)
        {
            // The parameters are positional for the stored procedure: invoice id, then culture,
            // then the disaggregate flag, in that order.
            ArrayList parametros = new ArrayList();
            parametros.Add(idInvoice);
            parametros.Add(Culture);
            parametros.Add(disaggregateTaxes);

            clsObtenDS obtenDS = new clsObtenDS();

            // The procedure must return at least seven result sets in this fixed order. The report
            // looks tables up by the names assigned here, and fewer tables make the indexing
            // throw.
            DataSet ds1 = obtenDS.LeerSPEnDataSet("ST_SelectCustomBrokerInvoicePrintData", Connection, (object[])parametros.ToArray(typeof(object)));
            ds1.Tables[0].TableName = "Encabezado";
            // The tax table's name depends on the flag, so the report sees either the per-line tax
            // table or the summary one.
            ds1.Tables[1].TableName = disaggregateTaxes ? "ImpuestosDetalle" : "Impuestos";
            ds1.Tables[2].TableName = "Detalle";
            ds1.Tables[3].TableName = "Pedimentos";
            ds1.Tables[4].TableName = "Document";
            ds1.Tables[5].TableName = "OtherInvoicesList";
            ds1.Tables[6].TableName = "Retenciones";

            return ds1;
        }

        /// <summary>
        /// Metodo que sirve para obtener etiquetas en formato ReportParameters[] a partir de un idioma
        /// </summary>
        /// <param name="language">identificador del idioma deseado</param>
        /// <returns>Arreglo con formato ReportParameters[]</returns>
        private string[,] CustomBrokerInvoiceReportParameters(string language)
        {
            // The language tag must be one CreateSpecificCulture accepts; an unknown tag throws
            // before any label is read.
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo
                                .CreateSpecificCulture(language);

            // Each row pairs a report parameter name (column 0) with its localized text (column
            // 1). The array size must match the number of rows filled, because unfilled rows would
            // stay null.
            string[,] parameters = new string[50, 2];

            parameters[0, 0] = "title";
            // "title", "Invoice" and "Title" all resolve to the same "Invoice" resource text.
            parameters[0, 1] = Resources.SupplyTrack.ResourceManager.GetString("Invoice", culture);
            parameters[1, 0] = "WayBillNumber";
            parameters[1, 1] = Resources.SupplyTrack.ResourceManager.GetString("WayBillNumber", culture);
            parameters[2, 0] = "Insurance";
            parameters[2, 1] = Resources.SupplyTrack.ResourceManager.GetString("Insurance", culture);
            parameters[3, 0] = "TPSInvoice";
            parameters[3, 1] = Resources.SupplyTrack.ResourceManager.GetString("TPSInvoice", culture);
            parameters[4, 0] = "Invoice";
            parameters[4, 1] = Resources.SupplyTrack.ResourceManager.GetString("Invoice", culture);
            parameters[5, 0] = "WMSReception";
            parameters[5, 1] = Resources.SupplyTrack.ResourceManager.GetString("WMSReception", culture);
            parameters[6, 0] = "CargoRelease";
            parameters[6, 1] = Resources.SupplyTrack.ResourceManager.GetString("CargoRelease", culture);
            parameters[7, 0] = "Documents";
            parameters[7, 1] = Resources.SupplyTrack.ResourceManager.GetString("Documents", culture);
            parameters[8, 0] = "Title";
            parameters[8, 1] = Resources.SupplyTrack.ResourceManager.GetString("Invoice", culture);
            parameters[9, 0] = "Page";
            parameters[9, 1] = Resources.SupplyTrack.ResourceManager.GetString("Page", culture);
            parameters[10, 0] = "Supplier";
            parameters[10, 1] = Resources.SupplyTrack.ResourceManager.GetString("Supplier", culture);
            parameters[11, 0] = "Customer";
            parameters[11, 1] = Resources.SupplyTrack.ResourceManager.GetString("Customer", culture);
            parameters[12, 0] = "InvoiceNo";
            parameters[12, 1] = Resources.SupplyTrack.ResourceManager.GetString("InvoiceNo", culture);
            parameters[13, 0] = "ControlNo";
            parameters[13, 1] = Resources.SupplyTrack.ResourceManager.GetString("ControlNo", culture);
            parameters[14, 0] = "Date";
            parameters[14, 1] = Resources.SupplyTrack.ResourceManager.GetString("Date", culture);
            parameters[15, 0] = "TermsOfSale";
            parameters[15, 1] = Resources.SupplyTrack.ResourceManager.GetString("TermsOfSale", culture);
            parameters[16, 0] = "Bank";
            parameters[16, 1] = Resources.SupplyTrack.ResourceManager.GetString("Bank", culture);
            parameters[17, 0] = "Contract";
            parameters[17, 1] = Resources.SupplyTrack.ResourceManager.GetString("Contract", culture);
            parameters[18, 0] = "DueDate";
            parameters[18, 1] = Resources.SupplyTrack.ResourceManager.GetString("DueDate", culture);
            parameters[19, 0] = "CustomerPhone";
            parameters[19, 1] = Resources.SupplyTrack.ResourceManager.GetString("CustomerPhone", culture);
            parameters[20, 0] = "Purchaser";
            parameters[20, 1] = Resources.SupplyTrack.ResourceManager.GetString("Purchaser", culture);
            parameters[21, 0] = "DeliveryTo";
            parameters[21, 1] = Resources.SupplyTrack.ResourceManager.GetString("DeliveryTo", culture);
            parameters[22, 0] = "Item";
            parameters[22, 1] = Resources.SupplyTrack.ResourceManager.GetString("Item", culture);
            parameters[23, 0] = "PartNo";
            // Several parameter names differ from their resource keys, for example PartNo uses
            // "Part", CP uses "ZipCode", CustomForm uses "Pediment" and SalesTax uses
            // "TaxRetentions".
            parameters[23, 1] = Resources.SupplyTrack.ResourceManager.GetString("Part", culture);
            parameters[24, 0] = "Description";
            parameters[24, 1] = Resources.SupplyTrack.ResourceManager.GetString("Description", culture);
            parameters[25, 0] = "Quantity";
            parameters[25, 1] = Resources.SupplyTrack.ResourceManager.GetString("Quantity", culture);
            parameters[26, 0] = "UnitPrice";
            parameters[26, 1] = Resources.SupplyTrack.ResourceManager.GetString("UnitPrice", culture);
            parameters[27, 0] = "Tax";
            parameters[27, 1] = Resources.SupplyTrack.ResourceManager.GetString("Tax", culture);
            parameters[28, 0] = "Value";
            parameters[28, 1] = Resources.SupplyTrack.ResourceManager.GetString("Value", culture);
            parameters[29, 0] = "Remarks";
            parameters[29, 1] = Resources.SupplyTrack.ResourceManager.GetString("Remarks", culture);
            parameters[30, 0] = "CP";
            parameters[30, 1] = Resources.SupplyTrack.ResourceManager.GetString("ZipCode", culture);
            parameters[31, 0] = "TaxID";
            parameters[31, 1] = Resources.SupplyTrack.ResourceManager.GetString("TaxId", culture);
            parameters[32, 0] = "Location";
            parameters[32, 1] = Resources.SupplyTrack.ResourceManager.GetString("Location", culture);
            parameters[33, 0] = "Unit";
            parameters[33, 1] = Resources.SupplyTrack.ResourceManager.GetString("Unit", culture);
            parameters[34, 0] = "SubTotals";
            // ToUpper here uses the thread's current culture, not the report culture, and a
            // missing resource string would throw at this call.
            parameters[34, 1] = Resources.SupplyTrack.ResourceManager.GetString("Subtotals", culture).ToUpper();
            parameters[35, 0] = "Totals";
            parameters[35, 1] = Resources.SupplyTrack.ResourceManager.GetString("Totals", culture).ToUpper();
            parameters[36, 0] = "SurchargesSCM";
            parameters[36, 1] = Resources.SupplyTrack.ResourceManager.GetString("SurchargesSCM", culture);
            parameters[37, 0] = "Taxes";
            parameters[37, 1] = Resources.SupplyTrack.ResourceManager.GetString("Taxes", culture);
            parameters[38, 0] = "SalesTax";
            parameters[38, 1] = Resources.SupplyTrack.ResourceManager.GetString("TaxRetentions", culture);
            parameters[39, 0] = "SubTotal";
            parameters[39, 1] = Resources.SupplyTrack.ResourceManager.GetString("SubTotal", culture);
            parameters[40, 0] = "AdvancePayment";
            parameters[40, 1] = Resources.SupplyTrack.ResourceManager.GetString("AdvancedPayments", culture);
            parameters[41, 0] = "Total";
            parameters[41, 1] = Resources.SupplyTrack.ResourceManager.GetString("Total", culture);
            parameters[42, 0] = "TotalUS";
            parameters[42, 1] = Resources.SupplyTrack.ResourceManager.GetString("TotalUSD", culture);
            parameters[43, 0] = "CustomForm";
            parameters[43, 1] = Resources.SupplyTrack.ResourceManager.GetString("Pediment", culture);
            parameters[44, 0] = "Reference";
            parameters[44, 1] = Resources.SupplyTrack.ResourceManager.GetString("Reference", culture);
            parameters[45, 0] = "Number";
            parameters[45, 1] = Resources.SupplyTrack.ResourceManager.GetString("Number", culture);
            parameters[46, 0] = "Rate";
            parameters[46, 1] = Resources.SupplyTrack.ResourceManager.GetString("Rate", culture);
            parameters[47, 0] = "OtherCharges";
            parameters[47, 1] = Resources.SupplyTrack.ResourceManager.GetString("OtherCharges", culture);
            parameters[48, 0] = "Fees";
            parameters[48, 1] = Resources.SupplyTrack.ResourceManager.GetString("Fees", culture);
            parameters[49, 0] = "DocumentRelatedToAnotherInvoiceRemark";
            parameters[49, 1] = Resources.SupplyTrack.ResourceManager.GetString("DocumentRelatedToAnotherInvoice", culture);
            return parameters;
        }
        #region SelectDAL
        private IList<Ubicacion> SelectUbicacion(UbicacionFinder ubicacionFinder)
        {
            // The list starts empty and is replaced by the DAL result; any failure is rethrown, so
            // the empty list is never returned on error.
            IList<Ubicacion> ubicaciones = new List<Ubicacion>();
            UbicacionDAL ubicacionDAL = new UbicacionDAL();
            ubicacionDAL.Map = mapper;
            try
            {
                ubicaciones = ubicacionDAL.SelectUbicacion(ubicacionFinder);
            }
            catch (Exception ex)
            {
                // Failures are rethrown as a plain Exception carrying only the original message,
                // so the original exception type and stack trace are not kept; the other helpers
                // below do the same.
                throw new Exception("Error - Tier:DAL; Location:FacturaCompraBLL.cs; Class:UbicacionDAL; Method:SelectUbicacion;\n" + ex.Message);
            }
            return ubicaciones;
        }

        private IList<Insurance> SelectInsuranceDAL(InsuranceFinder finder)
        {
            InsuranceDAL dal = new InsuranceDAL();
            // Each DAL gets the BLL's shared mapper so that its queries run through the same
            // mapper instance as the rest of the operation.
            dal.Map = mapper;

            try
            {
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Erro-Tier:DAL; Location: FacturaBLL; Class:InsuranceDAL; Method: Select; Error: " + ex.Message);
            }
        }

        private Objects.Factura SelectInvoice(int id)
        {
            try
            {
                DAL.FacturaDAL dal = new DAL.FacturaDAL();
                dal.Map = mapper;
                // This returns the invoice header only; lines come from SelectInvoiceDetail and
                // SelectInvoiceServiceDetail.
                return dal.Select(id);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaBLL.cs; Class:FacturaVentaDAL; Method:Select;\n" + ex.Message);
            }
        }

        private OrdenDetalle SelectOrderDetail(int id)
        {
            try
            {
                DAL.OrdenDetalleDAL dal = new DAL.OrdenDetalleDAL();
                dal.Map = mapper;
                // GenerateNewRelease and the max/min update both read the ordered quantity and
                // part id from this record.
                return dal.Select(id);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaBLL.cs; Class:OrdenDetalleDAL; Method:Select;\n" + ex.Message);
            }
        }

        private ReleaseDetail SelectReleaseDetail(int id)
        {
            try
            {
                DAL.ReleaseDetailDAL dal = new DAL.ReleaseDetailDAL();
                dal.Map = mapper;
                return dal.Select(id);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaBLL.cs; Class:ReleaseDetailDAL; Method:Select;\n" + ex.Message);
            }
        }

        private Release SelectRelease(int id)
        {
            try
            {
                DAL.ReleaseDAL dal = new DAL.ReleaseDAL();
                dal.Map = mapper;
                return dal.Select(id);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaBLL.cs; Class:ReleaseDAL; Method:Select;\n" + ex.Message);
            }
        }

        private ReleaseConfiguration SelectReleaseConfiguration(int id)
        {
            try
            {
                DAL.ReleaseConfigurationDAL dal = new DAL.ReleaseConfigurationDAL();
                dal.Map = mapper;
                return dal.Select(id);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaBLL.cs; Class:ReleaseConfigurationDAL; Method:Select;\n" + ex.Message);
            }
        }

        private IList<DocumentoTransporte> SelectBL(DocumentoTransporteFinder finder)
        {
            try
            {
               // Transport documents are queried through DocumentoTransporteDAL using the given
               // finder.
               DAL.DocumentoTransporteDAL dal = new DAL.DocumentoTransporteDAL();
                dal.Map = mapper;
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaBLL.cs; Class:DocumentoTransporteDAL; Method:Select;\n" + ex.Message);
            }
        }

        private IList<FacturaDetalle> SelectInvoiceDetail(FacturaDetalleFinder finder)
        {
            DAL.FacturaDetalleDAL dal = new DAL.FacturaDetalleDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaBLL.cs; Class: FacturaDetalleDAL; Method: Select; " + ex.Message);
            }
        }

        private IList<FacturaDetalleServicio> SelectInvoiceServiceDetail(FacturaDetalleFinder finder)
        {
            DAL.FacturaDetalleServicioDAL dal = new DAL.FacturaDetalleServicioDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaBLL.cs; Class: FacturaDetalleServicioDAL; Method: Select; " + ex.Message);
            }
        }

        /// <summary>
        /// This returns the links between invoice lines and order lines that match the finder.
        /// </summary>
        private IList<FacturaDetalleOrdenDetalle> SelectInvoiceDetailOrderDetail(FacturaDetalleOrdenDetalleFinder finder)
        {
            DAL.FacturaDetalleOrdenDetalleDAL dal = new DAL.FacturaDetalleOrdenDetalleDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaBLL; Class: FacturaDetalleOrdenDetalleDAL; Method: Select; " + ex.Message);
            }
        }

        private IList<Release> SelectRelease(ReleaseFinder finder)
        {
            DAL.ReleaseDAL dal = new DAL.ReleaseDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaBLL; Class: ReleaseDAL; Method: Select; " + ex.Message);
            }
        }

        /// <summary>
        /// GenerateNewRelease uses the first element of this result when the release has no
        /// explicit configuration id.
        /// </summary>
        private IList<ReleaseConfiguration> SelectReleaseConfiguration(ReleaseConfigurationFinder finder)
        {
            DAL.ReleaseConfigurationDAL dal = new DAL.ReleaseConfigurationDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaBLL; Class: ReleaseConfigurationDAL; Method: Select; " + ex.Message);
            }
        }

        /// <summary>
        /// The order of the returned details matters to GenerateNewRelease, which removes the first
        /// one.
        /// </summary>
        private IList<ReleaseDetail> SelectReleaseDetail(ReleaseDetailFinder finder)
        {
            DAL.ReleaseDetailDAL dal = new DAL.ReleaseDetailDAL();
            dal.Map = mapper;
            try
            {
                return dal.Select(finder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location: FacturaBLL; Class: ReleaseDetailDAL; Method: Select; " + ex.Message);
            }
        }

        private IList<RelMaxMinConfigLocation> SelectRelMaxMinConfigLocation(
            RelMaxMinConfigLocationFinder relMaxMinConfigLocationFinder)
        {
            // No mapper is assigned to this DAL, unlike most of the helpers above; the same holds
            // for the next two lookups and for the history insert.
            RelMaxMinConfigLocationDAL dal = new RelMaxMinConfigLocationDAL();
            try
            {
                return dal.Select(relMaxMinConfigLocationFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: FacturaBLL; Class: RelMaxMinConfigLocationDAL; Method: Select; Error: " + ex.Message);
            }
        }

        private IList<MaxMinConfig> SelectMaxMinConfig(MaxMinConfigFinder configurationFinder)
        {
            // The finder carries the release date as both start and end date, plus the entity and
            // the part.
            MaxMinConfigDAL configurationDAL = new MaxMinConfigDAL();
            try
            {
                return configurationDAL.Select(configurationFinder);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: FacturaBLL; Class: MaxMinConfigDAL; Method: Select; Error: " + ex.Message);
            }
        }

        private Ubicacion SelectUbicacion(int idUbicacion)
        {
            UbicacionDAL ubicacionDAL = new UbicacionDAL();
            try
            {
                // This single-location lookup feeds the TipoEntidad and IdEntidad values used to
                // pick the max/min configuration.
                return ubicacionDAL.Select(idUbicacion);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: FacturaBLL; Class: UbicacionDAL; Method: Select; Error: " + ex.Message);
            }
        }
        #endregion

        #region InsertDAL
        /// <summary>
        /// Metodo para insertar un objeto de tipo Release
        /// </summary>
        /// <param name="obj">objeto de tipo Release</param>
        /// <returns>id del objeto de tipo Release insertado</returns>
        private int InsertRelease(Release obj)
        {
            try
            {
                // The returned id becomes the foreign key on every detail of the new release.
                DAL.ReleaseDAL dal = new ReleaseDAL();
                dal.Map = mapper;
                return dal.Insert(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaBLL.cs; Class:ReleaseDAL; Method:Insert;\n" + ex.Message);
            }
        }

        /// <summary>
        /// Metodo para insertar un objeto de tipo ReleaseDetail
        /// </summary>
        /// <param name="obj">objeto de tipo ReleaseDetail</param>
        /// <returns>id del objeto de tipo ReleaseDetail insertado</returns>
        private int InsertReleaseDetail(ReleaseDetail obj)
        {
            try
            {
                DAL.ReleaseDetailDAL dal = new DAL.ReleaseDetailDAL();
                dal.Map = mapper;
                // The generated id is returned so that the caller can store it on the detail
                // object.
                return dal.Insert(obj);
            }
            catch (Exception ex)
            {
                throw new Exception("Error - Tier:DAL; Location:FacturaBLL.cs; Class:ReleaseDetailDAL; Method:Insert;\n" + ex.Message);
            }
        }

        private int InsertRelMaxMinLocationHistory(RelMaxMinConfigLocationHistory locationHistory)
        {
            RelMaxMinConfigLocationHistoryDAL dal = new RelMaxMinConfigLocationHistoryDAL();
            try
            {
                // The generated id is both stored on the history object and returned.
                return locationHistory.IdRelMaxMinConfigLocationHistory = dal.Insert(locationHistory);
            }
            catch (Exception ex)
            {
                throw new Exception("Error-Tier:DAL; Location: FacturaBLL; Class: RelMaxMinConfigLocationHistoryDAL; Method: Insert; Error: " + ex.Message);
            }
        }
        #endregion
    }
}
