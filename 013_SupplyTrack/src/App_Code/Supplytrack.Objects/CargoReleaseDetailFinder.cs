using System;

namespace SupplyTrack.Objects
{
   public class CargoReleaseDetailFinder
    {

       #region Fields.
       protected int idCargoRelease = -1;
       protected int idDestinationLocation = -1;
       protected int idPackingList = -1;
        protected int idPackingListDetail = -1;
        
    

       protected int idPart = -1;
       protected int idModel = -1;
       protected int idCustomer = -1;
        protected int idSupplier = -1;
        protected bool maxItem = false;

       protected int idCargoReleaseDetail = -1;
       
       protected string culture;
       protected string lstIdPackingList = String.Empty;
       protected int idReleaseDetail = -1;
       protected int idPackageidentifier = -1;
       protected bool includeCrossDocking = true;
       protected bool disaggregateByInvoice = false;
       protected string lstIdInvoiceDetails = String.Empty;
       protected int idStatusWMS = -1;
       protected string authorized = String.Empty;
       protected DateTime? dateAuthorized = null;
       protected DateTime? cargoReleaseDate = null;
       protected string numeroParteCompania = string.Empty;
       protected string descParte = string.Empty;
       
       //Agregados por el WCF
       protected int idCarrier = int.MinValue;
       protected bool onlyAuthorized = false;
       protected string actor = string.Empty;
       protected int idCompany = -1;

       protected int idInvoiceDetail = -1;
       protected int idReceptionDetail = -1;



       #endregion
        #region Properties.
       /// <summary>
       /// Lista de Ids de detalle de factura de cliente
       /// </summary>
       public string LstIdInvoiceDetails
       {
           get { return lstIdInvoiceDetails; }
           set { lstIdInvoiceDetails = value; }
       }
       /// <summary>
       /// Indica si se deben separar las cantidades liberadas por factura
       /// </summary>
       public bool DisaggregateByInvoice
       {
           get { return disaggregateByInvoice; }
           set { disaggregateByInvoice = value; }
       }

       /// <summary>
       /// Bandera que indica si se deben traer los detalles de cross docking en la búsqueda
       /// </summary>
       public bool IncludeCrossDocking
       {
           get { return includeCrossDocking; }
           set { includeCrossDocking = value; }
       }
       /// <summary>
       /// Id de CargoReleaseDetail
       /// </summary>
       public int IdCargoReleaseDetail
       {
           get { return idCargoReleaseDetail; }
           set { idCargoReleaseDetail = value; }
       }
	    /// <summary>
        /// Bandera que indica que la consulta debe traer la información detallada de la transacción
        /// </summary>
        public bool MaxItem
        {
            get { return maxItem; }
            set { maxItem = value; }
       }
        /// <summary>
       /// Id de Customer
       /// </summary>
       public int IdCustomer
       {
           get { return idCustomer; }
           set { idCustomer = value; }
       }
       /// <summary>
       /// Id Supplier
       /// </summary>
       public int IdSupplier
       {
           get { return idSupplier; }
           set { idSupplier = value; }
       }
       /// <summary>
       /// id model
       /// </summary>
       public int IdModel
       {
           get { return idModel; }
           set { idModel = value; }
       }
       /// <summary>
       /// Id part
       /// </summary>
       public int IdPart
       {
           get { return idPart; }
           set { idPart = value; }
       }
       /// <summary>
        /// Id de Cargo Release
       /// </summary>
       public int IdCargoRelease
       {
           get { return idCargoRelease; }
           set { idCargoRelease = value; }
       }
       /// <summary>
       /// id destination location
       /// </summary>
       public int IdDestinationLocation
       {
           get { return idDestinationLocation; }
           set { idDestinationLocation = value; }
       }
       /// <summary>
       /// culture.
       /// </summary>
       public string Culture
       {
           get { return culture; }
           set { culture = value.Length > 1 ? value.Substring(0, 2) : string.Empty; }
       }
       /// <summary>
       /// Id del packing list.
       /// </summary>
       public int IdPackingList
       {
           get { return idPackingList; }
           set { idPackingList = value; }
       }
        /// <summary>
       /// Id del Detalle del packing list.
       /// </summary>
       public int IdPackingListDetail
       {
           get { return idPackingListDetail; }
           set { idPackingListDetail = value; }
       }
       /// <summary>
       /// Lista de Ids de packing list.
       /// </summary>
       public string LstIdPackingList
       {
           get { return lstIdPackingList; }
           set { lstIdPackingList = value; }
       }
       /// <summary>
       /// Id del release detail.
       /// </summary>
       public int IdReleaseDetail
       {
           get { return idReleaseDetail; }
           set { idReleaseDetail = value; }
       }
       /// <summary>
        /// Id del package identifier.
       /// </summary>
       public int IdPackageIdentifier
       {
           get { return idPackageidentifier; }
           set { idPackageidentifier = value; }
       }
        /// <summary>
       /// Id del status WMS detail
       /// </summary>
       public int IdStatusWMS
       {
           get { return idStatusWMS; }
           set { idStatusWMS = value; }
       }
       /// <summary>
       /// Account Usuario que autoriza la salida 
       /// </summary>
       public string Authorized
       {
           get { return authorized; }
           set { authorized = value; }
       }
       /// <summary>
       /// Fecha de autorización de carga
       /// </summary>
       public DateTime? DateAuthorized
       {
           get { return dateAuthorized; }
           set { dateAuthorized = value; }
       }
       /// <summary>
       /// Fecha de Salida de Cargo 
       /// </summary>
       public DateTime? CargoReleaseDate
       {
           get { return cargoReleaseDate; }
           set { cargoReleaseDate = value; }
       }
       /// <summary>
       /// Numero de parte de la compañia
       /// </summary>
       public string NumeroParteCompania
       {
           get { return numeroParteCompania; }
           set { numeroParteCompania = value; }
       }
       /// <summary>
       /// Descripción de la parte
       /// </summary>
       public string DescParte
       {
           get { return descParte; }
           set { descParte = value; }
       }

       /// <summary>
       /// Id de carrier
       /// </summary>
       /// <remarks>Agregado por el WCF</remarks>
       public int IdCarrier
       {
           get { return idCarrier; }
           set { idCarrier = value; }
       }
       /// <summary>
       /// OnlyAuthorized
       /// </summary>
       /// <remarks>Agregado por el WCF</remarks>
       public bool OnlyAuthorized
       {
           get { return onlyAuthorized; }
           set { onlyAuthorized = value; }
       }
       /// <summary>
       /// Actor. (Para especificar que tipo de usuario realizo la consulta)
       /// </summary>
       /// <remarks>Agregado por el WCF</remarks>
       public string Actor
       {
           get { return actor; }
           set { actor = value; }
       }
       /// <summary>
       /// Id of company to filter
       /// </summary>         
       public int IdCompany
       {
           get { return idCompany; }
           set { idCompany = value; }
       }
       /// <summary>
       /// Identifier of invoice detail to filter
       /// </summary>
       public int IdInvoiceDetail
       {
           get { return idInvoiceDetail; }
           set { idInvoiceDetail = value; }
       }

       /// <summary>
       /// Identifier of reception detail to filter
       /// </summary>
       public int IdReceptionDetail
       {
           get { return idReceptionDetail; }
           set { idReceptionDetail = value; }
       }
        #endregion
    }
}
