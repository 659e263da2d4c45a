/*
 * Holds a set of search criteria as public mutable fields with no behavior, set by the caller
 * after the empty constructor runs. Each field starts at a default that marks it as unset. Those
 * defaults vary by type: zero for most integer ids, -1 for two ids, empty for most strings, and
 * null for the nullable dates, booleans and one id.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web;
using AjaxControlToolkit;
using System.Net.NetworkInformation;
using Newtonsoft.Json.Linq;
using Microsoft.Office.Interop.Excel;

namespace SupplyTrack.Objects
{
    public class FiltersLocate
    {
        public int IdRelease = 0;
        /// <summary>
        /// Starts as null, unlike the neighbouring strings that start empty, so a null check and an
        /// empty-string check treat it differently.
        /// </summary>
        public string IdPlanner;
        public int IdInvoice = 0;
        public int IdDocumentTransport = 0;
        public int IdOrder = 0;
        public string CompanyNumber = string.Empty;
        public string Status = string.Empty;
        public string Milestone = string.Empty;
        /// <summary>
        /// Dates come in Ini and End pairs, each null until assigned, so either bound can be left
        /// open on its own.
        /// </summary>
        public DateTime? OrderDateIni = null;
        public DateTime? OrderDateEnd = null;
        public string IncotermOrder = string.Empty;
        public string PaymentTermOrder = string.Empty;
        public string BuyerOrder = string.Empty;
        public string SupplierNumber = string.Empty;
        public string SupplierName = string.Empty;
        public string PartNumber = string.Empty;
        /// <summary>
        /// Nullable, so it can tell an unset value apart from zero, which the plain int ids above
        /// cannot.
        /// </summary>
        public int? IdPurchaseOrderDetail = null;
        public string BLHouse = string.Empty;
        public string BLMaster = string.Empty;
        public string ContainerType = string.Empty;
        public string CarrierName = string.Empty;
        public string LOCODEOrigin = string.Empty;
        public string LOCODEDestination = string.Empty;
        public string TypeTransport = string.Empty;
        public string ContainerNumber = string.Empty;
        public string CustomerNumber = string.Empty;
        public string CustomerLocationNumber = string.Empty;
        public string DestinationNumber = string.Empty;
        public string DestinationLocationNumber = string.Empty;
        public string DestinationName = string.Empty;
        public string Culture = string.Empty;

        public string Login = string.Empty;
        /// <summary>
        /// Defaults to -1 rather than the zero used by the id fields at the top, so the unset value
        /// depends on which id field is checked.
        /// </summary>
        public int IdCompany = -1;
        public int IdCarrier = -1;
        public string CompanyTaxId = string.Empty;
        public string supplierN = string.Empty;
        public string PurchaseOrderNumber = string.Empty;
        public string SupplierPartNumber = string.Empty;
        public string PartDescription = string.Empty;
        public string ReleaseNumber = string.Empty;
        public DateTime? ReleaseDateIni = null;
        public DateTime? ReleaseDateEnd = null;
        public string PlannerName = string.Empty;
        public string ERPTransmisionNumber = string.Empty;
        public string CustomerLocationName = string.Empty;
        public DateTime? EventDateIni = null;
        public DateTime? EventDateEnd = null;
        /// <summary>
        /// Each nullable flag has three states: null means no value was given, while true and false
        /// are separate explicit choices.
        /// </summary>
        public bool? OrderConfirmation = null;
        public bool? OrderAuthorization = null;
        public bool? ShipmentConfirmation = null;
        public bool? ShipmentAuthorization = null;
        public bool? InbOutb = null;
        public string PurchaseInvoiceNumber = string.Empty;
        public string SerieNumber = string.Empty;
        public DateTime? InvoiceDateIni = null;
        public DateTime? InvoiceDateEnd = null;
        public string BuyerInvoice = string.Empty;
        public string IncotermInvoice = string.Empty;
        public string PaymentTermInvoice = string.Empty;
        public bool? ActiveInvoice = null;
        public bool? AuthorizedInvoice = null;
        public string TypeOperation = string.Empty;

        public string ShipperNumber = string.Empty;
        public string ShipperName = string.Empty;
        public string CarrierNumber = string.Empty;
        public string CityOrigin = string.Empty;
        public string CityDestination = string.Empty;
        public string CountryOrigin = string.Empty;
        public string CountryDestination = string.Empty;

        /// <summary>
        /// Marked Obsolete, so any code that reads or writes it gets a compiler warning; it starts
        /// as null.
        /// </summary>
        [Obsolete] public string TOP = null;

        /// <summary>
        /// Does nothing, so every field keeps its declared default until set, typically through an
        /// object initializer.
        /// </summary>
        public FiltersLocate() { }
    }
}
