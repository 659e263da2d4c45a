// Written for the build: objects of 013 that no first-commit file holds, with the members their callers, DALs and
// maps use (plain classes with properties, as the other Objects).
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// A status of the warehouse (WMS) catalog.
    /// </summary>
    [Serializable]
    public class CatStatusWMS : Catalog
    {
        /// <summary>
        /// Starts null; the members of the base Catalog are inherited unchanged.
        /// </summary>
        public string Type { get; set; }
    }

    /// <summary>
    /// A payment condition: a quantity of periods (days, months...) to pay in.
    /// </summary>
    [Serializable]
    public class CatPaymentCondition : Catalog
    {
        /// <summary>
        /// Plain text kept next to IdPeriod; setting one does not update the other.
        /// </summary>
        public string PeriodDescription { get; set; }
        public int IdPeriod { get; set; } = -1;
        /// <summary>
        /// An int that starts at 0, so a new condition reads as zero periods until it is set.
        /// </summary>
        public int RequiredQuantity { get; set; }
    }

    /// <summary>
    /// A material family or group (MaterialFamilyDAL, MaterialGroupDAL).
    /// </summary>
    [Serializable]
    public class MaterialDescription
    {
        /// <summary>
        /// A single char, '\0' on a new instance. Unlike the two classes above, MaterialDescription
        /// does not inherit from Catalog.
        /// </summary>
        public char Type { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// IdCompany, IdDefaultMaterial, IdMaterial and IdProcessingFile all start at -1 rather
        /// than 0.
        /// </summary>
        public int IdCompany { get; set; } = -1;
        public bool IsPartType { get; set; }
        public int IdDefaultMaterial { get; set; } = -1;
        public bool Active { get; set; }
        public int IdMaterial { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public string Description { get; set; }
    }

    /// <summary>
    /// A reason given for an operation.
    /// </summary>
    [Serializable]
    public class Reason
    {
        /// <summary>
        /// Starts at -1. KeyProperty is the only attribute on a property in this file.
        /// </summary>
        [KeyProperty] public int IdReason { get; set; } = -1;
        public string Description { get; set; }
    }

    /// <summary>
    /// A carrier (an entity of type T) with its contact login.
    /// </summary>
    [Serializable]
    public class Transportista
    {
        /// <summary>
        /// Only IdEntidad starts at -1. IdCiudad, IdEstado and IdPais start at 0, and the text
        /// fields Ciudad, Estado and Pais are stored separately from those ids.
        /// </summary>
        public int IdEntidad { get; set; } = -1;
        public string RazonSocial { get; set; }
        public string LoginContacto { get; set; }
        public bool IsDummy { get; set; }
        public string CAAT { get; set; }
        public string Ciudad { get; set; }
        public string CP { get; set; }
        public string Dir1 { get; set; }
        public string Estado { get; set; }
        public string NumeroEntidad { get; set; }
        public string Pais { get; set; }
        public int IdCiudad { get; set; }
        public int IdEstado { get; set; }
        public int IdPais { get; set; }
        public string RFC { get; set; }
    }

    /// <summary>
    /// An entry of the general catalog (GT_CATALOGOS) of a domain, with its free text fields.
    /// </summary>
    [Serializable]
    public partial class Catalogo : Generic
    {
        /// <summary>
        /// Catalogo inherits from Generic and adds these fields. Pairs such as Name and Nombre,
        /// Description and Descripcion, and IdCatalogo and IdCatalog are separate properties, so
        /// writing one leaves the other as it was.
        /// </summary>
        public int IdDominio { get; set; } = -1;
        public string Name { get; set; }
        public int IdCatalogo { get; set; } = -1;
        /// <summary>
        /// StringVar1 through StringVar4 are text slots that are null until set; this class gives
        /// them no meaning of their own.
        /// </summary>
        public string StringVar3 { get; set; }
        public string StringVar1 { get; set; }
        public string Nombre { get; set; }
        public string Culture { get; set; }
        public string Description { get; set; }
        public string StringVar2 { get; set; }
        public string StringVar4 { get; set; }
        public bool Activo { get; set; }
        public string Descripcion { get; set; }
        public string Codigo { get; set; }
        public int IdCatalog { get; set; } = -1;
        public bool OfficialAnnex22 { get; set; }
        public int IdCompany { get; set; } = -1;
        public string NumeroEntidad { get; set; }
        public int IdCodigo { get; set; } = -1;
    }

    /// <summary>
    /// A line of a service quotation: route, service, transport, ranges, costs and times.
    /// </summary>
    [Serializable]
    public partial class ServiceQuoteDetail
    {
        /// <summary>
        /// Most ids here start at -1. Plain numbers such as Item, TypeCharge, LineNavy, TypeRoute,
        /// TypeCost, Quantity, WUM and VUM start at 0, and the decimals start at 0m.
        /// </summary>
        public int IdQuote { get; set; } = -1;
        public int IdQuoteDetail { get; set; } = -1;
        public int IdOrigin { get; set; } = -1;
        public int IdDestination { get; set; } = -1;
        public int IdMeasureUnit { get; set; } = -1;
        public bool Premium { get; set; }
        public int IdTransport { get; set; } = -1;
        public decimal Cost { get; set; }
        /// <summary>
        /// Read once, when the object is constructed. The null-conditional operators give null when
        /// there is no current HTTP request or no session, and the as cast gives null for a missing
        /// key or a non-string value. The ?? operator turns any of those into an empty string. For
        /// example, with Session["culture"] holding "es-MX" the new detail gets "es-MX", and a
        /// later change to the session does not alter an existing detail.
        /// </summary>
        public string Culture { get; set; } = System.Web.HttpContext.Current?.Session?["culture"] as string ?? string.Empty;
        public int Item { get; set; }
        public int IdService { get; set; } = -1;
        public int TypeCharge { get; set; }
        public int LineNavy { get; set; }
        public decimal TransitTime { get; set; }
        public int IdMeasureUnitTime { get; set; } = -1;
        /// <summary>
        /// RankIni and RankFinal are two separate decimals; nothing here requires RankIni to be
        /// below RankFinal.
        /// </summary>
        public decimal RankIni { get; set; }
        public decimal RankFinal { get; set; }
        /// <summary>
        /// NumberLibrary and MinimumType are chars that hold '\0' until they are set.
        /// </summary>
        public char NumberLibrary { get; set; }
        public decimal Minimum { get; set; }
        public char MinimumType { get; set; }
        public int IdLogisticRoute { get; set; } = -1;
        public int TypeRoute { get; set; }
        public int IdEquipment { get; set; } = -1;
        public int IdTypeMeasure { get; set; } = -1;
        public int TypeCost { get; set; }
        public int IdMeasureUnitMin { get; set; } = -1;
        public int IdOrderDetail { get; set; } = -1;
        public int IdOrder { get; set; } = -1;
        public string AnnexType { get; set; }
        public int Quantity { get; set; }
        public int IdMeasureUnitRank { get; set; } = -1;
        public int IdCurrency { get; set; } = -1;
        public int WUM { get; set; }
        public int VUM { get; set; }
        public decimal WeightCapacity { get; set; }
        public decimal VolumeCapacity { get; set; }
        public int IdDocumento { get; set; } = -1;
        public int IdPartxSupplier { get; set; } = -1;
        public bool CostVariance { get; set; }
        public string RouteType { get; set; }
        public int IdProveedor { get; set; } = -1;
        public bool WithOrder { get; set; }
        public string ImgSupplierURL { get; set; }
        public int IdCompany { get; set; } = -1;
    }

    /// <summary>
    /// A row of the mass loading of invoices by import/export form: the uploaded columns, checked.
    /// </summary>
    [Serializable]
    public partial class DataMassLoading_InvoiceXImportExportForm
    {
        /// <summary>
        /// Only the row id and IdProcessingFile start at -1. FillAll, LimitFillAll, StartFillAll
        /// and Internalid start at 0.
        /// </summary>
        public int IdDataMassLoading_InvoiceXImportExportForm { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        /// <summary>
        /// The class does not link IsValid and LogMessage, so a row can hold a message whether
        /// IsValid is true or false.
        /// </summary>
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public int FillAll { get; set; }
        public int LimitFillAll { get; set; }
        public string CityClientSupplier { get; set; }
        public string StateClientSupplier { get; set; }
        public string CountryClientSupplier { get; set; }
        public int StartFillAll { get; set; }
        public string Currency { get; set; }
        public string EmailClientSupplier { get; set; }
        public int Internalid { get; set; }
        public string Status { get; set; }
        public string ImportExportForm { get; set; }
        public string Patent { get; set; }
        public string Customs { get; set; }
        public string OperationType { get; set; }
        public string InvoiceNumber { get; set; }
        public string RazonSocialClientSupplier { get; set; }
        public string TaxIdClientSupplier { get; set; }
        public string StreetClientSupplier { get; set; }
        public string ExtNumberClientSupplier { get; set; }
        public string IntNumberClientSupplier { get; set; }
        public string PCClientSupplier { get; set; }
        public string NeighborhoodClientSupplier { get; set; }
        public string TelephoneClientSupplier { get; set; }
        public bool CanDeleted { get; set; }
        /// <summary>
        /// Non-nullable, so a row whose invoice date is never set holds DateTime.MinValue, and
        /// TotalInvoice holds 0.
        /// </summary>
        public DateTime InvoiceDate { get; set; }
        public decimal TotalInvoice { get; set; }
    }

    /// <summary>
    /// A row of the mass loading of entry numbers (pedimentos by patent).
    /// </summary>
    [Serializable]
    public class DataMassLoading_EntryNumbers
    {
        public string LogMessage { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public bool IsValid { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Starts at -1, as IdProcessingFile does.
        /// </summary>
        public int IdDataMassLoadingEntryNumbers { get; set; } = -1;
        public string EntryNumber { get; set; }
        public string NumeroPatente { get; set; }
        /// <summary>
        /// False on a new row, as CanDeleted is in the invoice mass-loading rows above.
        /// </summary>
        public bool CanDeleted { get; set; }
    }

}
