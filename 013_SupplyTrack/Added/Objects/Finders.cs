// Written for the build: the search fields that the DALs pass to the maps (no first-commit file holds these finders).
// The members are the ones callers set; ids not set stay -1 and texts empty, as in the other finders.
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Search fields of the catalogs (GenericCatalogDAL and the catalog DALs): id, culture, company, type and the filters of each catalog.
    /// A finder given no culture reads the signed-in user's (the session's "culture").
    /// </summary>
    [Serializable]
    public class CatalogFinder : Finder
    {
        /// <summary>
        /// The default is computed once, when the instance is built. With no current HTTP request
        /// or no session, the null-conditional chain gives null and Culture becomes empty; a
        /// session value that is not a string also gives empty through the as cast. A caller that
        /// sets Culture in an object initializer overwrites it after the session was already read,
        /// and later session changes do not reach an existing finder.
        /// </summary>
        public string Culture { get; set; } = System.Web.HttpContext.Current?.Session?["culture"] as string ?? string.Empty;
        /// <summary>
        /// IdCatalog is typed object and starts null, so it can carry an int, a string or anything
        /// else. IdCatalogString is a separate string, and setting one does not fill the other.
        /// </summary>
        public object IdCatalog { get; set; }
        /// <summary>
        /// IdCompany and IdCompania are independent properties that both start at -1. The same
        /// holds for other pairs here, such as Nombre and Name, Activo and Active, Descripcion and
        /// Description, IdParte and IdPart, IdProveedor and IdSupplier, IdCliente and IdCustomer,
        /// IdFactura and IdInvoice, and IdDominio and IdDominion. A caller must set the exact name
        /// that the reader of the finder uses.
        /// </summary>
        public int IdCompany { get; set; } = -1;
        public int IdCompania { get; set; } = -1;
        public string Nombre { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public int IdLocation { get; set; } = -1;
        /// <summary>
        /// Bool filters such as Activo, All, Assigned, SCM and SinFacturar start false, so an unset
        /// flag and a flag set to false hold the same value.
        /// </summary>
        public bool Activo { get; set; }
        public int IdEntidad { get; set; } = -1;
        public string CodigoISO3 { get; set; } = string.Empty;
        public string AnnexType { get; set; } = string.Empty;
        public string Login { get; set; } = string.Empty;
        public int IdDominio { get; set; } = -1;
        public string StringVar3 { get; set; } = string.Empty;
        public string StringVar2 { get; set; } = string.Empty;
        public string NumeroEntidad { get; set; } = string.Empty;
        public string Transaction { get; set; } = string.Empty;
        public int IdUbicacion { get; set; } = -1;
        public string NumeroUbicacion { get; set; } = string.Empty;
        public int IdType { get; set; } = -1;
        public string StringVar1 { get; set; } = string.Empty;
        public int IdGeneric { get; set; } = -1;
        public string NumeroParteCompania { get; set; } = string.Empty;
        public int IdParte { get; set; } = -1;
        public string TipoEntidad { get; set; } = string.Empty;
        public string Number { get; set; } = string.Empty;
        public int IdProveedor { get; set; } = -1;
        public int IdReception { get; set; } = -1;
        public int IdWMSLocation { get; set; } = -1;
        public bool All { get; set; }
        public int IdService { get; set; } = -1;
        public int IdCountry { get; set; } = -1;
        /// <summary>
        /// Tipo is a char that starts as '\0' until assigned.
        /// </summary>
        public char Tipo { get; set; }
        public string IdCatalogString { get; set; } = string.Empty;
        public int IdAnnex { get; set; } = -1;
        public string NumeroGuia { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public int IdStatusWMS { get; set; } = -1;
        public string NumeroEntidadH { get; set; } = string.Empty;
        public string NumeroCompania { get; set; } = string.Empty;
        public string NumeroOrden { get; set; } = string.Empty;
        public int IdParteProveedor { get; set; } = -1;
        public int IdCostCenter { get; set; } = -1;
        public int IdBLMaster { get; set; } = -1;
        public int IdCarrier { get; set; } = -1;
        public bool NotRelatedToInvoiceSCM { get; set; }
        public int IdPatent { get; set; } = -1;
        public string Descripcion { get; set; } = string.Empty;
        public int IdSupplier { get; set; } = -1;
        public string ReceptionNumber { get; set; } = string.Empty;
        public int IdPartModel { get; set; } = -1;
        public bool Assigned { get; set; }
        public int IdCargoRelease { get; set; } = -1;
        public int IdBLPackage { get; set; } = -1;
        public bool Active { get; set; }
        public int IdYMSLocation { get; set; } = -1;
        public int IdEquipment { get; set; } = -1;
        public int IdDocumentType { get; set; } = -1;
        public string StorehouseName { get; set; } = string.Empty;
        public string STCode { get; set; } = string.Empty;
        public string TemporaryNumber { get; set; } = string.Empty;
        public string Folio { get; set; } = string.Empty;
        public int IdUbicacionCliente { get; set; } = -1;
        public int IdUbicacionProveedor { get; set; } = -1;
        public int IdCondicionPago { get; set; } = -1;
        public int IdMoneda { get; set; } = -1;
        public string ModoCreacion { get; set; } = string.Empty;
        public string NoControl { get; set; } = string.Empty;
        public string NoServicio { get; set; } = string.Empty;
        public string Serie { get; set; } = string.Empty;
        public string IndicadorEstado { get; set; } = string.Empty;
        /// <summary>
        /// FechaInicial, FechaFinal, InitialDate, EndDate, CurrentDate, Fecha and InvoiceDate are
        /// non-nullable, so each reads DateTime.MinValue when unset. InitialShipmentDate and
        /// EndShipmentDate are strings that start empty.
        /// </summary>
        public DateTime FechaInicial { get; set; }
        public DateTime FechaFinal { get; set; }
        public int IdEntidadUbicacion { get; set; } = -1;
        public string LstIdImages { get; set; } = string.Empty;
        public int IdEntity { get; set; } = -1;
        public int IdFactura { get; set; } = -1;
        public string DocCode { get; set; } = string.Empty;
        public DateTime InitialDate { get; set; }
        public DateTime EndDate { get; set; }
        public int IdParteModelo { get; set; } = -1;
        public string StringVar4 { get; set; } = string.Empty;
        public int IdDocumentoTransporte { get; set; } = -1;
        public int IdShipper { get; set; } = -1;
        public int IdPackageSetting { get; set; } = -1;
        public int IdDominion { get; set; } = -1;
        public string BLMasterNumber { get; set; } = string.Empty;
        public int IdTransportType { get; set; } = -1;
        public int IdTransportista { get; set; } = -1;
        public int IdTipoTransporte { get; set; } = -1;
        public bool SCM { get; set; }
        public int IdInsurance { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public bool DisagregateIdentifiers { get; set; }
        public int IdWWithdrawal { get; set; } = -1;
        public bool WMSReceived { get; set; }
        public bool WMSNew { get; set; }
        public int IdIdentifierP { get; set; } = -1;
        public int IdStorageWMS { get; set; } = -1;
        public DateTime CurrentDate { get; set; }
        public int IdTransportMode { get; set; } = -1;
        public string UserName { get; set; } = string.Empty;
        public string NumeroEmpleado { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public string CostCenterNumber { get; set; } = string.Empty;
        public bool Service { get; set; }
        public int IdMaterial { get; set; } = -1;
        public int IdLine { get; set; } = -1;
        public int IdWarehouse { get; set; } = -1;
        public int IdSubLedgerAccount { get; set; } = -1;
        public int IdLedgerAccount { get; set; } = -1;
        public string ERPCode { get; set; } = string.Empty;
        public string NumeroFactura { get; set; } = string.Empty;
        public string RFC { get; set; } = string.Empty;
        public int IdIncoterm { get; set; } = -1;
        public string NumeroSerie { get; set; } = string.Empty;
        public string NumeroParteProveedor { get; set; } = string.Empty;
        public string Orden { get; set; } = string.Empty;
        public string Release { get; set; } = string.Empty;
        public string Comprador { get; set; } = string.Empty;
        public string RelatedInvoiceNumber { get; set; } = string.Empty;
        public string BLMaster { get; set; } = string.Empty;
        public string BLNumber { get; set; } = string.Empty;
        public string ImportExportForm { get; set; } = string.Empty;
        public string TPSInvoice { get; set; } = string.Empty;
        public string Reception { get; set; } = string.Empty;
        public string Insurance { get; set; } = string.Empty;
        public string CargoRelease { get; set; } = string.Empty;
        public string ExtraCharges { get; set; } = string.Empty;
        public int IdAnexo { get; set; } = -1;
        public int IdOrden { get; set; } = -1;
        /// <summary>
        /// NumeroRegistros is a string here and starts empty, whereas FacturaFinder types the same
        /// name as an int that starts at -1.
        /// </summary>
        public string NumeroRegistros { get; set; } = string.Empty;
        public int IdContrato { get; set; } = -1;
        public string Numero { get; set; } = string.Empty;
        public int IdCliente { get; set; } = -1;
        public bool SinFacturar { get; set; }
        public int IdServicio { get; set; } = -1;
        public string NumeroServicio { get; set; } = string.Empty;
        public int IdCatalogo { get; set; } = -1;
        public string IdDocumentTypeString { get; set; } = string.Empty;
        public int IdInvoice { get; set; } = -1;
        public int IdMonedaDestino { get; set; } = -1;
        public int IdMonedaOrigen { get; set; } = -1;
        public int IdPackageContent { get; set; } = -1;
        public bool IsDefault { get; set; }
        public int MainId { get; set; } = -1;
        public int IdFIEL { get; set; } = -1;
        public int IdPrepedimento { get; set; } = -1;
        public DateTime Fecha { get; set; }
        public bool WMSReception { get; set; }
        public string TransportType { get; set; } = string.Empty;
        public bool IsNotSCMRelated { get; set; }
        public string UMP { get; set; } = string.Empty;
        public string UMC { get; set; } = string.Empty;
        public int IdYMSReception { get; set; } = -1;
        public string PackingNumber { get; set; } = string.Empty;
        public string EquipmentNumber { get; set; } = string.Empty;
        public string InvoiceNumber { get; set; } = string.Empty;
        public string OrderNumber { get; set; } = string.Empty;
        public int IdCustomer { get; set; } = -1;
        public int IdEquipmentType { get; set; } = -1;
        public string Origin { get; set; } = string.Empty;
        public string InitialShipmentDate { get; set; } = string.Empty;
        public string EndShipmentDate { get; set; } = string.Empty;
        public string Receiver { get; set; } = string.Empty;
        public string ReleaseNumber { get; set; } = string.Empty;
        public string SerieInvoice { get; set; } = string.Empty;
        public DateTime InvoiceDate { get; set; }
    }

    /// <summary>
    /// Search fields of the relation tables (Rel*DAL): the two ids related and the filters of each relation.
    /// </summary>
    [Serializable]
    public class RelFinder
    {
        /// <summary>
        /// MainId and SecondaryId start at -1. Culture here starts empty and is not read from the
        /// session, unlike CatalogFinder's default.
        /// </summary>
        public int MainId { get; set; } = -1;
        public int SecondaryId { get; set; } = -1;
        public string Culture { get; set; } = string.Empty;
        public int IdDetalleServicio { get; set; } = -1;
        public int Type { get; set; } = -1;
        /// <summary>
        /// LstIds, and LstIdBLPackage further down, are single strings rather than collections, and
        /// both start empty.
        /// </summary>
        public string LstIds { get; set; } = string.Empty;
        public int IdPackageIdentifier { get; set; } = -1;
        public int IdTipoDocumento { get; set; } = -1;
        public int IdBLPackage { get; set; } = -1;
        public int IdIdentifierP { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public int IdQuotation { get; set; } = -1;
        public int IdWWithdrawalDetail { get; set; } = -1;
        public int IdFactura { get; set; } = -1;
        public int IdPackageContent { get; set; } = -1;
        public int IdPackingListDetail { get; set; } = -1;
        public int IdReception { get; set; } = -1;
        public int IdYMSLocation { get; set; } = -1;
        /// <summary>
        /// InEquipment, CrossDocking, ThirdPartyBL, TipoDetalle, WithLORMETO, Flag, ExactNumber and
        /// the other bools start false, so unset and false are the same value.
        /// </summary>
        public bool InEquipment { get; set; }
        public int IdLocation { get; set; } = -1;
        public int IdCargoRelease { get; set; } = -1;
        public bool CrossDocking { get; set; }
        public int IdDetalle { get; set; } = -1;
        public int IdFacturaDetalleServicio { get; set; } = -1;
        public int IdInsurance { get; set; } = -1;
        public bool ThirdPartyBL { get; set; }
        public int IdTax { get; set; } = -1;
        public int IdDetalleFactura { get; set; } = -1;
        public bool TipoDetalle { get; set; }
        public string LstIdBLPackage { get; set; } = string.Empty;
        public bool WithPackageSettingFullDesc { get; set; }
        public int IdSerialNumber { get; set; } = -1;
        public int IdPackingList { get; set; } = -1;
        public bool IdentifiersReshipped { get; set; }
        public bool WithLORMETO { get; set; }
        public int IdDocumento { get; set; } = -1;
        public bool Flag { get; set; }
        public string LstQuotationService { get; set; } = string.Empty;
        public int IdCompania { get; set; } = -1;
        public int IdProveedor { get; set; } = -1;
        public string Folio { get; set; } = string.Empty;
        public bool ExactNumber { get; set; }
        /// <summary>
        /// Tipo is a char starting '\0'. IdProveedor and IdSupplier, and IdEntidad and IdCustomer,
        /// are separate properties, each starting at -1.
        /// </summary>
        public char Tipo { get; set; }
        public int IdEntidad { get; set; } = -1;
        public string Login { get; set; } = string.Empty;
        public int IdSupplier { get; set; } = -1;
        public int IdCustomer { get; set; } = -1;
    }
}
